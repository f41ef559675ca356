/*
 * Publishes per-student progress reports and missing-score lists for the current teacher's course
 * sections in the default term. Page_Load checks access and fills in the publish date.
 * btn_ok_Click normalizes that date and runs PublishAssignments and then PublishMissingScores;
 * each one deletes the teacher's earlier rows for the term codes and then inserts new ones.
 * PublishAssignments loads grades, categories, assignments and competency data into an eight-table
 * DataSet linked by DataRelations. It binds that DataSet to nested repeaters whose ItemDataBound
 * handlers walk the relations, renders the result to HTML, and splits the HTML into one stored
 * record per student. PublishMissingScores renders nothing and writes one row per missing or
 * unentered score straight from query results.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using GalmeNia;
using TelmeLio;
using AldaTor;
using System.Text;
using System.Text.RegularExpressions;
using System.Data;
using MySql.Data.MySqlClient;
using System.IO;


public partial class publish_assignments : System.Web.UI.Page
{
    /// <summary>
    /// Setup and access checks run only on the first request. On the OK button's postback they are
    /// skipped, so the typed publish date is not reset to today and the result labels set by the
    /// publish methods are not hidden again.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Convert.ToInt32 turns a missing SubstituteNumber into 0, and Convert.ToBoolean turns
            // a missing access flag into false. So this check redirects to NotAuth.aspx only when
            // SubstituteNumber is positive and IsSubstituteGradebookAccess is not true.
            if (Convert.ToInt32(Session["SubstituteNumber"]) > 0 && Convert.ToBoolean(Session["IsSubstituteGradebookAccess"]) == false)
            {
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }


            // This check is separate from the substitute check: a building preference read by
            // IsAllowPublishingClient can deny publishing to any user of this page, substitute or
            // not.
            if (IsAllowPublishingClient() == false)
            {
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }

            // The label shows the description of the session's default term. The code of that same
            // term, read in btn_ok_Click, decides which term codes both publish methods query and
            // replace.
            String defaultterm = "Default Term:  " + Convert.ToString(Gradebook.GetSessionObj("DefaultTermCodeDesc"));
            this.lbl_default_term.Text = defaultterm;

            // The date is built from today's server date as month/day/year with no zero padding.
            // This text is later used unchanged as the cutoff in DataView date filters and passed
            // to CalculateToDate, while btn_ok_Click converts it separately for SQL. Both readings
            // must accept whatever the user types here.
            this.txt_publish_date.Text = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();

            // Both result labels start hidden and empty. PublishAssignments and
            // PublishMissingScores each make their own label visible with a record count once
            // their inserts have been sent.
            this.lbl_success_assignments.Visible = false;
            this.lbl_success_assignments.Text = "";
            this.lbl_success_missing_scores.Visible = false;
            this.lbl_success_missing_scores.Text = "";
        }
    }

    /// <summary>
    /// Schema for the per-student course rows. PublishAssignments fills one row per student, course
    /// section and grading term, passes the table to Gradebook.CalculateToDate, and merges the
    /// returned rows into Tables[0] of the report DataSet. CourseNumber, CourseSectionID and
    /// GradeTermCode are Int16 and StuRefNum is Int64. A DataRelation needs the same column type on
    /// both sides, so the competency tables are retyped to Int16 before the relations are built.
    /// </summary>
    protected DataTable BuildMainDataTable()
    {
        DataTable MyTable = new DataTable();
        DataColumn MyTableColumn = new DataColumn();

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.String");
        MyTableColumn.ColumnName = "CourseName";
        MyTable.Columns.Add(MyTableColumn);

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.Int16");
        MyTableColumn.ColumnName = "CourseNumber";
        MyTable.Columns.Add(MyTableColumn);

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.Int16");
        MyTableColumn.ColumnName = "CourseSectionID";
        MyTable.Columns.Add(MyTableColumn);

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.Int16");
        MyTableColumn.ColumnName = "CourseSectionTeacherNumber";
        MyTable.Columns.Add(MyTableColumn);

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.Int16");
        MyTableColumn.ColumnName = "GradeTermCode";
        MyTable.Columns.Add(MyTableColumn);

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.Int32");
        MyTableColumn.ColumnName = "GradeCalculationType";
        MyTable.Columns.Add(MyTableColumn);

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.Int32");
        MyTableColumn.ColumnName = "StudentGrade";
        MyTable.Columns.Add(MyTableColumn);

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.Int32");
        MyTableColumn.ColumnName = "GradesID";
        MyTable.Columns.Add(MyTableColumn);

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.Int64");
        MyTableColumn.ColumnName = "StuRefNum";
        MyTable.Columns.Add(MyTableColumn);

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.String");
        MyTableColumn.ColumnName = "Student";
        MyTable.Columns.Add(MyTableColumn);

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.String");
        MyTableColumn.ColumnName = "Advisor";
        MyTable.Columns.Add(MyTableColumn);

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.String");
        MyTableColumn.ColumnName = "PercentageDisplay";
        MyTable.Columns.Add(MyTableColumn);

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.Double");
        MyTableColumn.ColumnName = "Percentage";
        MyTable.Columns.Add(MyTableColumn);

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.Int32");
        MyTableColumn.ColumnName = "Grade";
        MyTable.Columns.Add(MyTableColumn);

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.String");
        // Filled only after every section has been calculated, by looking up the row's Grade
        // number in the grade-value table returned by Gradebook.LoadGradeValues.
        MyTableColumn.ColumnName = "GradeLetter";
        MyTable.Columns.Add(MyTableColumn);

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.Boolean");
        // Copied from the IsLocked…Final column that the term-code switch chose for this row's
        // grading term.
        MyTableColumn.ColumnName = "Locked";
        MyTable.Columns.Add(MyTableColumn);

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.String");
        MyTableColumn.ColumnName = "Points";
        MyTable.Columns.Add(MyTableColumn);


        // Set from the number of blank and missing flags across the student's category and
        // assignment rows. It is emptied again when the client setting hides the missing-score
        // message.
        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.String");
        MyTableColumn.ColumnName = "MissingScoresDisplay";
        MyTable.Columns.Add(MyTableColumn);

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.Boolean");
        MyTableColumn.ColumnName = "IsGradeScaleBased";
        MyTable.Columns.Add(MyTableColumn);

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.Int32");
        MyTableColumn.ColumnName = "CourseTermType";
        MyTable.Columns.Add(MyTableColumn);

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.Int32");
        MyTableColumn.ColumnName = "GradingSchemeID";
        MyTable.Columns.Add(MyTableColumn);

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.String");
        // SecondLevelPercentageDisplay and SecondLevelGradeLetter are copied from the main student
        // query, which selects both as empty strings.
        MyTableColumn.ColumnName = "SecondLevelPercentageDisplay";
        MyTable.Columns.Add(MyTableColumn);

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.String");
        MyTableColumn.ColumnName = "SecondLevelGradeLetter";
        MyTable.Columns.Add(MyTableColumn);

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.String");
        MyTableColumn.ColumnName = "GradeTermCodeDescription";
        MyTable.Columns.Add(MyTableColumn);

        return MyTable;
    }

    /// <summary>
    /// Runs both publish steps with one normalized date. The default term code decides which term
    /// codes are queried and replaced, and it is stored on each published report row as
    /// DefaultTermCode.
    /// </summary>
    protected void btn_ok_Click(object sender, EventArgs e)
    {
        int default_term_code = Convert.ToInt32(Gradebook.GetSessionObj("DefaultTermCode"));
        // ReformatDateForMySQL converts the typed text for SQL use. The result is quoted into the
        // date comparisons of both publish methods and stored as PublishDate. It is escaped only
        // when the reformat returned a value.
        string publish_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(this.txt_publish_date.Text);
        if (publish_date != null)
        {
            publish_date = MySqlHelper.EscapeString(publish_date);
        }
        // Assignments are published first, then missing scores. The two steps write different
        // tables and each sets its own result label. update_panel_main is then told to re-render
        // so the changes made during this postback reach the browser.
        PublishAssignments(publish_date, default_term_code);
        PublishMissingScores(publish_date, default_term_code);

        this.update_panel_main.Update();
    }

    /// <summary>
    /// Schema for one row per student per gradebook category. Its columns CourseNumber, SectionID,
    /// GradeTermCode and StuRefNum form the child side of CourseSectionGradeTermStuRefNum1 under
    /// the student table, whose section column is named CourseSectionID instead. Adding CategoryID
    /// makes this table the parent side of StuRefNumCategoryID over the assignment table.
    /// </summary>
    protected DataTable BuildMainCategoryDataTable()
    {
        DataTable MyTable = new DataTable();
        DataColumn MyTableColumn = new DataColumn();

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.Int16");
        MyTableColumn.ColumnName = "CourseNumber";
        MyTable.Columns.Add(MyTableColumn);

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.Int16");
        MyTableColumn.ColumnName = "SectionID";
        MyTable.Columns.Add(MyTableColumn);

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.Int16");
        MyTableColumn.ColumnName = "GradeTermCode";
        MyTable.Columns.Add(MyTableColumn);

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.Int64");
        MyTableColumn.ColumnName = "StuRefNum";
        MyTable.Columns.Add(MyTableColumn);

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.Int32");
        MyTableColumn.ColumnName = "CategoryID";
        MyTable.Columns.Add(MyTableColumn);

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.String");
        MyTableColumn.ColumnName = "CategoryName";
        MyTable.Columns.Add(MyTableColumn);

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.String");
        // Stored as month/day/year text as produced by DATE_FORMAT, not as a date type. Sorting
        // uses the raw date column of the query instead.
        MyTableColumn.ColumnName = "CategoryDate";
        MyTable.Columns.Add(MyTableColumn);

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.Double");
        // Total points of the category. For categories that have assignments, the per-student loop
        // replaces it with the sum of their AssignmentPoints.
        MyTableColumn.ColumnName = "CategoryPoints";
        MyTable.Columns.Add(MyTableColumn);

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.String");
        // Already text, with the "%" appended by the category query.
        MyTableColumn.ColumnName = "CategoryWeight";
        MyTable.Columns.Add(MyTableColumn);

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.String");
        MyTableColumn.ColumnName = "CategoryScore";
        MyTable.Columns.Add(MyTableColumn);

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.String");
        // RoundedAverage and StandAloneCategoryAverage are both text. Which of the two can be
        // non-empty for a row depends on the section's grade calculation type.
        MyTableColumn.ColumnName = "RoundedAverage";
        MyTable.Columns.Add(MyTableColumn);

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.Boolean");
        // BlankScore and MissingScore feed the student's missing-score message. They are counted
        // with filter expressions that compare them to 'True'.
        MyTableColumn.ColumnName = "BlankScore";
        MyTable.Columns.Add(MyTableColumn);

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.Boolean");
        MyTableColumn.ColumnName = "MissingScore";
        MyTable.Columns.Add(MyTableColumn);

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.String");
        MyTableColumn.ColumnName = "ScoreNote";
        MyTable.Columns.Add(MyTableColumn);

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.Int32");
        MyTableColumn.ColumnName = "SortOrder";
        MyTable.Columns.Add(MyTableColumn);

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.String");
        MyTableColumn.ColumnName = "StandAloneCategoryAverage";
        MyTable.Columns.Add(MyTableColumn);

        return MyTable;
    }

    /// <summary>
    /// Schema for one row per student per assignment. Its key adds CategoryID and AssignmentID to
    /// the course, section, term and student columns. That key makes it the child of
    /// StuRefNumCategoryID and the parent of AssignmentsStandardsBenchmarks, which covers the
    /// benchmarks tied to assignments.
    /// </summary>
    protected DataTable BuildMainAssignmentDataTable()
    {
        DataTable MyTable = new DataTable();
        DataColumn MyTableColumn = new DataColumn();

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.Int16");
        MyTableColumn.ColumnName = "CourseNumber";
        MyTable.Columns.Add(MyTableColumn);

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.Int16");
        MyTableColumn.ColumnName = "SectionID";
        MyTable.Columns.Add(MyTableColumn);

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.Int16");
        MyTableColumn.ColumnName = "GradeTermCode";
        MyTable.Columns.Add(MyTableColumn);

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.Int64");
        MyTableColumn.ColumnName = "StuRefNum";
        MyTable.Columns.Add(MyTableColumn);

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.Int32");
        MyTableColumn.ColumnName = "CategoryID";
        MyTable.Columns.Add(MyTableColumn);

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.Int32");
        MyTableColumn.ColumnName = "AssignmentID";
        MyTable.Columns.Add(MyTableColumn);

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.String");
        MyTableColumn.ColumnName = "AssignmentName";
        MyTable.Columns.Add(MyTableColumn);

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.String");
        MyTableColumn.ColumnName = "AssignmentDate";
        MyTable.Columns.Add(MyTableColumn);

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.Double");
        MyTableColumn.ColumnName = "AssignmentPoints";
        MyTable.Columns.Add(MyTableColumn);

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.String");
        MyTableColumn.ColumnName = "AssignmentWeight";
        MyTable.Columns.Add(MyTableColumn);

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.String");
        MyTableColumn.ColumnName = "AssignmentScore";
        MyTable.Columns.Add(MyTableColumn);

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.String");
        MyTableColumn.ColumnName = "AssignmentAverage";
        MyTable.Columns.Add(MyTableColumn);

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.Boolean");
        MyTableColumn.ColumnName = "BlankScore";
        MyTable.Columns.Add(MyTableColumn);

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.Boolean");
        MyTableColumn.ColumnName = "MissingScore";
        MyTable.Columns.Add(MyTableColumn);

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.Boolean");
        // Copied from the score info row. The weighted and total-points assignment handlers use it
        // together with CalculateOption to mark a score "(dropped)" or "(n/a)".
        MyTableColumn.ColumnName = "DroppedAssignment";
        MyTable.Columns.Add(MyTableColumn);

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.String");
        MyTableColumn.ColumnName = "ScoreNote";
        MyTable.Columns.Add(MyTableColumn);

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.Int32");
        MyTableColumn.ColumnName = "SortOrder";
        MyTable.Columns.Add(MyTableColumn);

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.Int32");
        // CalculateOption, LowScoresToDrop, RecentScores and DecayingAverage are copied from the
        // assignment's category. Of these, the ItemDataBound handlers in this file read only
        // CalculateOption.
        MyTableColumn.ColumnName = "CalculateOption";
        MyTable.Columns.Add(MyTableColumn);

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.Int32");
        MyTableColumn.ColumnName = "LowScoresToDrop";
        MyTable.Columns.Add(MyTableColumn);

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.Int32");
        MyTableColumn.ColumnName = "RecentScores";
        MyTable.Columns.Add(MyTableColumn);

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.Double");
        MyTableColumn.ColumnName = "DecayingAverage";
        MyTable.Columns.Add(MyTableColumn);

        return MyTable;
    }

    /// <summary>
    /// Builds and stores one HTML report per student, course section and grading term for the
    /// current teacher. It loads competency data, grade settings, student rows and per-student
    /// categories and assignments into separate tables. These are combined in a DataSet whose table
    /// positions and relation names the repeater handlers depend on. The rendered repeater output
    /// is split into per-student fragments, the earlier rows for these term codes are deleted, and
    /// the fragments are inserted in batches.
    /// </summary>
    protected void PublishAssignments(string publish_date, int default_term_code)
    {
        // Table names are resolved per school year, or per year and building, and spliced directly
        // into the queries of this method.
        string studentstablename = SqlTableDefinitions.GetAYearTablename("Students");
        string teacherstablename = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string categoriestablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");
        string assignmentstablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");
        string gradestablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
        string scorestablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Scores");
        string coursestablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Courses");
        string coursesectionstablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string districtcoursestablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string publishtablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ProgressReports_Publish");
        string gradecalculationtablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_GradeCalculation");
        string cbgsubjectareastable = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_subjectareas");
        string cbgbenchmarkgrouptable = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_benchmarkgroups");
        string cbgstandardstable = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_standards");
        string cbgbenchmarkstable = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_benchmarks");
        string cbgresultstable = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_benchmarkresults");
        string cbgresultdefstable = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_resultdefs");
        string cbgasessmenttable = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_assessments");
        string cbgasessmentresultstable = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_assessmentresults");
        // A fixed table name, not year-specific. It is joined only to supply
        // GradeTermCodeDescription for each student row.
        string yeartablename = "static_gradebook_gradeterms";
        // clientnum, the building license number as Int16, is passed to IsShowPercentagesClient.
        // clientnumber is passed to Is_MI_LI_Count_Half_Client.
        Int16 clientnum = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        int clientnumber = Lic_Specs.GetClientNumAsLong();


        // The queries below admit a section when this number is its teacher, or when this number
        // is the section's AdditionalTeacher1 and Teacher2GradebookAccess equals 2.
        int teacher_num = Gradebook.GetCurrentTeacherNum();

        // Building options are read from session once. Rounding is passed to CalculateToDate, and
        // the letter-grade option decides whether second-level percentages are recalculated before
        // the main query runs.
        bool Is_RoundToDetermineGrades = Convert.ToBoolean(Gradebook.GetSessionObj("IsRoundToDetermineGrades"));
        bool Is_CalcUsingLetterGrades = Convert.ToBoolean(Gradebook.GetSessionObj("IsCalcUsingLetterGrades"));

        bool Is_IncludeExamsInCourseMenus = Convert.ToBoolean(Gradebook.GetSessionObj("IsIncludeExamsInCourseMenus"));

        // cur_date is the raw text box value, used in DataView filters and passed to
        // CalculateToDate. publish_date is the reformatted value used in SQL. Both stand for the
        // same date in two formats.
        string cur_date = txt_publish_date.Text;
        DataTable MyTable = new DataTable();
        DataTable MyTable1 = new DataTable();

        DataTable MyTable2 = new DataTable();
        DataTable MyTable3 = new DataTable();
        DataTable MyTable4 = new DataTable();
        DataTable MyTableBenchmarks = new DataTable();

        string termcodes_list = "";


        // termcodes_list is spliced into IN (...) clauses in the queries and into the DELETE of
        // earlier published rows. So the same list decides both what is published and what is
        // replaced.
        if (Is_IncludeExamsInCourseMenus == true)
        {
            termcodes_list = Gradebook.GetGradeTermCodeListFromDefaultTermCodeExamsIncluded(default_term_code);
        }
        else
        {
            termcodes_list = Gradebook.GetGradeTermCodeListFromDefaultTermCodeNoExams(default_term_code);
        }


        #region get all assessment columns
        DataTable cbg_columns_MyTable = new DataTable();


        // Returns one row per student, course, section, term, subject area and standard that has
        // benchmark results, for students still in the class. Joining course sections on
        // cs.Teacher = br.TeacherNumber ties each result to the section's own teacher row before
        // the co-teacher condition is tested. CategoryID is 0 when the standard has no category.
        DataTable cbg_MyTableAll = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT br.StuRefNum , br.CourseNumber , br.SectionID , br.GradeTermCode , br.SubjectAreaID " +
                                                                                          ", br.StandardID " +
                                                                                          ", s.Name AS StandardName " +
                                                                                          ", IFNULL(s.CategoryID, 0) AS CategoryID " +
                                                                                          ", br.TeacherNumber " +
                                                                       "FROM " + gradestablename + " g " +
                                                                       "JOIN " + cbgresultstable + " br ON br.StuRefNum = g.StuRefNum " + 
                                                                                                          "AND br.CourseNumber = g.CourseNumber " +
                                                                                                          "AND br.SectionID = g.SectionID " +
                                                                       "JOIN " + cbgstandardstable + " s ON br.CourseNumber = s.CourseNumber AND br.SectionID = s.SectionID AND br.GradeTermCode = s.GradeTermCode " +
                                                                                                                                "AND br.SubjectAreaID = s.SubjectAreaID AND br.StandardID = s.ID " +
                                                                       "JOIN " + coursesectionstablename + " cs ON cs.CourseNum = br.CourseNumber AND cs.SectionID = br.SectionID AND cs.Teacher = br.TeacherNumber " +
                                                                       "WHERE g.IsStudentStillInClass = 1 AND br.GradeTermCode IN (" + termcodes_list + ") " +
                                                                          "AND (br.TeacherNumber = " + teacher_num.ToString() + " OR (cs.AdditionalTeacher1 = " + teacher_num.ToString() + " AND cs.Teacher2GradebookAccess = 2));");
        // Clone copies the schema with no rows, so column types can still be changed, and
        // ImportRow then copies every row into the retyped table. Columns 1 to 3 (CourseNumber,
        // SectionID, GradeTermCode) become Int16 and column 7 (CategoryID) becomes Int32. The
        // indexes follow the SELECT list, so reordering or adding selected columns must move them
        // too.
        cbg_columns_MyTable = cbg_MyTableAll.Clone();

        cbg_columns_MyTable.Columns[1].DataType = typeof(System.Int16);
        cbg_columns_MyTable.Columns[2].DataType = typeof(System.Int16);
        cbg_columns_MyTable.Columns[3].DataType = typeof(System.Int16);
        cbg_columns_MyTable.Columns[7].DataType = typeof(System.Int32);

        foreach (DataRow item in cbg_MyTableAll.Rows)
        {
            cbg_columns_MyTable.ImportRow(item);
        }

        // category columns
        DataView cbg_view1 = new DataView(cbg_columns_MyTable);
        // Only standards not attached to a gradebook category are kept, as MyTable1. It becomes
        // Tables[3] and hangs under each student through StudentsStandards. ToTable makes a
        // separate copy, so later changes to the source do not reach it.
        cbg_view1.RowFilter = "CategoryID = 0";
        MyTable1 = cbg_view1.ToTable();

        #endregion


        #region get all assignment columns

        // Returns one row per student benchmark result. Each row holds its category and assignment
        // link (0 when absent), an assessment calculation text, the computed result ID, and the
        // linked assignment's date as month/day/year text. For example, AssessmentCalculationType
        // 1 with CalculateOption 2 and RecentScores 3 gives "Assignment Score - Most Recent Scores
        // (3)". The three empty CalculatedResult columns are filled from the result definitions
        // below.
        DataTable tableAll = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT br.StuRefNum , br.CourseNumber , br.SectionID , br.GradeTermCode , br.SubjectAreaID " +
                                                                                          ", br.StandardID " +
                                                                                          ", br.BenchmarkID " +
                                                                                          ", b.Name AS BenchmarkName " +
                                                                                          ", IFNULL(b.CategoryID, 0) AS CategoryID " +
                                                                                          ", IFNULL(b.AssignmentID, 0) AS AssignmentID " +
                                                                                          ", CONCAT((CASE WHEN b.AssessmentCalculationType = 0 THEN 'None' WHEN b.AssessmentCalculationType = 1 THEN 'Assignment Score' " +
                                                                                                           "WHEN b.AssessmentCalculationType = 2 THEN 'Benchmark Result' END), ' - ', (CASE WHEN b.CalculateOption = 1 THEN CONCAT('High Scores (', b.HighScoresToUse, ')') " +
                                                                                                                                                                                           "WHEN b.CalculateOption = 2 THEN CONCAT('Most Recent Scores (', b.RecentScores, ')') " +
                                                                                                                                                                                           "WHEN b.CalculateOption = 3 THEN CONCAT('Decaying Average (', b.DecayingAverage, '%)') " +
                                                                                                                                                                                           "WHEN b.CalculateOption = 4 THEN CONCAT('Proficiency Target (', b.ProficiencyTargetNumber, ')') END)) AS AssessmentCalculation " +
                                                                                          ", IFNULL(ar.CalculatedResultID, 0) AS CalculatedResultID " +
                                                                                          ", '' AS CalculatedResultName " +
                                                                                          ", '' AS CalculatedResultColor " +
                                                                                          ", '' AS CalculatedResultNameDescription " +
                                                                                          ", DATE_FORMAT(a1.AssignmentDate, '%m/%d/%Y') AS AssignmentDate, br.TeacherNumber " +
                                                                       "FROM " + gradestablename + " g " +
                                                                       "JOIN " + cbgresultstable + " br ON br.StuRefNum = g.StuRefNum " +
                                                                                                          "AND br.CourseNumber = g.CourseNumber " +
                                                                                                          "AND br.SectionID = g.SectionID " +
                                                                       "JOIN " + cbgbenchmarkstable + " b ON br.CourseNumber = b.CourseNumber AND br.SectionID = b.SectionID AND br.GradeTermCode = b.GradeTermCode " +
                                                                                                            "AND br.SubjectAreaID = b.SubjectAreaID AND br.StandardID = b.StandardID AND br.BenchmarkID = b.ID " +
                                                                       "LEFT JOIN " + cbgasessmentresultstable + " ar ON ar.CourseNumber = br.CourseNumber AND ar.SectionID = br.SectionID AND ar.GradeTermCode = br.GradeTermCode " +
                                                                                                                       "AND ar.SubjectAreaID = br.SubjectAreaID AND ar.StandardID = br.StandardID AND ar.BenchmarkID = br.BenchmarkID AND ar.StuRefNum = br.StuRefNum " +
                                                                       "LEFT JOIN " + assignmentstablename + " a1 ON b.CategoryID = a1.CategoryID AND b.AssignmentID = a1.AssignmentID " +
                                                                       "JOIN " + coursesectionstablename + " cs ON cs.CourseNum = br.CourseNumber AND cs.SectionID = br.SectionID AND cs.Teacher = br.TeacherNumber " +
                                                                       "WHERE g.IsStudentStillInClass = 1 AND br.GradeTermCode IN (" + termcodes_list + ") " +
                                                                       "AND (br.TeacherNumber = " + teacher_num.ToString() + " OR (cs.AdditionalTeacher1 = " + teacher_num.ToString() + " AND cs.Teacher2GradebookAccess = 2));");
        // The same retyping as for standards. Columns 1 to 3 become Int16, and columns 8
        // (CategoryID) and 9 (AssignmentID) become Int32, so the filters below compare numbers and
        // the relations on these columns can be built.
        MyTable4 = tableAll.Clone();

        MyTable4.Columns[1].DataType = typeof(System.Int16);
        MyTable4.Columns[2].DataType = typeof(System.Int16);
        MyTable4.Columns[3].DataType = typeof(System.Int16);
        MyTable4.Columns[8].DataType = typeof(System.Int32);
        MyTable4.Columns[9].DataType = typeof(System.Int32);

        foreach (DataRow item in tableAll.Rows)
        {
            MyTable4.ImportRow(item);
        }

        // category columns
        DataView view2 = new DataView(MyTable4);
        // Benchmarks with neither a category nor an assignment become Tables[4].
        // StandardsBenchmarks links them under standards by student, course, section, term,
        // subject area and standard.
        view2.RowFilter = "CategoryID = 0 AND AssignmentID = 0";
        MyTableBenchmarks = view2.ToTable();

        // assignment columns
        DataView view3 = new DataView(MyTable4);
        // Benchmarks tied to an assignment become MyTable2, which is Tables[6], shown under each
        // assignment row. cur_date is wrapped in # as a date literal of the DataColumn expression
        // syntax, so the text box value must parse as a date. Undated assignments are kept.
        view3.RowFilter = "CategoryID <> 0 AND AssignmentID <> 0 AND (AssignmentDate <= #" + cur_date + "# OR AssignmentDate IS NULL)";
        MyTable2 = view3.ToTable();

        // assessment scores
        DataTable MyTableAssessmentScores = new DataTable();

        // Returns one row per assessment result under a benchmark, with the assessment's name,
        // description and date and the linked assignment's date. ScoreNote gets a leading '*';
        // CONCAT yields NULL when the stored note is NULL. Rows come ordered by AssessmentID, and
        // the filtered copies made from them below keep that order.
        DataTable all_MyTableAssessmentScores = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT br.StuRefNum , br.CourseNumber , br.SectionID , br.GradeTermCode , br.SubjectAreaID , br.StandardID " +
                                                                                                      ", br.BenchmarkGroupID , br.BenchmarkID , br.AssessmentID , br.ResultID " +
                                                                                                      ", CONCAT('*', br.ScoreNote) AS ScoreNote , ass.Name AS AssessmentName , ass.AssessmentDesc " +
                                                                                                      ", DATE_FORMAT(ass.AssessmentDate, '%m/%d/%Y') AS AssessmentDate " +
                                                                                                      ", IFNULL(b.CategoryID, 0) AS CategoryID , IFNULL(b.AssignmentID, 0) AS AssignmentID " +
                                                                                                      ", DATE_FORMAT(a1.AssignmentDate, '%m/%d/%Y') AS AssignmentDate , br.TeacherNumber " +
                                                                                                      "FROM " + gradestablename + " g " + 
                                                                                                      "JOIN " + cbgresultstable + " br ON br.StuRefNum = g.StuRefNum " +
                                                                                                          "AND br.CourseNumber = g.CourseNumber " +
                                                                                                          "AND br.SectionID = g.SectionID " +
                                                                                                      "JOIN " + cbgbenchmarkstable + " b ON br.CourseNumber = b.CourseNumber AND br.SectionID = b.SectionID AND br.GradeTermCode = b.GradeTermCode " +
                                                                                                           "AND br.SubjectAreaID = b.SubjectAreaID AND br.StandardID = b.StandardID AND br.BenchmarkID = b.ID " +
                                                                                                      "JOIN " + cbgasessmenttable + " ass ON br.CourseNumber = ass.CourseNumber AND br.SectionID = ass.SectionID AND br.GradeTermCode = ass.GradeTermCode " +
                                                                                                               "AND br.SubjectAreaID = ass.SubjectAreaID  AND br.StandardID = ass.StandardID AND br.BenchmarkID = ass.BenchmarkID AND br.AssessmentID = ass.AssessmentID " +
                                                                                                      "LEFT JOIN " + assignmentstablename + " a1 ON b.CategoryID = a1.CategoryID AND b.AssignmentID = a1.AssignmentID " +
                                                                                                      "JOIN " + coursesectionstablename + " cs ON cs.CourseNum = br.CourseNumber AND cs.SectionID = br.SectionID AND cs.Teacher = br.TeacherNumber " +
                                                                                                      "WHERE g.IsStudentStillInClass = 1 AND (br.TeacherNumber = " + teacher_num.ToString() + " OR (cs.AdditionalTeacher1 = " + teacher_num.ToString() + " AND cs.Teacher2GradebookAccess = 2)) " +
                                                                                                      "AND br.GradeTermCode IN (" + termcodes_list + ") " +
                                                                                                      "ORDER BY br.AssessmentID;");
        // A retyped copy as before: columns 1 to 3 become Int16, and columns 14 (CategoryID) and
        // 15 (AssignmentID) become Int32. The variable is then pointed at the copy, so every later
        // step uses the retyped rows.
        DataTable MyTableAssessmentScores3 = all_MyTableAssessmentScores.Clone();

        MyTableAssessmentScores3.Columns[1].DataType = typeof(System.Int16);
        MyTableAssessmentScores3.Columns[2].DataType = typeof(System.Int16);
        MyTableAssessmentScores3.Columns[3].DataType = typeof(System.Int16);
        MyTableAssessmentScores3.Columns[14].DataType = typeof(System.Int32);
        MyTableAssessmentScores3.Columns[15].DataType = typeof(System.Int32);

        foreach (DataRow item in all_MyTableAssessmentScores.Rows)
        {
            MyTableAssessmentScores3.ImportRow(item);
        }

        all_MyTableAssessmentScores = MyTableAssessmentScores3;


        // Extra text columns are appended to the retyped table. ResultName and
        // ResultNameDescription are filled in the loop below from the matching result definition.
        DataColumn newColumn = new DataColumn();

        newColumn = new DataColumn();
        newColumn.DataType = System.Type.GetType("System.String");
        newColumn.ColumnName = "ResultName";
        all_MyTableAssessmentScores.Columns.Add(newColumn);

        newColumn = new DataColumn();
        newColumn.DataType = System.Type.GetType("System.String");
        newColumn.ColumnName = "ResultCutoff";
        all_MyTableAssessmentScores.Columns.Add(newColumn);

        newColumn = new DataColumn();
        newColumn.DataType = System.Type.GetType("System.String");
        newColumn.ColumnName = "ResultColor";
        all_MyTableAssessmentScores.Columns.Add(newColumn);

        newColumn = new DataColumn();
        newColumn.DataType = System.Type.GetType("System.String");
        newColumn.ColumnName = "ResultNameDescription";
        all_MyTableAssessmentScores.Columns.Add(newColumn);

        // Loads result definitions for every course and section in the year and building table,
        // with no WHERE clause. Each result row is matched to them in memory by course, section,
        // term and ID. ValueDisplay is empty when the definition is excluded from calculation and
        // otherwise shows Value with one decimal; for example, 3 gives "3.0". Rows are ordered by
        // Value, highest first.
        string query1 = "SELECT CourseNumber , SectionID , GradeTermCode , SubjectAreaID , ID , Name , Description , Cutoff , ResultColor , Value " +
                            ", (CASE WHEN IsNotUsedInCalculation = 1 THEN '' ELSE FORMAT(Value, 1) END) AS ValueDisplay " +
                            ", IsProficiencyTarget , (CASE WHEN IsProficiencyTarget = 1 THEN 'Yes' ELSE 'No' END) AS IsProficiencyTargetDisplay " +
                            ", IsNotUsedInCalculation , (CASE WHEN IsNotUsedInCalculation = 1 THEN 'Yes' ELSE 'No' END) AS IsNotUsedInCalculationDisplay ";

        // CBGResultDisplay picks what ResultNameDescription holds: 0 gives the value text, 1 the
        // definition name and 2 an empty string. Any other value adds no such column. The loops
        // below apply the same three cases to the rows they fill.
        switch (Convert.ToInt32(Session["CBGResultDisplay"]))
        {
            case 0:
                query1 = query1 + ", (CASE WHEN IsNotUsedInCalculation = 1 THEN '' ELSE FORMAT(Value, 1) END) AS ResultNameDescription ";
                break;
            case 1:
                query1 = query1 + ", Name AS ResultNameDescription ";
                break;
            case 2:
                query1 = query1 + ", '' AS ResultNameDescription ";
                break;
        }

        query1 = query1 + "FROM " + cbgresultdefstable + " ";
        query1 = query1 + "ORDER BY Value DESC, ValueDisplay DESC;";


        DataTable MyTableResultsDefinitions = DataAccess.RunSqlQuerywithDataTable(query1);

        // Fills result text for each assessment result. A ResultID of 0 or below means no result
        // and gets ResultName "#FFFFFF". A positive ID with no matching definition is skipped,
        // which leaves both columns null for that row.
        for (int i = 0; i <= all_MyTableAssessmentScores.Rows.Count - 1; i++)
        {
            int CourseNumber = Convert.ToInt32(all_MyTableAssessmentScores.Rows[i]["CourseNumber"]);
            int SectionID = Convert.ToInt32(all_MyTableAssessmentScores.Rows[i]["SectionID"]);
            int GradeTermCode = Convert.ToInt32(all_MyTableAssessmentScores.Rows[i]["GradeTermCode"]);
            int ResultID = Convert.ToInt32(all_MyTableAssessmentScores.Rows[i]["ResultID"]);

            if (ResultID > 0)
            {
                DataRow[] foundscorerows;
                // The lookup key is course, section, term and the result's ID, and only the first
                // matching definition is used.
                foundscorerows = MyTableResultsDefinitions.Select("CourseNumber = " + CourseNumber.ToString() + " AND SectionID = " + SectionID.ToString() + " AND GradeTermCode = " + GradeTermCode.ToString() + " AND ID = " + ResultID.ToString());
                if (foundscorerows.Length == 0)
                {
                    continue;
                }

                // ResultName receives the definition's ResultColor value, not its Name; the
                // description then follows the session display mode.
                all_MyTableAssessmentScores.Rows[i]["ResultName"] = foundscorerows[0]["ResultColor"].ToString();

                switch (Convert.ToInt32(Session["CBGResultDisplay"]))
                {
                    case 0:
                        all_MyTableAssessmentScores.Rows[i]["ResultNameDescription"] = foundscorerows[0]["ValueDisplay"].ToString();
                        break;
                    case 1:
                        all_MyTableAssessmentScores.Rows[i]["ResultNameDescription"] = foundscorerows[0]["Name"].ToString();
                        break;
                    case 2:
                        all_MyTableAssessmentScores.Rows[i]["ResultNameDescription"] = "";
                        break;
                }

                continue;
            }
            else
            {
                // NO RESULT FOR THIS ROW
                all_MyTableAssessmentScores.Rows[i]["ResultName"] = "#FFFFFF";
            }
        }

        // The same fill for benchmarks tied to assignments, keyed on CalculatedResultID. MyTable2
        // is already the filtered copy that becomes Tables[6], so the values written here are the
        // ones the report shows.
        for (int i = 0; i <= MyTable2.Rows.Count - 1; i++)
            {
                int CourseNumber = Convert.ToInt32(MyTable2.Rows[i]["CourseNumber"]);
                int SectionID = Convert.ToInt32(MyTable2.Rows[i]["SectionID"]);
                int GradeTermCode = Convert.ToInt32(MyTable2.Rows[i]["GradeTermCode"]);
                int CalculatedResultID = Convert.ToInt32(MyTable2.Rows[i]["CalculatedResultID"]);

                if (CalculatedResultID > 0)
                {
                    DataRow[] foundscorerows;
                    foundscorerows = MyTableResultsDefinitions.Select("CourseNumber = " + CourseNumber.ToString() + " AND SectionID = " + SectionID.ToString() + " AND GradeTermCode = " + GradeTermCode.ToString() + " AND ID = " + CalculatedResultID.ToString());
                    if (foundscorerows.Length == 0)
                    {
                        continue;
                    }

                    MyTable2.Rows[i]["CalculatedResultName"] = foundscorerows[0]["ResultColor"].ToString();

                    switch (Convert.ToInt32(Session["CBGResultDisplay"]))
                    {
                        case 0:
                            MyTable2.Rows[i]["CalculatedResultNameDescription"] = foundscorerows[0]["ValueDisplay"].ToString();
                            break;
                        case 1:
                            MyTable2.Rows[i]["CalculatedResultNameDescription"] = foundscorerows[0]["Name"].ToString();
                            break;
                        case 2:
                            MyTable2.Rows[i]["CalculatedResultNameDescription"] = "";
                            break;
                    }

                    continue;
                }
                else
                {
                    // NO RESULT FOR THIS ROW
                    MyTable2.Rows[i]["CalculatedResultName"] = "#FFFFFF";
                }
            }

        // These filters run after the fill because ToTable copies rows, and later edits to the
        // source would not reach the copies. Results tied to neither a category nor an assignment
        // become Tables[5], linked under Tables[4] through BenchmarksResults.
        DataView view8 = new DataView(all_MyTableAssessmentScores);
        view8.RowFilter = "CategoryID = 0 AND AssignmentID = 0";
        MyTable3 = view8.ToTable();

        DataView view9 = new DataView(all_MyTableAssessmentScores);
        // Results tied to an assignment dated on or before the publish date, or undated, become
        // Tables[7]. They are linked under Tables[6] through AssignmentsBenchmarksResults and
        // directly under students through StudentsBenchmarkResultsAssignments.
        view9.RowFilter = "CategoryID <> 0 AND AssignmentID <> 0 AND (AssignmentDate <= #" + cur_date + "# OR AssignmentDate IS NULL)";
        MyTableAssessmentScores = view9.ToTable();

        #endregion


        // grade calculation info
        DataTable MyTableGradeCalc = new DataTable();
        // Loads grade calculation settings for every term of the teacher's sections, with no term
        // filter. The section loop matches rows by term, and a section with no matching row keeps
        // the defaults set there.
        string query = "SELECT gc.CourseNumber , gc.SectionID , gc.GradeTermCode , gc.GradeCalculationType , gc.IsGradeScaleBased " +
                         ", gc.GradeScaleMax, gc.TeacherNumber " +
                  "FROM " + gradecalculationtablename + " gc " +
                  "JOIN " + coursesectionstablename + " cs ON gc.CourseNumber = cs.CourseNum " +
                                                         "AND gc.SectionID = cs.SectionID " +
                  "WHERE (gc.TeacherNumber = " + teacher_num.ToString() + " " +
                         "OR (cs.AdditionalTeacher1 = " + teacher_num.ToString() + " " +
                             "AND cs.Teacher2GradebookAccess = 2));";
        MyTableGradeCalc = DataAccess.RunSqlQuerywithDataTable(query);

        // Second-level percentages are recalculated only when the building does not calculate
        // using letter grades.
        if (Is_CalcUsingLetterGrades == false)
        {
            // Lists the distinct course, section, term and teacher combinations that have
            // categories in the listed terms, along with the course's term type and grading
            // scheme.
            query = "SELECT DISTINCT c.CourseName " +
                                         ", cat.CourseNumber , cat.SectionID , cat.GradeTermCode , c.CourseTermType , c.GradingSchemeID " +
                                         ", gc.GradeCalculationType , gc.IsGradeScaleBased , cat.TeacherNumber " +
                            "FROM " + categoriestablename + " cat " +
                            "JOIN " + gradecalculationtablename + " gc ON cat.CourseNumber = gc.CourseNumber AND cat.SectionID = gc.SectionID AND cat.GradeTermCode = gc.GradeTermCode " +
                            "JOIN " + coursesectionstablename + " cs ON cat.CourseNumber = cs.CourseNum AND cat.SectionID = cs.SectionID AND cat.TeacherNumber = cs.Teacher " +
                            "JOIN " + districtcoursestablename + " c ON cs.CourseNum = c.CourseNum " +
                            "WHERE (cat.TeacherNumber = " + teacher_num.ToString() + " OR (cs.AdditionalTeacher1 = " + teacher_num.ToString() + " AND cs.Teacher2GradebookAccess = 2)) AND cat.GradeTermCode IN (" + termcodes_list + ");";

            DataTable MyTableGradingSchemes = DataAccess.RunSqlQuerywithDataTable(query);

            for (int i = 0; i <= MyTableGradingSchemes.Rows.Count - 1; i++)
            {
                int cur_course_num = Convert.ToInt32(MyTableGradingSchemes.Rows[i]["CourseNumber"]);
                int cur_section_id = Convert.ToInt32(MyTableGradingSchemes.Rows[i]["SectionID"]);
                int cur_course_term_type = Convert.ToInt32(MyTableGradingSchemes.Rows[i]["CourseTermType"]);
                int cur_grading_scheme_id = Convert.ToInt32(MyTableGradingSchemes.Rows[i]["GradingSchemeID"]);
                int cur_grade_term_code = Convert.ToInt32(MyTableGradingSchemes.Rows[i]["GradeTermCode"]);
                int cur_teacher_num = Convert.ToInt32(MyTableGradingSchemes.Rows[i]["TeacherNumber"]);
                DataRow[] foundgradecalcrows;
                DataRow[] foundscalebasedrows;

                // Neither filter includes GradeTermCode. So a type 3 setting, or a scale-based
                // setting, in any term of this section and teacher skips the recalculation for
                // every term of it.
                foundgradecalcrows = MyTableGradeCalc.Select("CourseNumber = " + cur_course_num.ToString() + "AND SectionID = " + cur_section_id.ToString() + " AND TeacherNumber = " + cur_teacher_num.ToString() + " AND GradeCalculationType = 3");
                foundscalebasedrows = MyTableGradeCalc.Select("CourseNumber = " + cur_course_num.ToString() + "AND SectionID = " + cur_section_id.ToString() + " AND TeacherNumber = " + cur_teacher_num.ToString() + " AND IsGradeScaleBased = 1");

                // if grade calculation type is not letter grade and is not based on the grade scale scheme, then go ahead and calculate second level percentages/grades (if applicable)
                if (foundgradecalcrows.Length == 0 && foundscalebasedrows.Length == 0)
                {
                    // SEMESTERS
                    if ((cur_course_term_type == 1) || (cur_course_term_type == 2) || (cur_course_term_type == 3))
                    {
                        // The level passed depends on course term type and grade term code. Term
                        // type 2 with code 5 passes 2, term type 1 with code 14 passes 3, and term
                        // type 9 with code 13 passes 9. Codes not listed for the term type make no
                        // call.
                        switch (cur_grade_term_code)
                        {
                            // QUARTERS
                            case 4:
                            case 5:
                            case 11:
                            case 12:
                            case 13:
                                // Called only for its effect; no return value is read here.
                                Gradebook.CalculateSecondLevelGradePercentages(cur_course_num, cur_section_id, 2, cur_grading_scheme_id);
                                break;
                            // TRIMSTERS
                            case 6:
                            case 7:
                            case 14:
                            case 15:
                            case 16:
                                Gradebook.CalculateSecondLevelGradePercentages(cur_course_num, cur_section_id, 3, cur_grading_scheme_id);
                                break;
                        }
                    }
                    // HEXMESTERS
                    if ((cur_course_term_type == 17) || (cur_course_term_type == 8) || (cur_course_term_type == 9) || (cur_course_term_type == 10))
                    {
                        // Codes 11 to 16 appear in both switches, but the two term-type sets share
                        // no value, so at most one call is made per combination.
                        switch (cur_grade_term_code)
                        {
                            // TIMS
                            case 11:
                            case 12:
                                Gradebook.CalculateSecondLevelGradePercentages(cur_course_num, cur_section_id, 8, cur_grading_scheme_id);
                                break;
                            // MODS
                            case 13:
                            case 14:
                                Gradebook.CalculateSecondLevelGradePercentages(cur_course_num, cur_section_id, 9, cur_grading_scheme_id);
                                break;
                            // HINS
                            case 15:
                            case 16:
                                Gradebook.CalculateSecondLevelGradePercentages(cur_course_num, cur_section_id, 10, cur_grading_scheme_id);
                                break;

                            default:
                                break;
                        }
                    }
                }

            }
        }

        // Main student query: one row per student, course section, term and teacher, for students
        // still in the class. The first SELECT covers multi-assignment categories and needs at
        // least one assignment in the category; the second covers single-assignment categories
        // without the assignment join. UNION removes duplicate rows. Every grade and lock column
        // is fetched so the loop below can pick the ones for the row's term. Ordering by last name
        // ignores apostrophes.
        query = "SELECT DISTINCT c.CourseName , c.CourseTermType , c.GradingSchemeID " +
                                    ", cat.CourseNumber , cat.SectionID , cat.GradeTermCode , x.GradeTermCodeDescription , g.GradesID " +
                                    ", st.StuRefNum , st.Grade , t.Teacher AS AdvisorName , CONCAT(st.LastName, ', ', st.FirstName) AS StudentName , st.Lastname , st.FirstName , st.MiddleName " +
                                    ", g.IsLockedExamGradeFinal , g.IsLockedYearGradeFinal , g.IsLockedQtr1GradeFinal " +
                                    ", g.IsLockedQtr2GradeFinal , g.IsLockedQtr3GradeFinal , g.IsLockedQtr4GradeFinal , g.IsLockedSem1GradeFinal , g.IsLockedSem2GradeFinal " +
                                    ", g.IsLockedTri1GradeFinal , g.IsLockedTri2GradeFinal , g.IsLockedTri3GradeFinal , g.IsLockedHex1GradeFinal , g.IsLockedHex2GradeFinal , g.IsLockedHex3GradeFinal " +
                                    ", g.IsLockedHex4GradeFinal , g.IsLockedHex5GradeFinal , g.IsLockedHex6GradeFinal " + 
                                    ", g.ExamGradeCurrent , g.YearGradeCurrent , g.Qtr1GradeCurrent , g.Qtr2GradeCurrent , g.Qtr3GradeCurrent , g.Qtr4GradeCurrent " +
                                    ", g.Sem1GradeCurrent , g.Sem2GradeCurrent , g.Tri1GradeCurrent , g.Tri2GradeCurrent , g.Tri3GradeCurrent " +
                                    ", g.Hex1GradeCurrent , g.Hex2GradeCurrent , g.Hex3GradeCurrent , g.Hex4GradeCurrent , g.Hex5GradeCurrent , g.Hex6GradeCurrent " + 
                                    ", 99 AS GradeNumber , 'False' AS IsLocked " +
                                    ", g.Sem1CurrentPercentage , g.Sem2CurrentPercentage , g.Tri1CurrentPercentage , g.Tri2CurrentPercentage , g.Tri3CurrentPercentage " +
                                    ", '' AS SecondLevelPercentageDisplay , '' AS SecondLevelGradeLetter , cat.TeacherNumber " +
                             "FROM " + studentstablename + " st " +
                             "JOIN " + gradestablename + " g ON st.StuRefNum = g.StuRefNum " +
                             "JOIN " + categoriestablename + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID " +
                             "JOIN " + assignmentstablename + " a ON a.CategoryID = cat.CategoryID " +
                             "JOIN " + coursestablename + " gc ON gc.CourseNumber = cat.CourseNumber AND gc.SectionID = cat.SectionID AND gc.TeacherNumber = cat.TeacherNumber " +
                             "JOIN " + coursesectionstablename + " cs ON gc.CourseNumber = cs.CourseNum AND gc.SectionID = cs.SectionID AND gc.TeacherNumber = cs.Teacher " +
                             "JOIN " + districtcoursestablename + " c ON c.CourseNum = cs.CourseNum " +
                             "LEFT JOIN " + teacherstablename + " t ON st.HomeRoom = t.TeacherNumber " +
                             "JOIN " + yeartablename + " x ON cat.GradeTermCode = x.GradeTermCode " +
                             "WHERE (cat.TeacherNumber = " + teacher_num.ToString() + " OR (cs.AdditionalTeacher1 = " + teacher_num.ToString() + " AND cs.Teacher2GradebookAccess = 2)) " +
                                   "AND cat.GradeTermCode IN (" + termcodes_list + ") " +
                                    "AND cat.IsSingleAssignmentCategory = 0 " +
                                    "AND g.IsStudentStillInClass = 1 " +
                             "UNION " +
                             "SELECT DISTINCT c.CourseName , c.CourseTermType , c.GradingSchemeID  " +
                                     ", cat.CourseNumber , cat.SectionID , cat.GradeTermCode , x.GradeTermCodeDescription , g.GradesID  " +
                                     ", st.StuRefNum , st.Grade , t.Teacher AS AdvisorName , CONCAT(st.LastName, ', ', st.FirstName) AS StudentName , st.Lastname , st.FirstName , st.MiddleName  " +
                                     ", g.IsLockedExamGradeFinal , g.IsLockedYearGradeFinal , g.IsLockedQtr1GradeFinal " +
                                     ", g.IsLockedQtr2GradeFinal , g.IsLockedQtr3GradeFinal , g.IsLockedQtr4GradeFinal , g.IsLockedSem1GradeFinal , g.IsLockedSem2GradeFinal " +
                                     ", g.IsLockedTri1GradeFinal , g.IsLockedTri2GradeFinal , g.IsLockedTri3GradeFinal , g.IsLockedHex1GradeFinal , g.IsLockedHex2GradeFinal , g.IsLockedHex3GradeFinal " +
                                     ", g.IsLockedHex4GradeFinal , g.IsLockedHex5GradeFinal , g.IsLockedHex6GradeFinal " + 
                                     ", g.ExamGradeCurrent , g.YearGradeCurrent , g.Qtr1GradeCurrent , g.Qtr2GradeCurrent , g.Qtr3GradeCurrent , g.Qtr4GradeCurrent  " +
                                     ", g.Sem1GradeCurrent , g.Sem2GradeCurrent , g.Tri1GradeCurrent , g.Tri2GradeCurrent , g.Tri3GradeCurrent " +
                                     ", g.Hex1GradeCurrent , g.Hex2GradeCurrent , g.Hex3GradeCurrent , g.Hex4GradeCurrent , g.Hex5GradeCurrent , g.Hex6GradeCurrent " + 
                                     ", 99 AS GradeNumber , 'False' AS IsLocked  " +
                                     ", g.Sem1CurrentPercentage , g.Sem2CurrentPercentage , g.Tri1CurrentPercentage , g.Tri2CurrentPercentage , g.Tri3CurrentPercentage " +
                                     ", '' AS SecondLevelPercentageDisplay , '' AS SecondLevelGradeLetter , cat.TeacherNumber " +
                             "FROM " + studentstablename + " st " +
                             "JOIN " + gradestablename + " g ON st.StuRefNum = g.StuRefNum " +
                             "JOIN " + categoriestablename + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID " +
                             "JOIN " + coursestablename + " gc ON gc.CourseNumber = cat.CourseNumber AND gc.SectionID = cat.SectionID AND gc.TeacherNumber = cat.TeacherNumber " +
                             "JOIN " + coursesectionstablename + " cs ON gc.CourseNumber = cs.CourseNum AND gc.SectionID = cs.SectionID AND gc.TeacherNumber = cs.Teacher " +
                             "JOIN " + districtcoursestablename + " c ON c.CourseNum = cs.CourseNum " +
                             "LEFT JOIN " + teacherstablename + " t ON st.HomeRoom = t.TeacherNumber " +
                             "JOIN " + yeartablename + " x ON cat.GradeTermCode = x.GradeTermCode " +                   
                             "WHERE (cat.TeacherNumber = " + teacher_num.ToString() + " OR (cs.AdditionalTeacher1 = " + teacher_num.ToString() + " AND cs.Teacher2GradebookAccess = 2))  " +
                                "AND cat.GradeTermCode IN (" + termcodes_list + ") " +
                                "AND cat.IsSingleAssignmentCategory = 1 " +
                                "AND g.IsStudentStillInClass = 1 " +
                             "ORDER BY CourseNumber, SectionID, GradeTermCode, REPLACE(LastName,'''',''), FirstName, MiddleName;";


        MyTable = DataAccess.RunSqlQuerywithDataTable(query);

        // The grade-number to grade-name table, used after calculation to set GradeLetter on each
        // student row.
        DataTable MyTableGradeValues = Gradebook.LoadGradeValues();


        // Picks the grade and lock columns for each row's term code. Codes 1 and 17 read the Year
        // columns, 2 and 3 read Sem1 and Sem2, 4 to 7 read Qtr1 to Qtr4, 8 to 10 read Tri1 to
        // Tri3, 11 to 16 read Hex1 to Hex6, and any other code reads the Exam columns. For
        // example, code 9 reads Tri2GradeCurrent and IsLockedTri2GradeFinal. Convert.ToInt32
        // throws on a NULL grade column.
        for (int i = 0; i <= MyTable.Rows.Count - 1; i++)
        {
            int CourseNumber = Convert.ToInt32(MyTable.Rows[i]["CourseNumber"]);
            int SectionID = Convert.ToInt32(MyTable.Rows[i]["SectionID"]);
            int CourseTermType = Convert.ToInt32(MyTable.Rows[i]["CourseTermType"]);
            int GradingSchemeID = Convert.ToInt32(MyTable.Rows[i]["GradingSchemeID"]);
            int GradeTermCode = Convert.ToInt32(MyTable.Rows[i]["GradeTermCode"]);
            int Grade = 0;
            bool IsLocked = false;

            switch (GradeTermCode)
            {
                case 1:
                case 17:
                    Grade = Convert.ToInt32(MyTable.Rows[i]["YearGradeCurrent"]);
                    IsLocked = Convert.ToBoolean(MyTable.Rows[i]["IsLockedYearGradeFinal"]);
                    break;
                case 2:
                    Grade = Convert.ToInt32(MyTable.Rows[i]["Sem1GradeCurrent"]);
                    IsLocked = Convert.ToBoolean(MyTable.Rows[i]["IsLockedSem1GradeFinal"]);
                    break;
                case 3:
                    Grade = Convert.ToInt32(MyTable.Rows[i]["Sem2GradeCurrent"]);
                    IsLocked = Convert.ToBoolean(MyTable.Rows[i]["IsLockedSem2GradeFinal"]);
                    break;
                case 4:
                    Grade = Convert.ToInt32(MyTable.Rows[i]["Qtr1GradeCurrent"]);
                    IsLocked = Convert.ToBoolean(MyTable.Rows[i]["IsLockedQtr1GradeFinal"]);
                    break;
                case 5:
                    Grade = Convert.ToInt32(MyTable.Rows[i]["Qtr2GradeCurrent"]);
                    IsLocked = Convert.ToBoolean(MyTable.Rows[i]["IsLockedQtr2GradeFinal"]);
                    break;
                case 6:
                    Grade = Convert.ToInt32(MyTable.Rows[i]["Qtr3GradeCurrent"]);
                    IsLocked = Convert.ToBoolean(MyTable.Rows[i]["IsLockedQtr3GradeFinal"]);
                    break;
                case 7:
                    Grade = Convert.ToInt32(MyTable.Rows[i]["Qtr4GradeCurrent"]);
                    IsLocked = Convert.ToBoolean(MyTable.Rows[i]["IsLockedQtr4GradeFinal"]);
                    break;
                case 8:
                    Grade = Convert.ToInt32(MyTable.Rows[i]["Tri1GradeCurrent"]);
                    IsLocked = Convert.ToBoolean(MyTable.Rows[i]["IsLockedTri1GradeFinal"]);
                    break;
                case 9:
                    Grade = Convert.ToInt32(MyTable.Rows[i]["Tri2GradeCurrent"]);
                    IsLocked = Convert.ToBoolean(MyTable.Rows[i]["IsLockedTri2GradeFinal"]);
                    break;
                case 10:
                    Grade = Convert.ToInt32(MyTable.Rows[i]["Tri3GradeCurrent"]);
                    IsLocked = Convert.ToBoolean(MyTable.Rows[i]["IsLockedTri3GradeFinal"]);
                    break;
                case 11:
                    Grade = Convert.ToInt32(MyTable.Rows[i]["Hex1GradeCurrent"]);
                    IsLocked = Convert.ToBoolean(MyTable.Rows[i]["IsLockedHex1GradeFinal"]);
                    break;
                case 12:
                    Grade = Convert.ToInt32(MyTable.Rows[i]["Hex2GradeCurrent"]);
                    IsLocked = Convert.ToBoolean(MyTable.Rows[i]["IsLockedHex2GradeFinal"]);
                    break;
                case 13:
                    Grade = Convert.ToInt32(MyTable.Rows[i]["Hex3GradeCurrent"]);
                    IsLocked = Convert.ToBoolean(MyTable.Rows[i]["IsLockedHex3GradeFinal"]);
                    break;
                case 14:
                    Grade = Convert.ToInt32(MyTable.Rows[i]["Hex4GradeCurrent"]);
                    IsLocked = Convert.ToBoolean(MyTable.Rows[i]["IsLockedHex4GradeFinal"]);
                    break;
                case 15:
                    Grade = Convert.ToInt32(MyTable.Rows[i]["Hex5GradeCurrent"]);
                    IsLocked = Convert.ToBoolean(MyTable.Rows[i]["IsLockedHex5GradeFinal"]);
                    break;
                case 16:
                    Grade = Convert.ToInt32(MyTable.Rows[i]["Hex6GradeCurrent"]);
                    IsLocked = Convert.ToBoolean(MyTable.Rows[i]["IsLockedHex6GradeFinal"]);
                    break;

                default:
                    Grade = Convert.ToInt32(MyTable.Rows[i]["ExamGradeCurrent"]);
                    IsLocked = Convert.ToBoolean(MyTable.Rows[i]["IsLockedExamGradeFinal"]);
                    break;
            }

            // These overwrite the literal 99 and 'False' from the query. Because IsLocked came
            // from a text literal, its column holds text; the bool is stored in its text form and
            // parsed back with Convert.ToBoolean when the student rows are built.
            MyTable.Rows[i]["GradeNumber"] = Grade;
            MyTable.Rows[i]["IsLocked"] = IsLocked;
        }


        // Returns one row per distinct course, section, teacher, term, term type and grading
        // scheme. Each row becomes one CalculateToDate call with its own student table.
        DataTable MyTableCourseSections = Common_thread_safe.SelectDistinct(MyTable, new string[] { "CourseNumber", "SectionID", "TeacherNumber", "GradeTermCode", "CourseTermType", "GradingSchemeID" });
        DataTable MyTableStudents = new DataTable();
        DataTable MyTableCategories = new DataTable();
        DataTable MyTableAssignments = new DataTable();

        for (int i = 0; i <= MyTableCourseSections.Rows.Count - 1; i++)
        {
            int CourseNumber = Convert.ToInt32(MyTableCourseSections.Rows[i]["CourseNumber"]);
            int SectionID = Convert.ToInt32(MyTableCourseSections.Rows[i]["SectionID"]);
            int TeacherNumber = Convert.ToInt32(MyTableCourseSections.Rows[i]["TeacherNumber"]);
            int GradeTermCode = Convert.ToInt32(MyTableCourseSections.Rows[i]["GradeTermCode"]);
            int CourseTermType = Convert.ToInt32(MyTableCourseSections.Rows[i]["CourseTermType"]);
            int GradingSchemeID = Convert.ToInt32(MyTableCourseSections.Rows[i]["GradingSchemeID"]);
            // Defaults used when no settings row matches this section, term and teacher:
            // calculation type 1, not scale based, and a scale maximum of 0.
            int GradeCalculationType = 1;
            bool IsGradeScaleBased = false;
            double GradeScaleMax = 0;

            // Unlike the second-level check, this lookup matches settings by term as well, so each
            // term of a section can use different settings.
            DataRow[] foundcalcrows = MyTableGradeCalc.Select("CourseNumber = " + CourseNumber.ToString() + " AND SectionID = " + SectionID.ToString() + " AND GradeTermCode = " + GradeTermCode.ToString() + " AND TeacherNumber = " + TeacherNumber.ToString());
            if (foundcalcrows.Length != 0)
            {
                GradeCalculationType = Convert.ToInt32(foundcalcrows[0]["GradeCalculationType"]);
                IsGradeScaleBased = Convert.ToBoolean(foundcalcrows[0]["IsGradeScaleBased"]);
                GradeScaleMax = Convert.ToDouble(foundcalcrows[0]["GradeScaleMax"]);
            }

            // A new table is built per section, so CalculateToDate sees only this section's
            // students.
            DataTable MyTableCourseStudents = BuildMainDataTable();
            foreach (DataRow studentrow in MyTable.Select("CourseNumber = " + CourseNumber.ToString() + " AND SectionID = " + SectionID.ToString() + " AND GradeTermCode = " + GradeTermCode.ToString() + " AND TeacherNumber = " + TeacherNumber.ToString()))
            {
                long StuRefNum = Convert.ToInt64(studentrow["StuRefNum"]);
                string StudentName = studentrow["StudentName"].ToString();
                int GradesID = Convert.ToInt32(studentrow["GradesID"]);
                string AdvisorName = studentrow["AdvisorName"].ToString();
                int GradeNumber = Convert.ToInt32(studentrow["GradeNumber"]);
                bool IsLocked = Convert.ToBoolean(studentrow["IsLocked"]);
                string CourseName = studentrow["CourseName"].ToString();
                string GradeTermCodeDescription = studentrow["GradeTermCodeDescription"].ToString();
                string SecondLevelPercentageDisplay = studentrow["SecondLevelPercentageDisplay"].ToString();
                string SecondLevelGradeLetter = studentrow["SecondLevelGradeLetter"].ToString();

                DataRow row = MyTableCourseStudents.NewRow();

                row["CourseName"] = CourseName;
                row["CourseNumber"] = CourseNumber;
                row["CourseSectionID"] = SectionID;
                row["CourseSectionTeacherNumber"] = TeacherNumber;
                row["GradeTermCode"] = GradeTermCode;
                row["GradeCalculationType"] = GradeCalculationType;
                row["GradesID"] = GradesID;
                row["StuRefNum"] = StuRefNum;
                row["Student"] = StudentName;
                row["Advisor"] = AdvisorName;
                row["Grade"] = GradeNumber;
                row["Locked"] = IsLocked;
                row["IsGradeScaleBased"] = IsGradeScaleBased;
                row["CourseTermType"] = CourseTermType;
                row["GradingSchemeID"] = GradingSchemeID;
                row["GradeTermCodeDescription"] = GradeTermCodeDescription;
                row["SecondLevelPercentageDisplay"] = SecondLevelPercentageDisplay;
                row["SecondLevelGradeLetter"] = SecondLevelGradeLetter;

                MyTableCourseStudents.Rows.Add(row);
            }

            // Loads score info and grade cutoffs for this teacher, section and term. The score
            // info table is also the source of every category and assignment score looked up below
            // for this section's students.
            DataTable MyTableScoreInfo = Gradebook.GetAssignmentScoreInfo(TeacherNumber, CourseNumber, SectionID, GradeTermCode);
            DataTable MyTableGradeCutoffs = Gradebook.LoadCourseGradeCutoffs(TeacherNumber, CourseNumber, SectionID, GradeTermCode);
            DataTable MyTableCategoryAverages;
            // CalculateToDate returns the calculated student rows. Through the out parameter it
            // also returns per-student category averages, which are read below as RoundedAverage.
            // It receives cur_date, the text box value, rather than the SQL-formatted
            // publish_date.
            DataTable MyTableCalculated = Gradebook.CalculateToDate(MyTableCourseStudents, CourseNumber, MyTableScoreInfo, MyTableGradeCutoffs, GradeCalculationType, IsGradeScaleBased, GradeScaleMax, cur_date, Is_RoundToDetermineGrades, out MyTableCategoryAverages);
            // On the first section, Merge gives the initially empty MyTableStudents the calculated
            // schema. With no sections it keeps no columns and no rows, so the relations and the
            // DELETE below are built only when it has rows.
            MyTableStudents.Merge(MyTableCalculated);

            // For each calculated student, two queries fetch that student's categories and
            // assignments. The number of queries therefore grows with students times sections.
            for (int j = 0; j <= MyTableCalculated.Rows.Count - 1; j++)
            {
                long StuRefNum = Convert.ToInt64(MyTableCalculated.Rows[j]["StuRefNum"]);
                int CurrentCourseNumber = Convert.ToInt32(MyTableCalculated.Rows[j]["CourseNumber"]);
                int CurrentCourseSectionID = Convert.ToInt32(MyTableCalculated.Rows[j]["CourseSectionID"]);
                int CurrentCourseTeacherNumber = Convert.ToInt32(MyTableCalculated.Rows[j]["CourseSectionTeacherNumber"]);
                int CurrentGradeTermCode = Convert.ToInt32(MyTableCalculated.Rows[j]["GradeTermCode"]);

                // Selects the categories visible on the publish date. These are multi-assignment
                // categories with at least one assignment dated on or before publish_date or
                // undated, plus single-assignment categories judged by their own date. The rows
                // built below take averages and flags from calculation and score data rather than
                // from this query's literal columns. Rows are ordered by SortOrder, then the raw
                // category date, then CategoryID.
                string query_categories = "SELECT DISTINCT cat.CourseNumber , cat.SectionID , cat.GradeTermCode , g.StuRefNum , cat.CategoryID , cat.CategoryName " +
                                                ", DATE_FORMAT(cat.CategoryDate, '%m/%d/%Y') AS CategoryDate , cat.CategoryDate AS CategoryDateOrder , cat.CategoryPoints " +
                                                ", CONCAT(CAST(cat.CategoryWeight AS CHAR), '%') AS CategoryWeight , '000.000%' AS RoundedAverage , 'False' AS BlankScore , 'False' AS MissingScore " +
                                                ", cat.SortOrder , cat.IsExtraCredit , '000%' AS StandAloneCategoryAverage " +
                                          "FROM " + gradestablename + " g " +
                                          "JOIN " + categoriestablename + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID " +
                                          "JOIN " + assignmentstablename + " ass ON ass.CategoryID = cat.CategoryID " +
                                          "WHERE cat.TeacherNumber = " + CurrentCourseTeacherNumber.ToString() + " AND cat.CourseNumber = " + CurrentCourseNumber.ToString() + " " +
                                                "AND cat.SectionID = " + CurrentCourseSectionID.ToString() + " AND cat.GradeTermCode = " + CurrentGradeTermCode.ToString() + " " +
                                                "AND cat.IsSingleAssignmentCategory = 0 " +
                                                "AND (ass.AssignmentDate <= '" + publish_date + "' OR ass.AssignmentDate IS NULL) " +
                                                "AND g.StuRefNum = " + StuRefNum.ToString() + " " +
                                          "UNION " +
                                          "SELECT DISTINCT cat.CourseNumber , cat.SectionID , cat.GradeTermCode , g.StuRefNum , cat.CategoryID , cat.CategoryName " +
                                                ", DATE_FORMAT(cat.CategoryDate, '%m/%d/%Y') AS CategoryDate , cat.CategoryDate AS CategoryDateOrder , cat.CategoryPoints " +
                                                ", CONCAT(CAST(cat.CategoryWeight AS CHAR), '%') AS CategoryWeight , '000.000%' AS RoundedAverage , 'False' AS BlankScore , 'False' AS MissingScore " +
                                                ", cat.SortOrder , cat.IsExtraCredit , '000%' AS StandAloneCategoryAverage " +
                                          "FROM " + gradestablename + " g " +
                                          "JOIN " + categoriestablename + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID " +
                                          "WHERE cat.TeacherNumber = " + CurrentCourseTeacherNumber.ToString() + " AND cat.CourseNumber = " + CurrentCourseNumber.ToString() + " " +
                                                "AND cat.SectionID = " + CurrentCourseSectionID.ToString() + " AND cat.GradeTermCode = " + CurrentGradeTermCode.ToString() + " " +
                                                "AND (cat.CategoryDate <= '" + publish_date + "' OR cat.CategoryDate IS NULL) " +
                                                "AND g.StuRefNum = " + StuRefNum.ToString() + " " +
                                                "AND cat.IsSingleAssignmentCategory = 1 " +
                                          "ORDER BY SortOrder ASC, CategoryDateOrder ASC, CategoryID ASC;";
                DataTable MyTableStudentCategories = DataAccess.RunSqlQuerywithDataTable(query_categories);

                // Selects assignments of multi-assignment categories dated on or before
                // publish_date, or undated, with category settings copied onto each row.
                // AssignmentWeight is text. When the category's AssignmentWeights is 3 it is the
                // weight with one decimal; otherwise the same text gets "%" appended, so 25 gives
                // "25.0%". Rows are ordered by SortOrder, then the raw date, then AssignmentID.
                string query_assignments = "SELECT DISTINCT cat.CourseNumber , cat.SectionID , cat.GradeTermCode , g.StuRefNum , ass.CategoryID , ass.AssignmentID " +
                                                ", DATE_FORMAT(ass.AssignmentDate, '%m/%d/%Y') AS AssignmentDate , ass.AssignmentDate AS AssignmentDateOrder , ass.AssignmentName , ass.AssignmentPoints " +
                                                ", (CASE WHEN cat.AssignmentWeights = 3 THEN CAST(FORMAT(ass.AssignmentWeight, 1) AS CHAR) ELSE CONCAT(CAST(FORMAT(ass.AssignmentWeight, 1) AS CHAR), '%') END) AS AssignmentWeight " +
                                                ", 'False' AS BlankScore , 'False' AS MissingScore , 'False' AS DroppedAssignment , ass.SortOrder , cat.IsExtraCredit " +
                                                ", cat.CalculateOption , cat.LowScoresToDrop , cat.RecentScores , cat.DecayingAverage " +
                                           "FROM " + gradestablename + " g " +
                                           "JOIN " + categoriestablename + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID " +
                                           "JOIN " + assignmentstablename + " ass ON cat.CategoryID = ass.CategoryID " +
                                           "WHERE cat.TeacherNumber = " + CurrentCourseTeacherNumber.ToString() + " AND cat.CourseNumber = " + CurrentCourseNumber.ToString() + " " +
                                                "AND cat.SectionID = " + CurrentCourseSectionID.ToString() + " AND cat.GradeTermCode = " + CurrentGradeTermCode.ToString() + " " +
                                                "AND (ass.AssignmentDate <= '" + publish_date + "' OR ass.AssignmentDate IS NULL) " +
                                                "AND g.StuRefNum = " + StuRefNum.ToString() + " " +
                                                "AND cat.IsSingleAssignmentCategory = 0 " +
                                           "ORDER BY SortOrder ASC, AssignmentDateOrder ASC, AssignmentID ASC;";
                DataTable MyTableStudentAssignments = DataAccess.RunSqlQuerywithDataTable(query_assignments);

                // A fresh category table per student; its rows are merged into the DataSet's
                // category table after this loop.
                DataTable MyTableCategoryRows = BuildMainCategoryDataTable();
                for (int k = 0; k <= MyTableStudentCategories.Rows.Count - 1; k++)
                {
                    int CategoryID = Convert.ToInt32(MyTableStudentCategories.Rows[k]["CategoryID"]);
                    bool IsExtraCredit = Convert.ToBoolean(MyTableStudentCategories.Rows[k]["IsExtraCredit"]);
                    double CategoryPoints = Convert.ToDouble(MyTableStudentCategories.Rows[k]["CategoryPoints"]);
                    string CategoryDate = MyTableStudentCategories.Rows[k]["CategoryDate"].ToString();

                    // A category with assignments shows the sum of their points instead of its own
                    // CategoryPoints. For example, assignments of 10 and 20 points give 30.
                    if (MyTableStudentAssignments.Select("CategoryID = " + CategoryID.ToString() + " AND StuRefNum = " + StuRefNum.ToString()).Length != 0)
                    {
                        CategoryPoints = Convert.ToDouble(MyTableStudentAssignments.Compute("SUM(AssignmentPoints)", "CategoryID = " + CategoryID.ToString() + " AND StuRefNum = " + StuRefNum.ToString()));
                    }

                    // The average comes from the category table returned by CalculateToDate; it is
                    // 0 when the student has no entry for this category.
                    DataRow[] foundaveragerows = MyTableCategoryAverages.Select("CategoryID = " + CategoryID.ToString() + " AND StuRefNum = " + StuRefNum.ToString());
                    double RoundedAverage = 0;
                    if (foundaveragerows.Length != 0)
                    {
                        RoundedAverage = Convert.ToDouble(foundaveragerows[0]["RoundedAverage"]);
                    }

                    // Category-level scores are stored with AssignmentID 0. Without a match, the
                    // category keeps empty score text and sets neither flag.
                    DataRow[] foundscorerows = MyTableScoreInfo.Select("CategoryID = " + CategoryID.ToString() + " AND AssignmentID = 0 AND StuRefNum = " + StuRefNum.ToString());
                    string Score = "";
                    string ScoreDisplay = "";
                    string ScoreNote = "";
                    bool BlankScore = false;
                    bool MissingScore = false;
                    double AssignmentPoints = 0;
                    double StandAloneAverage = 0;

                    if (foundscorerows.Length != 0)
                    {
                        Score = foundscorerows[0]["Score"].ToString();
                        ScoreDisplay = foundscorerows[0]["ScoreDisplay"].ToString();
                        ScoreNote = foundscorerows[0]["ScoreNote"].ToString();
                        // A non-empty note is shown with a leading "*"; an empty note stays empty,
                        // so the score-note area is hidden later.
                        if (ScoreNote != "")
                        {
                            ScoreNote = "*" + ScoreNote;
                        }

                        // A category dated after the server's current date is not flagged as
                        // missing or blank. Undated categories count as current. Today's date is
                        // used here, not the publish date.
                        bool FutureCategory = false;
                        if (CategoryDate != "")
                        {
                            DateTime CatDate = Convert.ToDateTime(CategoryDate);
                            DateTime Today = DateTime.Now.Date;
                            if (CatDate > Today)
                            {
                                FutureCategory = true;
                            }
                        }

                        BlankScore = false;
                        MissingScore = false;

                        // Maps the stored display code. X, HI, P and I, as well as MT, A, C, E and
                        // N, become score "0.0" with display "code = " and no flag. LX, LI, M and
                        // MI do the same but also set MissingScore, unless the category is extra
                        // credit or future. An empty code sets BlankScore under the same rule, and
                        // anything else is treated as a number.
                        switch (ScoreDisplay)
                        {
                            case "X":
                                Score = "0.0";
                                ScoreDisplay = "X = ";
                                break;
                            case "LX":
                                Score = "0.0";
                                ScoreDisplay = "LX = ";
                                if (IsExtraCredit == false && FutureCategory == false)
                                {
                                    MissingScore = true;
                                }
                                break;
                            case "LI":
                                Score = "0.0";
                                ScoreDisplay = "LI = ";
                                if (IsExtraCredit == false && FutureCategory == false)
                                {
                                    MissingScore = true;
                                }
                                break;
                            case "M":
                                Score = "0.0";
                                ScoreDisplay = "M = ";
                                if (IsExtraCredit == false && FutureCategory == false)
                                {
                                    MissingScore = true;
                                }
                                break;
                            case "MI":
                                Score = "0.0";
                                ScoreDisplay = "MI = ";
                                if (IsExtraCredit == false && FutureCategory == false)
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
                                ScoreDisplay = ScoreDisplay + " = ";
                                break;
                            case "":
                                ScoreDisplay = "";
                                if (IsExtraCredit == false && FutureCategory == false)
                                {
                                    BlankScore = true;
                                }
                                break;
                            // Numeric category scores show two decimals on scale-based sections,
                            // and one decimal followed by " = " otherwise. For example, "9" gives
                            // "9.0 = ".
                            default:
                                if (IsGradeScaleBased)
                                {
                                    ScoreDisplay = Convert.ToDouble(Score).ToString("N2");
                                }
                                else
                                {
                                    ScoreDisplay = Convert.ToDouble(Score).ToString("N1") + " = ";
                                }
                                break;
                        }
                    }

                    DataRow row = MyTableCategoryRows.NewRow();

                    row["CourseNumber"] = CurrentCourseNumber;
                    row["SectionID"] = CurrentCourseSectionID;
                    row["GradeTermCode"] = CurrentGradeTermCode;
                    row["StuRefNum"] = StuRefNum;
                    row["CategoryID"] = CategoryID;
                    row["CategoryName"] = MyTableStudentCategories.Rows[k]["CategoryName"];
                    row["CategoryDate"] = MyTableStudentCategories.Rows[k]["CategoryDate"].ToString();
                    row["CategoryPoints"] = CategoryPoints;
                    row["CategoryWeight"] = MyTableStudentCategories.Rows[k]["CategoryWeight"];
                    row["CategoryScore"] = ScoreDisplay;
                    row["ScoreNote"] = ScoreNote;
                    row["SortOrder"] = MyTableStudentCategories.Rows[k]["SortOrder"];

                    // For calculation type 3, the category shows its own percentage: score divided
                    // by the score row's AssignmentPoints, times 100. For example, 5 of 10 gives
                    // "50%", and RoundedAverage is left empty. A category with no score leaves the
                    // percentage empty.
                    if (GradeCalculationType == 3)
                    {
                        if (Score != "")
                        {
                            double dblScore = Convert.ToDouble(Score);
                            AssignmentPoints = Convert.ToDouble(foundscorerows[0]["AssignmentPoints"]);
                            StandAloneAverage = dblScore / AssignmentPoints * 100;
                            row["StandAloneCategoryAverage"] = StandAloneAverage.ToString() + "%";
                        }
                        else
                        {
                            row["StandAloneCategoryAverage"] = "";
                        }
                        row["RoundedAverage"] = "";
                    }
                    else
                    {
                        // Other calculation types show RoundedAverage with three decimals and "%",
                        // so 87.5 gives "87.500%". On scale-based sections it is empty.
                        if (IsGradeScaleBased)
                        {
                            row["RoundedAverage"] = "";
                        }
                        else
                        {
                            row["RoundedAverage"] = RoundedAverage.ToString("N3") + "%";
                        }
                        row["StandAloneCategoryAverage"] = "";
                    }

                    row["BlankScore"] = BlankScore;
                    row["MissingScore"] = MissingScore;

                    // When the license does not show percentages for this course, the rounded
                    // average is emptied after being computed.
                    if (Lic_Specs.IsShowPercentagesClient(CurrentCourseNumber, clientnum) == false)
                    {
                        row["RoundedAverage"] = "";
                    }

                    MyTableCategoryRows.Rows.Add(row);
                }
                // Each student's category rows are merged into the shared category table that
                // becomes Tables[1].
                MyTableCategories.Merge(MyTableCategoryRows);

                DataTable MyTableAssignmentRows = BuildMainAssignmentDataTable();
                // The same scheme applied to assignment scores, matched by student, assignment and
                // category, with a per-assignment percentage and the dropped flag added.
                for (int k = 0; k <= MyTableStudentAssignments.Rows.Count - 1; k++)
                {
                    int CategoryID = Convert.ToInt32(MyTableStudentAssignments.Rows[k]["CategoryID"]);
                    int AssignmentID = Convert.ToInt32(MyTableStudentAssignments.Rows[k]["AssignmentID"]);
                    double AssignmentPoints = Convert.ToDouble(MyTableStudentAssignments.Rows[k]["AssignmentPoints"]);
                    bool IsExtraCredit = Convert.ToBoolean(MyTableStudentAssignments.Rows[k]["IsExtraCredit"]);
                    string AssignmentDate = MyTableStudentAssignments.Rows[k]["AssignmentDate"].ToString();

                    // The filter spells AssignmentId and CategoryId with different case from the
                    // column names. DataTable expressions still resolve them, because column
                    // lookup falls back to a case-insensitive match.
                    DataRow[] foundscorerows = MyTableScoreInfo.Select("StuRefNum = " + StuRefNum.ToString() + " AND AssignmentId = " + AssignmentID.ToString() + " AND CategoryId = " + CategoryID.ToString());
                    string Score = "";
                    string ScoreDisplay = "";
                    string ScoreNote = "";
                    bool DroppedAssignment = false;
                    bool BlankScore = false;
                    bool MissingScore = false;
                    string AssignmentAverage = "0%";

                    if (foundscorerows.Length != 0)
                    {
                        Score = foundscorerows[0]["Score"].ToString();
                        ScoreDisplay = foundscorerows[0]["ScoreDisplay"].ToString();
                        ScoreNote = foundscorerows[0]["ScoreNote"].ToString();
                        if (ScoreNote != "")
                        {
                            ScoreNote = "*" + ScoreNote;
                        }

                        // Whether an assignment is in the future is judged against today's date,
                        // as for categories, and an undated assignment counts as current.
                        bool FutureAssignment = false;
                        if (AssignmentDate != "")
                        {
                            DateTime ADate = Convert.ToDateTime(AssignmentDate);
                            DateTime Today = DateTime.Now.Date;
                            if (ADate > Today)
                            {
                                FutureAssignment = true;
                            }
                        }

                        // The dropped flag comes from the score info row; the weighted and
                        // total-points assignment handlers later label it.
                        if (Convert.ToBoolean(foundscorerows[0]["DroppedAssignment"]))
                        {
                            DroppedAssignment = true;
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
                                if (IsExtraCredit == false && FutureAssignment == false)
                                {
                                    MissingScore = true;
                                }
                                break;
                            case "LI":
                                Score = "0.0";
                                // When the client counts these codes as half, an LI or MI score
                                // becomes half the assignment's points with one decimal; for
                                // example, 15 points gives "7.5". Otherwise it is "0.0". Only
                                // assignment rows apply this, so category-level LI and MI stay
                                // "0.0".
                                if (Lic_Specs.Is_MI_LI_Count_Half_Client(clientnumber))
                                {
                                    Score = (0.5 * AssignmentPoints).ToString("N1");
                                }
                                ScoreDisplay = "LI = ";
                                if (IsExtraCredit == false && FutureAssignment == false)
                                {
                                    MissingScore = true;
                                }
                                break;
                            case "M":
                                Score = "0.0";
                                ScoreDisplay = "M = ";
                                if (IsExtraCredit == false && FutureAssignment == false)
                                {
                                    MissingScore = true;
                                }
                                break;
                            case "MI":
                                Score = "0.0";
                                if (Lic_Specs.Is_MI_LI_Count_Half_Client(clientnumber))
                                {
                                    Score = (0.5 * AssignmentPoints).ToString("N1");
                                }
                                ScoreDisplay = "MI = ";
                                if (IsExtraCredit == false && FutureAssignment == false)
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
                                ScoreDisplay = ScoreDisplay + " = ";
                                break;
                            case "":
                                ScoreDisplay = "";
                                if (IsExtraCredit == false && FutureAssignment == false)
                                {
                                    BlankScore = true;
                                }
                                break;
                            // Numeric assignment scores always show two decimals, with " = "
                            // appended unless the section is scale based. Category scores use one
                            // decimal instead.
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

                        // The percentage is score divided by points, times 100, with no decimals;
                        // for example, "7.5" of 15 gives "50%". It is skipped when points are 0
                        // and left empty on scale-based sections. Without a score row, the text
                        // stays "0%".
                        double Average = 0;
                        if (AssignmentPoints > 0 && Score != "")
                        {
                            if (IsGradeScaleBased)
                            {
                                AssignmentAverage = "";
                            }
                            else
                            {
                                Average = Convert.ToDouble(Score) / AssignmentPoints * 100;
                                AssignmentAverage = Average.ToString("N0") + "%";
                            }
                        }

                        // These codes and an empty code clear the percentage. LI, MI and the MT,
                        // A, C, E, N codes keep it, so a half-credit LI of 7.5 on 15 points still
                        // shows "50%".
                        if (ScoreDisplay == "LX = " || ScoreDisplay == "X = " || ScoreDisplay == "M = " || ScoreDisplay == "" || ScoreDisplay == "HI = " || ScoreDisplay == "P = " || ScoreDisplay == "I = ")
                        {
                            AssignmentAverage = "";
                        }
                    }

                    DataRow row = MyTableAssignmentRows.NewRow();

                    row["CourseNumber"] = CurrentCourseNumber;
                    row["SectionID"] = CurrentCourseSectionID;
                    row["GradeTermCode"] = CurrentGradeTermCode;
                    row["StuRefNum"] = StuRefNum;
                    row["CategoryID"] = CategoryID;
                    row["AssignmentID"] = AssignmentID;
                    row["AssignmentName"] = MyTableStudentAssignments.Rows[k]["AssignmentName"];
                    row["AssignmentDate"] = MyTableStudentAssignments.Rows[k]["AssignmentDate"].ToString();
                    row["AssignmentPoints"] = AssignmentPoints;
                    row["AssignmentWeight"] = MyTableStudentAssignments.Rows[k]["AssignmentWeight"];
                    row["SortOrder"] = MyTableStudentAssignments.Rows[k]["SortOrder"];
                    row["BlankScore"] = BlankScore;
                    row["MissingScore"] = MissingScore;
                    row["AssignmentAverage"] = AssignmentAverage;
                    row["DroppedAssignment"] = DroppedAssignment;
                    row["AssignmentScore"] = ScoreDisplay;
                    row["ScoreNote"] = ScoreNote;

                    // As for categories, a percentage hidden by the license is emptied after it
                    // was computed.
                    if (Lic_Specs.IsShowPercentagesClient(CurrentCourseNumber, clientnum) == false)
                    {
                        row["AssignmentAverage"] = "";
                    }

                    // Category calculation settings are carried onto each assignment row so the
                    // assignment handlers can read CalculateOption from the item.
                    row["CalculateOption"] = MyTableStudentAssignments.Rows[k]["CalculateOption"];
                    row["LowScoresToDrop"] = MyTableStudentAssignments.Rows[k]["LowScoresToDrop"];
                    row["RecentScores"] = MyTableStudentAssignments.Rows[k]["RecentScores"];
                    row["DecayingAverage"] = MyTableStudentAssignments.Rows[k]["DecayingAverage"];

                    MyTableAssignmentRows.Rows.Add(row);
                }
                MyTableAssignments.Merge(MyTableAssignmentRows);
            }
        }

        // Sets each student's grade letter from the grade-value table. Every Grade number must
        // exist there, because the first matching row is read directly.
        for (int i = 0; i <= MyTableStudents.Rows.Count - 1; i++)
        {
            int Grade = Convert.ToInt32(MyTableStudents.Rows[i]["Grade"]);
            string GradeLetter = MyTableGradeValues.Select("GradeNumber = " + Grade.ToString())[0]["GradeName"].ToString();
            MyTableStudents.Rows[i]["GradeLetter"] = GradeLetter;
        }

        // Builds each student's missing-score message by counting flagged category and assignment
        // rows that share the student's course, section, term and student number. The Boolean
        // columns are compared to the text 'True' in these expressions.
        for (int i = 0; i <= MyTableStudents.Rows.Count - 1; i++)
        {
            int CourseNumber = Convert.ToInt32(MyTableStudents.Rows[i]["CourseNumber"]);
            int SectionID = Convert.ToInt32(MyTableStudents.Rows[i]["CourseSectionID"]);
            int GradeTermCode = Convert.ToInt32(MyTableStudents.Rows[i]["GradeTermCode"]);
            long StuRefNum = Convert.ToInt64(MyTableStudents.Rows[i]["StuRefNum"]);
            string filter = "CourseNumber = " + CourseNumber.ToString() + " AND SectionID = " + SectionID.ToString() + " AND GradeTermCode = " + GradeTermCode.ToString() + " AND StuRefNum = " + StuRefNum.ToString();

            int BlankAssignments = MyTableAssignments.Select(filter + " AND BlankScore = 'True'").Length;
            int MissingAssignments = MyTableAssignments.Select(filter + " AND MissingScore = 'True'").Length;
            int BlankCategories = MyTableCategories.Select(filter + " AND BlankScore = 'True'").Length;
            int MissingCategories = MyTableCategories.Select(filter + " AND MissingScore = 'True'").Length;
            int TotalBlank = BlankAssignments + BlankCategories;
            int TotalMissing = MissingAssignments + MissingCategories;

            string MissingScoresDisplay = "";
            // Precedence runs from both kinds of flag, to missing only, to not-entered only. For
            // example, one LX assignment and nothing blank gives "* Some scores are missing".
            if (TotalMissing > 0 && TotalBlank > 0)
            {
                MissingScoresDisplay = "* Some missing scores and some scores not entered";
            }
            else if (TotalMissing > 0)
            {
                MissingScoresDisplay = "* Some scores are missing";
            }
            else if (TotalBlank > 0)
            {
                MissingScoresDisplay = "* Some scores are not entered";
            }
            else
            {
                MissingScoresDisplay = "";
            }

            MyTableStudents.Rows[i]["MissingScoresDisplay"] = MissingScoresDisplay;
            // A client setting can empty the message after it is computed, while the counts still
            // run.
            if (Lic_Specs.IsHideMissingAScoreMessageClient())
            {
                MyTableStudents.Rows[i]["MissingScoresDisplay"] = "";
            }
        }

        // Table order fixes the indexes used by the relations below: 0 students, 1 categories, 2
        // assignments, 3 standards, 4 benchmarks, 5 benchmark results, 6 benchmarks tied to
        // assignments, and 7 assessment results tied to assignments.
        DataSet MyDataSet = new DataSet();
        MyDataSet.Tables.Add(MyTableStudents);
        MyDataSet.Tables.Add(MyTableCategories);
        MyDataSet.Tables.Add(MyTableAssignments);
        MyDataSet.Tables.Add(MyTable1);
        MyDataSet.Tables.Add(MyTableBenchmarks);
        MyDataSet.Tables.Add(MyTable3);
        MyDataSet.Tables.Add(MyTable2);
        MyDataSet.Tables.Add(MyTableAssessmentScores);

        // Relations are added only when students exist, because without them MyTableStudents has
        // no columns. Relations created without the createConstraints argument also add
        // constraints. So parent key combinations must be unique and every child row must match a
        // parent, or adding the relation throws.
        if (MyTableStudents.Rows.Count > 0)
        {
            DataColumn[] parentcolumns1 = new DataColumn[] { MyDataSet.Tables[0].Columns["CourseNumber"], MyDataSet.Tables[0].Columns["CourseSectionID"], MyDataSet.Tables[0].Columns["GradeTermCode"], MyDataSet.Tables[0].Columns["StuRefNum"] };
            DataColumn[] childcolumns1 = new DataColumn[] { MyDataSet.Tables[1].Columns["CourseNumber"], MyDataSet.Tables[1].Columns["SectionID"], MyDataSet.Tables[1].Columns["GradeTermCode"], MyDataSet.Tables[1].Columns["StuRefNum"] };
            // Links students to categories; the student table's CourseSectionID pairs with the
            // category table's SectionID. The repeater handlers read children by these relation
            // names, so a rename must be made in both places.
            MyDataSet.Relations.Add(new DataRelation("CourseSectionGradeTermStuRefNum1", parentcolumns1, childcolumns1));

            DataColumn[] parentcolumns2 = new DataColumn[] { MyDataSet.Tables[1].Columns["CourseNumber"], MyDataSet.Tables[1].Columns["SectionID"], MyDataSet.Tables[1].Columns["GradeTermCode"], MyDataSet.Tables[1].Columns["StuRefNum"], MyDataSet.Tables[1].Columns["CategoryID"] };
            DataColumn[] childcolumns2 = new DataColumn[] { MyDataSet.Tables[2].Columns["CourseNumber"], MyDataSet.Tables[2].Columns["SectionID"], MyDataSet.Tables[2].Columns["GradeTermCode"], MyDataSet.Tables[2].Columns["StuRefNum"], MyDataSet.Tables[2].Columns["CategoryID"] };
            // Links categories to assignments on course, section, term, student and category.
            MyDataSet.Relations.Add(new DataRelation("StuRefNumCategoryID", parentcolumns2, childcolumns2));

            DataColumn[] parentcolumns3 = new DataColumn[] { MyDataSet.Tables[0].Columns["CourseNumber"], MyDataSet.Tables[0].Columns["CourseSectionID"], MyDataSet.Tables[0].Columns["GradeTermCode"], MyDataSet.Tables[0].Columns["StuRefNum"] };
            DataColumn[] childcolumns3 = new DataColumn[] { MyDataSet.Tables[7].Columns["CourseNumber"], MyDataSet.Tables[7].Columns["SectionID"], MyDataSet.Tables[7].Columns["GradeTermCode"], MyDataSet.Tables[7].Columns["StuRefNum"] };
            // Links students directly to the assignment-linked assessment results in Tables[7].
            // rpt_students_ItemDataBound only counts these children to decide whether the legend
            // is shown.
            MyDataSet.Relations.Add(new DataRelation("StudentsBenchmarkResultsAssignments", parentcolumns3, childcolumns3));

            DataColumn[] parentcolumns4 = new DataColumn[] { MyDataSet.Tables[2].Columns["StuRefNum"], MyDataSet.Tables[2].Columns["CourseNumber"], MyDataSet.Tables[2].Columns["SectionID"], MyDataSet.Tables[2].Columns["GradeTermCode"], MyDataSet.Tables[2].Columns["CategoryID"], MyDataSet.Tables[2].Columns["AssignmentID"] };
            DataColumn[] childcolumns4 = new DataColumn[] { MyDataSet.Tables[6].Columns["StuRefNum"], MyDataSet.Tables[6].Columns["CourseNumber"], MyDataSet.Tables[6].Columns["SectionID"], MyDataSet.Tables[6].Columns["GradeTermCode"], MyDataSet.Tables[6].Columns["CategoryID"], MyDataSet.Tables[6].Columns["AssignmentID"] };
            // Links assignments to the benchmarks tied to them, matching on student, course,
            // section, term, category and assignment.
            MyDataSet.Relations.Add(new DataRelation("AssignmentsStandardsBenchmarks", parentcolumns4, childcolumns4));

            DataColumn[] parentcolumns5 = new DataColumn[] { MyDataSet.Tables[6].Columns["StuRefNum"], MyDataSet.Tables[6].Columns["CourseNumber"], MyDataSet.Tables[6].Columns["SectionID"], MyDataSet.Tables[6].Columns["GradeTermCode"], MyDataSet.Tables[6].Columns["SubjectAreaID"], MyDataSet.Tables[6].Columns["StandardID"], MyDataSet.Tables[6].Columns["BenchmarkID"], MyDataSet.Tables[6].Columns["CategoryID"], MyDataSet.Tables[6].Columns["AssignmentID"] };
            DataColumn[] childcolumns5 = new DataColumn[] { MyDataSet.Tables[7].Columns["StuRefNum"], MyDataSet.Tables[7].Columns["CourseNumber"], MyDataSet.Tables[7].Columns["SectionID"], MyDataSet.Tables[7].Columns["GradeTermCode"], MyDataSet.Tables[7].Columns["SubjectAreaID"], MyDataSet.Tables[7].Columns["StandardID"], MyDataSet.Tables[7].Columns["BenchmarkID"], MyDataSet.Tables[7].Columns["CategoryID"], MyDataSet.Tables[7].Columns["AssignmentID"] };
            // Links assignment-linked benchmarks to their assessment results, matching on nine key
            // columns including subject area, standard and benchmark.
            MyDataSet.Relations.Add(new DataRelation("AssignmentsBenchmarksResults", parentcolumns5, childcolumns5));

            DataColumn[] parentcolumns6 = new DataColumn[] { MyDataSet.Tables[0].Columns["CourseNumber"], MyDataSet.Tables[0].Columns["CourseSectionID"], MyDataSet.Tables[0].Columns["GradeTermCode"], MyDataSet.Tables[0].Columns["StuRefNum"] };
            DataColumn[] childcolumns6 = new DataColumn[] { MyDataSet.Tables[3].Columns["CourseNumber"], MyDataSet.Tables[3].Columns["SectionID"], MyDataSet.Tables[3].Columns["GradeTermCode"], MyDataSet.Tables[3].Columns["StuRefNum"] };
            // Links students to standards with createConstraints set to false. No constraints are
            // added, so standards rows need no matching student row and student keys need not be
            // unique for this relation.
            MyDataSet.Relations.Add(new DataRelation("StudentsStandards", parentcolumns6, childcolumns6, false));

            DataColumn[] parentcolumns7 = new DataColumn[] { MyDataSet.Tables[3].Columns["StuRefNum"], MyDataSet.Tables[3].Columns["CourseNumber"], MyDataSet.Tables[3].Columns["SectionID"], MyDataSet.Tables[3].Columns["GradeTermCode"], MyDataSet.Tables[3].Columns["SubjectAreaID"], MyDataSet.Tables[3].Columns["StandardID"] };
            DataColumn[] childcolumns7 = new DataColumn[] { MyDataSet.Tables[4].Columns["StuRefNum"], MyDataSet.Tables[4].Columns["CourseNumber"], MyDataSet.Tables[4].Columns["SectionID"], MyDataSet.Tables[4].Columns["GradeTermCode"], MyDataSet.Tables[4].Columns["SubjectAreaID"], MyDataSet.Tables[4].Columns["StandardID"] };
            // Links standards to benchmarks on student, course, section, term, subject area and
            // standard.
            MyDataSet.Relations.Add(new DataRelation("StandardsBenchmarks", parentcolumns7, childcolumns7));

            DataColumn[] parentcolumns8 = new DataColumn[] { MyDataSet.Tables[4].Columns["StuRefNum"], MyDataSet.Tables[4].Columns["CourseNumber"], MyDataSet.Tables[4].Columns["SectionID"], MyDataSet.Tables[4].Columns["GradeTermCode"], MyDataSet.Tables[4].Columns["SubjectAreaID"], MyDataSet.Tables[4].Columns["StandardID"], MyDataSet.Tables[4].Columns["BenchmarkID"] };
            DataColumn[] childcolumns8 = new DataColumn[] { MyDataSet.Tables[5].Columns["StuRefNum"], MyDataSet.Tables[5].Columns["CourseNumber"], MyDataSet.Tables[5].Columns["SectionID"], MyDataSet.Tables[5].Columns["GradeTermCode"], MyDataSet.Tables[5].Columns["SubjectAreaID"], MyDataSet.Tables[5].Columns["StandardID"], MyDataSet.Tables[5].Columns["BenchmarkID"] };
            // Links benchmarks to their assessment results, adding BenchmarkID to the standard's
            // key.
            MyDataSet.Relations.Add(new DataRelation("BenchmarksResults", parentcolumns8, childcolumns8));
        }

        // Binding runs rpt_students_ItemDataBound for each student row. That handler binds the
        // nested category, assignment and competency repeaters through the relations above.
        this.rpt_students.DataSource = MyDataSet.Tables[0].DefaultView;
        this.rpt_students.DataBind();

        // The bound repeater is rendered into a string, not the response, so each student's report
        // can be stored separately.
        StringBuilder sb = new StringBuilder();
        HtmlTextWriter htw = new HtmlTextWriter(new StringWriter(sb));
        this.rpt_students.RenderControl(htw);
        string report_html = sb.ToString();

        // Split relies on the rendered output marking each student with these two div markers. The
        // start marker has no closing '>', so after Split each fragment begins with the rest of
        // that tag's attributes, which the regex below reads. Text between student items produces
        // fragments the regex does not match.
        string start_record = "<div id=\"div_start_record\"";
        string end_record = "<div id=\"div_end_record\" style=\"display:none\"></div>";
        string[] records = report_html.Split(new string[] { start_record, end_record }, StringSplitOptions.RemoveEmptyEntries);

        string insert_query = "";
        string delete_query = "";
        int record_count = 0;

        // Earlier published rows are removed for every teacher number among the published students
        // and all listed term codes. This runs as one transaction before any insert, and the
        // inserts run later in separate transactions.
        if (MyTableStudents.Rows.Count > 0)
        {
            DataTable MyTableTeachers = Common_thread_safe.SelectDistinct(MyTableStudents, new string[] { "CourseSectionTeacherNumber" });
            for (int i = 0; i <= MyTableTeachers.Rows.Count - 1; i++)
            {
                int CourseSectionTeacherNumber = Convert.ToInt32(MyTableTeachers.Rows[i]["CourseSectionTeacherNumber"]);
                // One DELETE per distinct section teacher is concatenated into a single batch, so
                // a co-taught section's rows are replaced under its own teacher number.
                delete_query = delete_query + "DELETE FROM " + publishtablename + " WHERE GradeTermCode IN (" + termcodes_list + ") AND TeacherNumber = " + CourseSectionTeacherNumber.ToString() + ";";
            }

            if (delete_query != "")
            {
                DataAccess.RunNonQueryTransaction(delete_query);
            }
        }

        for (int i = 0; i <= records.Length - 1; i++)
        {
            string record_html = records[i].ToString();

            // Reads the key and summary attributes from the start marker. They must appear in this
            // exact order and in single quotes. The five key values must be digits; the other four
            // may be any text without an apostrophe. Without a match every group is empty, and the
            // key check below skips the fragment.
            Regex record_regex = new Regex("CourseNumber='(?<CourseNumber>[0-9]+)' CourseSectionID='(?<CourseSectionID>[0-9]+)' CourseSectionTeacherNumber='(?<CourseSectionTeacherNumber>[0-9]+)' GradeTermCode='(?<GradeTermCode>[0-9]+)' StuRefNum='(?<StuRefNum>[0-9]+)' PresentGrade='(?<PresentGrade>[^']*)' PresentPercentage='(?<PresentPercentage>[^']*)' TotalPoints='(?<TotalPoints>[^']*)' MissingScoresDisplay='(?<MissingScoresDisplay>[^']*)'", RegexOptions.IgnoreCase);
            Match record_match = record_regex.Match(record_html);

            string strCourseNumber = record_match.Groups["CourseNumber"].ToString();
            string strCourseSectionID = record_match.Groups["CourseSectionID"].ToString();
            string strCourseSectionTeacherNumber = record_match.Groups["CourseSectionTeacherNumber"].ToString();
            string strGradeTermCode = record_match.Groups["GradeTermCode"].ToString();
            string strStuRefNum = record_match.Groups["StuRefNum"].ToString();
            string PresentGrade = record_match.Groups["PresentGrade"].ToString();
            string PresentPercentage = record_match.Groups["PresentPercentage"].ToString();
            string TotalPoints = record_match.Groups["TotalPoints"].ToString();
            string MissingScores = record_match.Groups["MissingScoresDisplay"].ToString();

            // An empty TotalPoints or MissingScoresDisplay is stored as SQL NULL; otherwise the
            // escaped text is quoted.
            if (TotalPoints == "")
            {
                TotalPoints = "NULL";
            }
            else
            {
                TotalPoints = "'" + MySqlHelper.EscapeString(TotalPoints) + "'";
            }

            if (MissingScores == "")
            {
                MissingScores = "NULL";
            }
            else
            {
                MissingScores = "'" + MySqlHelper.EscapeString(MissingScores) + "'";
            }

            // Only fragments with all five keys become rows, and record_count counts only these.
            if (strCourseNumber != "" && strCourseSectionID != "" && strGradeTermCode != "" && strStuRefNum != "" && strCourseSectionTeacherNumber != "")
            {
                int CourseNumber = Convert.ToInt32(strCourseNumber);
                int CourseSectionID = Convert.ToInt32(strCourseSectionID);
                int CourseSectionTeacherNumber = Convert.ToInt32(strCourseSectionTeacherNumber);
                int GradeTermCode = Convert.ToInt32(strGradeTermCode);
                long StuRefNum = Convert.ToInt64(strStuRefNum);

                // The last character of the percentage text is dropped before parsing, so "87.5%"
                // gives 87.5. Text of length 0 or 1 stores 0.
                int percentage_length = PresentPercentage.Length;
                double Percentage = 0;
                if (percentage_length > 1)
                {
                    PresentPercentage = PresentPercentage.Substring(0, percentage_length - 1);
                    Percentage = Convert.ToDouble(PresentPercentage);
                }

                // strip id attributes from the rendered markup
                Regex id_regex = new Regex(string.Format("(?<=<)([^/>]+)(\\s{0}=['\"][^'\"]+?['\"])([^/>]*)(?=/?>|\\s)", "id"), RegexOptions.IgnoreCase);
                // Keeps the tag name and its other attributes and removes the id attribute from
                // each tag; the match ignores case. For example, <span id="lbl_x" class="a">
                // becomes <span class="a">.
                record_html = id_regex.Replace(record_html, new MatchEvaluator(m => m.Groups[1].Value + m.Groups[3].Value));

                // Restores the start marker, with a space before the remaining attributes, and the
                // end marker, both of which Split removed.
                string record_report_html = start_record + " " + record_html + end_record;
                // Apostrophes become "&#39", and the whole fragment is then escaped for use inside
                // a quoted SQL literal.
                record_report_html = record_report_html.Replace("'", "&#39");
                record_report_html = MySqlHelper.EscapeString(record_report_html);
                PresentGrade = MySqlHelper.EscapeString(PresentGrade);

                string report_value = "";
                // When compression is enabled, the HTML is stored through MySQL's COMPRESS
                // function instead of as a plain quoted string.
                if (SqlGenericFunctions.IsCompressionEnabled())
                {
                    report_value = "COMPRESS('" + record_report_html + "')";
                }
                else
                {
                    report_value = "'" + record_report_html + "'";
                }

                // Each statement ends with ", Now());", and the batching below splits on that
                // ending, so it must stay exactly as written.
                insert_query = insert_query + "INSERT INTO " + publishtablename + " (DefaultTermCode, TeacherNumber, CourseNumber, CourseSectionID, GradeTermCode, PublishDate " +
                                                     ", PresentGrade, PresentPercentage, TotalPoints, MissingScores, StuRefNum, reportHTML, UpdateDate) " +
                                              "VALUES (" + default_term_code.ToString() + ", " + CourseSectionTeacherNumber.ToString() + ", " + CourseNumber.ToString() + ", " + CourseSectionID.ToString() + ", " + GradeTermCode.ToString() + ", '" + publish_date + "' " +
                                                     ", '" + PresentGrade + "', " + Percentage.ToString() + ", " + TotalPoints + ", " + MissingScores + ", " + StuRefNum.ToString() + ", " + report_value + ", Now());";
                record_count++;
            }
        }

        // Runs the inserts ten at a time, each batch in its own call to RunNonQueryTransaction.
        // For example, 23 records give batches of 10, 10 and 3.
        if (insert_query != "")
        {
            // run the inserts in batches of 10
            string batch_query = "";
            // Splitting on the shared ending leaves one empty piece after the last statement. The
            // loop skips it by stopping one short, and appends the ending back to each statement.
            string[] insert_statements = insert_query.Split(new string[] { ", Now());" }, StringSplitOptions.None);
            int batch_count = 0;
            for (int i = 0; i <= insert_statements.Length - 2; i++)
            {
                batch_query = batch_query + insert_statements[i] + ", Now());";
                batch_count++;
                // Once ten statements have been collected, the batch is sent and the buffer and
                // counter are reset.
                if (batch_count >= 10 && batch_query != "")
                {
                    DataAccess.RunNonQueryTransaction(batch_query);
                    batch_query = "";
                    batch_count = 0;
                }
            }

            // Sends the remaining statements, fewer than ten, when the count is not a multiple of
            // ten.
            if (batch_count > 0 && batch_query != "")
            {
                DataAccess.RunNonQueryTransaction(batch_query);
                batch_query = "";
                batch_count = 0;
            }
        }

        // Reports the number of inserted student report records, not the number of assignments.
        this.lbl_success_assignments.Visible = true;
        this.lbl_success_assignments.Text = record_count.ToString() + " assignment records published.";
    }

    /// <summary>
    /// Publishes one row per missing or unentered score for the current teacher's sections, with no
    /// rendering. It lists every expected score, matches each against stored scores, and keeps only
    /// unscored items and four coded scores. The teacher's earlier rows for the term codes are
    /// replaced in the same transaction.
    /// </summary>
    protected void PublishMissingScores(string publish_date, int default_term_code)
    {
        string studentstablename = SqlTableDefinitions.GetAYearTablename("Students");
        string categoriestablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");
        string assignmentstablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");
        string gradestablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
        string scorestablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Scores");
        // Here coursestablename holds the Courses table, which supplies CourseName, not the
        // Gradebook_Courses table used under that name in PublishAssignments.
        string coursestablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string coursesectionstablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string yeartablename = "static_gradebook_gradeterms";
        string missingscorespublishtablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_MissingScores_Publish"); ;

        int teacher_num = Gradebook.GetCurrentTeacherNum();

        // Always uses the list without exams, regardless of the session option that
        // PublishAssignments honours.
        string termcodes_list = Gradebook.GetGradeTermCodeListFromDefaultTermCodeNoExams(default_term_code);

        // The DELETE is keyed on teacher_num, while each inserted row carries its category's
        // TeacherNumber.
        string delete_query = "DELETE FROM " + missingscorespublishtablename + " WHERE TeacherNumber = " + teacher_num.ToString() + " AND GradeTermCode IN (" + termcodes_list + ");";

        // scores
        string query8 = "SELECT s.ScoresID, s.StuRefNum, s.CategoryID, s.AssignmentID, s.Score, cat.TeacherNumber " +
                         "FROM " + scorestablename + " s " +
                         "JOIN " + assignmentstablename + " ass ON ass.CategoryID = s.CategoryID AND ass.AssignmentID = s.AssignmentID " +
                         "JOIN " + categoriestablename + " cat ON cat.CategoryID = ass.CategoryID  " +
                         "JOIN " + coursesectionstablename + " cs ON cs.CourseNum = cat.CourseNumber AND cs.SectionID = cat.SectionID AND cs.Teacher = cat.TeacherNumber " +
                         "WHERE cat.GradeTermCode IN (" + termcodes_list + ") AND " +
                         "(cat.TeacherNumber = " + teacher_num.ToString() + " OR (cs.AdditionalTeacher1 = " + teacher_num.ToString() + " AND cs.Teacher2GradebookAccess = 2)) " +
                         "AND cat.IsSingleAssignmentCategory = 0 " +
                         "AND cat.IsExtraCredit = 0 " +
                         "AND (ass.AssignmentDate <= '" + publish_date + "' OR ass.AssignmentDate IS NULL) " +
                         "UNION " +
                         "SELECT s.ScoresID, s.StuRefNum, s.CategoryID, s.AssignmentID, s.Score, cat.TeacherNumber " +
                         "FROM " + scorestablename + " s " +
                         "JOIN " + categoriestablename + " cat ON cat.CategoryID = s.CategoryID AND s.AssignmentID = 0 " +
                         "JOIN " + coursesectionstablename + " cs ON cs.CourseNum = cat.CourseNumber AND cs.SectionID = cat.SectionID AND cs.Teacher = cat.TeacherNumber " +
                         "WHERE cat.GradeTermCode IN (" + termcodes_list + ") AND " +
                         "(cat.TeacherNumber = " + teacher_num.ToString() + " OR (cs.AdditionalTeacher1 = " + teacher_num.ToString() + " AND cs.Teacher2GradebookAccess = 2)) " +
                         "AND (cat.CategoryDate <= '" + publish_date + "' OR cat.CategoryDate IS NULL) " +
                         "AND cat.IsExtraCredit = 0 " +
                         "AND cat.IsSingleAssignmentCategory = 1; ";

        // Loads stored scores for the same scope. These are assignment scores of non-extra-credit
        // multi-assignment categories dated up to publish_date, plus category-level scores
        // (AssignmentID 0) of single-assignment categories. Scores are compared as text below.
        DataTable MyTableScores = DataAccess.RunSqlQuerywithDataTable(query8);

        // Output rows, one per unscored or coded item; their count is the number reported on the
        // label.
        DataTable MyTable = new DataTable();
        DataColumn MyTableColumn = new DataColumn();

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.Int64");
        MyTableColumn.ColumnName = "StuRefNum";
        MyTable.Columns.Add(MyTableColumn);

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.String");
        MyTableColumn.ColumnName = "StudentName";
        MyTable.Columns.Add(MyTableColumn);

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.Int32");
        MyTableColumn.ColumnName = "Grade";
        MyTable.Columns.Add(MyTableColumn);

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.Int32");
        MyTableColumn.ColumnName = "CourseNumber";
        MyTable.Columns.Add(MyTableColumn);

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.String");
        MyTableColumn.ColumnName = "CourseName";
        MyTable.Columns.Add(MyTableColumn);

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.Int32");
        MyTableColumn.ColumnName = "SectionID";
        MyTable.Columns.Add(MyTableColumn);

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.Int32");
        MyTableColumn.ColumnName = "CourseSectionTeacherNumber";
        MyTable.Columns.Add(MyTableColumn);

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.Int32");
        MyTableColumn.ColumnName = "GradeTermCode";
        MyTable.Columns.Add(MyTableColumn);

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.String");
        MyTableColumn.ColumnName = "GradeTermCodeDescription";
        MyTable.Columns.Add(MyTableColumn);

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.Int32");
        MyTableColumn.ColumnName = "CategoryID";
        MyTable.Columns.Add(MyTableColumn);

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.String");
        MyTableColumn.ColumnName = "CategoryName";
        MyTable.Columns.Add(MyTableColumn);

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.Int32");
        MyTableColumn.ColumnName = "AssignmentID";
        MyTable.Columns.Add(MyTableColumn);

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.String");
        MyTableColumn.ColumnName = "AssignmentName";
        MyTable.Columns.Add(MyTableColumn);

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.String");
        MyTableColumn.ColumnName = "AssignmentDate";
        MyTable.Columns.Add(MyTableColumn);

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.Double");
        MyTableColumn.ColumnName = "AssignmentWeight";
        MyTable.Columns.Add(MyTableColumn);

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.Double");
        MyTableColumn.ColumnName = "AssignmentPoints";
        MyTable.Columns.Add(MyTableColumn);

        MyTableColumn = new DataColumn();
        MyTableColumn.DataType = System.Type.GetType("System.String");
        MyTableColumn.ColumnName = "Score";
        MyTable.Columns.Add(MyTableColumn);


        // Lists every expected score: each student still in the class against each dated or
        // undated assignment of non-extra-credit multi-assignment categories. Each
        // single-assignment category is also listed as its own item with AssignmentID 0, using the
        // category's name, weight, points and date. Score starts as a two-space literal.
        string query1 = "SELECT DISTINCT st.StuRefNum , CONCAT(st.LastName, ', ', st.FirstName) AS StudentName , st.Grade " +
                                     ", cat.CategoryID , cat.CategoryName , cat.CourseNumber , c.CourseName , cat.SectionID , cat.GradeTermCode , x.GradeTermCodeDescription  " +
                            ", ass.AssignmentID , ass.AssignmentName , ass.AssignmentWeight , ass.AssignmentPoints , ass.AssignmentDate , '  ' AS Score , cat.TeacherNumber " +
                        "FROM " + studentstablename + " st " +
                        "JOIN " + gradestablename + " g ON st.StuRefNum = g.StuRefNum " +
                        "JOIN " + coursestablename + " c ON c.CourseNum = g.CourseNumber " +
                        "JOIN " + categoriestablename + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID " +
                        "JOIN " + assignmentstablename + " ass ON cat.CategoryID = ass.CategoryID " +
                        "JOIN " + yeartablename + " x ON cat.GradeTermCode = x.GradeTermCode " +
                        "JOIN " + coursesectionstablename + " cs ON cs.CourseNum = cat.CourseNumber AND cs.SectionID = cat.SectionID AND cs.Teacher = cat.TeacherNumber " +
                        "WHERE cat.GradeTermCode IN (" + termcodes_list + ") AND " +
                        "(cat.TeacherNumber = " + teacher_num.ToString() + " OR (cs.AdditionalTeacher1 = " + teacher_num.ToString() + " AND cs.Teacher2GradebookAccess = 2)) " +
                        "AND cat.IsSingleAssignmentCategory = 0 " +
                        "AND cat.IsExtraCredit = 0 " +
                        "AND (ass.AssignmentDate <= '" + publish_date + "' OR ass.AssignmentDate IS NULL) " +
                        "AND g.IsStudentStillInClass = 1 " +
                        "UNION " +
                        "SELECT DISTINCT st.StuRefNum , CONCAT(st.LastName, ', ', st.FirstName) AS StudentName , st.Grade " +
                                     ", cat.CategoryID , cat.CategoryName , cat.CourseNumber , c.CourseName , cat.SectionID , cat.GradeTermCode , x.GradeTermCodeDescription  " +
                                     ", 0 AS AssignmentID , cat.CategoryName AS AssignmentName , cat.CategoryWeight AS AssignmentWeight, cat.CategoryPoints AS AssignmentPoints " +
                                     ", cat.CategoryDate AS AssignmentDate , '  ' AS Score , cat.TeacherNumber " +
                        "FROM " + studentstablename + " st " +
                        "JOIN " + gradestablename + " g ON st.StuRefNum = g.StuRefNum " +
                        "JOIN " + coursestablename + " c ON c.CourseNum = g.CourseNumber " +
                        "JOIN " + categoriestablename + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID " +
                        "JOIN " + yeartablename + " x ON cat.GradeTermCode = x.GradeTermCode " +
                        "JOIN " + coursesectionstablename + " cs ON cs.CourseNum = cat.CourseNumber AND cs.SectionID = cat.SectionID AND cs.Teacher = cat.TeacherNumber " +
                        "WHERE cat.GradeTermCode IN (" + termcodes_list + ") AND " +
                        "(cat.TeacherNumber = " + teacher_num.ToString() + " OR (cs.AdditionalTeacher1 = " + teacher_num.ToString() + " AND cs.Teacher2GradebookAccess = 2)) " +
                        "AND (cat.CategoryDate <= '" + publish_date + "' OR cat.CategoryDate IS NULL) " +
                        "AND g.IsStudentStillInClass = 1 " +
                        "AND cat.IsExtraCredit = 0 " +
                        "AND cat.IsSingleAssignmentCategory = 1;";

        DataTable MyTableCourses = DataAccess.RunSqlQuerywithDataTable(query1);
        // Each expected item is checked against the stored scores by student, category and
        // assignment.
        for (int i = 0; i <= MyTableCourses.Rows.Count - 1; i++)
        {
            long StuRefNum = Convert.ToInt64(MyTableCourses.Rows[i]["StuRefNum"]);
            int CategoryID = Convert.ToInt32(MyTableCourses.Rows[i]["CategoryID"]);
            int AssignmentID = Convert.ToInt32(MyTableCourses.Rows[i]["AssignmentID"]);
            string StudentName = MyTableCourses.Rows[i]["StudentName"].ToString();
            int Grade = Convert.ToInt32(MyTableCourses.Rows[i]["Grade"]);
            string CategoryName = MyTableCourses.Rows[i]["CategoryName"].ToString();
            int CurrentCourseNumber = Convert.ToInt32(MyTableCourses.Rows[i]["CourseNumber"]);
            string CurrentCourseName = MyTableCourses.Rows[i]["CourseName"].ToString();
            int CurrentCourseSectionID = Convert.ToInt32(MyTableCourses.Rows[i]["SectionID"]);
            int CurrentGradeTermCode = Convert.ToInt32(MyTableCourses.Rows[i]["GradeTermCode"]);
            string CurrentGradeTermCodeDescription = MyTableCourses.Rows[i]["GradeTermCodeDescription"].ToString();
            string AssignmentName = MyTableCourses.Rows[i]["AssignmentName"].ToString();
            double AssignmentWeight = Convert.ToDouble(MyTableCourses.Rows[i]["AssignmentWeight"]);
            double AssignmentPoints = Convert.ToDouble(MyTableCourses.Rows[i]["AssignmentPoints"]);
            string AssignmentDate = MyTableCourses.Rows[i]["AssignmentDate"].ToString();
            int CurrentCourseTeacherNumber = Convert.ToInt32(MyTableCourses.Rows[i]["TeacherNumber"]);
            string Score = "";

            DataRow[] foundrows;
            foundrows = MyTableScores.Select("StuRefNum = " + StuRefNum.ToString() + " AND CategoryID = " + CategoryID.ToString() + " AND AssignmentID = " + AssignmentID.ToString());
            // A stored score produces a row only for four values, mapped by the checks below:
            // "99998" to LX, "99997" to LI, "99996" to M and "99995" to MI. Any other stored
            // score, including an ordinary number, produces nothing. The comparison is on the
            // score's text.
            if (foundrows.Length != 0)
            {
                // marked legend
                if (foundrows[0]["Score"].ToString() == "99998")
                {
                    Score = "LX";

                    DataRow row = MyTable.NewRow();

                    row["StuRefNum"] = StuRefNum;
                    row["CategoryID"] = CategoryID;
                    row["AssignmentID"] = AssignmentID;
                    row["StudentName"] = StudentName;
                    row["Grade"] = Grade;
                    row["CategoryName"] = CategoryName;
                    row["CourseNumber"] = CurrentCourseNumber;
                    row["CourseName"] = CurrentCourseName;
                    row["SectionID"] = CurrentCourseSectionID;
                    row["CourseSectionTeacherNumber"] = CurrentCourseTeacherNumber;
                    row["GradeTermCode"] = CurrentGradeTermCode;
                    row["GradeTermCodeDescription"] = CurrentGradeTermCodeDescription;
                    row["AssignmentName"] = AssignmentName;
                    row["AssignmentWeight"] = AssignmentWeight;
                    row["AssignmentPoints"] = AssignmentPoints;
                    row["AssignmentDate"] = AssignmentDate;
                    row["Score"] = Score;

                    MyTable.Rows.Add(row);
                }
                if (foundrows[0]["Score"].ToString() == "99997")
                {
                    Score = "LI";

                    DataRow row = MyTable.NewRow();

                    row["StuRefNum"] = StuRefNum;
                    row["CategoryID"] = CategoryID;
                    row["AssignmentID"] = AssignmentID;
                    row["StudentName"] = StudentName;
                    row["Grade"] = Grade;
                    row["CategoryName"] = CategoryName;
                    row["CourseNumber"] = CurrentCourseNumber;
                    row["CourseName"] = CurrentCourseName;
                    row["SectionID"] = CurrentCourseSectionID;
                    row["CourseSectionTeacherNumber"] = CurrentCourseTeacherNumber;
                    row["GradeTermCode"] = CurrentGradeTermCode;
                    row["GradeTermCodeDescription"] = CurrentGradeTermCodeDescription;
                    row["AssignmentName"] = AssignmentName;
                    row["AssignmentWeight"] = AssignmentWeight;
                    row["AssignmentPoints"] = AssignmentPoints;
                    row["AssignmentDate"] = AssignmentDate;
                    row["Score"] = Score;

                    MyTable.Rows.Add(row);
                }
                if (foundrows[0]["Score"].ToString() == "99996")
                {
                    Score = "M";

                    DataRow row = MyTable.NewRow();

                    row["StuRefNum"] = StuRefNum;
                    row["CategoryID"] = CategoryID;
                    row["AssignmentID"] = AssignmentID;
                    row["StudentName"] = StudentName;
                    row["Grade"] = Grade;
                    row["CategoryName"] = CategoryName;
                    row["CourseNumber"] = CurrentCourseNumber;
                    row["CourseName"] = CurrentCourseName;
                    row["SectionID"] = CurrentCourseSectionID;
                    row["CourseSectionTeacherNumber"] = CurrentCourseTeacherNumber;
                    row["GradeTermCode"] = CurrentGradeTermCode;
                    row["GradeTermCodeDescription"] = CurrentGradeTermCodeDescription;
                    row["AssignmentName"] = AssignmentName;
                    row["AssignmentWeight"] = AssignmentWeight;
                    row["AssignmentPoints"] = AssignmentPoints;
                    row["AssignmentDate"] = AssignmentDate;
                    row["Score"] = Score;

                    MyTable.Rows.Add(row);
                }
                if (foundrows[0]["Score"].ToString() == "99995")
                {
                    Score = "MI";

                    DataRow row = MyTable.NewRow();

                    row["StuRefNum"] = StuRefNum;
                    row["CategoryID"] = CategoryID;
                    row["AssignmentID"] = AssignmentID;
                    row["StudentName"] = StudentName;
                    row["Grade"] = Grade;
                    row["CategoryName"] = CategoryName;
                    row["CourseNumber"] = CurrentCourseNumber;
                    row["CourseName"] = CurrentCourseName;
                    row["SectionID"] = CurrentCourseSectionID;
                    row["CourseSectionTeacherNumber"] = CurrentCourseTeacherNumber;
                    row["GradeTermCode"] = CurrentGradeTermCode;
                    row["GradeTermCodeDescription"] = CurrentGradeTermCodeDescription;
                    row["AssignmentName"] = AssignmentName;
                    row["AssignmentWeight"] = AssignmentWeight;
                    row["AssignmentPoints"] = AssignmentPoints;
                    row["AssignmentDate"] = AssignmentDate;
                    row["Score"] = Score;

                    MyTable.Rows.Add(row);
                }
            }
            else
            {
                // With no stored score, the item is listed with score "." unless its date is after
                // today; undated items are always listed.
                bool NoAssignment = false;
                if (AssignmentDate != "")
                {
                    DateTime ADate = Convert.ToDateTime(AssignmentDate);
                    DateTime Today = DateTime.Now.Date;
                    if (ADate > Today)
                    {
                        NoAssignment = true;
                    }
                }
                if (NoAssignment == false)
                {
                    Score = ".";

                    DataRow row = MyTable.NewRow();

                    row["StuRefNum"] = StuRefNum;
                    row["CategoryID"] = CategoryID;
                    row["AssignmentID"] = AssignmentID;
                    row["StudentName"] = StudentName;
                    row["Grade"] = Grade;
                    row["CategoryName"] = CategoryName;
                    row["CourseNumber"] = CurrentCourseNumber;
                    row["CourseName"] = CurrentCourseName;
                    row["SectionID"] = CurrentCourseSectionID;
                    row["CourseSectionTeacherNumber"] = CurrentCourseTeacherNumber;
                    row["GradeTermCode"] = CurrentGradeTermCode;
                    row["GradeTermCodeDescription"] = CurrentGradeTermCodeDescription;
                    row["AssignmentName"] = AssignmentName;
                    row["AssignmentWeight"] = AssignmentWeight;
                    row["AssignmentPoints"] = AssignmentPoints;
                    row["AssignmentDate"] = AssignmentDate;
                    row["Score"] = Score;

                    MyTable.Rows.Add(row);
                }
            }

        }

        string missingquery = "";
        // Builds one INSERT per output row; all of them run together with the DELETE at the end.
        for (int i = 0; i <= MyTable.Rows.Count - 1; i++)
        {
            long StuRefNum = Convert.ToInt64(MyTable.Rows[i]["StuRefNum"]);
            string StudentName = Convert.ToString(MyTable.Rows[i]["StudentName"]);
            // Student, assignment and course names pass through StringCleaner before being quoted
            // into SQL, while GradeTermCodeDescription uses MySqlHelper.EscapeString instead.
            StudentName = Common_thread_safe.StringCleaner(StudentName);
            int Grade = Convert.ToInt32(MyTable.Rows[i]["Grade"]);
            int CategoryID = Convert.ToInt32(MyTable.Rows[i]["CategoryID"]);
            int AssignmentID = Convert.ToInt32(MyTable.Rows[i]["AssignmentID"]);
            string AssignmentName = Convert.ToString(MyTable.Rows[i]["AssignmentName"]);
            AssignmentName = Common_thread_safe.StringCleaner(AssignmentName);
            double AssignmentWeight = Convert.ToDouble(MyTable.Rows[i]["AssignmentWeight"]);
            double AssignmentPoints = Convert.ToDouble(MyTable.Rows[i]["AssignmentPoints"]);
            string AssignmentDate = Convert.ToString(MyTable.Rows[i]["AssignmentDate"]);
            int CourseNumber = Convert.ToInt32(MyTable.Rows[i]["CourseNumber"]);
            string CourseName = Convert.ToString(MyTable.Rows[i]["CourseName"]);
            CourseName = Common_thread_safe.StringCleaner(CourseName);
            string Score = MyTable.Rows[i]["Score"].ToString();
            int SectionID = Convert.ToInt32(MyTable.Rows[i]["SectionID"]);
            int GradeTermCode = Convert.ToInt32(MyTable.Rows[i]["GradeTermCode"]);
            string GradeTermCodeDescription = MySqlHelper.EscapeString(Convert.ToString(MyTable.Rows[i]["GradeTermCodeDescription"]));
            int CourseSectionTeacherNumber = Convert.ToInt32(MyTable.Rows[i]["CourseSectionTeacherNumber"]);
            // The teacher name is looked up once per row, by the category's teacher number.
            string CourseTeacherName = Common_thread_safe.StringCleaner(Gradebook.GetCourseSectionTeacherName(CourseSectionTeacherNumber));

            if (AssignmentDate != "")
            {

                // The date text from the DataTable is converted back to SQL form and quoted; an
                // empty date becomes NULL.
                AssignmentDate = Common_thread_safe.ReformatDateForMySQL(AssignmentDate);
                AssignmentDate = "'" + AssignmentDate + "'";
            }
            else
            {
                AssignmentDate = "NULL";
            }
  
            // Each row stores the publish date and the score code text: "LX", "LI", "M", "MI" or
            // ".".
            missingquery = missingquery + "INSERT INTO " + missingscorespublishtablename + " (StuRefNum, StudentName, StudentGrade, TeacherNumber, TeacherName " +
                                                  ", CourseNumber, CourseName, CourseSectionID, GradeTermCode, GradeTermCodeDescription, PublishDate " +
                                                  ", CategoryID, AssignmentID, AssignmentName, AssignmentDate, AssignmentPoints, AssignmentWeight " +
                                                  ", AssignmentScore, UpdateDate) " +
                                          "VALUES (" + StuRefNum.ToString() + ", '" + StudentName + "', " + Grade.ToString() + ", " + CourseSectionTeacherNumber.ToString() + ", '" + CourseTeacherName + "' " +
                                                 ", " + CourseNumber.ToString() + ", '" + CourseName + "', " + SectionID.ToString() + ", " + GradeTermCode.ToString() + ", '" + GradeTermCodeDescription + "', '" + publish_date + "' " +
                                                 ", " + CategoryID.ToString() + ", " + AssignmentID.ToString() + ", '" + AssignmentName + "', " + AssignmentDate + ", " + AssignmentPoints.ToString() + ", " + AssignmentWeight.ToString() + " " + 
                                                 ", '" + Score + "', Now());";
        }

        // delete_query is always non-empty, so the transaction always runs. A run with no unscored
        // items still removes the teacher's earlier rows for these terms.
        if (missingquery != "" || delete_query != "")
        {
            DataAccess.RunNonQueryTransaction(delete_query + missingquery);
        }
        // The count equals the number of INSERT statements sent.
        this.lbl_success_missing_scores.Visible = true;
        this.lbl_success_missing_scores.Text = MyTable.Rows.Count.ToString() + " missing score records published.";
    }

    /// <summary>
    /// Completes each student report item. It sets the heading, school, teacher and date, then the
    /// present-grade line and the category repeater for the section's calculation type, and finally
    /// the competency sections. Values come from labels in the item and are parsed back from their
    /// text.
    /// </summary>
    protected void rpt_students_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        string cur_date = txt_publish_date.Text;
        // Header, footer and separator items carry no data and are skipped.
        if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
        {
            bool Is_CalcUsingLetterGrades = Convert.ToBoolean(Gradebook.GetSessionObj("IsCalcUsingLetterGrades"));
            // Convert.ToInt32 and Convert.ToBoolean throw if these labels do not hold an integer
            // and a Boolean text.
            int Grade_Calculation_Type = Convert.ToInt32(((Label)e.Item.FindControl("lbl_grade_calculation_type")).Text);
            bool bln_isGradeScaleBased = Convert.ToBoolean(((Label)e.Item.FindControl("lbl_IsGradeScaleBased")).Text);
            Label PresentGrade = (Label)e.Item.FindControl("lbl_present_grade");

            Label PresentGradeData = (Label)e.Item.FindControl("lbl_present_grade_data");
            Label lbl_summary_school = (Label)e.Item.FindControl("lbl_summary_school");
            Label lbl_summary_teacher_name_data = (Label)e.Item.FindControl("lbl_summary_teacher_name_data");
            Label lbl_publish_date_data = (Label)e.Item.FindControl("lbl_publish_date_data");
            Label lbl_total_percentage = (Label)e.Item.FindControl("lbl_percentage_display");
            Label lbl_total_points = (Label)e.Item.FindControl("lbl_points");
            Label lbl_total_lettergrade = (Label)e.Item.FindControl("lbl_grade_letter");
            Label lbl_missingscores = (Label)e.Item.FindControl("lbl_missing_scores");
            int CourseTermType = Convert.ToInt32(((Label)e.Item.FindControl("lbl_course_term_type")).Text);
            int CurrentCourseNumber = Convert.ToInt32(((Label)e.Item.FindControl("lbl_course_number")).Text);
            int CurrentCourseSectionID = Convert.ToInt32(((Label)e.Item.FindControl("lbl_course_section_id")).Text);
            int CurrentCourseTeacherNumber = Convert.ToInt32(((Label)e.Item.FindControl("lbl_course_section_teacher_number")).Text);
            int GradeTermCode = Convert.ToInt32(((Label)e.Item.FindControl("lbl_grade_term_code")).Text);
            string GradeTermCodeDescription = Convert.ToString(((Label)e.Item.FindControl("lbl_grade_term_description")).Text);

            PresentGrade.Text = "Present " + GradeTermCodeDescription + " Grade:";

            // The school name comes from the current building's license specs.
            lbl_summary_school.Text = Lic_Specs.CurrentBuildingSpecs().lic_Name;
            // The teacher name is looked up per item from the section's teacher number, so
            // co-taught sections show the section's own teacher.
            lbl_summary_teacher_name_data.Text = Gradebook.GetCourseSectionTeacherName(CurrentCourseTeacherNumber);
            // Shows the typed publish date text, the same value used as cur_date.
            lbl_publish_date_data.Text = cur_date;

            // An empty missing-scores text means nothing is appended to the grade line.
            string have_missing_scores = lbl_missingscores.Text;

            PlaceHolder ph_present_grade = (PlaceHolder)e.Item.FindControl("ph_present_grade");
            PlaceHolder ph_summary = (PlaceHolder)e.Item.FindControl("ph_summary");
            PlaceHolder ph_weight = (PlaceHolder)e.Item.FindControl("ph_weight");
            PlaceHolder ph_total_points = (PlaceHolder)e.Item.FindControl("ph_total_points");
            PlaceHolder ph_logic_rule = (PlaceHolder)e.Item.FindControl("ph_logic_rule");
            PlaceHolder ph_cbg_formative_assessment_report = (PlaceHolder)e.Item.FindControl("ph_cbg_formative_assessment_report");
            PlaceHolder ph_cbg_legend = (PlaceHolder)e.Item.FindControl("ph_cbg_legend");

            // The calculation type chooses which section and category repeater are used. Each
            // listed branch binds its repeater to the CourseSectionGradeTermStuRefNum1 children of
            // this student row, and any other type binds no categories.
            switch (Grade_Calculation_Type)
            {

                // WEIGHTED
                case 1:

                    // This layout shows the weight section only, and the grade line is the
                    // percentage followed by the letter.
                    ph_weight.Visible = true;
                    ph_total_points.Visible = false;
                    ph_logic_rule.Visible = false;

                    if (have_missing_scores == "")
                    {
                        PresentGradeData.Text = lbl_total_percentage.Text + " " + lbl_total_lettergrade.Text;
                    }
                    else
                    {
                        PresentGradeData.Text = lbl_total_percentage.Text + " " + lbl_total_lettergrade.Text + " " + have_missing_scores;
                    }

                    ((Repeater)e.Item.FindControl("rpt_categories_w")).DataSource =
                    ((DataRowView)e.Item.DataItem).CreateChildView("CourseSectionGradeTermStuRefNum1");
                    ((Repeater)e.Item.FindControl("rpt_categories_w")).DataBind();

                    break;

                // TOTAL POINTS
                case 2:
                    // This layout shows the total-points section. Points appear in the grade line
                    // only on sections that are not scale based.
                    ph_weight.Visible = false;
                    ph_total_points.Visible = true;
                    ph_logic_rule.Visible = false;

                    if (have_missing_scores == "")
                    {
                        if (bln_isGradeScaleBased)
                        {
                            PresentGradeData.Text = lbl_total_percentage.Text + " " + lbl_total_lettergrade.Text;
                        }
                        else
                        {
                            // Points, then " = ", then percentage and letter; for example, labels
                            // 45, 90% and A give "45 = 90% A".
                            PresentGradeData.Text = lbl_total_points.Text + " = " + lbl_total_percentage.Text + " " + lbl_total_lettergrade.Text;
                        }
                    }
                    else
                    {
                        if (bln_isGradeScaleBased)
                        {
                            PresentGradeData.Text = lbl_total_percentage.Text + " " + lbl_total_lettergrade.Text + " " + have_missing_scores;
                        }
                        else
                        {
                            PresentGradeData.Text = lbl_total_points.Text + " = " + lbl_total_percentage.Text + " " + lbl_total_lettergrade.Text + " " + have_missing_scores;
                        }
                    }

                    ((Repeater)e.Item.FindControl("rpt_categories_tp")).DataSource =
                    ((DataRowView)e.Item.DataItem).CreateChildView("CourseSectionGradeTermStuRefNum1");
                    ((Repeater)e.Item.FindControl("rpt_categories_tp")).DataBind();
                    break;

                // LETTER GRADE
                case 3:
                    // This layout shows the logic-rule section, and the grade line holds only the
                    // letter plus any missing-scores text.
                    ph_weight.Visible = false;
                    ph_total_points.Visible = false;
                    ph_logic_rule.Visible = true;

                    if (have_missing_scores == "")
                    {
                        PresentGradeData.Text = lbl_total_lettergrade.Text;
                    }
                    else
                    {
                        PresentGradeData.Text = lbl_total_lettergrade.Text + " " + have_missing_scores;
                    }

                    ((Repeater)e.Item.FindControl("rpt_categories_lr")).DataSource =
                    ((DataRowView)e.Item.DataItem).CreateChildView("CourseSectionGradeTermStuRefNum1");
                    ((Repeater)e.Item.FindControl("rpt_categories_lr")).DataBind();
                    break;
                default:
                    // NOTHING
                    break;


            }

            #region bind the Standards down the report
            // Result definitions for this item's course, section and term feed the legend
            // repeater. This runs one query per student item.
            DataTable MyCBGTableResultsDefinitions = new DataTable();

            string query16 = "SELECT CourseNumber , SectionID , SubjectAreaID , ID , Name , Description , Cutoff , ResultColor , Value " +
                                       ", (CASE WHEN IsNotUsedInCalculation = 1 THEN '' ELSE FORMAT(Value, 1) END) AS ValueDisplay " +
                                       ", IsProficiencyTarget , (CASE WHEN IsProficiencyTarget = 1 THEN 'Yes' ELSE 'No' END) AS IsProficiencyTargetDisplay " +
                                       ", IsNotUsedInCalculation , (CASE WHEN IsNotUsedInCalculation = 1 THEN 'Yes' ELSE 'No' END) AS IsNotUsedInCalculationDisplay ";

            // The same display-mode choice as in PublishAssignments, so legend descriptions match
            // the result rows.
            switch (Convert.ToInt32(Session["CBGResultDisplay"]))
            {
                case 0:
                    query16 = query16 + ", (CASE WHEN IsNotUsedInCalculation = 1 THEN '' ELSE FORMAT(Value, 1) END) AS ResultNameDescription ";
                    break;
                case 1:
                    query16 = query16 + ", Name AS ResultNameDescription ";
                    break;
                case 2:
                    query16 = query16 + ", '' AS ResultNameDescription ";
                    break;
            }

            string MyCBGResultDefsTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_resultdefs");
            query16 = query16 + "FROM " + MyCBGResultDefsTableName + " ";
            query16 = query16 + "WHERE CourseNumber = " + CurrentCourseNumber.ToString() + " ";
            query16 = query16 + "AND SectionID = " + CurrentCourseSectionID.ToString() + " ";
            query16 = query16 + "AND GradeTermCode = " + GradeTermCode.ToString() + " ";
            query16 = query16 + "ORDER BY Value DESC, ValueDisplay DESC;";


            // Bound to the legend repeater in every case; visibility is decided below.
            MyCBGTableResultsDefinitions = DataAccess.RunSqlQuerywithDataTable(query16);

            ((Repeater)e.Item.FindControl("rpt_cbg_legend")).DataSource = MyCBGTableResultsDefinitions;
            ((Repeater)e.Item.FindControl("rpt_cbg_legend")).DataBind();

            // Standards under the student show both the standards report and the legend.
            if (((DataRowView)e.Item.DataItem).CreateChildView("StudentsStandards").Count > 0)
            {
                ((PlaceHolder)e.Item.FindControl("ph_cbg_formative_assessment_report")).Visible = true;
                ((PlaceHolder)e.Item.FindControl("ph_cbg_legend")).Visible = true;

                ((Repeater)e.Item.FindControl("rpt_standards")).DataSource =
                ((DataRowView)e.Item.DataItem).CreateChildView("StudentsStandards");
                ((Repeater)e.Item.FindControl("rpt_standards")).DataBind();
            }
            else
            {
                // Without standards, assessment results tied to assignments show only the legend;
                // with neither, both areas are hidden.
                if (((DataRowView)e.Item.DataItem).CreateChildView("StudentsBenchmarkResultsAssignments").Count > 0)
                {
                    ((PlaceHolder)e.Item.FindControl("ph_cbg_formative_assessment_report")).Visible = false;
                    ((PlaceHolder)e.Item.FindControl("ph_cbg_legend")).Visible = true;
                }
                else
                {
                    ((PlaceHolder)e.Item.FindControl("ph_cbg_formative_assessment_report")).Visible = false;
                    ((PlaceHolder)e.Item.FindControl("ph_cbg_legend")).Visible = false;
                }
            }

            #endregion bind the Standards down the report
        }

    }

    /// <summary>
    /// For each category item in the weighted layout, binds its assignments through
    /// StuRefNumCategoryID. The score-note area is shown only when the note label has text.
    /// </summary>
    protected void rpt_categories_w_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
        {

            ((Repeater)e.Item.FindControl("rpt_assignments_w")).DataSource =
                        ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNumCategoryID");

            ((Repeater)e.Item.FindControl("rpt_assignments_w")).DataBind();

            PlaceHolder ph_score_note = (PlaceHolder)e.Item.FindControl("ph_score_note");
            string score_note = ((Label)e.Item.FindControl("lbl_score_note")).Text;
            if (score_note == "")
            {
                ph_score_note.Visible = false;
            }
            else
            {
                ph_score_note.Visible = true;
            }
        }
    }

    /// <summary>
    /// The total-points category layout uses the same assignment binding and score-note rule as the
    /// weighted one.
    /// </summary>
    protected void rpt_categories_tp_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
        {

            ((Repeater)e.Item.FindControl("rpt_assignments_tp")).DataSource =
            ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNumCategoryID");

            ((Repeater)e.Item.FindControl("rpt_assignments_tp")).DataBind();

            PlaceHolder ph_score_note = (PlaceHolder)e.Item.FindControl("ph_score_note");
            string score_note = ((Label)e.Item.FindControl("lbl_score_note")).Text;
            if (score_note == "")
            {
                ph_score_note.Visible = false;
            }
            else
            {
                ph_score_note.Visible = true;
            }
        }
    }

    /// <summary>
    /// The letter-grade category layout uses the same assignment binding and score-note rule.
    /// </summary>
    protected void rpt_categories_lr_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
        {

            ((Repeater)e.Item.FindControl("rpt_assignments_lr")).DataSource =
            ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNumCategoryID");

            ((Repeater)e.Item.FindControl("rpt_assignments_lr")).DataBind();

            PlaceHolder ph_score_note = (PlaceHolder)e.Item.FindControl("ph_score_note");
            string score_note = ((Label)e.Item.FindControl("lbl_score_note")).Text;
            if (score_note == "")
            {
                ph_score_note.Visible = false;
            }
            else
            {
                ph_score_note.Visible = true;
            }
        }
    }

    /// <summary>
    /// For each assignment item, marks dropped scores, shows the note area when a note exists, and
    /// binds the benchmarks tied to this assignment if there are any. The dropped label's text must
    /// parse as a Boolean.
    /// </summary>
    protected void rpt_assignments_w_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
        {

            Label lbl_assignment_dropped = (Label)e.Item.FindControl("lbl_assignment_dropped");
            bool dropped_from_grade = Convert.ToBoolean(lbl_assignment_dropped.Text);
            int calculate_option = Convert.ToInt32(((Label)e.Item.FindControl("lbl_calculate_option")).Text);
            // A dropped score reads "(dropped)" under CalculateOption 1 and "(n/a)" under 2.
            // Otherwise the label keeps its bound text and visibility.
            if ((calculate_option == 1) && (dropped_from_grade == true))
            {
                lbl_assignment_dropped.Visible = true;
                lbl_assignment_dropped.Text = "(dropped)";
            }
            if ((calculate_option == 2) && (dropped_from_grade == true))
            {
                lbl_assignment_dropped.Visible = true;
                lbl_assignment_dropped.Text = "(n/a)";
            }

            PlaceHolder ph_score_note = (PlaceHolder)e.Item.FindControl("ph_score_note");
            string score_note = ((Label)e.Item.FindControl("lbl_score_note")).Text;
            if (score_note == "")
            {
                ph_score_note.Visible = false;
            }
            else
            {
                ph_score_note.Visible = true;
            }

            // if there are child records
            if (((DataRowView)e.Item.DataItem).CreateChildView("AssignmentsStandardsBenchmarks").Count > 0)
            {
                ((Repeater)e.Item.FindControl("rpt_benchmarks_assignments")).DataSource =
                ((DataRowView)e.Item.DataItem).CreateChildView("AssignmentsStandardsBenchmarks");
                ((Repeater)e.Item.FindControl("rpt_benchmarks_assignments")).DataBind();
            }
        }
    }

    /// <summary>
    /// The total-points assignment layout follows the same dropped, note and benchmark rules as the
    /// weighted one.
    /// </summary>
    protected void rpt_assignments_tp_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
        {

            Label lbl_assignment_dropped = (Label)e.Item.FindControl("lbl_assignment_dropped");
            bool dropped_from_grade = Convert.ToBoolean(lbl_assignment_dropped.Text);
            int calculate_option = Convert.ToInt32(((Label)e.Item.FindControl("lbl_calculate_option")).Text);
            if ((calculate_option == 1) && (dropped_from_grade == true))
            {
                lbl_assignment_dropped.Visible = true;
                lbl_assignment_dropped.Text = "(dropped)";
            }
            if ((calculate_option == 2) && (dropped_from_grade == true))
            {
                lbl_assignment_dropped.Visible = true;
                lbl_assignment_dropped.Text = "(n/a)";
            }

            PlaceHolder ph_score_note = (PlaceHolder)e.Item.FindControl("ph_score_note");
            string score_note = ((Label)e.Item.FindControl("lbl_score_note")).Text;
            if (score_note == "")
            {
                ph_score_note.Visible = false;
            }
            else
            {
                ph_score_note.Visible = true;
            }

            // if there are child records
            if (((DataRowView)e.Item.DataItem).CreateChildView("AssignmentsStandardsBenchmarks").Count > 0)
            {
                ((Repeater)e.Item.FindControl("rpt_benchmarks_assignments")).DataSource =
                ((DataRowView)e.Item.DataItem).CreateChildView("AssignmentsStandardsBenchmarks");
                ((Repeater)e.Item.FindControl("rpt_benchmarks_assignments")).DataBind();
            }
        }
    }

    /// <summary>
    /// The letter-grade assignment layout does no dropped marking; it handles only the note area
    /// and the benchmarks tied to the assignment.
    /// </summary>
    protected void rpt_assignments_lr_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
        {

            PlaceHolder ph_score_note = (PlaceHolder)e.Item.FindControl("ph_score_note");
            string score_note = ((Label)e.Item.FindControl("lbl_score_note")).Text;
            if (score_note == "")
            {
                ph_score_note.Visible = false;
            }
            else
            {
                ph_score_note.Visible = true;
            }

            // if there are child records
            if (((DataRowView)e.Item.DataItem).CreateChildView("AssignmentsStandardsBenchmarks").Count > 0)
            {
                ((Repeater)e.Item.FindControl("rpt_benchmarks_assignments")).DataSource =
                ((DataRowView)e.Item.DataItem).CreateChildView("AssignmentsStandardsBenchmarks");
                ((Repeater)e.Item.FindControl("rpt_benchmarks_assignments")).DataBind();

            }
        }
    }

    /// <summary>
    /// Binds each standard's benchmarks through StandardsBenchmarks.
    /// </summary>
    protected void rpt_standards_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
        {

            ((Repeater)e.Item.FindControl("rpt_benchmarks")).DataSource =
            ((DataRowView)e.Item.DataItem).CreateChildView("StandardsBenchmarks");
            ((Repeater)e.Item.FindControl("rpt_benchmarks")).DataBind();
        }
    }

    /// <summary>
    /// Binds each benchmark's assessment results through BenchmarksResults.
    /// </summary>
    protected void rpt_benchmarks_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
        {

            ((Repeater)e.Item.FindControl("rpt_results")).DataSource =
            ((DataRowView)e.Item.DataItem).CreateChildView("BenchmarksResults");
            ((Repeater)e.Item.FindControl("rpt_results")).DataBind();
        }
    }

    /// <summary>
    /// Binds the results of an assignment-linked benchmark through AssignmentsBenchmarksResults.
    /// The calculated-result and calculation areas are always shown.
    /// </summary>
    protected void rpt_benchmarks_assignments_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
        {

            ((Repeater)e.Item.FindControl("rpt_results_assignments")).DataSource =
            ((DataRowView)e.Item.DataItem).CreateChildView("AssignmentsBenchmarksResults");
            ((Repeater)e.Item.FindControl("rpt_results_assignments")).DataBind();

            PlaceHolder ph_show_calculated_result = (PlaceHolder)e.Item.FindControl("ph_show_calculated_result");
            PlaceHolder ph_assessment_calculation = (PlaceHolder)e.Item.FindControl("ph_assessment_calculation");

            ph_show_calculated_result.Visible = true;
            ph_assessment_calculation.Visible = true;
        }
    }

    /// <summary>
    /// Only the exact text "0" returned by LoadKeyValueFromPreference for
    /// GradeBook_AllowPublishing0Or1 disables publishing; any other result allows it.
    /// </summary>
    protected bool IsAllowPublishingClient()
    {
        bool Is_AllowPublishing = true;

        MySqlConnection tbConnection_cbg = new MySqlConnection(DataAccess.ConnectionString());
        string InstructorLevelValue = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "GradeBook_AllowPublishing0Or1", "1", tbConnection_cbg);
        if (InstructorLevelValue == "0")
        {
            Is_AllowPublishing = false;
        }

        return Is_AllowPublishing;
    }

}
