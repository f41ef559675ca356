/*
 * Defines empty row schemas for category and assignment grade data, publishes a snapshot of
 * missing or unscored work for one course section and grade term, and fills each student item of a
 * publish repeater. PublishMissingScores reads the course, section and term from hidden fields and
 * looks up the section's teacher. It then compares the scores that exist with every expected
 * student and assignment pair, and turns each pair with no real score into an INSERT. The old
 * snapshot for the same key is deleted and the new rows are inserted through one transaction call.
 * rpt_students_publish_ItemDataBound runs once per repeater item: it chooses a weight or
 * total-points layout, binds child views of the item's DataRowView by relation name, and loads the
 * competency result legend from the database.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class competency_edit_competency_assessments : System.Web.UI.Page
{
    /// <summary>
    /// Returns an empty DataTable with fifteen columns, meant for one row per student per category;
    /// no rows are added here. Rows are read and written by column name, so renaming a column here
    /// breaks every lookup that uses the old name.
    /// </summary>
    protected DataTable BuildMainCategoryDataTable()
    {
        DataTable dt = new DataTable();
        DataColumn dc = new DataColumn();

        // Each column gets a new DataColumn instance because one instance can be added to only one
        // table, and only once; adding a used instance again throws.
        dc = new DataColumn();
        // CourseNumber, SectionID and GradeTermCode are Int16, so a value outside -32768..32767 is
        // rejected when it is assigned to a row.
        dc.DataType = System.Type.GetType("System.Int16");
        dc.ColumnName = "CourseNumber";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int16");
        dc.ColumnName = "SectionID";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int16");
        dc.ColumnName = "GradeTermCode";
        dt.Columns.Add(dc);

        // StuRefNum is Int64, the same width PublishMissingScores uses when it reads student
        // numbers with Convert.ToInt64.
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int64");
        dc.ColumnName = "StuRefNum";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int32");
        dc.ColumnName = "CategoryID";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "CategoryName";
        dt.Columns.Add(dc);

        // CategoryDate is held as text, not DateTime, so date ordering or comparison on this
        // column is by string unless the caller converts it.
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "CategoryDate";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Double");
        dc.ColumnName = "CategoryPoints";
        dt.Columns.Add(dc);

        // Weight, score and rounded average are strings, so they can hold formatted display text;
        // any arithmetic on them needs an explicit conversion first.
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "CategoryWeight";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "CategoryScore";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "RoundedAverage";
        dt.Columns.Add(dc);

        // BlankScore and MissingScore stay DBNull on a new row until they are set, so readers must
        // handle DBNull as well as true and false.
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Boolean");
        dc.ColumnName = "BlankScore";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Boolean");
        dc.ColumnName = "MissingScore";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "ScoreNote";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int32");
        dc.ColumnName = "SortOrder";
        dt.Columns.Add(dc);

        return dt;
    }

    /// <summary>
    /// Returns an empty DataTable with twenty-one columns for one row per student per assignment.
    /// CategoryID together with AssignmentID identifies the assignment, and CategoryID links each
    /// row back to a row of the category table built above.
    /// </summary>
    protected DataTable BuildMainAssignmentDataTable()
    {
        DataTable dt = new DataTable();
        DataColumn dc = new DataColumn();

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int16");
        dc.ColumnName = "CourseNumber";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int16");
        dc.ColumnName = "SectionID";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int16");
        dc.ColumnName = "GradeTermCode";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int64");
        dc.ColumnName = "StuRefNum";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int32");
        dc.ColumnName = "CategoryID";
        dt.Columns.Add(dc);

        // AssignmentID is Int32 here; elsewhere in this page an AssignmentID of 0 stands for a
        // single-assignment category scored at category level.
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int32");
        dc.ColumnName = "AssignmentID";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "AssignmentName";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "AssignmentDate";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Double");
        dc.ColumnName = "AssignmentPoints";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "AssignmentWeight";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "AssignmentScore";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "AssignmentAverage";
        dt.Columns.Add(dc);

        // Three boolean flags mark a row as blank, missing or dropped. Like every column of a new
        // row, they are DBNull until assigned.
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Boolean");
        dc.ColumnName = "BlankScore";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Boolean");
        dc.ColumnName = "MissingScore";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Boolean");
        dc.ColumnName = "DroppedAssignment";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "ScoreNote";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int32");
        dc.ColumnName = "SortOrder";
        dt.Columns.Add(dc);

        // CalculateOption, LowScoresToDrop, RecentScores and DecayingAverage carry the category's
        // calculation settings on every assignment row, so a row can be processed without looking
        // up its category again.
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int32");
        dc.ColumnName = "CalculateOption";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int32");
        dc.ColumnName = "LowScoresToDrop";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int32");
        dc.ColumnName = "RecentScores";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Double");
        dc.ColumnName = "DecayingAverage";
        dt.Columns.Add(dc);

        return dt;
    }

    /// <summary>
    /// Writes one publish row for each enrolled student and each assignment that has no usable
    /// score as of publish_date. The previous publish rows for the same teacher, course, section
    /// and term are replaced. Requires hdn_course_number, hdn_course_section_id and
    /// hdn_grade_term_code to hold integer text, because Convert.ToInt32 throws FormatException on
    /// anything else, including an empty string.
    /// </summary>
    protected void PublishMissingScores(string publish_date)
    {
        // Table names are resolved per school year, and all but the students table also per
        // building. The grade-term lookup table is used under a fixed name.
        string studentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        string categoriesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");
        string assignmentsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");
        string gradesTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
        string scoresTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Scores");
        string coursesTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string gradetermTableName = "static_gradebook_gradeterms";
        string missingScoresPublishTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_MissingScores_Publish");

        // Null becomes an empty string. Backslashes and single quotes are doubled so the text can
        // sit inside the quoted SQL literals of both queries and of the INSERT; an input of 5/1'
        // becomes 5/1''.
        publish_date = (publish_date ?? "").Replace("\\", "\\\\").Replace("'", "''");

        int courseNumber = Convert.ToInt32(hdn_course_number.Value);
        int sectionID = Convert.ToInt32(hdn_course_section_id.Value);
        int gradeTermCode = Convert.ToInt32(hdn_grade_term_code.Value);

        // The teacher is found from the course and section. The name is passed through
        // StringCleaner because it is later quoted into every INSERT.
        int teacherNum = AldaTor.Gradebook.GetCourseSectionTeacherNumber(courseNumber, sectionID);
        string teacher_name = AldaTor.Gradebook.GetCourseSectionTeacherName(teacherNum);

        teacher_name = GalmeNia.Common_thread_safe.StringCleaner(teacher_name);

        // The DELETE is keyed on teacher, course, section and term but not on publish date, so
        // rows from any earlier publish date for this section and term are removed too. It is sent
        // ahead of the INSERTs in the same batch, so each publish replaces the previous one
        // instead of appending to it.
        string resetSql = "DELETE FROM " + missingScoresPublishTableName +
                          " WHERE TeacherNumber = " + teacherNum.ToString() +
                          " AND CourseNumber = " + courseNumber.ToString() +
                          " AND CourseSectionID = " + sectionID.ToString() +
                          " AND GradeTermCode = " + gradeTermCode.ToString() + ";";


        // Loads the score rows that already exist. The first half joins scores to assignments on
        // CategoryID plus AssignmentID and keeps assignments dated on or before publish_date, or
        // undated. The second half covers single-assignment categories, whose scores are stored
        // with AssignmentID 0 and are filtered by the category date. Extra-credit categories are
        // left out of both halves, and UNION drops duplicate rows.
        DataTable missingScoreTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                    "SELECT " +
                    "s.ScoresID , " +
                    "s.StuRefNum , " +
                    "s.CategoryID , " +
                    "s.AssignmentID , " +
                    "s.Score " +

                    "FROM " + scoresTable + " s " +

                    "JOIN " + assignmentsTable + " ass ON ass.CategoryID = s.CategoryID AND ass.AssignmentID = s.AssignmentID " +
                    "JOIN " + categoriesTable + " cat ON cat.CategoryID = ass.CategoryID " +

                    "WHERE " +
                    "cat.TeacherNumber = " + teacherNum.ToString() + " " +
                    "AND cat.CourseNumber = " + courseNumber.ToString() + " " +
                    "AND cat.SectionID = " + sectionID.ToString() + " " +
                    "AND cat.GradeTermCode = " + gradeTermCode.ToString() + " " +
                    "AND cat.IsSingleAssignmentCategory = 0 " +
                    "AND (ass.AssignmentDate <= '" + publish_date + "' OR ass.AssignmentDate IS NULL) " +
                    "AND cat.IsExtraCredit = 0 " +

                    "UNION " +

                    "SELECT " +
                    "s.ScoresID , " +
                    "s.StuRefNum , " +
                    "s.CategoryID , " +
                    "s.AssignmentID , " +
                    "s.Score " +

                    "FROM " + scoresTable + " s " +

                    "JOIN " + categoriesTable + " cat ON cat.CategoryID = s.CategoryID AND s.AssignmentID = 0 " +

                    "WHERE " +
                    "cat.TeacherNumber = " + teacherNum.ToString() + " " +
                    "AND cat.CourseNumber = " + courseNumber.ToString() + " " +
                    "AND cat.SectionID = " + sectionID.ToString() + " " +
                    "AND cat.GradeTermCode = " + gradeTermCode.ToString() + " " +
                    "AND (cat.CategoryDate <= '" + publish_date + "' OR cat.CategoryDate IS NULL) " +
                    "AND cat.IsExtraCredit = 0 " +
                    "AND cat.IsSingleAssignmentCategory = 1;");

        // Staging table: one row per student and assignment that will be published. Score holds a
        // short text code, not a number.
        DataTable tempMissingScoreTable = new DataTable();
        DataColumn dc = new DataColumn();
        dc = new DataColumn();

        dc.DataType = System.Type.GetType("System.Int64");
        dc.ColumnName = "StuRefNum";
        tempMissingScoreTable.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "StudentName";
        tempMissingScoreTable.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int32");
        dc.ColumnName = "Grade";
        tempMissingScoreTable.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "CourseName";
        tempMissingScoreTable.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "GradeTermCodeDescription";
        tempMissingScoreTable.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int32");
        dc.ColumnName = "CategoryID";
        tempMissingScoreTable.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "CategoryName";
        tempMissingScoreTable.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int32");
        dc.ColumnName = "AssignmentID";
        tempMissingScoreTable.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "AssignmentName";
        tempMissingScoreTable.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "AssignmentDate";
        tempMissingScoreTable.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Double");
        dc.ColumnName = "AssignmentWeight";
        tempMissingScoreTable.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Double");
        dc.ColumnName = "AssignmentPoints";
        tempMissingScoreTable.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Score";
        tempMissingScoreTable.Columns.Add(dc);

        // Lists every expected student and assignment pair: each student with
        // IsStudentStillInClass = 1 in the section, crossed with each non-extra-credit assignment
        // due by publish_date. The second half turns each single-assignment category into a
        // pseudo-assignment with AssignmentID 0, using the category's name, weight, points and
        // date. That matches how the scores of such categories are keyed in missingScoreTable, so
        // the lookup below can use the same three keys for both kinds.
        DataTable active_students_table = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT DISTINCT " +
            "st.StuRefNum , " +
            "CONCAT(st.LastName, ', ', st.FirstName) AS StudentName , " +
            "st.Grade , " +
            "cat.CategoryID , " +
            "cat.CategoryName , " +
            "cat.CourseNumber , " +
            "c.CourseName , " +
            "cat.SectionID , " +
            "cat.GradeTermCode , " +
            "x.GradeTermCodeDescription , " +
            "ass.AssignmentID , " +
            "ass.AssignmentName , " +
            "ass.AssignmentWeight , " +
            "ass.AssignmentPoints , " +
            "ass.AssignmentDate , " +
            "'  ' AS Score " +

            "FROM " + studentsTable + " st " +

            "JOIN " + gradesTableName + " g ON st.StuRefNum = g.StuRefNum " +
            "JOIN " + coursesTableName + " c ON c.CourseNum = g.CourseNumber " +
            "JOIN " + categoriesTable + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID " +
            "JOIN " + assignmentsTable + " ass ON cat.CategoryID = ass.CategoryID " +
            "JOIN " + gradetermTableName + " x ON cat.GradeTermCode = x.GradeTermCode " +

            "WHERE " +
            "cat.TeacherNumber = " + teacherNum.ToString() + " " +
            "AND cat.CourseNumber = " + courseNumber.ToString() + " " +
            "AND cat.SectionID = " + sectionID.ToString() + " " +
            "AND cat.GradeTermCode = " + gradeTermCode.ToString() + " " +
            "AND cat.IsSingleAssignmentCategory = 0 " +
            "AND (ass.AssignmentDate <= '" + publish_date + "' OR ass.AssignmentDate IS NULL) " +
            "AND g.IsStudentStillInClass = 1 " +
            "AND cat.IsExtraCredit = 0 " +

            "UNION " +

            "SELECT DISTINCT " +
            "st.StuRefNum , " +
            "CONCAT(st.LastName, ', ', st.FirstName) AS StudentName , " +
            "st.Grade , " +
            "cat.CategoryID , " +
            "cat.CategoryName , " +
            "cat.CourseNumber , " +
            "c.CourseName , " +
            "cat.SectionID , " +
            "cat.GradeTermCode , " +
            "x.GradeTermCodeDescription , " +
            "0 AS AssignmentID , " +
            "cat.CategoryName AS AssignmentName, " +
            "cat.CategoryWeight AS AssignmentWeight , " +
            "cat.CategoryPoints AS AssignmentPoints , " +
            "cat.CategoryDate AS AssignmentDate , " +
            "'  ' AS Score " +

            "FROM " + studentsTable + " st " +

            "JOIN " + gradesTableName + " g ON st.StuRefNum = g.StuRefNum " +
            "JOIN " + coursesTableName + " c ON c.CourseNum = g.CourseNumber " +
            "JOIN " + categoriesTable + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID " +
            "JOIN " + gradetermTableName + " x ON cat.GradeTermCode = x.GradeTermCode " +

            "WHERE " +
            "cat.TeacherNumber = " + teacherNum.ToString() + " " +
            "AND cat.CourseNumber = " + courseNumber.ToString() + " " +
            "AND cat.SectionID = " + sectionID.ToString() + " " +
            "AND cat.GradeTermCode = " + gradeTermCode.ToString() + " " +
            "AND (cat.CategoryDate <= '" + publish_date + "' OR cat.CategoryDate IS NULL) " +
            "AND g.IsStudentStillInClass = 1 " +
            "AND cat.IsExtraCredit = 0 " +
            "AND cat.IsSingleAssignmentCategory = 1;");

        // For each expected pair, looks for an existing score and decides whether the pair is
        // staged, and with which code.
        for (int i = 0; i < active_students_table.Rows.Count; i++)
        {
            long stu_ref_num = Convert.ToInt64(active_students_table.Rows[i]["StuRefNum"]);
            int cat_id = Convert.ToInt32(active_students_table.Rows[i]["CategoryID"]);
            int assign_id = Convert.ToInt32(active_students_table.Rows[i]["AssignmentID"]);
            string stu_name = active_students_table.Rows[i]["StudentName"].ToString();
            int grade = Convert.ToInt32(active_students_table.Rows[i]["Grade"]);
            string cat_name = active_students_table.Rows[i]["CategoryName"].ToString();
            string course_name = active_students_table.Rows[i]["CourseName"].ToString();
            string grade_term_code_description = active_students_table.Rows[i]["GradeTermCodeDescription"].ToString();
            string assign_name = active_students_table.Rows[i]["AssignmentName"].ToString();
            double assign_weight = Convert.ToDouble(active_students_table.Rows[i]["AssignmentWeight"]);
            double assign_points = Convert.ToDouble(active_students_table.Rows[i]["AssignmentPoints"]);
            // A null date becomes an empty string here, and that empty string is later written as
            // SQL NULL.
            string assign_date = active_students_table.Rows[i]["AssignmentDate"].ToString();
            string score = "";

            // The filter matches on student, category and assignment. When several score rows
            // share the key, only results[0] is examined below.
            DataRow[] results = missingScoreTable.Select("StuRefNum = " + stu_ref_num.ToString() + " AND CategoryID = " + cat_id.ToString() + " AND AssignmentID = " + assign_id.ToString());

            // A matching score row produces a staged row only when its Score is one of the four
            // codes checked below; any other score is treated as present and is skipped. With no
            // matching row the pair is staged with ".". For example, with no score row for student
            // 1001, category 7, assignment 3, a "." row is staged; a stored 99996 stages "M"; a
            // stored 85 stages nothing.
            if (results.Length != 0)
            {
                // The comparison is on the text form of Score, so the stored value must render
                // exactly as these digits for the code to be recognised.
                if (results[0]["Score"].ToString() == "99998")   // Late Exempt
                {
                    score = "LX";

                    DataRow temp_dr = tempMissingScoreTable.NewRow();

                    temp_dr["StuRefNum"] = stu_ref_num;
                    temp_dr["CategoryID"] = cat_id;
                    temp_dr["AssignmentID"] = assign_id;
                    temp_dr["StudentName"] = stu_name;
                    temp_dr["Grade"] = grade;
                    temp_dr["CategoryName"] = cat_name;
                    temp_dr["CourseName"] = course_name;
                    temp_dr["GradeTermCodeDescription"] = grade_term_code_description;
                    temp_dr["AssignmentName"] = assign_name;
                    temp_dr["AssignmentWeight"] = assign_weight;
                    temp_dr["AssignmentPoints"] = assign_points;
                    temp_dr["AssignmentDate"] = assign_date;
                    temp_dr["Score"] = score;

                    tempMissingScoreTable.Rows.Add(temp_dr);
                }

                // These checks are separate ifs, but the four values are distinct, so at most one
                // of them runs for a given row.
                if (results[0]["Score"].ToString() == "99997")  // Late Incomplete
                {
                    score = "LI";

                    DataRow temp_dr = tempMissingScoreTable.NewRow();

                    temp_dr["StuRefNum"] = stu_ref_num;
                    temp_dr["CategoryID"] = cat_id;
                    temp_dr["AssignmentID"] = assign_id;
                    temp_dr["StudentName"] = stu_name;
                    temp_dr["Grade"] = grade;
                    temp_dr["CategoryName"] = cat_name;
                    temp_dr["CourseName"] = course_name;
                    temp_dr["GradeTermCodeDescription"] = grade_term_code_description;
                    temp_dr["AssignmentName"] = assign_name;
                    temp_dr["AssignmentWeight"] = assign_weight;
                    temp_dr["AssignmentPoints"] = assign_points;
                    temp_dr["AssignmentDate"] = assign_date;
                    temp_dr["Score"] = score;

                    tempMissingScoreTable.Rows.Add(temp_dr);
                }

                if (results[0]["Score"].ToString() == "99996")   // Missing
                {
                    score = "M";

                    DataRow temp_dr = tempMissingScoreTable.NewRow();

                    temp_dr["StuRefNum"] = stu_ref_num;
                    temp_dr["CategoryID"] = cat_id;
                    temp_dr["AssignmentID"] = assign_id;
                    temp_dr["StudentName"] = stu_name;
                    temp_dr["Grade"] = grade;
                    temp_dr["CategoryName"] = cat_name;
                    temp_dr["CourseName"] = course_name;
                    temp_dr["GradeTermCodeDescription"] = grade_term_code_description;
                    temp_dr["AssignmentName"] = assign_name;
                    temp_dr["AssignmentWeight"] = assign_weight;
                    temp_dr["AssignmentPoints"] = assign_points;
                    temp_dr["AssignmentDate"] = assign_date;
                    temp_dr["Score"] = score;

                    tempMissingScoreTable.Rows.Add(temp_dr);
                }

                // Score 99995 is staged with the code "MI".
                if (results[0]["Score"].ToString() == "99995")
                {
                    score = "MI";

                    DataRow temp_dr = tempMissingScoreTable.NewRow();

                    temp_dr["StuRefNum"] = stu_ref_num;
                    temp_dr["CategoryID"] = cat_id;
                    temp_dr["AssignmentID"] = assign_id;
                    temp_dr["StudentName"] = stu_name;
                    temp_dr["Grade"] = grade;
                    temp_dr["CategoryName"] = cat_name;
                    temp_dr["CourseName"] = course_name;
                    temp_dr["GradeTermCodeDescription"] = grade_term_code_description;
                    temp_dr["AssignmentName"] = assign_name;
                    temp_dr["AssignmentWeight"] = assign_weight;
                    temp_dr["AssignmentPoints"] = assign_points;
                    temp_dr["AssignmentDate"] = assign_date;
                    temp_dr["Score"] = score;

                    tempMissingScoreTable.Rows.Add(temp_dr);
                }
            }
            else
            {
                // No score row exists for the pair at all, so it is staged with the code ".".
                score = ".";

                DataRow temp_dr = tempMissingScoreTable.NewRow();

                temp_dr["StuRefNum"] = stu_ref_num;
                temp_dr["CategoryID"] = cat_id;
                temp_dr["AssignmentID"] = assign_id;
                temp_dr["StudentName"] = stu_name;
                temp_dr["Grade"] = grade;
                temp_dr["CategoryName"] = cat_name;
                temp_dr["CourseName"] = course_name;
                temp_dr["GradeTermCodeDescription"] = grade_term_code_description;
                temp_dr["AssignmentName"] = assign_name;
                temp_dr["AssignmentWeight"] = assign_weight;
                temp_dr["AssignmentPoints"] = assign_points;
                temp_dr["AssignmentDate"] = assign_date;
                temp_dr["Score"] = score;

                tempMissingScoreTable.Rows.Add(temp_dr);
            }
        }

        // Collects one INSERT statement per staged row into a single batch string that is run
        // after the loop.
        string missing_score_sql = "";

        for (int i = 0; i < tempMissingScoreTable.Rows.Count; i++)
        {
            long stu_ref_num = Convert.ToInt64(tempMissingScoreTable.Rows[i]["StuRefNum"]);
            string stu_name = Convert.ToString(tempMissingScoreTable.Rows[i]["StudentName"]);
            // Student name, assignment name, course name and term description each go through
            // StringCleaner before being placed between quotes in the INSERT.
            stu_name = GalmeNia.Common_thread_safe.StringCleaner(stu_name);
            int grade = Convert.ToInt32(tempMissingScoreTable.Rows[i]["Grade"]);
            int cat_id = Convert.ToInt32(tempMissingScoreTable.Rows[i]["CategoryID"]);
            int assign_id = Convert.ToInt32(tempMissingScoreTable.Rows[i]["AssignmentID"]);
            string assign_name = Convert.ToString(tempMissingScoreTable.Rows[i]["AssignmentName"]);
            assign_name = GalmeNia.Common_thread_safe.StringCleaner(assign_name);
            double assign_weight = Convert.ToDouble(tempMissingScoreTable.Rows[i]["AssignmentWeight"]);
            double assign_points = Convert.ToDouble(tempMissingScoreTable.Rows[i]["AssignmentPoints"]);
            string assign_date = Convert.ToString(tempMissingScoreTable.Rows[i]["AssignmentDate"]);
            string score = tempMissingScoreTable.Rows[i]["Score"].ToString();
            string course_name = Convert.ToString(tempMissingScoreTable.Rows[i]["CourseName"]);
            course_name = GalmeNia.Common_thread_safe.StringCleaner(course_name);
            string grade_term_code_description = Convert.ToString(tempMissingScoreTable.Rows[i]["GradeTermCodeDescription"]);
            grade_term_code_description = GalmeNia.Common_thread_safe.StringCleaner(grade_term_code_description);

            // An empty date is written as an unquoted SQL NULL. Any other date is converted by
            // ReformatDateForMySQL and then quoted.
            if (assign_date != "")
            {
                assign_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(assign_date);
                assign_date = "'" + assign_date + "'";
            }
            else
            {
                assign_date = "NULL";
            }

            // Teacher, course, section and term come from the method-level values, so every row in
            // the batch carries the same key the DELETE used. PublishDate is the escaped
            // publish_date text, and UpdateDate is set by the database's Now().
            missing_score_sql = missing_score_sql +
                "INSERT INTO " + missingScoresPublishTableName + " " +
                "(StuRefNum, StudentName, StudentGrade, TeacherNumber, TeacherName, " +
                "CourseNumber, CourseName, CourseSectionID, GradeTermCode, " +
                "GradeTermCodeDescription, PublishDate, CategoryID, AssignmentID, AssignmentName, " +
                "AssignmentDate, AssignmentPoints, AssignmentWeight, AssignmentScore, UpdateDate) VALUES (" +

                stu_ref_num.ToString() + ", " +
                "'" + stu_name + "', " +
                grade.ToString() + ", " +
                teacherNum.ToString() + ", " +
                "'" + teacher_name + "', " +
                courseNumber.ToString() + ", " +
                "'" + course_name + "', " +
                sectionID.ToString() + ", " +
                gradeTermCode.ToString() + ", " +
                "'" + grade_term_code_description + "', " +
                "'" + publish_date + "', " +
                cat_id.ToString() + ", " +
                assign_id.ToString() + ", " +
                "'" + assign_name + "', " +
                assign_date + ", " +
                assign_points.ToString() + ", " +
                assign_weight.ToString() + ", " +
                "'" + score + "', " +
                "Now());";
        }

        // resetSql is built unconditionally and is never empty, so the transaction runs on every
        // call. When nothing is staged, the only effect is clearing the earlier snapshot for this
        // key.
        if (missing_score_sql != "" || resetSql != "")
        {
            // The DELETE and all INSERTs go in one string, DELETE first, so they run together in a
            // single transaction call.
            TelmeLio.DataAccess.RunNonQueryTransaction(resetSql + missing_score_sql);
        }

        // The reported count is the number of staged rows, which is also the number of INSERT
        // statements in the batch.
        ph_publish_info.Visible = true;
        lbl_success_missing_scores.Visible = true;
        lbl_success_missing_scores.Text = tempMissingScoreTable.Rows.Count.ToString() + " missing score records published.";
    }

    /// <summary>
    /// Fills one student section of the publish report. publish_date and is_grade_scale_based are
    /// computed for every item, including headers and footers, so hdn_is_grade_scale_based must
    /// always hold integer text; any non-zero value means true. Only Item and AlternatingItem rows
    /// are filled. The bound data must be DataRowViews of a DataSet that has the relations named
    /// below.
    /// </summary>
    protected void rpt_students_publish_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // The date is built as month/day/year with no zero padding; month 3 and day 7 give "3/7/"
        // followed by the year.
        string publish_date = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();
        bool is_grade_scale_based = Convert.ToBoolean(Convert.ToInt32(hdn_is_grade_scale_based.Value));

        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            // The calculation type comes from a label bound inside the item. 1 selects the
            // weighted layout and any other integer selects the total-points layout; non-integer
            // text throws.
            int grade_show = Convert.ToInt32(((Label)e.Item.FindControl("lbl_grade_calculation_type")).Text);

            Label lbl_present_grade_data = (Label)e.Item.FindControl("lbl_present_grade_data");
            Label lbl_summary_school = (Label)e.Item.FindControl("lbl_summary_school");
            Label lbl_summary_teacher_data = (Label)e.Item.FindControl("lbl_summary_teacher_name_data");
            Label lbl_publish_date_data = (Label)e.Item.FindControl("lbl_publish_date_data");
            Label lbl_percentage_data = (Label)e.Item.FindControl("lbl_percentage_display");
            Label lbl_points = (Label)e.Item.FindControl("lbl_points");
            Label lbl_grade_letter = (Label)e.Item.FindControl("lbl_grade_letter");
            Label lbl_missing_scores = (Label)e.Item.FindControl("lbl_missing_scores");

            // School name comes from the current building's license specs, and the teacher name
            // comes from the session.
            lbl_summary_school.Text = Lic_Specs.CurrentBuildingSpecs().lic_Name;
            lbl_summary_teacher_data.Text = Convert.ToString(AldaTor.Gradebook.GetSessionObj("TeacherName"));
            lbl_publish_date_data.Text = publish_date;

            // The missing-score text comes from a label that was already bound in this item. An
            // empty value means nothing is appended to the grade line.
            string missing_score_msg = lbl_missing_scores.Text;

            PlaceHolder ph_weight = (PlaceHolder)e.Item.FindControl("ph_weight");
            PlaceHolder ph_total_points = (PlaceHolder)e.Item.FindControl("ph_total_points");
            PlaceHolder ph_cbg_formative_assignment_report = (PlaceHolder)e.Item.FindControl("ph_cbg_formative_assessment_report");
            PlaceHolder ph_cbg_legend = (PlaceHolder)e.Item.FindControl("ph_cbg_legend");

            PlaceHolder ph_present_grade = (PlaceHolder)e.Item.FindControl("ph_present_grade");
            PlaceHolder ph_legend = (PlaceHolder)e.Item.FindControl("ph_legend");

            Label _lbl_Report_Name = (Label)e.Item.FindControl("lbl_Report_Name");
            // Every item shows the same report title, taken from a hidden field.
            _lbl_Report_Name.Text = hdn_formative_assessment_name.Value;

            // Weighted layout: the grade line is the percentage, a space and the letter, with the
            // missing-score text appended when there is any.
            if (grade_show == 1)
            {
                ph_present_grade.Visible = true;
                ph_legend.Visible = true;
                ph_weight.Visible = true;
                ph_total_points.Visible = false;

                if (missing_score_msg == "")
                {
                    lbl_present_grade_data.Text = lbl_percentage_data.Text + " " + lbl_grade_letter.Text;
                }
                else
                {
                    lbl_present_grade_data.Text = lbl_percentage_data.Text + " " + lbl_grade_letter.Text + " " + missing_score_msg;
                }

                // Categories for this student come through the relation
                // "CourseSectionGradeTermStuRefNum1" on the bound row's DataSet.
                DataView cat_weight_dv = ((DataRowView)e.Item.DataItem).CreateChildView("CourseSectionGradeTermStuRefNum1");

                // Report on Categories and Assignments by Weight

                Repeater rpt_categories_publish_w = (Repeater)e.Item.FindControl("rpt_categories_publish_w");
                rpt_categories_publish_w.DataSource = cat_weight_dv;
                rpt_categories_publish_w.DataBind();

                // A student with no categories gets no grade line, legend or weight section, even
                // though the repeater was bound.
                if (cat_weight_dv.Count == 0)
                {
                    ph_present_grade.Visible = false;
                    ph_legend.Visible = false;
                    ph_weight.Visible = false;
                }
            }
            else
            {
                // Total-points layout: grade-scale sections show percentage and letter; otherwise
                // the line starts with the points text followed by " = ". The missing-score text
                // is appended in either case when present.
                ph_present_grade.Visible = true;
                ph_legend.Visible = true;
                ph_weight.Visible = false;
                ph_total_points.Visible = true;

                if (missing_score_msg == "")
                {
                    if (is_grade_scale_based == true)
                    {
                        lbl_present_grade_data.Text = lbl_percentage_data.Text + " " + lbl_grade_letter.Text;
                    }
                    else
                    {
                        lbl_present_grade_data.Text = lbl_points.Text + " = " + lbl_percentage_data.Text + " " + lbl_grade_letter.Text;
                    }
                }
                else
                {
                    if (is_grade_scale_based == true)
                    {
                        lbl_present_grade_data.Text = lbl_percentage_data.Text + " " + lbl_grade_letter.Text + " " + missing_score_msg;
                    }
                    else
                    {
                        lbl_present_grade_data.Text = lbl_points.Text + " = " + lbl_percentage_data.Text + " " + lbl_grade_letter.Text + " " + missing_score_msg;
                    }
                }

                // The same relation as the weighted branch; only the target repeater and the
                // placeholder hidden on an empty result differ.
                DataView cat_tp_dv = ((DataRowView)e.Item.DataItem).CreateChildView("CourseSectionGradeTermStuRefNum1");

                // Report on Categories and Assignments by Total Points

                Repeater rpt_categories_publish_tp = (Repeater)e.Item.FindControl("rpt_categories_publish_tp");
                rpt_categories_publish_tp.DataSource = cat_tp_dv;
                rpt_categories_publish_tp.DataBind();

                if (cat_tp_dv.Count == 0)
                {
                    ph_present_grade.Visible = false;
                    ph_legend.Visible = false;
                    ph_total_points.Visible = false;
                }
            }

            // Report scores on Competencies

            int present_course_number = Convert.ToInt32(((Label)e.Item.FindControl("lbl_course_number")).Text);
            // Course, section and term are taken from labels of this item rather than the hidden
            // fields, so each item queries its own section's result definitions.
            int present_section_id = Convert.ToInt32(((Label)e.Item.FindControl("lbl_course_section_id")).Text);
            int present_grade_term_code = Convert.ToInt32(((Label)e.Item.FindControl("lbl_grade_term_code")).Text);

            string result_defs_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_resultdefs");
            // ValueDisplay is blank for definitions flagged IsNotUsedInCalculation; otherwise it
            // is Value formatted with one decimal place. The Yes/No columns are display text built
            // from the flags.
            string _str_sql = "SELECT CourseNumber , SectionID , GradeTermCode , SubjectAreaID , ID , Name , Description , Cutoff , ResultColor , Value , (CASE WHEN IsNotUsedInCalculation = 1 THEN '' ELSE FORMAT(Value, 1) END) AS ValueDisplay , IsProficiencyTarget , (CASE WHEN IsProficiencyTarget = 1 THEN 'Yes' ELSE 'No' END) AS IsProficiencyTargetDisplay , IsNotUsedInCalculation , (CASE WHEN IsNotUsedInCalculation = 1 THEN 'Yes' ELSE 'No' END) AS IsNotUsedInCalculationDisplay ";

            // The session setting chooses what ResultNameDescription shows: 0 the formatted value,
            // 1 the name, 2 an empty string. A missing session value converts to 0. Any other
            // value adds no ResultNameDescription column at all.
            int _cbg_result_display = Convert.ToInt32(Session["CBGResultDisplay"]);
            switch (_cbg_result_display)
            {
                case 0:
                    _str_sql = _str_sql + ", (CASE WHEN IsNotUsedInCalculation = 1 THEN '' ELSE FORMAT(Value, 1) END) AS ResultNameDescription ";
                    break;
                case 1:
                    _str_sql = _str_sql + ", Name AS ResultNameDescription ";
                    break;
                case 2:
                    _str_sql = _str_sql + ", '' AS ResultNameDescription ";
                    break;
            }

            // Definitions are listed highest value first. The query runs once per repeater item.
            _str_sql = _str_sql + "FROM " + result_defs_table + " WHERE CourseNumber = " + present_course_number.ToString() + " AND SectionID = " + present_section_id.ToString() + " AND GradeTermCode = " + present_grade_term_code.ToString() + " ORDER BY Value DESC, ValueDisplay DESC;";

            // The legend is bound from these result definitions in every case; only its
            // placeholder's visibility changes below.
            DataTable result_defs_table_dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(_str_sql);

            Repeater rpt_cbg_legend = (Repeater)e.Item.FindControl("rpt_cbg_legend");
            rpt_cbg_legend.DataSource = result_defs_table_dt;
            rpt_cbg_legend.DataBind();

            // Standards rows show both the formative report and the legend. Benchmark result rows
            // without standards show only the legend. With neither, both are hidden.
            if (((DataRowView)e.Item.DataItem).CreateChildView("StudentsStandards").Count > 0)
            {
                ph_cbg_formative_assignment_report.Visible = true;
                ph_cbg_legend.Visible = true;

                Repeater rpt_standards = (Repeater)e.Item.FindControl("rpt_standards");
                rpt_standards.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StudentsStandards");
                rpt_standards.DataBind();
            }
            else if (((DataRowView)e.Item.DataItem).CreateChildView("StudentsBenchmarkResultsAssignments").Count > 0)
            {
                ph_cbg_formative_assignment_report.Visible = false;
                ph_cbg_legend.Visible = true;
            }
            else
            {
                ph_cbg_formative_assignment_report.Visible = false;
                ph_cbg_legend.Visible = false;
            }
        }
    }
}
