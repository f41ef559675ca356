/*
 * Copies a teacher's midterm grades from the incoming-grades rows into the year's ScheduleGrades
 * table and records each copied row in a per-year, per-building IncomingGradesAcceptance table.
 * The method reads all of the teacher's incoming rows first. For each row, the GradingSchemeID and
 * TermCode choose which midterm columns to copy. Client 1204 gets one guarded UPDATE per column,
 * and every other client gets one combined UPDATE per row. The statements are collected as
 * marker-separated strings and then sent in batches of up to 500 through
 * TelmeLio.DataAccess.RunNonQueryTransaction, with all updates going before any inserts.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.SessionState;
using System.Data;
using Telerik.Web.UI;
using Telerik.Charting;
using MySql.Data;
using MySql.Data.MySqlClient;
using Newtonsoft;
using System.Data.SqlTypes;
using System.Web.Hosting;
using System.Web.Services;
using System.Web.Security;
using System.Web.Script.Serialization;
using System.Web.UI.HtmlControls;
using System.Web.UI.DataVisualization.Charting;

namespace AldaTor
{
    public partial class Gradebook
    {
        /// <summary>
        /// Takes the teacher whose incoming grades are read, the teacher name stamped into
        /// UpdateUsername, the client number that picks the SQL style, and the year and building
        /// that pick the tables. myConnection is used only for the two reads made before the loop.
        /// Every write goes through RunNonQueryTransaction, so nothing reaches the database until
        /// all rows have been turned into SQL.
        /// </summary>
        public static void SendGradebookMidtermGradesToOffice(Int32 teacher_number, String teacher_name, int client_number, String yearXXYY, int dbBldgNum, MySqlConnection myConnection)
        {
            // Both table names are built once, before the loop, and pasted unquoted into every
            // statement. The acceptance table depends on both year and building, but
            // ScheduleGrades depends on the year alone, so the building only affects where
            // acceptance rows go.
            String tblIncomingGradesAcceptance = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("IncomingGradesAcceptance", yearXXYY, dbBldgNum);
            String tblScheduleGrades = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
            // The name is cleaned and then escaped once, here, because it is placed inside single
            // quotes in every UPDATE. If the cleaner returns null, the empty string is used and
            // UpdateUsername is written as ''.
            teacher_name = MySqlHelper.EscapeString(GalmeNia.Common_thread_safe.StringCleaner(teacher_name) ?? "");

            // Each row of this table becomes at most one UPDATE (or several for client 1204) and
            // one INSERT. The loop reads its columns by name, so a renamed or missing column makes
            // the indexer throw before any SQL is sent.
            DataTable IncomingGrades = GetIncomingGrades(teacher_number, yearXXYY, dbBldgNum, myConnection);
            // Fetched once and shared by every INSERT. It is escaped and wrapped in quotes here,
            // so the insert text below uses it as a ready SQL literal. A null result becomes the
            // empty literal ''.
            String GradeAcceptanceDescription = "'" + MySqlHelper.EscapeString(GetGradeAcceptanceGrades(yearXXYY, dbBldgNum, myConnection) ?? "") + "'";

            // These strings accumulate over all rows. insertSQL and updateSQL grow by whole
            // statements, each ending in a text marker. updateOnlySQL is reset for each row and
            // holds only that row's column fragments, or for client 1204 that row's complete
            // statements.
            String insertSQL = "";
            String updateSQL = "";
            String updateOnlySQL = "";
            String updateOnlySetSQL = "";
            String updateOnlyWhereSQL = "";
            // Never changed. Its ToString() gives the word True, which MySQL reads as its boolean
            // literal, so every acceptance row written here is flagged as a midterm row.
            Boolean isMidterm = true;

            // Receives every GradesID plus a trailing comma. Below, it is checked only for being
            // non-empty, which happens exactly when IncomingGrades had at least one row.
            String deleteString = "";
            // Builds SQL text only; no statement is executed inside this loop. If any conversion
            // throws for one row, the method exits before the batches run, and nothing is written
            // for any row.
            for (int i = 0; i < IncomingGrades.Rows.Count; i++)
            {
                // Convert.ToInt32 and Convert.ToInt64 throw on DBNull, so each key column here
                // must hold a value in every incoming row. GradesID later matches AutoSequenceID
                // in ScheduleGrades and is the first value of the acceptance row.
                int GradesID = Convert.ToInt32(IncomingGrades.Rows[i]["GradesID"]);
                Int64 StuRefNum = Convert.ToInt64(IncomingGrades.Rows[i]["StuRefNum"]);
                int CourseNumber = Convert.ToInt32(IncomingGrades.Rows[i]["CourseNumber"]);
                int SectionID = Convert.ToInt32(IncomingGrades.Rows[i]["SectionID"]);
                int CourseSectionTeacherNumber = Convert.ToInt32(IncomingGrades.Rows[i]["CourseSectionTeacherNumber"]);
                // The course-section teacher's name, not the teacher_name parameter, goes into the
                // acceptance row. It gets the same clean-then-escape treatment because it is also
                // placed inside quotes.
                String CourseSectionTeacherName = MySqlHelper.EscapeString(GalmeNia.Common_thread_safe.StringCleaner(IncomingGrades.Rows[i]["CourseSectionTeacherName"].ToString()) ?? "");
                int TermCode = Convert.ToInt32(IncomingGrades.Rows[i]["TermCode"]);
                int GradingSchemeID = Convert.ToInt32(IncomingGrades.Rows[i]["GradingSchemeID"]);
                // All midterm grade columns are converted for every row, even the ones the chosen
                // scheme never writes. So a DBNull in any of them stops the method, whatever the
                // GradingSchemeID is.
                int Sem1GradeMidterm = Convert.ToInt32(IncomingGrades.Rows[i]["Sem1GradeMidterm"]);
                int Sem2GradeMidterm = Convert.ToInt32(IncomingGrades.Rows[i]["Sem2GradeMidterm"]);
                int Qtr1GradeMidterm = Convert.ToInt32(IncomingGrades.Rows[i]["Qtr1GradeMidterm"]);
                int Qtr2GradeMidterm = Convert.ToInt32(IncomingGrades.Rows[i]["Qtr2GradeMidterm"]);
                int Qtr3GradeMidterm = Convert.ToInt32(IncomingGrades.Rows[i]["Qtr3GradeMidterm"]);
                int Qtr4GradeMidterm = Convert.ToInt32(IncomingGrades.Rows[i]["Qtr4GradeMidterm"]);
                int Tri1GradeMidterm = Convert.ToInt32(IncomingGrades.Rows[i]["Tri1GradeMidterm"]);
                int Tri2GradeMidterm = Convert.ToInt32(IncomingGrades.Rows[i]["Tri2GradeMidterm"]);
                int Tri3GradeMidterm = Convert.ToInt32(IncomingGrades.Rows[i]["Tri3GradeMidterm"]);
                int Hex1GradeMidterm = Convert.ToInt32(IncomingGrades.Rows[i]["Hex1GradeMidterm"]);
                int Hex2GradeMidterm = Convert.ToInt32(IncomingGrades.Rows[i]["Hex2GradeMidterm"]);
                int Hex3GradeMidterm = Convert.ToInt32(IncomingGrades.Rows[i]["Hex3GradeMidterm"]);
                int Hex4GradeMidterm = Convert.ToInt32(IncomingGrades.Rows[i]["Hex4GradeMidterm"]);
                int Hex5GradeMidterm = Convert.ToInt32(IncomingGrades.Rows[i]["Hex5GradeMidterm"]);
                int Hex6GradeMidterm = Convert.ToInt32(IncomingGrades.Rows[i]["Hex6GradeMidterm"]);
                int ExamGradeMidterm = Convert.ToInt32(IncomingGrades.Rows[i]["ExamGradeMidterm"]);
                int YearGradeMidterm = Convert.ToInt32(IncomingGrades.Rows[i]["YearGradeMidterm"]);
                int SummerGradeMidterm = Convert.ToInt32(IncomingGrades.Rows[i]["SummerGradeMidterm"]);
                // Written as a bare number into MidTermComment in every update form below, next to
                // whichever grade columns are set.
                int CommentMidterm = Convert.ToInt32(IncomingGrades.Rows[i]["CommentMidterm"]);
                // DBNull.ToString() is the empty string, so a missing date reaches the insert as
                // the unquoted keyword NULL instead of an empty quoted string.
                String FromDate = IncomingGrades.Rows[i]["FromDate"].ToString();
                if (FromDate == "")
                {
                    FromDate = "NULL";
                }
                else
                {
                    // A present date is reformatted, escaped and quoted into a ready SQL literal.
                    // If the reformatter returns null, the column gets '' rather than NULL.
                    FromDate = "'"+ MySqlHelper.EscapeString(GalmeNia.Common_thread_safe.ReformatDateForMySQL(FromDate) ?? "") + "'";
                }
                // Handled the same way as FromDate; the result fills AcceptanceToDate.
                String ToDate = IncomingGrades.Rows[i]["ToDate"].ToString();
                if (ToDate == "")
                {
                    ToDate = "NULL";
                }
                else
                {
                    ToDate = "'"+ MySqlHelper.EscapeString(GalmeNia.Common_thread_safe.ReformatDateForMySQL(ToDate) ?? "") + "'";
                }

                // Cleared for every row so that one row's columns never leak into the next row's
                // UPDATE. An empty result after the switches is what skips a row below.
                updateOnlySQL = "";
                // Two SQL shapes share the same scheme and term mapping. For clients other than
                // 1204, the fragments here are ", Column = value" pieces that are later joined
                // into a single UPDATE per row. For client 1204, the else branch builds a complete
                // UPDATE per column.
                if (client_number != 1204)
                {
                    // Any GradingSchemeID without a case, or a TermCode that its scheme's inner
                    // switch does not list, leaves updateOnlySQL empty. That row then gets neither
                    // an UPDATE nor an acceptance INSERT, though its GradesID is still added to
                    // deleteString.
                    switch (GradingSchemeID)
                    {
                        // Schemes 1 and 2 share their term columns and differ only in extras.
                        // Scheme 2 adds the exam grade in term 2, while scheme 1 adds the year
                        // grade in term 3, where both write the exam grade.
                        case 1:
                        case 2: // Semester 2,4
                            switch (TermCode)
                            {
                                // Example: scheme 1, term 2, quarters 85 and 90, semester 88
                                // produces ", Qtr1GradeMid = 85, Qtr2GradeMid = 90, Sem1GradeMid =
                                // 88". The leading comma is removed later by the "SET , "
                                // replacement.
                                case 2:
                                    updateOnlySQL += ", Qtr1GradeMid = " + Qtr1GradeMidterm.ToString();
                                    updateOnlySQL += ", Qtr2GradeMid = " + Qtr2GradeMidterm.ToString();
                                    updateOnlySQL += ", Sem1GradeMid = " + Sem1GradeMidterm.ToString();
                                    if (GradingSchemeID == 2)
                                    {
                                        updateOnlySQL += ", ExamGradeMid = " + ExamGradeMidterm.ToString();
                                    }
                                    break;
                                // Term 3 always writes the exam grade for both schemes. It adds
                                // YearGradeMid only for scheme 1, so scheme 2 never sets a midterm
                                // year grade.
                                case 3:
                                    updateOnlySQL += ", Qtr3GradeMid = " + Qtr3GradeMidterm.ToString();
                                    updateOnlySQL += ", Qtr4GradeMid = " + Qtr4GradeMidterm.ToString();
                                    updateOnlySQL += ", Sem2GradeMid = " + Sem2GradeMidterm.ToString();
                                    updateOnlySQL += ", ExamGradeMid = " + ExamGradeMidterm.ToString();
                                    if (GradingSchemeID == 1)
                                    {
                                        updateOnlySQL += ", YearGradeMid = " + YearGradeMidterm.ToString();
                                    }
                                    break;
                            } // endswitch (TermCode) 
                            break;
                        // Same pattern as schemes 1 and 2, but without semester columns. Term 2
                        // copies the first two quarters, and term 3 copies the last two quarters
                        // plus the exam.
                        case 3: // 4 Marking Periods
                        case 4: // 4 Marking Periods + Exam
                            switch (TermCode)
                            {
                                case 2:
                                    updateOnlySQL += ", Qtr1GradeMid = " + Qtr1GradeMidterm.ToString();
                                    updateOnlySQL += ", Qtr2GradeMid = " + Qtr2GradeMidterm.ToString();
                                    // Only scheme 4 writes an exam grade in term 2. Scheme 3
                                    // writes it only in term 3, together with its year grade.
                                    if (GradingSchemeID == 4)
                                    {
                                        updateOnlySQL += ", ExamGradeMid = " + ExamGradeMidterm.ToString();
                                    }
                                    break;
                                case 3:
                                    updateOnlySQL += ", Qtr3GradeMid = " + Qtr3GradeMidterm.ToString();
                                    updateOnlySQL += ", Qtr4GradeMid = " + Qtr4GradeMidterm.ToString();
                                    updateOnlySQL += ", ExamGradeMid = " + ExamGradeMidterm.ToString();
                                    if (GradingSchemeID == 3)
                                    {
                                        updateOnlySQL += ", YearGradeMid = " + YearGradeMidterm.ToString();
                                    }
                                    break;
                            }
                            break;
                        // Each term copies three Hex columns plus a semester grade. Scheme 6 adds
                        // the exam in term 2, and scheme 5 adds the year grade in term 3.
                        case 5:
                        case 6: // Semester 3 2 Quarters per Semester
                            switch (TermCode)
                            {
                                case 2:
                                    updateOnlySQL += ", Hex1GradeMid = " + Hex1GradeMidterm.ToString();
                                    updateOnlySQL += ", Hex2GradeMid = " + Hex2GradeMidterm.ToString();
                                    updateOnlySQL += ", Hex3GradeMid = " + Hex3GradeMidterm.ToString();
                                    updateOnlySQL += ", Sem1GradeMid = " + Sem1GradeMidterm.ToString();
                                    if (GradingSchemeID == 6)
                                    {
                                        updateOnlySQL += ", ExamGradeMid = " + ExamGradeMidterm.ToString();
                                    }
                                    break;
                                case 3:
                                    updateOnlySQL += ", Hex4GradeMid = " + Hex4GradeMidterm.ToString();
                                    updateOnlySQL += ", Hex5GradeMid = " + Hex5GradeMidterm.ToString();
                                    updateOnlySQL += ", Hex6GradeMid = " + Hex6GradeMidterm.ToString();
                                    updateOnlySQL += ", Sem2GradeMid = " + Sem2GradeMidterm.ToString();
                                    updateOnlySQL += ", ExamGradeMid = " + ExamGradeMidterm.ToString();
                                    if (GradingSchemeID == 5)
                                    {
                                        updateOnlySQL += ", YearGradeMid = " + YearGradeMidterm.ToString();
                                    }
                                    break;
                            }
                            break;
                        // Same Hex split as schemes 5 and 6, but with no semester grade. Term 2
                        // copies Hex1 to Hex3, and term 3 copies Hex4 to Hex6 plus the exam.
                        case 7:
                        case 8: //nySED 8 Marking Periods
                            switch (TermCode)
                            {
                                case 2:
                                    updateOnlySQL += ", Hex1GradeMid = " + Hex1GradeMidterm.ToString();
                                    updateOnlySQL += ", Hex2GradeMid = " + Hex2GradeMidterm.ToString();
                                    updateOnlySQL += ", Hex3GradeMid = " + Hex3GradeMidterm.ToString();
                                    if (GradingSchemeID == 8)
                                    {
                                        updateOnlySQL += ", ExamGradeMid = " + ExamGradeMidterm.ToString();
                                    }
                                    break;
                                case 3:
                                    updateOnlySQL += ", Hex4GradeMid = " + Hex4GradeMidterm.ToString();
                                    updateOnlySQL += ", Hex5GradeMid = " + Hex5GradeMidterm.ToString();
                                    updateOnlySQL += ", Hex6GradeMid = " + Hex6GradeMidterm.ToString();
                                    updateOnlySQL += ", ExamGradeMid = " + ExamGradeMidterm.ToString();
                                    if (GradingSchemeID == 7)
                                    {
                                        updateOnlySQL += ", YearGradeMid = " + YearGradeMidterm.ToString();
                                    }
                                    break;
                            }
                            break;
                        // Only semester grades are copied here. In term 2, the exam is added when
                        // GradingSchemeID equals TRI3. In term 3, the exam is always written, and
                        // the year grade only for scheme 9.
                        case 9:
                        case 10:
                            switch (TermCode)
                            {
                                case 2:
                                    updateOnlySQL += ", Sem1GradeMid = " + Sem1GradeMidterm.ToString();
                                    if (GradingSchemeID == TRI3)
                                    {
                                        updateOnlySQL += ", ExamGradeMid = " + ExamGradeMidterm.ToString();
                                    }
                                    break;
                                case 3:
                                    updateOnlySQL += ", Sem2GradeMid = " + Sem2GradeMidterm.ToString();
                                    updateOnlySQL += ", ExamGradeMid = " + ExamGradeMidterm.ToString();
                                    if (GradingSchemeID == 9)
                                    {
                                        updateOnlySQL += ", YearGradeMid = " + YearGradeMidterm.ToString();
                                    }
                                    break;
                            }
                            break;
                        // The only inner decision is skipped: TermCode is not consulted, so every
                        // row with this scheme writes the exam and year grades.
                        case 11: // Full Year
                            updateOnlySQL += ", ExamGradeMid = " + ExamGradeMidterm.ToString();
                            updateOnlySQL += ", YearGradeMid = " + YearGradeMidterm.ToString();
                            break;
                        // Unlike schemes 1 and 2, both terms write the exam grade and neither
                        // writes a year grade.
                        case 12: //nySED Regents
                            switch (TermCode)
                            {
                                case 2:
                                    updateOnlySQL += ", Qtr1GradeMid = " + Qtr1GradeMidterm.ToString();
                                    updateOnlySQL += ", Qtr2GradeMid = " + Qtr2GradeMidterm.ToString();
                                    updateOnlySQL += ", Sem1GradeMid = " + Sem1GradeMidterm.ToString();
                                    updateOnlySQL += ", ExamGradeMid = " + ExamGradeMidterm.ToString();
                                    break;
                                case 3:
                                    updateOnlySQL += ", Qtr3GradeMid = " + Qtr3GradeMidterm.ToString();
                                    updateOnlySQL += ", Qtr4GradeMid = " + Qtr4GradeMidterm.ToString();
                                    updateOnlySQL += ", Sem2GradeMid = " + Sem2GradeMidterm.ToString();
                                    updateOnlySQL += ", ExamGradeMid = " + ExamGradeMidterm.ToString();
                                    break;
                            }
                            break;
                        // Like scheme 12 without the semester columns: two quarters plus the exam
                        // in each of terms 2 and 3.
                        case 13:
                            switch (TermCode)
                            {
                                case 2:
                                    updateOnlySQL += ", Qtr1GradeMid = " + Qtr1GradeMidterm.ToString();
                                    updateOnlySQL += ", Qtr2GradeMid = " + Qtr2GradeMidterm.ToString();
                                    updateOnlySQL += ", ExamGradeMid = " + ExamGradeMidterm.ToString();
                                    break;
                                case 3:
                                    updateOnlySQL += ", Qtr3GradeMid = " + Qtr3GradeMidterm.ToString();
                                    updateOnlySQL += ", Qtr4GradeMid = " + Qtr4GradeMidterm.ToString();
                                    updateOnlySQL += ", ExamGradeMid = " + ExamGradeMidterm.ToString();
                                    break;
                            }
                            break;
                        // Each term writes three Hex columns, a semester grade and the exam, and
                        // never a year grade.
                        case 14: //nySED Regents with midterm
                            switch (TermCode)
                            {
                                case 2:
                                    updateOnlySQL += ", Hex1GradeMid = " + Hex1GradeMidterm.ToString();
                                    updateOnlySQL += ", Hex2GradeMid = " + Hex2GradeMidterm.ToString();
                                    updateOnlySQL += ", Hex3GradeMid = " + Hex3GradeMidterm.ToString();
                                    updateOnlySQL += ", Sem1GradeMid = " + Sem1GradeMidterm.ToString();
                                    updateOnlySQL += ", ExamGradeMid = " + ExamGradeMidterm.ToString();
                                    break;
                                case 3:
                                    updateOnlySQL += ", Hex4GradeMid = " + Hex4GradeMidterm.ToString();
                                    updateOnlySQL += ", Hex5GradeMid = " + Hex5GradeMidterm.ToString();
                                    updateOnlySQL += ", Hex6GradeMid = " + Hex6GradeMidterm.ToString();
                                    updateOnlySQL += ", Sem2GradeMid = " + Sem2GradeMidterm.ToString();
                                    updateOnlySQL += ", ExamGradeMid = " + ExamGradeMidterm.ToString();
                                    break;
                            }
                            break;
                        // Like scheme 14 without the semester columns.
                        case 15:
                            switch (TermCode)
                            {
                                case 2:
                                    updateOnlySQL += ", Hex1GradeMid = " + Hex1GradeMidterm.ToString();
                                    updateOnlySQL += ", Hex2GradeMid = " + Hex2GradeMidterm.ToString();
                                    updateOnlySQL += ", Hex3GradeMid = " + Hex3GradeMidterm.ToString();
                                    updateOnlySQL += ", ExamGradeMid = " + ExamGradeMidterm.ToString();
                                    break;
                                case 3:
                                    updateOnlySQL += ", Hex4GradeMid = " + Hex4GradeMidterm.ToString();
                                    updateOnlySQL += ", Hex5GradeMid = " + Hex5GradeMidterm.ToString();
                                    updateOnlySQL += ", Hex6GradeMid = " + Hex6GradeMidterm.ToString();
                                    updateOnlySQL += ", ExamGradeMid = " + ExamGradeMidterm.ToString();
                                    break;
                            }
                            break;
                        // One semester grade plus the exam per term. Term 2 maps to semester 1 and
                        // term 3 to semester 2.
                        case 16: //Semester Courses x 2
                            switch (TermCode)
                            {
                                case 2:
                                    updateOnlySQL += ", Sem1GradeMid = " + Sem1GradeMidterm.ToString();
                                    updateOnlySQL += ", ExamGradeMid = " + ExamGradeMidterm.ToString();
                                    break;
                                case 3:
                                    updateOnlySQL += ", Sem2GradeMid = " + Sem2GradeMidterm.ToString();
                                    updateOnlySQL += ", ExamGradeMid = " + ExamGradeMidterm.ToString();
                                    break;
                            }
                            break;
                        // Uses its own term codes, 4 to 7, each copying one quarter plus the exam.
                        // The codes 2 and 3 used by earlier schemes write nothing for this scheme.
                        case 17:
                            switch (TermCode)
                            {
                                case 4:
                                    updateOnlySQL += ", Qtr1GradeMid = " + Qtr1GradeMidterm.ToString();
                                    updateOnlySQL += ", ExamGradeMid = " + ExamGradeMidterm.ToString();
                                    break;
                                case 5:
                                    updateOnlySQL += ", Qtr2GradeMid = " + Qtr2GradeMidterm.ToString();
                                    updateOnlySQL += ", ExamGradeMid = " + ExamGradeMidterm.ToString();
                                    break;
                                case 6:
                                    updateOnlySQL += ", Qtr3GradeMid = " + Qtr3GradeMidterm.ToString();
                                    updateOnlySQL += ", ExamGradeMid = " + ExamGradeMidterm.ToString();
                                    break;
                                case 7:
                                    updateOnlySQL += ", Qtr4GradeMid = " + Qtr4GradeMidterm.ToString();
                                    updateOnlySQL += ", ExamGradeMid = " + ExamGradeMidterm.ToString();
                                    break;
                            }
                            break;
                        // Term codes 8 to 10 each copy two consecutive Hex columns, the matching
                        // Tri column and the exam. For example, term 9 gives Hex3, Hex4 and Tri2.
                        case 18: //Trimesters + 2 Quarters per Trimesters + Exam
                            switch (TermCode)
                            {
                                case 8:
                                    updateOnlySQL += ", Hex1GradeMid = " + Hex1GradeMidterm.ToString();
                                    updateOnlySQL += ", Hex2GradeMid = " + Hex2GradeMidterm.ToString();
                                    updateOnlySQL += ", Tri1GradeMid = " + Tri1GradeMidterm.ToString();
                                    updateOnlySQL += ", ExamGradeMid = " + ExamGradeMidterm.ToString();
                                    break;
                                case 9:
                                    updateOnlySQL += ", Hex3GradeMid = " + Hex3GradeMidterm.ToString();
                                    updateOnlySQL += ", Hex4GradeMid = " + Hex4GradeMidterm.ToString();
                                    updateOnlySQL += ", Tri2GradeMid = " + Tri2GradeMidterm.ToString();
                                    updateOnlySQL += ", ExamGradeMid = " + ExamGradeMidterm.ToString();
                                    break;
                                case 10:
                                    updateOnlySQL += ", Hex5GradeMid = " + Hex5GradeMidterm.ToString();
                                    updateOnlySQL += ", Hex6GradeMid = " + Hex6GradeMidterm.ToString();
                                    updateOnlySQL += ", Tri3GradeMid = " + Tri3GradeMidterm.ToString();
                                    updateOnlySQL += ", ExamGradeMid = " + ExamGradeMidterm.ToString();
                                    break;
                            }
                            break;
                        // Same term codes and Hex pairs as scheme 18, but without the Tri columns.
                        case 19:
                            switch (TermCode)
                            {
                                case 8:
                                    updateOnlySQL += ", Hex1GradeMid = " + Hex1GradeMidterm.ToString();
                                    updateOnlySQL += ", Hex2GradeMid = " + Hex2GradeMidterm.ToString();
                                    updateOnlySQL += ", ExamGradeMid = " + ExamGradeMidterm.ToString();
                                    break;
                                case 9:
                                    updateOnlySQL += ", Hex3GradeMid = " + Hex3GradeMidterm.ToString();
                                    updateOnlySQL += ", Hex4GradeMid = " + Hex4GradeMidterm.ToString();
                                    updateOnlySQL += ", ExamGradeMid = " + ExamGradeMidterm.ToString();
                                    break;
                                case 10:
                                    updateOnlySQL += ", Hex5GradeMid = " + Hex5GradeMidterm.ToString();
                                    updateOnlySQL += ", Hex6GradeMid = " + Hex6GradeMidterm.ToString();
                                    updateOnlySQL += ", ExamGradeMid = " + ExamGradeMidterm.ToString();
                                    break;
                            }
                            break;
                        // Term codes 8 to 10 each copy one Tri grade plus the exam.
                        case 20: //Trimesters + Exam
                            switch (TermCode)
                            {
                                case 8:
                                    updateOnlySQL += ", Tri1GradeMid = " + Tri1GradeMidterm.ToString();
                                    updateOnlySQL += ", ExamGradeMid = " + ExamGradeMidterm.ToString();
                                    break;
                                case 9:
                                    updateOnlySQL += ", Tri2GradeMid = " + Tri2GradeMidterm.ToString();
                                    updateOnlySQL += ", ExamGradeMid = " + ExamGradeMidterm.ToString();
                                    break;
                                case 10:
                                    updateOnlySQL += ", Tri3GradeMid = " + Tri3GradeMidterm.ToString();
                                    updateOnlySQL += ", ExamGradeMid = " + ExamGradeMidterm.ToString();
                                    break;
                            }
                            break;
                        // Term codes 11 to 16 each copy one Hex column plus the exam. For example,
                        // TermCode 14 writes Hex4GradeMid.
                        case 21:
                            switch (TermCode)
                            {
                                case 11:
                                    updateOnlySQL += ", Hex1GradeMid = " + Hex1GradeMidterm.ToString();
                                    updateOnlySQL += ", ExamGradeMid = " + ExamGradeMidterm.ToString();
                                    break;
                                case 12:
                                    updateOnlySQL += ", Hex2GradeMid = " + Hex2GradeMidterm.ToString();
                                    updateOnlySQL += ", ExamGradeMid = " + ExamGradeMidterm.ToString();
                                    break;
                                case 13:
                                    updateOnlySQL += ", Hex3GradeMid = " + Hex3GradeMidterm.ToString();
                                    updateOnlySQL += ", ExamGradeMid = " + ExamGradeMidterm.ToString();
                                    break;
                                case 14:
                                    updateOnlySQL += ", Hex4GradeMid = " + Hex4GradeMidterm.ToString();
                                    updateOnlySQL += ", ExamGradeMid = " + ExamGradeMidterm.ToString();
                                    break;
                                case 15:
                                    updateOnlySQL += ", Hex5GradeMid = " + Hex5GradeMidterm.ToString();
                                    updateOnlySQL += ", ExamGradeMid = " + ExamGradeMidterm.ToString();
                                    break;
                                case 16:
                                    updateOnlySQL += ", Hex6GradeMid = " + Hex6GradeMidterm.ToString();
                                    updateOnlySQL += ", ExamGradeMid = " + ExamGradeMidterm.ToString();
                                    break;
                            }
                            break;
                        // Terms 8 and 9 add the exam only when GradingSchemeID equals QTR3EXAM.
                        // Term 10 always adds the exam, and adds the year grade only when the id
                        // equals QTR2EXAM.
                        case 22:
                        case 23:
                            switch (TermCode)
                            {
                                case 8:
                                    updateOnlySQL += ", Hex1GradeMid = " + Hex1GradeMidterm.ToString();
                                    updateOnlySQL += ", Hex2GradeMid = " + Hex2GradeMidterm.ToString();
                                    updateOnlySQL += ", Tri1GradeMid = " + Tri1GradeMidterm.ToString();
                                    if (GradingSchemeID == QTR3EXAM)
                                    {
                                        updateOnlySQL += ", ExamGradeMid = " + ExamGradeMidterm.ToString();
                                    }
                                    break;
                                case 9:
                                    updateOnlySQL += ", Hex3GradeMid = " + Hex3GradeMidterm.ToString();
                                    updateOnlySQL += ", Hex4GradeMid = " + Hex4GradeMidterm.ToString();
                                    updateOnlySQL += ", Tri2GradeMid = " + Tri2GradeMidterm.ToString();
                                    if (GradingSchemeID == QTR3EXAM)
                                    {
                                        updateOnlySQL += ", ExamGradeMid = " + ExamGradeMidterm.ToString();
                                    }
                                    break;
                                case 10:
                                    updateOnlySQL += ", Hex5GradeMid = " + Hex5GradeMidterm.ToString();
                                    updateOnlySQL += ", Hex6GradeMid = " + Hex6GradeMidterm.ToString();
                                    updateOnlySQL += ", Tri3GradeMid = " + Tri3GradeMidterm.ToString();
                                    updateOnlySQL += ", ExamGradeMid = " + ExamGradeMidterm.ToString();
                                    if (GradingSchemeID == QTR2EXAM)
                                    {
                                        updateOnlySQL += ", YearGradeMid = " + YearGradeMidterm.ToString();
                                    }
                                    break;
                            }
                            break;
                        // Hex pairs without Tri columns. Terms 8 and 9 add the exam only when the
                        // id equals TRI1EXAM. Term 10 always adds it, and adds the year grade only
                        // when the id equals QTR4EXAM.
                        case 24:
                        case 25:
                            switch (TermCode)
                            {
                                case 8:
                                    updateOnlySQL += ", Hex1GradeMid = " + Hex1GradeMidterm.ToString();
                                    updateOnlySQL += ", Hex2GradeMid = " + Hex2GradeMidterm.ToString();
                                    if (GradingSchemeID == TRI1EXAM)
                                    {
                                        updateOnlySQL += ", ExamGradeMid = " + ExamGradeMidterm.ToString();
                                    }
                                    break;
                                case 9:
                                    updateOnlySQL += ", Hex3GradeMid = " + Hex3GradeMidterm.ToString();
                                    updateOnlySQL += ", Hex4GradeMid = " + Hex4GradeMidterm.ToString();
                                    if (GradingSchemeID == TRI1EXAM)
                                    {
                                        updateOnlySQL += ", ExamGradeMid = " + ExamGradeMidterm.ToString();
                                    }
                                    break;
                                case 10:
                                    updateOnlySQL += ", Hex5GradeMid = " + Hex5GradeMidterm.ToString();
                                    updateOnlySQL += ", Hex6GradeMid = " + Hex6GradeMidterm.ToString();
                                    updateOnlySQL += ", ExamGradeMid = " + ExamGradeMidterm.ToString();
                                    if (GradingSchemeID == QTR4EXAM)
                                    {
                                        updateOnlySQL += ", YearGradeMid = " + YearGradeMidterm.ToString();
                                    }
                                    break;
                            }
                            break;
                        // Tri grades only. Terms 8 and 9 add the exam when the id equals TRI3EXAM.
                        // Term 10 always adds the exam, and adds the year grade when the id equals
                        // TRI2EXAM.
                        case 26:
                        case 27:
                            switch (TermCode)
                            {
                                case 8:
                                    updateOnlySQL += ", Tri1GradeMid = " + Tri1GradeMidterm.ToString();
                                    if (GradingSchemeID == TRI3EXAM)
                                    {
                                        updateOnlySQL += ", ExamGradeMid = " + ExamGradeMidterm.ToString();
                                    }
                                    break;
                                case 9:
                                    updateOnlySQL += ", Tri2GradeMid = " + Tri2GradeMidterm.ToString();
                                    if (GradingSchemeID == TRI3EXAM)
                                    {
                                        updateOnlySQL += ", ExamGradeMid = " + ExamGradeMidterm.ToString();
                                    }
                                    break;
                                case 10:
                                    updateOnlySQL += ", Tri3GradeMid = " + Tri3GradeMidterm.ToString();
                                    updateOnlySQL += ", ExamGradeMid = " + ExamGradeMidterm.ToString();
                                    if (GradingSchemeID == TRI2EXAM)
                                    {
                                        updateOnlySQL += ", YearGradeMid = " + YearGradeMidterm.ToString();
                                    }
                                    break;
                            }
                            break;
                        // Like scheme 11, TermCode is ignored and the exam and year grades are
                        // always written.
                        case 28:
                            updateOnlySQL += ", ExamGradeMid = " + ExamGradeMidterm.ToString();
                            updateOnlySQL += ", YearGradeMid = " + YearGradeMidterm.ToString();
                            break;
                        // TermCode is ignored. In this branch the summer grade is written together
                        // with the exam grade, whereas the client 1204 branch below writes only
                        // the summer grade.
                        case 29: // Full Year + Summer
                            updateOnlySQL += ", SummerGradeMid = " + SummerGradeMidterm.ToString();
                            updateOnlySQL += ", ExamGradeMid = " + ExamGradeMidterm.ToString();
                            break;
                    }
                }
                else
                {
                    // Builds one complete UPDATE for a single column. It also sets MidTermComment,
                    // UpdateUsername and UpdateDate, matches the same four keys as the other
                    // branch, and ends with the update marker. The extra condition leaves the row
                    // unchanged when that column's stored value is 17 or 31. Under SQL rules it is
                    // also left unchanged when the stored value is NULL, because NOT IN then
                    // yields NULL. Each column is checked on its own, so one guarded column does
                    // not block the others.
                    Func<String, int, String> ClientUpdateSQL = (GradeColumn, GradeValue) => "UPDATE " + tblScheduleGrades + " SET " + GradeColumn + "= " + GradeValue.ToString() + " , MidTermComment = " + CommentMidterm.ToString() + " , UpdateUsername = '" + teacher_name + "' , UpdateDate = NOW() WHERE AutoSequenceId = " + GradesID.ToString() + " AND StuRefNum = " + StuRefNum.ToString() + " AND Courses = " + CourseNumber.ToString() + " AND Sections = " + SectionID.ToString() + " AND " + GradeColumn + " NOT IN (17,31)EndOfUpdateSQL";
                    // Mirrors the scheme and term mapping of the other branch, with each column
                    // becoming its own guarded statement instead of a fragment. For example,
                    // scheme 1, term 2 adds three full UPDATE statements to updateOnlySQL.
                    switch (GradingSchemeID)
                    {
                        case 1:
                        case 2:
                            switch (TermCode)
                            {
                                case 2:
                                    updateOnlySQL += ClientUpdateSQL("Qtr1GradeMid", Qtr1GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("Qtr2GradeMid", Qtr2GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("Sem1GradeMid", Sem1GradeMidterm);
                                    if (GradingSchemeID == 2)
                                    {
                                        updateOnlySQL += ClientUpdateSQL("ExamGradeMid", ExamGradeMidterm);
                                    }
                                    break;
                                case 3:
                                    updateOnlySQL += ClientUpdateSQL("Qtr3GradeMid", Qtr3GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("Qtr4GradeMid", Qtr4GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("Sem2GradeMid", Sem2GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("ExamGradeMid", ExamGradeMidterm);
                                    if (GradingSchemeID == 1)
                                    {
                                        updateOnlySQL += ClientUpdateSQL("YearGradeMid", YearGradeMidterm);
                                    }
                                    break;
                            }
                            break;
                        case 3:
                        case 4:
                            switch (TermCode)
                            {
                                case 2:
                                    updateOnlySQL += ClientUpdateSQL("Qtr1GradeMid", Qtr1GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("Qtr2GradeMid", Qtr2GradeMidterm);
                                    if (GradingSchemeID == 4)
                                    {
                                        updateOnlySQL += ClientUpdateSQL("ExamGradeMid", ExamGradeMidterm);
                                    }
                                    break;
                                case 3:
                                    updateOnlySQL += ClientUpdateSQL("Qtr3GradeMid", Qtr3GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("Qtr4GradeMid", Qtr4GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("ExamGradeMid", ExamGradeMidterm);
                                    if (GradingSchemeID == 3)
                                    {
                                        updateOnlySQL += ClientUpdateSQL("YearGradeMid", YearGradeMidterm);
                                    }
                                    break;
                            }
                            break;
                        case 5:
                        case 6:
                            switch (TermCode)
                            {
                                case 2:
                                    updateOnlySQL += ClientUpdateSQL("Hex1GradeMid", Hex1GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("Hex2GradeMid", Hex2GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("Hex3GradeMid", Hex3GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("Sem1GradeMid", Sem1GradeMidterm);
                                    if (GradingSchemeID == 6)
                                    {
                                        updateOnlySQL += ClientUpdateSQL("ExamGradeMid", ExamGradeMidterm);
                                    }
                                    break;
                                case 3:
                                    updateOnlySQL += ClientUpdateSQL("Hex4GradeMid", Hex4GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("Hex5GradeMid", Hex5GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("Hex6GradeMid", Hex6GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("Sem2GradeMid", Sem2GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("ExamGradeMid", ExamGradeMidterm);
                                    if (GradingSchemeID == 5)
                                    {
                                        updateOnlySQL += ClientUpdateSQL("YearGradeMid", YearGradeMidterm);
                                    }
                                    break;
                            }
                            break;
                        case 7:
                        case 8:
                            switch (TermCode)
                            {
                                case 2:
                                    updateOnlySQL += ClientUpdateSQL("Hex1GradeMid", Hex1GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("Hex2GradeMid", Hex2GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("Hex3GradeMid", Hex3GradeMidterm);
                                    if (GradingSchemeID == 8)
                                    {
                                        updateOnlySQL += ClientUpdateSQL("ExamGradeMid", ExamGradeMidterm);
                                    }
                                    break;
                                case 3:
                                    updateOnlySQL += ClientUpdateSQL("Hex4GradeMid", Hex4GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("Hex5GradeMid", Hex5GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("Hex6GradeMid", Hex6GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("ExamGradeMid", ExamGradeMidterm);
                                    if (GradingSchemeID == 7)
                                    {
                                        updateOnlySQL += ClientUpdateSQL("YearGradeMid", YearGradeMidterm);
                                    }
                                    break;
                            }
                            break;
                        case 9:
                        case 10:
                            switch (TermCode)
                            {
                                case 2:
                                    // As in the other branch, the term 2 exam grade depends on
                                    // GradingSchemeID equalling TRI3.
                                    updateOnlySQL += ClientUpdateSQL("Sem1GradeMid", Sem1GradeMidterm);
                                    if (GradingSchemeID == TRI3)
                                    {
                                        updateOnlySQL += ClientUpdateSQL("ExamGradeMid", ExamGradeMidterm);
                                    }
                                    break;
                                case 3:
                                    updateOnlySQL += ClientUpdateSQL("Sem2GradeMid", Sem2GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("ExamGradeMid", ExamGradeMidterm);
                                    if (GradingSchemeID == 9)
                                    {
                                        updateOnlySQL += ClientUpdateSQL("YearGradeMid", YearGradeMidterm);
                                    }
                                    break;
                            }
                            break;
                        // TermCode is not consulted, so two statements are produced for every row
                        // with this scheme, one for the exam and one for the year grade.
                        case 11:
                            updateOnlySQL += ClientUpdateSQL("ExamGradeMid", ExamGradeMidterm);
                            updateOnlySQL += ClientUpdateSQL("YearGradeMid", YearGradeMidterm);
                            break;
                        case 12:
                            switch (TermCode)
                            {
                                case 2:
                                    updateOnlySQL += ClientUpdateSQL("Qtr1GradeMid", Qtr1GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("Qtr2GradeMid", Qtr2GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("Sem1GradeMid", Sem1GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("ExamGradeMid", ExamGradeMidterm);
                                    break;
                                case 3:
                                    updateOnlySQL += ClientUpdateSQL("Qtr3GradeMid", Qtr3GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("Qtr4GradeMid", Qtr4GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("Sem2GradeMid", Sem2GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("ExamGradeMid", ExamGradeMidterm);
                                    break;
                            }
                            break;
                        case 13:
                            switch (TermCode)
                            {
                                case 2:
                                    updateOnlySQL += ClientUpdateSQL("Qtr1GradeMid", Qtr1GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("Qtr2GradeMid", Qtr2GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("ExamGradeMid", ExamGradeMidterm);
                                    break;
                                case 3:
                                    updateOnlySQL += ClientUpdateSQL("Qtr3GradeMid", Qtr3GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("Qtr4GradeMid", Qtr4GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("ExamGradeMid", ExamGradeMidterm);
                                    break;
                            }
                            break;
                        case 14:
                            switch (TermCode)
                            {
                                case 2:
                                    updateOnlySQL += ClientUpdateSQL("Hex1GradeMid", Hex1GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("Hex2GradeMid", Hex2GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("Hex3GradeMid", Hex3GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("Sem1GradeMid", Sem1GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("ExamGradeMid", ExamGradeMidterm);
                                    break;
                                case 3:
                                    updateOnlySQL += ClientUpdateSQL("Hex4GradeMid", Hex4GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("Hex5GradeMid", Hex5GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("Hex6GradeMid", Hex6GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("Sem2GradeMid", Sem2GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("ExamGradeMid", ExamGradeMidterm);
                                    break;
                            }
                            break;
                        case 15:
                            switch (TermCode)
                            {
                                case 2:
                                    updateOnlySQL += ClientUpdateSQL("Hex1GradeMid", Hex1GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("Hex2GradeMid", Hex2GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("Hex3GradeMid", Hex3GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("ExamGradeMid", ExamGradeMidterm);
                                    break;
                                case 3:
                                    updateOnlySQL += ClientUpdateSQL("Hex4GradeMid", Hex4GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("Hex5GradeMid", Hex5GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("Hex6GradeMid", Hex6GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("ExamGradeMid", ExamGradeMidterm);
                                    break;
                            }
                            break;
                        case 16:
                            switch (TermCode)
                            {
                                case 2:
                                    updateOnlySQL += ClientUpdateSQL("Sem1GradeMid", Sem1GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("ExamGradeMid", ExamGradeMidterm);
                                    break;
                                case 3:
                                    updateOnlySQL += ClientUpdateSQL("Sem2GradeMid", Sem2GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("ExamGradeMid", ExamGradeMidterm);
                                    break;
                            }
                            break;
                        case 17:
                            switch (TermCode)
                            {
                                case 4:
                                    updateOnlySQL += ClientUpdateSQL("Qtr1GradeMid", Qtr1GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("ExamGradeMid", ExamGradeMidterm);
                                    break;
                                case 5:
                                    updateOnlySQL += ClientUpdateSQL("Qtr2GradeMid", Qtr2GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("ExamGradeMid", ExamGradeMidterm);
                                    break;
                                case 6:
                                    updateOnlySQL += ClientUpdateSQL("Qtr3GradeMid", Qtr3GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("ExamGradeMid", ExamGradeMidterm);
                                    break;
                                case 7:
                                    updateOnlySQL += ClientUpdateSQL("Qtr4GradeMid", Qtr4GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("ExamGradeMid", ExamGradeMidterm);
                                    break;
                            }
                            break;
                        case 18:
                            switch (TermCode)
                            {
                                case 8:
                                    updateOnlySQL += ClientUpdateSQL("Hex1GradeMid", Hex1GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("Hex2GradeMid", Hex2GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("Tri1GradeMid", Tri1GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("ExamGradeMid", ExamGradeMidterm);
                                    break;
                                case 9:
                                    updateOnlySQL += ClientUpdateSQL("Hex3GradeMid", Hex3GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("Hex4GradeMid", Hex4GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("Tri2GradeMid", Tri2GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("ExamGradeMid", ExamGradeMidterm);
                                    break;
                                case 10:
                                    updateOnlySQL += ClientUpdateSQL("Hex5GradeMid", Hex5GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("Hex6GradeMid", Hex6GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("Tri3GradeMid", Tri3GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("ExamGradeMid", ExamGradeMidterm);
                                    break;
                            }
                            break;
                        case 19:
                            switch (TermCode)
                            {
                                case 8:
                                    updateOnlySQL += ClientUpdateSQL("Hex1GradeMid", Hex1GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("Hex2GradeMid", Hex2GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("ExamGradeMid", ExamGradeMidterm);
                                    break;
                                case 9:
                                    updateOnlySQL += ClientUpdateSQL("Hex3GradeMid", Hex3GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("Hex4GradeMid", Hex4GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("ExamGradeMid", ExamGradeMidterm);
                                    break;
                                case 10:
                                    updateOnlySQL += ClientUpdateSQL("Hex5GradeMid", Hex5GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("Hex6GradeMid", Hex6GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("ExamGradeMid", ExamGradeMidterm);
                                    break;
                            }
                            break;
                        case 20:
                            switch (TermCode)
                            {
                                case 8:
                                    updateOnlySQL += ClientUpdateSQL("Tri1GradeMid", Tri1GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("ExamGradeMid", ExamGradeMidterm);
                                    break;
                                case 9:
                                    updateOnlySQL += ClientUpdateSQL("Tri2GradeMid", Tri2GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("ExamGradeMid", ExamGradeMidterm);
                                    break;
                                case 10:
                                    updateOnlySQL += ClientUpdateSQL("Tri3GradeMid", Tri3GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("ExamGradeMid", ExamGradeMidterm);
                                    break;
                            }
                            break;
                        case 21:
                            switch (TermCode)
                            {
                                case 11:
                                    updateOnlySQL += ClientUpdateSQL("Hex1GradeMid", Hex1GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("ExamGradeMid", ExamGradeMidterm);
                                    break;
                                case 12:
                                    updateOnlySQL += ClientUpdateSQL("Hex2GradeMid", Hex2GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("ExamGradeMid", ExamGradeMidterm);
                                    break;
                                case 13:
                                    updateOnlySQL += ClientUpdateSQL("Hex3GradeMid", Hex3GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("ExamGradeMid", ExamGradeMidterm);
                                    break;
                                case 14:
                                    updateOnlySQL += ClientUpdateSQL("Hex4GradeMid", Hex4GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("ExamGradeMid", ExamGradeMidterm);
                                    break;
                                case 15:
                                    updateOnlySQL += ClientUpdateSQL("Hex5GradeMid", Hex5GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("ExamGradeMid", ExamGradeMidterm);
                                    break;
                                case 16:
                                    updateOnlySQL += ClientUpdateSQL("Hex6GradeMid", Hex6GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("ExamGradeMid", ExamGradeMidterm);
                                    break;
                            }
                            break;
                        case 22:
                        case 23:
                            switch (TermCode)
                            {
                                case 8:
                                    updateOnlySQL += ClientUpdateSQL("Hex1GradeMid", Hex1GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("Hex2GradeMid", Hex2GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("Tri1GradeMid", Tri1GradeMidterm);
                                    // The same QTR3EXAM and QTR2EXAM checks as the fragment branch
                                    // decide the extra exam and year statements.
                                    if (GradingSchemeID == QTR3EXAM)
                                    {
                                        updateOnlySQL += ClientUpdateSQL("ExamGradeMid", ExamGradeMidterm);
                                    }
                                    break;
                                case 9:
                                    updateOnlySQL += ClientUpdateSQL("Hex3GradeMid", Hex3GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("Hex4GradeMid", Hex4GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("Tri2GradeMid", Tri2GradeMidterm);
                                    if (GradingSchemeID == QTR3EXAM)
                                    {
                                        updateOnlySQL += ClientUpdateSQL("ExamGradeMid", ExamGradeMidterm);
                                    }
                                    break;
                                case 10:
                                    updateOnlySQL += ClientUpdateSQL("Hex5GradeMid", Hex5GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("Hex6GradeMid", Hex6GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("Tri3GradeMid", Tri3GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("ExamGradeMid", ExamGradeMidterm);
                                    if (GradingSchemeID == QTR2EXAM)
                                    {
                                        updateOnlySQL += ClientUpdateSQL("YearGradeMid", YearGradeMidterm);
                                    }
                                    break;
                            }
                            break;
                        case 24:
                        case 25:
                            switch (TermCode)
                            {
                                case 8:
                                    updateOnlySQL += ClientUpdateSQL("Hex1GradeMid", Hex1GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("Hex2GradeMid", Hex2GradeMidterm);
                                    if (GradingSchemeID == TRI1EXAM)
                                    {
                                        updateOnlySQL += ClientUpdateSQL("ExamGradeMid", ExamGradeMidterm);
                                    }
                                    break;
                                case 9:
                                    updateOnlySQL += ClientUpdateSQL("Hex3GradeMid", Hex3GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("Hex4GradeMid", Hex4GradeMidterm);
                                    if (GradingSchemeID == TRI1EXAM)
                                    {
                                        updateOnlySQL += ClientUpdateSQL("ExamGradeMid", ExamGradeMidterm);
                                    }
                                    break;
                                case 10:
                                    updateOnlySQL += ClientUpdateSQL("Hex5GradeMid", Hex5GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("Hex6GradeMid", Hex6GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("ExamGradeMid", ExamGradeMidterm);
                                    if (GradingSchemeID == QTR4EXAM)
                                    {
                                        updateOnlySQL += ClientUpdateSQL("YearGradeMid", YearGradeMidterm);
                                    }
                                    break;
                            }
                            break;
                        case 26:
                        case 27:
                            switch (TermCode)
                            {
                                case 8:
                                    updateOnlySQL += ClientUpdateSQL("Tri1GradeMid", Tri1GradeMidterm);
                                    if (GradingSchemeID == TRI3EXAM)
                                    {
                                        updateOnlySQL += ClientUpdateSQL("ExamGradeMid", ExamGradeMidterm);
                                    }
                                    break;
                                case 9:
                                    updateOnlySQL += ClientUpdateSQL("Tri2GradeMid", Tri2GradeMidterm);
                                    if (GradingSchemeID == TRI3EXAM)
                                    {
                                        updateOnlySQL += ClientUpdateSQL("ExamGradeMid", ExamGradeMidterm);
                                    }
                                    break;
                                case 10:
                                    updateOnlySQL += ClientUpdateSQL("Tri3GradeMid", Tri3GradeMidterm);
                                    updateOnlySQL += ClientUpdateSQL("ExamGradeMid", ExamGradeMidterm);
                                    if (GradingSchemeID == TRI2EXAM)
                                    {
                                        updateOnlySQL += ClientUpdateSQL("YearGradeMid", YearGradeMidterm);
                                    }
                                    break;
                            }
                            break;
                        case 28:
                            updateOnlySQL += ClientUpdateSQL("ExamGradeMid", ExamGradeMidterm);
                            updateOnlySQL += ClientUpdateSQL("YearGradeMid", YearGradeMidterm);
                            break;
                        // Only the summer grade is written here. The fragment branch for this
                        // scheme also writes the exam grade.
                        case 29:
                            updateOnlySQL += ClientUpdateSQL("SummerGradeMid", SummerGradeMidterm);
                            break;
                    }
                }
                // A row with no matching scheme or term produces no text, so it gets no UPDATE and
                // no acceptance INSERT. An acceptance row is written only when at least one grade
                // column was targeted.
                if (updateOnlySQL != "")
                {
                    if (client_number != 1204)
                    {
                        // Joined with the fragment text, this gives "UPDATE tbl SET , Qtr1GradeMid
                        // = ...". The stray comma after SET is removed across all statements once
                        // the loop ends.
                        updateOnlySetSQL = "UPDATE " + tblScheduleGrades + " SET ";
                        // Completes the row's single UPDATE. The comment, username and timestamp
                        // are set together with the grades, and the WHERE clause needs the
                        // GradesID, student, course and section to match. No value guard is
                        // applied, so existing grades are overwritten. The marker ends the
                        // statement so it can be split out later.
                        updateOnlyWhereSQL = ", MidTermComment = " + CommentMidterm.ToString() + " , UpdateUsername = '" + teacher_name + "' , UpdateDate = NOW() WHERE AutoSequenceID = " + GradesID.ToString() + " AND StuRefNum = " + StuRefNum.ToString() + " AND Courses = " + CourseNumber.ToString() + " AND Sections = " + SectionID.ToString() + "EndOfUpdateSQL";
                        // Each row adds one whole statement, so after n qualifying rows updateSQL
                        // holds n marker-terminated UPDATEs.
                        updateSQL = updateSQL + updateOnlySetSQL + updateOnlySQL + updateOnlyWhereSQL;
                    }
                    else
                    {
                        // The 1204 text already consists of complete, marker-terminated
                        // statements, so it is appended as is.
                        updateSQL = updateSQL + updateOnlySQL;
                    }
                    // Each qualifying row adds its own single-row INSERT, not a shared multi-row
                    // VALUES list, so each row can be split out and batched separately.
                    insertSQL += "INSERT INTO " + tblIncomingGradesAcceptance + " (GradesID, TeacherNumber, TeacherName, StuRefNum, CourseNumber, SectionID, IsGradesMidterm, AcceptanceFromDate, AcceptanceToDate, AcceptanceGradesDescription, UpdateDate) VALUES";
                    // The teacher recorded is the course-section teacher from the row. The dates
                    // are already NULL or quoted literals. If the insert hits an existing key,
                    // only UpdateDate is refreshed, so the earlier dates and description stay in
                    // place.
                    insertSQL = insertSQL + " (" + GradesID.ToString() + ", " + CourseSectionTeacherNumber.ToString() + ", '" + CourseSectionTeacherName + "', " + StuRefNum.ToString() + ", " + CourseNumber.ToString() + ", " + SectionID.ToString() + ", " + isMidterm.ToString() + ", " + FromDate + ", " + ToDate + ", " + GradeAcceptanceDescription + ", NOW()) ON DUPLICATE KEY UPDATE UpdateDate = NOW()";
                    insertSQL = insertSQL + "EndOfInsertSQL";
                }
                // Added for every row, including those that produced no SQL.
                deleteString = deleteString + GradesID.ToString() + ",";
            }
            // Nothing is sent when IncomingGrades was empty. Otherwise the updates go first and
            // the inserts after them, so an exception escaping an update batch means no acceptance
            // rows are inserted.
            if (deleteString != "")
            {
                // Turns each "SET , Qtr1GradeMid" into "SET Qtr1GradeMid". Client 1204 statements
                // contain "SET Column=" without a comma and are not affected.
                updateSQL = updateSQL.Replace("SET , ", "SET ");
                if (updateSQL != "")
                {
                    String SQLStatement1 = "";
                    // Every statement ends with the marker, so n statements split into n+1 pieces,
                    // the last one empty.
                    String[] splitSQLArray1 = updateSQL.Split(new String[] { "EndOfUpdateSQL" }, StringSplitOptions.None);
                    int splitCounter = 0;
                    // Stopping at Length - 1 drops the empty piece after the final marker. Each
                    // kept piece gets a semicolon, so a batch is one string of semicolon-separated
                    // statements.
                    for (int ii = 0; ii < splitSQLArray1.Length - 1; ii++)
                    {
                        SQLStatement1 = SQLStatement1 + splitSQLArray1[ii] + ";";
                        splitCounter++;
                        // Sends a batch after every 500 statements. For example, 1,203 statements
                        // are sent as 500 after the 500th, 500 after the 1,000th, and the last 203
                        // below.
                        if (splitCounter >= 500 && SQLStatement1 != "")
                        {
                            TelmeLio.DataAccess.RunNonQueryTransaction(SQLStatement1);
                            SQLStatement1 = "";
                            splitCounter = 0;
                        }
                    }
                    // Sends whatever is left after the last full batch of 500. When the count is
                    // an exact multiple of 500, splitCounter is zero here and nothing extra is
                    // sent.
                    if (splitCounter > 0 && SQLStatement1 != "")
                    {
                        TelmeLio.DataAccess.RunNonQueryTransaction(SQLStatement1);
                        SQLStatement1 = "";
                        splitCounter = 0;
                    }
                }
                // Uses the same split-and-batch scheme as the updates, with its own marker. Insert
                // batches are sent only after every update batch has been handed off.
                if (insertSQL != "")
                {
                    String SQLStatement2 = "";
                    // One INSERT per qualifying row, each ending with its marker, so again the
                    // last piece is empty.
                    String[] splitSQLArray2 = insertSQL.Split(new String[] { "EndOfInsertSQL" }, StringSplitOptions.None);
                    int splitCounter = 0;
                    for (int ii = 0; ii < splitSQLArray2.Length - 1; ii++)
                    {
                        // Each INSERT, including its ON DUPLICATE KEY clause, becomes one
                        // semicolon-terminated statement in the batch string.
                        SQLStatement2 = SQLStatement2 + splitSQLArray2[ii] + ";";
                        splitCounter++;
                        // Batches of 500 inserts, as with the updates above.
                        if (splitCounter >= 500 && SQLStatement2 != "")
                        {
                            TelmeLio.DataAccess.RunNonQueryTransaction(SQLStatement2);
                            SQLStatement2 = "";
                            splitCounter = 0;
                        }
                    }
                    // Sends the final partial batch of inserts. With 0 < remainder < 500
                    // statements left, they go out here in one call.
                    if (splitCounter > 0 && SQLStatement2 != "")
                    {
                        TelmeLio.DataAccess.RunNonQueryTransaction(SQLStatement2);
                        SQLStatement2 = "";
                        splitCounter = 0;
                    }
                }
            }
        }// End-SendGradebookMidtermGradesToOffice()
    } // End-Class Gradebook
} // End-Namespace
