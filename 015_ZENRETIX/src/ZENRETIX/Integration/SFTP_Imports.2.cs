/*
 * Reads gradebook data for one course section and grade term from MySQL tables whose names are
 * built per school year and building, and returns it as DataTables. GetAssignmentScoreInfo runs
 * two queries, one for a student's stored score and one for the assignment's settings, then merges
 * them row by row into a fixed-column table, turning score codes in the 99992–99999 range into
 * display letters. GetCourseAssignmentsMatchingNameAndDate finds assignments by Google coursework
 * ID, and single-assignment categories by name. GetCourseSectionCategories lists a section's
 * multi-assignment categories, and its CategoryID and CategoryName columns are the ones
 * FindCategoryByName searches in memory. Every query matches the caller's course number against
 * Courses.UserCourseID through a join, and runs on an open connection the caller owns; no state is
 * kept between calls.
 */
#define MyDebugging // MyDebugging
using ClassLib;

using Ionic.Zip;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using Telerik.Web.UI;
using TelmeLioAccess;
using PrireTia;
using FileTransferWithSharp;
using System.Net.Http;
using System.Net.Http.Headers;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Classroom.v1;
using Google.Apis.Services;
using Google.Apis.Classroom.v1.Data;
using Person = Google.Apis.Classroom.v1.Data.Person;
using Course = Google.Apis.Classroom.v1.Data.Course;
using Globals = Google.Apis.Classroom.v1.Data.Globals;
using Guardian = Google.Apis.Classroom.v1.Data.Guardian;
using Teacher = Google.Apis.Classroom.v1.Data.Teacher;
using File = System.IO.File;
using MySql.Data.MySqlClient;
using static ZENRETIX.FailureEvents;
using ListItem = System.Web.UI.WebControls.ListItem;

namespace ZENRETIX.Integration
{
    public partial class SFTP_Imports
    {
        /// <summary>
        /// Builds a table of score details for one student, one category and one assignment in a
        /// course section and grade term, or an empty table when no such assignment exists for that
        /// student. A category is either a normal one that holds assignments
        /// (IsSingleAssignmentCategory = 0) or a single-assignment category that is graded as a
        /// whole; scores for the second kind are stored with AssignmentID 0. So passing
        /// in_assignment_id = 0 with a single-assignment category's ID selects the category itself.
        /// The caller must pass an open connection, which this method neither opens nor closes.
        /// </summary>
        protected static DataTable GetAssignmentScoreInfo(string yearXXYY, MySqlConnection myConnection, int bldgNum, string course_number, int course_section_id, int grade_term_code,
            long in_StuRefNum, int in_category_id, int in_assignment_id)
        {
            // Each table name is resolved per year and building, so the five tables queried below
            // all belong to the same yearXXYY and bldgNum pair.
            string strGradesTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Grades", yearXXYY, bldgNum);
            string strScoresTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Scores", yearXXYY, bldgNum);
            string strCategoryTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Categories", yearXXYY, bldgNum);
            string strAssignmentTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Assignments", yearXXYY, bldgNum);
            string strCoursesTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, bldgNum);


            // The course number is escaped and wrapped in single quotes, so it can be compared as
            // a string literal; a null course number becomes the empty literal '' and then matches
            // only courses whose UserCourseID is empty.
            string strCourseNumber = "'" + MySqlHelper.EscapeString(course_number ?? "") + "'";

            // Fetches the stored score row(s). The first half of the UNION covers normal
            // categories by joining through the assignments table. The second half covers
            // single-assignment categories, whose score rows carry AssignmentID 0 and join
            // straight to the category. UNION drops identical rows, and the result is used only as
            // a lookup in the loop below.
            DataTable dt = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
                "SELECT s.ScoresID, s.StuRefNum, s.CategoryID, s.AssignmentID, s.Score, s.ScoreNote" +
                    " FROM " + strScoresTablename + " s" +
                    " JOIN " + strAssignmentTablename + " ass ON ass.CategoryID = s.CategoryID AND ass.AssignmentID = s.AssignmentID" +
                    " JOIN " + strCategoryTablename + " cat ON cat.CategoryID = ass.CategoryID" +
                    " JOIN " + strCoursesTablename + " c ON c.CourseNum = cat.CourseNumber" +
                    " WHERE c.UserCourseID = " + strCourseNumber +
                    " AND cat.SectionID = " + course_section_id + " AND cat.GradeTermCode = " + grade_term_code +
                    " AND cat.IsSingleAssignmentCategory = 0" +
                    " AND s.StuRefNum = " + in_StuRefNum + " AND s.CategoryID = " + in_category_id + " AND s.AssignmentID = " + in_assignment_id +
                " UNION" +
                " SELECT s.ScoresID, s.StuRefNum, s.CategoryID, s.AssignmentID, s.Score, s.ScoreNote" +
                    " FROM " + strScoresTablename + " s" +
                    " JOIN " + strCategoryTablename + " cat ON cat.CategoryID = s.CategoryID AND s.AssignmentID = 0" +
                    " JOIN " + strCoursesTablename + " c ON c.CourseNum = cat.CourseNumber" +
                    " WHERE c.UserCourseID = " + strCourseNumber +
                    " AND cat.SectionID = " + course_section_id + " AND cat.GradeTermCode = " + grade_term_code +
                    " AND cat.IsSingleAssignmentCategory = 1" +
                    " AND s.StuRefNum = " + in_StuRefNum + " AND s.CategoryID = " + in_category_id + " AND s.AssignmentID = " + in_assignment_id + ";",
               myConnection);

            // Output table with a fixed set of columns, one row per assignment row found by the
            // second query. Callers read it by column name, so renaming or retyping a column here
            // changes what they see.
            DataTable dt_score_info_with_note = new DataTable();

            DataColumn dc;
            dc = new DataColumn();
            // Types are given by name through Type.GetType; a misspelled name would return null,
            // and setting a null DataType throws when the column is built.
            dc.DataType = System.Type.GetType("System.Int64");
            dc.ColumnName = "StuRefNum";
            dt_score_info_with_note.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int32");
            dc.ColumnName = "ScoresID";
            dt_score_info_with_note.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int32");
            dc.ColumnName = "CategoryID";
            dt_score_info_with_note.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "CategoryName";
            dt_score_info_with_note.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int32");
            dc.ColumnName = "AssignmentID";
            dt_score_info_with_note.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "AssignmentName";
            dt_score_info_with_note.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.DateTime");
            dc.ColumnName = "AssignmentDate";
            dt_score_info_with_note.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Double");
            dc.ColumnName = "AssignmentPoints";
            dt_score_info_with_note.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Double");
            dc.ColumnName = "AssignmentWeight";
            dt_score_info_with_note.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int32");
            // Filled from cat.AssignmentWeights, the category's setting for how assignment weights
            // are calculated, copied through as a number.
            dc.ColumnName = "AssignmentWeightsCalculation";
            dt_score_info_with_note.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int32");
            // Copied from the category; nothing in this method drops scores, so it is only passed
            // on for the caller to use.
            dc.ColumnName = "LowScoresToDrop";
            dt_score_info_with_note.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Boolean");
            dc.ColumnName = "IsExtraCredit";
            dt_score_info_with_note.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Double");
            dc.ColumnName = "CategoryWeight";
            dt_score_info_with_note.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Boolean");
            // Set to false for every row here; no score is marked as dropped in this method.
            dc.ColumnName = "DroppedAssignment";
            dt_score_info_with_note.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            // Holds the raw, unformatted date as text, alongside the mm/dd/yyyy AssignmentDate, so
            // the rows can be put in date order.
            dc.ColumnName = "AssignmentDateOrder";
            dt_score_info_with_note.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            // Score is text so that one column can hold either a number as stored or one of the
            // code values, for example "87.5" or "99996".
            dc.ColumnName = "Score";
            dt_score_info_with_note.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            // ScoreDisplay is what is shown: the letter code for the code values, otherwise the
            // same text as Score.
            dc.ColumnName = "ScoreDisplay";
            dt_score_info_with_note.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "ScoreNote";
            dt_score_info_with_note.Columns.Add(dc);

            // Fetches the assignment's settings for this student. Joining Gradebook_Grades on
            // course and section means a row comes back only if the student has a grade row in
            // that section. The second half returns a single-assignment category as if it were an
            // assignment with ID 0, using the category's name, date, points and weight; its "0 =
            // in_assignment_id" condition makes it yield rows only when the caller passed 0.
            DataTable dt_assignment_info = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
                "SELECT g.StuRefNum, cat.CategoryID, cat.CategoryName, ass.AssignmentID, ass.AssignmentName, Date_Format(ass.AssignmentDate, '%m/%d/%Y') AS AssignmentDate, " +
                    "ass.AssignmentPoints, ass.AssignmentWeight, cat.AssignmentWeights AS AssignmentWeightsCalculation, cat.LowScoresToDrop, cat.IsExtraCredit, " +
                    "cat.CategoryWeight, ass.AssignmentDate AS AssignmentDateOrder, cat.SortOrder AS CategorySortOrder, ass.SortOrder AS AssignmentSortOrder" +
                " FROM " + strGradesTablename + " g" +
                " JOIN " + strCategoryTablename + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID" +
                " JOIN " + strAssignmentTablename + " ass ON cat.CategoryID = ass.CategoryID" +
                " JOIN " + strCoursesTablename + " c ON c.CourseNum = cat.CourseNumber" +
                " WHERE c.UserCourseID = " + strCourseNumber +
                " AND cat.SectionID = " + course_section_id + " AND cat.GradeTermCode = " + grade_term_code +
                " AND cat.IsSingleAssignmentCategory = 0" +
                " AND g.StuRefNum = " + in_StuRefNum +
                " AND cat.CategoryID = " + in_category_id +
                " AND ass.AssignmentID = " + in_assignment_id +
            " UNION" +
            " SELECT g.StuRefNum, cat.CategoryID, cat.CategoryName, 0 AS AssignmentID, cat.CategoryName AS AssignmentName, date_format(cat.CategoryDate, '%m/%d/%Y') AS AssignmentDate, " +
                    "cat.CategoryPoints AS AssignmentPoints, cat.CategoryWeight AS AssignmentWeight, cat.AssignmentWeights AS AssignmentWeightsCalculation, cat.LowScoresToDrop, cat.IsExtraCredit, " +
                    "cat.CategoryWeight, cat.CategoryDate AS AssignmentDateOrder, cat.SortOrder AS CategorySortOrder, 0 AS AssignmentSortOrder" +
                " FROM " + strGradesTablename + " g" +
                " JOIN " + strCategoryTablename + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID" +
                " JOIN " + strCoursesTablename + " c ON c.CourseNum = cat.CourseNumber" +
                " WHERE c.UserCourseID = " + strCourseNumber +
                " AND cat.SectionID = " + course_section_id + " AND cat.GradeTermCode = " + grade_term_code +
                " AND cat.IsSingleAssignmentCategory = 1" +
                " AND g.StuRefNum = " + in_StuRefNum +
                " AND cat.CategoryID = " + in_category_id +
                " AND 0 = " + in_assignment_id +
            " ORDER BY StuRefNum, CategorySortOrder ASC, CategoryID, AssignmentSortOrder, AssignmentDateOrder;",
               myConnection);

            // One output row is added for each row in the assignment info, whether or not the
            // student has a stored score for it.
            for (int i = 0; i < dt_assignment_info.Rows.Count; i++)
            {
                long assignmentStuRefNum = Convert.ToInt64(dt_assignment_info.Rows[i]["StuRefNum"]);
                int assignmentCategoryID = Convert.ToInt32(dt_assignment_info.Rows[i]["CategoryID"]);
                int assignmentAssignmentID = Convert.ToInt32(dt_assignment_info.Rows[i]["AssignmentID"]);
                string assignmentCategoryName = dt_assignment_info.Rows[i]["CategoryName"].ToString();
                string assignmentName = dt_assignment_info.Rows[i]["AssignmentName"].ToString();
                // The date comes back already formatted as mm/dd/yyyy text by Date_Format in the
                // query.
                string assignmentDate = dt_assignment_info.Rows[i]["AssignmentDate"].ToString();
                double assignmentPoints = Convert.ToDouble(dt_assignment_info.Rows[i]["AssignmentPoints"]);
                double assignmentWeight = Convert.ToDouble(dt_assignment_info.Rows[i]["AssignmentWeight"]);
                int assignmentWeightsCalculation = Convert.ToInt32(dt_assignment_info.Rows[i]["AssignmentWeightsCalculation"]);
                int lowScoresToDrop = Convert.ToInt32(dt_assignment_info.Rows[i]["LowScoresToDrop"]);
                bool isExtraCredit = Convert.ToBoolean(dt_assignment_info.Rows[i]["IsExtraCredit"]);
                double categoryWeight = Convert.ToDouble(dt_assignment_info.Rows[i]["CategoryWeight"]);
                string assignmentDateOrder = dt_assignment_info.Rows[i]["AssignmentDateOrder"].ToString();

                // Defaults used when the student has no stored score: ScoresID 0 and empty Score
                // and ScoreNote.
                int assignment_score_id = 0;
                string assignmentScore = "";
                string assignmentScoreNote = "";
                // Looks up the matching score in memory with a DataTable filter expression. The
                // key values are numbers, so no quoting is needed. If more than one row matches,
                // only the first is used.
                DataRow[] score_rows = dt.Select("StuRefNum = " + assignmentStuRefNum + " AND CategoryID = " + assignmentCategoryID + " AND AssignmentID = " + assignmentAssignmentID);
                if (score_rows.Length > 0)
                {
                    assignment_score_id = Convert.ToInt32(score_rows[0]["ScoresID"]);
                    assignmentScore = score_rows[0]["Score"].ToString();
                    assignmentScoreNote = score_rows[0]["ScoreNote"].ToString();
                }
                // The switch compares exact strings, so a code is recognised only if it is stored
                // as the bare text shown, for example "99996"; any other text, the empty string
                // included, goes to the default branch.
                switch (assignmentScore)
                {
                    case "99999":
                        // 99999 = X - No Grade
                        {
                            DataRow dr = dt_score_info_with_note.NewRow();
                            dr["StuRefNum"] = assignmentStuRefNum;
                            dr["ScoresID"] = assignment_score_id;
                            dr["CategoryID"] = assignmentCategoryID;
                            dr["CategoryName"] = assignmentCategoryName;
                            dr["AssignmentID"] = assignmentAssignmentID;
                            dr["AssignmentDate"] = dt_assignment_info.Rows[i]["AssignmentDate"];
                            dr["AssignmentDateOrder"] = assignmentDateOrder;
                            dr["AssignmentPoints"] = assignmentPoints;
                            dr["AssignmentWeight"] = assignmentWeight;
                            dr["AssignmentWeightsCalculation"] = assignmentWeightsCalculation;
                            dr["LowScoresToDrop"] = lowScoresToDrop;
                            dr["IsExtraCredit"] = isExtraCredit;
                            dr["CategoryWeight"] = categoryWeight;
                            dr["DroppedAssignment"] = false;
                            // The code is written back unchanged in Score, and ScoreDisplay gets
                            // its letter, so callers can tell a code from a real score by its
                            // value.
                            dr["Score"] = "99999";
                            dr["ScoreDisplay"] = "X";
                            dr["ScoreNote"] = assignmentScoreNote;
                            dt_score_info_with_note.Rows.Add(dr);
                            break;
                        }
                    case "99994":
                        // 99994 = HI - Grade from Higher Score
                        {
                            DataRow dr = dt_score_info_with_note.NewRow();
                            dr["StuRefNum"] = assignmentStuRefNum;
                            dr["ScoresID"] = assignment_score_id;
                            dr["CategoryID"] = assignmentCategoryID;
                            dr["CategoryName"] = assignmentCategoryName;
                            dr["AssignmentID"] = assignmentAssignmentID;
                            dr["AssignmentDate"] = dt_assignment_info.Rows[i]["AssignmentDate"];
                            dr["AssignmentDateOrder"] = assignmentDateOrder;
                            dr["AssignmentPoints"] = assignmentPoints;
                            dr["AssignmentWeight"] = assignmentWeight;
                            dr["AssignmentWeightsCalculation"] = assignmentWeightsCalculation;
                            dr["LowScoresToDrop"] = lowScoresToDrop;
                            dr["IsExtraCredit"] = isExtraCredit;
                            dr["CategoryWeight"] = categoryWeight;
                            dr["DroppedAssignment"] = false;
                            dr["Score"] = "99994";
                            dr["ScoreDisplay"] = "HI";
                            dr["ScoreNote"] = assignmentScoreNote;
                            dt_score_info_with_note.Rows.Add(dr);
                            break;
                        }
                    case "99998":
                        // 99998 = LX - Score from Lower Score
                        {
                            DataRow dr = dt_score_info_with_note.NewRow();
                            dr["StuRefNum"] = assignmentStuRefNum;
                            dr["ScoresID"] = assignment_score_id;
                            dr["CategoryID"] = assignmentCategoryID;
                            dr["CategoryName"] = assignmentCategoryName;
                            dr["AssignmentID"] = assignmentAssignmentID;
                            dr["AssignmentName"] = assignmentName;
                            dr["AssignmentDate"] = dt_assignment_info.Rows[i]["AssignmentDate"];
                            dr["AssignmentDateOrder"] = assignmentDateOrder;
                            dr["AssignmentPoints"] = assignmentPoints;
                            dr["AssignmentWeight"] = assignmentWeight;
                            dr["AssignmentWeightsCalculation"] = assignmentWeightsCalculation;
                            dr["LowScoresToDrop"] = lowScoresToDrop;
                            dr["IsExtraCredit"] = isExtraCredit;
                            dr["CategoryWeight"] = categoryWeight;
                            dr["DroppedAssignment"] = false;
                            dr["Score"] = "99998";
                            dr["ScoreDisplay"] = "LX";
                            dr["ScoreNote"] = assignmentScoreNote;
                            dt_score_info_with_note.Rows.Add(dr);
                            break;
                        }
                    case "99997":
                        // 99997 = LI - Grade from Lower Score
                        {
                            DataRow dr = dt_score_info_with_note.NewRow();
                            dr["StuRefNum"] = assignmentStuRefNum;
                            dr["ScoresID"] = assignment_score_id;
                            dr["CategoryID"] = assignmentCategoryID;
                            dr["CategoryName"] = assignmentCategoryName;
                            dr["AssignmentID"] = assignmentAssignmentID;
                            dr["AssignmentName"] = assignmentName;
                            dr["AssignmentDate"] = dt_assignment_info.Rows[i]["AssignmentDate"];
                            dr["AssignmentDateOrder"] = assignmentDateOrder;
                            dr["AssignmentPoints"] = assignmentPoints;
                            dr["AssignmentWeight"] = assignmentWeight;
                            dr["AssignmentWeightsCalculation"] = assignmentWeightsCalculation;
                            dr["LowScoresToDrop"] = lowScoresToDrop;
                            dr["IsExtraCredit"] = isExtraCredit;
                            dr["CategoryWeight"] = categoryWeight;
                            dr["DroppedAssignment"] = false;
                            dr["Score"] = "99997";
                            dr["ScoreDisplay"] = "LI";
                            dr["ScoreNote"] = assignmentScoreNote;
                            dt_score_info_with_note.Rows.Add(dr);
                            break;
                        }
                    case "99996":
                        // 99996 = M - Missing
                        {
                            DataRow dr = dt_score_info_with_note.NewRow();
                            dr["StuRefNum"] = assignmentStuRefNum;
                            dr["ScoresID"] = assignment_score_id;
                            dr["CategoryID"] = assignmentCategoryID;
                            dr["CategoryName"] = assignmentCategoryName;
                            dr["AssignmentID"] = assignmentAssignmentID;
                            dr["AssignmentName"] = assignmentName;
                            dr["AssignmentDate"] = dt_assignment_info.Rows[i]["AssignmentDate"];
                            dr["AssignmentDateOrder"] = assignmentDateOrder;
                            dr["AssignmentPoints"] = assignmentPoints;
                            dr["AssignmentWeight"] = assignmentWeight;
                            dr["AssignmentWeightsCalculation"] = assignmentWeightsCalculation;
                            dr["LowScoresToDrop"] = lowScoresToDrop;
                            dr["IsExtraCredit"] = isExtraCredit;
                            dr["CategoryWeight"] = categoryWeight;
                            dr["DroppedAssignment"] = false;
                            dr["Score"] = "99996";
                            dr["ScoreDisplay"] = "M";
                            dr["ScoreNote"] = assignmentScoreNote;
                            dt_score_info_with_note.Rows.Add(dr);
                            break;
                        }
                    case "99995":
                        // 99995 = MI - Grade from Missing Score
                        {
                            DataRow dr = dt_score_info_with_note.NewRow();
                            dr["StuRefNum"] = assignmentStuRefNum;
                            dr["ScoresID"] = assignment_score_id;
                            dr["CategoryID"] = assignmentCategoryID;
                            dr["CategoryName"] = assignmentCategoryName;
                            dr["AssignmentID"] = assignmentAssignmentID;
                            dr["AssignmentName"] = assignmentName;
                            dr["AssignmentDate"] = dt_assignment_info.Rows[i]["AssignmentDate"];
                            dr["AssignmentDateOrder"] = assignmentDateOrder;
                            dr["AssignmentPoints"] = assignmentPoints;
                            dr["AssignmentWeight"] = assignmentWeight;
                            dr["AssignmentWeightsCalculation"] = assignmentWeightsCalculation;
                            dr["LowScoresToDrop"] = lowScoresToDrop;
                            dr["IsExtraCredit"] = isExtraCredit;
                            dr["CategoryWeight"] = categoryWeight;
                            dr["DroppedAssignment"] = false;
                            dr["Score"] = "99995";
                            dr["ScoreDisplay"] = "MI";
                            dr["ScoreNote"] = assignmentScoreNote;
                            dt_score_info_with_note.Rows.Add(dr);
                            break;
                        }
                    case "99993":
                        // 99993 = P
                        {
                            DataRow dr = dt_score_info_with_note.NewRow();
                            dr["StuRefNum"] = assignmentStuRefNum;
                            dr["ScoresID"] = assignment_score_id;
                            dr["CategoryID"] = assignmentCategoryID;
                            dr["CategoryName"] = assignmentCategoryName;
                            dr["AssignmentID"] = assignmentAssignmentID;
                            dr["AssignmentDate"] = dt_assignment_info.Rows[i]["AssignmentDate"];
                            dr["AssignmentDateOrder"] = assignmentDateOrder;
                            dr["AssignmentPoints"] = assignmentPoints;
                            dr["AssignmentWeight"] = assignmentWeight;
                            dr["AssignmentWeightsCalculation"] = assignmentWeightsCalculation;
                            dr["LowScoresToDrop"] = lowScoresToDrop;
                            dr["IsExtraCredit"] = isExtraCredit;
                            dr["CategoryWeight"] = categoryWeight;
                            dr["DroppedAssignment"] = false;
                            dr["Score"] = "99993";
                            dr["ScoreDisplay"] = "P";
                            dr["ScoreNote"] = assignmentScoreNote;
                            dt_score_info_with_note.Rows.Add(dr);
                            break;
                        }
                    case "99992":
                        // 99992 = I - Incomplete
                        {
                            DataRow dr = dt_score_info_with_note.NewRow();
                            dr["StuRefNum"] = assignmentStuRefNum;
                            dr["ScoresID"] = assignment_score_id;
                            dr["CategoryID"] = assignmentCategoryID;
                            dr["CategoryName"] = assignmentCategoryName;
                            dr["AssignmentID"] = assignmentAssignmentID;
                            dr["AssignmentDate"] = dt_assignment_info.Rows[i]["AssignmentDate"];
                            dr["AssignmentDateOrder"] = assignmentDateOrder;
                            dr["AssignmentPoints"] = assignmentPoints;
                            dr["AssignmentWeight"] = assignmentWeight;
                            dr["AssignmentWeightsCalculation"] = assignmentWeightsCalculation;
                            dr["LowScoresToDrop"] = lowScoresToDrop;
                            dr["IsExtraCredit"] = isExtraCredit;
                            dr["CategoryWeight"] = categoryWeight;
                            dr["DroppedAssignment"] = false;
                            dr["Score"] = "99992";
                            dr["ScoreDisplay"] = "I";
                            dr["ScoreNote"] = assignmentScoreNote;
                            dt_score_info_with_note.Rows.Add(dr);
                            break;
                        }
                    // Covers real scores and also the empty string from a missing score row. With
                    // no score row, Score and ScoreDisplay are both "" and ScoresID is 0.
                    default:
                        // Numeric score.
                        {
                            DataRow dr = dt_score_info_with_note.NewRow();
                            dr["StuRefNum"] = assignmentStuRefNum;
                            dr["ScoresID"] = assignment_score_id;
                            dr["CategoryID"] = assignmentCategoryID;
                            dr["CategoryName"] = assignmentCategoryName;
                            dr["AssignmentID"] = assignmentAssignmentID;
                            dr["AssignmentName"] = assignmentName;
                            dr["AssignmentDate"] = dt_assignment_info.Rows[i]["AssignmentDate"];
                            dr["AssignmentDateOrder"] = assignmentDateOrder;
                            dr["AssignmentPoints"] = assignmentPoints;
                            dr["AssignmentWeight"] = assignmentWeight;
                            dr["AssignmentWeightsCalculation"] = assignmentWeightsCalculation;
                            dr["LowScoresToDrop"] = lowScoresToDrop;
                            dr["IsExtraCredit"] = isExtraCredit;
                            dr["CategoryWeight"] = categoryWeight;
                            dr["DroppedAssignment"] = false;
                            // The score text is copied as stored, with no numeric parsing or
                            // rounding, and is shown the same way.
                            dr["Score"] = assignmentScore;
                            dr["ScoreDisplay"] = assignmentScore;
                            dr["ScoreNote"] = assignmentScoreNote;
                            dt_score_info_with_note.Rows.Add(dr);
                            break; // End of Case default
                        }
                } // End of Select Case 
            }
            // Rows come out in the query's sort order. With the filters above, each branch of the
            // query targets one category and one assignment, so the table usually holds at most
            // one row.
            return (dt_score_info_with_note);
        }
        /// <summary>
        /// Returns the section's assignments whose Google coursework ID equals assignmentID,
        /// together with any single-assignment category whose name equals the trimmed assignName.
        /// Both kinds of match come back with the same columns, so a caller can treat them alike.
        /// </summary>
        protected static DataTable GetCourseAssignmentsMatchingNameAndDate(string yearXXYY, MySqlConnection myConnection, int bldgNum, string course_number, int course_section_id, int grade_term_code,
            string assignName, string assignmentID, int first_bldg_client_num, string integration_working_in)
        {
            string strGradesTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Grades", yearXXYY, bldgNum);
            string strCategoryTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Categories", yearXXYY, bldgNum);
            string strAssignmentTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Assignments", yearXXYY, bldgNum);
            string strCoursesTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, bldgNum);


            // Trim is called before any null check, so assignName must not be null; a null here
            // throws NullReferenceException.
            assignName = assignName.Trim();
            // Same quoting of the course number as in the other queries; a null course number
            // becomes ''.
            string strCourseNumber = "'" + MySqlHelper.EscapeString(course_number ?? "") + "'";
            // The first half of the UNION matches only normal categories, by the assignment's
            // stored GoogleCourseWorkID; an escaped null assignmentID becomes '' and then matches
            // assignments whose ID is empty.
            return (SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DISTINCT cat.CategoryID, cat.CategoryName, ass.AssignmentID, ass.AssignmentDate AS AssignmentDate, ass.AssignmentName, " +
                    "ass.AssignmentPoints, ass.AssignmentWeight, cat.SortOrder AS CategorySortOrder, ass.SortOrder AS AssignmentSortOrder, " +
                    "ass.GoogleCourseWorkID AS GoogleCourseworkID" +
                " FROM " + strCategoryTablename + " cat" +
                " JOIN " + strAssignmentTablename + " ass ON cat.CategoryID = ass.CategoryID" +
                " JOIN " + strCoursesTablename + " c ON c.CourseNum = cat.CourseNumber" +
                    " WHERE c.UserCourseID = " + strCourseNumber +
                    " AND cat.SectionID = " + course_section_id + " AND cat.GradeTermCode = " + grade_term_code +
                    " AND cat.IsSingleAssignmentCategory = 0" +
                    " AND ass.GoogleCourseWorkID = '" + MySqlHelper.EscapeString(assignmentID ?? "") + "'" +
                " UNION" +
                " SELECT DISTINCT cat.CategoryID, cat.CategoryName, 0 AS AssignmentID, cat.CategoryDate AS AssignmentDate, cat.CategoryName AS AssignmentName, " +
                    "cat.CategoryPoints AS AssignmentPoints, cat.CategoryWeight AS AssignmentWeight, cat.SortOrder AS CategorySortOrder, 0 AS AssignmentSortOrder, " +
                    "0 AS GoogleCourseworkID" +
                " FROM " + strGradesTablename + " g" +
                " JOIN " + strCategoryTablename + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID" +
                " JOIN " + strCoursesTablename + " c ON c.CourseNum = g.CourseNumber" +
                        " WHERE c.UserCourseID = " + strCourseNumber +
                        " AND cat.SectionID = " + course_section_id + " AND cat.GradeTermCode = " + grade_term_code +
                        " AND cat.IsSingleAssignmentCategory = 1" +
                        " AND cat.CategoryName='" + GalmeNia.Common_thread_safe.StringCleaner(assignName) + "'" +
                    " ORDER BY AssignmentDate ASC, CategorySortOrder ASC, CategoryID, AssignmentSortOrder ASC;",
               myConnection));
        }
        /// <summary>
        /// Lists the distinct multi-assignment categories for one course section and grade term, in
        /// the category's sort order. Single-assignment categories are left out by the
        /// IsSingleAssignmentCategory = 0 filter.
        /// </summary>
        protected static DataTable GetCourseSectionCategories(string yearXXYY, MySqlConnection myConnection, int bldgNum, string course_number, int course_section_id, int grade_term_code)
        {
            string strGradesTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Grades", yearXXYY, bldgNum);
            string strCategoryTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Categories", yearXXYY, bldgNum);
            string strAssignmentTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Assignments", yearXXYY, bldgNum);
            string strCoursesTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, bldgNum);


            // Same quoting of the course number as in the other queries, so a null value matches
            // courses with an empty UserCourseID.
            string strCourseNumber = "'" + MySqlHelper.EscapeString(course_number ?? "") + "'";
            // Only categories and courses are joined here, so a category is listed even if it has
            // no assignments and no grade rows. Ties in SortOrder are broken by CategoryID.
            return (SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DISTINCT cat.CategoryID, cat.CategoryName, cat.SortOrder AS CategorySortOrder" +
                " FROM " + strCategoryTablename + " cat" +
                " JOIN " + strCoursesTablename + " c ON c.CourseNum = cat.CourseNumber" +
                    " WHERE c.UserCourseID = " + strCourseNumber +
                    " AND cat.SectionID = " + course_section_id + " AND cat.GradeTermCode = " + grade_term_code +
                    " AND cat.IsSingleAssignmentCategory = 0" +
                " ORDER BY CategorySortOrder ASC, CategoryID;",
               myConnection));
        }
        /// <summary>
        /// Returns the CategoryID, as text, of the first row in in_dt_categories whose CategoryName
        /// equals in_categoryName, or "" when none does or the table is empty. The table must have
        /// CategoryName and CategoryID columns, as GetCourseSectionCategories returns.
        /// </summary>
        protected static string FindCategoryByName(string in_categoryName, DataTable in_dt_categories)
        {
            // The empty string is the "not found" result, so callers should check for "" before
            // using it as an ID.
            string category_ID = "";
            foreach (DataRow t in in_dt_categories.Rows)
            {
                // string.Equals(string) compares ordinally and is case-sensitive, with no
                // trimming, so "Homework" does not match "homework" or "Homework ".
                if (t["CategoryName"].ToString().Equals(in_categoryName))
                {
                    category_ID = t["CategoryID"].ToString();
                    // Stops at the first match, so when two categories share a name, the one that
                    // comes first in the table wins; with GetCourseSectionCategories that is the
                    // lower SortOrder.
                    break;
                }
            }
            return (category_ID);
        }
    }
}
