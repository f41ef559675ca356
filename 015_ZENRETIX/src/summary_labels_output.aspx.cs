/*
 * Builds a PDF sheet of per-student summary labels from a web form and streams it to the browser
 * as a download. do_summary_labels_output reads the form controls in the content placeholder,
 * saves the margin settings and turns the selection into one shared WHERE fragment. It runs the
 * student, course and optional attendance queries with that fragment, fills credits, GPA, rank and
 * attendance into the student table, and draws each label with iTextSharp, two across and five
 * down per page. The helper methods expand course rows into per-term lines, look up grade names
 * and credit weights, and reduce test records to pass results.
 */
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
using System.Data.SqlClient;
using System.Data.OleDb;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;
using PrireTia;
using TelmeLio;
using DorneNia;
using RalraTo;
using MySql.Data.MySqlClient;
using System.Collections.Generic;

/// <summary>
/// One instance serves one call of do_summary_labels_output; the only instance field is cph, and
/// the helper that reads form controls relies on that method having set it first.
/// </summary>
public class summary_labels_output
{
  /// <summary>
  /// Content placeholder holding the page's controls; every FindControl lookup goes through it. It
  /// is assigned near the start of do_summary_labels_output and read again by GetEndingDay, which
  /// is called while the attendance SQL is built, so the assignment has to stay ahead of that call.
  /// </summary>
  private ContentPlaceHolder cph;

  /// <summary>
  /// Runs the whole report in one pass: read and save form settings, build a WHERE fragment from
  /// the selection mode, query students and courses (and attendance when asked), compute credits,
  /// GPA and rank for each student, then draw the labels and send the PDF. When no students match
  /// it registers a browser alert and returns without a download; otherwise it ends the HTTP
  /// response itself.
  /// </summary>
  public void do_summary_labels_output(ContentPlaceHolder incph)
  {
    // A single MySQL connection object, handed to the thread-safe helpers for buildings, students,
    // courses and attendance; the TelmeLio.DataAccess calls used for grade values, rank grades and
    // the helper methods take no connection argument.
    MySqlConnection cmdcon = new MySqlConnection(DataAccess.ConnectionString());

    CurrentUserSettings.GetCurrentUserPriv(3);

    cph = incph;

    #region Save user's margin preferences

    double top_margin = Convert.ToDouble(((TextBox)cph.FindControl("txt_top_margin")).Text);
    top_margin -= 0.5; // Account for the .5" top margin added to make label height 3.5"
    // The preference key year is the session's schoolSpecsYear plus one, e.g. 5 is stored under 6.
    // The saved value is the adjusted one, so a typed top margin of 1.0 is stored as 0.5, and that
    // adjusted value is also what positions the labels.
    Common.SavePreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "summary_labels_top", top_margin.ToString());

    double left_margin = Convert.ToDouble(((TextBox)cph.FindControl("txt_left_margin")).Text);
    // Saved unchanged; it later becomes left_indent as inches times 72 plus 4 points, e.g. 0.25 in
    // gives 22 points.
    Common.SavePreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "summary_labels_left", left_margin.ToString());

    double gutter_margin = Convert.ToDouble(((TextBox)cph.FindControl("txt_gutter_margin")).Text);
    // Horizontal gap between the two label columns; it is added to the fixed 3.5 in label width to
    // get the offset of the right column.
    Common.SavePreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "summary_labels_gutter", gutter_margin.ToString());

    double top_to_top = Convert.ToDouble(((TextBox)cph.FindControl("txt_label_top_to_next_top")).Text);
    // Vertical pitch from one label row to the next, in inches; times 72 it is the step between
    // the five rows on a page, e.g. 2.0 in gives 144 points.
    Common.SavePreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "summary_labels_top_to_top", top_to_top.ToString());

    #endregion

    // Grade values may be plain numbers or start with "K"; the grade-range case tests for "K" and
    // reads the single character after it as a KindergartenGroup number.
    string grade_from = ((DropDownList)cph.FindControl("ddl_grade_from")).SelectedValue;
    string grade_to = ((DropDownList)cph.FindControl("ddl_grade_to")).SelectedValue;

    // Build! Step 1: Find wich class(es) you're including
    string student_from_txt;
    // All four range boxes follow the same rule: blank becomes "0", otherwise the text goes
    // through SqlSafeNumber, so "007" becomes "7" and "12a" becomes "0". These strings are pasted
    // straight into the WHERE fragment.
    if (!((TextBox)cph.FindControl("txt_student_from")).Text.Equals(""))
    {
      student_from_txt = SqlSafeNumber(((TextBox)cph.FindControl("txt_student_from")).Text);
    }
    else
    {
      student_from_txt = "0";
    }

    string student_to_txt;
    if (!((TextBox)cph.FindControl("txt_student_to")).Text.Equals(""))
    {
      student_to_txt = SqlSafeNumber(((TextBox)cph.FindControl("txt_student_to")).Text);
    }
    else
    {
      student_to_txt = "0";
    }
    
    string advisor_from_txt;
    if (!((TextBox)cph.FindControl("txt_advisor_from")).Text.Equals(""))
    {
      advisor_from_txt = SqlSafeNumber(((TextBox)cph.FindControl("txt_advisor_from")).Text);
    }
    else
    {
      advisor_from_txt = "0";
    }

    string advisor_to_txt;
    if (!((TextBox)cph.FindControl("txt_advisor_to")).Text.Equals(""))
    {
      advisor_to_txt = SqlSafeNumber(((TextBox)cph.FindControl("txt_advisor_to")).Text);
    }
    else
    {
      advisor_to_txt = "0";
    }

    // GPA Specs
    Lic_Specs.CurrentBuildingSpecs();
    // round_gpa_scheme is the client number and is passed on to the GPA, rank-group and class-rank
    // routines; round_gpa_places, derived from it, is the number of decimals every printed GPA is
    // rounded and formatted to.
    int round_gpa_scheme = Lic_Specs.GetClientNumAsLong();
    int round_gpa_places = Lic_Specs.RoundGPAToXPlacesClientSetting(round_gpa_scheme);
    // School year as of fall from the building specs; it feeds the rank-group and class-rank calls
    // and is read again under another name to build the year text on each label.
    int yearAsOfFall = Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall;

    int schoolSpecsYear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);
    string currentSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();
    // Building list for the current SQL year; only the attendance clean-up call consumes it, and
    // only when attendance is printed.
    DataTable dt_buildings = Lic_Specs_thread_safe.GetBuildings(currentSQLYear, cmdcon);

    // Term abbreviations indexed by the term code convertTerm returns: code 2 gives "S1", 4 gives
    // "Q1", 8 gives "T1", 11 gives "H1". Code 35 has no slot, so GetTermCourses maps it to index
    // 18, "Smr". The entries must stay aligned with convertTerm's codes.
    string[] grade_arr = { "none", "Yr", "S1", "S2", "Q1", "Q2", "Q3", "Q4", "T1", "T2", "T3", "H1", "H2", "H3", "H4", "H5", "H6", "YR", "Smr" };

    int theTerm1 = 0;
    string selectedValue = "";
    string theCourseList = "";
    // The list box values are used as StudentID values by the "R" selection mode, both to filter
    // the students and to keep the list's order.
    ListBox lbox_student = (ListBox)cph.FindControl("lbox_student_sub");

    // Joins every list value into a comma list, e.g. values 12, 7 and 30 become "12,7,30"; a
    // non-numeric value enters the list as 0. The trailing comma is trimmed only when the list had
    // items.
    if (lbox_student.Items.Count > 0)
    {
      for (int courseCount = 0; courseCount < lbox_student.Items.Count; courseCount++)
      {
        selectedValue = SqlSafeNumber(lbox_student.Items[courseCount].Value.ToString());
        theCourseList += selectedValue + ",";
      }
      // Remove the last comma.
      theCourseList = theCourseList.Remove(theCourseList.Length - 1, 1);
    }

    // Selection mode: S is a StudentID range, R the students in the list box, G a grade range, A a
    // homeroom range. Each case sets whereClause, always starting with AND, and the order of the
    // student query.
    string student_select_val = ((RadioButtonList)cph.FindControl("rbl_select")).SelectedValue;
    // whereClause is appended to four queries (students, courses, attendance, distinct grades),
    // each of which aliases the students table as s, so any new condition here may only reference
    // s columns. An unmatched mode leaves it empty and selects the whole building.
    string whereClause = "";
    // Only the student query uses this ORDER BY, and that order is the order in which labels are
    // printed.
    string orderByClause = "ORDER BY ";

    // Manage the SQL WHERE clause related to student selection options.
    switch (student_select_val)
    {
      case "S":
        // Both bounds default to "0" when blank, so leaving both boxes empty gives BETWEEN 0 AND 0
        // and matches only StudentID 0.
        whereClause = "AND s.StudentID BETWEEN " + student_from_txt + " AND " + student_to_txt + " AND s.IsMember = 1 ";
        orderByClause += " StudentName";
        break;
      case "R":
        // No IsMember condition is added in this mode, unlike the other three. FIND_IN_SET orders
        // students by their position in the comma list, so labels follow the list box order.
        whereClause = "AND s.StudentID IN (" + theCourseList + ") ";
        orderByClause += " FIND_IN_SET(s.StudentID, '" + theCourseList + "')";
        break;
      case "G":
        whereClause = "AND s.IsMember = 1 ";
        // Both bounds start with "K". Example: "K2" to "K0" gives tempFrom 2 and tempTo 0, takes
        // the first branch and selects group 0 or groups 2 to 6, all at Grade 0. "K1" to "K3"
        // takes the second branch and selects groups 1 to 3.
        if (grade_from.Contains("K") && grade_to.Contains("K"))
        {
          string tempFrom = SqlSafeNumber(grade_from.Substring(1, 1));
          string tempTo = SqlSafeNumber(grade_to.Substring(1, 1));

          if ((tempFrom != "0") && (tempTo == "0"))

                        whereClause +=
                            "AND (s.KindergartenGroup = 0 OR s.KindergartenGroup BETWEEN " + tempFrom + " AND 6) AND s.Grade = 0 ";
          else
            whereClause += "AND s.KindergartenGroup BETWEEN " + tempFrom + " AND " + tempTo + " AND s.Grade = 0 ";

        }
        else if (grade_from.Contains("K") && (!grade_to.Contains("K")))
        {
          // From a "K" start to a numbered end. Example "K2" to "5": groups 2 to 6 or group 0 at
          // Grade 0, plus Grades 1 to 5. With "K0" as the start only group 0 at Grade 0 plus
          // Grades 1 to the end grade are taken.
          string tempFrom = SqlSafeNumber(grade_from.Substring(1, 1));
          if (tempFrom != "0")
          {
            whereClause += "AND (((s.KindergartenGroup BETWEEN " + tempFrom + " AND 6 AND s.Grade = 0) OR (s.KindergartenGroup = 0 AND s.Grade = 0)) OR (s.Grade BETWEEN 1 AND " + SqlSafeNumber(grade_to) + ")) ";
          }
          else
          {
            whereClause += "AND ((s.KindergartenGroup = " + tempFrom + " AND s.Grade = 0) OR (s.Grade BETWEEN 1 AND " + SqlSafeNumber(grade_to) + ")) ";
          }
        }
        else
        {
          // Numbered grades, e.g. "3" to "8" gives Grade BETWEEN 3 AND 8. A numbered start with a
          // "K" end also lands here, where SqlSafeNumber turns the "K" value into 0.
          whereClause += "AND s.Grade BETWEEN " + SqlSafeNumber(grade_from) + " AND " + SqlSafeNumber(grade_to) + " ";
        }
        // Grade mode orders labels by grade, then by student name.
        orderByClause += " Grade, StudentName";
        break;
      case "A":
        // Homeroom range on the student's Homeroom number; labels are ordered by the Teacher
        // column joined on that number, then by name.
        whereClause = "AND s.Homeroom BETWEEN " + advisor_from_txt + " AND " + advisor_to_txt + " AND s.IsMember = 1 ";
        orderByClause += " Teacher, StudentName";
        break;
    }

    // The dropdown values 4, 2, 8, 11 and 35 pick rbl_Quarters, rbl_Semesters, rbl_Trimesters,
    // rbl_Weeks and rbl_Summer as the source of theTerm1. Any other value leaves theTerm1 at 0,
    // which matches no case in the TermCode filter later.
    string selectedTermOption = ((DropDownList)cph.FindControl("ddl_term_types")).SelectedItem.Value;
    // theHasInc is passed by reference into the GPA routine for each student, and its value after
    // each call is copied into that student's IsRanked test and HasIncomplete column.
    bool theHasInc = false;
    switch (selectedTermOption)
    {
      case "4":
        theTerm1 = Convert.ToInt32(((RadioButtonList)cph.FindControl("rbl_Quarters")).SelectedItem.Value);
        break;
      case "2":
        theTerm1 = Convert.ToInt32(((RadioButtonList)cph.FindControl("rbl_Semesters")).SelectedItem.Value);
        break;
      case "8":
        theTerm1 = Convert.ToInt32(((RadioButtonList)cph.FindControl("rbl_Trimesters")).SelectedItem.Value);
        break;
      case "11":
        theTerm1 = Convert.ToInt32(((RadioButtonList)cph.FindControl("rbl_Weeks")).SelectedItem.Value);
        break;
      case "35":
        theTerm1 = Convert.ToInt32(((RadioButtonList)cph.FindControl("rbl_Summer")).SelectedItem.Value);
        break;
    }

    // GetAYearTablename gives year-scoped table names and GetYearAndBuildingNumTablename names
    // scoped to year and building; the rest are fixed strings. gradevalues and gradevalues_all
    // resolve through the same call with the same argument.
    string students_all = SqlTableDefinitions.GetAYearTablename("Students");
    string sched_grades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
    string other_sched_grades = SqlTableDefinitions.GetAYearTablename("ScheduleGradesOther");
    string courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
    string course_sections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
    string gradevalues = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_GradeValues");
    string grading_schemes = "static_gradingschemes";

    string schoolInfoAdmin = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
    string gradevalues_all = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_GradeValues");
    string stuotherref_all = "StuContactRefOther";
    string term_all = "Static_Terms";
    string attendance_all = SqlTableDefinitions.GetAYearTablename("Attendance_View");
    string ampm_codes_all = "static_attendanceampmcodes";

    // Collects one summary row per student (index, name, credits, points, GPA, rank group, ranked
    // flag) alongside dt_students; the labels themselves are drawn from dt_students.
    DataTable dt_master = new DataTable();

    DataColumn dc = new DataColumn();
    dc.DataType = System.Type.GetType(" System.Int64");
    dc.ColumnName = "stu_index";
    dt_master.Columns.Add(dc);

    dc = new DataColumn();
    dc.DataType = System.Type.GetType("System.String");
    dc.ColumnName = "StudentName";
    dt_master.Columns.Add(dc);

    dc = new DataColumn();
    dc.DataType = System.Type.GetType("System.String");
    dc.ColumnName = "ClassRank";
    dt_master.Columns.Add(dc);

    dc = new DataColumn();
    dc.DataType = System.Type.GetType("System.String");
    dc.ColumnName = "PercentTile";
    dt_master.Columns.Add(dc);

    dc = new DataColumn();
    dc.DataType = System.Type.GetType("System.String");
    dc.ColumnName = "TotalCreditEarned";
    dt_master.Columns.Add(dc);

    dc = new DataColumn();
    dc.DataType = System.Type.GetType("System.String");
    dc.ColumnName = "TotalCreditAttempted";
    dt_master.Columns.Add(dc);

    dc = new DataColumn();
    dc.DataType = System.Type.GetType("System.String");
    dc.ColumnName = "TotalGradePoints";
    dt_master.Columns.Add(dc);

    dc = new DataColumn();
    dc.DataType = System.Type.GetType("System.String");
    dc.ColumnName = "CumGPA";
    dt_master.Columns.Add(dc);

    dc = new DataColumn();
    dc.DataType = System.Type.GetType("System.Int32");
    dc.ColumnName = "RankGroup";
    dt_master.Columns.Add(dc);

    dc = new DataColumn();
    dc.DataType = System.Type.GetType("System.Boolean");
    dc.ColumnName = "IsRanked";
    dt_master.Columns.Add(dc);		

    // Builds the year text on every label header: a fall year of 24 gives "24-25", and PadLeft(2,
    // '0') only changes single digits, so 9 gives "09-10".
    int theBeginingGradYear = Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall;
    int theEndingGradYear = theBeginingGradYear + 1;
    string next_year_string = theBeginingGradYear.ToString().PadLeft(2, '0') + "-" + theEndingGradYear.ToString().PadLeft(2, '0');

    // One row per matching student in the building. The inner JOIN to the other-grades table drops
    // any student without a row there; its columns supply the manually entered earlier credits,
    // attempted credits, grade points and raised-grade count. The constant columns are typed
    // placeholders that the student loop and the attendance calculation overwrite.
    DataTable dt_students = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
        "SELECT 000000 AS stu_index"
        + ", s.StuRefNum "
        + ", StudentID "
        + ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName "
        + ", s.Grade "
        + ", scr.MarssAlternateID "
        + ", t.Teacher "
        + ", scr.GraduationDate "

        // Year creditearn - itialize them all to zero.  They will be filled later.
        + ", 0.000 AS PresT "
        + ", 0.000 AS AbsE "
        + ", 0.000 AS AbsU "
        + ", 0.000 AS AbsT "
        + ", 0.000 AS TdyE "
        + ", 0.000 AS TdyU "
        + ", 0.000 AS TdyT "
        + ", 0.000 AS NonmT "
        + ", 1.000 AS CumGPA "
        + ", 1000.0 AS CreditsEnd "
        + ", 100.0 AS CreditsAttempt "
        + ", SPACE(8) AS ClassRank "
        + ", SPACE(5) AS PercentTile "
        + ", 1000.00 AS TotalGradePoints "

        + ", '" + next_year_string + "' AS YEAR "
        + ", 1 AS ID "
        + ", (CASE WHEN s.Transported IS NULL THEN 0 ELSE s.Transported END) AS Transported "
        + ", (CASE WHEN s.ResidentStatus IS NULL THEN 0 ELSE s.ResidentStatus END) AS ResidentStatus "

        // From StudentOtherRef (Allow manual entries by user for their GPA calcs)
        // other grade Earned, Attempted, and Grade Points
        + ", sgo.Earned AS PrevCreditEarned "
        + ", sgo.Attempted AS PrevCreditAttempted "
        + ", sgo.GradePoints AS PrevGradePoints "
        + ", sgo.PrevNumRaisedGrades "
        + ", 'False' AS HasIncomplete " // A False value will appear for every student added to this table.
        + "FROM " + students_all + " s "

        + "JOIN " + other_sched_grades + " sgo "
             + "ON s.StuRefNum = sgo.StuRefNum "

        + "LEFT JOIN " + stuotherref_all + " scr ON s.StuRefNum = scr.StuRefNum "
        + "LEFT JOIN " + schoolInfoAdmin + " t ON t.TeacherNumber = s.Homeroom "
        + "WHERE s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " "
        + whereClause + orderByClause + ";", cmdcon);

    // Maps the chosen term to the TermCode values whose course lines appear on a label, e.g. term
    // 4 shows only codes 4 and 11, while 1, 3, 7, 10, 16 or 17 show codes 1 to 17. A term with no
    // case leaves the string empty, and DataTable.Select with an empty filter returns every row,
    // so all terms print.
    string selected_terms = "";
    switch (theTerm1)
    {
      case 1:
      case 3:
      case 7:
      case 10:
      case 16:
      case 17:
        selected_terms = "TermCode IN (1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17) ";
        break;
      case 2:
      case 5:
      case 13:
        selected_terms = "TermCode IN (2,4,5,8,11,12,13) ";
        break;
      case 4:
        selected_terms = "TermCode IN (4,11) ";
        break;
      case 6:
        selected_terms = "TermCode IN (2,4,5,6,8,9,11,12,13,14) ";
        break;
      case 8:
      case 12:
        selected_terms = "TermCode IN (4,8,11,12) ";
        break;
      case 9:
      case 14:
        selected_terms = "TermCode IN (2,4,5,8,9,11,12,13,14) ";
        break;
      case 11:
        selected_terms = "TermCode IN (11) ";
        break;
      case 15:
        selected_terms = "TermCode IN (2,4,5,6,8,9,11,12,13,14,15) ";
        break;
      case 35:
        selected_terms = "TermCode IN (35) ";
        break;
    }

    // One row per scheduled section of each student, with course settings, grading-scheme flags
    // and every term's grade line number. Sections with TermCode 0 or null and Period 255 or null
    // are skipped. Rows sort by student, course, a fixed term order via FIND_IN_SET, then period.
    // The column order matters: the grade scan reads columns by position.
    DataTable dt_courses = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
        "SELECT '100000' AS index_val "
        + ", sg.StuRefNum "
        + ", c.CourseNum "
        + ", c.CourseName "
        + ", c.Weight "
        + ", c.GradCreditVal "
        + ", c.GpaVal "
        + ", c.CourseTermType "
        + ", c.GradingSchemeID "
        + ", c.IsTermExam "
        + ", c.GradingScale" // Used for Competency Coupling Grade calcs
        + ", cs.TermCode "
        + ", st.TermCodeDescShort "
        + ", gs.IsYearSem1Gr "
        + ", gs.IsTermGrade "
        + ", gs.IsSubTerm1Gr "
        + ", gs.IsSubTerm2Gr "
        + ", gs.IsSubTerm3Gr "
        + ", 00 AS ExamGrade "
        + ", sg.YearGrade "
        + ", sg.Qtr1Grade "
        + ", sg.Qtr2Grade "
        + ", sg.Qtr3Grade "
        + ", sg.Qtr4Grade "
        + ", sg.Sem1Grade "
        + ", sg.Sem2Grade "
        + ", sg.Tri1Grade "
        + ", sg.Tri2Grade "
        + ", sg.Tri3Grade "
        + ", sg.Hex1Grade "
        + ", sg.Hex2Grade "
        + ", sg.Hex3Grade "
        + ", sg.Hex4Grade "
        + ", sg.Hex5Grade "
        + ", sg.Hex6Grade "
        + ", sg.SummerGrade "

        + ", s.Grade "
        + ", SPACE(2) AS CourseGrade "
        + ", 0.00 AS EffWeight "
        + ", gs.Divisor "
        + ", c.IsReportCard "
        + ", cs.Period "
        + ", IFNULL(sg.CreditsEarnedOverride, 0) AS CreditsEarnedOverride "
        + ", IFNULL(sg.CreditsAttemptedOverride, 0) AS CreditsAttemptedOverride "
        + "FROM " + students_all + " s "
        
        + "JOIN " + sched_grades + " sg ON s.StuRefNum = sg.StuRefNum "
        + "JOIN " + course_sections + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections "

        + "LEFT JOIN " + term_all + " st ON st.TermCode = cs.TermCode "
        + "JOIN " + courses + " c ON c.CourseNum = cs.CourseNum "
        + "JOIN " + grading_schemes + " gs ON gs.GradingSchemeID = c.GradingSchemeID "
        + "WHERE s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " "
        + "AND cs.TermCode <> '0' AND cs.TermCode IS NOT NULL "
        + "AND cs.Period <> '255' AND cs.Period IS NOT NULL "

        + whereClause
        
        + "ORDER BY s.StuRefNum, c.CourseNum, FIND_IN_SET(cs.TermCode, '11,4,12,8,13,5,2,14,9,6,15,16,7,10,3,17,1,35'), Period ;"
      , cmdcon);

    // Attendance rows for the selected students between the building's first school day and the
    // end day of the chosen term; null AM and PM codes become 0. Both day helpers run while this
    // string is built, before the attendance checkbox is tested, so their queries run on every
    // report.
    string attendanceSql =
        "SELECT a.DayNumber"
        + ", a.StuRefNum"
        + ", s.FirstName"
        + ", s.LastName"
        + ", s.Grade"
        + ", CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup "
        + ", s.DbBuildingNumber"
        + ", (CASE WHEN a.AMcode IS NULL THEN 0 ELSE a.AMcode END) AS AMcode"
        + ", (CASE WHEN a.PMcode IS NULL THEN 0 ELSE a.PMcode END) AS PMcode "
        + ", a.DayNumber"
        + ", x1.AmPmDescription AS AM_code_desc"
        + ", x2.AmPmDescription AS PM_code_desc"
        + " FROM "
        + students_all + " s"
        + " LEFT JOIN " + attendance_all + " a ON s.StuRefNum = a.StuRefNum"
        + " LEFT JOIN " + ampm_codes_all + " x1 ON a.AmCode = x1.AmPmCode "
        + " LEFT JOIN " + ampm_codes_all + " x2 ON a.PmCode = x2.AmPmCode "
        + "WHERE s.LastName <> '' AND s.FirstName <> '' AND a.DayNumber BETWEEN "
        + GetFirstDayOfSchoolNumberBuilding() + " AND " + GetEndingDay()
        + " AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " + whereClause + ";";

    DataTable dt_attendance = new DataTable();

    // The checkboxes are read once here and used both for the data work and, later, for how many
    // course rows fit on a label and which footer lines are drawn.
    var cb_print_attendance_checked = ((CheckBox)cph.FindControl("cb_print_attendance"));
    var cb_print_gpa_credits_rank_checked = ((CheckBox)cph.FindControl("cb_print_gpa_credits_rank"));
    var cb_print_mn_grad_status_line = ((CheckBox)cph.FindControl("cb_include_mn_grad_status_line"));

    if (cb_print_attendance_checked.Checked)
    {
      // Attendance is only loaded and computed when it will be printed; otherwise the PresT, AbsT
      // and TdyT placeholders in dt_students stay at 0.000 and are never drawn.
      dt_attendance = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(attendanceSql, cmdcon);

      // iterate through the dt looking for rows that have an am/pm code
      // that is not one of the present codes.
      if (Attendance_thread_safe.RemoveNonPresentRecordsDueToSpecialDaysCalendar(ref dt_attendance, (short)2, cmdcon, dt_buildings, currentSQLYear))
      {
        // AcceptChanges commits whatever row edits the clean-up made before the totals are
        // computed; it only runs when the call reports true.
        dt_attendance.AcceptChanges();
      }

      int theEndingDay = GetEndingDay();
      // Writes the attendance totals into dt_students using theEndingDay; GetEndingDay is queried
      // again here rather than reused from the SQL string.
      Attendance_thread_safe.CalcAttendance(dt_attendance, dt_students, 1, theEndingDay);
    }

    // The whole grade-values table; the grade scan uses it by row position, not by LineNumber,
    // reading column 1 of the row whose position equals the stored grade value.
    DataTable dt_student_year_summary = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + gradevalues_all + ";");
   
    for (int i = 0; i < dt_courses.Rows.Count; i++)
    {
      // Have to set the row number index or it will stay 000000 for each line
      dt_courses.Rows[i]["index_val"] = i;

      // Columns 19 to 33 are YearGrade, the four quarters, two semesters, three trimesters and
      // Hex1 to Hex5, in that order; the first non-zero one supplies CourseGrade. Example:
      // YearGrade 0 and Qtr1Grade 7 take the name in row 7 of the grade-values table. A course
      // with all of them zero keeps the two-space placeholder.
      for (int j = 19; j < 34; j++)
      {
        string temp = dt_courses.Rows[i][j].ToString();
        // A zero value means there was no grade for the term being processed.
        if (temp != "0")
        {
          dt_courses.Rows[i]["CourseGrade"] = dt_student_year_summary.Rows[Convert.ToInt32(temp)][1].ToString();
          break;
        }
      }
    }

    // used to filter out things like credit earned and inGPA. 
    DataTable dt_grade_values = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT LineNumber, Name, Value, IsCredit, IsInGPA, RaisedValue, LoweredValue FROM " + gradevalues + ";");

    // For each student
    for (int i = 0; i < dt_students.Rows.Count; i++)
    {
      // Row position written back as the student's index, matching the stu_index of the summary
      // row built below.
      dt_students.Rows[i]["stu_index"] = i;

      // Temp for efficiency
      Int64 stuRefNum = Convert.ToInt64(dt_students.Rows[i]["StuRefNum"]);
      string fullName = dt_students.Rows[i]["StudentName"].ToString();
      int grade = Convert.ToInt32(dt_students.Rows[i]["Grade"]);
      int transported = Convert.ToInt32(dt_students.Rows[i]["Transported"]);
      int resident = Convert.ToInt32(dt_students.Rows[i]["ResidentStatus"]);

      // Get the credits from the student. These credits were added in
      // manually to accomodate transfer credits.
      double prevcreditEarned = Convert.ToDouble(dt_students.Rows[i]["PrevCreditEarned"]);
      // Earlier credits, attempted credits and grade points are each rounded to three decimals
      // with halves away from zero before they enter the GPA and credit totals.
      prevcreditEarned = Math.Round(prevcreditEarned, 3, MidpointRounding.AwayFromZero);

      double prevcreditAttempted = Convert.ToDouble(dt_students.Rows[i]["PrevCreditAttempted"]);
      prevcreditAttempted = Math.Round(prevcreditAttempted, 3, MidpointRounding.AwayFromZero);

      double prevgradePoints = Convert.ToDouble(dt_students.Rows[i]["PrevGradePoints"]); ;
      prevgradePoints = Math.Round(prevgradePoints, 3, MidpointRounding.AwayFromZero);

      int prevraisedgradesnum = Convert.ToInt32(dt_students.Rows[i]["PrevNumRaisedGrades"]);

      // Select course where StuRefNum = x (1 student)
      DataTable dtTemp = new DataView(dt_courses) { RowFilter = "StuRefNum = " + stuRefNum }.ToTable();

      //Declare so that GPAeffgrpts and cumStudent gpa are reset to 0 each loop
      double GPAeffgrpts = 0f;
      // GPAeffgrpts and GPAeffwgts are outputs: CalculateYearCumGPA writes the student's total
      // grade points and attempted weight into them by ref. A zero weight afterwards means nothing
      // counted toward GPA, which marks the student unranked.
      double GPAeffwgts = 0.0;

      // GPA for this student's course rows and the chosen term, combined with the earlier figures
      // from the student row; besides the return value it reports an incomplete grade through
      // theHasInc.
      double cumStudentgpa = Grades.CalculateYearCumGPA(
                      true,
                      true,
                      dtTemp,
                      dt_grade_values,
                      grade,
                      theTerm1,
                      round_gpa_scheme,
                      schoolSpecsYear,
                      resident,
                      prevgradePoints,
                      prevcreditAttempted,
                      prevraisedgradesnum,
                      ref theHasInc,
                      ref GPAeffgrpts,
                      ref GPAeffwgts);

      // GPA is always in a string in the example 4.444 then this ->  gpa_num_string = "N3"
      string gpa_num_string = "";

      // This rounds num, then we convert to string so we get the written out zeros
      cumStudentgpa = Math.Round(cumStudentgpa, round_gpa_places, MidpointRounding.AwayFromZero);
      // Example with 2 places: 3.125 rounds to 3.13 and prints as "3.13"; with 3 places 3.5 prints
      // as "3.500", so trailing zeros always show.
      gpa_num_string = cumStudentgpa.ToString("N" + round_gpa_places);

      // Earned credits for the chosen term from the same course rows, starting from the earlier
      // earned credits.
      double cumStudentCredits = Grades.CalculateCumCredit(
                      dtTemp,
                      dt_grade_values,
                      grade,
                      theTerm1,
                      prevcreditEarned);

      DataRow newRow = dt_master.NewRow();
      newRow["stu_index"] = i;
      newRow["StudentName"] = fullName;
      newRow["ClassRank"] = "";
      newRow["PercentTile"] = "";
      newRow["TotalCreditEarned"] = cumStudentCredits.ToString("N3");
      newRow["TotalCreditAttempted"] = GPAeffwgts.ToString("N3");
      newRow["TotalGradePoints"] = GPAeffgrpts.ToString("N3");

      // Rank group from grade level, client number, fall year, and the transported and resident
      // flags read from the student row, whose nulls the query already turned into 0.
      newRow["RankGroup"] = Grades.GetStudentClassRankGroup(
        grade,
        round_gpa_scheme,
        yearAsOfFall,
        transported,
        resident);

      newRow["CumGPA"] = gpa_num_string;

      // Errors will occur if there are no credits attempted
      if (GPAeffwgts == 0 || theHasInc == true)
      {
        // A student with no attempted GPA weight, or with an incomplete reported, is flagged
        // unranked here.
        newRow["IsRanked"] = false;
      }
      else
      {
        newRow["IsRanked"] = true;
      }

      dt_master.Rows.Add(newRow);

      // For each course in dtTemp (course list for this student)
      for (int courseIndex = 0; courseIndex < dtTemp.Rows.Count; courseIndex++)
      {
        // dtTemp is a copy made by DataView.ToTable, so edits to it would not reach dt_courses;
        // index_val points back to the original row so EffWeight lands in dt_courses itself.
        int index = Convert.ToInt32(dtTemp.Rows[courseIndex]["index_val"]);
        double effectiveWeightSubSum = 0;

        // Create a temp variable that allows us to sum the the creds up

        double tempEffectiveWhateverCreds = Convert.ToDouble(dt_courses.Rows[index]["CreditsEarnedOverride"]);
        // A positive earned-credit override replaces the computed weight outright; 0, which the
        // query substitutes for null, means no override.
        if (tempEffectiveWhateverCreds > 0)
        {
          effectiveWeightSubSum = tempEffectiveWhateverCreds;
        }
        else
        {
          // Initialize
          double csActualsum = Convert.ToDouble(dt_courses.Rows[index]["Weight"]);
          int csDivisor = Convert.ToInt32(dt_courses.Rows[index]["Divisor"]);
          // Weight spread over the grading scheme's divisor, e.g. Weight 1.0 and Divisor 2 give
          // 0.5, stored as "0.500". The division is floating point, so a divisor of 0 yields
          // infinity or NaN instead of throwing.
          effectiveWeightSubSum = csActualsum / csDivisor;
        }

        dt_courses.Rows[index]["EffWeight"] = effectiveWeightSubSum.ToString("N3");
      }   // End course Loop

      // RE-CAP the GPA for the printer
      string gpa_num = "";

      // This rounds num, then we convert to string so we get the written out zeros
      cumStudentgpa = Math.Round(cumStudentgpa, round_gpa_places, MidpointRounding.AwayFromZero);
      gpa_num = cumStudentgpa.ToString("N" + round_gpa_places);

      // dt_students takes the same rounded GPA text as the summary row; the footer prints this
      // column.
      dt_students.Rows[i]["CumGPA"] = gpa_num.ToString();

      dt_students.Rows[i]["TotalGradePoints"] = GPAeffgrpts.ToString("N3");

      // Formatting with N3 and parsing back rounds credits to three decimals, e.g. 4.12345 becomes
      // 4.123; the attempted weight goes through the same round trip.
      double temp_credit_val = Convert.ToDouble(cumStudentCredits.ToString("N3"));

      dt_students.Rows[i]["CreditsEnd"] = temp_credit_val;
      dt_students.Rows[i]["CreditsAttempt"] = Convert.ToDouble(GPAeffwgts.ToString("N3"));

      // Stores the incomplete flag the GPA routine left in theHasInc; the footer appends INC to
      // the GPA when it is true.
      dt_students.Rows[i]["HasIncomplete"] = theHasInc;
    } // End student loop

    // Class rank is computed apart from the per-student loop: the distinct grades of the selected
    // students are collected with the same WHERE fragment, and CalculateClassRankMultipleGrades
    // ranks within them.
    string buildingNumber = Lic_Specs.CurrentBuildingSpecs().lic_Number;

    // Determine the class rank
    string classRankSql = "SELECT DISTINCT s.Grade FROM "
      + students_all + " s WHERE s.DbBuildingNumber = " + buildingNumber + " " + whereClause + ";";
    DataTable dtTempStudent = TelmeLio.DataAccess.RunSqlQuerywithDataTable(classRankSql);

    // The returned rows carry StuRefNum, IsRanked, ClassRank and PercentTile, which the following
    // loop reads per student.
    DataTable dt_studentClassRanks = Grades.CalculateClassRankMultipleGrades(
        dtTempStudent,
        dt_grade_values,
        theTerm1,
        round_gpa_scheme,
        buildingNumber,
        schoolSpecsYear,
        yearAsOfFall,
        true,
        false);

    // Find the Rank and percent and associate with the name again
    DataTable dt_studentTemp = null;

    for (int i = 0; i < dt_students.Rows.Count; i++)
    {
      // Looks up this student's rank row; Rows[0] is read unconditionally, so the rank table must
      // hold a row for every student in dt_students.
      dt_studentTemp = new DataView(dt_studentClassRanks)
      {
          RowFilter = "StuRefNum = " + dt_students.Rows[i]["StuRefNum"],
      }.ToTable();

      // Fixes a weird lockout thing where we need to convert it to a double.
      dt_students.Rows[i]["TotalGradePoints"] = Convert.ToDouble(dt_students.Rows[i]["TotalGradePoints"]);

      // Unranked students keep the blank ClassRank and PercentTile placeholders from the student
      // query, so their footer shows "Rank" with nothing after it.
      if (Convert.ToBoolean(dt_studentTemp.Rows[0]["IsRanked"]))
      {
        dt_students.Rows[i]["ClassRank"] = dt_studentTemp.Rows[0]["ClassRank"].ToString();
        dt_students.Rows[i]["PercentTile"] = dt_studentTemp.Rows[0]["PercentTile"].ToString() + " %";
      }
    }

    // 0 means labels split by semester; any other value groups course rows by trimester in
    // GetTermCourses, and the two-part split layout is only tried for 0.
    int sem_or_tri_sort_pref = GetSemTriSortPreference();

    // Download name sent in the content-disposition header; the PDF itself is written to a temp
    // file first.
    string strFileName = "Summary_Labels.pdf";

    #region Labels Fonts and colors
    // Point sizes: 7 for course lines, 6 for the three-block layout, 8 for the name and ID header
    // lines and the footer. Line spacing is the size times 1.1, e.g. 8.8 points for header lines;
    // course lines keep the 7.7-point step even when drawn at size 6.
    int font_size = 7;
    int font_size_small = 6;
    int font_size_smallest = 8;
    int font_size_indent = 8;
    #endregion

    #region Labels Grid positions

    // All grid values are in points, 72 per inch. Example: left margin 0.25, gutter 0.125,
    // adjusted top 0.5 and pitch 2.0 give left_indent 22, top_ 90 (54 + 36), a right-column offset
    // of 265 ((3.5 + 0.125) × 72 + 4) and a row step of 144.
    float left_margin_f = (float)left_margin;
    float label_height = 3.5f;
    float gutter_width = (float)gutter_margin;
    float label_top_to_top = (float)top_to_top;

    float left_indent = (left_margin_f * 72) + 4; // left_indent; add .05 in to avoid the line on the left
    float top_ = 54 + (float)(top_margin * 72);
    float _column2nd_width = (label_height + gutter_width) * 72 + 4;
    float _look_2nd_column = label_top_to_top * 72;
    #endregion

    // Letter-size page written through a PdfWriter into a temp file; text is drawn directly on the
    // page's content layer at absolute positions rather than through document flow.
    Document document = new Document(PageSize.LETTER);
    string filename = Path.GetTempFileName();
    FileStream fs1 = new FileStream(filename, FileMode.Create);
    PdfWriter writer = PdfWriter.GetInstance(document, fs1);
    document.Open();

    // Built-in Helvetica with the CP1252 encoding, not embedded; the same font measures
    // course-name widths for the wrap test.
    BaseFont font = BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, false);
    Rectangle selectPageRectangle = document.PageSize;

    PdfContentByte cb = writer.DirectContent;

    int studentCount = dt_students.Rows.Count;

    // Start slot chosen by the user, made zero-based: column 0 or 1 and row 0 to 4, so a partly
    // used sheet can be reused. These two variables then act as the running slot position for
    // every label.
    int startingColumn = Convert.ToInt32(((DropDownList)cph.FindControl("ddl_starting_column")).SelectedValue) - 1;

    int startingRow = Convert.ToInt32(((DropDownList)cph.FindControl("ddl_starting_row")).SelectedValue) - 1;
    int currentPageCount = 0;
    // True only for the first student, forcing the first page; after that a new page begins
    // whenever the slot has wrapped back to column 0, row 0.
    bool startPrinting = true;


    for (int i = 0; i < studentCount; i++)
    {
      // Example: starting at column 2, row 3 (zero-based 1, 2), the first label gets a new page,
      // and the next new page comes only after the slot passes row 4, column 1 and wraps to the
      // top left.
      if ((startPrinting == true) || (startingColumn == 0 && startingRow == 0))
      {
        document.NewPage();
        currentPageCount += 1;
      }
      startPrinting = false;

      // Every label is drawn inside one BeginText/EndText pair; a continuation that crosses a page
      // closes and reopens it around the new page.
      cb.BeginText();
      cb.SetFontAndSize(font, font_size);

      #region File variables to be output from stored Access data
      // Per-label values read from dt_students; PresT and AbsT are shown with one decimal, TdyT as
      // stored.
      string stuRefNum = dt_students.Rows[i]["StuRefNum"].ToString();
      string presT = Convert.ToDouble(dt_students.Rows[i]["PresT"]).ToString("N1");
      string absT = Convert.ToDouble(dt_students.Rows[i]["AbsT"]).ToString("N1");
      string tdyT = dt_students.Rows[i]["TdyT"].ToString();
      string fullName = dt_students.Rows[i]["StudentName"].ToString();
      string buildingName = Lic_Specs.CurrentBuildingSpecs().lic_Name;
      string year = dt_students.Rows[i]["YEAR"].ToString();
      string grade = dt_students.Rows[i]["Grade"].ToString();
      string gradDate = dt_students.Rows[i]["GraduationDate"].ToString();
      string studentId = dt_students.Rows[i]["StudentID"].ToString();
      string marssId = dt_students.Rows[i]["MarssAlternateID"].ToString();

      bool continuation = false;
      string label_name = "";
      // Header text for the label's first line; the "(cont.)" form is used once the label's
      // courses have overflowed into a following slot.
      string principals_list_name = fullName + "  " + buildingName + "  " + year;
      string continue_principals_name = fullName + " (cont.)  " + buildingName + "  " + year;
      string studentIdgrade = "";
      // Without a graduation date the ID line spreads its three parts wider; with one, the spacing
      // narrows to make room for "Grad" and the date. StudentID is padded to 10 characters so the
      // grade text lines up between labels.
      if (gradDate.Length == 0)
      {
        studentIdgrade = "#" + studentId.PadRight(10, ' ') + "       Gr" + grade + "       ID " + marssId;
      }
      else
      {
        studentIdgrade = "#" + studentId.PadRight(10, ' ') + "     Gr" + grade + "     Grad " + gradDate + "     ID " + marssId;
      }
      string presentation = "Attend " + presT.PadRight(3, ' ');
      string absences = "Absent " + absT;
      string tardies = "Tardy " + tdyT;

      // Default prefixes for the status line; each gets "Pass", "Not Pass" or nothing appended
      // from AnalyzeStandards.
      String readingAbbrev = "Read: ",
          writingAbbrev = "Write: ",
          mathematicsAbbrev = "Math: ";

      DataTable studentStandards = new DataTable();

      var cb_include_mn_grad_status_lineChecked = ((CheckBox)cph.FindControl("cb_include_mn_grad_status_line"));
      // Test results are looked up per student only when the status line is printed;
      // AnalyzeStandards always returns one row, so the count test passes whenever it runs.
      if (cb_include_mn_grad_status_lineChecked.Checked)
      {
        studentStandards = AnalyzeStandards(stuRefNum);
        if (studentStandards.Rows.Count > 0)
        {
            readingAbbrev = readingAbbrev + studentStandards.Rows[0]["ReadingResults"].ToString();
            writingAbbrev = writingAbbrev + studentStandards.Rows[0]["WritingResults"].ToString();
            mathematicsAbbrev = mathematicsAbbrev + studentStandards.Rows[0]["MathResults"].ToString();
        }
      }

      // Only courses flagged for the report card are placed on the label.
      string courses_check_for_true = "StuRefNum=" + stuRefNum + " AND IsReportCard=1";
      DataRow[] courses_total = dt_courses.Select(courses_check_for_true);
      // One line counter per horizontal block on the label: columns_in_first0 for the left block,
      // columns_in_1stCol for the second and columns_in_2ndCol for the third. The header bumps all
      // three so every block starts beneath it.
      int columns_in_first0 = 0;

      int columns_in_1stCol = 0;
      int columns_in_2ndCol = 0;

      // Maximum rows in each column.
      int maximum_rows_in_col = 14;

      // Course rows per block shrink by one for the attendance line, one for the status line and
      // two for the GPA and credit lines, since those footer lines take space at the bottom of the
      // label; with all three checked 14 becomes 10.
      if (cb_print_attendance_checked.Checked)
      {
        maximum_rows_in_col = maximum_rows_in_col - 1;
      }
      var cb_include_mn_grad_status_lineChecked2 = ((CheckBox)cph.FindControl("cb_include_mn_grad_status_line"));
      if (cb_include_mn_grad_status_lineChecked2.Checked)
      {
        maximum_rows_in_col = maximum_rows_in_col - 1;
      }
      if (cb_print_gpa_credits_rank_checked.Checked)
      {
        maximum_rows_in_col = maximum_rows_in_col - 2;
      }

      // display_columns_in_1stCol ends up as the number of blocks the course list needs;
      // display_columns_in_2ndCol is the block being filled and display_columns_in_3rdCol counts
      // rows inside it, starting at 1.
      int display_columns_in_1stCol = 1;
      int display_columns_in_2ndCol = 1;
      int display_columns_in_3rdCol = 1;

      DataRow[] terms_arrayed = new DataRow[0];
      // Expands the report-card courses into one row per term grade, then keeps only the term
      // codes for the chosen term, ordered by sort group, term code and period.
      DataTable terms_temp = GetTermCourses(courses_total, dt_grade_values, grade_arr, theTerm1, sem_or_tri_sort_pref);

      if (terms_temp.Rows.Count > 0)
      {
        terms_arrayed = terms_temp.Select(selected_terms, "WhichSemOrTri, TermCode, Period");
      }


      // This is the rows needed value, If terms is larger than the column we need to add breaks.
      int rows_in_need_value = 0;

      int extra = 0;

      // A name wider than 72 points (measured at size 7 plus 3 points of padding) takes its own
      // line with its details on the next, so each such name adds one to the rows needed. Example:
      // 12 course rows with 2 long names need 14 rows.
      foreach (DataRow course in terms_arrayed)
      {
        string courseName = course["CourseName"].ToString();
        float cellFixer = 3;
        if (font.GetWidthPoint(courseName, font_size) + cellFixer > 72)
        {
          extra = extra + 1;
        }
      }

      // Get courses we need to print count
      rows_in_need_value = terms_arrayed.Length + extra;
      // With no course rows only the header and ID lines are drawn; continuation is still false
      // here, so the plain header is used.
      if (rows_in_need_value < 1)
      {
        // This is for students with no classes on the portrait label
        cb.SetFontAndSize(font, font_size_smallest);
        if (continuation == true)
        {
          label_name = continue_principals_name;
        }
        else
        {
          label_name = principals_list_name;
        }
        cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, label_name, left_indent + ((startingColumn) * _column2nd_width), selectPageRectangle.GetTop(top_ + (startingRow * _look_2nd_column) + (columns_in_first0++ * (font_size_smallest * 1.1f))), 0);

        // A hard int to count by, because it counts the number of lines.
        columns_in_1stCol += 1;
        columns_in_2ndCol += 1;

        cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, studentIdgrade, left_indent + ((startingColumn) * _column2nd_width), selectPageRectangle.GetTop(top_ + (startingRow * _look_2nd_column) + (columns_in_first0++ * (font_size_smallest * 1.1f))), 0);

        columns_in_1stCol += 1;
        columns_in_2ndCol += 1;
        cb.SetFontAndSize(font, font_size);
      }
      else if (rows_in_need_value > maximum_rows_in_col)
      {
        // Blocks needed, by comparing rows needed with multiples of the per-block limit. Example
        // with a limit of 10: 14 rows give 2 blocks, 25 give 3, and anything over 50 gives 6.
        if (rows_in_need_value > (maximum_rows_in_col * 2))
        {
          if (rows_in_need_value > (maximum_rows_in_col * 3))
          {
            if (rows_in_need_value > (maximum_rows_in_col * 4))
            {
              if (rows_in_need_value > (maximum_rows_in_col * 5))
              {
                display_columns_in_1stCol += 5;
              }
              else
              {
                display_columns_in_1stCol += 4;
              }
            }
            else
            {
              display_columns_in_1stCol += 3;
            }
          }
          else
          {
            display_columns_in_1stCol += 2;
          }
        }
        else
        {
          display_columns_in_1stCol += 1;
        }

      }
      // Set once the split layout has drawn the courses, so the general layout after it is
      // skipped.
      bool alreadyPrintedTitles = false;

      // Figure out placement for a optimized split label.
      // If both semesters can fit do this if not ignore, semesters can be any size
      if (sem_or_tri_sort_pref == 0 && display_columns_in_1stCol <= 2)
      {
        // Split layout, tried only for the semester preference and at most two blocks: semester 1
        // rows fill the left block and semester 2 rows start the right block. It is used only if
        // semester 2 rows plus the long-name extras fit one block, e.g. 6 + 2 = 8 fits a limit of
        // 10.
        int sem2_number_of_rows = 0;

        for (int term_count = 0; term_count < terms_arrayed.Length; term_count++)
        {
          if (Convert.ToInt32(terms_arrayed[term_count]["WhichSemOrTri"]) == 2)
          {
            sem2_number_of_rows += 1;
          }
        }

        if ((sem2_number_of_rows + extra) <= maximum_rows_in_col)
        {
          // 1 = left column, 2 = right upper, 3 = right lower
          // iterate through terms
          for (int term_count = 0; term_count < terms_arrayed.Length; term_count++)
          {
            string courseName = terms_arrayed[term_count]["CourseName"].ToString();
            string courseGrade = terms_arrayed[term_count]["CourseGrade"].ToString();
            string effectiveWeight = "";

            // Weight text rule shared by both layouts: a blank grade (two spaces) shows no weight,
            // a positive attempted-credit override shows that value with a trailing asterisk, and
            // otherwise the computed weight is formatted for the client and hidden when it formats
            // to zero, e.g. 0.004 shows as "0.00" and is blanked.
            double finalCreditsAttemptedAdjustment = Convert.ToDouble(terms_arrayed[term_count]["CreditsAttemptedOverride"]);
            if (courseGrade == "  ")
            {
              effectiveWeight = "";
            }
            else if (finalCreditsAttemptedAdjustment > 0)
            {
              effectiveWeight = finalCreditsAttemptedAdjustment.ToString() + "*";
            }
            else
            {
              effectiveWeight = Convert.ToDouble(terms_arrayed[term_count]["EffWeight"]).ToString(GetClientRoundCreditString());
              if (effectiveWeight.Equals(GetClientZeroCreditString()))
              {
                effectiveWeight = "";
              }
            }

            string termAbbrev = terms_arrayed[term_count]["TermCodeDescShort"].ToString();
            int whichSemOrTri = Convert.ToInt32(terms_arrayed[term_count]["WhichSemOrTri"]);

            // Fix header
            if (display_columns_in_2ndCol < 2 && display_columns_in_3rdCol == 1)
            {
              // The header fires at the start of a slot, in the first block and first row; it
              // switches to size 8 for the name and ID lines, then back to 7.
              cb.SetFontAndSize(font, font_size_smallest);

              if (continuation == true)
              {
                label_name = continue_principals_name;
              }
              else
              {
                label_name = principals_list_name;
              }
              cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, label_name, left_indent + ((startingColumn) * _column2nd_width), selectPageRectangle.GetTop(top_ + (startingRow * _look_2nd_column) + (columns_in_first0++ * (font_size_smallest * 1.1f))), 0);

              // A hard int to count by, because it counts the number of lines.
              columns_in_1stCol += 1;
              columns_in_2ndCol += 1;

              cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, studentIdgrade, left_indent + ((startingColumn) * _column2nd_width), selectPageRectangle.GetTop(top_ + (startingRow * _look_2nd_column) + (columns_in_first0++ * (font_size_smallest * 1.1f))), 0);

              columns_in_1stCol += 1;
              columns_in_2ndCol += 1;
              cb.SetFontAndSize(font, font_size);
            }

            // Horizontal offsets in points from the slot's left edge, for the right block and for
            // the term, grade and weight columns within a block.
            int course_offset_to_the_right = 125;
            int offset_for_term_name = 70;
            int offset_for_course_grade = 85;
            int offset_for_course_effective_weight = 100;

            // For client number 1980 the term abbreviation is not drawn, and the right block and
            // the grade and weight columns move left to fill the gap.
            if (Special_NoTerm_NarrowLabel())
            {
              course_offset_to_the_right = 110;
              offset_for_course_grade = 70;
              offset_for_course_effective_weight = 85;
            }

            // set the start point
            if ((display_columns_in_2ndCol == 1) && (whichSemOrTri == 2))
            {
              // The first semester 2 row moves drawing to the right block and restarts its row
              // count, whether or not the left block was full.
              display_columns_in_2ndCol = 2;
              display_columns_in_3rdCol = 1;
            }

            float cellFixer = 3;
            // Same 72-point wrap test as the row count: a wide name is drawn and the line counter
            // advances at once, so the term, grade and weight land on the following line.
            float courseNameWidth = font.GetWidthPoint(courseName, font_size) + cellFixer;
            bool wrappedNotCentered = false;
            if (courseNameWidth > 72)
            {
              wrappedNotCentered = true;
            }

            // Left block, counted by columns_in_first0; the final draw of each row advances it,
            // and each row, plus one for a wrapped name, adds to the block's row count.
            if (display_columns_in_2ndCol == 1)
            {
              if (wrappedNotCentered == true)
              {
                cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, courseName, left_indent + ((startingColumn) * _column2nd_width) + 0, selectPageRectangle.GetTop(top_ + (startingRow * _look_2nd_column) + (columns_in_first0++ * (font_size * 1.1f))), 0);
                display_columns_in_3rdCol = display_columns_in_3rdCol + 1;
              }

              else
              {
                cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, courseName, left_indent + ((startingColumn) * _column2nd_width) + 0, selectPageRectangle.GetTop(top_ + (startingRow * _look_2nd_column) + (columns_in_first0 * (font_size * 1.1f))), 0);
              }
              if (!Special_NoTerm_NarrowLabel())
              {
                cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, termAbbrev, left_indent + ((startingColumn) * _column2nd_width) + offset_for_term_name, selectPageRectangle.GetTop(top_ + (startingRow * _look_2nd_column) + (columns_in_first0 * (font_size * 1.1f))), 0);
              }
              cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, courseGrade, left_indent + ((startingColumn) * _column2nd_width) + offset_for_course_grade, selectPageRectangle.GetTop(top_ + (startingRow * _look_2nd_column) + (columns_in_first0 * (font_size * 1.1f))), 0);
              cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, effectiveWeight, left_indent + ((startingColumn) * _column2nd_width) + offset_for_course_effective_weight, selectPageRectangle.GetTop(top_ + (startingRow * _look_2nd_column) + (columns_in_first0++ * (font_size * 1.1f))), 0);
              display_columns_in_3rdCol = display_columns_in_3rdCol + 1;

              // When the left block fills before any semester 2 row appears, the remaining rows
              // continue in the right block.
              if (display_columns_in_3rdCol > maximum_rows_in_col)
              {
                display_columns_in_2ndCol = 2;
                display_columns_in_3rdCol = 1;
              }
            }
            else
            {
              // Right block: the same drawing shifted by course_offset_to_the_right and counted by
              // columns_in_1stCol, which already includes the two header lines.
              if (wrappedNotCentered == true)
              {
                cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, courseName, left_indent + ((startingColumn) * _column2nd_width) + course_offset_to_the_right + 0, selectPageRectangle.GetTop(top_ + (startingRow * _look_2nd_column) + (columns_in_1stCol++ * (font_size * 1.1f))), 0);
                display_columns_in_3rdCol = display_columns_in_3rdCol + 1;
              }
              else
              {
                cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, courseName, left_indent + ((startingColumn) * _column2nd_width) + course_offset_to_the_right + 0, selectPageRectangle.GetTop(top_ + (startingRow * _look_2nd_column) + (columns_in_1stCol * (font_size * 1.1f))), 0);
              }
              if (!Special_NoTerm_NarrowLabel())
              {
                cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, termAbbrev, left_indent + ((startingColumn) * _column2nd_width) + course_offset_to_the_right + offset_for_term_name, selectPageRectangle.GetTop(top_ + (startingRow * _look_2nd_column) + (columns_in_1stCol * (font_size * 1.1f))), 0);
              }
              cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, courseGrade, left_indent + ((startingColumn) * _column2nd_width) + course_offset_to_the_right + offset_for_course_grade, selectPageRectangle.GetTop(top_ + (startingRow * _look_2nd_column) + (columns_in_1stCol * (font_size * 1.1f))), 0);
              cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, effectiveWeight, left_indent + ((startingColumn) * _column2nd_width) + course_offset_to_the_right + offset_for_course_effective_weight, selectPageRectangle.GetTop(top_ + (startingRow * _look_2nd_column) + (columns_in_1stCol++ * (font_size * 1.1f))), 0);
              display_columns_in_3rdCol = display_columns_in_3rdCol + 1;
            }
          }
          alreadyPrintedTitles = true;
        }
      }

      // If Sem 2 can't fit then this is the next possiblity print all sem1 on page show what can of sem2
      if (alreadyPrintedTitles == false)
      {
        // iterate through terms
        for (int term_count = 0; term_count < terms_arrayed.Length; term_count++)
        {
          // General layout, used when the split layout did not apply or did not fit.
          // display_columns_in_1stCol picks one of three arrangements: one block, two blocks with
          // overflow into further slots, or three narrow blocks at size 6 with overflow.
          string courseName = terms_arrayed[term_count]["CourseName"].ToString();
          string courseGrade = terms_arrayed[term_count]["CourseGrade"].ToString();
          string effectiveWeight = "";

          double finalCreditsAttemptedAdjustment = Convert.ToDouble(terms_arrayed[term_count]["CreditsAttemptedOverride"]);
          if (courseGrade == "  ")
          {
            effectiveWeight = "";
          }
          else if (finalCreditsAttemptedAdjustment > 0)
          {
            effectiveWeight = finalCreditsAttemptedAdjustment.ToString() + "*";
          }
          else
          {
            effectiveWeight = Convert.ToDouble(terms_arrayed[term_count]["EffWeight"]).ToString(GetClientRoundCreditString());
            if (effectiveWeight.Equals(GetClientZeroCreditString()))
            {
              effectiveWeight = "";
            }
          }

          string termAbbrev = terms_arrayed[term_count]["TermCodeDescShort"].ToString();

          // Fix header
          if (display_columns_in_2ndCol < 2 && display_columns_in_3rdCol == 1)
          {
            cb.SetFontAndSize(font, font_size_smallest);

            if (continuation == true)
            {
              label_name = continue_principals_name;
            }
            else
            {
              label_name = principals_list_name;
            }
            cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, label_name, left_indent + ((startingColumn) * _column2nd_width), selectPageRectangle.GetTop(top_ + (startingRow * _look_2nd_column) + (columns_in_first0++ * (font_size_smallest * 1.1f))), 0);

            // A hard int to count by, because it counts the number of lines.
            columns_in_1stCol += 1;
            columns_in_2ndCol += 1;

            cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, studentIdgrade, left_indent + ((startingColumn) * _column2nd_width), selectPageRectangle.GetTop(top_ + (startingRow * _look_2nd_column) + (columns_in_first0++ * (font_size_smallest * 1.1f))), 0);

            columns_in_1stCol += 1;
            columns_in_2ndCol += 1;
            cb.SetFontAndSize(font, font_size);
          }

          float cellFixer = 3;
          float courseNameWidth = font.GetWidthPoint(courseName, font_size) + cellFixer;
          bool wrappedNotCentered = false;
          if (courseNameWidth > 72)
          {
            wrappedNotCentered = true;
          }

          // One block: rows are drawn without checking the per-block limit, with fixed offsets of
          // 75, 100 and 120 points for term, grade and weight.
          if (display_columns_in_1stCol == 1)
          {
            if (wrappedNotCentered == true)
            {
              cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, courseName, left_indent + ((startingColumn) * _column2nd_width) + 0, selectPageRectangle.GetTop(top_ + (startingRow * _look_2nd_column) + (columns_in_first0++ * (font_size * 1.1f))), 0);
              display_columns_in_3rdCol = display_columns_in_3rdCol + 1;
            }

            else
            {
              cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, courseName, left_indent + ((startingColumn) * _column2nd_width) + 0, selectPageRectangle.GetTop(top_ + (startingRow * _look_2nd_column) + (columns_in_first0 * (font_size * 1.1f))), 0);
            }
            cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, termAbbrev, left_indent + ((startingColumn) * _column2nd_width) + 75, selectPageRectangle.GetTop(top_ + (startingRow * _look_2nd_column) + (columns_in_first0 * (font_size * 1.1f))), 0);
            cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, courseGrade, left_indent + ((startingColumn) * _column2nd_width) + 100, selectPageRectangle.GetTop(top_ + (startingRow * _look_2nd_column) + (columns_in_first0 * (font_size * 1.1f))), 0);
            cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, effectiveWeight, left_indent + ((startingColumn) * _column2nd_width) + 120, selectPageRectangle.GetTop(top_ + (startingRow * _look_2nd_column) + (columns_in_first0++ * (font_size * 1.1f))), 0);
            display_columns_in_3rdCol = display_columns_in_3rdCol + 1;
          }
          else if (display_columns_in_1stCol == 2)
          {
            // Two blocks: rows fill the left block up to the limit, then the right block; when the
            // right block also fills and rows remain, drawing moves on to the next slot.
            int course_offset_to_the_right = 125;
            int offset_for_term_name = 70;
            int offset_for_course_grade = 85;
            int offset_for_course_effective_weight = 100;

            if (Special_NoTerm_NarrowLabel())
            {
              course_offset_to_the_right = 110;

              // No term column, so the grade and weight move left
              offset_for_course_grade = 70;
              offset_for_course_effective_weight = 85;
            }

            // set the start point
            if ((display_columns_in_2ndCol == 1))
            {
              if (wrappedNotCentered == true)
              {
                cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, courseName, left_indent + ((startingColumn) * _column2nd_width) + 0, selectPageRectangle.GetTop(top_ + (startingRow * _look_2nd_column) + (columns_in_first0++ * (font_size * 1.1f))), 0);
                display_columns_in_3rdCol = display_columns_in_3rdCol + 1;
              }

              else
              {
                cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, courseName, left_indent + ((startingColumn) * _column2nd_width) + 0, selectPageRectangle.GetTop(top_ + (startingRow * _look_2nd_column) + (columns_in_first0 * (font_size * 1.1f))), 0);
              }

              if (!Special_NoTerm_NarrowLabel())
              {
                cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, termAbbrev, left_indent + ((startingColumn) * _column2nd_width) + offset_for_term_name, selectPageRectangle.GetTop(top_ + (startingRow * _look_2nd_column) + (columns_in_first0 * (font_size * 1.1f))), 0);
              }
              cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, courseGrade, left_indent + ((startingColumn) * _column2nd_width) + offset_for_course_grade, selectPageRectangle.GetTop(top_ + (startingRow * _look_2nd_column) + (columns_in_first0 * (font_size * 1.1f))), 0);
              cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, effectiveWeight, left_indent + ((startingColumn) * _column2nd_width) + offset_for_course_effective_weight, selectPageRectangle.GetTop(top_ + (startingRow * _look_2nd_column) + (columns_in_first0++ * (font_size * 1.1f))), 0);
              display_columns_in_3rdCol = display_columns_in_3rdCol + 1;

              if (display_columns_in_3rdCol > maximum_rows_in_col)
              {
                display_columns_in_2ndCol = 2;
                display_columns_in_3rdCol = 1;
              }
            }
            else
            {
              if (wrappedNotCentered == true)
              {
                cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, courseName, left_indent + ((startingColumn) * _column2nd_width) + course_offset_to_the_right + 0, selectPageRectangle.GetTop(top_ + (startingRow * _look_2nd_column) + (columns_in_1stCol++ * (font_size * 1.1f))), 0);
                display_columns_in_3rdCol = display_columns_in_3rdCol + 1;
              }
              else
              {
                cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, courseName, left_indent + ((startingColumn) * _column2nd_width) + course_offset_to_the_right + 0, selectPageRectangle.GetTop(top_ + (startingRow * _look_2nd_column) + (columns_in_1stCol * (font_size * 1.1f))), 0);
              }

              if (!Special_NoTerm_NarrowLabel())
              {
                cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, termAbbrev, left_indent + ((startingColumn) * _column2nd_width) + course_offset_to_the_right + offset_for_term_name, selectPageRectangle.GetTop(top_ + (startingRow * _look_2nd_column) + (columns_in_1stCol * (font_size * 1.1f))), 0);
              }
              cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, courseGrade, left_indent + ((startingColumn) * _column2nd_width) + course_offset_to_the_right + offset_for_course_grade, selectPageRectangle.GetTop(top_ + (startingRow * _look_2nd_column) + (columns_in_1stCol * (font_size * 1.1f))), 0);
              cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, effectiveWeight, left_indent + ((startingColumn) * _column2nd_width) + course_offset_to_the_right + offset_for_course_effective_weight, selectPageRectangle.GetTop(top_ + (startingRow * _look_2nd_column) + (columns_in_1stCol++ * (font_size * 1.1f))), 0);
              display_columns_in_3rdCol = display_columns_in_3rdCol + 1;

              // Overflow into the next slot: counters reset, the slot advances one column
              // (wrapping to the next row after column 1), and continuation makes the next header
              // say "(cont.)". The last row does not trigger this, so a list that exactly fills
              // the slot does not open another.
              if ((display_columns_in_3rdCol > maximum_rows_in_col) && ((terms_arrayed.Length - 1) != term_count))
              {
                // Starting a new place to start printing reset counters
                // For column0 count
                columns_in_first0 = 0;
                columns_in_1stCol = 0;
                columns_in_2ndCol = 0;
                display_columns_in_3rdCol = 1;
                display_columns_in_2ndCol = 1;


                // incr to next starting spot print day!
                startingColumn += 1;
                if (startingColumn > 1)
                {
                  startingColumn = 0;
                  startingRow += 1;
                }
                // Passing row 4 closes the text block, starts a new page and reopens text at size
                // 7, with the slot back at the page's top row.
                if (startingRow == 5)
                {
                  cb.EndText();
                  startingRow = 0;
                  document.NewPage();
                  currentPageCount += 1;
                  cb.BeginText();
                  cb.SetFontAndSize(font, font_size);
                }
                continuation = true;
              }
            }
          }
          else if (display_columns_in_2ndCol == 1)
          {
            // Three narrow blocks at size 6 with no term column: blocks at +0, +90 and +180
            // points, with grade at +55 and weight at +65 inside each block.
            cb.SetFontAndSize(font, font_size_small);

            if (wrappedNotCentered == true)
            {
              cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, courseName, left_indent + ((startingColumn) * _column2nd_width) + 0, selectPageRectangle.GetTop(top_ + (startingRow * _look_2nd_column) + (columns_in_first0++ * (font_size * 1.1f))), 0);
              display_columns_in_3rdCol = display_columns_in_3rdCol + 1;
            }
            else
            {
              cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, courseName, left_indent + ((startingColumn) * _column2nd_width) + 0, selectPageRectangle.GetTop(top_ + (startingRow * _look_2nd_column) + (columns_in_first0 * (font_size * 1.1f))), 0);
            }
            cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, courseGrade, left_indent + ((startingColumn) * _column2nd_width) + 55, selectPageRectangle.GetTop(top_ + (startingRow * _look_2nd_column) + (columns_in_first0 * (font_size * 1.1f))), 0);
            cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, effectiveWeight, left_indent + ((startingColumn) * _column2nd_width) + 65, selectPageRectangle.GetTop(top_ + (startingRow * _look_2nd_column) + (columns_in_first0++ * (font_size * 1.1f))), 0);
            cb.SetFontAndSize(font, font_size_small);

            display_columns_in_3rdCol = display_columns_in_3rdCol + 1;

            if (display_columns_in_3rdCol > maximum_rows_in_col)
            {
              display_columns_in_2ndCol = 2;
              display_columns_in_3rdCol = 1;
            }
          }
          else if (display_columns_in_2ndCol == 2)
          {
            // Second narrow block, counted by columns_in_1stCol; when it fills, drawing moves to
            // the third block.
            cb.SetFontAndSize(font, font_size_small);

            if (wrappedNotCentered == true)
            {
              cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, courseName, left_indent + ((startingColumn) * _column2nd_width) + 90 + 0, selectPageRectangle.GetTop(top_ + (startingRow * _look_2nd_column) + (columns_in_1stCol++ * (font_size * 1.1f))), 0);
              display_columns_in_3rdCol = display_columns_in_3rdCol + 1;
            }
            else
            {
              cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, courseName, left_indent + ((startingColumn) * _column2nd_width) + 90 + 0, selectPageRectangle.GetTop(top_ + (startingRow * _look_2nd_column) + (columns_in_1stCol * (font_size * 1.1f))), 0);
            }
            cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, courseGrade, left_indent + ((startingColumn) * _column2nd_width) + 90 + 55, selectPageRectangle.GetTop(top_ + (startingRow * _look_2nd_column) + (columns_in_1stCol * (font_size * 1.1f))), 0);
            cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, effectiveWeight, left_indent + ((startingColumn) * _column2nd_width) + 90 + 65, selectPageRectangle.GetTop(top_ + (startingRow * _look_2nd_column) + (columns_in_1stCol++ * (font_size * 1.1f))), 0);
            cb.SetFontAndSize(font, font_size_small);

            display_columns_in_3rdCol = display_columns_in_3rdCol + 1;

            if (display_columns_in_3rdCol > maximum_rows_in_col)
            {
              display_columns_in_2ndCol = 3;
              display_columns_in_3rdCol = 1;
            }
          }
          else
          {
            // Third narrow block, counted by columns_in_2ndCol; when it fills and rows remain, the
            // label continues in the next slot exactly as in the two-block case.
            cb.SetFontAndSize(font, font_size_small);

            if (wrappedNotCentered == true)
            {
              cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, courseName, left_indent + ((startingColumn) * _column2nd_width) + 180 + 0, selectPageRectangle.GetTop(top_ + (startingRow * _look_2nd_column) + (columns_in_2ndCol++ * (font_size * 1.1f))), 0);
              display_columns_in_3rdCol = display_columns_in_3rdCol + 1;
            }
            else
            {
              cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, courseName, left_indent + ((startingColumn) * _column2nd_width) + 180 + 0, selectPageRectangle.GetTop(top_ + (startingRow * _look_2nd_column) + (columns_in_2ndCol * (font_size * 1.1f))), 0);
            }
            cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, courseGrade, left_indent + ((startingColumn) * _column2nd_width) + 180 + 55, selectPageRectangle.GetTop(top_ + (startingRow * _look_2nd_column) + (columns_in_2ndCol * (font_size * 1.1f))), 0);
            cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, effectiveWeight, left_indent + ((startingColumn) * _column2nd_width) + 180 + 65, selectPageRectangle.GetTop(top_ + (startingRow * _look_2nd_column) + (columns_in_2ndCol++ * (font_size * 1.1f))), 0);
            cb.SetFontAndSize(font, font_size_small);

            display_columns_in_3rdCol = display_columns_in_3rdCol + 1;

            if ((display_columns_in_3rdCol > maximum_rows_in_col) && ((terms_arrayed.Length - 1) != term_count))
            {

              // Starting a new place to start printing reset counters
              // For column0 count
              columns_in_first0 = 0;
              columns_in_1stCol = 0;
              columns_in_2ndCol = 0;
              display_columns_in_3rdCol = 1;
              display_columns_in_2ndCol = 1;

              // incr to next starting spot print day!
              startingColumn += 1;
              if (startingColumn > 1)
              {
                startingColumn = 0;
                startingRow += 1;
              }
              if (startingRow == 5)
              {
                cb.EndText();
                startingRow = 0;
                document.NewPage();
                currentPageCount += 1;
                cb.BeginText();
                cb.SetFontAndSize(font, font_size);
              }
              continuation = true;
            }
          }
        }
      }
      cb.SetFontAndSize(font, font_size_indent);



      int rowPointOffset = 2;
//skips lines if checked for expanded display
      if (cb_print_gpa_credits_rank_checked.Checked)
      {
          // Rank and percentile come from the class rank loop; the GPA gets " INC" when the GPA
          // routine reported an incomplete. Credits use the client's rounding format, points
          // always three decimals.
          string theRanks = "Rank  " + dt_students.Rows[i]["ClassRank"].ToString();
          string thePercentTiles = dt_students.Rows[i]["PercentTile"].ToString();

          string principal_list_cum = "";
          if (Convert.ToBoolean(dt_students.Rows[i]["HasIncomplete"]) == true)
          {
            principal_list_cum = "Cum GPA " + dt_students.Rows[i]["CumGPA"].ToString() + " INC";
          }
          else
          {
            principal_list_cum = "Cum GPA " + dt_students.Rows[i]["CumGPA"].ToString();
          }

          cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, theRanks, left_indent + ((startingColumn) * _column2nd_width), selectPageRectangle.GetTop((top_ + ((startingRow + 1) * _look_2nd_column)) - (rowPointOffset * (font_size_indent * 1.1f))), 0);
          cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, thePercentTiles, left_indent + ((startingColumn) * _column2nd_width) + 80, selectPageRectangle.GetTop((top_ + ((startingRow + 1) * _look_2nd_column)) - (rowPointOffset * (font_size_indent * 1.1f))), 0);
          cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, principal_list_cum, left_indent + ((startingColumn) * _column2nd_width) + 140, selectPageRectangle.GetTop((top_ + ((startingRow + 1) * _look_2nd_column)) - (rowPointOffset * (font_size_indent * 1.1f))), 0);
          rowPointOffset += 1;
          string principal_list_gr_cr = "Gr Cr " + Convert.ToDouble(dt_students.Rows[i]["CreditsEnd"]).ToString(GetClientRoundCreditString());
          string theCreditsAttempted = "Att Cr " + Convert.ToDouble(dt_students.Rows[i]["CreditsAttempt"]).ToString(GetClientRoundCreditString());
          string principal_list_pts = "Pts " + Convert.ToDouble(dt_students.Rows[i]["TotalGradePoints"]).ToString("N3");
          cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, principal_list_gr_cr, left_indent + ((startingColumn) * _column2nd_width), selectPageRectangle.GetTop((top_ + ((startingRow + 1) * _look_2nd_column)) - (rowPointOffset * (font_size_indent * 1.1f))), 0);
          cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, theCreditsAttempted, left_indent + ((startingColumn) * _column2nd_width) + 80, selectPageRectangle.GetTop((top_ + ((startingRow + 1) * _look_2nd_column)) - (rowPointOffset * (font_size_indent * 1.1f))), 0);
          cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, principal_list_pts, left_indent + ((startingColumn) * _column2nd_width) + 140, selectPageRectangle.GetTop((top_ + ((startingRow + 1) * _look_2nd_column)) - (rowPointOffset * (font_size_indent * 1.1f))), 0);
          rowPointOffset += 1;
      }
      // The attendance line sits one step above the GPA lines when both print, or in the lowest
      // position when the GPA lines are off.
      if (cb_print_attendance_checked.Checked)
      {
          cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, presentation, left_indent + ((startingColumn) * _column2nd_width), selectPageRectangle.GetTop((top_ + ((startingRow + 1) * _look_2nd_column)) - (rowPointOffset * (font_size_indent * 1.1f))), 0);
          cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, absences, left_indent + ((startingColumn) * _column2nd_width) + 80, selectPageRectangle.GetTop((top_ + ((startingRow + 1) * _look_2nd_column)) - (rowPointOffset * (font_size_indent * 1.1f))), 0);
          cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, tardies, left_indent + ((startingColumn) * _column2nd_width) + 140, selectPageRectangle.GetTop((top_ + ((startingRow + 1) * _look_2nd_column)) - (rowPointOffset * (font_size_indent * 1.1f))), 0);
          rowPointOffset += 1;
      }

//skips lines if checked for expanded display
      if (cb_include_mn_grad_status_lineChecked.Checked)
      {
        cb.SetFontAndSize(font, font_size);

        // Status line at size 7 with fixed offsets 56, 118 and 175 for the reading, math and
        // writing results; the font returns to 8 afterwards.
        cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, "GRAD Status", left_indent + ((startingColumn) * _column2nd_width), selectPageRectangle.GetTop((top_ + ((startingRow + 1) * _look_2nd_column)) - (rowPointOffset * (font_size_indent * 1.1f))), 0);
        cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, readingAbbrev, left_indent + ((startingColumn) * _column2nd_width) + 56, selectPageRectangle.GetTop((top_ + ((startingRow + 1) * _look_2nd_column)) - (rowPointOffset * (font_size_indent * 1.1f))), 0);
        cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, mathematicsAbbrev, left_indent + ((startingColumn) * _column2nd_width) + 118, selectPageRectangle.GetTop((top_ + ((startingRow + 1) * _look_2nd_column)) - (rowPointOffset * (font_size_indent * 1.1f))), 0);
        cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, writingAbbrev, left_indent + ((startingColumn) * _column2nd_width) + 175, selectPageRectangle.GetTop((top_ + ((startingRow + 1) * _look_2nd_column)) - (rowPointOffset * (font_size_indent * 1.1f))), 0);
        cb.SetFontAndSize(font, font_size_indent);
      }

      cb.EndText();

      //increment column count
      startingColumn += 1;
      // Advance to the next slot: columns 0 and 1 across, then the next row; after row 4 the slot
      // returns to row 0, and the 0, 0 position makes the next student open a new page.
      if (startingColumn == 2)
      {
        startingRow += 1;
        startingColumn = 0;
      }
      if (startingRow == 5)
      {
        // reset row count
        startingRow = 0;
      }
      #endregion
    }

    // With no students nothing was drawn, so an alert is registered on the page instead of a
    // download, and the temp file is removed.
    if (studentCount == 0)
    {
      ScriptManager.RegisterClientScriptBlock(cph, typeof(ContentPlaceHolder), "NoMatchScript", "<script language='javascript'>alert('No labels matched the selection criteria.'); </script>", false);
      
      // iTextSharp refuses to close a document with no pages, so a one-character paragraph gives
      // it content before Close.
      document.Add(new Paragraph("."));
      document.Close();
      FileInfo file1 = new FileInfo(filename);
      file1.Delete();

      return;
    }

    // Close finishes the PDF in the temp file; the file is then written to the response as an
    // attachment and deleted after the flush. Response.End ends the request, so the page's normal
    // rendering does not follow.
    document.Close();
    FileInfo file = new FileInfo(filename);
    HttpContext.Current.Response.Clear();
    HttpContext.Current.Response.AppendHeader("content-disposition", "attachment;filename=" + strFileName);
    HttpContext.Current.Response.ContentType = "application/pdf";
    HttpContext.Current.Response.WriteFile(file.FullName);
    HttpContext.Current.Response.Flush();

    // Delete the temporary pdf file once it has been written to the client response
    file.Delete();
    
    HttpContext.Current.Response.End();
  }

  // Only whole numbers may be pasted into the SQL text; anything else becomes 0.
  private static string SqlSafeNumber(string value)
  {
    // long.TryParse with default styles accepts a sign and surrounding spaces, so " -5 " gives
    // "-5"; decimals such as "1.5", blanks and values beyond the range of a long all give "0".
    long number;
    if (long.TryParse(value, out number))
    {
      return number.ToString();
    }
    return "0";
  }

  /// <summary>
  /// Turns a student's report-card course rows into label rows: for each course, GetCumCreditCrs
  /// lists which grade slots count for the chosen term, and each slot becomes a row with name,
  /// grade name, credit weight, term abbreviation and code, sort group, period and the override
  /// values. A course for which GetCumCreditCrs returns false adds nothing.
  /// </summary>
  protected DataTable GetTermCourses(DataRow[] courses, DataTable dt_grade_values, String[] grade_arr, int theGPAterm, int sem_or_tri_sort_pref)
  {
    // dt1 only defines the column layout; rows go into dt2, a clone of it.
    DataTable dt1 = new DataTable();

    DataColumn dc = new DataColumn();
    dc.DataType = System.Type.GetType("System.String");
    dc.ColumnName = "CourseName";
    dt1.Columns.Add(dc);

    dc = new DataColumn();
    dc.DataType = System.Type.GetType("System.String");
    dc.ColumnName = "CourseGrade";
    dt1.Columns.Add(dc);

    dc = new DataColumn();
    dc.DataType = System.Type.GetType("System.String");
    dc.ColumnName = "EffWeight";
    dt1.Columns.Add(dc);

    // Used for Split term labels
    dc = new DataColumn();
    dc.DataType = System.Type.GetType("System.String");
    dc.ColumnName = "TermCodeDescShort";
    dt1.Columns.Add(dc);

    dc = new DataColumn();
    dc.DataType = System.Type.GetType("System.Int32");
    dc.ColumnName = "TermCode";
    dt1.Columns.Add(dc);

    dc = new DataColumn();
    dc.DataType = System.Type.GetType("System.Int32");
    dc.ColumnName = "WhichSemOrTri";
    dt1.Columns.Add(dc);

    // Used to order courses within terms on the label.
    dc = new DataColumn();
    dc.DataType = System.Type.GetType("System.Int32");
    dc.ColumnName = "Period";
    dt1.Columns.Add(dc);

    dc = new DataColumn();
    dc.DataType = System.Type.GetType("System.Double");
    dc.ColumnName = "CreditsAttemptedOverride";
    dt1.Columns.Add(dc);

    dc = new DataColumn();
    dc.DataType = System.Type.GetType("System.Double");
    dc.ColumnName = "CreditsEarnedOverride";
    dt1.Columns.Add(dc);

    // Clone the data table if there are course rows
    DataTable dt2 = new DataTable();

    // With no courses dt2 stays a table with no columns; the caller only calls Select on it after
    // checking that it has rows.
    if (courses.Length != 0 )
    {
        dt2 = dt1.Clone();
    }

    // For each course
    for (int j = 0; j < courses.Length; j++)
    {
      // Declare temps
      int grade = Convert.ToInt32(courses[j]["Grade"]);
      int period = Convert.ToInt32(courses[j]["Period"]);
      int classType = Convert.ToInt32(courses[j]["CourseTermType"]);
      int theTerm = Convert.ToInt32(courses[j]["TermCode"]);
      bool YearSem1 = Convert.ToBoolean(courses[j]["IsYearSem1Gr"]);
      bool Term1 = Convert.ToBoolean(courses[j]["IsTermGrade"]);
      bool SubTerm1 = Convert.ToBoolean(courses[j]["IsSubTerm1Gr"]);
      bool SubTerm3 = Convert.ToBoolean(courses[j]["IsSubTerm3Gr"]);

      double OverrideAttempted = Convert.ToDouble(courses[j]["CreditsAttemptedOverride"]);
      double OverrideEarned = Convert.ToDouble(courses[j]["CreditsEarnedOverride"]);

      // array[0] length. array[1]+ grade types.
      int[] temptermInt = new int[6];

      if (DorneNia.Grades.GetCumCreditCrs(
          theGPAterm,
          classType,
          theTerm,
          YearSem1,
          Term1,
          SubTerm1,
          SubTerm3,
          ref temptermInt) == true)
      {
        // temptermInt[0] holds how many slot codes follow; the helpers below understand codes 100
        // to 117. Example: a length of 2 with codes 100 and 101 gives two rows for the same
        // course.
        int length = temptermInt[0];
        for (int i = 1; i < (length + 1); i++)
        {
          DataRow dr = dt2.NewRow();

          // Weight and grade name both come from the slot's own grade column, so a course with two
          // slots can show a different grade and weight on each line.
          double creds = getSubEffWeight(grade, temptermInt[i], courses[j], dt_grade_values);
          string courseName = courses[j]["CourseName"].ToString();
          string termGrade = GetTermGrade(temptermInt[i], courses[j], dt_grade_values);
          // Uses the client's credit format, e.g. 0.5 becomes "0.50", or "0.500" for client number
          // 1665.
          string course_creds = creds.ToString(GetClientRoundCreditString());
          int grade_i = convertTerm(temptermInt[i]);

          // If Term = year set it to summer
          if (grade_i == 35)
          {
            grade_i = 18;
          }

          // Example: slot 102 converts to code 4 and abbreviation "Q1"; slot 117 converts to 35,
          // which is remapped to index 18, "Smr", while TermCode keeps 35.
          string grade_abbrev = grade_arr[grade_i].ToString();
          int temp_int = Convert.ToInt32(temptermInt[i]);
          dr["CourseName"] = courseName;
          dr["CourseGrade"] = termGrade;

          // Because the grade is likely "Incomplete" or "Withdrawn Pass", we want the Effecive Weight to be
          // displayed as blank.
          if (termGrade.Length < 1)
          {
            dr["EffWeight"] = " ";
          }
          else
          {
            dr["EffWeight"] = course_creds;
          }

          dr["TermCodeDescShort"] = grade_abbrev;
          int temp_val_i = convertTerm(temp_int);
          dr["TermCode"] = temp_val_i;

          // Sort group for the split layout and the Select ordering: with the semester preference,
          // semester 2 terms are group 2 and everything else group 1.
          if (sem_or_tri_sort_pref == 0)
          {
            if (ScheduleUtils_thread_safe.IsSem2Term(temp_val_i) == true)
            {
              dr["WhichSemOrTri"] = 2;
            }
            else
            {
              dr["WhichSemOrTri"] = 1;
            }
          }
          else
          {
            // With the trimester preference IsTri3Term is tested before IsTri2orTri3Term, so a
            // term passing both gets group 3; anything else is group 1.
            if (ScheduleUtils_thread_safe.IsTri3Term(temp_val_i) == true)
            {
              dr["WhichSemOrTri"] = 3;
            }
            else if (ScheduleUtils_thread_safe.IsTri2orTri3Term(temp_val_i) == true)
            {
              dr["WhichSemOrTri"] = 2;
            }
            else
            {
              dr["WhichSemOrTri"] = 1;
            }
          }

          dr["Period"] = period;
          dr["CreditsEarnedOverride"] = OverrideEarned;
          dr["CreditsAttemptedOverride"] = OverrideAttempted;

          dt2.Rows.Add(dr);
        }
      }
    }

    return dt2;
  }
  /// <summary>
  /// Maps a grade-slot code (100 to 117) to the term code used by the TermCode filter and the
  /// grade_arr index. Code 115 and any code not listed fall to the default and become 1, the same
  /// value as 116.
  /// </summary>
  protected int convertTerm(int term)
  {
    int new_term = 0;


    // sem1: val=2
    // sem2: val=3
    // q1: val=4
    // q2: val=5
    // q3: val=6
    // q4: val=7
    // tri1: val=8
    // tri2: val=9
    // tri3: val=10
    // sumTri1: val=11
    // sumTri2: val=12
    // sumTri3: val=13
    // sumMinMester: val=14
    // sumLongMester: val=15
    // sum2WkTerm: val=16
    // YearTerm: val=35
    // ExamGrade: val=1
    switch (term)
    {
      case 100: // Sem1Grade
        new_term = 2;
        break;
      case 101: // Sem2Grade
        new_term = 3;
        break;
      case 102: // Qtr1Grade
        new_term = 4;
        break;
      case 103: // Qtr2Grade 
        new_term = 5;
        break;
      case 104: // Qtr3Grade
        new_term = 6;
        break;
      case 105: // Qtr4Grade
        new_term = 7;
        break;
      case 106: // Tri1Grade
        new_term = 8;
        break;
      case 107: // Tri2Grade
        new_term = 9;
        break;
      case 108: // Tri3Grade
        new_term = 10;
        break;
      case 109: // Hex1Grade
        new_term = 11;
        break;
      case 110: // Hex2Grade
        new_term = 12;
        break;
      case 111: // Hex3Grade
        new_term = 13;
        break;
      case 112: // Hex4Grade
        new_term = 14;
        break;
      case 113: // Hex5Grade
        new_term = 15;
        break;
      case 114: // Hex6Grade
        new_term = 16;
        break;
      case 117: // YearTerm
        new_term = 35;
        break;
      case 116: // ExamGrade
        new_term = 1;
        break;
      default:
        new_term = 1;
        break;
    }

    return new_term;
  }

  // return the effective weight of the course based on its grade type
  // (qtr, sem, yr)
  // then divide by its divisor 
  protected double getSubEffWeight(int student_grade_lvl, int grade_type, DataRow dr_course, DataTable grade_values)
  {

    // Credit weight one grade slot earns: the slot's grade line number is looked up in the grade
    // values by LineNumber, and weight is given only when that grade counts as credit and the
    // student's grade level has reached the course's GradCreditVal. Otherwise the result is 0.
    double returnEffectiveWeight = 0;
    int start_line_grade = 0;
    double csActualsum = Convert.ToDouble(dr_course["Weight"]);
    int Divisor = Convert.ToInt32(dr_course["Divisor"]);
    int GradCreditVal = Convert.ToInt32(dr_course["GradCreditVal"]);

    double OverrideEarned = Convert.ToDouble(dr_course["CreditsEarnedOverride"]);

    switch (grade_type)
    {
      case 100:
        //Sem1
        start_line_grade = Convert.ToInt32(dr_course["Sem1Grade"]);
        break;
      case 101:
        //Sem2
        start_line_grade = Convert.ToInt32(dr_course["Sem2Grade"]);
        break;
      case 102:
        //Q1
        start_line_grade = Convert.ToInt32(dr_course["Qtr1Grade"]);
        break;
      case 103:
        //Q2
        start_line_grade = Convert.ToInt32(dr_course["Qtr2Grade"]);
        break;
      case 104:
        //Q3
        start_line_grade = Convert.ToInt32(dr_course["Qtr3Grade"]);
        break;
      case 105:
        //Q4
        start_line_grade = Convert.ToInt32(dr_course["Qtr4Grade"]);
        break;
      case 106:
        //Tri1
        start_line_grade = Convert.ToInt32(dr_course["Tri1Grade"]);
        break;
      case 107:
        //Tri2
        start_line_grade = Convert.ToInt32(dr_course["Tri2Grade"]);
        break;
      case 108:
        //Tri3
        start_line_grade = Convert.ToInt32(dr_course["Tri3Grade"]);
        break;
      case 109:
        //Hex1
        start_line_grade = Convert.ToInt32(dr_course["Hex1Grade"]);
        break;
      case 110:
        //Hex2
        start_line_grade = Convert.ToInt32(dr_course["Hex2Grade"]);
        break;
      case 111:
        //Hex3
        start_line_grade = Convert.ToInt32(dr_course["Hex3Grade"]);
        break;
      case 112:
        //Hex4
        start_line_grade = Convert.ToInt32(dr_course["Hex4Grade"]);
        break;
      case 113:
        //Hex5
        start_line_grade = Convert.ToInt32(dr_course["Hex5Grade"]);
        break;
      case 114:
        //Hex6
        start_line_grade = Convert.ToInt32(dr_course["Hex6Grade"]);
        break;
      case 117:
        //Summer
        start_line_grade = Convert.ToInt32(dr_course["SummerGrade"]);
        break;

      case 115:
        //ExamGrade
        start_line_grade = Convert.ToInt32(dr_course["ExamGrade"]);
        break;
      case 116:
        //Year
        start_line_grade = Convert.ToInt32(dr_course["YearGrade"]);
        break;
    }

    // Needs a grade-values row whose LineNumber equals the slot's value, including 0 for an empty
    // slot or an unlisted slot code; Rows[0] throws when none matches.
    DataRow temp_GradeVal = new DataView(grade_values) { RowFilter = "LineNumber = " + start_line_grade}.ToTable().Rows[0];
    bool IsCredit = Convert.ToBoolean(temp_GradeVal["IsCredit"]);

    // GradCreditVal 13 never earns credit here. Example: GradCreditVal 9 gives weight to a grade
    // 10 student and 0 to a grade 8 student.
    if (IsCredit == true && student_grade_lvl >= GradCreditVal && GradCreditVal != 13)
    {
        // EffectiveWeightOverride will be set to zero if we don't let it be 
        // manually set for a student

        if (OverrideEarned > 0)
        {
            returnEffectiveWeight = OverrideEarned;    // EM-1437: Override the Effective weight 
        }
        else
        {
            // Weight over divisor, e.g. 1.0 / 2 = 0.5, unless a positive earned override is set,
            // which is returned as is.
            returnEffectiveWeight = csActualsum / Divisor;
        }
    }

      return returnEffectiveWeight;
  }

  // return the grade name for the course based on its grade type  
  protected string GetTermGrade(int grade_type, DataRow dr_course, DataTable grade_values)
  {
    // Same slot-to-column choice as getSubEffWeight, returning the grade's Name instead of a
    // weight; an empty name comes back as two spaces, which the label code treats as no grade and
    // uses to blank the weight.
    int start_line_grade = 0;

    switch (grade_type)
    {
      case 100:
        //Sem1
        start_line_grade = Convert.ToInt32(dr_course["Sem1Grade"]);
        break;
      case 101:
        //Sem2
        start_line_grade = Convert.ToInt32(dr_course["Sem2Grade"]);
        break;
      case 102:
        //Q1
        start_line_grade = Convert.ToInt32(dr_course["Qtr1Grade"]);
        break;
      case 103:
        //Q2
        start_line_grade = Convert.ToInt32(dr_course["Qtr2Grade"]);
        break;
      case 104:
        //Q3
        start_line_grade = Convert.ToInt32(dr_course["Qtr3Grade"]);
        break;
      case 105:
        //Q4
        start_line_grade = Convert.ToInt32(dr_course["Qtr4Grade"]);
        break;
      case 106:
        //Tri1
        start_line_grade = Convert.ToInt32(dr_course["Tri1Grade"]);
        break;
      case 107:
        //Tri2
        start_line_grade = Convert.ToInt32(dr_course["Tri2Grade"]);
        break;
      case 108:
        //Tri3
        start_line_grade = Convert.ToInt32(dr_course["Tri3Grade"]);
        break;
      case 109:
        //Hex1
        start_line_grade = Convert.ToInt32(dr_course["Hex1Grade"]);
        break;
      case 110:
        //Hex2
        start_line_grade = Convert.ToInt32(dr_course["Hex2Grade"]);
        break;
      case 111:
        //Hex3
        start_line_grade = Convert.ToInt32(dr_course["Hex3Grade"]);
        break;
      case 112:
        //Hex4
        start_line_grade = Convert.ToInt32(dr_course["Hex4Grade"]);
        break;
      case 113:
        //Hex5
        start_line_grade = Convert.ToInt32(dr_course["Hex5Grade"]);
        break;
      case 114:
        //Hex6
        start_line_grade = Convert.ToInt32(dr_course["Hex6Grade"]);
        break;
      case 117:
        //Summer
        start_line_grade = Convert.ToInt32(dr_course["SummerGrade"]);
        break;

      case 115:
        //ExamGrade
        start_line_grade = Convert.ToInt32(dr_course["ExamGrade"]);
        break;
      case 116:
        //Year
        start_line_grade = Convert.ToInt32(dr_course["YearGrade"]);
        break;
    }

    // Same LineNumber lookup, with the same need for a matching row.
    DataRow temp_GradeVal = new DataView(grade_values) { RowFilter = "LineNumber = " + start_line_grade }.ToTable().Rows[0];
    string theTerm = Convert.ToString(temp_GradeVal["Name"]);
    if (theTerm == "")
    {
      theTerm = "  ";
    }
    return theTerm;
  }

  // Used for determining attendance so we know what the period end day
  // of the day is the format is zero based!!! A zero period ends at first day.
  protected int GetEndingDay()
  {
    // Finds the day number on which the selected term ends, the upper bound of the attendance
    // range. Term end dates are joined to the day table by date, and IFNULL makes an end date with
    // no matching day give 0.
    string tempDayNames = SqlTableDefinitions.GetAYearTablename("DayNames");
    string tempTermDates = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_TermDates");

    DataTable dt_termDates = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
        "SELECT td.TermCode "
        + ", IFNULL(d.DayNumber, 0) AS DayNumber "
        + ", DATE_FORMAT(d.DayDate, '%m/%d/%Y') AS DayDate "
        + "FROM " + tempTermDates + " td "
        + "LEFT JOIN " + tempDayNames + " d "
        + "ON td.EndDate = d.DayDate;"
        );

    // Stays "0" when the term type or radio value matches no case, giving an end day of 0.
    string period_end_day_num = "0";

    switch (((DropDownList)cph.FindControl("ddl_term_types")).SelectedItem.Value)
    {
      // Quarters
      case "4":
        // Display the right grade.
        string rblQtrSelected = ((RadioButtonList)cph.FindControl("rbl_Quarters")).SelectedValue.ToString();
        if (rblQtrSelected == "4")
        {
          // Select(...)[0] needs a term-dates row for the chosen term code; with none the indexer
          // throws.
          period_end_day_num = dt_termDates.Select("TermCode = 4")[0]["DayNumber"].ToString();
        }
        if (rblQtrSelected == "5")
        {
          period_end_day_num = dt_termDates.Select("TermCode = 5")[0]["DayNumber"].ToString();
        }
        if (rblQtrSelected == "6")
        {
          period_end_day_num = dt_termDates.Select("TermCode = 6")[0]["DayNumber"].ToString();
        }
        if (rblQtrSelected == "7")
        {
          period_end_day_num = dt_termDates.Select("TermCode = 7")[0]["DayNumber"].ToString();
        }
        break;
      // Semesters
      case "2":
        // Display the right grade.
        string rblSemSelected = ((RadioButtonList)cph.FindControl("rbl_Semesters")).SelectedValue.ToString();
        if (rblSemSelected == "2")
        {
          period_end_day_num = dt_termDates.Select("TermCode = 2")[0]["DayNumber"].ToString();
        }
        if (rblSemSelected == "3")
        {
          period_end_day_num = dt_termDates.Select("TermCode = 3")[0]["DayNumber"].ToString();
        }
        break;
      // Trimesters
      case "8":
        // Display the right grade.
        string rblTriSelected = ((RadioButtonList)cph.FindControl("rbl_Trimesters")).SelectedValue.ToString();
        if (rblTriSelected == "8")
        {
          period_end_day_num = dt_termDates.Select("TermCode = 8")[0]["DayNumber"].ToString();
        }
        if (rblTriSelected == "9")
        {
          period_end_day_num = dt_termDates.Select("TermCode = 9")[0]["DayNumber"].ToString();
        }
        if (rblTriSelected == "10")
        {
          period_end_day_num = dt_termDates.Select("TermCode = 10")[0]["DayNumber"].ToString();
        }
        break;
      // Weeks
      case "11":
        string rblWeeksSelected = ((RadioButtonList)cph.FindControl("rbl_Weeks")).SelectedValue.ToString();
        if (rblWeeksSelected == "11")
        {
          period_end_day_num = dt_termDates.Select("TermCode = 11")[0]["DayNumber"].ToString();
        }
        if (rblWeeksSelected == "12")
        {
          period_end_day_num = dt_termDates.Select("TermCode = 12")[0]["DayNumber"].ToString();
        }
        if (rblWeeksSelected == "13")
        {
          period_end_day_num = dt_termDates.Select("TermCode = 13")[0]["DayNumber"].ToString();
        }
        if (rblWeeksSelected == "14")
        {
          period_end_day_num = dt_termDates.Select("TermCode = 14")[0]["DayNumber"].ToString();
        }
        if (rblWeeksSelected == "15")
        {
          period_end_day_num = dt_termDates.Select("TermCode = 15")[0]["DayNumber"].ToString();
        }
        if (rblWeeksSelected == "16")
        {
          period_end_day_num = dt_termDates.Select("TermCode = 16")[0]["DayNumber"].ToString();
        }
        break;
      case "35":
        string rblSumSelected = ((RadioButtonList)cph.FindControl("rbl_Summer")).SelectedValue.ToString();
        // Summer always uses term code 35, whatever is selected in its radio list.
        period_end_day_num = dt_termDates.Select("TermCode = 35")[0]["DayNumber"].ToString();
        break;
    }

    return Convert.ToInt32(period_end_day_num);
  }

  /// <summary>
  /// Reduces a student's test records to one row of reading, writing and math results, each "Pass",
  /// "Not Pass" or empty. Up to three passes run against different record types; a later pass runs
  /// only while some subject is not yet Pass and only touches those subjects, so Pass is final
  /// while Not Pass can still change.
  /// </summary>
  protected DataTable AnalyzeStandards(string the_stu_ref_num)
  {
    // tables to use
    string students_all = SqlTableDefinitions.GetAYearTablename("Students");
    string testscores = "TestScores";
    string testcodes = "Static_TestCodes";
    string standards_resulttypes = "static_standards_resulttypes";

    DataTable studentStandards = new DataTable();

    DataColumn dc = new DataColumn();
    dc.DataType = System.Type.GetType("System.String");
    dc.ColumnName = "ReadingResults";
    studentStandards.Columns.Add(dc);

    dc = new DataColumn();
    dc.DataType = System.Type.GetType("System.String");
    dc.ColumnName = "WritingResults";
    studentStandards.Columns.Add(dc);

    dc = new DataColumn();
    dc.DataType = System.Type.GetType("System.String");
    dc.ColumnName = "MathResults";
    studentStandards.Columns.Add(dc);

    DataTable standardsTable = studentStandards.Clone();

    int i = 0;
    int count = 0;
    string resultType = "";

    // The single row is added before its fields are set; standardsTable always comes back with
    // exactly this one row.
    DataRow newRow = standardsTable.NewRow();
    standardsTable.Rows.Add(newRow);

    newRow["MathResults"] = "";
    newRow["ReadingResults"] = "";
    newRow["WritingResults"] = "";

    // First pass: record type 1 tests with their result type text, newest first.
    DataTable dt_testscores = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
"SELECT ts.TestID, " +
" Date_Format(ts.`Date`,'%m/%d/%Y' ) AS theDate, " +
" srt.ResultType " +
" FROM " + testscores + " ts "+
" INNER JOIN " + testcodes + " tc "+
" ON ts.TestID=tc.TestID "+
" LEFT JOIN " + standards_resulttypes + " srt "+
" ON ts.Result=srt.ResultNumber "+
" WHERE ts.StuRefNum="+the_stu_ref_num+" AND tc.RecordType = 1 " +
" ORDER BY ts.`Date` DESC;");

    //Math - Pass or Fail
    string selectString = "TestID in (99880001,99880011) AND ResultType <> ''";
    // A result starting with "P" or equal to "EX" makes the subject Pass. Rows with an empty
    // result type are filtered out, so Substring(0, 1) has a character to read.
    DataRow[] result = dt_testscores.Select(selectString);

    i = 0;
    for (; i < result.Length; i++)
    {
      resultType = result[i]["ResultType"].ToString();
      if (resultType.Substring(0, 1) == "P" || resultType == "EX")
      {
        newRow["MathResults"] = "Pass";
        break;
      }
    }

    // i equals the row count only when no pass was found; then the first result starting with "X"
    // sets Not Pass, and none leaves the field empty. Example: results "XF" then "PA" give Pass,
    // since any pass wins regardless of order.
    if (i == result.Length)
    {
      count = 0;
      for (; count < result.Length; count++)
      {
        resultType = result[count]["ResultType"].ToString();
        if (resultType.Substring(0, 1) == "X")
        {
          newRow["MathResults"] = "Not Pass";
          break;
        }
      }
    }

    //Reading - Pass or Fail
    selectString = "TestID in (99880002,99880021) AND ResultType <> ''";
    result = dt_testscores.Select(selectString);

    i = 0;
    for (; i < result.Length; i++)
    {
      resultType = result[i]["ResultType"].ToString();
      if (resultType.Substring(0, 1) == "P" || resultType == "EX")
      {
        newRow["ReadingResults"] = "Pass";
        break;
      }
    }

    if (i == result.Length)
    {
      count = 0;
      for (; count < result.Length; count++)
      {
        resultType = result[count]["ResultType"].ToString();
        if (resultType.Substring(0, 1) == "X")
        {
          newRow["ReadingResults"] = "Not Pass";
          break;
        }
      }
    }

    //Writing - Pass or Fail
    selectString = "TestID = 99880003 AND ResultType <> ''";
    result = dt_testscores.Select(selectString);

    i = 0;
    for (; i < result.Length; i++)
    {
      resultType = result[i]["ResultType"].ToString();
      if (resultType.Substring(0, 1) == "P" || resultType == "EX")
      {
        newRow["WritingResults"] = "Pass";
        break;
      }
    }

    if (i == result.Length)
    {
      count = 0;
      for (; count < result.Length; count++)
      {
        resultType = result[count]["ResultType"].ToString();
        if (resultType.Substring(0, 1) == "X")
        {
          newRow["WritingResults"] = "Not Pass";
          break;
        }
      }
    }

    // Second pass, run only when a subject is still short of Pass: record types 2 and 3 with
    // proficiency D, P, M or E. For math and reading, M or E gives Pass and, failing that, D or P
    // gives Not Pass.
    if (newRow["MathResults"].ToString() != "Pass" || newRow["ReadingResults"].ToString() != "Pass" || newRow["WritingResults"].ToString() != "Pass")
    {
    // "Proficiency" is what is used to calc in custom standards.
    DataTable dt_testscores1 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
"SELECT ts.TestID, " +
" Date_Format(ts.`Date`,'%m/%d/%Y' ) AS theDate, " +
" SubjectArea, " +
" Proficiency as AchievementLevel " +
" FROM " + testscores + " ts " +
" INNER JOIN " + testcodes + " tc " +
" ON ts.TestID=tc.TestID " +
" WHERE ts.StuRefNum=" + the_stu_ref_num + " AND tc.RecordType in (2,3) " +
" AND Proficiency in ('D','P','M','E');");

    //Math - Pass or Fail
    if (newRow["MathResults"].ToString() != "Pass")
    {
      selectString = "SubjectArea = 'M'";
      result = dt_testscores1.Select(selectString);

      i = 0;
      for (; i < result.Length; i++)
      {
        resultType = result[i]["AchievementLevel"].ToString();
        if (resultType == "M" || resultType == "E")
        {
          newRow["MathResults"] = "Pass";
          break;
        }
      }

      if (i == result.Length)
      {
        count = 0;
        for (; count < result.Length; count++)
        {
          resultType = result[count]["AchievementLevel"].ToString();
          if (resultType == "D" || resultType == "P")
          {
            newRow["MathResults"] = "Not Pass";
            break;
          }
        }
      }
    }

    //Reading - Pass or Fail
    if (newRow["ReadingResults"].ToString() != "Pass")
    {
      selectString = "SubjectArea = 'R'";
      result = dt_testscores1.Select(selectString);

      i = 0;
      for (; i < result.Length; i++)
      {
        resultType = result[i]["AchievementLevel"].ToString();
        if (resultType == "M" || resultType == "E")
        {
          newRow["ReadingResults"] = "Pass";
          break;
        }
      }

      if (i == result.Length)
      {
        count = 0;
        for (; count < result.Length; count++)
        {
          resultType = result[count]["AchievementLevel"].ToString();
          if (resultType == "D" || resultType == "P")
          {
            newRow["ReadingResults"] = "Not Pass";
            break;
          }
        }
      }
    }

    //Writing - Pass or Fail
    if (newRow["WritingResults"].ToString() != "Pass")
    {
      selectString = "SubjectArea = 'W'";
      result = dt_testscores1.Select(selectString);

      i = 0;
      for (; i < result.Length; i++)
      {
        resultType = result[i]["AchievementLevel"].ToString();
        if (resultType == "Y")
        {
          newRow["WritingResults"] = "Pass";
          break;
        }
      }

      if (i == result.Length)
      {
        count = 0;
        for (; count < result.Length; count++)
        {
          resultType = result[count]["AchievementLevel"].ToString();
          if (resultType == "N")
          {
            newRow["WritingResults"] = "Not Pass";
            break;
          }
        }
      }
    }
    }

    // Third pass: record type 1 rows with proficiency Y or N; for each subject still short of
    // Pass, Y gives Pass and, failing that, N gives Not Pass.
    if (newRow["MathResults"].ToString() != "Pass" || newRow["ReadingResults"].ToString() != "Pass" || newRow["WritingResults"].ToString() != "Pass")
    {
    DataTable dt_testscores2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
"SELECT ts.TestID, " +
" Date_Format(ts.`Date`,'%m/%d/%Y' ) AS theDate, " +
" SubjectArea, Proficiency as " +
" AchievementLevel FROM " + testscores + " ts " +
" INNER JOIN " + testcodes + " tc " +
" ON ts.TestID=tc.TestID " +
" WHERE ts.StuRefNum=" + the_stu_ref_num + " AND tc.RecordType=1 " +
" AND Proficiency in ('Y','N');");

    //Math - Pass or Fail
    if (newRow["MathResults"].ToString() != "Pass")
    {
      selectString = "SubjectArea = '" + "M" + "'";
      result = dt_testscores2.Select(selectString);

      i = 0;
      for (; i < result.Length; i++)
      {
        resultType = result[i]["AchievementLevel"].ToString();
        if (resultType == "Y")
        {
          newRow["MathResults"] = "Pass";
          break;
        }
      }

      if (i == result.Length)
      {
        count = 0;
        for (; count < result.Length; count++)
        {
          resultType = result[count]["AchievementLevel"].ToString();
          if (resultType == "N")
          {
            newRow["MathResults"] = "Not Pass";
            break;
          }
        }
      }
    }

    //Reading - Pass or Fail
    if (newRow["ReadingResults"].ToString() != "Pass")
    {
      selectString = "SubjectArea = 'R'";
      result = dt_testscores2.Select(selectString);

      i = 0;
      for (; i < result.Length; i++)
      {
        resultType = result[i]["AchievementLevel"].ToString();
        if (resultType == "Y")
        {
          newRow["ReadingResults"] = "Pass";
          break;
        }
      }

      if (i == result.Length)
      {
        count = 0;
        for (; count < result.Length; count++)
        {
          resultType = result[count]["AchievementLevel"].ToString();
          if (resultType == "N")
          {
            newRow["ReadingResults"] = "Not Pass";
            break;
          }
        }
      }
    }

    //Writing - Pass or Fail
    if (newRow["WritingResults"].ToString() != "Pass")
    {
      selectString = "SubjectArea = 'W'";
      result = dt_testscores2.Select(selectString);

      i = 0;
      for (; i < result.Length; i++)
      {
        resultType = result[i]["AchievementLevel"].ToString();
        if (resultType == "Y")
        {
          newRow["WritingResults"] = "Pass";
          break;
        }
      }

      if (i == result.Length)
      {
        count = 0;
        for (; count < result.Length; count++)
        {
          resultType = result[count]["AchievementLevel"].ToString();
          if (resultType == "N")
          {
            newRow["WritingResults"] = "Not Pass";
            break;
          }
        }
      }
    }
    }
    return standardsTable;
  }

  /// <summary>
  /// Reads the building's schedule sort preference; a missing admin row gives 0, the semester
  /// layout.
  /// </summary>
  protected int GetSemTriSortPreference()
  {
    int val = 0;
    string tempAdminInfoTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");
    DataTable dt_adminInfo = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT SortScheduleByPreference FROM " + tempAdminInfoTable);

    if (dt_adminInfo.Rows.Count > 0)
    {
      val = Convert.ToInt32(dt_adminInfo.Rows[0]["SortScheduleByPreference"].ToString());
    }
    return val;
  }

  /// <summary>
  /// True only for client number 1980; it drives the narrow layout without a term column.
  /// </summary>
  protected bool Special_NoTerm_NarrowLabel()
  {
    return (Lic_Specs.GetClientNumAsLong() == 1980);
  }

  /// <summary>
  /// Credit format: N3 for client number 1665, N2 for all others. GetClientZeroCreditString must
  /// return zero written in the same format, because the label code compares the formatted weight
  /// with it to blank zero weights.
  /// </summary>
  protected string GetClientRoundCreditString()
  {
    int roundGPAscheme = Lic_Specs.GetClientNumAsLong();
    string returnCreds = "N2";
    switch (roundGPAscheme)
    {
      case 1665:
        returnCreds = "N3";
        break;
      default:
        returnCreds = "N2";
        break;
    }
    return returnCreds;
  }

  /// <summary>
  /// Paired with GetClientRoundCreditString: "0.000" matches N3 output and "0.00" matches N2
  /// output.
  /// </summary>
  protected string GetClientZeroCreditString()
  {
    int roundGPAscheme = Lic_Specs.GetClientNumAsLong();
    string returnCreds = "0.00";
    switch (roundGPAscheme)
    {
      case 1665:
        returnCreds = "0.000";
        break;
      default:
        returnCreds = "0.00";
        break;
    }
    return returnCreds;
  }

  // For week terms that don't start when they are supposed to.
  protected int GetFirstDayOfSchoolNumberBuilding()
  {
    // Admin table name built with building 0, and Rows[0] means that table must have a row. The
    // method returns the first day in this building's calendar on or after the admin first school
    // day.
    string tempSiteSpec = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", 0);
    int firstDayOfSchool = Convert.ToInt32(TelmeLio.DataAccess.RunSqlQuerywithDataTable(
      "SELECT FirstSchoolDayNumber FROM " + tempSiteSpec + ";").Rows[0]["FirstSchoolDayNumber"]);

    int returnVal = firstDayOfSchool;


    int buildingNumber = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
    string syYear = HttpContext.Current.Session["currentSQLYear"].ToString();
    DataTable dt_DaysInYear = Common.LoadDaysByBuilding(buildingNumber, syYear);

    // Example: admin first day 5 and building days 3, 7 and 8 give 7. With no building day on or
    // after it, the admin value is returned unchanged.
    DataRow[] buildingDays = dt_DaysInYear.Select("DayNumber >= " + firstDayOfSchool.ToString(), "DayNumber ASC");

    if (buildingDays.Length != 0)
    {
      returnVal = Convert.ToInt32(buildingDays[0]["DayNumber"]);
    }

    return returnVal;
  }

}
