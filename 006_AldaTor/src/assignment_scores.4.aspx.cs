/*
 * Builds a printable summary popup for one student's grades in the current course section when the
 * student's name link is clicked. Course, section, term and grading settings come from hidden
 * fields, and session DataTables filled earlier by the page supply the scores and category
 * averages. MySQL queries then load the student's categories and assignments, whose placeholder
 * columns are overwritten with display text, notes and blank or missing flags. Competency
 * standards, benchmarks and assessments follow, queried by report year, coloured from result
 * definitions and split into stand-alone and assignment-linked sets. The seven tables are joined
 * by named DataRelations in one DataSet, bound to repeaters, and the modal popup is shown.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;

using AjaxControlToolkit;
using MySql.Data.MySqlClient;
using Telerik.Web.UI;
using FileHelpers;
using System.Net.Mail;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Classroom.v1;
using Google.Apis.Classroom.v1.Data;
using Google.Apis.Services;
using Google.Apis.Util.Store;
using AldaTor;
using TelmeLio;

public partial class Scores_assignment_scores : System.Web.UI.Page
{
  /// <summary>
  /// Runs once per click. The clicked LinkButton's CommandArgument carries the student's StuRefNum,
  /// and that number narrows every query and every session-table filter below to this one student.
  /// Work runs top to bottom with no early exit after the midterm check, so a failure in any query
  /// or lookup stops the popup from opening.
  /// </summary>
  protected void lb_student_name_OnClick(object sender, EventArgs e)
  {
    // When the term dropdown holds "M", the handler registers a client alert and returns before
    // reading anything. The popup labels and repeaters keep whatever content they had, and the
    // modal is not shown.
    if (ddl_grade_term.SelectedValue == "M")
    {
      ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "StudentSummary", "<script language='javascript'>alert('The Student Summary is not available when viewing Midterms.'); </script>", false);

      return;
    }

    // The sender is cast without a type check, so the handler must only be wired to LinkButtons.
    // Their CommandArgument must hold a whole number, because Convert.ToInt64 throws on anything
    // else.
    LinkButton lb_StudentName = (LinkButton) sender;

    // All three grade-mode placeholders are hidden first. The GradeCalculation switch near the end
    // then shows only the one that matches the mode, and a mode outside 1 to 3 leaves all three
    // hidden.
    ph_weight.Visible = false;
    ph_total_points.Visible = false;
    ph_logic_rule.Visible = false;

    // The parsed number is concatenated straight into each SQL string and each DataTable filter
    // below, so it must stay a numeric type for those texts to remain valid.
    Int64 StuRefNum = Convert.ToInt64(lb_StudentName.CommandArgument);

    // ClientNum is used only in the assignment loop, for the LI/MI half-credit setting and the
    // percentage floor check. SchoolNum is passed to the show-percentages setting.
    int ClientNum = Lic_Specs.GetClientNumAsLong();
    Int16 SchoolNum = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);
    // The session year is read only for the percentage floor check in the assignment loop. It has
    // no effect on which tables are queried.
    Int16 AYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

    // ========================================================
    // Retrieve the Table names for the current Year.

    string student_tn               = SqlTableDefinitions.GetAYearTablename("Students");
    string SysInfo_Teachers         = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");

    // Retrieve the Table names for the current Year and Building.

    string catg_tn                  = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");
    // These per-year, per-building tables hold the category definitions, the assignment
    // definitions and the per-student grade rows. Every category, assignment and competency query
    // below joins against them.
    string assgmt_tn                = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");
    string grade_tn                 = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
    // These values come from hidden fields the page must fill before a name can be clicked.
    // Convert.ToInt32 throws FormatException on an empty field value, so a missing value stops the
    // handler here.
    int CourseNumber                = Convert.ToInt32(hdn_course_number.Value);
    int SectionID                   = Convert.ToInt32(hdn_course_section_id.Value);
    int GradeTermCode             = Convert.ToInt32(hdn_grade_term_code.Value);
    // The teacher is found from the course and section, not from the logged-in user. Its number
    // filters the category and competency queries, and its name fills the teacher labels on both
    // reports.
    int TeacherNumber               = Gradebook.GetCourseSectionTeacherNumber(CourseNumber, SectionID);
    string TeacherName              = Gradebook.GetCourseSectionTeacherName(TeacherNumber);
    // GradeCalculation picks the grade-line format below and, at the end, which repeater is bound.
    // Mode 1 goes with ph_weight, mode 2 with ph_total_points and mode 3 with ph_logic_rule.
    int GradeCalculation            = Convert.ToInt32(hdn_grade_calculation.Value);
    // The hidden field holds an integer, and any nonzero value counts as true. When true, scores
    // are shown as plain numbers, with no " = " suffix and no assignment percentage.
    bool IsGradeScaleBased          = Convert.ToBoolean(Convert.ToInt32(hdn_is_grade_scale_based.Value));
    double GradeScaleMax            = Convert.ToDouble(hdn_grade_scale_max.Value);

    // Both tables must already be in session under these keys. A missing entry gives a null cast,
    // and the Select just below then fails.
    DataTable scores_dt             = (DataTable) Gradebook.GetSessionObj("ScoresDataTable");
    DataTable main_dt               = (DataTable) Gradebook.GetSessionObj("MainDataTable");

    // Only the first match is read, and its length is not checked first. The student therefore
    // must have a row in the main table, which supplies the percentage text, the points text and
    // the numeric grade index.
    DataRow[] foundRows             = main_dt.Select("StuRefNum = " + StuRefNum.ToString());

    string percent_display          = foundRows[0]["PercentageDisplay"].ToString();
    string points_display           = foundRows[0]["Points"].ToString();
    // The grade index is matched against the LineNumber of the grade-value rows to find the name
    // shown after the percentage.
    int letter_Grade                = Convert.ToInt32(foundRows[0]["Grade"]);

    // ========================================================
    // Build the logic rule grade based on the setting.

    // This query will retrieve only the percentage based grade scale items contained in the curent environment.

    string query                    = "";
    string SysInfo_GradeValues      = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_GradeValues");

    // The LineNumber > 0 condition leaves out line zero, so a grade index of 0 never finds a name.
    // In that case the name stays empty.
    query = "SELECT LineNumber AS GradeNumber, Name AS GradeName " +
            "FROM " + SysInfo_GradeValues + " WHERE LineNumber > 0;";
     
    DataTable PercentageLetters_dt  = DataAccess.RunSqlQuerywithDataTable(query);
    // No matching line leaves logicLetterGrade as an empty string. The grade line then ends with a
    // trailing space in modes 1 and 2, and is empty in mode 3.
    DataRow[] letterFoundRows       = PercentageLetters_dt.Select("GradeNumber = " + letter_Grade.ToString());

    string logicLetterGrade         = "";

    if (letterFoundRows.Length > 0)
    {
        logicLetterGrade            = letterFoundRows[0]["GradeName"].ToString();
    }

    // The grade line is built from the main-table texts. Take Points P, PercentageDisplay Q and
    // grade name L: mode 1 shows "Q L", and mode 2 shows "P = Q L" unless the course is
    // grade-scale based, in which case it shows "Q L". Mode 3 shows only "L", and any other mode
    // leaves the label unchanged.
    switch(GradeCalculation)
    {
      case 1:

        lbl_present_grade_data.Text = percent_display + " " + logicLetterGrade;

        break;

      case 2:

        if (IsGradeScaleBased)
        {
            lbl_present_grade_data.Text = percent_display + " " + logicLetterGrade;
        }
        else
        {
            lbl_present_grade_data.Text = points_display + " = " + percent_display + " " + logicLetterGrade;
        }

        break;

      case 3:

        lbl_present_grade_data.Text = logicLetterGrade;

        break;
    }

    // The LEFT JOIN still returns the student when HomeRoom matches no teacher. In that case
    // AdvisorName is DBNull, which prints as an empty string. Rows[0] is read without a check, so
    // the student must exist in the year's student table.
    query = "SELECT CONCAT(s.LastName, ', ', s.FirstName) AS StudentName " +
            ", Teacher AS AdvisorName " +
            "FROM " + student_tn + " s " +
            "LEFT JOIN " + SysInfo_Teachers + " t ON s.HomeRoom = t.TeacherNumber " +
            "WHERE s.StuRefNum = " + StuRefNum.ToString() + ";";

    DataTable StudentInformation_dt = DataAccess.RunSqlQuerywithDataTable(query);

    // DefaultTermCodeDesc must be in session. ToString is called on it directly, so a missing
    // entry fails here.
    lbl_summary_title.Text = "Student Summary for " + Gradebook.GetSessionObj("DefaultTermCodeDesc").ToString();
    lbl_summary_school.Text = Lic_Specs.CurrentBuildingSpecs().lic_Name;
    // The date is written as the full month name, then the day without a leading zero, a comma and
    // the four-digit year. The same pattern is repeated for the competency report header.
    lbl_summary_date.Text = DateTime.Today.ToString("MMMM") + " " + DateTime.Today.Day.ToString() + ", " + DateTime.Today.Year.ToString();
    lbl_summary_student_name_data.Text = StudentInformation_dt.Rows[0]["StudentName"].ToString();
    lbl_summary_teacher_name_data.Text = TeacherName;
    lbl_summary_advisor_name_data.Text = StudentInformation_dt.Rows[0]["AdvisorName"].ToString();
    lbl_summary_subject_data.Text = hdn_course_name.Value;
    lbl_summary_period_data.Text = hdn_course_period.Value;

    // ========================================================
    // Retrieve the categories information

    query = "SELECT DISTINCT cat.CategoryID " +
            ", cat.CategoryName " +
            ", DATE_FORMAT(cat.CategoryDate, '%m/%d/%Y') AS CategoryDate " +
            ", cat.CategoryDate AS CategoryDateOrder " +
            ", cat.CategoryName " +
            ", cat.CourseNumber " +
            ", cat.SectionID " +
            ", cat.GradeTermCode " +
            ", cat.CategoryPoints " +
            ", CONCAT(CAST(cat.CategoryWeight AS CHAR), '%') AS CategoryWeight " +
            ", cat.SortOrder " +
            ", cat.IsExtraCredit " +
            ", '99999' AS CategoryScore " +
            ", 'False' AS BlankScore " +
            ", 'False' AS MissingScore " +
            ", '000.000%' AS RoundedAverage " +
            ", '' AS ScoreNote " +
            ", '000%' AS StandAloneCategoryAverage " +
            "FROM " + grade_tn + " g " +
            "JOIN " + catg_tn + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID " +
            "JOIN " + assgmt_tn + " a ON a.CategoryID = cat.CategoryID " +
            "WHERE g.CourseNumber = " + CourseNumber.ToString() + " " +
            "AND g.SectionID = " + SectionID.ToString() + " " +
            "AND cat.GradeTermCode = " + GradeTermCode.ToString() + " " +
            "AND cat.TeacherNumber = " + TeacherNumber.ToString() + " " +
            "AND g.StuRefNum = " + StuRefNum.ToString() + " " +
            "AND cat.IsSingleAssignmentCategory = 0 " +
            "UNION " +
            "SELECT DISTINCT cat.CategoryID " +
            ", cat.CategoryName " +
            ", DATE_FORMAT(cat.CategoryDate, '%m/%d/%Y') AS CategoryDate " +
            ", cat.CategoryDate AS CategoryDateOrder " +
            ", cat.CategoryName " +
            ", cat.CourseNumber " +
            ", cat.SectionID " +
            ", cat.GradeTermCode " +
            ", cat.CategoryPoints " +
            ", CONCAT(CAST(cat.CategoryWeight AS CHAR), '%') AS CategoryWeight " +
            ", cat.SortOrder " +
            ", cat.IsExtraCredit " +
            ", '99999' AS CategoryScore " +
            ", 'False' AS BlankScore " +
            ", 'False' AS MissingScore " +
            ", '000.000%' AS RoundedAverage " +
            ", '' AS ScoreNote " +
            ", '000%' AS StandAloneCategoryAverage " +
            "FROM " + grade_tn + " g " +
            "JOIN " + catg_tn + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID " +
            "WHERE g.CourseNumber = " + CourseNumber.ToString() + " " +
            "AND g.SectionID = " + SectionID.ToString() + " " +
            "AND cat.GradeTermCode = " + GradeTermCode.ToString() + " " +
            "AND cat.TeacherNumber = " + TeacherNumber.ToString() + " " +
            "AND g.StuRefNum = " + StuRefNum.ToString() + " " +
            "AND cat.IsSingleAssignmentCategory = 1 " +
            "ORDER BY SortOrder ASC, CategoryDateOrder ASC, CategoryID ASC;";

    // The union returns one row per category. Its first half keeps multi-assignment categories
    // only when they have assignment rows, and its second half keeps single-assignment categories
    // without needing any assignment. The quoted literals such as '99999', 'False' and '000.000%'
    // only create text columns for the loop below to overwrite. UNION also removes rows that are
    // identical across both halves, and the final ORDER BY sorts the combined set by SortOrder,
    // then date, then id.
    DataTable categories_dt = DataAccess.RunSqlQuerywithDataTable(query);

    // Assignments are loaded only for categories flagged as not single-assignment. Their weight is
    // formatted with one decimal and a percent sign, except when the category's AssignmentWeights
    // is 3, which leaves the number bare: 12.5 becomes "12.5%" or "12.5". The other quoted
    // literals are again placeholder text columns for the assignment loop.
    query = "SELECT DISTINCT ass.CategoryID " +
            ", ass.AssignmentID " +
            ", DATE_FORMAT(ass.AssignmentDate, '%m/%d/%Y') AS AssignmentDate " +
            ", ass.AssignmentDate AS AssignmentDateOrder " +
            ", ass.AssignmentName " +
            ", ass.AssignmentPoints " +
            ", (CASE WHEN cat.AssignmentWeights = 3 THEN CAST(FORMAT(ass.AssignmentWeight, 1) AS CHAR) ELSE CONCAT(CAST(FORMAT(ass.AssignmentWeight, 1) AS CHAR), '%') END) AS AssignmentWeight " +
            ", '99999' AS AssignmentScore " +
            ", 'False' AS BlankScore " +
            ", 'False' AS MissingScore " +
            ", '000.000%' AS AssignmentAverage " +
            ", '' AS ScoreNote " +
            ", 'False' AS DroppedAssignment " +
            ", cat.IsExtraCredit " +
            ", ass.SortOrder " +
            ", cat.CalculateOption " +
            ", cat.LowScoresToDrop " +
            ", cat.RecentScores " +
            ", cat.DecayingAverage " +
            ", cat.CourseNumber " +
            ", cat.SectionID " +
            ", cat.GradeTermCode " +
            "FROM " + grade_tn + " g " +
            "JOIN " + catg_tn + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID " +
            "JOIN " + assgmt_tn + " ass ON cat.CategoryID = ass.CategoryID " +
            "WHERE g.CourseNumber = " + CourseNumber.ToString() + " " +
            "AND g.SectionID = " + SectionID.ToString() + " " +
            "AND cat.GradeTermCode = " + GradeTermCode.ToString() + " " +
            "AND cat.TeacherNumber = " + TeacherNumber.ToString() + " " +
            "AND g.StuRefNum = " + StuRefNum.ToString() + " " +
            "AND cat.IsSingleAssignmentCategory = 0 " +
            "ORDER BY ass.SortOrder ASC, AssignmentDateOrder ASC, ass.AssignmentID ASC;";

    DataTable assignments_dt = DataAccess.RunSqlQuerywithDataTable(query);
    // This session table holds the per-student category averages, along with the BlankScores and
    // MissingScores counts used by the footer message. It must be present before any of the
    // lookups below run.
    DataTable CategoriesAverages_dt = (DataTable) Gradebook.GetSessionObj("CategoriesPartialsDataTable");

    // Each category row is rewritten in place. Its score text, note, stand-alone average, rounded
    // average and blank/missing flags replace the placeholder values from the query.
    for (int i = 0; i < categories_dt.Rows.Count; i++)
    {
      int CategoryID = Convert.ToInt32(categories_dt.Rows[i]["CategoryID"]);
      bool IsExtraCredit = Convert.ToBoolean(categories_dt.Rows[i]["IsExtraCredit"]);

      // ========================================================================
      // Retrieve the category average.

      DataRow[] foundAverage = CategoriesAverages_dt.Select("CategoryID = " + CategoryID.ToString() + " AND StuRefNum = " + StuRefNum.ToString());

      // A category with no partials row for this student keeps an average of zero. It is then
      // shown as "0.000", or "0.000%" outside grade-scale mode.
      double rounded_average = 0.0d;

      if (foundAverage.Length > 0)
      {
          rounded_average = Convert.ToDouble(foundAverage[0]["RoundedAverage"]);
      }

      // A score row with AssignmentID 0 is the score entered for the category as a whole, as
      // opposed to one of its assignments.
      DataRow[] foundCategoryScoreRows = scores_dt.Select("CategoryID = " + CategoryID.ToString() + " AND AssignmentID = 0 AND StuRefNum = " + StuRefNum.ToString());

      // When no category-level score row exists, all of these defaults stay. The category then
      // shows an empty score and note, empty stand-alone average and false flags, but it still
      // gets a rounded average.
      string score_category                     = "";
      string score_category_display             = "";
      string score_category_note                = "";
      bool blank_score_category                 = false;
      bool missing_score_category               = false;
      bool is_code_score_category               = false;
      double assignmentCategoryScore            = 0.0d;
      double category_points                    = 0.0d;

      // ========================================================
      // THIS CODE WAS TAKEN FROM THE GRADE ENTRY PROGRAM AND
      // ADJUSTED FOR THIS PAGE.
      // ========================================================

      if(foundCategoryScoreRows.Length > 0)
      {
          // Score holds the numeric value, and ScoreDisplay holds what was typed. Code detection
          // below looks only at ScoreDisplay, while numeric formatting reads Score.
          score_category = foundCategoryScoreRows[0]["Score"].ToString();
          score_category_display = foundCategoryScoreRows[0]["ScoreDisplay"].ToString();
          score_category_note = foundCategoryScoreRows[0]["ScoreNote"].ToString();

          // A non-empty note gets a leading asterisk, so a note "late" is shown as "*late". An
          // empty note stays empty.
          if (score_category_note != "")
          {
              score_category_note = "*" + score_category_note;
          }

          // Score Totals for Category.

          blank_score_category      = false;
          missing_score_category    = false;

          // Score codes are recognised by the length of ScoreDisplay. An empty display is a blank
          // entry, and one or two character displays are matched against the known codes. Anything
          // else falls through as a number, including short numbers such as "9" or "10" whose
          // characters match no case. Each recognised code forces the score to "0.0" and displays
          // with a trailing " = ".
          switch (score_category_display.Length)
          {
              case 0:

                  score_category_display = "";
                  // An empty entry counts as blank only outside extra-credit categories. Its Score
                  // value is left as read, so the stand-alone average below is still computed when
                  // Score is non-empty.
                  is_code_score_category = true;

                  if (!IsExtraCredit)
                  {
                      blank_score_category = true;
                  }

                  break;

              case 1:

                  switch (score_category_display[0])
                  {
                      // X zeroes the score but raises neither the blank flag nor the missing flag.
                      case 'X':

                          score_category = "0.0";
                          score_category_display = "X = ";
                          is_code_score_category = true;

                          break;

                      // M zeroes the score and, outside extra credit, raises the missing flag.
                      // That flag is what the popup markup can use to mark the row.
                      case 'M':

                          score_category = "0.0";
                          score_category_display = "M = ";
                          is_code_score_category = true;

                          if (!IsExtraCredit)
                          {
                              missing_score_category = true;
                          }

                          break;

                      case 'P':

                          score_category = "0.0";
                          score_category_display = "P = ";
                          is_code_score_category = true;

                          break;

                      case 'I':

                          score_category = "0.0";
                          score_category_display = "I = ";
                          is_code_score_category = true;

                          break;

                      // A, N, E and C keep their letter and gain the suffix, so "E" becomes "E =
                      // ". They raise no flag.
                      case 'A':
                      case 'N':
                      case 'E':
                      case 'C':

                          score_category = "0.0";
                          score_category_display += " = ";
                          is_code_score_category = true;

                          break;
                  }

                  break;

              case 2:

                  // Two-character codes are dispatched on their second character and then compared
                  // in full. LX, LI and MI raise the missing flag outside extra credit, while HI
                  // and MT do not. Any other pair is treated as a number.
                  switch (score_category_display[1])
                  {
                      case 'X':

                          if (score_category_display == "LX")
                          {
                              score_category = "0.0";
                              score_category_display = "LX = ";
                              is_code_score_category = true;

                              if (!IsExtraCredit)
                              {
                                  missing_score_category = true;
                              }
                          }

                          break;

                      case 'I':

                          if (score_category_display == "LI")
                          {
                              score_category = "0.0";
                              score_category_display = "LI = ";
                              is_code_score_category = true;

                              if (!IsExtraCredit)
                              {
                                  missing_score_category = true;
                              }
                          }
                          else if (score_category_display == "MI")
                          {
                              score_category = "0.0";
                              score_category_display = "MI = ";
                              is_code_score_category = true;

                              if (!IsExtraCredit)
                              {
                                  missing_score_category = true;
                              }
                          }
                          else if (score_category_display == "HI")
                          {
                              score_category = "0.0";
                              score_category_display = "HI = ";
                              is_code_score_category = true;
                          }

                          break;

                      case 'T':

                          if (score_category_display == "MT")
                          {
                              score_category = "0.0";
                              score_category_display += " = ";
                              is_code_score_category = true;
                          }

                          break;
                  }

                  break;
          }

          // Numeric scores are reformatted from the Score column. A Score of 17 shows as "17.00"
          // on a grade scale and as "17.0 = " otherwise. The N format uses the current culture's
          // separators.
          if (!is_code_score_category)
          {
              if (IsGradeScaleBased)
              {
                  score_category_display = Convert.ToDouble(score_category).ToString("N2");
              }
              else
              {
                  score_category_display = Convert.ToDouble(score_category).ToString("N1") + " = ";
              }
          }
      }

      // The score text and note are written back into the category row, replacing the '99999' and
      // empty placeholders from the query.
      categories_dt.Rows[i]["CategoryScore"] = score_category_display;
      categories_dt.Rows[i]["ScoreNote"] = score_category_note;

      // ========================================================
      // Modifications to allo for standing alone single and stacked
      // category average displays.

      if (score_category != "")
      {
        // This runs for any non-empty Score, coded scores included, so a code gives "0%". The
        // divisor is the AssignmentPoints of the category-level score row. For example, 8 of 10
        // gives "80%". The result is not rounded, so a repeating fraction shows many digits, and
        // zero points gives an Infinity or NaN text from double division.
        double sng_score_category           = Convert.ToDouble(score_category);
        category_points	                    = Convert.ToDouble(foundCategoryScoreRows[0]["AssignmentPoints"]);
        assignmentCategoryScore             = (sng_score_category / Convert.ToDouble(category_points)) * 100;
        categories_dt.Rows[i]["StandAloneCategoryAverage"] = assignmentCategoryScore.ToString() + "%";
      }
      else
      {
        categories_dt.Rows[i]["StandAloneCategoryAverage"] = "";
      }

      // The partial average is shown with three decimals. An average of 87.5 becomes "87.500" on a
      // grade scale and "87.500%" otherwise.
      if (IsGradeScaleBased)
      {
          categories_dt.Rows[i]["RoundedAverage"] = Convert.ToDouble(rounded_average).ToString("N3");
      }
      else
      {
          categories_dt.Rows[i]["RoundedAverage"] = Convert.ToDouble(rounded_average).ToString("N3") + "%";
      }

      // The flags are stored as the text True or False in the string columns that the query
      // created from the 'False' literals.
      categories_dt.Rows[i]["BlankScore"] = blank_score_category;
      categories_dt.Rows[i]["MissingScore"] = missing_score_category;

      // When the client and course setting hides percentages, the rounded average is blanked after
      // being formatted. The stand-alone category average is left as computed.
      if (!Lic_Specs.IsShowPercentagesClient(CourseNumber, SchoolNum))
      {
        categories_dt.Rows[i]["RoundedAverage"] = "";
      }
    }

    // ========================================================
    // Retrieve the assignments information

    for (int i = 0; i < assignments_dt.Rows.Count; i++)
    {
      // Each assignment row is rewritten in place in the same way as the categories. Points come
      // from the assignment definition and are used for half credit and for the percentage.
      int CategoryID = Convert.ToInt32(assignments_dt.Rows[i]["CategoryID"]);
      int AssignmentID = Convert.ToInt32(assignments_dt.Rows[i]["AssignmentID"]);
      double total_points = Convert.ToDouble(assignments_dt.Rows[i]["AssignmentPoints"]);
      bool IsExtraCredit = Convert.ToBoolean(assignments_dt.Rows[i]["IsExtraCredit"]);

      // ========================================================================
      // Get Student Score rating data.

      DataRow[] found = scores_dt.Select("StuRefNum = " + StuRefNum.ToString() +
        " AND AssignmentId = " + AssignmentID.ToString() + " AND CategoryId = " + CategoryID.ToString());

      // When the student has no score row for the assignment, these defaults stay. The score and
      // note are empty and all flags are false.
      string score = "";
      string score_display = "";
      string score_note = "";
      bool blank_score = false;
      bool missing_score = false;
      bool dropped = false;
      bool is_code_score = false;

      // Percentage starts as "0%". The clearing check further down sits inside the found block, so
      // an assignment with no score row keeps "0%" beside an empty score.
      string Percentage = "0%";

      if (found.Length > 0)
      {
        score = found[0]["Score"].ToString();
        score_display = found[0]["ScoreDisplay"].ToString();
        score_note = found[0]["ScoreNote"].ToString();

        if (score_note != "")
        {
          score_note = "*" + score_note;
        }

        // A dropped assignment is still listed and only carries the flag. Its score, percentage
        // and missing flag are still worked out as for any other row.
        if (Convert.ToBoolean(found[0]["DroppedAssignment"]))
        {
          // Filter out any dropped assignments.
          dropped = true;
        }

        // ========================================================
        // THIS CODE WAS TAKEN FROM THE GRADE ENTRY PROGRAM AND
        // ADJUSTED FOR THIS PAGE.
        // ========================================================

        blank_score = false;
        missing_score = false;

        // The code scheme matches the category loop with two differences. LI and MI may earn half
        // credit, and numeric scores always use two decimals.
        switch (score_display.Length)
        {
          case 0:

            score_display = "";
            is_code_score = true;

            if (!IsExtraCredit)
            {
              blank_score = true;
            }

            break;

          case 1:

            switch (score_display[0])
            {
              case 'X':

                score = "0.0";
                score_display = "X = ";
                is_code_score = true;

                break;

              case 'M':

                score = "0.0";
                score_display = "M = ";
                is_code_score = true;

                if (!IsExtraCredit)
                {
                  missing_score = true;
                }

                break;

              case 'P':

                score = "0.0";
                score_display = "P = ";
                is_code_score = true;

                break;

              case 'I':

                score = "0.0";
                score_display = "I = ";
                is_code_score = true;

                break;

              case 'A':
              case 'N':
              case 'E':
              case 'C':

                score = "0.0";
                score_display += " = ";
                is_code_score = true;

                break;
            }

            break;

          case 2:

            switch (score_display[1])
            {
              case 'X':

                if (score_display == "LX")
                {
                  score = "0.0";
                  score_display = "LX = ";
                  is_code_score = true;

                  if (!IsExtraCredit)
                  {
                    missing_score = true;
                  }
                }

                break;

              case 'I':

                if (score_display == "LI")
                {
                  score = "0.0";

                  // With half credit on for this client, LI and MI score half the assignment
                  // points: 25 points gives "12.5". The missing flag is still raised outside extra
                  // credit, and the percentage below becomes 50%.
                  if ( Lic_Specs.Is_MI_LI_Count_Half_Client(ClientNum) )
                  {
                    // Half the score quantity.

                    double score_temp = 0.5 * total_points;
                    score = score_temp.ToString("N1");
                  }

                  score_display = "LI = ";
                  is_code_score = true;

                  if (!IsExtraCredit)
                  {
                    missing_score = true;
                  }
                }
                else if (score_display == "MI")
                {
                  score = "0.0";

                  if (Lic_Specs.Is_MI_LI_Count_Half_Client(ClientNum))
                  {
                    // Half the score quantity.
                    double score_temp  = 0.5 * total_points;
                    score = score_temp.ToString("N1");
                  }

                  score_display = "MI = ";
                  is_code_score = true;

                  if (!IsExtraCredit)
                  {
                    missing_score = true;
                  }
                }
                else if (score_display == "HI")
                {
                  score = "0.0";
                  score_display = "HI = ";
                  is_code_score = true;
                }

                break;

              case 'T':

                if (score_display == "MT")
                {
                  score = "0.0";
                  score_display += " = ";
                  is_code_score = true;
                }

                break;
            }

            break;
        }

        // A numeric score of 17 shows as "17.00" on a grade scale and as "17.00 = " otherwise.
        if (!is_code_score)
        {
          if (IsGradeScaleBased)
          {
              score_display = Convert.ToDouble(score).ToString("N2");
          }
          else
          {
              score_display = Convert.ToDouble(score).ToString("N2") + " = ";
          }
        }

        // ========================================================================
        // Percentage calculation round to 0 decimal points.

        double pct = 0.0;

        // The points check keeps zero-point assignments out of the division, which leaves them at
        // "0%". Grade-scale courses show no assignment percentage at all.
        if (total_points > 0 && score != "")
        {
            if (IsGradeScaleBased)
            {
                Percentage = "";
            }
            else
            {
                // The percentage is the score over the assignment points, rounded to a whole
                // number for display: 17 of 20 gives 85, shown as "85%".
                pct = (Convert.ToDouble(score) / total_points) * 100;

                // For this client number, in years before 2021, any percentage below 50 is raised
                // to 50. For example, 3 of 10 gives 30 and is shown as "50%".
                if (ClientNum == 1253 && AYear < 2021)
                {
                    if (pct < 50)
                    {
                        pct = 50;
                    }
                }

                Percentage = pct.ToString("N0") + "%";
            }
        }

        if (score_display == "LX = " || score_display == "X = " || score_display == "M = " || score_display == "" || 
            score_display == "HI = " || score_display == "P = " || score_display == "I = ")
        {
          Percentage = "";
        }
      }

      // The display strings and flags replace the placeholder values from the query. Flags are
      // stored as True or False text.
      assignments_dt.Rows[i]["AssignmentScore"] = score_display;
      assignments_dt.Rows[i]["ScoreNote"] = score_note;
      assignments_dt.Rows[i]["AssignmentAverage"] = Percentage;
      assignments_dt.Rows[i]["BlankScore"] = blank_score;
      assignments_dt.Rows[i]["MissingScore"] = missing_score;
      assignments_dt.Rows[i]["DroppedAssignment"] = dropped;

      // This client and course setting blanks the assignment percentage after it was worked out.
      // It does the same to category averages in the loop above.
      if (!Lic_Specs.IsShowPercentagesClient(CourseNumber, SchoolNum))
      {
        assignments_dt.Rows[i]["AssignmentAverage"] = "";
      }
    }

    // ========================================================
    // Load the show missing message footer.

    int blank_tot = 0;
    int missing_tot = 0;

    // Only non-extra-credit partial rows count. The guard is needed because SUM over no matching
    // rows returns DBNull, which Convert.ToInt32 cannot convert.
    DataRow[] found_categories = CategoriesAverages_dt.Select("StuRefNum = " + StuRefNum.ToString() + " AND IsExtraCredit = 'False'");

    if (found_categories.Length > 0)
    {
        blank_tot = Convert.ToInt32(CategoriesAverages_dt.Compute("SUM(BlankScores)", "StuRefNum = " + StuRefNum.ToString() + " AND IsExtraCredit = 'False'"));
        missing_tot = Convert.ToInt32(CategoriesAverages_dt.Compute("SUM(MissingScores)", "StuRefNum = " + StuRefNum.ToString() + " AND IsExtraCredit = 'False'"));
    }

    string show_missing_score_text = "";

    // Missing scores and blank scores each give their own footer text, and both together give a
    // combined text. When neither total is above zero, the text is empty.
    if (missing_tot > 0 && blank_tot > 0)
    {
        show_missing_score_text = "* Some missing scores and some scores not entered";
    }
    else if (missing_tot > 0)
    {
        show_missing_score_text = "* Some scores are missing";
    }
    else if (blank_tot > 0)
    {
        show_missing_score_text = "* Some scores are not entered";
    }
    else
    {
        show_missing_score_text = "";
    }

    lbl_missing_scores.Text = show_missing_score_text;

    // A client-level setting can blank the footer text after it has been chosen.
    if (Lic_Specs.IsHideMissingAScoreMessageClient())
    {
      lbl_missing_scores.Text = "";
    }

    // Visibility is taken from the computed text, not from the label, so a client that hides the
    // message still gets the label marked visible with empty text.
    lbl_missing_scores.Visible = show_missing_score_text.Length > 0;

    // ========================================================
    // CBG Formative Assessment Report Code.

    // ========================================================
    // Declare table names.

    string gradebook_competency_subjectareas = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_subjectareas");
    string gradebook_competency_benchmarkgroups = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_benchmarkgroups");
    string gradebook_competency_standards = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_standards");
    string gradebook_competency_benchmarks = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_benchmarks");
    string gradebook_competency_benchmarkresults = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_benchmarkresults");
    string gradebook_competency_resultdefs = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_resultdefs");
    string gradebook_competency_assessments = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_assessments");
    string gradebook_competency_assessmentresults = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_assessmentresults");

    // ========================================================
    // Declare table and dataset objects.

    DataTable ds_standards_dt_a, ds_standards_dt_b, ds_benchmarks_dt_a, ds_benchmarks_dt_b, ds_assessments_dt_a, ds_assessments_dt_b, ds_assessments_dt_c;

    // These empty tables are replaced by the query branches and view copies below.
    // ds_assessments_dt_c is first assigned from a view after the assessments have been coloured.
    ds_standards_dt_a = new DataTable();
    ds_standards_dt_b = new DataTable();
    ds_benchmarks_dt_a = new DataTable();
    ds_benchmarks_dt_b = new DataTable();
    ds_assessments_dt_a = new DataTable();
    ds_assessments_dt_b = new DataTable();

    // ========================================================
    // Determine the Year

    int ReportYear = 2000 + Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall;

    // lic_yearAsOfFall is a two-digit year, so 19 gives 2019. At 2019 and above, every competency
    // query, result-definition lookup and relation also matches on GradeTermCode. Earlier years
    // use the same shapes without that column.
    if (ReportYear >= 2019)
    {
        // Year is 2019 or greater.

        DataTable tempdt_standards = new DataTable();

        // Each standard the student has a benchmark result for is returned once. The join to the
        // grade table ties the results to the student's enrolment in this section, and a null
        // CategoryID reads as 0.
        query = "SELECT DISTINCT br.StuRefNum , br.CourseNumber , br.SectionID , br.GradeTermCode , br.SubjectAreaID , br.StandardID , s.Name AS StandardName , IFNULL(s.CategoryID, 0) AS CategoryID " +
                "FROM " + grade_tn + " g " +
                "JOIN " + gradebook_competency_benchmarkresults + " br ON br.StuRefNum = g.StuRefNum " +
                " AND br.CourseNumber = g.CourseNumber " +
                " AND br.SectionID = g.SectionID " +
                "JOIN " + gradebook_competency_standards + " s ON br.CourseNumber = s.CourseNumber " +
                " AND br.SectionID = s.SectionID " +
                " AND br.GradeTermCode = s.GradeTermCode " +
                " AND br.SubjectAreaID = s.SubjectAreaID " +
                " AND br.StandardID = s.ID " +
                "WHERE br.CourseNumber = " + CourseNumber.ToString() + " " +
                "AND br.SectionID = " + SectionID.ToString() + " " +
                "AND br.GradeTermCode = " + GradeTermCode.ToString() + " " +
                "AND br.TeacherNumber = " + TeacherNumber.ToString() + " " +
                "AND br.StuRefNum = " + StuRefNum.ToString() + ";";

        tempdt_standards = DataAccess.RunSqlQuerywithDataTable(query);

        // Clone copies the schema with no rows, which allows column types to be changed before any
        // row is imported. ImportRow then converts the values into the new types. Matching types
        // matter because a DataRelation requires its parent and child columns to have the same
        // types.
        DataTable tempdt_standards2 = tempdt_standards.Clone();

        // The indexes follow the SELECT order. In this branch 1 to 3 are CourseNumber, SectionID
        // and GradeTermCode, and 7 is CategoryID. Reordering the selected columns changes which
        // columns get retyped.
        tempdt_standards2.Columns[1].DataType = System.Type.GetType("System.Int16");
        tempdt_standards2.Columns[2].DataType = System.Type.GetType("System.Int16");
        tempdt_standards2.Columns[3].DataType = System.Type.GetType("System.Int16");
        tempdt_standards2.Columns[7].DataType = System.Type.GetType("System.Int32");

        foreach (DataRow row in tempdt_standards.Rows)
        {
            tempdt_standards2.ImportRow(row);
        }

        ds_standards_dt_a = tempdt_standards2;
    }
    else
    {
        // Year is 2018 or lower.

        DataTable tempdt_standards = new DataTable();

        query = "SELECT DISTINCT br.StuRefNum " +
                ", br.CourseNumber " +
                ", br.SectionID " +
                ", br.SubjectAreaID " +
                ", br.StandardID " +
                ", s.Name AS StandardName " +
                ", IFNULL(s.CategoryID, 0) AS CategoryID " +
                "FROM " + grade_tn + " g " +
                "JOIN " + gradebook_competency_benchmarkresults + " br ON br.StuRefNum = g.StuRefNum " +
                " AND br.CourseNumber = g.CourseNumber " +
                " AND br.SectionID = g.SectionID " +
                "JOIN " + gradebook_competency_standards + " s ON br.CourseNumber = s.CourseNumber " +
                " AND br.SectionID = s.SectionID " +
                " AND br.SubjectAreaID = s.SubjectAreaID " +
                " AND br.StandardID = s.ID " +
                "WHERE br.CourseNumber = " + CourseNumber.ToString() + " " +
                "AND br.SectionID = " + SectionID.ToString() + " " +
                "AND br.TeacherNumber = " + TeacherNumber.ToString() + " " +
                "AND br.StuRefNum = " + StuRefNum.ToString() + ";";

        tempdt_standards = DataAccess.RunSqlQuerywithDataTable(query);

        DataTable tempdt_standards2 = tempdt_standards.Clone();

        // Without GradeTermCode, CategoryID moves to index 6, so only three columns are retyped in
        // this branch.
        tempdt_standards2.Columns[1].DataType = System.Type.GetType("System.Int16");
        tempdt_standards2.Columns[2].DataType = System.Type.GetType("System.Int16");
        tempdt_standards2.Columns[6].DataType = System.Type.GetType("System.Int32");

        foreach (DataRow row in tempdt_standards.Rows)
        {
            tempdt_standards2.ImportRow(row);
        }

        ds_standards_dt_a = tempdt_standards2;
    }

    // Only standards not tied to a category, which read as CategoryID 0, go to the standards table
    // bound to the competency report.
    DataView view = new DataView(ds_standards_dt_a);
    view.RowFilter = "CategoryID = 0";

    ds_standards_dt_b = view.ToTable();

    // ========================================================
    // Load benchmarks.

    DataTable tempdt = new DataTable();

    // Benchmarks are loaded with the category and assignment they may be linked to. For 2019 and
    // above the query also builds a text such as "Assignment Score - Most Recent Scores (3)" from
    // the calculation type and option. The LEFT JOIN to assessment results gives
    // CalculatedResultID 0 when no calculated result exists.
    if(ReportYear >= 2019){

        // Year is 2019 or greater.

        tempdt = DataAccess.RunSqlQuerywithDataTable(
        "SELECT DISTINCT br.StuRefNum " +
        ", br.CourseNumber " +
        ", br.SectionID " +
        ", br.GradeTermCode " +
        ", br.SubjectAreaID " +
        ", br.StandardID " +
        ", br.BenchmarkID " +
        ", b.Name AS BenchmarkName " +
        ", IFNULL(b.CategoryID, 0) AS CategoryID " +
        ", IFNULL(b.AssignmentID, 0) AS AssignmentID " +
        ", CONCAT((CASE WHEN b.AssessmentCalculationType = 0 THEN 'None' " +
        "WHEN b.AssessmentCalculationType = 1 THEN 'Assignment Score' " +
        "WHEN b.AssessmentCalculationType = 2 THEN 'Benchmark Result' END), ' - ', " +
        "(CASE WHEN b.CalculateOption = 1 AND b.AssessmentCalculationType > 0 THEN CONCAT('High Scores (', b.HighScoresToUse, ')') " +
        "WHEN b.CalculateOption = 2 AND b.AssessmentCalculationType > 0 THEN CONCAT('Most Recent Scores (', b.RecentScores, ')') " +
        "WHEN b.CalculateOption = 3 AND b.AssessmentCalculationType > 0 THEN CONCAT('Decaying Average (', b.DecayingAverage, '%)') " +
        "WHEN b.CalculateOption = 4 AND b.AssessmentCalculationType > 0 THEN CONCAT('Proficiency Target (', b.ProficiencyTargetNumber, ')') " +
        "ELSE CONCAT('') END)) AS AssessmentCalculation " +
        ", IFNULL(ar.CalculatedResultID, 0) AS CalculatedResultID " +
        ", '' AS CalculatedResultName " +
        ", '' AS CalculatedResultColor " +
        ", '' AS CalculatedResultNameDescription " +
        "FROM " + grade_tn + " g " +
        "JOIN " + gradebook_competency_benchmarkresults + " br ON br.StuRefNum = g.StuRefNum " + 
        " AND br.CourseNumber = g.CourseNumber " +
        " AND br.SectionID = g.SectionID " +
        "JOIN " + gradebook_competency_benchmarks + " b ON br.CourseNumber = b.CourseNumber " +
        " AND br.SectionID = b.SectionID " +
        " AND br.GradeTermCode = b.GradeTermCode " +
        " AND br.SubjectAreaID = b.SubjectAreaID " +
        " AND br.StandardID = b.StandardID " +
        " AND br.BenchmarkID = b.ID " +
        "LEFT JOIN " + gradebook_competency_assessmentresults + " ar " +
        "ON ar.CourseNumber = br.CourseNumber " +
        "AND ar.SectionID = br.SectionID " +
        "AND ar.GradeTermCode = br.GradeTermCode " +
        "AND ar.SubjectAreaID = br.SubjectAreaID " +
        "AND ar.StandardID = br.StandardID " +
        "AND ar.BenchmarkID = br.BenchmarkID " +
        "AND ar.StuRefNum = br.StuRefNum " +
        "WHERE br.CourseNumber = " + CourseNumber.ToString() + " " +
        "AND br.SectionID = " + SectionID.ToString() + " " +
        "AND br.GradeTermCode = " + GradeTermCode.ToString() + " " +
        "AND br.TeacherNumber = " + TeacherNumber.ToString() + " " +
        "AND br.StuRefNum = " + StuRefNum.ToString() + ";");

        // In the 2019 benchmark SELECT, indexes 1 to 3 are the course, section and term, and 8 and
        // 9 are CategoryID and AssignmentID. These are the columns used by the relations built
        // later.
        DataTable tempdt2 = tempdt.Clone();

        tempdt2.Columns[1].DataType = System.Type.GetType("System.Int16");
        tempdt2.Columns[2].DataType = System.Type.GetType("System.Int16");
        tempdt2.Columns[3].DataType = System.Type.GetType("System.Int16");
        tempdt2.Columns[8].DataType = System.Type.GetType("System.Int32");
        tempdt2.Columns[9].DataType = System.Type.GetType("System.Int32");

        foreach (DataRow row in tempdt.Rows)
        {
            tempdt2.ImportRow(row);
        }

        ds_benchmarks_dt_a = tempdt2;

    }else{

        // Year is 2018 or lower.

        tempdt = DataAccess.RunSqlQuerywithDataTable(
        "SELECT DISTINCT br.StuRefNum " +
        ", br.CourseNumber " +
        ", br.SectionID " +
        ", br.SubjectAreaID " +
        ", br.StandardID " +
        ", br.BenchmarkID " +
        ", b.Name AS BenchmarkName " +
        ", IFNULL(b.CategoryID, 0) AS CategoryID " +
        ", IFNULL(b.AssignmentID, 0) AS AssignmentID " +
        ", '' AS AssessmentCalculation " +
        ", 0 AS CalculatedResultID " +
        ", '' AS CalculatedResultName " +
        ", '' AS CalculatedResultColor " +
        ", '' AS CalculatedResultNameDescription " +
        "FROM " + grade_tn + " g " +
        "JOIN " + gradebook_competency_benchmarkresults + " br ON br.StuRefNum = g.StuRefNum " + 
        " AND br.CourseNumber = g.CourseNumber " +
        " AND br.SectionID = g.SectionID " +
        "JOIN " + gradebook_competency_benchmarks + " b ON br.CourseNumber = b.CourseNumber " +
        " AND br.SectionID = b.SectionID " +
        " AND br.SubjectAreaID = b.SubjectAreaID " +
        " AND br.StandardID = b.StandardID " +
        " AND br.BenchmarkID = b.ID " +
        "WHERE br.CourseNumber = " + CourseNumber.ToString() + " " +
        "AND br.SectionID = " + SectionID.ToString() + " " +
        "AND br.TeacherNumber = " + TeacherNumber.ToString() + " " +
        "AND br.StuRefNum = " + StuRefNum.ToString() + ";");

        // Without GradeTermCode, CategoryID and AssignmentID sit at indexes 7 and 8. The
        // earlier-year query also fixes CalculatedResultID at 0, so these benchmarks are always
        // shown uncoloured.
        DataTable tempdt2 = tempdt.Clone();

        tempdt2.Columns[1].DataType = System.Type.GetType("System.Int16");
        tempdt2.Columns[2].DataType = System.Type.GetType("System.Int16");
        tempdt2.Columns[7].DataType = System.Type.GetType("System.Int32");
        tempdt2.Columns[8].DataType = System.Type.GetType("System.Int32");

        foreach (DataRow row in tempdt.Rows)
        {
            tempdt2.ImportRow(row);
        }

        ds_benchmarks_dt_a = tempdt2;

    }

    // Benchmarks with both ids zero are stand-alone and hang under standards. Benchmarks with both
    // ids set are linked to an assignment. A row with only one of the two ids set goes into
    // neither table.
    view = new DataView(ds_benchmarks_dt_a);
    view.RowFilter = "CategoryID = 0 AND AssignmentID = 0";

    ds_benchmarks_dt_b = view.ToTable();

    view = new DataView(ds_benchmarks_dt_a);
    view.RowFilter = "CategoryID <> 0 AND AssignmentID <> 0";

    DataTable ds_benchmarks_dt_c = view.ToTable();

    // ========================================================
    // Load assessments

    DataTable tempdt_assessments = new DataTable();

    // Each assessment result for the student comes with its benchmark's category and assignment
    // link, ordered by AssessmentID. In MySQL, CONCAT with a null note yields null, and an empty
    // note yields a lone asterisk.
    if(ReportYear >= 2019){

        // Year is 2019 or greater.

        tempdt_assessments = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT br.StuRefNum " +
        ", br.CourseNumber " +
        ", br.SectionID " +
        ", br.GradeTermCode " +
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
        ", IFNULL(b.CategoryID, 0) AS CategoryID " +
        ", IFNULL(b.AssignmentID, 0) AS AssignmentID " +
        "FROM " + grade_tn + " g " +
        "JOIN " + gradebook_competency_benchmarkresults + " br ON br.StuRefNum = g.StuRefNum " + 
        " AND br.CourseNumber = g.CourseNumber " +
        " AND br.SectionID = g.SectionID " +
        "JOIN " + gradebook_competency_benchmarks + " b ON br.CourseNumber = b.CourseNumber " +
        " AND br.SectionID = b.SectionID " +
        " AND br.GradeTermCode = b.GradeTermCode " +
        " AND br.SubjectAreaID = b.SubjectAreaID " +
        " AND br.StandardID = b.StandardID " +
        " AND br.BenchmarkID = b.ID " +
        "JOIN " + gradebook_competency_assessments + " ass ON br.CourseNumber = ass.CourseNumber " +
        " AND br.SectionID = ass.SectionID " +
        " AND br.GradeTermCode = ass.GradeTermCode " +
        " AND br.SubjectAreaID = ass.SubjectAreaID " +
        " AND br.StandardID = ass.StandardID " +
        " AND br.BenchmarkID = ass.BenchmarkID " +
        " AND br.AssessmentID = ass.AssessmentID " +
        "WHERE br.CourseNumber = " + CourseNumber.ToString() + " " +
        "AND br.SectionID = " + SectionID.ToString() + " " +
        "AND br.GradeTermCode = " + GradeTermCode.ToString() + " " +
        "AND br.TeacherNumber = " + TeacherNumber.ToString() + " " +
        "AND br.StuRefNum = " + StuRefNum.ToString() + " " +
        "ORDER BY br.AssessmentID;");

        // For 2019 and above, the retyped indexes are the course, section and term plus CategoryID
        // and AssignmentID at 14 and 15. The earlier-year query has them at 13 and 14.
        DataTable tempdt2_assessments = tempdt_assessments.Clone();

        tempdt2_assessments.Columns[1].DataType = System.Type.GetType("System.Int16");
        tempdt2_assessments.Columns[2].DataType = System.Type.GetType("System.Int16");
        tempdt2_assessments.Columns[3].DataType = System.Type.GetType("System.Int16");
        tempdt2_assessments.Columns[14].DataType = System.Type.GetType("System.Int32");
        tempdt2_assessments.Columns[15].DataType = System.Type.GetType("System.Int32");

        foreach (DataRow row in tempdt_assessments.Rows)
        {
            tempdt2_assessments.ImportRow(row);
        }

        ds_assessments_dt_a = tempdt2_assessments;

    }else{

        // Year is 2018 or lower.

        tempdt_assessments = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT br.StuRefNum " +
        ", br.CourseNumber " +
        ", br.SectionID " +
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
        ", IFNULL(b.CategoryID, 0) AS CategoryID " +
        ", IFNULL(b.AssignmentID, 0) AS AssignmentID " +
        "FROM " + grade_tn + " g " +
        "JOIN " + gradebook_competency_benchmarkresults + " br ON br.StuRefNum = g.StuRefNum " + 
        " AND br.CourseNumber = g.CourseNumber " +
        " AND br.SectionID = g.SectionID " +
        "JOIN " + gradebook_competency_benchmarks + " b ON br.CourseNumber = b.CourseNumber " +
        " AND br.SectionID = b.SectionID " +
        " AND br.SubjectAreaID = b.SubjectAreaID " +
        " AND br.StandardID = b.StandardID " +
        " AND br.BenchmarkID = b.ID " +
        "JOIN " + gradebook_competency_assessments + " ass ON br.CourseNumber = ass.CourseNumber " +
        " AND br.SectionID = ass.SectionID " +
        " AND br.SubjectAreaID = ass.SubjectAreaID " +
        " AND br.StandardID = ass.StandardID " +
        " AND br.BenchmarkID = ass.BenchmarkID " +
        " AND br.AssessmentID = ass.AssessmentID " +
        "WHERE br.CourseNumber = " + CourseNumber.ToString() + " " +
        "AND br.SectionID = " + SectionID.ToString() + " " +
        "AND br.TeacherNumber = " + TeacherNumber.ToString() + " " +
        "AND br.StuRefNum = " + StuRefNum.ToString() + " " +
        "ORDER BY br.AssessmentID;");

        DataTable tempdt2_assessments = tempdt_assessments.Clone();

        tempdt2_assessments.Columns[1].DataType = System.Type.GetType("System.Int16");
        tempdt2_assessments.Columns[2].DataType = System.Type.GetType("System.Int16");
        tempdt2_assessments.Columns[13].DataType = System.Type.GetType("System.Int32");
        tempdt2_assessments.Columns[14].DataType = System.Type.GetType("System.Int32");

        foreach (DataRow row in tempdt_assessments.Rows)
        {
            tempdt2_assessments.ImportRow(row);
        }

        ds_assessments_dt_a = tempdt2_assessments;

    }

    // ========================================================
    // Build additional columns.

    DataColumn c = new DataColumn();
    
    // ========================================================
    // Addition of Columns.

    c = new DataColumn();
    // These four text columns are added before the colouring loop fills them. ResultName ends up
    // holding a colour value, copied from the result definition's ResultColor.
    c.DataType = System.Type.GetType("System.String");
    c.ColumnName = "ResultName";
    ds_assessments_dt_a.Columns.Add(c);

    c = new DataColumn();
    c.DataType = System.Type.GetType("System.String");
    c.ColumnName = "ResultCutoff";
    ds_assessments_dt_a.Columns.Add(c);

    c = new DataColumn();
    c.DataType = System.Type.GetType("System.String");
    c.ColumnName = "ResultColor";
    ds_assessments_dt_a.Columns.Add(c);

    c = new DataColumn();
    c.DataType = System.Type.GetType("System.String");
    c.ColumnName = "ResultNameDescription";
    ds_assessments_dt_a.Columns.Add(c);
    
    // ========================================================
    // Load result defs

    string query_result_defs = "";

    // Result definitions for the section and term drive both the colour lookups and the legend.
    // ValueDisplay is blank for definitions not used in calculation, and the ORDER BY puts the
    // highest Value first in the legend.
    if (ReportYear >= 2019)
    {
        // Retrieve this data for major Years 2019 and up.

        query_result_defs = "SELECT CourseNumber " +
        ", SectionID " +
        ", GradeTermCode " +
        ", SubjectAreaID " +
        ", ID " +
        ", Name " +
        ", Description " +
        ", Cutoff " +
        ", ResultColor " +
        ", Value " +
        ", (CASE WHEN IsNotUsedInCalculation = 1 THEN '' ELSE FORMAT(Value, 1) END) AS ValueDisplay " +
        ", IsProficiencyTarget " +
        ", (CASE WHEN IsProficiencyTarget = 1 THEN 'Yes' ELSE 'No' END) AS IsProficiencyTargetDisplay " +
        ", IsNotUsedInCalculation " +
        ", (CASE WHEN IsNotUsedInCalculation = 1 THEN 'Yes' ELSE 'No' END) AS IsNotUsedInCalculationDisplay ";

        // The session setting picks what the ResultNameDescription column holds: 0 gives the
        // formatted value, 1 the name and 2 an empty string. Any other setting adds no such column
        // to the query.
        int CBGResultDisplay = Convert.ToInt32(HttpContext.Current.Session["CBGResultDisplay"]);

        switch (CBGResultDisplay)
        {
            case 0:

                query_result_defs += ", (CASE WHEN IsNotUsedInCalculation = 1 THEN '' ELSE FORMAT(Value, 1) END) AS ResultNameDescription ";

            break;

            case 1:

                query_result_defs += ", Name AS ResultNameDescription ";

            break;

            case 2:

                query_result_defs += ", '' AS ResultNameDescription ";

            break;
        }

        query_result_defs += "FROM " + gradebook_competency_resultdefs + " WHERE CourseNumber = " + CourseNumber.ToString() + " " +
        "AND SectionID = " + SectionID.ToString() + " " +
        "AND GradeTermCode = " + GradeTermCode.ToString() + " " +
        "ORDER BY Value DESC, ValueDisplay DESC;";

    }else{

        // 2018 School Year.

        query_result_defs = "SELECT ID , ResultColor , Name , Description FROM " + gradebook_competency_resultdefs + " " +
        "WHERE CourseNumber = " + CourseNumber.ToString() + " " +
        "AND SectionID = " + SectionID.ToString() + " ORDER BY ID;";

    }

    // This ordered table serves the benchmark colour lookups and is also the legend's data source.
    DataTable resultdefs_dt_I = DataAccess.RunSqlQuerywithDataTable(query_result_defs);

    string query_result_defs2 = "";

    if (ReportYear >= 2019)
    {
        // Retrieve this data for major Years 2019 and up.

        query_result_defs2 = "SELECT CourseNumber " +
        ", SectionID " +
        ", GradeTermCode " +
        ", SubjectAreaID " +
        ", ID " +
        ", Name " +
        ", Description " +
        ", Cutoff " +
        ", ResultColor " +
        ", Value " +
        ", (CASE WHEN IsNotUsedInCalculation = 1 THEN '' ELSE FORMAT(Value, 1) END) AS ValueDisplay " +
        ", IsProficiencyTarget " +
        ", (CASE WHEN IsProficiencyTarget = 1 THEN 'Yes' ELSE 'No' END) AS IsProficiencyTargetDisplay " +
        ", IsNotUsedInCalculation " +
        ", (CASE WHEN IsNotUsedInCalculation = 1 THEN 'Yes' ELSE 'No' END) AS IsNotUsedInCalculationDisplay ";

        int CBGResultDisplay = Convert.ToInt32(HttpContext.Current.Session["CBGResultDisplay"]);

        switch (CBGResultDisplay)
        {
            case 0:

                query_result_defs2 += ", (CASE WHEN IsNotUsedInCalculation = 1 THEN '' ELSE FORMAT(Value, 1) END) AS ResultNameDescription ";

            break;

            case 1:

                query_result_defs2 += ", Name AS ResultNameDescription ";

            break;

            case 2:

                query_result_defs2 += ", '' AS ResultNameDescription ";

            break;
        }

        query_result_defs2 += "FROM " + gradebook_competency_resultdefs + " WHERE CourseNumber = " + CourseNumber.ToString() + " " +
        "AND SectionID = " + SectionID.ToString() + " " +
        "AND GradeTermCode = " + GradeTermCode.ToString() + ";";

    }else{

        // 2018 School Year.

        query_result_defs2 = "SELECT * FROM " + gradebook_competency_resultdefs + " " +
        "WHERE CourseNumber = " + CourseNumber.ToString() + " " +
        "AND SectionID = " + SectionID.ToString() + ";";

    }

    // The second result-definition query has the same columns but no ordering, and it serves only
    // the assessment colour lookups.
    DataTable resultdefs_dt_II = DataAccess.RunSqlQuerywithDataTable(query_result_defs2);

    // Each assessment with a positive ResultID takes the colour and description of its result
    // definition. A zero or negative id gets white, "#FFFFFF". A positive id with no matching
    // definition leaves both columns null.
    for (int i = 0; i < ds_assessments_dt_a.Rows.Count; i++)
    {
        int result_id = Convert.ToInt32(ds_assessments_dt_a.Rows[i]["ResultID"]);

        // Store the results color information.

        if (result_id > 0)
        {
            DataRow[] foundDefRows;

            if (ReportYear >= 2019)
            {
                // Year is 2019 or greater.

                foundDefRows = resultdefs_dt_II.Select("CourseNumber = " + CourseNumber.ToString() + 
                " AND SectionID = " + SectionID.ToString() + 
                " AND GradeTermCode = " + GradeTermCode.ToString() + 
                " AND ID = '" + result_id.ToString() + "'");
            }
            else
            {
                // Year is 2018 or lower.

                foundDefRows = resultdefs_dt_II.Select("CourseNumber = " + CourseNumber.ToString() + 
                " AND SectionID = " + SectionID.ToString() + 
                " AND ID = '" + result_id.ToString() + "'");
            }

            if (foundDefRows.Length > 0)
            {
                ds_assessments_dt_a.Rows[i]["ResultName"] = foundDefRows[0]["ResultColor"].ToString();

                // The description follows the same setting as the query: 0 uses ValueDisplay, 1
                // uses Name and 2 blanks it. Other values leave the column null.
                int CBGResultDisplay = Convert.ToInt32(HttpContext.Current.Session["CBGResultDisplay"]);

                switch (CBGResultDisplay)
                {
                    case 0:

                        ds_assessments_dt_a.Rows[i]["ResultNameDescription"] = foundDefRows[0]["ValueDisplay"].ToString();

                    break;

                    case 1:

                        ds_assessments_dt_a.Rows[i]["ResultNameDescription"] = foundDefRows[0]["Name"].ToString();

                    break;

                    case 2:

                        ds_assessments_dt_a.Rows[i]["ResultNameDescription"] = "";

                    break;
                }

            }
        }
        else
        {
            ds_assessments_dt_a.Rows[i]["ResultName"] = "#FFFFFF";
        }
    }

    // Calculated Result data.

    for (int i = 0; i < ds_benchmarks_dt_b.Rows.Count; i++)
    {
        // Stand-alone benchmarks take their colour from the calculated result. A zero id, which
        // includes every earlier-year row, is coloured white.
        Int16 result_id = Convert.ToInt16(ds_benchmarks_dt_b.Rows[i]["CalculatedResultID"]);

        // Store the results color information.

        if (result_id > 0)
        {
            DataRow[] foundDefRows;

            if (ReportYear >= 2019)
            {
                // Year is 2019 or greater.

                foundDefRows = resultdefs_dt_I.Select("CourseNumber = " + CourseNumber.ToString() + 
                " AND SectionID = " + SectionID.ToString() + 
                " AND GradeTermCode = " + GradeTermCode.ToString() + 
                " AND ID = '" + result_id.ToString() + "'");
            }
            else
            {
                // Year is 2018 or lower.

                foundDefRows = resultdefs_dt_I.Select("CourseNumber = " + CourseNumber.ToString() + 
                " AND SectionID = " + SectionID.ToString() + 
                " AND ID = '" + result_id.ToString() + "'");
            }

            if (foundDefRows.Length > 0)
            {
                ds_benchmarks_dt_b.Rows[i]["CalculatedResultName"] = foundDefRows[0]["ResultColor"].ToString();

                int CBGResultDisplay = Convert.ToInt32(HttpContext.Current.Session["CBGResultDisplay"]);

                switch (CBGResultDisplay)
                {
                    case 0:

                        ds_benchmarks_dt_b.Rows[i]["CalculatedResultNameDescription"] = foundDefRows[0]["ValueDisplay"].ToString();

                    break;

                    case 1:

                        ds_benchmarks_dt_b.Rows[i]["CalculatedResultNameDescription"] = foundDefRows[0]["Name"].ToString();

                    break;

                    case 2:

                        ds_benchmarks_dt_b.Rows[i]["CalculatedResultNameDescription"] = "";

                    break;
                }
            }
        }
        else
        {
            ds_benchmarks_dt_b.Rows[i]["CalculatedResultName"] = "#FFFFFF";
        }
    }

    // Calculated Result data.

    for (int i = 0; i < ds_benchmarks_dt_c.Rows.Count; i++)
    {
        // Assignment-linked benchmarks are coloured by the same rule, also from the ordered
        // definition table.
        Int16 result_id = Convert.ToInt16(ds_benchmarks_dt_c.Rows[i]["CalculatedResultID"]);

        // Store the results color information.

        if (result_id > 0)
        {
            DataRow[] foundDefRows;

            if (ReportYear >= 2019)
            {
                // Year is 2019 or greater.

                 foundDefRows = resultdefs_dt_I.Select("CourseNumber = " + CourseNumber.ToString() + 
                " AND SectionID = " + SectionID.ToString() + 
                " AND GradeTermCode = " + GradeTermCode.ToString() + 
                " AND ID = '" + result_id.ToString() + "'");
            }
            else
            {
                // Year is 2018 or lower.

                foundDefRows = resultdefs_dt_I.Select("CourseNumber = " + CourseNumber.ToString() + 
                " AND SectionID = " + SectionID.ToString() + 
                " AND ID = '" + result_id.ToString() + "'");
            }

            if (foundDefRows.Length > 0)
            {
                ds_benchmarks_dt_c.Rows[i]["CalculatedResultName"] = foundDefRows[0]["ResultColor"].ToString();

                int CBGResultDisplay = Convert.ToInt32(HttpContext.Current.Session["CBGResultDisplay"]);

                switch (CBGResultDisplay)
                {
                    case 0:

                        ds_benchmarks_dt_c.Rows[i]["CalculatedResultNameDescription"] = foundDefRows[0]["ValueDisplay"].ToString();

                    break;

                    case 1:

                        ds_benchmarks_dt_c.Rows[i]["CalculatedResultNameDescription"] = foundDefRows[0]["Name"].ToString();

                    break;

                    case 2:

                        ds_benchmarks_dt_c.Rows[i]["CalculatedResultNameDescription"] = "";

                    break;
                }
            }
        }
        else
        {
            ds_benchmarks_dt_c.Rows[i]["CalculatedResultName"] = "#FFFFFF";
        }
    }

    // The assessment split happens after colouring because ToTable copies rows. The copies
    // therefore carry the filled ResultName and ResultNameDescription values, and rows with only
    // one link id set land in neither table.
    view = new DataView(ds_assessments_dt_a);
    view.RowFilter = "CategoryID = 0 AND AssignmentID = 0";
    ds_assessments_dt_b = view.ToTable();

    view = new DataView(ds_assessments_dt_a);
    view.RowFilter = "CategoryID <> 0 AND AssignmentID <> 0";
    ds_assessments_dt_c = view.ToTable();

    // ========================================================
    // Add All Table(s) to the dataset.

    DataSet ds = new DataSet();

    // ========================================================
    // Report Specific Code starts here.

    // ========================================================
    // Holding Data for the Category Data.

    ds.Tables.Add(categories_dt);
    // The table positions matter, because every relation and binding below refers to tables by
    // index. 0 is categories, 1 assignments, 2 stand-alone standards, 3 stand-alone benchmarks, 4
    // their assessments, 5 linked benchmarks and 6 their assessments.
    ds.Tables.Add(assignments_dt);
    DataColumn[] key1 = new DataColumn[1];
    DataColumn[] foreignKey1 = new DataColumn[1];
    key1[0] = ds.Tables[0].Columns["CategoryID"];
    foreignKey1[0] = ds.Tables[1].Columns["CategoryID"];
    // By default this constructor also adds a unique constraint on the parent columns and a
    // foreign key on the child columns. Category ids must therefore be unique, and every
    // assignment's category must appear among the categories, or the Add throws.
    DataRelation relation1 = new DataRelation("CategoryID", key1, foreignKey1);
    ds.Relations.Add(relation1);

    // ========================================================
    // Holding Data for the CBG Assessment Report.

    ds.Tables.Add(ds_standards_dt_b); // Main Standards.
    ds.Tables.Add(ds_benchmarks_dt_b); // Main Benchmarks.
    ds.Tables.Add(ds_assessments_dt_b);
    ds.Tables.Add(ds_benchmarks_dt_c);
    ds.Tables.Add(ds_assessments_dt_c);

    // Both branches build the same four relations by name. The 2019 branch adds GradeTermCode to
    // every key, and each relation's parent columns must be unique with every child key present in
    // its parent table.
    if (ReportYear >= 2019)
    {
        // Year is 2019 or greater.

        // ========================================================
        // Report Specific Code starts here.

        DataColumn[] foreignKey2 = new DataColumn[5];

        // Report Specific Statement.
        foreignKey2[0] = ds.Tables[1].Columns["CourseNumber"];
        foreignKey2[1] = ds.Tables[1].Columns["SectionID"];
        foreignKey2[2] = ds.Tables[1].Columns["GradeTermCode"];
        foreignKey2[3] = ds.Tables[1].Columns["CategoryID"];
        foreignKey2[4] = ds.Tables[1].Columns["AssignmentID"];

        DataColumn[] key3 = new DataColumn[5];

        // Report Specific Statement.
        key3[0] = ds.Tables[5].Columns["CourseNumber"];
        key3[1] = ds.Tables[5].Columns["SectionID"];
        key3[2] = ds.Tables[5].Columns["GradeTermCode"];
        key3[3] = ds.Tables[5].Columns["CategoryID"];
        key3[4] = ds.Tables[5].Columns["AssignmentID"];

        // Linked benchmarks hang under the assignment they belong to, matched on course, section,
        // term, category and assignment.
        DataRelation relation4 = new DataRelation("AssignmentsStandardsBenchmarks", foreignKey2, key3);
        ds.Relations.Add(relation4);

        DataColumn[] key5 = new DataColumn[8];

        // Report Specific Statement.
        key5[0] = ds.Tables[5].Columns["CourseNumber"];
        key5[1] = ds.Tables[5].Columns["SectionID"];
        key5[2] = ds.Tables[5].Columns["GradeTermCode"];
        key5[3] = ds.Tables[5].Columns["SubjectAreaID"];
        key5[4] = ds.Tables[5].Columns["StandardID"];
        key5[5] = ds.Tables[5].Columns["BenchmarkID"];
        key5[6] = ds.Tables[5].Columns["CategoryID"];
        key5[7] = ds.Tables[5].Columns["AssignmentID"];

        DataColumn[] foreignKey6 = new DataColumn[8];

        // Report Specific Statement.
        foreignKey6[0] = ds.Tables[6].Columns["CourseNumber"];
        foreignKey6[1] = ds.Tables[6].Columns["SectionID"];
        foreignKey6[2] = ds.Tables[6].Columns["GradeTermCode"];
        foreignKey6[3] = ds.Tables[6].Columns["SubjectAreaID"];
        foreignKey6[4] = ds.Tables[6].Columns["StandardID"];
        foreignKey6[5] = ds.Tables[6].Columns["BenchmarkID"];
        foreignKey6[6] = ds.Tables[6].Columns["CategoryID"];
        foreignKey6[7] = ds.Tables[6].Columns["AssignmentID"];

        // Linked assessments hang under their benchmark. The key is the full eight-column path
        // from course through benchmark to category and assignment.
        DataRelation relation6 = new DataRelation("AssignmentsBenchmarksResults", key5, foreignKey6);
        ds.Relations.Add(relation6);

        DataColumn[] key7 = new DataColumn[5];

        // Report Specific Statement.
        key7[0] = ds.Tables[2].Columns["CourseNumber"];
        key7[1] = ds.Tables[2].Columns["SectionID"];
        key7[2] = ds.Tables[2].Columns["GradeTermCode"];
        key7[3] = ds.Tables[2].Columns["SubjectAreaID"];
        key7[4] = ds.Tables[2].Columns["StandardID"];

        DataColumn[] foreignKey8 = new DataColumn[5];

        // Report Specific Statement.
        foreignKey8[0] = ds.Tables[3].Columns["CourseNumber"];
        foreignKey8[1] = ds.Tables[3].Columns["SectionID"];
        foreignKey8[2] = ds.Tables[3].Columns["GradeTermCode"];
        foreignKey8[3] = ds.Tables[3].Columns["SubjectAreaID"];
        foreignKey8[4] = ds.Tables[3].Columns["StandardID"];

        // Stand-alone benchmarks hang under their standard, keyed on course, section, term,
        // subject area and standard.
        DataRelation relation9 = new DataRelation("StandardsBenchmarks", key7, foreignKey8);
        ds.Relations.Add(relation9);

        DataColumn[] key10 = new DataColumn[6];

        // Report Specific Statement.
        key10[0] = ds.Tables[3].Columns["CourseNumber"];
        key10[1] = ds.Tables[3].Columns["SectionID"];
        key10[2] = ds.Tables[3].Columns["GradeTermCode"];
        key10[3] = ds.Tables[3].Columns["SubjectAreaID"];
        key10[4] = ds.Tables[3].Columns["StandardID"];
        key10[5] = ds.Tables[3].Columns["BenchmarkID"];

        DataColumn[] foreignKey11 = new DataColumn[6];

        // Report Specific Statement.
        foreignKey11[0] = ds.Tables[4].Columns["CourseNumber"];
        foreignKey11[1] = ds.Tables[4].Columns["SectionID"];
        foreignKey11[2] = ds.Tables[4].Columns["GradeTermCode"];
        foreignKey11[3] = ds.Tables[4].Columns["SubjectAreaID"];
        foreignKey11[4] = ds.Tables[4].Columns["StandardID"];
        foreignKey11[5] = ds.Tables[4].Columns["BenchmarkID"];

        // Stand-alone assessments hang under their benchmark. The key adds the BenchmarkID to the
        // standard key.
        DataRelation relation10 = new DataRelation("BenchmarksResults", key10, foreignKey11);
        ds.Relations.Add(relation10);

    }else{

        // 2018 School Year.

        // ========================================================
        // Report Specific Code starts here.

        DataColumn[] foreignKey2 = new DataColumn[4];

        // Report Specific Statement.
        foreignKey2[0] = ds.Tables[1].Columns["CourseNumber"];
        foreignKey2[1] = ds.Tables[1].Columns["SectionID"];
        foreignKey2[2] = ds.Tables[1].Columns["CategoryID"];
        foreignKey2[3] = ds.Tables[1].Columns["AssignmentID"];

        DataColumn[] key3 = new DataColumn[4];

        // Report Specific Statement.
        key3[0] = ds.Tables[5].Columns["CourseNumber"];
        key3[1] = ds.Tables[5].Columns["SectionID"];
        key3[2] = ds.Tables[5].Columns["CategoryID"];
        key3[3] = ds.Tables[5].Columns["AssignmentID"];

        // This is the same assignment-to-benchmark link for earlier years, keyed on four columns
        // without GradeTermCode.
        DataRelation relation4 = new DataRelation("AssignmentsStandardsBenchmarks", foreignKey2, key3);
        ds.Relations.Add(relation4);

        DataColumn[] key5 = new DataColumn[7];

        // Report Specific Statement.
        key5[0] = ds.Tables[5].Columns["CourseNumber"];
        key5[1] = ds.Tables[5].Columns["SectionID"];
        key5[2] = ds.Tables[5].Columns["SubjectAreaID"];
        key5[3] = ds.Tables[5].Columns["StandardID"];
        key5[4] = ds.Tables[5].Columns["BenchmarkID"];
        key5[5] = ds.Tables[5].Columns["CategoryID"];
        key5[6] = ds.Tables[5].Columns["AssignmentID"];

        DataColumn[] foreignKey6 = new DataColumn[7];

        // Report Specific Statement.
        foreignKey6[0] = ds.Tables[6].Columns["CourseNumber"];
        foreignKey6[1] = ds.Tables[6].Columns["SectionID"];
        foreignKey6[2] = ds.Tables[6].Columns["SubjectAreaID"];
        foreignKey6[3] = ds.Tables[6].Columns["StandardID"];
        foreignKey6[4] = ds.Tables[6].Columns["BenchmarkID"];
        foreignKey6[5] = ds.Tables[6].Columns["CategoryID"];
        foreignKey6[6] = ds.Tables[6].Columns["AssignmentID"];

        DataRelation relation6 = new DataRelation("AssignmentsBenchmarksResults", key5, foreignKey6);
        // The earlier-year benchmark-to-assessment link uses seven columns.
        ds.Relations.Add(relation6);

        DataColumn[] key7 = new DataColumn[4];

        // Report Specific Statement.
        key7[0] = ds.Tables[2].Columns["CourseNumber"];
        key7[1] = ds.Tables[2].Columns["SectionID"];
        key7[2] = ds.Tables[2].Columns["SubjectAreaID"];
        key7[3] = ds.Tables[2].Columns["StandardID"];

        DataColumn[] foreignKey8 = new DataColumn[4];

        // Report Specific Statement.
        foreignKey8[0] = ds.Tables[3].Columns["CourseNumber"];
        foreignKey8[1] = ds.Tables[3].Columns["SectionID"];
        foreignKey8[2] = ds.Tables[3].Columns["SubjectAreaID"];
        foreignKey8[3] = ds.Tables[3].Columns["StandardID"];

        DataRelation relation9 = new DataRelation("StandardsBenchmarks", key7, foreignKey8);
        // Earlier-year standards link to their benchmarks on course, section, subject area and
        // standard.
        ds.Relations.Add(relation9);

        DataColumn[] key10 = new DataColumn[5];

        // Report Specific Statement.
        key10[0] = ds.Tables[3].Columns["CourseNumber"];
        key10[1] = ds.Tables[3].Columns["SectionID"];
        key10[2] = ds.Tables[3].Columns["SubjectAreaID"];
        key10[3] = ds.Tables[3].Columns["StandardID"];
        key10[4] = ds.Tables[3].Columns["BenchmarkID"];

        DataColumn[] foreignKey11 = new DataColumn[5];

        // Report Specific Statement.
        foreignKey11[0] = ds.Tables[4].Columns["CourseNumber"];
        foreignKey11[1] = ds.Tables[4].Columns["SectionID"];
        foreignKey11[2] = ds.Tables[4].Columns["SubjectAreaID"];
        foreignKey11[3] = ds.Tables[4].Columns["StandardID"];
        foreignKey11[4] = ds.Tables[4].Columns["BenchmarkID"];

        DataRelation relation10 = new DataRelation("BenchmarksResults", key10, foreignKey11);
        // Earlier-year benchmarks link to their assessments on five columns.
        ds.Relations.Add(relation10);
    }

    // ========================================================
    // Report Specific Code ends here.

    switch (GradeCalculation)
    {
        // Only the repeater matching the grade mode is bound, and each gets the category table's
        // default view. Its placeholder is the only one of the three made visible.
        case 1:

            ph_weight.Visible = true;
            ph_total_points.Visible = false;
            ph_logic_rule.Visible = false;

            rpt_categories_w.DataSource = ds.Tables[0].DefaultView;
            rpt_categories_w.DataBind();

            break;

        case 2:

            ph_weight.Visible = false;
            ph_total_points.Visible = true;
            ph_logic_rule.Visible = false;

            rpt_categories_tp.DataSource = ds.Tables[0].DefaultView;
            rpt_categories_tp.DataBind();

            break;

        case 3:

            ph_weight.Visible = false;
            ph_total_points.Visible = false;
            ph_logic_rule.Visible = true;

            rpt_categories_lr.DataSource = ds.Tables[0].DefaultView;
            rpt_categories_lr.DataBind();

            break;
    }

    // ========================================================
    // Report Specific code for the CBG Assessment Report.

    ph_cbg_formative_assessment_report.Visible = false;
    // Both competency sections start hidden on every click, so content from a previous student is
    // not left showing when the current student has none.
    ph_cbg_legend.Visible = false;

    // The competency report appears only when the student has stand-alone standards. Its header
    // repeats the date, student, subject, teacher and advisor values gathered earlier.
    if (ds_standards_dt_b.Rows.Count > 0)
    {
        rpt_standards.DataSource = ds_standards_dt_b;
        rpt_standards.DataBind();

        ph_cbg_formative_assessment_report.Visible = true;
        ph_cbg_legend.Visible = true;

        lbl_date.Text = DateTime.Today.ToString("MMMM") + " " + DateTime.Today.Day.ToString() + ", " + DateTime.Today.Year.ToString();
        lbl_student_data.Text = StudentInformation_dt.Rows[0]["StudentName"].ToString();
        lbl_subject_data.Text = hdn_course_name.Value;
        lbl_teacher_name_data.Text = TeacherName;
        lbl_advisor_name_data.Text = StudentInformation_dt.Rows[0]["AdvisorName"].ToString();
    }

    // Assignment-linked benchmarks show the legend even when the stand-alone report stays hidden.
    if (ds_benchmarks_dt_c.Rows.Count > 0)
    {
        ph_cbg_legend.Visible = true;
    }

    if (ph_cbg_legend.Visible == true)
    {
        // The legend lists the ordered result definitions, highest Value first for 2019 and above
        // and by ID for earlier years.
        rpt_cbg_legend.DataSource = resultdefs_dt_I;
        rpt_cbg_legend.DataBind();
    }
        
    // ========================================================
    // Launch Modal Popup.

    mpe_summary.Show();
    // The popup's update panel is refreshed explicitly, so that the labels and repeaters rebuilt
    // during this postback are sent back to the browser with the modal.
    update_panel_summary.Update();
  }

}
