/*
 * Fills the ddl_courses dropdown with the gradebook course sections the current teacher owns, or
 * co-teaches when cs.Teacher2GradebookAccess is 2. One query loads each section with its course
 * name, term description and primary teacher name. A second query loads the days each section
 * meets. The loop then writes a display label into every section row, and the table is bound to
 * the dropdown.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;

using AldaTor;
using TelmeLio;

public partial class course_grades : System.Web.UI.Page
{
    protected void LoadTeacherCourseSections()
    {
        string data_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Courses");
        string courses_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string sections_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string section_days = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSectionsDays");
        string sysinfodaysline = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_DaysCycle");
        string termcode_tablename = "Static_Terms";
        string sysinfoteacher_tablename = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        int teacher_num = Gradebook.GetCurrentTeacherNum();
        // CourseSectionName starts as a blank placeholder that the loop below overwrites.
        // FIND_IN_SET ranks terms by their position in the listed string, so term 2 sorts first
        // and term 1 sorts sixteenth. A NULL term becomes 0, which is the last listed item. A term
        // code missing from the list gets 0 and sorts ahead of all listed ones.
        DataTable dt_courses_load = DataAccess.RunSqlQuerywithDataTable(
            @"SELECT DISTINCT CONCAT(CAST(c.CourseNum AS CHAR), 'X', CAST(cs.SectionID AS CHAR)) AS CourseNumberSection
        , '                                                                                              ' AS CourseSectionName
        , c.CourseName
        , c.CourseNum
        , c.CourseTermType
        , cs.SectionID
        , IFNULL(cs.Period, 0) AS Period
        , IFNULL(cs.TermCode, 0) AS TermCode
        , x.TermCodeDesc
        , cs.Teacher
        , t.Teacher as TeacherName
        FROM " + data_tablename + @" gc
            JOIN " + sections_tablename + @" cs ON gc.CourseNumber = cs.CourseNum
                AND gc.SectionID = cs.SectionID
            JOIN " + courses_tablename + @" c ON cs.CourseNum = c.CourseNum
            JOIN " + termcode_tablename + @" x ON cs.TermCode = x.TermCode
            JOIN " + sysinfoteacher_tablename + @" t ON cs.Teacher = t.TeacherNumber
        WHERE (gc.TeacherNumber = " + teacher_num + @" OR (cs.AdditionalTeacher1 = " + teacher_num + @" AND cs.Teacher2GradebookAccess = 2))
            AND c.CourseName <> ''
        ORDER BY FIND_IN_SET(IFNULL(cs.TermCode, 0), '2,4,5,8,11,12,9,13,14,3,6,7,10,15,16,1,17,35,0'), IFNULL(cs.Period, 0), c.CourseName;");

        // Uses the same teacher filter as the section query and keeps only days with IsDayMet = 1.
        // This gives one row per met day, and the loop looks these rows up by course, section,
        // term and period.
        DataTable dt_coursedays = DataAccess.RunSqlQuerywithDataTable(
    @"SELECT DISTINCT cs.CourseNum, cs.SectionID, IFNULL(cs.Period, 0) AS Period, IFNULL(cs.TermCode, 0) AS TermCode
            , cd.DayNumber, d.DayLabels
        FROM " + data_tablename + @" gc
            JOIN " + sections_tablename + @" cs ON gc.CourseNumber = cs.CourseNum
                AND gc.SectionID = cs.SectionID
            JOIN " + section_days + @" cd ON cd.CourseNum = cs.CourseNum
                AND cd.sectionid = cs.sectionid
            JOIN " + sysinfodaysline + @" d ON d.LineNumber = cd.DayNumber
                AND cd.IsDayMet = 1
        WHERE (gc.TeacherNumber = " + teacher_num + @" OR (cs.AdditionalTeacher1 = " + teacher_num + @" AND cs.Teacher2GradebookAccess = 2));");

        for (int i = 0; i < dt_courses_load.Rows.Count; i++)
        {
            string my_coursenum = dt_courses_load.Rows[i]["CourseNum"].ToString();
            string my_coursename = dt_courses_load.Rows[i]["CourseName"].ToString();
            string my_sectionid = dt_courses_load.Rows[i]["SectionID"].ToString();
            string my_period = dt_courses_load.Rows[i]["Period"].ToString();
            int my_termcode = Convert.ToInt32(dt_courses_load.Rows[i]["TermCode"]);
            string my_termcodedesc = dt_courses_load.Rows[i]["TermCodeDesc"].ToString();
            string my_teacher = dt_courses_load.Rows[i]["Teacher"].ToString();
            string my_name = dt_courses_load.Rows[i]["TeacherName"].ToString();

            // Counts the loaded sections that share this course, term and period. For example, if
            // two sections of course 101 both sit in period 3 of term 2, rows.Length is 2 and
            // their labels get their met days added.
            DataRow[] rows = dt_courses_load.Select("CourseNum = " + my_coursenum + " AND TermCode = " + my_termcode.ToString() + " AND Period = " + my_period);

            string course_days = "";
            if (rows.Length > 1)
            {
                string days_str = "";
                // Matches by SectionID as well, so each section lists only its own days.
                DataRow[] day_rows = dt_coursedays.Select("CourseNum = " + my_coursenum + " AND SectionID = " + my_sectionid + " AND TermCode = "
                                + my_termcode.ToString() + " AND Period = " + my_period);
                foreach(DataRow row in day_rows)
                {
                    string dayname = row["DayLabels"].ToString();
                    // Labels are joined with no separator, and a blank result after Trim adds no
                    // days suffix.
                    days_str += dayname;
                }
                days_str = days_str.Trim();
                if(days_str != "")
                {
                    course_days = " - Days: " + days_str;
                }
            }

            // The current teacher number is compared as a string with the section's primary
            // teacher. Sections reached only through AdditionalTeacher1 fail this test and show
            // the primary teacher's name.
            if( teacher_num.ToString() == my_teacher)
            { 
                dt_courses_load.Rows[i]["CourseSectionName"] = my_coursename + " - Per " + my_period + course_days + " - " + my_termcodedesc;
            }
            else
            {
                dt_courses_load.Rows[i]["CourseSectionName"] = my_coursename + " - Per " + my_period + course_days + " - " + my_termcodedesc + " - Teacher: " + my_name;
            }
        }

        ddl_courses.DataSource = dt_courses_load;
        // Each item's value joins course number and section with an X, so course 101 section 2
        // becomes "101X2".
        ddl_courses.DataValueField = "CourseNumberSection";
        ddl_courses.DataTextField = "CourseSectionName";
        ddl_courses.DataBind();
    }
}
