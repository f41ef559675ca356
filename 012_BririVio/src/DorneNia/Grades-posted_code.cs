/*
 * Builds one honor-roll list. For each dt_student row not yet flagged IsOnHonorRoll, it selects
 * that student's dt_grade_info rows. The GPA term and each course's term code decide which stored
 * grades count and at what share of the course weight, and each grade is looked up in
 * dt_grade_values to build a credit-weighted GPA. Per-client rules may then zero that GPA, replace
 * it with a benchmark average or add a boost before it is compared with the list's cutoff. Each
 * qualifying student gets a row in the returned table and, outside a few client and list cases, an
 * IsOnHonorRoll flag that later calls with the same table honor. The school year comes from the
 * ASP.NET session.
 */
using System;
using System.Data;
using System.Web;

namespace DorneNia
{
public partial class Grades: DorneNia.Grades_thread_safe
    {

        // Updates the IsOnHonorRoll field in dt_student for students placed on the list.
        public static DataTable CalculateHonorRollGPA(int theGPAterm, DataTable dt_student, DataTable dt_grade_info, DataTable dt_grade_values, int whichHonorRoll, int clientNum, string building_number, bool specialAllStudents)
        {
            // Some clients have the GPA rounded to more than 2 places.
            int GPAClientSettingDigitsToRoundTo = Lic_Specs.RoundGPAToXPlacesClientSetting(clientNum);
            // The returned table gets one row per student placed on this list. Number is filled by
            // the table itself from seed 1 with step 1, so the first added row is 1, the second 2,
            // and so on in the order students qualify. StuRefNum is Int64 to match the student
            // key. Grade, GPA and RespGPA are String columns, so both GPA values are stored
            // already formatted to the client's digit count rather than as numbers.
            DataTable dt_return = new DataTable();
            DataColumn thedc = new DataColumn();
            thedc.DataType = System.Type.GetType("System.Int32");
            thedc.ColumnName = "Number";
            thedc.AutoIncrement = true;
            thedc.AutoIncrementSeed = 1;
            thedc.AutoIncrementStep = 1;
            dt_return.Columns.Add(thedc);
            // Each column needs its own DataColumn instance, because a column object that already
            // belongs to dt_return cannot be added a second time; thedc is therefore reassigned to
            // a new object before every Add.
            thedc = new DataColumn();
            thedc.DataType = System.Type.GetType("System.Int64");
            thedc.ColumnName = "StuRefNum";
            dt_return.Columns.Add(thedc);
            thedc = new DataColumn();
            thedc.DataType = System.Type.GetType("System.String");
            thedc.ColumnName = "Name";
            dt_return.Columns.Add(thedc);
            thedc = new DataColumn();
            thedc.DataType = System.Type.GetType("System.String");
            thedc.ColumnName = "Grade";
            dt_return.Columns.Add(thedc);
            thedc = new DataColumn();
            thedc.DataType = System.Type.GetType("System.String");
            thedc.ColumnName = "GPA";
            dt_return.Columns.Add(thedc);
            thedc = new DataColumn();
            thedc.DataType = System.Type.GetType("System.String");
            thedc.ColumnName = "RespGPA";
            dt_return.Columns.Add(thedc);

            // theRow is assigned only when a student qualifies, immediately before it is added to
            // dt_return.
            DataRow theRow;
            // grade_num_to_use describes which stored grades a course contributes. Element 0 is
            // the count of grades to read, and 0 means the course is skipped for both GPA and
            // benchmarks. Elements 1 to 3 hold codes that the later mapping switch turns into
            // columns: 100 Sem1Grade, 101 Sem2Grade, 102–105 Qtr1–Qtr4, 106–108 Tri1–Tri3, 109–114
            // Hex1–Hex6, 115 ExamGrade, 116 YearGrade, 117 SummerGrade. The arrays are shared by
            // all courses and students, and only elements up to the count are read.
            int[] grade_num_to_use = new int[6];
            // grade_type_to_print is filled in step with grade_num_to_use, at the same index, with
            // the number named in each branch's LineNumber comment, so for any index the two
            // arrays describe the same grade.
            int[] grade_type_to_print = new int[6];
            // GPA is declared outside the student loop, but every student who is not already
            // flagged has it assigned afresh, either from the credit-weighted average or set to 0,
            // before it is tested or printed.
            double GPA = 0;
            // cutoff_array holds one cutoff per honor-roll list, indexed by whichHonorRoll.
            // Entries 0 to 3 come from the building's four configured cutoffs and entry 4 is fixed
            // at 0, so on list 4 any GPA that is not negative meets the default test.
            // whichHonorRoll must lie between 0 and 4 wherever it indexes this array, or the
            // access throws IndexOutOfRangeException.
            double[] cutoff_array = new double[5];
            // GetABuildingSpecsByBldgNum is called once per cutoff with the same building_number,
            // and each call's result supplies one of the four lic_HR cutoff fields.
            cutoff_array[0] = Lic_Specs.GetABuildingSpecsByBldgNum(building_number).lic_HR1_Cutoff;
            cutoff_array[1] = Lic_Specs.GetABuildingSpecsByBldgNum(building_number).lic_HR2_Cutoff;
            cutoff_array[2] = Lic_Specs.GetABuildingSpecsByBldgNum(building_number).lic_HR3_Cutoff;
            cutoff_array[3] = Lic_Specs.GetABuildingSpecsByBldgNum(building_number).lic_HR4_Cutoff;
            cutoff_array[4] = 0;

            // Round these to 3 places before comparing them to the GPA.
            cutoff_array[0] = Math.Round(cutoff_array[0], 3, MidpointRounding.AwayFromZero);
            // Grade values read later are rounded the same way to 3 places, so both sides of each
            // comparison share one precision; a stored cutoff of 3.2496 becomes 3.25 here.
            // AwayFromZero moves an exact positive midpoint upward instead of to the nearest even
            // digit.
            cutoff_array[1] = Math.Round(cutoff_array[1], 3, MidpointRounding.AwayFromZero);
            cutoff_array[2] = Math.Round(cutoff_array[2], 3, MidpointRounding.AwayFromZero);
            cutoff_array[3] = Math.Round(cutoff_array[3], 3, MidpointRounding.AwayFromZero);
            cutoff_array[4] = Math.Round(cutoff_array[4], 3, MidpointRounding.AwayFromZero);

            // Every year-dependent rule below reads this session value, so the method needs
            // HttpContext.Current with a session. If the key is absent, Convert.ToInt16 of a null
            // object returns 0: rules that need a minimum year, such as 2010 for client 1001, stay
            // off, while rules with only an upper bound, such as client 2106 up to 2013, apply.
            short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

            // Students are visited in dt_student row order and each is evaluated on its own; what
            // carries from one student to the next is the returned table, the IsOnHonorRoll flags
            // written back, and the reused arrays and GPA variable.
            for (int i_st = 0; i_st < dt_student.Rows.Count; i_st++)
            {
                // The cnt_ counters tally, per student, how many GPA grades fall into each band.
                // Some clients fill the bands from grade values and the rest from grade line
                // numbers, and the client rules after the course loop read these tallies to zero
                // the GPA.
                int cnt_honor = 0;
                int cnt_high_satisfactory = 0;
                int cnt_satisfactory = 0;
                int cnt_resp_unsatisfactory = 0;
                int cnt_unsatisfactory = 0;
                int cnt_unsatisfactory_2023 = 0;
                // These three are filled only for client 1229 before 2023, and they overlap: a
                // grade value of 85 adds to cnt_below_96 and cnt_below_87, and a value of 75 adds
                // to all three.
                int cnt_below_96 = 0;
                int cnt_below_87 = 0;
                int cnt_below_80 = 0;
                // This counter is raised for every client, not one, whenever a grade is treated as
                // incomplete, and any nonzero count later keeps the student off the list, except
                // for client 1235 on lists 2 and above.
                int cnt_grandfathered_ones_in_1668 = 0;

                // numOfCredits sums the credit share of each GPA grade and ExcellenceGPA sums
                // grade value times that share, so their quotient is the weighted GPA;
                // courseLevelCount counts honor-roll courses that contributed at least one GPA
                // grade.
                double numOfCredits = 0;
                double ExcellenceGPA = 0;
                int courseLevelCount = 0;
                // GPABoost counts credit grades on grading scale 1 for several clients, but only
                // client 1668 adds it to the GPA, after all the zeroing rules have run.
                int GPABoost = 0;
                // These two count benchmark results rather than courses: each selected course can
                // add up to three results, one per sub-term, and their average becomes
                // benchmarkGPA for the clients that use it.
                int numBenchmarkCourses = 0;
                int pointsFromBenchmarkCourses = 0;
                // IsOK starts true and is cleared by a failed additional check, by a benchmark
                // result of 1 for client 1364, or by a student grade below 6 for client 1235. Once
                // it is false the remaining courses are not read and the student's GPA is 0.
                bool IsOK = true;
                bool have_needed_num_of_courses = false;
                // dt_benchmarks stays an empty table unless the client and year fall in the
                // benchmark group tested before the course loop; the benchmark lookups that pass
                // it run only for that same group.
                DataTable dt_benchmarks = new DataTable();
                // benchmarkGPA stays 0 for clients without a benchmark average, so their RespGPA
                // column shows zero in the configured number of places.
                double benchmarkGPA = 0;

                // These four columns must hold non-null values: Convert.ToInt64, ToInt32 and
                // ToBoolean throw InvalidCastException on DBNull, which ends the whole call rather
                // than skipping one student.
                long theStuRefNum = Convert.ToInt64(dt_student.Rows[i_st]["StuRefNum"]);
                string student_name = dt_student.Rows[i_st]["StudentName"].ToString();
                int student_grade = Convert.ToInt32(dt_student.Rows[i_st]["Grade"]);
                bool alreadyOnHonorRoll = Convert.ToBoolean(dt_student.Rows[i_st]["IsOnHonorRoll"]);

                DataRow[] result;
                string expression;
                // The filter compares StuRefNum with the numeric key written as text, and result
                // receives every dt_grade_info row for this student. An empty result leaves no
                // credits and a GPA of 0, which is still compared with the cutoff, so a cutoff of
                // 0 can list such a student.
                expression = "StuRefNum = " + theStuRefNum.ToString();
                result = dt_grade_info.Select(expression);

                // A student already flagged, by an earlier call or by an earlier row of this one,
                // is skipped entirely: no row is added and the flag is left as it is. Passing the
                // same dt_student to calls for successive lists therefore keeps each flagged
                // student on the first list that flagged them.
                if (!alreadyOnHonorRoll)
                {
                    // These client and year pairs use benchmark results. The same five conditions
                    // guard the per-course scoring blocks and the benchmarkGPA rules after the
                    // loop, so a change to one of them has to be matched in the others.
                    if (
                        (clientNum == 1001 && schoolSpecsYear >= 2010) 
                        ||
                        (clientNum == 1980 && schoolSpecsYear >= 2011 && schoolSpecsYear <= 2014) 
                        ||
                        (clientNum == 1088 && schoolSpecsYear >= 2014) 
                        || 
                        (clientNum == 2088 && schoolSpecsYear >= 2017) 
                        ||
                        (clientNum == 1364 && schoolSpecsYear >= 2017) 
                        )
                    {
                        // Benchmark results are loaded once per student from the student key and
                        // building and reused for every course; each scoring lookup below passes
                        // this table together with year, grade, term, sub-term, term name and a
                        // course code.
                        dt_benchmarks = sReadBenchmarkResults(theStuRefNum, building_number);
                    }

                    
                    // Courses are taken in the order Select returned them. A course adds to the
                    // GPA only if the term switch selects grades for it, it is flagged
                    // IsHonorRoll, and at least one selected grade has IsInGPA set.
                    for (int course_num = 0; course_num < result.Length; course_num++)
                    {
                        // IsOK is tested at the top of each course, so a failure found while
                        // reading one course still lets that course finish its remaining steps,
                        // and the loop then stops before the next course.
                        if (IsOK == false)
                        {
                            break;
                        }
                        // Multiplier divides the course weight into the credit share for each
                        // grade read. It is reset to 1 for every course, so branches that leave it
                        // alone give each grade the full weight.
                        int Multiplier = 1;
                        // Element 0 defaults to one grade. The term switch below keeps that,
                        // raises it to 2 or 3 in branches that combine grades, or sets it to 0 to
                        // skip the course.
                        grade_num_to_use[0] = 1;
                        string theGradeName = "";
                        // LineNumberOfGrade holds the stored grade code read from the chosen
                        // column. It is declared per course, not per grade, so a code that matches
                        // none of the mapping cases leaves the previous grade's value in place.
                        int LineNumberOfGrade = 0;
                        bool IsInGPA = false;
                        bool isCredit;
                        double raisedGrade;
                        double loweredGrade;
                        double OverallGrade;
                        double courseCredits = 0;
                        double OverallGradeDouble;
                        // Every column read here is converted without a null check, so
                        // dt_grade_info must give a non-null value for each of them, including
                        // term columns that the current GPA term never reads.
                        int courseNum = Convert.ToInt32(result[course_num]["CourseNum"]);
                        int courseType = Convert.ToInt32(result[course_num]["CourseTermType"]);
                        double courseWeight = Convert.ToDouble(result[course_num]["Weight"]);
                        int theGradingScale = Convert.ToInt32(result[course_num]["GradingScale"]);
                        int courseTerm = Convert.ToInt32(result[course_num]["TermCode"]);
                        bool IsTermExam = Convert.ToBoolean(result[course_num]["IsTermExam"]);
                        bool IsYearSem1Gr = Convert.ToBoolean(result[course_num]["IsYearSem1Gr"]);
                        bool IsTermGrade = Convert.ToBoolean(result[course_num]["IsTermGrade"]);
                        bool IsSubTerm1Gr = Convert.ToBoolean(result[course_num]["IsSubTerm1Gr"]);
                        bool IsSubTerm3Gr = Convert.ToBoolean(result[course_num]["IsSubTerm3Gr"]);
                        int Sem1Grade = Convert.ToInt32(result[course_num]["Sem1Grade"]);
                        int Sem2Grade = Convert.ToInt32(result[course_num]["Sem2Grade"]);
                        int Qtr1Grade;
                        int Qtr2Grade;
                        int Qtr3Grade;
                        int Qtr4Grade;
                        // For client 7043 the second and fourth quarter slots come from
                        // Qtr2GradeMid and Qtr4GradeMid, so codes 103 and 105 read those columns
                        // for this client only, and its dt_grade_info must contain them.
                        if (clientNum == 7043)
                        {
                            Qtr1Grade = Convert.ToInt32(result[course_num]["Qtr1Grade"]);
                            Qtr2Grade = Convert.ToInt32(result[course_num]["Qtr2GradeMid"]);
                            Qtr3Grade = Convert.ToInt32(result[course_num]["Qtr3Grade"]);
                            Qtr4Grade = Convert.ToInt32(result[course_num]["Qtr4GradeMid"]);
                        }
                        else
                        {
                            Qtr1Grade = Convert.ToInt32(result[course_num]["Qtr1Grade"]);
                            Qtr2Grade = Convert.ToInt32(result[course_num]["Qtr2Grade"]);
                            Qtr3Grade = Convert.ToInt32(result[course_num]["Qtr3Grade"]);
                            Qtr4Grade = Convert.ToInt32(result[course_num]["Qtr4Grade"]);
                        }
                        int Tri1Grade = Convert.ToInt32(result[course_num]["Tri1Grade"]);
                        int Tri2Grade = Convert.ToInt32(result[course_num]["Tri2Grade"]);
                        int Tri3Grade = Convert.ToInt32(result[course_num]["Tri3Grade"]);
                        int Hex1Grade = Convert.ToInt32(result[course_num]["Hex1Grade"]);
                        int Hex2Grade = Convert.ToInt32(result[course_num]["Hex2Grade"]);
                        int Hex3Grade = Convert.ToInt32(result[course_num]["Hex3Grade"]);
                        int Hex4Grade = Convert.ToInt32(result[course_num]["Hex4Grade"]);
                        int Hex5Grade = Convert.ToInt32(result[course_num]["Hex5Grade"]);
                        int Hex6Grade = Convert.ToInt32(result[course_num]["Hex6Grade"]);
                        int ExamGrade = Convert.ToInt32(result[course_num]["ExamGrade"]);
                        int YearGrade = Convert.ToInt32(result[course_num]["YearGrade"]);
                        int SummerGrade = Convert.ToInt32(result[course_num]["SummerGrade"]); 
                        // Chooses, from the GPA term and the course's TermCode, which stored
                        // grades count and the Multiplier that divides the weight. In branches
                        // that read several grades each grade adds weight divided by Multiplier,
                        // so the course's total credit is count times weight over Multiplier. The
                        // cases cover GPA terms 2 to 16 and 35, and most semester branches split
                        // on courseType 17 or 1 against other types.
                        switch (theGPAterm)
                        {
                            // GPA term 4 takes the first slot of each term layout: year courses
                            // with TermCode 11 read Hex1Grade and term courses with TermCode 4
                            // read Qtr1Grade, both at full weight. TermCodes other than 11, 4, 8
                            // and 2 are skipped.
                            case 4:
                                switch (courseTerm)
                                {
                                    case 11: // Year
                                        grade_num_to_use[1] = 109; // LineNumber 11
                                        grade_type_to_print[1] = 11;
                                        break;
                                    case 4: // Term 1
                                        grade_num_to_use[1] = 102; // LineNumber 4
                                        grade_type_to_print[1] = 4;
                                        break;
                                    // A TermCode 8 course counts here only when IsSubTerm1Gr is
                                    // set, reading Hex1Grade; type 17 gets a sixth of its weight
                                    // and any other type half, so a weight of 1 gives 0.167 or 0.5
                                    // credits.
                                    case 8: // Semester
                                        if (courseType == 17)
                                        {
                                            if (IsSubTerm1Gr)
                                            {
                                                grade_num_to_use[1] = 109; // LineNumber 11, Long Ollie
                                                grade_type_to_print[1] = 11;
                                                Multiplier = 6;
                                            }
                                            else
                                            {
                                                // Type 17 semester courses without IsSubTerm1Gr are
                                                // skipped for this GPA term; IsTermGrade is not
                                                // consulted here.
                                                grade_num_to_use[0] = 0;
                                            }
                                        }
                                        else
                                        {
                                            if (IsSubTerm1Gr)
                                            {
                                                grade_num_to_use[1] = 109; // LineNumber 11
                                                grade_type_to_print[1] = 11;
                                                Multiplier = 2;
                                            }
                                            else
                                            {
                                                grade_num_to_use[0] = 0;
                                            }
                                        }
                                        break;
                                    // For TermCode 2, type 1 with both IsSubTerm1Gr and
                                    // IsSubTerm3Gr reads Hex1Grade at weight/6, and type 1 with
                                    // only IsSubTerm1Gr reads Qtr1Grade at weight/4; other types
                                    // use weight/3 and weight/2. A weight-1 type 1 course with
                                    // only IsSubTerm1Gr earns 0.25 credits. IsSubTerm3Gr without
                                    // IsSubTerm1Gr does not count.
                                    case 2: // Semester 1
                                        if (courseType == 1)
                                        {
                                            if (IsSubTerm1Gr)
                                            {
                                                if (IsSubTerm3Gr)
                                                {
                                                    grade_num_to_use[1] = 109; // LineNumber 11, Long Ollie
                                                    grade_type_to_print[1] = 11;
                                                    Multiplier = 6;
                                                }
                                                else
                                                {
                                                    grade_num_to_use[1] = 102; // LineNumber 4
                                                    grade_type_to_print[1] = 4;
                                                    Multiplier = 4;
                                                }
                                            }
                                            else
                                            {
                                                grade_num_to_use[0] = 0;
                                            }
                                        }
                                        else
                                        {
                                            if (IsSubTerm1Gr)
                                            {
                                                if (IsSubTerm3Gr)
                                                {
                                                    grade_num_to_use[1] = 109; // LineNumber 11, Long Ollie
                                                    grade_type_to_print[1] = 11;
                                                    Multiplier = 3;
                                                }
                                                else
                                                {
                                                    grade_num_to_use[1] = 102; // LineNumber 4
                                                    grade_type_to_print[1] = 4;
                                                    Multiplier = 2;
                                                }
                                            }
                                            else
                                            {
                                                grade_num_to_use[0] = 0;
                                            }
                                        }
                                        break;
                                    default:
                                        grade_num_to_use[0] = 0;
                                        break;
                                }
                                break;
                            // GPA term 5 takes the second slot: TermCode 12 reads Hex2Grade, 13
                            // reads Hex3Grade and 5 reads Qtr2Grade, each at full weight.
                            case 5:
                                switch (courseTerm)
                                {
                                    case 12: // Year
                                        grade_num_to_use[1] = 110; // LineNumber 12
                                        grade_type_to_print[1] = 12;
                                        break;
                                    case 13: // Year Exam
                                        grade_num_to_use[1] = 111; // LineNumber 13
                                        grade_type_to_print[1] = 13;
                                        break;
                                    case 5: // Term 2
                                        grade_num_to_use[1] = 103; // LineNumber 5
                                        grade_type_to_print[1] = 5;
                                        break;
                                    // For TermCode 8, IsSubTerm1Gr is tested before IsTermGrade,
                                    // so a course carrying both flags reads Hex2Grade. Only
                                    // without IsSubTerm1Gr does IsTermGrade select Tri1Grade, at
                                    // weight/3 for type 17 and full weight for other types.
                                    case 8: // Semester
                                        if (courseType == 17)
                                        {
                                            if (IsSubTerm1Gr)
                                            {
                                                grade_num_to_use[1] = 110; // LineNumber 12, Long Ollie
                                                grade_type_to_print[1] = 12;
                                                Multiplier = 6;
                                            }
                                            else if (IsTermGrade)
                                            {
                                                grade_num_to_use[1] = 106; // LineNumber 8
                                                grade_type_to_print[1] = 8;
                                                Multiplier = 3; // 1/3 of 1 term
                                            }
                                            else
                                            {
                                                grade_num_to_use[0] = 0;
                                            }
                                        }
                                        else
                                        {
                                            if (IsSubTerm1Gr)
                                            {
                                                grade_num_to_use[1] = 110; // LineNumber 12
                                                grade_type_to_print[1] = 12;
                                                Multiplier = 2;
                                            }
                                            else if (IsTermGrade)
                                            {
                                                grade_num_to_use[1] = 106; // LineNumber 8
                                                grade_type_to_print[1] = 8;
                                            }
                                            else
                                            {
                                                grade_num_to_use[0] = 0;
                                            }
                                        }
                                        break;
                                    // TermCode 9 reads Hex3Grade only with IsSubTerm1Gr, at
                                    // weight/6 for type 17 and weight/2 otherwise; IsTermGrade
                                    // alone does not qualify a TermCode 9 course in this GPA term.
                                    case 9: // Semester 1
                                        if (courseType == 17)
                                        {
                                            if (IsSubTerm1Gr)
                                            {
                                                grade_num_to_use[1] = 111; // LineNumber 13, Long Ollie
                                                grade_type_to_print[1] = 13;
                                                Multiplier = 6;
                                            }
                                            else
                                            {
                                                grade_num_to_use[0] = 0;
                                            }
                                        }
                                        else
                                        {
                                            if (IsSubTerm1Gr)
                                            {
                                                grade_num_to_use[1] = 111; // LineNumber 13
                                                grade_type_to_print[1] = 13;
                                                Multiplier = 2;
                                            }
                                            else
                                            {
                                                grade_num_to_use[0] = 0;
                                            }
                                        }
                                        break;
                                    // TermCode 2 can combine two grades: type 1 with both sub-term
                                    // flags reads Hex2Grade and Hex3Grade at weight/6 each, so
                                    // weight 1 yields 2 × 0.167 = 0.333 credits. With only
                                    // IsSubTerm1Gr, Qtr2Grade is read at weight/4; with
                                    // IsTermGrade instead, code 100 (Sem1Grade) is read.
                                    case 2: // Semester 2
                                        if (courseType == 1)
                                        {
                                            if (IsSubTerm1Gr)
                                            {
                                                if (IsSubTerm3Gr)
                                                {
                                                    // 2 terms combine
                                                    grade_num_to_use[0] = 2;
                                                    grade_num_to_use[1] = 110; // LineNumber 12
                                                    grade_type_to_print[1] = 12;
                                                    grade_num_to_use[2] = 111; // LineNumber 13, Long Ollie
                                                    grade_type_to_print[2] = 13;
                                                    Multiplier = 6;
                                                }
                                                else
                                                {
                                                    grade_num_to_use[1] = 103; // LineNumber 5
                                                    grade_type_to_print[1] = 5;
                                                    Multiplier = 4;
                                                }
                                            }
                                            else if (IsTermGrade)
                                            {
                                                // Clients 1176, 2278 and 7155 skip the term-grade
                                                // course in this GPA term; every other client reads
                                                // code 100 at half weight.
                                                switch (clientNum)
                                                {
                                                    case 1176:
                                                    case 2278:
                                                    case 7155:
                                                        grade_num_to_use[0] = 0;
                                                        break;
                                                    default:
                                                        
                                                        grade_num_to_use[1] = 100; // LineNumber 2
                                                        grade_type_to_print[1] = 2;
                                                        Multiplier = 2; // 1/2 of 1 term
                                                        break;
                                                }
                                                
                                            }
                                            else
                                            {
                                                grade_num_to_use[0] = 0;
                                            }
                                        }
                                        else
                                        {
                                            // Non-type-1 courses repeat the branch above with half
                                            // the divisors, so the same grades carry twice the
                                            // credit: two hex grades at weight/3 for 0.667 in
                                            // total at weight 1, the quarter grade at weight/2,
                                            // and the term grade at full weight.
                                            if (IsSubTerm1Gr)
                                            {
                                                if (IsSubTerm3Gr)
                                                {
                                                    grade_num_to_use[0] = 2;
                                                    grade_num_to_use[1] = 110; // LineNumber 12
                                                    grade_type_to_print[1] = 12;
                                                    grade_num_to_use[2] = 111; // LineNumber 13
                                                    grade_type_to_print[2] = 13;
                                                    Multiplier = 3;
                                                }
                                                else
                                                {
                                                    grade_num_to_use[1] = 103; // LineNumber 5
                                                    grade_type_to_print[1] = 5;
                                                    Multiplier = 2;
                                                }
                                            }
                                            else if (IsTermGrade)
                                            {
                                                // The same three clients are skipped here; for the
                                                // rest Multiplier stays 1, so Sem1Grade counts at
                                                // the full course weight.
                                                switch (clientNum)
                                                {
                                                    case 1176:
                                                    case 2278:
                                                    case 7155:
                                                        grade_num_to_use[0] = 0;
                                                        break;
                                                    default:

                                                        grade_num_to_use[1] = 100; // LineNumber 2
                                                        grade_type_to_print[1] = 2;
                                                        break;
                                                }
                                                
                                            }
                                            else
                                            {
                                                grade_num_to_use[0] = 0;
                                            }
                                        }
                                        break;
                                    default:
                                        grade_num_to_use[0] = 0;
                                        break;
                                }
                                break;
                            // GPA term 6 takes the third slot: TermCode 14 reads Hex4Grade and
                            // TermCode 6 reads Qtr3Grade at full weight, and the semester codes
                            // follow the term-5 pattern one slot later.
                            case 6:
                                switch (courseTerm)
                                {
                                    case 14: // Year
                                        grade_num_to_use[1] = 112; // LineNumber 14
                                        grade_type_to_print[1] = 14;
                                        break;
                                    case 6: // Term 3
                                        grade_num_to_use[1] = 104; // LineNumber 6
                                        grade_type_to_print[1] = 6;
                                        break;
                                    // TermCode 9 reads Hex4Grade with IsSubTerm1Gr, else Tri2Grade
                                    // with IsTermGrade; type 17 uses weight/6 and weight/3, other
                                    // types weight/2 and full weight.
                                    case 9: // Semester 1
                                        if (courseType == 17)
                                        {
                                            if (IsSubTerm1Gr)
                                            {
                                                grade_num_to_use[1] = 112; // LineNumber 14, Long Ollie
                                                grade_type_to_print[1] = 14;
                                                Multiplier = 6;
                                            }
                                            else if (IsTermGrade)
                                            {
                                                grade_num_to_use[1] = 107; // LineNumber 9
                                                grade_type_to_print[1] = 9;
                                                Multiplier = 3;
                                            }
                                            else
                                            {
                                                grade_num_to_use[0] = 0;
                                            }
                                        }
                                        else
                                        {
                                            if (IsSubTerm1Gr)
                                            {
                                                grade_num_to_use[1] = 112; // LineNumber 14
                                                grade_type_to_print[1] = 14;
                                                Multiplier = 2;
                                            }
                                            else if (IsTermGrade)
                                            {
                                                grade_num_to_use[1] = 107; // LineNumber 9
                                                grade_type_to_print[1] = 9;
                                            }
                                            else
                                            {
                                                grade_num_to_use[0] = 0;
                                            }
                                        }
                                        break;
                                    // TermCode 3 reads Hex4Grade when both sub-term flags are set
                                    // and Qtr3Grade when only IsSubTerm1Gr is; type 1 uses
                                    // divisors 6 and 4, others 3 and 2. IsTermGrade alone does not
                                    // count in this GPA term.
                                    case 3: // Semester 2
                                        if (courseType == 1)
                                        {
                                            if (IsSubTerm1Gr)
                                            {
                                                if (IsSubTerm3Gr)
                                                {
                                                    grade_num_to_use[1] = 112; // LineNumber 14, Long Ollie
                                                    grade_type_to_print[1] = 14;
                                                    Multiplier = 6;
                                                }
                                                else
                                                {
                                                    grade_num_to_use[1] = 104; // LineNumber 6
                                                    grade_type_to_print[1] = 6;
                                                    Multiplier = 4;
                                                }
                                            }
                                            else
                                            {
                                                grade_num_to_use[0] = 0;
                                            }
                                        }
                                        else
                                        {
                                            if (IsSubTerm1Gr)
                                            {
                                                if (IsSubTerm3Gr)
                                                {
                                                    grade_num_to_use[1] = 112; // LineNumber 14, Long Ollie
                                                    grade_type_to_print[1] = 14;
                                                    Multiplier = 3;
                                                }
                                                else
                                                {
                                                    grade_num_to_use[1] = 104; // LineNumber 6
                                                    grade_type_to_print[1] = 6;
                                                    Multiplier = 2;
                                                }
                                            }
                                            else
                                            {
                                                grade_num_to_use[0] = 0;
                                            }
                                        }
                                        break;
                                    default:
                                        grade_num_to_use[0] = 0;
                                        break;
                                }
                                break;
                            // GPA term 7 takes the last slot: TermCode 15 reads Hex5Grade, 16
                            // reads Hex6Grade and 7 reads Qtr4Grade, each at full weight.
                            case 7:
                                switch (courseTerm)
                                {
                                    case 15: // Year exam
                                        grade_num_to_use[1] = 113; // LineNumber 15
                                        grade_type_to_print[1] = 15;
                                        break;
                                    case 16: // Year
                                        grade_num_to_use[1] = 114; // LineNumber 16
                                        grade_type_to_print[1] = 16;
                                        break;
                                    case 7: // Term End
                                        grade_num_to_use[1] = 105; // LineNumber 7
                                        grade_type_to_print[1] = 7;
                                        break;
                                    // For TermCode 10 the flags are tried in the order
                                    // IsSubTerm1Gr, IsTermGrade, then, for type 17 only,
                                    // IsYearSem1Gr. IsSubTerm1Gr combines Hex5Grade and Hex6Grade;
                                    // at weight 1 this is 2 × 1/6 for type 17 and 2 × 1/2 = 1
                                    // credit otherwise. IsTermGrade reads Tri3Grade, and
                                    // IsYearSem1Gr reads YearGrade at full weight.
                                    case 10: // Semester End
                                        if (courseType == 17)
                                        {
                                            if (IsSubTerm1Gr)
                                            {
                                                grade_num_to_use[0] = 2;
                                                grade_num_to_use[1] = 113; // LineNumber 15
                                                grade_type_to_print[1] = 15;
                                                grade_num_to_use[2] = 114; // LineNumber 16, Long Ollie
                                                grade_type_to_print[2] = 16;
                                                Multiplier = 6;
                                            }
                                            else if (IsTermGrade)
                                            {
                                                grade_num_to_use[1] = 108; // LineNumber 10
                                                grade_type_to_print[1] = 10;
                                                Multiplier = 3;
                                            }
                                            else if (IsYearSem1Gr)
                                            {
                                                grade_num_to_use[1] = 116; // LineNumber 1
                                                grade_type_to_print[1] = 1;
                                            }
                                            else
                                            {
                                                grade_num_to_use[0] = 0;
                                            }
                                        }
                                        else
                                        {
                                            if (IsSubTerm1Gr)
                                            {
                                                grade_num_to_use[0] = 2;
                                                grade_num_to_use[1] = 113; // LineNumber 15
                                                grade_type_to_print[1] = 15;
                                                grade_num_to_use[2] = 114; // LineNumber 16
                                                grade_type_to_print[2] = 16;
                                                Multiplier = 2;
                                            }
                                            else if (IsTermGrade)
                                            {
                                                grade_num_to_use[1] = 108; // LineNumber 10
                                                grade_type_to_print[1] = 10;
                                            }
                                            else
                                            {
                                                grade_num_to_use[0] = 0;
                                            }
                                        }
                                        break;
                                    // TermCode 3 follows the term-5 TermCode 2 branch one slot
                                    // later: both flags combine Hex5Grade and Hex6Grade,
                                    // IsSubTerm1Gr alone reads Qtr4Grade, IsTermGrade reads code
                                    // 101 (Sem2Grade) except for the three skipped clients, and
                                    // for type 1 IsYearSem1Gr reads YearGrade at full weight.
                                    case 3: // Semester 2
                                        if (courseType == 1)
                                        {
                                            if (IsSubTerm1Gr)
                                            {
                                                if (IsSubTerm3Gr)
                                                {
                                                    grade_num_to_use[0] = 2;
                                                    grade_num_to_use[1] = 113; // LineNumber 15
                                                    grade_type_to_print[1] = 15;
                                                    grade_num_to_use[2] = 114; // LineNumber 16
                                                    grade_type_to_print[2] = 16;
                                                    Multiplier = 6;
                                                }
                                                else
                                                {
                                                    grade_num_to_use[1] = 105; // LineNumber 7
                                                    grade_type_to_print[1] = 7;
                                                    Multiplier = 4;
                                                }
                                            }
                                            else if (IsTermGrade)
                                            {
                                                switch (clientNum)
                                                {
                                                    case 1176:
                                                    case 2278:
                                                    case 7155:
                                                        grade_num_to_use[0] = 0;
                                                        break;
                                                    default:
                                                        grade_num_to_use[1] = 101; // LineNumber 3
                                                        grade_type_to_print[1] = 3;
                                                        Multiplier = 2;
                                                        break;
                                                }
                                                
                                            }
                                            else if (IsYearSem1Gr)
                                            {
                                                grade_num_to_use[1] = 116; // LineNumber 1
                                                grade_type_to_print[1] = 1;
                                            }
                                            else
                                            {
                                                grade_num_to_use[0] = 0;
                                            }
                                        }
                                        else
                                        {
                                            // For non-type-1 courses the divisors halve to 3 and
                                            // 2, the term grade keeps full weight, and
                                            // IsYearSem1Gr is not consulted.
                                            if (IsSubTerm1Gr)
                                            {
                                                if (IsSubTerm3Gr)
                                                {
                                                    grade_num_to_use[0] = 2;
                                                    grade_num_to_use[1] = 113; // LineNumber 15
                                                    grade_type_to_print[1] = 15;
                                                    grade_num_to_use[2] = 114; // LineNumber 16
                                                    grade_type_to_print[2] = 16;
                                                    Multiplier = 3;
                                                }
                                                else
                                                {
                                                    grade_num_to_use[1] = 105; // LineNumber 7
                                                    grade_type_to_print[1] = 7;
                                                    Multiplier = 2;
                                                }
                                            }
                                            else if (IsTermGrade)
                                            {
                                                switch (clientNum)
                                                {
                                                    case 1176:
                                                    case 2278:
                                                    case 7155:
                                                        grade_num_to_use[0] = 0;
                                                        break;
                                                    default:
                                                        grade_num_to_use[1] = 101; // LineNumber 3
                                                        grade_type_to_print[1] = 3;
                                                        break;                                                }
                                            }
                                        }
                                        break;
                                    default:
                                        grade_num_to_use[0] = 0;
                                        break;
                                }
                                break;
                            // GPA term 2 spans the first three hex slots and the first two
                            // quarters: TermCodes 11, 12 and 13 read Hex1Grade to Hex3Grade, and 4
                            // and 5 read Qtr1Grade and Qtr2Grade, each at full weight. Unlike GPA
                            // terms 4 to 7, the TermCode 8 and 2 branches below test IsTermGrade
                            // before IsSubTerm1Gr, so a course with both flags takes the
                            // term-grade path.
                            case 2:
                                switch (courseTerm)
                                {
                                    case 11: // Year
                                        grade_num_to_use[1] = 109; // LineNumber 11
                                        grade_type_to_print[1] = 11;
                                        break;
                                    case 12: // Year Exam
                                        grade_num_to_use[1] = 110; // LineNumber 12
                                        grade_type_to_print[1] = 12;
                                        break;
                                    case 13: // Year Exam
                                        grade_num_to_use[1] = 111; // LineNumber 13
                                        grade_type_to_print[1] = 13;
                                        break;
                                    case 4: // Term 1
                                        grade_num_to_use[1] = 102; // LineNumber 4
                                        grade_type_to_print[1] = 4;
                                        break;
                                    case 5: // Term 2
                                        grade_num_to_use[1] = 103; // LineNumber 5
                                        grade_type_to_print[1] = 5;
                                        break;
                                    // TermCode 8: IsTermGrade reads Tri1Grade, and IsSubTerm1Gr
                                    // combines Hex1Grade and Hex2Grade. Type 17 uses divisors 3
                                    // and 6, other types 1 and 2, so a weight-1 non-17 course
                                    // earns 1 credit on either path.
                                    case 8: // Semester
                                        if (courseType == 17)
                                        {
                                            if (IsTermGrade)
                                            {
                                                grade_num_to_use[1] = 106; // LineNumber 8
                                                grade_type_to_print[1] = 8;
                                                Multiplier = 3;
                                            }
                                            else if (IsSubTerm1Gr)
                                            {
                                                grade_num_to_use[0] = 2;
                                                grade_num_to_use[1] = 109; // LineNumber 11
                                                grade_type_to_print[1] = 11;
                                                grade_num_to_use[2] = 110; // LineNumber 12, Long Ollie
                                                grade_type_to_print[2] = 12;
                                                Multiplier = 6;
                                            }
                                            else
                                            {
                                                grade_num_to_use[0] = 0;
                                            }
                                        }
                                        else
                                        {
                                            if (IsTermGrade)
                                            {
                                                grade_num_to_use[1] = 106; // LineNumber 8
                                                grade_type_to_print[1] = 8;
                                            }
                                            else if (IsSubTerm1Gr)
                                            {
                                                grade_num_to_use[0] = 2;
                                                grade_num_to_use[1] = 109; // LineNumber 11
                                                grade_type_to_print[1] = 11;
                                                grade_num_to_use[2] = 110; // LineNumber 12, Long Ollie
                                                grade_type_to_print[2] = 12;
                                                Multiplier = 2;
                                            }
                                            else
                                            {
                                                grade_num_to_use[0] = 0;
                                            }
                                        }
                                        break;
                                    // TermCode 9 reads only Hex3Grade, and only with IsSubTerm1Gr;
                                    // type 17 at weight/6, others at weight/2.
                                    case 9: // Semester 1
                                        if (courseType == 17)
                                        {
                                            if (IsSubTerm1Gr)
                                            {
                                                grade_num_to_use[1] = 111; // LineNumber 13, Long Ollie
                                                grade_type_to_print[1] = 13;
                                                Multiplier = 6;
                                            }
                                            else
                                            {
                                                grade_num_to_use[0] = 0;
                                            }
                                        }
                                        else
                                        {
                                            if (IsSubTerm1Gr)
                                            {
                                                grade_num_to_use[1] = 111; // LineNumber 13
                                                grade_type_to_print[1] = 13;
                                                Multiplier = 2;
                                            }
                                            else
                                            {
                                                grade_num_to_use[0] = 0;
                                            }
                                        }
                                        break;
                                    // TermCode 2 can read up to three grades. Type 1 with both
                                    // sub-term flags reads Hex1Grade, Hex2Grade and Hex3Grade at
                                    // weight/6 each, so weight 1 totals 3 × 0.167 = 0.5 credits;
                                    // with only IsSubTerm1Gr it reads Qtr1Grade and Qtr2Grade at
                                    // weight/4 each, also 0.5 in total. IsTermGrade reads
                                    // Sem1Grade at weight/2.
                                    case 2: // Semester 1
                                        if (courseType == 1)
                                        {
                                            if (IsTermGrade)
                                            {
                                                grade_num_to_use[1] = 100; // LineNumber 2
                                                grade_type_to_print[1] = 2;
                                                Multiplier = 2; // 1/2 of 1 term
                                            }
                                            else if (IsSubTerm1Gr)
                                            {
                                                if (IsSubTerm3Gr)
                                                {
                                                    grade_num_to_use[0] = 3;
                                                    grade_num_to_use[1] = 109; // LineNumber 11, Long Ollie
                                                    grade_type_to_print[1] = 11;
                                                    grade_num_to_use[2] = 110; // LineNumber 12
                                                    grade_type_to_print[2] = 12;
                                                    grade_num_to_use[3] = 111; // LineNumber 13
                                                    grade_type_to_print[3] = 13;
                                                    Multiplier = 6;
                                                }
                                                else
                                                {
                                                    grade_num_to_use[0] = 2;
                                                    grade_num_to_use[1] = 102; // LineNumber 4
                                                    grade_type_to_print[1] = 4;
                                                    grade_num_to_use[2] = 103; // LineNumber 5
                                                    grade_type_to_print[2] = 5;
                                                    Multiplier = 4;
                                                }
                                            }
                                            else
                                            {
                                                grade_num_to_use[0] = 0;
                                            }
                                        }
                                        else
                                        {
                                            // Non-type-1 courses use divisors 1, 3 and 2 for the
                                            // same grade sets, so each path totals the full course
                                            // weight; at weight 1, three hex grades at 1/3 each
                                            // give 1 credit.
                                            if (IsTermGrade)
                                            {
                                                grade_num_to_use[1] = 100; // LineNumber 2
                                                grade_type_to_print[1] = 2;
                                            }
                                            else if (IsSubTerm1Gr)
                                            {
                                                if (IsSubTerm3Gr)
                                                {
                                                    grade_num_to_use[0] = 3;
                                                    grade_num_to_use[1] = 109; // LineNumber 11, Long Ollie
                                                    grade_type_to_print[1] = 11;
                                                    grade_num_to_use[2] = 110; // LineNumber 12
                                                    grade_type_to_print[2] = 12;
                                                    grade_num_to_use[3] = 111; // LineNumber 13
                                                    grade_type_to_print[3] = 13;
                                                    Multiplier = 3;
                                                }
                                                else
                                                {
                                                    grade_num_to_use[0] = 2;
                                                    grade_num_to_use[1] = 102; // LineNumber 4
                                                    grade_type_to_print[1] = 4;
                                                    grade_num_to_use[2] = 103; // LineNumber 5
                                                    grade_type_to_print[2] = 5;
                                                    Multiplier = 2;
                                                }
                                            }
                                            else
                                            {
                                                grade_num_to_use[0] = 0;
                                            }
                                        }
                                        break;
                                    default:
                                        grade_num_to_use[0] = 0;
                                        break;
                                }
                                break;
                            // GPA term 3 covers the second half: TermCodes 14, 15 and 16 read
                            // Hex4Grade to Hex6Grade, and 6 and 7 read Qtr3Grade and Qtr4Grade,
                            // each at full weight.
                            case 3:
                                switch (courseTerm)
                                {
                                    case 14: // Year
                                        grade_num_to_use[1] = 112; // LineNumber 14
                                        grade_type_to_print[1] = 14;
                                        break;
                                    case 15: // Year exam
                                        grade_num_to_use[1] = 113; // LineNumber 15
                                        grade_type_to_print[1] = 15;
                                        break;
                                    case 16: // Year
                                        grade_num_to_use[1] = 114; // LineNumber 16
                                        grade_type_to_print[1] = 16;
                                        break;
                                    case 6: // Term 3
                                        grade_num_to_use[1] = 104; // LineNumber 6
                                        grade_type_to_print[1] = 6;
                                        break;
                                    case 7: // Term 4
                                        grade_num_to_use[1] = 105; // LineNumber 7
                                        grade_type_to_print[1] = 7;
                                        break;
                                    // For TermCode 9 this term tests IsSubTerm1Gr before
                                    // IsTermGrade, reading Hex4Grade or else Tri2Grade; the
                                    // TermCode 10 and 3 branches that follow test IsTermGrade
                                    // first.
                                    case 9: // Semester 1
                                        if (courseType == 17)
                                        {
                                            if (IsSubTerm1Gr)
                                            {
                                                grade_num_to_use[1] = 112; // LineNumber 14, Long Ollie
                                                grade_type_to_print[1] = 14;
                                                Multiplier = 6;
                                            }
                                            else if (IsTermGrade)
                                            {
                                                grade_num_to_use[1] = 107; // LineNumber 9
                                                grade_type_to_print[1] = 9;
                                                Multiplier = 3;
                                            }
                                            else
                                            {
                                                grade_num_to_use[0] = 0;
                                            }
                                        }
                                        else
                                        {
                                            if (IsSubTerm1Gr)
                                            {
                                                grade_num_to_use[1] = 112; // LineNumber 14
                                                grade_type_to_print[1] = 14;
                                                Multiplier = 2;
                                            }
                                            else if (IsTermGrade)
                                            {
                                                grade_num_to_use[1] = 107; // LineNumber 9
                                                grade_type_to_print[1] = 9;
                                            }
                                            else
                                            {
                                                grade_num_to_use[0] = 0;
                                            }
                                        }
                                        break;
                                    // TermCode 10: IsTermGrade reads Tri3Grade, IsSubTerm1Gr
                                    // combines Hex5Grade and Hex6Grade, and for type 17
                                    // IsYearSem1Gr reads YearGrade at full weight; divisors are 3
                                    // and 6 for type 17 and 1 and 2 otherwise.
                                    case 10: // Semester End
                                        if (courseType == 17)
                                        {
                                            if (IsTermGrade)
                                            {
                                                grade_num_to_use[1] = 108; // LineNumber 10
                                                grade_type_to_print[1] = 10;
                                                Multiplier = 3;
                                            }
                                            else if (IsSubTerm1Gr)
                                            {
                                                grade_num_to_use[0] = 2;
                                                grade_num_to_use[1] = 113; // LineNumber 15
                                                grade_type_to_print[1] = 15;
                                                grade_num_to_use[2] = 114; // LineNumber 16, Long Ollie
                                                grade_type_to_print[2] = 16;
                                                Multiplier = 6;
                                            }
                                            else if (IsYearSem1Gr)
                                            {
                                                grade_num_to_use[1] = 116; // LineNumber 1
                                                grade_type_to_print[1] = 1;
                                            }
                                            else
                                            {
                                                grade_num_to_use[0] = 0;
                                            }
                                        }
                                        else
                                        {
                                            if (IsTermGrade)
                                            {
                                                grade_num_to_use[1] = 108; // LineNumber 10
                                                grade_type_to_print[1] = 10;
                                            }
                                            else if (IsSubTerm1Gr)
                                            {
                                                grade_num_to_use[0] = 2;
                                                grade_num_to_use[1] = 113; // LineNumber 15
                                                grade_type_to_print[1] = 15;
                                                grade_num_to_use[2] = 114; // LineNumber 16, Long Ollie
                                                grade_type_to_print[2] = 16;
                                                Multiplier = 2;
                                            }
                                            else
                                            {
                                                grade_num_to_use[0] = 0;
                                            }
                                        }
                                        break;
                                    // TermCode 3 mirrors GPA term 2's TermCode 2 for the second
                                    // half: IsTermGrade reads Sem2Grade, both sub-term flags read
                                    // Hex4Grade to Hex6Grade, and IsSubTerm1Gr alone reads
                                    // Qtr3Grade and Qtr4Grade. Type 1 also accepts IsYearSem1Gr
                                    // for YearGrade at full weight.
                                    case 3: // Semester 2
                                        if (courseType == 1)
                                        {
                                            if (IsTermGrade)
                                            {
                                                grade_num_to_use[1] = 101; // LineNumber 3
                                                grade_type_to_print[1] = 3;
                                                Multiplier = 2;
                                            }
                                            else if (IsSubTerm1Gr)
                                            {
                                                if (IsSubTerm3Gr)
                                                {
                                                    grade_num_to_use[0] = 3;
                                                    grade_num_to_use[1] = 112; // LineNumber 14, Long Ollie
                                                    grade_type_to_print[1] = 14;
                                                    grade_num_to_use[2] = 113; // LineNumber 15
                                                    grade_type_to_print[2] = 15;
                                                    grade_num_to_use[3] = 114; // LineNumber 16
                                                    grade_type_to_print[3] = 16;
                                                    Multiplier = 6;
                                                }
                                                else
                                                {
                                                    grade_num_to_use[0] = 2;
                                                    grade_num_to_use[1] = 104; // LineNumber 6
                                                    grade_type_to_print[1] = 6;
                                                    grade_num_to_use[2] = 105; // LineNumber 7
                                                    grade_type_to_print[2] = 7;
                                                    Multiplier = 4;
                                                }
                                            }
                                            else if (IsYearSem1Gr)
                                            {
                                                grade_num_to_use[1] = 116; // LineNumber 1
                                                grade_type_to_print[1] = 1;
                                            }
                                            else
                                            {
                                                grade_num_to_use[0] = 0;
                                            }
                                        }
                                        else
                                        {
                                            if (IsTermGrade)
                                            {
                                                grade_num_to_use[1] = 101; // LineNumber 3
                                                grade_type_to_print[1] = 3;
                                            }
                                            else if (IsSubTerm1Gr)
                                            {
                                                if (IsSubTerm3Gr)
                                                {
                                                    grade_num_to_use[0] = 3;
                                                    grade_num_to_use[1] = 112; // LineNumber 14, Long Ollie
                                                    grade_type_to_print[1] = 14;
                                                    grade_num_to_use[2] = 113; // LineNumber 15
                                                    grade_type_to_print[2] = 15;
                                                    grade_num_to_use[3] = 114; // LineNumber 16
                                                    grade_type_to_print[3] = 16;
                                                    Multiplier = 3;
                                                }
                                                else
                                                {
                                                    grade_num_to_use[0] = 2;
                                                    grade_num_to_use[1] = 104; // LineNumber 6
                                                    grade_type_to_print[1] = 6;
                                                    grade_num_to_use[2] = 105; // LineNumber 7
                                                    grade_type_to_print[2] = 7;
                                                    Multiplier = 2;
                                                }
                                            }
                                            else
                                            {
                                                grade_num_to_use[0] = 0;
                                            }
                                        }
                                        break;
                                    default:
                                        grade_num_to_use[0] = 0;
                                        break;
                                }
                                break;
                            // GPA term 11 reads only Hex1Grade. TermCode 11 is handled inside the
                            // default branch, which acts as a case for 11 and skips every other
                            // unlisted TermCode; TermCode 8 needs IsSubTerm1Gr.
                            case 11:
                                switch (courseTerm)
                                {
                                    // TermCode 8 reads Hex1Grade only with IsSubTerm1Gr, at
                                    // weight/6 for type 17 and weight/2 otherwise; IsTermGrade is
                                    // not consulted.
                                    case 8:
                                        if (courseType == 17)
                                        {
                                            if (IsSubTerm1Gr)
                                            {
                                                grade_num_to_use[1] = 109; // LineNumber 11
                                                grade_type_to_print[1] = 11;
                                                Multiplier = 6;
                                            }
                                            else
                                            {
                                                grade_num_to_use[0] = 0;
                                            }
                                        }
                                        else
                                        {
                                            if (IsSubTerm1Gr)
                                            {
                                                grade_num_to_use[1] = 109; // LineNumber 11
                                                grade_type_to_print[1] = 11;
                                                Multiplier = 2;
                                            }
                                            else
                                            {
                                                grade_num_to_use[0] = 0;
                                            }
                                        }
                                        break;
                                    // Unlike GPA term 4, a TermCode 2 course with IsSubTerm1Gr but
                                    // without IsSubTerm3Gr is skipped here, because this term
                                    // reads no quarter grade; with both flags Hex1Grade is read at
                                    // weight/6 for type 1 and weight/3 otherwise.
                                    case 2: // Semester 1
                                        if (courseType == 1)
                                        {
                                            if (IsSubTerm1Gr)
                                            {
                                                if (IsSubTerm3Gr)
                                                {
                                                    grade_num_to_use[1] = 109; // LineNumber 11
                                                    grade_type_to_print[1] = 11;
                                                    Multiplier = 6;
                                                }
                                                else
                                                {
                                                    grade_num_to_use[0] = 0;
                                                }
                                            }
                                            else
                                            {
                                                grade_num_to_use[0] = 0;
                                            }
                                        }
                                        else
                                        {
                                            if (IsSubTerm1Gr)
                                            {
                                                if (IsSubTerm3Gr)
                                                {
                                                    grade_num_to_use[1] = 109; // LineNumber 11
                                                    grade_type_to_print[1] = 11;
                                                    Multiplier = 3;
                                                }
                                                else
                                                {
                                                    grade_num_to_use[0] = 0;
                                                }
                                            }
                                            else
                                            {
                                                grade_num_to_use[0] = 0;
                                            }
                                        }
                                        break;
                                    default:
                                        if (courseTerm == 11)
                                        {
                                            grade_num_to_use[1] = 109; // LineNumber 11
                                            grade_type_to_print[1] = 11;
                                        }
                                        else
                                        {
                                            grade_num_to_use[0] = 0;
                                        }
                                        break;
                                }
                                break;
                            // GPA term 12 reads the Hex2Grade slot: TermCode 12 and the sub-term
                            // branches below read Hex2Grade, while TermCode 4, and TermCode 2 with
                            // only IsSubTerm1Gr, read Qtr1Grade.
                            case 12:
                                switch (courseTerm)
                                {
                                    case 12: // Year
                                        grade_num_to_use[1] = 110; // LineNumber 12
                                        grade_type_to_print[1] = 12;
                                        break;
                                    case 4: // Term 1
                                        grade_num_to_use[1] = 102; // LineNumber 4
                                        grade_type_to_print[1] = 4;
                                        break;
                                    // TermCode 8 reads Hex2Grade with IsSubTerm1Gr, else Tri1Grade
                                    // with IsTermGrade; non-17 types keep the term grade at full
                                    // weight.
                                    case 8: // Semester
                                        if (courseType == 17)
                                        {
                                            if (IsSubTerm1Gr)
                                            {
                                                grade_num_to_use[1] = 110; // LineNumber 12
                                                grade_type_to_print[1] = 12;
                                                Multiplier = 6; // 1/6 of 2 terms
                                            }
                                            else if (IsTermGrade)
                                            {
                                                grade_num_to_use[1] = 106; // LineNumber 8
                                                grade_type_to_print[1] = 8;
                                                Multiplier = 3; // 1/3 of 1 term
                                            }
                                            else
                                            {
                                                grade_num_to_use[0] = 0;
                                            }
                                        }
                                        else
                                        {
                                            if (IsSubTerm1Gr)
                                            {
                                                grade_num_to_use[1] = 110; // LineNumber 12
                                                grade_type_to_print[1] = 12;
                                                Multiplier = 2;
                                            }
                                            else if (IsTermGrade)
                                            {
                                                grade_num_to_use[1] = 106; // LineNumber 8
                                                grade_type_to_print[1] = 8;
                                            }
                                            else
                                            {
                                                grade_num_to_use[0] = 0;
                                            }
                                        }
                                        break;
                                    // TermCode 2 reads Hex2Grade when both sub-term flags are set
                                    // and Qtr1Grade with only IsSubTerm1Gr; type 1 uses divisors 6
                                    // and 4, other types 3 and 2.
                                    case 2: // Semester 1
                                        if (courseType == 1)
                                        {
                                            if (IsSubTerm1Gr)
                                            {
                                                if (IsSubTerm3Gr)
                                                {
                                                    grade_num_to_use[1] = 110; // LineNumber 12
                                                    grade_type_to_print[1] = 12;
                                                    Multiplier = 6;
                                                }
                                                else
                                                {
                                                    grade_num_to_use[1] = 102; // LineNumber 4
                                                    grade_type_to_print[1] = 4;
                                                    Multiplier = 4;
                                                }
                                            }
                                            else
                                            {
                                                grade_num_to_use[0] = 0;
                                            }
                                        }
                                        else
                                        {
                                            if (IsSubTerm1Gr)
                                            {
                                                if (IsSubTerm3Gr)
                                                {
                                                    grade_num_to_use[1] = 110; // LineNumber 12
                                                    grade_type_to_print[1] = 12;
                                                    Multiplier = 3;
                                                }
                                                else
                                                {
                                                    grade_num_to_use[1] = 102; // LineNumber 4
                                                    grade_type_to_print[1] = 4;
                                                    Multiplier = 2;
                                                }
                                            }
                                            else
                                            {
                                                grade_num_to_use[0] = 0;
                                            }
                                        }
                                        break;
                                    default:
                                        grade_num_to_use[0] = 0;
                                        break;
                                }
                                break;
                            // GPA term 13 reads the Hex3Grade slot, with TermCode 5 reading
                            // Qtr2Grade at full weight; TermCode 9 needs IsSubTerm1Gr.
                            case 13:
                                switch (courseTerm)
                                {
                                    case 13: // Year Exam
                                        grade_num_to_use[1] = 111; // LineNumber 13
                                        grade_type_to_print[1] = 13;
                                        break;
                                    case 5: // Term 2
                                        grade_num_to_use[1] = 103; // LineNumber 5
                                        grade_type_to_print[1] = 5;
                                        break;
                                    case 9: // Semester 1
                                        if (courseType == 17)
                                        {
                                            if (IsSubTerm1Gr)
                                            {
                                                grade_num_to_use[1] = 111; // LineNumber 13
                                                grade_type_to_print[1] = 13;
                                                Multiplier = 6;
                                            }
                                            else
                                            {
                                                grade_num_to_use[0] = 0;
                                            }
                                        }
                                        else
                                        {
                                            if (IsSubTerm1Gr)
                                            {
                                                grade_num_to_use[1] = 111; // LineNumber 13
                                                grade_type_to_print[1] = 13;
                                                Multiplier = 2;
                                            }
                                            else
                                            {
                                                grade_num_to_use[0] = 0;
                                            }
                                        }
                                        break;
                                    // TermCode 2: both sub-term flags read Hex3Grade, IsSubTerm1Gr
                                    // alone reads Qtr2Grade, and otherwise IsTermGrade reads
                                    // Sem1Grade at weight/2 for type 1 and full weight for others;
                                    // this GPA term has no client exclusion for the term grade.
                                    case 2: // Semester 1
                                        if (courseType == 1)
                                        {
                                            if (IsSubTerm1Gr)
                                            {
                                                if (IsSubTerm3Gr)
                                                {
                                                    grade_num_to_use[1] = 111; // LineNumber 13
                                                    grade_type_to_print[1] = 13;
                                                    Multiplier = 6;
                                                }
                                                else
                                                {
                                                    grade_num_to_use[1] = 103; // LineNumber 5
                                                    grade_type_to_print[1] = 5;
                                                    Multiplier = 4;
                                                }
                                            }
                                            else if (IsTermGrade)
                                            {
                                                grade_num_to_use[1] = 100; // LineNumber 2
                                                grade_type_to_print[1] = 2;
                                                Multiplier = 2;
                                            }
                                            else
                                            {
                                                grade_num_to_use[0] = 0;
                                            }
                                        }
                                        else
                                        {
                                            if (IsSubTerm1Gr)
                                            {
                                                if (IsSubTerm3Gr)
                                                {
                                                    grade_num_to_use[1] = 111; // LineNumber 13
                                                    grade_type_to_print[1] = 13;
                                                    Multiplier = 3;
                                                }
                                                else
                                                {
                                                    grade_num_to_use[1] = 103; // LineNumber 5
                                                    grade_type_to_print[1] = 5;
                                                    Multiplier = 2;
                                                }
                                            }
                                            else if (IsTermGrade)
                                            {
                                                grade_num_to_use[1] = 100; // LineNumber 2
                                                grade_type_to_print[1] = 2;
                                            }
                                            else
                                            {
                                                grade_num_to_use[0] = 0;
                                            }
                                        }
                                        break;
                                    default:
                                        grade_num_to_use[0] = 0;
                                        break;
                                }
                                break;
                            // GPA term 14 mirrors term 11 for Hex4Grade: TermCode 14 is handled in
                            // the default branch, TermCode 9 reads Hex4Grade or Tri2Grade, and
                            // TermCode 3 needs both sub-term flags.
                            case 14:
                                switch (courseTerm)
                                {
                                    case 9:
                                        if (courseType == 17)
                                        {
                                            if (IsSubTerm1Gr)
                                            {
                                                grade_num_to_use[1] = 112; // LineNumber 14
                                                grade_type_to_print[1] = 14;
                                                Multiplier = 6;
                                            }
                                            else if (IsTermGrade)
                                            {
                                                grade_num_to_use[1] = 107; // LineNumber 9
                                                grade_type_to_print[1] = 9;
                                                Multiplier = 3;
                                            }
                                            else
                                            {
                                                grade_num_to_use[0] = 0;
                                            }
                                        }
                                        else
                                        {
                                            if (IsSubTerm1Gr)
                                            {
                                                grade_num_to_use[1] = 112; // LineNumber 14
                                                grade_type_to_print[1] = 14;
                                                Multiplier = 2;
                                            }
                                            else if (IsTermGrade)
                                            {
                                                grade_num_to_use[1] = 107; // LineNumber 9
                                                grade_type_to_print[1] = 9;
                                            }
                                            else
                                            {
                                                grade_num_to_use[0] = 0;
                                            }
                                        }
                                        break;
                                    case 3: // Semester 2
                                        if (courseType == 1)
                                        {
                                            if (IsSubTerm1Gr)
                                            {
                                                if (IsSubTerm3Gr)
                                                {
                                                    grade_num_to_use[1] = 112; // LineNumber 14
                                                    grade_type_to_print[1] = 14;
                                                    Multiplier = 6;
                                                }
                                                else
                                                {
                                                    grade_num_to_use[0] = 0;
                                                }
                                            }
                                            else
                                            {
                                                grade_num_to_use[0] = 0;
                                            }
                                        }
                                        else
                                        {
                                            if (IsSubTerm1Gr)
                                            {
                                                if (IsSubTerm3Gr)
                                                {
                                                    grade_num_to_use[1] = 112; // LineNumber 14
                                                    grade_type_to_print[1] = 14;
                                                    Multiplier = 3;
                                                }
                                                else
                                                {
                                                    grade_num_to_use[0] = 0;
                                                }
                                            }
                                            else
                                            {
                                                grade_num_to_use[0] = 0;
                                            }
                                        }
                                        break;
                                    default:
                                        if (courseTerm == 14)
                                        {
                                            grade_num_to_use[1] = 112; // LineNumber 14
                                            grade_type_to_print[1] = 14;
                                        }
                                        else
                                        {
                                            grade_num_to_use[0] = 0;
                                        }
                                        break;
                                }
                                break;
                            // GPA term 15 reads the Hex5Grade slot, with TermCode 6 reading
                            // Qtr3Grade at full weight.
                            case 15:
                                switch (courseTerm)
                                {
                                    case 15:
                                        grade_num_to_use[1] = 113; // LineNumber 15
                                        grade_type_to_print[1] = 15;
                                        break;
                                    case 6: // Term End
                                        grade_num_to_use[1] = 104; // LineNumber 6
                                        grade_type_to_print[1] = 6;
                                        break;
                                    // TermCode 10 reads Hex5Grade only with IsSubTerm1Gr, at
                                    // weight/6 for type 17 and weight/2 otherwise; there is no
                                    // term-grade path.
                                    case 10:
                                        if (courseType == 17)
                                        {
                                            if (IsSubTerm1Gr)
                                            {
                                                grade_num_to_use[1] = 113; // LineNumber 15
                                                grade_type_to_print[1] = 15;
                                                Multiplier = 6;
                                            }
                                            else
                                            {
                                                grade_num_to_use[0] = 0;
                                            }
                                        }
                                        else
                                        {
                                            if (IsSubTerm1Gr)
                                            {
                                                grade_num_to_use[1] = 113; // LineNumber 15
                                                grade_type_to_print[1] = 15;
                                                Multiplier = 2;
                                            }
                                            else
                                            {
                                                grade_num_to_use[0] = 0;
                                            }
                                        }
                                        break;
                                    // TermCode 3 reads Hex5Grade with both sub-term flags and
                                    // Qtr3Grade with IsSubTerm1Gr alone, using divisors 6 and 4
                                    // for type 1 and 3 and 2 otherwise.
                                    case 3: // Semester 2
                                        if (courseType == 1)
                                        {
                                            if (IsSubTerm1Gr)
                                            {
                                                if (IsSubTerm3Gr)
                                                {
                                                    grade_num_to_use[1] = 113; // LineNumber 15
                                                    grade_type_to_print[1] = 15;
                                                    Multiplier = 6;
                                                }
                                                else
                                                {
                                                    grade_num_to_use[1] = 104; // LineNumber 6
                                                    grade_type_to_print[1] = 6;
                                                    Multiplier = 4;
                                                }
                                            }
                                            else
                                            {
                                                grade_num_to_use[0] = 0;
                                            }
                                        }
                                        else
                                        {
                                            if (IsSubTerm1Gr)
                                            {
                                                if (IsSubTerm3Gr)
                                                {
                                                    grade_num_to_use[1] = 113; // LineNumber 15
                                                    grade_type_to_print[1] = 15;
                                                    Multiplier = 3;
                                                }
                                                else
                                                {
                                                    grade_num_to_use[1] = 104; // LineNumber 6
                                                    grade_type_to_print[1] = 6;
                                                    Multiplier = 2;
                                                }
                                            }
                                            else
                                            {
                                                grade_num_to_use[0] = 0;
                                            }
                                        }
                                        break;
                                    default:
                                        grade_num_to_use[0] = 0;
                                        break;
                                }
                                break;
                            // GPA term 16 reads the Hex6Grade slot, with TermCode 7 reading
                            // Qtr4Grade. For TermCode 10, type 17 falls back from Hex6Grade to
                            // Tri3Grade and then YearGrade; for other types, IsTermGrade reads
                            // code 114, Hex6Grade, at full weight.
                            case 16:
                                switch (courseTerm)
                                {
                                    case 16:
                                        grade_num_to_use[1] = 114; // LineNumber 16
                                        grade_type_to_print[1] = 16;
                                        break;
                                    case 7: // Term End
                                        grade_num_to_use[1] = 105; // LineNumber 7
                                        grade_type_to_print[1] = 7;
                                        break;
                                    case 10:
                                        if (courseType == 17)
                                        {
                                            if (IsSubTerm1Gr)
                                            {
                                                grade_num_to_use[1] = 114; // LineNumber 16
                                                grade_type_to_print[1] = 16;
                                                Multiplier = 6;
                                            }
                                            else if (IsTermGrade)
                                            {
                                                grade_num_to_use[1] = 108; // LineNumber 10
                                                grade_type_to_print[1] = 10;
                                                Multiplier = 3;
                                            }
                                            else if (IsYearSem1Gr)
                                            {
                                                grade_num_to_use[1] = 116; // LineNumber 1
                                                grade_type_to_print[1] = 1;
                                            }
                                            else
                                            {
                                                grade_num_to_use[0] = 0;
                                            }
                                        }
                                        else
                                        {
                                            if (IsSubTerm1Gr)
                                            {
                                                grade_num_to_use[1] = 114; // LineNumber 16
                                                grade_type_to_print[1] = 16;
                                                Multiplier = 2;
                                            }
                                            else if (IsTermGrade)
                                            {
                                                grade_num_to_use[1] = 114; // LineNumber 16
                                                grade_type_to_print[1] = 16;
                                            }
                                            else
                                            {
                                                grade_num_to_use[0] = 0;
                                            }
                                        }
                                        break;
                                    // TermCode 3: both flags read Hex6Grade, IsSubTerm1Gr alone
                                    // reads Qtr4Grade, IsTermGrade reads Sem2Grade, and for type 1
                                    // IsYearSem1Gr reads YearGrade.
                                    case 3: // Semester 2
                                        if (courseType == 1)
                                        {
                                            if (IsSubTerm1Gr)
                                            {
                                                if (IsSubTerm3Gr)
                                                {
                                                    grade_num_to_use[1] = 114; // LineNumber 16
                                                    grade_type_to_print[1] = 16;
                                                    Multiplier = 6;
                                                }
                                                else
                                                {
                                                    grade_num_to_use[1] = 105; // LineNumber 7
                                                    grade_type_to_print[1] = 7;
                                                    Multiplier = 4;
                                                }
                                            }
                                            else if (IsTermGrade)
                                            {
                                                grade_num_to_use[1] = 101; // LineNumber 3
                                                grade_type_to_print[1] = 3;
                                                Multiplier = 2;
                                            }
                                            else if (IsYearSem1Gr)
                                            {
                                                grade_num_to_use[1] = 116; // LineNumber 1
                                                grade_type_to_print[1] = 1;
                                            }
                                            else
                                            {
                                                grade_num_to_use[0] = 0;
                                            }
                                        }
                                        else
                                        {
                                            if (IsSubTerm1Gr)
                                            {
                                                if (IsSubTerm3Gr)
                                                {
                                                    grade_num_to_use[1] = 114; // LineNumber 16
                                                    grade_type_to_print[1] = 16;
                                                    Multiplier = 3;
                                                }
                                                else
                                                {
                                                    grade_num_to_use[1] = 105; // LineNumber 7
                                                    grade_type_to_print[1] = 7;
                                                    Multiplier = 2;
                                                }
                                            }
                                            else if (IsTermGrade)
                                            {
                                                grade_num_to_use[1] = 101; // LineNumber 3
                                                grade_type_to_print[1] = 3;
                                            }
                                            else
                                            {
                                                grade_num_to_use[0] = 0;
                                            }
                                        }
                                        break;
                                    default:
                                        grade_num_to_use[0] = 0;
                                        break;
                                }
                                break;
                            // GPA term 8 spans two hex slots and one quarter: TermCodes 11 and 12
                            // read Hex1Grade and Hex2Grade and TermCode 4 reads Qtr1Grade; as in
                            // GPA term 2, IsTermGrade is tested first for TermCode 8.
                            case 8:
                                switch (courseTerm)
                                {
                                    case 11: // Year
                                        grade_num_to_use[1] = 109; // LineNumber 11
                                        grade_type_to_print[1] = 11;
                                        break;
                                    case 12: // Year Exam
                                        grade_num_to_use[1] = 110; // LineNumber 12
                                        grade_type_to_print[1] = 12;
                                        break;
                                    case 4: // Term 1
                                        grade_num_to_use[1] = 102; // LineNumber 4
                                        grade_type_to_print[1] = 4;
                                        break;
                                    case 8: // Semester
                                        if (courseType == 17)
                                        {
                                            if (IsTermGrade)
                                            {
                                                grade_num_to_use[1] = 106; // LineNumber 8
                                                grade_type_to_print[1] = 8;
                                                Multiplier = 3;
                                            }
                                            else if (IsSubTerm1Gr)
                                            {
                                                grade_num_to_use[0] = 2;
                                                grade_num_to_use[1] = 109; // LineNumber 11
                                                grade_type_to_print[1] = 11;
                                                grade_num_to_use[2] = 110; // LineNumber 12
                                                grade_type_to_print[2] = 12;
                                                Multiplier = 6;
                                            }
                                            else
                                            {
                                                grade_num_to_use[0] = 0;
                                            }
                                        }
                                        else
                                        {
                                            if (IsTermGrade)
                                            {
                                                grade_num_to_use[1] = 106; // LineNumber 8
                                                grade_type_to_print[1] = 8;
                                            }
                                            else if (IsSubTerm1Gr)
                                            {
                                                grade_num_to_use[0] = 2;
                                                grade_num_to_use[1] = 109; // LineNumber 11
                                                grade_type_to_print[1] = 11;
                                                grade_num_to_use[2] = 110; // LineNumber 12
                                                grade_type_to_print[2] = 12;
                                                Multiplier = 2;
                                            }
                                            else
                                            {
                                                grade_num_to_use[0] = 0;
                                            }
                                        }
                                        break;
                                    // TermCode 2: both sub-term flags combine Hex1Grade and
                                    // Hex2Grade, so at weight 1 a type 1 course earns 2 × 1/6 =
                                    // 0.333 credits and other types 2 × 1/3 = 0.667. IsSubTerm1Gr
                                    // alone reads Qtr1Grade; IsTermGrade alone does not count
                                    // here.
                                    case 2: // Semester 1
                                        if (courseType == 1)
                                        {
                                            if (IsSubTerm1Gr)
                                            {
                                                if (IsSubTerm3Gr)
                                                {
                                                    grade_num_to_use[0] = 2;
                                                    grade_num_to_use[1] = 109; // LineNumber 11
                                                    grade_type_to_print[1] = 11;
                                                    grade_num_to_use[2] = 110; // LineNumber 12
                                                    grade_type_to_print[2] = 12;
                                                    Multiplier = 6;
                                                }
                                                else
                                                {
                                                    grade_num_to_use[1] = 102; // LineNumber 4
                                                    grade_type_to_print[1] = 4;
                                                    Multiplier = 4; // 1/2 of 2 quarters
                                                }
                                            }
                                            else
                                            {
                                                grade_num_to_use[0] = 0;
                                            }
                                        }
                                        else
                                        {
                                            if (IsSubTerm1Gr)
                                            {
                                                if (IsSubTerm3Gr)
                                                {
                                                    grade_num_to_use[0] = 2;
                                                    grade_num_to_use[1] = 109; // LineNumber 11
                                                    grade_type_to_print[1] = 11;
                                                    grade_num_to_use[2] = 110; // LineNumber 12
                                                    grade_type_to_print[2] = 12;
                                                    Multiplier = 3;
                                                }
                                                else
                                                {
                                                    grade_num_to_use[1] = 102; // LineNumber 4
                                                    grade_type_to_print[1] = 4;
                                                    Multiplier = 2;
                                                }
                                            }
                                            else
                                            {
                                                grade_num_to_use[0] = 0;
                                            }
                                        }
                                        break;
                                    default:
                                        grade_num_to_use[0] = 0;
                                        break;
                                }
                                break;
                            // GPA term 9 spans Hex3Grade and Hex4Grade plus Qtr2Grade. For
                            // TermCode 9, IsTermGrade (Tri2Grade) is preferred over IsSubTerm1Gr,
                            // which combines the two hex grades.
                            case 9:
                                switch (courseTerm)
                                {
                                    case 13: // Year Exam
                                        grade_num_to_use[1] = 111; // LineNumber 13
                                        grade_type_to_print[1] = 13;
                                        break;
                                    case 14: // Year
                                        grade_num_to_use[1] = 112; // LineNumber 14
                                        grade_type_to_print[1] = 14;
                                        break;
                                    case 5: // Term 2
                                        grade_num_to_use[1] = 103; // LineNumber 5
                                        grade_type_to_print[1] = 5;
                                        break;
                                    case 9: // Semester
                                        if (courseType == 17)
                                        {
                                            if (IsTermGrade)
                                            {
                                                grade_num_to_use[1] = 107; // LineNumber 9
                                                grade_type_to_print[1] = 9;
                                                Multiplier = 3;
                                            }
                                            else if (IsSubTerm1Gr)
                                            {
                                                // Combining Hex3Grade and Hex4Grade at weight/6 each
                                                // gives a type 17 course a third of its weight in
                                                // total.
                                                grade_num_to_use[0] = 2;
                                                grade_num_to_use[1] = 111; // LineNumber 13
                                                grade_type_to_print[1] = 13;
                                                grade_num_to_use[2] = 112; // LineNumber 14
                                                grade_type_to_print[2] = 14;
                                                Multiplier = 6;
                                            }
                                            else
                                            {
                                                grade_num_to_use[0] = 0;
                                            }
                                        }
                                        else
                                        {
                                            if (IsTermGrade)
                                            {
                                                grade_num_to_use[1] = 107; // LineNumber 9
                                                grade_type_to_print[1] = 9;
                                            }
                                            else if (IsSubTerm1Gr)
                                            {
                                                grade_num_to_use[0] = 2;
                                                grade_num_to_use[1] = 111; // LineNumber 13
                                                grade_type_to_print[1] = 13;
                                                grade_num_to_use[2] = 112; // LineNumber 14
                                                grade_type_to_print[2] = 14;
                                                Multiplier = 2;
                                            }
                                            else
                                            {
                                                grade_num_to_use[0] = 0;
                                            }
                                        }
                                        break;
                                    // TermCode 2 gives the first-semester side of this term:
                                    // Hex3Grade with both flags, Qtr2Grade with IsSubTerm1Gr
                                    // alone, or Sem1Grade with IsTermGrade. The TermCode 3 branch
                                    // below gives only Hex4Grade, and only with both flags.
                                    case 2: // Semester 1
                                        if (courseType == 1)
                                        {
                                            if (IsSubTerm1Gr)
                                            {
                                                if (IsSubTerm3Gr)
                                                {
                                                    grade_num_to_use[1] = 111; // LineNumber 13
                                                    grade_type_to_print[1] = 13;
                                                    Multiplier = 6;
                                                }
                                                else
                                                {
                                                    grade_num_to_use[1] = 103; // LineNumber 5
                                                    grade_type_to_print[1] = 5;
                                                    Multiplier = 4;
                                                }
                                            }
                                            else if (IsTermGrade)
                                            {
                                                grade_num_to_use[1] = 100; // LineNumber 2
                                                grade_type_to_print[1] = 2;
                                                Multiplier = 2;
                                            }
                                            else
                                            {
                                                grade_num_to_use[0] = 0;
                                            }
                                        }
                                        else
                                        {
                                            if (IsSubTerm1Gr)
                                            {
                                                if (IsSubTerm3Gr)
                                                {
                                                    grade_num_to_use[1] = 111; // LineNumber 13
                                                    grade_type_to_print[1] = 13;
                                                    Multiplier = 3;
                                                }
                                                else
                                                {
                                                    grade_num_to_use[1] = 103; // LineNumber 5
                                                    grade_type_to_print[1] = 5;
                                                    Multiplier = 2;
                                                }
                                            }
                                            else if (IsTermGrade)
                                            {
                                                grade_num_to_use[1] = 100; // LineNumber 2
                                                grade_type_to_print[1] = 2;
                                            }
                                            else
                                            {
                                                grade_num_to_use[0] = 0;
                                            }
                                        }
                                        break;
                                    case 3: // Semester 2
                                        if (courseType == 1)
                                        {
                                            if (IsSubTerm1Gr)
                                            {
                                                if (IsSubTerm3Gr)
                                                {
                                                    grade_num_to_use[1] = 112; // LineNumber 14
                                                    grade_type_to_print[1] = 14;
                                                    Multiplier = 6;
                                                }
                                                else
                                                {
                                                    grade_num_to_use[0] = 0;
                                                }
                                            }
                                            else
                                            {
                                                grade_num_to_use[0] = 0;
                                            }
                                        }
                                        else
                                        {
                                            if (IsSubTerm1Gr)
                                            {
                                                if (IsSubTerm3Gr)
                                                {
                                                    grade_num_to_use[1] = 112; // LineNumber 14
                                                    grade_type_to_print[1] = 14;
                                                    Multiplier = 3;
                                                }
                                                else
                                                {
                                                    grade_num_to_use[0] = 0;
                                                }
                                            }
                                            else
                                            {
                                                grade_num_to_use[0] = 0;
                                            }
                                        }
                                        break;
                                    default:
                                        grade_num_to_use[0] = 0;
                                        break;
                                }
                                break;
                            // GPA term 10 spans Hex5Grade and Hex6Grade plus Qtr3Grade and
                            // Qtr4Grade, reading TermCodes 15, 16, 6 and 7 at full weight.
                            case 10:
                                switch (courseTerm)
                                {
                                    case 15: // Year exam
                                        grade_num_to_use[1] = 113; // LineNumber 15
                                        grade_type_to_print[1] = 15;
                                        break;
                                    case 16: // Year
                                        grade_num_to_use[1] = 114; // LineNumber 16
                                        grade_type_to_print[1] = 16;
                                        break;
                                    case 6: // Term 3
                                        grade_num_to_use[1] = 104; // LineNumber 6
                                        grade_type_to_print[1] = 6;
                                        break;
                                    case 7: // Term 4
                                        grade_num_to_use[1] = 105; // LineNumber 7
                                        grade_type_to_print[1] = 7;
                                        break;
                                    // TermCode 10 tests IsTermGrade first (Tri3Grade), then
                                    // IsSubTerm1Gr, which combines Hex5Grade and Hex6Grade, then,
                                    // for type 17 only, IsYearSem1Gr for YearGrade.
                                    case 10: // Semester
                                        if (courseType == 17)
                                        {
                                            if (IsTermGrade)
                                            {
                                                grade_num_to_use[1] = 108; // LineNumber 10
                                                grade_type_to_print[1] = 10;
                                                Multiplier = 3;
                                            }
                                            else if (IsSubTerm1Gr)
                                            {
                                                grade_num_to_use[0] = 2;
                                                grade_num_to_use[1] = 113; // LineNumber 15
                                                grade_type_to_print[1] = 15;
                                                grade_num_to_use[2] = 114; // LineNumber 16
                                                grade_type_to_print[2] = 16;
                                                Multiplier = 6;
                                            }
                                            else if (IsYearSem1Gr)
                                            {
                                                grade_num_to_use[1] = 116; // LineNumber 1
                                                grade_type_to_print[1] = 1;
                                            }
                                            else
                                            {
                                                grade_num_to_use[0] = 0;
                                            }
                                        }
                                        else
                                        {
                                            if (IsTermGrade)
                                            {
                                                grade_num_to_use[1] = 108; // LineNumber 10
                                                grade_type_to_print[1] = 10;
                                            }
                                            else if (IsSubTerm1Gr)
                                            {
                                                grade_num_to_use[0] = 2;
                                                grade_num_to_use[1] = 113; // LineNumber 15
                                                grade_type_to_print[1] = 15;
                                                grade_num_to_use[2] = 114; // LineNumber 16
                                                grade_type_to_print[2] = 16;
                                                Multiplier = 2;
                                            }
                                            else
                                            {
                                                grade_num_to_use[0] = 0;
                                            }
                                        }
                                        break;
                                    // TermCode 3, type 1: both flags read Hex5Grade and Hex6Grade
                                    // at weight/6 each; IsSubTerm1Gr alone reads Qtr3Grade and
                                    // Qtr4Grade at weight/4 each, 0.5 credits at weight 1;
                                    // IsTermGrade reads Sem2Grade at weight/2; IsYearSem1Gr reads
                                    // YearGrade.
                                    case 3: // Semester 2
                                        if (courseType == 1)
                                        {
                                            if (IsSubTerm1Gr)
                                            {
                                                if (IsSubTerm3Gr)
                                                {
                                                    grade_num_to_use[0] = 2;
                                                    grade_num_to_use[1] = 113; // LineNumber 15
                                                    grade_type_to_print[1] = 15;
                                                    grade_num_to_use[2] = 114; // LineNumber 16
                                                    grade_type_to_print[2] = 16;
                                                    Multiplier = 6;
                                                }
                                                else
                                                {
                                                    grade_num_to_use[0] = 2;
                                                    grade_num_to_use[1] = 104; // LineNumber 6
                                                    grade_type_to_print[1] = 6;
                                                    grade_num_to_use[2] = 105; // LineNumber 7
                                                    grade_type_to_print[2] = 7;
                                                    Multiplier = 4;
                                                }
                                            }
                                            else if (IsTermGrade)
                                            {
                                                grade_num_to_use[1] = 101; // LineNumber 3
                                                grade_type_to_print[1] = 3;
                                                Multiplier = 2;
                                            }
                                            else if (IsYearSem1Gr)
                                            {
                                                grade_num_to_use[1] = 116; // LineNumber 1
                                                grade_type_to_print[1] = 1;
                                            }
                                            else
                                            {
                                                grade_num_to_use[0] = 0;
                                            }
                                        }
                                        else
                                        {
                                            if (IsSubTerm1Gr)
                                            {
                                                if (IsSubTerm3Gr)
                                                {
                                                    grade_num_to_use[0] = 2;
                                                    grade_num_to_use[1] = 113; // LineNumber 15
                                                    grade_type_to_print[1] = 15;
                                                    grade_num_to_use[2] = 114; // LineNumber 16
                                                    grade_type_to_print[2] = 16;
                                                    Multiplier = 3;
                                                }
                                                else
                                                {
                                                    grade_num_to_use[0] = 2;
                                                    grade_num_to_use[1] = 104; // LineNumber 6
                                                    grade_type_to_print[1] = 6;
                                                    grade_num_to_use[2] = 105; // LineNumber 7
                                                    grade_type_to_print[2] = 7;
                                                    Multiplier = 2;
                                                }
                                            }
                                            else if (IsTermGrade)
                                            {
                                                grade_num_to_use[1] = 101; // LineNumber 3
                                                grade_type_to_print[1] = 3;
                                            }
                                        }
                                        break;
                                    default:
                                        grade_num_to_use[0] = 0;
                                        break;
                                }
                                break;
                            // GPA term 35 reads only SummerGrade (code 117), and only from courses
                            // with TermCode 35.
                            case 35:
                                if (courseTerm == 35)
                                {
                                    grade_num_to_use[1] = 117; // LineNumber 35
                                    grade_type_to_print[1] = 35;
                                }
                                else
                                {
                                    grade_num_to_use[0] = 0;
                                }
                                break;
                        }
                        // Courses skipped by the term switch add neither benchmark results nor GPA
                        // credits; every later step for a course runs inside this block.
                        if (grade_num_to_use[0] != 0)
                        {
                            // Client 1001 from 2010 on scores benchmark results for every selected
                            // course, whether or not the course is flagged IsHonorRoll.
                            if ((clientNum == 1001 && schoolSpecsYear >= 2010))
                            {
                                int grade_counter2;
                                string[] dt_Terms_strs;
                                string[] dt_Terms_strs__year_sem_term;
                                string[] dt_Terms_strs__sub_sub_suffix;
                                // Only the second out array is read here, indexed by theGPAterm to
                                // get the term name, so it must have an entry at that index.
                                ElsaVo.Courses.BuildConstTermNames(out dt_Terms_strs, out dt_Terms_strs__year_sem_term, out dt_Terms_strs__sub_sub_suffix);

                                // Year, grade and term are passed as the fixed key 01; only the
                                // sub-term and the course code change between lookups.
                                string ArrYear = "01";
                                string ArrGrade = "01";
                                string ArrTerm = "01";
                                string ArrTermName = dt_Terms_strs__year_sem_term[theGPAterm];
                                string GPASubTerm = "";

                                // Sub-terms 01, 02 and 03 are looked up in turn; the counter only
                                // takes the values 1 to 3, so the default branch is not reached.
                                for (grade_counter2 = 1; grade_counter2 <= 3; grade_counter2++)
                                {
                                    switch (grade_counter2)
                                    {
                                        case 1:
                                            GPASubTerm = "01";
                                            break;
                                        case 2:
                                            GPASubTerm = "02";
                                            break;
                                        case 3:
                                            GPASubTerm = "03";
                                            break;
                                        default:
                                            // should not get here
                                            continue;
                                    }

                                    string benchmark_result;

                                    // The course code is C followed by CourseNum padded with zeros
                                    // to three digits: course 7 becomes C007 and course 42 becomes
                                    // C042, while PadLeft leaves a longer number such as 1234
                                    // whole, giving C1234.
                                    sPointToBenchmarkResult(dt_benchmarks,
                                                                                ArrYear,
                                                                                ArrGrade,
                                                                                ArrTerm,
                                                                                GPASubTerm,
                                                                                ArrTermName,
                                                                                "C" + courseNum.ToString().PadLeft(3, '0'),
                                                                                out benchmark_result);

                                    // Results 4 down to 1 add that many points and one to the
                                    // count; any other result string is ignored, so it neither
                                    // scores nor lowers the average. Results 4, 3 and 2 across the
                                    // three sub-terms add 9 points and 3 to the count.
                                    if (benchmark_result.Equals("4"))
                                    {
                                        pointsFromBenchmarkCourses = pointsFromBenchmarkCourses + 4;
                                        numBenchmarkCourses++;
                                    }
                                    else if (benchmark_result.Equals("3"))
                                    {
                                        pointsFromBenchmarkCourses = pointsFromBenchmarkCourses + 3;
                                        numBenchmarkCourses++;
                                    }
                                    else if (benchmark_result.Equals("2"))
                                    {
                                        pointsFromBenchmarkCourses = pointsFromBenchmarkCourses + 2;
                                        numBenchmarkCourses++;
                                    }
                                    else if (benchmark_result.Equals("1"))
                                    {
                                        pointsFromBenchmarkCourses = pointsFromBenchmarkCourses + 1;
                                        numBenchmarkCourses++;
                                    }

                                }
                            }

                            // Client 1980 from 2011 to 2014 scores benchmarks just as client 1001
                            // does, with the same keys and the same 1-to-4 scale.
                            if ((clientNum == 1980 && schoolSpecsYear >= 2011 && schoolSpecsYear <= 2014))
                            {
                                int grade_counter2;
                                string[] dt_Terms_strs;
                                string[] dt_Terms_strs__year_sem_term;
                                string[] dt_Terms_strs__sub_sub_suffix;
                                // Only dt_Terms_strs__year_sem_term is read from the three arrays;
                                // it supplies the term name passed with each lookup.
                                ElsaVo.Courses.BuildConstTermNames(out dt_Terms_strs, out dt_Terms_strs__year_sem_term, out dt_Terms_strs__sub_sub_suffix);

                                string ArrYear = "01";
                                string ArrGrade = "01";
                                string ArrTerm = "01";
                                string ArrTermName = dt_Terms_strs__year_sem_term[theGPAterm];
                                string GPASubTerm = "";

                                for (grade_counter2 = 1; grade_counter2 <= 3; grade_counter2++)
                                {
                                    switch (grade_counter2)
                                    {
                                        case 1:
                                            GPASubTerm = "01";
                                            break;
                                        case 2:
                                            GPASubTerm = "02";
                                            break;
                                        case 3:
                                            GPASubTerm = "03";
                                            break;
                                        default:
                                            // should not get here
                                            continue;
                                    }

                                    string benchmark_result;
                                    sPointToBenchmarkResult(dt_benchmarks,
                                                                                ArrYear,
                                                                                ArrGrade,
                                                                                ArrTerm,
                                                                                GPASubTerm,
                                                                                ArrTermName,
                                                                                "C" + courseNum.ToString().PadLeft(3, '0'),
                                                                                out benchmark_result);

                                    if (benchmark_result.Equals("4"))
                                    {
                                        pointsFromBenchmarkCourses = pointsFromBenchmarkCourses + 4;
                                        numBenchmarkCourses++;
                                    }
                                    else if (benchmark_result.Equals("3"))
                                    {
                                        pointsFromBenchmarkCourses = pointsFromBenchmarkCourses + 3;
                                        numBenchmarkCourses++;
                                    }
                                    else if (benchmark_result.Equals("2"))
                                    {
                                        pointsFromBenchmarkCourses = pointsFromBenchmarkCourses + 2;
                                        numBenchmarkCourses++;
                                    }
                                    else if (benchmark_result.Equals("1"))
                                    {
                                        pointsFromBenchmarkCourses = pointsFromBenchmarkCourses + 1;
                                        numBenchmarkCourses++;
                                    }

                                }
                            }

                            // Benchmarks graded A, B, C, D, F.
                            if ((clientNum == 1088 && schoolSpecsYear >= 2014))
                            {
                                int grade_counter2;
                                string[] dt_Terms_strs;
                                string[] dt_Terms_strs__year_sem_term;
                                string[] dt_Terms_strs__sub_sub_suffix;
                                ElsaVo.Courses.BuildConstTermNames(out dt_Terms_strs, out dt_Terms_strs__year_sem_term, out dt_Terms_strs__sub_sub_suffix);

                                string ArrYear = "01";
                                string ArrGrade = "01";
                                string ArrTerm = "01";
                                string ArrTermName = dt_Terms_strs__year_sem_term[theGPAterm];
                                string GPASubTerm = "";

                                // Up to two sub-terms are scored for this client.
                                for (grade_counter2 = 1; grade_counter2 <= 2; grade_counter2++)
                                {
                                    switch (grade_counter2)
                                    {
                                        case 1:
                                            GPASubTerm = "01";
                                            break;
                                        case 2:
                                            if (schoolSpecsYear < 2016)
                                            {
                                                GPASubTerm = "02";
                                            }
                                            else
                                            {
                                                // From school year 2016 on, continue jumps to the
                                                // next counter value, so no lookup runs for sub-term
                                                // 02 and only 01 is scored.
                                                continue;
                                            }
                                            break;
                                        default:
                                            // should not get here
                                            continue;
                                    }

                                    string benchmark_result;

                                    sPointToBenchmarkResult(
                                        dt_benchmarks,
                                        ArrYear,
                                        ArrGrade,
                                        ArrTerm,
                                        GPASubTerm,
                                        ArrTermName,
                                        "C" + courseNum.ToString().PadLeft(3, '0'),
                                        out benchmark_result);

                                    // Letter results map A to 4 down to F to 0, and an F still
                                    // adds one to the count, so A and F give 4 points over 2, a
                                    // benchmark average of 2.
                                    if (benchmark_result.Equals("A"))
                                    {
                                        pointsFromBenchmarkCourses = pointsFromBenchmarkCourses + 4;
                                        numBenchmarkCourses++;
                                    }
                                    else if (benchmark_result.Equals("B"))
                                    {
                                        pointsFromBenchmarkCourses = pointsFromBenchmarkCourses + 3;
                                        numBenchmarkCourses++;
                                    }
                                    else if (benchmark_result.Equals("C"))
                                    {
                                        pointsFromBenchmarkCourses = pointsFromBenchmarkCourses + 2;
                                        numBenchmarkCourses++;
                                    }
                                    else if (benchmark_result.Equals("D"))
                                    {
                                        pointsFromBenchmarkCourses = pointsFromBenchmarkCourses + 1;
                                        numBenchmarkCourses++;
                                    }
                                    else if (benchmark_result.Equals("F"))
                                    {
                                        pointsFromBenchmarkCourses = pointsFromBenchmarkCourses + 0;
                                        numBenchmarkCourses++;
                                    }

                                }
                            }


                            // Client 2088 from 2017 passes three-digit year and term keys, 001,
                            // where the other benchmark clients pass two digits.
                            if ((clientNum == 2088 && schoolSpecsYear >= 2017))
                            {
                                int grade_counter2;
                                string[] dt_Terms_strs;
                                string[] dt_Terms_strs__year_sem_term;
                                string[] dt_Terms_strs__sub_sub_suffix;
                                ElsaVo.Courses.BuildConstTermNames(out dt_Terms_strs, out dt_Terms_strs__year_sem_term, out dt_Terms_strs__sub_sub_suffix);

                                string ArrYear = "001";
                                string ArrGrade = "01";
                                string ArrTerm = "001";
                                string ArrTermName = dt_Terms_strs__year_sem_term[theGPAterm];
                                string GPASubTerm = "";

                                for (grade_counter2 = 1; grade_counter2 <= 3; grade_counter2++)
                                {
                                    switch (grade_counter2)
                                    {
                                        case 1:
                                            GPASubTerm = "01";
                                            break;
                                        case 2:
                                            GPASubTerm = "02";
                                            break;
                                        case 3:
                                            GPASubTerm = "03";
                                            break;
                                        default:
                                            // should not get here
                                            continue;
                                    }

                                    string benchmark_result;

                                    sPointToBenchmarkResult(dt_benchmarks,
                                                                                ArrYear,
                                                                                ArrGrade,
                                                                                ArrTerm,
                                                                                GPASubTerm,
                                                                                ArrTermName,
                                                                                "C" + courseNum.ToString().PadLeft(3, '0'),
                                                                                out benchmark_result);

                                    // This scale runs from 4 to 0, and a 0 is counted, so it
                                    // lowers the average: results 4, 4 and 0 give 8 points over 3,
                                    // which rounds to 2.667 at three digits.
                                    if (benchmark_result.Equals("4"))
                                    {
                                        pointsFromBenchmarkCourses = pointsFromBenchmarkCourses + 4;
                                        numBenchmarkCourses++;
                                    }
                                    else if (benchmark_result.Equals("3"))
                                    {
                                        pointsFromBenchmarkCourses = pointsFromBenchmarkCourses + 3;
                                        numBenchmarkCourses++;
                                    }
                                    else if (benchmark_result.Equals("2"))
                                    {
                                        pointsFromBenchmarkCourses = pointsFromBenchmarkCourses + 2;
                                        numBenchmarkCourses++;
                                    }
                                    else if (benchmark_result.Equals("1"))
                                    {
                                        pointsFromBenchmarkCourses = pointsFromBenchmarkCourses + 1;
                                        numBenchmarkCourses++;
                                    }
                                    else if (benchmark_result.Equals("0"))
                                    {
                                        pointsFromBenchmarkCourses = pointsFromBenchmarkCourses + 0;
                                        numBenchmarkCourses++;
                                    }

                                }
                            }

                            // Client 1364 from 2017 scores on a 3-to-1 scale; no benchmarkGPA is
                            // computed for it after the loop, so its RespGPA shows 0.
                            if ((clientNum == 1364 && schoolSpecsYear >= 2017))
                            {
                                int grade_counter2;
                                string[] dt_Terms_strs;
                                string[] dt_Terms_strs__year_sem_term;
                                string[] dt_Terms_strs__sub_sub_suffix;
                                ElsaVo.Courses.BuildConstTermNames(out dt_Terms_strs, out dt_Terms_strs__year_sem_term, out dt_Terms_strs__sub_sub_suffix);

                                string ArrYear = "01";
                                string ArrGrade = "01";
                                string ArrTerm = "01";
                                string ArrTermName = dt_Terms_strs__year_sem_term[theGPAterm];
                                string GPASubTerm = "";

                                for (grade_counter2 = 1; grade_counter2 <= 3; grade_counter2++)
                                {
                                    switch (grade_counter2)
                                    {
                                        case 1:
                                            GPASubTerm = "01";
                                            break;
                                        case 2:
                                            GPASubTerm = "02";
                                            break;
                                        case 3:
                                            GPASubTerm = "03";
                                            break;
                                        default:
                                            // should not get here
                                            continue;
                                    }

                                    string benchmark_result;

                                    sPointToBenchmarkResult(dt_benchmarks,
                                                                                ArrYear,
                                                                                ArrGrade,
                                                                                ArrTerm,
                                                                                GPASubTerm,
                                                                                ArrTermName,
                                                                                "C" + courseNum.ToString().PadLeft(3, '0'),
                                                                                out benchmark_result);

                                    // Only 3, 2 and 1 are counted; any other result string is
                                    // ignored.
                                    if (benchmark_result.Equals("3"))
                                    {
                                        pointsFromBenchmarkCourses = pointsFromBenchmarkCourses + 3;
                                        numBenchmarkCourses++;
                                    }
                                    else if (benchmark_result.Equals("2"))
                                    {
                                        pointsFromBenchmarkCourses = pointsFromBenchmarkCourses + 2;
                                        numBenchmarkCourses++;
                                    }
                                    else if (benchmark_result.Equals("1"))
                                    {
                                        pointsFromBenchmarkCourses = pointsFromBenchmarkCourses + 1;
                                        numBenchmarkCourses++;
                                        // A result of 1 disqualifies the student: the remaining
                                        // sub-terms and this course's grades are still read, but
                                        // the next course breaks out of the loop and the student
                                        // ends with GPA 0 and no row.
                                        IsOK = false;
                                    }
                                }
                            }

                            // Only courses flagged IsHonorRoll contribute grades; the benchmark
                            // scoring above runs before this test, so unflagged courses can still
                            // add benchmark results.
                            if (System.Convert.ToBoolean(result[course_num]["IsHonorRoll"]))
                            {
                                // Reset per course so that courseLevelCount counts this course
                                // only if one of its own grades enters the GPA.
                                have_needed_num_of_courses = false;
                                // Reads each selected grade from element 1 up to element
                                // grade_num_to_use[0]; a break inside this loop abandons the
                                // course's remaining grades.
                                for (int i = 0; i < grade_num_to_use[0]; i++)
                                {
                                    // Maps the code chosen by the term switch to the stored grade
                                    // for that column; the stored value is a LineNumber into
                                    // dt_grade_values, not the grade value itself.
                                    switch (grade_num_to_use[i + 1])
                                    {
                                        case 100:
                                            LineNumberOfGrade = Sem1Grade;
                                            break;
                                        case 101:
                                            LineNumberOfGrade = Sem2Grade;
                                            break;
                                        case 102:
                                            LineNumberOfGrade = Qtr1Grade;
                                            break;
                                        case 103:
                                            LineNumberOfGrade = Qtr2Grade;
                                            break;
                                        case 104:
                                            LineNumberOfGrade = Qtr3Grade;
                                            break;
                                        case 105:
                                            LineNumberOfGrade = Qtr4Grade;
                                            break;
                                        case 106:
                                            LineNumberOfGrade = Tri1Grade;
                                            break;  
                                        case 107:
                                            LineNumberOfGrade = Tri2Grade;
                                            break;
                                        case 108:
                                            LineNumberOfGrade = Tri3Grade;
                                            break;
                                        case 109:
                                            LineNumberOfGrade = Hex1Grade;
                                            break;
                                        case 110:
                                            LineNumberOfGrade = Hex2Grade;
                                            break;
                                        case 111:
                                            LineNumberOfGrade = Hex3Grade;
                                            break;
                                        case 112:
                                            LineNumberOfGrade = Hex4Grade;
                                            break;
                                        case 113:
                                            LineNumberOfGrade = Hex5Grade;
                                            break;
                                        case 114:
                                            LineNumberOfGrade = Hex6Grade;
                                            break;
                                        case 115:
                                            LineNumberOfGrade = ExamGrade;
                                            break;
                                        case 116:
                                            LineNumberOfGrade = YearGrade;
                                            break;
                                        case 117:
                                            LineNumberOfGrade = SummerGrade;
                                            break;
                                    }

                                    // Finds the grade definition whose LineNumber equals the
                                    // stored code. dt_grade_values must hold one, because Rows[0]
                                    // on an empty result throws IndexOutOfRangeException; with
                                    // several matches only the first row is used.
                                    DataView dv_grade_val;
                                    dv_grade_val = new DataView(dt_grade_values);
                                    dv_grade_val.RowFilter = "LineNumber = " + LineNumberOfGrade.ToString();
                                    DataTable temp_row = dv_grade_val.ToTable();
                                    theGradeName = temp_row.Rows[0]["Name"].ToString();
                                    // Value, RaisedValue and LoweredValue are all rounded to 3
                                    // places, matching the cutoffs; IsInGPA decides whether the
                                    // grade enters the average and IsCredit whether it can earn a
                                    // GPABoost.
                                    OverallGrade = Math.Round(Convert.ToDouble(temp_row.Rows[0]["Value"]), 3, MidpointRounding.AwayFromZero);
                                    IsInGPA = Convert.ToBoolean(temp_row.Rows[0]["IsInGPA"]);
                                    isCredit = Convert.ToBoolean(temp_row.Rows[0]["IsCredit"]);
                                    raisedGrade = Math.Round(Convert.ToDouble(temp_row.Rows[0]["RaisedValue"]), 3, MidpointRounding.AwayFromZero);
                                    loweredGrade = Math.Round(Convert.ToDouble(temp_row.Rows[0]["LoweredValue"]), 3, MidpointRounding.AwayFromZero);

                                    // An incomplete grade ends this course's grade loop and raises
                                    // the counter that later keeps the student off the list, so
                                    // the values just read are not used.
                                    if (GradeNumCountsAsIncomplete(LineNumberOfGrade, clientNum) == true)
                                    {
                                        cnt_grandfathered_ones_in_1668++;
                                        break;
                                    }
                                    if (clientNum == 2169 && LineNumberOfGrade == 7)
                                    {
                                        cnt_grandfathered_ones_in_1668++;
                                        break;
                                    }
                                    if (clientNum == 2196 && LineNumberOfGrade == 1)
                                    {
                                        cnt_grandfathered_ones_in_1668++;
                                        break;
                                    }
                                    // A false result from DoAdditionalChecks, given the grade,
                                    // client, list, building, scale, student grade and year,
                                    // disqualifies the student: IsOK becomes false, this course
                                    // stops, and the next course ends the loop.
                                    bool already_on_hr = DoAdditionalChecks(LineNumberOfGrade, OverallGrade, clientNum, whichHonorRoll, building_number, IsInGPA, theGradeName, theGradingScale, student_grade, schoolSpecsYear);
                                    if (already_on_hr == false)
                                    {
                                        IsOK = already_on_hr;
                                        break;
                                    }
                                    // Grades outside the GPA add no credits, no value and no band
                                    // count, and do not by themselves make the course count toward
                                    // courseLevelCount.
                                    if (IsInGPA == true)
                                    {
                                        // A positive CreditsAttemptedOverride replaces the weight
                                        // and ignores Multiplier, so with an override of 0.5 every
                                        // selected grade of the course adds 0.5 credits. Otherwise
                                        // the weight is divided: weight 1 with Multiplier 4 gives
                                        // 0.25.
                                        double tempDbl = Convert.ToDouble(result[course_num]["CreditsAttemptedOverride"]);
                                        if (tempDbl > 0)
                                        {
                                            courseWeight = tempDbl;
                                            courseCredits = courseWeight;
                                        }
                                        else
                                        {
                                            courseCredits = (double)courseWeight / Multiplier;
                                        }
                                        // numOfCredits grows once per grade, so a branch that
                                        // reads three hex grades at weight/6 adds half the course
                                        // weight in total.
                                        numOfCredits = numOfCredits + courseCredits;

                                        // Client 2046 takes RaisedValue in the years
                                        // NeedSpecial2046GPAThisYear allows and Value otherwise,
                                        // then adds 0.5 on grading scale 1: a value of 3.0 on
                                        // scale 1 becomes 3.5. GPABoost is counted but not added
                                        // to this client's GPA.
                                        if (clientNum == 2046)
                                        {
                                            if (isCredit && theGradingScale == 1)
                                            {
                                                GPABoost++;
                                            }
                                            if (NeedSpecial2046GPAThisYear(student_grade, schoolSpecsYear) == true)
                                            {
                                                OverallGradeDouble = raisedGrade;
                                            }
                                            else
                                            {
                                                OverallGradeDouble = OverallGrade;
                                            }
                                            if (theGradingScale == 1)
                                            {
                                                OverallGradeDouble = OverallGradeDouble + 0.5;
                                            }
                                        }
                                        else if (clientNum == 1928 && NeedSpecial1928GPAThisYear(student_grade, schoolSpecsYear) == true)
                                        {
                                            // Clients 1928, 2204, 1495, 1789 and 1784 take
                                            // RaisedValue only when their NeedSpecial check is
                                            // true; when it is false the else-if chain moves on,
                                            // and the grade falls through to the general scale
                                            // rules at the end.
                                            if (isCredit && theGradingScale == 1)
                                            {
                                                GPABoost++;
                                            }
                                            OverallGradeDouble = raisedGrade;
                                        }
                                        else if (clientNum == 2204 && NeedSpecial2204GPAThisYear(student_grade, schoolSpecsYear) == true)
                                        {
                                            if (isCredit && theGradingScale == 1)
                                            {
                                                GPABoost++;
                                            }
                                            OverallGradeDouble = raisedGrade;
                                        }
                                        else if (clientNum == 1495 && NeedSpecial1495GPAThisYear(student_grade, schoolSpecsYear) == true)
                                        {
                                            if (isCredit && theGradingScale == 1)
                                            {
                                                GPABoost++;
                                            }
                                            OverallGradeDouble = raisedGrade;
                                        }
                                        else if (clientNum == 1789 && NeedSpecial1789GPAThisYear(student_grade, schoolSpecsYear) == true)
                                        {
                                            if (isCredit && theGradingScale == 1)
                                            {
                                                GPABoost++;
                                            }
                                            OverallGradeDouble = raisedGrade;
                                        }
                                        else if (clientNum == 1784 && NeedSpecial1784GPAThisYear(student_grade, schoolSpecsYear) == true)
                                        {
                                            if (isCredit && theGradingScale == 1)
                                            {
                                                GPABoost++;
                                            }
                                            OverallGradeDouble = raisedGrade;
                                        }
                                        else if (clientNum == 1674 && NeedSpecial1674GPAThisYear(student_grade, schoolSpecsYear) == true)
                                        {
                                            // Client 1674 in its special years takes LoweredValue
                                            // and adds 0.5 on scale 1, so a lowered 3.2 on scale 1
                                            // becomes 3.7; outside those years the general scale
                                            // rules apply.
                                            if (isCredit && theGradingScale == 1)
                                            {
                                                GPABoost++;
                                            }
                                            OverallGradeDouble = loweredGrade;
                                            if (theGradingScale == 1)
                                            {
                                                OverallGradeDouble = OverallGradeDouble + 0.5;
                                            }
                                        }
                                        else if (clientNum == 1594)
                                        {
                                            // Clients 1594 and 2692 always use the plain Value,
                                            // whatever the grading scale.
                                            if (isCredit && theGradingScale == 1)
                                            {
                                                GPABoost++;
                                            }
                                            OverallGradeDouble = OverallGrade;
                                        }
                                        else if (clientNum == 2692)
                                        {
                                            if (isCredit && theGradingScale == 1)
                                            {
                                                GPABoost++;
                                            }
                                            OverallGradeDouble = OverallGrade;
                                        }
                                        else if (clientNum == 1668)
                                        {
                                            // Client 1668 on scale 1 starts from RaisedValue; a
                                            // credit grade for a student for whom
                                            // GrandfatheredIn1668GPA is false switches to the
                                            // plain Value and adds one GPABoost, repaid after the
                                            // loop at 0.038 per boost. Scale 2 takes LoweredValue
                                            // and any other scale the plain Value.
                                            if (theGradingScale == 1)
                                            {
                                                OverallGradeDouble = raisedGrade;
                                                if (isCredit && !GrandfatheredIn1668GPA(student_grade, schoolSpecsYear))
                                                {
                                                    GPABoost++;
                                                    OverallGradeDouble = OverallGrade;
                                                }
                                            }
                                            else if (theGradingScale == 2)
                                            {
                                                OverallGradeDouble = loweredGrade;
                                            }
                                            else
                                            {
                                                OverallGradeDouble = OverallGrade;
                                            }
                                        }

                                        else if (theGradingScale == 1)
                                        {
                                            // General rule for every remaining client: scale 1
                                            // takes RaisedValue and counts a GPABoost for credit
                                            // grades, scale 2 takes LoweredValue, and any other
                                            // scale takes the plain Value.
                                            if (isCredit)
                                            {
                                                GPABoost++;
                                            }
                                            OverallGradeDouble = raisedGrade;
                                        }
                                        else if (theGradingScale == 2)
                                        {
                                            OverallGradeDouble = loweredGrade;
                                        }
                                        else
                                        {
                                            OverallGradeDouble = OverallGrade;
                                        }

                                        // Adds value times credit share: a 4.0 at 1 credit and a
                                        // 3.0 at 0.5 credits sum to 5.5 against 1.5 credits, a GPA
                                        // of 3.667 at three digits.
                                        ExcellenceGPA = ExcellenceGPA + (OverallGradeDouble * courseCredits);
                                        have_needed_num_of_courses = true;

                                        // The band counters for the listed clients use the plain
                                        // Value, even where the GPA used a raised or lowered
                                        // value. Bounds are inclusive, so for clients 1624 and
                                        // 2503 a value of 91.5 falls in neither band.
                                        if (clientNum == 1624 || clientNum == 2503)
                                        {
                                            if (OverallGrade >= 82 && OverallGrade <= 91)
                                            {
                                                cnt_high_satisfactory++;
                                            }
                                            else if (OverallGrade >= 72 && OverallGrade <= 81)
                                            {
                                                cnt_satisfactory++;
                                            }
                                        }
                                        else if (clientNum == 1985)
                                        {
                                            // Client 1985 counts 86 to 92 as high satisfactory and
                                            // 78 to 85 as satisfactory; other values are not
                                            // counted.
                                            if (OverallGrade >= 86 && OverallGrade <= 92)
                                            {
                                                cnt_high_satisfactory++;
                                            }
                                            else if (OverallGrade >= 78 && OverallGrade <= 85)
                                            {
                                                cnt_satisfactory++;
                                            }
                                        }
                                        else if (clientNum == 1704)
                                        {
                                            // Client 1704 counts values from 2 up to, but not
                                            // including, 3 as satisfactory.
                                            if (OverallGrade >= 2 && OverallGrade < 3)
                                            {
                                                cnt_satisfactory++;
                                            }
                                        }
                                        else if (clientNum == 2106 && schoolSpecsYear <= 2013)
                                        {
                                            // Client 2106 up to 2013 counts every value below 86
                                            // as satisfactory.
                                            if (OverallGrade < 86)
                                            {
                                                cnt_satisfactory++;
                                            }
                                        }
                                        else if (clientNum == 2169)
                                        {
                                            // Client 2169 counts only a value of exactly 2 as
                                            // satisfactory.
                                            if (OverallGrade == 2)
                                            {
                                                cnt_satisfactory++;
                                            }
                                        }
                                        else if (clientNum == 1229)
                                        {
                                            // Client 1229 before 2023 uses overlapping thresholds
                                            // on the plain value; the list rules after the loop
                                            // test one of these counters per list.
                                            if (schoolSpecsYear < 2023)
                                            {
                                                if (OverallGrade < 96)
                                                {
                                                    cnt_below_96++;
                                                }

                                                if (OverallGrade < 87)
                                                {
                                                    cnt_below_87++;
                                                }

                                                if (OverallGrade < 80)
                                                {
                                                    cnt_below_80++;
                                                }
                                            }
                                            else // schoolSpecsYear >= 2023
                                            {
                                                // Honor 3.7 or higher
                                                if (OverallGrade >= 3.7)
                                                {
                                                    // From 2023 the bands are disjoint on a 4-point
                                                    // value: 3.8 is honor, 3.0 high satisfactory, 2.0
                                                    // satisfactory, and 1.5 goes to
                                                    // cnt_unsatisfactory_2023.
                                                    cnt_honor++;
                                                }
                                                else if (OverallGrade >= 2.7 && OverallGrade < 3.7)
                                                {
                                                    cnt_high_satisfactory++;
                                                }
                                                else if (OverallGrade >= 1.7 && OverallGrade < 2.7)
                                                {
                                                    cnt_satisfactory++;
                                                }
                                                else if (OverallGrade < 1.7)
                                                {
                                                    cnt_unsatisfactory_2023++;
                                                }


                                            }
                                        }
                                        // highest level is 12 to 14
                                        else if (LineNumberOfGrade > 11 && LineNumberOfGrade < 15)
                                        {
                                            // For every other client the band comes from the
                                            // stored grade code LineNumberOfGrade, not from the
                                            // value; codes of 15 and above fall in no band.
                                            cnt_honor++;
                                        }
                                        // high satisfactory is 9 to 11
                                        else if (LineNumberOfGrade > 8 && LineNumberOfGrade < 12)
                                        {
                                            cnt_high_satisfactory++;
                                        }
                                        // satisfactory is 6 to 8
                                        else if (LineNumberOfGrade > 5 && LineNumberOfGrade < 9)
                                        {
                                            cnt_satisfactory++;
                                        }
                                        // lowest passing is 3 to 5
                                        else if (LineNumberOfGrade > 2 && LineNumberOfGrade < 6)
                                        {
                                            cnt_resp_unsatisfactory++;
                                        }
                                        // lowest is 1 to 2
                                        else if (LineNumberOfGrade < 3)
                                        {
                                            cnt_unsatisfactory++;
                                        }
                                    }
                                }
                                // courseLevelCount rises once per course with at least one GPA
                                // grade, however many grades that course read.
                                if (have_needed_num_of_courses == true)
                                {
                                    courseLevelCount++;
                                }
                            }
                        }
                    }
                    // A student with no GPA credits, or with IsOK cleared, skips this block and
                    // gets GPA 0 in the else branch below.
                    if ((numOfCredits > 0) & (IsOK == true))
                    {
                        // Fewer qualifying courses than GetNumOfRequiredCourses returns for the
                        // client forces GPA 0 before the client rules run.
                        if (courseLevelCount < GetNumOfRequiredCourses(clientNum))
                        {
                            GPA = 0;
                        }
                        else
                        {
                            // Rounded to the client's digit setting; Math.Round accepts only 0 to
                            // 15 digits, so the setting must lie in that range.
                            GPA = Math.Round((double)(ExcellenceGPA / numOfCredits), GPAClientSettingDigitsToRoundTo, MidpointRounding.AwayFromZero);
                        }
                        // At most one branch of this chain runs. Each zeroes the GPA when the
                        // student's band counts or benchmark average break that client's rule for
                        // the current list; lists a branch does not mention keep the GPA.
                        if (clientNum == 1106)
                        {
                            // Client 1106 needs at least 5 honor-band grades for list 0 and 3 for
                            // list 1, and at least 4 honor or high-satisfactory grades combined
                            // for list 2.
                            if (whichHonorRoll == 0)
                            {
                                if (cnt_honor < 5)
                                {
                                    GPA = 0;
                                }
                            }
                            else if (whichHonorRoll == 1)
                            {
                                if (cnt_honor < 3)
                                {
                                    GPA = 0;
                                }
                            }
                            else if (whichHonorRoll == 2)
                            {
                                if ((cnt_honor + cnt_high_satisfactory) < 4)
                                {
                                    GPA = 0;
                                }
                            }
                        }
                        else if (clientNum == 1358)
                        {
                            if (whichHonorRoll == 1)
                            {
                                // Client 1358 on list 1 rejects more satisfactory than honor
                                // grades: 2 satisfactory against 2 honor pass, 3 against 2 fail.
                                if (cnt_satisfactory > cnt_honor)
                                {
                                    GPA = 0;
                                }
                            }
                        }
                        else if (clientNum == 1704)
                        {
                            // Client 1704 allows one satisfactory grade on list 0 and two on list
                            // 1.
                            if (whichHonorRoll == 0)
                            {
                                if (cnt_satisfactory > 1)
                                {
                                    GPA = 0;
                                }
                            }
                            else if (whichHonorRoll == 1)
                            {
                                if (cnt_satisfactory > 2)
                                {
                                    GPA = 0;
                                }
                            }
                        }
                        else if (clientNum == 1819)
                        {
                            // Client 1819 allows two high-satisfactory grades on list 0 and two
                            // satisfactory grades on list 1.
                            if (whichHonorRoll == 0)
                            {
                                if (cnt_high_satisfactory > 2)
                                {
                                    GPA = 0;
                                }
                            }
                            else if (whichHonorRoll == 1)
                            {
                                if (cnt_satisfactory > 2)
                                {
                                    GPA = 0;
                                }
                            }
                        }
                        else if (clientNum == 1914)
                        {
                            // Client 1914 allows one high-satisfactory grade on list 0 and one
                            // satisfactory grade on list 1.
                            if (whichHonorRoll == 0)
                            {
                                if (cnt_high_satisfactory > 1)
                                {
                                    GPA = 0;
                                }
                            }
                            else if (whichHonorRoll == 1)
                            {
                                if (cnt_satisfactory > 1)
                                {
                                    GPA = 0;
                                }
                            }
                        }
                        else if (clientNum == 1985)
                        {
                            // Client 1985 on list 0 allows one high-satisfactory grade and no
                            // satisfactory grade; on list 1 it allows one satisfactory grade.
                            if (whichHonorRoll == 0)
                            {
                                if (cnt_high_satisfactory > 1)
                                {
                                    GPA = 0;
                                }
                                else if (cnt_satisfactory > 0)
                                {
                                    GPA = 0;
                                }
                            }
                            else if (whichHonorRoll == 1)
                            {
                                if (cnt_satisfactory > 1)
                                {
                                    GPA = 0;
                                }
                            }
                        }
                        else if (clientNum == 1164)
                        {
                            // Client 1164 on list 1 allows one satisfactory grade.
                            if (whichHonorRoll == 1)
                            {
                                if (cnt_satisfactory > 1)
                                {
                                    GPA = 0;
                                }
                            }
                        }
                        else if (clientNum == 2106 && schoolSpecsYear <= 2013)
                        {
                            // Client 2106 up to 2013 on list 1 allows one satisfactory grade,
                            // counted as any value below 86.
                            if (whichHonorRoll == 1)
                            {
                                if (cnt_satisfactory > 1)
                                {
                                    GPA = 0;
                                }
                            }
                        }
                        else if (clientNum == 1624 || clientNum == 2503)
                        {
                            // Clients 1624 and 2503 allow one high-satisfactory grade on list 1
                            // and one satisfactory grade on list 3.
                            if (whichHonorRoll == 1)
                            {
                                if (cnt_high_satisfactory > 1)
                                {
                                    GPA = 0;
                                }
                            }
                            else if (whichHonorRoll == 3)
                            {
                                if (cnt_satisfactory > 1)
                                {
                                    GPA = 0;
                                }
                            }
                        }
                        else if (clientNum == 1001 && schoolSpecsYear >= 2010)
                        {
                            // Clients 1001 and 1980 keep the course GPA only when the benchmark
                            // average is at least 3; with no counted results the average stays 0,
                            // so the GPA is zeroed.
                            benchmarkGPA = 0;
                            if (numBenchmarkCourses > 0)
                            {
                                // Points over results, rounded to the client digits: 10 points
                                // over 4 results give 2.5, below 3, so the GPA is zeroed, while 4,
                                // 3 and 2 average exactly 3 and pass.
                                benchmarkGPA = Math.Round((double)pointsFromBenchmarkCourses / numBenchmarkCourses, GPAClientSettingDigitsToRoundTo, MidpointRounding.AwayFromZero);
                            }
                            if (benchmarkGPA < 3)
                            {
                                GPA = 0;
                            }
                        }
                        else if (clientNum == 1980 && schoolSpecsYear >= 2011 && schoolSpecsYear <= 2014)
                        {
                            benchmarkGPA = 0;
                            if (numBenchmarkCourses > 0)
                            {
                                benchmarkGPA = Math.Round((double)pointsFromBenchmarkCourses / numBenchmarkCourses, GPAClientSettingDigitsToRoundTo, MidpointRounding.AwayFromZero);
                            }
                            if (benchmarkGPA < 3)
                            {
                                GPA = 0;
                            }
                        }
                        else if (clientNum == 1088 && schoolSpecsYear >= 2014)
                        {
                            // Clients 1088 and 2088 in their benchmark years replace the GPA on
                            // list 0 with the benchmark average, so list 0 is decided by
                            // benchmarks and the other lists by course grades.
                            benchmarkGPA = 0;
                            if (numBenchmarkCourses > 0)
                            {
                                benchmarkGPA = Math.Round((double)pointsFromBenchmarkCourses / numBenchmarkCourses, GPAClientSettingDigitsToRoundTo, MidpointRounding.AwayFromZero);
                            }
                            if (whichHonorRoll == 0)
                            {
                                GPA = benchmarkGPA;
                            }
                        }
                        else if (clientNum == 2088 && schoolSpecsYear >= 2017)
                        {
                            benchmarkGPA = 0;
                            if (numBenchmarkCourses > 0)
                            {
                                benchmarkGPA = Math.Round((double)pointsFromBenchmarkCourses / numBenchmarkCourses, GPAClientSettingDigitsToRoundTo, MidpointRounding.AwayFromZero);
                            }
                            if (whichHonorRoll == 0)
                            {
                                GPA = benchmarkGPA;
                            }
                        }
                        else if (clientNum == 1253)
                        {
                            // Semester
                            if (theGPAterm == 2 || theGPAterm == 3)
                            {
                                // Client 1253 requires at least 6 credits for GPA terms 2 and 3
                                // and at least 3 for every other term; 5.5 credits in term 2 zero
                                // the GPA.
                                if (numOfCredits < 6)
                                {
                                    GPA = 0;
                                }
                            }
                            // Quarter
                            else
                            {
                                if (numOfCredits < 3)
                                {
                                    GPA = 0;
                                }
                            }
                        }
                        else if (clientNum == 2036)
                        {
                            // Client 2036 allows one satisfactory grade on every list.
                            if (cnt_satisfactory > 1)
                            {
                                GPA = 0;
                            }
                        }
                        else if (clientNum == 2129)
                        {
                            // Client 2129 weighs satisfactory grades once and lowest-passing
                            // grades twice against honor grades: 3 honor, 1 satisfactory and 1
                            // lowest-passing give 1 + 2 = 3, not above 3, so the GPA stays.
                            if (cnt_satisfactory + (2 * cnt_resp_unsatisfactory) > cnt_honor)
                            {
                                GPA = 0;
                            }
                        }
                        else if (clientNum == 2169)
                        {
                            // Client 2169 allows one grade of value 2 on every list.
                            if (cnt_satisfactory > 1)
                            {
                                GPA = 0;
                            }
                        }
                        else if (clientNum == 1598)
                        {
                            // Client 1598 allows one grade in the line-number 3 to 5 band on every
                            // list.
                            if (cnt_resp_unsatisfactory > 1)
                            {
                                GPA = 0;
                            }
                        }
                        else if (clientNum == 2569)
                        {
                            // Client 2569 on list 0 requires every GPA grade to be in the honor
                            // band or in no band at all.
                            if (whichHonorRoll == 0)
                            {
                                if (cnt_high_satisfactory > 0 || cnt_satisfactory > 0 || cnt_resp_unsatisfactory > 0 || cnt_unsatisfactory > 0)
                                {
                                    GPA = 0;
                                }
                            }
                        }
                        else if (clientNum == 2645)
                        {
                            // Client 2645 allows one satisfactory grade on list 0.
                            if (whichHonorRoll == 0)
                            {
                                if (cnt_satisfactory > 1)
                                {
                                    GPA = 0;
                                }
                            }
                        }
                        else if (clientNum == 1873)
                        {
                            // Client 1873 allows one satisfactory grade on every list.
                            if (cnt_satisfactory > 1)
                            {
                                GPA = 0;
                            }
                        }


                        // The boost is added after the zeroing rules: a client 1668 student with 5
                        // boosts and a GPA of 3.5 reaches 3.69, and a GPA zeroed by the
                        // course-count check becomes 0.038 times the boost count.
                        if (clientNum == 1668)
                        {
                            GPA = GPA + (0.038 * GPABoost);
                        }

                        // Client 1229 is handled outside the chain. Before 2023, list 0 rejects
                        // any value below 96, list 1 any below 87 and list 2 any below 80; from
                        // 2023, list 0 needs every grade in the honor band, and list 1 allows one
                        // satisfactory grade and no unsatisfactory one.
                        if (clientNum == 1229)
                        {
                            if (schoolSpecsYear < 2023)
                            {
                                if (whichHonorRoll == 0)
                                {
                                    if (cnt_below_96 > 0)
                                    {
                                        GPA = 0;
                                    }
                                }
                                else if (whichHonorRoll == 1)
                                {
                                    if (cnt_below_87 > 0)
                                    {
                                        GPA = 0;
                                    }
                                }
                                else if (whichHonorRoll == 2)
                                {
                                    if (cnt_below_80 > 0)
                                    {
                                        GPA = 0;
                                    }
                                }
                            }
                            else
                            {
                                if (whichHonorRoll == 0)
                                {
                                    if (cnt_high_satisfactory > 0 || cnt_satisfactory > 0 || cnt_unsatisfactory_2023 > 0)
                                    {
                                        GPA = 0;
                                    }
                                }
                                else if (whichHonorRoll == 1)
                                {
                                    if (cnt_satisfactory > 1 || cnt_unsatisfactory_2023 > 0)
                                    {
                                        GPA = 0;
                                    }
                                }
                            }
                        }
                    }
                    // not qualified for honor roll
                    else
                    {
                        // Students with no GPA credits or a cleared IsOK end with GPA 0; with IsOK
                        // still true they can still be listed wherever the cutoff test accepts 0.
                        GPA = 0;
                    }
                    // Client 1235 never lists students below grade 6, because a cleared IsOK skips
                    // the whole output block.
                    if (clientNum == 1235)
                    {
                        if (student_grade < 6)
                        {
                            IsOK = false;
                        }
                    }

                    // Only students with IsOK still set can be listed; a cleared IsOK means no row
                    // and no flag, even when specialAllStudents is true.
                    if (IsOK == true)
                    {
                        // Any incomplete grade skips the student with continue, leaving no row and
                        // no flag, except that client 1235 ignores incomplete grades on lists 2
                        // and above.
                        if (clientNum == 1235)
                        {
                            if (whichHonorRoll > 1)
                            {
                                // pass
                            }
                            else if (cnt_grandfathered_ones_in_1668 > 0)
                            {
                                continue;
                            }
                        }
                        else
                        {
                            if (cnt_grandfathered_ones_in_1668 > 0)
                            {
                                continue;
                            }
                        }
                        // already_satisfied_gpa holds the cutoff test. The default compares with
                        // cutoff_array[whichHonorRoll], and the client branches substitute fixed
                        // thresholds or bar certain lists.
                        bool already_satisfied_gpa;
                        if (clientNum == 1235)
                        {
                            // Client 1235 reverses the test on list 2, listing students whose GPA
                            // is below that list's cutoff: with a cutoff of 2.0, a GPA of 1.5 is
                            // listed and 2.0 is not.
                            if (whichHonorRoll == 2)
                            {
                                already_satisfied_gpa = GPA < cutoff_array[whichHonorRoll];
                            }
                            else
                            {
                                already_satisfied_gpa = GPA >= cutoff_array[whichHonorRoll];
                            }
                        }
                        else if (clientNum == 2046 && NeedSpecial2046GPAThisYear(student_grade, schoolSpecsYear) == true)
                        {
                            // Client 2046 in its special years ignores the building cutoffs and
                            // uses 3.668 for list 0, 3.334 for list 1 and 3 for every list from 2
                            // up.
                            if (whichHonorRoll == 0)
                            {
                                already_satisfied_gpa = GPA >= 3.668;
                            }
                            else if (whichHonorRoll == 1)
                            {
                                already_satisfied_gpa = GPA >= 3.334;
                            }
                            else
                            {
                                already_satisfied_gpa = GPA >= 3;
                            }
                        }
                        else if (clientNum == 1980 && schoolSpecsYear >= 2012)
                        {
                            // Client 1980 uses a fixed 3.665 on list 0 for students up to a grade
                            // limit set by the year: 12 from 2012, 11 in 2011, 10 up to 2010.
                            // Older students and the other lists use the building cutoff.
                            if (student_grade <= 12 && whichHonorRoll < 1)
                            {
                                already_satisfied_gpa = GPA >= 3.665;
                            }
                            else
                            {
                                already_satisfied_gpa = GPA >= cutoff_array[whichHonorRoll];
                            }
                        }
                        else if (clientNum == 1980 && schoolSpecsYear == 2011)
                        {
                            if (student_grade <= 11 && whichHonorRoll < 1)
                            {
                                already_satisfied_gpa = GPA >= 3.665;
                            }
                            else
                            {
                                already_satisfied_gpa = GPA >= cutoff_array[whichHonorRoll];
                            }
                        }
                        else if (clientNum == 1980 && schoolSpecsYear <= 2010)
                        {
                            if (student_grade <= 10 && whichHonorRoll < 1)
                            {
                                already_satisfied_gpa = GPA >= 3.665;
                            }
                            else
                            {
                                already_satisfied_gpa = GPA >= cutoff_array[whichHonorRoll];
                            }
                        }
                        else if (clientNum == 1998 && student_grade <= 8)
                        {
                            // Client 1998 keeps students in grade 8 and below off list 0 and uses
                            // a fixed 3 for their list 1.
                            if (whichHonorRoll == 0)
                            {
                                already_satisfied_gpa = false;
                            }
                            else if (whichHonorRoll == 1)
                            {
                                already_satisfied_gpa = GPA >= 3;
                            }
                            else
                            {
                                already_satisfied_gpa = GPA >= cutoff_array[whichHonorRoll];
                            }
                        }
                        else if (clientNum == 1161 && schoolSpecsYear <= 2013)
                        {
                            // Client 1161 up to 2013 lists students in grade 8 and below only on
                            // lists 3, at 3.5, and 4, at 2.5, and keeps older students off lists 3
                            // and 4.
                            if (student_grade <= 8)
                            {
                                if (whichHonorRoll == 3)
                                {
                                    already_satisfied_gpa = GPA >= 3.5;
                                }
                                else if (whichHonorRoll == 4)
                                {
                                    already_satisfied_gpa = GPA >= 2.5;
                                }
                                else
                                {
                                    already_satisfied_gpa = false;
                                }
                            }
                            else if (whichHonorRoll > 2)
                            {
                                already_satisfied_gpa = false;
                            }
                            else
                            {
                                already_satisfied_gpa = GPA >= cutoff_array[whichHonorRoll];
                            }
                        }
                        else if (clientNum == 1161 && schoolSpecsYear <= 2014)
                        {
                            // In 2014 the same rule applies with 3 instead of 2.5 for list 4; the
                            // branch above already takes every year up to 2013.
                            if (student_grade <= 8)
                            {
                                if (whichHonorRoll == 3)
                                {
                                    already_satisfied_gpa = GPA >= 3.5;
                                }
                                else if (whichHonorRoll == 4)
                                {
                                    already_satisfied_gpa = GPA >= 3;
                                }
                                else
                                {
                                    already_satisfied_gpa = false;
                                }
                            }
                            else if (whichHonorRoll > 2)
                            {
                                already_satisfied_gpa = false;
                            }
                            else
                            {
                                already_satisfied_gpa = GPA >= cutoff_array[whichHonorRoll];
                            }
                        }
                        else
                        {
                            // The GPA must reach the building cutoff for this list; list 4 has
                            // cutoff 0, so any GPA that is not negative passes.
                            already_satisfied_gpa = GPA >= cutoff_array[whichHonorRoll];
                        }

                        // specialAllStudents lists every student who reached this point whatever
                        // the GPA; students stopped earlier by IsOK or by an incomplete grade are
                        // still left out.
                        if (already_satisfied_gpa || specialAllStudents == true)
                        {
                            string GPAoutputStr = "";
                            // Client 2192 is always shown with 2 decimals and other clients with
                            // the digit setting. The N format applies the current culture's group
                            // and decimal separators, so 3.6667 at 3 digits prints as 3.667 where
                            // the decimal separator is a period.
                            if (clientNum == 2192)
                            {
                                GPA = Math.Round(GPA, 2, MidpointRounding.AwayFromZero);
                                GPAoutputStr = GPA.ToString("N2");
                            }
                            else
                            {
                                GPA = Math.Round(GPA, GPAClientSettingDigitsToRoundTo, MidpointRounding.AwayFromZero);
                                GPAoutputStr = GPA.ToString("N" + GPAClientSettingDigitsToRoundTo.ToString());
                            }
                            // Number is left unset so the table assigns the next counter value;
                            // Grade receives the integer grade and the String column stores it as
                            // text.
                            theRow = dt_return.NewRow();
                            theRow["StuRefNum"] = theStuRefNum;
                            theRow["Name"] = student_name;
                            theRow["Grade"] = student_grade;
                            theRow["GPA"] = GPAoutputStr;
                            // RespGPA shows the benchmark average with the same digit count; for
                            // clients without a benchmark average it prints 0.
                            theRow["RespGPA"] = Math.Round(benchmarkGPA, GPAClientSettingDigitsToRoundTo, MidpointRounding.AwayFromZero).ToString("N" + GPAClientSettingDigitsToRoundTo.ToString());
                            dt_return.Rows.Add(theRow);
                            // Setting IsOnHonorRoll is what makes later calls with this table skip
                            // the student. Clients 1424 and 1858, and 1088 and 2088 in their
                            // benchmark years, are flagged only on lists above 0, so a student
                            // listed on list 0 can appear again on a later list; client 2647 is
                            // never flagged; every other client is flagged on any list.
                            if (clientNum == 1424 || clientNum == 1858)
                            {
                                if (whichHonorRoll > 0)
                                {
                                    dt_student.Rows[i_st]["IsOnHonorRoll"] = 1;
                                }
                            }
                            else if (clientNum == 2647)
                            {
                                // pass
                            }
                            else if (clientNum == 1088 && schoolSpecsYear >= 2014)
                            {
                                if (whichHonorRoll > 0)
                                {
                                    dt_student.Rows[i_st]["IsOnHonorRoll"] = 1;
                                }
                            }
                            else if (clientNum == 2088 && schoolSpecsYear >= 2017)
                            {
                                if (whichHonorRoll > 0)
                                {
                                    dt_student.Rows[i_st]["IsOnHonorRoll"] = 1;
                                }
                            }
                            else
                            {
                                dt_student.Rows[i_st]["IsOnHonorRoll"] = 1;
                            }
                        }
                    }
                }
            }
            // Rows come back in the order students qualified, which is dt_student order, not
            // sorted by GPA.
            return dt_return;

        }

    }
}
