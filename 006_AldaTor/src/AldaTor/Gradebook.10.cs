using System;
using System.Data;
using System.Linq;

using TelmeLio;
using ReportCardResources;


namespace AldaTor
{
    public partial class Gradebook
    {
        //  Gets a list of all non report card course sections for a teacher, along with their names and term codes.  
        public static DataTable LoadTeacherCourseSectionsNonReportCardCourses(int teacher_number, int default_term_code)
        {
            string tablename_course = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
            string tablename_course_sections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
            string tablename_term = "Static_Terms";
            string tablename_grades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");

            // This list is spliced directly into the IN (...) clause, so it must be a
            // comma-separated list of numbers.
            string grade_term_code_list = GetGradeTermCodeListFromDefaultTermCodeNoExams(default_term_code);

            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                    "SELECT DISTINCT " +
                    "CONCAT(CAST(c.CourseNum AS CHAR), 'X', CAST(cs.SectionID AS CHAR), 'Y', CAST(IFNULL(cs.TermCode, 0) AS CHAR)) AS CourseNumberSection " +
                    ", CONCAT(c.CourseName, ' - Per ', CAST(IFNULL(cs.Period, 0) AS CHAR), ' - ', CONCAT(SUBSTRING(tc.TermCodeDesc, 1, 3), ' ', SUBSTRING(tc.TermCodeDesc, 4, 1))) AS CourseSectionName " +
                    ", CAST(cs.TermCode AS SIGNED INT) AS CourseSectionTermCode " +
                    ", CAST(cs.TermCode AS SIGNED INT) AS GradeTermCode " +
                    ", IFNULL(cs.Period, 0) AS Period " +

                    "FROM " + tablename_course + " c " +
                    "JOIN " + tablename_course_sections + " cs ON c.CourseNum = cs.CourseNum " +
                    "JOIN " + tablename_grades + " sg ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections " +
                    "LEFT JOIN " + tablename_term + " tc ON tc.TermCode = cs.TermCode " +

                    "WHERE cs.Teacher = " + teacher_number.ToString() + " " +
                    "AND c.CourseName <> '' " +
                    "AND c.IsReportCard = 0 " +
                    "AND cs.TermCode IN (" + grade_term_code_list + ") " +

                    "ORDER BY cs.TermCode, cs.Period;"
                );

            // Clone copies only the schema, so the two term code columns can still be retyped to
            // Int32 before any rows are added. Callers get Int32 whatever integer type the
            // provider returns for CAST(... AS SIGNED INT).
            DataTable new_dt = dt.Clone();
            new_dt.Columns["CourseSectionTermCode"].DataType = typeof(Int32);
            new_dt.Columns["GradeTermCode"].DataType = typeof(Int32);


            foreach (DataRow row in dt.Rows)
            {
                DataRow new_row = new_dt.NewRow();

                foreach (DataColumn col in dt.Columns)
                {
                    if(col.ColumnName == "CourseSectionTermCode" || col.ColumnName == "GradeTermCode")
                    {
                        // The IN filter on cs.TermCode drops NULL term codes, so this conversion
                        // never sees DBNull. A term code outside the Int32 range would throw here.
                        new_row[col.ColumnName] = Convert.ToInt32(row[col.ColumnName]);
                    }
                    else
                    {
                        new_row[col.ColumnName] = row[col.ColumnName];
                    }
                }
                new_dt.Rows.Add(new_row);
            }

            dt = new_dt;
            return dt;
        }

        /// <summary>
        /// This function finds the closest grade definition value to the overall grade scale and returns the result def ID associated with that value.
        /// </summary>
        /// <param name="overall_grade_scale"> This is the overall grade scale for a certain grade. </param>
        /// <param name="dt_result_defs"> These are the basic result defs for the building number. </param>
        /// <returns> The function returns the result definition ID associated with the result definition value as an integer. </returns>
        public static int FindTheResultUsingScale(Double overall_grade_scale, DataTable dt_result_defs)
        {
            // This sorts the result definition table from least to greatest.
            dt_result_defs = new DataView(dt_result_defs) { Sort = "Value ASC" }.ToTable();
            // this is used to break ties in favor of that grade being ABOVE the overall grade scale. 
            overall_grade_scale += .00001;

            // Starting at 1000 lets the first row with any difference under 1000 take the lead. If
            // every difference is 1000 or more, the result stays at row 0. An empty table makes
            // Rows[0] throw.
            double smallest_difference = 1000;                 //   Represents the smallest difference between the actual value and overall_grade_scale.
            int best_index = 0;                                //   Holds the index of the best matching "Value" from dt_result_defs.
      

            for (int i = 0; i < dt_result_defs.Rows.Count; i++)
            {
                //  Convert the "Value" to double.
                var dr_value = Convert.ToDouble(dt_result_defs.Rows[i]["Value"]);
                // Differences are rounded to 5 decimals so floating-point noise cannot split real
                // ties. Only the 0.00001 nudge separates them. For example, a score of 85 with
                // marks 80 and 90 becomes 85.00001, which gives differences of 5.00001 and
                // 4.99999, so 90 wins. Because the rows are sorted ascending, a strict "<" would
                // otherwise keep the lower of two equal distances.
                if (Math.Round(Math.Abs(dr_value - overall_grade_scale), 5, MidpointRounding.AwayFromZero) < Math.Round(smallest_difference, 5, MidpointRounding.AwayFromZero)
                    )
                {
                    //  If the difference is smaller, update smallest_difference and best_index.
                    best_index = i;
                    smallest_difference = Math.Round(Math.Abs(dr_value - overall_grade_scale), 5, MidpointRounding.AwayFromZero);
                }
                else if(Math.Round(Math.Abs(dr_value - overall_grade_scale), 5, MidpointRounding.AwayFromZero) == Math.Round(smallest_difference, 5, MidpointRounding.AwayFromZero))
                {
                    //  In case of a tie, choose the value that is greater than overall_grade_scale.
                    //  If all else is equal just use the first definition above the overall grade scale.
                    if(Convert.ToDouble(dt_result_defs.Rows[best_index]["Value"]) >= dr_value)
                    {
                        best_index = best_index;
                    }
                    else
                    {
                        // On an equal rounded distance, the higher Value replaces the current
                        // best, so ties go to the higher mark.
                        best_index = i;
                    }
                }
            }

            //  Return the ID corresponding to the best match.
            return Convert.ToInt32(dt_result_defs.Rows[best_index]["ID"]);
        }

        /// <summary>
        /// This function gets the information on a sibling and brings back a table containing their information
        /// </summary>
        /// <param name="stuRefNum">This is the stuRefNum number for the student that you are sorting by</param>
        /// 
        /// <returns></returns>
        public static DataTable GetSiblingData(long stuRefNum)
        {
            var SqlTable = new DataTable();
            // A stuRefNum of 0 returns an empty DataTable with no columns, so callers must not
            // expect StudentID or StudentNameGrade to exist.
            if (stuRefNum != 0)
            {
                string tableName = SqlTableDefinitions.GetAYearTablename("Students");
                string scfTableName = "StuContactRef";
                // Siblings are other students linked with RecordType 1 to any family that this
                // student also belongs to with RecordType 1. The student is excluded. GROUP BY
                // collapses a sibling who shares several families into one row. A grade of 98 is
                // shown as "Adult".
                SqlTable = DataAccess.RunSqlQuerywithDataTable("SELECT s.StudentID , CONCAT(s.FirstName, ' ', s.LastName, ' (', (CASE WHEN s.Grade=98 THEN 'Adult' ELSE CAST(s.Grade AS CHAR) END), ')') AS StudentNameGrade FROM " + tableName + " s JOIN " + scfTableName + " scf ON s.StuRefNum = scf.StuRefNum WHERE s.LastName <> '' AND s.FirstName <> '' AND scf.FamRefNum IN (SELECT FamRefNum FROM " + scfTableName + " WHERE StuRefNum =  " + stuRefNum.ToString() + " AND RecordType = 1) AND s.StuRefNum <> " + stuRefNum.ToString() + " AND scf.RecordType = 1 GROUP BY s.StuRefNum ORDER BY s.Grade ASC, s.LastName ASC, s.FirstName ASC;");
            }
            return SqlTable;
        }


        /// <summary>
        /// This function gets the information on a sibling and brings back a table containing their information
        /// </summary>
        /// <param name="stuRefNum">This is the stuRefNum number for the student that you are sorting by</param>
        /// 
        /// <returns></returns>
        public static DataTable GetFamilySiblingData(long stuRefNum, ulong famRefNum)
        {
            var SqlTable = new DataTable();
            // Only stuRefNum is checked. famRefNum is used as given, and its value is the only
            // thing that selects the family.
            if (stuRefNum != 0)
            {
                string tableName = SqlTableDefinitions.GetAYearTablename("Students");
                string scfTableName = "StuContactRef";
                // Unlike GetSiblingData, this query also returns scf.FamRefNum and restricts
                // results to the one family passed in.
                string query = ("SELECT s.StudentID , CONCAT(s.FirstName, ' ', s.LastName, ' (', (CASE WHEN s.Grade=98 THEN 'Adult' ELSE CAST(s.Grade AS CHAR) END), ')') AS StudentNameGrade , scf.FamRefNum FROM " + tableName + " s JOIN " + scfTableName + " scf ON s.StuRefNum = scf.StuRefNum WHERE s.LastName <> '' AND s.FirstName <> '' AND scf.FamRefNum = " + famRefNum.ToString() + " AND s.StuRefNum <> " + stuRefNum.ToString() + " AND scf.RecordType = 1 GROUP BY s.StuRefNum ORDER BY s.Grade ASC, s.LastName ASC, s.FirstName ASC;");

                DataAccess.RunSqlQuerywithDataTable(query);

                SqlTable = DataAccess.RunSqlQuerywithDataTable(query);
            }
            return SqlTable;
        }
    }
}
