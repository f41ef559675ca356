/*
 * Builds a report page of basic standards test results. The user picks a grade range in two
 * dropdowns and a result filter in rbl_select, and these controls are read again by
 * BuildQueryString, search and LoadActiveStudents. search() queries scores for three fixed test
 * IDs in the building given by Lic_Specs.CurrentBuildingSpecs() and defines the string-column
 * layout of the report table. That table is bound to the repeater by LoadStudentData or passed
 * through session keys to an export routine by btn_export_Click. LoadActiveStudents fills that
 * layout row by row and can add '-' placeholder rows for missing R, M or W subjects.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;

public partial class marss_basic_standards_general_report : System.Web.UI.Page
{

    /// <summary>
    /// Runs on every request, first postback or not, so the panels start hidden each time and code
    /// later in the request decides what is shown.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Inside an UpdatePanel a button normally causes a partial postback, which cannot carry a
        // file download, so the export button is registered to force a full postback.
        ScriptManager.GetCurrent(Page).RegisterPostBackControl(btn_export);
        update_panel_search.Visible = false;
        update_panel_data.Visible = false;
        pnl_data.Visible = false;

        if (!Page.IsPostBack)
        {
            CurrentUserSettings.GetCurrentUserPriv(7);
        }
    }
    /// <summary>
    /// Reshapes the report table into the export form and hands it to the export routine through
    /// session values rather than through parameters.
    /// </summary>
    protected void btn_export_Click(object sender, EventArgs e)
    {
        DataTable dt_student = search();

        // The array holds a single null entry; it is assigned to clear the primary key, because
        // removing a column that belongs to a key or unique constraint throws.
        DataColumn[] keys = new DataColumn[1];
        dt_student.PrimaryKey = keys;

        // Removes constraints by their default generated names, Constraint1, Constraint2 and so
        // on, before the column removals below.
        for (int i = 1; i <= dt_student.Constraints.Count; i++)
        {
            string cons = "Constraint" + i.ToString();
            dt_student.Constraints.Remove(cons);
        }

        // Blank scores are written as "0" so the score column never exports an empty field; a null
        // value also turns into an empty string here and is replaced.
        for (int i = 0; i < dt_student.Rows.Count; i++)
        {
            if (dt_student.Rows[i]["TEST_SCORE"].ToString().Length < 1)
            {
                dt_student.Rows[i]["TEST_SCORE"] = "0";

            }
        }

        // The indexer and Remove look up these exact names from search(), so renaming a column
        // there without changing it here fails at run time.
        dt_student.Columns["FULL_NAME"].ColumnName = "Name";
        dt_student.Columns["SGRADE"].ColumnName = "Grade";
        dt_student.Columns["GRAD_YR"].ColumnName = "Grad Year";
        dt_student.Columns["SUBJECT_AREA"].ColumnName = "Standard";
        dt_student.Columns["TEST_NAME"].ColumnName = "Test Name";
        dt_student.Columns["TEST_DATE"].ColumnName = "Test Date";
        dt_student.Columns["TEST_SCORE"].ColumnName = "Test Score";
        dt_student.Columns["BASIC_RESULT"].ColumnName = "Result";
        dt_student.Columns["COMMENT"].ColumnName = "Comment";


        // These twelve columns are the internal columns defined after COMMENT in search(), so only
        // the nine display columns reach the file.
        dt_student.Columns.Remove("STUDENT_ID");
        dt_student.Columns.Remove("GRADE");
        dt_student.Columns.Remove("STUREFNUM");
        dt_student.Columns.Remove("RECORD_TYPE");
        dt_student.Columns.Remove("GRADE_LEVEL");
        dt_student.Columns.Remove("PROF_LEVEL");
        dt_student.Columns.Remove("KIND_GROUP");
        dt_student.Columns.Remove("MARS_ALT_ID");
        dt_student.Columns.Remove("GRADE_ORIG");
        dt_student.Columns.Remove("STATE_AID_CATEGORY");
        dt_student.Columns.Remove("AUTO_SEQUENCE_ID");
        dt_student.Columns.Remove("SORT");
        
        // The routine reads the file name, delimiter, header row count and table from these
        // session keys, so all four are set before it is called.
        Session["ExportFileName"] = "Basic_Standards_General.csv";
        Session["ExportFileDelimiter"] = ",";
        Session["ExportFileHeaderRowCount"] = "0";

        Session["ExportFileDataTable"] = dt_student;
        PrireTia.Common.ExportFile_To_Text();
    }
    /// <summary>
    /// Both dropdowns bind to the same table; "from" selects the first grade and "to" selects the
    /// last, so the default range spans every listed grade.
    /// </summary>
    protected void LoadGrades()
    {
        DataTable dt_data = NorleTro.Student.LoadGradesBuilding();

        // search() and LoadActiveStudents convert the selected Text with Convert.ToInt32, so each
        // "Grade" value must be an integer string or they throw.
        ddl_grade_from.DataTextField = "Grade";
        ddl_grade_from.DataValueField = "Grade";
        ddl_grade_from.DataSource = dt_data;
        ddl_grade_from.DataBind();
        ddl_grade_from.SelectedIndex = 0;

        ddl_grade_to.DataTextField = "Grade";
        ddl_grade_to.DataValueField = "Grade";
        ddl_grade_to.DataSource = dt_data;
        ddl_grade_to.DataBind();
        ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 1;
    }
    protected void btn_search_Click(object sender, EventArgs e)
    {
        LoadStudentData();
    }
    /// <summary>
    /// Returns an SQL fragment that search() splices into its WHERE clause after the test ID list.
    /// </summary>
    protected string BuildQueryString()
    {
        string queryString = "";
        // P, F and NY each keep one fixed set of ResultType codes. A, M and any other value add no
        // filter, so all result types are returned. Because r is joined with LEFT JOIN, a filter
        // here also drops scores that have no matching result type row.
        switch (rbl_select.SelectedValue)
        {
            case "P":
                // The leading and trailing spaces matter, because the fragment is concatenated
                // directly between other SQL literals.
                queryString = " AND r.ResultType IN ('PS','PT','PI') ";
                break;
            case "F":
                queryString = " AND r.ResultType IN ('XS','XT','XI') ";
                break;
            case "NY":
                queryString = " AND r.ResultType IN ('NT','EX') ";
                break;
            case "A":    // no filtering needs to be done
                break;
            case "M":
                break;
        }
        return queryString;
    }
    /// <summary>
    /// Runs the score query, updates the heading labels and the print button, and returns a new
    /// report table with its column layout only.
    /// </summary>
    protected DataTable search()
    {

        string table_students = SqlTableDefinitions.GetAYearTablename("Students");
        string table_resulttypes = "static_standards_resulttypes";
        string table_scores = "TestScores";
        string table_TC = "Static_TestCodes";
        

        // Numeric grades are used in the SQL; the label below shows the raw dropdown text.
        int grade_from = Convert.ToInt32(ddl_grade_from.SelectedItem.Text);
        int grade_to = Convert.ToInt32(ddl_grade_to.SelectedItem.Text);

        lbl_info.Text = "Basic Standards General Report for Grades " + ddl_grade_from.SelectedItem.Text + " to " + ddl_grade_to.SelectedItem.Text;
        lbl_filter.Text = " Results Included: " + rbl_select.SelectedItem.Text;


        string query_test_options = BuildQueryString();

        // The CASE maps each of the three test IDs to the subject letter M, R or W. The WHERE
        // conditions on s columns discard rows with no student match, so the LEFT JOIN to students
        // acts like an inner join. REPLACE removes apostrophes only for ordering, so a name like
        // O'Neil sorts as ONeil.
        string q = @"SELECT ts.AutoSequenceID , ts.StuRefNum , '2' AS RecordType , r.ResultType , r.ResultTypeDescription , r.ResultNumber AS ResultNumb , (CASE WHEN ts.TestID = '99880001' THEN 'M' WHEN ts.TestID = '99880002' THEN 'R' WHEN ts.TestID = '99880003' THEN 'W' ELSE '' END) AS SubjectArea , ts.TestID , ts.Result AS BasicResult , Date_Format(ts.Date, '%m/%d/%Y') AS TestDate , ts.Score AS TestScore , tc.TestName , ts.TestScoresComment AS Comment , ts.Grade AS GradeLevel , ts.Proficiency AS ProfLevel , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF , s.StudentID , s.Grade AS SGRADE , s.BuildingNumber , s.GradStandardYear , s.IsIncludeInStateReporting FROM " + table_scores + " ts LEFT JOIN " + table_students + " s ON s.StuRefNum = ts.StuRefNum LEFT JOIN " + table_resulttypes + " r ON r.ResultNumber = ts.Result LEFT JOIN " + table_TC + " tc ON ts.TestID = tc.TestID WHERE s.Grade >= " + grade_from.ToString() + " AND s.Grade <= " + grade_to.ToString() + " AND s.IsIncludeInStateReporting = 1 " +
            "AND ts.TestID IN ('99880001', '99880002', '99880003') " + query_test_options +
            "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number +
            " ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName, TestDate;";


            
        DataTable  dt_data = TelmeLio.DataAccess.RunSqlQuerywithDataTable(q);

        // Printing is allowed only when the query returned at least one score row.
        if (dt_data.Rows.Count > 0)
        {
            btn_print.Enabled = true;
        }
        else
        {
            btn_print.Enabled = false;
        }

        // Create the Report.
        System.Data.DataTable dt_student = new System.Data.DataTable();
        // Every column is a string, so values copied from the query, such as dates and scores, are
        // stored as text.
        System.Data.DataColumn col = new System.Data.DataColumn();

        // The first nine columns are the display columns that the export renames. The twelve after
        // COMMENT hold internal values and are removed on export.
        col = new System.Data.DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "FULL_NAME";
        dt_student.Columns.Add(col);

        col = new System.Data.DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "SGRADE";
        dt_student.Columns.Add(col);

        col = new System.Data.DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "GRAD_YR";
        dt_student.Columns.Add(col);

        col = new System.Data.DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "SUBJECT_AREA";
        dt_student.Columns.Add(col);

        col = new System.Data.DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "TEST_NAME";
        dt_student.Columns.Add(col);

        col = new System.Data.DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "TEST_DATE";
        dt_student.Columns.Add(col);

        col = new System.Data.DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "TEST_SCORE";
        dt_student.Columns.Add(col);

        col = new System.Data.DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "BASIC_RESULT";
        dt_student.Columns.Add(col);

        col = new System.Data.DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "COMMENT";
        dt_student.Columns.Add(col);

        col = new System.Data.DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "STUDENT_ID";
        dt_student.Columns.Add(col);

        col = new System.Data.DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "GRADE";
        dt_student.Columns.Add(col);

        col = new System.Data.DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "STUREFNUM";
        dt_student.Columns.Add(col);

        col = new System.Data.DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "RECORD_TYPE";
        dt_student.Columns.Add(col);

        col = new System.Data.DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "GRADE_LEVEL";
        dt_student.Columns.Add(col);

        col = new System.Data.DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "PROF_LEVEL";
        dt_student.Columns.Add(col);

        col = new System.Data.DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "KIND_GROUP";
        dt_student.Columns.Add(col);

        col = new System.Data.DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "MARS_ALT_ID";
        dt_student.Columns.Add(col);

        col = new System.Data.DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "GRADE_ORIG";
        dt_student.Columns.Add(col);

        col = new System.Data.DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "STATE_AID_CATEGORY";
        dt_student.Columns.Add(col);

        col = new System.Data.DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "AUTO_SEQUENCE_ID";
        dt_student.Columns.Add(col);

        col = new System.Data.DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "SORT";
        dt_student.Columns.Add(col);



        return dt_student;
    }
    /// <summary>
    /// Binds the repeater to the table from search(), then refreshes its panel explicitly, because
    /// Update() redraws only that UpdatePanel during a partial postback.
    /// </summary>
    protected void LoadStudentData()
    {
        DataTable dt_student = search();
        
        rpt_student.DataSource = dt_student;
        rpt_student.DataBind();

        update_panel_data.Update();
    }
    
    /// <summary>
    /// Records which subjects a student already has, in fixed slots: R in 0, M in 1, W in 2. Any
    /// other subject value leaves the array unchanged. The array must have at least three entries.
    /// </summary>
    protected void PopulateArray(string[] StrArr, DataRow dr)
    {
        string subject_area = dr["SUBJECT_AREA"].ToString().Trim();

        switch (subject_area)
        {
            case "M":
                StrArr[1] = "M";
                break;
            case "R":
                StrArr[0] = "R";
                break;
            case "W":
                StrArr[2] = "W";
                break;

        }
    }
    /// <summary>
    /// Adds a placeholder row for a subject the student has no score for. dr_student comes from the
    /// student query in LoadActiveStudents, so it must have the FullNameLF, SGRADE, StudentID,
    /// StuRefNum and GradStandardYear columns.
    /// </summary>
    protected void FillStudentRecord(string subject_area, DataTable dt_student_test, DataRow dr_student)
    {
        DataRow dr_student_test_score = dt_student_test.NewRow();

        dr_student_test_score["FULL_NAME"] = dr_student["FullNameLF"];
        dr_student_test_score["SGRADE"] = dr_student["SGRADE"];
        dr_student_test_score["STUDENT_ID"] = dr_student["StudentID"];
        dr_student_test_score["STUREFNUM"] = dr_student["StuRefNum"];
        dr_student_test_score["RECORD_TYPE"] = "2";
        dr_student_test_score["SUBJECT_AREA"] = subject_area;
        // "-" marks the row as a placeholder; the M filter in LoadActiveStudents selects rows by
        // this value.
        dr_student_test_score["BASIC_RESULT"] = "-";
        dr_student_test_score["TEST_DATE"] = "";
        dr_student_test_score["TEST_SCORE"] = "";
        dr_student_test_score["TEST_NAME"] = "";
        dr_student_test_score["COMMENT"] = "";
        dr_student_test_score["GRADE_LEVEL"] = "NOTUSED";
        dr_student_test_score["PROF_LEVEL"] = "NOTUSED";
        dr_student_test_score["STATE_AID_CATEGORY"] = "NONE";
        dr_student_test_score["AUTO_SEQUENCE_ID"] = "0";
        dr_student_test_score["GRAD_YR"] = dr_student["GradStandardYear"];

        // Uses the same R=1, M=2, W=3 ordering as real rows, so after sorting a placeholder sits
        // in its subject's place within the student's rows.
        if (subject_area == "R") { dr_student_test_score["SORT"] = "1"; }
        if (subject_area == "M") { dr_student_test_score["SORT"] = "2"; }
        if (subject_area == "W") { dr_student_test_score["SORT"] = "3"; }

        dt_student_test.Rows.Add(dr_student_test_score);
    }
    /// <summary>
    /// Adds one placeholder for each empty slot. For example, a student with only R and W scores
    /// has {"R", null, "W"}, so one M row is added.
    /// </summary>
    protected void LoadStudentsRecords(string[] strArr, DataTable dt_student_test, DataRow dr_student)
    {
        if (strArr[0] == null || strArr[0].Length < 1)
        { FillStudentRecord("R", dt_student_test, dr_student); }
        if (strArr[1] == null || strArr[1].Length < 1)
        { FillStudentRecord("M", dt_student_test, dr_student); }
        if (strArr[2] == null || strArr[2].Length < 1)
        { FillStudentRecord("W", dt_student_test, dr_student); }
    }
    /// <summary>
    /// Merges score rows (dt_temp) into the report table (dt_student) student by student. dt_temp
    /// must have the column aliases produced by the query in search(). Rows are added to the
    /// caller's dt_student, even when the M filter returns a separate table.
    /// </summary>
    protected DataTable LoadActiveStudents(DataTable dt_temp, DataTable dt_student)
    {

        // Maps a numeric grade to a label by position: 0 gives "KG", 7 gives "1", 19 gives "21".
        // So SGRADE 9 gives "3". A grade outside 0 to 19 throws IndexOutOfRangeException.
        string[] grade_type = { "KG", "KA", "KB", "KC", "KD", "EC", "HK", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "21" };

        string table_basicstandards = "TestScores";
        string table_students = SqlTableDefinitions.GetAYearTablename("Students");
        int grade_from = Convert.ToInt32(ddl_grade_from.SelectedItem.Text);
        int grade_to = Convert.ToInt32(ddl_grade_to.SelectedItem.Text);

        // DISTINCT collapses the duplicate student rows created by the join to TestScores, so each
        // student appears once, including students with no scores at all.
        string q = @"SELECT DISTINCT s.StuRefNum , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF , s.StudentID , s.Grade AS SGRADE , s.BuildingNumber , s.GradStandardYear FROM " + table_students + " s " +
            "LEFT JOIN " + table_basicstandards + " t " +
            "ON s.StuRefNum = t.StuRefNum " +
            "WHERE  s.Grade >= " + grade_from.ToString() + " AND s.Grade <= " + grade_to.ToString() +
            " AND s.IsIncludeInStateReporting = 1" +
            " AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number +
            " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
        DataTable  dt_studentdb = TelmeLio.DataAccess.RunSqlQuerywithDataTable(q);

        string[] strArr = null;
        DataView view = null;

        for (int i = 0; i < dt_studentdb.Rows.Count; i++)
        {
            Int64 stu_refnum = Convert.ToInt64(dt_studentdb.Rows[i]["StuRefNum"]);
            DataRow[] foundRows;
            // The key is parsed as Int64 first, so the filter compares numbers and no quoting is
            // needed.
            string filterStuRef = "StuRefNum = " + stu_refnum.ToString();
            foundRows = dt_temp.Select(filterStuRef);

            // A new array for each student, so subjects found for one student never hide missing
            // subjects for the next.
            strArr = new string[3];

            for (int int_row = 0; int_row < foundRows.Length; int_row++)
            {

                DataRow dr_student = dt_student.NewRow();

                string record_type = foundRows[int_row]["RecordType"].ToString();
                string stu_num = foundRows[int_row]["StuRefNum"].ToString();
                string student_name = foundRows[int_row]["FullNameLF"].ToString();
                string grade_str = grade_type[(Int16)Convert.ToInt16(foundRows[int_row]["SGRADE"])];
                string sgrade = foundRows[int_row]["SGRADE"].ToString();
                string student_id = foundRows[int_row]["StudentID"].ToString().ToString();
                string subject_area = foundRows[int_row]["SubjectArea"].ToString();
                string result_type = foundRows[int_row]["ResultType"].ToString();
                string test_date = foundRows[int_row]["TestDate"].ToString();
                string test_score = foundRows[int_row]["TestScore"].ToString();
                string test_name = foundRows[int_row]["TestName"].ToString();
                string test_comment = foundRows[int_row]["Comment"].ToString();
                string grade_level = foundRows[int_row]["GradeLevel"].ToString();
                string prof_level = foundRows[int_row]["ProfLevel"].ToString();
                string state_aid_cat = "";
                string auto_sequence_id = foundRows[int_row]["AutoSequenceID"].ToString();
                string grad_yr = foundRows[int_row]["GradStandardYear"].ToString();

                dr_student["FULL_NAME"] = student_name;
                dr_student["GRADE"] = grade_str;
                dr_student["SGRADE"] = sgrade;
                dr_student["STUDENT_ID"] = student_id;
                dr_student["STUREFNUM"] = stu_num;
                dr_student["RECORD_TYPE"] = record_type;
                // Subject letters are trimmed before storing and comparing, so padding from the
                // query cannot defeat the R/M/W matches or the slot logic.
                dr_student["SUBJECT_AREA"] = subject_area.Trim();
                dr_student["BASIC_RESULT"] = result_type;
                dr_student["TEST_DATE"] = test_date;
                dr_student["TEST_SCORE"] = test_score;
                dr_student["TEST_NAME"] = test_name;
                dr_student["COMMENT"] = test_comment;
                dr_student["GRADE_LEVEL"] = grade_level;
                dr_student["PROF_LEVEL"] = prof_level;
                dr_student["STATE_AID_CATEGORY"] = state_aid_cat;
                dr_student["AUTO_SEQUENCE_ID"] = auto_sequence_id;
                dr_student["GRAD_YR"] = grad_yr;

                if (subject_area.Trim() == "R") { dr_student["SORT"] = "1"; }
                if (subject_area.Trim() == "M") { dr_student["SORT"] = "2"; }
                if (subject_area.Trim() == "W") { dr_student["SORT"] = "3"; }

                // Called before Rows.Add, but it reads only the row's values, so the order does
                // not change the result.
                PopulateArray(strArr, dr_student);

                dt_student.Rows.Add(dr_student);
            }


            // Placeholders are added only for A (all) and M (missing). The other filters show only
            // the scores the query returned.
            if (rbl_select.SelectedValue == "A" || rbl_select.SelectedValue == "M")
            { LoadStudentsRecords(strArr, dt_student, dt_studentdb.Rows[i]); }

        }

        view = dt_student.AsDataView();




        // For M, only placeholder rows are kept. Clone copies the schema without rows, and
        // ImportRow copies each selected row into the new table.
        if (rbl_select.SelectedValue == "M")    //All Missing Results
        {

            DataRow[] foundRows;
            foundRows = dt_student.Select("BASIC_RESULT = '-'");

            DataTable dt_temp_1 = dt_student.Clone();

            foreach (DataRow dr in foundRows)
            {
                dt_temp_1.ImportRow(dr);
            }

            view = dt_temp_1.AsDataView();
        }


        // SORT holds single digits "1" to "3", so sorting the strings gives the same order as
        // sorting numbers: all rows of one full name together, in R, M, W order.
        view.Sort = "FULL_NAME,SORT";

        return view.ToTable();
    }

    /// <summary>
    /// The footer is bound after all data items, so at that point an empty Items collection means
    /// the repeater got no data rows, and the "no data" label is shown.
    /// </summary>
    protected void rpt_student_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (((Repeater)(sender)).Items.Count < 1)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                Label lbl_no_data = (Label)e.Item.FindControl("lbl_no_data");
                lbl_no_data.Visible = true;
            }
        }
    }
}
