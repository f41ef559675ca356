/*
 * Builds a progress report on the search click: the session's comment tables are trimmed to the
 * still-selected course-student rows. Then grades, categories, assignments and, with formative
 * assessment checked, standards, benchmarks and assessment results are queried, and to-date grades
 * are recalculated through Gradebook.CalculateToDate. Without consolidation the work runs course
 * by course and binds rpt_courses; with it, one student-course row at a time, binding
 * rpt_students_main. Both paths fill the same accumulator tables, then eleven tables go into a
 * DataSet whose table positions the DataRelations rely on. Report date, session settings and
 * license checks shape the scores, percentages and missing-score notes shown.
 */
using System;
using System.Data;
using System.Web;
using AldaTor;

public partial class progress_report : System.Web.UI.Page
{    
    #region Events

    /// <summary>
    /// Does the whole report in one postback, and the order of its stages matters. Comments are
    /// trimmed first, then data is collected into the shared accumulators. Grade letters and
    /// missing-score notes are written onto the merged grade rows next. Only then is the DataSet
    /// assembled, because a relation built with constraints checks the rows already present when it
    /// is added. Control states come last. The early return leaves the page and its buttons as they
    /// were when no course setup matches.
    /// </summary>
    protected void btn_search_Click(object sender, EventArgs e) 
    {
        // Every physical table name is resolved before any query is built. Students and
        // SysInfo_Teachers go through GetAYearTablename; the gradebook, course and competency
        // tables go through GetYearAndBuildingNumTablename. Each resolved name is pasted straight
        // into SQL text further down and gets a short alias there (st, t, g, gc, cat, ass, br and
        // so on), so each must come back as a bare table identifier.
        string strTableName_Students = SqlTableDefinitions.GetAYearTablename("Students");
        string strTableName_Teachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string strTableName_Categories = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");
        string strTableName_Assignments = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");
        string strTableName_Grades = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
        string strTableName_Courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        // The six competency names (standards, benchmarks, benchmark results, result definitions,
        // assessments, assessment results) are read only inside the formative-assessment branches,
        // so a run without that box checked never queries these tables.
        string strTableName_StandardsDefs = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_standards");
        string strTableName_BenchmarksDefs = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_benchmarks");
        string strTableName_BenchmarkResults = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_benchmarkresults");
        string strTableName_ResultsDefs = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_resultdefs");
        string strTableName_Assessments = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_assessments");
        string strTableName_AssessmentResults = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_assessmentresults");
        string strTableName_Grade_Calc = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_GradeCalculation");
        string strTableName_Grade_Courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Courses");
        // The grade-term lookup has a fixed name and is inner-joined on GradeTermCode in the
        // course and grade queries to supply GradeTermCodeDescription. Because the join is inner,
        // a grade term with no row in this table removes the matching course or grade rows from
        // those results.
        string strTableName_GradeTermCodes = "static_gradebook_gradeterms";
        // Read from session and passed unchanged into each CalculateToDate call; the page itself
        // never rounds with it. Convert.ToBoolean turns a missing (null) session value into false.
        bool blnIsRoundToDetermineGrades = Convert.ToBoolean(Gradebook.GetSessionObj("IsRoundToDetermineGrades"));
        // The hidden field must hold digits, since Convert.ToInt32 on other text raises. Only the
        // value's sign is used: above zero enables btn_send_to_office near the end of the method,
        // and zero or less keeps it disabled.
        int intProgressReportId = Convert.ToInt32(hdn_progress_report_id.Value);
        // The text-box date is converted for the database and used in three places: the
        // AssignmentDate and CategoryDate comparisons in the category and assignment queries, and
        // the strReportDate argument of CalculateToDate. The recalculated averages and the listed
        // rows therefore share one cutoff date.
        string strReportDate = GalmeNia.Common_thread_safe.ReformatDateForMySQL(txt_report_date.Text);
        if (strReportDate != null)
        {
            // Backslashes and single quotes are each doubled because the date is embedded between
            // single quotes in later WHERE clauses, such as ass.AssignmentDate <= '...'. For
            // example, a backslash becomes two backslashes and a quote becomes two quotes. A null
            // result skips this step.
            strReportDate = strReportDate.Replace("\\", "\\\\").Replace("'", "''");
        }
        // The building's license number is used only as the second argument of
        // IsShowPercentagesClient, which decides per course whether category and assignment
        // percentages stay visible.
        short shtLicNum = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        // The client number drives two rules in the assignment loops: Is_MI_LI_Count_Half_Client
        // for MI and LI scores, and the direct comparison with 1253 that floors displayed
        // percentages.
        long lngClientNum = Lic_Specs.GetClientNumAsLong();
        // A four-digit school year is built from the license's fall year, e.g. a fall year of 19
        // gives 2000 + 19 = 2019. Each intSchoolYear >= 2019 test below chooses between query and
        // relation shapes that include GradeTermCode and older shapes that match on course and
        // section only.
        int intSchoolYear = 2000 + Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall;
        // A second year value from session, used only in the percentage floor test shtYear < 2021.
        // It plays no part in the 2019 schema choices, which rely on intSchoolYear instead.
        short shtYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        // The checkbox picks the layout. Unchecked builds one block per course bound to
        // rpt_courses; checked builds one block per student across courses bound to
        // rpt_students_main. The same flag is tested again when the DataSet is assembled, so data
        // gathering and binding follow one layout.
        bool blnConsolidate = cb_consolidate.Checked;
        // Holds the state that the formative branches test directly through
        // cb_formative_assessment.Checked. This copy is used only at the end, where it disables
        // saving and sending to the office.
        bool blnFormativeAssessment = cb_formative_assessment.Checked;

        // The three tables come from session state and are cast directly, so each must have been
        // stored before this postback. dt_course_students supplies the course, section, grade term
        // and student keys that drive every filter below; the two comment tables are checked
        // against it and later placed, as copies, in the DataSet.
        DataTable dtCourseStudents = (DataTable)Gradebook.GetSessionObj("dt_course_students");
        DataTable dtStudentComments = (DataTable)Gradebook.GetSessionObj("dt_student_comments");
        DataTable dtStudentAdditionalComments = (DataTable)Gradebook.GetSessionObj("dt_student_additional_comments");

        // AcceptChanges first sets every row to Unchanged, so the Delete calls in the loop only
        // mark rows Deleted and leave them in the collection. Rows.Count and the loop index
        // therefore stay stable while iterating. A row still in the Added state would be removed
        // at once by Delete and shift the indexes under the loop.
        dtStudentComments.AcceptChanges();

        for (int i = 0; i < dtStudentComments.Rows.Count; i++)
        {
            long lngStuRefNum = Convert.ToInt64(dtStudentComments.Rows[i]["StuRefNum"]);
            int intCourseNumber = Convert.ToInt32(dtStudentComments.Rows[i]["CourseNumber"]);
            int intCourseSectionId = Convert.ToInt32(dtStudentComments.Rows[i]["CourseSectionID"]);
            int intGradeTermCode = Convert.ToInt32(dtStudentComments.Rows[i]["GradeTermCode"]);

            // A comment is kept only if its student, course, section and grade term still appear
            // together among the selected course students. Example: a comment for student 501 in
            // course 12, section 1, term 4 is dropped when no dt_course_students row has exactly
            // those four values, even if the student is selected in another course.
            if (dtCourseStudents.Select("StuRefNum = " + lngStuRefNum.ToString() + " AND " +
                                        "CourseNumber = " + intCourseNumber.ToString() + " AND " +
                                        "CourseSectionID = " + intCourseSectionId.ToString() + " AND " +
                                        "GradeTermCode = " + intGradeTermCode.ToString()).Length == 0)
            {
                // The row is marked Deleted and never read again. The continue moves to the next
                // index, and because the row stays in Rows until AcceptChanges, no following row
                // shifts into its slot and gets skipped.
                dtStudentComments.Rows[i].Delete();
                continue;
            }
        }

        // Commits the deletions, physically removing the marked rows. The copies added to the
        // DataSet at the end therefore hold only comments whose keys match a selected course
        // student. This also matters for the comment relations, which are built with constraints.
        dtStudentComments.AcceptChanges();

        dtStudentAdditionalComments.AcceptChanges();

        // The same four-key trim is applied to the additional-comments table, bracketed by the
        // same pair of AcceptChanges calls for the same reason.
        for (int i = 0; i < dtStudentAdditionalComments.Rows.Count; i++)
        {
            long lngStuRefNum = Convert.ToInt64(dtStudentAdditionalComments.Rows[i]["StuRefNum"]);
            int intCourseNumber = Convert.ToInt32(dtStudentAdditionalComments.Rows[i]["CourseNumber"]);
            int intCourseSectionId = Convert.ToInt32(dtStudentAdditionalComments.Rows[i]["CourseSectionID"]);
            int intGradeTermCode = Convert.ToInt32(dtStudentAdditionalComments.Rows[i]["GradeTermCode"]);

            if (dtCourseStudents.Select("StuRefNum = " + lngStuRefNum.ToString() + " AND " +
                                        "CourseNumber = " + intCourseNumber.ToString() + " AND " +
                                        "CourseSectionID = " + intCourseSectionId.ToString() + " AND " +
                                        "GradeTermCode = " + intGradeTermCode.ToString()).Length == 0)
            {
                dtStudentAdditionalComments.Rows[i].Delete();
                continue;
            }
        }

        dtStudentAdditionalComments.AcceptChanges();

        // Accumulators filled by the per-course or per-student loops. Each starts with no columns.
        // The first Merge into it takes over the schema of the merged table, and later merges
        // append rows, because none of these tables has a primary key for Merge to match rows on.
        DataTable dtGrade_Information = new DataTable();
        DataTable dtCategory_Information = new DataTable();
        DataTable dtAssignment_Information = new DataTable();
        DataTable dtCourse_Information = new DataTable();
        DataTable dtStudents_Filtered = new DataTable();
        //standards
        DataTable dtListStandards = new DataTable();
        // The five standards tables stay empty and without columns unless formative assessment is
        // checked. The DataSet relations that reference their columns are likewise added only in
        // that case, since Columns["..."] on a table without that column returns null.
        DataTable dtListStandards_Students = new DataTable();
        DataTable dtResultInfo = new DataTable();
        DataTable dtCategory_Standards = new DataTable();
        DataTable dtAssignment_Standards = new DataTable();

        // Per-course mode collects the distinct course, section and term triples, then makes one
        // CalculateToDate call per course with all of its students at once. The else branch
        // handles the consolidated layout one student-course row at a time.
        if (blnConsolidate == false)
        {
            //this data table will not select all records.  It will select 1 record for each course
            DataTable dtTeachers = GalmeNia.Common_thread_safe.SelectDistinct(dtCourseStudents, new string[] { "CourseNumber", "CourseSectionID", "GradeTermCode" });
            // Builds an OR-chain of course, section and term tests on the grade-calculation alias
            // gc. Two courses give "(gc.CourseNumber = 12 AND gc.SectionID = 1 AND
            // gc.GradeTermCode = 4) OR (gc.CourseNumber = 15 AND ...) OR ", with the last OR still
            // attached until the trim below.
            string strFilter_TeacherName = "";

            for (int i = 0; i < dtTeachers.Rows.Count; i++)
            {
                int intCourseNumber = Convert.ToInt32(dtTeachers.Rows[i]["CourseNumber"]);
                int intCourseSectionId = Convert.ToInt32(dtTeachers.Rows[i]["CourseSectionID"]);
                int intGradeTermCode = Convert.ToInt32(dtTeachers.Rows[i]["GradeTermCode"]);

                strFilter_TeacherName = strFilter_TeacherName +
                                        "(gc.CourseNumber = " + intCourseNumber.ToString() + " AND " +
                                        "gc.SectionID = " + intCourseSectionId.ToString() + " AND " +
                                        "gc.GradeTermCode = " + intGradeTermCode.ToString() + ") OR ";
            }

            // Removes the final three characters, "OR ", so the chain ends in ") " and fits inside
            // WHERE ( ... ). The loop must have added at least one group for this Remove to have
            // three characters to cut.
            strFilter_TeacherName = strFilter_TeacherName.Remove(strFilter_TeacherName.Length - 3, 3);

            // Returns one row per course, section, teacher and term, with the course name,
            // calculation type, scale settings and term description. Grade-course rows are matched
            // to calculation rows on course, section and teacher, then limited by the term filter.
            // ORDER BY GradeTermCode sets the row order of table 0, the table bound to the course
            // repeater. A section taught by two teachers gives two rows.
            dtCourse_Information = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT " +
                                                                              "c.CourseName , " +
                                                                              "gcc.CourseNumber , " +
                                                                              "gcc.SectionID ," +
                                                                              "gcc.TeacherNumber , " +
                                                                              "gc.GradeTermCode , " +
                                                                              "gc.GradeCalculationType , " +
                                                                              "gc.IsGradeScaleBased , " +
                                                                              "gc.GradeScaleMax , " +
                                                                              "x.GradeTermCodeDescription " +
                                                                              "FROM " + strTableName_Grade_Courses + " gcc " +
                                                                              "JOIN " + strTableName_Grade_Calc + " gc " +
                                                                              "ON gcc.CourseNumber = gc.CourseNumber " +
                                                                              "AND gcc.SectionID = gc.SectionID " +
                                                                              "AND gcc.TeacherNumber = gc.TeacherNumber " +
                                                                              "JOIN " + strTableName_Courses + " c " +
                                                                              "ON c.CourseNum = gcc.CourseNumber " +
                                                                              "JOIN " + strTableName_GradeTermCodes + " x " +
                                                                              "ON x.GradeTermCode = gc.GradeTermCode " +
                                                                              "WHERE (" + strFilter_TeacherName + ") " +
                                                                              "ORDER BY gc.GradeTermCode;");

            // With no matching course setup there is nothing to report. The method returns before
            // any binding and before the print, email and save controls are updated, so the page
            // keeps whatever it displayed before.
            if (dtCourse_Information.Rows.Count == 0)
            {
                return;
            }

            // Three filters are accumulated from every selected course-student row. The grades
            // filter uses the gc and g aliases and is always used. The two competency filters use
            // the br alias for benchmark results and bare column names for result definitions, and
            // are used only with formative assessment checked.
            string strFilter_AssignmentScoreInfo = "";
            string strFilter_Standards_Students = "";
            string strFilter_Result_Information = "";

            for (int i = 0; i < dtCourseStudents.Rows.Count; i++)
            {
                int intCourseNumber = Convert.ToInt32(dtCourseStudents.Rows[i]["CourseNumber"]);
                int intCourseSectionId = Convert.ToInt32(dtCourseStudents.Rows[i]["CourseSectionID"]);
                int intGradeTermCode = Convert.ToInt32(dtCourseStudents.Rows[i]["GradeTermCode"]);
                long lngStuRefNum = Convert.ToInt64(dtCourseStudents.Rows[i]["StuRefNum"]);

                // Each selected row adds one four-key group, e.g. "(gc.CourseNumber = 12 AND
                // gc.SectionID = 1 AND gc.GradeTermCode = 4 AND g.StuRefNum = 501) OR ". The
                // grades query therefore returns only the exact student and course pairs that were
                // selected, not every student of each course.
                strFilter_AssignmentScoreInfo = strFilter_AssignmentScoreInfo +
                                                "(gc.CourseNumber = " + intCourseNumber.ToString() + " AND " +
                                                "gc.SectionID = " + intCourseSectionId.ToString() + " AND " +
                                                "gc.GradeTermCode = " + intGradeTermCode.ToString() + " AND " +
                                                "g.StuRefNum = " + lngStuRefNum.ToString() + ") OR ";

                // From 2019 on, the competency filters also match GradeTermCode, which the 2019
                // queries select from the benchmark-result and result-definition tables. For
                // earlier years only course, section and student are matched for results, and only
                // course and section for definitions.
                if (intSchoolYear >= 2019)
                {
                    strFilter_Standards_Students = strFilter_Standards_Students +
                                                   "(br.CourseNumber = " + intCourseNumber.ToString() + " AND " +
                                                   "br.SectionID = " + intCourseSectionId.ToString() + " AND " +
                                                   "br.GradeTermCode = " + intGradeTermCode.ToString() + " AND " +
                                                   "br.StuRefNum = " + lngStuRefNum.ToString() + ") OR ";

                    // Result definitions are keyed by course, section and term rather than by
                    // student, so a class of 25 selected students adds the same group 25 times.
                    // The repeats only lengthen the OR-chain; the query returns each definition
                    // once per matching row.
                    strFilter_Result_Information = strFilter_Result_Information +
                                                   "(CourseNumber = " + intCourseNumber.ToString() + " AND " +
                                                   "SectionID = " + intCourseSectionId.ToString() + " AND " +
                                                   "GradeTermCode = " + intGradeTermCode.ToString() + ") OR ";
                }
                else
                {
                    strFilter_Standards_Students = strFilter_Standards_Students +
                                                   "(br.CourseNumber = " + intCourseNumber.ToString() + " AND " +
                                                   "br.SectionID = " + intCourseSectionId.ToString() + " AND " +
                                                   "br.StuRefNum = " + lngStuRefNum.ToString() + ") OR ";

                    strFilter_Result_Information = strFilter_Result_Information +
                                                   "(CourseNumber = " + intCourseNumber.ToString() + " AND " +
                                                   "SectionID = " + intCourseSectionId.ToString() + ") OR ";
                }
            }

            // The competency tables are loaded only when formative assessment is checked. Both
            // competency filters are built in every run, but they are trimmed and used only inside
            // this block.
            if (cb_formative_assessment.Checked)
            {
                // Both competency filters lose their trailing "OR " here, just as the course
                // filter did above. This relies on at least one selected course-student row.
                strFilter_Standards_Students = strFilter_Standards_Students.Remove(strFilter_Standards_Students.Length - 3, 3);

                strFilter_Result_Information = strFilter_Result_Information.Remove(strFilter_Result_Information.Length - 3, 3);

                DataTable dtStandards_Students = new DataTable();

                // Both year variants return one row per student and standard with benchmark
                // results. CategoryID defaults to 0 through IFNULL from 2019 on and is the
                // constant 0 before that. That 0 is what later separates free-standing standards
                // from category-linked ones.
                if (intSchoolYear >= 2019)
                {
                    // The join matches each benchmark result to its standard definition on course,
                    // section, term, subject area and standard ID, so only results whose standard
                    // is still defined for that term produce a row.
                    dtStandards_Students = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT " +
                                                                                              "br.StuRefNum , " +
                                                                                              "br.CourseNumber , " +
                                                                                              "br.SectionID , " +
                                                                                              "br.GradeTermCode , " +
                                                                                              "br.SubjectAreaID , " +
                                                                                              "br.StandardID , " +
                                                                                              "s.Name AS StandardName , " +
                                                                                              "IFNULL(s.CategoryID, 0) AS CategoryID " +
                                                                                              "FROM " + strTableName_BenchmarkResults + " br " +
                                                                                              "JOIN " + strTableName_StandardsDefs + " s " +
                                                                                              "ON br.CourseNumber = s.CourseNumber " +
                                                                                              "AND br.SectionID = s.SectionID " +
                                                                                              "AND br.GradeTermCode = s.GradeTermCode " +
                                                                                              "AND br.SubjectAreaID = s.SubjectAreaID " +
                                                                                              "AND br.StandardID = s.ID " +
                                                                                              "WHERE (" + strFilter_Standards_Students + ");");

                    // Clone copies the columns without rows, and only an empty table allows
                    // DataType to be changed. ImportRow then converts each value into the new
                    // Int16 or Int32 columns. The result is that these key columns have fixed
                    // types whatever the data layer returned, which matters because a DataRelation
                    // requires parent and child columns of one type.
                    DataTable dtStandards_Students_Preload = dtStandards_Students.Clone();

                    dtStandards_Students_Preload.Columns["CourseNumber"].DataType = typeof(System.Int16);
                    dtStandards_Students_Preload.Columns["SectionID"].DataType = typeof(System.Int16);
                    dtStandards_Students_Preload.Columns["GradeTermCode"].DataType = typeof(System.Int16);
                    dtStandards_Students_Preload.Columns["CategoryID"].DataType = typeof(System.Int32);

                    foreach (DataRow dr in dtStandards_Students.Rows)
                    {
                        dtStandards_Students_Preload.ImportRow(dr);
                    }

                    // The typed copy replaces the query result; every later step reads the retyped
                    // table.
                    dtStandards_Students = dtStandards_Students_Preload;
                }
                else
                {
                    // The pre-2019 variant leaves GradeTermCode out of both the join and the
                    // output, and sets CategoryID to the constant 0. Every standard from those
                    // years therefore passes the CategoryID = 0 filter into the standards list.
                    dtStandards_Students = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT " +
                                                                                                    "br.StuRefNum , " +
                                                                                                    "br.CourseNumber , " +
                                                                                                    "br.SectionID , " +
                                                                                                    "br.SubjectAreaID , " +
                                                                                                    "br.StandardID , " +
                                                                                                    "s.Name AS StandardName , " +
                                                                                                    "0 AS CategoryID " +
                                                                                                    "FROM " + strTableName_BenchmarkResults + " br " +
                                                                                                    "JOIN " + strTableName_StandardsDefs + " s " +
                                                                                                    "ON br.CourseNumber = s.CourseNumber " +
                                                                                                    "AND br.SectionID = s.SectionID " +
                                                                                                    "AND br.SubjectAreaID = s.SubjectAreaID " +
                                                                                                    "AND br.StandardID = s.ID " +
                                                                                                    "WHERE (" + strFilter_Standards_Students + ");");

                    // Retyped like the 2019 table except for GradeTermCode, which this result does
                    // not contain.
                    DataTable dtStandards_Students_Preload = dtStandards_Students.Clone();

                    dtStandards_Students_Preload.Columns["CourseNumber"].DataType = typeof(System.Int16);
                    dtStandards_Students_Preload.Columns["SectionID"].DataType = typeof(System.Int16);
                    dtStandards_Students_Preload.Columns["CategoryID"].DataType = typeof(System.Int32);

                    foreach (DataRow dr in dtStandards_Students.Rows)
                    {
                        dtStandards_Students_Preload.ImportRow(dr);
                    }

                    dtStandards_Students = dtStandards_Students_Preload;
                }

                // Standards with CategoryID 0 form the standards list; a standard tied to a
                // category is left out of it. ToTable produces an independent table containing
                // only the rows the RowFilter lets through, with the same columns.
                dtListStandards = new DataView(dtStandards_Students) { RowFilter = "CategoryID = 0" }.ToTable();

                DataTable dtBenchmarks_Students = new DataTable();

                if (intSchoolYear >= 2019)
                {
                    // Returns benchmark rows per student. The CONCAT builds a label from
                    // AssessmentCalculationType and CalculateOption; e.g. type 1, option 2,
                    // RecentScores 3 yields "Assignment Score - Most Recent Scores (3)". A value
                    // outside the listed cases makes its CASE NULL, and in MySQL that makes the
                    // whole CONCAT NULL. The LEFT JOIN keeps benchmarks without an assessment
                    // result, giving CalculatedResultID 0. The three empty-string columns are
                    // placeholders filled from dtResults below.
                    dtBenchmarks_Students = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT " +
                                                                                          "br.StuRefNum , " +
                                                                                          "br.CourseNumber , " +
                                                                                          "br.SectionID , " +
                                                                                          "br.GradeTermCode , " +
                                                                                          "br.SubjectAreaID , " +
                                                                                          "br.StandardID , " +
                                                                                          "br.BenchmarkID , " +
                                                                                          "b.Name AS BenchmarkName , " +
                                                                                          "IFNULL(b.CategoryID, 0) AS CategoryID , " +
                                                                                          "IFNULL(b.AssignmentID, 0) AS AssignmentID , " +
                                                                                          "b.AssessmentCalculationType , " +
                                                                                          "CONCAT(" +
                                                                                          "(CASE WHEN b.AssessmentCalculationType = 0 THEN 'None' " +
                                                                                          "WHEN b.AssessmentCalculationType = 1 THEN 'Assignment Score'  " +
                                                                                          "WHEN b.AssessmentCalculationType = 2 THEN 'Benchmark Result' END), " +
                                                                                          "' - ',  " +
                                                                                          "(CASE WHEN b.CalculateOption = 1 THEN CONCAT('High Scores (', b.HighScoresToUse, ')') " +
                                                                                          "WHEN b.CalculateOption = 2 THEN CONCAT('Most Recent Scores (', b.RecentScores, ')') " +
                                                                                          "WHEN b.CalculateOption = 3 THEN CONCAT('Decaying Average (', b.DecayingAverage, '%)') " +
                                                                                          "WHEN b.CalculateOption = 4 THEN CONCAT('Proficiency Target (', b.ProficiencyTargetNumber, ')') END)) AS AssessmentCalculation , " +
                                                                                          "IFNULL(ar.CalculatedResultID, 0) AS CalculatedResultID , " +
                                                                                          "'' AS CalculatedResultName , " +
                                                                                          "'' AS CalculatedResultColor , " +
                                                                                          "'' AS CalculatedResultNameDescription " +
                                                                                          "FROM " + strTableName_BenchmarkResults + " br " +
                                                                                          "JOIN " + strTableName_BenchmarksDefs + " b " +
                                                                                          "ON br.CourseNumber = b.CourseNumber " +
                                                                                          "AND br.SectionID = b.SectionID " +
                                                                                          "AND br.GradeTermCode = b.GradeTermCode " +
                                                                                          "AND br.SubjectAreaID = b.SubjectAreaID " +
                                                                                          "AND br.StandardID = b.StandardID " +
                                                                                          "AND br.BenchmarkID = b.ID " +
                                                                                          "LEFT JOIN " + strTableName_AssessmentResults + " ar " +
                                                                                          "ON ar.CourseNumber = br.CourseNumber " +
                                                                                          "AND ar.SectionID = br.SectionID " +
                                                                                          "AND ar.GradeTermCode = br.GradeTermCode " +
                                                                                          "AND ar.SubjectAreaID = br.SubjectAreaID " +
                                                                                          "AND ar.StandardID = br.StandardID " +
                                                                                          "AND ar.BenchmarkID = br.BenchmarkID " +
                                                                                          "AND ar.StuRefNum = br.StuRefNum " +
                                                                                          "WHERE (" + strFilter_Standards_Students + ");");

                    // Same clone-and-retype step as for standards, with AssignmentID added. The
                    // split below filters on CategoryID and AssignmentID together, and the
                    // relations at the end join on both.
                    DataTable dtBenchmarks_Students_Preload = dtBenchmarks_Students.Clone();

                    dtBenchmarks_Students_Preload.Columns["CourseNumber"].DataType = typeof(System.Int16);
                    dtBenchmarks_Students_Preload.Columns["SectionID"].DataType = typeof(System.Int16);
                    dtBenchmarks_Students_Preload.Columns["GradeTermCode"].DataType = typeof(System.Int16);
                    dtBenchmarks_Students_Preload.Columns["CategoryID"].DataType = typeof(System.Int32);
                    dtBenchmarks_Students_Preload.Columns["AssignmentID"].DataType = typeof(System.Int32);

                    foreach (DataRow dr in dtBenchmarks_Students.Rows)
                    {
                        dtBenchmarks_Students_Preload.ImportRow(dr);
                    }

                    dtBenchmarks_Students = dtBenchmarks_Students_Preload;
                }
                else
                {
                    // Before 2019 the benchmark query returns no GradeTermCode, no calculation
                    // label and no CalculatedResultID or placeholder columns. CategoryID and
                    // AssignmentID are fixed at 0, so every benchmark from those years counts as
                    // free-standing.
                    dtBenchmarks_Students = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT " +
                                                                                          "br.StuRefNum , " +
                                                                                          "br.CourseNumber , " +
                                                                                          "br.SectionID , " +
                                                                                          "br.SubjectAreaID , " +
                                                                                          "br.StandardID , " +
                                                                                          "br.BenchmarkID , " +
                                                                                          "b.Name AS BenchmarkName , " +
                                                                                          "0 AS CategoryID , " +
                                                                                          "0 AS AssignmentID " +
                                                                                          "FROM " + strTableName_BenchmarkResults + " br " +
                                                                                          "JOIN " + strTableName_BenchmarksDefs + " b " +
                                                                                          "ON br.CourseNumber = b.CourseNumber " +
                                                                                          "AND br.SectionID = b.SectionID " +
                                                                                          "AND br.SubjectAreaID = b.SubjectAreaID " +
                                                                                          "AND br.StandardID = b.StandardID " +
                                                                                          "AND br.BenchmarkID = b.ID " +
                                                                                          "WHERE (" + strFilter_Standards_Students + ");");

                    DataTable dtBenchmarks_Students_Preload = dtBenchmarks_Students.Clone();

                    dtBenchmarks_Students_Preload.Columns["CourseNumber"].DataType = typeof(System.Int16);
                    dtBenchmarks_Students_Preload.Columns["SectionID"].DataType = typeof(System.Int16);
                    dtBenchmarks_Students_Preload.Columns["CategoryID"].DataType = typeof(System.Int32);
                    dtBenchmarks_Students_Preload.Columns["AssignmentID"].DataType = typeof(System.Int32);

                    foreach (DataRow dr in dtBenchmarks_Students.Rows)
                    {
                        dtBenchmarks_Students_Preload.ImportRow(dr);
                    }

                    dtBenchmarks_Students = dtBenchmarks_Students_Preload;
                }

                // Splits benchmarks by their link. When both IDs are 0 the benchmark is
                // free-standing and belongs with the standards list. When both are non-zero it is
                // tied to a category assignment. A row with only one ID set, e.g. CategoryID 7 and
                // AssignmentID 0, goes into neither table.
                dtListStandards_Students = new DataView(dtBenchmarks_Students) { RowFilter = "CategoryID = 0 AND AssignmentID = 0" }.ToTable();
                dtCategory_Standards = new DataView(dtBenchmarks_Students) { RowFilter = "CategoryID <> 0 AND AssignmentID <> 0" }.ToTable();

                DataTable dtAssessments_Students = new DataTable();

                if (intSchoolYear >= 2019)
                {
                    // Returns one row per assessment for which a student has a benchmark result.
                    // The row is joined to its benchmark for the category and assignment link, and
                    // to its assessment definition for name, description and a mm/dd/yyyy date.
                    // ScoreNote gets a leading "*"; in MySQL, CONCAT with a NULL note yields NULL
                    // rather than "*". ORDER BY AssessmentID fixes the order of assessments under
                    // each benchmark.
                    dtAssessments_Students = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT " +
                                                                                  "br.StuRefNum , " +
                                                                                  "br.CourseNumber , " +
                                                                                  "br.SectionID , " +
                                                                                  "br.GradeTermCode , " +
                                                                                  "br.SubjectAreaID , " +
                                                                                  "br.StandardID , " +
                                                                                  "br.BenchmarkGroupID , " +
                                                                                  "br.BenchmarkID , " +
                                                                                  "br.AssessmentID , " +
                                                                                  "br.ResultID , " +
                                                                                  "CONCAT('*', br.ScoreNote) AS ScoreNote , " +
                                                                                  "ass.Name AS AssessmentName , " +
                                                                                  "ass.AssessmentDesc , " +
                                                                                  "DATE_FORMAT(ass.AssessmentDate, '%m/%d/%Y') AS AssessmentDate , " +
                                                                                  "IFNULL(b.CategoryID, 0) AS CategoryID , " +
                                                                                  "IFNULL(b.AssignmentID, 0) AS AssignmentID " +
                                                                                  "FROM " + strTableName_BenchmarkResults + " br " +
                                                                                  "JOIN " + strTableName_BenchmarksDefs + " b " +
                                                                                  "ON br.CourseNumber = b.CourseNumber " +
                                                                                  "AND br.SectionID = b.SectionID " +
                                                                                  "AND br.GradeTermCode = b.GradeTermCode " +
                                                                                  "AND br.SubjectAreaID = b.SubjectAreaID " +
                                                                                  "AND br.StandardID = b.StandardID " +
                                                                                  "AND br.BenchmarkID = b.ID " +
                                                                                  "JOIN " + strTableName_Assessments + " ass " +
                                                                                  "ON br.CourseNumber = ass.CourseNumber " +
                                                                                  "AND br.SectionID = ass.SectionID " +
                                                                                  "AND br.GradeTermCode = ass.GradeTermCode " +
                                                                                  "AND br.SubjectAreaID = ass.SubjectAreaID " +
                                                                                  "AND br.StandardID = ass.StandardID " +
                                                                                  "AND br.BenchmarkID = ass.BenchmarkID " +
                                                                                  "AND br.AssessmentID = ass.AssessmentID " +
                                                                                  "WHERE (" + strFilter_Standards_Students + ") " +
                                                                                  "ORDER BY br.AssessmentID;");

                    // Retyped as above. The assessment table later supplies both the free-standing
                    // results and the assignment-linked results, so its key types must match those
                    // of the benchmark tables it is related to.
                    DataTable dtAssessments_Students_Preload = dtAssessments_Students.Clone();

                    dtAssessments_Students_Preload.Columns["CourseNumber"].DataType = typeof(System.Int16);
                    dtAssessments_Students_Preload.Columns["SectionID"].DataType = typeof(System.Int16);
                    dtAssessments_Students_Preload.Columns["GradeTermCode"].DataType = typeof(System.Int16);
                    dtAssessments_Students_Preload.Columns["CategoryID"].DataType = typeof(System.Int32);
                    dtAssessments_Students_Preload.Columns["AssignmentID"].DataType = typeof(System.Int32);

                    foreach (DataRow dr in dtAssessments_Students.Rows)
                    {
                        dtAssessments_Students_Preload.ImportRow(dr);
                    }

                    dtAssessments_Students = dtAssessments_Students_Preload;
                }
                else
                {
                    // In the pre-2019 assessments query, GradeTermCode, CategoryID and
                    // AssignmentID are the constant 0. Every row is therefore free-standing, and
                    // its GradeTermCode 0 matches the pre-2019 result definitions, which also
                    // report 0.
                    dtAssessments_Students = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT " +
                                                                                  "br.StuRefNum , " +
                                                                                  "br.CourseNumber , " +
                                                                                  "br.SectionID , " +
                                                                                  "0 AS GradeTermCode , " +
                                                                                  "br.SubjectAreaID , " +
                                                                                  "br.StandardID , " +
                                                                                  "br.BenchmarkGroupID , " +
                                                                                  "br.BenchmarkID , " +
                                                                                  "br.AssessmentID , " +
                                                                                  "br.ResultID , " +
                                                                                  "CONCAT('*', br.ScoreNote) AS ScoreNote , " +
                                                                                  "ass.Name AS AssessmentName , " +
                                                                                  "ass.AssessmentDesc , " +
                                                                                  "DATE_FORMAT(ass.AssessmentDate, '%m/%d/%Y') AS AssessmentDate , " +
                                                                                  "0 AS CategoryID , " +
                                                                                  "0 AS AssignmentID " +
                                                                                  "FROM " + strTableName_BenchmarkResults + " br " +
                                                                                  "JOIN " + strTableName_BenchmarksDefs + " b " +
                                                                                  "ON br.CourseNumber = b.CourseNumber " +
                                                                                  "AND br.SectionID = b.SectionID " +
                                                                                  "AND br.SubjectAreaID = b.SubjectAreaID " +
                                                                                  "AND br.StandardID = b.StandardID " +
                                                                                  "AND br.BenchmarkID = b.ID " +
                                                                                  "JOIN " + strTableName_Assessments + " ass " +
                                                                                  "ON br.CourseNumber = ass.CourseNumber " +
                                                                                  "AND br.SectionID = ass.SectionID " +
                                                                                  "AND br.SubjectAreaID = ass.SubjectAreaID " +
                                                                                  "AND br.StandardID = ass.StandardID " +
                                                                                  "AND br.BenchmarkID = ass.BenchmarkID " +
                                                                                  "AND br.AssessmentID = ass.AssessmentID " +
                                                                                  "WHERE (" + strFilter_Standards_Students + ") " +
                                                                                  "ORDER BY br.AssessmentID;");

                    // GradeTermCode is retyped here as well, because this variant still returns
                    // it, as the constant 0.
                    DataTable dtAssessments_Students_Preload = dtAssessments_Students.Clone();

                    dtAssessments_Students_Preload.Columns["CourseNumber"].DataType = typeof(System.Int16);
                    dtAssessments_Students_Preload.Columns["SectionID"].DataType = typeof(System.Int16);
                    dtAssessments_Students_Preload.Columns["GradeTermCode"].DataType = typeof(System.Int16);
                    dtAssessments_Students_Preload.Columns["CategoryID"].DataType = typeof(System.Int32);
                    dtAssessments_Students_Preload.Columns["AssignmentID"].DataType = typeof(System.Int32);

                    foreach (DataRow dr in dtAssessments_Students.Rows)
                    {
                        dtAssessments_Students_Preload.ImportRow(dr);
                    }

                    dtAssessments_Students = dtAssessments_Students_Preload;
                }

                // Adds four text columns to hold the looked-up result display. The loop below
                // fills ResultName and ResultNameDescription from the matching definition, or sets
                // ResultName to "#FFFFFF" when no result was recorded.
                DataColumn dc = new DataColumn();
                dc = new DataColumn();

                dc.DataType = System.Type.GetType("System.String");
                dc.ColumnName = "ResultName";
                dtAssessments_Students.Columns.Add(dc);

                dc = new DataColumn();
                dc.DataType = System.Type.GetType("System.String");
                dc.ColumnName = "ResultCutoff";
                dtAssessments_Students.Columns.Add(dc);

                dc = new DataColumn();
                dc.DataType = System.Type.GetType("System.String");
                dc.ColumnName = "ResultColor";
                dtAssessments_Students.Columns.Add(dc);

                dc = new DataColumn();
                dc.DataType = System.Type.GetType("System.String");
                dc.ColumnName = "ResultNameDescription";
                dtAssessments_Students.Columns.Add(dc);

                string strResultFilter = "";
                DataTable dtResults = new DataTable();

                if (intSchoolYear >= 2019)
                {
                    // Loads the result definitions for every selected course, section and term,
                    // with display helpers. ValueDisplay is empty when IsNotUsedInCalculation is
                    // 1. The proficiency and not-used flags are also rendered as "Yes" or "No".
                    strResultFilter = "SELECT CourseNumber , SectionID , GradeTermCode , SubjectAreaID , ID , Name , Description , Cutoff , ResultColor , Value , (CASE WHEN IsNotUsedInCalculation = 1 THEN '' ELSE Value END) AS ValueDisplay , IsProficiencyTarget , (CASE WHEN IsProficiencyTarget = 1 THEN 'Yes' ELSE 'No' END) AS IsProficiencyTargetDisplay , IsNotUsedInCalculation , (CASE WHEN IsNotUsedInCalculation = 1 THEN 'Yes' ELSE 'No' END) AS IsNotUsedInCalculationDisplay FROM " + strTableName_ResultsDefs + " WHERE (" + strFilter_Result_Information + ");";
                    dtResults = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strResultFilter);
                }
                else
                {
                    // Pre-2019 definitions are matched by course and section only. They return
                    // GradeTermCode, Value and IsProficiencyTarget as constants, so a lookup that
                    // includes GradeTermCode = 0 still finds them.
                    strResultFilter = "SELECT CourseNumber , SectionID , 0 AS GradeTermCode , SubjectAreaID , ID , Name , Description , Cutoff , ResultColor , 0 AS Value , 0 AS IsProficiencyTarget , 'No' AS IsProficiencyTargetDisplay FROM " + strTableName_ResultsDefs + " WHERE (" + strFilter_Result_Information + ");";
                    dtResults = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strResultFilter);
                }

                // Resolves each assessment's ResultID against the definitions for the same course,
                // section and term. This runs before the assessments are split into the two result
                // tables, so both tables carry the filled columns.
                for (int i = 0; i < dtAssessments_Students.Rows.Count; i++)
                {
                    int intCourseNumber = Convert.ToInt32(dtAssessments_Students.Rows[i]["CourseNumber"]);
                    int intCourseSectionId = Convert.ToInt32(dtAssessments_Students.Rows[i]["SectionID"]);
                    int intGradeTermCode = Convert.ToInt32(dtAssessments_Students.Rows[i]["GradeTermCode"]);

                    // ResultID is read through its text form as Int16. Zero or less means no
                    // result was recorded, and the else branch gives ResultName the value
                    // "#FFFFFF".
                    if (Convert.ToInt16(dtAssessments_Students.Rows[i]["ResultID"].ToString()) > 0)
                    {
                        // The lookup key is course, section, term and definition ID, e.g.
                        // "CourseNumber = 12 AND SectionID = 1 AND GradeTermCode = 4 AND ID = 3".
                        // When nothing matches, continue leaves the row's result columns empty.
                        DataRow[] drResult = dtResults.Select("CourseNumber = " + intCourseNumber.ToString() + " AND " +
                                                              "SectionID = " + intCourseSectionId.ToString() + " AND " +
                                                              "GradeTermCode = " + intGradeTermCode.ToString() + " AND " +
                                                              "ID = " + dtAssessments_Students.Rows[i]["ResultID"].ToString());
                        if (drResult.Length == 0)
                        {
                            continue;
                        }

                        // ResultName receives the definition's ResultColor value, so this column
                        // ends up holding a color value, the same kind of value as the "#FFFFFF"
                        // given to rows without a result.
                        dtAssessments_Students.Rows[i]["ResultName"] = drResult[0]["ResultColor"].ToString();

                        // The session setting CBGResultDisplay chooses the text. 0 shows the
                        // definition's numeric Value, 1 shows its Name, and 2 shows nothing. Any
                        // other number leaves ResultNameDescription as DBNull. A missing session
                        // value converts to 0.
                        int intDisplayResult = Convert.ToInt32(Session["CBGResultDisplay"]);

                        switch (intDisplayResult)
                        {
                            case 0: dtAssessments_Students.Rows[i]["ResultNameDescription"] = drResult[0]["Value"].ToString();
                                    break;
                            case 1: dtAssessments_Students.Rows[i]["ResultNameDescription"] = drResult[0]["Name"].ToString();
                                    break;
                            case 2: dtAssessments_Students.Rows[i]["ResultNameDescription"] = "";
                                    break;
                        }
                    }
                    else
                    {
                        dtAssessments_Students.Rows[i]["ResultName"] = "#FFFFFF";
                    }
                }

                // Applies the same lookup to each free-standing benchmark's calculated result. The
                // ID comes from CalculatedResultID, taken from the assessment-results LEFT JOIN,
                // and the output goes to CalculatedResultName and CalculatedResultNameDescription.
                for (int i = 0; i < dtListStandards_Students.Rows.Count; i++)
                {
                    int intCourseNumber = Convert.ToInt32(dtListStandards_Students.Rows[i]["CourseNumber"]);
                    int intCourseSectionId = Convert.ToInt32(dtListStandards_Students.Rows[i]["SectionID"]);
                    int intGradeTermCode = Convert.ToInt32(dtListStandards_Students.Rows[i]["GradeTermCode"]);

                    // CalculatedResultID is 0 when the LEFT JOIN found no assessment result; such
                    // rows get "#FFFFFF" as their CalculatedResultName.
                    if (Convert.ToInt16(dtListStandards_Students.Rows[i]["CalculatedResultID"].ToString()) > 0)
                    {
                        DataRow[] drResult = dtResults.Select("CourseNumber = " + intCourseNumber.ToString() + " AND " +
                                                              "SectionID = " + intCourseSectionId.ToString() + " AND " +
                                                              "GradeTermCode = " + intGradeTermCode.ToString() + " AND " +
                                                              "ID = " + dtListStandards_Students.Rows[i]["CalculatedResultID"].ToString());
                        if (drResult.Length == 0)
                        {
                            continue;
                        }

                        // As with assessments, the color value is written into the Name column;
                        // CalculatedResultColor, created by the query as an empty string, is not
                        // changed here.
                        dtListStandards_Students.Rows[i]["CalculatedResultName"] = drResult[0]["ResultColor"].ToString();

                        int intDisplayResult = Convert.ToInt32(Session["CBGResultDisplay"]);

                        switch (intDisplayResult)
                        {
                            case 0: dtListStandards_Students.Rows[i]["CalculatedResultNameDescription"] = drResult[0]["Value"].ToString();
                                    break;
                            case 1: dtListStandards_Students.Rows[i]["CalculatedResultNameDescription"] = drResult[0]["Name"].ToString();
                                    break;
                            case 2: dtListStandards_Students.Rows[i]["CalculatedResultNameDescription"] = "";
                                    break;
                        }
                    }
                    else
                    {
                        dtListStandards_Students.Rows[i]["CalculatedResultName"] = "#FFFFFF";
                    }
                }

                // Gives the same treatment to benchmarks tied to a category assignment. Here the
                // ID is converted from the stored object directly rather than from its text form.
                for (int i = 0; i < dtCategory_Standards.Rows.Count; i++)
                {
                    int intCourseNumber = Convert.ToInt32(dtCategory_Standards.Rows[i]["CourseNumber"]);
                    int intCourseSectionId = Convert.ToInt32(dtCategory_Standards.Rows[i]["SectionID"]);
                    int intGradeTermCode = Convert.ToInt32(dtCategory_Standards.Rows[i]["GradeTermCode"]);

                    if (Convert.ToInt16(dtCategory_Standards.Rows[i]["CalculatedResultID"]) > 0)
                    {
                        DataRow[] drResult = dtResults.Select("CourseNumber = " + intCourseNumber.ToString() + " AND " +
                                                              "SectionID = " + intCourseSectionId.ToString() + " AND " +
                                                              "GradeTermCode = " + intGradeTermCode.ToString() + " AND " +
                                                              "ID = " + dtCategory_Standards.Rows[i]["CalculatedResultID"].ToString());
                        if (drResult.Length == 0)
                        {
                            continue;
                        }

                        dtCategory_Standards.Rows[i]["CalculatedResultName"] = drResult[0]["ResultColor"].ToString();

                        int intDisplayResult = Convert.ToInt32(Session["CBGResultDisplay"]);

                        switch (intDisplayResult)
                        {
                            case 0: dtCategory_Standards.Rows[i]["CalculatedResultNameDescription"] = drResult[0]["Value"].ToString();
                                    break;
                            case 1: dtCategory_Standards.Rows[i]["CalculatedResultNameDescription"] = drResult[0]["Name"].ToString();
                                    break;
                            case 2: dtCategory_Standards.Rows[i]["CalculatedResultNameDescription"] = "";
                                    break;
                        }
                    }
                    else
                    {
                        dtCategory_Standards.Rows[i]["CalculatedResultName"] = "#FFFFFF";
                    }
                }

                // Assessments are split the same way as benchmarks. Both IDs 0 go to the
                // free-standing result list; both non-zero go to the assignment-linked table.
                // Because the split comes after the result columns were filled, both tables carry
                // them.
                dtResultInfo = new DataView(dtAssessments_Students) { RowFilter = "CategoryID = 0 AND AssignmentID = 0" }.ToTable();
                dtAssignment_Standards = new DataView(dtAssessments_Students) { RowFilter = "CategoryID <> 0 AND AssignmentID <> 0" }.ToTable();
            }

            // Trims the grades filter's trailing "OR ". The filter is never empty here, since an
            // empty course list would already have returned early.
            strFilter_AssignmentScoreInfo = strFilter_AssignmentScoreInfo.Remove(strFilter_AssignmentScoreInfo.Length - 3, 3);

            // Returns one row per selected enrolment still in class. Each grades row carries a
            // current grade and a lock flag for every term. The literals 99 AS GradeNumber and
            // 'False' AS IsLocked are placeholders the next loop overwrites with the pair for the
            // row's own term. The teachers table is joined twice: inner for the course teacher,
            // LEFT for the homeroom advisor, so a missing advisor gives null.
            DataTable dtGradesInfo = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT " +
                                                                                  "gc.CourseNumber , " +
                                                                                  "gc.SectionID , " +
                                                                                  "gc.TeacherNumber , " +
                                                                                  "gc.GradeTermCode , " +
                                                                                  "g.GradesID , " +
                                                                                  "st.StuRefNum , " +
                                                                                  "st.Grade , " +
                                                                                  "ta.Teacher AS AdvisorName , " +
                                                                                  "CONCAT(st.LastName, ', ', st.FirstName) AS StudentName , " +
                                                                                  "g.IsLockedExamGradeFinal , " +
                                                                                  "g.IsLockedYearGradeFinal , " +
                                                                                  "g.IsLockedQtr1GradeFinal , " +
                                                                                  "g.IsLockedQtr2GradeFinal , " +
                                                                                  "g.IsLockedQtr3GradeFinal , " +
                                                                                  "g.IsLockedQtr4GradeFinal , " +
                                                                                  "g.IsLockedSem1GradeFinal , " +
                                                                                  "g.IsLockedSem2GradeFinal , " +
                                                                                  "g.IsLockedTri1GradeFinal , " +
                                                                                  "g.IsLockedTri2GradeFinal , " +
                                                                                  "g.IsLockedTri3GradeFinal , " +
                                                                                  "g.IsLockedHex1GradeFinal , " +
                                                                                  "g.IsLockedHex2GradeFinal , " +
                                                                                  "g.IsLockedHex3GradeFinal , " +
                                                                                  "g.IsLockedHex4GradeFinal , " +
                                                                                  "g.IsLockedHex5GradeFinal , " +
                                                                                  "g.IsLockedHex6GradeFinal , " +
                                                                                  "g.ExamGradeCurrent , " +
                                                                                  "g.YearGradeCurrent , " +
                                                                                  "g.Qtr1GradeCurrent , " +
                                                                                  "g.Qtr2GradeCurrent , " +
                                                                                  "g.Qtr3GradeCurrent , " +
                                                                                  "g.Qtr4GradeCurrent , " +
                                                                                  "g.Sem1GradeCurrent , " +
                                                                                  "g.Sem2GradeCurrent , " +
                                                                                  "g.Tri1GradeCurrent , " +
                                                                                  "g.Tri2GradeCurrent , " +
                                                                                  "g.Tri3GradeCurrent , " +
                                                                                  "g.Hex1GradeCurrent , " +
                                                                                  "g.Hex2GradeCurrent , " +
                                                                                  "g.Hex3GradeCurrent , " +
                                                                                  "g.Hex4GradeCurrent , " +
                                                                                  "g.Hex5GradeCurrent , " +
                                                                                  "g.Hex6GradeCurrent , " +
                                                                                  "99 AS GradeNumber , " +
                                                                                  "'False' AS IsLocked , " +
                                                                                  "x.GradeTermCodeDescription , " +
                                                                                  "t.Teacher AS TeacherName " +
                                                                                  "FROM " + strTableName_Students + " st " +
                                                                                  "JOIN " + strTableName_Grades + " g " +
                                                                                  "ON st.StuRefNum = g.StuRefNum " +
                                                                                  "JOIN " + strTableName_Grade_Calc + " gc " +
                                                                                  "ON g.CourseNumber = gc.CourseNumber " +
                                                                                  "AND g.SectionID = gc.SectionID " +
                                                                                  "JOIN " + strTableName_GradeTermCodes + " x " +
                                                                                  "ON x.GradeTermCode = gc.GradeTermCode " +
                                                                                  "JOIN " + strTableName_Teachers + " t " +
                                                                                  "ON t.TeacherNumber = gc.TeacherNumber " +
                                                                                  "LEFT JOIN " + strTableName_Teachers + " ta " +
                                                                                  "ON st.HomeRoom = ta.TeacherNumber " +
                                                                                  "WHERE (" + strFilter_AssignmentScoreInfo + ") " +
                                                                                  "AND g.IsStudentStillInClass = 1 " +
                                                                                  "ORDER BY REPLACE(st.LastName, '''', ''), st.FirstName, st.MiddleName;");
            // For each row, this picks the current grade and lock flag that belong to the row's
            // grade term. Rows of different terms in the same result therefore each show their own
            // term's values rather than one fixed column.
            for (int i = 0; i < dtGradesInfo.Rows.Count; i++)
            {
                int intGradeTermCode = Convert.ToInt32(dtGradesInfo.Rows[i]["GradeTermCode"]);
                int intGradeNumber = 0;
                bool blnIsLocked = false;

                // Codes 1 and 17 read the Year columns, 2 and 3 the Sem1 and Sem2 columns, 4 to 7
                // Qtr1 to Qtr4, 8 to 10 Tri1 to Tri3, 11 to 16 Hex1 to Hex6, and any other code
                // the Exam columns. Example: GradeTermCode 5 reads Qtr2GradeCurrent and
                // IsLockedQtr2GradeFinal.
                switch (intGradeTermCode)
                {
                    case 1:
                    case 17: intGradeNumber = Convert.ToInt32(dtGradesInfo.Rows[i]["YearGradeCurrent"]);
                        blnIsLocked = Convert.ToBoolean(dtGradesInfo.Rows[i]["IsLockedYearGradeFinal"]);
                        break;
                    case 2: intGradeNumber = Convert.ToInt32(dtGradesInfo.Rows[i]["Sem1GradeCurrent"]);
                        blnIsLocked = Convert.ToBoolean(dtGradesInfo.Rows[i]["IsLockedSem1GradeFinal"]);
                        break;
                    case 3: intGradeNumber = Convert.ToInt32(dtGradesInfo.Rows[i]["Sem2GradeCurrent"]);
                        blnIsLocked = Convert.ToBoolean(dtGradesInfo.Rows[i]["IsLockedSem2GradeFinal"]);
                        break;
                    case 4: intGradeNumber = Convert.ToInt32(dtGradesInfo.Rows[i]["Qtr1GradeCurrent"]);
                        blnIsLocked = Convert.ToBoolean(dtGradesInfo.Rows[i]["IsLockedQtr1GradeFinal"]);
                        break;
                    case 5: intGradeNumber = Convert.ToInt32(dtGradesInfo.Rows[i]["Qtr2GradeCurrent"]);
                        blnIsLocked = Convert.ToBoolean(dtGradesInfo.Rows[i]["IsLockedQtr2GradeFinal"]);
                        break;
                    case 6: intGradeNumber = Convert.ToInt32(dtGradesInfo.Rows[i]["Qtr3GradeCurrent"]);
                        blnIsLocked = Convert.ToBoolean(dtGradesInfo.Rows[i]["IsLockedQtr3GradeFinal"]);
                        break;
                    case 7: intGradeNumber = Convert.ToInt32(dtGradesInfo.Rows[i]["Qtr4GradeCurrent"]);
                        blnIsLocked = Convert.ToBoolean(dtGradesInfo.Rows[i]["IsLockedQtr4GradeFinal"]);
                        break;
                    case 8: intGradeNumber = Convert.ToInt32(dtGradesInfo.Rows[i]["Tri1GradeCurrent"]);
                        blnIsLocked = Convert.ToBoolean(dtGradesInfo.Rows[i]["IsLockedTri1GradeFinal"]);
                        break;
                    case 9: intGradeNumber = Convert.ToInt32(dtGradesInfo.Rows[i]["Tri2GradeCurrent"]);
                        blnIsLocked = Convert.ToBoolean(dtGradesInfo.Rows[i]["IsLockedTri2GradeFinal"]);
                        break;
                    case 10: intGradeNumber = Convert.ToInt32(dtGradesInfo.Rows[i]["Tri3GradeCurrent"]);
                        blnIsLocked = Convert.ToBoolean(dtGradesInfo.Rows[i]["IsLockedTri3GradeFinal"]);
                        break;
                    case 11: intGradeNumber = Convert.ToInt32(dtGradesInfo.Rows[i]["Hex1GradeCurrent"]);
                        blnIsLocked = Convert.ToBoolean(dtGradesInfo.Rows[i]["IsLockedHex1GradeFinal"]);
                        break;
                    case 12: intGradeNumber = Convert.ToInt32(dtGradesInfo.Rows[i]["Hex2GradeCurrent"]);
                        blnIsLocked = Convert.ToBoolean(dtGradesInfo.Rows[i]["IsLockedHex2GradeFinal"]);
                        break;
                    case 13: intGradeNumber = Convert.ToInt32(dtGradesInfo.Rows[i]["Hex3GradeCurrent"]);
                        blnIsLocked = Convert.ToBoolean(dtGradesInfo.Rows[i]["IsLockedHex3GradeFinal"]);
                        break;
                    case 14: intGradeNumber = Convert.ToInt32(dtGradesInfo.Rows[i]["Hex4GradeCurrent"]);
                        blnIsLocked = Convert.ToBoolean(dtGradesInfo.Rows[i]["IsLockedHex4GradeFinal"]);
                        break;
                    case 15: intGradeNumber = Convert.ToInt32(dtGradesInfo.Rows[i]["Hex5GradeCurrent"]);
                        blnIsLocked = Convert.ToBoolean(dtGradesInfo.Rows[i]["IsLockedHex5GradeFinal"]);
                        break;
                    case 16: intGradeNumber = Convert.ToInt32(dtGradesInfo.Rows[i]["Hex6GradeCurrent"]);
                        blnIsLocked = Convert.ToBoolean(dtGradesInfo.Rows[i]["IsLockedHex6GradeFinal"]);
                        break;
                    default: intGradeNumber = Convert.ToInt32(dtGradesInfo.Rows[i]["ExamGradeCurrent"]);
                        blnIsLocked = Convert.ToBoolean(dtGradesInfo.Rows[i]["IsLockedExamGradeFinal"]);
                        break;
                }

                // GradeNumber came from the numeric literal 99 and takes the int. IsLocked came
                // from the text literal 'False', so the bool is stored as "True" or "False", which
                // Convert.ToBoolean reads back when the simulated rows are built.
                dtGradesInfo.Rows[i]["GradeNumber"] = intGradeNumber;
                dtGradesInfo.Rows[i]["IsLocked"] = blnIsLocked;
            }

            // For each course row, this gathers its students, recalculates their to-date grades in
            // a single CalculateToDate call, and builds the category and assignment detail rows
            // for all of them together.
            for (int i = 0; i < dtCourse_Information.Rows.Count; i++)
            {
                string strCourseName = dtCourse_Information.Rows[i]["CourseName"].ToString();
                int intCourseNumber = Convert.ToInt32(dtCourse_Information.Rows[i]["CourseNumber"]);
                int intCourseSectionId = Convert.ToInt32(dtCourse_Information.Rows[i]["SectionID"]);
                int intTeacherNumber = Convert.ToInt32(dtCourse_Information.Rows[i]["TeacherNumber"]);
                int intGradeTermCode = Convert.ToInt32(dtCourse_Information.Rows[i]["GradeTermCode"]);
                int intGradeCalculationType = Convert.ToInt32(dtCourse_Information.Rows[i]["GradeCalculationType"]);
                bool blnGradeScaleBased = Convert.ToBoolean(dtCourse_Information.Rows[i]["IsGradeScaleBased"]);
                double dblGradeScaleMax = Convert.ToDouble(dtCourse_Information.Rows[i]["GradeScaleMax"]);
                string strGradeTemmCodeDescription = dtCourse_Information.Rows[i]["GradeTermCodeDescription"].ToString();

                // The input table for CalculateToDate is declared column by column with explicit
                // types, and values assigned below are converted to those types. StudentGrade is
                // Int32, so the Grade value taken from the students table must convert to a whole
                // number.
                DataTable dtStudentCourseInfo = new DataTable();

                //Creation of the simulated rows to send to the calculate to date method
                DataColumn dcCourseInfo = new DataColumn();
                dcCourseInfo = new DataColumn();
                dcCourseInfo.DataType = System.Type.GetType("System.String");
                dcCourseInfo.ColumnName = "CourseName";
                dtStudentCourseInfo.Columns.Add(dcCourseInfo);

                dcCourseInfo = new DataColumn();
                dcCourseInfo.DataType = System.Type.GetType("System.Int16");
                dcCourseInfo.ColumnName = "CourseNumber";
                dtStudentCourseInfo.Columns.Add(dcCourseInfo);

                dcCourseInfo = new DataColumn();
                dcCourseInfo.DataType = System.Type.GetType("System.Int16");
                dcCourseInfo.ColumnName = "CourseSectionID";
                dtStudentCourseInfo.Columns.Add(dcCourseInfo);

                dcCourseInfo = new DataColumn();
                dcCourseInfo.DataType = System.Type.GetType("System.Int16");
                dcCourseInfo.ColumnName = "GradeTermCode";
                dtStudentCourseInfo.Columns.Add(dcCourseInfo);

                dcCourseInfo = new DataColumn();
                dcCourseInfo.DataType = System.Type.GetType("System.Int32");
                dcCourseInfo.ColumnName = "GradeCalculationType";
                dtStudentCourseInfo.Columns.Add(dcCourseInfo);

                dcCourseInfo = new DataColumn();
                dcCourseInfo.DataType = System.Type.GetType("System.Int32");
                dcCourseInfo.ColumnName = "StudentGrade";
                dtStudentCourseInfo.Columns.Add(dcCourseInfo);

                dcCourseInfo = new DataColumn();
                dcCourseInfo.DataType = System.Type.GetType("System.Int32");
                dcCourseInfo.ColumnName = "GradesID";
                dtStudentCourseInfo.Columns.Add(dcCourseInfo);

                dcCourseInfo = new DataColumn();
                dcCourseInfo.DataType = System.Type.GetType("System.Int64");
                dcCourseInfo.ColumnName = "StuRefNum";
                dtStudentCourseInfo.Columns.Add(dcCourseInfo);

                dcCourseInfo = new DataColumn();
                dcCourseInfo.DataType = System.Type.GetType("System.String");
                dcCourseInfo.ColumnName = "Student";
                dtStudentCourseInfo.Columns.Add(dcCourseInfo);

                dcCourseInfo = new DataColumn();
                dcCourseInfo.DataType = System.Type.GetType("System.String");
                dcCourseInfo.ColumnName = "Advisor";
                dtStudentCourseInfo.Columns.Add(dcCourseInfo);

                // PercentageDisplay, Percentage, Points, GradeLetter and MissingScoresDisplay are
                // declared but not assigned in the row loop below, so each simulated row starts
                // with DBNull in them.
                dcCourseInfo = new DataColumn();
                dcCourseInfo.DataType = System.Type.GetType("System.String");
                dcCourseInfo.ColumnName = "PercentageDisplay";
                dtStudentCourseInfo.Columns.Add(dcCourseInfo);

                dcCourseInfo = new DataColumn();
                dcCourseInfo.DataType = System.Type.GetType("System.Double");
                dcCourseInfo.ColumnName = "Percentage";
                dtStudentCourseInfo.Columns.Add(dcCourseInfo);

                dcCourseInfo = new DataColumn();
                dcCourseInfo.DataType = System.Type.GetType("System.Int32");
                dcCourseInfo.ColumnName = "Grade";
                dtStudentCourseInfo.Columns.Add(dcCourseInfo);

                dcCourseInfo = new DataColumn();
                dcCourseInfo.DataType = System.Type.GetType("System.String");
                dcCourseInfo.ColumnName = "GradeLetter";
                dtStudentCourseInfo.Columns.Add(dcCourseInfo);

                dcCourseInfo = new DataColumn();
                dcCourseInfo.DataType = System.Type.GetType("System.Boolean");
                dcCourseInfo.ColumnName = "Locked";
                dtStudentCourseInfo.Columns.Add(dcCourseInfo);

                dcCourseInfo = new DataColumn();
                dcCourseInfo.DataType = System.Type.GetType("System.String");
                dcCourseInfo.ColumnName = "Points";
                dtStudentCourseInfo.Columns.Add(dcCourseInfo);

                dcCourseInfo = new DataColumn();
                dcCourseInfo.DataType = System.Type.GetType("System.String");
                dcCourseInfo.ColumnName = "MissingScoresDisplay";
                dtStudentCourseInfo.Columns.Add(dcCourseInfo);

                dcCourseInfo = new DataColumn();
                dcCourseInfo.DataType = System.Type.GetType("System.Boolean");
                dcCourseInfo.ColumnName = "IsGradeScaleBased";
                dtStudentCourseInfo.Columns.Add(dcCourseInfo);

                dcCourseInfo = new DataColumn();
                dcCourseInfo.DataType = System.Type.GetType("System.Int32");
                dcCourseInfo.ColumnName = "GradeScaleMax";
                dtStudentCourseInfo.Columns.Add(dcCourseInfo);

                dcCourseInfo = new DataColumn();
                dcCourseInfo.DataType = System.Type.GetType("System.String");
                dcCourseInfo.ColumnName = "GradeTermCodeDescription";
                dtStudentCourseInfo.Columns.Add(dcCourseInfo);

                dcCourseInfo = new DataColumn();
                dcCourseInfo.DataType = System.Type.GetType("System.Int16");
                dcCourseInfo.ColumnName = "TeacherNumber";
                dtStudentCourseInfo.Columns.Add(dcCourseInfo);

                dcCourseInfo = new DataColumn();
                dcCourseInfo.DataType = System.Type.GetType("System.String");
                dcCourseInfo.ColumnName = "TeacherName";
                dtStudentCourseInfo.Columns.Add(dcCourseInfo);

                // The course's students are taken from dtGradesInfo by course, section, teacher
                // and term. Teacher number is part of the key, so a section listed for two
                // teachers is handled once per teacher.
                DataRow[] drCourseStudents = dtGradesInfo.Select("CourseNumber = " + intCourseNumber.ToString() + " AND " +
                                                                 "SectionID = " + intCourseSectionId.ToString() + " AND " +
                                                                 "TeacherNumber = " + intTeacherNumber.ToString() + " AND " +
                                                                 "GradeTermCode = " + intGradeTermCode.ToString());

                string strStuRefNumFilter = "";

                // Each student of the course adds one simulated row to the shared input table, so
                // a single CalculateToDate call covers the whole class.
                foreach (DataRow drCourseStudent in drCourseStudents)
                {
                    long lngStuRefNum = Convert.ToInt64(drCourseStudent["StuRefNum"]);
                    string strStudentName = drCourseStudent["StudentName"].ToString();
                    string strStudentGrade = drCourseStudent["Grade"].ToString();
                    int intGradesId = Convert.ToInt32(drCourseStudent["GradesID"]);
                    string strAdvisorName = drCourseStudent["AdvisorName"].ToString();
                    int intGradeNumber = Convert.ToInt32(drCourseStudent["GradeNumber"]);
                    bool blnIsLocked = Convert.ToBoolean(drCourseStudent["IsLocked"]);
                    string strTeacherName = drCourseStudent["TeacherName"].ToString();

                    // The new row repeats the course settings and adds the student's identity,
                    // advisor, and the term grade and lock flag chosen in the switch above.
                    DataRow drNewSimulatedRow = dtStudentCourseInfo.NewRow();

                    drNewSimulatedRow["CourseName"] = strCourseName;
                    drNewSimulatedRow["CourseNumber"] = intCourseNumber;
                    drNewSimulatedRow["CourseSectionID"] = intCourseSectionId;
                    drNewSimulatedRow["GradeTermCode"] = intGradeTermCode;
                    drNewSimulatedRow["StudentGrade"] = strStudentGrade;
                    drNewSimulatedRow["GradeCalculationType"] = intGradeCalculationType;
                    drNewSimulatedRow["IsGradeScaleBased"] = blnGradeScaleBased;
                    drNewSimulatedRow["GradeScaleMax"] = dblGradeScaleMax;
                    drNewSimulatedRow["GradesID"] = intGradesId;
                    drNewSimulatedRow["StuRefNum"] = lngStuRefNum;
                    drNewSimulatedRow["Student"] = strStudentName;
                    drNewSimulatedRow["Advisor"] = strAdvisorName;
                    drNewSimulatedRow["Grade"] = intGradeNumber;
                    drNewSimulatedRow["Locked"] = blnIsLocked;
                    drNewSimulatedRow["GradeTermCodeDescription"] = strGradeTemmCodeDescription;
                    drNewSimulatedRow["TeacherNumber"] = intTeacherNumber;
                    drNewSimulatedRow["TeacherName"] = strTeacherName;

                    dtStudentCourseInfo.Rows.Add(drNewSimulatedRow);

                    // Collects the IDs for the IN lists of the category and assignment queries.
                    // Three students give "501,502,503," before the trailing comma is cut.
                    strStuRefNumFilter = strStuRefNumFilter + lngStuRefNum.ToString() + ",";
                }

                // A course row with no matching enrolled students is skipped entirely: no
                // calculation, no category or assignment rows. It stays in the course table
                // without children.
                if (strStuRefNumFilter == "")
                {
                    continue;
                }

                // Cuts the single trailing comma so the IN list reads "501,502,503".
                strStuRefNumFilter = strStuRefNumFilter.Remove(strStuRefNumFilter.Length - 1, 1);

                // Loads score rows for the whole course section and term, shared by all its
                // students. The loops below look rows up by StuRefNum, AssignmentId and CategoryId
                // and read Score, ScoreDisplay, ScoreNote and DroppedAssignment, so the returned
                // table must carry those columns.
                DataTable dtSharedAssignmentStuInfo = AldaTor.Gradebook.GetAssignmentScoreInfo(intTeacherNumber, intCourseNumber, intCourseSectionId, intGradeTermCode);
        
                //Get the cutoffs -  The get - cutoff query needs all three, not just course numbers, this way course number 2 matches the teacher
                DataTable dtCutoffs = AldaTor.Gradebook.LoadCourseGradeCutoffs(intTeacherNumber, intCourseNumber, intCourseSectionId, intGradeTermCode);

                //Calculate the grade for the rows indicated - sending blank for the student instead of the SQl query, which can not be used since the rows do not exist.     
                DataTable dtCourseCategoryInfo = new DataTable();
                // Returns the recalculated grade rows for these students as of the report date.
                // Through the out parameter it also returns per-category rows whose RoundedAverage
                // the category loop looks up by CategoryID and StuRefNum.
                DataTable dtTemp_CatRawAvg = AldaTor.Gradebook.CalculateToDate(dtStudentCourseInfo, intCourseNumber, dtSharedAssignmentStuInfo, dtCutoffs, intGradeCalculationType, blnGradeScaleBased, dblGradeScaleMax, strReportDate, blnIsRoundToDetermineGrades, out dtCourseCategoryInfo);
        
                // The merged grade rows are later read for Grade, CourseNumber, CourseSectionID,
                // GradeTermCode and StuRefNum, written for GradeLetter and MissingScoresDisplay,
                // and become table 1 of the DataSet, so the returned table must carry these
                // columns.
                dtGrade_Information.Merge(dtTemp_CatRawAvg);

                // Returns category rows per student for this course, section, term and teacher, as
                // a UNION of two cases. Ordinary categories appear when at least one of their
                // assignments is dated on or before the report date or undated. Single-assignment
                // categories appear when their own CategoryDate is on or before it, or null. The
                // quoted literals are placeholders overwritten per row below. The ordering by
                // SortOrder, date, then ID fixes the display order.
                DataTable dtCategory = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT " +
                                                                                    "cat.CourseNumber , " +
                                                                                    "cat.SectionID , " +
                                                                                    "cat.GradeTermCode , " +
                                                                                    "g.StuRefNum , " +
                                                                                    "cat.CategoryID , " +
                                                                                    "cat.CategoryName , " +
                                                                                    "DATE_FORMAT(cat.CategoryDate, '%m/%d/%Y') AS CategoryDate , " +
                                                                                    "cat.CategoryDate AS CategoryDateOrder , " +
                                                                                    "cat.CategoryPoints , " +
                                                                                    "CONCAT(CAST(cat.CategoryWeight AS CHAR), '%') AS CategoryWeight , " +
                                                                                    "cat.SortOrder , " +
                                                                                    "cat.IsExtraCredit , " +
                                                                                    "'99999' AS CategoryScore , " +
                                                                                    "'False' AS BlankScore , " +
                                                                                    "'False' AS MissingScore , " +
                                                                                    "'000.000%' AS RoundedAverage , " +
                                                                                    "'' AS ScoreNote " +
                                                                                    "FROM " + strTableName_Grades + " g " +
                                                                                    "JOIN " + strTableName_Categories + " cat " +
                                                                                    "ON g.CourseNumber = cat.CourseNumber " +
                                                                                    "AND g.SectionID = cat.SectionID " +
                                                                                    "JOIN " + strTableName_Assignments + " ass " +
                                                                                    "ON ass.CategoryID = cat.CategoryID " +
                                                                                    "WHERE cat.CourseNumber = " + intCourseNumber.ToString() + " " +
                                                                                    "AND cat.SectionID = " + intCourseSectionId.ToString() + " " +
                                                                                    "AND cat.GradeTermCode = " + intGradeTermCode.ToString() + " " +
                                                                                    "AND cat.TeacherNumber = " + intTeacherNumber.ToString() + " " +
                                                                                    "AND g.StuRefNum IN (" + strStuRefNumFilter + ") " +
                                                                                    "AND (ass.AssignmentDate <= '" + strReportDate + "' OR ass.AssignmentDate IS NULL) " +
                                                                                    "AND cat.IsSingleAssignmentCategory = 0 " +
                                                                                    "AND g.IsStudentStillInClass = 1 " +
                                                                                    "UNION " +
                                                                                    "SELECT DISTINCT " +
                                                                                    "cat.CourseNumber , " +
                                                                                    "cat.SectionID , " +
                                                                                    "cat.GradeTermCode , " +
                                                                                    "g.StuRefNum , " +
                                                                                    "cat.CategoryID , " +
                                                                                    "cat.CategoryName , " +
                                                                                    "DATE_FORMAT(cat.CategoryDate, '%m/%d/%Y') AS CategoryDate , " +
                                                                                    "cat.CategoryDate AS CategoryDateOrder , " +
                                                                                    "cat.CategoryPoints , " +
                                                                                    "CONCAT(CAST(cat.CategoryWeight AS CHAR), '%') AS CategoryWeight , " +
                                                                                    "cat.SortOrder , " +
                                                                                    "cat.IsExtraCredit , " +
                                                                                    "'99999' AS CategoryScore , " +
                                                                                    "'False' AS BlankScore , " +
                                                                                    "'False' AS MissingScore , " +
                                                                                    "'000.000%' AS RoundedAverage , " +
                                                                                    "'' AS ScoreNote " +
                                                                                    "FROM " + strTableName_Grades + " g " +
                                                                                    "JOIN " + strTableName_Categories + " cat " +
                                                                                    "ON g.CourseNumber = cat.CourseNumber " +
                                                                                    "AND g.SectionID = cat.SectionID " +
                                                                                    "WHERE cat.CourseNumber = " + intCourseNumber.ToString() + " " +
                                                                                    "AND cat.SectionID = " + intCourseSectionId.ToString() + " " +
                                                                                    "AND cat.GradeTermCode = " + intGradeTermCode.ToString() + " " +
                                                                                    "AND cat.TeacherNumber = " + intTeacherNumber.ToString() + " " +
                                                                                    "AND g.StuRefNum IN (" + strStuRefNumFilter + ") " +
                                                                                    "AND (cat.CategoryDate <= '" + strReportDate + "' OR cat.CategoryDate IS NULL) " +
                                                                                    "AND cat.IsSingleAssignmentCategory = 1 " +
                                                                                    "AND g.IsStudentStillInClass = 1 " +
                                                                                    "ORDER BY SortOrder ASC, CategoryDateOrder ASC, CategoryID ASC;");

                // Fills each category row with the score of its single assignment, if it has one,
                // plus its note, its rounded average from CalculateToDate and its blank and
                // missing flags.
                for (int j = 0; j < dtCategory.Rows.Count; j++)
                {
                    // The values are read from the category row itself, so each row is matched
                    // only against its own student's score rows and averages.
                    long lngFilterStuRefNum = Convert.ToInt64(dtCategory.Rows[j]["StuRefNum"]);
                    int intFilterCategoryId = Convert.ToInt32(dtCategory.Rows[j]["CategoryID"]);
                    // IsExtraCredit is taken per category; an extra-credit category never sets the
                    // blank or missing flag below.
                    bool blnIsExtraCredit = Convert.ToBoolean(dtCategory.Rows[j]["IsExtraCredit"]);

                    // Looks up the category's own score row (AssignmentId 0) and writes its raw
                    // Score and ScoreNote into the row. The formatted display and the encoded note
                    // written after the switch below then take their place.
                    DataRow[] drSingleAssignScore = dtSharedAssignmentStuInfo.Select("StuRefNum = " + lngFilterStuRefNum.ToString() + " AND " +
                                                                                      "AssignmentId = 0 AND " +
                                                                                      "CategoryId = " + intFilterCategoryId.ToString());
                    if (drSingleAssignScore.Length != 0)
                    {
                        dtCategory.Rows[j]["CategoryScore"] = drSingleAssignScore[0]["Score"].ToString();
                        dtCategory.Rows[j]["ScoreNote"] = drSingleAssignScore[0]["ScoreNote"].ToString();
                    }

                    // Finds the rounded average for this category and student in the category
                    // output of CalculateToDate. When there is no such row the value is 0, which
                    // displays as "0.000" or "0.000%".
                    DataRow[] dr_Roundedavg = dtCourseCategoryInfo.Select("CategoryID = " + intFilterCategoryId.ToString() + " AND " +
                                                             "StuRefNum = " + lngFilterStuRefNum.ToString());

                    double dblRoundedAvg = 0;
                    if (dr_Roundedavg.Length != 0)
                    {
                        dblRoundedAvg = Convert.ToDouble(dr_Roundedavg[0]["RoundedAverage"]);
                    }

                    // AssignmentID = 0 marks the score row of a single-assignment category itself.
                    // A category without such a row keeps an empty score, an empty note and both
                    // flags false.
                    DataRow[] drSingleAssignInfo = dtSharedAssignmentStuInfo.Select("CategoryID = " + intFilterCategoryId.ToString() + " AND " +
                                                                                     "AssignmentID = 0 AND " +
                                                                                     "StuRefNum = " + lngFilterStuRefNum.ToString());

                    string strScoreNoteStudent = "";
                    string strSingleAssignStudentScore = "";
                    string strSingleAssignStudentScoreDisplay = "";

                    bool blnBlankScore = false;
                    bool blnMissingScore = false;

                    if (drSingleAssignInfo.Length != 0)
                    {
                        strSingleAssignStudentScore = drSingleAssignInfo[0]["Score"].ToString();
                        strSingleAssignStudentScoreDisplay = drSingleAssignInfo[0]["ScoreDisplay"].ToString();
                        strScoreNoteStudent = drSingleAssignInfo[0]["ScoreNote"].ToString();
                        // A non-empty note gets a "*" prefix, e.g. "retake" becomes "*retake". An
                        // empty note stays empty, so no marker appears.
                        if (strScoreNoteStudent != "")
                        {
                            strScoreNoteStudent = "*" + strScoreNoteStudent;
                        }

                        blnBlankScore = false;
                        blnMissingScore = false;

                        // ScoreDisplay holds either a code or the score. Every listed code zeroes
                        // the score and shows the code followed by " = ". LX, LI, M and MI also
                        // set the missing flag unless the category is extra credit. Anything else
                        // is parsed as a number: "8.5" shows as "8.50" on a scale-based course and
                        // as "8.5 = " otherwise.
                        switch (strSingleAssignStudentScoreDisplay)
                        {
                            case "X": strSingleAssignStudentScore = "0.0";
                                      strSingleAssignStudentScoreDisplay = "X = ";
                                      break;
                            case "LX": strSingleAssignStudentScore = "0.0";
                                       strSingleAssignStudentScoreDisplay = "LX = ";
                                       // An extra-credit category never sets the missing flag, so
                                       // it never adds to the missing-score note built after the
                                       // loops.
                                       if (blnIsExtraCredit == false)
                                       {
                                           blnMissingScore = true;
                                       }
                                       break;
                            case "LI": strSingleAssignStudentScore = "0.0";
                                       strSingleAssignStudentScoreDisplay = "LI = ";
                                       if (blnIsExtraCredit == false)
                                       {
                                           blnMissingScore = true;
                                       }
                                       break;
                            case "M": strSingleAssignStudentScore = "0.0";
                                      strSingleAssignStudentScoreDisplay = "M = ";
                                      if (blnIsExtraCredit == false)
                                      {
                                          blnMissingScore = true;
                                      }
                                      break;
                            case "MI": strSingleAssignStudentScore = "0.0";
                                       strSingleAssignStudentScoreDisplay = "MI = ";
                                       if (blnIsExtraCredit == false)
                                       {
                                           blnMissingScore = true;
                                       }
                                       break;
                            case "HI": strSingleAssignStudentScore = "0.0";
                                       strSingleAssignStudentScoreDisplay = "HI = ";
                                       break;
                            case "P": strSingleAssignStudentScore = "0.0";
                                      strSingleAssignStudentScoreDisplay = "P = ";
                                      break;
                            case "I": strSingleAssignStudentScore = "0.0";
                                      strSingleAssignStudentScoreDisplay = "I = ";
                                      break;
                            case "MT": strSingleAssignStudentScore = "0.0";
                                       strSingleAssignStudentScoreDisplay = "MT = ";
                                       break;
                            case "A": strSingleAssignStudentScore = "0.0";
                                      strSingleAssignStudentScoreDisplay = "A = ";
                                      break;
                            case "C": strSingleAssignStudentScore = "0.0";
                                      strSingleAssignStudentScoreDisplay = "C = ";
                                      break;
                            case "E": strSingleAssignStudentScore = "0.0";
                                      strSingleAssignStudentScoreDisplay = "E = ";
                                      break;
                            case "N": strSingleAssignStudentScore = "0.0";
                                      strSingleAssignStudentScoreDisplay = "N = ";
                                      break;
                            // An empty ScoreDisplay means nothing was entered. It keeps the empty
                            // score and display and marks the category blank unless it is extra
                            // credit. Blank and missing are counted separately for the note at the
                            // end.
                            case "": strSingleAssignStudentScoreDisplay = "";
                                     if (blnIsExtraCredit == false)
                                     {
                                         blnBlankScore = true;
                                     }
                                     break;
                            default: if (blnGradeScaleBased == true)
                                     {
                                         strSingleAssignStudentScoreDisplay = Convert.ToDouble(strSingleAssignStudentScore).ToString("N2");
                                     }
                                     else
                                     {
                                         strSingleAssignStudentScoreDisplay = Convert.ToDouble(strSingleAssignStudentScore).ToString("N1") + " = ";
                                     }
                                     break;
                        }
                    }

                    // When no score row was found, this leaves the category with an empty score
                    // and note and both flags false, so it adds nothing to the missing-score note.
                    dtCategory.Rows[j]["CategoryScore"] = strSingleAssignStudentScoreDisplay;
                    // HtmlEncode turns markup characters in the teacher's note into entities, e.g.
                    // "<b>" becomes "&lt;b&gt;", so the note is shown as text.
                    dtCategory.Rows[j]["ScoreNote"] = HttpUtility.HtmlEncode(strScoreNoteStudent);

                    // The average keeps three decimals in the current culture's number format. For
                    // example, 87.5 becomes "87.500" on a scale-based course and "87.500%"
                    // otherwise.
                    if (blnGradeScaleBased == true)
                    {
                        dtCategory.Rows[j]["RoundedAverage"] = dblRoundedAvg.ToString("N3");
                    }
                    else
                    {
                        dtCategory.Rows[j]["RoundedAverage"] = dblRoundedAvg.ToString("N3") + "%";
                    }

                    // The flags go into columns created from the 'False' literal, so they are
                    // stored as the text "True" or "False". The counting filters after the loops
                    // compare against that text.
                    dtCategory.Rows[j]["BlankScore"] = blnBlankScore;
                    dtCategory.Rows[j]["MissingScore"] = blnMissingScore;

                    // Percentages can be switched off per course and license. The already
                    // formatted average is then blanked, while the score stays.
                    if (Lic_Specs.IsShowPercentagesClient(intCourseNumber, shtLicNum) == false)
                    {
                        dtCategory.Rows[j]["RoundedAverage"] = "";
                    }
                }

                // Appends this course's categories to the accumulated table. Without a primary
                // key, Merge appends every row and never replaces one.
                dtCategory_Information.Merge(dtCategory);

                // Returns assignment rows per student, limited to assignments dated on or before
                // the report date or undated. Unlike the category query it ignores the
                // single-assignment flag, so a single-assignment category's assignment is listed
                // too. The weight is the stored value with "%" appended. The category's
                // CalculateOption, LowScoresToDrop, RecentScores and DecayingAverage settings are
                // carried along in each row.
                DataTable dtAssignments = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT " +
                                                                                        "cat.CourseNumber , " +
                                                                                        "cat.SectionID , " +
                                                                                        "cat.GradeTermCode , " +
                                                                                        "g.StuRefNum , " +
                                                                                        "ass.CategoryID , " +
                                                                                        "ass.AssignmentID , " +
                                                                                        "DATE_FORMAT(ass.AssignmentDate, '%m/%d/%Y') AS AssignmentDate , " +
                                                                                        "ass.AssignmentDate AS AssignmentDateOrder , " +
                                                                                        "ass.AssignmentName , " +
                                                                                        "ass.AssignmentPoints , " +
                                                                                        "CONCAT(CAST(ass.AssignmentWeight AS CHAR), '%') AS AssignmentWeight , " +
                                                                                        "'99999' AS AssignmentScore , " +
                                                                                        "'False' AS BlankScore , " +
                                                                                        "'False' AS MissingScore , " +
                                                                                        "'000.000%' AS AssignmentAverage , " +
                                                                                        "'' AS ScoreNote , " +
                                                                                        "'False' AS DroppedAssignment , " +
                                                                                        "cat.IsExtraCredit , " +
                                                                                        "ass.SortOrder , " +
                                                                                        "cat.CalculateOption , " +
                                                                                        "cat.LowScoresToDrop , " +
                                                                                        "cat.RecentScores , " +
                                                                                        "cat.DecayingAverage " +
                                                                                        "FROM " + strTableName_Grades + " g " +
                                                                                        "JOIN " + strTableName_Categories + " cat " +
                                                                                        "ON g.CourseNumber = cat.CourseNumber " +
                                                                                        "AND g.SectionID = cat.SectionID " +
                                                                                        "JOIN " + strTableName_Assignments + " ass " +
                                                                                        "ON cat.CategoryID = ass.CategoryID " +
                                                                                        "WHERE cat.CourseNumber = " + intCourseNumber.ToString() + " " +
                                                                                        "AND cat.SectionID = " + intCourseSectionId.ToString() + " " +
                                                                                        "AND cat.GradeTermCode = " + intGradeTermCode.ToString() + " " +
                                                                                        "AND cat.TeacherNumber = " + intTeacherNumber.ToString() + " " +
                                                                                        "AND g.StuRefNum IN (" + strStuRefNumFilter + ") " +
                                                                                        "AND (ass.AssignmentDate <= '" + strReportDate + "' OR ass.AssignmentDate IS NULL) " +
                                                                                        "AND g.IsStudentStillInClass = 1 " +
                                                                                        "ORDER BY SortOrder ASC, AssignmentDateOrder ASC, AssignmentID ASC;");

                // Gives each assignment row the student's score text, note, percentage and blank,
                // missing and dropped flags.
                for (int j = 0; j < dtAssignments.Rows.Count; j++)
                {
                    long lngFilterStuRefNum = Convert.ToInt64(dtAssignments.Rows[j]["StuRefNum"]);
                    int intFilterCategoryId = Convert.ToInt32(dtAssignments.Rows[j]["CategoryID"]);
                    int intFilterAssignmentId = Convert.ToInt32(dtAssignments.Rows[j]["AssignmentID"]);
                    // AssignmentPoints is both the divisor of the percentage and the base of the
                    // half-credit score.
                    double dblOverallPointValue = Convert.ToDouble(dtAssignments.Rows[j]["AssignmentPoints"]);
                    // IsExtraCredit comes from the category, so every assignment in an
                    // extra-credit category is exempt from the missing and blank flags.
                    bool blnIsExtraCredit = Convert.ToBoolean(dtAssignments.Rows[j]["IsExtraCredit"]);

                    // Scores are matched on student, assignment and category. Without a match,
                    // score and note stay empty, all flags stay false and the percentage stays
                    // "0%".
                    DataRow[] drAssignmentInfo = dtSharedAssignmentStuInfo.Select("StuRefNum = " + lngFilterStuRefNum.ToString() + " AND " +
                                                                               "AssignmentId = " + intFilterAssignmentId.ToString() + " AND " +
                                                                               "CategoryId = " + intFilterCategoryId.ToString());

                    string strAssignmentStudentScore = "";
                    string strAssignmentStudentScoreDisplay = "";
                    string strAssignmentScoreNote = "";

                    bool blnBlankScore = false;
                    bool blnMissingScore = false;
                    bool blnIsDropped = false;

                    // "0%" is what shows when the student has no score row for the assignment;
                    // when a row exists, the steps below recompute or blank it.
                    string strAssignmentAvg = "0%";

                    if (drAssignmentInfo.Length != 0)
                    {
                        strAssignmentStudentScore = drAssignmentInfo[0]["Score"].ToString();
                        strAssignmentStudentScoreDisplay = drAssignmentInfo[0]["ScoreDisplay"].ToString();
                        strAssignmentScoreNote = drAssignmentInfo[0]["ScoreNote"].ToString();
                        if (strAssignmentScoreNote != "")
                        {
                            strAssignmentScoreNote = "*" + strAssignmentScoreNote;
                        }

                        // The dropped flag is copied as-is from the score row; this loop does not
                        // decide which assignments are dropped.
                        if (Convert.ToBoolean(drAssignmentInfo[0]["DroppedAssignment"]) == true)
                        {
                            blnIsDropped = true;
                        }

                        blnBlankScore = false;
                        blnMissingScore = false;

                        // Handles codes as in the category loop, with two differences. Numeric
                        // scores always use two decimals, so "8.5" becomes "8.50 = " on a
                        // points-based course. LI and MI can count for half the points.
                        switch (strAssignmentStudentScoreDisplay)
                        {
                            case "X": strAssignmentStudentScore = "0.0";
                                      strAssignmentStudentScoreDisplay = "X = ";
                                      break;
                            case "LX": strAssignmentStudentScore = "0.0";
                                       strAssignmentStudentScoreDisplay = "LX = ";
                                       if (blnIsExtraCredit == false)
                                       {
                                           blnMissingScore = true;
                                       }
                                       break;
                            case "LI": strAssignmentStudentScore = "0.0";
                                       // For clients where Is_MI_LI_Count_Half_Client holds, LI
                                       // (and MI below) score half the points instead of 0: a
                                       // 20-point assignment gets "10.0", which then yields 50%.
                                       // The display still shows the code, and the missing flag is
                                       // still set unless the category is extra credit.
                                       if (Lic_Specs.Is_MI_LI_Count_Half_Client(lngClientNum) == true)
                                       {
                                           strAssignmentStudentScore = (0.50 * dblOverallPointValue).ToString("N1");
                                       }
                                       strAssignmentStudentScoreDisplay = "LI = ";
                                       if (blnIsExtraCredit == false)
                                       {
                                           blnMissingScore = true;
                                       }
                                       break;
                            case "M": strAssignmentStudentScore = "0.0";
                                      strAssignmentStudentScoreDisplay = "M = ";
                                      if (blnIsExtraCredit == false)
                                      {
                                          blnMissingScore = true;
                                      }
                                      break;
                            case "MI": strAssignmentStudentScore = "0.0";
                                       if (Lic_Specs.Is_MI_LI_Count_Half_Client(lngClientNum) == true)
                                       {
                                           strAssignmentStudentScore = (0.50 * dblOverallPointValue).ToString("N1");
                                       }
                                       strAssignmentStudentScoreDisplay = "MI = ";
                                       if (blnIsExtraCredit == false)
                                       {
                                           blnMissingScore = true;
                                       }
                                       break;
                            case "HI": strAssignmentStudentScore = "0.0";
                                       strAssignmentStudentScoreDisplay = "HI = ";
                                       break;
                            case "P": strAssignmentStudentScore = "0.0";
                                      strAssignmentStudentScoreDisplay = "P = ";
                                      break;
                            case "I": strAssignmentStudentScore = "0.0";
                                      strAssignmentStudentScoreDisplay = "I = ";
                                      break;
                            case "MT": strAssignmentStudentScore = "0.0";
                                       strAssignmentStudentScoreDisplay = "MT = ";
                                       break;
                            case "A": strAssignmentStudentScore = "0.0";
                                      strAssignmentStudentScoreDisplay = "A = ";
                                      break;
                            case "C": strAssignmentStudentScore = "0.0";
                                      strAssignmentStudentScoreDisplay = "C = ";
                                      break;
                            case "E": strAssignmentStudentScore = "0.0";
                                      strAssignmentStudentScoreDisplay = "E = ";
                                      break;
                            case "N": strAssignmentStudentScore = "0.0";
                                      strAssignmentStudentScoreDisplay = "N = ";
                                      break;
                            // An empty display leaves the score empty too, so the percentage step
                            // below is skipped and the blank-percentage check then clears the "0%"
                            // default.
                            case "": strAssignmentStudentScoreDisplay = "";
                                     if (blnIsExtraCredit == false)
                                     {
                                         blnBlankScore = true;
                                     }
                                     break;
                            default: if (blnGradeScaleBased == true)
                                     {
                                        // Scale-based courses show the bare number; points-based
                                        // courses add " = " so the percentage can follow it in the
                                        // output.
                                        strAssignmentStudentScoreDisplay = Convert.ToDouble(strAssignmentStudentScore).ToString("N2");
                                     }
                                     else
                                     {
                                        strAssignmentStudentScoreDisplay = Convert.ToDouble(strAssignmentStudentScore).ToString("N2") + " = ";
                                     }
                                     break;
                        }

                        double dblAssignmentAvg = 0;
                        // A percentage is computed only when points are above 0 and a score
                        // exists: score divided by points, times 100. For example, 17 of 20 gives
                        // 85, shown as "85%". Zero-point assignments keep the "0%" default, which
                        // avoids a division by zero. Scale-based courses show no percentage.
                        if (dblOverallPointValue > 0 && strAssignmentStudentScore != "")
                        {
                            if (blnGradeScaleBased == true)
                            {
                                strAssignmentAvg = "";
                            }
                            else
                            {
                                dblAssignmentAvg = (Convert.ToDouble(strAssignmentStudentScore) / dblOverallPointValue) * 100.00;

                                // For client number 1253 in years before 2021, a percentage under
                                // 50 is raised to 50: 6 of 20 computes 30 and shows "50%". Only
                                // the displayed percentage changes here, not the score text.
                                if (lngClientNum == 1253 && shtYear < 2021 && dblAssignmentAvg < 50)
                                {
                                    dblAssignmentAvg = 50.00;
                                }

                                // N0 rounds to a whole number in the current culture's format, so
                                // 85.4 shows as "85%".
                                strAssignmentAvg = dblAssignmentAvg.ToString("N0") + "%";
                            }
                        }

                        if (strAssignmentStudentScoreDisplay == "LX = " ||
                            strAssignmentStudentScoreDisplay == "X = " ||
                            strAssignmentStudentScoreDisplay == "M = " ||
                            strAssignmentStudentScoreDisplay == "" ||
                            strAssignmentStudentScoreDisplay == "HI = " ||
                            strAssignmentStudentScoreDisplay == "P = " ||
                            strAssignmentStudentScoreDisplay == "I = ")
                        {
                            strAssignmentAvg = "";
                        }
                    }

                    dtAssignments.Rows[j]["AssignmentScore"] = strAssignmentStudentScoreDisplay;
                    dtAssignments.Rows[j]["ScoreNote"] = HttpUtility.HtmlEncode(strAssignmentScoreNote);
                    
                    // AssignmentAverage receives the computed, floored or blanked text; a course
                    // with percentages switched off then clears it just below.
                    dtAssignments.Rows[j]["AssignmentAverage"] = strAssignmentAvg;

                    // Like the category flags, these land in text columns created from 'False'
                    // literals and become "True" or "False", the form the counting filters expect.
                    dtAssignments.Rows[j]["BlankScore"] = blnBlankScore;
                    dtAssignments.Rows[j]["MissingScore"] = blnMissingScore;
                    dtAssignments.Rows[j]["DroppedAssignment"] = blnIsDropped;

                    // The same per-course percentage switch as for categories, applied to the
                    // assignment percentage only.
                    if (Lic_Specs.IsShowPercentagesClient(intCourseNumber, shtLicNum) == false)
                    {
                        dtAssignments.Rows[j]["AssignmentAverage"] = "";
                    }
                }

                // Appends this course's assignments to the accumulated table, which becomes table
                // 3 of the DataSet.
                dtAssignment_Information.Merge(dtAssignments);
            }
        }
        else
        {
            // Consolidated mode gathers the same data but recalculates and details one
            // student-course row at a time, and a distinct student list becomes the top table. The
            // three filters are built exactly as in per-course mode; the grades filter is
            // strFilter_FindStudents.
            string strFilter_FindStudents = "";
            string strFilter_Standards_Students = "";
            string strFilter_Result_Information = "";

            for (int i = 0; i < dtCourseStudents.Rows.Count; i++)
            {
                int intCourseNumber = Convert.ToInt32(dtCourseStudents.Rows[i]["CourseNumber"]);
                int intCourseSectionId = Convert.ToInt32(dtCourseStudents.Rows[i]["CourseSectionID"]);
                int intGradeTermCode = Convert.ToInt32(dtCourseStudents.Rows[i]["GradeTermCode"]);
                long lngStuRefNum = Convert.ToInt64(dtCourseStudents.Rows[i]["StuRefNum"]);

                // Each selected row adds one four-key group on the gc and g aliases, so only the
                // exact selected student and course pairs are returned.
                strFilter_FindStudents = strFilter_FindStudents +
                                         "(gc.CourseNumber = " + intCourseNumber.ToString() + " AND " +
                                         "gc.SectionID = " + intCourseSectionId.ToString() + " AND " +
                                         "gc.GradeTermCode = " + intGradeTermCode.ToString() + " AND " +
                                         "g.StuRefNum = " + lngStuRefNum.ToString() + ") OR ";

                // The year split matches the per-course branch. From 2019 the competency filters
                // also test GradeTermCode; before 2019 they match on course, section and student
                // only.
                if (intSchoolYear >= 2019)
                {
                    strFilter_Standards_Students = strFilter_Standards_Students +
                                                                                  "(br.CourseNumber = " + intCourseNumber.ToString() + " AND " +
                                                                                  "br.SectionID = " + intCourseSectionId.ToString() + " AND " +
                                                                                  "br.GradeTermCode = " + intGradeTermCode.ToString() + " AND " +
                                                                                  "br.StuRefNum = " + lngStuRefNum.ToString() + ") OR ";

                    strFilter_Result_Information = strFilter_Result_Information +
                                                   "(CourseNumber = " + intCourseNumber.ToString() + " AND " +
                                                   "SectionID = " + intCourseSectionId.ToString() + " AND " +
                                                   "GradeTermCode = " + intGradeTermCode.ToString() + ") OR ";
                }
                else
                {
                    strFilter_Standards_Students = strFilter_Standards_Students +
                                                   "(br.CourseNumber = " + intCourseNumber.ToString() + " AND " +
                                                   "br.SectionID = " + intCourseSectionId.ToString() + " AND " +
                                                   "br.StuRefNum = " + lngStuRefNum.ToString() + ") OR ";

                    strFilter_Result_Information = strFilter_Result_Information +
                                                   "(CourseNumber = " + intCourseNumber.ToString() + " AND " +
                                                   "SectionID = " + intCourseSectionId.ToString() + ") OR ";
                }
            }

            // The formative-assessment loading here follows the per-course branch step for step
            // and produces the same five standards tables from the same queries and filters.
            if (cb_formative_assessment.Checked)
            {
                strFilter_Standards_Students = strFilter_Standards_Students.Remove(strFilter_Standards_Students.Length - 3, 3);

                strFilter_Result_Information = strFilter_Result_Information.Remove(strFilter_Result_Information.Length - 3, 3);

                DataTable dtStandards_Students = new DataTable();

                // The standards query has the same two year variants as above, with CategoryID 0
                // marking a free-standing standard.
                if (intSchoolYear >= 2019)
                {
                    dtStandards_Students = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT " +
                                                                                              "br.StuRefNum , " +
                                                                                              "br.CourseNumber , " +
                                                                                              "br.SectionID , " +
                                                                                              "br.GradeTermCode , " +
                                                                                              "br.SubjectAreaID , " +
                                                                                              "br.StandardID , " +
                                                                                              "s.Name AS StandardName , " +
                                                                                              "IFNULL(s.CategoryID, 0) AS CategoryID " +
                                                                                              "FROM " + strTableName_BenchmarkResults + " br " +
                                                                                              "JOIN " + strTableName_StandardsDefs + " s " +
                                                                                              "ON br.CourseNumber = s.CourseNumber " +
                                                                                              "AND br.SectionID = s.SectionID " +
                                                                                              "AND br.GradeTermCode = s.GradeTermCode " +
                                                                                              "AND br.SubjectAreaID = s.SubjectAreaID " +
                                                                                              "AND br.StandardID = s.ID " +
                                                                                              "WHERE (" + strFilter_Standards_Students + ");");

                    // The same clone-then-retype step. It works only because the clone has no rows
                    // yet, and ImportRow then converts the values into the Int16 and Int32 key
                    // columns.
                    DataTable dtStandards_Students_Preload = dtStandards_Students.Clone();

                    dtStandards_Students_Preload.Columns["CourseNumber"].DataType = typeof(System.Int16);
                    dtStandards_Students_Preload.Columns["SectionID"].DataType = typeof(System.Int16);
                    dtStandards_Students_Preload.Columns["GradeTermCode"].DataType = typeof(System.Int16);
                    dtStandards_Students_Preload.Columns["CategoryID"].DataType = typeof(System.Int32);

                    foreach (DataRow dr in dtStandards_Students.Rows)
                    {
                        dtStandards_Students_Preload.ImportRow(dr);
                    }

                    dtStandards_Students = dtStandards_Students_Preload;
                }
                else
                {
                    dtStandards_Students = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT " +
                                                                                                    "br.StuRefNum , " +
                                                                                                    "br.CourseNumber , " +
                                                                                                    "br.SectionID , " +
                                                                                                    "br.SubjectAreaID , " +
                                                                                                    "br.StandardID , " +
                                                                                                    "s.Name AS StandardName , " +
                                                                                                    "0 AS CategoryID " +
                                                                                                    "FROM " + strTableName_BenchmarkResults + " br " +
                                                                                                    "JOIN " + strTableName_StandardsDefs + " s " +
                                                                                                    "ON br.CourseNumber = s.CourseNumber " +
                                                                                                    "AND br.SectionID = s.SectionID " +
                                                                                                    "AND br.SubjectAreaID = s.SubjectAreaID " +
                                                                                                    "AND br.StandardID = s.ID " +
                                                                                                    "WHERE (" + strFilter_Standards_Students + ");");

                    DataTable dtStandards_Students_Preload = dtStandards_Students.Clone();

                    dtStandards_Students_Preload.Columns["CourseNumber"].DataType = typeof(System.Int16);
                    dtStandards_Students_Preload.Columns["SectionID"].DataType = typeof(System.Int16);
                    dtStandards_Students_Preload.Columns["CategoryID"].DataType = typeof(System.Int32);

                    foreach (DataRow dr in dtStandards_Students.Rows)
                    {
                        dtStandards_Students_Preload.ImportRow(dr);
                    }

                    dtStandards_Students = dtStandards_Students_Preload;
                }

                // Keeps only standards without a category for the standards list, which becomes
                // table 6 of the DataSet.
                dtListStandards = new DataView(dtStandards_Students) { RowFilter = "CategoryID = 0" }.ToTable();

                DataTable dtBenchmarks_Students = new DataTable();

                if (intSchoolYear >= 2019)
                {
                    // The same benchmark query, with its calculation label, LEFT JOIN to
                    // assessment results and empty placeholder columns for the result lookup.
                    dtBenchmarks_Students = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT " +
                                                                                          "br.StuRefNum , " +
                                                                                          "br.CourseNumber , " +
                                                                                          "br.SectionID , " +
                                                                                          "br.GradeTermCode , " +
                                                                                          "br.SubjectAreaID , " +
                                                                                          "br.StandardID , " +
                                                                                          "br.BenchmarkID , " +
                                                                                          "b.Name AS BenchmarkName , " +
                                                                                          "IFNULL(b.CategoryID, 0) AS CategoryID , " +
                                                                                          "IFNULL(b.AssignmentID, 0) AS AssignmentID , " +
                                                                                          "b.AssessmentCalculationType , " +
                                                                                          "CONCAT(" +
                                                                                          "(CASE WHEN b.AssessmentCalculationType = 0 THEN 'None' " +
                                                                                          "WHEN b.AssessmentCalculationType = 1 THEN 'Assignment Score'  " +
                                                                                          "WHEN b.AssessmentCalculationType = 2 THEN 'Benchmark Result' END), " +
                                                                                          "' - ',  " +
                                                                                          "(CASE WHEN b.CalculateOption = 1 THEN CONCAT('High Scores (', b.HighScoresToUse, ')') " +
                                                                                          "WHEN b.CalculateOption = 2 THEN CONCAT('Most Recent Scores (', b.RecentScores, ')') " +
                                                                                          "WHEN b.CalculateOption = 3 THEN CONCAT('Decaying Average (', b.DecayingAverage, '%)') " +
                                                                                          "WHEN b.CalculateOption = 4 THEN CONCAT('Proficiency Target (', b.ProficiencyTargetNumber, ')') END)) AS AssessmentCalculation , " +
                                                                                          "IFNULL(ar.CalculatedResultID, 0) AS CalculatedResultID , " +
                                                                                          "'' AS CalculatedResultName , " +
                                                                                          "'' AS CalculatedResultColor , " +
                                                                                          "'' AS CalculatedResultNameDescription " +
                                                                                          "FROM " + strTableName_BenchmarkResults + " br " +
                                                                                          "JOIN " + strTableName_BenchmarksDefs + " b " +
                                                                                          "ON br.CourseNumber = b.CourseNumber " +
                                                                                          "AND br.SectionID = b.SectionID " +
                                                                                          "AND br.GradeTermCode = b.GradeTermCode " +
                                                                                          "AND br.SubjectAreaID = b.SubjectAreaID " +
                                                                                          "AND br.StandardID = b.StandardID " +
                                                                                          "AND br.BenchmarkID = b.ID " +
                                                                                          "LEFT JOIN " + strTableName_AssessmentResults + " ar " +
                                                                                          "ON ar.CourseNumber = br.CourseNumber " +
                                                                                          "AND ar.SectionID = br.SectionID " +
                                                                                          "AND ar.GradeTermCode = br.GradeTermCode " +
                                                                                          "AND ar.SubjectAreaID = br.SubjectAreaID " +
                                                                                          "AND ar.StandardID = br.StandardID " +
                                                                                          "AND ar.BenchmarkID = br.BenchmarkID " +
                                                                                          "AND ar.StuRefNum = br.StuRefNum " +
                                                                                          "WHERE (" + strFilter_Standards_Students + ");");

                    DataTable dtBenchmarks_Students_Preload = dtBenchmarks_Students.Clone();

                    dtBenchmarks_Students_Preload.Columns["CourseNumber"].DataType = typeof(System.Int16);
                    dtBenchmarks_Students_Preload.Columns["SectionID"].DataType = typeof(System.Int16);
                    dtBenchmarks_Students_Preload.Columns["GradeTermCode"].DataType = typeof(System.Int16);
                    dtBenchmarks_Students_Preload.Columns["CategoryID"].DataType = typeof(System.Int32);
                    dtBenchmarks_Students_Preload.Columns["AssignmentID"].DataType = typeof(System.Int32);

                    foreach (DataRow dr in dtBenchmarks_Students.Rows)
                    {
                        dtBenchmarks_Students_Preload.ImportRow(dr);
                    }

                    dtBenchmarks_Students = dtBenchmarks_Students_Preload;
                }
                else
                {
                    // The pre-2019 benchmark query again, with constant zero category and
                    // assignment IDs.
                    dtBenchmarks_Students = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT " +
                                                                                          "br.StuRefNum , " +
                                                                                          "br.CourseNumber , " +
                                                                                          "br.SectionID , " +
                                                                                          "br.SubjectAreaID , " +
                                                                                          "br.StandardID , " +
                                                                                          "br.BenchmarkID , " +
                                                                                          "b.Name AS BenchmarkName , " +
                                                                                          "0 AS CategoryID , " +
                                                                                          "0 AS AssignmentID " +
                                                                                          "FROM " + strTableName_BenchmarkResults + " br " +
                                                                                          "JOIN " + strTableName_BenchmarksDefs + " b " +
                                                                                          "ON br.CourseNumber = b.CourseNumber " +
                                                                                          "AND br.SectionID = b.SectionID " +
                                                                                          "AND br.SubjectAreaID = b.SubjectAreaID " +
                                                                                          "AND br.StandardID = b.StandardID " +
                                                                                          "AND br.BenchmarkID = b.ID " +
                                                                                          "WHERE (" + strFilter_Standards_Students + ");");

                    DataTable dtBenchmarks_Students_Preload = dtBenchmarks_Students.Clone();

                    dtBenchmarks_Students_Preload.Columns["CourseNumber"].DataType = typeof(System.Int16);
                    dtBenchmarks_Students_Preload.Columns["SectionID"].DataType = typeof(System.Int16);
                    dtBenchmarks_Students_Preload.Columns["CategoryID"].DataType = typeof(System.Int32);
                    dtBenchmarks_Students_Preload.Columns["AssignmentID"].DataType = typeof(System.Int32);

                    foreach (DataRow dr in dtBenchmarks_Students.Rows)
                    {
                        dtBenchmarks_Students_Preload.ImportRow(dr);
                    }

                    dtBenchmarks_Students = dtBenchmarks_Students_Preload;
                }

                // Splits benchmarks by whether both IDs are 0 or both are non-zero. A benchmark
                // with only one ID set lands in neither table, exactly as in per-course mode.
                dtListStandards_Students = new DataView(dtBenchmarks_Students) { RowFilter = "CategoryID = 0 AND AssignmentID = 0" }.ToTable();
                dtCategory_Standards = new DataView(dtBenchmarks_Students) { RowFilter = "CategoryID <> 0 AND AssignmentID <> 0" }.ToTable();

                DataTable dtAssessments_Students = new DataTable();

                if (intSchoolYear >= 2019)
                {
                    // The same assessment query: one row per assessment a student has a result
                    // for, ordered by AssessmentID.
                    dtAssessments_Students = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT " +
                                                                                  "br.StuRefNum , " +
                                                                                  "br.CourseNumber , " +
                                                                                  "br.SectionID , " +
                                                                                  "br.GradeTermCode , " +
                                                                                  "br.SubjectAreaID , " +
                                                                                  "br.StandardID , " +
                                                                                  "br.BenchmarkGroupID , " +
                                                                                  "br.BenchmarkID , " +
                                                                                  "br.AssessmentID , " +
                                                                                  "br.ResultID , " +
                                                                                  "CONCAT('*', br.ScoreNote) AS ScoreNote , " +
                                                                                  "ass.Name AS AssessmentName , " +
                                                                                  "ass.AssessmentDesc , " +
                                                                                  "DATE_FORMAT(ass.AssessmentDate, '%m/%d/%Y') AS AssessmentDate , " +
                                                                                  "IFNULL(b.CategoryID, 0) AS CategoryID , " +
                                                                                  "IFNULL(b.AssignmentID, 0) AS AssignmentID " +
                                                                                  "FROM " + strTableName_BenchmarkResults + " br " +
                                                                                  "JOIN " + strTableName_BenchmarksDefs + " b " +
                                                                                  "ON br.CourseNumber = b.CourseNumber " +
                                                                                  "AND br.SectionID = b.SectionID " +
                                                                                  "AND br.GradeTermCode = b.GradeTermCode " +
                                                                                  "AND br.SubjectAreaID = b.SubjectAreaID " +
                                                                                  "AND br.StandardID = b.StandardID " +
                                                                                  "AND br.BenchmarkID = b.ID " +
                                                                                  "JOIN " + strTableName_Assessments + " ass " +
                                                                                  "ON br.CourseNumber = ass.CourseNumber " +
                                                                                  "AND br.SectionID = ass.SectionID " +
                                                                                  "AND br.GradeTermCode = ass.GradeTermCode " +
                                                                                  "AND br.SubjectAreaID = ass.SubjectAreaID " +
                                                                                  "AND br.StandardID = ass.StandardID " +
                                                                                  "AND br.BenchmarkID = ass.BenchmarkID " +
                                                                                  "AND br.AssessmentID = ass.AssessmentID " +
                                                                                  "WHERE (" + strFilter_Standards_Students + ") " +
                                                                                  "ORDER BY br.AssessmentID;");

                    DataTable dtAssessments_Students_Preload = dtAssessments_Students.Clone();

                    dtAssessments_Students_Preload.Columns["CourseNumber"].DataType = typeof(System.Int16);
                    dtAssessments_Students_Preload.Columns["SectionID"].DataType = typeof(System.Int16);
                    dtAssessments_Students_Preload.Columns["GradeTermCode"].DataType = typeof(System.Int16);
                    dtAssessments_Students_Preload.Columns["CategoryID"].DataType = typeof(System.Int32);
                    dtAssessments_Students_Preload.Columns["AssignmentID"].DataType = typeof(System.Int32);

                    foreach (DataRow dr in dtAssessments_Students.Rows)
                    {
                        dtAssessments_Students_Preload.ImportRow(dr);
                    }

                    dtAssessments_Students = dtAssessments_Students_Preload;
                }
                else
                {
                    // The pre-2019 assessments again report GradeTermCode, CategoryID and
                    // AssignmentID as the constant 0, to line up with the pre-2019 definitions.
                    dtAssessments_Students = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT " +
                                                                                  "br.StuRefNum , " +
                                                                                  "br.CourseNumber , " +
                                                                                  "br.SectionID , " +
                                                                                  "0 AS GradeTermCode , " +
                                                                                  "br.SubjectAreaID , " +
                                                                                  "br.StandardID , " +
                                                                                  "br.BenchmarkGroupID , " +
                                                                                  "br.BenchmarkID , " +
                                                                                  "br.AssessmentID , " +
                                                                                  "br.ResultID , " +
                                                                                  "CONCAT('*', br.ScoreNote) AS ScoreNote , " +
                                                                                  "ass.Name AS AssessmentName , " +
                                                                                  "ass.AssessmentDesc , " +
                                                                                  "DATE_FORMAT(ass.AssessmentDate, '%m/%d/%Y') AS AssessmentDate , " +
                                                                                  "0 AS CategoryID , " +
                                                                                  "0 AS AssignmentID " +
                                                                                  "FROM " + strTableName_BenchmarkResults + " br " +
                                                                                  "JOIN " + strTableName_BenchmarksDefs + " b " +
                                                                                  "ON br.CourseNumber = b.CourseNumber " +
                                                                                  "AND br.SectionID = b.SectionID " +
                                                                                  "AND br.SubjectAreaID = b.SubjectAreaID " +
                                                                                  "AND br.StandardID = b.StandardID " +
                                                                                  "AND br.BenchmarkID = b.ID " +
                                                                                  "JOIN " + strTableName_Assessments + " ass " +
                                                                                  "ON br.CourseNumber = ass.CourseNumber " +
                                                                                  "AND br.SectionID = ass.SectionID " +
                                                                                  "AND br.SubjectAreaID = ass.SubjectAreaID " +
                                                                                  "AND br.StandardID = ass.StandardID " +
                                                                                  "AND br.BenchmarkID = ass.BenchmarkID " +
                                                                                  "AND br.AssessmentID = ass.AssessmentID " +
                                                                                  "WHERE (" + strFilter_Standards_Students + ") " +
                                                                                  "ORDER BY br.AssessmentID;");

                    DataTable dtAssessments_Students_Preload = dtAssessments_Students.Clone();

                    dtAssessments_Students_Preload.Columns["CourseNumber"].DataType = typeof(System.Int16);
                    dtAssessments_Students_Preload.Columns["SectionID"].DataType = typeof(System.Int16);
                    dtAssessments_Students_Preload.Columns["GradeTermCode"].DataType = typeof(System.Int16);
                    dtAssessments_Students_Preload.Columns["CategoryID"].DataType = typeof(System.Int32);
                    dtAssessments_Students_Preload.Columns["AssignmentID"].DataType = typeof(System.Int32);

                    foreach (DataRow dr in dtAssessments_Students.Rows)
                    {
                        dtAssessments_Students_Preload.ImportRow(dr);
                    }

                    dtAssessments_Students = dtAssessments_Students_Preload;
                }

                // Adds the same four text result columns before the lookup loops.
                DataColumn dc = new DataColumn();
                dc = new DataColumn();

                dc.DataType = System.Type.GetType("System.String");
                dc.ColumnName = "ResultName";
                dtAssessments_Students.Columns.Add(dc);

                dc = new DataColumn();
                dc.DataType = System.Type.GetType("System.String");
                dc.ColumnName = "ResultCutoff";
                dtAssessments_Students.Columns.Add(dc);

                dc = new DataColumn();
                dc.DataType = System.Type.GetType("System.String");
                dc.ColumnName = "ResultColor";
                dtAssessments_Students.Columns.Add(dc);

                dc = new DataColumn();
                dc.DataType = System.Type.GetType("System.String");
                dc.ColumnName = "ResultNameDescription";
                dtAssessments_Students.Columns.Add(dc);

                string strResultFilter = "";
                DataTable dtResults = new DataTable();

                if (intSchoolYear >= 2019)
                {
                    // The same result-definition query keyed by course, section and term, with
                    // Yes/No display helpers.
                    strResultFilter = "SELECT CourseNumber , SectionID , GradeTermCode , SubjectAreaID , ID , Name , Description , Cutoff , ResultColor , Value , (CASE WHEN IsNotUsedInCalculation = 1 THEN '' ELSE Value END) AS ValueDisplay , IsProficiencyTarget , (CASE WHEN IsProficiencyTarget = 1 THEN 'Yes' ELSE 'No' END) AS IsProficiencyTargetDisplay , IsNotUsedInCalculation , (CASE WHEN IsNotUsedInCalculation = 1 THEN 'Yes' ELSE 'No' END) AS IsNotUsedInCalculationDisplay FROM " + strTableName_ResultsDefs + " WHERE (" + strFilter_Result_Information + ");";
                    dtResults = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strResultFilter);
                }
                else
                {
                    // Pre-2019 definitions return GradeTermCode as 0, matching the constant 0 in
                    // the pre-2019 assessment rows.
                    strResultFilter = "SELECT CourseNumber , SectionID , 0 AS GradeTermCode , SubjectAreaID , ID , Name , Description , Cutoff , ResultColor , 0 AS Value , 0 AS IsProficiencyTarget , 'No' AS IsProficiencyTargetDisplay FROM " + strTableName_ResultsDefs + " WHERE (" + strFilter_Result_Information + ");";
                    dtResults = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strResultFilter);
                }

                // Resolves ResultID for each assessment, using the session's CBGResultDisplay
                // choice of Value, Name or nothing.
                for (int i = 0; i < dtAssessments_Students.Rows.Count; i++)
                {
                    int intCourseNumber = Convert.ToInt32(dtAssessments_Students.Rows[i]["CourseNumber"]);
                    int intCourseSectionId = Convert.ToInt32(dtAssessments_Students.Rows[i]["SectionID"]);
                    int intGradeTermCode = Convert.ToInt32(dtAssessments_Students.Rows[i]["GradeTermCode"]);

                    // Rows without a recorded result (ResultID 0 or less) get "#FFFFFF" in
                    // ResultName instead of a lookup.
                    if (Convert.ToInt16(dtAssessments_Students.Rows[i]["ResultID"].ToString()) > 0)
                    {
                        DataRow[] drResult = dtResults.Select("CourseNumber = " + intCourseNumber.ToString() + " AND " +
                                                              "SectionID = " + intCourseSectionId.ToString() + " AND " +
                                                              "GradeTermCode = " + intGradeTermCode.ToString() + " AND " +
                                                              "ID = " + dtAssessments_Students.Rows[i]["ResultID"].ToString());
                        if (drResult.Length == 0)
                        {
                            continue;
                        }

                        dtAssessments_Students.Rows[i]["ResultName"] = drResult[0]["ResultColor"].ToString();

                        // The display choice is read from session for every row that has a match;
                        // values outside 0 to 2 leave the description as DBNull.
                        int intDisplayResult = Convert.ToInt32(Session["CBGResultDisplay"]);

                        switch (intDisplayResult)
                        {
                            case 0: dtAssessments_Students.Rows[i]["ResultNameDescription"] = drResult[0]["Value"].ToString();
                                    break;
                            case 1: dtAssessments_Students.Rows[i]["ResultNameDescription"] = drResult[0]["Name"].ToString();
                                    break;
                            case 2: dtAssessments_Students.Rows[i]["ResultNameDescription"] = "";
                                    break;
                        }
                    }
                    else
                    {
                        dtAssessments_Students.Rows[i]["ResultName"] = "#FFFFFF";
                    }
                }

                // Fills the calculated result of each free-standing benchmark from its
                // CalculatedResultID.
                for (int i = 0; i < dtListStandards_Students.Rows.Count; i++)
                {
                    int intCourseNumber = Convert.ToInt32(dtListStandards_Students.Rows[i]["CourseNumber"]);
                    int intCourseSectionId = Convert.ToInt32(dtListStandards_Students.Rows[i]["SectionID"]);
                    int intGradeTermCode = Convert.ToInt32(dtListStandards_Students.Rows[i]["GradeTermCode"]);

                    if (Convert.ToInt16(dtListStandards_Students.Rows[i]["CalculatedResultID"].ToString()) > 0)
                    {
                        DataRow[] drResult = dtResults.Select("CourseNumber = " + intCourseNumber.ToString() + " AND " +
                                                              "SectionID = " + intCourseSectionId.ToString() + " AND " +
                                                              "GradeTermCode = " + intGradeTermCode.ToString() + " AND " +
                                                              "ID = " + dtListStandards_Students.Rows[i]["CalculatedResultID"].ToString());
                        if (drResult.Length == 0)
                        {
                            continue;
                        }

                        dtListStandards_Students.Rows[i]["CalculatedResultName"] = drResult[0]["ResultColor"].ToString();

                        int intDisplayResult = Convert.ToInt32(Session["CBGResultDisplay"]);

                        switch (intDisplayResult)
                        {
                            case 0: dtListStandards_Students.Rows[i]["CalculatedResultNameDescription"] = drResult[0]["Value"].ToString();
                                    break;
                            case 1: dtListStandards_Students.Rows[i]["CalculatedResultNameDescription"] = drResult[0]["Name"].ToString();
                                    break;
                            case 2: dtListStandards_Students.Rows[i]["CalculatedResultNameDescription"] = "";
                                    break;
                        }
                    }
                    else
                    {
                        dtListStandards_Students.Rows[i]["CalculatedResultName"] = "#FFFFFF";
                    }
                }

                // Fills the calculated result of each category-linked benchmark, converting the ID
                // from the object directly.
                for (int i = 0; i < dtCategory_Standards.Rows.Count; i++)
                {
                    int intCourseNumber = Convert.ToInt32(dtCategory_Standards.Rows[i]["CourseNumber"]);
                    int intCourseSectionId = Convert.ToInt32(dtCategory_Standards.Rows[i]["SectionID"]);
                    int intGradeTermCode = Convert.ToInt32(dtCategory_Standards.Rows[i]["GradeTermCode"]);

                    if (Convert.ToInt16(dtCategory_Standards.Rows[i]["CalculatedResultID"]) > 0)
                    {
                        DataRow[] drResult = dtResults.Select("CourseNumber = " + intCourseNumber.ToString() + " AND " +
                                                              "SectionID = " + intCourseSectionId.ToString() + " AND " +
                                                              "GradeTermCode = " + intGradeTermCode.ToString() + " AND " +
                                                              "ID = " + dtCategory_Standards.Rows[i]["CalculatedResultID"].ToString());
                        if (drResult.Length == 0)
                        {
                            continue;
                        }

                        dtCategory_Standards.Rows[i]["CalculatedResultName"] = drResult[0]["ResultColor"].ToString();

                        int intDisplayResult = Convert.ToInt32(Session["CBGResultDisplay"]);

                        switch (intDisplayResult)
                        {
                            case 0: dtCategory_Standards.Rows[i]["CalculatedResultNameDescription"] = drResult[0]["Value"].ToString();
                                    break;
                            case 1: dtCategory_Standards.Rows[i]["CalculatedResultNameDescription"] = drResult[0]["Name"].ToString();
                                    break;
                            case 2: dtCategory_Standards.Rows[i]["CalculatedResultNameDescription"] = "";
                                    break;
                        }
                    }
                    else
                    {
                        dtCategory_Standards.Rows[i]["CalculatedResultName"] = "#FFFFFF";
                    }
                }

                // The split comes after the lookups, so both result tables carry the filled result
                // columns.
                dtResultInfo = new DataView(dtAssessments_Students) { RowFilter = "CategoryID = 0 AND AssignmentID = 0" }.ToTable();
                dtAssignment_Standards = new DataView(dtAssessments_Students) { RowFilter = "CategoryID <> 0 AND AssignmentID <> 0" }.ToTable();
            }

            // Trims the trailing "OR " from the student filter before it is used in the grades
            // query.
            strFilter_FindStudents = strFilter_FindStudents.Remove(strFilter_FindStudents.Length - 3, 3);

            // Differs from the per-course grades query by also returning the course name,
            // calculation type and scale settings. This branch has no separate course table and
            // takes each course's settings from its grade row. Rows still follow the
            // apostrophe-insensitive name order.
            DataTable dtGradesInfo = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT " +
                                                                                  "c.CourseName , " +
                                                                                  "gc.GradeCalculationType , " +
                                                                                  "gc.IsGradeScaleBased , " +
                                                                                  "gc.GradeScaleMax , " +
                                                                                  "gc.CourseNumber , " +
                                                                                  "gc.SectionID , " +
                                                                                  "gc.TeacherNumber , " +
                                                                                  "gc.GradeTermCode , " +
                                                                                  "g.GradesID , " +
                                                                                  "st.StuRefNum , " +
                                                                                  "st.Grade , " +
                                                                                  "ta.Teacher AS AdvisorName , " +
                                                                                  "CONCAT(st.LastName, ', ', st.FirstName) AS StudentName , " +
                                                                                  "g.IsLockedExamGradeFinal , " +
                                                                                  "g.IsLockedYearGradeFinal , " +
                                                                                  "g.IsLockedQtr1GradeFinal , " +
                                                                                  "g.IsLockedQtr2GradeFinal , " +
                                                                                  "g.IsLockedQtr3GradeFinal , " +
                                                                                  "g.IsLockedQtr4GradeFinal , " +
                                                                                  "g.IsLockedSem1GradeFinal , " +
                                                                                  "g.IsLockedSem2GradeFinal , " +
                                                                                  "g.IsLockedTri1GradeFinal , " +
                                                                                  "g.IsLockedTri2GradeFinal , " +
                                                                                  "g.IsLockedTri3GradeFinal , " +
                                                                                  "g.IsLockedHex1GradeFinal , " +
                                                                                  "g.IsLockedHex2GradeFinal , " +
                                                                                  "g.IsLockedHex3GradeFinal , " +
                                                                                  "g.IsLockedHex4GradeFinal , " +
                                                                                  "g.IsLockedHex5GradeFinal , " +
                                                                                  "g.IsLockedHex6GradeFinal , " +
                                                                                  "g.ExamGradeCurrent , " +
                                                                                  "g.YearGradeCurrent , " +
                                                                                  "g.Qtr1GradeCurrent , " +
                                                                                  "g.Qtr2GradeCurrent , " +
                                                                                  "g.Qtr3GradeCurrent , " +
                                                                                  "g.Qtr4GradeCurrent , " +
                                                                                  "g.Sem1GradeCurrent , " +
                                                                                  "g.Sem2GradeCurrent , " +
                                                                                  "g.Tri1GradeCurrent , " +
                                                                                  "g.Tri2GradeCurrent , " +
                                                                                  "g.Tri3GradeCurrent , " +
                                                                                  "g.Hex1GradeCurrent , " +
                                                                                  "g.Hex2GradeCurrent , " +
                                                                                  "g.Hex3GradeCurrent , " +
                                                                                  "g.Hex4GradeCurrent , " +
                                                                                  "g.Hex5GradeCurrent , " +
                                                                                  "g.Hex6GradeCurrent , " +
                                                                                  "99 AS GradeNumber , " +
                                                                                  "'False' AS IsLocked , " +
                                                                                  "x.GradeTermCodeDescription , " +
                                                                                  "t.Teacher AS TeacherName " +
                                                                                  "FROM " + strTableName_Students + " st " +
                                                                                  "JOIN " + strTableName_Grades + " g " +
                                                                                  "ON st.StuRefNum = g.StuRefNum " +
                                                                                  "JOIN " + strTableName_Grade_Calc + " gc " +
                                                                                  "ON g.CourseNumber = gc.CourseNumber " +
                                                                                  "AND g.SectionID = gc.SectionID " +
                                                                                  "JOIN " + strTableName_Courses + " c " +
                                                                                  "ON c.CourseNum = gc.CourseNumber " +
                                                                                  "JOIN " + strTableName_GradeTermCodes + " x " +
                                                                                  "ON x.GradeTermCode = gc.GradeTermCode " +
                                                                                  "JOIN " + strTableName_Teachers + " t " +
                                                                                  "ON t.TeacherNumber = gc.TeacherNumber " +
                                                                                  "LEFT JOIN " + strTableName_Teachers + " ta " +
                                                                                  "ON st.HomeRoom = ta.TeacherNumber " +
                                                                                  "WHERE (" + strFilter_FindStudents + ") " +
                                                                                  "AND g.IsStudentStillInClass = 1 " +
                                                                                  "ORDER BY REPLACE(st.LastName, '''', ''), st.FirstName, st.MiddleName;");

            // Distinct (StudentName, StuRefNum) pairs form the top table in consolidated mode.
            // StuRefNum is the parent key of the "StuRefNum" relation, which is built without
            // constraints, so uniqueness is not enforced there.
            dtStudents_Filtered = GalmeNia.Common_thread_safe.SelectDistinct(dtGradesInfo, new string[] { "StudentName", "StuRefNum" });

            // The same term-to-column switch as in per-course mode picks each row's current grade
            // and lock flag.
            for (int i = 0; i < dtGradesInfo.Rows.Count; i++)
            {
                int intGradeTermCode = Convert.ToInt32(dtGradesInfo.Rows[i]["GradeTermCode"]);
                int intGradeNumber = 0;
                bool blnIsLocked = false;

                switch (intGradeTermCode)
                {
                    case 1:
                    case 17: intGradeNumber = Convert.ToInt32(dtGradesInfo.Rows[i]["YearGradeCurrent"]);
                        blnIsLocked = Convert.ToBoolean(dtGradesInfo.Rows[i]["IsLockedYearGradeFinal"]);
                        break;
                    case 2: intGradeNumber = Convert.ToInt32(dtGradesInfo.Rows[i]["Sem1GradeCurrent"]);
                        blnIsLocked = Convert.ToBoolean(dtGradesInfo.Rows[i]["IsLockedSem1GradeFinal"]);
                        break;
                    case 3: intGradeNumber = Convert.ToInt32(dtGradesInfo.Rows[i]["Sem2GradeCurrent"]);
                        blnIsLocked = Convert.ToBoolean(dtGradesInfo.Rows[i]["IsLockedSem2GradeFinal"]);
                        break;
                    case 4: intGradeNumber = Convert.ToInt32(dtGradesInfo.Rows[i]["Qtr1GradeCurrent"]);
                        blnIsLocked = Convert.ToBoolean(dtGradesInfo.Rows[i]["IsLockedQtr1GradeFinal"]);
                        break;
                    case 5: intGradeNumber = Convert.ToInt32(dtGradesInfo.Rows[i]["Qtr2GradeCurrent"]);
                        blnIsLocked = Convert.ToBoolean(dtGradesInfo.Rows[i]["IsLockedQtr2GradeFinal"]);
                        break;
                    case 6: intGradeNumber = Convert.ToInt32(dtGradesInfo.Rows[i]["Qtr3GradeCurrent"]);
                        blnIsLocked = Convert.ToBoolean(dtGradesInfo.Rows[i]["IsLockedQtr3GradeFinal"]);
                        break;
                    case 7: intGradeNumber = Convert.ToInt32(dtGradesInfo.Rows[i]["Qtr4GradeCurrent"]);
                        blnIsLocked = Convert.ToBoolean(dtGradesInfo.Rows[i]["IsLockedQtr4GradeFinal"]);
                        break;
                    case 8: intGradeNumber = Convert.ToInt32(dtGradesInfo.Rows[i]["Tri1GradeCurrent"]);
                        blnIsLocked = Convert.ToBoolean(dtGradesInfo.Rows[i]["IsLockedTri1GradeFinal"]);
                        break;
                    case 9: intGradeNumber = Convert.ToInt32(dtGradesInfo.Rows[i]["Tri2GradeCurrent"]);
                        blnIsLocked = Convert.ToBoolean(dtGradesInfo.Rows[i]["IsLockedTri2GradeFinal"]);
                        break;
                    case 10: intGradeNumber = Convert.ToInt32(dtGradesInfo.Rows[i]["Tri3GradeCurrent"]);
                        blnIsLocked = Convert.ToBoolean(dtGradesInfo.Rows[i]["IsLockedTri3GradeFinal"]);
                        break;
                    case 11: intGradeNumber = Convert.ToInt32(dtGradesInfo.Rows[i]["Hex1GradeCurrent"]);
                        blnIsLocked = Convert.ToBoolean(dtGradesInfo.Rows[i]["IsLockedHex1GradeFinal"]);
                        break;
                    case 12: intGradeNumber = Convert.ToInt32(dtGradesInfo.Rows[i]["Hex2GradeCurrent"]);
                        blnIsLocked = Convert.ToBoolean(dtGradesInfo.Rows[i]["IsLockedHex2GradeFinal"]);
                        break;
                    case 13: intGradeNumber = Convert.ToInt32(dtGradesInfo.Rows[i]["Hex3GradeCurrent"]);
                        blnIsLocked = Convert.ToBoolean(dtGradesInfo.Rows[i]["IsLockedHex3GradeFinal"]);
                        break;
                    case 14: intGradeNumber = Convert.ToInt32(dtGradesInfo.Rows[i]["Hex4GradeCurrent"]);
                        blnIsLocked = Convert.ToBoolean(dtGradesInfo.Rows[i]["IsLockedHex4GradeFinal"]);
                        break;
                    case 15: intGradeNumber = Convert.ToInt32(dtGradesInfo.Rows[i]["Hex5GradeCurrent"]);
                        blnIsLocked = Convert.ToBoolean(dtGradesInfo.Rows[i]["IsLockedHex5GradeFinal"]);
                        break;
                    case 16: intGradeNumber = Convert.ToInt32(dtGradesInfo.Rows[i]["Hex6GradeCurrent"]);
                        blnIsLocked = Convert.ToBoolean(dtGradesInfo.Rows[i]["IsLockedHex6GradeFinal"]);
                        break;
                    default: intGradeNumber = Convert.ToInt32(dtGradesInfo.Rows[i]["ExamGradeCurrent"]);
                        blnIsLocked = Convert.ToBoolean(dtGradesInfo.Rows[i]["IsLockedExamGradeFinal"]);
                        break;
                }

                dtGradesInfo.Rows[i]["GradeNumber"] = intGradeNumber;
                dtGradesInfo.Rows[i]["IsLocked"] = blnIsLocked;
            }

            // Each grade row, one student in one course section and term, is recalculated on its
            // own: a single-row input table, its own score and cutoff loads, and its own category
            // and assignment queries. A student in five courses therefore triggers five
            // CalculateToDate calls.
            for (int i = 0; i < dtGradesInfo.Rows.Count; i++)
            {
                long lngStuRefNum = Convert.ToInt64(dtGradesInfo.Rows[i]["StuRefNum"]);
                string strStudentName = dtGradesInfo.Rows[i]["StudentName"].ToString();
                string strStudentGrade = dtGradesInfo.Rows[i]["Grade"].ToString();
                int intGradesId = Convert.ToInt32(dtGradesInfo.Rows[i]["GradesID"]);
                string strAdvisorName = dtGradesInfo.Rows[i]["AdvisorName"].ToString();
                int intGradeNumber = Convert.ToInt32(dtGradesInfo.Rows[i]["GradeNumber"]);
                bool blnIsLocked = Convert.ToBoolean(dtGradesInfo.Rows[i]["IsLocked"]);
                string strCourseName = dtGradesInfo.Rows[i]["CourseName"].ToString();
                int intCourseNumber = Convert.ToInt32(dtGradesInfo.Rows[i]["CourseNumber"]);
                int intCourseSectionId = Convert.ToInt32(dtGradesInfo.Rows[i]["SectionID"]);
                int intTeacherNumber = Convert.ToInt32(dtGradesInfo.Rows[i]["TeacherNumber"]);
                int intGradeTermCode = Convert.ToInt32(dtGradesInfo.Rows[i]["GradeTermCode"]);
                int intGradeCalculationType = Convert.ToInt32(dtGradesInfo.Rows[i]["GradeCalculationType"]);
                bool blnGradeScaleBased = Convert.ToBoolean(dtGradesInfo.Rows[i]["IsGradeScaleBased"]);
                double dblGradeScaleMax = Convert.ToDouble(dtGradesInfo.Rows[i]["GradeScaleMax"]);
                string strGradeTemmCodeDescription = dtGradesInfo.Rows[i]["GradeTermCodeDescription"].ToString();
                string strTeacherName = dtGradesInfo.Rows[i]["TeacherName"].ToString();

                // The input table has the same schema as in per-course mode, but holds exactly one
                // row per call.
                DataTable dtStudentCourseInfo = new DataTable();

                //Creation of a single simulated row to send to the calculate to date method
                DataColumn dcCourseInfo = new DataColumn();
                dcCourseInfo = new DataColumn();
                dcCourseInfo.DataType = System.Type.GetType("System.String");
                dcCourseInfo.ColumnName = "CourseName";
                dtStudentCourseInfo.Columns.Add(dcCourseInfo);

                dcCourseInfo = new DataColumn();
                dcCourseInfo.DataType = System.Type.GetType("System.Int16");
                dcCourseInfo.ColumnName = "CourseNumber";
                dtStudentCourseInfo.Columns.Add(dcCourseInfo);

                dcCourseInfo = new DataColumn();
                dcCourseInfo.DataType = System.Type.GetType("System.Int16");
                dcCourseInfo.ColumnName = "CourseSectionID";
                dtStudentCourseInfo.Columns.Add(dcCourseInfo);

                dcCourseInfo = new DataColumn();
                dcCourseInfo.DataType = System.Type.GetType("System.Int16");
                dcCourseInfo.ColumnName = "GradeTermCode";
                dtStudentCourseInfo.Columns.Add(dcCourseInfo);

                dcCourseInfo = new DataColumn();
                dcCourseInfo.DataType = System.Type.GetType("System.Int32");
                dcCourseInfo.ColumnName = "GradeCalculationType";
                dtStudentCourseInfo.Columns.Add(dcCourseInfo);

                dcCourseInfo = new DataColumn();
                dcCourseInfo.DataType = System.Type.GetType("System.Int32");
                dcCourseInfo.ColumnName = "StudentGrade";
                dtStudentCourseInfo.Columns.Add(dcCourseInfo);

                dcCourseInfo = new DataColumn();
                dcCourseInfo.DataType = System.Type.GetType("System.Int32");
                dcCourseInfo.ColumnName = "GradesID";
                dtStudentCourseInfo.Columns.Add(dcCourseInfo);

                dcCourseInfo = new DataColumn();
                dcCourseInfo.DataType = System.Type.GetType("System.Int64");
                dcCourseInfo.ColumnName = "StuRefNum";
                dtStudentCourseInfo.Columns.Add(dcCourseInfo);

                dcCourseInfo = new DataColumn();
                dcCourseInfo.DataType = System.Type.GetType("System.String");
                dcCourseInfo.ColumnName = "Student";
                dtStudentCourseInfo.Columns.Add(dcCourseInfo);

                dcCourseInfo = new DataColumn();
                dcCourseInfo.DataType = System.Type.GetType("System.String");
                dcCourseInfo.ColumnName = "Advisor";
                dtStudentCourseInfo.Columns.Add(dcCourseInfo);

                dcCourseInfo = new DataColumn();
                dcCourseInfo.DataType = System.Type.GetType("System.String");
                dcCourseInfo.ColumnName = "PercentageDisplay";
                dtStudentCourseInfo.Columns.Add(dcCourseInfo);

                dcCourseInfo = new DataColumn();
                dcCourseInfo.DataType = System.Type.GetType("System.Double");
                dcCourseInfo.ColumnName = "Percentage";
                dtStudentCourseInfo.Columns.Add(dcCourseInfo);

                dcCourseInfo = new DataColumn();
                dcCourseInfo.DataType = System.Type.GetType("System.Int32");
                dcCourseInfo.ColumnName = "Grade";
                dtStudentCourseInfo.Columns.Add(dcCourseInfo);

                dcCourseInfo = new DataColumn();
                dcCourseInfo.DataType = System.Type.GetType("System.String");
                dcCourseInfo.ColumnName = "GradeLetter";
                dtStudentCourseInfo.Columns.Add(dcCourseInfo);

                dcCourseInfo = new DataColumn();
                dcCourseInfo.DataType = System.Type.GetType("System.Boolean");
                dcCourseInfo.ColumnName = "Locked";
                dtStudentCourseInfo.Columns.Add(dcCourseInfo);

                dcCourseInfo = new DataColumn();
                dcCourseInfo.DataType = System.Type.GetType("System.String");
                dcCourseInfo.ColumnName = "Points";
                dtStudentCourseInfo.Columns.Add(dcCourseInfo);

                dcCourseInfo = new DataColumn();
                dcCourseInfo.DataType = System.Type.GetType("System.String");
                dcCourseInfo.ColumnName = "MissingScoresDisplay";
                dtStudentCourseInfo.Columns.Add(dcCourseInfo);

                dcCourseInfo = new DataColumn();
                dcCourseInfo.DataType = System.Type.GetType("System.Boolean");
                dcCourseInfo.ColumnName = "IsGradeScaleBased";
                dtStudentCourseInfo.Columns.Add(dcCourseInfo);

                dcCourseInfo = new DataColumn();
                dcCourseInfo.DataType = System.Type.GetType("System.Int32");
                dcCourseInfo.ColumnName = "GradeScaleMax";
                dtStudentCourseInfo.Columns.Add(dcCourseInfo);

                dcCourseInfo = new DataColumn();
                dcCourseInfo.DataType = System.Type.GetType("System.String");
                dcCourseInfo.ColumnName = "GradeTermCodeDescription";
                dtStudentCourseInfo.Columns.Add(dcCourseInfo);

                dcCourseInfo = new DataColumn();
                dcCourseInfo.DataType = System.Type.GetType("System.Int16");
                dcCourseInfo.ColumnName = "TeacherNumber";
                dtStudentCourseInfo.Columns.Add(dcCourseInfo);

                dcCourseInfo = new DataColumn();
                dcCourseInfo.DataType = System.Type.GetType("System.String");
                dcCourseInfo.ColumnName = "TeacherName";
                dtStudentCourseInfo.Columns.Add(dcCourseInfo);

                // The single simulated row combines the course settings carried on the grade row
                // with the student's identity, the term grade and the lock flag.
                DataRow drNewSimulatedRow = dtStudentCourseInfo.NewRow();

                drNewSimulatedRow["CourseName"] = strCourseName;
                drNewSimulatedRow["CourseNumber"] = intCourseNumber;
                drNewSimulatedRow["CourseSectionID"] = intCourseSectionId;
                drNewSimulatedRow["GradeTermCode"] = intGradeTermCode;
                drNewSimulatedRow["StudentGrade"] = strStudentGrade;
                drNewSimulatedRow["GradeCalculationType"] = intGradeCalculationType;
                drNewSimulatedRow["IsGradeScaleBased"] = blnGradeScaleBased;
                drNewSimulatedRow["GradeScaleMax"] = dblGradeScaleMax;
                drNewSimulatedRow["GradesID"] = intGradesId;
                drNewSimulatedRow["StuRefNum"] = lngStuRefNum;
                drNewSimulatedRow["Student"] = strStudentName;
                drNewSimulatedRow["Advisor"] = strAdvisorName;
                drNewSimulatedRow["Grade"] = intGradeNumber;
                drNewSimulatedRow["Locked"] = blnIsLocked;
                drNewSimulatedRow["GradeTermCodeDescription"] = strGradeTemmCodeDescription;
                drNewSimulatedRow["TeacherNumber"] = intTeacherNumber;
                drNewSimulatedRow["TeacherName"] = strTeacherName;

                dtStudentCourseInfo.Rows.Add(drNewSimulatedRow);

                // Score rows for the whole course section are loaded again for each of its
                // students, because this call takes no student; the lookups below pick out this
                // student's rows.
                DataTable dtSharedAssignmentStuInfo = AldaTor.Gradebook.GetAssignmentScoreInfo(intTeacherNumber, intCourseNumber, intCourseSectionId, intGradeTermCode);

                //Get the cutoffs -  The get - cutoff query needs all three, not just course numbers, this way course number 2 matches the teacher
                DataTable dtCutoffs = AldaTor.Gradebook.LoadCourseGradeCutoffs(intTeacherNumber, intCourseNumber, intCourseSectionId, intGradeTermCode);

                //Calculate the grade for the row indicated - sending blank for the student instead of the SQl query, which can not be used since the rows do not exist.     
                DataTable dtCourseCategoryInfo = new DataTable();
                // The result holds this one student's recalculated grade row, plus, through the
                // out table, the category averages used in the category loop.
                DataTable dtTemp_CatRawAvg = AldaTor.Gradebook.CalculateToDate(dtStudentCourseInfo, intCourseNumber, dtSharedAssignmentStuInfo, dtCutoffs, intGradeCalculationType, blnGradeScaleBased, dblGradeScaleMax, strReportDate, blnIsRoundToDetermineGrades, out dtCourseCategoryInfo);

                // Appends the student's grade row. After all rows, dtGrade_Information holds one
                // recalculated row per selected enrolment, as in per-course mode.
                dtGrade_Information.Merge(dtTemp_CatRawAvg);

                // The same category UNION as in per-course mode, restricted to this one student
                // through g.StuRefNum = ... instead of an IN list.
                DataTable dtCategory = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT " +
                                                                                    "cat.CourseNumber , " +
                                                                                    "cat.SectionID , " +
                                                                                    "cat.GradeTermCode , " +
                                                                                    "g.StuRefNum , " +
                                                                                    "cat.CategoryID , " +
                                                                                    "cat.CategoryName , " +
                                                                                    "DATE_FORMAT(cat.CategoryDate, '%m/%d/%Y') AS CategoryDate , " +
                                                                                    "cat.CategoryDate AS CategoryDateOrder , " +
                                                                                    "cat.CategoryPoints , " +
                                                                                    "CONCAT(CAST(cat.CategoryWeight AS CHAR), '%') AS CategoryWeight , " +
                                                                                    "cat.SortOrder , " +
                                                                                    "cat.IsExtraCredit , " +
                                                                                    "'99999' AS CategoryScore , " +
                                                                                    "'False' AS BlankScore , " +
                                                                                    "'False' AS MissingScore , " +
                                                                                    "'000.000%' AS RoundedAverage , " +
                                                                                    "'' AS ScoreNote " +
                                                                                    "FROM " + strTableName_Grades + " g " +
                                                                                    "JOIN " + strTableName_Categories + " cat " +
                                                                                    "ON g.CourseNumber = cat.CourseNumber " +
                                                                                    "AND g.SectionID = cat.SectionID " +
                                                                                    "JOIN " + strTableName_Assignments + " ass " +
                                                                                    "ON ass.CategoryID = cat.CategoryID " +
                                                                                    "WHERE cat.CourseNumber = " + intCourseNumber.ToString() + " " +
                                                                                    "AND cat.SectionID = " + intCourseSectionId.ToString() + " " +
                                                                                    "AND cat.GradeTermCode = " + intGradeTermCode.ToString() + " " +
                                                                                    "AND cat.TeacherNumber = " + intTeacherNumber.ToString() + " " +
                                                                                    "AND g.StuRefNum = " + lngStuRefNum.ToString() + " " +
                                                                                    "AND cat.IsSingleAssignmentCategory = 0 " +
                                                                                    "AND (ass.AssignmentDate <= '" + strReportDate + "' OR ass.AssignmentDate IS NULL) " +
                                                                                    "AND g.IsStudentStillInClass = 1 " +
                                                                                    "UNION " +
                                                                                    "SELECT DISTINCT " +
                                                                                    "cat.CourseNumber , " +
                                                                                    "cat.SectionID , " +
                                                                                    "cat.GradeTermCode , " +
                                                                                    "g.StuRefNum , " +
                                                                                    "cat.CategoryID , " +
                                                                                    "cat.CategoryName , " +
                                                                                    "DATE_FORMAT(cat.CategoryDate, '%m/%d/%Y') AS CategoryDate , " +
                                                                                    "cat.CategoryDate AS CategoryDateOrder , " +
                                                                                    "cat.CategoryPoints , " +
                                                                                    "CONCAT(CAST(cat.CategoryWeight AS CHAR), '%') AS CategoryWeight , " +
                                                                                    "cat.SortOrder , " +
                                                                                    "cat.IsExtraCredit , " +
                                                                                    "'99999' AS CategoryScore , " +
                                                                                    "'False' AS BlankScore , " +
                                                                                    "'False' AS MissingScore , " +
                                                                                    "'000.000%' AS RoundedAverage , " +
                                                                                    "'' AS ScoreNote " +
                                                                                    "FROM " + strTableName_Grades + " g " +
                                                                                    "JOIN " + strTableName_Categories + " cat " +
                                                                                    "ON g.CourseNumber = cat.CourseNumber " +
                                                                                    "AND g.SectionID = cat.SectionID " +
                                                                                    "WHERE cat.CourseNumber = " + intCourseNumber.ToString() + " " +
                                                                                    "AND cat.SectionID = " + intCourseSectionId.ToString() + " " +
                                                                                    "AND cat.GradeTermCode = " + intGradeTermCode.ToString() + " " +
                                                                                    "AND cat.TeacherNumber = " + intTeacherNumber.ToString() + " " +
                                                                                    "AND g.StuRefNum = " + lngStuRefNum.ToString() + " " +
                                                                                    "AND (cat.CategoryDate <= '" + strReportDate + "' OR cat.CategoryDate IS NULL) " +
                                                                                    "AND cat.IsSingleAssignmentCategory = 1 " +
                                                                                    "AND g.IsStudentStillInClass = 1 " +
                                                                                    "ORDER BY SortOrder ASC, CategoryDateOrder ASC, CategoryID ASC;");

                // The same category formatting as above: single-assignment score text, encoded
                // note, rounded average and flags.
                for (int j = 0; j < dtCategory.Rows.Count; j++)
                {
                    long lngFilterStuRefNum = Convert.ToInt64(dtCategory.Rows[j]["StuRefNum"]);
                    int intFilterCategoryId = Convert.ToInt32(dtCategory.Rows[j]["CategoryID"]);
                    bool blnIsExtraCredit = Convert.ToBoolean(dtCategory.Rows[j]["IsExtraCredit"]);

                    // Looks up the raw single-assignment score and note; the formatted values
                    // written after the switch take their place.
                    DataRow[] drSingleAssignScore = dtSharedAssignmentStuInfo.Select("StuRefNum = " + lngFilterStuRefNum.ToString() + " AND " +
                                                                                      "AssignmentId = 0 AND " +
                                                                                      "CategoryId = " + intFilterCategoryId.ToString());
                    if (drSingleAssignScore.Length != 0)
                    {
                        dtCategory.Rows[j]["CategoryScore"] = drSingleAssignScore[0]["Score"].ToString();
                        dtCategory.Rows[j]["ScoreNote"] = drSingleAssignScore[0]["ScoreNote"].ToString();
                    }

                    // Reads the student's rounded average for this category from the out table of
                    // CalculateToDate; it is 0 when absent.
                    DataRow[] dr_Roundedavg = dtCourseCategoryInfo.Select("CategoryID = " + intFilterCategoryId.ToString() + " AND " +
                                                             "StuRefNum = " + lngFilterStuRefNum.ToString());

                    double dblRoundedAvg = 0;
                    if (dr_Roundedavg.Length != 0)
                    {
                        dblRoundedAvg = Convert.ToDouble(dr_Roundedavg[0]["RoundedAverage"]);
                    }

                    DataRow[] drSingleAssignInfo = dtSharedAssignmentStuInfo.Select("CategoryID = " + intFilterCategoryId.ToString() + " AND " +
                                                                                     "AssignmentID = 0 AND " +
                                                                                     "StuRefNum = " + lngFilterStuRefNum.ToString());

                    string strScoreNoteStudent = "";
                    string strSingleAssignStudentScore = "";
                    string strSingleAssignStudentScoreDisplay = "";

                    bool blnBlankScore = false;
                    bool blnMissingScore = false;

                    if (drSingleAssignInfo.Length != 0)
                    {
                        strSingleAssignStudentScore = drSingleAssignInfo[0]["Score"].ToString();
                        strSingleAssignStudentScoreDisplay = drSingleAssignInfo[0]["ScoreDisplay"].ToString();
                        strScoreNoteStudent = drSingleAssignInfo[0]["ScoreNote"].ToString();
                        if (strScoreNoteStudent != "")
                        {
                            strScoreNoteStudent = "*" + strScoreNoteStudent;
                        }

                        blnBlankScore = false;
                        blnMissingScore = false;

                        // The code handling is the same as for single-assignment categories in
                        // per-course mode, including one decimal for numeric scores on
                        // points-based courses.
                        switch (strSingleAssignStudentScoreDisplay)
                        {
                            case "X": strSingleAssignStudentScore = "0.0";
                                      strSingleAssignStudentScoreDisplay = "X = ";
                                      break;
                            case "LX": strSingleAssignStudentScore = "0.0";
                                       strSingleAssignStudentScoreDisplay = "LX = ";
                                       if (blnIsExtraCredit == false)
                                       {
                                           blnMissingScore = true;
                                       }
                                       break;
                            case "LI": strSingleAssignStudentScore = "0.0";
                                       strSingleAssignStudentScoreDisplay = "LI = ";
                                       if (blnIsExtraCredit == false)
                                       {
                                           blnMissingScore = true;
                                       }
                                       break;
                            case "M": strSingleAssignStudentScore = "0.0";
                                      strSingleAssignStudentScoreDisplay = "M = ";
                                      if (blnIsExtraCredit == false)
                                      {
                                          blnMissingScore = true;
                                      }
                                      break;
                            case "MI": strSingleAssignStudentScore = "0.0";
                                       strSingleAssignStudentScoreDisplay = "MI = ";
                                       if (blnIsExtraCredit == false)
                                       {
                                           blnMissingScore = true;
                                       }
                                       break;
                            case "HI": strSingleAssignStudentScore = "0.0";
                                       strSingleAssignStudentScoreDisplay = "HI = ";
                                       break;
                            case "P": strSingleAssignStudentScore = "0.0";
                                      strSingleAssignStudentScoreDisplay = "P = ";
                                      break;
                            case "I": strSingleAssignStudentScore = "0.0";
                                      strSingleAssignStudentScoreDisplay = "I = ";
                                      break;
                            case "MT": strSingleAssignStudentScore = "0.0";
                                       strSingleAssignStudentScoreDisplay = "MT = ";
                                       break;
                            case "A": strSingleAssignStudentScore = "0.0";
                                      strSingleAssignStudentScoreDisplay = "A = ";
                                      break;
                            case "C": strSingleAssignStudentScore = "0.0";
                                      strSingleAssignStudentScoreDisplay = "C = ";
                                      break;
                            case "E": strSingleAssignStudentScore = "0.0";
                                      strSingleAssignStudentScoreDisplay = "E = ";
                                      break;
                            case "N": strSingleAssignStudentScore = "0.0";
                                      strSingleAssignStudentScoreDisplay = "N = ";
                                      break;
                            case "": strSingleAssignStudentScoreDisplay = "";
                                     if (blnIsExtraCredit == false)
                                     {
                                         blnBlankScore = true;
                                     }
                                     break;
                            default: if (blnGradeScaleBased == true)
                                     {
                                         strSingleAssignStudentScoreDisplay = Convert.ToDouble(strSingleAssignStudentScore).ToString("N2");
                                     }
                                     else
                                     {
                                         strSingleAssignStudentScoreDisplay = Convert.ToDouble(strSingleAssignStudentScore).ToString("N1") + " = ";
                                     }
                                     break;
                        }
                    }

                    dtCategory.Rows[j]["CategoryScore"] = strSingleAssignStudentScoreDisplay;
                    dtCategory.Rows[j]["ScoreNote"] = HttpUtility.HtmlEncode(strScoreNoteStudent);

                    // Formats the average to three decimals, with "%" only for points-based
                    // courses.
                    if (blnGradeScaleBased == true)
                    {
                        dtCategory.Rows[j]["RoundedAverage"] = dblRoundedAvg.ToString("N3");
                    }
                    else
                    {
                        dtCategory.Rows[j]["RoundedAverage"] = dblRoundedAvg.ToString("N3") + "%";
                    }

                    dtCategory.Rows[j]["BlankScore"] = blnBlankScore;
                    dtCategory.Rows[j]["MissingScore"] = blnMissingScore;

                    // Blanks the average when percentages are switched off for this course and
                    // license.
                    if (Lic_Specs.IsShowPercentagesClient(intCourseNumber, shtLicNum) == false)
                    {
                        dtCategory.Rows[j]["RoundedAverage"] = "";
                    }
                }

                // Appends this student's categories; rows of the same category for different
                // students remain separate rows.
                dtCategory_Information.Merge(dtCategory);

                // Differs from the per-course assignment query in the weight text. When the
                // category's AssignmentWeights is 3 the weight shows with one decimal and no "%",
                // e.g. "2.0"; otherwise it carries "%", e.g. "25.0%". FORMAT also inserts
                // thousands separators.
                DataTable dtAssignments = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT " +
                                                                                        "cat.CourseNumber , " +
                                                                                        "cat.SectionID , " +
                                                                                        "cat.GradeTermCode , " +
                                                                                        "g.StuRefNum , " +
                                                                                        "ass.CategoryID , " +
                                                                                        "ass.AssignmentID , " +
                                                                                        "DATE_FORMAT(ass.AssignmentDate, '%m/%d/%Y') AS AssignmentDate , " +
                                                                                        "ass.AssignmentDate AS AssignmentDateOrder , " +
                                                                                        "ass.AssignmentName , " +
                                                                                        "ass.AssignmentPoints , " +
                                                                                        "(CASE WHEN cat.AssignmentWeights = 3 THEN CAST(FORMAT(ass.AssignmentWeight, 1) AS CHAR) ELSE CONCAT(CAST(FORMAT(ass.AssignmentWeight, 1) AS CHAR), '%') END) AS AssignmentWeight , " +
                                                                                        "'99999' AS AssignmentScore , " +
                                                                                        "'False' AS BlankScore , " +
                                                                                        "'False' AS MissingScore , " +
                                                                                        "'000.000%' AS AssignmentAverage , " +
                                                                                        "'' AS ScoreNote , " +
                                                                                        "'False' AS DroppedAssignment , " +
                                                                                        "cat.IsExtraCredit , " +
                                                                                        "ass.SortOrder , " +
                                                                                        "cat.CalculateOption , " +
                                                                                        "cat.LowScoresToDrop , " +
                                                                                        "cat.RecentScores , " +
                                                                                        "cat.DecayingAverage " +
                                                                                        "FROM " + strTableName_Grades + " g " +
                                                                                        "JOIN " + strTableName_Categories + " cat " +
                                                                                        "ON g.CourseNumber = cat.CourseNumber " +
                                                                                        "AND g.SectionID = cat.SectionID " +
                                                                                        "JOIN " + strTableName_Assignments + " ass " +
                                                                                        "ON cat.CategoryID = ass.CategoryID " +
                                                                                        "WHERE cat.CourseNumber = " + intCourseNumber.ToString() + " " +
                                                                                        "AND cat.SectionID = " + intCourseSectionId.ToString() + " " +
                                                                                        "AND cat.GradeTermCode = " + intGradeTermCode.ToString() + " " +
                                                                                        "AND cat.TeacherNumber = " + intTeacherNumber.ToString() + " " +
                                                                                        "AND g.StuRefNum = " + lngStuRefNum.ToString() + " " +
                                                                                        "AND (ass.AssignmentDate <= '" + strReportDate + "' OR ass.AssignmentDate IS NULL) " +
                                                                                        "AND g.IsStudentStillInClass = 1 " +
                                                                                        "ORDER BY SortOrder ASC, AssignmentDateOrder ASC, AssignmentID ASC;");

                // The same assignment formatting as in per-course mode, for this student's rows
                // only.
                for (int j = 0; j < dtAssignments.Rows.Count; j++)
                {
                    long lngFilterStuRefNum = Convert.ToInt64(dtAssignments.Rows[j]["StuRefNum"]);
                    int intFilterCategoryId = Convert.ToInt32(dtAssignments.Rows[j]["CategoryID"]);
                    int intFilterAssignmentId = Convert.ToInt32(dtAssignments.Rows[j]["AssignmentID"]);
                    double dblOverallPointValue = Convert.ToDouble(dtAssignments.Rows[j]["AssignmentPoints"]);
                    bool blnIsExtraCredit = Convert.ToBoolean(dtAssignments.Rows[j]["IsExtraCredit"]);

                    // Matches the score row on student, assignment and category. The same shared
                    // score table is searched once per assignment.
                    DataRow[] drAssignmentInfo = dtSharedAssignmentStuInfo.Select("StuRefNum = " + lngFilterStuRefNum.ToString() + " AND " +
                                                                               "AssignmentId = " + intFilterAssignmentId.ToString() + " AND " +
                                                                               "CategoryId = " + intFilterCategoryId.ToString());

                    string strAssignmentStudentScore = "";
                    string strAssignmentStudentScoreDisplay = "";
                    string strAssignmentScoreNote = "";

                    bool blnBlankScore = false;
                    bool blnMissingScore = false;
                    bool blnIsDropped = false;

                    string strAssignmentAvg = "0%";

                    if (drAssignmentInfo.Length != 0)
                    {
                        strAssignmentStudentScore = drAssignmentInfo[0]["Score"].ToString();
                        strAssignmentStudentScoreDisplay = drAssignmentInfo[0]["ScoreDisplay"].ToString();
                        strAssignmentScoreNote = drAssignmentInfo[0]["ScoreNote"].ToString();
                        if (strAssignmentScoreNote != "")
                        {
                            strAssignmentScoreNote = "*" + strAssignmentScoreNote;
                        }

                        if (Convert.ToBoolean(drAssignmentInfo[0]["DroppedAssignment"]) == true)
                        {
                            blnIsDropped = true;
                        }

                        blnBlankScore = false;
                        blnMissingScore = false;

                        switch (strAssignmentStudentScoreDisplay)
                        {
                            case "X": strAssignmentStudentScore = "0.0";
                                      strAssignmentStudentScoreDisplay = "X = ";
                                      break;
                            case "LX": strAssignmentStudentScore = "0.0";
                                       strAssignmentStudentScoreDisplay = "LX = ";
                                       if (blnIsExtraCredit == false)
                                       {
                                           blnMissingScore = true;
                                       }
                                       break;
                            // LI counts half the points for clients where
                            // Is_MI_LI_Count_Half_Client holds; otherwise it scores 0.0.
                            case "LI": strAssignmentStudentScore = "0.0";
                                       if (Lic_Specs.Is_MI_LI_Count_Half_Client(lngClientNum) == true)
                                       {
                                           strAssignmentStudentScore = (0.50 * dblOverallPointValue).ToString("N1");
                                       }
                                       strAssignmentStudentScoreDisplay = "LI = ";
                                       if (blnIsExtraCredit == false)
                                       {
                                           blnMissingScore = true;
                                       }
                                       break;
                            case "M": strAssignmentStudentScore = "0.0";
                                      strAssignmentStudentScoreDisplay = "M = ";
                                      if (blnIsExtraCredit == false)
                                      {
                                          blnMissingScore = true;
                                      }
                                      break;
                            // MI follows the same half-credit rule as LI, so on a 40-point
                            // assignment it scores "20.0" and shows "50%".
                            case "MI": strAssignmentStudentScore = "0.0";
                                       if (Lic_Specs.Is_MI_LI_Count_Half_Client(lngClientNum) == true)
                                       {
                                           strAssignmentStudentScore = (0.50 * dblOverallPointValue).ToString("N1");
                                       }
                                       strAssignmentStudentScoreDisplay = "MI = ";
                                       if (blnIsExtraCredit == false)
                                       {
                                           blnMissingScore = true;
                                       }
                                       break;
                            case "HI": strAssignmentStudentScore = "0.0";
                                       strAssignmentStudentScoreDisplay = "HI = ";
                                       break;
                            case "P": strAssignmentStudentScore = "0.0";
                                      strAssignmentStudentScoreDisplay = "P = ";
                                      break;
                            case "I": strAssignmentStudentScore = "0.0";
                                      strAssignmentStudentScoreDisplay = "I = ";
                                      break;
                            case "MT": strAssignmentStudentScore = "0.0";
                                       strAssignmentStudentScoreDisplay = "MT = ";
                                       break;
                            case "A": strAssignmentStudentScore = "0.0";
                                      strAssignmentStudentScoreDisplay = "A = ";
                                      break;
                            case "C": strAssignmentStudentScore = "0.0";
                                      strAssignmentStudentScoreDisplay = "C = ";
                                      break;
                            case "E": strAssignmentStudentScore = "0.0";
                                      strAssignmentStudentScoreDisplay = "E = ";
                                      break;
                            case "N": strAssignmentStudentScore = "0.0";
                                      strAssignmentStudentScoreDisplay = "N = ";
                                      break;
                            case "": strAssignmentStudentScoreDisplay = "";
                                     if (blnIsExtraCredit == false)
                                     {
                                         blnBlankScore = true;
                                     }
                                     break;
                            default: if (blnGradeScaleBased == true)
                                     {
                                         strAssignmentStudentScoreDisplay = Convert.ToDouble(strAssignmentStudentScore).ToString("N2");
                                     }
                                     else
                                     {
                                         strAssignmentStudentScoreDisplay = Convert.ToDouble(strAssignmentStudentScore).ToString("N2") + " = ";
                                     }
                                     break;
                        }

                        // The percentage is computed only when points are above 0 and a score
                        // exists; scale-based courses show none.
                        double dblAssignmentAvg = 0;
                        if (dblOverallPointValue > 0 && strAssignmentStudentScore != "")
                        {
                            if (blnGradeScaleBased == true)
                            {
                                strAssignmentAvg = "";
                            }
                            else
                            {
                                dblAssignmentAvg = (Convert.ToDouble(strAssignmentStudentScore) / dblOverallPointValue) * 100.00;

                                // The same floor for client number 1253 before 2021: percentages
                                // under 50 display as "50%".
                                if (lngClientNum == 1253 && shtYear < 2021 && dblAssignmentAvg < 50)
                                {
                                    dblAssignmentAvg = 50.00;
                                }

                                strAssignmentAvg = dblAssignmentAvg.ToString("N0") + "%";
                            }
                        }

                        // The same set of displays blanks the percentage; LI, MI, MT, A, C, E and
                        // N keep theirs.
                        if (strAssignmentStudentScoreDisplay == "LX = " ||
                            strAssignmentStudentScoreDisplay == "X = " ||
                            strAssignmentStudentScoreDisplay == "M = " ||
                            strAssignmentStudentScoreDisplay == "" ||
                            strAssignmentStudentScoreDisplay == "HI = " ||
                            strAssignmentStudentScoreDisplay == "P = " ||
                            strAssignmentStudentScoreDisplay == "I = ")
                        {
                            strAssignmentAvg = "";
                        }
                    }

                    dtAssignments.Rows[j]["AssignmentScore"] = strAssignmentStudentScoreDisplay;
                    // Encodes the note so markup characters display as text.
                    dtAssignments.Rows[j]["ScoreNote"] = HttpUtility.HtmlEncode(strAssignmentScoreNote);

                    dtAssignments.Rows[j]["AssignmentAverage"] = strAssignmentAvg;

                    dtAssignments.Rows[j]["BlankScore"] = blnBlankScore;
                    dtAssignments.Rows[j]["MissingScore"] = blnMissingScore;
                    dtAssignments.Rows[j]["DroppedAssignment"] = blnIsDropped;

                    if (Lic_Specs.IsShowPercentagesClient(intCourseNumber, shtLicNum) == false)
                    {
                        dtAssignments.Rows[j]["AssignmentAverage"] = "";
                    }
                }

                // Appends this student's assignments to the accumulated table used for table 3 and
                // for the missing-score counts.
                dtAssignment_Information.Merge(dtAssignments);
            }
        }
        
        // Converts each recalculated Grade number into its letter. LoadGradeValues is searched by
        // GradeNumber and the GradeName of the first match is used. Every Grade must have a row
        // there, because element [0] is read without a length check.
        DataTable dtGradeValues = Gradebook.LoadGradeValues();
        for (int i = 0; i < dtGrade_Information.Rows.Count; i++)
        {
            int intGrade = Convert.ToInt32(dtGrade_Information.Rows[i]["Grade"]);

            string strGradeLetter = dtGradeValues.Select("GradeNumber = " + intGrade.ToString())[0]["GradeName"].ToString();

            dtGrade_Information.Rows[i]["GradeLetter"] = strGradeLetter;
        }

        // Builds the missing-score note for each student and course by counting flags across
        // assignments and categories. Example: 2 missing assignments and 1 blank category give "*
        // Some missing scores and some scores not entered". 0 missing and 3 blank give "* Some
        // scores are not entered".
        for (int i = 0; i < dtGrade_Information.Rows.Count; i++)
        {
            int intCourseNumber = Convert.ToInt32(dtGrade_Information.Rows[i]["CourseNumber"]);
            int intCourseSectionId = Convert.ToInt32(dtGrade_Information.Rows[i]["CourseSectionID"]);
            int intGradeTermCode = Convert.ToInt32(dtGrade_Information.Rows[i]["GradeTermCode"]);
            long lngStuRefNum = Convert.ToInt64(dtGrade_Information.Rows[i]["StuRefNum"]);

            // The assignment and category rows name the section column SectionID, while grade rows
            // use CourseSectionID; only the names differ, not the values.
            int intFormerBlankCount = dtAssignment_Information.Select("CourseNumber = " + intCourseNumber.ToString() + " AND " +
                                                                       "SectionID = " + intCourseSectionId.ToString() + " AND " +
                                                                       "GradeTermCode = " + intGradeTermCode.ToString() + " AND " +
                                                                       "StuRefNum = " + lngStuRefNum.ToString() + " AND " +
                                                                       "BlankScore = 'True'").Length;

            int intFormerMissingCount = dtAssignment_Information.Select("CourseNumber = " + intCourseNumber.ToString() + " AND " +
                                                                        "SectionID = " + intCourseSectionId.ToString() + " AND " +
                                                                        "GradeTermCode = " + intGradeTermCode.ToString() + " AND " +
                                                                        "StuRefNum = " + lngStuRefNum.ToString() + " AND " +
                                                                        "MissingScore = 'True'").Length;

            // Category rows count separately from assignment rows, so a single-assignment category
            // whose assignment is also listed can add to both counts.
            int intCurrentBlankCount = dtCategory_Information.Select("CourseNumber = " + intCourseNumber.ToString() + " AND " +
                                                                      "SectionID = " + intCourseSectionId.ToString() + " AND " +
                                                                      "GradeTermCode = " + intGradeTermCode.ToString() + " AND " +
                                                                      "StuRefNum = " + lngStuRefNum.ToString() + " AND " +
                                                                      "BlankScore = 'True'").Length;

            int intCurrentMissingCount = dtCategory_Information.Select("CourseNumber = " + intCourseNumber.ToString() + " AND " +
                                                                       "SectionID = " + intCourseSectionId.ToString() + " AND " +
                                                                       "GradeTermCode = " + intGradeTermCode.ToString() + " AND " +
                                                                       "StuRefNum = " + lngStuRefNum.ToString() + " AND " +
                                                                       "MissingScore = 'True'").Length;

            int intTotalBlankCount = intFormerBlankCount + intCurrentBlankCount;
            int intTotalMissingCount = intFormerMissingCount + intCurrentMissingCount;

            string strBlankMessage = "";

            // Missing takes priority in the wording only when there are no blanks; any mix of the
            // two uses the combined message.
            if (intTotalMissingCount > 0 && intTotalBlankCount > 0)
            {
                strBlankMessage = "* Some missing scores and some scores not entered";
            }
            else if (intTotalMissingCount > 0)
            {
                strBlankMessage = "* Some scores are missing";
            }
            else if (intTotalBlankCount > 0)
            {
                strBlankMessage = "* Some scores are not entered";
            }
            else
            {
                strBlankMessage = "";
            }

            dtGrade_Information.Rows[i]["MissingScoresDisplay"] = strBlankMessage;

            // A client-level switch clears the note entirely, whatever message was chosen above.
            if (Lic_Specs.IsHideMissingAScoreMessageClient() == true)
            {
                dtGrade_Information.Rows[i]["MissingScoresDisplay"] = "";
            }
        }

        // Each table's position in Tables matters, because every relation below addresses tables
        // by index. The order is 0 courses (or students), 1 grades, 2 categories, 3 assignments, 4
        // comments, 5 additional comments, 6 standards list, 7 free-standing benchmarks, 8
        // free-standing results, 9 assignment-linked benchmarks, 10 assignment-linked results.
        DataSet dsGradeInfo = new DataSet();

        if (blnConsolidate == false)
        {
            dsGradeInfo.Tables.Add(dtCourse_Information);
            dsGradeInfo.Tables.Add(dtGrade_Information);
            dsGradeInfo.Tables.Add(dtCategory_Information);
            dsGradeInfo.Tables.Add(dtAssignment_Information);
            // Copies are added because a DataTable can belong to only one DataSet, and the
            // relations below add constraints to the tables they join; the session-held tables
            // themselves are not attached to this set.
            dsGradeInfo.Tables.Add(dtStudentComments.Copy());
            dsGradeInfo.Tables.Add(dtStudentAdditionalComments.Copy());
            dsGradeInfo.Tables.Add(dtListStandards);
            dsGradeInfo.Tables.Add(dtListStandards_Students);
            dsGradeInfo.Tables.Add(dtResultInfo);
            dsGradeInfo.Tables.Add(dtCategory_Standards);
            dsGradeInfo.Tables.Add(dtAssignment_Standards);

            // Relates the course table to the grade rows on course, section and term. The first
            // array passed to DataRelation is the parent side, so course info is the parent.
            // Because constraints are created, this key must be unique in table 0, every grade row
            // must match a course row, and paired columns must share a type, or Relations.Add
            // throws.
            DataColumn[] IdColumns = new DataColumn[3] {
                dsGradeInfo.Tables[0].Columns["CourseNumber"],
                dsGradeInfo.Tables[0].Columns["SectionID"],
                dsGradeInfo.Tables[0].Columns["GradeTermCode"] };

            DataColumn[] GradeIdColumns = new DataColumn[3] {
                dsGradeInfo.Tables[1].Columns["CourseNumber"],
                dsGradeInfo.Tables[1].Columns["CourseSectionID"],
                dsGradeInfo.Tables[1].Columns["GradeTermCode"]};

            DataRelation relation = new DataRelation("CourseSectionGradeTerm", IdColumns, GradeIdColumns);
            dsGradeInfo.Relations.Add(relation);

            // Despite the variable names, childRelation1 holds the parent columns (grade rows) and
            // parentRelation1 the child columns (category rows), since DataRelation takes the
            // parent columns first. With constraints, each grade row's four-key combination must
            // be unique and each category row must match one.
            DataColumn[] childRelation1 = new DataColumn[4] {
                dsGradeInfo.Tables[1].Columns["CourseNumber"],
                dsGradeInfo.Tables[1].Columns["CourseSectionID"],
                dsGradeInfo.Tables[1].Columns["GradeTermCode"],
                dsGradeInfo.Tables[1].Columns["StuRefNum"]};

            DataColumn[] parentRelation1 = new DataColumn[4] {
                dsGradeInfo.Tables[2].Columns["CourseNumber"],
                dsGradeInfo.Tables[2].Columns["SectionID"],
                dsGradeInfo.Tables[2].Columns["GradeTermCode"],
                dsGradeInfo.Tables[2].Columns["StuRefNum"]};

            DataRelation relation_child = new DataRelation("CourseSectionGradeTermStuRefNum1", childRelation1, parentRelation1);
            dsGradeInfo.Relations.Add(relation_child);

            // Relates categories to assignments on StuRefNum and CategoryID only. With
            // constraints, each (StuRefNum, CategoryID) pair may appear only once among all merged
            // category rows, across every course in the report.
            DataColumn[] childRelation2 = new DataColumn[2] {
                dsGradeInfo.Tables[2].Columns["StuRefNum"],
                dsGradeInfo.Tables[2].Columns["CategoryID"]};

            DataColumn[] parentRelation2 = new DataColumn[2] {
                dsGradeInfo.Tables[3].Columns["StuRefNum"],
                dsGradeInfo.Tables[3].Columns["CategoryID"]};

            DataRelation relation_child_cat = new DataRelation("StuRefNumCategoryID", childRelation2, parentRelation2);
            dsGradeInfo.Relations.Add(relation_child_cat);

            // Relates grade rows to comment rows of the same course, section, term and student,
            // with constraints. The trim at the top already removed comments whose keys are not
            // among the selected course students.
            DataColumn[] childRelation4 = new DataColumn[4] {
                dsGradeInfo.Tables[1].Columns["CourseNumber"],
                dsGradeInfo.Tables[1].Columns["CourseSectionID"],
                dsGradeInfo.Tables[1].Columns["GradeTermCode"],
                dsGradeInfo.Tables[1].Columns["StuRefNum"]};

            DataColumn[] parentRelation4 = new DataColumn[4] {
                dsGradeInfo.Tables[4].Columns["CourseNumber"],
                dsGradeInfo.Tables[4].Columns["CourseSectionID"],
                dsGradeInfo.Tables[4].Columns["GradeTermCode"],
                dsGradeInfo.Tables[4].Columns["StuRefNum"]};

            DataRelation relation_child2 = new DataRelation("CourseSectionGradeTermStuRefNum2", childRelation4, parentRelation4);
            dsGradeInfo.Relations.Add(relation_child2);

            // The additional comments hang under the grade rows by the same four keys and under
            // the same constraint rules.
            DataColumn[] childRelation5 = new DataColumn[4] {
                dsGradeInfo.Tables[1].Columns["CourseNumber"],
                dsGradeInfo.Tables[1].Columns["CourseSectionID"],
                dsGradeInfo.Tables[1].Columns["GradeTermCode"],
                dsGradeInfo.Tables[1].Columns["StuRefNum"]};

            DataColumn[] parentRelation5 = new DataColumn[4] {
                dsGradeInfo.Tables[5].Columns["CourseNumber"],
                dsGradeInfo.Tables[5].Columns["CourseSectionID"],
                dsGradeInfo.Tables[5].Columns["GradeTermCode"],
                dsGradeInfo.Tables[5].Columns["StuRefNum"]};

            DataRelation relation_child3 = new DataRelation("CourseSectionGradeTermStuRefNum3", childRelation5, parentRelation5);
            dsGradeInfo.Relations.Add(relation_child3);

            // The competency relations exist only when formative assessment is checked, since only
            // then do tables 6 to 10 have columns. The 2019 split follows whether those tables
            // include GradeTermCode in their keys.
            if (cb_formative_assessment.Checked)
            {
                if (intSchoolYear >= 2019)
                {
                    DataColumn[] childRelation6 = new DataColumn[4] {
                    dsGradeInfo.Tables[1].Columns["CourseNumber"],
                    dsGradeInfo.Tables[1].Columns["CourseSectionID"],
                    dsGradeInfo.Tables[1].Columns["GradeTermCode"],
                    dsGradeInfo.Tables[1].Columns["StuRefNum"]};

                    DataColumn[] parentRelation6 = new DataColumn[4] {
                    dsGradeInfo.Tables[10].Columns["CourseNumber"],
                    dsGradeInfo.Tables[10].Columns["SectionID"],
                    dsGradeInfo.Tables[10].Columns["GradeTermCode"],
                    dsGradeInfo.Tables[10].Columns["StuRefNum"]};

                    // Relates grade rows to assignment-linked assessment results by course,
                    // section, term and student, with constraints, so every such result needs a
                    // matching grade row.
                    DataRelation relation_child4 = new DataRelation("StudentsBenchmarkResultsAssignments", childRelation6, parentRelation6);
                    dsGradeInfo.Relations.Add(relation_child4);

                    DataColumn[] childRelation7 = new DataColumn[6] {
                    dsGradeInfo.Tables[3].Columns["StuRefNum"],
                    dsGradeInfo.Tables[3].Columns["CourseNumber"],
                    dsGradeInfo.Tables[3].Columns["SectionID"],
                    dsGradeInfo.Tables[3].Columns["GradeTermCode"],
                    dsGradeInfo.Tables[3].Columns["CategoryID"],
                    dsGradeInfo.Tables[3].Columns["AssignmentID"]};

                    DataColumn[] parentRelation7 = new DataColumn[6] {
                    dsGradeInfo.Tables[9].Columns["StuRefNum"],
                    dsGradeInfo.Tables[9].Columns["CourseNumber"],
                    dsGradeInfo.Tables[9].Columns["SectionID"],
                    dsGradeInfo.Tables[9].Columns["GradeTermCode"],
                    dsGradeInfo.Tables[9].Columns["CategoryID"],
                    dsGradeInfo.Tables[9].Columns["AssignmentID"]};

                    // Relates assignments to assignment-linked benchmarks on student, course,
                    // section, term, category and assignment. The false argument skips
                    // constraints. Benchmark rows without a matching assignment row are therefore
                    // allowed, for instance when the assignment is dated after the report date.
                    // Parent keys also need not be unique.
                    DataRelation relation_child5 = new DataRelation("AssignmentsStandardsBenchmarks", childRelation7, parentRelation7, false);
                    dsGradeInfo.Relations.Add(relation_child5);

                    DataColumn[] childRelation8 = new DataColumn[9] {
                    dsGradeInfo.Tables[9].Columns["StuRefNum"],
                    dsGradeInfo.Tables[9].Columns["CourseNumber"],
                    dsGradeInfo.Tables[9].Columns["SectionID"],
                    dsGradeInfo.Tables[9].Columns["GradeTermCode"],
                    dsGradeInfo.Tables[9].Columns["SubjectAreaID"],
                    dsGradeInfo.Tables[9].Columns["StandardID"],
                    dsGradeInfo.Tables[9].Columns["BenchmarkID"],
                    dsGradeInfo.Tables[9].Columns["CategoryID"],
                    dsGradeInfo.Tables[9].Columns["AssignmentID"]};

                    DataColumn[] parentRelation8 = new DataColumn[9] {
                    dsGradeInfo.Tables[10].Columns["StuRefNum"],
                    dsGradeInfo.Tables[10].Columns["CourseNumber"],
                    dsGradeInfo.Tables[10].Columns["SectionID"],
                    dsGradeInfo.Tables[10].Columns["GradeTermCode"],
                    dsGradeInfo.Tables[10].Columns["SubjectAreaID"],
                    dsGradeInfo.Tables[10].Columns["StandardID"],
                    dsGradeInfo.Tables[10].Columns["BenchmarkID"],
                    dsGradeInfo.Tables[10].Columns["CategoryID"],
                    dsGradeInfo.Tables[10].Columns["AssignmentID"]};

                    // Relates these benchmarks to their assessment results on all nine keys, also
                    // without constraints.
                    DataRelation relation_child6 = new DataRelation("AssignmentsBenchmarksResults", childRelation8, parentRelation8, false);
                    dsGradeInfo.Relations.Add(relation_child6);

                    DataColumn[] childRelation9 = new DataColumn[4] {
                    dsGradeInfo.Tables[1].Columns["CourseNumber"],
                    dsGradeInfo.Tables[1].Columns["CourseSectionID"],
                    dsGradeInfo.Tables[1].Columns["GradeTermCode"],
                    dsGradeInfo.Tables[1].Columns["StuRefNum"]};

                    DataColumn[] parentRelation9 = new DataColumn[4] {
                    dsGradeInfo.Tables[6].Columns["CourseNumber"],
                    dsGradeInfo.Tables[6].Columns["SectionID"],
                    dsGradeInfo.Tables[6].Columns["GradeTermCode"],
                    dsGradeInfo.Tables[6].Columns["StuRefNum"]};

                    // Relates grade rows to the standards list with constraints, so every listed
                    // standard needs a matching grade row for its student, course, section and
                    // term.
                    DataRelation relation_child7 = new DataRelation("StudentsStandards", childRelation9, parentRelation9);
                    dsGradeInfo.Relations.Add(relation_child7);

                    DataColumn[] childRelation10 = new DataColumn[6] {
                    dsGradeInfo.Tables[6].Columns["StuRefNum"],
                    dsGradeInfo.Tables[6].Columns["CourseNumber"],
                    dsGradeInfo.Tables[6].Columns["SectionID"],
                    dsGradeInfo.Tables[6].Columns["GradeTermCode"],
                    dsGradeInfo.Tables[6].Columns["SubjectAreaID"],
                    dsGradeInfo.Tables[6].Columns["StandardID"]};

                    DataColumn[] parentRelation10 = new DataColumn[6] {
                    dsGradeInfo.Tables[7].Columns["StuRefNum"],
                    dsGradeInfo.Tables[7].Columns["CourseNumber"],
                    dsGradeInfo.Tables[7].Columns["SectionID"],
                    dsGradeInfo.Tables[7].Columns["GradeTermCode"],
                    dsGradeInfo.Tables[7].Columns["SubjectAreaID"],
                    dsGradeInfo.Tables[7].Columns["StandardID"]};

                    // Relates standards to their free-standing benchmarks on student, course,
                    // section, term, subject area and standard, with constraints.
                    DataRelation relation_child8 = new DataRelation("StandardsBenchmarks", childRelation10, parentRelation10);
                    dsGradeInfo.Relations.Add(relation_child8);

                    DataColumn[] childRelation11 = new DataColumn[7] {
                    dsGradeInfo.Tables[7].Columns["StuRefNum"],
                    dsGradeInfo.Tables[7].Columns["CourseNumber"],
                    dsGradeInfo.Tables[7].Columns["SectionID"],
                    dsGradeInfo.Tables[7].Columns["GradeTermCode"],
                    dsGradeInfo.Tables[7].Columns["SubjectAreaID"],
                    dsGradeInfo.Tables[7].Columns["StandardID"],
                    dsGradeInfo.Tables[7].Columns["BenchmarkID"]};

                    DataColumn[] parentRelation11 = new DataColumn[7] {
                    dsGradeInfo.Tables[8].Columns["StuRefNum"],
                    dsGradeInfo.Tables[8].Columns["CourseNumber"],
                    dsGradeInfo.Tables[8].Columns["SectionID"],
                    dsGradeInfo.Tables[8].Columns["GradeTermCode"],
                    dsGradeInfo.Tables[8].Columns["SubjectAreaID"],
                    dsGradeInfo.Tables[8].Columns["StandardID"],
                    dsGradeInfo.Tables[8].Columns["BenchmarkID"]};

                    // Relates free-standing benchmarks to their assessment results by adding
                    // BenchmarkID to the key.
                    DataRelation relation_child9 = new DataRelation("BenchmarksResults", childRelation11, parentRelation11);
                    dsGradeInfo.Relations.Add(relation_child9);
                }
                else
                {
                    // The pre-2019 versions of the same relations leave GradeTermCode out of every
                    // key. The pre-2019 standards and benchmark tables lack that column, and the
                    // assessment tables fix it at 0.
                    DataColumn[] childRelation6 = new DataColumn[3] {
                    dsGradeInfo.Tables[1].Columns["CourseNumber"],
                    dsGradeInfo.Tables[1].Columns["CourseSectionID"],
                    dsGradeInfo.Tables[1].Columns["StuRefNum"]};

                    DataColumn[] parentRelation6 = new DataColumn[3] {
                    dsGradeInfo.Tables[10].Columns["CourseNumber"],
                    dsGradeInfo.Tables[10].Columns["SectionID"],
                    dsGradeInfo.Tables[10].Columns["StuRefNum"]};

                    DataRelation relation_child4 = new DataRelation("StudentsBenchmarkResultsAssignments", childRelation6, parentRelation6);
                    dsGradeInfo.Relations.Add(relation_child4);

                    DataColumn[] childRelation7 = new DataColumn[5] {
                    dsGradeInfo.Tables[3].Columns["StuRefNum"],
                    dsGradeInfo.Tables[3].Columns["CourseNumber"],
                    dsGradeInfo.Tables[3].Columns["SectionID"],
                    dsGradeInfo.Tables[3].Columns["CategoryID"],
                    dsGradeInfo.Tables[3].Columns["AssignmentID"]};

                    DataColumn[] parentRelation7 = new DataColumn[5] {
                    dsGradeInfo.Tables[9].Columns["StuRefNum"],
                    dsGradeInfo.Tables[9].Columns["CourseNumber"],
                    dsGradeInfo.Tables[9].Columns["SectionID"],
                    dsGradeInfo.Tables[9].Columns["CategoryID"],
                    dsGradeInfo.Tables[9].Columns["AssignmentID"]};

                    // Without constraints, as in the 2019 branch, so unmatched or repeated keys
                    // are allowed between assignments and assignment-linked benchmarks.
                    DataRelation relation_child5 = new DataRelation("AssignmentsStandardsBenchmarks", childRelation7, parentRelation7, false);
                    dsGradeInfo.Relations.Add(relation_child5);

                    DataColumn[] childRelation8 = new DataColumn[8] {
                    dsGradeInfo.Tables[9].Columns["StuRefNum"],
                    dsGradeInfo.Tables[9].Columns["CourseNumber"],
                    dsGradeInfo.Tables[9].Columns["SectionID"],
                    dsGradeInfo.Tables[9].Columns["SubjectAreaID"],
                    dsGradeInfo.Tables[9].Columns["StandardID"],
                    dsGradeInfo.Tables[9].Columns["BenchmarkID"],
                    dsGradeInfo.Tables[9].Columns["CategoryID"],
                    dsGradeInfo.Tables[9].Columns["AssignmentID"]};

                    DataColumn[] parentRelation8 = new DataColumn[8] {
                    dsGradeInfo.Tables[10].Columns["StuRefNum"],
                    dsGradeInfo.Tables[10].Columns["CourseNumber"],
                    dsGradeInfo.Tables[10].Columns["SectionID"],
                    dsGradeInfo.Tables[10].Columns["SubjectAreaID"],
                    dsGradeInfo.Tables[10].Columns["StandardID"],
                    dsGradeInfo.Tables[10].Columns["BenchmarkID"],
                    dsGradeInfo.Tables[10].Columns["CategoryID"],
                    dsGradeInfo.Tables[10].Columns["AssignmentID"]};

                    DataRelation relation_child6 = new DataRelation("AssignmentsBenchmarksResults", childRelation8, parentRelation8, false);
                    dsGradeInfo.Relations.Add(relation_child6);

                    DataColumn[] childRelation9 = new DataColumn[3] {
                    dsGradeInfo.Tables[1].Columns["CourseNumber"],
                    dsGradeInfo.Tables[1].Columns["CourseSectionID"],
                    dsGradeInfo.Tables[1].Columns["StuRefNum"]};

                    DataColumn[] parentRelation9 = new DataColumn[3] {
                    dsGradeInfo.Tables[6].Columns["CourseNumber"],
                    dsGradeInfo.Tables[6].Columns["SectionID"],
                    dsGradeInfo.Tables[6].Columns["StuRefNum"]};

                    DataRelation relation_child7 = new DataRelation("StudentsStandards", childRelation9, parentRelation9);
                    dsGradeInfo.Relations.Add(relation_child7);

                    DataColumn[] childRelation10 = new DataColumn[5] {
                    dsGradeInfo.Tables[6].Columns["StuRefNum"],
                    dsGradeInfo.Tables[6].Columns["CourseNumber"],
                    dsGradeInfo.Tables[6].Columns["SectionID"],
                    dsGradeInfo.Tables[6].Columns["SubjectAreaID"],
                    dsGradeInfo.Tables[6].Columns["StandardID"]};

                    DataColumn[] parentRelation10 = new DataColumn[5] {
                    dsGradeInfo.Tables[7].Columns["StuRefNum"],
                    dsGradeInfo.Tables[7].Columns["CourseNumber"],
                    dsGradeInfo.Tables[7].Columns["SectionID"],
                    dsGradeInfo.Tables[7].Columns["SubjectAreaID"],
                    dsGradeInfo.Tables[7].Columns["StandardID"]};

                    DataRelation relation_child8 = new DataRelation("StandardsBenchmarks", childRelation10, parentRelation10);
                    dsGradeInfo.Relations.Add(relation_child8);

                    DataColumn[] childRelation11 = new DataColumn[6] {
                    dsGradeInfo.Tables[7].Columns["StuRefNum"],
                    dsGradeInfo.Tables[7].Columns["CourseNumber"],
                    dsGradeInfo.Tables[7].Columns["SectionID"],
                    dsGradeInfo.Tables[7].Columns["SubjectAreaID"],
                    dsGradeInfo.Tables[7].Columns["StandardID"],
                    dsGradeInfo.Tables[7].Columns["BenchmarkID"]};

                    DataColumn[] parentRelation11 = new DataColumn[6] {
                    dsGradeInfo.Tables[8].Columns["StuRefNum"],
                    dsGradeInfo.Tables[8].Columns["CourseNumber"],
                    dsGradeInfo.Tables[8].Columns["SectionID"],
                    dsGradeInfo.Tables[8].Columns["SubjectAreaID"],
                    dsGradeInfo.Tables[8].Columns["StandardID"],
                    dsGradeInfo.Tables[8].Columns["BenchmarkID"]};

                    DataRelation relation_child9 = new DataRelation("BenchmarksResults", childRelation11, parentRelation11);
                    dsGradeInfo.Relations.Add(relation_child9);
                }
            }

            // Only table 0 is bound directly; the other tables are reachable from its rows only
            // through the relations above. The placeholders then show the per-course layout and
            // hide the consolidated one.
            rpt_courses.DataSource = dsGradeInfo.Tables[0].DefaultView;
            rpt_courses.DataBind();

            ph_by_course.Visible = true;
            ph_consolidate.Visible = false;
        }
        else
        {
            // The same eleven-table layout, with the distinct student list at position 0 in place
            // of the course table, so every index used below keeps its meaning.
            dsGradeInfo.Tables.Add(dtStudents_Filtered);
            dsGradeInfo.Tables.Add(dtGrade_Information);
            dsGradeInfo.Tables.Add(dtCategory_Information);
            dsGradeInfo.Tables.Add(dtAssignment_Information);
            dsGradeInfo.Tables.Add(dtStudentComments.Copy());
            dsGradeInfo.Tables.Add(dtStudentAdditionalComments.Copy());
            dsGradeInfo.Tables.Add(dtListStandards);
            dsGradeInfo.Tables.Add(dtListStandards_Students);
            dsGradeInfo.Tables.Add(dtResultInfo);
            dsGradeInfo.Tables.Add(dtCategory_Standards);
            dsGradeInfo.Tables.Add(dtAssignment_Standards);

            // Relates students to grade rows on StuRefNum alone, without constraints (final
            // argument false). The student list therefore need not have unique StuRefNum values,
            // and grade rows need not all match a student row.
            DataRelation relation = new DataRelation("StuRefNum", dsGradeInfo.Tables[0].Columns["StuRefNum"],
                                                     dsGradeInfo.Tables[1].Columns["StuRefNum"], false);
            dsGradeInfo.Relations.Add(relation);

            // From here on the relations between grade, category, assignment and comment tables
            // repeat those of per-course mode, with the same parent-first argument order and the
            // same constraint rules.
            DataColumn[] childRelation1 = new DataColumn[4] {
                dsGradeInfo.Tables[1].Columns["CourseNumber"],
                dsGradeInfo.Tables[1].Columns["CourseSectionID"],
                dsGradeInfo.Tables[1].Columns["GradeTermCode"],
                dsGradeInfo.Tables[1].Columns["StuRefNum"]};

            DataColumn[] parentRelation1 = new DataColumn[4] {
                dsGradeInfo.Tables[2].Columns["CourseNumber"],
                dsGradeInfo.Tables[2].Columns["SectionID"],
                dsGradeInfo.Tables[2].Columns["GradeTermCode"],
                dsGradeInfo.Tables[2].Columns["StuRefNum"]};

            DataRelation relation_child = new DataRelation("CourseSectionGradeTermStuRefNum1", childRelation1, parentRelation1);
            dsGradeInfo.Relations.Add(relation_child);

            DataColumn[] childRelation2 = new DataColumn[2] {
                dsGradeInfo.Tables[2].Columns["StuRefNum"],
                dsGradeInfo.Tables[2].Columns["CategoryID"]};

            DataColumn[] parentRelation2 = new DataColumn[2] {
                dsGradeInfo.Tables[3].Columns["StuRefNum"],
                dsGradeInfo.Tables[3].Columns["CategoryID"]};

            DataRelation relation_child_cat = new DataRelation("StuRefNumCategoryID", childRelation2, parentRelation2);
            dsGradeInfo.Relations.Add(relation_child_cat);

            DataColumn[] childRelation4 = new DataColumn[4] {
                dsGradeInfo.Tables[1].Columns["CourseNumber"],
                dsGradeInfo.Tables[1].Columns["CourseSectionID"],
                dsGradeInfo.Tables[1].Columns["GradeTermCode"],
                dsGradeInfo.Tables[1].Columns["StuRefNum"]};

            DataColumn[] parentRelation4 = new DataColumn[4] {
                dsGradeInfo.Tables[4].Columns["CourseNumber"],
                dsGradeInfo.Tables[4].Columns["CourseSectionID"],
                dsGradeInfo.Tables[4].Columns["GradeTermCode"],
                dsGradeInfo.Tables[4].Columns["StuRefNum"]};

            DataRelation relation_child2 = new DataRelation("CourseSectionGradeTermStuRefNum2", childRelation4, parentRelation4);
            dsGradeInfo.Relations.Add(relation_child2);

            DataColumn[] childRelation5 = new DataColumn[4] {
                dsGradeInfo.Tables[1].Columns["CourseNumber"],
                dsGradeInfo.Tables[1].Columns["CourseSectionID"],
                dsGradeInfo.Tables[1].Columns["GradeTermCode"],
                dsGradeInfo.Tables[1].Columns["StuRefNum"]};

            DataColumn[] parentRelation5 = new DataColumn[4] {
                dsGradeInfo.Tables[5].Columns["CourseNumber"],
                dsGradeInfo.Tables[5].Columns["CourseSectionID"],
                dsGradeInfo.Tables[5].Columns["GradeTermCode"],
                dsGradeInfo.Tables[5].Columns["StuRefNum"]};

            DataRelation relation_child3 = new DataRelation("CourseSectionGradeTermStuRefNum3", childRelation5, parentRelation5);
            dsGradeInfo.Relations.Add(relation_child3);

            // The same conditional competency relations as in per-course mode, added only when
            // tables 6 to 10 have been filled.
            if (cb_formative_assessment.Checked)
            {
                if (intSchoolYear >= 2019)
                {
                    DataColumn[] childRelation6 = new DataColumn[4] {
                    dsGradeInfo.Tables[1].Columns["CourseNumber"],
                    dsGradeInfo.Tables[1].Columns["CourseSectionID"],
                    dsGradeInfo.Tables[1].Columns["GradeTermCode"],
                    dsGradeInfo.Tables[1].Columns["StuRefNum"]};

                    DataColumn[] parentRelation6 = new DataColumn[4] {
                    dsGradeInfo.Tables[10].Columns["CourseNumber"],
                    dsGradeInfo.Tables[10].Columns["SectionID"],
                    dsGradeInfo.Tables[10].Columns["GradeTermCode"],
                    dsGradeInfo.Tables[10].Columns["StuRefNum"]};

                    DataRelation relation_child4 = new DataRelation("StudentsBenchmarkResultsAssignments", childRelation6, parentRelation6);
                    dsGradeInfo.Relations.Add(relation_child4);

                    DataColumn[] childRelation7 = new DataColumn[6] {
                    dsGradeInfo.Tables[3].Columns["StuRefNum"],
                    dsGradeInfo.Tables[3].Columns["CourseNumber"],
                    dsGradeInfo.Tables[3].Columns["SectionID"],
                    dsGradeInfo.Tables[3].Columns["GradeTermCode"],
                    dsGradeInfo.Tables[3].Columns["CategoryID"],
                    dsGradeInfo.Tables[3].Columns["AssignmentID"]};

                    DataColumn[] parentRelation7 = new DataColumn[6] {
                    dsGradeInfo.Tables[9].Columns["StuRefNum"],
                    dsGradeInfo.Tables[9].Columns["CourseNumber"],
                    dsGradeInfo.Tables[9].Columns["SectionID"],
                    dsGradeInfo.Tables[9].Columns["GradeTermCode"],
                    dsGradeInfo.Tables[9].Columns["CategoryID"],
                    dsGradeInfo.Tables[9].Columns["AssignmentID"]};

                    DataRelation relation_child5 = new DataRelation("AssignmentsStandardsBenchmarks", childRelation7, parentRelation7, false);
                    dsGradeInfo.Relations.Add(relation_child5);

                    DataColumn[] childRelation8 = new DataColumn[9] {
                    dsGradeInfo.Tables[9].Columns["StuRefNum"],
                    dsGradeInfo.Tables[9].Columns["CourseNumber"],
                    dsGradeInfo.Tables[9].Columns["SectionID"],
                    dsGradeInfo.Tables[9].Columns["GradeTermCode"],
                    dsGradeInfo.Tables[9].Columns["SubjectAreaID"],
                    dsGradeInfo.Tables[9].Columns["StandardID"],
                    dsGradeInfo.Tables[9].Columns["BenchmarkID"],
                    dsGradeInfo.Tables[9].Columns["CategoryID"],
                    dsGradeInfo.Tables[9].Columns["AssignmentID"]};

                    DataColumn[] parentRelation8 = new DataColumn[9] {
                    dsGradeInfo.Tables[10].Columns["StuRefNum"],
                    dsGradeInfo.Tables[10].Columns["CourseNumber"],
                    dsGradeInfo.Tables[10].Columns["SectionID"],
                    dsGradeInfo.Tables[10].Columns["GradeTermCode"],
                    dsGradeInfo.Tables[10].Columns["SubjectAreaID"],
                    dsGradeInfo.Tables[10].Columns["StandardID"],
                    dsGradeInfo.Tables[10].Columns["BenchmarkID"],
                    dsGradeInfo.Tables[10].Columns["CategoryID"],
                    dsGradeInfo.Tables[10].Columns["AssignmentID"]};

                    DataRelation relation_child6 = new DataRelation("AssignmentsBenchmarksResults", childRelation8, parentRelation8, false);
                    dsGradeInfo.Relations.Add(relation_child6);

                    DataColumn[] childRelation9 = new DataColumn[4] {
                    dsGradeInfo.Tables[1].Columns["CourseNumber"],
                    dsGradeInfo.Tables[1].Columns["CourseSectionID"],
                    dsGradeInfo.Tables[1].Columns["GradeTermCode"],
                    dsGradeInfo.Tables[1].Columns["StuRefNum"]};

                    DataColumn[] parentRelation9 = new DataColumn[4] {
                    dsGradeInfo.Tables[6].Columns["CourseNumber"],
                    dsGradeInfo.Tables[6].Columns["SectionID"],
                    dsGradeInfo.Tables[6].Columns["GradeTermCode"],
                    dsGradeInfo.Tables[6].Columns["StuRefNum"]};

                    DataRelation relation_child7 = new DataRelation("StudentsStandards", childRelation9, parentRelation9);
                    dsGradeInfo.Relations.Add(relation_child7);

                    DataColumn[] childRelation10 = new DataColumn[6] {
                    dsGradeInfo.Tables[6].Columns["StuRefNum"],
                    dsGradeInfo.Tables[6].Columns["CourseNumber"],
                    dsGradeInfo.Tables[6].Columns["SectionID"],
                    dsGradeInfo.Tables[6].Columns["GradeTermCode"],
                    dsGradeInfo.Tables[6].Columns["SubjectAreaID"],
                    dsGradeInfo.Tables[6].Columns["StandardID"]};

                    DataColumn[] parentRelation10 = new DataColumn[6] {
                    dsGradeInfo.Tables[7].Columns["StuRefNum"],
                    dsGradeInfo.Tables[7].Columns["CourseNumber"],
                    dsGradeInfo.Tables[7].Columns["SectionID"],
                    dsGradeInfo.Tables[7].Columns["GradeTermCode"],
                    dsGradeInfo.Tables[7].Columns["SubjectAreaID"],
                    dsGradeInfo.Tables[7].Columns["StandardID"]};

                    DataRelation relation_child8 = new DataRelation("StandardsBenchmarks", childRelation10, parentRelation10);
                    dsGradeInfo.Relations.Add(relation_child8);

                    DataColumn[] childRelation11 = new DataColumn[7] {
                    dsGradeInfo.Tables[7].Columns["StuRefNum"],
                    dsGradeInfo.Tables[7].Columns["CourseNumber"],
                    dsGradeInfo.Tables[7].Columns["SectionID"],
                    dsGradeInfo.Tables[7].Columns["GradeTermCode"],
                    dsGradeInfo.Tables[7].Columns["SubjectAreaID"],
                    dsGradeInfo.Tables[7].Columns["StandardID"],
                    dsGradeInfo.Tables[7].Columns["BenchmarkID"]};

                    DataColumn[] parentRelation11 = new DataColumn[7] {
                    dsGradeInfo.Tables[8].Columns["StuRefNum"],
                    dsGradeInfo.Tables[8].Columns["CourseNumber"],
                    dsGradeInfo.Tables[8].Columns["SectionID"],
                    dsGradeInfo.Tables[8].Columns["GradeTermCode"],
                    dsGradeInfo.Tables[8].Columns["SubjectAreaID"],
                    dsGradeInfo.Tables[8].Columns["StandardID"],
                    dsGradeInfo.Tables[8].Columns["BenchmarkID"]};

                    DataRelation relation_child9 = new DataRelation("BenchmarksResults", childRelation11, parentRelation11);
                    dsGradeInfo.Relations.Add(relation_child9);
                }
                else
                {
                    // Pre-2019 relations again omit GradeTermCode from every key.
                    DataColumn[] childRelation6 = new DataColumn[3] {
                    dsGradeInfo.Tables[1].Columns["CourseNumber"],
                    dsGradeInfo.Tables[1].Columns["CourseSectionID"],
                    dsGradeInfo.Tables[1].Columns["StuRefNum"]};

                    DataColumn[] parentRelation6 = new DataColumn[3] {
                    dsGradeInfo.Tables[10].Columns["CourseNumber"],
                    dsGradeInfo.Tables[10].Columns["SectionID"],
                    dsGradeInfo.Tables[10].Columns["StuRefNum"]};

                    DataRelation relation_child4 = new DataRelation("StudentsBenchmarkResultsAssignments", childRelation6, parentRelation6);
                    dsGradeInfo.Relations.Add(relation_child4);

                    DataColumn[] childRelation7 = new DataColumn[5] {
                    dsGradeInfo.Tables[3].Columns["StuRefNum"],
                    dsGradeInfo.Tables[3].Columns["CourseNumber"],
                    dsGradeInfo.Tables[3].Columns["SectionID"],
                    dsGradeInfo.Tables[3].Columns["CategoryID"],
                    dsGradeInfo.Tables[3].Columns["AssignmentID"]};

                    DataColumn[] parentRelation7 = new DataColumn[5] {
                    dsGradeInfo.Tables[9].Columns["StuRefNum"],
                    dsGradeInfo.Tables[9].Columns["CourseNumber"],
                    dsGradeInfo.Tables[9].Columns["SectionID"],
                    dsGradeInfo.Tables[9].Columns["CategoryID"],
                    dsGradeInfo.Tables[9].Columns["AssignmentID"]};

                    DataRelation relation_child5 = new DataRelation("AssignmentsStandardsBenchmarks", childRelation7, parentRelation7, false);
                    dsGradeInfo.Relations.Add(relation_child5);

                    DataColumn[] childRelation8 = new DataColumn[8] {
                    dsGradeInfo.Tables[9].Columns["StuRefNum"],
                    dsGradeInfo.Tables[9].Columns["CourseNumber"],
                    dsGradeInfo.Tables[9].Columns["SectionID"],
                    dsGradeInfo.Tables[9].Columns["SubjectAreaID"],
                    dsGradeInfo.Tables[9].Columns["StandardID"],
                    dsGradeInfo.Tables[9].Columns["BenchmarkID"],
                    dsGradeInfo.Tables[9].Columns["CategoryID"],
                    dsGradeInfo.Tables[9].Columns["AssignmentID"]};

                    DataColumn[] parentRelation8 = new DataColumn[8] {
                    dsGradeInfo.Tables[10].Columns["StuRefNum"],
                    dsGradeInfo.Tables[10].Columns["CourseNumber"],
                    dsGradeInfo.Tables[10].Columns["SectionID"],
                    dsGradeInfo.Tables[10].Columns["SubjectAreaID"],
                    dsGradeInfo.Tables[10].Columns["StandardID"],
                    dsGradeInfo.Tables[10].Columns["BenchmarkID"],
                    dsGradeInfo.Tables[10].Columns["CategoryID"],
                    dsGradeInfo.Tables[10].Columns["AssignmentID"]};

                    DataRelation relation_child6 = new DataRelation("AssignmentsBenchmarksResults", childRelation8, parentRelation8, false);
                    dsGradeInfo.Relations.Add(relation_child6);

                    DataColumn[] childRelation9 = new DataColumn[3] {
                    dsGradeInfo.Tables[1].Columns["CourseNumber"],
                    dsGradeInfo.Tables[1].Columns["CourseSectionID"],
                    dsGradeInfo.Tables[1].Columns["StuRefNum"]};

                    DataColumn[] parentRelation9 = new DataColumn[3] {
                    dsGradeInfo.Tables[6].Columns["CourseNumber"],
                    dsGradeInfo.Tables[6].Columns["SectionID"],
                    dsGradeInfo.Tables[6].Columns["StuRefNum"]};

                    DataRelation relation_child7 = new DataRelation("StudentsStandards", childRelation9, parentRelation9);
                    dsGradeInfo.Relations.Add(relation_child7);

                    DataColumn[] childRelation10 = new DataColumn[5] {
                    dsGradeInfo.Tables[6].Columns["StuRefNum"],
                    dsGradeInfo.Tables[6].Columns["CourseNumber"],
                    dsGradeInfo.Tables[6].Columns["SectionID"],
                    dsGradeInfo.Tables[6].Columns["SubjectAreaID"],
                    dsGradeInfo.Tables[6].Columns["StandardID"]};

                    DataColumn[] parentRelation10 = new DataColumn[5] {
                    dsGradeInfo.Tables[7].Columns["StuRefNum"],
                    dsGradeInfo.Tables[7].Columns["CourseNumber"],
                    dsGradeInfo.Tables[7].Columns["SectionID"],
                    dsGradeInfo.Tables[7].Columns["SubjectAreaID"],
                    dsGradeInfo.Tables[7].Columns["StandardID"]};

                    DataRelation relation_child8 = new DataRelation("StandardsBenchmarks", childRelation10, parentRelation10);
                    dsGradeInfo.Relations.Add(relation_child8);

                    DataColumn[] childRelation11 = new DataColumn[6] {
                    dsGradeInfo.Tables[7].Columns["StuRefNum"],
                    dsGradeInfo.Tables[7].Columns["CourseNumber"],
                    dsGradeInfo.Tables[7].Columns["SectionID"],
                    dsGradeInfo.Tables[7].Columns["SubjectAreaID"],
                    dsGradeInfo.Tables[7].Columns["StandardID"],
                    dsGradeInfo.Tables[7].Columns["BenchmarkID"]};

                    DataColumn[] parentRelation11 = new DataColumn[6] {
                    dsGradeInfo.Tables[8].Columns["StuRefNum"],
                    dsGradeInfo.Tables[8].Columns["CourseNumber"],
                    dsGradeInfo.Tables[8].Columns["SectionID"],
                    dsGradeInfo.Tables[8].Columns["SubjectAreaID"],
                    dsGradeInfo.Tables[8].Columns["StandardID"],
                    dsGradeInfo.Tables[8].Columns["BenchmarkID"]};

                    DataRelation relation_child9 = new DataRelation("BenchmarksResults", childRelation11, parentRelation11);
                    dsGradeInfo.Relations.Add(relation_child9);
                }
            }

            // Binds the student list; grades and details are reached from each student row through
            // the relations. The consolidated placeholder is then shown and the per-course one
            // hidden.
            rpt_students_main.DataSource = dsGradeInfo.Tables[0].DefaultView;
            rpt_students_main.DataBind();

            ph_by_course.Visible = false;
            ph_consolidate.Visible = true;
        }

        // Printing becomes available once a report has been built; the early return above leaves
        // it unchanged.
        btn_print.Enabled = true;

        // The email controls depend on the teacher having an email address in session. An empty
        // value shows lbl_no_email and disables sending and both file uploads.
        if (Session["TeacherEmail"].ToString() != "")
        {
            lbl_no_email.Visible = false;
            btn_email_report.Enabled = true;
            cb_email_student.Enabled = true;
            FileUpload1.Enabled = true;
            FileUpload2.Enabled = true;
        }
        else
        {
            lbl_no_email.Visible = true;
            btn_email_report.Enabled = false;
            cb_email_student.Enabled = false;
            FileUpload1.Enabled = false;
            FileUpload2.Enabled = false;
        }

        // Sending to the office requires a report ID above zero from the hidden field; otherwise
        // the button stays disabled.
        if (intProgressReportId > 0)
        {
            btn_send_to_office.Enabled = true;
        }
        else
        {
            btn_send_to_office.Enabled = false;
        }

        btn_save_report.Enabled = true;

        // Formative-assessment reports can be viewed but neither saved nor sent; this overrides
        // the enabling just above.
        if (blnFormativeAssessment)
        {
            btn_save_report.Enabled = false;
            btn_send_to_office.Enabled = false;
        }

        // Refreshes update_panel_main so the new bindings and control states reach the browser on
        // a partial postback.
        update_panel_main.Update();

        // For a session with a non-zero OfficeUserID, DisableControls runs last, so whatever it
        // sets is not undone by the enabling above.
        if (Convert.ToInt32(Session["OfficeUserID"]) != 0)
        {
            DisableControls();
        }
    }
    #endregion
}
