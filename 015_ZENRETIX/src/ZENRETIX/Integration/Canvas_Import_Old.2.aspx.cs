/*
 * Reads and writes one section's gradebook data for a page: it finds categories by name, checks
 * term rows for blank dates, lists assignments or single-assignment categories that match a name,
 * and saves one student's score. LowLvl_DoSaveScore reads category and assignment IDs from a
 * textbox identifier. It then calls GetAssignmentScoreInfo to learn whether a stored score row
 * exists, and writes either an UPDATE or an INSERT in one transaction call. GetAssignmentScoreInfo
 * joins the assignment definition with any stored score and turns stored score constants back into
 * letter codes. Each letter code maps to a constant in LowLvl_DoSaveScore and back to a letter in
 * GetAssignmentScoreInfo, so the two switches must stay in step.
 */
using System;
using System.Data;
using System.Globalization;
using System.Web.UI;
using GalmeNia;

namespace ZENRETIX.Integration
{
public partial class Canvas_Import_Old : Page
{
    #region Lower-Level Section-Specific Gradebook Calls

    /// <summary>
    /// Scans the rows in order and returns the CategoryID of the first row whose CategoryName
    /// equals in_categoryName, as a string, or "0" when nothing matches, including for an empty
    /// table. For example, rows (5, "Homework") and (9, "Quizzes") searched for "Quizzes" give "9".
    /// The table must have both columns, or the indexer throws.
    /// </summary>
    protected string FindCategoryByName(string in_categoryName, DataTable in_dt_categories)
    {
        // "0" is the not-found result, so callers have to treat it as "no category" rather than as
        // a real ID.
        string result = "0";

        foreach (DataRow dr in in_dt_categories.Rows)
        {
            // string.Equals(string) is an ordinal, case-sensitive comparison, so "quizzes" does
            // not match "Quizzes". A NULL name reads as "" through ToString, so it matches only an
            // empty search name.
            if (dr["CategoryName"].ToString().Equals(in_categoryName))
            {
                result = dr["CategoryID"].ToString();
                // Stopping here means the first of any duplicate names wins.
                break;
            } 
        }

        return result;
    } 

    /// <summary>
    /// Returns true as soon as any row has a blank StartDate or EndDate, and false for a table with
    /// no rows. DBNull.ToString() gives "", so NULL dates count as missing, but a date holding only
    /// spaces does not.
    /// </summary>
    protected bool CheckForMissingTermDates(DataTable in_dt)
    {
        bool result = false;

        foreach (DataRow dr in in_dt.Rows)
        {
            if (dr["StartDate"].ToString().Equals(""))
            {
                result = true;
                break;
            }

            if (dr["EndDate"].ToString().Equals(""))
            {
                result = true;
                break;
            }
        }

        return result;
    }

    /// <summary>
    /// Returns the section's assignments whose name equals assignName in regular categories, plus
    /// single-assignment categories whose own name equals assignName. The second kind is shaped as
    /// an assignment row with AssignmentID 0. The courses table name comes from the yearXXYY and
    /// bldgNum arguments, while the grades, categories and assignments names come from
    /// SqlTableDefinitions without them.
    /// </summary>
    protected DataTable GetCourseAssignmentsMatchingName(int course_number, int course_section_id, int grade_term_code, string assignName, int bldgNum, string yearXXYY)
    {
        string grades_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
        string categories_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");
        string assignments_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");
        string courses_tablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, bldgNum);

        // Joining through the courses table turns the caller's UserCourseID into the internal
        // CourseNum used by the gradebook tables. The join to grades yields a row for each
        // matching grade record, and DISTINCT and UNION fold these into one row per assignment.
        // Both branches must list their columns in the same order and with the same aliases, or
        // the UNION misaligns them.
        DataTable dt_scores = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT DISTINCT cat.CategoryID , " +
            "  cat.CategoryName , " +
            "  ass.AssignmentID , " +
            "  ass.AssignmentDate AS AssignmentDate , " +
            "  ass.AssignmentName , " +
            "  ass.AssignmentPoints , " +
            "  ass.AssignmentWeight , " +
            "  cat.SortOrder AS CategorySortOrder , " +
            "  ass.SortOrder AS AssignmentSortOrder " +
            "FROM " + grades_tablename + " g " +
            "  JOIN " + categories_tablename + " cat " +
            "    ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID " +
            "  JOIN " + assignments_tablename + " ass " +
            "    ON cat.CategoryID = ass.CategoryID " +
            "  JOIN " + courses_tablename + " c " +
            "    ON c.CourseNum = g.CourseNumber " +
            "WHERE " +
            "c.UserCourseID = " + course_number.ToString() + 
            " AND cat.SectionID = " + course_section_id.ToString() + 
            " AND cat.GradeTermCode = " + grade_term_code.ToString() + 
            " AND cat.IsSingleAssignmentCategory = 0" +
            " AND ass.AssignmentName='" + Common_thread_safe.StringCleaner(assignName) + "' " +
            "UNION " +
            "SELECT DISTINCT cat.CategoryID , " +
            "  cat.CategoryName , " +
            "  0 AS AssignmentID , " +
            "  cat.CategoryDate AS AssignmentDate , " +
            "  cat.CategoryName AS AssignmentName , " +
            "  cat.CategoryPoints AS AssignmentPoints , " +
            "  cat.CategoryWeight AS AssignmentWeight , " +
            "  cat.SortOrder AS CategorySortOrder , " +
            "  0 AS AssignmentSortOrder " +
            "FROM " + grades_tablename + " g " +
            "  JOIN " + categories_tablename + " cat " +
            "    ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID " +
            "  JOIN " + courses_tablename + " c " +
            "    ON c.CourseNum = g.CourseNumber " +
            "WHERE " +
            "c.UserCourseID = " + course_number.ToString() + 
            " AND cat.SectionID = " + course_section_id.ToString() + 
            " AND cat.GradeTermCode = " + grade_term_code.ToString() + 
            " AND cat.IsSingleAssignmentCategory = 1" +
            " AND cat.CategoryName='" + Common_thread_safe.StringCleaner(assignName) + "' " +
            "ORDER BY AssignmentDate ASC, CategorySortOrder ASC, CategoryID, AssignmentSortOrder ASC;"
        );

        // May be empty when no assignment or single-assignment category carries the name.
        return dt_scores;
    }

  /// <summary>
  /// Saves one score for one student. It takes the category and assignment IDs from a textbox
  /// identifier shaped like "...score_&lt;cat&gt;X&lt;assign&gt;Y", maps letter codes to stored
  /// constants, and accepts only numeric text. It returns true when nothing needs writing or when
  /// the write changes at least one row. It returns false when the score is not numeric or the
  /// write changes no rows. IDs that are not numbers make Convert.ToInt32 throw.
  /// </summary>
  protected bool LowLvl_DoSaveScore(long StuRefNum, string assignScoreTextBox, int course_number, int course_section_id, int grade_term_code, string theScore)
    {
        // This table name comes from the overload without year or building arguments, while the
        // lookup in GetAssignmentScoreInfo uses the session year and the building license number.
        string scoreTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Scores");

        // Update and insert commands can be run simultaneously with the same transaction
        string sqlScoresUpdate = "";
        // At most one of the update or insert strings is filled; the other stays empty, so
        // concatenating them gives a single statement.
        string sqlScoresInsert = "";
        string sqlScoreSave = "";

        // scoreId 0 means no stored score row, which sends the save down the INSERT path.
        int catId = 0;
        int assignId = 0;
        int scoreId = 0;
        string newScore = "";

        // Extract only the "score_XX.XX" value substring, 
        // no matter what preceded it, save the indices 
        // in self-explanatory variables for use later
        int scoreMarkerStartIndex = assignScoreTextBox.IndexOf("score_");
        // The identifier may carry a container prefix before "score_", so the code cuts it off by
        // position.
        int scoreMarkerHeaderLength = "score_".Length;
        // Example: "ctl00$main$score_12X345Y" has "score_" at index 11, so the cut starts at 17
        // and keeps "12X345Y", which is then re-prefixed to "score_12X345Y". Everything later
        // indexes from this normalised string.
        assignScoreTextBox = assignScoreTextBox.Substring((scoreMarkerStartIndex+scoreMarkerHeaderLength), (assignScoreTextBox.Length - (scoreMarkerStartIndex+scoreMarkerHeaderLength)));
        assignScoreTextBox = "score_" + assignScoreTextBox;

        if (assignScoreTextBox.Contains("score_"))
        {
            // This is the score textbox for an assignment
            int scoreMarkerHeaderPositionAfter = scoreMarkerHeaderLength; // can just use length
            // The category ID is the text between the prefix and the first uppercase "X". In
            // "score_12X345Y", xPos is 8 and the length is 8 - 6 = 2, which gives "12". A
            // lowercase "x" is not found.
            int xPos = assignScoreTextBox.IndexOf("X");
            int xPosAfter = xPos+1;
            int lenFirstIndex = xPos-scoreMarkerHeaderPositionAfter;
            catId = System.Convert.ToInt32(assignScoreTextBox.Substring(scoreMarkerHeaderPositionAfter, lenFirstIndex));

            // The assignment ID sits between the "X" and the first "Y". Here yPos is 12 and
            // xPosAfter is 9, so the length is 3 and the text is "345". "Y" must come after "X",
            // or the computed length is wrong.
            int yPos = assignScoreTextBox.IndexOf("Y");
            int lenSecondIndex = yPos-xPosAfter;
            assignId = System.Convert.ToInt32(assignScoreTextBox.Substring(xPosAfter, lenSecondIndex));

            string dbScoreStr = "";

            // Check to determine if we're already connected to an existing database record!
            DataRow[] dr_scores = GetAssignmentScoreInfo(course_number, course_section_id, grade_term_code, StuRefNum, catId, assignId).Select("StuRefNum = " + StuRefNum.ToString() + " AND CategoryID = " + catId.ToString() + " AND AssignmentID = " + assignId.ToString());
            if (dr_scores.Length != 0)
            {
                // A ScoresID of 0 read here still leads to an INSERT, the same as the no-match
                // branch.
                scoreId = System.Convert.ToInt32(dr_scores[0]["ScoresID"]);
                dbScoreStr = dr_scores[0]["Score"].ToString();
            }
            else
            {
                scoreId = 0;
            }

            // Get the score, and ensure we're dealing with an already-correctly-formatted string
            newScore = theScore.ToString();
            // Trimming and upper-casing let entries like " lx " match the "LX" code below. A null
            // theScore throws at the ToString above.
            newScore = newScore.Trim();
            newScore = newScore.ToUpper();

            // Check for recognized non-numerical score
            switch (newScore)
            {
                // Letter codes become the stored score constants, and any other text, such as
                // numbers or an empty entry, passes through unchanged. C# case labels are
                // compile-time constants, so the display switch in GetAssignmentScoreInfo can
                // match them directly when reading back.
                default:
                { break; }
                case "X":
                {
                    newScore = ExemptScore;
                    break;
                }
                case "LX":
                {
                    newScore = LateExemptScore;
                    break;
                }
                case "LI":
                {
                    newScore = LateIncludedScore;
                    break;
                }
                case "M":
                {
                    newScore = MissingExemptScore;
                    break;    
                }
                case "MI":
                {
                    newScore = MissingIncludedScore;
                    break;    
                }
                case "HI":
                {
                    newScore = HandedIn_ExemptScore;
                    break;    
                }
                case "P":
                {
                    newScore = PendingScore;
                    break;    
                }
                case "I":
                {
                    newScore = IncompleteScore;
                    break;    
                }
            }

            // Only numerical scores may be written to the database
            double parsedScore;
            // An empty entry means nothing to save and passes. Any other text, including a mapped
            // constant, must parse as a float under the invariant culture. For example, "9.5" and
            // "1e1" pass, but "9,5" fails because thousands separators are not allowed by
            // NumberStyles.Float.
            if (newScore != "" && !double.TryParse(newScore, NumberStyles.Float, CultureInfo.InvariantCulture, out parsedScore))
            {
                return false;
            }

            // Set the update data into the database accordingly
            if (scoreId != 0)
            {
                // An existing score is updated only when the new text is not empty and differs
                // from the stored text. A blank entry leaves an existing score in place, and the
                // comparison is by string, so "9.50" against a stored "9.5" still updates.
                if (newScore != "" && newScore != dbScoreStr)
                {
                    // The score is placed unquoted because it has already passed the numeric check
                    // above.
                    sqlScoresUpdate += "UPDATE " + scoreTable + " " +
                    "SET Score = " + newScore + " " +
                    "WHERE ScoresID = " + scoreId.ToString() + ";";
                }
            }
            else
            {
                // With no stored row, an empty entry writes nothing; only a non-empty score is
                // inserted.
                if (newScore != "")
                {
                    sqlScoresInsert += "INSERT INTO " + scoreTable + " (StuRefNum, CategoryID, AssignmentID, Score) " +
                        "VALUES(" + StuRefNum.ToString() + ", " + catId.ToString() + ", " + assignId.ToString() + ", " + newScore + ");";
                }
            }
        }
        
        // ASSEMBLE AND SAVE!
        sqlScoreSave = sqlScoreSave + sqlScoresUpdate + sqlScoresInsert;
        // Stays 0 when no statement runs, but that path returns true before the row-count check.
        int totalRowsAffected = 0;
        // An empty statement means the entry matched what is stored or was blank, so no database
        // call is made.
        if (sqlScoreSave != "")
        {
            // This transaction will be rolled BACK if any ONE part fails
            totalRowsAffected = TelmeLio.DataAccess.RunNonQueryTransaction(sqlScoreSave);
        }
        else
        {
            // no changes indeed!
            return true;
        }

        // An UPDATE that matches no row, or an INSERT that adds nothing, returns 0 and is reported
        // as failure.
        if (totalRowsAffected > 0)
        {
            // Success
            return true;
        }
        else
        {
            // Failure
            return false;
        }
    }

    /// <summary>
    /// Returns the distinct regular categories of one course section and grade term, ordered by
    /// SortOrder and then CategoryID. Single-assignment categories are left out. The session must
    /// hold "currentSQLYear", or the ToString call throws.
    /// </summary>
    protected DataTable GetCourseSectionCategories(int course_number, int course_section_id, int grade_term_code)
    {
        string currentSQLYear = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();
        // The building license number picks, together with the session year, which courses table
        // is used.
        int currentDistrictLicNum = System.Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

        string grades_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
        string categories_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");
        string assignments_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");
        string courses_tablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", currentSQLYear, currentDistrictLicNum);

        // The join to grades gives one row per grade record, so DISTINCT folds these into one row
        // per category.
        DataTable dt_scores = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT DISTINCT cat.CategoryID , " +
            "  cat.CategoryName , " +
            "  cat.SortOrder AS CategorySortOrder " +
            "FROM " + grades_tablename + " g " +
            "  JOIN " + categories_tablename + " cat " +
            "    ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID " +
            "  JOIN " + courses_tablename + " c " +
            "    ON g.CourseNumber = c.CourseNum " +
            "WHERE c.UserCourseID = " + course_number.ToString() + 
            " AND cat.SectionID = " + course_section_id.ToString() + 
            " AND cat.GradeTermCode = " + grade_term_code.ToString() + 
            " AND cat.IsSingleAssignmentCategory = 0" +
            " ORDER BY CategorySortOrder ASC, CategoryID;"
        );

        return dt_scores;
    }
    /// <summary>
    /// Builds a table of the assignment or single-assignment category for one student, joined with
    /// that student's stored score, if any. A stored score constant is shown as its letter code in
    /// ScoreDisplay. Rows come only from the definition query, so a student with no grade record in
    /// the section gives an empty table even if a score row exists. LowLvl_DoSaveScore reads
    /// ScoresID and Score from the first row.
    /// </summary>
    protected DataTable GetAssignmentScoreInfo(int course_number, int course_section_id, int grade_term_code, long in_StuRefNum, int in_category_id, int in_assignment_id)
    {
        string currentSQLYear = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();
        int currentDistrictLicNum = System.Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

        // All five table names come from the session year and the current building license. The
        // stored-score query below matches regular assignments through the assignments table, and
        // single-assignment categories through scores with AssignmentID 0.
        string grades_tablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Grades", currentSQLYear, currentDistrictLicNum);
        string scores_tablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Scores", currentSQLYear, currentDistrictLicNum);
        string categories_tablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Categories", currentSQLYear, currentDistrictLicNum);
        string assignments_tablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Assignments", currentSQLYear, currentDistrictLicNum);
        string courses_tablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", currentSQLYear, currentDistrictLicNum);

        // FIRST, GET THE STORED SCORES FOR THIS STUDENT, CATEGORY AND ASSIGNMENT
        DataTable dt_assignmentScores = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT s.ScoresID , " +
            "  s.StuRefNum , " +
            "  s.CategoryID , " +
            "  s.AssignmentID , " +
            "  s.Score , " +
            "  s.ScoreNote " +
            "FROM " + scores_tablename + " s " +
            "  JOIN " + assignments_tablename + " ass " +
            "    ON ass.CategoryID = s.CategoryID AND ass.AssignmentID = s.AssignmentID " +
            "  JOIN " + categories_tablename + " cat " +
            "    ON cat.CategoryID = ass.CategoryID " +
            "  JOIN " + courses_tablename + " c " +
            "    ON cat.CourseNumber = c.CourseNum " +
            "WHERE " +
            "c.UserCourseID = " + course_number.ToString() + 
            " AND cat.SectionID = " + course_section_id.ToString() + 
            " AND cat.GradeTermCode = " + grade_term_code.ToString() + 
            " AND cat.IsSingleAssignmentCategory = 0" +
            " AND s.StuRefNum = " + in_StuRefNum.ToString() + 
            " AND s.CategoryID = " + in_category_id.ToString() + 
            " AND s.AssignmentID = " + in_assignment_id.ToString() +
            " UNION " +
            "SELECT s.ScoresID , " +
            "  s.StuRefNum , " +
            "  s.CategoryID , " +
            "  s.AssignmentID , " +
            "  s.Score , " +
            "  s.ScoreNote " +
            "FROM " + scores_tablename + " s " +
            "  JOIN " + categories_tablename + " cat " +
            "    ON cat.CategoryID = s.CategoryID AND s.AssignmentID = 0 " +
            "  JOIN " + courses_tablename + " c " +
            "    ON cat.CourseNumber = c.CourseNum " +
            "WHERE " +
            "c.UserCourseID = " + course_number.ToString() + 
            " AND cat.SectionID = " + course_section_id.ToString() + 
            " AND cat.GradeTermCode = " + grade_term_code.ToString() + 
            " AND cat.IsSingleAssignmentCategory = 1" +
            " AND s.StuRefNum = " + in_StuRefNum.ToString() + 
            " AND s.CategoryID = " + in_category_id.ToString() + 
            " AND s.AssignmentID = " + in_assignment_id.ToString() +
            " ;"
        );

        #region Create output data-table

        // Column names here are the contract with callers. LowLvl_DoSaveScore reads "ScoresID" and
        // "Score", so renaming either breaks the save path.
        DataTable dt = new DataTable();

        // fyi no need for "Select Student" context menu item because selecting student is synonymous with opening their assignment score information
        // fyi no need for some fileds because those data sets are grouped in seperate data objects
        DataColumn dc_StuRefNum;
        DataColumn dc_ScoresID;
        DataColumn dc_CategoryID;
        DataColumn dc_CategoryName;
        DataColumn dc_AssignmentID;
        DataColumn dc_AssignmentName;
        DataColumn dc_AssignmentDate;
        DataColumn dc_AssignmentPoints;
        DataColumn dc_AssignmentWeight;
        DataColumn dc_AssignmentWeightsCalculation;
        DataColumn dc_LowScoresToDrop;
        DataColumn dc_IsExtraCredit;
        DataColumn dc_CategoryWeight;
        DataColumn dc_DroppedAssignment;
        DataColumn dc_AssignmentDateOrder;
        DataColumn dc_Score;
        DataColumn dc_ScoreDisplay;
        DataColumn dc_ScoreNote;

        // i.e. add each column to the dataset's columns . . .
        dc_StuRefNum = new DataColumn();
        dc_StuRefNum.DataType = System.Type.GetType("System.Int64");
        dc_StuRefNum.ColumnName = "StuRefNum";
        dt.Columns.Add(dc_StuRefNum);
        dc_ScoresID = new DataColumn();
        dc_ScoresID.DataType = System.Type.GetType("System.Int32");
        dc_ScoresID.ColumnName = "ScoresID";
        dt.Columns.Add(dc_ScoresID);
        dc_CategoryID = new DataColumn();
        dc_CategoryID.DataType = System.Type.GetType("System.Int32");
        dc_CategoryID.ColumnName = "CategoryID";
        dt.Columns.Add(dc_CategoryID);
        dc_CategoryName = new DataColumn();
        dc_CategoryName.DataType = System.Type.GetType("System.String");
        dc_CategoryName.ColumnName = "CategoryName";
        dt.Columns.Add(dc_CategoryName);
        dc_AssignmentID = new DataColumn();
        dc_AssignmentID.DataType = System.Type.GetType("System.Int32");
        dc_AssignmentID.ColumnName = "AssignmentID";
        dt.Columns.Add(dc_AssignmentID);
        dc_AssignmentName = new DataColumn();
        dc_AssignmentName.DataType = System.Type.GetType("System.String");
        dc_AssignmentName.ColumnName = "AssignmentName";
        dt.Columns.Add(dc_AssignmentName);
        dc_AssignmentDate = new DataColumn();
        // The definition query supplies this value as month/day/year text, and it is stored into
        // this DateTime column when the row is filled.
        dc_AssignmentDate.DataType = System.Type.GetType("System.DateTime");
        dc_AssignmentDate.ColumnName = "AssignmentDate";
        dt.Columns.Add(dc_AssignmentDate);
        dc_AssignmentPoints = new DataColumn();
        dc_AssignmentPoints.DataType = System.Type.GetType("System.Double");
        dc_AssignmentPoints.ColumnName = "AssignmentPoints";
        dt.Columns.Add(dc_AssignmentPoints);
        dc_AssignmentWeight = new DataColumn();
        dc_AssignmentWeight.DataType = System.Type.GetType("System.Double");
        dc_AssignmentWeight.ColumnName = "AssignmentWeight";
        dt.Columns.Add(dc_AssignmentWeight);
        dc_AssignmentWeightsCalculation = new DataColumn();
        dc_AssignmentWeightsCalculation.DataType = System.Type.GetType("System.Int32");
        dc_AssignmentWeightsCalculation.ColumnName = "AssignmentWeightsCalculation";
        dt.Columns.Add(dc_AssignmentWeightsCalculation);
        dc_LowScoresToDrop = new DataColumn();
        dc_LowScoresToDrop.DataType = System.Type.GetType("System.Int32");
        dc_LowScoresToDrop.ColumnName = "LowScoresToDrop";
        dt.Columns.Add(dc_LowScoresToDrop);
        dc_IsExtraCredit = new DataColumn();
        dc_IsExtraCredit.DataType = System.Type.GetType("System.Boolean");
        dc_IsExtraCredit.ColumnName = "IsExtraCredit";
        dt.Columns.Add(dc_IsExtraCredit);
        dc_CategoryWeight = new DataColumn();
        dc_CategoryWeight.DataType = System.Type.GetType("System.Double");
        dc_CategoryWeight.ColumnName = "CategoryWeight";
        dt.Columns.Add(dc_CategoryWeight);
        dc_DroppedAssignment = new DataColumn();
        dc_DroppedAssignment.DataType = System.Type.GetType("System.Boolean");
        dc_DroppedAssignment.ColumnName = "DroppedAssignment";
        dt.Columns.Add(dc_DroppedAssignment);
        dc_AssignmentDateOrder = new DataColumn();
        // Holds the raw database date as text, next to the formatted AssignmentDate.
        dc_AssignmentDateOrder.DataType = System.Type.GetType("System.String");
        dc_AssignmentDateOrder.ColumnName = "AssignmentDateOrder";
        dt.Columns.Add(dc_AssignmentDateOrder);
        dc_Score = new DataColumn();
        dc_Score.DataType = System.Type.GetType("System.String");
        dc_Score.ColumnName = "Score";
        dt.Columns.Add(dc_Score);
        dc_ScoreDisplay = new DataColumn();
        dc_ScoreDisplay.DataType = System.Type.GetType("System.String");
        dc_ScoreDisplay.ColumnName = "ScoreDisplay";
        dt.Columns.Add(dc_ScoreDisplay);
        dc_ScoreNote = new DataColumn();
        dc_ScoreNote.DataType = System.Type.GetType("System.String");
        dc_ScoreNote.ColumnName = "ScoreNote";
        dt.Columns.Add(dc_ScoreNote);

        #endregion

        // NOW, GET ALL THE ASSIGNMENT SCORE DATA (INCLUDING STUDENTS THAT DO NOT HAVE A SCORE) FROM THE DATABASE!
        // BUILD POPULATED CATEGORIES FIRST, FOLLOWED BY SINGLE-ASSIGNMENT CATEGORIES
        DataTable dt_scores = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT g.StuRefNum , " +
            "  cat.CategoryID , " +
            "  cat.CategoryName , " +
            "  ass.AssignmentID , " +
            "  ass.AssignmentName , " +
            "  Date_Format(ass.AssignmentDate, '%m/%d/%Y') AS AssignmentDate , " +
            "  ass.AssignmentPoints , " +
            "  ass.AssignmentWeight , " +
            "  cat.AssignmentWeights AS AssignmentWeightsCalculation , " +
            "  cat.LowScoresToDrop , " +
            "  cat.IsExtraCredit , " +
            "  cat.CategoryWeight , " +
            "  ass.AssignmentDate AS AssignmentDateOrder , " +
            "  cat.SortOrder AS CategorySortOrder , " +
            "  ass.SortOrder AS AssignmentSortOrder " +
            "FROM " + grades_tablename + " g " +
            "  JOIN " + categories_tablename + " cat " +
            "    ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID " +
            "  JOIN " + assignments_tablename + " ass " +
            "    ON cat.CategoryID = ass.CategoryID " +
            "  JOIN " + courses_tablename + " c " +
            "    ON cat.CourseNumber = c.CourseNum " +
            "WHERE " +
            "c.UserCourseID = " + course_number.ToString() + 
            " AND cat.SectionID = " + course_section_id.ToString() + 
            " AND cat.GradeTermCode = " + grade_term_code.ToString() + 
            " AND cat.IsSingleAssignmentCategory = 0" +
            " AND g.StuRefNum = " + in_StuRefNum.ToString() + 
            " AND cat.CategoryID = " + in_category_id.ToString() + 
            " AND ass.AssignmentID = " + in_assignment_id.ToString() +
            " UNION " +
            "SELECT g.StuRefNum , " +
            "  cat.CategoryID , " +
            "  cat.CategoryName , " +
            "  0 AS AssignmentID , " +
            "  cat.CategoryName AS AssignmentName , " +
            "  Date_Format(cat.CategoryDate, '%m/%d/%Y') AS AssignmentDate , " +
            "  cat.CategoryPoints AS AssignmentPoints , " +
            "  cat.CategoryWeight AS AssignmentWeight , " +
            "  cat.AssignmentWeights AS AssignmentWeightsCalculation , " +
            "  cat.LowScoresToDrop , " +
            "  cat.IsExtraCredit , " +
            "  cat.CategoryWeight , " +
            "  cat.CategoryDate AS AssignmentDateOrder , " +
            "  cat.SortOrder AS CategorySortOrder , " +
            "  0 AS AssignmentSortOrder " +
            "FROM " + grades_tablename + " g " +
            "  JOIN " + categories_tablename + " cat " +
            "    ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID " +
            "  JOIN " + courses_tablename + " c " +
            "    ON cat.CourseNumber = c.CourseNum " +
            "WHERE " +
            "c.UserCourseID = " + course_number.ToString() + 
            " AND cat.SectionID = " + course_section_id.ToString() + 
            " AND cat.GradeTermCode = " + grade_term_code.ToString() + 
            " AND cat.IsSingleAssignmentCategory = 1" +
            " AND g.StuRefNum = " + in_StuRefNum.ToString() + 
            " AND cat.CategoryID = " + in_category_id.ToString() + 
            " AND 0 = " + in_assignment_id.ToString() +
            " ORDER BY StuRefNum, CategorySortOrder ASC, CategoryID, AssignmentSortOrder, AssignmentDateOrder;"
        );

        // The definition query above lists rows for this student only. Its single-assignment
        // branch adds rows only when in_assignment_id is 0, because of the "0 =" condition. UNION
        // removes duplicate rows that the join to grades could produce.
        string scoreDispNumber = "";

        // NOW, FILL THE CLASS DATATABLE FROM THE DATABASE CONTENT!
        for (int t = 0; t < dt_scores.Rows.Count; t++)
        {
            // Now get the current data for this student and store its column value for subsequent reference
            long currStuRefNum = System.Convert.ToInt64(dt_scores.Rows[t]["StuRefNum"]);
            // Convert throws on a NULL in any of these numeric or boolean columns, so the
            // definition rows must have them filled.
            int currCategoryID = System.Convert.ToInt32(dt_scores.Rows[t]["CategoryID"]);
            int currAssignmentID = System.Convert.ToInt32(dt_scores.Rows[t]["AssignmentID"]);
            string currCategoryName = dt_scores.Rows[t]["CategoryName"].ToString();
            string currAssignmentName = dt_scores.Rows[t]["AssignmentName"].ToString();
            string currAssignmentDate = dt_scores.Rows[t]["AssignmentDate"].ToString();
            double currAssignmentPoints = System.Convert.ToDouble(dt_scores.Rows[t]["AssignmentPoints"]);
            double currAssignmentWeight = System.Convert.ToDouble(dt_scores.Rows[t]["AssignmentWeight"]);
            int currAssignmentWeightsCalculation = System.Convert.ToInt32(dt_scores.Rows[t]["AssignmentWeightsCalculation"]);
            int currLowScoresToDrop = System.Convert.ToInt32(dt_scores.Rows[t]["LowScoresToDrop"]);
            bool currIsExtraCredit = System.Convert.ToBoolean(dt_scores.Rows[t]["IsExtraCredit"]);
            double currCategoryWeight = System.Convert.ToDouble(dt_scores.Rows[t]["CategoryWeight"]);
            string currAssignmentDateOrder = dt_scores.Rows[t]["AssignmentDateOrder"].ToString();

            // Now try to find a score for this student within the score list returned earlier
            int dbScoresID = 0;
            // These defaults describe "no stored score": a ScoresID of 0, with an empty score and
            // note.
            string dbScore = "";
            string dbScoreNote = "";
            // dt_assignmentScores was already filtered to this student, category and assignment,
            // so the Select only re-checks the match, and the first row is used.
            DataRow[] dr_scores = dt_assignmentScores.Select("StuRefNum = " + currStuRefNum.ToString() + " AND CategoryID = " + currCategoryID.ToString() + " AND AssignmentID = " + currAssignmentID.ToString());
            if (dr_scores.Length != 0)
            {
                dbScoresID = System.Convert.ToInt32(dr_scores[0]["ScoresID"]);
                dbScore = dr_scores[0]["Score"].ToString();
                dbScoreNote = dr_scores[0]["ScoreNote"].ToString();
            }

            // A numeric score is shown as stored; only the known constants below are replaced.
            scoreDispNumber = dbScore;
            bool includeAssignmentName = true;

            // Check for recognized non-numerical score
            switch (dbScore)
            {
                // This is the reverse of the mapping in LowLvl_DoSaveScore. For X, HI, P and I,
                // includeAssignmentName is set to false, so AssignmentName is left as DBNull in
                // the output row.
                default:
                { break; }
                case ExemptScore:
                {
                    scoreDispNumber = "X";
                    includeAssignmentName = false;
                    break;
                }
                case HandedIn_ExemptScore:
                {
                    scoreDispNumber = "HI";
                    includeAssignmentName = false;
                    break;
                }
                case LateExemptScore:
                {
                    scoreDispNumber = "LX";
                    break;    
                }
                case LateIncludedScore:
                {
                    scoreDispNumber = "LI";
                    break;    
                }
                case MissingExemptScore:
                {
                    scoreDispNumber = "M";
                    break;    
                }
                case MissingIncludedScore:
                {
                    scoreDispNumber = "MI";
                    break;    
                }
                case PendingScore:
                {
                    scoreDispNumber = "P";
                    includeAssignmentName = false;
                    break;    
                }
                case IncompleteScore:
                {
                    scoreDispNumber = "I";
                    includeAssignmentName = false;
                    break;    
                }
            }

            DataRow dr = dt.NewRow();
            dr["StuRefNum"] = currStuRefNum;
            dr["ScoresID"] = dbScoresID;
            dr["CategoryID"] = currCategoryID;
            dr["CategoryName"] = currCategoryName;
            dr["AssignmentID"] = currAssignmentID;
            // When skipped, AssignmentName keeps its default DBNull value rather than an empty
            // string.
            if (includeAssignmentName)
            {
                dr["AssignmentName"] = currAssignmentName;
            }
            // Copies the formatted text straight from the query row into the DateTime column.
            dr["AssignmentDate"] = dt_scores.Rows[t]["AssignmentDate"];
            dr["AssignmentDateOrder"] = currAssignmentDateOrder;
            dr["AssignmentPoints"] = currAssignmentPoints;
            dr["AssignmentWeight"] = currAssignmentWeight;
            dr["AssignmentWeightsCalculation"] = currAssignmentWeightsCalculation;
            dr["LowScoresToDrop"] = currLowScoresToDrop;
            dr["IsExtraCredit"] = currIsExtraCredit;
            dr["CategoryWeight"] = currCategoryWeight;
            // This method never marks a dropped assignment; the column always starts as false.
            dr["DroppedAssignment"] = false;
            dr["Score"] = dbScore;
            dr["ScoreDisplay"] = scoreDispNumber;
            dr["ScoreNote"] = dbScoreNote;
            dt.Rows.Add(dr);
        }

        // Holds one row per definition row found, or no rows when the student or the assignment
        // does not match.
        return dt;
    }

    #endregion
} // END OF ############################### CLASS
} // END OF @@@@@@@ NAMESPACE
