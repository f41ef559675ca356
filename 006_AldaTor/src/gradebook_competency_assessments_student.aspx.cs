/*
 * Drives a page where a teacher picks a course section's subject area, benchmark group, standard
 * and student, then views and records competency results for each assessment. LoadStudents fills
 * the student list, and LoadResultDefs caches the section's result definitions in session.
 * gv_main_OnRowDataBound reads that cache to build a coloured result dropdown in each grid row, so
 * LoadResultDefs must have run earlier in the session. GetAssessmentResultInfo returns one row per
 * assessment for one student, inserting placeholder result records where none exist. Two web
 * methods serve page script: one passes a chosen result to SaveAssessmentResult, and the other
 * writes a score note and answers with JSON.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using System.Drawing;

using MySql.Data.MySqlClient;
using System.Data.SqlClient;

using ZENRETIXSharedCode;

using GalmeNia;

using ZENRETIXLicensing;

using Newtonsoft.Json;
using System.Web.Script.Serialization;

using System.Net;
using to = System.Net.HttpStatusCode;

using System.Web.Services;

public partial class edit_competency_assessments_student : System.Web.UI.Page
{
    #region "methods"
    /// <summary>
    /// Copies the three filter selections into hidden fields and builds two queries for the current
    /// course section. It binds the student dropdown, restores the earlier student selection where
    /// possible, and shows the inactive-students toggle only when the section has students who have
    /// left the class.
    /// </summary>
    protected void LoadStudents()
    {
        var tbl_students = ZENRETIXLicensing.SqlTableDefinitions.GetAYearTablename("Students");
        var tbl_grades = ZENRETIXLicensing.SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
        var tbl_resultdefs = ZENRETIXLicensing.SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_resultdefs");
        var tbl_assessmentresults = ZENRETIXLicensing.SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_assessmentresults");

        // Each dropdown value is mirrored into a hidden field so that it stays on the rendered
        // page alongside the course, section and term values.
        string theSubjectAreaID = ddl_subject_area.SelectedValue;
        hdn_subject_area_id.Value = theSubjectAreaID;

        string theBenchmarkGroupID = ddl_benchmark_group.SelectedValue;
        hdn_benchmark_group_id.Value = theBenchmarkGroupID;

        string theStandardID = ddl_standard.SelectedValue;
        hdn_standard_id.Value = theStandardID;

        var sqlStmt = "";
        var sqlStmtForShowHideAssessments = "";
        // Convert.ToInt32 throws if a hidden course, section or term field is empty or not
        // numeric, so those fields must be filled before this method runs.
        var theCourseNumber = Convert.ToInt32(hdn_course_number.Value);
        var theCourseSectionID = Convert.ToInt32(hdn_course_section_id.Value);
        var theGradeTermCode = Convert.ToInt32(hdn_grade_term_code.Value);

        // From the 2019 school year on, assessment results carry a grade term code, so the joins
        // also match on it. Earlier years query the grades table alone.
        if (pSchoolYearAsOfFall >= 2019)
        {
            // Lists the distinct students in this section whose IsStudentStillInClass is 0. Only
            // its row count is used. Because both joins are LEFT joins and only StuRefNum is
            // selected with DISTINCT, the assessment joins do not change which students come back.
            sqlStmtForShowHideAssessments = "SELECT DISTINCT st.StuRefNum ";
            sqlStmtForShowHideAssessments += "FROM " + tbl_students + " st ";
            sqlStmtForShowHideAssessments += "JOIN " + tbl_grades + " g ON st.StuRefNum = g.StuRefNum ";
            sqlStmtForShowHideAssessments += "LEFT JOIN " + tbl_assessmentresults + " ass ON g.CourseNumber = ass.CourseNumber AND g.SectionID = ass.SectionID AND g.StuRefNum = ass.StuRefNum ";
            sqlStmtForShowHideAssessments += "AND ass.SubjectAreaID = '" + theSubjectAreaID + "' ";
            // A standard ID of "0" drops the standard condition, so results under any standard
            // match. The main student query below always compares StandardID, including the value
            // "0".
            if (theStandardID != "0")
            {
                sqlStmtForShowHideAssessments += "AND ass.StandardID = '" + theStandardID + "' ";
            }
            sqlStmtForShowHideAssessments += "AND ass.BenchmarkGroupID = '" + theBenchmarkGroupID + "' ";
            sqlStmtForShowHideAssessments += "AND ass.GradeTermCode = " + theGradeTermCode.ToString() + " ";
            sqlStmtForShowHideAssessments += "LEFT JOIN " + tbl_resultdefs + " r ON ass.CourseNumber = r.CourseNumber AND ass.SectionID = r.SectionID AND ass.GradeTermCode = r.GradeTermCode AND ass.CalculatedResultID = r.ID ";
            sqlStmtForShowHideAssessments += "WHERE g.CourseNumber = " + theCourseNumber.ToString() + " AND g.SectionID = " + theCourseSectionID.ToString() + " AND g.IsStudentStillInClass = 0;";

            // A student no longer in the class is listed as "*" + LastName + ", " + FirstName. An
            // active student has no asterisk.
            sqlStmt = "SELECT DISTINCT st.StuRefNum , st.Grade AS StudentGrade , (CASE WHEN g.IsStudentStillInClass = 0 THEN CONCAT('*', st.LastName, ', ', st.FirstName) ELSE CONCAT(st.LastName, ', ', st.FirstName) END) AS StudentName ";
            sqlStmt += "FROM " + tbl_students + " st ";
            sqlStmt += "JOIN " + tbl_grades + " g ON st.StuRefNum = g.StuRefNum ";
            sqlStmt += "LEFT JOIN " + tbl_assessmentresults + " ass ON g.CourseNumber = ass.CourseNumber AND g.SectionID = ass.SectionID AND g.StuRefNum = ass.StuRefNum AND ass.SubjectAreaID = '" + theSubjectAreaID + "' AND ass.StandardID = '" + theStandardID + "' AND ass.BenchmarkGroupID = '" + theBenchmarkGroupID + "' AND ass.GradeTermCode = " + theGradeTermCode.ToString() + " ";
            sqlStmt += "LEFT JOIN " + tbl_resultdefs + " r ON ass.CourseNumber = r.CourseNumber AND ass.SectionID = r.SectionID AND ass.GradeTermCode = r.GradeTermCode AND ass.CalculatedResultID = r.ID ";
            sqlStmt += "WHERE g.CourseNumber = " + theCourseNumber.ToString() + " AND g.SectionID = " + theCourseSectionID.ToString() + " ";
            // The link button's text serves as the toggle state. While it reads "Show Inactive
            // Students", only rows with IsStudentStillInClass = 1 are listed. With any other text,
            // every student in the section is listed.
            if (lb_show_hide_inactive_students.Text == "Show Inactive Students")
            {
                sqlStmt += "AND g.IsStudentStillInClass = 1 ";
            }
            // Rows sort by the class sort order first, then by last name with apostrophes removed
            // so that an apostrophe does not move a name, then by first and middle name.
            sqlStmt += "ORDER BY g.ClassSortOrder, REPLACE(st.LastName, '''', ''), st.FirstName, st.MiddleName;";
        }
        else
        {
            // Pre-2019 versions of the same two queries, with no assessment joins and no term
            // filter.
            sqlStmtForShowHideAssessments = "SELECT DISTINCT st.StuRefNum ";
            sqlStmtForShowHideAssessments += "FROM " + tbl_students + " st ";
            sqlStmtForShowHideAssessments += "JOIN " + tbl_grades + " g ON st.StuRefNum = g.StuRefNum WHERE g.CourseNumber = " + theCourseNumber.ToString() + " AND g.SectionID = " + theCourseSectionID.ToString() + " AND g.IsStudentStillInClass = 0;";

            sqlStmt = "SELECT DISTINCT st.StuRefNum , st.Grade AS StudentGrade , (CASE WHEN g.IsStudentStillInClass = 0 THEN CONCAT('*', st.LastName, ', ', st.FirstName) ELSE CONCAT(st.LastName, ', ', st.FirstName) END) AS StudentName ";
            sqlStmt += "FROM " + tbl_students + " st ";
            sqlStmt += "JOIN " + tbl_grades + " g ON st.StuRefNum = g.StuRefNum ";
            sqlStmt += "WHERE g.CourseNumber = " + theCourseNumber.ToString() + " AND g.SectionID = " + theCourseSectionID.ToString() + " ";
            if (lb_show_hide_inactive_students.Text == "Show Inactive Students")
            {
                sqlStmt += "AND g.IsStudentStillInClass = 1 ";
            }
            sqlStmt += "ORDER BY g.ClassSortOrder, REPLACE(st.LastName, '''', ''), st.FirstName, st.MiddleName;";
        }

        // The main query's rows become the dropdown items: StudentName is the visible text and
        // StuRefNum the value.
        DataTable dt_data = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlStmt);

        this.ddl_student.DataTextField = "StudentName";
        this.ddl_student.DataValueField = "StuRefNum";
        this.ddl_student.DataSource = dt_data;
        this.ddl_student.DataBind();

        if (this.ddl_student.Items.Count > 0)
        {
            // An empty pStuRefNum means no student was chosen before, so the first listed student
            // is selected.
            if (pStuRefNum == "") // new page load
            {
                this.ddl_student.SelectedIndex = 0;
            }
            else
            {
                try
                {
                    // Setting SelectedValue to a value missing from the items throws. The catch
                    // falls back to the first student, for example after the previous student
                    // became hidden by the inactive filter.
                    this.ddl_student.SelectedValue = pStuRefNum;
                }
                catch
                {
                    this.ddl_student.SelectedIndex = 0;
                }
            }
        }
        else
        {
            // With no students listed, pStuRefNum is cleared so that no student from an earlier
            // selection is carried forward.
            pStuRefNum = "";
        }

        if (dt_data.Rows.Count == 0)
        {
            // No students at all, so the inactive toggle has nothing to act on and is hidden.
            ph_show_hide_inactive_students.Visible = false;
            return; //-------------------------->>>>>>>>>>>>>
        }
        ph_show_hide_inactive_students.Visible = true;

        // Runs only when the list is non-empty. It checks whether any inactive students exist,
        // because without them the toggle would change nothing.
        DataTable dt_Data2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlStmtForShowHideAssessments);

        if (dt_Data2.Rows.Count == 0)
        {
            ph_show_hide_inactive_students.Visible = false;
            return; //-------------------------->>>>>>>>>>>>>
        }
    }
    #endregion

    #region "static methods"
    /// <summary>
    /// For one student, lists the assessments defined for the section (and the term from 2019 on)
    /// in the given subject area and benchmark group, optionally narrowed by standard. It then
    /// looks up each assessment's benchmark result and returns one row per assessment with result
    /// ID, value, flags and note. Where no result exists it inserts a placeholder with ResultID 0,
    /// so calling it writes to the database. Being static, it reads the school year from Lic_Specs
    /// instead of page state.
    /// </summary>
    public static DataTable GetAssessmentResultInfo(int course_number, int course_section_id, int grade_term_code, string SubjectAreaID, string StandardID, string BenchmarkGroupID, long StuRefNum)
    {
        string tbl_grades = ZENRETIXLicensing.SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
        string tbl_benchmarkresults = ZENRETIXLicensing.SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_benchmarkresults");
        string tbl_assessments = ZENRETIXLicensing.SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_assessments");
        string tbl_resultdefs = ZENRETIXLicensing.SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_resultdefs");
        string tbl_assessmentresults = ZENRETIXLicensing.SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_assessmentresults");

        // The section's teacher number filters the benchmark results below and is also stored on
        // any placeholder records this method inserts.
        int theTeacherNumber = AldaTor.Gradebook.GetCourseSectionTeacherNumber(course_number, course_section_id);

        // The returned table's schema is built by hand. Its column names and types are the ones
        // the later rows are written into.
        DataTable resultDataTable = new DataTable();
        DataColumn dc = new DataColumn();

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.Int64");
        dc.ColumnName = "StuRefNum";
        resultDataTable.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.Int32");
        dc.ColumnName = "CourseNumber";
        resultDataTable.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.Int32");
        dc.ColumnName = "SectionID";
        resultDataTable.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.Int32");
        dc.ColumnName = "GradeTermCode";
        resultDataTable.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "SubjectAreaID";
        resultDataTable.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "StandardID";
        resultDataTable.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "BenchmarkGroupID";
        resultDataTable.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "BenchmarkID";
        resultDataTable.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.Int32");
        dc.ColumnName = "AssessmentID";
        resultDataTable.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "ResultID";
        resultDataTable.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.Double");
        dc.ColumnName = "ResultValue";
        resultDataTable.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.Boolean");
        dc.ColumnName = "IsNotUsedInCalculation";
        resultDataTable.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.Boolean");
        dc.ColumnName = "IsProficiencyTarget";
        resultDataTable.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "AssessmentName";
        resultDataTable.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        // AssessmentDate is held as text for display. AssessmentDateSort keeps the DateTime value
        // for ordering.
        dc.ColumnName = "AssessmentDate";
        resultDataTable.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.DateTime");
        dc.ColumnName = "AssessmentDateSort";
        resultDataTable.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "ScoreNote";
        resultDataTable.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.Boolean");
        // DroppedAssessment exists in the schema and is set to false for every row this method
        // builds.
        dc.ColumnName = "DroppedAssessment";
        resultDataTable.Columns.Add(dc);

        // first part is to get the Assessment We Need To Report On

        int schoolYearAsOfFall = 2000 + Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall;

        // The licence year is offset from 2000, so for example a lic_yearAsOfFall of 19 gives 2019
        // and selects the term-aware queries.
        var sqlStmt = "";
        if (schoolYearAsOfFall >= 2019)
        {
            // Joining the grades table to assessments and filtering on this StuRefNum returns
            // nothing unless the student has a grades row in this course section. Rows come back
            // ordered by benchmark, then by assessment.
            sqlStmt = "SELECT g.StuRefNum , ass.CourseNumber , ass.SectionID , ass.GradeTermCode , ass.SubjectAreaID , ass.StandardID , ass.BenchmarkGroupID , ass.BenchmarkID , ass.AssessmentID , ass.Name AS AssessmentName , ass.AssessmentDate , ass.AssessmentDate AS AssessmentDateSort , ass.AssessmentDesc ";
            sqlStmt += "FROM " + tbl_grades + " g ";
            sqlStmt += "JOIN " + tbl_assessments + " ass ON g.CourseNumber = ass.CourseNumber AND g.SectionID = ass.SectionID ";
            sqlStmt += "WHERE ass.CourseNumber = " + course_number.ToString() + " AND ass.SectionID = " + course_section_id.ToString() + " AND ass.GradeTermCode = " + grade_term_code.ToString() + " AND ass.SubjectAreaID = '" + SubjectAreaID + "' ";
            if (StandardID != "0")
            {
                sqlStmt += "AND ass.StandardID = '" + StandardID + "' ";
            }
            sqlStmt += "AND ass.BenchmarkGroupID = '" + BenchmarkGroupID + "' AND g.StuRefNum = " + StuRefNum.ToString() + " ORDER BY StuRefNum, CourseNumber ASC, SectionID, BenchmarkID, AssessmentID;";
        }
        else
        {
            // Pre-2019 query: it returns a constant 0 as GradeTermCode, applies no term filter,
            // and compares the student number as quoted text.
            sqlStmt = "SELECT g.StuRefNum , ass.CourseNumber , ass.SectionID , 0 AS GradeTermCode , ass.SubjectAreaID , ass.StandardID , ass.BenchmarkGroupID , ass.BenchmarkID , ass.AssessmentID , ass.Name AS AssessmentName , ass.AssessmentDate , ass.AssessmentDate AS AssessmentDateSort , ass.AssessmentDesc ";
            sqlStmt += "FROM " + tbl_grades + " g ";
            sqlStmt += "JOIN " + tbl_assessments + " ass ON g.CourseNumber = ass.CourseNumber AND g.SectionID = ass.SectionID ";
            sqlStmt += "WHERE ass.CourseNumber = " + course_number.ToString() + " AND ass.SectionID = " + course_section_id.ToString() + " AND ass.SubjectAreaID = '" + SubjectAreaID + "' ";
            if (StandardID != "0")
            {
                sqlStmt += "AND ass.StandardID = '" + StandardID + "' ";
            }
            sqlStmt += "AND ass.BenchmarkGroupID = '" + BenchmarkGroupID + "' AND g.StuRefNum = '" + StuRefNum.ToString() + "' ORDER BY StuRefNum, CourseNumber ASC, SectionID, BenchmarkID, AssessmentID;";
        }

        DataTable ds_results = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlStmt);

        // Each assessment costs at least one more query, plus a teacher lookup and an insert when
        // its result is missing.
        for (var i = 0; i < ds_results.Rows.Count; i++)
        {
            var theSubjectAreaID = ds_results.Rows[i]["SubjectAreaID"].ToString();
            var theStandardID = ds_results.Rows[i]["StandardID"].ToString();
            var theBenchmarkGroupID = ds_results.Rows[i]["BenchmarkGroupID"].ToString();
            var theBenchmarkID = ds_results.Rows[i]["BenchmarkID"].ToString();
            var theAssessmentID = ds_results.Rows[i]["AssessmentID"].ToString();
            var theAssessmentName = ds_results.Rows[i]["AssessmentName"].ToString();
            var theAssessmentDate = ds_results.Rows[i]["AssessmentDate"].ToString();

            // These defaults are reported for an assessment that has no saved result: ID 0, value
            // 0, empty note and both flags false.
            var theResultID = 0;
            double theResultValue = 0;
            string theAssessmentNotes = "";
            bool theProficiencyTarget = false;
            bool theNotUsedInCalc = false;

            var sqlStmt2 = "";
            if (schoolYearAsOfFall >= 2019)
            {
                // The result definitions are matched by course, section, term and ID. IFNULL turns
                // a missing definition into 0, so a placeholder ResultID of 0 reports value 0 with
                // both flags false.
                sqlStmt2 = "SELECT br.ResultID , br.StuRefNum , br.CourseNumber , br.SectionID , br.SubjectAreaID , br.StandardID , br.BenchmarkGroupID , br.BenchmarkID , br.AssessmentID , br.ScoreNote , r.ResultColor , IFNULL(r.Value, 0) AS ResultValue , IFNULL(r.IsNotUsedInCalculation, 0) AS IsNotUsedInCalculation , IFNULL(r.IsProficiencyTarget, 0) AS IsProficiencyTarget ";
                sqlStmt2 += "FROM " + tbl_benchmarkresults + " br ";
                sqlStmt2 += "LEFT JOIN " + tbl_resultdefs + " r ON br.CourseNumber = r.CourseNumber AND br.SectionID = r.SectionID AND br.GradeTermCode = r.GradeTermCode AND br.ResultID = r.ID ";
                sqlStmt2 += "WHERE br.StuRefNum = " + StuRefNum.ToString() + " AND br.CourseNumber = " + course_number.ToString() + " AND br.SectionID = " + course_section_id.ToString() + " AND br.TeacherNumber = " + theTeacherNumber.ToString() + " AND br.GradeTermCode = " + grade_term_code.ToString() + " AND br.SubjectAreaID = '" + theSubjectAreaID + "' AND br.StandardID = '" + theStandardID + "' AND br.BenchmarkID = '" + theBenchmarkID + "' AND br.BenchmarkGroupID = '" + theBenchmarkGroupID + "' AND br.StuRefNum = " + StuRefNum.ToString() + " AND br.AssessmentID = " + theAssessmentID + ";";
            }
            else
            {
                // Before 2019 the definitions carry no value or flags, so the value and both flags
                // are fixed at 0 and the join ignores the term.
                sqlStmt2 = "SELECT br.ResultID , br.StuRefNum , br.CourseNumber , br.SectionID , br.SubjectAreaID , br.StandardID , br.BenchmarkGroupID , br.BenchmarkID , br.AssessmentID , br.ScoreNote , r.ResultColor , 0 AS ResultValue , 0 AS IsNotUsedInCalculation , 0 AS IsProficiencyTarget ";
                sqlStmt2 += "FROM " + tbl_benchmarkresults + " br ";
                sqlStmt2 += "LEFT JOIN " + tbl_resultdefs + " r ON br.CourseNumber = r.CourseNumber AND br.SectionID = r.SectionID AND br.ResultID = r.ID ";
                sqlStmt2 += "WHERE br.StuRefNum = " + StuRefNum.ToString() + " AND br.CourseNumber = " + course_number.ToString() + " AND br.SectionID = " + course_section_id.ToString() + " AND br.TeacherNumber = " + theTeacherNumber.ToString() + " AND br.SubjectAreaID = '" + theSubjectAreaID + "' AND br.StandardID = '" + theStandardID + "' AND br.BenchmarkID = '" + theBenchmarkID + "' AND br.BenchmarkGroupID = '" + theBenchmarkGroupID + "' AND br.StuRefNum = " + StuRefNum.ToString() + " AND br.AssessmentID = " + theAssessmentID + ";";
            }

            DataTable ds_checkResults = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlStmt2);

            if (ds_checkResults.Rows.Count > 0) // if the results exist
            {
                // When several benchmark result rows match, only the first is read.
                theResultID = Convert.ToInt32(ds_checkResults.Rows[0]["ResultID"]); // the ResultID linked to the BenchmarkResults
                theResultValue = Convert.ToDouble(ds_checkResults.Rows[0]["ResultValue"]); // the ResultValue.Value
                theAssessmentNotes = ds_checkResults.Rows[0]["ScoreNote"].ToString(); // the notes that the teacher has added to the score
                theProficiencyTarget = Convert.ToBoolean(ds_checkResults.Rows[0]["IsProficiencyTarget"]); // should this be flagged as a ProficiencyTarget
                theNotUsedInCalc = Convert.ToBoolean(ds_checkResults.Rows[0]["IsNotUsedInCalculation"]); // should this be flagged as not used in calculation
            }
            else
            {
                // there were no results so I need to build a bogus one

                string tbl_teachers = ZENRETIXLicensing.SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
                // The teacher's name is stored on the placeholder. If the teacher number has no
                // row, Rows[0] throws and nothing is inserted for this assessment.
                var sqlStmt3 = "SELECT Teacher FROM " + tbl_teachers + " WHERE TeacherNumber = " + theTeacherNumber + ";";
                DataTable ds_checkTeacher = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlStmt3);
                var theTeacherName = Convert.ToString(ds_checkTeacher.Rows[0]["Teacher"].ToString());
                // The name goes through StringCleaner before it is placed inside quotes in the
                // INSERT below.
                theTeacherName = Common_thread_safe.StringCleaner(theTeacherName);

                var sqlStmtForAddResult = "";
                if (schoolYearAsOfFall >= 2019)
                {
                    // The placeholder's ResultID of 0 matches the blank dropdown item, whose value
                    // is "0" in gv_main_OnRowDataBound, so the grid shows an empty choice.
                    sqlStmtForAddResult = "INSERT INTO " + tbl_benchmarkresults + " (CourseNumber, SectionID, GradeTermCode, SubjectAreaID, StandardID, BenchmarkGroupID, BenchmarkID, AssessmentID, TeacherNumber, Teacher, StuRefNum, ResultID) ";
                    sqlStmtForAddResult += "VALUES (" + course_number.ToString() + ", " + course_section_id.ToString() + ", " + grade_term_code.ToString() + ", '" + theSubjectAreaID + "', '" + theStandardID + "', '" + theBenchmarkGroupID + "', '" + theBenchmarkID + "', " + theAssessmentID + ", " + theTeacherNumber.ToString() + ", '" + theTeacherName + "', " + StuRefNum.ToString() + ", 0);";
                }
                else
                {
                    sqlStmtForAddResult = "INSERT INTO " + tbl_benchmarkresults + " (CourseNumber, SectionID, SubjectAreaID, StandardID, BenchmarkGroupID, BenchmarkID, AssessmentID, TeacherNumber, Teacher, StuRefNum, ResultID) ";
                    sqlStmtForAddResult += "VALUES (" + course_number.ToString() + ", " + course_section_id.ToString() + ", '" + theSubjectAreaID + "', '" + theStandardID + "', '" + theBenchmarkGroupID + "', '" + theBenchmarkID + "', " + theAssessmentID + ", " + theTeacherNumber.ToString() + ", '" + theTeacherName + "', " + StuRefNum.ToString() + ", 0);";
                }

                // if this is the calc assessment then insert the AssessmentResult record as well
                var sqlStmtForAddResultAssessmentResult = "";
                // AssessmentID is compared as text. Only from 2019 on, and only for the assessment
                // with ID "1", is a matching assessment result row added with CalculatedResultID 0
                // and IsLockedResult 0. Otherwise this string stays empty and adds nothing to the
                // batch.
                if (schoolYearAsOfFall >= 2019 && theAssessmentID == "1")
                {
                    sqlStmtForAddResultAssessmentResult = "INSERT INTO " + tbl_assessmentresults + " (CourseNumber, SectionID, GradeTermCode, SubjectAreaID, StandardID, BenchmarkGroupID, BenchmarkID, StuRefNum, CalculatedResultID, IsLockedResult) ";
                    sqlStmtForAddResultAssessmentResult += "VALUES (" + course_number.ToString() + ", " + course_section_id.ToString() + ", " + grade_term_code.ToString() + ", '" + theSubjectAreaID + "', '" + theStandardID + "', '" + theBenchmarkGroupID + "', '" + theBenchmarkID + "', " + StuRefNum.ToString() + ", 0, 0);";
                }

                // executing transaction
                TelmeLio.DataAccess.RunNonQueryTransaction(sqlStmtForAddResult + sqlStmtForAddResultAssessmentResult);
            }

            // A row is added for every assessment, whether or not a result was found.
            // AssessmentDateSort is copied straight from the query row so it keeps its date value.
            DataRow nr = resultDataTable.NewRow();
            nr["StuRefNum"] = StuRefNum;
            nr["ResultID"] = theResultID;
            nr["ResultValue"] = theResultValue;
            nr["IsProficiencyTarget"] = theProficiencyTarget;
            nr["IsNotUsedInCalculation"] = theNotUsedInCalc;
            nr["CourseNumber"] = course_number;
            nr["SectionID"] = course_section_id;
            nr["GradeTermCode"] = grade_term_code;
            nr["SubjectAreaID"] = theSubjectAreaID;
            nr["StandardID"] = theStandardID;
            nr["BenchmarkGroupID"] = theBenchmarkGroupID;
            nr["BenchmarkID"] = theBenchmarkID;
            nr["AssessmentID"] = theAssessmentID;
            nr["AssessmentDate"] = theAssessmentDate;
            nr["AssessmentDateSort"] = ds_results.Rows[i]["AssessmentDateSort"];
            nr["AssessmentName"] = theAssessmentName;
            nr["ScoreNote"] = theAssessmentNotes;
            nr["DroppedAssessment"] = false;

            resultDataTable.Rows.Add(nr);
        }

        return resultDataTable;
    }

    /// <summary>
    /// For each data row, fills the row's result dropdown with a blank item and one item per cached
    /// result definition, then selects the saved result. It colours the dropdown and attaches the
    /// keys that page script needs to save a change. It also shows an asterisk with the note as its
    /// tooltip when the row has a score note.
    /// </summary>
    protected void gv_main_OnRowDataBound(object sender, GridViewRowEventArgs e)
    {
        GridView theGV = (GridView)sender;
        // This is the page-level standard selection, which may be "0". It is passed to script as
        // StandardID_main, separately from the row's own StandardID.
        var theStandardID_Main = ddl_standard.SelectedValue;

        //----------------------------------------------------
        //first part is setting up the dropdownlist for each result per row
        //----------------------------------------------------
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            var rowIndexNumber = e.Row.RowIndex;
            var theSubjectAreaID = ((Label)e.Row.FindControl("lbl_subject_area_id")).Text;
            var theStandardID = ((Label)e.Row.FindControl("lbl_standard_id")).Text;
            var theBenchmarkGroupID = ((Label)e.Row.FindControl("lbl_benchmark_group_id")).Text;
            var theBenchmarkID = ((Label)e.Row.FindControl("lbl_benchmark_id")).Text;
            var theAssessmentID = ((Label)e.Row.FindControl("lbl_assessment_id")).Text;
            var theResultDDL = ((DropDownList)e.Row.FindControl("ddl_result"));
            var theResultDDLClientID = theResultDDL.ClientID;
            var theResultID = ((Label)e.Row.FindControl("lbl_result_id")).Text;
            var theAsteriskControl = ((Label)e.Row.FindControl("lbl_asterisk"));
            var theHDN_Note = ((HiddenField)e.Row.FindControl("hdn_note"));

            // get the current student for the teacher
            string theStuRefNumLocal = ddl_student.SelectedValue;

            // Changing the selection calls the page script's SaveAssessmentResult with the
            // dropdown and its client ID.
            theResultDDL.Attributes.Add("onchange", "SaveAssessmentResult(this,'" + theResultDDL.ClientID.ToString() + "');");

            ListItem blankOne = new ListItem();
            // The blank item's value "0" lines up with the ResultID 0 written for placeholder
            // results.
            blankOne.Value = "0";
            blankOne.Text = "";
            blankOne.Attributes.Add("style", "background-color:white");
            theResultDDL.Items.Add(blankOne);

            // This cache is filled by LoadResultDefs. If the session entry is missing, the cast
            // yields null and reading Rows throws.
            DataTable dtResultDefs = (DataTable)HttpContext.Current.Session["Competency_resultdefsByStudent"];
            foreach (DataRow dr in dtResultDefs.Rows)
            {
                ListItem li = new ListItem();
                li.Value = dr["ID"].ToString();

                // CBGResultDisplay picks the item label: 0 shows the formatted Value, 1 shows the
                // Name, and 2 leaves the text empty. A missing session value converts to 0.
                switch (Convert.ToInt32(HttpContext.Current.Session["CBGResultDisplay"]))
                {
                    case 0:
                        li.Text = dr["Value"].ToString();
                        break;
                    case 1:
                        li.Text = dr["Name"].ToString();
                        break;
                    case 2:
                        li.Text = "";
                        break;
                }
                // The background and text of each option are both set to the definition's
                // ResultColor.
                li.Attributes.Add("style", "background-color:" + dr["ResultColor"].ToString() + "; color:" + dr["ResultColor"].ToString());
                theResultDDL.Items.Add(li);
            }
            // The saved result ID picks the item. An ID with no matching definition in the cache
            // is not among the items.
            theResultDDL.SelectedValue = theResultID;

            theResultDDL.Attributes.Add("Style", "text-align:center;");
            // These custom attributes carry every key of the result record, so page script can
            // read them from the dropdown when it saves.
            theResultDDL.Attributes.Add("CourseNumber", hdn_course_number.Value);
            theResultDDL.Attributes.Add("SectionID", hdn_course_section_id.Value);
            theResultDDL.Attributes.Add("GradeTermCode", hdn_grade_term_code.Value);
            theResultDDL.Attributes.Add("SubjectAreaID", theSubjectAreaID);
            theResultDDL.Attributes.Add("StandardID", theStandardID);
            theResultDDL.Attributes.Add("BenchmarkGroupID", theBenchmarkGroupID);
            theResultDDL.Attributes.Add("BenchmarkID", theBenchmarkID);
            theResultDDL.Attributes.Add("AssessmentID", theAssessmentID);
            theResultDDL.Attributes.Add("StuRefNum", theStuRefNumLocal);
            theResultDDL.Attributes.Add("StandardID_main", theStandardID_Main);

            // One more query per row looks up the colour of the selected result. For the blank "0"
            // no definition is expected, which gives Transparent.
            theResultDDL.BackColor = SetResultDDLColor(theResultDDL.SelectedValue);

            if (theHDN_Note != null)
            {
                if (theResultDDL != null)
                {
                    var theNote = theHDN_Note.Value;
                    if (theNote != "")
                    {
                        // An empty display value overrides any inline display setting, so the
                        // label takes its default display.
                        theAsteriskControl.Visible = true;
                        theAsteriskControl.ToolTip = theNote;
                        theAsteriskControl.Attributes.Add("style", "display: ");
                    }
                }
            }

            // The column index is fixed at 1. Every row reports its own row index and this
            // dropdown's client ID to GetCellDataClicked.
            int colIndexNumber = 1;
            theResultDDL.Attributes.Add("onclick", "return GetCellDataClicked(" + rowIndexNumber.ToString() + ", " + colIndexNumber.ToString() + ", '" + theResultDDLClientID + "');");
        }
    }

    /// <summary>
    /// Returns the colour of the result definition with this ID for the section, or
    /// Color.Transparent when no definition matches. The ID and hidden-field values are placed
    /// unquoted in the SQL, so each must be numeric text.
    /// </summary>
    Color SetResultDDLColor(string result_id)
    {
        var tbl_resultdefs = ZENRETIXLicensing.SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_resultdefs");

        string theCourseNumber = hdn_course_number.Value;
        string theSectionID = hdn_course_section_id.Value;
        string theGradeTermCode = hdn_grade_term_code.Value;

        int schoolYearAsOfFall = 2000 + Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall;

        string sqlStmt = "";
        if (schoolYearAsOfFall >= 2019)
        {
            sqlStmt = "SELECT ID , ResultColor ";
            sqlStmt += "FROM " + tbl_resultdefs + " ";
            sqlStmt += "WHERE CourseNumber = " + theCourseNumber + " AND SectionID = " + theSectionID + " AND GradeTermCode = " + theGradeTermCode + " AND ID = " + result_id + " ";
            sqlStmt += "ORDER BY ID;";
        }
        else
        {
            sqlStmt = "SELECT ID , ResultColor ";
            sqlStmt += "FROM " + tbl_resultdefs + " ";
            sqlStmt += "WHERE CourseNumber = " + theCourseNumber + " AND SectionID = " + theSectionID + " AND ID = " + result_id + " ";
            sqlStmt += "ORDER BY ID;";
        }

        var dt_results = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlStmt);
        if (dt_results.Rows.Count > 0)
        {
            return ColorTranslator.FromHtml(dt_results.Rows[0]["ResultColor"].ToString());
        }
        return Color.Transparent;

    }

    /// <summary>
    /// Reads the section's result definitions and stores them in
    /// Session["Competency_resultdefsByStudent"], where gv_main_OnRowDataBound reads them. From
    /// 2019 on, rows are filtered by term and sorted by value, highest first. Value is the number
    /// formatted with one decimal place (for example 3 becomes "3.0") or empty when
    /// IsNotUsedInCalculation is 1. Earlier years report 0 for Value and IsProficiencyTarget and
    /// sort by ID.
    /// </summary>
    protected void LoadResultDefs()
    {
        var tbl_resultdefs = ZENRETIXLicensing.SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_resultdefs");
        var tbl_results = ZENRETIXLicensing.SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_ResultDefs");

        string theCourseNumber = hdn_course_number.Value;
        string theSectionID = hdn_course_section_id.Value;
        string theGradeTermCode = hdn_grade_term_code.Value;

        var sqlStmt = "";
        if (pSchoolYearAsOfFall >= 2019)
        {
            sqlStmt = "SELECT ID , Name , ResultColor , Value AS ValueSort , (CASE WHEN IsNotUsedInCalculation = 1 THEN '' ELSE FORMAT(Value, 1) END) AS Value , IsProficiencyTarget ";
            sqlStmt += "FROM " + tbl_resultdefs + " ";
            sqlStmt += "WHERE CourseNumber = " + theCourseNumber + " AND SectionID = " + theSectionID + " AND GradeTermCode = " + theGradeTermCode + " ";
            sqlStmt += "ORDER BY ValueSort DESC;";
        }
        else
        {
            sqlStmt = "SELECT ID , Name , ResultColor , 0 AS Value , 0 AS IsProficiencyTarget ";
            sqlStmt += "FROM " + tbl_resultdefs + " ";
            sqlStmt += "WHERE CourseNumber = " + theCourseNumber + " AND SectionID = " + theSectionID + " ";
            sqlStmt += "ORDER BY ID;";
        }

        DataTable dt_results = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlStmt);

        Session["Competency_resultdefsByStudent"] = dt_results;
    }
    #endregion

    #region "webmethods"
    // this gets the specific color value for the incoming ResultID
    [System.Web.Services.WebMethod(EnableSession = true)]
    public static List<SaveAssessmentResult> FetchSaveAssessmentResult(int CourseNumber, int SectionID, int GradeTermCode, string SubjectAreaID, string StandardID, string BenchmarkGroupID, string BenchmarkID, string AssessmentID, long StuRefNum, int result_id)
    {
        // Page script can call this with session enabled. It delegates to SaveAssessmentResult and
        // returns that class's list as the response.
        SaveAssessmentResult plist = new SaveAssessmentResult();
        return plist.FetchSaveAssessmentResult(CourseNumber, SectionID, GradeTermCode, SubjectAreaID, StandardID, BenchmarkGroupID, BenchmarkID, AssessmentID, StuRefNum, result_id);
    }

    // this saves the notes for the incoming ResultID
    [System.Web.Services.WebMethod(EnableSession = true)]
    public static void SaveAssessmentNotes(string CourseNumber, string SectionID, string GradeTermCode, string SubjectAreaID, string StandardID, string BenchmarkID, string BenchmarkGroupID, string StuRefNum, string theScoreNote)
    {
        // Writes a score note to the benchmark result rows that match the course, section,
        // teacher, term, subject area, student and (unless it is "0") standard. BenchmarkID and
        // BenchmarkGroupID are not in the WHERE clause, so every such row gets the same note. The
        // reply is written straight to the response as JSON, with message "OK" or "Error", and the
        // request is ended here.
        var tbl_benchmarkresults_c = ZENRETIXLicensing.SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_benchmarkresults");
        var tbl_orig_benchmarks_c = ZENRETIXLicensing.SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_benchmarks");
        var tbl_teachers_c = ZENRETIXLicensing.SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");

        string theSubjectAreaID = GalmeNia.Common_thread_safe.StringCleaner(SubjectAreaID);
        string theStandardID = GalmeNia.Common_thread_safe.StringCleaner(StandardID);

        // The note arrives URL-encoded and is decoded first, so for example "%20" becomes a space.
        theScoreNote = HttpUtility.UrlDecode(theScoreNote);

        // A blank or whitespace-only note becomes the unquoted keyword NULL, which clears
        // ScoreNote. Any other note is cleaned and wrapped in quotes.
        if (theScoreNote.Trim() == "")
        {
            theScoreNote = "NULL";
        }
        else
        {
            theScoreNote = GalmeNia.Common_thread_safe.StringCleaner(theScoreNote);
            theScoreNote = "'" + theScoreNote + "'";
        }

        ReturnSavedStandBench processResult = new ReturnSavedStandBench();
        // Convert.ToInt32 throws if CourseNumber or SectionID is not numeric, before any query
        // runs.
        int theTeacherNumber = AldaTor.Gradebook.GetCourseSectionTeacherNumber(Convert.ToInt32(CourseNumber), Convert.ToInt32(SectionID));

        int theGradeTermCode;
        // TryParse sets 0 on failure, and the parsed value is written back as text. Input such as
        // "abc" for the term or student therefore becomes "0" in the SQL.
        int.TryParse(GradeTermCode, out theGradeTermCode);
        GradeTermCode = theGradeTermCode.ToString();
        long theStuRefNum;
        long.TryParse(StuRefNum, out theStuRefNum);
        StuRefNum = theStuRefNum.ToString();

        string moveForwardStmt = "";
        string getOutOfDataTableStmt = "";

        // The existence check uses exactly the same conditions as the UPDATE below, so an update
        // is built only when it will touch at least one row.
        string sqlStmt = "SELECT * FROM " + tbl_benchmarkresults_c + " WHERE CourseNumber = " + CourseNumber + " AND SectionID = " + SectionID + " AND TeacherNumber = " + theTeacherNumber.ToString() + " AND GradeTermCode = " + GradeTermCode + " AND SubjectAreaID = '" + theSubjectAreaID + "' ";
        if (StandardID != "0")
        {
            sqlStmt += "AND StandardID = '" + theStandardID + "' ";
        }
        sqlStmt += "AND StuRefNum = " + StuRefNum + ";";

        DataTable dt_check = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlStmt);
        // Matching rows exist, so only their note is updated.
        if (dt_check.Rows.Count > 0)
        {
            // bench mark results record exists, just update the notes for it
            moveForwardStmt += "UPDATE " + tbl_benchmarkresults_c + " SET ScoreNote = " + theScoreNote + " WHERE CourseNumber = " + CourseNumber + " AND SectionID = " + SectionID + " AND TeacherNumber = " + theTeacherNumber.ToString() + " AND GradeTermCode = " + GradeTermCode + " AND SubjectAreaID = '" + theSubjectAreaID + "' ";
            if (StandardID != "0")
            {
                moveForwardStmt += "AND StandardID = '" + theStandardID + "' ";
            }
            moveForwardStmt += "AND StuRefNum = " + StuRefNum + ";";
        }
        else
        {
            // benchmark results record does not exist yet, shouldn't ever happen due to the check for it
            // potentially could be a issue where the test checks for the benchmark result and if it doesn't exist
            // inserts a bogus one, but then there is an error after it where it cannot save the note b/c of
            // flow control issues.
            string sqlStmt2 = "SELECT * FROM " + tbl_orig_benchmarks_c + " WHERE CourseNumber = " + CourseNumber + " AND SectionID = " + SectionID + " AND GradeTermCode = " + GradeTermCode + " AND SubjectAreaID = '" + theSubjectAreaID + "' ";
            if (StandardID != "0")
            {
                sqlStmt2 += "AND StandardID = '" + theStandardID + "' ";
            }
        }

        // moveForward stays 0 when there is no statement to run, and that leads to the "Error"
        // reply.
        int moveForward = 0;
        if (moveForwardStmt != "" || getOutOfDataTableStmt != "")
        {
            moveForward = TelmeLio.DataAccess.RunNonQueryTransaction(moveForwardStmt + getOutOfDataTableStmt);
        }

        // A transaction result above zero is treated as success.
        if (moveForward > 0) // the benchmarkresult exists in the db, if not we would have added it, either way we have a valid record
        {
            processResult.message = "OK";
        }
        else
        {
            // On failure, color is set to "0" and StuRefNum is blanked in the reply.
            processResult.color = "0";
            processResult.message = "Error";
            processResult.StuRefNum = "";
        }

        // The JSON is written by hand: the buffer is cleared, UTF-8 and application/json are set,
        // the text is flushed, later output is suppressed and the rest of the pipeline is skipped.
        // This is why the method returns void.
        string json = JsonConvert.SerializeObject(processResult, Formatting.Indented);
        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write(json);
        HttpContext.Current.Response.Flush();
        HttpContext.Current.Response.SuppressContent = true;
        HttpContext.Current.ApplicationInstance.CompleteRequest();
    }
    #endregion
}
