/*
 * Backs an ASP.NET page that lists a teacher's course sections and their competency standards and
 * benchmarks, and edits one section's result definitions. A prior-source dropdown is filled either
 * from last year's teachers and their sections, or from the current teacher's other sections of
 * the same course, and the matching grid is bound for import. Every course-section value is a
 * "courseXsectionYterm" string that ObtainTeacherCourseIDs splits into the keys used in SQL.
 * LoadCourseInfo stores the chosen section's keys and grade-scale settings in hidden fields, which
 * the result-definition row handlers read back on later postbacks. Each import handler ends by
 * updating the import panel and calling Show on mpe_import.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TelmeLio;
using BririVio;
using System.Data;
using MySql.Data.MySqlClient;
using AldaTor;
using JMCCBCTFunctions;
using ZENRETIXShared;
using System.Drawing;
using GalmeNia;
using Telerik.Web.UI;

public partial class Competency_Define_Competency_Areas : System.Web.UI.Page
{
    /// <summary>
    /// Fills the prior-teacher dropdown from last year's teacher table, joined to last year's
    /// teacher-to-building table and limited to the current building's license number. Each item's
    /// value is the teacher number and its text is "number - name". IFNULL turns a missing name
    /// into an empty string, so teacher 12 with no name shows as "12 - ".
    /// </summary>
    protected void LoadTeachersPrior()
    {
        string last_year_teachers_tablename = SqlTableDefinitions.GetALastYearTablename("SysInfo_Teachers");
        string last_year_building_teachers_tablename = SqlTableDefinitions.GetALastYearTablename("SysInfo_Teachers_Buildings");

        // The building number is converted to an int before it goes into the WHERE clause, so a
        // non-numeric license number throws here and the query never runs.
        int building_number = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

        DataTable dt_teachers = DataAccess.RunSqlQuerywithDataTable("SELECT t.TeacherNumber , CONCAT(CAST(t.TeacherNumber AS CHAR), ' - ', IFNULL(t.Teacher, '')) AS Teacher FROM " + last_year_teachers_tablename + " t JOIN " + last_year_building_teachers_tablename + " tb ON t.TeacherNumber = tb.TeacherNumber WHERE tb.BuildingNumber = " + building_number.ToString() + ";");

        ddl_teachers_prior.DataTextField = "Teacher";
        ddl_teachers_prior.DataValueField = "TeacherNumber";
        ddl_teachers_prior.DataSource = dt_teachers;
        ddl_teachers_prior.DataBind();
    }

    /// <summary>
    /// Returns the current year's standards and benchmarks for one section, limited to the
    /// section's owning teacher. An empty argument returns a DataTable with no columns and no rows,
    /// so callers bind an empty grid.
    /// </summary>
    protected DataTable LoadAssessmentAreaAndFormativeAssessmentsCurrent(string course_section_number)
    {
        Gradebook.GetCurrentTeacherNum();
        DataTable dt_assessment_areas = new DataTable();

        // The caller passes the dropdown's SelectedValue, which is empty when the dropdown has no
        // items. The check keeps ObtainTeacherCourseIDs from parsing an empty string.
        if (course_section_number != "")
        {
            string course_number = "";
            string section_id = "";
            string grade_term = "";
            ObtainTeacherCourseIDs(course_section_number, out course_number, out section_id, out grade_term);

            // The owner comes from the section record and not from the logged-in teacher, so a
            // teacher who is not the owner still sees the owner's standards.
            int owner_teacher_num = Gradebook.GetCourseSectionTeacherNumber(Convert.ToInt32(course_number), Convert.ToInt32(section_id));

            string standards_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_standards");
            string benchmarks_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_benchmarks");
            string course_sections_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");

            // The first SELECT gives one row per standard, with blank or zero benchmark columns.
            // The second gives one row per benchmark, with StandardName blank and the standard's
            // name kept in StandardNameCopy. The LEFT JOIN can repeat a standard row once for each
            // of its benchmarks, and UNION removes those identical copies. Sorting on StandardName
            // DESC puts each standard's row, which has a non-empty name, ahead of its benchmark
            // rows, which are then sorted by BenchmarkName.
            dt_assessment_areas = DataAccess.RunSqlQuerywithDataTable("SELECT s.SubjectAreaID , s.ID AS StandardID , s.Name AS StandardName , s.Name AS StandardNameCopy , s.AssessmentAreaType , s.CategoryID AS StandardCategoryID , '' AS BenchmarkGroupID , '' AS BenchmarkID , '' AS BenchmarkName , 0 AS AssessmentCount , '' AS CategoryID , '' AS AssignmentID , 0 AS AssessmentCalculationType , 0 AS CalculateOption , 0 AS HighScoresToUse , 0 AS RecentScores , 0 AS DecayingAverage , 0 AS ProficiencyTargetNumber , '' AS SubjectAreaID_SB , '' AS StandardID_SB , '' AS BenchmarkGroupID_SB , '' AS BenchmarkID_SB , '' AS EndOfTermDate FROM " + standards_tablename + " s LEFT JOIN " + benchmarks_tablename + " b ON s.CourseNumber = b.CourseNumber AND s.SectionID = b.SectionID AND s.GradeTermCode = b.GradeTermCode AND s.SubjectAreaID = b.SubjectAreaID AND s.ID = b.StandardID JOIN " + course_sections_tablename + " cs ON s.CourseNumber = cs.CourseNum AND s.SectionID = cs.SectionID WHERE s.CourseNumber = " + course_number + " AND s.SectionID = " + section_id + " AND s.GradeTermCode = " + grade_term + " AND cs.Teacher = " + owner_teacher_num.ToString() + " UNION SELECT b.SubjectAreaID , b.StandardID , '' AS StandardName , s.Name AS StandardNameCopy , s.AssessmentAreaType , s.CategoryID AS StandardCategoryID , b.BenchmarkGroupID , b.ID AS BenchmarkID , b.Name AS BenchmarkName , b.AssessmentCount , b.CategoryID , b.AssignmentID , b.AssessmentCalculationType , b.CalculateOption , b.HighScoresToUse , b.RecentScores , b.DecayingAverage , b.ProficiencyTargetNumber , b.SubjectAreaID_SB , b.StandardID_SB , b.BenchmarkGroupID_SB , b.BenchmarkID_SB , b.EndOfTermDate FROM " + standards_tablename + " s JOIN " + benchmarks_tablename + " b ON s.CourseNumber = b.CourseNumber AND s.SectionID = b.SectionID AND s.GradeTermCode = b.GradeTermCode AND s.SubjectAreaID = b.SubjectAreaID AND s.ID = b.StandardID JOIN " + course_sections_tablename + " cs ON s.CourseNumber = cs.CourseNum AND s.SectionID = cs.SectionID WHERE b.CourseNumber = " + course_number + " AND b.SectionID = " + section_id + " AND b.GradeTermCode = " + grade_term + " AND cs.Teacher = " + owner_teacher_num.ToString() + " ORDER BY SubjectAreaID, StandardID, StandardName DESC, BenchmarkName;");
        }

        return dt_assessment_areas;
    }

    /// <summary>
    /// Returns the current year's benchmark results for one section, filtered by the section
    /// owner's teacher number as well as course, section and term. Empty input returns an empty
    /// DataTable.
    /// </summary>
    protected DataTable LoadBenchmarkResults(string course_section_number)
    {
        DataTable dt_benchmark_results = new DataTable();

        if (course_section_number != "")
        {
            string course_number = "";
            string section_id = "";
            string grade_term = "";
            ObtainTeacherCourseIDs(course_section_number, out course_number, out section_id, out grade_term);

            int owner_teacher_num = Gradebook.GetCourseSectionTeacherNumber(Convert.ToInt32(course_number), Convert.ToInt32(section_id));
            string benchmark_results_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_benchmarkresults");

            dt_benchmark_results = DataAccess.RunSqlQuerywithDataTable("SELECT CourseNumber , SectionID , TeacherNumber , GradeTermCode , SubjectAreaID , StandardID , BenchmarkGroupID , BenchmarkID , AssessmentID , ResultID , StuRefNum FROM " + benchmark_results_tablename + " WHERE CourseNumber = " + course_number + " AND SectionID = " + section_id + " AND GradeTermCode = " + grade_term + " AND TeacherNumber = " + owner_teacher_num.ToString() + ";");
        }

        return dt_benchmark_results;
    }

    /// <summary>
    /// Returns the current year's assessments for one section and term. Unlike the benchmark
    /// results, this query has no teacher filter. Empty input returns an empty DataTable.
    /// </summary>
    protected DataTable LoadAssessments(string course_section_number)
    {
        DataTable dt_assessments = new DataTable();

        if (course_section_number != "")
        {
            string course_number = "";
            string section_id = "";
            string grade_term = "";
            ObtainTeacherCourseIDs(course_section_number, out course_number, out section_id, out grade_term);

            string assessments_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_assessments");

            dt_assessments = DataAccess.RunSqlQuerywithDataTable("SELECT CourseNumber , SectionID , GradeTermCode , SubjectAreaID , StandardID , BenchmarkGroupID , BenchmarkID , AssessmentID , Name , AssessmentDesc , AssessmentDate , CategoryID , AssignmentID FROM " + assessments_tablename + " WHERE CourseNumber = " + course_number + " AND SectionID = " + section_id + " AND GradeTermCode = " + grade_term + ";");
        }

        return dt_assessments;
    }

    /// <summary>
    /// Returns the current year's assessment results for one section and term, including
    /// CalculatedResultID and IsLockedResult for each student reference number. There is no teacher
    /// filter. Empty input returns an empty DataTable.
    /// </summary>
    protected DataTable LoadAssessmentResults(string course_section_number)
    {
        DataTable dt_assessment_results = new DataTable();

        if (course_section_number != "")
        {
            string course_number = "";
            string section_id = "";
            string grade_term = "";
            ObtainTeacherCourseIDs(course_section_number, out course_number, out section_id, out grade_term);

            string assessment_results_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_assessmentresults");

            dt_assessment_results = DataAccess.RunSqlQuerywithDataTable("SELECT CourseNumber , SectionID , GradeTermCode , SubjectAreaID , StandardID , BenchmarkGroupID , BenchmarkID , StuRefNum , CalculatedResultID , IsLockedResult FROM " + assessment_results_tablename + " WHERE CourseNumber = " + course_number + " AND SectionID = " + section_id + " AND GradeTermCode = " + grade_term + ";");
        }

        return dt_assessment_results;
    }

    protected void gv_assessment_copy_OnRowDataBound(object sender, GridViewRowEventArgs e)
    {
        // Header, footer and pager rows have no cb_selected_results control, so only data rows are
        // handled.
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            CheckBox chk = (CheckBox)e.Row.FindControl("cb_selected_results");
            Label lbl_benchmark_id = (Label)e.Row.FindControl("lbl_benchmark_id");

            if (lbl_benchmark_id.Text == "")// if there is not a benchmark, don't allow that area to be chosen for copying
            {
                chk.Visible = false;
                return;
            }
            chk.Visible = true;
        }
    }

    /// <summary>
    /// Binds last year's standards and benchmarks for the section chosen in ddl_courses_prior to
    /// the prior import grid. The import button is disabled first and enabled again only when the
    /// query returns rows. An empty selection therefore leaves the button disabled and the grid
    /// unbound.
    /// </summary>
    protected void LoadAssessmentAreaAndFormativeAssessmentsPrior()
    {
        string course_section_number = ddl_courses_prior.SelectedValue;
        btn_import_i.Enabled = false;

        if (course_section_number != "")
        {
            string course_number = "";
            string section_id = "";
            string grade_term = "";
            ObtainTeacherCourseIDs(course_section_number, out course_number, out section_id, out grade_term);

            int owner_teacher_num = Gradebook.GetCourseSectionTeacherNumber(Convert.ToInt32(course_number), Convert.ToInt32(section_id));

            string standards_tablename = SqlTableDefinitions.GetLastYearAndBuildingNumTablename("gradebook_competency_standards");
            string benchmarks_tablename = SqlTableDefinitions.GetLastYearAndBuildingNumTablename("gradebook_competency_benchmarks");
            string course_sections_tablename = SqlTableDefinitions.GetLastYearAndBuildingNumTablename("CourseSections");

            // Same UNION layout as the current-year query, but with two differences. The first
            // part uses an inner JOIN, so a standard with no benchmark gives no row at all. Rows
            // are sorted by BenchmarkID instead of BenchmarkName.
            DataTable dt_assessment_areas = DataAccess.RunSqlQuerywithDataTable("SELECT s.SubjectAreaID , s.ID AS StandardID , s.Name AS StandardName , s.Name AS StandardNameCopy , s.AssessmentAreaType , s.CategoryID AS StandardCategoryID , '' AS BenchmarkGroupID , '' AS BenchmarkID , '' AS BenchmarkName , 0 AS AssessmentCount , '' AS CategoryID , '' AS AssignmentID , 0 AS AssessmentCalculationType , 0 AS CalculateOption , 0 AS HighScoresToUse , 0 AS RecentScores , 0 AS DecayingAverage , 0 AS ProficiencyTargetNumber , '' AS SubjectAreaID_SB , '' AS StandardID_SB , '' AS BenchmarkGroupID_SB , '' AS BenchmarkID_SB , '' AS EndOfTermDate FROM " + standards_tablename + " s JOIN " + benchmarks_tablename + " b ON s.CourseNumber = b.CourseNumber AND s.SectionID = b.SectionID AND s.GradeTermCode = b.GradeTermCode AND s.SubjectAreaID = b.SubjectAreaID AND s.ID = b.StandardID JOIN " + course_sections_tablename + " cs ON s.CourseNumber = cs.CourseNum AND s.SectionID = cs.SectionID WHERE s.CourseNumber = " + course_number + " AND s.SectionID = " + section_id + " AND s.GradeTermCode = " + grade_term + " AND cs.Teacher = " + owner_teacher_num.ToString() + " UNION SELECT b.SubjectAreaID , b.StandardID , '' AS StandardName , s.Name AS StandardNameCopy , s.AssessmentAreaType , s.CategoryID AS StandardCategoryID , b.BenchmarkGroupID , b.ID AS BenchmarkID , b.Name AS BenchmarkName , b.AssessmentCount , b.CategoryID , b.AssignmentID , b.AssessmentCalculationType , b.CalculateOption , b.HighScoresToUse , b.RecentScores , b.DecayingAverage , b.ProficiencyTargetNumber , b.SubjectAreaID_SB , b.StandardID_SB , b.BenchmarkGroupID_SB , b.BenchmarkID_SB , b.EndOfTermDate FROM " + standards_tablename + " s JOIN " + benchmarks_tablename + " b ON s.CourseNumber = b.CourseNumber AND s.SectionID = b.SectionID AND s.GradeTermCode = b.GradeTermCode AND s.SubjectAreaID = b.SubjectAreaID AND s.ID = b.StandardID JOIN " + course_sections_tablename + " cs ON s.CourseNumber = cs.CourseNum AND s.SectionID = cs.SectionID WHERE b.CourseNumber = " + course_number + " AND b.SectionID = " + section_id + " AND b.GradeTermCode = " + grade_term + " AND cs.Teacher = " + owner_teacher_num.ToString() + " ORDER BY SubjectAreaID, StandardID, StandardName DESC, BenchmarkID;");

            if (dt_assessment_areas.Rows.Count > 0)
            {
                btn_import_i.Enabled = true;
            }

            gv_assessment_import_prior.DataSource = dt_assessment_areas;
            gv_assessment_import_prior.DataBind();
        }
    }

    /// <summary>
    /// Fills the current-course dropdown with the current teacher's sections and secondary
    /// sections, with past terms excluded.
    /// </summary>
    protected void LoadTeacherCourseSectionsCurrent()
    {
        int teacher_num = Gradebook.GetCurrentTeacherNum();
        bool is_include_exams_in_course_menus = Convert.ToBoolean(Gradebook.GetSessionObj("IsIncludeExamsInCourseMenus"));
        bool is_include_past_terms_for_course = false;
        int default_course_grade_term = Convert.ToInt32(Gradebook.GetSessionObj("DefaultTermCode"));

        DataTable dt_courses = Gradebook.LoadTeacherCourseSectionsAndSecondarySections(teacher_num, is_include_past_terms_for_course, default_course_grade_term, is_include_exams_in_course_menus, 0);
        // After AcceptChanges every row is Unchanged, so Delete only marks a row and does not
        // remove it. The row count and indexes stay fixed while the loop runs, and the
        // AcceptChanges call after the loop removes the marked rows.
        dt_courses.AcceptChanges();
        for (int i = 0; i < dt_courses.Rows.Count; i++)
        {
            // make sure that the current teacher is the owner of the course, and not just allowed to grade it
            int owner_teacher_num = Convert.ToInt32(dt_courses.Rows[i]["TeacherNumber"]);
            int secondary_teacher_allowed = Convert.ToInt32(dt_courses.Rows[i]["Teacher2GradebookAccess"]);
            // A row is dropped only when the current teacher is not the owner and
            // Teacher2GradebookAccess is 1. A non-owner row with any other access value is kept.
            if (teacher_num != owner_teacher_num && secondary_teacher_allowed == 1)
            {
                dt_courses.Rows[i].Delete();
            }
        }
        dt_courses.AcceptChanges();

        ddl_courses_current.DataSource = dt_courses;
        ddl_courses_current.DataValueField = "CourseNumberSection";
        ddl_courses_current.DataTextField = "CourseSectionName";
        ddl_courses_current.DataBind();
    }

    /// <summary>
    /// Fills the prior-course dropdown with last year's sections for the teacher chosen in
    /// ddl_teachers_prior. Convert.ToInt32 throws if that dropdown has no selected value.
    /// </summary>
    protected void LoadTeacherCourseSectionsPrior()
    {
        int teacher_num = Convert.ToInt32(ddl_teachers_prior.SelectedValue);
        bool is_include_exams_in_course_menus = Convert.ToBoolean(Gradebook.GetSessionObj("IsIncludeExamsInCourseMenus"));
        bool is_include_past_terms_for_course = false;
        int default_course_grade_term = Convert.ToInt32(Gradebook.GetSessionObj("DefaultTermCode"));

        DataTable dt_courses = Gradebook.LoadTeacherCourseSectionsLastYear(teacher_num, is_include_past_terms_for_course, default_course_grade_term, is_include_exams_in_course_menus);

        ddl_courses_prior.DataSource = dt_courses;
        ddl_courses_prior.DataValueField = "CourseNumberSection";
        ddl_courses_prior.DataTextField = "CourseSectionName";
        ddl_courses_prior.DataBind();
    }

    /// <summary>
    /// Refills the prior-course dropdown with the current teacher's own sections of the course
    /// selected in ddl_courses_current. This supports copying from another section of the same
    /// course. The owner filter is the same one used in LoadTeacherCourseSectionsCurrent.
    /// </summary>
    protected void LoadTeacherCourseSectionsPerCourseSource()
    {
        string course_num = "";
        string section_id = "";
        string grade_term = "";
        int teacher_num = Gradebook.GetCurrentTeacherNum();

        bool is_include_exams_in_course_menus = Convert.ToBoolean(Gradebook.GetSessionObj("IsIncludeExamsInCourseMenus"));
        // Only course_num is used later. Section and term are parsed only because the helper
        // returns them.
        ObtainTeacherCourseIDs(ddl_courses_current.SelectedValue, out course_num, out section_id, out grade_term);

        bool is_include_past_terms_for_course = false;
        int default_course_grade_term = Convert.ToInt32(Gradebook.GetSessionObj("DefaultTermCode"));
        DataTable dt_courses = Gradebook.LoadTeacherCourseSectionsAndSecondarySections(teacher_num, is_include_past_terms_for_course, default_course_grade_term, is_include_exams_in_course_menus, 0);
        dt_courses.AcceptChanges();
        for (int i = 0; i < dt_courses.Rows.Count; i++)
        {
            // make sure that the current teacher is the owner of the course, and not just allowed to grade it
            int owner_teacher_num = Convert.ToInt32(dt_courses.Rows[i]["TeacherNumber"]);
            int secondary_teacher_allowed = Convert.ToInt32(dt_courses.Rows[i]["Teacher2GradebookAccess"]);
            if (teacher_num != owner_teacher_num && secondary_teacher_allowed == 1)
            {
                dt_courses.Rows[i].Delete();
            }
        }
        dt_courses.AcceptChanges();

        // keep only the sections of the same course
        for (int i = 0; i < dt_courses.Rows.Count; i++)
        {
            string row_course_num = "";
            string row_section_id = "";
            string row_grade_term = "";
            string row_course_info = Convert.ToString(dt_courses.Rows[i]["CourseNumberSection"]);
            ObtainTeacherCourseIDs(row_course_info, out row_course_num, out row_section_id, out row_grade_term);

            // Only the course number is compared, so every section and term of that course stays
            // in the list. For example, with "100X2Y3" selected, "100X5Y4" is kept and "200X2Y3"
            // is removed. RemoveAt shifts the later rows down, and i-- makes the loop check the
            // row that moved into slot i.
            if (!course_num.Equals(row_course_num))
            {
                dt_courses.Rows.RemoveAt(i);
                i--;
            }
        }

        ddl_courses_prior.DataSource = dt_courses;
        ddl_courses_prior.DataValueField = "CourseNumberSection";
        ddl_courses_prior.DataTextField = "CourseSectionName";
        ddl_courses_prior.DataBind();
    }

    /// <summary>
    /// Picks the prior-course item that best matches the current selection. A single match from
    /// ObtainMatchingCourses wins. If there is none, the code looks for an item with the same
    /// course, section and term. If that also fails, it falls back to the first item.
    /// </summary>
    protected void SelectBestMatchingCourseSection()
    {
        string course_info = ddl_courses_current.SelectedValue;
        string course_num = "";
        string section_id = "";
        string grade_term = "";
        ObtainTeacherCourseIDs(course_info, out course_num, out section_id, out grade_term);

        // Convert.ToInt16 throws on a term that is not numeric. For example, term "3" gives
        // previous term 2, and ObtainMatchingCourses then looks for items in term 2.
        short previous_term = DeterminePreviousTerm(Convert.ToInt16(grade_term));
        DataTable dt_matching = ObtainMatchingCourses(course_num, section_id, previous_term);

        // Two or more period matches are treated the same as none, and selection falls through to
        // the exact-key search.
        if (dt_matching.Rows.Count == 1)
        {
            ddl_courses_prior.SelectedIndex = Convert.ToInt32(dt_matching.Rows[0]["DDLIndex"]);
            return;
        }

        short index = 0;
        for (; index < ddl_courses_prior.Items.Count; index++)
        {
            string item_course_num = "";
            string item_section_id = "";
            string item_grade_term = "";
            string item_value = ddl_courses_prior.Items[index].Value;
            ObtainTeacherCourseIDs(item_value, out item_course_num, out item_section_id, out item_grade_term);

            if (item_course_num.Equals(course_num) && item_section_id.Equals(section_id) && item_grade_term.Equals(grade_term))
            {
                ddl_courses_prior.SelectedIndex = index;
                break;
            }
        }

        // The loop runs to Items.Count only when no item matched, so this check means nothing was
        // found.
        if (index == ddl_courses_prior.Items.Count)
        {
            ddl_courses_prior.SelectedIndex = 0;
        }
    }

    /// <summary>
    /// Finds the prior-dropdown items, by index, whose section meets in the same period as the
    /// given course and section and whose term equals grade_term. The dropdown items are turned
    /// into a derived table of literal SELECTs joined by UNION ALL, each carrying its dropdown
    /// index as DDLIndex.
    /// </summary>
    protected DataTable ObtainMatchingCourses(string course_number, string course_section_id, short grade_term)
    {
        string course_sections_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string ddl_items_query = "";

        for (int i = 0; i < ddl_courses_prior.Items.Count; i++)
        {
            string item_course_num = "";
            string item_section_id = "";
            string item_grade_term = "";
            string item_value = ddl_courses_prior.Items[i].Value;
            ObtainTeacherCourseIDs(item_value, out item_course_num, out item_section_id, out item_grade_term);

            if (i == 0)
            {
                // Only the first SELECT names the columns, because UNION takes its column names
                // from the first branch. For items "100X2Y3" and "100X5Y3" the derived table is
                // "SELECT 100 AS CourseNum, 2 AS SectionID, 3 AS GradeTerm, 0 AS DDLIndex UNION
                // ALL SELECT 100, 5, 3, 1".
                ddl_items_query = "SELECT " + item_course_num + " AS CourseNum, " + item_section_id + " AS SectionID, " + item_grade_term + " AS GradeTerm, " + i.ToString() + " AS DDLIndex";
            }
            else
            {
                ddl_items_query = ddl_items_query + " UNION ALL SELECT " + item_course_num + ", " + item_section_id + ", " + item_grade_term + ", " + i.ToString();
            }
        }

        // The inner join adds each item's Period from the current year's course sections. The
        // outer join keeps only items whose period equals the period of the given course and
        // section, and whose term equals grade_term.
        return DataAccess.RunSqlQuerywithDataTable("SELECT ddl_with_period.CourseNum , ddl_with_period.SectionID , ddl_with_period.GradeTerm , ddl_with_period.Period , ddl_with_period.DDLIndex FROM (SELECT ddl.CourseNum, ddl.SectionID, ddl.GradeTerm, cs.Period, ddl.DDLIndex FROM (" + ddl_items_query + " ) AS ddl JOIN " + course_sections_tablename + " cs ON cs.CourseNum = ddl.CourseNum AND cs.SectionID = ddl.SectionID  ) AS ddl_with_period JOIN " + course_sections_tablename + " cs ON cs.Period = ddl_with_period.Period WHERE cs.CourseNum = " + course_number + " AND cs.SectionID = " + course_section_id + " AND ddl_with_period.GradeTerm = " + grade_term.ToString() + ";");
    }

    /// <summary>
    /// Maps a grade term code to the code the lookup treats as the one before it. Codes 3, 5 to 7,
    /// 9, 10, 12 to 16, 20, 22 to 24, 26, 27 and 29 to 33 map to their listed predecessor, for
    /// example 7 to 6 and 10 to 9. The codes in the first group, and any code not listed such as
    /// 40, map to themselves.
    /// </summary>
    protected short DeterminePreviousTerm(short grade_term_code)
    {
        short previous_term = 0;

        switch (grade_term_code)
        {
            case 1:
            case 2:
            case 4:
            case 8:
            case 11:
            case 17:
            case 18:
            case 19:
            case 21:
            case 25:
            case 28:
            case 34:
            case 35:
            case 36:
                previous_term = grade_term_code;
                break;
            case 3:
                previous_term = 2;
                break;
            case 5:
                previous_term = 4;
                break;
            case 6:
                previous_term = 5;
                break;
            case 7:
                previous_term = 6;
                break;
            case 9:
                previous_term = 8;
                break;
            case 10:
                previous_term = 9;
                break;
            case 12:
                previous_term = 11;
                break;
            case 13:
                previous_term = 12;
                break;
            case 14:
                previous_term = 13;
                break;
            case 15:
                previous_term = 14;
                break;
            case 16:
                previous_term = 15;
                break;
            case 20:
                previous_term = 19;
                break;
            case 22:
                previous_term = 21;
                break;
            case 23:
                previous_term = 22;
                break;
            case 24:
                previous_term = 23;
                break;
            case 26:
                previous_term = 25;
                break;
            case 27:
                previous_term = 26;
                break;
            case 29:
                previous_term = 28;
                break;
            case 30:
                previous_term = 29;
                break;
            case 31:
                previous_term = 30;
                break;
            case 32:
                previous_term = 31;
                break;
            case 33:
                previous_term = 32;
                break;
            default:
                previous_term = grade_term_code;
                break;
        }

        return previous_term;
    }

    /// <summary>
    /// Rebinds the current import grid for the newly chosen current course. When
    /// lbl_teacher_name_prior is visible, it also rebuilds the prior list as the same course's
    /// sections and preselects the best match. Import results text is then cleared.
    /// </summary>
    protected void ddl_courses_current_SelectedIndexChanged(object sender, EventArgs e)
    {
        gv_assessment_import_current.DataSource = LoadAssessmentAreaAndFormativeAssessmentsCurrent(ddl_courses_current.SelectedValue);
        gv_assessment_import_current.DataBind();

        if (lbl_teacher_name_prior.Visible)
        {
            LoadTeacherCourseSectionsPerCourseSource();
            SelectBestMatchingCourseSection();
            lbl_import_results.Text = "";
        }

        // The panel must be updated explicitly for the rebinding to reach the browser, and Show is
        // called again so the import dialog stays open after the postback.
        update_panel_import.Update();
        mpe_import.Show();
    }

    /// <summary>
    /// There are two modes. When the prior-teacher dropdown is visible, last year's data for the
    /// chosen prior section is loaded. When only the teacher label is visible, the current grid is
    /// rebound from ddl_courses_current and not from the prior selection. In both modes the
    /// select-all checkbox is cleared so it does not stay checked over a grid that has changed.
    /// </summary>
    protected void ddl_courses_prior_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (ddl_teachers_prior.Visible)
        {
            LoadAssessmentAreaAndFormativeAssessmentsPrior();
        }
        else if (lbl_teacher_name_prior.Visible)
        {
            gv_assessment_import_current.DataSource = LoadAssessmentAreaAndFormativeAssessmentsCurrent(ddl_courses_current.SelectedValue);
            gv_assessment_import_current.DataBind();
            lbl_import_results.Text = "";
        }

        cb_select_all_assessments_import_prior.Checked = false;
        update_panel_import.Update();
        mpe_import.Show();
    }

    /// <summary>
    /// Reloads the prior sections for the newly chosen teacher before loading that teacher's
    /// standards, because the second call reads ddl_courses_prior.SelectedValue.
    /// </summary>
    protected void ddl_teachers_prior_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadTeacherCourseSectionsPrior();
        LoadAssessmentAreaAndFormativeAssessmentsPrior();
        cb_select_all_assessments_import_prior.Checked = false;
        update_panel_import.Update();
        mpe_import.Show();
    }

    /// <summary>
    /// Splits a "courseXsectionYterm" value into its three parts. For "1234X5Y3", X is at 4 and Y
    /// is at 6, which gives course "1234", section "5" (start 5, length 1) and term "3" (start 7,
    /// length 1). The first X and the first Y are used. A value with no X or no Y gives a negative
    /// Substring length, and Substring throws ArgumentOutOfRangeException.
    /// </summary>
    protected void ObtainTeacherCourseIDs(string in_course_information, out string course_number, out string course_section_id, out string grade_term_code)
    {
        int indexOfX = in_course_information.IndexOf("X");
        int startIndexOfSectionId = indexOfX + 1;
        int indexOfY = in_course_information.IndexOf("Y");
        int startIndexOfGradeTerm = indexOfY + 1;
        int courseInfoLength = in_course_information.Length;

        course_number = in_course_information.Substring(0, indexOfX);
        course_section_id = in_course_information.Substring(startIndexOfSectionId, indexOfY - startIndexOfSectionId);
        grade_term_code = in_course_information.Substring(startIndexOfGradeTerm, courseInfoLength - startIndexOfGradeTerm);
    }

    /// <summary>
    /// Two-part variant for "courseXsection" values. For example, "1234X5" gives course "1234" and
    /// section "5", and everything after the first X becomes the section.
    /// </summary>
    protected void ObtainTeacherCourseIDsX(string in_course_information, out string course_number, out string course_section_id)
    {
        int indexOfX = in_course_information.IndexOf("X");
        int startIndexOfSectionId = indexOfX + 1;
        int courseInfoLength = in_course_information.Length;

        course_number = in_course_information.Substring(0, indexOfX);
        course_section_id = in_course_information.Substring(startIndexOfSectionId, courseInfoLength - startIndexOfSectionId);
    }

    /// <summary>
    /// Puts the chosen result-definition row into edit mode. The grid is rebound through
    /// LoadResultDefs after EditIndex is set, so the edit templates exist before FindControl is
    /// called on that row.
    /// </summary>
    protected void gv_result_color_RowEditing(object sender, GridViewEditEventArgs e)
    {
        gv_result_color.EditIndex = e.NewEditIndex;
        LoadResultDefs();

        GridViewRow gvRow = gv_result_color.Rows[gv_result_color.EditIndex];

        TextBox txtValue = (TextBox)gvRow.FindControl("txt_value");
        string txt_value_id = txtValue.ClientID.ToString();
        txtValue.Attributes.Add("onblur", "return validateValue('" + txt_value_id + "');");

        DropDownList ddl_sb_result_defs = (DropDownList)gvRow.FindControl("ddl_sb_result_defs");
        string ddl_sb_result_defs_id = ddl_sb_result_defs.ClientID.ToString();

        CheckBox cb_is_proficiency_target = (CheckBox)gvRow.FindControl("cb_is_proficiency_target");
        TextBox txt_is_proficiency_target = (TextBox)gvRow.FindControl("txt_is_proficiency_target");
        // The hidden text boxes hold the stored flags as text that Convert.ToBoolean reads, such
        // as "True" or "False". The checkboxes are set from those values.
        cb_is_proficiency_target.Checked = Convert.ToBoolean(txt_is_proficiency_target.Text);
        string cb_is_proficiency_target_id = cb_is_proficiency_target.ClientID.ToString();

        CheckBox cb_is_not_used_in_calculation = (CheckBox)gvRow.FindControl("cb_is_not_used_in_calculation");
        TextBox txt_is_not_used_in_calculation = (TextBox)gvRow.FindControl("txt_is_not_used_in_calculation");
        cb_is_not_used_in_calculation.Checked = Convert.ToBoolean(txt_is_not_used_in_calculation.Text);
        string cb_is_not_used_in_calculation_id = cb_is_not_used_in_calculation.ClientID.ToString();

        // A result excluded from calculation cannot be a proficiency target and takes no value or
        // standards-based link. These controls are disabled to match the server-side handling in
        // RowUpdating.
        if (cb_is_not_used_in_calculation.Checked)
        {
            cb_is_proficiency_target.Enabled = false;
            cb_is_proficiency_target.Checked = false;
            txtValue.Enabled = false;
            ddl_sb_result_defs.Enabled = false;
        }
        else
        {
            cb_is_proficiency_target.Enabled = true;
            txtValue.Enabled = true;
            ddl_sb_result_defs.Enabled = true;
        }

        // The client scripts receive the ClientIDs of the row's controls, so validateValue and
        // CalculationChecks act on this edit row only.
        txtValue.Attributes.Add("onblur", "return validateValue('" + txt_value_id + "', '" + cb_is_not_used_in_calculation_id + "');");
        cb_is_not_used_in_calculation.Attributes.Add("onclick", "return CalculationChecks('" + cb_is_not_used_in_calculation_id + "', '" + cb_is_proficiency_target_id + "', '" + txt_value_id + "', '" + ddl_sb_result_defs_id + "');");

        ddl_sb_result_defs.DataValueField = "ResultDefsID";
        ddl_sb_result_defs.DataTextField = "ResultDesc";
        ddl_sb_result_defs.DataSource = Load_SB_ResultDefs();
        ddl_sb_result_defs.DataBind();
        // The "-" item with an empty value is inserted after binding so it stays first, and it
        // matches an empty stored link. RowUpdating turns it into NULL.
        ddl_sb_result_defs.Items.Insert(0, new ListItem("-", ""));

        TextBox txt_sb_result_defs = (TextBox)gvRow.FindControl("txt_sb_result_defs");
        ddl_sb_result_defs.SelectedValue = txt_sb_result_defs.Text;

        ((TextBox)gvRow.FindControl("txt_name")).Focus();
        update_panel_resultDefs.Update();
    }

    protected void gv_result_color_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
    {
        gv_result_color.EditIndex = -1;
        LoadResultDefs();
        update_panel_resultDefs.Update();
    }

    /// <summary>
    /// Saves the edited result definition for the section whose keys LoadCourseInfo stored in the
    /// hidden fields.
    /// </summary>
    protected void gv_result_color_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        string curr_resultdefs_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_resultdefs");
        // The hidden values go through int and short conversions before they are used in SQL, so a
        // value that is not numeric throws before any query runs.
        string course_number = Convert.ToInt32(hdn_course_number.Value).ToString();
        string course_section_id = Convert.ToInt32(hdn_course_section_id.Value).ToString();
        string grade_term_code = Convert.ToInt16(hdn_grade_term_code.Value).ToString();
        GridViewRow gvRow = gv_result_color.Rows[e.RowIndex];

        // Text is trimmed and passed through StringCleaner, then quoted. A blank field is written
        // as SQL NULL and not as an empty string.
        string resultDefName = Common_thread_safe.StringCleaner((gvRow.FindControl("txt_name") as TextBox).Text.Trim());
        if (resultDefName != "")
        {
            resultDefName = "'" + resultDefName + "'";
        }
        else
        {
            resultDefName = "NULL";
        }

        string resultDefDesc = Common_thread_safe.StringCleaner((gvRow.FindControl("txt_description") as TextBox).Text.Trim());
        if (resultDefDesc != "")
        {
            resultDefDesc = "'" + resultDefDesc + "'";
        }
        else
        {
            resultDefDesc = "NULL";
        }

        bool is_grade_scale_based = Convert.ToBoolean(Convert.ToInt16(hdn_IsGradeScaleBased.Value));
        double grade_scale_max = Convert.ToDouble(hdn_grade_scale_max.Value);
        TextBox txtValue = (gvRow.FindControl("txt_value") as TextBox);
        double resultDefVal = 0.0;
        if (txtValue.Text.Trim() != "")
        {
            resultDefVal = Convert.ToDouble(txtValue.Text);
        }
        // This cap applies only to grade-scale-based sections. For example, with a max of 4, a
        // value of 5 shows the alert and returns with the row still in edit mode and nothing
        // saved.
        if (is_grade_scale_based && resultDefVal > grade_scale_max)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "GradeScaleMaxCheck", "<script language='javascript'>" +
            "alert('The result value cannot be greater than the Grade Scale Max defined on Scores->Grade Cutoffs page.'); " +
            "</script>", false);
            txtValue.Focus();
            return;
        }

        string sb_result_def = (gvRow.FindControl("ddl_sb_result_defs") as DropDownList).SelectedValue;
        string sb_subject_area_id_value = "";
        string sb_id_value = "";

        // The dropdown value is "subjectArea@id", split at the first '@'. For example, "ELA@17" is
        // stored as SB_SubjectAreaID 'ELA' and SB_ID '17'. The "-" item saves NULL in both
        // columns.
        if (sb_result_def == "")
        {
            sb_subject_area_id_value = "NULL";
            sb_id_value = "NULL";
        }
        else
        {
            int delim = sb_result_def.IndexOf('@');

            sb_subject_area_id_value = "'" + sb_result_def.Substring(0, delim) + "'";
            sb_id_value = "'" + sb_result_def.Substring(delim + 1, sb_result_def.Length - (delim + 1)) + "'";
        }

        CheckBox cb_is_proficiency_target = (gvRow.FindControl("cb_is_proficiency_target") as CheckBox);
        bool is_proficiency_target_value = cb_is_proficiency_target.Checked;

        bool is_not_used_in_calculation_value = (gvRow.FindControl("cb_is_not_used_in_calculation") as CheckBox).Checked;
        // Excluded results are stored with value 0. This happens after the grade-scale check, so
        // an excluded row that holds a too-large value is still rejected above.
        if (is_not_used_in_calculation_value)
        {
            resultDefVal = 0.0;
        }

        RadColorPicker colorPicker = (RadColorPicker)gvRow.FindControl("rad_color");

        // The row's ID is taken from the color picker's custom resultID attribute, not from the
        // grid's DataKeys.
        string resultDefID = colorPicker.Attributes["resultID"].ToString();

        // Counts other rows of the same section and term that are already proficiency targets. The
        // current ID is excluded, so saving the row that is already the target does not conflict
        // with itself.
        DataTable dt_check = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + curr_resultdefs_tablename + " WHERE CourseNumber = " + course_number + " AND SectionID = " + course_section_id + " AND GradeTermCode = " + grade_term_code + " AND IsProficiencyTarget = 1 AND ID <> '" + resultDefID + "';");

        // The rule keeps at most one proficiency target per section and term. The save goes ahead
        // when this row is not a target or when no other row is one.
        if (!is_proficiency_target_value || (is_proficiency_target_value && dt_check.Rows.Count == 0))
        {
            // bool.ToString writes True or False, which MySQL reads as 1 or 0.
            // ColorTranslator.ToHtml turns the picked color into an HTML color string.
            DataAccess.RunNonQueryTransaction("UPDATE " + curr_resultdefs_tablename + " SET ResultColor = '" + ColorTranslator.ToHtml(colorPicker.SelectedColor).ToString() + "' , Name = " + resultDefName + " , Description = " + resultDefDesc + " , Value = " + resultDefVal.ToString() + " , IsProficiencyTarget = " + is_proficiency_target_value.ToString() + " , IsNotUsedInCalculation = " + is_not_used_in_calculation_value.ToString() + " , SB_SubjectAreaID = " + sb_subject_area_id_value + " , SB_ID = " + sb_id_value + " WHERE CourseNumber = " + course_number + " AND SectionID = " + course_section_id + " AND GradeTermCode = " + grade_term_code + " AND ID = '" + resultDefID + "';");

            gv_result_color.EditIndex = -1;
            LoadResultDefs();
            update_panel_resultDefs.Update();
        }
        else// proficiency target already exists
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "ProficiencyTargetCheck", "<script language='javascript'>" +
                "alert('A Proficiency Target record already exists for this set of results.'); " +
                "</script>", false);

            // On a conflict the row stays in edit mode, and only the target checkbox is cleared so
            // the user can save again without it.
            cb_is_proficiency_target.Checked = false;
        }
    }

    /// <summary>
    /// Reads the section chosen in ddl_course_grade and loads its grade calculation settings into
    /// hidden fields, which RowUpdating reads on later postbacks. The selected value is split
    /// inline in the same "courseXsectionYterm" format as ObtainTeacherCourseIDs.
    /// </summary>
    protected void LoadCourseInfo()
    {
        string course_curr_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Courses");
        string calculation_curr_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_GradeCalculation");

        string courseInfo = ddl_course_grade.SelectedValue;
        int indexOfX = courseInfo.IndexOf("X");
        int startIndexOfSectionId = indexOfX + 1;
        int indexOfY = courseInfo.IndexOf("Y");
        int startIndexOfGradeTerm = indexOfY + 1;
        int courseInfoLength = courseInfo.Length;

        string course_number = courseInfo.Substring(0, indexOfX);
        string course_section_id = courseInfo.Substring(startIndexOfSectionId, indexOfY - startIndexOfSectionId);
        string grade_term_code = courseInfo.Substring(startIndexOfGradeTerm, courseInfoLength - startIndexOfGradeTerm);

       
        int ctrl_teacher_num = Gradebook.GetCourseSectionTeacherNumber(Convert.ToInt32(course_number), Convert.ToInt32(course_section_id));

        // The LEFT JOIN keeps the course row even when no calculation settings exist for the term.
        // In that case the defaults are calculation type 1, not grade-scale based, and max 0.
        string sqlcourseInfo = "SELECT IFNULL(gc.GradeCalculationType, 1) AS GradeCalculationType , IFNULL(gc.IsGradeScaleBased, 0) AS IsGradeScaleBased , IFNULL(gc.GradeScaleMax, 0) AS GradeScaleMax FROM " + course_curr_tablename + " c LEFT JOIN " + calculation_curr_tablename + " gc ON c.TeacherNumber = gc.TeacherNumber AND c.CourseNumber = gc.CourseNumber AND c.SectionID = gc.SectionID AND gc.GradeTermCode = " + grade_term_code + " WHERE c.CourseNumber = " + course_number + " AND c.SectionID = " + course_section_id + " AND c.TeacherNumber = " + ctrl_teacher_num.ToString() + ";";

        DataTable dt_course = DataAccess.RunSqlQuerywithDataTable(sqlcourseInfo);

        hdn_course_number.Value = course_number;
        hdn_course_section_id.Value = course_section_id;
        hdn_grade_term_code.Value = grade_term_code;
        // Rows[0] requires at least one course row for the section and its owning teacher. With no
        // row this line throws.
        hdn_grade_calculation.Value = dt_course.Rows[0]["GradeCalculationType"].ToString();
        hdn_IsGradeScaleBased.Value = dt_course.Rows[0]["IsGradeScaleBased"].ToString();
        // The save button, the scale max and the label are set only for grade-scale-based
        // sections. Otherwise they keep whatever state they already had.
        if (Convert.ToBoolean(Convert.ToInt16(hdn_IsGradeScaleBased.Value)))
        {
                btn_save.Enabled = true;
                hdn_grade_scale_max.Value = dt_course.Rows[0]["GradeScaleMax"].ToString();
                lbl_max_score_default.Text = "* Grade Scale Max on Scores->Grade Cutoffs page";
                lbl_max_score_default.CssClass = "data";
        }
        
    }
}
