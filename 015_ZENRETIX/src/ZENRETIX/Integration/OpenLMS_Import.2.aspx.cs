/*
 * Reads one student's gradebook entry for a single course section, grading term, category and
 * assignment from MySQL tables chosen by school year and building, and keeps a category's stored
 * point total in step with its assignments. GetAssignmentScoreInfo runs two UNION queries over the
 * same tables: one for recorded scores and one for the assignment or category definition. It then
 * matches the two results in memory by student, category and assignment ID, and emits one row per
 * definition into a newly built DataTable, turning special score codes into short display letters.
 * Categories flagged as single-assignment act as one pseudo-assignment with ID 0 in both queries.
 * GetCategoryAssignmentCount and UpdateCategoryPoints each work on a category ID alone, counting
 * that category's assignments or writing the sum of their points into the category row.
 */
using System;
using System.Data;
using System.Linq;
using System.Web.UI;

namespace ZENRETIX.Integration
{
    public partial class OpenLMS_Import : System.Web.UI.Page
    {
        /// <summary>
        /// Builds the score row set for one student, category and assignment in a course section
        /// and term. The returned table holds one row per matching definition row from the second
        /// query, with the matched score attached. Course, section, term, student, category and
        /// assignment IDs are all pasted into the SQL as integer text.
        /// </summary>
        protected System.Data.DataTable GetAssignmentScoreInfo(string yearXXYY, MySql.Data.MySqlClient.MySqlConnection myConnection, int bldgNum, int course_number, int course_section_id, int grade_term_code, long in_StuRefNum, int in_category_id, int in_assignment_id)
        {
            #region Get correct assignment table
            // Base table names; each is turned into a year- and building-specific name below, so
            // every query in this method reads the same year and building.
            string tablename = "Gradebook_Grades";
            string tablename2 = "Gradebook_Scores";
            string tablename3 = "Gradebook_Categories";
            string tablename4 = "Gradebook_Assignments";
            string tablename5 = "Courses";

            // GetYearAndBuildingNumTablename combines a base name with yearXXYY and bldgNum to
            // give the name actually queried.
            string GradebookGradesTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename(tablename, yearXXYY, bldgNum);
            string GradebookScoresTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename(tablename2, yearXXYY, bldgNum);
            string GradebookCategoriesTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename(tablename3, yearXXYY, bldgNum);
            string GradebookAssignmentsTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename(tablename4, yearXXYY, bldgNum);
            string BuildingCoursesTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename(tablename5, yearXXYY, bldgNum);

            string sql = "";

            // Score query, first branch: scores for ordinary categories, which must join to a real
            // assignment row with the same category and assignment IDs.
            sql = sql + "SELECT s.ScoresID , s.StuRefNum , s.CategoryID , s.AssignmentID , s.Score , s.ScoreNote ";
            sql = sql + "FROM " + GradebookScoresTable + " s ";
            // Joining on both CategoryID and AssignmentID drops scores whose assignment no longer
            // exists in the assignments table.
            sql = sql + "JOIN " + GradebookAssignmentsTable + " ass ON ass.CategoryID = s.CategoryID AND ass.AssignmentID = s.AssignmentID ";
            sql = sql + "JOIN " + GradebookCategoriesTable + " cat ON cat.CategoryID = ass.CategoryID ";
            // Courses is joined only so the caller's course_number can be compared with
            // UserCourseID rather than with the internal CourseNum.
            sql = sql + "JOIN " + BuildingCoursesTable + " c ON c.CourseNum = cat.CourseNumber ";
            // IsSingleAssignmentCategory = 0 keeps this branch to categories that contain separate
            // assignments.
            sql = sql + "WHERE c.UserCourseID = " + course_number.ToString() + " AND cat.SectionID = " + course_section_id.ToString() + " AND cat.GradeTermCode = " + grade_term_code.ToString() + " AND cat.IsSingleAssignmentCategory = 0 ";
            sql = sql + "AND s.StuRefNum = " + in_StuRefNum.ToString() + " AND s.CategoryID = " + in_category_id.ToString() + " AND s.AssignmentID = " + in_assignment_id.ToString() + " ";
            // UNION without ALL also removes identical rows that both branches or duplicate joins
            // might produce.
            sql = sql + "UNION ";
            sql = sql + "SELECT s.ScoresID , s.StuRefNum , s.CategoryID , s.AssignmentID , s.Score , s.ScoreNote ";
            sql = sql + "FROM " + GradebookScoresTable + " s ";
            // Second branch: a single-assignment category has no assignment rows, so its score is
            // stored with AssignmentID 0 and joins straight to the category.
            sql = sql + "JOIN " + GradebookCategoriesTable + " cat ON cat.CategoryID = s.CategoryID AND s.AssignmentID = 0 ";
            sql = sql + "JOIN " + BuildingCoursesTable + " c ON c.CourseNum = cat.CourseNumber ";
            sql = sql + "WHERE c.UserCourseID = " + course_number.ToString() + " AND cat.SectionID = " + course_section_id.ToString() + " AND cat.GradeTermCode = " + grade_term_code.ToString() + " AND cat.IsSingleAssignmentCategory = 1 ";
            // Because s.AssignmentID is forced to 0 by the join, this branch returns rows only
            // when in_assignment_id is 0; for example, asking for assignment 7 yields nothing
            // here.
            sql = sql + "AND s.StuRefNum = " + in_StuRefNum.ToString() + " AND s.CategoryID = " + in_category_id.ToString() + " AND s.AssignmentID = " + in_assignment_id.ToString() + " ";

            sql = sql + ";";

            // This result is only used later through Select lookups; its own row order does not
            // matter.
            System.Data.DataTable SqlDataTable1 = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection);
            #endregion


            #region Create Table to Hold Gradebook Info
            // --------------- Create Table to Hold Gradebook Info ---------------

            System.Data.DataTable AssignmentScoreTable = new System.Data.DataTable();
            // One DataColumn variable is reused: each block creates a fresh column, sets its type
            // and name, and adds it, so the column order here is the table's schema order.
            System.Data.DataColumn DataColumn1 = new System.Data.DataColumn();

            DataColumn1 = new System.Data.DataColumn();
            DataColumn1.DataType = System.Type.GetType("System.Int64");
            DataColumn1.ColumnName = "StuRefNum";
            AssignmentScoreTable.Columns.Add(DataColumn1);

            DataColumn1 = new System.Data.DataColumn();
            DataColumn1.DataType = System.Type.GetType("System.Int32");
            DataColumn1.ColumnName = "ScoresID";
            AssignmentScoreTable.Columns.Add(DataColumn1);

            DataColumn1 = new System.Data.DataColumn();
            DataColumn1.DataType = System.Type.GetType("System.Int32");
            DataColumn1.ColumnName = "CategoryID";
            AssignmentScoreTable.Columns.Add(DataColumn1);

            DataColumn1 = new System.Data.DataColumn();
            DataColumn1.DataType = System.Type.GetType("System.String");
            DataColumn1.ColumnName = "CategoryName";
            AssignmentScoreTable.Columns.Add(DataColumn1);

            DataColumn1 = new System.Data.DataColumn();
            DataColumn1.DataType = System.Type.GetType("System.Int32");
            DataColumn1.ColumnName = "AssignmentID";
            AssignmentScoreTable.Columns.Add(DataColumn1);

            DataColumn1 = new System.Data.DataColumn();
            DataColumn1.DataType = System.Type.GetType("System.String");
            DataColumn1.ColumnName = "AssignmentName";
            AssignmentScoreTable.Columns.Add(DataColumn1);

            DataColumn1 = new System.Data.DataColumn();
            // Typed as DateTime, while the second query supplies a month/day/year formatted
            // string; the DataTable converts the value when it is assigned.
            DataColumn1.DataType = System.Type.GetType("System.DateTime");
            DataColumn1.ColumnName = "AssignmentDate";
            AssignmentScoreTable.Columns.Add(DataColumn1);

            DataColumn1 = new System.Data.DataColumn();
            DataColumn1.DataType = System.Type.GetType("System.Double");
            DataColumn1.ColumnName = "AssignmentPoints";
            AssignmentScoreTable.Columns.Add(DataColumn1);

            DataColumn1 = new System.Data.DataColumn();
            DataColumn1.DataType = System.Type.GetType("System.Double");
            DataColumn1.ColumnName = "AssignmentWeight";
            AssignmentScoreTable.Columns.Add(DataColumn1);

            DataColumn1 = new System.Data.DataColumn();
            DataColumn1.DataType = System.Type.GetType("System.Int32");
            DataColumn1.ColumnName = "AssignmentWeightsCalculation";
            AssignmentScoreTable.Columns.Add(DataColumn1);

            DataColumn1 = new System.Data.DataColumn();
            DataColumn1.DataType = System.Type.GetType("System.Int32");
            DataColumn1.ColumnName = "LowScoresToDrop";
            AssignmentScoreTable.Columns.Add(DataColumn1);

            DataColumn1 = new System.Data.DataColumn();
            // Booleans here receive values converted with Convert.ToBoolean from the category
            // flag.
            DataColumn1.DataType = System.Type.GetType("System.Boolean");
            DataColumn1.ColumnName = "IsExtraCredit";
            AssignmentScoreTable.Columns.Add(DataColumn1);

            DataColumn1 = new System.Data.DataColumn();
            DataColumn1.DataType = System.Type.GetType("System.Double");
            DataColumn1.ColumnName = "CategoryWeight";
            AssignmentScoreTable.Columns.Add(DataColumn1);

            DataColumn1 = new System.Data.DataColumn();
            DataColumn1.DataType = System.Type.GetType("System.Boolean");
            // Always set to false by this method; nothing here marks low scores as dropped even
            // though LowScoresToDrop is carried along.
            DataColumn1.ColumnName = "DroppedAssignment";
            AssignmentScoreTable.Columns.Add(DataColumn1);

            DataColumn1 = new System.Data.DataColumn();
            DataColumn1.DataType = System.Type.GetType("System.String");
            // Holds the raw assignment or category date as text for sorting purposes, separate
            // from the display-formatted AssignmentDate.
            DataColumn1.ColumnName = "AssignmentDateOrder";
            AssignmentScoreTable.Columns.Add(DataColumn1);

            DataColumn1 = new System.Data.DataColumn();
            DataColumn1.DataType = System.Type.GetType("System.String");
            // Score is a string so numeric scores and the special status codes can share one
            // column; ScoreDisplay holds the letter shown for a code or the score itself.
            DataColumn1.ColumnName = "Score";
            AssignmentScoreTable.Columns.Add(DataColumn1);

            DataColumn1 = new System.Data.DataColumn();
            DataColumn1.DataType = System.Type.GetType("System.String");
            DataColumn1.ColumnName = "ScoreDisplay";
            AssignmentScoreTable.Columns.Add(DataColumn1);

            DataColumn1 = new System.Data.DataColumn();
            DataColumn1.DataType = System.Type.GetType("System.String");
            DataColumn1.ColumnName = "ScoreNote";
            AssignmentScoreTable.Columns.Add(DataColumn1);

            #endregion


            #region Get Category Assignment Scores
            // Definition query: the assignment or category rows that the output is built from, one
            // output row per row returned.
            sql = "";

            // First branch: real assignments of an ordinary category, with the category's
            // weighting and drop settings repeated on every assignment row.
            sql = sql + "SELECT g.StuRefNum , cat.CategoryID , cat.CategoryName , ass.AssignmentID , ass.AssignmentName , Date_Format(ass.AssignmentDate, '%m/%d/%Y') AS AssignmentDate , ass.AssignmentPoints , ass.AssignmentWeight , cat.AssignmentWeights AS AssignmentWeightsCalculation , cat.LowScoresToDrop , cat.IsExtraCredit , cat.CategoryWeight , ass.AssignmentDate AS AssignmentDateOrder , cat.SortOrder AS CategorySortOrder , ass.SortOrder AS AssignmentSortOrder ";
            sql = sql + "FROM " + GradebookGradesTable + " g ";
            // Gradebook_Grades is joined on course number and section, so a student appears only
            // if they have a grades row for that course section.
            sql = sql + "JOIN " + GradebookCategoriesTable + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID ";
            sql = sql + "JOIN " + GradebookAssignmentsTable + " ass ON cat.CategoryID = ass.CategoryID ";
            sql = sql + "JOIN " + BuildingCoursesTable + " c ON c.CourseNum = cat.CourseNumber ";
            sql = sql + "WHERE c.UserCourseID = " + course_number.ToString() + " AND cat.SectionID = " + course_section_id.ToString() + " AND cat.GradeTermCode = " + grade_term_code.ToString() + " AND cat.IsSingleAssignmentCategory = 0 ";
            sql = sql + "AND g.StuRefNum = " + in_StuRefNum.ToString() + " ";
            sql = sql + "AND cat.CategoryID = " + in_category_id.ToString() + " AND ass.AssignmentID = " + in_assignment_id.ToString() + " ";

            sql = sql + "UNION ";

            // Second branch: the category itself is presented as assignment 0, taking its name,
            // date, points and weight from the category columns.
            sql = sql + "SELECT g.StuRefNum , cat.CategoryID , cat.CategoryName , 0 AS AssignmentID , cat.CategoryName AS AssignmentName , Date_Format(cat.CategoryDate, '%m/%d/%Y') AS AssignmentDate , cat.CategoryPoints AS AssignmentPoints , cat.CategoryWeight AS AssignmentWeight , cat.AssignmentWeights AS AssignmentWeightsCalculation , cat.LowScoresToDrop , cat.IsExtraCredit , cat.CategoryWeight , cat.CategoryDate AS AssignmentDateOrder , cat.SortOrder AS CategorySortOrder , 0 AS AssignmentSortOrder ";  // Can't get Spot Grade Info - must always be a zero
            sql = sql + "FROM " + GradebookGradesTable + " g ";
            sql = sql + "JOIN " + GradebookCategoriesTable + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID ";
            sql = sql + "JOIN " + BuildingCoursesTable + " c ON c.CourseNum = cat.CourseNumber ";
            sql = sql + "WHERE c.UserCourseID = " + course_number.ToString() + " AND cat.SectionID = " + course_section_id.ToString() + " AND cat.GradeTermCode = " + grade_term_code.ToString() + " AND cat.IsSingleAssignmentCategory = 1 ";
            sql = sql + "AND g.StuRefNum = " + in_StuRefNum.ToString() + " ";
            // The literal test 0 = in_assignment_id turns this branch on only for assignment ID 0;
            // for example, category 12 with assignment 0 yields one pseudo-row, while category 12
            // with assignment 3 yields none from here.
            sql = sql + "AND cat.CategoryID = " + in_category_id.ToString() + " AND 0 = " + in_assignment_id.ToString() + " ";

            // In MySQL this ORDER BY sorts the whole UNION result by student, category sort order,
            // category ID, assignment sort order, then date. The output table keeps this order
            // because rows are appended in loop order.
            sql = sql + "ORDER BY StuRefNum, CategorySortOrder ASC, CategoryID, AssignmentSortOrder, AssignmentDateOrder";

            sql = sql + ";";

            // If this returns no rows, the loop does not run and an empty table with the full
            // schema is returned.
            System.Data.DataTable SqlDataTable2 = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection);
            #endregion


            #region Loop thru Categories
            // Each definition row is combined with its score, if any, and becomes exactly one row
            // of AssignmentScoreTable.
            for (int i = 0; i < SqlDataTable2.Rows.Count; i++)
            {
                // Get Variables
                long stu_ref = System.Convert.ToInt64(SqlDataTable2.Rows[i]["StuRefNum"]);
                int cat_id = System.Convert.ToInt32(SqlDataTable2.Rows[i]["CategoryID"]);
                int assignment_id = System.Convert.ToInt32(SqlDataTable2.Rows[i]["AssignmentID"]);
                string cat_name = SqlDataTable2.Rows[i]["CategoryName"].ToString();
                string assignment_name = SqlDataTable2.Rows[i]["AssignmentName"].ToString();
                string assign_date = SqlDataTable2.Rows[i]["AssignmentDate"].ToString();
                double assignment_points = System.Convert.ToDouble(SqlDataTable2.Rows[i]["AssignmentPoints"]);
                double assignment_weight = System.Convert.ToDouble(SqlDataTable2.Rows[i]["AssignmentWeight"]);
                int assignment_weights_calc = System.Convert.ToInt32(SqlDataTable2.Rows[i]["AssignmentWeightsCalculation"]);
                int low_score_to_drop = System.Convert.ToInt32(SqlDataTable2.Rows[i]["LowScoresToDrop"]);
                bool is_extra_credit = System.Convert.ToBoolean(SqlDataTable2.Rows[i]["IsExtraCredit"]);
                double category_weight = System.Convert.ToDouble(SqlDataTable2.Rows[i]["CategoryWeight"]);
                string assignment_date_order = SqlDataTable2.Rows[i]["AssignmentDateOrder"].ToString();

                // Get Score Variables
                int score_id = 0;
                // Defaults kept when no score row matches, so an ungraded assignment still
                // produces a row with ScoresID 0 and an empty ScoreNote.
                string score_value = "";
                string score_note = "";

                // #################### OpenLMS ####################
                // Retrieve the assignment score
                DataRow[] found_score_rows = SqlDataTable1.Select("StuRefNum = " + stu_ref.ToString() + " AND CategoryID = " + cat_id.ToString() + " AND AssignmentID = " + assignment_id.ToString());

                // Select can match several score rows; only the first is used.
                if (found_score_rows.Length > 0)
                {
                    score_id = System.Convert.ToInt32(found_score_rows[0]["ScoresID"]);
                    score_value = found_score_rows[0]["Score"].ToString();
                    score_note = found_score_rows[0]["ScoreNote"].ToString();
                }
                // #################### OpenLMS ####################

                // Use "99999" as the score for an exempt assignment
                // Use "99998" as the score for a late exempt assignment
                // Use "99997" as the score for a late included assignment
                // Use "99996" as the score for a missing exempt assignment
                // Use "99995" as the score for a missing included assignment
                // Use "99994" as the score for a handed in exempt assignment
                // Use "99993" as the score for a pending assignment
                // Use "99992" as the score for an incomplete assignment

                switch (score_value)
                {
                    // The switch compares the score text against the class's constant score codes;
                    // each coded case writes the constant back into Score and a short code into
                    // ScoreDisplay.
                    case ExemptScore:
                        #region Get Exempt Score
                        DataRow scorerow99999 = AssignmentScoreTable.NewRow();
                        scorerow99999["StuRefNum"] = stu_ref;
                        scorerow99999["ScoresID"] = score_id;
                        scorerow99999["CategoryID"] = cat_id;
                        scorerow99999["CategoryName"] = cat_name;
                        scorerow99999["AssignmentID"] = assignment_id;
                        // Copies the raw query value rather than a converted local, so the
                        // column's own DateTime conversion applies.
                        scorerow99999["AssignmentDate"] = SqlDataTable2.Rows[i]["AssignmentDate"];
                        scorerow99999["AssignmentDateOrder"] = assignment_date_order;
                        scorerow99999["AssignmentPoints"] = assignment_points;
                        scorerow99999["AssignmentWeight"] = assignment_weight;
                        scorerow99999["AssignmentWeightsCalculation"] = assignment_weights_calc;
                        scorerow99999["LowScoresToDrop"] = low_score_to_drop;
                        scorerow99999["IsExtraCredit"] = is_extra_credit;
                        scorerow99999["CategoryWeight"] = category_weight;
                        scorerow99999["DroppedAssignment"] = false;
                        scorerow99999["Score"] = ExemptScore;
                        scorerow99999["ScoreDisplay"] = "X";
                        scorerow99999["ScoreNote"] = score_note;
                        AssignmentScoreTable.Rows.Add(scorerow99999);
                        #endregion
                        break;
                    // Like the exempt, pending and incomplete cases, this row leaves
                    // AssignmentName unassigned, so that column is DBNull in the output.
                    case HandedIn_ExemptScore:
                        #region Get Handed in Exempt Score
                        DataRow scorerow99994 = AssignmentScoreTable.NewRow();
                        scorerow99994["StuRefNum"] = stu_ref;
                        scorerow99994["ScoresID"] = score_id;
                        scorerow99994["CategoryID"] = cat_id;
                        scorerow99994["CategoryName"] = cat_name;
                        scorerow99994["AssignmentID"] = assignment_id;
                        scorerow99994["AssignmentDate"] = SqlDataTable2.Rows[i]["AssignmentDate"];
                        scorerow99994["AssignmentDateOrder"] = assignment_date_order;
                        scorerow99994["AssignmentPoints"] = assignment_points;
                        scorerow99994["AssignmentWeight"] = assignment_weight;
                        scorerow99994["AssignmentWeightsCalculation"] = assignment_weights_calc;
                        scorerow99994["LowScoresToDrop"] = low_score_to_drop;
                        scorerow99994["IsExtraCredit"] = is_extra_credit;
                        scorerow99994["CategoryWeight"] = category_weight;
                        scorerow99994["DroppedAssignment"] = false;
                        scorerow99994["Score"] = HandedIn_ExemptScore;
                        scorerow99994["ScoreDisplay"] = "HI";
                        scorerow99994["ScoreNote"] = score_note;
                        AssignmentScoreTable.Rows.Add(scorerow99994);
                        #endregion
                        break;
                    // The late and missing cases, unlike the exempt one, also copy AssignmentName
                    // into the row.
                    case LateExemptScore:
                        #region Get LAte Exempt Score
                        DataRow scorerow99998 = AssignmentScoreTable.NewRow();
                        scorerow99998["StuRefNum"] = stu_ref;
                        scorerow99998["ScoresID"] = score_id;
                        scorerow99998["CategoryID"] = cat_id;
                        scorerow99998["CategoryName"] = cat_name;
                        scorerow99998["AssignmentID"] = assignment_id;
                        scorerow99998["AssignmentName"] = assignment_name;
                        scorerow99998["AssignmentDate"] = SqlDataTable2.Rows[i]["AssignmentDate"];
                        scorerow99998["AssignmentDateOrder"] = assignment_date_order;
                        scorerow99998["AssignmentPoints"] = assignment_points;
                        scorerow99998["AssignmentWeight"] = assignment_weight;
                        scorerow99998["AssignmentWeightsCalculation"] = assignment_weights_calc;
                        scorerow99998["LowScoresToDrop"] = low_score_to_drop;
                        scorerow99998["IsExtraCredit"] = is_extra_credit;
                        scorerow99998["CategoryWeight"] = category_weight;
                        scorerow99998["DroppedAssignment"] = false;
                        scorerow99998["Score"] = LateExemptScore;
                        scorerow99998["ScoreDisplay"] = "LX";
                        scorerow99998["ScoreNote"] = score_note;
                        AssignmentScoreTable.Rows.Add(scorerow99998);
                        #endregion
                        break;
                    case LateIncludedScore:
                        #region Get Late Included Score
                        DataRow scorerow99997 = AssignmentScoreTable.NewRow();
                        scorerow99997["StuRefNum"] = stu_ref;
                        scorerow99997["ScoresID"] = score_id;
                        scorerow99997["CategoryID"] = cat_id;
                        scorerow99997["CategoryName"] = cat_name;
                        scorerow99997["AssignmentID"] = assignment_id;
                        scorerow99997["AssignmentName"] = assignment_name;
                        scorerow99997["AssignmentDate"] = SqlDataTable2.Rows[i]["AssignmentDate"];
                        scorerow99997["AssignmentDateOrder"] = assignment_date_order;
                        scorerow99997["AssignmentPoints"] = assignment_points;
                        scorerow99997["AssignmentWeight"] = assignment_weight;
                        scorerow99997["AssignmentWeightsCalculation"] = assignment_weights_calc;
                        scorerow99997["LowScoresToDrop"] = low_score_to_drop;
                        scorerow99997["IsExtraCredit"] = is_extra_credit;
                        scorerow99997["CategoryWeight"] = category_weight;
                        scorerow99997["DroppedAssignment"] = false;
                        scorerow99997["Score"] = LateIncludedScore;
                        scorerow99997["ScoreDisplay"] = "LI";
                        scorerow99997["ScoreNote"] = score_note;
                        AssignmentScoreTable.Rows.Add(scorerow99997);
                        #endregion
                        break;
                    case MissingExemptScore:
                        #region Get Missing Exempt Score
                        DataRow scorerow99996 = AssignmentScoreTable.NewRow();
                        scorerow99996["StuRefNum"] = stu_ref;
                        scorerow99996["ScoresID"] = score_id;
                        scorerow99996["CategoryID"] = cat_id;
                        scorerow99996["CategoryName"] = cat_name;
                        scorerow99996["AssignmentID"] = assignment_id;
                        scorerow99996["AssignmentName"] = assignment_name;
                        scorerow99996["AssignmentDate"] = SqlDataTable2.Rows[i]["AssignmentDate"];
                        scorerow99996["AssignmentDateOrder"] = assignment_date_order;
                        scorerow99996["AssignmentPoints"] = assignment_points;
                        scorerow99996["AssignmentWeight"] = assignment_weight;
                        scorerow99996["AssignmentWeightsCalculation"] = assignment_weights_calc;
                        scorerow99996["LowScoresToDrop"] = low_score_to_drop;
                        scorerow99996["IsExtraCredit"] = is_extra_credit;
                        scorerow99996["CategoryWeight"] = category_weight;
                        scorerow99996["DroppedAssignment"] = false;
                        scorerow99996["Score"] = MissingExemptScore;
                        scorerow99996["ScoreDisplay"] = "M";
                        scorerow99996["ScoreNote"] = score_note;
                        AssignmentScoreTable.Rows.Add(scorerow99996);
                        #endregion
                        break;
                    case MissingIncludedScore:
                        #region Get Missing Included Score
                        DataRow scorerow99995 = AssignmentScoreTable.NewRow();
                        scorerow99995["StuRefNum"] = stu_ref;
                        scorerow99995["ScoresID"] = score_id;
                        scorerow99995["CategoryID"] = cat_id;
                        scorerow99995["CategoryName"] = cat_name;
                        scorerow99995["AssignmentID"] = assignment_id;
                        scorerow99995["AssignmentName"] = assignment_name;
                        scorerow99995["AssignmentDate"] = SqlDataTable2.Rows[i]["AssignmentDate"];
                        scorerow99995["AssignmentDateOrder"] = assignment_date_order;
                        scorerow99995["AssignmentPoints"] = assignment_points;
                        scorerow99995["AssignmentWeight"] = assignment_weight;
                        scorerow99995["AssignmentWeightsCalculation"] = assignment_weights_calc;
                        scorerow99995["LowScoresToDrop"] = low_score_to_drop;
                        scorerow99995["IsExtraCredit"] = is_extra_credit;
                        scorerow99995["CategoryWeight"] = category_weight;
                        scorerow99995["DroppedAssignment"] = false;
                        scorerow99995["Score"] = MissingIncludedScore;
                        scorerow99995["ScoreDisplay"] = "MI";
                        scorerow99995["ScoreNote"] = score_note;
                        AssignmentScoreTable.Rows.Add(scorerow99995);
                        #endregion
                        break;
                    // Pending and incomplete rows follow the same shape as the exempt row,
                    // differing only in the stored code and the display letter.
                    case PendingScore:
                        #region Get Pending Score
                        DataRow scorerow99993 = AssignmentScoreTable.NewRow();
                        scorerow99993["StuRefNum"] = stu_ref;
                        scorerow99993["ScoresID"] = score_id;
                        scorerow99993["CategoryID"] = cat_id;
                        scorerow99993["CategoryName"] = cat_name;
                        scorerow99993["AssignmentID"] = assignment_id;
                        scorerow99993["AssignmentDate"] = SqlDataTable2.Rows[i]["AssignmentDate"];
                        scorerow99993["AssignmentDateOrder"] = assignment_date_order;
                        scorerow99993["AssignmentPoints"] = assignment_points;
                        scorerow99993["AssignmentWeight"] = assignment_weight;
                        scorerow99993["AssignmentWeightsCalculation"] = assignment_weights_calc;
                        scorerow99993["LowScoresToDrop"] = low_score_to_drop;
                        scorerow99993["IsExtraCredit"] = is_extra_credit;
                        scorerow99993["CategoryWeight"] = category_weight;
                        scorerow99993["DroppedAssignment"] = false;
                        scorerow99993["Score"] = PendingScore;
                        scorerow99993["ScoreDisplay"] = "P";
                        scorerow99993["ScoreNote"] = score_note;
                        AssignmentScoreTable.Rows.Add(scorerow99993);
                        #endregion
                        break;
                    case IncompleteScore:
                        #region Get Incomplete Score
                        DataRow scorerow99992 = AssignmentScoreTable.NewRow();
                        scorerow99992["StuRefNum"] = stu_ref;
                        scorerow99992["ScoresID"] = score_id;
                        scorerow99992["CategoryID"] = cat_id;
                        scorerow99992["CategoryName"] = cat_name;
                        scorerow99992["AssignmentID"] = assignment_id;
                        scorerow99992["AssignmentDate"] = SqlDataTable2.Rows[i]["AssignmentDate"];
                        scorerow99992["AssignmentDateOrder"] = assignment_date_order;
                        scorerow99992["AssignmentPoints"] = assignment_points;
                        scorerow99992["AssignmentWeight"] = assignment_weight;
                        scorerow99992["AssignmentWeightsCalculation"] = assignment_weights_calc;
                        scorerow99992["LowScoresToDrop"] = low_score_to_drop;
                        scorerow99992["IsExtraCredit"] = is_extra_credit;
                        scorerow99992["CategoryWeight"] = category_weight;
                        scorerow99992["DroppedAssignment"] = false;
                        scorerow99992["Score"] = IncompleteScore;
                        scorerow99992["ScoreDisplay"] = "I";
                        scorerow99992["ScoreNote"] = score_note;
                        AssignmentScoreTable.Rows.Add(scorerow99992);
                        #endregion
                        break;
                    // Any other text, numeric scores included, is copied unchanged into both Score
                    // and ScoreDisplay.
                    default:
                        #region Get Normal Score
                        DataRow scorerow = AssignmentScoreTable.NewRow();
                        scorerow["StuRefNum"] = stu_ref;
                        scorerow["ScoresID"] = score_id;
                        scorerow["CategoryID"] = cat_id;
                        scorerow["CategoryName"] = cat_name;
                        scorerow["AssignmentID"] = assignment_id;
                        scorerow["AssignmentName"] = assignment_name;
                        scorerow["AssignmentDate"] = SqlDataTable2.Rows[i]["AssignmentDate"];
                        scorerow["AssignmentDateOrder"] = assignment_date_order;
                        scorerow["AssignmentPoints"] = assignment_points;
                        scorerow["AssignmentWeight"] = assignment_weight;
                        scorerow["AssignmentWeightsCalculation"] = assignment_weights_calc;
                        scorerow["LowScoresToDrop"] = low_score_to_drop;
                        scorerow["IsExtraCredit"] = is_extra_credit;
                        scorerow["CategoryWeight"] = category_weight;
                        scorerow["DroppedAssignment"] = false;
                        scorerow["Score"] = score_value;
                        scorerow["ScoreDisplay"] = score_value;
                        scorerow["ScoreNote"] = score_note;
                        AssignmentScoreTable.Rows.Add(scorerow);
                        #endregion
                        break;
                }
            }
            #endregion


            // The caller receives a detached table; nothing in this method writes back to the
            // database.
            return AssignmentScoreTable;
        }

        /// <summary>
        /// Counts the assignments stored under one category ID in the year and building's
        /// assignments table. The result is returned as a double, and is 0 when the category has
        /// none. Course, section and term are not checked.
        /// </summary>
        protected double GetCategoryAssignmentCount(string yearXXYY, MySql.Data.MySqlClient.MySqlConnection myConnection, int bldgNum, int category_id)
        {
            #region Get correct assignment table
            string tablename1 = "Gradebook_Assignments";

            string GradebookAssignmentsTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename(tablename1, yearXXYY, bldgNum);

            string sql = "";

            // Every AssignmentID is fetched and only the row count is used.
            sql = sql + "SELECT AssignmentID FROM " + GradebookAssignmentsTable + " ";

            sql = sql + "WHERE CategoryID = " + category_id.ToString() + "";

            sql = sql + ";";

            System.Data.DataTable SqlDataTable1 = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection);
            #endregion

            // Row count of the result: for example, three assignment rows in category 40 return
            // 3.0.
            return SqlDataTable1.Rows.Count;
        }

        /// <summary>
        /// Recomputes a category's CategoryPoints as the sum of AssignmentPoints over its
        /// assignments, then writes that total back with an UPDATE. Callers that add, remove or
        /// change assignments would call it afterward to keep the category total current.
        /// </summary>
        protected void UpdateCategoryPoints(string yearXXYY, MySql.Data.MySqlClient.MySqlConnection myConnection, int bldgNum, int category_id)
        {
            #region Get correct assignment table
            string tablename1 = "Gradebook_Assignments";
            string tablename2 = "Gradebook_Categories";

            string GradebookAssignmentsTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename(tablename1, yearXXYY, bldgNum);
            string GradebookCategoriesTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename(tablename2, yearXXYY, bldgNum);

            string sql = "";

            // IFNULL turns the NULL that SUM gives over no rows into 0, so the query always yields
            // one row and an empty category gets 0 points.
            sql = sql + "SELECT IFNULL(SUM(AssignmentPoints),0) AS TotalAssignmentPoints FROM " + GradebookAssignmentsTable + " ";

            sql = sql + "WHERE CategoryID = " + category_id.ToString() + "";

            sql = sql + ";";

            System.Data.DataTable SqlDataTable1 = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection);
            #endregion

            // Rows[0] is present because an aggregate without GROUP BY always returns one row; for
            // example, assignments of 10 and 20.5 points give 30.5.
            double total_assign_pts = System.Convert.ToDouble(SqlDataTable1.Rows[0]["TotalAssignmentPoints"]);

            #region Update Category Table Points
            sql = "";

            // The total is written as its default ToString text; an ID that matches no category
            // updates no rows.
            sql = sql + "UPDATE " + GradebookCategoriesTable + " SET CategoryPoints = " + total_assign_pts.ToString() + " ";

            sql = sql + "WHERE CategoryID = " + category_id.ToString() + ";";

            // RunNonQueryTransaction executes the UPDATE on the caller's connection; no value is
            // returned to the caller.
            SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(sql, myConnection);
            #endregion
        }
    }
}
