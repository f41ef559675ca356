namespace DorneNia
{
    /// <summary>
    /// Course term types (Courses.CourseTermType) of one-semester courses: the term code of the
    /// semester (ElsaVo.TL.SEM1, TL.SEM2).
    /// </summary>
    public enum EnumCourseDefTermType
    {
        SEMESTER1 = 2,
        SEMESTER2 = 3
    }
}
