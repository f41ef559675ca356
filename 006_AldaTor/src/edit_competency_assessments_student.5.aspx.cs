/*
 * Records a teacher's competency assessment result for one student and then recomputes that
 * student's calculated result for a benchmark. SaveAssessmentResult.DoSaveAssessmentResult updates
 * or inserts one row in the benchmark results table and returns the chosen result definition's
 * color and display text. CalculateGrades.DoCalculate reads the benchmark's settings from a
 * session DataTable and loads the student's stored calculated result. It passes that data, the
 * assessment results and the section's result definitions to
 * AldaTor.Gradebook.CalculateAssessmentResults. It then writes the outcome back through
 * DoSetStuCurFinalGrade and, depending on AssessmentCalculationType, to the scores table (type 1)
 * or the benchmark results table (type 2). Most queries branch on whether the computed build year
 * reaches 2019, and only those branches filter result rows and definitions by GradeTermCode.
 */
using System;
using System.Data;
using System.Web;
using System.Linq;

public partial class edit_competency_assessments_student : System.Web.UI.Page
{
    //********************************************************************************
    // this is the function to save an assessment result
    //********************************************************************************
    public class SaveAssessmentResult : CalculateGrades
    {
        /// <summary>
        /// Saves a single assessment result for one student. It first checks whether a row with the
        /// same key already exists, then updates that row's ResultID or inserts a new row, all
        /// inside one transaction call. It returns true only when the returned row count is above
        /// zero. Both out parameters are assigned on every path. A result_id of 0 is still written
        /// to the row, but no definition lookup follows and the outputs are white (#FFFFFF) with
        /// empty text.
        /// </summary>
        protected bool DoSaveAssessmentResult(int course_number, int course_section_id, int grade_term_code, string SubjectAreaID, string StandardID, string BenchmarkGroupID, string BenchmarkID, string AssessmentID, long StuRefNum, int result_id, out string result_color_out, out string result_text_out)
        {
            // Table names are resolved at run time through SqlTableDefinitions instead of being
            // fixed in the SQL text, so the same statements work against whichever tables those
            // helpers select.
            string bench_results_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_benchmarkresults");
            string teachers_tablename = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
            string result_defs_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_resultdefs");

            // Each ID goes through StringCleaner before it is placed inside a single-quoted SQL
            // literal. The cleaned copies are the only form used in the queries below.
            string SubjectAreaID_safe = GalmeNia.Common_thread_safe.StringCleaner(SubjectAreaID);
            string StandardID_safe = GalmeNia.Common_thread_safe.StringCleaner(StandardID);
            string BenchmarkGroupID_safe = GalmeNia.Common_thread_safe.StringCleaner(BenchmarkGroupID);
            string BenchmarkID_safe = GalmeNia.Common_thread_safe.StringCleaner(BenchmarkID);
            string AssessmentID_safe = GalmeNia.Common_thread_safe.StringCleaner(AssessmentID);
            // The teacher number is derived from the course and section, not passed in. The
            // teacher's name is then read from the teachers table, and Rows[0] throws
            // IndexOutOfRangeException if no row has that TeacherNumber.
            int teacher_number = AldaTor.Gradebook.GetCourseSectionTeacherNumber(course_number, course_section_id);
            string teacher = GalmeNia.Common_thread_safe.StringCleaner(Convert.ToString(TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT Teacher FROM " + teachers_tablename + " WHERE TeacherNumber = " + teacher_number + ";").Rows[0]["Teacher"].ToString()));

            string UpdatePart = "";
            string InsertPart = "";

            // The license's fall year is added to 2000. A value of 19 gives 2019, which selects
            // the branches that include GradeTermCode; 18 gives 2018, which selects the branches
            // without it.
            int auto_build_num = 2000 + Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall;
            string existing_cbg_result_sql = "";
            // From 2019 on, the lookup key includes GradeTermCode, so each term has its own row.
            // Before 2019, one row per course, section, teacher, benchmark path, assessment and
            // student is matched regardless of term.
            if (auto_build_num >= 2019)
            {
                existing_cbg_result_sql = "SELECT * FROM " + bench_results_tablename + " WHERE CourseNumber = " + course_number + " AND SectionID = " + course_section_id + " AND TeacherNumber = " + teacher_number + " AND GradeTermCode = " + grade_term_code + " AND SubjectAreaID = '" + SubjectAreaID_safe + "' AND StandardID = '" + StandardID_safe + "' AND BenchmarkGroupID = '" + BenchmarkGroupID_safe + "' AND BenchmarkID = '" + BenchmarkID_safe + "' AND AssessmentID = '" + AssessmentID_safe + "' AND StuRefNum = " + StuRefNum + ";";
            }
            else
            {
                existing_cbg_result_sql = "SELECT * FROM " + bench_results_tablename + " WHERE CourseNumber = " + course_number + " AND SectionID = " + course_section_id + " AND TeacherNumber = " + teacher_number + " AND SubjectAreaID = '" + SubjectAreaID_safe + "' AND StandardID = '" + StandardID_safe + "' AND BenchmarkGroupID = '" + BenchmarkGroupID_safe + "' AND BenchmarkID = '" + BenchmarkID_safe + "' AND AssessmentID = '" + AssessmentID_safe + "' AND StuRefNum = " + StuRefNum + ";";
            }
            // The row count of this SELECT decides between UPDATE and INSERT. Exactly one of
            // UpdatePart and InsertPart ends up non-empty.
            if (TelmeLio.DataAccess.RunSqlQuerywithDataTable(existing_cbg_result_sql).Rows.Count > 0)
            {
                if (auto_build_num >= 2019)
                {
                    // Only ResultID changes. The WHERE clause repeats the exact key used by the
                    // existence query, so it targets the row just found.
                    UpdatePart += "UPDATE " + bench_results_tablename + " SET ResultID = " + result_id + " WHERE CourseNumber = " + course_number + " AND SectionID = " + course_section_id + " AND TeacherNumber = " + teacher_number + " AND GradeTermCode = " + grade_term_code + " AND SubjectAreaID = '" + SubjectAreaID_safe + "' AND StandardID = '" + StandardID_safe + "' AND BenchmarkGroupID = '" + BenchmarkGroupID_safe + "' AND BenchmarkID = '" + BenchmarkID_safe + "' AND AssessmentID = '" + AssessmentID_safe + "' AND StuRefNum = " + StuRefNum + ";";
                }
                else
                {
                    UpdatePart += "UPDATE " + bench_results_tablename + " SET ResultID = " + result_id + " WHERE CourseNumber = " + course_number + " AND SectionID = " + course_section_id + " AND TeacherNumber = " + teacher_number + " AND SubjectAreaID = '" + SubjectAreaID_safe + "' AND StandardID = '" + StandardID_safe + "' AND BenchmarkGroupID = '" + BenchmarkGroupID_safe + "' AND BenchmarkID = '" + BenchmarkID_safe + "' AND AssessmentID = '" + AssessmentID_safe + "' AND StuRefNum = " + StuRefNum + ";";
                }
            }
            else
            {
                if (auto_build_num >= 2019)
                {
                    // The insert also stores the teacher's name, so the row carries both
                    // TeacherNumber and Teacher. The pre-2019 form below omits the GradeTermCode
                    // column.
                    InsertPart += "INSERT INTO " + bench_results_tablename + " (CourseNumber, SectionID, GradeTermCode, SubjectAreaID, StandardID, BenchmarkGroupID, BenchmarkID, AssessmentID, TeacherNumber, Teacher, StuRefNum, ResultID) VALUES (" + course_number + ", " + course_section_id + ", " + grade_term_code + ",'" + SubjectAreaID_safe + "', '" + StandardID_safe + "', '" + BenchmarkGroupID_safe + "', '" + BenchmarkID_safe + "', '" + AssessmentID_safe + "', " + teacher_number + ", '" + teacher + "', " + StuRefNum + ",  " + result_id + " );";
                }
                else
                {
                    InsertPart += "INSERT INTO " + bench_results_tablename + " (CourseNumber, SectionID, SubjectAreaID, StandardID, BenchmarkGroupID, BenchmarkID, AssessmentID, TeacherNumber, Teacher, StuRefNum, ResultID) VALUES (" + course_number + ", " + course_section_id + ",'" + SubjectAreaID_safe + "', '" + StandardID_safe + "', '" + BenchmarkGroupID_safe + "', '" + BenchmarkID_safe + "', '" + AssessmentID_safe + "', " + teacher_number + ", '" + teacher + "', " + StuRefNum + ",  " + result_id + " );";
                }
            }

            // Because one of the two parts is always filled, the transaction always runs. Its
            // integer return value is the only success test that follows.
            int row_updated = 0;
            if (UpdatePart != "" || InsertPart != "")
            {
                row_updated = TelmeLio.DataAccess.RunNonQueryTransaction(UpdatePart + InsertPart);
            }

            // When no row was reported, control falls through to the white, empty-text outputs and
            // a false return.
            if (row_updated > 0)
            {
                // A non-zero result_id is looked up in the result definitions so the caller can
                // show its color and text. Zero skips the lookup.
                if (result_id != 0)
                {
                    string result_info_sql = "";
                    if (auto_build_num >= 2019)
                    {
                        // Rows[0] below requires a definition with this ID for the course and
                        // section, and also for the term from 2019 on. Otherwise the indexer
                        // throws after the save has already been committed.
                        result_info_sql = "SELECT ID , ResultColor , Name AS ResultName , Value AS ResultValue FROM " + result_defs_tablename + " WHERE CourseNumber = " + course_number + " AND SectionID = " + course_section_id + " AND GradeTermCode = " + grade_term_code + " AND ID = " + result_id + " ORDER BY ID;";
                    }
                    else
                    {
                        result_info_sql = "SELECT ID , ResultColor , Name AS ResultName , Value AS ResultValue FROM " + result_defs_tablename + " WHERE CourseNumber = " + course_number + " AND SectionID = " + course_section_id + " AND ID = " + result_id + " ORDER BY ID;";
                    }
                    DataTable result_info_dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(result_info_sql);
                    result_color_out = result_info_dt.Rows[0]["ResultColor"].ToString();

                    // The session setting chooses what text is shown. With 0 the result's Value is
                    // shown, for example "3". With 1 its Name is shown. With 2 or any other number
                    // the text is empty. A missing session value converts to 0, so the value is
                    // shown.
                    int cbg_result_display = Convert.ToInt32(HttpContext.Current.Session["CBGResultDisplay"]);
                    switch (cbg_result_display)
                    {
                        case 0:
                            result_text_out = result_info_dt.Rows[0]["ResultValue"].ToString();
                            break;
                        case 1:
                            result_text_out = result_info_dt.Rows[0]["ResultName"].ToString();
                            break;
                        case 2:
                            result_text_out = "";
                            break;
                        default:
                            result_text_out = "";
                            break;
                    }
                }
                else
                {
                    // A cleared result (ID 0) still counts as saved. It returns white with no
                    // text.
                    result_color_out = "#FFFFFF";
                    result_text_out = "";
                }
                return true;
            }

            // Reached when the transaction reports zero rows. Both out parameters must be assigned
            // before returning, so they get the same neutral values.
            result_color_out = "#FFFFFF";
            result_text_out = "";
            return false;
        }
    }

    /*************************************************************************
	**	class returned after saving an assessment description
	*************************************************************************/
    public class ReturnSavedAssessmentDesc
    {
        public String message;
        public String innerHTML;
    }

    //********************************************************************************
    //**
    //** 	class to stringify the AJAX Error Class
    //********************************************************************************
    public class AjaxErrors
    {
        public string StuRefNum { get; set; }
        public string FieldToUpdate { get; set; }
        public string locked { get; set; }
        public string saved { get; set; }
    }

    /*************************************************************************
	**	class to calculate the final grades
	*************************************************************************/
    public class CalculateGrades
    {
        //*************************************************************************
        //** Calculate Percent.
        //*************************************************************************
        // used by ajax to return percent grade.
        public string percent { get; set; }

        // used by ajax to return letter grade.
        public string grade { get; set; }

        // used by ajax to return whether the assessment result is locked
        public string locked { get; set; }

        // is this result data already saved
        public string saved { get; set; }

        // the calculated result color
        public string calculated_result_color { get; set; }

        // the assessment result color
        public string assessment_result_color { get; set; }

        // the calculated result text
        public string calculated_result_text { get; set; }

        // the assessment result text
        public string assessment_result_text { get; set; }

        /// <summary>
        /// Builds the calculation input for one student and one benchmark, runs it through
        /// AldaTor.Gradebook.CalculateAssessmentResults, and persists the outcome. It returns the
        /// table produced by that call, even when that table is empty. It requires
        /// Session["CompetencyBenchmarksByStudentDataTable"] to hold a DataTable, because the cast
        /// and Select would otherwise fail. It also reads Session["CBGResultDisplay"].
        /// </summary>
        protected DataTable DoCalculate(long StuRefNum, int course_number , int course_section_id , int grade_term_code , string subject_area_id , string standard_id , string benchmark_group_id , string benchmark_id)
        {
            string Gradebook_Grades = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
            string Students = SqlTableDefinitions.GetAYearTablename("Students");
            string result_defs_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_resultdefs");
            string results_assessment_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_assessmentresults");
            string results_benchmarkresults_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_BenchmarkResults");
            string teachers_tablename = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
            string SB_ResultDefs = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_ResultDefs");

            int TeacherNumber = AldaTor.Gradebook.GetCourseSectionTeacherNumber(course_number, course_section_id);

            string CategoryID = "";
            string AssignmentID = "";
            int AssessmentCalculationType = 0;
            string SubjectAreaID_SB = "";
            string StandardID_SB = "";
            string BenchmarkGroupID_SB = "";
            string BenchmarkID_SB = "";
            string EndOfTermDate = "";

            // Only the first session row whose BenchmarkID matches is used. The value is escaped
            // for DataTable filter syntax, not SQL. When nothing matches, every setting below
            // stays empty and AssessmentCalculationType stays 0, so neither write-back region near
            // the end runs.
            DataRow[] benchmark_drs = ((DataTable)(HttpContext.Current.Session["CompetencyBenchmarksByStudentDataTable"])).Select("BenchmarkID = '" + EscapeFilterLiteral(benchmark_id) + "'");
            if (benchmark_drs.Length > 0)
            {
                CategoryID = benchmark_drs[0]["CategoryID"].ToString();
                AssignmentID = benchmark_drs[0]["AssignmentID"].ToString();
                // AssessmentCalculationType selects the write-back target later. The value 1
                // writes to the scores table and 2 writes to the benchmark results table. Any
                // other value writes neither.
                AssessmentCalculationType = Convert.ToInt32(benchmark_drs[0]["AssessmentCalculationType"]);
                SubjectAreaID_SB = benchmark_drs[0]["SubjectAreaID_SB"].ToString();
                // Each of these IDs is turned into ready-to-splice SQL text. An empty value
                // becomes the bare word NULL, while a value such as MA becomes 'MA' after
                // cleaning. The SQL further down concatenates these strings without adding its own
                // quotes.
                if (SubjectAreaID_SB == "")
                {
                    SubjectAreaID_SB = "NULL";
                }
                else
                {
                    SubjectAreaID_SB = "'" + GalmeNia.Common_thread_safe.StringCleaner(SubjectAreaID_SB) + "'";
                }
                StandardID_SB = benchmark_drs[0]["StandardID_SB"].ToString();
                if (StandardID_SB == "")
                {
                    StandardID_SB = "NULL";
                }
                else
                {
                    StandardID_SB = "'" + GalmeNia.Common_thread_safe.StringCleaner(StandardID_SB) + "'";
                }
                BenchmarkGroupID_SB = benchmark_drs[0]["BenchmarkGroupID_SB"].ToString();
                if (BenchmarkGroupID_SB == "")
                {
                    BenchmarkGroupID_SB = "NULL";
                }
                else
                {
                    BenchmarkGroupID_SB = "'" + GalmeNia.Common_thread_safe.StringCleaner(BenchmarkGroupID_SB) + "'";
                }
                BenchmarkID_SB = benchmark_drs[0]["BenchmarkID_SB"].ToString();
                if (BenchmarkID_SB == "")
                {
                    BenchmarkID_SB = "NULL";
                }
                else
                {
                    BenchmarkID_SB = "'" + GalmeNia.Common_thread_safe.StringCleaner(BenchmarkID_SB) + "'";
                }
                EndOfTermDate = benchmark_drs[0]["EndOfTermDate"].ToString();
                if (EndOfTermDate == "")
                {
                    EndOfTermDate = "NULL";
                }
                else
                {
                    // The term end date is reformatted by ReformatDateForMySQL and quoted. It is
                    // later used both as the Date value of inserted benchmark results and as the
                    // Date match in their existence check.
                    EndOfTermDate = "'" + GalmeNia.Common_thread_safe.ReformatDateForMySQL(EndOfTermDate) + "'";
                }
            }

            // This table is passed to the calculation as its input. This method fills StuRefNum,
            // Grade, Locked and the four Result columns. Student, PercentageDisplay, Percentage
            // and Points are not set here.
            DataTable ret_dt = new DataTable();
            DataColumn dc = new DataColumn();

            #region result data table def

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int64");
            dc.ColumnName = "StuRefNum";
            ret_dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "Student";
            ret_dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "PercentageDisplay";
            ret_dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Double");
            dc.ColumnName = "Percentage";
            ret_dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int32");
            dc.ColumnName = "Grade";
            ret_dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Boolean");
            dc.ColumnName = "Locked";
            ret_dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "Points";
            ret_dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "ResultColor";
            ret_dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Double");
            dc.ColumnName = "ResultValue";
            ret_dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "ResultName";
            ret_dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "ResultText";
            ret_dt.Columns.Add(dc);

            #endregion result data table def

            // This is the same build-year rule as in DoSaveAssessmentResult. It selects between
            // the GradeTermCode-aware queries and their older forms.
            int auto_build_num = 2000 + Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall;

            string get_students_sql = "";

            if (auto_build_num >= 2019)
            {
                // The query finds the student through an enrollment row in this course and
                // section, then LEFT JOINs the stored assessment result for the benchmark and
                // term, and that result's definition. A student with no stored result still
                // appears, with CalculatedResultID 0, not locked, color 0, value 0 and an empty
                // name. DISTINCT collapses duplicate enrollment rows.
                get_students_sql = "SELECT DISTINCT st.StuRefNum , st.Grade AS StudentGrade , IFNULL(ass.CalculatedResultID, 0) AS CalculatedResultID , IFNULL(ass.IsLockedResult, 0) AS IsLockedResult , IFNULL(r.ResultColor, 0) AS ResultColor , IFNULL(r.Value, 0) AS ResultValue , IFNULL(r.Name , '') AS ResultName FROM " + Students + " st JOIN " + Gradebook_Grades + " g ON st.StuRefNum = g.StuRefNum LEFT JOIN " + results_assessment_tablename + " ass ON g.CourseNumber = ass.CourseNumber AND g.SectionID = ass.SectionID AND g.StuRefNum = ass.StuRefNum AND ass.SubjectAreaID = '" + GalmeNia.Common_thread_safe.StringCleaner(subject_area_id) + "' AND ass.StandardID = '" + GalmeNia.Common_thread_safe.StringCleaner(standard_id) + "' AND ass.BenchmarkGroupID = '" + GalmeNia.Common_thread_safe.StringCleaner(benchmark_group_id) + "' AND ass.BenchmarkID = '" + GalmeNia.Common_thread_safe.StringCleaner(benchmark_id) + "' AND ass.GradeTermCode = " + grade_term_code + " LEFT JOIN " + result_defs_tablename + " r ON ass.CourseNumber = r.CourseNumber AND ass.SectionID = r.SectionID AND ass.GradeTermCode = r.GradeTermCode AND ass.CalculatedResultID = r.ID WHERE g.CourseNumber = " + course_number + " AND g.SectionID = " + course_section_id + " AND st.StuRefNum = " + StuRefNum + " ORDER BY REPLACE(st.LastName, '''', ''), st.FirstName, st.MiddleName;";
            }
            else
            {
                // Before 2019 no stored calculated result is read. Every student row gets the same
                // zero or empty defaults.
                get_students_sql = "SELECT DISTINCT st.StuRefNum , st.Grade AS StudentGrade , 0 AS CalculatedResultID , 0 AS IsLockedResult , 0 AS ResultColor , 0 AS ResultValue , '' AS ResultName FROM " + Students + " st JOIN " + Gradebook_Grades + " g ON st.StuRefNum = g.StuRefNum WHERE g.CourseNumber = " + course_number + " AND g.SectionID = " + course_section_id + " AND st.StuRefNum = " + StuRefNum + " ORDER BY REPLACE(st.LastName, '''', ''), st.FirstName, st.MiddleName;";
            }
            // The query is filtered by the one StuRefNum passed in, so it returns no rows if the
            // student is not enrolled in this section. In that case ret_dt stays empty.
            DataTable students_dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(get_students_sql);

            for (int si = 0; si < students_dt.Rows.Count; si++)
            {
                int calculated_result_ID = Convert.ToInt32(students_dt.Rows[si]["CalculatedResultID"]);
                bool locked = Convert.ToBoolean(students_dt.Rows[si]["IsLockedResult"]);
                string result_color = students_dt.Rows[si]["ResultColor"].ToString();
                Double result_value = Convert.ToDouble(students_dt.Rows[si]["ResultValue"]);
                string result_name = students_dt.Rows[si]["ResultName"].ToString();
                string result_text_out = "";

                // This switch has no default branch. For 2 or any other setting, result_text_out
                // keeps its empty value. With 0, a value of 3.0 is shown as "3".
                int cbg_result_display = Convert.ToInt32(HttpContext.Current.Session["CBGResultDisplay"]);
                switch (cbg_result_display)
                {
                    case 0:
                        result_text_out = result_value.ToString();
                        break;
                    case 1:
                        result_text_out = result_name;
                        break;
                    case 2:
                        result_text_out = "";
                        break;
                }

                DataRow ret_dr = ret_dt.NewRow();

                // StuRefNum is taken from the parameter, not from the query row. This matches
                // because the query filters on that same number.
                ret_dr["StuRefNum"] = StuRefNum;
                // The Grade column carries the calculated result ID, not a letter or percentage.
                ret_dr["Grade"] = calculated_result_ID;
                ret_dr["Locked"] = locked;
                ret_dr["ResultColor"] = result_color;
                ret_dr["ResultValue"] = result_value;
                ret_dr["ResultName"] = result_name;
                ret_dr["ResultText"] = result_text_out;

                ret_dt.Rows.Add(ret_dr);
            }

            // The student's assessment results for the subject area, standard and benchmark group
            // in this term. This table is later handed to the calculation together with ret_dt.
            DataTable assessment_result_info = GetAssessmentResultInfo(course_number, course_section_id, grade_term_code, subject_area_id, standard_id, benchmark_group_id, StuRefNum);

            // ret_dt was built one row per students_dt row in the same order, so the index si
            // addresses the same student in both tables. This pass rewrites Grade and Locked from
            // students_dt.
            for (int si = 0; si < ret_dt.Rows.Count; si++)
            {
                long stu_RefNum = Convert.ToInt64(students_dt.Rows[si]["StuRefNum"]);

                DataRow[] result_info_drs = assessment_result_info.Select("StuRefNum = " + stu_RefNum + " AND BenchmarkID = '" + EscapeFilterLiteral(benchmark_id) + "'");
                foreach (DataRow result_info_dr in result_info_drs)
                {
                    int assessment_id = Convert.ToInt32(result_info_dr["AssessmentID"]);
                    int result_id = Convert.ToInt32(result_info_dr["ResultID"]);
                    Double result_value = Convert.ToDouble(result_info_dr["ResultValue"]);
                    string score_note = result_info_dr["ScoreNote"].ToString();
                }

                int calculated_result_ID = 0;
                {
                    calculated_result_ID = Convert.ToInt32(students_dt.Rows[si]["CalculatedResultID"]);
                    bool is_locked_result = Convert.ToBoolean(students_dt.Rows[si]["IsLockedResult"]);

                    ret_dt.Rows[si]["Grade"] = calculated_result_ID;
                    ret_dt.Rows[si]["Locked"] = is_locked_result;
                }

            }//for (int si = 0; si < ret_dt.Rows.Count; si++)

            string get_cbg_results_sql = "";

            if (auto_build_num >= 2019)
            {
                // Definitions are ordered by Value descending, so row 0 holds the largest value
                // used as max_result_value. Definitions flagged IsNotUsedInCalculation get an
                // empty ValueDisplay. The LEFT JOIN brings in the linked standards-based
                // definition's name and cutoff, limited to the benchmark's subject area.
                get_cbg_results_sql = "SELECT rd.ID , rd.Name , rd.Description , rd.ResultColor , rd.Value , (CASE WHEN rd.IsNotUsedInCalculation = 1 THEN '' ELSE FORMAT(rd.Value, 1) END) AS ValueDisplay , rd.IsProficiencyTarget , (CASE WHEN rd.IsProficiencyTarget = 1 THEN 'Yes' ELSE 'No' END) AS IsProficiencyTargetDisplay , rd.SB_ID , rd.IsNotUsedInCalculation , (CASE WHEN rd.IsNotUsedInCalculation = 1 THEN 'Yes' ELSE 'No' END) AS IsNotUsedInCalculationDisplay , sbrd.Name AS SB_Name, sbrd.Cutoff AS SB_Cutoff FROM " + result_defs_tablename + " rd LEFT JOIN " + SB_ResultDefs + " sbrd ON rd.SB_ID = sbrd.ID AND sbrd.SubjectAreaID = " + SubjectAreaID_SB + " WHERE rd.CourseNumber = " + course_number + " AND rd.SectionID = " + course_section_id + " AND rd.GradeTermCode = " + grade_term_code + " ORDER BY rd.Value DESC;";
            }
            else
            {
                // The older form returns constant zeros for Value and the standards-based columns,
                // ordered by ID. As a result max_result_value stays 0 and no SB_ID is ever found.
                get_cbg_results_sql = "SELECT rd.ID , rd.Name , rd.Description , rd.ResultColor , 0 AS Value , 0 AS IsProficiencyTarget , 'No' AS IsProficiencyTargetDisplay , '' AS SB_ID , '' AS SB_Name, 0 AS IsNotUsedInCalculation , 'No' AS IsNotUsedInCalculationDisplay , 0 AS SB_Cutoff FROM " + result_defs_tablename + " rd WHERE rd.CourseNumber = " + course_number + " AND rd.SectionID = " + course_section_id + " ORDER BY rd.ID;";
            }
            DataTable result_defs_dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(get_cbg_results_sql);

            // For example, definitions valued 4, 3, 2 and 1 give a maximum of 4. With no
            // definitions the maximum is 0.
            double max_result_value = 0;
            if (result_defs_dt.Rows.Count > 0)
            {
                max_result_value = Convert.ToDouble(result_defs_dt.Rows[0]["Value"]);
            }

            // Everything written back below is taken from this result, together with ret_dt and
            // the definitions. The same table is returned to the caller.
            DataTable CBG_dt = AldaTor.Gradebook.CalculateAssessmentResults(ret_dt, course_number, assessment_result_info, result_defs_dt, benchmark_drs);

            if (CBG_dt.Rows.Count > 0)
            {
                if (auto_build_num >= 2019)
                {
                    // From 2019 on, the calculated result ID and lock flag for the first row are
                    // stored back into the assessment results table.
                    DoSetStuCurFinalGrade(CBG_dt, course_number, course_section_id, grade_term_code, subject_area_id, standard_id, benchmark_group_id, benchmark_id);
                }

                #region Update for Scores
                // Type 1 mirrors the calculated result into the scores table, under the category
                // and assignment IDs taken from the session benchmark row.
                if (AssessmentCalculationType == 1)
                {
                    string Scores_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Scores");
                    string updateScoresSQL = "";
                    string insertScoresSQL = "";
                    string deleteScoresSQL = "";
                    for (int ri = 0; ri < CBG_dt.Rows.Count; ri++)
                    {
                        long StuRefNum_safe = Convert.ToInt64(CBG_dt.Rows[ri]["StuRefNum"]);
                        // The lock flag and percentage are read from ret_dt while the score and
                        // grade are read from CBG_dt at the same index. This assumes both tables
                        // list the same students in the same order.
                        bool IsLocked = Convert.ToBoolean(ret_dt.Rows[ri]["Locked"]);
                        double score_value = Convert.ToDouble(CBG_dt.Rows[ri]["ResultValue"]);
                        double percent_value = Convert.ToDouble(ret_dt.Rows[ri]["Percentage"]);
                        int grade_value = Convert.ToInt32(CBG_dt.Rows[ri]["Grade"]);
                        double final_grade_value = 0;

                        // A locked result writes the result's value as the score, for example 3.
                        // Otherwise the percentage is written.
                        if (IsLocked)
                        {
                            final_grade_value = score_value;
                        }
                        else
                        {
                            final_grade_value = percent_value;
                        }

                        // CategoryID and AssignmentID are concatenated unquoted, so they must be
                        // numeric text. An empty value would leave an incomplete WHERE clause.
                        DataTable score_existence_dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ScoresID , Score FROM " + Scores_tablename + " WHERE StuRefNum = " + StuRefNum_safe + " AND CategoryID = " + CategoryID + " AND AssignmentID = " + AssignmentID + ";");
                        if (score_existence_dt.Rows.Count > 0)
                        {
                            int ScoresID = Convert.ToInt32(score_existence_dt.Rows[0]["ScoresID"]);
                            // When a score row exists, a positive grade updates it and a grade of
                            // 0 or below deletes it. When no row exists and the grade is not
                            // positive, nothing is queued.
                            if (grade_value > 0)
                            {
                                updateScoresSQL += "UPDATE " + Scores_tablename + " SET Score = " + final_grade_value + " WHERE ScoresID = " + ScoresID + ";";
                            }
                            else
                            {
                                deleteScoresSQL += "DELETE FROM " + Scores_tablename + " WHERE ScoresID = " + ScoresID + ";";
                            }
                        }
                        else
                        {
                            if (grade_value > 0)
                            {
                                insertScoresSQL += "INSERT INTO " + Scores_tablename + " (StuRefNum, CategoryID, AssignmentID, Score) VALUES(" + StuRefNum_safe + ", " + CategoryID + ", " + AssignmentID + ", " + final_grade_value + ");";
                            }
                        }
                    }/* for (int ri = 0; ri < CBG_dt.Rows.Count; ri++) */
                    if (insertScoresSQL != "" || updateScoresSQL != "" || deleteScoresSQL != "")
                    {
                        // The queued inserts, updates and deletes run in one transaction call, in
                        // that order. It runs only if at least one statement was queued.
                        TelmeLio.DataAccess.RunNonQueryTransaction(insertScoresSQL + updateScoresSQL + deleteScoresSQL);
                    }
                }
                #endregion

                #region Update for Benchmark Results
                // Type 2 mirrors the calculated result into the benchmark results table. There it
                // is keyed by the standards-based IDs from the session row, a course-based
                // instance ID, the teacher and the term.
                if (AssessmentCalculationType == 2)
                {
                    // The teacher's name is read the same way as in DoSaveAssessmentResult, and
                    // Rows[0] throws if the teacher number has no row.
                    string teacher = GalmeNia.Common_thread_safe.StringCleaner(Convert.ToString(TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT Teacher FROM " + teachers_tablename + " WHERE TeacherNumber = " + TeacherNumber + ";").Rows[0]["Teacher"].ToString()));
                    string Term = "";
                    // Grade term codes map to term labels. Codes 1 and 17 give YR, 2 and 3 give S1
                    // and S2, 4 to 7 give Q1 to Q4, 8 to 10 give T1 to T3, and 11 to 16 give H1 to
                    // H6. Any other code leaves Term empty.
                    switch (grade_term_code)
                    {
                        case 1:
                        case 17:
                            Term = "YR";
                            break;
                        case 2:
                            Term = "S1";
                            break;
                        case 3:
                            Term = "S2";
                            break;
                        case 4:
                            Term = "Q1";
                            break;
                        case 5:
                            Term = "Q2";
                            break;
                        case 6:
                            Term = "Q3";
                            break;
                        case 7:
                            Term = "Q4";
                            break;
                        case 8:
                            Term = "T1";
                            break;
                        case 9:
                            Term = "T2";
                            break;
                        case 10:
                            Term = "T3";
                            break;
                        case 11:
                            Term = "H1";
                            break;
                        case 12:
                            Term = "H2";
                            break;
                        case 13:
                            Term = "H3";
                            break;
                        case 14:
                            Term = "H4";
                            break;
                        case 15:
                            Term = "H5";
                            break;
                        case 16:
                            Term = "H6";
                            break;
                    }
                    // The course number is left-padded with zeros to three digits, so 7 becomes
                    // C007 and 42 becomes C042. PadLeft never truncates, so 1234 becomes C1234.
                    string BenchmarkInstanceID = "C" + course_number.ToString().PadLeft(3, '0');

                    string updateResultsBenchmarkResultsSQL = "";
                    string insertResultsBenchmarkResultsSQL = "";
                    string deleteResultsBenchmarkResultsSQL = "";
                    for (int ri = 0; ri < ret_dt.Rows.Count; ri++)
                    {
                        long StuRefNum_safe = Convert.ToInt64(ret_dt.Rows[ri]["StuRefNum"]);
                        double result_value = Convert.ToDouble(ret_dt.Rows[ri]["ResultValue"]);
                        string result_id = ret_dt.Rows[ri]["Grade"].ToString();
                        double percent_value = 0;
                        if (max_result_value > 0)
                        {
                            percent_value = result_value / max_result_value;
                        }

                        // A Grade of "0" leaves SB_ResultID as NULL. Any other ID is looked up
                        // among the loaded definitions, and [0] throws if no definition has that
                        // ID. From 2019 on, the SB_ID column comes from the definition itself; in
                        // the older query it is always an empty string.
                        string SB_ResultID = "NULL";
                        if (result_id != "0")
                        {
                            SB_ResultID = result_defs_dt.Select("ID = '" + result_id + "'")[0]["SB_ID"].ToString();
                        }

                        // The student's grade level comes from the row loaded earlier for the same
                        // StuRefNum. It is stored as GradeLevel on insert.
                        int StudentGrade = Convert.ToInt32(students_dt.Select("StuRefNum = " + StuRefNum_safe)[0]["StudentGrade"]);

                        // The existence check matches on Date equal to the term end date. The
                        // UPDATE and DELETE below match on Term instead.
                        DataTable benchmark_result_existence_dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT SubjectAreaID , StandardID , BenchmarkGroupID , BenchmarkID , BenchmarkInstanceID , DATE_FORMAT(Date, '%m/%d/%Y') AS Date , ResultID , ResultPercent , IsCalculated , TeacherNumber , Teacher , Comment , Term , GradeLevel , StuRefNum FROM " + results_benchmarkresults_tablename + " WHERE StuRefNum = " + StuRefNum_safe + " AND SubjectAreaID = " + SubjectAreaID_SB + " AND StandardID = " + StandardID_SB + " AND BenchmarkGroupID = " + BenchmarkGroupID_SB + " AND BenchmarkID = " + BenchmarkID_SB + " AND BenchmarkInstanceID = '" + BenchmarkInstanceID + "' AND TeacherNumber = " + TeacherNumber + " AND Date = " + EndOfTermDate + ";");
                        if (benchmark_result_existence_dt.Rows.Count > 0)
                        {
                            // When a row exists, a mapped result overwrites ResultID, clears
                            // ResultPercent, sets IsCalculated to 0 and IsCBG to 1. No mapping
                            // (NULL) deletes the row.
                            if (SB_ResultID != "NULL")
                            {
                                updateResultsBenchmarkResultsSQL += "UPDATE " + results_benchmarkresults_tablename + " SET ResultID = '" + SB_ResultID + "' , ResultPercent = NULL , IsCalculated = 0 , IsCBG = 1 WHERE StuRefNum = " + StuRefNum_safe + " AND SubjectAreaID = " + SubjectAreaID_SB + " AND StandardID = " + StandardID_SB + " AND BenchmarkGroupID = " + BenchmarkGroupID_SB + " AND BenchmarkID = " + BenchmarkID_SB + " AND BenchmarkInstanceID = '" + BenchmarkInstanceID + "' AND TeacherNumber = " + TeacherNumber + " AND Term = '" + Term + "' ;";
                            }
                            else
                            {
                                deleteResultsBenchmarkResultsSQL += "DELETE FROM " + results_benchmarkresults_tablename + " WHERE StuRefNum = " + StuRefNum_safe + " AND SubjectAreaID = " + SubjectAreaID_SB + " AND StandardID = " + StandardID_SB + " AND BenchmarkGroupID = " + BenchmarkGroupID_SB + " AND BenchmarkID = " + BenchmarkID_SB + " AND BenchmarkInstanceID = '" + BenchmarkInstanceID + "' AND TeacherNumber = " + TeacherNumber + " AND Term = '" + Term + "' ;";
                            }
                        }
                        else
                        {
                            if (SB_ResultID != "NULL")
                            {
                                // A new row is inserted only when a mapping exists. If it collides
                                // with an existing unique key, MySQL's ON DUPLICATE KEY UPDATE
                                // changes only TeacherNumber and Teacher on that row.
                                insertResultsBenchmarkResultsSQL += "INSERT INTO " + results_benchmarkresults_tablename + " (SubjectAreaID, StandardID, BenchmarkGroupID, BenchmarkID, BenchmarkInstanceID, Date, ResultID, ResultPercent, IsCalculated, IsCBG, TeacherNumber, Teacher, Comment, Term, GradeLevel, StuRefNum) VALUES(" + SubjectAreaID_SB + " , " + StandardID_SB + " , " + BenchmarkGroupID_SB + " , " + BenchmarkID_SB + " , '" + BenchmarkInstanceID + "' , " + EndOfTermDate + " , '" + SB_ResultID + "' , NULL , 0 , 1 ," + TeacherNumber + " ,'" + teacher + "' , NULL ,'" + Term + "' , " + StudentGrade + " ," + StuRefNum_safe + " ) ON DUPLICATE KEY UPDATE TeacherNumber = " + TeacherNumber + ", Teacher = '" + teacher + "';";
                            }
                        }
                    }/* for (int ri = 0; ri < ret_dt.Rows.Count; ri++) */
                    if (insertResultsBenchmarkResultsSQL != "" || updateResultsBenchmarkResultsSQL != "" || deleteResultsBenchmarkResultsSQL != "")
                    {
                        // As for scores, all queued statements run in one transaction call, with
                        // inserts first, then updates, then deletes.
                        TelmeLio.DataAccess.RunNonQueryTransaction(insertResultsBenchmarkResultsSQL + updateResultsBenchmarkResultsSQL + deleteResultsBenchmarkResultsSQL);
                    }
                }
                #endregion

            }/* if (CBG_dt.Rows.Count > 0) */

            return CBG_dt;
        }

        /// <summary>
        /// Stores the calculated result ID and lock flag for the student in row 0 of dt. Any
        /// further rows are ignored. An empty dt would throw, which is why DoCalculate calls it
        /// only when rows exist. It only issues an UPDATE, so when no assessment result row matches
        /// the benchmark path and term, nothing is written and it returns false. DoCalculate does
        /// not use the returned flag.
        /// </summary>
        protected bool DoSetStuCurFinalGrade(DataTable dt,int course_number , int course_section_id , int grade_term_code , string subject_area_id , string standard_id , string benchmark_group_id , string benchmark_id)
        {
            string results_assessment_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_assessmentresults");
            string grades_tableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");

            long stuRefNum = Convert.ToInt64(dt.Rows[0]["StuRefNum"]);
            bool Locked = Convert.ToBoolean(dt.Rows[0]["Locked"]);
            int Grade = Convert.ToInt32(dt.Rows[0]["Grade"]);
            Double result_value = Convert.ToDouble(dt.Rows[0]["ResultValue"]);

            // Concatenating the bool produces the text True or False in the SQL. MySQL reads these
            // as its case-insensitive TRUE and FALSE keywords.
            string sql = "UPDATE " + results_assessment_tablename + " SET CalculatedResultID = " + Grade + " , IsLockedResult = " + Locked + " WHERE CourseNumber = " + course_number + " AND SectionID = " + course_section_id + " AND GradeTermCode = " + grade_term_code + " AND SubjectAreaID = '" + GalmeNia.Common_thread_safe.StringCleaner(subject_area_id) + "' AND StandardID = '" + GalmeNia.Common_thread_safe.StringCleaner(standard_id) + "' AND BenchmarkGroupID = '" + GalmeNia.Common_thread_safe.StringCleaner(benchmark_group_id) + "' AND BenchmarkID = '" + GalmeNia.Common_thread_safe.StringCleaner(benchmark_id) + "' AND StuRefNum = " + stuRefNum + ";";
            int rows_updated = 0;
            if (sql != "")
            {
                rows_updated = TelmeLio.DataAccess.RunNonQueryTransaction(sql);
            }

            if (rows_updated > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted DataTable.Select filter
        /// literal, for example A'B becomes A''B. A null value is returned as null.
        /// </summary>
        private static string EscapeFilterLiteral(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

    }/* public class CalculateGrades */
}
