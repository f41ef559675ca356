/*
 * Lets a teacher manage competency result definitions (rating levels with colour, value and
 * optional benchmark links) for course sections, and copy or import them between sections.
 * btn_copyToAllClasses_Click reads the current section's rows from a year- and building-specific
 * table. For each section the teacher may edit, it then deletes that section's rows and inserts
 * copies. The section list comes from LoadTeacherCourseSectionsAndSecondarySections and is trimmed
 * the same way in three places: a row goes when another teacher owns it and its access value is 1.
 * The copy and import handlers fill dialog lists and grids, refresh their update panels and show
 * popups.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;

using System.Data.SqlClient;
using System.Web.UI.WebControls.Expressions;

using System.Net.Mail;
using MySql.Data.MySqlClient;
public partial class Competency_Define_Competency_Areas : System.Web.UI.Page
{
  /// <summary>
  /// Copies the current section's definitions over every editable section in the default term,
  /// replacing what each target had; benchmark columns are kept only where a benchmark instance
  /// matches the target course.
  /// </summary>
  protected void btn_copyToAllClasses_Click(object sender, EventArgs e)
  {
    // Both table names depend on year and building, so source and targets always use the same pair
    // of tables.
    string sqlTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_resultdefs");
    string sqlTablenameSB = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkInstances");

    // Hidden fields become bare digits or the word NULL; a comparison with NULL is never true in
    // SQL, so a blank field makes the source query return no rows.
    string courseNumber = SqlIntegerOrNull(hdn_course_number.Value);
    string section = SqlIntegerOrNull(hdn_course_section_id.Value);
    string gradeTermCode = SqlIntegerOrNull(hdn_grade_term_code.Value);

    // Ordering by Value descending makes the inserts below run from highest value to lowest.
    DataTable dt_myAssessment = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ID , ResultColor , Name , Description , Value , IsProficiencyTarget , IsNotUsedInCalculation , SB_SubjectAreaID , SB_ID " +
                                                                             "FROM " + sqlTablename + " " +
                                                                             "WHERE CourseNumber = " + courseNumber + " AND " +
                                                                             "SectionID = " + section + " AND " +
                                                                             "GradeTermCode = " + gradeTermCode + " " +
                                                                             "ORDER BY VALUE DESC;");//added Value so the asessments will save in the right order (Advanced should not be before the others)

    DataRow[] foundRows;
    // The DataTable filter skips null and blank subject areas; only the first match is used, so
    // every source row is treated as sharing one subject area.
    foundRows = dt_myAssessment.Select("SB_SubjectAreaID <> ''");
    string SB_SubjectAreaID = "";
    if (foundRows.Length != 0)
    {
      SB_SubjectAreaID = foundRows[0]["SB_SubjectAreaID"].ToString();
    }
    // Lists the benchmark instance IDs for that subject area; with no subject area found, it
    // queries with a blank one.
    DataTable dt_SB = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT ID AS BenchmarkInstanceID FROM " + sqlTablenameSB + " WHERE SubjectAreaID = '" + MySqlHelper.EscapeString(SB_SubjectAreaID) + "';");

    // Convert.ToInt16 turns a missing session value into 0, which selects the pre-2021 ID format
    // below.
    Int16 schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

    int currentTeacherNumber = AldaTor.Gradebook.GetCurrentTeacherNum();
    // Inactive sections are left out, so only active sections become targets.
    bool showExamsFlg = Convert.ToBoolean(AldaTor.Gradebook.GetSessionObj("IsIncludeExamsInCourseMenus"));
    bool showInactiveSectionsFlg = false;
    int termCode = Convert.ToInt32(AldaTor.Gradebook.GetSessionObj("DefaultTermCode"));
    int secondaryTeacherNumber = 0;
    DataTable dt_classes = AldaTor.Gradebook.LoadTeacherCourseSectionsAndSecondarySections(currentTeacherNumber, showInactiveSectionsFlg, termCode, showExamsFlg, secondaryTeacherNumber);

    // After AcceptChanges every row is Unchanged, so Delete only marks it and keeps it in Rows;
    // this keeps the indexed loop from skipping rows.
    dt_classes.AcceptChanges();

    for (int i = 0; i < dt_classes.Rows.Count; i++)
    {
      int fullTeacherNumber = Convert.ToInt32(dt_classes.Rows[i]["TeacherNumber"]);
      int gradebookAccess = Convert.ToInt32(dt_classes.Rows[i]["Teacher2GradebookAccess"]);

      // Drops sections owned by another teacher whose access value is 1, leaving the teacher's own
      // sections and shared ones with other access values.
      if (currentTeacherNumber != fullTeacherNumber && gradebookAccess == 1)
      {
        dt_classes.Rows[i].Delete();
      }
    }
    // Removes the marked rows; reading fields of a Deleted row in the foreach would throw.
    dt_classes.AcceptChanges();

    foreach (DataRow dr in dt_classes.Rows)
    {
      string CourseNumberSection = dr["CourseNumberSection"].ToString();
      // CourseNumberSection is read as course, "X", section, "Y", term: "123X4Y2" gives course
      // "123", section "4", term "2"; without an X or Y, Substring throws
      // ArgumentOutOfRangeException.
      int indexX = CourseNumberSection.IndexOf("X");
      int indexXplus = indexX + 1;
      int indexY = CourseNumberSection.IndexOf("Y");
      int indexYplus = indexY + 1;
      int indexLength = CourseNumberSection.Length;
      string tCourseNumber = CourseNumberSection.Substring(0, indexX);
      string tSection = CourseNumberSection.Substring(indexXplus, indexY - indexXplus);
      string tGradeTermCode = CourseNumberSection.Substring(indexYplus, indexLength - indexYplus);

      //remove assessments
      TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + sqlTablename + " WHERE CourseNumber = " + tCourseNumber + " AND SectionID = " + tSection + " AND GradeTermCode = " + tGradeTermCode + ";");

      //create mysql to insert asessments
      string sql = "";
      // All inserts for one target go into one string and run together after the loop.
      foreach (DataRow dr2 in dt_myAssessment.Rows)
      {
        string SubjectAreaID = "NULL";
        string ID_SB = "NULL";
        string benchmarkInstanceID = "";
        // From 2021 on the ID is "C" plus the course number (course 7 gives "C7"); earlier years
        // pad to three digits ("C007"); a pre-2021 course number of four or more digits gets no
        // ID.
        if (schoolYear >= 2021)
        {
          benchmarkInstanceID = "C" + tCourseNumber;
        }
        else
        {//older years pad the course number to three digits
          if (tCourseNumber.Length == 1)
          {
            benchmarkInstanceID = "C00" + tCourseNumber;
          }
          else if (tCourseNumber.Length == 2)
          {
            benchmarkInstanceID = "C0" + tCourseNumber;
          }
          else if (tCourseNumber.Length == 3)
          {
            benchmarkInstanceID = "C" + tCourseNumber;
          }
        }

        // Only when the target course has a matching benchmark instance are the source's benchmark
        // IDs copied; otherwise both columns stay NULL.
        if (dt_SB.Select("BenchmarkInstanceID = '" + benchmarkInstanceID + "'").Length != 0)//found
        {
          //has benchmarks
          SubjectAreaID = dr2["SB_SubjectAreaID"].ToString();                
          ID_SB = dr2["SB_ID"].ToString();
          // Blank values become SQL NULL; others are escaped and quoted.
          if (SubjectAreaID == "") { SubjectAreaID = "NULL"; } else { SubjectAreaID = "'" + MySqlHelper.EscapeString(SubjectAreaID) + "'"; }
          if (ID_SB == "") { ID_SB = "NULL"; } else { ID_SB = "'" + MySqlHelper.EscapeString(ID_SB) + "'"; }
        }

        // SubjectAreaID is always '1'; Name and Description go through StringCleaner rather than
        // EscapeString; the booleans print as True or False, which MySQL reads as boolean
        // literals.
        sql = sql + "INSERT INTO " + sqlTablename + " (CourseNumber, SectionID, GradeTermCode, SubjectAreaID, ID, ResultColor, Name, Description, Value, IsProficiencyTarget, IsNotUsedInCalculation, SB_SubjectAreaID, SB_ID) " +
                                                "VALUES (" + tCourseNumber + ", " + tSection + ", " + tGradeTermCode + ", '1', " +
                                                        "'" + MySqlHelper.EscapeString(dr2["ID"].ToString()) + "', " +
                                                        "'" + MySqlHelper.EscapeString(dr2["ResultColor"].ToString()) + "', " +
                                                        "'" + GalmeNia.Common_thread_safe.StringCleaner(dr2["Name"].ToString()) + "', " +
                                                        "'" + GalmeNia.Common_thread_safe.StringCleaner(dr2["Description"].ToString()) + "', " +
                                                        "" + Convert.ToDouble(dr2["Value"]) + " , " +
                                                        "" + Convert.ToBoolean(dr2["IsProficiencyTarget"]) + " , " +
                                                        "" + Convert.ToBoolean(dr2["IsNotUsedInCalculation"]) + " , " +
                                                        "" + SubjectAreaID + " , " +
                                                        "" + ID_SB + " " +
                                                        ");";
      }
          
      //insert assessments
      TelmeLio.DataAccess.RunNonQueryTransaction(sql);
    }    
  }

  /// <summary>
  /// Returns the parsed number as text, or NULL for blank or non-numeric input: "42" gives "42", "
  /// 42 " gives "42" (whitespace is allowed), "4a" gives "NULL".
  /// </summary>
  private static string SqlIntegerOrNull(string value)
  {
    long number;
    return long.TryParse(value, out number) ? number.ToString() : "NULL";
  }

  /// <summary>
  /// Fills the course drop-down with the same trimmed list, but here inactive sections are
  /// included.
  /// </summary>
  protected void LoadTeacherCourseSections()
  {
    int currentTeacherNumber = AldaTor.Gradebook.GetCurrentTeacherNum();
    bool showExamsFlg = Convert.ToBoolean(AldaTor.Gradebook.GetSessionObj("IsIncludeExamsInCourseMenus"));
    bool showInactiveSectionsFlg = true;
    int termCode = Convert.ToInt32(AldaTor.Gradebook.GetSessionObj("DefaultTermCode"));
    int secondaryTeacherNumber = 0;
    DataTable dt = AldaTor.Gradebook.LoadTeacherCourseSectionsAndSecondarySections(currentTeacherNumber, showInactiveSectionsFlg, termCode, showExamsFlg, secondaryTeacherNumber);

    dt.AcceptChanges();

    for (int i = 0; i < dt.Rows.Count; i++)
    {
      int fullTeacherNumber = Convert.ToInt32(dt.Rows[i]["TeacherNumber"]);
      int gradebookAccess = Convert.ToInt32(dt.Rows[i]["Teacher2GradebookAccess"]);

      if (currentTeacherNumber != fullTeacherNumber && gradebookAccess == 1)
      {
        dt.Rows[i].Delete();
      }
    }
    dt.AcceptChanges();

    ddl_course_grade.DataSource = dt;
    ddl_course_grade.DataValueField = "CourseNumberSection";
    ddl_course_grade.DataTextField = "CourseSectionName";
    ddl_course_grade.DataBind();
  }

  /// <summary>
  /// Opens the copy dialog: the target list minus the selected source section, plus a grid of the
  /// source's definitions.
  /// </summary>
  protected void btn_copy_Click(object sender, EventArgs e)
  {
    LoadTeacherCourseSectionsCopy();
    string selectedCourse = ddl_course_grade.SelectedValue;
    // FindByValue matches on the CourseNumberSection value bound as DataValueField in both lists.
    lbox_courses_copy.Items.Remove(lbox_courses_copy.Items.FindByValue(selectedCourse));
    gv_assessment_copy.DataSource = LoadAssessmentAreaAndFormativeAssessmentsCurrent(ddl_course_grade.SelectedValue);
    gv_assessment_copy.DataBind();
    mpe_copy.Show();
  }

  /// <summary>
  /// Same list and trimming as the copy-to-all handler (inactive sections excluded), bound to the
  /// copy dialog's list box.
  /// </summary>
  protected void LoadTeacherCourseSectionsCopy()
  {
    int currentTeacherNumber = AldaTor.Gradebook.GetCurrentTeacherNum();
    bool showExamsFlg = Convert.ToBoolean(AldaTor.Gradebook.GetSessionObj("IsIncludeExamsInCourseMenus"));
    bool showInactiveSectionsFlg = false;
    int termCode = Convert.ToInt32(AldaTor.Gradebook.GetSessionObj("DefaultTermCode"));
    int secondaryTeacherNumber = 0;
    DataTable dt = AldaTor.Gradebook.LoadTeacherCourseSectionsAndSecondarySections(currentTeacherNumber, showInactiveSectionsFlg, termCode, showExamsFlg, secondaryTeacherNumber);

    dt.AcceptChanges();

    for (int i = 0; i < dt.Rows.Count; i++)
    {
      int fullTeacherNumber = Convert.ToInt32(dt.Rows[i]["TeacherNumber"]);
      int gradebookAccess = Convert.ToInt32(dt.Rows[i]["Teacher2GradebookAccess"]);

      if (currentTeacherNumber != fullTeacherNumber && gradebookAccess == 1)
      {
        dt.Rows[i].Delete();
      }
    }
    dt.AcceptChanges();
    lbox_courses_copy.DataSource = dt;
    lbox_courses_copy.DataValueField = "CourseNumberSection";
    lbox_courses_copy.DataTextField = "CourseSectionName";
    lbox_courses_copy.DataBind();

    // The list sits in an update panel, so it must be refreshed explicitly for a partial postback
    // to show the new items.
    update_panel_copy.Update();


  }

  /// <summary>
  /// Resets the import dialog to prior-year mode and clears both grids before filling them again.
  /// </summary>
  protected void btn_import_Click(object sender, EventArgs e)
  {
    ddl_teachers_prior.Visible = true;
    lbl_teacher_name_prior.Visible = false;
    pnl_prior.GroupingText = "Prior Year";
    pnl_assessments_import_prior.Visible = true;
    cb_select_all_assessments_import_prior.Enabled = true;
    pnl_select_all_import_prior.Visible = true;
    pnl_select_all_import_prior_per_course.Visible = false;
    pnl_import_i_prior.Visible = true;
    lbl_import_results.Text = "";

    lbl_instructions1.Text = "This is for importing " + hdn_assessment_area_name.Value + " and " + hdn_formative_assessment_name.Value + " from a course in the prior year.";
    lbl_instructions2.Text = "";

    gv_assessment_import_prior.DataSource = null;
    gv_assessment_import_prior.DataBind();
    gv_assessment_import_current.DataSource = null;
    gv_assessment_import_current.DataBind();
    

    cb_select_all_assessments_import_prior.Checked = false;

    // The prior-year teacher, sections and definitions load in this order.
    LoadTeachersPrior();
    LoadTeacherCourseSectionsPrior();
    LoadAssessmentAreaAndFormativeAssessmentsPrior();

    lbl_teacher_current_data.Text = AldaTor.Gradebook.GetSessionObj("TeacherName").ToString();
    // Binding the current sections first gives ddl_courses_current the selected value that the
    // grid query below reads.
    LoadTeacherCourseSectionsCurrent();
    gv_assessment_import_current.DataSource = LoadAssessmentAreaAndFormativeAssessmentsCurrent(ddl_courses_current.SelectedValue);
    gv_assessment_import_current.DataBind();

    // The panel is refreshed before the popup is shown, so the popup opens with the new data.
    update_panel_import.Update();
    mpe_import.Show();

  }

}
