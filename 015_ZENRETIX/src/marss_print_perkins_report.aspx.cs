/*
 * Builds a per-student, per-course Perkins report on an ASP.NET page, where the preview button
 * runs LoadPerkins. LoadPerkins runs one joined query over the current building's graded schedule
 * entries for courses that have a Perkins code. For each entry of a student in grade 9 or above,
 * Grades.GetCumCreditCrs supplies the grade types to read. Each nonzero grade among them becomes
 * one row through AddMainDataTableRow, with minutes from GetCourseMinutes, which in turn uses
 * GetNumDays and GetNumPeriods. For school years before 2023, StudentIsProficient sets the
 * assessment result. The filled DataTable is bound to the grid, and printing is enabled only when
 * it holds rows.
 */
using TelmeLio;
using DorneNia;
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

/// <summary>
/// Page code-behind whose control fields are wired by ASP.NET. All report data lives in locals of
/// LoadPerkins rather than in fields, so nothing carries over between requests.
/// </summary>
public class marss_print_perkins_report : System.Web.UI.Page
{
  /// <summary>
  /// Grade-type codes 100 through 117. The switch in LoadPerkins matches these values as literals,
  /// so changing a value here does not change that switch.
  /// </summary>
  public const int SEM1_GRADE = 100;
  public const int SEM2_GRADE = 101;
  public const int QTR1_GRADE = 102;
  public const int QTR2_GRADE = 103;
  public const int QTR3_GRADE = 104;
  public const int QTR4_GRADE = 105;
  public const int TRI1_GRADE = 106;
  public const int TRI2_GRADE = 107;
  public const int TRI3_GRADE = 108;
  public const int HEX1_GRADE = 109;
  public const int HEX2_GRADE = 110;
  public const int HEX3_GRADE = 111;
  public const int HEX4_GRADE = 112;
  public const int HEX5_GRADE = 113;
  public const int HEX6_GRADE = 114;
  public const int EXAM_GRADE = 115;
  public const int YEAR_GRADE = 116;
  public const int SUMMER_GRADE = 117;
  /// <summary>
  /// Has the same value as the mark period 7 that LoadPerkins passes to Grades.GetCumCreditCrs as a
  /// literal.
  /// </summary>
  public const int Qtr4 = 7;
  protected progress ucProgress;
  protected Panel pnl_indistrict;
  protected Label lbl_indistrict;
  protected Panel pnl_notindistrict;
  protected UpdatePanel update_panel_main;
  protected Button btn_preview;
  protected Button btn_print;
  protected Panel pnl_data;
  protected GridView gv_perkins_report;

  protected void Page_Load(object sender, EventArgs e)
  {
    // Panel setup runs only on the first load; postbacks such as the preview click keep whatever
    // visibility was set then.
    if (this.Page.IsPostBack)
      return;
    // Outside a district, the not-in-district panel shows and execution falls through to the
    // privilege lookup. Inside a district, the report panel shows and the method returns before
    // that lookup.
    if (!Lic_Specs.LoggedIntoDistrict())
    {
      this.pnl_notindistrict.Visible = true;
      this.pnl_indistrict.Visible = false;
    }
    else
    {
      this.pnl_notindistrict.Visible = false;
      this.pnl_indistrict.Visible = true;
      return;
    }
    // Privilege type 7 is looked up only on the not-in-district path.
    int privilegeType = 7;
    CurrentUserSettings.GetCurrentUserPriv(privilegeType);
  }

  /// <summary>
  /// Each preview rebuilds the whole report from the database; nothing is cached between clicks.
  /// </summary>
  protected void btn_preview_Click(object sender, EventArgs e) => this.LoadPerkins();

  /// <summary>
  /// Resolves course_grade to its display name through the LineNumber column of dt_grade_values,
  /// then appends one report row to dt_main with that name as GradeValue.
  /// </summary>
  protected void AddMainDataTableRow(
    string student_name,
    long student_id,
    string marss_id,
    int student_grade,
    string course_name,
    string program_code,
    string course_code,
    string course_minutes,
    int course_grade,
    string proficiency,
    string teen_parent,
    string displaced_homemaker,
    string perkins_tsa,
    string perkins_tsa_proficiency,
    DataTable dt_grade_values,
    DataTable dt_main)
  {
    string gradeValue = "";
    // Stops at the first row whose LineNumber matches. With no match, gradeValue stays blank and
    // the row is still added.
    for (int index = 0; index < dt_grade_values.Rows.Count; ++index)
    {
      if (course_grade == Convert.ToInt32(dt_grade_values.Rows[index]["LineNumber"]))
      {
        if (course_grade != 0)
        {
          gradeValue = dt_grade_values.Rows[index]["Name"].ToString();
          break;
        }
        gradeValue = "None";
        break;
      }
    }
    // Skips the row when grade 0 was matched, and also when a matched grade's Name is literally
    // None.
    if (!(gradeValue != "None"))
      return;
    DataRow row = dt_main.NewRow();
    row["StudentName"] = (object) student_name;
    row["StudentGrade"] = (object) student_grade;
    row["MarssAlternateID"] = (object) marss_id;
    row["CourseName"] = (object) course_name;
    row["ProgramCode"] = (object) program_code;
    row["CourseCode"] = (object) course_code;
    row["CourseMinutes"] = (object) course_minutes;
    row["GradeValue"] = (object) gradeValue;
    // Receives the P or N credit flag that LoadPerkins computes. The result from
    // StudentIsProficient goes into TechnicalSkillAssessmentProficiency instead.
    row["Proficency"] = (object) proficiency;
    row["TeenParent"] = (object) teen_parent;
    row["DisplacedHomemaker"] = (object) displaced_homemaker;
    row["TechnicalSkillAssessment"] = (object) perkins_tsa;
    row["TechnicalSkillAssessmentProficiency"] = (object) perkins_tsa_proficiency;
    dt_main.Rows.Add(row);
  }

  /// <summary>
  /// Resolves table names for the session's year and building, expands each query row into report
  /// rows, and binds the result to gv_perkins_report.
  /// </summary>
  protected void LoadPerkins()
  {
    string studentsTable = SqlTableDefinitions.GetAYearTablename("Students");
    string contactRefOtherTable = SqlTableDefinitions.GetAYearTablename("StuContactRefOther");
    string gradeValuesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_GradeValues");
    string perkinsCodesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("PerkinsCodes");
    string scheduleGradesTable = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
    string coursesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
    string daysCycleTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_DaysCycle");
    string courseSectionsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
    string gradingSchemesTable = "static_gradingschemes";
    // Convert.ToInt16 turns a missing session value into 0, so such a request takes the pre-2023
    // path below.
    short schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
    // Cycle length is the number of rows in the days-cycle table. GetCourseMinutes later divides a
    // section's meeting days by it.
    int daysInCycle = Convert.ToInt32(DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + daysCycleTable + ";").Rows.Count);
    DataTable gradeValues = DataAccess.RunSqlQuerywithDataTable("SELECT LineNumber, IsCredit, Name FROM " + gradeValuesTable + ";");
    // Column names here must match the keys AddMainDataTableRow writes, including the spelling
    // Proficency.
    DataTable perkinsTable = new DataTable();
    DataColumn column = new DataColumn();
    column.DataType = Type.GetType("System.String");
    column.ColumnName = "StudentName";
    perkinsTable.Columns.Add(column);
    column = new DataColumn();
    column.DataType = Type.GetType("System.Int32");
    column.ColumnName = "StudentGrade";
    perkinsTable.Columns.Add(column);
    column = new DataColumn();
    column.DataType = Type.GetType("System.String");
    column.ColumnName = "MarssAlternateID";
    perkinsTable.Columns.Add(column);
    column = new DataColumn();
    column.DataType = Type.GetType("System.String");
    column.ColumnName = "CourseName";
    perkinsTable.Columns.Add(column);
    column = new DataColumn();
    column.DataType = Type.GetType("System.Int32");
    column.ColumnName = "ProgramCode";
    perkinsTable.Columns.Add(column);
    column = new DataColumn();
    column.DataType = Type.GetType("System.Int32");
    column.ColumnName = "CourseCode";
    perkinsTable.Columns.Add(column);
    column = new DataColumn();
    column.DataType = Type.GetType("System.Int32");
    column.ColumnName = "CourseMinutes";
    perkinsTable.Columns.Add(column);
    column = new DataColumn();
    column.DataType = Type.GetType("System.String");
    column.ColumnName = "GradeValue";
    perkinsTable.Columns.Add(column);
    column = new DataColumn();
    column.DataType = Type.GetType("System.String");
    column.ColumnName = "Proficency";
    perkinsTable.Columns.Add(column);
    column = new DataColumn();
    column.DataType = Type.GetType("System.String");
    column.ColumnName = "TeenParent";
    perkinsTable.Columns.Add(column);
    column = new DataColumn();
    column.DataType = Type.GetType("System.String");
    column.ColumnName = "DisplacedHomemaker";
    perkinsTable.Columns.Add(column);
    column = new DataColumn();
    column.DataType = Type.GetType("System.String");
    column.ColumnName = "TechnicalSkillAssessment";
    perkinsTable.Columns.Add(column);
    column = new DataColumn();
    column.DataType = Type.GetType("System.String");
    column.ColumnName = "TechnicalSkillAssessmentProficiency";
    perkinsTable.Columns.Add(column);
    // Inner joins keep only schedule entries that have a Perkins code, a grading scheme and a
    // matching course section. Students are limited to the current building, to the attendance and
    // state-reporting flags, and to grade 8 or above. ProgramCode and CourseCode come back
    // zero-padded to 6 and 2 digits, so 123 becomes 000123. Rows are ordered by last name with
    // apostrophes removed, then first and middle name.
    DataTable scheduleRows = DataAccess.RunSqlQuerywithDataTable("SELECT p.CourseNum, c.UserCourseID , sg.Sections , LPAD(CAST(p.ProgramCode AS CHAR ),6,'0')AS ProgramCode , LPAD(CAST(p.CourseCode AS CHAR ),2,'0')AS CourseCode , s.StuRefNum , s.StudentID , scro.MarssAlternateID , s.Grade , CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup , CONCAT(s.LastName, ', ', s.FirstName) AS StudentName , CAST(s.IsTeenParent AS CHAR) AS TeenParent, CAST(s.IsDisplacedHomemaker AS CHAR) AS DisplacedHomemaker, c.CourseName, c.CourseTermType , c.GradingSchemeID , c.PerkinsTSA, cs.SectionID , cs.TermCode , cs.Period , '00000' AS CourseMinutes , gs.IsYearSem1Gr , gs.IsTermGrade , gs.IsSubTerm1Gr , gs.IsSubTerm2Gr , gs.IsSubTerm3Gr , sg.ExamGrade , sg.YearGrade , sg.Qtr1Grade , sg.Qtr2Grade , sg.Qtr3Grade , sg.Qtr4Grade , sg.Sem1Grade , sg.Sem2Grade , sg.Tri1Grade , sg.Tri2Grade , sg.Tri3Grade , sg.Hex1Grade , sg.Hex2Grade , sg.Hex3Grade , sg.Hex4Grade , sg.Hex5Grade , sg.Hex6Grade , sg.SummerGrade  FROM " + scheduleGradesTable + " sg JOIN " + perkinsCodesTable + " p  ON p.CourseNum = sg.Courses  LEFT JOIN " + studentsTable + " s  ON s.StuRefNum = sg.StuRefNum  LEFT JOIN " + contactRefOtherTable + " scro  ON s.StuRefNum = scro.StuRefNum  LEFT JOIN " + coursesTable + " c  ON c.CourseNum = p.CourseNum  JOIN " + gradingSchemesTable + " gs  ON gs.GradingSchemeID = c.GradingSchemeID  JOIN " + courseSectionsTable + " cs  ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections  WHERE (p.ProgramCode > 0)  AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.IncludeInAttendance = 1 AND s.IsIncludeInStateReporting = 1 AND s.grade >= 8 ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;");
    for (int index = 0; index < scheduleRows.Rows.Count; ++index)
    {
      string fullstudentname = scheduleRows.Rows[index]["StudentName"].ToString();
      long stuRefNum = Convert.ToInt64(scheduleRows.Rows[index]["StuRefNum"]);
      long student_id = Convert.ToInt64(scheduleRows.Rows[index]["StudentID"]);
      string student_marss_alternateid = scheduleRows.Rows[index]["MarssAlternateID"].ToString();
      int stuGrade = Convert.ToInt32(scheduleRows.Rows[index]["Grade"]);
      int kg_group = Convert.ToInt32(scheduleRows.Rows[index]["KindergartenGroup"]);
      string course_name = scheduleRows.Rows[index]["CourseName"].ToString();
      int courseNum = Convert.ToInt32(scheduleRows.Rows[index]["CourseNum"]);
      int sectionId = Convert.ToInt32(scheduleRows.Rows[index]["SectionID"]);
      int termCode = Convert.ToInt32(scheduleRows.Rows[index]["TermCode"]);
      int courseTermType = Convert.ToInt32(scheduleRows.Rows[index]["CourseTermType"]);
      string student_program_codes = scheduleRows.Rows[index]["ProgramCode"].ToString();
      string course_code = scheduleRows.Rows[index]["CourseCode"].ToString();
      // Starts as the query's fixed placeholder and is replaced before any row is added.
      string course_min = scheduleRows.Rows[index]["CourseMinutes"].ToString();
      string teen_parent = scheduleRows.Rows[index]["TeenParent"].ToString();
      // Any stored value other than 0 counts as Y.
      string teenParentFlag = teen_parent != "0" ? "Y" : "N";
      string displaced_homemaker = "N";
      string perkins_tsa = "N";
      string proficiency = "N";
      // From 2023 on, displaced homemaker, TSA and TSA proficiency stay N for every row.
      if (schoolYear < (short) 2023)
      {
        int perkinsTsaNum = Convert.ToInt32(scheduleRows.Rows[index]["PerkinsTSA"]);
        if (perkinsTsaNum > 0)
          perkins_tsa = "Y";
        // Runs even when perkinsTsaNum is 0; a P is set only if a matching score is found.
        if (this.StudentIsProficient(stuRefNum, perkinsTsaNum))
          proficiency = "P";
        displaced_homemaker = scheduleRows.Rows[index]["DisplacedHomemaker"].ToString();
        displaced_homemaker = displaced_homemaker != "0" ? "Y" : "N";
      }
      bool isYearSem1Gr = Convert.ToBoolean(scheduleRows.Rows[index]["IsYearSem1Gr"]);
      bool isTermGrade = Convert.ToBoolean(scheduleRows.Rows[index]["IsTermGrade"]);
      bool isSubTerm1Gr = Convert.ToBoolean(scheduleRows.Rows[index]["IsSubTerm1Gr"]);
      bool isSubTerm3Gr = Convert.ToBoolean(scheduleRows.Rows[index]["IsSubTerm3Gr"]);
      int sem1Grade = Convert.ToInt32(scheduleRows.Rows[index]["Sem1Grade"]);
      int sem2Grade = Convert.ToInt32(scheduleRows.Rows[index]["Sem2Grade"]);
      int qtr1Grade = Convert.ToInt32(scheduleRows.Rows[index]["Qtr1Grade"]);
      int qtr2Grade = Convert.ToInt32(scheduleRows.Rows[index]["Qtr2Grade"]);
      int qtr3Grade = Convert.ToInt32(scheduleRows.Rows[index]["Qtr3Grade"]);
      int qtr4Grade = Convert.ToInt32(scheduleRows.Rows[index]["Qtr4Grade"]);
      int tri1Grade = Convert.ToInt32(scheduleRows.Rows[index]["Tri1Grade"]);
      int tri2Grade = Convert.ToInt32(scheduleRows.Rows[index]["Tri2Grade"]);
      int tri3Grade = Convert.ToInt32(scheduleRows.Rows[index]["Tri3Grade"]);
      int hex1Grade = Convert.ToInt32(scheduleRows.Rows[index]["Hex1Grade"]);
      int hex2Grade = Convert.ToInt32(scheduleRows.Rows[index]["Hex2Grade"]);
      int hex3Grade = Convert.ToInt32(scheduleRows.Rows[index]["Hex3Grade"]);
      int hex4Grade = Convert.ToInt32(scheduleRows.Rows[index]["Hex4Grade"]);
      int hex5Grade = Convert.ToInt32(scheduleRows.Rows[index]["Hex5Grade"]);
      int hex6Grade = Convert.ToInt32(scheduleRows.Rows[index]["Hex6Grade"]);
      int summerGrade = Convert.ToInt32(scheduleRows.Rows[index]["SummerGrade"]);
      int examGrade = Convert.ToInt32(scheduleRows.Rows[index]["ExamGrade"]);
      int yearGrade = Convert.ToInt32(scheduleRows.Rows[index]["YearGrade"]);
      // The query admits grade 8, but only grade 9 and above produce rows here.
      if (stuGrade >= 9)
      {
        int theMarkPeriod = 7;
        // As the loop below reads it, slot 0 holds the number of grade types and slots 1 onward
        // hold their codes, so at most five codes can be read.
        int[] gradeTypes = new int[6];
        int courseGrade = 0;
        string presented = "N";
        // The returned count divides the course minutes below whenever it is positive.
        int cumCreditCrs = Grades.GetCumCreditCrs(theMarkPeriod, courseTermType, termCode, isYearSem1Gr, isTermGrade, isSubTerm1Gr, isSubTerm3Gr, ref gradeTypes);
        if (gradeTypes[0] != 0)
        {
          // Each nonzero grade type adds its own row, so one schedule entry can appear several
          // times in the report.
          for (int index1 = 0; index1 < gradeTypes[0]; ++index1)
          {
            int gradeType = gradeTypes[index1 + 1];
            switch (gradeType)
            {
              case 100:
                courseGrade = sem1Grade;
                break;
              case 101:
                courseGrade = sem2Grade;
                break;
              case 102:
                courseGrade = qtr1Grade;
                break;
              case 103:
                courseGrade = qtr2Grade;
                break;
              case 104:
                courseGrade = qtr3Grade;
                break;
              case 105:
                courseGrade = qtr4Grade;
                break;
              case 106:
                courseGrade = tri1Grade;
                break;
              case 107:
                courseGrade = tri2Grade;
                break;
              case 108:
                courseGrade = tri3Grade;
                break;
              case 109:
                courseGrade = hex1Grade;
                break;
              case 110:
                courseGrade = hex2Grade;
                break;
              case 111:
                courseGrade = hex3Grade;
                break;
              case 112:
                courseGrade = hex4Grade;
                break;
              case 113:
                courseGrade = hex5Grade;
                break;
              case 114:
                courseGrade = hex6Grade;
                break;
              case 115:
                courseGrade = examGrade;
                break;
              case 116:
                courseGrade = yearGrade;
                break;
              case 117:
                courseGrade = summerGrade;
                break;
            }
            // A zero grade means nothing is recorded for that type, so no row is added.
            if (courseGrade != 0)
            {
              string filterExpression = "LineNumber = " + courseGrade.ToString();
              DataView dataView = new DataView(gradeValues);
              dataView.RowFilter = filterExpression;
              // Rows[0] requires the grade's LineNumber to exist in the grade-values table; with
              // no match it throws. The first match's IsCredit gives P, otherwise N.
              bool isCredit = Convert.ToBoolean(dataView.ToTable().Rows[0]["IsCredit"]);
              presented = "N";
              if (isCredit)
                presented = "P";
              // Integer division splits minutes across the credit count: 181 minutes with
              // cumCreditCrs 2 gives 90. The minutes are recomputed for every grade type of the
              // entry.
              if (cumCreditCrs > 0)
                course_min = (this.GetCourseMinutes(stuRefNum, stuGrade, kg_group, courseNum, sectionId, daysInCycle) / cumCreditCrs).ToString();
              else
                course_min = this.GetCourseMinutes(stuRefNum, stuGrade, kg_group, courseNum, sectionId, daysInCycle).ToString();
              this.AddMainDataTableRow(fullstudentname, student_id, student_marss_alternateid, stuGrade, course_name, student_program_codes, course_code, course_min, courseGrade, presented, teenParentFlag, displaced_homemaker, perkins_tsa, proficiency, gradeValues, perkinsTable);
            }
          }
        }
      }
    }
    // Printing is possible only when at least one row was produced.
    if (perkinsTable.Rows.Count > 0)
      this.btn_print.Enabled = true;
    else
      this.btn_print.Enabled = false;
    this.gv_perkins_report.DataSource = (object) perkinsTable;
    this.gv_perkins_report.DataBind();
    // Sends the rebound grid back in the partial-page response of the preview postback.
    this.update_panel_main.Update();
  }

  /// <summary>
  /// Counts the days in the cycle on which the given course section meets, returning 0 when no rows
  /// match.
  /// </summary>
  protected int GetNumDays(int course_number, int section_id)
  {
    string sectionDaysTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSectionsDays");
    return DataAccess.RunSqlQuerywithDataTable("SELECT CourseNum, SectionID, DayNumber, IsDayMet FROM " + sectionDaysTable + " WHERE CourseNum = " + course_number.ToString() + " AND SectionID = " + section_id.ToString() + " AND IsDayMet = 1;").Rows.Count;
  }

  /// <summary>
  /// Reads SchoolPeriods from the first admin-info row; an empty table makes Rows[0] throw.
  /// </summary>
  protected int GetNumPeriods()
  {
    string adminInfoTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");
    return Convert.ToInt32(DataAccess.RunSqlQuerywithDataTable("SELECT SchoolPeriods FROM " + adminInfoTable + ";").Rows[0]["SchoolPeriods"]);
  }

  /// <summary>
  /// Estimates minutes as termFraction times periodMinutes. The inputs are school grade data for
  /// the student's grade, the course's block length and term type, the section's meeting days and
  /// the school's period count.
  /// </summary>
  protected int GetCourseMinutes(
    long the_stu_ref_num,
    int stu_grade,
    int kg_group,
    int courseNumber,
    int sectionID,
    int int_days_in_cycle)
  {
    string schoolDataTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData");
    string coursesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
    string termTypesTable = "Static_TermTypes";
    int lineNumber;
    if (stu_grade == 0 && kg_group > 0)
      lineNumber = kg_group - 1;
    else
      lineNumber = stu_grade + 6;
    // Rows[0] requires a school-data row for that line number.
    DataTable schoolData = DataAccess.RunSqlQuerywithDataTable("SELECT LineNumber, GradeLevel, SchoolGradeData03, SchoolGradeData05 FROM " + schoolDataTable + " WHERE LineNumber = " + lineNumber.ToString() + ";");
    int schoolGradeData03 = Convert.ToInt32(schoolData.Rows[0]["SchoolGradeData03"]);
    int schoolGradeData05 = Convert.ToInt32(schoolData.Rows[0]["SchoolGradeData05"]);
    DataTable courseData = DataAccess.RunSqlQuerywithDataTable("SELECT c.CourseNum, c.CourseName, c.CourseTermType, c.BlockLength, t.TermTypeMatch FROM " + coursesTable + " c LEFT JOIN " + termTypesTable + " t ON c.CourseTermType = t.TermTypeID WHERE c.CourseNum = " + courseNumber.ToString() + ";");
    int blockLength = Convert.ToInt32(courseData.Rows[0]["BlockLength"]);
    int termTypeMatch = Convert.ToInt32(courseData.Rows[0]["TermTypeMatch"]);
    int numDays = this.GetNumDays(courseNumber, sectionID);
    float termFraction;
    // Example: SchoolGradeData03 of 180, TermTypeMatch of 2 and 5 of 5 cycle days met give 180 / 2
    // * 1 = 90. A TermTypeMatch of 0 or less makes the whole result 0.
    if (termTypeMatch > 0)
      termFraction = (float) schoolGradeData03 / (float) termTypeMatch * ((float) numDays / (float) int_days_in_cycle);
    else
      termFraction = 0.0f;
    int numPeriods = this.GetNumPeriods();
    // Adding 1 means BlockLength 0 counts as one period. SchoolGradeData05 of 400, BlockLength 1
    // and 8 periods give 400 * 2 / 8 = 100.
    float periodMinutes = (float) schoolGradeData05 * (float) (blockLength + 1) / (float) numPeriods;
    // With the numbers above the result is 9000. A product with a half, such as 2.5, rounds up to
    // 3 rather than to the even 2.
    return (int) Math.Round((double) (termFraction * periodMinutes), MidpointRounding.AwayFromZero);
  }

  /// <summary>
  /// Returns true if any of the student's scores on tests linked to TSA number perkins_tsa equals P
  /// after trimming. No scores, or no P among them, gives false.
  /// </summary>
  protected bool StudentIsProficient(long the_stu_ref_num, int perkins_tsa)
  {
    string assessmentsTable = "static_PerkinsTechnicalSkillsAssessments";
    string testScoresTable = "TestScores";
    // The student filter sits in the join condition and the TSA filter in WHERE; for this inner
    // join, both simply restrict the rows returned.
    DataTable scores = DataAccess.RunSqlQuerywithDataTable("SELECT sc.Score , tsa.TSA_Num FROM " + testScoresTable + " sc  join " + assessmentsTable + " tsa  ON sc.TestID = tsa.TestID AND sc.StuRefNum =" + the_stu_ref_num.ToString() + " WHERE tsa.TSA_Num=" + perkins_tsa.ToString() + ";");
    for (int index = 0; index < scores.Rows.Count; ++index)
    {
      if (scores.Rows[index]["Score"].ToString().Trim() == "P")
        return true;
    }
    return false;
  }
}
