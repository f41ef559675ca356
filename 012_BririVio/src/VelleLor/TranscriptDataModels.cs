/*
 * Data holders for transcript figures. TranscriptBaseValues keeps a student's credit totals, grade
 * points, GPA and comment. TranscriptCoursesMath keeps one course grade with its weight, term,
 * overrides, divisor and inclusion flags. Both use public fields behind pass-through properties
 * and compute nothing.
 */
namespace VelleLor
{
    public class TranscriptBaseValues
    {
        public int __StuRefNum;
        /// <summary>
        /// Credits, grade points and GPA are floats stored as set. GPA is not derived here from
        /// GradePts and CredAttempted, so changing one leaves the others as they were.
        /// </summary>
        public float __CredEarned;
        public float __CredAttempted;
        public float __GradePts;
        public float __GPA;
        /// <summary>
        /// Comment has no initializer and reads null on a fresh instance.
        /// </summary>
        public string __Comment;

        public int StuRefNum
        {
            get { return __StuRefNum; }
            set { __StuRefNum = value; }
        }
        public float CredEarned
        {
            get { return __CredEarned; }
            set { __CredEarned = value; }
        }
        public float CredAttempted
        {
            get { return __CredAttempted; }
            set { __CredAttempted = value; }
        }
        public float GradePts
        {
            get { return __GradePts; }
            set { __GradePts = value; }
        }
        public float GPA
        {
            get { return __GPA; }
            set { __GPA = value; }
        }
        public string Comment
        {
            get { return __Comment; }
            set { __Comment = value; }
        }
    }

    public class TranscriptCoursesMath
    {
        public int __CourseNum;
        public int __GradeLevel;
        public int __Year;
        public float __CourseWeight;
        public int __TermNumber;
        /// <summary>
        /// Both overrides default to 0. From these fields alone, a zero override cannot be told
        /// apart from one that was never set.
        /// </summary>
        public float __CreditsAttemptedOverride;
        public float __CreditsEarnedOverride;
        /// <summary>
        /// Divisor starts at 0 and is stored unchecked.
        /// </summary>
        public int __Divisor;
        /// <summary>
        /// Six flags pair GPA and GCR at three levels: student, grade and course. All start false,
        /// and each is set independently.
        /// </summary>
        public bool __IsStudentInGPA;
        public bool __IsStudentInGCR;
        public bool __IsGradeInGPA;
        public bool __IsGradeInGCR;
        public bool __IsCourseInGPA;
        public bool __IsCourseInGCR;
        public int __GradingType;
        public int __GradeNumber;
        /// <summary>
        /// GradeValue, RaisedValue and LoweredValue are floats defaulting to 0. No relation between
        /// them is enforced.
        /// </summary>
        public float __GradeValue;
        public float __RaisedValue;
        public float __LoweredValue;

        public int CourseNum
        {
            get { return __CourseNum; }
            set { __CourseNum = value; }
        }
        public int GradeLevel
        {
            get { return __GradeLevel; }
            set { __GradeLevel = value; }
        }
        public int Year
        {
            get { return __Year; }
            set { __Year = value; }
        }
        public float CourseWeight
        {
            get { return __CourseWeight; }
            set { __CourseWeight = value; }
        }
        public int TermNumber
        {
            get { return __TermNumber; }
            set { __TermNumber = value; }
        }
        public float CreditsAttemptedOverride
        {
            get { return __CreditsAttemptedOverride; }
            set { __CreditsAttemptedOverride = value; }
        }
        public float CreditsEarnedOverride
        {
            get { return __CreditsEarnedOverride; }
            set { __CreditsEarnedOverride = value; }
        }
        public int Divisor
        {
            get { return __Divisor; }
            set { __Divisor = value; }
        }
        public bool IsStudentInGPA
        {
            get { return __IsStudentInGPA; }
            set { __IsStudentInGPA = value; }
        }
        public bool IsStudentInGCR
        {
            get { return __IsStudentInGCR; }
            set { __IsStudentInGCR = value; }
        }
        public bool IsGradeInGPA
        {
            get { return __IsGradeInGPA; }
            set { __IsGradeInGPA = value; }
        }
        public bool IsGradeInGCR
        {
            get { return __IsGradeInGCR; }
            set { __IsGradeInGCR = value; }
        }
        public bool IsCourseInGPA
        {
            get { return __IsCourseInGPA; }
            set { __IsCourseInGPA = value; }
        }
        public bool IsCourseInGCR
        {
            get { return __IsCourseInGCR; }
            set { __IsCourseInGCR = value; }
        }
        public int GradingType
        {
            get { return __GradingType; }
            set { __GradingType = value; }
        }
        public int GradeNumber
        {
            get { return __GradeNumber; }
            set { __GradeNumber = value; }
        }
        public float GradeValue
        {
            get { return __GradeValue; }
            set { __GradeValue = value; }
        }
        public float RaisedValue
        {
            get { return __RaisedValue; }
            set { __RaisedValue = value; }
        }
        public float LoweredValue
        {
            get { return __LoweredValue; }
            set { __LoweredValue = value; }
        }
    }
}
