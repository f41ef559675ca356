/*
 * Handles a gradebook page's assessment report and its helper actions. img_CBG_report_OnClick runs
 * four queries for one student and one assessment (student, standards, benchmarks, per-assessment
 * details). It colours and labels the rows from the course's result definitions and links the
 * tables in a DataSet through named relations. The nested repeater handlers then walk those
 * relations to render student → standard → benchmark → result. The rest of the class toggles
 * password masking and the one-assignment view, fills the assignment drop-down and last-publish
 * label, and runs discipline and office-comment checks that read page fields such as
 * discipline_access and set referralID.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI; 
using System.Web.UI.WebControls;
using System.Data;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Web.Configuration;
using Telerik.Web.UI;
using ZENRETIXFileFolder;

public partial class Scores_assignment_scores : System.Web.UI.Page
{
    /// <summary>
    /// Builds and shows the competency report for one student on one assessment. Every query is
    /// narrowed by the course, section and term hidden fields and the section's teacher number.
    /// Tables are added in a fixed order because the relations below address them by index.
    /// </summary>
    protected void img_CBG_report_OnClick(Object sender, EventArgs e)
    {
        // CommandArgument holds "StuRefNum@AssessmentID". For "12345@67", iXPosition is 5 and
        // iYPosition is 6, giving StuRefNum 12345 and AssessmentID Substring(6, 2) = 67. Without
        // an "@", IndexOf returns -1 and Substring(0, -1) throws ArgumentOutOfRangeException.
        string args = ((LinkButton)sender).CommandArgument;
        int argsLength = args.Length;
        int iXPosition = args.IndexOf("@");
        int iYPosition = iXPosition + 1;
        long StuRefNum = Convert.ToInt64(args.Substring(0, iXPosition));
        int AssessmentID = Convert.ToInt32(args.Substring(iYPosition, argsLength - iYPosition));
        // Each table name is resolved per school year, and most also per building, so every query
        // in this method reads that year's and building's tables.
        string table_competency_standards = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_standards");
        string table_competency_benchmarks = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_benchmarks");
        string table_competency_benchmarks_results = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_benchmarkresults");
        string table_competency_results_defs = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_resultdefs");
        string table_students = SqlTableDefinitions.GetAYearTablename("Students");        
        string table_competency_assessments = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_assessments");
        string table_competency_assessments_results = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_assessmentresults");
        string table_teachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");

        int course_number = Convert.ToInt32(hdn_course_number.Value);
        int course_section_id = Convert.ToInt32(hdn_course_section_id.Value);
        int grade_term_code = Convert.ToInt32(hdn_grade_term_code.Value);
        // The teacher number comes from the course section, not from the signed-in user, so
        // results are those recorded under the section's teacher.
        int teacher_number = AldaTor.Gradebook.GetCourseSectionTeacherNumber(course_number, course_section_id);
      
        //get students - note: filtering on results with specified assessment ID, which will be only for students included in the assessment
        DataTable dt_students = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
        "SELECT DISTINCT " +
        "s.StuRefNum " +
        ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName " +
        ", t.Teacher AS Advisor " +
        ", tt.Teacher AS TeacherName " +
        "FROM " + table_competency_benchmarks_results + " br " +
        "JOIN " + table_students + " s ON s.StuRefNum = br.StuRefNum " +
        "LEFT JOIN " + table_teachers + " t ON s.HomeRoom = t.TeacherNumber " +
        "JOIN " + table_teachers + " tt ON br.TeacherNumber = tt.TeacherNumber " +
        "WHERE " +
        "br.CourseNumber = " + course_number.ToString() + " " +
        "AND br.SectionID = " + course_section_id.ToString() + " " +
        "AND br.GradeTermCode = " + grade_term_code.ToString() + " " +
        "AND br.TeacherNumber = " + teacher_number.ToString() + " " +
        "AND s.StuRefNum = " + StuRefNum.ToString() + " " +
        "ORDER BY StudentName;");

        //get competency standards tied to assessment - note: filtering to only show student records that have assessment results
        //because the ones that don't are benchmarks that are in the course but are not in the assessment, should not show for this student
        DataTable dt_standards = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
        "SELECT DISTINCT " +
        "br.StuRefNum " +
        ", br.SubjectAreaID " +
        ", br.StandardID " +
        ", s.Name AS StandardName " +
        "FROM " + table_competency_benchmarks_results + " br " +
        "JOIN " + table_competency_benchmarks + " b ON br.CourseNumber = b.CourseNumber AND br.SectionID = b.SectionID AND br.GradeTermCode = b.GradeTermCode AND br.SubjectAreaID = b.SubjectAreaID AND br.StandardID = b.StandardID AND br.BenchmarkID = b.ID " +
        "JOIN " + table_competency_standards + " s ON b.CourseNumber = s.CourseNumber AND b.SectionID = s.SectionID AND b.GradeTermCode = s.GradeTermCode AND b.SubjectAreaID = s.SubjectAreaID AND b.StandardID = s.ID " +
        "WHERE " +
        "br.CourseNumber = " + course_number.ToString() + " " +
        "AND br.SectionID = " + course_section_id.ToString() + " " +
        "AND br.GradeTermCode = " + grade_term_code.ToString() + " " +
        "AND br.TeacherNumber = " + teacher_number.ToString() + " " +
        "AND br.StuRefNum  = " + StuRefNum.ToString() + " " +
        "AND b.AssignmentID  = " + AssessmentID.ToString() + ";");

        //get student benchmarks and their calculated results (don't filter results for assessments, because this is the summary for the students' standards) - note: filtering to only show student records that have assessment results
        //because the ones that don't are benchmarks that are in the course but are not in the assessment, should not show for this student
        DataTable dt_benchmarks = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
        "SELECT DISTINCT " +
        "br.StuRefNum " +
        ", br.SubjectAreaID " +
        ", br.StandardID " +
        ", br.BenchmarkID " +
        ", b.Name AS BenchmarkName " +
        ", b.AssessmentCalculationType " +
        ", CONCAT((CASE WHEN b.AssessmentCalculationType = 0 THEN 'None' WHEN b.AssessmentCalculationType = 1 THEN 'Assignment Score'  WHEN b.AssessmentCalculationType = 2 THEN 'Benchmark Result' END), ' - ',  (CASE WHEN b.CalculateOption = 1 AND b.AssessmentCalculationType > 0 THEN CONCAT('High Scores (', b.HighScoresToUse, ')') WHEN b.CalculateOption = 2 AND b.AssessmentCalculationType > 0 THEN CONCAT('Most Recent Scores (', b.RecentScores, ')') WHEN b.CalculateOption = 3 AND b.AssessmentCalculationType > 0 THEN CONCAT('Decaying Average (', b.DecayingAverage, '%)') WHEN b.CalculateOption = 4 AND b.AssessmentCalculationType > 0 THEN CONCAT('Proficiency Target (', b.ProficiencyTargetNumber, ')') ELSE CONCAT('') END)) AS AssessmentCalculation " +
        ", IFNULL(ar.CalculatedResultID, 0) AS CalculatedResultID " +
        ", '' AS CalculatedResultName " +
        ", '' AS CalculatedResultColor " +
        ", '' AS CalculatedResultNameDescription " +
        "FROM " + table_competency_benchmarks_results + " br " +
        "JOIN " + table_competency_benchmarks + " b ON br.CourseNumber = b.CourseNumber AND br.SectionID = b.SectionID AND br.GradeTermCode = b.GradeTermCode AND br.SubjectAreaID = b.SubjectAreaID AND br.StandardID = b.StandardID AND br.BenchmarkID = b.ID " +
        "LEFT JOIN " + table_competency_assessments_results + " ar ON ar.CourseNumber = br.CourseNumber AND ar.SectionID = br.SectionID AND ar.GradeTermCode = br.GradeTermCode AND ar.SubjectAreaID = br.SubjectAreaID AND ar.StandardID = br.StandardID AND ar.BenchmarkID = br.BenchmarkID AND ar.StuRefNum = br.StuRefNum " +
        "WHERE " +
        "br.CourseNumber = " + course_number.ToString() + " " +
        "AND br.SectionID = " + course_section_id.ToString() + " " +
        "AND br.GradeTermCode = " + grade_term_code.ToString() + " " +
        "AND br.TeacherNumber = " + teacher_number.ToString() + " " +
        "AND br.StuRefNum  = " + StuRefNum.ToString() + " " +
        "AND b.AssignmentID  = " + AssessmentID.ToString() + ";");

        // Returns one row per assessment result for the student's benchmarks in this assessment.
        // These become the innermost level of the report. ScoreNote is prefixed with "*" for
        // display, and ResultID is resolved against the result definitions further down.
        DataTable dt_details = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
        "SELECT DISTINCT " +
          "br.StuRefNum " +
          ", br.SubjectAreaID " +
          ", br.StandardID " +
          ", br.BenchmarkGroupID " +
          ", br.BenchmarkID " +
          ", br.AssessmentID " +
          ", br.ResultID " +
          ", CONCAT('*', br.ScoreNote) AS ScoreNote " +
          ", ass.Name AS AssessmentName " +
          ", ass.AssessmentDesc " +
          ", DATE_FORMAT(ass.AssessmentDate, '%m/%d/%Y') AS AssessmentDate " +
          "FROM " + table_competency_benchmarks_results + " br " +
          "JOIN " + table_competency_benchmarks + " b ON br.CourseNumber = b.CourseNumber AND br.SectionID = b.SectionID AND br.GradeTermCode = b.GradeTermCode AND br.SubjectAreaID = b.SubjectAreaID AND br.StandardID = b.StandardID AND br.BenchmarkID = b.ID " +
          "JOIN " + table_competency_assessments + " ass ON br.CourseNumber = ass.CourseNumber AND br.SectionID = ass.SectionID AND br.SubjectAreaID = ass.SubjectAreaID AND br.StandardID = ass.StandardID AND br.BenchmarkID = ass.BenchmarkID AND br.AssessmentID = ass.AssessmentID " +
          "WHERE " +
          "br.CourseNumber = " + course_number.ToString() + " " +
          "AND br.SectionID = " + course_section_id.ToString() + " " +
          "AND br.GradeTermCode = " + grade_term_code.ToString() + " " +
          "AND br.TeacherNumber = " + teacher_number.ToString() + " " +
          "AND br.StuRefNum  = " + StuRefNum.ToString() + " " +
          "AND b.AssignmentID  = " + AssessmentID.ToString() + ";");
        
        //BUILDING DATA STRUCTURE

        //get results for all results
        string str_sql = "SELECT CourseNumber , SectionID , GradeTermCode , SubjectAreaID , ID , Name , Description , Cutoff , ResultColor , Value " +
                         ", (CASE WHEN IsNotUsedInCalculation = 1 THEN '' ELSE FORMAT(Value, 1) END) AS ValueDisplay " +
                         ", IsProficiencyTarget , (CASE WHEN IsProficiencyTarget = 1 THEN 'Yes' ELSE 'No' END) AS IsProficiencyTargetDisplay " +
                         ", IsNotUsedInCalculation , (CASE WHEN IsNotUsedInCalculation = 1 THEN 'Yes' ELSE 'No' END) AS IsNotUsedInCalculationDisplay ";
        // The session setting picks what ResultNameDescription holds: the formatted value, the
        // definition name or an empty string. A setting that matches none of the three cases
        // leaves that column out of the query.
        int result_display = Convert.ToInt32(Session["CBGResultDisplay"]);
        switch (result_display)
        {
            case (int)MethodsAndLabels.ResultDisplay.Value:
                str_sql = str_sql + ", (CASE WHEN IsNotUsedInCalculation = 1 THEN '' ELSE FORMAT(Value, 1) END) AS ResultNameDescription ";
                break;
            case (int)MethodsAndLabels.ResultDisplay.Name:
                str_sql = str_sql + ", Name AS ResultNameDescription ";
                break;
            case (int)MethodsAndLabels.ResultDisplay.NameValue:
                str_sql = str_sql + ", '' AS ResultNameDescription ";
                break;
        }
        // Definitions are sorted highest Value first. The legend built in
        // rpt_students_FA_ItemDataBound runs the same query and shows this order.
        str_sql = str_sql + "FROM " + table_competency_results_defs + " WHERE " +
            "CourseNumber = " + course_number.ToString() + " " +
            "AND SectionID = " + course_section_id.ToString() + " " +
            "AND GradeTermCode = " + grade_term_code.ToString() + " " +
            "ORDER BY Value DESC, ValueDisplay DESC;";
        // dt_results is only a lookup table here: the loops below search it in memory by ID
        // instead of querying once per row.
        DataTable dt_results = TelmeLio.DataAccess.RunSqlQuerywithDataTable(str_sql);

        //add results name, cutoff, and color to details
        DataColumn colColor;
        colColor = new DataColumn();
        colColor = new DataColumn();
        // Four string columns are added to dt_details so that the result lookup below has
        // somewhere to write. They start as DBNull for every row.
        colColor.DataType = System.Type.GetType("System.String");
        colColor.ColumnName = "ResultName";
        dt_details.Columns.Add(colColor);
        
        colColor = new DataColumn();
        colColor.DataType = System.Type.GetType("System.String");
        colColor.ColumnName = "ResultCutoff";
        dt_details.Columns.Add(colColor);
        
        colColor = new DataColumn();
        colColor.DataType = System.Type.GetType("System.String");
        colColor.ColumnName = "ResultColor";
        dt_details.Columns.Add(colColor);
             
        colColor = new DataColumn();
        colColor.DataType = System.Type.GetType("System.String");
        colColor.ColumnName = "ResultNameDescription";
        dt_details.Columns.Add(colColor);

        // For each detail row with a positive ResultID, the first matching definition supplies the
        // display text chosen by the session setting. A ResultID of 0 or less is coloured white
        // ("#FFFFFF"). When no definition matches, the added columns stay DBNull. Convert.ToInt16
        // throws OverflowException for IDs above 32767.
        for (int row = 0; row < dt_details.Rows.Count; row++)
        {
            short result_id = Convert.ToInt16(dt_details.Rows[row]["ResultID"]);
            if (result_id > 0)
            {
                DataRow[] drow;
                // The ID is compared as a quoted literal, which DataTable expressions convert to
                // the column's type. The course, section and term terms repeat the SQL filter, so
                // every row already meets them.
                drow = dt_results.Select("CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + " AND GradeTermCode = " + grade_term_code.ToString() + " AND ID = '" + result_id.ToString() + "'");
                if (drow.Length > 0)
                {
                    dt_details.Rows[row]["ResultName"] = drow[0]["ResultColor"].ToString();
                    // The setting is re-read from session on each row, but it does not change
                    // during the loop, so every row uses the same display mode.
                    result_display = Convert.ToInt32(Session["CBGResultDisplay"]);
                    switch (result_display)
                    {
                        case (int)MethodsAndLabels.ResultDisplay.Value:
                            dt_details.Rows[row]["ResultNameDescription"] = drow[0]["ValueDisplay"].ToString();
                            break;
                        case (int)MethodsAndLabels.ResultDisplay.Name:
                            dt_details.Rows[row]["ResultNameDescription"] = drow[0]["Name"].ToString();
                            break;
                        case (int)MethodsAndLabels.ResultDisplay.NameValue:
                            dt_details.Rows[row]["ResultNameDescription"] = "";
                            break;
                    }
                }               
            }
            else
                dt_details.Rows[row]["ResultName"] = "#FFFFFF";
        }

        //add calculated results name, cutoff, and color to student benchmarks (summary level calculations)
        for (int row1 = 0; row1 < dt_benchmarks.Rows.Count; row1++)
        {
            short result_id = Convert.ToInt16(dt_benchmarks.Rows[row1]["CalculatedResultID"]);
            if (result_id > 0)
            {
                DataRow[] drow;
                drow = dt_results.Select("CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + " AND GradeTermCode = " + grade_term_code.ToString() + " AND ID = '" + result_id.ToString() + "'");
                if (drow.Length > 0)
                {
                    dt_benchmarks.Rows[row1]["CalculatedResultName"] = drow[0]["ResultColor"].ToString();
                    result_display = Convert.ToInt32(Session["CBGResultDisplay"]);
                    switch (result_display)
                    {
                        case (int)MethodsAndLabels.ResultDisplay.Value:
                            dt_benchmarks.Rows[row1]["CalculatedResultNameDescription"] = drow[0]["ValueDisplay"].ToString();
                            break;
                        case (int)MethodsAndLabels.ResultDisplay.Name:
                            dt_benchmarks.Rows[row1]["CalculatedResultNameDescription"] = drow[0]["Name"].ToString();
                            break;
                        case (int)MethodsAndLabels.ResultDisplay.NameValue:
                            dt_benchmarks.Rows[row1]["CalculatedResultNameDescription"] = "";
                            break;
                    }
                }
            }
            else
                dt_benchmarks.Rows[row1]["CalculatedResultName"] = "#FFFFFF";
        }

        // Tables enter at indexes 0 to 3 (students, standards, benchmarks, details). The relations
        // below depend on this order.
        DataSet ds = new DataSet();

        ds.Tables.Add(dt_students);
        ds.Tables.Add(dt_standards);
        ds.Tables.Add(dt_benchmarks);
        ds.Tables.Add(dt_details);

        // DataRelation also creates a unique constraint on the parent columns and a foreign key on
        // the child columns. Adding it throws if a parent key repeats or a child row has no
        // parent. The student query must therefore return one row per StuRefNum.
        DataRelation relStudentStandard = new DataRelation("StudentsStandards", ds.Tables[0].Columns["StuRefNum"], ds.Tables[1].Columns["StuRefNum"]);
        ds.Relations.Add(relStudentStandard);

        // Standards link to benchmarks on student, subject area and standard.
        // rpt_standards_FA_ItemDataBound reads the relation by the name "StandardsBenchmarks".
        DataColumn[] StandardCols = { ds.Tables[1].Columns["StuRefNum"], ds.Tables[1].Columns["SubjectAreaID"], ds.Tables[1].Columns["StandardID"] };
        DataColumn[] BenchmarkCols = { ds.Tables[2].Columns["StuRefNum"], ds.Tables[2].Columns["SubjectAreaID"], ds.Tables[2].Columns["StandardID"] };
        DataRelation relStandardBenchmark = new DataRelation("StandardsBenchmarks", StandardCols, BenchmarkCols);
        ds.Relations.Add(relStandardBenchmark);

        // Benchmarks link to detail rows on the full four-column key, so each benchmark row must
        // be unique on those columns. rpt_benchmarks_FA_ItemDataBound reads this relation as
        // "BenchmarksResults".
        DataColumn[] BenchmarkCols1 = { ds.Tables[2].Columns["StuRefNum"], ds.Tables[2].Columns["SubjectAreaID"], ds.Tables[2].Columns["StandardID"], ds.Tables[2].Columns["BenchmarkID"] };
        DataColumn[] BenchmarkCols2 = { ds.Tables[3].Columns["StuRefNum"], ds.Tables[3].Columns["SubjectAreaID"], ds.Tables[3].Columns["StandardID"], ds.Tables[3].Columns["BenchmarkID"] };
        DataRelation relBenchmarkResult = new DataRelation("BenchmarksResults", BenchmarkCols1, BenchmarkCols2);
        ds.Relations.Add(relBenchmarkResult);

        // Binding the student view raises ItemDataBound per student. That event starts the nested
        // binding through the relations above, so the DataSet must be complete before this call.
        rpt_students.DataSource = ds.Tables[0].DefaultView;
        rpt_students.DataBind();
        // Refreshes only the update panel holding the report, then registers a script that opens
        // the report dialog on the client after the response loads.
        update_panel_student_assessment.Update();

        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "AssessmentReport", "<script language='javascript'>Show_AssessmentReport_DBox();</script>", false);
    }

    //bound to repeater to show all students
    protected void rpt_students_FA_ItemDataBound(object sender, RepeaterItemEventArgs e)
    { 
        // Fills one student block of the report. Header, footer and separator items are skipped
        // because they have no DataItem row to read.
        string course_title = ddl_courses.SelectedItem.Text;
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {  
            Label lbl_title = (Label)e.Item.FindControl("lbl_title");
            Label lbl_school = (Label)e.Item.FindControl("lbl_school");
            Label lbl_date = (Label)e.Item.FindControl("lbl_date");
            Label lbl_subject_data = (Label)e.Item.FindControl("lbl_subject_data");         
            
            string assessment_name = hdn_formative_assessment_name.Value;
            lbl_title.Text = assessment_name + " for " + AldaTor.Gradebook.GetSessionObj("DefaultTermCodeDesc").ToString();
            lbl_school.Text = Lic_Specs.CurrentBuildingSpecs().lic_Name;
            // Builds a date such as "March 5, 2024" by hand from the month name, day and year.
            lbl_date.Text = DateTime.Today.ToString("MMMM") + " " + DateTime.Today.Day + ", " + DateTime.Today.Year;
            lbl_subject_data.Text = course_title;

            ((Repeater)e.Item.FindControl("rpt_standards")).DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StudentsStandards");
            ((Repeater)e.Item.FindControl("rpt_standards")).DataBind();

            //bond results
            string table_results_defs = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_resultdefs");
            int course_number = Convert.ToInt32(hdn_course_number.Value);
            int course_section_id = Convert.ToInt32(hdn_course_section_id.Value);
            int grade_term_code = Convert.ToInt32(hdn_grade_term_code.Value);

            //get results for all results
            string str_sql = "SELECT CourseNumber , SectionID , GradeTermCode , SubjectAreaID , ID , Name , Description , Cutoff , ResultColor , Value " +
                         ", (CASE WHEN IsNotUsedInCalculation = 1 THEN '' ELSE FORMAT(Value, 1) END) AS ValueDisplay " +
                         ", IsProficiencyTarget , (CASE WHEN IsProficiencyTarget = 1 THEN 'Yes' ELSE 'No' END) AS IsProficiencyTargetDisplay " +
                         ", IsNotUsedInCalculation , (CASE WHEN IsNotUsedInCalculation = 1 THEN 'Yes' ELSE 'No' END) AS IsNotUsedInCalculationDisplay ";
            // Rebuilds the same result-definition query as the report click, with the same
            // session-driven ResultNameDescription column. It runs once per bound student item to
            // fill that block's legend.
            int result_display = Convert.ToInt32(Session["CBGResultDisplay"]);
            switch (result_display)
            {
                case (int)MethodsAndLabels.ResultDisplay.Value:
                    str_sql = str_sql + ", (CASE WHEN IsNotUsedInCalculation = 1 THEN '' ELSE FORMAT(Value, 1) END) AS ResultNameDescription ";
                    break;
                case (int)MethodsAndLabels.ResultDisplay.Name:
                    str_sql = str_sql + ", Name AS ResultNameDescription ";
                    break;
                case (int)MethodsAndLabels.ResultDisplay.NameValue:
                    str_sql = str_sql + ", '' AS ResultNameDescription ";
                    break;
            }
            str_sql = str_sql + "FROM " + table_results_defs + " WHERE " +
                    "CourseNumber = " + course_number.ToString() + " " +
                    "AND SectionID = " + course_section_id.ToString() + " " +
                    "AND GradeTermCode = " + grade_term_code.ToString() + " " +
                     "ORDER BY Value DESC, ValueDisplay DESC;";
            DataTable dt_results = TelmeLio.DataAccess.RunSqlQuerywithDataTable(str_sql);
            ((Repeater)e.Item.FindControl("rpt_legend")).DataSource = dt_results;
            ((Repeater)e.Item.FindControl("rpt_legend")).DataBind();
            //end bond results                                 
        }
    }

    /// <summary>
    /// Binds each standard's benchmarks through the "StandardsBenchmarks" relation. That in turn
    /// raises rpt_benchmarks_FA_ItemDataBound for every benchmark.
    /// </summary>
    protected void rpt_standards_FA_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        { 
           ((Repeater)e.Item.FindControl("rpt_benchmarks")).DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StandardsBenchmarks");
           ((Repeater)e.Item.FindControl("rpt_benchmarks")).DataBind();
        }
     }

    /// <summary>
    /// Binds a benchmark's detail rows and decides whether its calculated result is shown. The
    /// calculation-description placeholder is always made visible.
    /// </summary>
    protected void rpt_benchmarks_FA_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            ((Repeater)e.Item.FindControl("rpt_results")).DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("BenchmarksResults");
            ((Repeater)e.Item.FindControl("rpt_results")).DataBind();

            PlaceHolder ph_result_calculation = (PlaceHolder)e.Item.FindControl("ph_show_calculated_result");
            PlaceHolder ph_assessment_calculation = (PlaceHolder)e.Item.FindControl("ph_assessment_calculation");
            HiddenField hdn_assessment_calculation_type = (HiddenField)e.Item.FindControl("hdn_assessment_calculation_type");

            // An empty or non-numeric hidden value makes Convert.ToInt32 throw FormatException. A
            // type of 0 hides the calculated-result placeholder, and any other value shows it.
            int calculation_type = Convert.ToInt32(hdn_assessment_calculation_type.Value);
            ph_assessment_calculation.Visible = true;
            if (calculation_type == 0)
            {
                ph_result_calculation.Visible = false;
            }
            else
            {
                ph_result_calculation.Visible = true;
            }     
        }
    }

    /// <summary>
    /// Like the benchmark handler, but it binds through the "AssignmentsBenchmarksResults" relation
    /// and always shows both placeholders, without checking a calculation type.
    /// </summary>
    protected void rpt_benchmarks_assignments_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            ((Repeater)e.Item.FindControl("rpt_results_assignments")).DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("AssignmentsBenchmarksResults");
            ((Repeater)e.Item.FindControl("rpt_results_assignments")).DataBind();

            PlaceHolder ph_result_calculation = (PlaceHolder)e.Item.FindControl("ph_show_calculated_result");
            PlaceHolder ph_assessment_calculation = (PlaceHolder)e.Item.FindControl("ph_assessment_calculation");

            ph_result_calculation.Visible = true;
            ph_assessment_calculation.Visible = true;
        }
    }
        
    /// <summary>
    /// Publishing is allowed by default. The preference lookup falls back to "1", and only a stored
    /// value of exactly "0" turns it off.
    /// </summary>
    protected bool IsAllowPublishingClient()
    {
        bool AllowPublishing = true;
        MySql.Data.MySqlClient.MySqlConnection mycon = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        if (GalmeNia.Common_thread_safe.LoadKeyValueFromPreference((int)Preferences.PrefGroup0.SCM_5_TS,
                                                                                    -1,
                                                                                    "GradeBook_AllowPublishing0Or1",
                                                                                    "1",
                                                                                    mycon) == "0")
                AllowPublishing = false;

        return AllowPublishing;
    }   

    /// <summary>
    /// Toggles between showing the student password in plain text and hiding it. It keys off the
    /// link's current caption.
    /// </summary>
    protected void lb_show_password_Click(object sender, EventArgs e)
    {
        if (lb_show_password.Text == "Show Password")
        {
            lb_show_password.Text = "Hide Password";
            lbl_student_password_data.Text = student_password;
        }
        else
        {
            // Masks with one "*" per character, so a six-character password shows as "******" and
            // the length stays visible.
            string hidden_data = "";
            for (int i = 0; i < student_password.Length; i++)
            {
                hidden_data += "*";
            }
            lbl_student_password_data.Text = hidden_data;
            lb_show_password.Text = "Show Password";
        }
        // Re-shows the modal popup after the postback and places it 65 pixels from the top.
        mpe_info.Show();
        mpe_info.Y = 65;
    }

    /// <summary>
    /// Shows when grades for this teacher, course, section and term were last published. Only the
    /// first returned row is read.
    /// </summary>
    protected void LoadLastPublishDate()
    {
        DataTable dt = new DataTable();
        // Any failure (bad hidden-field values, a failed query) is swallowed. dt then stays as the
        // empty table created above, and the label shows "Last Published: " with no date.
        try
        {
            int course_number = Convert.ToInt32(hdn_course_number.Value);
            int course_section_id = Convert.ToInt32(hdn_course_section_id.Value);
            int grade_term_code = Convert.ToInt32(hdn_grade_term_code.Value);
            int teacher_number = AldaTor.Gradebook.GetCourseSectionTeacherNumber(course_number, course_section_id);

            string table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ProgressReports_Publish");

            dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT PublishDate FROM " + table_name + 
                                                                " WHERE TeacherNumber = " + teacher_number.ToString() +
                                                                " AND CourseNumber = " + course_number.ToString() +
                                                                " AND CourseSectionID = " + course_section_id.ToString() +
                                                                " AND GradeTermCode = " + grade_term_code.ToString() + ";");
        }
        catch (Exception)
        {
        }

        if (dt.Rows.Count != 0)
        {
            lbl_last_published.Text = "Last Published: " + dt.Rows[0]["PublishDate"].ToString();           
        }
        else
        {
            lbl_last_published.Text = "Last Published: ";
        }    
    }

    /// <summary>
    /// Fills the assignment drop-down for the course selected in ddl_courses. The session flags set
    /// the order, and the first item is selected when any exist.
    /// </summary>
    protected void LoadAssigmentsDDL()
    {
        bool IsSortByCategory = Convert.ToBoolean(Session["IsSortByCategory"]);
        bool IsSortNewestOldest = Convert.ToBoolean(Session["IsSortNewestOldest"]);

        string[] selected_val;
        // The course value is "courseXsectionYterm". For "101X2Y3", xPosition is 3, ZPosition is 5
        // and argsLength is 6. That yields "101", Substring(4, 1) = "2" and Substring(6, 1) = "3".
        string indexValue = ddl_courses.SelectedItem.Value;
        int xPosition = indexValue.IndexOf("X");
        int YPosition = xPosition + 1;
        int ZPosition = indexValue.IndexOf("Y");
        int PPosition = ZPosition + 1;
        int argsLength = indexValue.Length - 1;
        selected_val = new string[3];
        selected_val[0] = indexValue.Substring(0, xPosition);
        selected_val[1] = indexValue.Substring(YPosition, ZPosition - YPosition);
        selected_val[2] = indexValue.Substring(PPosition, argsLength - PPosition + 1);

        int course_number = Convert.ToInt32(selected_val[0]);
        int course_section_id = Convert.ToInt32(selected_val[1]);
        int grade_term_code = Convert.ToInt32(selected_val[2]);

        int teacher_number = AldaTor.Gradebook.GetCourseSectionTeacherNumber(course_number, course_section_id);
        DataTable dt_assignments = AldaTor.Gradebook.GetCourseAssignments(teacher_number, course_number, course_section_id, grade_term_code);

        DataView dv = new DataView(dt_assignments);
        // Sorting by category takes precedence. The newest-first flag only applies when category
        // sorting is off, and otherwise the order is oldest first. AssignmentID is the last
        // tie-breaker each time.
        if (IsSortByCategory)
        {
            dv.Sort = "CategorySortOrder ASC, CategoryID, AssignmentSortOrder ASC, AssignmentDate ASC, AssignmentID ASC";
        }
        else if (IsSortNewestOldest)
        {
            dv.Sort = "AssignmentDate DESC, AssignmentSortOrder DESC, AssignmentID DESC";
        }
        else
        {
            dv.Sort = "AssignmentDate ASC, AssignmentSortOrder ASC, AssignmentID ASC";
        }
        // ToTable copies the rows in the view's sorted order, so the indexed loop below adds items
        // in that order.
        dt_assignments = dv.ToTable();

        int row_count = dt_assignments.Rows.Count;

        ddl_Show_Assignment.Items.Clear();
        for (int i = 0; i < row_count; i++)
        {
            string course_section_name = dt_assignments.Rows[i]["AssignmentName"].ToString();
            string assignment_date = dt_assignments.Rows[i]["AssignmentDate"].ToString();
            string cat_id = dt_assignments.Rows[i]["CategoryID"].ToString();
            string sec_assign_id = dt_assignments.Rows[i]["AssignmentID"].ToString();
            string ddl_show_text = course_section_name + " " + assignment_date;
            // Each item value is "categoryXassignment", for example "4X27" for category 4 and
            // assignment 27.
            string ddl_show_value = cat_id + "X" + sec_assign_id;
            ddl_Show_Assignment.Items.Add(new ListItem(ddl_show_text, ddl_show_value));
        }
        if (ddl_Show_Assignment.Items.Count > 0)
        { 
            ddl_Show_Assignment.SelectedIndex = 0;
        }
    }  
     
    /// <summary>
    /// Switches between viewing one assignment and all assignments, records the mode in
    /// Session["IsViewOneAssignment"], and then reloads the page data.
    /// </summary>
    protected void lb_show_assignments_Click(object sender, EventArgs e)
    {
        LinkButton lb_show_assignments = (LinkButton)sender;
        if (lb_show_assignments.Text == "Show All Assignments")
        {
            lb_show_assignments.Text = "Show One Assignment";
            ph_show_one_Assign.Visible = false;
            Session["IsViewOneAssignment"] = false;
        }
        else
        {
            //Load the list of drop down values for the selected course section
            LoadAssigmentsDDL();
            lb_show_assignments.Text = "Show All Assignments";
            ph_show_one_Assign.Visible = true;
            Session["IsViewOneAssignment"] = true;
        }

        //load one student - to update the student data
        if (show_one_student)
        {
            ViewOneStudent();
        }
        else
        {
            ViewAllStudents();
        }

        LoadAssignments();
        //in case office user is looking at this page, the controls need to get disabled
        if (Convert.ToInt32(Session["OfficeUserID"]) != 0)
        {
            DisableControls();
        }
    }

    /// <summary>
    /// Reloads the student view and assignments for the newly chosen assignment. It then refreshes
    /// the links update panel, which the toggle handler above does not do.
    /// </summary>
    protected void ddl_Show_Assignment_SelectedIndexChanged(object sender, EventArgs e)
    {   
        //load one student - to update the student data
        if (show_one_student)
        {
            ViewOneStudent();
        }
        else
        {
            ViewAllStudents();
        }

        LoadAssignments();
        //in case office user is looking at this page, the controls need to get disabled
        if (Convert.ToInt32(Session["OfficeUserID"]) != 0)
        {
            DisableControls();
        }

        update_panel_links.Update();
    }

    //need this so panel will open when someone clicks on a file link within the panel (need to "register"these triggers for another trigger to work)
    protected void rpt_sec_downloadable_content_ItemCreated(object sender, RepeaterItemEventArgs e)
    {
        // Items without the download link (such as header or footer items) yield null and are
        // skipped. Registering the link as a postback control makes it do a full postback instead
        // of an asynchronous one.
        ScriptManager sc = ScriptManager.GetCurrent(this);
        var downloadLink = e.Item.FindControl("lb_sec_download_file") as LinkButton;
        if (downloadLink != null)
            sc.RegisterPostBackControl(downloadLink);
    }

    /// <summary>
    /// Returns whether an office-comment indicator should show. It starts as true and becomes false
    /// only when the student has a comment row whose NotificationDate is older than the window. A
    /// student with no rows therefore returns true.
    /// </summary>
    protected bool CheckForOfficeComment(long stuRefNum, int teacherPrefWindow)
    {
        bool showErrorIndicator = true;
        // Example: with a window of 7 days, the cutoff is now minus 7 days. A first-row
        // notification dated 10 days ago falls before it and clears the indicator, and one dated 3
        // days ago keeps it.
        DateTime checkDate = DateTime.Now.AddDays(-teacherPrefWindow);
        string TableStudents = SqlTableDefinitions.GetAYearTablename("Students");
        string TableStudentTeacherComments = "StuContactRefOther";

        DataTable dt_studentInfo = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT CONCAT(s.LastName, ', ', s.FirstName) AS StudentName " +
            ", scro.TeacherComments " +
            ", scro.NotificationDate " +
            "FROM " + TableStudents + " s " +
            "INNER JOIN " + TableStudentTeacherComments + " scro ON s.StuRefNum = scro.StuRefNum " +
            "WHERE s.StuRefNum = " + stuRefNum.ToString() + " ;");

        // Only the first joined row is checked, and the query has no ORDER BY, so with several
        // comment rows the row tested is whichever the database returns first.
        if (dt_studentInfo.Rows.Count > 0 && Convert.ToDateTime(dt_studentInfo.Rows[0]["NotificationDate"]) < checkDate)
        {
            showErrorIndicator = false;
        }

        return showErrorIndicator;
    }

    /// <summary>
    /// Returns whether a discipline referral for the student has been recorded since the end of
    /// yesterday. As a side effect, it stores the referral's ID in referralID. It returns false
    /// without querying when discipline_access is 3 or the school hides these notifications.
    /// </summary>
    protected bool CheckForDisciplineReferralToday(long stuRefNum)
    {
        bool showErrorIndicator = false;
        // exit if discipline access is blocked or if school has this disabled
        if (discipline_access != 3 && !Lic_Specs.IsHideDisciplineReferralNotificationsInTeacherSWClient())
        {
            
            string tableDiscipline = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
            string tableIncoming = SqlTableDefinitions.GetYearAndBuildingNumTablename("IncomingDisciplineReferrals");
            string whereClauseDiscipline = "";
            string whereClauseIncoming = "";

            // With access level 0, both the discipline and incoming-referral queries are limited
            // to entries reported by this teacher's name. The name is passed through StringCleaner
            // before it is placed in the SQL text.
            if (discipline_access == 0)
            {
                //Staff requires the name
                string teacherName = GalmeNia.Common_thread_safe.StringCleaner(Convert.ToString(AldaTor.Gradebook.GetSessionObj("TeacherName")));
                whereClauseDiscipline = " AND ReportingPerson = '" + teacherName + "'";
                whereClauseIncoming = " AND Teacher = '" + teacherName + "'";
            }
           
            // The cutoff is yesterday's date at 23:59:59, and the queries use a strict ">". Only
            // entries from today onward match, so the indicator clears on its own the next day.
            System.DateTime now = DateTime.Now.AddDays(-1);//subtracting 1 day to turn off the notification starting tomorrow.
            string yesterday = now.Date.ToString("yyyy-MM-dd") + " 23:59:59"; 

            // Finished entries are taken from the discipline table. The incoming-referrals table
            // has no finished filter, and its ID is aliased to AutoSequenceID so both result sets
            // share column names.
            DataTable dt_fromDiscipline = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                "SELECT DATE_FORMAT(DateAndTime, '%h:%i %p') AS DateAndTime, AutoSequenceID FROM " + tableDiscipline +
                " WHERE StuRefNum = " + stuRefNum + 
                " AND DateAndTime > '" + yesterday + "' AND IsFinished = 1 " + whereClauseDiscipline + ";");

            DataTable dt_fromOutside = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                "SELECT DATE_FORMAT(DateAndTime, '%h:%i %p') AS DateAndTime, IncomingDisciplineReferralID AS AutoSequenceID FROM " + tableIncoming +
                " WHERE StuRefNum = " + stuRefNum + 
                " AND DateAndTime > '" + yesterday + "' " + whereClauseIncoming + ";");

            // Merging into an empty table adopts the columns of the first table and appends the
            // second one's rows. The rows from both sources end up in one table.
            DataTable resultsTable = new DataTable();
            resultsTable.Merge(dt_fromDiscipline);
            resultsTable.Merge(dt_fromOutside);

            DataView dv = resultsTable.DefaultView;

            // DateAndTime was already formatted as hour, minute and AM/PM text by the query, so
            // this sort compares those strings.
            dv.Sort = "DateAndTime desc";

            DataTable sortedResultsTable = dv.ToTable();

            if (sortedResultsTable.Rows.Count != 0)
            {
                // The ID from the first row after sorting is kept in referralID for use elsewhere
                // in the class.
                referralID = Convert.ToInt32(sortedResultsTable.Rows[0]["AutoSequenceID"].ToString());
                showErrorIndicator = true;
            }                                   
        }       
        return showErrorIndicator;
    }

    /// <summary>
    /// Reads the school's teacher discipline-view setting from the admin table and returns the
    /// first row's value. With no rows it returns 3, which CheckForDisciplineReferralToday treats
    /// as no access.
    /// </summary>
    protected int CheckForDisciplineAccess()
    {
        string tableAdmins = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");
        int defaultOption = 3;

        DataTable dt_disciplineAccess = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT IsAllowTeacherViewAllDiscipline FROM " + tableAdmins + ";");
        
        if (dt_disciplineAccess.Rows.Count != 0)
        {
            defaultOption = Convert.ToInt16(dt_disciplineAccess.Rows[0]["IsAllowTeacherViewAllDiscipline"]);           
        }

        return defaultOption;
    }   
}
