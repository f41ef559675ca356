/*
 * Builds the Google Classroom export data from the gradebook tables and hands the resulting file
 * back to the browser. GetAssignmentScoreInfo reads one student's score for one category and
 * assignment from year- and building-specific tables, and turns it into a fixed 18-column row with
 * a short display code. ChangesMadeInZENRETIXFile combines two class-level tables into one
 * delimited file at the path GetExportPathAndFilename returns. btn_print_results_Click then
 * streams that same file as a download. sWriteToErrorLogFile appends lines to a log folder kept
 * per database, and CleanEmojiOut reduces names to plain ASCII text with tags stripped.
 */
using FileHelpers;
using FileHelpers.Dynamic;
using SolviVex;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Web.Hosting;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml.Linq;
using ListItem = System.Web.UI.WebControls.ListItem;

namespace ZENRETIX
{
    /// <summary>
    /// Integrations / Google Classroom / google_classroom_out.aspx
    /// </summary>
    public partial class google_classroom_out : System.Web.UI.Page
    {
        /// <summary>
        /// Resolves four table names for the year and building, then runs two queries: one for the
        /// stored scores and one for the base assignment info. Each base row then gets its score
        /// looked up in memory and is copied into dt_return. Every base row adds exactly one output
        /// row, so the base query alone decides which rows exist. An assignment with no stored
        /// score still appears, with ScoresID 0 and an empty Score.
        /// </summary>
        protected DataTable GetAssignmentScoreInfo(string yearXXYY, MySqlConnection myConnection, int bldgNum, int course_number, int course_section_id, int grade_term_code, Int64 in_StuRefNum,
            int in_category_id, int in_assignment_id)
        {
            // The table names depend on both the year and the building number, so the same course
            // and section numbers in another building read different tables.
            string tableRaw__Grades = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Grades", yearXXYY, bldgNum);
            string tableRaw__Scores = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Scores", yearXXYY, bldgNum);
            string tableRaw__Categories = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Categories", yearXXYY, bldgNum);
            string tableRaw__Assignments = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Assignments", yearXXYY, bldgNum);

            // The first half of the UNION covers multi-assignment categories
            // (IsSingleAssignmentCategory = 0), where a score must join a real assignment row. The
            // second half covers single-assignment categories, whose scores are stored with
            // AssignmentID 0 and join the category directly. The second half also requires
            // s.AssignmentID to equal in_assignment_id, so it can only match when the caller
            // passes 0. For example, in_assignment_id = 5 yields rows from the first half only.
            DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT s.ScoresID , s.StuRefNum , s.CategoryID , s.AssignmentID , s.Score , s.ScoreNote FROM " + tableRaw__Scores + " s JOIN " + tableRaw__Assignments + " ass ON ass.CategoryID = s.CategoryID AND ass.AssignmentID = s.AssignmentID JOIN " + tableRaw__Categories + " cat ON cat.CategoryID = ass.CategoryID WHERE cat.CourseNumber = " + course_number.ToString() + " AND cat.SectionID = " + course_section_id.ToString() + " AND cat.GradeTermCode = " + grade_term_code.ToString() + " AND cat.IsSingleAssignmentCategory = 0 AND s.StuRefNum = " + in_StuRefNum.ToString() + " AND s.CategoryID = " + in_category_id.ToString() + " AND s.AssignmentID = " + in_assignment_id.ToString() + " UNION SELECT s.ScoresID , s.StuRefNum , s.CategoryID , s.AssignmentID , s.Score , s.ScoreNote FROM " + tableRaw__Scores + " s JOIN " + tableRaw__Categories + " cat ON cat.CategoryID = s.CategoryID AND s.AssignmentID = 0 WHERE cat.CourseNumber = " + course_number.ToString() + " AND cat.SectionID = " + course_section_id.ToString() + " AND cat.GradeTermCode = " + grade_term_code.ToString() + " AND cat.IsSingleAssignmentCategory = 1 AND s.StuRefNum = " + in_StuRefNum.ToString() + " AND s.CategoryID = " + in_category_id.ToString() + " AND s.AssignmentID = " + in_assignment_id.ToString() + " ;", myConnection);

            // Result schema: 18 columns filled per base row below. Score and ScoreDisplay are
            // strings so that numeric scores and special score codes can share one column.
            DataTable dt_return = new DataTable();

            DataColumn myDataColumn = new DataColumn();
            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.Int64");
            myDataColumn.ColumnName = "StuRefNum";
            dt_return.Columns.Add(myDataColumn);
            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.Int32");
            myDataColumn.ColumnName = "ScoresID";
            dt_return.Columns.Add(myDataColumn);
            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.Int32");
            myDataColumn.ColumnName = "CategoryID";
            dt_return.Columns.Add(myDataColumn);
            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "CategoryName";
            dt_return.Columns.Add(myDataColumn);
            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.Int32");
            myDataColumn.ColumnName = "AssignmentID";
            dt_return.Columns.Add(myDataColumn);
            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "AssignmentName";
            dt_return.Columns.Add(myDataColumn);
            myDataColumn = new DataColumn();
            // The base query returns AssignmentDate already formatted as mm/dd/yyyy text, and that
            // value is assigned straight into this DateTime column.
            myDataColumn.DataType = System.Type.GetType("System.DateTime");
            myDataColumn.ColumnName = "AssignmentDate";
            dt_return.Columns.Add(myDataColumn);
            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.Double");
            myDataColumn.ColumnName = "AssignmentPoints";
            dt_return.Columns.Add(myDataColumn);
            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.Double");
            myDataColumn.ColumnName = "AssignmentWeight";
            dt_return.Columns.Add(myDataColumn);
            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.Int32");
            myDataColumn.ColumnName = "AssignmentWeightsCalculation";
            dt_return.Columns.Add(myDataColumn);
            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.Int32");
            myDataColumn.ColumnName = "LowScoresToDrop";
            dt_return.Columns.Add(myDataColumn);
            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.Boolean");
            myDataColumn.ColumnName = "IsExtraCredit";
            dt_return.Columns.Add(myDataColumn);
            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.Double");
            myDataColumn.ColumnName = "CategoryWeight";
            dt_return.Columns.Add(myDataColumn);
            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.Boolean");
            myDataColumn.ColumnName = "DroppedAssignment";
            dt_return.Columns.Add(myDataColumn);
            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            // Holds the unformatted date from the query as text, copied through unchanged
            // alongside the formatted date.
            myDataColumn.ColumnName = "AssignmentDateOrder";
            dt_return.Columns.Add(myDataColumn);
            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "Score";
            dt_return.Columns.Add(myDataColumn);
            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "ScoreDisplay";
            dt_return.Columns.Add(myDataColumn);
            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "ScoreNote";
            dt_return.Columns.Add(myDataColumn);

            // Base rows come from the grades table joined to categories on course and section,
            // filtered to the one student, category and assignment. The first half lists real
            // assignments of multi-assignment categories. The second half lets a single-assignment
            // category stand in as its own assignment: AssignmentID becomes 0, the name is the
            // category name, and the date, points and weight are the category's own. "AND 0 =
            // in_assignment_id" enables that half only when ID 0 is requested. The ORDER BY sets
            // the order in which rows are added to dt_return.
            DataTable dt_Raw__BaseInfo = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT g.StuRefNum , cat.CategoryID , cat.CategoryName , ass.AssignmentID , ass.AssignmentName , Date_Format(ass.AssignmentDate, '%m/%d/%Y') AS AssignmentDate , ass.AssignmentPoints , ass.AssignmentWeight , cat.AssignmentWeights AS AssignmentWeightsCalculation , cat.LowScoresToDrop , cat.IsExtraCredit , cat.CategoryWeight , ass.AssignmentDate AS AssignmentDateOrder , cat.SortOrder AS CategorySortOrder , ass.SortOrder AS AssignmentSortOrder FROM " + tableRaw__Grades + " g JOIN " + tableRaw__Categories + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID JOIN " + tableRaw__Assignments + " ass ON cat.CategoryID = ass.CategoryID WHERE cat.CourseNumber = " + course_number.ToString() + " AND cat.SectionID = " + course_section_id.ToString() + " AND cat.GradeTermCode = " + grade_term_code.ToString() + " AND cat.IsSingleAssignmentCategory = 0 AND g.StuRefNum = " + in_StuRefNum.ToString() + " AND cat.CategoryID = " + in_category_id.ToString() + " AND ass.AssignmentID = " + in_assignment_id.ToString() + " UNION SELECT g.StuRefNum , cat.CategoryID , cat.CategoryName , 0 AS AssignmentID , cat.CategoryName AS AssignmentName , Date_Format(cat.CategoryDate, '%m/%d/%Y') AS AssignmentDate , cat.CategoryPoints AS AssignmentPoints , cat.CategoryWeight AS AssignmentWeight , cat.AssignmentWeights AS AssignmentWeightsCalculation , cat.LowScoresToDrop , cat.IsExtraCredit , cat.CategoryWeight , cat.CategoryDate AS AssignmentDateOrder , cat.SortOrder AS CategorySortOrder , 0 AS AssignmentSortOrder FROM " + tableRaw__Grades + " g JOIN " + tableRaw__Categories + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID WHERE cat.CourseNumber = " + course_number.ToString() + " AND cat.SectionID = " + course_section_id.ToString() + " AND cat.GradeTermCode = " + grade_term_code.ToString() + " AND cat.IsSingleAssignmentCategory = 1 AND g.StuRefNum = " + in_StuRefNum.ToString() + " AND cat.CategoryID = " + in_category_id.ToString() + " AND 0 = " + in_assignment_id.ToString() + " ORDER BY StuRefNum, CategorySortOrder ASC, CategoryID, AssignmentSortOrder, AssignmentDateOrder;", myConnection);
            for (int i = 0; i < dt_Raw__BaseInfo.Rows.Count; i++)
            {
                Int64 inner__StuRefNum = Convert.ToInt64(dt_Raw__BaseInfo.Rows[i]["StuRefNum"]);
                int inner__CategoryID = Convert.ToInt32(dt_Raw__BaseInfo.Rows[i]["CategoryID"]);
                int inner__AssignmentID = Convert.ToInt32(dt_Raw__BaseInfo.Rows[i]["AssignmentID"]);
                string inner__CategoryName = dt_Raw__BaseInfo.Rows[i]["CategoryName"].ToString();
                string inner__AssignmentName = dt_Raw__BaseInfo.Rows[i]["AssignmentName"].ToString();
                string inner__AssignmentDate = dt_Raw__BaseInfo.Rows[i]["AssignmentDate"].ToString();
                double inner__AssignmentPoints = Convert.ToDouble(dt_Raw__BaseInfo.Rows[i]["AssignmentPoints"]);
                double inner__AssignmentWeight = Convert.ToDouble(dt_Raw__BaseInfo.Rows[i]["AssignmentWeight"]);
                int inner__AssignmentWeightsCalculation = Convert.ToInt32(dt_Raw__BaseInfo.Rows[i]["AssignmentWeightsCalculation"]);
                int inner__LowScoresToDrop = Convert.ToInt32(dt_Raw__BaseInfo.Rows[i]["LowScoresToDrop"]);
                bool inner__IsExtraCredit = Convert.ToBoolean(dt_Raw__BaseInfo.Rows[i]["IsExtraCredit"]);
                double inner__CategoryWeight = Convert.ToDouble(dt_Raw__BaseInfo.Rows[i]["CategoryWeight"]);
                string inner__AssignmentDateOrder = dt_Raw__BaseInfo.Rows[i]["AssignmentDateOrder"].ToString();

                // Defaults used when no score row matches: ScoresID 0 and empty Score and
                // ScoreNote. These fall through to the default branch, which writes empty strings.
                int inner__ScoresID = 0;
                string inner__Score = "";
                string inner__ScoreNote = "";

                // Filters the already-loaded score table instead of querying again. If several
                // score rows match, only the first one found is used.
                DataRow[] attScores = dt.Select("StuRefNum = " + inner__StuRefNum.ToString() + " AND CategoryID = " + inner__CategoryID.ToString() + " AND AssignmentID = " + inner__AssignmentID.ToString());
                if (attScores.Length > 0)
                {
                    inner__ScoresID = Convert.ToInt32(attScores[0]["ScoresID"]);
                    inner__Score = attScores[0]["Score"].ToString();
                    inner__ScoreNote = attScores[0]["ScoreNote"].ToString();
                }

                DataRow myDataRow;
                // Special score codes (compile-time constants, as case labels require) are stored
                // as-is and given a short display code. For example, ExemptScore shows "X",
                // LateIncludedScore "LI" and PendingScore "P". Every branch sets DroppedAssignment
                // to false, because dropping low scores is not evaluated here.
                switch (inner__Score)
                {
                    case ExemptScore:
                        myDataRow = dt_return.NewRow();
                        myDataRow["StuRefNum"] = inner__StuRefNum;
                        myDataRow["ScoresID"] = inner__ScoresID;
                        myDataRow["CategoryID"] = inner__CategoryID;
                        myDataRow["CategoryName"] = inner__CategoryName;
                        myDataRow["AssignmentID"] = inner__AssignmentID;
                        myDataRow["AssignmentDate"] = dt_Raw__BaseInfo.Rows[i]["AssignmentDate"];
                        myDataRow["AssignmentDateOrder"] = inner__AssignmentDateOrder;
                        myDataRow["AssignmentPoints"] = inner__AssignmentPoints;
                        myDataRow["AssignmentWeight"] = inner__AssignmentWeight;
                        myDataRow["AssignmentWeightsCalculation"] = inner__AssignmentWeightsCalculation;
                        myDataRow["LowScoresToDrop"] = inner__LowScoresToDrop;
                        myDataRow["IsExtraCredit"] = inner__IsExtraCredit;
                        myDataRow["CategoryWeight"] = inner__CategoryWeight;
                        myDataRow["DroppedAssignment"] = false;
                        myDataRow["Score"] = ExemptScore;
                        myDataRow["ScoreDisplay"] = "X";
                        myDataRow["ScoreNote"] = inner__ScoreNote;
                        dt_return.Rows.Add(myDataRow);
                        break;
                    case HandedIn_ExemptScore:
                        myDataRow = dt_return.NewRow();
                        myDataRow["StuRefNum"] = inner__StuRefNum;
                        myDataRow["ScoresID"] = inner__ScoresID;
                        myDataRow["CategoryID"] = inner__CategoryID;
                        myDataRow["CategoryName"] = inner__CategoryName;
                        myDataRow["AssignmentID"] = inner__AssignmentID;
                        myDataRow["AssignmentDate"] = dt_Raw__BaseInfo.Rows[i]["AssignmentDate"];
                        myDataRow["AssignmentDateOrder"] = inner__AssignmentDateOrder;
                        myDataRow["AssignmentPoints"] = inner__AssignmentPoints;
                        myDataRow["AssignmentWeight"] = inner__AssignmentWeight;
                        myDataRow["AssignmentWeightsCalculation"] = inner__AssignmentWeightsCalculation;
                        myDataRow["LowScoresToDrop"] = inner__LowScoresToDrop;
                        myDataRow["IsExtraCredit"] = inner__IsExtraCredit;
                        myDataRow["CategoryWeight"] = inner__CategoryWeight;
                        myDataRow["DroppedAssignment"] = false;
                        myDataRow["Score"] = HandedIn_ExemptScore;
                        myDataRow["ScoreDisplay"] = "HI";
                        myDataRow["ScoreNote"] = inner__ScoreNote;
                        dt_return.Rows.Add(myDataRow);
                        break;
                    case LateExemptScore:
                        myDataRow = dt_return.NewRow();
                        myDataRow["StuRefNum"] = inner__StuRefNum;
                        myDataRow["ScoresID"] = inner__ScoresID;
                        myDataRow["CategoryID"] = inner__CategoryID;
                        myDataRow["CategoryName"] = inner__CategoryName;
                        myDataRow["AssignmentID"] = inner__AssignmentID;
                        myDataRow["AssignmentName"] = inner__AssignmentName;
                        myDataRow["AssignmentDate"] = dt_Raw__BaseInfo.Rows[i]["AssignmentDate"];
                        myDataRow["AssignmentDateOrder"] = inner__AssignmentDateOrder;
                        myDataRow["AssignmentPoints"] = inner__AssignmentPoints;
                        myDataRow["AssignmentWeight"] = inner__AssignmentWeight;
                        myDataRow["AssignmentWeightsCalculation"] = inner__AssignmentWeightsCalculation;
                        myDataRow["LowScoresToDrop"] = inner__LowScoresToDrop;
                        myDataRow["IsExtraCredit"] = inner__IsExtraCredit;
                        myDataRow["CategoryWeight"] = inner__CategoryWeight;
                        myDataRow["DroppedAssignment"] = false;
                        myDataRow["Score"] = LateExemptScore;
                        myDataRow["ScoreDisplay"] = "LX";
                        myDataRow["ScoreNote"] = inner__ScoreNote;
                        dt_return.Rows.Add(myDataRow);
                        break;
                    case LateIncludedScore:
                        myDataRow = dt_return.NewRow();
                        myDataRow["StuRefNum"] = inner__StuRefNum;
                        myDataRow["ScoresID"] = inner__ScoresID;
                        myDataRow["CategoryID"] = inner__CategoryID;
                        myDataRow["CategoryName"] = inner__CategoryName;
                        myDataRow["AssignmentID"] = inner__AssignmentID;
                        myDataRow["AssignmentName"] = inner__AssignmentName;
                        myDataRow["AssignmentDate"] = dt_Raw__BaseInfo.Rows[i]["AssignmentDate"];
                        myDataRow["AssignmentDateOrder"] = inner__AssignmentDateOrder;
                        myDataRow["AssignmentPoints"] = inner__AssignmentPoints;
                        myDataRow["AssignmentWeight"] = inner__AssignmentWeight;
                        myDataRow["AssignmentWeightsCalculation"] = inner__AssignmentWeightsCalculation;
                        myDataRow["LowScoresToDrop"] = inner__LowScoresToDrop;
                        myDataRow["IsExtraCredit"] = inner__IsExtraCredit;
                        myDataRow["CategoryWeight"] = inner__CategoryWeight;
                        myDataRow["DroppedAssignment"] = false;
                        myDataRow["Score"] = LateIncludedScore;
                        myDataRow["ScoreDisplay"] = "LI";
                        myDataRow["ScoreNote"] = inner__ScoreNote;
                        dt_return.Rows.Add(myDataRow);
                        break;
                    case MissingExemptScore:
                        myDataRow = dt_return.NewRow();
                        myDataRow["StuRefNum"] = inner__StuRefNum;
                        myDataRow["ScoresID"] = inner__ScoresID;
                        myDataRow["CategoryID"] = inner__CategoryID;
                        myDataRow["CategoryName"] = inner__CategoryName;
                        myDataRow["AssignmentID"] = inner__AssignmentID;
                        myDataRow["AssignmentName"] = inner__AssignmentName;
                        myDataRow["AssignmentDate"] = dt_Raw__BaseInfo.Rows[i]["AssignmentDate"];
                        myDataRow["AssignmentDateOrder"] = inner__AssignmentDateOrder;
                        myDataRow["AssignmentPoints"] = inner__AssignmentPoints;
                        myDataRow["AssignmentWeight"] = inner__AssignmentWeight;
                        myDataRow["AssignmentWeightsCalculation"] = inner__AssignmentWeightsCalculation;
                        myDataRow["LowScoresToDrop"] = inner__LowScoresToDrop;
                        myDataRow["IsExtraCredit"] = inner__IsExtraCredit;
                        myDataRow["CategoryWeight"] = inner__CategoryWeight;
                        myDataRow["DroppedAssignment"] = false;
                        myDataRow["Score"] = MissingExemptScore;
                        myDataRow["ScoreDisplay"] = "M";
                        myDataRow["ScoreNote"] = inner__ScoreNote;
                        dt_return.Rows.Add(myDataRow);
                        break;
                    case MissingIncludedScore:
                        myDataRow = dt_return.NewRow();
                        myDataRow["StuRefNum"] = inner__StuRefNum;
                        myDataRow["ScoresID"] = inner__ScoresID;
                        myDataRow["CategoryID"] = inner__CategoryID;
                        myDataRow["CategoryName"] = inner__CategoryName;
                        myDataRow["AssignmentID"] = inner__AssignmentID;
                        myDataRow["AssignmentName"] = inner__AssignmentName;
                        myDataRow["AssignmentDate"] = dt_Raw__BaseInfo.Rows[i]["AssignmentDate"];
                        myDataRow["AssignmentDateOrder"] = inner__AssignmentDateOrder;
                        myDataRow["AssignmentPoints"] = inner__AssignmentPoints;
                        myDataRow["AssignmentWeight"] = inner__AssignmentWeight;
                        myDataRow["AssignmentWeightsCalculation"] = inner__AssignmentWeightsCalculation;
                        myDataRow["LowScoresToDrop"] = inner__LowScoresToDrop;
                        myDataRow["IsExtraCredit"] = inner__IsExtraCredit;
                        myDataRow["CategoryWeight"] = inner__CategoryWeight;
                        myDataRow["DroppedAssignment"] = false;
                        myDataRow["Score"] = MissingIncludedScore;
                        myDataRow["ScoreDisplay"] = "MI";
                        myDataRow["ScoreNote"] = inner__ScoreNote;
                        dt_return.Rows.Add(myDataRow);
                        break;
                    case PendingScore:
                        myDataRow = dt_return.NewRow();
                        myDataRow["StuRefNum"] = inner__StuRefNum;
                        myDataRow["ScoresID"] = inner__ScoresID;
                        myDataRow["CategoryID"] = inner__CategoryID;
                        myDataRow["CategoryName"] = inner__CategoryName;
                        myDataRow["AssignmentID"] = inner__AssignmentID;
                        myDataRow["AssignmentDate"] = dt_Raw__BaseInfo.Rows[i]["AssignmentDate"];
                        myDataRow["AssignmentDateOrder"] = inner__AssignmentDateOrder;
                        myDataRow["AssignmentPoints"] = inner__AssignmentPoints;
                        myDataRow["AssignmentWeight"] = inner__AssignmentWeight;
                        myDataRow["AssignmentWeightsCalculation"] = inner__AssignmentWeightsCalculation;
                        myDataRow["LowScoresToDrop"] = inner__LowScoresToDrop;
                        myDataRow["IsExtraCredit"] = inner__IsExtraCredit;
                        myDataRow["CategoryWeight"] = inner__CategoryWeight;
                        myDataRow["DroppedAssignment"] = false;
                        myDataRow["Score"] = PendingScore;
                        myDataRow["ScoreDisplay"] = "P";
                        myDataRow["ScoreNote"] = inner__ScoreNote;
                        dt_return.Rows.Add(myDataRow);
                        break;
                    case IncompleteScore:
                        myDataRow = dt_return.NewRow();
                        myDataRow["StuRefNum"] = inner__StuRefNum;
                        myDataRow["ScoresID"] = inner__ScoresID;
                        myDataRow["CategoryID"] = inner__CategoryID;
                        myDataRow["CategoryName"] = inner__CategoryName;
                        myDataRow["AssignmentID"] = inner__AssignmentID;
                        myDataRow["AssignmentDate"] = dt_Raw__BaseInfo.Rows[i]["AssignmentDate"];
                        myDataRow["AssignmentDateOrder"] = inner__AssignmentDateOrder;
                        myDataRow["AssignmentPoints"] = inner__AssignmentPoints;
                        myDataRow["AssignmentWeight"] = inner__AssignmentWeight;
                        myDataRow["AssignmentWeightsCalculation"] = inner__AssignmentWeightsCalculation;
                        myDataRow["LowScoresToDrop"] = inner__LowScoresToDrop;
                        myDataRow["IsExtraCredit"] = inner__IsExtraCredit;
                        myDataRow["CategoryWeight"] = inner__CategoryWeight;
                        myDataRow["DroppedAssignment"] = false;
                        myDataRow["Score"] = IncompleteScore;
                        myDataRow["ScoreDisplay"] = "I";
                        myDataRow["ScoreNote"] = inner__ScoreNote;
                        dt_return.Rows.Add(myDataRow);
                        break;
                    // Any other text, including a numeric score such as "87.5" or the empty
                    // default, is copied unchanged into both Score and ScoreDisplay.
                    default:
                        myDataRow = dt_return.NewRow();
                        myDataRow["StuRefNum"] = inner__StuRefNum;
                        myDataRow["ScoresID"] = inner__ScoresID;
                        myDataRow["CategoryID"] = inner__CategoryID;
                        myDataRow["CategoryName"] = inner__CategoryName;
                        myDataRow["AssignmentID"] = inner__AssignmentID;
                        myDataRow["AssignmentName"] = inner__AssignmentName;
                        myDataRow["AssignmentDate"] = dt_Raw__BaseInfo.Rows[i]["AssignmentDate"];
                        myDataRow["AssignmentDateOrder"] = inner__AssignmentDateOrder;
                        myDataRow["AssignmentPoints"] = inner__AssignmentPoints;
                        myDataRow["AssignmentWeight"] = inner__AssignmentWeight;
                        myDataRow["AssignmentWeightsCalculation"] = inner__AssignmentWeightsCalculation;
                        myDataRow["LowScoresToDrop"] = inner__LowScoresToDrop;
                        myDataRow["IsExtraCredit"] = inner__IsExtraCredit;
                        myDataRow["CategoryWeight"] = inner__CategoryWeight;
                        myDataRow["DroppedAssignment"] = false;
                        myDataRow["Score"] = inner__Score;
                        myDataRow["ScoreDisplay"] = inner__Score;
                        myDataRow["ScoreNote"] = inner__ScoreNote;
                        dt_return.Rows.Add(myDataRow);
                        break;
                }
            }
            return dt_return;
        }



        /// <summary>
        /// A single static lock is shared by every request in the application and by all database
        /// log folders. Appends from concurrent threads are therefore serialized.
        /// </summary>
        private static object s_logfile_lock = new object(); // Initialize only once in the application


        /// <summary>
        /// Appends one line to
        /// App_Data/Google_Classroom/Google_Classroom_Logs/&lt;database&gt;/Google_Classroom_Log.txt,
        /// where the folder name comes from the connection's Database property. Errors are reported
        /// to the system event log instead of being thrown, so logging never interrupts the caller.
        /// </summary>
        public static void sWriteToErrorLogFile(string message, MySqlConnection myConnection)
        {
            // Toggle this to false when not actively debugging
            if ("1".Equals("1"))
            {
                // Cleared when the folder cannot be created or resolved, so the write step is
                // skipped rather than failing a second time.
                bool proceed = true;
                string databaseName = ((System.Data.Common.DbConnection)myConnection).Database.ToString();
                try
                {
                    // MapPath turns the virtual App_Data path into a physical folder under the web
                    // application.
                    string dirPath = HostingEnvironment.MapPath("~/App_Data/Google_Classroom/Google_Classroom_Logs/" + databaseName);

                    // Create the subfolder if it doesn't already exist
                    if (!Directory.Exists(dirPath))
                    {
                        Directory.CreateDirectory(dirPath);
                    }
                }
                catch (Exception ex)
                {
                    SqlGenericFunctions_thread_safe.LogToSystemEventLog(ex);
                    proceed = false;
                }
                if (proceed)
                {
                    try
                    {
                        // The file name is fixed, so all messages for one database accumulate in a
                        // single growing file.
                        string filePath = HostingEnvironment.MapPath("~/App_Data/Google_Classroom/Google_Classroom_Logs/" + databaseName + "/Google_Classroom_Log.txt");

                        // File.Create returns an open stream; closing it at once releases the file
                        // so AppendText can open it below.
                        if (!File.Exists(filePath))
                        {
                            // Create a file to write to.   
                            File.Create(filePath).Close();
                        }

                        // Lock the file while writing to it
                        lock (s_logfile_lock)
                        {
                            // AppendText opens the file in append mode, so earlier lines are kept.
                            // The using block disposes the writer even if WriteLine throws inside
                            // the lock.
                            using (StreamWriter sw = File.AppendText(filePath))
                            {
                                sw.WriteLine(message);
                                sw.Flush();
                                sw.Close();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        SqlGenericFunctions_thread_safe.LogToSystemEventLog(ex);
                    }
                }
            }
        }


        
        /// <summary>
        /// Writes the export file with FileMode.Create, which replaces any earlier file at that
        /// path. dt is the same object as the dt_writeFileAssignments field, so the column removal
        /// and merge below change that field. On a second call the Name column is already gone, and
        /// Remove throws ArgumentException.
        /// </summary>
        protected void ChangesMadeInZENRETIXFile(string yearXXYY, MySqlConnection myConnection)
        {
            // Export all data generated
            // Use SpillDataTableToWriter to stream the datatable to file
            FileStream fs = new FileStream(GetExportPathAndFilename(yearXXYY, myConnection), FileMode.Create);
            StreamWriter sw = new StreamWriter(fs);

            // Both class-level tables must already be filled before this runs. Their rows make up
            // the whole file.
            DataTable dt = dt_writeFileAssignments;
            DataTable dt2 = dt_writeFileSubmittedAssignments;

            // Remove the Name column from the first table as it will not be in the combined set
            dt.Columns.Remove("Name");

            // Merge in the second table into the first.  This will add any columns that do not already exist in the first table.
            dt.Merge(dt2, true, MissingSchemaAction.Add);

            // Writes the merged table using ", " (comma plus space) as the field separator.
            ExportUtilities_thread_safe.SpillDataTableToWriter(dt, sw, ", ");

            // Closing the StreamWriter flushes it and also closes the underlying FileStream.
            sw.Close();
        }

        /// <summary>
        /// Sends the file at the export path as an attachment download. It assumes the session
        /// holds currentSQLYear; without it, ToString throws NullReferenceException. The connection
        /// is created only so the export path can be worked out.
        /// </summary>
        protected void btn_print_results_Click(object sender, EventArgs e)
        {
            string yearXXYY = HttpContext.Current.Session["currentSQLYear"].ToString();
            MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());


            string exportPathAndFilename = GetExportPathAndFilename(yearXXYY, myConnection);
            // Only the bare file name goes into the content-disposition header, so the server
            // folder is not exposed to the browser.
            string tempFile = Path.GetFileName(exportPathAndFilename);

            FileInfo file = new FileInfo(exportPathAndFilename);

            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.AppendHeader("content-disposition", "attachment; filename=" + tempFile);
            HttpContext.Current.Response.ContentType = "application/octet-stream";

            try
            {
                // If the file is missing or unreadable, the error text is written into the
                // response body instead, and that text still goes out under the attachment header.
                HttpContext.Current.Response.WriteFile(file.FullName);
            }
            catch (Exception ex)
            {
                HttpContext.Current.Response.Write("An error occurred opening the results file for download.  " + ex.Message);
            }

            HttpContext.Current.Response.Flush();
            // Response.End stops page processing here, so nothing else from the page lifecycle is
            // added to the download.
            HttpContext.Current.Response.End();
        }

        /// <summary>
        /// First removes every character outside 0–127, which covers emoji (both surrogate halves)
        /// and accented letters. Then it removes anything shaped like a tag, matched non-greedily.
        /// Example: "Quiz 🙂 &lt;b&gt;1&lt;/b&gt;" becomes "Quiz  &lt;b&gt;1&lt;/b&gt;" and then
        /// "Quiz  1".
        /// </summary>
        protected string CleanEmojiOut(string assignmentName)
        {
            const string matchNonAscii = @"[^\u0000-\u007F]";
            Regex rgx2 = new Regex(matchNonAscii, RegexOptions.Compiled);
            string filterEmojis = rgx2.Replace(assignmentName, string.Empty);
            return Regex.Replace(filterEmojis, "<.*?>", String.Empty);
        }
    }
}
