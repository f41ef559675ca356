/*
 * Copies competency assessment areas and benchmarks that a teacher ticks in a grid of prior data
 * into the course, section and grade term picked in the current-course dropdown, along with the
 * gradebook categories and assignments linked to them. The button handler first gathers the
 * checked grid rows into an in-memory DataTable. Rows with an empty benchmark ID are then written
 * as assessment areas, copying any linked category. Next the current section's areas are re-read,
 * and the remaining rows are written as benchmarks under the area whose name matches, each with
 * numbered placeholder assessments. Finally the checkboxes are cleared, the current standards,
 * benchmarks and import grid are reloaded, and the import popup is shown again.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using MySql.Data.MySqlClient;
using AjaxControlToolkit;
using ZENRETIXClassLibrary;
using AldaTor;
using TelmeLio;
using GalmeNia;

public partial class Competency_Define_Competency_Areas : System.Web.UI.Page {
    /// <summary>
    /// Handles the import confirm button. The order of steps matters: assessment areas are inserted
    /// before the current areas are queried, so benchmarks picked in the same import can attach to
    /// areas created moments earlier.
    /// </summary>
    protected void btn_ok_import_Click(object sender, EventArgs e) {
        // Teacher number is stamped on copied categories and used to limit the lookup of current
        // areas to sections this teacher teaches.
        int teacher_num = Gradebook.GetCurrentTeacherNum();
        int selected_teacher_num_prior = Convert.ToInt32(this.ddl_teachers_prior.SelectedValue);
        // Table names are resolved per year and building, so every read and write below targets
        // the current year's and building's tables.
        string CompetencyStandardsTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_standards");
        string CompetencyBenchmarksTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_benchmarks");
        string CompetencyAssessmentsTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_assessments");
        string CourseSectionsTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");

        string course_number_current = "";
        string section_id_current = "";
        string grade_term_code_current = "";
        // Splits the selected current-course value into course number, section and grade term
        // code; these three strings are spliced into every SQL statement and DataTable filter
        // below as unquoted numbers.
        ObtainTeacherCourseIDs(ddl_courses_current.SelectedValue,
            out course_number_current, out section_id_current, out grade_term_code_current);

        // Staging table with one typed row per checked grid row; both passes below filter this
        // same table.
        DataTable competency_assessment_data = new DataTable();
        DataColumn col = new DataColumn();
        col.DataType = System.Type.GetType("System.Int32");
        col.ColumnName = "CourseNumber";
        competency_assessment_data.Columns.Add(col);
        col = new DataColumn();
        col.DataType = System.Type.GetType("System.Int32");
        col.ColumnName = "SectionID";
        competency_assessment_data.Columns.Add(col);
        col = new DataColumn();
        col.DataType = System.Type.GetType("System.Int32");
        col.ColumnName = "GradeTermCode";
        competency_assessment_data.Columns.Add(col);


        col = new DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "SubjectAreaID";
        competency_assessment_data.Columns.Add(col);
        col = new DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "StandardID";
        competency_assessment_data.Columns.Add(col);
        col = new DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "StandardName";
        competency_assessment_data.Columns.Add(col);
        col = new DataColumn();
        col.DataType = System.Type.GetType("System.Int32");
        col.ColumnName = "AssessmentAreaType";
        competency_assessment_data.Columns.Add(col);
        col = new DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "StandardCategoryID";
        competency_assessment_data.Columns.Add(col);

        col = new DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "BenchmarkGroupID";
        competency_assessment_data.Columns.Add(col);
        col = new DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "BenchmarkID";
        competency_assessment_data.Columns.Add(col);
        col = new DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "BenchmarkName";
        competency_assessment_data.Columns.Add(col);
        col = new DataColumn();
        col.DataType = System.Type.GetType("System.Int32");
        col.ColumnName = "AssessmentCount";
        competency_assessment_data.Columns.Add(col);

        col = new DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "CategoryID";
        competency_assessment_data.Columns.Add(col);
        col = new DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "AssignmentID";
        competency_assessment_data.Columns.Add(col);

        col = new DataColumn();
        col.DataType = System.Type.GetType("System.Int32");
        col.ColumnName = "AssessmentCalculationType";
        competency_assessment_data.Columns.Add(col);
        col = new DataColumn();
        col.DataType = System.Type.GetType("System.Int32");
        col.ColumnName = "CalculateOption";
        competency_assessment_data.Columns.Add(col);
        col = new DataColumn();
        col.DataType = System.Type.GetType("System.Int32");
        col.ColumnName = "HighScoresToUse";
        competency_assessment_data.Columns.Add(col);
        col = new DataColumn();
        col.DataType = System.Type.GetType("System.Int32");
        col.ColumnName = "RecentScores";
        competency_assessment_data.Columns.Add(col);
        col = new DataColumn();
        col.DataType = System.Type.GetType("System.Int32");
        col.ColumnName = "DecayingAverage";
        competency_assessment_data.Columns.Add(col);
        col = new DataColumn();
        col.DataType = System.Type.GetType("System.Int32");
        col.ColumnName = "ProficiencyTargetNumber";
        competency_assessment_data.Columns.Add(col);


        col = new DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "SubjectAreaID_SB";
        competency_assessment_data.Columns.Add(col);
        col = new DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "StandardID_SB";
        competency_assessment_data.Columns.Add(col);
        col = new DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "BenchmarkGroupID_SB";
        competency_assessment_data.Columns.Add(col);
        col = new DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "BenchmarkID_SB";
        competency_assessment_data.Columns.Add(col);
        col = new DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "EndOfTermDate";
        competency_assessment_data.Columns.Add(col);

        // Only checked rows are staged. With nothing checked, both passes find no rows and only
        // the refresh at the end runs.
        for (int i = 0; i < gv_assessment_import_prior.Rows.Count; i++) {
            if (((CheckBox)gv_assessment_import_prior.Rows[i].FindControl("cb_selected")).Checked) {
                // The subject area, standard, benchmark group and benchmark IDs go through
                // StringCleaner before staging, while most other labels are stored as displayed.
                string subject_area_id = Common_thread_safe.StringCleaner(((Label)gv_assessment_import_prior.Rows[i].FindControl("lbl_subject_area_id")).Text);
                string standard_id = Common_thread_safe.StringCleaner(((Label)gv_assessment_import_prior.Rows[i].FindControl("lbl_standard_id")).Text);
                string standard_name = ((Label)gv_assessment_import_prior.Rows[i].FindControl("lbl_standard_name")).Text;
                // The staged StandardName is taken from the lbl_standard_name_copy label.
                string standard_name_copy = ((Label)gv_assessment_import_prior.Rows[i].FindControl("lbl_standard_name_copy")).Text;
                string standard_category_id = ((Label)gv_assessment_import_prior.Rows[i].FindControl("lbl_standard_category_id")).Text;
                string assessment_area_type = ((Label)gv_assessment_import_prior.Rows[i].FindControl("lbl_assessment_area_type")).Text;
                string benchmark_group_id = Common_thread_safe.StringCleaner(((Label)gv_assessment_import_prior.Rows[i].FindControl("lbl_benchmark_group_id")).Text);
                string benchmark_id = Common_thread_safe.StringCleaner(((Label)gv_assessment_import_prior.Rows[i].FindControl("lbl_benchmark_id")).Text);
                string benchmark_name = ((Label)gv_assessment_import_prior.Rows[i].FindControl("lbl_benchmark_name")).Text;
                string assessment_count = ((Label)gv_assessment_import_prior.Rows[i].FindControl("lbl_assessment_count")).Text;
                string category_id = ((Label)gv_assessment_import_prior.Rows[i].FindControl("lbl_category_id")).Text;
                string assignment_id = ((Label)gv_assessment_import_prior.Rows[i].FindControl("lbl_assignment_id")).Text;
                string assessment_calculation_type = ((Label)gv_assessment_import_prior.Rows[i].FindControl("lbl_assessment_calculation_type")).Text;
                string calculate_option = ((Label)gv_assessment_import_prior.Rows[i].FindControl("lbl_calculate_option")).Text;
                string high_scores_to_use = ((Label)gv_assessment_import_prior.Rows[i].FindControl("lbl_high_scores_to_use")).Text;
                string recent_scores = ((Label)gv_assessment_import_prior.Rows[i].FindControl("lbl_recent_scores")).Text;
                string decaying_average = ((Label)gv_assessment_import_prior.Rows[i].FindControl("lbl_decaying_average")).Text;
                string proficiency_target_number = ((Label)gv_assessment_import_prior.Rows[i].FindControl("lbl_proficiency_target_number")).Text;
                string subject_area_id_sb = ((Label)gv_assessment_import_prior.Rows[i].FindControl("lbl_subject_area_id_sb")).Text;
                string standard_id_sb = ((Label)gv_assessment_import_prior.Rows[i].FindControl("lbl_standard_id_sb")).Text;
                string benchmark_group_id_sb = ((Label)gv_assessment_import_prior.Rows[i].FindControl("lbl_benchmark_group_id_sb")).Text;
                string benchmark_id_sb = ((Label)gv_assessment_import_prior.Rows[i].FindControl("lbl_benchmark_id_sb")).Text;
                string end_of_term_date = ((Label)gv_assessment_import_prior.Rows[i].FindControl("lbl_end_of_term_date")).Text;

                // Assigning label text to the Int32 columns makes the DataRow convert it to the
                // column type, so those labels must hold numeric text for the row to be stored.
                DataRow new_row = competency_assessment_data.NewRow();
                // Every staged row carries the current course, section and term, so the later
                // filters on these values match it.
                new_row["CourseNumber"] = course_number_current;
                new_row["SectionID"] = section_id_current;
                new_row["GradeTermCode"] = grade_term_code_current;
                new_row["SubjectAreaID"] = subject_area_id;
                new_row["StandardID"] = standard_id;
                new_row["StandardName"] = standard_name_copy;
                new_row["StandardCategoryID"] = standard_category_id;
                new_row["AssessmentAreaType"] = assessment_area_type;
                new_row["BenchmarkGroupID"] = benchmark_group_id;
                new_row["BenchmarkID"] = benchmark_id;
                new_row["BenchmarkName"] = benchmark_name;
                new_row["AssessmentCount"] = assessment_count;
                new_row["CategoryID"] = category_id;
                new_row["AssignmentID"] = assignment_id;
                new_row["AssessmentCalculationType"] = assessment_calculation_type;
                new_row["CalculateOption"] = calculate_option;
                new_row["HighScoresToUse"] = high_scores_to_use;
                new_row["RecentScores"] = recent_scores;
                new_row["DecayingAverage"] = decaying_average;
                new_row["ProficiencyTargetNumber"] = proficiency_target_number;
                new_row["SubjectAreaID_SB"] = subject_area_id_sb;
                new_row["StandardID_SB"] = standard_id_sb;
                new_row["BenchmarkGroupID_SB"] = benchmark_group_id_sb;
                new_row["BenchmarkID_SB"] = benchmark_id_sb;
                new_row["EndOfTermDate"] = end_of_term_date;
                competency_assessment_data.Rows.Add(new_row);
            }
        }

        string query = "";
        string assessment_area_query = "";

        // Import Assessment Area Data First
        string assessment_area_filter_expression = "BenchmarkID = ''";
        // Rows whose BenchmarkID is empty are assessment areas; every other staged row is handled
        // as a benchmark in the second pass.
        DataRow[] assessment_area_rows = competency_assessment_data.Select(assessment_area_filter_expression);
        if (assessment_area_rows.Length > 0) {
            foreach (DataRow assessment_area_row in assessment_area_rows) {
                string subject_area_id = assessment_area_row["SubjectAreaID"].ToString();
                string standard_name = Common_thread_safe.StringCleaner(assessment_area_row["StandardName"].ToString());
                string standard_category_id = assessment_area_row["StandardCategoryID"].ToString();
                // Stays the literal NULL unless a linked category is copied below, in which case
                // the area is inserted with the new category's ID.
                string category_id_current = "NULL";
                // Throws if the staged AssessmentAreaType is not numeric.
                int assessment_area_type = Convert.ToInt32(assessment_area_row["AssessmentAreaType"]);

                // A non-empty category ID means the area is tied to a prior gradebook category,
                // which is duplicated into the current section before the area is written.
                if (standard_category_id != "") {
                    // The round trip through Int64 normalizes the ID before it goes into SQL, e.g.
                    // "0042" becomes "42"; non-numeric text throws FormatException.
                    standard_category_id = Convert.ToInt64(standard_category_id).ToString();
                    string CategoriesTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");
                    // The SELECT forces IsSingleAssignmentCategory and IsExtraCredit to 0, so the
                    // copy always gets both flags false whatever the source row held.
                    string query_categories_prior = "SELECT CategoryName , CategoryDate , CategoryPoints , CategoryWeight , AssignmentWeights , CalculateOption , LowScoresToDrop , RecentScores , DecayingAverage , 0 AS IsSingleAssignmentCategory , 0 AS IsExtraCredit , SortOrder , CategoryID AS CopyOfCategoryID FROM " + CategoriesTablename + " WHERE CategoryID = " + standard_category_id + ";";
                    DataTable dt_prior_categories = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query_categories_prior);

                    // Rows[0] expects the prior category to exist; an empty result throws and
                    // stops the import at this row.
                    string category_name = dt_prior_categories.Rows[0]["CategoryName"].ToString();
                    category_name = Common_thread_safe.StringCleaner(category_name);
                    string category_date = dt_prior_categories.Rows[0]["CategoryDate"].ToString();
                    // An empty date becomes the unquoted SQL NULL; otherwise it is reformatted for
                    // MySQL and single-quoted.
                    if (category_date != "") {
                        category_date = Common_thread_safe.ReformatDateForMySQL(category_date);
                        category_date = "'" + category_date + "'";
                    }
                    else {
                        category_date = "NULL";
                    }
                    // Scoring settings are copied as read; a NULL in any of these columns makes
                    // its Convert call throw.
                    double category_points = Convert.ToDouble(dt_prior_categories.Rows[0]["CategoryPoints"]);
                    double category_weight = Convert.ToDouble(dt_prior_categories.Rows[0]["CategoryWeight"]);
                    int assignment_weights = Convert.ToInt32(dt_prior_categories.Rows[0]["AssignmentWeights"]);
                    int calculate_option = Convert.ToInt32(dt_prior_categories.Rows[0]["CalculateOption"]);
                    int low_scores_to_drop = Convert.ToInt32(dt_prior_categories.Rows[0]["LowScoresToDrop"]);
                    int recent_scores = Convert.ToInt32(dt_prior_categories.Rows[0]["RecentScores"]);
                    double decaying_average = Convert.ToDouble(dt_prior_categories.Rows[0]["DecayingAverage"]);
                    // Convert.ToBoolean of the forced 0 gives false, and bool.ToString() writes
                    // False into the SQL, which MySQL reads as a boolean literal.
                    bool is_single_assignment_category = Convert.ToBoolean(dt_prior_categories.Rows[0]["IsSingleAssignmentCategory"]);
                    bool is_extra_credit = Convert.ToBoolean(dt_prior_categories.Rows[0]["IsExtraCredit"]);
                    int sort_order = Convert.ToInt32(dt_prior_categories.Rows[0]["SortOrder"]);


                    // The copy belongs to the current teacher, course, section and term. It keeps
                    // the source category's scoring settings, records the source ID in
                    // CopyOfCategoryID and gets white as its color.
                    string query_insert_category = "INSERT INTO " + CategoriesTablename + " (CategoryName , CategoryDate , TeacherNumber , CourseNumber , SectionID , GradeTermCode , CategoryPoints , CategoryWeight , AssignmentWeights , CalculateOption , LowScoresToDrop , RecentScores , DecayingAverage , IsSingleAssignmentCategory , IsExtraCredit , SortOrder , CopyOfCategoryID , CategoryColor) " + "VALUES( '" + category_name + "' , " + category_date + ", " + teacher_num.ToString() + ", " + course_number_current + ", " + section_id_current + ", " + grade_term_code_current + ", " + category_points.ToString() + ", " + category_weight.ToString() + ", " + assignment_weights.ToString() + ", " + calculate_option.ToString() + ", " + low_scores_to_drop.ToString() + ", " + recent_scores.ToString() + ", " + decaying_average.ToString() + ", " + is_single_assignment_category.ToString() + ", " + is_extra_credit.ToString() + ", " + sort_order.ToString() + ", " + standard_category_id + ", '#FFFFFF');";

                    // The generated identity of the new category becomes the CategoryID of the
                    // area inserted below.
                    category_id_current = TelmeLio.DataAccess.RunInsertTranReturnIdentity(query_insert_category).ToString();
                }

                // The next area ID is the numeric maximum of existing IDs in this course, section
                // and term, plus one. CAST makes '10' outrank '9', so existing IDs '1', '2', '10'
                // give 11. An empty section yields IFNULL 0, so the first ID is 1.
                string query_max_assessment_area_id = "SELECT IFNULL(MAX(CAST(ID AS SIGNED)),0) AS IDMax FROM " + CompetencyStandardsTablename + " WHERE CourseNumber = " + course_number_current + " AND SectionID = " + section_id_current + " AND GradeTermCode = " + grade_term_code_current + " ORDER BY ID;";
                // Queried again for every row, so each area inserted in this loop raises the
                // maximum that the next row sees.
                int new_assessment_area_id = Convert.ToInt32(TelmeLio.DataAccess.RunSqlQuerywithDataTable(query_max_assessment_area_id).Rows[0]["IDMax"]) + 1;
                string assessment_area_id_current = new_assessment_area_id.ToString();

                // The area ID is written as a quoted string with the cleaned name and the staged
                // subject area; CategoryID is either the copied category's identity or NULL.
                string query_standard = "INSERT INTO " + CompetencyStandardsTablename + " (CourseNumber , SectionID , GradeTermCode , SubjectAreaID , ID , Name , AssessmentAreaType , CategoryID) VALUES( " + course_number_current + " , " + section_id_current + ", " + grade_term_code_current + ", '" + subject_area_id + "', '" + assessment_area_id_current + "', '" + standard_name + "', " + assessment_area_type.ToString() + " , " + category_id_current + ");";
                TelmeLio.DataAccess.RunSqlQuerywithDataTable(query_standard);
            }
        }

        // Re-read after the first pass so it includes the areas just created. The join on
        // CourseSections keeps only sections where the current teacher is listed. Benchmarks use
        // this table to find their parent area.
        DataTable dt_current_assessment_areas_categories = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT s.CourseNumber , s.SectionID , s.SubjectAreaID , s.ID AS StandardID , s.Name AS StandardName , s.CategoryID FROM " + CompetencyStandardsTablename + " s JOIN " + CourseSectionsTablename + " cs ON s.CourseNumber = cs.CourseNum AND s.SectionID = cs.SectionID WHERE s.CourseNumber = " + course_number_current + " AND s.SectionID = " + section_id_current + " AND s.GradeTermCode = " + grade_term_code_current + " AND cs.Teacher = " + teacher_num.ToString() + ";");


        // Import Benchmark Data 
        string benchmark_filter_expression = "BenchmarkID <> ''";
        DataRow[] benchmark_rows = competency_assessment_data.Select(benchmark_filter_expression);
        if (benchmark_rows.Length > 0) {
            foreach (DataRow benchmark_row in benchmark_rows) {
                // Both builders are reset for each benchmark; assessment_area_query is built by
                // concatenation, so without the reset one benchmark's assessment inserts would be
                // sent again with the next.
                query = "";
                assessment_area_query = "";
                string benchmark_group_id = benchmark_row["BenchmarkGroupID"].ToString();
                string subject_area_id = benchmark_row["SubjectAreaID"].ToString();
                string benchmark_name = Common_thread_safe.StringCleaner(benchmark_row["BenchmarkName"].ToString());
                // The name is escaped for a DataTable.Select literal rather than for SQL, because
                // it is used only in the in-memory filter below.
                string standard_name = Common_thread_safe.CleanDataTableSelectLiterals(benchmark_row["StandardName"].ToString());
                int assessment_count = Convert.ToInt32(benchmark_row["AssessmentCount"]);
                string category_id = benchmark_row["CategoryID"].ToString();
                string assignment_id = benchmark_row["AssignmentID"].ToString();
                int assessment_calculation_type = Convert.ToInt32(benchmark_row["AssessmentCalculationType"]);
                int calculate_option = Convert.ToInt32(benchmark_row["CalculateOption"]);
                int high_scores_to_use = Convert.ToInt32(benchmark_row["HighScoresToUse"]);
                int recent_scores = Convert.ToInt32(benchmark_row["RecentScores"]);
                double decaying_average = Convert.ToDouble(benchmark_row["DecayingAverage"]);
                int proficiency_target_number = Convert.ToInt32(benchmark_row["ProficiencyTargetNumber"]);
                string subject_area_id_sb = benchmark_row["SubjectAreaID_SB"].ToString();
                string standard_id_sb = benchmark_row["StandardID_SB"].ToString();
                string benchmark_group_id_sb = benchmark_row["BenchmarkGroupID_SB"].ToString();
                string benchmark_id_sb = benchmark_row["BenchmarkID_SB"].ToString();
                string end_of_term_date = benchmark_row["EndOfTermDate"].ToString();

                // Empty IDs become the unquoted literal NULL; others are normalized through Int64,
                // as with the category ID above.
                if (category_id == "") { category_id = "NULL"; }
                else {
                    category_id = Convert.ToInt64(category_id).ToString();
                }
                if (assignment_id == "") { assignment_id = "NULL"; }
                else {
                    assignment_id = Convert.ToInt64(assignment_id).ToString();
                }
                // Each optional text value becomes either NULL or a single-quoted literal, ready
                // to place in SQL.
                if (subject_area_id_sb == "") { subject_area_id_sb = "NULL"; }
                else {
                    subject_area_id_sb = "'" + subject_area_id_sb + "'";
                }
                if (standard_id_sb == "") { standard_id_sb = "NULL"; }
                else {
                    standard_id_sb = "'" + standard_id_sb + "'";
                }
                if (benchmark_group_id_sb == "") { benchmark_group_id_sb = "NULL"; }
                else {
                    benchmark_group_id_sb = "'" + benchmark_group_id_sb + "'";
                }
                if (benchmark_id_sb == "") { benchmark_id_sb = "NULL"; }
                else {
                    benchmark_id_sb = "'" + benchmark_id_sb + "'";
                }
                // An empty date becomes NULL; otherwise it is reformatted for MySQL and quoted.
                if (end_of_term_date == "") { end_of_term_date = "NULL"; }
                else {
                    end_of_term_date = "'" + Common_thread_safe.ReformatDateForMySQL(end_of_term_date) + "'";
                }


                // The parent area is found by name within the current course and section; when
                // several areas share the name, the first is used. A benchmark with no matching
                // area produces no inserts at all.
                DataRow[] matching_rows = dt_current_assessment_areas_categories.Select("StandardName = '" + standard_name + "' AND CourseNumber = " + course_number_current + " AND SectionID = " + section_id_current + "");
                if (matching_rows.Length > 0) {
                    string assessment_area_id = matching_rows[0]["StandardID"].ToString();
                    // Category of the matched current area, which for an area created above is the
                    // copied category; an empty value becomes NULL.
                    string category_id_curr = matching_rows[0]["CategoryID"].ToString();
                    if (category_id_curr == "") {
                        category_id_curr = "NULL";
                    }

                    // An assignment is copied only when both its prior category ID and its
                    // assignment ID were staged.
                    if (category_id != "NULL" && assignment_id != "NULL") {
                        string AssignmentsTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");
                        // Reads the source assignment by category and assignment ID; Rows[0] below
                        // expects it to exist and throws otherwise.
                        string query_assignment_prior = "SELECT AssignmentName , AssignmentDate , AssignmentPoints , AssignmentWeight , SortOrder , SubjectAreaID , StandardID , BenchmarkGroupID , BenchmarkID , InstanceID , BenchmarkAssignmentWeight , IFNULL(BenchmarkAssignmentWeight, 0) AS BenchmarkAssignmentWeight FROM " + AssignmentsTablename + " WHERE CategoryID = " + category_id + " AND AssignmentID = " + assignment_id + ";";
                        DataTable dt_prior_assignment = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query_assignment_prior);
                        string assignment_name = dt_prior_assignment.Rows[0]["AssignmentName"].ToString();
                        assignment_name = Common_thread_safe.StringCleaner(assignment_name);
                        string assignment_date = dt_prior_assignment.Rows[0]["AssignmentDate"].ToString();
                        if (assignment_date != "") {
                            assignment_date = Common_thread_safe.ReformatDateForMySQL(assignment_date);
                            assignment_date = "'" + assignment_date + "'";
                        }
                        else {
                            assignment_date = "NULL";
                        }
                        double assignment_points = Convert.ToDouble(dt_prior_assignment.Rows[0]["AssignmentPoints"]);
                        double assignment_weight = Convert.ToDouble(dt_prior_assignment.Rows[0]["AssignmentWeight"]);
                        int sort_order = Convert.ToInt32(dt_prior_assignment.Rows[0]["SortOrder"]);
                        string assignment_subject_area_id = dt_prior_assignment.Rows[0]["SubjectAreaID"].ToString();
                        // This and the following optional columns each become either a
                        // single-quoted literal or NULL.
                        if (assignment_subject_area_id != "") {
                            assignment_subject_area_id = "'" + assignment_subject_area_id + "'";
                        }
                        else {
                            assignment_subject_area_id = "NULL";
                        }
                        string assignment_standard_id = dt_prior_assignment.Rows[0]["StandardID"].ToString();
                        if (assignment_standard_id != "") {
                            assignment_standard_id = "'" + assignment_standard_id + "'";
                        }
                        else {
                            assignment_standard_id = "NULL";
                        }
                        string assignment_benchmark_group_id = dt_prior_assignment.Rows[0]["BenchmarkGroupID"].ToString();
                        if (assignment_benchmark_group_id != "") {
                            assignment_benchmark_group_id = "'" + assignment_benchmark_group_id + "'";
                        }
                        else {
                            assignment_benchmark_group_id = "NULL";
                        }
                        string assignment_benchmark_id = dt_prior_assignment.Rows[0]["BenchmarkID"].ToString();
                        if (assignment_benchmark_id != "") {
                            assignment_benchmark_id = "'" + assignment_benchmark_id + "'";
                        }
                        else {
                            assignment_benchmark_id = "NULL";
                        }
                        string instance_id = dt_prior_assignment.Rows[0]["InstanceID"].ToString();
                        if (instance_id != "") {
                            instance_id = "'" + instance_id + "'";
                        }
                        else {
                            instance_id = "NULL";
                        }
                        // An empty weight becomes NULL; any other value is inserted unquoted.
                        string benchmark_assignment_weight = dt_prior_assignment.Rows[0]["BenchmarkAssignmentWeight"].ToString();
                        if (benchmark_assignment_weight == "") {
                            benchmark_assignment_weight = "NULL";
                        }

                        // The copy goes under the matched area's current category rather than its
                        // prior category, so it lands in the current section's gradebook; if that
                        // area has no category, CategoryID is NULL.
                        string query_insert_assignment = "INSERT INTO " + AssignmentsTablename + " (CategoryID , AssignmentName , AssignmentDate , AssignmentPoints , AssignmentWeight , SortOrder , SubjectAreaID , StandardID , BenchmarkGroupID , BenchmarkID , InstanceID , BenchmarkAssignmentWeight ) " + "VALUES( " + category_id_curr + ", '" + assignment_name + "' , " + assignment_date + ", " + assignment_points.ToString() + ", " + assignment_weight.ToString() + ", " + sort_order.ToString() + ", " + assignment_subject_area_id + ", " + assignment_standard_id + ", " + assignment_benchmark_group_id + ", " + assignment_benchmark_id + ", " + instance_id + ", " + benchmark_assignment_weight + ");";

                        string assignment_id_current = TelmeLio.DataAccess.RunInsertTranReturnIdentity(query_insert_assignment).ToString();
                    }

                    // Uses the same max-plus-one scheme as area IDs, scoped to course, section and
                    // term across all benchmarks, not per area; two areas with one new benchmark
                    // each get IDs 1 and 2 in an empty section.
                    string query_max_benchmark_id = "SELECT IFNULL(MAX(CAST(ID AS SIGNED)),0) AS IDMax FROM " + CompetencyBenchmarksTablename + " WHERE CourseNumber = " + course_number_current + " AND SectionID = " + section_id_current + " AND GradeTermCode = " + grade_term_code_current + " ORDER BY ID;";
                    int new_benchmark_id = Convert.ToInt32(TelmeLio.DataAccess.RunSqlQuerywithDataTable(query_max_benchmark_id).Rows[0]["IDMax"]) + 1;
                    string benchmark_id_current = new_benchmark_id.ToString();

                    // The benchmark points at the matched area's ID; the subject area and
                    // benchmark group ID come from the staged row.
                    query = "INSERT INTO " + CompetencyBenchmarksTablename + " (CourseNumber , SectionID , GradeTermCode , SubjectAreaID , StandardID , BenchmarkGroupID , ID , Name , AssessmentCount) " + "VALUES(" + course_number_current + ", " + section_id_current + " , " + grade_term_code_current + " , '" + subject_area_id + "', '" + assessment_area_id + "', '" + benchmark_group_id + "', '" + benchmark_id_current + "', '" + benchmark_name + "', " + assessment_count.ToString() + ");";

                    // Adds one placeholder assessment per count, numbered from 1. A count of 3
                    // appends inserts for AssessmentIDs 1, 2 and 3, named "Assessment 1" to
                    // "Assessment 3" with no description or date. A count of 0 appends none.
                    for (int i = 1; i <= assessment_count; i++) {
                        assessment_area_query = assessment_area_query + "INSERT INTO " + CompetencyAssessmentsTablename + " (CourseNumber , SectionID , GradeTermCode , SubjectAreaID , StandardID , BenchmarkGroupID , BenchmarkID , AssessmentID , Name , AssessmentDesc , AssessmentDate) " + "VALUES(" + course_number_current + ", " + section_id_current + ", " + grade_term_code_current + ", '" + subject_area_id + "', '" + assessment_area_id + "', '" + benchmark_group_id + "', '" + benchmark_id_current + "', " + i.ToString() + ", 'Assessment " + i.ToString() + "', NULL , NULL);";
                    }

                    // The benchmark insert and its assessment inserts go out together in one call,
                    // with the benchmark first.
                    TelmeLio.DataAccess.RunSqlQuerywithDataTable(query + assessment_area_query);
                }
            }
        }

        // Clears every selection, so pressing the button again stages nothing until rows are
        // re-checked.
        cb_select_all_assessments_import_prior.Checked = false;
        for (int i = 0; i < gv_assessment_import_prior.Rows.Count; i++) {
            ((CheckBox)gv_assessment_import_prior.Rows[i].FindControl("cb_selected")).Checked = false;
        }

        // Reloads standards and benchmarks so the areas and benchmarks created above appear.
        LoadStandards();
        LoadBenchmarks();
        // Rebinds the current-course import grid from the same dropdown value used for the
        // inserts.
        gv_assessment_import_current.DataSource = LoadAssessmentAreaAndFormativeAssessmentsCurrent(ddl_courses_current.SelectedValue);
        gv_assessment_import_current.DataBind();

        // Refreshes the update panel and reopens the import popup, so the teacher sees the result
        // without leaving it.
        this.update_panel_import.Update();
        mpe_import.Show();
    }
}
