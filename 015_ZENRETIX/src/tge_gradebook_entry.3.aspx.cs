/*
 * Reads midterm grades waiting in the incoming-grades table and writes the ones each course's
 * grading scheme and term call for into the schedule-grades table. It then empties the incoming
 * table and binds a list of distinct classes to a repeater. One joined query pulls each incoming
 * row together with its course, section, teacher and term description, and a per-row switch on
 * grading scheme and term code picks which grade columns to copy. The UPDATE statements are built
 * into one long string separated by a marker, then split and run in transactions of up to 500
 * statements. Client number 1204 gets one guarded UPDATE per grade column instead of one combined
 * UPDATE per row.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using TelmeLio;
using System.Collections.Generic;



public partial class tge_gradebook_entry : System.Web.UI.Page
{
    /// <summary>
    /// Needs a CurrentUserSettings object in Session["currUserObject"] and the rpt_grades control
    /// on the page. It runs the query, updates, delete and binding in one call and returns nothing,
    /// so callers see its result only in the database and in the bound repeater.
    /// </summary>
    protected void ImportGradebookMidtermGrades()
    {
        // Courses, CourseSections and IncomingGrades names come from
        // GetYearAndBuildingNumTablename, while SysInfo_Teachers and ScheduleGrades come from
        // GetAYearTablename. Every later SQL string is built from these variables, so a name
        // changed here changes the joins, the updates and the final DELETE together.
        string sqlCourses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string sqlCourseSections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string sqlSysInfoTeachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string sqlIncomingGrades = SqlTableDefinitions.GetYearAndBuildingNumTablename("IncomingGrades");
        string sqlScheduleGrades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        // Static_Terms is used under its bare name rather than through a SqlTableDefinitions
        // helper.
        string sqlStaticTerms = "Static_Terms";
        // The cast throws InvalidCastException if the session item is of another type, and reading
        // UserName throws NullReferenceException if the item is missing. The name ends up in every
        // UPDATE as UpdateUsername.
        string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        // This value is compared with 1204 twice below: once to choose how updates are built, and
        // once to decide whether the "SET , " cleanup runs.
        int iClientNum = Lic_Specs.GetClientNumAsLong();

        int intTermCodeCount;
        // The returned string is pasted verbatim inside IN (...) in the query, so it must already
        // be a comma-separated list of term codes written as SQL.
        string strTermCodeList = GetTermCodeList(out intTermCodeCount);

        // Inner joins drop incoming rows that have no section matching both CourseNumber and
        // SectionID, no Static_Terms row for the section's term code, or no Courses row. The
        // teacher join is LEFT, so a section whose teacher number has no SysInfo_Teachers row
        // still comes through, with a null Teacher. Sections with a null or 0 term code, or with a
        // null period or period 255, are filtered out. The columns read here end in Midterm, while
        // the ScheduleGrades columns written back end in Mid.
        DataTable dtSelectedGrades = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT " + sqlIncomingGrades + ".GradesID " +
                                                                                  ", " + sqlSysInfoTeachers + ".Teacher " +
                                                                                  ", " + sqlIncomingGrades + ".StuRefNum " +
                                                                                  ", " + sqlIncomingGrades + ".CourseNumber " +
                                                                                  ", " + sqlCourses + ".CourseName " +
                                                                                  ", " + sqlCourses + ".GradingSchemeID " +
                                                                                  ", " + sqlCourseSections + ".TermCode " +
                                                                                  ", " + sqlCourseSections + ".Period " +
                                                                                  ", " + sqlIncomingGrades + ".SectionID " +
                                                                                  //==================== quarter ========================
                                                                                  ", " + sqlIncomingGrades + ".ExamGradeMidterm" +
                                                                                  ", " + sqlIncomingGrades + ".YearGradeMidterm" +
                                                                                  ", " + sqlIncomingGrades + ".Qtr1GradeMidterm" +
                                                                                  ", " + sqlIncomingGrades + ".Qtr2GradeMidterm" +
                                                                                  ", " + sqlIncomingGrades + ".Qtr3GradeMidterm" +
                                                                                  ", " + sqlIncomingGrades + ".Qtr4GradeMidterm" +
                                                                                  //==================== semester ========================
                                                                                  ", " + sqlIncomingGrades + ".Sem1GradeMidterm" +
                                                                                  ", " + sqlIncomingGrades + ".Sem2GradeMidterm" +
                                                                                  //==================== trimester ========================
                                                                                  ", " + sqlIncomingGrades + ".Tri1GradeMidterm" +
                                                                                  ", " + sqlIncomingGrades + ".Tri2GradeMidterm" +
                                                                                  ", " + sqlIncomingGrades + ".Tri3GradeMidterm" +
                                                                                  //==================== hexmester ========================
                                                                                  ", " + sqlIncomingGrades + ".Hex1GradeMidterm" +
                                                                                  ", " + sqlIncomingGrades + ".Hex2GradeMidterm" +
                                                                                  ", " + sqlIncomingGrades + ".Hex3GradeMidterm" +
                                                                                  ", " + sqlIncomingGrades + ".Hex4GradeMidterm" +
                                                                                  ", " + sqlIncomingGrades + ".Hex5GradeMidterm" +
                                                                                  ", " + sqlIncomingGrades + ".Hex6GradeMidterm" +
                                                                                  //==================== summer ========================
                                                                                  ", " + sqlIncomingGrades + ".SummerGradeMidterm" +
                                                                                  ", " + sqlIncomingGrades + ".MidtermComment" +
                                                                                  ", " + sqlStaticTerms + ".TermCodeDesc" +
                                                                                  ", " + sqlIncomingGrades + ".IsStudentStillInClass" +
                                                                                  " FROM " + sqlIncomingGrades +
                                                                                  " JOIN " + sqlCourseSections +
                                                                                  " ON " + sqlCourseSections + ".CourseNum" + " = " + sqlIncomingGrades + ".CourseNumber" +
                                                                                  " AND " + sqlCourseSections + ".SectionID" + " = " + sqlIncomingGrades + ".SectionID" +
                                                                                  " LEFT JOIN " + sqlSysInfoTeachers +
                                                                                  " ON " + sqlCourseSections + ".Teacher" + " = " + sqlSysInfoTeachers + ".TeacherNumber" +
                                                                                  " JOIN " + sqlStaticTerms 
                                                                                  + " ON " + sqlStaticTerms + ".TermCode = " + sqlCourseSections + ".TermCode" +
                                                                                  " JOIN " + sqlCourses +
                                                                                  " ON " + sqlCourses + ".CourseNum = " + sqlCourseSections + ".CourseNum" +
                                                                                  " WHERE " + sqlCourseSections + ".TermCode IN (" + strTermCodeList + ") " +
                                                                                  " AND " + sqlCourseSections + ".Period IS NOT NULL" +
                                                                                  " AND " + sqlCourseSections + ".Period <> 255" +
                                                                                  " AND " + sqlCourseSections + ".TermCode IS NOT NULL" +
                                                                                  " AND " + sqlCourseSections + ".TermCode <> 0;");

        // Doubles backslashes and single quotes before the name is placed inside the quoted
        // UpdateUsername literal, so O'Neil becomes O''Neil. A null user name becomes an empty
        // string.
        string strSafeUserName = (userName ?? "").Replace("\\", "\\\\").Replace("'", "''");
        // Accumulates every UPDATE for all rows, each ending with the EndOfUpdateSQL marker that
        // the batching step later splits on.
        string strUpdateSql = "";
        // This list is only tested for emptiness after the loop. Any selected row at all is enough
        // to trigger the updates, the DELETE and the class list.
        string strGradesIdList = "";
        // Stays an empty DataTable when the query selected no rows, so the repeater is then bound
        // to nothing.
        DataTable dtDistinctClasses;

        // Each pass appends zero or more UPDATE statements to strUpdateSql; nothing reaches the
        // database until the loop finishes.
        for (int z = 0; z < dtSelectedGrades.Rows.Count; z++)
        {
            DataRow drGrade = dtSelectedGrades.Rows[z];
            int intGradesId = Convert.ToInt32(drGrade["GradesID"]);
            // The ID is recorded before the still-in-class check, so skipped rows still count
            // toward the non-empty test after the loop.
            strGradesIdList = strGradesIdList + intGradesId.ToString() + ",";

            // Rows for students no longer in the class produce no UPDATE, yet they are still
            // removed by the DELETE after the loop and still feed the class list.
            if (!Convert.ToBoolean(drGrade["IsStudentStillInClass"]))
            {
                continue;
            }

            // Every value read here goes through Convert, which throws on DBNull, so each row that
            // reaches this point needs a value in its key, scheme, grade and comment columns.
            long lngStuRefNum = Convert.ToInt64(drGrade["StuRefNum"]);
            int intCourseNumber = Convert.ToInt32(drGrade["CourseNumber"]);
            int intSectionId = Convert.ToInt32(drGrade["SectionID"]);
            int intTermCode = Convert.ToInt32(drGrade["TermCode"]);
            int intGradingSchemeId = Convert.ToInt32(drGrade["GradingSchemeID"]);
            // All eighteen grade values are read up front regardless of scheme; the switch below
            // chooses which of them are written.
            int intSem1Grade = Convert.ToInt32(drGrade["Sem1GradeMidterm"]);
            int intSem2Grade = Convert.ToInt32(drGrade["Sem2GradeMidterm"]);
            int intQtr1Grade = Convert.ToInt32(drGrade["Qtr1GradeMidterm"]);
            int intQtr2Grade = Convert.ToInt32(drGrade["Qtr2GradeMidterm"]);
            int intQtr3Grade = Convert.ToInt32(drGrade["Qtr3GradeMidterm"]);
            int intQtr4Grade = Convert.ToInt32(drGrade["Qtr4GradeMidterm"]);
            int intTri1Grade = Convert.ToInt32(drGrade["Tri1GradeMidterm"]);
            int intTri2Grade = Convert.ToInt32(drGrade["Tri2GradeMidterm"]);
            int intTri3Grade = Convert.ToInt32(drGrade["Tri3GradeMidterm"]);
            int intHex1Grade = Convert.ToInt32(drGrade["Hex1GradeMidterm"]);
            int intHex2Grade = Convert.ToInt32(drGrade["Hex2GradeMidterm"]);
            int intHex3Grade = Convert.ToInt32(drGrade["Hex3GradeMidterm"]);
            int intHex4Grade = Convert.ToInt32(drGrade["Hex4GradeMidterm"]);
            int intHex5Grade = Convert.ToInt32(drGrade["Hex5GradeMidterm"]);
            int intHex6Grade = Convert.ToInt32(drGrade["Hex6GradeMidterm"]);
            int intExamGrade = Convert.ToInt32(drGrade["ExamGradeMidterm"]);
            int intYearGrade = Convert.ToInt32(drGrade["YearGradeMidterm"]);
            // The comment is handled as a number and is written to MidTermComment on every update
            // for the row, whatever the scheme.
            int intMidtermComment = Convert.ToInt32(drGrade["MidtermComment"]);
            int intSummerGrade = Convert.ToInt32(drGrade["SummerGradeMidterm"]);

            // Grade columns to update for this course's grading scheme and term, in update order.
            var gradeColumns = new List<KeyValuePair<string, int>>();
            // Each call appends a pair of ScheduleGrades column name and value. The list order
            // becomes the SET order in the combined update, or the statement order in the
            // per-column updates.
            Action<string, int> addGrade = (column, value) => gradeColumns.Add(new KeyValuePair<string, int>(column, value));

            // Paired schemes share one branch and differ by a flag. In 1/2, 3/4, 5/6, 7/8 and 9/10
            // the even scheme adds the exam grade in term 2, the odd scheme adds the year grade in
            // term 3, and both write the exam in term 3. A scheme or term code not listed adds no
            // columns. Example: scheme 2, term 2 gives Qtr1, Qtr2, Sem1 and Exam; scheme 1, term 3
            // gives Qtr3, Qtr4, Sem2, Exam and Year.
            switch (intGradingSchemeId)
            {
                case 1:
                case 2:
                    // Term code 2 carries the first-half columns and term code 3 the second-half
                    // ones; any other term code leaves the list empty for these schemes.
                    switch (intTermCode)
                    {
                        case 2:
                            addGrade("Qtr1GradeMid", intQtr1Grade);
                            addGrade("Qtr2GradeMid", intQtr2Grade);
                            addGrade("Sem1GradeMid", intSem1Grade);
                            if (intGradingSchemeId == 2)
                            {
                                addGrade("ExamGradeMid", intExamGrade);
                            }
                            break;
                        case 3:
                            addGrade("Qtr3GradeMid", intQtr3Grade);
                            addGrade("Qtr4GradeMid", intQtr4Grade);
                            addGrade("Sem2GradeMid", intSem2Grade);
                            addGrade("ExamGradeMid", intExamGrade);
                            if (intGradingSchemeId == 1)
                            {
                                addGrade("YearGradeMid", intYearGrade);
                            }
                            break;
                    }
                    break;

                // Quarter grades without the semester column, with the same exam and year flags as
                // 1/2.
                case 3:
                case 4:
                    switch (intTermCode)
                    {
                        case 2:
                            addGrade("Qtr1GradeMid", intQtr1Grade);
                            addGrade("Qtr2GradeMid", intQtr2Grade);
                            if (intGradingSchemeId == 4)
                            {
                                addGrade("ExamGradeMid", intExamGrade);
                            }
                            break;
                        case 3:
                            addGrade("Qtr3GradeMid", intQtr3Grade);
                            addGrade("Qtr4GradeMid", intQtr4Grade);
                            addGrade("ExamGradeMid", intExamGrade);
                            if (intGradingSchemeId == 3)
                            {
                                addGrade("YearGradeMid", intYearGrade);
                            }
                            break;
                    }
                    break;

                // Hex grades 1 to 3 plus Sem1 in term 2, and hex 4 to 6 plus Sem2 in term 3.
                case 5:
                case 6:
                    switch (intTermCode)
                    {
                        case 2:
                            addGrade("Hex1GradeMid", intHex1Grade);
                            addGrade("Hex2GradeMid", intHex2Grade);
                            addGrade("Hex3GradeMid", intHex3Grade);
                            addGrade("Sem1GradeMid", intSem1Grade);
                            if (intGradingSchemeId == 6)
                            {
                                addGrade("ExamGradeMid", intExamGrade);
                            }
                            break;
                        case 3:
                            addGrade("Hex4GradeMid", intHex4Grade);
                            addGrade("Hex5GradeMid", intHex5Grade);
                            addGrade("Hex6GradeMid", intHex6Grade);
                            addGrade("Sem2GradeMid", intSem2Grade);
                            addGrade("ExamGradeMid", intExamGrade);
                            if (intGradingSchemeId == 5)
                            {
                                addGrade("YearGradeMid", intYearGrade);
                            }
                            break;
                    }
                    break;

                // Same hex split as 5/6, but without the semester columns.
                case 7:
                case 8:
                    switch (intTermCode)
                    {
                        case 2:
                            addGrade("Hex1GradeMid", intHex1Grade);
                            addGrade("Hex2GradeMid", intHex2Grade);
                            addGrade("Hex3GradeMid", intHex3Grade);
                            if (intGradingSchemeId == 8)
                            {
                                addGrade("ExamGradeMid", intExamGrade);
                            }
                            break;
                        case 3:
                            addGrade("Hex4GradeMid", intHex4Grade);
                            addGrade("Hex5GradeMid", intHex5Grade);
                            addGrade("Hex6GradeMid", intHex6Grade);
                            addGrade("ExamGradeMid", intExamGrade);
                            if (intGradingSchemeId == 7)
                            {
                                addGrade("YearGradeMid", intYearGrade);
                            }
                            break;
                    }
                    break;

                // Only the semester column, plus the exam and year flags.
                case 9:
                case 10:
                    switch (intTermCode)
                    {
                        case 2:
                            addGrade("Sem1GradeMid", intSem1Grade);
                            if (intGradingSchemeId == 10)
                            {
                                addGrade("ExamGradeMid", intExamGrade);
                            }
                            break;
                        case 3:
                            addGrade("Sem2GradeMid", intSem2Grade);
                            addGrade("ExamGradeMid", intExamGrade);
                            if (intGradingSchemeId == 9)
                            {
                                addGrade("YearGradeMid", intYearGrade);
                            }
                            break;
                    }
                    break;

                // The term code is not checked here, so exam and year grades are written for any
                // term code that passed the query filter.
                case 11:
                    addGrade("ExamGradeMid", intExamGrade);
                    addGrade("YearGradeMid", intYearGrade);
                    break;

                // Schemes 12 through 16 follow the column sets of 1, 3, 5, 7 and 9, but they
                // always write the exam grade in both terms and never the year grade.
                case 12:
                    switch (intTermCode)
                    {
                        case 2:
                            addGrade("Qtr1GradeMid", intQtr1Grade);
                            addGrade("Qtr2GradeMid", intQtr2Grade);
                            addGrade("Sem1GradeMid", intSem1Grade);
                            addGrade("ExamGradeMid", intExamGrade);
                            break;
                        case 3:
                            addGrade("Qtr3GradeMid", intQtr3Grade);
                            addGrade("Qtr4GradeMid", intQtr4Grade);
                            addGrade("Sem2GradeMid", intSem2Grade);
                            addGrade("ExamGradeMid", intExamGrade);
                            break;
                    }
                    break;

                case 13:
                    switch (intTermCode)
                    {
                        case 2:
                            addGrade("Qtr1GradeMid", intQtr1Grade);
                            addGrade("Qtr2GradeMid", intQtr2Grade);
                            addGrade("ExamGradeMid", intExamGrade);
                            break;
                        case 3:
                            addGrade("Qtr3GradeMid", intQtr3Grade);
                            addGrade("Qtr4GradeMid", intQtr4Grade);
                            addGrade("ExamGradeMid", intExamGrade);
                            break;
                    }
                    break;

                case 14:
                    switch (intTermCode)
                    {
                        case 2:
                            addGrade("Hex1GradeMid", intHex1Grade);
                            addGrade("Hex2GradeMid", intHex2Grade);
                            addGrade("Hex3GradeMid", intHex3Grade);
                            addGrade("Sem1GradeMid", intSem1Grade);
                            addGrade("ExamGradeMid", intExamGrade);
                            break;
                        case 3:
                            addGrade("Hex4GradeMid", intHex4Grade);
                            addGrade("Hex5GradeMid", intHex5Grade);
                            addGrade("Hex6GradeMid", intHex6Grade);
                            addGrade("Sem2GradeMid", intSem2Grade);
                            addGrade("ExamGradeMid", intExamGrade);
                            break;
                    }
                    break;

                case 15:
                    switch (intTermCode)
                    {
                        case 2:
                            addGrade("Hex1GradeMid", intHex1Grade);
                            addGrade("Hex2GradeMid", intHex2Grade);
                            addGrade("Hex3GradeMid", intHex3Grade);
                            addGrade("ExamGradeMid", intExamGrade);
                            break;
                        case 3:
                            addGrade("Hex4GradeMid", intHex4Grade);
                            addGrade("Hex5GradeMid", intHex5Grade);
                            addGrade("Hex6GradeMid", intHex6Grade);
                            addGrade("ExamGradeMid", intExamGrade);
                            break;
                    }
                    break;

                case 16:
                    switch (intTermCode)
                    {
                        case 2:
                            addGrade("Sem1GradeMid", intSem1Grade);
                            addGrade("ExamGradeMid", intExamGrade);
                            break;
                        case 3:
                            addGrade("Sem2GradeMid", intSem2Grade);
                            addGrade("ExamGradeMid", intExamGrade);
                            break;
                    }
                    break;

                // Each of term codes 4 to 7 maps to one quarter plus the exam; term codes 2 and 3
                // write nothing for this scheme.
                case 17:
                    switch (intTermCode)
                    {
                        case 4:
                            addGrade("Qtr1GradeMid", intQtr1Grade);
                            addGrade("ExamGradeMid", intExamGrade);
                            break;
                        case 5:
                            addGrade("Qtr2GradeMid", intQtr2Grade);
                            addGrade("ExamGradeMid", intExamGrade);
                            break;
                        case 6:
                            addGrade("Qtr3GradeMid", intQtr3Grade);
                            addGrade("ExamGradeMid", intExamGrade);
                            break;
                        case 7:
                            addGrade("Qtr4GradeMid", intQtr4Grade);
                            addGrade("ExamGradeMid", intExamGrade);
                            break;
                    }
                    break;

                // Term codes 8, 9 and 10 each take two hex grades and one trimester grade, plus
                // the exam.
                case 18:
                    switch (intTermCode)
                    {
                        case 8:
                            addGrade("Hex1GradeMid", intHex1Grade);
                            addGrade("Hex2GradeMid", intHex2Grade);
                            addGrade("Tri1GradeMid", intTri1Grade);
                            addGrade("ExamGradeMid", intExamGrade);
                            break;
                        case 9:
                            addGrade("Hex3GradeMid", intHex3Grade);
                            addGrade("Hex4GradeMid", intHex4Grade);
                            addGrade("Tri2GradeMid", intTri2Grade);
                            addGrade("ExamGradeMid", intExamGrade);
                            break;
                        case 10:
                            addGrade("Hex5GradeMid", intHex5Grade);
                            addGrade("Hex6GradeMid", intHex6Grade);
                            addGrade("Tri3GradeMid", intTri3Grade);
                            addGrade("ExamGradeMid", intExamGrade);
                            break;
                    }
                    break;

                // Same term split as scheme 18, without the trimester column.
                case 19:
                    switch (intTermCode)
                    {
                        case 8:
                            addGrade("Hex1GradeMid", intHex1Grade);
                            addGrade("Hex2GradeMid", intHex2Grade);
                            addGrade("ExamGradeMid", intExamGrade);
                            break;
                        case 9:
                            addGrade("Hex3GradeMid", intHex3Grade);
                            addGrade("Hex4GradeMid", intHex4Grade);
                            addGrade("ExamGradeMid", intExamGrade);
                            break;
                        case 10:
                            addGrade("Hex5GradeMid", intHex5Grade);
                            addGrade("Hex6GradeMid", intHex6Grade);
                            addGrade("ExamGradeMid", intExamGrade);
                            break;
                    }
                    break;

                // One trimester grade for each of term codes 8 to 10, each with the exam.
                case 20:
                    switch (intTermCode)
                    {
                        case 8:
                            addGrade("Tri1GradeMid", intTri1Grade);
                            addGrade("ExamGradeMid", intExamGrade);
                            break;
                        case 9:
                            addGrade("Tri2GradeMid", intTri2Grade);
                            addGrade("ExamGradeMid", intExamGrade);
                            break;
                        case 10:
                            addGrade("Tri3GradeMid", intTri3Grade);
                            addGrade("ExamGradeMid", intExamGrade);
                            break;
                    }
                    break;

                // Term codes 11 to 16 each map to one hex grade plus the exam.
                case 21:
                    switch (intTermCode)
                    {
                        case 11:
                            addGrade("Hex1GradeMid", intHex1Grade);
                            addGrade("ExamGradeMid", intExamGrade);
                            break;
                        case 12:
                            addGrade("Hex2GradeMid", intHex2Grade);
                            addGrade("ExamGradeMid", intExamGrade);
                            break;
                        case 13:
                            addGrade("Hex3GradeMid", intHex3Grade);
                            addGrade("ExamGradeMid", intExamGrade);
                            break;
                        case 14:
                            addGrade("Hex4GradeMid", intHex4Grade);
                            addGrade("ExamGradeMid", intExamGrade);
                            break;
                        case 15:
                            addGrade("Hex5GradeMid", intHex5Grade);
                            addGrade("ExamGradeMid", intExamGrade);
                            break;
                        case 16:
                            addGrade("Hex6GradeMid", intHex6Grade);
                            addGrade("ExamGradeMid", intExamGrade);
                            break;
                    }
                    break;

                // Here the flag roles are swapped relative to 1/2. The odd scheme, 23, adds the
                // exam in terms 8 and 9; the even scheme, 22, adds the year grade in term 10; and
                // both write the exam in term 10. Example: scheme 22, term 9 gives only Hex3, Hex4
                // and Tri2.
                case 22:
                case 23:
                    switch (intTermCode)
                    {
                        case 8:
                            addGrade("Hex1GradeMid", intHex1Grade);
                            addGrade("Hex2GradeMid", intHex2Grade);
                            addGrade("Tri1GradeMid", intTri1Grade);
                            if (intGradingSchemeId == 23)
                            {
                                addGrade("ExamGradeMid", intExamGrade);
                            }
                            break;
                        case 9:
                            addGrade("Hex3GradeMid", intHex3Grade);
                            addGrade("Hex4GradeMid", intHex4Grade);
                            addGrade("Tri2GradeMid", intTri2Grade);
                            if (intGradingSchemeId == 23)
                            {
                                addGrade("ExamGradeMid", intExamGrade);
                            }
                            break;
                        case 10:
                            addGrade("Hex5GradeMid", intHex5Grade);
                            addGrade("Hex6GradeMid", intHex6Grade);
                            addGrade("Tri3GradeMid", intTri3Grade);
                            addGrade("ExamGradeMid", intExamGrade);
                            if (intGradingSchemeId == 22)
                            {
                                addGrade("YearGradeMid", intYearGrade);
                            }
                            break;
                    }
                    break;

                // Same flags as 22/23, with hex grades only.
                case 24:
                case 25:
                    switch (intTermCode)
                    {
                        case 8:
                            addGrade("Hex1GradeMid", intHex1Grade);
                            addGrade("Hex2GradeMid", intHex2Grade);
                            if (intGradingSchemeId == 25)
                            {
                                addGrade("ExamGradeMid", intExamGrade);
                            }
                            break;
                        case 9:
                            addGrade("Hex3GradeMid", intHex3Grade);
                            addGrade("Hex4GradeMid", intHex4Grade);
                            if (intGradingSchemeId == 25)
                            {
                                addGrade("ExamGradeMid", intExamGrade);
                            }
                            break;
                        case 10:
                            addGrade("Hex5GradeMid", intHex5Grade);
                            addGrade("Hex6GradeMid", intHex6Grade);
                            addGrade("ExamGradeMid", intExamGrade);
                            if (intGradingSchemeId == 24)
                            {
                                addGrade("YearGradeMid", intYearGrade);
                            }
                            break;
                    }
                    break;

                // Same flags as 22/23, with trimester grades only.
                case 26:
                case 27:
                    switch (intTermCode)
                    {
                        case 8:
                            addGrade("Tri1GradeMid", intTri1Grade);
                            if (intGradingSchemeId == 27)
                            {
                                addGrade("ExamGradeMid", intExamGrade);
                            }
                            break;
                        case 9:
                            addGrade("Tri2GradeMid", intTri2Grade);
                            if (intGradingSchemeId == 27)
                            {
                                addGrade("ExamGradeMid", intExamGrade);
                            }
                            break;
                        case 10:
                            addGrade("Tri3GradeMid", intTri3Grade);
                            addGrade("ExamGradeMid", intExamGrade);
                            if (intGradingSchemeId == 26)
                            {
                                addGrade("YearGradeMid", intYearGrade);
                            }
                            break;
                    }
                    break;

                // Like scheme 11, this ignores the term code.
                case 28:
                    addGrade("ExamGradeMid", intExamGrade);
                    addGrade("YearGradeMid", intYearGrade);
                    break;

                // Only the summer grade is written, with no exam or year grade.
                case 29:
                    addGrade("SummerGradeMid", intSummerGrade);
                    break;
            }

            // This shared tail is used by the per-column updates; the combined update builds the
            // same text inline.
            string strCommentAndUser = " , MidTermComment = " + intMidtermComment.ToString() +
                                       " , UpdateUsername = '" + strSafeUserName + "' , UpdateDate = NOW()";
            // Matches the ScheduleGrades row on AutoSequenceId equal to GradesID, plus student,
            // course and section. An incoming row with no such ScheduleGrades row therefore
            // updates zero rows.
            string strWhere = " WHERE AutoSequenceId = " + intGradesId.ToString() +
                              " AND StuRefNum = " + lngStuRefNum.ToString() +
                              " AND Courses = " + intCourseNumber.ToString() +
                              " AND Sections = " + intSectionId.ToString();

            if (iClientNum != 1204)
            {
                // One combined update per row; the leading "SET , " is cleaned up before running.
                strUpdateSql = strUpdateSql + "UPDATE " + sqlScheduleGrades + " SET ";
                // Each column is written with a leading ", ", so the first one yields "SET ,
                // Qtr1GradeMid = 85". With an empty list, the comma before MidTermComment gives
                // "SET , MidTermComment = ...", which the same cleanup also fixes, so the comment,
                // user and date are still written.
                foreach (var gradeColumn in gradeColumns)
                {
                    strUpdateSql = strUpdateSql + ", " + gradeColumn.Key + " = " + gradeColumn.Value.ToString();
                }
                // Example for ID 42: "UPDATE t SET , Qtr1GradeMid = 85, MidTermComment = 3 ,
                // UpdateUsername = 'x' , UpdateDate = NOW() WHERE AutoSequenceId = 42 AND ... AND
                // Sections = 1EndOfUpdateSQL". The marker sits directly after the WHERE text, with
                // no semicolon.
                strUpdateSql = strUpdateSql + ", MidTermComment = " + intMidtermComment.ToString() +
                               " , UpdateUsername = '" + strSafeUserName + "' , UpdateDate = NOW()" + strWhere + "EndOfUpdateSQL";
            }
            else
            {
                // One update per grade column, leaving grades of 17 or 31 untouched.
                foreach (var gradeColumn in gradeColumns)
                {
                    // A row with an empty column list emits no statement on this path, unlike the
                    // combined path. Each statement also rewrites the comment, user and date, so a
                    // row with four columns sets them four times.
                    strUpdateSql = strUpdateSql + "UPDATE " + sqlScheduleGrades + " SET " + gradeColumn.Key + "= " + gradeColumn.Value.ToString() +
                                   strCommentAndUser + strWhere + " AND " + gradeColumn.Key + " NOT IN (17,31)EndOfUpdateSQL";
                }
            }
        }

        dtDistinctClasses = new DataTable();
        // True whenever the query returned at least one row, even if every row was skipped as no
        // longer in class.
        if (strGradesIdList != "")
        {
            if (iClientNum != 1204)
            {
                // A single Replace over the whole accumulated string fixes the leading comma of
                // every combined UPDATE at once. The per-column path never produces "SET , ", so
                // the cleanup is skipped for client 1204.
                strUpdateSql = strUpdateSql.Replace("SET , ", "SET ");
            }

            if (strUpdateSql != "")
            {
                string strBatch = "";
                // Because every statement ends with the marker, the split leaves one trailing
                // piece after the last marker, and the loop bound of Length - 1 excludes it.
                // Example: three statements give four pieces, and pieces 0 to 2 are run.
                string[] arrUpdates = strUpdateSql.Split(new string[] { "EndOfUpdateSQL" }, StringSplitOptions.None);
                int intBatchCount = 0;
                for (int k = 0; k < arrUpdates.Length - 1; k++)
                {
                    // The semicolon is added here because the built text carries the marker in its
                    // place.
                    strBatch = strBatch + arrUpdates[k] + ";";
                    intBatchCount++;
                    // Each group of 500 statements is sent to RunNonQueryTransaction as one
                    // string. Example: 1,203 statements run as calls of 500 and 500, followed by
                    // 203 in the final flush below.
                    if (intBatchCount >= 500 && strBatch != "")
                    {
                        TelmeLio.DataAccess.RunNonQueryTransaction(strBatch);
                        strBatch = "";
                        intBatchCount = 0;
                    }
                }
                // Flushes the remainder of fewer than 500 statements; without it the last partial
                // batch would never run.
                if (intBatchCount > 0 && strBatch != "")
                {
                    TelmeLio.DataAccess.RunNonQueryTransaction(strBatch);
                    strBatch = "";
                    intBatchCount = 0;
                }
            }

            // The DELETE has no WHERE, so it empties the whole incoming table, including rows the
            // query left out by term code, period or joins. It runs only after all update batches
            // have been sent, and if a batch throws, this line is not reached and the incoming
            // rows stay.
            TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + sqlIncomingGrades + ";");

            // Sorts by Teacher, then CourseName, before the distinct step. The source is every
            // selected row, including rows skipped as no longer in class.
            DataView dvSortedGrades = new DataView(dtSelectedGrades) { Sort = "Teacher, CourseName" };
            // Built from the sorted copy, with Teacher, CourseName, Period and TermCodeDesc as the
            // column set. Teacher can be null for sections whose teacher had no SysInfo_Teachers
            // row.
            dtDistinctClasses = GalmeNia.Common_thread_safe.SelectDistinct(dvSortedGrades.ToTable(),
                new string[] { "Teacher", "CourseName", "Period", "TermCodeDesc" });
        }

        // Binding happens after all database work, whether the table is empty or filled.
        rpt_grades.DataSource = dtDistinctClasses;
        rpt_grades.DataBind();
    }// End of protected void ImportGradebookMidtermGrades().

}
