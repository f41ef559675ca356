/*
 * Builds a per-student list of missing and late gradebook scores for one course section and grade
 * term, and publishes it to a per-year, per-building table; it also binds nested contact
 * repeaters. PublishMissingScores reads the course, section and term from hidden fields. It runs
 * two queries: one gets the scores already stored, and one gets every expected student and
 * assignment pair up to the publish date. Each pair is matched to its score, and only pairs with
 * no score, or with one of four marker values, are kept. The old publish rows for the section are
 * then deleted and the new ones inserted in one transaction, and the counts are shown on the page.
 * The two Build…DataTable methods return empty table schemas that nothing in this class fills.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using System.Web.Configuration;
using System.Security.Cryptography;

public partial class Scores_assignment_scores : System.Web.UI.Page
{
    /// <summary>
    /// Returns an empty table with one column per category-level value for a student: the course,
    /// section, term and student keys, then category details. Weight, score and averages are typed
    /// as String while points is Double, so callers must store already formatted text in those
    /// columns. BlankScore and MissingScore are Boolean flags.
    /// </summary>
    protected DataTable BuildMainCategoryDataTable()
    {
        DataTable dt_main = new DataTable();

        DataColumn dc;

        dc = new DataColumn();
        // Type.GetType with a full framework type name resolves to the same type as typeof(short);
        // an Int16 column rejects values outside -32768 to 32767 with an exception when a row is
        // set.
        dc.DataType = System.Type.GetType("System.Int16");
        dc.ColumnName = "CourseNumber";
        dt_main.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int16");
        dc.ColumnName = "SectionID";
        dt_main.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int16");
        dc.ColumnName = "GradeTermCode";
        dt_main.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int64");
        // StuRefNum is Int64 here, matching the long that PublishMissingScores uses for the same
        // key.
        dc.ColumnName = "StuRefNum";
        dt_main.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int32");
        dc.ColumnName = "CategoryID";
        dt_main.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "CategoryName";
        dt_main.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "CategoryDate";
        dt_main.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Double");
        dc.ColumnName = "CategoryPoints";
        dt_main.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "CategoryWeight";
        dt_main.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "CategoryScore";
        dt_main.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "RoundedAverage";
        dt_main.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Boolean");
        dc.ColumnName = "BlankScore";
        dt_main.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Boolean");
        dc.ColumnName = "MissingScore";
        dt_main.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "ScoreNote";
        dt_main.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int32");
        dc.ColumnName = "SortOrder";
        dt_main.Columns.Add(dc);

        // Like the score and weight columns, the stand-alone average is kept as text, not as a
        // number.
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "StandAloneCategoryAverage";
        dt_main.Columns.Add(dc);

        return dt_main;
    }

    /// <summary>
    /// Returns an empty table for assignment-level rows. It carries the same key columns as the
    /// category table plus AssignmentID, per-assignment details and flags. The last four columns
    /// hold per-category calculation settings and a Double average, so each row can carry the
    /// options that apply to its category.
    /// </summary>
    protected DataTable BuildMainAssignmentDataTable()
    {
        DataTable dt_main = new DataTable();

        DataColumn dc;

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int16");
        dc.ColumnName = "CourseNumber";
        dt_main.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int16");
        dc.ColumnName = "SectionID";
        dt_main.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int16");
        dc.ColumnName = "GradeTermCode";
        dt_main.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int64");
        dc.ColumnName = "StuRefNum";
        dt_main.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int32");
        dc.ColumnName = "CategoryID";
        dt_main.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int32");
        dc.ColumnName = "AssignmentID";
        dt_main.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "AssignmentName";
        dt_main.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "AssignmentDate";
        dt_main.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Double");
        dc.ColumnName = "AssignmentPoints";
        dt_main.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        // Weight, score and average are String columns, but AssignmentPoints above is Double. This
        // matches the category table's layout.
        dc.ColumnName = "AssignmentWeight";
        dt_main.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "AssignmentScore";
        dt_main.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "AssignmentAverage";
        dt_main.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Boolean");
        dc.ColumnName = "BlankScore";
        dt_main.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Boolean");
        dc.ColumnName = "MissingScore";
        dt_main.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Boolean");
        dc.ColumnName = "DroppedAssignment";
        dt_main.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "ScoreNote";
        dt_main.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int32");
        dc.ColumnName = "SortOrder";
        dt_main.Columns.Add(dc);

        // For drop worst scores per category option
        dc = new DataColumn();
        // CalculateOption, LowScoresToDrop and RecentScores are plain Int32 columns with no
        // default value, so they stay DBNull until a caller sets them.
        dc.DataType = System.Type.GetType("System.Int32");
        dc.ColumnName = "CalculateOption";
        dt_main.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int32");
        dc.ColumnName = "LowScoresToDrop";
        dt_main.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int32");
        dc.ColumnName = "RecentScores";
        dt_main.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Double");
        dc.ColumnName = "DecayingAverage";
        dt_main.Columns.Add(dc);

        return dt_main;
    }

    /// <summary>
    /// Publishes the missing and late score list for the section in the hidden fields, counting
    /// only assignments dated on or before publish_date or with no date. publish_date is placed
    /// inside quoted SQL date literals in both read queries and in each INSERT, so it must be in a
    /// format the database accepts for comparison with AssignmentDate and CategoryDate.
    /// </summary>
    protected void PublishMissingScores(string publish_date)
    {
        int total_score_records = 0;
        int late_score_records = 0;
        // missing_score_records counts M, MI and no-score rows together, while the _mi and _m
        // counters count only their own codes. The label text later derives the no-score count
        // from these.
        int missing_score_records = 0;
        int missing_score_records_mi = 0;
        int missing_score_records_m = 0;
        // late_score_records counts both LX and LI rows, and late_score_records_lx counts only LX,
        // so the LI count is found by subtraction.
        int late_score_records_lx = 0;

        // A null date becomes an empty string. Backslashes and single quotes are doubled so the
        // text stays one quoted literal: for example, O'Neil becomes O''Neil. This escaped value
        // is also the one written into each INSERT's PublishDate.
        publish_date = (publish_date ?? "").Replace("\\", "\\\\").Replace("'", "''");

        // Each table name is resolved through the table-name helpers, so the same queries run
        // against the current year's (and building's) set of tables.
        string student_tablename = SqlTableDefinitions.GetAYearTablename("Students");
        string categories_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");
        string assignments_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");
        string grades_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
        string scores_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Scores");
        string courses_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        // The grade-term lookup table has one fixed name and is not split by year or building.
        string gradeterms_tablename = "static_gradebook_gradeterms";

        string publish_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_MissingScores_Publish");

        // These hidden fields must hold integers. Convert.ToInt32 throws FormatException on an
        // empty or non-numeric value, which stops the publish before any SQL runs.
        int course_number = Convert.ToInt32(hdn_course_number.Value);
        int section_id = Convert.ToInt32(hdn_course_section_id.Value);
        int grade_term_code = Convert.ToInt32(hdn_grade_term_code.Value);

        // Get teacher name/number for SQL INSERT query
        int teacher_number = AldaTor.Gradebook.GetCourseSectionTeacherNumber(course_number, section_id);
        // The teacher number comes from the course and section, not from the logged-in user. Every
        // query below, including the DELETE, is scoped by it.
        string teacher_name = AldaTor.Gradebook.GetCourseSectionTeacherName(teacher_number);
        // The teacher name goes into a quoted INSERT value, so it is passed through StringCleaner
        // just as the student, assignment, course and term text are later.
        teacher_name = GalmeNia.Common_thread_safe.StringCleaner(teacher_name);

        ////////////////////////////////////////////////////////////////////////////
        // Build the DELETE FROM SQL query to remove the previous set of "publish" 
        // records for this class / section / grade term
        string delete_sql_query = "DELETE FROM " + publish_tablename + " WHERE TeacherNumber = " + teacher_number.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND CourseSectionID = " + section_id.ToString() + " AND GradeTermCode = " + grade_term_code.ToString() + ";";

        ////////////////////////////////////////////////////////////////////////////
        // Build main data table of *student score* records
        DataTable dt_scores = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT s.ScoresID , s.StuRefNum , s.CategoryID , s.AssignmentID , s.Score FROM " + scores_tablename + " s JOIN " + assignments_tablename + " ass ON ass.CategoryID = s.CategoryID AND ass.AssignmentID = s.AssignmentID JOIN " + categories_tablename + " cat ON cat.CategoryID = ass.CategoryID WHERE cat.TeacherNumber = " + teacher_number.ToString() + " AND cat.CourseNumber = " + course_number.ToString() + " AND cat.SectionID = " + section_id.ToString() + " AND cat.GradeTermCode = " + grade_term_code.ToString() + " AND cat.IsSingleAssignmentCategory = 0 AND (ass.AssignmentDate <= '" + publish_date + "' OR ass.AssignmentDate IS NULL) AND cat.IsExtraCredit = 0 UNION SELECT s.ScoresID , s.StuRefNum , s.CategoryID , s.AssignmentID , s.Score FROM " + scores_tablename + " s JOIN " + categories_tablename + " cat ON cat.CategoryID = s.CategoryID AND s.AssignmentID = 0 WHERE cat.TeacherNumber = " + teacher_number.ToString() + " AND cat.CourseNumber = " + course_number.ToString() + " AND cat.SectionID = " + section_id.ToString() + " AND cat.GradeTermCode = " + grade_term_code.ToString() + " AND (cat.CategoryDate <= '" + publish_date + "' OR cat.CategoryDate IS NULL) AND cat.IsExtraCredit = 0 AND cat.IsSingleAssignmentCategory = 1;");

        // Read all SIS student records matched to current Grades records with the corresponding course/section/grade term information
        DataTable dt_students_scores_main = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT st.StuRefNum , CONCAT(st.LastName, ', ', st.FirstName) AS StudentName , st.Grade , cat.CategoryID , cat.CategoryName , cat.CourseNumber , c.CourseName , cat.SectionID , cat.GradeTermCode , x.GradeTermCodeDescription , ass.AssignmentID , ass.AssignmentName , ass.AssignmentWeight , ass.AssignmentPoints , ass.AssignmentDate , '  ' AS Score FROM " + student_tablename + " st JOIN " + grades_tablename + " g ON st.StuRefNum = g.StuRefNum JOIN " + courses_tablename + " c ON c.CourseNum = g.CourseNumber JOIN " + categories_tablename + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID JOIN " + assignments_tablename + " ass ON cat.CategoryID = ass.CategoryID JOIN " + gradeterms_tablename + " x ON cat.GradeTermCode = x.GradeTermCode WHERE cat.TeacherNumber = " + teacher_number.ToString() + " AND cat.CourseNumber = " + course_number.ToString() + " AND cat.SectionID = " + section_id.ToString() + " AND cat.GradeTermCode = " + grade_term_code.ToString() + " AND cat.IsSingleAssignmentCategory = 0 AND (ass.AssignmentDate <= '" + publish_date + "' OR ass.AssignmentDate IS NULL) AND g.IsStudentStillInClass = 1 AND cat.IsExtraCredit = 0 UNION SELECT DISTINCT st.StuRefNum , CONCAT(st.LastName, ', ', st.FirstName) AS StudentName , st.Grade , cat.CategoryID , cat.CategoryName , cat.CourseNumber , c.CourseName , cat.SectionID , cat.GradeTermCode , x.GradeTermCodeDescription , 0 AS AssignmentID , cat.CategoryName AS AssignmentName, cat.CategoryWeight AS AssignmentWeight , cat.CategoryPoints AS AssignmentPoints , cat.CategoryDate AS AssignmentDate , '  ' AS Score FROM " + student_tablename + " st JOIN " + grades_tablename + " g ON st.StuRefNum = g.StuRefNum JOIN " + courses_tablename + " c ON c.CourseNum = g.CourseNumber JOIN " + categories_tablename + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID JOIN " + gradeterms_tablename + " x ON cat.GradeTermCode = x.GradeTermCode WHERE cat.TeacherNumber = " + teacher_number.ToString() + " AND cat.CourseNumber = " + course_number.ToString() + " AND cat.SectionID = " + section_id.ToString() + " AND cat.GradeTermCode = " + grade_term_code.ToString() + " AND (cat.CategoryDate <= '" + publish_date + "' OR cat.CategoryDate IS NULL) AND g.IsStudentStillInClass = 1 AND cat.IsExtraCredit = 0 AND cat.IsSingleAssignmentCategory = 1;");

        /////////////////////////////////////////////////////////////////////////
        // Main loop to collect the missing and late score records to publish

        DataTable dt_missing_or_late_scores = new DataTable();

        // Output table of the rows to publish, one per student and assignment that has no score or
        // a marker score. Unlike the Build… tables, weight and points are Double here, because
        // they are written unquoted into the INSERT.
        DataColumn dc;

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int64");
        dc.ColumnName = "StuRefNum";
        dt_missing_or_late_scores.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "StudentName";
        dt_missing_or_late_scores.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int32");
        dc.ColumnName = "Grade";
        dt_missing_or_late_scores.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "CourseName";
        dt_missing_or_late_scores.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "GradeTermCodeDescription";
        dt_missing_or_late_scores.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int32");
        dc.ColumnName = "CategoryID";
        dt_missing_or_late_scores.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "CategoryName";
        dt_missing_or_late_scores.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int32");
        dc.ColumnName = "AssignmentID";
        dt_missing_or_late_scores.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "AssignmentName";
        dt_missing_or_late_scores.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "AssignmentDate";
        dt_missing_or_late_scores.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Double");
        dc.ColumnName = "AssignmentWeight";
        dt_missing_or_late_scores.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Double");
        dc.ColumnName = "AssignmentPoints";
        dt_missing_or_late_scores.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Score";
        dt_missing_or_late_scores.Columns.Add(dc);

        // dt_students_scores_main has one row for each enrolled student (IsStudentStillInClass =
        // 1) and each counted assignment, excluding extra credit. A single-assignment category
        // appears as one row with AssignmentID 0, with the category's name, weight, points and
        // date standing in for the assignment's. The loop checks each expected pair against the
        // stored scores.
        for (int stu = 0; stu < dt_students_scores_main.Rows.Count; stu++)
        {
            long student_refnum = Convert.ToInt64(dt_students_scores_main.Rows[stu]["StuRefNum"]);
            int category_id = Convert.ToInt32(dt_students_scores_main.Rows[stu]["CategoryID"]);
            int assignment_id = Convert.ToInt32(dt_students_scores_main.Rows[stu]["AssignmentID"]);
            string student_name = dt_students_scores_main.Rows[stu]["StudentName"].ToString();
            int grade_level = Convert.ToInt32(dt_students_scores_main.Rows[stu]["Grade"]);
            string category_name = dt_students_scores_main.Rows[stu]["CategoryName"].ToString();
            string course_name = dt_students_scores_main.Rows[stu]["CourseName"].ToString();
            string gradeterm_desc = dt_students_scores_main.Rows[stu]["GradeTermCodeDescription"].ToString();
            string assignment_name = dt_students_scores_main.Rows[stu]["AssignmentName"].ToString();
            double assignment_weight = Convert.ToDouble(dt_students_scores_main.Rows[stu]["AssignmentWeight"]);
            double assignment_points = Convert.ToDouble(dt_students_scores_main.Rows[stu]["AssignmentPoints"]);
            // A DBNull date converts to an empty string here. That empty string is later written
            // as an unquoted SQL NULL, so undated assignments publish with no date.
            string assignment_date = dt_students_scores_main.Rows[stu]["AssignmentDate"].ToString();           
            string score = "";

            // Check existing scores records to retrieve the student/category/assignment SCORE (or lack thereof)
            DataRow[] dr_score = dt_scores.Select("StuRefNum = " + student_refnum.ToString() + " AND CategoryID = " + category_id.ToString() + " AND AssignmentID = " + assignment_id.ToString());

            // The Select filter uses only numeric keys, so no quoting is needed. If no score row
            // matches the student, category and assignment, the else branch records the pair as
            // having no score. Only the first match is inspected when several exist.
            if (dr_score.Length > 0)
            {
                // Scores are compared as strings against four marker values. A stored score that
                // matches none of them is a real score, so no row is added and nothing is counted
                // for that pair.
                if (dr_score[0]["Score"].ToString() == "99998")
                {
                    // Marker 99998 is published as LX and counts toward both the total late count
                    // and the LX count.
                    score = "LX";

                    DataRow dr_late = dt_missing_or_late_scores.NewRow();
                    dr_late["StuRefNum"] = student_refnum;
                    dr_late["CategoryID"] = category_id;
                    dr_late["AssignmentID"] = assignment_id;
                    dr_late["StudentName"] = student_name;
                    dr_late["Grade"] = grade_level;
                    dr_late["CategoryName"] = category_name;
                    dr_late["CourseName"] = course_name;
                    dr_late["GradeTermCodeDescription"] = gradeterm_desc;
                    dr_late["AssignmentName"] = assignment_name;
                    dr_late["AssignmentWeight"] = assignment_weight;
                    dr_late["AssignmentPoints"] = assignment_points;
                    dr_late["AssignmentDate"] = assignment_date;
                    dr_late["Score"] = score;                    

                    late_score_records++;
                    late_score_records_lx++;

                    dt_missing_or_late_scores.Rows.Add(dr_late);
                }

                // Marker 99997 is published as LI. It adds only to the total late count, so LI is
                // later shown as total late minus LX.
                if (dr_score[0]["Score"].ToString() == "99997")
                {
                    score = "LI";

                    DataRow dr_late = dt_missing_or_late_scores.NewRow();
                    dr_late["StuRefNum"] = student_refnum;
                    dr_late["CategoryID"] = category_id;
                    dr_late["AssignmentID"] = assignment_id;
                    dr_late["StudentName"] = student_name;
                    dr_late["Grade"] = grade_level;
                    dr_late["CategoryName"] = category_name;
                    dr_late["CourseName"] = course_name;
                    dr_late["GradeTermCodeDescription"] = gradeterm_desc;
                    dr_late["AssignmentName"] = assignment_name;
                    dr_late["AssignmentWeight"] = assignment_weight;
                    dr_late["AssignmentPoints"] = assignment_points;
                    dr_late["AssignmentDate"] = assignment_date;
                    dr_late["Score"] = score;

                    // For example, 4 late rows with 1 LX give LI:3 in the label.
                    late_score_records++;

                    dt_missing_or_late_scores.Rows.Add(dr_late);
                }

                // Marker 99996 is published as M and adds to both the total missing count and the
                // M count.
                if (dr_score[0]["Score"].ToString() == "99996")
                {
                    score = "M";

                    DataRow dr_missing = dt_missing_or_late_scores.NewRow();
                    dr_missing["StuRefNum"] = student_refnum;
                    dr_missing["CategoryID"] = category_id;
                    dr_missing["AssignmentID"] = assignment_id;
                    dr_missing["StudentName"] = student_name;
                    dr_missing["Grade"] = grade_level;
                    dr_missing["CategoryName"] = category_name;
                    dr_missing["CourseName"] = course_name;
                    dr_missing["GradeTermCodeDescription"] = gradeterm_desc;
                    dr_missing["AssignmentName"] = assignment_name;
                    dr_missing["AssignmentWeight"] = assignment_weight;
                    dr_missing["AssignmentPoints"] = assignment_points;
                    dr_missing["AssignmentDate"] = assignment_date;
                    dr_missing["Score"] = score;

                    missing_score_records++;
                    missing_score_records_m++;

                    dt_missing_or_late_scores.Rows.Add(dr_missing);
                }

                // Marker 99995 is published as MI and adds to both the total missing count and the
                // MI count.
                if (dr_score[0]["Score"].ToString() == "99995")
                {
                    score = "MI";

                    DataRow dr_missing = dt_missing_or_late_scores.NewRow();
                    dr_missing["StuRefNum"] = student_refnum;
                    dr_missing["CategoryID"] = category_id;
                    dr_missing["AssignmentID"] = assignment_id;
                    dr_missing["StudentName"] = student_name;
                    dr_missing["Grade"] = grade_level;
                    dr_missing["CategoryName"] = category_name;
                    dr_missing["CourseName"] = course_name;
                    dr_missing["GradeTermCodeDescription"] = gradeterm_desc;
                    dr_missing["AssignmentName"] = assignment_name;
                    dr_missing["AssignmentWeight"] = assignment_weight;
                    dr_missing["AssignmentPoints"] = assignment_points;
                    dr_missing["AssignmentDate"] = assignment_date;
                    dr_missing["Score"] = score;

                    missing_score_records++;
                    missing_score_records_mi++;

                    dt_missing_or_late_scores.Rows.Add(dr_missing);
                }
            }
            else
            {
                // No score row exists for this pair, so it is published with "." as its score. It
                // adds only to the total missing count.
                score = ".";

                DataRow dr_missing = dt_missing_or_late_scores.NewRow();
                dr_missing["StuRefNum"] = student_refnum;
                dr_missing["CategoryID"] = category_id;
                dr_missing["AssignmentID"] = assignment_id;
                dr_missing["StudentName"] = student_name;
                dr_missing["Grade"] = grade_level;
                dr_missing["CategoryName"] = category_name;
                dr_missing["CourseName"] = course_name;
                dr_missing["GradeTermCodeDescription"] = gradeterm_desc;
                dr_missing["AssignmentName"] = assignment_name;
                dr_missing["AssignmentWeight"] = assignment_weight;
                dr_missing["AssignmentPoints"] = assignment_points;
                dr_missing["AssignmentDate"] = assignment_date;
                dr_missing["Score"] = score;

                missing_score_records++;

                dt_missing_or_late_scores.Rows.Add(dr_missing);
            }
        }        

        ////////////////////////////////////////////////////////////////////////////
        // Build the INSERT INTO SQL queries to publish each missing/late assignment record into the publish table    
        string insert_into_sql_query = "";

        // Each output row becomes one INSERT statement ending in a semicolon, and they are joined
        // into one string that runs as a single batch. Free-text fields are cleaned first because
        // they go inside single-quoted literals. Numeric fields are written unquoted.
        for (int row = 0; row < dt_missing_or_late_scores.Rows.Count; row++)
        {
            long student_refnum = Convert.ToInt64(dt_missing_or_late_scores.Rows[row]["StuRefNum"]);
            string student_name = Convert.ToString(dt_missing_or_late_scores.Rows[row]["StudentName"]);
            student_name = GalmeNia.Common_thread_safe.StringCleaner(student_name);
            int grade_level = Convert.ToInt32(dt_missing_or_late_scores.Rows[row]["Grade"]);
            int category_id = Convert.ToInt32(dt_missing_or_late_scores.Rows[row]["CategoryID"]);
            int assignment_id = Convert.ToInt32(dt_missing_or_late_scores.Rows[row]["AssignmentID"]);
            string assignment_name = Convert.ToString(dt_missing_or_late_scores.Rows[row]["AssignmentName"]);
            assignment_name = GalmeNia.Common_thread_safe.StringCleaner(assignment_name);
            double assignment_weight = Convert.ToDouble(dt_missing_or_late_scores.Rows[row]["AssignmentWeight"]);
            double assignment_points = Convert.ToDouble(dt_missing_or_late_scores.Rows[row]["AssignmentPoints"]);
            string assignment_date = Convert.ToString(dt_missing_or_late_scores.Rows[row]["AssignmentDate"]);
            string score_value = dt_missing_or_late_scores.Rows[row]["Score"].ToString();

            string course_name = Convert.ToString(dt_missing_or_late_scores.Rows[row]["CourseName"]);
            course_name = GalmeNia.Common_thread_safe.StringCleaner(course_name);

            string gradeterm_desc = Convert.ToString(dt_missing_or_late_scores.Rows[row]["GradeTermCodeDescription"]);
            gradeterm_desc = GalmeNia.Common_thread_safe.StringCleaner(gradeterm_desc);

            // A stored date is reformatted for MySQL and then quoted. An empty date becomes the
            // bare keyword NULL, so the column gets a real null and not an empty string.
            if (assignment_date != "")
            {
                assignment_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(assignment_date);
                assignment_date = "'" + assignment_date + "'";
            }
            else
            {
                assignment_date = "NULL";
            }

            // Score holds the published code (LX, LI, M, MI or "."). Now() stamps UpdateDate on
            // the database side when the batch runs.
            insert_into_sql_query = insert_into_sql_query + "INSERT INTO " + publish_tablename + " (StuRefNum, StudentName, StudentGrade, TeacherNumber, TeacherName, CourseNumber, CourseName, CourseSectionID, GradeTermCode, GradeTermCodeDescription, PublishDate, CategoryID, AssignmentID, AssignmentName, AssignmentDate, AssignmentPoints, AssignmentWeight, AssignmentScore, UpdateDate) VALUES (" + student_refnum.ToString() + ", '" + student_name + "', " + grade_level.ToString() + ", " + teacher_number.ToString() + ", '" + teacher_name + "', " + course_number.ToString() + ", '" + course_name + "', " + section_id.ToString() + ", " + grade_term_code.ToString() + ", '" + gradeterm_desc + "', '" + publish_date + "', " + category_id.ToString() + ", " + assignment_id.ToString() + ", '" + assignment_name + "', " + assignment_date + ", " + assignment_points.ToString() + ", " + assignment_weight.ToString() + ", '" + score_value + "', Now());";
        }

        ////////////////////////////////////////////////////////////////////////////
        // Run the entire SQL set of queries in a single transaction
        if (insert_into_sql_query != "" || delete_sql_query != "")
        {
            // The DELETE text is always built, so this branch always runs, even when no missing or
            // late rows exist. Running the DELETE first matters: it removes the section's previous
            // publish rows for this teacher, course, section and term, and the new INSERTs then
            // replace them. Reversing the order would delete the new rows as well.
            TelmeLio.DataAccess.RunNonQueryTransaction(delete_sql_query + insert_into_sql_query);
        }

        /////////////////////////////////////////////////////////////////////////
        // Update the user interface
        ph_publish_info.Visible = true;
        // The success labels are filled only after the transaction call returns. If it throws, the
        // panel and labels are not shown.
        lbl_success_missing_scores.Visible = true;
        // The no-score count is derived rather than counted. For example, 10 missing rows with 3
        // MI and 2 M show No Score:5.
        lbl_success_missing_scores.Text = missing_score_records.ToString() + " missing score records published. (MI:" + missing_score_records_mi.ToString() + ", M:" + missing_score_records_m.ToString() + ", No Score:" + (missing_score_records-missing_score_records_mi-missing_score_records_m).ToString() + ")";

        lbl_success_late_scores.Visible = true;
        lbl_success_late_scores.Text = late_score_records.ToString() + " late score records published. (LX:" + late_score_records_lx.ToString() + ", LI:" + (late_score_records - late_score_records_lx).ToString() + ")";
    }
    
    /// <summary>
    /// Fills the three nested repeaters inside each contact item with child rows of that item's
    /// data row. Header, footer and separator items have no data row, so they are skipped. The
    /// bound table must belong to a DataSet that defines relations named FamRefNum1, FamRefNum2 and
    /// FamRefNum3, otherwise CreateChildView throws.
    /// </summary>
    protected void rpt_contacts_ItemDataBound(Object Sender, RepeaterItemEventArgs e)
    {
        // Setup child repeaters
        if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
        {
            // FindControl searches only this item's controls, so the item template must contain a
            // repeater with this ID; the same applies to rpt_email and rpt_siblings.
            Repeater rptTel = (Repeater)e.Item.FindControl("rpt_telephone");
            // CreateChildView returns only the related rows for this item's parent row. Binding it
            // gives each contact its own telephone list, and the email and sibling repeaters below
            // are bound the same way.
            rptTel.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("FamRefNum1");
            rptTel.DataBind();

            Repeater rptEm = (Repeater)e.Item.FindControl("rpt_email");
            rptEm.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("FamRefNum2");
            rptEm.DataBind();

            Repeater rptSibs = (Repeater)e.Item.FindControl("rpt_siblings");
            rptSibs.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("FamRefNum3");
            rptSibs.DataBind();      
        }
    }
}
