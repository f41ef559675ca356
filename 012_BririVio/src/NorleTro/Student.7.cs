/*
 * Counts low marks per student from course-section grade rows and returns one total per student. A
 * grade-values table for the given year and building is queried once for the line numbers whose
 * names begin with F or D and which count in GPA. For each office row, the grading scheme and the
 * term code decide which mark columns are tested against that list. A mark of zero is treated as
 * not posted, and most such marks fall back to a gradebook search where any matching row counts as
 * one. Each row's count is written back into dt_office, and a second pass sums those counts per
 * StuRefNum into the returned table.
 */
using System.Data;
using MySql.Data.MySqlClient;
using SolviVex;
using GalmeNia;

namespace NorleTro
{
    public partial class Student : Student_thread_safe
    {
        /// <summary>
        /// Calculates the low grade counts of students.
        /// </summary>
        /// <param name="dt_office">
        /// Data Table required headers: 
        ///     StuRefNum
        ///     CourseNum
        ///     SectionID
        ///     GradingSchemeID
        ///     TermCode
        ///     Qtr1Grade
        ///     Qtr2Grade
        ///     Qtr3Grade
        ///     Qtr4Grade
        ///     Sem1Grade
        ///     Sem2Grade
        ///     Tri1Grade
        ///     Tri2Grade
        ///     Tri3Grade
        ///     Hex1Grade
        ///     Hex2Grade
        ///     Hex3Grade
        ///     Hex4Grade
        ///     Hex5Grade
        ///     Hex6Grade
        ///     SummerGrade
        /// </param>
        public static DataTable CalculateStudentLowGradeCounts(DataTable dt_office, DataTable dt_gradebook, MySqlConnection myConnection, int dbBldgNum, string yearXXYY)
        {
            // The table name comes from the helper, given the base name, the school-year string
            // and the building number. The query below therefore reads the grade-values table for
            // that one year and building pair, and every later lookup in this method depends on
            // it.
            string sqlTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_GradeValues", yearXXYY, dbBldgNum);
            // Only LineNumber is used later: every low-mark test below is a Select for LineNumber
            // equal to a mark value. A line is kept only when its Name begins with F or D and
            // IsInGPA is 1, so a D or F line not counted in GPA never adds to a count. The query
            // runs once per call, before the row loop, and its result is shared by every row and
            // every scheme.
            DataTable dt_gradingscheme = DataAccess_thread_safe.RunSqlQuerywithDataTable($"SELECT LineNumber , Name FROM {sqlTable} WHERE (Name LIKE 'F%' OR Name LIKE 'D%') AND IsInGPA = 1;", myConnection);
            // The per-student table is built from dt_office before any count exists, so whatever
            // LowGradeCount held on entry is copied here and later replaced by the sums in the
            // second loop. This means dt_office needs a LowGradeCount column as well as the
            // headers listed above; the write at the end of the first loop needs that column too.
            DataTable dt_studentlowgradecount = Common_thread_safe.SelectDistinct(dt_office, new string[] { "StuRefNum", "LowGradeCount" });
            // First pass: each office row, one student in one course section, gets its own count.
            // The count covers only the marks that the row's grading scheme and term code select.
            for (int i = 0; i < dt_office.Rows.Count; i++)
            {
                // Reset for every row, so this count belongs to the current row alone. Totals
                // across a student's rows are formed only in the second pass, from the values
                // stored in dt_office.
                int lowgradecount = 0;
                // Every column is read through Convert, so each must hold a non-null numeric
                // value. Convert.ToInt32 on DBNull throws InvalidCastException, and a value
                // outside the Int32 range throws OverflowException, which stops the whole
                // calculation. StuRefNum is read as a 64-bit value and is turned back into text
                // for the gradebook filters.
                long stuRefNum = System.Convert.ToInt64(dt_office.Rows[i]["StuRefNum"]);
                // CourseNum, SectionID and stuRefNum together form the gradebook key for this row.
                // In the filters they are matched against the gradebook columns CourseNumber,
                // CourseSectionID and StuRefNum, whose names differ from the office columns.
                int CourseNum = System.Convert.ToInt32(dt_office.Rows[i]["CourseNum"]);
                int SectionID = System.Convert.ToInt32(dt_office.Rows[i]["SectionID"]);
                // GradingSchemeID picks the outer case and so decides which mark columns count for
                // this row. TermCode picks the inner case, which narrows those columns to one part
                // of the year.
                int GradingSchemeID = System.Convert.ToInt32(dt_office.Rows[i]["GradingSchemeID"]);
                int TermCode = System.Convert.ToInt32(dt_office.Rows[i]["TermCode"]);
                // Each mark column holds a line number into the grade-values table, not a grade
                // name. Every test below treats zero as no mark entered.
                int Qtr1Grade = System.Convert.ToInt32(dt_office.Rows[i]["Qtr1Grade"]);
                int Qtr2Grade = System.Convert.ToInt32(dt_office.Rows[i]["Qtr2Grade"]);
                int Qtr3Grade = System.Convert.ToInt32(dt_office.Rows[i]["Qtr3Grade"]);
                int Qtr4Grade = System.Convert.ToInt32(dt_office.Rows[i]["Qtr4Grade"]);
                int Sem1Grade = System.Convert.ToInt32(dt_office.Rows[i]["Sem1Grade"]);
                int Sem2Grade = System.Convert.ToInt32(dt_office.Rows[i]["Sem2Grade"]);
                int Tri1Grade = System.Convert.ToInt32(dt_office.Rows[i]["Tri1Grade"]);
                int Tri2Grade = System.Convert.ToInt32(dt_office.Rows[i]["Tri2Grade"]);
                int Tri3Grade = System.Convert.ToInt32(dt_office.Rows[i]["Tri3Grade"]);
                int Hex1Grade = System.Convert.ToInt32(dt_office.Rows[i]["Hex1Grade"]);
                int Hex2Grade = System.Convert.ToInt32(dt_office.Rows[i]["Hex2Grade"]);
                int Hex3Grade = System.Convert.ToInt32(dt_office.Rows[i]["Hex3Grade"]);
                int Hex4Grade = System.Convert.ToInt32(dt_office.Rows[i]["Hex4Grade"]);
                int Hex5Grade = System.Convert.ToInt32(dt_office.Rows[i]["Hex5Grade"]);
                int Hex6Grade = System.Convert.ToInt32(dt_office.Rows[i]["Hex6Grade"]);
                int SummerGrade = System.Convert.ToInt32(dt_office.Rows[i]["SummerGrade"]);
                int E1 = 0;

                // Scheme IDs 1 to 29 are handled below, singly or in pairs. Any other ID, for
                // example 0 or 30, matches no case, so the row keeps a count of zero and no error
                // is raised.
                switch (GradingSchemeID)
                {
                    #region Letter - 4 Marks Per Term 
                    // Schemes 1 and 2 share one body. Term code 2 counts quarters one and two plus
                    // the first semester mark. Term code 3 counts quarters three and four, the
                    // second semester mark and the final grade test.
                    case 1:
                    case 2:
                        // Only term codes 2 and 3 are handled for these schemes. A row with any
                        // other term code, such as a quarter code 4 to 7, ends with a count of
                        // zero.
                        switch (TermCode)
                        {
                            #region Semester One

                            case 2:
                                #region Quarter One
                                if (Qtr1Grade != 0)
                                {
                                    // Select returns the matching rows as an array, so Length > 0
                                    // is only an existence test. Even if several low lines shared
                                    // a number, the mark would still add exactly one.
                                    if (dt_gradingscheme.Select("LineNumber = " + Qtr1Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "4").Length > 0)
                                {
                                    // Reached only when Qtr1Grade is zero. Term code 4 stands for
                                    // the first quarter in the gradebook. The test asks only
                                    // whether a matching row exists, not what grade it holds, so
                                    // the count depends on dt_gradebook holding only the rows
                                    // meant to count.
                                    lowgradecount += 1;
                                }
                                #endregion
                                #region Quarter Two
                                // Second quarter, with gradebook term code 5 as the fallback. Each
                                // quarter is tested on its own, so a row can gain two from the
                                // quarters alone, for example when both marks are low, or when one
                                // is low and the other is zero with a gradebook row.
                                if (Qtr2Grade != 0)
                                {

                                    if (dt_gradingscheme.Select("LineNumber = " + Qtr2Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "5").Length > 0)
                                {
                                    // The term-5 gradebook match adds one whether or not the first
                                    // quarter already added one.
                                    lowgradecount += 1;
                                }
                                #endregion
                                #region Semester One
                                // Semester marks count only when posted: a zero Sem1Grade adds
                                // nothing, because this test has no gradebook fallback. The &&
                                // short-circuits, so a zero mark triggers no lookup. Worked row:
                                // Qtr1Grade low (+1), Qtr2Grade zero with a term-5 gradebook row
                                // (+1), Sem1Grade on a line outside the low list (0), which gives
                                // LowGradeCount 2.
                                if (Sem1Grade != 0 && dt_gradingscheme.Select("LineNumber = " + Sem1Grade.ToString()).Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion
                                break;
                            #endregion
                            #region Semester Two
                            // Term code 3 covers the second half of the year. Quarters three and
                            // four fall back to gradebook term codes 6 and 7 when their marks are
                            // zero.
                            case 3:
                                #region Quarter Three
                                // Third quarter: a posted mark is judged only by the low list, and
                                // a zero mark is judged only by the gradebook.
                                if (Qtr3Grade != 0)
                                {
                                    if (dt_gradingscheme.Select("LineNumber = " + Qtr3Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "6").Length > 0)
                                {
                                    // Third-quarter fallback: gradebook term code 6, with the same
                                    // student, course and section key used in the first half.
                                    lowgradecount += 1;
                                }
                                #endregion
                                #region Quarter Four
                                // Fourth quarter, tested whether or not the third quarter added
                                // anything.
                                if (Qtr4Grade != 0)
                                {

                                    if (dt_gradingscheme.Select("LineNumber = " + Qtr4Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "7").Length > 0)
                                {
                                    // Fourth-quarter fallback uses gradebook term code 7. Across
                                    // this method, codes 4 to 7 follow quarters one to four in
                                    // order.
                                    lowgradecount += 1;
                                }
                                #endregion
                                #region Semester Two
                                // As with Sem1Grade in the first half, the second semester mark
                                // counts only when it is non-zero and one of the low lines. A
                                // missing Sem2Grade is never looked for in the gradebook.
                                if (Sem2Grade != 0 && dt_gradingscheme.Select("LineNumber = " + Sem2Grade.ToString()).Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion
                                #region Final Grade
                                if (E1 != 0 && dt_gradingscheme.Select("LineNumber = " + E1.ToString()).Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion
                                break;
                                #endregion
                        }
                        break;
                    #endregion

                    #region Numeric - 4 Marks Per Term - Same As Above But Numeric
                    // Schemes 3 and 4 check the same four quarters with the same fallback codes as
                    // schemes 1 and 2, but they test no semester mark, so a low Sem1Grade or
                    // Sem2Grade on these rows is ignored. The low list is the same for every
                    // scheme, so a numeric mark counts only if its line number is one of the F or
                    // D lines.
                    case 3:
                    case 4:
                        // Only term codes 2 and 3 give a count, as for schemes 1 and 2.
                        switch (TermCode)
                        {
                            #region Semester One

                            case 2:
                                #region Quarter One
                                // First quarter on a numeric scheme: the same zero test, and a
                                // fallback to gradebook term code 4.
                                if (Qtr1Grade != 0)
                                {
                                    if (dt_gradingscheme.Select("LineNumber = " + Qtr1Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "4").Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion
                                #region Quarter Two
                                // Second quarter, fallback code 5. The first half ends after this
                                // block, so a scheme 3 or 4 row with term code 2 can reach at most
                                // 2.
                                if (Qtr2Grade != 0)
                                {

                                    if (dt_gradingscheme.Select("LineNumber = " + Qtr2Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "5").Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion
                                break;
                            #endregion
                            #region Semester Two
                            // Second half for the numeric quarter schemes, covering quarters three
                            // and four.
                            case 3:
                                #region Quarter Three
                                // Third quarter mark. When it is zero, a gradebook row with term
                                // code 6 counts.
                                if (Qtr3Grade != 0)
                                {
                                    if (dt_gradingscheme.Select("LineNumber = " + Qtr3Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "6").Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion
                                #region Quarter Four
                                // Fourth quarter mark. When it is zero, a gradebook row with term
                                // code 7 counts.
                                if (Qtr4Grade != 0)
                                {

                                    if (dt_gradingscheme.Select("LineNumber = " + Qtr4Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "7").Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion
                                #region Final Grade
                                if (E1 != 0 && dt_gradingscheme.Select("LineNumber = " + E1.ToString()).Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion
                                break;
                                #endregion
                        }
                        break;
                    #endregion

                    #region Letter - 2 Marks Per Term (Trimester One)
                    // Schemes 5 and 6 split the year into six marks, Hex1Grade to Hex6Grade, three
                    // per term code. Term code 2 tests the first three and the first semester
                    // mark. Term code 3 tests the last three, the second semester mark and the
                    // final grade test.
                    case 5:
                    case 6:
                        // Again only term codes 2 and 3 are recognised. A row with a trimester
                        // code 8 to 10 gets no count under these schemes, even though its hex
                        // marks are read above.
                        switch (TermCode)
                        {
                            #region Trimester One

                            case 2:
                                #region Hex 1
                                // Hex marks map in order to gradebook term codes 11 to 16, so a
                                // zero Hex1Grade falls back to code 11.
                                if (Hex1Grade != 0)
                                {
                                    if (dt_gradingscheme.Select("LineNumber = " + Hex1Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "11").Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion
                                #region Hex 2
                                // Hex2Grade falls back to code 12. It is tested whether or not
                                // Hex1Grade was low, so both can add.
                                if (Hex2Grade != 0)
                                {
                                    if (dt_gradingscheme.Select("LineNumber = " + Hex2Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "12").Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion
                                #region Hex 3
                                // Hex3Grade falls back to code 13. With three hex marks and the
                                // semester mark, a first-half row can reach 4 here.
                                if (Hex3Grade != 0)
                                {

                                    if (dt_gradingscheme.Select("LineNumber = " + Hex3Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "13").Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion
                                #region Semester One
                                // First semester mark for the six-mark layout. It counts only when
                                // non-zero and low, never from the gradebook.
                                if (Sem1Grade != 0 && dt_gradingscheme.Select("LineNumber = " + Sem1Grade.ToString()).Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion

                                break;
                            #endregion
                            #region Trimester Two
                            // Second half of schemes 5 and 6: Hex4Grade to Hex6Grade, with
                            // gradebook codes 14 to 16.
                            case 3:
                                #region Hex 4
                                // Hex4Grade. When it is zero, a gradebook row for code 14 counts.
                                if (Hex4Grade != 0)
                                {
                                    if (dt_gradingscheme.Select("LineNumber = " + Hex4Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "14").Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion
                                #region Hex 5
                                // Hex5Grade. When it is zero, a gradebook row for code 15 counts.
                                if (Hex5Grade != 0)
                                {

                                    if (dt_gradingscheme.Select("LineNumber = " + Hex5Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "15").Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion
                                #region Hex 6
                                // Hex6Grade. When it is zero, a gradebook row for code 16 counts.
                                if (Hex6Grade != 0)
                                {

                                    if (dt_gradingscheme.Select("LineNumber = " + Hex6Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "16").Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion
                                #region Semester Two
                                // Sem2Grade in the six-mark layout counts only when posted and
                                // low. Example: Hex4Grade low, Hex5Grade and Hex6Grade not low,
                                // and Sem2Grade low give 2 before the final grade test.
                                if (Sem2Grade != 0 && dt_gradingscheme.Select("LineNumber = " + Sem2Grade.ToString()).Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion
                                #region Final Grade
                                if (E1 != 0 && dt_gradingscheme.Select("LineNumber = " + E1.ToString()).Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion
                                break;
                                #endregion
                        }
                        break;
                    #endregion
                    #region Numeric - 2 Marks Per Term - Like Above But Number
                    // Schemes 7 and 8 repeat the hex layout of schemes 5 and 6 for numeric marks
                    // but leave out the semester marks and the final grade test. At most three
                    // marks are therefore counted per term code.
                    case 7:
                    case 8:
                        // Term codes 2 and 3 only, as for the other six-mark schemes.
                        switch (TermCode)
                        {
                            #region Trimester One

                            case 2:
                                #region Hex 1
                                // Hex1Grade with fallback code 11, as in schemes 5 and 6.
                                if (Hex1Grade != 0)
                                {
                                    if (dt_gradingscheme.Select("LineNumber = " + Hex1Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "11").Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion
                                #region Hex 2
                                // Hex2Grade with fallback code 12.
                                if (Hex2Grade != 0)
                                {
                                    if (dt_gradingscheme.Select("LineNumber = " + Hex2Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "12").Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion
                                #region Hex 3
                                // Hex3Grade with fallback code 13. It is the last test of the
                                // first half for this numeric layout, so the first half adds at
                                // most 3.
                                if (Hex3Grade != 0)
                                {

                                    if (dt_gradingscheme.Select("LineNumber = " + Hex3Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "13").Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion

                                break;
                            #endregion
                            #region Trimester Two
                            // Second half: Hex4Grade to Hex6Grade with fallback codes 14 to 16,
                            // and nothing else.
                            case 3:
                                #region Hex 4
                                // Hex4Grade. When it is zero, gradebook code 14 is searched.
                                if (Hex4Grade != 0)
                                {
                                    if (dt_gradingscheme.Select("LineNumber = " + Hex4Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "14").Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion
                                #region Hex 5
                                // Hex5Grade. When it is zero, gradebook code 15 is searched.
                                if (Hex5Grade != 0)
                                {

                                    if (dt_gradingscheme.Select("LineNumber = " + Hex5Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "15").Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion
                                #region Hex 6
                                // Hex6Grade. When it is zero, gradebook code 16 is searched.
                                if (Hex6Grade != 0)
                                {

                                    if (dt_gradingscheme.Select("LineNumber = " + Hex6Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "16").Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion

                                break;
                                #endregion
                        }
                        break;
                    #endregion
                    #region Letter - 1 Mark Per Term (Semester)
                    // Schemes 9 and 10 carry one mark per semester: term code 2 tests Sem1Grade
                    // and term code 3 tests Sem2Grade. Unlike the semester checks in the quarter
                    // and hex schemes, a zero semester mark here does fall back to the gradebook.
                    case 9:
                    case 10:
                        switch (TermCode)
                        {
                            #region Semester One

                            case 2:
                                #region Semester One
                                // A zero Sem1Grade falls back to gradebook term code 2, the same
                                // value as the row's TermCode.
                                if (Sem1Grade != 0)
                                {

                                    if (dt_gradingscheme.Select("LineNumber = " + Sem1Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "2").Length > 0)
                                {
                                    // The first-semester gradebook match uses term code 2. One
                                    // matching row or several both add exactly one.
                                    lowgradecount += 1;
                                }
                                #endregion
                                break;
                            #endregion
                            #region Semester Two
                            case 3:
                                #region Semester Two
                                // Second semester: a non-zero mark is looked up in the low list,
                                // and a zero mark falls back to gradebook term code 3.
                                if (Sem2Grade != 0)
                                {

                                    if (dt_gradingscheme.Select("LineNumber = " + Sem2Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "3").Length > 0)
                                {
                                    // The second-semester gradebook match uses term code 3.
                                    lowgradecount += 1;
                                }
                                #endregion
                                #region Final Grade
                                if (E1 != 0 && dt_gradingscheme.Select("LineNumber = " + E1.ToString()).Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion
                                break;
                                #endregion
                        }
                        break;
                    #endregion
                    #region Letter - One Grade
                    // Scheme 11 does not read TermCode. Its single test runs for every row with
                    // this scheme, whatever the term code.
                    case 11:
                        #region Final Grade

                        // A non-zero E1 is judged against the low list like any other mark. A zero
                        // E1 sends the row to the gradebook with term code 1.
                        if (E1 != 0)
                        {

                            if (dt_gradingscheme.Select("LineNumber = " + E1.ToString()).Length > 0)
                            {
                                lowgradecount += 1;
                            }
                        }
                        else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "1").Length > 0)
                        {
                            // The single-grade gradebook match uses term code 1.
                            lowgradecount += 1;
                        }
                        #endregion
                        break;
                    #endregion
                    #region Semester Both Letter
                    // Scheme 12 counts what schemes 1 and 2 count for term codes 2 and 3, except
                    // the final grade test. Quarters fall back to the gradebook, and the semester
                    // mark counts only when posted.
                    case 12:
                        switch (TermCode)
                        {
                            #region Semester One

                            case 2:
                                #region Quarter One
                                // First quarter for scheme 12, fallback code 4.
                                if (Qtr1Grade != 0)
                                {
                                    if (dt_gradingscheme.Select("LineNumber = " + Qtr1Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "4").Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion
                                #region Quarter Two
                                // Second quarter, fallback code 5.
                                if (Qtr2Grade != 0)
                                {

                                    if (dt_gradingscheme.Select("LineNumber = " + Qtr2Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "5").Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion
                                #region Semester One
                                // A posted, low Sem1Grade adds one. A zero mark adds nothing.
                                if (Sem1Grade != 0 && dt_gradingscheme.Select("LineNumber = " + Sem1Grade.ToString()).Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion
                                break;
                            #endregion
                            #region Semester Two
                            case 3:
                                #region Quarter Three
                                // Third quarter, fallback code 6.
                                if (Qtr3Grade != 0)
                                {
                                    if (dt_gradingscheme.Select("LineNumber = " + Qtr3Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "6").Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion
                                #region Quarter Four
                                // Fourth quarter, fallback code 7.
                                if (Qtr4Grade != 0)
                                {

                                    if (dt_gradingscheme.Select("LineNumber = " + Qtr4Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "7").Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion
                                #region Semester Two
                                // A posted, low Sem2Grade adds one. This is the last test for
                                // second-half rows under scheme 12.
                                if (Sem2Grade != 0 && dt_gradingscheme.Select("LineNumber = " + Sem2Grade.ToString()).Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion
                                break;
                                #endregion
                        }
                        break;
                    #endregion
                    #region Numeric - Both Mark
                    // Scheme 13 tests the four quarters only, split by term codes 2 and 3. It
                    // matches schemes 3 and 4 without the final grade test.
                    case 13:
                        switch (TermCode)
                        {
                            #region Semester One

                            case 2:
                                #region Quarter One
                                // Quarter one: a low posted mark counts, or a term-4 gradebook row
                                // when the mark is zero.
                                if (Qtr1Grade != 0)
                                {
                                    if (dt_gradingscheme.Select("LineNumber = " + Qtr1Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "4").Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion
                                #region Quarter Two
                                // Quarter two: a low posted mark counts, or a term-5 gradebook row
                                // when the mark is zero.
                                if (Qtr2Grade != 0)
                                {

                                    if (dt_gradingscheme.Select("LineNumber = " + Qtr2Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "5").Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion

                                break;
                            #endregion
                            #region Semester Two
                            case 3:
                                #region Quarter Three
                                // Quarter three: a low posted mark counts, or a term-6 gradebook
                                // row when the mark is zero.
                                if (Qtr3Grade != 0)
                                {
                                    if (dt_gradingscheme.Select("LineNumber = " + Qtr3Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "6").Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion
                                #region Quarter Four
                                // Quarter four: a low posted mark counts, or a term-7 gradebook
                                // row when the mark is zero.
                                if (Qtr4Grade != 0)
                                {

                                    if (dt_gradingscheme.Select("LineNumber = " + Qtr4Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "7").Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion

                                break;
                                #endregion
                        }
                        break;
                    #endregion
                    #region Letter - Trimester  - Both Components
                    // Scheme 14 uses the six hex marks with the semester marks, like schemes 5 and
                    // 6 but without the final grade test. Term code 2 reads Hex1Grade to Hex3Grade
                    // and Sem1Grade. Term code 3 reads Hex4Grade to Hex6Grade and Sem2Grade.
                    case 14:
                        switch (TermCode)
                        {
                            #region Semester One

                            case 2:
                                #region Hex 1
                                // Hex1Grade, fallback gradebook code 11.
                                if (Hex1Grade != 0)
                                {
                                    if (dt_gradingscheme.Select("LineNumber = " + Hex1Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "11").Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion
                                #region Hex 2
                                // Hex2Grade, fallback code 12.
                                if (Hex2Grade != 0)
                                {

                                    if (dt_gradingscheme.Select("LineNumber = " + Hex2Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "12").Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion
                                #region Hex 3
                                // Hex3Grade, fallback code 13.
                                if (Hex3Grade != 0)
                                {
                                    if (dt_gradingscheme.Select("LineNumber = " + Hex3Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "13").Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion
                                #region Semester One
                                // First semester mark, counted only when posted and low. Together
                                // with the three hex tests, a first-half row can reach 4.
                                if (Sem1Grade != 0 && dt_gradingscheme.Select("LineNumber = " + Sem1Grade.ToString()).Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion

                                break;
                            #endregion
                            #region Semester Two
                            case 3:
                                #region Hex 4
                                // Hex4Grade, fallback code 14.
                                if (Hex4Grade != 0)
                                {
                                    if (dt_gradingscheme.Select("LineNumber = " + Hex4Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "14").Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion
                                #region Hex 5
                                // Hex5Grade, fallback code 15.
                                if (Hex5Grade != 0)
                                {

                                    if (dt_gradingscheme.Select("LineNumber = " + Hex5Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "15").Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion
                                #region Hex 6
                                // Hex6Grade, fallback code 16.
                                if (Hex6Grade != 0)
                                {

                                    if (dt_gradingscheme.Select("LineNumber = " + Hex6Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "16").Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion
                                #region Semester Two
                                // Second semester mark, again with no gradebook fallback.
                                if (Sem2Grade != 0 && dt_gradingscheme.Select("LineNumber = " + Sem2Grade.ToString()).Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion

                                break;
                                #endregion
                        }

                        break;
                    #endregion
                    #region Numeric - Trimester - Both Components
                    // Scheme 15 is the numeric counterpart of scheme 14: the same six hex marks
                    // and fallback codes 11 to 16, with no semester marks.
                    case 15:
                        switch (TermCode)
                        {
                            #region Semester One

                            case 2:
                                #region Hex 1
                                // Hex1Grade, fallback code 11.
                                if (Hex1Grade != 0)
                                {
                                    if (dt_gradingscheme.Select("LineNumber = " + Hex1Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "11").Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion
                                #region Hex 2
                                // Hex2Grade, fallback code 12.
                                if (Hex2Grade != 0)
                                {

                                    if (dt_gradingscheme.Select("LineNumber = " + Hex2Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "12").Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion
                                #region Hex 3
                                // Hex3Grade, fallback code 13. This closes the first half for
                                // scheme 15.
                                if (Hex3Grade != 0)
                                {
                                    if (dt_gradingscheme.Select("LineNumber = " + Hex3Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "13").Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion

                                break;
                            #endregion
                            #region Semester Two
                            case 3:
                                #region Hex 4
                                // Hex4Grade, fallback code 14.
                                if (Hex4Grade != 0)
                                {
                                    if (dt_gradingscheme.Select("LineNumber = " + Hex4Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "14").Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion
                                #region Hex 5
                                // Hex5Grade, fallback code 15.
                                if (Hex5Grade != 0)
                                {

                                    if (dt_gradingscheme.Select("LineNumber = " + Hex5Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "15").Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion
                                #region Hex 6
                                // Hex6Grade, fallback code 16. This closes the second half for
                                // scheme 15.
                                if (Hex6Grade != 0)
                                {

                                    if (dt_gradingscheme.Select("LineNumber = " + Hex6Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "16").Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion

                                break;
                                #endregion
                        }
                        break;
                    #endregion


                    #region Letter - Semester - Both Components
                    // Scheme 16 treats the semester marks as schemes 9 and 10 do, with gradebook
                    // fallback codes 2 and 3, but it has no final grade test.
                    case 16:
                        switch (TermCode)
                        {
                            #region Semester One

                            case 2:
                                #region Semester One
                                // For term code 2, a zero Sem1Grade is replaced by a search for
                                // gradebook code 2.
                                if (Sem1Grade != 0)
                                {

                                    if (dt_gradingscheme.Select("LineNumber = " + Sem1Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "2").Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion
                                break;
                            #endregion
                            #region Semester Two
                            case 3:
                                #region Semester Two
                                // For term code 3, a zero Sem2Grade is replaced by a search for
                                // gradebook code 3.
                                if (Sem2Grade != 0)
                                {

                                    if (dt_gradingscheme.Select("LineNumber = " + Sem2Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "3").Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion
                                break;
                                #endregion
                        }
                        break;
                    #endregion
                    #region Letter - Quater - Student Centered
                    // Scheme 17 is keyed by the quarter term codes 4 to 7 rather than 2 and 3.
                    // Each row counts only the quarter its TermCode names, and its gradebook
                    // fallback uses that same code. A row with term code 2 or 3 gets zero under
                    // this scheme.
                    case 17:
                        switch (TermCode)
                        {
                            #region Quarter 1

                            case 4:
                                #region Quarter One
                                // TermCode 4 tests Qtr1Grade only. A zero mark falls back to
                                // gradebook code 4.
                                if (Qtr1Grade != 0)
                                {
                                    if (dt_gradingscheme.Select("LineNumber = " + Qtr1Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "4").Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion

                                break;
                            #endregion
                            #region Quarter 2
                            case 5:
                                #region Quarter Two
                                // TermCode 5 tests Qtr2Grade only, with fallback code 5. Each row
                                // adds at most one under this scheme.
                                if (Qtr2Grade != 0)
                                {

                                    if (dt_gradingscheme.Select("LineNumber = " + Qtr2Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "5").Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion
                                break;
                            #endregion
                            #region Quarter 3
                            case 6:
                                #region Quarter Three
                                // TermCode 6 tests Qtr3Grade only, with fallback code 6.
                                if (Qtr3Grade != 0)
                                {

                                    if (dt_gradingscheme.Select("LineNumber = " + Qtr3Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "6").Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion

                                break;
                            #endregion
                            #region Quarter 4
                            case 7:
                                #region Quarter Four
                                // TermCode 7 tests Qtr4Grade only, with fallback code 7.
                                if (Qtr4Grade != 0)
                                {

                                    if (dt_gradingscheme.Select("LineNumber = " + Qtr4Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "7").Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion

                                break;
                                #endregion
                        }
                        break;
                    #endregion
                    #region Letter - Trimester - Student Centered
                    // Scheme 18 is keyed by the trimester term codes 8 to 10. Each trimester
                    // covers two hex marks with gradebook fallback and one trimester mark counted
                    // only when posted. Code 8 uses Hex1, Hex2 and Tri1Grade; code 9 uses Hex3,
                    // Hex4 and Tri2Grade; code 10 uses Hex5, Hex6 and Tri3Grade.
                    case 18:
                        switch (TermCode)
                        {
                            #region Hex 1

                            case 8:
                                #region Hex 1
                                // Hex1Grade, fallback gradebook code 11. This is the same hex code
                                // used by the semester-keyed schemes, only reached here through
                                // trimester code 8.
                                if (Hex1Grade != 0)
                                {
                                    if (dt_gradingscheme.Select("LineNumber = " + Hex1Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "11").Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion
                                #region Hex 2
                                // Hex2Grade, fallback code 12.
                                if (Hex2Grade != 0)
                                {

                                    if (dt_gradingscheme.Select("LineNumber = " + Hex2Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "12").Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion
                                #region T3
                                // The trimester mark has no fallback: Tri1Grade must be non-zero
                                // and one of the low lines to add one. Example: Hex1Grade zero
                                // with a code-11 gradebook row (+1), Hex2Grade low (+1) and
                                // Tri1Grade zero (0) give 2.
                                if (Tri1Grade != 0 && dt_gradingscheme.Select("LineNumber = " + Tri1Grade.ToString()).Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion

                                break;
                            #endregion
                            #region Hex 2
                            // Second trimester, term code 9, moves on to Hex3Grade and Hex4Grade.
                            case 9:
                                #region Hex 3
                                // Hex3Grade, fallback code 13.
                                if (Hex3Grade != 0)
                                {
                                    if (dt_gradingscheme.Select("LineNumber = " + Hex3Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "13").Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion
                                #region Hex 4
                                // Hex4Grade, fallback code 14.
                                if (Hex4Grade != 0)
                                {

                                    if (dt_gradingscheme.Select("LineNumber = " + Hex4Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "14").Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion
                                #region T3
                                // Tri2Grade counts only when posted and low.
                                if (Tri2Grade != 0 && dt_gradingscheme.Select("LineNumber = " + Tri2Grade.ToString()).Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion

                                break;
                            #endregion
                            #region Hex 3
                            // Third trimester, term code 10, covers the last two hex marks.
                            case 10:
                                #region Hex 5
                                // Hex5Grade, fallback code 15.
                                if (Hex5Grade != 0)
                                {
                                    if (dt_gradingscheme.Select("LineNumber = " + Hex5Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "15").Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion
                                #region Hex 6
                                // Hex6Grade, fallback code 16.
                                if (Hex6Grade != 0)
                                {

                                    if (dt_gradingscheme.Select("LineNumber = " + Hex6Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "16").Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion
                                #region T3
                                // Tri3Grade counts only when posted and low.
                                if (Tri3Grade != 0 && dt_gradingscheme.Select("LineNumber = " + Tri3Grade.ToString()).Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion

                                break;
                                #endregion
                        }
                        break;
                    #endregion
                    #region Numeric - Trimester - Student Centered
                    // Scheme 19 mirrors scheme 18 for numeric marks but drops the trimester marks,
                    // so each of term codes 8, 9 and 10 counts two hex marks.
                    case 19:
                        switch (TermCode)
                        {
                            #region Hex 1

                            case 8:
                                #region Hex 1
                                // Hex1Grade, fallback code 11.
                                if (Hex1Grade != 0)
                                {
                                    if (dt_gradingscheme.Select("LineNumber = " + Hex1Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "11").Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion
                                #region Hex 2
                                // Hex2Grade, fallback code 12. This is the last test for code 8,
                                // so a row adds at most 2.
                                if (Hex2Grade != 0)
                                {

                                    if (dt_gradingscheme.Select("LineNumber = " + Hex2Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "12").Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion

                                break;
                            #endregion
                            #region Hex 2
                            case 9:
                                #region Hex 3
                                // Hex3Grade, fallback code 13.
                                if (Hex3Grade != 0)
                                {
                                    if (dt_gradingscheme.Select("LineNumber = " + Hex3Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "13").Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion
                                #region Hex 4
                                // Hex4Grade, fallback code 14.
                                if (Hex4Grade != 0)
                                {

                                    if (dt_gradingscheme.Select("LineNumber = " + Hex4Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "14").Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion


                                break;
                            #endregion
                            #region Hex 3
                            case 10:
                                #region Hex 5
                                // Hex5Grade, fallback code 15.
                                if (Hex5Grade != 0)
                                {
                                    if (dt_gradingscheme.Select("LineNumber = " + Hex5Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "15").Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion
                                #region Hex 6
                                // Hex6Grade, fallback code 16.
                                if (Hex6Grade != 0)
                                {

                                    if (dt_gradingscheme.Select("LineNumber = " + Hex6Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "16").Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion

                                break;
                                #endregion
                        }
                        break;
                    #endregion
                    #region Letter - Trimester - Student Centered
                    // Scheme 20 counts one trimester mark per row, chosen by TermCode 8, 9 or 10.
                    // A zero trimester mark falls back to the gradebook with the same code as the
                    // TermCode. No hex marks are used by this scheme.
                    case 20:
                        switch (TermCode)
                        {
                            #region Hex 1

                            case 8:

                                #region T3
                                // TermCode 8 reads Tri1Grade. Here, unlike in scheme 18, a zero
                                // trimester mark is searched for in the gradebook.
                                if (Tri1Grade != 0)
                                {
                                    if (dt_gradingscheme.Select("LineNumber = " + Tri1Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "8").Length > 0)
                                {
                                    // Gradebook match for the first trimester uses code 8.
                                    lowgradecount += 1;
                                }
                                #endregion

                                break;
                            #endregion
                            #region Hex 2
                            case 9:
                                #region T3
                                // TermCode 9 reads Tri2Grade.
                                if (Tri2Grade != 0)
                                {
                                    if (dt_gradingscheme.Select("LineNumber = " + Tri2Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "9").Length > 0)
                                {
                                    // Gradebook match for the second trimester uses code 9.
                                    lowgradecount += 1;
                                }
                                #endregion

                                break;
                            #endregion
                            #region Hex 3
                            case 10:

                                #region T3
                                // TermCode 10 reads Tri3Grade.
                                if (Tri3Grade != 0)
                                {
                                    if (dt_gradingscheme.Select("LineNumber = " + Tri3Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "10").Length > 0)
                                {
                                    // Gradebook match for the third trimester uses code 10.
                                    lowgradecount += 1;
                                }
                                #endregion

                                break;
                                #endregion
                        }
                        break;
                    #endregion
                    #region Letter - Trimester - Three Hex - Student Centered
                    // Scheme 21 is keyed directly by the hex term codes 11 to 16. Each code tests
                    // only its own hex mark, and the gradebook fallback uses that same code. Rows
                    // with term codes 2, 3 or 8 to 10 get zero under this scheme.
                    case 21:
                        switch (TermCode)
                        {

                            case 11: //hex1
                                // A posted Hex1Grade is judged by the low list, and a zero one by
                                // a code-11 gradebook row.
                                if (Hex1Grade != 0)
                                {
                                    if (dt_gradingscheme.Select("LineNumber = " + Hex1Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "11").Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                break;
                            case 12: //Hex2
                                // A posted Hex2Grade is judged by the low list, and a zero one by
                                // a code-12 gradebook row.
                                if (Hex2Grade != 0)
                                {

                                    if (dt_gradingscheme.Select("LineNumber = " + Hex2Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "12").Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                break;

                            case 13://Hex3
                                // A posted Hex3Grade is judged by the low list, and a zero one by
                                // a code-13 gradebook row.
                                if (Hex3Grade != 0)
                                {

                                    if (dt_gradingscheme.Select("LineNumber = " + Hex3Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "13").Length > 0)
                                {
                                    lowgradecount += 1;
                                }

                                break;
                            case 14: //Hex4
                                // A posted Hex4Grade is judged by the low list, and a zero one by
                                // a code-14 gradebook row.
                                if (Hex4Grade != 0)
                                {
                                    if (dt_gradingscheme.Select("LineNumber = " + Hex4Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "14").Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                break;
                            case 15: //Hex5
                                // A posted Hex5Grade is judged by the low list, and a zero one by
                                // a code-15 gradebook row.
                                if (Hex5Grade != 0)
                                {
                                    if (dt_gradingscheme.Select("LineNumber = " + Hex5Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "15").Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                break;

                            case 16://Hex6
                                // A posted Hex6Grade is judged by the low list, and a zero one by
                                // a code-16 gradebook row. Each row under this scheme adds at most
                                // one.
                                if (Hex6Grade != 0)
                                {

                                    if (dt_gradingscheme.Select("LineNumber = " + Hex6Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "16").Length > 0)
                                {
                                    lowgradecount += 1;
                                }

                                break;

                        }
                        break;
                    #endregion
                    #region Letter - Semester Aux - Student Centered
                    // Schemes 22 and 23 count the same marks per trimester code as scheme 18: two
                    // hex marks with fallback and one trimester mark when posted. Term code 10
                    // also runs the final grade test.
                    case 22:
                    case 23:
                        switch (TermCode)
                        {
                            #region Semester One

                            case 8:
                                #region Hex 1
                                // Hex1Grade, fallback code 11.
                                if (Hex1Grade != 0)
                                {
                                    if (dt_gradingscheme.Select("LineNumber = " + Hex1Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "11").Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion
                                #region Hex 2
                                // Hex2Grade, fallback code 12.
                                if (Hex2Grade != 0)
                                {

                                    if (dt_gradingscheme.Select("LineNumber = " + Hex2Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "12").Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion
                                #region T3
                                // Tri1Grade adds one only when posted and low.
                                if (Tri1Grade != 0 && dt_gradingscheme.Select("LineNumber = " + Tri1Grade.ToString()).Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion

                                break;
                            #endregion
                            #region Semester Two
                            case 9:
                                #region Hex 3
                                // Hex3Grade, fallback code 13.
                                if (Hex3Grade != 0)
                                {
                                    if (dt_gradingscheme.Select("LineNumber = " + Hex3Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "13").Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion
                                #region Hex 4
                                // Hex4Grade, fallback code 14.
                                if (Hex4Grade != 0)
                                {

                                    if (dt_gradingscheme.Select("LineNumber = " + Hex4Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "14").Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion
                                #region T3
                                // Tri2Grade adds one only when posted and low.
                                if (Tri2Grade != 0 && dt_gradingscheme.Select("LineNumber = " + Tri2Grade.ToString()).Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion

                                break;
                            #endregion
                            #region Semester Three
                            case 10:
                                #region Hex 5
                                // Hex5Grade, fallback code 15.
                                if (Hex5Grade != 0)
                                {
                                    if (dt_gradingscheme.Select("LineNumber = " + Hex5Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "15").Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion
                                #region Hex 6
                                // Hex6Grade, fallback code 16.
                                if (Hex6Grade != 0)
                                {

                                    if (dt_gradingscheme.Select("LineNumber = " + Hex6Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "16").Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion
                                #region T3
                                // Tri3Grade adds one only when posted and low.
                                if (Tri3Grade != 0 && dt_gradingscheme.Select("LineNumber = " + Tri3Grade.ToString()).Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion
                                #region Final Grade
                                if (E1 != 0 && dt_gradingscheme.Select("LineNumber = " + E1.ToString()).Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion

                                break;
                                #endregion
                        }
                        break;
                    #endregion
                    #region Numeric - Trimester - Student Centered
                    // Schemes 24 and 25 count two hex marks per trimester code 8, 9 or 10, as
                    // scheme 19 does. The final grade test is added for term code 10.
                    case 24:
                    case 25:
                        switch (TermCode)
                        {
                            #region Semester One

                            case 8:
                                #region Hex 1
                                // Hex1Grade, fallback code 11.
                                if (Hex1Grade != 0)
                                {
                                    if (dt_gradingscheme.Select("LineNumber = " + Hex1Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "11").Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion
                                #region Hex 2
                                // Hex2Grade, fallback code 12.
                                if (Hex2Grade != 0)
                                {

                                    if (dt_gradingscheme.Select("LineNumber = " + Hex2Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "12").Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion


                                break;
                            #endregion
                            #region Semester Two
                            case 9:
                                #region Hex 3
                                // Hex3Grade, fallback code 13.
                                if (Hex3Grade != 0)
                                {
                                    if (dt_gradingscheme.Select("LineNumber = " + Hex3Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "13").Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion
                                #region Hex 4
                                // Hex4Grade, fallback code 14.
                                if (Hex4Grade != 0)
                                {

                                    if (dt_gradingscheme.Select("LineNumber = " + Hex4Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "14").Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion

                                break;
                            #endregion
                            #region Semester Three
                            case 10:
                                #region Hex 5
                                // Hex5Grade, fallback code 15.
                                if (Hex5Grade != 0)
                                {
                                    if (dt_gradingscheme.Select("LineNumber = " + Hex5Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "15").Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion
                                #region Hex 6
                                // Hex6Grade, fallback code 16.
                                if (Hex6Grade != 0)
                                {

                                    if (dt_gradingscheme.Select("LineNumber = " + Hex6Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "16").Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion
                                #region Final Grade
                                if (E1 != 0 && dt_gradingscheme.Select("LineNumber = " + E1.ToString()).Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion

                                break;
                                #endregion
                        }
                        break;
                    #endregion
                    #region Letter - Trimester Aux  - Student Centered
                    // Schemes 26 and 27 match scheme 20: one trimester mark per code 8, 9 or 10,
                    // falling back to that same code. The final grade test is added for code 10.
                    case 26:
                    case 27:
                        switch (TermCode)
                        {
                            #region Hex 1

                            case 8:

                                #region T3
                                // Tri1Grade, fallback code 8.
                                if (Tri1Grade != 0)
                                {
                                    if (dt_gradingscheme.Select("LineNumber = " + Tri1Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "8").Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion

                                break;
                            #endregion
                            #region Hex 2
                            case 9:
                                #region T3
                                // Tri2Grade, fallback code 9.
                                if (Tri2Grade != 0)
                                {
                                    if (dt_gradingscheme.Select("LineNumber = " + Tri2Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "9").Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion

                                break;
                            #endregion
                            #region Hex 3
                            case 10:

                                #region T3
                                // Tri3Grade, fallback code 10.
                                if (Tri3Grade != 0)
                                {
                                    if (dt_gradingscheme.Select("LineNumber = " + Tri3Grade.ToString()).Length > 0)
                                    {
                                        lowgradecount += 1;
                                    }
                                }
                                else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "10").Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion
                                #region Final Grade
                                if (E1 != 0 && dt_gradingscheme.Select("LineNumber = " + E1.ToString()).Length > 0)
                                {
                                    lowgradecount += 1;
                                }
                                #endregion
                                break;
                                #endregion
                        }
                        break;
                    #endregion
                    #region Letter - One Final Aux - Student Aux
                    // Scheme 28 works like scheme 11, a single test regardless of TermCode, but
                    // its gradebook fallback uses term code 17.
                    case 28:
                        #region Final Grade

                        if (E1 != 0)
                        {

                            if (dt_gradingscheme.Select("LineNumber = " + E1.ToString()).Length > 0)
                            {
                                lowgradecount += 1;
                            }
                        }
                        else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "17").Length > 0)
                        {
                            // The gradebook match for this scheme uses term code 17.
                            lowgradecount += 1;
                        }
                        #endregion
                        break;
                    #endregion
                    #region Numeric - One Final Aux - Student Aux
                    // Scheme 29 is the only place SummerGrade is read, and it ignores TermCode. A
                    // zero SummerGrade falls back to gradebook term code 35.
                    case 29:
                        #region Final Grade
                        if (SummerGrade != 0)
                        {

                            if (dt_gradingscheme.Select("LineNumber = " + SummerGrade.ToString()).Length > 0)
                            {
                                lowgradecount += 1;
                            }
                        }
                        else if (dt_gradebook.Select("StuRefNum = " + stuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString() + " AND GradeTermCode = " + "35").Length > 0)
                        {
                            // The summer gradebook match uses term code 35.
                            lowgradecount += 1;
                        }
                        #endregion
                        break;
                        #endregion
                }

                // dt_office is changed in place, so after the call each of the caller's rows holds
                // its own count. Every row is written, including rows whose scheme or term code
                // matched no case, which receive 0.
                dt_office.Rows[i]["LowGradeCount"] = lowgradecount;
            }
            // Second pass: each row of the per-student table receives the sum of LowGradeCount
            // over every dt_office row with its StuRefNum. This is why the per-row counts had to
            // be stored first. Example: a student with three rows counted 2, 0 and 1 gets 3.
            for (int i = 0; i < dt_studentlowgradecount.Rows.Count; i++)
            {
                long stuRefNum = System.Convert.ToInt64(dt_studentlowgradecount.Rows[i]["StuRefNum"]);
                // DataTable.Compute returns an object, which is stored directly in the column.
                // Each call scans all of dt_office, so the work grows with the number of result
                // rows times the number of office rows. Any result rows sharing a StuRefNum
                // receive the same total.
                dt_studentlowgradecount.Rows[i]["LowGradeCount"] = dt_office.Compute("SUM(LowGradeCount)", "StuRefNum = " + stuRefNum.ToString());
            }


            // The returned table is the one built from dt_office before the first loop, now
            // holding per-student totals. dt_office keeps the per-row counts written in the first
            // pass.
            return dt_studentlowgradecount;
        }
    }
}
