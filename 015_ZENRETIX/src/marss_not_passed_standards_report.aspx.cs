/*
 * Lists students in a chosen grade range who have no qualifying test record for one subject letter
 * (M, R or W), either in a repeater or as a comma-delimited export. First load fills both grade
 * dropdowns, and changing the subject toggles the note panels and moves the starting grade. Search
 * and export both go through search(), which runs four test-score queries for the current building
 * and passes them to LoadActiveStudents. That method keeps each member student matched in none of
 * the four sets at or above a subject-specific grade level. search() then numbers the rows, and
 * export renames and trims the columns before handing the table over through Session.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;

using PrireTia;
using TelmeLio;
using NorleTro;

public partial class marss_not_passed_standards_report : System.Web.UI.Page {
  protected void Page_Load(object sender, EventArgs e) {
    // Registering the export button as a postback control makes it do a full postback instead of
    // an asynchronous one, so the response can carry the exported file instead of a partial page
    // update.
    ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(btn_export);

    // The dropdowns are bound only on the first request. Rebinding them on every postback would
    // reset the user's grade choices to the defaults before the click handlers read them.
    if (!Page.IsPostBack) {
      CurrentUserSettings.GetCurrentUserPriv(7);
      LoadGrades();
    }
  }

  /// <summary>
  /// Both lists bind to the same grade table, with the Grade column as both text and value.
  /// ListItem equality compares text and value, so "10" matches only an item whose grade string is
  /// exactly "10". The starting grade falls back to the first item and the ending grade to the
  /// last.
  /// </summary>
  protected void LoadGrades() {
    DataTable dt = Student.LoadGradesBuilding();

    ddl_grade_from.DataTextField = "Grade";
    ddl_grade_from.DataValueField = "Grade";
    ddl_grade_from.DataSource = dt;
    ddl_grade_from.DataBind();

    if (ddl_grade_from.Items.Contains(new ListItem("10")))
    {
      ddl_grade_from.SelectedValue = "10";
    }
    else
    {
      ddl_grade_from.SelectedIndex = 0;
    }

    ddl_grade_to.DataTextField = "Grade";
    ddl_grade_to.DataValueField = "Grade";
    ddl_grade_to.DataSource = dt;
    ddl_grade_to.DataBind();

    if (ddl_grade_to.Items.Contains(new ListItem("12")))
    {
      ddl_grade_to.SelectedValue = "12";
    }
    else
    {
      // On an empty list this index is -1, which leaves nothing selected. search() later reads
      // SelectedItem.Text and depends on a selection existing.
      ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 1;
    }
  }

  /// <summary>
  /// Only the starting grade moves, while the ending grade keeps the user's choice. The defaults M
  /// 11, R 10 and W 9 are the same values LoadActiveStudents uses as the minimum test grade level
  /// for each subject. An unknown value changes nothing.
  /// </summary>
  protected void rbl_select_OnSelectedIndexChanged(object sender, EventArgs e)
  {
    string type = rbl_select.SelectedValue;

    switch (type)
    {
      case "M":
        ph_math_notes.Visible = true;
        ph_reading_notes.Visible = false;
        ph_writing_notes.Visible = false;

        if (ddl_grade_from.Items.Contains(new ListItem("11")))
        {
          ddl_grade_from.SelectedValue = "11";
        }
        else
        {
          ddl_grade_from.SelectedIndex = 0;
        }
        break;

      case "R":
        ph_math_notes.Visible = false;
        ph_reading_notes.Visible = true;
        ph_writing_notes.Visible = false;

        if (ddl_grade_from.Items.Contains(new ListItem("10")))
        {
          ddl_grade_from.SelectedValue = "10";
        }
        else
        {
          ddl_grade_from.SelectedIndex = 0;
        }
        break;

      case "W":
        ph_math_notes.Visible = false;
        ph_reading_notes.Visible = false;
        ph_writing_notes.Visible = true;

        // search() raises a writing starting grade below 10 to 10. The 9 chosen here is therefore
        // searched as 10, even though the dropdown still shows 9.
        if (ddl_grade_from.Items.Contains(new ListItem("9")))
        {
          ddl_grade_from.SelectedValue = "9";
        }
        else
        {
          ddl_grade_from.SelectedIndex = 0;
        }
        break;

      default:
        break;
    }
  }

  /// <summary>
  /// Print is switched off first, and search() switches it on again only when a test query returns
  /// rows. If the search throws, print stays disabled.
  /// </summary>
  protected void btn_search_Click(object sender, EventArgs e) {
    btn_print.Enabled = false;
    LoadStudentData();
  }

  /// <summary>
  /// Export reruns the whole search with the current dropdown values instead of reusing the bound
  /// repeater data. If the selections changed after the last Search click, the file reflects the
  /// new ones.
  /// </summary>
  protected void btn_export_Click(object sender, EventArgs e)
  {
    DataTable dt = search();

    System.Data.DataColumn[] PrimaryKeyColumns = new System.Data.DataColumn[1];
    dt.PrimaryKey = PrimaryKeyColumns;

    for (int i = 1; i <= dt.Constraints.Count; i++) {
      string constraintName = "Constraint" + i.ToString();

      dt.Constraints.Remove(constraintName);
    }

    // These renames and removals must match the column names built in search(). Indexing a missing
    // column returns null and the rename throws, while removing a missing column throws. Five
    // columns remain, in this order: #, ID, Name, Grade (the raw SGRADE value, not the abbreviated
    // GRADE column) and Grad Standard Year.
    dt.Columns["FULL_NAME"].ColumnName = "Name";
    dt.Columns["SGRADE"].ColumnName = "Grade";
    dt.Columns["GRAD_YR"].ColumnName = "Grad Standard Year";
    dt.Columns["STUDENT_ID"].ColumnName = "ID";
    dt.Columns["COUNTER"].ColumnName = "#";
    dt.Columns.Remove("BASIC_RESULT");
    dt.Columns.Remove("BASIC_TEST");
    dt.Columns.Remove("TEST_NAME");
    dt.Columns.Remove("TEST_DATE");
    dt.Columns.Remove("TEST_SCORE");
    dt.Columns.Remove("COMMENT");
    dt.Columns.Remove("GRADE");
    dt.Columns.Remove("STUREFNUM");
    dt.Columns.Remove("RECORD_TYPE");
    dt.Columns.Remove("GRADE_LEVEL");
    dt.Columns.Remove("PROF_LEVEL");
    dt.Columns.Remove("KIND_GROUP");
    dt.Columns.Remove("MARS_ALT_ID");
    dt.Columns.Remove("GRADE_ORIG");
    dt.Columns.Remove("STATE_AID_CATEGORY");
    dt.Columns.Remove("AUTO_SEQUENCE_ID");
    dt.Columns.Remove("SORT");

    // The file name, delimiter, header-row count and table are passed to the export helper through
    // Session. They are all set before the call that follows.
    Session["ExportFileName"]              = "Not_Passed_Standard_TEXT_output.csv";
    Session["ExportFileDelimiter"]         = ",";
    Session["ExportFileHeaderRowCount"]    = "0";
    Session["ExportFileDataTable"]         = dt;

    Common.ExportFile_To_Text();
  }

  /// <summary>
  /// Builds the report table. The four queries share the grade range, state-reporting flag, subject
  /// letter and current building, and differ only in the test filter. They cover graduation-status
  /// tests with result types PS, PT, PI, PL or EX; record types 1 to 3 with proficiency E or M;
  /// record type 1 with proficiency Y; and record type 4 with any proficiency. LoadActiveStudents
  /// uses them only as lookups by StuRefNum and GradeLevel.
  /// </summary>
  protected DataTable search() {
    string StudentTableName          = SqlTableDefinitions.GetAYearTablename("Students");
    string static_ResultTypesTable   = "static_standards_resulttypes";
    string TestScoresTableName       = "TestScores";
    string TestCodesTableName        = "Static_TestCodes";
    //========================================================
    int gradeFrom                    = Convert.ToInt32(ddl_grade_from.SelectedItem.Text);
    int gradeTo                      = Convert.ToInt32(ddl_grade_to.SelectedItem.Text);
    string subjectArea               = rbl_select.SelectedValue;

    // Writing never searches below grade 10. For example, W from 9 to 12 becomes 10 to 12, and W
    // from 9 to 9 becomes 10 to 10. LoadActiveStudents repeats this clamp, and the two must stay
    // identical so that students and test rows cover the same grades.
    if (subjectArea == "W" && gradeFrom < 10)
    {
      gradeFrom = 10;

      if (gradeTo < 10)
      {
        gradeTo = 10;
      }
    }

    // The labels show the clamped range, so a writing search started at 9 is reported as starting
    // at 10.
    lbl_info.Text = "Basic Standards General Report for Grades " + gradeFrom.ToString() + " to " + gradeTo.ToString();
    lbl_filter.Text = " Students who have NOT PASSED " + rbl_select.SelectedItem.Text + " BST/GRAD Test";
    //========================================================
    DataTable dt_tests_temp = DataAccess.RunSqlQuerywithDataTable(
      "SELECT DISTINCT ts.AutoSequenceID" +
                    ", ts.StuRefNum" +
                    ", r.ResultType" +
                    ", r.ResultNumber AS ResultNumb" +
                    ", (CASE WHEN ts.TestID = '99880001' THEN 'M' WHEN ts.TestID = '99880002' THEN 'R' WHEN ts.TestID = '99880003' THEN 'W' ELSE '' END) AS BasicTest" +
                    ", ts.Result AS BasicResult" +
                    ", DATE_FORMAT(ts.Date, '%m/%d/%Y') AS TestDate" +
                    ", ts.Score AS TestScore" +
                    ", tc.TestName" +
                    ", ts.TestScoresComment AS Comment" +
                    ", CAST(ts.Grade AS UNSIGNED) AS GradeLevel" +
                    ", ts.Proficiency AS ProfLevel" +
                    ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF" +
                    ", s.StudentID" +
                    ", 0000 AS counter" +
                    ", s.Grade AS SGRADE" +
                    ", s.BuildingNumber" +
                    ", s.GradStandardYear" +
                    ", s.IsIncludeInStateReporting" +
      " FROM " + TestScoresTableName + " ts" +
      " LEFT JOIN " + StudentTableName + " s     ON s.StuRefNum = ts.StuRefNum" +
      " LEFT JOIN " + static_ResultTypesTable + " r ON r.ResultNumber = ts.Result" +
      " LEFT JOIN " + TestCodesTableName + " tc ON ts.TestID = tc.TestID" +
      " WHERE s.Grade >= " + gradeFrom.ToString() +
      " AND s.Grade <= " + gradeTo.ToString() +
      " AND s.IsIncludeInStateReporting = 1" +
      " AND tc.IsGradStatus = 1" +
      " AND tc.SubjectArea = '" + subjectArea + "'" +
      " AND r.ResultType IN ('PS','PT','PI','PL','EX')" +
      " AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number +
      " ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName, TestDate;");
    //========================================================
    DataTable dt_alt_tests_temp = DataAccess.RunSqlQuerywithDataTable(
      "SELECT DISTINCT ts.AutoSequenceID" +
                    ", ts.StuRefNum" +
                    ", '2' AS RecordType" +
                    ", DATE_FORMAT(ts.Date, '%m/%d/%Y') AS TestDate" +
                    ", ts.Score AS TestScore" +
                    ", tc.TestName" +
                    ", ts.TestScoresComment AS Comment" +
                    ", CAST(ts.Grade AS UNSIGNED) AS GradeLevel" +
                    ", ts.Proficiency AS ProfLevel" +
                    ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF" +
                    ", s.StudentID" +
                    ", 0000 AS counter" +
                    ", s.Grade AS SGRADE" +
                    ", s.BuildingNumber" +
                    ", s.GradStandardYear" +
                    ", s.IsIncludeInStateReporting" +
      " FROM " + TestScoresTableName + " ts" +
      " LEFT JOIN " + StudentTableName + " s       ON s.StuRefNum = ts.StuRefNum" +
      " LEFT JOIN " + static_ResultTypesTable + " r ON r.ResultNumber = ts.Result" +
      " LEFT JOIN " + TestCodesTableName + " tc    ON ts.TestID = tc.TestID" +
      " WHERE s.Grade >= " + gradeFrom.ToString() +
      " AND s.Grade <= " + gradeTo.ToString() +
      " AND s.IsIncludeInStateReporting = 1" +
      " AND tc.RecordType IN (1,2,3)" +
      " AND tc.SubjectArea = '" + subjectArea + "'" +
      " AND ts.Proficiency IN ('E','M')" +
      " AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number +
      " ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName, TestDate;");
    //========================================================
    DataTable dt_grad_tests_temp = DataAccess.RunSqlQuerywithDataTable(
      "SELECT DISTINCT ts.AutoSequenceID" +
                    ", ts.StuRefNum" +
                    ", '1' AS RecordType" +
                    ", DATE_FORMAT(ts.Date, '%m/%d/%Y') AS TestDate" +
                    ", ts.Score AS TestScore" +
                    ", tc.TestName" +
                    ", ts.TestScoresComment AS Comment" +
                    ", CAST(ts.Grade AS UNSIGNED) AS GradeLevel" +
                    ", ts.Proficiency AS ProfLevel" +
                    ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF" +
                    ", s.StudentID" +
                    ", 0000 AS counter" +
                    ", s.Grade AS SGRADE" +
                    ", s.BuildingNumber" +
                    ", s.GradStandardYear" +
                    ", s.IsIncludeInStateReporting" +
      " FROM " + TestScoresTableName + " ts" +
      " LEFT JOIN " + StudentTableName + " s       ON s.StuRefNum = ts.StuRefNum" +
      " LEFT JOIN " + static_ResultTypesTable + " r ON r.ResultNumber = ts.Result" +
      " LEFT JOIN " + TestCodesTableName + " tc    ON ts.TestID = tc.TestID" +
      " WHERE s.Grade >= " + gradeFrom.ToString() +
      " AND s.Grade <= " + gradeTo.ToString() +
      " AND s.IsIncludeInStateReporting = 1" +
      " AND tc.RecordType IN (1)" +
      " AND tc.SubjectArea = '" + subjectArea + "'" +
      " AND ts.Proficiency IN ('Y')" +
      " AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number +
      " ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName, TestDate;");
    //========================================================
    DataTable dt_alt_methods_temp = DataAccess.RunSqlQuerywithDataTable(
      "SELECT DISTINCT ts.AutoSequenceID" +
                    ", ts.StuRefNum" +
                    ", '4' AS RecordType" +
                    ", DATE_FORMAT(ts.Date, '%m/%d/%Y') AS TestDate" +
                    ", ts.Score AS TestScore" +
                    ", tc.TestName" +
                    ", ts.TestScoresComment AS Comment" +
                    ", CAST(ts.Grade AS UNSIGNED) AS GradeLevel" +
                    ", ts.Proficiency AS ProfLevel" +
                    ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF" +
                    ", s.StudentID" +
                    ", 0000 AS counter" +
                    ", s.Grade AS SGRADE" +
                    ", s.BuildingNumber" +
                    ", s.GradStandardYear" +
                    ", s.IsIncludeInStateReporting" +
      " FROM " + TestScoresTableName + " ts" +
      " LEFT JOIN " + StudentTableName + " s       ON s.StuRefNum = ts.StuRefNum" +
      " LEFT JOIN " + static_ResultTypesTable + " r ON r.ResultNumber = ts.Result" +
      " LEFT JOIN " + TestCodesTableName + " tc    ON ts.TestID = tc.TestID" +
      " WHERE s.Grade >= " + gradeFrom.ToString() +
      " AND s.Grade <= " + gradeTo.ToString() +
      " AND s.IsIncludeInStateReporting = 1" +
      " AND tc.RecordType = 4" +
      " AND tc.SubjectArea = '" + subjectArea + "'" +
      " AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number +
      " ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName, TestDate;");
    //========================================================
    if (dt_tests_temp.Rows.Count > 0 || dt_alt_tests_temp.Rows.Count > 0 || dt_grad_tests_temp.Rows.Count > 0 || dt_alt_methods_temp.Rows.Count > 0) {
      // Each WHERE clause tests columns of s, tc and r, so a score row with no matching student,
      // test code or result type yields NULL there and is dropped; the LEFT JOINs therefore act as
      // inner joins. Print depends on test rows found, not on report rows, so it can be enabled
      // while the report lists nobody.
      btn_print.Enabled = true;
    } else {
      btn_print.Enabled = false;
    }
    //======================================================== student table definition
    DataTable dt_student = new DataTable();

    // COUNTER is the only integer column, and every other column holds strings. LoadActiveStudents
    // fills only FULL_NAME, GRADE, SGRADE, STUDENT_ID, STUREFNUM and GRAD_YR, so the rest stay
    // DBNull. The export handler renames or removes every one of these names.
    DataColumn field = new DataColumn();                            // COUNTER
    field = new DataColumn();
    field.DataType = System.Type.GetType("System.Int32");
    field.ColumnName = "COUNTER";
    dt_student.Columns.Add(field);

    field = new DataColumn();                                       // STUDENT_ID
    field.DataType = System.Type.GetType("System.String");
    field.ColumnName = "STUDENT_ID";
    dt_student.Columns.Add(field);

    field = new DataColumn();                                       // FULL_NAME
    field.DataType = System.Type.GetType("System.String");
    field.ColumnName = "FULL_NAME";
    dt_student.Columns.Add(field);

    field = new DataColumn();                                       // SGRADE
    field.DataType = System.Type.GetType("System.String");
    field.ColumnName = "SGRADE";
    dt_student.Columns.Add(field);

    field = new DataColumn();                                       // GRAD_YR
    field.DataType = System.Type.GetType("System.String");
    field.ColumnName = "GRAD_YR";
    dt_student.Columns.Add(field);

    // GRADE holds the abbreviation looked up from grade_abbreviation, while SGRADE keeps the
    // student's raw grade value.
    field = new DataColumn();                                       // GRADE
    field.DataType = System.Type.GetType("System.String");
    field.ColumnName = "GRADE";
    dt_student.Columns.Add(field);

    field = new DataColumn();                                       // STUREFNUM
    field.DataType = System.Type.GetType("System.String");
    field.ColumnName = "STUREFNUM";
    dt_student.Columns.Add(field);

    field = new DataColumn();                                       // RECORD_TYPE
    field.DataType = System.Type.GetType("System.String");
    field.ColumnName = "RECORD_TYPE";
    dt_student.Columns.Add(field);

    field = new DataColumn();                                       // BASIC_TEST
    field.DataType = System.Type.GetType("System.String");
    field.ColumnName = "BASIC_TEST";
    dt_student.Columns.Add(field);

    field = new DataColumn();                                       // BASIC_RESULT
    field.DataType = System.Type.GetType("System.String");
    field.ColumnName = "BASIC_RESULT";
    dt_student.Columns.Add(field);

    field = new DataColumn();                                       // TEST_DATE
    field.DataType = System.Type.GetType("System.String");
    field.ColumnName = "TEST_DATE";
    dt_student.Columns.Add(field);

    field = new DataColumn();                                       // TEST_SCORE
    field.DataType = System.Type.GetType("System.String");
    field.ColumnName = "TEST_SCORE";
    dt_student.Columns.Add(field);

    field = new DataColumn();                                       // TEST_NAME
    field.DataType = System.Type.GetType("System.String");
    field.ColumnName = "TEST_NAME";
    dt_student.Columns.Add(field);

    field = new DataColumn();                                       // COMMENT
    field.DataType = System.Type.GetType("System.String");
    field.ColumnName = "COMMENT";
    dt_student.Columns.Add(field);

    field = new DataColumn();                                       // GRADE_LEVEL
    field.DataType = System.Type.GetType("System.String");
    field.ColumnName = "GRADE_LEVEL";
    dt_student.Columns.Add(field);

    field = new DataColumn();                                       // PROF_LEVEL
    field.DataType = System.Type.GetType("System.String");
    field.ColumnName = "PROF_LEVEL";
    dt_student.Columns.Add(field);

    field = new DataColumn();                                       // KIND_GROUP
    field.DataType = System.Type.GetType("System.String");
    field.ColumnName = "KIND_GROUP";
    dt_student.Columns.Add(field);

    field = new DataColumn();                                       // MARS_ALT_ID
    field.DataType = System.Type.GetType("System.String");
    field.ColumnName = "MARS_ALT_ID";
    dt_student.Columns.Add(field);

    field = new DataColumn();                                       // GRADE_ORIG
    field.DataType = System.Type.GetType("System.String");
    field.ColumnName = "GRADE_ORIG";
    dt_student.Columns.Add(field);

    field = new DataColumn();                                       // STATE_AID_CATEGORY
    field.DataType = System.Type.GetType("System.String");
    field.ColumnName = "STATE_AID_CATEGORY";
    dt_student.Columns.Add(field);

    field = new DataColumn();                                       // AUTO_SEQUENCE_ID
    field.DataType = System.Type.GetType("System.String");
    field.ColumnName = "AUTO_SEQUENCE_ID";
    dt_student.Columns.Add(field);

    // SORT is set only by FillStudentRecord, to 1, 2 or 3 for R, M or W.
    field = new DataColumn();                                       // SORT
    field.DataType = System.Type.GetType("System.String");
    field.ColumnName = "SORT";
    dt_student.Columns.Add(field);

    // The empty schema table is filled and then returned as a new, name-sorted copy, so dt_temp is
    // not dt_student.
    DataTable dt_temp = LoadActiveStudents(dt_tests_temp, dt_alt_tests_temp, dt_grad_tests_temp, dt_alt_methods_temp, dt_student);

    // Rows are numbered after the name sort, so the # column follows alphabetical order; three
    // students become 1, 2 and 3.
    for (int i = 0; i < dt_temp.Rows.Count; i++)
    {
      dt_temp.Rows[i]["COUNTER"] = i + 1;
    }

    return dt_temp;
  }

  protected void LoadStudentData()
  {
    // Search, and not the page lifecycle, drives the repeater binding. The explicit Update
    // refreshes the panel during the asynchronous postback.
    DataTable dt = search();

    rpt_student.DataSource = dt;
    rpt_student.DataBind();

    update_panel_student.Update();
  }

  /// <summary>
  /// Adds one placeholder row for a student and a subject letter, with a "-" result and blank test
  /// fields. SORT orders R, M and W as 1, 2 and 3, and any other letter leaves SORT as DBNull.
  /// COUNTER and GRADE are left unset.
  /// </summary>
  protected void FillStudentRecord(string test_type, DataTable dt_student_test, DataRow dr_student) {
    DataRow dr_newrow = dt_student_test.NewRow();
    dr_newrow["FULL_NAME"] = dr_student["FullNameLF"];
    dr_newrow["SGRADE"] = dr_student["SGRADE"];
    dr_newrow["STUDENT_ID"] = dr_student["StudentID"];
    dr_newrow["STUREFNUM"] = dr_student["StuRefNum"];
    dr_newrow["RECORD_TYPE"] = "2";
    dr_newrow["BASIC_TEST"] = test_type;
    dr_newrow["BASIC_RESULT"] = "-";
    dr_newrow["TEST_DATE"] = "";
    dr_newrow["TEST_SCORE"] = "";
    dr_newrow["TEST_NAME"] = "";
    dr_newrow["COMMENT"] = "";
    dr_newrow["GRADE_LEVEL"] = "NOTUSED";
    dr_newrow["PROF_LEVEL"] = "NOTUSED";
    dr_newrow["STATE_AID_CATEGORY"] = "NONE";
    dr_newrow["AUTO_SEQUENCE_ID"] = "0";
    dr_newrow["GRAD_YR"] = dr_student["GradStandardYear"];

    if (test_type == "R") {
      dr_newrow["SORT"] = "1";
    }
    if (test_type == "M") {
      dr_newrow["SORT"] = "2";
    }
    if (test_type == "W") {
      dr_newrow["SORT"] = "3";
    }

    dt_student_test.Rows.Add(dr_newrow);
  }

  /// <summary>
  /// Slots 0, 1 and 2 stand for R, M and W, and each null slot adds a placeholder row for that
  /// subject. For example, {"x", null, null} adds an M row and a W row. The array needs at least
  /// three entries, or indexing throws.
  /// </summary>
  protected void LoadStudentsRecords(string[] strArr, DataTable dt_student_test, DataRow dr_student){
    if (strArr[0] == null) {
      FillStudentRecord("R", dt_student_test, dr_student);
    }
    if (strArr[1] == null) {
      FillStudentRecord("M", dt_student_test, dr_student);
    }
    if (strArr[2] == null) {
      FillStudentRecord("W", dt_student_test, dr_student);
    }
  }

  /// <summary>
  /// Loads the in-range member students and keeps each one who has no test row for the subject at
  /// or above the subject's grade level in any of the four tables.
  /// </summary>
  protected DataTable LoadActiveStudents(DataTable dt_tests_temp, DataTable dt_alt_tests_temp, DataTable dt_grad_tests_temp, DataTable dt_alt_methods_temp, DataTable dt_student) {
    // This is indexed directly by the student's numeric grade, with 20 entries: index 0 gives "KG"
    // and index 19 gives "21". Entries 7 to 15 are single digits padded with a leading space.
    string[] grade_abbreviation = { "KG", "KA", "KB", "KC", "KD", "EC", "HK", " 1", " 2", " 3", " 4", " 5", " 6", " 7", " 8", " 9", "10", "11", "12", "21" };
    //========================================================
    string tablename_students = SqlTableDefinitions.GetAYearTablename("Students");
    //========================================================
    int gradeFrom = Convert.ToInt32(ddl_grade_from.SelectedItem.Text);
    int gradeTo = Convert.ToInt32(ddl_grade_to.SelectedItem.Text);
    string subjectArea = rbl_select.SelectedValue;

    // This must match the clamp in search(), so that writing students and writing tests start at
    // the same grade.
    if (subjectArea == "W" && gradeFrom < 10)
    {
      gradeFrom = 10;

      if (gradeTo < 10)
      {
        gradeTo = 10;
      }
    }
    //======================================================== GRADE using SGRADE
    string gradeFound = "9";
    // gradeFound is the lowest GradeLevel a test row may have and still count: W 9, R 10, M 11.
    // For a reading search, a score taken at grade level 9 is ignored and one at 10 counts.
    if (subjectArea == "R")
    {
      gradeFound = "10";
    }
    else if (subjectArea == "M")
    {
      gradeFound = "11";
    }
    //======================================================== load ACTIVE students
    DataTable dt_temp = DataAccess.RunSqlQuerywithDataTable(
      "SELECT DISTINCT StuRefNum, CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, '')) AS FullNameLF, StudentID, Grade AS SGRADE, BuildingNumber, GradStandardYear" +
      " FROM " + tablename_students +
      " WHERE Grade >= " + gradeFrom.ToString() +
      " AND Grade <= " + gradeTo.ToString() +
      " AND IsIncludeInStateReporting = 1" +
      " AND IsMember = 1" +
      " AND DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number +
      " ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName;");

    // The student query adds IsMember = 1, which the test queries do not use. Test rows of
    // non-members therefore never produce report rows.
    for (int i = 0; i < dt_temp.Rows.Count; i++)                        // LOOP records
    {
      // StuRefNum must be numeric, because it is converted and then placed unquoted into the row
      // filter.
      long studentRefNum = Convert.ToInt64(dt_temp.Rows[i]["StuRefNum"]);

      DataRow[] dr;
      // For reference number 1234 in a reading search, the filter reads "StuRefNum = 1234 AND
      // GradeLevel >= 10".
      string myfilter = "StuRefNum = " + studentRefNum + " AND GradeLevel >= " + Convert.ToInt32(gradeFound);

      // The four tables are checked in turn until one has a match, and only whether a match exists
      // matters, not its contents.
      dr = dt_tests_temp.Select(myfilter);        // IS IN TEST TABLE
      if (dr.Length < 1)
      {
        dr = dt_alt_tests_temp.Select(myfilter);    // IS IN ALT_TEST TABLE
      }
      if (dr.Length < 1)
      {
        dr = dt_grad_tests_temp.Select(myfilter);   // IS IN GRAD TEST TABLE
      }
      if (dr.Length < 1)
      {
        dr = dt_alt_methods_temp.Select(myfilter);  // IS IN ALT_METHODS TABLE
      }
      // A student with no match in any of the four tables has not passed and gets a report row.
      if (dr.Length < 1)
      {
        DataRow dr_newrow = dt_student.NewRow();

        string strStuRefNum = dt_temp.Rows[i]["StuRefNum"].ToString();
        string strFullNameLF = dt_temp.Rows[i]["FullNameLF"].ToString();
        // SGRADE is used as the array index, so it must be a whole number from 0 to 19. A larger
        // value throws IndexOutOfRangeException, and non-numeric text throws FormatException.
        string strGrade = grade_abbreviation[(Int16)Convert.ToInt16(dt_temp.Rows[i]["SGRADE"])].ToString();
        string strSGrade = dt_temp.Rows[i]["SGRADE"].ToString();
        string strStudentID = dt_temp.Rows[i]["StudentID"].ToString();
        string strGradStandardYear = dt_temp.Rows[i]["GradStandardYear"].ToString();

        dr_newrow["FULL_NAME"] = strFullNameLF;                         // FULL_NAME
        dr_newrow["GRADE"] = strGrade;                                  // GRADE
        dr_newrow["SGRADE"] = strSGrade;                                // SGRADE
        dr_newrow["STUDENT_ID"] = strStudentID;                         // STUDENT_ID
        dr_newrow["STUREFNUM"] = strStuRefNum;                          // STUREFNUM
        dr_newrow["GRAD_YR"] = strGradStandardYear;

        // Columns not assigned above, such as COUNTER, RECORD_TYPE and SORT, remain DBNull until
        // search() numbers the rows.
        dt_student.Rows.Add(dr_newrow);
      }
    }
    //======================================================== sort student table
    DataView dv = dt_student.AsDataView();
    // This replaces the SQL ordering, which stripped apostrophes from last names. The final order
    // is the FULL_NAME string as the DataView compares it, and ToTable returns that order as a new
    // table.
    dv.Sort = "FULL_NAME";
    DataTable temp_dt = dv.ToTable();

    return temp_dt;
  }

  protected void rpt_student_ItemDataBound(object sender, RepeaterItemEventArgs e) {
    // The Items collection holds only data rows, and all of them exist by the time the footer
    // binds. A zero count at the footer therefore means the data source was empty, and the no-data
    // label is shown.
    if (((Repeater)sender).Items.Count < 1) {

      if (e.Item.ItemType == ListItemType.Footer) {
        ((Label)e.Item.FindControl("lbl_no_data")).Visible = true;
      }
    }
  }
}
