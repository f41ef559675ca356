/*
 * Calculates and displays a term, year or cumulative GPA for one student in the current building.
 * On the first request, Page_Load chooses a panel by district login, binds the term-type dropdown
 * and the student list, restores saved term selections, and calls ManageTerms to show the matching
 * term radio list. btn_calculate_Click then loads the grade-value table, the student's prior
 * totals and the student's graded course sections, fills in grade names, hands the work to
 * DorneNia.Grades, and binds the resulting rows to rpt_courses. rpt_courses_ItemDataBound formats
 * each row as counted or not counted. Term choices are saved under preference keys tied to
 * Session["schoolSpecsYear"] + 1, which are read back on the next first load.
 */
using System;
using System.Data;
using System.Web.UI.WebControls;
using TelmeLio;


/// <summary>
/// ZENRETIXWebSite
///
/// Description: This page allows users to calculate GPA's for various terms.
/// Instead of "-" for weight not in GPA, it will display the reason it was not in gpa!
/// </summary>
public partial class show_gpa : System.Web.UI.Page
{
  /// <summary>
  /// One code per stored grade column, numbered consecutively from 100: two semesters, four
  /// quarters, three trimesters, six hex terms, then exam, year and summer.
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
  /// Term-type identifiers that match the dropdown's values. Both switches compare the selected
  /// value against Qtr1, Sem1, Tri1, Hex1 and Summer only. Year (1) and YrTris (17) equal the two
  /// values removed from the dropdown in Page_Load.
  /// </summary>
  public const int none = 0;
  public const int Year = 1;
  public const int Sem1 = 2;
  public const int Sem2 = 3;
  public const int Qtr1 = 4;
  public const int Qtr2 = 5;
  public const int Qtr3 = 6;
  public const int Qtr4 = 7;
  public const int Tri1 = 8;
  public const int Tri2 = 9;
  public const int Tri3 = 10;
  public const int Hex1 = 11;
  public const int Hex2 = 12;
  public const int Hex3 = 13;
  public const int Hex4 = 14;
  public const int Hex5 = 15;
  public const int Hex6 = 16;
  public const int YrTris = 17;
  public const int Summer = 35;
  protected void Page_Load(object sender, EventArgs e)
  {
    // All setup runs only on the first request, so selections made by the user survive postbacks.
    if (!Page.IsPostBack)
    {
      // When logged into the district, the district panel is shown and the method returns before
      // any control is bound or enabled. Everything below runs only for a building login.
      if (Lic_Specs.LoggedIntoDistrict())
      {
        pnl_notindistrict.Visible = false;
        pnl_indistrict.Visible = true;
        return;
      }
      else
      {
        pnl_notindistrict.Visible = true;
        pnl_indistrict.Visible = false;
      }

      // Every input is enabled first so that the client check further down can turn them off again
      // in one place.
      CurrentUserSettings.GetCurrentUserPriv(PageEnums.GRADESGPADOREPORTCARDS);
      ph_page_disabled.Visible = false;
      txt_find.Enabled = true;
      lbox_student_names.Enabled = true;
      ddl_term_types.Enabled = true;
      rbl_gpa.Enabled = true;
      rbl_Semesters.Enabled = true;
      btn_calculate.Enabled = true;
      btn_print.Enabled = true;

      long lClientNum = Lic_Specs.GetClientNumAsLong();

      ddl_term_types.DataSource = ElsaVo.Courses.LoadTermTypes();
      ddl_term_types.DataValueField = "TermTypeID";
      ddl_term_types.DataTextField = "TermTypeDescription";
      ddl_term_types.DataBind();
      // Removes the year-long and year-trimester types (values 1 and 17, the Year and YrTris
      // constants), so neither can be chosen in the switches below.
      ddl_term_types.Items.Remove(ddl_term_types.Items.FindByValue("1"));
      ddl_term_types.Items.Remove(ddl_term_types.Items.FindByValue("17"));

      string sFind = txt_find.ClientID.ToString();
      string sListBox = lbox_student_names.ClientID.ToString();
      // On each key release in the search box, the client-side ListBoxFind is called with the
      // rendered IDs of both controls. The lookup happens in the browser without a postback.
      txt_find.Attributes.Add("onkeyup", "return ListBoxFind('" + sFind + "' , '" + sListBox + "');");

      // Students must be bound before the saved term selections are restored and before
      // ManageTerms reads the selected term type.
      LoadStudents();

      // Each selection is read back from the same preference key that btn_calculate_Click writes
      // when it finishes, so the last-used term type and terms come back on the next visit. The
      // term-type fallback is the first remaining dropdown item.
      ddl_term_types.SelectedValue = PrireTia.Common.LoadPreference((System.Convert.ToInt16(Session["schoolSpecsYear"]) + 1), "ReportCards_CurrentTermType", ddl_term_types.Items[0].Value);
      rbl_Semesters.SelectedValue = PrireTia.Common.LoadPreference((System.Convert.ToInt16(Session["schoolSpecsYear"]) + 1), "ReportCards_CurrentSem", "2");
      rbl_Quarters.SelectedValue = PrireTia.Common.LoadPreference((System.Convert.ToInt16(Session["schoolSpecsYear"]) + 1), "ReportCards_CurrentQtr", "4");
      rbl_Trimesters.SelectedValue = PrireTia.Common.LoadPreference((System.Convert.ToInt16(Session["schoolSpecsYear"]) + 1), "ReportCards_CurrentTri", "8");
      rbl_Weeks.SelectedValue = PrireTia.Common.LoadPreference((System.Convert.ToInt16(Session["schoolSpecsYear"]) + 1), "ReportCards_CurrentHex", "11");

      // Runs after the term type is restored so the radio list for that type is the one made
      // visible.
      ManageTerms();

      //
      //  Version 7 - this page is turned off for a client with custom GPA weighting,
      //  because the GPA shown here would be misleading.
      //
      if (lClientNum == 1668)
      {
        // For this client number the page stays visible but every input and both buttons are
        // disabled, and a message explains why. The return skips the header and footer setup
        // below.
        ph_page_disabled.Visible = true;
        lbl_page_disabled.Text = "This page has been disabled because you have complicated custom GPA calculations - this screen would be misleading.";
        txt_find.Enabled = false;
        lbox_student_names.Enabled = false;
        ddl_term_types.Enabled = false;
        rbl_gpa.Enabled = false;
        rbl_Semesters.Enabled = false;
        btn_calculate.Enabled = false;
        btn_print.Enabled = false;
        return;
      }

      // Header, footer and print stay hidden or disabled until a calculation produces at least one
      // row.
      ph_header.Visible = false;
      ph_footer.Visible = false;
      btn_print.Enabled = false;
    }
  }

  /// <summary>
  /// Binds every student in the building to the list box, showing FullName and using StudentID as
  /// the value, then preselects the first entry so the calculate button always has a selection to
  /// read.
  /// </summary>
  protected void LoadStudents()
  {
    lbox_student_names.DataTextField = "FullName";
    lbox_student_names.DataValueField = "StudentID";
    DataTable dt = NorleTro.Student.LoadStudentNamesBuilding(true, true, true);
    lbox_student_names.DataSource = dt;
    lbox_student_names.DataBind();
    lbox_student_names.SelectedIndex = 0;
    return;
  }

  protected void btn_calculate_Click(object sender, EventArgs e)
  {
    // Table names are resolved per school year, and some also per building, so the same SQL text
    // reads the right year's data.
    string strTableNameStudents = SqlTableDefinitions.GetAYearTablename("Students");
    string strTableNameGrades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
    string strTableNameGPA = SqlTableDefinitions.GetAYearTablename("ScheduleGradesOther");
    // Runs before the student query. That query inner-joins ScheduleGradesOther, so a student with
    // no row there would return no rows.
    DorneNia.Grades.EnsureScheduleGradesOtherRows();

    string strTableNameCourses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
    string strTableNameCourseSections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
    string strTableNameSysInfoGrades = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_GradeValues");

    string strTableNameGradingSchemes = "static_gradingschemes";  // hard written - does not use the SqlTableDefinitions object
    string strTableNameTerms = "Static_Terms";     // hard written - does not use the SqlTableDefinitions object

    int lClientNum = Lic_Specs.GetClientNumAsLong();
    DateTime dt = DateTime.Now;
    string sCurrentDate = dt.Date.ToString("yyyy-MM-dd");

    Int16 i16SchoolSpecsYear = Convert.ToInt16(Session["schoolSpecsYear"]);
    int iYear = Convert.ToInt32(Session["schoolSpecsYear"]);
    string sBldgNo = Lic_Specs.CurrentBuildingSpecs().lic_Number;
    // The list value is the StudentID bound in LoadStudents. It is used directly in both WHERE
    // clauses below.
    long lStudNum = Convert.ToInt32(lbox_student_names.SelectedItem.Value.ToString());
    // The three radio items choose term GPA, year GPA or cumulative GPA, in that order. Because a
    // RadioButtonList allows one selection, at most one branch below runs.
    bool bGPA = rbl_gpa.Items[0].Selected;
    bool bYearGpa = rbl_gpa.Items[1].Selected;
    bool bCumGpa = rbl_gpa.Items[2].Selected;

    // The grade-value table maps each stored grade code (LineNumber) to its display name and GPA
    // attributes. It is used here for names and passed to the GPA calculators.
    string strSQL = "SELECT LineNumber, Name, Value, IsCredit, IsInGPA, RaisedValue, LoweredValue FROM " + strTableNameSysInfoGrades + ";";
    DataTable dtGrades = DataAccess.RunSqlQuerywithDataTable(strSQL);

    // Picks the radio list that matches the term type, as ManageTerms does. For any other type
    // iTerm stays none (0) and sTerm stays empty.
    int iTermType = Convert.ToInt32(ddl_term_types.SelectedItem.Value);
    int iTerm = none;
    string sTerm = "";
    switch (iTermType)
    {
      case Qtr1:
        iTerm = Convert.ToInt32(rbl_Quarters.SelectedItem.Value);
        sTerm = rbl_Quarters.SelectedItem.Text.ToString();
        break;
      case Sem1:
        iTerm = Convert.ToInt32(rbl_Semesters.SelectedItem.Value);
        sTerm = rbl_Semesters.SelectedItem.Text.ToString();
        break;
      case Tri1:
        iTerm = Convert.ToInt32(rbl_Trimesters.SelectedItem.Value);
        sTerm = rbl_Trimesters.SelectedItem.Text.ToString();
        break;
      case Hex1:
        iTerm = Convert.ToInt32(rbl_Weeks.SelectedItem.Value);
        sTerm = rbl_Weeks.SelectedItem.Text.ToString();
        break;
      case Summer:
        iTerm = Convert.ToInt32(rbl_Summer.SelectedItem.Value);
        sTerm = rbl_Summer.SelectedItem.Text.ToString();
        break;
    }

    //  Build the opening where clause for the Schedule Grade SQL
    //  by getting what terms and what sections are part of the
    //---------------------------------------------------------------
    string sTermWhere = "";
    // Limits course sections to the term codes that belong to the chosen term. For example,
    // choosing a quarter gives an IN list of the term codes covering that quarter.
    sTermWhere = " AND cs.TermCode IN (" + ScheduleUtils_thread_safe.GetTermListNumsFromTermType(iTerm) + ")";

    strSQL = "SELECT s.StuRefNum , "
        + "s.StudentID , "
        + "CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentName , "
        + "(CASE WHEN s.Transported IS NULL THEN 0 ELSE s.Transported END) AS Transported , "
        + "(CASE WHEN s.ResidentStatus IS NULL THEN 0 ELSE s.ResidentStatus END) AS ResidentStatus , "
        + "s.Grade , "
        + "sgo.Earned  AS PrevCreditEarned , "
        + "sgo.Attempted  AS PrevCreditAttempted , "
        + "sgo.GradePoints AS PrevGradePoints , "
        + "sgo.PrevNumRaisedGrades "
        + "FROM " + strTableNameStudents + " s "
        + "JOIN " + strTableNameGPA + " sgo ON s.StuRefNum = sgo.StuRefNum "
        + "WHERE s.DbBuildingNumber = " + sBldgNo + " "
        + "AND s.StudentID = " + lStudNum + ";";
    // Returns one row holding the student's identity and the earned, attempted and grade-point
    // totals carried from previous years.
    DataTable dtStudent = DataAccess.RunSqlQuerywithDataTable(strSQL);

    # region Load the Courses
    //    It relies on there being a row in the Grades Table for each student for each section they are scheduled in
    //---------------------------------------------------------------
    string sLeave1 = ", CASE WHEN ((sg.FromDate is NULL) AND (sg.ToDate is NULL)) THEN c.CourseName ELSE CONCAT(c.CourseName, '**')  END AS CourseName ";
    // Each grade column is followed by a two-space placeholder column (SPACE(2)), which the loop
    // below overwrites with the grade's display name.
    strSQL = "";
    strSQL = "SELECT c.CourseNum ";
    // From the 2021 school year on, the user-facing course ID is shown. Earlier years show the
    // internal course number.
    if (i16SchoolSpecsYear >= 2021)
    {
      strSQL += ", c.UserCourseID AS CourseNumDisplay ";
    }
    else
    {
      strSQL += ", c.CourseNum AS CourseNumDisplay ";
    }
    // sLeave1 adds "**" to the course name whenever the grade row has a FromDate or ToDate.
    // Sections with no term code, term code 0, no period or period 255 are excluded.
    strSQL += sLeave1 + ", c.Weight , "
        + "c.GradCreditVal , "
        + "c.GpaVal , "
        + "c.CourseTermType , "
        + "c.GradingSchemeID , "
        + "c.IsReportCard , "
        + "c.IsTermExam , "
        + "c.GradingScale , "
        + "cs.SectionID , "
        + "cs.Period , "
        + "cs.TermCode , "
        + "x.TermCodeDesc , "
        + "gs.IsYearSem1Gr , "
        + "gs.IsTermGrade , "
        + "gs.IsSubTerm1Gr , "
        + "gs.IsSubTerm2Gr , "
        + "gs.IsSubTerm3Gr , "
        + "sg.AutoSequenceID , "
        + "sg.ExamGrade , "
        + "SPACE(2) AS ExamGradeName , "
        + "sg.Qtr1Grade , "
        + "SPACE(2) AS Qtr1GradeName , "
        + "sg.Qtr2Grade , "
        + "SPACE(2) AS Qtr2GradeName , "
        + "sg.Qtr3Grade , "
        + "SPACE(2) AS Qtr3GradeName , "
        + "sg.Qtr4Grade , "
        + "SPACE(2) AS Qtr4GradeName , "
        + "sg.Sem1Grade , "
        + "SPACE(2) AS Sem1GradeName , "
        + "sg.Sem2Grade , "
        + "SPACE(2) AS Sem2GradeName , "
        + "sg.Tri1Grade , "
        + "SPACE(2) AS Tri1GradeName , "
        + "sg.Tri2Grade , "
        + "SPACE(2) AS Tri2GradeName , "
        + "sg.Tri3Grade , "
        + "SPACE(2) AS Tri3GradeName , "
        + "sg.Hex1Grade , "
        + "SPACE(2) AS Hex1GradeName , "
        + "sg.Hex2Grade , "
        + "SPACE(2) AS Hex2GradeName , "
        + "sg.Hex3Grade , "
        + "SPACE(2) AS Hex3GradeName , "
        + "sg.Hex4Grade , "
        + "SPACE(2) AS Hex4GradeName , "
        + "sg.Hex5Grade , "
        + "SPACE(2) AS Hex5GradeName , "
        + "sg.Hex6Grade , "
        + "SPACE(2) AS Hex6GradeName , "
        + "sg.SummerGrade , "
        + "SPACE(2) AS SummerGradeName , "
        + "sg.YearGrade , "
        + "SPACE(2) AS YearGradeName , "
        + "IFNULL(sg.CreditsEarnedOverride, 0) AS CreditsEarnedOverride , "
        + "IFNULL(sg.CreditsAttemptedOverride, 0) AS CreditsAttemptedOverride "
        + "FROM " + strTableNameStudents + " s "
        + "JOIN " + strTableNameGrades + " sg ON s.StuRefNum = sg.StuRefNum "
        + "JOIN " + strTableNameCourseSections + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections "
        + "JOIN " + strTableNameCourses + " c ON c.CourseNum = cs.CourseNum "
        + "JOIN " + strTableNameGradingSchemes + " gs ON gs.GradingSchemeID = c.GradingSchemeID "
        + "JOIN " + strTableNameTerms + " x ON cs.TermCode = x.TermCode "
        + "WHERE s.DbBuildingNumber = " + sBldgNo + " "
        + "AND cs.TermCode IS NOT NULL "
        + "AND cs.TermCode<>0 "
        + "AND cs.Period IS NOT NULL "
        + "AND cs.Period<>255 "
        + "AND s.StudentID = " + lStudNum + " " + sTermWhere + ";";
    System.Data.DataTable dtCourses = DataAccess.RunSqlQuerywithDataTable(strSQL);
    #endregion

    // Matches every grade column of every course row against every grade-value code and copies the
    // matching Name into the placeholder column. For example, a Qtr1Grade of 7 sets Qtr1GradeName
    // to the Name on the grade-value row whose LineNumber is 7. A code with no match keeps the two
    // spaces.
    for (int iSGRow = 0; iSGRow < dtCourses.Rows.Count; iSGRow++)
    {
      for (int iRow = 0; iRow < dtGrades.Rows.Count; iRow++)
      {
        int iGradeOption = Convert.ToInt32(dtGrades.Rows[iRow]["LineNumber"]);
        string sGradeName = dtGrades.Rows[iRow]["Name"].ToString();
        if (Convert.ToInt32(dtCourses.Rows[iSGRow]["ExamGrade"]) == iGradeOption)
        {
          dtCourses.Rows[iSGRow]["ExamGradeName"] = sGradeName;
        }
        if (Convert.ToInt32(dtCourses.Rows[iSGRow]["YearGrade"]) == iGradeOption)
        {
          dtCourses.Rows[iSGRow]["YearGradeName"] = sGradeName;
        }
        if (Convert.ToInt32(dtCourses.Rows[iSGRow]["Qtr1Grade"]) == iGradeOption)
        {
          dtCourses.Rows[iSGRow]["Qtr1GradeName"] = sGradeName;
        }
        if (Convert.ToInt32(dtCourses.Rows[iSGRow]["Qtr2Grade"]) == iGradeOption)
        {
          dtCourses.Rows[iSGRow]["Qtr2GradeName"] = sGradeName;
        }
        if (Convert.ToInt32(dtCourses.Rows[iSGRow]["Qtr3Grade"]) == iGradeOption)
        {
          dtCourses.Rows[iSGRow]["Qtr3GradeName"] = sGradeName;
        }
        if (Convert.ToInt32(dtCourses.Rows[iSGRow]["Qtr4Grade"]) == iGradeOption)
        {
          dtCourses.Rows[iSGRow]["Qtr4GradeName"] = sGradeName;
        }
        if (Convert.ToInt32(dtCourses.Rows[iSGRow]["Sem1Grade"]) == iGradeOption)
        {
          dtCourses.Rows[iSGRow]["Sem1GradeName"] = sGradeName;
        }
        if (Convert.ToInt32(dtCourses.Rows[iSGRow]["Sem2Grade"]) == iGradeOption)
        {
          dtCourses.Rows[iSGRow]["Sem2GradeName"] = sGradeName;
        }
        if (Convert.ToInt32(dtCourses.Rows[iSGRow]["Tri1Grade"]) == iGradeOption)
        {
          dtCourses.Rows[iSGRow]["Tri1GradeName"] = sGradeName;
        }
        if (Convert.ToInt32(dtCourses.Rows[iSGRow]["Tri2Grade"]) == iGradeOption)
        {
          dtCourses.Rows[iSGRow]["Tri2GradeName"] = sGradeName;
        }
        if (Convert.ToInt32(dtCourses.Rows[iSGRow]["Tri3Grade"]) == iGradeOption)
        {
          dtCourses.Rows[iSGRow]["Tri3GradeName"] = sGradeName;
        }
        if (Convert.ToInt32(dtCourses.Rows[iSGRow]["Hex1Grade"]) == iGradeOption)
        {
          dtCourses.Rows[iSGRow]["Hex1GradeName"] = sGradeName;
        }
        if (Convert.ToInt32(dtCourses.Rows[iSGRow]["Hex2Grade"]) == iGradeOption)
        {
          dtCourses.Rows[iSGRow]["Hex2GradeName"] = sGradeName;
        }
        if (Convert.ToInt32(dtCourses.Rows[iSGRow]["Hex3Grade"]) == iGradeOption)
        {
          dtCourses.Rows[iSGRow]["Hex3GradeName"] = sGradeName;
        }
        if (Convert.ToInt32(dtCourses.Rows[iSGRow]["Hex4Grade"]) == iGradeOption)
        {
          dtCourses.Rows[iSGRow]["Hex4GradeName"] = sGradeName;
        }
        if (Convert.ToInt32(dtCourses.Rows[iSGRow]["Hex5Grade"]) == iGradeOption)
        {
          dtCourses.Rows[iSGRow]["Hex5GradeName"] = sGradeName;
        }
        if (Convert.ToInt32(dtCourses.Rows[iSGRow]["Hex6Grade"]) == iGradeOption)
        {
          dtCourses.Rows[iSGRow]["Hex6GradeName"] = sGradeName;
        }
        if (Convert.ToInt32(dtCourses.Rows[iSGRow]["SummerGrade"]) == iGradeOption)
        {
          dtCourses.Rows[iSGRow]["SummerGradeName"] = sGradeName;
        }
      }
    }

    // Assumes the student query returned a row. Rows[0] throws if the StudentID or
    // ScheduleGradesOther join matched nothing.
    long lStuRefNum = Convert.ToInt64(dtStudent.Rows[0]["StuRefNum"]);
    lbl_student_id.Text = dtStudent.Rows[0]["StudentID"].ToString();
    lbl_student_name.Text = dtStudent.Rows[0]["StudentName"].ToString();
    int iGrade = Convert.ToInt32(dtStudent.Rows[0]["Grade"]);
    int iTransported = Convert.ToInt32(dtStudent.Rows[0]["Transported"]);
    int iResidentStatus = Convert.ToInt32(dtStudent.Rows[0]["ResidentStatus"]);
    double dPriorAtt = Convert.ToDouble(dtStudent.Rows[0]["PrevCreditAttempted"]);
    // Prior totals are rounded to three places, with halves rounded away from zero, so 2.0005
    // becomes 2.001, matching the N3 display used below.
    dPriorAtt = Math.Round(dPriorAtt, 3, MidpointRounding.AwayFromZero);
    double dPriorGP = Convert.ToDouble(dtStudent.Rows[0]["PrevGradePoints"]);
    dPriorGP = Math.Round(dPriorGP, 3, MidpointRounding.AwayFromZero);
    int iPriorNumRaisedGrades = Convert.ToInt32(dtStudent.Rows[0]["PrevNumRaisedGrades"]);

    double dCGPA = 0;
    double dGPA = 0;
    bool bOverride = false;
    // The calculators fill dtGpa with one row per course, plus the GPA values and override flag,
    // through ref parameters.
    DataTable dtGpa = new DataTable();

    if (bGPA)
    {
      // Term GPA uses only the courses loaded for the chosen term.
      DorneNia.Grades.CalculateTermGPA(true, dtCourses, dtGrades, iGrade, iTerm, lClientNum, iYear, iResidentStatus, ref bOverride, ref dGPA, ref dCGPA, ref dtGpa);
    }

    if (bYearGpa)
    {
      // The second argument chooses year (false) or cumulative (true) mode. Both modes receive the
      // prior grade points, attempts and raised-grade count from the student row.
      DorneNia.Grades.CalculateYearCumGPA(true, false, dtCourses, dtGrades, iGrade, iTerm, lClientNum, iYear, iResidentStatus, dPriorGP, dPriorAtt, iPriorNumRaisedGrades, ref bOverride, ref dGPA, ref dCGPA, ref dtGpa);
    }

    if (bCumGpa)
    {
      DorneNia.Grades.CalculateYearCumGPA(true, true, dtCourses, dtGrades, iGrade, iTerm, lClientNum, iYear, iResidentStatus, dPriorGP, dPriorAtt, iPriorNumRaisedGrades, ref bOverride, ref dGPA, ref dCGPA, ref dtGpa);
      dGPA = dGPA - dPriorGP;
      dCGPA = dCGPA - dPriorAtt;
    }

    // The copy is what gets displayed and summed, so the previous-years row added below does not
    // go into dtGpa.
    DataTable dtPrint = dtGpa.Copy();
    if (bCumGpa)
    {
      // In cumulative mode, prior totals appear as their own row so the summed weight and grade
      // points include them. CreditsAttempted 9999 marks this row for rpt_courses_ItemDataBound,
      // and NotInGPAReason 0 with HasIncomplete false keeps it in the counted layout.
      DataRow drPY = dtPrint.NewRow();
      drPY["CourseName"] = "Previous Year(s):";
      drPY["EffectiveWeight"] = dPriorAtt;
      drPY["EffectiveWeightFormatted"] = dPriorAtt.ToString("N3");
      drPY["GradePoints"] = dPriorGP;
      drPY["GradePointsFormatted"] = dPriorGP.ToString("N3");
      drPY["HasIncomplete"] = false;
      drPY["CreditsAttempted"] = 9999;
      drPY["NotInGPAReason"] = 0;
      dtPrint.Rows.Add(drPY);
    }

    string sGPAString;
    double dTotalEffWeight = 0;
    double dTotalGradePoints = 0;
    double dAVGGradePoints = 0;

    if (dtPrint.Rows.Count > 0)
    {
      // An empty filter string makes Compute sum the column over every row, including the
      // previous-years row when present.
      dTotalEffWeight = Convert.ToDouble(dtPrint.Compute("Sum(EffectiveWeight)", ""));
      dTotalGradePoints = Convert.ToDouble(dtPrint.Compute("Sum(GradePoints)", ""));
    }

    // GPA is total grade points divided by total effective weight, rounded to the client's
    // configured number of places. For example, 21.5 points over 6.0 weight gives 3.5833…, shown
    // as 3.58 with two places. A zero total weight shows dashes, so there is no division by zero.
    if (dTotalEffWeight > 0)
    {
      dAVGGradePoints = dTotalGradePoints / dTotalEffWeight;
      int iRoundingTo = Lic_Specs.RoundGPAToXPlacesClientSetting(lClientNum);
      dAVGGradePoints = Math.Round(dAVGGradePoints, iRoundingTo, MidpointRounding.AwayFromZero);
      sGPAString = dAVGGradePoints.ToString("N" + iRoundingTo.ToString());
    }
    else
    {
      sGPAString = "-----";
    }

    lbl_total_eff_weight1.Text = dTotalEffWeight.ToString("N3");
    lbl_total_grade_points1.Text = dTotalGradePoints.ToString("N3");
    lbl_total_gpa.Text = sGPAString;
    lbl_total_eff_weight2.Text = dTotalEffWeight.ToString("N3");
    lbl_total_grade_points2.Text = dTotalGradePoints.ToString("N3");
    // Labels the result by the chosen mode. For term GPA the label uses the selected term's text.
    if (bGPA)
    {
      lbl_gpa_equals.Text = sTerm + " GPA = ";
    }

    if (bYearGpa)
    {
      lbl_gpa_equals.Text = "Year GPA = ";
    }

    if (bCumGpa)
    {
      lbl_gpa_equals.Text = "Cum GPA = ";
    }

    // Binding fires rpt_courses_ItemDataBound once per row of dtPrint.
    rpt_courses.DataSource = dtPrint;
    rpt_courses.DataBind();

    if (dtPrint.Rows.Count > 0)
    {
      ph_header.Visible = true;
      ph_footer.Visible = true;
      btn_print.Enabled = true;
    }
    // Refreshes the results panel so a partial postback shows the new rows and totals.
    update_panel_data.Update();

    // make the drop downs stick as the teachers use them
    PrireTia.Common.SavePreference((System.Convert.ToInt16(Session["schoolSpecsYear"]) + 1), "ReportCards_CurrentTermType", ddl_term_types.SelectedValue);
    // Saves the current selections under the keys Page_Load reads, so they persist into later
    // visits.
    PrireTia.Common.SavePreference((System.Convert.ToInt16(Session["schoolSpecsYear"]) + 1), "ReportCards_CurrentSem", rbl_Semesters.SelectedValue);
    PrireTia.Common.SavePreference((System.Convert.ToInt16(Session["schoolSpecsYear"]) + 1), "ReportCards_CurrentQtr", rbl_Quarters.SelectedValue);
    PrireTia.Common.SavePreference((System.Convert.ToInt16(Session["schoolSpecsYear"]) + 1), "ReportCards_CurrentTri", rbl_Trimesters.SelectedValue);
    PrireTia.Common.SavePreference((System.Convert.ToInt16(Session["schoolSpecsYear"]) + 1), "ReportCards_CurrentHex", rbl_Weeks.SelectedValue);
  }

  /// <summary>
  /// Shows only the radio list for the selected term type and enables calculation. For a type not
  /// listed in the switch, visibility is left as it was.
  /// </summary>
  protected void ManageTerms()
  {
    string strTableNameEndingDates = SqlTableDefinitions.GetYearAndBuildingNumTablename("EndingDays");
    string strSQL = "SELECT LineNumber, Value FROM " + strTableNameEndingDates + ";";
    DataTable dtEndings = DataAccess.RunSqlQuerywithDataTable(strSQL);

    int iTermType = Convert.ToInt32(ddl_term_types.SelectedItem.Value);
    switch (iTermType)
    {
      case Qtr1:
        rbl_Quarters.Visible = true;
        rbl_Semesters.Visible = false;
        rbl_Trimesters.Visible = false;
        rbl_Weeks.Visible = false;
        rbl_Summer.Visible = false;
        btn_calculate.Enabled = true;
        break;
      case Sem1:
        rbl_Quarters.Visible = false;
        rbl_Semesters.Visible = true;
        rbl_Trimesters.Visible = false;
        rbl_Weeks.Visible = false;
        rbl_Summer.Visible = false;
        btn_calculate.Enabled = true;
        break;
      case Tri1:
        rbl_Quarters.Visible = false;
        rbl_Semesters.Visible = false;
        rbl_Trimesters.Visible = true;
        rbl_Weeks.Visible = false;
        rbl_Summer.Visible = false;
        btn_calculate.Enabled = true;
        break;
      case Hex1:
        rbl_Quarters.Visible = false;
        rbl_Semesters.Visible = false;
        rbl_Trimesters.Visible = false;
        rbl_Weeks.Visible = true;
        rbl_Summer.Visible = false;
        btn_calculate.Enabled = true;
        break;
      case Summer:
        rbl_Quarters.Visible = false;
        rbl_Semesters.Visible = false;
        rbl_Trimesters.Visible = false;
        rbl_Weeks.Visible = false;
        rbl_Summer.Visible = true;
        btn_calculate.Enabled = true;
        break;
    }

    // Refreshes the search panel so the changed visibility reaches the browser on a partial
    // postback.
    update_panel_search.Update();
  }

  /// <summary>
  /// Re-runs the visibility switch whenever the user picks a different term type.
  /// </summary>
  protected void ddl_term_types_SelectedIndexChanged(object sender, EventArgs e)
  {
    ManageTerms();
  }

  /// <summary>
  /// The row's credits-attempted, incomplete flag and not-in-GPA reason are read back from labels
  /// in the repeater item template, as text, and parsed here.
  /// </summary>
  protected void rpt_courses_ItemDataBound(object sender, System.Web.UI.WebControls.RepeaterItemEventArgs e)
  {
    PlaceHolder phInGpa = (PlaceHolder)e.Item.FindControl("ph_course_in_gpa");
    PlaceHolder phNotInGpa = (PlaceHolder)e.Item.FindControl("ph_course_not_in_gpa");

    Label lblValue = (Label)e.Item.FindControl("lbl_value");
    Label lblWeight = (Label)e.Item.FindControl("lbl_weight");
    Label lblReason = (Label)e.Item.FindControl("lbl_course_not_in_gpa");

    Label lblIncomplete = (Label)e.Item.FindControl("lbl_has_incomplete");
    Label lblTimes = (Label)e.Item.FindControl("lbl_times");
    Label lblEquals = (Label)e.Item.FindControl("lbl_equals");

    Label lblAttempted = (Label)e.Item.FindControl("lbl_credits_attempted");
    Label lblNotInGpa = (Label)e.Item.FindControl("lbl_not_in_gpa");

    double dAttempted = Convert.ToDouble(lblAttempted.Text);
    bool bIsIncomplete = Convert.ToBoolean(lblIncomplete.Text);
    int iNotInGpa = Convert.ToInt32(lblNotInGpa.Text);

    // A row with attempted credits above zero is shown in the counted layout with its value,
    // weight and grade points.
    if (dAttempted > 0)
    {
      phInGpa.Visible = true;
      phNotInGpa.Visible = false;

      // done for - the previous years row of the CumGpa
      if (dAttempted == 9999)
      {
        lblValue.Visible = false;
        lblTimes.Visible = false;
        lblEquals.Visible = false;
      }
    }
    else
    {
      // Uncounted rows show a reason in place of the weight. The checks run in order, so an
      // incomplete grade overrides a reason code of 2, which overrides the default course-level
      // message.
      phInGpa.Visible = false;
      phNotInGpa.Visible = true;
      lblReason.Text = "-Course not in GPA-";

      if (iNotInGpa == 2)
      {
        lblReason.Text = "-Grade not in GPA-";
      }
      if (bIsIncomplete)
      {
        lblReason.Text = "-Incomplete Grade-";
      }

      lblWeight.Text = "";
    }
  }
}
