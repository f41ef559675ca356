/*
 * Recalculates gradebook grades for every course section the current teacher may grade, as part of
 * the course_grades page class. CalculateGradesAllCourses first loads, in one query, the
 * still-enrolled students' stored final grades, lock flags and per-period weights for all such
 * sections. It then walks the sections returned by LoadCourseSectionsByTeacher and cuts the
 * student rows down to one course and section at a time. For each section, the grading scheme ID
 * and term code pick a fixed sequence of CalculateGradeFromScoresAll passes on those rows, and in
 * many branches one or two CalculateGradesAll calls. A session flag decides whether the extra exam
 * passes run, and the method returns nothing: its effect lies in the calls it makes.
 */
using Google.Apis.Classroom.v1;
using Google.Apis.Classroom.v1.Data;
using Google.Apis.Util.Store;
using AldaTor;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using static Google.Apis.Classroom.v1.CoursesResource;

public partial class course_grades : System.Web.UI.Page
{
    #region methods

    /// <summary>
    /// Takes no arguments. The teacher comes from Gradebook.GetCurrentTeacherNum and the exam
    /// setting from session, so the result depends on the caller's session. Sections are handled
    /// one at a time in the row order of dtCoursesAndSections. Nothing here catches exceptions, so
    /// a failing query, conversion or call stops the whole run, and the sections after it are not
    /// processed.
    /// </summary>
    protected void CalculateGradesAllCourses()
    {
        // These locals are reassigned on every loop pass, so FilterName and the four integers
        // always describe only the section currently being handled.
        DataTable dtStudents, dtCoursesAndSections;
        int i, CourseNum, GradingSchemeID, CourseSectionNum, TermCode;
        string FilterName;
        bool IsIncludeExamsInCourseMenus;

        // The four table names come from SqlTableDefinitions and are spliced straight into the SQL
        // text, so the query reads whichever tables that helper maps each base name to.
        string qGradesTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
        string qCoursesTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string qCourseSectionsTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string qGradeCoursesTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Courses");

        // Read once before the loop, so every section in this run sees the same value.
        // Convert.ToBoolean turns a null object into false, which skips every exam pass below.
        IsIncludeExamsInCourseMenus = Convert.ToBoolean(Gradebook.GetSessionObj("IsIncludeExamsInCourseMenus"));
        // The same teacher number drives both the student query and LoadCourseSectionsByTeacher,
        // so both data sets are keyed to one teacher.
        int teacherNum = Gradebook.GetCurrentTeacherNum();

        // One query fetches the student rows for all sections at once, and the loop later splits
        // them in memory instead of querying once per section.
        StringBuilder sbSQL = new StringBuilder();
        // DISTINCT collapses identical result rows, which the joins can produce if a joined table
        // holds more than one matching row for the same grade row.
        sbSQL.Append("SELECT DISTINCT ");
        // Per-student columns come first: one stored final value for each Exam, Year, Qtr, Sem,
        // Tri, Hex and Summer column, then the matching lock flags, comment, enrollment flag,
        // teacher-defined ID and sort position.
        sbSQL.Append("sg.StuRefNum, ");
        sbSQL.Append("sg.GradesID, ");
        sbSQL.Append("sg.ExamGradeFinal, ");
        sbSQL.Append("sg.YearGradeFinal, ");
        sbSQL.Append("sg.Qtr1GradeFinal, ");
        sbSQL.Append("sg.Qtr2GradeFinal, ");
        sbSQL.Append("sg.Qtr3GradeFinal, ");
        sbSQL.Append("sg.Qtr4GradeFinal, ");
        sbSQL.Append("sg.Sem1GradeFinal, ");
        sbSQL.Append("sg.Sem2GradeFinal, ");
        sbSQL.Append("sg.Tri1GradeFinal, ");
        sbSQL.Append("sg.Tri2GradeFinal, ");
        sbSQL.Append("sg.Tri3GradeFinal, ");
        sbSQL.Append("sg.Hex1GradeFinal, ");
        sbSQL.Append("sg.Hex2GradeFinal, ");
        sbSQL.Append("sg.Hex3GradeFinal, ");
        sbSQL.Append("sg.Hex4GradeFinal, ");
        sbSQL.Append("sg.Hex5GradeFinal, ");
        sbSQL.Append("sg.Hex6GradeFinal, ");
        sbSQL.Append("sg.SummerGradeFinal, ");
        // The IsLocked columns follow the same order as the grade columns above, pairing each
        // final value with its flag by the shared name suffix.
        sbSQL.Append("sg.IsLockedExamGradeFinal, ");
        sbSQL.Append("sg.IsLockedYearGradeFinal, ");
        sbSQL.Append("sg.IsLockedQtr1GradeFinal, ");
        sbSQL.Append("sg.IsLockedQtr2GradeFinal, ");
        sbSQL.Append("sg.IsLockedQtr3GradeFinal, ");
        sbSQL.Append("sg.IsLockedQtr4GradeFinal, ");
        sbSQL.Append("sg.IsLockedSem1GradeFinal, ");
        sbSQL.Append("sg.IsLockedSem2GradeFinal, ");
        sbSQL.Append("sg.IsLockedTri1GradeFinal, ");
        sbSQL.Append("sg.IsLockedTri2GradeFinal, ");
        sbSQL.Append("sg.IsLockedTri3GradeFinal, ");
        sbSQL.Append("sg.IsLockedHex1GradeFinal, ");
        sbSQL.Append("sg.IsLockedHex2GradeFinal, ");
        sbSQL.Append("sg.IsLockedHex3GradeFinal, ");
        sbSQL.Append("sg.IsLockedHex4GradeFinal, ");
        sbSQL.Append("sg.IsLockedHex5GradeFinal, ");
        sbSQL.Append("sg.IsLockedHex6GradeFinal, ");
        sbSQL.Append("sg.IsLockedSummerGradeFinal, ");
        sbSQL.Append("sg.CommentFinal, ");
        sbSQL.Append("sg.IsStudentStillInClass, ");
        sbSQL.Append("sg.TeacherDefinedStudentID, ");
        sbSQL.Append("sg.ClassSortOrder, ");
        // c.CourseNum and cs.SectionID produce the result columns CourseNum and SectionID that the
        // loop's RowFilter names, so renaming or aliasing either of them makes that filter fail.
        sbSQL.Append("c.CourseName, ");
        sbSQL.Append("c.CourseNum, ");
        sbSQL.Append("c.CourseTermType, ");
        // A course with no scheme comes back as 0 in this column. This value travels with the
        // student rows in dtFiltered, while the switch below takes its scheme from
        // dtCoursesAndSections instead.
        sbSQL.Append("(CASE WHEN c.GradingSchemeID IS NULL THEN 0 ELSE c.GradingSchemeID END) AS GradingSchemeID, ");
        sbSQL.Append("cs.SectionID, ");
        sbSQL.Append("cs.TermCode, ");
        sbSQL.Append("cs.Period, ");
        // Missing weights read as 0 rather than DBNull, so code that converts these columns to
        // numbers never meets a null. The same IFNULL pattern repeats for every weight column down
        // to Summer.
        sbSQL.Append("IFNULL(gc.ExamGradeWeight, 0) AS ExamGradeWeight, ");
        sbSQL.Append("IFNULL(gc.YearGradeWeight, 0) AS YearGradeWeight, ");
        sbSQL.Append("IFNULL(gc.Qtr1GradeWeight, 0) AS Qtr1GradeWeight, ");
        sbSQL.Append("IFNULL(gc.Qtr2GradeWeight, 0) AS Qtr2GradeWeight, ");
        sbSQL.Append("IFNULL(gc.Qtr3GradeWeight, 0) AS Qtr3GradeWeight, ");
        sbSQL.Append("IFNULL(gc.Qtr4GradeWeight, 0) AS Qtr4GradeWeight, ");
        sbSQL.Append("IFNULL(gc.Sem1GradeWeight, 0) AS Sem1GradeWeight, ");
        sbSQL.Append("IFNULL(gc.Sem2GradeWeight, 0) AS Sem2GradeWeight, ");
        sbSQL.Append("IFNULL(gc.Tri1GradeWeight, 0) AS Tri1GradeWeight, ");
        sbSQL.Append("IFNULL(gc.Tri2GradeWeight, 0) AS Tri2GradeWeight, ");
        sbSQL.Append("IFNULL(gc.Tri3GradeWeight, 0) AS Tri3GradeWeight, ");
        sbSQL.Append("IFNULL(gc.Hex1GradeWeight, 0) AS Hex1GradeWeight, ");
        sbSQL.Append("IFNULL(gc.Hex2GradeWeight, 0) AS Hex2GradeWeight, ");
        sbSQL.Append("IFNULL(gc.Hex3GradeWeight, 0) AS Hex3GradeWeight, ");
        sbSQL.Append("IFNULL(gc.Hex4GradeWeight, 0) AS Hex4GradeWeight, ");
        sbSQL.Append("IFNULL(gc.Hex5GradeWeight, 0) AS Hex5GradeWeight, ");
        sbSQL.Append("IFNULL(gc.Hex6GradeWeight, 0) AS Hex6GradeWeight, ");
        sbSQL.Append("IFNULL(gc.SummerGradeWeight, 0) AS SummerGradeWeight ");
        sbSQL.Append("FROM ");
        // The grades table is the driving table, with one result row per qualifying grade row
        // (before DISTINCT).
        sbSQL.Append(qGradesTablename + " sg ");
        sbSQL.Append("JOIN ");
        sbSQL.Append(qCourseSectionsTablename + " cs ");
        // A grade row joins its section on both course and section numbers. These are inner joins,
        // so a grade row with no matching section drops out of the result.
        sbSQL.Append("ON sg.CourseNumber = cs.CourseNum AND sg.SectionID = cs.SectionID ");
        sbSQL.Append("JOIN ");
        sbSQL.Append(qCoursesTablename + " c ");
        // Each section then picks up its course record by course number alone.
        sbSQL.Append("ON c.CourseNum = cs.CourseNum ");
        sbSQL.Append("JOIN ");
        sbSQL.Append(qGradeCoursesTablename + " gc ");
        // The gradebook course row is matched on the same course and section pair. A section with
        // no such row is excluded entirely, because the teacher test below reads this table.
        sbSQL.Append("ON gc.CourseNumber = sg.CourseNumber AND gc.SectionID = sg.SectionID ");
        sbSQL.Append("WHERE ");
        // A row qualifies when the teacher owns the gradebook course, or is AdditionalTeacher1
        // with Teacher2GradebookAccess equal to 2; any other access value excludes the second
        // teacher. teacherNum is an int, so the text is plain digits, e.g. 57 gives
        // gc.TeacherNumber = 57.
        sbSQL.Append("(gc.TeacherNumber = " + teacherNum.ToString() + " OR (cs.AdditionalTeacher1 = " + teacherNum.ToString() + " AND cs.Teacher2GradebookAccess = 2)) ");
        // Only rows with IsStudentStillInClass = 1 are loaded, so the passes below never see rows
        // carrying any other value of that flag.
        sbSQL.Append("AND sg.IsStudentStillInClass = 1 ");
        // The rows are sorted only by course and section, so the order within one section is not
        // fixed by this query.
        sbSQL.Append("ORDER BY ");
        sbSQL.Append("sg.CourseNumber, ");
        sbSQL.Append("sg.SectionID;");
        // Runs the built text as a single statement. The result holds every qualifying row for all
        // of the teacher's sections.
        dtStudents = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sbSQL.ToString());

        // The section list comes from a separate call. A section listed there with no rows in
        // dtStudents still reaches the switch, with an empty dtFiltered.
        dtCoursesAndSections = this.LoadCourseSectionsByTeacher(teacherNum);

        // Loops by index over the section list. dtStudents is only read inside the loop, through a
        // fresh filtered copy for each section.
        for (i = 0; i < dtCoursesAndSections.Rows.Count; i++)
        {
            // All four columns must be present and convertible to int in every section row.
            // Convert.ToInt32 throws on DBNull, which would end the loop for all later sections.
            CourseNum = Convert.ToInt32(dtCoursesAndSections.Rows[i]["CourseNum"]);
            // The switch key comes from the section list, not from the GradingSchemeID column of
            // the student query.
            GradingSchemeID = Convert.ToInt32(dtCoursesAndSections.Rows[i]["GradingSchemeID"]);
            CourseSectionNum = Convert.ToInt32(dtCoursesAndSections.Rows[i]["SectionID"]);
            // TermCode only matters inside a scheme's own switch. A pair of scheme and TermCode
            // that has no case does nothing.
            TermCode = Convert.ToInt32(dtCoursesAndSections.Rows[i]["TermCode"]);
            // Builds a DataView filter from the two keys, e.g. course 305, section 2 gives
            // "CourseNum = 305 AND SectionID = 2". Both values are ints, so no quoting is needed.
            FilterName = "CourseNum = " + CourseNum.ToString() + " AND SectionID = " + CourseSectionNum.ToString();
            // ToTable copies the matching rows into a new table, so each section's passes get only
            // that section's students. Changes to the copy do not reach dtStudents, and with no
            // match the copy is an empty table with the same columns.
            DataTable dtFiltered = new DataView(dtStudents) { RowFilter = FilterName }.ToTable();

            // An ID with no case here does nothing for that section and raises no error. In every
            // branch the term score passes come before the optional exam pass. CalculateGradesAll
            // gets the scheme ID but not dtFiltered, so it does not see the rows filtered here.
            switch (GradingSchemeID)
            {
                // 1 = Quarter Grades OLD 
                case 1:
                    // Only TermCode 2 and 3 are handled under this scheme.
                    switch (TermCode)
                    {
                        // Two score passes are followed by CalculateGradesAll with 2. Unlike
                        // scheme 2, this branch has no exam pass.
                        case 2:
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 4, dtFiltered);
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 5, dtFiltered);
                            this.CalculateGradesAll(CourseNum, CourseSectionNum, 2, GradingSchemeID);
                            break;
                        // TermCode 3 calls CalculateGradesAll twice: with 3 right after the score
                        // passes, and with 1 after the optional exam pass 18. The call with 1 is
                        // therefore the last step of this branch.
                        case 3:
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 6, dtFiltered);
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 7, dtFiltered);
                            this.CalculateGradesAll(CourseNum, CourseSectionNum, 3, GradingSchemeID);

                            // Pass 18 runs only when the session flag is set. The call with 1
                            // after it runs either way.
                            if (IsIncludeExamsInCourseMenus)
                                this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 18, dtFiltered);

                            this.CalculateGradesAll(CourseNum, CourseSectionNum, 1, GradingSchemeID);
                            break;
                    } // switch (TermCode)
                    break;
                // 2 = Semester Grades OLD
                case 2:
                    // Unlike scheme 1, the exam pass here (19 for TermCode 2, 20 for TermCode 3)
                    // comes before the single CalculateGradesAll call, and there is never a call
                    // with 1.
                    switch (TermCode)
                    {
                        case 2:
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 4, dtFiltered);
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 5, dtFiltered);

                            if (IsIncludeExamsInCourseMenus)
                                this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 19, dtFiltered);

                            this.CalculateGradesAll(CourseNum, CourseSectionNum, 2, GradingSchemeID);
                            break;
                        // TermCode 3 mirrors TermCode 2, using score passes 6 and 7, exam pass 20
                        // and CalculateGradesAll with 3.
                        case 3:
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 6, dtFiltered);
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 7, dtFiltered);

                            if (IsIncludeExamsInCourseMenus)
                                this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 20, dtFiltered);

                            this.CalculateGradesAll(CourseNum, CourseSectionNum, 3, GradingSchemeID);
                            break;
                    } // switch (TermCode)
                    break;
                // 3 = Semester Equivalent Grades OLD
                case 3:
                    // Matches scheme 1 for TermCode 3. For TermCode 2 it runs only the score
                    // passes, with neither an exam pass nor CalculateGradesAll.
                    switch (TermCode)
                    {
                        case 2:
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 4, dtFiltered);
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 5, dtFiltered);
                            break;
                        case 3:
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 6, dtFiltered);
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 7, dtFiltered);

                            // This exam pass sits before CalculateGradesAll with 1, as in scheme
                            // 1, but without an earlier call with 3.
                            if (IsIncludeExamsInCourseMenus)
                                this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 18, dtFiltered);

                            this.CalculateGradesAll(CourseNum, CourseSectionNum, 1, GradingSchemeID);
                            break;
                    } // switch (TermCode)
                    break;
                // 4 = Semester Equivalent Grades OLD
                case 4:
                    // Same passes as scheme 2 without any CalculateGradesAll call: score passes
                    // plus the optional exam pass only.
                    switch (TermCode)
                    {
                        case 2:
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 4, dtFiltered);
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 5, dtFiltered);

                            if (IsIncludeExamsInCourseMenus)
                                this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 19, dtFiltered);

                            break;
                        case 3:
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 6, dtFiltered);
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 7, dtFiltered);

                            if (IsIncludeExamsInCourseMenus)
                                this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 20, dtFiltered);

                            break;
                    } // switch (TermCode)
                    break;
                // 5 = Quarter Grades | Trimester Grades
                case 5:
                    // Same shape as scheme 1, but each TermCode runs three score passes: 11 to 13
                    // for TermCode 2, and 14 to 16 for TermCode 3.
                    switch (TermCode)
                    {
                        case 2:
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 11, dtFiltered);
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 12, dtFiltered);
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 13, dtFiltered);
                            this.CalculateGradesAll(CourseNum, CourseSectionNum, 2, GradingSchemeID);
                            break;
                        case 3:
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 14, dtFiltered);
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 15, dtFiltered);
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 16, dtFiltered);
                            // As in scheme 1, CalculateGradesAll with 3 comes before exam pass 18,
                            // and the call with 1 comes last.
                            this.CalculateGradesAll(CourseNum, CourseSectionNum, 3, GradingSchemeID);

                            if (IsIncludeExamsInCourseMenus)
                                this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 18, dtFiltered);

                            this.CalculateGradesAll(CourseNum, CourseSectionNum, 1, GradingSchemeID);
                            break;
                    } // switch (TermCode)
                    break;
                // 6 = Semester Grades
                case 6:
                    // Shape of scheme 2 using the three-pass sets 11 to 13 and 14 to 16. The exam
                    // pass comes before the single CalculateGradesAll call.
                    switch (TermCode)
                    {
                        case 2:
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 11, dtFiltered);
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 12, dtFiltered);
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 13, dtFiltered);

                            if (IsIncludeExamsInCourseMenus)
                                this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 19, dtFiltered);

                            this.CalculateGradesAll(CourseNum, CourseSectionNum, 2, GradingSchemeID);
                            break;
                        case 3:
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 14, dtFiltered);
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 15, dtFiltered);
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 16, dtFiltered);

                            if (IsIncludeExamsInCourseMenus)
                                this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 20, dtFiltered);

                            this.CalculateGradesAll(CourseNum, CourseSectionNum, 3, GradingSchemeID);
                            break;
                    } // switch (TermCode)
                    break;
                // 7 = Semester Equivalent Grades
                case 7:
                    // Shape of scheme 3 using the three-pass sets. TermCode 2 only runs score
                    // passes, and TermCode 3 ends with CalculateGradesAll with 1.
                    switch (TermCode)
                    {
                        case 2:
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 11, dtFiltered);
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 12, dtFiltered);
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 13, dtFiltered);
                            break;
                        case 3:
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 14, dtFiltered);
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 15, dtFiltered);
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 16, dtFiltered);

                            if (IsIncludeExamsInCourseMenus)
                                this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 18, dtFiltered);

                            this.CalculateGradesAll(CourseNum, CourseSectionNum, 1, GradingSchemeID);
                            break;
                    } // switch (TermCode)
                    break;
                // 8 = Semester Equivalent Grades
                case 8:
                    // Shape of scheme 4 using the three-pass sets. There is no CalculateGradesAll
                    // call in either branch.
                    switch (TermCode)
                    {
                        case 2:
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 11, dtFiltered);
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 12, dtFiltered);
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 13, dtFiltered);

                            if (IsIncludeExamsInCourseMenus)
                                this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 19, dtFiltered);

                            break;
                        case 3:
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 14, dtFiltered);
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 15, dtFiltered);
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 16, dtFiltered);

                            if (IsIncludeExamsInCourseMenus)
                                this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 20, dtFiltered);

                            break;
                    } // switch (TermCode) 
                    break;
                // 9 = Trimester Grades
                case 9:
                    // One score pass per TermCode, numbered the same as the TermCode (2 or 3).
                    // Only TermCode 3 has an exam pass and a CalculateGradesAll call.
                    switch (TermCode)
                    {
                        case 2:
                            // TermCode 2 gets neither an exam pass nor CalculateGradesAll.
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 2, dtFiltered);
                            break;
                        case 3:
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 3, dtFiltered);

                            if (IsIncludeExamsInCourseMenus)
                                this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 18, dtFiltered);

                            this.CalculateGradesAll(CourseNum, CourseSectionNum, 1, GradingSchemeID);
                            break;
                    } // switch (TermCode)
                    break;
                // 10 = Trimester Equivalent Grades
                case 10:
                    // Same single-pass mapping as scheme 9, with optional exam passes 19 and 20
                    // and no CalculateGradesAll.
                    switch (TermCode)
                    {
                        case 2:
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 2, dtFiltered);

                            if (IsIncludeExamsInCourseMenus)
                                this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 19, dtFiltered);

                            break;
                        case 3:
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 3, dtFiltered);

                            if (IsIncludeExamsInCourseMenus)
                                this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 20, dtFiltered);

                            break;
                    } // switch (TermCode)
                    break;
                // 11 = Exam Grade
                case 11:
                    // There is no TermCode switch here. Every section with this scheme gets score
                    // pass 1 and, if enabled, exam pass 18, whatever its TermCode.
                    this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 1, dtFiltered);

                    if (IsIncludeExamsInCourseMenus)
                        this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 18, dtFiltered);

                    break;
                // 12 = Hexamester Grades OLD
                case 12:
                    // The calls in this scheme are identical to scheme 2, including both
                    // CalculateGradesAll calls.
                    switch (TermCode)
                    {
                        case 2:
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 4, dtFiltered);
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 5, dtFiltered);

                            if (IsIncludeExamsInCourseMenus)
                                this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 19, dtFiltered);

                            this.CalculateGradesAll(CourseNum, CourseSectionNum, 2, GradingSchemeID);
                            break;
                        case 3:
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 6, dtFiltered);
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 7, dtFiltered);

                            if (IsIncludeExamsInCourseMenus)
                                this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 20, dtFiltered);

                            this.CalculateGradesAll(CourseNum, CourseSectionNum, 3, GradingSchemeID);
                            break;
                    } // switch (TermCode)
                    break;
                // 13 = Hexamester Equivalent Grades OLD
                case 13:
                    // The calls in this scheme are identical to scheme 4, with score and exam
                    // passes only.
                    switch (TermCode)
                    {
                        case 2:
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 4, dtFiltered);
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 5, dtFiltered);

                            if (IsIncludeExamsInCourseMenus)
                                this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 19, dtFiltered);

                            break;
                        case 3:
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 6, dtFiltered);
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 7, dtFiltered);

                            if (IsIncludeExamsInCourseMenus)
                                this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 20, dtFiltered);

                            break;
                    } // switch (TermCode)
                    break;
                // 14 = Hexamester Grades
                case 14:
                    // The calls in this scheme are identical to scheme 6.
                    switch (TermCode)
                    {
                        case 2:
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 11, dtFiltered);
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 12, dtFiltered);
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 13, dtFiltered);

                            if (IsIncludeExamsInCourseMenus)
                                this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 19, dtFiltered);

                            this.CalculateGradesAll(CourseNum, CourseSectionNum, 2, GradingSchemeID);
                            break;
                        case 3:
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 14, dtFiltered);
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 15, dtFiltered);
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 16, dtFiltered);

                            if (IsIncludeExamsInCourseMenus)
                                this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 20, dtFiltered);

                            this.CalculateGradesAll(CourseNum, CourseSectionNum, 3, GradingSchemeID);
                            break;
                    } // switch (TermCode)
                    break;
                // 15 = Hexamester Equivalent Grades
                case 15:
                    // The calls in this scheme are identical to scheme 8, with no
                    // CalculateGradesAll.
                    switch (TermCode)
                    {
                        case 2:
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 11, dtFiltered);
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 12, dtFiltered);
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 13, dtFiltered);

                            if (IsIncludeExamsInCourseMenus)
                                this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 19, dtFiltered);

                            break;
                        case 3:
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 14, dtFiltered);
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 15, dtFiltered);
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 16, dtFiltered);

                            if (IsIncludeExamsInCourseMenus)
                                this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 20, dtFiltered);

                            break;
                    } // switch (TermCode)
                    break;
                // 16 = Hexamester Grades
                case 16:
                    // The calls in this scheme are identical to scheme 10.
                    switch (TermCode)
                    {
                        case 2:
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 2, dtFiltered);

                            if (IsIncludeExamsInCourseMenus)
                                this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 19, dtFiltered);

                            break;
                        case 3:
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 3, dtFiltered);

                            if (IsIncludeExamsInCourseMenus)
                                this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 20, dtFiltered);

                            break;
                    } // switch (TermCode)
                    break;
                // 17 = Quarter Equivalent Grades
                case 17:
                    // Handles TermCode 4 to 7. Each gets one score pass numbered as the TermCode
                    // and an optional exam pass numbered TermCode plus 17; e.g. TermCode 6 gives
                    // passes 6 and 23. TermCode 2 or 3 does nothing under this scheme.
                    switch (TermCode)
                    {
                        case 4:
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 4, dtFiltered);

                            if (IsIncludeExamsInCourseMenus)
                                this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 21, dtFiltered);

                            break;
                        case 5:
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 5, dtFiltered);

                            if (IsIncludeExamsInCourseMenus)
                                this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 22, dtFiltered);

                            break;
                        case 6:
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 6, dtFiltered);

                            if (IsIncludeExamsInCourseMenus)
                                this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 23, dtFiltered);

                            break;
                        case 7:
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 7, dtFiltered);

                            if (IsIncludeExamsInCourseMenus)
                                this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 24, dtFiltered);

                            break;
                    } // switch (TermCode)
                    break;
                // 18 = Trimester Grades
                case 18:
                    // Handles TermCode 8 to 10. Each gets two score passes, an optional exam pass
                    // and CalculateGradesAll with the TermCode itself. The score pairs step by two
                    // (8 gives 11 and 12, 9 gives 13 and 14, 10 gives 15 and 16), and the exam
                    // pass is TermCode plus 17 (25, 26, 27).
                    switch (TermCode)
                    {
                        case 8:
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 11, dtFiltered);
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 12, dtFiltered);

                            if (IsIncludeExamsInCourseMenus)
                                this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 25, dtFiltered);

                            // This call comes after the exam pass, so that pass has finished
                            // before CalculateGradesAll runs for this TermCode.
                            this.CalculateGradesAll(CourseNum, CourseSectionNum, 8, GradingSchemeID);
                            break;
                        case 9:
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 13, dtFiltered);
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 14, dtFiltered);

                            if (IsIncludeExamsInCourseMenus)
                                this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 26, dtFiltered);

                            this.CalculateGradesAll(CourseNum, CourseSectionNum, 9, GradingSchemeID);
                            break;
                        case 10:
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 15, dtFiltered);
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 16, dtFiltered);

                            if (IsIncludeExamsInCourseMenus)
                                this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 27, dtFiltered);

                            this.CalculateGradesAll(CourseNum, CourseSectionNum, 10, GradingSchemeID);
                            break;
                    } // switch (TermCode)
                    break;
                // 19 = Trimester Equivalent Grades
                case 19:
                    // Same passes as scheme 18 without any CalculateGradesAll call.
                    switch (TermCode)
                    {
                        case 8:
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 11, dtFiltered);
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 12, dtFiltered);

                            if (IsIncludeExamsInCourseMenus)
                                this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 25, dtFiltered);

                            break;
                        case 9:
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 13, dtFiltered);
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 14, dtFiltered);

                            if (IsIncludeExamsInCourseMenus)
                                this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 26, dtFiltered);

                            break;
                        case 10:
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 15, dtFiltered);
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 16, dtFiltered);

                            if (IsIncludeExamsInCourseMenus)
                                this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 27, dtFiltered);

                            break;
                    } // switch (TermCode)
                    break;
                // 20 = Trimester Grades
                case 20:
                    // One score pass numbered as the TermCode (8, 9 or 10), with optional exam
                    // pass TermCode plus 17. There is no CalculateGradesAll call.
                    switch (TermCode)
                    {
                        case 8:
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 8, dtFiltered);

                            if (IsIncludeExamsInCourseMenus)
                                this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 25, dtFiltered);

                            break;
                        case 9:
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 9, dtFiltered);

                            if (IsIncludeExamsInCourseMenus)
                                this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 26, dtFiltered);

                            break;
                        case 10:
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 10, dtFiltered);

                            if (IsIncludeExamsInCourseMenus)
                                this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 27, dtFiltered);

                            break;
                    } // switch (TermCode) 
                    break;
                // 21 = Trimester Equivalent Grades
                case 21:
                    // Handles TermCode 11 to 16. Each gets a score pass equal to the TermCode and
                    // an optional exam pass TermCode plus 17, e.g. 14 gives 14 and 31. Any other
                    // TermCode does nothing.
                    switch (TermCode)
                    {
                        case 11:
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 11, dtFiltered);

                            if (IsIncludeExamsInCourseMenus)
                                this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 28, dtFiltered);

                            break;
                        case 12:
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 12, dtFiltered);

                            if (IsIncludeExamsInCourseMenus)
                                this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 29, dtFiltered);

                            break;
                        case 13:
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 13, dtFiltered);

                            if (IsIncludeExamsInCourseMenus)
                                this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 30, dtFiltered);

                            break;
                        case 14:
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 14, dtFiltered);

                            if (IsIncludeExamsInCourseMenus)
                                this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 31, dtFiltered);

                            break;
                        case 15:
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 15, dtFiltered);

                            if (IsIncludeExamsInCourseMenus)
                                this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 32, dtFiltered);

                            break;
                        case 16:
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 16, dtFiltered);

                            if (IsIncludeExamsInCourseMenus)
                                this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 33, dtFiltered);

                            break;
                    } // switch (TermCode)
                    break;
                // 22 = MS
                case 22:
                    // Uses the same score pairs and CalculateGradesAll calls as scheme 18, but
                    // TermCode 8 and 9 get no exam pass. Only TermCode 10 has one, pass 34.
                    switch (TermCode)
                    {
                        case 8:
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 11, dtFiltered);
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 12, dtFiltered);
                            this.CalculateGradesAll(CourseNum, CourseSectionNum, 8, GradingSchemeID);
                            break;
                        case 9:
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 13, dtFiltered);
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 14, dtFiltered);
                            this.CalculateGradesAll(CourseNum, CourseSectionNum, 9, GradingSchemeID);
                            break;
                        case 10:
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 15, dtFiltered);
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 16, dtFiltered);
                            // For TermCode 10, the call with 10 comes before exam pass 34, and the
                            // call with 17 runs last whether or not that pass ran.
                            this.CalculateGradesAll(CourseNum, CourseSectionNum, 10, GradingSchemeID);

                            if (IsIncludeExamsInCourseMenus)
                                this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 34, dtFiltered);

                            this.CalculateGradesAll(CourseNum, CourseSectionNum, 17, GradingSchemeID);
                            break;
                    } // switch (TermCode)
                    break;
                // 23 = MS And HS
                case 23:
                    // The calls in this scheme are identical to scheme 18.
                    switch (TermCode)
                    {
                        case 8:
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 11, dtFiltered);
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 12, dtFiltered);

                            if (IsIncludeExamsInCourseMenus)
                                this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 25, dtFiltered);

                            this.CalculateGradesAll(CourseNum, CourseSectionNum, 8, GradingSchemeID);
                            break;
                        case 9:
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 13, dtFiltered);
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 14, dtFiltered);

                            if (IsIncludeExamsInCourseMenus)
                                this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 26, dtFiltered);

                            this.CalculateGradesAll(CourseNum, CourseSectionNum, 9, GradingSchemeID);
                            break;
                        case 10:
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 15, dtFiltered);
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 16, dtFiltered);

                            if (IsIncludeExamsInCourseMenus)
                                this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 27, dtFiltered);

                            this.CalculateGradesAll(CourseNum, CourseSectionNum, 10, GradingSchemeID);
                            break;
                    } // switch (TermCode)
                    break;
                // 24 = MS Equivalent
                case 24:
                    // TermCode 8 and 9 run score passes only. Unlike scheme 22, TermCode 10 adds
                    // exam pass 34 and CalculateGradesAll with 17 but makes no call with 10.
                    switch (TermCode)
                    {
                        case 8:
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 11, dtFiltered);
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 12, dtFiltered);
                            break;
                        case 9:
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 13, dtFiltered);
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 14, dtFiltered);
                            break;
                        case 10:
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 15, dtFiltered);
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 16, dtFiltered);

                            if (IsIncludeExamsInCourseMenus)
                                this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 34, dtFiltered);

                            this.CalculateGradesAll(CourseNum, CourseSectionNum, 17, GradingSchemeID);
                            break;
                    } // switch (TermCode)
                    break;
                // 25 = MS And HS Equivalent
                case 25:
                    // The calls in this scheme are identical to scheme 19: score pairs and
                    // optional exam passes, with no CalculateGradesAll.
                    switch (TermCode)
                    {
                        case 8:
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 11, dtFiltered);
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 12, dtFiltered);

                            if (IsIncludeExamsInCourseMenus)
                                this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 25, dtFiltered);

                            break;
                        case 9:
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 13, dtFiltered);
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 14, dtFiltered);

                            if (IsIncludeExamsInCourseMenus)
                                this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 26, dtFiltered);

                            break;
                        case 10:
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 15, dtFiltered);
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 16, dtFiltered);

                            if (IsIncludeExamsInCourseMenus)
                                this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 27, dtFiltered);

                            break;
                    } // switch (TermCode)
                    break;
                case 26:
                    // Single score passes equal to the TermCode, as in scheme 20, but with no exam
                    // pass for 8 or 9. TermCode 10 ends with optional exam pass 34 and
                    // CalculateGradesAll with 17.
                    switch (TermCode)
                    {
                        case 8:
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 8, dtFiltered);
                            break;
                        case 9:
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 9, dtFiltered);
                            break;
                        case 10:
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 10, dtFiltered);

                            if (IsIncludeExamsInCourseMenus)
                                this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 34, dtFiltered);

                            this.CalculateGradesAll(CourseNum, CourseSectionNum, 17, GradingSchemeID);
                            break;
                    } // switch (TermCode)
                    break;
                case 27:
                    // The calls in this scheme are identical to scheme 20.
                    switch (TermCode)
                    {
                        case 8:
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 8, dtFiltered);

                            if (IsIncludeExamsInCourseMenus)
                                this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 25, dtFiltered);

                            break;
                        case 9:
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 9, dtFiltered);

                            if (IsIncludeExamsInCourseMenus)
                                this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 26, dtFiltered);

                            break;
                        case 10:
                            this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 10, dtFiltered);

                            if (IsIncludeExamsInCourseMenus)
                                this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 27, dtFiltered);

                            break;
                    } // switch (TermCode) 
                    break;
                // 28 = HS
                case 28:
                    // There is no TermCode switch here. Score pass 17 is followed by optional exam
                    // pass 34, the same exam pass that TermCode 10 uses in schemes 22, 24 and 26.
                    this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 17, dtFiltered);

                    if (IsIncludeExamsInCourseMenus)
                        this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 34, dtFiltered);

                    break;
                // 29 = HS Equivalent
                case 29:
                    // There is no TermCode switch here. Score pass 35 and optional exam pass 36
                    // run for every section, and neither number appears in any other case.
                    this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 35, dtFiltered);

                    if (IsIncludeExamsInCourseMenus)
                        this.CalculateGradeFromScoresAll(CourseNum, CourseSectionNum, 36, dtFiltered);

                    break;
            }
        }
    }

	#endregion
}
