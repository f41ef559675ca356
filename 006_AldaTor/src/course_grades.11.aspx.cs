/*
 * Returns the distinct course sections a teacher may grade, as one DataTable row per course and
 * section. The caller passes the teacher number, and each table name is resolved through
 * SqlTableDefinitions.GetYearAndBuildingNumTablename.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TelmeLio;
using ZENRETIXEvent;
using AldaTor;

public partial class course_grades : System.Web.UI.Page
{
    protected DataTable LoadCourseSectionsByTeacher(Int32 teacher_number)
    {
        string tablename_grdbk_courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Courses");
        string tablename_courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string tablename_course_sections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");

        // A section matches when the gradebook course row names this teacher, or when the teacher
        // is AdditionalTeacher1 with Teacher2GradebookAccess equal to 2. A null grading scheme,
        // period or term code comes back as 0. Rows are sorted by term code, then course number.
        DataTable dT = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT c.CourseNum , c.CourseName , c.CourseTermType , (CASE WHEN c.GradingSchemeID IS NULL THEN 0 ELSE c.GradingSchemeID END) AS GradingSchemeID , cs.SectionID , IFNULL(cs.Period, 0) AS Period , IFNULL(cs.TermCode, 0) AS TermCode FROM " + tablename_grdbk_courses + " gc JOIN " + tablename_course_sections + " cs ON gc.CourseNumber = cs.CourseNum AND gc.SectionID = cs.SectionID JOIN " + tablename_courses + " c ON cs.CourseNum = c.CourseNum WHERE (gc.TeacherNumber = " + teacher_number.ToString() + " OR (cs.AdditionalTeacher1 = " + teacher_number.ToString() + " AND cs.Teacher2GradebookAccess = 2)) ORDER BY cs.TermCode, c.CourseNum;");

        return dT;
    }
}
