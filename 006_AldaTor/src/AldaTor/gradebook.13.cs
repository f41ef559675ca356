/*
 * Pushes a teacher's accepted gradebook marks into the year's schedule-grades table and logs each
 * sent record in a per-building acceptance table. One pass over the incoming rows decides, from
 * the grading scheme and term code, which positive marks to send. It builds either SET fragments
 * joined into one UPDATE per row or, for client 1204, a separate guarded UPDATE per mark. Each row
 * with something to send also yields an upsert into the acceptance table. The statements are
 * joined with marker tokens, split apart afterwards and run in batches of 500, updates before
 * inserts, followed by optional SIF section events.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using MySql.Data.MySqlClient;
using SolviVex = ZENRETIXWebCoreService.Data_thread_safe;
using GalmeNia = ZENRETIXWebCoreService.Common_thread_safe;
using SqlTableDefinitions_Thread_Safe = ZENRETIXWebCoreService.SqlTableDefinitions_thread_safe;
using Lic_Specs_thread_safe = ZENRETIXWebCoreService.Lic_Specs_thread_safe;

namespace AldaTor
{
    public partial class Gradebook
    {
        /// <summary>
        /// Takes the rows returned by GetIncomingGrades for teacher_number and writes their marks
        /// out; it returns nothing, and its only effects are database writes over myConnection.
        /// teacher_name becomes UpdateUsername in every UPDATE. client_number selects the statement
        /// style and the TermComment rule. yearXXYY and dbBldgNum select the tables and the SIF
        /// year. No exception is caught here, so a failing batch stops the method, and no later
        /// batch runs, including every insert batch.
        /// </summary>
        public static void SendGradebookGradesToOffice(int teacher_number, string teacher_name, int client_number,
            string yearXXYY, int dbBldgNum, MySqlConnection myConnection)
        {
            // Per-year, per-building table that receives one acceptance row per grade record sent;
            // only the INSERT statements built at the end of each loop pass target it.
            string incoming_grades_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("IncomingGradesAcceptance", yearXXYY, dbBldgNum);
            // Per-year table with no building part in its name, holding the stored marks. Every
            // UPDATE built below targets it, so the WHERE clauses on AutoSequenceId, StuRefNum,
            // Courses and Sections are what pick out the exact record.
            string schedule_grades_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
            // The parameter is overwritten with its cleaned and escaped form before any SQL is
            // built, because it is spliced between single quotes as UpdateUsername in every
            // UPDATE. All later uses in this method see only this escaped value.
            teacher_name = MySqlHelper.EscapeString(GalmeNia.Common_thread_safe.StringCleaner(teacher_name));
            // One DataRow per grade record to send. The loop reads each column by name, so a
            // column missing from this table makes the DataRow indexer throw. Convert.ToInt32 or
            // ToInt64 also throws on a DBNull in any numeric column read below.
            DataTable dt_grades = GetIncomingGrades(teacher_number, yearXXYY, dbBldgNum, myConnection);
            // Fetched once for the whole call, then escaped and wrapped in single quotes here, so
            // every INSERT can paste it in unchanged as the AcceptanceGradesDescription value
            // without quoting it again.
            string acceptanceGrades = "'" + MySqlHelper.EscapeString(Gradebook.GetGradeAcceptanceGrades(yearXXYY, dbBldgNum, myConnection)) + "'";
            // In the default path this holds the single combined UPDATE for the current row, built
            // from prefix, all SET fragments and suffix; the 1204 path never fills it.
            string colsTeacher = ""; 
            // One accumulator per mark column. In the default path each holds a SET fragment such
            // as ", Qtr1Grade = 88". In the 1204 path each holds a complete UPDATE ending in the
            // EndOfUpdateSQL marker. In both paths an empty string means that column has nothing
            // to send for the current row.
            string colsQtr1 = ""; 
            string colsQtr2 = ""; 
            string colsQtr3 = "";
            string colsQtr4 = "";
            string colsSem1 = ""; 
            string colsSem2 = ""; 
            string colsExam = ""; 
            string colsYear = ""; 
            string colsSummer = "";
            string colsTri1 = ""; 
            string colsTri2 = "";
            string colsTri3 = "";
            string colsHex1 = ""; 
            string colsHex2 = "";
            string colsHex3 = ""; 
            string colsHex4 = ""; 
            string colsHex5 = ""; 
            string colsHex6 = "";
            // Grows across all rows. Each appended INSERT ends with the EndOfInsertSQL marker,
            // which is later used to split the text back into single statements for batching.
            string insertString = "";
            // Grows across all rows. Every statement in it ends with EndOfUpdateSQL, whether it
            // came from a combined default-path UPDATE or from a 1204 per-column UPDATE.
            string updateString = "";
            // Collects every row's GradesID followed by a comma, whether or not the row sent
            // anything. After the loop it is only tested for being non-empty, which holds exactly
            // when dt_grades had at least one row.
            string nextGradesID = ""; 
            // Not changed anywhere in the method, so every INSERT writes bool.ToString(), the text
            // False, into IsGradesMidterm; MySQL reads that unquoted word as its FALSE literal.
            bool mid_term_marks = false;

            // Builds SQL text for one row at a time and appends it to updateString and
            // insertString. Nothing is sent to the database inside this loop, so a conversion
            // error on a late row means no statement for any row is run.
            for (int idx = 0; idx < dt_grades.Rows.Count; idx++)
            {
                // GradesID is matched against AutoSequenceId in every UPDATE and stored as
                // GradesID in the acceptance INSERT, which ties the two writes to the same record.
                int gradesID = Convert.ToInt32(dt_grades.Rows[idx]["GradesID"]);
                // Read as Int64, so a student number beyond the int range converts without
                // overflow. It is written unquoted into the WHERE clauses and the INSERT values.
                long stuRefNum = Convert.ToInt64(dt_grades.Rows[idx]["StuRefNum"]);
                int courseNumber = Convert.ToInt32(dt_grades.Rows[idx]["CourseNumber"]);
                int sectionID = Convert.ToInt32(dt_grades.Rows[idx]["SectionID"]);
                // The section teacher stored with the record, which may differ from the
                // teacher_number parameter used to fetch the rows. It is written only into the
                // INSERT's TeacherNumber column.
                int teacherNumber = Convert.ToInt32(dt_grades.Rows[idx]["CourseSectionTeacherNumber"]);
                // Cleaned and escaped for the same reason as teacher_name, because it is placed
                // inside single quotes as TeacherName in the INSERT. The UPDATEs use teacher_name,
                // not this value.
                string teacherName = MySqlHelper.EscapeString(GalmeNia.Common_thread_safe.StringCleaner(dt_grades.Rows[idx]["CourseSectionTeacherName"].ToString()));
                // Selects the inner branch, and the codes acted on depend on the scheme. Schemes 1
                // to 16 use codes 2 and 3. Scheme 17 uses 4 to 7. Schemes 18 to 20 and 22 to 27
                // use 8 to 10. Scheme 21 uses 11 to 16. Schemes 11, 28 and 29 ignore it. Any other
                // code adds no fragment for the row.
                int TermCode = Convert.ToInt32(dt_grades.Rows[idx]["TermCode"]);
                // Selects the outer case, 1 to 29. Any other value matches no case, so every
                // accumulator stays empty and the row gets neither an UPDATE nor an INSERT.
                int GradingSchemeID = Convert.ToInt32(dt_grades.Rows[idx]["GradingSchemeID"]);
                // Each mark is sent only when greater than zero, so 0 or a negative value means
                // nothing is sent for that column. For example, scheme 12 with TermCode 2, Qtr1 0,
                // Qtr2 77 and Sem1 0 yields only a Qtr2Grade fragment. It also yields no exam
                // fragment, because the exam there depends on a positive Sem1.
                int GradeSem1Final = Convert.ToInt32(dt_grades.Rows[idx]["Sem1GradeFinal"]);
                int GradeSem2Final = Convert.ToInt32(dt_grades.Rows[idx]["Sem2GradeFinal"]);
                int GradeQtr1Final = Convert.ToInt32(dt_grades.Rows[idx]["Qtr1GradeFinal"]);
                int GradeQtr2Final = Convert.ToInt32(dt_grades.Rows[idx]["Qtr2GradeFinal"]);
                int GradeQtr3Final = Convert.ToInt32(dt_grades.Rows[idx]["Qtr3GradeFinal"]);
                int GradeQtr4Final = Convert.ToInt32(dt_grades.Rows[idx]["Qtr4GradeFinal"]);
                int GradeTri1Final = Convert.ToInt32(dt_grades.Rows[idx]["Tri1GradeFinal"]);
                int GradeTri2Final = Convert.ToInt32(dt_grades.Rows[idx]["Tri2GradeFinal"]);
                int GradeTri3Final = Convert.ToInt32(dt_grades.Rows[idx]["Tri3GradeFinal"]);
                int GradeHex1Final = Convert.ToInt32(dt_grades.Rows[idx]["Hex1GradeFinal"]);
                int GradeHex2Final = Convert.ToInt32(dt_grades.Rows[idx]["Hex2GradeFinal"]);
                int GradeHex3Final = Convert.ToInt32(dt_grades.Rows[idx]["Hex3GradeFinal"]);
                int GradeHex4Final = Convert.ToInt32(dt_grades.Rows[idx]["Hex4GradeFinal"]);
                int GradeHex5Final = Convert.ToInt32(dt_grades.Rows[idx]["Hex5GradeFinal"]);
                int GradeHex6Final = Convert.ToInt32(dt_grades.Rows[idx]["Hex6GradeFinal"]);
                // In several schemes the exam mark is only added inside the block for another
                // positive mark, so a positive exam with that other mark at 0 is not sent. In
                // other schemes the exam is checked on its own.
                int GradeExamFinal = Convert.ToInt32(dt_grades.Rows[idx]["ExamGradeFinal"]);
                // Only checked where YearGrade is sent: schemes 1, 3, 5, 7, 9, 11 and 28, and the
                // 22/23, 24/25 and 26/27 blocks under a comparison with a class constant.
                int GradeYearFinal = Convert.ToInt32(dt_grades.Rows[idx]["YearGradeFinal"]);
                // Only scheme 29 sends SummerGrade.
                int GradeSummerFinal = Convert.ToInt32(dt_grades.Rows[idx]["SummerGradeFinal"]);
                // Written unquoted as TermComment. In the 1204 path it rides along with every
                // per-column UPDATE. In the default path, client 3042 sends it only when it is
                // above zero.
                int GetGradeTermCommentFinal = Convert.ToInt32(dt_grades.Rows[idx]["CommentFinal"]);
                // A DBNull date's ToString() is the empty string, so a null date and an empty one
                // both become the unquoted SQL word NULL in the INSERT.
                string FromDate = dt_grades.Rows[idx]["FromDate"].ToString();
                if (FromDate == "")
                {
                    FromDate = "NULL";
                }
                else
                {
                    // A non-empty date is passed through ReformatDateForMySQL and then quoted, so
                    // the INSERT receives it as a string literal in whatever form that helper
                    // returns.
                    FromDate = "'" + GalmeNia.Common_thread_safe.ReformatDateForMySQL(FromDate) + "'";
                }
                // Handled exactly like FromDate: empty becomes NULL, and anything else is
                // reformatted and quoted.
                string ToDate = dt_grades.Rows[idx]["ToDate"].ToString();
                if (ToDate == "")
                {
                    ToDate = "NULL";
                }
                else
                {
                    ToDate = "'" + GalmeNia.Common_thread_safe.ReformatDateForMySQL(ToDate) + "'";
                }

                // All accumulators are cleared for each row because every branch appends with +.
                // Without this, a later row's statement would still carry the previous row's
                // columns, and in the default path those values would be written to the wrong
                // record.
                colsQtr1 = ""; colsQtr2 = ""; colsQtr3 = ""; colsQtr4 = ""; colsSem1 = ""; 
                colsSem2 = ""; colsExam = ""; colsYear = ""; colsSummer = "";
                colsTri1 = ""; colsTri2 = ""; colsTri3 = "";
                colsHex1 = ""; colsHex2 = ""; colsHex3 = "";
                colsHex4 = ""; colsHex5 = ""; colsHex6 = "";

                // Cleared per row as well; in the default path it is always reassigned before it
                // is read at the end of the row.
                colsTeacher = "";
                // Client 1204 takes the else branch, which builds one guarded UPDATE per mark.
                // Every other client takes this branch, which builds SET fragments merged into one
                // UPDATE per row. The two switches make the same scheme, term and mark decisions
                // case for case, so a change to which marks a scheme sends must be made in both.
                if (client_number != 1204)
                {
                    // Default-path decisions. Each fragment starts with ", " so that fragments can
                    // be concatenated straight after "SET ", and the one extra leading comma is
                    // removed once after the loop.
                    switch (GradingSchemeID)
                    {
                        #region below are traditional grading schemes #1-16
                        // Jumps into the shared body for schemes 1 and 2; the GradingSchemeID
                        // tests inside that body are the only place where the two schemes differ.
                        case 1:  // Senior A(3 Marking Terms, 16 weeks, YEAR Credit applicable)
                            goto case 2;
                        case 2:  // Junior A(3 Marking Terms, 16 weeks, YEAR Credit applicable)	
                            // Schemes 1 and 2 act on TermCode 2 (Qtr1, Qtr2, Sem1) and TermCode 3
                            // (Qtr3, Qtr4, Sem2); any other code leaves the row empty.
                            switch (TermCode)
                            {
                                // The quarter marks are checked independently, but the exam is
                                // only considered inside the positive-Sem1 block and only for
                                // scheme 2. Example: scheme 2 with Qtr1 90, Qtr2 0, Sem1 85 and
                                // Exam 80 gives ", Qtr1Grade = 90", ", Sem1Grade = 85" and ",
                                // ExamGrade = 80". The same data under scheme 1 drops the exam.
                                case 2:
                                    if (GradeQtr1Final > 0) colsQtr1 = colsQtr1 + ", Qtr1Grade = " + GradeQtr1Final.ToString();
                                    if (GradeQtr2Final > 0) colsQtr2 = colsQtr2 + ", Qtr2Grade = " + GradeQtr2Final.ToString();
                                    if (GradeSem1Final > 0)
                                    {
                                        colsSem1 = colsSem1 + ", Sem1Grade = " + GradeSem1Final.ToString();
                                        if (GradingSchemeID == 2)
                                        {  // Junior A(3 Marking Terms, 16 weeks, YEAR Credit applicable)	
                                            if (GradeExamFinal > 0) colsExam = colsExam + ", ExamGrade = " + GradeExamFinal.ToString();
                                        }
                                    }
                                    break;
                                // Here the exam hangs off a positive Sem2 for both schemes. The
                                // YearGrade check does not depend on Sem2 and applies only to
                                // scheme 1, so YearGrade can be sent even when Sem2 is 0.
                                case 3:
                                    if (GradeQtr3Final > 0) colsQtr3 = colsQtr3 + ", Qtr3Grade = " + GradeQtr3Final.ToString();
                                    if (GradeQtr4Final > 0) colsQtr4 = colsQtr4 + ", Qtr4Grade = " + GradeQtr4Final.ToString();
                                    if (GradeSem2Final > 0)
                                    {
                                        colsSem2 = colsSem2 + ", Sem2Grade = " + GradeSem2Final.ToString();
                                        if (GradeExamFinal > 0) colsExam = colsExam + ", ExamGrade = " + GradeExamFinal.ToString();
                                    }

                                    if (GradingSchemeID == 1)
                                    {  // Senior A(3 Marking Terms, 16 weeks, YEAR Credit applicable)
                                        if (GradeYearFinal > 0) colsYear = colsYear + ", YearGrade = " + GradeYearFinal.ToString();
                                    }

                                    break;
                                // Any other TermCode leaves every accumulator empty for this row,
                                // so the row produces no statements.
                                default:
                                    break;
                            }
                            break;
                        // Schemes 3 and 4 use only quarter columns, with no semester marks. The
                        // exam follows a positive Qtr2 in TermCode 2 for scheme 4 only, and a
                        // positive Qtr4 in TermCode 3 for both schemes.
                        case 3:  // Senior B(2 Marking Terms, 16 weeks, YEAR Credit applicable) 
                            goto case 4;
                        case 4: // Junior B(2 Marking Terms, 16 weeks, YEAR Credit applicable)
                            switch (TermCode)
                            {
                                // Example: scheme 4 with Qtr1 0, Qtr2 82 and Exam 75 gives ",
                                // Qtr2Grade = 82, ExamGrade = 75". Under scheme 3 only the Qtr2
                                // fragment is produced.
                                case 2:
                                    if (GradeQtr1Final > 0) colsQtr1 = colsQtr1 + ", Qtr1Grade = " + GradeQtr1Final.ToString();
                                    if (GradeQtr2Final > 0)
                                    {
                                        colsQtr2 = colsQtr2 + ", Qtr2Grade = " + GradeQtr2Final.ToString();
                                        if (GradingSchemeID == 4)
                                        {  // Junior B(2 Marking Terms, 16 weeks, YEAR Credit applicable)
                                            if (GradeExamFinal > 0) colsExam = colsExam + ", ExamGrade = " + GradeExamFinal.ToString();
                                        }
                                    }
                                    break;
                                // Qtr3 is independent, while the exam is nested inside the
                                // positive-Qtr4 block, so Qtr4 at 0 also suppresses the exam.
                                case 3:
                                    if (GradeQtr3Final > 0) colsQtr3 = colsQtr3 + ", Qtr3Grade = " + GradeQtr3Final.ToString();
                                    if (GradeQtr4Final > 0)
                                    {
                                        colsQtr4 = colsQtr4 + ", Qtr4Grade = " + GradeQtr4Final.ToString();
                                        if (GradeExamFinal > 0) colsExam = colsExam + ", ExamGrade = " + GradeExamFinal.ToString();
                                    }

                                    // YearGrade is checked regardless of the quarter marks, and
                                    // only for scheme 3.
                                    if (GradingSchemeID == 3)
                                    {  // Senior B(2 Marking Terms, 16 weeks, YEAR Credit applicable) 
                                        if (GradeYearFinal > 0) colsYear = colsYear + ", YearGrade = " + GradeYearFinal.ToString();
                                    }
                                    break;
                                default:
                                    break;
                            }
                            break;
                        // Schemes 5 and 6 send Hex1 to Hex3 plus Sem1 in TermCode 2, and Hex4 to
                        // Hex6 plus Sem2 in TermCode 3. The exam follows the semester mark, and in
                        // TermCode 2 only for scheme 6.
                        case 5: // Group 6(4 Marking Terms, 8 week, YEAR Credit applicable)
                            goto case 6;
                        case 6: //Group 5(4 Marking Terms, 8 week, YEAR Credit applicable)
                            switch (TermCode)
                            {
                                // The three Hex marks are each tested on their own, so any subset
                                // of them can be sent. Example: Hex1 70, Hex2 0, Hex3 65 gives
                                // Hex1Grade and Hex3Grade fragments only.
                                case 2:
                                    if (GradeHex1Final > 0) colsHex1 = colsHex1 + ", Hex1Grade = " + GradeHex1Final.ToString();
                                    if (GradeHex2Final > 0) colsHex2 = colsHex2 + ", Hex2Grade = " + GradeHex2Final.ToString();
                                    if (GradeHex3Final > 0) colsHex3 = colsHex3 + ", Hex3Grade = " + GradeHex3Final.ToString();
                                    if (GradeSem1Final > 0)
                                    {
                                        colsSem1 = colsSem1 + ", Sem1Grade = " + GradeSem1Final.ToString();
                                        if (GradingSchemeID == 6)
                                        {  //Group 5(4 Marking Terms, 8 week, YEAR Credit applicable)
                                            if (GradeExamFinal > 0) colsExam = colsExam + ", ExamGrade = " + GradeExamFinal.ToString();
                                        }
                                    }
                                    break;
                                // The second-half Hex columns, with Sem2 and a nested exam. This
                                // applies to both schemes, unlike the first half.
                                case 3:
                                    if (GradeHex4Final > 0) colsHex4 = colsHex4 + ", Hex4Grade = " + GradeHex4Final.ToString();
                                    if (GradeHex5Final > 0) colsHex5 = colsHex5 + ", Hex5Grade = " + GradeHex5Final.ToString();
                                    if (GradeHex6Final > 0) colsHex6 = colsHex6 + ", Hex6Grade = " + GradeHex6Final.ToString();
                                    if (GradeSem2Final > 0)
                                    {
                                        colsSem2 = colsSem2 + ", Sem2Grade = " + GradeSem2Final.ToString();
                                        if (GradeExamFinal > 0) colsExam = colsExam + ", ExamGrade = " + GradeExamFinal.ToString();
                                    }
                                    // Only scheme 5 sends YearGrade, and the check is independent
                                    // of the Hex and Sem2 marks.
                                    if (GradingSchemeID == 5)
                                    {   //Group 6(4 Marking Terms, 8 week, YEAR Credit applicable)
                                        if (GradeYearFinal > 0) colsYear = colsYear + ", YearGrade = " + GradeYearFinal.ToString();
                                    }
                                    break;
                                default:
                                    break;
                            }
                            break;
                        // Schemes 7 and 8 send only Hex columns. The exam follows a positive Hex3
                        // (scheme 8 only) or a positive Hex6 (both schemes). Scheme 7 alone adds
                        // YearGrade in TermCode 3.
                        case 7:  // Group 8(3 Marking Terms, 8 week, YEAR Credit applicable)
                            goto case 8;
                        case 8:  // Group 7(3 Marking Terms, 8 week, YEAR Credit applicable)
                            switch (TermCode)
                            {
                                // Example: scheme 8 with Hex3 88 and Exam 90 gives Hex3 and exam
                                // fragments. With Hex3 at 0, the exam is not sent even though it
                                // is positive.
                                case 2:
                                    if (GradeHex1Final > 0) colsHex1 = colsHex1 + ", Hex1Grade = " + GradeHex1Final.ToString();
                                    if (GradeHex2Final > 0) colsHex2 = colsHex2 + ", Hex2Grade = " + GradeHex2Final.ToString();
                                    if (GradeHex3Final > 0)
                                    {
                                        colsHex3 = colsHex3 + ", Hex3Grade = " + GradeHex3Final.ToString();
                                        if (GradingSchemeID == 8)
                                        {  // Group 7(3 Marking Terms, 8 week, YEAR Credit applicable)
                                            if (GradeExamFinal > 0) colsExam = colsExam + ", ExamGrade = " + GradeExamFinal.ToString();
                                        }
                                    }
                                    break;
                                // The exam is nested under a positive Hex6 here for both schemes;
                                // Hex4 and Hex5 do not affect it.
                                case 3:
                                    if (GradeHex4Final > 0) colsHex4 = colsHex4 + ", Hex4Grade = " + GradeHex4Final.ToString();
                                    if (GradeHex5Final > 0) colsHex5 = colsHex5 + ", Hex5Grade = " + GradeHex5Final.ToString();
                                    if (GradeHex6Final > 0)
                                    {
                                        colsHex6 = colsHex6 + ", Hex6Grade = " + GradeHex6Final.ToString();
                                        if (GradeExamFinal > 0) colsExam = colsExam + ", ExamGrade = " + GradeExamFinal.ToString();
                                    }
                                    if (GradingSchemeID == 7)
                                    {  // Group 8(3 Marking Terms, 8 week, YEAR Credit applicable)
                                        if (GradeYearFinal > 0) colsYear = colsYear + ", YearGrade = " + GradeYearFinal.ToString();
                                    }
                                    break;
                                default:
                                    break;
                            }
                            break;
                        // Schemes 9 and 10 send only semester marks. In TermCode 2 the exam test
                        // compares GradingSchemeID with the class constant TRI3. Because this
                        // block is entered only for 9 or 10, a TermCode 2 exam is sent only if
                        // TRI3 holds one of those values.
                        case 9:  // Senior C(2 Marking Terms, 8 week, YEAR Credit applicable)
                            goto case 10;
                        case 10: //Junior C(2 Marking Terms, 8 week, YEAR Credit applicable) 
                            switch (TermCode)
                            {
                                // Sem1 is checked on its own, and the exam test that follows does
                                // not depend on Sem1.
                                case 2:
                                    if (GradeSem1Final > 0) colsSem1 = colsSem1 + ", Sem1Grade = " + GradeSem1Final.ToString();
                                    if (GradingSchemeID == TRI3)
                                    { // Marking Period Test 3
                                        if (GradeExamFinal > 0) colsExam = colsExam + ", ExamGrade = " + GradeExamFinal.ToString();
                                    }
                                    break;
                                // In TermCode 3 the exam is checked on its own, not tied to a
                                // positive Sem2, so an exam mark with Sem2 at 0 is still sent.
                                // YearGrade follows for scheme 9 only.
                                case 3:
                                    if (GradeSem2Final > 0) colsSem2 = colsSem2 + ", Sem2Grade = " + GradeSem2Final.ToString();
                                    if (GradeExamFinal > 0) colsExam = colsExam + ", ExamGrade = " + GradeExamFinal.ToString();
                                    if (GradingSchemeID == 9)
                                    { // Senior C(2 Marking Terms, 8 week, YEAR Credit applicable)
                                        if (GradeYearFinal > 0) colsYear = colsYear + ", YearGrade = " + GradeYearFinal.ToString();
                                    }
                                    break;
                                default:
                                    break;
                            }
                            break;
                        // TermCode is not consulted. Exam and year marks are sent whenever they
                        // are positive, whatever term the row belongs to.
                        case 11:  // Exam only
                            if (GradeExamFinal > 0) colsExam = colsExam + ", ExamGrade = " + GradeExamFinal.ToString();
                            if (GradeYearFinal > 0) colsYear = colsYear + ", YearGrade = " + GradeYearFinal.ToString();
                            break;
                        // Same column pattern as schemes 1 and 2, but the exam follows the
                        // semester mark in both terms with no scheme test, and YearGrade is never
                        // sent.
                        case 12:
                            switch (TermCode)
                            {
                                // Example: Qtr1 80, Qtr2 84, Sem1 0, Exam 78 gives only the two
                                // quarter fragments; the exam needs Sem1 above zero.
                                case 2:
                                    if (GradeQtr1Final > 0) colsQtr1 = colsQtr1 + ", Qtr1Grade = " + GradeQtr1Final.ToString();
                                    if (GradeQtr2Final > 0) colsQtr2 = colsQtr2 + ", Qtr2Grade = " + GradeQtr2Final.ToString();
                                    if (GradeSem1Final > 0)
                                    {
                                        colsSem1 = colsSem1 + ", Sem1Grade = " + GradeSem1Final.ToString();
                                        if (GradeExamFinal > 0) colsExam = colsExam + ", ExamGrade = " + GradeExamFinal.ToString();
                                    }
                                    break;
                                // Mirror of TermCode 2 for the second half: Qtr3 and Qtr4 on their
                                // own, and the exam inside the positive-Sem2 block.
                                case 3:
                                    if (GradeQtr3Final > 0) colsQtr3 = colsQtr3 + ", Qtr3Grade = " + GradeQtr3Final.ToString();
                                    if (GradeQtr4Final > 0) colsQtr4 = colsQtr4 + ", Qtr4Grade = " + GradeQtr4Final.ToString();
                                    if (GradeSem2Final > 0)
                                    {
                                        colsSem2 = colsSem2 + ", Sem2Grade = " + GradeSem2Final.ToString();
                                        if (GradeExamFinal > 0) colsExam = colsExam + ", ExamGrade = " + GradeExamFinal.ToString();
                                    }
                                    break;
                                default:
                                    break;
                            }
                            break;
                        // Quarter columns only, like schemes 3 and 4, with the exam tied to Qtr2
                        // or Qtr4 in both terms and no YearGrade.
                        case 13:
                            switch (TermCode)
                            {
                                // Qtr1 is sent independently, and the exam needs a positive Qtr2.
                                case 2:
                                    if (GradeQtr1Final > 0) colsQtr1 = colsQtr1 + ", Qtr1Grade = " + GradeQtr1Final.ToString();
                                    if (GradeQtr2Final > 0)
                                    {
                                        colsQtr2 = colsQtr2 + ", Qtr2Grade = " + GradeQtr2Final.ToString();
                                        if (GradeExamFinal > 0) colsExam = colsExam + ", ExamGrade = " + GradeExamFinal.ToString();
                                    }
                                    break;
                                // Qtr3 is independent, and the exam needs a positive Qtr4.
                                case 3:
                                    if (GradeQtr3Final > 0) colsQtr3 = colsQtr3 + ", Qtr3Grade = " + GradeQtr3Final.ToString();
                                    if (GradeQtr4Final > 0)
                                    {
                                        colsQtr4 = colsQtr4 + ", Qtr4Grade = " + GradeQtr4Final.ToString();
                                        if (GradeExamFinal > 0) colsExam = colsExam + ", ExamGrade = " + GradeExamFinal.ToString();
                                    }
                                    break;
                                default:
                                    break;
                            }
                            break;
                        // Like schemes 5 and 6, with the exam tied to Sem1 or Sem2 in both terms
                        // and no YearGrade.
                        case 14:
                            switch (TermCode)
                            {
                                // Hex1 to Hex3 are checked separately, and the exam is sent only
                                // together with a positive Sem1.
                                case 2:
                                    if (GradeHex1Final > 0) colsHex1 = colsHex1 + ", Hex1Grade = " + GradeHex1Final.ToString();
                                    if (GradeHex2Final > 0) colsHex2 = colsHex2 + ", Hex2Grade = " + GradeHex2Final.ToString();
                                    if (GradeHex3Final > 0) colsHex3 = colsHex3 + ", Hex3Grade = " + GradeHex3Final.ToString();
                                    if (GradeSem1Final > 0)
                                    {
                                        colsSem1 = colsSem1 + ", Sem1Grade = " + GradeSem1Final.ToString();
                                        if (GradeExamFinal > 0) colsExam = colsExam + ", ExamGrade = " + GradeExamFinal.ToString();
                                    }
                                    break;
                                // Hex4 to Hex6 are checked separately, and the exam is sent only
                                // together with a positive Sem2.
                                case 3:
                                    if (GradeHex4Final > 0) colsHex4 = colsHex4 + ", Hex4Grade = " + GradeHex4Final.ToString();
                                    if (GradeHex5Final > 0) colsHex5 = colsHex5 + ", Hex5Grade = " + GradeHex5Final.ToString();
                                    if (GradeHex6Final > 0) colsHex6 = colsHex6 + ", Hex6Grade = " + GradeHex6Final.ToString();
                                    if (GradeSem2Final > 0)
                                    {
                                        colsSem2 = colsSem2 + ", Sem2Grade = " + GradeSem2Final.ToString();
                                        if (GradeExamFinal > 0) colsExam = colsExam + ", ExamGrade = " + GradeExamFinal.ToString();
                                    }
                                    break;
                                default:
                                    break;
                            }
                            break;
                        // Like schemes 7 and 8, with the exam tied to Hex3 or Hex6 in both terms
                        // and no YearGrade.
                        case 15:
                            switch (TermCode)
                            {
                                // The exam is reached only through a positive Hex3; Hex1 and Hex2
                                // do not affect it.
                                case 2:
                                    if (GradeHex1Final > 0) colsHex1 = colsHex1 + ", Hex1Grade = " + GradeHex1Final.ToString();
                                    if (GradeHex2Final > 0) colsHex2 = colsHex2 + ", Hex2Grade = " + GradeHex2Final.ToString();
                                    if (GradeHex3Final > 0)
                                    {
                                        colsHex3 = colsHex3 + ", Hex3Grade = " + GradeHex3Final.ToString();
                                        if (GradeExamFinal > 0) colsExam = colsExam + ", ExamGrade = " + GradeExamFinal.ToString();
                                    }
                                    break;
                                // The exam is reached only through a positive Hex6 in the second
                                // half.
                                case 3:
                                    if (GradeHex4Final > 0) colsHex4 = colsHex4 + ", Hex4Grade = " + GradeHex4Final.ToString();
                                    if (GradeHex5Final > 0) colsHex5 = colsHex5 + ", Hex5Grade = " + GradeHex5Final.ToString();
                                    if (GradeHex6Final > 0)
                                    {
                                        colsHex6 = colsHex6 + ", Hex6Grade = " + GradeHex6Final.ToString();
                                        if (GradeExamFinal > 0) colsExam = colsExam + ", ExamGrade = " + GradeExamFinal.ToString();
                                    }
                                    break;
                                default:
                                    break;
                            }
                            break;
                        // The semester mark and the exam are each checked independently in both
                        // terms, so either can be sent without the other.
                        case 16:
                            switch (TermCode)
                            {
                                // Example: Sem1 0 and Exam 70 still gives ", ExamGrade = 70",
                                // unlike scheme 12, where the exam needs the semester mark.
                                case 2:
                                    if (GradeSem1Final > 0) colsSem1 = colsSem1 + ", Sem1Grade = " + GradeSem1Final.ToString();
                                    if (GradeExamFinal > 0) colsExam = colsExam + ", ExamGrade = " + GradeExamFinal.ToString();
                                    break;
                                case 3:
                                    if (GradeSem2Final > 0) colsSem2 = colsSem2 + ", Sem2Grade = " + GradeSem2Final.ToString();
                                    if (GradeExamFinal > 0) colsExam = colsExam + ", ExamGrade = " + GradeExamFinal.ToString();
                                    break;
                                default:
                                    break;
                            }
                            break;
                        #endregion

                        #region below are Group 9 = True/False grading for quarterly courses (just one qtr-by-qtr mark each)
                        // TermCodes 4 to 7 each map to one quarter column, and the exam is checked
                        // independently in each. Example: TermCode 6 with Qtr3 90 and Exam 0
                        // yields only ", Qtr3Grade = 90". TermCode 2 yields nothing for this
                        // scheme.
                        case 17:
                            switch (TermCode)
                            {
                                // Only Qtr1 is looked at for this code, even if other quarter
                                // marks in the row are positive.
                                case 4:
                                    if (GradeQtr1Final > 0) colsQtr1 = colsQtr1 + ", Qtr1Grade = " + GradeQtr1Final.ToString();
                                    if (GradeExamFinal > 0) colsExam = colsExam + ", ExamGrade = " + GradeExamFinal.ToString();
                                    break;
                                case 5:
                                    if (GradeQtr2Final > 0) colsQtr2 = colsQtr2 + ", Qtr2Grade = " + GradeQtr2Final.ToString();
                                    if (GradeExamFinal > 0) colsExam = colsExam + ", ExamGrade = " + GradeExamFinal.ToString();
                                    break;
                                case 6:
                                    if (GradeQtr3Final > 0) colsQtr3 = colsQtr3 + ", Qtr3Grade = " + GradeQtr3Final.ToString();
                                    if (GradeExamFinal > 0) colsExam = colsExam + ", ExamGrade = " + GradeExamFinal.ToString();
                                    break;
                                case 7:
                                    if (GradeQtr4Final > 0) colsQtr4 = colsQtr4 + ", Qtr4Grade = " + GradeQtr4Final.ToString();
                                    if (GradeExamFinal > 0) colsExam = colsExam + ", ExamGrade = " + GradeExamFinal.ToString();
                                    break;
                                default:
                                    break;
                            }
                            break;
                        #endregion

                        #region below are Group 1 = Marking Period Test grading for Trimester Midpoint courses
                        // TermCodes 8, 9 and 10 each send two Hex columns and one Tri column. The
                        // exam is only added inside the positive-Tri block of the same term.
                        case 18:
                            switch (TermCode)
                            {
                                // Example: Hex1 60, Hex2 0, Tri1 72, Exam 68 gives Hex1, Tri1 and
                                // exam fragments. With Tri1 at 0, only Hex1 would be sent.
                                case 8:
                                    if (GradeHex1Final > 0) colsHex1 = colsHex1 + ", Hex1Grade = " + GradeHex1Final.ToString();
                                    if (GradeHex2Final > 0) colsHex2 = colsHex2 + ", Hex2Grade = " + GradeHex2Final.ToString();
                                    if (GradeTri1Final > 0)
                                    {
                                        colsTri1 = colsTri1 + ", Tri1Grade = " + GradeTri1Final.ToString();
                                        if (GradeExamFinal > 0) colsExam = colsExam + ", ExamGrade = " + GradeExamFinal.ToString();
                                    }
                                    break;
                                // The second code covers Hex3, Hex4 and Tri2, with the same
                                // nesting of the exam under the Tri mark.
                                case 9:
                                    if (GradeHex3Final > 0) colsHex3 = colsHex3 + ", Hex3Grade = " + GradeHex3Final.ToString();
                                    if (GradeHex4Final > 0) colsHex4 = colsHex4 + ", Hex4Grade = " + GradeHex4Final.ToString();
                                    if (GradeTri2Final > 0)
                                    {
                                        colsTri2 = colsTri2 + ", Tri2Grade = " + GradeTri2Final.ToString();
                                        if (GradeExamFinal > 0) colsExam = colsExam + ", ExamGrade = " + GradeExamFinal.ToString();
                                    }
                                    break;
                                // The third code covers Hex5, Hex6 and Tri3.
                                case 10:
                                    if (GradeHex5Final > 0) colsHex5 = colsHex5 + ", Hex5Grade = " + GradeHex5Final.ToString();
                                    if (GradeHex6Final > 0) colsHex6 = colsHex6 + ", Hex6Grade = " + GradeHex6Final.ToString();
                                    if (GradeTri3Final > 0)
                                    {
                                        colsTri3 = colsTri3 + ", Tri3Grade = " + GradeTri3Final.ToString();
                                        if (GradeExamFinal > 0) colsExam = colsExam + ", ExamGrade = " + GradeExamFinal.ToString();
                                    }
                                    break;
                                default:
                                    break;
                            }
                            break;
                        #endregion

                        #region below are Group 2 = Marking Period Test grading for Trimester Final courses
                        // Two Hex columns per TermCode 8 to 10, with the exam tied to the second
                        // column of each pair (Hex2, Hex4 or Hex6); no Tri column is sent.
                        case 19:
                            switch (TermCode)
                            {
                                // Hex1 is independent, and the exam needs a positive Hex2.
                                case 8:
                                    if (GradeHex1Final > 0) colsHex1 = colsHex1 + ", Hex1Grade = " + GradeHex1Final.ToString();
                                    if (GradeHex2Final > 0)
                                    {
                                        colsHex2 = colsHex2 + ", Hex2Grade = " + GradeHex2Final.ToString();
                                        if (GradeExamFinal > 0) colsExam = colsExam + ", ExamGrade = " + GradeExamFinal.ToString();
                                    }
                                    break;
                                // Hex3 is independent, and the exam needs a positive Hex4.
                                case 9:
                                    if (GradeHex3Final > 0) colsHex3 = colsHex3 + ", Hex3Grade = " + GradeHex3Final.ToString();
                                    if (GradeHex4Final > 0)
                                    {
                                        colsHex4 = colsHex4 + ", Hex4Grade = " + GradeHex4Final.ToString();
                                        if (GradeExamFinal > 0) colsExam = colsExam + ", ExamGrade = " + GradeExamFinal.ToString();
                                    }
                                    break;
                                // Hex5 is independent, and the exam needs a positive Hex6.
                                case 10:
                                    if (GradeHex5Final > 0) colsHex5 = colsHex5 + ", Hex5Grade = " + GradeHex5Final.ToString();
                                    if (GradeHex6Final > 0)
                                    {
                                        colsHex6 = colsHex6 + ", Hex6Grade = " + GradeHex6Final.ToString();
                                        if (GradeExamFinal > 0) colsExam = colsExam + ", ExamGrade = " + GradeExamFinal.ToString();
                                    }
                                    break;
                                default:
                                    break;
                            }
                            break;
                        #endregion

                        #region below are Group 3 = Marking Period Test ONE ONLY grading for Trimester Exam courses
                        // One Tri column per TermCode 8 to 10, with the exam checked on its own in
                        // each.
                        case 20:
                            switch (TermCode)
                            {
                                // Example: Tri1 0 and Exam 81 still sends the exam, because the
                                // two tests are separate.
                                case 8:
                                    if (GradeTri1Final > 0) colsTri1 = colsTri1 + ", Tri1Grade = " + GradeTri1Final.ToString();
                                    if (GradeExamFinal > 0) colsExam = colsExam + ", ExamGrade = " + GradeExamFinal.ToString();
                                    break;
                                case 9:
                                    if (GradeTri2Final > 0) colsTri2 = colsTri2 + ", Tri2Grade = " + GradeTri2Final.ToString();
                                    if (GradeExamFinal > 0) colsExam = colsExam + ", ExamGrade = " + GradeExamFinal.ToString();
                                    break;
                                case 10:
                                    if (GradeTri3Final > 0) colsTri3 = colsTri3 + ", Tri3Grade = " + GradeTri3Final.ToString();
                                    if (GradeExamFinal > 0) colsExam = colsExam + ", ExamGrade = " + GradeExamFinal.ToString();
                                    break;
                                default:
                                    break;
                            }
                            break;
                        #endregion

                        #region below are Group 4 = Marking Period Test grading for Freeform
                        // TermCodes 11 to 16 map one to one onto Hex1 to Hex6, with the exam
                        // checked on its own each time. Codes 8 to 10, used by neighbouring
                        // schemes, send nothing here.
                        case 21:
                            switch (TermCode)
                            {
                                // Only Hex1 is considered for code 11; the other Hex values in the
                                // row are ignored.
                                case 11:
                                    if (GradeHex1Final > 0) colsHex1 = colsHex1 + ", Hex1Grade = " + GradeHex1Final.ToString();
                                    if (GradeExamFinal > 0) colsExam = colsExam + ", ExamGrade = " + GradeExamFinal.ToString();
                                    break;
                                case 12:
                                    if (GradeHex2Final > 0) colsHex2 = colsHex2 + ", Hex2Grade = " + GradeHex2Final.ToString();
                                    if (GradeExamFinal > 0) colsExam = colsExam + ", ExamGrade = " + GradeExamFinal.ToString();
                                    break;
                                case 13:
                                    if (GradeHex3Final > 0) colsHex3 = colsHex3 + ", Hex3Grade = " + GradeHex3Final.ToString();
                                    if (GradeExamFinal > 0) colsExam = colsExam + ", ExamGrade = " + GradeExamFinal.ToString();
                                    break;
                                case 14:
                                    if (GradeHex4Final > 0) colsHex4 = colsHex4 + ", Hex4Grade = " + GradeHex4Final.ToString();
                                    if (GradeExamFinal > 0) colsExam = colsExam + ", ExamGrade = " + GradeExamFinal.ToString();
                                    break;
                                case 15:
                                    if (GradeHex5Final > 0) colsHex5 = colsHex5 + ", Hex5Grade = " + GradeHex5Final.ToString();
                                    if (GradeExamFinal > 0) colsExam = colsExam + ", ExamGrade = " + GradeExamFinal.ToString();
                                    break;
                                case 16:
                                    if (GradeHex6Final > 0) colsHex6 = colsHex6 + ", Hex6Grade = " + GradeHex6Final.ToString();
                                    if (GradeExamFinal > 0) colsExam = colsExam + ", ExamGrade = " + GradeExamFinal.ToString();
                                    break;
                                default:
                                    break;
                            }
                            break;
                        #endregion

                        #region below are Group 5 ==> (Q1/2 Midterms) followed by (Sem1A, Q3/4 Midterms, Sem2B) then (Yr1) for MPH programs
                        // Same columns as scheme 18 for TermCodes 8 to 10. In codes 8 and 9 the
                        // exam needs both a positive Tri mark and GradingSchemeID equal to the
                        // constant QTR3EXAM; in code 10 it needs only a positive Tri3. Because
                        // this block is entered only for 22 or 23, the constant tests pass only if
                        // those constants hold one of these values.
                        case 22:
                            goto case 23;
                        case 23:
                            switch (TermCode)
                            {
                                // The exam is nested two levels deep: first a positive Tri1, then
                                // the scheme must equal QTR3EXAM.
                                case 8:  // Q1/2 oldest midquarter #1 -- 2-quarter consolidated math, i.e. Calc
                                    if (GradeHex1Final > 0) colsHex1 = colsHex1 + ", Hex1Grade = " + GradeHex1Final.ToString();
                                    if (GradeHex2Final > 0) colsHex2 = colsHex2 + ", Hex2Grade = " + GradeHex2Final.ToString();
                                    if (GradeTri1Final > 0)
                                    {
                                        colsTri1 = colsTri1 + ", Tri1Grade = " + GradeTri1Final.ToString();
                                        if (GradingSchemeID == QTR3EXAM) // Sem1A for mph 
                                        {
                                            if (GradeExamFinal > 0) colsExam = colsExam + ", ExamGrade = " + GradeExamFinal.ToString();
                                        }
                                    }
                                    break;
                                // Same structure as code 8, with Hex3, Hex4 and Tri2.
                                case 9: // Q3/4 middle midquarter
                                    if (GradeHex3Final > 0) colsHex3 = colsHex3 + ", Hex3Grade = " + GradeHex3Final.ToString();
                                    if (GradeHex4Final > 0) colsHex4 = colsHex4 + ", Hex4Grade = " + GradeHex4Final.ToString();
                                    if (GradeTri2Final > 0)
                                    {
                                        colsTri2 = colsTri2 + ", Tri2Grade = " + GradeTri2Final.ToString();
                                        if (GradingSchemeID == QTR3EXAM) // Sem1A for mph 
                                        {
                                            if (GradeExamFinal > 0) colsExam = colsExam + ", ExamGrade = " + GradeExamFinal.ToString();
                                        }
                                    }
                                    break;
                                // Here the exam depends only on a positive Tri3, with no scheme
                                // comparison.
                                case 10:
                                    if (GradeHex5Final > 0) colsHex5 = colsHex5 + ", Hex5Grade = " + GradeHex5Final.ToString();
                                    if (GradeHex6Final > 0) colsHex6 = colsHex6 + ", Hex6Grade = " + GradeHex6Final.ToString();
                                    if (GradeTri3Final > 0)
                                    {
                                        colsTri3 = colsTri3 + ", Tri3Grade = " + GradeTri3Final.ToString();
                                        if (GradeExamFinal > 0) colsExam = colsExam + ", ExamGrade = " + GradeExamFinal.ToString();
                                    }
                                    // Checked outside the Tri3 block, so YearGrade can be sent
                                    // even when Tri3 is 0, provided GradingSchemeID equals
                                    // QTR2EXAM.
                                    if (GradingSchemeID == QTR2EXAM) // Sem2B for mph 
                                    {
                                        if (GradeYearFinal > 0) colsYear = colsYear + ", YearGrade = " + GradeYearFinal.ToString();
                                    }
                                    break;
                                default:
                                    break;
                            }
                            break;
                        #endregion
                        #region below are Group 6 ==> (Q3/4 Midterms) followed by (Q1/2 Midterms, Sem1A & sem2B) then (Yr1) for MPH programs
                        // Same columns as scheme 19. In codes 8 and 9 the exam needs a positive
                        // Hex2 or Hex4 and GradingSchemeID equal to TRI1EXAM. In code 10 it needs
                        // only a positive Hex6, and YearGrade depends on GradingSchemeID equal to
                        // QTR4EXAM, independent of the Hex marks.
                        case 24:
                            goto case 25;
                        case 25:
                            switch (TermCode)
                            {
                                // Hex1 is always checked, and the exam is nested under a positive
                                // Hex2 plus the TRI1EXAM comparison.
                                case 8:
                                    if (GradeHex1Final > 0) colsHex1 = colsHex1 + ", Hex1Grade = " + GradeHex1Final.ToString();
                                    if (GradeHex2Final > 0)
                                    {
                                        colsHex2 = colsHex2 + ", Hex2Grade = " + GradeHex2Final.ToString();
                                        if (GradingSchemeID == TRI1EXAM) // Sem1A for mph
                                        {
                                            if (GradeExamFinal > 0) colsExam = colsExam + ", ExamGrade = " + GradeExamFinal.ToString();
                                        }
                                    }
                                    break;
                                // Same gating as code 8, applied to Hex3 and Hex4.
                                case 9:
                                    if (GradeHex3Final > 0) colsHex3 = colsHex3 + ", Hex3Grade = " + GradeHex3Final.ToString();
                                    if (GradeHex4Final > 0)
                                    {
                                        colsHex4 = colsHex4 + ", Hex4Grade = " + GradeHex4Final.ToString();
                                        if (GradingSchemeID == TRI1EXAM) // Sem1A for mph
                                        {
                                            if (GradeExamFinal > 0) colsExam = colsExam + ", ExamGrade = " + GradeExamFinal.ToString();
                                        }
                                    }
                                    break;
                                // The exam follows Hex6 with no scheme test; YearGrade is decided
                                // separately below.
                                case 10:
                                    if (GradeHex5Final > 0) colsHex5 = colsHex5 + ", Hex5Grade = " + GradeHex5Final.ToString();
                                    if (GradeHex6Final > 0)
                                    {
                                        colsHex6 = colsHex6 + ", Hex6Grade = " + GradeHex6Final.ToString();
                                        if (GradeExamFinal > 0) colsExam = colsExam + ", ExamGrade = " + GradeExamFinal.ToString();
                                    }
                                    if (GradingSchemeID == QTR4EXAM) // Sem2B for mph
                                    {
                                        if (GradeYearFinal > 0) colsYear = colsYear + ", YearGrade = " + GradeYearFinal.ToString();
                                    }
                                    break;
                                default:
                                    break;
                            }
                            break;
                        #endregion
                        #region below are Group 7 ==> Sem1A or Sem2B (just T3 grade #, type code tells us if it's Sem1 or Sem2X 
                        // Same columns as scheme 20. In codes 8 and 9 the exam is gated by
                        // GradingSchemeID equal to TRI3EXAM rather than by the Tri mark, so it can
                        // be sent with Tri1 or Tri2 at 0. In code 10 the exam is checked on its
                        // own, and YearGrade depends on GradingSchemeID equal to TRI2EXAM.
                        case 26:
                            goto case 27;
                        case 27:
                            switch (TermCode)
                            {
                                // Tri1 and the exam are independent. The exam depends only on the
                                // scheme comparison and its own value.
                                case 8:
                                    if (GradeTri1Final > 0) colsTri1 = colsTri1 + ", Tri1Grade = " + GradeTri1Final.ToString();
                                    if (GradingSchemeID == TRI3EXAM) // Sem1A or Sem2X 
                                    {
                                        if (GradeExamFinal > 0) colsExam = colsExam + ", ExamGrade = " + GradeExamFinal.ToString();
                                    }
                                    break;
                                // Same as code 8 for Tri2.
                                case 9:
                                    if (GradeTri2Final > 0) colsTri2 = colsTri2 + ", Tri2Grade = " + GradeTri2Final.ToString();
                                    if (GradingSchemeID == TRI3EXAM) // Sem1A or Sem2X 
                                    {
                                        if (GradeExamFinal > 0) colsExam = colsExam + ", ExamGrade = " + GradeExamFinal.ToString();
                                    }
                                    break;
                                // The exam is sent whenever positive; only YearGrade carries a
                                // scheme test.
                                case 10:
                                    if (GradeTri3Final > 0) colsTri3 = colsTri3 + ", Tri3Grade = " + GradeTri3Final.ToString();
                                    if (GradeExamFinal > 0) colsExam = colsExam + ", ExamGrade = " + GradeExamFinal.ToString();
                                    if (GradingSchemeID == TRI2EXAM) // Sem1A or Sem2X 
                                    {
                                        if (GradeYearFinal > 0) colsYear = colsYear + ", YearGrade = " + GradeYearFinal.ToString();
                                    }
                                    break;
                                default:
                                    break;
                            }
                            break;
                        #endregion

                        #region below are Group 8 = EXAM ONLY grading for Trimester or Q1Q2S1S2 Exam courses
                        // Same as scheme 11: TermCode is ignored, and only exam and year marks are
                        // sent.
                        case 28:
                            if (GradeExamFinal > 0) colsExam = colsExam + ", ExamGrade = " + GradeExamFinal.ToString();
                            if (GradeYearFinal > 0) colsYear = colsYear + ", YearGrade = " + GradeYearFinal.ToString();
                            break;
                            #endregion
                        #region below are Group 9 = Summer 1Q 2S grading
                        // TermCode is ignored, and SummerGrade and the exam are each sent whenever
                        // positive. This is the only scheme that fills colsSummer.
                        case 29:
                            if (GradeSummerFinal > 0) colsSummer = colsSummer + ", SummerGrade = " + GradeSummerFinal.ToString();
                            if (GradeExamFinal > 0) colsExam = colsExam + ", ExamGrade = " + GradeExamFinal.ToString();
                            break;
                            #endregion
                    }  // end switch
                }
                else
                {
                // Client 1204 path. It makes the same scheme and term decisions as above, but each
                // positive mark becomes its own complete UPDATE. Each statement also writes
                // TermComment, UpdateUsername and UpdateDate, and its WHERE adds "column NOT IN
                // (17,31)". A stored 17 or 31 in that column therefore makes the statement match
                // no row and leaves the mark as stored. Each statement ends with the
                // EndOfUpdateSQL marker, so the later split yields one statement per piece.
                switch (GradingSchemeID)
                {
                    #region below are traditional grading schemes #1-16
                    case 1:  // Senior A(3 Marking Terms, 16 weeks, YEAR Credit applicable)
                        goto case 2;
                    case 2:  // Junior A(3 Marking Terms, 16 weeks, YEAR Credit applicable)	
                        switch (TermCode)
                        {
                            // Schemes 1 and 2, TermCode 2, as in the default path: Qtr1, Qtr2 and
                            // Sem1 are independent, and the exam is nested under Sem1 for scheme 2
                            // only.
                            case 2:
                                if (GradeQtr1Final > 0)
                                {
                                    // Worked example with table T: gradesID 501, student 9001,
                                    // course 120, section 3, Qtr1 88, comment 4 and name X give
                                    // "UPDATE T SET Qtr1Grade = 88 , TermComment = 4 ,
                                    // UpdateUsername = 'X' , UpdateDate = NOW() WHERE
                                    // AutoSequenceId = 501 AND StuRefNum = 9001 AND Courses = 120
                                    // AND Sections = 3 AND Qtr1Grade NOT IN (17,31)", followed by
                                    // the marker.
                                    colsQtr1 = colsQtr1 + "UPDATE " + schedule_grades_table + " SET Qtr1Grade = " + GradeQtr1Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Qtr1Grade NOT IN (17,31)EndOfUpdateSQL" ;
                                }
                                // Each mark gets its own statement. A row with Qtr1, Qtr2 and Sem1
                                // positive therefore produces three UPDATEs on the same record,
                                // each repeating the TermComment and UpdateUsername assignments
                                // with the same values.
                                if (GradeQtr2Final > 0) {
                                    colsQtr2 = colsQtr2 + "UPDATE " + schedule_grades_table + " SET Qtr2Grade = " + GradeQtr2Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Qtr2Grade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                // As in the default path, the exam is only considered inside this
                                // positive-Sem1 block and only for scheme 2.
                                if (GradeSem1Final > 0)
                                {
                                    colsSem1 = colsSem1 + "UPDATE " + schedule_grades_table + " SET Sem1Grade = " + GradeSem1Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Sem1Grade NOT IN (17,31)EndOfUpdateSQL";
                                    if (GradingSchemeID == 2)
                                    {  // Junior A(3 Marking Terms, 16 weeks, YEAR Credit applicable)	
                                        if (GradeExamFinal > 0)
                                        {
                                            // The exam statement carries its own guard on
                                            // ExamGrade, so a stored 17 or 31 there blocks only
                                            // this statement, while the Sem1 statement above still
                                            // applies.
                                            colsExam = colsExam + "UPDATE " + schedule_grades_table + " SET ExamGrade = " + GradeExamFinal.ToString() + " , TermComment = " +
                                               GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                               "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                               " AND StuRefNum = " + stuRefNum.ToString() +
                                               " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                               sectionID.ToString() + " AND ExamGrade NOT IN (17,31)EndOfUpdateSQL";
                                        }
                                    }
                                }
                                break;
                            // TermCode 3: Qtr3, Qtr4 and Sem2 statements, an exam statement nested
                            // under Sem2 for both schemes, and a YearGrade statement for scheme 1.
                            case 3:
                                if (GradeQtr3Final > 0)
                                {
                                    colsQtr3 = colsQtr3 + "UPDATE " + schedule_grades_table + " SET Qtr3Grade = " + GradeQtr3Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Qtr3Grade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                if (GradeQtr4Final > 0)
                                {
                                    colsQtr4 = colsQtr4 + "UPDATE " + schedule_grades_table + " SET Qtr4Grade = " + GradeQtr4Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Qtr4Grade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                if (GradeSem2Final > 0)
                                {
                                    colsSem2 = colsSem2 + "UPDATE " + schedule_grades_table + " SET Sem2Grade = " + GradeSem2Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Sem2Grade NOT IN (17,31)EndOfUpdateSQL";
                                    // The exam statement is nested in the positive-Sem2 block for
                                    // both schemes, matching the default path.
                                    if (GradeExamFinal > 0)
                                    {
                                        colsExam = colsExam + "UPDATE " + schedule_grades_table + " SET ExamGrade = " + GradeExamFinal.ToString() + " , TermComment = " +
                                           GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                           "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                           " AND StuRefNum = " + stuRefNum.ToString() +
                                           " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                           sectionID.ToString() + " AND ExamGrade NOT IN (17,31)EndOfUpdateSQL";
                                    }
                                }
                                // YearGrade for scheme 1 only, independent of Sem2, with its own
                                // NOT IN guard on YearGrade.
                                if (GradingSchemeID == 1)
                                { // Senior A(3 Marking Terms, 16 weeks, YEAR Credit applicable)
                                    if (GradeYearFinal > 0)
                                    {
                                        colsYear = colsYear + "UPDATE " + schedule_grades_table + " SET YearGrade = " + GradeYearFinal.ToString() + " , TermComment = " +
                                           GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                           "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                           " AND StuRefNum = " + stuRefNum.ToString() +
                                           " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                           sectionID.ToString() + " AND YearGrade NOT IN (17,31)EndOfUpdateSQL";
                                    }
                                }

                                break;
                            default:
                                break;
                        }
                        break;
                    // Mirrors default-path schemes 3 and 4: quarter statements only, the exam tied
                    // to Qtr2 (scheme 4 only) or Qtr4 (both schemes), and YearGrade for scheme 3
                    // in TermCode 3.
                    case 3:  // Senior B(2 Marking Terms, 16 weeks, YEAR Credit applicable) 
                        goto case 4;
                    case 4: // Junior B(2 Marking Terms, 16 weeks, YEAR Credit applicable)
                        switch (TermCode)
                        {
                            // Qtr1 is sent on its own. The exam statement is built only after a
                            // positive Qtr2, and only for scheme 4.
                            case 2:
                                if (GradeQtr1Final > 0)
                                {
                                    colsQtr1 = colsQtr1 + "UPDATE " + schedule_grades_table + " SET Qtr1Grade = " + GradeQtr1Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Qtr1Grade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                if (GradeQtr2Final > 0)
                                {
                                    colsQtr2 = colsQtr2 + "UPDATE " + schedule_grades_table + " SET Qtr2Grade = " + GradeQtr2Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Qtr2Grade NOT IN (17,31)EndOfUpdateSQL";
                                    if (GradingSchemeID == 4)
                                    {  // Junior B(2 Marking Terms, 16 weeks, YEAR Credit applicable)
                                        if (GradeExamFinal > 0)
                                        {
                                            colsExam = colsExam + "UPDATE " + schedule_grades_table + " SET ExamGrade = " + GradeExamFinal.ToString() + " , TermComment = " +
                                               GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                               "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                               " AND StuRefNum = " + stuRefNum.ToString() +
                                               " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                               sectionID.ToString() + " AND ExamGrade NOT IN (17,31)EndOfUpdateSQL";
                                        }
                                    }
                                }
                                break;
                            // Qtr3 is independent, and the exam statement is nested under a
                            // positive Qtr4 for both schemes.
                            case 3:
                                if (GradeQtr3Final > 0)
                                {
                                    colsQtr3 = colsQtr3 + "UPDATE " + schedule_grades_table + " SET Qtr3Grade = " + GradeQtr3Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Qtr3Grade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                if (GradeQtr4Final > 0)
                                {
                                    colsQtr4 = colsQtr4 + "UPDATE " + schedule_grades_table + " SET Qtr4Grade = " + GradeQtr4Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Qtr4Grade NOT IN (17,31)EndOfUpdateSQL";
                                    if (GradeExamFinal > 0)
                                    {
                                        colsExam = colsExam + "UPDATE " + schedule_grades_table + " SET ExamGrade = " + GradeExamFinal.ToString() + " , TermComment = " +
                                           GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                           "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                           " AND StuRefNum = " + stuRefNum.ToString() +
                                           " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                           sectionID.ToString() + " AND ExamGrade NOT IN (17,31)EndOfUpdateSQL";
                                    }
                                }
                                // YearGrade for scheme 3 regardless of the quarter marks, as in
                                // the default path.
                                if (GradingSchemeID == 3)
                                {  // Senior B(2 Marking Terms, 16 weeks, YEAR Credit applicable) 
                                    if (GradeYearFinal > 0)
                                    {
                                        colsYear = colsYear + "UPDATE " + schedule_grades_table + " SET YearGrade = " + GradeYearFinal.ToString() + " , TermComment = " +
                                           GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                           "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                           " AND StuRefNum = " + stuRefNum.ToString() +
                                           " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                           sectionID.ToString() + " AND YearGrade NOT IN (17,31)EndOfUpdateSQL";
                                    }
                                }
                                break;
                            default:
                                break;
                        }
                        break;
                    // Mirrors default-path schemes 5 and 6: Hex and semester statements per half,
                    // the exam under the semester mark (first half for scheme 6 only), and
                    // YearGrade for scheme 5.
                    case 5: // Group 6(4 Marking Terms, 8 week, YEAR Credit applicable)
                        goto case 6;
                    case 6: //Group 5(4 Marking Terms, 8 week, YEAR Credit applicable)
                        switch (TermCode)
                        {
                            // Up to five statements can come from this branch for one row: Hex1,
                            // Hex2, Hex3, Sem1 and the exam.
                            case 2:
                                if (GradeHex1Final > 0)
                                {
                                    colsHex1 = colsHex1 + "UPDATE " + schedule_grades_table + " SET Hex1Grade = " + GradeHex1Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Hex1Grade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                if (GradeHex2Final > 0)
                                {
                                    colsHex2 = colsHex2 + "UPDATE " + schedule_grades_table + " SET Hex2Grade = " + GradeHex2Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Hex2Grade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                if (GradeHex3Final > 0)
                                {
                                    colsHex3 = colsHex3 + "UPDATE " + schedule_grades_table + " SET Hex3Grade = " + GradeHex3Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Hex3Grade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                if (GradeSem1Final > 0)
                                {
                                    colsSem1 = colsSem1 + "UPDATE " + schedule_grades_table + " SET Sem1Grade = " + GradeSem1Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Sem1Grade NOT IN (17,31)EndOfUpdateSQL";
                                    // The exam statement exists in the first half only for scheme
                                    // 6 and only after a positive Sem1.
                                    if (GradingSchemeID == 6)
                                    {  //Group 5(4 Marking Terms, 8 week, YEAR Credit applicable)
                                        if (GradeExamFinal > 0)
                                        {
                                            colsExam = colsExam + "UPDATE " + schedule_grades_table + " SET ExamGrade = " + GradeExamFinal.ToString() + " , TermComment = " +
                                               GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                               "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                               " AND StuRefNum = " + stuRefNum.ToString() +
                                               " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                               sectionID.ToString() + " AND ExamGrade NOT IN (17,31)EndOfUpdateSQL";
                                        }
                                    }
                                }
                                break;
                            // Second half: Hex4 to Hex6 and Sem2, with the exam nested under Sem2
                            // for both schemes.
                            case 3:
                                if (GradeHex4Final > 0)
                                {
                                    colsHex4 = colsHex4 + "UPDATE " + schedule_grades_table + " SET Hex4Grade = " + GradeHex4Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Hex4Grade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                if (GradeHex5Final > 0)
                                {
                                    colsHex5 = colsHex5 + "UPDATE " + schedule_grades_table + " SET Hex5Grade = " + GradeHex5Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Hex5Grade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                if (GradeHex6Final > 0)
                                {
                                    colsHex6 = colsHex6 + "UPDATE " + schedule_grades_table + " SET Hex6Grade = " + GradeHex6Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Hex6Grade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                if (GradeSem2Final > 0)
                                {
                                    colsSem2 = colsSem2 + "UPDATE " + schedule_grades_table + " SET Sem2Grade = " + GradeSem2Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Sem2Grade NOT IN (17,31)EndOfUpdateSQL";
                                    if (GradeExamFinal > 0)
                                    {
                                        colsExam = colsExam + "UPDATE " + schedule_grades_table + " SET ExamGrade = " + GradeExamFinal.ToString() + " , TermComment = " +
                                           GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                           "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                           " AND StuRefNum = " + stuRefNum.ToString() +
                                           " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                           sectionID.ToString() + " AND ExamGrade NOT IN (17,31)EndOfUpdateSQL";
                                    }
                                }
                                // YearGrade statement for scheme 5 only, built whether or not the
                                // Hex and Sem2 marks were positive.
                                if (GradingSchemeID == 5)
                                { //Group 6(4 Marking Terms, 8 week, YEAR Credit applicable)
                                    if (GradeYearFinal > 0)
                                    {
                                        colsYear = colsYear + "UPDATE " + schedule_grades_table + " SET YearGrade = " + GradeYearFinal.ToString() + " , TermComment = " +
                                           GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                           "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                           " AND StuRefNum = " + stuRefNum.ToString() +
                                           " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                           sectionID.ToString() + " AND YearGrade NOT IN (17,31)EndOfUpdateSQL";
                                    }
                                }
                                break;
                            default:
                                break;
                        }
                        break;
                    // Mirrors default-path schemes 7 and 8: Hex statements only, the exam under
                    // Hex3 (scheme 8) or Hex6 (both), and YearGrade for scheme 7.
                    case 7:  // Group 8(3 Marking Terms, 8 week, YEAR Credit applicable)
                        goto case 8;
                    case 8:  // Group 7(3 Marking Terms, 8 week, YEAR Credit applicable)
                        switch (TermCode)
                        {
                            // Hex1 and Hex2 are independent. The exam depends on a positive Hex3
                            // and on scheme 8.
                            case 2:
                                if (GradeHex1Final > 0)
                                {
                                    colsHex1 = colsHex1 + "UPDATE " + schedule_grades_table + " SET Hex1Grade = " + GradeHex1Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Hex1Grade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                if (GradeHex2Final > 0)
                                {
                                    colsHex2 = colsHex2 + "UPDATE " + schedule_grades_table + " SET Hex2Grade = " + GradeHex2Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Hex2Grade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                if (GradeHex3Final > 0)
                                {
                                    colsHex3 = colsHex3 + "UPDATE " + schedule_grades_table + " SET Hex3Grade = " + GradeHex3Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Hex3Grade NOT IN (17,31)EndOfUpdateSQL";
                                    if (GradingSchemeID == 8)
                                    {  // Group 7(3 Marking Terms, 8 week, YEAR Credit applicable)
                                        if (GradeExamFinal > 0)
                                        {
                                            colsExam = colsExam + "UPDATE " + schedule_grades_table + " SET ExamGrade = " + GradeExamFinal.ToString() + " , TermComment = " +
                                               GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                               "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                               " AND StuRefNum = " + stuRefNum.ToString() +
                                               " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                               sectionID.ToString() + " AND ExamGrade NOT IN (17,31)EndOfUpdateSQL";
                                        }
                                    }
                                }
                                break;
                            // Hex4 and Hex5 are independent, and the exam follows a positive Hex6
                            // for both schemes.
                            case 3:
                                if (GradeHex4Final > 0)
                                {
                                    colsHex4 = colsHex4 + "UPDATE " + schedule_grades_table + " SET Hex4Grade = " + GradeHex4Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Hex4Grade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                if (GradeHex5Final > 0)
                                {
                                    colsHex5 = colsHex5 + "UPDATE " + schedule_grades_table + " SET Hex5Grade = " + GradeHex5Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Hex5Grade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                if (GradeHex6Final > 0)
                                {
                                    colsHex6 = colsHex6 + "UPDATE " + schedule_grades_table + " SET Hex6Grade = " + GradeHex6Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Hex6Grade NOT IN (17,31)EndOfUpdateSQL";
                                    if (GradeExamFinal > 0)
                                    {
                                        colsExam = colsExam + "UPDATE " + schedule_grades_table + " SET ExamGrade = " + GradeExamFinal.ToString() + " , TermComment = " +
                                           GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                           "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                           " AND StuRefNum = " + stuRefNum.ToString() +
                                           " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                           sectionID.ToString() + " AND ExamGrade NOT IN (17,31)EndOfUpdateSQL";
                                    }
                                }
                                // YearGrade statement for scheme 7, independent of the Hex marks.
                                if (GradingSchemeID == 7)
                                {  // Group 8(3 Marking Terms, 8 week, YEAR Credit applicable)
                                    if (GradeYearFinal > 0)
                                    {
                                        colsYear = colsYear + "UPDATE " + schedule_grades_table + " SET YearGrade = " + GradeYearFinal.ToString() + " , TermComment = " +
                                           GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                           "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                           " AND StuRefNum = " + stuRefNum.ToString() +
                                           " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                           sectionID.ToString() + " AND YearGrade NOT IN (17,31)EndOfUpdateSQL";
                                    }
                                }
                                break;
                            default:
                                break;
                        }
                        break;
                    // Mirrors default-path schemes 9 and 10. Only semester statements are built,
                    // and in TermCode 2 the exam depends on GradingSchemeID equalling the constant
                    // TRI3.
                    case 9:  // Senior C(2 Marking Terms, 8 week, YEAR Credit applicable)
                        goto case 10;
                    case 10: //Junior C(2 Marking Terms, 8 week, YEAR Credit applicable) 
                        switch (TermCode)
                        {
                            // The Sem1 statement and the TRI3-gated exam statement are built
                            // independently of each other.
                            case 2:
                                if (GradeSem1Final > 0)
                                {
                                    colsSem1 = colsSem1 + "UPDATE " + schedule_grades_table + " SET Sem1Grade = " + GradeSem1Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Sem1Grade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                if (GradingSchemeID == TRI3)
                                { // Marking Period Test 3
                                    if (GradeExamFinal > 0)
                                    {
                                        colsExam = colsExam + "UPDATE " + schedule_grades_table + " SET ExamGrade = " + GradeExamFinal.ToString() + " , TermComment = " +
                                           GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                           "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                           " AND StuRefNum = " + stuRefNum.ToString() +
                                           " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                           sectionID.ToString() + " AND ExamGrade NOT IN (17,31)EndOfUpdateSQL";
                                    }
                                }
                                break;
                            // In TermCode 3 the exam statement is built whenever the exam is
                            // positive, even with Sem2 at 0, and YearGrade follows for scheme 9.
                            case 3:
                                if (GradeSem2Final > 0)
                                {
                                    colsSem2 = colsSem2 + "UPDATE " + schedule_grades_table + " SET Sem2Grade = " + GradeSem2Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Sem2Grade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                if (GradeExamFinal > 0)
                                {
                                    colsExam = colsExam + "UPDATE " + schedule_grades_table + " SET ExamGrade = " + GradeExamFinal.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND ExamGrade NOT IN (17,31)EndOfUpdateSQL";
                                }

                                if (GradingSchemeID == 9)
                                { // Senior C(2 Marking Terms, 8 week, YEAR Credit applicable)
                                    if (GradeYearFinal > 0)
                                    {
                                        colsYear = colsYear + "UPDATE " + schedule_grades_table + " SET YearGrade = " + GradeYearFinal.ToString() + " , TermComment = " +
                                           GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                           "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                           " AND StuRefNum = " + stuRefNum.ToString() +
                                           " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                           sectionID.ToString() + " AND YearGrade NOT IN (17,31)EndOfUpdateSQL";
                                    }
                                }
                                break;
                            default:
                                break;
                        }
                        break;
                    // Mirrors default-path scheme 11: exam and year statements whatever the
                    // TermCode.
                    case 11:  // Exam only
                        if (GradeExamFinal > 0)
                        {
                            colsExam = colsExam + "UPDATE " + schedule_grades_table + " SET ExamGrade = " + GradeExamFinal.ToString() + " , TermComment = " +
                               GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                               "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                               " AND StuRefNum = " + stuRefNum.ToString() +
                               " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                               sectionID.ToString() + " AND ExamGrade NOT IN (17,31)EndOfUpdateSQL";
                        }
                        if (GradeYearFinal > 0)
                        {
                            colsYear = colsYear + "UPDATE " + schedule_grades_table + " SET YearGrade = " + GradeYearFinal.ToString() + " , TermComment = " +
                               GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                               "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                               " AND StuRefNum = " + stuRefNum.ToString() +
                               " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                               sectionID.ToString() + " AND YearGrade NOT IN (17,31)EndOfUpdateSQL";
                        }
                        break;
                    // Mirrors default-path scheme 12: quarters independent, the exam under the
                    // semester mark in both terms, no YearGrade.
                    case 12:
                        switch (TermCode)
                        {
                            // Up to four statements per row in this term: Qtr1, Qtr2, Sem1 and an
                            // exam nested under Sem1.
                            case 2:
                                if (GradeQtr1Final > 0)
                                {
                                    colsQtr1 = colsQtr1 + "UPDATE " + schedule_grades_table + " SET Qtr1Grade = " + GradeQtr1Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Qtr1Grade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                if (GradeQtr2Final > 0)
                                {
                                    colsQtr2 = colsQtr2 + "UPDATE " + schedule_grades_table + " SET Qtr2Grade = " + GradeQtr2Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Qtr2Grade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                if (GradeSem1Final > 0)
                                {
                                    colsSem1 = colsSem1 + "UPDATE " + schedule_grades_table + " SET Sem1Grade = " + GradeSem1Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Sem1Grade NOT IN (17,31)EndOfUpdateSQL";
                                    if (GradeExamFinal > 0)
                                    {
                                        colsExam = colsExam + "UPDATE " + schedule_grades_table + " SET ExamGrade = " + GradeExamFinal.ToString() + " , TermComment = " +
                                           GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                           "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                           " AND StuRefNum = " + stuRefNum.ToString() +
                                           " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                           sectionID.ToString() + " AND ExamGrade NOT IN (17,31)EndOfUpdateSQL";
                                    }
                                }
                                break;
                            // Second half: Qtr3 and Qtr4, plus Sem2 with its nested exam.
                            case 3:
                                if (GradeQtr3Final > 0)
                                {
                                    colsQtr3 = colsQtr3 + "UPDATE " + schedule_grades_table + " SET Qtr3Grade = " + GradeQtr3Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Qtr3Grade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                if (GradeQtr4Final > 0)
                                {
                                    colsQtr4 = colsQtr4 + "UPDATE " + schedule_grades_table + " SET Qtr4Grade = " + GradeQtr4Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Qtr4Grade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                if (GradeSem2Final > 0)
                                {
                                    colsSem2 = colsSem2 + "UPDATE " + schedule_grades_table + " SET Sem2Grade = " + GradeSem2Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Sem2Grade NOT IN (17,31)EndOfUpdateSQL";
                                    if (GradeExamFinal > 0)
                                    {
                                        colsExam = colsExam + "UPDATE " + schedule_grades_table + " SET ExamGrade = " + GradeExamFinal.ToString() + " , TermComment = " +
                                           GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                           "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                           " AND StuRefNum = " + stuRefNum.ToString() +
                                           " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                           sectionID.ToString() + " AND ExamGrade NOT IN (17,31)EndOfUpdateSQL";
                                    }
                                }
                                break;
                            default:
                                break;
                        }
                        break;
                    // Mirrors default-path scheme 13: quarter statements, with the exam under Qtr2
                    // or Qtr4.
                    case 13:
                        switch (TermCode)
                        {
                            // Example: Qtr2 0 and Exam 85 produce no exam statement, because it is
                            // built only inside the positive-Qtr2 block.
                            case 2:
                                if (GradeQtr1Final > 0)
                                {
                                    colsQtr1 = colsQtr1 + "UPDATE " + schedule_grades_table + " SET Qtr1Grade = " + GradeQtr1Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Qtr1Grade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                if (GradeQtr2Final > 0)
                                {
                                    colsQtr2 = colsQtr2 + "UPDATE " + schedule_grades_table + " SET Qtr2Grade = " + GradeQtr2Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Qtr2Grade NOT IN (17,31)EndOfUpdateSQL";
                                    if (GradeExamFinal > 0)
                                    {
                                        colsExam = colsExam + "UPDATE " + schedule_grades_table + " SET ExamGrade = " + GradeExamFinal.ToString() + " , TermComment = " +
                                           GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                           "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                           " AND StuRefNum = " + stuRefNum.ToString() +
                                           " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                           sectionID.ToString() + " AND ExamGrade NOT IN (17,31)EndOfUpdateSQL";
                                    }
                                }
                                break;
                            // Qtr3 is independent, and the exam statement is built only after a
                            // positive Qtr4.
                            case 3:
                                if (GradeQtr3Final > 0)
                                {
                                    colsQtr3 = colsQtr3 + "UPDATE " + schedule_grades_table + " SET Qtr3Grade = " + GradeQtr3Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Qtr3Grade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                if (GradeQtr4Final > 0)
                                {
                                    colsQtr4 = colsQtr4 + "UPDATE " + schedule_grades_table + " SET Qtr4Grade = " + GradeQtr4Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Qtr4Grade NOT IN (17,31)EndOfUpdateSQL";
                                    if (GradeExamFinal > 0)
                                    {
                                        colsExam = colsExam + "UPDATE " + schedule_grades_table + " SET ExamGrade = " + GradeExamFinal.ToString() + " , TermComment = " +
                                           GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                           "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                           " AND StuRefNum = " + stuRefNum.ToString() +
                                           " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                           sectionID.ToString() + " AND ExamGrade NOT IN (17,31)EndOfUpdateSQL";
                                    }
                                }
                                break;
                            default:
                                break;
                        }
                        break;
                    // Mirrors default-path scheme 14: three Hex marks plus a semester mark per
                    // half, with the exam under the semester mark.
                    case 14:
                        switch (TermCode)
                        {
                            // Example: Hex1 72, Hex2 74, Hex3 0, Sem1 73 and Exam 70 yield four
                            // statements: Hex1, Hex2, Sem1 and the exam.
                            case 2:
                                if (GradeHex1Final > 0)
                                {
                                    colsHex1 = colsHex1 + "UPDATE " + schedule_grades_table + " SET Hex1Grade = " + GradeHex1Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Hex1Grade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                if (GradeHex2Final > 0)
                                {
                                    colsHex2 = colsHex2 + "UPDATE " + schedule_grades_table + " SET Hex2Grade = " + GradeHex2Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Hex2Grade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                if (GradeHex3Final > 0)
                                {
                                    colsHex3 = colsHex3 + "UPDATE " + schedule_grades_table + " SET Hex3Grade = " + GradeHex3Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Hex3Grade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                if (GradeSem1Final > 0)
                                {
                                    colsSem1 = colsSem1 + "UPDATE " + schedule_grades_table + " SET Sem1Grade = " + GradeSem1Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Sem1Grade NOT IN (17,31)EndOfUpdateSQL";
                                    if (GradeExamFinal > 0)
                                    {
                                        colsExam = colsExam + "UPDATE " + schedule_grades_table + " SET ExamGrade = " + GradeExamFinal.ToString() + " , TermComment = " +
                                           GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                           "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                           " AND StuRefNum = " + stuRefNum.ToString() +
                                           " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                           sectionID.ToString() + " AND ExamGrade NOT IN (17,31)EndOfUpdateSQL";
                                    }
                                }
                                break;
                            // Second half: Hex4 to Hex6 independent, and Sem2 with its nested
                            // exam.
                            case 3:
                                if (GradeHex4Final > 0)
                                {
                                    colsHex4 = colsHex4 + "UPDATE " + schedule_grades_table + " SET Hex4Grade = " + GradeHex4Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Hex4Grade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                if (GradeHex5Final > 0)
                                {
                                    colsHex5 = colsHex5 + "UPDATE " + schedule_grades_table + " SET Hex5Grade = " + GradeHex5Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Hex5Grade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                if (GradeHex6Final > 0)
                                {
                                    colsHex6 = colsHex6 + "UPDATE " + schedule_grades_table + " SET Hex6Grade = " + GradeHex6Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Hex6Grade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                if (GradeSem2Final > 0)
                                {
                                    colsSem2 = colsSem2 + "UPDATE " + schedule_grades_table + " SET Sem2Grade = " + GradeSem2Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Sem2Grade NOT IN (17,31)EndOfUpdateSQL";
                                    if (GradeExamFinal > 0)
                                    {
                                        colsExam = colsExam + "UPDATE " + schedule_grades_table + " SET ExamGrade = " + GradeExamFinal.ToString() + " , TermComment = " +
                                           GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                           "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                           " AND StuRefNum = " + stuRefNum.ToString() +
                                           " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                           sectionID.ToString() + " AND ExamGrade NOT IN (17,31)EndOfUpdateSQL";
                                    }
                                }
                                break;
                            default:
                                break;
                        }
                        break;
                    // Mirrors default-path scheme 15: the exam statement is built only under a
                    // positive Hex3 or Hex6.
                    case 15:
                        switch (TermCode)
                        {
                            // Hex1 and Hex2 never influence the exam; only Hex3 does.
                            case 2:
                                if (GradeHex1Final > 0)
                                {
                                    colsHex1 = colsHex1 + "UPDATE " + schedule_grades_table + " SET Hex1Grade = " + GradeHex1Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Hex1Grade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                if (GradeHex2Final > 0)
                                {
                                    colsHex2 = colsHex2 + "UPDATE " + schedule_grades_table + " SET Hex2Grade = " + GradeHex2Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Hex2Grade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                if (GradeHex3Final > 0)
                                {
                                    colsHex3 = colsHex3 + "UPDATE " + schedule_grades_table + " SET Hex3Grade = " + GradeHex3Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Hex3Grade NOT IN (17,31)EndOfUpdateSQL";
                                    if (GradeExamFinal > 0)
                                    {
                                        colsExam = colsExam + "UPDATE " + schedule_grades_table + " SET ExamGrade = " + GradeExamFinal.ToString() + " , TermComment = " +
                                           GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                           "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                           " AND StuRefNum = " + stuRefNum.ToString() +
                                           " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                           sectionID.ToString() + " AND ExamGrade NOT IN (17,31)EndOfUpdateSQL";
                                    }
                                }
                                break;
                            // Hex4 and Hex5 are independent, and the exam follows Hex6.
                            case 3:
                                if (GradeHex4Final > 0)
                                {
                                    colsHex4 = colsHex4 + "UPDATE " + schedule_grades_table + " SET Hex4Grade = " + GradeHex4Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Hex4Grade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                if (GradeHex5Final > 0)
                                {
                                    colsHex5 = colsHex5 + "UPDATE " + schedule_grades_table + " SET Hex5Grade = " + GradeHex5Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Hex5Grade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                if (GradeHex6Final > 0)
                                {
                                    colsHex6 = colsHex6 + "UPDATE " + schedule_grades_table + " SET Hex6Grade = " + GradeHex6Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Hex6Grade NOT IN (17,31)EndOfUpdateSQL";
                                    if (GradeExamFinal > 0)
                                    {
                                        colsExam = colsExam + "UPDATE " + schedule_grades_table + " SET ExamGrade = " + GradeExamFinal.ToString() + " , TermComment = " +
                                           GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                           "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                           " AND StuRefNum = " + stuRefNum.ToString() +
                                           " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                           sectionID.ToString() + " AND ExamGrade NOT IN (17,31)EndOfUpdateSQL";
                                    }
                                }
                                break;
                            default:
                                break;
                        }
                        break;
                    // Mirrors default-path scheme 16: the semester and exam statements are built
                    // independently in both terms.
                    case 16:
                        switch (TermCode)
                        {
                            // The Sem1 and exam statements are separate, so either can exist
                            // alone.
                            case 2:
                                if (GradeSem1Final > 0)
                                {
                                    colsSem1 = colsSem1 + "UPDATE " + schedule_grades_table + " SET Sem1Grade = " + GradeSem1Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Sem1Grade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                if (GradeExamFinal > 0)
                                {
                                    colsExam = colsExam + "UPDATE " + schedule_grades_table + " SET ExamGrade = " + GradeExamFinal.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND ExamGrade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                break;
                            // Sem2 and the exam are separate in the second half too.
                            case 3:
                                if (GradeSem2Final > 0)
                                {
                                    colsSem2 = colsSem2 + "UPDATE " + schedule_grades_table + " SET Sem2Grade = " + GradeSem2Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Sem2Grade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                if (GradeExamFinal > 0)
                                {
                                    colsExam = colsExam + "UPDATE " + schedule_grades_table + " SET ExamGrade = " + GradeExamFinal.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND ExamGrade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                break;
                            default:
                                break;
                        }
                        break;
                    #endregion

                    #region below are Group 9 = True/False grading for quarterly courses (just one qtr-by-qtr mark each)
                    // Mirrors default-path scheme 17: one quarter statement per TermCode 4 to 7,
                    // plus an independent exam statement.
                    case 17:
                        switch (TermCode)
                        {
                            // Code 4 touches only Qtr1Grade and, if positive, ExamGrade.
                            case 4:
                                if (GradeQtr1Final > 0)
                                {
                                    colsQtr1 = colsQtr1 + "UPDATE " + schedule_grades_table + " SET Qtr1Grade = " + GradeQtr1Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Qtr1Grade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                if (GradeExamFinal > 0)
                                {
                                    colsExam = colsExam + "UPDATE " + schedule_grades_table + " SET ExamGrade = " + GradeExamFinal.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND ExamGrade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                break;
                            // Code 5 touches only Qtr2Grade and the exam.
                            case 5:
                                if (GradeQtr2Final > 0)
                                {
                                    colsQtr2 = colsQtr2 + "UPDATE " + schedule_grades_table + " SET Qtr2Grade = " + GradeQtr2Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Qtr2Grade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                if (GradeExamFinal > 0)
                                {
                                    colsExam = colsExam + "UPDATE " + schedule_grades_table + " SET ExamGrade = " + GradeExamFinal.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND ExamGrade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                break;
                            // Code 6 touches only Qtr3Grade and the exam.
                            case 6:
                                if (GradeQtr3Final > 0)
                                {
                                    colsQtr3 = colsQtr3 + "UPDATE " + schedule_grades_table + " SET Qtr3Grade = " + GradeQtr3Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Qtr3Grade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                if (GradeExamFinal > 0)
                                {
                                    colsExam = colsExam + "UPDATE " + schedule_grades_table + " SET ExamGrade = " + GradeExamFinal.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND ExamGrade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                break;
                            // Code 7 touches only Qtr4Grade and the exam.
                            case 7:
                                if (GradeQtr4Final > 0)
                                {
                                    colsQtr4 = colsQtr4 + "UPDATE " + schedule_grades_table + " SET Qtr4Grade = " + GradeQtr4Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Qtr4Grade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                if (GradeExamFinal > 0)
                                {
                                    colsExam = colsExam + "UPDATE " + schedule_grades_table + " SET ExamGrade = " + GradeExamFinal.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND ExamGrade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                break;
                            default:
                                break;
                        }
                        break;
                    #endregion

                    #region below are Group 1 = Marking Period Test grading for Trimester Midpoint courses
                    // Mirrors default-path scheme 18: per code, two Hex statements and one Tri
                    // statement, with the exam nested under the Tri mark.
                    case 18:
                        switch (TermCode)
                        {
                            // Example: Hex1 0, Hex2 66, Tri1 70 and Exam 64 give Hex2, Tri1 and
                            // exam statements.
                            case 8:
                                if (GradeHex1Final > 0)
                                {
                                    colsHex1 = colsHex1 + "UPDATE " + schedule_grades_table + " SET Hex1Grade = " + GradeHex1Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Hex1Grade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                if (GradeHex2Final > 0)
                                {
                                    colsHex2 = colsHex2 + "UPDATE " + schedule_grades_table + " SET Hex2Grade = " + GradeHex2Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Hex2Grade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                if (GradeTri1Final > 0)
                                {
                                    colsTri1 = colsTri1 + "UPDATE " + schedule_grades_table + " SET Tri1Grade = " + GradeTri1Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Tri1Grade NOT IN (17,31)EndOfUpdateSQL";
                                    if (GradeExamFinal > 0)
                                    {
                                        colsExam = colsExam + "UPDATE " + schedule_grades_table + " SET ExamGrade = " + GradeExamFinal.ToString() + " , TermComment = " +
                                           GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                           "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                           " AND StuRefNum = " + stuRefNum.ToString() +
                                           " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                           sectionID.ToString() + " AND ExamGrade NOT IN (17,31)EndOfUpdateSQL";
                                    }
                                }
                                break;
                            // Code 9: Hex3, Hex4 and Tri2, with the exam after a positive Tri2.
                            case 9:
                                if (GradeHex3Final > 0)
                                {
                                    colsHex3 = colsHex3 + "UPDATE " + schedule_grades_table + " SET Hex3Grade = " + GradeHex3Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Hex3Grade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                if (GradeHex4Final > 0)
                                {
                                    colsHex4 = colsHex4 + "UPDATE " + schedule_grades_table + " SET Hex4Grade = " + GradeHex4Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Hex4Grade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                if (GradeTri2Final > 0)
                                {
                                    colsTri2 = colsTri2 + "UPDATE " + schedule_grades_table + " SET Tri2Grade = " + GradeTri2Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Tri2Grade NOT IN (17,31)EndOfUpdateSQL";
                                    if (GradeExamFinal > 0)
                                    {
                                        colsExam = colsExam + "UPDATE " + schedule_grades_table + " SET ExamGrade = " + GradeExamFinal.ToString() + " , TermComment = " +
                                           GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                           "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                           " AND StuRefNum = " + stuRefNum.ToString() +
                                           " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                           sectionID.ToString() + " AND ExamGrade NOT IN (17,31)EndOfUpdateSQL";
                                    }
                                }
                                break;
                            // Code 10: Hex5, Hex6 and Tri3, with the exam after a positive Tri3.
                            case 10:
                                if (GradeHex5Final > 0)
                                {
                                    colsHex5 = colsHex5 + "UPDATE " + schedule_grades_table + " SET Hex5Grade = " + GradeHex5Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Hex5Grade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                if (GradeHex6Final > 0)
                                {
                                    colsHex6 = colsHex6 + "UPDATE " + schedule_grades_table + " SET Hex6Grade = " + GradeHex6Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Hex6Grade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                if (GradeTri3Final > 0)
                                {
                                    colsTri3 = colsTri3 + "UPDATE " + schedule_grades_table + " SET Tri3Grade = " + GradeTri3Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Tri3Grade NOT IN (17,31)EndOfUpdateSQL";
                                    if (GradeExamFinal > 0)
                                    {
                                        colsExam = colsExam + "UPDATE " + schedule_grades_table + " SET ExamGrade = " + GradeExamFinal.ToString() + " , TermComment = " +
                                           GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                           "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                           " AND StuRefNum = " + stuRefNum.ToString() +
                                           " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                           sectionID.ToString() + " AND ExamGrade NOT IN (17,31)EndOfUpdateSQL";
                                    }
                                }
                                break;
                            default:
                                break;
                        }
                        break;
                    #endregion

                    #region below are Group 2 = Marking Period Test grading for Trimester Final courses
                    // Mirrors default-path scheme 19: Hex pairs per code, with the exam nested
                    // under the second Hex of the pair.
                    case 19:
                        switch (TermCode)
                        {
                            // Hex1 is independent, and the exam statement depends on a positive
                            // Hex2.
                            case 8:
                                if (GradeHex1Final > 0)
                                {
                                    colsHex1 = colsHex1 + "UPDATE " + schedule_grades_table + " SET Hex1Grade = " + GradeHex1Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Hex1Grade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                if (GradeHex2Final > 0)
                                {
                                    colsHex2 = colsHex2 + "UPDATE " + schedule_grades_table + " SET Hex2Grade = " + GradeHex2Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Hex2Grade NOT IN (17,31)EndOfUpdateSQL";
                                    if (GradeExamFinal > 0)
                                    {
                                        colsExam = colsExam + "UPDATE " + schedule_grades_table + " SET ExamGrade = " + GradeExamFinal.ToString() + " , TermComment = " +
                                           GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                           "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                           " AND StuRefNum = " + stuRefNum.ToString() +
                                           " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                           sectionID.ToString() + " AND ExamGrade NOT IN (17,31)EndOfUpdateSQL";
                                    }
                                }
                                break;
                            // Hex3 is independent, and the exam depends on a positive Hex4.
                            case 9:
                                if (GradeHex3Final > 0)
                                {
                                    colsHex3 = colsHex3 + "UPDATE " + schedule_grades_table + " SET Hex3Grade = " + GradeHex3Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Hex3Grade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                if (GradeHex4Final > 0)
                                {
                                    colsHex4 = colsHex4 + "UPDATE " + schedule_grades_table + " SET Hex4Grade = " + GradeHex4Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Hex4Grade NOT IN (17,31)EndOfUpdateSQL";
                                    if (GradeExamFinal > 0)
                                    {
                                        colsExam = colsExam + "UPDATE " + schedule_grades_table + " SET ExamGrade = " + GradeExamFinal.ToString() + " , TermComment = " +
                                           GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                           "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                           " AND StuRefNum = " + stuRefNum.ToString() +
                                           " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                           sectionID.ToString() + " AND ExamGrade NOT IN (17,31)EndOfUpdateSQL";
                                    }
                                }
                                break;
                            // Hex5 is independent, and the exam depends on a positive Hex6.
                            case 10:
                                if (GradeHex5Final > 0)
                                {
                                    colsHex5 = colsHex5 + "UPDATE " + schedule_grades_table + " SET Hex5Grade = " + GradeHex5Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Hex5Grade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                if (GradeHex6Final > 0)
                                {
                                    colsHex6 = colsHex6 + "UPDATE " + schedule_grades_table + " SET Hex6Grade = " + GradeHex6Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Hex6Grade NOT IN (17,31)EndOfUpdateSQL";
                                    if (GradeExamFinal > 0)
                                    {
                                        colsExam = colsExam + "UPDATE " + schedule_grades_table + " SET ExamGrade = " + GradeExamFinal.ToString() + " , TermComment = " +
                                           GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                           "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                           " AND StuRefNum = " + stuRefNum.ToString() +
                                           " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                           sectionID.ToString() + " AND ExamGrade NOT IN (17,31)EndOfUpdateSQL";
                                    }
                                }
                                break;
                            default:
                                break;
                        }
                        break;
                    #endregion

                    #region below are Group 3 = Marking Period Test ONE ONLY grading for Trimester Exam courses   
                    // Mirrors default-path scheme 20: one Tri statement per code, with an exam
                    // statement built on its own.
                    case 20:
                        switch (TermCode)
                        {
                            // Code 8 covers Tri1, and its exam test does not look at Tri1.
                            case 8:
                                if (GradeTri1Final > 0)
                                {
                                    colsTri1 = colsTri1 + "UPDATE " + schedule_grades_table + " SET Tri1Grade = " + GradeTri1Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Tri1Grade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                if (GradeExamFinal > 0)
                                {
                                    colsExam = colsExam + "UPDATE " + schedule_grades_table + " SET ExamGrade = " + GradeExamFinal.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND ExamGrade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                break;
                            // Code 9 covers Tri2 with an independent exam.
                            case 9:
                                if (GradeTri2Final > 0)
                                {
                                    colsTri2 = colsTri2 + "UPDATE " + schedule_grades_table + " SET Tri2Grade = " + GradeTri2Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Tri2Grade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                if (GradeExamFinal > 0)
                                {
                                    colsExam = colsExam + "UPDATE " + schedule_grades_table + " SET ExamGrade = " + GradeExamFinal.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND ExamGrade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                break;
                            // Code 10 covers Tri3 with an independent exam.
                            case 10:
                                if (GradeTri3Final > 0)
                                {
                                    colsTri3 = colsTri3 + "UPDATE " + schedule_grades_table + " SET Tri3Grade = " + GradeTri3Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Tri3Grade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                if (GradeExamFinal > 0)
                                {
                                    colsExam = colsExam + "UPDATE " + schedule_grades_table + " SET ExamGrade = " + GradeExamFinal.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND ExamGrade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                break;
                            default:
                                break;
                        }
                        break;
                    #endregion

                    #region below are Group 4 = Marking Period Test grading for Freeform
                    // Mirrors default-path scheme 21: codes 11 to 16 each select one Hex column
                    // plus an independent exam statement.
                    case 21:
                        switch (TermCode)
                        {
                            // Code 11 sends Hex1 only; any other Hex value in the row is ignored
                            // for this code.
                            case 11:
                                if (GradeHex1Final > 0)
                                {
                                    colsHex1 = colsHex1 + "UPDATE " + schedule_grades_table + " SET Hex1Grade = " + GradeHex1Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Hex1Grade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                if (GradeExamFinal > 0)
                                {
                                    colsExam = colsExam + "UPDATE " + schedule_grades_table + " SET ExamGrade = " + GradeExamFinal.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND ExamGrade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                break;
                            case 12:
                                if (GradeHex2Final > 0)
                                {
                                    colsHex2 = colsHex2 + "UPDATE " + schedule_grades_table + " SET Hex2Grade = " + GradeHex2Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Hex2Grade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                if (GradeExamFinal > 0)
                                {
                                    colsExam = colsExam + "UPDATE " + schedule_grades_table + " SET ExamGrade = " + GradeExamFinal.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND ExamGrade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                break;
                            case 13:
                                if (GradeHex3Final > 0)
                                {
                                    colsHex3 = colsHex3 + "UPDATE " + schedule_grades_table + " SET Hex3Grade = " + GradeHex3Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Hex3Grade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                if (GradeExamFinal > 0)
                                {
                                    colsExam = colsExam + "UPDATE " + schedule_grades_table + " SET ExamGrade = " + GradeExamFinal.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND ExamGrade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                break;
                            case 14:
                                if (GradeHex4Final > 0)
                                {
                                    colsHex4 = colsHex4 + "UPDATE " + schedule_grades_table + " SET Hex4Grade = " + GradeHex4Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Hex4Grade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                if (GradeExamFinal > 0)
                                {
                                    colsExam = colsExam + "UPDATE " + schedule_grades_table + " SET ExamGrade = " + GradeExamFinal.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND ExamGrade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                break;
                            case 15:
                                if (GradeHex5Final > 0)
                                {
                                    colsHex5 = colsHex5 + "UPDATE " + schedule_grades_table + " SET Hex5Grade = " + GradeHex5Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Hex5Grade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                if (GradeExamFinal > 0)
                                {
                                    colsExam = colsExam + "UPDATE " + schedule_grades_table + " SET ExamGrade = " + GradeExamFinal.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND ExamGrade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                break;
                            case 16:
                                if (GradeHex6Final > 0)
                                {
                                    colsHex6 = colsHex6 + "UPDATE " + schedule_grades_table + " SET Hex6Grade = " + GradeHex6Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Hex6Grade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                if (GradeExamFinal > 0)
                                {
                                    colsExam = colsExam + "UPDATE " + schedule_grades_table + " SET ExamGrade = " + GradeExamFinal.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND ExamGrade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                break;
                            default:
                                break;
                        }
                        break;
                    #endregion

                    #region below are Group 5 ==> (Q1/2 Midterms) followed by (Sem1A, Q3/4 Midterms, Sem2B) then (Yr1) for MPH programs
                    // Mirrors default-path schemes 22 and 23. Exam statements in codes 8 and 9
                    // need a positive Tri mark and GradingSchemeID equal to QTR3EXAM. In code 10
                    // the exam needs only a positive Tri3, and YearGrade needs GradingSchemeID
                    // equal to QTR2EXAM.
                    case 22:
                        goto case 23;
                    case 23:
                        switch (TermCode)
                        {
                            // Up to four statements here: Hex1, Hex2, Tri1 and the doubly gated
                            // exam.
                            case 8:  // Q1/2 oldest midquarter #1 -- 2-quarter consolidated math, i.e. Calc
                                if (GradeHex1Final > 0)
                                {
                                    colsHex1 = colsHex1 + "UPDATE " + schedule_grades_table + " SET Hex1Grade = " + GradeHex1Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Hex1Grade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                if (GradeHex2Final > 0)
                                {
                                    colsHex2 = colsHex2 + "UPDATE " + schedule_grades_table + " SET Hex2Grade = " + GradeHex2Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Hex2Grade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                if (GradeTri1Final > 0)
                                {
                                    colsTri1 = colsTri1 + "UPDATE " + schedule_grades_table + " SET Tri1Grade = " + GradeTri1Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Tri1Grade NOT IN (17,31)EndOfUpdateSQL";
                                    // Second gate for the exam, checked only after Tri1 was
                                    // positive.
                                    if (GradingSchemeID == QTR3EXAM) // Sem1A for mph 
                                    {
                                        if (GradeExamFinal > 0)
                                        {
                                            colsExam = colsExam + "UPDATE " + schedule_grades_table + " SET ExamGrade = " + GradeExamFinal.ToString() + " , TermComment = " +
                                               GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                               "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                               " AND StuRefNum = " + stuRefNum.ToString() +
                                               " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                               sectionID.ToString() + " AND ExamGrade NOT IN (17,31)EndOfUpdateSQL";
                                        }
                                    }
                                }
                                break;
                            // Same layout as code 8 for Hex3, Hex4 and Tri2.
                            case 9: // Q3/4 middle midquarter
                                if (GradeHex3Final > 0)
                                {
                                    colsHex3 = colsHex3 + "UPDATE " + schedule_grades_table + " SET Hex3Grade = " + GradeHex3Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Hex3Grade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                if (GradeHex4Final > 0)
                                {
                                    colsHex4 = colsHex4 + "UPDATE " + schedule_grades_table + " SET Hex4Grade = " + GradeHex4Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Hex4Grade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                if (GradeTri2Final > 0)
                                {
                                    colsTri2 = colsTri2 + "UPDATE " + schedule_grades_table + " SET Tri2Grade = " + GradeTri2Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Tri2Grade NOT IN (17,31)EndOfUpdateSQL";
                                    if (GradingSchemeID == QTR3EXAM) // Sem1A for mph 
                                    {
                                        if (GradeExamFinal > 0)
                                        {
                                            colsExam = colsExam + "UPDATE " + schedule_grades_table + " SET ExamGrade = " + GradeExamFinal.ToString() + " , TermComment = " +
                                               GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                               "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                               " AND StuRefNum = " + stuRefNum.ToString() +
                                               " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                               sectionID.ToString() + " AND ExamGrade NOT IN (17,31)EndOfUpdateSQL";
                                        }
                                    }
                                }
                                break;
                            // Code 10: the exam needs only a positive Tri3, with no scheme
                            // comparison.
                            case 10:
                                if (GradeHex5Final > 0)
                                {
                                    colsHex5 = colsHex5 + "UPDATE " + schedule_grades_table + " SET Hex5Grade = " + GradeHex5Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Hex5Grade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                if (GradeHex6Final > 0)
                                {
                                    colsHex6 = colsHex6 + "UPDATE " + schedule_grades_table + " SET Hex6Grade = " + GradeHex6Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Hex6Grade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                if (GradeTri3Final > 0)
                                {
                                    colsTri3 = colsTri3 + "UPDATE " + schedule_grades_table + " SET Tri3Grade = " + GradeTri3Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Tri3Grade NOT IN (17,31)EndOfUpdateSQL";
                                    if (GradeExamFinal > 0)
                                    {
                                        colsExam = colsExam + "UPDATE " + schedule_grades_table + " SET ExamGrade = " + GradeExamFinal.ToString() + " , TermComment = " +
                                           GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                           "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                           " AND StuRefNum = " + stuRefNum.ToString() +
                                           " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                           sectionID.ToString() + " AND ExamGrade NOT IN (17,31)EndOfUpdateSQL";
                                    }
                                }
                                // Outside the Tri3 block, so a YearGrade statement can exist with
                                // Tri3 at 0.
                                if (GradingSchemeID == QTR2EXAM) // Sem2B for mph 
                                {
                                    if (GradeYearFinal > 0)
                                    {
                                        colsYear = colsYear + "UPDATE " + schedule_grades_table + " SET YearGrade = " + GradeYearFinal.ToString() + " , TermComment = " +
                                           GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                           "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                           " AND StuRefNum = " + stuRefNum.ToString() +
                                           " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                           sectionID.ToString() + " AND YearGrade NOT IN (17,31)EndOfUpdateSQL";
                                    }
                                }
                                break;
                            default:
                                break;
                        }
                        break;
                    #endregion

                    #region below are Group 6 ==> (Q3/4 Midterms) followed by (Q1/2 Midterms, Sem1A & sem2B) then (Yr1) for MPH programs
                    // Mirrors default-path schemes 24 and 25. The exam under Hex2 or Hex4 needs
                    // GradingSchemeID equal to TRI1EXAM. In code 10 the exam follows Hex6 with no
                    // scheme test, and YearGrade needs QTR4EXAM.
                    case 24:
                        goto case 25;
                    case 25:
                        switch (TermCode)
                        {
                            // Hex1 is independent. The exam is built only after a positive Hex2
                            // and a TRI1EXAM match.
                            case 8:
                                if (GradeHex1Final > 0)
                                {
                                    colsHex1 = colsHex1 + "UPDATE " + schedule_grades_table + " SET Hex1Grade = " + GradeHex1Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Hex1Grade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                if (GradeHex2Final > 0)
                                {
                                    colsHex2 = colsHex2 + "UPDATE " + schedule_grades_table + " SET Hex2Grade = " + GradeHex2Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Hex2Grade NOT IN (17,31)EndOfUpdateSQL";
                                    if (GradingSchemeID == TRI1EXAM) // Sem1A for mph
                                    {
                                        if (GradeExamFinal > 0)
                                        {
                                            colsExam = colsExam + "UPDATE " + schedule_grades_table + " SET ExamGrade = " + GradeExamFinal.ToString() + " , TermComment = " +
                                               GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                               "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                               " AND StuRefNum = " + stuRefNum.ToString() +
                                               " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                               sectionID.ToString() + " AND ExamGrade NOT IN (17,31)EndOfUpdateSQL";
                                        }
                                    }
                                }
                                break;
                            // Same gating as code 8, applied to Hex3 and Hex4.
                            case 9:
                                if (GradeHex3Final > 0)
                                {
                                    colsHex3 = colsHex3 + "UPDATE " + schedule_grades_table + " SET Hex3Grade = " + GradeHex3Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Hex3Grade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                if (GradeHex4Final > 0)
                                {
                                    colsHex4 = colsHex4 + "UPDATE " + schedule_grades_table + " SET Hex4Grade = " + GradeHex4Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Hex4Grade NOT IN (17,31)EndOfUpdateSQL";
                                    if (GradingSchemeID == TRI1EXAM) // Sem1A for mph
                                    {
                                        if (GradeExamFinal > 0)
                                        {
                                            colsExam = colsExam + "UPDATE " + schedule_grades_table + " SET ExamGrade = " + GradeExamFinal.ToString() + " , TermComment = " +
                                               GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                               "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                               " AND StuRefNum = " + stuRefNum.ToString() +
                                               " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                               sectionID.ToString() + " AND ExamGrade NOT IN (17,31)EndOfUpdateSQL";
                                        }
                                    }
                                }
                                break;
                            // Hex5 is independent, the exam follows Hex6, and YearGrade is decided
                            // separately below.
                            case 10:
                                if (GradeHex5Final > 0)
                                {
                                    colsHex5 = colsHex5 + "UPDATE " + schedule_grades_table + " SET Hex5Grade = " + GradeHex5Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Hex5Grade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                if (GradeHex6Final > 0)
                                {
                                    colsHex6 = colsHex6 + "UPDATE " + schedule_grades_table + " SET Hex6Grade = " + GradeHex6Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Hex6Grade NOT IN (17,31)EndOfUpdateSQL";
                                    if (GradeExamFinal > 0)
                                    {
                                        colsExam = colsExam + "UPDATE " + schedule_grades_table + " SET ExamGrade = " + GradeExamFinal.ToString() + " , TermComment = " +
                                           GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                           "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                           " AND StuRefNum = " + stuRefNum.ToString() +
                                           " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                           sectionID.ToString() + " AND ExamGrade NOT IN (17,31)EndOfUpdateSQL";
                                    }
                                }
                                // Independent of the Hex marks; built only when GradingSchemeID
                                // equals QTR4EXAM.
                                if (GradingSchemeID == QTR4EXAM) // Sem2B for mph
                                {
                                    if (GradeYearFinal > 0)
                                    {
                                        colsYear = colsYear + "UPDATE " + schedule_grades_table + " SET YearGrade = " + GradeYearFinal.ToString() + " , TermComment = " +
                                           GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                           "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                           " AND StuRefNum = " + stuRefNum.ToString() +
                                           " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                           sectionID.ToString() + " AND YearGrade NOT IN (17,31)EndOfUpdateSQL";
                                    }
                                }
                                break;
                            default:
                                break;
                        }
                        break;
                    #endregion

                    #region below are Group 7 ==> Sem1A or Sem2B (just T3 grade #, type code tells us if it's Sem1 or Sem2X 
                    // Mirrors default-path schemes 26 and 27. In codes 8 and 9 the exam depends on
                    // GradingSchemeID equal to TRI3EXAM and not on the Tri mark. In code 10 the
                    // exam is independent, and YearGrade needs TRI2EXAM.
                    case 26:
                        goto case 27;
                    case 27:
                        switch (TermCode)
                        {
                            // Example: Tri1 0, Exam 77 and a TRI3EXAM match still give an exam
                            // statement with no Tri1 statement.
                            case 8:
                                if (GradeTri1Final > 0)
                                {
                                    colsTri1 = colsTri1 + "UPDATE " + schedule_grades_table + " SET Tri1Grade = " + GradeTri1Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Tri1Grade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                if (GradingSchemeID == TRI3EXAM) // Sem1A or Sem2X 
                                {
                                    if (GradeExamFinal > 0)
                                    {
                                        colsExam = colsExam + "UPDATE " + schedule_grades_table + " SET ExamGrade = " + GradeExamFinal.ToString() + " , TermComment = " +
                                           GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                           "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                           " AND StuRefNum = " + stuRefNum.ToString() +
                                           " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                           sectionID.ToString() + " AND ExamGrade NOT IN (17,31)EndOfUpdateSQL";
                                    }
                                }
                                break;
                            // Same as code 8 for Tri2.
                            case 9:
                                if (GradeTri2Final > 0)
                                {
                                    colsTri2 = colsTri2 + "UPDATE " + schedule_grades_table + " SET Tri2Grade = " + GradeTri2Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Tri2Grade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                if (GradingSchemeID == TRI3EXAM) // Sem1A or Sem2X 
                                {
                                    if (GradeExamFinal > 0)
                                    {
                                        colsExam = colsExam + "UPDATE " + schedule_grades_table + " SET ExamGrade = " + GradeExamFinal.ToString() + " , TermComment = " +
                                           GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                           "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                           " AND StuRefNum = " + stuRefNum.ToString() +
                                           " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                           sectionID.ToString() + " AND ExamGrade NOT IN (17,31)EndOfUpdateSQL";
                                    }
                                }
                                break;
                            // The Tri3 and exam statements are each built on their own; only
                            // YearGrade carries a scheme test.
                            case 10:
                                if (GradeTri3Final > 0)
                                {
                                    colsTri3 = colsTri3 + "UPDATE " + schedule_grades_table + " SET Tri3Grade = " + GradeTri3Final.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND Tri3Grade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                if (GradeExamFinal > 0)
                                {
                                    colsExam = colsExam + "UPDATE " + schedule_grades_table + " SET ExamGrade = " + GradeExamFinal.ToString() + " , TermComment = " +
                                       GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                       "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                       " AND StuRefNum = " + stuRefNum.ToString() +
                                       " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                       sectionID.ToString() + " AND ExamGrade NOT IN (17,31)EndOfUpdateSQL";
                                }
                                if (GradingSchemeID == TRI2EXAM) // Sem1A or Sem2X 
                                {
                                    if (GradeYearFinal > 0)
                                    {
                                        colsYear = colsYear + "UPDATE " + schedule_grades_table + " SET YearGrade = " + GradeYearFinal.ToString() + " , TermComment = " +
                                           GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                           "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                                           " AND StuRefNum = " + stuRefNum.ToString() +
                                           " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                                           sectionID.ToString() + " AND YearGrade NOT IN (17,31)EndOfUpdateSQL";
                                    }
                                }
                                break;
                            default:
                                break;
                        }
                        break;
                    #endregion

                    #region below are Group 8 = EXAM ONLY grading for Trimester or Q1Q2S1S2 Exam courses
                    // Mirrors default-path scheme 28: exam and year statements regardless of
                    // TermCode.
                    case 28:
                        if (GradeExamFinal > 0)
                        {
                            colsExam = colsExam + "UPDATE " + schedule_grades_table + " SET ExamGrade = " + GradeExamFinal.ToString() + " , TermComment = " +
                               GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                               "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                               " AND StuRefNum = " + stuRefNum.ToString() +
                               " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                               sectionID.ToString() + " AND ExamGrade NOT IN (17,31)EndOfUpdateSQL";
                        }
                        if (GradeYearFinal > 0)
                        {
                            colsYear = colsYear + "UPDATE " + schedule_grades_table + " SET YearGrade = " + GradeYearFinal.ToString() + " , TermComment = " +
                               GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                               "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                               " AND StuRefNum = " + stuRefNum.ToString() +
                               " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                               sectionID.ToString() + " AND YearGrade NOT IN (17,31)EndOfUpdateSQL";
                        }
                        break;
                        #endregion

                    #region below are Group 9 = Summer 1Q 2S grading
                    // Mirrors default-path scheme 29: summer and exam statements regardless of
                    // TermCode.
                    case 29:
                        if (GradeSummerFinal > 0)
                        {
                            colsSummer = colsSummer + "UPDATE " + schedule_grades_table + " SET SummerGrade = " + GradeSummerFinal.ToString() + " , TermComment = " +
                               GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                               "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                               " AND StuRefNum = " + stuRefNum.ToString() +
                               " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                               sectionID.ToString() + " AND SummerGrade NOT IN (17,31)EndOfUpdateSQL";
                        }
                        if (GradeExamFinal > 0)
                        {
                            colsExam = colsExam + "UPDATE " + schedule_grades_table + " SET ExamGrade = " + GradeExamFinal.ToString() + " , TermComment = " +
                               GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                               "' , UpdateDate = NOW() WHERE AutoSequenceId = " + gradesID.ToString() +
                               " AND StuRefNum = " + stuRefNum.ToString() +
                               " AND Courses = " + courseNumber.ToString() + " AND Sections = " +
                               sectionID.ToString() + " AND ExamGrade NOT IN (17,31)EndOfUpdateSQL";
                        }
                        break;
                        #endregion
                }  // end switch
                }

                // A row reaches the UPDATE and INSERT steps only if at least one accumulator is
                // non-empty, that is, only if some mark passed its greater-than-zero test in the
                // chosen branch. Otherwise only its GradesID is recorded below.
                if (colsQtr1 != "" || colsQtr2 != "" || colsQtr3 != "" || colsQtr4 != "" || colsSem1 != "" || colsSem2 != "" ||
                    colsExam != "" || colsYear != "" || colsSummer != "" ||
                    colsTri1 != "" || colsTri2 != "" || colsTri3 != "" ||
                    colsHex1 != "" || colsHex2 != "" || colsHex3 != "" || colsHex4 != "" || colsHex5 != "" || colsHex6 != ""
                    )
                {
                    // Default path: wraps this row's SET fragments into a single UPDATE.
                    if (client_number != 1204)
                    {
                        // Every fragment starts with ", ", so this prefix yields "SET , ..."; the
                        // Replace after the loop removes that first comma.
                        string prefix1 = "UPDATE " + schedule_grades_table + " SET ";
                        // Equivalent to client_number != 3042 || GetGradeTermCommentFinal > 0.
                        // Every other client always writes TermComment, while client 3042 writes
                        // it only for a positive comment code and otherwise leaves the stored
                        // comment as it is.
                        if (client_number != 3042 || (client_number == 3042 && GetGradeTermCommentFinal > 0))
                        {
                            // Unlike the 1204 path, this WHERE has no per-column NOT IN guard, so
                            // the listed columns are set whatever they currently hold. The record
                            // is found by AutoSequenceID, StuRefNum, Courses and Sections
                            // together.
                            string suffix1 = ", TermComment = " + GetGradeTermCommentFinal.ToString() + " , UpdateUsername = '" + teacher_name +
                                "' , UpdateDate = NOW() WHERE AutoSequenceID = " + gradesID.ToString() +
                                " AND StuRefNum = " + stuRefNum.ToString() + " AND Courses = " +
                                courseNumber.ToString() + " AND Sections = " + sectionID.ToString() + "EndOfUpdateSQL";
                            // Example with table T: fragments ", Qtr1Grade = 88" and ", Sem1Grade
                            // = 85", comment 4, name X, record 501, student 9001, course 120 and
                            // section 3 give "UPDATE T SET , Qtr1Grade = 88, Sem1Grade = 85,
                            // TermComment = 4 , UpdateUsername = 'X' , UpdateDate = NOW() WHERE
                            // AutoSequenceID = 501 AND StuRefNum = 9001 AND Courses = 120 AND
                            // Sections = 3", plus the marker. The column order is fixed by this
                            // concatenation.
                            colsTeacher = prefix1 + colsQtr1 + colsQtr2 + colsQtr3 + colsQtr4 + colsSem1 + colsSem2 + colsExam + colsYear + colsSummer +
                                colsTri1 + colsTri2 + colsTri3 +
                                colsHex1 + colsHex2 + colsHex3 + colsHex4 + colsHex5 + colsHex6 + suffix1;
                        }
                        else
                        {
                            // Client 3042 with a comment code of 0 or less: the suffix omits
                            // TermComment, so the UPDATE does not overwrite the stored comment.
                            string suffix1 = ", UpdateUsername = '" + teacher_name +
                                "' , UpdateDate = NOW() WHERE AutoSequenceID = " + gradesID.ToString() +
                                " AND StuRefNum = " + stuRefNum.ToString() + " AND Courses = " +
                                courseNumber.ToString() + " AND Sections = " + sectionID.ToString() + "EndOfUpdateSQL";
                            colsTeacher = prefix1 + colsQtr1 + colsQtr2 + colsQtr3 + colsQtr4 + colsSem1 + colsSem2 + colsExam + colsYear + colsSummer +
                                colsTri1 + colsTri2 + colsTri3 +
                                colsHex1 + colsHex2 + colsHex3 + colsHex4 + colsHex5 + colsHex6 + suffix1;
                        }
                        // Appends the row's single statement; its trailing marker keeps it
                        // separable from the next row's statement.
                        updateString = updateString + colsTeacher;
                    }
                    else
                    {
                        // 1204 path: each accumulator already holds complete, marker-terminated
                        // statements, so they are appended back to back in this column order, not
                        // in the order the branches built them.
                        updateString = updateString + colsQtr1 + colsQtr2 + colsQtr3 + colsQtr4 + colsSem1 + colsSem2 + colsExam + colsYear + colsSummer +
                                colsTri1 + colsTri2 + colsTri3 +
                                colsHex1 + colsHex2 + colsHex3 + colsHex4 + colsHex5 + colsHex6;
                    }
                    // One acceptance row per record that sent at least one mark. TeacherName is
                    // quoted here, and the dates arrive already quoted or as NULL; the numeric ids
                    // go in bare. On a duplicate key only UpdateDate is refreshed, so the existing
                    // row keeps its teacher, dates and description. The table decides which
                    // columns form that key.
                    insertString = insertString + "INSERT INTO " + incoming_grades_table +
                       " (GradesID, TeacherNumber, TeacherName, StuRefNum, CourseNumber, SectionID, IsGradesMidterm, AcceptanceFromDate, AcceptanceToDate, AcceptanceGradesDescription, UpdateDate) " +
                       "VALUES (" + gradesID.ToString() + ", " + teacherNumber.ToString() + ", '" + teacherName + "', " + stuRefNum.ToString() + ", " +
                       courseNumber.ToString() + ", " + sectionID.ToString() + ", " + mid_term_marks.ToString() + ", " + FromDate + ", " + ToDate + ", " + acceptanceGrades +
                       ", NOW()) ON DUPLICATE KEY UPDATE UpdateDate = NOW()EndOfInsertSQL";
                }
                // Appended for every row, including a row that sent nothing.
                nextGradesID = nextGradesID + gradesID.ToString() + ",";
            }  // end for idx

            // False only when dt_grades was empty, in which case no SQL at all is run.
            if (nextGradesID != "")
            {
                // Removes the comma left after SET by the first default-path fragment, so "UPDATE
                // T SET , Qtr1Grade = 88" becomes "UPDATE T SET Qtr1Grade = 88". The 1204
                // statements contain "SET Qtr1Grade" with no comma and are unaffected.
                updateString = updateString.Replace("SET , ", "SET ");
                // Empty exactly when no row sent a mark, and then insertString is empty too, since
                // both grow under the same check. In that case no UPDATE batch and no SIF event is
                // produced.
                if (updateString != "")
                {
                    string pUpdateStmt = "";
                    // Every statement ends with the marker, so splitting leaves a final element
                    // holding only what followed the last marker, which is an empty string. The
                    // loop below stops at Length - 1 to skip it. For "A<marker>B<marker>" the
                    // array is A, B and an empty string.
                    string[] fullUpdateList = updateString.Split(new string[] { "EndOfUpdateSQL" }, StringSplitOptions.None);
                    // Counts the statements in the current batch; it is reset each time a batch is
                    // sent.
                    int insertCounter = 0;
                    for (int p = 0; p < fullUpdateList.Length - 1; p++)
                    {
                        // Each statement is terminated with a semicolon, so one batch string holds
                        // several statements sent in one call.
                        pUpdateStmt += fullUpdateList[p] + ";";
                        insertCounter += 1;
                        // Flushes every 500 statements to bound the size of each batch string.
                        // Example: 1201 statements run as batches of 500 and 500 here, and the
                        // remaining 201 are sent after the loop.
                        if (insertCounter >= 500 && pUpdateStmt != "") {
                            // Runs the accumulated batch through RunNonQueryTransaction on the
                            // caller's connection; the two lines that follow start a fresh batch.
                            SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(pUpdateStmt, myConnection);
                            pUpdateStmt = "";
                            insertCounter = 0;
                        }
                    }
                    // Sends the final partial batch. When the count is an exact multiple of 500,
                    // the counter is 0 here and nothing more is sent.
                    if (insertCounter > 0 && pUpdateStmt != "")
                    {
                        SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(pUpdateStmt, myConnection);
                        pUpdateStmt = "";
                        insertCounter = 0;
                    }
                    // SIF events are published only after the updates ran, and only when
                    // IsSIFEnabledClient returns true for this year.
                    if (Lic_Specs_thread_safe.IsSIFEnabledClient(yearXXYY, myConnection))
                    {
                        // Builds a four-digit year from the third and fourth characters of
                        // yearXXYY: for "2324" that is "20" + "24", so 2024. yearXXYY must be at
                        // least four characters long, or Substring throws.
                        short YearSIF = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
                        // ToTable with distinct set to true keeps one row per unique CourseNumber,
                        // SectionID and CourseSectionTeacherNumber, so a section with 30 student
                        // rows produces one event, not 30. Every row of dt_grades feeds this step,
                        // including rows that sent no mark.
                        foreach (DataRow dr in dt_grades.AsDataView().ToTable("table", true, new string[] { "CourseNumber", "SectionID", "CourseSectionTeacherNumber" }).Rows)
                        {
                            // One CHANGE event per distinct section and teacher, with building and
                            // year passed as strings; the description ends with course and section
                            // joined by a colon.
                            GalmeNia.Common_thread_safe.Insert_SIF_Course_Section_Event(dr["CourseNumber"].ToString(), dr["SectionID"].ToString(), dbBldgNum.ToString(), YearSIF.ToString(), "CHANGE", "PublishSectionMarkInfo", "A",
                            "Course Section Marks/Grades Accepted by Office" + dr["CourseNumber"].ToString() + ":" + dr["SectionID"].ToString(), myConnection, dr["CourseSectionTeacherNumber"].ToString());
                        }
                    }
                }
                // Inserts run only after every update batch finished without throwing. They use
                // the same split-and-batch scheme with their own marker.
                if (insertString != "")
                {
                    string pInsertStmt = "";
                    // Same layout as the update list: the last split element is the empty text
                    // after the final marker, and it is skipped.
                    string[] fullInsertList = insertString.Split(new string[] { "EndOfInsertSQL" }, StringSplitOptions.None);
                    int insertCounter = 0;
                    for (int p = 0; p < fullInsertList.Length - 1; p++)
                    {
                        pInsertStmt += fullInsertList[p] + ";";
                        insertCounter += 1;
                        // Flushes every 500 INSERT statements, as the update loop does; with 1000
                        // inserts that means two full batches and nothing left over.
                        if (insertCounter >= 500 && pInsertStmt != "")
                        {
                            SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(pInsertStmt, myConnection);
                            pInsertStmt = "";
                            insertCounter = 0;
                        }


                    }
                    // Sends the remaining partial batch of inserts, if any are left.
                    if (insertCounter > 0 && pInsertStmt != "") {
                        SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(pInsertStmt, myConnection);
                        pInsertStmt = "";
                        insertCounter = 0;
                    }
                }
            }
        } // end of method
    } // end of class
}
