/*
 * Saves a teacher's edits from the scores grid back to MySQL tables. SaveScores copies each grid
 * row's score text boxes, note hidden fields, lock check box and grade drop-down into the
 * DataTable held in session as "MainDataTable". It then walks that table to build DELETE, UPDATE
 * and INSERT statements for single scores, matched against the "ScoresDataTable" session table. It
 * also builds grade-column updates for the term given by hdn_grade_term_code and ddl_grade_term.
 * All these statements, with an optional midterm-date update, run as one batch; the page then
 * reloads, a second grade pass runs from the reloaded grid, and an alert reports the count.
 */
using Google.Apis.Auth.OAuth2;
using Google.Apis.Classroom.v1;
using Google.Apis.Classroom.v1.Data;
using Google.Apis.Services;
using GalmeNia;
using TelmeLio;
using AldaTor;
using AldaTor.Interfaces;
using Microsoft.Win32;
using MySql.Data.MySqlClient;
using MySqlX.XDevAPI;
using Org.BouncyCastle.Crypto;
using System;
using System.Data;
using System.Diagnostics.Eventing;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;
using static AldaTor.Gradebook;

public partial class Scores_assignment_scores : System.Web.UI.Page
{
    #region POST EVENTS
    /// <summary>
    /// Runs in four stages whose order matters: build the optional midterm-date statement, copy
    /// grid input into the session DataTable, turn that table into SQL and run it, then reload and
    /// write grades again from the refreshed grid. It needs both session tables loaded, with
    /// gv_main, gv_main_grade and the DataTable holding rows in the same order, since row i of each
    /// is treated as the same student. A Convert failure before the first batch call leaves the
    /// database untouched by this method.
    /// </summary>
    protected void SaveScores()
    {
        // Hidden at the start of each save; nothing later in this method turns it back on.
        ph_publish_info.Visible = false;

        // Each of the three table names is resolved through SqlTableDefinitions from a base name.
        // The results are spliced directly into every statement below, so all writes in this save
        // go to whichever tables that call returns at this moment.
        string gradebook_grades = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
        string gradebook_scores = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Scores");
        string gradebook_courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Courses");

        // The course, section and term code come from hidden fields on the page. Convert.ToInt32
        // throws FormatException if any of them is empty or non-numeric, which stops the save
        // before any SQL is built. The term code chooses which family of grade and midterm-date
        // columns every statement below targets.
        int course_number = Convert.ToInt32(hdn_course_number.Value);
        int course_section_id = Convert.ToInt32(hdn_course_section_id.Value);
        int grade_term_code = Convert.ToInt32(hdn_grade_term_code.Value);
        // Looked up from course and section and used only in the WHERE clause of the midterm-date
        // update; the score and grade statements filter by ScoresID or GradesID instead.
        int teacher_number = AldaTor.Gradebook.GetCourseSectionTeacherNumber(course_number, course_section_id);

        // The drop-down value steers three paths: "M" adds a midterm-date update, "C" writes the
        // Current and Final grade columns, and every other value, "M" included, writes the Midterm
        // grade columns. The same value is also stored in hdn_ddl_grade_term_Value.
        string ddl_grade_term_value = ddl_grade_term.SelectedValue;
        hdn_ddl_grade_term_Value.Value = ddl_grade_term_value;

        // Stays empty unless the "M" branch fills it, and an empty string adds nothing when the
        // batch is joined near the end.
        string sql_revise_exam_grade_date = "";

        if (ddl_grade_term_value == "M")
        {
            // A blank text box becomes the SQL keyword NULL, which clears the stored date.
            // Otherwise the text is reformatted by Common_thread_safe.ReformatDateForMySQL,
            // escaped with MySqlHelper.EscapeString and wrapped in single quotes, so it enters the
            // statement as a string literal.
            string midterm_date_text = txt_midterm_date.Text;
            if (midterm_date_text != "")
            {
                midterm_date_text = Common_thread_safe.ReformatDateForMySQL(midterm_date_text);
                midterm_date_text = "'" + MySqlHelper.EscapeString(midterm_date_text) + "'";
            }
            else
            {
                midterm_date_text = "NULL";
            }
            // grade_term_code is already an int, so the conversion returns it unchanged. The code
            // picks which midterm-date column of the courses table is set, and the grade branches
            // later in this method repeat the same code-to-column mapping.
            switch (Convert.ToInt32(grade_term_code))
            {
                // Codes 1 and 17 both write the year column, so either code produces the same
                // statement.
                case 1:
                case 17:
                    sql_revise_exam_grade_date = "UPDATE " + gradebook_courses + " SET YearMidtermDate = " + midterm_date_text + " WHERE TeacherNumber = " + teacher_number.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    break;
                case 2:
                    // Code 2 targets the Sem1 column and code 3 the Sem2 column. The cases differ
                    // only in the column name; the WHERE clause on teacher, course and section
                    // stays the same.
                    sql_revise_exam_grade_date = "UPDATE " + gradebook_courses + " SET Sem1MidtermDate = " + midterm_date_text + " WHERE TeacherNumber = " + teacher_number.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    break;
                case 3:
                    sql_revise_exam_grade_date = "UPDATE " + gradebook_courses + " SET Sem2MidtermDate = " + midterm_date_text + " WHERE TeacherNumber = " + teacher_number.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    break;
                case 4:
                    // Codes 4 to 7 map in order to Qtr1 through Qtr4; for example, code 6 sets
                    // Qtr3MidtermDate.
                    sql_revise_exam_grade_date = "UPDATE " + gradebook_courses + " SET Qtr1MidtermDate = " + midterm_date_text + " WHERE TeacherNumber = " + teacher_number.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    break;
                case 5:
                    sql_revise_exam_grade_date = "UPDATE " + gradebook_courses + " SET Qtr2MidtermDate = " + midterm_date_text + " WHERE TeacherNumber = " + teacher_number.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    break;
                case 6:
                    sql_revise_exam_grade_date = "UPDATE " + gradebook_courses + " SET Qtr3MidtermDate = " + midterm_date_text + " WHERE TeacherNumber = " + teacher_number.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    break;
                case 7:
                    sql_revise_exam_grade_date = "UPDATE " + gradebook_courses + " SET Qtr4MidtermDate = " + midterm_date_text + " WHERE TeacherNumber = " + teacher_number.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    break;
                case 8:
                    // Codes 8 to 10 map to Tri1 through Tri3.
                    sql_revise_exam_grade_date = "UPDATE " + gradebook_courses + " SET Tri1MidtermDate = " + midterm_date_text + " WHERE TeacherNumber = " + teacher_number.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    break;
                case 9:
                    sql_revise_exam_grade_date = "UPDATE " + gradebook_courses + " SET Tri2MidtermDate = " + midterm_date_text + " WHERE TeacherNumber = " + teacher_number.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    break;
                case 10:
                    sql_revise_exam_grade_date = "UPDATE " + gradebook_courses + " SET Tri3MidtermDate = " + midterm_date_text + " WHERE TeacherNumber = " + teacher_number.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    break;
                case 11:
                    // Codes 11 to 16 map to Hex1 through Hex6; for example, code 13 sets
                    // Hex3MidtermDate.
                    sql_revise_exam_grade_date = "UPDATE " + gradebook_courses + " SET Hex1MidtermDate = " + midterm_date_text + " WHERE TeacherNumber = " + teacher_number.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    break;
                case 12:
                    sql_revise_exam_grade_date = "UPDATE " + gradebook_courses + " SET Hex2MidtermDate = " + midterm_date_text + " WHERE TeacherNumber = " + teacher_number.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    break;
                case 13:
                    sql_revise_exam_grade_date = "UPDATE " + gradebook_courses + " SET Hex3MidtermDate = " + midterm_date_text + " WHERE TeacherNumber = " + teacher_number.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    break;
                case 14:
                    sql_revise_exam_grade_date = "UPDATE " + gradebook_courses + " SET Hex4MidtermDate = " + midterm_date_text + " WHERE TeacherNumber = " + teacher_number.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    break;
                case 15:
                    sql_revise_exam_grade_date = "UPDATE " + gradebook_courses + " SET Hex5MidtermDate = " + midterm_date_text + " WHERE TeacherNumber = " + teacher_number.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    break;
                case 16:
                    sql_revise_exam_grade_date = "UPDATE " + gradebook_courses + " SET Hex6MidtermDate = " + midterm_date_text + " WHERE TeacherNumber = " + teacher_number.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    break;
                case 35:
                    // Code 35 is the only listed value outside 1 to 17 and writes the Summer
                    // column.
                    sql_revise_exam_grade_date = "UPDATE " + gradebook_courses + " SET SummerMidtermDate = " + midterm_date_text + " WHERE TeacherNumber = " + teacher_number.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    break;
                default:
                    // Any code not listed above, such as 0 or 18, falls through to the exam
                    // column, so an unlisted term code still yields a statement rather than an
                    // empty one.
                    sql_revise_exam_grade_date = "UPDATE " + gradebook_courses + " SET ExamMidtermDate = " + midterm_date_text + " WHERE TeacherNumber = " + teacher_number.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    break;
            }
        }

        // Both tables are read from session state through Gradebook.GetSessionObj and must have
        // been stored there before a save. MainDataTable has one row per grid row, with GradesID,
        // StuRefNum, Grade, Locked and the score_/note_ columns. ScoresDataTable holds existing
        // score rows with their ScoresID values. A missing session entry gives null here and fails
        // at the first column access.
        DataTable dt_gradingperiodlock = (DataTable)AldaTor.Gradebook.GetSessionObj("MainDataTable");
        DataTable assignment_scores_datatable = (DataTable)AldaTor.Gradebook.GetSessionObj("ScoresDataTable");

        // Copies the posted control values into the DataTable. It assumes row i of gv_main, row i
        // of gv_main_grade and row i of the table describe the same student; a table with fewer
        // rows than the grid throws IndexOutOfRangeException.
        for (int i = 0; i < gv_main.Rows.Count; i++)
        {
            // The loop bound is the grid's column count, but the name is read from the DataTable
            // at the same index. The table must therefore have at least that many columns, and
            // only that many leading columns are scanned for score_ and note_ names in this loop.
            for (int i2 = 0; i2 < gv_main.Columns.Count; i2++)
            {
                string columnName = dt_gradingperiodlock.Columns[i2].ColumnName.ToString();
                // CHECK FOR SCORE COLUMN
                if (columnName.Contains("score_"))
                {
                    // GET COLUMN NAME

                    string tempScoreRecordID = "txt_" + columnName;
                    // Score text boxes are named after their column with a txt_ prefix; for
                    // example, column score_3X12Y is edited in txt_score_3X12Y. A column with no
                    // such box in this row returns null and keeps the value already in the table.
                    TextBox tempScoreRecord = (TextBox)gv_main.Rows[i].FindControl(tempScoreRecordID);

                    // GET ASSIGNMENT SCORES FOR CELL/ROW
                    if (tempScoreRecord != null)
                    {
                        string tempScoreRecordText = tempScoreRecord.Text;
                        // The raw text goes into the table even when blank; a blank is what later
                        // turns an existing score into a DELETE.
                        dt_gradingperiodlock.Rows[i][columnName] = tempScoreRecordText;
                    }
                }

                if (columnName.Contains("note_"))
                {
                    // GET COLUMN NAME
                    string tempScoreNoteID = "hdn_" + columnName;
                    // Notes travel in hidden fields named hdn_ plus the column name, such as
                    // hdn_note_3X12Y. A missing field leaves the note cell as it was loaded.
                    HiddenField tempScoreNote = (HiddenField)gv_main.Rows[i].FindControl(tempScoreNoteID);

                    // GET ASSIGNMENT SCORES FOR CELL/ROW
                    if (tempScoreNote != null)
                    {
                        string tempScoreNoteText = tempScoreNote.Value;
                        // Copied as-is, blank included; blank notes become NULL when the
                        // statements are built.
                        dt_gradingperiodlock.Rows[i][columnName] = tempScoreNoteText;
                    }
                }
            }
            // GET LOCK CHECK BOX FOR ROW
            bool cb_grade_locked = ((CheckBox)gv_main_grade.Rows[i].FindControl("cb_grade_locked")).Checked;
            // The lock state comes from gv_main_grade, a second grid, and is stored for every row
            // whether or not it changed.
            dt_gradingperiodlock.Rows[i]["Locked"] = cb_grade_locked;

            // The grade drop-down is read only for locked rows. An unlocked row keeps the Grade
            // value already in the DataTable, and that value is what the grade statements below
            // write.
            if (cb_grade_locked == true)
            {
                // SelectedValue must parse as an integer; otherwise Convert.ToInt32 throws and the
                // save stops before any SQL runs.
                int ddl_score_grade = Convert.ToInt32(((DropDownList)gv_main_grade.Rows[i].FindControl("ddl_score_grade")).SelectedValue);
                // The selected integer replaces the Grade cell, so a locked row saves exactly the
                // grade picked in the drop-down.
                dt_gradingperiodlock.Rows[i]["Grade"] = ddl_score_grade;
            }
        }

        // Create SQL command string for inserts
        string sqlInsert = "";
        // Score statements are gathered in three separate strings so that the final batch puts
        // every DELETE first, then every UPDATE, then every INSERT, whatever column order they
        // were found in. sql collects the grade-column updates, and the three counters total the
        // score statements for the closing alert.
        string sqlUpdate = "";
        string sqlDelete = "";
        string sql = "";
        int assignment_count_insert = 0;
        int assignment_count_update = 0;
        int assignment_count_delete = 0;

        // Traverse through the main datatable
        for (int r = 0; r < dt_gradingperiodlock.Rows.Count; r++)
        {
            #region Convert Values
            // Get values from row
            int tempGradeID = Convert.ToInt32(dt_gradingperiodlock.Rows[r]["GradesID"]);
            // GradesID, StuRefNum, Grade and Locked must be non-null in every row, because
            // Convert.ToInt32, ToInt64 and ToBoolean throw on DBNull. StuRefNum is a long and is
            // also the key used to look up existing scores.
            long tempStuRefNum = Convert.ToInt64(dt_gradingperiodlock.Rows[r]["StuRefNum"]);
            int tempScoreGrade = Convert.ToInt32(dt_gradingperiodlock.Rows[r]["Grade"]);
            bool tempLocked = Convert.ToBoolean(dt_gradingperiodlock.Rows[r]["Locked"]);
            #endregion

            // Generate dynamic SQL statements
            string tempScore = "";
            // tempScore and tempScoreNote are overwritten for each score column. tempScoresID is
            // likewise reassigned per column before it is tested, so no value carries over from
            // one assignment to the next.
            string tempScoreNote = "";
            int tempScoresID = 0;

            #region Traverse through data table COLUMNS
            // Unlike the copy loop above, this pass scans every column of the table. Only names
            // containing score_ produce statements; note_ columns are reached through their score_
            // partner.
            for (int c = 0; c < dt_gradingperiodlock.Columns.Count; c++)
            {
                // Get column name for the cell
                string columnName = dt_gradingperiodlock.Columns[c].ColumnName.ToString();


                // CHECK FOR SCORE COLUMN
                if (columnName.Contains("score_"))
                {
                    #region Execute SQL code
                    #region ID parameters
                    // FIND CATEGORY AND ASSIGNMENT COLUMNS
                    int indexCat = "score_".Length; // Start location
                    // Category and assignment numbers are encoded in the column name as
                    // score_<category>X<assignment>Y. For score_3X12Y, indexCat is 6 and the X is
                    // at 7, so the category substring is the single character 3. The assignment
                    // substring runs from 8 up to the Y at 10, giving 12. Only an uppercase X and
                    // Y are found; a name without them makes IndexOf return -1, and Substring then
                    // throws.
                    int indexAssign = columnName.IndexOf("X"); // End location

                    // Locator for X
                    int indexX = indexAssign + 1;
                    // get catcount
                    int indexAssignCount = indexAssign - indexCat; // Length
                    // Convert.ToInt32 also throws if the text between score_ and X is not a whole
                    // number.
                    int tempCat = Convert.ToInt32(columnName.Substring(indexCat, indexAssignCount));

                    // get assigncount
                    int indexAssignCount2 = indexX;
                    int indexAssignCount3 = columnName.IndexOf("Y") - indexAssignCount2;
                    // The assignment number sits between the X and the first uppercase Y, so the
                    // column name must place Y after X.
                    int tempAssign = Convert.ToInt32(columnName.Substring(indexAssignCount2, indexAssignCount3));
                    #endregion

                    // Existing scores are matched on student, category and assignment. A match
                    // supplies the ScoresID, and no match leaves it 0, which sends this cell to
                    // the insert path. All three filter values are numbers, so the Select
                    // expression needs no quoting.
                    DataRow[] rows = assignment_scores_datatable.Select("StuRefNum = " + tempStuRefNum.ToString() + " AND CategoryID = " + tempCat.ToString() + " AND AssignmentID = " + tempAssign.ToString());

                    if (rows.Length != 0)
                    {
                        // Only the first matching row is used; any further rows with the same
                        // student, category and assignment are neither updated nor deleted by this
                        // save.
                        tempScoresID = Convert.ToInt32(rows[0]["ScoresID"]);
                    }
                    else
                    {
                        tempScoresID = 0;
                    }

                    // Get SCORE from the cell
                    tempScore = dt_gradingperiodlock.Rows[r][columnName].ToString();
                    // Trim and ToUpper let inputs such as " x" or "lx" match the letter codes
                    // below.
                    tempScore = tempScore.Trim();
                    tempScore = tempScore.ToUpper();
                    // Each recognised letter code becomes a five-digit number from 99987 to 99999,
                    // so it passes the decimal parse below and is written unquoted like any other
                    // number. Text that matches no case, such as 85 or 7.5, passes through
                    // unchanged. X and M carry the same comment but keep distinct values, so the
                    // two stay distinguishable after saving.
                    switch (tempScore)
                    {
                        case "X":
                            tempScore = "99999"; //missing
                            break;
                        case "LX":
                            tempScore = "99998"; //late, missing
                            break;
                        case "LI":
                            tempScore = "99997"; //late, incomplete
                            break;
                        case "M":
                            tempScore = "99996"; //missing
                            break;
                        case "MI":
                            tempScore = "99995"; //missing, incomplete
                            break;
                        case "HI":
                            tempScore = "99994"; //haven't started, incomplete
                            break;
                        case "P":
                            tempScore = "99993"; //passed
                            break;
                        case "I":
                            tempScore = "99992"; //incomplete
                            break;
                        case "E":
                            tempScore = "99991"; //exempt
                            break;
                        case "MT":
                            tempScore = "99990"; //make-up
                            break;
                        case "A":
                            tempScore = "99989"; //absent
                            break;
                        case "N":
                            tempScore = "99988"; //not due
                            break;
                        case "C":
                            tempScore = "99987"; //credit
                            break;
                    }

                    // Non-blank text must parse as a decimal under the invariant culture with
                    // NumberStyles.Float, which accepts a sign, a decimal point and an exponent
                    // but not thousands separators. For example, "88.5" stays 88.5, "1e2" becomes
                    // 100, and "85,5" or "abc" fails.
                    if (tempScore != "")
                    {
                        decimal parsedScore;
                        if (!decimal.TryParse(tempScore, NumberStyles.Float, CultureInfo.InvariantCulture, out parsedScore))
                        {
                            // A cell that fails to parse is skipped entirely: no INSERT, UPDATE or
                            // DELETE is built and its note is not read. The stored score stays as
                            // it was, and the cell is left out of the alert count.
                            continue;
                        }
                        // Written back with the invariant culture, so the decimal separator in the
                        // SQL text is always a period whatever the server culture.
                        tempScore = parsedScore.ToString(CultureInfo.InvariantCulture);
                    }

                    // Each score column needs a note column with the same suffix; for example,
                    // score_3X12Y pairs with note_3X12Y. If that column is absent, the DataTable
                    // indexer throws.
                    string tempScoreId = columnName.Replace("score_", "note_");

                    // GET NOTE FROM THE CELL
                    tempScoreNote = dt_gradingperiodlock.Rows[r][tempScoreId].ToString();
                    // A blank or whitespace-only note is stored as SQL NULL. Any other text is
                    // passed through Common_thread_safe.StringCleaner and then quoted as a string
                    // literal.
                    if (tempScoreNote.Trim() == "")
                    {
                        tempScoreNote = "NULL";
                    }
                    else
                    {
                        tempScoreNote = Common_thread_safe.StringCleaner(tempScoreNote);
                        tempScoreNote = "'" + tempScoreNote + "'";
                    }
                    // Four outcomes follow from whether a stored row exists and whether the cell
                    // has a value. An existing row with a value updates score and note, and an
                    // existing row left blank is deleted. A new cell with a value is inserted, and
                    // a new blank cell produces nothing.
                    if (tempScoresID != 0) //update
                    {
                        //CHECK FOR MISSING SCORE AND DELETE
                        if (tempScore != "")
                        {
                            // SQL Command to UPDATE
                            sqlUpdate = sqlUpdate + "UPDATE " + gradebook_scores + " SET Score = " + tempScore + ", ScoreNote = " + tempScoreNote + " WHERE ScoresID = " + tempScoresID.ToString() + ";";
                            // Each UPDATE rewrites both Score and ScoreNote by ScoresID, so an
                            // unchanged existing score is still rewritten and counted.
                            assignment_count_update += 1;
                        }
                        else //delete
                        {
                            // Clearing a score box removes the stored score row, note included.
                            sqlDelete = sqlDelete + "DELETE FROM " + gradebook_scores + " WHERE ScoresID = " + tempScoresID.ToString() + ";";
                            assignment_count_delete += 1;
                        }
                    }
                    else //insert
                    {
                        // A blank cell with no stored row produces nothing and is not counted.
                        if (tempScore != "")
                        {
                            // SQL Command to INSERT
                            sqlInsert = sqlInsert + "INSERT INTO " + gradebook_scores + " (StuRefNum, CategoryID, AssignmentID, Score, ScoreNote) VALUES(" + tempStuRefNum.ToString() + ", " + tempCat.ToString() + ", " + tempAssign.ToString() + ", " + tempScore + ", " + tempScoreNote + ");";
                            // The INSERT carries the student plus the category and assignment
                            // parsed from the column name; ScoresID is not supplied.
                            assignment_count_insert += 1;
                        }
                    }

                    #endregion

                }
            }
            #endregion

            // Grade statements are built once per table row, after its score columns. The term
            // code picks the column family, matching the midterm-date switch: 1 or 17 Year, 2 and
            // 3 Sem1 and Sem2, 4 to 7 Qtr1 to Qtr4, 8 to 10 Tri1 to Tri3, 11 to 16 Hex1 to Hex6,
            // 35 Summer, and anything else Exam. Every branch has the same shape, so a change to
            // one has to be repeated in each, including the second pass below.
            if (grade_term_code == 1 || grade_term_code == 17)
            {
                // For "C", the Current grade and the Final lock flag are written first, then the
                // Final grade in a second statement. Other drop-down values write the Midterm
                // grade and the MidTerm lock flag instead. The bool is joined into the text as
                // True or False, which MySQL reads as boolean literals.
                if (ddl_grade_term_value == "C")
                {
                    // The WHERE clause combines the row's GradesID with student, course and
                    // section, so a record changes only when all of them match.
                    sql = sql + "UPDATE " + gradebook_grades + " SET YearGradeCurrent = " + tempScoreGrade.ToString() + ", IsLockedYearGradeFinal = " + tempLocked + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    if (tempLocked)
                    {
                        // A locked row always copies the grade into the Final column.
                        sql = sql + "UPDATE " + gradebook_grades + " SET YearGradeFinal = " + tempScoreGrade.ToString() + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    }
                    else
                    {
                        // An unlocked row updates Final only where it is already nonzero. With
                        // Final 0 and grade 88 nothing changes, while Final 90 with grade 88
                        // becomes 88. A zero Final therefore stays zero until the row is saved as
                        // locked.
                        sql = sql + "UPDATE " + gradebook_grades + " SET YearGradeFinal = " + tempScoreGrade.ToString() + " WHERE YearGradeFinal <> 0 AND GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    }
                }
                else
                {
                    // The midterm path has no separate Final statement; the lock flag goes into
                    // the MidTerm lock column together with the grade.
                    sql = sql + "UPDATE " + gradebook_grades + " SET YearGradeMidterm = " + tempScoreGrade.ToString() + ", IsLockedYearGradeMidTerm = " + tempLocked + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                }
            }
            else if (grade_term_code == 2)
            {
                if (ddl_grade_term_value == "C")
                {
                    // Code 2 is the Sem1 counterpart of the year branch, with the same locked and
                    // unlocked handling of Sem1GradeFinal.
                    sql = sql + "UPDATE " + gradebook_grades + " SET Sem1GradeCurrent = " + tempScoreGrade.ToString() + ", IsLockedSem1GradeFinal = " + tempLocked + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    if (tempLocked)
                    {
                        sql = sql + "UPDATE " + gradebook_grades + " SET Sem1GradeFinal = " + tempScoreGrade.ToString() + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    }
                    else
                    {
                        sql = sql + "UPDATE " + gradebook_grades + " SET Sem1GradeFinal = " + tempScoreGrade.ToString() + " WHERE Sem1GradeFinal <> 0 AND GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    }
                }
                else
                {
                    sql = sql + "UPDATE " + gradebook_grades + " SET Sem1GradeMidterm = " + tempScoreGrade.ToString() + ", IsLockedSem1GradeMidTerm = " + tempLocked + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                }
            }
            else if (grade_term_code == 3)
            {
                if (ddl_grade_term_value == "C")
                {
                    // Code 3 writes the Sem2 columns; an unlocked row again only moves a nonzero
                    // Sem2GradeFinal.
                    sql = sql + "UPDATE " + gradebook_grades + " SET Sem2GradeCurrent = " + tempScoreGrade.ToString() + ", IsLockedSem2GradeFinal = " + tempLocked + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    if (tempLocked)
                    {
                        sql = sql + "UPDATE " + gradebook_grades + " SET Sem2GradeFinal = " + tempScoreGrade.ToString() + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    }
                    else
                    {
                        sql = sql + "UPDATE " + gradebook_grades + " SET Sem2GradeFinal = " + tempScoreGrade.ToString() + " WHERE Sem2GradeFinal <> 0 AND GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    }
                }
                else
                {
                    sql = sql + "UPDATE " + gradebook_grades + " SET Sem2GradeMidterm = " + tempScoreGrade.ToString() + ", IsLockedSem2GradeMidTerm = " + tempLocked + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                }
            }
            else if (grade_term_code == 4)
            {
                if (ddl_grade_term_value == "C")
                {
                    // Codes 4 to 7 write the Qtr1 to Qtr4 columns; for example, code 5 sets
                    // Qtr2GradeCurrent and, when locked, Qtr2GradeFinal.
                    sql = sql + "UPDATE " + gradebook_grades + " SET Qtr1GradeCurrent = " + tempScoreGrade.ToString() + ", IsLockedQtr1GradeFinal = " + tempLocked + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    if (tempLocked)
                    {
                        sql = sql + "UPDATE " + gradebook_grades + " SET Qtr1GradeFinal = " + tempScoreGrade.ToString() + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    }
                    else
                    {
                        sql = sql + "UPDATE " + gradebook_grades + " SET Qtr1GradeFinal = " + tempScoreGrade.ToString() + " WHERE Qtr1GradeFinal <> 0 AND GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    }
                }
                else
                {
                    sql = sql + "UPDATE " + gradebook_grades + " SET Qtr1GradeMidterm = " + tempScoreGrade.ToString() + ", IsLockedQtr1GradeMidTerm = " + tempLocked + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                }
            }
            else if (grade_term_code == 5)
            {
                if (ddl_grade_term_value == "C")
                {
                    sql = sql + "UPDATE " + gradebook_grades + " SET Qtr2GradeCurrent = " + tempScoreGrade.ToString() + ", IsLockedQtr2GradeFinal = " + tempLocked + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    if (tempLocked)
                    {
                        sql = sql + "UPDATE " + gradebook_grades + " SET Qtr2GradeFinal = " + tempScoreGrade.ToString() + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    }
                    else
                    {
                        sql = sql + "UPDATE " + gradebook_grades + " SET Qtr2GradeFinal = " + tempScoreGrade.ToString() + " WHERE Qtr2GradeFinal <> 0 AND GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    }
                }
                else
                {
                    sql = sql + "UPDATE " + gradebook_grades + " SET Qtr2GradeMidterm = " + tempScoreGrade.ToString() + ", IsLockedQtr2GradeMidTerm = " + tempLocked + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                }
            }
            else if (grade_term_code == 6)
            {
                if (ddl_grade_term_value == "C")
                {
                    sql = sql + "UPDATE " + gradebook_grades + " SET Qtr3GradeCurrent = " + tempScoreGrade.ToString() + ", IsLockedQtr3GradeFinal = " + tempLocked + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    if (tempLocked)
                    {
                        sql = sql + "UPDATE " + gradebook_grades + " SET Qtr3GradeFinal = " + tempScoreGrade.ToString() + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    }
                    else
                    {
                        sql = sql + "UPDATE " + gradebook_grades + " SET Qtr3GradeFinal = " + tempScoreGrade.ToString() + " WHERE Qtr3GradeFinal <> 0 AND GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    }
                }
                else
                {
                    sql = sql + "UPDATE " + gradebook_grades + " SET Qtr3GradeMidterm = " + tempScoreGrade.ToString() + ", IsLockedQtr3GradeMidTerm = " + tempLocked + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                }
            }
            else if (grade_term_code == 7)
            {
                if (ddl_grade_term_value == "C")
                {
                    sql = sql + "UPDATE " + gradebook_grades + " SET Qtr4GradeCurrent = " + tempScoreGrade.ToString() + ", IsLockedQtr4GradeFinal = " + tempLocked + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    if (tempLocked)
                    {
                        sql = sql + "UPDATE " + gradebook_grades + " SET Qtr4GradeFinal = " + tempScoreGrade.ToString() + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    }
                    else
                    {
                        sql = sql + "UPDATE " + gradebook_grades + " SET Qtr4GradeFinal = " + tempScoreGrade.ToString() + " WHERE Qtr4GradeFinal <> 0 AND GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    }
                }
                else
                {
                    sql = sql + "UPDATE " + gradebook_grades + " SET Qtr4GradeMidterm = " + tempScoreGrade.ToString() + ", IsLockedQtr4GradeMidTerm = " + tempLocked + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                }
            }
            else if (grade_term_code == 8)
            {
                if (ddl_grade_term_value == "C")
                {
                    // Codes 8 to 10 write the Tri1 to Tri3 columns.
                    sql = sql + "UPDATE " + gradebook_grades + " SET Tri1GradeCurrent = " + tempScoreGrade.ToString() + ", IsLockedTri1GradeFinal = " + tempLocked + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    if (tempLocked)
                    {
                        sql = sql + "UPDATE " + gradebook_grades + " SET Tri1GradeFinal = " + tempScoreGrade.ToString() + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    }
                    else
                    {
                        sql = sql + "UPDATE " + gradebook_grades + " SET Tri1GradeFinal = " + tempScoreGrade.ToString() + " WHERE Tri1GradeFinal <> 0 AND GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    }
                }
                else
                {
                    sql = sql + "UPDATE " + gradebook_grades + " SET Tri1GradeMidterm = " + tempScoreGrade.ToString() + ", IsLockedTri1GradeMidTerm = " + tempLocked + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                }
            }
            else if (grade_term_code == 9)
            {
                if (ddl_grade_term_value == "C")
                {
                    sql = sql + "UPDATE " + gradebook_grades + " SET Tri2GradeCurrent = " + tempScoreGrade.ToString() + ", IsLockedTri2GradeFinal = " + tempLocked + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    if (tempLocked)
                    {
                        sql = sql + "UPDATE " + gradebook_grades + " SET Tri2GradeFinal = " + tempScoreGrade.ToString() + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    }
                    else
                    {
                        sql = sql + "UPDATE " + gradebook_grades + " SET Tri2GradeFinal = " + tempScoreGrade.ToString() + " WHERE Tri2GradeFinal <> 0 AND GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    }
                }
                else
                {
                    sql = sql + "UPDATE " + gradebook_grades + " SET Tri2GradeMidterm = " + tempScoreGrade.ToString() + ", IsLockedTri2GradeMidTerm = " + tempLocked + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                }
            }
            else if (grade_term_code == 10)
            {
                if (ddl_grade_term_value == "C")
                {
                    sql = sql + "UPDATE " + gradebook_grades + " SET Tri3GradeCurrent = " + tempScoreGrade.ToString() + ", IsLockedTri3GradeFinal = " + tempLocked + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    if (tempLocked)
                    {
                        sql = sql + "UPDATE " + gradebook_grades + " SET Tri3GradeFinal = " + tempScoreGrade.ToString() + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    }
                    else
                    {
                        sql = sql + "UPDATE " + gradebook_grades + " SET Tri3GradeFinal = " + tempScoreGrade.ToString() + " WHERE Tri3GradeFinal <> 0 AND GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    }
                }
                else
                {
                    sql = sql + "UPDATE " + gradebook_grades + " SET Tri3GradeMidterm = " + tempScoreGrade.ToString() + ", IsLockedTri3GradeMidTerm = " + tempLocked + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                }
            }
            else if (grade_term_code == 11)
            {
                if (ddl_grade_term_value == "C")
                {
                    // Codes 11 to 16 write the Hex1 to Hex6 columns; for example, code 14 sets
                    // Hex4GradeCurrent.
                    sql = sql + "UPDATE " + gradebook_grades + " SET Hex1GradeCurrent = " + tempScoreGrade.ToString() + ", IsLockedHex1GradeFinal = " + tempLocked + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    if (tempLocked)
                    {
                        sql = sql + "UPDATE " + gradebook_grades + " SET Hex1GradeFinal = " + tempScoreGrade.ToString() + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    }
                    else
                    {
                        sql = sql + "UPDATE " + gradebook_grades + " SET Hex1GradeFinal = " + tempScoreGrade.ToString() + " WHERE Hex1GradeFinal <> 0 AND GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    }
                }
                else
                {
                    sql = sql + "UPDATE " + gradebook_grades + " SET Hex1GradeMidterm = " + tempScoreGrade.ToString() + ", IsLockedHex1GradeMidTerm = " + tempLocked + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                }
            }
            else if (grade_term_code == 12)
            {
                if (ddl_grade_term_value == "C")
                {
                    sql = sql + "UPDATE " + gradebook_grades + " SET Hex2GradeCurrent = " + tempScoreGrade.ToString() + ", IsLockedHex2GradeFinal = " + tempLocked + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    if (tempLocked)
                    {
                        sql = sql + "UPDATE " + gradebook_grades + " SET Hex2GradeFinal = " + tempScoreGrade.ToString() + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    }
                    else
                    {
                        sql = sql + "UPDATE " + gradebook_grades + " SET Hex2GradeFinal = " + tempScoreGrade.ToString() + " WHERE Hex2GradeFinal <> 0 AND GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    }
                }
                else
                {
                    sql = sql + "UPDATE " + gradebook_grades + " SET Hex2GradeMidterm = " + tempScoreGrade.ToString() + ", IsLockedHex2GradeMidTerm = " + tempLocked + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                }
            }
            else if (grade_term_code == 13)
            {
                if (ddl_grade_term_value == "C")
                {
                    sql = sql + "UPDATE " + gradebook_grades + " SET Hex3GradeCurrent = " + tempScoreGrade.ToString() + ", IsLockedHex3GradeFinal = " + tempLocked + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    if (tempLocked)
                    {
                        sql = sql + "UPDATE " + gradebook_grades + " SET Hex3GradeFinal = " + tempScoreGrade.ToString() + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    }
                    else
                    {
                        sql = sql + "UPDATE " + gradebook_grades + " SET Hex3GradeFinal = " + tempScoreGrade.ToString() + " WHERE Hex3GradeFinal <> 0 AND GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    }
                }
                else
                {
                    sql = sql + "UPDATE " + gradebook_grades + " SET Hex3GradeMidterm = " + tempScoreGrade.ToString() + ", IsLockedHex3GradeMidTerm = " + tempLocked + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                }
            }
            else if (grade_term_code == 14)
            {
                if (ddl_grade_term_value == "C")
                {
                    sql = sql + "UPDATE " + gradebook_grades + " SET Hex4GradeCurrent = " + tempScoreGrade.ToString() + ", IsLockedHex4GradeFinal = " + tempLocked + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    if (tempLocked)
                    {
                        sql = sql + "UPDATE " + gradebook_grades + " SET Hex4GradeFinal = " + tempScoreGrade.ToString() + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    }
                    else
                    {
                        sql = sql + "UPDATE " + gradebook_grades + " SET Hex4GradeFinal = " + tempScoreGrade.ToString() + " WHERE Hex4GradeFinal <> 0 AND GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    }
                }
                else
                {
                    sql = sql + "UPDATE " + gradebook_grades + " SET Hex4GradeMidterm = " + tempScoreGrade.ToString() + ", IsLockedHex4GradeMidTerm = " + tempLocked + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                }
            }
            else if (grade_term_code == 15)
            {
                if (ddl_grade_term_value == "C")
                {
                    sql = sql + "UPDATE " + gradebook_grades + " SET Hex5GradeCurrent = " + tempScoreGrade.ToString() + ", IsLockedHex5GradeFinal = " + tempLocked + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    if (tempLocked)
                    {
                        sql = sql + "UPDATE " + gradebook_grades + " SET Hex5GradeFinal = " + tempScoreGrade.ToString() + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    }
                    else
                    {
                        sql = sql + "UPDATE " + gradebook_grades + " SET Hex5GradeFinal = " + tempScoreGrade.ToString() + " WHERE Hex5GradeFinal <> 0 AND GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    }
                }
                else
                {
                    sql = sql + "UPDATE " + gradebook_grades + " SET Hex5GradeMidterm = " + tempScoreGrade.ToString() + ", IsLockedHex5GradeMidTerm = " + tempLocked + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                }
            }
            else if (grade_term_code == 16)
            {
                if (ddl_grade_term_value == "C")
                {
                    sql = sql + "UPDATE " + gradebook_grades + " SET Hex6GradeCurrent = " + tempScoreGrade.ToString() + ", IsLockedHex6GradeFinal = " + tempLocked + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    if (tempLocked)
                    {
                        sql = sql + "UPDATE " + gradebook_grades + " SET Hex6GradeFinal = " + tempScoreGrade.ToString() + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    }
                    else
                    {
                        sql = sql + "UPDATE " + gradebook_grades + " SET Hex6GradeFinal = " + tempScoreGrade.ToString() + " WHERE Hex6GradeFinal <> 0 AND GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    }
                }
                else
                {
                    sql = sql + "UPDATE " + gradebook_grades + " SET Hex6GradeMidterm = " + tempScoreGrade.ToString() + ", IsLockedHex6GradeMidTerm = " + tempLocked + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                }
            }
            else if (grade_term_code == 35)
            {
                if (ddl_grade_term_value == "C")
                {
                    // Code 35 writes the Summer columns.
                    sql = sql + "UPDATE " + gradebook_grades + " SET SummerGradeCurrent = " + tempScoreGrade.ToString() + ", IsLockedSummerGradeFinal = " + tempLocked + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    if (tempLocked)
                    {
                        sql = sql + "UPDATE " + gradebook_grades + " SET SummerGradeFinal = " + tempScoreGrade.ToString() + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    }
                    else
                    {
                        sql = sql + "UPDATE " + gradebook_grades + " SET SummerGradeFinal = " + tempScoreGrade.ToString() + " WHERE SummerGradeFinal <> 0 AND GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    }
                }
                else
                {
                    sql = sql + "UPDATE " + gradebook_grades + " SET SummerGradeMidterm = " + tempScoreGrade.ToString() + ", IsLockedSummerGradeMidTerm = " + tempLocked + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                }
            }
            else
            {
                if (ddl_grade_term_value == "C")
                {
                    // Any code not matched above writes the Exam columns; for example, code 18
                    // saves into ExamGradeCurrent.
                    sql = sql + "UPDATE " + gradebook_grades + " SET ExamGradeCurrent = " + tempScoreGrade.ToString() + ", IsLockedExamGradeFinal = " + tempLocked + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    if (tempLocked)
                    {
                        sql = sql + "UPDATE " + gradebook_grades + " SET ExamGradeFinal = " + tempScoreGrade.ToString() + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    }
                    else
                    {
                        sql = sql + "UPDATE " + gradebook_grades + " SET ExamGradeFinal = " + tempScoreGrade.ToString() + " WHERE ExamGradeFinal <> 0 AND GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    }
                }
                else
                {
                    // Midterm grade and lock for codes that reach the Exam fallback.
                    sql = sql + "UPDATE " + gradebook_grades + " SET ExamGradeMidterm = " + tempScoreGrade.ToString() + ", IsLockedExamGradeMidTerm = " + tempLocked + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                }
            }
        }


        // RUN SQL COMMAND
        string sql_all = sqlDelete + sqlUpdate + sqlInsert + sql_revise_exam_grade_date + sql;
        // The batch order is deletes, updates, inserts, the midterm-date update, then grade
        // updates, all handed to DataAccess.RunNonQueryTransaction in one call. The string is
        // empty only when the table has no rows and the term is not "M", and in that case the call
        // is skipped.
        if (sql_all != "")
        {
            // Runs once for the whole batch of score, date and grade statements; if it throws, the
            // refresh, second pass and alert below do not run.
            DataAccess.RunNonQueryTransaction(sql_all);
        }


        // Refresh scores
        ManageStudentState();
        // The page state is rebuilt through ManageStudentState and LoadAssignments only after the
        // batch has run. The next loop therefore reads gv_main as these two calls leave it.
        LoadAssignments();

        // Declared once, outside the loop, so each row's statements are appended to the same
        // string.
        string sql2 = "";

        // A second grade pass reads each row's ids, grade and lock flag from controls inside
        // gv_main itself. lbl_grades_id and lbl_sturefnum must hold numeric text; otherwise
        // Convert throws after the main batch has already run.
        for (int r = 0; r < gv_main.Rows.Count; r++)
        {
            int tempGradeID = Convert.ToInt32(((Label)gv_main.Rows[r].FindControl("lbl_grades_id")).Text);
            long tempStuRefNum = Convert.ToInt64(((Label)gv_main.Rows[r].FindControl("lbl_sturefnum")).Text);
            int tempScoreGrade = Convert.ToInt32(((DropDownList)gv_main.Rows[r].FindControl("ddl_score_grade")).SelectedValue);
            bool tempLocked = ((CheckBox)gv_main.Rows[r].FindControl("cb_grade_locked")).Checked;

            // Uses the same column mapping as the first pass, but the "C" branch always uses the
            // conditional Final update. Here a Final grade changes only where it is already
            // nonzero, whatever the lock flag.
            if (grade_term_code == 1 || grade_term_code == 17)
            {
                if (ddl_grade_term_value == "C")
                {
                    // tempLocked.ToString() yields True or False, the same text the first pass got
                    // through string concatenation.
                    sql2 = sql2 + "UPDATE " + gradebook_grades + " SET YearGradeCurrent = " + tempScoreGrade.ToString() + ", IsLockedYearGradeFinal = " + tempLocked.ToString() + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    sql2 = sql2 + "UPDATE " + gradebook_grades + " SET YearGradeFinal = " + tempScoreGrade.ToString() + " WHERE YearGradeFinal <> 0 AND GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                }
                else
                {
                    sql2 = sql2 + "UPDATE " + gradebook_grades + " SET YearGradeMidterm = " + tempScoreGrade.ToString() + ", IsLockedYearGradeMidTerm = " + tempLocked.ToString() + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                }
            }
            else if (grade_term_code == 2)
            {
                if (ddl_grade_term_value == "C")
                {
                    // Code 2 again writes the Sem1 columns.
                    sql2 = sql2 + "UPDATE " + gradebook_grades + " SET Sem1GradeCurrent = " + tempScoreGrade.ToString() + ", IsLockedSem1GradeFinal = " + tempLocked.ToString() + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    sql2 = sql2 + "UPDATE " + gradebook_grades + " SET Sem1GradeFinal = " + tempScoreGrade.ToString() + " WHERE Sem1GradeFinal <> 0 AND GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                }
                else
                {
                    sql2 = sql2 + "UPDATE " + gradebook_grades + " SET Sem1GradeMidterm = " + tempScoreGrade.ToString() + ", IsLockedSem1GradeMidTerm = " + tempLocked.ToString() + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                }
            }
            else if (grade_term_code == 3)
            {
                if (ddl_grade_term_value == "C")
                {
                    sql2 = sql2 + "UPDATE " + gradebook_grades + " SET Sem2GradeCurrent = " + tempScoreGrade.ToString() + ", IsLockedSem2GradeFinal = " + tempLocked.ToString() + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    sql2 = sql2 + "UPDATE " + gradebook_grades + " SET Sem2GradeFinal = " + tempScoreGrade.ToString() + " WHERE Sem2GradeFinal <> 0 AND GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                }
                else
                {
                    sql2 = sql2 + "UPDATE " + gradebook_grades + " SET Sem2GradeMidterm = " + tempScoreGrade.ToString() + ", IsLockedSem2GradeMidTerm = " + tempLocked.ToString() + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                }
            }
            else if (grade_term_code == 4)
            {
                if (ddl_grade_term_value == "C")
                {
                    // Codes 4 to 7 again map to Qtr1 through Qtr4.
                    sql2 = sql2 + "UPDATE " + gradebook_grades + " SET Qtr1GradeCurrent = " + tempScoreGrade.ToString() + ", IsLockedQtr1GradeFinal = " + tempLocked.ToString() + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    sql2 = sql2 + "UPDATE " + gradebook_grades + " SET Qtr1GradeFinal = " + tempScoreGrade.ToString() + " WHERE Qtr1GradeFinal <> 0 AND GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                }
                else
                {
                    sql2 = sql2 + "UPDATE " + gradebook_grades + " SET Qtr1GradeMidterm = " + tempScoreGrade.ToString() + ", IsLockedQtr1GradeMidTerm = " + tempLocked.ToString() + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                }
            }
            else if (grade_term_code == 5)
            {
                if (ddl_grade_term_value == "C")
                {
                    sql2 = sql2 + "UPDATE " + gradebook_grades + " SET Qtr2GradeCurrent = " + tempScoreGrade.ToString() + ", IsLockedQtr2GradeFinal = " + tempLocked.ToString() + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    sql2 = sql2 + "UPDATE " + gradebook_grades + " SET Qtr2GradeFinal = " + tempScoreGrade.ToString() + " WHERE Qtr2GradeFinal <> 0 AND GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                }
                else
                {
                    sql2 = sql2 + "UPDATE " + gradebook_grades + " SET Qtr2GradeMidterm = " + tempScoreGrade.ToString() + ", IsLockedQtr2GradeMidTerm = " + tempLocked.ToString() + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                }
            }
            else if (grade_term_code == 6)
            {
                if (ddl_grade_term_value == "C")
                {
                    sql2 = sql2 + "UPDATE " + gradebook_grades + " SET Qtr3GradeCurrent = " + tempScoreGrade.ToString() + ", IsLockedQtr3GradeFinal = " + tempLocked.ToString() + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    sql2 = sql2 + "UPDATE " + gradebook_grades + " SET Qtr3GradeFinal = " + tempScoreGrade.ToString() + " WHERE Qtr3GradeFinal <> 0 AND GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                }
                else
                {
                    sql2 = sql2 + "UPDATE " + gradebook_grades + " SET Qtr3GradeMidterm = " + tempScoreGrade.ToString() + ", IsLockedQtr3GradeMidTerm = " + tempLocked.ToString() + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                }
            }
            else if (grade_term_code == 7)
            {
                if (ddl_grade_term_value == "C")
                {
                    sql2 = sql2 + "UPDATE " + gradebook_grades + " SET Qtr4GradeCurrent = " + tempScoreGrade.ToString() + ", IsLockedQtr4GradeFinal = " + tempLocked.ToString() + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    sql2 = sql2 + "UPDATE " + gradebook_grades + " SET Qtr4GradeFinal = " + tempScoreGrade.ToString() + " WHERE Qtr4GradeFinal <> 0 AND GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                }
                else
                {
                    sql2 = sql2 + "UPDATE " + gradebook_grades + " SET Qtr4GradeMidterm = " + tempScoreGrade.ToString() + ", IsLockedQtr4GradeMidTerm = " + tempLocked.ToString() + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                }
            }
            else if (grade_term_code == 8)
            {
                if (ddl_grade_term_value == "C")
                {
                    sql2 = sql2 + "UPDATE " + gradebook_grades + " SET Tri1GradeCurrent = " + tempScoreGrade.ToString() + ", IsLockedTri1GradeFinal = " + tempLocked.ToString() + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    sql2 = sql2 + "UPDATE " + gradebook_grades + " SET Tri1GradeFinal = " + tempScoreGrade.ToString() + " WHERE Tri1GradeFinal <> 0 AND GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                }
                else
                {
                    sql2 = sql2 + "UPDATE " + gradebook_grades + " SET Tri1GradeMidterm = " + tempScoreGrade.ToString() + ", IsLockedTri1GradeMidTerm = " + tempLocked.ToString() + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                }
            }
            else if (grade_term_code == 9)
            {
                if (ddl_grade_term_value == "C")
                {
                    sql2 = sql2 + "UPDATE " + gradebook_grades + " SET Tri2GradeCurrent = " + tempScoreGrade.ToString() + ", IsLockedTri2GradeFinal = " + tempLocked.ToString() + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    sql2 = sql2 + "UPDATE " + gradebook_grades + " SET Tri2GradeFinal = " + tempScoreGrade.ToString() + " WHERE Tri2GradeFinal <> 0 AND GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                }
                else
                {
                    sql2 = sql2 + "UPDATE " + gradebook_grades + " SET Tri2GradeMidterm = " + tempScoreGrade.ToString() + ", IsLockedTri2GradeMidTerm = " + tempLocked.ToString() + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                }
            }
            else if (grade_term_code == 10)
            {
                if (ddl_grade_term_value == "C")
                {
                    sql2 = sql2 + "UPDATE " + gradebook_grades + " SET Tri3GradeCurrent = " + tempScoreGrade.ToString() + ", IsLockedTri3GradeFinal = " + tempLocked.ToString() + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    sql2 = sql2 + "UPDATE " + gradebook_grades + " SET Tri3GradeFinal = " + tempScoreGrade.ToString() + " WHERE Tri3GradeFinal <> 0 AND GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                }
                else
                {
                    sql2 = sql2 + "UPDATE " + gradebook_grades + " SET Tri3GradeMidterm = " + tempScoreGrade.ToString() + ", IsLockedTri3GradeMidTerm = " + tempLocked.ToString() + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                }
            }
            else if (grade_term_code == 11)
            {
                if (ddl_grade_term_value == "C")
                {
                    // Codes 11 to 16 again map to Hex1 through Hex6.
                    sql2 = sql2 + "UPDATE " + gradebook_grades + " SET Hex1GradeCurrent = " + tempScoreGrade.ToString() + ", IsLockedHex1GradeFinal = " + tempLocked.ToString() + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    sql2 = sql2 + "UPDATE " + gradebook_grades + " SET Hex1GradeFinal = " + tempScoreGrade.ToString() + " WHERE Hex1GradeFinal <> 0 AND GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                }
                else
                {
                    sql2 = sql2 + "UPDATE " + gradebook_grades + " SET Hex1GradeMidterm = " + tempScoreGrade.ToString() + ", IsLockedHex1GradeMidTerm = " + tempLocked.ToString() + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                }
            }
            else if (grade_term_code == 12)
            {
                if (ddl_grade_term_value == "C")
                {
                    sql2 = sql2 + "UPDATE " + gradebook_grades + " SET Hex2GradeCurrent = " + tempScoreGrade.ToString() + ", IsLockedHex2GradeFinal = " + tempLocked.ToString() + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    sql2 = sql2 + "UPDATE " + gradebook_grades + " SET Hex2GradeFinal = " + tempScoreGrade.ToString() + " WHERE Hex2GradeFinal <> 0 AND GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                }
                else
                {
                    sql2 = sql2 + "UPDATE " + gradebook_grades + " SET Hex2GradeMidterm = " + tempScoreGrade.ToString() + ", IsLockedHex2GradeMidTerm = " + tempLocked.ToString() + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                }
            }
            else if (grade_term_code == 13)
            {
                if (ddl_grade_term_value == "C")
                {
                    sql2 = sql2 + "UPDATE " + gradebook_grades + " SET Hex3GradeCurrent = " + tempScoreGrade.ToString() + ", IsLockedHex3GradeFinal = " + tempLocked.ToString() + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    sql2 = sql2 + "UPDATE " + gradebook_grades + " SET Hex3GradeFinal = " + tempScoreGrade.ToString() + " WHERE Hex3GradeFinal <> 0 AND GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                }
                else
                {
                    sql2 = sql2 + "UPDATE " + gradebook_grades + " SET Hex3GradeMidterm = " + tempScoreGrade.ToString() + ", IsLockedHex3GradeMidTerm = " + tempLocked.ToString() + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                }
            }
            else if (grade_term_code == 14)
            {
                if (ddl_grade_term_value == "C")
                {
                    sql2 = sql2 + "UPDATE " + gradebook_grades + " SET Hex4GradeCurrent = " + tempScoreGrade.ToString() + ", IsLockedHex4GradeFinal = " + tempLocked.ToString() + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    sql2 = sql2 + "UPDATE " + gradebook_grades + " SET Hex4GradeFinal = " + tempScoreGrade.ToString() + " WHERE Hex4GradeFinal <> 0 AND GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                }
                else
                {
                    sql2 = sql2 + "UPDATE " + gradebook_grades + " SET Hex4GradeMidterm = " + tempScoreGrade.ToString() + ", IsLockedHex4GradeMidTerm = " + tempLocked.ToString() + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                }
            }
            else if (grade_term_code == 15)
            {
                if (ddl_grade_term_value == "C")
                {
                    sql2 = sql2 + "UPDATE " + gradebook_grades + " SET Hex5GradeCurrent = " + tempScoreGrade.ToString() + ", IsLockedHex5GradeFinal = " + tempLocked.ToString() + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    sql2 = sql2 + "UPDATE " + gradebook_grades + " SET Hex5GradeFinal = " + tempScoreGrade.ToString() + " WHERE Hex5GradeFinal <> 0 AND GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                }
                else
                {
                    sql2 = sql2 + "UPDATE " + gradebook_grades + " SET Hex5GradeMidterm = " + tempScoreGrade.ToString() + ", IsLockedHex5GradeMidTerm = " + tempLocked.ToString() + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                }
            }
            else if (grade_term_code == 16)
            {
                if (ddl_grade_term_value == "C")
                {
                    sql2 = sql2 + "UPDATE " + gradebook_grades + " SET Hex6GradeCurrent = " + tempScoreGrade.ToString() + ", IsLockedHex6GradeFinal = " + tempLocked.ToString() + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    sql2 = sql2 + "UPDATE " + gradebook_grades + " SET Hex6GradeFinal = " + tempScoreGrade.ToString() + " WHERE Hex6GradeFinal <> 0 AND GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                }
                else
                {
                    sql2 = sql2 + "UPDATE " + gradebook_grades + " SET Hex6GradeMidterm = " + tempScoreGrade.ToString() + ", IsLockedHex6GradeMidTerm = " + tempLocked.ToString() + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                }
            }
            else if (grade_term_code == 35)
            {
                if (ddl_grade_term_value == "C")
                {
                    // Code 35 writes the Summer columns.
                    sql2 = sql2 + "UPDATE " + gradebook_grades + " SET SummerGradeCurrent = " + tempScoreGrade.ToString() + ", IsLockedSummerGradeFinal = " + tempLocked.ToString() + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    sql2 = sql2 + "UPDATE " + gradebook_grades + " SET SummerGradeFinal = " + tempScoreGrade.ToString() + " WHERE SummerGradeFinal <> 0 AND GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                }
                else
                {
                    sql2 = sql2 + "UPDATE " + gradebook_grades + " SET SummerGradeMidterm = " + tempScoreGrade.ToString() + ", IsLockedSummerGradeMidTerm = " + tempLocked.ToString() + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                }
            }
            else
            {
                if (ddl_grade_term_value == "C")
                {
                    // Unlisted codes fall back to the Exam columns, as in the first pass.
                    sql2 = sql2 + "UPDATE " + gradebook_grades + " SET ExamGradeCurrent = " + tempScoreGrade.ToString() + ", IsLockedExamGradeFinal = " + tempLocked.ToString() + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    sql2 = sql2 + "UPDATE " + gradebook_grades + " SET ExamGradeFinal = " + tempScoreGrade.ToString() + " WHERE ExamGradeFinal <> 0 AND GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                }
                else
                {
                    // Midterm path for the Exam fallback, setting the grade and the MidTerm lock
                    // flag.
                    sql2 = sql2 + "UPDATE " + gradebook_grades + " SET ExamGradeMidterm = " + tempScoreGrade.ToString() + ", IsLockedExamGradeMidTerm = " + tempLocked.ToString() + " WHERE GradesID = " + tempGradeID.ToString() + " AND StuRefNum = " + tempStuRefNum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                }
            }
            // RUN SQL COMMAND
            DataAccess.RunNonQueryTransaction(sql2);
        }


        // The total counts the score statements that were generated. Cells skipped for failed
        // parsing, blank new cells and grade updates are not included. For example, 2 updates, 1
        // delete and 3 inserts give 6, and the alert appears even when the total is 0.
        int allassignments = assignment_count_insert + assignment_count_update + assignment_count_delete;
        // The count is placed inside a complete script element, tags included.
        string script2 = "<script language='javascript'>alert('" + allassignments.ToString() + " assignment scores have been saved.'); </script>";
        // addScriptTags is false because script2 already contains the tags. The key
        // AssignmentsSaved together with typeof(Page) identifies the block, so a second
        // registration under the same key and type during one request is ignored.
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "AssignmentsSaved", script2, false);
    }



    #endregion
}
