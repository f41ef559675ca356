/*
 * Builds the competency-assessment grid for one course section, grading term and selected
 * benchmark, and in two calculation modes writes the computed results back to gradebook tables.
 * LoadAssessments first reads the dropdown selections and the benchmark's settings row from
 * session. It then builds a DataTable with a score and note column pair per assessment, fills it
 * from the student query and GetAssessmentResultInfo, and binds it to three grids and a legend.
 * SetNoteIndicators then walks the freshly bound gv_main rows to flag notes, so it must run after
 * that binding. Several session entries are read (sort flags, terminology, result display mode,
 * benchmarks table) and three are written for later postbacks, while pSchoolYearAsOfFall switches
 * between a per-term layout with calculated results from 2019 on and a simpler layout with zero
 * constants before that.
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

public partial class competency_edit_competency_assessments : System.Web.UI.Page
{
    /// <summary>
    /// Rebuilds the whole grid from the current dropdowns. When the standard or the formative
    /// assessment dropdown has no value, it only shows the no-assessments panel and disables
    /// publishing. It ends by refreshing update_panel_main. The one exception is the early return
    /// when a benchmark-result calculation lacks its standards mapping, which skips that refresh.
    /// </summary>
    protected void LoadAssessments()
    {
        // Each physical table name is resolved through SqlTableDefinitions, some by school year
        // only and some by year and building number, and is spliced directly into the SQL text
        // built below.
        string pStudentTable = SqlTableDefinitions.GetAYearTablename("Students");
        string pGradescoreTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");

        string pCBGResultDefTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_resultdefs");
        string pCBGAssessmentTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_assessmentresults");

        string pStandardsBenchmarksResultTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_BenchmarkResults");
        string pTeachersTable = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");

        string pStandardsBenchmarksResultDefTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_ResultDefs");

        // Resets the client-side record of the focused input to the literal text "null", not to an
        // empty string.
        this.hdn_current_TextBoxID.Value = "null";

        // Convert.ToBoolean on a missing session entry yields false, so absent sort flags fall
        // through to the default oldest-first ordering below.
        bool pIsCBGSortAssessmentName = System.Convert.ToBoolean(Session["IsCBGSortAssessmentName"]);
        bool pIsCBGSortNewestOldest = System.Convert.ToBoolean(Session["IsCBGSortNewestOldest"]);

        // Unlike the flags above, this entry must exist, because ToString on a missing session
        // value throws a NullReferenceException. The text is only used inside the alert messages
        // near the end of the method.
        string pFormativeAssessmentTerminology = Session["CBGFormativeAssessmentTerminology"].ToString();

        // Each selection is mirrored into a hidden field so client script and later postbacks see
        // the same IDs this load used.
        string pSubjectAreaID = this.ddl_subject_area.SelectedValue;
        this.hdn_subject_area_id.Value = pSubjectAreaID;
        string pBenchmarkGroupID = this.ddl_benchmark_group.SelectedValue;
        this.hdn_benchmark_group_id.Value = pBenchmarkGroupID;
        string pStandardID = this.ddl_standard.SelectedValue;
        this.hdn_standard_id.Value = pStandardID;
        string pBenchmarkID = this.ddl_FormativeAssessment.SelectedValue;
        this.hdn_benchmark_id.Value = pBenchmarkID;

        // Both the standard and the assessment must be chosen. The subject area and benchmark
        // group are not checked and may be empty strings in the filters below.
        if (pBenchmarkID.Length > 0 && pStandardID.Length > 0)
        {
            // These hidden fields must hold integer text; Convert.ToInt32 throws a FormatException
            // on an empty or non-numeric value.
            int pCourseNumber = System.Convert.ToInt32(this.hdn_course_number.Value);
            int pSectionID = System.Convert.ToInt32(this.hdn_course_section_id.Value);
            int pGradeTermCode = System.Convert.ToInt32(this.hdn_grade_term_code.Value);
            // The teacher number is used later to look up the teacher's name and to key the
            // standards-benchmark result rows.
            int pTeacherNumber = AldaTor.Gradebook.GetCourseSectionTeacherNumber(pCourseNumber, pSectionID);
            
            string pCategoryID = "";
            string pAssignmentID = "";

            // These defaults stay in place when the benchmark has no row in the session table.
            // Calculation type 0 means no write-back, and the SB identifiers and end date remain
            // empty strings rather than the NULL marker used below.
            int pAssessmentCount = 0;
            int pAssessmentCalculationType = 0;
            int pCalculateOption = 0;
            int pHighScoresToUse = 0;
            int pRecentScores = 0;
            double pDecayingAverage = 0;
            int pProficiencyTargetNumber = 0;
            string pSB_SubjectAreaID = "";
            string pSB_StandardID = "";
            string pSB_BenchmarkGroupID = "";
            string pSB_BenchmarkID = "";
            string pEndOfTermDate = "";

            // The session entry CompetencyBenchmarksDataTable must already be loaded; if it is
            // missing, the null result of the cast makes Select throw. The benchmark ID is quoted
            // as a string in the filter expression, and only the first matching row is used.
            DataRow[] pCompetencyBenchmarksRow = ((DataTable)System.Web.HttpContext.Current.Session["CompetencyBenchmarksDataTable"]).Select("BenchmarkID = '" + pBenchmarkID + "'");
            if (pCompetencyBenchmarksRow.Length > 0)
            {
                // All these settings are converted without null checks, so the benchmark row must
                // carry numeric values in each of these columns.
                pAssessmentCount = System.Convert.ToInt32(pCompetencyBenchmarksRow[0]["AssessmentCount"]);
                pCategoryID = pCompetencyBenchmarksRow[0]["CategoryID"].ToString();
                pAssignmentID = pCompetencyBenchmarksRow[0]["AssignmentID"].ToString();
                pAssessmentCalculationType = System.Convert.ToInt32(pCompetencyBenchmarksRow[0]["AssessmentCalculationType"]);
                pCalculateOption = System.Convert.ToInt32(pCompetencyBenchmarksRow[0]["CalculateOption"]);
                pHighScoresToUse = System.Convert.ToInt32(pCompetencyBenchmarksRow[0]["HighScoresToUse"]);
                pRecentScores = System.Convert.ToInt32(pCompetencyBenchmarksRow[0]["RecentScores"]);
                pDecayingAverage = System.Convert.ToDouble(pCompetencyBenchmarksRow[0]["DecayingAverage"]);
                pProficiencyTargetNumber = System.Convert.ToInt32(pCompetencyBenchmarksRow[0]["ProficiencyTargetNumber"]);

                string pCalculationType = "";

                // Maps the calculation type to its label. Values other than 0, 1 or 2 leave the
                // label empty.
                switch (pAssessmentCalculationType)
                {
                    case 0:
                        pCalculationType = "None";
                        break;

                    case 1:
                        pCalculationType = "Assignment Score";
                        break;

                    case 2:
                        pCalculationType = "Benchmark Result";
                        break;
                }

                string pOption = "";
                string pValue = "";

                // The option only matters when a calculation is used. For example, CalculateOption
                // 3 with DecayingAverage 65 gives the value "65.00%" (N2 under the current
                // culture), and with calculation type 2 the label reads "Benchmark Result -
                // Decaying Average (65.00%)". An option outside 1 to 4 leaves both option and
                // value empty.
                if (pAssessmentCalculationType > 0)
                {
                    switch (pCalculateOption)
                    {
                        case 1:

                            pOption = "High Scores";
                            pValue = pHighScoresToUse.ToString();
                            break;

                        case 2:

                            pOption = "Most Recent Scores";
                            pValue = pRecentScores.ToString();
                            break;
                        case 3:

                            pOption = "Decaying Average";
                            pValue = pDecayingAverage.ToString("N2") + "%";
                            break;

                        case 4:
                            pOption = "Proficiency Target";
                            pValue = pProficiencyTargetNumber.ToString();
                            break;
                    }
                }

                // The calculation label pair is only shown for 2019 and later. Earlier years hide
                // both labels whatever the settings, and when no benchmark row matched, the labels
                // keep their previous state.
                if (pSchoolYearAsOfFall >= 2019)
                {
                    this.lbl_assessment_calculation.Visible = true;
                    if (pAssessmentCalculationType > 0)
                    {
                        this.lbl_assessment_calculation_data.Text = pCalculationType + " - " + pOption + " (" + pValue + ")";
                    }
                    else
                    {
                        this.lbl_assessment_calculation_data.Text = pCalculationType;
                    }
                    this.lbl_assessment_calculation_data.Visible = true;
                }
                else
                {
                    this.lbl_assessment_calculation.Visible = false;
                    this.lbl_assessment_calculation_data.Visible = false;
                }

                // Each standards-benchmark identifier is turned into a ready SQL literal. An empty
                // value becomes the bare word NULL, and anything else is cleaned with
                // StringCleaner and wrapped in single quotes. The NULL text doubles as the marker
                // that the benchmark-result branch tests before writing anything.
                pSB_SubjectAreaID = pCompetencyBenchmarksRow[0]["SubjectAreaID_SB"].ToString();
                if (pSB_SubjectAreaID == "")
                    pSB_SubjectAreaID = "NULL";
                else
                    pSB_SubjectAreaID = "'" + GalmeNia.Common_thread_safe.StringCleaner(pSB_SubjectAreaID) + "'";

                pSB_StandardID = pCompetencyBenchmarksRow[0]["StandardID_SB"].ToString();
                if (pSB_StandardID == "")
                    pSB_StandardID = "NULL";
                else
                    pSB_StandardID = "'" + GalmeNia.Common_thread_safe.StringCleaner(pSB_StandardID) + "'";

                pSB_BenchmarkGroupID = pCompetencyBenchmarksRow[0]["BenchmarkGroupID_SB"].ToString();
                if (pSB_BenchmarkGroupID == "")
                    pSB_BenchmarkGroupID = "NULL";
                else
                    pSB_BenchmarkGroupID = "'" + GalmeNia.Common_thread_safe.StringCleaner(pSB_BenchmarkGroupID) + "'";

                pSB_BenchmarkID = pCompetencyBenchmarksRow[0]["BenchmarkID_SB"].ToString();
                if (pSB_BenchmarkID == "")
                    pSB_BenchmarkID = "NULL";
                else
                    pSB_BenchmarkID = "'" + GalmeNia.Common_thread_safe.StringCleaner(pSB_BenchmarkID) + "'";

                // The end-of-term date gets the same treatment, except that it is reformatted by
                // ReformatDateForMySQL before quoting instead of being cleaned.
                pEndOfTermDate = pCompetencyBenchmarksRow[0]["EndOfTermDate"].ToString();
                if (pEndOfTermDate == "")
                    pEndOfTermDate = "NULL";
                else
                    pEndOfTermDate = "'" + GalmeNia.Common_thread_safe.ReformatDateForMySQL(pEndOfTermDate) + "'";

            }

            // Stored even when no benchmark row matched, in which case the value is 0.
            this.hdn_assessment_calculation_type.Value = pAssessmentCalculationType.ToString();

            string pTitle = this.ddl_courses.SelectedItem.Text;
            int pFirstDash = pTitle.IndexOf(" - Per ");
            string pPeriod = pTitle.Substring(pFirstDash + 7, 2);
            string pCourse = pTitle.Substring(0, pFirstDash);
            int pLastDash = pTitle.LastIndexOf("-");
            string pTerm = pTitle.Substring(pLastDash + 1);

            // The grid table layout is fixed. StuRefNum and Student come first, then one score and
            // note pair per assessment in sorted order, then seven summary columns. The
            // hidden-column indexes computed after binding depend on this order.
            DataTable pGet_CompetencyAssessments_DataTable = new DataTable();
            DataColumn pDataColumn = new DataColumn();

            pDataColumn = new DataColumn();
            pDataColumn.DataType = System.Type.GetType("System.Int64");
            pDataColumn.ColumnName = "StuRefNum";
            pGet_CompetencyAssessments_DataTable.Columns.Add(pDataColumn);

            pDataColumn = new DataColumn();
            pDataColumn.DataType = System.Type.GetType("System.String");
            pDataColumn.ColumnName = "Student";
            pGet_CompetencyAssessments_DataTable.Columns.Add(pDataColumn);

            // Returns the assessment rows for the selection. Each row's CourseNumber, SectionID,
            // GradeTermCode and AssessmentID are read below to name the grid columns.
            DataTable pCourseAssessments_DataTable = GetCourseAssessment(pCourseNumber, pSectionID, pGradeTermCode, pStandardID, pSubjectAreaID, pBenchmarkGroupID, pBenchmarkID);

            DataView pCourseAssessments_DataView = new DataView(pCourseAssessments_DataTable);

            // Assessment-name sorting wins over the newest-first flag when both are set. With
            // neither flag set, assessments run oldest first, and AssessmentID breaks ties between
            // dates or, in name mode, leads the sort.
            if (pIsCBGSortAssessmentName)
                pCourseAssessments_DataView.Sort = "AssessmentID ASC, AssessmentDate ASC";
            else if (pIsCBGSortNewestOldest)
                pCourseAssessments_DataView.Sort = "AssessmentDate DESC, AssessmentID ASC";
            else
                pCourseAssessments_DataView.Sort = "AssessmentDate ASC, AssessmentID ASC";           

            // ToTable copies the rows in view order, so the grid's column order follows the chosen
            // sort. This sorted copy is what goes into session for later postbacks.
            pCourseAssessments_DataTable = pCourseAssessments_DataView.ToTable();
            Session["CompetencyAssessmentsDataTable"] = pCourseAssessments_DataTable;

            // pAssessments is also used after binding to locate the summary columns in gv_main.
            int pAssessments = pCourseAssessments_DataTable.Rows.Count;
            for (int i = 0; i < pAssessments; i++)
            {
                string pCourseNumber_With_Assessment = pCourseAssessments_DataTable.Rows[i]["CourseNumber"].ToString();
                string pSectionID_With_Assessment = pCourseAssessments_DataTable.Rows[i]["SectionID"].ToString();
                string pGradeTermCode_With_Assessment = pCourseAssessments_DataTable.Rows[i]["GradeTermCode"].ToString();
                string pAssessmentID = pCourseAssessments_DataTable.Rows[i]["AssessmentID"].ToString();
                // For CourseNumber 120, SectionID 3, GradeTermCode 4 and AssessmentID 15, the
                // suffix is "120X3Y4Z15", giving the columns "score_120X3Y4Z15" and
                // "note_120X3Y4Z15". The letters are separators that the fill loop parses back, so
                // the four values must be plain digits. Two assessment rows with the same four
                // values would make Columns.Add throw a DuplicateNameException.
                string pAssessmentSuffix = pCourseNumber_With_Assessment + "X" + pSectionID_With_Assessment + "Y" + pGradeTermCode_With_Assessment + "Z" + pAssessmentID;

                pDataColumn = new DataColumn();
                pDataColumn.DataType = System.Type.GetType("System.String");
                pDataColumn.ColumnName = "score_" + pAssessmentSuffix;
                pGet_CompetencyAssessments_DataTable.Columns.Add(pDataColumn);

                pDataColumn = new DataColumn();
                pDataColumn.DataType = System.Type.GetType("System.String");
                pDataColumn.ColumnName = "note_" + pAssessmentSuffix;
                pGet_CompetencyAssessments_DataTable.Columns.Add(pDataColumn);
            }

            // The summary columns follow all assessment pairs. Grade holds a result-definition ID
            // (the CalculatedResultID) rather than a letter grade, as the student row loop shows.
            pDataColumn = new DataColumn();
            pDataColumn.DataType = System.Type.GetType("System.String");
            pDataColumn.ColumnName = "PercentageDisplay";
            pGet_CompetencyAssessments_DataTable.Columns.Add(pDataColumn);

            pDataColumn = new DataColumn();
            pDataColumn.DataType = System.Type.GetType("System.Double");
            pDataColumn.ColumnName = "Percentage";
            pGet_CompetencyAssessments_DataTable.Columns.Add(pDataColumn);

            pDataColumn = new DataColumn();
            pDataColumn.DataType = System.Type.GetType("System.String");
            pDataColumn.ColumnName = "Grade";
            pGet_CompetencyAssessments_DataTable.Columns.Add(pDataColumn);

            pDataColumn = new DataColumn();
            pDataColumn.DataType = System.Type.GetType("System.Boolean");
            pDataColumn.ColumnName = "Locked";
            pGet_CompetencyAssessments_DataTable.Columns.Add(pDataColumn);

            pDataColumn = new DataColumn();
            pDataColumn.DataType = System.Type.GetType("System.String");
            pDataColumn.ColumnName = "Points";
            pGet_CompetencyAssessments_DataTable.Columns.Add(pDataColumn);

            pDataColumn = new DataColumn();
            pDataColumn.DataType = System.Type.GetType("System.String");
            pDataColumn.ColumnName = "ResultColor";
            pGet_CompetencyAssessments_DataTable.Columns.Add(pDataColumn);

            pDataColumn = new DataColumn();
            pDataColumn.DataType = System.Type.GetType("System.Double");
            pDataColumn.ColumnName = "ResultValue";
            pGet_CompetencyAssessments_DataTable.Columns.Add(pDataColumn);

            string pStudents_SQl = "";
            string pUnenrolledStudents_SQL = "";

            // From 2019 on, the unenrolled-student query carries the same joins as the student
            // query. Like the pre-2019 version, it returns the distinct StuRefNum of students in
            // this course and section whose IsStudentStillInClass is 0.
            if (pSchoolYearAsOfFall >= 2019)
            {
                pUnenrolledStudents_SQL = "SELECT "
                                        + "DISTINCT st.StuRefNum "
                                        + "FROM " +
                                          pStudentTable + " st JOIN " +
                                          pGradescoreTable + " g ON st.StuRefNum = g.StuRefNum "
                                        + "LEFT JOIN " + pCBGAssessmentTable + " ass "
                                        + "ON g.CourseNumber = ass.CourseNumber "
                                        + "AND g.SectionID = ass.SectionID "
                                        + "AND g.StuRefNum = ass.StuRefNum "
                                        + "AND ass.SubjectAreaID = '" + GalmeNia.Common_thread_safe.StringCleaner(pSubjectAreaID) + "' "
                                        + "AND ass.StandardID = '" + GalmeNia.Common_thread_safe.StringCleaner(pStandardID) + "' "
                                        + "AND ass.BenchmarkGroupID = '" + GalmeNia.Common_thread_safe.StringCleaner(pBenchmarkGroupID) + "' "
                                        + "AND ass.BenchmarkID = '" + GalmeNia.Common_thread_safe.StringCleaner(pBenchmarkID) + "' "
                                        + "AND ass.GradeTermCode = " + pGradeTermCode + " "
                                        + "LEFT JOIN " + pCBGResultDefTable + " r "
                                        + "ON ass.CourseNumber = r.CourseNumber "
                                        + "AND ass.SectionID = r.SectionID "
                                        + "AND ass.GradeTermCode = r.GradeTermCode "
                                        + "AND ass.CalculatedResultID = r.ID "
                                        + "WHERE g.CourseNumber = " + pCourseNumber + " "
                                        + "AND g.SectionID = " + pSectionID + " "
                                        + "AND g.IsStudentStillInClass = 0;";
            }
            else
            {
                pUnenrolledStudents_SQL = "SELECT "
                                        + "DISTINCT st.StuRefNum "
                                        + "FROM " +
                                          pStudentTable + " st JOIN " +
                                          pGradescoreTable + " g ON st.StuRefNum = g.StuRefNum "
                                        + "WHERE g.CourseNumber = " + pCourseNumber + " "
                                        + "AND g.SectionID = " + pSectionID + " "
                                        + "AND g.IsStudentStillInClass = 0;";

            }

            if (pSchoolYearAsOfFall >= 2019)
            {
                // Returns one row per student in the section with the grade level and a display
                // name prefixed by an asterisk when IsStudentStillInClass is 0. It also returns
                // the stored calculated result for this subject, standard, group, benchmark and
                // term. The left joins keep students without a saved result, and IFNULL turns
                // their missing values into 0, which the row loop reads as no result, unlocked,
                // colour 0 and value 0.
                pStudents_SQl = "SELECT "
                        + "DISTINCT st.StuRefNum "
                        + ", st.Grade AS StudentGrade "
                        + ", (CASE WHEN g.IsStudentStillInClass = 0 THEN CONCAT('*', st.LastName, ', ', st.FirstName) ELSE CONCAT(st.LastName, ', ', st.FirstName) END) AS StudentName "
                        + ", IFNULL(ass.CalculatedResultID, 0) AS CalculatedResultID "
                        + ", IFNULL(ass.IsLockedResult, 0) AS IsLockedResult "
                        + ", IFNULL(r.ResultColor, 0) AS ResultColor "
                        + ", IFNULL(r.Value, 0) AS ResultValue "
                        + "FROM " +
                          pStudentTable + " st JOIN " +
                          pGradescoreTable + " g ON st.StuRefNum = g.StuRefNum "
                        + "LEFT JOIN " + pCBGAssessmentTable + " ass "
                        + "ON g.CourseNumber = ass.CourseNumber "
                        + "AND g.SectionID = ass.SectionID "
                        + "AND g.StuRefNum = ass.StuRefNum "
                        + "AND ass.SubjectAreaID = '" + GalmeNia.Common_thread_safe.StringCleaner(pSubjectAreaID) + "' "
                        + "AND ass.StandardID = '" + GalmeNia.Common_thread_safe.StringCleaner(pStandardID) + "' "
                        + "AND ass.BenchmarkGroupID = '" + GalmeNia.Common_thread_safe.StringCleaner(pBenchmarkGroupID) + "' "
                        + "AND ass.BenchmarkID = '" + GalmeNia.Common_thread_safe.StringCleaner(pBenchmarkID) + "' "
                        + "AND ass.GradeTermCode = " + pGradeTermCode + " "
                        + "LEFT JOIN " + pCBGResultDefTable + " r "
                        + "ON ass.CourseNumber = r.CourseNumber "
                        + "AND ass.SectionID = r.SectionID "
                        + "AND ass.GradeTermCode = r.GradeTermCode "
                        + "AND ass.CalculatedResultID = r.ID "
                        + "WHERE g.CourseNumber = " + pCourseNumber + " "
                        + "AND g.SectionID = " + pSectionID + " ";

                // The link text names the action it will perform. So while it offers to show
                // inactive students, they are currently hidden and only students still in class
                // are selected.
                if (this.lb_show_hide_inactive_students.Text == "Show Inactive Students")
                {
                    pStudents_SQl += "AND g.IsStudentStillInClass = 1 ";
                }

                // Rows follow the class's own ClassSortOrder first. Apostrophes are stripped from
                // last names before the alphabetical part, so a name like O'Neil sorts as ONeil.
                pStudents_SQl += "ORDER BY g.ClassSortOrder, REPLACE(st.LastName, '''', ''), st.FirstName, st.MiddleName;";
            }
            else
            {
                // Before 2019 no calculated results are read, so the four result columns are
                // constant zeros that let the row loop below stay the same for both branches.
                pStudents_SQl = "SELECT "
                        + "DISTINCT st.StuRefNum "
                        + ", st.Grade AS StudentGrade "
                        + ", (CASE WHEN g.IsStudentStillInClass = 0 THEN CONCAT('*', st.LastName, ', ', st.FirstName) ELSE CONCAT(st.LastName, ', ', st.FirstName) END) AS StudentName "
                        + ", 0 AS CalculatedResultID "
                        + ", 0 AS IsLockedResult "
                        + ", 0 AS ResultColor "
                        + ", 0 AS ResultValue "
                        + "FROM " +
                          pStudentTable + " st JOIN " +
                          pGradescoreTable + " g ON st.StuRefNum = g.StuRefNum "
                        + "WHERE g.CourseNumber = " + pCourseNumber + " "
                        + "AND g.SectionID = " + pSectionID + " ";

                if (this.lb_show_hide_inactive_students.Text == "Show Inactive Students")
                {
                    pStudents_SQl += "AND g.IsStudentStillInClass = 1 ";
                }

                pStudents_SQl += "ORDER BY g.ClassSortOrder, REPLACE(st.LastName, '''', ''), st.FirstName, st.MiddleName;";
            }

            DataTable pStudents_Datatable = TelmeLio.DataAccess.RunSqlQuerywithDataTable(pStudents_SQl); 

            // The show/hide link appears only when the section has students and at least one of
            // them is no longer in class. The second query runs only when the first returned rows.
            if (pStudents_Datatable.Rows.Count == 0)
                this.ph_show_hide_inactive_students.Visible = false;
            else
            {
                this.ph_show_hide_inactive_students.Visible = true;  //Script for PARCC  Students that are now inactive

                //For PARCC schools, we need to see if any inactive students are in the class - if none, the show/hide link won't display.
                DataTable pStudents_Datatable_Unenrolled = TelmeLio.DataAccess.RunSqlQuerywithDataTable(pUnenrolledStudents_SQL);

                if (pStudents_Datatable_Unenrolled.Rows.Count == 0)
                {
                    this.ph_show_hide_inactive_students.Visible = false;
                }
            }

            // Sends the placeholder's visibility change to the browser during a partial postback.
            this.update_panel_links.Update();
          
            // Creates one grid row per student in query order. Score and note columns are filled
            // by the next loop, while Percentage, PercentageDisplay and Points are not set here.
            int pStudents = pStudents_Datatable.Rows.Count;
            for (int i = 0; i < pStudents; i++)
            {
                long pStudentRefNum = System.Convert.ToInt64(pStudents_Datatable.Rows[i]["StuRefNum"]);

                string pStudentName = pStudents_Datatable.Rows[i]["StudentName"].ToString();
                int pCalculatedResultID = System.Convert.ToInt32(pStudents_Datatable.Rows[i]["CalculatedResultID"]);
                // Convert.ToBoolean turns a 0 flag into false and any other number into true.
                bool pIsLocked = System.Convert.ToBoolean(pStudents_Datatable.Rows[i]["IsLockedResult"]);
                string pResultColor = pStudents_Datatable.Rows[i]["ResultColor"].ToString();
                double pResultValue = System.Convert.ToDouble(pStudents_Datatable.Rows[i]["ResultValue"]);

                DataRow pNewCompetencyAssessmentLine = pGet_CompetencyAssessments_DataTable.NewRow();
                pNewCompetencyAssessmentLine["StuRefNum"] = pStudentRefNum;
                pNewCompetencyAssessmentLine["Student"] = pStudentName;
                // Grade receives the stored result-definition ID, and 0 means no result.
                pNewCompetencyAssessmentLine["Grade"] = pCalculatedResultID;
                pNewCompetencyAssessmentLine["Locked"] = pIsLocked;
                pNewCompetencyAssessmentLine["ResultColor"] = pResultColor;
                pNewCompetencyAssessmentLine["ResultValue"] = pResultValue;

                pGet_CompetencyAssessments_DataTable.Rows.Add(pNewCompetencyAssessmentLine);
            }

            // Holds every stored score for this course, section, term and benchmark. It is cached
            // in session and then searched once per student and assessment column below.
            DataTable pAssessmentResults = GetAssessmentResultInfo(pCourseNumber, pSectionID, pGradeTermCode, pSubjectAreaID, pStandardID, pBenchmarkGroupID, pBenchmarkID);
            Session["CompetencyScoresDataTable"] = pAssessmentResults;

            // For every row and every score_ or note_ column, the column name is parsed back into
            // its course, section, term and assessment, and the matching entry in
            // pAssessmentResults is looked up.
            for (int i = 0; i < pGet_CompetencyAssessments_DataTable.Rows.Count; i++)
            {
                long pStudentRefNum = System.Convert.ToInt64(pGet_CompetencyAssessments_DataTable.Rows[i]["StuRefNum"]);

                for (int j = 0; j < pGet_CompetencyAssessments_DataTable.Columns.Count; j++)
                {
                    string pColumnName = pGet_CompetencyAssessments_DataTable.Columns[j].ColumnName.ToString();

                    if (pColumnName.Contains("score_"))
                    {
                        int X = 0, Y = 0, Z = 0;

                        // With "score_120X3Y4Z15", X is 9, Y is 11 and Z is 13. The course runs
                        // from index 6 for 3 characters ("120"), the section from 10 for 1 ("3"),
                        // the term from 12 for 1 ("4") and the assessment from 14 to the end
                        // ("15"). IndexOf finds the first capital letter, which works because
                        // neither the prefix nor the digits contain one.
                        X = pColumnName.IndexOf("X");
                        Y = pColumnName.IndexOf("Y");
                        Z = pColumnName.IndexOf("Z");

                        int pScorePrefixLength = "score_".Length;

                        int pCourseNumberStart = pScorePrefixLength;
                        int pCourseNumberLength = X - pScorePrefixLength;
                        int pCourseNumber2 = System.Convert.ToInt32(pColumnName.Substring(pCourseNumberStart, pCourseNumberLength));

                        int pSectionIDStart = X + 1;
                        int pSectionIDLength = Y - pSectionIDStart;
                        int pSectionID2 = System.Convert.ToInt32(pColumnName.Substring(pSectionIDStart, pSectionIDLength));

                        int pGradeTermCodeStart = Y + 1;
                        int pGradeTermCodeLength = Z - pGradeTermCodeStart;
                        int pGradeTermCode2 = System.Convert.ToInt32(pColumnName.Substring(pGradeTermCodeStart, pGradeTermCodeLength));

                        int pAssessmentIDStart = Z + 1;
                        int pAssessmentID = System.Convert.ToInt32(pColumnName.Substring(pAssessmentIDStart, pColumnName.Length - pAssessmentIDStart));

                        int pResultID = 0;

                        DataRow[] pResultRow = new DataRow[0];

                        // From 2019 on, the grading term is part of the match. Earlier years match
                        // on student, course, section and assessment only.
                        if (pSchoolYearAsOfFall >= 2019)
                        {
                            pResultRow = pAssessmentResults.Select("StuRefNum = " + pStudentRefNum + " AND CourseNumber = " + pCourseNumber2 + " AND SectionID = " +
                                                                    pSectionID2 + " AND GradeTermCode = " + pGradeTermCode2 + " AND AssessmentID = " + pAssessmentID);
                        }
                        else
                        {
                            pResultRow = pAssessmentResults.Select("StuRefNum = " + pStudentRefNum + " AND CourseNumber = " + pCourseNumber2 + " AND SectionID = " +
                                                                   pSectionID2 + " AND AssessmentID = " + pAssessmentID);
                        }

                        // A student with no stored score gets 0. When several rows match, the
                        // first one is used.
                        if (pResultRow.Length > 0)
                            pResultID = System.Convert.ToInt32(pResultRow[0]["ResultID"]);

                        // The string column stores the ID as text, for example "0" when nothing
                        // was found.
                        pGet_CompetencyAssessments_DataTable.Rows[i][pColumnName] = pResultID;
                    }

                    if (pColumnName.Contains("note_"))
                    {
                        // The same parsing as above, with the shorter "note_" prefix, so for
                        // "note_120X3Y4Z15" the course starts at index 5.
                        int X = 0, Y = 0, Z = 0;

                        X = pColumnName.IndexOf("X");
                        Y = pColumnName.IndexOf("Y");
                        Z = pColumnName.IndexOf("Z");

                        int pNotePrefixLength = "note_".Length;

                        int pCourseNumberStart = pNotePrefixLength;
                        int pCourseNumberLength = X - pNotePrefixLength;
                        int pCourseNumber2 = System.Convert.ToInt32(pColumnName.Substring(pCourseNumberStart, pCourseNumberLength));

                        int pSectionIDStart = X + 1;
                        int pSectionIDLength = Y - pSectionIDStart;
                        int pSectionID2 = System.Convert.ToInt32(pColumnName.Substring(pSectionIDStart, pSectionIDLength));

                        int pGradeTermCodeStart = Y + 1;
                        int pGradeTermCodeLength = Z - pGradeTermCodeStart;
                        int pGradeTermCode2 = System.Convert.ToInt32(pColumnName.Substring(pGradeTermCodeStart, pGradeTermCodeLength));

                        int pAssessmentIDStart = Z + 1;
                        int pAssessmentID = System.Convert.ToInt32(pColumnName.Substring(pAssessmentIDStart, pColumnName.Length - pAssessmentIDStart));

                        string pNote = "";

                        DataRow[] pResultRow = new DataRow[0];

                        // From 2019 on, the term filter for notes uses the selected term
                        // pGradeTermCode.
                        if (pSchoolYearAsOfFall >= 2019)
                        {
                            pResultRow = pAssessmentResults.Select("StuRefNum = " + pStudentRefNum + " AND CourseNumber = " + pCourseNumber2 + " AND SectionID = " +
                                                                    pSectionID2 + " AND GradeTermCode = " + pGradeTermCode + " AND AssessmentID = " + pAssessmentID);
                        }
                        else
                        {
                            pResultRow = pAssessmentResults.Select("StuRefNum = " + pStudentRefNum + " AND CourseNumber = " + pCourseNumber2 + " AND SectionID = " +
                                                                   pSectionID2 + " AND AssessmentID = " + pAssessmentID);
                        }

                        // A missing note becomes an empty string, which later leaves the note
                        // indicator unset.
                        if (pResultRow.Length > 0)
                            pNote = pResultRow[0]["ScoreNote"].ToString();

                        pGet_CompetencyAssessments_DataTable.Rows[i][pColumnName] = pNote;
                    }
                }
            }

            string pResultDefinitions_SQL = "";

            if (pSchoolYearAsOfFall >= 2019)
            {
                // Loads the result definitions for this section and term, with the highest Value
                // first. ValueDisplay is blank for definitions excluded from calculation and
                // otherwise shows the value with one decimal. The standards result name and cutoff
                // come from the left-joined SB definitions of the same subject area.
                pResultDefinitions_SQL = "SELECT rd.ID "
                                            + ", rd.Name "
                                            + ", rd.Description "
                                            + ", rd.ResultColor "
                                            + ", rd.Value "
                                            + ", (CASE WHEN rd.IsNotUsedInCalculation = 1 THEN '' ELSE FORMAT(rd.Value, 1) END) AS ValueDisplay "
                                            + ", rd.IsProficiencyTarget "
                                            + ", (CASE WHEN rd.IsProficiencyTarget = 1 THEN 'Yes' ELSE 'No' END) AS IsProficiencyTargetDisplay "
                                            + ", rd.SB_ID "
                                            + ", rd.IsNotUsedInCalculation "
                                            + ", (CASE WHEN rd.IsNotUsedInCalculation = 1 THEN 'Yes' ELSE 'No' END) AS IsNotUsedInCalculationDisplay "
                                            + ", sbrd.Name AS SB_Name"
                                            + ", sbrd.Cutoff AS SB_Cutoff ";

                // CBGResultDisplay chooses what ResultNameDescription shows: 0 gives the formatted
                // value, 1 the name and 2 nothing. A missing session entry converts to 0, and any
                // value outside 0 to 2 adds no such column at all.
                switch (System.Convert.ToInt32(Session["CBGResultDisplay"]))
                {
                    case 0:
                        pResultDefinitions_SQL += ", (CASE WHEN rd.IsNotUsedInCalculation = 1 THEN '' ELSE FORMAT(rd.Value, 1) END) AS ResultNameDescription ";
                        break;
                    case 1:
                        pResultDefinitions_SQL += ", rd.Name AS ResultNameDescription ";
                        break;
                    case 2:
                        pResultDefinitions_SQL += ", '' AS ResultNameDescription ";
                        break;
                }
                // pSB_SubjectAreaID is already a SQL literal (NULL or a quoted value), so it is
                // appended without further quoting.
                pResultDefinitions_SQL += "FROM " + pCBGResultDefTable + " rd "
                                            + "LEFT JOIN " + pStandardsBenchmarksResultDefTable + " sbrd "
                                            + "ON rd.SB_ID = sbrd.ID "
                                            + "AND sbrd.SubjectAreaID = " + pSB_SubjectAreaID + " "
                                            + "WHERE rd.CourseNumber = " + pCourseNumber + " "
                                            + "AND rd.SectionID = " + pSectionID + " "
                                            + "AND rd.GradeTermCode = " + pGradeTermCode + " "
                                            + "ORDER BY rd.Value DESC, ValueDisplay DESC;;";
            }
            else
            {
                // Before 2019, definitions are filtered by course and section only and come back
                // in ID order. Constants fill Value, the SB columns and the flag columns, and this
                // query has no ValueDisplay or ResultNameDescription.
                pResultDefinitions_SQL = "SELECT rd.ID "
                                            + ", rd.Name "
                                            + ", rd.Description "
                                            + ", rd.ResultColor "
                                            + ", 0 AS Value "
                                            + ", 0 AS IsProficiencyTarget "
                                            + ", 'No' AS IsProficiencyTargetDisplay "
                                            + ", '' AS SB_ID "
                                            + ", '' AS SB_Name"
                                            + ", 0 AS IsNotUsedInCalculation "
                                            + ", 'No' AS IsNotUsedInCalculationDisplay "
                                            + ", 0 AS SB_Cutoff "
                                            + "FROM " + pCBGResultDefTable + " rd "
                                            + "WHERE rd.CourseNumber = " + pCourseNumber + " "
                                            + "AND rd.SectionID = " + pSectionID + " "
                                            + "ORDER BY rd.ID;";
            }

            DataTable pResultDefinitions = TelmeLio.DataAccess.RunSqlQuerywithDataTable(pResultDefinitions_SQL);

            // Because the 2019+ query orders by Value descending, the first row holds the highest
            // Value, for example 4 when the definitions are valued 4, 3, 2 and 1. Before 2019
            // Value is always 0, so the maximum stays 0, as it also does when there are no
            // definitions.
            double pMaxResultValue = 0;

            if (pResultDefinitions.Rows.Count > 0)
                pMaxResultValue = System.Convert.ToDouble(pResultDefinitions.Rows[0]["Value"]);

            // Only types 1 and 2 recalculate. CalculateAssessmentResults replaces the grid table
            // with the table it returns, and the loops below read Percentage, ResultValue, Locked
            // and Grade from that returned table.
            if (pAssessmentCalculationType == 1 || pAssessmentCalculationType == 2)
            {
                pGet_CompetencyAssessments_DataTable = AldaTor.Gradebook.CalculateAssessmentResults(pGet_CompetencyAssessments_DataTable, pCourseNumber, pAssessmentResults, pResultDefinitions, pCompetencyBenchmarksRow);

                if (pAssessmentCalculationType == 1)
                {
                    // Type 1 mirrors each student's competency result into the gradebook
                    // assignment named by CategoryID and AssignmentID from the benchmark row. Type
                    // 1 can only be set when that row was found, so both IDs are present.
                    string pGradescoresTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Scores");

                    string pAddScore_SQL = "";
                    string pUpdateScore_SQL = "";
                    string pDeleteScore_SQL = "";

                    for (int i = 0; i < pGet_CompetencyAssessments_DataTable.Rows.Count; i++)
                    {
                        long pStudentRefNum = System.Convert.ToInt64(pGet_CompetencyAssessments_DataTable.Rows[i]["StuRefNum"]);
                        bool pIsLockedResult = System.Convert.ToBoolean(pGet_CompetencyAssessments_DataTable.Rows[i]["Locked"]);
                        double pResultCalulation = System.Convert.ToDouble(pGet_CompetencyAssessments_DataTable.Rows[i]["ResultValue"]);
                        double pPercentage = System.Convert.ToDouble(pGet_CompetencyAssessments_DataTable.Rows[i]["Percentage"]);
                        int pResultID = System.Convert.ToInt32(pGet_CompetencyAssessments_DataTable.Rows[i]["Grade"]);
                        double pResultToUse = 0;

                        // A locked result keeps its stored ResultValue, and otherwise the
                        // calculated Percentage is written. For example, a locked row with
                        // ResultValue 3 writes 3 even when its Percentage is 75.
                        if (pIsLockedResult)
                            pResultToUse = pResultCalulation;
                        else
                            pResultToUse = pPercentage;

                        // Runs one query per student to find an existing score. CategoryID and
                        // AssignmentID are inserted unquoted, so they must be numeric text.
                        DataTable pScoreResults = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ScoresID , Score FROM " + pGradescoresTable +
                                                                                              " WHERE StuRefNum = " + pStudentRefNum + " AND CategoryID = " + pCategoryID +
                                                                                              " AND AssignmentID = " + pAssignmentID + ";");

                        if (pScoreResults.Rows.Count > 0)
                        {
                            int pScoresID = System.Convert.ToInt32(pScoreResults.Rows[0]["ScoresID"]);

                            // A positive Grade means a result exists, so the score is updated, or
                            // inserted when absent. A Grade of 0 deletes an existing score and
                            // inserts nothing.
                            if (pResultID > 0)
                                pUpdateScore_SQL += "UPDATE " + pGradescoresTable + " SET Score = " + pResultToUse + " WHERE ScoresID = " + pScoresID + ";";
                            else
                                pDeleteScore_SQL += "DELETE FROM " + pGradescoresTable + " WHERE ScoresID = " + pScoresID + ";";
                        }
                        else
                        {
                            if (pResultID > 0)
                                pAddScore_SQL += "INSERT INTO " + pGradescoresTable + " (StuRefNum, CategoryID, AssignmentID, Score) VALUES(" + pStudentRefNum + ", "
                                                    + pCategoryID + ", " + pAssignmentID + ", " + pResultToUse + ");";
                        }
                    }

                    // All statements go to a single RunNonQueryTransaction call, with inserts
                    // first, then updates, then deletes. Nothing runs when every list is empty.
                    if (pAddScore_SQL != "" || pUpdateScore_SQL != "" || pDeleteScore_SQL != "")
                        TelmeLio.DataAccess.RunNonQueryTransaction(pAddScore_SQL + pUpdateScore_SQL + pDeleteScore_SQL);
                }

                if (pAssessmentCalculationType == 2)
                {
                    // Type 2 needs the teacher name for inserted rows. Rows[0] requires the
                    // section's teacher to be present in the teachers table, because an empty
                    // result makes the indexing throw.
                    string pTeacherName = GalmeNia.Common_thread_safe.StringCleaner(TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT Teacher FROM " + pTeachersTable +
                                                                                                                                            " WHERE TeacherNumber = " + pTeacherNumber + ";").Rows[0]["Teacher"].ToString());

                    string pGradingTerm = "";

                    // Maps the grade term code to the Term text written to, and matched in, the
                    // standards-benchmark results. Codes 1 and 17 both give YR, and a code outside
                    // 1 to 17 leaves Term empty.
                    switch (pGradeTermCode)
                    {
                        case 1:
                        case 17:
                            pGradingTerm = "YR";
                            break;
                        case 2:
                            pGradingTerm = "S1";
                            break;
                        case 3:
                            pGradingTerm = "S2";
                            break;
                        case 4:
                            pGradingTerm = "Q1";
                            break;
                        case 5:
                            pGradingTerm = "Q2";
                            break;
                        case 6:
                            pGradingTerm = "Q3";
                            break;
                        case 7:
                            pGradingTerm = "Q4";
                            break;
                        case 8:
                            pGradingTerm = "T1";
                            break;
                        case 9:
                            pGradingTerm = "T2";
                            break;
                        case 10:
                            pGradingTerm = "T3";
                            break;
                        case 11:
                            pGradingTerm = "H1";
                            break;
                        case 12:
                            pGradingTerm = "H2";
                            break;
                        case 13:
                            pGradingTerm = "H3";
                            break;
                        case 14:
                            pGradingTerm = "H4";
                            break;
                        case 15:
                            pGradingTerm = "H5";
                            break;
                        case 16:
                            pGradingTerm = "H6";
                            break;
                    }

                    // For course 7 the instance ID is "C007". PadLeft never truncates, so course
                    // 1234 gives "C1234".
                    string pClassInstanceID = "C" + pCourseNumber.ToString().PadLeft(3, '0');

                    string pUpdateCBGResult_SQl = "";
                    string pInsertCBGResult_SQl = "";
                    string pDeleteCBGResult_SQl = "";

                    // Writing standards-benchmark results requires a mapped SB standard, SB
                    // benchmark and end date, while the SB subject area and group may be NULL.
                    // Otherwise the else branch alerts and returns before binding.
                    if (pSB_StandardID != "NULL" && pSB_BenchmarkID != "NULL" && pEndOfTermDate != "NULL")
                    {
                        for (int i = 0; i < pGet_CompetencyAssessments_DataTable.Rows.Count; i++)
                        {
                            long pStudentRefNum = System.Convert.ToInt64(pGet_CompetencyAssessments_DataTable.Rows[i]["StuRefNum"]);
                            double pResultValue = System.Convert.ToDouble(pGet_CompetencyAssessments_DataTable.Rows[i]["ResultValue"]);
                            string pResult = pGet_CompetencyAssessments_DataTable.Rows[i]["Grade"].ToString();
                            double pResultPercentage = 0;

                            if (pMaxResultValue > 0)
                                pResultPercentage = pResultValue / pMaxResultValue;

                            string pSB_ResultID = "NULL";

                            // A Grade of "0" means no result, so pSB_ResultID stays NULL and the
                            // standards row is deleted or not inserted. Otherwise the matching
                            // definition's SB_ID is used, and Select(...)[0] throws an
                            // IndexOutOfRangeException if the grade ID has no definition row.
                            if (pResult != "0")
                            {
                                pSB_ResultID = pResultDefinitions.Select("ID = '" + pResult + "'")[0]["SB_ID"].ToString();
                            }

                            // Every grid row came from pStudents_Datatable, so the lookup finds
                            // the student, and the grade level it supplies is written on inserted
                            // rows.
                            DataRow[] pStudentRow = pStudents_Datatable.Select("StuRefNum = " + pStudentRefNum);
                            int pStudentGradeLevel = System.Convert.ToInt32(pStudentRow[0]["StudentGrade"]);

                            // Checks for an existing row keyed by student, SB subject, standard,
                            // group and benchmark, together with the class instance, the teacher
                            // and the end-of-term date.
                            DataTable pIsStandardBenchmarkResultDefined = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT SubjectAreaID , StandardID , BenchmarkGroupID , BenchmarkID , BenchmarkInstanceID , " +
                                                                                                                        " DATE_FORMAT(Date, '%m/%d/%Y') AS Date , ResultID , ResultPercent , IsCalculated , TeacherNumber , Teacher , Comment , Term , GradeLevel , StuRefNum " +
                                                                                                                        " FROM " + pStandardsBenchmarksResultTable +
                                                                                                                        " WHERE StuRefNum = " + pStudentRefNum +
                                                                                                                        " AND SubjectAreaID = " + pSB_SubjectAreaID +
                                                                                                                        " AND StandardID = " + pSB_StandardID +
                                                                                                                        " AND BenchmarkGroupID = " + pSB_BenchmarkGroupID +
                                                                                                                        " AND BenchmarkID = " + pSB_BenchmarkID +
                                                                                                                        " AND BenchmarkInstanceID = '" + pClassInstanceID + "'" +
                                                                                                                        " AND TeacherNumber = " + pTeacherNumber +
                                                                                                                        " AND Date = " + pEndOfTermDate
                                    + ";");

                            if (pIsStandardBenchmarkResultDefined.Rows.Count > 0) //Yes, the standard benchmark data has already been saved, so update or delete it...
                            {
                                if (pSB_ResultID != "NULL")  //Have a result, so update...
                                {
                                    // Writes the mapped SB result, clears ResultPercent, and marks
                                    // the row as not calculated and as CBG. Rows are matched on
                                    // the same key columns plus Term.
                                    pUpdateCBGResult_SQl += "UPDATE " + pStandardsBenchmarksResultTable + " SET ResultID = '" + pSB_ResultID +
                                                                "' , ResultPercent = NULL , IsCalculated = 0 , IsCBG = 1 WHERE StuRefNum = " + pStudentRefNum +
                                                                " AND SubjectAreaID = " + pSB_SubjectAreaID +
                                                                " AND StandardID = " + pSB_StandardID +
                                                                " AND BenchmarkGroupID = " + pSB_BenchmarkGroupID +
                                                                " AND BenchmarkID = " + pSB_BenchmarkID +
                                                                " AND BenchmarkInstanceID = '" + pClassInstanceID + "'" +
                                                                " AND TeacherNumber = " + pTeacherNumber +
                                                                " AND Term = '" + pGradingTerm + "'" +
                                                                " ;";
                                }
                                else
                                {
                                    // With no result for the student, the existing standards row
                                    // is removed using the same key columns plus Term.
                                    pDeleteCBGResult_SQl += "DELETE FROM " + pStandardsBenchmarksResultTable + " WHERE StuRefNum = " + pStudentRefNum +
                                                                " AND SubjectAreaID = " + pSB_SubjectAreaID +
                                                                " AND StandardID = " + pSB_StandardID +
                                                                " AND BenchmarkGroupID = " + pSB_BenchmarkGroupID +
                                                                " AND BenchmarkID = " + pSB_BenchmarkID +
                                                                " AND BenchmarkInstanceID = '" + pClassInstanceID + "'" +
                                                                " AND TeacherNumber = " + pTeacherNumber +
                                                                " AND Term = '" + pGradingTerm + "'" +
                                                                " ;";
                                }
                            }
                            else  //Not saved yet, so insert it...
                            {
                                if (pSB_ResultID != "NULL")
                                {
                                    // A new row gets the end date, the mapped result, IsCBG 1, the
                                    // teacher and the student's grade level. ON DUPLICATE KEY
                                    // UPDATE turns a key clash into a refresh of TeacherNumber and
                                    // Teacher only.
                                    pInsertCBGResult_SQl += "INSERT INTO " + pStandardsBenchmarksResultTable + " (SubjectAreaID, StandardID, BenchmarkGroupID, " +
                                                                "BenchmarkID, BenchmarkInstanceID, Date, ResultID, ResultPercent, IsCalculated, IsCBG, TeacherNumber, Teacher, Comment, Term, GradeLevel, StuRefNum) VALUES(" +
                                                                pSB_SubjectAreaID + " , " + pSB_StandardID + " , " + pSB_BenchmarkGroupID + " , " + pSB_BenchmarkID + " , " +
                                                                "'" + pClassInstanceID + "'" + " , " + pEndOfTermDate + " , " +
                                                                "'" + pSB_ResultID + "'" + " , " +
                                                                "NULL" + " , " +
                                                                "0" + " , " +
                                                                "1" + " , " +
                                                                pTeacherNumber + " ," +
                                                                "'" + pTeacherName + "'" + " , " +
                                                                "NULL" + " ," +
                                                                "'" + pGradingTerm + "'" + " , " +
                                                                pStudentGradeLevel + " ," +
                                                                pStudentRefNum +
                                                                " ) ON DUPLICATE KEY UPDATE TeacherNumber = " + pTeacherNumber + ", Teacher = '" + pTeacherName + "'" + ";";
                                }
                            }
                        }

                        // As with type 1, every statement goes in one call, ordered as inserts,
                        // updates and then deletes, and nothing runs when all lists are empty.
                        if (pInsertCBGResult_SQl != "" || pUpdateCBGResult_SQl != "" || pDeleteCBGResult_SQl != "")
                            TelmeLio.DataAccess.RunNonQueryTransaction(pInsertCBGResult_SQl + pUpdateCBGResult_SQl + pDeleteCBGResult_SQl);
                    }
                    else
                    {
                        // The calculated table is still saved to session before the alert. The
                        // early return then skips binding the grids and legend, enabling publish,
                        // and the update_panel_main refresh.
                        Session["CompetencyMainDataTable"] = pGet_CompetencyAssessments_DataTable;

                        // A missing end date is reported first. The standard and benchmark mapping
                        // is only reported when a date is present.
                        if (pEndOfTermDate == "NULL")
                        {
                            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "MissingStandardBenchmarkData", "<script language='javascript'>alert('This " + pFormativeAssessmentTerminology + " needs to have End of Term Date defined.  Go to Competency-Based Grading->Define " + pFormativeAssessmentTerminology + " to update.'); </script>", false);
                            return;
                        }
                        else
                        {
                            if (pSB_StandardID == "NULL" || pSB_BenchmarkID == "NULL")
                            {
                                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "MissingStandardBenchmarkData", "<script language='javascript'>alert('This " + pFormativeAssessmentTerminology + " needs to have Standard and Benchmark defined.  Go to Competency-Based Grading->Define " + pFormativeAssessmentTerminology + " to update.'); </script>", false);
                                return;
                            }
                        }
                    }
                }
            }

            // BindColumns sets up gv_main's columns from this table before the data is bound.
            BindColumns(pGet_CompetencyAssessments_DataTable);

            Session["CompetencyMainDataTable"] = pGet_CompetencyAssessments_DataTable;

            this.gv_main.DataSource = pGet_CompetencyAssessments_DataTable;
            this.gv_main.DataBind();

            this.gv_main.Columns[1].Visible = false;

            // Grid column positions are derived from pAssessments. With 3 assessments, columns 8,
            // 10 and 11 are hidden, in addition to column 1, which is always hidden.
            int pStudentGradeIndex = 2 + (pAssessments * 2);
            int pCalculatedResultIDIndex = 2 + (pAssessments * 2) + 2;
            int pResultColorIndex = 2 + (pAssessments * 2) + 3;

            this.gv_main.Columns[pStudentGradeIndex].Visible = false;
            this.gv_main.Columns[pCalculatedResultIDIndex].Visible = false;
            this.gv_main.Columns[pResultColorIndex].Visible = false;

            BindColumnsStudent(pGet_CompetencyAssessments_DataTable);

            this.gv_main_student.DataSource = pGet_CompetencyAssessments_DataTable;
            this.gv_main_student.DataBind();

            // The grade grid is bound only when a calculation type is set, and is hidden
            // otherwise.
            if (pAssessmentCalculationType != 0)
            {
                BindColumnsGrade(pGet_CompetencyAssessments_DataTable, pAssessments);

                this.gv_main_grade.DataSource = pGet_CompetencyAssessments_DataTable;
                this.gv_main_grade.DataBind();
                this.gv_main_grade.Visible = true;
            }
            else
            {
                this.gv_main_grade.Visible = false;
            }

            // Must follow gv_main.DataBind in the same request, because it reads
            // gv_main.DataSource, which is not kept across postbacks.
            SetNoteIndicators();

            this.pnl_noAssessmentsFound.Visible = false;
            this.pnl_main.Visible = true;

            // The legend is rebound only when definitions exist. With none, both legend panels
            // keep their previous visibility.
            if (pResultDefinitions.Rows.Count > 0)
            {
                if (pSchoolYearAsOfFall >= 2019)
                {
                    this.pnl_legend1819.Visible = false;
                    this.pnl_legend.Visible = true;

                    this.rpt_legend.DataSource = pResultDefinitions;
                    this.rpt_legend.DataBind();
                }
                else
                {
                    this.pnl_legend.Visible = false;
                    this.pnl_legend1819.Visible = true;

                    this.rpt_legend1819.DataSource = pResultDefinitions;
                    this.rpt_legend1819.DataBind();
                }
            }

            this.btn_publish.Enabled = true;
        }
        else
        {
            // Without both selections, the grid and the 2019+ legend are hidden and publishing is
            // disabled.
            this.pnl_noAssessmentsFound.Visible = true;
            this.pnl_main.Visible = false;
            this.pnl_legend.Visible = false;

            this.btn_publish.Enabled = false;
        }

        this.update_panel_main.Update();
    }

    /// <summary>
    /// Marks score cells that carry a note. For each grid row and each score_ column of the bound
    /// table, it finds the dropdown, the asterisk label and the note hidden field that are named
    /// after that column.
    /// </summary>
    protected void SetNoteIndicators()
    {
        DataTable pAssessmentsDataTable = (DataTable)this.gv_main.DataSource;

        for (int i = 0; i < gv_main.Rows.Count; i++)
        {
            for (int j = 0; j < gv_main.Columns.Count; j++)
            {
                // Grid column j is paired with data-table column j purely by position.
                string pColumnName = pAssessmentsDataTable.Columns[j].ColumnName.ToString();

                if (pColumnName.Contains("score_"))
                {
                    string pTextBoxControlName = "txt_" + pColumnName;
                    string pLabelControlName = "lbl_asterisk_" + pColumnName;
                    // For "score_120X3Y4Z15", the controls are txt_score_120X3Y4Z15 (a
                    // DropDownList despite the prefix), lbl_asterisk_score_120X3Y4Z15 and
                    // hdn_note_120X3Y4Z15. Replace changes every "score" in the name, and the
                    // digit suffix never contains one.
                    string pNoteHiddenFieldColumnName = pColumnName.Replace("score", "note");
                    string pNoteHiddenFieldControlName = "hdn_" + pNoteHiddenFieldColumnName;

                    DropDownList pScoreFTextBox = (DropDownList)gv_main.Rows[i].FindControl(pTextBoxControlName);
                    Label pLabel = (Label)gv_main.Rows[i].FindControl(pLabelControlName);
                    HiddenField pHiddenField = (HiddenField)gv_main.Rows[i].FindControl(pNoteHiddenFieldControlName);

                    // Cells lacking the dropdown or the hidden field are skipped, and an empty
                    // note leaves the label unchanged.
                    if (pHiddenField != null && pScoreFTextBox != null)
                    {
                        string pValue = pHiddenField.Value;

                        if (pValue != "")
                        {
                            // The note text becomes the asterisk's tooltip, and the label gets a
                            // style attribute with an empty display value.
                            pLabel.ToolTip = pValue;
                            pLabel.Attributes.Add("style", "display: ");
                        }
                    }
                }
            }
        }
    }
}
