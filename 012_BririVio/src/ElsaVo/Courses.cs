using TelmeLio;
using SolviVex;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using System.Web.UI;

namespace ElsaVo
{
    /// <summary>
    /// Every member is static and the class has no fields, so there is no shared state between
    /// calls. Callers either pass in DataTables they have already loaded or let a method query the
    /// database itself.
    /// </summary>
    public class Courses
    {
        // ------------------------------------------
        // Datatable Source Data Helper Functions
        // ------------------------------------------

        #region Datatable Source/Helper Functions

        /// <summary>
        /// Given an Courses.CourseNum, return the matching DataRow.
        /// </summary>
        /// <param name="courseNumber"></param>
        /// <param name="dt_courses"></param>
        /// <returns></returns>
        public static DataRow GrabOneCourse(int courseNumber, DataTable dt_courses)
        {

            DataRow[] drCourseArray;
            // Select returns every row whose CourseNum equals the number, and the match count
            // picks one of three branches. Exactly one match is the normal case. The caller's
            // table is only read, never changed.
            drCourseArray = dt_courses.Select("CourseNum = " + courseNumber.ToString());
            if (drCourseArray.Count() == 1)
            {
                return drCourseArray[0];
            }
            else if (drCourseArray.Count() == 0)
            {
                SqlGenericFunctions.PromptProgrammer("Unable to find matching course " + courseNumber.ToString() + ".");
                // When nothing matches, the programmer is prompted and the row at position
                // courseNumber - 1 is returned. For course 12 that is the twelfth row of the
                // table, whatever CourseNum it holds. That row is the requested one only if the
                // table holds consecutive course numbers starting at 1 in order.
                return dt_courses.Rows[courseNumber - 1];
            }
            else
            {
                SqlGenericFunctions.PromptProgrammer("Duplicate record in Courses for course " + courseNumber.ToString() + ".");
                // Duplicates get the same positional fallback as the no-match case, not either of
                // the matching rows. An out-of-range position here raises the DataTable's own
                // index exception after the prompt.
                return dt_courses.Rows[courseNumber - 1];
            }
        }

        /// <summary>
        /// Returns the number of digits used for course numbers in the given school year.
        /// </summary>
        /// <param name="yearAsOfFall"></param>
        /// <returns></returns>
        public static int GetCourseNumberPadding(int yearAsOfFall)
        {
            //Naming convention corrected in 2021 for PP2021 release.
            if (yearAsOfFall < 2021)
            {
                // For example, a yearAsOfFall of 2020 gives 3 digits, and 2021 or any later year
                // gives 4. CourseIsYearSem_2021_2022 and CourseIsYearTri_2021_2022 work in the
                // four-digit range this implies.
                return 3;
            }
            else
            {
                return 4;
            }
        }

        /// <summary>
        /// Given an CourseSections.CourseNumber, CourseSections.SectionID return the matching DataRow.
        /// </summary>
        /// <param name="courseNumber"></param>
        /// <param name="sectionID"></param>
        /// <param name="dt_courseSections"></param>
        /// <returns></returns>
        public static DataRow GrabOneCourseSection(int courseNumber, short sectionID, DataTable dt_courseSections)
        {
            DataRow[] drCourseSectionArray;
            // The section is matched on both CourseNum and SectionID, because a section number
            // only identifies a row together with its course.
            drCourseSectionArray = dt_courseSections.Select("CourseNum = " + courseNumber.ToString() + " AND SectionID = " + sectionID.ToString());
            if (drCourseSectionArray.Count() == 1)
            {
                return drCourseSectionArray[0];
            }
            else if (drCourseSectionArray.Count() == 0)
            {
                SqlGenericFunctions.PromptProgrammer("Unable to find matching course " + courseNumber.ToString() + ",  section " + sectionID.ToString() + ".");
                // On no match, and on duplicates, the first row of the whole table is returned
                // after the prompt, whatever course or section it holds. SectionIsScheduled and
                // GetSectionPreScheduledTermPossibilities call SectionInUse first, which is true
                // only for exactly one match, so calls from those methods never reach these
                // fallbacks.
                return dt_courseSections.Rows[0];
            }
            else
            {
                SqlGenericFunctions.PromptProgrammer("Duplicate records exist in CourseSections for course " + courseNumber.ToString() + ", section " + sectionID.ToString() + ".");
                return dt_courseSections.Rows[0];
            }
        }

        /// <summary>
        /// Given an CourseSectionsDays.CourseNumber, CourseSectionsDays.SectionID, CourseSectionsDays.DayNum return the matching DataRow.
        /// </summary>
        /// <param name="courseNumber"></param>
        /// <param name="sectionID"></param>
        /// <param name="dayNum"></param>
        /// <param name="dt_courseSectionsDays"></param>
        /// <returns></returns>
        public static DataRow GrabOneCourseSectionDay(short courseNumber, short sectionID, short dayNum, DataTable dt_courseSectionsDays)
        {
            DataRow[] drCourseSectionDaysArray;
            // The key has three parts: CourseNum, SectionID and DayNumber. The same count-based
            // branching and first-row fallback as in GrabOneCourseSection apply.
            drCourseSectionDaysArray = dt_courseSectionsDays.Select("CourseNum = " + courseNumber.ToString() + " AND SectionID = " + sectionID.ToString() + " AND DayNumber = " +
dayNum.ToString());
            if (drCourseSectionDaysArray.Count() == 1)
            {
                return drCourseSectionDaysArray[0];
            }
            else if (drCourseSectionDaysArray.Count() == 0)
            {
                SqlGenericFunctions.PromptProgrammer("Unable to find matching course " + courseNumber.ToString() + ",  section " + sectionID.ToString() + ",  DayNum " + dayNum.ToString() + ".");
                return dt_courseSectionsDays.Rows[0];
            }
            else
            {
                SqlGenericFunctions.PromptProgrammer("Duplicate records exist in CourseSections for course " + courseNumber.ToString() + ", section " + sectionID.ToString() + ",  DayNum " + dayNum.ToString() + ".");
                return dt_courseSectionsDays.Rows[0];
            }
        }

        /// <summary>
        /// Given an CourseSectionsPeriods.CourseNumber, CourseSectionsPeriods.SectionID, CourseSectionsPeriods.Period return the matching DataRow.
        /// </summary>
        /// <param name="courseNumber"></param>
        /// <param name="sectionID"></param>
        /// <param name="periodNumber"></param>
        /// <param name="dt_courseSectionsPeriods"></param>
        /// <returns></returns>
        public static DataRow GrabOneCourseSectionPeriod(short courseNumber, short sectionID, short periodNumber, DataTable dt_courseSectionsPeriods)
        {
            DataRow[] drCourseSectionPeriodsArray;
            // The key here is CourseNum, SectionID and Period. A missing or duplicated key again
            // falls back to the table's first row after the prompt.
            drCourseSectionPeriodsArray = dt_courseSectionsPeriods.Select("CourseNum = " + courseNumber.ToString() + " AND SectionID = " + sectionID.ToString() + " AND Period = " + periodNumber.ToString());
            if (drCourseSectionPeriodsArray.Count() == 1)
            {
                return drCourseSectionPeriodsArray[0];
            }
            else if (drCourseSectionPeriodsArray.Count() == 0)
            {
                SqlGenericFunctions.PromptProgrammer("Unable to find matching course " + courseNumber.ToString() + ",  section " + sectionID.ToString() + ", period " + periodNumber.ToString() + ".");
                return dt_courseSectionsPeriods.Rows[0];
            }
            else
            {
                SqlGenericFunctions.PromptProgrammer("Duplicate records exist in CourseSectionsPeriods for course " + courseNumber.ToString() + ", section " + sectionID.ToString() + ", period " + periodNumber.ToString() + ".");
                return dt_courseSectionsPeriods.Rows[0];
            }
        }

        /// <summary>
        /// Given an StuRefNum, return the matching DataRows.
        /// </summary>
        /// <param name="stuRefNum"></param>
        /// <param name="dt_scheduleGrades"></param>
        /// <returns></returns>
        public static DataRow[] GrabOneStudent_ScheduleGrades(uint stuRefNum, DataTable dt_scheduleGrades)
        {
            DataRow[] drScheduleGradesArray;
            // Returns all schedule and grade rows for the student, in the order Select produces.
            // An unknown StuRefNum yields an empty array with no prompt, unlike the single-row
            // lookups above, so callers must handle length 0.
            drScheduleGradesArray = dt_scheduleGrades.Select("StuRefNum = " + stuRefNum.ToString());

            return drScheduleGradesArray;
        }

        //------------------------------------
        // Course and Section decisions
        //------------------------------------

        /// <summary>
        /// Returns True if the section lock value is set.
        /// </summary>
        /// <param name="sectionLock"></param>
        /// <returns></returns>
        public static bool StuTermIsLocked(short sectionLock)
        {
            // Any nonzero lock value counts as locked, so 1, 2 or -1 all return true. Only 0
            // returns false.
            return sectionLock == 0 ? false : true;
        }

        public static bool SectionInUse(int in_crsNum, short in_sectionID, DataTable dt_courseSections)
        {
            // SectionIDs below 0 or above 200 are reported and treated as not in use. SectionID 0
            // is accepted without a prompt but also returns false, so neither case reaches the
            // Select below.
            if (in_sectionID < 0 || in_sectionID > 200)
            {
                SqlGenericFunctions.PromptProgrammer("SectionID " + in_sectionID.ToString() + " out of range.");
                return false;
            }
            else if (in_sectionID == 0)
            {
                return false;
            }

            DataRow[] drCourseSectionArray;
            drCourseSectionArray = dt_courseSections.Select("CourseNum = " + in_crsNum.ToString() + " AND SectionID = " + in_sectionID.ToString());

            // True requires exactly one CourseSections row. Duplicates are reported and treated as
            // not in use, so callers that check this first never go on to GrabOneCourseSection
            // with an ambiguous key.
            if (drCourseSectionArray.Count() == 1)
            {
                return true;
            }
            else if (drCourseSectionArray.Count() == 0)
            {
                return false;
            }
            else
            {
                // Duplicate records!
                SqlGenericFunctions.PromptProgrammer("Duplicate records exist in CourseSections for course " + in_crsNum.ToString() + ", section " + in_sectionID.ToString() + ".");
                return false;
            }
        }

        public static bool SectionIsScheduled(int crsNum, short in_sectionID, DataTable dt_courseSections)
        {
            short sectionTerm;
            short period;
            bool theResult = false;

            // A section counts as scheduled only when SectionInUse is true and the section row has
            // both a term and a period. Otherwise theResult keeps its initial false.
            if (SectionInUse(crsNum, in_sectionID, dt_courseSections))
            {
                DataRow dr_oneSection = GrabOneCourseSection(crsNum, in_sectionID, dt_courseSections);

                // A null TermCode becomes 0 and a null Period becomes 255. These are the sentinels
                // tested at the end, so a stored TermCode of 0 or Period of 255 is treated the
                // same as a null.
                if (Convert.IsDBNull(dr_oneSection["TermCode"]))
                {
                    sectionTerm = 0;
                }
                else
                {
                    sectionTerm = Convert.ToInt16(dr_oneSection["TermCode"]);
                }

                if (Convert.IsDBNull(dr_oneSection["Period"]))
                {
                    period = 255;
                }
                else
                {
                    period = Convert.ToInt16(dr_oneSection["Period"]);
                }
                // Example: TermCode 2 with a null Period gives period 255 and the result stays
                // false. TermCode 2 with Period 3 gives true.
                if (sectionTerm != 0 && period != 255)
                {
                    theResult = true;
                }
            }

            return theResult;
        }

        /// <summary>
        /// returns true if this is a year course.
        /// </summary>
        /// <param name="in_crsNum"></param>
        /// <param name="dt_courses"></param>
        /// <returns></returns>
        public static bool CourseIsYearSem(short in_crsNum, DataTable dt_courses)
        {
            // Course numbers of 599 and above, or below 1, return false without a lookup, so only
            // 1 to 598 are checked against the table. Within that range a CourseTermType of 1
            // gives true. A missing course goes through GrabOneCourse's positional fallback.
            if (in_crsNum >= 599 || in_crsNum < 1)
            {
                return false;
            }
            else
            {
                DataRow oneCourse = GrabOneCourse(in_crsNum, dt_courses);
                // Convert.ToInt16 throws InvalidCastException on a DBNull CourseTermType. This
                // differs from SectionIsScheduled, which maps nulls to sentinels.
                short courseTermCode = Convert.ToInt16(oneCourse["CourseTermType"]);

                if (courseTermCode == 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// returns true if the course term code is modified year, inverted S1-S2 sem.
        /// </summary>
        /// <param name="in_crsNum"></param>
        /// <param name="dt_courses"></param>
        /// <returns></returns>
        public static bool CourseIsYearTri(short in_crsNum, DataTable dt_courses)
        {
            // Uses the same 1 to 598 gate as CourseIsYearSem; the course qualifies when its
            // CourseTermType equals 17.
            if (in_crsNum >= 599 || in_crsNum < 1)
            {
                return false;
            }
            else
            {
                DataRow oneCourse = GrabOneCourse(in_crsNum, dt_courses);
                short courseTermCode = Convert.ToInt16(oneCourse["CourseTermType"]);

                return (courseTermCode == 17);
            }
        }

        /// <summary>
        /// returns true if this is a year course.
        /// </summary>
        /// <param name="in_crsNum"></param>
        /// <param name="dt_courses"></param>
        /// <returns></returns>
        public static bool CourseIsYearSem_2021_2022(short in_crsNum, DataTable dt_courses)
        {
            // Both tests reduce to in_crsNum < 1000. Numbers from 1000 up to the short maximum are
            // looked up, and every three-digit number returns false.
            if (in_crsNum < 1000 || in_crsNum < 1)
            {
                return false;
            }
            else
            {
                DataRow oneCourse = GrabOneCourse(in_crsNum, dt_courses);
                short courseTermCode = Convert.ToInt16(oneCourse["CourseTermType"]);

                if (courseTermCode == 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// returns true if the course term code is modified year, inverted S1-S2 sem.
        /// </summary>
        /// <param name="in_crsNum"></param>
        /// <param name="dt_courses"></param>
        /// <returns></returns>
        public static bool CourseIsYearTri_2021_2022(short in_crsNum, DataTable dt_courses)
        {
            // Same four-digit gate as CourseIsYearSem_2021_2022; a CourseTermType of 17 gives
            // true.
            if (in_crsNum < 1000 || in_crsNum < 1)
            {
                return false;
            }
            else
            {
                DataRow oneCourse = GrabOneCourse(in_crsNum, dt_courses);
                short courseTermCode = Convert.ToInt16(oneCourse["CourseTermType"]);

                return (courseTermCode == 17);
            }
        }

        /// <summary>
        /// Returns term names based on current setting for inverted grading; but not sure what to do with the cond terms 
        /// because they rely on the course term info.  Hm.  Well, the course info always gets put into
        /// pre-scheduled... hm.  Will use ST Admin as starting place, then build in exclusions later if there are issues.
        /// </summary>
        public static void BuildConstTermNames(out string[] out_termNames, out string[] out_condTermNames, out string[] out_yearCondTermNames)
        {
            // Each array has 37 slots, matching the 37 index rows (0 to 36) listed in
            // MapArrayColumnToTerm, and slots are filled by TL constant. Any slot that no
            // assignment reaches stays null.
            string[] theNames = new string[37];
            string[] theCondNames = new string[37];
            string[] theYearCondNames = new string[37];

            // These are full display names. YR_EX_HALF1_ES also gets "Year Exam", so two codes
            // show the same label and cannot be told apart by name.
            theNames[TL.NONE] = "None";
            theNames[TL.YEAR] = "Year";
            theNames[TL.SEM1] = "Sem 1";
            theNames[TL.SEM2] = "Sem 2";

            theNames[TL.QTR1] = "Qtr 1";
            theNames[TL.QTR2] = "Qtr 2";
            theNames[TL.QTR3] = "Qtr 3";
            theNames[TL.QTR4] = "Qtr 4";

            theNames[TL.TRI1] = "Tri 1";
            theNames[TL.TRI2] = "Tri 2";
            theNames[TL.TRI3] = "Tri 3";

            theNames[TL.HEX1] = "Hex 1";
            theNames[TL.HEX2] = "Hex 2";
            theNames[TL.HEX3] = "Hex 3";
            theNames[TL.HEX4] = "Hex 4";
            theNames[TL.HEX5] = "Hex 5";
            theNames[TL.HEX6] = "Hex 6";

            theNames[TL.YR_TRI_YEAR_ENDING] = "YrTri";

            theNames[TL.YEAR_EXAM] = "Year Exam";
            theNames[TL.SEM1_EXAM] = "Sem 1 Exam";
            theNames[TL.SEM2_EXAM] = "Sem 2 Exam";

            theNames[TL.QTR1_EXAM] = "Qtr 1 Exam";
            theNames[TL.QTR2_EXAM] = "Qtr 2 Exam";
            theNames[TL.QTR3_EXAM] = "Qtr 3 Exam";
            theNames[TL.QTR4_EXAM] = "Qtr 4 Exam";

            theNames[TL.TRI1_EXAM] = "Tri 1 Exam";
            theNames[TL.TRI2_EXAM] = "Tri 2 Exam";
            theNames[TL.TRI3_EXAM] = "Tri 3 Exam";

            theNames[TL.HEX1_EXAM] = "Hex 1 Exam";
            theNames[TL.HEX2_EXAM] = "Hex 2 Exam";
            theNames[TL.HEX3_EXAM] = "Hex 3 Exam";
            theNames[TL.HEX4_EXAM] = "Hex 4 Exam";
            theNames[TL.HEX5_EXAM] = "Hex 5 Exam";
            theNames[TL.HEX6_EXAM] = "Hex 6 Exam";

            theNames[TL.YR_EX_HALF1_ES] = "Year Exam";  // Yr Exam shows up as name 
            theNames[TL.SUMR] = "Summer";
            theNames[TL.SUMR_TEST] = "Summer Exam";

            // These are condensed names. NONE maps to two spaces rather than an empty string,
            // giving it the same length as the two-letter codes.
            theCondNames[TL.NONE] = "  ";
            theCondNames[TL.YEAR] = "Yr";
            theCondNames[TL.SEM1] = "S1";
            theCondNames[TL.SEM2] = "S2";

            theCondNames[TL.QTR1] = "Q1";
            theCondNames[TL.QTR2] = "Q2";
            theCondNames[TL.QTR3] = "Q3";
            theCondNames[TL.QTR4] = "Q4";

            theCondNames[TL.TRI1] = "T1";
            theCondNames[TL.TRI2] = "T2";
            theCondNames[TL.TRI3] = "T3";

            theCondNames[TL.HEX1] = "H1";
            theCondNames[TL.HEX2] = "H2";
            theCondNames[TL.HEX3] = "H3";
            theCondNames[TL.HEX4] = "H4";
            theCondNames[TL.HEX5] = "H5";
            theCondNames[TL.HEX6] = "H6";

            theCondNames[TL.YR_TRI_YEAR_ENDING] = "Yr";

            theCondNames[TL.YEAR_EXAM] = "Yr Ex";
            theCondNames[TL.SEM1_EXAM] = "S1 Ex";
            theCondNames[TL.SEM2_EXAM] = "S2 Ex";

            theCondNames[TL.QTR1_EXAM] = "Q1 Ex";
            theCondNames[TL.QTR2_EXAM] = "Q2 Ex";
            theCondNames[TL.QTR3_EXAM] = "Q3 Ex";
            theCondNames[TL.QTR4_EXAM] = "Q4 Ex";

            theCondNames[TL.TRI1_EXAM] = "T1 Ex";
            theCondNames[TL.TRI2_EXAM] = "T2 Ex";
            theCondNames[TL.TRI3_EXAM] = "T3 Ex";

            theCondNames[TL.HEX1_EXAM] = "H1 Ex";
            theCondNames[TL.HEX2_EXAM] = "H2 Ex";
            theCondNames[TL.HEX3_EXAM] = "H3 Ex";
            theCondNames[TL.HEX4_EXAM] = "H4 Ex";
            theCondNames[TL.HEX5_EXAM] = "H5 Ex";
            theCondNames[TL.HEX6_EXAM] = "H6 Ex";

            theCondNames[TL.YR_EX_HALF1_ES] = "Yr Ex";     // TL.YR_EX_HALF1_ES
            theCondNames[TL.SUMR] = "Smr";
            theCondNames[TL.SUMR_TEST] = "Smr Ex";

            // The year-course variant differs from theCondNames only in the lowercase s1, s2, t1,
            // t2 and t3 and their Ex forms. Year, quarter, hex and summer codes are the same in
            // both arrays.
            theYearCondNames[TL.NONE] = "  ";
            theYearCondNames[TL.YEAR] = "Yr";
            theYearCondNames[TL.SEM1] = "s1";
            theYearCondNames[TL.SEM2] = "s2";

            theYearCondNames[TL.QTR1] = "Q1";
            theYearCondNames[TL.QTR2] = "Q2";
            theYearCondNames[TL.QTR3] = "Q3";
            theYearCondNames[TL.QTR4] = "Q4";

            theYearCondNames[TL.TRI1] = "t1";
            theYearCondNames[TL.TRI2] = "t2";
            theYearCondNames[TL.TRI3] = "t3";

            theYearCondNames[TL.HEX1] = "H1";
            theYearCondNames[TL.HEX2] = "H2";
            theYearCondNames[TL.HEX3] = "H3";
            theYearCondNames[TL.HEX4] = "H4";
            theYearCondNames[TL.HEX5] = "H5";
            theYearCondNames[TL.HEX6] = "H6";

            theYearCondNames[TL.YR_TRI_YEAR_ENDING] = "Yr";

            theYearCondNames[TL.YEAR_EXAM] = "Yr Ex";
            theYearCondNames[TL.SEM1_EXAM] = "s1 Ex";
            theYearCondNames[TL.SEM2_EXAM] = "s2 Ex";

            theYearCondNames[TL.QTR1_EXAM] = "Q1 Ex";
            theYearCondNames[TL.QTR2_EXAM] = "Q2 Ex";
            theYearCondNames[TL.QTR3_EXAM] = "Q3 Ex";
            theYearCondNames[TL.QTR4_EXAM] = "Q4 Ex";

            theYearCondNames[TL.TRI1_EXAM] = "t1 Ex";
            theYearCondNames[TL.TRI2_EXAM] = "t2 Ex";
            theYearCondNames[TL.TRI3_EXAM] = "t3 Ex";

            theYearCondNames[TL.HEX1_EXAM] = "H1 Ex";
            theYearCondNames[TL.HEX2_EXAM] = "H2 Ex";
            theYearCondNames[TL.HEX3_EXAM] = "H3 Ex";
            theYearCondNames[TL.HEX4_EXAM] = "H4 Ex";
            theYearCondNames[TL.HEX5_EXAM] = "H5 Ex";
            theYearCondNames[TL.HEX6_EXAM] = "H6 Ex";

            theYearCondNames[TL.YR_EX_HALF1_ES] = "Yr Ex";
            theYearCondNames[TL.SUMR] = "Smr";
            theYearCondNames[TL.SUMR_TEST] = "Smr Ex";

            // Clones are handed out, so a caller that edits one returned array does not affect the
            // others. Each call builds new arrays, so no state carries over between calls.
            out_termNames = (string[])theNames.Clone();
            out_condTermNames = (string[])theCondNames.Clone();
            out_yearCondTermNames = (string[])theYearCondNames.Clone();
        }

        public static bool[] GetCoursePreScheduledTermPossibilities(short in_crsNum, DataRow dr_oneCourse, DataTable dt_courseSections, DataTable dt_courseSectionsTerms)
        {
            short scheduledTermCounter;
            // The result is indexed by the column numbers MapTermToArrayColumn produces (position
            // within the term cycle), not by TL code. It is sized TL.TermsArray_Count.
            bool[] sectionTermIndexOffered = new bool[TL.TermsArray_Count];
            bool[] sectionTermPossibilitiesOffered_crs_sects = new bool[TL.TermsArray_Count];

            for (scheduledTermCounter = 0; scheduledTermCounter < TL.TermsArray_Count; scheduledTermCounter++)
            {
                sectionTermIndexOffered[scheduledTermCounter] = false;
                sectionTermPossibilitiesOffered_crs_sects[scheduledTermCounter] = false;
            }

            // go through each section of this course and find the term combos.
            short CrsSection;
            DataRow[] drCourseSectionArray;
            // Every CourseSections row for the course is visited. A section that
            // GetSectionPreScheduledTermPossibilities reports as not found adds nothing.
            drCourseSectionArray = dt_courseSections.Select("CourseNum = " + in_crsNum.ToString());
            short numberOfSections = (short)drCourseSectionArray.Count();

            for (CrsSection = 0; CrsSection < numberOfSections; CrsSection++)
            {
                // eligible terms, look up only eligible ones first.
                short sectionID = (short)Convert.ToInt16(drCourseSectionArray[CrsSection]["SectionID"]);
                // The out argument is replaced by a new array on each call, so
                // sectionTermIndexOffered holds only the current section's flags. The inner loop
                // ORs them into the course-wide result. Example: section 1 offers column 0 and
                // section 2 offers column 1, so the course result is true at both 0 and 1.
                if (GetSectionPreScheduledTermPossibilities(in_crsNum, sectionID, out sectionTermIndexOffered, dr_oneCourse, dt_courseSections, dt_courseSectionsTerms))
                {
                    for (scheduledTermCounter = 0; scheduledTermCounter < TL.TermsArray_Count; scheduledTermCounter++)
                    {
                        if (sectionTermIndexOffered[scheduledTermCounter])
                        {
                            sectionTermPossibilitiesOffered_crs_sects[scheduledTermCounter] = true;
                        }
                    }
                }
            }
            return sectionTermPossibilitiesOffered_crs_sects;
        }

        public static bool GetSectionPreScheduledTermPossibilities(short in_crsNum, short in_sectionID, out bool[] out_sectionTermIndexOffered, DataRow dr_oneCourse, DataTable dt_courseSections, DataTable dt_courseSectionsTerms)
        {
            short termIdx;
            short sectionTermType;
            short courseTermType;
            short numberOfTermsForSection;
            // The flags are indexed by column within the course's term cycle. They stay all false
            // unless the section is in use.
            bool[] sectionTermIndexOffered = new bool[TL.TermsArray_Count];
            bool sectionFound = false;

            if (SectionInUse(in_crsNum, in_sectionID, dt_courseSections))
            {
                DataRow dr_section;
                dr_section = GrabOneCourseSection(in_crsNum, in_sectionID, dt_courseSections);

                // Figure out the courseTermType
                courseTermType = Convert.ToInt16(dr_oneCourse["CourseTermType"]);

                // all the same; so initialize options to false.
                for (int i = 0; i < TL.TermsArray_Count; i++)
                {
                    sectionTermIndexOffered[i] = false;
                }

                // GrabOneCourseSection selected this row by in_sectionID, and SectionInUse
                // guaranteed a single match, so this comparison holds. As a result sectionFound
                // becomes true whenever the section is in use.
                if (Convert.ToInt16(dr_section["SectionID"]) == in_sectionID)
                {
                    sectionFound = true;
                    // Enter the scheduling options for this course section:
                    // eligible terms, look up only eligible ones first.
                    DataRow[] drCourseSectionsTermsArray;
                    // All CourseSectionsTerms rows for the section are read. When two rows map to
                    // the same column, the later row in Select's order overwrites the earlier one.
                    drCourseSectionsTermsArray = dt_courseSectionsTerms.Select("CourseNum = " + in_crsNum.ToString() + " AND SectionID = " + in_sectionID.ToString());

                    numberOfTermsForSection = (short)Convert.ToInt16((drCourseSectionsTermsArray.Count()));

                    for (termIdx = 0; termIdx < numberOfTermsForSection; termIdx++)
                    {

                        // Figure out the next sectionTermType
                        if (Convert.IsDBNull(drCourseSectionsTermsArray[termIdx]["TermCode"]))
                        {
                            // A null TermCode is read as TT.NONE before the validity check.
                            sectionTermType = TT.NONE;
                        }
                        else
                        {
                            sectionTermType = Convert.ToInt16(drCourseSectionsTermsArray[termIdx]["TermCode"]);
                        }
                        // For prescheduled tables:
                        // if CourseTermType TT.YEAR and sectionTermType is TT.YEAR, SEM1, or SEM2, do the semsOffered thing
                        if (ThisIsValidSectionTypeCombination(courseTermType, sectionTermType))
                        {
                            if (Convert.ToBoolean(drCourseSectionsTermsArray[termIdx]["IsEligible"]))
                            {
                                sectionTermIndexOffered[MapTermToArrayColumn(sectionTermType)] = true;
                            }
                            else
                            {
                                sectionTermIndexOffered[MapTermToArrayColumn(sectionTermType)] = false;
                            }
                        }    //   if ( ThisIsValidSectionTypeCombination(courseTermType,  sectionTermType) ) 
                    }     //   for (termIdx = 0; termIdx < numberOfTermsForSection
                }  //  if (Convert.ToInt16(dr_section["SectionID"]) == in_sectionID) 
            }        // if (SectionInUse(in_crsNum, in_sectionID,  dt_courseSections))

            // The out parameter receives a copy of the flags. The bool result tells whether the
            // section was in use; when it is false the flags are all false.
            out_sectionTermIndexOffered = (bool[])sectionTermIndexOffered.Clone();
            return sectionFound;
        }

        public static short MapArrayColumnToTerm(short in_crsNum, short theCol, DataTable dt_courses)
        {
            // Starts at TL.NONE, which is what a column outside the course's cycle returns; for
            // example column 4 of a quarter course.
            short theTerm = TL.NONE;
            // Terms are not contiguous.
            // termIndex   Enum
            //    0        TL.NONE
            //    1        TL.YEAR
            //    2        TL.SEM1
            //    3        TL.SEM2
            //    4        TL.QTR1
            //    5        TL.QTR2
            //    6        TL.QTR3
            //    7        TL.QTR4
            //    8        TL.TRI1
            //    9        TL.TRI2
            //    10       TL.TRI3
            //    11       TL.HEX1
            //    12       TL.HEX2
            //    13       TL.HEX3
            //    14       TL.HEX4
            //    15       TL.HEX5
            //    16       TL.HEX6
            //    17       TL.YR_TRI_YEAR_ENDING
            //    18       TL.YEAR_EXAM
            //    19       TL.SEM1_EXAM
            //    20       TL.SEM2_EXAM        
            //    21       TL.QTR1_EXAM
            //    22       TL.QTR2_EXAM
            //    23       TL.QTR3_EXAM
            //    24       TL.QTR4_EXAM   
            //    25       TL.TRI1_EXAM
            //    26       TL.TRI2_EXAM
            //    27       TL.TRI3_EXAM 
            //    28       TL.HEX1_EXAM
            //    29       TL.HEX2_EXAM
            //    30       TL.HEX3_EXAM
            //    31       TL.HEX4_EXAM
            //    32       TL.HEX5_EXAM
            //    33       TL.HEX6_EXAM     
            //    34       TL.YR_EX_HALF1_ES   
            //    35       TL.SUMR
            //    36       TL.SUMR_TEST     

            DataRow dr_oneCourse = GrabOneCourse(in_crsNum, dt_courses);
            // The course row comes from GrabOneCourse, so its positional fallback applies when
            // in_crsNum is missing or duplicated.
            short termType = Convert.ToInt16(dr_oneCourse["CourseTermType"]);

            // This is the inverse of MapTermToArrayColumn for the course's type. A quarter course
            // with theCol 2 gives TL.QTR3, and MapTermToArrayColumn(TL.QTR3) returns 2. Year and
            // semester courses both map to SEM1 and SEM2, and the trimester and year-trimester
            // types both map to TRI1 to TRI3.
            switch (termType)
            {
                // Convert Year/Sem to TL
                case TT.SEM:
                case TT.YEAR:
                    switch (theCol)
                    {
                        case 0:
                            theTerm = TL.SEM1;
                            break;
                        case 1:
                            theTerm = TL.SEM2;
                            break;
                    }
                    break;
                // Convert Quarter to TL
                case TT.QTR:
                    switch (theCol)
                    {
                        case 0:
                            theTerm = TL.QTR1;
                            break;
                        case 1:
                            theTerm = TL.QTR2;
                            break;
                        case 2:
                            theTerm = TL.QTR3;
                            break;
                        case 3:
                            theTerm = TL.QTR4;
                            break;
                    }
                    break;
                // Convert Hex to TL
                case TT.HEX:
                    switch (theCol)
                    {
                        case 0:
                            theTerm = TL.HEX1;
                            break;
                        case 1:
                            theTerm = TL.HEX2;
                            break;
                        case 2:
                            theTerm = TL.HEX3;
                            break;
                        case 3:
                            theTerm = TL.HEX4;
                            break;
                        case 4:
                            theTerm = TL.HEX5;
                            break;
                        case 5:
                            theTerm = TL.HEX6;
                            break;
                    }
                    break;
                // Convert Trimester to TL
                case TT.TRIMESTER:
                case TT.YR_TRI:
                    switch (theCol)
                    {
                        case 0:
                            theTerm = TL.TRI1;
                            break;
                        case 1:
                            theTerm = TL.TRI2;
                            break;
                        case 2:
                            theTerm = TL.TRI3;
                            break;
                    }
                    break;
                case TT.SUMR:
                    // Summer has a single term, so every theCol yields TL.SUMR.
                    theTerm = TL.SUMR;
                    break;
                default:
                    // Unlisted course types, including TT.NONE, give TL.NONE.
                    theTerm = TL.NONE;
                    break;
            }
            return theTerm;
        }

        public static short MapTermToArrayColumn(short theTerm)
        {
            short theCol;

            // Returns a term's zero-based position within its own cycle. SEM2, QTR2, TRI2 and HEX2
            // all give 1, and HEX6 gives 5. NONE, YEAR and SUMR share column 0 with the first term
            // of each cycle, and anything not listed (exam codes, YR_TRI_YEAR_ENDING) also falls
            // to 0 through the default.
            switch (theTerm)
            {
                case TL.NONE:
                case TL.YEAR:
                case TL.SEM1:
                case TL.QTR1:
                case TL.TRI1:
                case TL.HEX1:
                case TL.SUMR:
                    theCol = 0;
                    break;
                case TL.SEM2:
                case TL.QTR2:
                case TL.TRI2:
                case TL.HEX2:
                    theCol = 1;
                    break;
                case TL.QTR3:
                case TL.TRI3:
                case TL.HEX3:
                    theCol = 2;
                    break;
                case TL.QTR4:
                case TL.HEX4:
                    theCol = 3;
                    break;
                case TL.HEX5:
                    theCol = 4;
                    break;
                case TL.HEX6:
                    theCol = 5;
                    break;
                default:
                    theCol = 0;
                    break;
            }
            return theCol;
        }

        /// <summary>
        /// Can check if the section is just wrong.
        /// </summary>
        /// <param name="courseTermType"></param>
        /// <param name="courseSectionTermType"></param>
        /// <returns></returns>
        public static bool ThisIsValidSectionTypeCombination(short courseTermType, short courseSectionTermType)
        {
            bool validTermCombo = false;

            // The section term must belong to the course type's cycle. Year and semester courses
            // take SEM1 or SEM2, trimester types take TRI1 to TRI3, quarter courses QTR1 to QTR4,
            // hex courses HEX1 to HEX6, and summer courses SUMR. A TL.YEAR section on a year
            // course is rejected. Example: a quarter course with TL.TRI1 gives false without a
            // prompt.
            switch (courseTermType)
            {
                case TT.YEAR:
                case TT.SEM:
                    if (courseSectionTermType == TL.SEM1 ||
                        courseSectionTermType == TL.SEM2)
                    {
                        validTermCombo = true;
                    }
                    break;
                case TT.TRIMESTER:
                case TT.YR_TRI:
                    if (courseSectionTermType == TL.TRI1 ||
                        courseSectionTermType == TL.TRI2 ||
                        courseSectionTermType == TL.TRI3)
                    {
                        validTermCombo = true;
                    }
                    break;
                case TT.QTR:
                    if (courseSectionTermType == TL.QTR1 ||
                        courseSectionTermType == TL.QTR2 ||
                        courseSectionTermType == TL.QTR3 ||
                        courseSectionTermType == TL.QTR4)
                    {
                        validTermCombo = true;
                    }
                    break;
                case TT.HEX:
                    if (courseSectionTermType == TL.HEX1 ||
                        courseSectionTermType == TL.HEX2 ||
                        courseSectionTermType == TL.HEX3 ||
                        courseSectionTermType == TL.HEX4 ||
                        courseSectionTermType == TL.HEX5 ||
                        courseSectionTermType == TL.HEX6)
                    {
                        validTermCombo = true;
                    }
                    break;
                case TT.NONE:
                case TL.SEM2:
                case TL.QTR2:
                case TL.QTR3:
                case TL.QTR4:
                case TL.TRI2:
                case TL.TRI3:
                case TL.HEX2:
                case TL.HEX3:
                case TL.HEX4:
                case TL.HEX5:
                case TL.HEX6:
                    // A course type equal to TT.NONE, or equal in value to one of these
                    // second-and-later TL codes, is reported as unexpected and gives false. C#
                    // rejects duplicate case labels, so these values are all distinct from the TT
                    // cases above.
                    SqlGenericFunctions.PromptProgrammer("Unexpected course term type:" + courseTermType.ToString());
                    break;
                case TT.SUMR:
                    if (courseSectionTermType == TL.SUMR)
                    {
                        validTermCombo = true;
                    }
                    break;
                default:
                    // Any other course type is reported as unknown and gives false.
                    SqlGenericFunctions.PromptProgrammer("Unknown course term type.");
                    break;
            }
            return validTermCombo;
        }

        public static bool CourseHasThisTermIndex(short termIndex, short courseTermType)
        {
            bool result = false;

            // termIndex is checked against the limit for the course type's family:
            // TermsArray_SEM_Count for year and semester, TermsArray_Q4_Count for quarter,
            // TermsArray_YEAR_TRI_COUNT for trimester and year-trimester, TermsArray_Count for hex
            // and TermsArray_SUMR_Count for summer. Only an upper bound is tested, so a negative
            // termIndex passes.
            switch (courseTermType)
            {
                case TT.YEAR:
                case TT.SEM:
                case TL.SEM2:
                    if (termIndex < TL.TermsArray_SEM_Count)
                    {
                        result = true;
                    }
                    break;
                case TT.QTR:
                case TL.QTR2:
                case TL.QTR3:
                case TL.QTR4:
                    if (termIndex < TL.TermsArray_Q4_Count)
                    {
                        result = true;
                    }
                    break;
                case TT.TRIMESTER:
                case TL.TRI2:
                case TL.TRI3:
                case TT.YR_TRI:
                    if (termIndex < TL.TermsArray_YEAR_TRI_COUNT)
                    {
                        result = true;
                    }
                    break;
                case TT.HEX:
                case TL.HEX2:
                case TL.HEX3:
                case TL.HEX4:
                case TL.HEX5:
                case TL.HEX6:
                    if (termIndex < TL.TermsArray_Count)
                    {
                        result = true;
                    }
                    break;
                case TT.SUMR:
                    if (termIndex < TL.TermsArray_SUMR_Count)
                    {
                        result = true;
                    }
                    break;
                case TT.NONE:
                    // TT.NONE gives false explicitly, and unlisted types fall through to default
                    // with result still false.
                    result = false;
                    break;
                default:
                    break;
            }

            return result;
        }

        public static short Figure_Sch_Ref_Term(short QTHChoice, short TermChoice)
        {
            // QTHChoice 1 means semester and 2 means trimester, and TermChoice 1 to 3 picks the
            // term within it. Example: (2, 3) gives TL.TRI3 and (1, 3) gives TL.YEAR. Unknown
            // values are reported, and TL.NONE is returned because courseTermCode keeps its
            // initial value.
            short courseTermCode = TL.NONE;
            //TermChoice  bounds check
            switch (QTHChoice)
            {
                case 1:  // Semester: Current Term S1 S2 
                    switch (TermChoice)
                    {
                        case 1: // S1
                            courseTermCode = TL.SEM1;
                            break;
                        case 2: //S2
                            courseTermCode = TL.SEM2;
                            break;
                        case 3: //Y
                            courseTermCode = TL.YEAR;   // not sure if NONE is ok.
                            break;
                        default:
                            SqlGenericFunctions.PromptProgrammer("Unknown TermChoice " + TermChoice.ToString() + ".");
                            break;
                    }
                    break;
                case 2:   // Trimester: Current Term T1 T2 T3 
                    switch (TermChoice)
                    {
                        case 1: // T1
                            courseTermCode = TL.TRI1;
                            break;
                        case 2: //T2
                            courseTermCode = TL.TRI2;
                            break;
                        case 3: //T3
                            courseTermCode = TL.TRI3;
                            break;
                        default:
                            SqlGenericFunctions.PromptProgrammer("Unknown TermChoice " + TermChoice.ToString() + ".");
                            break;
                    }
                    break;
                default:
                    SqlGenericFunctions.PromptProgrammer("Unknown QTHChoice " + QTHChoice.ToString() + ".");
                    break;
            }
            return courseTermCode;
        }

        public static bool GetCourseMeets(short gpaTerm, short theTerm)
        {
            // Answers whether a course scheduled in theTerm overlaps the reporting term gpaTerm.
            // The result starts false and only a listed pair sets it true, so exam codes, TL.NONE
            // and any other unlisted gpaTerm give false.
            bool courseMeets = false;

            if (gpaTerm == TL.SEM1)
            {
                // For SEM1, the first-half terms count: QTR1 and QTR2, TRI1 and TRI2, and HEX1 to
                // HEX3. TRI2 is listed under both SEM1 and SEM2 because the middle trimester spans
                // both halves. TL.YEAR is not listed, so a theTerm of YEAR gives false for a
                // semester gpaTerm.
                switch (theTerm)
                {
                    case TL.SEM1:
                    case TL.QTR1:
                    case TL.QTR2:
                    case TL.TRI1:
                    case TL.TRI2:
                    case TL.HEX1:
                    case TL.HEX2:
                    case TL.HEX3:
                        courseMeets = true;
                        break;
                    default:
                        break;
                }
            }
            else if (gpaTerm == TL.SEM2)
            {
                switch (theTerm)
                {
                    case TL.SEM2:
                    case TL.QTR3:
                    case TL.QTR4:
                    case TL.TRI2:
                    case TL.TRI3:
                    case TL.HEX4:
                    case TL.HEX5:
                    case TL.HEX6:
                        courseMeets = true;
                        break;
                    default:
                        break;
                }
            }
            else if (gpaTerm == TL.QTR1)
            {
                // A quarter gpaTerm accepts the semester, trimester and hex terms that overlap
                // that quarter. For example, QTR2 with TRI2 gives true, while QTR1 with TRI2 gives
                // false.
                switch (theTerm)
                {
                    case TL.SEM1:
                    case TL.QTR1:
                    case TL.TRI1:
                    case TL.HEX1:
                    case TL.HEX2:
                        courseMeets = true;
                        break;
                    default:
                        break;
                }
            }
            else if (gpaTerm == TL.QTR2)
            {
                switch (theTerm)
                {
                    case TL.SEM1:
                    case TL.QTR2:
                    case TL.TRI1:
                    case TL.TRI2:
                    case TL.HEX2:
                    case TL.HEX3:
                        courseMeets = true;
                        break;
                    default:
                        break;
                }
            }
            else if (gpaTerm == TL.QTR3)
            {
                switch (theTerm)
                {
                    case TL.SEM2:
                    case TL.QTR3:
                    case TL.TRI2:
                    case TL.TRI3:
                    case TL.HEX4:
                    case TL.HEX5:
                        courseMeets = true;
                        break;
                    default:
                        break;
                }
            }
            else if (gpaTerm == TL.QTR4)
            {
                switch (theTerm)
                {
                    case TL.SEM2:
                    case TL.QTR4:
                    case TL.TRI3:
                    case TL.HEX5:
                    case TL.HEX6:
                        courseMeets = true;
                        break;
                    default:
                        break;
                }
            }
            // Meets in every term except summer
            else if (gpaTerm == TL.YEAR)
            {
                // YEAR matches every theTerm except SUMR, including NONE and exam codes, since
                // those reach the default branch.
                switch (theTerm)
                {
                    case TL.SUMR:
                        break;
                    default:
                        courseMeets = true;
                        break;
                }
            }
            else if (gpaTerm == TL.TRI1)
            {
                // TRI1 overlaps SEM1, QTR1, QTR2, HEX1 and HEX2. TRI2 spans both semesters, QTR2
                // and QTR3, and HEX3 and HEX4.
                switch (theTerm)
                {
                    case TL.SEM1:
                    case TL.QTR1:
                    case TL.QTR2:
                    case TL.TRI1:
                    case TL.HEX1:
                    case TL.HEX2:
                        courseMeets = true;
                        break;
                    default:
                        break;
                }
            }
            else if (gpaTerm == TL.TRI2)
            {
                switch (theTerm)
                {
                    case TL.SEM1:
                    case TL.SEM2:
                    case TL.QTR2:
                    case TL.QTR3:
                    case TL.TRI2:
                    case TL.HEX3:
                    case TL.HEX4:
                        courseMeets = true;
                        break;
                    default:
                        break;
                }
            }
            else if (gpaTerm == TL.TRI3)
            {
                switch (theTerm)
                {
                    case TL.SEM2:
                    case TL.QTR3:
                    case TL.QTR4:
                    case TL.TRI3:
                    case TL.HEX5:
                    case TL.HEX6:
                        courseMeets = true;
                        break;
                    default:
                        break;
                }
            }
            else if (gpaTerm == TL.HEX1)
            {
                // Each hex gpaTerm matches the semester, quarter and trimester that contain it,
                // plus itself. HEX2 and HEX5 each match two quarters (QTR1 and QTR2, or QTR3 and
                // QTR4), and HEX3 and HEX4 each match the middle trimester.
                switch (theTerm)
                {
                    case TL.SEM1:
                    case TL.QTR1:
                    case TL.TRI1:
                    case TL.HEX1:
                        courseMeets = true;
                        break;
                    default:
                        break;
                }
            }
            else if (gpaTerm == TL.HEX2)
            {
                switch (theTerm)
                {
                    case TL.SEM1:
                    case TL.QTR1:
                    case TL.QTR2:
                    case TL.TRI1:
                    case TL.HEX2:
                        courseMeets = true;
                        break;
                    default:
                        break;
                }
            }
            else if (gpaTerm == TL.HEX3)
            {
                switch (theTerm)
                {
                    case TL.SEM1:
                    case TL.QTR2:
                    case TL.TRI2:
                    case TL.HEX3:
                        courseMeets = true;
                        break;
                    default:
                        break;
                }
            }
            else if (gpaTerm == TL.HEX4)
            {
                switch (theTerm)
                {
                    case TL.SEM2:
                    case TL.QTR3:
                    case TL.TRI2:
                    case TL.HEX4:
                        courseMeets = true;
                        break;
                    default:
                        break;
                }
            }
            else if (gpaTerm == TL.HEX5)
            {
                switch (theTerm)
                {
                    case TL.SEM2:
                    case TL.QTR3:
                    case TL.QTR4:
                    case TL.TRI3:
                    case TL.HEX5:
                        courseMeets = true;
                        break;
                    default:
                        break;
                }
            }
            else if (gpaTerm == TL.HEX6)
            {
                switch (theTerm)
                {
                    case TL.SEM2:
                    case TL.QTR4:
                    case TL.TRI3:
                    case TL.HEX6:
                        courseMeets = true;
                        break;
                    default:
                        break;
                }
            }
            else if (gpaTerm == TL.YR_TRI_YEAR_ENDING)
            {
                // YR_TRI_YEAR_ENDING follows the same rule as YEAR: everything except summer.
                switch (theTerm)
                {
                    case TL.SUMR:
                        break;
                    default:
                        courseMeets = true;
                        break;
                }
            }
            else if (gpaTerm == TL.SUMR)
            {
                // Summer overlaps only summer; any other theTerm leaves the result false.
                switch (theTerm)
                {
                    case TL.SUMR:
                        courseMeets = true;
                        break;
                }
            }

            return courseMeets;
        }

        /// <summary>
        /// Just returns a count of terms.
        /// </summary>
        /// <param name="crsTermCode"></param>
        /// <returns></returns>
        public static short GetEligTermsNum(short crsTermCode)
        {
            short numTerms;

            // TT.none
            // TT.year, TT.sem
            // TT.qtr
            // TT.trimester
            // TT.hex
            // TT.yr_tri
            // TT.sumr

            switch (crsTermCode)
            {
                // Gives the number of terms in the course type's cycle: 2 for year and semester, 3
                // for the trimester types, 4 for quarter, 6 for hex and 1 for summer. NONE and
                // unknown types give 0. These counts match the n that GetEligTermsNameByIndex
                // accepts for listed types.
                case TT.NONE:
                    numTerms = 0;
                    break;
                case TT.SEM:
                case TT.YEAR:
                    numTerms = 2;
                    break;
                case TT.TRIMESTER:
                case TT.YR_TRI:
                    numTerms = 3;
                    break;
                case TT.QTR:
                    numTerms = 4;
                    break;
                case TT.HEX:
                    numTerms = 6;
                    break;
                case TT.SUMR:
                    numTerms = 1;
                    break;
                default:
                    numTerms = 0;
                    break;
            }

            return numTerms;
        }


        /// <summary>
        /// Returns the short name of the n-th eligible term.
        /// </summary>
        /// <param name="crsTermCode"></param>
        /// <param name="n"></param>
        /// <returns></returns>
        public static string GetEligTermsNameByIndex(short crsTermCode, short n)
        {
            // n is 1-based. Null is returned for n below 1 and for n beyond the cycle, for example
            // a quarter course with n of 5.
            string theName = null;

            // n is 1-indexed
            if (n < 1)
                return theName;

            switch (crsTermCode)
            {
                case TT.YEAR:
                case TT.SEM:
                    if (n == 1)
                        theName = "S1";
                    else if (n == 2)
                        theName = "S2";
                    break;
                case TT.YR_TRI:
                case TT.TRIMESTER:
                    if (n == 1)
                        theName = "T1";
                    else if (n == 2)
                        theName = "T2";
                    else if (n == 3)
                        theName = "T3";
                    break;
                case TT.QTR:
                    if (n == 1)
                        theName = "Q1";
                    else if (n == 2)
                        theName = "Q2";
                    else if (n == 3)
                        theName = "Q3";
                    else if (n == 4)
                        theName = "Q4";
                    break;
                case TT.HEX:
                    if (n == 1)
                        theName = "H1";
                    else if (n == 2)
                        theName = "H2";
                    else if (n == 3)
                        theName = "H3";
                    else if (n == 4)
                        theName = "H4";
                    else if (n == 5)
                        theName = "H5";
                    else if (n == 6)
                        theName = "H6";
                    break;
                case TT.SUMR:
                    {
                        // Summer returns "Smr" for any n of 1 or more.
                        theName = "Smr";
                    }
                    break;
                default:
                    {
                        // An unrecognised course type, including TT.NONE, still yields "S1" for
                        // any n of 1 or more, even though GetEligTermsNum gives 0 terms for those
                        // types.
                        theName = "S1";
                    }
                    break;
            }

            return theName;
        }
        #endregion

        #region Graduation Requirements 

        public static DataTable LoadTermTypes()
        {
            const string TABLE_TERM_TYPES = "Static_TermTypes";
            // Reads the whole static term-type table as TermTypeID and TermTypeDescription pairs,
            // with no filter and no ORDER BY.
            string theQuery = @"SELECT TermTypeID, TermTypeDescription FROM " + TABLE_TERM_TYPES + ";";
            DataTable dt_termTypes = TelmeLio.DataAccess.RunSqlQuerywithDataTable(theQuery);
            return dt_termTypes;
        }

        public static DataTable LoadCourseSectionTermCodes()
        {
            string TABLE_CSHSECTION_TERM_CODES = "Static_Terms";
            // Reads every static term code with its long and short description, unfiltered and
            // unordered.
            string theQuery = @"SELECT TermCode, TermCodeDesc, TermCodeDescShort FROM " + TABLE_CSHSECTION_TERM_CODES + ";";
            DataTable dt_termCodes = TelmeLio.DataAccess.RunSqlQuerywithDataTable(theQuery);
            return dt_termCodes;
        }

        public static DataTable LoadTeacherClassroomPositions()
        {
            const int REPORT_MN_NE = 6;
            const int REPORT_WI = 5;

            // The building's state-reporting code selects the positions table: 6 and 5 pick the
            // two state-specific tables named here. Any other code leaves the table name at its
            // initial value.
            int theLic_StateRpting = Lic_Specs.CurrentBuildingSpecs().lic_StateRpting;
            string TABLE_TEACHER_CLASSROOM_POSITIONS = ""; // default for SchoolLive etc.

            if (theLic_StateRpting == REPORT_MN_NE)
            {
                TABLE_TEACHER_CLASSROOM_POSITIONS = "static_classroomposition_ne";
            }
            else if (theLic_StateRpting == REPORT_WI)
            {
                TABLE_TEACHER_CLASSROOM_POSITIONS = "static_classroom_position_ralvobex_wi";
            }
            
            
            // Rows come back sorted by PositionDescription.
            string theQuery = @"SELECT PositionCode, PositionDescription FROM " + TABLE_TEACHER_CLASSROOM_POSITIONS + " ORDER BY PositionDescription;";
            DataTable dt_positionDescs = TelmeLio.DataAccess.RunSqlQuerywithDataTable(theQuery);
            return dt_positionDescs;
        }

        /// <summary>
        ///  ETL Subsidiary Description value set for RalvoBex standards MN/NE and WI.  Not intended for other states.
        /// </summary>
        public static DataTable LoadPostSecondaryInstitutions_MN(int year_as_of_spring)
        {
            string TABLE_RALVOBEX_POST_SECONDARY_INSTITUTIONS = "static_RalvoBex_PostSecondaryInstitutions";
            // Rows are read for one YearAsOfSpring. The Value and Text aliases give list-control
            // columns, where Text is the institution name, a space, then the InstitutionID.
            DataTable dt_RALVOBEX_POST_SECONDARY_INSTITUTIONS = TelmeLio.DataAccess.RunSqlQuerywithDataTable(@"SELECT NameOfInstitution, InstitutionID AS Value, CONCAT(NameOfInstitution, ' ', InstitutionID) AS Text, OpeID, SeaID "
                + " FROM " + TABLE_RALVOBEX_POST_SECONDARY_INSTITUTIONS + " WHERE YearAsOfSpring = " + year_as_of_spring.ToString()  // year_as_of_spring for RalvoBex calcs is fall of odd year, spring of even.
                + " ORDER BY NameOfInstitution;");
            if (dt_RALVOBEX_POST_SECONDARY_INSTITUTIONS.Rows.Count == 0) {
                // copy prior year data to current year and requery to allow for edits on each new year.
                int prior_year_as_of_spring = year_as_of_spring - 1;
                // When the year has no rows, the previous year's rows are inserted under the new
                // year and read back. The list therefore moves forward one year at a time: an
                // empty 2024 copies from 2023, and if 2023 is also empty nothing is inserted.
                TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + TABLE_RALVOBEX_POST_SECONDARY_INSTITUTIONS 
                    + " SELECT " + year_as_of_spring.ToString() + ", NameOfInstitution, InstitutionID, OpeID, SeaID "
                    + "  FROM " + TABLE_RALVOBEX_POST_SECONDARY_INSTITUTIONS 
                    + "  WHERE YearAsOfSpring = " + prior_year_as_of_spring.ToString() 
                    +";");
                dt_RALVOBEX_POST_SECONDARY_INSTITUTIONS = TelmeLio.DataAccess.RunSqlQuerywithDataTable(@"SELECT NameOfInstitution, InstitutionID AS Value, CONCAT(NameOfInstitution, ' ', InstitutionID) AS Text, OpeID, SeaID "
                    + " FROM " + TABLE_RALVOBEX_POST_SECONDARY_INSTITUTIONS + " WHERE YearAsOfSpring = " + year_as_of_spring.ToString()
                    + " ORDER BY NameOfInstitution;");
                if (dt_RALVOBEX_POST_SECONDARY_INSTITUTIONS.Rows.Count == 0)
                {
                    // If the copy produced nothing, a placeholder row is added with Value "0" and
                    // an instruction as Text. It exists only in the returned DataTable and is not
                    // written to the database, so the next call tries the copy again.
                    DataRow newRow = dt_RALVOBEX_POST_SECONDARY_INSTITUTIONS.NewRow();
                    newRow["Text"] = "Not Available - use Ralsavio > RalvoBex > Start Year page, Tables tab, Update Postsecondary Institutions.";
                    newRow["Value"] = "0";
                    dt_RALVOBEX_POST_SECONDARY_INSTITUTIONS.Rows.Add(newRow);
                }
            }
            return dt_RALVOBEX_POST_SECONDARY_INSTITUTIONS;
        }
        #endregion

        #region  OPTIMIZED FOR LARGE DATABASES

        #region In-Memory Optimizations 
        public static DataTable InMem_InitDaysMetForACourseSection(int courseNumber)
        {
            // Both table names are resolved for the current year and building by
            // SqlTableDefinitions.
            string tablename_CourseSectionsDays = SqlTableDefinitions.GetYearAndBuildingNumTablename(SqlTableDefinitions.Table.CourseSectionsDays);
            string tablename_SysInfo_DaysCycle = SqlTableDefinitions.GetYearAndBuildingNumTablename(SqlTableDefinitions.Table.SysInfo_DaysCycle);

            // Section-day rows are joined to the day-cycle table on DayNumber = LineNumber to get
            // each day's label. Ordering by SectionID and then DayNumber makes
            // InMem_GetDaysMetForACourseSection concatenate labels in cycle order.
            DataTable dt_DaysMet = TelmeLio.DataAccess.RunSqlQuerywithDataTable(@"SELECT CourseNum , SectionID , DayNumber , IsDayMet , DayLabels FROM " + tablename_CourseSectionsDays + " csd JOIN " + tablename_SysInfo_DaysCycle + " d ON csd.DayNumber = d.LineNumber"
                + " WHERE csd.CourseNum = '" + courseNumber.ToString() + "' ORDER BY csd.SectionID ASC, csd.DayNumber ASC;");

            return dt_DaysMet;
        }

        /// <summary>
        ///  This function is used to retrieve a re-usable copy of a days met information for use globally in the scheduling editing screen as needed for marking scheduling decisions 
        ///  without additional table queries. 
        /// </summary>
        public static DataTable InMem_InitDaysMetForACourseSection(List<int> course_numbers)
        {
            string tablename_CourseSectionsDays  = SqlTableDefinitions.GetYearAndBuildingNumTablename(SqlTableDefinitions.Table.CourseSectionsDays);
            string tablename_SysInfo_DaysCycle = SqlTableDefinitions.GetYearAndBuildingNumTablename( SqlTableDefinitions.Table.SysInfo_DaysCycle );

            string criteria = "";
            string theQuery = "";

            // Joins the numbers with commas for the IN clause; for example [101, 205, 310] becomes
            // "101,205,310".
            for (int c = 0; c < course_numbers.Count; c++)
            {
                if ( c == 0 )
                    criteria = Convert.ToString(course_numbers[c]);
                else
                    criteria = criteria + "," + Convert.ToString(course_numbers[c]);
            }

            if (criteria.Length > 0)
            {
                theQuery = "SELECT CourseNum , SectionID , DayNumber , IsDayMet , DayLabels FROM " + tablename_CourseSectionsDays + " csd JOIN " + tablename_SysInfo_DaysCycle + " d ON csd.DayNumber = d.LineNumber"
                + " WHERE csd.CourseNum IN (" + criteria + ") ORDER BY csd.CourseNum ASC, csd.SectionID ASC, csd.DayNumber ASC;";
            }
            else
            {
                // An empty list produces a query for CourseNum 0 instead of an empty IN list, so
                // the caller still gets a table with the same five columns.
                theQuery = "SELECT CourseNum , SectionID , DayNumber , IsDayMet , DayLabels FROM " + tablename_CourseSectionsDays + " csd JOIN " + tablename_SysInfo_DaysCycle + " d ON csd.DayNumber = d.LineNumber"
                + " WHERE csd.CourseNum = 0 ORDER BY csd.CourseNum ASC, csd.SectionID ASC, csd.DayNumber ASC;";
            }

            DataTable dt_DaysMet = TelmeLio.DataAccess.RunSqlQuerywithDataTable(theQuery);

            return dt_DaysMet;
        }

        public static string InMem_GetDaysMetForACourseSection(DataTable dt_daysmet, int courseNumber, int sectionNumber)
        {
            string daysMetString = "";
            string tempDayName = "";
            DataRow[] drIsDayMet = null;

            // Filters the preloaded table in memory, so no database query runs per section.
            drIsDayMet = dt_daysmet.Select("CourseNum=" + courseNumber.ToString() + " AND " + "SectionID=" + sectionNumber.ToString());
            if (drIsDayMet.Length != 0)
            {
                for (short thisDayIsMet = 0; thisDayIsMet < drIsDayMet.Length; thisDayIsMet++)
                {
                    tempDayName = drIsDayMet[thisDayIsMet]["DayLabels"].ToString();

                    // Labels of met days are appended without separators, in the table's row
                    // order. For example, labels M, T and W with T not met give "MW". A section
                    // with no rows returns an empty string.
                    if (Convert.ToBoolean(drIsDayMet[thisDayIsMet]["IsDayMet"]) == true)
                    {
                        daysMetString += tempDayName;
                    }
                }
            }
            else
            {
                daysMetString = "";
            }

            return daysMetString;
        }
        #endregion

        #endregion
        #region SIF 

        public static string PadInstitutionProvidingWithLeadingAndTrailingZeros(string in_string)
        {
            string empty;
            // Overload for callers that do not need the error text; the message is written to a
            // local and discarded.
            return PadInstitutionProvidingWithLeadingAndTrailingZeros(in_string, out empty);
        }

        public static string PadInstitutionProvidingWithLeadingAndTrailingZeros(string in_string, out string errorMsg)
        {
            string returnString = "";
            // The input is trimmed first. A blank string returns an empty result with errorMsg
            // left empty and no conversion attempted.
            string aString = in_string.Trim();
            errorMsg = "";

            if (aString != "") {
                try
                {
                    int x = Convert.ToInt32(aString);

                    // The width depends on magnitude. Up to 9999 the text is left-padded to 4 and
                    // right-padded to 8, e.g. "123" → "0123" → "01230000". Up to 999999 it is
                    // left-padded to 6 ("12345" → "012345"), and larger values to 8 ("1234567" →
                    // "01234567"). Padding works on the trimmed text rather than x, so leading
                    // zeros in the input are kept.
                    if (x <= 9999)
                    {
                        returnString = aString.PadLeft(4, '0');
                        returnString = returnString.PadRight(8, '0');
                    }
                    else if ( x <= 999999)
                    {
                        returnString = aString.PadLeft(6, '0');
                    }
                    else
                    {
                        returnString = aString.PadLeft(8, '0');
                    }
                }
                catch (Exception errMsg)
                {
                    // Non-numeric or overflowing text makes Convert.ToInt32 throw. The exception
                    // message is returned through errorMsg and the result stays empty.
                    errorMsg = "Could not format " + in_string + " for InstitutionProviding: " + errMsg.Message;
                }
            }
            return returnString;
        }

        public static string Determine_SIF_SCED_Code_IA(string termCode, string sced_str, bool isYearSem, bool isYearTri, bool isInvertedGradingScheme, int CourseTermType)
        {
            // Only codes of exactly 11 characters are rewritten; codes of any other length come
            // back trimmed.
            const int count_of_digits_in_IDAHO_HiSch_RunSiRPTCourse_SCEDCodes = 11;

            int term_length = 0;
            int terms_in_year = 0;
            int index_in_year = 0;

            string mysql_response = "";
            string s = sced_str;
            string Sched_String_First_Digits = "";
            string Sched_String_Last_Digits = "";
            int term_code = Convert.ToInt32(termCode);
            mysql_response = sced_str;
            // The first character decides whether a rewrite is attempted: 0 through 4 qualify, and
            // any other leading character returns the code unchanged.
            Sched_String_First_Digits = mysql_response.Substring(0, 1);
            // make sure sced string is 11 digits long
            if (mysql_response.Length == count_of_digits_in_IDAHO_HiSch_RunSiRPTCourse_SCEDCodes) {
                // Determine the term length from the sched codes - length of term in days.
                if (Sched_String_First_Digits == "0" || Sched_String_First_Digits == "1"
                        || Sched_String_First_Digits == "2" || Sched_String_First_Digits == "3"
                        || Sched_String_First_Digits == "4")
                {
                    // The final character is kept so it can be appended after the rewritten
                    // middle.
                    Sched_String_Last_Digits = mysql_response.Substring(10, 1);
                    // Characters 6 to 8 (zero-based) hold a three-digit length. If they are not
                    // numeric, TryParse leaves term_length at 0. With an 11-character code the
                    // length test is always met.
                    if (sced_str.Length > 7 && !Int32.TryParse(sced_str.Substring(6, 3), out term_length))
                    {
                        term_length = 0;
                    }
                    // If any of isYearTri, isYearSem or isInvertedGradingScheme is set, the code
                    // is rebuilt from its first six characters, the divided length padded to three
                    // digits, the index digit and the original last character. Example: a quotient
                    // of 90 with index 2 makes characters 6 to 9 read "0902". With none of the
                    // three flags set, the input comes back unchanged.
                    if (isYearTri)
                    {
                        if (!isInvertedGradingScheme)
                        {
                            // Non-inverted year-trimester: the length is divided by the trimesters
                            // in a year with integer division. A termCode of "8", "9" or "10"
                            // gives index 1, 2 or 3, and any other termCode leaves index 0.
                            terms_in_year = (int)TL.TermIndexHelper.NumberOfTrimestersInAnYear;
                            term_length /= terms_in_year;
                            if (termCode == "8")
                                index_in_year = 1;
                            if (termCode == "9")
                                index_in_year = 2;
                            if (termCode == "10")
                                index_in_year = 3;
                        }
                        else
                        {
                            // Inverted year-trimester: only hex term codes are handled, and the
                            // index is the hex's position 1 to 6. Other codes leave term_length
                            // undivided and index 0.
                            switch (term_code) {
                                case TL.HEX1:
                                case TL.HEX2:
                                case TL.HEX3:
                                case TL.HEX4:
                                case TL.HEX5:
                                case TL.HEX6:
                                    terms_in_year = (int)TL.TermIndexHelper.NumberOfHexesInAnYear;
                                    term_length /= terms_in_year;
                                    index_in_year = 1 + (term_code - TL.HEX1);
                                    break;
                            }
                        }
                    }
                    else if (isYearSem)
                    {
                        if (!isInvertedGradingScheme)
                        {
                            // Non-inverted year-semester: termCode "2" gives index 1 and "3" gives
                            // index 2, after the length is divided by the semesters in a year.
                            terms_in_year = (int)TL.TermIndexHelper.NumberOfSemestersInAYear;
                            term_length /= terms_in_year;
                            if (termCode == "2")
                                index_in_year = 1;
                            if (termCode == "3")
                                index_in_year = 2;

                        }
                        else
                        {
                            // Inverted year-semester: quarter codes divide by quarters per year
                            // with index 1 to 4, and hex codes divide by hexes per year with index
                            // 1 to 6.
                            switch (term_code) {
                                case TL.QTR1:
                                case TL.QTR2:
                                case TL.QTR3:
                                case TL.QTR4:
                                    terms_in_year = (int)TL.TermIndexHelper.NumberOfQuartersInAYear;
                                    term_length /= terms_in_year;
                                    index_in_year = 1 + (term_code - TL.QTR1);
                                    break;
                                case TL.HEX1:
                                case TL.HEX2:
                                case TL.HEX3:
                                case TL.HEX4:
                                case TL.HEX5:
                                case TL.HEX6:
                                    terms_in_year = (int)TL.TermIndexHelper.NumberOfHexesInAnYear;
                                    term_length /= terms_in_year;
                                    index_in_year = 1 + (term_code - TL.HEX1);
                                    break;
                            }
                        }
                    }
                    else if (isInvertedGradingScheme)
                    {
                        // Inverted with neither year flag set, the course's own term type decides.
                        // For semester courses, QTR1/QTR2 and QTR3/QTR4 each restart at index 1
                        // and divide by semesters per year. HEX1 to HEX3 and HEX4 to HEX6 restart
                        // at 1 and divide by trimesters per year.
                        switch (CourseTermType)
                        {
                            case TT.SEM:
                                switch (term_code)
                                {
                                    case TL.QTR1:
                                    case TL.QTR2:
                                        terms_in_year = (int)TL.TermIndexHelper.NumberOfSemestersInAYear;
                                        term_length /= terms_in_year;
                                        index_in_year = 1 + (term_code - TL.QTR1);
                                        break;
                                    case TL.QTR3:
                                    case TL.QTR4:
                                        terms_in_year = (int)TL.TermIndexHelper.NumberOfSemestersInAYear;
                                        term_length /= terms_in_year;
                                        index_in_year = 1 + (term_code - TL.QTR3);
                                        break;
                                    case TL.HEX1:
                                    case TL.HEX2:
                                    case TL.HEX3:
                                        terms_in_year = (int)TL.TermIndexHelper.NumberOfTrimestersInAnYear;
                                        term_length /= terms_in_year;
                                        index_in_year = 1 + (term_code - TL.HEX1);
                                        break;
                                    case TL.HEX4:
                                    case TL.HEX5:
                                    case TL.HEX6:
                                        terms_in_year = (int)TL.TermIndexHelper.NumberOfTrimestersInAnYear;
                                        term_length /= terms_in_year;
                                        index_in_year = 1 + (term_code - TL.HEX4);
                                        break;
                                }
                                break;
                            case TT.TRIMESTER:
                                terms_in_year = (int)TL.TermIndexHelper.NumberOfTrimestersInAnYear;
                                term_length /= terms_in_year;
                                // Trimester courses divide by trimesters per year and take the
                                // index as term_code minus TL.HEX1 plus 1, whatever the term_code
                                // is.
                                index_in_year = 1 + (term_code - TL.HEX1);
                                break;
                        }
                    }
                    // add'l adjustments to 11 digit code, if applicable.
                    if (isYearSem || isYearTri || isInvertedGradingScheme)
                    {
                        // Fix nn by padding it by using F-G digits to denote term length and term in year.
                        s = s.Substring(0, 6)
                            + term_length.ToString().PadLeft(3, '0')
                            + index_in_year.ToString()
                            + Sched_String_Last_Digits;
                    }
                    else
                        s = sced_str;
                }
                else
                {
                    // non inverted digit code, return as is
                    s = sced_str;
                }
            }
            else
            {
                // sced string is not 11 chars, so return as is
                s = sced_str;
            }

            // The result is trimmed, and an empty result becomes "0", so callers never receive an
            // empty code.
            s = s.Trim();

            if (s.Length < 1)
                s = "0";

            return s;
        }

        public static void UpdateCourse_EarlyEdCurriculum(Int16 year_as_of_fall, MySqlConnection myConnection)
        {
            //--------------------------UPDATES---------------------------------
            // ensure that the Curriculum Code code matches available values
            // if it is not valid, set it to other

            string yearShort = ((year_as_of_fall % 100).ToString() + (year_as_of_fall % 100 + 1).ToString());
            string TABLE_CourseEarlyEducationCurriculum = "CourseEarlyEducationCurriculum_MN";
            // Reads every course curriculum row for the year, across buildings. Each row's code is
            // checked against the static codes valid that year, meaning the start year is null or
            // not after it and the end year is null or not before it. Codes not found are set to
            // "OTHER".
            DataTable dt_CourseEarlyEducationCurriculum_MN = 
                DataAccess_thread_safe.RunSqlQuerywithDataTable(
                        @"SELECT *  FROM " + TABLE_CourseEarlyEducationCurriculum
                        + " h  WHERE YearAsOfFall=" + year_as_of_fall.ToString() + ";", myConnection);
            for (int n = 0; n < dt_CourseEarlyEducationCurriculum_MN.Rows.Count; n++)
            {
                string CurriculumCode = dt_CourseEarlyEducationCurriculum_MN.Rows[n]["CurriculumCode"].ToString();
                // The code is matched with a quoted DataTable filter. The static list is fetched
                // inside the loop, once per course row, with the same year filter each time.
                string rowFilter = "CurriculumCode='" + CurriculumCode + "'";
                const string TABLE_STATIC_Early_Ed_Curriclum_MN = "static_earlyeducationcurriculum_mn";
                DataTable dt_static_Early_Ed_Curriclum_MN =
                    DataAccess_thread_safe.RunSqlQuerywithDataTable(
                        @"SELECT CurriculumCode, CurriculumName " +
                        " FROM " + TABLE_STATIC_Early_Ed_Curriclum_MN +
                        " WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + year_as_of_fall.ToString() + ") " +
                        " AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + year_as_of_fall.ToString() + ");", myConnection);

                if (dt_static_Early_Ed_Curriclum_MN.Select(rowFilter).Count() == 0)
                {
                    string BuildingNumber = dt_CourseEarlyEducationCurriculum_MN.Rows[n]["BuildingNumber"].ToString();
                    string CourseNum = dt_CourseEarlyEducationCurriculum_MN.Rows[n]["CourseNum"].ToString();

                    // The UPDATE is keyed on year, building and course, so it changes every row
                    // with that key, not only the row just read.
                    DataAccess_thread_safe.RunNonQueryTransaction(
                        @"UPDATE " + TABLE_CourseEarlyEducationCurriculum
                        + " SET CurriculumCode='OTHER' " +
                        " WHERE YearAsOfFall=" + year_as_of_fall.ToString() +
                        " AND BuildingNumber=" + BuildingNumber +
                        " AND CourseNum=" + CourseNum + ";", myConnection);
                }
            }
        }

        public static void UpdateCourse_EarlyEdAssessmentTools(Int16 year_as_of_fall, MySqlConnection myConnection)
        {
            //--------------------------UPDATES---------------------------------
            // ensure that the Assessment Code  matches available values
            // if it is not valid, set it to other
            string yearShort = ((year_as_of_fall % 100).ToString() + (year_as_of_fall % 100 + 1).ToString());
            string TABLE_CourseEarlyEducationAssessment = "CourseEarlyEducationAssessment_MN";
            const string TABLE_CourseEarlyEducationAssessmentTools_MN = "static_earlyeducationassessment_mn";

            // Same flow as the curriculum method: every assessment row for the year is checked
            // against the static assessment codes valid that year.
            DataTable dt_CourseEarlyEducationAssessment_MN =
                DataAccess_thread_safe.RunSqlQuerywithDataTable(
                        @"SELECT *  FROM " + TABLE_CourseEarlyEducationAssessment
                        + " h  WHERE YearAsOfFall=" + year_as_of_fall.ToString() + ";", myConnection);
            for (int a = 0; a < dt_CourseEarlyEducationAssessment_MN.Rows.Count; a++)
            {
                string AssessmentCode = dt_CourseEarlyEducationAssessment_MN.Rows[a]["AssessmentCode"].ToString();
                // The AssessmentCode goes into a quoted row filter against a list that is re-read
                // on each pass with the same year bounds.
                string rowFilter = "AssessmentCode='" + AssessmentCode + "'";
                
                DataTable dt_static_Early_Ed_Assessment_MN =
                    DataAccess_thread_safe.RunSqlQuerywithDataTable(
                        @"SELECT AssessmentCode, AssessmentShortName, AssessmentName " +
                        " FROM " + TABLE_CourseEarlyEducationAssessmentTools_MN +
                        " WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + year_as_of_fall.ToString() + ") " +
                        " AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + year_as_of_fall.ToString() + ");", myConnection);

                if (dt_static_Early_Ed_Assessment_MN.Select(rowFilter).Count() == 0)
                {
                    string BuildingNumber = dt_CourseEarlyEducationAssessment_MN.Rows[a]["BuildingNumber"].ToString();
                    string CourseNum = dt_CourseEarlyEducationAssessment_MN.Rows[a]["CourseNum"].ToString();
                    // Codes missing from the valid list become "OTHER" for the row's year,
                    // building and course.
                    DataAccess_thread_safe.RunNonQueryTransaction(
                        @"UPDATE " + TABLE_CourseEarlyEducationAssessment
                        + " SET AssessmentCode='OTHER' " +
                        " WHERE YearAsOfFall=" + year_as_of_fall.ToString() +
                        " AND BuildingNumber=" + BuildingNumber +
                        " AND CourseNum=" + CourseNum + ";", myConnection);
                }
            }
        }
        #endregion

        #region Trigimestral grading scheme 
        public static int CheckImportTransferPriorTranscriptCourses() {
            int rowsAffected = 0;
            string TABLE_BUILDING = SqlTableDefinitions.GetABuildingNumTablename(SqlTableDefinitions.Table.Transcript_Courses);
            // The prior year is the session's school-specs year and the target is the year after
            // it; for example 2023 copies into 2024.
            int prior_high_school_year = Convert.ToInt32(System.Web.HttpContext.Current.Session[SessionKeyName.SchoolSpecsYear]);
            int next_high_school_year = prior_high_school_year + 1;

            string C_thereExists = "";

            // From the four-digit start year on, existing target-year rows are looked for in the
            // US_policy_min to US_policy_max course range. Before that year, any course number
            // above PolicyMinThreeDigit counts.
            if (prior_high_school_year >= Year.MJCustom_Course_Numbers_4_Digit_Start)
            {
                C_thereExists = "SELECT tc.CourseNum, tc.Year, tc.CourseName"
                                     + " FROM " + TABLE_BUILDING
                                     + " tc WHERE tc.Year = " + next_high_school_year.ToString()
                                     + " AND tc.CourseNum >= " + Course.NumberRange.US_policy_min
                                     + " AND tc.CourseNum <= " + Course.NumberRange.US_policy_max + ";";
            }
            else
            {
                C_thereExists = "SELECT tc.CourseNum, tc.Year, tc.CourseName"
                                     + " FROM " + TABLE_BUILDING
                                     + " tc WHERE tc.Year = " + next_high_school_year.ToString()
                                     + " AND tc.CourseNum > " + Course.PolicyMinThreeDigit
                                     + ";";
            }

            DataTable dt_existsData = TelmeLio.DataAccess.RunSqlQuerywithDataTable(C_thereExists);
            // The copy runs only when the target year has no such rows. Calls after a successful
            // copy therefore insert nothing and return 0.
            if (dt_existsData.Rows.Count == 0)
            {
                string C_validateCopyPriorTransferredCourse = "";

                if (prior_high_school_year >= Year.MJCustom_Course_Numbers_4_Digit_Start)
                {
                    // In the start year itself, rows are picked by the three-digit rule and each
                    // UserCourseID becomes CourseNum + 5400; for example course 120 gets 5520.
                    // Later years copy UserCourseID unchanged within the policy range.
                    if(prior_high_school_year == Year.MJCustom_Course_Numbers_4_Digit_Start)
                    {
                     C_validateCopyPriorTransferredCourse = @"INSERT INTO " + TABLE_BUILDING + " (CourseNum, UserCourseID, Year, CourseName, CourseWeight, Divisor, IsCourseInGPA, IsCourseInGCR, IsCourseOnReportCard, GradingScaleType, CourseArea, CourseTitle, CourseSite, AccredProgArea, InstitutionProvidingCourse, NcesCode, RalvoBexCourseCode, UpdateUsername, UpdateDate) " +
                 "SELECT tc.CourseNum, (tc.CourseNum + 5400), " + next_high_school_year.ToString() + " AS Year, tc.CourseName, tc.CourseWeight, tc.Divisor, tc.IsCourseInGPA, tc.IsCourseInGCR, tc.IsCourseOnReportCard, tc.GradingScaleType, tc.CourseArea, tc.CourseTitle, tc.CourseSite, tc.AccredProgArea, tc.InstitutionProvidingCourse, tc.NcesCode, tc.RalvoBexCourseCode, tc.UpdateUsername, NOW() AS UpdateDate " +
                 "FROM " + TABLE_BUILDING + " tc " +
                 "WHERE tc.Year = " + prior_high_school_year.ToString() + " " +
                 "AND tc.CourseNum > " + Course.PolicyMinThreeDigit + ";";
                    }
                    else
                    {
                     C_validateCopyPriorTransferredCourse = @"INSERT INTO " + TABLE_BUILDING +" (CourseNum, UserCourseID, Year, CourseName, CourseWeight, Divisor, IsCourseInGPA, IsCourseInGCR, IsCourseOnReportCard, GradingScaleType, CourseArea, CourseTitle, CourseSite, AccredProgArea, InstitutionProvidingCourse, NcesCode, RalvoBexCourseCode, UpdateUsername, UpdateDate) " +
                 "SELECT tc.CourseNum, tc.UserCourseID, " + next_high_school_year.ToString() + " AS Year, tc.CourseName, tc.CourseWeight, tc.Divisor, tc.IsCourseInGPA, tc.IsCourseInGCR, tc.IsCourseOnReportCard, tc.GradingScaleType, tc.CourseArea, tc.CourseTitle, tc.CourseSite, tc.AccredProgArea, tc.InstitutionProvidingCourse, tc.NcesCode, tc.RalvoBexCourseCode, tc.UpdateUsername, NOW() AS UpdateDate " +
                 "FROM " + TABLE_BUILDING + " tc " +
                 "WHERE tc.Year = " + prior_high_school_year.ToString() + " " +
                 "AND tc.CourseNum >= " + Course.NumberRange.US_policy_min +
                 " AND tc.CourseNum <= " + Course.NumberRange.US_policy_max + ";";                        
                    }

                }
                else
                {
                    // Years before the start year copy rows by the three-digit rule with
                    // UserCourseID unchanged. Every variant stamps the next year as Year and NOW()
                    // as UpdateDate.
                    C_validateCopyPriorTransferredCourse = @"INSERT INTO " + TABLE_BUILDING + " (CourseNum, UserCourseID, Year, CourseName, CourseWeight, Divisor, IsCourseInGPA, IsCourseInGCR, IsCourseOnReportCard, GradingScaleType, CourseArea, CourseTitle, CourseSite, AccredProgArea, InstitutionProvidingCourse, NcesCode, RalvoBexCourseCode, UpdateUsername, UpdateDate) " +
                 "SELECT tc.CourseNum, tc.UserCourseID, " + next_high_school_year.ToString() + " AS Year, tc.CourseName, tc.CourseWeight, tc.Divisor, tc.IsCourseInGPA, tc.IsCourseInGCR, tc.IsCourseOnReportCard, tc.GradingScaleType, tc.CourseArea, tc.CourseTitle, tc.CourseSite, tc.AccredProgArea, tc.InstitutionProvidingCourse, tc.NcesCode, tc.RalvoBexCourseCode, tc.UpdateUsername, NOW() AS UpdateDate " +
                 "FROM " + TABLE_BUILDING + " tc " +
                 "WHERE tc.Year = " + prior_high_school_year.ToString() + " " +
                 "AND tc.CourseNum > " + Course.PolicyMinThreeDigit + ";";
                }

                // rowsAffected is the insert's row count and becomes the method's return value.
                rowsAffected = TelmeLio.DataAccess.RunNonQueryTransaction(C_validateCopyPriorTransferredCourse);

                // Only after rows were inserted are duplicates looked for, between the
                // current-year Courses table and the new transcript year. The repair runs only if
                // any duplicates are found, on a new connection built from the same connection
                // string.
                if (rowsAffected > 0)
                {
                    // duplicate and invalid UserCourseIDs introduced when transferring archived courses

                    string theYear_xxyy = System.Web.HttpContext.Current.Session[SessionKeyName.CurrentSQLYear].ToString();
                    // The current building number selects the building-specific tables for both
                    // the duplicate check and the repair.
                    int theCurrentBuilding = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

                    // thread safe connection
                    MySql.Data.MySqlClient.MySqlConnection goodConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
                    DataTable dt_duplicateUserCourseIDs = CheckForDuplicatedUserCourseIDs(theYear_xxyy, theCurrentBuilding, next_high_school_year, goodConnection);

                    if (dt_duplicateUserCourseIDs.Rows.Count > 0)
                    {
                        FixDuplicateTranscriptsUserCourseIDs(theYear_xxyy, (int)theCurrentBuilding, next_high_school_year, dt_duplicateUserCourseIDs, goodConnection);
                    }
                }
            }
            return rowsAffected;
        }

        public static bool FixDuplicateTranscriptsUserCourseIDs(String yearXXYY, int dbBldgNum, int transcript_year, DataTable dt_duplicateUserCourseIDs, MySqlConnection myConnection) {
            String TABLE_COURSES = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename(SqlTableDefinitions_Thread_Safe.Table.Courses, yearXXYY, dbBldgNum);
            String TABLE_TRANSCRIPT_COURSES = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename(
                        SqlTableDefinitions_Thread_Safe.Table.Transcript_Courses, dbBldgNum);
            bool returnStatus = true;
            try {
                // For each duplicated UserCourseID, every transcript row of transcript_year that
                // carries it within the policy course range gets a new ID.
                foreach (DataRow dr in dt_duplicateUserCourseIDs.Rows) {
                    //original row
                    var UserCourseID = MySqlHelper.EscapeString(dr["UserCourseID"].ToString());
                    // The ID is escaped with MySqlHelper.EscapeString before it is placed in the
                    // quoted filter.
                    DataTable results = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT tc.CourseNum, tc.UserCourseID"
                                                                    + " FROM " + TABLE_TRANSCRIPT_COURSES + " tc WHERE tc.Year = " + transcript_year.ToString()
                                                                    + " AND tc.UserCourseID = '" + UserCourseID + "'"
                                                                    + " AND tc.CourseNum >= " + Course.NumberRange.US_policy_min
                                                                    + " AND tc.CourseNum <= " + Course.NumberRange.US_policy_max + ";",
                                                                    myConnection);
                    // A new ID is fetched for each row and written by an UPDATE keyed on CourseNum
                    // and Year, so every row of that course in the year receives it.
                    // FindAvailableTranscriptUserCourseID re-reads the IDs in use on every call,
                    // so an ID written by an earlier update is counted as taken once it is
                    // visible.
                    foreach (DataRow row in results.Rows) {
                        var CrsNum = row["CourseNum"].ToString();
                        // CourseNum and Year continue to run properly for this use case
                        string availableID = FindAvailableTranscriptUserCourseID(yearXXYY, dbBldgNum, transcript_year, myConnection);
                        // THREAD-FIX - MULTITHREADED VERSION
                        DataAccess_thread_safe.RunNonQueryTransaction(
                            "UPDATE " + TABLE_TRANSCRIPT_COURSES + " tc SET tc.UserCourseID= '" + availableID + 
                                "' WHERE(tc.CourseNum = '" + CrsNum + "') AND (tc.Year = " + transcript_year.ToString() + ")", myConnection);
                    }
                }
            } catch {
                // Any exception stops the remaining rows and the method returns false. Updates
                // that already ran are not undone here.
                returnStatus = false;
            }
            return returnStatus;
        }

        public static DataTable CheckForDuplicatedUserCourseIDs(String yearXXYY, int dbBldgNum, int transcript_year, MySqlConnection myConnection)
        {
            // Finds UserCourseIDs used by more than one course across the year's Courses table and
            // the transcript rows for transcript_year. UNION first removes identical CourseNum and
            // UserCourseID pairs, so a course with the same ID in both tables is not counted
            // twice. Grouping by UserCourseID then counts distinct courses per ID; for example ID
            // 1200 on courses 12 and 345 gives Occurrences 2.
            String TABLE_COURSES = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename(SqlTableDefinitions_Thread_Safe.Table.Courses, yearXXYY, dbBldgNum);
            String TABLE_TRANSCRIPT_COURSES = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename(
                        SqlTableDefinitions_Thread_Safe.Table.Transcript_Courses, dbBldgNum);

            // THREAD-FIX - MULTITHREADED VERSION
            DataTable duplicateUserCourseIDsResults = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT CourseNum, UserCourseID, COUNT(*) AS Occurrences " +
                 " FROM ( Select c.CourseNum, c.UserCourseID FROM " + TABLE_COURSES + " c" +
                 " UNION Select tc.CourseNum, tc.UserCourseID FROM " + TABLE_TRANSCRIPT_COURSES + " tc WHERE tc.year = " + transcript_year.ToString() +
                 " ) as subquery GROUP BY UserCourseID HAVING COUNT(*) > 1;", myConnection);
            return duplicateUserCourseIDsResults;
        }

        public static string FindAvailableTranscriptUserCourseID(String yearXXYY, int dbBldgNum, int transcript_year, MySqlConnection myConnection)
        {
            const int MAJOR_BASE_USER_COURSE_ID = 6000;
            const int DEFAULT_UCID_SEARCH_DEPTH = 3000;

            String TABLE_COURSES = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename(SqlTableDefinitions_Thread_Safe.Table.Courses, yearXXYY, dbBldgNum);
            String TABLE_TRANSCRIPT_COURSES = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename(
                        SqlTableDefinitions_Thread_Safe.Table.Transcript_Courses, dbBldgNum);
            // The IDs in use are the union of the year's Courses table and the transcript rows for
            // transcript_year, read once per call and then searched in memory.
            string returnID = "";
            // THREAD-FIX - MULTITHREADED VERSION
            DataTable UserCourseIDs = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT c.UserCourseID FROM " + TABLE_COURSES
                                                        + " c UNION SELECT tc.UserCourseID FROM " + TABLE_TRANSCRIPT_COURSES
                                                        + " tc WHERE tc.Year = " + transcript_year.ToString() + ";", myConnection);
            var x = MAJOR_BASE_USER_COURSE_ID;
            for (int i = 0; i <= DEFAULT_UCID_SEARCH_DEPTH; i++) {
                // x grows by i on each pass, so the candidates are 6000, 6001, 6003, 6006, 6010
                // and so on (6000 plus 0+1+…+i), not consecutive numbers. Up to 3001 candidates
                // are tried.
                x += i;
                if (UserCourseIDs.Select("UserCourseID = '" + x.ToString() + "'").Length == 0) {
                    returnID = x.ToString();
                    break;
                }
            }
            // An empty string comes back when every candidate tried is already in use.
            return returnID;
        }
        #endregion
    }
}
