/*
 * Holds page-level helpers that write grading data for one course section into MySQL tables whose
 * names come from SqlTableDefinitions. Each write looks up the section's teacher number, builds
 * UPDATE statements by joining strings, with text values escaped and quoted, and runs them through
 * TelmeLio.DataAccess.RunNonQueryTransaction. A write counts as a success only when more than zero
 * rows were affected. The score-note classes read a category ID and an assignment ID out of a
 * score text box ID, find the matching score rows and return a one-item list with a "True" or
 * "False" text flag. The grade-lock wrapper saves the lock first and only then recalculates,
 * returning percent, letter and lock state for each result row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;

using AldaTor;
using MySql.Data.MySqlClient;

using DefaultGradeScheme = System.Collections.Generic.Dictionary<string, double>;
using GradeScheme = System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, double>>;
using Number = System.Tuple<int, int>;
using InstNum = System.Tuple<int, int, int>;
using ExamData = System.Collections.Generic.Dictionary<string, int>;


public partial class Scores_assignment_scores : System.Web.UI.Page
{

    public partial class Curent_Midterm : CalculateGrades
    { 

        /// <summary>
        /// Stores or clears the midterm date for one section in the date column that matches the
        /// grade term code, and returns true only when the UPDATE reports at least one affected
        /// row.
        /// </summary>
        protected bool DoSetMidTerm(Int32 course_number, Int32 course_section_id, Int32 grade_term_code, string midterm_date)
        {
            // The Gradebook_Courses table name is resolved per year and building, so the statement
            // targets the table that the lookup returns for the current context.
            string whichtable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Courses");
            // The teacher number is part of the WHERE clause, so only the row for this teacher,
            // course and section is changed.
            Int32 teacher_number = Gradebook.GetCourseSectionTeacherNumber(course_number, course_section_id);
            string theFormulaUpdateSQL = "";
            // An empty date means clear: the bare word NULL is spliced in without quotes. Any
            // other value is reformatted for MySQL, escaped and wrapped in single quotes so it can
            // go straight into the SET clause.
            if (midterm_date != "")
            {
                midterm_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(midterm_date);
                midterm_date = "'" + MySqlHelper.EscapeString(midterm_date) + "'";
            }
            else
            {
                midterm_date = "NULL";
            }

            // Each term code picks exactly one date column. FULL_YEAR and WHOLE_YEAR_ALTERNATE
            // share YearMidtermDate, and any code not listed falls to the default, so an unknown
            // code writes ExamMidtermDate instead of failing.
            switch (Convert.ToInt32(grade_term_code))
            {

                case (int)FULL_YEAR:
                case (int)WHOLE_YEAR_ALTERNATE:
                    theFormulaUpdateSQL = "UPDATE " + whichtable + " SET YearMidtermDate = " + midterm_date + " WHERE TeacherNumber = " + teacher_number + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                    break;

                case (int)SEMESTER_1:
                    theFormulaUpdateSQL = "UPDATE " + whichtable + " SET Sem1MidtermDate = " + midterm_date + " WHERE TeacherNumber = " + teacher_number + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                    break;

                case (int)SEMESTER_2:
                    theFormulaUpdateSQL = "UPDATE " + whichtable + " SET Sem2MidtermDate = " + midterm_date + " WHERE TeacherNumber = " + teacher_number + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                    break;

                case (int)QUARTER_1:
                    theFormulaUpdateSQL = "UPDATE " + whichtable + " SET Qtr1MidtermDate = " + midterm_date + " WHERE TeacherNumber = " + teacher_number + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                    break;

                case (int)QUARTER_2:
                    theFormulaUpdateSQL = "UPDATE " + whichtable + " SET Qtr2MidtermDate = " + midterm_date + " WHERE TeacherNumber = " + teacher_number + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                    break;

                case (int)QUARTER_3:
                    theFormulaUpdateSQL = "UPDATE " + whichtable + " SET Qtr3MidtermDate = " + midterm_date + " WHERE TeacherNumber = " + teacher_number + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                    break;

                case (int)QUARTER_4:
                    theFormulaUpdateSQL = "UPDATE " + whichtable + " SET Qtr4MidtermDate = " + midterm_date + " WHERE TeacherNumber = " + teacher_number + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                    break;

                case (int)TERMESTER_1:
                    theFormulaUpdateSQL = "UPDATE " + whichtable + " SET Tri1MidtermDate = " + midterm_date + " WHERE TeacherNumber = " + teacher_number + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                    break;

                case (int)TERMESTER_2:
                    theFormulaUpdateSQL = "UPDATE " + whichtable + " SET Tri2MidtermDate = " + midterm_date + " WHERE TeacherNumber = " + teacher_number + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                    break;

                case (int)TERMESTER_3:
                    theFormulaUpdateSQL = "UPDATE " + whichtable + " SET Tri3MidtermDate = " + midterm_date + " WHERE TeacherNumber = " + teacher_number + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                    break;

                case (int)HEXAMESTER_1:
                    theFormulaUpdateSQL = "UPDATE " + whichtable + " SET Hex1MidtermDate = " + midterm_date + " WHERE TeacherNumber = " + teacher_number + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                    break;

                case (int)HEXAMESTER_2:
                    theFormulaUpdateSQL = "UPDATE " + whichtable + " SET Hex2MidtermDate = " + midterm_date + " WHERE TeacherNumber = " + teacher_number + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                    break;

                case (int)HEXAMESTER_3:
                    theFormulaUpdateSQL = "UPDATE " + whichtable + " SET Hex3MidtermDate = " + midterm_date + " WHERE TeacherNumber = " + teacher_number + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                    break;

                case (int)HEXAMESTER_4:
                    theFormulaUpdateSQL = "UPDATE " + whichtable + " SET Hex4MidtermDate = " + midterm_date + " WHERE TeacherNumber = " + teacher_number + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                    break;

                case (int)HEXAMESTER_5:
                    theFormulaUpdateSQL = "UPDATE " + whichtable + " SET Hex5MidtermDate = " + midterm_date + " WHERE TeacherNumber = " + teacher_number + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                    break;

                case (int)HEXAMESTER_6:
                    theFormulaUpdateSQL = "UPDATE " + whichtable + " SET Hex6MidtermDate = " + midterm_date + " WHERE TeacherNumber = " + teacher_number + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                    break;

                case (int)SUMMER_SESSION:
                    theFormulaUpdateSQL = "UPDATE " + whichtable + " SET SummerMidtermDate = " + midterm_date + " WHERE TeacherNumber = " + teacher_number + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                    break;

                default:
                    theFormulaUpdateSQL = "UPDATE " + whichtable + " SET ExamMidtermDate = " + midterm_date + " WHERE TeacherNumber = " + teacher_number + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                    break;
            }

            Int32 theRowsAffected = 0;
            // Every branch of the switch, the default included, assigns a statement, so in this
            // method the update always runs.
            if (theFormulaUpdateSQL != "")
            {
                theRowsAffected = TelmeLio.DataAccess.RunNonQueryTransaction(theFormulaUpdateSQL);
            }
            // Zero affected rows, for example when no row matches the teacher, course and section,
            // gives false.
            if (theRowsAffected > 0)
            {
                return true;
            }
            else { return false; }
        }
    }


    /// <summary>
    /// Saves the note on one student's score for one assignment and reports the outcome as a text
    /// flag.
    /// </summary>
    public class SaveScoreNote
    {
        /// <summary>
        /// Carries "True" or "False" as text rather than a bool.
        /// </summary>
        public String saved { get; set; }

        /// <summary>
        /// Always returns a list with exactly one element, whose saved value mirrors the result of
        /// DoSaveScoreNote.
        /// </summary>
        public List<SaveScoreNote> FetchSaveStudentNote(Int64 StuRefNum, String assignScoreTextBox, Int32 course_number, Int32 course_section_id, Int32 grade_term_code, String theScoreNote)
        {
            List<SaveScoreNote> Saves = new List<SaveScoreNote>();
            if (DoSaveScoreNote(StuRefNum, assignScoreTextBox, course_number, course_section_id, grade_term_code, theScoreNote))
            {
                Saves.Add(new SaveScoreNote { saved = "True" });
            }
            else
            {
                Saves.Add(new SaveScoreNote { saved = "False" });
            }

            return Saves;
        }

        /// <summary>
        /// Only an existing score row is updated. When the student has no score row for the
        /// assignment, no SQL is built and the method returns false.
        /// </summary>
        protected bool DoSaveScoreNote(Int64 StuRefNum, String assignScoreTextBox, Int32 course_number, Int32 course_section_id, Int32 grade_term_code, String theScoreNote)
        {
            string whichtable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Scores");
            Int32 teacher_number = Gradebook.GetCourseSectionTeacherNumber(course_number, course_section_id);
            string theScoreNoteUpdateSQL = "";
            string theScoreNoteInsertSQL = "";
            String theSQLTransaction = "";
            Int32 theCategoryID, theAssignmentID;
            Int32 theScoreID = 0;

            // Everything before the first "score_" is dropped and the prefix is put back, so an ID
            // such as "ctl00_score_12X34Y5" becomes "score_12X34Y5" before parsing.
            int nStart = assignScoreTextBox.IndexOf("score_");
            int theScoreTextLen = ("score_".Length);
            assignScoreTextBox = assignScoreTextBox.Substring((nStart + theScoreTextLen), (assignScoreTextBox.Length - (nStart + theScoreTextLen)));
            assignScoreTextBox = "score_" + assignScoreTextBox;

            if (assignScoreTextBox.Contains("score_"))
            {
                // The category ID lies between "score_" and the first "X", and the assignment ID
                // between that "X" and the first "Y". Tracing "score_12X34Y5": tempstart 6, tempX
                // 8, length 2 gives 12; the start is 9, "Y" is at 11, length 2 gives 34. A missing
                // X or Y, or a non-numeric part, throws.
                Int32 tempstart = "score_".Length;
                Int32 tempX = assignScoreTextBox.IndexOf("X");
                Int32 tempmidstart = tempX + 1;
                Int32 tempmidsize = tempX - tempstart;
                theCategoryID = Convert.ToInt32(assignScoreTextBox.Substring(tempstart, tempmidsize));

                Int32 tempmidstart1 = tempmidstart;
                Int32 tempmidsize1 = assignScoreTextBox.IndexOf("Y") - tempmidstart1;
                theAssignmentID = Convert.ToInt32(assignScoreTextBox.Substring(tempmidstart1, tempmidsize1));

                //
                // Gets just the individual assignment scores and these are used to check if there is anything at all entered in the score box
                // 
                DataRow[] theScoreRowForStudent = Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, grade_term_code).Select("StuRefNum = " + StuRefNum + " AND CategoryID = " + theCategoryID + " AND AssignmentID = " + theAssignmentID);
                // Only the first matching row's ScoresID is used. With no match the ID stays 0,
                // which later means nothing to update.
                if (theScoreRowForStudent.Length != 0)
                {
                    theScoreID = Convert.ToInt32(theScoreRowForStudent[0]["ScoresID"]);
                }
                else
                {
                    theScoreID = 0;
                }

                // The note arrives URL-encoded and is decoded before escaping. An empty or
                // whitespace-only note becomes SQL NULL, which clears any stored note.
                theScoreNote = System.Web.HttpUtility.UrlDecode(theScoreNote);

                if (theScoreNote.Trim() == "")
                {
                    theScoreNote = "NULL";
                }
                else
                {
                    theScoreNote = "'" + MySqlHelper.EscapeString(theScoreNote) + "'";
                }
                

                // An UPDATE is queued only for a real score row. Rows are matched by ScoresID
                // alone, so the note goes exactly to the row found above.
                if (theScoreID != 0)
                {
                    theScoreNoteUpdateSQL = theScoreNoteUpdateSQL + "UPDATE " + whichtable +
                                                    " SET ScoreNote = " + theScoreNote +
                                                    " WHERE ScoresID = " + theScoreID + ";";
                }
            }

            //
            // run the build sql transaction. 
            //
            theSQLTransaction = theScoreNoteInsertSQL + theScoreNoteUpdateSQL;

            Int32 theRowsAffected2 = 0;
            // With no statement built, the database is not called and the method returns false.
            if (theSQLTransaction != "")
            {
                theRowsAffected2 = TelmeLio.DataAccess.RunNonQueryTransaction(theSQLTransaction);
            }
            if (theRowsAffected2 > 0)
            {
                return true;
            }
            else { return false; }
        }
    } 
    /// <summary>
    /// Applies one note to the score rows of every student in the section for a single assignment,
    /// using the same text box ID parsing as SaveScoreNote.
    /// </summary>
    public class SaveAllScoreNotes
    {
        public String saved { get; set; }

        /// <summary>
        /// Wraps the result of DoSaveScoreNotes in a one-element list with "True" or "False", like
        /// FetchSaveStudentNote but with no student number.
        /// </summary>
        public List<SaveAllScoreNotes> FetchSaveAllStudentsNotes(String assignScoreTextBox, 
                                                     Int32 course_number, Int32 course_section_id, Int32 grade_term_code, String theScoreNote)
        {
            List<SaveAllScoreNotes> Saves = new List<SaveAllScoreNotes>();
            if (DoSaveScoreNotes(assignScoreTextBox, course_number, course_section_id, grade_term_code, theScoreNote))
            {
                Saves.Add(new SaveAllScoreNotes { saved = "True" });
            }
            else
            {
                Saves.Add(new SaveAllScoreNotes { saved = "False" });
            }

            return Saves;
        }

        /// <summary>
        /// Parses the category and assignment the same way as DoSaveScoreNote, but filters the
        /// score rows by category and assignment only, so every student's row is hit.
        /// </summary>
        protected bool DoSaveScoreNotes(String assignScoreTextBox, 
                                                 Int32 course_number, Int32 course_section_id, Int32 grade_term_code, String theScoreNote)
        {
            string whichtable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Scores");
            Int32 teacher_number = Gradebook.GetCourseSectionTeacherNumber(course_number, course_section_id);
            string theScoreNoteUpdateSQL = "";
            string theScoreNoteInsertSQL = "";
            String theSQLTransaction = "";
            Int32 theCategoryID, theAssignmentID;
            Int32 theScoreID = 0;

            int nStart = assignScoreTextBox.IndexOf("score_");
            int theScoreTextLen = ("score_".Length);
            assignScoreTextBox = assignScoreTextBox.Substring((nStart + theScoreTextLen), (assignScoreTextBox.Length - (nStart + theScoreTextLen)));
            assignScoreTextBox = "score_" + assignScoreTextBox;

            if (assignScoreTextBox.Contains("score_"))
            {
                Int32 tempstart = "score_".Length;
                Int32 tempX = assignScoreTextBox.IndexOf("X");
                Int32 tempmidstart = tempX + 1;
                Int32 tempmidsize = tempX - tempstart;
                theCategoryID = Convert.ToInt32(assignScoreTextBox.Substring(tempstart, tempmidsize));

                Int32 tempmidstart1 = tempmidstart;
                Int32 tempmidsize1 = assignScoreTextBox.IndexOf("Y") - tempmidstart1;
                theAssignmentID = Convert.ToInt32(assignScoreTextBox.Substring(tempmidstart1, tempmidsize1));

                //
                // Gets just the individual assignment scores and these are used to check if there is anything at all entered in the score box
                // 
                DataRow[] theScoreRows = Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, grade_term_code).Select("CategoryID = " + theCategoryID + " AND AssignmentID = " + theAssignmentID);
                // The note is decoded, escaped and quoted once, outside the loop, so every row
                // receives the identical value. Blank text again becomes NULL.
                if (theScoreRows.Length != 0)
                {
                    theScoreNote = System.Web.HttpUtility.UrlDecode(theScoreNote);

                    if (theScoreNote.Trim() == "")
                    {
                        theScoreNote = "NULL";
                    }
                    else
                    {
                        theScoreNote = "'" + MySqlHelper.EscapeString(theScoreNote) + "'";
                    }

                    // One UPDATE per score row is appended to a single string. All of them go to
                    // the database together in one RunNonQueryTransaction call.
                    foreach (DataRow row in theScoreRows)
                    {
                        theScoreID = Convert.ToInt32(row["ScoresID"]);
                        // Rows whose ScoresID is 0 get no statement.
                        if (theScoreID != 0)
                        {
                            theScoreNoteUpdateSQL = theScoreNoteUpdateSQL + "UPDATE " + whichtable +
                                                            " SET ScoreNote = " + theScoreNote +
                                                            " WHERE ScoresID = " + theScoreID + ";";
                        }
                    }
                }
            }

            //
            // run the build sql transaction. 
            //
            theSQLTransaction = theScoreNoteInsertSQL + theScoreNoteUpdateSQL;

            Int32 theRowsAffected2 = 0;
            if (theSQLTransaction != "")
            {
                theRowsAffected2 = TelmeLio.DataAccess.RunNonQueryTransaction(theSQLTransaction);
            }
            // Success only needs the total affected count to be above zero, so a batch in which
            // only some rows changed still returns true.
            if (theRowsAffected2 > 0)
            {
                return true;
            }
            else { return false; }
        }
    }
    public partial class SaveGradeLock : CalculateGrades
    {
        /// <summary>
        /// Saves the letter-grade lock first. Only if that succeeds does it run DoCalculate for the
        /// same student, section and term and return the recalculated rows. grade_number and
        /// is_grade_lockedChk go only to the lock save, and midterm_date only to DoCalculate.
        /// </summary>
        public List<SaveGradeLock> FetchSaveLetterGradeLock(Int64 StuRefNum, Int32 course_number, Int32 course_section_id, Int32 grade_term_code, 
                                                    Int32 grade_number, string grade_term, string midterm_date, Int32 is_grade_lockedChk)
        {
            List<SaveGradeLock> storesgrades = new List<SaveGradeLock>();
            if (DoSaveLetterGradeLock(StuRefNum, course_number, course_section_id, grade_term_code, grade_number, grade_term, is_grade_lockedChk))
            {
                // Each calculated row becomes one entry holding PercentageDisplay, GradeLetter and
                // Locked as text, with saved left unset. An empty result table gives an empty list
                // rather than a "False" entry.
                storesgrades = DoCalculate(StuRefNum, course_number, course_section_id, grade_term_code, grade_term, midterm_date)
                    .Rows.Cast<DataRow>()
                    .Select(row => new SaveGradeLock
                    {
                        percent = row["PercentageDisplay"].ToString(),
                        grade = row["GradeLetter"].ToString(),
                        locked = row["Locked"].ToString()
                    })
                    .ToList();
            }
            else
            {
                // On a failed lock save, no recalculation happens. The caller gets a single entry
                // whose only field set is saved = "False".
                storesgrades.Add(new SaveGradeLock { saved = "False" });
            }

            return storesgrades;
        }
    }
}
