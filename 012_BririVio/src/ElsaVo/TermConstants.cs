using System;
using System.Configuration;

namespace ElsaVo
{
    /// <summary>
    /// Term codes (term levels): the index of a term in the term arrays and the code stored with a
    /// grade or a course section term. Exams follow the terms; YR_TRI_YEAR_ENDING is the year
    /// grade of a trimester year.
    /// </summary>
    public static class TL
    {
        public const short NONE = 0;
        public const short YEAR = 1;
        public const short SEM1 = 2, SEM2 = 3;
        public const short QTR1 = 4, QTR2 = 5, QTR3 = 6, QTR4 = 7;
        public const short TRI1 = 8, TRI2 = 9, TRI3 = 10;
        public const short HEX1 = 11, HEX2 = 12, HEX3 = 13, HEX4 = 14, HEX5 = 15, HEX6 = 16;
        public const short YR_TRI_YEAR_ENDING = 17;
        public const short YEAR_EXAM = 18;
        public const short SEM1_EXAM = 19, SEM2_EXAM = 20;
        public const short QTR1_EXAM = 21, QTR2_EXAM = 22, QTR3_EXAM = 23, QTR4_EXAM = 24;
        public const short TRI1_EXAM = 25, TRI2_EXAM = 26, TRI3_EXAM = 27;
        public const short HEX1_EXAM = 28, HEX2_EXAM = 29, HEX3_EXAM = 30, HEX4_EXAM = 31, HEX5_EXAM = 32, HEX6_EXAM = 33;
        public const short YR_EX_HALF1_ES = 34;
        public const short SUMR = 35;
        public const short SUMR_TEST = 36;

        /// <summary>
        /// Number of term columns a course of each kind has: the most (hexes), semesters (a year
        /// course uses the two semester columns), quarters, trimesters and summer.
        /// </summary>
        public const short TermsArray_Count = 6;
        public const short TermsArray_SEM_Count = 2;
        public const short TermsArray_Q4_Count = 4;
        public const short TermsArray_YEAR_TRI_COUNT = 3;
        public const short TermsArray_SUMR_Count = 1;

        public enum TermIndexHelper
        {
            NumberOfSemestersInAYear = 2,
            NumberOfTrimestersInAnYear = 3,
            NumberOfQuartersInAYear = 4,
            NumberOfHexesInAnYear = 6
        }
    }

    /// <summary>
    /// Course term types (Courses.CourseTermType): the code of the first term of the kind.
    /// </summary>
    public static class TT
    {
        public const short NONE = TL.NONE;
        public const short YEAR = TL.YEAR;
        public const short SEM = TL.SEM1;
        public const short QTR = TL.QTR1;
        public const short TRIMESTER = TL.TRI1;
        public const short HEX = TL.HEX1;
        public const short YR_TRI = TL.YR_TRI_YEAR_ENDING;
        public const short SUMR = TL.SUMR;
    }

    /// <summary>
    /// Course numbers: 1 to 598 are the building's courses; above PolicyMinThreeDigit the
    /// transcript-only (transferred) courses, which in the four-digit numbering run from
    /// US_policy_min to US_policy_max (three-digit number + 5400).
    /// </summary>
    public static class Course
    {
        public const int PolicyMinThreeDigit = 599;

        public static class NumberRange
        {
            public const int US_policy_min = 6000;
            public const int US_policy_max = 9999;
        }
    }

    public static class Year
    {
        /// <summary>
        /// Fall year from which transcript-only courses use four-digit numbers (appSettings
        /// CourseNumbers4DigitStartYear; never when not set).
        /// </summary>
        public static readonly int MJCustom_Course_Numbers_4_Digit_Start =
            int.TryParse(ConfigurationManager.AppSettings["CourseNumbers4DigitStartYear"], out int y) ? y : int.MaxValue;
    }

    /// <summary>
    /// Names of the session values the sign-in sets (Lic_Specs.SetSessionSchoolSpecsForYear).
    /// </summary>
    public static class SessionKeyName
    {
        public const string SchoolSpecsYear = "schoolSpecsYear";
        public const string CurrentSQLYear = "currentSQLYear";
    }
}
