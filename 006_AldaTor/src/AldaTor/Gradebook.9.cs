/*
 * Returns one row set of gradebook columns for a single teacher, course, section and grade term.
 * It joins assignments to their categories, and adds each single-assignment category as a row of
 * its own. The category and assignment tables are resolved by name through SqlTableDefinitions.
 */
using System.Web;
using System.Web.Services;
using System.Data;

namespace AldaTor
{
    public partial class Gradebook
    {
        public static DataTable GetAssignments(int teacher_number, int course_number, int course_section_id, int grade_term_code)
        {
            // All three names come from the same helper, so the query reads tables for one year
            // and building; the grade calculation name is not used in the query.
            string categoriestablename    = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");
            string assignmentstablename    = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");
            string gradecalctablename      = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_GradeCalculation");

            // The first branch gives one row per assignment with a blank CategoryName and a Weight
            // suffixed with '%' (12.5 becomes "12.5%"). The second gives one row per
            // single-assignment category with AssignmentID 0. The raw date is kept for ordering
            // because mm/dd/yyyy strings would sort a January date before an earlier December.
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT a.CategoryID, '' AS CategoryName, c.CategoryName AS CategoryNameCopy, a.AssignmentPoints AS Points, " +
                 "a.AssignmentWeight AS WeightSum, " +
                 "CONCAT(CAST(FORMAT(a.AssignmentWeight,1) AS CHAR),'%') AS Weight, " +
                 "a.AssignmentID, a.AssignmentName, c.SortOrder AS CategorySortOrder, a.SortOrder AS AssignmentSortOrder, " +
                 "Date_Format(a.AssignmentDate, '%m/%d/%Y') AS AssignmentDate, a.AssignmentDate AS AssignmentDateOrder " +
                 "FROM " + categoriestablename + " c JOIN " + assignmentstablename + " a ON c.CategoryID = a.CategoryID " +
                 "WHERE c.TeacherNumber = " + teacher_number.ToString() + " AND c.CourseNumber = " + course_number.ToString() + " AND c.SectionID = " + course_section_id.ToString() +
                 " AND c.GradeTermCode = " + grade_term_code.ToString() + " AND c.IsSingleAssignmentCategory = 0 " +
                 "UNION " +
                 "SELECT c.CategoryID, c.CategoryName, c.CategoryName AS CategoryNameCopy, c.CategoryPoints AS Points, " +
                 "c.CategoryWeight AS WeightSum, CAST(FORMAT(c.CategoryWeight,1) AS CHAR) AS Weight, " +
                 "0 AS AssignmentID, '' AS AssignmentName, c.SortOrder AS CategorySortOrder, 0 AS AssignmentSortOrder, " +
                 "Date_Format(c.CategoryDate, '%m/%d/%Y') AS AssignmentDate, c.CategoryDate AS AssignmentDateOrder " +
                 "FROM " + categoriestablename + " c WHERE c.TeacherNumber = " + teacher_number.ToString() + " AND c.CourseNumber = " + course_number.ToString() + " AND c.SectionID = " + course_section_id.ToString() +
                 " AND c.GradeTermCode = " + grade_term_code.ToString() + " AND c.IsSingleAssignmentCategory = 1 ORDER BY CategorySortOrder, CategoryID, CategoryName DESC, AssignmentSortOrder, AssignmentDateOrder, AssignmentID;");
        }
    }
}
