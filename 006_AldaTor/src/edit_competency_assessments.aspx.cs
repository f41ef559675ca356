/*
 * Drives the competency-assessment editing page. It builds GridView columns from DataTable
 * columns, assembles per-student assessment results for one course section and benchmark path, and
 * decorates each score dropdown with data attributes and a result color. GetAssessmentResultInfo
 * reads assessments joined to grade rows, and for each student and assessment pair with no stored
 * benchmark result it inserts a placeholder row first, so reading also seeds the database. While
 * gv_main binds, each scored cell calls GetResultDefinitionData to choose its text and background.
 * Two static page methods serve client script: one forwards a result save, and the other writes a
 * score note and answers with JSON it writes to the response itself. Most queries branch on a
 * school year taken from the building license, and 2019 and later adds a GradeTermCode dimension.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;
using JMCSPARC_Licensing;

public partial class competency_edit_competency_assessments : System.Web.UI.Page
{
    // grid cell definition start
    protected void BindColumnsStudent(DataTable dt_main)
    {
        // Builds the student grid's columns from only the first two columns of dt_main. i is a
        // 1-based position handed to each GridViewTemplate, so for a table with columns A, B and C
        // only positions 1 and 2 become template fields and C is skipped. No footer template is
        // set here, unlike BindColumns.
        int i = 0;

        // Clearing first keeps repeated binding from stacking duplicate columns onto the grid.
        gv_main_student.Columns.Clear();

        foreach (DataColumn dc in dt_main.Columns)
        {
            i++;
            if (i == 1 || i == 2)
            {
                // add template field
                TemplateField templateField = new TemplateField();
                templateField.HeaderTemplate = new GridViewTemplate(DataControlRowType.Header, dc.ColumnName, i);
                templateField.ItemTemplate = new GridViewTemplate(DataControlRowType.DataRow, dc.ColumnName, i);
                gv_main_student.Columns.Add(templateField);
            }
        } // next column
    }

    /// <summary>
    /// Builds one template column in gv_main for every column of dt_main, each keyed by the column
    /// name and its 1-based position; an empty table leaves the grid with no columns.
    /// </summary>
    protected void BindColumns(DataTable dt_main)
    {
        int i = 0;

        // Cleared before adding so that rebinding with a different column set replaces the old
        // layout rather than appending to it.
        gv_main.Columns.Clear();

        foreach (DataColumn dc in dt_main.Columns)
        {
            i++;
            // add template field
            TemplateField templateField = new TemplateField();
            // Each of the three templates receives the row type, column name and position, so one
            // GridViewTemplate type serves header, data and footer cells.
            templateField.HeaderTemplate = new GridViewTemplate(DataControlRowType.Header, dc.ColumnName, i);
            templateField.ItemTemplate = new GridViewTemplate(DataControlRowType.DataRow, dc.ColumnName, i);
            templateField.FooterTemplate = new GridViewTemplate(DataControlRowType.Footer, dc.ColumnName, i);
            gv_main.Columns.Add(templateField);
        } // next column
    }
    // grid cell definition end

    public static System.Data.DataTable GetAssessmentResultInfo(int course_number, int course_section_id, int grade_term_code, string SubjectAreaID, string StandardID, string BenchmarkGroupID, string BenchmarkID)
    {
        // Returns one row per grades and assessment pair for the given course section, benchmark
        // path and term, filled with the stored result when one exists. Table names are resolved
        // at run time from base names, so the physical tables read depend on the helper's current
        // context.
        string pGrade_gradesTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
        string pGBbenchmarkResultsTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_benchmarkresults");
        string pGBassessmentsTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_assessments");
        string pGBresultDefsTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_resultdefs");
        string pGBassessmentResultsTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_assessmentresults");
        // The section's teacher number narrows the benchmark-result lookup and is written into any
        // placeholder row inserted below.
        int pTeacherNumber = AldaTor.Gradebook.GetCourseSectionTeacherNumber(course_number, course_section_id);

        // The four text identifiers pass through StringCleaner here because they are spliced
        // inside quotes into every query this method builds.
        SubjectAreaID = GalmeNia.Common_thread_safe.StringCleaner(SubjectAreaID);
        StandardID = GalmeNia.Common_thread_safe.StringCleaner(StandardID);
        BenchmarkGroupID = GalmeNia.Common_thread_safe.StringCleaner(BenchmarkGroupID);
        BenchmarkID = GalmeNia.Common_thread_safe.StringCleaner(BenchmarkID);

        // create and open SQL data tables
        System.Data.DataTable dt_final_grades = new System.Data.DataTable();
        // Output schema: 18 typed columns that callers read by name. ResultID is a string column
        // even though an int is stored in it, and AssessmentDate holds a display string beside the
        // DateTime AssessmentDateSort.
        DataColumn pDataColumn = new DataColumn();
        pDataColumn = new DataColumn();
        pDataColumn.DataType = System.Type.GetType("System.Int64");
        pDataColumn.ColumnName = "StuRefNum";
        dt_final_grades.Columns.Add(pDataColumn);
        pDataColumn = new DataColumn();
        pDataColumn.DataType = System.Type.GetType("System.Int32");
        pDataColumn.ColumnName = "CourseNumber";
        dt_final_grades.Columns.Add(pDataColumn);
        pDataColumn = new DataColumn();
        pDataColumn.DataType = System.Type.GetType("System.Int32");
        pDataColumn.ColumnName = "SectionID";
        dt_final_grades.Columns.Add(pDataColumn);
        pDataColumn = new DataColumn();
        pDataColumn.DataType = System.Type.GetType("System.Int32");
        pDataColumn.ColumnName = "GradeTermCode";
        dt_final_grades.Columns.Add(pDataColumn);
        pDataColumn = new DataColumn();
        pDataColumn.DataType = System.Type.GetType("System.String");
        pDataColumn.ColumnName = "SubjectAreaID";
        dt_final_grades.Columns.Add(pDataColumn);
        pDataColumn = new DataColumn();
        pDataColumn.DataType = System.Type.GetType("System.String");
        pDataColumn.ColumnName = "StandardID";
        dt_final_grades.Columns.Add(pDataColumn);
        pDataColumn = new DataColumn();
        pDataColumn.DataType = System.Type.GetType("System.String");
        pDataColumn.ColumnName = "BenchmarkGroupID";
        dt_final_grades.Columns.Add(pDataColumn);
        pDataColumn = new DataColumn();
        pDataColumn.DataType = System.Type.GetType("System.String");
        pDataColumn.ColumnName = "BenchmarkID";
        dt_final_grades.Columns.Add(pDataColumn);
        pDataColumn = new DataColumn();
        pDataColumn.DataType = System.Type.GetType("System.Int32");
        pDataColumn.ColumnName = "AssessmentID";
        dt_final_grades.Columns.Add(pDataColumn);
        pDataColumn = new DataColumn();
        pDataColumn.DataType = System.Type.GetType("System.String");
        pDataColumn.ColumnName = "ResultID";
        dt_final_grades.Columns.Add(pDataColumn);
        pDataColumn = new DataColumn();
        pDataColumn.DataType = System.Type.GetType("System.Double");
        pDataColumn.ColumnName = "ResultValue";
        dt_final_grades.Columns.Add(pDataColumn);
        pDataColumn = new DataColumn();
        pDataColumn.DataType = System.Type.GetType("System.Boolean");
        pDataColumn.ColumnName = "IsNotUsedInCalculation";
        dt_final_grades.Columns.Add(pDataColumn);
        pDataColumn = new DataColumn();
        pDataColumn.DataType = System.Type.GetType("System.Boolean");
        pDataColumn.ColumnName = "IsProficiencyTarget";
        dt_final_grades.Columns.Add(pDataColumn);
        pDataColumn = new DataColumn();
        pDataColumn.DataType = System.Type.GetType("System.String");
        pDataColumn.ColumnName = "AssessmentName";
        dt_final_grades.Columns.Add(pDataColumn);
        pDataColumn = new DataColumn();
        pDataColumn.DataType = System.Type.GetType("System.String");
        pDataColumn.ColumnName = "AssessmentDate";
        dt_final_grades.Columns.Add(pDataColumn);
        pDataColumn = new DataColumn();
        pDataColumn.DataType = System.Type.GetType("System.DateTime");
        pDataColumn.ColumnName = "AssessmentDateSort";
        dt_final_grades.Columns.Add(pDataColumn);
        pDataColumn = new DataColumn();
        pDataColumn.DataType = System.Type.GetType("System.String");
        pDataColumn.ColumnName = "ScoreNote";
        dt_final_grades.Columns.Add(pDataColumn);
        pDataColumn = new DataColumn();
        pDataColumn.DataType = System.Type.GetType("System.Boolean");
        pDataColumn.ColumnName = "DroppedAssessment";
        dt_final_grades.Columns.Add(pDataColumn);

        // lic_yearAsOfFall is added to 2000, so a license value of 19 gives 2019 and selects the
        // term-aware queries, while 18 gives 2018 and the older form.
        int pSchoolYearAsOfFall = Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall + 2000;
        string pQueryLine = "";

        if (pSchoolYearAsOfFall >= 2019)
        {
            // Each grades row is joined to every assessment of the same course and section, so 25
            // grade rows and 3 matching assessments yield 75 rows, one per student per assessment.
            pQueryLine = "SELECT g.StuRefNum " +
                        ", ass.CourseNumber " +
                        ", ass.SectionID " +
                        ", ass.GradeTermCode " +
                        ", ass.SubjectAreaID " +
                        ", ass.StandardID " +
                        ", ass.BenchmarkGroupID " +
                        ", ass.BenchmarkID " +
                        ", ass.AssessmentID " +
                        ", ass.Name AS AssessmentName " +
                        ", ass.AssessmentDate " +
                        ", ass.AssessmentDate AS AssessmentDateSort " +
                        ", ass.AssessmentDesc FROM " + pGrade_gradesTableName + " g " +
                        "JOIN " + pGBassessmentsTableName + " ass ON g.CourseNumber = ass.CourseNumber AND g.SectionID = ass.SectionID ";

            // Filters to the exact benchmark path and term; ordering by student first keeps each
            // student's assessments together in the returned table.
            pQueryLine = pQueryLine + "WHERE ass.CourseNumber = " + course_number.ToString() + " " +
                                        "AND ass.SectionID = " + course_section_id.ToString() + " " +
                                        "AND ass.GradeTermCode = " + grade_term_code.ToString() + " " +
                                        "AND ass.SubjectAreaID = '" + SubjectAreaID + "' " +
                                        "AND ass.StandardID = '" + StandardID + "' " +
                                        "AND ass.BenchmarkGroupID = '" + BenchmarkGroupID + "' " +
                                        "AND ass.BenchmarkID = '" + BenchmarkID + "' " +
                                        "ORDER BY StuRefNum, CourseNumber ASC, SectionID, BenchmarkID, AssessmentID;";
        } else
        {
            // Older years have no term on assessments, so GradeTermCode comes back as a constant 0
            // and the term filter is dropped; grade_term_code is still written into each output
            // row below.
            pQueryLine = "SELECT g.StuRefNum " +
                        ", ass.CourseNumber " +
                        ", ass.SectionID " +
                        ", 0 AS GradeTermCode " +
                        ", ass.SubjectAreaID " +
                        ", ass.StandardID " +
                        ", ass.BenchmarkGroupID " +
                        ", ass.BenchmarkID " +
                        ", ass.AssessmentID " +
                        ", ass.Name AS AssessmentName " +
                        ", ass.AssessmentDate " +
                        ", ass.AssessmentDate AS AssessmentDateSort " +
                        ", ass.AssessmentDesc FROM " + pGrade_gradesTableName + " g " +
                        "JOIN " + pGBassessmentsTableName + " ass ON g.CourseNumber = ass.CourseNumber AND g.SectionID = ass.SectionID ";

            pQueryLine = pQueryLine + "WHERE ass.CourseNumber = " + course_number.ToString() + " " +
                                        "AND ass.SectionID = " + course_section_id.ToString() + " " +
                                        "AND ass.SubjectAreaID = '" + SubjectAreaID + "' " +
                                        "AND ass.StandardID = '" + StandardID + "' " +
                                        "AND ass.BenchmarkGroupID = '" + BenchmarkGroupID + "' " +
                                        "AND ass.BenchmarkID = '" + BenchmarkID + "' " +
                                        "ORDER BY StuRefNum, CourseNumber ASC, SectionID, BenchmarkID, AssessmentID;";
        }

        System.Data.DataTable dt_grades = new System.Data.DataTable();
        // Replaces the empty table created on the previous line with the query result.
        dt_grades = TelmeLio.DataAccess.RunSqlQuerywithDataTable(pQueryLine);


        // Each joined row is matched to its stored benchmark result, or seeded with one, and
        // appended to the output in query order.
        for (int j = 0; j < dt_grades.Rows.Count; j++)
        {
            long pStuRefNum = Convert.ToInt64(dt_grades.Rows[j]["StuRefNum"]);
            string pSubjectAreaID = dt_grades.Rows[j]["SubjectAreaID"].ToString();
            string pStandardID = dt_grades.Rows[j]["StandardID"].ToString();
            string pBenchmarkGroupID = dt_grades.Rows[j]["BenchmarkGroupID"].ToString();
            string pBenchmarkID = dt_grades.Rows[j]["BenchmarkID"].ToString();
            // AssessmentID stays a string and is spliced unquoted into the lookup and insert
            // statements, so it must be numeric text there.
            string pAssessmentID = dt_grades.Rows[j]["AssessmentID"].ToString();
            string pAssessmentName = dt_grades.Rows[j]["AssessmentName"].ToString();
            string pAssessmentDate = dt_grades.Rows[j]["AssessmentDate"].ToString();
            // Defaults returned for a row with no stored result: result 0, value 0, empty note and
            // both flags false.
            int pResultID = 0;
            double pResultValue = 0;
            string pScoreNote = "";
            bool pIsProficiencyTarget = false;
            bool pIsNotUsedInCalculation = false;

            //check to see if this row needs to be inserted
            string pSelectQuery = "";
            // Looks up the stored result for this student and assessment. The LEFT JOIN keeps a
            // result whose ResultID has no definition, such as a placeholder 0, and IFNULL turns
            // the missing value and flags into 0.
            if (pSchoolYearAsOfFall >= 2019)
            {
                pSelectQuery = "SELECT br.ResultID " +
                                ", br.StuRefNum " +
                                ", br.CourseNumber " +
                                ", br.SectionID " +
                                ", br.SubjectAreaID " +
                                ", br.StandardID " +
                                ", br.BenchmarkGroupID " +
                                ", br.BenchmarkID " +
                                ", br.AssessmentID " +
                                ", br.ScoreNote " +
                                ", r.ResultColor " +
                                ", IFNULL(r.Value, 0) AS ResultValue " +
                                ", IFNULL(r.IsNotUsedInCalculation, 0) AS IsNotUsedInCalculation " +
                                ", IFNULL(r.IsProficiencyTarget, 0) AS IsProficiencyTarget FROM " + pGBbenchmarkResultsTableName + " br " +
                                "LEFT JOIN " + pGBresultDefsTableName + " r ON br.CourseNumber = r.CourseNumber AND br.SectionID = r.SectionID AND br.GradeTermCode = r.GradeTermCode AND br.ResultID = r.ID ";

                pSelectQuery = pSelectQuery + "WHERE br.StuRefNum = " + pStuRefNum.ToString() + " " +
                                                "AND br.CourseNumber = " + course_number.ToString() + " " +
                                                "AND br.SectionID = " + course_section_id.ToString() + " " +
                                                "AND br.TeacherNumber = " + pTeacherNumber.ToString() + " " +
                                                "AND br.GradeTermCode = " + grade_term_code.ToString() + " " +
                                                "AND br.SubjectAreaID = '" + SubjectAreaID + "' " +
                                                "AND br.StandardID = '" + StandardID + "' " +
                                                "AND br.BenchmarkGroupID = '" + BenchmarkGroupID + "' " +
                                                "AND br.BenchmarkID = '" + BenchmarkID + "' " +
                                                "AND br.AssessmentID = " + pAssessmentID + ";";
            } else
            {
                // Pre-2019 lookup: neither table is filtered or joined by term, and value and
                // flags are constant 0 rather than read from the definition row.
                pSelectQuery = "SELECT br.ResultID " +
                                ", br.StuRefNum " +
                                ", br.CourseNumber " +
                                ", br.SectionID " +
                                ", br.SubjectAreaID " +
                                ", br.StandardID " +
                                ", br.BenchmarkGroupID " +
                                ", br.BenchmarkID " +
                                ", br.AssessmentID " +
                                ", br.ScoreNote " +
                                ", r.ResultColor " +
                                ", 0 AS ResultValue " +
                                ", 0 AS IsNotUsedInCalculation " +
                                ", 0 AS IsProficiencyTarget FROM " + pGBbenchmarkResultsTableName + " br " +
                                "LEFT JOIN " + pGBresultDefsTableName + " r ON br.CourseNumber = r.CourseNumber AND br.SectionID = r.SectionID AND br.ResultID = r.ID " +
                                "WHERE br.StuRefNum = " + pStuRefNum.ToString() + " " +
                                                "AND br.CourseNumber = " + course_number.ToString() + " " +
                                                "AND br.SectionID = " + course_section_id.ToString() + " " +
                                                "AND br.TeacherNumber = " + pTeacherNumber.ToString() + " " +
                                                "AND br.SubjectAreaID = '" + SubjectAreaID + "' " +
                                                "AND br.StandardID = '" + StandardID + "' " +
                                                "AND br.BenchmarkGroupID = '" + BenchmarkGroupID + "' " +
                                                "AND br.BenchmarkID = '" + BenchmarkID + "' " +
                                                "AND br.AssessmentID = " + pAssessmentID + ";";
            }
            System.Data.DataTable dt_result = TelmeLio.DataAccess.RunSqlQuerywithDataTable(pSelectQuery);
            // Only the first matching row is used if several exist.
            if (dt_result.Rows.Count > 0)
            {
                // Convert.ToInt32 on a DBNull ResultID would throw, so stored rows need one; the
                // value and flag columns are already null-free through IFNULL or constants.
                pResultID = Convert.ToInt32(dt_result.Rows[0]["ResultID"]);
                pResultValue = Convert.ToDouble(dt_result.Rows[0]["ResultValue"]);
                pScoreNote = dt_result.Rows[0]["ScoreNote"].ToString();
                pIsProficiencyTarget = Convert.ToBoolean(dt_result.Rows[0]["IsProficiencyTarget"]);
                pIsNotUsedInCalculation = Convert.ToBoolean(dt_result.Rows[0]["IsNotUsedInCalculation"]);
            } else
            {
                // Lets initialize this result if there isn't anything there yet
                string pUNIXTime = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");

                // Reads the teacher's name for the placeholder row. Rows[0] requires the teacher
                // table to hold this teacher number; otherwise an exception ends the whole call.
                string pTeacher = GalmeNia.Common_thread_safe.StringCleaner(Convert.ToString(TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT Teacher FROM " + pUNIXTime + " WHERE TeacherNumber = " + pTeacherNumber.ToString() + ";").Rows[0]["Teacher"].ToString()));
                string pInsertQuery = "";

                // The placeholder has ResultID 0, so the next call finds this row and returns
                // value 0 through the LEFT JOIN defaults instead of inserting again.
                if (pSchoolYearAsOfFall >= 2019)
                {
                    pInsertQuery = "INSERT INTO " + pGBbenchmarkResultsTableName + " (CourseNumber, SectionID, GradeTermCode, SubjectAreaID, StandardID, BenchmarkGroupID, BenchmarkID, AssessmentID, TeacherNumber, Teacher, StuRefNum, ResultID) " +
                                "VALUES (" + course_number.ToString() + ", "
                                        + course_section_id.ToString() + ", "
                                        + grade_term_code.ToString() + ", "
                                        + "'" + pSubjectAreaID + "', "
                                        + "'" + pStandardID + "', "
                                        + "'" + pBenchmarkGroupID + "', "
                                        + "'" + pBenchmarkID + "', "
                                        + pAssessmentID + ", "
                                        + pTeacherNumber.ToString() + ", "
                                        + "'" + pTeacher + "', "
                                        + pStuRefNum.ToString() + ", "
                                        + "0);";
                } else
                {
                    // The pre-2019 placeholder omits GradeTermCode, matching the term-less lookup
                    // above.
                    pInsertQuery = "INSERT INTO " + pGBbenchmarkResultsTableName + " (CourseNumber, SectionID, SubjectAreaID, StandardID, BenchmarkGroupID, BenchmarkID, AssessmentID, TeacherNumber, Teacher, StuRefNum, ResultID) " +
                                "VALUES (" + course_number.ToString() + ", "
                                        + course_section_id.ToString() + ", "
                                        + "'" + pSubjectAreaID + "', "
                                        + "'" + pStandardID + "', "
                                        + "'" + pBenchmarkGroupID + "', "
                                        + "'" + pBenchmarkID + "', "
                                        + pAssessmentID + ", "
                                        + pTeacherNumber.ToString() + ", "
                                        + "'" + pTeacher + "', "
                                        + pStuRefNum.ToString() + ", "
                                        + "0);";
                }
                // Stays empty unless the year is 2019 or later and this is assessment "1". The
                // comparison is on the string, so only the exact text 1 matches, and at most one
                // assessment-results row is seeded per student per path.
                string pInsertResultsQuery = "";
                if ((pSchoolYearAsOfFall >= 2019) && (pAssessmentID == "1"))
                {
                    pInsertResultsQuery = "INSERT INTO " + pGBassessmentResultsTableName + " (CourseNumber, SectionID, GradeTermCode, SubjectAreaID, StandardID, BenchmarkGroupID, BenchmarkID, StuRefNum, CalculatedResultID, IsLockedResult) " +
                                "VALUES ("  + course_number.ToString() + ", "
                                            + course_section_id.ToString() + ", "
                                            + grade_term_code.ToString() + ", "
                                            + "'" + pSubjectAreaID + "', "
                                            + "'" + pStandardID + "', "
                                            + "'" + pBenchmarkGroupID + "', "
                                            + "'" + pBenchmarkID + "', "
                                            + pStuRefNum.ToString() + ", "
                                            + "0, "
                                            + "0);";
                }

                // Both inserts go in one transaction call; when the second string is empty, only
                // the benchmark-result insert runs.
                TelmeLio.DataAccess.RunNonQueryTransaction(pInsertQuery + pInsertResultsQuery);
            }

            // add row to table
            System.Data.DataRow dr_new;

            // Course, section and term come from the method's parameters, while the identifiers,
            // name and dates come from the joined row.
            dr_new = dt_final_grades.NewRow();
            dr_new["StuRefNum"] = pStuRefNum;
            dr_new["ResultID"] = pResultID;
            dr_new["ResultValue"] = pResultValue;
            dr_new["IsProficiencyTarget"] = pIsProficiencyTarget;
            dr_new["IsNotUsedInCalculation"] = pIsNotUsedInCalculation;
            dr_new["CourseNumber"] = course_number;
            dr_new["SectionID"] = course_section_id;
            dr_new["GradeTermCode"] = grade_term_code;
            dr_new["SubjectAreaID"] = pSubjectAreaID;
            dr_new["StandardID"] = pStandardID;
            dr_new["BenchmarkGroupID"] = pBenchmarkGroupID;
            dr_new["BenchmarkID"] = pBenchmarkID;
            dr_new["AssessmentID"] = pAssessmentID;
            dr_new["AssessmentDate"] = pAssessmentDate;
            // Copied raw so the DateTime column keeps a sortable value while AssessmentDate holds
            // its string form.
            dr_new["AssessmentDateSort"] = dt_grades.Rows[j]["AssessmentDateSort"];
            dr_new["AssessmentName"] = pAssessmentName;
            dr_new["ScoreNote"] = pScoreNote;
            // This method always marks rows as not dropped.
            dr_new["DroppedAssessment"] = false;
            dt_final_grades.Rows.Add(dr_new);
        } // end of: for (int j = 0; j < dt_grades.Rows.Count; j++)

        return dt_final_grades;
    }

    /**********************************************************************
     * Function name: gv_main_student_OnRowDataBound
     * Parameters:: 
     *  SENDER: In the event of any GridView event
     * 
     *********************************************************************/
    protected void gv_main_student_OnRowDataBound(Object sender, GridViewRowEventArgs e)
    {
    }
    /**********************************************************************
     * Function name: gv_main_OnRowDataBound
     * Parameters:: 
     *  SENDER: In the event of any GridView event
     * 
     *********************************************************************/
    protected void gv_main_OnRowDataBound(Object sender, GridViewRowEventArgs e)
    {
        // Handles each bound row of gv_main. For every data row, each score_ column's dropdown
        // gets the section and benchmark context as HTML attributes, a click handler, and a
        // display text and background taken from its selected result definition.
        GridView pGridView = (GridView)sender;

        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            int pCurrentRowIndex = e.Row.RowIndex;
            // Context comes from hidden fields and filter dropdowns; a hidden field holding
            // non-numeric text makes Convert.ToInt32 throw during binding.
            int pCourseNumber = Convert.ToInt32(hdn_course_number.Value);
            int pCourseSectionID = Convert.ToInt32(hdn_course_section_id.Value);
            int pGradeTermCode = Convert.ToInt32(hdn_grade_term_code.Value);
            string pSubjectAreaID = ddl_subject_area.SelectedValue;
            string pStandardID = ddl_standard.SelectedValue;
            string pFormativeAssessmentID = ddl_FormativeAssessment.SelectedValue;
            string pBenchmarkGroupID = ddl_benchmark_group.SelectedValue;

            // Walks the DataTable the grid is bound to, so DataSource must still be that table
            // when rows bind; its column ordinals are the ones passed to the click handler.
            foreach (DataColumn col in ((DataTable)pGridView.DataSource).Columns)
            {
                string pColumnName = col.ColumnName;

                // Only columns whose names contain score_ carry a result dropdown; other columns
                // are left as bound.
                if (pColumnName.Contains("score_"))
                {
                    int pTitleLength = "score_".Length;
                    // The assessment ID is the text after the first Z. For a column named
                    // score_Z12, Z is at index 6, so parsing starts at 7 and yields 12. A name
                    // with no Z starts at 0, and the whole name then fails to parse.
                    int pIdposition = pColumnName.IndexOf("Z") + 1;
                    int pAssessmentID = Convert.ToInt32(pColumnName.Substring(pIdposition, pColumnName.Length - pIdposition));

                    // for color/results
                    string pControlWithColor = "txt_" + pColumnName;
                    // The item template must hold a DropDownList with ID txt_ plus the column
                    // name. The cast throws for another control type, and a missing control leaves
                    // pControl null, so the next line throws.
                    DropDownList pControl = (DropDownList)(e.Row.FindControl(pControlWithColor));
                    string pIndividualControlID = pControl.ClientID;
                    pControl.Attributes.Add("Style", "text-align:center;");
                    
                    // for letter grade
                    string pPercentageTextBoxID;
                    string pLetterGradeDropdownID;
                    string pLockedTextBoxID;
                    // assign the data attributes
                    //      remember: .NET does not pass parameters well...use data-attributes to pass information to client events

                    int pRowNum = (pCurrentRowIndex + 2);
                    if (pRowNum <= 9)
                    {
                        pPercentageTextBoxID = "ctl00_ContentPlaceHolder_main_gv_main_grade_ctl0" + pRowNum.ToString() + "_txt_percentage";
                        pLetterGradeDropdownID = "ctl00_ContentPlaceHolder_main_gv_main_grade_ctl0" + pRowNum.ToString() + "_ddl_score_grade";
                        pLockedTextBoxID = "ctl00_ContentPlaceHolder_main_gv_main_grade_ctl0" + pRowNum.ToString() + "_cb_grade_locked";
                    } else
                    {
                        pPercentageTextBoxID = "ctl00_ContentPlaceHolder_main_gv_main_grade_ctl" + pRowNum.ToString() + "_txt_percentage";
                        pLetterGradeDropdownID = "ctl00_ContentPlaceHolder_main_gv_main_grade_ctl" + pRowNum.ToString() + "_ddl_score_grade";
                        pLockedTextBoxID = "ctl00_ContentPlaceHolder_main_gv_main_grade_ctl" + pRowNum.ToString() + "_cb_grade_locked";
                    }

                    // insert  information about this cell that the javascript may need (if you want listen to an element when clicking another one - say a checkbox
                    pControl.Attributes.Add("CourseNumber", pCourseNumber.ToString());
                    // These attributes carry the cell's context to client script. The value from
                    // ddl_FormativeAssessment is sent under the name BenchmarkID, alongside the
                    // three grade-grid IDs built above.
                    pControl.Attributes.Add("SectionID", pCourseSectionID.ToString());
                    pControl.Attributes.Add("GradeTermCode", pGradeTermCode.ToString());
                    pControl.Attributes.Add("SubjectAreaID", pSubjectAreaID.ToString());
                    pControl.Attributes.Add("StandardID", pStandardID.ToString());
                    pControl.Attributes.Add("BenchmarkGroupID", pBenchmarkGroupID.ToString());
                    pControl.Attributes.Add("BenchmarkID", pFormativeAssessmentID.ToString());
                    pControl.Attributes.Add("AssessmentID", pAssessmentID.ToString());
                    pControl.Attributes.Add("percentageID", pPercentageTextBoxID);
                    pControl.Attributes.Add("letterGradeID", pLetterGradeDropdownID);
                    pControl.Attributes.Add("lockedGradeID", pLockedTextBoxID);

                    // lbl_sturefnum must exist in the row; its text becomes the StuRefNum
                    // attribute.
                    Label pStuRefNumLabel = (Label)(e.Row.FindControl("lbl_sturefnum"));
                    pControl.Attributes.Add("StuRefNum", pStuRefNumLabel.Text.ToString());

                    // pass the row as well, in a javascript usable way
                    int pColumnOrdinal = col.Ordinal;
                    // The click handler receives the row index, column ordinal and the dropdown's
                    // client ID. Returning its result lets the script's return value decide
                    // whether the default click goes ahead.
                    pControl.Attributes.Add("onclick", "return GetCellDataClicked(" + pCurrentRowIndex.ToString() + ", " + pColumnOrdinal.ToString() + ", '" + pIndividualControlID + "');");


                    // now attach the correct color based on the score result value/text
                    if (pControl.SelectedValue.Length > 0)
                    {
                        // Only a dropdown with a non-empty selected value gets text and color;
                        // otherwise it keeps its default look.
                        string pResultName = "";
                        string pValue = "";
                        string pResultColor = "";

                        string pResultID = pControl.SelectedValue;
                        // This runs one database query per scored cell, so a grid of 30 rows and 5
                        // score columns runs 150 lookups while binding.
                        System.Data.DataTable pResultsData = GetResultDefinitionData(pResultID);
                        // If no definition matches, name, value and color stay empty, giving empty
                        // text under mode 0 or 1 and a transparent background.
                        if (pResultsData.Rows.Count > 0)
                        {
                            pResultName = pResultsData.Rows[0]["Name"].ToString();
                            pValue = pResultsData.Rows[0]["Value"].ToString();
                            pResultColor = pResultsData.Rows[0]["ResultColor"].ToString();
                        }


                        // Session CBGResultDisplay picks the text: 0 shows the numeric value, 1
                        // the result name, and 2 nothing. A missing session value converts to 0,
                        // and any other number leaves the text unchanged. On a list control Text
                        // is tied to the selected value, so each case sets SelectedValue back to
                        // the result ID afterwards.
                        switch (Convert.ToInt32(Session["CBGResultDisplay"]))
                        {
                            case 0:
                                pControl.Text = pValue;
                                pControl.SelectedValue = pResultID;
                                break;
                            case 1:
                                pControl.Text = pResultName;
                                pControl.SelectedValue = pResultID;
                                break;
                            case 2:
                                pControl.Text = "";
                                pControl.SelectedValue = pResultID;
                                break;
                        }

                        // An empty color string falls back to transparent. Otherwise FromHtml
                        // parses it, so the stored color must be an HTML color string such as
                        // #FF0000 or a named color.
                        if (pResultColor == "")
                        {
                            pControl.BackColor = Color.Transparent;
                        } else
                        {
                            pControl.BackColor = System.Drawing.ColorTranslator.FromHtml(pResultColor);
                        }
                    }
                }
            } // next col
        }
    }

    /// <summary>
    /// Returns the background color for a result ID within the current section, and from 2019 also
    /// the current term, or transparent when no definition row matches. result_id is round-tripped
    /// through Convert.ToInt32, so non-integer text throws FormatException before the query is
    /// built.
    /// </summary>
    private Color SetScoreTextBoxColor(string result_id)
    {
        string pGradeResultDefsTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_resultdefs");
        string pCourseNumber = Convert.ToInt32(hdn_course_number.Value).ToString();
        string pCourseSectionID = Convert.ToInt32(hdn_course_section_id.Value).ToString();
        string pGradeTermCode = Convert.ToInt32(hdn_grade_term_code.Value).ToString();
        result_id = Convert.ToInt32(result_id).ToString();
        int pSchoolYearAsOfFall = Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall + 2000;
        string pQueryLine = "";

        // From 2019 the definition is also keyed by term; older years ignore the term and return a
        // blank Name and a Value of 0.
        if (pSchoolYearAsOfFall >= 2019)
        {
            pQueryLine = "SELECT ID , ResultColor , Name , Value FROM " + pGradeResultDefsTableName +
                " WHERE CourseNumber = " + pCourseNumber + " AND SectionID = " + pCourseSectionID +
                " AND GradeTermCode = " + pGradeTermCode + " AND ID = " + result_id + " ORDER BY ID;";
        } else
        {
            pQueryLine = "SELECT ID , ResultColor , '' AS Name , 0 AS Value FROM " + pGradeResultDefsTableName +
                " WHERE CourseNumber = " + pCourseNumber + " AND SectionID = " + pCourseSectionID +
                " AND ID = " + result_id + " ORDER BY ID;";
        }

        // now we need to define the current text color
        System.Data.DataTable pResultDefs = TelmeLio.DataAccess.RunSqlQuerywithDataTable(pQueryLine);

        if (pResultDefs.Rows.Count > 0)
        {
            return System.Drawing.ColorTranslator.FromHtml(pResultDefs.Rows[0]["ResultColor"].ToString());
        }

        return Color.Transparent;
    }

    /// <summary>
    /// Runs the same lookup as SetScoreTextBoxColor but returns the raw table with ID, ResultColor,
    /// Name and Value. gv_main_OnRowDataBound reads all three display fields from this one query,
    /// and the table is empty when no definition matches.
    /// </summary>
    protected System.Data.DataTable GetResultDefinitionData(string result_id)
    {
        string pGradeResultDefsTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_resultdefs");
        string pCourseNumber = Convert.ToInt32(hdn_course_number.Value).ToString();
        string pCourseSectionID = Convert.ToInt32(hdn_course_section_id.Value).ToString();
        string pGradeTermCode = Convert.ToInt32(hdn_grade_term_code.Value).ToString();
        // Non-integer text throws here. The row-binding caller only passes a non-empty selected
        // value, so an empty selection never reaches this conversion from there.
        result_id = Convert.ToInt32(result_id).ToString();
        int pSchoolYearAsOfFall = Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall + 2000;
        string pQueryLine = "";

        if (pSchoolYearAsOfFall >= 2019)
        {
            pQueryLine = "SELECT ID , ResultColor , Name , Value FROM " + pGradeResultDefsTableName +
                " WHERE CourseNumber = " + pCourseNumber + " AND SectionID = " + pCourseSectionID +
                " AND GradeTermCode = " + pGradeTermCode + " AND ID = " + result_id + " ORDER BY ID;";
        } else
        {
            pQueryLine = "SELECT ID , ResultColor , '' AS Name , 0 AS Value FROM " + pGradeResultDefsTableName +
                " WHERE CourseNumber = " + pCourseNumber + " AND SectionID = " + pCourseSectionID +
                " AND ID = " + result_id + " ORDER BY ID;";
        }

        return TelmeLio.DataAccess.RunSqlQuerywithDataTable(pQueryLine);
    }

    /// <summary>
    /// Loads every result definition for the current course section, and from 2019 for the current
    /// term, into Session under Competency_resultdefs, replacing any earlier set.
    /// </summary>
    protected void LoadResultDefs()
    {
        string pGBResultDefsTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_resultdefs");
        string pGradeResultDefsTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_ResultDefs");
        string pCourseNumber = Convert.ToInt32(hdn_course_number.Value).ToString();
        string pCourseSectionID = Convert.ToInt32(hdn_course_section_id.Value).ToString();
        string pGradeTermCode = Convert.ToInt32(hdn_grade_term_code.Value).ToString();
        string pQueryLine = "";

        // Reads pSchoolYearAsOfFall from the class rather than computing it locally from the
        // license as the other methods here do.
        if (pSchoolYearAsOfFall >= 2019)
        {
            // Value is shown with one decimal, and left blank for definitions excluded from
            // calculation. ValueSort keeps the raw number so the ordering stays numeric, so 10
            // sorts above 9.5 rather than comparing text. The highest value comes first.
            pQueryLine = "SELECT ID , Name , ResultColor , Value AS ValueSort , (CASE WHEN IsNotUsedInCalculation = 1 THEN '' ELSE FORMAT(Value, 1) END) AS Value , IsProficiencyTarget FROM " + pGBResultDefsTableName +
                                " WHERE CourseNumber = " + pCourseNumber + " AND SectionID = " + pCourseSectionID + " AND GradeTermCode = " + pGradeTermCode + " ORDER BY ValueSort DESC, Value DESC;";
        } else
        {
            // Older years return Value 0 and no proficiency target, have no ValueSort column, and
            // are ordered by ID.
            pQueryLine = "SELECT ID , Name , ResultColor , 0 AS Value , 0 AS IsProficiencyTarget FROM " + pGBResultDefsTableName +
                                " WHERE CourseNumber = " + pCourseNumber + " AND SectionID = " + pCourseSectionID + " ORDER BY ID;";
        }

        System.Data.DataTable pResultDefs = TelmeLio.DataAccess.RunSqlQuerywithDataTable(pQueryLine);
        Session["Competency_resultdefs"] = pResultDefs;
    }

    /// <summary>
    /// Reacts to a new formative-assessment choice in this order: LoadAssessments, then
    /// SaveLetterGrades, then DisableControls. DisableControls runs only for a non-zero
    /// OfficeUserID, and a missing session value converts to 0, which skips it.
    /// </summary>
    protected void ddl_FormativeAssessment_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadAssessments();

        SaveLetterGrades();

        if (Convert.ToInt32(Session["OfficeUserID"]) != 0)
        {
            DisableControls();
        }
    }

    // ----- all ajax processes for competency-based grading assessments
    [System.Web.Services.WebMethod(EnableSession = true)]
    public static List<SaveAssessmentResult> FetchSaveAssessmentResult(int CourseNumber, int SectionID, int GradeTermCode, string SubjectAreaID, string StandardID, string BenchmarkGroupID, string BenchmarkID, string AssessmentID, long StuRefNum, int result_id)
    {
        // Page method reachable from client script with session access. It forwards every argument
        // to a new SaveAssessmentResult and returns that list unchanged.
        SaveAssessmentResult pSAssessmentResult = new SaveAssessmentResult();
        return pSAssessmentResult.FetchSaveAssessmentResult(CourseNumber, SectionID, GradeTermCode, SubjectAreaID, StandardID, BenchmarkGroupID, BenchmarkID, AssessmentID, StuRefNum, result_id); 
    }

    [System.Web.Services.WebMethod(EnableSession = true)]
    public static void SaveAssessmentNotes(string CourseNumber, string SectionID, string GradeTermCode, string SubjectAreaID, 
                string StandardID, string BenchmarkID, string BenchmarkGroupID, string AssessmentID, string theScoreNote)
    {
        // Saves or clears one score note for an assessment and answers with a JSON body written
        // straight to the response instead of a return value.
        string pGBBenchmarkResultsTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_benchmarkresults");
        string pGradeStandardResultsTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_StandardResults");
        string pTeachersTableName = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");

        // Text identifiers go through StringCleaner because each is placed inside single quotes in
        // the SQL below.
        string pBenchmarkID = GalmeNia.Common_thread_safe.StringCleaner(BenchmarkID);
        string pBenchmarkGroupID = GalmeNia.Common_thread_safe.StringCleaner(BenchmarkGroupID);
        string pSubjectAreaID = GalmeNia.Common_thread_safe.StringCleaner(SubjectAreaID);
        string pStandardID = GalmeNia.Common_thread_safe.StringCleaner(StandardID);
        string pAssessmentID = GalmeNia.Common_thread_safe.StringCleaner(AssessmentID);

        // The note arrives URL-encoded. A blank or whitespace-only note becomes the SQL keyword
        // NULL so the column is cleared, and any other note is cleaned and wrapped in quotes, so
        // theScoreNote is always ready to splice in as a SQL literal.
        theScoreNote = HttpUtility.UrlDecode(theScoreNote);
        if (theScoreNote.Trim() == "")
        {
            theScoreNote = "NULL";
        } else
        {
            theScoreNote = GalmeNia.Common_thread_safe.StringCleaner(theScoreNote);
            theScoreNote = "'" + theScoreNote + "'"; // pack this as a string
        }

        ReturnSavedStandBench pReturn = new ReturnSavedStandBench();

        int pCourseNumber = Convert.ToInt32(CourseNumber);
        int pSectionID = Convert.ToInt32(SectionID);
        // A term that is missing or not an integer falls back to 0 through TryParse, while a bad
        // course or section number throws.
        int pGradeTermCode = 0;
        int.TryParse(GradeTermCode, out pGradeTermCode);
        int pTeacherNumber = AldaTor.Gradebook.GetCourseSectionTeacherNumber(pCourseNumber, pSectionID);

        // get teacher name
        DataTable dt_changed = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT Teacher FROM " + pTeachersTableName + " WHERE TeacherNumber = " + pTeacherNumber.ToString() + ";");
        // Rows[0] requires the teacher number to exist in the teachers table; the name is written
        // only when a new row is inserted.
        string pTeacher = GalmeNia.Common_thread_safe.StringCleaner(Convert.ToString(dt_changed.Rows[0]["Teacher"].ToString()));

        string pQuery = "";
        string pInsert = "";

        // Can't save text if it isn't an existing assessment for the student
        string pCheckAssessmentNoteExists = "SELECT * FROM " + pGBBenchmarkResultsTableName + " WHERE "
            + "CourseNumber = " + pCourseNumber.ToString() + " AND SectionID = " + pSectionID.ToString() + " AND TeacherNumber = " + pTeacherNumber.ToString() + " AND GradeTermCode = " + pGradeTermCode.ToString() + " "
            + "AND SubjectAreaID = '" + pSubjectAreaID + "' AND BenchmarkGroupID = '" + pBenchmarkGroupID + "' AND BenchmarkID = '" + pBenchmarkID + "' AND AssessmentID = '" + pAssessmentID + "';";

        // Chooses between updating an existing benchmark-result row and inserting a new one. In
        // all three statements AssessmentID is compared or written as quoted text.
        DataTable pAssessmentNoteExists = TelmeLio.DataAccess.RunSqlQuerywithDataTable(pCheckAssessmentNoteExists);
        if (pAssessmentNoteExists.Rows.Count > 0)
        {
            // ScoreNote receives either NULL or the quoted note prepared above.
            pQuery = pQuery + "UPDATE " + pGBBenchmarkResultsTableName + " SET ScoreNote = " + theScoreNote + " WHERE "
                + "CourseNumber = " + pCourseNumber.ToString() + " AND SectionID = " + pSectionID.ToString() + " AND TeacherNumber = " + pTeacherNumber.ToString() 
                + " AND GradeTermCode = " + pGradeTermCode.ToString()
                + " AND SubjectAreaID = '" + pSubjectAreaID + "' AND StandardID = '" + pStandardID + "' AND BenchmarkGroupID = '" + pBenchmarkGroupID 
                + "' AND BenchmarkID = '" + pBenchmarkID + "' AND AssessmentID = '" + pAssessmentID + "' ;";
                

        } else
        {
            // Inserts the path, teacher number, teacher name and note as a fresh benchmark-result
            // row.
            pInsert = pInsert + "INSERT INTO " + pGBBenchmarkResultsTableName + " "
                + "(CourseNumber, " 
                + "SectionID, "
                + "GradeTermCode, "
                + "SubjectAreaID, "
                + "StandardID, "
                + "BenchmarkGroupID, "
                + "BenchmarkID, "
                + "AssessmentID, "
                + "TeacherNumber, "
                + "Teacher, "
                + "ScoreNote) "
                + "VALUES ("
                + pCourseNumber.ToString() + ", " 
                + pSectionID.ToString() + ","
                + pGradeTermCode.ToString() + ","
                + "'" + pSubjectAreaID + "', " 
                + "'" + pStandardID + "', "
                + "'" + pBenchmarkGroupID + "', "
                + "'" + pBenchmarkID + "', "
                + "'" + pAssessmentID + "', "
                + pTeacherNumber.ToString() + ", " 
                + "'" + pTeacher + "', " 
                + theScoreNote + ");";
        }

        int pResult = 0;

        // The branch above always fills one of the two strings, so the transaction call runs
        // exactly once.
        if (pQuery != "" || pInsert != "")
        {
            pResult = TelmeLio.DataAccess.RunNonQueryTransaction(pQuery + pInsert);
        }

        // A positive return from the transaction call counts as success. Otherwise the reply
        // carries color 0, message Error and an empty StuRefNum.
        if (pResult > 0)
        {
            pReturn.message = "OK";
        } else
        {
            pReturn.color = "0";
            pReturn.message = "Error";
            pReturn.StuRefNum = "";
        }

        // The reply is serialized with indentation and written directly. Clear drops earlier
        // output, SuppressContent stops any further output after Flush, and CompleteRequest skips
        // the remaining pipeline so nothing else is appended to the JSON.
        string pJSONResult = Newtonsoft.Json.JsonConvert.SerializeObject(pReturn, Newtonsoft.Json.Formatting.Indented);
        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write(pJSONResult);
        HttpContext.Current.Response.Flush();
        HttpContext.Current.Response.SuppressContent = true;
        HttpContext.Current.ApplicationInstance.CompleteRequest();
    }

    // ----- end all ajax processes
}
