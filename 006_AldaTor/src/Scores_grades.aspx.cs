/*
 * Builds the score-entry gradebook for the course, section and grade term picked in ddl_courses.
 * LoadAssignments parses that choice and reads the calculation settings, the sorted assignment
 * list, the students and their scores. It assembles an in-memory DataTable with one row per
 * student and one score column and one note column per assignment, and fills in each student's
 * stored term grade and lock flag. AldaTor.Gradebook.CalculateToDate then computes the totals, and
 * the result is bound to gv_main, gv_main_student and gv_main_grade. Intermediate tables are kept
 * in Session under "AssignmentsDataTable", "ScoresDataTable", "CategoriesPartialsDataTable" and
 * "MainDataTable". SetTabs reads "AssignmentsDataTable" back, so it depends on LoadAssignments
 * having run and gv_main having been bound.
 */
using System;
using System.Data;
using System.Web.UI.WebControls;
using Telerik.Web.UI;

public partial class Scores_assignment_scores : System.Web.UI.Page
{
  /// <summary>
  /// Rebuilds the whole page state on each call: it resets the warning placeholders and hidden
  /// fields, then recomputes them from the database, so calling it again after a selection change
  /// replaces everything shown.
  /// </summary>
  protected void LoadAssignments()
  {
    //[Gradebook_Categories
    string gradebook_cat_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");
    string students_tablename = SqlTableDefinitions.GetAYearTablename("Students");
    string grades_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
    string calculation_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_GradeCalculation");
    string scores_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Scores");

    ph_missing_assignments.Visible = false;
    ph_missing_grade_cutoffs.Visible = false;
    ph_manual_grade_entry.Visible = false;

    // Convert.ToBoolean returns false for a null object, so a session flag that was never set
    // behaves as off.
    bool round_to_determine_grade = Convert.ToBoolean(Session["IsRoundToDetermineGrades"]);
    bool sort_by_category         = Convert.ToBoolean(Session["IsSortByCategory"]);
    bool sort_by_newest_oldest    = Convert.ToBoolean(Session["IsSortNewestOldest"]);

    // Cleared here so that the loop over future-dated assignments near the end is the only thing
    // that can set it to "1" for this load.
    hdn_futureDueDate.Value = "";

    // The selected value has the form "<course>X<section>Y<term>". For example "1234X2Y4" gives X
    // at 4 and Y at 6, so course = "1234", section = Substring(5,1) = "2" and term =
    // Substring(7,1) = "4". A value without X or Y makes IndexOf return -1 and Substring throws.
    string selected_course = ddl_courses.SelectedItem.Value;
    int underscore_loc1 = (selected_course.IndexOf("X"));
    int underscore_loc2 = underscore_loc1 + 1;
    int underscore_loc3 = (selected_course.IndexOf("Y"));
    int underscore_loc4 = underscore_loc3 + 1;
    int selected_course_len = selected_course.Length;

    int course_number      = Convert.ToInt32(selected_course.Substring(0, underscore_loc1));
    int course_section_id  = Convert.ToInt32(selected_course.Substring(underscore_loc2, underscore_loc3 - underscore_loc2));
    int grade_term_code    = Convert.ToInt32(selected_course.Substring(underscore_loc4, selected_course_len - underscore_loc4));
    int teacher_number     = AldaTor.Gradebook.GetCourseSectionTeacherNumber(course_number, course_section_id);

    //[Updates the label next to the Save & Publish button indicating which grade is being modified.
    string simple_grade_term_name = ddl_courses.SelectedItem.Text;
    // The item text is expected to hold " - Per " followed by a two-character period. For "Algebra
    // - Per 03 - Qtr 1", dash_loc is 7, the period is Substring(14,2) = "03" and the course name
    // is "Algebra". A one-digit period such as "3 " keeps its trailing space until the TrimEnd
    // below.
    int dash_loc = simple_grade_term_name.IndexOf(" - Per ");
    string course_period = simple_grade_term_name.Substring(dash_loc + 7, 2);
    string course_name = simple_grade_term_name.Substring(0, dash_loc);

    // Everything after the last hyphen becomes the label, leading space included: " Qtr 1" is
    // shown as " Qtr 1:".
    int last_hyphen_loc = simple_grade_term_name.LastIndexOf("-");
    simple_grade_term_name = simple_grade_term_name.Substring(last_hyphen_loc + 1);
    lbl_grade_term.Text = simple_grade_term_name + ":";

    //[Get the logic on how the grades are calculated
    DataTable dtGradingCalculation = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT GradeCalculationType , IsGradeScaleBased , GradeScaleMax FROM " + calculation_tablename + " WHERE CourseNumber = " + course_number + " AND SectionID = " + course_section_id + " AND TeacherNumber = " + teacher_number + " AND GradeTermCode = " + grade_term_code + ";");
    // Defaults used when no GradeCalculation row exists for this course, section, teacher and
    // term: calculation type 1, not scale-based, scale max 0.
    int GradeCalcType = 1;
    bool IsGradeScaleBased = false;
    double GradeScaleMax = 0;
    if (dtGradingCalculation.Rows.Count > 0)
    {
      GradeCalcType = Convert.ToInt32(dtGradingCalculation.Rows[0]["GradeCalculationType"]);
      IsGradeScaleBased = Convert.ToBoolean(dtGradingCalculation.Rows[0]["IsGradeScaleBased"]);
      GradeScaleMax = Convert.ToDouble(dtGradingCalculation.Rows[0]["GradeScaleMax"]);
    }

    // Hidden fields are rendered into the page and posted back, so these copies of the parsed
    // course, the calculation settings and the grade type reach the client and later postbacks
    // without the dropdown text being parsed again.
    hdn_course_number.Value = course_number.ToString();
    hdn_course_section_id.Value = course_section_id.ToString();
    hdn_grade_term_code.Value = grade_term_code.ToString();
    hdn_course_name.Value = course_name;
    hdn_course_period.Value = course_period.TrimEnd();
    hdn_grade_calculation.Value = GradeCalcType.ToString();
    // The boolean is stored as "1" or "0" rather than "True"/"False".
    hdn_is_grade_scale_based.Value = Convert.ToInt32(IsGradeScaleBased).ToString();
    hdn_grade_scale_max.Value = GradeScaleMax.ToString();

    vs_course_number_previous     = course_number;
    vs_course_section_id_previous = course_section_id;

    // A grade_type of "C" selects the ...GradeCurrent columns in the per-student switch below; any
    // other value selects ...GradeMidterm. "M" also sets check_date.
    string grade_type = ddl_grade_term.SelectedItem.Value;
    hdn_ddl_grade_term_Value.Value = grade_type;

    //Create a dynamic DataTable where each assignment will be added later on.
    DataTable dtGrades = new DataTable();

    DataColumn dc = new DataColumn();

    // Column order matters. GradesID, StuRefNum and Student come first, then one score column per
    // assignment, then PercentageDisplay, Percentage, Grade, Locked and Points, then one note
    // column per assignment. The visibility offsets after DataBind count on this layout.
    dc = new DataColumn();
    dc.DataType = System.Type.GetType("System.Int32");
    dc.ColumnName = "GradesID";
    dtGrades.Columns.Add(dc);

    dc = new DataColumn();
    dc.DataType = System.Type.GetType("System.Int64");
    dc.ColumnName = "StuRefNum";
    dtGrades.Columns.Add(dc);

    dc = new DataColumn();
    dc.DataType = System.Type.GetType("System.String");
    dc.ColumnName = "Student";
    dtGrades.Columns.Add(dc);

    //Logic to sort
    DataTable dtAssignments = AldaTor.Gradebook.GetCourseAssignments(teacher_number, course_number, course_section_id, grade_term_code);
    DataView dv = new DataView(dtAssignments);
    if (sort_by_category)
    {
      dv.Sort = "CategorySortOrder ASC, CategoryID, AssignmentSortOrder ASC, AssignmentDate ASC, AssignmentID ASC";
    }
    else if (sort_by_newest_oldest)
    {
      dv.Sort = "AssignmentDate DESC, AssignmentSortOrder DESC, AssignmentID DESC";
    }
    else
    {
      dv.Sort = "AssignmentDate ASC, AssignmentSortOrder ASC, AssignmentID ASC";
    }
    // ToTable copies the rows in view order, so row index order in dtAssignments is now the
    // display order used to create the columns.
    dtAssignments = dv.ToTable();

    //Add support for dropdown that will show a single assignment on the page. Very useful for large classes (when a teacher needs to back 1-by-1).
    if (Convert.ToBoolean(Session["IsViewOneAssignment"]) && ddl_Show_Assignment.Items.Count > 0)
    {
      // This dropdown's value has the form "<category>X<assignment>". For example "12X305" gives X
      // at 2, so category = "12" and assignment = Substring(3,3) = "305".
      int underscore_loc_a = ddl_Show_Assignment.SelectedValue.IndexOf("X");    //Category + Underscore + Assignment + Points
      int underscore_loc_b = underscore_loc_a + 1;
      int category_id = Convert.ToInt32(ddl_Show_Assignment.SelectedValue.Substring(0, underscore_loc_a));
      int assignment_id = Convert.ToInt32(ddl_Show_Assignment.SelectedValue.Substring(underscore_loc_b, ddl_Show_Assignment.SelectedValue.Length - underscore_loc_b));

      DataRow[] foundRow = dtAssignments.Select("CategoryID = " + category_id + " AND AssignmentID = " + assignment_id);
      // If the chosen assignment is not among the loaded assignments, the full list is kept rather
      // than an empty one.
      if (foundRow.Length > 0)
      {
        dtAssignments = foundRow.CopyToDataTable<DataRow>();
      }
    }

    // Stored after sorting and the single-assignment filter, so SetTabs counts exactly the
    // assignment columns that were created.
    Session["AssignmentsDataTable"] = dtAssignments;

    //Loop through the list of assignments for a given course, which multiple questions per assignment likely, and add column to display overall percentage, grade, and other columns that will be hidden
    int loop_counter = dtAssignments.Rows.Count;

    for (int i1 = 0; i1 < loop_counter; i1++)
    {
      // Each score column name encodes its assignment: "score_<category>X<assignment>Y<points>Z0"
      // or "...Z1". Category 12, assignment 305, 50 points with a Google coursework id gives
      // "score_12X305Y50Z1".
      string assignment_points   = dtAssignments.Rows[i1]["AssignmentPoints"].ToString();
      string category_id         = dtAssignments.Rows[i1]["CategoryID"].ToString();
      string assignment_id       = dtAssignments.Rows[i1]["AssignmentID"].ToString();
      string google_course_work_id = dtAssignments.Rows[i1]["GoogleCourseWorkID"].ToString();

      string google_course_work_used = "Z0";
      // A null id converts to "" through ToString, so null, empty and "0" all count as no Google
      // coursework and give Z0.
      if (google_course_work_id != "" && google_course_work_id != "0")
      {
        google_course_work_used = "Z1";
      }

      // The fill loop below recovers the category and assignment from this name by IndexOf("X")
      // and IndexOf("Y"), so both IDs must be plain integers free of those letters.
      string headerText = "score_" + category_id + "X" + assignment_id + "Y" + assignment_points + google_course_work_used;

      dc = new DataColumn();
      dc.DataType = System.Type.GetType("System.String");
      dc.ColumnName = headerText;
      dtGrades.Columns.Add(dc);
    }

    //Create the hidden percentage, points, and grade columns
    dc = new DataColumn();
    dc.DataType = System.Type.GetType("System.String");
    dc.ColumnName = "PercentageDisplay";
    dtGrades.Columns.Add(dc);

    dc = new DataColumn();
    // Percentage is the only numeric summary column. PercentageDisplay, Grade and Points are text,
    // so the integer grade written later is stored as its string.
    dc.DataType = System.Type.GetType("System.Double");
    dc.ColumnName = "Percentage";
    dtGrades.Columns.Add(dc);

    dc = new DataColumn();
    dc.DataType = System.Type.GetType("System.String");
    dc.ColumnName = "Grade";
    dtGrades.Columns.Add(dc);

    dc = new DataColumn();
    dc.DataType = System.Type.GetType("System.Boolean");
    dc.ColumnName = "Locked";
    dtGrades.Columns.Add(dc);
    
    dc = new DataColumn();
    dc.DataType = System.Type.GetType("System.String");
    dc.ColumnName = "Points";
    dtGrades.Columns.Add(dc);

    //Add Column to contain note for the score
    for (int i3 = 0; i3 < loop_counter; i3++)
    {
      //[Data Columns for Scores and Notes
      string category_id = dtAssignments.Rows[i3]["CategoryID"].ToString();
      // Note columns reuse the score-column key with a "note_" prefix. Both loops walk
      // dtAssignments in the same order, so the nth note column belongs to the nth score column.
      string assignment_id = dtAssignments.Rows[i3]["AssignmentID"].ToString();

      string assignment_points = dtAssignments.Rows[i3]["AssignmentPoints"].ToString();
      string google_course_work_id = dtAssignments.Rows[i3]["GoogleCourseWorkID"].ToString();

      string google_course_work_used = "Z0";
      if (google_course_work_id != "" && google_course_work_id != "0")
      {
        google_course_work_used = "Z1";
      }

      string headText = category_id + "X" + assignment_id + "Y" + assignment_points + google_course_work_used;

      dc = new DataColumn();
      dc.DataType = System.Type.GetType("System.String");
      dc.ColumnName = "note_" + headText;
      dtGrades.Columns.Add(dc);
    }

    //Grab the list of students in a given course
    string select_query = "SELECT DISTINCT g.GradesID , st.StuRefNum , (CASE WHEN g.IsStudentStillInClass = 0 THEN CONCAT('*', st.LastName, ', ', st.FirstName) ELSE CONCAT(st.LastName, ', ', st.FirstName) END) AS StudentName , g.ExamGradeFinal , g.YearGradeFinal , g.Qtr1GradeFinal , g.Qtr2GradeFinal , g.Qtr3GradeFinal , g.Qtr4GradeFinal , g.Sem1GradeFinal , g.Sem2GradeFinal , g.Tri1GradeFinal , g.Tri2GradeFinal , g.Tri3GradeFinal , g.Hex1GradeFinal , g.Hex2GradeFinal , g.Hex3GradeFinal , g.Hex4GradeFinal , g.Hex5GradeFinal , g.Hex6GradeFinal , g.SummerGradeFinal , g.IsLockedExamGradeFinal , g.IsLockedYearGradeFinal , g.IsLockedQtr1GradeFinal , g.IsLockedQtr2GradeFinal , g.IsLockedQtr3GradeFinal , g.IsLockedQtr4GradeFinal , g.IsLockedSem1GradeFinal , g.IsLockedSem2GradeFinal , g.IsLockedTri1GradeFinal , g.IsLockedTri2GradeFinal , g.IsLockedTri3GradeFinal , g.IsLockedHex1GradeFinal , g.IsLockedHex2GradeFinal , g.IsLockedHex3GradeFinal , g.IsLockedHex4GradeFinal , g.IsLockedHex5GradeFinal , g.IsLockedHex6GradeFinal , g.IsLockedSummerGradeFinal , g.ExamGradeCurrent , g.YearGradeCurrent , g.Qtr1GradeCurrent , g.Qtr2GradeCurrent , g.Qtr3GradeCurrent , g.Qtr4GradeCurrent , g.Sem1GradeCurrent , g.Sem2GradeCurrent , g.Tri1GradeCurrent , g.Tri2GradeCurrent , g.Tri3GradeCurrent , g.Hex1GradeCurrent , g.Hex2GradeCurrent , g.Hex3GradeCurrent , g.Hex4GradeCurrent , g.Hex5GradeCurrent , g.Hex6GradeCurrent , g.SummerGradeCurrent , g.ExamGradeMidterm , g.YearGradeMidterm , g.Qtr1GradeMidterm , g.Qtr2GradeMidterm , g.Qtr3GradeMidterm , g.Qtr4GradeMidterm , g.Sem1GradeMidterm , g.Sem2GradeMidterm , g.Tri1GradeMidterm , g.Tri2GradeMidterm , g.Tri3GradeMidterm , g.Hex1GradeMidterm , g.Hex2GradeMidterm , g.Hex3GradeMidterm , g.Hex4GradeMidterm , g.Hex5GradeMidterm , g.Hex6GradeMidterm , g.SummerGradeMidterm , g.IsLockedExamGradeMidterm , g.IsLockedYearGradeMidterm , g.IsLockedQtr1GradeMidterm , g.IsLockedQtr2GradeMidterm , g.IsLockedQtr3GradeMidterm , g.IsLockedQtr4GradeMidterm , g.IsLockedSem1GradeMidterm , g.IsLockedSem2GradeMidterm , g.IsLockedTri1GradeMidterm , g.IsLockedTri2GradeMidterm , g.IsLockedTri3GradeMidterm , g.IsLockedHex1GradeMidterm , g.IsLockedHex2GradeMidterm , g.IsLockedHex3GradeMidterm , g.IsLockedHex4GradeMidterm , g.IsLockedHex5GradeMidterm , g.IsLockedHex6GradeMidterm , g.IsLockedSummerGradeMidterm FROM " + students_tablename + " st " +
                          "JOIN " + grades_tablename + " g ON st.StuRefNum = g.StuRefNum " +
                          "LEFT JOIN " + gradebook_cat_tablename + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID AND cat.GradeTermCode = " + grade_term_code + " " +
                          "WHERE g.CourseNumber = " + course_number + " AND g.SectionID = " + course_section_id + " ";
    // When the link reads "Show Inactive Students", inactive students are currently hidden, so
    // only rows still in the class are selected. Otherwise they are included and the CASE marks
    // their names with a leading "*".
    if (lb_show_hide_inactive_students.Text == "Show Inactive Students")
    {
      select_query = select_query + "AND g.IsStudentStillInClass = 1 ";
    }
    // In the SQL literal, '''' is a single quote, so apostrophes are stripped before sorting by
    // last name and "O'Brien" sorts as "OBrien". ClassSortOrder still takes priority.
    select_query = select_query + "ORDER BY g.ClassSortOrder, REPLACE(st.LastName, '''', ''), st.FirstName, st.MiddleName;";

    DataTable dtStudentList = TelmeLio.DataAccess.RunSqlQuerywithDataTable(select_query);

    // The show/hide toggle appears only when the course has students and at least one of them is
    // inactive. The second query counts inactive students whatever the current filter is.
    if (dtStudentList.Rows.Count == 0)
    {
      ph_show_hide_inactive_students.Visible = false;
    }
    else
    {
      ph_show_hide_inactive_students.Visible = true;
      DataTable dtInactiveStudents = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT g.GradesID , st.StuRefNum FROM " + students_tablename + " st " +
                                                                                                  "JOIN " + grades_tablename + " g ON st.StuRefNum = g.StuRefNum " +
                                                                                                  "LEFT JOIN " + gradebook_cat_tablename + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID AND cat.GradeTermCode = " + grade_term_code + " " +
                                                                                                  "WHERE g.CourseNumber = " + course_number + " AND g.SectionID = " + course_section_id + " AND g.IsStudentStillInClass = 0;");
      if (dtInactiveStudents.Rows.Count == 0)
      {
        ph_show_hide_inactive_students.Visible = false;
      }
    }

    // One grid row per query row, in the same order. The grade switch below reads
    // dtStudentList.Rows[i5] for dtGrades.Rows[i5], so the two tables must stay index-aligned.
    for (int i4 = 0; i4 < dtStudentList.Rows.Count; i4++)
    {
      long stu_ref_num   = Convert.ToInt64(dtStudentList.Rows[i4]["StuRefNum"]);
      string StudentName = dtStudentList.Rows[i4]["StudentName"].ToString();
      int grades_id      = Convert.ToInt32(dtStudentList.Rows[i4]["GradesID"]);

      DataRow myDataRow = dtGrades.NewRow();
      myDataRow["GradesID"]     = grades_id;
      myDataRow["StuRefNum"]    = stu_ref_num;
      myDataRow["Student"]      = StudentName;

      dtGrades.Rows.Add(myDataRow);
    }

    //Get every score from an assignment for the students in this course
    DataTable dtScoresAllRows = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, grade_term_code);
    Session["ScoresDataTable"] = dtScoresAllRows;

    //Loop through all of the assignments to place zeros and values in cells
    for (int i5 = 0; i5 < dtGrades.Rows.Count; i5++)
    {
      long stu_ref_num = Convert.ToInt64(dtGrades.Rows[i5]["StuRefNum"]);

      //[Loop through all assignments for a given assignment category
      for (int i6 = 0; i6 < dtGrades.Columns.Count; i6++)
      {
        string column_name = dtGrades.Columns[i6].ColumnName.ToString();

        //Store Score
        if (column_name.Contains("score_"))
        {
          // For "score_12X305Y50Z1", the start is 6 and X is at 8, so the category is
          // Substring(6,2) = "12". The assignment starts at 9 and Y is at 12, so it is
          // Substring(9,3) = "305".
          int cat_id_loc_start = "score_".Length;
          int underscore_loc2_loc = column_name.IndexOf("X");
          int cat_id_loc_end = underscore_loc2_loc - cat_id_loc_start;
          int cat_id = Convert.ToInt32(column_name.Substring(cat_id_loc_start, cat_id_loc_end));

          int assign_id_loc_start = underscore_loc2_loc + 1;
          int assign_id_loc_end = column_name.IndexOf("Y") - assign_id_loc_start;
          int assign_id = Convert.ToInt32(column_name.Substring(assign_id_loc_start, assign_id_loc_end));

          DataRow[] foundRowScore = dtScoresAllRows.Select("StuRefNum = " + stu_ref_num + " AND CategoryID = " + cat_id + " AND AssignmentID = " + assign_id);
          string score;
          // An assignment with no score row shows an empty cell. If several rows match, the first
          // one is used.
          if (foundRowScore.Length == 0)
          {
            score = "";
          }
          else
          {
            score = foundRowScore[0]["ScoreDisplay"].ToString();
          }

          dtGrades.Rows[i5][column_name] = score;
        }

        //Store Note
        if (column_name.Contains("note_"))
        {
          // Same parsing with the shorter prefix: for "note_12X305Y50Z1", the start is 5, X is at
          // 7, so the category is Substring(5,2) = "12".
          int cat_id_loc_start = "note_".Length;
          int underscore_loc2_loc = column_name.IndexOf("X");
          int cat_id_loc_end = underscore_loc2_loc - cat_id_loc_start;
          int cat_id = Convert.ToInt32(column_name.Substring(cat_id_loc_start, cat_id_loc_end));

          int assign_id_loc_start = underscore_loc2_loc + 1;
          int assign_id_loc_end = column_name.IndexOf("Y") - assign_id_loc_start;
          int assign_id = Convert.ToInt32(column_name.Substring(assign_id_loc_start, assign_id_loc_end));

          DataRow[] foundRowScoreNote = dtScoresAllRows.Select("StuRefNum = " + stu_ref_num + " AND CategoryID = " + cat_id + " AND AssignmentID = " + assign_id);
          string scoreNote;
          if (foundRowScoreNote.Length == 0)
          {
            scoreNote = "";
          }
          else
          {
            scoreNote = foundRowScoreNote[0]["ScoreNote"].ToString();
          }

          dtGrades.Rows[i5][column_name] = scoreNote;
        }
      }

      int final_grade;
      bool row_locked;
      // Maps the term code to the grade columns: 1 and 17 use Year, 2–3 Sem1–Sem2, 4–7 Qtr1–Qtr4,
      // 8–10 Tri1–Tri3, 11–16 Hex1–Hex6, 35 Summer, and any other code Exam. In "C" mode the grade
      // comes from ...GradeCurrent while the lock flag comes from the matching
      // IsLocked...GradeFinal column.
      switch (Convert.ToInt32(grade_term_code))
      {
        case 1:
        case 17:
          if (grade_type == "C")
          {
            // Convert.ToInt32 and Convert.ToBoolean throw on DBNull, so each selected grade and
            // lock column needs a value for every student row.
            final_grade = Convert.ToInt32(dtStudentList.Rows[i5]["YearGradeCurrent"]);
            row_locked = Convert.ToBoolean(dtStudentList.Rows[i5]["IsLockedYearGradeFinal"]);
          }
          else
          {
            final_grade = Convert.ToInt32(dtStudentList.Rows[i5]["YearGradeMidterm"]);
            row_locked = Convert.ToBoolean(dtStudentList.Rows[i5]["IsLockedYearGradeMidterm"]);
          }
          break;

        case 2:
          if (grade_type == "C")
          {
            final_grade = Convert.ToInt32(dtStudentList.Rows[i5]["Sem1GradeCurrent"]);
            row_locked = Convert.ToBoolean(dtStudentList.Rows[i5]["IsLockedSem1GradeFinal"]);
          }
          else
          {
            final_grade = Convert.ToInt32(dtStudentList.Rows[i5]["Sem1GradeMidterm"]);
            row_locked = Convert.ToBoolean(dtStudentList.Rows[i5]["IsLockedSem1GradeMidterm"]);
          }
          break;

        case 3:
          if (grade_type == "C")
          {
            final_grade = Convert.ToInt32(dtStudentList.Rows[i5]["Sem2GradeCurrent"]);
            row_locked = Convert.ToBoolean(dtStudentList.Rows[i5]["IsLockedSem2GradeFinal"]);
          }
          else
          {
            final_grade = Convert.ToInt32(dtStudentList.Rows[i5]["Sem2GradeMidterm"]);
            row_locked = Convert.ToBoolean(dtStudentList.Rows[i5]["IsLockedSem2GradeMidterm"]);
          }
          break;

        case 4:
          if (grade_type == "C")
          {
            final_grade = Convert.ToInt32(dtStudentList.Rows[i5]["Qtr1GradeCurrent"]);
            row_locked = Convert.ToBoolean(dtStudentList.Rows[i5]["IsLockedQtr1GradeFinal"]);
          }
          else
          {
            final_grade = Convert.ToInt32(dtStudentList.Rows[i5]["Qtr1GradeMidterm"]);
            row_locked = Convert.ToBoolean(dtStudentList.Rows[i5]["IsLockedQtr1GradeMidterm"]);
          }
          break;

        case 5:
          if (grade_type == "C")
          {
            final_grade = Convert.ToInt32(dtStudentList.Rows[i5]["Qtr2GradeCurrent"]);
            row_locked = Convert.ToBoolean(dtStudentList.Rows[i5]["IsLockedQtr2GradeFinal"]);
          }
          else
          {
            final_grade = Convert.ToInt32(dtStudentList.Rows[i5]["Qtr2GradeMidterm"]);
            row_locked = Convert.ToBoolean(dtStudentList.Rows[i5]["IsLockedQtr2GradeMidterm"]);
          }
          break;

        case 6:
          if (grade_type == "C")
          {
            final_grade = Convert.ToInt32(dtStudentList.Rows[i5]["Qtr3GradeCurrent"]);
            row_locked = Convert.ToBoolean(dtStudentList.Rows[i5]["IsLockedQtr3GradeFinal"]);
          }
          else
          {
            final_grade = Convert.ToInt32(dtStudentList.Rows[i5]["Qtr3GradeMidterm"]);
            row_locked = Convert.ToBoolean(dtStudentList.Rows[i5]["IsLockedQtr3GradeMidterm"]);
          }
          break;

        case 7:
          if (grade_type == "C")
          {
            final_grade = Convert.ToInt32(dtStudentList.Rows[i5]["Qtr4GradeCurrent"]);
            row_locked = Convert.ToBoolean(dtStudentList.Rows[i5]["IsLockedQtr4GradeFinal"]);
          }
          else
          {
            final_grade = Convert.ToInt32(dtStudentList.Rows[i5]["Qtr4GradeMidterm"]);
            row_locked = Convert.ToBoolean(dtStudentList.Rows[i5]["IsLockedQtr4GradeMidterm"]);
          }
          break;

        case 8:
          if (grade_type == "C")
          {
            final_grade = Convert.ToInt32(dtStudentList.Rows[i5]["Tri1GradeCurrent"]);
            row_locked = Convert.ToBoolean(dtStudentList.Rows[i5]["IsLockedTri1GradeFinal"]);
          }
          else
          {
            final_grade = Convert.ToInt32(dtStudentList.Rows[i5]["Tri1GradeMidterm"]);
            row_locked = Convert.ToBoolean(dtStudentList.Rows[i5]["IsLockedTri1GradeMidterm"]);
          }
          break;

        case 9:
          if (grade_type == "C")
          {
            final_grade = Convert.ToInt32(dtStudentList.Rows[i5]["Tri2GradeCurrent"]);
            row_locked = Convert.ToBoolean(dtStudentList.Rows[i5]["IsLockedTri2GradeFinal"]);
          }
          else
          {
            final_grade = Convert.ToInt32(dtStudentList.Rows[i5]["Tri2GradeMidterm"]);
            row_locked = Convert.ToBoolean(dtStudentList.Rows[i5]["IsLockedTri2GradeMidterm"]);
          }
          break;

        case 10:
          if (grade_type == "C")
          {
            final_grade = Convert.ToInt32(dtStudentList.Rows[i5]["Tri3GradeCurrent"]);
            row_locked = Convert.ToBoolean(dtStudentList.Rows[i5]["IsLockedTri3GradeFinal"]);
          }
          else
          {
            final_grade = Convert.ToInt32(dtStudentList.Rows[i5]["Tri3GradeMidterm"]);
            row_locked = Convert.ToBoolean(dtStudentList.Rows[i5]["IsLockedTri3GradeMidterm"]);
          }
          break;

        case 11:
          if (grade_type == "C")
          {
            final_grade = Convert.ToInt32(dtStudentList.Rows[i5]["Hex1GradeCurrent"]);
            row_locked = Convert.ToBoolean(dtStudentList.Rows[i5]["IsLockedHex1GradeFinal"]);
          }
          else
          {
            final_grade = Convert.ToInt32(dtStudentList.Rows[i5]["Hex1GradeMidterm"]);
            row_locked = Convert.ToBoolean(dtStudentList.Rows[i5]["IsLockedHex1GradeMidterm"]);
          }
          break;

        case 12:
          if (grade_type == "C")
          {
            final_grade = Convert.ToInt32(dtStudentList.Rows[i5]["Hex2GradeCurrent"]);
            row_locked = Convert.ToBoolean(dtStudentList.Rows[i5]["IsLockedHex2GradeFinal"]);
          }
          else
          {
            final_grade = Convert.ToInt32(dtStudentList.Rows[i5]["Hex2GradeMidterm"]);
            row_locked = Convert.ToBoolean(dtStudentList.Rows[i5]["IsLockedHex2GradeMidterm"]);
          }
          break;

        case 13:
          if (grade_type == "C")
          {
            final_grade = Convert.ToInt32(dtStudentList.Rows[i5]["Hex3GradeCurrent"]);
            row_locked = Convert.ToBoolean(dtStudentList.Rows[i5]["IsLockedHex3GradeFinal"]);
          }
          else
          {
            final_grade = Convert.ToInt32(dtStudentList.Rows[i5]["Hex3GradeMidterm"]);
            row_locked = Convert.ToBoolean(dtStudentList.Rows[i5]["IsLockedHex3GradeMidterm"]);
          }
          break;

        case 14:
          if (grade_type == "C")
          {
            final_grade = Convert.ToInt32(dtStudentList.Rows[i5]["Hex4GradeCurrent"]);
            row_locked = Convert.ToBoolean(dtStudentList.Rows[i5]["IsLockedHex4GradeFinal"]);
          }
          else
          {
            final_grade = Convert.ToInt32(dtStudentList.Rows[i5]["Hex4GradeMidterm"]);
            row_locked = Convert.ToBoolean(dtStudentList.Rows[i5]["IsLockedHex4GradeMidterm"]);
          }
          break;

        case 15:
          if (grade_type == "C")
          {
            final_grade = Convert.ToInt32(dtStudentList.Rows[i5]["Hex5GradeCurrent"]);
            row_locked = Convert.ToBoolean(dtStudentList.Rows[i5]["IsLockedHex5GradeFinal"]);
          }
          else
          {
            final_grade = Convert.ToInt32(dtStudentList.Rows[i5]["Hex5GradeMidterm"]);
            row_locked = Convert.ToBoolean(dtStudentList.Rows[i5]["IsLockedHex5GradeMidterm"]);
          }
          break;

        case 16:
          if (grade_type == "C")
          {
            final_grade = Convert.ToInt32(dtStudentList.Rows[i5]["Hex6GradeCurrent"]);
            row_locked = Convert.ToBoolean(dtStudentList.Rows[i5]["IsLockedHex6GradeFinal"]);
          }
          else
          {
            final_grade = Convert.ToInt32(dtStudentList.Rows[i5]["Hex6GradeMidterm"]);
            row_locked = Convert.ToBoolean(dtStudentList.Rows[i5]["IsLockedHex6GradeMidterm"]);
          }
          break;

        case 35:
          if (grade_type == "C")
          {
            final_grade = Convert.ToInt32(dtStudentList.Rows[i5]["SummerGradeCurrent"]);
            row_locked = Convert.ToBoolean(dtStudentList.Rows[i5]["IsLockedSummerGradeFinal"]);
          }
          else
          {
            final_grade = Convert.ToInt32(dtStudentList.Rows[i5]["SummerGradeMidterm"]);
            row_locked = Convert.ToBoolean(dtStudentList.Rows[i5]["IsLockedSummerGradeMidterm"]);
          }
          break;

        default:
          if (grade_type == "C")
          {
            final_grade = Convert.ToInt32(dtStudentList.Rows[i5]["ExamGradeCurrent"]);
            row_locked = Convert.ToBoolean(dtStudentList.Rows[i5]["IsLockedExamGradeFinal"]);
          }
          else
          {
            final_grade = Convert.ToInt32(dtStudentList.Rows[i5]["ExamGradeMidterm"]);
            row_locked = Convert.ToBoolean(dtStudentList.Rows[i5]["IsLockedExamGradeMidterm"]);
          }
          break;
      }

      dtGrades.Rows[i5]["Grade"] = final_grade;
      dtGrades.Rows[i5]["Locked"] = row_locked;
    }

    //Used to check if the course has completed dates for each grade. 
    string check_date = "";
    // Only a midterm load passes a date. For a current grade the empty string goes to
    // CalculateToDate and to the hidden field.
    if (grade_type == "M")
    {
      check_date = txt_midterm_date.Text;
    }
    hdn_check_date.Value = check_date;

    //Store Cutoffs in a Session State Variable
    DataTable dtCutOffs = AldaTor.Gradebook.LoadCourseGradeCutoffs(teacher_number, course_number, course_section_id, grade_term_code);
    // Any cutoff row hides the missing-cutoffs warning. Calculation type 3 additionally needs at
    // least one row with a positive LogicRuleLimitNumber, or the logic-rules warning is shown.
    if (dtCutOffs.Rows.Count > 0)
    {
      ph_missing_grade_cutoffs.Visible = false;
      ph_missing_grade_cutoffs_logic_rules.Visible = false;
      if (GradeCalcType == 3)
      {
        //Used to be 0 in the select, but the token is -1 for the "Grade Length" column and this was hiding the table
        DataRow[] foundRows = dtCutOffs.Select("LogicRuleLimitNumber > 0");
        if (foundRows.Length == 0)
        {
          ph_missing_grade_cutoffs_logic_rules.Visible = true;
        }
      }
    }
    else
    {
      ph_missing_grade_cutoffs.Visible = true;
    }

    DataTable dtAssignCatPartials = new DataTable();
    // CalculateToDate receives the filled grid table with the scores, cutoffs, calculation type,
    // scale settings, check date and rounding flag. It returns the table that all three grids bind
    // to and hands back the per-category partials through the out parameter. The table created on
    // the line above is replaced by that out value.
    DataTable dtGradesCalc = AldaTor.Gradebook.CalculateToDate(dtGrades, course_number , dtScoresAllRows , dtCutOffs , GradeCalcType , IsGradeScaleBased , GradeScaleMax , check_date , round_to_determine_grade , out dtAssignCatPartials);
    Session["CategoriesPartialsDataTable"] = dtAssignCatPartials;

    //Format the Header and apply simple logic to the columns for each column
    BindColumns(dtGradesCalc);

    Session["MainDataTable"] = dtGradesCalc;
    assignmentsIndex = 0;

    //Loop through and Auto Generate column to represent a particular score of a student for a particular assignment
    gv_main.DataSource = dtGradesCalc;
    gv_main.DataBind();

    //Hide columns before they are displayed on the page
    gv_main.Columns[2].Visible = false;

    // Offsets count the three leading columns plus one per assignment. With 5 assignments, columns
    // 8, 10 and 11 are hidden, together with column 2. Adding or reordering columns in dtGrades or
    // BindColumns shifts these positions.
    int pos1 = 3 + loop_counter;
    int pos2 = 3 + loop_counter + 2;
    int pos3 = 3 + loop_counter + 3;

    gv_main.Columns[pos1].Visible = false;
    gv_main.Columns[pos2].Visible = false;
    gv_main.Columns[pos3].Visible = false;

    //Create columns for student name & grade levels
    BindColumnsStudent(dtGradesCalc);

    //Determine if grade level is different in any of the students. If so, then show the column.
    show_grade_level = false;
    // One query per student. The loop stops at the first student whose Grade differs from the
    // first one found, and students without a row are skipped. For grades "9", "9", "10" it stops
    // on the third with show_grade_level true. If every grade matches, student_grade_level keeps
    // that common value. Both fields are set before gv_main_student is bound below.
    student_grade_level = "";
    //[Loop through the list of students in the course section
    for (int i8 = 0; i8 < dtGradesCalc.Rows.Count; i8++)
    {
      string stu_ref_num = dtGradesCalc.Rows[i8]["StuRefNum"].ToString();
      DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT Grade FROM " + students_tablename + " WHERE StuRefNum = " + stu_ref_num + ";");
      if (dt.Rows.Count > 0)
      {
        string stu_gl = dt.Rows[0]["Grade"].ToString();
        if (student_grade_level == "")
        {
          student_grade_level = stu_gl;
        }
        else if (stu_gl != student_grade_level)
        {
          show_grade_level = true;
          break;
        }
      }
    }

    gv_main_student.DataSource = dtGradesCalc;
    gv_main_student.DataBind();

    // The assignment count is passed so the grade grid can line up with the score columns.
    BindColumnsGrade(dtGradesCalc , loop_counter);

    gv_main_grade.DataSource = dtGradesCalc;
    gv_main_grade.DataBind();

    // The header heights are set only when the cookie value is exactly "On=True". This runs after
    // all three grids are bound, because HeaderRow is built by DataBind.
    if (System.Web.HttpContext.Current.Request.Cookies["OLD_Scores_Style"] != null)
    {
      if (System.Web.HttpContext.Current.Request.Cookies["OLD_Scores_Style"].Value.Equals("On=True"))
      {
        gv_main_student.HeaderRow.Height = 50;
        gv_main.HeaderRow.Height = 50;
        gv_main_grade.HeaderRow.Height = 50;
      }
    }

    //Enable Publish Button
    if (dtGradesCalc.Rows.Count > 0)
    {
      // Term codes above 17, such as 35, disable publishing. Otherwise publishing is blocked only
      // while the tag dropdown is visible and filtered to something other than "All".
      if (grade_term_code > 17)
      {
        btn_publish.Enabled = false;
      }
      else
      {
        btn_publish.Enabled = (ddl_tag.Visible && ddl_tag.SelectedValue != "All") ? false : true;
      }
    }
    else
    {
      btn_publish.Enabled = false;
    }

    //Check to see if assignments exist in the current grading period
    DataTable dtAssignments2 = AldaTor.Gradebook.GetAssignments(teacher_number, course_number, course_section_id, grade_term_code);

    //If assignments exist show assignment scoring, otherwise display a message
    hdn_assignment_count.Value = dtAssignments2.Rows.Count.ToString();
    // This count comes from GetAssignments and ignores the single-assignment filter. When
    // assignments exist, the tag rule is applied again and its result replaces the value set
    // above, the term-code test included.
    if (dtAssignments2.Rows.Count > 0)
    {
      ph_missing_assignments.Visible = false;
      btn_publish.Enabled = (ddl_tag.Visible && ddl_tag.SelectedValue != "All") ? false : true;
    }
    else
    {
      ph_missing_assignments.Visible = true;
      ph_manual_grade_entry.Visible = true;
      btn_publish.Enabled = false;

      //Check to see if there are benchmark scores for a course
      string gbl_competency_benchmarkresults_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_benchmarkresults");

      // lic_yearAsOfFall is added to 2000, so a value of 19 gives 2019 and the query then also
      // filters on GradeTermCode.
      int ModifiedDistrictYear = 2000 + Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall;
      //Before 2019 only the CourseNumber and SectionID were entered w/o the GradingPeriodCode, so there are multiple rows with the same course and section numbers.  
      string select_statement = "";
      if (ModifiedDistrictYear >= 2019)
      {
        select_statement = "SELECT * FROM " + gbl_competency_benchmarkresults_tablename + " WHERE CourseNumber = " + course_number + " AND SectionID = " + course_section_id + " AND GradeTermCode = " + grade_term_code + ";";
      }
      else
      {
        select_statement = "SELECT * FROM " + gbl_competency_benchmarkresults_tablename + " WHERE CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
      }

      DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(select_statement);
      if (dt.Rows.Count > 0)
      {
        // With benchmark results present the message is reworded and publishing follows the tag
        // rule again. The manual-entry placeholder set above stays visible.
        lbl_missing_assignments.Text = "Categories/Assignments have not been entered for this course but has CBG Assessments.";
        btn_publish.Enabled = (ddl_tag.Visible && ddl_tag.SelectedValue != "All") ? false : true;
      }
    }

    //Check to see if there is an assignment apart of the loaded grading period that is due after the current date
    //This is important to display a red outline around the category name.
    for (int i = 0; i < dtAssignments2.Rows.Count; i++)
    {
      // Stops at the first assignment dated after today that has at least one score row. Dates are
      // parsed with Convert.ToDateTime under the current culture, and an empty date is skipped.
      string assignment_date = dtAssignments2.Rows[i]["AssignmentDate"].ToString();
      if (!String.IsNullOrEmpty(assignment_date))
      {
        if (DateTime.Compare(Convert.ToDateTime(assignment_date), DateTime.Today) > 0)
        {
          string assignment_id = dtAssignments2.Rows[i]["AssignmentID"].ToString();
          string category_id = dtAssignments2.Rows[i]["CategoryID"].ToString();
          // The score query filters only on AssignmentID and CategoryID, without student, course
          // or section.
          string empty_score = "SELECT StuRefNum FROM " + scores_tablename + " WHERE AssignmentID = " + assignment_id + " AND CategoryID = " + category_id + ";";
          DataTable dtScores = TelmeLio.DataAccess.RunSqlQuerywithDataTable(empty_score);
          if (dtScores.Rows.Count > 0)
          {
            //Red Outline will be created for this Category
            hdn_futureDueDate.Value = "1";
            break;
          }
        }
      }
    }

    SetNoteIndicators();

    if (dtAssignments.Rows.Count > 0)
    {
      // Uses dtAssignments, which may be reduced to one assignment, while the checks above use the
      // full list from GetAssignments.
      pnl_grade.Enabled = true;
    }
    else
    {
      pnl_grade.Enabled = false;
    }

    //Updates the webpage on the screen based on the code behind changes
    update_panel_main.Update();
  }

  /// <summary>
  /// Numbers the score text boxes so Tab moves down one assignment column through every student
  /// before going on to the next assignment. Each assignment column i (3 to count+2) is searched in
  /// every row for a TextBox named "txt_score_&lt;i+1&gt;".
  /// </summary>
  protected void SetTabs()
  {
    int loop_counter = gv_main.Rows.Count;
    // The count comes from the table stored by LoadAssignments, so it matches the score columns
    // bound into gv_main.
    int assignment_count = ((DataTable)AldaTor.Gradebook.GetSessionObj("AssignmentsDataTable")).Rows.Count;
    short tab_index_value = 1;
    for (int i = 3 ; i < (assignment_count + 3) ; i++)
    {
      for (int i2 = 0 ; i2 < loop_counter ; i2++)
      {
        string txt_visible = "txt_score_" + (i + 1);
        TextBox txtGrade = (TextBox)gv_main.Rows[i2].FindControl(txt_visible);

        if (txtGrade != null)
        {
          // The counter is incremented before use, so indexes start at 2. With 2 assignments and 3
          // rows, txt_score_4 gets 2, 3 and 4 and txt_score_5 gets 5, 6 and 7. Rows without the
          // box use no index, and Convert.ToInt16 throws once the value passes 32767.
          tab_index_value = Convert.ToInt16(tab_index_value + 1);
          txtGrade.TabIndex = tab_index_value;
        }
      }
    }
  }
}
