/*
 * Builds and stores one published progress report per student for a single course section and
 * grade term, combining points-based gradebook data with competency standards, benchmarks and
 * assessment results. PublishAssignments first reads the section, term and teacher, then loads
 * standards, benchmarks, assessment results and result definitions from MySQL and retypes their
 * key columns. It then loads students, categories and assignments, hands the student list to
 * Gradebook.CalculateToDate for grades, and relates all eight tables in one DataSet keyed by
 * course, section, term and student. That DataSet is bound to the rpt_students_publish repeater
 * and rendered to HTML. The HTML is cut into per-student pieces by marker divs, and each piece
 * replaces the prior published rows for this teacher, section and term.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Telerik.Web.UI;
using System.Net.Mail;
using System.IO;
using System.Web.Security;
using System.Text.RegularExpressions;
using System.Text;
using ZENRETIXSelect;
using ZENRETIXFileFunctions;
using ZENRETIXSchedule;
using AldaTor;
using MySql.Data.MySqlClient;

public partial class competency_edit_competency_assessments : System.Web.UI.Page
{

    /// <summary>
    /// publish_date is used three ways: escaped for SQL text, parsed by Convert.ToDateTime for the
    /// in-memory date filters, and passed raw to CalculateToDate. A null string parses to
    /// DateTime.MinValue, so the in-memory filters then keep only linked rows with no assignment
    /// date. default_term_code is only written to the DefaultTermCode column of each inserted row;
    /// every query is filtered by the hidden grade term code instead.
    /// </summary>
    protected void PublishAssignments(string publish_date, int default_term_code)
    {
        // The client number is read here only for the Is_MI_LI_Count_Half_Client check applied to
        // LI and MI assignment scores.
        int CID = Lic_Specs.GetClientNumAsLong();
       
        // Student and teacher tables are resolved by school year only, while every gradebook,
        // course and competency table is resolved by year and building number. All the queries
        // below therefore read the current year and building.
        string strStudents = SqlTableDefinitions.GetAYearTablename("Students");
        string strSysInfo = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string strGradebookCategories = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");
        string strGradebookAssignments = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");
        string strGradebookGrades = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
        string strGradebookCourses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Courses");
        string strCourseSections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string strCourses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string strGradebookPublish = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ProgressReports_Publish");
        string strGradebookCBGSubjectAreas = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_subjectareas");
        string strGradebookCBGBenchmarkGroups = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_benchmarkgroups");
        string strGradebookCBGStandards = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_standards");
        string strGradebookCBGBenchmarks = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_benchmarks");
        string strGradebookCBGBenchmarkResults = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_benchmarkresults");
        string strGradebookCBGResultDefs = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_resultdefs");
        string strGradebookCBGAssessments = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_assessments");
        string strGradebookCBGAssessmentResults = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_assessmentresults");

        // The section, course and grade term come from hidden fields on the page. Convert.ToInt32
        // throws on an empty or non-numeric value, so those fields must be set before publishing.
        // These three values, with the teacher number, filter every query and the final delete.
        int int_course_number = Convert.ToInt32(this.hdn_course_number.Value);
        int int_course_section_id = Convert.ToInt32(this.hdn_course_section_id.Value);
        int int_default_grade_term_code = Convert.ToInt32(this.hdn_grade_term_code.Value);

        // The teacher is looked up from the section rather than from the logged-in user. The
        // result restricts every competency and category query and keys the delete and insert of
        // published rows.
        int int_teacher_number = Gradebook.GetCourseSectionTeacherNumber(int_course_number, int_course_section_id);
        // The building number is used only in the IsShowPercentagesClient checks, which decide
        // whether percentage text is blanked.
        short srt_default_building_number = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        
        // The rounding preference is read from the session and passed unchanged to
        // CalculateToDate.
        bool is_round_to_determine_grades = Convert.ToBoolean(Gradebook.GetSessionObj("IsRoundToDetermineGrades"));

        // The date is escaped once and reused in the category, assignment and insert SQL. A null
        // date stays null.
        string str_publish_date = publish_date == null ? null : MySqlHelper.EscapeString(publish_date);

        // dt_categories_only and dt_assignments_only start empty and are filled by Merge inside
        // the per-student loop. The other tables are replaced by query results or filtered copies
        // before use.
        DataTable dt_standards_only = new DataTable();
        DataTable dt_benchmarks_only = new DataTable();
        DataTable dt_results_only = new DataTable();
        DataTable dt_benchmarks_assignments = new DataTable();
        DataTable dt_results_assignments = new DataTable();
        DataTable dt_categories_all = new DataTable();
        DataTable dt_single_assignments_all = new DataTable();
        DataTable dt_categories_only = new DataTable();
        DataTable dt_assignments_only = new DataTable();
        DataTable dt_student_all = new DataTable();

        //----------- Build standards dataset
        dt_categories_all = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT br.StuRefNum , br.CourseNumber , br.SectionID , br.GradeTermCode , br.SubjectAreaID , br.StandardID , s.Name AS StandardName , IFNULL(s.CategoryID, 0) AS CategoryID FROM " + strGradebookGrades + " g JOIN " + strGradebookCBGBenchmarkResults + " br ON br.StuRefNum = g.StuRefNum  AND br.CourseNumber = g.CourseNumber AND br.SectionID = g.SectionID JOIN " + strGradebookCBGStandards + " s ON br.CourseNumber = s.CourseNumber AND br.SectionID = s.SectionID AND br.GradeTermCode = s.GradeTermCode AND br.SubjectAreaID = s.SubjectAreaID AND br.StandardID = s.ID WHERE br.CourseNumber = " + int_course_number + " AND br.SectionID = " + int_course_section_id + " AND br.GradeTermCode = " + int_default_grade_term_code + " AND br.TeacherNumber = " + int_teacher_number + " AND g.IsStudentStillInClass = 1;");

        // Copy to clone table and set column data type.
        dt_single_assignments_all = dt_categories_all.Clone();
        // Clone copies only the schema, and a column's DataType can be changed only while the
        // table has no rows. So the typed copy is made first and then filled by ImportRow. Columns
        // are picked by position: 1 to 3 are CourseNumber, SectionID and GradeTermCode, and 7 is
        // CategoryID, following the SELECT order. Reordering the SELECT would retype the wrong
        // columns. Int16 keys match the student table's key columns, and DataRelation needs parent
        // and child columns of the same type.
        dt_single_assignments_all.Columns[1].DataType = typeof(Int16); // CourseNumber
        dt_single_assignments_all.Columns[2].DataType = typeof(Int16); // SectionID
        dt_single_assignments_all.Columns[3].DataType = typeof(Int16); // GradeTermCode
        dt_single_assignments_all.Columns[7].DataType = typeof(Int32); // CategoryID

        // ImportRow converts each value to the new column type. A CourseNumber, SectionID or
        // GradeTermCode above 32767 would fail the Int16 conversion.
        foreach (DataRow workrow in dt_categories_all.Rows)
        {
            dt_single_assignments_all.ImportRow(workrow);
        }

        // Standards with no category (CategoryID coalesced to 0 in SQL) become the standards
        // table, which is DataSet table 3. Standards tied to a category do not reach the published
        // data.
        dt_standards_only = new DataView(dt_single_assignments_all) { RowFilter = "CategoryID = 0" }.ToTable();

        //----------- Build benchmarks dataset
        DataTable dt_benchmarks_query = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT br.StuRefNum , br.CourseNumber , br.SectionID , br.GradeTermCode , br.SubjectAreaID , br.StandardID , br.BenchmarkID , b.Name AS BenchmarkName , IFNULL(b.CategoryID, 0) AS CategoryID , IFNULL(b.AssignmentID, 0) AS AssignmentID , CONCAT((CASE WHEN b.AssessmentCalculationType = 0 THEN 'None' WHEN b.AssessmentCalculationType = 1 THEN 'Assignment Score'  WHEN b.AssessmentCalculationType = 2 THEN 'Benchmark Result' END), ' - ',  (CASE WHEN b.CalculateOption = 1 THEN CONCAT('High Scores (', b.HighScoresToUse, ')') WHEN b.CalculateOption = 2 THEN CONCAT('Most Recent Scores (', b.RecentScores, ')') WHEN b.CalculateOption = 3 THEN CONCAT('Decaying Average (', b.DecayingAverage, '%)') WHEN b.CalculateOption = 4 THEN CONCAT('Proficiency Target (', b.ProficiencyTargetNumber, ')') END)) AS AssessmentCalculation , IFNULL(ar.CalculatedResultID, 0) AS CalculatedResultID , '' AS CalculatedResultName , '' AS CalculatedResultColor , '' AS CalculatedResultNameDescription , DATE_FORMAT(a1.AssignmentDate, '%m/%d/%Y') AS AssignmentDate FROM " + strGradebookGrades + " g JOIN " + strGradebookCBGBenchmarkResults + " br ON br.StuRefNum = g.StuRefNum  AND br.CourseNumber = g.CourseNumber AND br.SectionID = g.SectionID JOIN " + strGradebookCBGBenchmarks + " b ON br.CourseNumber = b.CourseNumber AND br.SectionID = b.SectionID AND br.GradeTermCode = b.GradeTermCode AND br.SubjectAreaID = b.SubjectAreaID AND br.StandardID = b.StandardID AND br.BenchmarkID = b.ID LEFT JOIN " + strGradebookCBGAssessmentResults + " ar ON ar.CourseNumber = br.CourseNumber AND ar.SectionID = br.SectionID AND ar.GradeTermCode = br.GradeTermCode AND ar.SubjectAreaID = br.SubjectAreaID AND ar.StandardID = br.StandardID AND ar.BenchmarkID = br.BenchmarkID AND ar.StuRefNum = br.StuRefNum LEFT JOIN " + strGradebookAssignments + " a1 ON b.CategoryID = a1.CategoryID AND b.AssignmentID = a1.AssignmentID WHERE br.CourseNumber = " + int_course_number + " AND br.SectionID = " + int_course_section_id + " AND br.GradeTermCode = " + int_default_grade_term_code + " AND br.TeacherNumber = " + int_teacher_number + " AND g.IsStudentStillInClass = 1;");

        // The benchmark query's columns are retyped in the same way. Here 8 is CategoryID and 9 is
        // AssignmentID, counted from StuRefNum at 0. The AssessmentCalculation text joins the
        // calculation type and option, e.g. type 1 with option 3 and DecayingAverage 65 gives
        // "Assignment Score - Decaying Average (65%)". MySQL CONCAT yields NULL if either CASE has
        // no matching branch.
        DataTable dt_benchmarks_all = dt_benchmarks_query.Clone();
        dt_benchmarks_all.Columns[1].DataType = typeof(Int16); // CourseNumber
        dt_benchmarks_all.Columns[2].DataType = typeof(Int16); // SectionID
        dt_benchmarks_all.Columns[3].DataType = typeof(Int16); // GradeTermCode
        dt_benchmarks_all.Columns[8].DataType = typeof(Int32); // CategoryID
        dt_benchmarks_all.Columns[9].DataType = typeof(Int32); // AssignmentID

        // After import, the three CalculatedResult text columns still hold the empty strings
        // selected in SQL. They are filled after the split below.
        foreach (DataRow workrow in dt_benchmarks_query.Rows)
        {
            dt_benchmarks_all.ImportRow(workrow);
        }

        // The parsed date is cut to its date part and written as MM/dd/yyyy, the form used inside
        // #...# date literals in DataView row filters.
        DateTime publishDate = Convert.ToDateTime(publish_date);
        DateTime ppd = publishDate.Date;
        string strPPD = string.Format("{0:MM/dd/yyyy}", ppd);

        // The benchmarks are split by their link to the gradebook. Rows where both CategoryID and
        // AssignmentID are 0 become table 4. Rows where both are nonzero, and whose assignment is
        // dated on or before the publish date or has no date, become table 6. A row with only one
        // of the two IDs set falls into neither. ToTable makes independent copies, which is why
        // the result loops below fill each copy separately.
        dt_benchmarks_only = new DataView(dt_benchmarks_all) { RowFilter = "CategoryID = 0 AND AssignmentID = 0" }.ToTable();
        dt_benchmarks_assignments = new DataView(dt_benchmarks_all) { RowFilter = "CategoryID <> 0 AND AssignmentID <> 0 AND (AssignmentDate <= #" + strPPD + "# OR AssignmentDate IS NULL)" }.ToTable();

        //----------- Build assessment results dataset
        DataTable dt_results_all = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT br.StuRefNum , br.CourseNumber , br.SectionID , br.GradeTermCode , br.SubjectAreaID , br.StandardID , br.BenchmarkGroupID , br.BenchmarkID , br.AssessmentID , br.ResultID , CONCAT('*', br.ScoreNote) AS ScoreNote , ass.Name AS AssessmentName , ass.AssessmentDesc , DATE_FORMAT(ass.AssessmentDate, '%m/%d/%Y') AS AssessmentDate , IFNULL(b.CategoryID, 0) AS CategoryID , IFNULL(b.AssignmentID, 0) AS AssignmentID , DATE_FORMAT(a1.AssignmentDate, '%m/%d/%Y') AS AssignmentDate FROM " + strGradebookGrades + " g JOIN " + strGradebookCBGBenchmarkResults + " br ON br.StuRefNum = g.StuRefNum  AND br.CourseNumber = g.CourseNumber AND br.SectionID = g.SectionID JOIN " + strGradebookCBGBenchmarks + " b ON br.CourseNumber = b.CourseNumber AND br.SectionID = b.SectionID AND br.GradeTermCode = b.GradeTermCode AND br.SubjectAreaID = b.SubjectAreaID AND br.StandardID = b.StandardID AND br.BenchmarkID = b.ID JOIN " + strGradebookCBGAssessments + " ass ON br.CourseNumber = ass.CourseNumber AND br.SectionID = ass.SectionID AND br.GradeTermCode = ass.GradeTermCode AND br.SubjectAreaID = ass.SubjectAreaID AND br.StandardID = ass.StandardID AND br.BenchmarkID = ass.BenchmarkID AND br.AssessmentID = ass.AssessmentID LEFT JOIN " + strGradebookAssignments + " a1 ON b.CategoryID = a1.CategoryID AND b.AssignmentID = a1.AssignmentID WHERE br.CourseNumber = " + int_course_number + " AND br.SectionID = " + int_course_section_id + " AND br.GradeTermCode = " + int_default_grade_term_code + " AND br.TeacherNumber = " + int_teacher_number + " AND g.IsStudentStillInClass = 1 ORDER BY br.AssessmentID;");

        // The results query is retyped the same way, with CategoryID at 14 and AssignmentID at 15.
        // ScoreNote is CONCAT('*', note), so a missing note gives NULL rather than a lone
        // asterisk.
        DataTable dt_results_typed = dt_results_all.Clone();
        dt_results_typed.Columns[1].DataType = typeof(Int16); // CourseNumber
        dt_results_typed.Columns[2].DataType = typeof(Int16); // SectionID
        dt_results_typed.Columns[3].DataType = typeof(Int16); // GradeTermCode
        dt_results_typed.Columns[14].DataType = typeof(Int32); // CategoryID
        dt_results_typed.Columns[15].DataType = typeof(Int32); // AssignmentID

        foreach (DataRow workrow in dt_results_all.Rows)
        {
            dt_results_typed.ImportRow(workrow);
        }

        // From here on, dt_results_all refers to the typed copy, so the added columns and the
        // split below use Int16 keys.
        dt_results_all = dt_results_typed;

        // Four string columns are appended for result display. ResultName and
        // ResultNameDescription are filled in the loop after the result definitions load.
        DataColumn col_result = new DataColumn();
        col_result.DataType = System.Type.GetType("System.String");
        col_result.ColumnName = "ResultName";
        dt_results_all.Columns.Add(col_result);

        col_result = new DataColumn();
        col_result.DataType = System.Type.GetType("System.String");
        col_result.ColumnName = "ResultCutoff";
        dt_results_all.Columns.Add(col_result);

        col_result = new DataColumn();
        col_result.DataType = System.Type.GetType("System.String");
        col_result.ColumnName = "ResultColor";
        dt_results_all.Columns.Add(col_result);

        col_result = new DataColumn();
        col_result.DataType = System.Type.GetType("System.String");
        col_result.ColumnName = "ResultNameDescription";
        dt_results_all.Columns.Add(col_result);

        //----------- Build result definitions dataset
        string str_query = "SELECT CourseNumber , SectionID , GradeTermCode , SubjectAreaID , ID , Name , Description , Cutoff , ResultColor , Value , (CASE WHEN IsNotUsedInCalculation = 1 THEN '' ELSE FORMAT(Value, 1) END) AS ValueDisplay , IsProficiencyTarget , (CASE WHEN IsProficiencyTarget = 1 THEN 'Yes' ELSE 'No' END) AS IsProficiencyTargetDisplay , IsNotUsedInCalculation , (CASE WHEN IsNotUsedInCalculation = 1 THEN 'Yes' ELSE 'No' END) AS IsNotUsedInCalculationDisplay ";
        // A missing session value converts to 0, which selects the numeric display. A value
        // outside 0 to 2 adds no ResultNameDescription column to the query and leaves the
        // description columns below untouched.
        int cbg_result_display = Convert.ToInt32(Session["CBGResultDisplay"]);

        // The same three modes are used again in each fill loop. Mode 0 shows the numeric value,
        // mode 1 the definition name, and mode 2 nothing.
        switch (cbg_result_display)
        {
            case 0:
                str_query += ", (CASE WHEN IsNotUsedInCalculation = 1 THEN '' ELSE FORMAT(Value, 1) END) AS ResultNameDescription ";
                break;

            case 1:
                str_query += ", Name AS ResultNameDescription ";
                break;

            case 2:
                str_query += ", '' AS ResultNameDescription ";
                break;
        }

        str_query = str_query + "FROM " + strGradebookCBGResultDefs + " WHERE CourseNumber = " + int_course_number + " AND SectionID = " + int_course_section_id + " AND GradeTermCode = " + int_default_grade_term_code + ";";
        DataTable dt_result_defs = TelmeLio.DataAccess.RunSqlQuerywithDataTable(str_query);

        // Each assessment result with a positive ResultID is matched to its definition by ID. For
        // example, ResultID 4 selects the definition with ID = 4, and the first match is used. A
        // result whose definition is not found is skipped, leaving both display columns null.
        for (int i = 0; i < dt_results_all.Rows.Count; i++)
        {
            if (Convert.ToInt16(dt_results_all.Rows[i]["ResultID"].ToString()) > 0)
            {
                DataRow[] result_rows = dt_result_defs.Select("CourseNumber = " + int_course_number + " AND SectionID = " + int_course_section_id + " AND GradeTermCode = " + int_default_grade_term_code + " AND ID = " + dt_results_all.Rows[i]["ResultID"].ToString());
                if (result_rows.Length == 0)
                {
                    continue;
                }

                // ResultName receives the definition's ResultColor value, and the branch below
                // uses #FFFFFF when there is no result.
                dt_results_all.Rows[i]["ResultName"] = result_rows[0]["ResultColor"].ToString();

                // The description is taken from the definition's ValueDisplay or Name columns
                // directly, not from the ResultNameDescription column that the query built with
                // the same switch.
                switch (cbg_result_display)
                {
                    case 0:
                        dt_results_all.Rows[i]["ResultNameDescription"] = result_rows[0]["ValueDisplay"].ToString();
                        break;

                    case 1:
                        dt_results_all.Rows[i]["ResultNameDescription"] = result_rows[0]["Name"].ToString();
                        break;

                    case 2:
                        dt_results_all.Rows[i]["ResultNameDescription"] = "";
                        break;
                }
            }
            else
            {
                // A ResultID of 0 or less gets #FFFFFF in ResultName and no description.
                dt_results_all.Rows[i]["ResultName"] = "#FFFFFF";
            }
        }

        // The unlinked benchmark table was already copied out at the split, so its calculated
        // result columns are filled here directly. CalculatedResultID is coalesced to 0 in SQL
        // when no assessment result row joined, and that case takes the #FFFFFF branch.
        for (int i = 0; i < dt_benchmarks_only.Rows.Count; i++)
        {
            if (Convert.ToInt16(dt_benchmarks_only.Rows[i]["CalculatedResultID"].ToString()) > 0)
            {
                DataRow[] result_rows = dt_result_defs.Select("CourseNumber = " + int_course_number + " AND SectionID = " + int_course_section_id + " AND GradeTermCode = " + int_default_grade_term_code + " AND ID = " + dt_benchmarks_only.Rows[i]["CalculatedResultID"].ToString());
                if (result_rows.Length == 0)
                {
                    continue;
                }

                dt_benchmarks_only.Rows[i]["CalculatedResultName"] = result_rows[0]["ResultColor"].ToString();

                switch (cbg_result_display)
                {
                    case 0:
                        dt_benchmarks_only.Rows[i]["CalculatedResultNameDescription"] = result_rows[0]["ValueDisplay"].ToString();
                        break;

                    case 1:
                        dt_benchmarks_only.Rows[i]["CalculatedResultNameDescription"] = result_rows[0]["Name"].ToString();
                        break;

                    case 2:
                        dt_benchmarks_only.Rows[i]["CalculatedResultNameDescription"] = "";
                        break;
                }
            }
            else
            {
                dt_benchmarks_only.Rows[i]["CalculatedResultName"] = "#FFFFFF";
            }
        }

        // The linked benchmark copy gets the same fill, so both benchmark tables show the same
        // color and description for the same result definition.
        for (int i = 0; i < dt_benchmarks_assignments.Rows.Count; i++)
        {
            if (Convert.ToInt16(dt_benchmarks_assignments.Rows[i]["CalculatedResultID"]) > 0)
            {
                DataRow[] result_rows = dt_result_defs.Select("CourseNumber = " + int_course_number + " AND SectionID = " + int_course_section_id + " AND GradeTermCode = " + int_default_grade_term_code + " AND ID = " + dt_benchmarks_assignments.Rows[i]["CalculatedResultID"].ToString());
                if (result_rows.Length == 0)
                {
                    continue;
                }

                dt_benchmarks_assignments.Rows[i]["CalculatedResultName"] = result_rows[0]["ResultColor"].ToString();

                switch (cbg_result_display)
                {
                    case 0:
                        dt_benchmarks_assignments.Rows[i]["CalculatedResultNameDescription"] = result_rows[0]["ValueDisplay"].ToString();
                        break;

                    case 1:
                        dt_benchmarks_assignments.Rows[i]["CalculatedResultNameDescription"] = result_rows[0]["Name"].ToString();
                        break;

                    case 2:
                        dt_benchmarks_assignments.Rows[i]["CalculatedResultNameDescription"] = "";
                        break;
                }
            }
            else
            {
                dt_benchmarks_assignments.Rows[i]["CalculatedResultName"] = "#FFFFFF";
            }
        }

        // These splits run after the fill loop, so the copied tables already carry ResultName and
        // ResultNameDescription. The split rules are the same as for benchmarks: table 5 holds
        // unlinked results, and table 7 holds linked results up to the publish date.
        dt_results_only = new DataView(dt_results_all) { RowFilter = "CategoryID = 0 AND AssignmentID = 0" }.ToTable();
        dt_results_assignments = new DataView(dt_results_all) { RowFilter = "CategoryID <> 0 AND AssignmentID <> 0 AND (AssignmentDate <= #" + strPPD + "# OR AssignmentDate IS NULL)" }.ToTable();

        //----------- Build students dataset
        dt_student_all = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT c.CourseName , cat.CourseNumber , cat.SectionID , cat.GradeTermCode , g.GradesID , st.StuRefNum , st.Grade , t.Teacher AS AdvisorName , CONCAT(st.LastName, ', ', st.FirstName) AS StudentName , st.LastName , st.MiddleName , st.FirstName , g.IsLockedExamGradeFinal , g.IsLockedYearGradeFinal , g.IsLockedQtr1GradeFinal , g.IsLockedQtr2GradeFinal , g.IsLockedQtr3GradeFinal , g.IsLockedQtr4GradeFinal , g.IsLockedSem1GradeFinal , g.IsLockedSem2GradeFinal , g.IsLockedTri1GradeFinal , g.IsLockedTri2GradeFinal , g.IsLockedTri3GradeFinal , g.IsLockedHex1GradeFinal , g.IsLockedHex2GradeFinal , g.IsLockedHex3GradeFinal , g.IsLockedHex4GradeFinal , g.IsLockedHex5GradeFinal , g.IsLockedHex6GradeFinal , g.IsLockedSummerGradeFinal , g.ExamGradeCurrent , g.YearGradeCurrent , g.Qtr1GradeCurrent , g.Qtr2GradeCurrent , g.Qtr3GradeCurrent , g.Qtr4GradeCurrent , g.Sem1GradeCurrent , g.Sem2GradeCurrent , g.Tri1GradeCurrent , g.Tri2GradeCurrent , g.Tri3GradeCurrent , g.Hex1GradeCurrent , g.Hex2GradeCurrent , g.Hex3GradeCurrent , g.Hex4GradeCurrent , g.Hex5GradeCurrent , g.Hex6GradeCurrent , g.SummerGradeCurrent , 99 AS GradeNumber , 'False' AS IsLocked , tt.Teacher AS TeacherName FROM " + strStudents + " st JOIN " + strGradebookGrades + " g ON st.StuRefNum = g.StuRefNum JOIN " + strGradebookCategories + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID JOIN " + strGradebookCourses + " gc ON gc.CourseNumber = cat.CourseNumber AND gc.SectionID = cat.SectionID AND gc.TeacherNumber = cat.TeacherNumber JOIN " + strCourseSections + " cs ON gc.CourseNumber = cs.CourseNum AND gc.SectionID = cs.SectionID JOIN " + strCourses + " c ON c.CourseNum = cs.CourseNum LEFT JOIN " + strSysInfo + " t ON st.HomeRoom = t.TeacherNumber JOIN " + strSysInfo + " tt ON cs.Teacher = tt.TeacherNumber WHERE cat.TeacherNumber = " + int_teacher_number + " AND cat.CourseNumber = " + int_course_number + " AND cat.SectionID = " + int_course_section_id + " AND cat.GradeTermCode = " + int_default_grade_term_code + " AND g.IsStudentStillInClass = 1 UNION SELECT DISTINCT c.CourseName , br.CourseNumber , br.SectionID , br.GradeTermCode , g.GradesID , st.StuRefNum , st.Grade , t.Teacher AS AdvisorName , CONCAT(st.LastName, ', ', st.FirstName) AS StudentName , st.LastName , st.MiddleName , st.FirstName , g.IsLockedExamGradeFinal , g.IsLockedYearGradeFinal , g.IsLockedQtr1GradeFinal , g.IsLockedQtr2GradeFinal , g.IsLockedQtr3GradeFinal , g.IsLockedQtr4GradeFinal , g.IsLockedSem1GradeFinal , g.IsLockedSem2GradeFinal , g.IsLockedTri1GradeFinal , g.IsLockedTri2GradeFinal , g.IsLockedTri3GradeFinal , g.IsLockedHex1GradeFinal , g.IsLockedHex2GradeFinal , g.IsLockedHex3GradeFinal , g.IsLockedHex4GradeFinal , g.IsLockedHex5GradeFinal , g.IsLockedHex6GradeFinal , g.IsLockedSummerGradeFinal , g.ExamGradeCurrent , g.YearGradeCurrent , g.Qtr1GradeCurrent , g.Qtr2GradeCurrent , g.Qtr3GradeCurrent , g.Qtr4GradeCurrent , g.Sem1GradeCurrent , g.Sem2GradeCurrent , g.Tri1GradeCurrent , g.Tri2GradeCurrent  , g.Tri3GradeCurrent , g.Hex1GradeCurrent , g.Hex2GradeCurrent , g.Hex3GradeCurrent , g.Hex4GradeCurrent , g.Hex5GradeCurrent , g.Hex6GradeCurrent , g.SummerGradeCurrent , 99 AS GradeNumber , 'False' AS IsLocked , tt.Teacher AS TeacherName FROM " + strStudents + " st JOIN " + strGradebookGrades + " g ON st.StuRefNum = g.StuRefNum JOIN " + strGradebookCBGBenchmarkResults + " br ON g.CourseNumber = br.CourseNumber AND g.SectionID = br.SectionID JOIN " + strGradebookCourses + " gc ON gc.CourseNumber = br.CourseNumber AND gc.SectionID = br.SectionID AND gc.TeacherNumber = br.TeacherNumber JOIN " + strCourseSections + " cs ON gc.CourseNumber = cs.CourseNum AND gc.SectionID = cs.SectionID JOIN " + strCourses + " c ON c.CourseNum = cs.CourseNum LEFT JOIN " + strSysInfo + " t ON st.HomeRoom = t.TeacherNumber JOIN " + strSysInfo + " tt ON cs.Teacher = tt.TeacherNumber WHERE br.CourseNumber = " + int_course_number + " AND br.SectionID = " + int_course_section_id + " AND br.TeacherNumber = " + int_teacher_number + " AND br.GradeTermCode = " + int_default_grade_term_code + " AND g.IsStudentStillInClass = 1 ORDER BY CourseNumber, SectionID, GradeTermCode, REPLACE(LastName, '''', ''), FirstName, MiddleName;");
        // The student query is a UNION of students reached through this section's gradebook
        // categories and students reached through its benchmark results. UNION removes exact
        // duplicates, so a student found both ways appears once. GradeNumber 99 and IsLocked
        // 'False' are placeholders set in this loop. Rows are ordered by last name with
        // apostrophes removed, then first and middle name.
        for (int i = 0; i <= dt_student_all.Rows.Count - 1; i++)
        {
            // The row's GradeTermCode always equals the hidden term code, because both halves of
            // the query filter on it.
            int grade_term_code = Convert.ToInt32(dt_student_all.Rows[i]["GradeTermCode"]);
            int int_grade_number = 0;
            bool is_locked = false;

            // The grade term code chooses which current grade and lock flag apply. Codes 1 and 17
            // use the year columns, 2 and 3 the semesters, 4 to 7 the quarters, 8 to 10 the
            // trimesters, 11 to 16 the six hex terms, and 35 summer. Any other code falls to the
            // exam columns. For example, term 5 reads Qtr2GradeCurrent and IsLockedQtr2GradeFinal.
            switch (grade_term_code)
            {
                case 1:
                case 17:
                    int_grade_number = Convert.ToInt32(dt_student_all.Rows[i]["YearGradeCurrent"]);
                    is_locked = Convert.ToBoolean(dt_student_all.Rows[i]["IsLockedYearGradeFinal"]);
                    break;

                case 2:
                    int_grade_number = Convert.ToInt32(dt_student_all.Rows[i]["Sem1GradeCurrent"]);
                    is_locked = Convert.ToBoolean(dt_student_all.Rows[i]["IsLockedSem1GradeFinal"]);
                    break;

                case 3:
                    int_grade_number = Convert.ToInt32(dt_student_all.Rows[i]["Sem2GradeCurrent"]);
                    is_locked = Convert.ToBoolean(dt_student_all.Rows[i]["IsLockedSem2GradeFinal"]);
                    break;

                case 4:
                    int_grade_number = Convert.ToInt32(dt_student_all.Rows[i]["Qtr1GradeCurrent"]);
                    is_locked = Convert.ToBoolean(dt_student_all.Rows[i]["IsLockedQtr1GradeFinal"]);
                    break;

                case 5:
                    int_grade_number = Convert.ToInt32(dt_student_all.Rows[i]["Qtr2GradeCurrent"]);
                    is_locked = Convert.ToBoolean(dt_student_all.Rows[i]["IsLockedQtr2GradeFinal"]);
                    break;

                case 6:
                    int_grade_number = Convert.ToInt32(dt_student_all.Rows[i]["Qtr3GradeCurrent"]);
                    is_locked = Convert.ToBoolean(dt_student_all.Rows[i]["IsLockedQtr3GradeFinal"]);
                    break;

                case 7:
                    int_grade_number = Convert.ToInt32(dt_student_all.Rows[i]["Qtr4GradeCurrent"]);
                    is_locked = Convert.ToBoolean(dt_student_all.Rows[i]["IsLockedQtr4GradeFinal"]);
                    break;

                case 8:
                    int_grade_number = Convert.ToInt32(dt_student_all.Rows[i]["Tri1GradeCurrent"]);
                    is_locked = Convert.ToBoolean(dt_student_all.Rows[i]["IsLockedTri1GradeFinal"]);
                    break;

                case 9:
                    int_grade_number = Convert.ToInt32(dt_student_all.Rows[i]["Tri2GradeCurrent"]);
                    is_locked = Convert.ToBoolean(dt_student_all.Rows[i]["IsLockedTri2GradeFinal"]);
                    break;

                case 10:
                    int_grade_number = Convert.ToInt32(dt_student_all.Rows[i]["Tri3GradeCurrent"]);
                    is_locked = Convert.ToBoolean(dt_student_all.Rows[i]["IsLockedTri3GradeFinal"]);
                    break;

                case 11:
                    int_grade_number = Convert.ToInt32(dt_student_all.Rows[i]["Hex1GradeCurrent"]);
                    is_locked = Convert.ToBoolean(dt_student_all.Rows[i]["IsLockedHex1GradeFinal"]);
                    break;

                case 12:
                    int_grade_number = Convert.ToInt32(dt_student_all.Rows[i]["Hex2GradeCurrent"]);
                    is_locked = Convert.ToBoolean(dt_student_all.Rows[i]["IsLockedHex2GradeFinal"]);
                    break;

                case 13:
                    int_grade_number = Convert.ToInt32(dt_student_all.Rows[i]["Hex3GradeCurrent"]);
                    is_locked = Convert.ToBoolean(dt_student_all.Rows[i]["IsLockedHex3GradeFinal"]);
                    break;

                case 14:
                    int_grade_number = Convert.ToInt32(dt_student_all.Rows[i]["Hex4GradeCurrent"]);
                    is_locked = Convert.ToBoolean(dt_student_all.Rows[i]["IsLockedHex4GradeFinal"]);
                    break;

                case 15:
                    int_grade_number = Convert.ToInt32(dt_student_all.Rows[i]["Hex5GradeCurrent"]);
                    is_locked = Convert.ToBoolean(dt_student_all.Rows[i]["IsLockedHex5GradeFinal"]);
                    break;

                case 16:
                    int_grade_number = Convert.ToInt32(dt_student_all.Rows[i]["Hex6GradeCurrent"]);
                    is_locked = Convert.ToBoolean(dt_student_all.Rows[i]["IsLockedHex6GradeFinal"]);
                    break;

                case 35:
                    int_grade_number = Convert.ToInt32(dt_student_all.Rows[i]["SummerGradeCurrent"]);
                    is_locked = Convert.ToBoolean(dt_student_all.Rows[i]["IsLockedSummerGradeFinal"]);
                    break;

                default:
                    int_grade_number = Convert.ToInt32(dt_student_all.Rows[i]["ExamGradeCurrent"]);
                    is_locked = Convert.ToBoolean(dt_student_all.Rows[i]["IsLockedExamGradeFinal"]);
                    break;
            }

            dt_student_all.Rows[i]["GradeNumber"] = int_grade_number;
            // IsLocked was selected as text, so the boolean is stored as "True" or "False" and
            // parsed back by Convert.ToBoolean when the student table is built.
            dt_student_all.Rows[i]["IsLocked"] = is_locked;
        }

        // The grade cutoffs and per-student score info are both passed to CalculateToDate. The
        // score info is also searched directly below for category and assignment scores by
        // StuRefNum, CategoryID and AssignmentID.
        DataTable dt_grade_cutoffs = Gradebook.LoadCourseGradeCutoffs(int_teacher_number, int_course_number, int_course_section_id, int_default_grade_term_code);
        DataTable dt_score_info = Gradebook.GetAssignmentScoreInfo(int_teacher_number, int_course_number, int_course_section_id, int_default_grade_term_code);

        // This table is the student input to CalculateToDate. Its CourseNumber, CourseSectionID
        // and GradeTermCode columns are Int16 and StuRefNum is Int64. Note that it names the
        // section column CourseSectionID where the other tables use SectionID, so the relations
        // below choose columns by name per table. PercentageDisplay, Percentage, Points and
        // MissingScoresDisplay are not set in the loop that fills it.
        DataTable dt_competency_subject_areas = new DataTable();
        DataColumn col3 = new DataColumn();

        col3 = new DataColumn();
        col3.DataType = System.Type.GetType("System.String");
        col3.ColumnName = "CourseName";
        dt_competency_subject_areas.Columns.Add(col3);

        col3 = new DataColumn();
        col3.DataType = System.Type.GetType("System.Int16");
        col3.ColumnName = "CourseNumber";
        dt_competency_subject_areas.Columns.Add(col3);

        col3 = new DataColumn();
        col3.DataType = System.Type.GetType("System.Int16");
        col3.ColumnName = "CourseSectionID";
        dt_competency_subject_areas.Columns.Add(col3);

        col3 = new DataColumn();
        col3.DataType = System.Type.GetType("System.Int16");
        col3.ColumnName = "GradeTermCode";
        dt_competency_subject_areas.Columns.Add(col3);

        col3 = new DataColumn();
        col3.DataType = System.Type.GetType("System.Int32");
        col3.ColumnName = "GradeCalculationType";
        dt_competency_subject_areas.Columns.Add(col3);

        col3 = new DataColumn();
        col3.DataType = System.Type.GetType("System.Int32");
        col3.ColumnName = "StudentGrade";
        dt_competency_subject_areas.Columns.Add(col3);

        col3 = new DataColumn();
        col3.DataType = System.Type.GetType("System.Int32");
        col3.ColumnName = "GradesID";
        dt_competency_subject_areas.Columns.Add(col3);

        col3 = new DataColumn();
        col3.DataType = System.Type.GetType("System.Int64");
        col3.ColumnName = "StuRefNum";
        dt_competency_subject_areas.Columns.Add(col3);

        col3 = new DataColumn();
        col3.DataType = System.Type.GetType("System.String");
        col3.ColumnName = "Student";
        dt_competency_subject_areas.Columns.Add(col3);

        col3 = new DataColumn();
        col3.DataType = System.Type.GetType("System.String");
        col3.ColumnName = "Advisor";
        dt_competency_subject_areas.Columns.Add(col3);

        col3 = new DataColumn();
        col3.DataType = System.Type.GetType("System.String");
        col3.ColumnName = "PercentageDisplay";
        dt_competency_subject_areas.Columns.Add(col3);

        col3 = new DataColumn();
        col3.DataType = System.Type.GetType("System.Double");
        col3.ColumnName = "Percentage";
        dt_competency_subject_areas.Columns.Add(col3);

        col3 = new DataColumn();
        col3.DataType = System.Type.GetType("System.Int32");
        col3.ColumnName = "Grade";
        dt_competency_subject_areas.Columns.Add(col3);

        col3 = new DataColumn();
        col3.DataType = System.Type.GetType("System.String");
        col3.ColumnName = "GradeLetter";
        dt_competency_subject_areas.Columns.Add(col3);

        col3 = new DataColumn();
        col3.DataType = System.Type.GetType("System.Boolean");
        col3.ColumnName = "Locked";
        dt_competency_subject_areas.Columns.Add(col3);

        col3 = new DataColumn();
        col3.DataType = System.Type.GetType("System.String");
        col3.ColumnName = "Points";
        dt_competency_subject_areas.Columns.Add(col3);

        col3 = new DataColumn();
        col3.DataType = System.Type.GetType("System.String");
        col3.ColumnName = "MissingScoresDisplay";
        dt_competency_subject_areas.Columns.Add(col3);

        col3 = new DataColumn();
        col3.DataType = System.Type.GetType("System.String");
        col3.ColumnName = "TeacherName";
        dt_competency_subject_areas.Columns.Add(col3);

        string str_calculation_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_GradeCalculation");
        // When no calculation settings row exists, the defaults apply: type 1, not scale based,
        // maximum 0. The scale-based flag changes how scores, averages and the published
        // percentage are formatted and parsed.
        DataTable dt_settings = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CourseNumber , SectionID , GradeTermCode , GradeCalculationType , IsGradeScaleBased , GradeScaleMax FROM " + str_calculation_table + " WHERE CourseNumber = " + int_course_number + " AND SectionID = " + int_course_section_id + " AND GradeTermCode = " + int_default_grade_term_code + " AND TeacherNumber = " + int_teacher_number + ";");
        int grade_calculation_type = 1;
        bool is_grade_scale_based = false;
        double grade_scale_max = 0;

        if (dt_settings.Rows.Count > 0)
        {
            grade_calculation_type = Convert.ToInt32(dt_settings.Rows[0]["GradeCalculationType"]);
            is_grade_scale_based = Convert.ToBoolean(dt_settings.Rows[0]["IsGradeScaleBased"]);
            grade_scale_max = Convert.ToDouble(dt_settings.Rows[0]["GradeScaleMax"]);
        }

        // The settings are copied into hidden fields so the page has them after publishing. The
        // scale flag is written as 1 or 0.
        hdn_grade_calculation.Value = grade_calculation_type.ToString();
        hdn_is_grade_scale_based.Value = Convert.ToInt32(is_grade_scale_based).ToString();
        hdn_grade_scale_max.Value = grade_scale_max.ToString();

        // One input row is added per student row from the UNION. Course, section and term come
        // from the page values, not from the row.
        for (int i = 0; i <= dt_student_all.Rows.Count - 1; i++)
        {
            long stuID = Convert.ToInt64(dt_student_all.Rows[i]["StuRefNum"]);
            string studName = dt_student_all.Rows[i]["StudentName"].ToString();
            string stu_grade = dt_student_all.Rows[i]["Grade"].ToString();
            int course_grade_id = Convert.ToInt32(dt_student_all.Rows[i]["GradesID"]);
            string advisorName = dt_student_all.Rows[i]["AdvisorName"].ToString();
            int grade_number = Convert.ToInt32(dt_student_all.Rows[i]["GradeNumber"]);
            bool is_locked = Convert.ToBoolean(dt_student_all.Rows[i]["IsLocked"]);
            string courseName = dt_student_all.Rows[i]["CourseName"].ToString();
            string teacherName = dt_student_all.Rows[i]["TeacherName"].ToString();

            DataRow work_row = dt_competency_subject_areas.NewRow();
            work_row["CourseName"] = courseName;
            work_row["CourseNumber"] = int_course_number;
            work_row["CourseSectionID"] = int_course_section_id;
            work_row["GradeTermCode"] = int_default_grade_term_code;
            work_row["StudentGrade"] = stu_grade;
            work_row["GradeCalculationType"] = grade_calculation_type;
            work_row["GradesID"] = course_grade_id;
            work_row["StuRefNum"] = stuID;
            work_row["Student"] = studName;
            work_row["Advisor"] = advisorName;
            work_row["Grade"] = grade_number;
            work_row["Locked"] = is_locked;
            work_row["TeacherName"] = teacherName;
            dt_competency_subject_areas.Rows.Add(work_row);
        }

        DataTable dt_categories_calc = new DataTable();
        // CalculateToDate returns the student table used for the rest of the method and, through
        // the out parameter, per-category results carrying a RoundedAverage per CategoryID and
        // StuRefNum. The students it returns drive the per-student loop, the letter grades, the
        // missing-score messages and the repeater.
        DataTable dt_students_calc = Gradebook.CalculateToDate(dt_competency_subject_areas, int_course_number, dt_score_info, dt_grade_cutoffs, grade_calculation_type, is_grade_scale_based, grade_scale_max, publish_date, is_round_to_determine_grades, out dt_categories_calc);

        // One row is built per student and category. It comes from a UNION of regular categories
        // that have at least one assignment dated on or before the publish date (or undated), and
        // single-assignment categories whose own CategoryDate passes the same test.
        // RoundedAverage, BlankScore and MissingScore are text placeholders. Rows are ordered by
        // SortOrder, category date and CategoryID.
        DataTable ass_set = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT cat.CourseNumber , cat.SectionID , cat.GradeTermCode , g.StuRefNum , cat.CategoryID , cat.CategoryName , DATE_FORMAT(cat.CategoryDate, '%m/%d/%Y') AS CategoryDate , cat.CategoryDate AS CategoryDateOrder , cat.CategoryPoints , CONCAT(CAST(cat.CategoryWeight AS CHAR), '%') AS CategoryWeight , '000.000%' AS RoundedAverage , 'False' AS BlankScore , 'False' AS MissingScore , cat.SortOrder , cat.IsExtraCredit FROM " + strGradebookGrades + " g JOIN " + strGradebookCategories + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID JOIN " + strGradebookAssignments + " ass ON ass.CategoryID = cat.CategoryID WHERE cat.CourseNumber = " + int_course_number + " AND cat.SectionID = " + int_course_section_id + " AND cat.GradeTermCode = " + int_default_grade_term_code + " AND cat.TeacherNumber = " + int_teacher_number + " AND cat.IsSingleAssignmentCategory = 0 AND (ass.AssignmentDate <= '" + str_publish_date + "' OR ass.AssignmentDate IS NULL) UNION SELECT DISTINCT cat.CourseNumber , cat.SectionID , cat.GradeTermCode , g.StuRefNum , cat.CategoryID , cat.CategoryName , DATE_FORMAT(cat.CategoryDate, '%m/%d/%Y') AS CategoryDate , cat.CategoryDate AS CategoryDateOrder , cat.CategoryPoints , CONCAT(CAST(cat.CategoryWeight AS CHAR), '%') AS CategoryWeight , '000.000%' AS RoundedAverage , 'False' AS BlankScore , 'False' AS MissingScore , cat.SortOrder , cat.IsExtraCredit FROM " + strGradebookGrades + " g JOIN " + strGradebookCategories + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID WHERE cat.CourseNumber = " + int_course_number + " AND cat.SectionID = " + int_course_section_id + " AND cat.GradeTermCode = " + int_default_grade_term_code + " AND cat.TeacherNumber = " + int_teacher_number + " AND (cat.CategoryDate <= '" + str_publish_date + "' OR cat.CategoryDate IS NULL) AND cat.IsSingleAssignmentCategory = 1 ORDER BY SortOrder ASC, CategoryDateOrder ASC, CategoryID ASC;");
        
        // One row is built per student and assignment, from regular categories only, with the same
        // publish-date cutoff. AssignmentWeight is plain text when the category's
        // AssignmentWeights is 3, e.g. "2.0", and carries a percent sign otherwise, e.g. "25.0%".
        // The category's calculation options travel with each row.
        DataTable strgradebookworkset = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT cat.CourseNumber , cat.SectionID , cat.GradeTermCode , g.StuRefNum , ass.CategoryID , ass.AssignmentID , DATE_FORMAT(ass.AssignmentDate, '%m/%d/%Y') AS AssignmentDate , ass.AssignmentDate AS AssignmentDateOrder , ass.AssignmentName , ass.AssignmentPoints , (CASE WHEN cat.AssignmentWeights = 3 THEN CAST(FORMAT(ass.AssignmentWeight, 1) AS CHAR) ELSE CONCAT(CAST(FORMAT(ass.AssignmentWeight, 1) AS CHAR), '%') END) AS AssignmentWeight , 'False' AS DroppedAssignment , ass.SortOrder , cat.IsExtraCredit , cat.CalculateOption , cat.LowScoresToDrop , cat.RecentScores , cat.DecayingAverage FROM " + strGradebookGrades + " g JOIN " + strGradebookCategories + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID JOIN " + strGradebookAssignments + " ass ON cat.CategoryID = ass.CategoryID WHERE cat.CourseNumber = " + int_course_number + " AND cat.SectionID = " + int_course_section_id + " AND cat.GradeTermCode = " + int_default_grade_term_code + " AND cat.TeacherNumber = " + int_teacher_number + " AND (ass.AssignmentDate <= '" + str_publish_date + "' OR ass.AssignmentDate IS NULL) AND cat.IsSingleAssignmentCategory = 0 ORDER BY SortOrder ASC, AssignmentDateOrder ASC, AssignmentID ASC;");
        
        DataTable dt_competency_categories_data = new DataTable();

        // Every column set on the rows below must exist in the schema returned by
        // BuildMainCategoryDataTable.
        dt_competency_categories_data = BuildMainCategoryDataTable();
        DataRow row = null;
        for (int i = 0; i <= ass_set.Rows.Count - 1; i++)
        {
            long stu_ref_num = Convert.ToInt64(ass_set.Rows[i]["StuRefNum"]);
            int ppd_ID = Convert.ToInt32(ass_set.Rows[i]["CategoryID"]);
            bool is_extra_credit = Convert.ToBoolean(ass_set.Rows[i]["IsExtraCredit"]);
            // A category's points start at its CategoryPoints. If the student has assignments in
            // that category in the assignment set, the points become their sum instead; for
            // example, assignments worth 10, 20 and 15 give 45. Single-assignment categories have
            // no rows in that set, so they keep CategoryPoints. The Select check comes first so
            // Compute is never run over zero rows.
            double assignment_points = Convert.ToDouble(ass_set.Rows[i]["CategoryPoints"]);


            if (strgradebookworkset.Select("CategoryID = " + ppd_ID + " AND StuRefNum = " + stu_ref_num).Length > 0)
            {
                assignment_points = Convert.ToDouble(strgradebookworkset.Compute("SUM(AssignmentPoints)", "CategoryID = " + ppd_ID + " AND StuRefNum = " + stu_ref_num));
            }

            // The first calculated row for this category and student supplies the average. With no
            // match it stays 0.
            DataRow[] dt_calculated_assignments_rows = dt_categories_calc.Select("CategoryID = " + ppd_ID + " AND StuRefNum = " + stu_ref_num);
            double rounded_average = 0;
            if (dt_calculated_assignments_rows.Length > 0)
            {
                rounded_average = Convert.ToDouble(dt_calculated_assignments_rows[0]["RoundedAverage"]);
            }

            // get the student's category score
            DataRow[] work_rows = dt_score_info.Select("CategoryID = " + ppd_ID + " AND AssignmentID = 0 AND StuRefNum = " + stu_ref_num);
            // The student_score_display variable holds the raw Score, while student_score_value
            // holds the ScoreDisplay code or text that the switch tests. Only student_score_value
            // and the note are stored in the category row.
            string student_score_display = "";
            string student_score_value = "";
            string score_note = "";
            bool blank_score = false;
            bool is_missing_score = false;

            if (work_rows.Length > 0)
            {
                student_score_display = work_rows[0]["Score"].ToString();
                student_score_value = work_rows[0]["ScoreDisplay"].ToString();
                score_note = work_rows[0]["ScoreNote"].ToString();

                if (score_note != "")
                {
                    score_note = "*" + score_note;
                }

                blank_score = false;
                is_missing_score = false;
                bool is_entered_score = false;

                // Each listed code is shown as its code followed by " = ", with a numeric value of
                // "0.0". LX, LI, M and MI also mark the score missing, and an empty code marks it
                // blank, but neither flag is set for extra-credit categories. Any other text is
                // treated as an entered number.
                switch (student_score_value)
                {
                    case "X":
                        student_score_display = "0.0";
                        student_score_value = "X = ";
                        break;

                    case "LX":
                        student_score_display = "0.0";
                        student_score_value = "LX = ";
                        if (is_extra_credit == false)
                        {
                            is_missing_score = true;
                        }
                        break;

                    case "LI":
                        student_score_display = "0.0";
                        student_score_value = "LI = ";
                        if (is_extra_credit == false)
                        {
                            is_missing_score = true;
                        }
                        break;

                    case "M":
                        student_score_display = "0.0";
                        student_score_value = "M = ";
                        if (is_extra_credit == false)
                        {
                            is_missing_score = true;
                        }
                        break;

                    case "MI":
                        student_score_display = "0.0";
                        student_score_value = "MI = ";
                        if (is_extra_credit == false)
                        {
                            is_missing_score = true;
                        }
                        break;

                    case "HI":
                        student_score_display = "0.0";
                        student_score_value = "HI = ";
                        break;

                    case "P":
                        student_score_display = "0.0";
                        student_score_value = "P = ";
                        break;

                    case "I":
                        student_score_display = "0.0";
                        student_score_value = "I = ";
                        break;

                    case "E":
                        student_score_display = "0.0";
                        student_score_value = "E = ";
                        break;

                    case "MT":
                        student_score_display = "0.0";
                        student_score_value = "MT = ";
                        break;

                    case "A":
                        student_score_display = "0.0";
                        student_score_value = "A = ";
                        break;

                    case "N":
                        student_score_display = "0.0";
                        student_score_value = "N = ";
                        break;

                    case "C":
                        student_score_display = "0.0";
                        student_score_value = "C = ";
                        break;

                    case "":
                        student_score_value = "";
                        if (is_extra_credit == false)
                        {
                            blank_score = true;
                        }
                        break;

                    default:
                        is_entered_score = true;
                        break;
                }

                if (is_entered_score)
                {
                    if (is_grade_scale_based)
                    {
                        student_score_value = Convert.ToDouble(student_score_display).ToString("N3");
                    }
                    else
                    {
                        student_score_value = Convert.ToDouble(student_score_display).ToString("N1") + " = ";
                    }
                }
            }

            row = dt_competency_categories_data.NewRow();

            row["CourseNumber"] = int_course_number;
            row["SectionID"] = int_course_section_id;
            row["GradeTermCode"] = int_default_grade_term_code;
            row["StuRefNum"] = stu_ref_num;
            row["CategoryID"] = ppd_ID;
            row["CategoryName"] = ass_set.Rows[i]["CategoryName"];
            row["CategoryDate"] = ass_set.Rows[i]["CategoryDate"].ToString();
            row["CategoryPoints"] = assignment_points;
            row["CategoryWeight"] = ass_set.Rows[i]["CategoryWeight"];
            row["CategoryScore"] = student_score_value;
            row["ScoreNote"] = score_note;
            row["SortOrder"] = ass_set.Rows[i]["SortOrder"];
            // The average is written with three decimals and a percent sign, e.g. 87.5 becomes
            // "87.500%". It is blanked when the client hides percentages. The per-student copy
            // below rebuilds this text, so this value is not the one published.
            row["RoundedAverage"] = rounded_average.ToString("N3") + "%";
            row["BlankScore"] = blank_score;
            row["MissingScore"] = is_missing_score;
            if (Lic_Specs.IsShowPercentagesClient(int_course_number, srt_default_building_number) == false)
            {
                row["RoundedAverage"] = "";
            }
            dt_competency_categories_data.Rows.Add(row);
        }


        // Main Categories AND assignments not part of a category
        DataTable dt_competency_subject_areas_data = new DataTable();

        dt_competency_subject_areas_data = BuildMainAssignmentDataTable();

        // This loop builds the assignment rows one per student and assignment. The percentage
        // starts as "0%", or empty when percentages are hidden, and is recomputed only when a
        // score row exists.
        for (int i = 0; i <= strgradebookworkset.Rows.Count - 1; i++)
        {
            long stu_ref_num = Convert.ToInt64(strgradebookworkset.Rows[i]["StuRefNum"]);
            int int_category_id = Convert.ToInt32(strgradebookworkset.Rows[i]["CategoryID"]);
            int int_assignment_id = Convert.ToInt32(strgradebookworkset.Rows[i]["AssignmentID"]);
            double assignment_points = Convert.ToDouble(strgradebookworkset.Rows[i]["AssignmentPoints"]);
            bool is_extra_credit = Convert.ToBoolean(strgradebookworkset.Rows[i]["IsExtraCredit"]);

            DataRow[] work_rows = dt_score_info.Select("StuRefNum = " + stu_ref_num + " AND AssignmentId = " + int_assignment_id + " AND CategoryId = " + int_category_id);
            string student_score_display = "";
            string student_score_value = "";
            string score_note = "";
            bool dropped_assignment = false;
            bool blank_score = false;
            bool is_missing_score = false;
            string student_assignment_percentage = "0%";
            if (Lic_Specs.IsShowPercentagesClient(int_course_number, srt_default_building_number) == false)
            {
                student_assignment_percentage = "";
            }

            if (work_rows.Length > 0)
            {
                student_score_display = work_rows[0]["Score"].ToString();
                student_score_value = work_rows[0]["ScoreDisplay"].ToString();
                score_note = work_rows[0]["ScoreNote"].ToString();

                if (score_note != "")
                {
                    score_note = "*" + score_note;
                }

                // The dropped flag is taken from the score info row for this assignment.
                if (Convert.ToBoolean(work_rows[0]["DroppedAssignment"]))
                {
                    dropped_assignment = true;
                }

                blank_score = false;
                is_missing_score = false;
                bool is_entered_score = false;

                // The codes match the category switch, with one difference: LI and MI can count
                // half credit. Entered scores here use two decimals, not the one decimal used for
                // categories.
                switch (student_score_value)
                {
                    case "X":
                        student_score_display = "0.0";
                        student_score_value = "X = ";
                        break;

                    case "LX":
                        student_score_display = "0.0";
                        student_score_value = "LX = ";
                        if (is_extra_credit == false)
                        {
                            is_missing_score = true;
                        }
                        break;

                    case "LI":
                        student_score_display = "0.0";

                        // For clients with the half-credit setting, an LI score is shown as half
                        // the assignment points; for example, 20 points gives "10.0". That value
                        // feeds the percentage below, giving "50%".
                        if (Lic_Specs.Is_MI_LI_Count_Half_Client(CID) == true)
                        {
                            student_score_display = (0.50 * assignment_points).ToString("N1");
                        }

                        student_score_value = "LI = ";
                        if (is_extra_credit == false)
                        {
                            is_missing_score = true;
                        }
                        break;

                    case "M":
                        student_score_display = "0.0";
                        student_score_value = "M = ";
                        if (is_extra_credit == false)
                        {
                            is_missing_score = true;
                        }
                        break;

                    case "MI":
                        student_score_display = "0.0";

                        if (Lic_Specs.Is_MI_LI_Count_Half_Client(CID) == true)
                        {
                            student_score_display = (0.50 * assignment_points).ToString("N1");
                        }

                        student_score_value = "MI = ";
                        if (is_extra_credit == false)
                        {
                            is_missing_score = true;
                        }
                        break;

                    case "HI":
                        student_score_display = "0.0";
                        student_score_value = "HI = ";
                        break;

                    case "P":
                        student_score_display = "0.0";
                        student_score_value = "P = ";
                        break;

                    case "I":
                        student_score_display = "0.0";
                        student_score_value = "I = ";
                        break;

                    case "E":
                        student_score_display = "0.0";
                        student_score_value = "E = ";
                        break;

                    case "MT":
                        student_score_display = "0.0";
                        student_score_value = "MT = ";
                        break;

                    case "A":
                        student_score_display = "0.0";
                        student_score_value = "A = ";
                        break;

                    case "N":
                        student_score_display = "0.0";
                        student_score_value = "N = ";
                        break;

                    case "C":
                        student_score_display = "0.0";
                        student_score_value = "C = ";
                        break;

                    case "":
                        student_score_value = "";
                        if (is_extra_credit == false)
                        {
                            blank_score = true;
                        }
                        break;

                    default:
                        is_entered_score = true;
                        break;
                }

                // An entered 17.5 becomes "17.50" on a grade scale, and "17.50 = " otherwise.
                if (is_entered_score)
                {
                    if (is_grade_scale_based)
                    {
                        student_score_value = Convert.ToDouble(student_score_display).ToString("N2");
                    }
                    else
                    {
                        student_score_value = Convert.ToDouble(student_score_display).ToString("N2") + " = ";
                    }
                }

                // Calculate Percentages
                double percentage_double = 0;
                // The percentage is the raw score over the assignment points. It needs positive
                // points, which avoids dividing by zero, and a non-empty score. For example, 17
                // out of 20 gives "85%", rounded to whole numbers. Grade-scale sections get no
                // percentage.
                if (assignment_points > 0 & student_score_display != "")
                {
                    if (is_grade_scale_based)
                    {
                        student_assignment_percentage = "";
                    }
                    else
                    {
                        percentage_double = Convert.ToDouble(student_score_display) / assignment_points * 100.0;
                        student_assignment_percentage = percentage_double.ToString("N0") + "%";
                    }
                }

                if (student_score_value == "LX = " || student_score_value == "X = " || student_score_value == "M = " || student_score_value == "" || student_score_value == "HI = " || student_score_value == "P = " || student_score_value == "I = ")
                {
                    student_assignment_percentage = "";
                }

                if (Lic_Specs.IsShowPercentagesClient(int_course_number, srt_default_building_number) == false)
                {
                    student_assignment_percentage = "";
                }
            }

            // Every column set here must exist in the schema from BuildMainAssignmentDataTable.
            // CalculateOption, LowScoresToDrop, RecentScores and DecayingAverage are copied from
            // the category settings in the assignment query.
            DataRow workrow = dt_competency_subject_areas_data.NewRow();

            workrow["CourseNumber"] = int_course_number;
            workrow["SectionID"] = int_course_section_id;
            workrow["GradeTermCode"] = int_default_grade_term_code;
            workrow["StuRefNum"] = stu_ref_num;
            workrow["CategoryID"] = int_category_id;
            workrow["AssignmentID"] = int_assignment_id;
            workrow["AssignmentName"] = strgradebookworkset.Rows[i]["AssignmentName"];
            workrow["AssignmentDate"] = strgradebookworkset.Rows[i]["AssignmentDate"].ToString();
            workrow["AssignmentPoints"] = assignment_points;
            workrow["AssignmentWeight"] = strgradebookworkset.Rows[i]["AssignmentWeight"];
            workrow["SortOrder"] = strgradebookworkset.Rows[i]["SortOrder"];
            workrow["BlankScore"] = blank_score;
            workrow["MissingScore"] = is_missing_score;
            workrow["AssignmentAverage"] = student_assignment_percentage;
            workrow["DroppedAssignment"] = dropped_assignment;
            workrow["AssignmentScore"] = student_score_value;
            workrow["ScoreNote"] = score_note;
            if (Lic_Specs.IsShowPercentagesClient(int_course_number, srt_default_building_number) == false)
            {
                workrow["AssignmentAverage"] = "";
            }

            // Additional columns
            workrow["CalculateOption"] = strgradebookworkset.Rows[i]["CalculateOption"];
            workrow["LowScoresToDrop"] = strgradebookworkset.Rows[i]["LowScoresToDrop"];
            workrow["RecentScores"] = strgradebookworkset.Rows[i]["RecentScores"];
            workrow["DecayingAverage"] = strgradebookworkset.Rows[i]["DecayingAverage"];
            dt_competency_subject_areas_data.Rows.Add(workrow);
        }

        // Only students returned by CalculateToDate are published. Their category and assignment
        // rows are copied into fresh clones and merged into the output tables, so rows for any
        // other student are left out. The first Merge into the schema-less output tables also
        // copies the schema, because Merge adds missing columns by default.
        for (int i = 0; i <= dt_students_calc.Rows.Count - 1; i++)
        {
            long stu_ref_num = Convert.ToInt64(dt_students_calc.Rows[i]["StuRefNum"]);

            DataTable dt_point_measure_table = dt_competency_categories_data.Clone();

            foreach (DataRow work_row in dt_competency_categories_data.Select("StuRefNum = " + stu_ref_num))
            {
                int ppd_ID = Convert.ToInt32(work_row["CategoryID"]);
                string cat_name = work_row["CategoryName"].ToString();
                string cat_date = work_row["CategoryDate"].ToString();
                double cat_points = Convert.ToDouble(work_row["CategoryPoints"]);
                string cat_weight = work_row["CategoryWeight"].ToString();
                string cat_score = work_row["CategoryScore"].ToString();
                string score_note = work_row["ScoreNote"].ToString();
                int cat_order = Convert.ToInt32(work_row["SortOrder"]);
                bool blank_score = Convert.ToBoolean(work_row["BlankScore"]);
                bool is_missing_score = Convert.ToBoolean(work_row["MissingScore"]);
                // The calculated average is looked up again here so the published text can follow
                // the scale setting.
                DataRow[] dt_calculated_assignments_rows = dt_categories_calc.Select("CategoryID = " + ppd_ID + " AND StuRefNum = " + stu_ref_num);
                double rounded_average = 0;
                if (dt_calculated_assignments_rows.Length > 0)
                {
                    rounded_average = Convert.ToDouble(dt_calculated_assignments_rows[0]["RoundedAverage"]);
                }

                DataRow point_row = dt_point_measure_table.NewRow();

                point_row["CourseNumber"] = int_course_number;
                point_row["SectionID"] = int_course_section_id;
                point_row["GradeTermCode"] = int_default_grade_term_code;
                point_row["StuRefNum"] = stu_ref_num;
                point_row["CategoryID"] = ppd_ID;
                point_row["CategoryName"] = cat_name;
                point_row["CategoryDate"] = cat_date;
                point_row["CategoryPoints"] = cat_points;
                point_row["CategoryWeight"] = cat_weight;
                point_row["CategoryScore"] = cat_score;
                point_row["BlankScore"] = blank_score;
                point_row["MissingScore"] = is_missing_score;
                // A scale-based average is published without a percent sign, e.g. "3.250";
                // otherwise it gets one, e.g. "87.500%". It is blanked when percentages are
                // hidden.
                if (is_grade_scale_based)
                {
                    point_row["RoundedAverage"] = rounded_average.ToString("N3");
                }
                else
                {
                    point_row["RoundedAverage"] = rounded_average.ToString("N3") + "%";
                }

                point_row["SortOrder"] = cat_order;
                point_row["ScoreNote"] = score_note;
                if (Lic_Specs.IsShowPercentagesClient(int_course_number, srt_default_building_number) == false)
                {
                    point_row["RoundedAverage"] = "";
                }

                dt_point_measure_table.Rows.Add(point_row);
            }

            dt_categories_only.Merge(dt_point_measure_table);

            DataTable dt_assignment_grid = dt_competency_subject_areas_data.Clone();

            // The assignment rows are rebuilt per student. DroppedAssignment and the four
            // calculation option columns now come from the first matching score info row rather
            // than from the copied row.
            foreach (DataRow work_row in dt_competency_subject_areas_data.Select("StuRefNum = " + stu_ref_num))
            {
                int ppd_ID = Convert.ToInt32(work_row["CategoryID"]);
                int int_assignment_id = Convert.ToInt32(work_row["AssignmentID"]);
                string assignment_name = work_row["AssignmentName"].ToString();
                string assignment_date = work_row["AssignmentDate"].ToString();
                double assignment_points = Convert.ToDouble(work_row["AssignmentPoints"]);
                string assignment_weight = work_row["AssignmentWeight"].ToString();
                string student_score_value = work_row["AssignmentScore"].ToString();
                string student_assignment_percentage = work_row["AssignmentAverage"].ToString();
                string blank_score = work_row["BlankScore"].ToString();
                string is_missing_score = work_row["MissingScore"].ToString();
                string score_note = work_row["ScoreNote"].ToString();
                int int_sort_order = Convert.ToInt32(work_row["SortOrder"]);
                DataRow[] work_rows = dt_score_info.Select("StuRefNum = " + stu_ref_num + " AND AssignmentId = " + int_assignment_id + " AND CategoryId = " + ppd_ID);

                DataRow workrow = dt_assignment_grid.NewRow();

                workrow["CourseNumber"] = int_course_number;
                workrow["SectionID"] = int_course_section_id;
                workrow["GradeTermCode"] = int_default_grade_term_code;
                workrow["StuRefNum"] = stu_ref_num;
                workrow["CategoryID"] = ppd_ID;
                workrow["AssignmentID"] = int_assignment_id;
                workrow["AssignmentDate"] = assignment_date;
                workrow["AssignmentName"] = assignment_name;
                workrow["AssignmentPoints"] = assignment_points;
                workrow["AssignmentWeight"] = assignment_weight;
                workrow["AssignmentScore"] = student_score_value;
                workrow["BlankScore"] = blank_score;
                workrow["MissingScore"] = is_missing_score;

                // This repeats the percentage clearing done when the row was built, for the same
                // codes except blank scores, which were already cleared there.
                if (student_score_value == "LX = " || student_score_value == "X = " || student_score_value == "M = " || student_score_value == "HI = " || student_score_value == "P = " || student_score_value == "I = ")
                {
                    workrow["AssignmentAverage"] = "";
                }
                else
                {
                    workrow["AssignmentAverage"] = student_assignment_percentage;
                }

                if (Convert.ToBoolean(work_rows[0]["DroppedAssignment"]))
                {
                    workrow["DroppedAssignment"] = true;
                }
                else
                {
                    workrow["DroppedAssignment"] = false;
                }

                workrow["ScoreNote"] = score_note;
                workrow["SortOrder"] = int_sort_order;
                if (Lic_Specs.IsShowPercentagesClient(int_course_number, srt_default_building_number) == false)
                {
                    workrow["AssignmentAverage"] = "";
                }

                // Additional columns
                workrow["CalculateOption"] = work_rows[0]["CalculateOption"];
                workrow["LowScoresToDrop"] = work_rows[0]["LowScoresToDrop"];
                workrow["RecentScores"] = work_rows[0]["RecentScores"];
                workrow["DecayingAverage"] = work_rows[0]["DecayingAverage"];
                dt_assignment_grid.Rows.Add(workrow);
            }

            dt_assignments_only.Merge(dt_assignment_grid);
        }

        // Replace the letter grade
        DataTable dt_grade_values = Gradebook.LoadGradeValues();

        for (int i = 0; i <= dt_students_calc.Rows.Count - 1; i++)
        {
            int grade_value = Convert.ToInt32(dt_students_calc.Rows[i]["Grade"]);
            string grade_name = "";
            grade_name = dt_grade_values.Select("GradeNumber = " + grade_value)[0]["GradeName"].ToString();
            dt_students_calc.Rows[i]["GradeLetter"] = grade_name;
        }

        // Display missing scores message
        for (int i = 0; i <= dt_students_calc.Rows.Count - 1; i++)
        {
            long student_id = Convert.ToInt64(dt_students_calc.Rows[i]["StuRefNum"]);
            int not_entered_score_count = dt_assignments_only.Select("CourseNumber = " + int_course_number + " AND SectionID = " + int_course_section_id + " AND GradeTermCode = " + int_default_grade_term_code + " AND StuRefNum = " + student_id + " AND BlankScore = 'True'").Length;
            int missing_scores_count = dt_assignments_only.Select("CourseNumber = " + int_course_number + " AND SectionID = " + int_course_section_id + " AND GradeTermCode = " + int_default_grade_term_code + " AND StuRefNum = " + student_id + " AND MissingScore = 'True'").Length;

            int not_entered_score_category_count = dt_categories_only.Select("CourseNumber = " + int_course_number + " AND SectionID = " + int_course_section_id + " AND GradeTermCode = " + int_default_grade_term_code + " AND StuRefNum = " + student_id + " AND BlankScore = 'True'").Length;
            int missing_score_category_count = dt_categories_only.Select("CourseNumber = " + int_course_number + " AND SectionID = " + int_course_section_id + " AND GradeTermCode = " + int_default_grade_term_code + " AND StuRefNum = " + student_id + " AND MissingScore = 'True'").Length;
            int not_entered_scores = not_entered_score_count + not_entered_score_category_count;
            int missing_scores = missing_scores_count + missing_score_category_count;

            string missingMessage;

            if (missing_scores > 0 & not_entered_scores > 0)
            {
                missingMessage = "* Some missing scores and some scores not entered";
            }
            else if (missing_scores > 0)
            {
                missingMessage = "* Some scores are missing";
            }
            else if (not_entered_scores > 0)
            {
                missingMessage = "* Some scores are not entered";
            }
            else
            {
                missingMessage = "";
            }

            dt_students_calc.Rows[i]["MissingScoresDisplay"] = missingMessage;

            // Remove Missing all assignment message because of setting
            if (Lic_Specs.IsHideMissingAScoreMessageClient())
            {
                dt_students_calc.Rows[i]["MissingScoresDisplay"] = "";
            }
        }

        // The DataSet table order is fixed by the relations below, which refer to tables by index.
        // Index 0 is students, 1 categories, 2 assignments, 3 standards, 4 unlinked benchmarks, 5
        // unlinked results, 6 linked benchmarks and 7 linked results. Inserting or reordering a
        // table shifts every index below.
        DataSet ds = new DataSet();

        ds.Tables.Add(dt_students_calc);
        ds.Tables.Add(dt_categories_only);
        ds.Tables.Add(dt_assignments_only);
        ds.Tables.Add(dt_standards_only);
        ds.Tables.Add(dt_benchmarks_only);
        ds.Tables.Add(dt_results_only);
        ds.Tables.Add(dt_benchmarks_assignments);
        ds.Tables.Add(dt_results_assignments);
        // Each relation created this way adds a unique constraint on the parent columns and a
        // foreign key on the child columns. Adding it fails if parent keys repeat, if a child row
        // has no parent, or if column types differ. The Int16 retyping above exists to meet the
        // type rule. With no students, the merged category and assignment tables never received a
        // schema, so the relations are skipped.
        if (dt_students_calc.Rows.Count > 0)
        {
            // Students are related to their category rows by course, section, term and student.
            // The student table's section column is named CourseSectionID.
            DataColumn[] ds_3col = new DataColumn[]{ds.Tables[0].Columns["CourseNumber"], ds.Tables[0].Columns["CourseSectionID"], ds.Tables[0].Columns["GradeTermCode"], ds.Tables[0].Columns["StuRefNum"]};
            DataColumn[] ds_4col = new DataColumn[]{ds.Tables[1].Columns["CourseNumber"], ds.Tables[1].Columns["SectionID"], ds.Tables[1].Columns["GradeTermCode"], ds.Tables[1].Columns["StuRefNum"]};

            DataRelation CourseSectionGradeTermStuRefNum1 = new DataRelation("CourseSectionGradeTermStuRefNum1", ds_3col, ds_4col);
            ds.Relations.Add(CourseSectionGradeTermStuRefNum1);

            // Category rows are related to assignment rows by adding CategoryID to the student
            // key.
            DataColumn[] ds_5col = new DataColumn[]{ds.Tables[1].Columns["CourseNumber"], ds.Tables[1].Columns["SectionID"], ds.Tables[1].Columns["GradeTermCode"], ds.Tables[1].Columns["StuRefNum"], ds.Tables[1].Columns["CategoryID"]};
            DataColumn[] ds_6col = new DataColumn[]{ds.Tables[2].Columns["CourseNumber"], ds.Tables[2].Columns["SectionID"], ds.Tables[2].Columns["GradeTermCode"], ds.Tables[2].Columns["StuRefNum"], ds.Tables[2].Columns["CategoryID"]};
            DataRelation StuRefNumCategoryID = new DataRelation("StuRefNumCategoryID", ds_5col, ds_6col);
            ds.Relations.Add(StuRefNumCategoryID);

            // Students are related directly to linked assessment results by course, section, term
            // and student.
            DataColumn[] ds_3col3 = new DataColumn[]{ds.Tables[0].Columns["CourseNumber"], ds.Tables[0].Columns["CourseSectionID"], ds.Tables[0].Columns["GradeTermCode"], ds.Tables[0].Columns["StuRefNum"]};
            DataColumn[] ds_8col3 = new DataColumn[]{ds.Tables[7].Columns["CourseNumber"], ds.Tables[7].Columns["SectionID"], ds.Tables[7].Columns["GradeTermCode"], ds.Tables[7].Columns["StuRefNum"]};
            DataRelation StudentsBenchmarkResultsAssignments = new DataRelation("StudentsBenchmarkResultsAssignments", ds_3col3, ds_8col3);
            ds.Relations.Add(StudentsBenchmarkResultsAssignments);

            // Assignment rows are related to linked benchmarks by the full assignment key. Every
            // linked benchmark row therefore needs a matching assignment row for that student, and
            // both sides apply the same publish-date cutoff.
            DataColumn[] ds_assignment_cols = new DataColumn[]{ds.Tables[2].Columns["StuRefNum"], ds.Tables[2].Columns["CourseNumber"], ds.Tables[2].Columns["SectionID"], ds.Tables[2].Columns["GradeTermCode"], ds.Tables[2].Columns["CategoryID"], ds.Tables[2].Columns["AssignmentID"]};
            DataColumn[] ds_benchmark_assignment_cols = new DataColumn[]{ds.Tables[6].Columns["StuRefNum"], ds.Tables[6].Columns["CourseNumber"], ds.Tables[6].Columns["SectionID"], ds.Tables[6].Columns["GradeTermCode"], ds.Tables[6].Columns["CategoryID"], ds.Tables[6].Columns["AssignmentID"]};
            DataRelation AssignmentsStandardsBenchmarks = new DataRelation("AssignmentsStandardsBenchmarks", ds_assignment_cols, ds_benchmark_assignment_cols);
            ds.Relations.Add(AssignmentsStandardsBenchmarks);

            // Linked benchmarks are related to linked results by student, course, section, subject
            // area, standard, benchmark, category and assignment. The grade term is not part of
            // this key.
            DataColumn[] ds_benchmark_cols = new DataColumn[]{ds.Tables[6].Columns["StuRefNum"], ds.Tables[6].Columns["CourseNumber"], ds.Tables[6].Columns["SectionID"], ds.Tables[6].Columns["SubjectAreaID"], ds.Tables[6].Columns["StandardID"], ds.Tables[6].Columns["BenchmarkID"], ds.Tables[6].Columns["CategoryID"], ds.Tables[6].Columns["AssignmentID"]};
            DataColumn[] ds_result_cols = new DataColumn[]{ds.Tables[7].Columns["StuRefNum"], ds.Tables[7].Columns["CourseNumber"], ds.Tables[7].Columns["SectionID"], ds.Tables[7].Columns["SubjectAreaID"], ds.Tables[7].Columns["StandardID"], ds.Tables[7].Columns["BenchmarkID"], ds.Tables[7].Columns["CategoryID"], ds.Tables[7].Columns["AssignmentID"]};
            DataRelation AssignmentsBenchmarksResults = new DataRelation("AssignmentsBenchmarksResults", ds_benchmark_cols, ds_result_cols);
            ds.Relations.Add(AssignmentsBenchmarksResults);

            // Students are related to unlinked standards by course, section and student only,
            // without the term.
            DataColumn[] ds_student_cols = new DataColumn[]{ds.Tables[0].Columns["CourseNumber"], ds.Tables[0].Columns["CourseSectionID"], ds.Tables[0].Columns["StuRefNum"]};
            DataColumn[] ds_standard_cols = new DataColumn[]{ds.Tables[3].Columns["CourseNumber"], ds.Tables[3].Columns["SectionID"], ds.Tables[3].Columns["StuRefNum"]};
            DataRelation StudentsStandards = new DataRelation("StudentsStandards", ds_student_cols, ds_standard_cols);
            ds.Relations.Add(StudentsStandards);

            // Standards are related to their unlinked benchmarks by student, subject area and
            // standard. Each such combination must be unique in the standards table.
            DataColumn[] ds_7col3 = new DataColumn[]{ds.Tables[3].Columns["StuRefNum"], ds.Tables[3].Columns["SubjectAreaID"], ds.Tables[3].Columns["StandardID"]};
            DataColumn[] ds_11col3 = new DataColumn[]{ds.Tables[4].Columns["StuRefNum"], ds.Tables[4].Columns["SubjectAreaID"], ds.Tables[4].Columns["StandardID"]};
            DataRelation StandardsBenchmarks = new DataRelation("StandardsBenchmarks", ds_7col3, ds_11col3);
            ds.Relations.Add(StandardsBenchmarks);

            // Unlinked benchmarks are related to their results by adding BenchmarkID to that key.
            DataColumn[] ds_8col5 = new DataColumn[]{ds.Tables[4].Columns["StuRefNum"], ds.Tables[4].Columns["SubjectAreaID"], ds.Tables[4].Columns["StandardID"], ds.Tables[4].Columns["BenchmarkID"]};
            DataColumn[] ds_12col5 = new DataColumn[]{ds.Tables[5].Columns["StuRefNum"], ds.Tables[5].Columns["SubjectAreaID"], ds.Tables[5].Columns["StandardID"], ds.Tables[5].Columns["BenchmarkID"]};
            DataRelation BenchmarksResults = new DataRelation("BenchmarksResults", ds_8col5, ds_12col5);
            ds.Relations.Add(BenchmarksResults);
        }

        // Only the student table is bound to the repeater; the other tables are reachable from its
        // rows through the relations.
        rpt_students_publish.DataSource = ds.Tables[0].DefaultView;
        rpt_students_publish.DataBind();

        // The bound repeater is rendered into a string in memory, so the HTML can be split and
        // stored instead of being sent to the browser.
        StringBuilder sb = new StringBuilder();
        StringWriter sw = new StringWriter(sb);
        HtmlTextWriter htw = new HtmlTextWriter(sw);
        rpt_students_publish.RenderControl(htw);

        string report = sb.ToString();

        // Each student's block is expected between these two marker divs. The start marker is only
        // the opening fragment of its tag, so after the split each piece begins with the rest of
        // that tag's attributes. Text between blocks also becomes pieces; these fail the regex
        // below and are skipped.
        string start_record = "<div id=\"div_start_record\"";
        string end_record = "<div id=\"div_end_record\" style=\"display:none\"></div>";

        string[] sHTML = report.Split(new string[] { start_record, end_record },
            System.StringSplitOptions.RemoveEmptyEntries);

        int count = 0;

        // All earlier published rows for this teacher, section and term are deleted before any
        // insert, so publishing again replaces the previous set rather than adding to it.
        TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + strGradebookPublish + " WHERE TeacherNumber = " + int_teacher_number + " AND CourseNumber = " + int_course_number + " AND CourseSectionID = " + int_course_section_id + " AND GradeTermCode = " + int_default_grade_term_code + ";");

        for (int i = 0; i < sHTML.Length; i++)
        {
            string html_report = sHTML[i].ToString();

            // The attributes must appear in exactly this order, single-quoted and separated by
            // single spaces. Case is ignored. A piece that does not match yields empty groups and
            // is skipped by the key check below.
            Regex regexObj = new Regex("CourseNumber='(?<CourseNumber>[0-9]+)' CourseSectionID='(?<CourseSectionID>[0-9]+)' GradeTermCode='(?<GradeTermCode>[0-9]+)' StuRefNum='(?<StuRefNum>[0-9]+)' PresentGrade='(?<PresentGrade>[^']*)' PresentPercentage='(?<PresentPercentage>[^']*)' TotalPoints='(?<TotalPoints>[^']*)' MissingScoresDisplay='(?<MissingScoresDisplay>[^']*)'", RegexOptions.IgnoreCase);
            Match matchResults = regexObj.Match(html_report);

            string courseNumber = matchResults.Groups["CourseNumber"].ToString();
            string courseSectionID = matchResults.Groups["CourseSectionID"].ToString();
            string gradeTermCode = matchResults.Groups["GradeTermCode"].ToString();
            string stuRefNum = matchResults.Groups["StuRefNum"].ToString();
            string presentGrade = matchResults.Groups["PresentGrade"].ToString();
            string presentPercentage = matchResults.Groups["PresentPercentage"].ToString();
            string totalPoints = matchResults.Groups["TotalPoints"].ToString();
            string missingScoresDisplay = matchResults.Groups["MissingScoresDisplay"].ToString();
            // An empty TotalPoints or MissingScoresDisplay is stored as SQL NULL; any other value
            // is escaped and quoted.
            if (totalPoints == "")
            {
                totalPoints = "NULL";
            }
            else
            {
                totalPoints = "'" + MySqlHelper.EscapeString(totalPoints) + "'";
            }

            if (missingScoresDisplay == "")
            {
                missingScoresDisplay = "NULL";
            }
            else
            {
                missingScoresDisplay = "'" + MySqlHelper.EscapeString(missingScoresDisplay) + "'";
            }

            if (courseNumber != "" && courseSectionID != "" && gradeTermCode != "" && stuRefNum != "")
            {
                int pub_course_number = Convert.ToInt32(courseNumber);
                int pub_course_section_id = Convert.ToInt32(courseSectionID);
                int pub_grade_term_code = Convert.ToInt32(gradeTermCode);
                long pub_stu_ref_num = Convert.ToInt64(stuRefNum);
                // The percentage is parsed only when its text is longer than one character.
                // Without a grade scale the last character, the percent sign, is dropped, so
                // "87.50%" becomes 87.5. With a grade scale the whole text is parsed, e.g.
                // "3.250". Empty or one-character values store 0.
                int int_present_percentage_length = presentPercentage.Length;
                double present_percentage_value = 0;
                if (int_present_percentage_length > 1)
                {
                    if (is_grade_scale_based)
                    {
                        present_percentage_value = Convert.ToDouble(presentPercentage);
                    }
                    else
                    {
                        presentPercentage = presentPercentage.Substring(0, int_present_percentage_length - 1);
                        present_percentage_value = Convert.ToDouble(presentPercentage);
                    }
                }

                // This pattern removes one id attribute from each tag while keeping the tag's
                // other attributes; for example, <span id="lbl" class="x"> becomes <span
                // class="x">. Because the start marker's own tag opening was cut off by the split,
                // its attributes are not touched here.
                Regex myRegex = new Regex(string.Format("(?<=<)([^/>]+)(\\s{0}=['\"][^'\"]+?['\"])([^/>]*)(?=/?>|\\s)", "id"), RegexOptions.IgnoreCase);

                html_report = myRegex.Replace(html_report, item => item.Groups[1].Value + item.Groups[3].Value);

                // The start and end markers are put back around the cleaned block, so each stored
                // report keeps the same framing as the rendered page.
                string insert_report = start_record + " " + html_report + end_record;

                // Every apostrophe becomes the character reference &#39, including those that
                // quote the data attributes read by the regex above.
                insert_report = insert_report.Replace("'", "&#39");
                string compressedReport = "";

                // With compression enabled, the HTML is wrapped in MySQL COMPRESS(), so the stored
                // column holds compressed bytes that readers must pass through UNCOMPRESS.
                if (SqlGenericFunctions.IsCompressionEnabled() == true)
                {
                    compressedReport = "COMPRESS('" + MySqlHelper.EscapeString(insert_report) + "')";
                }
                else
                {
                    compressedReport = "'" + MySqlHelper.EscapeString(insert_report) + "'";
                }

                // One row is inserted per student block. PublishDate is the escaped text of the
                // publish date and UpdateDate is the server time. Each insert runs as its own
                // transaction call after the earlier delete.
                TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + strGradebookPublish + " (DefaultTermCode, TeacherNumber, CourseNumber, CourseSectionID, GradeTermCode, PublishDate, PresentGrade, PresentPercentage, TotalPoints, MissingScores, StuRefNum, reportHTML, UpdateDate) VALUES (" + default_term_code + ", " + int_teacher_number + ", " + pub_course_number + ", " + pub_course_section_id + ", " + pub_grade_term_code + ", '" + str_publish_date + "', '" + MySqlHelper.EscapeString(presentGrade) + "', " + present_percentage_value + ", " + totalPoints + ", " + missingScoresDisplay + ", " + pub_stu_ref_num + ", " + compressedReport + ", Now());");
                count += 1;
            }
        }

        ph_publish_info.Visible = true;
        lbl_success_assignments.Visible = true;

        // The count includes only blocks that had all four key attributes and were inserted. It is
        // shown with singular or plural wording.
        if (count == 1)
        {
            lbl_success_assignments.Text = count.ToString() + " record published.";
        }
        else
        {
            lbl_success_assignments.Text = count.ToString() + " records published.";
        }
    }
}
