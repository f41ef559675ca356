/*
 * Reads and maintains gradebook data for one student, course section and grade term, in MySQL
 * tables whose names are built per school year and building by
 * SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename. GetAssignmentScoreInfo runs two
 * queries on the caller's connection: one lists the gradable items for the student, and one
 * fetches any stored scores for them. It then matches the two in memory and returns a DataTable
 * with one row per item, turning status scores into short display codes.
 * GetCategoryAssignmentCount counts a category's assignments. UpdateCategoryPoints rewrites a
 * category's stored CategoryPoints as the sum of its assignments' points, so that stored total
 * follows assignment changes only when this method is called. Every query splices integer
 * arguments into the SQL text and runs on the connection passed in.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI; 
using System.Web.Script.Serialization;
using System.Data;
using MySql.Data.MySqlClient;
using BririVio;


namespace ZENRETIX.Integration
{
    public partial class OpenLMS_in
    {

        #region  Assignment Scores

        /// <summary>
        /// Returns the row for one student, category and assignment in a course section and grade
        /// term, with any stored score attached. A category flagged IsSingleAssignmentCategory = 1
        /// has no assignment rows of its own. It is reported as a single item with AssignmentID 0,
        /// built from the category's own name, date, points and weight. The result has the 18
        /// columns defined below and is empty when nothing matches.
        /// </summary>
        protected DataTable GetAssignmentScoreInfo(string yearXXYY, MySql.Data.MySqlClient.MySqlConnection myConnection, int bldgNum, int course_number, int course_section_id, int grade_term_code, Int64 in_StuRefNum, int in_category_id, int in_assignment_id)
        {

            // Each name depends on yearXXYY and bldgNum, so the same call reads a different set of
            // physical tables for each school year and building. All five tables must come from
            // the same year and building for the joins below to line up.
            string Gradebook_Grades_Table_Name = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Grades", yearXXYY, bldgNum);
            string Gradebook_Scores_Table_Name = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Scores", yearXXYY, bldgNum);
            string Gradebook_Categories_Table_Name = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Categories", yearXXYY, bldgNum);
            string Gradebook_Assignments_Table_Name = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Assignments", yearXXYY, bldgNum);
            string Courses_Table_Name = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, bldgNum);

            // Fetches stored scores. The first half covers ordinary categories, joining scores to
            // their assignment by CategoryID and AssignmentID. The second half covers
            // single-assignment categories, where the score row is keyed to the category with
            // AssignmentID 0. That half also requires s.AssignmentID to equal in_assignment_id, so
            // it can only return rows when in_assignment_id is 0. UNION drops rows that are
            // identical in every selected column.
            DataTable dtScores = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT s.ScoresID , s.StuRefNum , s.CategoryID , s.AssignmentID , s.Score , s.ScoreNote " + "FROM " + Gradebook_Scores_Table_Name + " s " + "JOIN " + Gradebook_Assignments_Table_Name + " ass " + "ON ass.CategoryID = s.CategoryID " + "AND ass.AssignmentID = s.AssignmentID  " + "JOIN " + Gradebook_Categories_Table_Name + " cat " + "ON cat.CategoryID = ass.CategoryID " + "JOIN " + Courses_Table_Name + " c " + "ON c.CourseNum = cat.CourseNumber " + "WHERE c.UserCourseID = " + course_number.ToString() + " " + "AND cat.SectionID = " + course_section_id.ToString() + " " + "AND cat.GradeTermCode = " + grade_term_code.ToString() + " " + "AND cat.IsSingleAssignmentCategory = 0 " + "AND s.StuRefNum = " + in_StuRefNum.ToString() + " " + "AND s.CategoryID = " + in_category_id.ToString() + " " + "AND s.AssignmentID = " + in_assignment_id.ToString() + " " + "UNION " + "SELECT s.ScoresID , s.StuRefNum , s.CategoryID , s.AssignmentID , s.Score , s.ScoreNote " + "FROM " + Gradebook_Scores_Table_Name + " s " + "JOIN " + Gradebook_Categories_Table_Name + " cat " + "ON cat.CategoryID = s.CategoryID " + "AND s.AssignmentID = 0 " + "JOIN " + Courses_Table_Name + " c " + "ON c.CourseNum = cat.CourseNumber " + "WHERE c.UserCourseID = " + course_number.ToString() + " " + "AND cat.SectionID = " + course_section_id.ToString() + " " + "AND cat.GradeTermCode = " + grade_term_code.ToString() + " " + "AND cat.IsSingleAssignmentCategory = 1 " + "AND s.StuRefNum = " + in_StuRefNum.ToString() + " " + "AND s.CategoryID = " + in_category_id.ToString() + " " + "AND s.AssignmentID = " + in_assignment_id.ToString() + " " + ";", myConnection);

            // The result table is built by hand so that every column has a fixed type, whether or
            // not a score exists. Callers read the columns by these names.
            DataTable dtGradeRecords = new DataTable();

            DataColumn workCol = new DataColumn();

            workCol = new System.Data.DataColumn();
            // Types are looked up by their full name strings. Type.GetType returns null for a
            // misspelled name, so these strings must stay exact.
            workCol.DataType = System.Type.GetType("System.Int64");
            workCol.ColumnName = "StuRefNum";
            dtGradeRecords.Columns.Add(workCol);

            workCol = new System.Data.DataColumn();
            workCol.DataType = System.Type.GetType("System.Int32");
            workCol.ColumnName = "ScoresID";
            dtGradeRecords.Columns.Add(workCol);

            workCol = new System.Data.DataColumn();
            workCol.DataType = System.Type.GetType("System.Int32");
            workCol.ColumnName = "CategoryID";
            dtGradeRecords.Columns.Add(workCol);

            workCol = new System.Data.DataColumn();
            workCol.DataType = System.Type.GetType("System.String");
            workCol.ColumnName = "CategoryName";
            dtGradeRecords.Columns.Add(workCol);

            workCol = new System.Data.DataColumn();
            workCol.DataType = System.Type.GetType("System.Int32");
            workCol.ColumnName = "AssignmentID";
            dtGradeRecords.Columns.Add(workCol);

            workCol = new System.Data.DataColumn();
            workCol.DataType = System.Type.GetType("System.String");
            workCol.ColumnName = "AssignmentName";
            dtGradeRecords.Columns.Add(workCol);

            workCol = new System.Data.DataColumn();
            // The query returns AssignmentDate as text formatted month/day/year. That text is
            // converted to DateTime when it is stored into this column, so it must parse as a
            // date.
            workCol.DataType = System.Type.GetType("System.DateTime");
            workCol.ColumnName = "AssignmentDate";
            dtGradeRecords.Columns.Add(workCol);

            workCol = new System.Data.DataColumn();
            // AssignmentPoints, AssignmentWeight and CategoryWeight are copied unchanged from the
            // item query. For a single-assignment category they hold the category's own points and
            // weight.
            workCol.DataType = System.Type.GetType("System.Double");
            workCol.ColumnName = "AssignmentPoints";
            dtGradeRecords.Columns.Add(workCol);

            workCol = new System.Data.DataColumn();
            workCol.DataType = System.Type.GetType("System.Double");
            workCol.ColumnName = "AssignmentWeight";
            dtGradeRecords.Columns.Add(workCol);

            workCol = new System.Data.DataColumn();
            workCol.DataType = System.Type.GetType("System.Int32");
            // Holds the category's AssignmentWeights value, renamed by the query to
            // AssignmentWeightsCalculation.
            workCol.ColumnName = "AssignmentWeightsCalculation";
            dtGradeRecords.Columns.Add(workCol);

            workCol = new System.Data.DataColumn();
            workCol.DataType = System.Type.GetType("System.Int32");
            // LowScoresToDrop is copied from the category. This method does not apply it, and
            // every row it writes has DroppedAssignment set to false.
            workCol.ColumnName = "LowScoresToDrop";
            dtGradeRecords.Columns.Add(workCol);

            workCol = new System.Data.DataColumn();
            workCol.DataType = System.Type.GetType("System.Boolean");
            workCol.ColumnName = "IsExtraCredit";
            dtGradeRecords.Columns.Add(workCol);

            workCol = new System.Data.DataColumn();
            workCol.DataType = System.Type.GetType("System.Double");
            workCol.ColumnName = "CategoryWeight";
            dtGradeRecords.Columns.Add(workCol);

            workCol = new System.Data.DataColumn();
            workCol.DataType = System.Type.GetType("System.Boolean");
            workCol.ColumnName = "DroppedAssignment";
            dtGradeRecords.Columns.Add(workCol);

            workCol = new System.Data.DataColumn();
            workCol.DataType = System.Type.GetType("System.String");
            // AssignmentDateOrder keeps the raw database date as text, separate from the formatted
            // AssignmentDate, so rows can still be ordered chronologically.
            workCol.ColumnName = "AssignmentDateOrder";
            dtGradeRecords.Columns.Add(workCol);

            workCol = new System.Data.DataColumn();
            workCol.DataType = System.Type.GetType("System.String");
            // Score is a string so that numeric scores and the status score constants can share
            // one column. It is empty when the student has no stored score.
            workCol.ColumnName = "Score";
            dtGradeRecords.Columns.Add(workCol);

            workCol = new System.Data.DataColumn();
            workCol.DataType = System.Type.GetType("System.String");
            // ScoreDisplay is what gets shown. It is a short code for status scores and the raw
            // Score text otherwise.
            workCol.ColumnName = "ScoreDisplay";
            dtGradeRecords.Columns.Add(workCol);

            workCol = new System.Data.DataColumn();
            workCol.DataType = System.Type.GetType("System.String");
            workCol.ColumnName = "ScoreNote";
            dtGradeRecords.Columns.Add(workCol);


            // Determine all the grades for this student / course / quarter.
            DataTable dtScoreRecords = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT g.StuRefNum , " +
                                                                                            "cat.CategoryID , " +
                                                                                            "cat.CategoryName , " +
                                                                                            "ass.AssignmentID , " +
                                                                                            "ass.AssignmentName , " +
                                                                                            "Date_Format(ass.AssignmentDate, '%m/%d/%Y') AS AssignmentDate , " +
                                                                                            "ass.AssignmentPoints , " +
                                                                                            "ass.AssignmentWeight , " +
                                                                                            "cat.AssignmentWeights AS AssignmentWeightsCalculation , " +
                                                                                            "cat.LowScoresToDrop , " +
                                                                                            "cat.IsExtraCredit , " +
                                                                                            "cat.CategoryWeight , " +
                                                                                            "ass.AssignmentDate AS AssignmentDateOrder , " +
                                                                                            "cat.SortOrder AS CategorySortOrder , " +
                                                                                            "ass.SortOrder AS AssignmentSortOrder " +
                                                                                        "FROM " + Gradebook_Grades_Table_Name + " g " +
                                                                                        "JOIN " + Gradebook_Categories_Table_Name + " cat " +
                                                                                        "ON g.CourseNumber = cat.CourseNumber " +
                                                                                        "AND g.SectionID = cat.SectionID " +
                                                                                        "JOIN " + Gradebook_Assignments_Table_Name + " ass " +
                                                                                        "ON cat.CategoryID = ass.CategoryID " +
                                                                                        "JOIN " + Courses_Table_Name + " c " +
                                                                                        "ON c.CourseNum = cat.CourseNumber " +
                                                                                        "WHERE c.UserCourseID = " + course_number.ToString() + " " +
                                                                                        "AND cat.SectionID = " + course_section_id.ToString() + " " +
                                                                                        "AND cat.GradeTermCode = " + grade_term_code.ToString() + " " +
                                                                                        "AND cat.IsSingleAssignmentCategory = 0 " +
                                                                                        "AND g.StuRefNum = " + in_StuRefNum.ToString() + " " +
                                                                                        "AND cat.CategoryID = " + in_category_id.ToString() + " " +
                                                                                        "AND ass.AssignmentID = " + in_assignment_id.ToString() + " " +
                                                                                        "UNION " +
                                                                                        "SELECT g.StuRefNum , " +
                                                                                            "cat.CategoryID , " +
                                                                                            "cat.CategoryName , " +
                                                                                            "0 AS AssignmentID , " +
                                                                                            "cat.CategoryName AS AssignmentName , " +
                                                                                            "Date_Format(cat.CategoryDate, '%m/%d/%Y') AS AssignmentDate , " +
                                                                                            "cat.CategoryPoints AS AssignmentPoints , " +
                                                                                            "cat.CategoryWeight AS AssignmentWeight , " +
                                                                                            "cat.AssignmentWeights AS AssignmentWeightsCalculation , " +
                                                                                            "cat.LowScoresToDrop , " +
                                                                                            "cat.IsExtraCredit , " +
                                                                                            "cat.CategoryWeight , " +
                                                                                            "cat.CategoryDate AS AssignmentDateOrder , " +
                                                                                            "cat.SortOrder AS CategorySortOrder , " +
                                                                                            "0 AS AssignmentSortOrder " +
                                                                                        "FROM " + Gradebook_Grades_Table_Name + " g " +
                                                                                        "JOIN " + Gradebook_Categories_Table_Name + " cat " +
                                                                                        "ON g.CourseNumber = cat.CourseNumber " +
                                                                                        "AND g.SectionID = cat.SectionID " +
                                                                                        "JOIN " + Courses_Table_Name + " c " +
                                                                                        "ON c.CourseNum = cat.CourseNumber " +
                                                                                        "WHERE c.UserCourseID = " + course_number.ToString() + " " +
                                                                                        "AND cat.SectionID = " + course_section_id.ToString() + " " +
                                                                                        "AND cat.GradeTermCode = " + grade_term_code.ToString() + " " +
                                                                                        "AND cat.IsSingleAssignmentCategory = 1 " +
                                                                                        "AND g.StuRefNum = " + in_StuRefNum.ToString() + " " +
                                                                                        "AND cat.CategoryID = " + in_category_id.ToString() + " " +
                                                                                        "AND 0 = " + in_assignment_id.ToString() + " " +
                                                                                        "ORDER BY StuRefNum, CategorySortOrder ASC, CategoryID, AssignmentSortOrder, AssignmentDateOrder;", myConnection);

            // dtScoreRecords holds the items the student is graded on, reached through the Grades
            // table for the same course and section. Its first half lists real assignments in
            // ordinary categories; its second half adds one item per single-assignment category,
            // only when in_assignment_id is 0. For example, category 5 with in_assignment_id 7
            // yields assignment 7 of category 5, if it exists. A single-assignment category with
            // in_assignment_id 0 yields one item with AssignmentID 0. Rows come sorted by student,
            // category sort order, category, assignment sort order and date.
            for (int i = 0; i < dtScoreRecords.Rows.Count; i++)
            {
                Int64 StuRefNum = Convert.ToInt64(dtScoreRecords.Rows[i]["StuRefNum"]);
                int CategoryID = Convert.ToInt32(dtScoreRecords.Rows[i]["CategoryID"]);
                int AssignmentID = Convert.ToInt32(dtScoreRecords.Rows[i]["AssignmentID"]);
                string CategoryName = dtScoreRecords.Rows[i]["CategoryName"].ToString();
                string AssignmentName = dtScoreRecords.Rows[i]["AssignmentName"].ToString();
                // This string is not used below. Each branch copies the original cell value into
                // AssignmentDate.
                string AssignmentDate = dtScoreRecords.Rows[i]["AssignmentDate"].ToString();
                double AssignmentPoints = Convert.ToDouble(dtScoreRecords.Rows[i]["AssignmentPoints"]);
                double AssignmentWeight = Convert.ToDouble(dtScoreRecords.Rows[i]["AssignmentWeight"]);
                int AssignmentWeightsCalculation = Convert.ToInt32(dtScoreRecords.Rows[i]["AssignmentWeightsCalculation"]);
                int LowScoresToDrop = Convert.ToInt32(dtScoreRecords.Rows[i]["LowScoresToDrop"]);
                bool IsExtraCredit = Convert.ToBoolean(dtScoreRecords.Rows[i]["IsExtraCredit"]);
                double CategoryWeight = Convert.ToDouble(dtScoreRecords.Rows[i]["CategoryWeight"]);
                string AssignmentDateOrder = dtScoreRecords.Rows[i]["AssignmentDateOrder"].ToString();
                // These defaults stand when no stored score matches. An unscored item then reaches
                // the default branch with an empty Score and ScoresID 0.
                int ScoresID = 0;
                string Score = "";
                string ScoreNote = "";

                // Matches the item to its stored score in memory. For student 1001, category 5 and
                // assignment 7 the filter reads "StuRefNum = 1001 AND CategoryID = 5 AND
                // AssignmentID = 7". All three values are integers, so no quoting is needed.
                DataRow[] dr = dtScores.Select("StuRefNum = " + StuRefNum.ToString() + " AND CategoryID = " + CategoryID.ToString() + " AND AssignmentID = " + AssignmentID.ToString());

                // Only the first matching score row is used. A database NULL in Score or ScoreNote
                // becomes an empty string through ToString.
                if (dr.Length > 0)
                {
                    ScoresID = Convert.ToInt32(dr[0]["ScoresID"]);
                    Score = dr[0]["Score"].ToString();
                    ScoreNote = dr[0]["ScoreNote"].ToString();
                }

                
                // Compares the stored score text exactly against the class's status score
                // constants. Each status gets its own display code, and anything else, including
                // numbers and the empty string, falls to the default branch. Each branch fills the
                // same columns apart from Score, ScoreDisplay and in some cases AssignmentName.
                switch (Score)
                {
                    // An exempt score is shown as "X". This branch does not set AssignmentName, so
                    // that column stays DBNull in the returned row.
                    case ExemptScore:
                        {
                            DataRow workRow = dtGradeRecords.NewRow();

                            workRow["StuRefNum"] = StuRefNum;
                            workRow["ScoresID"] = ScoresID;
                            workRow["CategoryID"] = CategoryID;
                            workRow["CategoryName"] = CategoryName;
                            workRow["AssignmentID"] = AssignmentID;
                            workRow["AssignmentDate"] = dtScoreRecords.Rows[i]["AssignmentDate"];
                            workRow["AssignmentDateOrder"] = AssignmentDateOrder;
                            workRow["AssignmentPoints"] = AssignmentPoints;
                            workRow["AssignmentWeight"] = AssignmentWeight;
                            workRow["AssignmentWeightsCalculation"] = AssignmentWeightsCalculation;
                            workRow["LowScoresToDrop"] = LowScoresToDrop;
                            workRow["IsExtraCredit"] = IsExtraCredit;
                            workRow["CategoryWeight"] = CategoryWeight;
                            workRow["DroppedAssignment"] = false;
                            workRow["Score"] = ExemptScore;
                            workRow["ScoreDisplay"] = "X";
                            workRow["ScoreNote"] = ScoreNote;

                            dtGradeRecords.Rows.Add(workRow);
                        }
                        break;

                    // A handed-in exempt score is shown as "HI". As in the exempt branch,
                    // AssignmentName is not set and stays DBNull.
                    case HandedIn_ExemptScore:
                        {
                            DataRow workRow = dtGradeRecords.NewRow();

                            workRow["StuRefNum"] = StuRefNum;
                            workRow["ScoresID"] = ScoresID;
                            workRow["CategoryID"] = CategoryID;
                            workRow["CategoryName"] = CategoryName;
                            workRow["AssignmentID"] = AssignmentID;
                            workRow["AssignmentDate"] = dtScoreRecords.Rows[i]["AssignmentDate"];
                            workRow["AssignmentDateOrder"] = AssignmentDateOrder;
                            workRow["AssignmentPoints"] = AssignmentPoints;
                            workRow["AssignmentWeight"] = AssignmentWeight;
                            workRow["AssignmentWeightsCalculation"] = AssignmentWeightsCalculation;
                            workRow["LowScoresToDrop"] = LowScoresToDrop;
                            workRow["IsExtraCredit"] = IsExtraCredit;
                            workRow["CategoryWeight"] = CategoryWeight;
                            workRow["DroppedAssignment"] = false;
                            workRow["Score"] = HandedIn_ExemptScore;
                            workRow["ScoreDisplay"] = "HI";
                            workRow["ScoreNote"] = ScoreNote;

                            dtGradeRecords.Rows.Add(workRow);
                        }
                        break;

                    // A late exempt score is shown as "LX". This branch does copy AssignmentName.
                    case LateExemptScore:
                        {
                            DataRow workRow = dtGradeRecords.NewRow();

                            workRow["StuRefNum"] = StuRefNum;
                            workRow["ScoresID"] = ScoresID;
                            workRow["CategoryID"] = CategoryID;
                            workRow["CategoryName"] = CategoryName;
                            workRow["AssignmentID"] = AssignmentID;
                            workRow["AssignmentName"] = AssignmentName;
                            workRow["AssignmentDate"] = dtScoreRecords.Rows[i]["AssignmentDate"];
                            workRow["AssignmentDateOrder"] = AssignmentDateOrder;
                            workRow["AssignmentPoints"] = AssignmentPoints;
                            workRow["AssignmentWeight"] = AssignmentWeight;
                            workRow["AssignmentWeightsCalculation"] = AssignmentWeightsCalculation;
                            workRow["LowScoresToDrop"] = LowScoresToDrop;
                            workRow["IsExtraCredit"] = IsExtraCredit;
                            workRow["CategoryWeight"] = CategoryWeight;
                            workRow["DroppedAssignment"] = false;
                            workRow["Score"] = LateExemptScore;
                            workRow["ScoreDisplay"] = "LX";
                            workRow["ScoreNote"] = ScoreNote;

                            dtGradeRecords.Rows.Add(workRow);
                        }
                        break;

                    // A late included score is shown as "LI", with AssignmentName copied.
                    case LateIncludedScore:
                        {
                            DataRow workRow = dtGradeRecords.NewRow();

                            workRow["StuRefNum"] = StuRefNum;
                            workRow["ScoresID"] = ScoresID;
                            workRow["CategoryID"] = CategoryID;
                            workRow["CategoryName"] = CategoryName;
                            workRow["AssignmentID"] = AssignmentID;
                            workRow["AssignmentName"] = AssignmentName;
                            workRow["AssignmentDate"] = dtScoreRecords.Rows[i]["AssignmentDate"];
                            workRow["AssignmentDateOrder"] = AssignmentDateOrder;
                            workRow["AssignmentPoints"] = AssignmentPoints;
                            workRow["AssignmentWeight"] = AssignmentWeight;
                            workRow["AssignmentWeightsCalculation"] = AssignmentWeightsCalculation;
                            workRow["LowScoresToDrop"] = LowScoresToDrop;
                            workRow["IsExtraCredit"] = IsExtraCredit;
                            workRow["CategoryWeight"] = CategoryWeight;
                            workRow["DroppedAssignment"] = false;
                            workRow["Score"] = LateIncludedScore;
                            workRow["ScoreDisplay"] = "LI";
                            workRow["ScoreNote"] = ScoreNote;

                            dtGradeRecords.Rows.Add(workRow);
                        }
                        break;

                    // A missing exempt score is shown as "M", with AssignmentName copied.
                    case MissingExemptScore:
                        {
                            DataRow workRow = dtGradeRecords.NewRow();

                            workRow["StuRefNum"] = StuRefNum;
                            workRow["ScoresID"] = ScoresID;
                            workRow["CategoryID"] = CategoryID;
                            workRow["CategoryName"] = CategoryName;
                            workRow["AssignmentID"] = AssignmentID;
                            workRow["AssignmentName"] = AssignmentName;
                            workRow["AssignmentDate"] = dtScoreRecords.Rows[i]["AssignmentDate"];
                            workRow["AssignmentDateOrder"] = AssignmentDateOrder;
                            workRow["AssignmentPoints"] = AssignmentPoints;
                            workRow["AssignmentWeight"] = AssignmentWeight;
                            workRow["AssignmentWeightsCalculation"] = AssignmentWeightsCalculation;
                            workRow["LowScoresToDrop"] = LowScoresToDrop;
                            workRow["IsExtraCredit"] = IsExtraCredit;
                            workRow["CategoryWeight"] = CategoryWeight;
                            workRow["DroppedAssignment"] = false;
                            workRow["Score"] = MissingExemptScore;
                            workRow["ScoreDisplay"] = "M";
                            workRow["ScoreNote"] = ScoreNote;

                            dtGradeRecords.Rows.Add(workRow);
                        }
                        break;

                    // A missing included score is shown as "MI", with AssignmentName copied.
                    case MissingIncludedScore:
                        {
                            DataRow workRow = dtGradeRecords.NewRow();

                            workRow["StuRefNum"] = StuRefNum;
                            workRow["ScoresID"] = ScoresID;
                            workRow["CategoryID"] = CategoryID;
                            workRow["CategoryName"] = CategoryName;
                            workRow["AssignmentID"] = AssignmentID;
                            workRow["AssignmentName"] = AssignmentName;
                            workRow["AssignmentDate"] = dtScoreRecords.Rows[i]["AssignmentDate"];
                            workRow["AssignmentDateOrder"] = AssignmentDateOrder;
                            workRow["AssignmentPoints"] = AssignmentPoints;
                            workRow["AssignmentWeight"] = AssignmentWeight;
                            workRow["AssignmentWeightsCalculation"] = AssignmentWeightsCalculation;
                            workRow["LowScoresToDrop"] = LowScoresToDrop;
                            workRow["IsExtraCredit"] = IsExtraCredit;
                            workRow["CategoryWeight"] = CategoryWeight;
                            workRow["DroppedAssignment"] = false;
                            workRow["Score"] = MissingIncludedScore;
                            workRow["ScoreDisplay"] = "MI";
                            workRow["ScoreNote"] = ScoreNote;

                            dtGradeRecords.Rows.Add(workRow);
                        }
                        break;

                    // A pending score is shown as "P". AssignmentName is not set and stays DBNull.
                    case PendingScore:
                        {
                            DataRow workRow = dtGradeRecords.NewRow();

                            workRow["StuRefNum"] = StuRefNum;
                            workRow["ScoresID"] = ScoresID;
                            workRow["CategoryID"] = CategoryID;
                            workRow["CategoryName"] = CategoryName;
                            workRow["AssignmentID"] = AssignmentID;
                            workRow["AssignmentDate"] = dtScoreRecords.Rows[i]["AssignmentDate"];
                            workRow["AssignmentDateOrder"] = AssignmentDateOrder;
                            workRow["AssignmentPoints"] = AssignmentPoints;
                            workRow["AssignmentWeight"] = AssignmentWeight;
                            workRow["AssignmentWeightsCalculation"] = AssignmentWeightsCalculation;
                            workRow["LowScoresToDrop"] = LowScoresToDrop;
                            workRow["IsExtraCredit"] = IsExtraCredit;
                            workRow["CategoryWeight"] = CategoryWeight;
                            workRow["DroppedAssignment"] = false;
                            workRow["Score"] = PendingScore;
                            workRow["ScoreDisplay"] = "P";
                            workRow["ScoreNote"] = ScoreNote;

                            dtGradeRecords.Rows.Add(workRow);
                        }
                        break;

                    // An incomplete score is shown as "I". AssignmentName is not set and stays
                    // DBNull.
                    case IncompleteScore:
                        {
                            DataRow workRow = dtGradeRecords.NewRow();

                            workRow["StuRefNum"] = StuRefNum;
                            workRow["ScoresID"] = ScoresID;
                            workRow["CategoryID"] = CategoryID;
                            workRow["CategoryName"] = CategoryName;
                            workRow["AssignmentID"] = AssignmentID;
                            workRow["AssignmentDate"] = dtScoreRecords.Rows[i]["AssignmentDate"];
                            workRow["AssignmentDateOrder"] = AssignmentDateOrder;
                            workRow["AssignmentPoints"] = AssignmentPoints;
                            workRow["AssignmentWeight"] = AssignmentWeight;
                            workRow["AssignmentWeightsCalculation"] = AssignmentWeightsCalculation;
                            workRow["LowScoresToDrop"] = LowScoresToDrop;
                            workRow["IsExtraCredit"] = IsExtraCredit;
                            workRow["CategoryWeight"] = CategoryWeight;
                            workRow["DroppedAssignment"] = false;
                            workRow["Score"] = IncompleteScore;
                            workRow["ScoreDisplay"] = "I";
                            workRow["ScoreNote"] = ScoreNote;

                            dtGradeRecords.Rows.Add(workRow);
                        }
                        break;

                    // Numeric scores and unscored items land here. ScoreDisplay repeats the stored
                    // text, so a score of "18.5" displays as "18.5" and an unscored item displays
                    // as an empty string.
                    default:
                        {
                            DataRow workRow = dtGradeRecords.NewRow();

                            workRow["StuRefNum"] = StuRefNum;
                            workRow["ScoresID"] = ScoresID;
                            workRow["CategoryID"] = CategoryID;
                            workRow["CategoryName"] = CategoryName;
                            workRow["AssignmentID"] = AssignmentID;
                            workRow["AssignmentName"] = AssignmentName;
                            workRow["AssignmentDate"] = dtScoreRecords.Rows[i]["AssignmentDate"];
                            workRow["AssignmentDateOrder"] = AssignmentDateOrder;
                            workRow["AssignmentPoints"] = AssignmentPoints;
                            workRow["AssignmentWeight"] = AssignmentWeight;
                            workRow["AssignmentWeightsCalculation"] = AssignmentWeightsCalculation;
                            workRow["LowScoresToDrop"] = LowScoresToDrop;
                            workRow["IsExtraCredit"] = IsExtraCredit;
                            workRow["CategoryWeight"] = CategoryWeight;
                            workRow["DroppedAssignment"] = false;
                            workRow["Score"] = Score;
                            workRow["ScoreDisplay"] = Score;
                            workRow["ScoreNote"] = ScoreNote;

                            dtGradeRecords.Rows.Add(workRow);
                        }
                        break;
                }
            }

            // Rows keep the query's sort order. The table is empty when the student has no Grades
            // row for the course and section, or when the category or assignment does not match.
            return dtGradeRecords;
            }

        /// <summary>
        /// Counts the assignment rows stored under category_id by fetching their IDs and counting
        /// the returned rows. It returns 0 for a category with no assignments, such as a
        /// single-assignment category, and converts the integer count to double for the caller.
        /// </summary>
        protected double GetCategoryAssignmentCount(string yearXXYY, MySql.Data.MySqlClient.MySqlConnection myConnection, int bldgNum, int category_id)
        {

            string Gradebook_Assignments_Table_Name = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Assignments", yearXXYY, bldgNum);

            // Only AssignmentID is selected, because just the number of rows matters.
            DataTable dtAssignments = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT AssignmentID " +
                                                                                                  "FROM " + Gradebook_Assignments_Table_Name + " " +
                                                                                                  "WHERE CategoryID = " + category_id.ToString() + ";", myConnection);

            return dtAssignments.Rows.Count;

        }

        /// <summary>
        /// Recomputes a category's CategoryPoints as the total of its assignments' AssignmentPoints
        /// and writes it back. For example, assignments worth 10, 20 and 15.5 set CategoryPoints to
        /// 45.5. A category with no assignments gets 0.
        /// </summary>
        protected void UpdateCategoryPoints(string yearXXYY, MySql.Data.MySqlClient.MySqlConnection myConnection, int bldgNum, int category_id)
        {

            string Gradebook_Assignments_Table_Name = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Assignments", yearXXYY, bldgNum);
            string Gradebook_Categories_Table_Name = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Categories", yearXXYY, bldgNum);

            // SUM over no rows yields NULL, and IFNULL turns that into 0. Because this is an
            // aggregate query, it returns exactly one row even for an empty category, so Rows[0]
            // below is always present.
            DataTable dtAssignments = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT IFNULL(SUM(AssignmentPoints),0) AS TotalAssignmentPoints " +
                                                                                                  "FROM " + Gradebook_Assignments_Table_Name + " " +
                                                                                                  "WHERE CategoryID = " + category_id.ToString() + ";", myConnection);

            // The total is read as a double so that fractional points such as 15.5 are kept.
            double i_total_assignment_points = Convert.ToDouble(dtAssignments.Rows[0]["TotalAssignmentPoints"]);

            // The computed total is written into the UPDATE as text, together with the category
            // ID. Only the category matching category_id is changed.
            SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("UPDATE " + Gradebook_Categories_Table_Name + " SET CategoryPoints = " + i_total_assignment_points.ToString() + " " +
                                                                            "WHERE CategoryID = " + category_id.ToString() + ";", myConnection);
        }

        #endregion
    }
}
