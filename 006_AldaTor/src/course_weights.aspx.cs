/*
 * Shows the current teacher's course sections with their grade weights, one repeater item per
 * section. On the first request Page_Load turns away substitutes who lack gradebook access. It
 * then calls LoadTeacherCourseSections, which queries the sections, drops some grading scheme and
 * term code pairs, and binds rpt_main. For each bound item, rpt_main_OnItemDataBound hides every
 * weight label. It then shows the placeholders and labels that fit the item's grading scheme id
 * and term code, and also reads a session flag that decides whether exam weights appear.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TelmeLio;
using ZENRETIXEvent;
using AldaTor;

public partial class course_weights : System.Web.UI.Page
{
  /// <summary>
  /// Access is checked only on the first request, and the repeater is loaded only then, not on
  /// postbacks.
  /// </summary>
  protected void Page_Load(object sender, EventArgs e)
  {
    if (!IsPostBack)
    {
      // Convert.ToInt32 turns a missing session value into 0, so a session without
      // SubstituteNumber is treated as a regular teacher.
      if (Convert.ToInt32(Session["SubstituteNumber"]) > 0)
      {
        // A missing IsSubstituteGradebookAccess value converts to false, so the substitute is
        // redirected. Response.Redirect with one argument ends the response, so
        // LoadTeacherCourseSections does not run for that request.
        if (!Convert.ToBoolean(Session["IsSubstituteGradebookAccess"]))
        { HttpContext.Current.Response.Redirect("~/NotAuth.aspx"); }
      }

      LoadTeacherCourseSections();
    }
  }

  /// <summary>
  /// Loads the rows that drive rpt_main and shows ph_no_data when nothing is left after filtering.
  /// </summary>
  protected void LoadTeacherCourseSections()
  {
    Int32 teacher_number = AldaTor.Gradebook.GetCurrentTeacherNum();

    string tablename_grdbk_courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Courses");
    string tablename_courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
    string tablename_course_sections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
    // Unlike the other three, the terms table name is fixed rather than resolved through
    // SqlTableDefinitions.
    string tablename_terms = "Static_Terms";

    // Each weight column is returned as a labelled string, with null as 0: a Qtr1GradeWeight of 25
    // becomes "Q1=25", and a null SummerGradeWeight becomes "Smr=0". All four exam columns carry
    // the same ExamGradeWeight. CourseNumberSection joins course and section, so course 101
    // section 3 gives "101X3". The inner join with Static_Terms drops sections whose term code has
    // no row there. Rows are ordered by the term code's position in the fixed FIND_IN_SET list,
    // then by period. A term code missing from the list gets position 0 and sorts first.
    DataTable dT = DataAccess.RunSqlQuerywithDataTable("SELECT CONCAT(CAST(c.CourseNum AS CHAR), 'X', CAST(cs.SectionID AS CHAR)) AS CourseNumberSection , CONCAT(c.CourseName, ' - Per ', CAST(IFNULL(cs.Period, 0) AS CHAR), ' - ', x.TermCodeDesc, ':') AS CourseSectionName , c.CourseNum , c.CourseName , c.CourseTermType , (CASE WHEN c.GradingSchemeID IS NULL THEN 0 ELSE c.GradingSchemeID END) AS GradingSchemeID , c.IsTermExam , cs.SectionID , cs.Period , cs.TermCode , x.TermCodeDesc , CONCAT('Ex=', CAST(IFNULL(gc.ExamGradeWeight, 0) AS CHAR)) AS ExamGradeWeightYear , CONCAT('Ex=', CAST(IFNULL(gc.ExamGradeWeight, 0) AS CHAR)) AS ExamGradeWeightS1T1 , CONCAT('Ex=', CAST(IFNULL(gc.ExamGradeWeight, 0) AS CHAR)) AS ExamGradeWeightT2 , CONCAT('Ex=', CAST(IFNULL(gc.ExamGradeWeight, 0) AS CHAR)) AS ExamGradeWeightS2T3 , CONCAT('Yr=', CAST(IFNULL(gc.YearGradeWeight, 0) AS CHAR)) AS YearGradeWeight , CONCAT('Q1=', CAST(IFNULL(gc.Qtr1GradeWeight, 0) AS CHAR)) AS Qtr1GradeWeight , CONCAT('Q2=', CAST(IFNULL(gc.Qtr2GradeWeight, 0) AS CHAR)) AS Qtr2GradeWeight , CONCAT('Q3=', CAST(IFNULL(gc.Qtr3GradeWeight, 0) AS CHAR)) AS Qtr3GradeWeight , CONCAT('Q4=', CAST(IFNULL(gc.Qtr4GradeWeight, 0) AS CHAR)) AS Qtr4GradeWeight , CONCAT('S1=', CAST(IFNULL(gc.Sem1GradeWeight, 0) AS CHAR)) AS Sem1GradeWeight , CONCAT('S2=', CAST(IFNULL(gc.Sem2GradeWeight, 0) AS CHAR)) AS Sem2GradeWeight , CONCAT('T1=', CAST(IFNULL(gc.Tri1GradeWeight, 0) AS CHAR)) AS Tri1GradeWeight , CONCAT('T2=', CAST(IFNULL(gc.Tri2GradeWeight, 0) AS CHAR)) AS Tri2GradeWeight , CONCAT('T3=', CAST(IFNULL(gc.Tri3GradeWeight, 0) AS CHAR)) AS Tri3GradeWeight , CONCAT('H1=', CAST(IFNULL(gc.Hex1GradeWeight, 0) AS CHAR)) AS Hex1GradeWeight , CONCAT('H2=', CAST(IFNULL(gc.Hex2GradeWeight, 0) AS CHAR)) AS Hex2GradeWeight , CONCAT('H3=', CAST(IFNULL(gc.Hex3GradeWeight, 0) AS CHAR)) AS Hex3GradeWeight , CONCAT('H4=', CAST(IFNULL(gc.Hex4GradeWeight, 0) AS CHAR)) AS Hex4GradeWeight , CONCAT('H5=', CAST(IFNULL(gc.Hex5GradeWeight, 0) AS CHAR)) AS Hex5GradeWeight , CONCAT('H6=', CAST(IFNULL(gc.Hex6GradeWeight, 0) AS CHAR)) AS Hex6GradeWeight , CONCAT('Smr=', CAST(IFNULL(gc.SummerGradeWeight, 0) AS CHAR)) AS SummerGradeWeight FROM " + tablename_grdbk_courses + " gc JOIN " + tablename_course_sections + " cs ON gc.CourseNumber = cs.CourseNum AND gc.SectionID = cs.SectionID JOIN " + tablename_courses + " c ON cs.CourseNum = c.CourseNum JOIN " + tablename_terms + " x ON cs.TermCode = x.TermCode WHERE (cs.Teacher = " + teacher_number.ToString() + " OR (cs.AdditionalTeacher1 = " + teacher_number.ToString() + " AND cs.Teacher2GradebookAccess = 2)) AND c.CourseName <> '' AND c.GradingSchemeID IN (1,2,3,5,6,7,9,12,14,18,22,23,24,26,29) ORDER BY FIND_IN_SET(IFNULL(cs.TermCode, 0), '2,4,5,8,11,12,9,13,14,3,6,7,10,15,16,1,17,35,0'), IFNULL(cs.Period, 0);");

    // Each row's scheme and term are read before Delete is called on that row. Deleted rows are
    // removed from the table only by AcceptChanges after the loop.
    for (Int32 i = 0; i < dT.Rows.Count; i++)
    {
      Int32 grading_scheme_id = Convert.ToInt32(dT.Rows[i]["GradingSchemeID"]);
      Int32 term_code = Convert.ToInt32(dT.Rows[i]["TermCode"]);

      // These pairs are removed because the matching branches in rpt_main_OnItemDataBound show no
      // weight labels for them. Scheme 24 handles only term 10; schemes 3 and 7 handle only term
      // 3. For scheme 26 with term 8 or 9, and scheme 9 with term 2, only placeholders are
      // toggled.
      if (grading_scheme_id == 26 && (term_code == 8 || term_code == 9))
      { dT.Rows[i].Delete(); }
      else if (grading_scheme_id == 24 && (term_code == 8 || term_code == 9))
      { dT.Rows[i].Delete(); }
      else if (grading_scheme_id == 9 && term_code == 2)
      { dT.Rows[i].Delete(); }
      else if (grading_scheme_id == 7 && term_code == 2)
      { dT.Rows[i].Delete(); }
      else if (grading_scheme_id == 3 && term_code == 2)
      { dT.Rows[i].Delete(); }
    }

    // Commits the deletions, so both the binding and the Rows.Count check below see only the kept
    // rows.
    dT.AcceptChanges();

    rpt_main.DataSource = dT;
    rpt_main.DataBind();

    // With zero rows the repeater renders no items, and ph_no_data tells the user there is nothing
    // to show.
    if (dT.Rows.Count == 0)
    { ph_no_data.Visible = true; }
  }

  /// <summary>
  /// Runs once per bound repeater item. It hides all weight labels, then shows the ones that fit
  /// the item's grading scheme and term. Each label already carries its text from the item
  /// template; this method only sets Visible, and for the final total label, Text.
  /// </summary>
  protected void rpt_main_OnItemDataBound(object sender, RepeaterItemEventArgs e)
  {
    // When this session flag is false, every exam weight label stays hidden in all branches below.
    bool is_exams_included = Convert.ToBoolean(AldaTor.Gradebook.GetSessionObj("IsIncludeExamsInCourseMenus"));

    // Scheme and term are parsed from label text in the item, not taken from e.Item.DataItem, so
    // those labels must hold plain integers.
    Int32 course_section_term_code = Convert.ToInt32(((Label)e.Item.FindControl("lbl_course_section_term_code")).Text);
    Int32 grading_scheme_id = Convert.ToInt32(((Label)e.Item.FindControl("lbl_grading_scheme_id")).Text);

    // Each placeholder groups one row of weights. Labels ending in _y are shown only in branches
    // that turn on ph_year_calc_weights, _s with the semester placeholder, and _t with the
    // trimester placeholder.
    PlaceHolder ph_year_calc_weights = (PlaceHolder)e.Item.FindControl("ph_year_calc_weights");
    PlaceHolder ph_tri_calc_weights = (PlaceHolder)e.Item.FindControl("ph_calc_weights_tri");
    PlaceHolder ph_sem_calc_weights = (PlaceHolder)e.Item.FindControl("ph_calc_weights_sem");
    PlaceHolder ph_smr_calc_weights = (PlaceHolder)e.Item.FindControl("ph_calc_weights_smr");

    Label lbl_qtr1_grade_weight = (Label)e.Item.FindControl("lbl_qtr1_grade_weight");
    Label lbl_qtr2_grade_weight = (Label)e.Item.FindControl("lbl_qtr2_grade_weight");
    Label lbl_qtr3_grade_weight = (Label)e.Item.FindControl("lbl_qtr3_grade_weight");
    Label lbl_qtr4_grade_weight = (Label)e.Item.FindControl("lbl_qtr4_grade_weight");
    Label lbl_sem1_grade_weight = (Label)e.Item.FindControl("lbl_sem1_grade_weight");
    Label lbl_sem2_grade_weight = (Label)e.Item.FindControl("lbl_sem2_grade_weight");
    Label lbl_tri1_grade_weight = (Label)e.Item.FindControl("lbl_tri1_grade_weight");
    Label lbl_tri2_grade_weight = (Label)e.Item.FindControl("lbl_tri2_grade_weight");
    Label lbl_tri3_grade_weight = (Label)e.Item.FindControl("lbl_tri3_grade_weight");
    Label lbl_hex1_grade_weight_s = (Label)e.Item.FindControl("lbl_hex1_grade_weight_s");
    Label lbl_hex2_grade_weight_s = (Label)e.Item.FindControl("lbl_hex2_grade_weight_s");
    Label lbl_hex3_grade_weight_s = (Label)e.Item.FindControl("lbl_hex3_grade_weight_s");
    Label lbl_hex4_grade_weight_s = (Label)e.Item.FindControl("lbl_hex4_grade_weight_s");
    Label lbl_hex5_grade_weight_s = (Label)e.Item.FindControl("lbl_hex5_grade_weight_s");
    Label lbl_hex6_grade_weight_s = (Label)e.Item.FindControl("lbl_hex6_grade_weight_s");
    Label lbl_year_grade_weight_s = (Label)e.Item.FindControl("lbl_year_grade_weight_s");
    Label lbl_exam_grade_weight_year_s = (Label)e.Item.FindControl("lbl_exam_grade_weight_year_s");
    Label lbl_hex1_grade_weight_t = (Label)e.Item.FindControl("lbl_hex1_grade_weight_t");
    Label lbl_hex2_grade_weight_t = (Label)e.Item.FindControl("lbl_hex2_grade_weight_t");
    Label lbl_hex3_grade_weight_t = (Label)e.Item.FindControl("lbl_hex3_grade_weight_t");
    Label lbl_hex4_grade_weight_t = (Label)e.Item.FindControl("lbl_hex4_grade_weight_t");
    Label lbl_hex5_grade_weight_t = (Label)e.Item.FindControl("lbl_hex5_grade_weight_t");
    Label lbl_hex6_grade_weight_t = (Label)e.Item.FindControl("lbl_hex6_grade_weight_t");
    Label lbl_year_grade_weight_t = (Label)e.Item.FindControl("lbl_year_grade_weight_t");
    Label lbl_exam_grade_weight_year_t = (Label)e.Item.FindControl("lbl_exam_grade_weight_year_t");
    Label lbl_exam_grade_weight_t1 = (Label)e.Item.FindControl("lbl_exam_grade_weight_t1");
    Label lbl_exam_grade_weight_t2 = (Label)e.Item.FindControl("lbl_exam_grade_weight_t2");
    Label lbl_exam_grade_weight_t3 = (Label)e.Item.FindControl("lbl_exam_grade_weight_t3");
    Label lbl_exam_grade_weight_s1 = (Label)e.Item.FindControl("lbl_exam_grade_weight_s1");
    Label lbl_exam_grade_weight_s2 = (Label)e.Item.FindControl("lbl_exam_grade_weight_s2");
    Label lbl_qtr1_grade_weight_y = (Label)e.Item.FindControl("lbl_qtr1_grade_weight_y");
    Label lbl_qtr2_grade_weight_y = (Label)e.Item.FindControl("lbl_qtr2_grade_weight_y");
    Label lbl_hex1_grade_weight_y = (Label)e.Item.FindControl("lbl_hex1_grade_weight_y");
    Label lbl_hex2_grade_weight_y = (Label)e.Item.FindControl("lbl_hex2_grade_weight_y");
    Label lbl_hex3_grade_weight_y = (Label)e.Item.FindControl("lbl_hex3_grade_weight_y");
    Label lbl_hex4_grade_weight_y = (Label)e.Item.FindControl("lbl_hex4_grade_weight_y");
    Label lbl_sem1_grade_weight_y = (Label)e.Item.FindControl("lbl_sem1_grade_weight_y");
    Label lbl_sem2_grade_weight_y = (Label)e.Item.FindControl("lbl_sem2_grade_weight_y");
    Label lbl_tri1_grade_weight_y = (Label)e.Item.FindControl("lbl_tri1_grade_weight_y");
    Label lbl_tri2_grade_weight_y = (Label)e.Item.FindControl("lbl_tri2_grade_weight_y");
    Label lbl_tri3_grade_weight_y = (Label)e.Item.FindControl("lbl_tri3_grade_weight_y");
    Label lbl_exam_grade_weight_y = (Label)e.Item.FindControl("lbl_exam_grade_weight_y");
    Label lbl_summer_grade_weight = (Label)e.Item.FindControl("lbl_summer_grade_weight");

    // Every label starts hidden so each branch only has to switch on its own set. Placeholders are
    // not reset here, so any placeholder a branch leaves alone keeps the visibility set in the
    // markup.
    lbl_qtr1_grade_weight.Visible = false;
    lbl_qtr2_grade_weight.Visible = false;
    lbl_qtr3_grade_weight.Visible = false;
    lbl_qtr4_grade_weight.Visible = false;
    lbl_sem1_grade_weight.Visible = false;
    lbl_sem2_grade_weight.Visible = false;
    lbl_tri1_grade_weight.Visible = false;
    lbl_tri2_grade_weight.Visible = false;
    lbl_tri3_grade_weight.Visible = false;
    lbl_hex1_grade_weight_s.Visible = false;
    lbl_hex2_grade_weight_s.Visible = false;
    lbl_hex3_grade_weight_s.Visible = false;
    lbl_hex4_grade_weight_s.Visible = false;
    lbl_hex5_grade_weight_s.Visible = false;
    lbl_hex6_grade_weight_s.Visible = false;
    lbl_year_grade_weight_s.Visible = false;
    lbl_exam_grade_weight_year_s.Visible = false;
    lbl_hex1_grade_weight_t.Visible = false;
    lbl_hex2_grade_weight_t.Visible = false;
    lbl_hex3_grade_weight_t.Visible = false;
    lbl_hex4_grade_weight_t.Visible = false;
    lbl_hex5_grade_weight_t.Visible = false;
    lbl_hex6_grade_weight_t.Visible = false;
    lbl_year_grade_weight_t.Visible = false;
    lbl_exam_grade_weight_year_t.Visible = false;
    lbl_exam_grade_weight_t1.Visible = false;
    lbl_exam_grade_weight_t2.Visible = false;
    lbl_exam_grade_weight_t3.Visible = false;
    lbl_exam_grade_weight_s1.Visible = false;
    lbl_exam_grade_weight_s2.Visible = false;
    lbl_qtr1_grade_weight_y.Visible = false;
    lbl_qtr2_grade_weight_y.Visible = false;
    lbl_hex1_grade_weight_y.Visible = false;
    lbl_hex2_grade_weight_y.Visible = false;
    lbl_hex3_grade_weight_y.Visible = false;
    lbl_hex4_grade_weight_y.Visible = false;
    lbl_sem1_grade_weight_y.Visible = false;
    lbl_sem2_grade_weight_y.Visible = false;
    lbl_tri1_grade_weight_y.Visible = false;
    lbl_tri2_grade_weight_y.Visible = false;
    lbl_tri3_grade_weight_y.Visible = false;
    lbl_exam_grade_weight_y.Visible = false;
    lbl_summer_grade_weight.Visible = false;

    // Outer switch on grading scheme id, inner switch on the section's term code. A term code no
    // inner case handles leaves every label hidden, with only the placeholders set by the outer
    // case.
    switch (grading_scheme_id)
    {
      // Term 2 shows Q1, Q2 and the S1 total. Term 3 also shows the year row, carrying S1 forward,
      // and ends at the YR total.
      case 1:
        ph_tri_calc_weights.Visible = false;
        ph_sem_calc_weights.Visible = true;

        switch (course_section_term_code)
        {
          case 2:
            ph_year_calc_weights.Visible = false;

            lbl_qtr1_grade_weight.Visible = true;
            lbl_qtr2_grade_weight.Visible = true;
            lbl_sem1_grade_weight.Visible = true;
            // The label that ends a row gets its text replaced by an arrow and the period it
            // produces, e.g. "-> S1".
            lbl_sem1_grade_weight.Text = "-> S1";

            break;

          case 3:
            ph_year_calc_weights.Visible = true;

            lbl_sem1_grade_weight_y.Visible = true;

            lbl_qtr3_grade_weight.Visible = true;
            lbl_qtr4_grade_weight.Visible = true;
            // The S2 label is shown with its query text, for example "S2=50", because the arrow
            // goes on the YR label at the end of this row.
            lbl_sem2_grade_weight.Visible = true;

            if (is_exams_included)
            { lbl_exam_grade_weight_year_s.Visible = true; }
            lbl_year_grade_weight_s.Visible = true;
            lbl_year_grade_weight_s.Text = "-> YR";

            break;
        }

        break;

      // Each semester ends at its own total, with an optional exam weight per semester, and the
      // year row stays hidden for both terms.
      case 2:
        ph_tri_calc_weights.Visible = false;
        ph_sem_calc_weights.Visible = true;

        switch (course_section_term_code)
        {
          case 2:
            ph_year_calc_weights.Visible = false;

            lbl_qtr1_grade_weight.Visible = true;
            lbl_qtr2_grade_weight.Visible = true;
            if (is_exams_included)
            { lbl_exam_grade_weight_s1.Visible = true; }
            lbl_sem1_grade_weight.Visible = true;
            lbl_sem1_grade_weight.Text = "-> S1";

            break;

          case 3:
            ph_year_calc_weights.Visible = false;

            lbl_qtr3_grade_weight.Visible = true;
            lbl_qtr4_grade_weight.Visible = true;
            if (is_exams_included)
            { lbl_exam_grade_weight_s2.Visible = true; }
            lbl_sem2_grade_weight.Visible = true;
            lbl_sem2_grade_weight.Text = "-> S2";

            break;
        }

        break;

      // Only term 3 is handled, and the loader drops this scheme's term 2 rows. The trimester
      // placeholder is not set here. The year row shows Q1 and Q2, and the semester row shows Q3,
      // Q4, the optional exam, and the YR total.
      case 3:
        switch (course_section_term_code)
        {
          case 3:
            ph_year_calc_weights.Visible = true;

            lbl_qtr1_grade_weight_y.Visible = true;
            lbl_qtr2_grade_weight_y.Visible = true;

            ph_sem_calc_weights.Visible = true;

            lbl_qtr3_grade_weight.Visible = true;
            lbl_qtr4_grade_weight.Visible = true;
            if (is_exams_included)
            { lbl_exam_grade_weight_year_s.Visible = true; }
            lbl_year_grade_weight_s.Visible = true;
            lbl_year_grade_weight_s.Text = "-> YR";

            break;
        }
        break;

      // Same layout as scheme 1, with H1 to H3 feeding S1 in term 2, and H4 to H6 plus S2 feeding
      // YR in term 3.
      case 5:
        ph_tri_calc_weights.Visible = false;
        ph_sem_calc_weights.Visible = true;

        switch (course_section_term_code)
        {
          case 2:
            ph_year_calc_weights.Visible = false;

            lbl_hex1_grade_weight_s.Visible = true;
            lbl_hex2_grade_weight_s.Visible = true;
            lbl_hex3_grade_weight_s.Visible = true;
            lbl_sem1_grade_weight.Visible = true;
            lbl_sem1_grade_weight.Text = "-> S1";

            break;

          case 3:
            ph_year_calc_weights.Visible = true;

            lbl_sem1_grade_weight_y.Visible = true;

            lbl_hex4_grade_weight_s.Visible = true;
            lbl_hex5_grade_weight_s.Visible = true;
            lbl_hex6_grade_weight_s.Visible = true;
            lbl_sem2_grade_weight.Visible = true;

            if (is_exams_included)
            { lbl_exam_grade_weight_year_s.Visible = true; }
            lbl_year_grade_weight_s.Visible = true;
            lbl_year_grade_weight_s.Text = "-> YR";

            break;
        }

        break;

      // Same layout as scheme 2, using H1 to H3 and H4 to H6 in place of the quarter labels.
      case 6:
        ph_tri_calc_weights.Visible = false;
        ph_sem_calc_weights.Visible = true;

        switch (course_section_term_code)
        {
          case 2:
            ph_year_calc_weights.Visible = false;

            lbl_hex1_grade_weight_s.Visible = true;
            lbl_hex2_grade_weight_s.Visible = true;
            lbl_hex3_grade_weight_s.Visible = true;
            if (is_exams_included)
            { lbl_exam_grade_weight_s1.Visible = true; }
            lbl_sem1_grade_weight.Visible = true;
            lbl_sem1_grade_weight.Text = "-> S1";

            break;

          case 3:
            ph_year_calc_weights.Visible = false;

            lbl_hex4_grade_weight_s.Visible = true;
            lbl_hex5_grade_weight_s.Visible = true;
            lbl_hex6_grade_weight_s.Visible = true;
            if (is_exams_included)
            { lbl_exam_grade_weight_s2.Visible = true; }
            lbl_sem2_grade_weight.Visible = true;
            lbl_sem2_grade_weight.Text = "-> S2";

            break;
        }

        break;

      // Same layout as scheme 3 with hex labels. The year row shows H1 to H3, and the semester row
      // shows H4 to H6, the optional exam, and YR.
      case 7:
        switch (course_section_term_code)
        {
          case 3:
            ph_year_calc_weights.Visible = true;

            lbl_hex1_grade_weight_y.Visible = true;
            lbl_hex2_grade_weight_y.Visible = true;
            lbl_hex3_grade_weight_y.Visible = true;

            ph_sem_calc_weights.Visible = true;

            lbl_hex4_grade_weight_s.Visible = true;
            lbl_hex5_grade_weight_s.Visible = true;
            lbl_hex6_grade_weight_s.Visible = true;
            if (is_exams_included)
            { lbl_exam_grade_weight_year_s.Visible = true; }
            lbl_year_grade_weight_s.Visible = true;
            lbl_year_grade_weight_s.Text = "-> YR";

            break;
        }

        break;

      // Term 2 only hides the year row and shows no labels; the loader removes those rows. Term 3
      // shows S1 in the year row, then S2, the optional exam, and YR.
      case 9:
        ph_tri_calc_weights.Visible = false;
        ph_sem_calc_weights.Visible = true;

        switch (course_section_term_code)
        {
          case 2:
            ph_year_calc_weights.Visible = false;

            break;

          case 3:
            ph_year_calc_weights.Visible = true;

            lbl_sem1_grade_weight_y.Visible = true;

            lbl_sem2_grade_weight.Visible = true;
            if (is_exams_included)
            { lbl_exam_grade_weight_year_s.Visible = true; }
            lbl_year_grade_weight_s.Visible = true;
            lbl_year_grade_weight_s.Text = "-> YR";

            break;
        }

        break;

      // Same labels as scheme 2, but the year row is hidden before the inner switch, so it stays
      // hidden for any term code.
      case 12:
        ph_year_calc_weights.Visible = false;
        ph_tri_calc_weights.Visible = false;
        ph_sem_calc_weights.Visible = true;

        switch (course_section_term_code)
        {
          case 2:
            lbl_qtr1_grade_weight.Visible = true;
            lbl_qtr2_grade_weight.Visible = true;
            if (is_exams_included)
            { lbl_exam_grade_weight_s1.Visible = true; }
            lbl_sem1_grade_weight.Visible = true;
            lbl_sem1_grade_weight.Text = "-> S1";

            break;

          case 3:
            lbl_qtr3_grade_weight.Visible = true;
            lbl_qtr4_grade_weight.Visible = true;
            if (is_exams_included)
            { lbl_exam_grade_weight_s2.Visible = true; }
            lbl_sem2_grade_weight.Visible = true;
            lbl_sem2_grade_weight.Text = "-> S2";

            break;
        }

        break;

      // Hex version of scheme 12: H1 to H3 feed S1 in term 2, H4 to H6 feed S2 in term 3, and
      // there is no year row.
      case 14:
        ph_year_calc_weights.Visible = false;
        ph_tri_calc_weights.Visible = false;
        ph_sem_calc_weights.Visible = true;

        switch (course_section_term_code)
        {
          case 2:
            lbl_hex1_grade_weight_s.Visible = true;
            lbl_hex2_grade_weight_s.Visible = true;
            lbl_hex3_grade_weight_s.Visible = true;
            if (is_exams_included)
            { lbl_exam_grade_weight_s1.Visible = true; }
            lbl_sem1_grade_weight.Visible = true;
            lbl_sem1_grade_weight.Text = "-> S1";

            break;

          case 3:
            lbl_hex4_grade_weight_s.Visible = true;
            lbl_hex5_grade_weight_s.Visible = true;
            lbl_hex6_grade_weight_s.Visible = true;
            if (is_exams_included)
            { lbl_exam_grade_weight_s2.Visible = true; }
            lbl_sem2_grade_weight.Visible = true;
            lbl_sem2_grade_weight.Text = "-> S2";

            break;
        }

        break;

      // Schemes 18 and 23 share this branch and use only the trimester row. Terms 8, 9 and 10 each
      // show two hex weights, an optional exam, and their own trimester total.
      case 18:
      case 23:
        ph_year_calc_weights.Visible = false;
        ph_tri_calc_weights.Visible = true;
        ph_sem_calc_weights.Visible = false;

        switch (course_section_term_code)
        {
          case 8:
            lbl_hex1_grade_weight_t.Visible = true;
            lbl_hex2_grade_weight_t.Visible = true;
            if (is_exams_included)
            { lbl_exam_grade_weight_t1.Visible = true; }
            lbl_tri1_grade_weight.Visible = true;
            lbl_tri1_grade_weight.Text = "-> T1";

            break;

          case 9:
            lbl_hex3_grade_weight_t.Visible = true;
            lbl_hex4_grade_weight_t.Visible = true;
            if (is_exams_included)
            { lbl_exam_grade_weight_t2.Visible = true; }
            lbl_tri2_grade_weight.Visible = true;
            lbl_tri2_grade_weight.Text = "-> T2";

            break;

          case 10:
            lbl_hex5_grade_weight_t.Visible = true;
            lbl_hex6_grade_weight_t.Visible = true;
            if (is_exams_included)
            { lbl_exam_grade_weight_t3.Visible = true; }
            lbl_tri3_grade_weight.Visible = true;
            lbl_tri3_grade_weight.Text = "-> T3";

            break;
        }

        break;

      // Terms 8 and 9 show two hex weights and a trimester total with no exam. Term 10 adds the
      // year row with T1 and T2, then H5, H6, T3, the optional exam, and the YR total.
      case 22:
        ph_tri_calc_weights.Visible = true;
        ph_sem_calc_weights.Visible = false;

        switch (course_section_term_code)
        {
          case 8:
            ph_year_calc_weights.Visible = false;

            lbl_hex1_grade_weight_t.Visible = true;
            lbl_hex2_grade_weight_t.Visible = true;
            lbl_tri1_grade_weight.Visible = true;
            lbl_tri1_grade_weight.Text = "-> T1";

            break;

          case 9:
            ph_year_calc_weights.Visible = false;

            lbl_hex3_grade_weight_t.Visible = true;
            lbl_hex4_grade_weight_t.Visible = true;
            lbl_tri2_grade_weight.Visible = true;
            lbl_tri2_grade_weight.Text = "-> T2";

            break;

          case 10:
            ph_year_calc_weights.Visible = true;

            lbl_tri1_grade_weight_y.Visible = true;
            lbl_tri2_grade_weight_y.Visible = true;

            lbl_hex5_grade_weight_t.Visible = true;
            lbl_hex6_grade_weight_t.Visible = true;
            // T3 keeps its query text here, because YR is the total for this row.
            lbl_tri3_grade_weight.Visible = true;
            if (is_exams_included)
            { lbl_exam_grade_weight_year_t.Visible = true; }
            lbl_year_grade_weight_t.Visible = true;
            lbl_year_grade_weight_t.Text = "-> YR";

            break;
        }

        break;

      // Only term 10 is handled, and the loader drops this scheme's terms 8 and 9. The semester
      // placeholder is not touched. The year row shows H1 to H4, and the trimester row shows H5,
      // H6, the optional exam, and YR.
      case 24:
        switch (course_section_term_code)
        {
          case 10:
            ph_year_calc_weights.Visible = true;

            lbl_hex1_grade_weight_y.Visible = true;
            lbl_hex2_grade_weight_y.Visible = true;
            lbl_hex3_grade_weight_y.Visible = true;
            lbl_hex4_grade_weight_y.Visible = true;

            ph_tri_calc_weights.Visible = true;

            lbl_hex5_grade_weight_t.Visible = true;
            lbl_hex6_grade_weight_t.Visible = true;
            if (is_exams_included)
            { lbl_exam_grade_weight_year_t.Visible = true; }
            lbl_year_grade_weight_t.Visible = true;
            lbl_year_grade_weight_t.Text = "-> YR";

            break;
        }

        break;

      // Terms 8 and 9 only hide the year row, and the loader removes those rows. Term 10 shows T1
      // and T2 in the year row, then T3, the optional exam, and YR.
      case 26:
        ph_tri_calc_weights.Visible = true;
        ph_sem_calc_weights.Visible = false;

        switch (course_section_term_code)
        {
          case 8:
          case 9:
            ph_year_calc_weights.Visible = false;

            break;

          case 10:
            ph_year_calc_weights.Visible = true;

            lbl_tri1_grade_weight_y.Visible = true;
            lbl_tri2_grade_weight_y.Visible = true;

            lbl_tri3_grade_weight.Visible = true;
            if (is_exams_included)
            { lbl_exam_grade_weight_year_t.Visible = true; }
            lbl_year_grade_weight_t.Visible = true;
            lbl_year_grade_weight_t.Text = "-> YR";

            break;
        }

        break;

      // Only the summer row and its label are switched on. The year, trimester and semester
      // placeholders keep their markup visibility.
      case 29:
        ph_smr_calc_weights.Visible = true;

        lbl_summer_grade_weight.Visible = true;

        break;

      // Hides the trimester and semester rows; the year and summer placeholders keep their markup
      // visibility.
      default:
        ph_tri_calc_weights.Visible = false;
        ph_sem_calc_weights.Visible = false;

        break;
    }
  }
}
