/*
 * Builds a report page that shows one course section's competency assessment results as a grid.
 * Each row is a student, each benchmark-assessment pair gets a value column followed by a hidden
 * color column, and Mean, Median and Mode close each row. On first load, Page_Load fills the
 * course menu, splits the selected value into course, section and grade term, stores them in
 * hidden fields, and loads the subject area, standard and benchmark group menus from those fields.
 * GenerateMainDataTable reads the hidden fields, menus and dates, runs three queries and pivots
 * the detail rows into the grid table. Search binds that table to the GridView, whose row handler
 * colors cells and fills the statistics. Export rebuilds the table, computes the same statistics,
 * drops hidden columns, adds two title rows and passes everything through Session to a shared text
 * export.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Web;
using System.Linq;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using System.Web.UI.HtmlControls;
using AjaxControlToolkit;
using PrireTia;
using GalmeNia;
using BririVio;
using TelmeLio;
using AldaTor;
using MySql.Data.MySqlClient;
using System.Drawing;

public partial class assessment_scores_grid : System.Web.UI.Page
{
  #region Page_Load Event Handler

  /// <summary>
  /// Setup runs only on the first request; postbacks keep control state and hidden field values and
  /// rely on the event handlers below.
  /// </summary>
  protected void Page_Load(object sender, EventArgs e)
  {
    // Registered for a full postback so the file written by the export handler is sent as a real
    // response rather than inside a partial page update.
    ScriptManager.GetCurrent(Page).RegisterPostBackControl(btn_export);

    if (!IsPostBack)
    {
      // ---------------------------------------
      // --- Substitutes without gradebook access are redirected

      if ((Convert.ToInt32(Session["SubstituteNumber"]) > 0) && (!Convert.ToBoolean(Session["IsSubstituteGradebookAccess"])))
      {
        // Response.Redirect with one argument ends the current response, so none of the setup
        // below runs for these users.
        HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
      }

      // ---------------------------------------

      lbl_instructions.Text = "This report prints student scores in a gradebook page format:  formative across the top, students down the left.  (Only assessments on or before the date entered in the box are printed.)";

      // The term description shown in the page header comes from a session value read through the
      // Gradebook helper.
      string default_term_code = Convert.ToString(Gradebook.GetSessionObj("DefaultTermCodeDesc"));
      lbl_default_term.Text = default_term_code;
      // The default end date is today as month/day/year without zero padding;
      // GenerateMainDataTable reformats it for MySQL before querying.
      txt_to_date.Text = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();

      // The header and footer stay hidden until a search returns at least one student row.
      ph_header.Visible = false;
      ph_footer.Visible = false;

      // Both buttons start disabled and are re-enabled by LoadStandards only when the selected
      // section has at least one standard.
      btn_export.Enabled = false;
      btn_search.Enabled = false;

      // Must run before the count check below, which decides whether the rest of the setup can
      // index the course menu.
      LoadTeacherCourseSections();

      // --- If the teacher isn't teaching any courses in gradebook --> midigate index change errors
      if (ddl_courses.Items.Count < 1)
      {
        // With no courses, the parsing below would have no selected value to split, so the page
        // shows the "no courses" panel and stops. In that case pSchoolYearAsOfFall is never set
        // and stays 0.
        pnl_courses_loaded_NOT.Visible = true;
        pnl_courses_loaded.Visible = false;
        return;
      }

      // ---------------------------------------

      pSchoolYearAsOfFall = 2000 + Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall;

      // CourseNumberSection is written by ddl_courses_SelectedIndexChanged, so the page reopens on
      // the course chosen last; an empty value falls back to the first menu entry.
      string selected_course_section = Session["CourseNumberSection"].ToString();
      if (selected_course_section != "")
      {
        ddl_courses.SelectedValue = selected_course_section;
      }
      else
      {
        ddl_courses.SelectedIndex = 0;
      }

      // Menu values have the shape course number, "X", section ID, "Y", grade term code. For
      // "1234X5Y2", pos1 is 4 and pos3 is 6, which gives course "1234", section Substring(5,1) =
      // "5" and term Substring(7,1) = "2".
      string course_number_section = ddl_courses.SelectedValue;
      int pos1 = course_number_section.IndexOf("X");
      int pos2 = pos1 + 1;
      int pos3 = course_number_section.IndexOf("Y");
      int pos4 = pos3 + 1;
      int pos5 = course_number_section.Length;
      var pCourseNumber = course_number_section.Substring(0, pos1);
      var pSectionID = course_number_section.Substring(pos2, (pos3 - pos2));
      var pGradeTermCode = course_number_section.Substring(pos4, (pos5 - pos4));

      // The section's teacher number is later used to restrict benchmark results by TeacherNumber
      // and to look up the teacher name for the header.
      int CourseSectionTeacherNumber = Gradebook.GetCourseSectionTeacherNumber(Convert.ToInt32(pCourseNumber), Convert.ToInt32(pSectionID));

      // The hidden fields carry the parsed parts across postbacks; the loaders and
      // GenerateMainDataTable read them instead of parsing the menu value again.
      hdn_course_number.Value = pCourseNumber;
      hdn_course_section_id.Value = pSectionID;
      hdn_grade_term_code.Value = pGradeTermCode;
      hdn_course_section_teacher_number.Value = CourseSectionTeacherNumber.ToString();

      // These loaders branch on pSchoolYearAsOfFall and read the hidden fields, so they must run
      // after both have been set above.
      LoadSubjectAreas();
      LoadStandards();
      LoadBenchmarkGroups();

      pnl_courses_loaded_NOT.Visible = false;
      pnl_courses_loaded.Visible = true;
    }
  }

  #endregion

  #region Control Property

  /// <summary>
  /// Kept in ViewState so it survives postbacks. It returns 0 when never set, and any value below
  /// 2019 makes every query use the form that ignores GradeTermCode.
  /// </summary>
  public int pSchoolYearAsOfFall
  {
    get
    {
      if (ViewState["pSchoolYearAsOfFall"] == null)
      {
        return (0);
      }
      else
      {
        return ((int)ViewState["pSchoolYearAsOfFall"]);
      }
    }
    set { ViewState["pSchoolYearAsOfFall"] = value; }
  }

  #endregion

  #region Form Events

  /// <summary>
  /// Fetches the current teacher's sections, with inactive sections included, and removes rows
  /// owned by a different teacher whose Teacher2GradebookAccess is 1. The remaining rows are bound
  /// to the course menu.
  /// </summary>
  protected void LoadTeacherCourseSections()
  {
    var TeacherNumber = Gradebook.GetCurrentTeacherNum();
    bool IsIncludeExamsInCourseMenus = Convert.ToBoolean(Gradebook.GetSessionObj("IsIncludeExamsInCourseMenus"));
    bool IsIncludingInactiveSectionsMenu = true;
    int DefaultTermCode = Convert.ToInt32(Gradebook.GetSessionObj("DefaultTermCode"));

    DataTable dt = Gradebook.LoadTeacherCourseSectionsAndSecondarySections(TeacherNumber, IsIncludingInactiveSectionsMenu, DefaultTermCode, IsIncludeExamsInCourseMenus, 0);
    // Committing first puts every row in the Unchanged state, so Delete below only marks a row as
    // deleted instead of removing it. Rows.Count therefore stays fixed while the index loop runs.
    dt.AcceptChanges();

    for (int i = 0; i < (dt.Rows.Count); i++)
    {
      int CourseSectionTeacherNumber = Convert.ToInt32(dt.Rows[i]["TeacherNumber"]);
      int Teacher2GradebookAccess = Convert.ToInt32(dt.Rows[i]["Teacher2GradebookAccess"]);

      if ((TeacherNumber != CourseSectionTeacherNumber) && (Teacher2GradebookAccess == 1))
      {
        dt.Rows[i].Delete();
      }
    }
    // The second commit actually removes the rows marked for deletion, so they never reach the
    // menu.
    dt.AcceptChanges();

    ddl_courses.DataSource = dt;
    // The value is the X/Y-encoded key split by Page_Load and ddl_courses_SelectedIndexChanged;
    // the text is later split by GenerateMainDataTable into the course name and period.
    ddl_courses.DataValueField = "CourseNumberSection";
    ddl_courses.DataTextField = "CourseSectionName";
    ddl_courses.DataBind();
  }

  /// <summary>
  /// On a course change, the choice is stored in Session, the key is split again into the hidden
  /// fields, the standards menu is reloaded, and the grid is cleared.
  /// </summary>
  protected void ddl_courses_SelectedIndexChanged(object sender, EventArgs e)
  {
    string course_number_section = ddl_courses.SelectedValue;
    // Stored so Page_Load reselects this course the next time the page opens.
    Session["CourseNumberSection"] = course_number_section;

    string SecondaryCourseNumberSection = ddl_courses.SelectedValue;
    int pos1 = SecondaryCourseNumberSection.IndexOf("X");
    int pos2 = pos1 + 1;
    int pos3 = SecondaryCourseNumberSection.IndexOf("Y");
    int pos4 = pos3 + 1;
    int pos5 = SecondaryCourseNumberSection.Length;
    var pCourseNumber = SecondaryCourseNumberSection.Substring(0, pos1);
    var pSectionID = SecondaryCourseNumberSection.Substring(pos2, (pos3 - pos2));
    var pGradeTermCode = SecondaryCourseNumberSection.Substring(pos4, (pos5 - pos4));

    int CourseSectionTeacherNumber = Gradebook.GetCourseSectionTeacherNumber(Convert.ToInt32(pCourseNumber), Convert.ToInt32(pSectionID));

    hdn_course_number.Value = pCourseNumber;
    hdn_course_section_id.Value = pSectionID;
    hdn_grade_term_code.Value = pGradeTermCode;
    hdn_course_section_teacher_number.Value = CourseSectionTeacherNumber.ToString();

    LoadStandards();

    ph_header.Visible = false;
    ph_footer.Visible = false;

    // Binding an empty table removes the previous course's results so they are not shown under the
    // new selection.
    DataTable EmptyDataTable = new DataTable();
    gv_main.DataSource = EmptyDataTable;
    gv_main.DataBind();
    // Sends the cleared grid and the hidden header and footer back in the partial postback.
    update_panel_main.Update();
  }

  /// <summary>
  /// Builds the grid table and binds it. Coloring and the Mean/Median/Mode values are filled in per
  /// row by gv_main_OnRowDataBound during DataBind.
  /// </summary>
  protected void btn_search_Click(object sender, EventArgs e)
  {
    string grade_term_code_desc = "";
    string course_name = "";
    string period_number = "";
    DataTable dt = GenerateMainDataTable(out grade_term_code_desc, out course_name, out period_number);

    gv_main.DataSource = dt;
    gv_main.DataBind();

    // Header, footer and export are turned on only when at least one student row exists; an empty
    // result leaves them as they were.
    if (dt.Rows.Count > 0)
    {
      btn_export.Enabled = true;
      ph_header.Visible = true;
      ph_footer.Visible = true;
    }

    int ColumnCount = gv_main.Columns.Count;
    for (int i = 0; i < ColumnCount; i++)
    {
      string HeaderText = gv_main.Columns[i].HeaderText;
      if ((HeaderText == "StuRefNum") || (HeaderText.Contains("ResultColor")))
      {
        gv_main.Columns[i].Visible = false;
      }
    }

    update_panel_main.Update();
  }

  /// <summary>
  /// Rebuilds the table from the database instead of reading the grid, then computes the statistics
  /// with the same rules as gv_main_OnRowDataBound.
  /// </summary>
  protected void btn_export_Click(object sender, EventArgs e)
  {
    string TeacherName = Convert.ToString(Gradebook.GetSessionObj("TeacherName"));

    string grade_term_code_desc = "";
    string course_name = "";
    string period_number = "";
    DataTable dt = GenerateMainDataTable(out grade_term_code_desc, out course_name, out period_number);

    // Columns are visited in ordinal order, and Mean, Median and Mode follow every score column,
    // so the totals are complete when those columns are reached. For example, scores 3, 0, 2, 3
    // skip the 0 and give a mean of 2.67, a median of 3 and a mode of 3.
    foreach (DataRow dr in dt.Rows)
    {
      double total_scores = 0;
      int score_count = 0;
      List<double> list_result_scores = new List<double>();

      foreach (DataColumn dc in dt.Columns)
      {
        string ColumnName = dc.ColumnName;
        int ColumnNumber = dc.Ordinal;

        // Score columns are recognized by the text "Assessment" in their name; their paired color
        // columns are excluded.
        if ((ColumnName.Contains("Assessment")) && (!ColumnName.Contains("ResultColor")))
        {
          double ResultValue = Convert.ToDouble(dr[ColumnNumber]);
          // Only positive values count as scores, so 0, which the queries use when a result is
          // missing, is left out of every statistic.
          if (ResultValue > 0)
          {
            list_result_scores.Add(ResultValue);
            total_scores += ResultValue;
            score_count += 1;
          }
        }

        // Statistics are written only when a student has at least one positive score; otherwise
        // the 0 placed by GenerateMainDataTable remains.
        if ((ColumnName == "Mean") && (score_count > 0))
        {
          dr[ColumnNumber] = ((double)(total_scores / score_count)).ToString("N2");
        }

        if ((ColumnName == "Median") && (score_count > 0))
        {
          double result_number = GetMedian(list_result_scores);
          dr[ColumnNumber] = (result_number.ToString("N2"));
        }

        if ((ColumnName == "Mode") && (score_count > 0))
        {
          double result_number = GetMode(list_result_scores);
          dr[ColumnNumber] = (result_number.ToString("N2"));
        }
      }
    }

    // StuRefNum is an internal key used only for lookups and is not exported.
    dt.Columns.Remove("StuRefNum");

    // The count is reduced after each removal so the bound tracks the shrinking collection. After
    // RemoveAt, the loop skips the column that shifted into position i. That is harmless because
    // each color column is followed by a value column, never by another color column.
    int dt_column_count = dt.Columns.Count;
    for (int i = 0; i < dt_column_count; i++)
    {
      if ((dt.Columns[i].ColumnName.Contains("ResultColor")))
      {
        dt.Columns.RemoveAt(i);
        dt_column_count -= 1;
      }
    }

    // Title rows are inserted above the data, with their text in the first column only.
    DataRow drHeader = dt.NewRow();
    string header_text = "Assessment Scores Grid for " + grade_term_code_desc;
    drHeader[0] = header_text;
    dt.Rows.InsertAt(drHeader, 0);

    DataRow drHeader2 = dt.NewRow();
    drHeader2[0] = "Subject: " + course_name + ", Period: " + period_number + ", Teacher: " + TeacherName + ", Term: " + grade_term_code_desc;
    dt.Rows.InsertAt(drHeader2, 1);

    // Export settings reach Common.ExportFile_To_Text through Session; the header row count
    // matches the two title rows inserted above.
    Session["ExportFileName"] = "Assessment_Scores_Grid.csv";
    Session["ExportFileDelimiter"] = ",";
    Session["ExportFileDataTable"] = dt;
    Session["ExportFileHeaderRowCount"] = "2";
    Common.ExportFile_To_Text();
  }

  /// <summary>
  /// Returns the grid table and, through the out parameters, the term description, course name and
  /// period. It also sets the school, date range, title, subject, teacher, period and term labels
  /// as side effects.
  /// </summary>
  protected DataTable GenerateMainDataTable(out string grade_term_code_desc, out string course_name, out string period_number)
  {
    string Students_CurrYear_Table = SqlTableDefinitions.GetAYearTablename("Students");
    string Gradebook_Grades_YrBldg = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
    string Competency_Assessments_YrBldg = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_assessments");
    string Competency_BenchmarkResults_YrBldg = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_benchmarkresults");
    string Competency_Benchmarks_YrBldg = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_benchmarks");
    string Competency_ResultDefs_YrBldg = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_resultdefs");
    string Static_GradebookGradeTerms = "static_gradebook_gradeterms";
    lbl_school.Text = Lic_Specs.CurrentBuildingSpecs().lic_Name;

    string from_date = txt_from_date.Text;
    string to_date = txt_to_date.Text;
    // An empty start date is shown as "Open" in the date range label.
    if (from_date == "")
    {
      lbl_date_range.Text = "Open" + " - " + to_date;
    }
    else
    {
      lbl_date_range.Text = from_date + " - " + to_date;
    }
    if (from_date != "")
    {
      // Dates are converted to MySQL format and escaped, because they are placed inside quoted
      // literals in the queries below.
      from_date = SqlText(Common_thread_safe.ReformatDateForMySQL(from_date));
    }
    to_date = SqlText(Common_thread_safe.ReformatDateForMySQL(to_date));

    int pCourseNumber = Convert.ToInt32(hdn_course_number.Value);
    int pSectionID = Convert.ToInt32(hdn_course_section_id.Value);
    int pGradeTermCode = Convert.ToInt32(hdn_grade_term_code.Value);
    int CourseSectionTeacherNumber = Convert.ToInt32(hdn_course_section_teacher_number.Value);
    string CourseSectionTeacherName = Gradebook.GetCourseSectionTeacherName(CourseSectionTeacherNumber);
    // The menu text is split around " - Per ". For "Algebra - Per 03", pos1 is 7, so the period is
    // Substring(14, 2) = "03" and the course name is "Algebra".
    string pCourseNumberSection = ddl_courses.SelectedItem.Text;
    // Menu values are escaped because they go inside single-quoted SQL literals.
    var pSubjectAreaID = SqlText(ddl_subject_area.SelectedValue);
    var pBenchmarkGroupID = SqlText(ddl_benchmark_group.SelectedValue);
    var pStandardID = SqlText(ddl_standard.SelectedValue);

    int pos1 = pCourseNumberSection.IndexOf(" - Per ");
    period_number = pCourseNumberSection.Substring(pos1 + 7, 2);
    course_name = pCourseNumberSection.Substring(0, pos1);
    int pos2 = pCourseNumberSection.LastIndexOf("-");
    pCourseNumberSection = pCourseNumberSection.Substring(pos2 + 1);

    lbl_subject_data.Text = course_name;
    lbl_teacher_name_data.Text = CourseSectionTeacherName;
    lbl_period_data.Text = period_number;

    // Rows are sorted either by class sort order and name or by student ID, matching the identity
    // column the grid shows. Apostrophes are removed from last names only for sorting, so a last
    // name containing one sorts as if it had none.
    string sort_student_by = "";
    if (rbl_student.Items[0].Selected)
    {
      sort_student_by = "ORDER BY g.ClassSortOrder, REPLACE(st.LastName, '''', ''), st.FirstName, st.MiddleName;";
    }
    else
    {
      sort_student_by = "ORDER BY st.StudentID;";
    }

    string SQL_GradeTermCodeDesc = "";
    string SQL_Details = "";
    string SQL_Assessments = "";

    // For school years 2019 and later, each query also matches GradeTermCode and reads the numeric
    // result value and term description. Earlier years return an empty description and an empty
    // ResultValue.
    if (pSchoolYearAsOfFall >= 2019)
    {
      // Returns one row per student with a benchmark result in this section for the chosen subject
      // area, standard, benchmark group, term and teacher. Its order becomes the grid's row order.
      SQL_GradeTermCodeDesc = "SELECT DISTINCT st.StuRefNum , st.StudentID , x.GradeTermCodeDescription " +
                              "FROM " + Students_CurrYear_Table + " st " +
                              "JOIN " + Gradebook_Grades_YrBldg + " g ON st.StuRefNum = g.StuRefNum " +
                              "JOIN " + Competency_BenchmarkResults_YrBldg + " br ON g.CourseNumber = br.CourseNumber AND g.SectionID = br.SectionID AND g.StuRefNum = br.StuRefNum " +
                                                                                "AND br.SubjectAreaID = '" + pSubjectAreaID + "' AND br.StandardID = '" + pStandardID + "' " +
                                                                                "AND br.BenchmarkGroupID = '" + pBenchmarkGroupID + "' AND br.GradeTermCode = " + pGradeTermCode.ToString() + " AND br.TeacherNumber = " + CourseSectionTeacherNumber.ToString() + " " +
                              "JOIN " + Static_GradebookGradeTerms + " x ON br.GradeTermCode = x.GradeTermCode " +
                              "WHERE g.CourseNumber = " + pCourseNumber.ToString() + " AND g.SectionID = " + pSectionID.ToString() + " " + sort_student_by;

      // Returns one row per student result, ordered by student, standard, benchmark and
      // assessment. The left join to result definitions turns a missing result into value 0 and
      // color 0, and students no longer in the class get a leading "*" on their name.
      SQL_Details = "SELECT DISTINCT st.StuRefNum , (CASE WHEN g.IsStudentStillInClass = 0 THEN CONCAT('*', st.LastName, ', ', st.FirstName) ELSE CONCAT(st.LastName, ', ', st.FirstName) END) AS StudentName , st.StudentID , b.StandardID , b.ID AS BenchmarkID , b.Name AS BenchmarkName , br.AssessmentID , a.Name AS AssessmentName , IFNULL(br.ResultID, 0) AS ResultID , IFNULL(r.ResultColor, 0) AS ResultColor , IFNULL(r.Value, 0) AS ResultValue " +
                         "FROM " + Students_CurrYear_Table + " st " +
                         "JOIN " + Gradebook_Grades_YrBldg + " g ON st.StuRefNum = g.StuRefNum " +
                         "JOIN " + Competency_BenchmarkResults_YrBldg + " br ON g.CourseNumber = br.CourseNumber AND g.SectionID = br.SectionID AND g.StuRefNum = br.StuRefNum " +
                         "JOIN " + Competency_Benchmarks_YrBldg + " b ON br.CourseNumber = b.CourseNumber AND br.SectionID = b.SectionID AND br.GradeTermCode = b.GradeTermCode AND br.StandardID = b.StandardID AND br.BenchmarkID = b.ID " +
                         "JOIN " + Competency_Assessments_YrBldg + " a ON br.CourseNumber = a.CourseNumber AND br.SectionID = a.SectionID AND br.GradeTermCode = a.GradeTermCode AND br.StandardID = a.StandardID AND br.BenchmarkID = a.BenchmarkID AND br.AssessmentID = a.AssessmentID " +
                         "LEFT JOIN " + Competency_ResultDefs_YrBldg + " r ON br.CourseNumber = r.CourseNumber AND br.SectionID = r.SectionID AND br.GradeTermCode = r.GradeTermCode AND br.ResultID = r.ID " +
                         "WHERE g.CourseNumber = " + pCourseNumber.ToString() + " AND g.SectionID = " + pSectionID.ToString() + " AND b.SubjectAreaID = '" + pSubjectAreaID + "' AND b.StandardID = '" + pStandardID + "' " +
                         "AND b.BenchmarkGroupID = '" + pBenchmarkGroupID + "' AND b.GradeTermCode = " + pGradeTermCode.ToString() + " AND (a.AssessmentDate BETWEEN '" + from_date + "' AND '" + to_date + "' OR a.AssessmentDate IS NULL) " +
                         "ORDER BY st.StuRefNum, b.StandardID, b.ID, br.AssessmentID;";

      // Returns the distinct benchmark-assessment pairs in the date range, ordered by benchmark ID
      // and then assessment ID; this order becomes the grid's column order.
      SQL_Assessments = "SELECT DISTINCT a.BenchmarkID , b.Name AS BenchmarkName , a.AssessmentID , a.Name AS AssessmentName , a.AssessmentDesc , a.AssessmentDate " +
                        "FROM " + Competency_BenchmarkResults_YrBldg + " br " + 
                        "JOIN " + Competency_Assessments_YrBldg + " a ON br.CourseNumber = a.CourseNumber AND br.SectionID = a.SectionID AND br.GradeTermCode = a.GradeTermCode AND br.StandardID = a.StandardID AND br.BenchmarkID = a.BenchmarkID AND br.AssessmentID = a.AssessmentID " +
                        "JOIN " + Competency_Benchmarks_YrBldg + " b ON br.CourseNumber = b.CourseNumber AND br.SectionID = b.SectionID AND br.GradeTermCode = b.GradeTermCode AND br.StandardID = b.StandardID AND br.BenchmarkID = b.ID " +
                        "WHERE a.CourseNumber = " + pCourseNumber.ToString() + " AND a.SectionID = " + pSectionID.ToString() + " AND a.SubjectAreaID = '" + pSubjectAreaID + "' AND a.StandardID = '" + pStandardID + "' " +
                        "AND a.BenchmarkGroupID = '" + pBenchmarkGroupID + "' AND a.GradeTermCode = " + pGradeTermCode.ToString() + " AND (a.AssessmentDate BETWEEN '" + from_date + "' AND '" + to_date + "' OR a.AssessmentDate IS NULL) " +
                        "ORDER BY b.ID, a.AssessmentID;";
    }
    else
    {
      // Same purpose as the 2019+ query above, but with no grade term filter and an empty term
      // description.
      SQL_GradeTermCodeDesc = "SELECT DISTINCT st.StuRefNum , st.StudentID , '' AS GradeTermCodeDescription " +
                              "FROM " + Students_CurrYear_Table + " st " +
                              "JOIN " + Gradebook_Grades_YrBldg + " g ON st.StuRefNum = g.StuRefNum " +
                              "JOIN " + Competency_BenchmarkResults_YrBldg + " br ON g.CourseNumber = br.CourseNumber AND g.SectionID = br.SectionID AND g.StuRefNum = br.StuRefNum " +
                                                                                "AND br.SubjectAreaID = '" + pSubjectAreaID + "' AND br.StandardID = '" + pStandardID + "' " +
                                                                                "AND br.BenchmarkGroupID = '" + pBenchmarkGroupID + "' AND br.TeacherNumber = " + CourseSectionTeacherNumber.ToString() + " " +
                              "WHERE g.CourseNumber = " + pCourseNumber.ToString() + " AND g.SectionID = " + pSectionID.ToString() + " " + sort_student_by;

      // Same shape as the 2019+ details query, but joins ignore GradeTermCode and ResultValue is
      // always an empty string.
      SQL_Details = "SELECT DISTINCT st.StuRefNum , (CASE WHEN g.IsStudentStillInClass = 0 THEN CONCAT('*', st.LastName, ', ', st.FirstName) ELSE CONCAT(st.LastName, ', ', st.FirstName) END) AS StudentName , st.StudentID , b.StandardID , b.ID AS BenchmarkID , b.Name AS BenchmarkName , br.AssessmentID , a.Name AS AssessmentName , IFNULL(br.ResultID, 0) AS ResultID , IFNULL(r.ResultColor, 0) AS ResultColor , '' AS ResultValue " +
                         "FROM " + Students_CurrYear_Table + " st " +
                         "JOIN " + Gradebook_Grades_YrBldg + " g ON st.StuRefNum = g.StuRefNum " +
                         "JOIN " + Competency_BenchmarkResults_YrBldg + " br ON g.CourseNumber = br.CourseNumber AND g.SectionID = br.SectionID AND g.StuRefNum = br.StuRefNum " +
                         "JOIN " + Competency_Benchmarks_YrBldg + " b ON br.CourseNumber = b.CourseNumber AND br.SectionID = b.SectionID AND br.StandardID = b.StandardID AND br.BenchmarkID = b.ID " +
                         "JOIN " + Competency_Assessments_YrBldg + " a ON br.CourseNumber = a.CourseNumber AND br.SectionID = a.SectionID AND br.StandardID = a.StandardID AND br.BenchmarkID = a.BenchmarkID AND br.AssessmentID = a.AssessmentID " +
                         "LEFT JOIN " + Competency_ResultDefs_YrBldg + " r ON br.CourseNumber = r.CourseNumber AND br.SectionID = r.SectionID AND br.ResultID = r.ID " +
                         "WHERE g.CourseNumber = " + pCourseNumber.ToString() + " AND g.SectionID = " + pSectionID.ToString() + " AND b.SubjectAreaID = '" + pSubjectAreaID + "' AND b.StandardID = '" + pStandardID + "' " +
                         "AND b.BenchmarkGroupID = '" + pBenchmarkGroupID + "' AND (a.AssessmentDate BETWEEN '" + from_date + "' AND '" + to_date + "' OR a.AssessmentDate IS NULL) " +
                         "ORDER BY st.StuRefNum, b.StandardID, b.ID, br.AssessmentID;";

      SQL_Assessments = "SELECT DISTINCT a.BenchmarkID , b.Name AS BenchmarkName , a.AssessmentID , a.Name AS AssessmentName , a.AssessmentDesc , a.AssessmentDate " +
                        "FROM " + Competency_BenchmarkResults_YrBldg + " br " +
                        "JOIN " + Competency_Assessments_YrBldg + " a ON br.CourseNumber = a.CourseNumber AND br.SectionID = a.SectionID AND br.StandardID = a.StandardID AND br.BenchmarkID = a.BenchmarkID AND br.AssessmentID = a.AssessmentID " +
                        "JOIN " + Competency_Benchmarks_YrBldg + " b ON br.CourseNumber = b.CourseNumber AND br.SectionID = b.SectionID AND br.StandardID = b.StandardID AND br.BenchmarkID = b.ID " +
                        "WHERE a.CourseNumber = " + pCourseNumber.ToString() + " AND a.SectionID = " + pSectionID.ToString() + " AND a.SubjectAreaID = '" + pSubjectAreaID + "' AND a.StandardID = '" + pStandardID + "' " +
                        "AND a.BenchmarkGroupID = '" + pBenchmarkGroupID + "' AND (a.AssessmentDate BETWEEN '" + from_date + "' AND '" + to_date + "' OR a.AssessmentDate IS NULL) " +
                        "ORDER BY b.ID, a.AssessmentID;";
    }

    // All three queries run on every search and export; the table below is built only from their
    // results.
    DataTable studentList = DataAccess.RunSqlQuerywithDataTable(SQL_GradeTermCodeDesc);
    DataTable details = DataAccess.RunSqlQuerywithDataTable(SQL_Details);
    DataTable assessments = DataAccess.RunSqlQuerywithDataTable(SQL_Assessments);

    grade_term_code_desc = "";
    if (studentList.Rows.Count > 0)
    {
      // All rows share one grade term, since the 2019+ query filters on it, so the first row's
      // description stands for the whole report.
      grade_term_code_desc = Convert.ToString(studentList.Rows[0]["GradeTermCodeDescription"]);
    }
    lbl_title.Text = "Assessment Scores Grid for " + grade_term_code_desc;
    lbl_term_data.Text = grade_term_code_desc;

    DataTable dt = new DataTable();
    DataColumn dtColumn;

    // Table layout by ordinal: 0 is StuRefNum, 1 is the student name or ID, then value/color pairs
    // starting at 2, then Mean, Median and Mode.
    dtColumn = new DataColumn();
    dtColumn.DataType = Type.GetType("System.Int64");
    dtColumn.ColumnName = "StuRefNum";
    dt.Columns.Add(dtColumn);

    if (rbl_student.Items[0].Selected)
    {
      dtColumn = new DataColumn();
      dtColumn.DataType = Type.GetType("System.String");
      dtColumn.ColumnName = "StudentName";
      dt.Columns.Add(dtColumn);
    }
    else
    {
      dtColumn = new DataColumn();
      dtColumn.DataType = Type.GetType("System.String");
      dtColumn.ColumnName = "StudentID";
      dt.Columns.Add(dtColumn);
    }

    for (int i = 0; i < (assessments.Rows.Count); i++)
    {
      // Each value column is named BenchmarkName-AssessmentName, taken from the assessments query
      // in its sorted order.
      var columnName = assessments.Rows[i]["BenchmarkName"].ToString() + "-" + assessments.Rows[i]["AssessmentName"].ToString();

      dtColumn = new DataColumn();
      dtColumn.DataType = Type.GetType("System.String");
      dtColumn.ColumnName = columnName;
      dt.Columns.Add(dtColumn);

      dtColumn = new DataColumn();
      dtColumn.DataType = Type.GetType("System.String");
      // The color column sits directly after its value column. gv_main_OnRowDataBound reads the
      // color from cell ColumnNumber + 1, and the export's removal loop depends on this
      // alternation.
      dtColumn.ColumnName = columnName + "ResultColor";
      dt.Columns.Add(dtColumn);
    }

    dtColumn = new DataColumn();
    dtColumn.DataType = Type.GetType("System.Double");
    dtColumn.ColumnName = "Mean";
    dt.Columns.Add(dtColumn);

    dtColumn = new DataColumn();
    dtColumn.DataType = Type.GetType("System.Double");
    dtColumn.ColumnName = "Median";
    dt.Columns.Add(dtColumn);

    dtColumn = new DataColumn();
    dtColumn.DataType = Type.GetType("System.Double");
    dtColumn.ColumnName = "Mode";
    dt.Columns.Add(dtColumn);

    // --- Populate row details
    for (int i = 0; i < (studentList.Rows.Count); i++)
    {
      // Each student's result rows are selected from the details table by StuRefNum, and the first
      // one supplies the key and identity column.
      Int64 pStuRefNum = Convert.ToInt64(studentList.Rows[i]["StuRefNum"]);
      var detail_rows = details.Select("StuRefNum = " + pStuRefNum.ToString());

      DataRow drNewRow = dt.NewRow();

      drNewRow["StuRefNum"] = detail_rows[0]["StuRefNum"];

      if (rbl_student.Items[0].Selected)
      {
        drNewRow["StudentName"] = detail_rows[0]["StudentName"];
      }
      else
      {
        drNewRow["StudentID"] = detail_rows[0]["StudentID"];
      }

      // Pairs are filled from ordinal 2 onward in detail row order, which assumes each student's
      // results match the assessments query one-to-one in the same benchmark and assessment order.
      // With two assessments, values land in columns 2 and 4 and colors in 3 and 5.
      int column_number = 2;
      foreach (DataRow dr in detail_rows)
      {
        string ResultValue = dr["ResultValue"].ToString();
        string ResultColor = dr["ResultColor"].ToString();

        drNewRow[column_number] = ResultValue;
        drNewRow[column_number + 1] = ResultColor;

        column_number += 2;
      }
      // Statistics start at 0; the grid handler and the export overwrite them when the student has
      // any positive score.
      drNewRow["Mean"] = 0;
      drNewRow["Median"] = 0;
      drNewRow["Mode"] = 0;

      dt.Rows.Add(drNewRow);
    }
    return dt;
  }

  /// <summary>
  /// Reads the table the search handler bound. Header cells for StuRefNum and color columns are
  /// hidden, and data rows get background colors plus Mean, Median and Mode built from positive
  /// scores.
  /// </summary>
  protected void gv_main_OnRowDataBound(object sender, GridViewRowEventArgs e)
  {
    DataTable dt = (DataTable)((GridView)sender).DataSource;

    if (e.Row.RowType == DataControlRowType.Header)
    {
      foreach (DataColumn dc in dt.Columns)
      {
        string ColumnName = dc.ColumnName;
        int ColumnNumber = dc.Ordinal;

        if ((ColumnName == "StuRefNum") || (ColumnName.Contains("ResultColor")))
        {
          e.Row.Cells[ColumnNumber].Visible = false;
        }
      }
    }

    if (e.Row.RowType == DataControlRowType.DataRow)
    {
      double total_scores = 0;
      int score_count = 0;
      List<double> list_result_scores = new List<double>();

      foreach (DataColumn dc in dt.Columns)
      {
        string ColumnName = dc.ColumnName;
        int ColumnNumber = dc.Ordinal;

        if (ColumnName == "StuRefNum")
        {
          e.Row.Cells[ColumnNumber].Visible = false;
        }

        if (ColumnName.Contains("Assessment"))
        {
          if (!ColumnName.Contains("ResultColor"))
          {
            double result_number = 0;
            // GridView renders an empty cell as "&nbsp;", which is treated here as a score of 0.
            if (e.Row.Cells[ColumnNumber].Text != "&nbsp;")
            {
              result_number = Convert.ToDouble(e.Row.Cells[ColumnNumber].Text);
            }
            if (result_number > 0)
            {
              list_result_scores.Add(result_number);
              total_scores += result_number;
              score_count += 1;
            }

            // Color text comes from the hidden cell to the right. "0" means no color; any other
            // value is parsed as an HTML color, such as "#FF0000".
            var ResultListColor = e.Row.Cells[ColumnNumber + 1].Text;
            if (ResultListColor != "0")
            {
              e.Row.Cells[ColumnNumber].BackColor = ColorTranslator.FromHtml(ResultListColor);
            }
          }
          else
          {
            e.Row.Cells[ColumnNumber].Visible = false;
          }
        }

        // As in the export, statistics are replaced only when at least one positive score was
        // found; otherwise the cell keeps its 0.
        if ((ColumnName == "Mean") && (score_count > 0))
        {
          e.Row.Cells[ColumnNumber].Text = ((double)(total_scores / score_count)).ToString("N2");
        }

        if ((ColumnName == "Median") && (score_count > 0))
        {
          double result_number = GetMedian(list_result_scores);
          e.Row.Cells[ColumnNumber].Text = (result_number.ToString("N2"));
        }

        if ((ColumnName == "Mode") && (score_count > 0))
        {
          double result_number = GetMode(list_result_scores);
          e.Row.Cells[ColumnNumber].Text = (result_number.ToString("N2"));
        }
      }
    }
  }

  /// <summary>
  /// Counts occurrences of each value and returns the one with the highest count. Because the
  /// comparison is strict, ties go to whichever value the dictionary enumerates first. A null or
  /// empty input returns 0; for 2, 3, 3 the count for 3 is 2, so 3 is returned.
  /// </summary>
  protected double GetMode(IEnumerable<double> list)
  {
    // Initialize the return value
    double mode = default(double);

    // Test for a null reference and an empty list
    if (list != null && list.Count() > 0)
    {
      // Store the number of occurences for each element
      Dictionary<double, int> counts = new Dictionary<double, int>();

      // Add one to the count for the occurence of a character
      foreach (double item in list)
      {
        if (counts.ContainsKey(item))
          counts[item]++;
        else
          counts.Add(item, 1);
      }

      // Loop through the counts of each element and find the 
      // element that occurred most often
      double max = 0;
      foreach (KeyValuePair<double, int> count in counts)
      {
        if (count.Value > max)
        {
          // Update the mode
          mode = count.Key;
          max = count.Value;
        }
      }
    }

    // Return the mode
    return mode;
  }

  /// <summary>
  /// Sorts a copy so the caller's list keeps its order. For 4, 1, 3, 2, the sorted array 1, 2, 3, 4
  /// gives (2 + 3) / 2 = 2.5; for 5, 1, 3 it gives 3. Callers pass it only lists with at least one
  /// score.
  /// </summary>
  protected double GetMedian(IEnumerable<double> source)
  {
    // Create a copy of the input, and sort the copy
    double[] temp = source.ToArray();
    Array.Sort(temp);

    int count = temp.Length;
    if (count % 2 == 0)
    {
      // count is even, average the two middle elements
      double a = temp[count / 2 - 1];
      double b = temp[count / 2];
      return (a + b) / 2;
    }
    else
    {
      // count is odd, return the middle element
      return temp[count / 2];
    }
  }

  protected void ddl_standard_OnSelectedIndexChanged(object sender, EventArgs e)
  {
  }

  #endregion

  #region Load Form Settings

  /// <summary>
  /// Loads the section's standards, also filtered by grade term from 2019 on, into the standard
  /// menu. Search and export are enabled only when at least one standard exists. A hidden field
  /// that does not parse becomes NULL through SqlNumber, and "= NULL" matches no rows.
  /// </summary>
  protected void LoadStandards()
  {
    string Competency_Standards_YrBldg = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_standards");
    string pCourseNumber = SqlNumber(hdn_course_number.Value);
    string pSectionID = SqlNumber(hdn_course_section_id.Value);
    string pGradeTermCode = SqlNumber(hdn_grade_term_code.Value);
    string SQL = "";

    if (pSchoolYearAsOfFall >= 2019)
    {
      SQL = "SELECT SubjectAreaID , ID , Name " +
            "FROM " + Competency_Standards_YrBldg + " " +
            "WHERE CourseNumber = " + pCourseNumber.ToString() + " AND SectionID = " + pSectionID.ToString() + " AND GradeTermCode = " + pGradeTermCode.ToString() + " ORDER BY ID;";
    }
    else
    {
      SQL = "SELECT SubjectAreaID , ID , Name " +
            "FROM " + Competency_Standards_YrBldg + " " +
            "WHERE CourseNumber = " + pCourseNumber.ToString() + " AND SectionID = " + pSectionID.ToString() + " ORDER BY ID;";
    }

    DataTable dt = DataAccess.RunSqlQuerywithDataTable(SQL);
    if (dt.Rows.Count > 0)
    {
      btn_search.Enabled = true;
      btn_export.Enabled = true;
    }
    else
    {
      btn_search.Enabled = false;
      btn_export.Enabled = false;
    }

    ddl_standard.DataTextField = "Name";
    ddl_standard.DataValueField = "ID";
    ddl_standard.DataSource = dt;
    ddl_standard.DataBind();
  }

  /// <summary>
  /// Loads the section's subject areas into the menu. When none exist, it inserts a default with ID
  /// '1', named after the selected course's menu text, then queries again so the menu is not left
  /// empty.
  /// </summary>
  protected void LoadSubjectAreas()
  {
    string Competency_SubjectAreas_YrBldg = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_subjectareas");
    DataTable dt = new DataTable();

    string pCourseNumber = SqlNumber(hdn_course_number.Value);
    string pSectionID = SqlNumber(hdn_course_section_id.Value);
    string pGradeTermCode = SqlNumber(hdn_grade_term_code.Value);
    string SQL = "";

    if (pSchoolYearAsOfFall >= 2019)
    {
      SQL = "SELECT * FROM " + Competency_SubjectAreas_YrBldg + " WHERE CourseNumber = " + pCourseNumber.ToString() + " AND SectionID = " + pSectionID.ToString() + " AND GradeTermCode = " + pGradeTermCode.ToString() + " ORDER BY ID;";
    }
    else
    {
      SQL = "SELECT * FROM " + Competency_SubjectAreas_YrBldg + " WHERE CourseNumber = " + pCourseNumber.ToString() + " AND SectionID = " + pSectionID.ToString() + " ORDER BY ID;";
    }

    dt = DataAccess.RunSqlQuerywithDataTable(SQL);

    if (dt.Rows.Count < 1) //No competencies exist yet, so we create the default one: 1: [Course Name]
    {
      string insert_sql = "";
      if (pSchoolYearAsOfFall >= 2019)
      {
        // The course menu text goes through StringCleaner before being placed in the quoted Name
        // literal.
        insert_sql = "INSERT INTO " + Competency_SubjectAreas_YrBldg + " (CourseNumber, SectionID, GradeTermCode, ID, Name) VALUES (" + pCourseNumber + ", " + pSectionID + ", " + pGradeTermCode + ", '1', '" + Common_thread_safe.StringCleaner(ddl_courses.SelectedItem.ToString()) + "')";
      }
      else
      {
        insert_sql = "INSERT INTO " + Competency_SubjectAreas_YrBldg + " (CourseNumber, SectionID, ID, Name) VALUES (" + pCourseNumber + ", " + pSectionID + ", '1', '" + Common_thread_safe.StringCleaner(ddl_courses.SelectedItem.ToString()) + "')";
      }
      DataAccess.RunNonQueryTransaction(insert_sql);
      dt = DataAccess.RunSqlQuerywithDataTable(SQL);
    }
    ddl_subject_area.DataTextField = "Name";
    ddl_subject_area.DataValueField = "ID";
    ddl_subject_area.DataSource = dt;
    ddl_subject_area.DataBind();
  }

  /// <summary>
  /// Same pattern as LoadSubjectAreas for benchmark groups: it inserts a default group with ID '1'
  /// when none exist. The re-query below runs in every case, not only after an insert.
  /// </summary>
  protected void LoadBenchmarkGroups()
  {
    string Competency_BenchmarkGroups_YrBldg = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_benchmarkgroups");
    string pCourseNumber = SqlNumber(hdn_course_number.Value);
    string pSectionID = SqlNumber(hdn_course_section_id.Value);
    string pGradeTermCode = SqlNumber(hdn_grade_term_code.Value);
    string SQL = "";

    if (pSchoolYearAsOfFall >= 2019)
    {
      SQL = "SELECT ID , Name FROM " + Competency_BenchmarkGroups_YrBldg + " WHERE CourseNumber = " + pCourseNumber.ToString() + " AND SectionID = " + pSectionID.ToString() + " AND GradeTermCode = " + pGradeTermCode.ToString() + " ORDER BY ID;";
    }
    else
    {
      SQL = "SELECT ID , Name FROM " + Competency_BenchmarkGroups_YrBldg + " WHERE CourseNumber = " + pCourseNumber.ToString() + " AND SectionID = " + pSectionID.ToString() + " ORDER BY ID;";
    }

    DataTable dt = DataAccess.RunSqlQuerywithDataTable(SQL);

    if (dt.Rows.Count < 1) //No competencies exist yet, so we create the default one: 1: [Course Name]
    {
      string insert_sql = "";
      if (pSchoolYearAsOfFall >= 2019)
      {
        insert_sql = "INSERT INTO " + Competency_BenchmarkGroups_YrBldg + " (CourseNumber, SectionID, GradeTermCode, ID, Name) VALUES (" + pCourseNumber + ", " + pSectionID + ", " + pGradeTermCode + ", '1', '" + Common_thread_safe.StringCleaner(ddl_courses.SelectedItem.ToString()) + "')";
      }
      else
      {
        insert_sql = "INSERT INTO " + Competency_BenchmarkGroups_YrBldg + " (CourseNumber, SectionID, ID, Name) VALUES (" + pCourseNumber + ", " + pSectionID + ", '1', '" + Common_thread_safe.StringCleaner(ddl_courses.SelectedItem.ToString()) + "')";
      }
      DataAccess.RunNonQueryTransaction(insert_sql);
    }

    dt = DataAccess.RunSqlQuerywithDataTable(SQL);
    ddl_benchmark_group.DataTextField = "Name";
    ddl_benchmark_group.DataValueField = "ID";
    ddl_benchmark_group.DataSource = dt;
    ddl_benchmark_group.DataBind();
  }

  /// <summary>
  /// Changing the subject area reloads the standards and benchmark groups for the current section.
  /// </summary>
  protected void ddl_subject_area_OnSelectedIndexChanged(object sender, EventArgs e)
  {
    LoadStandards();
    LoadBenchmarkGroups();
  }

  #endregion

  #region SQL Value Helpers

  /// <summary>
  /// Escapes a value with the MySQL client helper and turns null into an empty string; the result
  /// is meant to go inside single quotes in SQL.
  /// </summary>
  private static string SqlText(string value)
  {
    return MySqlHelper.EscapeString(value ?? "");
  }

  /// <summary>
  /// Returns the parsed number as text or the SQL word NULL. For example, "42" gives "42", while ""
  /// or "abc" give "NULL".
  /// </summary>
  private static string SqlNumber(string value)
  {
    long number;
    return long.TryParse(value, out number) ? number.ToString() : "NULL";
  }

  #endregion
}
