/*
 * PublishAssignments builds one student's competency progress report for a single course section
 * and grade term, cut off at a publish date, and saves the rendered HTML to the progress-report
 * publish table. It reads the section keys from hidden fields and queries standards, benchmarks,
 * assessments, result definitions, the student, categories and assignments, adding display text to
 * each row. Gradebook.CalculateToDate supplies term and category grades. Eight tables go into a
 * DataSet linked by relations and are bound to a repeater. The rendered markup is split into
 * records, parsed with a regex and inserted after the section's earlier rows are deleted.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using TelmeLio;
using BririVio;
using MySql.Data.MySqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text.RegularExpressions;
using System.Text;
using AldaTor;

public partial class edit_competency_assessments_student : System.Web.UI.Page
{
    /// <summary>
    /// publish_date is used three ways: parsed with Convert.ToDateTime for DataView filters,
    /// escaped into SQL string literals for the category, assignment and insert statements, and
    /// passed as-is to CalculateToDate. default_term_code is only written into the inserted rows.
    /// Apart from the database changes, the method also writes three hidden fields and shows the
    /// success label.
    /// </summary>
    protected void PublishAssignments(string publish_date, int default_term_code)
    {
        #region Variables

        // The client number is only read by the Is_MI_LI_Count_Half_Client check, which decides
        // whether MI and LI assignment scores count as half the assignment's points.
        int client_num = Lic_Specs.GetClientNumAsLong();
        // Student and teacher tables are resolved per academic year only. The gradebook and
        // competency tables below also depend on the current building number, so the same query
        // can hit different physical tables in different buildings.
        string students_table = SqlTableDefinitions.GetAYearTablename("Students");
        string sysinfo_teachers_table = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string gradebook_categories_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");
        string gradebook_assignments_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");
        string gradebook_grades_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
        string gradebook_courses_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Courses");
        string gradebook_courses_sections_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string gradebook_courses_courses_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string gradebook_progress_reports_publish_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ProgressReports_Publish");
        string gradebook_competency_standards_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_standards");
        string gradebook_competency_benchmarks_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_benchmarks");
        string gradebook_competency_benchmarkresults_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_benchmarkresults");
        string gradebook_competency_resultdefs_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_resultdefs");
        string gradebook_competency_assessments_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_assessments");
        string gradebook_competency_assessmentresults_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_assessmentresults");
        // These three hidden-field values scope every query, filter and relation in the method.
        // Convert.ToInt32 throws a FormatException if a field is empty or not numeric, so the page
        // must fill them before publishing.
        int course_number = Convert.ToInt32(hdn_course_number.Value);
        int course_section_id = Convert.ToInt32(hdn_course_section_id.Value);
        int grade_term_code = Convert.ToInt32(hdn_grade_term_code.Value);
        // The teacher number comes from the course section, not from the signed-in user. It
        // filters benchmark results, categories and grade-calculation settings, and it scopes the
        // DELETE of earlier published rows.
        int teacher_number = Gradebook.GetCourseSectionTeacherNumber(course_number, course_section_id);
        short building_num = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        // Convert.ToBoolean on a missing session value (null) returns false, so when the session
        // has no rounding setting, CalculateToDate is called with rounding turned off.
        bool is_round = Convert.ToBoolean(Gradebook.GetSessionObj("IsRoundToDetermineGrades"));

        // These tables start empty and are replaced by the filtered or built tables below. Only
        // the replacements are added to the DataSet.
        DataTable main_category_datatable = new DataTable();
        DataTable main_assignment_datatable = new DataTable();
        DataTable main_benchmark_datatable = new DataTable();
        DataTable main_assessment_datatable = new DataTable();
        DataTable main_standard_datatable = new DataTable();

        #endregion

        #region Build Standards Datatable

        // Standards are reached through the student's benchmark results, so a standard appears
        // only if this student has at least one benchmark result under it for this teacher and
        // term. IFNULL turns a missing CategoryID into 0 so the RowFilter below can test it
        // numerically.
        DataTable standards = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT br.StuRefNum , br.CourseNumber , br.SectionID , br.GradeTermCode , br.SubjectAreaID , br.StandardID , s.Name AS StandardName , IFNULL(s.CategoryID, 0) AS CategoryID FROM " + gradebook_grades_table + " g JOIN " + gradebook_competency_benchmarkresults_table + " br ON br.StuRefNum = g.StuRefNum  AND br.CourseNumber = g.CourseNumber AND br.SectionID = g.SectionID JOIN " + gradebook_competency_standards_table + " s ON br.CourseNumber = s.CourseNumber AND br.SectionID = s.SectionID AND br.GradeTermCode = s.GradeTermCode AND br.SubjectAreaID = s.SubjectAreaID AND br.StandardID = s.ID WHERE br.CourseNumber = " + course_number + " AND br.SectionID = " + course_section_id + " AND br.GradeTermCode = " + grade_term_code + " AND br.TeacherNumber = " + teacher_number + " AND g.StuRefNum = " + pStuRefNum + ";");

        // Clone copies only the schema. The key columns are retyped while the clone is still
        // empty, because a DataColumn's DataType cannot change once it holds data. Int16 matches
        // the type given to CourseNumber, CourseSectionID and GradeTermCode in student_points.
        DataTable main_standard_datatable2 = standards.Clone();
        main_standard_datatable2.Columns[1].DataType = System.Type.GetType("System.Int16");
        main_standard_datatable2.Columns[2].DataType = System.Type.GetType("System.Int16");
        main_standard_datatable2.Columns[3].DataType = System.Type.GetType("System.Int16");
        main_standard_datatable2.Columns[7].DataType = System.Type.GetType("System.Int32");

        // ImportRow converts each value to the retyped column, so the MySQL integer values arrive
        // as Int16 and Int32 in the copy.
        foreach (DataRow loop_row in standards.Rows)
            main_standard_datatable2.ImportRow(loop_row);

        // Only standards with CategoryID 0, those not tied to a gradebook category, are kept for
        // the report's standards section.
        main_standard_datatable = new DataView(main_standard_datatable2) { RowFilter = "CategoryID = 0" }.ToTable();

        #endregion

        #region Build Benchmarks Datatable

        // The SQL builds the AssessmentCalculation label, for example 'Assignment Score - High
        // Scores (3)' when the type is 1 and the option is 1 with three scores. The LEFT JOIN
        // leaves CalculatedResultID at 0 when no calculated result exists. The three empty-string
        // columns are placeholders filled from the result definitions further down.
        DataTable benchmarks = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT br.StuRefNum , br.CourseNumber , br.SectionID , br.GradeTermCode , br.SubjectAreaID , br.StandardID , br.BenchmarkID , b.Name AS BenchmarkName , IFNULL(b.CategoryID, 0) AS CategoryID , IFNULL(b.AssignmentID, 0) AS AssignmentID , CONCAT((CASE WHEN b.AssessmentCalculationType = 0 THEN 'None' WHEN b.AssessmentCalculationType = 1 THEN 'Assignment Score'  WHEN b.AssessmentCalculationType = 2 THEN 'Benchmark Result' END), ' - ',  (CASE WHEN b.CalculateOption = 1 THEN CONCAT('High Scores (', b.HighScoresToUse, ')') WHEN b.CalculateOption = 2 THEN CONCAT('Most Recent Scores (', b.RecentScores, ')') WHEN b.CalculateOption = 3 THEN CONCAT('Decaying Average (', b.DecayingAverage, '%)') WHEN b.CalculateOption = 4 THEN CONCAT('Proficiency Target (', b.ProficiencyTargetNumber, ')') END)) AS AssessmentCalculation , IFNULL(ar.CalculatedResultID, 0) AS CalculatedResultID , '' AS CalculatedResultName , '' AS CalculatedResultColor , '' AS CalculatedResultNameDescription , DATE_FORMAT(a1.AssignmentDate, '%m/%d/%Y') AS AssignmentDate FROM " + gradebook_grades_table + " g JOIN " + gradebook_competency_benchmarkresults_table + " br ON br.StuRefNum = g.StuRefNum  AND br.CourseNumber = g.CourseNumber AND br.SectionID = g.SectionID JOIN " + gradebook_competency_benchmarks_table + " b ON br.CourseNumber = b.CourseNumber AND br.SectionID = b.SectionID AND br.GradeTermCode = b.GradeTermCode AND br.SubjectAreaID = b.SubjectAreaID AND br.StandardID = b.StandardID AND br.BenchmarkID = b.ID LEFT JOIN " + gradebook_competency_assessmentresults_table + " ar ON ar.CourseNumber = br.CourseNumber AND ar.SectionID = br.SectionID AND ar.GradeTermCode = br.GradeTermCode AND ar.SubjectAreaID = br.SubjectAreaID AND ar.StandardID = br.StandardID AND ar.BenchmarkID = br.BenchmarkID AND ar.StuRefNum = br.StuRefNum LEFT JOIN " + gradebook_assignments_table + " a1 ON b.CategoryID = a1.CategoryID AND b.AssignmentID = a1.AssignmentID WHERE br.CourseNumber = " + course_number + " AND br.SectionID = " + course_section_id + " AND br.GradeTermCode = " + grade_term_code + " AND br.TeacherNumber = " + teacher_number + " AND g.StuRefNum = " + pStuRefNum + ";");

        // Columns 8 and 9 are CategoryID and AssignmentID. They become Int32 so the numeric
        // RowFilters below and the assignment relations compare typed values.
        DataTable main_benchmark_datatable2 = benchmarks.Clone();
        main_benchmark_datatable2.Columns[1].DataType = System.Type.GetType("System.Int16");
        main_benchmark_datatable2.Columns[2].DataType = System.Type.GetType("System.Int16");
        main_benchmark_datatable2.Columns[3].DataType = System.Type.GetType("System.Int16");
        main_benchmark_datatable2.Columns[8].DataType = System.Type.GetType("System.Int32");
        main_benchmark_datatable2.Columns[9].DataType = System.Type.GetType("System.Int32");

        foreach (DataRow loop_row in benchmarks.Rows)
            main_benchmark_datatable2.ImportRow(loop_row);

        #endregion

        #region Split Benchmarks By Publish Date

        // Convert.ToDateTime parses with the current culture and throws if publish_date cannot be
        // read. Dropping the time part lets assignments dated on the publish day itself pass the
        // "<=" filter.
        DateTime date_converted = Convert.ToDateTime(publish_date);
        date_converted = date_converted.Date; // Change the date to remove the time portion in order to use in filter below

        // DataView expressions read date literals between # signs in invariant month/day/year
        // form, which is why the date is formatted as MM/dd/yyyy before it goes into the filter
        // text.
        string f_converted_date_format = string.Format("{0:MM/dd/yyyy}", date_converted);

        // The benchmarks are split into standalone benchmarks (no category and no assignment) and
        // benchmarks tied to an assignment dated on or before the publish date, or undated. A
        // benchmark with exactly one of the two IDs set lands in neither table.
        main_benchmark_datatable = new DataView(main_benchmark_datatable2) { RowFilter = "CategoryID = 0 AND AssignmentID = 0" }.ToTable();
        DataTable main_assignment_benchmark_datatable = new DataView(main_benchmark_datatable2) { RowFilter = "CategoryID <> 0 AND AssignmentID <> 0 AND (AssignmentDate <= #" + f_converted_date_format + "# OR AssignmentDate IS NULL)" }.ToTable();

        #endregion

        #region Build Assessments Datatable

        // Same joins as the benchmark query, plus the assessment rows for each result. CONCAT with
        // a NULL ScoreNote yields NULL in MySQL, so the '*' marker appears only when a note
        // exists. Rows come back ordered by AssessmentID, and that order carries into both
        // filtered tables below.
        DataTable assessments = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT br.StuRefNum , br.CourseNumber , br.SectionID , br.GradeTermCode , br.SubjectAreaID , br.StandardID , br.BenchmarkGroupID , br.BenchmarkID , br.AssessmentID , br.ResultID , CONCAT('*', br.ScoreNote) AS ScoreNote , ass.Name AS AssessmentName , ass.AssessmentDesc , DATE_FORMAT(ass.AssessmentDate, '%m/%d/%Y') AS AssessmentDate , IFNULL(b.CategoryID, 0) AS CategoryID , IFNULL(b.AssignmentID, 0) AS AssignmentID , DATE_FORMAT(a1.AssignmentDate, '%m/%d/%Y') AS AssignmentDate FROM " + gradebook_grades_table + " g JOIN " + gradebook_competency_benchmarkresults_table + " br ON br.StuRefNum = g.StuRefNum  AND br.CourseNumber = g.CourseNumber AND br.SectionID = g.SectionID JOIN " + gradebook_competency_benchmarks_table + " b ON br.CourseNumber = b.CourseNumber AND br.SectionID = b.SectionID AND br.GradeTermCode = b.GradeTermCode AND br.SubjectAreaID = b.SubjectAreaID AND br.StandardID = b.StandardID AND br.BenchmarkID = b.ID JOIN " + gradebook_competency_assessments_table + " ass ON br.CourseNumber = ass.CourseNumber AND br.SectionID = ass.SectionID AND br.GradeTermCode = ass.GradeTermCode AND br.SubjectAreaID = ass.SubjectAreaID AND br.StandardID = ass.StandardID AND br.BenchmarkID = ass.BenchmarkID AND br.AssessmentID = ass.AssessmentID LEFT JOIN " + gradebook_assignments_table + " a1 ON b.CategoryID = a1.CategoryID AND b.AssignmentID = a1.AssignmentID WHERE br.CourseNumber = " + course_number + " AND br.SectionID = " + course_section_id + " AND br.GradeTermCode = " + grade_term_code + " AND br.TeacherNumber = " + teacher_number + " AND g.StuRefNum = " + pStuRefNum + " ORDER BY br.AssessmentID;");

        // Columns 14 and 15 are CategoryID and AssignmentID. Columns 1 to 3 get the same Int16
        // typing as in the other competency tables, so relation key types line up across tables.
        DataTable main_assessment_datatable2 = assessments.Clone();
        main_assessment_datatable2.Columns[1].DataType = System.Type.GetType("System.Int16");
        main_assessment_datatable2.Columns[2].DataType = System.Type.GetType("System.Int16");
        main_assessment_datatable2.Columns[3].DataType = System.Type.GetType("System.Int16");
        main_assessment_datatable2.Columns[14].DataType = System.Type.GetType("System.Int32");
        main_assessment_datatable2.Columns[15].DataType = System.Type.GetType("System.Int32");

        foreach (DataRow loop_row in assessments.Rows)
            main_assessment_datatable2.ImportRow(loop_row);

        // The variable now points at the retyped table itself, unfiltered. The result columns
        // added next land on this table, and the two filtered copies taken later inherit them.
        main_assessment_datatable = main_assessment_datatable2;

        #endregion

        #region Build Results Data Table Columns

        // Four text columns hold the looked-up result display for each assessment row. Rows the
        // lookup loop skips keep DBNull in them.
        DataColumn dr;

        dr = new DataColumn();
        dr = new DataColumn();
        dr.DataType = System.Type.GetType("System.String");
        dr.ColumnName = "ResultName";
        main_assessment_datatable.Columns.Add(dr);

        dr = new DataColumn();
        dr.DataType = System.Type.GetType("System.String");
        dr.ColumnName = "ResultCutoff";
        main_assessment_datatable.Columns.Add(dr);

        dr = new DataColumn();
        dr.DataType = System.Type.GetType("System.String");
        dr.ColumnName = "ResultColor";
        main_assessment_datatable.Columns.Add(dr);

        dr = new DataColumn();
        dr.DataType = System.Type.GetType("System.String");
        dr.ColumnName = "ResultNameDescription";
        main_assessment_datatable.Columns.Add(dr);

        #endregion

        #region Get Results

        // ValueDisplay is blank for definitions flagged as not used in calculation. Otherwise it
        // is Value formatted by MySQL FORMAT to one decimal, so a value of 3 becomes '3.0'.
        string result_sql = "SELECT CourseNumber , SectionID , GradeTermCode , SubjectAreaID , ID , Name , Description , Cutoff , ResultColor , Value , (CASE WHEN IsNotUsedInCalculation = 1 THEN '' ELSE FORMAT(Value, 1) END) AS ValueDisplay , IsProficiencyTarget , (CASE WHEN IsProficiencyTarget = 1 THEN 'Yes' ELSE 'No' END) AS IsProficiencyTargetDisplay , IsNotUsedInCalculation , (CASE WHEN IsNotUsedInCalculation = 1 THEN 'Yes' ELSE 'No' END) AS IsNotUsedInCalculationDisplay ";

        // The CBGResultDisplay session setting selects what the description shows: 0 the value, 1
        // the result name, 2 nothing. A missing session value converts to 0. Any other number adds
        // no ResultNameDescription column to the query.
        int display_option_num = Convert.ToInt32(Session["CBGResultDisplay"]);
        switch (display_option_num)
        {
            case 0: // Value
                result_sql += ", (CASE WHEN IsNotUsedInCalculation = 1 THEN '' ELSE FORMAT(Value, 1) END) AS ResultNameDescription ";
                break;
            case 1: // Result Name
                result_sql += ", Name AS ResultNameDescription ";
                break;
            case 2: // None
                result_sql += ", '' AS ResultNameDescription ";
                break;
        }

        // Result definitions are filtered by course, section and term only. The in-memory lookups
        // below repeat those keys and add the result ID.
        result_sql += "FROM " + gradebook_competency_resultdefs_table + " WHERE CourseNumber = " + course_number + " AND SectionID = " + course_section_id + " AND GradeTermCode = " + grade_term_code + ";";

        // This lookup table serves all three fill loops below: assessments, standalone benchmarks
        // and assignment-linked benchmarks.
        DataTable assessment_resultdefs = DataAccess.RunSqlQuerywithDataTable(result_sql);

        // For each assessment row with a positive ResultID, the matching definition supplies a
        // color and a description. A row whose ResultID has no definition is skipped and keeps
        // empty columns. A row with no result gets white "#FFFFFF" in ResultName.
        for (int r = 0; r < main_assessment_datatable.Rows.Count; r++)
        {
            if (Convert.ToInt16(main_assessment_datatable.Rows[r]["ResultID"].ToString()) > 0)
            {
                DataRow[] result_rows = assessment_resultdefs.Select("CourseNumber = " + course_number + " AND SectionID = " + course_section_id + " AND GradeTermCode = " + grade_term_code + " AND ID = " + main_assessment_datatable.Rows[r]["ResultID"].ToString());
                if (result_rows.Length == 0)
                    continue;

                // ResultName receives the definition's color code, the same kind of value as the
                // "#FFFFFF" given to rows that have no result.
                main_assessment_datatable.Rows[r]["ResultName"] = result_rows[0]["ResultColor"].ToString();

                // The session value is read again for each row. The description source follows the
                // same 0/1/2 option used when the result SQL was built.
                display_option_num = Convert.ToInt32(Session["CBGResultDisplay"]);
                switch (display_option_num)
                {
                    case 0: // Value
                        main_assessment_datatable.Rows[r]["ResultNameDescription"] = result_rows[0]["ValueDisplay"].ToString();
                        break;
                    case 1: // Result Name
                        main_assessment_datatable.Rows[r]["ResultNameDescription"] = result_rows[0]["Name"].ToString();
                        break;
                    case 2: // None
                        main_assessment_datatable.Rows[r]["ResultNameDescription"] = "";
                        break;
                }
            }
            else
                main_assessment_datatable.Rows[r]["ResultName"] = "#FFFFFF";
        }
        
        // Standalone benchmarks follow the same lookup, keyed on CalculatedResultID and filling
        // the CalculatedResult columns. A benchmark with no calculated result (ID 0 from the
        // IFNULL) is shown with the white color.
        for (int r = 0; r < main_benchmark_datatable.Rows.Count; r++)
        {
            if (Convert.ToInt16(main_benchmark_datatable.Rows[r]["CalculatedResultID"].ToString()) > 0)
            {
                DataRow[] result_rows = assessment_resultdefs.Select("CourseNumber = " + course_number + " AND SectionID = " + course_section_id + " AND GradeTermCode = " + grade_term_code + " AND ID = " + main_benchmark_datatable.Rows[r]["CalculatedResultID"].ToString());
                if (result_rows.Length == 0)
                    continue;

                main_benchmark_datatable.Rows[r]["CalculatedResultName"] = result_rows[0]["ResultColor"].ToString();

                display_option_num = Convert.ToInt32(Session["CBGResultDisplay"]);
                switch (display_option_num)
                {
                    case 0:
                        main_benchmark_datatable.Rows[r]["CalculatedResultNameDescription"] = result_rows[0]["ValueDisplay"].ToString();
                        break;
                    case 1:
                        main_benchmark_datatable.Rows[r]["CalculatedResultNameDescription"] = result_rows[0]["Name"].ToString();
                        break;
                    case 2:
                        main_benchmark_datatable.Rows[r]["CalculatedResultNameDescription"] = "";
                        break;
                }
            }
            else
                main_benchmark_datatable.Rows[r]["CalculatedResultName"] = "#FFFFFF";
        }

        // Assignment-linked benchmarks get the same treatment. The earlier date filter already
        // removed benchmarks whose assignment falls after the publish date.
        for (int r = 0; r < main_assignment_benchmark_datatable.Rows.Count; r++)
        {
            if (Convert.ToInt16(main_assignment_benchmark_datatable.Rows[r]["CalculatedResultID"]) > 0)
            {
                DataRow[] result_rows = assessment_resultdefs.Select("CourseNumber = " + course_number + " AND SectionID = " + course_section_id + " AND GradeTermCode = " + grade_term_code + " AND ID = " + main_assignment_benchmark_datatable.Rows[r]["CalculatedResultID"].ToString());
                if (result_rows.Length == 0)
                    continue;

                main_assignment_benchmark_datatable.Rows[r]["CalculatedResultName"] = result_rows[0]["ResultColor"].ToString();

                display_option_num = Convert.ToInt32(Session["CBGResultDisplay"]);
                switch (display_option_num)
                {
                    case 0:
                        main_assignment_benchmark_datatable.Rows[r]["CalculatedResultNameDescription"] = result_rows[0]["ValueDisplay"].ToString();
                        break;
                    case 1:
                        main_assignment_benchmark_datatable.Rows[r]["CalculatedResultNameDescription"] = result_rows[0]["Name"].ToString();
                        break;
                    case 2:
                        main_assignment_benchmark_datatable.Rows[r]["CalculatedResultNameDescription"] = "";
                        break;
                }
            }
            else
                main_assignment_benchmark_datatable.Rows[r]["CalculatedResultName"] = "#FFFFFF";
        }

        // The assessments are split only now, after their result columns are filled, so both
        // halves carry color and description. The two filters match the benchmark split, so each
        // assessment lines up with a benchmark in the same group.
        DataTable main_benchmark_assessment_datatable = new DataView(main_assessment_datatable) { RowFilter = "CategoryID = 0 AND AssignmentID = 0" }.ToTable();
        DataTable main_assignment_assessment_datatable = new DataView(main_assessment_datatable) { RowFilter = "CategoryID <> 0 AND AssignmentID <> 0 AND (AssignmentDate <= #" + f_converted_date_format + "# OR AssignmentDate IS NULL)" }.ToTable();
        
        #endregion

        #region Build Students

        // The UNION finds the student either through gradebook categories or through competency
        // benchmark results, so a student with only benchmark results still appears. UNION removes
        // rows that are identical in both halves. GradeNumber 99 and IsLocked 'False' are
        // placeholders overwritten by the loop below. Sorting ignores apostrophes in last names.
        DataTable main_student_datatable = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT c.CourseName , cat.CourseNumber , cat.SectionID , cat.GradeTermCode , g.GradesID , st.StuRefNum , st.Grade , t.Teacher AS AdvisorName , CONCAT(st.LastName, ', ', st.FirstName) AS StudentName , st.LastName , st.MiddleName , st.FirstName , g.IsLockedExamGradeFinal , g.IsLockedYearGradeFinal , g.IsLockedQtr1GradeFinal , g.IsLockedQtr2GradeFinal , g.IsLockedQtr3GradeFinal , g.IsLockedQtr4GradeFinal , g.IsLockedSem1GradeFinal , g.IsLockedSem2GradeFinal , g.IsLockedTri1GradeFinal , g.IsLockedTri2GradeFinal , g.IsLockedTri3GradeFinal , g.IsLockedHex1GradeFinal , g.IsLockedHex2GradeFinal , g.IsLockedHex3GradeFinal , g.IsLockedHex4GradeFinal , g.IsLockedHex5GradeFinal , g.IsLockedHex6GradeFinal , g.IsLockedSummerGradeFinal , g.ExamGradeCurrent , g.YearGradeCurrent , g.Qtr1GradeCurrent , g.Qtr2GradeCurrent , g.Qtr3GradeCurrent , g.Qtr4GradeCurrent , g.Sem1GradeCurrent , g.Sem2GradeCurrent , g.Tri1GradeCurrent , g.Tri2GradeCurrent , g.Tri3GradeCurrent , g.Hex1GradeCurrent , g.Hex2GradeCurrent , g.Hex3GradeCurrent , g.Hex4GradeCurrent , g.Hex5GradeCurrent , g.Hex6GradeCurrent , g.SummerGradeCurrent , 99 AS GradeNumber , 'False' AS IsLocked , tt.Teacher AS TeacherName FROM " + students_table + " st JOIN " + gradebook_grades_table + " g ON st.StuRefNum = g.StuRefNum JOIN " + gradebook_categories_table + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID JOIN " + gradebook_courses_table + " gc ON gc.CourseNumber = cat.CourseNumber AND gc.SectionID = cat.SectionID AND gc.TeacherNumber = cat.TeacherNumber JOIN " + gradebook_courses_sections_table + " cs ON gc.CourseNumber = cs.CourseNum AND gc.SectionID = cs.SectionID JOIN " + gradebook_courses_courses_table + " c ON c.CourseNum = cs.CourseNum LEFT JOIN " + sysinfo_teachers_table + " t ON st.HomeRoom = t.TeacherNumber JOIN " + sysinfo_teachers_table + " tt ON cs.Teacher = tt.TeacherNumber WHERE cat.TeacherNumber = " + teacher_number + " AND cat.CourseNumber = " + course_number + " AND cat.SectionID = " + course_section_id + " AND cat.GradeTermCode = " + grade_term_code + " AND g.StuRefNum = " + pStuRefNum + " UNION SELECT DISTINCT c.CourseName , br.CourseNumber , br.SectionID , br.GradeTermCode , g.GradesID , st.StuRefNum , st.Grade , t.Teacher AS AdvisorName , CONCAT(st.LastName, ', ', st.FirstName) AS StudentName , st.LastName , st.MiddleName , st.FirstName , g.IsLockedExamGradeFinal , g.IsLockedYearGradeFinal , g.IsLockedQtr1GradeFinal , g.IsLockedQtr2GradeFinal , g.IsLockedQtr3GradeFinal , g.IsLockedQtr4GradeFinal , g.IsLockedSem1GradeFinal , g.IsLockedSem2GradeFinal , g.IsLockedTri1GradeFinal , g.IsLockedTri2GradeFinal , g.IsLockedTri3GradeFinal , g.IsLockedHex1GradeFinal , g.IsLockedHex2GradeFinal , g.IsLockedHex3GradeFinal , g.IsLockedHex4GradeFinal , g.IsLockedHex5GradeFinal , g.IsLockedHex6GradeFinal , g.IsLockedSummerGradeFinal , g.ExamGradeCurrent , g.YearGradeCurrent , g.Qtr1GradeCurrent , g.Qtr2GradeCurrent , g.Qtr3GradeCurrent , g.Qtr4GradeCurrent , g.Sem1GradeCurrent , g.Sem2GradeCurrent , g.Tri1GradeCurrent , g.Tri2GradeCurrent  , g.Tri3GradeCurrent , g.Hex1GradeCurrent , g.Hex2GradeCurrent , g.Hex3GradeCurrent , g.Hex4GradeCurrent , g.Hex5GradeCurrent , g.Hex6GradeCurrent , g.SummerGradeCurrent , 99 AS GradeNumber , 'False' AS IsLocked , tt.Teacher AS TeacherName FROM " + students_table + " st JOIN " + gradebook_grades_table + " g ON st.StuRefNum = g.StuRefNum JOIN " + gradebook_competency_benchmarkresults_table + " br ON g.CourseNumber = br.CourseNumber AND g.SectionID = br.SectionID JOIN " + gradebook_courses_table + " gc ON gc.CourseNumber = br.CourseNumber AND gc.SectionID = br.SectionID AND gc.TeacherNumber = br.TeacherNumber JOIN " + gradebook_courses_sections_table + " cs ON gc.CourseNumber = cs.CourseNum AND gc.SectionID = cs.SectionID JOIN " + gradebook_courses_courses_table + " c ON c.CourseNum = cs.CourseNum LEFT JOIN " + sysinfo_teachers_table + " t ON st.HomeRoom = t.TeacherNumber JOIN " + sysinfo_teachers_table + " tt ON cs.Teacher = tt.TeacherNumber WHERE br.TeacherNumber = " + teacher_number + " AND br.CourseNumber = " + course_number + " AND br.SectionID = " + course_section_id + " AND br.GradeTermCode = " + grade_term_code + " AND g.StuRefNum = " + pStuRefNum + " ORDER BY CourseNumber, SectionID, GradeTermCode, REPLACE(LastName, '''', ''), FirstName, MiddleName;");
        for (int r = 0; r < main_student_datatable.Rows.Count; r++)
        {
            // The row's grade term code picks which current-grade and lock columns apply. For
            // example, code 5 reads Qtr2GradeCurrent and IsLockedQtr2GradeFinal.
            int grade_term = Convert.ToInt32(main_student_datatable.Rows[r]["GradeTermCode"]);

            int grade_num = 0;
            bool grade_locked = false;

            display_option_num = Convert.ToInt32(grade_term);
            switch (display_option_num)
            {
                // Codes 1 and 17 both map to the year grade.
                case 1: 
                case 17:
                    grade_num = Convert.ToInt32(main_student_datatable.Rows[r]["YearGradeCurrent"]); 
                    grade_locked = Convert.ToBoolean(main_student_datatable.Rows[r]["IsLockedYearGradeFinal"]); 
                    break;
                case 2: 
                    grade_num = Convert.ToInt32(main_student_datatable.Rows[r]["Sem1GradeCurrent"]); 
                    grade_locked = Convert.ToBoolean(main_student_datatable.Rows[r]["IsLockedSem1GradeFinal"]); 
                    break;
                case 3: 
                    grade_num = Convert.ToInt32(main_student_datatable.Rows[r]["Sem2GradeCurrent"]); 
                    grade_locked = Convert.ToBoolean(main_student_datatable.Rows[r]["IsLockedSem2GradeFinal"]); 
                    break;
                case 4: 
                    grade_num = Convert.ToInt32(main_student_datatable.Rows[r]["Qtr1GradeCurrent"]); 
                    grade_locked = Convert.ToBoolean(main_student_datatable.Rows[r]["IsLockedQtr1GradeFinal"]); 
                    break;
                case 5: 
                    grade_num = Convert.ToInt32(main_student_datatable.Rows[r]["Qtr2GradeCurrent"]); 
                    grade_locked = Convert.ToBoolean(main_student_datatable.Rows[r]["IsLockedQtr2GradeFinal"]); 
                    break;
                case 6: 
                    grade_num = Convert.ToInt32(main_student_datatable.Rows[r]["Qtr3GradeCurrent"]); 
                    grade_locked = Convert.ToBoolean(main_student_datatable.Rows[r]["IsLockedQtr3GradeFinal"]); 
                    break;
                case 7: 
                    grade_num = Convert.ToInt32(main_student_datatable.Rows[r]["Qtr4GradeCurrent"]); 
                    grade_locked = Convert.ToBoolean(main_student_datatable.Rows[r]["IsLockedQtr4GradeFinal"]);
                    break;
                case 8: 
                    grade_num = Convert.ToInt32(main_student_datatable.Rows[r]["Tri1GradeCurrent"]); 
                    grade_locked = Convert.ToBoolean(main_student_datatable.Rows[r]["IsLockedTri1GradeFinal"]);
                    break;
                case 9: 
                    grade_num = Convert.ToInt32(main_student_datatable.Rows[r]["Tri2GradeCurrent"]); 
                    grade_locked = Convert.ToBoolean(main_student_datatable.Rows[r]["IsLockedTri2GradeFinal"]); 
                    break;
                case 10: 
                    grade_num = Convert.ToInt32(main_student_datatable.Rows[r]["Tri3GradeCurrent"]); 
                    grade_locked = Convert.ToBoolean(main_student_datatable.Rows[r]["IsLockedTri3GradeFinal"]); 
                    break;
                case 11: 
                    grade_num = Convert.ToInt32(main_student_datatable.Rows[r]["Hex1GradeCurrent"]); 
                    grade_locked = Convert.ToBoolean(main_student_datatable.Rows[r]["IsLockedHex1GradeFinal"]); 
                    break;
                case 12: 
                    grade_num = Convert.ToInt32(main_student_datatable.Rows[r]["Hex2GradeCurrent"]); 
                    grade_locked = Convert.ToBoolean(main_student_datatable.Rows[r]["IsLockedHex2GradeFinal"]); 
                    break;
                case 13: 
                    grade_num = Convert.ToInt32(main_student_datatable.Rows[r]["Hex3GradeCurrent"]); 
                    grade_locked = Convert.ToBoolean(main_student_datatable.Rows[r]["IsLockedHex3GradeFinal"]); 
                    break;
                case 14: 
                    grade_num = Convert.ToInt32(main_student_datatable.Rows[r]["Hex4GradeCurrent"]); 
                    grade_locked = Convert.ToBoolean(main_student_datatable.Rows[r]["IsLockedHex4GradeFinal"]); 
                    break;
                case 15: 
                    grade_num = Convert.ToInt32(main_student_datatable.Rows[r]["Hex5GradeCurrent"]); 
                    grade_locked = Convert.ToBoolean(main_student_datatable.Rows[r]["IsLockedHex5GradeFinal"]); 
                    break;
                case 16: 
                    grade_num = Convert.ToInt32(main_student_datatable.Rows[r]["Hex6GradeCurrent"]); 
                    grade_locked = Convert.ToBoolean(main_student_datatable.Rows[r]["IsLockedHex6GradeFinal"]); 
                    break;
                case 35: 
                    grade_num = Convert.ToInt32(main_student_datatable.Rows[r]["SummerGradeCurrent"]); 
                    grade_locked = Convert.ToBoolean(main_student_datatable.Rows[r]["IsLockedSummerGradeFinal"]); 
                    break;
                // Any code not listed, including codes outside the listed set, falls back to the
                // exam grade and its lock flag.
                default:
                    grade_num = Convert.ToInt32(main_student_datatable.Rows[r]["ExamGradeCurrent"]); 
                    grade_locked = Convert.ToBoolean(main_student_datatable.Rows[r]["IsLockedExamGradeFinal"]); 
                    break;
            }

            // IsLocked was selected as a text literal, so the boolean is stored as its text "True"
            // or "False" and read back with Convert.ToBoolean when student_points is filled.
            main_student_datatable.Rows[r]["GradeNumber"] = grade_num;
            main_student_datatable.Rows[r]["IsLocked"] = grade_locked;
        }

        #endregion

        #region Populate Data

        // Both tables start with no columns. Merge adds the schema of the first table merged into
        // them, and the relation code depends on that.
        DataTable categories_points = new DataTable();
        DataTable assignments_points = new DataTable();

        // assignment_info is searched later by StuRefNum, CategoryID and AssignmentID. A row with
        // AssignmentID 0 holds the category-level score used for single-assignment categories.
        DataTable course_grade_cutoffs = Gradebook.LoadCourseGradeCutoffs(teacher_number, course_number, course_section_id, grade_term_code);
        DataTable assignment_info = Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, grade_term_code);

        // student_points is the input handed to CalculateToDate. The columns not filled here
        // (PercentageDisplay, Percentage, Points, GradeLetter, MissingScoresDisplay) are left for
        // the calculation and the later loops.
        DataTable student_points = new DataTable();
        #region Build Student Points Data Table

        dr = new DataColumn();
        dr.DataType = System.Type.GetType("System.String");
        dr.ColumnName = "CourseName";
        student_points.Columns.Add(dr);

        dr = new DataColumn();
        dr.DataType = System.Type.GetType("System.Int16");
        dr.ColumnName = "CourseNumber";
        student_points.Columns.Add(dr);

        dr = new DataColumn();
        dr.DataType = System.Type.GetType("System.Int16");
        dr.ColumnName = "CourseSectionID";
        student_points.Columns.Add(dr);

        dr = new DataColumn();
        dr.DataType = System.Type.GetType("System.Int16");
        dr.ColumnName = "GradeTermCode";
        student_points.Columns.Add(dr);

        dr = new DataColumn();
        dr.DataType = System.Type.GetType("System.Int32");
        dr.ColumnName = "GradeCalculationType";
        student_points.Columns.Add(dr);

        dr = new DataColumn();
        dr.DataType = System.Type.GetType("System.Int32");
        dr.ColumnName = "StudentGrade";
        student_points.Columns.Add(dr);

        dr = new DataColumn();
        dr.DataType = System.Type.GetType("System.Int32");
        dr.ColumnName = "GradesID";
        student_points.Columns.Add(dr);

        // StuRefNum is Int64, the same type the loops use for student IDs, so the "StuRefNum = n"
        // filters compare numbers.
        dr = new DataColumn();
        dr.DataType = System.Type.GetType("System.Int64");
        dr.ColumnName = "StuRefNum";
        student_points.Columns.Add(dr);

        dr = new DataColumn();
        dr.DataType = System.Type.GetType("System.String");
        dr.ColumnName = "Student";
        student_points.Columns.Add(dr);

        dr = new DataColumn();
        dr.DataType = System.Type.GetType("System.String");
        dr.ColumnName = "Advisor";
        student_points.Columns.Add(dr);

        dr = new DataColumn();
        dr.DataType = System.Type.GetType("System.String");
        dr.ColumnName = "PercentageDisplay";
        student_points.Columns.Add(dr);

        dr = new DataColumn();
        dr.DataType = System.Type.GetType("System.Double");
        dr.ColumnName = "Percentage";
        student_points.Columns.Add(dr);

        dr = new DataColumn();
        dr.DataType = System.Type.GetType("System.Int32");
        dr.ColumnName = "Grade";
        student_points.Columns.Add(dr);

        dr = new DataColumn();
        dr.DataType = System.Type.GetType("System.String");
        dr.ColumnName = "GradeLetter";
        student_points.Columns.Add(dr);

        dr = new DataColumn();
        dr.DataType = System.Type.GetType("System.Boolean");
        dr.ColumnName = "Locked";
        student_points.Columns.Add(dr);

        dr = new DataColumn();
        dr.DataType = System.Type.GetType("System.String");
        dr.ColumnName = "Points";
        student_points.Columns.Add(dr);

        dr = new DataColumn();
        dr.DataType = System.Type.GetType("System.String");
        dr.ColumnName = "MissingScoresDisplay";
        student_points.Columns.Add(dr);

        dr = new DataColumn();
        dr.DataType = System.Type.GetType("System.String");
        dr.ColumnName = "TeacherName";
        student_points.Columns.Add(dr);

        #endregion

        #region Calculate and Populate Points - Student Points

        // These settings decide how scores and averages are formatted below. Without a settings
        // row, the defaults are calculation type 1, not grade-scale based, and a scale maximum of
        // 0.
        string gradebook_gradecalculation_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_GradeCalculation");
        DataTable gc_datatable = DataAccess.RunSqlQuerywithDataTable("SELECT CourseNumber , SectionID , GradeTermCode , GradeCalculationType , IsGradeScaleBased , GradeScaleMax FROM " + gradebook_gradecalculation_table + " WHERE CourseNumber = " + course_number + " AND SectionID = " + course_section_id + " AND GradeTermCode = " + grade_term_code + " AND TeacherNumber = " + teacher_number + ";");
        int grade_calculation_type = 1;
        bool is_grade_scale_based = false;
        double grade_scale_max = 0;
        if (gc_datatable.Rows.Count > 0)
        {
            grade_calculation_type = Convert.ToInt32(gc_datatable.Rows[0]["GradeCalculationType"]);
            is_grade_scale_based = Convert.ToBoolean(gc_datatable.Rows[0]["IsGradeScaleBased"]);
            grade_scale_max = Convert.ToDouble(gc_datatable.Rows[0]["GradeScaleMax"]);
        }
        // The settings are copied into hidden fields for the page, with the boolean written as "0"
        // or "1".
        hdn_grade_calculation.Value = grade_calculation_type.ToString();
        hdn_is_grade_scale_based.Value = Convert.ToInt32(is_grade_scale_based).ToString();
        hdn_grade_scale_max.Value = grade_scale_max.ToString();

        // One student_points row is built per student row. Course, section and term come from the
        // method's own values, not from the row, so they always match the keys used by the
        // competency tables.
        for (int r = 0; r < main_student_datatable.Rows.Count; r++)
        {
            long student_referencenum = Convert.ToInt64(main_student_datatable.Rows[r]["StuRefNum"]);
            string student_name = main_student_datatable.Rows[r]["StudentName"].ToString();
            string grade = main_student_datatable.Rows[r]["Grade"].ToString();
            int grades_id = Convert.ToInt32(main_student_datatable.Rows[r]["GradesID"]);
            string advisor_name = main_student_datatable.Rows[r]["AdvisorName"].ToString();
            int grade_number = Convert.ToInt32(main_student_datatable.Rows[r]["GradeNumber"]);
            bool grade_locked = Convert.ToBoolean(main_student_datatable.Rows[r]["IsLocked"]);
            string course_name = main_student_datatable.Rows[r]["CourseName"].ToString();
            string teacher_name = main_student_datatable.Rows[r]["TeacherName"].ToString();

            DataRow student_points_row = student_points.NewRow();

            student_points_row["CourseName"] = course_name;
            student_points_row["CourseNumber"] = course_number;
            student_points_row["CourseSectionID"] = course_section_id;
            student_points_row["GradeTermCode"] = grade_term_code;
            // StudentGrade is an Int32 column, so the grade text is converted when it is assigned
            // to the row.
            student_points_row["StudentGrade"] = grade;
            student_points_row["GradeCalculationType"] = grade_calculation_type;
            student_points_row["GradesID"] = grades_id;
            student_points_row["StuRefNum"] = student_referencenum;
            student_points_row["Student"] = student_name;
            student_points_row["Advisor"] = advisor_name;
            student_points_row["Grade"] = grade_number;
            student_points_row["Locked"] = grade_locked;
            student_points_row["TeacherName"] = teacher_name;

            student_points.Rows.Add(student_points_row);
        }

        #endregion

        DataTable grade_calc_categories = new DataTable();
        // CalculateToDate returns the per-student grade table, which becomes DataSet table 0. Its
        // out parameter returns per-category RoundedAverage values, which are looked up by
        // CategoryID and StuRefNum below.
        DataTable grade_calc = Gradebook.CalculateToDate(student_points, course_number, assignment_info, course_grade_cutoffs, grade_calculation_type, is_grade_scale_based, grade_scale_max, publish_date, is_round, out grade_calc_categories);

        #region Populate Main Category Datatable

        // The escaped publish date goes inside quoted SQL literals in the category and assignment
        // queries and in the INSERT.
        string publish_date_sql = MySqlHelper.EscapeString(publish_date);

        // The first half returns multi-assignment categories that have at least one assignment
        // dated on or before the publish date, or undated. The second half returns
        // single-assignment categories whose own date passes the same test. '000.000%', 'False'
        // and 'False' are placeholders. Rows sort by SortOrder, then date, then ID.
        DataTable categories = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT cat.CourseNumber , cat.SectionID , cat.GradeTermCode , g.StuRefNum , cat.CategoryID , cat.CategoryName , DATE_FORMAT(cat.CategoryDate, '%m/%d/%Y') AS CategoryDate , cat.CategoryDate AS CategoryDateOrder , cat.CategoryPoints , CONCAT(CAST(cat.CategoryWeight AS CHAR), '%') AS CategoryWeight , '000.000%' AS RoundedAverage , 'False' AS BlankScore , 'False' AS MissingScore , cat.SortOrder , cat.IsExtraCredit FROM " + gradebook_grades_table + " g JOIN " + gradebook_categories_table + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID JOIN " + gradebook_assignments_table + " ass ON ass.CategoryID = cat.CategoryID WHERE cat.CourseNumber = " + course_number + " AND cat.SectionID = " + course_section_id + " AND cat.GradeTermCode = " + grade_term_code + " AND cat.TeacherNumber = " + teacher_number + " AND cat.IsSingleAssignmentCategory = 0 AND (ass.AssignmentDate <= '" + publish_date_sql + "' OR ass.AssignmentDate IS NULL) AND g.StuRefNum = " + pStuRefNum + " UNION SELECT DISTINCT cat.CourseNumber , cat.SectionID , cat.GradeTermCode , g.StuRefNum , cat.CategoryID , cat.CategoryName , DATE_FORMAT(cat.CategoryDate, '%m/%d/%Y') AS CategoryDate , cat.CategoryDate AS CategoryDateOrder , cat.CategoryPoints , CONCAT(CAST(cat.CategoryWeight AS CHAR), '%') AS CategoryWeight , '000.000%' AS RoundedAverage , 'False' AS BlankScore , 'False' AS MissingScore , cat.SortOrder , cat.IsExtraCredit FROM " + gradebook_grades_table + " g JOIN " + gradebook_categories_table + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID WHERE cat.CourseNumber = " + course_number + " AND cat.SectionID = " + course_section_id + " AND cat.GradeTermCode = " + grade_term_code + " AND cat.TeacherNumber = " + teacher_number + " AND (cat.CategoryDate <= '" + publish_date_sql + "' OR cat.CategoryDate IS NULL) AND cat.IsSingleAssignmentCategory = 1 AND g.StuRefNum = " + pStuRefNum + " ORDER BY SortOrder ASC, CategoryDateOrder ASC, CategoryID ASC;");

        // Only assignments of multi-assignment categories are listed, with the same publish-date
        // cutoff. The weight gets a '%' suffix unless the category's AssignmentWeights is 3: a
        // weight of 12.5 shows as '12.5%' or as '12.5'.
        DataTable assignments = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT cat.CourseNumber , cat.SectionID , cat.GradeTermCode , g.StuRefNum , ass.CategoryID , ass.AssignmentID , DATE_FORMAT(ass.AssignmentDate, '%m/%d/%Y') AS AssignmentDate , ass.AssignmentDate AS AssignmentDateOrder , ass.AssignmentName , ass.AssignmentPoints , (CASE WHEN cat.AssignmentWeights = 3 THEN CAST(FORMAT(ass.AssignmentWeight, 1) AS CHAR) ELSE CONCAT(CAST(FORMAT(ass.AssignmentWeight, 1) AS CHAR), '%') END) AS AssignmentWeight , 'False' AS DroppedAssignment , ass.SortOrder , cat.IsExtraCredit , cat.CalculateOption , cat.LowScoresToDrop , cat.RecentScores , cat.DecayingAverage FROM " + gradebook_grades_table + " g JOIN " + gradebook_categories_table + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID JOIN " + gradebook_assignments_table + " ass ON cat.CategoryID = ass.CategoryID WHERE cat.CourseNumber = " + course_number + " AND cat.SectionID = " + course_section_id + " AND cat.GradeTermCode = " + grade_term_code + " AND cat.TeacherNumber = " + teacher_number + " AND (ass.AssignmentDate <= '" + publish_date_sql + "' OR ass.AssignmentDate IS NULL) AND cat.IsSingleAssignmentCategory = 0 AND g.StuRefNum = " + pStuRefNum + " ORDER BY SortOrder ASC, AssignmentDateOrder ASC, AssignmentID ASC;");

        main_category_datatable = BuildMainCategoryDataTable();

        for (int r = 0; r < categories.Rows.Count; r++)
        {
            long student_id = Convert.ToInt64(categories.Rows[r]["StuRefNum"]);
            int category_id = Convert.ToInt32(categories.Rows[r]["CategoryID"]);
            bool is_extra_credit = Convert.ToBoolean(categories.Rows[r]["IsExtraCredit"]);
            double category_points = Convert.ToDouble(categories.Rows[r]["CategoryPoints"]);

            #region Calc category points

            // For a category with listed assignments, CategoryPoints becomes the sum of those
            // assignments' points. Assignments worth 10, 15 and 25 give 50. Single-assignment
            // categories keep the points from the category row.
            DataRow[] assignment_rows = assignments.Select("CategoryID = " + category_id + " AND StuRefNum = " + student_id);

            if (assignment_rows.Length > 0)
                category_points = Convert.ToDouble(assignments.Compute("SUM(AssignmentPoints)", "CategoryID = " + category_id + " AND StuRefNum = " + student_id)); // Sums the assignment points that are less than the publish date

            #endregion

            #region Category score average

            // A category with no row in the CalculateToDate output shows an average of 0.
            DataRow[] dt_holder = grade_calc_categories.Select("CategoryID = " + category_id + " AND StuRefNum = " + student_id);

            double category_score__average = 0;
            if (dt_holder.Length > 0)
                category_score__average = Convert.ToDouble(dt_holder[0]["RoundedAverage"]);

            #endregion

            // Only the category-level score row (AssignmentID 0) is read. With no such row, the
            // score stays empty and both flags stay false.
            DataRow[] assigns = assignment_info.Select("CategoryID = " + category_id + " AND AssignmentID = 0 AND StuRefNum = " + student_id);

            #region Score and OldScore, Note

            string category_score = "";
            string category_score_display_formatted = "";
            string score_note = "";
            bool blank_score = false;
            bool missing_score = false;

            if (assigns.Length > 0)
            {
                category_score = assigns[0]["Score"].ToString();
                category_score_display_formatted = assigns[0]["ScoreDisplay"].ToString();
                score_note = assigns[0]["ScoreNote"].ToString();
                if (score_note != "")
                    score_note = "*" + score_note;

                blank_score = false;
                missing_score = false;
                // A score code replaces the numeric score with "0.0" and shows as "code = ". Only
                // LX, LI, M and MI mark the score missing, and only outside extra-credit
                // categories. An empty display marks the score blank under the same extra-credit
                // rule. A numeric display is reformatted: "87.26" gives "87.3 = ", or "87.260"
                // when the grade is scale-based.
                switch (category_score_display_formatted)
                {
                    case "LX":
                        {
                            category_score = "0.0";
                            category_score_display_formatted = "LX = ";
                            if (!is_extra_credit)
                                missing_score = true;

                            break;
                        }
                    case "X":
                        {
                            category_score = "0.0";
                            category_score_display_formatted = "X = ";
                            break;
                        }
                    case "LI":
                        {
                            category_score = "0.0";
                            category_score_display_formatted = "LI = ";
                            if (!is_extra_credit)
                                missing_score = true;

                            break;
                        }
                    case "M":
                        {
                            category_score = "0.0";
                            category_score_display_formatted = "M = ";
                            if (!is_extra_credit)
                                missing_score = true;

                            break;
                        }
                    case "MI":
                        {
                            category_score = "0.0";
                            category_score_display_formatted = "MI = ";
                            if (!is_extra_credit)
                                missing_score = true;

                            break;
                        }
                    case "HI":
                        {
                            category_score = "0.0";
                            category_score_display_formatted = "HI = ";
                            break;
                        }
                    case "P":
                        {
                            category_score = "0.0";
                            category_score_display_formatted = "P = ";
                            break;
                        }
                    case "I":
                        {
                            category_score = "0.0";
                            category_score_display_formatted = "I = ";
                            break;
                        }
                    case "E":
                        {
                            category_score = "0.0";
                            category_score_display_formatted = "E = ";
                            break;
                        }
                    case "MT":
                        {
                            category_score = "0.0";
                            category_score_display_formatted = "MT = ";
                            break;
                        }
                    case "A":
                        {
                            category_score = "0.0";
                            category_score_display_formatted = "A = ";
                            break;
                        }
                    case "N":
                        {
                            category_score = "0.0";
                            category_score_display_formatted = "N = ";
                            break;
                        }
                    case "C":
                        {
                            category_score = "0.0";
                            category_score_display_formatted = "C = ";
                            break;
                        }
                    case "":
                        {
                            category_score_display_formatted = "";
                            if (!is_extra_credit)
                                blank_score = true;

                            break;
                        }
                    default:
                        {
                            if (is_grade_scale_based)
                                category_score_display_formatted = Convert.ToDouble(category_score).ToString("N3");
                            else
                                category_score_display_formatted = Convert.ToDouble(category_score).ToString("N1") + " = ";

                            break;
                        }
                }
            }

            #endregion

            DataRow rw = main_category_datatable.NewRow();

            rw["CourseNumber"] = course_number;
            rw["SectionID"] = course_section_id;
            rw["GradeTermCode"] = grade_term_code;
            rw["StuRefNum"] = student_id;
            rw["CategoryID"] = category_id;
            rw["CategoryName"] = categories.Rows[r]["CategoryName"];
            rw["CategoryDate"] = categories.Rows[r]["CategoryDate"].ToString();
            rw["CategoryPoints"] = category_points;
            rw["CategoryWeight"] = categories.Rows[r]["CategoryWeight"];
            rw["CategoryScore"] = category_score_display_formatted;
            rw["ScoreNote"] = score_note;
            rw["SortOrder"] = categories.Rows[r]["SortOrder"];
            // The category average always gets three decimals and a '%' here: 91.5 becomes
            // "91.500%". The regrouping loop later rebuilds this value with scale-based handling.
            rw["RoundedAverage"] = category_score__average.ToString("N3") + "%";
            rw["BlankScore"] = blank_score;
            rw["MissingScore"] = missing_score;

            // When percentages are not shown for this course and building, the average is blanked,
            // even though it was computed.
            if (!Lic_Specs.IsShowPercentagesClient(course_number, building_num))
                rw["RoundedAverage"] = "";

            main_category_datatable.Rows.Add(rw);
        }

        #endregion

        #region Populate Main Assignment Datatable

        // main_assignment_datatable holds one row per student and assignment from the query, with
        // score display, flags, percent and calculation settings filled below.
        main_assignment_datatable = BuildMainAssignmentDataTable();

        for (int r = 0; r < assignments.Rows.Count; r++)
        {
            long student_id = Convert.ToInt64(assignments.Rows[r]["StuRefNum"]);
            int category_id = Convert.ToInt32(assignments.Rows[r]["CategoryID"]);
            int assignment_id = Convert.ToInt32(assignments.Rows[r]["AssignmentID"]);
            double assignment_points = Convert.ToDouble(assignments.Rows[r]["AssignmentPoints"]);
            bool is_extra_credit = Convert.ToBoolean(assignments.Rows[r]["IsExtraCredit"]);

            // The score row is matched on student, assignment and category. Without a match the
            // assignment is still listed, with an empty score and the default percent.
            DataRow[] assigns = assignment_info.Select("StuRefNum = " + student_id + " AND AssignmentId = " + assignment_id + " AND CategoryId = " + category_id);

            string asgn_score = "";
            string score_display_formatted = "";
            string score_note = "";
            bool blank_score = false;
            bool missing_score = false;
            bool dropped = false;
            // Percent starts as "0%", so an assignment with no score row shows 0% unless
            // percentages are hidden.
            string percent = "0%";
            if (!Lic_Specs.IsShowPercentagesClient(course_number, building_num))
                percent = "";

            if (assigns.Length > 0)
            {
                asgn_score = assigns[0]["Score"].ToString();
                score_display_formatted = assigns[0]["ScoreDisplay"].ToString();
                score_note = assigns[0]["ScoreNote"].ToString();
                if (score_note != "")
                    score_note = "*" + score_note;

                // The dropped flag comes straight from assignment_info. This loop does not decide
                // which scores are dropped.
                if (Convert.ToBoolean(assigns[0]["DroppedAssignment"]))
                    dropped = true;

                blank_score = false;
                missing_score = false;
                switch (score_display_formatted)
                {
                    case "LX":
                        {
                            asgn_score = "0.0";
                            score_display_formatted = "LX = ";
                            if (!is_extra_credit)
                                missing_score = true;

                            break;
                        }
                    case "X":
                        {
                            asgn_score = "0.0";
                            score_display_formatted = "X = ";
                            break;
                        }
                    case "LI":
                        {
                            asgn_score = "0.0";
                            // For clients where MI and LI count as half, the score used for the
                            // percent becomes half the points. A 20-point assignment gives "10.0"
                            // and so 50%, while the display still reads "LI = " or "MI = ".
                            if (Lic_Specs.Is_MI_LI_Count_Half_Client(client_num))
                                asgn_score = (0.5 * assignment_points).ToString("N1");

                            score_display_formatted = "LI = ";
                            if (!is_extra_credit)
                                missing_score = true;

                            break;
                        }
                    case "M":
                        {
                            asgn_score = "0.0";
                            score_display_formatted = "M = ";
                            if (!is_extra_credit)
                                missing_score = true;

                            break;
                        }
                    case "MI":
                        {
                            asgn_score = "0.0";
                            if (Lic_Specs.Is_MI_LI_Count_Half_Client(client_num))
                                asgn_score = (0.5 * assignment_points).ToString("N1");

                            score_display_formatted = "MI = ";
                            if (!is_extra_credit)
                                missing_score = true;

                            break;
                        }
                    case "HI":
                        {
                            asgn_score = "0.0";
                            score_display_formatted = "HI = ";
                            break;
                        }
                    case "P":
                        {
                            asgn_score = "0.0";
                            score_display_formatted = "P = ";
                            break;
                        }
                    case "I":
                        {
                            asgn_score = "0.0";
                            score_display_formatted = "I = ";
                            break;
                        }
                    case "E":
                        {
                            asgn_score = "0.0";
                            score_display_formatted = "E = ";
                            break;
                        }
                    case "MT":
                        {
                            asgn_score = "0.0";
                            score_display_formatted = "MT = ";
                            break;
                        }
                    case "A":
                        {
                            asgn_score = "0.0";
                            score_display_formatted = "A = ";
                            break;
                        }
                    case "N":
                        {
                            asgn_score = "0.0";
                            score_display_formatted = "N = ";
                            break;
                        }
                    case "C":
                        {
                            asgn_score = "0.0";
                            score_display_formatted = "C = ";
                            break;
                        }
                    case "":
                        {
                            score_display_formatted = "";
                            if (!is_extra_credit)
                                blank_score = true;

                            break;
                        }
                    default:
                        {
                            // A numeric score is shown with two decimals: "17.5" becomes "17.50 =
                            // ", or "17.50" when the grade is scale-based.
                            if (is_grade_scale_based)
                                score_display_formatted = Convert.ToDouble(asgn_score).ToString("N2");
                            else
                                score_display_formatted = Convert.ToDouble(asgn_score).ToString("N2") + " = ";

                            break;
                        }
                }

                // A percent is computed only when the assignment has points and a non-empty score,
                // and never for scale-based grading, where it is blanked. A score code leaves the
                // score at "0.0", so it yields 0% unless the clear-out list below removes it.
                double percentage = 0;
                if (assignment_points > 0)
                {
                    if (asgn_score != "")
                    {
                        if (is_grade_scale_based) 
                            percent = "";
                        else
                        {
                            // Example: a score of 13 on a 15-point assignment gives 86.67, which
                            // N0 shows as "87%".
                            percentage = (Convert.ToDouble(asgn_score) / assignment_points) * 100;
                            percent = percentage.ToString("N0") + "%";
                        }
                    }
                }

                // Clear things out for certain scores
                if (score_display_formatted == "LX = " || score_display_formatted == "X = " || score_display_formatted == "M = " || score_display_formatted == "" || score_display_formatted == "HI = " || score_display_formatted == "P = " || score_display_formatted == "I = ")
                    percent = "";

                if (!Lic_Specs.IsShowPercentagesClient(course_number, building_num))
                    percent = "";
            }

            // The display row is built for every assignment row, whether or not a score was found,
            // so ungraded work still appears in the report.
            DataRow rw = main_assignment_datatable.NewRow();

            rw["CourseNumber"] = course_number;
            rw["SectionID"] = course_section_id;
            rw["GradeTermCode"] = grade_term_code;
            rw["StuRefNum"] = student_id;
            rw["CategoryID"] = category_id;
            rw["AssignmentID"] = assignment_id;
            rw["AssignmentName"] = assignments.Rows[r]["AssignmentName"];
            rw["AssignmentDate"] = assignments.Rows[r]["AssignmentDate"].ToString();
            rw["AssignmentPoints"] = assignment_points;
            rw["AssignmentWeight"] = assignments.Rows[r]["AssignmentWeight"];
            rw["SortOrder"] = assignments.Rows[r]["SortOrder"];
            rw["BlankScore"] = blank_score;
            rw["MissingScore"] = missing_score;
            rw["AssignmentAverage"] = percent;
            rw["DroppedAssignment"] = dropped;
            rw["AssignmentScore"] = score_display_formatted;
            rw["ScoreNote"] = score_note;

            if (!Lic_Specs.IsShowPercentagesClient(course_number, building_num))
                rw["AssignmentAverage"] = "";

            // The category's calculation settings (option, low scores to drop, recent scores,
            // decaying average) travel with each assignment row for the report.
            rw["CalculateOption"] = assignments.Rows[r]["CalculateOption"];
            rw["LowScoresToDrop"] = assignments.Rows[r]["LowScoresToDrop"];
            rw["RecentScores"] = assignments.Rows[r]["RecentScores"];
            rw["DecayingAverage"] = assignments.Rows[r]["DecayingAverage"];

            main_assignment_datatable.Rows.Add(rw);
        }

        #endregion

        #region Populate Main Merged Datatables

        // This loop regroups the category and assignment rows student by student, in grade_calc
        // order. Only students that CalculateToDate returned end up in categories_points and
        // assignments_points.
        for (int r = 0; r < grade_calc.Rows.Count; r++)
        {
            long student_id = Convert.ToInt64(grade_calc.Rows[r]["StuRefNum"]);

            #region Category Points Datatable

            // Clone gives the per-student table the same schema, so the Merge below adds matching
            // columns and rows.
            DataTable _categories_points = main_category_datatable.Clone();

            DataRow[] cat_rows = main_category_datatable.Select("StuRefNum = " + student_id);
            foreach (DataRow rw in cat_rows)
            {
                int category_id = Convert.ToInt32(rw["CategoryID"]);
                string category_name = rw["CategoryName"].ToString();
                string category_date = rw["CategoryDate"].ToString();
                double category_points = Convert.ToDouble(rw["CategoryPoints"]);
                string category_weight = rw["CategoryWeight"].ToString();
                string category_score = rw["CategoryScore"].ToString();
                string score_note = rw["ScoreNote"].ToString();
                int sort_order = Convert.ToInt32(rw["SortOrder"]);
                bool blank_score = Convert.ToBoolean(rw["BlankScore"]);
                bool missing_score = Convert.ToBoolean(rw["MissingScore"]);

                // The category average is read again from the calculation output so that it can be
                // formatted according to the grading mode.
                DataRow[] dt_holder = grade_calc_categories.Select("CategoryID = " + category_id + " AND StuRefNum = " + student_id);

                double category_score__average = 0;
                if (dt_holder.Length > 0)
                    category_score__average = Convert.ToDouble(dt_holder[0]["RoundedAverage"]);

                DataRow newrw = _categories_points.NewRow();
                newrw["CourseNumber"] = course_number;
                newrw["SectionID"] = course_section_id;
                newrw["GradeTermCode"] = grade_term_code;
                newrw["StuRefNum"] = student_id;
                newrw["CategoryID"] = category_id;
                newrw["CategoryName"] = category_name;
                newrw["CategoryDate"] = category_date;
                newrw["CategoryPoints"] = category_points;
                newrw["CategoryWeight"] = category_weight;
                newrw["CategoryScore"] = category_score;
                newrw["BlankScore"] = blank_score;
                newrw["MissingScore"] = missing_score;

                // A scale-based average has no '%': 3.25 shows as "3.250", and otherwise as
                // "3.250%".
                if (is_grade_scale_based)
                    newrw["RoundedAverage"] = category_score__average.ToString("N3");
                else
                    newrw["RoundedAverage"] = category_score__average.ToString("N3") + "%";

                newrw["SortOrder"] = sort_order;
                newrw["ScoreNote"] = score_note;

                if (!Lic_Specs.IsShowPercentagesClient(course_number, building_num))
                    newrw["RoundedAverage"] = "";

                _categories_points.Rows.Add(newrw);
            }

            // Merge into the initially empty categories_points adds the clone's columns on the
            // first pass, even when this student has no category rows.
            categories_points.Merge(_categories_points);

            #endregion

            #region Assignment Points

            DataTable _assignment_points = main_assignment_datatable.Clone();

            DataRow[] asgn_rows = main_assignment_datatable.Select("StuRefNum = " + student_id);
            foreach (DataRow rw in asgn_rows)
            {
                int category_id = Convert.ToInt32(rw["CategoryID"]);
                int assignment_id = Convert.ToInt32(rw["AssignmentID"]);
                string assignment_name = rw["AssignmentName"].ToString();
                string assignment_date = rw["AssignmentDate"].ToString();
                double assignment_points = Convert.ToDouble(rw["AssignmentPoints"]);
                string assignment_weight = rw["AssignmentWeight"].ToString();
                string assignment_score = rw["AssignmentScore"].ToString();
                string avg_percent = rw["AssignmentAverage"].ToString();
                // The blank and missing flags are read as text ("True" or "False"). The
                // missing-scores count below selects them with = 'True'.
                string blank_score = rw["BlankScore"].ToString();
                string missing_score = rw["MissingScore"].ToString();
                string score_note = rw["ScoreNote"].ToString();
                int sort_order = Convert.ToInt32(rw["SortOrder"]);

                // The score row is looked up again so the dropped flag and calculation settings
                // come from assignment_info. The code reads the first match directly.
                DataRow[] assigns = assignment_info.Select("StuRefNum = " + student_id + " AND AssignmentId = " + assignment_id + " AND CategoryId = " + category_id);
                
                DataRow newrw = _assignment_points.NewRow();
                newrw["CourseNumber"] = course_number;
                newrw["SectionID"] = course_section_id;
                newrw["GradeTermCode"] = grade_term_code;
                newrw["StuRefNum"] = student_id;
                newrw["CategoryID"] = category_id;
                newrw["AssignmentID"] = assignment_id;
                newrw["AssignmentDate"] = assignment_date;
                newrw["AssignmentName"] = assignment_name;
                newrw["AssignmentPoints"] = assignment_points;
                newrw["AssignmentWeight"] = assignment_weight;
                newrw["AssignmentScore"] = assignment_score;
                newrw["BlankScore"] = blank_score;
                newrw["MissingScore"] = missing_score;

                // For these score codes the assignment average is blanked. A blank score already
                // arrives with an empty percent from the first pass.
                if (assignment_score == "LX = " || assignment_score == "X = " || assignment_score == "M = " || assignment_score == "HI = " || assignment_score == "P = " || assignment_score == "I = ")
                    newrw["AssignmentAverage"] = "";
                else
                    newrw["AssignmentAverage"] = avg_percent;

                if (Convert.ToBoolean(assigns[0]["DroppedAssignment"]))
                    newrw["DroppedAssignment"] = true;
                else
                    newrw["DroppedAssignment"] = false;

                newrw["ScoreNote"] = score_note;
                newrw["SortOrder"] = sort_order;

                if (!Lic_Specs.IsShowPercentagesClient(course_number, building_num))
                    newrw["AssignmentAverage"] = "";

                newrw["CalculateOption"] = assigns[0]["CalculateOption"];
                newrw["LowScoresToDrop"] = assigns[0]["LowScoresToDrop"];
                newrw["RecentScores"] = assigns[0]["RecentScores"];
                newrw["DecayingAverage"] = assigns[0]["DecayingAverage"];

                _assignment_points.Rows.Add(newrw);
            }

            // Merge appends this student's assignment rows and, on the first pass, adds the
            // assignment columns to assignments_points.
            assignments_points.Merge(_assignment_points);

            #endregion
        }

        #endregion

        // Grade values map each numeric grade to its display name. The letter comes from the first
        // row whose GradeNumber equals the student's calculated Grade.
        DataTable grade_values = Gradebook.LoadGradeValues();

        #region Loop through grade using gradenumber to get letter grade

        for (int r = 0; r < grade_calc.Rows.Count; r++)
        {
            int grade_number = Convert.ToInt32(grade_calc.Rows[r]["Grade"]);
            string grade_letter = grade_values.Select("GradeNumber = " + grade_number)[0]["GradeName"].ToString();
            grade_calc.Rows[r]["GradeLetter"] = grade_letter;
        }

        #endregion

        #region Set MissingScoresDisplay

        // Two counts are kept per student. missing_score_count counts BlankScore rows (scores not
        // entered), and missing_scores_count counts MissingScore rows, across both assignments and
        // categories. Two blank rows and no missing ones give "* Some scores are not entered".
        for (int r = 0; r < grade_calc.Rows.Count; r++)
        {
            long student_id = Convert.ToInt64(grade_calc.Rows[r]["StuRefNum"]);
            int missing_score_count = assignments_points.Select("CourseNumber = " + course_number + " AND SectionID = " + course_section_id + " AND GradeTermCode = " + grade_term_code + " AND StuRefNum = " + student_id + " AND BlankScore = 'True'").Length;
            int missing_scores_count = assignments_points.Select("CourseNumber = " + course_number + " AND SectionID = " + course_section_id + " AND GradeTermCode = " + grade_term_code + " AND StuRefNum = " + student_id + " AND MissingScore = 'True'").Length;

            missing_score_count += categories_points.Select("CourseNumber = " + course_number + " AND SectionID = " + course_section_id + " AND GradeTermCode = " + grade_term_code + " AND StuRefNum = " + student_id + " AND BlankScore = 'True'").Length;
            missing_scores_count += categories_points.Select("CourseNumber = " + course_number + " AND SectionID = " + course_section_id + " AND GradeTermCode = " + grade_term_code + " AND StuRefNum = " + student_id + " AND MissingScore = 'True'").Length;

            string display = "";
            if (missing_scores_count > 0 && missing_score_count > 0)
                display = "* Some missing scores and some scores not entered";
            else if (missing_scores_count > 0)
                display = "* Some scores are missing";
            else if (missing_score_count > 0)
                display = "* Some scores are not entered";
            else
                display = "";
            grade_calc.Rows[r]["MissingScoresDisplay"] = display;

            // Clients set to hide the message get an empty MissingScoresDisplay whatever the
            // counts are.
            if (Lic_Specs.IsHideMissingAScoreMessageClient())
                grade_calc.Rows[r]["MissingScoresDisplay"] = "";
        }

        #endregion

        #region Data Set Setup

        // The order in which tables are added fixes their indexes, and the relations below address
        // tables by index: 0 grades, 1 categories, 2 assignments, 3 standards, 4 standalone
        // benchmarks, 5 their assessments, 6 assignment benchmarks, 7 assignment assessments.
        DataSet dataset = new DataSet();

        dataset.Tables.Add(grade_calc);
        dataset.Tables.Add(categories_points);
        dataset.Tables.Add(assignments_points);
        dataset.Tables.Add(main_standard_datatable);
        dataset.Tables.Add(main_benchmark_datatable);
        dataset.Tables.Add(main_benchmark_assessment_datatable);
        dataset.Tables.Add(main_assignment_benchmark_datatable);
        dataset.Tables.Add(main_assignment_assessment_datatable);

        #region Dataset Relations

        // With no grade rows, nothing was merged into categories_points or assignments_points, so
        // they have no columns and the column lookups would return null. The relations are
        // therefore built only when there is at least one student.
        if (grade_calc.Rows.Count > 0)
        {
            #region Students -> Categories

            // Students link to categories on course, section, term and student. The parent side
            // uses CourseSectionID while the child uses SectionID. Relations are added with
            // constraints, so parent key combinations must be unique and each child key must match
            // a parent, or Add throws.
            DataColumn[] parentcol1 = new DataColumn[4];
            parentcol1[0] = dataset.Tables[0].Columns["CourseNumber"];
            parentcol1[1] = dataset.Tables[0].Columns["CourseSectionID"];
            parentcol1[2] = dataset.Tables[0].Columns["GradeTermCode"];
            parentcol1[3] = dataset.Tables[0].Columns["StuRefNum"];

            DataColumn[] childcol1 = new DataColumn[4];
            childcol1[0] = dataset.Tables[1].Columns["CourseNumber"];
            childcol1[1] = dataset.Tables[1].Columns["SectionID"];
            childcol1[2] = dataset.Tables[1].Columns["GradeTermCode"];
            childcol1[3] = dataset.Tables[1].Columns["StuRefNum"];

            DataRelation Relation1 = new DataRelation("CourseSectionGradeTermStuRefNum1", parentcol1, childcol1);
            dataset.Relations.Add(Relation1);

            #endregion

            #region Categories -> Assignments

            // Categories link to their assignments on the same four keys plus CategoryID, so an
            // assignment shows only under its own category for the same student.
            DataColumn[] parentcol2 = new DataColumn[5];
            parentcol2[0] = dataset.Tables[1].Columns["CourseNumber"];
            parentcol2[1] = dataset.Tables[1].Columns["SectionID"];
            parentcol2[2] = dataset.Tables[1].Columns["GradeTermCode"];
            parentcol2[3] = dataset.Tables[1].Columns["StuRefNum"];
            parentcol2[4] = dataset.Tables[1].Columns["CategoryID"];

            DataColumn[] childcol2 = new DataColumn[5];
            childcol2[0] = dataset.Tables[2].Columns["CourseNumber"];
            childcol2[1] = dataset.Tables[2].Columns["SectionID"];
            childcol2[2] = dataset.Tables[2].Columns["GradeTermCode"];
            childcol2[3] = dataset.Tables[2].Columns["StuRefNum"];
            childcol2[4] = dataset.Tables[2].Columns["CategoryID"];

            DataRelation Relation2 = new DataRelation("StuRefNumCategoryID", parentcol2, childcol2);
            dataset.Relations.Add(Relation2);

            #endregion

            #region Students -> Benchmarks/Assessments

            // Students link directly to the assignment-linked assessments (table 7) on course,
            // section, term and student.
            DataColumn[] parentcol3 = new DataColumn[4];
            parentcol3[0] = dataset.Tables[0].Columns["CourseNumber"];
            parentcol3[1] = dataset.Tables[0].Columns["CourseSectionID"];
            parentcol3[2] = dataset.Tables[0].Columns["GradeTermCode"];
            parentcol3[3] = dataset.Tables[0].Columns["StuRefNum"];

            DataColumn[] childcol3 = new DataColumn[4];
            childcol3[0] = dataset.Tables[7].Columns["CourseNumber"];
            childcol3[1] = dataset.Tables[7].Columns["SectionID"];
            childcol3[2] = dataset.Tables[7].Columns["GradeTermCode"];
            childcol3[3] = dataset.Tables[7].Columns["StuRefNum"];

            DataRelation Relation3 = new DataRelation("StudentsBenchmarkResultsAssignments", parentcol3, childcol3);
            dataset.Relations.Add(Relation3);

            #endregion

            #region Assignments -> Benchmarks

            // Assignments link to the benchmarks tied to them through StuRefNum, course, section,
            // term, CategoryID and AssignmentID. Those ID columns were retyped to Int32 earlier,
            // and the relation requires matching parent and child column types.
            DataColumn[] parentcol4 = new DataColumn[6];
            parentcol4[0] = dataset.Tables[2].Columns["StuRefNum"];
            parentcol4[1] = dataset.Tables[2].Columns["CourseNumber"];
            parentcol4[2] = dataset.Tables[2].Columns["SectionID"];
            parentcol4[3] = dataset.Tables[2].Columns["GradeTermCode"];
            parentcol4[4] = dataset.Tables[2].Columns["CategoryID"];
            parentcol4[5] = dataset.Tables[2].Columns["AssignmentID"];

            DataColumn[] childcol4 = new DataColumn[6];
            childcol4[0] = dataset.Tables[6].Columns["StuRefNum"];
            childcol4[1] = dataset.Tables[6].Columns["CourseNumber"];
            childcol4[2] = dataset.Tables[6].Columns["SectionID"];
            childcol4[3] = dataset.Tables[6].Columns["GradeTermCode"];
            childcol4[4] = dataset.Tables[6].Columns["CategoryID"];
            childcol4[5] = dataset.Tables[6].Columns["AssignmentID"];

            DataRelation Relation4 = new DataRelation("AssignmentsStandardsBenchmarks", parentcol4, childcol4);
            dataset.Relations.Add(Relation4);

            #endregion

            #region Benchmarks -> Assessments

            // Assignment benchmarks link to their assessments on eight keys: student, course,
            // section, subject area, standard, benchmark, category and assignment. Unlike the
            // other assignment relations, these keys leave out the grade term.
            DataColumn[] parentcol5 = new DataColumn[8];
            parentcol5[0] = dataset.Tables[6].Columns["StuRefNum"];
            parentcol5[1] = dataset.Tables[6].Columns["CourseNumber"];
            parentcol5[2] = dataset.Tables[6].Columns["SectionID"];
            parentcol5[3] = dataset.Tables[6].Columns["SubjectAreaID"];
            parentcol5[4] = dataset.Tables[6].Columns["StandardID"];
            parentcol5[5] = dataset.Tables[6].Columns["BenchmarkID"];
            parentcol5[6] = dataset.Tables[6].Columns["CategoryID"];
            parentcol5[7] = dataset.Tables[6].Columns["AssignmentID"];

            DataColumn[] childcol5 = new DataColumn[8];
            childcol5[0] = dataset.Tables[7].Columns["StuRefNum"];
            childcol5[1] = dataset.Tables[7].Columns["CourseNumber"];
            childcol5[2] = dataset.Tables[7].Columns["SectionID"];
            childcol5[3] = dataset.Tables[7].Columns["SubjectAreaID"];
            childcol5[4] = dataset.Tables[7].Columns["StandardID"];
            childcol5[5] = dataset.Tables[7].Columns["BenchmarkID"];
            childcol5[6] = dataset.Tables[7].Columns["CategoryID"];
            childcol5[7] = dataset.Tables[7].Columns["AssignmentID"];

            DataRelation relation5 = new DataRelation("AssignmentsBenchmarksResults", parentcol5, childcol5);
            dataset.Relations.Add(relation5);

            #endregion

            #region Students -> Standards

            // Students link to standards on course, section and student only. The standards query
            // was already limited to this term.
            DataColumn[] parentcol6 = new DataColumn[3];
            parentcol6[0] = dataset.Tables[0].Columns["CourseNumber"];
            parentcol6[1] = dataset.Tables[0].Columns["CourseSectionID"];
            parentcol6[2] = dataset.Tables[0].Columns["StuRefNum"];

            DataColumn[] childcol6 = new DataColumn[3];
            childcol6[0] = dataset.Tables[3].Columns["CourseNumber"];
            childcol6[1] = dataset.Tables[3].Columns["SectionID"];
            childcol6[2] = dataset.Tables[3].Columns["StuRefNum"];

            DataRelation Relation6 = new DataRelation("StudentsStandards", parentcol6, childcol6);
            dataset.Relations.Add(Relation6);

            #endregion

            #region Standards -> Benchmarks

            // Standards link to standalone benchmarks through student, subject area and standard.
            DataColumn[] parentcol7 = new DataColumn[3];
            parentcol7[0] = dataset.Tables[3].Columns["StuRefNum"];
            parentcol7[1] = dataset.Tables[3].Columns["SubjectAreaID"];
            parentcol7[2] = dataset.Tables[3].Columns["StandardID"];

            DataColumn[] childcol7 = new DataColumn[3];
            childcol7[0] = dataset.Tables[4].Columns["StuRefNum"];
            childcol7[1] = dataset.Tables[4].Columns["SubjectAreaID"];
            childcol7[2] = dataset.Tables[4].Columns["StandardID"];

            DataRelation Relation7 = new DataRelation("StandardsBenchmarks", parentcol7, childcol7);
            dataset.Relations.Add(Relation7);

            #endregion

            #region Benchmarks -> Results

            // Standalone benchmarks link to their assessments through student, subject area,
            // standard and benchmark.
            DataColumn[] parentcol8 = new DataColumn[4];
            parentcol8[0] = dataset.Tables[4].Columns["StuRefNum"];
            parentcol8[1] = dataset.Tables[4].Columns["SubjectAreaID"];
            parentcol8[2] = dataset.Tables[4].Columns["StandardID"];
            parentcol8[3] = dataset.Tables[4].Columns["BenchmarkID"];

            DataColumn[] childcol8 = new DataColumn[4];
            childcol8[0] = dataset.Tables[5].Columns["StuRefNum"];
            childcol8[1] = dataset.Tables[5].Columns["SubjectAreaID"];
            childcol8[2] = dataset.Tables[5].Columns["StandardID"];
            childcol8[3] = dataset.Tables[5].Columns["BenchmarkID"];

            DataRelation Relation8 = new DataRelation("BenchmarksResults", parentcol8, childcol8);
            dataset.Relations.Add(Relation8);

            #endregion
        }

        #endregion

        #endregion

        #endregion

        #region Render Datatable to HTML

        // The repeater binds to the student table. Its nested templates can follow the relations
        // above, and its rendered output is what gets stored.
        rpt_students_publish.DataSource = dataset.Tables[0].DefaultView;
        rpt_students_publish.DataBind();

        StringBuilder sb = new StringBuilder();
        // RenderControl writes the repeater's HTML into the StringBuilder instead of the response,
        // giving the whole report as one string.
        HtmlTextWriter output__html = new HtmlTextWriter(new StringWriter(sb));
        rpt_students_publish.RenderControl(output__html);
        string wholeReport = sb.ToString();

        #endregion

        #region Parse Students

        // Each student record is bracketed by these marker divs. The start marker has no closing
        // '>', so after the split each chunk begins with the rest of that div's attribute list,
        // which the regex below reads. RemoveEmptyEntries drops empty pieces between adjacent
        // markers.
        string start_html_text = "<div id=\"div_start_record\"";
        string end_html_text = "<div id=\"div_end_record\" style=\"display:none\"></div>";

        string[] render_divs = wholeReport.Split(new string[] { start_html_text, end_html_text }, StringSplitOptions.RemoveEmptyEntries);

        int scores_published_count = 0;

        // Earlier published rows are removed for this teacher, course, section and term as a
        // whole, without a student filter, before the new rows are inserted.
        DataAccess.RunNonQueryTransaction("DELETE FROM " + gradebook_progress_reports_publish_table + " WHERE TeacherNumber = " + teacher_number + " AND CourseNumber = " + course_number + " AND CourseSectionID = " + course_section_id + " AND GradeTermCode = " + grade_term_code + ";");

        for (int r = 0; r < render_divs.Length; r++)
        {
            string render_div = render_divs[r].ToString();

            // The attributes must appear in exactly this order, single-quoted and separated by
            // single spaces, for a match. A chunk that does not match yields empty groups, and the
            // key check below skips it.
            string pattern = "CourseNumber='(?<CourseNumber>[0-9]+)' CourseSectionID='(?<CourseSectionID>[0-9]+)' GradeTermCode='(?<GradeTermCode>[0-9]+)' StuRefNum='(?<StuRefNum>[0-9]+)' PresentGrade='(?<PresentGrade>[^']*)' PresentPercentage='(?<PresentPercentage>[^']*)' TotalPoints='(?<TotalPoints>[^']*)' MissingScoresDisplay='(?<MissingScoresDisplay>[^']*)'";
            Regex objPattern = new Regex(pattern, RegexOptions.IgnoreCase);
            Match objMatch = objPattern.Match(render_div);
            string courseNumber = "";
            string courseSectionID = "";
            string gradeTermCode = "";
            string stuRefNum = "";
            string presentGrade = "";
            string presentPercentage = "";
            string totalPoints = "";
            string missingScoresDisplay = "";

            courseNumber = objMatch.Groups["CourseNumber"].ToString();
            courseSectionID = objMatch.Groups["CourseSectionID"].ToString();
            gradeTermCode = objMatch.Groups["GradeTermCode"].ToString();
            stuRefNum = objMatch.Groups["StuRefNum"].ToString();
            presentGrade = objMatch.Groups["PresentGrade"].ToString();
            presentPercentage = objMatch.Groups["PresentPercentage"].ToString();
            totalPoints = objMatch.Groups["TotalPoints"].ToString();
            missingScoresDisplay = objMatch.Groups["MissingScoresDisplay"].ToString();

            // An empty value is stored as SQL NULL. Otherwise the value is escaped and quoted.
            if (totalPoints == "")
                totalPoints = "NULL";
            else
                totalPoints = "'" + MySqlHelper.EscapeString(totalPoints) + "'";

            if (missingScoresDisplay == "")
                missingScoresDisplay = "NULL";
            else
                missingScoresDisplay = "'" + MySqlHelper.EscapeString(missingScoresDisplay) + "'";

            #region Publish

            // Only chunks carrying all four numeric keys are published. Text outside a record
            // produces no row and is not counted.
            if (courseNumber != "" && courseSectionID != "" && gradeTermCode != "" && stuRefNum != "")
            {
                int int_courseNumber = Convert.ToInt32(courseNumber);
                int int_courseSectionID = Convert.ToInt32(courseSectionID);
                int int_gradeTermCode = Convert.ToInt32(gradeTermCode);
                long int_stuRefNum = Convert.ToInt64(stuRefNum);

                #region Percentage

                // For percentage grading the trailing '%' is removed before parsing, so "87.500%"
                // gives 87.5. Scale-based values are parsed as they are. A value of one character
                // or less stays 0.
                int presentPercentage_length = presentPercentage.Length;
                double double_presentPercentage = 0;
                if (presentPercentage_length > 1)
                {
                    if (is_grade_scale_based)
                        double_presentPercentage = Convert.ToDouble(presentPercentage);
                    else
                    {
                        presentPercentage = presentPercentage.Substring(0, presentPercentage_length - 1);
                        double_presentPercentage = Convert.ToDouble(presentPercentage);
                    }
                }

                #endregion

                #region Remove ID= tags from completed rendered div

                // The pattern removes the first id="..." attribute from each matched tag. `<span
                // id="lbl" class="x">` becomes `<span class="x">`, and `<div id="a">` becomes
                // `<div>`. The start marker's id is not in the chunk, because the split removed
                // it.
                Regex regex = new Regex(string.Format(@"(?<=<)([^/>]+)(\s{0}=['""][^'""]+?['""])([^/>]*)(?=/?>|\s)", "id"), RegexOptions.IgnoreCase);
                render_div = regex.Replace(render_div, match => match.Groups[1].Value + match.Groups[3].Value);

                // The start marker is put back in front and the end marker appended, so the stored
                // record keeps both markers.
                string div_combined = start_html_text + " " + render_div + end_html_text;

                // Apostrophes are turned into the "&#39" entity text before SQL escaping, so the
                // stored HTML holds no single quotes.
                div_combined = div_combined.Replace("'", "&#39");

                // The HTML is escaped for MySQL before it goes inside the quoted literal, or
                // inside the COMPRESS call below.
                string div_combined_sql = MySqlHelper.EscapeString(div_combined);

                // When compression is enabled, MySQL's COMPRESS stores the HTML compressed.
                // Otherwise the escaped text is stored as a plain string literal.
                string compress = "";
                if (SqlGenericFunctions.IsCompressionEnabled())
                    compress = "COMPRESS('" + div_combined_sql + "')";
                else
                    compress = "'" + div_combined_sql + "'";

                #endregion

                // Numeric keys are inserted unquoted. PresentGrade and the HTML are escaped. The
                // percentage is concatenated through double-to-string conversion, and UpdateDate
                // is set by MySQL's Now().
                DataAccess.RunNonQueryTransaction("INSERT INTO " + gradebook_progress_reports_publish_table + " (DefaultTermCode, TeacherNumber, CourseNumber, CourseSectionID, GradeTermCode, PublishDate, PresentGrade, PresentPercentage, TotalPoints, MissingScores, StuRefNum, reportHTML, UpdateDate) VALUES (" + default_term_code + ", " + teacher_number + ", " + int_courseNumber + ", " + int_courseSectionID + ", " + int_gradeTermCode + ", '" + publish_date_sql + "', '" + MySqlHelper.EscapeString(presentGrade) + "', " + double_presentPercentage + ", " + totalPoints + ", " + missingScoresDisplay + ", " + int_stuRefNum + ", " + compress + ", Now());");
                // The count covers inserted rows only, not the chunks that were skipped.
                scores_published_count = scores_published_count + 1;
            }
            #endregion
        }

        // The label uses the singular only for exactly one row: 1 gives "1 record published.",
        // while 0 or 3 gives "0 records published." or "3 records published.".
        ph_publish_info.Visible = true;
        lbl_success_assignments.Visible = true;
        if (scores_published_count == 1)
            lbl_success_assignments.Text = scores_published_count.ToString() + " record published.";
        else
            lbl_success_assignments.Text = scores_published_count.ToString() + " records published.";

        #endregion
    }
}
