/*
 * Moves imported grades from the per-building incoming-grades table into the schedule-grades
 * table, then empties the incoming table and binds a class summary to the rpt_grades repeater.
 * ImportGradebookGrades reads incoming rows joined to section, course, term and teacher. For each
 * row whose student is still in the class, it builds UPDATE text chosen by the course's grading
 * scheme and the section's term code. The statements are separated by an EndOfUpdateSQL marker,
 * split afterwards and run in batches of up to 500. Client 1204 gets one guarded UPDATE per grade
 * column, other clients one UPDATE per row, and SIF-enabled clients also queue one event per
 * distinct course and section.
 */
#pragma warning disable 1591

namespace ASP
{
    using System;
    using System.Data;
    using System.Drawing.Imaging;
    using System.Drawing.Printing;
    using System.Xml.XPath;
    using System.Web;
    using System.Web.DynamicData;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.WebControls.Expressions;
    using System.Web.UI.WebControls.Adapters;
    using System.Web.Configuration;
    using System.Web.Util;
    using Telerik.Web.UI.Upload;
    using Telerik.Web.UI;
    using AjaxControlToolkit;
    using MySql.Data.MySqlClient;
    using DorneNia;
    using PrireTia;
    using TelmeLio;
    using System.Data.SqlClient;
    using GalmeNia;
    using LanroVanAndDocuments;
    
    
    #line 48 "E:\HAC_Repository\rallelix\HAC\HAC_HomePage\tge_gradebook_entry.aspx"
    public partial class tge_gradebook_entry : global::System.Web.UI.Page {

        /// <summary>
        /// Takes no arguments and returns nothing. Its inputs are the session user, the licensed
        /// client number and the term list from GetTermCodeList; its effects are database writes
        /// plus the rpt_grades binding. The SELECT result stays in memory for the whole method
        /// because the same rows still feed the repeater summary and the SIF events after the
        /// incoming table has been emptied. A second call straight after a successful one finds no
        /// incoming rows, so it writes nothing, skips the delete and binds an empty table.
        /// </summary>
        protected void ImportGradebookGrades() {
            // PURPOSE: Move grades from the IncomingGrades table into the ScheduleGrades table
            string strAY = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
            // Courses, sections and incoming grades resolve through the year-and-building helper,
            // while teacher info and schedule grades resolve through the year-only helper, so the
            // source and target tables are named by different rules. Every name is concatenated
            // directly into the SQL text that follows, so each one must already be a usable table
            // identifier.
            string strGS = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
            string strSTA = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
            string strIncomingGrade = SqlTableDefinitions.GetYearAndBuildingNumTablename("IncomingGrades");
            // Every UPDATE built in this method targets this table. Rows are located by
            // AutoSequenceId equal to the incoming GradesID, together with student, course and
            // section, so the two tables must share that key for a row to be updated at all.
            string strSchedGrades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
            // A fixed name with no year or building part. It is joined only to supply TermCodeDesc
            // for the summary grid and to drop sections whose term code has no entry in it.
            string StaticTermsTablename = "Static_Terms";
            // The session entry must hold a CurrentUserSettings object, otherwise reading UserName
            // fails; a null UserName becomes an empty string. MySqlHelper.EscapeString escapes
            // quote characters, so the name can sit inside the single quotes of the UpdateUsername
            // assignment that every statement carries.
            string UsernameVal = MySqlHelper.EscapeString(((CurrentUserSettings)(Session["currUserObject"])).UserName ?? "");
            // The client number changes behaviour in two places: 1204 selects the per-column
            // statement form, and 3042 changes when TermComment is written in the per-row form.
            int ClientNum = PrireTia.Lic_Specs.GetClientNumAsLong();
            int UserTermCodeGroup;
            // GetTermCodeList returns the text placed verbatim inside the IN (...) filter of the
            // query, so it must be a comma-separated list of numeric term codes. Through its out
            // parameter it also sets UserTermCodeGroup, the first argument of every
            // Grades.IsTermInEnvelopeTerm gate. A grade column is written only when that gate
            // approves the term number paired with the column.
            var TermCodeList = GetTermCodeList(out UserTermCodeGroup);
            // The inner joins keep only incoming rows that match a section by course and section
            // number, a Static_Terms row and a course row. Unmatched incoming rows are never read
            // here, but the DELETE at the end still removes them. The teacher join is a LEFT JOIN,
            // so rows without a teacher survive with a null Teacher. Sections with a null or 255
            // period, a null or zero term code, or a term code outside TermCodeList are excluded.
            // Course name, period and term description feed the summary grid, not the updates.
            DataTable dtGradesForIncomingGradesUpdate = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT i.GradesID" +
                                                                                                                                                                                                                    " , t.Teacher , i.StuRefNum , i.CourseNumber" +
                                                                                                                                                                                                                    " , c.CourseName , c.GradingSchemeID , cs.TermCode , cs.Period" +
                                                                                                                                                                                                                    " , i.SectionID" +
                                                                                                                                                                                                                    " , i.ExamGradeFinal, i.YearGradeFinal" +
                                                                                                                                                                                                                    " , i.Qtr1GradeFinal, i.Qtr2GradeFinal, i.Qtr3GradeFinal, i.Qtr4GradeFinal" +
                                                                                                                                                                                                                    " , i.Sem1GradeFinal, i.Sem2GradeFinal" +
                                                                                                                                                                                                                    " , i.Tri1GradeFinal, i.Tri2GradeFinal, i.Tri3GradeFinal" +
                                                                                                                                                                                                                    " , i.Hex1GradeFinal, i.Hex2GradeFinal, i.Hex3GradeFinal, i.Hex4GradeFinal, i.Hex5GradeFinal, i.Hex6GradeFinal" +
                                                                                                                                                                                                                    " , i.SummerGradeFinal" +
                                                                                                                    " , i.FinalComment , i.MidtermComment , x.TermCodeDesc" +
                                            " , i.IsStudentStillInClass" +
                                                                                                                                                                                                                    " FROM " + strIncomingGrade + " i" +
                                                                                                                                                                                                                    " JOIN " + strGS + " cs ON cs.CourseNum = i.CourseNumber AND cs.SectionID = i.SectionID" +
                                                                                                                                                                                                                    " LEFT JOIN " + strSTA + " t ON cs.Teacher = t.TeacherNumber" +
                                                                                                                                                                                                                    " JOIN " + StaticTermsTablename + " x ON x.TermCode = cs.TermCode" +
                                                                                                                                                                                                                    " JOIN " + strAY + " c ON c.CourseNum = cs.CourseNum" +
                                                                                                                                                                                                                    " WHERE cs.TermCode IN (" + TermCodeList + ") AND cs.Period IS NOT NULL AND cs.Period <> 255 AND cs.TermCode IS NOT NULL AND cs.TermCode <> 0;");
            // Holds the SQL for all rows as one growing string. Statements are separated only by
            // the EndOfUpdateSQL marker; semicolons are added later, when the string is split into
            // batches.
            string strUpdateGradesToSchedule = "";
            // Collects every GradesID read, including rows skipped because the student left the
            // class. It is only ever compared with the empty string, and that comparison decides
            // whether the writes, the delete and the summary happen.
            string strGradesIDProcessed = "";
            // One pass over the query result. With zero rows the body never runs and both
            // accumulators stay empty, which later skips every write.
            for (int i = 0; i < dtGradesForIncomingGradesUpdate.Rows.Count; i++) {
                // Read before the still-in-class test so that skipped rows are still recorded in
                // strGradesIDProcessed at the bottom of the loop.
                int GradesID = Convert.ToInt32(dtGradesForIncomingGradesUpdate.Rows[i]["GradesID"]);
                // Rows for students no longer in the class produce no UPDATE, yet the final DELETE
                // still removes their incoming row, so their grades are not kept for a later
                // import. A null flag makes Convert.ToBoolean throw, which aborts the import
                // before any write, because nothing is executed until the loop has finished.
                if (Convert.ToBoolean(dtGradesForIncomingGradesUpdate.Rows[i]["IsStudentStillInClass"])) {
                    // Student, course and section values are copied from the joined row and,
                    // together with GradesID, form the WHERE clause of every statement built for
                    // this row.
                    long StuRefNum = Convert.ToInt64(dtGradesForIncomingGradesUpdate.Rows[i]["StuRefNum"]);
                    int CourseNum = Convert.ToInt32(dtGradesForIncomingGradesUpdate.Rows[i]["CourseNumber"]);
                    // Course and section numbers are converted to int and written into the WHERE
                    // clause as bare numbers, compared with the Courses and Sections columns of
                    // the schedule table.
                    int SectionId = Convert.ToInt32(dtGradesForIncomingGradesUpdate.Rows[i]["SectionID"]);
                    // This is the section's term code from the CourseSections join, not a column
                    // of the incoming row. For most schemes it decides which group of grade
                    // columns the row may write.
                    int TermCode = Convert.ToInt32(dtGradesForIncomingGradesUpdate.Rows[i]["TermCode"]);
                    // move grades from incoming grades table to schedule grades table
                    // examGrade is for traditional, qtr1grade and qtr2grade are for quarters, sem1grade sem2grade are semesters, tri grades are trimesters, hex (hexameter) grades are 6 weeks mini terms (also called the 1st, 2nd, 3rd, 4th, 5th, and 6th miniterms)

                    int GradingSchemesID = Convert.ToInt32(dtGradesForIncomingGradesUpdate.Rows[i]["GradingSchemeID"]);
                    // Each grade column goes through Convert.ToInt32, which throws on a database
                    // null, so the incoming table must hold a number in every grade column. Zero
                    // acts as no grade: every write requires a value greater than zero, so a zero
                    // or negative import never overwrites an existing schedule grade.
                    int NewSem1Grade = Convert.ToInt32(dtGradesForIncomingGradesUpdate.Rows[i]["Sem1GradeFinal"]);
                    int NewSem2Grade = Convert.ToInt32(dtGradesForIncomingGradesUpdate.Rows[i]["Sem2GradeFinal"]);
                    int NewQtr1Grade = Convert.ToInt32(dtGradesForIncomingGradesUpdate.Rows[i]["Qtr1GradeFinal"]);
                    int NewQtr2Grade = Convert.ToInt32(dtGradesForIncomingGradesUpdate.Rows[i]["Qtr2GradeFinal"]);
                    int NewQtr3Grade = Convert.ToInt32(dtGradesForIncomingGradesUpdate.Rows[i]["Qtr3GradeFinal"]);
                    int NewQtr4Grade = Convert.ToInt32(dtGradesForIncomingGradesUpdate.Rows[i]["Qtr4GradeFinal"]);
                    int NewTri1Grade = Convert.ToInt32(dtGradesForIncomingGradesUpdate.Rows[i]["Tri1GradeFinal"]);
                    int NewTri2Grade = Convert.ToInt32(dtGradesForIncomingGradesUpdate.Rows[i]["Tri2GradeFinal"]);
                    int NewTri3Grade = Convert.ToInt32(dtGradesForIncomingGradesUpdate.Rows[i]["Tri3GradeFinal"]);
                    int NewHex1Grade = Convert.ToInt32(dtGradesForIncomingGradesUpdate.Rows[i]["Hex1GradeFinal"]);
                    int NewHex2Grade = Convert.ToInt32(dtGradesForIncomingGradesUpdate.Rows[i]["Hex2GradeFinal"]);
                    int NewHex3Grade = Convert.ToInt32(dtGradesForIncomingGradesUpdate.Rows[i]["Hex3GradeFinal"]);
                    int NewHex4Grade = Convert.ToInt32(dtGradesForIncomingGradesUpdate.Rows[i]["Hex4GradeFinal"]);
                    int NewHex5Grade = Convert.ToInt32(dtGradesForIncomingGradesUpdate.Rows[i]["Hex5GradeFinal"]);
                    int NewHex6Grade = Convert.ToInt32(dtGradesForIncomingGradesUpdate.Rows[i]["Hex6GradeFinal"]);
                    // One exam column serves every scheme. The term number that gates it depends
                    // on the scheme and the section term code, ranging from 1 for full-year
                    // schemes to 16 for the last six-week section.
                    int NewExamGrade = Convert.ToInt32(dtGradesForIncomingGradesUpdate.Rows[i]["ExamGradeFinal"]);
                    int NewYearGrade = Convert.ToInt32(dtGradesForIncomingGradesUpdate.Rows[i]["YearGradeFinal"]);
                    // Read for every row, but only scheme 29 uses it.
                    int NewSummerGrade = Convert.ToInt32(dtGradesForIncomingGradesUpdate.Rows[i]["SummerGradeFinal"]);
                    // FinalComment is converted to an integer, so TermComment holds a numeric
                    // comment code. It is written even when zero, except in the per-row form for
                    // client 3042.
                    int NewTermComment = Convert.ToInt32(dtGradesForIncomingGradesUpdate.Rows[i]["FinalComment"]);
                    // start creating SQL update statement
                    if (ClientNum != 1204) {
                        // Per-row form for every client except 1204: one UPDATE per incoming row.
                        // Each column clause is appended with a leading comma, so the text first
                        // reads "SET , Qtr1Grade = ...", and the Replace after the loop turns "SET
                        // , " into "SET ". The audit fields are always appended, so the statement
                        // has at least one assignment even when no grade passes its tests.
                        strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET ";
                        // Grading schemes are handled in pairs that share one case body. Inside
                        // the body, a test on the exact scheme ID decides which member of the pair
                        // also takes the exam or year grade. A scheme with no case here still gets
                        // an UPDATE, but it sets only TermComment and the audit fields.
                        switch (GradingSchemesID) {
                            // Schemes 1 and 2 take quarter grades, semester grades and an exam.
                            // Scheme 2 also takes the exam from a term-code-2 section, and only
                            // scheme 1 takes the year grade, from a term-code-3 section.
                            case 1:
                            case 2:
                                // Only term codes 2 and 3 are handled for these schemes. Any other
                                // section term code matches neither case, so the statement ends up
                                // setting only the comment and audit fields.
                                switch (TermCode) {
                                    // Worked example: scheme 2, term code 2, Qtr1 85, Qtr2 0, Sem1
                                    // 88, Exam 90, every gate true. Qtr2 fails the > 0 test, so
                                    // the clauses read ", Qtr1Grade = 85, Sem1Grade = 88,
                                    // ExamGrade = 90". After the audit fields and the later
                                    // Replace, the statement reads "SET Qtr1Grade = 85, Sem1Grade
                                    // = 88, ExamGrade = 90, TermComment = ...".
                                    case 2: // quarter 1
                                        // Quarter columns Qtr1 to Qtr4 are paired with envelope
                                        // terms 4 to 7 in every scheme. A column is appended only
                                        // when its value is above zero and
                                        // Grades.IsTermInEnvelopeTerm approves its number for the
                                        // user's term code group.
                                        if ((NewQtr1Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 4)) {
                                            strUpdateGradesToSchedule += ", Qtr1Grade = " + NewQtr1Grade;   // quarter 1
                                        }
                                        // Qtr2 is also written from a term-code-2 section, so one
                                        // first-half row can fill both of its quarters.
                                        if ((NewQtr2Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 5)) {
                                            strUpdateGradesToSchedule += ", Qtr2Grade = " + NewQtr2Grade;   // quarter 2
                                        }
                                        // Sem1 is gated on term 2, the same number the first-half
                                        // exam test uses.
                                        if ((NewSem1Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 2)) {
                                            strUpdateGradesToSchedule += ", Sem1Grade = " + NewSem1Grade;
                                        }
                                        // The exam test repeats the scheme ID because schemes 1
                                        // and 2 share this body. For scheme 1, an exam value on a
                                        // term-code-2 section is ignored.
                                        if (GradingSchemesID == 2 && (NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 2)) {
                                            strUpdateGradesToSchedule += ", ExamGrade = " + NewExamGrade;   // exam grade on semester 1
                                        }
                                        break;
                                    // The second half handles quarters 3 and 4, semester 2, the
                                    // exam for both schemes and the year grade for scheme 1 only.
                                    case 3: // quarter 2
                                        // A term-code-3 section fills quarters 3 and 4 from the
                                        // same incoming row, gated on 6 and 7.
                                        if ((NewQtr3Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 6)) {
                                            strUpdateGradesToSchedule += ", Qtr3Grade = " + NewQtr3Grade;   // quarter 3
                                        }
                                        if ((NewQtr4Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 7)) {
                                            strUpdateGradesToSchedule += ", Qtr4Grade = " + NewQtr4Grade;   // quarter 4
                                        }
                                        // Sem2 pairs with term 3, as Sem1 pairs with term 2; these
                                        // two numbers also gate most half-year exams.
                                        if ((NewSem2Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 3)) {
                                            strUpdateGradesToSchedule += ", Sem2Grade = " + NewSem2Grade;
                                        }
                                        // There is no scheme test here, so both schemes 1 and 2
                                        // write the exam from a term-code-3 section. Scheme 2 can
                                        // therefore receive an exam from a section in either half,
                                        // while scheme 1 receives one only from the second half.
                                        if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 3)) {
                                            strUpdateGradesToSchedule += ", ExamGrade = " + NewExamGrade;   // exam grade on semester 2
                                        }
                                        // The year grade is gated on term 1 rather than on a
                                        // half-year number, and it is written only for scheme 1.
                                        if (GradingSchemesID == 1 && (NewYearGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 1)) {
                                            strUpdateGradesToSchedule += ", YearGrade = " + NewYearGrade;
                                        }
                                        break;
                                }
                                break;
                            // Schemes 3 and 4 mirror 1 and 2 without any semester columns:
                            // quarters only. Scheme 4 takes an exam in the first half, and scheme
                            // 3 takes the year grade in the second.
                            case 3:
                            case 4:
                                // Only the half-year term codes 2 and 3 are recognised for this
                                // pair.
                                switch (TermCode) {
                                    case 2: // quarter 1
                                        // Trace for scheme 3, term code 2, Qtr1 0, Qtr2 77, Exam
                                        // 80. Qtr1 is skipped by the > 0 test, Qtr2 is added if
                                        // term 5 is approved, and the exam is ignored because the
                                        // scheme is not 4. The result is ", Qtr2Grade = 77".
                                        if (NewQtr1Grade > 0 && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 4)) {
                                            strUpdateGradesToSchedule += ", Qtr1Grade = " + NewQtr1Grade;   // quarter 1
                                        }
                                        if (NewQtr2Grade > 0 && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 5)) {
                                            strUpdateGradesToSchedule += ", Qtr2Grade = " + NewQtr2Grade;   // quarter 2
                                        }
                                        // Only scheme 4 takes an exam from a first-half section.
                                        // The gate uses term 2 even though these schemes write no
                                        // semester column.
                                        if (GradingSchemesID == 4 && (NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 2)) {
                                            strUpdateGradesToSchedule += ", ExamGrade = " + NewExamGrade;   // exam grade on semester 1
                                        }
                                        break;
                                    // The second half mirrors the first with quarters 3 and 4,
                                    // then adds the exam for both schemes and the year grade for
                                    // scheme 3.
                                    case 3: // quarter 2
                                        if (NewQtr3Grade > 0 && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 6)) {
                                            strUpdateGradesToSchedule += ", Qtr3Grade = " + NewQtr3Grade;   // quarter 3
                                        }
                                        if (NewQtr4Grade > 0 && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 7)) {
                                            strUpdateGradesToSchedule += ", Qtr4Grade = " + NewQtr4Grade;   // quarter 4
                                        }
                                        // There is no scheme test on this exam. A scheme-3 row
                                        // therefore gets an exam only from a second-half section,
                                        // while scheme 4 can get one from either half.
                                        if (NewExamGrade > 0 && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 3)) {
                                            strUpdateGradesToSchedule += ", ExamGrade = " + NewExamGrade;   // exam grade on semester 2
                                        }
                                        // Year grade for scheme 3 only, gated on term 1.
                                        if (GradingSchemesID == 3 && (NewYearGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 1)) {
                                            strUpdateGradesToSchedule += ", YearGrade = " + NewYearGrade;
                                        }
                                        break;
                                }
                                break;
                            // Schemes 5 and 6 split each half into three six-week grades. Term
                            // code 2 fills Hex1 to Hex3 and term code 3 fills Hex4 to Hex6, each
                            // alongside that half's semester grade.
                            case 5:
                            case 6: // students currently scheduled in semester classes
                                // Term codes 2 and 3 are the halves here too, and the six-week
                                // columns are divided three per half.
                                switch (TermCode) {
                                    case 2: // hexameter 1/semester 1
                                        // Hex1 to Hex6 pair with envelope terms 11 to 16, one
                                        // number per column in order, in every scheme that writes
                                        // them.
                                        if ((NewHex1Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 11)) {
                                            strUpdateGradesToSchedule += ", Hex1Grade = " + NewHex1Grade;
                                        }
                                        if ((NewHex2Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 12)) {
                                            strUpdateGradesToSchedule += ", Hex2Grade = " + NewHex2Grade;
                                        }
                                        // The three first-half six-week grades are tested
                                        // independently, so any subset of them can be written from
                                        // one row.
                                        if ((NewHex3Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 13)) {
                                            strUpdateGradesToSchedule += ", Hex3Grade = " + NewHex3Grade;
                                        }
                                        if ((NewSem1Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 2)) {
                                            strUpdateGradesToSchedule += ", Sem1Grade = " + NewSem1Grade;   // this may get overwritten with a zero when grades get recalculated, also shouldn't be populated in this import anyway
                                        }
                                        // A first-half exam is written only for scheme 6; scheme 5
                                        // skips it.
                                        if (GradingSchemesID == 6 && (NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 2)) {
                                            strUpdateGradesToSchedule += ", ExamGrade = " + NewExamGrade;   // exam grade on semester 1
                                        }
                                        break;
                                    // Trace for scheme 5, term code 3, Hex4 82, Hex5 0, Hex6 79,
                                    // Sem2 0, Exam 85, Year 84, all gates true. The clauses
                                    // collect Hex4Grade, Hex6Grade, ExamGrade and YearGrade in
                                    // that order, because Hex5 and Sem2 fail the > 0 test.
                                    case 3: // hexameter 2/semester 2 
                                        if ((NewHex4Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 14)) {
                                            strUpdateGradesToSchedule += ", Hex4Grade = " + NewHex4Grade;
                                        }
                                        if ((NewHex5Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 15)) {
                                            strUpdateGradesToSchedule += ", Hex5Grade = " + NewHex5Grade;
                                        }
                                        if ((NewHex6Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 16)) {
                                            strUpdateGradesToSchedule += ", Hex6Grade = " + NewHex6Grade;
                                        }
                                        // Sem2 uses the same > 0 and term-3 test as in every other
                                        // scheme that writes it.
                                        if ((NewSem2Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 3)) {
                                            strUpdateGradesToSchedule += ", Sem2Grade = " + NewSem2Grade; // this may get overwritten with a zero when grades get recalculated, also shouldn't be populated in this import anyway
                                        }
                                        // The exam is written for both schemes when the section is
                                        // in the second half, gated on term 3.
                                        if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 3)) {
                                            strUpdateGradesToSchedule += ", ExamGrade = " + NewExamGrade;   // exam grade on yearlong
                                        }
                                        // Year grade for scheme 5 only, matching how scheme 1 is
                                        // treated in the first pair.
                                        if (GradingSchemesID == 5 && (NewYearGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 1)) {
                                            strUpdateGradesToSchedule += ", YearGrade = " + NewYearGrade;   // year grade on yearlong
                                        }
                                        break;
                                }
                                break;
                            // Schemes 7 and 8 match 5 and 6 except that they write no semester
                            // columns: only the six-week grades, the exam and, for scheme 7, the
                            // year grade.
                            case 7:
                            case 8:
                                switch (TermCode) {
                                    // The first half writes Hex1 to Hex3 only, then the scheme-8
                                    // exam.
                                    case 2: // hexameter 1/semester 1 
                                        if ((NewHex1Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 11)) {
                                            strUpdateGradesToSchedule += ", Hex1Grade = " + NewHex1Grade;
                                        }
                                        if ((NewHex2Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 12)) {
                                            strUpdateGradesToSchedule += ", Hex2Grade = " + NewHex2Grade;
                                        }
                                        if ((NewHex3Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 13)) {
                                            strUpdateGradesToSchedule += ", Hex3Grade = " + NewHex3Grade;
                                        }
                                        // Only scheme 8 writes the exam from a first-half section.
                                        if (GradingSchemesID == 8 && (NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 2)) {
                                            strUpdateGradesToSchedule += ", ExamGrade = " + NewExamGrade;   // exam grade on Semester mini-term 1
                                        }
                                        break;
                                    // The second half writes Hex4 to Hex6, the shared exam and the
                                    // scheme-7 year grade.
                                    case 3: // hexameter 2/semester 2
                                        if ((NewHex4Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 14)) {
                                            strUpdateGradesToSchedule += ", Hex4Grade = " + NewHex4Grade;
                                        }
                                        if ((NewHex5Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 15)) {
                                            strUpdateGradesToSchedule += ", Hex5Grade = " + NewHex5Grade;
                                        }
                                        if ((NewHex6Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 16)) {
                                            strUpdateGradesToSchedule += ", Hex6Grade = " + NewHex6Grade;
                                        }
                                        // Both schemes write the exam from a second-half section.
                                        if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 3)) {
                                            strUpdateGradesToSchedule += ", ExamGrade = " + NewExamGrade;   // exam grade on Yearlong mini-term 2
                                        }
                                        // Only scheme 7 writes the year grade.
                                        if (GradingSchemesID == 7 && (NewYearGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 1)) {
                                            strUpdateGradesToSchedule += ", YearGrade = " + NewYearGrade;   // year grade on Yearlong mini-term 2
                                        }
                                        break;
                                }
                                break;
                            // Schemes 9 and 10 are the semester-only pair. They write the semester
                            // grade of each half, scheme 10's exam in the first half, both
                            // schemes' exam in the second half and scheme 9's year grade.
                            case 9:
                            case 10:
                                switch (TermCode) {
                                    case 2: // semester 1
                                        // Trace for scheme 10, term code 2, Sem1 91, Exam 0. Only
                                        // ", Sem1Grade = 91" is added, because the exam value
                                        // fails the > 0 test even though the scheme matches.
                                        if ((NewSem1Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 2)) {
                                            strUpdateGradesToSchedule += ", Sem1Grade = " + NewSem1Grade;
                                        }
                                        // Scheme 9 never writes an exam from a first-half section.
                                        if (GradingSchemesID == 10 && (NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 2)) {
                                            strUpdateGradesToSchedule += ", ExamGrade = " + NewExamGrade;   // exam grade on semester 1
                                        }
                                        break;
                                    case 3: // semester 2
                                        if ((NewSem2Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 3)) {
                                            strUpdateGradesToSchedule += ", Sem2Grade = " + NewSem2Grade;
                                        }
                                        // The second-half exam is written for both 9 and 10.
                                        if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 3)) {
                                            strUpdateGradesToSchedule += ", ExamGrade = " + NewExamGrade;
                                        }
                                        // Year grade for scheme 9 only, gated on term 1.
                                        if (GradingSchemesID == 9 && (NewYearGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 1)) {
                                            strUpdateGradesToSchedule += ", YearGrade = " + NewYearGrade;
                                        }
                                        break;
                                }
                                break;
                            // Scheme 11 ignores the section term code entirely. Both of its
                            // columns are gated on term 1, so a row is written whichever half its
                            // section belongs to.
                            case 11:
                                // full year
                                if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 1)) {
                                    strUpdateGradesToSchedule += ", ExamGrade = " + NewExamGrade;
                                }
                                // Both columns share the term-1 gate, so either both pass the
                                // envelope test or neither does; after that, each stands on its
                                // own > 0 test.
                                if ((NewYearGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 1)) {
                                    strUpdateGradesToSchedule += ", YearGrade = " + NewYearGrade;
                                }
                                break;
                            // Scheme 12 writes the same columns as the 1/2 pair but without scheme
                            // tests. It writes the exam from both halves and never writes the year
                            // grade.
                            case 12:
                                switch (TermCode) {
                                    case 2: // quarter 1
                                        if ((NewQtr1Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 4)) {
                                            strUpdateGradesToSchedule += ", Qtr1Grade = " + NewQtr1Grade;   // quarter 1
                                        }
                                        if ((NewQtr2Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 5)) {
                                            strUpdateGradesToSchedule += ", Qtr2Grade = " + NewQtr2Grade;   // quarter 2
                                        }
                                        // Scheme 12 writes Sem1 like schemes 1 and 2, with no
                                        // scheme ID condition anywhere in its body.
                                        if ((NewSem1Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 2)) {
                                            strUpdateGradesToSchedule += ", Sem1Grade = " + NewSem1Grade;
                                        }
                                        // The first-half exam is gated on term 2, with no scheme
                                        // condition.
                                        if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 2)) {
                                            strUpdateGradesToSchedule += ", ExamGrade = " + NewExamGrade;   // exam grade on semester 1
                                        }
                                        break;
                                    // The second half writes Qtr3, Qtr4, Sem2 and the exam; scheme
                                    // 12 never writes a year grade.
                                    case 3: // quarter 2
                                        if ((NewQtr3Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 6)) {
                                            strUpdateGradesToSchedule += ", Qtr3Grade = " + NewQtr3Grade;   // quarter 3
                                        }
                                        if ((NewQtr4Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 7)) {
                                            strUpdateGradesToSchedule += ", Qtr4Grade = " + NewQtr4Grade;   // quarter 4
                                        }
                                        if ((NewSem2Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 3)) {
                                            strUpdateGradesToSchedule += ", Sem2Grade = " + NewSem2Grade;
                                        }
                                        if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 3)) {
                                            strUpdateGradesToSchedule += ", ExamGrade = " + NewExamGrade;   // exam grade on semester 2
                                        }
                                        break;
                                }
                                break;
                            // Scheme 13 is quarters plus exams. It is like scheme 12 without the
                            // semester columns, or like the 3/4 pair without the year grade and
                            // with exams from both halves.
                            case 13:
                                switch (TermCode) {
                                    case 2: // quarter 1
                                        if ((NewQtr1Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 4)) {
                                            strUpdateGradesToSchedule += ", Qtr1Grade = " + NewQtr1Grade;   // quarter 1
                                        }
                                        if ((NewQtr2Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 5)) {
                                            strUpdateGradesToSchedule += ", Qtr2Grade = " + NewQtr2Grade;   // quarter 2
                                        }
                                        // The exam is gated on term 2 here, although scheme 13
                                        // writes no semester column.
                                        if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 2)) {
                                            strUpdateGradesToSchedule += ", ExamGrade = " + NewExamGrade;   // exam grade on semester 1
                                        }
                                        break;
                                    case 3: // quarter 2
                                        if ((NewQtr3Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 6)) {
                                            strUpdateGradesToSchedule += ", Qtr3Grade = " + NewQtr3Grade;   // quarter 3
                                        }
                                        if ((NewQtr4Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 7)) {
                                            strUpdateGradesToSchedule += ", Qtr4Grade = " + NewQtr4Grade;   // quarter 4
                                        }
                                        // The second-half exam is gated on term 3.
                                        if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 3)) {
                                            strUpdateGradesToSchedule += ", ExamGrade = " + NewExamGrade;   // exam grade on semester 2
                                        }
                                        break;
                                }
                                break;
                            // Scheme 14 writes six-week grades with the semester grade and an exam
                            // for both halves, and no year grade. It combines the 5/6 columns
                            // without their scheme tests.
                            case 14:
                                switch (TermCode) {
                                    case 2: // hexameter 1/semester 1
                                        if ((NewHex1Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 11)) {
                                            strUpdateGradesToSchedule += ", Hex1Grade = " + NewHex1Grade;
                                        }
                                        if ((NewHex2Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 12)) {
                                            strUpdateGradesToSchedule += ", Hex2Grade = " + NewHex2Grade;
                                        }
                                        if ((NewHex3Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 13)) {
                                            strUpdateGradesToSchedule += ", Hex3Grade = " + NewHex3Grade;
                                        }
                                        // Sem1 is written alongside the six-week grades, as in
                                        // schemes 5 and 6.
                                        if ((NewSem1Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 2)) {
                                            strUpdateGradesToSchedule += ", Sem1Grade = " + NewSem1Grade;
                                        }
                                        if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 2)) {
                                            strUpdateGradesToSchedule += ", ExamGrade = " + NewExamGrade;
                                        }
                                        break;
                                    // The second half mirrors the first with Hex4 to Hex6, Sem2
                                    // and the exam.
                                    case 3: // hexameter 2/semester 2 
                                        if ((NewHex4Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 14)) {
                                            strUpdateGradesToSchedule += ", Hex4Grade = " + NewHex4Grade;
                                        }
                                        if ((NewHex5Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 15)) {
                                            strUpdateGradesToSchedule += ", Hex5Grade = " + NewHex5Grade;
                                        }
                                        if ((NewHex6Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 16)) {
                                            strUpdateGradesToSchedule += ", Hex6Grade = " + NewHex6Grade;
                                        }
                                        if ((NewSem2Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 3)) {
                                            strUpdateGradesToSchedule += ", Sem2Grade = " + NewSem2Grade;
                                        }
                                        if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 3)) {
                                            strUpdateGradesToSchedule += ", ExamGrade = " + NewExamGrade;
                                        }
                                        break;
                                }
                                break;
                            // Scheme 15 is scheme 14 without semester grades: six-week grades and
                            // an exam per half.
                            case 15:
                                switch (TermCode) {
                                    case 2: // hexameter 1/semester 1
                                        if ((NewHex1Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 11)) {
                                            strUpdateGradesToSchedule += ", Hex1Grade = " + NewHex1Grade;
                                        }
                                        if ((NewHex2Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 12)) {
                                            strUpdateGradesToSchedule += ", Hex2Grade = " + NewHex2Grade;
                                        }
                                        if ((NewHex3Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 13)) {
                                            strUpdateGradesToSchedule += ", Hex3Grade = " + NewHex3Grade;
                                        }
                                        // The exam is written for every half with no scheme test,
                                        // unlike the 7/8 pair, which has the same six-week
                                        // columns.
                                        if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 2)) {
                                            strUpdateGradesToSchedule += ", ExamGrade = " + NewExamGrade;
                                        }
                                        break;
                                    case 3: // hexameter 2/semester 2
                                        if ((NewHex4Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 14)) {
                                            strUpdateGradesToSchedule += ", Hex4Grade = " + NewHex4Grade;
                                        }
                                        if ((NewHex5Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 15)) {
                                            strUpdateGradesToSchedule += ", Hex5Grade = " + NewHex5Grade;
                                        }
                                        if ((NewHex6Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 16)) {
                                            strUpdateGradesToSchedule += ", Hex6Grade = " + NewHex6Grade;
                                        }
                                        if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 3)) {
                                            strUpdateGradesToSchedule += ", ExamGrade = " + NewExamGrade;
                                        }
                                        break;
                                }
                                break;
                            // Scheme 16 writes only the semester grade and the exam of the
                            // section's half.
                            case 16:
                                switch (TermCode) {
                                    case 2: // semester 1
                                        // Both semester values are read for every row, but a
                                        // first-half section can write only Sem1.
                                        if ((NewSem1Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 2)) {
                                            strUpdateGradesToSchedule += ", Sem1Grade = " + NewSem1Grade;
                                        }
                                        if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 2)) {
                                            strUpdateGradesToSchedule += ", ExamGrade = " + NewExamGrade;
                                        }
                                        break;
                                    case 3: // semester 2
                                        // A term-code-3 section never reaches the Sem1 clause, so
                                        // a positive incoming Sem1 on such a row is ignored; only
                                        // Sem2 and the exam can be written.
                                        if ((NewSem2Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 3)) {
                                            strUpdateGradesToSchedule += ", Sem2Grade = " + NewSem2Grade;
                                        }
                                        if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 3)) {
                                            strUpdateGradesToSchedule += ", ExamGrade = " + NewExamGrade;
                                        }
                                        break;
                                }
                                break;
                            // Scheme 17 uses the quarter term codes 4 to 7 instead of the half
                            // codes. Each code writes its one quarter column and the exam, both
                            // gated on the same number as the code itself.
                            case 17:
                                switch (TermCode) {
                                    // Here the section's term code and the envelope number
                                    // coincide. A section on term code 2 or 3 writes nothing for
                                    // this scheme apart from the comment and audit fields.
                                    case 4: // quarter 1 as full year
                                        if ((NewQtr1Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 4)) {
                                            strUpdateGradesToSchedule += ", Qtr1Grade = " + NewQtr1Grade;
                                        }
                                        // The exam is gated on the quarter's own number, unlike
                                        // the half-year schemes, which gate it on 2 or 3.
                                        if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 4)) {
                                            strUpdateGradesToSchedule += ", ExamGrade = " + NewExamGrade;
                                        }
                                        break;
                                    // Term code 5 writes Qtr2 and the exam, both gated on 5.
                                    case 5: // quarter 2 as full year
                                        if ((NewQtr2Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 5)) {
                                            strUpdateGradesToSchedule += ", Qtr2Grade = " + NewQtr2Grade;
                                        }
                                        if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 5)) {
                                            strUpdateGradesToSchedule += ", ExamGrade = " + NewExamGrade;
                                        }
                                        break;
                                    // Term code 6 writes Qtr3 and the exam, gated on 6.
                                    case 6: // quarter 3 as full year
                                        if ((NewQtr3Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 6)) {
                                            strUpdateGradesToSchedule += ", Qtr3Grade = " + NewQtr3Grade;
                                        }
                                        if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 6)) {
                                            strUpdateGradesToSchedule += ", ExamGrade = " + NewExamGrade;
                                        }
                                        break;
                                    // Term code 7 writes Qtr4 and the exam, gated on 7.
                                    case 7: // quarter 4 as full year
                                        if ((NewQtr4Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 7)) {
                                            strUpdateGradesToSchedule += ", Qtr4Grade = " + NewQtr4Grade;
                                        }
                                        if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 7)) {
                                            strUpdateGradesToSchedule += ", ExamGrade = " + NewExamGrade;
                                        }
                                        break;
                                }
                                break;
                            // Scheme 18 uses the trimester term codes 8 to 10. Each trimester
                            // writes two six-week grades, its trimester grade and the exam: Hex1
                            // and Hex2 with trimester 1, Hex3 and Hex4 with trimester 2, Hex5 and
                            // Hex6 with trimester 3.
                            case 18:
                                switch (TermCode) {
                                    // A trimester-1 section looks only at its own columns; the
                                    // incoming values for the other trimesters are read but not
                                    // used.
                                    case 8: // trimester 1
                                        if ((NewHex1Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 11)) {
                                            strUpdateGradesToSchedule += ", Hex1Grade = " + NewHex1Grade;   // mini term 1
                                        }
                                        if ((NewHex2Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 12)) {
                                            strUpdateGradesToSchedule += ", Hex2Grade = " + NewHex2Grade;   // mini term 2
                                        }
                                        // Tri1 to Tri3 are gated on 8 to 10, the same numbers as
                                        // the section term codes that select them.
                                        if ((NewTri1Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 8)) {
                                            strUpdateGradesToSchedule += ", Tri1Grade = " + NewTri1Grade;
                                        }
                                        // The exam gate follows the trimester number, so a section
                                        // in any trimester can write it.
                                        if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 8)) {
                                            strUpdateGradesToSchedule += ", ExamGrade = " + NewExamGrade;   // exam grade on trimester 1
                                        }
                                        break;
                                    // Trimester 2 covers six-week grades 3 and 4, so each
                                    // trimester spans two of the six columns.
                                    case 9: // trimester 2
                                        if ((NewHex3Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 13)) {
                                            strUpdateGradesToSchedule += ", Hex3Grade = " + NewHex3Grade;   // mini term 3
                                        }
                                        if ((NewHex4Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 14)) {
                                            strUpdateGradesToSchedule += ", Hex4Grade = " + NewHex4Grade; // mini term 4
                                        }
                                        if ((NewTri2Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 9)) {
                                            strUpdateGradesToSchedule += ", Tri2Grade = " + NewTri2Grade;
                                        }
                                        if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 9)) {
                                            strUpdateGradesToSchedule += ", ExamGrade = " + NewExamGrade;   // exam grade on trimester 2
                                        }
                                        break;
                                    // Trimester 3 takes the last two six-week grades, Tri3 and the
                                    // exam; scheme 18 has no year grade.
                                    case 10: // trimester 3 
                                        if ((NewHex5Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 15)) {
                                            strUpdateGradesToSchedule += ", Hex5Grade = " + NewHex5Grade; // mini term 5
                                        }
                                        if ((NewHex6Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 16)) {
                                            strUpdateGradesToSchedule += ", Hex6Grade = " + NewHex6Grade; // mini term 6
                                        }
                                        if ((NewTri3Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 10)) {
                                            strUpdateGradesToSchedule += ", Tri3Grade = " + NewTri3Grade;
                                        }
                                        if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 10)) {
                                            strUpdateGradesToSchedule += ", ExamGrade = " + NewExamGrade;   // exam grade on trimester
                                        }
                                        break;
                                }
                                break;
                            // Scheme 19 is scheme 18 without the trimester grade columns: six-week
                            // grades and an exam per trimester.
                            case 19:
                                switch (TermCode) {
                                    // Trimester 1 writes Hex1, Hex2 and the exam gated on 8.
                                    case 8: // trimester 1
                                        if ((NewHex1Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 11)) {
                                            strUpdateGradesToSchedule += ", Hex1Grade = " + NewHex1Grade;   // mini term 1
                                        }
                                        if ((NewHex2Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 12)) {
                                            strUpdateGradesToSchedule += ", Hex2Grade = " + NewHex2Grade;   // mini term 2
                                        }
                                        // The exam uses the trimester gates 8 to 10, so scheme 19
                                        // can record an exam from any trimester.
                                        if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 8)) {
                                            strUpdateGradesToSchedule += ", ExamGrade = " + NewExamGrade;   // exam grade on trimester 1
                                        }
                                        break;
                                    case 9: // trimester 2
                                        if ((NewHex3Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 13)) {
                                            strUpdateGradesToSchedule += ", Hex3Grade = " + NewHex3Grade;   // mini term 3
                                        }
                                        if ((NewHex4Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 14)) {
                                            strUpdateGradesToSchedule += ", Hex4Grade = " + NewHex4Grade; // mini term 4
                                        }
                                        if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 9)) {
                                            strUpdateGradesToSchedule += ", ExamGrade = " + NewExamGrade;   // exam grade on trimester 2
                                        }
                                        break;
                                    // Trimester 3 ends with Hex5, Hex6 and the exam; there is no
                                    // year grade.
                                    case 10: // trimester 3 
                                        if ((NewHex5Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 15)) {
                                            strUpdateGradesToSchedule += ", Hex5Grade = " + NewHex5Grade; // mini term 5
                                        }
                                        if ((NewHex6Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 16)) {
                                            strUpdateGradesToSchedule += ", Hex6Grade = " + NewHex6Grade; // mini term 6
                                        }
                                        if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 10)) {
                                            strUpdateGradesToSchedule += ", ExamGrade = " + NewExamGrade;   // exam grade on trimester
                                        }
                                        break;
                                }
                                break;
                            // Scheme 20 writes only the trimester grade and the exam of the
                            // section's trimester.
                            case 20:
                                switch (TermCode) {
                                    case 8: // trimester 1
                                        // Only the section's own trimester grade is considered;
                                        // the other two Tri values in the row are ignored by this
                                        // scheme.
                                        if ((NewTri1Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 8)) {
                                            strUpdateGradesToSchedule += ", Tri1Grade = " + NewTri1Grade;
                                        }
                                        if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 8)) {
                                            strUpdateGradesToSchedule += ", ExamGrade = " + NewExamGrade;   // exam grade on trimester 1
                                        }
                                        break;
                                    // Trace for scheme 20, term code 9, Tri1 90, Tri2 87, Exam 0.
                                    // The term-code-8 case is skipped, so Tri1 is ignored although
                                    // positive, and only ", Tri2Grade = 87" is added.
                                    case 9: // trimester 2
                                        if ((NewTri2Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 9)) {
                                            strUpdateGradesToSchedule += ", Tri2Grade = " + NewTri2Grade;
                                        }
                                        if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 9)) {
                                            strUpdateGradesToSchedule += ", ExamGrade = " + NewExamGrade;   // exam grade on trimester 2
                                        }
                                        break;
                                    // Trimester 3 writes Tri3 and the exam; scheme 20 has no year
                                    // grade.
                                    case 10: // trimester 3 
                                        if ((NewTri3Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 10)) {
                                            strUpdateGradesToSchedule += ", Tri3Grade = " + NewTri3Grade;
                                        }
                                        if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 10)) {
                                            strUpdateGradesToSchedule += ", ExamGrade = " + NewExamGrade;   // exam grade on trimester
                                        }
                                        break;
                                }
                                break;
                            // Scheme 21 uses the term codes 11 to 16 directly. Each six-week
                            // section writes its one six-week grade and the exam, both gated on
                            // the same number as the code.
                            case 21:
                                switch (TermCode) {
                                    // A section on term code 11 writes Hex1 and the exam, both
                                    // gated on 11.
                                    case 11: // hexameter 1
                                        if ((NewHex1Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 11)) {
                                            strUpdateGradesToSchedule += ", Hex1Grade = " + NewHex1Grade;   // mini term 1
                                        }
                                        // All six codes share one exam column, and which code
                                        // writes it depends only on the section's term code.
                                        if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 11)) {
                                            strUpdateGradesToSchedule += ", ExamGrade = " + NewExamGrade;   // exam grade on mini term 1
                                        }
                                        break;
                                    case 12: // hexameter 2
                                        if ((NewHex2Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 12)) {
                                            strUpdateGradesToSchedule += ", Hex2Grade = " + NewHex2Grade;   // mini term 2
                                        }
                                        if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 12)) {
                                            strUpdateGradesToSchedule += ", ExamGrade = " + NewExamGrade;   // exam grade = mini term 2
                                        }
                                        break;
                                    case 13: // hexameter 3 
                                        if ((NewHex3Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 13)) {
                                            strUpdateGradesToSchedule += ", Hex3Grade = " + NewHex3Grade; // mini term 3
                                        }
                                        if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 13)) {
                                            strUpdateGradesToSchedule += ", ExamGrade = " + NewExamGrade;
                                        }
                                        break;
                                    // Trace for scheme 21, term code 14, Hex4 0, Exam 88, gate 14
                                    // true. Hex4 is skipped and only ", ExamGrade = 88" is added.
                                    case 14: // hexameter 4
                                        if ((NewHex4Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 14)) {
                                            strUpdateGradesToSchedule += ", Hex4Grade = " + NewHex4Grade; // mini term 4
                                        }
                                        if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 14)) {
                                            strUpdateGradesToSchedule += ", ExamGrade = " + NewExamGrade;
                                        }
                                        break;
                                    case 15: // hexameter 5
                                        if ((NewHex5Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 15)) {
                                            strUpdateGradesToSchedule += ", Hex5Grade = " + NewHex5Grade; // mini term 5
                                        }
                                        if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 15)) {
                                            strUpdateGradesToSchedule += ", ExamGrade = " + NewExamGrade;
                                        }
                                        break;
                                    // Term code 16 is the last six-week code. Sections on term
                                    // codes 2, 3 or 8 to 10 write no grade for scheme 21.
                                    case 16: // hexameter 6
                                        if ((NewHex6Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 16)) {
                                            strUpdateGradesToSchedule += ", Hex6Grade = " + NewHex6Grade; // mini term 6
                                        }
                                        if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 16)) {
                                            strUpdateGradesToSchedule += ", ExamGrade = " + NewExamGrade;   // exam grade on mini term 6
                                        }
                                        break;
                                }
                                break;
                            // Schemes 22 and 23 are the trimester counterpart of 5 and 6. They
                            // write six-week and trimester grades for every trimester, scheme 23's
                            // exam in trimesters 1 and 2, both schemes' exam in trimester 3, and
                            // scheme 22's year grade in trimester 3.
                            case 22:
                            case 23:
                                switch (TermCode) {
                                    // Trimester 1 for this pair writes Hex1, Hex2 and Tri1 for
                                    // both schemes.
                                    case 8: // trimester 1
                                        if ((NewHex1Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 11)) {
                                            strUpdateGradesToSchedule += ", Hex1Grade = " + NewHex1Grade;   // mini term 1
                                        }
                                        if ((NewHex2Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 12)) {
                                            strUpdateGradesToSchedule += ", Hex2Grade = " + NewHex2Grade;   // mini term 2
                                        }
                                        if ((NewTri1Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 8)) {
                                            strUpdateGradesToSchedule += ", Tri1Grade = " + NewTri1Grade;
                                        }
                                        // Only scheme 23 takes the exam from trimester 1.
                                        if ((GradingSchemesID == 23) && (NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 8)) {
                                            strUpdateGradesToSchedule += ", ExamGrade = " + NewExamGrade;   // exam grade on trimester 1
                                        }
                                        break;
                                    case 9: // trimester 2
                                        if ((NewHex3Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 13)) {
                                            strUpdateGradesToSchedule += ", Hex3Grade = " + NewHex3Grade;   // mini term 3
                                        }
                                        if ((NewHex4Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 14)) {
                                            strUpdateGradesToSchedule += ", Hex4Grade = " + NewHex4Grade; // mini term 4
                                        }
                                        if ((NewTri2Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 9)) {
                                            strUpdateGradesToSchedule += ", Tri2Grade = " + NewTri2Grade;
                                        }
                                        // The trimester-2 exam is again written only for scheme
                                        // 23.
                                        if ((GradingSchemesID == 23) && (NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 9)) {
                                            strUpdateGradesToSchedule += ", ExamGrade = " + NewExamGrade;   // exam grade on trimester 2
                                        }
                                        break;
                                    // Trimester 3 is the only trimester in which scheme 22 writes
                                    // an exam or a year grade.
                                    case 10: // trimester 3 
                                        if ((NewHex5Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 15)) {
                                            strUpdateGradesToSchedule += ", Hex5Grade = " + NewHex5Grade; // mini term 5
                                        }
                                        if ((NewHex6Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 16)) {
                                            strUpdateGradesToSchedule += ", Hex6Grade = " + NewHex6Grade; // mini term 6
                                        }
                                        if ((NewTri3Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 10)) {
                                            strUpdateGradesToSchedule += ", Tri3Grade = " + NewTri3Grade;
                                        }
                                        // The trimester-3 exam has no scheme test, so both 22 and
                                        // 23 write it.
                                        if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 10)) {
                                            strUpdateGradesToSchedule += ", ExamGrade = " + NewExamGrade;   // exam grade on trimester 3
                                        }
                                        // Year grade for scheme 22 only, and only from a
                                        // trimester-3 section.
                                        if ((GradingSchemesID == 22) && (NewYearGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 1)) {
                                            strUpdateGradesToSchedule += ", YearGrade = " + NewYearGrade;
                                        }
                                        break;
                                }
                                break;
                            // Schemes 24 and 25 match 22 and 23 without the trimester grade
                            // columns.
                            case 24:
                            case 25:
                                switch (TermCode) {
                                    case 8: // trimester 1
                                        if ((NewHex1Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 11)) {
                                            strUpdateGradesToSchedule += ", Hex1Grade = " + NewHex1Grade;   // mini term 1
                                        }
                                        if ((NewHex2Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 12)) {
                                            strUpdateGradesToSchedule += ", Hex2Grade = " + NewHex2Grade;   // mini term 2
                                        }
                                        // Scheme 25 takes a trimester-1 exam; scheme 24 does not.
                                        if ((GradingSchemesID == 25) && (NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 8)) {
                                            strUpdateGradesToSchedule += ", ExamGrade = " + NewExamGrade;   // exam grade on trimester 1
                                        }
                                        break;
                                    case 9: // trimester 2
                                        if ((NewHex3Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 13)) {
                                            strUpdateGradesToSchedule += ", Hex3Grade = " + NewHex3Grade;   // mini term 3
                                        }
                                        if ((NewHex4Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 14)) {
                                            strUpdateGradesToSchedule += ", Hex4Grade = " + NewHex4Grade; // mini term 4
                                        }
                                        if ((GradingSchemesID == 25) && (NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 9)) {
                                            strUpdateGradesToSchedule += ", ExamGrade = " + NewExamGrade;   // exam grade on trimester 2
                                        }
                                        break;
                                    // Trimester 3 writes Hex5, Hex6, an exam for both schemes and
                                    // the year grade for scheme 24.
                                    case 10: // trimester 3 
                                        if ((NewHex5Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 15)) {
                                            strUpdateGradesToSchedule += ", Hex5Grade = " + NewHex5Grade; // mini term 5 
                                        }
                                        if ((NewHex6Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 16)) {
                                            strUpdateGradesToSchedule += ", Hex6Grade = " + NewHex6Grade; // mini term 6
                                        }
                                        if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 10)) {
                                            strUpdateGradesToSchedule += ", ExamGrade = " + NewExamGrade;   // exam grade on trimester 3
                                        }
                                        // The year grade is gated on term 1, as in every scheme
                                        // that writes it.
                                        if ((GradingSchemesID == 24) && (NewYearGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 1)) {
                                            strUpdateGradesToSchedule += ", YearGrade = " + NewYearGrade;
                                        }
                                        break;
                                }
                                break;
                            // Schemes 26 and 27 keep only the trimester grades. Scheme 27 writes
                            // an exam from each trimester; scheme 26 writes one only in trimester
                            // 3, plus the year grade.
                            case 26:
                            case 27:
                                switch (TermCode) {
                                    case 8: // trimester 1
                                        // Tri1 is written for both 26 and 27.
                                        if ((NewTri1Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 8)) {
                                            strUpdateGradesToSchedule += ", Tri1Grade = " + NewTri1Grade;
                                        }
                                        // Only scheme 27 takes the exam from trimester 1.
                                        if ((GradingSchemesID == 27) && (NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 8)) {
                                            strUpdateGradesToSchedule += ", ExamGrade = " + NewExamGrade;   // exam grade on trimester 1
                                        }
                                        break;
                                    case 9: // trimester 2
                                        if ((NewTri2Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 9)) {
                                            strUpdateGradesToSchedule += ", Tri2Grade = " + NewTri2Grade;
                                        }
                                        if ((GradingSchemesID == 27) && (NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 9)) {
                                            strUpdateGradesToSchedule += ", ExamGrade = " + NewExamGrade;   // exam grade on trimester 2
                                        }
                                        break;
                                    // Trimester 3 writes Tri3 and the exam for both schemes, and
                                    // the year grade for 26 only.
                                    case 10: // trimester 3 
                                        if ((NewTri3Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 10)) {
                                            strUpdateGradesToSchedule += ", Tri3Grade = " + NewTri3Grade;
                                        }
                                        if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 10)) {
                                            strUpdateGradesToSchedule += ", ExamGrade = " + NewExamGrade;   // exam grade on trimester 3
                                        }
                                        if ((GradingSchemesID == 26) && (NewYearGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 1)) {
                                            strUpdateGradesToSchedule += ", YearGrade = " + NewYearGrade;
                                        }
                                        break;
                                }
                                break;
                            // Scheme 28 has the same body as scheme 11: exam and year grades gated
                            // on term 1, regardless of the section's term code.
                            case 28:
                                // full year
                                if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 1)) {
                                    strUpdateGradesToSchedule += ", ExamGrade = " + NewExamGrade;
                                }
                                // As in scheme 11, a full-year row writes its year grade whatever
                                // the section's term code, as long as term 1 is approved.
                                if ((NewYearGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 1)) {
                                    strUpdateGradesToSchedule += ", YearGrade = " + NewYearGrade;
                                }
                                break;
                            // Scheme 29 writes only the summer grade, paired with term 35. Like 11
                            // and 28, it ignores the section term code.
                            case 29:
                                //summer school
                                if ((NewSummerGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 35)) {
                                    strUpdateGradesToSchedule += ", SummerGrade = " + NewSummerGrade;
                                }
                                break;
                        }
                        // end creating SQL update statement
                        if (ClientNum != 3042 || (ClientNum == 3042 && NewTermComment > 0)) {
                            // Unless the client is 3042, TermComment is always written, so a zero
                            // comment clears an existing one. For client 3042 the comment is
                            // written only when it is greater than zero. The condition reduces to
                            // ClientNum != 3042 || NewTermComment > 0.
                            strUpdateGradesToSchedule += ", TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()";
                        } else {
                            // Client 3042 with a zero comment: only the audit fields are set, so
                            // the stored comment is kept.
                            strUpdateGradesToSchedule += ", UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()";
                        }
                        // The WHERE clause pins the row by AutoSequenceId equal to GradesID plus
                        // student, course and section, so any mismatch between the two tables
                        // updates nothing. The marker is appended directly after the section
                        // number, and the later split uses it to find where each statement ends.
                        strUpdateGradesToSchedule += " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + "EndOfUpdateSQL";
                    } else {
                        // legacy action, one update per grade column
                        switch (GradingSchemesID) {
                            // Client 1204 form: each grade that passes becomes its own complete
                            // UPDATE, and a row with no qualifying grade produces no statement at
                            // all. Each statement also rewrites TermComment and the audit fields,
                            // and it leaves its column unchanged when the current value is 17 or
                            // 31. The scheme and term-code choices repeat the per-row form case
                            // for case; only the statement shape differs.
                            case 1:
                            case 2:
                                // The inner switches on TermCode select the same columns, envelope
                                // gates and scheme tests as the per-row form does for each scheme.
                                switch (TermCode) {
                                    case 2: // quarter 1
                                        if ((NewQtr1Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 4)) {
                                            // Trace for scheme 1, term code 2, Qtr1 85, Sem1 88,
                                            // everything else 0. Two statements are appended:
                                            // "UPDATE ... SET Qtr1Grade = 85 , TermComment = ...
                                            // AND Qtr1Grade NOT IN (17,31)" and a matching one for
                                            // Sem1Grade, each followed by the marker.
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Qtr1Grade = " + NewQtr1Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Qtr1Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";   // quarter 1
                                        }
                                        // Each column has its own guard, so a 17 or 31 in
                                        // Qtr1Grade blocks only the Qtr1 statement. The Qtr2
                                        // statement for the same row still runs and still rewrites
                                        // TermComment.
                                        if ((NewQtr2Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 5)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Qtr2Grade = " + NewQtr2Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Qtr2Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";   // quarter 2
                                        }
                                        // Under SQL rules, a current NULL in Sem1Grade also fails
                                        // "NOT IN (17,31)", so this statement changes the row only
                                        // when the stored value is a non-null number other than 17
                                        // and 31.
                                        if ((NewSem1Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 2)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Sem1Grade = " + NewSem1Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Sem1Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";
                                        }
                                        // The exam statement carries its own guard on ExamGrade,
                                        // independent of the quarter and semester guards.
                                        if (GradingSchemesID == 2 && (NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 2)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET ExamGrade = " + NewExamGrade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND ExamGrade NOT IN (17,31)" +
                                                "EndOfUpdateSQL"; // exam grade on semester 1
                                        }
                                        break;
                                    // Second half for client 1204 on schemes 1 and 2: up to five
                                    // statements per row, one each for Qtr3, Qtr4, Sem2, the exam
                                    // and scheme 1's year grade.
                                    case 3: // quarter 2
                                        if ((NewQtr3Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 6)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Qtr3Grade = " + NewQtr3Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Qtr3Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";   // quarter 3
                                        }
                                        if ((NewQtr4Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 7)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Qtr4Grade = " + NewQtr4Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Qtr4Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";   // quarter 4
                                        }
                                        if ((NewSem2Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 3)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Sem2Grade = " + NewSem2Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Sem2Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";
                                        }
                                        // The exam statement is built for both schemes in the
                                        // second half.
                                        if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 3)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET ExamGrade = " + NewExamGrade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND ExamGrade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";   // exam grade on semester 2
                                        }
                                        // The year-grade statement for scheme 1, guarded on the
                                        // current YearGrade.
                                        if (GradingSchemesID == 1 && (NewYearGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 1)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET YearGrade = " + NewYearGrade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND YearGrade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";
                                        }
                                        break;
                                }
                                break;
                            // Schemes 3 and 4 in per-column form. Each statement repeats
                            // TermComment, so a row that produces three statements writes the same
                            // comment three times.
                            case 3:
                            case 4:
                                switch (TermCode) {
                                    case 2: // quarter 1
                                        // A statement is appended only when both the value test
                                        // and the envelope test pass; otherwise nothing is added
                                        // for this column.
                                        if (NewQtr1Grade > 0 && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 4)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Qtr1Grade = " + NewQtr1Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Qtr1Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";   // quarter 1
                                        }
                                        if (NewQtr2Grade > 0 && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 5)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Qtr2Grade = " + NewQtr2Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Qtr2Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";   // quarter 2
                                        }
                                        // Scheme 4's first-half exam as a statement of its own.
                                        if (GradingSchemesID == 4 && (NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 2)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET ExamGrade = " + NewExamGrade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND ExamGrade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";  // exam grade on semester 1
                                        }
                                        break;
                                    case 3: // quarter 2
                                        if (NewQtr3Grade > 0 && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 6)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Qtr3Grade = " + NewQtr3Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Qtr3Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";   // quarter 3
                                        }
                                        if (NewQtr4Grade > 0 && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 7)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Qtr4Grade = " + NewQtr4Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Qtr4Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";   // quarter 4 
                                        }
                                        if (NewExamGrade > 0 && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 3)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET ExamGrade = " + NewExamGrade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND ExamGrade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";   // exam grade on semester 2
                                        }
                                        // Year grade for scheme 3 only, guarded on YearGrade.
                                        if (GradingSchemesID == 3 && (NewYearGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 1)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET YearGrade = " + NewYearGrade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND YearGrade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";
                                        }
                                        break;
                                }
                                break;
                            // Six-week schemes 5 and 6 in per-column form: up to five statements
                            // from a first-half row and up to six from a second-half row.
                            case 5:
                            case 6: // students currently scheduled in semester classes
                                switch (TermCode) {
                                    case 2: // hexameter 1/semester 1
                                        // Each six-week column has its own guard, so a 17 or 31 in
                                        // one six-week grade does not block the others.
                                        if ((NewHex1Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 11)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Hex1Grade = " + NewHex1Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Hex1Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";
                                        }
                                        if ((NewHex2Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 12)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Hex2Grade = " + NewHex2Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Hex2Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";
                                        }
                                        if ((NewHex3Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 13)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Hex3Grade = " + NewHex3Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Hex3Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";
                                        }
                                        // Sem1 from a first-half section. Like every statement in
                                        // this form, it also refreshes UpdateDate and
                                        // UpdateUsername.
                                        if ((NewSem1Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 2)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Sem1Grade = " + NewSem1Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Sem1Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";   // this may get overwritten with a zero when grades get recalculated, also shouldn't be populated in this import anyway
                                        }
                                        // Exam statement only for scheme 6.
                                        if (GradingSchemesID == 6 && (NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 2)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET ExamGrade = " + NewExamGrade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND ExamGrade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";   // exam grade on semester 1
                                        }
                                        break;
                                    case 3: // hexameter 2/semester 2 
                                        if ((NewHex4Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 14)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Hex4Grade = " + NewHex4Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Hex4Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";
                                        }
                                        if ((NewHex5Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 15)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Hex5Grade = " + NewHex5Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Hex5Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";
                                        }
                                        if ((NewHex6Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 16)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Hex6Grade = " + NewHex6Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Hex6Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";
                                        }
                                        if ((NewSem2Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 3)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Sem2Grade = " + NewSem2Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Sem2Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";    // this may get overwritten with a zero when grades get recalculated, also shouldn't be populated in this import anyway
                                        }
                                        // Second-half exam statement for both schemes.
                                        if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 3)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET ExamGrade = " + NewExamGrade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND ExamGrade NOT IN (17,31)" +
                                                "EndOfUpdateSQL"; // exam grade on yearlong
                                        }
                                        // Year-grade statement only for scheme 5.
                                        if (GradingSchemesID == 5 && (NewYearGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 1)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET YearGrade = " + NewYearGrade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND YearGrade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";  // year grade on yearlong
                                        }
                                        break;
                                }
                                break;
                            // Schemes 7 and 8 in per-column form, without semester statements.
                            case 7:
                            case 8:
                                switch (TermCode) {
                                    case 2: // hexameter 1/semester 1 
                                        if ((NewHex1Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 11)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Hex1Grade = " + NewHex1Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Hex1Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";
                                        }
                                        if ((NewHex2Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 12)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Hex2Grade = " + NewHex2Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Hex2Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";
                                        }
                                        if ((NewHex3Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 13)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Hex3Grade = " + NewHex3Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Hex3Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";
                                        }
                                        // Scheme 8's first-half exam.
                                        if (GradingSchemesID == 8 && (NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 2)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET ExamGrade = " + NewExamGrade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND ExamGrade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";   // exam grade on Semester mini-term 1
                                        }
                                        break;
                                    case 3: // hexameter 2/semester 2
                                        if ((NewHex4Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 14)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Hex4Grade = " + NewHex4Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Hex4Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";
                                        }
                                        if ((NewHex5Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 15)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Hex5Grade = " + NewHex5Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Hex5Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";
                                        }
                                        if ((NewHex6Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 16)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Hex6Grade = " + NewHex6Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Hex6Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";
                                        }
                                        // Second-half exam for both 7 and 8.
                                        if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 3)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET ExamGrade = " + NewExamGrade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND ExamGrade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";   // exam grade on Yearlong mini-term 2
                                        }
                                        // Year grade for scheme 7 only.
                                        if (GradingSchemesID == 7 && (NewYearGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 1)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET YearGrade = " + NewYearGrade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND YearGrade NOT IN (17,31)" +
                                                "EndOfUpdateSQL"; // year grade on Yearlong mini-term 2
                                        }
                                        break;
                                }
                                break;
                            // Semester-only pair in per-column form: at most two statements from a
                            // first-half row and three from a second-half row.
                            case 9:
                            case 10:
                                switch (TermCode) {
                                    case 2: // semester 1
                                        // Trace for scheme 10, term code 2, Sem1 91, Exam 93,
                                        // gates true, current values not 17 or 31. Two statements
                                        // update Sem1Grade and ExamGrade, and both set the same
                                        // TermComment and username.
                                        if ((NewSem1Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 2)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Sem1Grade = " + NewSem1Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Sem1Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";
                                        }
                                        if (GradingSchemesID == 10 && (NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 2)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET ExamGrade = " + NewExamGrade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND ExamGrade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";   // exam grade on semester 1
                                        }
                                        break;
                                    case 3: // semester 2
                                        if ((NewSem2Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 3)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Sem2Grade = " + NewSem2Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Sem2Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";
                                        }
                                        // Exam for both 9 and 10 from a second-half section.
                                        if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 3)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET ExamGrade = " + NewExamGrade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND ExamGrade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";
                                        }
                                        // Year grade for scheme 9 only.
                                        if (GradingSchemesID == 9 && (NewYearGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 1)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET YearGrade = " + NewYearGrade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND YearGrade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";
                                        }
                                        break;
                                }
                                break;
                            // Full-year scheme 11 in per-column form: up to two statements,
                            // ignoring the section term code.
                            case 11:
                                // full year
                                if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 1)) {
                                    strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET ExamGrade = " + NewExamGrade +
                                        " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                        " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND ExamGrade NOT IN (17,31)" +
                                        "EndOfUpdateSQL";
                                }
                                // Year-grade statement, guarded on YearGrade.
                                if ((NewYearGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 1)) {
                                    strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET YearGrade = " + NewYearGrade +
                                        " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                        " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND YearGrade NOT IN (17,31)" +
                                        "EndOfUpdateSQL";
                                }
                                break;
                            // Scheme 12 in per-column form: up to four statements per half and no
                            // year grade.
                            case 12:
                                switch (TermCode) {
                                    case 2: // quarter 1
                                        if ((NewQtr1Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 4)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Qtr1Grade = " + NewQtr1Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Qtr1Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";   // quarter 1
                                        }
                                        if ((NewQtr2Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 5)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Qtr2Grade = " + NewQtr2Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Qtr2Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";   // quarter 2
                                        }
                                        if ((NewSem1Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 2)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Sem1Grade = " + NewSem1Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Sem1Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";
                                        }
                                        // First-half exam with no scheme test.
                                        if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 2)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET ExamGrade = " + NewExamGrade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND ExamGrade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";   // exam grade on semester 1
                                        }
                                        break;
                                    case 3: // quarter 2
                                        if ((NewQtr3Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 6)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Qtr3Grade = " + NewQtr3Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Qtr3Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";   // quarter 3
                                        }
                                        if ((NewQtr4Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 7)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Qtr4Grade = " + NewQtr4Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Qtr4Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";   // quarter 4
                                        }
                                        if ((NewSem2Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 3)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Sem2Grade = " + NewSem2Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Sem2Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";
                                        }
                                        // Second-half exam statement.
                                        if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 3)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET ExamGrade = " + NewExamGrade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND ExamGrade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";   // exam grade on semester 2
                                        }
                                        break;
                                }
                                break;
                            // Scheme 13 in per-column form: quarters and exams only.
                            case 13:
                                switch (TermCode) {
                                    case 2: // quarter 1
                                        if ((NewQtr1Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 4)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Qtr1Grade = " + NewQtr1Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Qtr1Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";   // quarter 1
                                        }
                                        if ((NewQtr2Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 5)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Qtr2Grade = " + NewQtr2Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Qtr2Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";   // quarter 2
                                        }
                                        // First-half exam gated on term 2.
                                        if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 2)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET ExamGrade = " + NewExamGrade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND ExamGrade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";   // exam grade on semester 1
                                        }
                                        break;
                                    case 3: // quarter 2
                                        if ((NewQtr3Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 6)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Qtr3Grade = " + NewQtr3Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Qtr3Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";   // quarter 3
                                        }
                                        if ((NewQtr4Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 7)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Qtr4Grade = " + NewQtr4Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Qtr4Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";   // quarter 4
                                        }
                                        if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 3)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET ExamGrade = " + NewExamGrade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND ExamGrade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";   // exam grade on semester 2
                                        }
                                        break;
                                }
                                break;
                            // Scheme 14 in per-column form: six-week grades, the semester grade
                            // and the exam for each half.
                            case 14:
                                switch (TermCode) {
                                    case 2: // hexameter 1/semester 1
                                        if ((NewHex1Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 11)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Hex1Grade = " + NewHex1Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Hex1Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";
                                        }
                                        if ((NewHex2Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 12)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Hex2Grade = " + NewHex2Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Hex2Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";
                                        }
                                        if ((NewHex3Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 13)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Hex3Grade = " + NewHex3Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Hex3Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";
                                        }
                                        // Sem1 statement built alongside the six-week statements.
                                        if ((NewSem1Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 2)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Sem1Grade = " + NewSem1Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Sem1Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";
                                        }
                                        if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 2)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET ExamGrade = " + NewExamGrade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND ExamGrade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";
                                        }
                                        break;
                                    case 3: // hexameter 2/semester 2 
                                        if ((NewHex4Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 14)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Hex4Grade = " + NewHex4Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Hex4Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";
                                        }
                                        if ((NewHex5Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 15)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Hex5Grade = " + NewHex5Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Hex5Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";
                                        }
                                        if ((NewHex6Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 16)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Hex6Grade = " + NewHex6Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Hex6Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";
                                        }
                                        if ((NewSem2Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 3)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Sem2Grade = " + NewSem2Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Sem2Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";
                                        }
                                        // Second-half exam.
                                        if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 3)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET ExamGrade = " + NewExamGrade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND ExamGrade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";
                                        }
                                        break;
                                }
                                break;
                            // Scheme 15 in per-column form: six-week grades and the exam.
                            case 15:
                                switch (TermCode) {
                                    case 2: // hexameter 1/semester 1
                                        if ((NewHex1Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 11)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Hex1Grade = " + NewHex1Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Hex1Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";
                                        }
                                        if ((NewHex2Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 12)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Hex2Grade = " + NewHex2Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Hex2Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";
                                        }
                                        if ((NewHex3Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 13)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Hex3Grade = " + NewHex3Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Hex3Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";
                                        }
                                        // First-half exam statement; like the others, it is
                                        // appended only after its own tests pass.
                                        if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 2)) {
                                        strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET ExamGrade = " + NewExamGrade + 
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND ExamGrade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";
                                        }
                                        break;
                                    case 3: // hexameter 2/semester 2
                                        if ((NewHex4Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 14)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Hex4Grade = " + NewHex4Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Hex4Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";
                                        }
                                        if ((NewHex5Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 15)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Hex5Grade = " + NewHex5Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Hex5Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";
                                        }
                                        if ((NewHex6Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 16)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Hex6Grade = " + NewHex6Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Hex6Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";
                                        }
                                        // Second-half exam gated on term 3.
                                        if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 3)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET ExamGrade = " + NewExamGrade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND ExamGrade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";
                                        }
                                        break;
                                }
                                break;
                            // Scheme 16 in per-column form: at most two statements per row.
                            case 16:
                                switch (TermCode) {
                                    case 2: // semester 1
                                        if ((NewSem1Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 2)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Sem1Grade = " + NewSem1Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Sem1Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";
                                        }
                                        if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 2)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET ExamGrade = " + NewExamGrade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND ExamGrade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";
                                        }
                                        break;
                                    case 3: // semester 2
                                        if ((NewSem2Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 3)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Sem2Grade = " + NewSem2Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Sem2Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";
                                        }
                                        if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 3)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET ExamGrade = " + NewExamGrade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND ExamGrade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";
                                        }
                                        break;
                                }
                                break;
                            // Scheme 17 in per-column form on the quarter term codes 4 to 7: at
                            // most two statements per row, the quarter and the exam.
                            case 17: // quarter
                                switch (TermCode) {
                                    case 4: // quarter 1 as full year
                                        // Term code 4 with gate 4; a section on any other code
                                        // produces no statement for this quarter.
                                        if ((NewQtr1Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 4)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Qtr1Grade = " + NewQtr1Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Qtr1Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";
                                        }
                                        // Exam statement gated on the quarter's own number.
                                        if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 4)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET ExamGrade = " + NewExamGrade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND ExamGrade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";
                                        }
                                        break;
                                    case 5: // quarter 2 as full year
                                        if ((NewQtr2Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 5)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Qtr2Grade = " + NewQtr2Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Qtr2Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";
                                        }
                                        if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 5)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET ExamGrade = " + NewExamGrade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND ExamGrade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";
                                        }
                                        break;
                                    case 6: // quarter 3 as full year
                                        if ((NewQtr3Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 6)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Qtr3Grade = " + NewQtr3Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Qtr3Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";
                                        }
                                        if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 6)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET ExamGrade = " + NewExamGrade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND ExamGrade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";
                                        }
                                        break;
                                    case 7: // quarter 4 as full year
                                        // Quarter-4 statement gated on 7.
                                        if ((NewQtr4Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 7)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Qtr4Grade = " + NewQtr4Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Qtr4Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";
                                        }
                                        if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 7)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET ExamGrade = " + NewExamGrade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND ExamGrade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";
                                        }
                                        break;
                                }
                                break;
                            // Scheme 18 in per-column form: up to four statements per trimester.
                            case 18: // trimester
                                switch (TermCode) {
                                    case 8: // trimester 1
                                        if ((NewHex1Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 11)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Hex1Grade = " + NewHex1Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Hex1Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";  // mini term 1
                                        }
                                        if ((NewHex2Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 12)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Hex2Grade = " + NewHex2Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Hex2Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";  // mini term 2
                                        }
                                        // Tri1 statement gated on 8.
                                        if ((NewTri1Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 8)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Tri1Grade = " + NewTri1Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Tri1Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";
                                        }
                                        // Exam statement for trimester 1.
                                        if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 8)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET ExamGrade = " + NewExamGrade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND ExamGrade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";   // exam grade on trimester 1
                                        }
                                        break;
                                    case 9: // trimester 2
                                        if ((NewHex3Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 13)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Hex3Grade = " + NewHex3Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Hex3Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";  // mini term 3
                                        }
                                        if ((NewHex4Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 14)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Hex4Grade = " + NewHex4Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Hex4Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL"; // mini term 4
                                        }
                                        // Tri2 statement gated on 9.
                                        if ((NewTri2Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 9)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Tri2Grade = " + NewTri2Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Tri2Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";
                                        }
                                        if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 9)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET ExamGrade = " + NewExamGrade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND ExamGrade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";   // exam grade on trimester 2
                                        }
                                        break;
                                    case 10: // trimester 3 
                                        if ((NewHex5Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 15)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Hex5Grade = " + NewHex5Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Hex5Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL"; // mini term 5
                                        }
                                        if ((NewHex6Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 16)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Hex6Grade = " + NewHex6Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Hex6Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL"; // mini term 6
                                        }
                                        // Tri3 statement gated on 10.
                                        if ((NewTri3Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 10)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Tri3Grade = " + NewTri3Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Tri3Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";
                                        }
                                        if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 10)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET ExamGrade = " + NewExamGrade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND ExamGrade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";   // exam grade on trimester
                                        }
                                        break;
                                }
                                break;
                            // Scheme 19 in per-column form: six-week grades and the exam per
                            // trimester.
                            case 19:
                                switch (TermCode) {
                                    case 8: // trimester 1
                                        if ((NewHex1Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 11)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Hex1Grade = " + NewHex1Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Hex1Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";  // mini term 1 
                                        }
                                        if ((NewHex2Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 12)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Hex2Grade = " + NewHex2Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Hex2Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";  // mini term 2
                                        }
                                        // Trimester-1 exam for scheme 19.
                                        if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 8)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET ExamGrade = " + NewExamGrade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND ExamGrade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";   // exam grade on trimester 1
                                        }
                                        break;
                                    case 9: // trimester 2
                                        if ((NewHex3Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 13)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Hex3Grade = " + NewHex3Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Hex3Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";  // mini term 3
                                        }
                                        if ((NewHex4Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 14)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Hex4Grade = " + NewHex4Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Hex4Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL"; // mini term 4
                                        }
                                        if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 9)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET ExamGrade = " + NewExamGrade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND ExamGrade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";   // exam grade on trimester 2
                                        }
                                        break;
                                    case 10: // trimester 3 
                                        if ((NewHex5Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 15)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Hex5Grade = " + NewHex5Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Hex5Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL"; // mini term 5
                                        }
                                        if ((NewHex6Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 16)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Hex6Grade = " + NewHex6Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Hex6Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL"; // mini term 6
                                        }
                                        if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 10)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET ExamGrade = " + NewExamGrade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND ExamGrade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";   // exam grade on trimester
                                        }
                                        break;
                                }
                                break;
                            // Scheme 20 in per-column form: the trimester grade and the exam.
                            case 20:
                                switch (TermCode) {
                                    case 8: // trimester 1
                                        if ((NewTri1Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 8)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Tri1Grade = " + NewTri1Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Tri1Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";
                                        }
                                        if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 8)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET ExamGrade = " + NewExamGrade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND ExamGrade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";   // exam grade on trimester 1
                                        }
                                        break;
                                    case 9: // trimester 2
                                        if ((NewTri2Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 9)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Tri2Grade = " + NewTri2Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Tri2Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";
                                        }
                                        if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 9)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET ExamGrade = " + NewExamGrade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND ExamGrade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";   // exam grade on trimester 2
                                        }
                                        break;
                                    case 10: // trimester 3 
                                        if ((NewTri3Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 10)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Tri3Grade = " + NewTri3Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Tri3Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";
                                        }
                                        if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 10)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET ExamGrade = " + NewExamGrade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND ExamGrade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";   // exam grade on trimester
                                        }
                                        break;
                                }
                                break;
                            // Scheme 21 in per-column form on the six-week codes 11 to 16: at most
                            // two statements per row.
                            case 21: // hexameter
                                switch (TermCode) {
                                    case 11: // hexameter 1
                                        // Hex1 statement with gate 11.
                                        if ((NewHex1Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 11)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Hex1Grade = " + NewHex1Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Hex1Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";   // mini term 1
                                        }
                                        // Exam gated on 11 for the first six-week section.
                                        if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 11)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET ExamGrade = " + NewExamGrade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND ExamGrade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";   // exam grade on mini term 1
                                        }
                                        break;
                                    case 12: // hexameter 2
                                        if ((NewHex2Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 12)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Hex2Grade = " + NewHex2Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Hex2Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";   // mini term 2
                                        }
                                        if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 12)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET ExamGrade = " + NewExamGrade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND ExamGrade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";   // exam grade = mini term 2
                                        }
                                        break;
                                    case 13: // hexameter 3 
                                        if ((NewHex3Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 13)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Hex3Grade = " + NewHex3Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Hex3Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";  // mini term 3
                                        }
                                        if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 13)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET ExamGrade = " + NewExamGrade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND ExamGrade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";   // exam grade on mini term 3
                                        }
                                        break;
                                    case 14: // hexameter 4
                                        if ((NewHex4Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 14)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Hex4Grade = " + NewHex4Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Hex4Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL"; // mini term 4
                                        }
                                        if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 14)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET ExamGrade = " + NewExamGrade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND ExamGrade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";
                                        }
                                        break;
                                    case 15: // hexameter 5
                                        if ((NewHex5Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 15)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Hex5Grade = " + NewHex5Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Hex5Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL"; // mini term 5
                                        }
                                        if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 15)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET ExamGrade = " + NewExamGrade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND ExamGrade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";
                                        }
                                        break;
                                    case 16: // hexameter 6
                                        if ((NewHex6Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 16)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Hex6Grade = " + NewHex6Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Hex6Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";  // mini term 6
                                        }
                                        // Exam from the last six-week section, gated on 16.
                                        if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 16)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET ExamGrade = " + NewExamGrade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND ExamGrade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";  // exam grade on mini term 6
                                        }
                                        break;
                                }
                                break;
                            // Schemes 22 and 23 in per-column form. Trimesters 1 and 2 give up to
                            // three statements for scheme 22 and four for 23; trimester 3 gives up
                            // to five for 22 and four for 23.
                            case 22:
                            case 23:
                                switch (TermCode) {
                                    case 8: // trimester 1
                                        if ((NewHex1Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 11)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Hex1Grade = " + NewHex1Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Hex1Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";  // mini term 1 
                                        }
                                        if ((NewHex2Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 12)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Hex2Grade = " + NewHex2Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Hex2Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";  // mini term 2
                                        }
                                        // Tri1 statement for both schemes.
                                        if ((NewTri1Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 8)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Tri1Grade = " + NewTri1Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Tri1Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";
                                        }
                                        // Exam only for scheme 23 in trimester 1.
                                        if (GradingSchemesID == 23 && (NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 8)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET ExamGrade = " + NewExamGrade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND ExamGrade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";   // exam grade on trimester 1
                                        }
                                        break;
                                    case 9: // trimester 2
                                        if ((NewHex3Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 13)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Hex3Grade = " + NewHex3Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Hex3Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";  // mini term 3
                                        }
                                        if ((NewHex4Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 14)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Hex4Grade = " + NewHex4Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Hex4Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL"; // mini term 4
                                        }
                                        if ((NewTri2Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 9)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Tri2Grade = " + NewTri2Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Tri2Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";
                                        }
                                        if (GradingSchemesID == 23 && (NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 9)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET ExamGrade = " + NewExamGrade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND ExamGrade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";   // exam grade on trimester 2
                                        }
                                        break;
                                    case 10: // trimester 3 
                                        if ((NewHex5Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 15)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Hex5Grade = " + NewHex5Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Hex5Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL"; // mini term 5
                                        }
                                        if ((NewHex6Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 16)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Hex6Grade = " + NewHex6Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Hex6Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL"; // mini term 6
                                        }
                                        if ((NewTri3Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 10)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Tri3Grade = " + NewTri3Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Tri3Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";
                                        }
                                        if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 10)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET ExamGrade = " + NewExamGrade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND ExamGrade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";   // exam grade on trimester 3
                                        }
                                        // Year grade for scheme 22 from a trimester-3 section.
                                        if ((GradingSchemesID == 22) && (NewYearGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 1)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET YearGrade = " + NewYearGrade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND YearGrade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";
                                        }
                                        break;
                                }
                                break;
                            // Schemes 24 and 25 in per-column form: six-week grades, exams and
                            // scheme 24's year grade.
                            case 24:
                            case 25:
                                switch (TermCode) {
                                    case 8: // trimester 1
                                        if ((NewHex1Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 11)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Hex1Grade = " + NewHex1Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Hex1Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";  // mini term 1
                                        }
                                        if ((NewHex2Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 12)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Hex2Grade = " + NewHex2Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Hex2Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";  // mini term 2
                                        }
                                        // Trimester-1 exam for scheme 25.
                                        if (GradingSchemesID == 25 && (NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 8)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET ExamGrade = " + NewExamGrade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND ExamGrade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";   // exam grade on trimester 1
                                        }
                                        break;
                                    case 9: // trimester 2
                                        if ((NewHex3Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 13)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Hex3Grade = " + NewHex3Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Hex3Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";  // mini term 3
                                        }
                                        if ((NewHex4Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 14)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Hex4Grade = " + NewHex4Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Hex4Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL"; // mini term 4
                                        }
                                        if (GradingSchemesID == 25 && (NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 9)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET ExamGrade = " + NewExamGrade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND ExamGrade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";   // exam grade on trimester 2
                                        }
                                        break;
                                    case 10: // trimester 3 
                                        if ((NewHex5Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 15)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Hex5Grade = " + NewHex5Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Hex5Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL"; // mini term 5 
                                        }
                                        if ((NewHex6Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 16)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Hex6Grade = " + NewHex6Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Hex6Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL"; // mini term 6
                                        }
                                        if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 10)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET ExamGrade = " + NewExamGrade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND ExamGrade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";   // exam grade on trimester 3
                                        }
                                        // Year grade for scheme 24.
                                        if ((GradingSchemesID == 24) && (NewYearGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 1)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET YearGrade = " + NewYearGrade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND YearGrade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";
                                        }
                                        break;
                                }
                                break;
                            // Schemes 26 and 27 in per-column form: trimester grades, exams and
                            // scheme 26's year grade.
                            case 26:
                            case 27:
                                switch (TermCode) {
                                    case 8: // trimester 1
                                        if ((NewTri1Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 8)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Tri1Grade = " + NewTri1Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Tri1Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";
                                        }
                                        // Trimester-1 exam for scheme 27.
                                        if (GradingSchemesID == 27 && (NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 8)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET ExamGrade = " + NewExamGrade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND ExamGrade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";   // exam grade on trimester 1
                                        }
                                        break;
                                    case 9: // trimester 2
                                        if ((NewTri2Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 9)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Tri2Grade = " + NewTri2Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Tri2Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";
                                        }
                                        if (GradingSchemesID == 27 && (NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 9)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET ExamGrade = " + NewExamGrade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND ExamGrade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";   // exam grade on trimester 2
                                        }
                                        break;
                                    case 10: // trimester 3 
                                        if ((NewTri3Grade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 10)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET Tri3Grade = " + NewTri3Grade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND Tri3Grade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";
                                        }
                                        if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 10)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET ExamGrade = " + NewExamGrade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND ExamGrade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";   // exam grade on trimester 3
                                        }
                                        // Year grade for scheme 26.
                                        if ((GradingSchemesID == 26) && (NewYearGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 1)) {
                                            strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET YearGrade = " + NewYearGrade +
                                                " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                                " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND YearGrade NOT IN (17,31)" +
                                                "EndOfUpdateSQL";
                                        }
                                        break;
                                }
                                break;
                            // Scheme 28 in per-column form, the same as scheme 11.
                            case 28:
                                // full year
                                if ((NewExamGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 1)) {
                                    strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET ExamGrade = " + NewExamGrade +
                                        " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                        " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND ExamGrade NOT IN (17,31)" +
                                        "EndOfUpdateSQL";
                                }
                                if ((NewYearGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 1)) {
                                    strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET YearGrade = " + NewYearGrade +
                                        " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                        " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND YearGrade NOT IN (17,31)" +
                                        "EndOfUpdateSQL";
                                }
                                break;
                            // Summer scheme 29: at most one statement, gated on term 35 and
                            // guarded on SummerGrade.
                            case 29:
                                //summer school
                                if ((NewSummerGrade > 0) && Grades.IsTermInEnvelopeTerm(UserTermCodeGroup, 35)) {
                                    strUpdateGradesToSchedule += "UPDATE " + strSchedGrades + " SET SummerGrade = " + NewSummerGrade +
                                        " , TermComment = " + NewTermComment + " , UpdateUsername = '" + UsernameVal + "' , UpdateDate = NOW()" +
                                        " WHERE AutoSequenceId = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND Courses = " + CourseNum + " AND Sections = " + SectionId + " AND SummerGrade NOT IN (17,31)" +
                                        "EndOfUpdateSQL";
                                }
                                break;
                        }
                    }
                }
                // Appended for every row, whether or not the student is still in the class. The
                // trailing comma is never trimmed because the string is only compared with the
                // empty string.
                strGradesIDProcessed += GradesID + ",";
            }

            // Starts empty so that the repeater binds an empty table when no rows were read.
            DataTable dtAllClasses = new DataTable();
            // The string is empty only when the query returned no rows. In that case nothing is
            // written, the incoming table is left as it is and the summary stays empty. Rows
            // excluded by the query's filters do not count here.
            if (strGradesIDProcessed != "") {
                if (ClientNum != 1204) {
                    // In the per-row form every statement begins "SET , " because each clause
                    // starts with a comma, and Replace removes that comma from all statements at
                    // once. Example: "SET , TermComment = 4 , UpdateUsername = ..." becomes "SET
                    // TermComment = 4 , UpdateUsername = ...". Per-column statements start with a
                    // column name, so client 1204 skips the scan.
                    strUpdateGradesToSchedule = strUpdateGradesToSchedule.Replace("SET , ", "SET ");
                }
                // The text can still be empty in the client-1204 form, when every row was skipped
                // or no grade passed its tests.
                if (strUpdateGradesToSchedule != "") {
                    // Collects up to 500 statements as one text and is reset after each send.
                    string SubCommand = "";
                    // Splitting on the marker leaves an empty last element after the final marker,
                    // which is why the loop stops at Length - 1.
                    string[] SubCommands = strUpdateGradesToSchedule.Split(new string[] { "EndOfUpdateSQL" }, StringSplitOptions.None);
                    // Counts the statements in the current batch, not the overall total.
                    int iSQLCount = 0;
                    // Each statement receives its semicolon here as it joins the batch text.
                    for (int j = 0; j < (SubCommands.Length - 1); j++) {
                        SubCommand += SubCommands[j] + ";";
                        iSQLCount += 1;
                        // Every 500 statements, the joined text is sent in one
                        // RunNonQueryTransaction call and a new batch starts. Example: 1,234
                        // statements are sent as 500, 500 and 234. The batches are separate calls
                        // and are not grouped into a single unit by this method.
                        if (iSQLCount >= 500 && SubCommand != "") {
                            TelmeLio.DataAccess.RunNonQueryTransaction(SubCommand);
                            SubCommand = "";
                            iSQLCount = 0;
                        }
                    }
                    // Sends the remainder. With exactly 500 or 1,000 statements the remainder is
                    // empty and iSQLCount is 0, so no empty call is made.
                    if (iSQLCount > 0 && SubCommand != "") {
                        TelmeLio.DataAccess.RunNonQueryTransaction(SubCommand);
                        SubCommand = "";
                        iSQLCount = 0;
                    }
                }
                // Update Incoming grades by deleting all records after
                TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + strIncomingGrade + ";");

                // The DELETE just before this has no WHERE clause and runs after all batches. It
                // removes every incoming row, including rows the query filtered out and rows of
                // students no longer in the class. The summary is then built from the in-memory
                // result, sorted by teacher and course name and reduced by SelectDistinct to one
                // row per teacher, course, period and term description.
                dtAllClasses = GalmeNia.Common_thread_safe.SelectDistinct(
                    new DataView(dtGradesForIncomingGradesUpdate) { Sort = "Teacher, CourseName" }.ToTable(),
                    new string[] { "Teacher", "CourseName", "Period", "TermCodeDesc" });
            }
            // push sif on section grading
            if (PrireTia.Lic_Specs.IsSIFEnabledClient()) {
                // Runs whether or not any rows were read. DataView.ToTable with distinct set to
                // true keeps one row per course and section number, so a section with many
                // students raises one event. Rows of students who left the class are included.
                DataTable dtSIFSection = dtGradesForIncomingGradesUpdate.DefaultView.ToTable("table", true, new string[] { "CourseNumber", "SectionID" });
                // With no rows read, the distinct table is empty and no event is queued.
                foreach (DataRow drSIFSection in dtSIFSection.Rows) {
                    // Each event is queued through Insert_SIF_Course_Section_Event with fixed
                    // action and type strings. The message text appends the course and section,
                    // joined by a colon, directly after the word Office.
                    PrireTia.Common.Insert_SIF_Course_Section_Event(drSIFSection["CourseNumber"].ToString(), drSIFSection["SectionID"].ToString(), "CHANGE", "PublishSectionMarkInfo", "A", "Course Section Marks/Grades Accepted by Office" + drSIFSection["CourseNumber"].ToString() + ":" + drSIFSection["SectionID"].ToString());
                }
            }
            // Binds either the distinct class summary or, when nothing was read, the empty table
            // created earlier.
            rpt_grades.DataSource = dtAllClasses;
            // DataBind renders the repeater from the table just assigned, so the page shows the
            // classes whose incoming rows were read during this import.
            rpt_grades.DataBind();
        }
    }
}
#pragma warning restore 1591
