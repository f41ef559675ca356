/*
 * Copies competency structure from the class chosen in ddl_course_grade into every class selected
 * in lbox_courses_copy, and can also copy student results. A click first reads each checked row of
 * gv_assessment_copy into in-memory DataTables and filters the source class's assessments,
 * benchmark results and assessment results down to those rows. For each target class it then
 * inserts any standards missing by name, creating gradebook categories where needed. Next it
 * inserts benchmarks missing by benchmark and standard name, with their assessments and, only when
 * the target's course number equals the source's, student results for students enrolled in the
 * target. If any row asked for results, result definitions go to targets that have none, and each
 * target's category assignment weights are recomputed before the page resets and reloads.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using GalmeNia;
using AldaTor;
using MySql.Data.MySqlClient;

public partial class Competency_Define_Competency_Areas : System.Web.UI.Page 
{
    #region Event Handlers

    /// <summary>
    /// Runs the whole copy in one request, with no surrounding transaction. Each target class is
    /// handled in turn. Statements that run before an exception stay in the database, so a failure
    /// part way leaves earlier targets, and earlier benchmarks of the current target, already
    /// copied.
    /// </summary>
    protected void btn_save_copy_Click(object sender, EventArgs e)
    {
        // The selected value encodes the source class; ObtainTeacherCourseIDs yields course
        // number, section and grade term as strings through its out parameters. Those strings are
        // concatenated straight into SQL and DataTable filters below, so they must hold plain
        // integers.
        string course_section_teacher = ddl_course_grade.SelectedValue;
        string course_num = "";
        string section_id = "";
        string grade_term_code = "";
        ObtainTeacherCourseIDs(course_section_teacher, out course_num, out section_id, out grade_term_code);
        // Convert.ToInt32 throws if course_num or section_id is not numeric. The resulting teacher
        // number filters the source benchmark results and is stored on each dt_standards row.
        int teacher_num = Gradebook.GetCourseSectionTeacherNumber(Convert.ToInt32(course_num), Convert.ToInt32(section_id));

        // Each base table name is resolved once through GetYearAndBuildingNumTablename, and the
        // returned names are concatenated into every query in this method. Source and target
        // classes therefore always read and write the same set of physical tables.
        string standardsTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_standards");
        string benchmarksTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_benchmarks");
        string benchmarkResultsTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_benchmarkresults");
        string assessmentsTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_assessments");
        string assessmentResultsTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_assessmentresults");
        string resultDefsTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_resultdefs");
        string courseSectionsTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string studentTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
        string categoriesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");
        string assignmentsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");
        string termDatesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_TermDates");
        string sbBenchmarkInstancesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkInstances");

        //term dates
        DataTable dt_term_dates = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT TermCode, DATE_FORMAT(EndDate, '%m/%d/%Y') AS EndOfTermDate FROM " + termDatesTable + " WHERE EndDate IS NOT NULL;");

        //set up datatable structures for copying data - once it is loaded into these datatables we'll iterate through
        //these and copy to the selected classes
        DataTable dt_standards = new DataTable();
        // dt_standards gets one row per checked grid row: standard rows have an empty BenchmarkID,
        // and benchmark rows carry their benchmark settings and the _SB reference columns. Int32
        // columns are later filled with label text, so the DataRow must convert that text. A label
        // with non-numeric or empty text in an Int32 column makes the assignment throw.
        DataColumn column;
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int32");
        column.ColumnName = "CourseNumber";
        dt_standards.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int32");
        column.ColumnName = "SectionID";
        dt_standards.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int32");
        column.ColumnName = "TeacherNumber";
        dt_standards.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int32");
        column.ColumnName = "GradeTermCode";
        dt_standards.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "SubjectAreaID";
        dt_standards.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "StandardID";
        dt_standards.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "StandardName";
        dt_standards.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int32");
        column.ColumnName = "AssessmentAreaType";
        dt_standards.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "StandardCategoryID";
        dt_standards.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "BenchmarkGroupID";
        dt_standards.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "BenchmarkID";
        dt_standards.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "BenchmarkName";
        dt_standards.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int32");
        column.ColumnName = "AssessmentCount";
        dt_standards.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "CategoryID";
        dt_standards.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "AssignmentID";
        dt_standards.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int32");
        column.ColumnName = "AssessmentCalculationType";
        dt_standards.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int32");
        column.ColumnName = "CalculateOption";
        dt_standards.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int32");
        column.ColumnName = "HighScoresToUse";
        dt_standards.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int32");
        column.ColumnName = "RecentScores";
        dt_standards.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int32");
        column.ColumnName = "DecayingAverage";
        dt_standards.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int32");
        column.ColumnName = "ProficiencyTargetNumber";
        dt_standards.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "SubjectAreaID_SB";
        dt_standards.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "StandardID_SB";
        dt_standards.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "BenchmarkGroupID_SB";
        dt_standards.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "BenchmarkID_SB";
        dt_standards.Columns.Add(column);

        //benchmark results
        DataTable dt_benchmark_results = LoadBenchmarkResults(course_section_teacher);
        // The source class's benchmark results are loaded whole. Then only the rows of grid lines
        // with cb_selected_results checked are copied into this table, with the row's standard and
        // benchmark names attached. Later these names are matched against the target class's
        // structure.
        DataTable dt_benchmark_results_copy = new DataTable();
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int32");
        column.ColumnName = "CourseNumber";
        dt_benchmark_results_copy.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int32");
        column.ColumnName = "SectionID";
        dt_benchmark_results_copy.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int32");
        column.ColumnName = "TeacherNumber";
        dt_benchmark_results_copy.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int32");
        column.ColumnName = "GradeTermCode";
        dt_benchmark_results_copy.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "SubjectAreaID";
        dt_benchmark_results_copy.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "StandardID";
        dt_benchmark_results_copy.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "StandardName";
        dt_benchmark_results_copy.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "BenchmarkGroupID";
        dt_benchmark_results_copy.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "BenchmarkID";
        dt_benchmark_results_copy.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "BenchmarkName";
        dt_benchmark_results_copy.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "AssessmentID";
        dt_benchmark_results_copy.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "ResultID";
        dt_benchmark_results_copy.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int64");
        column.ColumnName = "StuRefNum";
        dt_benchmark_results_copy.Columns.Add(column);

        //assessments
        DataTable dt_assessments = LoadAssessments(course_section_teacher);
        // Holds the source assessments for every checked benchmark row. This happens whichever
        // checkbox is ticked, so assessments always follow a copied benchmark. Each row keeps the
        // benchmark name, because the per-target step matches assessments by that name.
        DataTable dt_assessments_copy = new DataTable();
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int32");
        column.ColumnName = "CourseNumber";
        dt_assessments_copy.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int32");
        column.ColumnName = "SectionID";
        dt_assessments_copy.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int32");
        column.ColumnName = "GradeTermCode";
        dt_assessments_copy.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "SubjectAreaID";
        dt_assessments_copy.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "StandardID";
        dt_assessments_copy.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "BenchmarkGroupID";
        dt_assessments_copy.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "BenchmarkID";
        dt_assessments_copy.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "BenchmarkName";
        dt_assessments_copy.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int32");
        column.ColumnName = "AssessmentID";
        dt_assessments_copy.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "Name";
        dt_assessments_copy.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "AssessmentDesc";
        dt_assessments_copy.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "AssessmentDate";
        dt_assessments_copy.Columns.Add(column);

        //assessment results
        DataTable dt_assessment_results = LoadAssessmentResults(course_section_teacher);
        // Holds per-student calculated results, with their lock flag, for benchmark rows whose
        // results were requested. StuRefNum is Int64 to match the conversion done when rows are
        // copied in.
        DataTable dt_assessment_results_copy = new DataTable();
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int32");
        column.ColumnName = "CourseNumber";
        dt_assessment_results_copy.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int32");
        column.ColumnName = "SectionID";
        dt_assessment_results_copy.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int32");
        column.ColumnName = "GradeTermCode";
        dt_assessment_results_copy.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "SubjectAreaID";
        dt_assessment_results_copy.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "StandardID";
        dt_assessment_results_copy.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "StandardName";
        dt_assessment_results_copy.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "BenchmarkGroupID";
        dt_assessment_results_copy.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "BenchmarkID";
        dt_assessment_results_copy.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "BenchmarkName";
        dt_assessment_results_copy.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int64");
        column.ColumnName = "StuRefNum";
        dt_assessment_results_copy.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "CalculatedResultID";
        dt_assessment_results_copy.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Boolean");
        column.ColumnName = "IsLockedResult";
        dt_assessment_results_copy.Columns.Add(column);

        // Becomes true once any row has cb_selected_results checked. After that, result
        // definitions are copied to every target class that has none, whatever benchmark the row
        // belonged to.
        bool lockedResultsFound = false;
        DataTable dt_resultdefs;
        string benchmark_sql, benchmark_result_sql, assessment_sql, assessment_result_sql;
        CheckBox cb;

        // First pass: it only reads the grid and in-memory tables and writes nothing to the
        // database. All selections are gathered before any target class is touched.
        for (int i = 0; i < gv_assessment_copy.Rows.Count; i++)
        {
            // Each grid row has two checkboxes: cb_selected copies structure only, and
            // cb_selected_results also copies student results. The FindControl casts assume both
            // controls exist in every row.
            CheckBox cb_selected_copy = (CheckBox) gv_assessment_copy.Rows[i].FindControl("cb_selected");
            cb = (CheckBox) gv_assessment_copy.Rows[i].FindControl("cb_selected_results");

            // A row with only cb_selected_results checked is still copied as structure, because
            // results cannot be copied without their benchmark.
            if (cb_selected_copy.Checked == true || cb.Checked == true)
            {
                // The ID labels pass through StringCleaner because they are placed inside quoted
                // literals in the Select filters below. Name and settings labels are stored as
                // read.
                string subject_area_id = Common_thread_safe.StringCleaner(((Label)gv_assessment_copy.Rows[i].FindControl("lbl_subject_area_id")).Text);
                string standard_id = Common_thread_safe.StringCleaner(((Label) gv_assessment_copy.Rows[i].FindControl("lbl_standard_id")).Text);
                string standard_name = ((Label)gv_assessment_copy.Rows[i].FindControl("lbl_standard_name")).Text;
                // The StandardName column takes lbl_standard_name_copy's text. It is the name that
                // target standards are looked up and created by.
                string standard_name_copy = ((Label)gv_assessment_copy.Rows[i].FindControl("lbl_standard_name_copy")).Text;
                string standard_category_id = ((Label)gv_assessment_copy.Rows[i].FindControl("lbl_standard_category_id")).Text;
                string assessment_area_type = ((Label)gv_assessment_copy.Rows[i].FindControl("lbl_assessment_area_type")).Text;
                string benchmark_group_id = Common_thread_safe.StringCleaner(((Label)gv_assessment_copy.Rows[i].FindControl("lbl_benchmark_group_id")).Text);
                string benchmark_id = Common_thread_safe.StringCleaner(((Label)gv_assessment_copy.Rows[i].FindControl("lbl_benchmark_id")).Text);
                string benchmark_name = ((Label)gv_assessment_copy.Rows[i].FindControl("lbl_benchmark_name")).Text;
                string assessment_count = ((Label)gv_assessment_copy.Rows[i].FindControl("lbl_assessment_count")).Text;
                string category_id = ((Label)gv_assessment_copy.Rows[i].FindControl("lbl_category_id")).Text;
                string assignment_id = ((Label)gv_assessment_copy.Rows[i].FindControl("lbl_assignment_id")).Text;
                string assessment_calculation_type = ((Label)gv_assessment_copy.Rows[i].FindControl("lbl_assessment_calculation_type")).Text;
                string calculate_option = ((Label)gv_assessment_copy.Rows[i].FindControl("lbl_calculate_option")).Text;
                string high_scores_to_use = ((Label)gv_assessment_copy.Rows[i].FindControl("lbl_high_scores_to_use")).Text;
                string recent_scores = ((Label)gv_assessment_copy.Rows[i].FindControl("lbl_recent_scores")).Text;
                string decaying_average = ((Label)gv_assessment_copy.Rows[i].FindControl("lbl_decaying_average")).Text;
                string proficiency_target_number = ((Label)gv_assessment_copy.Rows[i].FindControl("lbl_proficiency_target_number")).Text;
                string subject_area_id_sb = ((Label)gv_assessment_copy.Rows[i].FindControl("lbl_subject_area_id_sb")).Text;
                string standard_id_sb = ((Label)gv_assessment_copy.Rows[i].FindControl("lbl_standard_id_sb")).Text;
                string benchmark_group_id_sb = ((Label)gv_assessment_copy.Rows[i].FindControl("lbl_benchmark_group_id_sb")).Text;
                string benchmark_id_sb = ((Label)gv_assessment_copy.Rows[i].FindControl("lbl_benchmark_id_sb")).Text;

                // dt_standards is filled for every selected row, standard or benchmark. The
                // per-target loop later splits it back into the two kinds by testing BenchmarkID
                // against an empty string.
                DataRow dr = dt_standards.NewRow();

                dr["CourseNumber"] = course_num;
                dr["SectionID"] = section_id;
                dr["TeacherNumber"] = teacher_num;
                dr["GradeTermCode"] = grade_term_code;
                dr["SubjectAreaID"] = subject_area_id;
                dr["StandardID"] = standard_id;
                dr["StandardName"] = standard_name_copy;
                dr["StandardCategoryID"] = standard_category_id;
                dr["AssessmentAreaType"] = assessment_area_type;
                dr["BenchmarkGroupID"] = benchmark_group_id;
                dr["BenchmarkID"] = benchmark_id;
                dr["BenchmarkName"] = benchmark_name;
                dr["AssessmentCount"] = assessment_count;
                dr["CategoryID"] = category_id;
                dr["AssignmentID"] = assignment_id;
                dr["AssessmentCalculationType"] = assessment_calculation_type;
                dr["CalculateOption"] = calculate_option;
                dr["HighScoresToUse"] = high_scores_to_use;
                dr["RecentScores"] = recent_scores;
                dr["DecayingAverage"] = decaying_average;
                dr["ProficiencyTargetNumber"] = proficiency_target_number;
                dr["SubjectAreaID_SB"] = subject_area_id_sb;
                dr["StandardID_SB"] = standard_id_sb;
                dr["BenchmarkGroupID_SB"] = benchmark_group_id_sb;
                dr["BenchmarkID_SB"] = benchmark_id_sb;

                dt_standards.Rows.Add(dr);

                // Only benchmark rows, where both group and benchmark IDs are present, collect
                // assessments. Standard rows have no assessments of their own.
                if (benchmark_group_id != "" && benchmark_id != "")
                {
                    // String IDs are quoted in the filter and numeric class keys are not. With
                    // course 101, section 2 and term 3, for example, the filter begins
                    // "CourseNumber = 101 AND SectionID = 2 AND GradeTermCode = 3".
                    DataRow[] dr_assessments = dt_assessments.Select("CourseNumber = " + course_num + " AND SectionID = " + section_id + " AND GradeTermCode = " + grade_term_code + " AND SubjectAreaID = '" + subject_area_id + "' AND StandardID = '" + standard_id + "' AND BenchmarkGroupID = '" + benchmark_group_id + "' AND BenchmarkID = '" + benchmark_id + "'");

                    foreach (DataRow the_assessment in dr_assessments)
                    {
                        // Only the ID, name and description are carried over from each source
                        // assessment; the class keys and benchmark fields come from the grid row.
                        DataRow drr = dt_assessments_copy.NewRow();

                        drr["CourseNumber"] = course_num;
                        drr["SectionID"] = section_id;
                        drr["GradeTermCode"] = grade_term_code;
                        drr["SubjectAreaID"] = subject_area_id;
                        drr["StandardID"] = standard_id;
                        drr["BenchmarkGroupID"] = benchmark_group_id;
                        drr["BenchmarkID"] = benchmark_id;
                        drr["BenchmarkName"] = benchmark_name.ToString();
                        int assessment_number = Convert.ToInt32(the_assessment["AssessmentID"]);
                        string assessment_name = the_assessment["Name"].ToString();
                        string assessment_desc = the_assessment["AssessmentDesc"].ToString();
                        drr["AssessmentID"] = assessment_number;
                        drr["Name"] = assessment_name;
                        drr["AssessmentDesc"] = assessment_desc;
                        dt_assessments_copy.Rows.Add(drr);
                    }
                }

                // Result copying is opt-in per row. A row checked only with cb_selected leaves
                // both result tables without rows for its benchmark.
                if (cb.Checked == true)
                {
                    lockedResultsFound = true;

                    // Unlike the assessment filters, this one also requires the source teacher
                    // number, so only the selected teacher's benchmark results are gathered.
                    DataRow[] dr_benchmark_results = dt_benchmark_results.Select("CourseNumber = " + course_num + " AND SectionID = " + section_id + " AND TeacherNumber = " + teacher_num.ToString() + " AND GradeTermCode = " + grade_term_code + " AND SubjectAreaID = '" + subject_area_id + "' AND StandardID = '" + standard_id + "' AND BenchmarkGroupID = '" + benchmark_group_id + "' AND BenchmarkID = '" + benchmark_id + "'");

                    foreach (DataRow the_benchmark_result in dr_benchmark_results)
                    {
                        DataRow drr = dt_benchmark_results_copy.NewRow();

                        drr["CourseNumber"] = course_num;
                        drr["SectionID"] = section_id;
                        drr["TeacherNumber"] = teacher_num;
                        drr["GradeTermCode"] = grade_term_code;
                        drr["SubjectAreaID"] = subject_area_id;
                        drr["StandardID"] = standard_id;
                        drr["StandardName"] = standard_name_copy;
                        drr["BenchmarkGroupID"] = benchmark_group_id;
                        drr["BenchmarkID"] = benchmark_id;
                        drr["BenchmarkName"] = benchmark_name;
                        string assessment_id = the_benchmark_result["AssessmentID"].ToString();
                        string result_id = the_benchmark_result["ResultID"].ToString();
                        // Convert.ToInt64 throws on a DBNull StuRefNum, so every loaded benchmark
                        // result row must carry a student reference.
                        long stu_ref_num = Convert.ToInt64(the_benchmark_result["StuRefNum"]);
                        drr["AssessmentID"] = assessment_id;
                        drr["ResultID"] = result_id;
                        drr["StuRefNum"] = stu_ref_num;
                        dt_benchmark_results_copy.Rows.Add(drr);
                    }

                    // Assessment results are filtered on the same keys, apart from teacher number.
                    // Each result keeps its CalculatedResultID and lock flag for reinsertion.
                    DataRow[] dr_assessment_results = dt_assessment_results.Select("CourseNumber = " + course_num + " AND SectionID = " + section_id + " AND GradeTermCode = " + grade_term_code + " AND SubjectAreaID = '" + subject_area_id + "' AND StandardID = '" + standard_id + "' AND BenchmarkGroupID = '" + benchmark_group_id + "' AND BenchmarkID = '" + benchmark_id + "'");

                    foreach (DataRow the_assessment_result in dr_assessment_results)
                    {
                        DataRow drr = dt_assessment_results_copy.NewRow();

                        drr["CourseNumber"] = course_num;
                        drr["SectionID"] = section_id;
                        drr["GradeTermCode"] = grade_term_code;
                        drr["SubjectAreaID"] = subject_area_id;
                        drr["StandardID"] = standard_id;
                        drr["StandardName"] = standard_name_copy;
                        drr["BenchmarkGroupID"] = benchmark_group_id;
                        drr["BenchmarkID"] = benchmark_id;
                        drr["BenchmarkName"] = benchmark_name;
                        long stu_ref_num = Convert.ToInt64(the_assessment_result["StuRefNum"]);
                        string calculated_result_id = the_assessment_result["CalculatedResultID"].ToString();
                        bool is_locked_result = Convert.ToBoolean(the_assessment_result["IsLockedResult"]);
                        drr["StuRefNum"] = stu_ref_num;
                        drr["CalculatedResultID"] = calculated_result_id;
                        drr["IsLockedResult"] = is_locked_result;
                        dt_assessment_results_copy.Rows.Add(drr);
                    }
                }
            }
        }


        // The source class's result definitions are read once, before the loop, and reused for
        // every target. IFNULL turns a null Cutoff or Value into 0, so the later Convert calls
        // never see DBNull. Rows come ordered by Value, highest first, and are inserted in that
        // order.
        dt_resultdefs = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CourseNumber , SectionID , GradeTermCode , SubjectAreaID , ID , Name , Description , IFNULL(Cutoff, 0) AS Cutoff , ResultColor , IFNULL(Value, 0) AS Value , IsProficiencyTarget , IsNotUsedInCalculation , SB_ID FROM " + resultDefsTableName + "  WHERE CourseNumber = " + course_num + " AND SectionID = " + section_id + " AND GradeTermCode = " + grade_term_code + " ORDER BY Value DESC;");

        //now iterate through the selected checkbox list for each copy and insert the data
        benchmark_sql = "";
        // These four strings collect one batch of SQL per benchmark. They are reset at the start
        // of each benchmark and run together once that benchmark's INSERT is built.
        benchmark_result_sql = "";
        assessment_sql = "";
        assessment_result_sql = "";

        // With no items in the list, nothing is written. The UI reset and reload at the end of the
        // method still run.
        if (lbox_courses_copy.Items.Count > 0)
        {
            for (int i = 0; i < lbox_courses_copy.Items.Count; i++)
            {
                // Each selected item is one target class; unselected items are skipped. The source
                // class itself can be a target, and then name matching finds its existing
                // standards and benchmarks and skips them.
                if (lbox_courses_copy.Items[i].Selected == true)
                {
                    string course_num_copy = "";
                    string section_id_copy = "";
                    string grade_term_code_copy = "";
                    // Target IDs come from the list item's value in the same encoded form as the
                    // source drop-down value.
                    ObtainTeacherCourseIDs(lbox_courses_copy.Items[i].Value, out course_num_copy, out section_id_copy, out grade_term_code_copy);
                    int teacher_num_copy = Gradebook.GetCourseSectionTeacherNumber(Convert.ToInt32(course_num_copy), Convert.ToInt32(section_id_copy));
                    // The teacher's name is stored as text in every benchmark result row inserted
                    // for this target.
                    string teacher_name_copy = Gradebook.GetCourseSectionTeacherName(teacher_num_copy);

                    //look for new standards
                    DataRow[] dr_standards;
                    // Rows with an empty BenchmarkID are the selected standards. They are created
                    // first so the benchmark step can find its parent standard in the target
                    // class.
                    string find_copy_cols = "BenchmarkID = ''";
                    dr_standards = dt_standards.Select(find_copy_cols);

                    if (dr_standards.Length > 0)
                    {
                        foreach (DataRow dr_standard in dr_standards)
                        {
                            // The standard name is cleaned before use, because it appears both in
                            // the existence query and in the INSERT literal.
                            string subject_area_id_copy = dr_standard["SubjectAreaID"].ToString();
                            string standard_name_copy = Common_thread_safe.StringCleaner(dr_standard["StandardName"].ToString());
                            string category_id_from_standard = dr_standard["StandardCategoryID"].ToString();
                            string category_id_new = "NULL";
                            int assessment_area_type_copy = Convert.ToInt32(dr_standard["AssessmentAreaType"]);
                            // Standards are matched by name within the target's course, section
                            // and term; IDs play no part. When one already exists, nothing is
                            // inserted and the existing standard is reused through
                            // dt_standards_copy_by_class.
                            DataTable dt_standards_copy = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + standardsTableName + " WHERE CourseNumber = " + course_num_copy + " AND SectionID = " + section_id_copy + " AND GradeTermCode = " + grade_term_code_copy + " AND Name = '" + standard_name_copy + "';");

                            // Creates the standard only when no same-named standard exists; a
                            // second run against the same target inserts no duplicates.
                            if (dt_standards_copy.Rows.Count <= 0)
                            {
                                if (category_id_from_standard != "")  //create this standard's category in the new class
                                {
                                    // The SELECT forces IsSingleAssignmentCategory and
                                    // IsExtraCredit to 0, so copied categories always get both
                                    // flags false, whatever the source had. CopyOfCategoryID
                                    // records the source category's ID.
                                    DataTable dt_gradebook_categories = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CategoryName , CategoryDate , CategoryPoints , CategoryWeight , AssignmentWeights , CalculateOption , LowScoresToDrop , RecentScores , DecayingAverage , 0 AS IsSingleAssignmentCategory , 0 AS IsExtraCredit , SortOrder , CategoryID AS CopyOfCategoryID FROM " + categoriesTable + " WHERE CategoryID = " + category_id_from_standard + ";");
                                    // Rows[0] assumes the source category still exists; an empty
                                    // result throws IndexOutOfRangeException here.
                                    string category_name_copy = dt_gradebook_categories.Rows[0]["CategoryName"].ToString();
                                    category_name_copy = Common_thread_safe.StringCleaner(category_name_copy);
                                    string category_date_copy = dt_gradebook_categories.Rows[0]["CategoryDate"].ToString();
                                    // An empty date becomes the SQL keyword NULL. Otherwise the
                                    // date is reformatted for MySQL and wrapped in quotes, because
                                    // the value is concatenated unquoted into the INSERT.
                                    if (category_date_copy != "")
                                    {
                                        category_date_copy = Common_thread_safe.ReformatDateForMySQL(category_date_copy);
                                        category_date_copy = "'" + category_date_copy + "'";
                                    }
                                    else
                                    {
                                        category_date_copy = "NULL";
                                    }
                                    double category_points_copy = Convert.ToDouble(dt_gradebook_categories.Rows[0]["CategoryPoints"]);
                                    double category_weight_copy = Convert.ToDouble(dt_gradebook_categories.Rows[0]["CategoryWeight"]);
                                    int assignment_weights_copy = Convert.ToInt32(dt_gradebook_categories.Rows[0]["AssignmentWeights"]);
                                    int calculate_option_copy = Convert.ToInt32(dt_gradebook_categories.Rows[0]["CalculateOption"]);
                                    int low_scores_to_drop_copy = Convert.ToInt32(dt_gradebook_categories.Rows[0]["LowScoresToDrop"]);
                                    int recent_scores_copy = Convert.ToInt32(dt_gradebook_categories.Rows[0]["RecentScores"]);
                                    double decaying_average_copy = Convert.ToDouble(dt_gradebook_categories.Rows[0]["DecayingAverage"]);
                                    bool is_single_assignment_category_copy = Convert.ToBoolean(dt_gradebook_categories.Rows[0]["IsSingleAssignmentCategory"]);
                                    bool is_extra_credit_copy = Convert.ToBoolean(dt_gradebook_categories.Rows[0]["IsExtraCredit"]);
                                    int sort_order_copy = Convert.ToInt32(dt_gradebook_categories.Rows[0]["SortOrder"]);
                                    // The new category belongs to the target teacher, course,
                                    // section and term, with a fixed CategoryColor value. Its
                                    // generated identity becomes the standard's CategoryID in
                                    // place of the source category's ID.
                                    int category_id_new_insert = TelmeLio.DataAccess.RunInsertTranReturnIdentity("INSERT INTO " + categoriesTable + " (CategoryName , CategoryDate , TeacherNumber , CourseNumber , SectionID , GradeTermCode , CategoryPoints , CategoryWeight , AssignmentWeights , CalculateOption , LowScoresToDrop , RecentScores , DecayingAverage , IsSingleAssignmentCategory , IsExtraCredit , SortOrder , CopyOfCategoryID , CategoryColor) VALUES ( '" + category_name_copy + "' , " + category_date_copy + ", " + teacher_num_copy.ToString() + ", " + course_num_copy + ", " + section_id_copy + ", " + grade_term_code_copy + ", " + category_points_copy.ToString() + ", " + category_weight_copy.ToString() + ", " + assignment_weights_copy.ToString() + ", " + calculate_option_copy.ToString() + ", " + low_scores_to_drop_copy.ToString() + ", " + recent_scores_copy.ToString() + ", " + decaying_average_copy.ToString() + ", " + is_single_assignment_category_copy.ToString() + ", " + is_extra_credit_copy.ToString() + ", " + sort_order_copy.ToString() + ", " + category_id_from_standard + ", '#FFFFFF');");
                                    // category_id_new keeps the literal "NULL" when the source
                                    // standard had no category, so the INSERT below writes a SQL
                                    // null.
                                    category_id_new = category_id_new_insert.ToString();
                                }

                                // The new standard ID is one more than the largest numeric ID in
                                // the target class and term. Existing IDs "1", "2" and "7" give 8,
                                // and a class with no standards gets IFNULL's 0 plus 1, so 1.
                                int standard_id = Convert.ToInt32(TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT IFNULL(MAX(CAST(ID AS SIGNED)),0) AS IDMax FROM " + standardsTableName + " WHERE CourseNumber = " + course_num_copy + " AND SectionID = " + section_id_copy + " AND GradeTermCode = " + grade_term_code_copy + " ORDER BY ID;").Rows[0]["IDMax"]) + 1;
                                string standard_id_copy = standard_id.ToString();

                                // The ID is stored as a quoted string even though it was computed
                                // numerically. The benchmark step later reads it back as text
                                // through dt_standards_copy_by_class.
                                TelmeLio.DataAccess.RunSqlQuerywithDataTable("INSERT INTO " + standardsTableName + " (CourseNumber , SectionID , GradeTermCode , SubjectAreaID , ID , Name , AssessmentAreaType , CategoryID) VALUES ( " + course_num_copy + " , " + section_id_copy + ", " + grade_term_code_copy + ", '" + subject_area_id_copy + "', '" + standard_id_copy + "', '" + standard_name_copy + "', " + assessment_area_type_copy.ToString() + " , " + category_id_new + ");");
                            }
                        }
                    }

                    //load in the standards in the class we're copying standards to
                    DataTable dt_standards_copy_by_class = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT s.CourseNumber , s.SectionID , s.SubjectAreaID , s.ID AS StandardID , s.Name AS StandardName , s.CategoryID FROM " + standardsTableName + " s JOIN " + courseSectionsTableName + " cs ON s.CourseNumber = cs.CourseNum AND s.SectionID = cs.SectionID WHERE s.CourseNumber = " + course_num_copy + " AND s.SectionID = " + section_id_copy + " AND s.GradeTermCode = " + grade_term_code_copy + " AND cs.Teacher = " + teacher_num_copy.ToString() + ";");

                    //look for new benchmarks
                    DataRow[] dr_benchmarks;
                    // Benchmark rows are handled after the target's standards are reloaded into
                    // dt_standards_copy_by_class. That load runs after the standard inserts above,
                    // so standards created a moment ago are found by name here.
                    find_copy_cols = "BenchmarkID <> ''";
                    dr_benchmarks = dt_standards.Select(find_copy_cols);

                    if (dr_benchmarks.Length > 0)
                    {
                        // Every benchmark inserted for this target gets the same EndOfTermDate:
                        // the end date of the target's grade term. When dt_term_dates has no row
                        // for that term, the literal NULL is used.
                        string cutoff_date = "NULL";
                        DataRow[] dr_term_dates = dt_term_dates.Select("TermCode = " + grade_term_code_copy);
                        if (dr_term_dates.Length > 0)
                        {
                            cutoff_date = dr_term_dates[0]["EndOfTermDate"].ToString();
                            // The query returns the date as mm/dd/yyyy. It is reformatted for
                            // MySQL and quoted because it is concatenated directly into the
                            // benchmark INSERT.
                            cutoff_date = "'" + Common_thread_safe.ReformatDateForMySQL(cutoff_date) + "'";
                        }

                        foreach (DataRow dr_benchmark in dr_benchmarks)
                        {
                            // Resetting here keeps each benchmark's batch separate, since each
                            // batch runs at the end of its own iteration.
                            benchmark_sql = "";
                            assessment_sql = "";
                            benchmark_result_sql = "";
                            assessment_result_sql = "";

                            string subject_area_id_copy = dr_benchmark["SubjectAreaID"].ToString();
                            string benchmark_group_id_copy = dr_benchmark["BenchmarkGroupID"].ToString();
                            string benchmark_id_copy = dr_benchmark["BenchmarkID"].ToString();
                            string benchmark_name_value = dr_benchmark["BenchmarkName"].ToString();
                            string standard_name_value = dr_benchmark["StandardName"].ToString();
                            // Each name is prepared two ways. The CleanDataTableSelectLiterals
                            // form is used in DataTable.Select filters, and the
                            // MySqlHelper.EscapeString form inside SQL string literals. Mixing the
                            // two up would break matching on names containing quotes.
                            string benchmark_name_copy = Common_thread_safe.CleanDataTableSelectLiterals(benchmark_name_value);
                            string standard_name_copy = Common_thread_safe.CleanDataTableSelectLiterals(standard_name_value);
                            string benchmark_name_sql = MySqlHelper.EscapeString(benchmark_name_value);
                            string standard_name_sql = MySqlHelper.EscapeString(standard_name_value);
                            // AssessmentCount decides how many assessment rows are generated for
                            // the new benchmark further down.
                            int assessment_count_copy = Convert.ToInt32(dr_benchmark["AssessmentCount"]);
                            // A benchmark counts as already present only if a benchmark of the
                            // same name sits under a standard of the same name. The same benchmark
                            // name under a different standard is still copied.
                            DataTable bench_copy = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + standardsTableName + " s JOIN " + benchmarksTableName + " b ON s.CourseNumber = b.CourseNumber AND s.SectionID = b.SectionID AND s.GradeTermCode = b.GradeTermCode AND s.SubjectAreaID = b.SubjectAreaID AND s.ID = b.StandardID WHERE b.CourseNumber = " + course_num_copy + " AND b.SectionID = " + section_id_copy + " AND b.GradeTermCode = " + grade_term_code_copy + " AND b.Name = '" + benchmark_name_sql + "' AND s.Name = '" + standard_name_sql + "';");

                            if (bench_copy.Rows.Count <= 0)
                            {
                                //insert new benchmark
                                string category_id_copy = dr_benchmark["CategoryID"].ToString();
                                string assignment_id_copy = dr_benchmark["AssignmentID"].ToString();
                                int assessment_calculation_type_copy = Convert.ToInt32(dr_benchmark["AssessmentCalculationType"]);
                                int calculate_option_copy = Convert.ToInt32(dr_benchmark["CalculateOption"]);
                                int high_scores_to_use_copy = Convert.ToInt32(dr_benchmark["HighScoresToUse"]);
                                int recent_scores_copy = Convert.ToInt32(dr_benchmark["RecentScores"]);
                                double decaying_average_copy = Convert.ToDouble(dr_benchmark["DecayingAverage"]);
                                int proficiency_target_number_copy = Convert.ToInt32(dr_benchmark["ProficiencyTargetNumber"]);
                                string subject_area_id_copy_sb = MySqlHelper.EscapeString(dr_benchmark["SubjectAreaID_SB"].ToString());
                                string standard_id_copy_sb = MySqlHelper.EscapeString(dr_benchmark["StandardID_SB"].ToString());
                                string benchmark_group_id_copy_sb = MySqlHelper.EscapeString(dr_benchmark["BenchmarkGroupID_SB"].ToString());
                                string benchmark_id_copy_sb = MySqlHelper.EscapeString(dr_benchmark["BenchmarkID_SB"].ToString());
                                string sb_standard_id = "";

                                // Empty IDs turn into the SQL keyword NULL, and the "NULL" text is
                                // what the assignment-clone test below checks for.
                                if (category_id_copy == "")
                                {
                                    category_id_copy = "NULL";
                                }

                                if (assignment_id_copy == "")
                                {
                                    assignment_id_copy = "NULL";
                                }

                                // The session value decides the form of the instance ID looked up
                                // in SB_BenchmarkInstances. At or above 2021 it is "C" plus the
                                // course number as is. Below that, the number is zero-padded to
                                // three digits, so course 7 becomes "C007" and course 42 becomes
                                // "C042".
                                if (Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) >= 2021)
                                {
                                    sb_standard_id = "C" + course_num_copy;
                                }
                                else
                                {
                                    switch (course_num_copy.Length)
                                    {
                                        case 1:
                                            sb_standard_id = "C00" + course_num_copy;
                                            break;
                                        case 2:
                                            sb_standard_id = "C0" + course_num_copy;
                                            break;
                                        case 3:
                                            sb_standard_id = "C" + course_num_copy;
                                            break;
                                    }
                                }

                                // The four _SB IDs are kept on the new benchmark only when a
                                // matching row exists for the target course's instance ID.
                                // Otherwise all four are written as NULL together, never a partial
                                // set.
                                DataTable dt_sb_benchmarks = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + sbBenchmarkInstancesTable + " WHERE SubjectAreaID = '" + subject_area_id_copy_sb + "' AND StandardID = '" + standard_id_copy_sb + "' AND BenchmarkGroupID = '" + benchmark_group_id_copy_sb + "' AND BenchmarkID = '" + benchmark_id_copy_sb + "' AND ID = '" + sb_standard_id + "';");
                                if (dt_sb_benchmarks.Rows.Count > 0)
                                {
                                    subject_area_id_copy_sb = "'" + subject_area_id_copy_sb + "'";
                                    standard_id_copy_sb = "'" + standard_id_copy_sb + "'";
                                    benchmark_group_id_copy_sb = "'" + benchmark_group_id_copy_sb + "'";
                                    benchmark_id_copy_sb = "'" + benchmark_id_copy_sb + "'";
                                }
                                else
                                {
                                    subject_area_id_copy_sb = "NULL";
                                    standard_id_copy_sb = "NULL";
                                    benchmark_group_id_copy_sb = "NULL";
                                    benchmark_id_copy_sb = "NULL";
                                }

                                // The parent standard is looked up by name in the target's
                                // standards. If none matches, this benchmark is skipped entirely
                                // and its batch never runs.
                                DataRow[] dr_standard = dt_standards_copy_by_class.Select("StandardName = '" + standard_name_copy + "' AND CourseNumber = " + course_num_copy + " AND SectionID = " + section_id_copy);

                                if (dr_standard.Length > 0)
                                {
                                    string standard_id_copy = dr_standard[0]["StandardID"].ToString();
                                    string category_id_copy3 = dr_standard[0]["CategoryID"].ToString();
                                    // The new benchmark takes its CategoryID from the target
                                    // standard, which may be a category created above or one
                                    // already in the target.
                                    if (category_id_copy3 == "") { category_id_copy3 = "NULL"; }

                                    //determine if we need to create a gradebook assignment for this benchmark so that it can get graded and included in reports
                                    string category_id_new = "NULL";
                                    // An assignment is cloned only when the source benchmark had
                                    // both a category and an assignment. Otherwise the new
                                    // benchmark's AssignmentID stays NULL.
                                    if (category_id_copy != "NULL" && assignment_id_copy != "NULL")
                                    {
                                        DataTable dt_gradebook_assignments = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT AssignmentName , AssignmentDate , AssignmentPoints , AssignmentWeight , SortOrder , SubjectAreaID , StandardID , BenchmarkGroupID , BenchmarkID , InstanceID , BenchmarkAssignmentWeight , IFNULL(BenchmarkAssignmentWeight, 0) AS BenchmarkAssignmentWeight FROM " + assignmentsTable + " WHERE CategoryID = " + category_id_copy + " AND AssignmentID = " + assignment_id_copy + ";");

                                        // Rows[0] assumes the source assignment still exists under
                                        // that category; a missing row throws here.
                                        string category_name_copy = dt_gradebook_assignments.Rows[0]["AssignmentName"].ToString();
                                        category_name_copy = Common_thread_safe.StringCleaner(category_name_copy);
                                        string category_date_copy = dt_gradebook_assignments.Rows[0]["AssignmentDate"].ToString();
                                        if (category_date_copy != "")
                                        {
                                            category_date_copy = Common_thread_safe.ReformatDateForMySQL(category_date_copy);
                                            category_date_copy = "'" + category_date_copy + "'";
                                        }
                                        else
                                        {
                                            category_date_copy = "NULL";
                                        }
                                        double category_points_copy = Convert.ToDouble(dt_gradebook_assignments.Rows[0]["AssignmentPoints"]);
                                        double category_weight_copy = Convert.ToDouble(dt_gradebook_assignments.Rows[0]["AssignmentWeight"]);
                                        int sort_order_copy = Convert.ToInt32(dt_gradebook_assignments.Rows[0]["SortOrder"]);

                                        string subject_area_id_copy2 = dt_gradebook_assignments.Rows[0]["SubjectAreaID"].ToString();
                                        string standard_id_copy2 = dt_gradebook_assignments.Rows[0]["StandardID"].ToString();
                                        string benchmark_group_id_copy2 = dt_gradebook_assignments.Rows[0]["BenchmarkGroupID"].ToString();
                                        string benchmark_id_copy2 = dt_gradebook_assignments.Rows[0]["BenchmarkID"].ToString();
                                        string instance_id_copy = dt_gradebook_assignments.Rows[0]["InstanceID"].ToString();

                                        // The source assignment's SubjectAreaID, StandardID,
                                        // BenchmarkGroupID, BenchmarkID and InstanceID are kept
                                        // only when the target course number equals the source's.
                                        // The comparison is of the strings. For any other course
                                        // all five are written as NULL.
                                        if (course_num == course_num_copy)
                                        {
                                            if (subject_area_id_copy2 != "") { subject_area_id_copy2 = "'" + MySqlHelper.EscapeString(subject_area_id_copy2) + "'"; } else { subject_area_id_copy2 = "NULL"; }
                                            if (standard_id_copy2 != "") { standard_id_copy2 = "'" + MySqlHelper.EscapeString(standard_id_copy2) + "'"; } else { standard_id_copy2 = "NULL"; }
                                            if (benchmark_group_id_copy2 != "") { benchmark_group_id_copy2 = "'" + MySqlHelper.EscapeString(benchmark_group_id_copy2) + "'"; } else { benchmark_group_id_copy2 = "NULL"; }
                                            if (benchmark_id_copy2 != "") { benchmark_id_copy2 = "'" + MySqlHelper.EscapeString(benchmark_id_copy2) + "'"; } else { benchmark_id_copy2 = "NULL"; }
                                            if (instance_id_copy != "") { instance_id_copy = "'" + MySqlHelper.EscapeString(instance_id_copy) + "'"; } else { instance_id_copy = "NULL"; }
                                        }
                                        else
                                        {
                                            subject_area_id_copy2 = "NULL";
                                            standard_id_copy2 = "NULL";
                                            benchmark_group_id_copy2 = "NULL";
                                            benchmark_id_copy2 = "NULL";
                                            instance_id_copy = "NULL";
                                        }

                                        // An empty weight becomes the SQL keyword NULL, since the
                                        // value is placed into the INSERT unquoted.
                                        string benchmark_assignment_weight = dt_gradebook_assignments.Rows[0]["BenchmarkAssignmentWeight"].ToString();
                                        if (benchmark_assignment_weight == "") { benchmark_assignment_weight = "NULL"; }

                                        // The cloned assignment goes into the target standard's
                                        // category, category_id_copy3. The identity returned is an
                                        // AssignmentID, and the benchmark INSERT writes it into
                                        // the AssignmentID column.
                                        int category_id_new_insert = TelmeLio.DataAccess.RunInsertTranReturnIdentity("INSERT INTO " + assignmentsTable + " (CategoryID , AssignmentName , AssignmentDate , AssignmentPoints , AssignmentWeight , SortOrder , SubjectAreaID , StandardID , BenchmarkGroupID , BenchmarkID , InstanceID , BenchmarkAssignmentWeight ) VALUES ( " + category_id_copy3 + ", '" + category_name_copy + "' , " + category_date_copy + ", " + category_points_copy.ToString() + ", " + category_weight_copy.ToString() + ", " + sort_order_copy.ToString() + ", " + subject_area_id_copy2 + ", " + standard_id_copy2 + ", " + benchmark_group_id_copy2 + ", " + benchmark_id_copy2 + ", " + instance_id_copy + ", " + benchmark_assignment_weight + ");");
                                        category_id_new = category_id_new_insert.ToString();
                                    }

                                    // The benchmark ID is numbered within its target standard: one
                                    // more than that standard's highest numeric ID, or 1 when the
                                    // standard has no benchmarks yet.
                                    int benchmark_id_new = Convert.ToInt32(TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT IFNULL(MAX(CAST(ID AS SIGNED)),0) AS IDMax FROM " + benchmarksTableName + " WHERE CourseNumber = " + course_num_copy + " AND SectionID = " + section_id_copy + " AND GradeTermCode = " + grade_term_code_copy + " AND StandardID = " + standard_id_copy + " ORDER BY ID;").Rows[0]["IDMax"]) + 1;
                                    string benchmark_id_new_copy = benchmark_id_new.ToString();


                                    // The INSERT is only built here. It runs at the end of this
                                    // iteration, first in the batch, so the benchmark row exists
                                    // before its assessments and results.
                                    benchmark_sql = "INSERT INTO " + benchmarksTableName + " (CourseNumber , SectionID , GradeTermCode , SubjectAreaID , StandardID , BenchmarkGroupID , ID , Name , AssessmentCount , CategoryID , AssignmentID , AssessmentCalculationType , CalculateOption , HighScoresToUse , RecentScores , DecayingAverage , ProficiencyTargetNumber , SubjectAreaID_SB , StandardID_SB , BenchmarkGroupID_SB , BenchmarkID_SB , EndOfTermDate ) VALUES (" + course_num_copy + ", " + section_id_copy + " , " + grade_term_code_copy + " , '" + subject_area_id_copy + "', '" + standard_id_copy + "', '" + benchmark_group_id_copy + "', '" + benchmark_id_new_copy + "', '" + benchmark_name_sql + "', " + assessment_count_copy.ToString() + ", " + category_id_copy3 + ", " + category_id_new + ", " + assessment_calculation_type_copy.ToString() + ", " + calculate_option_copy.ToString() + ", " + high_scores_to_use_copy.ToString() + ", " + recent_scores_copy.ToString() + ", " + decaying_average_copy.ToString() + ", " + proficiency_target_number_copy.ToString() + ", " + subject_area_id_copy_sb + ", " + standard_id_copy_sb + ", " + benchmark_group_id_copy_sb + ", " + benchmark_id_copy_sb + ", " + cutoff_date + ");";


                                    //copy the teacher's new benchmark results
                                    if (course_num == course_num_copy)
                                    {
                                        // Gets the target class's students under the target
                                        // teacher. A source result is carried over only if its
                                        // student appears here.
                                        DataTable dt_stu_ref_num = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT g.StuRefNum , g.IsStudentStillInClass FROM " + studentTableName + " g JOIN " + courseSectionsTableName + " cs ON g.CourseNumber = cs.CourseNum AND g.SectionID = cs.SectionID WHERE cs.CourseNum = " + course_num_copy + " AND cs.SectionID = " + section_id_copy + " AND cs.Teacher = " + teacher_num_copy.ToString() + ";");

                                        //first check if there are any results for the benchmark
                                        DataRow[] dr_benchmark_results = dt_benchmark_results_copy.Select("StandardName = '" + standard_name_copy + "' AND BenchmarkName = '" + benchmark_name_copy + "' AND CourseNumber = " + course_num + " AND SectionID = " + section_id + " AND TeacherNumber = " + teacher_num.ToString() + " AND GradeTermCode = " + grade_term_code);
                                        foreach (DataRow dr_benchmark_result in dr_benchmark_results)
                                        {
                                            int assessment_id = Convert.ToInt32(dr_benchmark_result["AssessmentID"]);
                                            string result_id = dr_benchmark_result["ResultID"].ToString();
                                            long stu_ref_num = Convert.ToInt64(dr_benchmark_result["StuRefNum"]);

                                            DataRow[] dr_student = dt_stu_ref_num.Select("StuRefNum = " + stu_ref_num.ToString());
                                            if (dr_student.Length > 0)
                                            {
                                                // ResultID is inserted unquoted and ScoreNote is
                                                // always NULL. Statements build up in the string and
                                                // run later in one call.
                                                benchmark_result_sql = benchmark_result_sql + "INSERT INTO " + benchmarkResultsTableName + " (CourseNumber , SectionID , GradeTermCode , SubjectAreaID , StandardID , BenchmarkGroupID , BenchmarkID , AssessmentID , ResultID , TeacherNumber , Teacher , StuRefNum , ScoreNote) VALUES (" + course_num_copy + ", " + section_id_copy + ", " + grade_term_code_copy + ", '" + subject_area_id_copy + "', '" + standard_id_copy + "', '" + benchmark_group_id_copy + "', '" + benchmark_id_new_copy + "', " + assessment_id.ToString() + ", " + result_id + ", " + teacher_num_copy.ToString() + " , '" + Common_thread_safe.StringCleaner(teacher_name_copy) + "' , " + stu_ref_num.ToString() + " , NULL);";
                                            }
                                        }
                                    }

                                    //copy the teacher's assessments
                                    DataRow[] dr_assessment = dt_assessments_copy.Select("BenchmarkName = '" + benchmark_name_copy + "' AND CourseNumber = " + course_num + " AND SectionID = " + section_id + " AND GradeTermCode = " + grade_term_code);
                                    // Assessments are matched by benchmark name and source class
                                    // keys only. Same-named benchmarks under different standards
                                    // would therefore share matches.
                                    if (dr_assessment.Length > 0)
                                    {
                                        // Assessments are renumbered 1 to AssessmentCount, named
                                        // "Assessment k", and given no date; only descriptions
                                        // come from the source, in match order. With a count of 3,
                                        // the descriptions of the first three matches become
                                        // assessments 1, 2 and 3.
                                        for (int k = 1; k <= assessment_count_copy; k++)
                                        {
                                            string assessment_description_copy = MySqlHelper.EscapeString(dr_assessment[k - 1]["AssessmentDesc"].ToString());

                                            assessment_sql = assessment_sql + "INSERT INTO " + assessmentsTableName + " (CourseNumber , SectionID , GradeTermCode , SubjectAreaID , StandardID , BenchmarkGroupID , BenchmarkID , AssessmentID , Name , AssessmentDesc , AssessmentDate) VALUES (" + course_num_copy + ", " + section_id_copy + ", " + grade_term_code_copy + ", '" + subject_area_id_copy + "', '" + standard_id_copy + "', '" + benchmark_group_id_copy + "', '" + benchmark_id_new_copy + "', " + k.ToString() + " , 'Assessment " + k.ToString() + "' , '" + assessment_description_copy + "', NULL);";
                                        }
                                    }

                                    //copy the teacher's new assessment results
                                    if (course_num == course_num_copy)
                                    {
                                        // The enrolment list is queried again on the same terms as
                                        // for benchmark results, so the same students qualify for
                                        // assessment results.
                                        DataTable dt_stu_ref_num = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT g.StuRefNum , g.IsStudentStillInClass FROM " + studentTableName + " g JOIN " + courseSectionsTableName + " cs ON g.CourseNumber = cs.CourseNum AND g.SectionID = cs.SectionID WHERE cs.CourseNum = " + course_num_copy + " AND cs.SectionID = " + section_id_copy + " AND cs.Teacher = " + teacher_num_copy.ToString() + ";");

                                        // Each matched result keeps its calculated result and lock
                                        // flag under the new benchmark ID. The result is skipped
                                        // when its student is not enrolled in the target.
                                        DataRow[] dr_assessment_results = dt_assessment_results_copy.Select("StandardName = '" + standard_name_copy + "' AND BenchmarkName = '" + benchmark_name_copy + "' AND CourseNumber = " + course_num + " AND SectionID = " + section_id + " AND GradeTermCode = " + grade_term_code);
                                        foreach (DataRow dr_assessment_result in dr_assessment_results)
                                        {
                                            long stu_ref_num = Convert.ToInt64(dr_assessment_result["StuRefNum"]);
                                            string calculated_result_id = dr_assessment_result["CalculatedResultID"].ToString();
                                            bool is_locked_result = Convert.ToBoolean(dr_assessment_result["IsLockedResult"]);

                                            DataRow[] dr_student = dt_stu_ref_num.Select("StuRefNum = " + stu_ref_num.ToString());
                                            if (dr_student.Length > 0)
                                            {
                                                assessment_result_sql = assessment_result_sql + "INSERT INTO " + assessmentResultsTableName + " (CourseNumber , SectionID , GradeTermCode , SubjectAreaID , StandardID , BenchmarkGroupID , BenchmarkID , StuRefNum , CalculatedResultID , IsLockedResult) VALUES (" + course_num_copy + ", " + section_id_copy + ", " + grade_term_code_copy + ", '" + subject_area_id_copy + "', '" + standard_id_copy + "', '" + benchmark_group_id_copy + "', '" + benchmark_id_new_copy + "', " + stu_ref_num.ToString() + " , " + calculated_result_id + ", " + is_locked_result.ToString() + ");";
                                            }
                                        }
                                    }

                                    // One call runs the whole batch in order: benchmark,
                                    // assessments, benchmark results, assessment results. Empty
                                    // parts add nothing.
                                    TelmeLio.DataAccess.RunSqlQuerywithDataTable(benchmark_sql + assessment_sql + benchmark_result_sql + assessment_result_sql);
                                }
                            }
                        }
                    }

                    // The flag comes from the first pass and is the same for every target.
                    // Definitions are copied even to targets that received no result rows.
                    if (lockedResultsFound)
                    {
                        DataTable dt_resultdefs_copy = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + resultDefsTableName + "  WHERE CourseNumber = " + course_num_copy + " AND SectionID = " + section_id_copy + " AND GradeTermCode = " + grade_term_code_copy + ";");
                        // Definitions are copied only when the target class and term have none at
                        // all; a target with any definitions keeps its own set unchanged.
                        if (dt_resultdefs_copy.Rows.Count == 0)
                        {
                            for (int j = 0; j < dt_resultdefs.Rows.Count; j++)
                            {
                                // Text fields become the SQL keyword NULL when empty. Otherwise
                                // they are cleaned and quoted before being concatenated into the
                                // INSERT.
                                string subject_area_id = dt_resultdefs.Rows[j]["SubjectAreaID"].ToString();
                                if (subject_area_id == "")
                                {
                                    subject_area_id = "NULL";
                                }
                                else
                                {
                                    subject_area_id = "'" + Common_thread_safe.StringCleaner(subject_area_id) + "'";
                                }

                                // The definition keeps the same ID as in the source class. Copied
                                // CalculatedResultID values can therefore refer to it in the
                                // target.
                                string result_id = dt_resultdefs.Rows[j]["ID"].ToString();

                                string result_name = dt_resultdefs.Rows[j]["Name"].ToString();
                                if (result_name == "")
                                {
                                    result_name = "NULL";
                                }
                                else
                                {
                                    result_name = "'" + Common_thread_safe.StringCleaner(result_name) + "'";
                                }

                                string result_description = dt_resultdefs.Rows[j]["Description"].ToString();
                                if (result_description == "")
                                {
                                    result_description = "NULL";
                                }
                                else
                                {
                                    result_description = "'" + Common_thread_safe.StringCleaner(result_description) + "'";
                                }

                                // Cutoff and Value are always numeric here because the source
                                // query replaced nulls with 0.
                                int cutoff = Convert.ToInt32(dt_resultdefs.Rows[j]["Cutoff"]);

                                string result_color = dt_resultdefs.Rows[j]["ResultColor"].ToString();
                                if (result_color == "")
                                {
                                    result_color = "NULL";
                                }
                                else
                                {
                                    result_color = "'" + Common_thread_safe.StringCleaner(result_color) + "'";
                                }

                                double value = Convert.ToDouble(dt_resultdefs.Rows[j]["Value"]);
                                bool isProficiency = Convert.ToBoolean(dt_resultdefs.Rows[j]["IsProficiencyTarget"]);
                                bool isNotUsedInCalculation = Convert.ToBoolean(dt_resultdefs.Rows[j]["IsNotUsedInCalculation"]);
                                string sb_id = dt_resultdefs.Rows[j]["SB_ID"].ToString();
                                if (sb_id == "")
                                {
                                    sb_id = "NULL";
                                }
                                else
                                {
                                    sb_id = "'" + Common_thread_safe.StringCleaner(sb_id) + "'";
                                }

                                // Each definition is inserted in its own call, in the source
                                // query's descending Value order.
                                TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + resultDefsTableName + " (CourseNumber , SectionID , GradeTermCode , SubjectAreaID , ID , Name , Description , Cutoff , ResultColor , Value , IsProficiencyTarget , IsNotUsedInCalculation , SB_ID) VALUES (" + course_num_copy + ", " + section_id_copy + ", " + grade_term_code_copy + ", " + subject_area_id + " , " + result_id + ", " + result_name + ", " + result_description + ", " + cutoff.ToString() + ", " + result_color + ", " + value.ToString() + ", " + isProficiency.ToString() + ", " + isNotUsedInCalculation.ToString() + ", " + sb_id + ");");
                            }
                        }
                    }

                    //now that we've copied the benchmarks up to this point, recalculate assignment weights for any weighted categories
                    string assignment_weight_sql = "";
                    // Goes through the target's standards as loaded before the benchmark step.
                    // That includes standards created in this iteration, but not categories linked
                    // later. Standards with no category are skipped.
                    for (int j = 0; j < dt_standards_copy_by_class.Rows.Count; j++)
                    {
                        string category_id_from_standard = dt_standards_copy_by_class.Rows[j]["CategoryID"].ToString();
                        if (category_id_from_standard != "")
                        {
                            // Runs before the category's points are read below, so the weight
                            // calculation sees the category state it leaves behind.
                            Gradebook.UpdateCategoryPoints(Convert.ToInt32(category_id_from_standard));

                            DataTable dt_category_assignments = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT a.AssignmentID , a.AssignmentName , a.AssignmentDescription , a.AssignmentPoints , a.AssignmentWeight , c.CategoryPoints , c.AssignmentWeights FROM " + categoriesTable + " c JOIN " + assignmentsTable + " a ON c.CategoryID = a.CategoryID WHERE a.CategoryID = " + Convert.ToInt32(category_id_from_standard).ToString() + ";");
                            // Held as a double so that 100 / assignment_count below is
                            // floating-point division, not integer division.
                            double assignment_count = dt_category_assignments.Rows.Count;

                            for (int k = 0; k < dt_category_assignments.Rows.Count; k++)
                            {
                                int assignment_weights = Convert.ToInt32(dt_category_assignments.Rows[k]["AssignmentWeights"]);
                                double category_points = Convert.ToDouble(dt_category_assignments.Rows[k]["CategoryPoints"]);
                                int assignment_id = Convert.ToInt32(dt_category_assignments.Rows[k]["AssignmentID"]);
                                double assignment_points = Convert.ToDouble(dt_category_assignments.Rows[k]["AssignmentPoints"]);
                                double assignment_weight = Convert.ToDouble(dt_category_assignments.Rows[k]["AssignmentWeight"]);

                                //equal weights
                                if (assignment_weights == 1)
                                {
                                    double equal_weight = 0;
                                    if (assignment_count > 0)
                                    {
                                        // Three assignments give 100 / 3 = 33.33, which rounds to
                                        // 33.3. An empty category never reaches this line because
                                        // the loop does not run.
                                        equal_weight = Math.Round(100 / assignment_count, 1, MidpointRounding.AwayFromZero);
                                    }
                                    // This UPDATE targets the whole category and is emitted once
                                    // per assignment row. Every statement sets the same value, so
                                    // repeats change nothing further.
                                    assignment_weight_sql = assignment_weight_sql + "UPDATE " + assignmentsTable + " SET AssignmentWeight = " + equal_weight.ToString() + " WHERE CategoryID = " + category_id_from_standard + ";";
                                }

                                //weights by points
                                if (assignment_weights == 2)
                                {
                                    double points_weight = 0;
                                    if (category_points > 0)
                                    {
                                        // An assignment worth 20 points in a category of 80 gets
                                        // 20 / 80 * 100 = 25.0. When category points are 0, the
                                        // weight stays 0, which avoids dividing by zero.
                                        points_weight = Math.Round(assignment_points / category_points * 100, 1, MidpointRounding.AwayFromZero);
                                    }
                                    assignment_weight_sql = assignment_weight_sql + "UPDATE " + assignmentsTable + " SET AssignmentWeight = " + points_weight.ToString() + " WHERE AssignmentID = " + assignment_id.ToString() + ";";
                                }

                                //custom weights
                                if (assignment_weights == 3)
                                {
                                    // The stored custom weight is written back unchanged, one
                                    // UPDATE per assignment.
                                    assignment_weight_sql = assignment_weight_sql + "UPDATE " + assignmentsTable + " SET AssignmentWeight = " + assignment_weight.ToString() + " WHERE AssignmentID = " + assignment_id.ToString() + ";";
                                }
                            }
                        }
                    }

                    // All weight updates for this target run together in one transaction call, and
                    // only when at least one was built.
                    if (assignment_weight_sql.Length > 0)
                    {
                        TelmeLio.DataAccess.RunNonQueryTransaction(assignment_weight_sql);
                    }
                }
            }
        }

        // Only the select-all box and each row's cb_selected are cleared. cb_selected_results
        // boxes keep their state.
        cb_select_all_assessments.Checked = false;
        for (int i = 0; i < gv_assessment_copy.Rows.Count; i++)
        {
            CheckBox cb_selected_copy = (CheckBox)gv_assessment_copy.Rows[i].FindControl("cb_selected");
            cb_selected_copy.Checked = false;
        }

        cb_select_all_courses.Checked = false;
        // SelectedIndex -1 clears every selection in the target class list.
        lbox_courses_copy.SelectedIndex = -1;

        // The page's standards and benchmarks are reloaded after the copy. When the source class
        // was also a target, the display then reflects what was inserted.
        LoadStandards();
        LoadBenchmarks();

        // Closes mpe_copy as the last step, after the reload.
        mpe_copy.Hide();
    }
    #endregion
}
