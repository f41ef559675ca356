/*
 * Builds the published progress reports for one course section and grade term, then stores one
 * report per student. It reads the section, term and teacher, and loads gradebook scores and
 * competency standards, benchmarks and results. Where the settings call for it, it recalculates
 * second-level percentages, then gets to-date percentages from the Gradebook helpers. Students
 * found through categories and through benchmark results are merged, and the student, category,
 * assignment and competency tables are joined in one DataSet by relations. A repeater renders that
 * DataSet to HTML, which is split into per-student pieces. After the earlier publication for the
 * section and term is deleted, each piece is inserted with its grade data, and a SIF event can
 * follow for each published section.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using System.IO;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Classroom.v1;
using Google.Apis.Classroom.v1.Data;
using Google.Apis.Services;
using System.Text.RegularExpressions;





public partial class Scores_assignment_scores : System.Web.UI.Page
{
    /// <summary>
    /// Publishes one progress report per enrolled student for the course section and grade term
    /// held in the page's hidden fields. publish_date must parse as a date, because it is converted
    /// for the in-memory date filters. Its raw text is also pasted into SQL date comparisons and
    /// into each inserted PublishDate, so its text form must suit the database too.
    /// default_term_code is only stored with each published row. At the end the page shows how many
    /// rows were inserted.
    /// </summary>
    protected void PublishAssignments(string publish_date, int default_term_code)
    {
        // Client number, used further down only to ask whether MI and LI assignment scores count
        // as half of the assignment's points.
        int client_spc_num = Lic_Specs.GetClientNumAsLong();
        // Student and teacher tables come from the year-specific name helper, while the gradebook
        // and competency tables below also depend on the building. Every query in this method
        // concatenates these names, so they must all resolve for the same year and building.
        String personnel_table = SqlTableDefinitions.GetAYearTablename("Students");
        String sysinfo_teachers_table = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        String gradebook_categories_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");
        String gradebook_assignments_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");
        String gradebook_grades_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
        String gradebook_courses_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Courses");
        String coursesections_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        String courses_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        String static_gradebook_progress_reports_published_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ProgressReports_Publish");
        String static_gradebook_gradecalculation_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_GradeCalculation");
        String static_gradebook_competency_subjectareas_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_subjectareas");
        String static_gradebook_competency_groups_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_benchmarkgroups");
        String static_gradebook_competency_standards_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_standards");
        String static_gradebook_competency_benchmarks_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_benchmarks");
        String static_gradebook_competency_benchmarkresults_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_benchmarkresults");
        String static_gradebook_competency_resultdef_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_resultdefs");
        String static_gradebook_competency_assessments_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_assessments");
        String static_gradebook_competency_assessmentresults_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_assessmentresults");

        // Grade term descriptions come from one fixed table name rather than a year or building
        // variant. The student query joins it to label each term with GradeTermCodeDescription.
        String static_gradebook_gradeterms_table = "static_gradebook_gradeterms";

        // Course, section and term are read from hidden fields on the page. Convert.ToInt32 throws
        // on an empty or non-numeric value, so publishing needs a section and term already
        // selected.
        int course_number = System.Convert.ToInt32(hdn_course_number.Value);
        int course_section_id = Convert.ToInt32(hdn_course_section_id.Value);
        int grade_term_code = Convert.ToInt32(hdn_grade_term_code.Value);
        // Building number of the current license. It is passed to every percentage-visibility
        // check below, so that decision can differ by building.
        short building_number = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);

        // The teacher is looked up from the course section, so every query below filters on the
        // section's teacher and not on the signed-in user.
        int teacher_number = AldaTor.Gradebook.GetCourseSectionTeacherNumber(course_number, course_section_id);

        // Both flags come from session, and a null value converts to false. roundup is passed to
        // each FindTheGrade call and to CalculateToDate. calc_using_letter, when true, skips both
        // the second-level recalculation and the second-level percentage display.
        Boolean roundup = System.Convert.ToBoolean(AldaTor.Gradebook.GetSessionObj("IsRoundToDetermineGrades"));
        Boolean calc_using_letter = System.Convert.ToBoolean(AldaTor.Gradebook.GetSessionObj("IsCalcUsingLetterGrades"));

        // Check to see if this is a first or second semester class.
        DataTable courses_data = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT c.CourseName , c.CourseTermType , c.GradingSchemeID " +
            "FROM " + gradebook_categories_table + " cat " +
            "JOIN " + coursesections_table + " cs " +
            "ON cat.CourseNumber = cs.CourseNum AND cat.SectionID = cs.SectionID " +
            "JOIN " + courses_table + " c " +
            "ON cs.CourseNum = c.CourseNum " +
            "WHERE cat.TeacherNumber = " + teacher_number + " " +
            "AND cat.CourseNumber = " + course_number + " " +
            "AND cat.SectionID = " + course_section_id + " " +
            "AND cat.GradeTermCode = " + grade_term_code + ";");

        // Term type and grading scheme default to 0 when the section has no category rows for this
        // term. 0 matches none of the term-type branches below, so no second-level percentages are
        // then recalculated or shown. If several rows come back, only the first one is used.
        int course_term_type = 0;
        int grading_scheme_id = 0;
        if (courses_data.Rows.Count > 0)
        {
            course_term_type = Convert.ToInt32(courses_data.Rows[0]["CourseTermType"]);
            grading_scheme_id = Convert.ToInt32(courses_data.Rows[0]["GradingSchemeID"]);
        }

        // Tables for the competency section.
        DataTable all_competency_section_cats = new DataTable();
        // These empty starting tables are replaced below by filtered copies made with
        // DataView.ToTable, so the initial instances are never filled.
        DataTable all_competency_section_assignments = new DataTable();
        DataTable all_competency_section_standards = new DataTable();

        // Standards that have results for students still enrolled in the section, with one row per
        // student, subject area and standard after DISTINCT. IFNULL turns a missing CategoryID
        // into 0, which the filter below uses to pick standards not tied to a gradebook category.
        DataTable dt_standard_info = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT br.StuRefNum , br.CourseNumber , br.SectionID , br.GradeTermCode , br.SubjectAreaID , br.StandardID , s.Name AS StandardName , IFNULL(s.CategoryID, 0) AS CategoryID " +
            "FROM " + gradebook_grades_table + " g " +
            "JOIN " + static_gradebook_competency_benchmarkresults_table + " br " +
            "ON br.StuRefNum = g.StuRefNum  AND br.CourseNumber = g.CourseNumber AND br.SectionID = g.SectionID " +
            "JOIN " + static_gradebook_competency_standards_table + " s " +
            "ON br.CourseNumber = s.CourseNumber AND br.SectionID = s.SectionID AND br.GradeTermCode = s.GradeTermCode AND br.SubjectAreaID = s.SubjectAreaID AND br.StandardID = s.ID " +
            "WHERE br.CourseNumber = " + course_number + " " +
            "AND br.SectionID = " + course_section_id + " " +
            "AND br.GradeTermCode = " + grade_term_code + " " +
            "AND br.TeacherNumber = " + teacher_number + " " +
            "AND g.IsStudentStillInClass = 1;");

        // Clone copies only the schema, so column types can still be changed before any row is
        // imported. CourseNumber, SectionID and GradeTermCode (indexes 1 to 3) become Int16 to
        // match the Int16 key columns of the student table they are related to at the end.
        // CategoryID (index 7) becomes Int32. A DataRelation requires its paired columns to have
        // the same type, and ImportRow converts each value into the new types.
        DataTable dt_standard_info2 = dt_standard_info.Clone();
        dt_standard_info2.Columns[1].DataType = typeof(System.Int16);
        dt_standard_info2.Columns[2].DataType = typeof(System.Int16);
        dt_standard_info2.Columns[3].DataType = typeof(System.Int16);
        dt_standard_info2.Columns[7].DataType = typeof(System.Int32);

        // Each row is copied into the converted schema, so the original query table is used only
        // as a source from here on.
        foreach (DataRow dr in dt_standard_info.Rows)
        {
            dt_standard_info2.ImportRow(dr);
        }

        // Keeps only standards whose CategoryID is 0. They become the standards table (index 3) of
        // the final DataSet, related to students by course, section and student.
        all_competency_section_standards = new System.Data.DataView(dt_standard_info2)
        {
            RowFilter = "CategoryID = 0"
        }.ToTable();

        // The publish date is reduced to its date part and formatted as month/day/year. That text
        // goes inside #...# date literals in the DataView row filters below. Convert.ToDateTime
        // throws if publish_date cannot be parsed.
        DateTime dt_publish_date = Convert.ToDateTime(publish_date);
        DateTime dt_end_dt_publish_date = dt_publish_date.Date;
        String edt_publish_date = string.Format("{0:MM/dd/yyyy}", dt_end_dt_publish_date);

        // Benchmark rows for enrolled students; CategoryID and AssignmentID are 0 when the
        // benchmark has no linked assignment. AssessmentCalculation is built as type text, ' - ',
        // then option text. For example, type 1 with CalculateOption 2 and RecentScores 3 gives
        // 'Assignment Score - Most Recent Scores (3)', and type 0 gives 'None - '.
        // CalculatedResultID is 0 when no assessment result row exists. The three empty text
        // columns are placeholders that the definition lookups fill.
        DataTable dt_bench_grp_info = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT br.StuRefNum , br.CourseNumber , br.SectionID , br.GradeTermCode , br.SubjectAreaID , br.StandardID , br.BenchmarkID , b.Name AS BenchmarkName , IFNULL(b.CategoryID, 0) AS CategoryID , IFNULL(b.AssignmentID, 0) AS AssignmentID , CONCAT((CASE WHEN b.AssessmentCalculationType = 0 THEN 'None' WHEN b.AssessmentCalculationType = 1 THEN 'Assignment Score' " +
            " WHEN b.AssessmentCalculationType = 2 THEN 'Benchmark Result' END), ' - ',  " +
            "(CASE WHEN b.CalculateOption = 1 AND b.AssessmentCalculationType > 0 THEN CONCAT('High Scores (', b.HighScoresToUse, ')') " +
            "WHEN b.CalculateOption = 2 AND b.AssessmentCalculationType > 0 THEN CONCAT('Most Recent Scores (', b.RecentScores, ')') " +
            "WHEN b.CalculateOption = 3 AND b.AssessmentCalculationType > 0 THEN CONCAT('Decaying Average (', b.DecayingAverage, '%)') " +
            "WHEN b.CalculateOption = 4 AND b.AssessmentCalculationType > 0 THEN CONCAT('Proficiency Target (', b.ProficiencyTargetNumber, ')') " +
            "ELSE CONCAT('') END)) AS AssessmentCalculation , IFNULL(ar.CalculatedResultID, 0) AS CalculatedResultID , '' AS CalculatedResultName , '' AS CalculatedResultColor , '' AS CalculatedResultNameDescription , " +
            "DATE_FORMAT(a1.AssignmentDate, '%m/%d/%Y') AS AssignmentDate " +
            "FROM " + gradebook_grades_table + " g " +
            "JOIN " + static_gradebook_competency_benchmarkresults_table + " br " +
            "ON br.StuRefNum = g.StuRefNum  AND br.CourseNumber = g.CourseNumber AND br.SectionID = g.SectionID " +
            "JOIN " + static_gradebook_competency_benchmarks_table + " b " +
            "ON br.CourseNumber = b.CourseNumber AND br.SectionID = b.SectionID AND br.GradeTermCode = b.GradeTermCode AND br.SubjectAreaID = b.SubjectAreaID AND br.StandardID = b.StandardID AND br.BenchmarkID = b.ID " +
            "LEFT JOIN " + static_gradebook_competency_assessmentresults_table + " ar " +
            "ON ar.CourseNumber = br.CourseNumber AND ar.SectionID = br.SectionID AND ar.GradeTermCode = br.GradeTermCode AND ar.SubjectAreaID = br.SubjectAreaID AND ar.StandardID = br.StandardID AND ar.BenchmarkID = br.BenchmarkID AND ar.StuRefNum = br.StuRefNum " +
            "LEFT JOIN " + gradebook_assignments_table + " a1 " +
            "ON b.CategoryID = a1.CategoryID AND b.AssignmentID = a1.AssignmentID " +
            "WHERE br.CourseNumber = " + course_number + " " +
            "AND br.SectionID = " + course_section_id + " " +
            "AND br.GradeTermCode = " + grade_term_code + " " +
            "AND br.TeacherNumber = " + teacher_number + " " +
            "AND g.IsStudentStillInClass = 1;");

        // Same schema-then-import conversion as for the standards. Indexes 1 to 3 become Int16,
        // and CategoryID and AssignmentID (indexes 8 and 9) become Int32, so the filtered copies
        // can take part in the DataSet relations built at the end.
        DataTable dt_bench_grp_info2 = dt_bench_grp_info.Clone();
        dt_bench_grp_info2.Columns[1].DataType = typeof(System.Int16);
        dt_bench_grp_info2.Columns[2].DataType = typeof(System.Int16);
        dt_bench_grp_info2.Columns[3].DataType = typeof(System.Int16);
        dt_bench_grp_info2.Columns[8].DataType = typeof(System.Int32);
        dt_bench_grp_info2.Columns[9].DataType = typeof(System.Int32);

        // Imports convert each query row into the Int16 and Int32 columns; the converted table is
        // then used under the name all_assignment_info.
        foreach (DataRow dr in dt_bench_grp_info.Rows)
        {
            dt_bench_grp_info2.ImportRow(dr);
        }

        DataTable all_assignment_info = dt_bench_grp_info2;

        // Benchmarks with neither a category nor an assignment. After their result colours are
        // attached, they become table index 4, the children of the standards table by student,
        // subject area and standard.
        all_competency_section_cats = new System.Data.DataView(all_assignment_info)
        {
            RowFilter = "CategoryID = 0 AND AssignmentID = 0"
        }.ToTable();

        // Benchmarks tied to an assignment, kept only when that assignment is dated on or before
        // the publish date or has no date. The LEFT JOIN leaves AssignmentDate null when no
        // assignment row matches. A row with only one of CategoryID and AssignmentID nonzero falls
        // into neither this table nor the previous one. This becomes table index 6, the child of
        // the per-student assignments.
        all_competency_section_assignments = new System.Data.DataView(all_assignment_info)
        {
            RowFilter = "CategoryID <> 0 AND AssignmentID <> 0 AND (AssignmentDate <= #" + edt_publish_date + "# OR AssignmentDate IS NULL)"
        }.ToTable();

        // Get all the results for the competency section.
        DataTable dt_result_info = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT br.StuRefNum , br.CourseNumber , br.SectionID , br.GradeTermCode , br.SubjectAreaID , br.StandardID , br.BenchmarkGroupID , br.BenchmarkID , br.AssessmentID , br.ResultID , CONCAT('*', br.ScoreNote) AS ScoreNote , ass.Name AS AssessmentName , ass.AssessmentDesc , DATE_FORMAT(ass.AssessmentDate, '%m/%d/%Y') AS AssessmentDate , IFNULL(b.CategoryID, 0) AS CategoryID , IFNULL(b.AssignmentID, 0) AS AssignmentID , DATE_FORMAT(a1.AssignmentDate, '%m/%d/%Y') AS AssignmentDate " +
            "FROM " + gradebook_grades_table + " g " +
            "JOIN " + static_gradebook_competency_benchmarkresults_table + " br " +
            "ON br.StuRefNum = g.StuRefNum  AND br.CourseNumber = g.CourseNumber AND br.SectionID = g.SectionID " +
            "JOIN " + static_gradebook_competency_benchmarks_table + " b " +
            "ON br.CourseNumber = b.CourseNumber AND br.SectionID = b.SectionID AND br.GradeTermCode = b.GradeTermCode AND br.SubjectAreaID = b.SubjectAreaID AND br.StandardID = b.StandardID AND br.BenchmarkID = b.ID " +
            "JOIN " + static_gradebook_competency_assessments_table + " ass " +
            "ON br.CourseNumber = ass.CourseNumber AND br.SectionID = ass.SectionID AND br.GradeTermCode = ass.GradeTermCode AND br.SubjectAreaID = ass.SubjectAreaID AND br.StandardID = ass.StandardID AND br.BenchmarkID = ass.BenchmarkID AND br.AssessmentID = ass.AssessmentID " +
            "LEFT JOIN " + gradebook_assignments_table + " a1 " +
            "ON b.CategoryID = a1.CategoryID AND b.AssignmentID = a1.AssignmentID " +
            "WHERE br.CourseNumber = " + course_number + " " +
            "AND br.SectionID = " + course_section_id + " " +
            "AND br.GradeTermCode = " + grade_term_code + " " +
            "AND br.TeacherNumber = " + teacher_number + " " +
            "AND g.IsStudentStillInClass = 1 " +
            "ORDER BY br.AssessmentID;");

        // Result rows get the same type conversion; here CategoryID and AssignmentID sit at
        // indexes 14 and 15. In the query above, CONCAT with a null ScoreNote yields null in
        // MySQL, so only rows that have a note get the leading '*'.
        DataTable dt_result_info2 = dt_result_info.Clone();
        dt_result_info2.Columns[1].DataType = typeof(System.Int16);
        dt_result_info2.Columns[2].DataType = typeof(System.Int16);
        dt_result_info2.Columns[3].DataType = typeof(System.Int16);
        dt_result_info2.Columns[14].DataType = typeof(System.Int32);
        dt_result_info2.Columns[15].DataType = typeof(System.Int32);

        // Import converts every result row; ORDER BY AssessmentID from the query is kept, because
        // rows are imported in order.
        foreach (DataRow dr in dt_result_info.Rows)
        {
            dt_result_info2.ImportRow(dr);
        }

        // From here dt_result_info refers to the converted copy, so the added columns and the two
        // filtered result tables below use the Int16 and Int32 key types.
        dt_result_info = dt_result_info2;


        // Four string columns are appended after the query columns. The loop below fills
        // ResultName with the matching definition's ResultColor, or '#FFFFFF' when the row has no
        // result. It also sets ResultNameDescription according to the display setting.
        DataColumn createdColumn = new DataColumn();
        createdColumn = new DataColumn();
        createdColumn.DataType = System.Type.GetType("System.String");
        createdColumn.ColumnName = "ResultName";
        dt_result_info.Columns.Add(createdColumn);

        createdColumn = new DataColumn();
        createdColumn.DataType = System.Type.GetType("System.String");
        createdColumn.ColumnName = "ResultCutoff";
        dt_result_info.Columns.Add(createdColumn);

        createdColumn = new DataColumn();
        createdColumn.DataType = System.Type.GetType("System.String");
        createdColumn.ColumnName = "ResultColor";
        dt_result_info.Columns.Add(createdColumn);

        createdColumn = new DataColumn();
        createdColumn.DataType = System.Type.GetType("System.String");
        createdColumn.ColumnName = "ResultNameDescription";
        dt_result_info.Columns.Add(createdColumn);

        // Result definitions for this course, section and term. ValueDisplay is the value to one
        // decimal place, or empty when the definition is marked as not used in calculation. The
        // Yes/No columns are display text for the two flags.
        string SQLdefs = "SELECT CourseNumber , SectionID , GradeTermCode , SubjectAreaID , ID , Name , Description , Cutoff , ResultColor , Value , (CASE WHEN IsNotUsedInCalculation = 1 THEN '' ELSE FORMAT(Value, 1) END) AS ValueDisplay , IsProficiencyTarget , (CASE WHEN IsProficiencyTarget = 1 THEN 'Yes' ELSE 'No' END) AS IsProficiencyTargetDisplay , IsNotUsedInCalculation , (CASE WHEN IsNotUsedInCalculation = 1 THEN 'Yes' ELSE 'No' END) AS IsNotUsedInCalculationDisplay ";
        // The session setting decides what ResultNameDescription holds: 0 the value display, 1 the
        // name, 2 empty. A missing session value converts to 0. Any other number adds no
        // ResultNameDescription column to the query and leaves the per-row text untouched in the
        // loops below.
        int cbg_display = Convert.ToInt32(Session["CBGResultDisplay"]);
        switch (cbg_display)
        {
            case 0:
                SQLdefs = SQLdefs + ", (CASE WHEN IsNotUsedInCalculation = 1 THEN '' ELSE FORMAT(Value, 1) END) AS ResultNameDescription ";
                break;
            case 1:
                SQLdefs = SQLdefs + ", Name AS ResultNameDescription ";
                break;
            case 2:
                SQLdefs = SQLdefs + ", '' AS ResultNameDescription ";
                break;
        }
        // Each fragment ends with a space before the next keyword begins, and the query is limited
        // to the same course, section and term as everything else.
        SQLdefs = SQLdefs + "FROM " + static_gradebook_competency_resultdef_table + " " +
            "WHERE CourseNumber = " + course_number + " " +
            "AND SectionID = " + course_section_id + " " +
            "AND GradeTermCode = " + grade_term_code + ";";

        DataTable dt_result_definitions = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQLdefs);

        // Attaches display data to each result row. A positive ResultID is looked up among the
        // definitions, with a filter that repeats the query's course, section and term. When
        // found, ResultName gets that definition's ResultColor and ResultNameDescription follows
        // the session setting. A ResultID of 0 or less gets '#FFFFFF'. A positive ID with no
        // matching definition leaves both columns null.
        for (int i = 0; i < dt_result_info.Rows.Count; i++)
        {
            Int16 ResultID = Convert.ToInt16(dt_result_info.Rows[i]["ResultID"]);
            if (ResultID > 0)
            {
                DataRow[] dr_result_definition = dt_result_definitions.Select("CourseNumber = " + course_number + " AND " +
                    "SectionID = " + course_section_id + " AND " +
                    "GradeTermCode = " + grade_term_code + " AND ID = '" + ResultID + "'");
                // If several definitions match the same ID, only the first one is used.
                if (dr_result_definition.Length >= 1)
                {
                    dt_result_info.Rows[i]["ResultName"] = dr_result_definition[0]["ResultColor"].ToString();
                    cbg_display = Convert.ToInt32(Session["CBGResultDisplay"]);
                    switch (cbg_display)
                    {
                        case 0: // Percentage
                            dt_result_info.Rows[i]["ResultNameDescription"] = dr_result_definition[0]["ValueDisplay"].ToString();
                            break;
                        case 1: // Name
                            dt_result_info.Rows[i]["ResultNameDescription"] = dr_result_definition[0]["Name"].ToString();
                            break;
                        case 2: // Blank
                            dt_result_info.Rows[i]["ResultNameDescription"] = "";
                            break;
                    }
                    
                }
            }
            else
            {
                dt_result_info.Rows[i]["ResultName"] = "#FFFFFF";
            }
        }

        // Same lookup for the benchmarks tied to assignments, keyed on CalculatedResultID. The
        // query already made that ID 0 when no assessment result exists, so such rows get
        // '#FFFFFF' in CalculatedResultName.
        for (int i = 0; i < all_competency_section_assignments.Rows.Count; i++)
        {
            Int16 ResultID = Convert.ToInt16(all_competency_section_assignments.Rows[i]["CalculatedResultID"]);
            if (ResultID > 0)
            {
                DataRow[] dr_result_definition = dt_result_definitions.Select("CourseNumber = " + course_number + " AND " +
                    "SectionID = " + course_section_id + " AND " +
                    "GradeTermCode = " + grade_term_code + " AND ID = '" + ResultID + "'");
                if (dr_result_definition.Length >= 1)
                {
                    all_competency_section_assignments.Rows[i]["CalculatedResultName"] = dr_result_definition[0]["ResultColor"].ToString();
                    cbg_display = Convert.ToInt32(Session["CBGResultDisplay"]);
                    switch (cbg_display)
                    {
                        case 0: // Percentage
                            all_competency_section_assignments.Rows[i]["CalculatedResultNameDescription"] = dr_result_definition[0]["ValueDisplay"].ToString();
                            break;
                        case 1: // Name
                            all_competency_section_assignments.Rows[i]["CalculatedResultNameDescription"] = dr_result_definition[0]["Name"].ToString();
                            break;
                        case 2: // Blank
                            all_competency_section_assignments.Rows[i]["CalculatedResultNameDescription"] = "";
                            break;
                    }

                }
            }
            else
            {
                all_competency_section_assignments.Rows[i]["CalculatedResultName"] = "#FFFFFF";
            }
        }

        // Same lookup again for the benchmarks with neither a category nor an assignment; these
        // rows end up as table index 4.
        for (int i = 0; i < all_competency_section_cats.Rows.Count; i++)
        {
            Int16 ResultID = Convert.ToInt16(all_competency_section_cats.Rows[i]["CalculatedResultID"]);
            if (ResultID > 0)
            {
                DataRow[] dr_result_definition = dt_result_definitions.Select("CourseNumber = " + course_number + " AND " +
                    "SectionID = " + course_section_id + " AND " +
                    "GradeTermCode = " + grade_term_code + " AND ID = '" + ResultID + "'");
                if (dr_result_definition.Length >= 1)
                {
                    all_competency_section_cats.Rows[i]["CalculatedResultName"] = dr_result_definition[0]["ResultColor"].ToString();
                    cbg_display = Convert.ToInt32(Session["CBGResultDisplay"]);
                    switch (cbg_display)
                    {
                        case 0: // Percentage
                            all_competency_section_cats.Rows[i]["CalculatedResultNameDescription"] = dr_result_definition[0]["ValueDisplay"].ToString();
                            break;
                        case 1: // Name
                            all_competency_section_cats.Rows[i]["CalculatedResultNameDescription"] = dr_result_definition[0]["Name"].ToString();
                            break;
                        case 2: // Blank
                            all_competency_section_cats.Rows[i]["CalculatedResultNameDescription"] = "";
                            break;
                    }

                }
            }
            else
            {
                all_competency_section_cats.Rows[i]["CalculatedResultName"] = "#FFFFFF";
            }
        }

        // Result rows are split the same way as the benchmarks. Those with neither a category nor
        // an assignment become table index 5, the child of the benchmarks by student, subject
        // area, standard and benchmark.
        DataTable all_competency_section_cats_only = new System.Data.DataView(dt_result_info)
        {
            RowFilter = "CategoryID = 0 AND AssignmentID = 0"
        }.ToTable();

        // Result rows tied to an assignment dated on or before the publish date, or undated. This
        // becomes table index 7, which is related both to the student rows and to the
        // assignment-linked benchmarks.
        DataTable all_competency_section_assignments_only = new System.Data.DataView(dt_result_info)
        {
            RowFilter = "CategoryID <> 0 AND AssignmentID <> 0 AND (AssignmentDate <= #" + edt_publish_date + "# OR AssignmentDate IS NULL)"
        }.ToTable();

        // Second-level percentages are recalculated only when grades are not worked out from
        // letters alone.
        if (!calc_using_letter)
        {
            // Get the Grade calculation type
            DataTable dt_teacher_gradecalculation = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CourseNumber , SectionID , GradeTermCode , GradeCalculationType , IsGradeScaleBased , GradeScaleMax FROM " + static_gradebook_gradecalculation_table + " WHERE TeacherNumber = " + teacher_number + ";");

            // If the course is based on grade scales then the teacher can't calc grades just using the letter.
            DataRow[] dr_grade_calc_type_check = dt_teacher_gradecalculation.Select("CourseNumber = " + course_number + "AND SectionID = " + course_section_id + " AND GradeCalculationType = 3");
            // Both checks cover every term of this course and section for the teacher, not only
            // the current term. Any row with calculation type 3, or any row marked grade-scale
            // based, stops the recalculation below.
            DataRow[] dr_grade_scale_based_check = dt_teacher_gradecalculation.Select("CourseNumber = " + course_number + "AND SectionID = " + course_section_id + " AND IsGradeScaleBased = 1");

            // Figure out whether it's semester 1 or Semester 2.
            if (dr_grade_calc_type_check.Length == 0 && dr_grade_scale_based_check.Length == 0 && (course_term_type == 1 || course_term_type == 2 || course_term_type == 3))
            {
                // The term-type sets of this block and the next (1, 2, 3 versus 17, 8, 9, 10) do
                // not overlap, so at most one block runs. The level passed matches the grade-term
                // codes in the switch further down: 2 is the S1 Semester code and 3 the S2
                // Semester code. So Q2 or Hex 3 recalculates S1, and Q4 or Hex 6 recalculates S2,
                // while every other term calls nothing.
                switch (grade_term_code)
                {
                    case 5: // Q2
                    case 13: // Hex 3
                        AldaTor.Gradebook.CalculateSecondLevelGradePercentages(course_number, course_section_id, 2, grading_scheme_id);
                        break;
                    case 7: // Q4
                    case 16: // Hex6
                        AldaTor.Gradebook.CalculateSecondLevelGradePercentages(course_number, course_section_id, 3, grading_scheme_id);
                        break;
                }
            }

            if (dr_grade_calc_type_check.Length == 0 && dr_grade_scale_based_check.Length == 0 && (course_term_type == 17 || course_term_type == 8 || course_term_type == 9 || course_term_type == 10))
            {
                // Hex 2, Hex 4 and Hex 6 recalculate levels 8, 9 and 10, which the switch below
                // labels Tri 1, Tri 2 and Tri 3. This runs before the student records are read, so
                // those records carry whatever percentages are stored once the call returns.
                switch (grade_term_code)
                {
                    case 12: // Hex 2
                        AldaTor.Gradebook.CalculateSecondLevelGradePercentages(course_number, course_section_id, 8, grading_scheme_id);
                        break;
                    case 14: // Hex 4
                        AldaTor.Gradebook.CalculateSecondLevelGradePercentages(course_number, course_section_id, 9, grading_scheme_id);
                        break;
                    case 16: // Hex6
                        AldaTor.Gradebook.CalculateSecondLevelGradePercentages(course_number, course_section_id, 10, grading_scheme_id);
                        break;
                }
            }

        }

        // Get all the student gradebook information.
        DataTable all_student_records = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT c.CourseName , c.CourseTermType , c.GradingSchemeID , cat.CourseNumber , cat.SectionID , cat.GradeTermCode , x.GradeTermCodeDescription , g.GradesID , st.StuRefNum , st.Grade , t.Teacher AS AdvisorName , CONCAT(st.LastName, ', ', st.FirstName) AS StudentName , st.LastName , st.MiddleName , st.FirstName , g.IsLockedExamGradeFinal , g.IsLockedYearGradeFinal , g.IsLockedQtr1GradeFinal , g.IsLockedQtr2GradeFinal , g.IsLockedQtr3GradeFinal , g.IsLockedQtr4GradeFinal , g.IsLockedSem1GradeFinal , g.IsLockedSem2GradeFinal , g.IsLockedTri1GradeFinal , g.IsLockedTri2GradeFinal , g.IsLockedTri3GradeFinal , g.IsLockedHex1GradeFinal , g.IsLockedHex2GradeFinal , g.IsLockedHex3GradeFinal , g.IsLockedHex4GradeFinal , g.IsLockedHex5GradeFinal , g.IsLockedHex6GradeFinal , g.IsLockedSummerGradeFinal , g.ExamGradeCurrent , g.YearGradeCurrent , g.Qtr1GradeCurrent , g.Qtr2GradeCurrent , g.Qtr3GradeCurrent , g.Qtr4GradeCurrent , g.Sem1GradeCurrent , g.Sem2GradeCurrent , g.Tri1GradeCurrent , g.Tri2GradeCurrent , g.Tri3GradeCurrent , g.Hex1GradeCurrent , g.Hex2GradeCurrent , g.Hex3GradeCurrent , g.Hex4GradeCurrent , g.Hex5GradeCurrent , g.Hex6GradeCurrent , g.SummerGradeCurrent , 99 AS GradeNumber , 'False' AS IsLocked , g.Sem1CurrentPercentage , g.Sem2CurrentPercentage , g.Tri1CurrentPercentage , g.Tri2CurrentPercentage , g.Tri3CurrentPercentage , '' AS SecondLevelPercentageDisplay , '' AS SecondLevelGradeLetter , tt.Teacher AS TeacherName " +
            "FROM " + personnel_table + " st " +
            "JOIN " + gradebook_grades_table + " g " +
            "ON st.StuRefNum = g.StuRefNum " +
            "JOIN " + gradebook_categories_table + " cat " +
            "ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID " +
            "JOIN " + gradebook_courses_table + " gc " +
            "ON gc.CourseNumber = cat.CourseNumber AND gc.SectionID = cat.SectionID AND gc.TeacherNumber = cat.TeacherNumber " +
            "JOIN " + coursesections_table + " cs " +
            "ON gc.CourseNumber = cs.CourseNum AND gc.SectionID = cs.SectionID " +
            "JOIN " + courses_table + " c " +
            "ON c.CourseNum = cs.CourseNum " +
            "LEFT JOIN " + sysinfo_teachers_table + " t " +
            "ON st.HomeRoom = t.TeacherNumber " +
            "JOIN " + static_gradebook_gradeterms_table + " x " +
            "ON cat.GradeTermCode = x.GradeTermCode " +
            "JOIN " + sysinfo_teachers_table + " tt " +
            "ON cs.Teacher = tt.TeacherNumber " +
            "WHERE cat.TeacherNumber = " + teacher_number + " " +
            "AND cat.CourseNumber = " + course_number + " " +
            "AND cat.SectionID = " + course_section_id + " " +
            "AND cat.GradeTermCode = " + grade_term_code + " " +
            "AND g.IsStudentStillInClass = 1 " +
            "UNION SELECT DISTINCT c.CourseName , c.CourseTermType , c.GradingSchemeID , br.CourseNumber , br.SectionID , br.GradeTermCode , x.GradeTermCodeDescription , g.GradesID , st.StuRefNum , st.Grade , t.Teacher AS AdvisorName , CONCAT(st.LastName, ', ', st.FirstName) AS StudentName , st.LastName , st.MiddleName , st.FirstName , g.IsLockedExamGradeFinal , g.IsLockedYearGradeFinal , g.IsLockedQtr1GradeFinal , g.IsLockedQtr2GradeFinal , g.IsLockedQtr3GradeFinal , g.IsLockedQtr4GradeFinal , g.IsLockedSem1GradeFinal , g.IsLockedSem2GradeFinal , g.IsLockedTri1GradeFinal , g.IsLockedTri2GradeFinal , g.IsLockedTri3GradeFinal , g.IsLockedHex1GradeFinal , g.IsLockedHex2GradeFinal , g.IsLockedHex3GradeFinal , g.IsLockedHex4GradeFinal , g.IsLockedHex5GradeFinal , g.IsLockedHex6GradeFinal , g.IsLockedSummerGradeFinal , g.ExamGradeCurrent , g.YearGradeCurrent , g.Qtr1GradeCurrent , g.Qtr2GradeCurrent , g.Qtr3GradeCurrent , g.Qtr4GradeCurrent , g.Sem1GradeCurrent , g.Sem2GradeCurrent , g.Tri1GradeCurrent , g.Tri2GradeCurrent , g.Tri3GradeCurrent , g.Hex1GradeCurrent , g.Hex2GradeCurrent , g.Hex3GradeCurrent , g.Hex4GradeCurrent , g.Hex5GradeCurrent , g.Hex6GradeCurrent , g.SummerGradeCurrent , 99 AS GradeNumber , 'False' AS IsLocked , g.Sem1CurrentPercentage , g.Sem2CurrentPercentage , g.Tri1CurrentPercentage , g.Tri2CurrentPercentage , g.Tri3CurrentPercentage , '' AS SecondLevelPercentageDisplay , '' AS SecondLevelGradeLetter , tt.Teacher AS TeacherName " +
            "FROM " + personnel_table + " st " +
            "JOIN " + gradebook_grades_table + " g " +
            "ON st.StuRefNum = g.StuRefNum " +
            "JOIN " + static_gradebook_competency_benchmarkresults_table + " br " +
            "ON g.CourseNumber = br.CourseNumber AND g.SectionID = br.SectionID " +
            "JOIN " + gradebook_courses_table + " gc " +
            "ON gc.CourseNumber = br.CourseNumber AND gc.SectionID = br.SectionID AND gc.TeacherNumber = br.TeacherNumber " +
            "JOIN " + coursesections_table + " cs " +
            "ON gc.CourseNumber = cs.CourseNum AND gc.SectionID = cs.SectionID " +
            "JOIN " + courses_table + " c " +
            "ON c.CourseNum = cs.CourseNum " +
            "LEFT JOIN " + sysinfo_teachers_table + " t " +
            "ON st.HomeRoom = t.TeacherNumber " +
            "JOIN " + static_gradebook_gradeterms_table + " x " +
            "ON br.GradeTermCode = x.GradeTermCode " +
            "JOIN " + sysinfo_teachers_table + " tt " +
            "ON cs.Teacher = tt.TeacherNumber " +
            "WHERE br.TeacherNumber = " + teacher_number + " " +
            "AND br.CourseNumber = " + course_number + " " +
            "AND br.SectionID = " + course_section_id + " " +
            "AND br.GradeTermCode = " + grade_term_code + " " +
            "AND g.IsStudentStillInClass = 1 " +
            "ORDER BY CourseNumber, SectionID, GradeTermCode, REPLACE(LastName, '''', ''), FirstName, MiddleName;");

        //Grab all the grades.
        DataTable gradecutoffs = AldaTor.Gradebook.LoadCourseGradeCutoffs(teacher_number, course_number, course_section_id, grade_term_code);
        // Get the order scores table from the database.
        DataTable gradevals = AldaTor.Gradebook.LoadGradeValues();

        // Parse out the real grade just in case.
        for (int i = 0; i < all_student_records.Rows.Count; i++)
        {
            // The student records hold one row per enrolled student, found through gradebook
            // categories or through benchmark results. UNION merges both paths and drops rows that
            // are identical. The query's 99 GradeNumber and 'False' IsLocked are placeholders that
            // this loop replaces with the selected term's values.
            int studentgrade = 0;
            Boolean lock_grade = false;
            double sem1curcalc = 0.0;
            double sem2curcalc = 0.0;
            double tri1curcalc = 0.0;
            double tri2curcalc = 0.0;
            double tri3curcalc = 0.0;
            // Picks the current-grade and lock columns for the term code; any code not listed
            // falls to the Exam columns. Q2, Q4, Hex 2, Hex 3, Hex 4 and Hex 6 also fill the
            // second-level percentage and letter when the course's term type fits.
            switch (Convert.ToInt32(grade_term_code))
            {
                case 1: // FY
                case 17: // Year
                    studentgrade = Convert.ToInt32(all_student_records.Rows[i]["YearGradeCurrent"]);
                    lock_grade = Convert.ToBoolean(all_student_records.Rows[i]["IsLockedYearGradeFinal"]);
                    break;
                case 2: // S1 Semester
                    studentgrade = Convert.ToInt32(all_student_records.Rows[i]["Sem1GradeCurrent"]);
                    lock_grade = Convert.ToBoolean(all_student_records.Rows[i]["IsLockedSem1GradeFinal"]);
                    break;
                case 3: // S2 Semester
                    studentgrade = Convert.ToInt32(all_student_records.Rows[i]["Sem2GradeCurrent"]);
                    lock_grade = Convert.ToBoolean(all_student_records.Rows[i]["IsLockedSem2GradeFinal"]);
                    break;
                case 4: // Q1
                    studentgrade = Convert.ToInt32(all_student_records.Rows[i]["Qtr1GradeCurrent"]);
                    lock_grade = Convert.ToBoolean(all_student_records.Rows[i]["IsLockedQtr1GradeFinal"]);
                    break;
                case 5: // Q2
                    studentgrade = Convert.ToInt32(all_student_records.Rows[i]["Qtr2GradeCurrent"]);
                    lock_grade = Convert.ToBoolean(all_student_records.Rows[i]["IsLockedQtr2GradeFinal"]);
                    // Get the Semester Grade Percentages so it can be displayed for all that need it.
                    if (!calc_using_letter)
                    {
                        // Example: a stored Sem1CurrentPercentage of 87.456 is shown as '87.46%',
                        // and FindTheGrade receives 0.87456 with the cutoffs. The grade number it
                        // returns must exist in the grade values table, because the first match is
                        // indexed without a check. A percentage of 0 or less leaves both display
                        // columns empty.
                        sem1curcalc = Convert.ToDouble(all_student_records.Rows[i]["Sem1CurrentPercentage"]);
                        if ((course_term_type == 1 || course_term_type == 2))
                        {
                            if (sem1curcalc > 0.0)
                            {
                                all_student_records.Rows[i]["SecondLevelPercentageDisplay"] = sem1curcalc.ToString("N2") + "%";
                                int grade_number = AldaTor.Gradebook.FindTheGrade(sem1curcalc / 100.0, gradecutoffs, roundup);
                                string grade_letter = gradevals.Select("GradeNumber = " + grade_number)[0]["GradeName"].ToString();
                                all_student_records.Rows[i]["SecondLevelGradeLetter"] = grade_letter;
                            }
                        }
                    }
                    break;
                case 6: // Q3
                    studentgrade = Convert.ToInt32(all_student_records.Rows[i]["Qtr3GradeCurrent"]);
                    lock_grade = Convert.ToBoolean(all_student_records.Rows[i]["IsLockedQtr3GradeFinal"]);
                    break;
                case 7: // Q4
                    studentgrade = Convert.ToInt32(all_student_records.Rows[i]["Qtr4GradeCurrent"]);
                    lock_grade = Convert.ToBoolean(all_student_records.Rows[i]["IsLockedQtr4GradeFinal"]);
                    // Get the Semester Grade Percentages so it can be displayed for all that need it.
                    if (!calc_using_letter)
                    {
                        // Q4 shows the second-semester percentage only for term types 1 and 3,
                        // using the same conversion as Q2.
                        sem2curcalc = Convert.ToDouble(all_student_records.Rows[i]["Sem2CurrentPercentage"]);
                        if ((course_term_type == 1 || course_term_type == 3) && sem2curcalc > 0.0)
                        {
                            all_student_records.Rows[i]["SecondLevelPercentageDisplay"] = sem2curcalc.ToString("N2") + "%";
                            int grade_number = AldaTor.Gradebook.FindTheGrade(sem2curcalc / 100.0, gradecutoffs, roundup);
                            string grade_letter = gradevals.Select("GradeNumber = " + grade_number)[0]["GradeName"].ToString();
                            all_student_records.Rows[i]["SecondLevelGradeLetter"] = grade_letter;
                        }
                    }
                    break;
                case 8: // Tri 1
                    studentgrade = Convert.ToInt32(all_student_records.Rows[i]["Tri1GradeCurrent"]);
                    lock_grade = Convert.ToBoolean(all_student_records.Rows[i]["IsLockedTri1GradeFinal"]);
                    break;
                case 9: // Tri 2
                    studentgrade = Convert.ToInt32(all_student_records.Rows[i]["Tri2GradeCurrent"]);
                    lock_grade = Convert.ToBoolean(all_student_records.Rows[i]["IsLockedTri2GradeFinal"]);
                    break;
                case 10: // Tri 3
                    studentgrade = Convert.ToInt32(all_student_records.Rows[i]["Tri3GradeCurrent"]);
                    lock_grade = Convert.ToBoolean(all_student_records.Rows[i]["IsLockedTri3GradeFinal"]);
                    break;
                case 11: // Hex 1
                    studentgrade = Convert.ToInt32(all_student_records.Rows[i]["Hex1GradeCurrent"]);
                    lock_grade = Convert.ToBoolean(all_student_records.Rows[i]["IsLockedHex1GradeFinal"]);
                    break;
                case 12: // Hex 2
                    studentgrade = Convert.ToInt32(all_student_records.Rows[i]["Hex2GradeCurrent"]);
                    lock_grade = Convert.ToBoolean(all_student_records.Rows[i]["IsLockedHex2GradeFinal"]);
                    // Grab Tri A or Tri B grade.
                    if (!calc_using_letter)
                    {
                        // Hex 2 shows the Tri 1 percentage, and only for term types 17 and 8.
                        tri1curcalc = Convert.ToDouble(all_student_records.Rows[i]["Tri1CurrentPercentage"]);
                        if ((course_term_type == 17 || course_term_type == 8) && tri1curcalc > 0.0)
                        {
                            all_student_records.Rows[i]["SecondLevelPercentageDisplay"] = tri1curcalc.ToString("N2") + "%";
                            int grade_number = AldaTor.Gradebook.FindTheGrade(tri1curcalc / 100.0, gradecutoffs, roundup);
                            string grade_letter = gradevals.Select("GradeNumber = " + grade_number)[0]["GradeName"].ToString();
                            all_student_records.Rows[i]["SecondLevelGradeLetter"] = grade_letter;
                        }
                    }
                    break;
                case 13: // Hex 3
                    studentgrade = Convert.ToInt32(all_student_records.Rows[i]["Hex3GradeCurrent"]);
                    lock_grade = Convert.ToBoolean(all_student_records.Rows[i]["IsLockedHex3GradeFinal"]);
                    // Get the Semester Grade Percentages so it can be displayed for all that need it.
                    if (!calc_using_letter)
                    {
                        // Hex 3 repeats the Q2 semester-one display for term types 1 and 2.
                        sem1curcalc = Convert.ToDouble(all_student_records.Rows[i]["Sem1CurrentPercentage"]);
                        if ((course_term_type == 1 || course_term_type == 2))
                        {
                            if (sem1curcalc > 0.0)
                            {
                                all_student_records.Rows[i]["SecondLevelPercentageDisplay"] = sem1curcalc.ToString("N2") + "%";
                                int grade_number = AldaTor.Gradebook.FindTheGrade(sem1curcalc / 100.0, gradecutoffs, roundup);
                                string grade_letter = gradevals.Select("GradeNumber = " + grade_number)[0]["GradeName"].ToString();
                                all_student_records.Rows[i]["SecondLevelGradeLetter"] = grade_letter;
                            }
                        }
                    }
                    break;
                case 14: // Hex 4
                    studentgrade = Convert.ToInt32(all_student_records.Rows[i]["Hex4GradeCurrent"]);
                    lock_grade = Convert.ToBoolean(all_student_records.Rows[i]["IsLockedHex4GradeFinal"]);
                    // Grab Tri B grade.
                    if (!calc_using_letter)
                    {
                        // Hex 4 shows the Tri 2 percentage, and only for term types 17 and 9.
                        tri2curcalc = Convert.ToDouble(all_student_records.Rows[i]["Tri2CurrentPercentage"]);
                        if ((course_term_type == 17 || course_term_type == 9) && tri2curcalc > 0.0)
                        {
                            all_student_records.Rows[i]["SecondLevelPercentageDisplay"] = tri2curcalc.ToString("N2") + "%";
                            int grade_number = AldaTor.Gradebook.FindTheGrade(tri2curcalc / 100.0, gradecutoffs, roundup);
                            string grade_letter = gradevals.Select("GradeNumber = " + grade_number)[0]["GradeName"].ToString();
                            all_student_records.Rows[i]["SecondLevelGradeLetter"] = grade_letter;
                        }
                    }
                    break;
                case 15: // Hex 5
                    studentgrade = Convert.ToInt32(all_student_records.Rows[i]["Hex5GradeCurrent"]);
                    lock_grade = Convert.ToBoolean(all_student_records.Rows[i]["IsLockedHex5GradeFinal"]);
                    break;
                case 16: // Hex 6
                    studentgrade = Convert.ToInt32(all_student_records.Rows[i]["Hex6GradeCurrent"]);
                    lock_grade = Convert.ToBoolean(all_student_records.Rows[i]["IsLockedHex6GradeFinal"]);
                    // Get the Semester Grade Percentages so it can be displayed for all that need it.
                    if (!calc_using_letter)
                    {
                        // Grab semester 2 grade.
                        if ((course_term_type == 1 || course_term_type == 3))
                        {
                            // Hex 6 fills from semester two for term types 1 and 3, or from Tri 3
                            // for term types 17 and 10. The two sets do not overlap, so only one
                            // block writes the display for a given course.
                            sem2curcalc = Convert.ToDouble(all_student_records.Rows[i]["Sem2CurrentPercentage"]);
                            if (sem2curcalc > 0.0)
                            {
                                all_student_records.Rows[i]["SecondLevelPercentageDisplay"] = sem2curcalc.ToString("N2") + "%";
                                int grade_number = AldaTor.Gradebook.FindTheGrade(sem2curcalc / 100.0, gradecutoffs, roundup);
                                string grade_letter = gradevals.Select("GradeNumber = " + grade_number)[0]["GradeName"].ToString();
                                all_student_records.Rows[i]["SecondLevelGradeLetter"] = grade_letter;
                            }
                        }
                        // Need to grab Tri 3 grade as well.
                        if ((course_term_type == 17 || course_term_type == 10))
                        {
                            tri3curcalc = Convert.ToDouble(all_student_records.Rows[i]["Tri3CurrentPercentage"]);
                            if (tri3curcalc > 0.0)
                            {
                                all_student_records.Rows[i]["SecondLevelPercentageDisplay"] = tri3curcalc.ToString("N2") + "%";
                                int grade_number = AldaTor.Gradebook.FindTheGrade(tri3curcalc / 100.0, gradecutoffs, roundup);
                                string grade_letter = gradevals.Select("GradeNumber = " + grade_number)[0]["GradeName"].ToString();
                                all_student_records.Rows[i]["SecondLevelGradeLetter"] = grade_letter;
                            }
                        }
                    }
                    break;
                case 35: // Summer
                    studentgrade = Convert.ToInt32(all_student_records.Rows[i]["SummerGradeCurrent"]);
                    lock_grade = Convert.ToBoolean(all_student_records.Rows[i]["IsLockedSummerGradeFinal"]);
                    break;
                // Every code without its own case, including codes not listed above, reads the
                // Exam columns.
                default: // Yearly or Exam
                    studentgrade = Convert.ToInt32(all_student_records.Rows[i]["ExamGradeCurrent"]);
                    lock_grade = Convert.ToBoolean(all_student_records.Rows[i]["IsLockedExamGradeFinal"]);
                    break;
            }
            // After this loop, the later steps read GradeNumber and IsLocked for the selected term
            // only.
            all_student_records.Rows[i]["GradeNumber"] = studentgrade;
            all_student_records.Rows[i]["IsLocked"] = lock_grade;
        }

        //Build the table with all the student data.
        DataTable main_competency_section_categories_only = new DataTable();
        // The per-student category and assignment tables start without columns. The first Merge
        // below gives each one its schema, and later merges append rows.
        DataTable main_competency_section_assignments_only = new DataTable();
        // Score rows for each student, category and assignment of this term. This method reads
        // Score, ScoreDisplay, ScoreNote, DroppedAssignment, AssignmentPoints and the category
        // calculation options from it. An AssignmentID of 0 marks a score entered directly on a
        // category.
        DataTable temp_assignment_scores_available_info = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, grade_term_code);

        // Input table for CalculateToDate, with one row per student. The loop below fills
        // identity, course, term, grade and lock columns. PercentageDisplay, Percentage,
        // GradeLetter, Points and MissingScoresDisplay are not set there.
        DataTable data = new DataTable();
        DataColumn column;
        DataRow row;

        // Create the Students table
        // Create new DataColumn, set DataType to String and ColumnName to Course Name.
        column = new DataColumn();
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "CourseName";
        data.Columns.Add(column);

        // Create second column.
        column = new DataColumn();
        // CourseNumber, CourseSectionID and GradeTermCode are Int16, so values beyond 32767 would
        // throw when a row is assigned.
        column.DataType = System.Type.GetType("System.Int16");
        column.ColumnName = "CourseNumber";
        data.Columns.Add(column);

        // Create third column.
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int16");
        column.ColumnName = "CourseSectionID";
        data.Columns.Add(column);

        // Create fourth column.
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int16");
        column.ColumnName = "GradeTermCode";
        data.Columns.Add(column);

        // Create fifth column.
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int32");
        column.ColumnName = "GradeCalculationType";
        data.Columns.Add(column);

        // Create sixth column.
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int32");
        column.ColumnName = "StudentGrade";
        data.Columns.Add(column);

        // Create seventh column.
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int32");
        column.ColumnName = "GradesID";
        data.Columns.Add(column);

        // Create eighth column.
        column = new DataColumn();
        // StuRefNum is Int64, matching the long values parsed from the student rows.
        column.DataType = System.Type.GetType("System.Int64");
        column.ColumnName = "StuRefNum";
        data.Columns.Add(column);

        // Create nineth column.
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "Student";
        data.Columns.Add(column);

        // Create tenth column.
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "Advisor";
        data.Columns.Add(column);

        // Create another column.
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "PercentageDisplay";
        data.Columns.Add(column);

        // Create another column.
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Double");
        column.ColumnName = "Percentage";
        data.Columns.Add(column);

        // Create another column.
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int32");
        column.ColumnName = "Grade";
        data.Columns.Add(column);

        // Create another column.
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "GradeLetter";
        data.Columns.Add(column);

        // Create another column.
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Boolean");
        column.ColumnName = "Locked";
        data.Columns.Add(column);

        // Create another column.
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "Points";
        data.Columns.Add(column);

        // Create another column.
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "MissingScoresDisplay";
        data.Columns.Add(column);

        // Create another column.
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int32");
        column.ColumnName = "CourseTermType";
        data.Columns.Add(column);

        // Create another column.
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int32");
        column.ColumnName = "GradingSchemeID";
        data.Columns.Add(column);

        // Create another column.
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "SecondLevelPercentageDisplay";
        data.Columns.Add(column);

        // Create another column.
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "SecondLevelGradeLetter";
        data.Columns.Add(column);

        // Create another column.
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "GradeTermCodeDescription";
        data.Columns.Add(column);

        // Create another column.
        column = new DataColumn();
        // CourseComment holds the same publish comment on every row.
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "CourseComment";
        data.Columns.Add(column);

        // Create another column.
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "TeacherName";
        data.Columns.Add(column);

        // Calculation settings for exactly this course, section, term and teacher, unlike the
        // teacher-wide table read for the second-level check.
        DataTable dt_teacher_calculation_settings = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CourseNumber , SectionID , GradeTermCode , GradeCalculationType , IsGradeScaleBased , GradeScaleMax FROM " + static_gradebook_gradecalculation_table + " WHERE CourseNumber = " + course_number + " AND SectionID = " + course_section_id + " AND GradeTermCode = " + grade_term_code + " AND TeacherNumber = " + teacher_number + ";");

        // Defaults used when no settings row exists: calculation type 1, not grade-scale based,
        // and a scale maximum of 0.
        int GradeCalculationType = 1;
        Boolean IsGradeScaleBased = false;
        double GradeScaleMax = 0.0;
        // The comment is loaded once and copied into every student row.
        String course_publish_comment = LoadCoursePublishComment();

        // Parse the data.
        if (dt_teacher_calculation_settings.Rows.Count > 0)
        {
            GradeCalculationType = Convert.ToInt32(dt_teacher_calculation_settings.Rows[0]["GradeCalculationType"]);
            IsGradeScaleBased = Convert.ToBoolean(dt_teacher_calculation_settings.Rows[0]["IsGradeScaleBased"]);
            GradeScaleMax = Convert.ToDouble(dt_teacher_calculation_settings.Rows[0]["GradeScaleMax"]);
        }

        // Create the actual table.
        for (int i = 0; i < all_student_records.Rows.Count; i++)
        {
            // Copies each student into the input table in the student query's order. That order is
            // course, section and term, then last name with apostrophes removed, first name and
            // middle name.
            long StuRefNum = Convert.ToInt64(all_student_records.Rows[i]["StuRefNum"]);
            String StudentName = all_student_records.Rows[i]["StudentName"].ToString();
            String StudentGrade = all_student_records.Rows[i]["Grade"].ToString();
            int GradesID = Convert.ToInt32(all_student_records.Rows[i]["GradesID"]);
            String Advisor = all_student_records.Rows[i]["AdvisorName"].ToString();
            int Grade = Convert.ToInt32(all_student_records.Rows[i]["GradeNumber"]);
            Boolean Locked = Convert.ToBoolean(all_student_records.Rows[i]["IsLocked"]);
            String CourseName = all_student_records.Rows[i]["CourseName"].ToString();
            String GradeTermCodeDescription = all_student_records.Rows[i]["GradeTermCodeDescription"].ToString();
            String SecondLevelPercentageDisplay = all_student_records.Rows[i]["SecondLevelPercentageDisplay"].ToString();
            String SecondLevelGradeLetter = all_student_records.Rows[i]["SecondLevelGradeLetter"].ToString();
            String TeacherName = all_student_records.Rows[i]["TeacherName"].ToString();

            // Course, section and term come from the page values rather than the query row, so
            // every row carries the same keys.
            row = data.NewRow();
            row["CourseName"] = CourseName;
            row["CourseNumber"] = course_number;
            row["CourseSectionID"] = course_section_id;
            row["GradeTermCode"] = grade_term_code;
            row["StudentGrade"] = StudentGrade;
            row["GradeCalculationType"] = GradeCalculationType;
            row["GradesID"] = GradesID;
            row["StuRefNum"] = StuRefNum;
            row["Student"] = StudentName;
            row["Advisor"] = Advisor;
            row["Grade"] = Grade;
            row["Locked"] = Locked;
            row["CourseTermType"] = course_term_type;
            row["GradingSchemeID"] = grading_scheme_id;
            row["GradeTermCodeDescription"] = GradeTermCodeDescription;
            row["SecondLevelPercentageDisplay"] = SecondLevelPercentageDisplay;
            row["SecondLevelGradeLetter"] = SecondLevelGradeLetter;
            row["CourseComment"] = course_publish_comment;
            row["TeacherName"] = TeacherName;
            data.Rows.Add(row);
        }

        // Placeholder only; CalculateToDate replaces it through its out parameter. Its rows give a
        // RoundedAverage per CategoryID and StuRefNum, which both category loops read.
        DataTable dt_cat_and_assign_info = new DataTable();

        // Get the students grade percentage.
        DataTable dt_grade_percentages = AldaTor.Gradebook.CalculateToDate(data, course_number, temp_assignment_scores_available_info, gradecutoffs, GradeCalculationType, IsGradeScaleBased, GradeScaleMax, publish_date, roundup, out dt_cat_and_assign_info);

        // Get the core and assignment data.
        DataTable dt_main_categories_settings = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT cat.CourseNumber , cat.SectionID , cat.GradeTermCode , g.StuRefNum , cat.CategoryID , cat.CategoryName , DATE_FORMAT(cat.CategoryDate, '%m/%d/%Y') AS CategoryDate , cat.CategoryDate AS CategoryDateOrder , cat.CategoryPoints , CONCAT(CAST(cat.CategoryWeight AS CHAR), '%') AS CategoryWeight , '000.000%' AS RoundedAverage , 'False' AS BlankScore , 'False' AS MissingScore , cat.SortOrder , cat.IsExtraCredit , '000%' AS StandAloneCategoryAverage " +
            "FROM " + gradebook_grades_table + " g " +
            "JOIN " + gradebook_categories_table + " cat " +
            "ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID " +
            "JOIN " + gradebook_assignments_table + " ass " +
            "ON ass.CategoryID = cat.CategoryID " +
            "WHERE cat.CourseNumber = " + course_number + " " +
            "AND cat.SectionID = " + course_section_id + " " +
            "AND cat.GradeTermCode = " + grade_term_code + " " +
            "AND cat.TeacherNumber = " + teacher_number + " " +
            "AND cat.IsSingleAssignmentCategory = 0 " +
            "AND (ass.AssignmentDate <= '" + publish_date + "' OR ass.AssignmentDate IS NULL) " +
            "UNION SELECT DISTINCT cat.CourseNumber , cat.SectionID , cat.GradeTermCode , g.StuRefNum , cat.CategoryID , cat.CategoryName , DATE_FORMAT(cat.CategoryDate, '%m/%d/%Y') AS CategoryDate , cat.CategoryDate AS CategoryDateOrder , cat.CategoryPoints , CONCAT(CAST(cat.CategoryWeight AS CHAR), '%') AS CategoryWeight , '000.000%' AS RoundedAverage , 'False' AS BlankScore , 'False' AS MissingScore , cat.SortOrder , cat.IsExtraCredit , '000%' AS StandAloneCategoryAverage " +
            "FROM " + gradebook_grades_table + " g " +
            "JOIN " + gradebook_categories_table + " cat " +
            "ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID " +
            "WHERE cat.CourseNumber = " + course_number + " " +
            "AND cat.SectionID = " + course_section_id + " " +
            "AND cat.GradeTermCode = " + grade_term_code + " " +
            "AND cat.TeacherNumber = " + teacher_number + " " +
            "AND (cat.CategoryDate <= '" + publish_date + "' OR cat.CategoryDate IS NULL) " +
            "AND cat.IsSingleAssignmentCategory = 1 " +
            "ORDER BY SortOrder ASC, CategoryDateOrder ASC, CategoryID ASC;");

        // Get the core and assignment data.
        DataTable dt_main_assignment_settings = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT cat.CourseNumber , cat.SectionID , cat.GradeTermCode , g.StuRefNum , ass.CategoryID , ass.AssignmentID , DATE_FORMAT(ass.AssignmentDate, '%m/%d/%Y') AS AssignmentDate , ass.AssignmentDate AS AssignmentDateOrder , ass.AssignmentName , ass.AssignmentPoints , (CASE WHEN cat.AssignmentWeights = 3 THEN CAST(FORMAT(ass.AssignmentWeight, 1) AS CHAR) ELSE CONCAT(CAST(FORMAT(ass.AssignmentWeight, 1) AS CHAR), '%') END) AS AssignmentWeight , 'False' AS DroppedAssignment , ass.SortOrder , cat.IsExtraCredit , cat.CalculateOption , cat.LowScoresToDrop , cat.RecentScores , cat.DecayingAverage " +
            "FROM " + gradebook_grades_table + " g " +
            "JOIN " + gradebook_categories_table + " cat " +
            "ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID " +
            "JOIN " + gradebook_assignments_table + " ass " +
            "ON cat.CategoryID = ass.CategoryID " +
            "WHERE cat.CourseNumber = " + course_number + " " +
            "AND cat.SectionID = " + course_section_id + " " +
            "AND cat.GradeTermCode = " + grade_term_code + " " +
            "AND cat.TeacherNumber = " + teacher_number + " " +
            "AND (ass.AssignmentDate <= '" + publish_date + "' OR ass.AssignmentDate IS NULL) " +
            "AND cat.IsSingleAssignmentCategory = 0 " +
            "ORDER BY SortOrder ASC, AssignmentDateOrder ASC, AssignmentID ASC;");

        // The category settings query returns one row per student and category. Multi-assignment
        // categories appear when at least one assignment is dated on or before publish_date or
        // undated. Single-assignment categories are filtered by their own date. It joins the
        // grades table without the still-in-class check. Rows for students missing from the
        // percentage table are left out when the tables are rebuilt per student.
        DataTable temp_main_categories = BuildMainCategoryDataTable();

        // Loop through each category and create the data structure to display all the categories.
        for (int i = 0; i < dt_main_categories_settings.Rows.Count; i++)
        {
            // Runs once for each row of student and category from the settings query.
            long cat_stu_ref_num = Convert.ToInt64(dt_main_categories_settings.Rows[i]["StuRefNum"]);
            int cat_number = Convert.ToInt32(dt_main_categories_settings.Rows[i]["CategoryID"]);
            Boolean IsExtraCredit = Convert.ToBoolean(dt_main_categories_settings.Rows[i]["IsExtraCredit"]);

            // Check to make sure this category is still valid and only has student ids and only has assignments.
            double cat_points = Convert.ToDouble(dt_main_categories_settings.Rows[i]["CategoryPoints"]);
            // Category points start as the category's own CategoryPoints. When the category has
            // assignments for this student, they are replaced by the sum of those assignments'
            // points, so assignments of 10, 20 and 20 give 50. Only assignments that pass the
            // publish-date filter count.
            DataRow[] get_assignment_data_info = dt_main_assignment_settings.Select("CategoryID = " + cat_number + " AND " +
                "StuRefNum = " + cat_stu_ref_num);
            if (get_assignment_data_info.Length > 0)
            {
                cat_points = Convert.ToDouble(dt_main_assignment_settings.Compute("SUM(AssignmentPoints)", "CategoryID = " + cat_number + " AND " +
                    "StuRefNum = " + cat_stu_ref_num));
            }

            // Grab rounded average for the category.    
            DataRow[] get_rounded_average = dt_cat_and_assign_info.Select("CategoryID = " + cat_number + " AND " +
                "StuRefNum = " + cat_stu_ref_num);
            // Stays 0 when CalculateToDate produced no row for this category and student. That
            // shows as '0.000%' unless percentages are hidden or the calculation type is 3.
            double get_rounded_average_value = 0.0;
            if (get_rounded_average.Length > 0)
            {
                get_rounded_average_value = Convert.ToDouble(get_rounded_average[0]["RoundedAverage"]);
            }

            // Get the Assignment that corresponds to the category selected.
            DataRow[] dr_assignment_info = temp_assignment_scores_available_info.Select("CategoryID = " + cat_number + " AND " +
                    "AssignmentID = 0 AND " +
                    "StuRefNum = " + cat_stu_ref_num);
            // A category-level score is the score row with AssignmentID 0 for this category and
            // student. With no such row, every value stays empty or false and the category score
            // shows nothing.
            String Score = "";
            String ScoreDisplay = "";
            String ScoreNote = "";
            Boolean BlankScore = false;
            Boolean MissingScore = false;
            double Score2 = 0.0;
            double Points2 = 0.0;

            if (dr_assignment_info.Length > 0)
            {
                Score = dr_assignment_info[0]["Score"].ToString();
                ScoreDisplay = dr_assignment_info[0]["ScoreDisplay"].ToString();
                ScoreNote = dr_assignment_info[0]["ScoreNote"].ToString();
                // A non-empty note gets a leading '*', so a note such as 'late' is shown as
                // '*late'.
                if (ScoreNote != "")
                {
                    ScoreNote = "*" + ScoreNote;
                }
                BlankScore = false;
                MissingScore = false;
                switch (ScoreDisplay)
                {
                    case "X":
                        Score = "0.0";
                        ScoreDisplay = "X = ";
                        break;
                    case "LX":
                        Score = "0.0";
                        ScoreDisplay = "LX = ";
                        if (!IsExtraCredit)
                        {
                            MissingScore = true;
                        }
                        break;
                    case "LI":
                        Score = "0.0";
                        ScoreDisplay = "LI = ";
                        if (!IsExtraCredit)
                        {
                            MissingScore = true;
                        }
                        break;
                    case "M":
                        Score = "0.0";
                        ScoreDisplay = "M = ";
                        if (!IsExtraCredit)
                        {
                            MissingScore = true;
                        }
                        break;
                    case "MI":
                        Score = "0.0";
                        ScoreDisplay = "MI = ";
                        if (!IsExtraCredit)
                        {
                            MissingScore = true;
                        }
                        break;
                    case "HI":
                        Score = "0.0";
                        ScoreDisplay = "HI = ";
                        break;
                    case "P":
                        Score = "0.0";
                        ScoreDisplay = "P = ";
                        break;
                    case "I":
                        Score = "0.0";
                        ScoreDisplay = "I = ";
                        break;
                    case "MT":
                    case "A":
                    case "C":
                    case "E":
                    case "N":
                        Score = "0.0";
                        // Keeps the code itself and appends ' = ', so 'A' becomes 'A = ' and 'MT'
                        // becomes 'MT = '.
                        ScoreDisplay += " = ";
                        break;
                    case "":
                        ScoreDisplay = "";
                        if (!IsExtraCredit)
                        {
                            BlankScore = true;
                        }
                        break;
                    default:
                        if (IsGradeScaleBased)
                        {
                            ScoreDisplay = Convert.ToDouble(Score).ToString("N3");
                        }
                        else
                        {
                            ScoreDisplay = Convert.ToDouble(Score).ToString("N1") + " = ";
                        }
                        break;
                }
            }

            // One display row per student and category. CategoryPoints is the possibly summed
            // value above, and CategoryScore is the display text built from the code.
            row = temp_main_categories.NewRow();
            row["CourseNumber"] = course_number;
            row["SectionID"] = course_section_id;
            row["GradeTermCode"] = grade_term_code;
            row["StuRefNum"] = cat_stu_ref_num;
            row["CategoryID"] = cat_number;
            row["CategoryName"] = dt_main_categories_settings.Rows[i]["CategoryName"];
            row["CategoryDate"] = dt_main_categories_settings.Rows[i]["CategoryDate"].ToString();
            row["CategoryPoints"] = cat_points;
            row["CategoryWeight"] = dt_main_categories_settings.Rows[i]["CategoryWeight"];
            row["CategoryScore"] = ScoreDisplay;
            row["ScoreNote"] = ScoreNote;
            row["SortOrder"] = dt_main_categories_settings.Rows[i]["SortOrder"];
            // Calculation type 3 shows a stand-alone percentage for the category instead of the
            // rounded average: 18 out of 20 gives '90%', and 17 out of 20 gives '85%'. A non-empty
            // Score means the score row was found, so dr_assignment_info[0] exists at this point.
            // An empty Score leaves the stand-alone average empty.
            if (GradeCalculationType == 3)
            {
                if (Score != "")
                {
                    Score2 = Convert.ToDouble(Score);
                    Points2 = Convert.ToDouble(dr_assignment_info[0]["AssignmentPoints"]);
                    double PercentageDone = (Score2 / Points2) * 100;

                    row["StandAloneCategoryAverage"] = PercentageDone.ToString() + "%";
                }
                else
                {
                    row["StandAloneCategoryAverage"] = "";
                }
                row["RoundedAverage"] = "";
            }
            else
            {
                // Grade-scale courses show the average as a plain number with three decimals, and
                // the others as a percentage: 87.5 becomes '87.500' or '87.500%'.
                if (IsGradeScaleBased)
                {
                    row["RoundedAverage"] = get_rounded_average_value.ToString("N3");
                }
                else
                {
                    row["RoundedAverage"] = get_rounded_average_value.ToString("N3") + "%";
                }
                row["StandAloneCategoryAverage"] = "";
            }
            row["BlankScore"] = BlankScore;
            row["MissingScore"] = MissingScore;


            // When the client does not show percentages, the rounded average is blanked after
            // being set, whatever the calculation type.
            if (!Lic_Specs.IsShowPercentagesClient(course_number, building_number))
            {
                row["RoundedAverage"] = "";
            }

            temp_main_categories.Rows.Add(row);
        }

        // Loop through each assignment and create the data structure to display all the assignments.
        DataTable temp_main_assignments = BuildMainAssignmentDataTable();
        // Builds one display row per student and assignment from the assignment query. That query
        // keeps assignments in multi-assignment categories that are dated on or before
        // publish_date or undated, ordered by sort order, date and ID.
        for (int i = 0; i < dt_main_assignment_settings.Rows.Count; i++)
        {
            long stu_ref_num = Convert.ToInt64(dt_main_assignment_settings.Rows[i]["StuRefNum"]);
            int cat_number = Convert.ToInt32(dt_main_assignment_settings.Rows[i]["CategoryID"]);
            int asess_number = Convert.ToInt32(dt_main_assignment_settings.Rows[i]["AssignmentID"]);
            double Points = Convert.ToDouble(dt_main_assignment_settings.Rows[i]["AssignmentPoints"]);
            Boolean IsExtraCredit = Convert.ToBoolean(dt_main_assignment_settings.Rows[i]["IsExtraCredit"]);

            // Get the Assignment that corresponds to the category selected.
            DataRow[] dr_assignment_info = temp_assignment_scores_available_info.Select("StuRefNum = " + stu_ref_num + " AND " +
                    "AssignmentId = " + asess_number + " AND CategoryId = " + cat_number);

            String Score = "";
            String ScoreDisplay = "";
            String ScoreNote = "";
            Boolean BlankScore = false;
            Boolean MissingScore = false;
            Boolean DroppedAssignment = false;
            // Average starts as '0%', or empty when the client hides percentages. It keeps that
            // value when the student has no score row for this assignment.
            String Average = "0%";
            if (!Lic_Specs.IsShowPercentagesClient(course_number, building_number))
            {
                Average = "";
            }

            if (dr_assignment_info.Length > 0)
            {
                Score = dr_assignment_info[0]["Score"].ToString();
                ScoreDisplay = dr_assignment_info[0]["ScoreDisplay"].ToString();
                ScoreNote = dr_assignment_info[0]["ScoreNote"].ToString();
                if (ScoreNote != "")
                {
                    ScoreNote = "*" + ScoreNote;
                }
                // DroppedAssignment is copied from the score row, and BlankScore and MissingScore
                // are reset before the code is examined.
                if (Convert.ToBoolean(dr_assignment_info[0]["DroppedAssignment"])) DroppedAssignment = true;
                BlankScore = false;
                MissingScore = false;
                // Same code handling as for categories, with two differences: numbers are shown
                // with two decimals, and LI and MI can count for half the assignment's points when
                // the client option is on.
                switch (ScoreDisplay)
                {
                    case "X":
                        Score = "0.0";
                        ScoreDisplay = "X = ";
                        break;
                    case "LX":
                        Score = "0.0";
                        ScoreDisplay = "LX = ";
                        if (!IsExtraCredit)
                        {
                            MissingScore = true;
                        }
                        break;
                    case "LI":
                        Score = "0.0";
                        // For a 20-point assignment, the half-credit option sets Score to '10.0',
                        // so the average below becomes '50%'. Without the option the score is 0
                        // and the average '0%'. In both cases the score is flagged missing unless
                        // the category is extra credit.
                        if (Lic_Specs.Is_MI_LI_Count_Half_Client(client_spc_num))
                        {
                            Score = (0.5 * Points).ToString("N1");
                        }
                        ScoreDisplay = "LI = ";
                        if (!IsExtraCredit)
                        {
                            MissingScore = true;
                        }
                        break;
                    case "M":
                        Score = "0.0";
                        ScoreDisplay = "M = ";
                        if (!IsExtraCredit)
                        {
                            MissingScore = true;
                        }
                        break;
                    case "MI":
                        Score = "0.0";
                        if (Lic_Specs.Is_MI_LI_Count_Half_Client(client_spc_num))
                        {
                            Score = (0.5 * Points).ToString("N1");
                        }
                        ScoreDisplay = "MI = ";
                        if (!IsExtraCredit)
                        {
                            MissingScore = true;
                        }
                        break;
                    case "HI":
                        Score = "0.0";
                        ScoreDisplay = "HI = ";
                        break;
                    case "P":
                        Score = "0.0";
                        ScoreDisplay = "P = ";
                        break;
                    case "I":
                        Score = "0.0";
                        ScoreDisplay = "I = ";
                        break;
                    case "MT":
                    case "A":
                    case "C":
                    case "E":
                    case "N":
                        Score = "0.0";
                        ScoreDisplay += " = ";
                        break;
                    case "":
                        ScoreDisplay = "";
                        if (!IsExtraCredit)
                        {
                            BlankScore = true;
                        }
                        break;
                    default:
                        if (IsGradeScaleBased)
                        {
                            ScoreDisplay = Convert.ToDouble(Score).ToString("N2");
                        }
                        else
                        {
                            ScoreDisplay = Convert.ToDouble(Score).ToString("N2") + " = ";
                        }
                        break;
                }

                // Calculate the percentage.
                double perPoints = 0;
                // The average needs positive points and a non-empty score, so blank scores and
                // zero-point assignments keep the starting value. For example, 17 out of 20 gives
                // 85, shown as '85%', and 8.5 out of 9 gives 94.44, rounded by N0 to '94%'.
                // Grade-scale courses show no assignment average.
                if (Points > 0 && Score != "")
                {
                    if (IsGradeScaleBased)
                    {
                        Average = "";
                    }
                    else
                    {
                        perPoints = (Convert.ToDouble(Score) / Points) * 100;
                        Average = perPoints.ToString("N0") + "%";
                    }
                }

                if (ScoreDisplay == "LX = " || ScoreDisplay == "X = " || ScoreDisplay == "M = " || ScoreDisplay == "" || ScoreDisplay == "HI = " || ScoreDisplay == "P = " || ScoreDisplay == "I = ")
                {
                    Average = "";
                }
                if (!Lic_Specs.IsShowPercentagesClient(course_number, building_number))
                {
                    Average = "";
                }
            }

            row = temp_main_assignments.NewRow();
            row["CourseNumber"] = course_number;
            row["SectionID"] = course_section_id;
            row["GradeTermCode"] = grade_term_code;
            row["StuRefNum"] = stu_ref_num;
            row["CategoryID"] = cat_number;
            row["AssignmentID"] = asess_number;
            row["AssignmentName"] = dt_main_assignment_settings.Rows[i]["AssignmentName"];
            row["AssignmentDate"] = dt_main_assignment_settings.Rows[i]["AssignmentDate"].ToString();
            row["AssignmentPoints"] = Points;
            row["AssignmentWeight"] = dt_main_assignment_settings.Rows[i]["AssignmentWeight"];
            row["SortOrder"] = dt_main_assignment_settings.Rows[i]["SortOrder"];
            row["BlankScore"] = BlankScore;
            row["MissingScore"] = MissingScore;
            row["AssignmentAverage"] = Average;
            row["DroppedAssignment"] = DroppedAssignment;
            row["AssignmentScore"] = ScoreDisplay;
            row["ScoreNote"] = ScoreNote;

            if (!Lic_Specs.IsShowPercentagesClient(course_number, building_number))
            {
                row["AssignmentAverage"] = "";
            }

            // In this first pass the four calculation options come from the category settings. The
            // per-student pass below takes them from the score rows instead.
            row["CalculateOption"] = dt_main_assignment_settings.Rows[i]["CalculateOption"];
            row["LowScoresToDrop"] = dt_main_assignment_settings.Rows[i]["LowScoresToDrop"];
            row["RecentScores"] = dt_main_assignment_settings.Rows[i]["RecentScores"];
            row["DecayingAverage"] = dt_main_assignment_settings.Rows[i]["DecayingAverage"];

            temp_main_assignments.Rows.Add(row);
        }

        // Build the category and assignment tables for each student.
        for (int loop_counter = 0; loop_counter < dt_grade_percentages.Rows.Count; loop_counter++)
        {
            // Rebuilds the category and assignment rows student by student, in the order of the
            // percentage table, and appends them to the two DataSet tables. Students missing from
            // that table get no categories or assignments.
            long stu_ref_num = Convert.ToInt64(dt_grade_percentages.Rows[loop_counter]["StuRefNum"]);

            // Temp table for this student.
            DataTable temp_main_categories_by_user = temp_main_categories.Clone();
            // Clone gives an empty table with the same columns, so each student's rows are built
            // fresh and then merged.
            foreach (DataRow dr in temp_main_categories.Select("StuRefNum = " + stu_ref_num))
            {
                int cat_number = Convert.ToInt32(dr["CategoryID"]);
                String CategoryName = dr["CategoryName"].ToString();
                String CategoryDate = dr["CategoryDate"].ToString();
                double CategoryPoints = Convert.ToDouble(dr["CategoryPoints"]);
                String CategoryWeight = dr["CategoryWeight"].ToString();
                String CategoryScore = dr["CategoryScore"].ToString();
                String CategoryNoteText = dr["ScoreNote"].ToString();
                int CategorySortOrder = Convert.ToInt32(dr["SortOrder"]);
                Boolean BlankScore = Convert.ToBoolean(dr["BlankScore"]);
                Boolean MissingScore = Convert.ToBoolean(dr["MissingScore"]);

                // The rounded average is looked up again from CalculateToDate's output and, unlike
                // the first pass, set for every calculation type. So the empty RoundedAverage
                // written earlier for type 3 is not what ends up in the DataSet; only the
                // hide-percentages check blanks it here.
                DataRow[] get_category_info = dt_cat_and_assign_info.Select("CategoryID = " + cat_number + " AND " +
                "StuRefNum = " + stu_ref_num);
                double get_rounded_average_value = 0.0;
                if (get_category_info.Length > 0)
                {
                    get_rounded_average_value = Convert.ToDouble(get_category_info[0]["RoundedAverage"]);
                }

                DataRow row2 = temp_main_categories_by_user.NewRow();
                row2["CourseNumber"] = course_number;
                row2["SectionID"] = course_section_id;
                row2["GradeTermCode"] = grade_term_code;
                row2["StuRefNum"] = stu_ref_num;
                row2["CategoryID"] = cat_number;
                row2["CategoryName"] = CategoryName;
                row2["CategoryDate"] = CategoryDate;
                row2["CategoryPoints"] = CategoryPoints;
                row2["CategoryWeight"] = CategoryWeight;
                row2["CategoryScore"] = CategoryScore;
                row2["BlankScore"] = BlankScore;
                row2["MissingScore"] = MissingScore;
                if (IsGradeScaleBased)
                {
                    row2["RoundedAverage"] = get_rounded_average_value.ToString("N3");
                }
                else
                {
                    row2["RoundedAverage"] = get_rounded_average_value.ToString("N3") + "%";
                }
                row2["SortOrder"] = CategorySortOrder;
                row2["ScoreNote"] = CategoryNoteText;


                if (!Lic_Specs.IsShowPercentagesClient(course_number, building_number))
                {
                    row2["RoundedAverage"] = "";
                }

                // Stand Along Category Info
                row2["StandAloneCategoryAverage"] = dr["StandAloneCategoryAverage"];

                temp_main_categories_by_user.Rows.Add(row2);
            }

            // Merge appends this student's category rows, and the first call also gives the empty
            // table its columns.
            main_competency_section_categories_only.Merge(temp_main_categories_by_user);


            // Temp table for this student.
            DataTable temp_main_assignments_by_user = temp_main_assignments.Clone();
            foreach (DataRow dr in temp_main_assignments.Select("StuRefNum = " + stu_ref_num))
            {
                int cat_number = Convert.ToInt32(dr["CategoryID"]);
                int asess_number = Convert.ToInt32(dr["AssignmentID"]);
                String AssignmentName = dr["AssignmentName"].ToString();
                String AssignmentDate = dr["AssignmentDate"].ToString();
                // Points, weight, score text, average, flags and note are copied from the
                // first-pass row for this student.
                double AssignmentPoints = Convert.ToDouble(dr["AssignmentPoints"]);
                String Weight = dr["AssignmentWeight"].ToString();
                String AssignmentScore = dr["AssignmentScore"].ToString();
                String Average = dr["AssignmentAverage"].ToString();
                String BlankScore = dr["BlankScore"].ToString();
                String MissingScore = dr["MissingScore"].ToString();
                String ScoreNote = dr["ScoreNote"].ToString();
                int SortOrder = Convert.ToInt32(dr["SortOrder"]);

                // The score row is required here: get_assignment_info[0] is read without a length
                // check, so an assignment with no score row for this student throws.
                // DroppedAssignment and the four calculation options are taken from this row.
                DataRow[] get_assignment_info = temp_assignment_scores_available_info.Select("StuRefNum = " + stu_ref_num + " AND " +
                   "AssignmentId = " + asess_number + " AND CategoryId = " + cat_number);

                DataRow row2 = temp_main_assignments_by_user.NewRow();
                row2["CourseNumber"] = course_number;
                row2["SectionID"] = course_section_id;
                row2["GradeTermCode"] = grade_term_code;
                row2["StuRefNum"] = stu_ref_num;
                row2["CategoryID"] = cat_number;
                row2["AssignmentID"] = asess_number;
                row2["AssignmentDate"] = AssignmentDate;
                row2["AssignmentName"] = AssignmentName;
                row2["AssignmentPoints"] = AssignmentPoints;
                row2["AssignmentWeight"] = Weight;
                row2["AssignmentScore"] = AssignmentScore;
                row2["BlankScore"] = BlankScore;
                row2["MissingScore"] = MissingScore;
                // Repeats the no-average rule for the listed codes; blank scores already have an
                // empty average from the first pass.
                if (AssignmentScore != "LX = " && AssignmentScore != "X = " && AssignmentScore != "M = " && AssignmentScore != "HI = " && AssignmentScore != "P = " && AssignmentScore != "I = ")
                {
                    row2["AssignmentAverage"] = Average;
                }
                else
                {
                    row2["AssignmentAverage"] = "";
                }
                if (Convert.ToBoolean(get_assignment_info[0]["DroppedAssignment"])) row2["DroppedAssignment"] = true;
                else row2["DroppedAssignment"] = false;
                row2["ScoreNote"] = ScoreNote;
                row2["SortOrder"] = SortOrder;

                if (!Lic_Specs.IsShowPercentagesClient(course_number, building_number))
                {
                    row2["AssignmentAverage"] = "";
                }

                row2["CalculateOption"] = get_assignment_info[0]["CalculateOption"];
                row2["LowScoresToDrop"] = get_assignment_info[0]["LowScoresToDrop"];
                row2["RecentScores"] = get_assignment_info[0]["RecentScores"];
                row2["DecayingAverage"] = get_assignment_info[0]["DecayingAverage"];

                temp_main_assignments_by_user.Rows.Add(row2);
            }

            // Appends this student's assignment rows; the first merge also creates the table's
            // columns.
            main_competency_section_assignments_only.Merge(temp_main_assignments_by_user);
        }

        // Convert the number to the approrpiate grade text.
        for (int i = 0; i < dt_grade_percentages.Rows.Count; i++)
        {
            // Maps each computed grade number to its name in the grade values table. A grade
            // number not present there makes the [0] index throw.
            int Grade = Convert.ToInt32(dt_grade_percentages.Rows[i]["Grade"]);
            String GradeDescription = gradevals.Select("GradeNumber = " + Grade)[0]["GradeName"].ToString();
            dt_grade_percentages.Rows[i]["GradeLetter"] = GradeDescription;
        }

        // Find and flag all the missing scores.

        for (int i = 0; i < dt_grade_percentages.Rows.Count; i++)
        {
            // Counts this student's blank and missing flags across assignments and categories,
            // using the same course, section and term keys as the stored rows.
            long stu_ref_num = Convert.ToInt64(dt_grade_percentages.Rows[i]["StuRefNum"]);
            int blank_score_records_assignments = main_competency_section_assignments_only.Select("CourseNumber = " + course_number + " AND " +
                "SectionID = " + course_section_id + " AND " +
                "GradeTermCode = " + grade_term_code + " AND " +
                "StuRefNum = " + stu_ref_num + " AND BlankScore = 'True'").Length;
            int missing_score_records_assignments = main_competency_section_assignments_only.Select("CourseNumber = " + course_number + " AND " +
                "SectionID = " + course_section_id + " AND " +
                "GradeTermCode = " + grade_term_code + " AND " +
                "StuRefNum = " + stu_ref_num + " AND MissingScore = 'True'").Length;
            int blank_score_records = main_competency_section_categories_only.Select("CourseNumber = " + course_number + " AND " +
                "SectionID = " + course_section_id + " AND " +
                "GradeTermCode = " + grade_term_code + " AND " +
                "StuRefNum = " + stu_ref_num + " AND BlankScore = 'True'").Length;
            int missing_score_records = main_competency_section_categories_only.Select("CourseNumber = " + course_number + " AND " +
                "SectionID = " + course_section_id + " AND " +
                "GradeTermCode = " + grade_term_code + " AND " +
                "StuRefNum = " + stu_ref_num + " AND MissingScore = 'True'").Length;
            // Missing flags come from LX, LI, M and MI codes and blank flags from empty codes, in
            // both cases only outside extra-credit categories.
            int total_blanks = blank_score_records_assignments + blank_score_records;
            int total_missing = missing_score_records_assignments + missing_score_records;
            String Missing;
            // Both kinds present gives the combined message. For example, 2 missing and 0 blank
            // gives '* Some scores are missing', and 0 of each gives an empty string.
            if (total_missing > 0 && total_blanks > 0)
            {
                Missing = "* Some missing scores and some scores not entered";
            }
            else if (total_missing > 0)
            {
                Missing = "* Some scores are missing";
            }
            else if (total_blanks > 0)
            {
                Missing = "* Some scores are not entered";
            }
            else
            {
                Missing = "";
            }
            dt_grade_percentages.Rows[i]["MissingScoresDisplay"] = Missing;
            // A client setting clears the message after it has been built.
            if (Lic_Specs.IsHideMissingAScoreMessageClient())
            {
                dt_grade_percentages.Rows[i]["MissingScoresDisplay"] = "";
            }
        }

        // The relations below refer to tables by their position: 0 student percentages, 1
        // categories, 2 assignments, 3 standards, 4 benchmarks without an assignment, 5 their
        // results, 6 benchmarks tied to assignments, 7 their results. Adding or reordering a table
        // shifts these indexes.
        DataSet ds = new DataSet();
        // Add in the student grade percentages.
        ds.Tables.Add(dt_grade_percentages);
        // Add in the categories and assignments for each student.
        ds.Tables.Add(main_competency_section_categories_only);
        // Categories and assignments hold rows only for students in the percentage table, because
        // they were merged from the per-student loop.
        ds.Tables.Add(main_competency_section_assignments_only);
        // Add in the standard, benchmark and result information.
        ds.Tables.Add(all_competency_section_standards);
        ds.Tables.Add(all_competency_section_cats);
        ds.Tables.Add(all_competency_section_cats_only);
        ds.Tables.Add(all_competency_section_assignments);
        ds.Tables.Add(all_competency_section_assignments_only);

        // Relations are built only when there are students, since the per-student tables get their
        // columns from the first Merge and otherwise stay without columns. A DataRelation made
        // with this constructor also adds a unique constraint on the parent columns and a foreign
        // key on the child columns. So parent key combinations must be distinct, and each non-null
        // child key must have a parent row, or Add throws.
        if (dt_grade_percentages.Rows.Count > 0)
        {
            // Merge the categories back into the students.
            DataColumn[] parentColumns1 =
                   new DataColumn[4];
            // Students to their categories; the student table's CourseSectionID pairs with
            // SectionID in the category table.
            parentColumns1[0] = ds.Tables[0].Columns["CourseNumber"];
            parentColumns1[1] = ds.Tables[0].Columns["CourseSectionID"];
            parentColumns1[2] = ds.Tables[0].Columns["GradeTermCode"];
            parentColumns1[3] = ds.Tables[0].Columns["StuRefNum"];

            DataColumn[] childColumns1 =
                new DataColumn[4];
            childColumns1[0] = ds.Tables[1].Columns["CourseNumber"];
            childColumns1[1] = ds.Tables[1].Columns["SectionID"];
            childColumns1[2] = ds.Tables[1].Columns["GradeTermCode"];
            childColumns1[3] = ds.Tables[1].Columns["StuRefNum"];

            DataRelation relStudentCategories = new DataRelation("CourseSectionGradeTermStuRefNum1",
                parentColumns1, childColumns1);
            ds.Relations.Add(relStudentCategories);

            // Merge the assignments back into the categories.
            DataColumn[] parentColumns2 =
                   new DataColumn[5];
            // Categories to assignments, keyed by course, section, term, student and CategoryID.
            parentColumns2[0] = ds.Tables[1].Columns["CourseNumber"];
            parentColumns2[1] = ds.Tables[1].Columns["SectionID"];
            parentColumns2[2] = ds.Tables[1].Columns["GradeTermCode"];
            parentColumns2[3] = ds.Tables[1].Columns["StuRefNum"];
            parentColumns2[4] = ds.Tables[1].Columns["CategoryID"];

            DataColumn[] childColumns2 =
                new DataColumn[5];
            childColumns2[0] = ds.Tables[2].Columns["CourseNumber"];
            childColumns2[1] = ds.Tables[2].Columns["SectionID"];
            childColumns2[2] = ds.Tables[2].Columns["GradeTermCode"];
            childColumns2[3] = ds.Tables[2].Columns["StuRefNum"];
            childColumns2[4] = ds.Tables[2].Columns["CategoryID"];

            DataRelation relCategoryAssignments = new DataRelation("StuRefNumCategoryID",
                parentColumns2, childColumns2);
            ds.Relations.Add(relCategoryAssignments);

            // Merge the scores back into the parent recrods.
            DataColumn[] parentColumns6 =
                   new DataColumn[4];
            // Students directly to the results tied to assignments (table 7), by course, section,
            // term and student.
            parentColumns6[0] = ds.Tables[0].Columns["CourseNumber"];
            parentColumns6[1] = ds.Tables[0].Columns["CourseSectionID"];
            parentColumns6[2] = ds.Tables[0].Columns["GradeTermCode"];
            parentColumns6[3] = ds.Tables[0].Columns["StuRefNum"];

            DataColumn[] childColumns6 =
                new DataColumn[4];
            childColumns6[0] = ds.Tables[7].Columns["CourseNumber"];
            childColumns6[1] = ds.Tables[7].Columns["SectionID"];
            childColumns6[2] = ds.Tables[7].Columns["GradeTermCode"];
            childColumns6[3] = ds.Tables[7].Columns["StuRefNum"];

            DataRelation relStudentsAssessments = new DataRelation("StudentsBenchmarkResultsAssignments",
                parentColumns6, childColumns6);
            ds.Relations.Add(relStudentsAssessments);

            // Merge the results back into the parent recrods.
            DataColumn[] parentColumns9 =
                   new DataColumn[6];
            // Per-student assignments to the benchmarks tied to them (table 6). They are matched
            // on category and assignment as well as student, course, section and term.
            parentColumns9[0] = ds.Tables[2].Columns["StuRefNum"];
            parentColumns9[1] = ds.Tables[2].Columns["CourseNumber"];
            parentColumns9[2] = ds.Tables[2].Columns["SectionID"];
            parentColumns9[3] = ds.Tables[2].Columns["GradeTermCode"];
            parentColumns9[4] = ds.Tables[2].Columns["CategoryID"];
            parentColumns9[5] = ds.Tables[2].Columns["AssignmentID"];

            DataColumn[] childColumns9 =
                new DataColumn[6];
            childColumns9[0] = ds.Tables[6].Columns["StuRefNum"];
            childColumns9[1] = ds.Tables[6].Columns["CourseNumber"];
            childColumns9[2] = ds.Tables[6].Columns["SectionID"];
            childColumns9[3] = ds.Tables[6].Columns["GradeTermCode"];
            childColumns9[4] = ds.Tables[6].Columns["CategoryID"];
            childColumns9[5] = ds.Tables[6].Columns["AssignmentID"];

            DataRelation relStandardsExp = new DataRelation("AssignmentsStandardsBenchmarks",
                parentColumns9, childColumns9);
            ds.Relations.Add(relStandardsExp);

            // Merge the results back into the parent recrods.
            DataColumn[] parentColumns10 =
                   new DataColumn[8];
            // Assignment-linked benchmarks to their results, matched on subject area, standard and
            // benchmark plus category and assignment. The term is not part of this key.
            parentColumns10[0] = ds.Tables[6].Columns["StuRefNum"];
            parentColumns10[1] = ds.Tables[6].Columns["CourseNumber"];
            parentColumns10[2] = ds.Tables[6].Columns["SectionID"];
            parentColumns10[3] = ds.Tables[6].Columns["SubjectAreaID"];
            parentColumns10[4] = ds.Tables[6].Columns["StandardID"];
            parentColumns10[5] = ds.Tables[6].Columns["BenchmarkID"];
            parentColumns10[6] = ds.Tables[6].Columns["CategoryID"];
            parentColumns10[7] = ds.Tables[6].Columns["AssignmentID"];

            DataColumn[] childColumns10 =
                new DataColumn[8];
            childColumns10[0] = ds.Tables[7].Columns["StuRefNum"];
            childColumns10[1] = ds.Tables[7].Columns["CourseNumber"];
            childColumns10[2] = ds.Tables[7].Columns["SectionID"];
            childColumns10[3] = ds.Tables[7].Columns["SubjectAreaID"];
            childColumns10[4] = ds.Tables[7].Columns["StandardID"];
            childColumns10[5] = ds.Tables[7].Columns["BenchmarkID"];
            childColumns10[6] = ds.Tables[7].Columns["CategoryID"];
            childColumns10[7] = ds.Tables[7].Columns["AssignmentID"];

            DataRelation relAssignmentStandardsBenchmarksResults = new DataRelation("AssignmentsBenchmarksResults",
                parentColumns10, childColumns10);
            ds.Relations.Add(relAssignmentStandardsBenchmarksResults);

            // Merge the standards back into the students.
            DataColumn[] parentColumns11 =
                   new DataColumn[3];
            // Students to standards without the term column; the standards rows were already
            // limited to this term by their query.
            parentColumns11[0] = ds.Tables[0].Columns["CourseNumber"];
            parentColumns11[1] = ds.Tables[0].Columns["CourseSectionID"];
            parentColumns11[2] = ds.Tables[0].Columns["StuRefNum"];

            DataColumn[] childColumns11 =
                new DataColumn[3];
            childColumns11[0] = ds.Tables[3].Columns["CourseNumber"];
            childColumns11[1] = ds.Tables[3].Columns["SectionID"];
            childColumns11[2] = ds.Tables[3].Columns["StuRefNum"];

            DataRelation relStudentStandards = new DataRelation("StudentsStandards",
                parentColumns11, childColumns11);
            ds.Relations.Add(relStudentStandards);


            // Merge the benchmarks back into the standards.
            DataColumn[] parentColumns12 =
                   new DataColumn[3];
            // Standards to the benchmarks without an assignment, by student, subject area and
            // standard; course and section are not in this key.
            parentColumns12[0] = ds.Tables[3].Columns["StuRefNum"];
            parentColumns12[1] = ds.Tables[3].Columns["SubjectAreaID"];
            parentColumns12[2] = ds.Tables[3].Columns["StandardID"];

            DataColumn[] childColumns12 =
                new DataColumn[3];
            childColumns12[0] = ds.Tables[4].Columns["StuRefNum"];
            childColumns12[1] = ds.Tables[4].Columns["SubjectAreaID"];
            childColumns12[2] = ds.Tables[4].Columns["StandardID"];

            DataRelation relStandardsAssessments = new DataRelation("StandardsBenchmarks",
                parentColumns12, childColumns12);
            ds.Relations.Add(relStandardsAssessments);

            // Merge the results back into the benchmarks.
            DataColumn[] parentColumns13 =
                   new DataColumn[4];
            // Benchmarks to their results, adding BenchmarkID to the same key.
            parentColumns13[0] = ds.Tables[4].Columns["StuRefNum"];
            parentColumns13[1] = ds.Tables[4].Columns["SubjectAreaID"];
            parentColumns13[2] = ds.Tables[4].Columns["StandardID"];
            parentColumns13[3] = ds.Tables[4].Columns["BenchmarkID"];

            DataColumn[] childColumns13 =
                new DataColumn[4];
            childColumns13[0] = ds.Tables[5].Columns["StuRefNum"];
            childColumns13[1] = ds.Tables[5].Columns["SubjectAreaID"];
            childColumns13[2] = ds.Tables[5].Columns["StandardID"];
            childColumns13[3] = ds.Tables[5].Columns["BenchmarkID"];

            DataRelation relStandardsAssessmentsResults = new DataRelation("BenchmarksResults",
                parentColumns13, childColumns13);
            ds.Relations.Add(relStandardsAssessmentsResults);

        }

        // The repeater is bound to the student table's default view. Rendering it into a
        // StringBuilder gives the whole report markup as one string instead of sending it to the
        // browser.
        rpt_students_publish.DataSource = ds.Tables[0].DefaultView;
        rpt_students_publish.DataBind();

        StringBuilder sbPublish = new StringBuilder();
        StringWriter swPublish = new StringWriter(sbPublish);
        HtmlTextWriter writerPublish = new HtmlTextWriter(swPublish);

        rpt_students_publish.RenderControl(writerPublish);
        String sPublish = sbPublish.ToString();

        // Each student's report is expected to sit between a div starting with
        // id="div_start_record" and a hidden div_end_record marker. Split removes both markers, so
        // the pieces are the student reports plus any text before the first record or between
        // records. RemoveEmptyEntries drops empty pieces, and pieces without the record attributes
        // are skipped below. The start marker stops before the tag's closing '>', so each piece
        // begins with the rest of that tag.
        String delimiter = "<div id=\"div_start_record\"";
        String end_delimiter = "<div id=\"div_end_record\" style=\"display:none\"></div>";
        String[] substrings = sPublish.Split(new string[] { delimiter, end_delimiter }, StringSplitOptions.RemoveEmptyEntries);
        // Counts inserted rows for the message at the end.
        int number_of_publishes = 0;

        // Delete each progress report for the teacher if it exists.
        TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + static_gradebook_progress_reports_published_table + " WHERE TeacherNumber = " + teacher_number + " AND CourseNumber = " + course_number + " AND CourseSectionID = " + course_section_id + " AND GradeTermCode = " + grade_term_code + ";");
        // By the time this table is filled, the earlier publication for this teacher, course,
        // section and term has been deleted, so a new publish replaces it. The delete happens even
        // when nothing is inserted afterwards. This table collects course and section text for the
        // SIF events.
        DataTable dt_course_and_sections_published = new DataTable();
        dt_course_and_sections_published.Columns.Add("CourseNum", typeof(string));
        dt_course_and_sections_published.Columns.Add("CourseSectionID", typeof(string));

        for (int i = 0; i < substrings.Length; i++)
        {
            // Grab the delimited text.
            String delimitedtext = substrings[i].ToString();

            // Parse out the Course Number, Section Number, and Student Number to relate it to the published structure.
            Regex regexVariable = new Regex(@"CourseNumber='(?<CourseNumber>[0-9]+)' CourseSectionID='(?<CourseSectionID>[0-9]+)' GradeTermCode='(?<GradeTermCode>[0-9]+)' StuRefNum='(?<StuRefNum>[0-9]+)' PresentGrade='(?<PresentGrade>[^']*)' PresentPercentage='(?<PresentPercentage>[^']*)' TotalPoints='(?<TotalPoints>[^']*)' MissingScoresDisplay='(?<MissingScoresDisplay>[^']*)'", RegexOptions.IgnoreCase);
            // The pattern needs the attributes in exactly this order, single-quoted, and matches
            // case-insensitively. A piece that does not match yields empty groups, so every value
            // below is empty and the piece is skipped. Example: CourseNumber='12'
            // CourseSectionID='3' GradeTermCode='5' StuRefNum='1001' PresentGrade='B+'
            // PresentPercentage='87.50%' TotalPoints='' MissingScoresDisplay='' gives those texts,
            // with TotalPoints and MissingScoresDisplay empty.
            Match result = regexVariable.Match(delimitedtext);
            String CourseNumber = result.Groups["CourseNumber"].ToString();
            String CourseSectionID = result.Groups["CourseSectionID"].ToString();
            String GradeTermCode = result.Groups["GradeTermCode"].ToString();
            String StuRefNum = result.Groups["StuRefNum"].ToString();
            String PresentGrade = result.Groups["PresentGrade"].ToString();
            String PresentPercentage = result.Groups["PresentPercentage"].ToString();
            String TotalPoints = result.Groups["TotalPoints"].ToString();
            String MissingScoresDisplay = result.Groups["MissingScoresDisplay"].ToString();

            // Check to make sure total points is null.
            if (TotalPoints == "")
            {
                // Empty text is stored as SQL NULL. Otherwise the value is escaped and wrapped in
                // quotes for the insert.
                TotalPoints = "NULL";
            }
            else
            {
                TotalPoints = "'" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(TotalPoints) + "'";
            }

            // Check to make sure missing scores is null.
            if (MissingScoresDisplay == "")
            {
                MissingScoresDisplay = "NULL";
            }
            else
            {
                MissingScoresDisplay = "'" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(MissingScoresDisplay) + "'";
            }


            // All four keys must be present; a piece that lacks any of them is neither stored nor
            // counted.
            if (CourseNumber != "" && CourseSectionID != "" && GradeTermCode != "" && StuRefNum != "")
            {
                // Parse numbers.
                int course_num = Convert.ToInt32(CourseNumber);
                int course_section_num = Convert.ToInt32(CourseSectionID);
                int grade_term_num = Convert.ToInt32(GradeTermCode);
                long stu_ref_num = Convert.ToInt64(StuRefNum);

                // Convert the percentage.
                int length2 = PresentPercentage.Length;
                double present_percentage = 0.0;
                // A percentage of one character or less is stored as 0. Grade-scale values are
                // parsed as they are, while percentages lose their last character first, so
                // '87.50%' becomes 87.5.
                if (length2 > 1)
                {
                    if (IsGradeScaleBased)
                    {
                        present_percentage = Convert.ToDouble(PresentPercentage);
                    }
                    else
                    {
                        PresentPercentage = PresentPercentage.Substring(0, length2 - 1);
                        present_percentage = Convert.ToDouble(PresentPercentage);
                    }
                }

                // Get rid of the ID tag since it go in twice when publishing.
                Regex regexVariable16 = new Regex(string.Format(@"(?<=<)([^/>]+)(\s{0}=['""][^'""]+?['""])([^/>]*)(?=/?>|\s)", "id"), RegexOptions.IgnoreCase);
                // Removes one id attribute from each start tag and keeps the tag name and other
                // attributes, so <span id="lbl1" class="x"> becomes <span class="x">. It runs
                // before the start marker is added back, so the re-added marker keeps its id.
                delimitedtext = regexVariable16.Replace(delimitedtext, (item) => { return item.Groups[1].Value + item.Groups[3].Value; });

                // Tag all begin and end records since they were lost earlier.
                String sub_string_final = delimiter + " " + delimitedtext + end_delimiter;
                // Rebuilds the piece with both markers that Split removed. Single quotes are then
                // replaced with '&#39', and the result is escaped for the single-quoted SQL
                // literal below.
                sub_string_final = MySql.Data.MySqlClient.MySqlHelper.EscapeString(sub_string_final.Replace("'", "&#39"));

                String DBstring = "";
                // With compression enabled, the HTML goes through MySQL's COMPRESS, so readers of
                // reportHTML must UNCOMPRESS it. Otherwise it is stored as plain text.
                if (SqlGenericFunctions.IsCompressionEnabled())
                {
                    DBstring = "COMPRESS(" + "'" + sub_string_final + "')";
                }
                else
                {
                    DBstring = "'" + sub_string_final + "'";
                }

                // Insert each record to the public databse for the parent.
                TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + static_gradebook_progress_reports_published_table + " (DefaultTermCode, TeacherNumber, CourseNumber, CourseSectionID, GradeTermCode, PublishDate, PresentGrade, PresentPercentage, TotalPoints, MissingScores, StuRefNum, reportHTML, UpdateDate) VALUES (" + default_term_code + ", " + teacher_number + ", " + course_num + ", " + course_section_num + ", " + grade_term_num + ", '" + publish_date + "', '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(PresentGrade) + "', " + present_percentage + ", " + TotalPoints + ", " + MissingScoresDisplay + ", " + stu_ref_num + ", " + DBstring + ", NOW());");
                // The insert just above writes one row per student report, with PublishDate as the
                // publish_date text given and UpdateDate as the database's NOW(). The course and
                // section text is then recorded for the SIF step, and the counter advances.
                dt_course_and_sections_published.Rows.Add(new object[] { CourseNumber, CourseSectionID });
                number_of_publishes++;
            }
        }

        // When SIF is enabled, one change event is raised per distinct course and section
        // published. ToTable(true, ...) removes duplicate pairs, so a section with many students
        // produces one event.
        if (Lic_Specs.IsSIFEnabledClient())
        {
            foreach (DataRow dr in dt_course_and_sections_published.AsDataView().ToTable(true, new string[] { "CourseNum", "CourseSectionID" }).Rows)
            {
                PrireTia.Common.Insert_SIF_Course_Section_Event(dr["CourseNum"].ToString(), dr["CourseSectionID"].ToString(), "CHANGE", "PublishSectionMarkInfo", "A", "Course Section Marks/Grades Published" + dr["CourseNum"].ToString() + ":" + dr["CourseSectionID"].ToString());
            }
        }

        // Shows the result, for example '25 records published.'. The count covers only the pieces
        // that carried all four keys.
        ph_publish_info.Visible = true;
        lbl_success_assignments.Visible = true;
        lbl_success_assignments.Text = number_of_publishes.ToString() + " records published.";
    }

}
