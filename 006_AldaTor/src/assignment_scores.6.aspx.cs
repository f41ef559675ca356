/*
 * Saves the gradebook grid for one course section and grade term. Scores and notes typed into the
 * grid are copied into the session's main table, then turned into INSERT, UPDATE and DELETE
 * statements for the year-and-building scores table and into UPDATE statements for the grades
 * table. The session table of stored scores decides, for each student and assignment, whether a
 * row is updated, deleted or inserted. Letter codes typed into a score box are swapped for fixed
 * numbers before storage. The term code picks which term's columns receive the grade and lock
 * flag, and the selected term value chooses between current/final and midterm columns. Statements
 * run in a fixed order: deletes with inserts, then score updates, then grade updates. After that,
 * ManageStudentState and LoadAssignments are called, and a second pass writes the grade values
 * read from gv_main back to the grades table, one call per grid row.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using AjaxControlToolkit;
using FileHelpers;
using GalmeNia;
using TelmeLio;
using AldaTor;
using ZENRETIXSecurity;
using MySql.Data.MySqlClient;
using PowerSchool_SIS;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Services;
using ZENRETIXGoogleClassroom;
using Google.Apis.Classroom.v1;
using Google.Apis.Classroom.v1.Data;
using Google.Apis.Util.Store;
using ZENRETIXGoogleClassroom.Controllers;
using System.Net.Http;
using Newtonsoft.Json;

public partial class Scores_assignment_scores : System.Web.UI.Page
{

    

    #region SAVE

    /// <summary>
    /// Builds all SQL as text in memory and runs it only after the grid and session tables have
    /// been fully walked. It expects the session to hold "MainDataTable" and "ScoresDataTable". Row
    /// i of gv_main, row i of gv_main_grade and row i of the main table must describe the same
    /// student, and grid column j must match table column j by position.
    /// </summary>
    protected void SaveLetterGrades()
    {
        // Both names come from the same helper given different base names, so scores and grades
        // are read and written in whichever year-and-building tables it returns.
        string gradebook_grades_year_building = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
        // Every score INSERT, UPDATE and DELETE below targets this name.
        string gradebook_scores_year_building = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Scores");
        // The three hidden fields must hold integer text; Convert.ToInt32 throws FormatException
        // on empty or non-numeric text, which stops the save before any SQL is built.
        // course_number and course_section_id appear in every grades WHERE clause, and
        // grade_term_code selects the term columns.
        int course_number = Convert.ToInt32(hdn_course_number.Value);
        int course_section_id = Convert.ToInt32(hdn_course_section_id.Value);
        int grade_term_code = Convert.ToInt32(hdn_grade_term_code.Value);

        // Read once here so both grade passes test the same value. Only the exact, case-sensitive
        // string "C" selects the current/final columns; anything else, an empty selection
        // included, selects the midterm columns.
        string ddl_grade_term_Value = ddl_grade_term.SelectedValue;
        // Copies the selection into a hidden field, so the value is written into the rendered page
        // along with the grid.
        hdn_ddl_grade_term_Value.Value = ddl_grade_term_Value;
        // dtMain supplies GradesID, StuRefNum, Grade and Locked for each row, plus paired score_
        // and note_ columns for each assignment. The first pass writes the typed values into it,
        // and the second pass reads only from it.
        DataTable dtMain = (DataTable)Gradebook.GetSessionObj("MainDataTable");
        // dtScores lists the score rows already stored, with StuRefNum, CategoryID, AssignmentID
        // and ScoresID. It is only searched in this method, never changed, so it reflects the
        // state before this save.
        DataTable dtScores = (DataTable)Gradebook.GetSessionObj("ScoresDataTable");

        // First pass: copy what the user typed from the grid controls into dtMain. Grid row i is
        // written to table row i, so the grid must be bound in the table's order and must not have
        // more rows than the table, or the row index throws.
        for (int i = 0; i < gv_main.Rows.Count; i++)
        {
            // The bound is the grid's column count, but the name comes from dtMain.Columns[j]. The
            // grid's columns are therefore taken to line up by position with the table's first
            // columns, and dtMain needs at least as many columns as the grid.
            for (int j = 0; j < gv_main.Columns.Count; j++)
            {
                // ToString on a string column name simply returns the name.
                string column_name = dtMain.Columns[j].ColumnName.ToString();
                // The test is Contains, but the id parsing later assumes the name begins with
                // "score_", because it starts reading at offset 6.
                if (column_name.Contains("score_"))
                {
                    // The TextBox id is the column name with a "txt_" prefix; for example, column
                    // "score_12X345Y" is read from "txt_score_12X345Y".
                    string txt_id = "txt_" + column_name;
                    // FindControl searches the row's controls by id. The cast throws
                    // InvalidCastException if a control with that id is not a TextBox.
                    TextBox txt = (TextBox)gv_main.Rows[i].FindControl(txt_id);

                    // When a row has no such TextBox, the value already in dtMain is kept and
                    // saved as it was.
                    if (txt != null)
                    {
                        string txt_value = txt.Text;

                        // The raw text is stored exactly as typed. Trimming, upper-casing and code
                        // mapping happen only in the second loop.
                        dtMain.Rows[i][column_name] = txt_value;
                    }
                }
                // A note is not read from a text box. Its value comes from a HiddenField whose id
                // is "hdn_" plus the column name, for example "hdn_note_12X345Y".
                if (column_name.Contains("note_"))
                {
                    string hdn_id = "hdn_" + column_name;
                    // The cast expects a HiddenField; a control of another type under that id
                    // throws InvalidCastException.
                    HiddenField hdn = (HiddenField)gv_main.Rows[i].FindControl(hdn_id);

                    // When the hidden field is missing, the note already in dtMain is kept.
                    if (hdn != null)
                    {
                        string hdn_value = hdn.Value;

                        dtMain.Rows[i][column_name] = hdn_value;
                    }
                }
            }

            #region rescored
            
            // The lock checkbox and the letter-grade list sit in a second grid, gv_main_grade,
            // read at the same row index. If the checkbox is not found, the cast yields null and
            // reading Checked throws NullReferenceException.
            bool cb_grade_locked_value = ((CheckBox)gv_main_grade.Rows[i].FindControl("cb_grade_locked")).Checked;
            // Locked is written for every row, checked or not, so the grade statements below
            // always follow the checkbox shown on the page.
            dtMain.Rows[i]["Locked"] = cb_grade_locked_value;

            // Only a checked lock overwrites Grade with the dropdown choice. An unchecked row
            // keeps whatever Grade dtMain already held, and that stored value is what the grade
            // statements write.
            if (cb_grade_locked_value)
            {
                // SelectedValue must be integer text; an empty or non-numeric value makes
                // Convert.ToInt32 throw.
                int ddl_score_grade_value = Convert.ToInt32(((DropDownList)gv_main_grade.Rows[i].FindControl("ddl_score_grade")).SelectedValue);
                dtMain.Rows[i]["Grade"] = ddl_score_grade_value;
            }
            #endregion

        }
        // SQL is accumulated as plain strings, one buffer per kind of statement, so the kinds can
        // be run in a chosen order once the loop ends. Each statement ends in ";", so a buffer can
        // be passed whole to one call.
        string updateGradesSql = "";
        string updateScoresSqlUpdate = "";

        // Inserts and deletes get separate buffers so that they can be joined with deletes first.
        string updateScoresSqlInsert = "";
        string updateScoresSqlDelete = "";

        // Each counter goes up by one for every statement added to its matching buffer.
        int insertCounter = 0;
        int updateCounter = 0;
        int deleteCounter = 0;

        // Second walk, over dtMain rather than the grid. Each row yields its score statements
        // first and then its grade statements. Rows beyond the grid's row count are included, with
        // the values the session table already held.
        for (int i = 0; i < dtMain.Rows.Count; i++)
        {
            // GradesID and StuRefNum must be non-null and numeric; Convert throws
            // InvalidCastException on DBNull and FormatException on non-numeric text.
            int grades_id = Convert.ToInt32(dtMain.Rows[i]["GradesID"]);
            long sturefnum = Convert.ToInt64(dtMain.Rows[i]["StuRefNum"]);

            // cb_grade_locked_value holds the row's Grade number, either the dropdown choice from
            // a locked row or the stored value. It must not be DBNull, or Convert.ToInt32 throws.
            int cb_grade_locked_value = Convert.ToInt32(dtMain.Rows[i]["Grade"]);
            // The bool holds the Locked flag set in the first pass. It is written into the lock
            // columns and, when "C" is selected, decides how the final column is written.
            bool cb_grade_locked_checked_value = Convert.ToBoolean(dtMain.Rows[i]["Locked"]);
            #region update Scores Table
            // score, score_note and scores_id are declared outside the column loop. Each is
            // reassigned for every score column before use, so no value carries over from one
            // assignment to the next.
            string score = "";
            string score_note = "";
            int scores_id = 0;
            // Walks all of dtMain's columns, not only as many as the grid has, so every score_
            // column in the table is considered here.
            for (int j = 0; j < dtMain.Columns.Count; j++)
            {
                string column_name = dtMain.Columns[j].ColumnName.ToString();
                // Only score columns start work; each one pulls in its matching note column by
                // name, so note columns are never visited on their own.
                if (column_name.Contains("score_"))
                {
                    // Column names encode two ids: "score_", then CategoryID, then "X", then
                    // AssignmentID, then "Y". The category starts right after the six-character
                    // prefix, at index 6.
                    int start_category_id = "score_".Length;
                    // IndexOf finds the first "X". The lower-case prefix cannot match it, because
                    // the comparison is case-sensitive.
                    int end_category_id_index = column_name.IndexOf("X");
                    int start_assignment_id_index = end_category_id_index + 1;
                    // For "score_12X345Y", "X" is at 8, so the length is 8 - 6 = 2.
                    int end_category_id = end_category_id_index - start_category_id;
                    // Substring(6, 2) of "score_12X345Y" is "12", so CategoryID is 12. If the name
                    // has no "X", IndexOf returns -1, the length is negative, and Substring throws
                    // ArgumentOutOfRangeException.
                    int category_id = Convert.ToInt32(column_name.Substring(start_category_id, end_category_id));

                    int start_assignment_id = start_assignment_id_index;
                    // The assignment id runs from just after "X" to the first "Y". For
                    // "score_12X345Y", the start is 9 and "Y" is at 12.
                    int end_assignment_id_index = column_name.IndexOf("Y");
                    int end_assignment_id = end_assignment_id_index - start_assignment_id;
                    // 12 - 9 = 3, so Substring(9, 3) is "345" and AssignmentID is 345. A name
                    // without "Y" throws in the same way as one without "X".
                    int assignment_id = Convert.ToInt32(column_name.Substring(start_assignment_id, end_assignment_id));

                    // The filter is built only from numbers, so no quoting is needed in the
                    // expression. Only the first match is used; if the table held several rows for
                    // the same student, category and assignment, the others are never updated or
                    // deleted here.
                    DataRow[] dr = dtScores.Select("StuRefNum = " + sturefnum.ToString() + " AND CategoryID = " + category_id.ToString() + " AND AssignmentID = " + assignment_id.ToString());
                    // dr.Length is 0 when no stored score matches this student and assignment.
                    if (dr.Length != 0)
                    {
                        // ScoresID must be numeric, because it becomes the key in the UPDATE or
                        // DELETE.
                        scores_id = Convert.ToInt32(dr[0]["ScoresID"]);
                    }
                    else
                    {
                        // 0 means no stored score exists. A non-empty score is then inserted, and
                        // an empty one produces no statement at all.
                        scores_id = 0;
                    }

                    // DBNull.ToString() gives an empty string, so a null cell counts as a cleared
                    // box.
                    score = dtMain.Rows[i][column_name].ToString();
                    // Surrounding spaces are removed before the code match and the emptiness
                    // tests, so "  " counts as empty.
                    score = score.Trim();
                    // Upper-casing lets lower-case codes match; for example, " lx " trims and
                    // upper-cases to "LX".
                    score = score.ToUpper();
                    // Recognised letter codes are replaced by fixed numbers from 99987 to 99999.
                    // They then pass the decimal check below and can be written unquoted into
                    // Score. Text not listed here falls through unchanged.
                    switch (score)
                    {
                        // Example: "x" becomes "X" above and is stored as 99999.
                        case "X":
                            score = "99999";
                            break;

                        // The match is on the whole string, so "LX" never reaches the "X" case and
                        // "LI" never reaches the "I" case.
                        case "LX":
                            score = "99998";
                            break;

                        case "LI":
                            score = "99997";
                            break;

                        // "M" and "MI" are separate entries. Because the match is exact, "MI" maps
                        // to 99995, not 99996.
                        case "M":
                            score = "99996";
                            break;
                        case "MI":
                            score = "99995";
                            break;

                        // The same rule holds here: "HI" matches only the whole string "HI".
                        case "HI":
                            score = "99994";
                            break;

                        case "P":
                            score = "99993";
                            break;

                        // A lone "I" has its own number, apart from "LI", "MI" and "HI".
                        case "I":
                            score = "99992";
                            break;

                        case "E":
                            score = "99991";
                            break;

                        case "MT":
                            score = "99990";
                            break;

                        case "A":
                            score = "99989";
                            break;

                        case "N":
                            score = "99988";
                            break;

                        // "C" is the last code. Numbers and unrecognised text, such as "85" or
                        // "ZZ", leave score untouched for the check below.
                        case "C":
                            score = "99987";
                            break;
                    }

                    // Holds the parsed value only for the check; the string score, not this
                    // decimal, goes into the SQL.
                    decimal parsed_score;
                    // Non-empty text that is still not a decimal after mapping is skipped.
                    // NumberStyles.Float with the invariant culture accepts a sign, a "." decimal
                    // point and an exponent, but no thousands separator. So "85.5" passes, while
                    // "85,5" and "abc" are skipped.
                    if (score != "" && !decimal.TryParse(score, NumberStyles.Float, CultureInfo.InvariantCulture, out parsed_score))
                    {
                        // A skipped column builds no insert, update or delete, so the stored score
                        // and note stay as they were, even if the note was edited.
                        continue;
                    }

                    // The note column is found by swapping the prefix: "score_12X345Y" becomes
                    // "note_12X345Y". dtMain must have that column, or the indexer throws
                    // ArgumentException.
                    string score_note_id = column_name.Replace("score_", "note_");
                    score_note = dtMain.Rows[i][score_note_id].ToString();
                    // A blank or whitespace-only note is sent as the bare keyword NULL, without
                    // quotes.
                    if (score_note.Trim() == "")
                    {
                        score_note = "NULL";
                    }
                    else
                    {
                        // Non-blank notes are passed through StringCleaner before being wrapped in
                        // single quotes as a string literal.
                        score_note = GalmeNia.Common_thread_safe.StringCleaner(score_note);
                        score_note = "'" + score_note + "'";
                    }

                    // Decision for each assignment: stored row and a value give UPDATE; stored row
                    // and an empty box give DELETE; no stored row and a value give INSERT; no
                    // stored row and an empty box give nothing.
                    if (scores_id != 0)
                    {
                        // Empty here means empty after trimming; a mapped code such as "99999" is
                        // not empty.
                        if (score != "")
                        {
                            // score is placed unquoted, so it must be the numeric text that passed
                            // the decimal check, or a mapped code. The note is replaced along with
                            // the score.
                            updateScoresSqlUpdate += "UPDATE " + gradebook_scores_year_building + " SET Score = " + score + ", ScoreNote = " + score_note + " WHERE ScoresID = " + scores_id.ToString() + ";";
                            updateCounter = updateCounter + 1;
                        }
                        else // delete
                        {
                            // Clearing a box removes the stored row rather than saving an empty
                            // score, and the note goes with it.
                            updateScoresSqlDelete += "DELETE FROM " + gradebook_scores_year_building + " WHERE ScoresID = " + scores_id.ToString() + ";";
                            deleteCounter = deleteCounter + 1;
                        }
                    }
                    else // insert
                    {
                        // With no stored row, an empty box is left alone, so clearing a score that
                        // was never saved does nothing.
                        if (score != "")
                        {
                            // New rows take StuRefNum from dtMain and CategoryID and AssignmentID
                            // from the column name. ScoresID is not supplied in the column list.
                            updateScoresSqlInsert += "INSERT INTO " + gradebook_scores_year_building + " (StuRefNum, CategoryID, AssignmentID, Score, ScoreNote) VALUES(" + sturefnum.ToString() + ", " + category_id.ToString() + ", " + assignment_id.ToString() + ", " + score + ", " + score_note + ");";
                            insertCounter = insertCounter + 1;
                        }
                    }
                }
            }

            #endregion

            #region update Grades Table
            // The term code picks which columns get the grade; every case below follows one
            // pattern. With "C", <Term>GradeCurrent is set to the Grade number along with the
            // IsLocked<Term>GradeFinal flag; <Term>GradeFinal is then set outright when locked, or
            // only where it is already non-zero when unlocked. Otherwise <Term>GradeMidterm and
            // IsLocked<Term>GradeMidTerm are set. Every WHERE clause limits the change to this
            // row's GradesID and StuRefNum in this course and section.
            switch (grade_term_code)
            {
                // YEAR and AttendancePeriods.Sem1ExamTerm, a value from a different enum cast to
                // int, share the Year columns. The two int values must differ from every other
                // case label, or the switch would not compile.
                case (int)PowerSchoolTermCode.YEAR:
                case (int)AttendancePeriods.Sem1ExamTerm:
                    // Example: Grade 4 with the lock on gives SET YearGradeCurrent = 4,
                    // IsLockedYearGradeFinal = True, then YearGradeFinal = 4. bool.ToString()
                    // renders the flag as the text True or False.
                    if (ddl_grade_term_Value == "C")
                    {
                        updateGradesSql += "UPDATE " + gradebook_grades_year_building + " SET YearGradeCurrent = " + cb_grade_locked_value.ToString() + ", IsLockedYearGradeFinal = " + cb_grade_locked_checked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                        // A locked grade is copied into the final column whatever it held before.
                        if (cb_grade_locked_checked_value)
                        {
                            updateGradesSql += "UPDATE " + gradebook_grades_year_building + " SET YearGradeFinal = " + cb_grade_locked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                        }
                        else
                        {
                            // Unlocked: the extra condition YearGradeFinal <> 0 means a final
                            // still at 0 stays 0, and only a final already set follows the new
                            // grade. For example, a final of 3 becomes 4, while a final of 0 stays
                            // 0.
                            updateGradesSql += "UPDATE " + gradebook_grades_year_building + " SET YearGradeFinal = " + cb_grade_locked_value.ToString() + " WHERE YearGradeFinal <> 0 AND GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                        }

                    }
                    else
                    {
                        // The midterm branch writes one statement and leaves the final column
                        // alone. The lock flag goes to the midterm lock column, not the final one.
                        updateGradesSql += "UPDATE " + gradebook_grades_year_building + " SET YearGradeMidterm = " + cb_grade_locked_value.ToString() + ", IsLockedYearGradeMidTerm = " + cb_grade_locked_checked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    }
                    break;
                // Sem1: the same pattern on Sem1GradeCurrent, IsLockedSem1GradeFinal and
                // Sem1GradeFinal, or on Sem1GradeMidterm and IsLockedSem1GradeMidTerm.
                case (int)PowerSchoolTermCode.Sem1:
                    if (ddl_grade_term_Value == "C")
                    {
                        updateGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Sem1GradeCurrent = " + cb_grade_locked_value.ToString() + ", IsLockedSem1GradeFinal = " + cb_grade_locked_checked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                        if (cb_grade_locked_checked_value)
                        {
                            updateGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Sem1GradeFinal = " + cb_grade_locked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                        }
                        else
                        {
                            // As in the Year case, an unlocked row changes Sem1GradeFinal only
                            // where it is already non-zero.
                            updateGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Sem1GradeFinal = " + cb_grade_locked_value.ToString() + " WHERE Sem1GradeFinal <> 0 AND GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                        }

                    }
                    else
                    {
                        updateGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Sem1GradeMidterm = " + cb_grade_locked_value.ToString() + ", IsLockedSem1GradeMidTerm = " + cb_grade_locked_checked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    }
                    break;
                // Sem2: the same pattern on the Sem2 current, final and midterm columns and their
                // lock flags.
                case (int)PowerSchoolTermCode.Sem2:
                    if (ddl_grade_term_Value == "C")
                    {
                        updateGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Sem2GradeCurrent = " + cb_grade_locked_value.ToString() + ", IsLockedSem2GradeFinal = " + cb_grade_locked_checked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                        if (cb_grade_locked_checked_value)
                        {
                            updateGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Sem2GradeFinal = " + cb_grade_locked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                        }
                        else
                        {
                            // An unlocked Sem2 final of 0 stays 0; a non-zero one takes the new
                            // grade.
                            updateGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Sem2GradeFinal = " + cb_grade_locked_value.ToString() + " WHERE Sem2GradeFinal <> 0 AND GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                        }

                    }
                    else
                    {
                        updateGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Sem2GradeMidterm = " + cb_grade_locked_value.ToString() + ", IsLockedSem2GradeMidTerm = " + cb_grade_locked_checked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    }
                    break;
                // Qtr1: the same pattern on the Qtr1 columns; the lock flag goes to
                // IsLockedQtr1GradeFinal when "C" is selected.
                case (int)PowerSchoolTermCode.Qtr1:
                    if (ddl_grade_term_Value == "C")
                    {
                        updateGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Qtr1GradeCurrent = " + cb_grade_locked_value.ToString() + ", IsLockedQtr1GradeFinal = " + cb_grade_locked_checked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                        if (cb_grade_locked_checked_value)
                        {
                            updateGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Qtr1GradeFinal = " + cb_grade_locked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                        }
                        else
                        {
                            // Unlocked rows update Qtr1GradeFinal only where it already holds a
                            // non-zero grade.
                            updateGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Qtr1GradeFinal = " + cb_grade_locked_value.ToString() + " WHERE Qtr1GradeFinal <> 0 AND GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                        }

                    }
                    else
                    {
                        updateGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Qtr1GradeMidterm = " + cb_grade_locked_value.ToString() + ", IsLockedQtr1GradeMidTerm = " + cb_grade_locked_checked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    }
                    break;
                // Qtr2: the same pattern on the Qtr2 current, final and midterm columns.
                case (int)PowerSchoolTermCode.Qtr2:
                    if (ddl_grade_term_Value == "C")
                    {
                        updateGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Qtr2GradeCurrent = " + cb_grade_locked_value.ToString() + ", IsLockedQtr2GradeFinal = " + cb_grade_locked_checked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                        if (cb_grade_locked_checked_value)
                        {
                            updateGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Qtr2GradeFinal = " + cb_grade_locked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                        }
                        else
                        {
                            // Qtr2GradeFinal <> 0 guards the unlocked case here as well.
                            updateGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Qtr2GradeFinal = " + cb_grade_locked_value.ToString() + " WHERE Qtr2GradeFinal <> 0 AND GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                        }

                    }
                    else
                    {
                        updateGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Qtr2GradeMidterm = " + cb_grade_locked_value.ToString() + ", IsLockedQtr2GradeMidTerm = " + cb_grade_locked_checked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    }
                    break;
                // Qtr3: the same pattern on the Qtr3 columns and lock flags.
                case (int)PowerSchoolTermCode.Qtr3:
                    if (ddl_grade_term_Value == "C")
                    {
                        updateGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Qtr3GradeCurrent = " + cb_grade_locked_value.ToString() + ", IsLockedQtr3GradeFinal = " + cb_grade_locked_checked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                        if (cb_grade_locked_checked_value)
                        {
                            updateGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Qtr3GradeFinal = " + cb_grade_locked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                        }
                        else
                        {
                            // A Qtr3 final still at 0 is not filled in unless the row is locked.
                            updateGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Qtr3GradeFinal = " + cb_grade_locked_value.ToString() + " WHERE Qtr3GradeFinal <> 0 AND GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                        }

                    }
                    else
                    {
                        updateGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Qtr3GradeMidterm = " + cb_grade_locked_value.ToString() + ", IsLockedQtr3GradeMidTerm = " + cb_grade_locked_checked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    }
                    break;
                // Qtr4: the same pattern on the Qtr4 columns and lock flags.
                case (int)PowerSchoolTermCode.Qtr4:
                    if (ddl_grade_term_Value == "C")
                    {
                        updateGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Qtr4GradeCurrent = " + cb_grade_locked_value.ToString() + ", IsLockedQtr4GradeFinal = " + cb_grade_locked_checked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                        if (cb_grade_locked_checked_value)
                        {
                            updateGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Qtr4GradeFinal = " + cb_grade_locked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                        }
                        else
                        {
                            // The unlocked Qtr4 final follows the grade only when it is already
                            // non-zero.
                            updateGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Qtr4GradeFinal = " + cb_grade_locked_value.ToString() + " WHERE Qtr4GradeFinal <> 0 AND GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                        }

                    }
                    else
                    {
                        updateGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Qtr4GradeMidterm = " + cb_grade_locked_value.ToString() + ", IsLockedQtr4GradeMidTerm = " + cb_grade_locked_checked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    }
                    break;
                // Tri1: the same pattern on the Tri1 current, final and midterm columns.
                case (int)PowerSchoolTermCode.Tri1:
                    if (ddl_grade_term_Value == "C")
                    {
                        updateGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Tri1GradeCurrent = " + cb_grade_locked_value.ToString() + ", IsLockedTri1GradeFinal = " + cb_grade_locked_checked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                        if (cb_grade_locked_checked_value)
                        {
                            updateGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Tri1GradeFinal = " + cb_grade_locked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                        }
                        else
                        {
                            // Tri1GradeFinal is changed for an unlocked row only where it is not
                            // 0.
                            updateGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Tri1GradeFinal = " + cb_grade_locked_value.ToString() + " WHERE Tri1GradeFinal <> 0 AND GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                        }

                    }
                    else
                    {
                        updateGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Tri1GradeMidterm = " + cb_grade_locked_value.ToString() + ", IsLockedTri1GradeMidTerm = " + cb_grade_locked_checked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    }
                    break;
                // Tri2: the same pattern on the Tri2 columns and lock flags.
                case (int)PowerSchoolTermCode.Tri2:
                    if (ddl_grade_term_Value == "C")
                    {
                        updateGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Tri2GradeCurrent = " + cb_grade_locked_value.ToString() + ", IsLockedTri2GradeFinal = " + cb_grade_locked_checked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                        if (cb_grade_locked_checked_value)
                        {
                            updateGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Tri2GradeFinal = " + cb_grade_locked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                        }
                        else
                        {
                            // The same non-zero guard applies to Tri2GradeFinal.
                            updateGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Tri2GradeFinal = " + cb_grade_locked_value.ToString() + " WHERE Tri2GradeFinal <> 0 AND GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                        }

                    }
                    else
                    {
                        updateGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Tri2GradeMidterm = " + cb_grade_locked_value.ToString() + ", IsLockedTri2GradeMidTerm = " + cb_grade_locked_checked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    }
                    break;
                // Tri3: the same pattern on the Tri3 columns and lock flags.
                case (int)PowerSchoolTermCode.Tri3:
                    if (ddl_grade_term_Value == "C")
                    {
                        updateGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Tri3GradeCurrent = " + cb_grade_locked_value.ToString() + ", IsLockedTri3GradeFinal = " + cb_grade_locked_checked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                        if (cb_grade_locked_checked_value)
                        {
                            updateGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Tri3GradeFinal = " + cb_grade_locked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                        }
                        else
                        {
                            // An unlocked Tri3 final of 0 is left as 0.
                            updateGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Tri3GradeFinal = " + cb_grade_locked_value.ToString() + " WHERE Tri3GradeFinal <> 0 AND GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                        }

                    }
                    else
                    {
                        updateGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Tri3GradeMidterm = " + cb_grade_locked_value.ToString() + ", IsLockedTri3GradeMidTerm = " + cb_grade_locked_checked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    }
                    break;
                // Hex1: the same pattern on the Hex1 current, final and midterm columns.
                case (int)PowerSchoolTermCode.Hex1:
                    if (ddl_grade_term_Value == "C")
                    {
                        updateGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Hex1GradeCurrent = " + cb_grade_locked_value.ToString() + ", IsLockedHex1GradeFinal = " + cb_grade_locked_checked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                        if (cb_grade_locked_checked_value)
                        {
                            updateGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Hex1GradeFinal = " + cb_grade_locked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                        }
                        else
                        {
                            // Hex1GradeFinal follows the grade for an unlocked row only where it
                            // is non-zero.
                            updateGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Hex1GradeFinal = " + cb_grade_locked_value.ToString() + " WHERE Hex1GradeFinal <> 0 AND GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                        }

                    }
                    else
                    {
                        updateGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Hex1GradeMidterm = " + cb_grade_locked_value.ToString() + ", IsLockedHex1GradeMidTerm = " + cb_grade_locked_checked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    }
                    break;
                // Hex2: the same pattern on the Hex2 columns and lock flags.
                case (int)PowerSchoolTermCode.Hex2:
                    if (ddl_grade_term_Value == "C")
                    {
                        updateGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Hex2GradeCurrent = " + cb_grade_locked_value.ToString() + ", IsLockedHex2GradeFinal = " + cb_grade_locked_checked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                        if (cb_grade_locked_checked_value)
                        {
                            updateGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Hex2GradeFinal = " + cb_grade_locked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                        }
                        else
                        {
                            // The same non-zero guard applies to Hex2GradeFinal.
                            updateGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Hex2GradeFinal = " + cb_grade_locked_value.ToString() + " WHERE Hex2GradeFinal <> 0 AND GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                        }

                    }
                    else
                    {
                        updateGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Hex2GradeMidterm = " + cb_grade_locked_value.ToString() + ", IsLockedHex2GradeMidTerm = " + cb_grade_locked_checked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    }
                    break;
                // Hex3: the same pattern on the Hex3 columns and lock flags.
                case (int)PowerSchoolTermCode.Hex3:
                    if (ddl_grade_term_Value == "C")
                    {
                        updateGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Hex3GradeCurrent = " + cb_grade_locked_value.ToString() + ", IsLockedHex3GradeFinal = " + cb_grade_locked_checked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                        if (cb_grade_locked_checked_value)
                        {
                            updateGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Hex3GradeFinal = " + cb_grade_locked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                        }
                        else
                        {
                            // An unlocked Hex3 final of 0 stays 0.
                            updateGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Hex3GradeFinal = " + cb_grade_locked_value.ToString() + " WHERE Hex3GradeFinal <> 0 AND GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                        }

                    }
                    else
                    {
                        updateGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Hex3GradeMidterm = " + cb_grade_locked_value.ToString() + ", IsLockedHex3GradeMidTerm = " + cb_grade_locked_checked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    }
                    break;
                // Hex4: the same pattern on the Hex4 columns and lock flags.
                case (int)PowerSchoolTermCode.Hex4:
                    if (ddl_grade_term_Value == "C")
                    {
                        updateGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Hex4GradeCurrent = " + cb_grade_locked_value.ToString() + ", IsLockedHex4GradeFinal = " + cb_grade_locked_checked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                        if (cb_grade_locked_checked_value)
                        {
                            updateGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Hex4GradeFinal = " + cb_grade_locked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                        }
                        else
                        {
                            // Hex4GradeFinal is updated for an unlocked row only where it already
                            // holds a grade.
                            updateGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Hex4GradeFinal = " + cb_grade_locked_value.ToString() + " WHERE Hex4GradeFinal <> 0 AND GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                        }

                    }
                    else
                    {
                        updateGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Hex4GradeMidterm = " + cb_grade_locked_value.ToString() + ", IsLockedHex4GradeMidTerm = " + cb_grade_locked_checked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    }
                    break;
                // Hex5: the same pattern on the Hex5 columns and lock flags.
                case (int)PowerSchoolTermCode.Hex5:
                    if (ddl_grade_term_Value == "C")
                    {
                        updateGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Hex5GradeCurrent = " + cb_grade_locked_value.ToString() + ", IsLockedHex5GradeFinal = " + cb_grade_locked_checked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                        if (cb_grade_locked_checked_value)
                        {
                            updateGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Hex5GradeFinal = " + cb_grade_locked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                        }
                        else
                        {
                            // The same non-zero guard applies to Hex5GradeFinal.
                            updateGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Hex5GradeFinal = " + cb_grade_locked_value.ToString() + " WHERE Hex5GradeFinal <> 0 AND GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                        }

                    }
                    else
                    {
                        updateGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Hex5GradeMidterm = " + cb_grade_locked_value.ToString() + ", IsLockedHex5GradeMidTerm = " + cb_grade_locked_checked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    }
                    break;
                // Hex6: the same pattern on the Hex6 columns and lock flags.
                case (int)PowerSchoolTermCode.Hex6:
                    if (ddl_grade_term_Value == "C")
                    {
                        updateGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Hex6GradeCurrent = " + cb_grade_locked_value.ToString() + ", IsLockedHex6GradeFinal = " + cb_grade_locked_checked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                        if (cb_grade_locked_checked_value)
                        {
                            updateGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Hex6GradeFinal = " + cb_grade_locked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                        }
                        else
                        {
                            // An unlocked Hex6 final of 0 is left unchanged.
                            updateGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Hex6GradeFinal = " + cb_grade_locked_value.ToString() + " WHERE Hex6GradeFinal <> 0 AND GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                        }

                    }
                    else
                    {
                        updateGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Hex6GradeMidterm = " + cb_grade_locked_value.ToString() + ", IsLockedHex6GradeMidTerm = " + cb_grade_locked_checked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    }
                    break;
                // SummerSchool: the same pattern on the Summer current, final and midterm columns.
                case (int)PowerSchoolTermCode.SummerSchool:
                    if (ddl_grade_term_Value == "C")
                    {
                        updateGradesSql += "UPDATE " + gradebook_grades_year_building + " SET SummerGradeCurrent = " + cb_grade_locked_value.ToString() + ", IsLockedSummerGradeFinal = " + cb_grade_locked_checked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                        if (cb_grade_locked_checked_value)
                        {
                            updateGradesSql += "UPDATE " + gradebook_grades_year_building + " SET SummerGradeFinal = " + cb_grade_locked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                        }
                        else
                        {
                            // SummerGradeFinal follows the grade for an unlocked row only where it
                            // is non-zero.
                            updateGradesSql += "UPDATE " + gradebook_grades_year_building + " SET SummerGradeFinal = " + cb_grade_locked_value.ToString() + " WHERE SummerGradeFinal <> 0 AND GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                        }

                    }
                    else
                    {
                        updateGradesSql += "UPDATE " + gradebook_grades_year_building + " SET SummerGradeMidterm = " + cb_grade_locked_value.ToString() + ", IsLockedSummerGradeMidTerm = " + cb_grade_locked_checked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    }
                    break;
                // Any code not matched above, including an int outside the enum, writes the Exam
                // columns. A new term code therefore lands here unless it is given its own case.
                default: // exam
                    if (ddl_grade_term_Value == "C")
                    {
                        updateGradesSql += "UPDATE " + gradebook_grades_year_building + " SET ExamGradeCurrent = " + cb_grade_locked_value.ToString() + ", IsLockedExamGradeFinal = " + cb_grade_locked_checked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                        if (cb_grade_locked_checked_value)
                        {
                            updateGradesSql += "UPDATE " + gradebook_grades_year_building + " SET ExamGradeFinal = " + cb_grade_locked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                        }
                        else
                        {
                            // The non-zero guard applies to ExamGradeFinal as in every other term.
                            updateGradesSql += "UPDATE " + gradebook_grades_year_building + " SET ExamGradeFinal = " + cb_grade_locked_value.ToString() + " WHERE ExamGradeFinal <> 0 AND GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                        }

                    }
                    else
                    {
                        // The Exam midterm branch sets ExamGradeMidterm and
                        // IsLockedExamGradeMidTerm only.
                        updateGradesSql += "UPDATE " + gradebook_grades_year_building + " SET ExamGradeMidterm = " + cb_grade_locked_value.ToString() + ", IsLockedExamGradeMidTerm = " + cb_grade_locked_checked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    }
                    break;
            }

            #endregion


        }
        // Deletes and inserts go to the database in one call, deletes first. The call happens only
        // if at least one of the two buffers is non-empty.
        if (updateScoresSqlDelete != "" || updateScoresSqlInsert != "") // execute delete and insert as a transaction
        {
            // Inserts and deletes never target the same key in one save, because a delete needs a
            // stored row and an insert needs its absence.
            DataAccess.RunNonQueryTransaction(updateScoresSqlDelete + updateScoresSqlInsert);
        }
        // Score updates run in their own call, after the delete/insert batch, and only when at
        // least one was built.
        if (updateScoresSqlUpdate != "") // execute update
        {
            DataAccess.RunNonQueryTransaction(updateScoresSqlUpdate);
        }

        // Update grades next
        if (updateGradesSql != "")
        {
            // Grade statements from the first pass run last, after every score statement has been
            // executed.
            DataAccess.RunNonQueryTransaction(updateGradesSql);
        }
        
        // Both calls come after all first-pass statements have run. The pass below reads its
        // values from gv_main as it stands once they return.
        ManageStudentState();
        LoadAssignments();

        #region update current/final grades


        // Second grade write. Values come from controls in gv_main itself (lbl_grades_id,
        // lbl_sturefnum, ddl_score_grade and cb_grade_locked), not from dtMain or gv_main_grade.
        string updateScoresGradesSql = "";
        // Rows are walked by grid index only; no dtMain row is read in this pass.
        for (int i = 0; i < gv_main.Rows.Count; i++)
        {
            // Both labels must hold numeric text and must exist, or the cast and Convert throw and
            // the remaining rows are not written.
            int grades_id = Convert.ToInt32(((Label)gv_main.Rows[i].FindControl("lbl_grades_id")).Text);
            long sturefnum = Convert.ToInt64(((Label)gv_main.Rows[i].FindControl("lbl_sturefnum")).Text);
            // The dropdown value is used whether or not the row is locked. In the first pass, an
            // unlocked row kept dtMain's Grade instead.
            int cb_grade_locked_value = Convert.ToInt32(((DropDownList)gv_main.Rows[i].FindControl("ddl_score_grade")).SelectedValue);

            // The lock flag read here is written to the lock columns but no longer selects between
            // two final statements.
            bool cb_grade_locked_checked_value = ((CheckBox)gv_main.Rows[i].FindControl("cb_grade_locked")).Checked;

            // Same term-to-column mapping as above, but with "C" selected there are only two
            // statements: Current plus the lock flag, then Final only where it is already
            // non-zero. Forcing a locked grade into a final of 0 happens only in the first pass.
            switch (grade_term_code)
            {
                // YEAR and Sem1ExamTerm again share the Year columns.
                case (int)PowerSchoolTermCode.YEAR:
                case (int)AttendancePeriods.Sem1ExamTerm:
                    if (ddl_grade_term_Value == "C")
                    {
                        // Example: grade 5 with YearGradeFinal at 0 sets YearGradeCurrent to 5 and
                        // leaves the final at 0; with YearGradeFinal at 2, the next statement
                        // makes it 5.
                        updateScoresGradesSql += "UPDATE " + gradebook_grades_year_building + " SET YearGradeCurrent = " + cb_grade_locked_value.ToString() + ", IsLockedYearGradeFinal = " + cb_grade_locked_checked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                        updateScoresGradesSql += "UPDATE " + gradebook_grades_year_building + " SET YearGradeFinal = " + cb_grade_locked_value.ToString() + " WHERE YearGradeFinal <> 0 AND GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";

                    }
                    else
                    {
                        // Any value other than "C" writes only the midterm grade and its lock
                        // flag.
                        updateScoresGradesSql += "UPDATE " + gradebook_grades_year_building + " SET YearGradeMidterm = " + cb_grade_locked_value.ToString() + ", IsLockedYearGradeMidTerm = " + cb_grade_locked_checked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    }
                    break;
                // Sem1: the current and lock-flag statement, then the non-zero-guarded
                // Sem1GradeFinal, or the Sem1 midterm pair.
                case (int)PowerSchoolTermCode.Sem1:
                    if (ddl_grade_term_Value == "C")
                    {
                        updateScoresGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Sem1GradeCurrent = " + cb_grade_locked_value.ToString() + ", IsLockedSem1GradeFinal = " + cb_grade_locked_checked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                        updateScoresGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Sem1GradeFinal = " + cb_grade_locked_value.ToString() + " WHERE Sem1GradeFinal <> 0 AND GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";

                    }
                    else
                    {
                        updateScoresGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Sem1GradeMidterm = " + cb_grade_locked_value.ToString() + ", IsLockedSem1GradeMidTerm = " + cb_grade_locked_checked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    }
                    break;
                // Sem2: the same two statements on the Sem2 columns, or the Sem2 midterm pair.
                case (int)PowerSchoolTermCode.Sem2:
                    if (ddl_grade_term_Value == "C")
                    {
                        updateScoresGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Sem2GradeCurrent = " + cb_grade_locked_value.ToString() + ", IsLockedSem2GradeFinal = " + cb_grade_locked_checked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                        updateScoresGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Sem2GradeFinal = " + cb_grade_locked_value.ToString() + " WHERE Sem2GradeFinal <> 0 AND GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";

                    }
                    else
                    {
                        updateScoresGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Sem2GradeMidterm = " + cb_grade_locked_value.ToString() + ", IsLockedSem2GradeMidTerm = " + cb_grade_locked_checked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    }
                    break;
                // Qtr1: the same two statements on the Qtr1 columns.
                case (int)PowerSchoolTermCode.Qtr1:
                    if (ddl_grade_term_Value == "C")
                    {
                        updateScoresGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Qtr1GradeCurrent = " + cb_grade_locked_value.ToString() + ", IsLockedQtr1GradeFinal = " + cb_grade_locked_checked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                        updateScoresGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Qtr1GradeFinal = " + cb_grade_locked_value.ToString() + " WHERE Qtr1GradeFinal <> 0 AND GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";

                    }
                    else
                    {
                        updateScoresGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Qtr1GradeMidterm = " + cb_grade_locked_value.ToString() + ", IsLockedQtr1GradeMidTerm = " + cb_grade_locked_checked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    }
                    break;
                // Qtr2: the same two statements on the Qtr2 columns.
                case (int)PowerSchoolTermCode.Qtr2:
                    if (ddl_grade_term_Value == "C")
                    {
                        updateScoresGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Qtr2GradeCurrent = " + cb_grade_locked_value.ToString() + ", IsLockedQtr2GradeFinal = " + cb_grade_locked_checked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                        updateScoresGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Qtr2GradeFinal = " + cb_grade_locked_value.ToString() + " WHERE Qtr2GradeFinal <> 0 AND GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";

                    }
                    else
                    {
                        updateScoresGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Qtr2GradeMidterm = " + cb_grade_locked_value.ToString() + ", IsLockedQtr2GradeMidTerm = " + cb_grade_locked_checked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    }
                    break;
                // Qtr3: the same two statements on the Qtr3 columns.
                case (int)PowerSchoolTermCode.Qtr3:
                    if (ddl_grade_term_Value == "C")
                    {
                        updateScoresGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Qtr3GradeCurrent = " + cb_grade_locked_value.ToString() + ", IsLockedQtr3GradeFinal = " + cb_grade_locked_checked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                        updateScoresGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Qtr3GradeFinal = " + cb_grade_locked_value.ToString() + " WHERE Qtr3GradeFinal <> 0 AND GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";

                    }
                    else
                    {
                        updateScoresGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Qtr3GradeMidterm = " + cb_grade_locked_value.ToString() + ", IsLockedQtr3GradeMidTerm = " + cb_grade_locked_checked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    }
                    break;
                // Qtr4: the same two statements on the Qtr4 columns.
                case (int)PowerSchoolTermCode.Qtr4:
                    if (ddl_grade_term_Value == "C")
                    {
                        updateScoresGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Qtr4GradeCurrent = " + cb_grade_locked_value.ToString() + ", IsLockedQtr4GradeFinal = " + cb_grade_locked_checked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                        updateScoresGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Qtr4GradeFinal = " + cb_grade_locked_value.ToString() + " WHERE Qtr4GradeFinal <> 0 AND GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";

                    }
                    else
                    {
                        updateScoresGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Qtr4GradeMidterm = " + cb_grade_locked_value.ToString() + ", IsLockedQtr4GradeMidTerm = " + cb_grade_locked_checked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    }
                    break;
                // Tri1: the same two statements on the Tri1 columns.
                case (int)PowerSchoolTermCode.Tri1:
                    if (ddl_grade_term_Value == "C")
                    {
                        updateScoresGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Tri1GradeCurrent = " + cb_grade_locked_value.ToString() + ", IsLockedTri1GradeFinal = " + cb_grade_locked_checked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                        updateScoresGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Tri1GradeFinal = " + cb_grade_locked_value.ToString() + " WHERE Tri1GradeFinal <> 0 AND GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";

                    }
                    else
                    {
                        updateScoresGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Tri1GradeMidterm = " + cb_grade_locked_value.ToString() + ", IsLockedTri1GradeMidTerm = " + cb_grade_locked_checked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    }
                    break;
                // Tri2: the same two statements on the Tri2 columns.
                case (int)PowerSchoolTermCode.Tri2:
                    if (ddl_grade_term_Value == "C")
                    {
                        updateScoresGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Tri2GradeCurrent = " + cb_grade_locked_value.ToString() + ", IsLockedTri2GradeFinal = " + cb_grade_locked_checked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                        updateScoresGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Tri2GradeFinal = " + cb_grade_locked_value.ToString() + " WHERE Tri2GradeFinal <> 0 AND GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";

                    }
                    else
                    {
                        updateScoresGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Tri2GradeMidterm = " + cb_grade_locked_value.ToString() + ", IsLockedTri2GradeMidTerm = " + cb_grade_locked_checked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    }
                    break;
                // Tri3: the same two statements on the Tri3 columns.
                case (int)PowerSchoolTermCode.Tri3:
                    if (ddl_grade_term_Value == "C")
                    {
                        updateScoresGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Tri3GradeCurrent = " + cb_grade_locked_value.ToString() + ", IsLockedTri3GradeFinal = " + cb_grade_locked_checked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                        updateScoresGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Tri3GradeFinal = " + cb_grade_locked_value.ToString() + " WHERE Tri3GradeFinal <> 0 AND GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";

                    }
                    else
                    {
                        updateScoresGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Tri3GradeMidterm = " + cb_grade_locked_value.ToString() + ", IsLockedTri3GradeMidTerm = " + cb_grade_locked_checked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    }
                    break;
                // Hex1: the same two statements on the Hex1 columns.
                case (int)PowerSchoolTermCode.Hex1:
                    if (ddl_grade_term_Value == "C")
                    {
                        updateScoresGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Hex1GradeCurrent = " + cb_grade_locked_value.ToString() + ", IsLockedHex1GradeFinal = " + cb_grade_locked_checked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                        updateScoresGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Hex1GradeFinal = " + cb_grade_locked_value.ToString() + " WHERE Hex1GradeFinal <> 0 AND GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";

                    }
                    else
                    {
                        updateScoresGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Hex1GradeMidterm = " + cb_grade_locked_value.ToString() + ", IsLockedHex1GradeMidTerm = " + cb_grade_locked_checked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    }
                    break;
                // Hex2: the same two statements on the Hex2 columns.
                case (int)PowerSchoolTermCode.Hex2:
                    if (ddl_grade_term_Value == "C")
                    {
                        updateScoresGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Hex2GradeCurrent = " + cb_grade_locked_value.ToString() + ", IsLockedHex2GradeFinal = " + cb_grade_locked_checked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                        updateScoresGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Hex2GradeFinal = " + cb_grade_locked_value.ToString() + " WHERE Hex2GradeFinal <> 0 AND GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";

                    }
                    else
                    {
                        updateScoresGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Hex2GradeMidterm = " + cb_grade_locked_value.ToString() + ", IsLockedHex2GradeMidTerm = " + cb_grade_locked_checked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    }
                    break;
                // Hex3: the same two statements on the Hex3 columns.
                case (int)PowerSchoolTermCode.Hex3:
                    if (ddl_grade_term_Value == "C")
                    {
                        updateScoresGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Hex3GradeCurrent = " + cb_grade_locked_value.ToString() + ", IsLockedHex3GradeFinal = " + cb_grade_locked_checked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                        updateScoresGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Hex3GradeFinal = " + cb_grade_locked_value.ToString() + " WHERE Hex3GradeFinal <> 0 AND GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";

                    }
                    else
                    {
                        updateScoresGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Hex3GradeMidterm = " + cb_grade_locked_value.ToString() + ", IsLockedHex3GradeMidTerm = " + cb_grade_locked_checked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    }
                    break;
                // Hex4: the same two statements on the Hex4 columns.
                case (int)PowerSchoolTermCode.Hex4:
                    if (ddl_grade_term_Value == "C")
                    {
                        updateScoresGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Hex4GradeCurrent = " + cb_grade_locked_value.ToString() + ", IsLockedHex4GradeFinal = " + cb_grade_locked_checked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                        updateScoresGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Hex4GradeFinal = " + cb_grade_locked_value.ToString() + " WHERE Hex4GradeFinal <> 0 AND GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";

                    }
                    else
                    {
                        updateScoresGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Hex4GradeMidterm = " + cb_grade_locked_value.ToString() + ", IsLockedHex4GradeMidTerm = " + cb_grade_locked_checked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    }
                    break;
                // Hex5: the same two statements on the Hex5 columns.
                case (int)PowerSchoolTermCode.Hex5:
                    if (ddl_grade_term_Value == "C")
                    {
                        updateScoresGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Hex5GradeCurrent = " + cb_grade_locked_value.ToString() + ", IsLockedHex5GradeFinal = " + cb_grade_locked_checked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                        updateScoresGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Hex5GradeFinal = " + cb_grade_locked_value.ToString() + " WHERE Hex5GradeFinal <> 0 AND GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";

                    }
                    else
                    {
                        updateScoresGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Hex5GradeMidterm = " + cb_grade_locked_value.ToString() + ", IsLockedHex5GradeMidTerm = " + cb_grade_locked_checked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    }
                    break;
                // Hex6: the same two statements on the Hex6 columns.
                case (int)PowerSchoolTermCode.Hex6:
                    if (ddl_grade_term_Value == "C")
                    {
                        updateScoresGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Hex6GradeCurrent = " + cb_grade_locked_value.ToString() + ", IsLockedHex6GradeFinal = " + cb_grade_locked_checked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                        updateScoresGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Hex6GradeFinal = " + cb_grade_locked_value.ToString() + " WHERE Hex6GradeFinal <> 0 AND GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";

                    }
                    else
                    {
                        updateScoresGradesSql += "UPDATE " + gradebook_grades_year_building + " SET Hex6GradeMidterm = " + cb_grade_locked_value.ToString() + ", IsLockedHex6GradeMidTerm = " + cb_grade_locked_checked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    }
                    break;
                // SummerSchool: the same two statements on the Summer columns.
                case (int)PowerSchoolTermCode.SummerSchool:
                    if (ddl_grade_term_Value == "C")
                    {
                        updateScoresGradesSql += "UPDATE " + gradebook_grades_year_building + " SET SummerGradeCurrent = " + cb_grade_locked_value.ToString() + ", IsLockedSummerGradeFinal = " + cb_grade_locked_checked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                        updateScoresGradesSql += "UPDATE " + gradebook_grades_year_building + " SET SummerGradeFinal = " + cb_grade_locked_value.ToString() + " WHERE SummerGradeFinal <> 0 AND GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";

                    }
                    else
                    {
                        updateScoresGradesSql += "UPDATE " + gradebook_grades_year_building + " SET SummerGradeMidterm = " + cb_grade_locked_value.ToString() + ", IsLockedSummerGradeMidTerm = " + cb_grade_locked_checked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    }
                    break;

                // As in the first pass, any unmatched code writes the Exam columns.
                default: // exam
                    if (ddl_grade_term_Value == "C")
                    {
                        updateScoresGradesSql += "UPDATE " + gradebook_grades_year_building + " SET ExamGradeCurrent = " + cb_grade_locked_value.ToString() + ", IsLockedExamGradeFinal = " + cb_grade_locked_checked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                        updateScoresGradesSql += "UPDATE " + gradebook_grades_year_building + " SET ExamGradeFinal = " + cb_grade_locked_value.ToString() + " WHERE ExamGradeFinal <> 0 AND GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    }
                    else
                    {
                        updateScoresGradesSql += "UPDATE " + gradebook_grades_year_building + " SET ExamGradeMidterm = " + cb_grade_locked_value.ToString() + ", IsLockedExamGradeMidTerm = " + cb_grade_locked_checked_value.ToString() + " WHERE GradesID = " + grades_id.ToString() + " AND StuRefNum = " + sturefnum.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + ";";
                    }
                    break;
            }

            // Called inside the row loop, so the database is called once per grid row rather than
            // once for the page.
            DataAccess.RunNonQueryTransaction(updateScoresGradesSql);
        }
        
        #endregion

    }
    #endregion
}
