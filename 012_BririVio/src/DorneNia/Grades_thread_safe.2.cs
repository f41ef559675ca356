/*
 * Computes GPAs, earned credit, class rank and percentile from grade and transcript tables, and
 * fills missing ScheduleGradesOther rows with a MySQL INSERT. CalculateYearCumGPA and
 * CalculateCumCredit walk a student's course-section rows and choose which stored grades count for
 * the requested GPA term, using nested switches on term codes; GetCumCreditCrs makes that choice
 * for credit. Each chosen grade's line number is then looked up in a grade-values table. Client
 * numbers, together with the NeedSpecial and GrandfatheredIn helpers, switch in raised or lowered
 * values. CalculateGPAs unions per-building queries, groups the results in memory and writes
 * formatted GPAs into the caller's student table. All members are static, and only constants are
 * shared.
 */
using System;
using System.Data;
using SolviVex;
using MySql.Data.MySqlClient;
using System.Linq;

namespace DorneNia
{
    /// <summary>
    /// Every member is static, so no instance state carries over between calls. Each method gets
    /// what it needs through its parameters, the MySqlConnection passed in, or the constants below.
    /// </summary>
    public class Grades_thread_safe
    {
        /// <summary>
        /// Grade-type codes run from 100 to 117, a range that does not overlap the term codes 0 to
        /// 36 below. The term switches write these codes into grade_types[1..], and a later switch
        /// maps each one back to the line number read from the matching SemN, QtrN, TriN, HexN,
        /// Exam, Year or Summer grade column of the course row.
        /// </summary>
        public const int SEM1_GRADE = 100;
        public const int SEM2_GRADE = 101;
        public const int QTR1_GRADE = 102;
        public const int QTR2_GRADE = 103;
        public const int QTR3_GRADE = 104;
        public const int QTR4_GRADE = 105;
        public const int TRI1_GRADE = 106;
        public const int TRI2_GRADE = 107;
        public const int TRI3_GRADE = 108;
        public const int HEX1_GRADE = 109;
        public const int HEX2_GRADE = 110;
        public const int HEX3_GRADE = 111;
        public const int HEX4_GRADE = 112;
        public const int HEX5_GRADE = 113;
        public const int HEX6_GRADE = 114;
        /// <summary>
        /// EXAM_GRADE maps to the ExamGrade column in the grade-type switches of both
        /// CalculateYearCumGPA and CalculateCumCredit.
        /// </summary>
        public const int EXAM_GRADE = 115;
        /// <summary>
        /// YEAR_GRADE is chosen only on the final section of a course: the Tri3 row of a YrTris
        /// course or the Sem2 row of a Year course. That row must be flagged IsYearSem1Gr, and the
        /// GPA term must be one of the end-of-year terms.
        /// </summary>
        public const int YEAR_GRADE = 116;
        public const int SUMMER_GRADE = 117;

        /// <summary>
        /// Term codes: a section's TermCode, a course's CourseTermType and the theGPAterm argument
        /// are all compared against these. none (0) means no GPA term. CalculateYearCumGPA then
        /// adds no detail rows, and GetCumCreditCrs reports zero grade types.
        /// </summary>
        public const int none = 0;
        public const int Year = 1;
        public const int Sem1 = 2;
        public const int Sem2 = 3;
        public const int Qtr1 = 4;
        public const int Qtr2 = 5;
        public const int Qtr3 = 6;
        public const int Qtr4 = 7;
        public const int Tri1 = 8;
        public const int Tri2 = 9;
        public const int Tri3 = 10;
        public const int Hex1 = 11;
        public const int Hex2 = 12;
        public const int Hex3 = 13;
        public const int Hex4 = 14;
        public const int Hex5 = 15;
        public const int Hex6 = 16;
        /// <summary>
        /// YrTris is compared against CourseTermType, the overall length of the course. When a
        /// trimester section belongs to a YrTris course, its subterm grades take a sixth of the
        /// course weight instead of a half, and its term grades take a third instead of the whole.
        /// </summary>
        public const int YrTris = 17;
        /// <summary>
        /// Summer is 35, which puts it out of numeric order, and SummerEXAM is 36. The non-exam
        /// term codes are therefore 1 to 17 plus 35.
        /// </summary>
        public const int Summer = 35;
        /// <summary>
        /// Exam term codes 18 to 34 follow Year through YrTris in the same order, each 17 higher:
        /// Year 1 becomes 18, Sem1 2 becomes 19, YrTris 17 becomes 34. The switches in this class
        /// have no case for them, so a section or GPA term with an exam code lands on a default
        /// branch.
        /// </summary>
        public const int YearEXAM = 18;
        public const int Sem1EXAM = 19;
        public const int Sem2EXAM = 20;
        public const int Qtr1EXAM = 21;
        public const int Qtr2EXAM = 22;
        public const int Qtr3EXAM = 23;
        public const int Qtr4EXAM = 24;
        public const int Tri1EXAM = 25;
        public const int Tri2EXAM = 26;
        public const int Tri3EXAM = 27;
        public const int Hex1EXAM = 28;
        public const int Hex2EXAM = 29;
        public const int Hex3EXAM = 30;
        public const int Hex4EXAM = 31;
        public const int Hex5EXAM = 32;
        public const int Hex6EXAM = 33;
        public const int YrTrisEXAM = 34;
        public const int SummerEXAM = 36;
        /// <summary>
        /// Scale codes compared with a course's grading scale. 1 selects the raised value and 2 the
        /// lowered value in GetGradeScaleValue; any other value, 0 included, uses the plain value.
        /// CalculateYearCumGPA and CalculateGPAs also test the literals 1 and 2 directly.
        /// </summary>
        public const int regularScale = 0;
        public const int raisedScale = 1;
        public const int loweredScale = 2;

        /// <summary>
        /// GpaVal sentinels. In a cumulative calculation, 13 leaves the course out, and in every
        /// calculation 14 leaves it out. Any other GpaVal acts as the lowest student grade level
        /// whose cumulative GPA includes the course.
        /// </summary>
        public const int CourseGpaVal_None = 14;
        public const int CourseGpaVal_NonCum = 13;

        /// <summary>
        /// A GradCreditVal of 13 means the course never earns credit in CalculateCumCredit. Any
        /// other value is the lowest student grade level at which it earns credit.
        /// </summary>
        public const int CourseGradCreditVal_None = 13;

        public const int TranscriptCalc_CumGPA = 1;

        public const int TranscriptCalc_TermYearGPA = 2;

        public const short SelectGradeValues_All = 11;

        public const short SelectGradeValues_LineZeroAndNonBlank = 12;

        public const short GradeBook_MaxAssignmentNameLen = 128;

        public const short GradeBook_MaxCategoryNameLen = 128;

        /// <summary>
        /// Each group holds fixed ID values stored as zero-padded text rather than numbers. The
        /// groups repeat the same values under different prefixes.
        /// </summary>
        public const string LAKE_CITY_HS__RESP__SUBJ_ID = "01";
        public const string LAKE_CITY_HS__RESP__STAND_ID = "01";
        public const string LAKE_CITY_HS__RESP__BEN_GR_ID = "01";
        public const string LAKE_CITY_HS__RESP__BENCH_1_ID = "01";
        public const string LAKE_CITY_HS__RESP__BENCH_2_ID = "02";
        public const string LAKE_CITY_HS__RESP__BENCH_3_ID = "03";

        public const string HAYFIELD_HS__RESP__SUBJ_ID = "01";
        public const string HAYFIELD_HS__RESP__STAND_ID = "01";
        public const string HAYFIELD_HS__RESP__BEN_GR_ID = "01";
        public const string HAYFIELD_HS__RESP__BENCH_1_ID = "01";
        public const string HAYFIELD_HS__RESP__BENCH_2_ID = "02";
        public const string HAYFIELD_HS__RESP__BENCH_3_ID = "03";

        public const string DRAVENEX_HS__RESP__SUBJ_ID = "01";
        public const string DRAVENEX_HS__RESP__STAND_ID = "01";
        public const string DRAVENEX_HS__RESP__BEN_GR_ID = "01";
        public const string DRAVENEX_HS__RESP__BENCH_1_ID = "01";
        public const string DRAVENEX_HS__RESP__BENCH_2_ID = "02";

        /// <summary>
        /// Only this group uses three characters for SUBJ_ID and BEN_GR_ID. As strings, "001" and
        /// "01" are different values.
        /// </summary>
        public const string RENVILIASEAT__RESP__SUBJ_ID = "001";
        public const string RENVILIASEAT__RESP__STAND_ID = "01";
        public const string RENVILIASEAT__RESP__BEN_GR_ID = "001";
        public const string RENVILIASEAT__RESP__BENCH_1_ID = "01";
        public const string RENVILIASEAT__RESP__BENCH_2_ID = "02";
        public const string RENVILIASEAT__RESP__BENCH_3_ID = "03";

        public const string DOVEREYOTAHS__RESP__SUBJ_ID = "01";
        public const string DOVEREYOTAHS__RESP__STAND_ID = "01";
        public const string DOVEREYOTAHS__RESP__BEN_GR_ID = "01";
        public const string DOVEREYOTAHS__RESP__BENCH_1_ID = "01";
        public const string DOVEREYOTAHS__RESP__BENCH_2_ID = "02";
        public const string DOVEREYOTAHS__RESP__BENCH_3_ID = "03";

        // Grading scheme of: Qtr-Qtr-Sem-Qtr-Qtr-Sem-Year
        public const int GradingScheme_Qtr_Qtr_Sem_Qtr_Qtr_Sem_Year = 1;

        // Grading scheme of: Qtr-Qtr-Sem-Qtr-Qtr-Sem
        public const int GradingScheme_Qtr_Qtr_Sem_Qtr_Qtr_Sem = 2;

        // Grading scheme of: Qtr-Qtr-Qtr-Qtr-Year
        public const int GradingScheme_Qtr_Qtr_Qtr_Qtr_Year = 3;

        // Grading scheme of: Qtr-Qtr-Qtr-Qtr
        public const int GradingScheme_Qtr_Qtr_Qtr_Qtr = 4;

        // Grading scheme of: Hex-Hex-Hex-Sem-Hex-Hex-Hex-Sem-Year
        public const int GradingScheme_Hex_Hex_Hex_Sem_Hex_Hex_Hex_Sem_Year = 5;

        // Grading scheme of: Hex-Hex-Hex-Sem-Hex-Hex-Hex-Sem
        public const int GradingScheme_Hex_Hex_Hex_Sem_Hex_Hex_Hex_Sem = 6;

        // Grading scheme of: Hex-Hex-Hex-Hex-Hex-Hex-Year
        public const int GradingScheme_Hex_Hex_Hex_Hex_Hex_Hex_Year = 7;

        // Grading scheme of: YrSem-Hex-Hex-Hex-Hex-Hex-Hex
        public const int GradingScheme_YrSem_Hex_Hex_Hex_Hex_Hex_Hex = 8;

        // Grading scheme of: Sem-Sem-Year
        public const int GradingScheme_Sem_Sem_Year = 9;

        // Grading scheme of: Sem-Sem
        public const int GradingScheme_Sem_Sem = 10;

        // Grading scheme of: Year
        public const int GradingScheme_Year = 11;

        // Grading scheme of: Qtr-Qtr-Sem
        public const int GradingScheme_Qtr_Qtr_Sem = 12;

        // Grading scheme of: Qtr-Qtr
        public const int GradingScheme_Qtr_Qtr = 13;

        // Grading scheme of: Hex-Hex-Hex-Sem
        public const int GradingScheme_Hex_Hex_Hex_Sem = 14;

        // Grading scheme of: Hex-Hex-Hex
        public const int GradingScheme_Hex_Hex_Hex = 15;

        // Grading scheme of: Sem
        public const int GradingScheme_Sem = 16;

        // Grading scheme of: Qtr
        public const int GradingScheme_Qtr = 17;

        // Grading scheme of: Hex-Hex-Tri
        public const int GradingScheme_Hex_Hex_Tri = 18;

        // Grading scheme of: Hex-Hex
        public const int GradingScheme_Hex_Hex = 19;

        // Grading scheme of: Tri
        public const int GradingScheme_Tri = 20;

        // Grading scheme of: Hex
        public const int GradingScheme_Hex = 21;

        // Grading scheme of: Hex-Hex-Tri-Hex-Hex-Tri-Hex-Hex-Tri-YrTris
        public const int GradingScheme_Hex_Hex_Tri_Hex_Hex_Tri_Hex_Hex_Tri_YrTris = 22;

        // Grading scheme of: Hex-Hex-Tri-Hex-Hex-Tri-Hex-Hex-Tri
        public const int GradingScheme_Hex_Hex_Tri_Hex_Hex_Tri_Hex_Hex_Tri = 23;

        // Grading scheme of: Hex-Hex-Hex-Hex-Hex-Hex-YrTris
        public const int GradingScheme_Hex_Hex_Hex_Hex_Hex_Hex_YrTris = 24;

        // Grading scheme of: YrTri-Hex-Hex-Hex-Hex-Hex-Hex
        public const int GradingScheme_YrTri_Hex_Hex_Hex_Hex_Hex_Hex = 25;

        // Grading scheme of: Tri-Tri-Tri-YrTris
        public const int GradingScheme_Tri_Tri_Tri_YrTris = 26;

        // Grading scheme of: Tri-Tri-Tri
        public const int GradingScheme_Tri_Tri_Tri = 27;

        // Grading scheme of: YrTris
        public const int GradingScheme_YrTris = 28;

        // Grading scheme of: Summer
        public const int GradingScheme_Summer = 29;

        /******************************************************************************
         * EnsureScheduleGradesOtherRows()
         * 
         * Make sure a row exists in ScheduleGradesOther for each student
         * in yearXXYY. For any student lacking such a row, must add one.
         * 
         * If a stuRefNum is supplied, only check and add for the single student.
         * 
         * Returns the number of rows inserted.
         * 
         ******************************************************************************/
        public static int EnsureScheduleGradesOtherRows(
          string yearXXYY,
          string login_user,
          MySqlConnection myConnection,
          long stuRefNum = 0)
        {
            // Both table names are derived from yearXXYY, so the Students rows and the
            // ScheduleGradesOther rows joined below come from the same school year.
            string classListTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string scheGroTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGradesOther", yearXXYY);

            // A null login_user becomes an empty string, so the Length check and the Replace calls
            // below run on a real string.
            string safeUser = login_user ?? "";
            // The name is cut to Hex6EXAM characters, which is 33, before escaping. Example: a
            // 40-character name keeps its first 33 characters.
            if (safeUser.Length > Grades_thread_safe.Hex6EXAM)
                safeUser = safeUser.Substring(0, Grades_thread_safe.Hex6EXAM);
            // Escape backslashes and single quotes for SQL
            safeUser = safeUser.Replace("\\", "\\\\").Replace("'", "''");

            // These zeroes go into the SQL text as literals. They are the starting Earned,
            // Attempted and GradePoints of every inserted row.
            const string valEarned = "0.000000";
            const string valAttempted = "0.000000";
            const string valGradePoints = "0.000000";

            // A stuRefNum of 0 or less leaves the filter empty, so every student of the year who
            // lacks a row gets one. A positive value restricts the insert to that single student.
            string whereStudentAdd = (stuRefNum > 0)
                ? " AND s.StuRefNum = " + stuRefNum
                : "";

            // INSERT...SELECT with a LEFT JOIN and an IS NULL test adds rows only for students
            // that have no ScheduleGradesOther row yet, so a repeat call inserts nothing for
            // students already covered. Each new row gets PrevNumRaisedGrades 0, the escaped user
            // name and the server's NOW() time. Example: 300 students, 295 of whom already have
            // rows, gives 5 inserts.
            string sql =
                "INSERT INTO " + scheGroTableName + " (StuRefNum, Earned, Attempted, GradePoints, PrevNumRaisedGrades, UpdateUsername, UpdateDate) " +
                "SELECT s.StuRefNum, " + valEarned + ", " + valAttempted + ", " + valGradePoints + ", 0, " +
                "'" + safeUser + "', NOW() " +
                "FROM " + classListTable + " s " +
                "LEFT JOIN " + scheGroTableName + " sgo ON sgo.StuRefNum = s.StuRefNum " +
                "WHERE sgo.StuRefNum IS NULL" + whereStudentAdd + ";";

            // The statement runs through RunNonQueryTransaction on the caller's connection, and
            // its result is returned unchanged.
            int numInserted = DataAccess_thread_safe.RunNonQueryTransaction(sql, myConnection);
            return numInserted;
        }

        // Client 1928 uses a modified semesterized GPA for grade levels below a cutoff
        //  thru the 2004-2006 school years (as of fall). This function returns whether
        //  or not the modified scale should be used.
        public static bool NeedSpecial1928GPAThisYear(
            int in_gradeLvl, int in_yearAsOfFall)
        {
            // Only the three fall years listed return true, each below a grade cutoff that rises
            // by one per year: under 10 in 2004, under 11 in 2005, under 12 in 2006. Example:
            // grade 10 in 2005 gives true, while grade 10 in 2004 gives false.
            bool need_scale = false;
            switch (in_yearAsOfFall)
            {
                case 2006:
                    if (in_gradeLvl < 12) need_scale = true;
                    break;
                case 2005:
                    if (in_gradeLvl < 11) need_scale = true;
                    break;
                case 2004:
                    if (in_gradeLvl < 10) need_scale = true;
                    break;
                // Any year outside the window, earlier or later, gives false whatever the grade.
                default:
                    need_scale = false;
                    break;
            }
            return need_scale;
        }

        public static bool NeedSpecial2204GPAThisYear(
            int in_gradeLvl, int in_yearAsOfFall)
        {
            // Same three-year pattern as the 1928 check, moved to fall years 2020 to 2022, with
            // cutoffs under 10, 11 and 12. Example: grade 11 in 2022 gives true and grade 12 in
            // 2022 gives false.
            bool need_scale = false;
            switch (in_yearAsOfFall)
            {
                case 2022:
                    if (in_gradeLvl < 12) need_scale = true;
                    break;
                case 2021:
                    if (in_gradeLvl < 11) need_scale = true;
                    break;
                case 2020:
                    if (in_gradeLvl < 10) need_scale = true;
                    break;
                default:
                    need_scale = false;
                    break;
            }
            return need_scale;
        }

        public static bool NeedSpecial1495GPAThisYear(
            int in_gradeLvl, int in_yearAsOfFall)
        {
            // Fall years 2006 to 2008 with cutoffs under 10, 11 and 12. Example: grade 9 in 2006
            // gives true and grade 10 in 2006 gives false.
            bool need_scale = false;
            switch (in_yearAsOfFall)
            {
                case 2008:
                    if (in_gradeLvl < 12) need_scale = true;
                    break;
                case 2007:
                    if (in_gradeLvl < 11) need_scale = true;
                    break;
                case 2006:
                    if (in_gradeLvl < 10) need_scale = true;
                    break;
                default:
                    need_scale = false;
                    break;
            }
            return need_scale;
        }

        public static bool NeedSpecial1789GPAThisYear(
            int in_gradeLvl, int in_yearAsOfFall)
        {
            // Same years and cutoffs as NeedSpecial1495GPAThisYear, so both return the same answer
            // for any input.
            bool need_scale = false;
            switch (in_yearAsOfFall)
            {
                case 2008:
                    if (in_gradeLvl < 12) need_scale = true;
                    break;
                case 2007:
                    if (in_gradeLvl < 11) need_scale = true;
                    break;
                case 2006:
                    if (in_gradeLvl < 10) need_scale = true;
                    break;
                default:
                    need_scale = false;
                    break;
            }
            return need_scale;
        }

        public static bool NeedSpecial1784GPAThisYear(
            int in_gradeLvl, int in_yearAsOfFall)
        {
            // Fall years 2005 to 2007 with cutoffs under 10, 11 and 12. Example: grade 11 in 2007
            // gives true and grade 11 in 2006 gives false.
            bool need_scale = false;
            switch (in_yearAsOfFall)
            {
                case 2007:
                    if (in_gradeLvl < 12) need_scale = true;
                    break;
                case 2006:
                    if (in_gradeLvl < 11) need_scale = true;
                    break;
                case 2005:
                    if (in_gradeLvl < 10) need_scale = true;
                    break;
                default:
                    need_scale = false;
                    break;
            }
            return need_scale;
        }

        public static bool NeedSpecial1674GPAThisYear(
            int in_gradeLvl, int in_yearAsOfFall)
        {
            // Fall years 2007 to 2009 with cutoffs under 10, 11 and 12. CalculateYearCumGPA uses a
            // true result for client 1674 to choose the lowered value rather than the raised one.
            bool need_scale = false;
            switch (in_yearAsOfFall)
            {
                case 2009:
                    if (in_gradeLvl < 12) need_scale = true;
                    break;
                case 2008:
                    if (in_gradeLvl < 11) need_scale = true;
                    break;
                case 2007:
                    if (in_gradeLvl < 10) need_scale = true;
                    break;
                default:
                    need_scale = false;
                    break;
            }
            return need_scale;
        }

        public static bool NeedSpecial2046GPAThisYear(
            int in_gradeLvl, int in_yearAsOfFall)
        {
            // Same years and cutoffs as NeedSpecial1784GPAThisYear. CalculateYearCumGPA uses it
            // for client 2046 to pick the raised value before the scale-1 bonus is added.
            bool need_scale = false;
            switch (in_yearAsOfFall)
            {
                case 2007:
                    if (in_gradeLvl < 12) need_scale = true;
                    break;
                case 2006:
                    if (in_gradeLvl < 11) need_scale = true;
                    break;
                case 2005:
                    if (in_gradeLvl < 10) need_scale = true;
                    break;
                default:
                    need_scale = false;
                    break;
            }
            return need_scale;
        }

        public static bool NeedSpecial2474GPAThisYear(
            int resident_status,  int in_yearAsOfFall)
        {
            // Grade level plays no part here. Only resident_status 3 with a fall year of 2008 or
            // earlier returns true. Example: status 3 in 2007 gives true; status 3 in 2009 or
            // status 1 in 2007 gives false.
            bool need_scale = false;
            
            if (resident_status == 3 && in_yearAsOfFall <= 2008)
            {

                need_scale = true;

            }
            else
            {
                need_scale = false;
            }
            return need_scale;
        }

        // Weighted GPA was allowed before 2014.  Since Spring 2014 it is no longer
        //      allowed. Some students may be grandfathered in (Senior year included)
        public static bool GrandfatheredIn1668GPA(int in_gradeLvl, int in_yearAsOfFall)
        {
            // For fall years 2014 to 2016 the grade threshold rises one level per year (10, 11,
            // 12). Before 2014 every grade returns true, and from 2017 on none does.
            bool is_grandfathered = false;
            switch (in_yearAsOfFall)
            {
                // Example: grade 12 in 2016 gives true and grade 11 in 2016 gives false, while
                // grade 11 in 2015 gives true.
                case 2016:   //Class of 2017
                    if (in_gradeLvl >= 12) is_grandfathered = true;
                    break;
                case 2015:  //Class of 2016
                    if (in_gradeLvl >= 11) is_grandfathered = true;
                    break;
                case 2014:  //Class of 2015
                    if (in_gradeLvl >= 10) is_grandfathered = true;
                    break;
                // Years after 2016 also reach this default and get false, because the only test
                // here is for years below 2014.
                default://Class of 2014 or before are all grandfathered in
                    if (in_yearAsOfFall < 2014) is_grandfathered = true;
                    break;
            }
            return is_grandfathered;
        }
        //--------------------------------------------------------------------------
        public static double GetGradeScaleValue(int grading_scale, double raised_value, double lowered_value, double grade_value)
        {
            double the_value;

            // Plain selector: scale 1 returns raised_value, scale 2 returns lowered_value, and any
            // other scale falls back to grade_value. Example: scale 2 with raised 4.5, lowered 3.5
            // and plain 4.0 gives 3.5; scale 7 gives 4.0.
            if (grading_scale == raisedScale)
                the_value = raised_value;
            else if (grading_scale == loweredScale)
                the_value = lowered_value;
            else
                the_value = grade_value;

            return the_value;
        }

        // Returns the number of rank groups (subgroups in each grade level) for the school 
        //   in the specified year as of the end of the fall semester (as represented as YY)
        public static int GetSchoolNumOfRankGroups(int grade, int client_number, int school_year_as_of_fall)
        {
            // Every student starts in one group. Only the five client numbers below can raise this
            // to 2, each for three consecutive two-digit fall years. Within those years the
            // eligible grades narrow from 10 to 12, then 11 to 12, then 12 alone.
            int how_many_groups = 1;

            // Example for client 2141: in year 9, grades 11 and 12 get 2 groups and grade 10 gets
            // 1. Year 11 gives 1 for every grade.
            if (client_number == 2141)
            {
                if (school_year_as_of_fall == 8)
                {
                    if (grade == 10 || grade == 11 || grade == 12)
                        how_many_groups = 2;
                }

                else if (school_year_as_of_fall == 9)
                {
                    if (grade == 11 || grade == 12)
                        how_many_groups = 2;
                }

                else if (school_year_as_of_fall == 10)
                {
                    if (grade == 12)
                        how_many_groups = 2;
                }
            }

            // Client 1773 follows the same pattern over fall years 7 to 9.
            if (client_number == 1773)
            {
                if (school_year_as_of_fall == 7)
                {
                    if (grade == 10 || grade == 11 || grade == 12)
                        how_many_groups = 2;
                }

                else if (school_year_as_of_fall == 8)
                {
                    if (grade == 11 || grade == 12)
                        how_many_groups = 2;
                }

                else if (school_year_as_of_fall == 9)
                {
                    if (grade == 12)
                        how_many_groups = 2;
                }
            }

            // Client 1460 uses the same years as client 2141, 8 to 10.
            if (client_number == 1460)
            {
                if (school_year_as_of_fall == 8)
                {
                    if (grade == 10 || grade == 11 || grade == 12)
                        how_many_groups = 2;
                }

                else if (school_year_as_of_fall == 9)
                {
                    if (grade == 11 || grade == 12)
                        how_many_groups = 2;
                }

                else if (school_year_as_of_fall == 10)
                {
                    if (grade == 12)
                        how_many_groups = 2;
                }
            }

            // Client 1044 follows the pattern over fall years 11 to 13.
            if (client_number == 1044)
            {
                if (school_year_as_of_fall == 11)
                {
                    if (grade == 10 || grade == 11 || grade == 12)
                        how_many_groups = 2;
                }

                else if (school_year_as_of_fall == 12)
                {
                    if (grade == 11 || grade == 12)
                        how_many_groups = 2;
                }

                else if (school_year_as_of_fall == 13)
                {
                    if (grade == 12)
                        how_many_groups = 2;

                }
            }

            // Client 1495 follows the pattern over fall years 12 to 14.
            if (client_number == 1495)
            {
                if (school_year_as_of_fall == 12)
                {
                    if (grade == 10 || grade == 11 || grade == 12)
                        how_many_groups = 2;
                }

                else if (school_year_as_of_fall == 13)
                {
                    if (grade == 11 || grade == 12)
                        how_many_groups = 2;
                }

                else if (school_year_as_of_fall == 14)
                {
                    if (grade == 12)
                        how_many_groups = 2;

                }
            }

            // The client checks are separate if statements. A client number matches at most one of
            // them, so only one block can change the result.
            return how_many_groups;
        }

        //TWO RANK GROUPS
        // Returns a new, sorted DataTable; rows are in a different order than in the table passed in.
        public static DataTable CalculateClassRankSingleGrade(DataTable dt_main)
        {

            // Rows are sorted by RankGroup, then ranked students before unranked ones, then by
            // CumGpa_ForOrdering descending, with StudentName as the last key. ToTable builds a
            // new table in that order, leaving dt_main's row order untouched. The input must
            // already have RankGroup, IsRanked, CumGpa, CumGpa_ForOrdering, StudentName, ClassRank
            // and PercentTile columns.
            DataView dv_temp = new DataView(dt_main);
            dv_temp.Sort = "RankGroup, IsRanked DESC, CumGpa_ForOrdering DESC, StudentName";
            DataTable dt_main_sorted = dv_temp.ToTable();

            // cur_rank holds the rank of the latest distinct GPA, and things_as_good counts
            // consecutive rows sharing that GPA. cur_gpa starts at 9999.99 so the first row of a
            // group is not treated as a tie.
            int cur_rank = 0;
            double cur_gpa = 9999.99;
            int things_as_good = 1;
            bool is_temp_ranked = false;
            int temp_ranked_index = 0;
            int var_current_rank_group = 0;
            int last_rank_group = 0;

            for (int i = 0; i < dt_main_sorted.Rows.Count; i++)
            {
                // The sort places each group's rows together, so groups are ranked one after
                // another in a single pass.
                var_current_rank_group = System.Convert.ToInt16(dt_main_sorted.Rows[i]["RankGroup"]);

                // A new group restarts ranking at 1. last_rank_group starts at 0, so a first group
                // numbered 0 skips this reset, but the initial values already equal the reset
                // values.
                if (var_current_rank_group != last_rank_group)
                {
                    cur_rank = 0;
                    cur_gpa = 9999.99;
                    things_as_good = 1;
                    is_temp_ranked = false;
                    temp_ranked_index = 0;
                    last_rank_group = var_current_rank_group;
                }

                // cur_gpa is taken from the previous row of the same group, so ties are detected
                // only between neighbouring rows in sort order. Right after a group change
                // is_temp_ranked is false, so the sentinel remains.
                if (is_temp_ranked)
                {
                    cur_gpa = System.Convert.ToDouble(dt_main_sorted.Rows[temp_ranked_index]["CumGpa"]);
                }

                // CumGpa, not the CumGpa_ForOrdering sort column, decides whether two neighbours
                // tie.
                double test_gpa = System.Convert.ToDouble(dt_main_sorted.Rows[i]["CumGpa"]);
                is_temp_ranked = true;
                temp_ranked_index = i;

                // Tied GPAs share a rank, and the next distinct GPA skips the tied places. Example
                // in one group: 4.0, 3.8, 3.8, 3.5 gives 1, 2, 2, 4, because after the tie
                // things_as_good is 2 and 2 + 2 = 4.
                if (test_gpa == cur_gpa)
                {
                    things_as_good += 1;
                }
                else
                {
                    cur_rank = cur_rank + things_as_good;
                    things_as_good = 1;
                }

                // The rank count includes unranked rows, but the sort puts them after every ranked
                // row of the group, so they cannot change a ranked student's number.
                if (System.Convert.ToBoolean(dt_main_sorted.Rows[i]["IsRanked"]))
                {
                    // The denominator counts only ranked rows of the current group, and it is
                    // counted again for each ranked row.
                    string filter_str = "IsRanked = 'True' AND RankGroup = " + var_current_rank_group;

                    int num_rows = dt_main_sorted.Select(filter_str).Length;
                    dt_main_sorted.Rows[i]["ClassRank"] = cur_rank + "/" + num_rows;	// e.g. 15/300	which is rank
                    // Percentile is truncate((1 − rank/count + 0.5/count) × 100). Example: rank 15
                    // of 300 gives 0.95167, so 95. Rank 300 of 300 gives 0.17, so 0. A lone ranked
                    // student, 1 of 1, gets 50.
                    int percentile = System.Convert.ToInt32(System.Math.Truncate((1.0 - ((double)(cur_rank) / (double)(num_rows)) + 0.5 / num_rows) * 100));
                    dt_main_sorted.Rows[i]["PercentTile"] = percentile;
                }
                else
                {
                    // PercentTile receives an empty string here and an int above, so the column's
                    // type must accept both.
                    dt_main_sorted.Rows[i]["ClassRank"] = "Unable to Rank";
                    dt_main_sorted.Rows[i]["PercentTile"] = "";
                }
            }
            return dt_main_sorted;
        }

        public static int GetStudentClassRankGroup(int grade, int client_number, int school_year_as_of_fall, int transported, int resident_status)
        {

            // Returns 0 unless one client-specific condition holds, and then 1. Each condition
            // also requires GetSchoolNumOfRankGroups to report more than one group for the
            // student's grade, so only the grades it splits in that year can get 1.
            int rank_group = 0;

            // TWO RANK GROUPS

            // Uses the "Transported" field
            if (client_number == 2141)
            {
                // Client 2141 tests the transported value 9. Example: year 9, grade 11,
                // transported 9 gives 1. Grade 10 in the same year gives 0, because only one group
                // exists for grade 10 that year.
                if ((school_year_as_of_fall >= 8) && (school_year_as_of_fall <= 10) && (transported == 9) && (GetSchoolNumOfRankGroups(grade, client_number, school_year_as_of_fall) > 1))
                    rank_group = 1;
            }

            // "resident_status" = 1 is in district and = 2 is out of district. 
            if (client_number == 1773)
            {
                if ((school_year_as_of_fall >= 7) && (school_year_as_of_fall <= 9) && (resident_status == 2) && (GetSchoolNumOfRankGroups(grade, client_number, school_year_as_of_fall) > 1))
                    rank_group = 1;
            }

            if (client_number == 1460)
            {
                // Client 1460 puts resident_status 1 in group 1, whereas clients 1773 and 1044 use
                // status 2.
                if ((school_year_as_of_fall >= 8) && (school_year_as_of_fall <= 10) && (resident_status == 1) && (GetSchoolNumOfRankGroups(grade, client_number, school_year_as_of_fall) > 1))
                    rank_group = 1;
            }

            if (client_number == 1044)
            {
                // Client 1044 uses resident_status 2 over years 11 to 13, matching its entry in
                // GetSchoolNumOfRankGroups.
                if ((school_year_as_of_fall >= 11) && (school_year_as_of_fall <= 13) && (resident_status == 2) && (GetSchoolNumOfRankGroups(grade, client_number, school_year_as_of_fall) > 1))
                    rank_group = 1;
            }

            if (client_number == 1495)
            {
                // Client 1495 uses resident_status 1 over years 12 to 14.
                if ((school_year_as_of_fall >= 12) && (school_year_as_of_fall <= 14) && (resident_status == 1) && (GetSchoolNumOfRankGroups(grade, client_number, school_year_as_of_fall) > 1))
                    rank_group = 1;
            }

            // Every other client, and any year or grade outside the listed ranges, stays in group
            // 0.
            return rank_group;
        }

     
        /// <summary>
        /// Returns the weighted GPA of dt_student_grades for theGPAterm, optionally merged with
        /// previous totals, and hands back the totals and a per-grade detail table through out
        /// parameters. Each row must supply CourseNum, CourseTermType, Weight, GradingScale,
        /// GpaVal, TermCode, the Is* flags and eighteen *Grade line numbers. dt_grade_values needs
        /// a row for every line number that gets looked up.
        /// </summary>
        public static double CalculateYearCumGPA(bool AllowRaisedScores, bool IsCumulative, DataTable dt_student_grades, DataTable dt_grade_values,
             int student_grade, int theGPAterm, int client_number, int school_specs_year, int resident_status,
             double previous_grade_points, double previous_credits_attempted, int previous_num_raised_grades,
             out bool HasIncomplete, out double total_grade_points, out double total_credits_attempted, out DataTable dt_gpa_source, int roundPlaces)
        {
            // final_value_index holds the grade line number under examination. It carries over
            // between courses, but the grade-type switch assigns it before every lookup, because
            // each code the term switches produce has a case there.
            int final_value_index = new int();
            string _name = "";
            double _val = 0;
            int numOfRaised = 0;
            // c is the grade points of the current detail row only. total_points and
            // credits_attempted accumulate over all courses.
            double c = 0;
            double credits_attempted = 0;
            double grade_values = 0;
            double final_weighted_GPA = 0;
            double earned_credits = 0;
            double total_points = 0;
            int i;
            // HasIncomplete starts false and becomes true as soon as one selected grade line
            // counts as incomplete.
            HasIncomplete = false;
            int num_incomplete_grades = 0;

            // grade_types[0] is the number of grades used; grade_types[1..] are the grade types
            int[] grade_types = { 1, 0, 0, 0, 0, 0 };
            // term_codes[1..] are the term codes matching grade_types[1..]
            int[] term_codes = new int[6];

            // Checked once per call. Without a CourseName column, every detail row shows "--" as
            // the course name.
            bool dt_has_CourseName = false;

            foreach (System.Data.DataColumn dc in dt_student_grades.Columns)
            {
                if (dc.ColumnName.Equals("CourseName"))
                {
                    dt_has_CourseName = true;
                    break;
                }
            }

            // The detail table gets one row per selected grade, or one row per course left out by
            // GpaVal. Numeric columns sit beside N3-formatted strings, and the table is copied to
            // dt_gpa_source at the end.
            DataTable dt_gpa_source_holder = new DataTable();

            DataColumn dc_new;
            dc_new = new DataColumn();
            dc_new.DataType = System.Type.GetType("System.Int32");
            dc_new.ColumnName = "TermCode";
            dt_gpa_source_holder.Columns.Add(dc_new);

            dc_new = new DataColumn();
            dc_new.DataType = System.Type.GetType("System.String");
            dc_new.ColumnName = "TermCodeDesc";
            dt_gpa_source_holder.Columns.Add(dc_new);

            dc_new = new DataColumn();
            dc_new.DataType = System.Type.GetType("System.Int32");
            dc_new.ColumnName = "CourseNumber";
            dt_gpa_source_holder.Columns.Add(dc_new);

            dc_new = new DataColumn();
            dc_new.DataType = System.Type.GetType("System.String");
            dc_new.ColumnName = "CourseName";
            dt_gpa_source_holder.Columns.Add(dc_new);

            dc_new = new DataColumn();
            dc_new.DataType = System.Type.GetType("System.Double");
            dc_new.ColumnName = "Weight";
            dt_gpa_source_holder.Columns.Add(dc_new);

            dc_new = new DataColumn();
            dc_new.DataType = System.Type.GetType("System.String");
            dc_new.ColumnName = "WeightFormatted";
            dt_gpa_source_holder.Columns.Add(dc_new);

            dc_new = new DataColumn();
            dc_new.DataType = System.Type.GetType("System.String");
            dc_new.ColumnName = "CourseGrade";
            dt_gpa_source_holder.Columns.Add(dc_new);

            dc_new = new DataColumn();
            dc_new.DataType = System.Type.GetType("System.Double");
            dc_new.ColumnName = "GradeValue";
            dt_gpa_source_holder.Columns.Add(dc_new);

            dc_new = new DataColumn();
            dc_new.DataType = System.Type.GetType("System.String");
            dc_new.ColumnName = "GradeValueFormatted";
            dt_gpa_source_holder.Columns.Add(dc_new);

            dc_new = new DataColumn();
            dc_new.DataType = System.Type.GetType("System.Double");
            dc_new.ColumnName = "EffectiveWeight";
            dt_gpa_source_holder.Columns.Add(dc_new);

            dc_new = new DataColumn();
            dc_new.DataType = System.Type.GetType("System.String");
            dc_new.ColumnName = "EffectiveWeightFormatted";
            dt_gpa_source_holder.Columns.Add(dc_new);

            dc_new = new DataColumn();
            dc_new.DataType = System.Type.GetType("System.Double");
            dc_new.ColumnName = "GradePoints";
            dt_gpa_source_holder.Columns.Add(dc_new);

            dc_new = new DataColumn();
            dc_new.DataType = System.Type.GetType("System.String");
            dc_new.ColumnName = "GradePointsFormatted";
            dt_gpa_source_holder.Columns.Add(dc_new);

            dc_new = new DataColumn();
            dc_new.DataType = System.Type.GetType("System.Boolean");
            dc_new.ColumnName = "HasIncomplete";
            dt_gpa_source_holder.Columns.Add(dc_new);

            dc_new = new DataColumn();
            dc_new.DataType = System.Type.GetType("System.Double");
            dc_new.ColumnName = "CreditsAttempted";
            dt_gpa_source_holder.Columns.Add(dc_new);

            dc_new = new DataColumn();
            dc_new.DataType = System.Type.GetType("System.Int32");
            dc_new.ColumnName = "NotInGPAReason";  //0=in gpa; 1=term not in gpa; 2=incomplete or grade not in gpa
            dt_gpa_source_holder.Columns.Add(dc_new);

            dc_new = new DataColumn();
            dc_new.DataType = System.Type.GetType("System.String");
            // Filled only when the input table has CourseNumDisplay; otherwise the column stays
            // DBNull.
            dc_new.ColumnName = "CourseNumberDisplay";
            dt_gpa_source_holder.Columns.Add(dc_new);

            // With theGPAterm none the course loop is skipped. The result then comes only from
            // previous totals when IsCumulative, and is 0 otherwise.
            if (theGPAterm != none)
            {
                for (i = 0; i < dt_student_grades.Rows.Count; i++)
                {
                    // divider gives the share of the course weight that one selected subterm grade
                    // carries. It resets to 1 per course, and branches raise it where a subterm
                    // grade covers part of the course. Example: a year course graded in quarters
                    // gives weight/4 per quarter grade.
                    int divider = 1;

                    // Each course starts with one grade type, and branches set the count to 2 or 3
                    // for several subterm grades, or to 0 to skip the course. Entries 1 to 3 of
                    // grade_types and term_codes may hold values from an earlier course, but only
                    // the first grade_types[0] entries are read.
                    grade_types[0] = 1;

                    // All these columns are converted for every row, even when the course is later
                    // skipped. A DBNull in any of them makes Convert throw.
                    int coursenumber = Convert.ToInt32(dt_student_grades.Rows[i]["CourseNum"]);
                    int class_term_time = System.Convert.ToInt32((dt_student_grades.Rows[i]["CourseTermType"]));
                    double course_weight = System.Convert.ToDouble(dt_student_grades.Rows[i]["Weight"]);
                    int grading_scale = System.Convert.ToInt32(dt_student_grades.Rows[i]["GradingScale"]);
                    int course_gpa_val = System.Convert.ToInt32(dt_student_grades.Rows[i]["GpaVal"]);
                    int course_section_term_code = System.Convert.ToInt32(dt_student_grades.Rows[i]["TermCode"]);
                    bool is_term_exam = System.Convert.ToBoolean(dt_student_grades.Rows[i]["IsTermExam"]);
                    bool is_year_grade = System.Convert.ToBoolean(dt_student_grades.Rows[i]["IsYearSem1Gr"]);
                    bool is_term_grade = System.Convert.ToBoolean(dt_student_grades.Rows[i]["IsTermGrade"]);
                    bool is_subterm_1_grade = System.Convert.ToBoolean(dt_student_grades.Rows[i]["IsSubTerm1Gr"]);
                    bool is_subterm_3_grade = System.Convert.ToBoolean(dt_student_grades.Rows[i]["IsSubTerm3Gr"]);

                    // These are grade line numbers, keys into dt_grade_values.LineNumber, not
                    // grade values; the value is looked up later.
                    int sem1Final = System.Convert.ToInt32(dt_student_grades.Rows[i]["Sem1Grade"]);
                    int sem2Final = System.Convert.ToInt32(dt_student_grades.Rows[i]["Sem2Grade"]);
                    int qtr1Final = System.Convert.ToInt32(dt_student_grades.Rows[i]["Qtr1Grade"]);
                    int qtr2Final = System.Convert.ToInt32(dt_student_grades.Rows[i]["Qtr2Grade"]);
                    int qtr3Final = System.Convert.ToInt32(dt_student_grades.Rows[i]["Qtr3Grade"]);
                    int qtr4Final = System.Convert.ToInt32(dt_student_grades.Rows[i]["Qtr4Grade"]);
                    int tri1Final = System.Convert.ToInt32(dt_student_grades.Rows[i]["Tri1Grade"]);
                    int tri2Final = System.Convert.ToInt32(dt_student_grades.Rows[i]["Tri2Grade"]);
                    int tri3Final = System.Convert.ToInt32(dt_student_grades.Rows[i]["Tri3Grade"]);
                    int hex1Final = System.Convert.ToInt32(dt_student_grades.Rows[i]["Hex1Grade"]);
                    int hex2Final = System.Convert.ToInt32(dt_student_grades.Rows[i]["Hex2Grade"]);
                    int hex3Final = System.Convert.ToInt32(dt_student_grades.Rows[i]["Hex3Grade"]);
                    int hex4Final = System.Convert.ToInt32(dt_student_grades.Rows[i]["Hex4Grade"]);
                    int hex5Final = System.Convert.ToInt32(dt_student_grades.Rows[i]["Hex5Grade"]);
                    int hex6Final = System.Convert.ToInt32(dt_student_grades.Rows[i]["Hex6Grade"]);
                    int examFinal = System.Convert.ToInt32(dt_student_grades.Rows[i]["ExamGrade"]);
                    int yearFinal = System.Convert.ToInt32(dt_student_grades.Rows[i]["YearGrade"]);
                    int summerFinal = System.Convert.ToInt32(dt_student_grades.Rows[i]["SummerGrade"]);

                    // The flag is set only when a Sem1GradeName column exists, and then all
                    // eighteen *GradeName columns are read. Without it the names stay empty, so a
                    // course left out by GpaVal shows a blank grade.
                    bool HasSummer = false;
                    foreach (System.Data.DataColumn dc in dt_student_grades.Columns)
                    {
                        if (dc.ColumnName.Equals("Sem1GradeName"))
                        {
                            HasSummer = true;
                        }
                    }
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
                    if (HasSummer)
                    { 
                        Sem1GradeName = Convert.ToString(dt_student_grades.Rows[i]["Sem1GradeName"]);
                        Sem2GradeName = Convert.ToString(dt_student_grades.Rows[i]["Sem2GradeName"]);
                        Qtr1GradeName = Convert.ToString(dt_student_grades.Rows[i]["Qtr1GradeName"]);
                        Qtr2GradeName = Convert.ToString(dt_student_grades.Rows[i]["Qtr2GradeName"]);
                        Qtr3GradeName = Convert.ToString(dt_student_grades.Rows[i]["Qtr3GradeName"]);
                        Qtr4GradeName = Convert.ToString(dt_student_grades.Rows[i]["Qtr4GradeName"]);
                        Tri1GradeName = Convert.ToString(dt_student_grades.Rows[i]["Tri1GradeName"]);
                        Tri2GradeName = Convert.ToString(dt_student_grades.Rows[i]["Tri2GradeName"]);
                        Tri3GradeName = Convert.ToString(dt_student_grades.Rows[i]["Tri3GradeName"]);
                        Hex1GradeName = Convert.ToString(dt_student_grades.Rows[i]["Hex1GradeName"]);
                        Hex2GradeName = Convert.ToString(dt_student_grades.Rows[i]["Hex2GradeName"]);
                        Hex3GradeName = Convert.ToString(dt_student_grades.Rows[i]["Hex3GradeName"]);
                        Hex4GradeName = Convert.ToString(dt_student_grades.Rows[i]["Hex4GradeName"]);
                        Hex5GradeName = Convert.ToString(dt_student_grades.Rows[i]["Hex5GradeName"]);
                        Hex6GradeName = Convert.ToString(dt_student_grades.Rows[i]["Hex6GradeName"]);
                        ExamGradeName = Convert.ToString(dt_student_grades.Rows[i]["ExamGradeName"]);
                        YearGradeName = Convert.ToString(dt_student_grades.Rows[i]["YearGradeName"]);
                        SummerGradeName = Convert.ToString(dt_student_grades.Rows[i]["SummerGradeName"]);
                    }
                    // Example, cumulative: GpaVal 10 counts for a grade-11 student but not for a
                    // grade-9 one, and 13 or 14 never counts. Non-cumulative: only 14 is left out,
                    // so 13 and any grade threshold still count.
                    bool bAsPerScheme;

                    if (IsCumulative)
                        // If the class level is greater/equal to the gpa min level, 
                        //		  then process assuming grade NOT to be excluded.
                        bAsPerScheme = (course_gpa_val != CourseGpaVal_NonCum)
                                        && (student_grade >= course_gpa_val)
                                        && !(course_gpa_val == CourseGpaVal_None);
                    else
                        // If Non_cum, then process assuming grade IS to be included.
                        bAsPerScheme = !(course_gpa_val == CourseGpaVal_None);

                    // Determine which grades of the course section are used for the GPA term
                    switch (theGPAterm)
                    {

                        // GPA term Qtr1 uses only grades from the first quarter of a course. Hex1
                        // and Qtr1 sections use their own grade at divider 1. Tri1 and Sem1
                        // sections use only their first subterm grade, and the divider reflects
                        // how many such parts make up the whole course.
                        case Qtr1:
                            switch (course_section_term_code)
                            {
                                case Hex1:
                                    grade_types[1] = HEX1_GRADE;
                                    term_codes[1] = Hex1;
                                    break;
                                case Qtr1:
                                    grade_types[1] = QTR1_GRADE;
                                    term_codes[1] = Qtr1;
                                    break;
                                case Tri1:
                                    // A Tri1 section of a YrTris course counts its Hex1 grade at a
                                    // sixth of the weight, and a standalone Tri1 section counts it
                                    // at half. Example: weight 1.5 gives 0.25 or 0.75. Without the
                                    // first-subterm flag, the course is skipped.
                                    if (class_term_time == YrTris)
                                    {
                                        if (is_subterm_1_grade)
                                        {
                                            grade_types[1] = HEX1_GRADE;
                                            term_codes[1] = Hex1;
                                            divider = 6;
                                        }
                                        else
                                            grade_types[0] = 0;
                                    }
                                    else if (is_subterm_1_grade)
                                    {
                                        grade_types[1] = HEX1_GRADE;
                                        term_codes[1] = Hex1;
                                        divider = 2;
                                    }
                                    else
                                        grade_types[0] = 0;
                                    break;
                                case Sem1:
                                    // is_subterm_3_grade chooses hexes over quarters. A Sem1
                                    // section with three subterms counts Hex1 (divider 6 in a Year
                                    // course, 3 otherwise). With two subterms it counts Qtr1
                                    // (divider 4 or 2).
                                    if (class_term_time == Year)
                                    {
                                        if (is_subterm_1_grade)
                                        {
                                            if ((is_subterm_3_grade))
                                            {
                                                grade_types[1] = HEX1_GRADE;
                                                term_codes[1] = Hex1;
                                                divider = 6;
                                            }
                                            else
                                            {
                                                grade_types[1] = QTR1_GRADE;
                                                term_codes[1] = Qtr1;
                                                divider = 4;
                                            }
                                        }
                                        else
                                            grade_types[0] = 0;
                                    }
                                    else if (is_subterm_1_grade)
                                    {
                                        if ((is_subterm_3_grade))
                                        {
                                            grade_types[1] = HEX1_GRADE;
                                            term_codes[1] = Hex1;
                                            divider = 3;
                                        }
                                        else
                                        {
                                            grade_types[1] = QTR1_GRADE;
                                            term_codes[1] = Qtr1;
                                            divider = 2;
                                        }
                                    }
                                    else
                                        grade_types[0] = 0;
                                    break;
                                default:
                                    grade_types[0] = 0;
                                    break;
                            }
                            break;

                        // Sem1, Qtr2 and Hex3 share one mapping. Whole-term Hex1 to Hex3 and Qtr1
                        // to Qtr2 sections use their own grade. Tri1 uses its term grade or both
                        // hex subgrades, Tri2 only its first hex subgrade, and Sem1 its semester
                        // grade or its quarter or hex subgrades.
                        case Sem1:
                        case Qtr2:
                        case Hex3:
                            switch (course_section_term_code)
                            {
                                case Hex1:
                                    grade_types[1] = HEX1_GRADE;
                                    term_codes[1] = Hex1;
                                    break;
                                case Hex2:
                                    grade_types[1] = HEX2_GRADE;
                                    term_codes[1] = Hex2;
                                    break;
                                case Hex3:
                                    grade_types[1] = HEX3_GRADE;
                                    term_codes[1] = Hex3;
                                    break;
                                case Qtr1:
                                    grade_types[1] = QTR1_GRADE;
                                    term_codes[1] = Qtr1;
                                    break;
                                case Qtr2:
                                    grade_types[1] = QTR2_GRADE;
                                    term_codes[1] = Qtr2;
                                    break;
                                case Tri1:
                                    // For a Tri1 section, a term grade counts once. Otherwise Hex1
                                    // and Hex2 each add a detail row at weight/6 in a YrTris
                                    // course, or weight/2 otherwise. Example: weight 1.2 in a
                                    // YrTris course gives 0.2 per hex, 0.4 in total.
                                    if (class_term_time == YrTris)
                                    {
                                        if ((is_term_grade))
                                        {
                                            grade_types[1] = TRI1_GRADE;
                                            term_codes[1] = Tri1;
                                            divider = 3;
                                        }
                                        else if (is_subterm_1_grade)
                                        {
                                            grade_types[0] = 2;
                                            grade_types[1] = HEX1_GRADE;
                                            term_codes[1] = Hex1;
                                            grade_types[2] = HEX2_GRADE;
                                            term_codes[2] = Hex2;
                                            divider = 6;
                                        }
                                        else
                                            grade_types[0] = 0;
                                    }
                                    else
                                    {
                                        if ((is_term_grade))
                                        {
                                            grade_types[1] = TRI1_GRADE;
                                            term_codes[1] = Tri1;
                                        }
                                        else if (is_subterm_1_grade)
                                        {
                                            grade_types[0] = 2;
                                            grade_types[1] = HEX1_GRADE;
                                            term_codes[1] = Hex1;
                                            grade_types[2] = HEX2_GRADE;
                                            term_codes[2] = Hex2;
                                            divider = 2;
                                        }
                                        else
                                            grade_types[0] = 0;
                                    }
                                    break;
                                // Only the first part of a Tri2 section falls in this term, so
                                // Hex3 is the only grade counted, at divider 6 in a YrTris course
                                // and 2 otherwise.
                                case Tri2:
                                    if (class_term_time == YrTris)
                                    {
                                        if (is_subterm_1_grade)
                                        {
                                            grade_types[1] = HEX3_GRADE;
                                            term_codes[1] = Hex3;
                                            divider = 6;
                                        }
                                        else
                                            grade_types[0] = 0;
                                    }
                                    else if (is_subterm_1_grade)
                                    {
                                        grade_types[1] = HEX3_GRADE;
                                        term_codes[1] = Hex3;
                                        divider = 2;
                                    }
                                    else
                                        grade_types[0] = 0;
                                    break;
                                // A Year course's Sem1 term grade counts at half weight, and a
                                // semester-only section's at full weight. Subterm grades count as
                                // three hexes (divider 6 or 3) or two quarters (divider 4 or 2).
                                // Example: a quarter-graded Year course of weight 1.0 gives Qtr1
                                // and Qtr2 rows of 0.25 each.
                                case Sem1:
                                    if (class_term_time == Year)
                                    {
                                        if ((is_term_grade))
                                        {
                                            grade_types[1] = SEM1_GRADE;
                                            term_codes[1] = Sem1;
                                            divider = 2;
                                        }
                                        else if (is_subterm_1_grade)
                                        {
                                            if ((is_subterm_3_grade))
                                            {
                                                grade_types[0] = 3;
                                                grade_types[1] = HEX1_GRADE;
                                                term_codes[1] = Hex1;
                                                grade_types[2] = HEX2_GRADE;
                                                term_codes[2] = Hex2;
                                                grade_types[3] = HEX3_GRADE;
                                                term_codes[3] = Hex3;
                                                divider = 6;
                                            }
                                            else
                                            {
                                                grade_types[0] = 2;
                                                grade_types[1] = QTR1_GRADE;
                                                term_codes[1] = Qtr1;
                                                grade_types[2] = QTR2_GRADE;
                                                term_codes[2] = Qtr2;
                                                divider = 4;
                                            }
                                        }
                                        else
                                            grade_types[0] = 0;
                                    }
                                    else
                                    {
                                        if ((is_term_grade))
                                        {
                                            grade_types[1] = SEM1_GRADE;
                                            term_codes[1] = Sem1;
                                        }
                                        else if (is_subterm_1_grade)
                                        {
                                            if ((is_subterm_3_grade))
                                            {
                                                grade_types[0] = 3;
                                                grade_types[1] = HEX1_GRADE;
                                                term_codes[1] = Hex1;
                                                grade_types[2] = HEX2_GRADE;
                                                term_codes[2] = Hex2;
                                                grade_types[3] = HEX3_GRADE;
                                                term_codes[3] = Hex3;
                                                divider = 3;
                                            }
                                            else
                                            {
                                                grade_types[0] = 2;
                                                grade_types[1] = QTR1_GRADE;
                                                term_codes[1] = Qtr1;
                                                grade_types[2] = QTR2_GRADE;
                                                term_codes[2] = Qtr2;
                                                divider = 2;
                                            }
                                        }
                                        else
                                            grade_types[0] = 0;
                                    }
                                    break;
                                default:
                                    grade_types[0] = 0;
                                    break;
                            }
                            break;

                        // Qtr3 extends the Sem1 mapping. It adds Hex4 and Qtr3 sections and a
                        // complete Tri2 section (term grade, or Hex3 plus Hex4). From a Sem2
                        // section it takes only the first subterm grade.
                        case Qtr3:
                            switch (course_section_term_code)
                            {
                                case Hex1:
                                    grade_types[1] = HEX1_GRADE;
                                    term_codes[1] = Hex1;
                                    break;
                                case Hex2:
                                    grade_types[1] = HEX2_GRADE;
                                    term_codes[1] = Hex2;
                                    break;
                                case Hex3:
                                    grade_types[1] = HEX3_GRADE;
                                    term_codes[1] = Hex3;
                                    break;
                                case Hex4:
                                    grade_types[1] = HEX4_GRADE;
                                    term_codes[1] = Hex4;
                                    break;
                                case Qtr1:
                                    grade_types[1] = QTR1_GRADE;
                                    term_codes[1] = Qtr1;
                                    break;
                                case Qtr2:
                                    grade_types[1] = QTR2_GRADE;
                                    term_codes[1] = Qtr2;
                                    break;
                                case Qtr3:
                                    grade_types[1] = QTR3_GRADE;
                                    term_codes[1] = Qtr3;
                                    break;
                                case Tri1:
                                    if (class_term_time == YrTris)
                                    {
                                        if ((is_term_grade))
                                        {
                                            grade_types[1] = TRI1_GRADE;
                                            term_codes[1] = Tri1;
                                            divider = 3;
                                        }
                                        else if (is_subterm_1_grade)
                                        {
                                            grade_types[0] = 2;
                                            grade_types[1] = HEX1_GRADE;
                                            term_codes[1] = Hex1;
                                            grade_types[2] = HEX2_GRADE;
                                            term_codes[2] = Hex2;
                                            divider = 6;
                                        }
                                        else
                                            grade_types[0] = 0;
                                    }
                                    else
                                    {
                                        if ((is_term_grade))
                                        {
                                            grade_types[1] = TRI1_GRADE;
                                            term_codes[1] = Tri1;
                                        }
                                        else if (is_subterm_1_grade)
                                        {
                                            grade_types[0] = 2;
                                            grade_types[1] = HEX1_GRADE;
                                            term_codes[1] = Hex1;
                                            grade_types[2] = HEX2_GRADE;
                                            term_codes[2] = Hex2;
                                            divider = 2;
                                        }
                                        else
                                            grade_types[0] = 0;
                                    }
                                    break;
                                case Tri2:
                                    if (class_term_time == YrTris)
                                    {
                                        if ((is_term_grade))
                                        {
                                            grade_types[1] = TRI2_GRADE;
                                            term_codes[1] = Tri2;
                                            divider = 3;
                                        }
                                        else if (is_subterm_1_grade)
                                        {
                                            grade_types[0] = 2;
                                            grade_types[1] = HEX3_GRADE;
                                            term_codes[1] = Hex3;
                                            grade_types[2] = HEX4_GRADE;
                                            term_codes[2] = Hex4;
                                            divider = 6;
                                        }
                                        else
                                            grade_types[0] = 0;
                                    }
                                    else
                                    {
                                        if ((is_term_grade))
                                        {
                                            grade_types[1] = TRI2_GRADE;
                                            term_codes[1] = Tri2;
                                        }
                                        else if (is_subterm_1_grade)
                                        {
                                            grade_types[0] = 2;
                                            grade_types[1] = HEX3_GRADE;
                                            term_codes[1] = Hex3;
                                            grade_types[2] = HEX4_GRADE;
                                            term_codes[2] = Hex4;
                                            divider = 2;
                                        }
                                        else
                                            grade_types[0] = 0;
                                    }
                                    break;
                                case Sem1:
                                    if (class_term_time == Year)
                                    {
                                        if ((is_term_grade))
                                        {
                                            grade_types[1] = SEM1_GRADE;
                                            term_codes[1] = Sem1;
                                            divider = 2;
                                        }
                                        else if (is_subterm_1_grade)
                                        {
                                            if ((is_subterm_3_grade))
                                            {
                                                grade_types[0] = 3;
                                                grade_types[1] = HEX1_GRADE;
                                                term_codes[1] = Hex1;
                                                grade_types[2] = HEX2_GRADE;
                                                term_codes[2] = Hex2;
                                                grade_types[3] = HEX3_GRADE;
                                                term_codes[3] = Hex3;
                                                divider = 6;
                                            }
                                            else
                                            {
                                                grade_types[0] = 2;
                                                grade_types[1] = QTR1_GRADE;
                                                term_codes[1] = Qtr1;
                                                grade_types[2] = QTR2_GRADE;
                                                term_codes[2] = Qtr2;
                                                divider = 4;
                                            }
                                        }
                                        else
                                            grade_types[0] = 0;
                                    }
                                    else
                                    {
                                        if ((is_term_grade))
                                        {
                                            grade_types[1] = SEM1_GRADE;
                                            term_codes[1] = Sem1;
                                        }
                                        else if (is_subterm_1_grade)
                                        {
                                            if ((is_subterm_3_grade))
                                            {
                                                grade_types[0] = 3;
                                                grade_types[1] = HEX1_GRADE;
                                                term_codes[1] = Hex1;
                                                grade_types[2] = HEX2_GRADE;
                                                term_codes[2] = Hex2;
                                                grade_types[3] = HEX3_GRADE;
                                                term_codes[3] = Hex3;
                                                divider = 3;
                                            }
                                            else
                                            {
                                                grade_types[0] = 2;
                                                grade_types[1] = QTR1_GRADE;
                                                term_codes[1] = Qtr1;
                                                grade_types[2] = QTR2_GRADE;
                                                term_codes[2] = Qtr2;
                                                divider = 2;
                                            }
                                        }
                                        else
                                            grade_types[0] = 0;
                                    }
                                    break;
                                // From a Sem2 section only Hex4 or Qtr3 counts, as a single row.
                                // The divider is 6 or 4 in a Year course and 3 or 2 otherwise.
                                case Sem2:
                                    if (class_term_time == Year)
                                    {
                                        if (is_subterm_1_grade)
                                        {
                                            if ((is_subterm_3_grade))
                                            {
                                                grade_types[1] = HEX4_GRADE;
                                                term_codes[1] = Hex4;
                                                divider = 6;
                                            }
                                            else
                                            {
                                                grade_types[1] = QTR3_GRADE;
                                                term_codes[1] = Qtr3;
                                                divider = 4;
                                            }
                                        }
                                        else
                                            grade_types[0] = 0;
                                    }
                                    else if (is_subterm_1_grade)
                                    {
                                        if ((is_subterm_3_grade))
                                        {
                                            grade_types[1] = HEX4_GRADE;
                                            term_codes[1] = Hex4;
                                            divider = 3;
                                        }
                                        else
                                        {
                                            grade_types[1] = QTR3_GRADE;
                                            term_codes[1] = Qtr3;
                                            divider = 2;
                                        }
                                    }
                                    else
                                        grade_types[0] = 0;
                                    break;
                                default:
                                    grade_types[0] = 0;
                                    break;
                            }
                            break;

                        // End-of-year GPA terms share one mapping in which every section's full
                        // set of grades counts, and YEAR_GRADE becomes possible.
                        case Sem2:
                        case Qtr4:
                        case Tri3:
                        case Hex6:
                        case Summer:
                            switch (course_section_term_code)
                            {
                                case Hex1:
                                    grade_types[1] = HEX1_GRADE;
                                    term_codes[1] = Hex1;
                                    break;
                                case Hex2:
                                    grade_types[1] = HEX2_GRADE;
                                    term_codes[1] = Hex2;
                                    break;
                                case Hex3:
                                    grade_types[1] = HEX3_GRADE;
                                    term_codes[1] = Hex3;
                                    break;
                                case Hex4:
                                    grade_types[1] = HEX4_GRADE;
                                    term_codes[1] = Hex4;
                                    break;
                                case Hex5:
                                    grade_types[1] = HEX5_GRADE;
                                    term_codes[1] = Hex5;
                                    break;
                                case Hex6:
                                    grade_types[1] = HEX6_GRADE;
                                    term_codes[1] = Hex6;
                                    break;
                                case Qtr1:
                                    grade_types[1] = QTR1_GRADE;
                                    term_codes[1] = Qtr1;
                                    break;
                                case Qtr2:
                                    grade_types[1] = QTR2_GRADE;
                                    term_codes[1] = Qtr2;
                                    break;
                                case Qtr3:
                                    grade_types[1] = QTR3_GRADE;
                                    term_codes[1] = Qtr3;
                                    break;
                                case Qtr4:
                                    grade_types[1] = QTR4_GRADE;
                                    term_codes[1] = Qtr4;
                                    break;
                                case Tri1:
                                    if (class_term_time == YrTris)
                                    {
                                        // Rows flagged IsYearSem1Gr are skipped here, as are those
                                        // of Tri2 and of a Year course's Sem1. The year grade is
                                        // counted only from the Tri3 or Sem2 row below.
                                        if ((is_year_grade))
                                            grade_types[0] = 0;
                                        else if ((is_term_grade))
                                        {
                                            grade_types[1] = TRI1_GRADE;
                                            term_codes[1] = Tri1;
                                            divider = 3;
                                        }
                                        else if (is_subterm_1_grade)
                                        {
                                            grade_types[0] = 2;
                                            grade_types[1] = HEX1_GRADE;
                                            term_codes[1] = Hex1;
                                            grade_types[2] = HEX2_GRADE;
                                            term_codes[2] = Hex2;
                                            divider = 6;
                                        }
                                        else
                                            grade_types[0] = 0;
                                    }
                                    else
                                    {
                                        if ((is_term_grade))
                                        {
                                            grade_types[1] = TRI1_GRADE;
                                            term_codes[1] = Tri1;
                                        }
                                        else if (is_subterm_1_grade)
                                        {
                                            grade_types[0] = 2;
                                            grade_types[1] = HEX1_GRADE;
                                            term_codes[1] = Hex1;
                                            grade_types[2] = HEX2_GRADE;
                                            term_codes[2] = Hex2;
                                            divider = 2;
                                        }
                                        else
                                            grade_types[0] = 0;
                                    }
                                    break;
                                case Tri2:
                                    if (class_term_time == YrTris)
                                    {
                                        if ((is_year_grade))
                                            grade_types[0] = 0;
                                        else if ((is_term_grade))
                                        {
                                            grade_types[1] = TRI2_GRADE;
                                            term_codes[1] = Tri2;
                                            divider = 3;
                                        }
                                        else if (is_subterm_1_grade)
                                        {
                                            grade_types[0] = 2;
                                            grade_types[1] = HEX3_GRADE;
                                            term_codes[1] = Hex3;
                                            grade_types[2] = HEX4_GRADE;
                                            term_codes[2] = Hex4;
                                            divider = 6;
                                        }
                                        else
                                            grade_types[0] = 0;
                                    }
                                    else
                                    {
                                        if ((is_term_grade))
                                        {
                                            grade_types[1] = TRI2_GRADE;
                                            term_codes[1] = Tri2;
                                        }
                                        else if (is_subterm_1_grade)
                                        {
                                            grade_types[0] = 2;
                                            grade_types[1] = HEX3_GRADE;
                                            term_codes[1] = Hex3;
                                            grade_types[2] = HEX4_GRADE;
                                            term_codes[2] = Hex4;
                                            divider = 2;
                                        }
                                        else
                                            grade_types[0] = 0;
                                    }
                                    break;
                                // On the Tri3 row of a YrTris course flagged IsYearSem1Gr,
                                // YEAR_GRADE counts at full weight (divider stays 1) in place of
                                // any trimester grade.
                                case Tri3:
                                    if (class_term_time == YrTris)
                                    {
                                        if ((is_year_grade))
                                        {
                                            grade_types[1] = YEAR_GRADE;
                                            term_codes[1] = Year;
                                        }
                                        else if ((is_term_grade))
                                        {
                                            grade_types[1] = TRI3_GRADE;
                                            term_codes[1] = Tri3;
                                            divider = 3;
                                        }
                                        else if (is_subterm_1_grade)
                                        {
                                            grade_types[0] = 2;
                                            grade_types[1] = HEX5_GRADE;
                                            term_codes[1] = Hex5;
                                            grade_types[2] = HEX6_GRADE;
                                            term_codes[2] = Hex6;
                                            divider = 6;
                                        }
                                        else
                                            grade_types[0] = 0;
                                    }
                                    else
                                    {
                                        if ((is_term_grade))
                                        {
                                            grade_types[1] = TRI3_GRADE;
                                            term_codes[1] = Tri3;
                                        }
                                        else if (is_subterm_1_grade)
                                        {
                                            grade_types[0] = 2;
                                            grade_types[1] = HEX5_GRADE;
                                            term_codes[1] = Hex5;
                                            grade_types[2] = HEX6_GRADE;
                                            term_codes[2] = Hex6;
                                            divider = 2;
                                        }
                                        else
                                            grade_types[0] = 0;
                                    }
                                    break;
                                case Sem1:
                                    if (class_term_time == Year)
                                    {
                                        if ((is_year_grade))
                                            grade_types[0] = 0;
                                        else if ((is_term_grade))
                                        {
                                            grade_types[1] = SEM1_GRADE;
                                            term_codes[1] = Sem1;
                                            divider = 2;
                                        }
                                        else if (is_subterm_1_grade)
                                        {
                                            if ((is_subterm_3_grade))
                                            {
                                                grade_types[0] = 3;
                                                grade_types[1] = HEX1_GRADE;
                                                term_codes[1] = Hex1;
                                                grade_types[2] = HEX2_GRADE;
                                                term_codes[2] = Hex2;
                                                grade_types[3] = HEX3_GRADE;
                                                term_codes[3] = Hex3;
                                                divider = 6;
                                            }
                                            else
                                            {
                                                grade_types[0] = 2;
                                                grade_types[1] = QTR1_GRADE;
                                                term_codes[1] = Qtr1;
                                                grade_types[2] = QTR2_GRADE;
                                                term_codes[2] = Qtr2;
                                                divider = 4;
                                            }
                                        }
                                        else
                                            grade_types[0] = 0;
                                    }
                                    else
                                    {
                                        if ((is_term_grade))
                                        {
                                            grade_types[1] = SEM1_GRADE;
                                            term_codes[1] = Sem1;
                                        }
                                        else if (is_subterm_1_grade)
                                        {
                                            if ((is_subterm_3_grade))
                                            {
                                                grade_types[0] = 3;
                                                grade_types[1] = HEX1_GRADE;
                                                term_codes[1] = Hex1;
                                                grade_types[2] = HEX2_GRADE;
                                                term_codes[2] = Hex2;
                                                grade_types[3] = HEX3_GRADE;
                                                term_codes[3] = Hex3;
                                                divider = 3;
                                            }
                                            else
                                            {
                                                grade_types[0] = 2;
                                                grade_types[1] = QTR1_GRADE;
                                                term_codes[1] = Qtr1;
                                                grade_types[2] = QTR2_GRADE;
                                                term_codes[2] = Qtr2;
                                                divider = 2;
                                            }
                                        }
                                        else
                                            grade_types[0] = 0;
                                    }
                                    break;
                                // Likewise, the Sem2 row of a Year course flagged IsYearSem1Gr
                                // counts YEAR_GRADE at full weight. Otherwise it counts its term
                                // grade at half weight, or its hex or quarter subgrades.
                                case Sem2:
                                    if (class_term_time == Year)
                                    {
                                        if ((is_year_grade))
                                        {
                                            grade_types[1] = YEAR_GRADE;
                                            term_codes[1] = Year;
                                        }
                                        else if ((is_term_grade))
                                        {
                                            grade_types[1] = SEM2_GRADE;
                                            term_codes[1] = Sem2;
                                            divider = 2;
                                        }
                                        else if (is_subterm_1_grade)
                                        {
                                            if ((is_subterm_3_grade))
                                            {
                                                grade_types[0] = 3;
                                                grade_types[1] = HEX4_GRADE;
                                                term_codes[1] = Hex4;
                                                grade_types[2] = HEX5_GRADE;
                                                term_codes[2] = Hex5;
                                                grade_types[3] = HEX6_GRADE;
                                                term_codes[3] = Hex6;
                                                divider = 6;
                                            }
                                            else
                                            {
                                                grade_types[0] = 2;
                                                grade_types[1] = QTR3_GRADE;
                                                term_codes[1] = Qtr3;
                                                grade_types[2] = QTR4_GRADE;
                                                term_codes[2] = Qtr4;
                                                divider = 4;
                                            }
                                        }
                                        else
                                            grade_types[0] = 0;
                                    }
                                    else
                                    {
                                        if ((is_term_grade))
                                        {
                                            grade_types[1] = SEM2_GRADE;
                                            term_codes[1] = Sem2;
                                        }
                                        else if (is_subterm_1_grade)
                                        {
                                            if ((is_subterm_3_grade))
                                            {
                                                grade_types[0] = 3;
                                                grade_types[1] = HEX4_GRADE;
                                                term_codes[1] = Hex4;
                                                grade_types[2] = HEX5_GRADE;
                                                term_codes[2] = Hex5;
                                                grade_types[3] = HEX6_GRADE;
                                                term_codes[3] = Hex6;
                                                divider = 3;
                                            }
                                            else
                                            {
                                                grade_types[0] = 2;
                                                grade_types[1] = QTR3_GRADE;
                                                term_codes[1] = Qtr3;
                                                grade_types[2] = QTR4_GRADE;
                                                term_codes[2] = Qtr4;
                                                divider = 2;
                                            }
                                        }
                                        else
                                            grade_types[0] = 0;
                                    }
                                    break;
                                case Summer:
                                    // summer grades only count for the summer GPA term
                                    if (theGPAterm == Summer)
                                    {
                                        // A summer grade counts at the full course weight, since
                                        // divider stays 1.
                                        grade_types[1] = SUMMER_GRADE;
                                        term_codes[1] = Summer;
                                    }
                                    else
                                        grade_types[0] = 0;
                                    break;
                                default:
                                    grade_types[0] = 0;
                                    break;
                            }
                            break;

                        // Hex1 counts only first-sixth grades. These are Hex1 sections, the Hex1
                        // subgrade of a Tri1 section, and the Hex1 subgrade of a Sem1 section, but
                        // only when both subterm flags are set.
                        case Hex1:
                            switch (course_section_term_code)
                            {
                                case Tri1:
                                    if (class_term_time == YrTris)
                                    {
                                        if (is_subterm_1_grade)
                                        {
                                            grade_types[1] = HEX1_GRADE;
                                            term_codes[1] = Hex1;
                                            divider = 6;
                                        }
                                        else
                                            grade_types[0] = 0;
                                    }
                                    else if (is_subterm_1_grade)
                                    {
                                        grade_types[1] = HEX1_GRADE;
                                        term_codes[1] = Hex1;
                                        divider = 2;
                                    }
                                    else
                                        grade_types[0] = 0;
                                    break;
                                case Sem1:
                                    if (class_term_time == Year)
                                    {
                                        if (is_subterm_1_grade && is_subterm_3_grade)
                                        {
                                            grade_types[1] = HEX1_GRADE;
                                            term_codes[1] = Hex1;
                                            divider = 6;
                                        }
                                        else
                                            grade_types[0] = 0;
                                    }
                                    else if (is_subterm_1_grade && is_subterm_3_grade)
                                    {
                                        grade_types[1] = HEX1_GRADE;
                                        term_codes[1] = Hex1;
                                        divider = 3;
                                    }
                                    else
                                        grade_types[0] = 0;
                                    break;
                                case Hex1:
                                    grade_types[1] = HEX1_GRADE;
                                    term_codes[1] = Hex1;
                                    break;
                                default:
                                    grade_types[0] = 0;
                                    break;
                            }
                            break;

                        // Tri1 and Hex2 count Hex1, Hex2 and Qtr1 sections and a complete Tri1
                        // section. From Sem1 they take either Hex1 and Hex2 (three subterms,
                        // divider 6 or 3) or Qtr1 alone (divider 4 or 2).
                        case Tri1:
                        case Hex2:
                            switch (course_section_term_code)
                            {
                                case Hex1:
                                    grade_types[1] = HEX1_GRADE;
                                    term_codes[1] = Hex1;
                                    break;
                                case Hex2:
                                    grade_types[1] = HEX2_GRADE;
                                    term_codes[1] = Hex2;
                                    break;
                                case Qtr1:
                                    grade_types[1] = QTR1_GRADE;
                                    term_codes[1] = Qtr1;
                                    break;
                                case Tri1:
                                    if (class_term_time == YrTris)
                                    {
                                        if ((is_term_grade))
                                        {
                                            grade_types[1] = TRI1_GRADE;
                                            term_codes[1] = Tri1;
                                            divider = 3;
                                        }
                                        else if (is_subterm_1_grade)
                                        {
                                            grade_types[0] = 2;
                                            grade_types[1] = HEX1_GRADE;
                                            term_codes[1] = Hex1;
                                            grade_types[2] = HEX2_GRADE;
                                            term_codes[2] = Hex2;
                                            divider = 6;
                                        }
                                        else
                                            grade_types[0] = 0;
                                    }
                                    else
                                    {
                                        if ((is_term_grade))
                                        {
                                            grade_types[1] = TRI1_GRADE;
                                            term_codes[1] = Tri1;
                                        }
                                        else if (is_subterm_1_grade)
                                        {
                                            grade_types[0] = 2;
                                            grade_types[1] = HEX1_GRADE;
                                            term_codes[1] = Hex1;
                                            grade_types[2] = HEX2_GRADE;
                                            term_codes[2] = Hex2;
                                            divider = 2;
                                        }
                                        else
                                            grade_types[0] = 0;
                                    }
                                    break;
                                case Sem1:
                                    if (class_term_time == Year)
                                    {
                                        if (is_subterm_1_grade)
                                        {
                                            if ((is_subterm_3_grade))
                                            {
                                                grade_types[0] = 2;
                                                grade_types[1] = HEX1_GRADE;
                                                term_codes[1] = Hex1;
                                                grade_types[2] = HEX2_GRADE;
                                                term_codes[2] = Hex2;
                                                divider = 6;
                                            }
                                            else
                                            {
                                                grade_types[1] = QTR1_GRADE;
                                                term_codes[1] = Qtr1;
                                                divider = 4;
                                            }
                                        }
                                        else
                                            grade_types[0] = 0;
                                    }
                                    else if (is_subterm_1_grade)
                                    {
                                        if ((is_subterm_3_grade))
                                        {
                                            grade_types[0] = 2;
                                            grade_types[1] = HEX1_GRADE;
                                            term_codes[1] = Hex1;
                                            grade_types[2] = HEX2_GRADE;
                                            term_codes[2] = Hex2;
                                            divider = 3;
                                        }
                                        else
                                        {
                                            grade_types[1] = QTR1_GRADE;
                                            term_codes[1] = Qtr1;
                                            divider = 2;
                                        }
                                    }
                                    else
                                        grade_types[0] = 0;
                                    break;
                                default:
                                    grade_types[0] = 0;
                                    break;
                            }
                            break;

                        // Tri2 and Hex4 add Hex3, Hex4 and Qtr2 sections and complete Tri2 and
                        // Sem1 sections. From Sem2 they take only Hex4, and only when the semester
                        // has three subterms.
                        case Tri2:
                        case Hex4:
                            switch (course_section_term_code)
                            {
                                case Hex1:
                                    grade_types[1] = HEX1_GRADE;
                                    term_codes[1] = Hex1;
                                    break;
                                case Hex2:
                                    grade_types[1] = HEX2_GRADE;
                                    term_codes[1] = Hex2;
                                    break;
                                case Hex3:
                                    grade_types[1] = HEX3_GRADE;
                                    term_codes[1] = Hex3;
                                    break;
                                case Hex4:
                                    grade_types[1] = HEX4_GRADE;
                                    term_codes[1] = Hex4;
                                    break;
                                case Qtr1:
                                    grade_types[1] = QTR1_GRADE;
                                    term_codes[1] = Qtr1;
                                    break;
                                case Qtr2:
                                    grade_types[1] = QTR2_GRADE;
                                    term_codes[1] = Qtr2;
                                    break;
                                case Tri1:
                                    if (class_term_time == YrTris)
                                    {
                                        if ((is_term_grade))
                                        {
                                            grade_types[1] = TRI1_GRADE;
                                            term_codes[1] = Tri1;
                                            divider = 3;
                                        }
                                        else if (is_subterm_1_grade)
                                        {
                                            grade_types[0] = 2;
                                            grade_types[1] = HEX1_GRADE;
                                            term_codes[1] = Hex1;
                                            grade_types[2] = HEX2_GRADE;
                                            term_codes[2] = Hex2;
                                            divider = 6;
                                        }
                                        else
                                            grade_types[0] = 0;
                                    }
                                    else
                                    {
                                        if ((is_term_grade))
                                        {
                                            grade_types[1] = TRI1_GRADE;
                                            term_codes[1] = Tri1;
                                        }
                                        else if (is_subterm_1_grade)
                                        {
                                            grade_types[0] = 2;
                                            grade_types[1] = HEX1_GRADE;
                                            term_codes[1] = Hex1;
                                            grade_types[2] = HEX2_GRADE;
                                            term_codes[2] = Hex2;
                                            divider = 2;
                                        }
                                        else
                                            grade_types[0] = 0;
                                    }
                                    break;
                                case Tri2:
                                    if (class_term_time == YrTris)
                                    {
                                        if ((is_term_grade))
                                        {
                                            grade_types[1] = TRI2_GRADE;
                                            term_codes[1] = Tri2;
                                            divider = 3;
                                        }
                                        else if (is_subterm_1_grade)
                                        {
                                            grade_types[0] = 2;
                                            grade_types[1] = HEX3_GRADE;
                                            term_codes[1] = Hex3;
                                            grade_types[2] = HEX4_GRADE;
                                            term_codes[2] = Hex4;
                                            divider = 6;
                                        }
                                        else
                                            grade_types[0] = 0;
                                    }
                                    else
                                    {
                                        if ((is_term_grade))
                                        {
                                            grade_types[1] = TRI2_GRADE;
                                            term_codes[1] = Tri2;
                                        }
                                        else if (is_subterm_1_grade)
                                        {
                                            grade_types[0] = 2;
                                            grade_types[1] = HEX3_GRADE;
                                            term_codes[1] = Hex3;
                                            grade_types[2] = HEX4_GRADE;
                                            term_codes[2] = Hex4;
                                            divider = 2;
                                        }
                                        else
                                            grade_types[0] = 0;
                                    }
                                    break;
                                case Sem1:
                                    if (class_term_time == Year)
                                    {
                                        if ((is_term_grade))
                                        {
                                            grade_types[1] = SEM1_GRADE;
                                            term_codes[1] = Sem1;
                                            divider = 2;
                                        }
                                        else if (is_subterm_1_grade)
                                        {
                                            if ((is_subterm_3_grade))
                                            {
                                                grade_types[0] = 3;
                                                grade_types[1] = HEX1_GRADE;
                                                term_codes[1] = Hex1;
                                                grade_types[2] = HEX2_GRADE;
                                                term_codes[2] = Hex2;
                                                grade_types[3] = HEX3_GRADE;
                                                term_codes[3] = Hex3;
                                                divider = 6;
                                            }
                                            else
                                            {
                                                grade_types[0] = 2;
                                                grade_types[1] = QTR1_GRADE;
                                                term_codes[1] = Qtr1;
                                                grade_types[2] = QTR2_GRADE;
                                                term_codes[2] = Qtr2;
                                                divider = 4;
                                            }
                                        }
                                        else
                                            grade_types[0] = 0;
                                    }
                                    else
                                    {
                                        if ((is_term_grade))
                                        {
                                            grade_types[1] = SEM1_GRADE;
                                            term_codes[1] = Sem1;
                                        }
                                        else if (is_subterm_1_grade)
                                        {
                                            if ((is_subterm_3_grade))
                                            {
                                                grade_types[0] = 3;
                                                grade_types[1] = HEX1_GRADE;
                                                term_codes[1] = Hex1;
                                                grade_types[2] = HEX2_GRADE;
                                                term_codes[2] = Hex2;
                                                grade_types[3] = HEX3_GRADE;
                                                term_codes[3] = Hex3;
                                                divider = 3;
                                            }
                                            else
                                            {
                                                grade_types[0] = 2;
                                                grade_types[1] = QTR1_GRADE;
                                                term_codes[1] = Qtr1;
                                                grade_types[2] = QTR2_GRADE;
                                                term_codes[2] = Qtr2;
                                                divider = 2;
                                            }
                                        }
                                        else
                                            grade_types[0] = 0;
                                    }
                                    break;
                                // A Sem2 section graded in two quarters contributes nothing for
                                // these GPA terms.
                                case Sem2:
                                    if (class_term_time == Year)
                                    {
                                        if (is_subterm_1_grade && is_subterm_3_grade)
                                        {
                                            grade_types[1] = HEX4_GRADE;
                                            term_codes[1] = Hex4;
                                            divider = 6;
                                        }
                                        else
                                            grade_types[0] = 0;
                                    }
                                    else if (is_subterm_1_grade && is_subterm_3_grade)
                                    {
                                        grade_types[1] = HEX4_GRADE;
                                        term_codes[1] = Hex4;
                                        divider = 3;
                                    }
                                    else
                                        grade_types[0] = 0;
                                    break;
                                default:
                                    grade_types[0] = 0;
                                    break;
                            }
                            break;

                        // Hex5 counts everything through Hex5 and Qtr3. A Tri3 section gives only
                        // its Hex5 subgrade. A Sem2 section gives Hex4 and Hex5 with three
                        // subterms, or Qtr3 alone with two.
                        case Hex5:
                            switch (course_section_term_code)
                            {
                                case Hex1:
                                    grade_types[1] = HEX1_GRADE;
                                    term_codes[1] = Hex1;
                                    break;
                                case Hex2:
                                    grade_types[1] = HEX2_GRADE;
                                    term_codes[1] = Hex2;
                                    break;
                                case Hex3:
                                    grade_types[1] = HEX3_GRADE;
                                    term_codes[1] = Hex3;
                                    break;
                                case Hex4:
                                    grade_types[1] = HEX4_GRADE;
                                    term_codes[1] = Hex4;
                                    break;
                                case Hex5:
                                    grade_types[1] = HEX5_GRADE;
                                    term_codes[1] = Hex5;
                                    break;
                                case Qtr1:
                                    grade_types[1] = QTR1_GRADE;
                                    term_codes[1] = Qtr1;
                                    break;
                                case Qtr2:
                                    grade_types[1] = QTR2_GRADE;
                                    term_codes[1] = Qtr2;
                                    break;
                                case Qtr3:
                                    grade_types[1] = QTR3_GRADE;
                                    term_codes[1] = Qtr3;
                                    break;
                                case Tri1:
                                    if (class_term_time == YrTris)
                                    {
                                        if ((is_term_grade))
                                        {
                                            grade_types[1] = TRI1_GRADE;
                                            term_codes[1] = Tri1;
                                            divider = 3;
                                        }
                                        else if (is_subterm_1_grade)
                                        {
                                            grade_types[0] = 2;
                                            grade_types[1] = HEX1_GRADE;
                                            term_codes[1] = Hex1;
                                            grade_types[2] = HEX2_GRADE;
                                            term_codes[2] = Hex2;
                                            divider = 6;
                                        }
                                        else
                                            grade_types[0] = 0;
                                    }
                                    else
                                    {
                                        if ((is_term_grade))
                                        {
                                            grade_types[1] = TRI1_GRADE;
                                            term_codes[1] = Tri1;
                                        }
                                        else if (is_subterm_1_grade)
                                        {
                                            grade_types[0] = 2;
                                            grade_types[1] = HEX1_GRADE;
                                            term_codes[1] = Hex1;
                                            grade_types[2] = HEX2_GRADE;
                                            term_codes[2] = Hex2;
                                            divider = 2;
                                        }
                                        else
                                            grade_types[0] = 0;
                                    }
                                    break;
                                case Tri2:
                                    if (class_term_time == YrTris)
                                    {
                                        if ((is_term_grade))
                                        {
                                            grade_types[1] = TRI2_GRADE;
                                            term_codes[1] = Tri2;
                                            divider = 3;
                                        }
                                        else if (is_subterm_1_grade)
                                        {
                                            grade_types[0] = 2;
                                            grade_types[1] = HEX3_GRADE;
                                            term_codes[1] = Hex3;
                                            grade_types[2] = HEX4_GRADE;
                                            term_codes[2] = Hex4;
                                            divider = 6;
                                        }
                                        else
                                            grade_types[0] = 0;
                                    }
                                    else
                                    {
                                        if ((is_term_grade))
                                        {
                                            grade_types[1] = TRI2_GRADE;
                                            term_codes[1] = Tri2;
                                        }
                                        else if (is_subterm_1_grade)
                                        {
                                            grade_types[0] = 2;
                                            grade_types[1] = HEX3_GRADE;
                                            term_codes[1] = Hex3;
                                            grade_types[2] = HEX4_GRADE;
                                            term_codes[2] = Hex4;
                                            divider = 2;
                                        }
                                        else
                                            grade_types[0] = 0;
                                    }
                                    break;
                                // Only the first hex of a Tri3 section falls in Hex5, at divider 6
                                // for a YrTris course and 2 otherwise.
                                case Tri3:
                                    if (class_term_time == YrTris)
                                    {
                                        if (is_subterm_1_grade)
                                        {
                                            grade_types[1] = HEX5_GRADE;
                                            term_codes[1] = Hex5;
                                            divider = 6;
                                        }
                                        else
                                            grade_types[0] = 0;
                                    }
                                    else if (is_subterm_1_grade)
                                    {
                                        grade_types[1] = HEX5_GRADE;
                                        term_codes[1] = Hex5;
                                        divider = 2;
                                    }
                                    else
                                        grade_types[0] = 0;
                                    break;
                                case Sem1:
                                    if (class_term_time == Year)
                                    {
                                        if ((is_term_grade))
                                        {
                                            grade_types[1] = SEM1_GRADE;
                                            term_codes[1] = Sem1;
                                            divider = 2;
                                        }
                                        else if (is_subterm_1_grade)
                                        {
                                            if ((is_subterm_3_grade))
                                            {
                                                grade_types[0] = 3;
                                                grade_types[1] = HEX1_GRADE;
                                                term_codes[1] = Hex1;
                                                grade_types[2] = HEX2_GRADE;
                                                term_codes[2] = Hex2;
                                                grade_types[3] = HEX3_GRADE;
                                                term_codes[3] = Hex3;
                                                divider = 6;
                                            }
                                            else
                                            {
                                                grade_types[0] = 2;
                                                grade_types[1] = QTR1_GRADE;
                                                term_codes[1] = Qtr1;
                                                grade_types[2] = QTR2_GRADE;
                                                term_codes[2] = Qtr2;
                                                divider = 4;
                                            }
                                        }
                                        else
                                            grade_types[0] = 0;
                                    }
                                    else
                                    {
                                        if ((is_term_grade))
                                        {
                                            grade_types[1] = SEM1_GRADE;
                                            term_codes[1] = Sem1;
                                        }
                                        else if (is_subterm_1_grade)
                                        {
                                            if ((is_subterm_3_grade))
                                            {
                                                grade_types[0] = 3;
                                                grade_types[1] = HEX1_GRADE;
                                                term_codes[1] = Hex1;
                                                grade_types[2] = HEX2_GRADE;
                                                term_codes[2] = Hex2;
                                                grade_types[3] = HEX3_GRADE;
                                                term_codes[3] = Hex3;
                                                divider = 3;
                                            }
                                            else
                                            {
                                                grade_types[0] = 2;
                                                grade_types[1] = QTR1_GRADE;
                                                term_codes[1] = Qtr1;
                                                grade_types[2] = QTR2_GRADE;
                                                term_codes[2] = Qtr2;
                                                divider = 2;
                                            }
                                        }
                                        else
                                            grade_types[0] = 0;
                                    }
                                    break;
                                case Sem2:
                                    if (class_term_time == Year)
                                    {
                                        if (is_subterm_1_grade)
                                        {
                                            if ((is_subterm_3_grade))
                                            {
                                                grade_types[0] = 2;
                                                grade_types[1] = HEX4_GRADE;
                                                term_codes[1] = Hex4;
                                                grade_types[2] = HEX5_GRADE;
                                                term_codes[2] = Hex5;
                                                divider = 6;
                                            }
                                            else
                                            {
                                                grade_types[1] = QTR3_GRADE;
                                                term_codes[1] = Qtr3;
                                                divider = 4;
                                            }
                                        }
                                        else
                                            grade_types[0] = 0;
                                    }
                                    else if (is_subterm_1_grade)
                                    {
                                        if ((is_subterm_3_grade))
                                        {
                                            grade_types[0] = 2;
                                            grade_types[1] = HEX4_GRADE;
                                            term_codes[1] = Hex4;
                                            grade_types[2] = HEX5_GRADE;
                                            term_codes[2] = Hex5;
                                            divider = 3;
                                        }
                                        else
                                        {
                                            grade_types[1] = QTR3_GRADE;
                                            term_codes[1] = Qtr3;
                                            divider = 2;
                                        }
                                    }
                                    else
                                        grade_types[0] = 0;
                                    break;
                                default:
                                    grade_types[0] = 0;
                                    break;
                            }
                            break;
                    } // switch (theGPAterm) 

                    // A count of 0 means the section has nothing for this GPA term, and no detail
                    // row is added for it.
                    if ((grade_types[0] != 0))
                    {
                        // A course left out by GpaVal still appears in the detail table, as one
                        // row with NotInGPAReason 1 from the else branch below.
                        if ((bAsPerScheme))
                        {

                            // One pass per selected grade type. Example: a Sem1 course graded in
                            // three hexes yields three detail rows and three weight shares.
                            for (int iGr = 0; iGr < grade_types[0]; iGr++)
                            {
                                // Each grade type maps back to the line number read from the
                                // course row.
                                switch (grade_types[iGr + 1])
                                {
                                    case SEM1_GRADE:
                                        final_value_index = sem1Final;
                                        break;

                                    case SEM2_GRADE:
                                        final_value_index = sem2Final;
                                        break;

                                    case QTR1_GRADE:
                                        final_value_index = qtr1Final;
                                        break;

                                    case QTR2_GRADE:
                                        final_value_index = qtr2Final;
                                        break;

                                    case QTR3_GRADE:
                                        final_value_index = qtr3Final;
                                        break;

                                    case QTR4_GRADE:
                                        final_value_index = qtr4Final;
                                        break;

                                    case TRI1_GRADE:
                                        final_value_index = tri1Final;
                                        break;

                                    case TRI2_GRADE:
                                        final_value_index = tri2Final;
                                        break;

                                    case TRI3_GRADE:
                                        final_value_index = tri3Final;
                                        break;

                                    case HEX1_GRADE:
                                        final_value_index = hex1Final;
                                        break;

                                    case HEX2_GRADE:
                                        final_value_index = hex2Final;
                                        break;

                                    case HEX3_GRADE:
                                        final_value_index = hex3Final;
                                        break;

                                    case HEX4_GRADE:
                                        final_value_index = hex4Final;
                                        break;

                                    case HEX5_GRADE:
                                        final_value_index = hex5Final;
                                        break;

                                    case HEX6_GRADE:
                                        final_value_index = hex6Final;
                                        break;

                                    case EXAM_GRADE:
                                        final_value_index = examFinal;
                                        break;

                                    case YEAR_GRADE:
                                        final_value_index = yearFinal;
                                        break;

                                    case SUMMER_GRADE:
                                        final_value_index = summerFinal;
                                        break;

                                }

                                // The grade line is found by filtering on LineNumber. If no row
                                // matches, Rows[0] throws, and if several match, the first row in
                                // the view is used.
                                DataView dv_temp2 = new DataView(dt_grade_values);
                                dv_temp2.RowFilter = ("LineNumber = " + (final_value_index.ToString()));
                                var gv_temp = dv_temp2.ToTable();

                                _name = (gv_temp.Rows[0]["Name"]).ToString();
                                // Values are rounded to three places, half away from zero, before
                                // use. Example: a stored 3.12345 becomes 3.123.
                                _val = System.Math.Round(System.Convert.ToDouble(gv_temp.Rows[0]["Value"]), 3, MidpointRounding.AwayFromZero);
                                // IsInGPA decides whether the grade adds credits and points.
                                // IsCredit is consulted only when counting raised grades.
                                bool val_in_gpa = System.Convert.ToBoolean(gv_temp.Rows[0]["IsInGPA"]);
                                bool val_in_gcr = System.Convert.ToBoolean(gv_temp.Rows[0]["IsCredit"]);

                                double val_raised = System.Math.Round(System.Convert.ToDouble(gv_temp.Rows[0]["RaisedValue"]), 3, MidpointRounding.AwayFromZero);
                                double val_lowered = System.Math.Round(System.Convert.ToDouble(gv_temp.Rows[0]["LoweredValue"]), 3, MidpointRounding.AwayFromZero);

                                DataRow dr = dt_gpa_source_holder.NewRow();
                                dr["TermCode"] = term_codes[iGr + 1];
                                dr["TermCodeDesc"] = ScheduleUtils_thread_safe.GenerateTermDisplayName(0, term_codes[iGr + 1]);
                                dr["CourseNumber"] = Convert.ToInt32(dt_student_grades.Rows[i]["CourseNum"]);

                                if (dt_student_grades.Columns.Contains("CourseNumDisplay"))
                                    dr["CourseNumberDisplay"] = dt_student_grades.Rows[i]["CourseNumDisplay"].ToString();

                                if (dt_has_CourseName)
                                    dr["CourseName"] = (dt_student_grades.Rows[i]["CourseName"]).ToString();
                                else
                                    dr["CourseName"] = "--";

                                // Incompleteness is tested first. An incomplete line is recorded
                                // as incomplete even when IsInGPA is true, and it adds neither
                                // credit nor points.
                                if (GradeNumCountsAsIncomplete(final_value_index, client_number))
                                {
                                    num_incomplete_grades++;
                                    HasIncomplete = true;
                                    dr["Weight"] = 0;
                                    dr["WeightFormatted"] = "";
                                    dr["EffectiveWeight"] = 0;
                                    dr["EffectiveWeightFormatted"] = "";
                                    dr["CourseGrade"] = _name;
                                    dr["GradePoints"] = 0;
                                    dr["GradePointsFormatted"] = "";
                                    dr["GradeValue"] = 0;
                                    dr["GradeValueFormatted"] = "";
                                    dr["HasIncomplete"] = true;
                                    dr["CreditsAttempted"] = 0;
                                    dr["NotInGPAReason"] = 2;
                                }
                                else if (val_in_gpa)
                                {
                                    // A positive CreditsAttemptedOverride replaces course_weight
                                    // and is used without the divider. Because course_weight
                                    // itself is reassigned, the override stays in force for the
                                    // course's later grade types.
                                    double cred_ovr = System.Convert.ToDouble(dt_student_grades.Rows[i]["CreditsAttemptedOverride"]);
                                    if (cred_ovr > 0)
                                    {
                                        course_weight = cred_ovr;
                                        earned_credits = course_weight;
                                    }
                                    else
                                    {
                                        // Example: weight 1.0 with divider 4 gives 0.25 credits
                                        // for this grade.
                                        earned_credits = course_weight / divider;
                                    }

                                    // Only grades in the GPA add to credits attempted. Incomplete
                                    // grades and grades outside the GPA leave the denominator
                                    // unchanged.
                                    credits_attempted += earned_credits;

                                    // With raised scores off, every client and scale uses the
                                    // plain rounded value.
                                    if (AllowRaisedScores)
                                    {
                                        // Client 2046 uses the raised value in its NeedSpecial2046
                                        // years, and scale-1 courses then add 0.5. Example: plain
                                        // 3.0, raised 3.5, scale 1 gives 3.5 outside those years
                                        // and 4.0 inside them.
                                        if (client_number == 2046)
                                        {
                                            // numOfRaised counts creditable grades on scale 1. In
                                            // this method only client 1668's final adjustment
                                            // reads it.
                                            if (val_in_gcr && grading_scale == 1)
                                                ++numOfRaised;
                                            if (NeedSpecial2046GPAThisYear(student_grade,
                                                    school_specs_year))
                                            {
                                                grade_values = val_raised;
                                            }
                                            else
                                            {
                                                grade_values = _val;
                                            }
                                            if (grading_scale == 1)
                                            {
                                                grade_values = grade_values + 0.5;
                                            }
                                        }
                                        else if ((client_number == 2474) && (school_specs_year <= 2008))
                                        {
                                            // Client 2474 applies only when school_specs_year, a
                                            // four-digit year here, is 2008 or earlier. Resident
                                            // status 3 uses the raised value and others the plain
                                            // one, then scale 1 adds 2 and scale 2 adds 1.
                                            // Example: plain 3.0 on scale 2 gives 4.0.
                                            if (val_in_gcr && grading_scale == 1)
                                                ++numOfRaised;
                                            if (NeedSpecial2474GPAThisYear(resident_status, school_specs_year))
                                            {
                                                grade_values = val_raised;
                                            }
                                            else
                                            {
                                                grade_values = _val;
                                            }
                                            if (grading_scale == 1)
                                            {
                                                grade_values = grade_values + 2;
                                            }
                                            else if (grading_scale == 2)
                                            {
                                                grade_values = grade_values + 1;
                                            }
                                        }
                                        else if ((client_number == 1928) && NeedSpecial1928GPAThisYear(student_grade,
                                                school_specs_year))
                                        {
                                            // For clients 1928, 2204, 1495, 1789 and 1784 in their
                                            // special years, the raised value is used whatever the
                                            // course's grading scale, scale 0 included.
                                            if (val_in_gcr && grading_scale == 1)
                                                ++numOfRaised;
                                            grade_values = val_raised;
                                        }
                                        else if ((client_number == 2204) && NeedSpecial2204GPAThisYear(student_grade,
                                                school_specs_year))
                                        {
                                            if (val_in_gcr && grading_scale == 1)
                                                ++numOfRaised;
                                            grade_values = val_raised;
                                        }
                                        else if ((client_number == 1495) && NeedSpecial1495GPAThisYear(
                                                student_grade, school_specs_year))
                                        {
                                            if (val_in_gcr && grading_scale == 1)
                                                ++numOfRaised;
                                            grade_values = val_raised;
                                        }
                                        else if ((client_number == 1789) && NeedSpecial1789GPAThisYear(
                                                student_grade, school_specs_year))
                                        {
                                            if (val_in_gcr && grading_scale == 1)
                                                ++numOfRaised;
                                            grade_values = val_raised;
                                        }
                                        else if ((client_number == 1784) && NeedSpecial1784GPAThisYear(
                                                student_grade, school_specs_year))
                                        {
                                            if (val_in_gcr && grading_scale == 1)
                                                ++numOfRaised;
                                            grade_values = val_raised;
                                        }
                                        else if ((client_number == 1674))
                                        {
                                            // Client 1674 uses the lowered value in its special
                                            // years, adding 0.5 on scale 1. In other years the
                                            // usual scale choice applies. Example: lowered 2.7,
                                            // scale 1, special year gives 3.2.
                                            if (val_in_gcr && grading_scale == 1)
                                                ++numOfRaised;
                                            if (NeedSpecial1674GPAThisYear(student_grade, school_specs_year))
                                            {
                                                grade_values = val_lowered;
                                                if (grading_scale == 1)
                                                    grade_values = grade_values + 0.5;
                                            }
                                            else
                                            {
                                                grade_values = GetGradeScaleValue(grading_scale, val_raised,
                                                    val_lowered, _val);
                                            }
                                        }
                                        else if (client_number == 1668)
                                        {
                                            // Client 1668 first takes the value for the scale. A
                                            // creditable scale-1 grade of a student not
                                            // grandfathered then falls back to the plain value and
                                            // is counted, and the count later adds 0.038 per grade
                                            // to the rounded GPA.
                                            grade_values = GetGradeScaleValue(grading_scale, val_raised,
                                                val_lowered, _val);
                                            if (val_in_gcr && grading_scale == 1)
                                            {
                                                if (!(GrandfatheredIn1668GPA(student_grade, school_specs_year)))
                                                {
                                                    ++numOfRaised;
                                                    grade_values = _val;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // For every other client, the scale picks the raised,
                                            // lowered or plain value.
                                            if (val_in_gcr && grading_scale == 1)
                                                ++numOfRaised;
                                            grade_values = GetGradeScaleValue(grading_scale, val_raised,
                                                val_lowered, _val);
                                        }
                                    }
                                    else
                                        grade_values = _val;

                                    // Grade points are value times credit share. Example: 3.5 ×
                                    // 0.5 = 1.75, added to total_points and shown as 1.750.
                                    total_points += grade_values * earned_credits;
                                    c = grade_values * earned_credits;
                                    // The N3 strings are formatted with the current culture's
                                    // separators.
                                    dr["Weight"] = course_weight;
                                    dr["WeightFormatted"] = course_weight.ToString("N3");
                                    dr["EffectiveWeight"] = earned_credits;
                                    dr["EffectiveWeightFormatted"] = earned_credits.ToString("N3");
                                    dr["CourseGrade"] = _name;
                                    dr["GradePoints"] = c;
                                    dr["GradePointsFormatted"] = c.ToString("N3");
                                    dr["GradeValue"] = grade_values;
                                    dr["GradeValueFormatted"] = grade_values.ToString("N3");
                                    dr["HasIncomplete"] = false;
                                    dr["CreditsAttempted"] = earned_credits;
                                    dr["NotInGPAReason"] = 0;
                                }
                                else if (!val_in_gpa)
                                {
                                    // Grades outside the GPA still get a row, so the detail table
                                    // lists every selected grade. NotInGPAReason 2 marks them, as
                                    // it marks incompletes.
                                    dr["Weight"] = 0;
                                    dr["WeightFormatted"] = "";
                                    dr["EffectiveWeight"] = 0;
                                    dr["EffectiveWeightFormatted"] = "";
                                    dr["CourseGrade"] = _name;
                                    dr["GradePoints"] = 0;
                                    dr["GradePointsFormatted"] = "";
                                    dr["GradeValue"] = 0;
                                    dr["GradeValueFormatted"] = "";
                                    dr["HasIncomplete"] = false;
                                    dr["CreditsAttempted"] = 0;
                                    dr["NotInGPAReason"] = 2;
                                }
                                dt_gpa_source_holder.Rows.Add(dr);
                            }
                        } // end (bAsPerScheme)
                        else
                        {

                            // Not as per scheme: list the term grade name only
                            string temp_term_type = "";
                            // Only the section's own term grade name is shown, such as
                            // Qtr2GradeName for a Qtr2 section. A Year, YrTris or exam term code
                            // has no case and leaves the grade blank.
                            switch (course_section_term_code)
                            {
                                case Sem1:
                                    temp_term_type = Sem1GradeName;
                                    break;
                                case Sem2:
                                    temp_term_type = Sem2GradeName;
                                    break;
                                case Qtr1:
                                    temp_term_type = Qtr1GradeName;
                                    break;
                                case Qtr2:
                                    temp_term_type = Qtr2GradeName;
                                    break;
                                case Qtr3:
                                    temp_term_type = Qtr3GradeName;
                                    break;
                                case Qtr4:
                                    temp_term_type = Qtr4GradeName;
                                    break;
                                case Tri1:
                                    temp_term_type = Tri1GradeName;
                                    break;
                                case Tri2:
                                    temp_term_type = Tri2GradeName;
                                    break;
                                case Tri3:
                                    temp_term_type = Tri3GradeName;
                                    break;
                                case Hex1:
                                    temp_term_type = Hex1GradeName;
                                    break;
                                case Hex2:
                                    temp_term_type = Hex2GradeName;
                                    break;
                                case Hex3:
                                    temp_term_type = Hex3GradeName;
                                    break;
                                case Hex4:
                                    temp_term_type = Hex4GradeName;
                                    break;
                                case Hex5:
                                    temp_term_type = Hex5GradeName;
                                    break;
                                case Hex6:
                                    temp_term_type = Hex6GradeName;
                                    break;
                                case Summer:
                                    temp_term_type = SummerGradeName;
                                    break;
                            }

                            // One row per course, not per grade type, with every numeric field
                            // zero.
                            DataRow dr = dt_gpa_source_holder.NewRow();
                            dr["TermCode"] = course_section_term_code;
                            dr["TermCodeDesc"] = ScheduleUtils_thread_safe.GenerateTermDisplayName(0, course_section_term_code);
                            dr["CourseNumber"] = Convert.ToInt32(dt_student_grades.Rows[i]["CourseNum"]);

                            if (dt_student_grades.Columns.Contains("CourseNumDisplay"))
                                dr["CourseNumberDisplay"] = dt_student_grades.Rows[i]["CourseNumDisplay"].ToString();

                            if (dt_has_CourseName)
                                dr["CourseName"] = (dt_student_grades.Rows[i]["CourseName"]).ToString();
                            else
                                dr["CourseName"] = "--";

                            dr["Weight"] = 0;
                            dr["WeightFormatted"] = "";
                            dr["EffectiveWeight"] = 0;
                            dr["EffectiveWeightFormatted"] = "";
                            dr["CourseGrade"] = temp_term_type;
                            dr["GradePoints"] = 0;
                            dr["GradePointsFormatted"] = "";
                            dr["GradeValue"] = 0;
                            dr["GradeValueFormatted"] = "";
                            dr["HasIncomplete"] = false;
                            dr["CreditsAttempted"] = 0;
                            dr["NotInGPAReason"] = 1;//term not in gpa
                            dt_gpa_source_holder.Rows.Add(dr);
                        }
                    } // end if grade_type
                } // end for each course
            }

            // Cumulative runs fold in totals carried from earlier years before dividing, so the
            // GPA covers all years. Non-cumulative runs ignore the previous_* arguments.
            if (IsCumulative)
            {
                total_points = total_points + previous_grade_points;
                credits_attempted = credits_attempted + previous_credits_attempted;
                numOfRaised = numOfRaised + previous_num_raised_grades;
            }

            //if there is no credit, then there shouldn't be GPA
            if ((credits_attempted > 0.0))
            {
                // Example: 5.0 points over 1.5 credits with roundPlaces 3 gives 3.333. With no
                // credits, the GPA is set to 0 and no division takes place.
                final_weighted_GPA = Math.Round(total_points / credits_attempted, roundPlaces, MidpointRounding.AwayFromZero);
            }
            else
            {
                final_weighted_GPA = 0.0;
            }

            if (AllowRaisedScores)
            {
                if (client_number == 1668)
                {
                    // The 0.038 step is added after rounding, so the result can carry more
                    // decimals than roundPlaces. Example: 3.500 with four counted grades gives
                    // 3.652.
                    final_weighted_GPA = final_weighted_GPA + (0.038 * numOfRaised);
                }
            }

            // When IsCumulative, these outputs already include the previous totals.
            total_credits_attempted = credits_attempted;
            total_grade_points = total_points;
            // The caller receives a copy of the working table.
            dt_gpa_source = dt_gpa_source_holder.Copy();
            return final_weighted_GPA;


        }
        /// <summary>
        /// Adds each counted grade's credit to credits_earned and returns the sum, unrounded. A
        /// course counts only if the student's grade level is at least its GradCreditVal and
        /// GradCreditVal is not 13.
        /// </summary>
        public static double CalculateCumCredit(DataTable dt_student_grades, DataTable dt_grade_values,
             int student_grade, int theGPAterm, double credits_earned)
        {

            double earned_credits = credits_earned;
            // Replaced for each eligible course by the new array that GetCumCreditCrs returns.
            int[] grade_types = { 1, 0, 0, 0, 0, 0 };


            for (int i = 0; i < dt_student_grades.Rows.Count; i++)
            {
                int final_value_index = 0;

                grade_types[0] = 1;

                int coursenumber = Convert.ToInt32(dt_student_grades.Rows[i]["CourseNum"]);
                int class_term_time = System.Convert.ToInt32((dt_student_grades.Rows[i]["CourseTermType"]));
                double course_weight = System.Convert.ToDouble(dt_student_grades.Rows[i]["Weight"]);
                // GradCreditVal plays the role here that GpaVal plays in the GPA calculation.
                int credit_earned_grade_level = System.Convert.ToInt32(dt_student_grades.Rows[i]["GradCreditVal"]);
                int course_section_term_code = System.Convert.ToInt32(dt_student_grades.Rows[i]["TermCode"]);
                bool is_term_exam = System.Convert.ToBoolean(dt_student_grades.Rows[i]["IsTermExam"]);
                bool is_year_grade = System.Convert.ToBoolean(dt_student_grades.Rows[i]["IsYearSem1Gr"]);
                bool is_term_grade = System.Convert.ToBoolean(dt_student_grades.Rows[i]["IsTermGrade"]);
                bool is_subterm_1_grade = System.Convert.ToBoolean(dt_student_grades.Rows[i]["IsSubTerm1Gr"]);
                bool is_subterm_3_grade = System.Convert.ToBoolean(dt_student_grades.Rows[i]["IsSubTerm3Gr"]);
                // Credit uses the row's own Divisor column, not the term-based dividers of
                // CalculateYearCumGPA. Example: weight 1.0 with Divisor 2 gives 0.5 per creditable
                // grade type.
                int course_divisor = System.Convert.ToInt32(dt_student_grades.Rows[i]["Divisor"]);

                int sem1Final = System.Convert.ToInt32(dt_student_grades.Rows[i]["Sem1Grade"]);
                int sem2Final = System.Convert.ToInt32(dt_student_grades.Rows[i]["Sem2Grade"]);
                int qtr1Final = System.Convert.ToInt32(dt_student_grades.Rows[i]["Qtr1Grade"]);
                int qtr2Final = System.Convert.ToInt32(dt_student_grades.Rows[i]["Qtr2Grade"]);
                int qtr3Final = System.Convert.ToInt32(dt_student_grades.Rows[i]["Qtr3Grade"]);
                int qtr4Final = System.Convert.ToInt32(dt_student_grades.Rows[i]["Qtr4Grade"]);
                int tri1Final = System.Convert.ToInt32(dt_student_grades.Rows[i]["Tri1Grade"]);
                int tri2Final = System.Convert.ToInt32(dt_student_grades.Rows[i]["Tri2Grade"]);
                int tri3Final = System.Convert.ToInt32(dt_student_grades.Rows[i]["Tri3Grade"]);
                int hex1Final = System.Convert.ToInt32(dt_student_grades.Rows[i]["Hex1Grade"]);
                int hex2Final = System.Convert.ToInt32(dt_student_grades.Rows[i]["Hex2Grade"]);
                int hex3Final = System.Convert.ToInt32(dt_student_grades.Rows[i]["Hex3Grade"]);
                int hex4Final = System.Convert.ToInt32(dt_student_grades.Rows[i]["Hex4Grade"]);
                int hex5Final = System.Convert.ToInt32(dt_student_grades.Rows[i]["Hex5Grade"]);
                int hex6Final = System.Convert.ToInt32(dt_student_grades.Rows[i]["Hex6Grade"]);
                int examFinal = System.Convert.ToInt32(dt_student_grades.Rows[i]["ExamGrade"]);
                int yearFinal = System.Convert.ToInt32(dt_student_grades.Rows[i]["YearGrade"]);
                int summerFinal = System.Convert.ToInt32(dt_student_grades.Rows[i]["SummerGrade"]);



                // Example: GradCreditVal 10 gives no credit to a grade-9 student and credit to a
                // grade-10 student. A value of 13 never gives credit.
                if (!(student_grade < credit_earned_grade_level) && (credit_earned_grade_level != CourseGradCreditVal_None))
                {

                    // GetCumCreditCrs decides only which grade types count. It sets no divider.
                    GetCumCreditCrs(theGPAterm, class_term_time, course_section_term_code, is_year_grade, is_term_grade, is_subterm_1_grade, is_subterm_3_grade, out grade_types);

                    if (grade_types[0] != 0)
                    {
                        for (int iGr = 0; iGr < grade_types[0]; iGr++)
                        {
                            switch (grade_types[iGr + 1])
                            {
                                case SEM1_GRADE:
                                    final_value_index = sem1Final;
                                    break;

                                case SEM2_GRADE:
                                    final_value_index = sem2Final;
                                    break;

                                case QTR1_GRADE:
                                    final_value_index = qtr1Final;
                                    break;

                                case QTR2_GRADE:
                                    final_value_index = qtr2Final;
                                    break;

                                case QTR3_GRADE:
                                    final_value_index = qtr3Final;
                                    break;

                                case QTR4_GRADE:
                                    final_value_index = qtr4Final;
                                    break;

                                case TRI1_GRADE:
                                    final_value_index = tri1Final;
                                    break;

                                case TRI2_GRADE:
                                    final_value_index = tri2Final;
                                    break;

                                case TRI3_GRADE:
                                    final_value_index = tri3Final;
                                    break;

                                case HEX1_GRADE:
                                    final_value_index = hex1Final;
                                    break;

                                case HEX2_GRADE:
                                    final_value_index = hex2Final;
                                    break;

                                case HEX3_GRADE:
                                    final_value_index = hex3Final;
                                    break;

                                case HEX4_GRADE:
                                    final_value_index = hex4Final;
                                    break;

                                case HEX5_GRADE:
                                    final_value_index = hex5Final;
                                    break;

                                case HEX6_GRADE:
                                    final_value_index = hex6Final;
                                    break;

                                case EXAM_GRADE:
                                    final_value_index = examFinal;
                                    break;

                                case YEAR_GRADE:
                                    final_value_index = yearFinal;
                                    break;

                                case SUMMER_GRADE:
                                    final_value_index = summerFinal;
                                    break;
                            }

                            // Same LineNumber lookup as in the GPA method: a line number with no
                            // matching row makes Rows[0] throw.
                            DataView dv_temp2 = new DataView(dt_grade_values);
                            dv_temp2.RowFilter = ("LineNumber = " + (final_value_index.ToString()));
                            var gv_temp = dv_temp2.ToTable();


                            // Only IsCredit is checked, not IsInGPA or incompleteness, so a grade
                            // can earn credit without counting in the GPA.
                            bool val_in_gcr = System.Convert.ToBoolean(gv_temp.Rows[0]["IsCredit"]);
                            if (val_in_gcr)
                            {

                                // A positive CreditsEarnedOverride replaces course_weight for this
                                // and any later grade type of the same course, and is added whole.
                                double cred_ovr = System.Convert.ToDouble(dt_student_grades.Rows[i]["CreditsEarnedOverride"]);

                                if (cred_ovr > 0)
                                {
                                    course_weight = cred_ovr;
                                    earned_credits += course_weight;
                                }
                                else
                                {
                                    // The weight is a double, so division by the integer Divisor
                                    // is floating-point. Example: 1.0 / 3 adds 0.333..., not 0.
                                    earned_credits += (course_weight / course_divisor);
                                }
                            }
                        } // end for...(each grade_type)

                    } // end if (grade_type[0] !=0 )
                }
            } // end for...(each course)

            return earned_credits;
        }


        // Returns in theGradeTypes the grades of a course section that count toward credit
        // for the GPA term. Element 0 is the number of grades used; elements 1.. are the grade types.
        public static void GetCumCreditCrs(int theGPAterm, int course_term_type, int course_section_term_code, bool IsYearSem1Grade, bool IsTermGrade, bool IsSubTerm1Grade, bool IsSubTerm3Grade, out int[] theGradeTypes)
        {
            // A new array is built on every call. Element 0 starts at 1, and branches set it to 0,
            // 2 or 3 and fill entries 1 to 3 with grade-type codes.
            int[] grade_types = { 1, 0, 0, 0, 0, 0 };
            theGradeTypes = grade_types;
            // none gives 0. A theGPAterm with no case below, such as Year or YrTris, keeps the
            // starting {1, 0, ...}, so the caller sees one grade type 0, which matches none of its
            // grade cases.
            if (theGPAterm == none)
                theGradeTypes[0] = 0;

            switch (theGPAterm)
            {
                // Under Qtr1, a Tri1 or Sem1 term grade earns nothing, and neither does a row
                // flagged IsYearSem1Gr. Only the first subterm grade counts, with Hex1 chosen over
                // Qtr1 when a Sem1 section has three subterms.
                case Qtr1:

                    switch (course_section_term_code)
                    {
                        case Hex1:
                            theGradeTypes[1] = HEX1_GRADE;
                            break;
                        case Qtr1:
                            theGradeTypes[1] = QTR1_GRADE;
                            break;
                        case Tri1:
                            if (course_term_type == YrTris)
                            {
                                if ((IsYearSem1Grade))
                                    theGradeTypes[0] = 0;
                                else if ((IsTermGrade))  //there is no GPA for term grade
                                    theGradeTypes[0] = 0;
                                else if ((IsSubTerm1Grade))
                                    theGradeTypes[1] = HEX1_GRADE;
                                else
                                    theGradeTypes[0] = 0;
                            }
                            else
                            {
                                if ((IsTermGrade))
                                    theGradeTypes[0] = 0;
                                else if ((IsSubTerm1Grade))
                                    theGradeTypes[1] = HEX1_GRADE;
                                else
                                    theGradeTypes[0] = 0;
                            }
                            break;
                        case Sem1:
                            if (course_term_type == Year)
                            {
                                if ((IsYearSem1Grade))
                                    theGradeTypes[0] = 0;
                                else if ((IsTermGrade))  //there is no GPA for term grade
                                    theGradeTypes[0] = 0;
                                else if ((IsSubTerm1Grade))
                                {
                                    if ((IsSubTerm3Grade))
                                        theGradeTypes[1] = HEX1_GRADE;
                                    else
                                        theGradeTypes[1] = QTR1_GRADE;
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            else
                            {
                                if ((IsTermGrade))
                                    theGradeTypes[0] = 0;
                                else if ((IsSubTerm1Grade))
                                {
                                    if ((IsSubTerm3Grade))
                                        theGradeTypes[1] = HEX1_GRADE;
                                    else
                                        theGradeTypes[1] = QTR1_GRADE;
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            break;
                        default:
                            theGradeTypes[0] = 0;
                            break;
                    } // end switch (course_section_term_code)

                    break;


                // Sem1, Qtr2 and Hex3 pick the grade types the GPA mapping picks, with two
                // exceptions. Rows flagged IsYearSem1Gr give nothing for Tri1, Tri2 and a Year
                // course's Sem1, and a Tri2 term grade gives nothing.
                case Sem1:
                case Qtr2:
                case Hex3:

                    switch (course_section_term_code)
                    {
                        case Hex1:
                            theGradeTypes[1] = HEX1_GRADE;
                            break;
                        case Hex2:
                            theGradeTypes[1] = HEX2_GRADE;
                            break;
                        case Hex3:
                            theGradeTypes[1] = HEX3_GRADE;
                            break;
                        case Qtr1:
                            theGradeTypes[1] = QTR1_GRADE;
                            break;
                        case Qtr2:
                            theGradeTypes[1] = QTR2_GRADE;
                            break;
                        // Example: a YrTris Tri1 row with only IsSubTerm1Gr set yields {2,
                        // HEX1_GRADE, HEX2_GRADE}.
                        case Tri1:
                            if (course_term_type == YrTris)
                            {
                                if ((IsYearSem1Grade))
                                    theGradeTypes[0] = 0;
                                else if ((IsTermGrade))
                                    theGradeTypes[1] = TRI1_GRADE;
                                else if ((IsSubTerm1Grade))
                                {
                                    theGradeTypes[0] = 2;
                                    theGradeTypes[1] = HEX1_GRADE;
                                    theGradeTypes[2] = HEX2_GRADE;
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            else
                            {
                                if ((IsTermGrade))
                                    theGradeTypes[1] = TRI1_GRADE;
                                else if ((IsSubTerm1Grade))
                                {
                                    theGradeTypes[0] = 2;
                                    theGradeTypes[1] = HEX1_GRADE;
                                    theGradeTypes[2] = HEX2_GRADE;
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            break;
                        case Tri2:
                            if (course_term_type == YrTris)
                            {
                                if ((IsYearSem1Grade))
                                    theGradeTypes[0] = 0;
                                else if ((IsTermGrade))  //there is no GPA for term grade
                                    theGradeTypes[0] = 0;
                                else if ((IsSubTerm1Grade))
                                    theGradeTypes[1] = HEX3_GRADE;
                                else
                                    theGradeTypes[0] = 0;
                            }
                            else
                            {
                                if ((IsTermGrade))  //there is no GPA for term grade
                                    theGradeTypes[0] = 0;
                                else if ((IsSubTerm1Grade))
                                    theGradeTypes[1] = HEX3_GRADE;
                                else
                                    theGradeTypes[0] = 0;
                            }
                            break;
                        // For Sem1 in a Year course, the year flag excludes the row and a term
                        // grade gives SEM1_GRADE. Three subterms give Hex1 to Hex3, and two give
                        // Qtr1 and Qtr2.
                        case Sem1:
                            if (course_term_type == Year)
                            {
                                if ((IsYearSem1Grade))
                                    theGradeTypes[0] = 0;
                                else if ((IsTermGrade))
                                    theGradeTypes[1] = SEM1_GRADE;
                                else if ((IsSubTerm1Grade))
                                {
                                    if ((IsSubTerm3Grade))
                                    {
                                        theGradeTypes[0] = 3;
                                        theGradeTypes[1] = HEX1_GRADE;
                                        theGradeTypes[2] = HEX2_GRADE;
                                        theGradeTypes[3] = HEX3_GRADE;
                                    }
                                    else
                                    {
                                        theGradeTypes[0] = 2;
                                        theGradeTypes[1] = QTR1_GRADE;
                                        theGradeTypes[2] = QTR2_GRADE;
                                    }
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            else
                            {
                                if ((IsTermGrade))
                                    theGradeTypes[1] = SEM1_GRADE;
                                else if ((IsSubTerm1Grade))
                                {
                                    if ((IsSubTerm3Grade))
                                    {
                                        theGradeTypes[0] = 3;
                                        theGradeTypes[1] = HEX1_GRADE;
                                        theGradeTypes[2] = HEX2_GRADE;
                                        theGradeTypes[3] = HEX3_GRADE;
                                    }
                                    else
                                    {
                                        theGradeTypes[0] = 2;
                                        theGradeTypes[1] = QTR1_GRADE;
                                        theGradeTypes[2] = QTR2_GRADE;
                                    }
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            break;
                        default:
                            theGradeTypes[0] = 0;
                            break;
                    } // end switch (course_section_term_code)

                    break;

                // Qtr3 is like Sem1 plus Hex4 and Qtr3 sections and complete Tri2 grades. From
                // Sem2 it takes only the first subterm.
                case Qtr3:

                    switch (course_section_term_code)
                    {
                        case Hex1:
                            theGradeTypes[1] = HEX1_GRADE;
                            break;
                        case Hex2:
                            theGradeTypes[1] = HEX2_GRADE;
                            break;
                        case Hex3:
                            theGradeTypes[1] = HEX3_GRADE;
                            break;
                        case Hex4:
                            theGradeTypes[1] = HEX4_GRADE;
                            break;
                        case Qtr1:
                            theGradeTypes[1] = QTR1_GRADE;
                            break;
                        case Qtr2:
                            theGradeTypes[1] = QTR2_GRADE;
                            break;
                        case Qtr3:
                            theGradeTypes[1] = QTR3_GRADE;
                            break;
                        case Tri1:
                            if (course_term_type == YrTris)
                            {
                                if ((IsYearSem1Grade))
                                    theGradeTypes[0] = 0;
                                else if ((IsTermGrade))
                                    theGradeTypes[1] = TRI1_GRADE;
                                else if ((IsSubTerm1Grade))
                                {
                                    theGradeTypes[0] = 2;
                                    theGradeTypes[1] = HEX1_GRADE;
                                    theGradeTypes[2] = HEX2_GRADE;
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            else
                            {
                                if ((IsTermGrade))
                                    theGradeTypes[1] = TRI1_GRADE;
                                else if ((IsSubTerm1Grade))
                                {
                                    theGradeTypes[0] = 2;
                                    theGradeTypes[1] = HEX1_GRADE;
                                    theGradeTypes[2] = HEX2_GRADE;
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            break;
                        case Tri2:
                            if (course_term_type == YrTris)
                            {
                                if ((IsYearSem1Grade))
                                    theGradeTypes[0] = 0;
                                else if ((IsTermGrade))
                                    theGradeTypes[1] = TRI2_GRADE;
                                else if ((IsSubTerm1Grade))
                                {
                                    theGradeTypes[0] = 2;
                                    theGradeTypes[1] = HEX3_GRADE;
                                    theGradeTypes[2] = HEX4_GRADE;
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            else
                            {
                                if ((IsTermGrade))
                                    theGradeTypes[1] = TRI2_GRADE;
                                else if ((IsSubTerm1Grade))
                                {
                                    theGradeTypes[0] = 2;
                                    theGradeTypes[1] = HEX3_GRADE;
                                    theGradeTypes[2] = HEX4_GRADE;
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            break;
                        case Sem1:
                            if (course_term_type == Year)
                            {
                                if ((IsYearSem1Grade))
                                    theGradeTypes[0] = 0;
                                else if ((IsTermGrade))
                                    theGradeTypes[1] = SEM1_GRADE;
                                else if ((IsSubTerm1Grade))
                                {
                                    if ((IsSubTerm3Grade))
                                    {
                                        theGradeTypes[0] = 3;
                                        theGradeTypes[1] = HEX1_GRADE;
                                        theGradeTypes[2] = HEX2_GRADE;
                                        theGradeTypes[3] = HEX3_GRADE;
                                    }
                                    else
                                    {
                                        theGradeTypes[0] = 2;
                                        theGradeTypes[1] = QTR1_GRADE;
                                        theGradeTypes[2] = QTR2_GRADE;
                                    }
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            else
                            {
                                if ((IsTermGrade))
                                    theGradeTypes[1] = SEM1_GRADE;
                                else if ((IsSubTerm1Grade))
                                {
                                    if ((IsSubTerm3Grade))
                                    {
                                        theGradeTypes[0] = 3;
                                        theGradeTypes[1] = HEX1_GRADE;
                                        theGradeTypes[2] = HEX2_GRADE;
                                        theGradeTypes[3] = HEX3_GRADE;
                                    }
                                    else
                                    {
                                        theGradeTypes[0] = 2;
                                        theGradeTypes[1] = QTR1_GRADE;
                                        theGradeTypes[2] = QTR2_GRADE;
                                    }
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            break;
                        // Under Qtr3, a Sem2 term grade earns nothing. The first subterm picks
                        // Hex4 with three subterms, or Qtr3 with two.
                        case Sem2:
                            if (course_term_type == Year)
                            {
                                if ((IsYearSem1Grade))
                                    theGradeTypes[0] = 0;
                                else if ((IsTermGrade))
                                    theGradeTypes[0] = 0;
                                else if ((IsSubTerm1Grade))
                                {
                                    if ((IsSubTerm3Grade))
                                        theGradeTypes[1] = HEX4_GRADE;
                                    else
                                        theGradeTypes[1] = QTR3_GRADE;
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            else
                            {
                                if ((IsTermGrade))
                                    theGradeTypes[0] = 0;
                                else if ((IsSubTerm1Grade))
                                {
                                    if ((IsSubTerm3Grade))
                                        theGradeTypes[1] = HEX4_GRADE;
                                    else
                                        theGradeTypes[1] = QTR3_GRADE;
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            break;
                        default:
                            theGradeTypes[0] = 0;
                            break;
                    }
                    break;

                // End-of-year GPA terms give credit for every grade of every section.
                case Sem2:
                case Qtr4:
                case Tri3:
                case Hex6:
                case Summer:

                    switch (course_section_term_code)
                    {
                        // Hex type must be tested before trimesters.
                        case Hex1:
                            theGradeTypes[1] = HEX1_GRADE;
                            break;
                        case Hex2:
                            theGradeTypes[1] = HEX2_GRADE;
                            break;
                        case Hex3:
                            theGradeTypes[1] = HEX3_GRADE;
                            break;
                        case Hex4:
                            theGradeTypes[1] = HEX4_GRADE;
                            break;
                        case Hex5:
                            theGradeTypes[1] = HEX5_GRADE;
                            break;
                        case Hex6:
                            theGradeTypes[1] = HEX6_GRADE;
                            break;
                        case Qtr1:
                            theGradeTypes[1] = QTR1_GRADE;
                            break;
                        case Qtr2:
                            theGradeTypes[1] = QTR2_GRADE;
                            break;
                        case Qtr3:
                            theGradeTypes[1] = QTR3_GRADE;
                            break;
                        case Qtr4:
                            theGradeTypes[1] = QTR4_GRADE;
                            break;

                        case Tri1:
                            if (course_term_type == YrTris)
                            {
                                if ((IsYearSem1Grade))
                                    theGradeTypes[0] = 0;
                                else if ((IsTermGrade))
                                {
                                    // Based on STACSoft Documentation
                                    // doesn't have a division of trimester into two quarters
                                    theGradeTypes[1] = TRI1_GRADE;
                                }
                                else if ((IsSubTerm1Grade))
                                {
                                    theGradeTypes[0] = 2;
                                    theGradeTypes[1] = HEX1_GRADE;
                                    theGradeTypes[2] = HEX2_GRADE;
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            else
                            {
                                if ((IsTermGrade))
                                    theGradeTypes[1] = TRI1_GRADE;
                                else if ((IsSubTerm1Grade))
                                {
                                    theGradeTypes[0] = 2;
                                    theGradeTypes[1] = HEX1_GRADE;
                                    theGradeTypes[2] = HEX2_GRADE;
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            break;

                        case Tri2:
                            if (course_term_type == YrTris)
                            {
                                if ((IsYearSem1Grade))
                                    theGradeTypes[0] = 0;
                                else if ((IsTermGrade))
                                    theGradeTypes[1] = TRI2_GRADE;
                                else if ((IsSubTerm1Grade))
                                {
                                    theGradeTypes[0] = 2;
                                    theGradeTypes[1] = HEX3_GRADE;
                                    theGradeTypes[2] = HEX4_GRADE;
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            else
                            {
                                if ((IsTermGrade))
                                    theGradeTypes[1] = TRI2_GRADE;
                                else if ((IsSubTerm1Grade))
                                {
                                    theGradeTypes[0] = 2;
                                    theGradeTypes[1] = HEX3_GRADE;
                                    theGradeTypes[2] = HEX4_GRADE;
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            break;
                        // On a YrTris Tri3 row, the year flag now selects YEAR_GRADE instead of
                        // excluding the row.
                        case Tri3:
                            if (course_term_type == YrTris)
                            {
                                if ((IsYearSem1Grade))
                                    theGradeTypes[1] = YEAR_GRADE;
                                else if ((IsTermGrade))
                                    theGradeTypes[1] = TRI3_GRADE;
                                else if ((IsSubTerm1Grade))
                                {
                                    theGradeTypes[0] = 2;
                                    theGradeTypes[1] = HEX5_GRADE;
                                    theGradeTypes[2] = HEX6_GRADE;
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            else
                            {
                                if ((IsTermGrade))
                                    theGradeTypes[1] = TRI3_GRADE;
                                else if ((IsSubTerm1Grade))
                                {
                                    theGradeTypes[0] = 2;
                                    theGradeTypes[1] = HEX5_GRADE;
                                    theGradeTypes[2] = HEX6_GRADE;
                                }
                                else
                                    theGradeTypes[0] = 0;

                            }
                            break;

                        case Sem1:
                            if (course_term_type == Year)
                            {
                                if ((IsYearSem1Grade))
                                    theGradeTypes[0] = 0;
                                else if ((IsTermGrade))
                                    theGradeTypes[1] = SEM1_GRADE;
                                else if ((IsSubTerm1Grade))
                                {
                                    if ((IsSubTerm3Grade))
                                    {
                                        theGradeTypes[0] = 3;
                                        theGradeTypes[1] = HEX1_GRADE;
                                        theGradeTypes[2] = HEX2_GRADE;
                                        theGradeTypes[3] = HEX3_GRADE;
                                    }
                                    else
                                    {
                                        theGradeTypes[0] = 2;
                                        theGradeTypes[1] = QTR1_GRADE;
                                        theGradeTypes[2] = QTR2_GRADE;
                                    }
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            else
                            {
                                if ((IsTermGrade))
                                    theGradeTypes[1] = SEM1_GRADE;
                                else if ((IsSubTerm1Grade))
                                {
                                    if ((IsSubTerm3Grade))
                                    {
                                        theGradeTypes[0] = 3;
                                        theGradeTypes[1] = HEX1_GRADE;
                                        theGradeTypes[2] = HEX2_GRADE;
                                        theGradeTypes[3] = HEX3_GRADE;
                                    }
                                    else
                                    {
                                        theGradeTypes[0] = 2;
                                        theGradeTypes[1] = QTR1_GRADE;
                                        theGradeTypes[2] = QTR2_GRADE;
                                    }
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            break;

                        // Likewise, a Year course's Sem2 row flagged IsYearSem1Gr yields
                        // YEAR_GRADE.
                        case Sem2:
                            if (course_term_type == Year)
                            {
                                if ((IsYearSem1Grade))
                                    theGradeTypes[1] = YEAR_GRADE;
                                else if ((IsTermGrade))
                                    theGradeTypes[1] = SEM2_GRADE;
                                else if ((IsSubTerm1Grade))
                                {
                                    if ((IsSubTerm3Grade))
                                    {
                                        theGradeTypes[0] = 3;
                                        theGradeTypes[1] = HEX4_GRADE;
                                        theGradeTypes[2] = HEX5_GRADE;
                                        theGradeTypes[3] = HEX6_GRADE;
                                    }
                                    else
                                    {
                                        theGradeTypes[0] = 2;
                                        theGradeTypes[1] = QTR3_GRADE;
                                        theGradeTypes[2] = QTR4_GRADE;
                                    }
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            else
                            {
                                if ((IsTermGrade))
                                    theGradeTypes[1] = SEM2_GRADE;
                                else if ((IsSubTerm1Grade))
                                {
                                    if ((IsSubTerm3Grade))
                                    {
                                        theGradeTypes[0] = 3;
                                        theGradeTypes[1] = HEX4_GRADE;
                                        theGradeTypes[2] = HEX5_GRADE;
                                        theGradeTypes[3] = HEX6_GRADE;
                                    }
                                    else
                                    {
                                        theGradeTypes[0] = 2;
                                        theGradeTypes[1] = QTR3_GRADE;
                                        theGradeTypes[2] = QTR4_GRADE;
                                    }
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            break;
                        // Summer sections earn credit under any of these end-of-year GPA terms,
                        // whereas the GPA mapping counts them only when theGPAterm is Summer.
                        case Summer:
                            theGradeTypes[1] = SUMMER_GRADE;
                            break;
                        default:
                            theGradeTypes[0] = 0;
                            break;

                    }

                    break;


                // Under Hex1, a Sem1 subgrade earns credit only when both subterm flags are set.
                case Hex1:

                    switch (course_section_term_code)
                    {
                        case Tri1:
                            if (course_term_type == YrTris)
                            {
                                if ((IsYearSem1Grade))
                                    theGradeTypes[0] = 0;
                                else if ((IsTermGrade))
                                    theGradeTypes[0] = 0;
                                else if ((IsSubTerm1Grade))
                                    theGradeTypes[1] = HEX1_GRADE;
                                else
                                    theGradeTypes[0] = 0;
                            }
                            else
                            {
                                if ((IsTermGrade))
                                    theGradeTypes[0] = 0;
                                else if ((IsSubTerm1Grade))
                                    theGradeTypes[1] = HEX1_GRADE;
                                else
                                    theGradeTypes[0] = 0;
                            }
                            break;
                        case Sem1:
                            if (course_term_type == Year)
                            {
                                if ((IsYearSem1Grade))
                                    theGradeTypes[0] = 0;
                                else if ((IsTermGrade))
                                    theGradeTypes[0] = 0;
                                else if ((IsSubTerm1Grade) && (IsSubTerm3Grade))
                                    theGradeTypes[1] = HEX1_GRADE;
                                else
                                    theGradeTypes[0] = 0;
                            }
                            else
                            {
                                if ((IsTermGrade))
                                    theGradeTypes[0] = 0;
                                else if ((IsSubTerm1Grade) && (IsSubTerm3Grade))
                                    theGradeTypes[1] = HEX1_GRADE;
                                else
                                    theGradeTypes[0] = 0;
                            }
                            break;
                        case Hex1:
                            theGradeTypes[1] = HEX1_GRADE;
                            break;
                        default:
                            theGradeTypes[0] = 0;
                            break;
                    }

                    break;

                // For a Sem1 section of a Year course, only the year flag and the subterm flags
                // are tested here. Other Sem1 sections reject a term grade first.
                case Tri1:
                case Hex2:

                    switch (course_section_term_code)
                    {
                        case Hex1:
                            theGradeTypes[1] = HEX1_GRADE;
                            break;
                        case Hex2:
                            theGradeTypes[1] = HEX2_GRADE;
                            break;
                        case Qtr1:
                            theGradeTypes[1] = QTR1_GRADE;
                            break;
                        case Tri1:
                            if (course_term_type == YrTris)
                            {
                                if ((IsYearSem1Grade))
                                    theGradeTypes[0] = 0;
                                else if ((IsTermGrade))
                                    theGradeTypes[1] = TRI1_GRADE;
                                else if ((IsSubTerm1Grade))
                                {
                                    theGradeTypes[0] = 2;
                                    theGradeTypes[1] = HEX1_GRADE;
                                    theGradeTypes[2] = HEX2_GRADE;
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            else
                            {
                                if ((IsTermGrade))
                                    theGradeTypes[1] = TRI1_GRADE;
                                else if ((IsSubTerm1Grade))
                                {
                                    theGradeTypes[0] = 2;
                                    theGradeTypes[1] = HEX1_GRADE;
                                    theGradeTypes[2] = HEX2_GRADE;
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            break;
                        case Sem1:
                            if (course_term_type == Year)
                            {
                                if ((IsYearSem1Grade))
                                    theGradeTypes[0] = 0;
                                else if ((IsSubTerm1Grade))
                                {
                                    if ((IsSubTerm3Grade))
                                    {
                                        theGradeTypes[0] = 2;
                                        theGradeTypes[1] = HEX1_GRADE;
                                        theGradeTypes[2] = HEX2_GRADE;
                                    }
                                    else
                                        theGradeTypes[1] = QTR1_GRADE;
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            else
                            {
                                if ((IsTermGrade))
                                    theGradeTypes[0] = 0;
                                else if ((IsSubTerm1Grade))
                                {
                                    if ((IsSubTerm3Grade))
                                    {
                                        theGradeTypes[0] = 2;
                                        theGradeTypes[1] = HEX1_GRADE;
                                        theGradeTypes[2] = HEX2_GRADE;
                                    }
                                    else
                                        theGradeTypes[1] = QTR1_GRADE;
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            break;
                        default:
                            theGradeTypes[0] = 0;
                            break;
                    }

                    break;

                // Under Tri2 and Hex4, a Sem2 section gives only Hex4, and only with three
                // subterms.
                case Tri2:
                case Hex4:

                    switch (course_section_term_code)
                    {
                        case Hex1:
                            theGradeTypes[1] = HEX1_GRADE;
                            break;
                        case Hex2:
                            theGradeTypes[1] = HEX2_GRADE;
                            break;
                        case Hex3:
                            theGradeTypes[1] = HEX3_GRADE;
                            break;
                        case Hex4:
                            theGradeTypes[1] = HEX4_GRADE;
                            break;
                        case Qtr1:
                            theGradeTypes[1] = QTR1_GRADE;
                            break;
                        case Qtr2:
                            theGradeTypes[1] = QTR2_GRADE;
                            break;
                        case Tri1:
                            if (course_term_type == YrTris)
                            {
                                if ((IsYearSem1Grade))
                                    theGradeTypes[0] = 0;
                                else if ((IsTermGrade))
                                    theGradeTypes[1] = TRI1_GRADE;
                                else if ((IsSubTerm1Grade))
                                {
                                    theGradeTypes[0] = 2;
                                    theGradeTypes[1] = HEX1_GRADE;
                                    theGradeTypes[2] = HEX2_GRADE;
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            else
                            {
                                if ((IsTermGrade))
                                    theGradeTypes[1] = TRI1_GRADE;
                                else if ((IsSubTerm1Grade))
                                {
                                    theGradeTypes[0] = 2;
                                    theGradeTypes[1] = HEX1_GRADE;
                                    theGradeTypes[2] = HEX2_GRADE;
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            break;
                        case Tri2:
                            if (course_term_type == YrTris)
                            {
                                if ((IsYearSem1Grade))
                                    theGradeTypes[0] = 0;
                                else if ((IsTermGrade))
                                    theGradeTypes[1] = TRI2_GRADE;
                                else if ((IsSubTerm1Grade))
                                {
                                    theGradeTypes[0] = 2;
                                    theGradeTypes[1] = HEX3_GRADE;
                                    theGradeTypes[2] = HEX4_GRADE;
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            else
                            {
                                if ((IsTermGrade))
                                    theGradeTypes[1] = TRI2_GRADE;
                                else if ((IsSubTerm1Grade))
                                {
                                    theGradeTypes[0] = 2;
                                    theGradeTypes[1] = HEX3_GRADE;
                                    theGradeTypes[2] = HEX4_GRADE;
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            break;
                        case Sem1:
                            if (course_term_type == Year)
                            {
                                if ((IsYearSem1Grade))
                                    theGradeTypes[0] = 0;
                                else if ((IsTermGrade))
                                    theGradeTypes[1] = SEM1_GRADE;
                                else if ((IsSubTerm1Grade))
                                {
                                    if ((IsSubTerm3Grade))
                                    {
                                        theGradeTypes[0] = 3;
                                        theGradeTypes[1] = HEX1_GRADE;
                                        theGradeTypes[2] = HEX2_GRADE;
                                        theGradeTypes[3] = HEX3_GRADE;
                                    }
                                    else
                                    {
                                        theGradeTypes[0] = 2;
                                        theGradeTypes[1] = QTR1_GRADE;
                                        theGradeTypes[2] = QTR2_GRADE;
                                    }
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            else
                            {
                                if ((IsTermGrade))
                                    theGradeTypes[1] = SEM1_GRADE;
                                else if ((IsSubTerm1Grade))
                                {
                                    if ((IsSubTerm3Grade))
                                    {
                                        theGradeTypes[0] = 3;
                                        theGradeTypes[1] = HEX1_GRADE;
                                        theGradeTypes[2] = HEX2_GRADE;
                                        theGradeTypes[3] = HEX3_GRADE;
                                    }
                                    else
                                    {
                                        theGradeTypes[0] = 2;
                                        theGradeTypes[1] = QTR1_GRADE;
                                        theGradeTypes[2] = QTR2_GRADE;
                                    }
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            break;
                        case Sem2:
                            if (course_term_type == Year)
                            {
                                if ((IsYearSem1Grade))
                                    theGradeTypes[0] = 0;
                                else if ((IsTermGrade))
                                    theGradeTypes[0] = 0;
                                else if ((IsSubTerm1Grade) && (IsSubTerm3Grade))
                                    theGradeTypes[1] = HEX4_GRADE;
                                else
                                    theGradeTypes[0] = 0;
                            }
                            else
                            {
                                if ((IsTermGrade))
                                    theGradeTypes[0] = 0;
                                else if ((IsSubTerm1Grade) && (IsSubTerm3Grade))
                                    theGradeTypes[1] = HEX4_GRADE;
                                else
                                    theGradeTypes[0] = 0;
                            }
                            break;
                        default:
                            theGradeTypes[0] = 0;
                            break;
                    }

                    break;

                // Under Hex5, Tri3 gives Hex5 alone, while Sem2 gives Hex4 and Hex5 or Qtr3 alone.
                case Hex5:

                    switch (course_section_term_code)
                    {
                        case Hex1:
                            theGradeTypes[1] = HEX1_GRADE;
                            break;
                        case Hex2:
                            theGradeTypes[1] = HEX2_GRADE;
                            break;
                        case Hex3:
                            theGradeTypes[1] = HEX3_GRADE;
                            break;
                        case Hex4:
                            theGradeTypes[1] = HEX4_GRADE;
                            break;
                        case Hex5:
                            theGradeTypes[1] = HEX5_GRADE;
                            break;
                        case Qtr1:
                            theGradeTypes[1] = QTR1_GRADE;
                            break;
                        case Qtr2:
                            theGradeTypes[1] = QTR2_GRADE;
                            break;
                        case Qtr3:
                            theGradeTypes[1] = QTR3_GRADE;
                            break;
                        case Tri1:
                            if (course_term_type == YrTris)
                            {
                                if ((IsYearSem1Grade))
                                    theGradeTypes[0] = 0;
                                else if ((IsTermGrade))
                                    theGradeTypes[1] = TRI1_GRADE;
                                else if ((IsSubTerm1Grade))
                                {
                                    theGradeTypes[0] = 2;
                                    theGradeTypes[1] = HEX1_GRADE;
                                    theGradeTypes[2] = HEX2_GRADE;
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            else
                            {
                                if ((IsTermGrade))
                                    theGradeTypes[1] = TRI1_GRADE;
                                else if ((IsSubTerm1Grade))
                                {
                                    theGradeTypes[0] = 2;
                                    theGradeTypes[1] = HEX1_GRADE;
                                    theGradeTypes[2] = HEX2_GRADE;
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            break;
                        case Tri2:
                            if (course_term_type == YrTris)
                            {
                                if ((IsYearSem1Grade))
                                    theGradeTypes[0] = 0;
                                else if ((IsTermGrade))
                                    theGradeTypes[1] = TRI2_GRADE;
                                else if ((IsSubTerm1Grade))
                                {
                                    theGradeTypes[0] = 2;
                                    theGradeTypes[1] = HEX3_GRADE;
                                    theGradeTypes[2] = HEX4_GRADE;
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            else
                            {
                                if ((IsTermGrade))
                                    theGradeTypes[1] = TRI2_GRADE;
                                else if ((IsSubTerm1Grade))
                                {
                                    theGradeTypes[0] = 2;
                                    theGradeTypes[1] = HEX3_GRADE;
                                    theGradeTypes[2] = HEX4_GRADE;
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            break;
                        // A Tri3 term grade or year-flagged row earns nothing yet. Only its first
                        // subgrade, Hex5, counts.
                        case Tri3:
                            if (course_term_type == YrTris)
                            {
                                if ((IsYearSem1Grade))
                                    theGradeTypes[0] = 0;
                                else if ((IsTermGrade))
                                    theGradeTypes[0] = 0;
                                else if ((IsSubTerm1Grade))
                                    theGradeTypes[1] = HEX5_GRADE;
                                else
                                    theGradeTypes[0] = 0;
                            }
                            else
                            {
                                if ((IsTermGrade))
                                    theGradeTypes[0] = 0;
                                else if ((IsSubTerm1Grade))
                                    theGradeTypes[1] = HEX5_GRADE;
                                else
                                    theGradeTypes[0] = 0;
                            }
                            break;
                        case Sem1:
                            if (course_term_type == Year)
                            {
                                if ((IsYearSem1Grade))
                                    theGradeTypes[0] = 0;
                                else if ((IsTermGrade))
                                    theGradeTypes[1] = SEM1_GRADE;
                                else if ((IsSubTerm1Grade))
                                {
                                    if ((IsSubTerm3Grade))
                                    {
                                        theGradeTypes[0] = 3;
                                        theGradeTypes[1] = HEX1_GRADE;
                                        theGradeTypes[2] = HEX2_GRADE;
                                        theGradeTypes[3] = HEX3_GRADE;
                                    }
                                    else
                                    {
                                        theGradeTypes[0] = 2;
                                        theGradeTypes[1] = QTR1_GRADE;
                                        theGradeTypes[2] = QTR2_GRADE;
                                    }
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            else
                            {
                                if ((IsTermGrade))
                                    theGradeTypes[1] = SEM1_GRADE;
                                else if ((IsSubTerm1Grade))
                                {
                                    if ((IsSubTerm3Grade))
                                    {
                                        theGradeTypes[0] = 3;
                                        theGradeTypes[1] = HEX1_GRADE;
                                        theGradeTypes[2] = HEX2_GRADE;
                                        theGradeTypes[3] = HEX3_GRADE;
                                    }
                                    else
                                    {
                                        theGradeTypes[0] = 2;
                                        theGradeTypes[1] = QTR1_GRADE;
                                        theGradeTypes[2] = QTR2_GRADE;
                                    }
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            break;
                        case Sem2:
                            if (course_term_type == Year)
                            {
                                if ((IsYearSem1Grade))
                                    theGradeTypes[0] = 0;
                                else if ((IsTermGrade))
                                    theGradeTypes[0] = 0;
                                else if ((IsSubTerm1Grade))
                                {
                                    if ((IsSubTerm3Grade))
                                    {
                                        theGradeTypes[0] = 2;
                                        theGradeTypes[1] = HEX4_GRADE;
                                        theGradeTypes[2] = HEX5_GRADE;
                                    }
                                    else
                                        theGradeTypes[1] = QTR3_GRADE;
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            else
                            {
                                if ((IsTermGrade))
                                    theGradeTypes[0] = 0;
                                else if ((IsSubTerm1Grade))
                                {
                                    if ((IsSubTerm3Grade))
                                    {
                                        theGradeTypes[0] = 2;
                                        theGradeTypes[1] = HEX4_GRADE;
                                        theGradeTypes[2] = HEX5_GRADE;
                                    }
                                    else
                                        theGradeTypes[1] = QTR3_GRADE;
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            break;
                        default:
                            theGradeTypes[0] = 0;
                            break;
                    }
                    break;
            } // switch theGPAterm	
        }
        
        /// <summary>
        /// Decides from the grade line number alone; the client number only changes the threshold.
        /// </summary>
        protected static bool GradeNumCountsAsIncomplete(int gradeNum, int clientNum)
        {
            // This client expects "Unavailable" grades (-1) to count as "no earned incomplete grade" (0) for purposes of determining grads.
            if (clientNum == 7080)
            {
                // For client 7080, only line numbers below 1 are incomplete. Example: −1 and 0
                // give true, 1 gives false.
                return gradeNum < 1;
            }
            return gradeNum < 2 || (clientNum == 1916 && gradeNum == 18);
        }

        // Calculates the current year GPA and the cumulative GPAs for each student
        public static void CalculateGPAs(string tYear_as_of_spring, DataTable dt_students, DataTable dt_buildings, MySqlConnection myConnection, int roundPlaces, int first_bldg_client_num = 0, string stu_ref_num = null, string grade_level_filter = null)
        {
            // The school-year key is built from the spring year. Example: "2016" gives 15 and 16,
            // so yearXXYY is "1516". tYear_as_of_spring must parse as an integer, or Convert
            // throws.
            var prevFallAsOf04 = (Convert.ToInt32(tYear_as_of_spring) - 1) % 100;
            var fallAsOf04 = Convert.ToInt32(tYear_as_of_spring) % 100;
            string yearXXYY;
            yearXXYY = $"{prevFallAsOf04:00}{fallAsOf04:00}";

            // if we're calculating for a specific student instead of the whole school,
            //    build a filter we can use.
            string stu_ref_num_filter = "";
            // A stu_ref_num that is not a valid long still produces a filter, AND 1 = 0. The
            // queries then return no rows rather than every student.
            if (!string.IsNullOrEmpty(stu_ref_num?.Trim()))
            {
                long stu_ref_num_value;
                if (long.TryParse(stu_ref_num.Trim(), out stu_ref_num_value))
                    stu_ref_num_filter = $"AND s.StuRefNum = {stu_ref_num_value} ";
                else
                    stu_ref_num_filter = "AND 1 = 0 ";
            }

            // grade_level_filter is inserted verbatim as SQL. It must be a condition that is valid
            // against aliases a and s in both queries that use it.
            if (!string.IsNullOrEmpty(grade_level_filter))
            {
                grade_level_filter = $" AND {grade_level_filter}";
            }

            // The three query texts each gain one SELECT per building, joined by UNION, so all
            // buildings are read in one query each for years, grades and maxima.
            string sel_got_bldg_q1new = "";
            string sel_got_bldg_q2new = "";
            string sel_got_bldg_q3new = "";
            // Maxima of the plain, raised and lowered values feed the highest possible GPA.
            string selMaxValuenew = "MAX(`Value`)";
            string selMaxRaisedValuenew = "MAX(RaisedValue)";
            string selMaxLoweredValuenew = "MAX(LoweredValue)";

            foreach (DataRow dataRow in dt_buildings.Rows)
            {
                // Each building has its own transcript tables, named from BuildingClientNumber.
                // The Students table depends only on the school year and is the same for every
                // building.
                var xClientNum = Convert.ToInt32(dataRow["BuildingClientNumber"]);
                var xCoursesTableName = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Courses", xClientNum);
                var xGradeTableName = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Grades", xClientNum);
                var xTransStudTableName = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Students", xClientNum);
                string stuYearTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);

                if (!string.IsNullOrEmpty(sel_got_bldg_q1new))
                {
                    sel_got_bldg_q1new += " UNION ";
                }
                // Q1 lists each year in which a student has a transcript row with IsStudentInGPA =
                // 1. UNION removes duplicates when a student appears in several buildings.
                sel_got_bldg_q1new += "SELECT DISTINCT a.Year AS theYear ,a.StuRefNum FROM "
                              + xTransStudTableName + " a JOIN " + stuYearTablename + " s ON s.StuRefNum = a.StuRefNum "
                              + "WHERE IsStudentInGPA = 1 " + grade_level_filter + " " + stu_ref_num_filter;

                // Q2 rows for a building come only from students whose s.DbBuildingNumber equals
                // that building. Q1 has no such filter.
                string whereClause = $"WHERE s.DbBuildingNumber = {xClientNum} ";
                // When first_bldg_client_num is 1339, Q2 is limited to students in grade 11 or 12.
                // Q1 still lists other students' years, and their Q2 lookups come back empty.
                if (first_bldg_client_num == 1339)
                    whereClause += "AND s.Grade IN (11,12) ";
                whereClause += stu_ref_num_filter;
                whereClause += grade_level_filter;

                if (!string.IsNullOrEmpty(sel_got_bldg_q2new))
                {
                    sel_got_bldg_q2new += " UNION ";
                }

                // Q2 returns one row per transcript grade, with grade values and course data
                // joined by year. LEFT JOINs keep the row when the grade or course is absent and
                // leave those columns null. CourseWeight is already weight/Divisor formatted to
                // three decimals, and DbBuildingNum tags the building.
                sel_got_bldg_q2new +=
                    "SELECT a.AutoSequenceID, a.StuRefNum , a.Year, a.CourseNum, a.GradeNumber, " +
                    "a.IsStudentInGPA, a.IsStudentInGCR, a.GradeLevel, b.GradeValue, b.RaisedValue, b.LoweredValue, " +
                    "b.IsGradeInGPA, IFNULL(b.IsGradeInGCR,0) AS IsGradeInGCR, FORMAT(c.CourseWeight/c.Divisor,3) AS CourseWeight, " +
                    "FORMAT(IFNULL(a.CreditsAttemptedOverride,0),3) AS CreditsAttemptedOverride, " +
                    "FORMAT(IFNULL(a.CreditsEarnedOverride,0),3) AS CreditsEarnedOverride, c.Divisor, " +
                    "c.IsCourseInGPA, IFNULL(c.IsCourseInGCR,0) AS IsCourseInGCR, s.IsOnTrackToGraduateDAW, c.GradingScaleType, s.IsDirectAdmissions " +
                    "," + xClientNum + " AS DbBuildingNum " +
                    "FROM " + xTransStudTableName + " a " +
                    "LEFT JOIN " + xGradeTableName + " b ON a.GradeNumber = b.GradeNumber " +
                    "AND a.Year = b.Year " +
                    "LEFT JOIN " + xCoursesTableName + " c ON a.CourseNum = c.CourseNum " +
                    "AND a.Year = c.Year " +
                    "JOIN " + stuYearTablename + " s ON s.StuRefNum = a.StuRefNum " + whereClause + " ";

                // Q3 adds one MAX row per building and school year from 0910 to 2728 for which
                // DoesSchoolYearDataExist reports data. Grades from other years fall back to the
                // maximum of 4 set below.
                for (short i = 2009; i <= 2027; i++)
                {
                    // Example: i = 2015 gives "1516", the same key later built from a transcript
                    // Year of 2016.
                    string temp_yearXXYY = (i % 100).ToString("00") + ((i + 1) % 100).ToString("00");
                    string sysInfoGradeValuesTablename =
                        SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_GradeValues", temp_yearXXYY, xClientNum);

                    // The existence check runs once per building per year: 19 queries per building
                    // before the main three.
                    if (SqlGenericFunctions_thread_safe.DoesSchoolYearDataExist(i, myConnection))
                    {
                        if (!string.IsNullOrEmpty(sel_got_bldg_q3new))
                        {
                            sel_got_bldg_q3new += " UNION ";
                        }
                        // Only grade values that are both credit and in-GPA contribute to the
                        // maxima.
                        sel_got_bldg_q3new += "SELECT " + selMaxValuenew + " AS Max_Val," +
                                      selMaxRaisedValuenew + " AS Max_rasied_Val," +
                                      selMaxLoweredValuenew + " AS Max_lowered_Val," +
                                      xClientNum + " AS DbBuildingNum ,'" + temp_yearXXYY + "' AS yearXXYY FROM " +
                                      sysInfoGradeValuesTablename
                                      + " WHERE isCredit = 1 AND IsInGPA = 1 ";
                    }
                }
            }

            // ORDER BY applies to the whole UNION, sorting students and their years in ascending
            // order. ToLookup keeps that order within each key.
            sel_got_bldg_q1new += "ORDER BY StuRefNum, theYear;";

            var dtNewQuery1 = DataAccess_thread_safe.RunSqlQuerywithDataTable(sel_got_bldg_q1new, myConnection);

            // Field<long> requires StuRefNum to arrive as a 64-bit integer, or the cast throws. A
            // missing key in the lookup gives an empty sequence.
            var q1_grades_current_rows = dtNewQuery1.AsEnumerable().ToLookup(row => row.Field<long>("StuRefNum"));

            sel_got_bldg_q2new += " ORDER BY StuRefNum, Year;";

            var dtNewQuery2 = DataAccess_thread_safe.RunSqlQuerywithDataTable(sel_got_bldg_q2new, myConnection);

            // Q2 is keyed by student and Year, with Year read as a short, so each (student, year)
            // pair from Q1 finds its grade rows.
            var q2_grades_current_rows =
                dtNewQuery2.AsEnumerable().ToLookup(row => (row.Field<long>("StuRefNum"), row.Field<short>("Year")));


            sel_got_bldg_q3new += " ORDER BY DbBuildingNum, yearXXYY;";

            DataTable dt_bldg_max_new = DataAccess_thread_safe.RunSqlQuerywithDataTable(sel_got_bldg_q3new, myConnection);

            // Q3 is keyed by building number and the yearXXYY string, matching the key built per
            // transcript year below.
            var q3_grade_values_rows = dt_bldg_max_new.AsEnumerable().ToLookup(row => (row.Field<long>("DbBuildingNum"), row.Field<string>("yearXXYY")));

            // Students are processed in the caller's table order. Only those with Q1 rows for the
            // spring year get values written.
            for (int i_stu = 0; i_stu < dt_students.Rows.Count; i_stu++)
            {
                // A student with no Q1 rows gets an empty sequence and skips the year loop
                // entirely.
                long stu_ref_num1 = Convert.ToInt64(dt_students.Rows[i_stu]["StuRefNum"].ToString());

                var q1_arr = q1_grades_current_rows[stu_ref_num1];

                // totals over all years so far
                double previous_total_credits_attempted = 0;
                // These running totals reset for each student.
                double previous_total_grade_points = 0;
                double previous_total_unweighted_grade_points = 0;
                double previous_total_max_possible_grade_points = 0;

                string current_year_gpa_weighted_string = "";

                // The cumulative results stay 0 until the student's spring year is reached in the
                // loop.
                double cumulative_gpa_weighted = 0;
                double cumulative_gpa_unweighted = 0;
                double cumulative_max_gpa_weighted = 0;

                //Loop thru Q1
                foreach (DataRow q1_row in q1_arr)
                {
                    double current_year_gpa_weighted = 0;

                    // Q1 aliases the column theYear, and DataRow lookup by column name ignores
                    // case, so "TheYear" finds it.
                    string theYear_str = q1_row["TheYear"].ToString();
                    Int16 theYear = System.Convert.ToInt16(theYear_str);

                    // Example: Year 2016 gives "1516", the key of that year's Q3 maxima.
                    var prevYY2 = (theYear - 1) % 100;
                    var YY2 = (theYear) % 100;
                    string _year_XXYY_for_this_year_grade_values = $"{prevYY2:00}{YY2:00}";

                    // Years are processed in ascending order, so the running totals at the spring
                    // year include every earlier year.
                    var q2_arr = q2_grades_current_rows[(stu_ref_num1, theYear)];

                    // totals for this year
                    double current_total_credits_attempted = 0;
                    double current_total_grade_points = 0;
                    double current_total_unweighted_grade_points = 0;
                    double current_total_max_possible_grade_points = 0;

                    // The row count lets the loop recognize its last row, which is when the year's
                    // totals are added to the running totals.
                    int rows_in_this_year_grades = q2_arr.Count();
                    int actual_grades_in_this_year_grades = 0;


                    foreach (DataRow q2_row in q2_arr)
                    {
                        // Each grade uses the maxima of its own building, so a year spread over
                        // several buildings mixes their maxima.
                        long bldgNum = System.Convert.ToInt64(q2_row["DbBuildingNum"]);

                        var q3_arr = q3_grade_values_rows[(bldgNum, _year_XXYY_for_this_year_grade_values)];

                        // This starts as a detached row with 4 for all three maxima, used when Q3
                        // has nothing for the building and year. A Q3 row replaces it when one
                        // exists.
                        DataRow dr_q3new = dt_bldg_max_new.NewRow();
                        // defaults when no grade values exist for the building and year
                        dr_q3new["Max_rasied_Val"] = (int)(4);
                        dr_q3new["Max_lowered_Val"] = (int)(4);
                        dr_q3new["Max_Val"] = (int)(4);

                        if (q3_arr != null && q3_arr.Any())
                            dr_q3new = q3_arr.First();

                        int the_year_val_check = Convert.ToInt32(q2_row["Year"]);
                        int course_num_val_check = Convert.ToInt32(q2_row["CourseNum"]);

                        // Null columns from the LEFT JOINs arrive as DBNull, whose ToString() is
                        // empty, so each field keeps its default: divisor 1, grade 0 and scale 0.
                        int course_divisor = 1;
                        if (q2_row["Divisor"].ToString() != "")
                        {
                            course_divisor = Convert.ToInt32(q2_row["Divisor"]);
                        }

                        int grade_number = 0;
                        if (q2_row["GradeNumber"].ToString() != "")
                        {
                            grade_number = Convert.ToInt32(q2_row["GradeNumber"]);
                        }

                        int grading_scale = 0;
                        if (q2_row["GradingScaleType"].ToString() != "")
                        {
                            grading_scale = Convert.ToInt32(q2_row["GradingScaleType"]);
                        }
                        // GCR flags default to false and GPA flags to true. A grade with no
                        // grade-table row therefore still counts in the GPA, with value 0.
                        bool IsStudentInGCR = false;
                        if (q2_row["IsStudentInGCR"].ToString() != "")
                        {
                            IsStudentInGCR = Convert.ToBoolean(q2_row["IsStudentInGCR"]);
                        }
                        bool IsStudentInGPA = true;
                        if (q2_row["IsStudentInGPA"].ToString() != "")
                        {
                            IsStudentInGPA = Convert.ToBoolean(q2_row["IsStudentInGPA"]);
                        }
                        bool is_grade_in_gcr = false;
                        if (q2_row["IsGradeInGCR"].ToString() != "")
                        {
                            is_grade_in_gcr = Convert.ToBoolean(q2_row["IsGradeInGCR"]);
                        }
                        bool is_grade_in_gpa = true;
                        if (q2_row["IsGradeInGPA"].ToString() != "")
                        {
                            is_grade_in_gpa = Convert.ToBoolean(q2_row["IsGradeInGPA"]);
                        }
                        bool is_Course_in_gcr = false;
                        if (q2_row["IsCourseInGCR"].ToString() != "")
                        {
                            is_Course_in_gcr = Convert.ToBoolean(q2_row["IsCourseInGCR"]);
                        }
                        bool is_Course_in_gpa = true;
                        if (q2_row["IsCourseInGPA"].ToString() != "")
                        {
                            is_Course_in_gpa = Convert.ToBoolean(q2_row["IsCourseInGPA"]);
                        }
                        int student_grade_level = Convert.ToInt32(q2_row["GradeLevel"]);

                        // Weights and values are parsed as float from the query's strings using
                        // the current culture, then combined in double arithmetic.
                        float course_weight = 0;
                        if (q2_row["CourseWeight"].ToString() != "")
                        {
                            course_weight = float.Parse(q2_row["CourseWeight"].ToString());
                        }

                        float cred_ovr = 0;
                        if (q2_row["CreditsAttemptedOverride"].ToString() != "")
                        {
                            cred_ovr = float.Parse(q2_row["CreditsAttemptedOverride"].ToString());
                        }

                        if (q2_row["CreditsEarnedOverride"].ToString() != "")
                        {
                            float.Parse(q2_row["CreditsEarnedOverride"].ToString());
                        }

                        float grade_values_temp = 0;
                        if (q2_row["GradeValue"].ToString() != "")
                        {
                            grade_values_temp = float.Parse(q2_row["GradeValue"].ToString());
                        }

                        float val_lowered_temp = 0;
                        if (q2_row["LoweredValue"].ToString() != "")
                        {
                            val_lowered_temp = float.Parse(q2_row["LoweredValue"].ToString());
                        }

                        float val_raised_temp = 0;
                        if (q2_row["RaisedValue"].ToString() != "")
                        {
                            val_raised_temp = float.Parse(q2_row["RaisedValue"].ToString());
                        }

                        // earned_credits is per grade. It stays 0 when any GPA flag is false, and
                        // then nothing is added.
                        double earned_credits = 0;

                        // A grade counts only when the student, the course and the grade value are
                        // all marked in the GPA.
                        if (IsStudentInGPA
                            && is_Course_in_gpa && is_grade_in_gpa)
                        {
                            //Calc Credit (course weight is already divided by the divisor in the query)
                            if (cred_ovr > 0)
                            {
                                // A positive CreditsAttemptedOverride replaces the weight.
                                // Otherwise the already-divided weight is the credit.
                                course_weight = cred_ovr;
                                earned_credits = course_weight;
                            }
                            else
                            {
                                earned_credits = course_weight;
                            }

                            current_total_credits_attempted += earned_credits;

                            // Weighted and maximum points always use the same scale: 1 the raised
                            // pair, 2 the lowered pair, anything else the plain pair. Example:
                            // raised 4.5 on 0.5 credit with a raised maximum of 5 gives 2.25
                            // points out of 2.5 possible.
                            switch (grading_scale)
                            {
                                case 1: //Raised
                                    current_total_grade_points += (System.Math.Round(val_raised_temp, 3, MidpointRounding.AwayFromZero) * earned_credits);
                                    current_total_max_possible_grade_points += (float.Parse(dr_q3new["Max_rasied_Val"].ToString()) * earned_credits);
                                    break;
                                case 2: //Lowered
                                    current_total_grade_points += (System.Math.Round(val_lowered_temp, 3, MidpointRounding.AwayFromZero) * earned_credits);
                                    current_total_max_possible_grade_points += (float.Parse(dr_q3new["Max_lowered_Val"].ToString()) * earned_credits);
                                    break;
                                default:
                                    current_total_grade_points += (System.Math.Round(grade_values_temp, 3, MidpointRounding.AwayFromZero) * earned_credits);
                                    current_total_max_possible_grade_points += (float.Parse(dr_q3new["Max_Val"].ToString()) * earned_credits);
                                    break;
                            }

                            // Unweighted points always use the plain GradeValue with the same
                            // credits, so both GPAs share one credit total.
                            current_total_unweighted_grade_points += (System.Math.Round(grade_values_temp, 3, MidpointRounding.AwayFromZero) * earned_credits);
                        }

                        actual_grades_in_this_year_grades++;

                        bool has_looped_through_all_year_records = false;
                        // Example: a year with 6 grade rows rolls up its totals only while
                        // handling the 6th.
                        has_looped_through_all_year_records = (actual_grades_in_this_year_grades == rows_in_this_year_grades);

                        // data has logically been grouped by year so only perform these once per year
                        // when all grades processed for year
                        if (has_looped_through_all_year_records)
                        {
                            // The running totals include the current year as soon as its last row
                            // is handled, so the cumulative GPA below covers every year up to and
                            // including it.
                            previous_total_credits_attempted += current_total_credits_attempted;
                            previous_total_grade_points += current_total_grade_points;
                            previous_total_unweighted_grade_points += current_total_unweighted_grade_points;
                            previous_total_max_possible_grade_points += current_total_max_possible_grade_points;
                        }


                        // Calculate the current GPA and the cumulative GPA columns
                        if (has_looped_through_all_year_records &&
                            (theYear_str == tYear_as_of_spring))
                        {
                            // The year comparison above is between strings, so tYear_as_of_spring
                            // must match Q1's text exactly, as in "2016". A year whose grade
                            // points total 0 reports 0, even if credits were attempted.
                            if (current_total_grade_points > 0)
                            {
                                current_year_gpa_weighted =
                                    Math.Round(current_total_grade_points / current_total_credits_attempted, roundPlaces,
                                        MidpointRounding.AwayFromZero);

                            }
                            else
                            {
                                current_year_gpa_weighted = 0;
                            }
                            // Format "N" plus roundPlaces, e.g. N3 giving "3.333", uses the
                            // current culture. A non-empty string later shows that the spring year
                            // was found.
                            current_year_gpa_weighted_string =
                                current_year_gpa_weighted.ToString("N" + roundPlaces);

                            // Cumulative Weighted GPA
                            if (previous_total_grade_points > 0)
                            {
                                // Example: 40.5 points over 12 credits gives 3.375 at roundPlaces
                                // 3.
                                cumulative_gpa_weighted =
                                 System.Math.Round(previous_total_grade_points / previous_total_credits_attempted, roundPlaces,
                                     MidpointRounding.AwayFromZero);

                                // The highest possible GPA divides the summed maxima by the same
                                // credit total.
                                cumulative_max_gpa_weighted =
                                  System.Math.Round(previous_total_max_possible_grade_points / previous_total_credits_attempted, roundPlaces,
                                      MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                // In this branch cumulative_max_gpa_weighted keeps its earlier
                                // value, which is 0 for each new student.
                                cumulative_gpa_weighted = 0;
                            }

                            // Cumulative UNWeighted GPA
                            if (previous_total_unweighted_grade_points > 0)
                            {
                                cumulative_gpa_unweighted = Math.Round(previous_total_unweighted_grade_points /
                                        previous_total_credits_attempted, roundPlaces,
                                    MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                cumulative_gpa_unweighted = 0;
                            }
                        }
                    }  // end q2 rows

                    // Values are written only after the spring year has been seen. The string
                    // persists, so any later year of the same student writes the same values
                    // again.
                    if (!string.IsNullOrEmpty(current_year_gpa_weighted_string))
                    {
                        // Each output column is optional and is written only where the caller
                        // supplied it. Values are written as formatted strings, so the columns
                        // must accept text.
                        if (dt_students.Columns.Contains("current_gpa_weighted"))
                        {
                            // This is the CURRENT YEAR'S GPA
                            dt_students.Rows[i_stu]["current_gpa_weighted"]
                                = current_year_gpa_weighted_string;
                        }
                        if (dt_students.Columns.Contains("cumulative_gpa_unweighted"))
                        {
                            dt_students.Rows[i_stu]["cumulative_gpa_unweighted"]
                                = cumulative_gpa_unweighted.ToString("N" + roundPlaces);
                        }
                        if (dt_students.Columns.Contains("cumulative_gpa_weighted"))
                        {
                            dt_students.Rows[i_stu]["cumulative_gpa_weighted"]
                                = cumulative_gpa_weighted.ToString("N" + roundPlaces);
                        }
                        if (dt_students.Columns.Contains("cumulative_max_gpa_weighted"))
                        {
                            dt_students.Rows[i_stu]["cumulative_max_gpa_weighted"]
                                = cumulative_max_gpa_weighted.ToString("N" + roundPlaces);
                        }
                    }

                }  // end loop of q1_grades_current_rows
            }// end looping through each student

        }
    }
}
