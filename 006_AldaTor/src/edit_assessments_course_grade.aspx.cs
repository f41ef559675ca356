using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using System.Drawing;
using TelmeLio;

/// <summary>
/// Postback handlers share state only through controls: the hidden fields keep the parsed course,
/// section, teacher, instance ID, term and date, and pAssessmentSetValue keeps the raw
/// assessment-set value in ViewState.
/// </summary>
public class edit_assessments_course_grade : System.Web.UI.Page
{
  /// <summary>
  /// Made visible instead of pnl_courses_loaded when LoadCourseGrades finds neither a course
  /// section nor a homeroom grade for the teacher.
  /// </summary>
  protected Panel pnl_courses_loaded_NOT;
  protected Label lbl_run_office_to_teacher;
  protected progress ucProgress;
  protected Panel pnl_courses_loaded;
  protected UpdatePanel update_panel_main;
  protected HiddenField hdn_scroll_position;
  /// <summary>
  /// Term part of the chosen assessment set, such as "Q2", taken from before the "X" in its value;
  /// empty until a set longer than one character is chosen.
  /// </summary>
  protected HiddenField hdn_assessment_set_result_term;
  /// <summary>
  /// Date part of the chosen assessment set, already passed through ReformatDateForMySQL so it can
  /// be compared directly with Date columns in SQL.
  /// </summary>
  protected HiddenField hdn_assessment_set_result_date;
  protected HiddenField hdn_subject_area_id;
  protected HiddenField hdn_standard_id;
  protected HiddenField hdn_benchmark_group_id;
  protected HiddenField hdn_assessment_id;
  /// <summary>
  /// Instance ID for the current course or grade, written only by LoadSBSubjectAreas; every later
  /// loader, both calculation passes and the save read it from here.
  /// </summary>
  protected HiddenField hdn_instance_id;
  /// <summary>
  /// Course number parsed from the course dropdown value; set to empty for grade selections, so
  /// CalculateResults, which converts it with Convert.ToInt32, must only run for course sections.
  /// </summary>
  protected HiddenField hdn_course_number;
  /// <summary>
  /// Section ID parsed from between "X" and "Y" in the course dropdown value; empty for grade
  /// selections.
  /// </summary>
  protected HiddenField hdn_course_section_id;
  /// <summary>
  /// Teacher number looked up for the parsed course and section, which may differ from the
  /// signed-in teacher; btn_save writes results under this number for courses.
  /// </summary>
  protected HiddenField hdn_course_section_teacher_number;
  /// <summary>
  /// Starting row for lb_fill_score_column_OnClick, which fills this row and every row below it;
  /// both this field and the column index must be non-empty for the fill to run.
  /// </summary>
  protected HiddenField hdn_current_row_index;
  protected HiddenField hdn_current_column_index;
  protected Panel pnl_course_info;
  protected Label lbl_course_grade;
  protected DropDownList ddl_course_grade;
  /// <summary>
  /// Each *_Orig hidden field records the value its dropdown held after the last load or change
  /// handler finished.
  /// </summary>
  protected HiddenField hdn_course_grade_Orig;
  protected Label lbl_subject_area;
  protected DropDownList ddl_subject_area;
  protected HiddenField hdn_subject_area_Orig;
  protected Label lbl_standard;
  protected DropDownList ddl_standard;
  protected HiddenField hdn_standard_Orig;
  /// <summary>
  /// Shown only when the chosen standard has more than one benchmark group, so a single group is
  /// used without being displayed.
  /// </summary>
  protected PlaceHolder ph_benchmark_group;
  protected Label lbl_benchmark_groups;
  protected DropDownList ddl_benchmark_group;
  protected HiddenField hdn_benchmark_group_Orig;
  protected Label lbl_assessments;
  protected DropDownList ddl_assessment;
  protected HiddenField hdn_assessment_Orig;
  protected Label lbl_assessment_set;
  protected DropDownList ddl_assessment_set;
  protected HiddenField hdn_assessment_set_Orig;
  protected PlaceHolder ph_benchmark_info;
  protected Label lbl_benchmark_info;
  protected Button btn_print;
  protected Button btn_save;
  protected Panel pnl_main;
  /// <summary>
  /// Bound by LoadSBAssessmentsHistory to a table built in code, with one column for each earlier
  /// term and date of results.
  /// </summary>
  protected GridView gv_history;
  /// <summary>
  /// Editable grid with one row per student; columns 1 and 2 (lock and Result %) are shown only
  /// when matching gradebook scores exist, and several handlers use column 2's visibility as that
  /// flag.
  /// </summary>
  protected GridView gv_main;
  protected UpdatePanel update_panel_links;
  /// <summary>
  /// Copies one row's chosen result into all rows below it; enabled only while an assessment set is
  /// selected.
  /// </summary>
  protected LinkButton lb_fill_score_column;
  /// <summary>
  /// Holds the link that sends grades to the office; shown only when
  /// DisplayTeacherToOfficeLink("GradesSB") returns true.
  /// </summary>
  protected PlaceHolder ph_teacher_to_office;
  protected LinkButton lb_teacher_to_office;

  /// <summary>
  /// Runs only on the first request: it checks substitute access, fills the course list, picks its
  /// first item, cascades every dropdown below it and binds the grids, leaving the editing controls
  /// disabled until a set is chosen.
  /// </summary>
  protected void Page_Load(object sender, EventArgs e)
  {
    if (!IsPostBack)
    {
      // Convert.ToInt32 and Convert.ToBoolean turn a missing session value into 0 and false, so a
      // user with no substitute number is never redirected here; a substitute is redirected unless
      // gradebook access was granted.
      if (Convert.ToInt32(Session["SubstituteNumber"]) > 0 && !Convert.ToBoolean(Session["IsSubstituteGradebookAccess"]))
      {
        HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
      }
      // Grade entries are inserted at the top of the list, so after this call index 0 is the
      // lowest homeroom grade if there is one, and otherwise the first course section.
      LoadCourseGrades();
      if (this.ddl_course_grade.Items.Count < 1)
      {
        pnl_courses_loaded_NOT.Visible = true;
        pnl_courses_loaded.Visible = false;
        ph_teacher_to_office.Visible = false;
        lb_fill_score_column.Visible = false;
      }
      else
      {
        pnl_courses_loaded_NOT.Visible = false;
        pnl_courses_loaded.Visible = true;
        // Actions stay disabled because no assessment set is selected yet;
        // ddl_assessment_set_SelectedIndexChanged enables them once a real set is picked.
        btn_save.Enabled = false;
        btn_print.Enabled = false;
        lb_fill_score_column.Enabled = false;
        lb_teacher_to_office.Enabled = false;
        pnl_main.Enabled = false;
        this.ddl_course_grade.SelectedIndex = 0;
        string gradecourselectedvalue = this.ddl_course_grade.SelectedValue;
        // Grade values start with "G"; any other value is a course value and must contain "X" and
        // then "Y", or the Substring calls throw.
        if (!(gradecourselectedvalue.Substring(0, 1) == "G"))
        {
          // For a value such as "305X12Y…", xindex is 3 and yindex is 6, giving course "305" and
          // section Substring(4, 2) = "12"; any text after Y is ignored here.
          int xindex = gradecourselectedvalue.IndexOf("X");
          int xplus1 = xindex + 1;
          int yindex = gradecourselectedvalue.IndexOf("Y");
          string coursenumber = gradecourselectedvalue.Substring(0, xindex);
          string section = gradecourselectedvalue.Substring(xplus1, yindex - xplus1);
          int newteachernumber = AldaTor.Gradebook.GetCourseSectionTeacherNumber(Convert.ToInt32(coursenumber), Convert.ToInt32(section));
          this.hdn_course_number.Value = coursenumber;
          this.hdn_course_section_id.Value = section;
          this.hdn_course_section_teacher_number.Value = newteachernumber.ToString();
        }
        else
        {
          this.hdn_course_number.Value = "";
          this.hdn_course_section_id.Value = "";
          this.hdn_course_section_teacher_number.Value = "";
        }
        // A new page has no assessment set chosen, so the term and date start empty and the
        // student queries take their list-everyone branch.
        this.hdn_assessment_set_result_date.Value = "";
        this.hdn_assessment_set_result_term.Value = "";
        // These loaders must run in this order: each one reads the selection made by the one
        // before it, and the first one sets hdn_instance_id.
        LoadSBSubjectAreas();
        LoadSBStandards();
        LoadSBBenchmarkGroups();
        LoadSBAssessments();
        LoadSBAssessmentsSets();
        // pAssessmentSetValue is empty on a fresh page, since LoadSBAssessmentsSets keeps a value
        // only when one was already stored in ViewState; in that case both grids are bound to an
        // empty table.
        if (!(pAssessmentSetValue == ""))
        {
          LoadStudentResults();
          LoadGradeRows();
        }
        else
        {
          DataTable nostudents = new DataTable();
          gv_main.DataSource = nostudents;
          gv_main.DataBind();
          this.gv_history.DataSource = nostudents;
          this.gv_history.DataBind();
        }
        // Whether the send-to-office link appears depends on DisplayTeacherToOfficeLink; its text
        // lists the grades returned by GetGradeAcceptanceGrades.
        if (DorneNia.Grades.DisplayTeacherToOfficeLink("GradesSB"))
        {
          ph_teacher_to_office.Visible = true;
          string strgraded = AldaTor.Gradebook.GetGradeAcceptanceGrades();
          this.lb_teacher_to_office.Text = "Send Grades: " + strgraded + " <br> for All Courses to Office.";
        }
        else
        {
          ph_teacher_to_office.Visible = false;
        }
        update_panel_links.Update();
      }
      // Records the starting selection of each dropdown; this runs even when no courses were
      // found, in which case the values come from empty lists.
      hdn_course_grade_Orig.Value = this.ddl_course_grade.SelectedValue;
      hdn_subject_area_Orig.Value = this.ddl_subject_area.SelectedValue;
      hdn_standard_Orig.Value = this.ddl_standard.SelectedValue;
      hdn_assessment_Orig.Value = this.ddl_assessment.SelectedValue;
      hdn_assessment_set_Orig.Value = this.ddl_assessment_set.SelectedValue;
      update_panel_main.Update();
      // A non-zero OfficeUserID in session marks an office user, who may view the page but has
      // saving and filling disabled.
      if (Convert.ToInt32(Session["OfficeUserID"]) != 0)
      {
        DisableControls();
      }
    }
  }

  /// <summary>
  /// Turns off save, fill, send-to-office and the main panel, then refreshes both update panels so
  /// the change reaches the browser on a partial postback; the print button is left as it was.
  /// </summary>
  protected void DisableControls()
  {
    btn_save.Enabled = false;
    pnl_main.Enabled = false;
    lb_fill_score_column.Enabled = false;
    lb_teacher_to_office.Enabled = false;
    update_panel_main.Update();
    update_panel_links.Update();
  }

  /// <summary>
  /// Writes one standard result per student: a weighted average of that student's benchmark
  /// percentages, mapped to a result ID through the grade cutoffs, and saved as a calculated row
  /// for the given term and date.
  /// </summary>
  protected void CalculateStandardResults(DataTable dt_students, DataTable dt_benchmark_results, DataTable dt_grade_cutoffs, string result_term, string result_date)
  {
    // Table names depend on the school year and building, so each query looks its table name up
    // instead of using a fixed one.
    string szGradebookStandardResults = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_StandardResults");
    bool IsRoundToDetermineGrades = Convert.ToBoolean(AldaTor.Gradebook.GetSessionObj("IsRoundToDetermineGrades"));
    // The standard instance used for matching and for writing comes from hdn_instance_id, not from
    // the row CalculateResults is iterating over.
    string standard_instance_id = GalmeNia.Common_thread_safe.StringCleaner(this.hdn_instance_id.Value);
    string qryInsert = "";
    string qryUpdate = "";
    // Loads the existing standard results for this instance once; each student's INSERT or UPDATE
    // choice is then made in memory against this table.
    DataTable dt_standard_results = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT sr.SubjectAreaID , sr.StandardID , sr.StandardInstanceID , DATE_FORMAT(sr.Date, '%m/%d/%Y') AS AssessmentDate , sr.StuRefNum , sr.ResultID , sr.ResultPercent , sr.IsCalculated , sr.TeacherNumber , sr.Teacher , sr.Comment , sr.Term , sr.GradeLevel FROM " + szGradebookStandardResults + " sr WHERE sr.StandardInstanceID = '" + standard_instance_id + "';");

    // Every row this method writes is marked as calculated, which is what lets the benchmark pass
    // tell calculated rows apart from rows a teacher entered by hand.
    bool IsStandardCalculated = true;
    for (int i = 0; i < dt_students.Rows.Count; i++)
    {
      string subject_area_id = "";
      string standard_id = "";
      double student_weighted_standard_percentage = 0;
      double student_benchmark_result_percentage = 0;
      double cummulative_result_percentage = 0;
      double result_percentage = 0;
      // StuRefNum, StudentGrade, TeacherNumber and TeacherName must be present in each student
      // row; a null value makes the conversion throw and the whole pass fails before anything is
      // written.
      long studentsturefnum = Convert.ToInt64(dt_students.Rows[i]["StuRefNum"]);
      int student_grade = Convert.ToInt32(dt_students.Rows[i]["StudentGrade"]);
      int student_teacher_number = Convert.ToInt32(dt_students.Rows[i]["TeacherNumber"]);
      string student_teacher_name = GalmeNia.Common_thread_safe.StringCleaner(dt_students.Rows[i]["TeacherName"].ToString());
      // Picks this student's benchmark results, which CalculateResults has already limited to
      // calculated, non-null percentages on or before the set date in the same term.
      DataRow[] dr_benchmark_results = dt_benchmark_results.Select("StuRefNum = " + studentsturefnum.ToString());
      // Sums the weights and the weighted percentages; the subject area and standard written later
      // are taken from the last row seen.
      foreach (DataRow dr_benchmark_result in dr_benchmark_results)
      {
        subject_area_id = Convert.ToString(dr_benchmark_result["SubjectAreaID"]);
        standard_id = Convert.ToString(dr_benchmark_result["StandardID"]);
        // Weights are rounded to one decimal away from zero, so a stored weight of 0.25 counts as
        // 0.3.
        double benchmark_weight = Math.Round(Convert.ToDouble(dr_benchmark_result["BenchmarkWeight"]), 1, MidpointRounding.AwayFromZero);
        double benchmark_result_percent = Convert.ToDouble(dr_benchmark_result["ResultPercent"]);
        result_percentage = result_percentage + benchmark_weight;
        // Holds only this benchmark's weighted value; the running total is kept in
        // cummulative_result_percentage.
        student_weighted_standard_percentage = benchmark_result_percent * benchmark_weight;
        cummulative_result_percentage = cummulative_result_percentage + student_weighted_standard_percentage;
      }
      // Students with no benchmark results get no standard row at all, rather than a row holding
      // 0.
      if (dr_benchmark_results.Length != 0)
      {
        if (result_percentage > 0)
        {
          // Two benchmarks at 80.0 with weight 1.0 and 60.0 with weight 3.0 give (80 + 180) / 4 =
          // 65.0; when every weight rounds to 0 the percentage stays 0 but is still written.
          student_benchmark_result_percentage = Math.Round(cummulative_result_percentage / result_percentage, 1, MidpointRounding.AwayFromZero);
        }
        // The cutoff lookup takes a fraction, so 65.0 is passed as 0.65, together with the subject
        // area's cutoffs sorted by Cutoff descending and the session's rounding setting.
        string standard_result_id = AldaTor.Gradebook.FindTheStandardBenchmarkResult((double)(student_benchmark_result_percentage / 100.0), dt_grade_cutoffs, IsRoundToDetermineGrades);
        string clean_standard_result_id = "";
        // An empty result ID becomes SQL NULL instead of an empty quoted string.
        if (standard_result_id != "")
        {
          clean_standard_result_id = "'" + GalmeNia.Common_thread_safe.StringCleaner(standard_result_id) + "'";
        }
        else
        {
          clean_standard_result_id = "NULL";
        }
        // Each ID is cleaned twice: once as a DataTable filter literal for RowFilter and once with
        // StringCleaner for the SQL text.
        string clean_subject_area_selectliteral = GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(subject_area_id);
        string clean_subject_area = GalmeNia.Common_thread_safe.StringCleaner(subject_area_id);
        string clean_standard_selectliteral = GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(standard_id);
        string clean_standard = GalmeNia.Common_thread_safe.StringCleaner(standard_id);
        // Finds an existing row for the same student, subject area, standard, instance, date and
        // teacher; the term is part of the UPDATE's WHERE but not part of this filter.
        dt_standard_results.DefaultView.RowFilter = "StuRefNum = " + studentsturefnum.ToString() + " AND SubjectAreaID = '" + clean_subject_area_selectliteral + "' AND StandardID = '" + clean_standard_selectliteral + "' AND StandardInstanceID = '" + standard_instance_id + "' AND AssessmentDate = #" + result_date + "# AND TeacherNumber = " + student_teacher_number.ToString();
        DataTable dt1 = dt_standard_results.DefaultView.ToTable();
        if (dt1.Rows.Count > 0)
        {
          // Unlike the benchmark pass, an existing standard row is updated whatever its
          // IsCalculated value is.
          qryUpdate = qryUpdate + "UPDATE " + szGradebookStandardResults + " SET ResultID = " + clean_standard_result_id + " , ResultPercent = " + student_benchmark_result_percentage.ToString() + " , IsCalculated = " + IsStandardCalculated.ToString() + " WHERE SubjectAreaID = '" + clean_subject_area + "' AND StandardID = '" + clean_standard + "' AND StandardInstanceID = '" + standard_instance_id + "' AND Date = '" + result_date + "' AND Term = '" + result_term + "' AND TeacherNumber = " + student_teacher_number.ToString() + " AND StuRefNum = " + studentsturefnum.ToString() + ";";
        }
        else
        {
          // ON DUPLICATE KEY UPDATE turns the insert into an overwrite if a row with the same key
          // already exists, for example one written after the in-memory snapshot was loaded.
          qryInsert = qryInsert + "INSERT INTO " + szGradebookStandardResults + " (SubjectAreaID, StandardID, StandardInstanceID, Date, ResultID, ResultPercent, IsCalculated, TeacherNumber, Teacher, Comment, Term, GradeLevel, StuRefNum) VALUES ('" + clean_subject_area + "', '" + clean_standard + "', '" + standard_instance_id + "', '" + result_date + "', " + clean_standard_result_id + ", " + student_benchmark_result_percentage.ToString() + ", " + IsStandardCalculated.ToString() + ", " + student_teacher_number.ToString() + ", '" + student_teacher_name + "', NULL, '" + result_term + "', " + student_grade.ToString() + ", " + studentsturefnum.ToString() + ") ON DUPLICATE KEY UPDATE ResultID = " + clean_standard_result_id + " , ResultPercent = " + student_benchmark_result_percentage.ToString() + " , TeacherNumber = " + student_teacher_number.ToString() + " , Teacher = '" + student_teacher_name + "';";
        }
      }
    }
    // All statements are sent in one batch with the inserts first; nothing is sent when no student
    // had benchmark results.
    if ((qryInsert != "") | (qryUpdate != ""))
    {
      TelmeLio.DataAccess.RunSqlQuerywithDataTable(qryInsert + qryUpdate);
    }
  }

  /// <summary>
  /// Rebuilds benchmark results for every standard and benchmark in the selected subject area and
  /// instance: for each student it turns weighted assignment scores into a percentage and a result
  /// ID, inserting new rows and updating only rows already marked as calculated.
  /// </summary>
  protected void CalculateBenchmarkResults(DataTable dt_students, DataTable dt_assignment_scores, DataTable dt_grade_cutoffs, string result_term, string result_date)
  {
    // The client number decides below whether a zero-coded score counts as zero or as half the
    // assignment's points.
    int gclient = Lic_Specs.GetClientNumAsLong();
    string selectedvaluesubjectarea = this.ddl_subject_area.SelectedValue;
    string selectedvaluebenchmarkgroup = this.ddl_benchmark_group.SelectedValue;
    string clean_subjectarea = GalmeNia.Common_thread_safe.StringCleaner(selectedvaluesubjectarea);
    string clean_benchmarkgroup = GalmeNia.Common_thread_safe.StringCleaner(selectedvaluebenchmarkgroup);
    // The benchmark group written to every row is the one selected in the dropdown, while the
    // standards and benchmarks looped over come from the instance and subject area.
    string benchmarkinstanceid = GalmeNia.Common_thread_safe.StringCleaner(this.hdn_instance_id.Value);

    string newbenchmarkresultstablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_BenchmarkResults");
    string szSbSubjectAreas = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_SubjectAreas");
    string szSbStandards = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Standards");
    string szSbBenchmarkGroups = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkGroups");
    string szSbBenchmarks = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Benchmarks");
    string szSbBenchmarkInstances = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkInstances");
    bool IsRoundToDetermineGrades = Convert.ToBoolean(AldaTor.Gradebook.GetSessionObj("IsRoundToDetermineGrades"));

    // Gives the distinct standards of the subject area that have a benchmark instance with this
    // instance ID; these form the outer loop.
    DataTable whichSubjectAreastandards = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT s.ID AS StandardID , s.Name AS StandardName FROM " + szSbSubjectAreas + " sa JOIN " + szSbStandards + " s ON sa.ID = s.SubjectAreaID JOIN " + szSbBenchmarks + " b ON s.SubjectAreaID = b.SubjectAreaID AND s.ID = b.StandardID JOIN " + szSbBenchmarkGroups + " bg ON b.BenchmarkGroupID = bg.ID JOIN " + szSbBenchmarkInstances + " bi ON b.SubjectAreaID = bi.SubjectAreaID AND b.StandardID = bi.StandardID AND b.BenchmarkGroupID = bi.BenchmarkGroupID AND b.ID = bi.BenchmarkID WHERE bi.ID = '" + benchmarkinstanceid + "' AND bi.SubjectAreaID = '" + clean_subjectarea + "';");
    // Same joins as the standards query, but one row per benchmark with its StandardID, so each
    // standard's benchmarks can be picked out in memory.
    DataTable whichSubjectAreasbenchmarks = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT b.ID AS BenchmarkID , b.Name AS BenchmarkName , b.StandardID FROM " + szSbSubjectAreas + " sa JOIN " + szSbStandards + " s ON sa.ID = s.SubjectAreaID JOIN " + szSbBenchmarks + " b ON s.SubjectAreaID = b.SubjectAreaID AND s.ID = b.StandardID JOIN " + szSbBenchmarkGroups + " bg ON b.BenchmarkGroupID = bg.ID JOIN " + szSbBenchmarkInstances + " bi ON b.SubjectAreaID = bi.SubjectAreaID AND b.StandardID = bi.StandardID AND b.BenchmarkGroupID = bi.BenchmarkGroupID AND b.ID = bi.BenchmarkID WHERE bi.ID = '" + benchmarkinstanceid + "' AND bi.SubjectAreaID = '" + clean_subjectarea + "';");
    // Snapshot of the existing benchmark results for this subject area and instance, used to
    // choose between UPDATE and INSERT for each student.
    DataTable dt_benchmarkresult = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT br.SubjectAreaID , br.StandardID , br.BenchmarkGroupID , br.BenchmarkID , br.BenchmarkInstanceID , DATE_FORMAT(br.Date, '%m/%d/%Y') AS AssessmentDate , br.StuRefNum , br.ResultID , br.ResultPercent , br.IsCalculated , br.TeacherNumber , br.Teacher , br.Comment , br.Term , br.GradeLevel FROM " + newbenchmarkresultstablename + " br WHERE br.SubjectAreaID = '" + clean_subjectarea + "' AND br.BenchmarkInstanceID = '" + benchmarkinstanceid + "';");
    string qryInsert = "";
    string qryUpdate = "";
    string qryClear = "";
    // Filter-literal forms of the dropdown values for DataTable.Select and RowFilter; the
    // StringCleaner forms above are used in the SQL text.
    string clean_subject_area_selectliteral = GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(selectedvaluesubjectarea);
    string clean_benchmark_group_selectliteral = GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(selectedvaluebenchmarkgroup);
    // The nesting is standard, then benchmark, then student, so the number of statements built is
    // at most standards × benchmarks × students.
    for (int j = 0; j < whichSubjectAreastandards.Rows.Count; j++)
    {
      string standardid2 = Convert.ToString(whichSubjectAreastandards.Rows[j]["StandardID"]);
      string clean_standard_id_selectliteral = GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(standardid2);
      string clean_standard_id = GalmeNia.Common_thread_safe.StringCleaner(standardid2);
      DataRow[] dr_standardid_whichSubjectAreasbenchmarks = whichSubjectAreasbenchmarks.Select("StandardID = '" + clean_standard_id_selectliteral + "'");
      foreach (DataRow drinloop in dr_standardid_whichSubjectAreasbenchmarks)
      {
        string benchmarkid3 = Convert.ToString(drinloop["BenchmarkID"]);
        string clean_benchmark_id_selectliteral = GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(benchmarkid3);
        string clean_benchmark_id = GalmeNia.Common_thread_safe.StringCleaner(benchmarkid3);
        // Each student's score rows are matched on the section teacher's number too, so scores
        // entered under another teacher are not counted.
        for (int i = 0; i < dt_students.Rows.Count; i++)
        {
          // Sums the points possible of the scores that count; it stays 0 when every score is
          // excluded, and that marks the student as not calculated.
          double num_points_in_assignments_and_tests = 0;
          long studentsturefnum = Convert.ToInt64(dt_students.Rows[i]["StuRefNum"]);
          int student_grade = Convert.ToInt32(dt_students.Rows[i]["StudentGrade"]);
          int student_teacher_number = Convert.ToInt32(dt_students.Rows[i]["TeacherNumber"]);
          string student_teacher_name = GalmeNia.Common_thread_safe.StringCleaner(dt_students.Rows[i]["TeacherName"].ToString());
          DataRow[] dr_assignment_scores = dt_assignment_scores.Select("StuRefNum = " + studentsturefnum.ToString() + " AND SubjectAreaID = '" + clean_subject_area_selectliteral + "' AND BenchmarkGroupID = '" + clean_benchmark_group_selectliteral + "' AND StandardID = '" + clean_standard_id_selectliteral + "' AND BenchmarkID = '" + clean_benchmark_id_selectliteral + "' AND TeacherNumber = " + student_teacher_number.ToString());
          string student_score = "";
          double num_points_earned = 0;
          double total_points_possible = 0;
          foreach (DataRow drwithin in dr_assignment_scores)
          {
            double points_earned = 0;
            double points_possible = Convert.ToDouble(drwithin["AssignmentPoints"]);
            // Assignment weights are rounded to one decimal the same way as benchmark weights in
            // the standard pass.
            double weight = Math.Round(Convert.ToDouble(drwithin["BenchmarkAssignmentWeight"]), 1, MidpointRounding.AwayFromZero);
            student_score = Convert.ToString(drwithin["Score"]);
            // These two codes are replaced by 0; for clients matched by Is_MI_LI_Count_Half_Client
            // they are replaced by half the points, so a 10-point assignment scores "5.0".
            if (student_score == "99997" || student_score == "99995")
            {
              //zero
              student_score = "0";
              if (Lic_Specs.Is_MI_LI_Count_Half_Client(gclient) == true)
              {
                student_score = (0.5 * points_possible).ToString("N1");
              }
            }
            // Blank scores, the other listed codes and the codes accepted by
            // IsAObveDexSpecialScore are skipped, so they change neither the points earned nor the
            // total weight.
            if (student_score != "99999" && student_score != "" && student_score != "99998" && student_score != "99996" && student_score != "99994" && student_score != "99993" && student_score != "99992" && !IsAObveDexSpecialScore(student_score))
            {
              num_points_in_assignments_and_tests = num_points_in_assignments_and_tests + points_possible;
              // A zero-point assignment adds its weight to the total but earns nothing, which
              // lowers the percentage instead of causing a division by zero.
              if (points_possible > 0)
              {
                // Each score adds its fraction of the points, times its weight: 8 of 10 at weight
                // 1.0 adds 0.8, and 15 of 20 at weight 2.0 adds 1.5.
                points_earned = (Convert.ToDouble(student_score) / points_possible) * weight;
              }
              num_points_earned = num_points_earned + points_earned;
              total_points_possible = total_points_possible + weight;
            }
          }
          double student_benchmark_result_percentage = 0;
          double student_assignment_result_percentage_unrounded = 0;
          bool IsBenchmarkCalculated = false;
          string result_id = "";
          string result_percent2 = "";
          // With the two scores above, 2.3 earned over a total weight of 3.0 gives 0.766666…; a
          // total weight of 0 leaves the percentage at 0.
          if (num_points_in_assignments_and_tests != 0)
          {
            if (total_points_possible > 0)
            {
              student_benchmark_result_percentage = num_points_earned / total_points_possible;
            }
          }
          else
          {
            student_benchmark_result_percentage = 0;
          }
          // A student is marked calculated when at least one score counted, even if all weights
          // were 0.
          if (num_points_in_assignments_and_tests != 0)
          {
            student_assignment_result_percentage_unrounded = student_benchmark_result_percentage;
            IsBenchmarkCalculated = true;
          }
          else
          {
            student_assignment_result_percentage_unrounded = 0;
            IsBenchmarkCalculated = false;
          }
          if (IsBenchmarkCalculated)
          {
            // Rounds to five decimals first, then to a percentage with two decimals: 0.766666…
            // becomes 0.76667, then 76.667, then 76.67, which is stored as the text "76.67".
            student_assignment_result_percentage_unrounded = Math.Round(student_assignment_result_percentage_unrounded * 100000.0, 0, MidpointRounding.AwayFromZero) / 100000.0;
            student_assignment_result_percentage_unrounded = student_assignment_result_percentage_unrounded * 100;
            student_assignment_result_percentage_unrounded = Math.Round(student_assignment_result_percentage_unrounded, 2, MidpointRounding.AwayFromZero);
            result_percent2 = student_assignment_result_percentage_unrounded.ToString();
            // Without cutoffs no result ID can be assigned, so the row is written with a NULL ID
            // and marked not calculated; CalculateResults normally stops before this when there
            // are no cutoffs.
            if (dt_grade_cutoffs.Rows.Count == 0)
            {
              result_id = "";
              IsBenchmarkCalculated = false;
            }
            else
            {
              // The cutoff lookup is given 76.67 / 100 = 0.7667, the same fraction form used by
              // the standard pass.
              result_id = AldaTor.Gradebook.FindTheStandardBenchmarkResult((double)(student_assignment_result_percentage_unrounded / 100.0), dt_grade_cutoffs, IsRoundToDetermineGrades);
            }
          }

          string clean_result_id = "";
          if (result_id != "")
          {
            clean_result_id = "'" + GalmeNia.Common_thread_safe.StringCleaner(result_id) + "'";
          }
          else
          {
            clean_result_id = "NULL";
          }
          // Students with no counted scores have no percentage and are skipped entirely, so their
          // existing rows, calculated or not, stay as they are.
          if (result_percent2 != "")
          {
            // Looks for this student's existing row for the same benchmark, instance, date, term
            // and teacher in the snapshot.
            dt_benchmarkresult.DefaultView.RowFilter = "StuRefNum = " + studentsturefnum.ToString() + " AND SubjectAreaID = '" + clean_subject_area_selectliteral + "' AND BenchmarkGroupID = '" + clean_benchmark_group_selectliteral + "' AND StandardID = '" + clean_standard_id_selectliteral + "' AND BenchmarkID = '" + clean_benchmark_id_selectliteral + "' AND BenchmarkInstanceID = '" + benchmarkinstanceid + "' AND AssessmentDate = #" + result_date + "# AND Term = '" + result_term + "' AND TeacherNumber = " + student_teacher_number.ToString();
            DataTable dfinal = dt_benchmarkresult.DefaultView.ToTable();
            if (dfinal.Rows.Count > 0)
            {
              // Rows whose IsCalculated is false keep their values, because btn_save stores false
              // for rows the teacher has locked.
              if (Convert.ToBoolean(dfinal.Rows[0]["IsCalculated"]))
              {
                qryUpdate = qryUpdate + "UPDATE " + newbenchmarkresultstablename + " SET ResultID = " + clean_result_id + " , ResultPercent = " + result_percent2 + " , IsCalculated = " + IsBenchmarkCalculated.ToString() + " WHERE SubjectAreaID = '" + clean_subjectarea + "' AND BenchmarkGroupID = '" + clean_benchmarkgroup + "' AND StandardID = '" + clean_standard_id + "' AND BenchmarkID = '" + clean_benchmark_id + "' AND BenchmarkInstanceID = '" + benchmarkinstanceid + "' AND Date = '" + result_date + "' AND Term = '" + result_term + "' AND TeacherNumber = " + student_teacher_number.ToString() + " AND StuRefNum = " + studentsturefnum.ToString() + ";";
              }
            }
            else
            {
              // The upsert also replaces the teacher number and name on a duplicate key, so a row
              // recorded under another teacher is taken over by the section's teacher.
              qryInsert = qryInsert + "INSERT INTO " + newbenchmarkresultstablename + " (SubjectAreaID, StandardID, BenchmarkGroupID, BenchmarkID, BenchmarkInstanceID, Date, ResultID, ResultPercent, IsCalculated, TeacherNumber, Teacher, Comment, Term, GradeLevel, StuRefNum) VALUES ('" + clean_subjectarea + "', '" + clean_standard_id + "', '" + clean_benchmarkgroup + "', '" + clean_benchmark_id + "', '" + benchmarkinstanceid + "', '" + result_date + "', " + clean_result_id + ", " + result_percent2 + ", " + IsBenchmarkCalculated.ToString() + ", " + student_teacher_number.ToString() + ", '" + student_teacher_name + "', NULL, '" + result_term + "', " + student_grade.ToString() + ", " + studentsturefnum.ToString() + ") ON DUPLICATE KEY UPDATE ResultID = " + clean_result_id + " , ResultPercent = " + result_percent2 + " , TeacherNumber = " + student_teacher_number.ToString() + " , Teacher = '" + student_teacher_name + "';";
            }
          }
        }
      }
    }
    // All inserts and updates are sent together through RunNonQueryTransaction.
    if ((qryInsert != "") | (qryUpdate != "") | (qryClear != ""))
    {
      TelmeLio.DataAccess.RunNonQueryTransaction(qryInsert + qryUpdate + qryClear);
    }
  }

  /// <summary>
  /// Runs the two calculation passes for the selected course section, term and date, then reloads
  /// the grid; callers only reach it for course selections with a non-empty term and date, because
  /// it converts the hidden course fields to integers.
  /// </summary>
  protected void CalculateResults()
  {
    string StudentsTableName = SqlTableDefinitions.GetAYearTablename("Students");
    string gradesTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
    string courseTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
    string courseSectionTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
    string teacherstablename = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
    string szSbSubjectAreas = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_SubjectAreas");
    string szSbStandards = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Standards");
    string szSbStandardInstances = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardInstances");
    string szSbResultDefs = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_ResultDefs");
    string categoriesTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");
    string assignmentTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");
    string scoresTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Scores");
    string newbenchmarkcalculationtablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_BenchmarkCalculation");
    string newbenchmarkresultstablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_BenchmarkResults");
    string assessmentsetresulttermselectedvalue = GalmeNia.Common_thread_safe.StringCleaner(hdn_assessment_set_result_term.Value);
    string assessmentsetresultdateselectedvalue = GalmeNia.Common_thread_safe.StringCleaner(hdn_assessment_set_result_date.Value);
    // When the term short name is not found, the term code stays 0 and the category filters below
    // match categories with GradeTermCode 0.
    int currentGradeTermCode = 0;
    string strTable = "Static_Terms";
    DataTable dtTerm = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT TermCode FROM " + strTable + " WHERE TermCodeDescShort = '" + assessmentsetresulttermselectedvalue + "';");
    if (dtTerm.Rows.Count > 0)
    {
      currentGradeTermCode = Convert.ToInt32(dtTerm.Rows[0]["TermCode"]);
    }
    // Going through Convert.ToInt32 and back limits these values to digits before they are placed
    // in the SQL text; an empty hidden field makes this throw.
    string strClasses = Convert.ToInt32(this.hdn_course_number.Value).ToString();
    string strSection = Convert.ToInt32(this.hdn_course_section_id.Value).ToString();
    string strTeacherNumber = Convert.ToInt32(this.hdn_course_section_teacher_number.Value).ToString();
    string clean_subjectarea = GalmeNia.Common_thread_safe.StringCleaner(ddl_subject_area.SelectedValue);
    string clean_benchmarkgroup = GalmeNia.Common_thread_safe.StringCleaner(ddl_benchmark_group.SelectedValue);
    string benchmarkinstanceid = GalmeNia.Common_thread_safe.StringCleaner(this.hdn_instance_id.Value);
    // Result definitions act as grade cutoffs, highest cutoff first; the same query appears in
    // LoadSBResultDefinitions.
    DataTable dt_sb_result_defs = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ID, Name, Cutoff FROM " + szSbResultDefs + " WHERE SubjectAreaID = '" + clean_subjectarea + "' ORDER BY Cutoff DESC;");
    // Students still enrolled in the section under this teacher, with the grade and teacher name
    // that the upserts write.
    DataTable dt_gradestudents = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT s.StuRefNum , s.LastName , s.FirstName , s.Grade AS StudentGrade , cs.Teacher AS TeacherNumber , t.Teacher AS TeacherName FROM " + StudentsTableName + " s JOIN " + gradesTableName + " sg ON s.StuRefNum = sg.StuRefNum JOIN " + courseSectionTablename + " cs ON cs.CourseNum = sg.CourseNumber AND cs.SectionID = sg.SectionID JOIN " + courseTablename + " c ON c.CourseNum = cs.CourseNum JOIN " + teacherstablename + " t ON t.TeacherNumber = cs.Teacher WHERE c.CourseNum = " + strClasses + " AND cs.SectionID = " + strSection + " AND cs.Teacher = " + strTeacherNumber + " AND sg.IsStudentStillInClass = 1 ORDER BY s.StuRefNum;");
    DataTable dt_assignment_scores = new DataTable();
    DataTable dt_benchmark_results = new DataTable();
    DataTable dt_standard_results = new DataTable();
    // Scores for every assignment in the subject area and instance dated on or before the set
    // date, or with no date, in this section, term and teacher; the LEFT JOIN keeps assignments
    // that have no score, with Score set to null.
    dt_assignment_scores = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT g.StuRefNum , a.AssignmentID , a.AssignmentName , DATE_FORMAT(a.AssignmentDate, '%m/%d/%Y') AS AssignmentDate , IFNULL(a.BenchmarkAssignmentWeight, a.AssignmentWeight) AS BenchmarkAssignmentWeight , a.AssignmentPoints , a.SubjectAreaID , a.StandardID , a.BenchmarkGroupID , a.BenchmarkID , a.InstanceID , s.Score , cat.TeacherNumber FROM " + gradesTableName + " g JOIN " + categoriesTableName + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID JOIN " + assignmentTableName + " a ON cat.CategoryID = a.CategoryID LEFT JOIN " + scoresTableName + " s ON cat.CategoryID = s.CategoryID AND a.AssignmentID = s.AssignmentID AND g.StuRefNum = s.StuRefNum WHERE a.SubjectAreaID = '" + clean_subjectarea + "' AND a.InstanceID = '" + benchmarkinstanceid + "' AND (a.AssignmentDate <= '" + assessmentsetresultdateselectedvalue + "' OR a.AssignmentDate IS NULL) AND cat.CourseNumber = " + strClasses + " AND cat.SectionID = " + strSection + " AND cat.GradeTermCode = " + currentGradeTermCode + " AND cat.TeacherNumber = " + strTeacherNumber + ";");
    // Benchmark results are rebuilt only when there are scores to read and cutoffs to map them to.
    if (dt_assignment_scores.Rows.Count > 0 && dt_sb_result_defs.Rows.Count > 0)
    {
      CalculateBenchmarkResults(dt_gradestudents, dt_assignment_scores, dt_sb_result_defs, assessmentsetresulttermselectedvalue, assessmentsetresultdateselectedvalue);
    }
    else
    {
      hdn_assessment_set_result_term.Value = assessmentsetresulttermselectedvalue;
      hdn_assessment_set_result_date.Value = assessmentsetresultdateselectedvalue;
      // Hiding column 2 before reloading makes ddl_result_id_OnSelectedIndexChanged and
      // cb_result_id_locked_OnCheckedChanged do nothing, and makes btn_save store IsCalculated
      // false.
      this.gv_main.Columns[2].Visible = false;
      LoadStudentResults();
      LoadGradeRows();
      update_panel_main.Update();
      update_panel_links.Update();
      // With no scores at all, the lock and percentage columns are hidden and the standard pass is
      // skipped as well.
      if (dt_assignment_scores.Rows.Count == 0)
      {
        gv_main.Columns[1].HeaderText = "";
        gv_main.Columns[1].Visible = false;
        gv_main.Columns[2].HeaderText = "";
        gv_main.Columns[2].Visible = false;
        update_panel_main.Update();
        return;
      }
      else
      {
        if (dt_sb_result_defs.Rows.Count == 0)
        {
          // Registered as a client script, so the alert shows after the partial postback and
          // neither pass runs.
          ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "CannotCalculateBenchmarkResults", "<script language='javascript'>alert('The Subject Area does not have grade cutoffs so the results cannot be calculated.'); </script>", false);
          return;
        }
      }
    }
    //calculating standard results
    dt_standard_results = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT si.SubjectAreaID , si.StandardID , si.ID AS StandardInstanceID , si.Text FROM " + szSbSubjectAreas + " sa JOIN " + szSbStandards + " s ON sa.ID = s.SubjectAreaID JOIN " + szSbStandardInstances + " si ON s.SubjectAreaID = si.SubjectAreaID AND s.ID = si.StandardID WHERE si.ID = '" + benchmarkinstanceid + "' AND si.SubjectAreaID = '" + clean_subjectarea + "';");
    // One iteration per standard instance that matches the instance ID and subject area; each
    // iteration reads benchmark results for that standard and writes standard results when it
    // finds any.
    int standardindex = 0;
    while (standardindex < dt_standard_results.Rows.Count)
    {
      string standardid2 = GalmeNia.Common_thread_safe.StringCleaner(Convert.ToString(dt_standard_results.Rows[standardindex]["StandardID"]));
      string standard_instance_id = Convert.ToString(dt_standard_results.Rows[standardindex]["StandardInstanceID"]);
      // Only calculated benchmark rows with a percentage, dated on or before the set date in the
      // same term and under the section's teacher, take part; a missing calculation row gives
      // weight 1.0.
      dt_benchmark_results = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT br.StuRefNum , br.Term , br.SubjectAreaID , br.StandardID , br.BenchmarkGroupID , br.BenchmarkID , br.BenchmarkInstanceID , br.Date , br.ResultID , FORMAT(br.ResultPercent, 1) AS ResultPercent , br.IsCalculated , IFNULL(bc.BenchmarkWeight, 1.0) AS BenchmarkWeight , IFNULL(bc.BenchmarkPoints, 0) AS BenchmarkPoints , IFNULL(bc.AssignmentWeights, 1) AS AssignmentWeights , br.TeacherNumber FROM " + newbenchmarkresultstablename + " br LEFT JOIN " + newbenchmarkcalculationtablename + " bc ON br.SubjectAreaID = bc.SubjectAreaID AND br.StandardID = bc.StandardID AND br.BenchmarkGroupID = bc.BenchmarkGroupID AND br.BenchmarkID = bc.BenchmarkID AND br.BenchmarkInstanceID = bc.InstanceID AND bc.CourseNumber = " + strClasses + " AND bc.SectionID = " + strSection + " AND bc.GradeTermCode = " + currentGradeTermCode + " WHERE br.SubjectAreaID = '" + clean_subjectarea + "' AND br.StandardID = '" + standardid2 + "' AND br.BenchmarkGroupID = '" + clean_benchmarkgroup + "' AND br.BenchmarkInstanceID = '" + standard_instance_id + "' AND br.IsCalculated = 1 AND br.ResultPercent IS NOT NULL AND br.Date <= '" + assessmentsetresultdateselectedvalue + "' AND br.Term = '" + assessmentsetresulttermselectedvalue + "' AND br.TeacherNumber = " + strTeacherNumber + ";");
      if (dt_benchmark_results.Rows.Count > 0 && dt_sb_result_defs.Rows.Count > 0)
      {
        CalculateStandardResults(dt_gradestudents, dt_benchmark_results, dt_sb_result_defs, assessmentsetresulttermselectedvalue, assessmentsetresultdateselectedvalue);
      }
      standardindex += 1;
    }
    // The value "0" belongs to the "None." entry LoadSBAssessmentsSets adds when no sets exist, so
    // in that case the grids are emptied instead of reloaded.
    if (this.ddl_assessment_set.SelectedValue != "0")
    {
      LoadStudentResults();
      LoadGradeRows();
    }
    else
    {
      DataTable nostudents = new DataTable();
      gv_main.DataSource = nostudents;
      gv_main.DataBind();
      this.gv_history.DataSource = nostudents;
      this.gv_history.DataBind();
    }
  }

  /// <summary>
  /// Choosing a result by hand locks the row and clears its percentage, but only when column 2 is
  /// visible, that is, when scores exist that could have calculated it.
  /// </summary>
  protected void ddl_result_id_OnSelectedIndexChanged(object sender, EventArgs e)
  {
    // The dropdown's NamingContainer is its grid row, so its RowIndex finds the sibling controls
    // in the same row.
    GridViewRow ThisRow = (GridViewRow)((DropDownList)sender).NamingContainer;
    CheckBox cb_locked = (CheckBox)gv_main.Rows[ThisRow.RowIndex].FindControl("cb_result_id_locked");
    TextBox txt_result_percent = (TextBox)gv_main.Rows[ThisRow.RowIndex].FindControl("txt_result_percent");
    if (gv_main.Columns[2].Visible)
    {
      cb_locked.Checked = true;
      txt_result_percent.Text = "";
    }
  }

  /// <summary>
  /// Checking the lock clears the row to the blank first result; unchecking it picks the last
  /// result and sets the percentage to "0.0".
  /// </summary>
  protected void cb_result_id_locked_OnCheckedChanged(object sender, EventArgs e)
  {
    CheckBox cb_locked = (CheckBox)sender;
    GridViewRow ThisRow = (GridViewRow)cb_locked.NamingContainer;
    DropDownList ddl_result_id = (DropDownList)gv_main.Rows[ThisRow.RowIndex].FindControl("ddl_result_id");
    TextBox txt_result_percent = (TextBox)gv_main.Rows[ThisRow.RowIndex].FindControl("txt_result_percent");
    if (gv_main.Columns[2].Visible)
    {
      if (cb_locked.Checked)
      {
        ddl_result_id.SelectedIndex = 0;
        txt_result_percent.Text = "";
      }
      else
      {
        // LoadGradeRows binds the results highest cutoff first after a blank entry, so the last
        // item is the result with the lowest cutoff.
        ddl_result_id.SelectedIndex = ddl_result_id.Items.Count - 1;
        txt_result_percent.Text = "0.0";
      }
    }
  }

  /// <summary>
  /// Fills the course dropdown with the teacher's course sections, then puts in front of them the
  /// homeroom grades that have at least one standard or benchmark instance.
  /// </summary>
  protected void LoadCourseGrades()
  {
    string StudentsTableName = SqlTableDefinitions.GetAYearTablename("Students");
    string szglSbSaStnd = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardInstances");
    string szglSbSaBnch = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkInstances");

    int teacher_number = AldaTor.Gradebook.GetCurrentTeacherNum();
    int building_number = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
    // The sections come from LoadTeacherCourseSectionsAndSecondarySections, with the default term
    // code, the exam setting and the optional-term flag read from the session.
    bool include_exam = Convert.ToBoolean(AldaTor.Gradebook.GetSessionObj("IsIncludeExamsInCourseMenus"));
    bool term_code_as_optional = true;
    int nDefaultTermCode = Convert.ToInt32(AldaTor.Gradebook.GetSessionObj("DefaultTermCode"));
    DataTable udt_exam_student_number = AldaTor.Gradebook.LoadTeacherCourseSectionsAndSecondarySections(teacher_number, term_code_as_optional, nDefaultTermCode, include_exam, 0);
    // Accepting changes first makes each row Unchanged, so Delete below only marks rows as
    // deleted; a row still in the Added state would be removed at once and shift the indexes the
    // loop relies on.
    udt_exam_student_number.AcceptChanges();
    int numrows = udt_exam_student_number.Rows.Count;
    for (int i = 0; i < numrows; i++)
    {
      int rowteachernumber = Convert.ToInt32(udt_exam_student_number.Rows[i]["TeacherNumber"]);
      int rowteacher2gradebookaccess = Convert.ToInt32(udt_exam_student_number.Rows[i]["Teacher2GradebookAccess"]);
      // Drops sections that belong to another teacher when Teacher2GradebookAccess is 1; other
      // teachers' sections with any other value stay in the list.
      if (teacher_number != rowteachernumber && rowteacher2gradebookaccess == 1)
      {
        udt_exam_student_number.Rows[i].Delete();
      }
    }
    // Removes the rows marked as deleted, so they are not bound to the dropdown.
    udt_exam_student_number.AcceptChanges();
    ddl_course_grade.DataSource = udt_exam_student_number;
    this.ddl_course_grade.DataValueField = "CourseNumberSection";
    this.ddl_course_grade.DataTextField = "CourseSectionName";
    this.ddl_course_grade.DataBind();
    // Homeroom grades are read highest first; because each one is inserted at index 0, the list
    // ends up lowest first, before the courses.
    DataTable udtgrades = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT Grade FROM " + StudentsTableName + " WHERE (Homeroom = " + teacher_number.ToString() + " OR Homeroom2 = " + teacher_number.ToString() + ") AND DbBuildingNumber = " + building_number.ToString() + " AND IsMember = 1 ORDER BY Grade DESC;");
    // Both instance tables are loaded whole once and filtered in memory for each grade.
    DataTable udtgradesubjectareastandardinstances = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT SubjectAreaID , StandardID , ID , Text FROM " + szglSbSaStnd + ";");
    DataTable udtgradesubjectareastandardbenchmarksgroupsinstances = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT SubjectAreaID , StandardID , BenchmarkGroupID , BenchmarkID , ID , Text , TestID FROM " + szglSbSaBnch + ";");
    int numrows2 = udtgrades.Rows.Count;
    for (int i = 0; i < numrows2; i++)
    {
      int gradenumber = Convert.ToInt32(udtgrades.Rows[i]["Grade"]);
      int gradenumberlength = (gradenumber.ToString()).Length;
      string gradenametoshow = "";
      string gradenametosave = "";
      DataRow[] udtgradesubjectareastandardinstancesrows;
      // Grade codes have three digits after "G": grade 5 becomes "G005", shown as "Grade 05", and
      // grade 12 becomes "G012", shown as "Grade 12".
      if (gradenumberlength == 1)
      {
        gradenametoshow = "Grade 0" + gradenumber.ToString();
        gradenametosave = "G00" + gradenumber.ToString();
        //add to dropdown only if there is an instance matching in the grade
        DataRow[] udtgradesubjectareastandardinstancesrows2 = udtgradesubjectareastandardbenchmarksgroupsinstances.Select("ID = '" + gradenametosave + "'");
        udtgradesubjectareastandardinstancesrows = udtgradesubjectareastandardinstances.Select("ID = '" + gradenametosave + "'");
        // A grade is listed only when a benchmark instance or a standard instance has that code as
        // its ID.
        if ((udtgradesubjectareastandardinstancesrows2.Length != 0) | (udtgradesubjectareastandardinstancesrows.Length != 0))
        {
          ddl_course_grade.Items.Insert(0, new ListItem(gradenametoshow, gradenametosave));
        }
      }

      if (gradenumberlength == 2)
      {
        gradenametoshow = "Grade " + gradenumber.ToString();
        gradenametosave = "G0" + gradenumber.ToString();
        //add to dropdown only if there is an instance matching in the grade
        DataRow[] udtgradesubjectareastandardinstancesrows2 = udtgradesubjectareastandardbenchmarksgroupsinstances.Select("ID = '" + gradenametosave + "'");
        udtgradesubjectareastandardinstancesrows = udtgradesubjectareastandardinstances.Select("ID = '" + gradenametosave + "'");
        if ((udtgradesubjectareastandardinstancesrows2.Length != 0) | (udtgradesubjectareastandardinstancesrows.Length != 0))
        {
          ddl_course_grade.Items.Insert(0, new ListItem(gradenametoshow, gradenametosave));
        }
      }
    }
  }

  /// <summary>
  /// Returns the result IDs, names and cutoffs for the selected subject area, highest cutoff first;
  /// LoadGradeRows binds every row's result dropdown to them.
  /// </summary>
  protected DataTable LoadSBResultDefinitions()
  {
    string szSbResultDefs = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_ResultDefs");
    string selectedvaluesa = GalmeNia.Common_thread_safe.StringCleaner(ddl_subject_area.SelectedValue);
    DataTable dt_sb_result_defs = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ID , Name , Cutoff FROM " + szSbResultDefs + " WHERE SubjectAreaID = '" + selectedvaluesa + "' ORDER BY Cutoff DESC;");
    return dt_sb_result_defs;
  }

  /// <summary>
  /// Works out the instance ID for the selected course or grade, stores it in hdn_instance_id and
  /// lists the subject areas that have standard or benchmark instances with that ID.
  /// </summary>
  protected void LoadSBSubjectAreas()
  {
    string szSbSubjectAreas = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_SubjectAreas");
    string szSbStandards = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Standards");
    string szSbStandardInstances = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardInstances");
    string szSbBenchmarkGroups = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkGroups");
    string szSbBenchmarks = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Benchmarks");
    string szSbBenchmarkInstances = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkInstances");
    string courseselectedvalue = this.ddl_course_grade.SelectedValue;
    string instanceid = "";
    // A course's instance ID is its course number after a "C"; a grade's instance ID is its
    // dropdown value, such as "G005".
    if (courseselectedvalue.Substring(0, 1) != "G")
    {
      int xindex = courseselectedvalue.IndexOf("X");
      string coursenumber = courseselectedvalue.Substring(0, xindex);
      // From school year 2021 on the number gets only the prefix, so "7" becomes "C7"; in earlier
      // years it is padded to three digits, so "7" becomes "C007" and "45" becomes "C045".
      if (Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) >= 2021)
      {
        coursenumber = "C" + coursenumber;
      }
      else
      {
        // The switch has no default, so in earlier years a number of four or more digits is used
        // without the "C".
        switch(coursenumber.Length)
        {
          case 1:
          coursenumber = "C00" + coursenumber;
          break;
          case 2:
          coursenumber = "C0" + coursenumber;
          break;
          case 3:
          coursenumber = "C" + coursenumber;
          break;
        }
      }
      instanceid = coursenumber;
    }
    else
    {
      instanceid = courseselectedvalue;
    }
    // Must be set before LoadSBStandards and the later loaders run, since they read the instance
    // ID from this field.
    this.hdn_instance_id.Value = instanceid;
    // The UNION merges subject areas reached through standard instances with those reached through
    // benchmark instances and removes duplicates.
    DataTable dt_sb_subject_areas = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT sa.ID AS SubjectAreaID , CONCAT(sa.ID, ' ', sa.Name) AS SubjectAreaName FROM " + szSbSubjectAreas + " sa JOIN " + szSbStandards + " s ON sa.ID = s.SubjectAreaID JOIN " + szSbStandardInstances + " si ON sa.ID = si.SubjectAreaID AND s.ID = si.StandardID WHERE si.ID = '" + instanceid + "' UNION SELECT DISTINCT sa.ID AS SubjectAreaID , CONCAT(sa.ID, ' ', sa.Name) AS SubjectAreaName FROM " + szSbSubjectAreas + " sa JOIN " + szSbStandards + " s ON sa.ID = s.SubjectAreaID JOIN " + szSbBenchmarks + " b ON s.SubjectAreaID = b.SubjectAreaID AND s.ID = b.StandardID JOIN " + szSbBenchmarkGroups + " bg ON b.BenchmarkGroupID = bg.ID JOIN " + szSbBenchmarkInstances + " bi ON b.SubjectAreaID = bi.SubjectAreaID AND b.StandardID = bi.StandardID AND b.ID = bi.BenchmarkID WHERE bi.ID = '" + instanceid + "' ORDER BY SubjectAreaID;");
    this.ddl_subject_area.Items.Clear();
    if (dt_sb_subject_areas.Rows.Count > 0)
    {
      this.ddl_subject_area.DataSource = dt_sb_subject_areas;
      this.ddl_subject_area.DataTextField = "SubjectAreaName";
      this.ddl_subject_area.DataValueField = "SubjectAreaID";
      this.ddl_subject_area.DataBind();
    }
    else
    {
      // When nothing is found, a single placeholder with value "X" is added, and the downstream
      // queries then search for subject area "X".
      if (instanceid.Substring(0, 1) != "G")
      {
        this.ddl_subject_area.Items.Add(new ListItem("No subject areas in instances for this course.", "X"));
      }
      else
      {
        this.ddl_subject_area.Items.Add(new ListItem("No subject areas in instances for this grade.", "X"));
      }
    }
    update_panel_main.Update();
  }

  /// <summary>
  /// Lists the standards of the selected subject area that have a standard instance or a benchmark
  /// instance with the current instance ID.
  /// </summary>
  protected void LoadSBStandards()
  {
    string szSbSubjectAreas = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_SubjectAreas");
    string szSbStandards = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Standards");
    string szSbStandardInstances = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardInstances");
    string szSbBenchmarkGroups = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkGroups");
    string szSbBenchmarks = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Benchmarks");
    string szSbBenchmarkInstances = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkInstances");
    string selectvaluesubjectarea = ddl_subject_area.SelectedValue;
    string clean_subject_area = GalmeNia.Common_thread_safe.StringCleaner(selectvaluesubjectarea);
    string instanceid = GalmeNia.Common_thread_safe.StringCleaner(this.hdn_instance_id.Value);
    DataTable dt_sb_standards = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT s.ID AS StandardID , CONCAT(CAST(s.ID AS CHAR), ' ' , CAST(s.Name AS CHAR)) AS StandardName , s.SubjectAreaID AS SubjectAreaID FROM " + szSbSubjectAreas + " sa JOIN " + szSbStandards + " s ON sa.ID = s.SubjectAreaID JOIN " + szSbStandardInstances + " si ON s.SubjectAreaID = si.SubjectAreaID AND s.ID = si.StandardID WHERE si.ID = '" + instanceid + "' AND si.SubjectAreaID = '" + clean_subject_area + "' UNION SELECT DISTINCT s.ID AS StandardID , CONCAT(CAST(s.ID AS CHAR), ' ' , CAST(s.Name AS CHAR)) AS StandardName , s.SubjectAreaID AS SubjectAreaID FROM " + szSbSubjectAreas + " sa JOIN " + szSbStandards + " s ON sa.ID = s.SubjectAreaID JOIN " + szSbBenchmarks + " b ON s.SubjectAreaID = b.SubjectAreaID AND s.ID = b.StandardID JOIN " + szSbBenchmarkGroups + " bg ON b.BenchmarkGroupID = bg.ID JOIN " + szSbBenchmarkInstances + " bi ON b.SubjectAreaID = bi.SubjectAreaID AND b.StandardID = bi.StandardID AND b.BenchmarkGroupID = bi.BenchmarkGroupID AND b.ID = bi.BenchmarkID WHERE bi.ID = '" + instanceid + "' AND bi.SubjectAreaID = '" + clean_subject_area + "' ORDER BY StandardID;");
    this.ddl_standard.Items.Clear();
    if (dt_sb_standards.Rows.Count > 0)
    {
      this.ddl_standard.DataSource = dt_sb_standards;
      this.ddl_standard.DataTextField = "StandardName";
      this.ddl_standard.DataValueField = "StandardID";
      this.ddl_standard.DataBind();
    }
    else
    {
      // The messages choose between course and grade by a "C" prefix, which an instance ID built
      // from a course number of four or more digits before 2021 does not have.
      if (instanceid.Substring(0, 1) == "C")
      {
        this.ddl_standard.Items.Add(new ListItem("No standards specified for this course and subject area.", "X"));
      }
      else
      {
        this.ddl_standard.Items.Add(new ListItem("No standards specified for this grade and subject area.", "X"));
      }
    }
    update_panel_main.Update();
  }

  /// <summary>
  /// Lists the benchmark groups that have benchmark instances for the current instance, subject
  /// area and standard.
  /// </summary>
  protected void LoadSBBenchmarkGroups()
  {
    string szSbSubjectAreas = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_SubjectAreas");
    string szSbStandards = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Standards");
    string szSbBenchmarkGroups = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkGroups");
    string szSbBenchmarks = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Benchmarks");
    string szSbBenchmarkInstances = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkInstances");
    string selectvaluesubjectarea = this.ddl_subject_area.SelectedValue;
    string selectedvaluestandard = this.ddl_standard.SelectedValue;
    string clean_subject_area = GalmeNia.Common_thread_safe.StringCleaner(selectvaluesubjectarea);
    string clean_standard = GalmeNia.Common_thread_safe.StringCleaner(selectedvaluestandard);
    string instanceid = GalmeNia.Common_thread_safe.StringCleaner(this.hdn_instance_id.Value);
    DataTable dt_sb_benchmarkgroups = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT bg.ID AS BenchmarkGroupID , bg.Name AS BenchmarkGroupName FROM " + szSbSubjectAreas + " sa JOIN " + szSbStandards + " s ON sa.ID = s.SubjectAreaID JOIN " + szSbBenchmarks + " b ON s.SubjectAreaID = b.SubjectAreaID AND s.ID = b.StandardID JOIN " + szSbBenchmarkGroups + " bg ON b.BenchmarkGroupID = bg.ID JOIN " + szSbBenchmarkInstances + " bi ON b.SubjectAreaID = bi.SubjectAreaID AND b.StandardID = bi.StandardID AND b.BenchmarkGroupID = bi.BenchmarkGroupID AND b.ID = bi.BenchmarkID WHERE bi.ID = '" + instanceid + "' AND bi.SubjectAreaID = '" + clean_subject_area + "' AND bi.StandardID = '" + clean_standard + "' ORDER BY BenchmarkGroupID;");
    this.ddl_benchmark_group.Items.Clear();
    if (dt_sb_benchmarkgroups.Rows.Count > 0)
    {
      this.ddl_benchmark_group.DataSource = dt_sb_benchmarkgroups;
      this.ddl_benchmark_group.DataTextField = "BenchmarkGroupName";
      this.ddl_benchmark_group.DataValueField = "BenchmarkGroupID";
      this.ddl_benchmark_group.DataBind();
      // With exactly one group the picker is hidden but still holds that group, so later queries
      // still use it; when there are none, the picker keeps whatever visibility it had.
      if (dt_sb_benchmarkgroups.Rows.Count > 1)
      {
        ph_benchmark_group.Visible = true;
      }
      else
      {
        ph_benchmark_group.Visible = false;
      }
    }
    else
    {
      if (instanceid.Substring(0, 1) == "C")
      {
        this.ddl_benchmark_group.Items.Add(new ListItem("No benchmark groups for this course and standard.", "X"));
      }
      else
      {
        this.ddl_benchmark_group.Items.Add(new ListItem("No benchmark groups specified for this grade and standard.", "X"));
      }
    }
    update_panel_main.Update();
  }

  /// <summary>
  /// Binds each standard item's inner benchmark repeater to its child rows, found through a
  /// DataRelation named "StandardID" on the bound data.
  /// </summary>
  protected void rpt_standard_OnItemDataBound(object sender, RepeaterItemEventArgs e)
  {
    if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
    {
      Repeater rpt_benchmark = (Repeater)e.Item.FindControl("rpt_benchmark");
      rpt_benchmark.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StandardID");
      rpt_benchmark.DataBind();
    }
  }

  /// <summary>
  /// Lists the assessments for the selected standard and group: a 'STAND' entry when the standard
  /// has its own instance, then each benchmark with an instance.
  /// </summary>
  protected void LoadSBAssessments()
  {
    string szSbSubjectAreas = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_SubjectAreas");
    string szSbStandards = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Standards");
    string szSbStandardInstances = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardInstances");
    string szSbBenchmarkGroups = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkGroups");
    string szSbBenchmarks = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Benchmarks");
    string szSbBenchmarkInstances = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkInstances");
    string selectvaluesubjectarea = ddl_subject_area.SelectedValue;
    string selectedvaluestandard = ddl_standard.SelectedValue;
    string selectedvaluebenchmarkgroup = ddl_benchmark_group.SelectedValue;
    string clean_subject_area = GalmeNia.Common_thread_safe.StringCleaner(selectvaluesubjectarea);
    string clean_standard = GalmeNia.Common_thread_safe.StringCleaner(selectedvaluestandard);
    string clean_benchmark_group = GalmeNia.Common_thread_safe.StringCleaner(selectedvaluebenchmarkgroup);
    string instanceid = GalmeNia.Common_thread_safe.StringCleaner(this.hdn_instance_id.Value);
    // 'STAND' has OrderColumn '0', and ordering on that column puts it ahead of the benchmark IDs.
    DataTable dt_sb_assessments = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT 'STAND' AS ID , 'Standard' AS Name , '0' AS OrderColumn FROM " + szSbSubjectAreas + " sa JOIN " + szSbStandards + " s ON sa.ID = s.SubjectAreaID JOIN " + szSbStandardInstances + " si ON s.SubjectAreaID = si.SubjectAreaID AND s.ID = si.StandardID WHERE si.ID = '" + instanceid + "' AND si.SubjectAreaID = '" + clean_subject_area + "' AND si.StandardID = '" + clean_standard + "' UNION SELECT DISTINCT b.ID AS ID , CONCAT(CAST(b.ID AS CHAR), ' ', CAST(b.Name AS CHAR)) AS Name , b.ID AS OrderColumn FROM " + szSbSubjectAreas + " sa JOIN " + szSbStandards + " s ON sa.ID = s.SubjectAreaID JOIN " + szSbBenchmarks + " b ON s.SubjectAreaID = b.SubjectAreaID AND s.ID = b.StandardID JOIN " + szSbBenchmarkGroups + " bg ON b.BenchmarkGroupID = bg.ID JOIN " + szSbBenchmarkInstances + " bi ON b.SubjectAreaID = bi.SubjectAreaID AND b.StandardID = bi.StandardID AND b.BenchmarkGroupID = bi.BenchmarkGroupID AND b.ID = bi.BenchmarkID WHERE bi.ID = '" + instanceid + "' AND bi.SubjectAreaID = '" + clean_subject_area + "' AND bi.StandardID = '" + clean_standard + "' AND bi.BenchmarkGroupID = '" + clean_benchmark_group + "' ORDER BY OrderColumn ASC;");
    this.ddl_assessment.Items.Clear();
    if (dt_sb_assessments.Rows.Count > 0)
    {
      this.ddl_assessment.DataSource = dt_sb_assessments;
      this.ddl_assessment.DataTextField = "Name";
      this.ddl_assessment.DataValueField = "ID";
      this.ddl_assessment.DataBind();
      // The set dropdown can be used only when an assessment is available.
      ddl_assessment_set.Enabled = true;
    }
    else
    {
      if (instanceid.Substring(0, 1) == "C")
      {
        this.ddl_assessment.Items.Add(new ListItem("No assessments specified for this course.", "X"));
      }
      else
      {
        this.ddl_assessment.Items.Add(new ListItem("No assessments specified for this grade.", "X"));
      }
      ddl_assessment_set.Enabled = false;
    }
    update_panel_main.Update();
  }

  /// <summary>
  /// Lists the assessment sets for the current selection: dates on which the teacher already has
  /// benchmark or standard results in the current terms, plus the end date of each current term.
  /// </summary>
  protected void LoadSBAssessmentsSets()
  {
    string szGradebookBenchmarkResults = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_BenchmarkResults");
    string szGradebookStandardResults = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_StandardResults");
    string szSysInfoTermDates = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_TermDates");
    string szGradebookDaynames = SqlTableDefinitions.GetAYearTablename("DayNames");
    string strTable = "Static_Terms";
    // These queries use the signed-in teacher's number, not the section teacher's number from
    // hdn_course_section_teacher_number.
    int nTeacherNumber = AldaTor.Gradebook.GetCurrentTeacherNum();
    string courseselectedvalue = ddl_course_grade.SelectedValue;
    string clean_subject_area = GalmeNia.Common_thread_safe.StringCleaner(ddl_subject_area.SelectedValue);
    string clean_standard = GalmeNia.Common_thread_safe.StringCleaner(ddl_standard.SelectedValue);
    string clean_benchmark_group = GalmeNia.Common_thread_safe.StringCleaner(ddl_benchmark_group.SelectedValue);
    string instanceid = GalmeNia.Common_thread_safe.StringCleaner(this.hdn_instance_id.Value);
    int nDefaultTermCode = Convert.ToInt32(AldaTor.Gradebook.GetSessionObj("DefaultTermCode"));
    // The same default term is given in two forms: term codes for the term-dates query and term
    // names for the results queries.
    string currentGradeTermCodeList = ScheduleUtils_thread_safe.GetCurrentTermList(nDefaultTermCode);
    string currentGradeTermListAlpha = ScheduleUtils.GetCurrentTermListAlpha(nDefaultTermCode);
    // Each value is the term, then "X", then the date as %m/%d/%Y; term code 1 is labelled "YR",
    // and newer dates come first, ties being ordered by the fixed term list starting with YR.
    DataTable dt_sb_assessments = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT CONCAT(Term, 'X', CAST(DATE_FORMAT(Date, '%m/%d/%Y') AS CHAR)) AS DataValueField , CONCAT(Term, '  ', CAST(DATE_FORMAT(Date, '%m/%d/%Y') AS CHAR)) AS DataTextField , Date AS AssessmentDate , Term AS ResultTerm FROM " + szGradebookBenchmarkResults + " WHERE SubjectAreaID = '" + clean_subject_area + "' AND StandardID = '" + clean_standard + "' AND BenchmarkGroupID = '" + clean_benchmark_group + "' AND BenchmarkInstanceID = '" + instanceid + "' AND TeacherNumber = " + nTeacherNumber.ToString() + " AND Term IN (" + currentGradeTermListAlpha + ") UNION SELECT DISTINCT CONCAT(Term, 'X', CAST(DATE_FORMAT(Date, '%m/%d/%Y') AS CHAR)) AS DataValueField , CONCAT(Term, '  ', CAST(DATE_FORMAT(Date, '%m/%d/%Y') AS CHAR)) AS DataTextField , Date AS AssessmentDate , Term AS ResultTerm FROM " + szGradebookStandardResults + " WHERE SubjectAreaID = '" + clean_subject_area + "' AND StandardID = '" + clean_standard + "' AND StandardInstanceID = '" + instanceid + "' AND TeacherNumber = " + nTeacherNumber.ToString() + " AND Term IN (" + currentGradeTermListAlpha + ") UNION SELECT DISTINCT CONCAT((CASE WHEN td.TermCode = 1 THEN 'YR' ELSE t.TermCodeDescShort END), 'X', DATE_FORMAT(td.EndDate, '%m/%d/%Y')) AS DataValueField , CONCAT((CASE WHEN td.TermCode = 1 THEN 'YR' ELSE t.TermCodeDescShort END), '  ', DATE_FORMAT(td.EndDate, '%m/%d/%Y')) AS DataTextField , td.EndDate AS AssessmentDate , (CASE WHEN t.TermCodeDescShort = 'YR(S)' OR t.TermCodeDescShort = 'YR(T)' THEN 'YR' ELSE t.TermCodeDescShort END) AS ResultTerm FROM " + szSysInfoTermDates + " td JOIN " + szGradebookDaynames + " dn1 ON td.StartDate = dn1.DayDate JOIN " + szGradebookDaynames + " dn2 ON td.EndDate = dn2.DayDate JOIN " + strTable + " t ON td.TermCode = t.TermCode WHERE t.TermCode IN (" + currentGradeTermCodeList + ") ORDER BY DATE(AssessmentDate) DESC, FIND_IN_SET(ResultTerm, 'YR,T3,S2,Q4,H6,H5,T2,H4,Q3,S1,Q2,H3,T1,H2,Q1,H1');");
    ddl_assessment_set.Items.Clear();
    if (dt_sb_assessments.Rows.Count > 0)
    {
      ddl_assessment_set.DataSource = dt_sb_assessments;
      ddl_assessment_set.DataTextField = "DataTextField";
      ddl_assessment_set.DataValueField = "DataValueField";
      ddl_assessment_set.DataBind();
      // Tries to keep the set the user had chosen; setting SelectedValue to a value that is not in
      // the list throws, and the catch then falls back to the "Select a term." prompt.
      if (!(pAssessmentSetValue == ""))
      {
        try
        {
          ddl_assessment_set.SelectedValue = pAssessmentSetValue;
        }
        catch
        {
          // The prompt has an empty value, and clearing pAssessmentSetValue makes the change
          // handlers empty the grids.
          ddl_assessment_set.Items.Insert(0, new ListItem("Select a term.", ""));
          ddl_assessment_set.SelectedIndex = 0;
          pAssessmentSetValue = "";
        }
      }
      else
      {
        ddl_assessment_set.Items.Insert(0, new ListItem("Select a term.", ""));
        ddl_assessment_set.SelectedIndex = 0;
        pAssessmentSetValue = "";
      }
    }
    else
    {
      // Value "0" marks that no sets exist; CalculateResults checks for it before reloading the
      // grid.
      ddl_assessment_set.Items.Add(new ListItem("None.", "0"));
      pAssessmentSetValue = "";
    }
    // Every reload disables the actions, so handlers that keep a selected set re-enable them after
    // calling this method.
    lb_fill_score_column.Enabled = false;
    lb_teacher_to_office.Enabled = false;
    btn_save.Enabled = false;
    btn_print.Enabled = false;
    pnl_main.Enabled = false;
    update_panel_main.Update();
    update_panel_links.Update();
  }

  /// <summary>
  /// Binds gv_main to one row per student in the selected section or homeroom grade, joined with
  /// any result for the chosen assessment, term, date and teacher; it also refreshes the history
  /// grid first.
  /// </summary>
  protected void LoadStudentResults()
  {
    string StudentsTableName = SqlTableDefinitions.GetAYearTablename("Students");
    string courseTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
    string courseSectionTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
    string newstudentschedulestablename = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
    string newbenchmarkresultstablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_BenchmarkResults");
    string newstandardresultstablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_StandardResults");
    int teacher_number = AldaTor.Gradebook.GetCurrentTeacherNum();
    string courseselectedvalue = this.ddl_course_grade.SelectedValue;
    string selectedvaluesubjectarea = GalmeNia.Common_thread_safe.StringCleaner(this.ddl_subject_area.SelectedValue);
    string selectedvaluestandard = GalmeNia.Common_thread_safe.StringCleaner(this.ddl_standard.SelectedValue);
    string selectedvaluebenchmarkgroup = GalmeNia.Common_thread_safe.StringCleaner(this.ddl_benchmark_group.SelectedValue);
    string selectedvaluebenchmark = GalmeNia.Common_thread_safe.StringCleaner(this.ddl_assessment.SelectedValue);
    // StuRefNum_result is the result row's student number and comes back null when no result
    // exists; btn_save reads it to choose between UPDATE and INSERT.
    string instanceid = GalmeNia.Common_thread_safe.StringCleaner(this.hdn_instance_id.Value);
    string assessmentselectedsetvalue = GalmeNia.Common_thread_safe.StringCleaner(this.hdn_assessment_set_result_term.Value);
    string assessmentdateresultselectedvalue = GalmeNia.Common_thread_safe.StringCleaner(this.hdn_assessment_set_result_date.Value);
    string udtcommand = "";
    // The course path parses the dropdown value again and rewrites the course hidden fields, so
    // they match the current selection even if an earlier handler left other values.
    if (!(courseselectedvalue.Substring(0, 1) == "G"))
    {
      int xindex = courseselectedvalue.IndexOf("X");
      int xplus1 = xindex + 1;
      int yindex = courseselectedvalue.IndexOf("Y");
      string coursenumber = courseselectedvalue.Substring(0, xindex);
      string section = courseselectedvalue.Substring(xplus1, yindex - xplus1);
      int newteachernumber = AldaTor.Gradebook.GetCourseSectionTeacherNumber(Convert.ToInt32(coursenumber), Convert.ToInt32(section));
      this.hdn_course_number.Value = coursenumber;
      this.hdn_course_section_id.Value = section;
      this.hdn_course_section_teacher_number.Value = newteachernumber.ToString();
      // With no term or date, students are listed with empty result columns and IsCalculated 0.
      if (assessmentdateresultselectedvalue == "" | assessmentselectedsetvalue == "")
      {
        //list everyone
        udtcommand = "SELECT s.StuRefNum , CONCAT(s.LastName, ', ', s.FirstName) AS StudentName , s.Grade AS StudentGrade , '' AS ResultID , '' AS ResultPercent , '' AS Term , '' AS Comment , 0 AS IsCalculated , '' AS StuRefNum_result FROM " + StudentsTableName + " s JOIN " + newstudentschedulestablename + " sg ON s.StuRefNum = sg.StuRefNum JOIN " + courseSectionTablename + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections JOIN " + courseTablename + " c ON c.CourseNum = cs.CourseNum WHERE c.CourseNum = " + coursenumber + " AND cs.SectionID = " + section + " AND cs.Teacher = " + newteachernumber.ToString() + " AND s.IsMember = 1 AND s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
      }
      else
      {
        //standard
        if (selectedvaluebenchmark == "STAND")
        {
          // 'STAND' reads standard results; the term falls back to the chosen term when no result
          // row matched.
          udtcommand = "SELECT DISTINCT s.StuRefNum , CONCAT(s.LastName, ', ', s.FirstName) AS StudentName , s.Grade AS StudentGrade , sr.ResultID , FORMAT(sr.ResultPercent, 1) AS ResultPercent , IFNULL(sr.Term, '" + assessmentselectedsetvalue + "') AS Term , sr.Comment , IFNULL(sr.IsCalculated, 0) AS IsCalculated , sr.StuRefNum AS StuRefNum_result FROM " + StudentsTableName + " s JOIN " + newstudentschedulestablename + " sg ON s.StuRefNum = sg.StuRefNum JOIN " + courseSectionTablename + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections JOIN " + courseTablename + " c ON c.CourseNum = cs.CourseNum LEFT JOIN " + newstandardresultstablename + " sr ON s.StuRefNum = sr.StuRefNum AND sr.SubjectAreaID = '" + selectedvaluesubjectarea + "' AND sr.StandardID = '" + selectedvaluestandard + "' AND sr.StandardInstanceID = '" + instanceid + "' AND sr.Date = '" + assessmentdateresultselectedvalue + "' AND sr.Term = '" + assessmentselectedsetvalue + "' AND sr.TeacherNumber = " + newteachernumber.ToString() + " WHERE c.CourseNum = " + coursenumber + " AND cs.SectionID = " + section + " AND cs.Teacher = " + newteachernumber.ToString() + " AND s.IsMember = 1 AND s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
        }
        else
        {
          // Any other assessment value is a benchmark ID and reads benchmark results for the
          // selected group and benchmark.
          udtcommand = "SELECT DISTINCT s.StuRefNum , CONCAT(s.LastName, ', ', s.FirstName) AS StudentName , s.Grade AS StudentGrade , br.ResultID , FORMAT(br.ResultPercent, 1) AS ResultPercent , IFNULL(br.Term, '" + assessmentselectedsetvalue + "') AS Term , br.Comment , IFNULL(br.IsCalculated, 0) AS IsCalculated , br.StuRefNum AS StuRefNum_result FROM " + StudentsTableName + " s JOIN " + newstudentschedulestablename + " sg ON s.StuRefNum = sg.StuRefNum JOIN " + courseSectionTablename + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections JOIN " + courseTablename + " c ON c.CourseNum = cs.CourseNum LEFT JOIN " + newbenchmarkresultstablename + " br ON s.StuRefNum = br.StuRefNum AND br.SubjectAreaID = '" + selectedvaluesubjectarea + "' AND br.StandardID = '" + selectedvaluestandard + "' AND br.BenchmarkGroupID = '" + selectedvaluebenchmarkgroup + "' AND br.BenchmarkID = '" + selectedvaluebenchmark + "' AND br.BenchmarkInstanceID = '" + instanceid + "' AND br.Date = '" + assessmentdateresultselectedvalue + "' AND br.Term = '" + assessmentselectedsetvalue + "' AND br.TeacherNumber = " + newteachernumber.ToString() + " WHERE c.CourseNum = " + coursenumber + " AND cs.SectionID = " + section + " AND cs.Teacher = " + newteachernumber.ToString() + " AND s.IsMember = 1 AND s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
        }
      }
    }
    else
    {
      // Characters 1 to 3 of a grade value such as "G012" give the grade number 12.
      int grade = Convert.ToInt32(courseselectedvalue.Substring(1, 3));
      if (assessmentdateresultselectedvalue == "" | assessmentselectedsetvalue == "")
      {
        // Grade lists are built from students whose first or second homeroom is the signed-in
        // teacher.
        udtcommand = "SELECT StuRefNum , CONCAT(LastName, ', ', FirstName) AS StudentName , Grade AS StudentGrade , '' AS ResultID , '' AS ResultPercent , '' AS Term , '' AS Comment , 0 AS IsCalculated , '' AS StuRefNum_result FROM " + StudentsTableName + " WHERE (Homeroom = " + teacher_number.ToString() + " OR HomeRoom2 = " + teacher_number.ToString() + ") AND Grade = " + grade.ToString() + " AND IsMember = 1 AND DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName;";
      }
      else
      {
        if (selectedvaluebenchmark == "STAND")
        {
          // Unlike the other result queries, this one has no fallback for Term, so Term is null
          // for students who have no standard result.
          udtcommand = "SELECT DISTINCT s.StuRefNum , CONCAT(s.LastName, ', ', s.FirstName) AS StudentName , s.Grade AS StudentGrade , sr.ResultID , FORMAT(sr.ResultPercent, 1) AS ResultPercent , sr.Term , sr.Comment , IFNULL(sr.IsCalculated, 0) AS IsCalculated , sr.StuRefNum AS StuRefNum_result FROM " + StudentsTableName + " s LEFT JOIN " + newstandardresultstablename + " sr ON s.StuRefNum = sr.StuRefNum AND sr.SubjectAreaID = '" + selectedvaluesubjectarea + "' AND sr.StandardID = '" + selectedvaluestandard + "' AND sr.StandardInstanceID = '" + instanceid + "' AND sr.Date = '" + assessmentdateresultselectedvalue + "' AND sr.Term = '" + assessmentselectedsetvalue + "' AND sr.TeacherNumber = " + teacher_number.ToString() + " WHERE (s.Homeroom = " + teacher_number.ToString() + " OR s.Homeroom2 = " + teacher_number.ToString() + ") AND s.Grade = " + grade.ToString() + " AND s.IsMember = 1 AND s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
        }
        else
        {
          udtcommand = "SELECT DISTINCT s.StuRefNum , CONCAT(s.LastName, ', ', s.FirstName) AS StudentName , s.Grade AS StudentGrade , br.ResultID , FORMAT(br.ResultPercent, 1) AS ResultPercent , IFNULL(br.Term, '" + assessmentselectedsetvalue + "') AS Term , br.Comment , IFNULL(br.IsCalculated, 0) AS IsCalculated , br.StuRefNum AS StuRefNum_result FROM " + StudentsTableName + " s LEFT JOIN " + newbenchmarkresultstablename + " br ON s.StuRefNum = br.StuRefNum AND br.SubjectAreaID = '" + selectedvaluesubjectarea + "' AND br.StandardID = '" + selectedvaluestandard + "' AND br.BenchmarkGroupID = '" + selectedvaluebenchmarkgroup + "' AND br.BenchmarkID = '" + selectedvaluebenchmark + "' AND br.BenchmarkInstanceID = '" + instanceid + "' AND br.Date = '" + assessmentdateresultselectedvalue + "' AND br.Term = '" + assessmentselectedsetvalue + "' AND br.TeacherNumber = " + teacher_number.ToString() + " WHERE (s.Homeroom = " + teacher_number.ToString() + " OR s.Homeroom2 = " + teacher_number.ToString() + ") AND s.Grade = " + grade.ToString() + " AND s.IsMember = 1 AND s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
        }
        // The course hidden fields are cleared only on this grade path with a set chosen; the
        // grade path without a set leaves them as they were.
        this.hdn_course_number.Value = "";
        this.hdn_course_section_id.Value = "";
        this.hdn_course_section_teacher_number.Value = "";
      }
    }
    // The history grid reads the same dropdowns and hidden fields, so it is rebuilt first, from
    // the same selection.
    LoadSBAssessmentsHistory();
    DataTable udt_studentresults = TelmeLio.DataAccess.RunSqlQuerywithDataTable(udtcommand);
    // Printing is available only when at least one student row is listed.
    if (udt_studentresults.Rows.Count > 0)
    {
      btn_print.Enabled = true;
    }
    else
    {
      btn_print.Enabled = false;
    }
    gv_main.DataSource = udt_studentresults;
    gv_main.DataBind();
    update_panel_main.Update();
  }

  /// <summary>
  /// Fills each grid row's result dropdown and lock box from the bound data, then shows or hides
  /// the lock and percentage columns depending on whether matching gradebook scores exist.
  /// </summary>
  protected void LoadGradeRows()
  {
    // The same result-definition table is bound to every row's dropdown.
    DataTable dtdropdowninfo = LoadSBResultDefinitions();
    DropDownList ddlcustomdropdownlist = new DropDownList();
    string courseselectedvalue = this.ddl_course_grade.SelectedValue;
    bool hasanygrades = false;
    // Only course sections can have gradebook scores, so for grades hasanygrades stays false and
    // the lock and percentage columns are hidden.
    if (!(courseselectedvalue.Substring(0, 1) == "G"))
    {
      int xindex = courseselectedvalue.IndexOf("X");
      int xplus1 = xindex + 1;
      int yindex = courseselectedvalue.IndexOf("Y");
      string coursenumber = courseselectedvalue.Substring(0, xindex);
      string section = courseselectedvalue.Substring(xplus1, yindex - xplus1);
      int teachernumber = AldaTor.Gradebook.GetCourseSectionTeacherNumber(Convert.ToInt32(coursenumber), Convert.ToInt32(section));
      string categoriesTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");
      string assignmentTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");
      string scoresTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Scores");
      string strTable = "Static_Terms";
      string selectedvaluesubjectarea = GalmeNia.Common_thread_safe.StringCleaner(ddl_subject_area.SelectedValue);
      string selectedvaluestandard = GalmeNia.Common_thread_safe.StringCleaner(ddl_standard.SelectedValue);
      string selectedvaluebenchmarkgroup = GalmeNia.Common_thread_safe.StringCleaner(ddl_benchmark_group.SelectedValue);
      string selectedvaluebenchmark = GalmeNia.Common_thread_safe.StringCleaner(ddl_assessment.SelectedValue);
      string instanceid = GalmeNia.Common_thread_safe.StringCleaner(this.hdn_instance_id.Value);
      string assessmentselectedsetvalue = GalmeNia.Common_thread_safe.StringCleaner(this.hdn_assessment_set_result_term.Value);
      string assessmentdateresultselectedvalue = GalmeNia.Common_thread_safe.StringCleaner(this.hdn_assessment_set_result_date.Value);
      // The term's code is looked up by short name; it stays 0 when the name is unknown, which
      // then matches only categories with GradeTermCode 0.
      DataTable dtTerm = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT TermCode FROM " + strTable + " WHERE TermCodeDescShort = '" + assessmentselectedsetvalue + "';");
      int currentGradeTermCode = 0;
      if (dtTerm.Rows.Count > 0)
      {
        currentGradeTermCode = Convert.ToInt32(dtTerm.Rows[0]["TermCode"]);
      }
      // Any row found means at least one student has a score for this exact benchmark in the
      // section, term and teacher, dated on or before the set date or undated.
      DataTable dt_grade_scores = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT s.StuRefNum , a.AssignmentID , a.AssignmentName , DATE_FORMAT(a.AssignmentDate, '%m/%d/%Y') AS AssignmentDate , IFNULL(a.BenchmarkAssignmentWeight, a.AssignmentWeight) AS BenchmarkAssignmentWeight , a.AssignmentPoints , a.SubjectAreaID , a.StandardID , a.BenchmarkGroupID , a.BenchmarkID , a.InstanceID , s.Score FROM " + categoriesTableName + " c JOIN " + assignmentTableName + " a ON c.CategoryID = a.CategoryID LEFT JOIN " + scoresTableName + " s ON s.CategoryID = c.CategoryID AND s.AssignmentID = a.AssignmentID WHERE a.SubjectAreaID = '" + selectedvaluesubjectarea + "' AND a.StandardID = '" + selectedvaluestandard + "' AND a.BenchmarkGroupID = '" + selectedvaluebenchmarkgroup + "' AND a.BenchmarkID = '" + selectedvaluebenchmark + "' AND a.InstanceID = '" + instanceid + "' AND (a.AssignmentDate <= '" + assessmentdateresultselectedvalue + "' OR a.AssignmentDate IS NULL) AND c.CourseNumber = " + coursenumber + " AND c.SectionID = " + section + " AND c.GradeTermCode = " + currentGradeTermCode + " AND c.TeacherNumber = " + teachernumber + " AND s.StuRefNum IS NOT NULL;");
      if (dt_grade_scores.Rows.Count > 0)
      {
        hasanygrades = true;
      }
    }
    for (int i = 0; i < this.gv_main.Rows.Count; i++)
    {
      // The saved result ID comes from a text box bound in each row; the dropdown is then set to
      // match it.
      string currentresult = ((TextBox)this.gv_main.Rows[i].FindControl("txt_result_id")).Text;
      DropDownList ddl_result_id_new = (DropDownList)this.gv_main.Rows[i].FindControl("ddl_result_id");
      ddl_result_id_new.DataSource = dtdropdowninfo;
      ddl_result_id_new.DataTextField = "ID";
      ddl_result_id_new.DataValueField = "ID";
      ddl_result_id_new.DataBind();
      // The blank first item lets a row hold no result, which btn_save writes as NULL.
      ddl_result_id_new.Items.Insert(0, new ListItem("", ""));
      ddl_result_id_new.SelectedValue = currentresult;
      CheckBox cb_locked = (CheckBox)this.gv_main.Rows[i].FindControl("cb_result_id_locked");
      // The label holds 0 or 1 from the query, and it goes through Convert.ToInt32 before the
      // boolean conversion because Convert.ToBoolean does not parse the string "1".
      bool bIsCalculated = Convert.ToBoolean(Convert.ToInt32(((Label)this.gv_main.Rows[i].FindControl("lbl_is_calculated")).Text));
      // A row with no result is never locked; a row with a result is locked exactly when it was
      // not calculated, so entries made by hand show as locked.
      if (currentresult == "")
      {
        cb_locked.Checked = false;
      }
      else
      {
        cb_locked.Checked = (!(bIsCalculated));
      }
    }
    // Columns 0, 3 and 4 are always shown; only the lock column (1) and the Result % column (2)
    // depend on scores existing.
    if (hasanygrades == true)
    {
      this.gv_main.Columns[0].Visible = true;
      this.gv_main.Columns[1].HeaderImageUrl = "~/images/lock.jpg";
      this.gv_main.Columns[1].Visible = true;
      this.gv_main.Columns[2].HeaderText = "Result %";
      this.gv_main.Columns[2].Visible = true;
      this.gv_main.Columns[3].Visible = true;
      this.gv_main.Columns[4].Visible = true;
    }
    else
    {
      this.gv_main.Columns[0].Visible = true;
      this.gv_main.Columns[1].HeaderText = "";
      this.gv_main.Columns[1].Visible = false;
      this.gv_main.Columns[2].HeaderText = "";
      this.gv_main.Columns[2].Visible = false;
      this.gv_main.Columns[3].Visible = true;
      this.gv_main.Columns[4].Visible = true;
    }
    update_panel_main.Update();
  }

  /// <summary>
  /// Re-parses the new course or grade, cascades every dependent dropdown, and when a set is still
  /// selected reloads the grid and, for courses, recalculates results.
  /// </summary>
  protected void ddl_course_grade_SelectedIndexChanged(object sender, EventArgs e)
  {
    // Handlers that need the course value check that the list is not empty first, because
    // Substring on SelectedValue would otherwise fail.
    if (this.ddl_course_grade.Items.Count > 0)
    {
      string newcoursesectionvalue = this.ddl_course_grade.SelectedValue;
      if (!(newcoursesectionvalue.Substring(0, 1) == "G"))
      {
        int xindex = newcoursesectionvalue.IndexOf("X");
        int xplus1 = xindex + 1;
        int yindex = newcoursesectionvalue.IndexOf("Y");
        string coursenumber = newcoursesectionvalue.Substring(0, xindex);
        string section = newcoursesectionvalue.Substring(xplus1, yindex - xplus1);
        int newteachernumber = AldaTor.Gradebook.GetCourseSectionTeacherNumber(Convert.ToInt32(coursenumber), Convert.ToInt32(section));
        this.hdn_course_number.Value = coursenumber;
        this.hdn_course_section_id.Value = section;
        this.hdn_course_section_teacher_number.Value = newteachernumber.ToString();
      }
      else
      {
        this.hdn_course_number.Value = "";
        this.hdn_course_section_id.Value = "";
        this.hdn_course_section_teacher_number.Value = "";
      }
      // The whole chain is reloaded because the instance ID changes with the course or grade.
      LoadSBSubjectAreas();
      LoadSBStandards();
      LoadSBBenchmarkGroups();
      LoadSBAssessments();
      LoadSBAssessmentsSets();
      // A set survives only when LoadSBAssessmentsSets could select the stored value again; the
      // actions are re-enabled here because that loader disabled them.
      if (!(pAssessmentSetValue == ""))
      {
        lb_fill_score_column.Enabled = true;
        lb_teacher_to_office.Enabled = true;
        btn_save.Enabled = true;
        btn_print.Enabled = true;
        pnl_main.Enabled = true;
        LoadStudentResults();
        LoadGradeRows();
        // Recalculation runs after the grid is loaded and reloads the grid itself when done.
        if (newcoursesectionvalue.Substring(0, 1) != "G" & (hdn_assessment_set_result_date.Value != "" & hdn_assessment_set_result_term.Value != ""))
        {
          CalculateResults();
        }
      }
      else
      {
        // With no set selected both grids are emptied and the actions disabled.
        DataTable nostudents = new DataTable();
        gv_main.DataSource = nostudents;
        gv_main.DataBind();
        this.gv_history.DataSource = nostudents;
        this.gv_history.DataBind();
        lb_fill_score_column.Enabled = false;
        lb_teacher_to_office.Enabled = false;
        btn_save.Enabled = false;
        btn_print.Enabled = false;
        pnl_main.Enabled = false;
      }
    }
    // Records the new course selection in hdn_course_grade_Orig.
    hdn_course_grade_Orig.Value = ddl_course_grade.SelectedValue;
    if (Convert.ToInt32(Session["OfficeUserID"]) != 0)
    {
      DisableControls();
    }
  }

  /// <summary>
  /// Reloads everything below the subject area, including the sets, and reloads the grid when a set
  /// is still selected; this handler does not call CalculateResults.
  /// </summary>
  protected void ddl_subject_area_SelectedIndexChanged(object sender, EventArgs e)
  {
    LoadSBStandards();
    LoadSBBenchmarkGroups();
    LoadSBAssessments();
    LoadSBAssessmentsSets();
    if (ddl_course_grade.Items.Count > 0)
    {
      if (!(pAssessmentSetValue == ""))
      {
        lb_fill_score_column.Enabled = true;
        lb_teacher_to_office.Enabled = true;
        btn_save.Enabled = true;
        btn_print.Enabled = true;
        pnl_main.Enabled = true;
        LoadStudentResults();
        LoadGradeRows();
      }
      else
      {
        DataTable nostudents = new DataTable();
        gv_main.DataSource = nostudents;
        gv_main.DataBind();
        this.gv_history.DataSource = nostudents;
        this.gv_history.DataBind();
        lb_fill_score_column.Enabled = false;
        lb_teacher_to_office.Enabled = false;
        btn_save.Enabled = false;
        btn_print.Enabled = false;
        pnl_main.Enabled = false;
      }
    }
    hdn_subject_area_Orig.Value = this.ddl_subject_area.SelectedValue;
    if (Convert.ToInt32(Session["OfficeUserID"]) != 0)
    {
      DisableControls();
    }
  }

  protected void ddl_standard_SelectedIndexChanged(object sender, EventArgs e)
  {
    // The assessment set list is not rebuilt here, so the current set and pAssessmentSetValue are
    // kept across a change of standard.
    LoadSBBenchmarkGroups();
    LoadSBAssessments();
    if (ddl_course_grade.Items.Count > 0)
    {
      if (!(pAssessmentSetValue == ""))
      {
        lb_fill_score_column.Enabled = true;
        lb_teacher_to_office.Enabled = true;
        btn_save.Enabled = true;
        btn_print.Enabled = true;
        pnl_main.Enabled = true;
        LoadStudentResults();
        LoadGradeRows();
        if (ddl_course_grade.SelectedValue.Substring(0, 1) != "G" & (hdn_assessment_set_result_date.Value != "" & hdn_assessment_set_result_term.Value != ""))
        {
          CalculateResults();
        }
      }
      else
      {
        DataTable nostudents = new DataTable();
        gv_main.DataSource = nostudents;
        gv_main.DataBind();
        this.gv_history.DataSource = nostudents;
        this.gv_history.DataBind();
        lb_fill_score_column.Enabled = false;
        lb_teacher_to_office.Enabled = false;
        btn_save.Enabled = false;
        btn_print.Enabled = false;
        pnl_main.Enabled = false;
      }
    }
    hdn_standard_Orig.Value = this.ddl_standard.SelectedValue;
    if (Convert.ToInt32(Session["OfficeUserID"]) != 0)
    {
      DisableControls();
    }
  }

  /// <summary>
  /// Reloads only the assessment list, then the grid and, for courses with a term and date, the
  /// calculation.
  /// </summary>
  protected void ddl_benchmark_group_SelectedIndexChanged(object sender, EventArgs e)
  {
    LoadSBAssessments();
    if (ddl_course_grade.Items.Count > 0)
    {
      if (!(pAssessmentSetValue == ""))
      {
        lb_fill_score_column.Enabled = true;
        lb_teacher_to_office.Enabled = true;
        btn_save.Enabled = true;
        btn_print.Enabled = true;
        pnl_main.Enabled = true;
        LoadStudentResults();
        LoadGradeRows();
        if (ddl_course_grade.SelectedValue.Substring(0, 1) != "G" & (hdn_assessment_set_result_date.Value != "" & hdn_assessment_set_result_term.Value != ""))
        {
          CalculateResults();
        }
      }
      else
      {
        DataTable nostudents = new DataTable();
        gv_main.DataSource = nostudents;
        gv_main.DataBind();
        this.gv_history.DataSource = nostudents;
        this.gv_history.DataBind();
        lb_fill_score_column.Enabled = false;
        lb_teacher_to_office.Enabled = false;
        btn_save.Enabled = false;
        btn_print.Enabled = false;
        pnl_main.Enabled = false;
      }
    }
    hdn_benchmark_group_Orig.Value = this.ddl_benchmark_group.SelectedValue;
  }

  /// <summary>
  /// The assessment list itself is unchanged; only the grid and the calculation for the new
  /// benchmark or 'STAND' are refreshed.
  /// </summary>
  protected void ddl_assessment_SelectedIndexChanged(object sender, EventArgs e)
  {
    if (ddl_course_grade.Items.Count > 0)
    {
      if (pAssessmentSetValue != "")
      {
        lb_fill_score_column.Enabled = true;
        lb_teacher_to_office.Enabled = true;
        btn_save.Enabled = true;
        btn_print.Enabled = true;
        pnl_main.Enabled = true;
        LoadStudentResults();
        LoadGradeRows();
        if ((ddl_course_grade.SelectedValue.Substring(0, 1) != "G") && ((hdn_assessment_set_result_date.Value != "") && (hdn_assessment_set_result_term.Value != "")))
        {
          CalculateResults();
        }
      }
      else
      {
        DataTable nostudents = new DataTable();
        gv_main.DataSource = nostudents;
        gv_main.DataBind();
        gv_history.DataSource = nostudents;
        gv_history.DataBind();
        lb_fill_score_column.Enabled = false;
        lb_teacher_to_office.Enabled = false;
        btn_save.Enabled = false;
        btn_print.Enabled = false;
        pnl_main.Enabled = false;
      }
    }
    hdn_assessment_Orig.Value = ddl_assessment.SelectedValue;
    if (Convert.ToInt32(Session["OfficeUserID"]) != 0)
    {
      DisableControls();
    }
  }

  /// <summary>
  /// Raw value of the chosen assessment set, kept in ViewState so it survives postbacks; handlers
  /// treat an empty value as no set chosen.
  /// </summary>
  public string pAssessmentSetValue
  {
    get
    {
      string ret_val = (string)ViewState["pAssessmentSetValue"];
      if (ret_val != null)
        return ret_val;
      // On the first request nothing is stored yet, so the getter returns an empty string instead
      // of null.
      return string.Empty;
    }
    set { ViewState["pAssessmentSetValue"] = value; }
  }

  /// <summary>
  /// Splits the chosen set into term and date, stores them in the hidden fields, switches the
  /// actions on or off, reloads the grid and, for courses with a term and date, recalculates.
  /// </summary>
  protected void ddl_assessment_set_SelectedIndexChanged(object sender, EventArgs e)
  {
    string selectedassessmentset = ddl_assessment_set.SelectedValue;
    string rawresulttermvalue = selectedassessmentset;
    // Stored before the checks below, so the prompt's "" and the "None." entry's "0" are kept as
    // well.
    pAssessmentSetValue = rawresulttermvalue;
    int xindex = rawresulttermvalue.IndexOf("X");
    int xplus1 = xindex + 1;
    int selectlength = rawresulttermvalue.Length;
    string newresulttermvalue = "";
    string newdate = "";
    // The prompt ("") and "None." ("0") are at most one character long, so only real sets reach
    // the split.
    if (selectlength > 1)
    {
      // For a value like "Q2X" followed by a %m/%d/%Y date, the term is "Q2" and the date is
      // everything after the "X", reformatted for MySQL.
      newresulttermvalue = rawresulttermvalue.Substring(0, xindex);
      newdate = rawresulttermvalue.Substring(xplus1, selectlength - xplus1);
      newdate = GalmeNia.Common_thread_safe.ReformatDateForMySQL(newdate);
      lb_fill_score_column.Enabled = true;
      lb_teacher_to_office.Enabled = true;
      btn_save.Enabled = true;
      btn_print.Enabled = true;
      pnl_main.Enabled = true;
    }
    else
    {
      lb_fill_score_column.Enabled = false;
      lb_teacher_to_office.Enabled = false;
      btn_save.Enabled = false;
      btn_print.Enabled = false;
      pnl_main.Enabled = false;
    }
    update_panel_links.Update();
    // The hidden fields must be set before LoadStudentResults, because it reads the term and date
    // from them.
    this.hdn_assessment_set_result_term.Value = newresulttermvalue;
    this.hdn_assessment_set_result_date.Value = newdate;
    this.hdn_assessment_set_Orig.Value = this.ddl_assessment_set.SelectedValue;
    this.update_panel_main.Update();
    string courseselectedvalue = this.ddl_course_grade.SelectedValue;
    LoadStudentResults();
    LoadGradeRows();
    // Grades have no gradebook scores, so only course sections are recalculated.
    if ((!(courseselectedvalue.Substring(0, 1) == "G")) && ((newdate != "") && (newresulttermvalue != "")))
    {
      CalculateResults();
    }
    if (Convert.ToInt32(Session["OfficeUserID"]) != 0)
    {
      DisableControls();
    }
  }

  /// <summary>
  /// Copies the result chosen in the current row to that row and every row below it, locking each
  /// of them and clearing its percentage.
  /// </summary>
  protected void lb_fill_score_column_OnClick(object sender, EventArgs e)
  {
    string currentcolumnindex = this.hdn_current_column_index.Value;
    string currentrowindex = this.hdn_current_row_index.Value;
    // The current row comes from hdn_current_row_index; the column index only has to be non-empty.
    if (currentrowindex != "" & currentcolumnindex != "")
    {
      int currentrownumber = Convert.ToInt32(currentrowindex);
      DropDownList ddl_result_type = (DropDownList)this.gv_main.Rows[currentrownumber].FindControl("ddl_result_id");
      // The value is read once, before the loop, so every row gets the value the starting row had.
      string chosenvalue = ddl_result_type.SelectedValue;
      int i;
      int limit;
      limit = gv_main.Rows.Count;
      for (i = currentrownumber; i < limit; i++)
      {
        CheckBox cb_result_lock = (CheckBox)this.gv_main.Rows[i].FindControl("cb_result_id_locked");
        // Locked rows are saved with IsCalculated false, so later calculations keep the filled
        // value.
        cb_result_lock.Checked = true;
        TextBox txt_result_percent = (TextBox)this.gv_main.Rows[i].FindControl("txt_result_percent");
        txt_result_percent.Text = "";
        DropDownList ddl_result_type2 = (DropDownList)this.gv_main.Rows[i].FindControl("ddl_result_id");
        ddl_result_type2.SelectedValue = chosenvalue;
      }

    }
    update_panel_main.Update();
  }

  /// <summary>
  /// Saves every grid row as a result for the chosen assessment, term and date, then reloads the
  /// grid and, for courses, recalculates.
  /// </summary>
  protected void btn_save_Click(object sender, EventArgs e)
  {
    string newbenchmarkresultstablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_BenchmarkResults");
    string szGradebookStandardResults = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_StandardResults");

    string courseselectedvalue = this.ddl_course_grade.SelectedValue;
    string instanceid = GalmeNia.Common_thread_safe.StringCleaner(this.hdn_instance_id.Value);

    string teachername = Convert.ToString(Session["TeacherName"]);
    teachername = GalmeNia.Common_thread_safe.StringCleaner(teachername);

    // Grades save under the signed-in teacher; course sections save under the section's teacher
    // and that teacher's name.
    int update_teachernumber = AldaTor.Gradebook.GetCurrentTeacherNum();
    if (!(courseselectedvalue.Substring(0, 1) == "G"))
    {
      update_teachernumber = Convert.ToInt32(this.hdn_course_section_teacher_number.Value);
      teachername = GalmeNia.Common_thread_safe.StringCleaner(AldaTor.Gradebook.GetCourseSectionTeacherName(update_teachernumber));
    }

    string clean_subject_area = GalmeNia.Common_thread_safe.StringCleaner(ddl_subject_area.SelectedValue);
    string clean_standard = GalmeNia.Common_thread_safe.StringCleaner(ddl_standard.SelectedValue);
    string clean_benchmark_group = GalmeNia.Common_thread_safe.StringCleaner(ddl_benchmark_group.SelectedValue);
    string clean_benchmark_value = GalmeNia.Common_thread_safe.StringCleaner(ddl_assessment.SelectedValue);

    string assessmentdateresultselectedvalue = GalmeNia.Common_thread_safe.StringCleaner(this.hdn_assessment_set_result_date.Value);
    string assessmenttermresultselectedvalue = GalmeNia.Common_thread_safe.StringCleaner(this.hdn_assessment_set_result_term.Value);
    string qryInsert = "";
    string qryUpdate = "";
    // Each row builds one statement: an UPDATE when a result row exists, otherwise an INSERT that
    // updates on a duplicate key.
    for (int i = 0; i < this.gv_main.Rows.Count; i++)
    {
      // The student number and grade labels must hold integers, or the conversion throws before
      // anything is saved.
      long sqlstudentsturefnum = Convert.ToInt64(((Label)this.gv_main.Rows[i].FindControl("lbl_sturefnum")).Text);
      int sqlstudentgrade = Convert.ToInt32(((Label)this.gv_main.Rows[i].FindControl("lbl_student_grade")).Text);
      string sqlresultID = ((DropDownList)this.gv_main.Rows[i].FindControl("ddl_result_id")).SelectedValue;
      string clean_result_id = "";
      // A blank result selection is written as NULL.
      if (sqlresultID != "")
      {
        clean_result_id = "'" + GalmeNia.Common_thread_safe.StringCleaner(sqlresultID) + "'";
      }
      else
      {
        clean_result_id = "NULL";
      }
      string sqlresultpct = Convert.ToString(((TextBox)this.gv_main.Rows[i].FindControl("txt_result_percent")).Text);
      // The percentage is parsed and printed again as a number, so entered text such as "85" is
      // written as 85; text that is not a number throws.
      if (sqlresultpct != "")
      {
        sqlresultpct = Convert.ToDouble(sqlresultpct).ToString();
      }
      else
      {
        sqlresultpct = "NULL";
      }
      // The IsCalculated column receives the opposite of the lock box, so an unlocked row stays
      // open to recalculation and a locked row keeps what the teacher entered.
      bool sqlisUserDefined = !(((CheckBox)this.gv_main.Rows[i].FindControl("cb_result_id_locked")).Checked);
      // When the Result % column is hidden, every row is saved as not calculated.
      if (!(gv_main.Columns[2].Visible))
      {
        sqlisUserDefined = false;
      }
      string sqlcomment = Convert.ToString(((TextBox)this.gv_main.Rows[i].FindControl("txt_comment")).Text);
      if (sqlcomment != "")
      {
        sqlcomment = GalmeNia.Common_thread_safe.StringCleaner(sqlcomment);
        sqlcomment = "'" + sqlcomment + "'";
      }
      else
      {
        sqlcomment = "NULL";
      }
      // A non-empty StuRefNum_result means a result row already matched the grid query, so this
      // row is updated instead of inserted.
      string sqlsturefnumresult = ((Label)this.gv_main.Rows[i].FindControl("lbl_sturefnum_result")).Text;
      // 'STAND' rows go to the standard results table keyed by the standard instance, and any
      // other assessment goes to benchmark results keyed by group and benchmark.
      if (clean_benchmark_value == "STAND")
      {
        if (sqlsturefnumresult != "")
        {
          qryUpdate = qryUpdate + "UPDATE " + szGradebookStandardResults + " SET ResultID = " + clean_result_id + " , ResultPercent = " + sqlresultpct + " , IsCalculated = " + Convert.ToString(sqlisUserDefined) + " , Comment = " + sqlcomment + " WHERE SubjectAreaID = '" + clean_subject_area + "' AND StandardID = '" + clean_standard + "' AND StandardInstanceID = '" + instanceid + "' AND TeacherNumber = " + Convert.ToString(update_teachernumber) + " AND Date = '" + assessmentdateresultselectedvalue + "' AND Term = '" + assessmenttermresultselectedvalue + "' AND StuRefNum = " + Convert.ToString(sqlstudentsturefnum) + ";";
        }
        else
        {
          qryInsert = qryInsert + "INSERT INTO " + szGradebookStandardResults + " (SubjectAreaID, StandardID, StandardInstanceID, Date, ResultID, ResultPercent, IsCalculated, TeacherNumber, Teacher, Comment, Term, GradeLevel, StuRefNum) VALUES ('" + clean_subject_area + "', '" + clean_standard + "', '" + instanceid + "', '" + assessmentdateresultselectedvalue + "', " + clean_result_id + ", " + sqlresultpct + ", " + Convert.ToString(sqlisUserDefined) + ", " + Convert.ToString(update_teachernumber) + ", '" + teachername + "', " + sqlcomment + ", '" + assessmenttermresultselectedvalue + "', " + Convert.ToString(sqlstudentgrade) + ", " + Convert.ToString(sqlstudentsturefnum) + ") ON DUPLICATE KEY UPDATE ResultID = " + clean_result_id + " , ResultPercent = " + sqlresultpct + " , TeacherNumber = " + Convert.ToString(update_teachernumber) + " , Teacher = '" + teachername + "' , Comment = " + sqlcomment + ";";
        }
      }
      else
      {
        if (sqlsturefnumresult != "")
        {
          qryUpdate = qryUpdate + "UPDATE " + newbenchmarkresultstablename + " SET ResultID = " + clean_result_id + " , ResultPercent = " + sqlresultpct + " , IsCalculated = " + Convert.ToString(sqlisUserDefined) + " , Comment = " + sqlcomment + " WHERE SubjectAreaID = '" + clean_subject_area + "' AND StandardID = '" + clean_standard + "' AND BenchmarkGroupID = '" + clean_benchmark_group + "' AND BenchmarkID = '" + clean_benchmark_value + "' AND BenchmarkInstanceID = '" + instanceid + "' AND TeacherNumber = " + Convert.ToString(update_teachernumber) + " AND Date = '" + assessmentdateresultselectedvalue + "' AND Term = '" + assessmenttermresultselectedvalue + "' AND StuRefNum = " + Convert.ToString(sqlstudentsturefnum) + ";";
        }
        else
        {
          qryInsert = qryInsert + "INSERT INTO " + newbenchmarkresultstablename + " (SubjectAreaID, StandardID, BenchmarkGroupID, BenchmarkID, BenchmarkInstanceID, Date, ResultID, ResultPercent, IsCalculated, TeacherNumber, Teacher, Comment, Term, GradeLevel, StuRefNum) VALUES ('" + clean_subject_area + "', '" + clean_standard + "', '" + clean_benchmark_group + "', '" + clean_benchmark_value + "', '" + instanceid + "', '" + assessmentdateresultselectedvalue + "', " + clean_result_id + ", " + sqlresultpct + ", " + Convert.ToString(sqlisUserDefined) + ", " + Convert.ToString(update_teachernumber) + ", '" + teachername + "', " + sqlcomment + ", '" + assessmenttermresultselectedvalue + "', " + Convert.ToString(sqlstudentgrade) + ", " + Convert.ToString(sqlstudentsturefnum) + ") ON DUPLICATE KEY UPDATE ResultID = " + clean_result_id + " , ResultPercent = " + sqlresultpct + " , TeacherNumber = " + Convert.ToString(update_teachernumber) + " , Teacher = '" + teachername + "' , Comment = " + sqlcomment + ";";
        }
      }
    }
    // Updates are sent before inserts, in one transaction, and only when at least one statement
    // was built.
    if ((qryInsert != "") | (qryUpdate != ""))
    {
      TelmeLio.DataAccess.RunNonQueryTransaction(qryUpdate + qryInsert);
    }
    // The grid is reloaded after the save so that StuRefNum_result reflects the rows that now
    // exist.
    LoadStudentResults();
    LoadGradeRows();
    //calculate if this is a course
    if (((!(courseselectedvalue.Substring(0, 1) == "G")) && assessmentdateresultselectedvalue != "") && (assessmenttermresultselectedvalue != ""))
    {
      // Recalculation after saving overwrites the unlocked rows with calculated values and leaves
      // the locked ones alone.
      CalculateResults();
    }
  }

  /// <summary>
  /// For each data row, attaches the client-side handlers and sets the tab order of the result
  /// dropdown and the comment box.
  /// </summary>
  protected void gv_main_OnRowDataBound(Object sender, GridViewRowEventArgs e)
  {
    if (e.Row.RowType == DataControlRowType.DataRow)
    {
      int rownumber = e.Row.RowIndex;
      // The cell number passed to GetCellData is always 1, so client code always reports the
      // result column.
      int cellnumber = 1;
      DropDownList ddl_result_id = (DropDownList)e.Row.FindControl("ddl_result_id");
      string ddl_result_id_ClientID = ddl_result_id.ClientID;
      CheckBox cb_result_id_locked = (CheckBox)e.Row.FindControl("cb_result_id_locked");
      string cb_result_id_locked_ClientID = cb_result_id_locked.ClientID;
      string txt_result_percent_ClientID = ((TextBox)e.Row.FindControl("txt_result_percent")).ClientID;
      ddl_result_id.Attributes.Add("onfocus", "return GetCellData(" + Convert.ToString(rownumber) + ", " + Convert.ToString(cellnumber) + ");");
      ddl_result_id.Attributes.Add("onkeypress", "return GetCellData(" + Convert.ToString(rownumber) + ", " + Convert.ToString(cellnumber) + ");");
      TextBox txt_comment_new = (TextBox)e.Row.FindControl("txt_comment");
      // Row n uses tab index n + 1 for its dropdown and n + 2 for its comment, so row 0's comment
      // and row 1's dropdown both get tab index 2.
      ddl_result_id.TabIndex = Convert.ToInt16(rownumber + 1);
      txt_comment_new.TabIndex = Convert.ToInt16(rownumber + 2);
      // Client IDs are passed so the client functions can reach the dropdown, lock box and
      // percentage box of the same row.
      ddl_result_id.Attributes.Add("onchange", "return ResultLock('" + ddl_result_id_ClientID + "', '" + cb_result_id_locked_ClientID + "', '" + txt_result_percent_ClientID + "');");
      cb_result_id_locked.Attributes.Add("onclick", "return LockCheck('" + ddl_result_id_ClientID + "', '" + cb_result_id_locked_ClientID + "', '" + txt_result_percent_ClientID + "');");
    }
  }

  /// <summary>
  /// Returns the background color stored for a result ID in the selected subject area, or white
  /// when the ID is not found or has no color.
  /// </summary>
  private Color SetResultTextBoxColor(string ResultID)
  {
    System.Drawing.Color ret_color = Color.White;
    string szSubjectAreaID = GalmeNia.Common_thread_safe.StringCleaner(ddl_subject_area.SelectedValue);
    string szSbResultDefs = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_ResultDefs");
    // This runs one query per colored history cell.
    DataTable dt_color = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + szSbResultDefs + " WHERE `SubjectAreaID` ='" + szSubjectAreaID + "' AND `ID` ='" + GalmeNia.Common_thread_safe.StringCleaner(ResultID) + "'");
    if (dt_color.Rows.Count > 0 && dt_color.Rows[0]["ResultColor"].ToString() != string.Empty)
    {
      ret_color = System.Drawing.ColorTranslator.FromHtml(dt_color.Rows[0]["ResultColor"].ToString());
    }

    return ret_color;
  }

  /// <summary>
  /// Colors each result cell of the history grid by its result ID, and picks white or black text
  /// depending on how bright the background is.
  /// </summary>
  protected void gv_history_OnRowDataBound(object sender, GridViewRowEventArgs e)
  {
    // DataSource is still set while binding, so the DataTable built by LoadSBAssessmentsHistory
    // can be read here.
    DataTable dt = (DataTable)((GridView)sender).DataSource;
    // Header cells 1 to 3 are hidden here and data cells 1 to 3 in gv_history_DataBound.
    if (e.Row.RowType == DataControlRowType.Header)
    {
      e.Row.Cells[1].Visible = false;
      e.Row.Cells[2].Visible = false;
      e.Row.Cells[3].Visible = false;
    }

    if (e.Row.RowType == DataControlRowType.DataRow)
    {
      foreach (DataColumn col in dt.Columns)
      {
        // Only columns whose names contain "/" are result columns, because their names are a term
        // plus month/day.
        if (col.ColumnName.Contains("/"))
        {
          int currentcolumn = col.Ordinal;
          // Grid cells sit one position after their table columns, so the cell for a column is at
          // its ordinal plus one.
          string currentresultid = (e.Row.Cells[currentcolumn + 1]).Text;
          // Empty cells render as "&nbsp;", and those keep their default background.
          if (currentresultid != "&nbsp;")
          {
            e.Row.Cells[currentcolumn + 1].BackColor = SetResultTextBoxColor(currentresultid);
            Color cellcolor = e.Row.Cells[currentcolumn + 1].BackColor;
            if ((cellcolor.Name.ToString() != "0"))
            {
              // The weighted sum of red, green and blue gives a brightness; navy (0,0,128) gives
              // about 9.2 and gets white text, while yellow (255,255,0) gives about 236.6 and gets
              // black text.
              double sc = 0.2126 * cellcolor.R + 0.7152 * cellcolor.G + 0.0722 * cellcolor.B;
              if (sc < 100)
              {
                e.Row.Cells[currentcolumn + 1].ForeColor = System.Drawing.Color.White;
              }
              else
              {
                e.Row.Cells[currentcolumn + 1].ForeColor = System.Drawing.Color.Black;
              }
            }
          }
        }
      }
    }
  }

  /// <summary>
  /// Runs after all rows are bound and hides cells 1 to 3 in every data row, matching the header
  /// cells hidden during binding.
  /// </summary>
  protected void gv_history_DataBound(object sender, EventArgs e)
  {
    foreach (GridViewRow row in ((GridView)sender).Rows)
    {
      row.Cells[1].Visible = false;
      row.Cells[2].Visible = false;
      row.Cells[3].Visible = false;
    }
  }

  /// <summary>
  /// Builds the history grid: one row per student, and one column for each earlier term and date of
  /// results on or before the set date, filled with the result IDs.
  /// </summary>
  protected void LoadSBAssessmentsHistory()
  {
    string szSbSubjectAreas = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_SubjectAreas");
    string szSbStandards = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Standards");
    string szSbStandardInstances = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardInstances");
    string szSbBenchmarkGroups = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkGroups");
    string szSbBenchmarks = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Benchmarks");
    string szSbBenchmarkInstances = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkInstances");
    string newbenchmarkresultstablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_BenchmarkResults");
    string szGradebookStandardResults = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_StandardResults");
    string StudentsTableName = SqlTableDefinitions.GetAYearTablename("Students");
    string courseTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
    string courseSectionTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
    string newstudentschedulestablename = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
    string selectedvaluesubjectarea = GalmeNia.Common_thread_safe.StringCleaner(ddl_subject_area.SelectedValue);
    string selectedvaluestandard = GalmeNia.Common_thread_safe.StringCleaner(ddl_standard.SelectedValue);
    string selectedvaluebenchmarkgroup = GalmeNia.Common_thread_safe.StringCleaner(ddl_benchmark_group.SelectedValue);
    string selectedvaluebenchmark = GalmeNia.Common_thread_safe.StringCleaner(ddl_assessment.SelectedValue);
    string instanceid = GalmeNia.Common_thread_safe.StringCleaner(this.hdn_instance_id.Value);
    string courseselectedvalue = this.ddl_course_grade.SelectedValue;
    string termresultselectedvalue = GalmeNia.Common_thread_safe.StringCleaner(this.hdn_assessment_set_result_term.Value);
    string dateresultselectedvalue = GalmeNia.Common_thread_safe.StringCleaner(this.hdn_assessment_set_result_date.Value);
    string udtcommand = "";
    // Course and grade paths pick their students the same way as LoadStudentResults, but match
    // results by Date <= set date instead of the exact date, so one student can return several
    // rows.
    if (!(courseselectedvalue.Substring(0, 1) == "G"))
    {
      int xindex = courseselectedvalue.IndexOf("X");
      int xplus1 = xindex + 1;
      int yindex = courseselectedvalue.IndexOf("Y");
      string coursenumber = courseselectedvalue.Substring(0, xindex);
      string section = courseselectedvalue.Substring(xplus1, yindex - xplus1);
      int newteachernumber = AldaTor.Gradebook.GetCourseSectionTeacherNumber(Convert.ToInt32(coursenumber), Convert.ToInt32(section));
      // Without a term or date, the students are listed with empty result columns, and no history
      // columns are added because the set query is skipped.
      if (dateresultselectedvalue == "" | termresultselectedvalue == "")
      {
        udtcommand = "SELECT s.StuRefNum , CONCAT(s.LastName, ', ', s.FirstName) AS StudentName , REPLACE(s.LastName, '''', '') AS LastName , s.FirstName , s.MiddleName , s.Grade AS StudentGrade , '' AS ResultID , '' AS ResultPercent , '' AS ResultTerm , '' AS ResultDate , '' AS Comment , '' AS IsCalculated , '' AS StuRefNum_result FROM " + StudentsTableName + " s JOIN " + newstudentschedulestablename + " sg ON s.StuRefNum = sg.StuRefNum JOIN " + courseSectionTablename + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections JOIN " + courseTablename + " c ON c.CourseNum = cs.CourseNum WHERE c.CourseNum = " + coursenumber + " AND cs.SectionID = " + section + " AND cs.Teacher = " + newteachernumber.ToString() + " AND s.IsMember = 1 AND s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
      }
      else
      {
        //for standards
        if (selectedvaluebenchmark == "STAND")
        {
          udtcommand = "SELECT DISTINCT s.StuRefNum , CONCAT(s.LastName, ', ', s.FirstName) AS StudentName , REPLACE(s.LastName, '''', '') AS LastName , s.FirstName , s.MiddleName , s.Grade AS StudentGrade , r.ResultID , FORMAT(r.ResultPercent, 1) AS ResultPercent , IFNULL(r.Term, '" + termresultselectedvalue + "') AS ResultTerm , DATE_FORMAT(r.Date, '%m/%d/%Y') AS ResultDate , r.Comment , r.IsCalculated , r.StuRefNum AS StuRefNum_result FROM " + StudentsTableName + " s JOIN " + newstudentschedulestablename + " sg ON s.StuRefNum = sg.StuRefNum JOIN " + courseSectionTablename + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections JOIN " + courseTablename + " c ON c.CourseNum = cs.CourseNum LEFT JOIN " + szGradebookStandardResults + " r ON s.StuRefNum = r.StuRefNum AND r.SubjectAreaID = '" + selectedvaluesubjectarea + "' AND r.StandardID = '" + selectedvaluestandard + "' AND r.StandardInstanceID = '" + instanceid + "' AND r.Date <= '" + dateresultselectedvalue + "' WHERE c.CourseNum = " + coursenumber + " AND cs.SectionID = " + section + " AND cs.Teacher = " + newteachernumber.ToString() + " AND s.IsMember = 1 AND s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
        }
        else
        {
          udtcommand = "SELECT DISTINCT s.StuRefNum , CONCAT(s.LastName, ', ', s.FirstName) AS StudentName , REPLACE(s.LastName, '''', '') AS LastName , s.FirstName , s.MiddleName , s.Grade AS StudentGrade , r.ResultID , FORMAT(r.ResultPercent, 1) AS ResultPercent , IFNULL(r.Term, '" + termresultselectedvalue + "') AS ResultTerm , DATE_FORMAT(r.Date, '%m/%d/%Y') AS ResultDate , r.Comment , r.IsCalculated , r.StuRefNum AS StuRefNum_result FROM " + StudentsTableName + " s JOIN " + newstudentschedulestablename + " sg ON s.StuRefNum = sg.StuRefNum JOIN " + courseSectionTablename + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections JOIN " + courseTablename + " c ON c.CourseNum = cs.CourseNum LEFT JOIN " + newbenchmarkresultstablename + " r ON s.StuRefNum = r.StuRefNum AND r.SubjectAreaID = '" + selectedvaluesubjectarea + "' AND r.StandardID = '" + selectedvaluestandard + "' AND r.BenchmarkGroupID = '" + selectedvaluebenchmarkgroup + "' AND r.BenchmarkID = '" + selectedvaluebenchmark + "' AND r.BenchmarkInstanceID = '" + instanceid + "' AND r.Date <= '" + dateresultselectedvalue + "' WHERE c.CourseNum = " + coursenumber + " AND cs.SectionID = " + section + " AND cs.Teacher = " + newteachernumber.ToString() + " AND s.IsMember = 1 AND s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
        }
      }
    }
    else
    {
      int teacher_number = AldaTor.Gradebook.GetCurrentTeacherNum();
      // Characters 1 to 3 of the grade value, for example "G005", give the grade number.
      int grade = Convert.ToInt32(courseselectedvalue.Substring(1, 3));
      if (dateresultselectedvalue == "" | termresultselectedvalue == "")
      {
        udtcommand = "SELECT StuRefNum , CONCAT(LastName, ', ', FirstName) AS StudentName , REPLACE(LastName, '''', '') AS LastName , FirstName , MiddleName , Grade AS StudentGrade , '' AS ResultID , '' AS ResultPercent , '' AS ResultTerm , '' AS ResultDate , '' AS Comment , '' AS IsCalculated , '' AS StuRefNum_result FROM " + StudentsTableName + " WHERE (Homeroom = " + teacher_number.ToString() + " OR Homeroom2 = " + teacher_number.ToString() + ") AND Grade = " + grade.ToString() + " AND IsMember = 1 AND DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName;";
      }
      else
      {
        //for standards
        if (selectedvaluebenchmark == "STAND")
        {
          udtcommand = "SELECT DISTINCT s.StuRefNum , CONCAT(s.LastName, ', ', s.FirstName) AS StudentName , REPLACE(s.LastName, '''', '') AS LastName , s.FirstName , s.MiddleName , s.Grade AS StudentGrade , r.ResultID , FORMAT(r.ResultPercent, 1) AS ResultPercent , r.Term AS ResultTerm , DATE_FORMAT(r.Date, '%m/%d/%Y') AS ResultDate , r.Comment , r.IsCalculated , r.StuRefNum AS StuRefNum_result FROM " + StudentsTableName + " s LEFT JOIN " + szGradebookStandardResults + " r ON s.StuRefNum = r.StuRefNum AND r.SubjectAreaID = '" + selectedvaluesubjectarea + "' AND r.StandardID = '" + selectedvaluestandard + "' AND r.StandardInstanceID = '" + instanceid + "' AND r.Date <= '" + dateresultselectedvalue + "' WHERE (s.Homeroom = " + teacher_number.ToString() + " OR Homeroom2 = " + teacher_number.ToString() + ") AND s.Grade = " + grade.ToString() + " AND s.IsMember = 1 AND s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
        }
        else
        {
          udtcommand = "SELECT DISTINCT s.StuRefNum , CONCAT(s.LastName, ', ', s.FirstName) AS StudentName , REPLACE(s.LastName, '''', '') AS LastName , s.FirstName , s.MiddleName , s.Grade AS StudentGrade , r.ResultID , FORMAT(r.ResultPercent, 1) AS ResultPercent , IFNULL(r.Term, '" + termresultselectedvalue + "') AS ResultTerm , DATE_FORMAT(r.Date, '%m/%d/%Y') AS ResultDate , r.Comment , r.IsCalculated , r.StuRefNum AS StuRefNum_result FROM " + StudentsTableName + " s LEFT JOIN " + newbenchmarkresultstablename + " r ON s.StuRefNum = r.StuRefNum AND r.SubjectAreaID = '" + selectedvaluesubjectarea + "' AND r.StandardID = '" + selectedvaluestandard + "' AND r.BenchmarkGroupID = '" + selectedvaluebenchmarkgroup + "' AND r.BenchmarkID = '" + selectedvaluebenchmark + "' AND r.BenchmarkInstanceID = '" + instanceid + "' AND r.Date <= '" + dateresultselectedvalue + "' WHERE (s.Homeroom = " + teacher_number.ToString() + " OR s.Homeroom2 = " + teacher_number.ToString() + ") AND s.Grade = " + grade.ToString() + " AND s.IsMember = 1 AND s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
        }
      }
    }
    // Limits the history columns to the terms listed for the chosen term; for "Q2" those are Q1,
    // H1, H2 and H3, so Q2 itself is not shown.
    string sqlterm = "";
    // A term not listed, including an empty one, adds no filter, so results from every term up to
    // the date are shown.
    switch(termresultselectedvalue)
    {
      case "Q1":
      sqlterm = "AND r.Term IN ('H1') ";
      break;
      case "S1":
      sqlterm = "AND r.Term IN ('Q1','Q2','H1','H2','H3') ";
      break;
      case "Q2":
      sqlterm = "AND r.Term IN ('Q1','H1','H2','H3') ";
      break;
      case "T1":
      sqlterm = "AND r.Term IN ('H1','H2') ";
      break;
      case "H1":
      sqlterm = "AND r.Term IN ('H2') ";
      break;
      case "H2":
      sqlterm = "AND r.Term IN ('H1') ";
      break;
      case "Q3":
      sqlterm = "AND r.Term IN ('Q1','Q2','H1','H2','H3') ";
      break;
      case "S2":
      sqlterm = "AND r.Term IN ('Q1','Q2','Q3','Q4','H1','H2','H3','S1') ";
      break;
      case "T2":
      sqlterm = "AND r.Term IN ('H1','H2','H3','H4','T1') ";
      break;
      case "H3":
      sqlterm = "AND r.Term IN ('H1','H2','T1','Q1') ";
      break;
      case "Q4":
      sqlterm = "AND r.Term IN ('Q1','Q2','Q3','H1','H2','H3') ";
      break;
      case "H4":
      sqlterm = "AND r.Term IN ('H1','H2','H3','T1','S1','Q1') ";
      break;
      case "T3":
      sqlterm = "AND r.Term IN ('H1','H2','H3','H4','H5','H6','T1','T2') ";
      break;
      case "H5":
      sqlterm = "AND r.Term IN ('H1','H2','H3','H4','T1','T2','S1','Q1','Q2') ";
      break;
      case "H6":
      sqlterm = "AND r.Term IN ('H1','H2','H3','H4','H5','T1','T2','S1','Q1','Q2','Q3') ";
      break;
      case "YR":
      // For "YR", every term except YR itself is shown.
      sqlterm = "AND r.Term NOT IN ('YR') ";
      break;
    }
    // The history columns use the signed-in teacher's results, while the student rows for a course
    // come from the section's teacher.
    int teacher_number2 = AldaTor.Gradebook.GetCurrentTeacherNum();
    // Lists the distinct date and term pairs from both standard and benchmark results for this
    // selection, oldest first, with ties ordered by the fixed term list from H1 to YR.
    string assessmentsetscommand = "SELECT DISTINCT DATE_FORMAT(r.Date, '%m/%d/%Y') AS ResultDate , r.Term AS ResultTerm  , r.Date AS SortDate FROM " + szSbSubjectAreas + " sa JOIN " + szSbStandards + " s ON sa.ID = s.SubjectAreaID JOIN " + szSbStandardInstances + " si ON s.SubjectAreaID = si.SubjectAreaID AND s.ID = si.StandardID JOIN " + szGradebookStandardResults + " r ON r.SubjectAreaID = si.SubjectAreaID AND r.StandardID = si.StandardID AND r.StandardInstanceID = si.ID WHERE si.SubjectAreaID = '" + selectedvaluesubjectarea + "' AND si.StandardID = '" + selectedvaluestandard + "' AND si.ID = '" + instanceid + "' AND r.Date <= '" + dateresultselectedvalue + "' " + sqlterm + "AND r.TeacherNumber = " + teacher_number2.ToString() + " UNION SELECT DISTINCT DATE_FORMAT(r.Date, '%m/%d/%Y') AS ResultDate , r.Term AS ResultTerm , r.Date AS SortDate FROM " + szSbSubjectAreas + " sa JOIN " + szSbStandards + " s ON sa.ID = s.SubjectAreaID JOIN " + szSbBenchmarks + " b ON s.SubjectAreaID = b.SubjectAreaID AND s.ID = b.StandardID JOIN " + szSbBenchmarkGroups + " bg ON b.BenchmarkGroupID = bg.ID JOIN " + szSbBenchmarkInstances + " bi ON b.SubjectAreaID = bi.SubjectAreaID AND b.StandardID = bi.StandardID AND b.ID = bi.BenchmarkID AND b.BenchmarkGroupID = bi.BenchmarkGroupID JOIN " + newbenchmarkresultstablename + " r ON r.SubjectAreaID = bi.SubjectAreaID AND r.StandardID = bi.StandardID AND r.BenchmarkGroupID = bi.BenchmarkGroupID AND r.BenchmarkInstanceID = bi.ID AND r.BenchmarkID = bi.BenchmarkID WHERE bi.SubjectAreaID = '" + selectedvaluesubjectarea + "' AND bi.StandardID = '" + selectedvaluestandard + "' AND bi.BenchmarkGroupID = '" + selectedvaluebenchmarkgroup + "' AND bi.BenchmarkID = '" + selectedvaluebenchmark + "' AND bi.ID = '" + instanceid + "' AND r.Date <= '" + dateresultselectedvalue + "' " + sqlterm + "AND r.TeacherNumber = " + teacher_number2.ToString() + " ORDER BY DATE(SortDate) ASC, FIND_IN_SET(ResultTerm, 'H1,Q1,H2,T1,H3,Q2,S1,H4,Q3,T2,H5,H6,Q4,S2,T3,YR');";
    DataTable dt_results = TelmeLio.DataAccess.RunSqlQuerywithDataTable(udtcommand);
    DataTable dt_assessmentsets = new DataTable();
    // With no date chosen, the set table stays empty and the grid has only the three student
    // columns.
    if (dateresultselectedvalue != "")
    {
      dt_assessmentsets = TelmeLio.DataAccess.RunSqlQuerywithDataTable(assessmentsetscommand);
    }
    // The first three columns are StuRefNum, StudentName and StudentGrade; each history column is
    // added after them, in the order of the sets.
    DataTable dtable = new DataTable();
    DataColumn dcolstu1 = new DataColumn();
    dcolstu1 = new DataColumn();
    dcolstu1.DataType = System.Type.GetType("System.Int64");
    dcolstu1.ColumnName = "StuRefNum";
    dtable.Columns.Add(dcolstu1);
    DataColumn tbc_studentname = new DataColumn();
    tbc_studentname = new DataColumn();
    tbc_studentname.DataType = System.Type.GetType("System.String");
    tbc_studentname.ColumnName = "StudentName";
    dtable.Columns.Add(tbc_studentname);
    DataColumn tbc_studentgrade = new DataColumn();
    tbc_studentgrade = new DataColumn();
    tbc_studentgrade.DataType = System.Type.GetType("System.String");
    tbc_studentgrade.ColumnName = "StudentGrade";
    dtable.Columns.Add(tbc_studentgrade);
    for (int i = 0; i < dt_assessmentsets.Rows.Count; i++)
    {
      string dateformatted = Convert.ToString(dt_assessmentsets.Rows[i]["ResultDate"]);
      int monthnumberformatted = Convert.ToDateTime(dateformatted).Month;
      int daynumberformatted = Convert.ToDateTime(dateformatted).Day;
      // Headers use month/day without leading zeros, after the term: a result dated March 5 in Q3
      // becomes "Q3 3/5".
      string displayresultdate = monthnumberformatted.ToString() + "/" + daynumberformatted.ToString();
      string resultfinalcolumnheadertext = dt_assessmentsets.Rows[i]["ResultTerm"].ToString() + " " + displayresultdate;
      dcolstu1 = new DataColumn();
      dcolstu1.DataType = System.Type.GetType("System.String");
      dcolstu1.ColumnName = resultfinalcolumnheadertext;
      dtable.Columns.Add(dcolstu1);
    }
    // Removes the duplicates caused by the Date <= join, which can give several result rows per
    // student.
    DataTable dt_studentdistinct = GalmeNia.Common_thread_safe.SelectDistinct(dt_results, new string[]{"StuRefNum", "StudentName", "LastName", "FirstName", "MiddleName", "StudentGrade"});
    DataView dv = new DataView(dt_studentdistinct);
    // Sorts by the apostrophe-stripped last name, then first and middle name, matching the order
    // used in gv_main.
    dv.Sort = "LastName, FirstName, MiddleName";
    dt_studentdistinct = dv.ToTable();
    for (int i = 0; i < dt_studentdistinct.Rows.Count; i++)
    {
      long tempstudentsturefnum = Convert.ToInt64(dt_studentdistinct.Rows[i]["StuRefNum"]);
      string tempstudentgrade = dt_studentdistinct.Rows[i]["StudentGrade"].ToString();
      string tempstudentname = dt_studentdistinct.Rows[i]["StudentName"].ToString();
      DataRow drww = dtable.NewRow();
      drww["StuRefNum"] = tempstudentsturefnum;
      drww["StudentGrade"] = tempstudentgrade;
      drww["StudentName"] = tempstudentname;
      dtable.Rows.Add(drww);
    }

    for (int i = 0; i < dtable.Rows.Count; i++)
    {
      long tempstudentsturefnum = Convert.ToInt64(dtable.Rows[i]["StuRefNum"]);
      for (int j = 0; j < dt_assessmentsets.Rows.Count; j++)
      {
        string tempassessmentsetresultdateformatted = Convert.ToString(dt_assessmentsets.Rows[j]["ResultDate"]);
        string tempassessmentsettermsetresult = Convert.ToString(dt_assessmentsets.Rows[j]["ResultTerm"]);
        // Matches each student with each set by the formatted date and the term; when several rows
        // match, the last one's result ID stays in the cell.
        DataRow[] dr4 = dt_results.Select("StuRefNum = " + tempstudentsturefnum.ToString() + " AND ResultDate = '" + tempassessmentsetresultdateformatted + "' AND ResultTerm = '" + tempassessmentsettermsetresult + "' ");
        foreach (DataRow drinloop in dr4)
        {
          string tempassessmentresult = Convert.ToString(drinloop["ResultID"]);
          // Set j lands in column j + 3 because the three student columns come first.
          dtable.Rows[i][j + 3] = tempassessmentresult;
        }
      }
    }
    gv_history.DataSource = dtable;
    gv_history.DataBind();
    update_panel_main.Update();
  }
  
  /// <summary>
  /// Sends the teacher's standard and benchmark results to the office when
  /// DisplayTeacherToOfficeLink allows it, refreshes the link text and shows an alert either way.
  /// </summary>
  protected void lb_teacher_to_office_OnClick(object sender, EventArgs e)
  {
    int teachernumber = AldaTor.Gradebook.GetCurrentTeacherNum();
    string teachername = Convert.ToString(Session["TeacherName"]);
    // The check is made again at click time, so a link left on the page still does nothing once
    // the setting is off.
    if (DorneNia.Grades.DisplayTeacherToOfficeLink("GradesSB"))
    {
      AldaTor.Gradebook.SendGradebookStandardResultsToOffice(teachernumber, teachername);
      AldaTor.Gradebook.SendGradebookBenchmarkResultsToOffice(teachernumber, teachername);
      string strgraded = AldaTor.Gradebook.GetGradeAcceptanceGrades();
      this.lb_teacher_to_office.Text = "Send Grades: " + strgraded + " <br> for All Courses to Office.";
      ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "GradesSentScript", "<script language='javascript'>alert('Grades have been imported to office.'); </script>", false);
    }
    else
    {
      // When sending is not active the user is told so and the link's placeholder is hidden.
      ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "GradeAcceptanceScript", "<script language='javascript'>alert('Grade Acceptance is not active.'); </script>", false);
      update_panel_main.Update();
      ph_teacher_to_office.Visible = false;
    }
    update_panel_links.Update();
  }
  /// <summary>
  /// Returns true for five score codes; the benchmark calculation leaves scores for which this is
  /// true out of both points earned and total weight.
  /// </summary>
  protected bool IsAObveDexSpecialScore(string score)
  {
    switch(score)
    {
      case "99991":
      return true;
      case "99990":
      return true;
      case "99989":
      return true;
      case "99988":
      return true;
      case "99987":
      return true;
      default:
      return false;
    }
  }
}
