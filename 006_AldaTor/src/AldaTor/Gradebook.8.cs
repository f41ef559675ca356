/*
 * Reads and writes gradebook data for the current teacher, with every table name resolved per year
 * and building through SqlTableDefinitions and every statement built as SQL text and run through
 * DataAccess. The query methods return assignment lists for one course section and term, either by
 * date range or by exact name and date. Single-assignment categories are shown there as
 * pseudo-assignments with AssignmentID 0. Grade lookups filter the table from LoadGradeValues, and
 * the save methods turn a score typed into a named control into one delete, update or insert.
 * AddOrUpdateGradeBookAssignment writes an assignment, recomputes weights according to the
 * category's weighting mode, and then calls UpdateCategoryPoints so CategoryPoints again equals
 * the sum of its assignments' points, which later edits rely on.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;

using GalmeNia;
using TelmeLio;

namespace AldaTor
{
    public partial class Gradebook
    {
        /// <summary>
        /// Returns the union of two result sets for one teacher, course, section and term. The
        /// first holds real assignments in multi-assignment categories. The second holds
        /// single-assignment categories that have no assignment rows, shown as a pseudo-assignment
        /// with AssignmentID 0 and the category's name, date, points and weight under the
        /// assignment column names. Rows with a NULL date are kept in both halves. The inner join
        /// on the grades table keeps only categories whose course and section have grade rows, and
        /// DISTINCT collapses the duplicate rows that join produces.
        /// </summary>
        public static DataTable GetCourseAssignmentsBetweenDates(int teacher_number, int course_number, int course_section_id, int grade_term_code, string date_from, string date_to)
        {            
            // All three names come from the same year-and-building lookup, so the joins stay
            // within one year and building.
            string grades_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
            string categories_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");
            string assignments_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");

            // A null becomes an empty string, then backslashes and single quotes are doubled so
            // the value can sit between quotes in the SQL literal; for example a\b'c becomes
            // a\\b''c.
            date_from = (date_from ?? "").Replace("\\", "\\\\").Replace("'", "''");
            date_to = (date_to ?? "").Replace("\\", "\\\\").Replace("'", "''");

            // BETWEEN includes both ends. The trailing ORDER BY follows the last SELECT without
            // parentheses, so it sorts the whole union. NULL dates sort first in ascending order.
            return DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT cat.CategoryID , cat.CategoryName " +
                                                       " , ass.AssignmentID , ass.AssignmentDate AS AssignmentDate , " +
                                                       " ass.AssignmentName , ass.AssignmentDescription , ass.AssignmentPoints , " +
                                                       " ass.AssignmentWeight " +
                                                       " FROM " + grades_name + " g " +
                                                       " JOIN " + categories_name + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID " +
                                                       " JOIN " + assignments_name + " ass ON cat.CategoryID = ass.CategoryID " +
                                                       " WHERE cat.CourseNumber = " + course_number.ToString() +
                                                       " AND cat.SectionID = " + course_section_id.ToString() +
                                                       " AND cat.GradeTermCode = " + grade_term_code.ToString() +
                                                       " AND cat.TeacherNumber = " + teacher_number.ToString() +
                                                       " AND cat.IsSingleAssignmentCategory = 0 " +
                                                       " AND (ass.AssignmentDate BETWEEN '" + date_from + "' AND '" + date_to + "' OR ass.AssignmentDate IS NULL) "
                                                       + " UNION " +
                                                       "SELECT DISTINCT cat.CategoryID , cat.CategoryName , 0 AS AssignmentID , cat.CategoryDate AS AssignmentDate " +
                                                       ", cat.CategoryName AS AssignmentName , cat.CategoryDescription AS AssignmentDescription , cat.CategoryPoints AS AssignmentPoints , cat.CategoryWeight AS AssignmentWeight " +
                                                       " FROM " + grades_name + " g " +
                                                       " JOIN " + categories_name + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID " +
                                                       " LEFT JOIN " + assignments_name + " ass ON cat.CategoryID = ass.CategoryID " +
                                                       " WHERE cat.CourseNumber = " + course_number.ToString() +
                                                       " AND cat.SectionID = " + course_section_id.ToString() +
                                                       " AND cat.GradeTermCode = " + grade_term_code.ToString() +
                                                       " AND cat.TeacherNumber = " + teacher_number.ToString() +
                                                           " AND ass.AssignmentID IS NULL " +
                                                           " AND cat.IsSingleAssignmentCategory = 1 " +
                                                       " AND (cat.CategoryDate BETWEEN '" + date_from + "' AND '" + date_to + "' OR cat.CategoryDate IS NULL) " +
                                                       "ORDER BY AssignmentDate ASC, CategoryID, AssignmentID;");
        }


        /// <summary>
        /// Returns the same pseudo-assignment union as the date-range query, narrowed to one exact
        /// name and one exact date, or no date, plus category and assignment sort-order columns.
        /// Unlike the date-range query, the second half has no LEFT JOIN on assignments, so a
        /// matching single-assignment category is returned whether or not it has assignment rows.
        /// The name goes through StringCleaner before it is quoted into both halves.
        /// </summary>
        public static DataTable GetCourseAssignmentsMatchingNameAndDate(int teacher_number, int course_number, int course_section_id, int grade_term_code, string assignName, string assignDate)
        {
            // Table names are resolved the same way as in the date-range query.
            string grades_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
            string categories_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");
            string assignments_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");


            //////////////////////////
            if (assignDate != "")
            {
                // A non-empty date is reformatted and turned into a complete comparison fragment
                // such as = '...'. The same string can then follow the date column in both halves
                // of the union.
                assignDate = Common_thread_safe.ReformatDateForMySQL(assignDate);
                assignDate = "= '" + assignDate + "'";
            }
            else
            {
                // An empty date matches only rows whose date is NULL, not all dates.
                assignDate = "IS NULL";
            }
            //////////////

            return DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT cat.CategoryID , cat.CategoryName " +
                                                       " , ass.AssignmentID , ass.AssignmentDate AS AssignmentDate , " +
                                                       " ass.AssignmentName , ass.AssignmentDescription , ass.AssignmentPoints , " +
                                                       " ass.AssignmentWeight , cat.SortOrder AS CategorySortOrder, ass.SortOrder AS AssignmentSortOrder " +
                                                       " FROM " + grades_name + " g " +
                                                       " JOIN " + categories_name + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID " +
                                                       " JOIN " + assignments_name + " ass ON cat.CategoryID = ass.CategoryID " +
                                                       " WHERE cat.CourseNumber = " + course_number.ToString() +
                                                       " AND cat.SectionID = " + course_section_id.ToString() +
                                                       " AND cat.GradeTermCode = " + grade_term_code.ToString() +
                                                       " AND cat.TeacherNumber = " + teacher_number.ToString() +
                                                       " AND cat.IsSingleAssignmentCategory = 0 " +
                                                       " AND ass.AssignmentName='" + Common_thread_safe.StringCleaner(assignName) + "' " +
                                                       " AND ass.AssignmentDate " + assignDate
                                                       + " UNION " +
                                                       "SELECT DISTINCT cat.CategoryID , cat.CategoryName , 0 AS AssignmentID , cat.CategoryDate AS AssignmentDate " +
                                                       ", cat.CategoryName AS AssignmentName , cat.CategoryDescription AS AssignmentDescription , cat.CategoryPoints AS AssignmentPoints , " +
                                                       "cat.CategoryWeight AS AssignmentWeight, cat.SortOrder AS CategorySortOrder , 0 AS AssignmentSortOrder FROM " + grades_name + " g " +
                                                       " JOIN " + categories_name + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID " +
                                                       " WHERE cat.CourseNumber = " + course_number.ToString() +
                                                       " AND cat.SectionID = " + course_section_id.ToString() +
                                                       " AND cat.GradeTermCode = " + grade_term_code.ToString() +
                                                       " AND cat.TeacherNumber = " + teacher_number.ToString() +
                                                       " AND cat.IsSingleAssignmentCategory = 1 " +
                                                       " AND cat.CategoryName='" + Common_thread_safe.StringCleaner(assignName) + "' " +
                                                       " AND cat.CategoryDate " + assignDate +

                                                       " ORDER BY AssignmentDate ASC, CategorySortOrder ASC, CategoryID, AssignmentSortOrder ASC;");
        }


        /// <summary>
        /// Filters the grade table on GradeName and converts the first match's Value. If no row
        /// matches, the [0] index throws IndexOutOfRangeException.
        /// </summary>
        public static double GetGradeValue(string grade_letter)
        {
            return Convert.ToDouble(LoadGradeValues().Select("GradeName = '" + grade_letter + "'")[0]["Value"]);
        }

        /// <summary>
        /// Filters the grade table by GradeNumber and returns the first match's GradeName. It
        /// throws if the number is not in the table.
        /// </summary>
        public static string GetGradeLetter(int grade_number)
        {
            return Convert.ToString(LoadGradeValues().Select("GradeNumber = " + grade_number.ToString())[0]["GradeName"]);
        }

        /// <summary>
        /// Filters the grade table by GradeNumber and returns the first match's IsInGPA flag as a
        /// bool. It throws if the number is not in the table.
        /// </summary>
        public static bool IsGradeInGpaCalc(int grade_number)
        {
            return Convert.ToBoolean(LoadGradeValues().Select("GradeNumber = " + grade_number.ToString())[0]["IsInGPA"]);
        }

        /// <summary>
        /// Scans the grade table in ascending order, considers only rows with IsInGPA set, and
        /// keeps the row whose Value is nearest the test value. Ties go to the higher value.
        /// Returns that row's GradeNumber. If no row is in the GPA, lastGradeRow stays 0 and the
        /// first row's number is returned. An empty table throws on the final Rows[0] access.
        /// </summary>
        public static int FindGradeClosestToValue(double test_value)
        {
            // The ascending order matters for ties: a later row with an equal difference has an
            // equal or higher value.
            DataTable dtGrades = LoadGradeValuesInAscendingOrderForCalcs();

            // The tiny upward nudge breaks exact midpoints in favour of the higher grade. Example:
            // with values 3.0 and 4.0, a test value of 3.5 becomes 3.50001, giving differences
            // 0.50001 and 0.49999, so 4.0 wins.
            test_value = test_value + 0.00001;

            // The starting difference of 1000 is larger than any expected gap, so the first GPA
            // row always replaces it.
            double lastDiff = 1000;
            // Row index into dtGrades, not a GradeNumber. The GradeNumber is read from this row
            // only at the end.
            int lastGradeRow = 0;

            for (int i = 0; i < dtGrades.Rows.Count; i++)
            {
                //only consider the grades that are in the GPA
                if (Convert.ToBoolean(dtGrades.Rows[i]["IsInGPA"]))
                {
                    // Differences are compared after rounding to five places, so values that
                    // differ only by floating-point noise count as ties.
                    double this_value = Convert.ToDouble(dtGrades.Rows[i]["Value"]);

                    //added the rounding to get rid of some wild floating point computations
                    if (Math.Round(Math.Abs(this_value - test_value), 5, MidpointRounding.AwayFromZero) < Math.Round(lastDiff, 5, MidpointRounding.AwayFromZero))
                    {                        
                        // A strictly smaller difference always takes over, whatever the values.
                        lastGradeRow = i;
                        // The stored difference is already rounded, so the next comparison is
                        // between two five-place values.
                        lastDiff = Math.Round(Math.Abs(this_value - test_value), 5, MidpointRounding.AwayFromZero);
                    }
                    else if (Math.Round(Math.Abs(this_value - test_value), 5, MidpointRounding.AwayFromZero) == Math.Round(lastDiff, 5, MidpointRounding.AwayFromZero))
                    {
                        //go for the highest grade
                        if (Convert.ToDouble(dtGrades.Rows[lastGradeRow]["Value"]) >= this_value)
                        {
                            // On a tie, the row already chosen is kept when its value is equal or
                            // higher.
                            lastGradeRow = lastGradeRow;
                        }
                        else
                        {
                            // On a tie with a higher value, the newer row takes over.
                            lastGradeRow = i;
                        }                                                
                    }
                }
            }

            // Returns the GradeNumber column, not the Value or the row index.
            return Convert.ToInt32(dtGrades.Rows[lastGradeRow]["GradeNumber"]);
        }


        /// <summary>
        /// Compares two cutoff tables only when course_term_type is 1 or 17; for any other type it
        /// returns true without looking at them. Rows are compared by position, so both tables must
        /// be in the same order. A different row count gives false.
        /// </summary>
        public static bool IsIdenticalCutoffsOLD(DataTable dt_cutoff1, int grade_term_code_1, DataTable dt_cutoff2, int grade_term_code_2, long sturefnum, int course_number, int course_term_type, int course_section_id)
        {
            // Starts as true, so two empty tables, or a term type that is not compared, count as
            // identical.
            bool output;
            output = true;

            if (course_term_type == 1 || course_term_type == 17)
            {
                if (dt_cutoff1.Rows.Count == dt_cutoff2.Rows.Count)
                {
                    for (int i = 0; i < dt_cutoff1.Rows.Count; i++)
                    {
                        // CutoffNumber values are compared as doubles, so 90 and 90.0 are equal.
                        if (Convert.ToDouble(dt_cutoff1.Rows[i]["CutoffNumber"]) != Convert.ToDouble(dt_cutoff2.Rows[i]["CutoffNumber"]))
                        {
                            output = false;
                            // The first mismatch ends the loop; later rows are not checked.
                            break;
                        }
                        // GradeNumber is also converted to double before comparing, so the numeric
                        // value is compared rather than the text.
                        if (Convert.ToDouble(dt_cutoff1.Rows[i]["GradeNumber"]) != Convert.ToDouble(dt_cutoff2.Rows[i]["GradeNumber"]))
                        {
                            output = false;
                            break;
                        }
                    }
                }
                else
                {
                    // Different row counts are a mismatch without any row being read.
                    output = false;
                }
            }

            // Returns true unless a compared term type found a row-count or per-row difference.
            return output;


        }

        /// <summary>
        /// Compares two cutoff tables row by row, by position, on CutoffNumber and GradeNumber, for
        /// term types 1, 17, 2 and 8. Any other term type falls through the switch and returns
        /// true. Both tables must be in the same order for equal cutoffs to match.
        /// </summary>
        public static bool IsIdenticalCutoffs(DataTable dt_cutoff1, DataTable dt_cutoff2, int course_term_type)
        {

            // Starts as true, so equal empty tables and term types that are not compared report
            // identical.
            bool output;
            output = true;

            // Only the listed term-type values reach the comparison; there is no default branch.
            switch (course_term_type)
            {
                // The four case labels share one body, so they are compared the same way.
                case 1:
                case 17:
                case 2:
                case 8:
                    // Tables of different lengths cannot match, so the row check runs only when
                    // the counts are equal.
                    if (dt_cutoff1.Rows.Count == dt_cutoff2.Rows.Count)
                    {
                        for (int i = 0; i < dt_cutoff1.Rows.Count; i++)
                        {
                            if (Convert.ToDouble(dt_cutoff1.Rows[i]["CutoffNumber"]) != Convert.ToDouble(dt_cutoff2.Rows[i]["CutoffNumber"]))
                            {
                                output = false;
                                // Stops at the first differing row.
                                break;
                            }
                            if (Convert.ToDouble(dt_cutoff1.Rows[i]["GradeNumber"]) != Convert.ToDouble(dt_cutoff2.Rows[i]["GradeNumber"]))
                            {
                                output = false;
                                break;
                            }
                        }
                    }
                    else
                    {
                        output = false;
                    }
                    // Leaves the switch after the compared case; output keeps whatever the loop
                    // set.
                    break;
            }
            return output;
        }



        /// <summary>
        /// Passes the student, control name, course, section, term code and score to
        /// LowLvl_DoSaveScore and returns its result.
        /// </summary>
        public static bool LowLvl_SaveScore(long StuRefNum, string assignScoreTextBox, int course_number, int course_section_id, int grade_term_code, string grade_term, string midterm_date, string theScore)
        {
            // Holds the inner method's result, true or false.
            bool boolReturn = false;
            string string_theScore = theScore;
            // The inner call does all parsing, validation and database work.
            if (LowLvl_DoSaveScore(StuRefNum, assignScoreTextBox, course_number, course_section_id, grade_term_code, string_theScore))
            {
                boolReturn = true;
            }
                else
            {
                boolReturn = false;
            }

            return boolReturn;
        }

        /// <summary>
        /// Saves one student's score for one assignment. It takes the category and assignment ids
        /// from a control name of the form ...score_&lt;category&gt;X&lt;assignment&gt;Y... and
        /// maps letter codes to stored score constants. It then runs exactly one DELETE, UPDATE or
        /// INSERT in a transaction. An empty score removes an existing row or does nothing. Text
        /// that is not a number is rejected before any SQL runs.
        /// </summary>
        protected static bool LowLvl_DoSaveScore(long StuRefNum, string assignScoreTextBox, int course_number, int course_section_id, int grade_term_code, string theScore)
        {
                       
            // Score rows live in the year-and-building scores table.
            string score_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Scores");

            // 01 - sql_scoreDelete, sql_scoreUpdate, and sql_scoreInsert
            int teacher_number = GetCurrentTeacherNum();


            // At most one of these three strings ends up non-empty, since the branches below are
            // exclusive.
            string sql_scoreUpdate = "";
            string sql_scoreInsert = "";
            string sql_scoreDelete = "";

            // Holds the typed score after trimming, uppercasing and code mapping; its text is
            // written into the SQL as a number.
            string theCleanedScore = "";

            ////////////
            int theCategory_id;
            // Assigned only inside the parsing block below.
            int theAssignment_id;
            // Zero means no existing score row was found for this student, category and
            // assignment.
            int scoreID = 0;
            ////////////

            // get the Category and Assignment 
            int iIndex = assignScoreTextBox.IndexOf("score_");
            // Everything up to and including the first "score_" is cut away, then the prefix is
            // put back. Example: ctl00$main$score_12X34Y becomes score_12X34Y.
            int iLength = ("score_").Length;

            // If "score_" is missing, IndexOf gives -1 and the cut starts at index 5 of the
            // original string.
            assignScoreTextBox = assignScoreTextBox.Substring(iIndex + iLength, (assignScoreTextBox.Length) - (iIndex + iLength));
            // Re-adding the prefix makes the offsets below start counting at a known position: the
            // category digits always begin at index 6.
            assignScoreTextBox = "score_" + assignScoreTextBox;

            ///////////////
            if (assignScoreTextBox.Contains("score_"))
            {
                // Length of "score_", which is 6; the category digits begin at that index.
                int iLength_score_ = ("score_").Length;

                // Uses the first X. Example score_12X34Y: X is at 8, so the category part has
                // length 8 - 6 = 2.
                int indexX = assignScoreTextBox.IndexOf("X");
                // The assignment digits start just after the X, at index 9 in the example.
                int indexXnew = indexX + 1;
                // Number of characters between the prefix and the X.
                int indexXLength = indexX - iLength_score_;

                // Substring(6, 2) gives "12". A missing X makes the length negative and Substring
                // throws; non-digits make Convert.ToInt32 throw FormatException.
                theCategory_id = Convert.ToInt32(assignScoreTextBox.Substring(iLength_score_, indexXLength));

                // Start index of the assignment digits.
                int startYIndex = indexXnew;
                // Y is at 11 in the example, so the assignment part is 11 - 9 = 2 characters long.
                int difEnd = assignScoreTextBox.IndexOf("Y") - startYIndex;


                // Substring(9, 2) gives "34". A missing or earlier Y throws in the same way as a
                // missing X.
                theAssignment_id = Convert.ToInt32(assignScoreTextBox.Substring(startYIndex, difEnd));


                // Loads every score for this teacher, course, section and term, then filters in
                // memory to this student, category and assignment.
                DataRow[] scores_row = GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, grade_term_code).Select("StuRefNum = " + StuRefNum + " AND CategoryID = " + theCategory_id + " AND AssignmentID = " + theAssignment_id + "");

                if (scores_row.Length > 0)
                {
                    // If several rows match, only the first one's ScoresID is used.
                    scoreID = Convert.ToInt32(scores_row[0]["ScoresID"]);
                }
                else
                {
                    // No stored score, so a non-empty value will be inserted rather than updated.
                    scoreID = 0;
                }

                // The raw text is trimmed and uppercased, so " lx" matches the "LX" case below.
                theCleanedScore = theScore.ToString();
                theCleanedScore = theCleanedScore.Trim();
                // Uppercasing happens before the switch, so the codes are matched
                // case-insensitively.
                theCleanedScore = theCleanedScore.ToUpper();
                    // Each recognised code is replaced by a score constant of this class. Any
                    // other text, including plain numbers, passes through unchanged.
                    switch (theCleanedScore)
                    {
                        // The mapped constants go through the same numeric check below as typed
                        // numbers do.
                        case "X":
                            theCleanedScore = ExemptScore; //new in SPA v1.0.5
                            break;
                        case "LX":
                            theCleanedScore = LateExemptScore; //new in SPA v1.0.5
                            break;
                        case "LI":
                            theCleanedScore = LateIncludedScore; //new in SPA v1.0.5
                            break;
                        case "M":
                            theCleanedScore = MissingExemptScore; //new in SPA v1.0.5
                            break;
                        case "MI":
                            theCleanedScore = MissingIncludedScore; //new in SPA v1.0.5
                            break;
                        case "HI":
                            theCleanedScore = HandedIn_ExemptScore; //new in SPA v1.0.5
                            break;
                        case "P":
                            theCleanedScore = PendingScore; //new in SPA v1.0.7
                            break;
                        case "I":
                            theCleanedScore = IncompleteScore; //new in SPA v1.0.7
                            break;

                        //new in v19.0.1
                        case "E":
                            // The four codes E, MT, A and N each map to their own constant.
                            theCleanedScore = ExemplaryScore;
                            break;
                        case "MT":
                            theCleanedScore = MeetingScore;
                            break;
                        case "A":
                            theCleanedScore = ApproachingScore;
                            break;
                        case "N":
                            theCleanedScore = NotYetScore;
                            break;

                        //new in v19.0.1
                        case "C":
                        // "C" maps to CollectedScore.
                        theCleanedScore = CollectedScore; 
                        break;
                    }

                // Used only for the parse check; the stored value is the text itself.
                double parsedScore;
                // Invariant culture means the decimal separator must be a dot; a comma-decimal
                // entry such as 8,5 fails here.
                if (theCleanedScore != "" && !double.TryParse(theCleanedScore, NumberStyles.Float, CultureInfo.InvariantCulture, out parsedScore))
                {
                    // A rejected score returns false before any SQL is built, so nothing in the
                    // database changes.
                    return false;
                }


                /////////////////////////


                //if bookkeeping information exists about the current score: 
                //    update the current row with the new score information

                if (scoreID != 0)
                {
                    
                    // An existing row with a non-empty value is updated in place through its
                    // ScoresID.
                    if (theCleanedScore != "")
                    {
                        // The score text is written unquoted, which is why it had to parse as a
                        // number first.
                        sql_scoreUpdate = sql_scoreUpdate + "UPDATE " + score_name + " SET Score = " + theCleanedScore + " WHERE ScoresID = " + scoreID + ";";
                    }
                    else
                    {
                        // Clearing the box of an existing score deletes its row rather than
                        // storing an empty value.
                        sql_scoreDelete = sql_scoreDelete + "DELETE FROM " + score_name + " WHERE ScoresID = " + scoreID + ";";
                    }


                }
                else
                {
                    // With no existing row, an empty value produces no statement at all.
                    if (theCleanedScore != "")
                    {

                        // A new row gets the student, category, assignment and score; its ScoresID
                        // comes from the database.
                        sql_scoreInsert = sql_scoreInsert + "INSERT INTO " + score_name + " (StuRefNum, CategoryID, AssignmentID, Score) VALUES(" + StuRefNum + ", " + theCategory_id + ", " + theAssignment_id + ", " + theCleanedScore + ");";
                    }


                }


            } //end if

            // the assignment score ~full~ object. with all sqls
            string theAssignScore = sql_scoreDelete + sql_scoreUpdate + sql_scoreInsert;
            // Stays 0 unless a statement actually runs.
            int rowsAffected = 0;

            // The combined text holds at most one statement, in delete, update, insert order.
            if (theAssignScore != "")
            {
                // The statement runs through RunNonQueryTransaction, which returns the
                // affected-row count.
                rowsAffected = DataAccess.RunNonQueryTransaction(theAssignScore);
            }
            else
            {
                // Nothing to change, such as clearing a score that was never saved, still counts
                // as success.
                return true;
            }


            // Success requires at least one affected row; a statement that touched no row reports
            // false.
            if (rowsAffected > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Edits an existing assignment when in_assignment_id is positive, or inserts a new one and
        /// returns its id through out_assignment_id. The weight written depends on the category's
        /// AssignmentWeights mode. Mode 1 gives every assignment 100 divided by the count. Mode 2
        /// uses each assignment's share of the category's points. Mode 3 takes in_assignment_weight
        /// as given. CategoryPoints is recomputed afterwards. All numeric inputs are converted
        /// before any query, so a bad number throws with the database untouched.
        /// </summary>
        public static void AddOrUpdateGradeBookAssignment(string in_assignment_weight, string in_assignment_date, string in_assignment_max_score, string in_assignment_sort, string in_assignment_name, string in_assignment_description, string in_category_id, string in_assignment_id, out string out_assignment_id)
        {

                // These six benchmark columns are written as NULL on every insert and update here,
                // so saving through this method clears any benchmark link an assignment had.
                string sqlSubjectAreaID = "NULL";
                string sqlStandardID = "NULL";
                string sqlBenchmarkGroupID = "NULL";
                string sqlBenchmarkID = "NULL";
                string sqlInstanceID = "NULL";
                string sqlBenchmarkAssignmentWeight = "NULL"; 


            //required
            int category_id = Convert.ToInt32(in_category_id);
            //required
            int assignment_id = Convert.ToInt32(in_assignment_id);
            // output
            out_assignment_id = in_assignment_id;

            // Assignments and categories come from the same year-and-building scope.
            string assignments_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");
            string categories_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");

            // The name is trimmed and passed through StringCleaner, then quoted in the SQL below.
            string assignment_name = in_assignment_name.Trim();
            assignment_name = Common_thread_safe.StringCleaner(assignment_name);


            // An empty description is stored as SQL NULL; any other is cleaned and wrapped in
            // quotes here, so the statements below insert it unquoted.
            string assignment_description = in_assignment_description.Trim();
            if (assignment_description != "")
            {                
                assignment_description = Common_thread_safe.StringCleaner(assignment_description);
                assignment_description = "'" + assignment_description + "'";
            }
            else
            {
                assignment_description = "NULL";
            }


            // The date follows the same pattern as the description: NULL when blank, otherwise
            // reformatted and quoted.
            string assignment_date = in_assignment_date.Trim();
            if (assignment_date != "")
            {
                assignment_date = Common_thread_safe.ReformatDateForMySQL(assignment_date);
                assignment_date = "'" + assignment_date + "'";
            }
            else
            {
                assignment_date = "NULL";
            }

            double assignment_max_score = Convert.ToDouble(in_assignment_max_score);
            int assignment_sortOrder = Convert.ToInt32(in_assignment_sort);
            double assignment_weight = Convert.ToDouble(in_assignment_weight);

            // The LEFT JOIN returns one row per assignment in the category, or a single row with
            // NULL assignment columns when it has none. The category columns are therefore
            // readable from Rows[0] either way.
            string sql_SelectCategoryInfo = "SELECT " +
                                            "a.AssignmentID , " +
                                            "a.AssignmentName , " +
                                            "a.AssignmentPoints , " +
                                            "a.AssignmentWeight , " +
                                            "c.CategoryPoints , " +
                                            "c.AssignmentWeights , " +
                                            "c.CategoryID " +
                                            "FROM " + categories_name + " c LEFT JOIN " + assignments_name + " a " +
                                            "ON c.CategoryID = a.CategoryID " +
                                            "WHERE c.CategoryID = " + category_id + ";";
            // Rows[0] below requires the category to exist; an unknown id throws
            // IndexOutOfRangeException.
            DataTable dt_categoryInfo = DataAccess.RunSqlQuerywithDataTable(sql_SelectCategoryInfo);

            // Weighting mode of the category. The code acts on 1, 2 and 3 only.
            int assignments_weight = Convert.ToInt32(dt_categoryInfo.Rows[0]["AssignmentWeights"]);
            // Stored total of the category's assignment points, kept current by
            // UpdateCategoryPoints.
            double categoryPoints = Convert.ToDouble(dt_categoryInfo.Rows[0]["CategoryPoints"]);
            // Counted before any insert, so on the add path it excludes the new assignment.
            double categoryAssignmentCount = GetCategoryAssignmentCount(category_id);
            // Collects per-assignment weight updates so they run together in one transaction.
            string sql_assignmentUpdatedWeight = "";

            // A positive id means an existing assignment is edited; zero or less means a new one
            // is inserted.
            if (assignment_id > 0)
            {
                if (assignments_weight == 1)
                {
                    //keep existing weight option mean all assignments within a category are weighted equally.
                    //aka the existing portion of the grade remains the same.
                    double assignWeight = 0;
                    // Equal weighting on edit: 100 divided by the current count, to one decimal.
                    // Example: 3 assignments give 33.3. Only this row's weight is rewritten.
                    if (categoryAssignmentCount > 0)
                    {
                        // Rounds half away from zero, so 100/8 = 12.5 is kept and 100/6 becomes
                        // 16.7.
                        assignWeight = Math.Round((100.0 / categoryAssignmentCount), 1, MidpointRounding.AwayFromZero);
                    }
                    DataAccess.RunNonQueryTransaction("UPDATE " + assignments_name + " SET AssignmentName = '" + assignment_name + "' , AssignmentDescription = " + assignment_description + ", AssignmentDate = " + assignment_date + " , AssignmentPoints = " + assignment_max_score.ToString() + " , AssignmentWeight = " + assignWeight.ToString() + " , SortOrder = " + assignment_sortOrder.ToString() + " , SubjectAreaID = " + sqlSubjectAreaID + " , StandardID = " + sqlStandardID + " , BenchmarkGroupID = " + sqlBenchmarkGroupID + " , BenchmarkID = " + sqlBenchmarkID + " , InstanceID = " + sqlInstanceID + " , BenchmarkAssignmentWeight = " + sqlBenchmarkAssignmentWeight + " WHERE AssignmentID = " + assignment_id + ";");
                    // Points may have changed, so the category total is recomputed from the
                    // assignments after the update.
                    UpdateCategoryPoints(category_id);
                }
                // Mode 2 weights each assignment by its points as a share of the category total.
                if (assignments_weight == 2)
                {
                    //current points only option means weight is calculated by the number of points each assignment has
                    double currAssignmentMaxScore = Convert.ToDouble(dt_categoryInfo.Select("AssignmentID = " + assignment_id)[0]["AssignmentPoints"]);
                    // The edited assignment's old points are replaced by the new ones in the
                    // total. Example: CategoryPoints 50, old 10, new 20 gives 60, and the weight
                    // is 20/60*100 = 33.3. The lookup above throws if the assignment is not in
                    // this category.
                    categoryPoints = categoryPoints - currAssignmentMaxScore + assignment_max_score;
                    // Stays 0 when the adjusted total is 0, which avoids dividing by zero.
                    double assignmentWeight = 0;
                    if (categoryPoints > 0)
                    {
                        // The edited assignment's share of the adjusted total, as a percentage to
                        // one decimal.
                        assignmentWeight = Math.Round((assignment_max_score / categoryPoints) * 100.0, 1, MidpointRounding.AwayFromZero);
                    }

                    // The edited row is written first so the re-read below sees its new points.
                    DataAccess.RunNonQueryTransaction("UPDATE " + assignments_name + " SET AssignmentName = '" + assignment_name + "' , AssignmentDescription = " + assignment_description + ", AssignmentDate = " + assignment_date + " , AssignmentPoints = " + assignment_max_score.ToString() + " , AssignmentWeight = " + assignmentWeight.ToString() + " , SortOrder = " + assignment_sortOrder.ToString() + " , SubjectAreaID = " + sqlSubjectAreaID + " , StandardID = " + sqlStandardID + " , BenchmarkGroupID = " + sqlBenchmarkGroupID + " , BenchmarkID = " + sqlBenchmarkID + " , InstanceID = " + sqlInstanceID + " , BenchmarkAssignmentWeight = " + sqlBenchmarkAssignmentWeight + " WHERE AssignmentID = " + assignment_id + ";");
                    // CategoryPoints is brought back in line with the summed assignment points.
                    UpdateCategoryPoints(category_id);

                    //adjust the weight of the other assignments in the category to reflect the changed points
                    DataTable assignment_weights_dt = DataAccess.RunSqlQuerywithDataTable(sql_SelectCategoryInfo);

                    // Every assignment's weight is recomputed against the locally adjusted total,
                    // including the one just edited. Continuing the example, a 40-point assignment
                    // becomes 66.7.
                    for (int i = 0; i < assignment_weights_dt.Rows.Count; i++)
                    {
                        // The re-read rows are the category's current assignments, including the
                        // edited one.
                        int assigment_id_row = Convert.ToInt32(assignment_weights_dt.Rows[i]["AssignmentID"]);
                        double assignment_row_maxscore = Convert.ToDouble(assignment_weights_dt.Rows[i]["AssignmentPoints"]);
                        double assignment_row_weight = 0;
                        if (categoryPoints > 0)
                        {
                            // Same rounding as the edited row, so weights can total 99.9 or 100.1
                            // rather than exactly 100.
                            assignment_row_weight = Math.Round((assignment_row_maxscore / categoryPoints) * 100.0, 1, MidpointRounding.AwayFromZero);
                        }
                        // Statements are appended so all the reweighting runs as one batch.
                        sql_assignmentUpdatedWeight = sql_assignmentUpdatedWeight + "UPDATE " + assignments_name + " SET AssignmentWeight = " + assignment_row_weight.ToString() + " WHERE AssignmentID = " + assigment_id_row.ToString() + ";";
                    }
                    // Empty only when the re-read found no rows.
                    if (sql_assignmentUpdatedWeight != "")
                    {
                        // All weight updates for the category run together in one transaction.
                        DataAccess.RunNonQueryTransaction(sql_assignmentUpdatedWeight);
                    }

                }
                // Mode 3 writes the caller's weight unchanged; no check here makes the category's
                // weights total 100.
                if (assignments_weight == 3)
                {
                    //custom option is user defined own weight of each assignment, and total weight for all assignments in a category must = 100%
                    DataAccess.RunNonQueryTransaction("UPDATE " + assignments_name + " SET AssignmentName = '" + assignment_name + "' , AssignmentDescription = " + assignment_description + ", AssignmentDate = " + assignment_date + " , AssignmentPoints = " + assignment_max_score.ToString() + " , AssignmentWeight = " + assignment_weight.ToString() + " , SortOrder = " + assignment_sortOrder.ToString() + " , SubjectAreaID = " + sqlSubjectAreaID + " , StandardID = " + sqlStandardID + " , BenchmarkGroupID = " + sqlBenchmarkGroupID + " , BenchmarkID = " + sqlBenchmarkID + " , InstanceID = " + sqlInstanceID + " , BenchmarkAssignmentWeight = " + sqlBenchmarkAssignmentWeight + " WHERE AssignmentID = " + assignment_id + ";");
                    // Only the points total is recomputed; other assignments' weights are left as
                    // they were.
                    UpdateCategoryPoints(category_id);
                }

            }
            else
            {
                // Replaced by the identity returned from whichever insert runs below.
                int new_assignment_id = 0;
                // Includes the assignment about to be added. Example: 3 existing gives 4, so each
                // weight becomes 25.
                double assignmentCount = categoryAssignmentCount + 1;

                if (assignments_weight == 1)
                {
                    //keep existing weight option mean all assignments within a category are weighted equally.
                    //aka the existing portion of the grade remains the same.
                    double assignWeight = 0;
                    // The count here is at least 1, so the division always runs.
                    if (assignmentCount > 0)
                    {
                        // One-decimal weight shared by all assignments in the category, the new
                        // one included.
                        assignWeight = Math.Round((100.0 / assignmentCount), 1, MidpointRounding.AwayFromZero);
                    }

                    // RunInsertTranReturnIdentity returns the new row's id.
                    new_assignment_id = DataAccess.RunInsertTranReturnIdentity("INSERT INTO " + assignments_name + " (CategoryID , AssignmentName , AssignmentDescription , AssignmentDate , AssignmentPoints , AssignmentWeight , SortOrder , SubjectAreaID , StandardID , BenchmarkGroupID , BenchmarkID , InstanceID , BenchmarkAssignmentWeight) VALUES (" + category_id.ToString() + ", '" + assignment_name + "' , " + assignment_description + ", " + assignment_date + ", " + assignment_max_score.ToString() + ", " + assignWeight.ToString() + ", " + assignment_sortOrder.ToString() + ", " + sqlSubjectAreaID + ", " + sqlStandardID + ", " + sqlBenchmarkGroupID + ", " + sqlBenchmarkID + ", " + sqlInstanceID + ", " + sqlBenchmarkAssignmentWeight + ");");

                    // After the insert, every assignment in the category, the new one included,
                    // gets the same weight. With three assignments each gets 33.3, totalling 99.9.
                    sql_assignmentUpdatedWeight = "UPDATE " + assignments_name + " SET AssignmentWeight = " + assignWeight.ToString() + " WHERE CategoryID = " + category_id + ";";
                    DataAccess.RunNonQueryTransaction(sql_assignmentUpdatedWeight);

                }
                // On insert, mode 2 computes the new assignment's share from the stored total plus
                // its own points.
                if (assignments_weight == 2)
                {
                    //current points only option means weight is calculated by the number of points each assignment has
                    double assignmentWeight = 0;
                    // The stored total does not yet include the new assignment, so its points are
                    // added. Example: 60 + 20 = 80 gives a weight of 25.0.
                    if (categoryPoints + assignment_max_score > 0)
                    {
                        // Percentage to one decimal, rounded half away from zero.
                        assignmentWeight = Math.Round((assignment_max_score / (categoryPoints + assignment_max_score)) * 100.0, 1, MidpointRounding.AwayFromZero);
                    }
                    // The new row is inserted before the re-read so the sum below includes it.
                    new_assignment_id = DataAccess.RunInsertTranReturnIdentity("INSERT INTO " + assignments_name + " (CategoryID , AssignmentName , AssignmentDescription , AssignmentDate , AssignmentPoints , AssignmentWeight , SortOrder , SubjectAreaID , StandardID , BenchmarkGroupID , BenchmarkID , InstanceID , BenchmarkAssignmentWeight) VALUES (" + category_id.ToString() + ", '" + assignment_name + "' , " + assignment_description + ", " + assignment_date + ", " + assignment_max_score.ToString() + ", " + assignmentWeight.ToString() + ", " + assignment_sortOrder.ToString() + ", " + sqlSubjectAreaID + ", " + sqlStandardID + ", " + sqlBenchmarkGroupID + ", " + sqlBenchmarkID + ", " + sqlInstanceID + ", " + sqlBenchmarkAssignmentWeight + ");");

                    //adjust the weight of other existing assignments to reflect this new assignment that has been added to the category
                    DataTable assignment_weights_dt = DataAccess.RunSqlQuerywithDataTable(sql_SelectCategoryInfo);

                    // Reweighting is skipped only if the re-read returns no rows.
                    if (assignment_weights_dt.Rows.Count > 0)
                    {
                        // The total is summed from the re-read rows rather than from
                        // CategoryPoints, which UpdateCategoryPoints has not yet refreshed on this
                        // path. Example: points 40, 20 and 20 give weights 50, 25 and 25.
                        double categoryTotalAssignmentMaxScore = Convert.ToDouble(assignment_weights_dt.Compute("SUM(AssignmentPoints)", "CategoryId = " + category_id));
                        for (int i = 0; i < assignment_weights_dt.Rows.Count; i++)
                        {
                            // The id of each assignment row being reweighted.
                            int assigment_id_row = Convert.ToInt32(assignment_weights_dt.Rows[i]["AssignmentID"]);
                            // That row's points, used as its share of the summed total.
                            double assignment_row_maxscore = Convert.ToDouble(assignment_weights_dt.Rows[i]["AssignmentPoints"]);
                            double assignment_row_weight = 0;
                            // A zero total leaves every weight at 0 rather than dividing by zero.
                            if (categoryTotalAssignmentMaxScore > 0)
                            {
                                // Each row's share of the summed points, to one decimal.
                                assignment_row_weight = Math.Round((assignment_row_maxscore / (categoryTotalAssignmentMaxScore)) * 100.0, 1, MidpointRounding.AwayFromZero);
                            }
                            // Accumulates one UPDATE per assignment, run together below.
                            sql_assignmentUpdatedWeight = sql_assignmentUpdatedWeight + "UPDATE " + assignments_name + " SET AssignmentWeight = " + assignment_row_weight.ToString() + " WHERE AssignmentID = " + assigment_id_row.ToString() + ";";
                        }
                        // All weight updates for the category run in one transaction.
                        DataAccess.RunNonQueryTransaction(sql_assignmentUpdatedWeight);
                    }


                }
                // Mode 3 inserts the caller's weight as given; other assignments keep theirs.
                if (assignments_weight == 3)
                {
                    //custom option is user defined own weight of each assignment, and total weight for all assignments in a category must = 100%
                    new_assignment_id = DataAccess.RunInsertTranReturnIdentity("INSERT INTO " + assignments_name + " (CategoryID , AssignmentName , AssignmentDescription , AssignmentDate , AssignmentPoints , AssignmentWeight , SortOrder , SubjectAreaID , StandardID , BenchmarkGroupID , BenchmarkID , InstanceID , BenchmarkAssignmentWeight) VALUES (" + category_id.ToString() + ", '" + assignment_name + "' , " + assignment_description + ", " + assignment_date + ", " + assignment_max_score.ToString() + ", " + assignment_weight.ToString() + ", " + assignment_sortOrder.ToString() + ", " + sqlSubjectAreaID + ", " + sqlStandardID + ", " + sqlBenchmarkGroupID + ", " + sqlBenchmarkID + ", " + sqlInstanceID + ", " + sqlBenchmarkAssignmentWeight + ");");
                }

                // From here on the local id refers to the inserted row.
                assignment_id = new_assignment_id;

                // The caller gets the new id as text; on the edit path out_assignment_id stays the
                // input id.
                out_assignment_id = new_assignment_id.ToString();

                
                
                // CategoryPoints is refreshed to include the new assignment's points.
                UpdateCategoryPoints(category_id);
                //when you add an assignment of an existing category, change the IsSingleASsignmentCategory bit field to off (0)
                DataAccess.RunNonQueryTransaction("UPDATE " + categories_name + " SET IsSingleAssignmentCategory = 0, CategoryDate = NULL WHERE CategoryID = " + category_id + ";");
            }
        }

        /// <summary>
        /// Sums AssignmentPoints over the category's assignments and writes the result to
        /// CategoryPoints, using the current year-and-building tables. IFNULL makes a category with
        /// no assignments store 0 instead of NULL. Mode 2 weighting in
        /// AddOrUpdateGradeBookAssignment depends on this total staying current.
        /// </summary>
        public static void UpdateCategoryPoints(int category_id)
        {
        

              // Both tables come from the current year-and-building scope.
              string assignments_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");
              string categories_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");

              // The aggregate always returns exactly one row, so Rows[0] is present even for an
              // empty category.
              double totalAssignmentPoints = Convert.ToDouble(DataAccess.RunSqlQuerywithDataTable("SELECT IFNULL(SUM(AssignmentPoints),0) AS TotalAssignmentPoints FROM " + assignments_name + " WHERE CategoryID = " + category_id + ";").Rows[0]["TotalAssignmentPoints"]);
            // The double is written with its default ToString, so the current culture sets the
            // decimal separator in the SQL text.
            DataAccess.RunNonQueryTransaction("UPDATE " + categories_name + " SET CategoryPoints = " + totalAssignmentPoints + " WHERE CategoryID = " + category_id + ";");
        }

        /// <summary>
        /// Does the same as the other overload but resolves table names for the given building
        /// number rather than the current one.
        /// </summary>
        public static void UpdateCategoryPoints(int category_id, int building_number)
        {


            // Same assignments table, taken from the building passed in.
            string assignments_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments", building_number);
            string categories_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories", building_number);

            // IFNULL again makes an empty category sum to 0.
            double totalAssignmentPoints = Convert.ToDouble(DataAccess.RunSqlQuerywithDataTable("SELECT IFNULL(SUM(AssignmentPoints),0) AS TotalAssignmentPoints FROM " + assignments_name + " WHERE CategoryID = " + category_id + ";").Rows[0]["TotalAssignmentPoints"]);
            DataAccess.RunNonQueryTransaction("UPDATE " + categories_name + " SET CategoryPoints = " + totalAssignmentPoints + " WHERE CategoryID = " + category_id + ";");
        }

        /// <summary>
        /// Sums the points of assignments linked to one benchmark instance within the current
        /// teacher's categories for this course, section and term. The sum is written as
        /// BenchmarkPoints in the benchmark calculation table. The id arguments are placed into the
        /// SQL as given. The UPDATE only changes an existing row, so
        /// BenchmarkCalculationRecordCheck is what creates one.
        /// </summary>
        public static void UpdateBenchmarkPoints(string subject_area_id_string_cleaned, string standard_id_string_cleaned, string benchmark_group_id_string_cleaned, string benchmark_id_string_cleaned, string instance_id, int course_number, int section_id, int grade_term_code)
        {

              // Categories, assignments and the calculation table all use the current
              // year-and-building scope.
              string categories_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");
              string assignments_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");

              string benchmarkCalcs_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_BenchmarkCalculation");

            // Limits the sum to categories belonging to the current teacher.
            int teacher_number = GetCurrentTeacherNum();

            // SUM over a join with no matching rows returns one row holding NULL.
            DataTable dt_assignmentBenchmarkInfo = DataAccess.RunSqlQuerywithDataTable("SELECT SUM(AssignmentPoints) AS TotalAssignmentPoints " +
                         "FROM " + categories_name + " c JOIN " + assignments_name + " a " +
                         "ON c.CategoryID = a.CategoryID " +
                         "WHERE a.SubjectAreaID = " + subject_area_id_string_cleaned + " AND a.StandardID = " + standard_id_string_cleaned + " AND a.BenchmarkGroupID = " + benchmark_group_id_string_cleaned + " AND a.BenchmarkID = " + benchmark_id_string_cleaned + " AND a.InstanceID = " + instance_id + " " +
                         "AND c.CourseNumber = " + course_number.ToString() + " AND c.SectionID = " + section_id.ToString() + " AND c.GradeTermCode = " + grade_term_code.ToString() + " AND c.TeacherNumber = " + teacher_number + ";");

            // Stays 0 when no assignment is linked to this benchmark.
            double BenchmarkTotalAssignmentPoints = 0;
            if (dt_assignmentBenchmarkInfo.Rows[0]["TotalAssignmentPoints"].ToString() != "")
            {
                BenchmarkTotalAssignmentPoints = Convert.ToDouble(dt_assignmentBenchmarkInfo.Rows[0]["TotalAssignmentPoints"]);
            }


            // This WHERE clause filters on the benchmark ids, course, section and term only,
            // without the teacher number used in the sum.
            string sql_updateBenchmarkInfo = "UPDATE " + benchmarkCalcs_name + " " +
                                             "SET BenchmarkPoints = " + BenchmarkTotalAssignmentPoints + " " +
                                             "WHERE SubjectAreaID = " + subject_area_id_string_cleaned + " AND StandardID = " + standard_id_string_cleaned + " AND BenchmarkGroupID = " + benchmark_group_id_string_cleaned + " AND BenchmarkID = " + benchmark_id_string_cleaned + " AND InstanceID = " + instance_id + " " +
                                             "AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + section_id.ToString() + " AND GradeTermCode = " + grade_term_code.ToString() + ";";

            if (sql_updateBenchmarkInfo != "")
            {
                DataAccess.RunNonQueryTransaction(sql_updateBenchmarkInfo);
            }

        }

        /// <summary>
        /// Counts the category's assignments by fetching their ids and taking the row count; 0 when
        /// there are none. It returns a double so callers can divide by it without a cast.
        /// </summary>
        public static double GetCategoryAssignmentCount(int category_id)
        {


            // The count comes from the current year-and-building assignments table.
            string assignments_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");

            // One row per assignment, so the row count is the assignment count.
            DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT AssignmentID FROM " + assignments_name + " WHERE CategoryID = " + category_id + ";");
            return dt.Rows.Count;
        }

        /// <summary>
        /// Counts the distinct assignments linked to one benchmark instance in the current
        /// teacher's categories for this course, section and term, returned as a double.
        /// </summary>
        public static double GetBenchmarkAssignmentCount(string subject_area_id_string_cleaned, string standard_id_string_cleaned, string benchmark_group_id_string_cleaned, string benchmark_id_string_cleaned, string instance_id, int course_number, int section_id, int grade_term_code)
        {

            // Same table scope as the other benchmark methods.
            string categories_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");
            string assignments_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");

            // Only the current teacher's categories are counted.
            int teacher_number = GetCurrentTeacherNum();

            // DISTINCT makes each assignment count once even if the join repeats it.
            return DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT AssignmentID " +
                         "FROM " + categories_name + " c JOIN " + assignments_name + " a " +
                         "ON c.CategoryID = a.CategoryID " +
                         "WHERE a.SubjectAreaID = " + subject_area_id_string_cleaned + " AND a.StandardID = " + standard_id_string_cleaned + " AND a.BenchmarkGroupID = " + benchmark_group_id_string_cleaned + " AND a.BenchmarkID = " + benchmark_id_string_cleaned + " AND a.InstanceID = " + instance_id + " " +
                         "AND c.CourseNumber = " + course_number.ToString() + " AND c.SectionID = " + section_id.ToString() + " AND c.GradeTermCode = " + grade_term_code.ToString() + " AND c.TeacherNumber = " + teacher_number + ";").Rows.Count;
        }

        /// <summary>
        /// Makes sure a benchmark calculation row exists for this benchmark instance, course,
        /// section and term. If none is found it inserts one with weight 1, points 0 and
        /// AssignmentWeights 2. An existing row is left unchanged, so calling it repeatedly inserts
        /// at most one row for a given key.
        /// </summary>
        public static void BenchmarkCalculationRecordCheck(string subject_area_id_string_cleaned, string standard_id_string_cleaned, string benchmark_group_id_string_cleaned, string benchmark_id_string_cleaned, string instance_id, int course_number, int section_id, int grade_term_code)
        {

            // Uses the current year-and-building calculation table.
            string benchmarkCalcs_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_BenchmarkCalculation");

            // The lookup key here matches the WHERE clause in UpdateBenchmarkPoints, so a row
            // created here is the one that method updates.
            DataTable dt_benchmarkCalcRecord = DataAccess.RunSqlQuerywithDataTable("SELECT SubjectAreaID, StandardID, BenchmarkGroupID, BenchmarkID, InstanceID, BenchmarkWeight, BenchmarkPoints, AssignmentWeights FROM " + benchmarkCalcs_name + " WHERE SubjectAreaID = " + subject_area_id_string_cleaned + " AND StandardID = " + standard_id_string_cleaned + " AND BenchmarkGroupID = " + benchmark_group_id_string_cleaned + " AND BenchmarkID = " + benchmark_id_string_cleaned + " AND InstanceID = " + instance_id + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + section_id.ToString() + " AND GradeTermCode = " + grade_term_code.ToString() + ";");

            // Only a missing row leads to an insert; nothing is updated when one exists.
            if (dt_benchmarkCalcRecord.Rows.Count == 0)
            {
                // Default starting values for a new calculation row.
                double benchmarkWeight = 1;
                double benchmarkPoints = 0;
                int benchmarkAssignmentWeights = 2;

                // The key columns are inserted in the same unquoted form used in the lookup above.
                string sql_insertBenchmarkCalcRecord = "INSERT INTO " + benchmarkCalcs_name + " (SubjectAreaID, StandardID, BenchmarkGroupID, BenchmarkID, InstanceID, CourseNumber, SectionID, GradeTermCode, BenchmarkWeight, BenchmarkPoints, AssignmentWeights) " +
                                                       "VALUES ( " + subject_area_id_string_cleaned + ", " + standard_id_string_cleaned + ", " + benchmark_group_id_string_cleaned + ", " + benchmark_id_string_cleaned + ", " + instance_id + ", " + course_number.ToString() + ", " + section_id.ToString() + ", " + grade_term_code.ToString() + ", " + benchmarkWeight.ToString() + ", " + benchmarkPoints.ToString() + ", " + benchmarkAssignmentWeights.ToString() + ");";

                if (sql_insertBenchmarkCalcRecord != "")
                {
                    // Runs the insert in its own transaction.
                    DataAccess.RunNonQueryTransaction(sql_insertBenchmarkCalcRecord);
                }

            }

        }
    }

}
