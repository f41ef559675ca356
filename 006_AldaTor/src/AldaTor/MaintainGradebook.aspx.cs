/*
 * Brings one teacher's gradebook into line with the office schedule grade records, and reports
 * what changed. The one static method first snapshots the rows that are already marked out of
 * class. It then marks every gradebook row in the teacher's sections as out of class and walks the
 * office records in force today: a matching gradebook row is flagged back in class, and otherwise
 * a new row is inserted and listed as Added. Afterwards it lists newly out-of-class students as
 * Dropped, prunes and adds gradebook course rows, and deletes out-of-class copies of rows that are
 * in class. The steps must run in this order because each one reads flags written by the ones
 * before it.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Telerik.Web.UI;
using MySql.Data.MySqlClient;
using MySql.Data.Types;
using System.Net.Mail;
using System.Net.Mime;
using TelmeLio;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Data.SqlClient;

namespace AldaTor
{
    public partial class Gradebook
    {
        /// <summary>
        /// Returns a DataSet. Its first table holds one row of counts, and its second lists each
        /// student added to or dropped from a section during this call. A section belongs to
        /// teacher_number when the course section's Teacher equals it, or when AdditionalTeacher1
        /// equals it and Teacher2GradebookAccess is 2; every query here repeats that test. The
        /// number is concatenated into the SQL text as a plain integer. Every read and write goes
        /// through DataAccess, one statement per call.
        /// </summary>
        public static DataSet ExecuteOfficeToTeacher(Int32 teacher_number)
        {
            // Counts table: five Int32 columns and one row, filled from the cnt variables at the
            // end and returned as the DataSet's first table.
            DataTable dtResult = new DataTable();
            DataColumn workCol = new DataColumn();
            workCol = new DataColumn();
            workCol.DataType = System.Type.GetType("System.Int32");
            workCol.ColumnName = "OfficeGradeCount";
            dtResult.Columns.Add(workCol);
            workCol = new DataColumn();
            workCol.DataType = System.Type.GetType("System.Int32");
            workCol.ColumnName = "UpdateGradebookGradesCount";
            dtResult.Columns.Add(workCol);
            workCol = new DataColumn();
            workCol.DataType = System.Type.GetType("System.Int32");
            workCol.ColumnName = "InsertGradebookGradesCount";
            dtResult.Columns.Add(workCol);
            workCol = new DataColumn();
            workCol.DataType = System.Type.GetType("System.Int32");
            workCol.ColumnName = "DeleteGradebookCoursesCount";
            dtResult.Columns.Add(workCol);
            workCol = new DataColumn();
            workCol.DataType = System.Type.GetType("System.Int32");
            workCol.ColumnName = "InsertGradebookCoursesCount";
            dtResult.Columns.Add(workCol);


            // Change list, returned as the second table. It gets one row per student inserted by
            // the office loop (Status Added) and one per student who fell out of class during this
            // call (Status Dropped). CourseSectionTeacherNumber always holds the section's main
            // Teacher, also when the call was made for the additional teacher.
            DataTable dtChangedCourses = new DataTable();
            DataColumn workCol2 = new DataColumn();
            workCol2 = new DataColumn();
            workCol2.DataType = System.Type.GetType("System.Int32");
            workCol2.ColumnName = "CourseNumber";
            dtChangedCourses.Columns.Add(workCol2);
            workCol2 = new DataColumn();
            workCol2.DataType = System.Type.GetType("System.Int32");
            workCol2.ColumnName = "SectionID";
            dtChangedCourses.Columns.Add(workCol2);
            workCol2 = new DataColumn();
            workCol2.DataType = System.Type.GetType("System.Int32");
            workCol2.ColumnName = "CourseSectionTeacherNumber";
            dtChangedCourses.Columns.Add(workCol2);
            workCol2 = new DataColumn();
            workCol2.DataType = System.Type.GetType("System.Int32");
            workCol2.ColumnName = "TermCode";
            dtChangedCourses.Columns.Add(workCol2);
            workCol2 = new DataColumn();
            workCol2.DataType = System.Type.GetType("System.Int32");
            workCol2.ColumnName = "Period";
            dtChangedCourses.Columns.Add(workCol2);
            workCol2 = new DataColumn();
            workCol2.DataType = System.Type.GetType("System.String");
            workCol2.ColumnName = "CourseName";
            dtChangedCourses.Columns.Add(workCol2);
            workCol2 = new DataColumn();
            workCol2.DataType = System.Type.GetType("System.String");
            workCol2.ColumnName = "StudentName";
            dtChangedCourses.Columns.Add(workCol2);
            workCol2 = new DataColumn();
            workCol2.DataType = System.Type.GetType("System.String");
            workCol2.ColumnName = "Status";
            dtChangedCourses.Columns.Add(workCol2);


            // ScheduleGrades and Students get their names from GetAYearTablename. The gradebook
            // grade, gradebook course, course and course section tables get theirs from
            // GetYearAndBuildingNumTablename, and Static_Terms is a fixed name. The variable
            // buildingTable holds the ScheduleGrades name, the source of the office records.
            String buildingTable = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
            String gradebookTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
            String coursesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
            String courseSectionsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
            String gradebookCoursesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Courses");
            String studentsTable = SqlTableDefinitions.GetAYearTablename("Students");
            String termCodesTable = "Static_Terms";

            // Tallies for the result row. cntOfficeGrades is the number of office records read.
            // Each of the others goes up by one for each statement issued, not for each database
            // row the statement affects.
            int cntOfficeGrades = 0;
            int cntUpdateGradebook = 0;
            int cntInsertGradebook = 0;
            int cntDeleteGradebookCourses = 0;
            int cntInsertGradebookCourses = 0;

            DataTable dtGradebook;

            // Today's date, without the time, written as a yyyy-MM-dd literal, bounds the office
            // records. A record counts when FromDate is on or before today and ToDate is on or
            // after today, and NULL on either side leaves that end open. A record whose ToDate was
            // yesterday is excluded, so its student ends this run flagged out of class.
            DateTime nowDate = DateTime.Now;
            String strDateEF = nowDate.Date.ToString("yyyy-MM-dd");

            // Gradebook rows that were already flagged out of class before this run. This read
            // must happen before the reset UPDATE below, because that statement clears the flag on
            // every row in the teacher's sections. The drop report later compares against this
            // table so that only students who left during this run are listed. The join requires
            // cs.Teacher to equal the gradebook course's TeacherNumber, so the TeacherNumber
            // returned matches the cs.Teacher values the later queries return.
            DataTable dtBeforeGradebook = DataAccess.RunSqlQuerywithDataTable(@"
                SELECT
                    gg.StuRefNum ,
                    gg.CourseNumber ,
                    gg.SectionID ,
                    gc.TeacherNumber
                FROM " + gradebookTable + @" gg
                JOIN " + gradebookCoursesTable + @" gc
                  ON gg.CourseNumber = gc.CourseNumber AND gg.SectionID = gc.SectionID
                JOIN " + courseSectionsTable + @" cs
                  ON cs.CourseNum = gc.CourseNumber AND cs.SectionID = gc.SectionID AND cs.Teacher = gc.TeacherNumber
                WHERE (gc.TeacherNumber = " + teacher_number + " OR (cs.AdditionalTeacher1 = " + teacher_number + @" AND cs.Teacher2GradebookAccess = 2)) AND
                      gg.IsStudentStillInClass = 0;");


            // Now, mark any existing gradebook grade records as no longer current.  
            // They'll be corrected if the student is still in the course.
            DataAccess.RunNonQueryTransaction(@"
                UPDATE " + gradebookTable + @" gg, " + courseSectionsTable + @" cs
                  SET gg.IsStudentStillInClass = 0
                  WHERE gg.CourseNumber = cs.CourseNum AND
                        gg.SectionID = cs.SectionID AND
                        (cs.Teacher = " + teacher_number + " OR (cs.AdditionalTeacher1 = " + teacher_number + " AND cs.Teacher2GradebookAccess = 2)); ");

            // update gradebook with office grades
            dtGradebook = DataAccess.RunSqlQuerywithDataTable(@"
                SELECT
                    sg.AutoSequenceID,
                    sg.StuRefNum,
                    sg.Courses,
                    sg.Sections,
                    sg.ExamGrade,
                    sg.ExamGradeMid,
                    sg.YearGrade,
	                sg.YearGradeMid,
                    sg.Qtr1Grade,
                    sg.Qtr1GradeMid,
                    sg.Qtr2Grade,
                    sg.Qtr2GradeMid,
                    sg.Qtr3Grade,
                    sg.Qtr3GradeMid,
                    sg.Qtr4Grade,
                    sg.Qtr4GradeMid,
                    sg.Sem1Grade,
                    sg.Sem1GradeMid,
                    sg.Sem2Grade,
                    sg.Sem2GradeMid,
                    sg.Tri1Grade,
                    sg.Tri1GradeMid,
                    sg.Tri2Grade,
                    sg.Tri2GradeMid,
                    sg.Tri3Grade,
                    sg.Tri3GradeMid,
                    sg.Hex1Grade,
                    sg.Hex1GradeMid,
                    sg.Hex2Grade,
                    sg.Hex2GradeMid,
                    sg.Hex3Grade,
                    sg.Hex3GradeMid,
                    sg.Hex4Grade,
                    sg.Hex4GradeMid,
                    sg.Hex5Grade,
                    sg.Hex5GradeMid,
                    sg.Hex6Grade,
                    sg.Hex6GradeMid,
                    sg.SummerGrade,
                    sg.SummerGradeMid,
                    sg.TermComment,
                    sg.MidTermComment,
                    c.CourseTermType,
                    cs.TermCode,
                    cs.Period,
                    CAST(CONCAT(c.CourseName, ' - ', x.TermCodeDesc, ' - Per ', cs.Period) AS CHAR) AS CourseName,
                    CONCAT(s.LastName, ' ', s.FirstName) AS StudentName,
                    cs.Teacher AS TeacherNumber
                FROM " + buildingTable + " sg JOIN " + courseSectionsTable + @" cs
                  ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionId
                  JOIN " + coursesTable + @" c
                  ON c.CourseNum = cs.CourseNum
                  JOIN " + studentsTable + @" s
                  ON s.StuRefNum = sg.StuRefNum
                  JOIN " + termCodesTable + @" x
                  ON cs.TermCode = x.TermCode
                WHERE s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number) + " AND " +
                   @"( c.IsReportCard = 1 AND c.GradingSchemeId > 0 ) AND
                  cs.Period IS NOT NULL AND cs.Period <> 255 AND
                  cs.TermCode IS NOT NULL AND cs.TermCode <> 0 AND
                  s.IsMember = 1 AND
                  (cs.Teacher = " + teacher_number + " OR (cs.AdditionalTeacher1 = " + teacher_number + @" AND cs.Teacher2GradebookAccess = 2)) AND 
                  (sg.FromDate <= '" + strDateEF + @"' OR sg.FromDate is NULL) 
                  AND (sg.ToDate >= '" + strDateEF + @"' OR sg.ToDate is NULL)
                ORDER BY sg.Courses, sg.Sections, s.LastName, s.FirstName;");
            // The office query returns the records in force today for the teacher's report-card
            // sections: IsReportCard 1, GradingSchemeId above 0, a Period that is present and not
            // 255, and a nonzero TermCode. It also requires member students of the current
            // licensed building. Sorting by course, section, last name and first name lets the
            // loop number new students per section in name order. CourseName is built as course
            // name, term description and period, shaped like "Course - Term - Per 3".
            cntOfficeGrades = dtGradebook.Rows.Count;

            // Snapshot of the teacher's gradebook rows in valid sections, taken after the reset,
            // so every IsStudentStillInClass value in it is 0. It is not re-read inside the loop.
            // Rows inserted during this run are therefore never found by later Select calls on it,
            // and the grades and lock flags read from it are the values stored before this run.
            // TeacherNumber is the section's main Teacher, the same value the office rows carry,
            // which is what makes the Select filters line up.
            DataTable dtCurrentGradebook = DataAccess.RunSqlQuerywithDataTable(@"
                SELECT
                    sg.GradesID,
                    sg.StuRefNum,
                    sg.CourseNumber,
                    sg.SectionID,
                    sg.ExamGradeFinal,
                    sg.YearGradeFinal,
                    sg.Qtr1GradeFinal,
                    sg.Qtr2GradeFinal,
                    sg.Qtr3GradeFinal,
                    sg.Qtr4GradeFinal,
                    sg.Sem1GradeFinal,
                    sg.Sem2GradeFinal,
                    sg.Tri1GradeFinal,
                    sg.Tri2GradeFinal,
                    sg.Tri3GradeFinal,
                    sg.Hex1GradeFinal,
                    sg.Hex2GradeFinal,
                    sg.Hex3GradeFinal,
                    sg.Hex4GradeFinal,
                    sg.Hex5GradeFinal,
                    sg.Hex6GradeFinal,
                    sg.SummerGradeFinal,
                    sg.IsLockedExamGradeFinal,
                    sg.IsLockedYearGradeFinal,
                    sg.IsLockedQtr1GradeFinal,
                    sg.IsLockedQtr2GradeFinal,
                    sg.IsLockedQtr3GradeFinal,
                    sg.IsLockedQtr4GradeFinal,
                    sg.IsLockedSem1GradeFinal,
                    sg.IsLockedSem2GradeFinal,
                    sg.IsLockedTri1GradeFinal,
                    sg.IsLockedTri2GradeFinal,
                    sg.IsLockedTri3GradeFinal,
                    sg.IsLockedHex1GradeFinal,
                    sg.IsLockedHex2GradeFinal,
                    sg.IsLockedHex3GradeFinal,
                    sg.IsLockedHex4GradeFinal,
                    sg.IsLockedHex5GradeFinal,
                    sg.IsLockedHex6GradeFinal,
                    sg.IsLockedSummerGradeFinal,
                    sg.ExamGradeCurrent,
                    sg.YearGradeCurrent,
                    sg.Qtr1GradeCurrent,
                    sg.Qtr2GradeCurrent,
                    sg.Qtr3GradeCurrent,
                    sg.Qtr4GradeCurrent,
                    sg.Sem1GradeCurrent,
                    sg.Sem2GradeCurrent,
                    sg.Tri1GradeCurrent,
                    sg.Tri2GradeCurrent,
                    sg.Tri3GradeCurrent,
                    sg.Hex1GradeCurrent,
                    sg.Hex2GradeCurrent,
                    sg.Hex3GradeCurrent,
                    sg.Hex4GradeCurrent,
                    sg.Hex5GradeCurrent,
                    sg.Hex6GradeCurrent,
                    sg.SummerGradeCurrent,
                    sg.ExamGradeMidterm,
                    sg.YearGradeMidterm,
                    sg.Qtr1GradeMidterm,
                    sg.Qtr2GradeMidterm,
                    sg.Qtr3GradeMidterm,
                    sg.Qtr4GradeMidterm,
                    sg.Sem1GradeMidterm,
                    sg.Sem2GradeMidterm,
                    sg.Tri1GradeMidterm,
                    sg.Tri2GradeMidterm,
                    sg.Tri3GradeMidterm,
                    sg.Hex1GradeMidterm,
                    sg.Hex2GradeMidterm,
                    sg.Hex3GradeMidterm,
                    sg.Hex4GradeMidterm,
                    sg.Hex5GradeMidterm,
                    sg.Hex6GradeMidterm,
                    sg.SummerGradeMidterm,
                    sg.IsLockedExamGradeMidterm,
                    sg.IsLockedYearGradeMidterm,
                    sg.IsLockedQtr1GradeMidterm,
                    sg.IsLockedQtr2GradeMidterm,
                    sg.IsLockedQtr3GradeMidterm,
                    sg.IsLockedQtr4GradeMidterm,
                    sg.IsLockedSem1GradeMidterm,
                    sg.IsLockedSem2GradeMidterm,
                    sg.IsLockedTri1GradeMidterm,
                    sg.IsLockedTri2GradeMidterm,
                    sg.IsLockedTri3GradeMidterm,
                    sg.IsLockedHex1GradeMidterm,
                    sg.IsLockedHex2GradeMidterm,
                    sg.IsLockedHex3GradeMidterm,
                    sg.IsLockedHex4GradeMidterm,
                    sg.IsLockedHex5GradeMidterm,
                    sg.IsLockedHex6GradeMidterm,
                    sg.IsLockedSummerGradeMidterm,
	                sg.CommentFinal,
	                sg.CommentMidTerm,
                    sg.IsStudentStillInClass,
                    sg.TeacherDefinedStudentID,
                    sg.ClassSortOrder,
                    cs.Teacher AS TeacherNumber
                FROM " + gradebookTable + @" sg JOIN " + courseSectionsTable + @" cs
                  ON sg.CourseNumber = cs.CourseNum AND sg.SectionID = cs.SectionId
                  JOIN " + coursesTable + @" c
                  ON c.CourseNum = cs.CourseNum
                WHERE (cs.Teacher = " + teacher_number + " OR (cs.AdditionalTeacher1 = " + teacher_number + @" AND cs.Teacher2GradebookAccess = 2)) AND
                      cs.Period IS NOT NULL AND cs.Period <> 255 AND
                      cs.TermCode IS NOT NULL AND cs.TermCode <> 0;");

            // State carried from one office row to the next. gradeCourseNum and gradeSectionID
            // hold the course and section of the previous office row, and entryNumber holds the
            // last ClassSortOrder handed out in that section. strGradebookGrades is reused for the
            // statement text in both branches.
            String strGradebookGrades = "";
            int gradeCourseNum = 0;
            int gradeSectionID = 0;
            int entryNumber = 0;

            // Each office record has one of two outcomes. If the exact gradebook row for it
            // exists, that row is rewritten and flagged back in class; otherwise a new gradebook
            // row is inserted. Gradebook rows that match no office record stay flagged out of
            // class from the reset.
            for (int intRow = 0; intRow < dtGradebook.Rows.Count; intRow++)
            {
                // Every numeric office column is read with Convert.ToInt32 or Convert.ToInt64,
                // which throw on DBNull. So every grade, midterm grade and comment column of a
                // returned office row must be non-NULL, or the whole call stops here.
                int OfficeAutoSequenceID = Convert.ToInt32(dtGradebook.Rows[intRow]["AutoSequenceID"]);
                long OfficeStuRefNum = Convert.ToInt64(dtGradebook.Rows[intRow]["StuRefNum"]);
                int OfficeCourseNumber = Convert.ToInt32(dtGradebook.Rows[intRow]["Courses"]);
                int OfficeSectionID = Convert.ToInt32(dtGradebook.Rows[intRow]["Sections"]);
                int OfficeTeacherNumber = Convert.ToInt32(dtGradebook.Rows[intRow]["TeacherNumber"]);
                int OfficeTermCode = Convert.ToInt32(dtGradebook.Rows[intRow]["TermCode"]);
                int OfficePeriod = Convert.ToInt32(dtGradebook.Rows[intRow]["Period"]);
                int OfficeExamGrade = Convert.ToInt32(dtGradebook.Rows[intRow]["ExamGrade"]);
                int OfficeYearGrade = Convert.ToInt32(dtGradebook.Rows[intRow]["YearGrade"]);
                int OfficeQtr1Grade = Convert.ToInt32(dtGradebook.Rows[intRow]["Qtr1Grade"]);
                int OfficeQtr2Grade = Convert.ToInt32(dtGradebook.Rows[intRow]["Qtr2Grade"]);
                int OfficeQtr3Grade = Convert.ToInt32(dtGradebook.Rows[intRow]["Qtr3Grade"]);
                int OfficeQtr4Grade = Convert.ToInt32(dtGradebook.Rows[intRow]["Qtr4Grade"]);
                int OfficeSem1Grade = Convert.ToInt32(dtGradebook.Rows[intRow]["Sem1Grade"]);
                int OfficeSem2Grade = Convert.ToInt32(dtGradebook.Rows[intRow]["Sem2Grade"]);
                int OfficeTri1Grade = Convert.ToInt32(dtGradebook.Rows[intRow]["Tri1Grade"]);
                int OfficeTri2Grade = Convert.ToInt32(dtGradebook.Rows[intRow]["Tri2Grade"]);
                int OfficeTri3Grade = Convert.ToInt32(dtGradebook.Rows[intRow]["Tri3Grade"]);
                int OfficeHex1Grade = Convert.ToInt32(dtGradebook.Rows[intRow]["Hex1Grade"]);
                int OfficeHex2Grade = Convert.ToInt32(dtGradebook.Rows[intRow]["Hex2Grade"]);
                int OfficeHex3Grade = Convert.ToInt32(dtGradebook.Rows[intRow]["Hex3Grade"]);
                int OfficeHex4Grade = Convert.ToInt32(dtGradebook.Rows[intRow]["Hex4Grade"]);
                int OfficeHex5Grade = Convert.ToInt32(dtGradebook.Rows[intRow]["Hex5Grade"]);
                int OfficeHex6Grade = Convert.ToInt32(dtGradebook.Rows[intRow]["Hex6Grade"]);
                int OfficeSummerGrade = Convert.ToInt32(dtGradebook.Rows[intRow]["SummerGrade"]);
                int OfficeExamGradeMidTerm = Convert.ToInt32(dtGradebook.Rows[intRow]["ExamGradeMid"]);
                int OfficeYearGradeMidTerm = Convert.ToInt32(dtGradebook.Rows[intRow]["YearGradeMid"]);
                int OfficeQtr1GradeMidTerm = Convert.ToInt32(dtGradebook.Rows[intRow]["Qtr1GradeMid"]);
                int OfficeQtr2GradeMidTerm = Convert.ToInt32(dtGradebook.Rows[intRow]["Qtr2GradeMid"]);
                int OfficeQtr3GradeMidTerm = Convert.ToInt32(dtGradebook.Rows[intRow]["Qtr3GradeMid"]);
                int OfficeQtr4GradeMidTerm = Convert.ToInt32(dtGradebook.Rows[intRow]["Qtr4GradeMid"]);
                int OfficeSem1GradeMidTerm = Convert.ToInt32(dtGradebook.Rows[intRow]["Sem1GradeMid"]);
                int OfficeSem2GradeMidTerm = Convert.ToInt32(dtGradebook.Rows[intRow]["Sem2GradeMid"]);
                int OfficeTri1GradeMidTerm = Convert.ToInt32(dtGradebook.Rows[intRow]["Tri1GradeMid"]);
                int OfficeTri2GradeMidTerm = Convert.ToInt32(dtGradebook.Rows[intRow]["Tri2GradeMid"]);
                int OfficeTri3GradeMidTerm = Convert.ToInt32(dtGradebook.Rows[intRow]["Tri3GradeMid"]);
                int OfficeHex1GradeMidTerm = Convert.ToInt32(dtGradebook.Rows[intRow]["Hex1GradeMid"]);
                int OfficeHex2GradeMidTerm = Convert.ToInt32(dtGradebook.Rows[intRow]["Hex2GradeMid"]);
                int OfficeHex3GradeMidTerm = Convert.ToInt32(dtGradebook.Rows[intRow]["Hex3GradeMid"]);
                int OfficeHex4GradeMidTerm = Convert.ToInt32(dtGradebook.Rows[intRow]["Hex4GradeMid"]);
                int OfficeHex5GradeMidTerm = Convert.ToInt32(dtGradebook.Rows[intRow]["Hex5GradeMid"]);
                int OfficeHex6GradeMidTerm = Convert.ToInt32(dtGradebook.Rows[intRow]["Hex6GradeMid"]);
                int OfficeSummerGradeMidTerm = Convert.ToInt32(dtGradebook.Rows[intRow]["SummerGradeMid"]);
                // TermComment and MidTermComment are read as integers and written unchanged into
                // CommentFinal and CommentMidTerm when a row is inserted. The update branch never
                // writes the comment columns.
                int OfficeCommentFinal = Convert.ToInt32(dtGradebook.Rows[intRow]["TermComment"]);
                int OfficeCommentMidTerm = Convert.ToInt32(dtGradebook.Rows[intRow]["MidTermComment"]);
                String OfficeStudentName = dtGradebook.Rows[intRow]["StudentName"].ToString();
                String OfficeCourseName = dtGradebook.Rows[intRow]["CourseName"].ToString();

                // Lock flags default to false, which is what a new row gets when no earlier
                // gradebook row for the student exists. They are overwritten only when a matching
                // row is found in the snapshot, in either branch.
                bool blnIsLockedExamGradeFinal = false, blnIsLockedYearGradeFinal = false,
                    blnIsLockedQtr1GradeFinal = false, blnIsLockedQtr2GradeFinal = false, blnIsLockedQtr3GradeFinal = false,
                    blnIsLockedQtr4GradeFinal = false, blnIsLockedSem1GradeFinal = false, blnIsLockedSem2GradeFinal = false,
                    blnIsLockedTri1GradeFinal = false, blnIsLockedTri2GradeFinal = false, blnIsLockedTri3GradeFinal = false,
                    blnIsLockedHex1GradeFinal = false, blnIsLockedHex2GradeFinal = false, blnIsLockedHex3GradeFinal = false,
                    blnIsLockedHex4GradeFinal = false, blnIsLockedHex5GradeFinal = false, blnIsLockedHex6GradeFinal = false,
                    blnIsLockedSummerGradeFinal = false;
                bool blnIsLockedExamGradeMidterm = false, blnIsLockedYearGradeMidterm = false,
                    blnIsLockedQtr1GradeMidterm = false, blnIsLockedQtr2GradeMidterm = false, blnIsLockedQtr3GradeMidterm = false,
                    blnIsLockedQtr4GradeMidterm = false, blnIsLockedSem1GradeMidterm = false, blnIsLockedSem2GradeMidterm = false,
                    blnIsLockedTri1GradeMidterm = false, blnIsLockedTri2GradeMidterm = false, blnIsLockedTri3GradeMidterm = false,
                    blnIsLockedHex1GradeMidterm = false, blnIsLockedHex2GradeMidterm = false, blnIsLockedHex3GradeMidterm = false,
                    blnIsLockedHex4GradeMidterm = false, blnIsLockedHex5GradeMidterm = false, blnIsLockedHex6GradeMidterm = false,
                    blnIsLockedSummerGradeMidterm = false;

                DataRow[] drGrades;


                // Exact match: the gradebook row's GradesID equals the office AutoSequenceID, and
                // student, course, section and teacher all agree. The insert branch stores
                // AutoSequenceID as GradesID, so a row created from this office record on an
                // earlier run is found here.
                drGrades = dtCurrentGradebook.Select("GradesID = " + OfficeAutoSequenceID + " AND " +
                                                        "StuRefNum = " + OfficeStuRefNum + " AND " +
                                                        "CourseNumber = " + OfficeCourseNumber + " AND " +
                                                        "SectionID = " + OfficeSectionID + " AND " +
                                                        "TeacherNumber = " + OfficeTeacherNumber + "");


                // Found. The UPDATE writes back the stored final and midterm grades and their lock
                // flags exactly as they were read. Office grade values are therefore never applied
                // to an existing row, and the statement's only change is setting
                // IsStudentStillInClass back to 1. The Current grade columns and the comments are
                // left as they are. If several snapshot rows match, only drGrades[0] is used.
                if (drGrades.Length > 0)
                {
                    Int32 GateExamGradeFinal = 0, GateYearGradeFinal = 0,
                        GateQtr1GradeFinal = 0, GateQtr2GradeFinal = 0, GateQtr3GradeFinal = 0,
                        GateQtr4GradeFinal = 0, GateSem1GradeFinal = 0, GateSem2GradeFinal = 0,
                        GateTri1GradeFinal = 0, GateTri2GradeFinal = 0, GateTri3GradeFinal = 0,
                        GateHex1GradeFinal = 0, GateHex2GradeFinal = 0, GateHex3GradeFinal = 0,
                        GateHex4GradeFinal = 0, GateHex5GradeFinal = 0, GateHex6GradeFinal = 0,
                        GateSummerGradeFinal = 0;

                    Int32 GateExamGradeMidterm = 0, GateYearGradeMidterm = 0,
                        GateQtr1GradeMidterm = 0, GateQtr2GradeMidterm = 0, GateQtr3GradeMidterm = 0,
                        GateQtr4GradeMidterm = 0, GateSem1GradeMidterm = 0, GateSem2GradeMidterm = 0,
                        GateTri1GradeMidterm = 0, GateTri2GradeMidterm = 0, GateTri3GradeMidterm = 0,
                        GateHex1GradeMidterm = 0, GateHex2GradeMidterm = 0, GateHex3GradeMidterm = 0,
                        GateHex4GradeMidterm = 0, GateHex5GradeMidterm = 0, GateHex6GradeMidterm = 0,
                        GateSummerGradeMidterm = 0;

                    // Copies the stored grades. Convert.ToBoolean, used for the lock columns,
                    // accepts either a bool or a number and treats any nonzero number as true.
                    GateExamGradeFinal = Convert.ToInt32(drGrades[0]["ExamGradeFinal"]);
                    GateYearGradeFinal = Convert.ToInt32(drGrades[0]["YearGradeFinal"]);
                    GateQtr1GradeFinal = Convert.ToInt32(drGrades[0]["Qtr1GradeFinal"]);
                    GateQtr2GradeFinal = Convert.ToInt32(drGrades[0]["Qtr2GradeFinal"]);
                    GateQtr3GradeFinal = Convert.ToInt32(drGrades[0]["Qtr3GradeFinal"]);
                    GateQtr4GradeFinal = Convert.ToInt32(drGrades[0]["Qtr4GradeFinal"]);
                    GateSem1GradeFinal = Convert.ToInt32(drGrades[0]["Sem1GradeFinal"]);
                    GateSem2GradeFinal = Convert.ToInt32(drGrades[0]["Sem2GradeFinal"]);
                    GateTri1GradeFinal = Convert.ToInt32(drGrades[0]["Tri1GradeFinal"]);
                    GateTri2GradeFinal = Convert.ToInt32(drGrades[0]["Tri2GradeFinal"]);
                    GateTri3GradeFinal = Convert.ToInt32(drGrades[0]["Tri3GradeFinal"]);
                    GateHex1GradeFinal = Convert.ToInt32(drGrades[0]["Hex1GradeFinal"]);
                    GateHex2GradeFinal = Convert.ToInt32(drGrades[0]["Hex2GradeFinal"]);
                    GateHex3GradeFinal = Convert.ToInt32(drGrades[0]["Hex3GradeFinal"]);
                    GateHex4GradeFinal = Convert.ToInt32(drGrades[0]["Hex4GradeFinal"]);
                    GateHex5GradeFinal = Convert.ToInt32(drGrades[0]["Hex5GradeFinal"]);
                    GateHex6GradeFinal = Convert.ToInt32(drGrades[0]["Hex6GradeFinal"]);
                    GateSummerGradeFinal = Convert.ToInt32(drGrades[0]["SummerGradeFinal"]);
                    GateExamGradeMidterm = Convert.ToInt32(drGrades[0]["ExamGradeMidterm"]);
                    GateYearGradeMidterm = Convert.ToInt32(drGrades[0]["YearGradeMidterm"]);
                    GateQtr1GradeMidterm = Convert.ToInt32(drGrades[0]["Qtr1GradeMidterm"]);
                    GateQtr2GradeMidterm = Convert.ToInt32(drGrades[0]["Qtr2GradeMidterm"]);
                    GateQtr3GradeMidterm = Convert.ToInt32(drGrades[0]["Qtr3GradeMidterm"]);
                    GateQtr4GradeMidterm = Convert.ToInt32(drGrades[0]["Qtr4GradeMidterm"]);
                    GateSem1GradeMidterm = Convert.ToInt32(drGrades[0]["Sem1GradeMidterm"]);
                    GateSem2GradeMidterm = Convert.ToInt32(drGrades[0]["Sem2GradeMidterm"]);
                    GateTri1GradeMidterm = Convert.ToInt32(drGrades[0]["Tri1GradeMidterm"]);
                    GateTri2GradeMidterm = Convert.ToInt32(drGrades[0]["Tri2GradeMidterm"]);
                    GateTri3GradeMidterm = Convert.ToInt32(drGrades[0]["Tri3GradeMidterm"]);
                    GateHex1GradeMidterm = Convert.ToInt32(drGrades[0]["Hex1GradeMidterm"]);
                    GateHex2GradeMidterm = Convert.ToInt32(drGrades[0]["Hex2GradeMidterm"]);
                    GateHex3GradeMidterm = Convert.ToInt32(drGrades[0]["Hex3GradeMidterm"]);
                    GateHex4GradeMidterm = Convert.ToInt32(drGrades[0]["Hex4GradeMidterm"]);
                    GateHex5GradeMidterm = Convert.ToInt32(drGrades[0]["Hex5GradeMidterm"]);
                    GateHex6GradeMidterm = Convert.ToInt32(drGrades[0]["Hex6GradeMidterm"]);
                    GateSummerGradeMidterm = Convert.ToInt32(drGrades[0]["SummerGradeMidterm"]);
                    blnIsLockedExamGradeFinal = Convert.ToBoolean(drGrades[0]["IsLockedExamGradeFinal"]);
                    blnIsLockedYearGradeFinal = Convert.ToBoolean(drGrades[0]["IsLockedYearGradeFinal"]);
                    blnIsLockedQtr1GradeFinal = Convert.ToBoolean(drGrades[0]["IsLockedQtr1GradeFinal"]);
                    blnIsLockedQtr2GradeFinal = Convert.ToBoolean(drGrades[0]["IsLockedQtr2GradeFinal"]);
                    blnIsLockedQtr3GradeFinal = Convert.ToBoolean(drGrades[0]["IsLockedQtr3GradeFinal"]);
                    blnIsLockedQtr4GradeFinal = Convert.ToBoolean(drGrades[0]["IsLockedQtr4GradeFinal"]);
                    blnIsLockedSem1GradeFinal = Convert.ToBoolean(drGrades[0]["IsLockedSem1GradeFinal"]);
                    blnIsLockedSem2GradeFinal = Convert.ToBoolean(drGrades[0]["IsLockedSem2GradeFinal"]);
                    blnIsLockedTri1GradeFinal = Convert.ToBoolean(drGrades[0]["IsLockedTri1GradeFinal"]);
                    blnIsLockedTri2GradeFinal = Convert.ToBoolean(drGrades[0]["IsLockedTri2GradeFinal"]);
                    blnIsLockedTri3GradeFinal = Convert.ToBoolean(drGrades[0]["IsLockedTri3GradeFinal"]);
                    blnIsLockedHex1GradeFinal = Convert.ToBoolean(drGrades[0]["IsLockedHex1GradeFinal"]);
                    blnIsLockedHex2GradeFinal = Convert.ToBoolean(drGrades[0]["IsLockedHex2GradeFinal"]);
                    blnIsLockedHex3GradeFinal = Convert.ToBoolean(drGrades[0]["IsLockedHex3GradeFinal"]);
                    blnIsLockedHex4GradeFinal = Convert.ToBoolean(drGrades[0]["IsLockedHex4GradeFinal"]);
                    blnIsLockedHex5GradeFinal = Convert.ToBoolean(drGrades[0]["IsLockedHex5GradeFinal"]);
                    blnIsLockedHex6GradeFinal = Convert.ToBoolean(drGrades[0]["IsLockedHex6GradeFinal"]);
                    blnIsLockedSummerGradeFinal = Convert.ToBoolean(drGrades[0]["IsLockedSummerGradeFinal"]);
                    blnIsLockedExamGradeMidterm = Convert.ToBoolean(drGrades[0]["IsLockedExamGradeMidterm"]);
                    blnIsLockedYearGradeMidterm = Convert.ToBoolean(drGrades[0]["IsLockedYearGradeMidterm"]);
                    blnIsLockedQtr1GradeMidterm = Convert.ToBoolean(drGrades[0]["IsLockedQtr1GradeMidterm"]);
                    blnIsLockedQtr2GradeMidterm = Convert.ToBoolean(drGrades[0]["IsLockedQtr2GradeMidterm"]);
                    blnIsLockedQtr3GradeMidterm = Convert.ToBoolean(drGrades[0]["IsLockedQtr3GradeMidterm"]);
                    blnIsLockedQtr4GradeMidterm = Convert.ToBoolean(drGrades[0]["IsLockedQtr4GradeMidterm"]);
                    blnIsLockedSem1GradeMidterm = Convert.ToBoolean(drGrades[0]["IsLockedSem1GradeMidterm"]);
                    blnIsLockedSem2GradeMidterm = Convert.ToBoolean(drGrades[0]["IsLockedSem2GradeMidterm"]);
                    blnIsLockedTri1GradeMidterm = Convert.ToBoolean(drGrades[0]["IsLockedTri1GradeMidterm"]);
                    blnIsLockedTri2GradeMidterm = Convert.ToBoolean(drGrades[0]["IsLockedTri2GradeMidterm"]);
                    blnIsLockedTri3GradeMidterm = Convert.ToBoolean(drGrades[0]["IsLockedTri3GradeMidterm"]);
                    blnIsLockedHex1GradeMidterm = Convert.ToBoolean(drGrades[0]["IsLockedHex1GradeMidterm"]);
                    blnIsLockedHex2GradeMidterm = Convert.ToBoolean(drGrades[0]["IsLockedHex2GradeMidterm"]);
                    blnIsLockedHex3GradeMidterm = Convert.ToBoolean(drGrades[0]["IsLockedHex3GradeMidterm"]);
                    blnIsLockedHex4GradeMidterm = Convert.ToBoolean(drGrades[0]["IsLockedHex4GradeMidterm"]);
                    blnIsLockedHex5GradeMidterm = Convert.ToBoolean(drGrades[0]["IsLockedHex5GradeMidterm"]);
                    blnIsLockedHex6GradeMidterm = Convert.ToBoolean(drGrades[0]["IsLockedHex6GradeMidterm"]);
                    blnIsLockedSummerGradeMidterm = Convert.ToBoolean(drGrades[0]["IsLockedSummerGradeMidterm"]);

                    // The WHERE clause matches on GradesID, student, course and section, but not
                    // on teacher. Booleans are concatenated as True or False, which MySQL reads as
                    // its TRUE and FALSE literals.
                    strGradebookGrades =
                        "UPDATE " + gradebookTable + @" SET " +
                            "ExamGradeFinal = " + GateExamGradeFinal + "" + " , " +
                            "YearGradeFinal = " + GateYearGradeFinal + "" + " , " +
                            "Qtr1GradeFinal = " + GateQtr1GradeFinal + "" + " , " +
                            "Qtr2GradeFinal = " + GateQtr2GradeFinal + "" + " , " +
                            "Qtr3GradeFinal = " + GateQtr3GradeFinal + "" + " , " +
                            "Qtr4GradeFinal = " + GateQtr4GradeFinal + "" + " , " +
                            "Sem1GradeFinal = " + GateSem1GradeFinal + "" + " , " +
                            "Sem2GradeFinal = " + GateSem2GradeFinal + "" + " , " +
                            "Tri1GradeFinal = " + GateTri1GradeFinal + "" + " , " +
                            "Tri2GradeFinal = " + GateTri2GradeFinal + "" + " , " +
                            "Tri3GradeFinal = " + GateTri3GradeFinal + "" + " , " +
                            "Hex1GradeFinal = " + GateHex1GradeFinal + "" + " , " +
                            "Hex2GradeFinal = " + GateHex2GradeFinal + "" + " , " +
                            "Hex3GradeFinal = " + GateHex3GradeFinal + "" + " , " +
                            "Hex4GradeFinal = " + GateHex4GradeFinal + "" + " , " +
                            "Hex5GradeFinal = " + GateHex5GradeFinal + "" + " , " +
                            "Hex6GradeFinal = " + GateHex6GradeFinal + "" + " , " +
                            "SummerGradeFinal = " + GateSummerGradeFinal + "" + " , " +

                            "IsLockedExamGradeFinal = " + blnIsLockedExamGradeFinal + "" + " , " +
                            "IsLockedYearGradeFinal = " + blnIsLockedYearGradeFinal + "" + " , " +
                            "IsLockedQtr1GradeFinal = " + blnIsLockedQtr1GradeFinal + "" + " , " +
                            "IsLockedQtr2GradeFinal = " + blnIsLockedQtr2GradeFinal + "" + " , " +
                            "IsLockedQtr3GradeFinal = " + blnIsLockedQtr3GradeFinal + "" + " , " +
                            "IsLockedQtr4GradeFinal = " + blnIsLockedQtr4GradeFinal + "" + " , " +
                            "IsLockedSem1GradeFinal = " + blnIsLockedSem1GradeFinal + "" + " , " +
                            "IsLockedSem2GradeFinal = " + blnIsLockedSem2GradeFinal + "" + " , " +
                            "IsLockedTri1GradeFinal = " + blnIsLockedTri1GradeFinal + "" + " , " +
                            "IsLockedTri2GradeFinal = " + blnIsLockedTri2GradeFinal + "" + " , " +
                            "IsLockedTri3GradeFinal = " + blnIsLockedTri3GradeFinal + "" + " , " +
                            "IsLockedHex1GradeFinal = " + blnIsLockedHex1GradeFinal + "" + " , " +
                            "IsLockedHex2GradeFinal = " + blnIsLockedHex2GradeFinal + "" + " , " +
                            "IsLockedHex3GradeFinal = " + blnIsLockedHex3GradeFinal + "" + " , " +
                            "IsLockedHex4GradeFinal = " + blnIsLockedHex4GradeFinal + "" + " , " +
                            "IsLockedHex5GradeFinal = " + blnIsLockedHex5GradeFinal + "" + " , " +
                            "IsLockedHex6GradeFinal = " + blnIsLockedHex6GradeFinal + "" + " , " +
                            "IsLockedSummerGradeFinal = " + blnIsLockedSummerGradeFinal + "" + " , " +

                            "ExamGradeMidTerm = " + GateExamGradeMidterm + "" + " , " +
                            "YearGradeMidTerm = " + GateYearGradeMidterm + "" + " , " +
                            "Qtr1GradeMidTerm = " + GateQtr1GradeMidterm + "" + " , " +
                            "Qtr2GradeMidTerm = " + GateQtr2GradeMidterm + "" + " , " +
                            "Qtr3GradeMidTerm = " + GateQtr3GradeMidterm + "" + " , " +
                            "Qtr4GradeMidTerm = " + GateQtr4GradeMidterm + "" + " , " +
                            "Sem1GradeMidTerm = " + GateSem1GradeMidterm + "" + " , " +
                            "Sem2GradeMidTerm = " + GateSem2GradeMidterm + "" + " , " +
                            "Tri1GradeMidTerm = " + GateTri1GradeMidterm + "" + " , " +
                            "Tri2GradeMidTerm = " + GateTri2GradeMidterm + "" + " , " +
                            "Tri3GradeMidTerm = " + GateTri3GradeMidterm + "" + " , " +
                            "Hex1GradeMidTerm = " + GateHex1GradeMidterm + "" + " , " +
                            "Hex2GradeMidTerm = " + GateHex2GradeMidterm + "" + " , " +
                            "Hex3GradeMidTerm = " + GateHex3GradeMidterm + "" + " , " +
                            "Hex4GradeMidTerm = " + GateHex4GradeMidterm + "" + " , " +
                            "Hex5GradeMidTerm = " + GateHex5GradeMidterm + "" + " , " +
                            "Hex6GradeMidTerm = " + GateHex6GradeMidterm + "" + " , " +
                            "SummerGradeMidTerm = " + GateSummerGradeMidterm + "" + " , " +

                            "IsLockedExamGradeMidterm = " + blnIsLockedExamGradeMidterm + "" + " , " +
                            "IsLockedYearGradeMidterm = " + blnIsLockedYearGradeMidterm + "" + " , " +
                            "IsLockedQtr1GradeMidterm = " + blnIsLockedQtr1GradeMidterm + "" + " , " +
                            "IsLockedQtr2GradeMidterm = " + blnIsLockedQtr2GradeMidterm + "" + " , " +
                            "IsLockedQtr3GradeMidterm = " + blnIsLockedQtr3GradeMidterm + "" + " , " +
                            "IsLockedQtr4GradeMidterm = " + blnIsLockedQtr4GradeMidterm + "" + " , " +
                            "IsLockedSem1GradeMidterm = " + blnIsLockedSem1GradeMidterm + "" + " , " +
                            "IsLockedSem2GradeMidterm = " + blnIsLockedSem2GradeMidterm + "" + " , " +
                            "IsLockedTri1GradeMidterm = " + blnIsLockedTri1GradeMidterm + "" + " , " +
                            "IsLockedTri2GradeMidterm = " + blnIsLockedTri2GradeMidterm + "" + " , " +
                            "IsLockedTri3GradeMidterm = " + blnIsLockedTri3GradeMidterm + "" + " , " +
                            "IsLockedHex1GradeMidterm = " + blnIsLockedHex1GradeMidterm + "" + " , " +
                            "IsLockedHex2GradeMidterm = " + blnIsLockedHex2GradeMidterm + "" + " , " +
                            "IsLockedHex3GradeMidterm = " + blnIsLockedHex3GradeMidterm + "" + " , " +
                            "IsLockedHex4GradeMidterm = " + blnIsLockedHex4GradeMidterm + "" + " , " +
                            "IsLockedHex5GradeMidterm = " + blnIsLockedHex5GradeMidterm + "" + " , " +
                            "IsLockedHex6GradeMidterm = " + blnIsLockedHex6GradeMidterm + "" + " , " +
                            "IsLockedSummerGradeMidterm = " + blnIsLockedSummerGradeMidterm + "" + " , " +

                            "IsStudentStillInClass = 1 " +
                        "WHERE GradesID = " + OfficeAutoSequenceID + " AND " +
                              "StuRefNum = " + OfficeStuRefNum + " AND " +
                              "CourseNumber = " + OfficeCourseNumber + " AND " +
                              "SectionID = " + OfficeSectionID + @";
                                ";
                    if (strGradebookGrades != "")
                    {
                        // Counted once for each statement run, whatever number of rows it changes.
                        DataAccess.RunNonQueryTransaction(strGradebookGrades);

                        cntUpdateGradebook++;
                    }
                }
                else
                {
                    // No exact match. This looks for a stored row for the same student, course,
                    // section and teacher under a different GradesID. If one exists, its grades
                    // and locks are carried into the new row below. The old row stays flagged out
                    // of class, and the final cleanup loop deletes it because an in-class row now
                    // exists for the same student and section.
                    drGrades = dtCurrentGradebook.Select("StuRefNum = " + OfficeStuRefNum + " AND " +
                                                          "CourseNumber = " + OfficeCourseNumber + " AND " +
                                                          "SectionID = " + OfficeSectionID + " AND " +
                                                          "TeacherNumber = " + OfficeTeacherNumber + "");
                    if (drGrades.Length > 0)
                    {
                        Int32 GateExamGradeFinal = 0, GateYearGradeFinal = 0,
                            GateQtr1GradeFinal = 0, GateQtr2GradeFinal = 0, GateQtr3GradeFinal = 0,
                            GateQtr4GradeFinal = 0, GateSem1GradeFinal = 0, GateSem2GradeFinal = 0,
                            GateTri1GradeFinal = 0, GateTri2GradeFinal = 0, GateTri3GradeFinal = 0,
                            GateHex1GradeFinal = 0, GateHex2GradeFinal = 0, GateHex3GradeFinal = 0,
                            GateHex4GradeFinal = 0, GateHex5GradeFinal = 0, GateHex6GradeFinal = 0,
                            GateSummerGradeFinal = 0;

                        Int32 GateExamGradeMidterm = 0, GateYearGradeMidterm = 0,
                            GateQtr1GradeMidterm = 0, GateQtr2GradeMidterm = 0, GateQtr3GradeMidterm = 0,
                            GateQtr4GradeMidterm = 0, GateSem1GradeMidterm = 0, GateSem2GradeMidterm = 0,
                            GateTri1GradeMidterm = 0, GateTri2GradeMidterm = 0, GateTri3GradeMidterm = 0,
                            GateHex1GradeMidterm = 0, GateHex2GradeMidterm = 0, GateHex3GradeMidterm = 0,
                            GateHex4GradeMidterm = 0, GateHex5GradeMidterm = 0, GateHex6GradeMidterm = 0,
                            GateSummerGradeMidterm = 0;

                        // Same copy as in the update branch, here used to build the values for the
                        // INSERT rather than an UPDATE.
                        GateExamGradeFinal = Convert.ToInt32(drGrades[0]["ExamGradeFinal"]);
                        GateYearGradeFinal = Convert.ToInt32(drGrades[0]["YearGradeFinal"]);
                        GateQtr1GradeFinal = Convert.ToInt32(drGrades[0]["Qtr1GradeFinal"]);
                        GateQtr2GradeFinal = Convert.ToInt32(drGrades[0]["Qtr2GradeFinal"]);
                        GateQtr3GradeFinal = Convert.ToInt32(drGrades[0]["Qtr3GradeFinal"]);
                        GateQtr4GradeFinal = Convert.ToInt32(drGrades[0]["Qtr4GradeFinal"]);
                        GateSem1GradeFinal = Convert.ToInt32(drGrades[0]["Sem1GradeFinal"]);
                        GateSem2GradeFinal = Convert.ToInt32(drGrades[0]["Sem2GradeFinal"]);
                        GateTri1GradeFinal = Convert.ToInt32(drGrades[0]["Tri1GradeFinal"]);
                        GateTri2GradeFinal = Convert.ToInt32(drGrades[0]["Tri2GradeFinal"]);
                        GateTri3GradeFinal = Convert.ToInt32(drGrades[0]["Tri3GradeFinal"]);
                        GateHex1GradeFinal = Convert.ToInt32(drGrades[0]["Hex1GradeFinal"]);
                        GateHex2GradeFinal = Convert.ToInt32(drGrades[0]["Hex2GradeFinal"]);
                        GateHex3GradeFinal = Convert.ToInt32(drGrades[0]["Hex3GradeFinal"]);
                        GateHex4GradeFinal = Convert.ToInt32(drGrades[0]["Hex4GradeFinal"]);
                        GateHex5GradeFinal = Convert.ToInt32(drGrades[0]["Hex5GradeFinal"]);
                        GateHex6GradeFinal = Convert.ToInt32(drGrades[0]["Hex6GradeFinal"]);
                        GateSummerGradeFinal = Convert.ToInt32(drGrades[0]["SummerGradeFinal"]);
                        GateExamGradeMidterm = Convert.ToInt32(drGrades[0]["ExamGradeMidterm"]);
                        GateYearGradeMidterm = Convert.ToInt32(drGrades[0]["YearGradeMidterm"]);
                        GateQtr1GradeMidterm = Convert.ToInt32(drGrades[0]["Qtr1GradeMidterm"]);
                        GateQtr2GradeMidterm = Convert.ToInt32(drGrades[0]["Qtr2GradeMidterm"]);
                        GateQtr3GradeMidterm = Convert.ToInt32(drGrades[0]["Qtr3GradeMidterm"]);
                        GateQtr4GradeMidterm = Convert.ToInt32(drGrades[0]["Qtr4GradeMidterm"]);
                        GateSem1GradeMidterm = Convert.ToInt32(drGrades[0]["Sem1GradeMidterm"]);
                        GateSem2GradeMidterm = Convert.ToInt32(drGrades[0]["Sem2GradeMidterm"]);
                        GateTri1GradeMidterm = Convert.ToInt32(drGrades[0]["Tri1GradeMidterm"]);
                        GateTri2GradeMidterm = Convert.ToInt32(drGrades[0]["Tri2GradeMidterm"]);
                        GateTri3GradeMidterm = Convert.ToInt32(drGrades[0]["Tri3GradeMidterm"]);
                        GateHex1GradeMidterm = Convert.ToInt32(drGrades[0]["Hex1GradeMidterm"]);
                        GateHex2GradeMidterm = Convert.ToInt32(drGrades[0]["Hex2GradeMidterm"]);
                        GateHex3GradeMidterm = Convert.ToInt32(drGrades[0]["Hex3GradeMidterm"]);
                        GateHex4GradeMidterm = Convert.ToInt32(drGrades[0]["Hex4GradeMidterm"]);
                        GateHex5GradeMidterm = Convert.ToInt32(drGrades[0]["Hex5GradeMidterm"]);
                        GateHex6GradeMidterm = Convert.ToInt32(drGrades[0]["Hex6GradeMidterm"]);
                        GateSummerGradeMidterm = Convert.ToInt32(drGrades[0]["SummerGradeMidterm"]);
                        blnIsLockedExamGradeFinal = Convert.ToBoolean(drGrades[0]["IsLockedExamGradeFinal"]);
                        blnIsLockedYearGradeFinal = Convert.ToBoolean(drGrades[0]["IsLockedYearGradeFinal"]);
                        blnIsLockedQtr1GradeFinal = Convert.ToBoolean(drGrades[0]["IsLockedQtr1GradeFinal"]);
                        blnIsLockedQtr2GradeFinal = Convert.ToBoolean(drGrades[0]["IsLockedQtr2GradeFinal"]);
                        blnIsLockedQtr3GradeFinal = Convert.ToBoolean(drGrades[0]["IsLockedQtr3GradeFinal"]);
                        blnIsLockedQtr4GradeFinal = Convert.ToBoolean(drGrades[0]["IsLockedQtr4GradeFinal"]);
                        blnIsLockedSem1GradeFinal = Convert.ToBoolean(drGrades[0]["IsLockedSem1GradeFinal"]);
                        blnIsLockedSem2GradeFinal = Convert.ToBoolean(drGrades[0]["IsLockedSem2GradeFinal"]);
                        blnIsLockedTri1GradeFinal = Convert.ToBoolean(drGrades[0]["IsLockedTri1GradeFinal"]);
                        blnIsLockedTri2GradeFinal = Convert.ToBoolean(drGrades[0]["IsLockedTri2GradeFinal"]);
                        blnIsLockedTri3GradeFinal = Convert.ToBoolean(drGrades[0]["IsLockedTri3GradeFinal"]);
                        blnIsLockedHex1GradeFinal = Convert.ToBoolean(drGrades[0]["IsLockedHex1GradeFinal"]);
                        blnIsLockedHex2GradeFinal = Convert.ToBoolean(drGrades[0]["IsLockedHex2GradeFinal"]);
                        blnIsLockedHex3GradeFinal = Convert.ToBoolean(drGrades[0]["IsLockedHex3GradeFinal"]);
                        blnIsLockedHex4GradeFinal = Convert.ToBoolean(drGrades[0]["IsLockedHex4GradeFinal"]);
                        blnIsLockedHex5GradeFinal = Convert.ToBoolean(drGrades[0]["IsLockedHex5GradeFinal"]);
                        blnIsLockedHex6GradeFinal = Convert.ToBoolean(drGrades[0]["IsLockedHex6GradeFinal"]);
                        blnIsLockedSummerGradeFinal = Convert.ToBoolean(drGrades[0]["IsLockedSummerGradeFinal"]);
                        blnIsLockedExamGradeMidterm = Convert.ToBoolean(drGrades[0]["IsLockedExamGradeMidterm"]);
                        blnIsLockedYearGradeMidterm = Convert.ToBoolean(drGrades[0]["IsLockedYearGradeMidterm"]);
                        blnIsLockedQtr1GradeMidterm = Convert.ToBoolean(drGrades[0]["IsLockedQtr1GradeMidterm"]);
                        blnIsLockedQtr2GradeMidterm = Convert.ToBoolean(drGrades[0]["IsLockedQtr2GradeMidterm"]);
                        blnIsLockedQtr3GradeMidterm = Convert.ToBoolean(drGrades[0]["IsLockedQtr3GradeMidterm"]);
                        blnIsLockedQtr4GradeMidterm = Convert.ToBoolean(drGrades[0]["IsLockedQtr4GradeMidterm"]);
                        blnIsLockedSem1GradeMidterm = Convert.ToBoolean(drGrades[0]["IsLockedSem1GradeMidterm"]);
                        blnIsLockedSem2GradeMidterm = Convert.ToBoolean(drGrades[0]["IsLockedSem2GradeMidterm"]);
                        blnIsLockedTri1GradeMidterm = Convert.ToBoolean(drGrades[0]["IsLockedTri1GradeMidterm"]);
                        blnIsLockedTri2GradeMidterm = Convert.ToBoolean(drGrades[0]["IsLockedTri2GradeMidterm"]);
                        blnIsLockedTri3GradeMidterm = Convert.ToBoolean(drGrades[0]["IsLockedTri3GradeMidterm"]);
                        blnIsLockedHex1GradeMidterm = Convert.ToBoolean(drGrades[0]["IsLockedHex1GradeMidterm"]);
                        blnIsLockedHex2GradeMidterm = Convert.ToBoolean(drGrades[0]["IsLockedHex2GradeMidterm"]);
                        blnIsLockedHex3GradeMidterm = Convert.ToBoolean(drGrades[0]["IsLockedHex3GradeMidterm"]);
                        blnIsLockedHex4GradeMidterm = Convert.ToBoolean(drGrades[0]["IsLockedHex4GradeMidterm"]);
                        blnIsLockedHex5GradeMidterm = Convert.ToBoolean(drGrades[0]["IsLockedHex5GradeMidterm"]);
                        blnIsLockedHex6GradeMidterm = Convert.ToBoolean(drGrades[0]["IsLockedHex6GradeMidterm"]);
                        blnIsLockedSummerGradeMidterm = Convert.ToBoolean(drGrades[0]["IsLockedSummerGradeMidterm"]);

                        // Replaces the office grades with the stored ones. The INSERT writes the
                        // Office variables into both the Final and the Current columns, so both
                        // take the stored values. Example: office Qtr1Grade 85 and stored
                        // Qtr1GradeFinal 90 give a new row with Qtr1GradeFinal 90 and
                        // Qtr1GradeCurrent 90. The comments still come from the office record.
                        OfficeExamGrade = GateExamGradeFinal;
                        OfficeYearGrade = GateYearGradeFinal;
                        OfficeQtr1Grade = GateQtr1GradeFinal;
                        OfficeQtr2Grade = GateQtr2GradeFinal;
                        OfficeQtr3Grade = GateQtr3GradeFinal;
                        OfficeQtr4Grade = GateQtr4GradeFinal;
                        OfficeSem1Grade = GateSem1GradeFinal;
                        OfficeSem2Grade = GateSem2GradeFinal;
                        OfficeTri1Grade = GateTri1GradeFinal;
                        OfficeTri2Grade = GateTri2GradeFinal;
                        OfficeTri3Grade = GateTri3GradeFinal;
                        OfficeHex1Grade = GateHex1GradeFinal;
                        OfficeHex2Grade = GateHex2GradeFinal;
                        OfficeHex3Grade = GateHex3GradeFinal;
                        OfficeHex4Grade = GateHex4GradeFinal;
                        OfficeHex5Grade = GateHex5GradeFinal;
                        OfficeHex6Grade = GateHex6GradeFinal;
                        OfficeSummerGrade = GateSummerGradeFinal;

                        OfficeExamGradeMidTerm = GateExamGradeMidterm;
                        OfficeYearGradeMidTerm = GateYearGradeMidterm;
                        OfficeQtr1GradeMidTerm = GateQtr1GradeMidterm;
                        OfficeQtr2GradeMidTerm = GateQtr2GradeMidterm;
                        OfficeQtr3GradeMidTerm = GateQtr3GradeMidterm;
                        OfficeQtr4GradeMidTerm = GateQtr4GradeMidterm;
                        OfficeSem1GradeMidTerm = GateSem1GradeMidterm;
                        OfficeSem2GradeMidTerm = GateSem2GradeMidterm;
                        OfficeTri1GradeMidTerm = GateTri1GradeMidterm;
                        OfficeTri2GradeMidTerm = GateTri2GradeMidterm;
                        OfficeTri3GradeMidTerm = GateTri3GradeMidterm;
                        OfficeHex1GradeMidTerm = GateHex1GradeMidterm;
                        OfficeHex2GradeMidTerm = GateHex2GradeMidterm;
                        OfficeHex3GradeMidTerm = GateHex3GradeMidterm;
                        OfficeHex4GradeMidTerm = GateHex4GradeMidterm;
                        OfficeHex5GradeMidTerm = GateHex5GradeMidterm;
                        OfficeHex6GradeMidTerm = GateHex6GradeMidterm;
                        OfficeSummerGradeMidTerm = GateSummerGradeMidterm;
                    }

                    // ClassSortOrder for new rows counts up within a section in the office query's
                    // name order, and restarts at 1 when the course or section differs from the
                    // previous office row. Example: three new students in course 101 section 1 get
                    // 1, 2 and 3, and the first new student in course 101 section 2 gets 1. This
                    // counter only moves in the insert branch.
                    if (gradeCourseNum != OfficeCourseNumber || (gradeCourseNum == OfficeCourseNumber && gradeSectionID != OfficeSectionID))
                    {
                        entryNumber = 1;
                    }
                    else
                    {
                        entryNumber += 1;
                    }

                    // If the snapshot already holds any row for this course, section and teacher,
                    // the new student gets ClassSortOrder 999 instead of the running number. The
                    // snapshot predates the loop, so students inserted during this run into a
                    // section that had no rows before are numbered 1, 2, 3 and do not trigger 999
                    // for one another.
                    DataRow[] dr = dtCurrentGradebook.Select("CourseNumber = " + OfficeCourseNumber + " AND " +
                                                              "SectionID = " + OfficeSectionID + " AND " +
                                                              "TeacherNumber = " + OfficeTeacherNumber + "");
                    if (dr.Length > 0)
                    {
                        entryNumber = 999;
                    }


                    // Now do the INSERT with any Grade updates implicit
                    strGradebookGrades =
                        "INSERT INTO " + gradebookTable + @" (GradesID, StuRefNum, CourseNumber, SectionID , ExamGradeFinal, YearGradeFinal , Qtr1GradeFinal, Qtr2GradeFinal, Qtr3GradeFinal, Qtr4GradeFinal , Sem1GradeFinal, Sem2GradeFinal , Tri1GradeFinal, Tri2GradeFinal, Tri3GradeFinal , Hex1GradeFinal, Hex2GradeFinal, Hex3GradeFinal, Hex4GradeFinal, Hex5GradeFinal, Hex6GradeFinal , SummerGradeFinal , IsLockedExamGradeFinal, IsLockedYearGradeFinal , IsLockedQtr1GradeFinal, IsLockedQtr2GradeFinal, IsLockedQtr3GradeFinal, IsLockedQtr4GradeFinal , IsLockedSem1GradeFinal, IsLockedSem2GradeFinal , IsLockedTri1GradeFinal, IsLockedTri2GradeFinal, IsLockedTri3GradeFinal , IsLockedHex1GradeFinal, IsLockedHex2GradeFinal, IsLockedHex3GradeFinal, IsLockedHex4GradeFinal, IsLockedHex5GradeFinal, IsLockedHex6GradeFinal , IsLockedSummerGradeFinal , ExamGradeCurrent, YearGradeCurrent , Qtr1GradeCurrent, Qtr2GradeCurrent, Qtr3GradeCurrent, Qtr4GradeCurrent , Sem1GradeCurrent, Sem2GradeCurrent , Tri1GradeCurrent, Tri2GradeCurrent, Tri3GradeCurrent , Hex1GradeCurrent, Hex2GradeCurrent, Hex3GradeCurrent, Hex4GradeCurrent, Hex5GradeCurrent, Hex6GradeCurrent , SummerGradeCurrent , ExamGradeMidterm, YearGradeMidterm , Qtr1GradeMidterm, Qtr2GradeMidterm, Qtr3GradeMidterm, Qtr4GradeMidterm , Sem1GradeMidterm, Sem2GradeMidterm , Tri1GradeMidterm, Tri2GradeMidterm, Tri3GradeMidterm , Hex1GradeMidterm, Hex2GradeMidterm, Hex3GradeMidterm, Hex4GradeMidterm, Hex5GradeMidterm, Hex6GradeMidterm , SummerGradeMidterm , IsLockedExamGradeMidterm, IsLockedYearGradeMidterm , IsLockedQtr1GradeMidterm, IsLockedQtr2GradeMidterm, IsLockedQtr3GradeMidterm, IsLockedQtr4GradeMidterm , IsLockedSem1GradeMidterm, IsLockedSem2GradeMidterm , IsLockedTri1GradeMidterm, IsLockedTri2GradeMidterm, IsLockedTri3GradeMidterm , IsLockedHex1GradeMidterm, IsLockedHex2GradeMidterm, IsLockedHex3GradeMidterm, IsLockedHex4GradeMidterm, IsLockedHex5GradeMidterm, IsLockedHex6GradeMidterm , IsLockedSummerGradeMidterm , CommentFinal, CommentMidTerm, IsStudentStillInClass, TeacherDefinedStudentID, ClassSortOrder) VALUES (" +
                            OfficeAutoSequenceID + ", " +
                            OfficeStuRefNum + ", " +
                            OfficeCourseNumber + ", " +
                            OfficeSectionID + ", " +
                            OfficeExamGrade + ", " +
                            OfficeYearGrade + ", " +
                            OfficeQtr1Grade + ", " +
                            OfficeQtr2Grade + ", " +
                            OfficeQtr3Grade + ", " +
                            OfficeQtr4Grade + ", " +
                            OfficeSem1Grade + ", " +
                            OfficeSem2Grade + ", " +
                            OfficeTri1Grade + ", " +
                            OfficeTri2Grade + ", " +
                            OfficeTri3Grade + ", " +
                            OfficeHex1Grade + ", " +
                            OfficeHex2Grade + ", " +
                            OfficeHex3Grade + ", " +
                            OfficeHex4Grade + ", " +
                            OfficeHex5Grade + ", " +
                            OfficeHex6Grade + ", " +
                            OfficeSummerGrade + ", " +
                            blnIsLockedExamGradeFinal + ", " +
                            blnIsLockedYearGradeFinal + ", " +
                            blnIsLockedQtr1GradeFinal + ", " +
                            blnIsLockedQtr2GradeFinal + ", " +
                            blnIsLockedQtr3GradeFinal + ", " +
                            blnIsLockedQtr4GradeFinal + ", " +
                            blnIsLockedSem1GradeFinal + ", " +
                            blnIsLockedSem2GradeFinal + ", " +
                            blnIsLockedTri1GradeFinal + ", " +
                            blnIsLockedTri2GradeFinal + ", " +
                            blnIsLockedTri3GradeFinal + ", " +
                            blnIsLockedHex1GradeFinal + ", " +
                            blnIsLockedHex2GradeFinal + ", " +
                            blnIsLockedHex3GradeFinal + ", " +
                            blnIsLockedHex4GradeFinal + ", " +
                            blnIsLockedHex5GradeFinal + ", " +
                            blnIsLockedHex6GradeFinal + ", " +
                            blnIsLockedSummerGradeFinal + ", " +
                                       OfficeExamGrade + ", " +
                            OfficeYearGrade + ", " +
                            OfficeQtr1Grade + ", " +
                            OfficeQtr2Grade + ", " +
                            OfficeQtr3Grade + ", " +
                            OfficeQtr4Grade + ", " +
                            OfficeSem1Grade + ", " +
                            OfficeSem2Grade + ", " +
                            OfficeTri1Grade + ", " +
                            OfficeTri2Grade + ", " +
                            OfficeTri3Grade + ", " +
                            OfficeHex1Grade + ", " +
                            OfficeHex2Grade + ", " +
                            OfficeHex3Grade + ", " +
                            OfficeHex4Grade + ", " +
                            OfficeHex5Grade + ", " +
                            OfficeHex6Grade + ", " +
                            OfficeSummerGrade + ", " +
                            OfficeExamGradeMidTerm + ", " +
                            OfficeYearGradeMidTerm + ", " +
                            OfficeQtr1GradeMidTerm + ", " +
                            OfficeQtr2GradeMidTerm + ", " +
                            OfficeQtr3GradeMidTerm + ", " +
                            OfficeQtr4GradeMidTerm + ", " +
                            OfficeSem1GradeMidTerm + ", " +
                            OfficeSem2GradeMidTerm + ", " +
                            OfficeTri1GradeMidTerm + ", " +
                            OfficeTri2GradeMidTerm + ", " +
                            OfficeTri3GradeMidTerm + ", " +
                            OfficeHex1GradeMidTerm + ", " +
                            OfficeHex2GradeMidTerm + ", " +
                            OfficeHex3GradeMidTerm + ", " +
                            OfficeHex4GradeMidTerm + ", " +
                            OfficeHex5GradeMidTerm + ", " +
                            OfficeHex6GradeMidTerm + ", " +
                            OfficeSummerGradeMidTerm + ", " +
                            blnIsLockedExamGradeMidterm + ", " +
                            blnIsLockedYearGradeMidterm + ", " +
                            blnIsLockedQtr1GradeMidterm + ", " +
                            blnIsLockedQtr2GradeMidterm + ", " +
                            blnIsLockedQtr3GradeMidterm + ", " +
                            blnIsLockedQtr4GradeMidterm + ", " +
                            blnIsLockedSem1GradeMidterm + ", " +
                            blnIsLockedSem2GradeMidterm + ", " +
                            blnIsLockedTri1GradeMidterm + ", " +
                            blnIsLockedTri2GradeMidterm + ", " +
                            blnIsLockedTri3GradeMidterm + ", " +
                            blnIsLockedHex1GradeMidterm + ", " +
                            blnIsLockedHex2GradeMidterm + ", " +
                            blnIsLockedHex3GradeMidterm + ", " +
                            blnIsLockedHex4GradeMidterm + ", " +
                            blnIsLockedHex5GradeMidterm + ", " +
                            blnIsLockedHex6GradeMidterm + ", " +
                            blnIsLockedSummerGradeMidterm + ", " +

                        OfficeCommentFinal + ", " +
                        OfficeCommentMidTerm + ", " +
                        "1," + "NULL," + entryNumber + @");    
                        ";
                    if (strGradebookGrades != "")
                    {
                        // The new row is flagged in class, with TeacherDefinedStudentID NULL and
                        // ClassSortOrder taken from entryNumber. GradesID is the office
                        // AutoSequenceID, so on the next run this office record takes the update
                        // branch.
                        DataAccess.RunSqlQuerywithDataTable(strGradebookGrades);

                        cntInsertGradebook++;

                        // Each insert is reported as Added, including an insert that carried over
                        // grades from an older row for the same student.
                        DataRow workRow = dtChangedCourses.NewRow();

                        workRow["CourseNumber"] = OfficeCourseNumber;
                        workRow["SectionID"] = OfficeSectionID;
                        workRow["CourseSectionTeacherNumber"] = OfficeTeacherNumber;
                        workRow["TermCode"] = OfficeTermCode;
                        workRow["Period"] = OfficePeriod;
                        workRow["CourseName"] = OfficeCourseName;
                        workRow["StudentName"] = OfficeStudentName;
                        workRow["Status"] = "Added";
                        dtChangedCourses.Rows.Add(workRow);
                    }
                }
                // Updated after both branches, so an office row that was only updated still counts
                // as the previous row when the next new student is numbered.
                gradeCourseNum = OfficeCourseNumber;
                gradeSectionID = OfficeSectionID;
            }


            // Students who are no longer in the class and were not already marked that way before this run are reported as dropped.
            DataTable dtEverything = DataAccess.RunSqlQuerywithDataTable(@"
            SELECT
                gg.StuRefNum ,
                gg.CourseNumber ,
                gg.SectionID ,
                cs.TermCode ,
                cs.Period ,
                CAST(CONCAT(c.CourseName, ' - ', x.TermCodeDesc, ' - Per ', cs.Period) AS CHAR) AS CourseName,
                CONCAT(s.LastName, ' ', s.FirstName) AS StudentName ,
                cs.Teacher AS TeacherNumber
            FROM " + gradebookTable + @" gg JOIN " + gradebookCoursesTable + @" gc
              ON gg.CourseNumber = gc.CourseNumber AND gg.SectionID = gc.SectionID
              JOIN " + courseSectionsTable + @" cs
              ON cs.CourseNum = gc.CourseNumber AND cs.SectionID = gc.SectionID 
              JOIN " + coursesTable + @" c
              ON c.CourseNum = gc.CourseNumber
              JOIN " + termCodesTable + @" x
              ON x.TermCode = cs.TermCode
              JOIN " + studentsTable + @" s
              ON s.StuRefNum = gg.StuRefNum 
            WHERE (gc.TeacherNumber = " + teacher_number + " OR (cs.AdditionalTeacher1 = " + teacher_number + @" AND cs.Teacher2GradebookAccess = 2)) AND
                  gg.IsStudentStillInClass = 0 AND
                  cs.Period IS NOT NULL AND cs.Period <> 255 AND
                  cs.TermCode IS NOT NULL AND cs.TermCode <> 0;");

            // dtEverything holds the gradebook rows still flagged out of class after the office
            // loop, in sections that have a gradebook course row and a valid period and term.
            // These are the students no office record in the date window matched. This query has
            // no building, member or report-card filter.
            for (int intRow = 0; intRow < dtEverything.Rows.Count; intRow++)
            {
                long OfficeStuRefNum = Convert.ToInt64(dtEverything.Rows[intRow]["StuRefNum"]);
                int OfficeCourseNumber = Convert.ToInt32(dtEverything.Rows[intRow]["CourseNumber"]);
                int OfficeSectionID = Convert.ToInt32(dtEverything.Rows[intRow]["SectionID"]);
                int OfficeTeacherNumber = Convert.ToInt32(dtEverything.Rows[intRow]["TeacherNumber"]);
                int OfficeTermCode = Convert.ToInt32(dtEverything.Rows[intRow]["TermCode"]);
                int OfficePeriod = Convert.ToInt32(dtEverything.Rows[intRow]["Period"]);
                String OfficeStudentName = dtEverything.Rows[intRow]["StudentName"].ToString();
                String OfficeCourseName = dtEverything.Rows[intRow]["CourseName"].ToString();

                // A student is reported as Dropped only when no row for the same student, course,
                // section and teacher was out of class before the reset. Example: a student
                // flagged out last run and still absent is in dtBeforeGradebook and is skipped. A
                // student who was in class last run and has no office record in force today is not
                // there, so is listed.
                if (dtBeforeGradebook.Select("StuRefNum = " + OfficeStuRefNum + " AND " +
                    "CourseNumber = " + OfficeCourseNumber + " AND " +
                      "SectionID = " + OfficeSectionID + " AND " +
                      "TeacherNumber = " + OfficeTeacherNumber + "").Length == 0)
                {
                    DataRow workRow = dtChangedCourses.NewRow();

                    workRow["CourseNumber"] = OfficeCourseNumber;
                    workRow["SectionID"] = OfficeSectionID;
                    workRow["CourseSectionTeacherNumber"] = OfficeTeacherNumber;
                    workRow["TermCode"] = OfficeTermCode;
                    workRow["Period"] = OfficePeriod;
                    workRow["CourseName"] = OfficeCourseName;
                    workRow["StudentName"] = OfficeStudentName;
                    workRow["Status"] = "Dropped";
                    dtChangedCourses.Rows.Add(workRow);
                }
            }

            // Distinct course, section and main-teacher combinations taken from the office records
            // for the teacher's report-card sections in the current building. Unlike the office
            // query, it has no date window and no IsMember test. A section therefore stays listed
            // while any office record for a student of this building names it.
            DataTable dtChangedCoursesCourseSections = DataAccess.RunSqlQuerywithDataTable(@"
            SELECT DISTINCT
                c.CourseNum ,
                cs.SectionID ,
                cs.Teacher AS TeacherNumber
            FROM " + buildingTable + @" sg JOIN " + courseSectionsTable + @" cs
              ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionId
              JOIN " + coursesTable + @" c
              ON c.CourseNum = cs.CourseNum
              JOIN " + studentsTable + @" s
              ON s.StuRefNum = sg.StuRefNum
            WHERE s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number) + " AND " +
                   @"( c.IsReportCard = 1 AND c.GradingSchemeId > 0 ) AND
                  cs.Period IS NOT NULL AND cs.Period <> 255 AND
                  cs.TermCode IS NOT NULL AND cs.TermCode <> 0 AND
                  (cs.Teacher = " + teacher_number + " OR (cs.AdditionalTeacher1 = " + teacher_number + " AND cs.Teacher2GradebookAccess = 2));");


            // Gradebook course rows the teacher can reach. They are read before any of the deletes
            // or inserts below and are not refreshed. The LEFT OUTER JOIN requires the section's
            // Teacher to equal the row's TeacherNumber. When no section matches, the cs columns
            // come back NULL and the additional-teacher test cannot hold, so such a row appears
            // only when its TeacherNumber equals teacher_number.
            DataTable dtGradebookCourses = DataAccess.RunSqlQuerywithDataTable(@"
            SELECT DISTINCT
                gc.CourseNumber ,
                gc.SectionID ,
                gc.TeacherNumber,
                cs.Teacher2GradebookAccess 
            FROM " + gradebookCoursesTable + @" gc
            LEFT OUTER JOIN " + courseSectionsTable + @" cs
              ON gc.CourseNumber = cs.CourseNum AND gc.SectionId = cs.SectionId AND gc.TeacherNumber = cs.Teacher
            WHERE (gc.TeacherNumber = " + teacher_number + " OR (cs.AdditionalTeacher1 = " + teacher_number + " AND cs.Teacher2GradebookAccess = 2));");


            String strGBCourses = "";
            // Update GBCourses by deleting courses that no longer exist
            for (int intRow = 0; intRow < dtGradebookCourses.Rows.Count; intRow++)
            {
                int TempCourseNumber = Convert.ToInt32(dtGradebookCourses.Rows[intRow]["CourseNumber"]);
                int TempSectionID = Convert.ToInt32(dtGradebookCourses.Rows[intRow]["SectionID"]);
                int TempTeacherNumber = Convert.ToInt32(dtGradebookCourses.Rows[intRow]["TeacherNumber"]);
                // ToString on DBNull gives an empty string. An empty value here therefore means
                // the join found no course section for this course, section and teacher, or that
                // the column is NULL.
                string secondTeacherGradebookAccess = dtGradebookCourses.Rows[intRow]["Teacher2GradebookAccess"].ToString();

                // drBuilding shows whether the office records still have this course, section and
                // teacher.
                DataRow[] drBuilding = dtChangedCoursesCourseSections.Select("CourseNum = " + TempCourseNumber + " AND " +
                                                                               "SectionID = " + TempSectionID + " AND " +
                                                                               "TeacherNumber = " + TempTeacherNumber + "");

                // drGradebookGrades shows whether the pre-loop snapshot held any grade row for
                // this course, section and teacher. Rows inserted during this run are not in that
                // snapshot.
                DataRow[] drGradebookGrades = dtCurrentGradebook.Select("CourseNumber = " + TempCourseNumber + " AND " +
                                                                          "SectionID = " + TempSectionID + " AND " +
                                                                          "TeacherNumber = " + TempTeacherNumber + "");

                // A gradebook course row is deleted in two cases: neither the office records nor
                // the stored grade rows have it, or no matching course section with a
                // Teacher2GradebookAccess value exists. Example: a section with grade rows still
                // stored survives the first test, but is deleted once its course section row is
                // gone. The grade rows themselves are not removed by this statement.
                if ((drBuilding.Length == 0 && drGradebookGrades.Length == 0) || secondTeacherGradebookAccess == "")
                {
                    DataAccess.RunNonQueryTransaction(@"
                        DELETE FROM " + gradebookCoursesTable + @" WHERE CourseNumber = " + TempCourseNumber + " AND SectionID = " + TempSectionID + " AND TeacherNumber = " + TempTeacherNumber + @";
                            ");
                    cntDeleteGradebookCourses++;
                }
            }


            // Update GBCourses by inserting new courses
            for (int intRow = 0; intRow < dtChangedCoursesCourseSections.Rows.Count; intRow++)
            {
                // Adds a gradebook course row for each office section that the gradebook course
                // list does not have yet.
                int TempCourseNumber = Convert.ToInt32(dtChangedCoursesCourseSections.Rows[intRow]["CourseNum"]);
                int TempSectionID = Convert.ToInt32(dtChangedCoursesCourseSections.Rows[intRow]["SectionID"]);
                int TempTeacherNumber = Convert.ToInt32(dtChangedCoursesCourseSections.Rows[intRow]["TeacherNumber"]);

                // Presence is tested on course and section only, not teacher, against the list
                // read before the deletions above. A section deleted in the previous loop
                // therefore still counts as present here and is not re-added in this run.
                DataRow[] drGBCourses = dtGradebookCourses.Select("CourseNumber = " + TempCourseNumber + " AND " +
                                                                    "SectionID = " + TempSectionID + "");

                if (drGBCourses.Length == 0)
                {
                    // New course rows start with every weight, every midterm date and
                    // SeatingChartSize set to NULL. TeacherNumber is the section's main Teacher,
                    // also when the call is for the additional teacher.
                    strGBCourses =
                    "INSERT INTO " + gradebookCoursesTable + @" (TeacherNumber, CourseNumber, SectionID , ExamGradeWeight, YearGradeWeight , Qtr1GradeWeight, Qtr2GradeWeight, Qtr3GradeWeight, Qtr4GradeWeight , Sem1GradeWeight, Sem2GradeWeight , Tri1GradeWeight, Tri2GradeWeight, Tri3GradeWeight , Hex1GradeWeight, Hex2GradeWeight, Hex3GradeWeight, Hex4GradeWeight, Hex5GradeWeight, Hex6GradeWeight , SummerGradeWeight , ExamMidtermDate, YearMidtermDate , Qtr1MidtermDate, Qtr2MidtermDate, Qtr3MidtermDate, Qtr4MidtermDate , Sem1MidtermDate, Sem2MidtermDate , Tri1MidtermDate, Tri2MidtermDate, Tri3MidtermDate , Hex1MidtermDate, Hex2MidtermDate, Hex3MidtermDate, Hex4MidtermDate, Hex5MidtermDate, Hex6MidtermDate , SummerMidtermDate , SeatingChartSize) VALUES (" +
                    TempTeacherNumber + ", " +
                    TempCourseNumber + ", " +
                    TempSectionID + @" , NULL, NULL , NULL, NULL, NULL, NULL , NULL, NULL , NULL, NULL, NULL , NULL, NULL, NULL, NULL, NULL, NULL , NULL , NULL, NULL , NULL, NULL, NULL, NULL , NULL, NULL, NULL, NULL, NULL , NULL, NULL, NULL, NULL, NULL, NULL , NULL , NULL);
                        ";
                    if (strGBCourses != "")
                    {
                        // Counted once for each INSERT issued.
                        DataAccess.RunNonQueryTransaction(strGBCourses);
                        cntInsertGradebookCourses++;
                    }

                }
            }

            // Rows flagged in class after the office loop. Because the reset cleared the flag
            // across the same scope, these are exactly the rows the update or insert branch
            // touched.
            DataTable dtCurrentGradebookStudents = DataAccess.RunSqlQuerywithDataTable(@"
                SELECT
                    sg.GradesID ,
                    sg.StuRefNum ,
                    sg.CourseNumber ,
                    sg.SectionID ,
                    sg.IsStudentStillInClass ,
                    sg.ClassSortOrder ,
                    cs.Teacher AS TeacherNumber
                FROM " + gradebookTable + @" sg JOIN " + courseSectionsTable + @" cs
                  ON sg.CourseNumber = cs.CourseNum AND sg.SectionID = cs.SectionId
                WHERE (cs.Teacher = " + teacher_number + " OR (cs.AdditionalTeacher1 = " + teacher_number + " AND cs.Teacher2GradebookAccess = 2)) AND sg.IsStudentStillInClass = 1;");


            // Rows still flagged out of class, read with the same scope. Both tables are read
            // once, before any of the deletes in the loop below.
            DataTable dtAfterGradebook = DataAccess.RunSqlQuerywithDataTable(@"
                SELECT
                    sg.GradesID ,
                    sg.StuRefNum ,
                    sg.CourseNumber ,
                    sg.SectionID ,
                    sg.IsStudentStillInClass ,
                    sg.ClassSortOrder ,
                    cs.Teacher AS TeacherNumber
                FROM " + gradebookTable + @" sg JOIN " + courseSectionsTable + @" cs
                  ON sg.CourseNumber = cs.CourseNum AND sg.SectionID = cs.SectionId
                WHERE (cs.Teacher = " + teacher_number + " OR (cs.AdditionalTeacher1 = " + teacher_number + " AND cs.Teacher2GradebookAccess = 2)) AND sg.IsStudentStillInClass = 0;");


            // For each in-class row, looks for an out-of-class row with the same student, course,
            // section and teacher.
            for (int intRow = 0; intRow < dtCurrentGradebookStudents.Rows.Count; intRow++)
            {
                long gbStudentStuRefNum = Convert.ToInt64(dtCurrentGradebookStudents.Rows[intRow]["StuRefNum"]);
                int gbStudentCourseNumber = Convert.ToInt32(dtCurrentGradebookStudents.Rows[intRow]["CourseNumber"]);
                int gbStudentSectionID = Convert.ToInt32(dtCurrentGradebookStudents.Rows[intRow]["SectionID"]);
                int gbStudentTeacherNumber = Convert.ToInt32(dtCurrentGradebookStudents.Rows[intRow]["TeacherNumber"]);

                //Students that were current at the start and the end are current students.

                if (dtAfterGradebook.Select("StuRefNum = " + gbStudentStuRefNum + " AND " +
                    "CourseNumber = " + gbStudentCourseNumber + " AND " +
                      "SectionID = " + gbStudentSectionID + " AND " +
                      "TeacherNumber = " + gbStudentTeacherNumber + "").Length > 0)
                {
                    // Deletes every out-of-class row for that student, course and section,
                    // whatever its GradesID or teacher, and leaves the in-class row. This removes
                    // an older row whose grades the insert branch copied into a row with a new
                    // GradesID. A second match for the same student and section then deletes
                    // nothing more.
                    DataAccess.RunNonQueryTransaction(@"
                        DELETE FROM " + gradebookTable + @" WHERE StuRefNum = " + gbStudentStuRefNum + " AND CourseNumber = " + gbStudentCourseNumber + " AND SectionID = " + gbStudentSectionID + " AND IsStudentStillInClass = 0;");
                }
            }


            // The single result row, filled from the five counters.
            DataRow newDR = dtResult.NewRow();
            newDR["OfficeGradeCount"] = cntOfficeGrades;
            newDR["UpdateGradebookGradesCount"] = cntUpdateGradebook;
            newDR["InsertGradebookGradesCount"] = cntInsertGradebook;
            newDR["DeleteGradebookCoursesCount"] = cntDeleteGradebookCourses;
            newDR["InsertGradebookCoursesCount"] = cntInsertGradebookCourses;

            dtResult.Rows.Add(newDR);

            // Table order is fixed: index 0 is the counts table and index 1 is the change list.
            DataSet resultSet = new DataSet();
            resultSet.Tables.Add(dtResult);
            resultSet.Tables.Add(dtChangedCourses);

            return resultSet;
        }
    }
}
