/*
 * Builds a per-building discipline report for one school day, grade range and disciplinary action,
 * counting students by race/ethnicity and gender, then English learners and, optionally, students
 * under a Section 504 rule. Page_Load checks privileges and fills the day, grade and action
 * pickers. The preview and export buttons both call CRDCQuery, which runs one query per group and
 * gender and returns a DataSet whose last table is always the summary. Preview binds that summary
 * to a repeater and can list student names per group through ClearStudentNames and
 * ShowStudentNames; export writes the summary as a CSV download. Session year values and the
 * building's state code decide which tables are read and which filters CRDCQuery adds.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using MySql.Data.MySqlClient;

using SolviVex;

public partial class CRDC_Discipline : System.Web.UI.Page {
  #region PageLoad

  /// <summary>
  /// Runs its checks and picker setup only on the first request; later postbacks keep the control
  /// state that ASP.NET restores.
  /// </summary>
  protected void Page_Load(object sender, EventArgs e) {
    // Taken before the postback check but used only when the timeout is raised further down.
    ScriptManager sm = ScriptManager.GetCurrent(this.Page);

    if (!IsPostBack) {
      // A DisciplinePriv value of 3 sends the user to the not-authorised page; Response.Redirect
      // ends the request, so the StateRptPriv check does not run after a redirect.
      if (CurrentUserSettings.GetCurrentUserSettings().DisciplinePriv == 3) {
        HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
      }

      // Same redirect for a StateRptPriv value of 3, so both privileges must differ from 3 to
      // reach the form.
      if (CurrentUserSettings.GetCurrentUserSettings().StateRptPriv == 3) {
        HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
      }

      // Picks which of the two panels is shown from the district login state; the pickers below
      // are filled only on the not-in-district path.
      if (!Lic_Specs.LoggedIntoDistrict()) {
        pnl_notindistrict.Visible = true;
        pnl_indistrict.Visible = false;
      } else {
        pnl_notindistrict.Visible = false;
        pnl_indistrict.Visible = true;
        // Returning here skips the timeout change, the picker loading and the label hiding for a
        // district login.
        return;
      }

      // Partial postbacks from this page may run for up to 900 seconds, which leaves room for the
      // many queries CRDCQuery runs.
      sm.AsyncPostBackTimeout = 900;
      CurrentUserSettings.GetCurrentUserPriv(2);
      // The day list must be filled before a query, because CRDCQuery splits
      // lbox_days_from.SelectedValue and fails on an empty value.
      LoadDays();
      LoadGrades();
      LoadActions();
      // The day and grade labels stay hidden until CRDCQuery fills them with the chosen values.
      lbl_day.Visible = false;
      lbl_day_value.Visible = false;
      lbl_grade_range.Visible = false;
      lbl_grade_range_value.Visible = false;
    }
  }

  /// <summary>
  /// Fills the day list with the school days between the first and last school day numbers stored
  /// for the current year and building, then preselects a default day.
  /// </summary>
  protected void LoadDays() {
    string connectionString = TelmeLio.DataAccess.ConnectionString();
    MySqlConnection conn = new MySqlConnection(connectionString);
    // Expects Session["currentSQLYear"] to be set; ToString on a missing entry throws.
    string yearBuildingString = HttpContext.Current.Session["currentSQLYear"].ToString();
    // The year/building string picks the admin-info table for this building; the trailing 0 is
    // passed through as given.
    string fullName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", yearBuildingString, 0);
    // Uses its own MySqlConnection built from the shared connection string, and the same
    // connection is reused for the day names query.
    DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable(
      "SELECT FirstSchoolDayNumber, LastSchoolDayNumber " +
      "FROM " + fullName + ";"
      , conn
    );
    // Expects the admin-info table to have at least one row; only row 0 is read.
    int firstDay = Convert.ToInt32(dt.Rows[0]["FirstSchoolDayNumber"]);
    int lastDay = Convert.ToInt32(dt.Rows[0]["LastSchoolDayNumber"]);
    DataTable dt2 = new DataTable();
    // When the first school day number is 0 or less, dt2 stays an empty table and the list is
    // bound with no items.
    if (firstDay > 0) {
      string fullName2 = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearBuildingString);
      // Each item value packs the day number and an unpadded date, e.g. day 23 on 1 October 2021
      // becomes "23_2021/10/1"; CRDCQuery splits on "_" and parses the date with the matching
      // "yyyy/M/d" pattern. Rows with AttCode 3 or no date are left out, and days are sorted by
      // number.
      dt2 = DataAccess_thread_safe.RunSqlQuerywithDataTable(
      "SELECT CONCAT(DATE_FORMAT(DayDate, '%m/%d/%Y'), ' - ', DAYNAME(DayDate)) AS DayName, CAST(CONCAT(DayNumber, '_',  YEAR(DayDate), '/', MONTH(DayDate), '/', DAY(DayDate)) AS CHAR) AS DayNumber_DayDateString_YYYYsMMsDD " +
        "FROM " + fullName2 + " " +
        "WHERE AttCode <> 3 " +
        "AND DayDate IS NOT NULL " +
        "AND DayNumber >= " + firstDay + " " +
        "AND DayNumber <= " + lastDay + " " +
        "ORDER BY DayNumber ASC" +
        ";"
        , conn
      );
    }
    // The packed value is what CRDCQuery reads; the "MM/DD/YYYY - Weekday" text is what the user
    // sees and what lbl_day_value later shows.
    lbox_days_from.DataValueField = "DayNumber_DayDateString_YYYYsMMsDD";
    lbox_days_from.DataTextField = "DayName";
    lbox_days_from.DataSource = dt2;
    lbox_days_from.DataBind();

    // Preselects the first listed day whose text contains "10/01"; the date text is zero-padded
    // month/day, so for example "10/01/2021 - Friday" matches.
    for (int i = 0; i < dt2.Rows.Count; i++) {
      if (dt2.Rows[i]["DayName"].ToString().Contains("10/01")) {
        lbox_days_from.SelectedIndex = i;
        break;
      }
    }

    // If no day matched, an empty SelectedValue means nothing was selected, so the first day is
    // selected instead.
    if (lbox_days_from.SelectedValue.Length == 0) {
      lbox_days_from.SelectedIndex = 0;
    }
  }

  /// <summary>
  /// Binds both grade dropdowns to one grade table so that the default range covers every grade.
  /// </summary>
  protected void LoadGrades() {
    // The false argument is passed as given to the shared grade loader.
    DataTable gradeLevelDT = NorleTro.Student.LoadGradesAllBuilding( false );

    ddl_grade_from.DataTextField = "Grade";
    ddl_grade_from.DataValueField = "GradeNumber";
    ddl_grade_from.DataSource = gradeLevelDT;
    ddl_grade_from.DataBind();
    // The "from" dropdown starts at the first grade in the table.
    ddl_grade_from.SelectedIndex = 0;

    ddl_grade_to.DataTextField = "Grade";
    ddl_grade_to.DataValueField = "GradeNumber";
    ddl_grade_to.DataSource = gradeLevelDT;
    ddl_grade_to.DataBind();
    // The "to" dropdown starts at the last grade, so the first report covers the whole range.
    ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 1;

  }

  /// <summary>
  /// Fills the action dropdown from the disciplinary-action table that applies to this state and
  /// school year.
  /// </summary>
  protected void LoadActions( ) {
    // Expects Session["schoolSpecsYear"] to hold a value that fits a short.
    short yr = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

    // The state code comes from the first building's specs, not from the current building.
    string state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State.ToString();

    string val1 = string.Empty;
    string val2 = string.Empty;
    string val3 = string.Empty;
    string val4 = string.Empty;
    string val5 = string.Empty;
    // The call fills five names by reference; only the first three are used here: val1 as the
    // table, val2 as the code column, val3 as the label column.
    TelveRen.Discipline.GetActionTableAndFieldNames(state, yr, ref val1, ref val2, ref val3, ref val4, ref val5, "");

    // Code 0 rows are left out of the list; the column names are aliased to ActionCode and
    // ActionType so the binding below does not depend on the state's column names.
    DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
      "SELECT " + val2 + " AS ActionCode, " + val3 + " AS ActionType " +
        "FROM " + val1 + " " +
        "WHERE " + val2 + " != 0" +
        ";"
        );

    ddl_action.DataTextField = "ActionType";
    ddl_action.DataValueField = "ActionCode";
    ddl_action.DataSource = dt;
    ddl_action.DataBind();
    // The first listed action is selected by default.
    ddl_action.SelectedIndex = 0;
  }
  #endregion

  #region Events

  protected void ddl_term_changed(Object sender, EventArgs e) {
  }

  /// <summary>
  /// Shows the race/ethnicity translation panel only while legacy codes are checked; the same
  /// checkbox makes CRDCQuery skip all race/ethnicity rows.
  /// </summary>
  protected void cb_useLegacyRaceEthnicityCodes_changed(Object sender, EventArgs e) {
    pnl_race_ethnicity_code_translation.Visible = cb_useLegacyRaceEthnicityCodes.Checked;
    // Refreshes the shared update panel so the visibility change reaches the browser during a
    // partial postback.
    update_panel_overall.Update();
  }

  /// <summary>
  /// Runs the same queries as preview and sends only the summary table as a CSV attachment named
  /// CRDC_Data.csv.
  /// </summary>
  protected void btn_export_Click( object sender, EventArgs e ) {
    DataSet ds = CRDCQuery();
    string filename = "CRDC_Data.csv";
    // Path.GetTempFileName creates an empty, uniquely named file, and FileMode.Create truncates it
    // before writing.
    string tempfilepath = Path.GetTempFileName();
    StreamWriter sw = new StreamWriter(new FileStream(tempfilepath, FileMode.Create));

    // The last table in the DataSet is always the summary built by CRDCQuery; the per-group
    // student tables before it are not exported.
    ExportUtilities_thread_safe.SpillDataTableToWriter(ds.Tables[ds.Tables.Count - 1], sw, ",");
    // Closing the writer flushes the buffered CSV to disk before the file is read back into the
    // response.
    sw.Close();
    FileInfo toDownload = new FileInfo(tempfilepath);
    // Clearing first drops any page markup already buffered, so the response carries only the
    // file.
    Response.Clear();
    Response.AppendHeader("content-disposition", "attachment;filename=" + filename);
    Response.ContentType = "application/octet-stream";
    // WriteFile reads the temp file into the response; the file is deleted only after Flush has
    // sent it.
    Response.WriteFile(toDownload.FullName);
    Response.Flush();
    toDownload.Delete();
    // Response.End stops the page life cycle so no page HTML is appended after the file.
    Response.End();
  }
  /// <summary>
  /// Runs the queries, resets earlier name lists, binds the summary rows and, when names were
  /// requested, fills the per-group name lists.
  /// </summary>
  protected void btn_preview_Click(object sender, EventArgs e) {
    DataSet ds = CRDCQuery();
    // Clearing before binding keeps name lists from an earlier preview from showing next to the
    // new counts.
    ClearStudentNames();
    pnl_courseDemographics.Visible = true;
    // The header repeater is bound to the summary table, which is the last table in the DataSet.
    rpt_numOfStudentsHeader.DataSource = ds.Tables[ds.Tables.Count - 1];
    rpt_numOfStudentsHeader.DataBind();
    update_panel_overall.Update();
    // Printing is enabled only once a preview has produced data.
    btn_print.Enabled = true;
    
    // Name lists are built from the same DataSet, so they always match the counts just shown.
    if (cb_showStudentNames.Checked) {
      ShowStudentNames(ds);
    }
  }

  /// <summary>
  /// Builds and runs one query per reported group and gender, using the day, grade range, action
  /// and checkboxes from the form, and returns every student table followed by a summary table. It
  /// also fills the day and grade labels as a side effect.
  /// </summary>
  protected DataSet CRDCQuery() {
    // Student, attendance and enrollment tables are resolved per year, discipline per year and
    // building; the contact, special education and program history table names are fixed.
    string stuTablename = SqlTableDefinitions.GetAYearTablename("Students");
    string stuContTablename = "StuContactRefOther";
    string attTablename = SqlTableDefinitions.GetAYearTablename("Attendance_View");
    string enrollHist = SqlTableDefinitions.GetAYearTablename("EnrollmentHistoryV3");
    string specEdHist = "SpecialEdHistory";
    string progHist = "ProgramHistory";
    string discTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");

    // Passed into GetActionTableAndFieldNames here and inlined into the special education and
    // program history filters below.
    short yr = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

    string state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State.ToString();

    string actionTable = string.Empty;
    string actionCodeColumn = string.Empty;
    string actionColumn = string.Empty;
    string dayTable = string.Empty;
    string dayDateColumn = string.Empty;
    // Only the action table and its code column are used below; the other three outputs are filled
    // but not read in this method.
    TelveRen.Discipline.GetActionTableAndFieldNames(state, yr, ref actionTable, ref actionCodeColumn, ref actionColumn, ref dayTable, ref dayDateColumn, "");
    
    // Splits the packed day value built by LoadDays, e.g. "23_2021/10/1" gives day 23 and date
    // "2021/10/1".
    string[] day_date = lbox_days_from.SelectedValue.Split('_');
    // Convert.ToInt16 throws an OverflowException for day numbers above 32767.
    int day = Convert.ToInt16(day_date[0]);
    // Parsing and reformatting with the same invariant pattern only lets a well-formed date string
    // reach the SQL text; anything else throws a FormatException.
    string date = DateTime.ParseExact(day_date[1], "yyyy/M/d", CultureInfo.InvariantCulture).ToString("yyyy/M/d", CultureInfo.InvariantCulture);

    long actionCode;
    // A non-numeric action value stops the report with a FormatException before any query runs.
    if (!Int64.TryParse(ddl_action.SelectedValue, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out actionCode)) {
      throw new FormatException("Action code must be numeric.");
    }
    
    // Stays empty for every state but MN, so the English learner queries only gain a program
    // history join there.
    string joinLepProgramHist = "";

    // leppart is the English learner condition, legacyIdea an extra join for the disability
    // filter, and idea_ the disability filter itself; each branch below assigns all three.
    string leppart, legacyIdea, idea_;
    string where504Plan;
    // Prefixes the race/ethnicity row descriptions; it is cleared whenever the IDEA checkbox is
    // off, so the plain descriptions are used.
    string disability = "IDEA ";

    // By default the Section 504 queries join program history as ph; IA clears this join and
    // relies on a student column instead.
    string joinOtherProgramHist = " JOIN " + progHist + " ph ON s.StuRefNum = ph.StuRefNum ";

    string section504 = " 'Section504' ";
    // The student-column 504 test is kept only for IA; every other state replaces it with a dated
    // program history test further down.
    where504Plan = " AND s.IsHas504Plan = true ";

    // IA reads English learner status from LepPart values 1, 2 or 7 and decides disability from
    // enrollment history.
    if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA") {
      leppart = " ((LepPart = 1) OR (LepPart = 2) OR (LepPart = 7)) ";
      joinOtherProgramHist = "";

      // With IDEA off, students are excluded when they have an enrollment history row with an
      // IepLevel other than 99 and an open entry/exit window.
      if (!cb_idea.Checked) {
        legacyIdea = disability = "";
        idea_ = " AND s.StuRefNum NOT IN (SELECT StuRefNum FROM " + enrollHist + " WHERE IepLevel != 99 AND EntryDate < '2021/10/1' AND (ExitDate > '2021/10/1' OR ExitDate IS NULL)) ";
      } else {
        // With IDEA on, enrollment history is joined as eh and must have an IepLevel other than 99
        // and be open on the chosen date: entered before it and not exited before it, or not
        // exited at all.
        legacyIdea = " JOIN " + enrollHist + " eh ON eh.StuRefNum = s.StuRefNum ";
        idea_ = " AND IepLevel != 99 " +
          "AND eh.EntryDate < '" + date + "' " +
          "AND (eh.ExitDate > '" + date + "' " +
          "OR eh.ExitDate IS NULL) ";
      }
    } else {
      // Outside IA, disability is decided from special education history records open on the
      // chosen date for the session school year, unless the generic state branch below replaces
      // that rule.
      if (!cb_idea.Checked) {
        legacyIdea = disability = "";
        // With IDEA off, any student with a special education record open on the chosen date in
        // this school year is excluded.
        idea_ = " AND s.StuRefNum NOT IN (SELECT StuRefNum FROM " + specEdHist + " " +
          "WHERE SpecialEdBeginDate < '" + date + "' " +
          "AND (SpecialEdEndDate > '" + date + "' " +
          "OR SpecialEdEndDate IS NULL) " +
          "AND YearAsOfFall = " + HttpContext.Current.Session["schoolSpecsYear"] + " " +
          ") ";
      } else {
        // With IDEA on, special education history is joined as seh and a record must be open on
        // the chosen date in this school year.
        legacyIdea = " JOIN " + specEdHist + " seh ON s.StuRefNum = seh.StuRefNum ";
        idea_ = " AND seh.SpecialEdBeginDate < '" + date + "' " +
          "AND (seh.SpecialEdEndDate > '" + date + "' " +
          "OR seh.SpecialEdEndDate IS NULL) " +
          "AND seh.YearAsOfFall = " + HttpContext.Current.Session["schoolSpecsYear"] + " ";
      }

      if (Lic_Specs.CurrentBuildingSpecs().lic_State == "WI") {
        // For WI, LepPart values 1 to 5 always count, and 6 counts only when LiepMonitorYear is 1
        // or 2.
        leppart = " ((LepPart > 0 AND LepPart < 6) OR (LepPart = 6 AND LiepMonitorYear IN (1, 2))) ";
      } else if (Lic_Specs.CurrentBuildingSpecs().lic_State == "NE") {
        // For NE, English learner status comes from EnglishLearnerStatus values 11 or 12.
        leppart = " ((EnglishLearnerStatus = 11) OR (EnglishLearnerStatus = 12)) ";
        // NE matches Section 504 records by its own program code instead of the 'Section504' text.
        section504 = " '47' ";
      } else if (Lic_Specs.CurrentBuildingSpecs().lic_State == "MN") {
        // In Ralsavio, English learner status is a dated program record, not a student column.
        // The program history join is added only to the English learner queries through
        // joinLepProgramHist. The Section 504 queries get their own copy through
        // joinOtherProgramHist, and since no single query uses both, the alias ph appears once per
        // query.
        joinLepProgramHist = " JOIN " + progHist + " ph ON s.StuRefNum = ph.StuRefNum ";
        leppart = " ((ph.ProgramCode = 'SLIPA') " +
          "AND (ph.BeginDate < '" + date + "' " +
          "AND (ph.EndDate > '" + date + "' " +
          "OR ph.EndDate IS NULL)) " +
          "AND ph.YearAsOfFall = " + HttpContext.Current.Session["schoolSpecsYear"] + " " +
          ") ";
        // Resets the code to 'Section504' for MN.
        section504 = " 'Section504' ";
      } else {
        // Any other state counts a student as an English learner when LepPart is above 0.
        leppart = " LepPart > 0 ";
        // Clearing the join means the special education history rule set above is replaced by a
        // plain IepValue test on the student row.
        legacyIdea = "";

        if (!cb_idea.Checked) {
          disability = "";
          // IDEA off keeps students whose IepValue is 0; IDEA on keeps those above 0.
          idea_ = " AND IepValue = 0 ";
        } else {
          idea_ = " AND IepValue > 0 ";
        }
      }

      // For every non-IA state, a 504 student needs a program history row with the state's 504
      // code, open on the chosen date in this school year; ph comes from joinOtherProgramHist.
      where504Plan = "AND ((ph.ProgramCode = " + section504 + ") " +
        "AND (ph.BeginDate < '" + date + "' " +
        "AND (ph.EndDate > '" + date + "' " +
        "OR ph.EndDate IS NULL)) " +
        "AND ph.YearAsOfFall = " + HttpContext.Current.Session["schoolSpecsYear"] + " " +
        ") ";
    }

    string gradeRange;

    int from;
    // Kindergarten values contain "K" and fail to parse, so from or to stays 0; these numbers are
    // also written into every query as s.Grade bounds next to gradeRange.
    Int32.TryParse(ddl_grade_from.SelectedValue, out from);
    int to;
    Int32.TryParse(ddl_grade_to.SelectedValue, out to);
    string kfrom, kto;
    // When both ends are kindergarten values, the digit after the "K" is the kindergarten group
    // and the grade is fixed at 0.
    if (ddl_grade_from.SelectedValue.Contains("K") &&
        ddl_grade_to.SelectedValue.Contains("K")) {
      // Substring(1, 1) takes only one character, so a value such as "K3" yields group "3".
      kfrom = Convert.ToInt32(ddl_grade_from.SelectedValue.Substring(1, 1)).ToString();
      kto = Convert.ToInt32(ddl_grade_to.SelectedValue.Substring(1, 1)).ToString();
      // A range from a non-zero group up to group 0 treats 0 as the top end: "K2" to "K0" matches
      // group 0 or groups 2 through 6.
      if (kfrom != "0" && kto == "0") {
        gradeRange = "AND (s.KindergartenGroup = 0 OR s.KindergartenGroup BETWEEN " + kfrom + " " +
          "AND 6) AND s.Grade = 0 ";
      } else {
        // Otherwise the groups are a plain BETWEEN, e.g. "K0" to "K3" matches groups 0 through 3.
        gradeRange = "AND s.KindergartenGroup BETWEEN " + kfrom + " AND " + kto + " AND s.Grade = 0 ";
      }
    } else if (ddl_grade_from.SelectedValue.Contains("K") &&
        !ddl_grade_to.SelectedValue.Contains("K")) {
      // A kindergarten start with a numeric end combines kindergarten rows with grades 1 through
      // the end grade.
      kfrom = Convert.ToInt32(ddl_grade_from.SelectedValue.Substring(1, 1)).ToString();
      if (kfrom != "0") {
        // For "K2" to 5 this matches kindergarten groups 2 to 6 or group 0 with grade 0, plus
        // grades 1 through 5.
        gradeRange = "AND (((s.KindergartenGroup BETWEEN " + kfrom + " AND 6 AND s.Grade = 0) " +
          "OR (s.KindergartenGroup = 0 AND s.Grade = 0)) " +
          "OR (s.Grade BETWEEN 1 AND " + to + ")) ";
      } else {
        // For "K0" to 5 this matches only kindergarten group 0 plus grades 1 through 5.
        gradeRange = "AND ((s.KindergartenGroup = " + kfrom + " AND s.Grade = 0) " +
          "OR (s.Grade BETWEEN 1 AND " + to + ")) ";
      }
    } else {
      // Numeric ends become a plain grade BETWEEN, e.g. 3 to 8.
      gradeRange = "AND s.Grade BETWEEN " + from + " " +
        "AND " + to + " ";
    }



    // maleCount and femaleCount count the names already placed in the Totals tooltips, while
    // maleCount_ and femaleCount_ add up the row counts for the Totals row.
    int maleCount = 0;
    int femaleCount = 0;
    int maleCount_ = 0;
    int femaleCount_ = 0;
    string maleTooltip = "";
    string femaleTooltip = "";
    // Set once a Totals tooltip has reached 40 names and its "..." marker; after that,
    // CreateTooltip stops adding names to the total.
    bool maleCapped = false;
    bool femaleCapped = false;



    // Student tables are added in query order, male before female for each group, and the summary
    // table goes last, which export, preview and ShowStudentNames rely on.
    DataSet ds = new DataSet();

    // One summary row per group, holding male and female counts and a tooltip of names for each.
    DataTable totals = new DataTable();
    totals.Columns.Add("Description", typeof(string));
    totals.Columns.Add("Males", typeof(int));
    totals.Columns.Add("TooltipMale", typeof(string));
    totals.Columns.Add("Females", typeof(int));
    totals.Columns.Add("TooltipFemale", typeof(string));

    DataRow row; 
    DataTable dt;

    // The seven race/ethnicity rows and their Totals row are built only when legacy codes are not
    // in use; otherwise the summary starts with the English learner row.
    if (!cb_useLegacyRaceEthnicityCodes.Checked) {
      row = totals.NewRow();
      row["Description"] = "Number of " + disability + "Hispanic or Latino Students of any race";
      // Each group query finds students with a discipline record whose first or second consequence
      // code matches a row of the action table with the chosen ActionCode, and who have an
      // attendance row on the chosen day where neither AmCode nor PmCode is 5. GROUP BY
      // s.StuRefNum counts a student with several matching incidents once. An ethnicity flag above
      // 1 counts as set; here any student with the Hispanic flag set counts, whatever other flags
      // are set.
      dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
      "SELECT s.StuRefNum, CONCAT(s.LastName, ', ', s.FirstName) AS FullName, 'Hispanic' AS Ethnicity, 'Male' AS Gender " +
        "FROM " + stuTablename + " s " +
        "JOIN " + discTablename + " d ON d.StuRefNum = s.StuRefNum " +
        "JOIN " + actionTable + " da ON (da." + actionCodeColumn + " = d.ConsequenceCode1 OR da." + actionCodeColumn + " = d.ConsequenceCode2) " +
        "JOIN " + stuContTablename + " scr ON s.StuRefNum = scr.StuRefNum " +
        "JOIN " + attTablename + " att ON att.StuRefNum = s.StuRefNum " +
          "AND att.DayNumber = " + day.ToString() + " " +
          "AND att.AmCode != 5 " +
          "AND att.PmCode != 5 " +
        legacyIdea +
        "WHERE s.Gender = 'M' AND scr.EthnicityHispanic > 1 " +
        "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
        "AND s.Grade >= " + from + " " +
        "AND s.Grade <= " + to + " " +
        "AND s.IncludeInAttendance = 1 " +
        "AND da.ActionCode = " + ddl_action.SelectedValue.ToString() + " " + 
        gradeRange + idea_ +
        "GROUP BY s.StuRefNum " + 
        "ORDER BY FullName;"
        );

      // The count is the number of distinct students returned by the query.
      row["Males"] = dt.Rows.Count;
      // Builds this cell's tooltip and also adds names to the running male Totals tooltip until it
      // holds 40.
      row["TooltipMale"] = CreateTooltip(dt, ref maleTooltip, ref maleCount, ref maleCapped);
      ds.Tables.Add(dt);

      dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
      "SELECT s.StuRefNum, CONCAT(s.LastName, ', ', s.FirstName) AS FullName, 'Hispanic' AS Ethnicity, 'Female' AS Gender " +
        "FROM " + stuTablename + " s " +
        "JOIN " + discTablename + " d ON d.StuRefNum = s.StuRefNum " +
        "JOIN " + actionTable + " da ON (da." + actionCodeColumn + " = d.ConsequenceCode1 OR da." + actionCodeColumn + " = d.ConsequenceCode2) " +
        "JOIN " + stuContTablename + " scr ON s.StuRefNum = scr.StuRefNum " +
        "JOIN " + attTablename + " att ON att.StuRefNum = s.StuRefNum " +
          "AND att.DayNumber = " + day.ToString() + " " +
          "AND att.AmCode != 5 " +
          "AND att.PmCode != 5 " +
        legacyIdea +
        "WHERE s.Gender = 'F' AND scr.EthnicityHispanic > 1 " +
        "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
        "AND s.Grade >= " + from + " " +
        "AND s.Grade <= " + to + " " +
        "AND s.IncludeInAttendance = 1 " +
        "AND da.ActionCode = " + ddl_action.SelectedValue.ToString() + " " + 
        gradeRange + idea_ +
        "GROUP BY s.StuRefNum " +  
        "ORDER BY FullName;"
        );

      row["Females"] = dt.Rows.Count;
      row["TooltipFemale"] = CreateTooltip(dt, ref femaleTooltip, ref femaleCount, ref femaleCapped);
      ds.Tables.Add(dt);

      // Each group's counts are added to the Totals row only after both genders are queried.
      maleCount_ += Convert.ToInt32(row["Males"]);
      femaleCount_ += Convert.ToInt32(row["Females"]);

      totals.Rows.Add(row);

      row = totals.NewRow();
      row["Description"] = "Number of " + disability + "American Indian/Alaska Native Students";
      // Every single-race group needs the Hispanic flag unset, its own flag set and each of the
      // other four race flags unset, so a student falls into at most one of these groups.
      dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
      "SELECT s.StuRefNum, CONCAT(s.LastName, ', ', s.FirstName) AS FullName, 'American Indian/Alaska Native' AS Ethnicity, 'Male' AS Gender " +
        "FROM " + stuTablename + " s " +
        "JOIN " + discTablename + " d ON d.StuRefNum = s.StuRefNum " +
        "JOIN " + actionTable + " da ON (da." + actionCodeColumn + " = d.ConsequenceCode1 OR da." + actionCodeColumn + " = d.ConsequenceCode2) " +
        "JOIN " + stuContTablename + " scr ON s.StuRefNum = scr.StuRefNum " +
        "JOIN " + attTablename + " att ON att.StuRefNum = s.StuRefNum " +
          "AND att.DayNumber = " + day.ToString() + " " +
          "AND att.AmCode != 5 " +
          "AND att.PmCode != 5 " +
        legacyIdea +
        "WHERE s.Gender = 'M' AND scr.EthnicityHispanic <= 1 " +
        "AND scr.EthnicityIndian > 1 " +
        "AND scr.EthnicityAsian <= 1 " +
        "AND scr.EthnicityPacificIslander <= 1 " +
        "AND scr.EthnicityBlack <= 1 " +
        "AND scr.EthnicityWhite <= 1 " +
        "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
        "AND s.Grade >= " + from + " " +
        "AND s.Grade <= " + to + " " +
        "AND s.IncludeInAttendance = 1 " +
        "AND da.ActionCode = " + ddl_action.SelectedValue.ToString() + " " + 
        gradeRange + idea_ +
        "GROUP BY s.StuRefNum " + 
        "ORDER BY FullName;"
        );

      row["Males"] = dt.Rows.Count;
      row["TooltipMale"] = CreateTooltip(dt, ref maleTooltip, ref maleCount, ref maleCapped);
      ds.Tables.Add(dt);

      dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
      "SELECT s.StuRefNum, CONCAT(s.LastName, ', ', s.FirstName) AS FullName, 'American Indian/Alaska Native' AS Ethnicity, 'Female' AS Gender " +
        "FROM " + stuTablename + " s " +
        "JOIN " + discTablename + " d ON d.StuRefNum = s.StuRefNum " +
        "JOIN " + actionTable + " da ON (da." + actionCodeColumn + " = d.ConsequenceCode1 OR da." + actionCodeColumn + " = d.ConsequenceCode2) " +
        "JOIN " + stuContTablename + " scr ON s.StuRefNum = scr.StuRefNum " +
        "JOIN " + attTablename + " att ON att.StuRefNum = s.StuRefNum " +
          "AND att.DayNumber = " + day.ToString() + " " +
          "AND att.AmCode != 5 " +
          "AND att.PmCode != 5 " +
        legacyIdea +
        "WHERE s.Gender = 'F' AND scr.EthnicityHispanic <= 1 " +
        "AND scr.EthnicityIndian > 1 " +
        "AND scr.EthnicityAsian <= 1 " +
        "AND scr.EthnicityPacificIslander <= 1 " +
        "AND scr.EthnicityBlack <= 1 " +
        "AND scr.EthnicityWhite <= 1 " +
        "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
        "AND s.Grade >= '" + from + "' " +
        "AND s.Grade <= '" + to + "' " +
        "AND s.IncludeInAttendance = 1 " +
        "AND da.ActionCode = " + ddl_action.SelectedValue.ToString() + " " + 
        gradeRange + idea_ +
        "GROUP BY s.StuRefNum " + 
        "ORDER BY FullName;"
        );

      row["Females"] = dt.Rows.Count;
      row["TooltipFemale"] = CreateTooltip(dt, ref femaleTooltip, ref femaleCount, ref femaleCapped);
      ds.Tables.Add(dt);

      maleCount_ += Convert.ToInt32(row["Males"]);
      femaleCount_ += Convert.ToInt32(row["Females"]);

      totals.Rows.Add(row);

      row = totals.NewRow();
      row["Description"] = "Number of " + disability + "Asian Students";
      dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
      "SELECT s.StuRefNum, CONCAT(s.LastName, ', ', s.FirstName) AS FullName, 'Asian' AS Ethnicity, 'Male' AS Gender " +
        "FROM " + stuTablename + " s " +
        "JOIN " + discTablename + " d ON d.StuRefNum = s.StuRefNum " +
        "JOIN " + actionTable + " da ON (da." + actionCodeColumn + " = d.ConsequenceCode1 OR da." + actionCodeColumn + " = d.ConsequenceCode2) " +
        "JOIN " + stuContTablename + " scr ON s.StuRefNum = scr.StuRefNum " +
        "JOIN " + attTablename + " att ON att.StuRefNum = s.StuRefNum " +
          "AND att.DayNumber = " + day.ToString() + " " +
          "AND att.AmCode != 5 " +
          "AND att.PmCode != 5 " +
        legacyIdea +
        "WHERE s.Gender = 'M' AND scr.EthnicityHispanic <= 1 " +
        "AND scr.EthnicityIndian <= 1 " +
        "AND scr.EthnicityAsian > 1 " +
        "AND scr.EthnicityPacificIslander <= 1 " +
        "AND scr.EthnicityBlack <= 1 " +
        "AND scr.EthnicityWhite <= 1 " +
        "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
        "AND s.Grade >= " + from + " " +
        "AND s.Grade <= " + to + " " +
        "AND s.IncludeInAttendance = 1 " +
        "AND da.ActionCode = " + ddl_action.SelectedValue.ToString() + " " + 
        gradeRange + idea_ +
        "GROUP BY s.StuRefNum " +
        "ORDER BY FullName;"
      );

      row["Males"] = dt.Rows.Count;
      row["TooltipMale"] = CreateTooltip(dt, ref maleTooltip, ref maleCount, ref maleCapped);
      ds.Tables.Add(dt);

      dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
      "SELECT s.StuRefNum, CONCAT(s.LastName, ', ', s.FirstName) AS FullName, 'Asian' AS Ethnicity, 'Female' AS Gender " +
        "FROM " + stuTablename + " s " +
        "JOIN " + discTablename + " d ON d.StuRefNum = s.StuRefNum " +
        "JOIN " + actionTable + " da ON (da." + actionCodeColumn + " = d.ConsequenceCode1 OR da." + actionCodeColumn + " = d.ConsequenceCode2) " +
        "JOIN " + stuContTablename + " scr ON s.StuRefNum = scr.StuRefNum " +
        "JOIN " + attTablename + " att ON att.StuRefNum = s.StuRefNum " +
          "AND att.DayNumber = " + day.ToString() + " " +
          "AND att.AmCode != 5 " +
          "AND att.PmCode != 5 " +
        legacyIdea +
        "WHERE s.Gender = 'F' AND scr.EthnicityHispanic <= 1 " +
        "AND scr.EthnicityIndian <= 1 " +
        "AND scr.EthnicityAsian > 1 " +
        "AND scr.EthnicityPacificIslander <= 1 " +
        "AND scr.EthnicityBlack <= 1 " +
        "AND scr.EthnicityWhite <= 1 " +
        "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
        "AND s.Grade >= " + from + " " +
        "AND s.Grade <= " + to + " " +
        "AND s.IncludeInAttendance = 1 " +
        "AND da.ActionCode = " + ddl_action.SelectedValue.ToString() + " " + 
        gradeRange + idea_ +
        "GROUP BY s.StuRefNum " +
        "ORDER BY FullName;"
        );

      row["Females"] = dt.Rows.Count;
      row["TooltipFemale"] = CreateTooltip(dt, ref femaleTooltip, ref femaleCount, ref femaleCapped);
      ds.Tables.Add(dt);

      maleCount_ += Convert.ToInt32(row["Males"]);
      femaleCount_ += Convert.ToInt32(row["Females"]);

      totals.Rows.Add(row);

      row = totals.NewRow();
      row["Description"] = "Number of " + disability + "Native Hawaiian or Other Pacific Islander Students";
      dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
      "SELECT s.StuRefNum, CONCAT(s.LastName, ', ', s.FirstName) AS FullName, 'Hawaiian/Pacific Islander' AS Ethnicity, 'Male' AS Gender " +
        "FROM " + stuTablename + " s " +
        "JOIN " + discTablename + " d ON d.StuRefNum = s.StuRefNum " +
        "JOIN " + actionTable + " da ON (da." + actionCodeColumn + " = d.ConsequenceCode1 OR da." + actionCodeColumn + " = d.ConsequenceCode2) " +
        "JOIN " + stuContTablename + " scr ON s.StuRefNum = scr.StuRefNum " +
        "JOIN " + attTablename + " att ON att.StuRefNum = s.StuRefNum " +
          "AND att.DayNumber = " + day.ToString() + " " +
          "AND att.AmCode != 5 " +
          "AND att.PmCode != 5 " +
        legacyIdea +
        "WHERE s.Gender = 'M' AND scr.EthnicityHispanic <= 1 " +
        "AND scr.EthnicityIndian <= 1 " +
        "AND scr.EthnicityAsian <= 1 " +
        "AND scr.EthnicityPacificIslander > 1 " +
        "AND scr.EthnicityBlack <= 1 " +
        "AND scr.EthnicityWhite <= 1 " +
        "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
        "AND s.Grade >= " + from + " " +
        "AND s.Grade <= " + to + " " +
        "AND s.IncludeInAttendance = 1 " +
        "AND da.ActionCode = " + ddl_action.SelectedValue.ToString() + " " + 
        gradeRange + idea_ +
        "GROUP BY s.StuRefNum " +
        "ORDER BY FullName;"
      );

      row["Males"] = dt.Rows.Count;
      row["TooltipMale"] = CreateTooltip(dt, ref maleTooltip, ref maleCount, ref maleCapped);
      ds.Tables.Add(dt);

      dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
      "SELECT s.StuRefNum, CONCAT(s.LastName, ', ', s.FirstName) AS FullName, 'Hawaiian/Pacific Islander' AS Ethnicity, 'Female' AS Gender " +
        "FROM " + stuTablename + " s " +
        "JOIN " + discTablename + " d ON d.StuRefNum = s.StuRefNum " +
        "JOIN " + actionTable + " da ON (da." + actionCodeColumn + " = d.ConsequenceCode1 OR da." + actionCodeColumn + " = d.ConsequenceCode2) " +
        "JOIN " + stuContTablename + " scr ON s.StuRefNum = scr.StuRefNum " +
        "JOIN " + attTablename + " att ON att.StuRefNum = s.StuRefNum " +
          "AND att.DayNumber = " + day.ToString() + " " +
          "AND att.AmCode != 5 " +
          "AND att.PmCode != 5 " +
        legacyIdea +
        "WHERE s.Gender = 'F' AND scr.EthnicityHispanic <= 1 " +
        "AND scr.EthnicityIndian <= 1 " +
        "AND scr.EthnicityAsian <= 1 " +
        "AND scr.EthnicityPacificIslander > 1 " +
        "AND scr.EthnicityBlack <= 1 " +
        "AND scr.EthnicityWhite <= 1 " +
        "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
        "AND s.Grade >= " + from + " " +
        "AND s.Grade <= " + to + " " +
        "AND s.IncludeInAttendance = 1 " +
        "AND da.ActionCode = " + ddl_action.SelectedValue.ToString() + " " + 
        gradeRange + idea_ +
        "GROUP BY s.StuRefNum " +
        "ORDER BY FullName;"
        );

      row["Females"] = dt.Rows.Count;
      row["TooltipFemale"] = CreateTooltip(dt, ref femaleTooltip, ref femaleCount, ref femaleCapped);
      ds.Tables.Add(dt);

      maleCount_ += Convert.ToInt32(row["Males"]);
      femaleCount_ += Convert.ToInt32(row["Females"]);

      totals.Rows.Add(row);

      row = totals.NewRow();
      row["Description"] = "Number of " + disability + "Black or African American Students";
      dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
      "SELECT s.StuRefNum, CONCAT(s.LastName, ', ', s.FirstName) AS FullName, 'Black or African American' AS Ethnicity, 'Male' AS Gender " +
        "FROM " + stuTablename + " s " +
        "JOIN " + discTablename + " d ON d.StuRefNum = s.StuRefNum " +
        "JOIN " + actionTable + " da ON (da." + actionCodeColumn + " = d.ConsequenceCode1 OR da." + actionCodeColumn + " = d.ConsequenceCode2) " +
        "JOIN " + stuContTablename + " scr ON s.StuRefNum = scr.StuRefNum " +
        "JOIN " + attTablename + " att ON att.StuRefNum = s.StuRefNum " +
          "AND att.DayNumber = " + day.ToString() + " " +
          "AND att.AmCode != 5 " +
          "AND att.PmCode != 5 " +
        legacyIdea +
        "WHERE s.Gender = 'M' AND scr.EthnicityHispanic <= 1 " +
        "AND scr.EthnicityIndian <= 1 " +
        "AND scr.EthnicityAsian <= 1 " +
        "AND scr.EthnicityPacificIslander <= 1 " +
        "AND scr.EthnicityBlack > 1 " +
        "AND scr.EthnicityWhite <= 1 " +
        "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
        "AND s.Grade >= " + from + " " +
        "AND s.Grade <= " + to + " " +
        "AND s.IncludeInAttendance = 1 " +
        "AND da.ActionCode = " + ddl_action.SelectedValue.ToString() + " " + 
        gradeRange + idea_ +
        "GROUP BY s.StuRefNum " +
        "ORDER BY FullName;"
        );

      row["Males"] = dt.Rows.Count;
      row["TooltipMale"] = CreateTooltip(dt, ref maleTooltip, ref maleCount, ref maleCapped);
      ds.Tables.Add(dt);

      dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
      "SELECT s.StuRefNum, CONCAT(s.LastName, ', ', s.FirstName) AS FullName, 'Black or African American' AS Ethnicity, 'Female' AS Gender " +
        "FROM " + stuTablename + " s " +
        "JOIN " + discTablename + " d ON d.StuRefNum = s.StuRefNum " +
        "JOIN " + actionTable + " da ON (da." + actionCodeColumn + " = d.ConsequenceCode1 OR da." + actionCodeColumn + " = d.ConsequenceCode2) " +
        "JOIN " + stuContTablename + " scr ON s.StuRefNum = scr.StuRefNum " +
        "JOIN " + attTablename + " att ON att.StuRefNum = s.StuRefNum " +
          "AND att.DayNumber = " + day.ToString() + " " +
          "AND att.AmCode != 5 " +
          "AND att.PmCode != 5 " +
        legacyIdea +
        "WHERE s.Gender = 'F' AND scr.EthnicityHispanic <= 1 " +
        "AND scr.EthnicityIndian <= 1 " +
        "AND scr.EthnicityAsian <= 1 " +
        "AND scr.EthnicityPacificIslander <= 1 " +
        "AND scr.EthnicityBlack > 1 " +
        "AND scr.EthnicityWhite <= 1 " +
        "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
        "AND s.Grade >= " + from + " " +
        "AND s.Grade <= " + to + " " +
        "AND s.IncludeInAttendance = 1 " +
        "AND da.ActionCode = " + ddl_action.SelectedValue.ToString() + " " + 
        gradeRange + idea_ +
        "GROUP BY s.StuRefNum " +
        "ORDER BY FullName;"
      );

      row["Females"] = dt.Rows.Count;
      row["TooltipFemale"] = CreateTooltip(dt, ref femaleTooltip, ref femaleCount, ref femaleCapped);
      ds.Tables.Add(dt);

      maleCount_ += Convert.ToInt32(row["Males"]);
      femaleCount_ += Convert.ToInt32(row["Females"]);

      totals.Rows.Add(row);

      row = totals.NewRow();
      row["Description"] = "Number of " + disability + "White Students";
      dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
      "SELECT s.StuRefNum, CONCAT(s.LastName, ', ', s.FirstName) AS FullName, 'White' AS Ethnicity, 'Male' AS Gender " +
        "FROM " + stuTablename + " s " +
        "JOIN " + discTablename + " d ON d.StuRefNum = s.StuRefNum " +
        "JOIN " + actionTable + " da ON (da." + actionCodeColumn + " = d.ConsequenceCode1 OR da." + actionCodeColumn + " = d.ConsequenceCode2) " +
        "JOIN " + stuContTablename + " scr ON s.StuRefNum = scr.StuRefNum " +
        "JOIN " + attTablename + " att ON att.StuRefNum = s.StuRefNum " +
          "AND att.DayNumber = " + day.ToString() + " " +
          "AND att.AmCode != 5 " +
          "AND att.PmCode != 5 " +
        legacyIdea +
        "WHERE s.Gender = 'M' AND scr.EthnicityHispanic <= 1 " +
        "AND scr.EthnicityIndian <= 1 " +
        "AND scr.EthnicityAsian <= 1 " +
        "AND scr.EthnicityPacificIslander <= 1 " +
        "AND scr.EthnicityBlack <= 1 " +
        "AND scr.EthnicityWhite > 1 " +
        "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
        "AND s.Grade >= " + from + " " +
        "AND s.Grade <= " + to + " " +
        "AND s.IncludeInAttendance = 1 " +
        "AND da.ActionCode = " + ddl_action.SelectedValue.ToString() + " " + 
        gradeRange + idea_ +
        "GROUP BY s.StuRefNum " +
        "ORDER BY FullName;"
        );

      row["Males"] = dt.Rows.Count;
      row["TooltipMale"] = CreateTooltip(dt, ref maleTooltip, ref maleCount, ref maleCapped);
      ds.Tables.Add(dt);

      dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
      "SELECT s.StuRefNum, CONCAT(s.LastName, ', ', s.FirstName) AS FullName, 'White' AS Ethnicity, 'Female' AS Gender " +
        "FROM " + stuTablename + " s " +
        "JOIN " + discTablename + " d ON d.StuRefNum = s.StuRefNum " +
        "JOIN " + actionTable + " da ON (da." + actionCodeColumn + " = d.ConsequenceCode1 OR da." + actionCodeColumn + " = d.ConsequenceCode2) " +
        "JOIN " + stuContTablename + " scr ON s.StuRefNum = scr.StuRefNum " +
        "JOIN " + attTablename + " att ON att.StuRefNum = s.StuRefNum " +
          "AND att.DayNumber = " + day.ToString() + " " +
          "AND att.AmCode != 5 " +
          "AND att.PmCode != 5 " +
        legacyIdea +
        "WHERE s.Gender = 'F' AND scr.EthnicityHispanic <= 1 " +
        "AND scr.EthnicityIndian <= 1 " +
        "AND scr.EthnicityAsian <= 1 " +
        "AND scr.EthnicityPacificIslander <= 1 " +
        "AND scr.EthnicityBlack <= 1 " +
        "AND scr.EthnicityWhite > 1 " +
        "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
        "AND s.Grade >= " + from + " " +
        "AND s.Grade <= " + to + " " +
        "AND s.IncludeInAttendance = 1 " +
        "AND da.ActionCode = " + ddl_action.SelectedValue.ToString() + " " + 
        gradeRange + idea_ +
        "GROUP BY s.StuRefNum " +
        "ORDER BY FullName;"
      );

      row["Females"] = dt.Rows.Count;
      row["TooltipFemale"] = CreateTooltip(dt, ref femaleTooltip, ref femaleCount, ref femaleCapped);
      ds.Tables.Add(dt);

      maleCount_ += Convert.ToInt32(row["Males"]);
      femaleCount_ += Convert.ToInt32(row["Females"]);

      totals.Rows.Add(row);

      row = totals.NewRow();
      row["Description"] = "Number of " + disability + "Two or More Races Students";
      // A non-Hispanic student with at least two of the five race flags set counts here; the ten
      // OR clauses are every pair of those flags.
      dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
      "SELECT s.StuRefNum, CONCAT(s.LastName, ', ', s.FirstName) AS FullName, 'Two or More Races' AS Ethnicity, 'Male' AS Gender " +
        "FROM " + stuTablename + " s " +
        "JOIN " + discTablename + " d ON d.StuRefNum = s.StuRefNum " +
        "JOIN " + actionTable + " da ON (da." + actionCodeColumn + " = d.ConsequenceCode1 OR da." + actionCodeColumn + " = d.ConsequenceCode2) " +
        "JOIN " + stuContTablename + " scr ON s.StuRefNum = scr.StuRefNum " +
        "JOIN " + attTablename + " att ON att.StuRefNum = s.StuRefNum " +
          "AND att.DayNumber = " + day.ToString() + " " +
          "AND att.AmCode != 5 " +
          "AND att.PmCode != 5 " +
        legacyIdea +
        "WHERE s.Gender = 'M' AND scr.EthnicityHispanic <= 1 " +
        "AND (" +
          "(scr.EthnicityIndian > 1 AND scr.EthnicityAsian > 1 ) OR" +
          "(scr.EthnicityIndian > 1 AND scr.EthnicityPacificIslander > 1) OR" +
          "(scr.EthnicityIndian > 1 AND scr.EthnicityBlack > 1) OR" +
          "(scr.EthnicityIndian > 1 AND scr.EthnicityWhite > 1) OR" +
          "(scr.EthnicityAsian > 1 AND scr.EthnicityPacificIslander > 1) OR" +
          "(scr.EthnicityAsian > 1 AND scr.EthnicityBlack > 1) OR" +
          "(scr.EthnicityAsian > 1 AND scr.EthnicityWhite > 1) OR" +
          "(scr.EthnicityPacificIslander > 1 AND scr.EthnicityBlack > 1) OR" +
          "(scr.EthnicityPacificIslander > 1 AND scr.EthnicityWhite > 1) OR" +
          "(scr.EthnicityBlack > 1 AND scr.EthnicityWhite > 1)" +
        ") " +
        "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
        "AND s.Grade >= " + from + " " +
        "AND s.Grade <= " + to + " " +
        "AND s.IncludeInAttendance = 1 " +
        "AND da.ActionCode = " + ddl_action.SelectedValue.ToString() + " " + 
        gradeRange + idea_ +
        "GROUP BY s.StuRefNum " +
        "ORDER BY FullName;"
        );

      row["Males"] = dt.Rows.Count;
      row["TooltipMale"] = CreateTooltip(dt, ref maleTooltip, ref maleCount, ref maleCapped);
      ds.Tables.Add(dt);

      dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
      "SELECT s.StuRefNum, CONCAT(s.LastName, ', ', s.FirstName) AS FullName, 'Two or More Races' AS Ethnicity, 'Female' AS Gender " +
        "FROM " + stuTablename + " s " +
        "JOIN " + discTablename + " d ON d.StuRefNum = s.StuRefNum " +
        "JOIN " + actionTable + " da ON (da." + actionCodeColumn + " = d.ConsequenceCode1 OR da." + actionCodeColumn + " = d.ConsequenceCode2) " +
        "JOIN " + stuContTablename + " scr ON s.StuRefNum = scr.StuRefNum " +
        "JOIN " + attTablename + " att ON att.StuRefNum = s.StuRefNum " +
          "AND att.DayNumber = " + day.ToString() + " " +
          "AND att.AmCode != 5 " +
          "AND att.PmCode != 5 " +
        legacyIdea +
        "WHERE s.Gender = 'F' AND scr.EthnicityHispanic <= 1 " +
        "AND (" +
          "(scr.EthnicityIndian > 1 AND scr.EthnicityAsian > 1 ) OR" +
          "(scr.EthnicityIndian > 1 AND scr.EthnicityPacificIslander > 1) OR" +
          "(scr.EthnicityIndian > 1 AND scr.EthnicityBlack > 1) OR" +
          "(scr.EthnicityIndian > 1 AND scr.EthnicityWhite > 1) OR" +
          "(scr.EthnicityAsian > 1 AND scr.EthnicityPacificIslander > 1) OR" +
          "(scr.EthnicityAsian > 1 AND scr.EthnicityBlack > 1) OR" +
          "(scr.EthnicityAsian > 1 AND scr.EthnicityWhite > 1) OR" +
          "(scr.EthnicityPacificIslander > 1 AND scr.EthnicityBlack > 1) OR" +
          "(scr.EthnicityPacificIslander > 1 AND scr.EthnicityWhite > 1) OR" +
          "(scr.EthnicityBlack > 1 AND scr.EthnicityWhite > 1)" +
        ") " +
        "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
        "AND s.Grade >= " + from + " " +
        "AND s.Grade <= " + to + " " +
        "AND s.IncludeInAttendance = 1 " +
        "AND da.ActionCode = " + ddl_action.SelectedValue.ToString() + " " + 
        gradeRange + idea_ +
        "GROUP BY s.StuRefNum " +
        "ORDER BY FullName;"
      );

      row["Females"] = dt.Rows.Count;
      row["TooltipFemale"] = CreateTooltip(dt, ref femaleTooltip, ref femaleCount, ref femaleCapped);
      ds.Tables.Add(dt);

      maleCount_ += Convert.ToInt32(row["Males"]);
      femaleCount_ += Convert.ToInt32(row["Females"]);

      totals.Rows.Add(row);

      // The Totals row sums only the seven race/ethnicity rows; its tooltips are the running lists
      // capped at 40 names.
      row = totals.NewRow();
      row["Description"] = "Totals";
      row["Males"] = maleCount_;
      row["TooltipMale"] = maleTooltip;
      row["Females"] = femaleCount_;
      row["TooltipFemale"] = femaleTooltip;
      totals.Rows.Add(row);
    }

    // The English learner row is added in both modes and is not part of the Totals row above.
    row = totals.NewRow();
    row["Description"] = "Number of English Learner Students";
    if (cb_idea.Checked) {
      // With IDEA on, the disability filter in idea_ also applies to this row, hence the changed
      // description.
      row["Description"] = row["Description"] + " with Disabilities";
    }
    // Unlike the race queries this one does not join the contact table; the English learner test
    // comes from leppart, with program history joined first for MN.
    dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
    "SELECT s.StuRefNum, CONCAT(s.LastName, ', ', s.FirstName) AS FullName, 'English Learner' AS Ethnicity, 'Male' AS Gender " +
      "FROM " + stuTablename + " s " +
      "JOIN " + discTablename + " d ON d.StuRefNum = s.StuRefNum " +
      "JOIN " + actionTable + " da ON (da." + actionCodeColumn + " = d.ConsequenceCode1 OR da." + actionCodeColumn + " = d.ConsequenceCode2) " +
      "JOIN " + attTablename + " att ON att.StuRefNum = s.StuRefNum " +
          "AND att.DayNumber = " + day.ToString() + " " +
          "AND att.AmCode != 5 " +
          "AND att.PmCode != 5 " +
      joinLepProgramHist + legacyIdea +
      "WHERE " + leppart + " " +
      "AND s.Gender = 'M' " +
      "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
      "AND s.Grade >= " + from + " " +
      "AND s.Grade <= " + to + " " +
      "AND s.IncludeInAttendance = 1 " +
      "AND da.ActionCode = " + ddl_action.SelectedValue.ToString() + " " + 
      gradeRange + idea_ +
      "GROUP BY s.StuRefNum " +
      "ORDER BY FullName;"
    );

    row["Males"] = dt.Rows.Count;
    // The one-argument overload builds the cell tooltip without touching the Totals tooltips.
    row["TooltipMale"] = CreateTooltip(dt);
    ds.Tables.Add(dt);

    dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
    "SELECT s.StuRefNum, CONCAT(s.LastName, ', ', s.FirstName) AS FullName , 'English Learner' AS Ethnicity, 'Female' AS Gender " +
      "FROM " + stuTablename + " s " +
      "JOIN " + discTablename + " d ON d.StuRefNum = s.StuRefNum " +
      "JOIN " + actionTable + " da ON (da." + actionCodeColumn + " = d.ConsequenceCode1 OR da." + actionCodeColumn + " = d.ConsequenceCode2) " +
      "JOIN " + attTablename + " att ON att.StuRefNum = s.StuRefNum " +
        "AND att.DayNumber = " + day.ToString() + " " +
        "AND att.AmCode != 5 " +
        "AND att.PmCode != 5 " +
      joinLepProgramHist + legacyIdea +
      "WHERE " + leppart + " " +
      "AND s.Gender = 'F' " +
      "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
      "AND s.Grade >= " + from + " " +
      "AND s.Grade <= " + to + " " +
      "AND s.IncludeInAttendance = 1 " +
      "AND da.ActionCode = " + ddl_action.SelectedValue.ToString() + " " + 
      gradeRange + idea_ +
      "GROUP BY s.StuRefNum " +
      "ORDER BY FullName;"
    );

    row["Females"] = dt.Rows.Count;
    row["TooltipFemale"] = CreateTooltip(dt);
    ds.Tables.Add(dt);
    totals.Rows.Add(row);

    // The Section 504 row is built only with IDEA on, and runs the same join chain with
    // where504Plan added.
    if (cb_idea.Checked) {
      //idea (Section504)
      row = totals.NewRow();
      row["Description"] = "Number of Students with Disabilities (Section 504 Only)";
      // Besides where504Plan, idea_ and legacyIdea still apply here, so both the disability rule
      // and the 504 rule must hold.
      dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
      "SELECT s.StuRefNum, CONCAT(s.LastName, ', ', s.FirstName) AS FullName, 'Disabilities' AS Ethnicity, 'Male' AS Gender " +
        "FROM " + stuTablename + " s " +
        "JOIN " + discTablename + " d ON d.StuRefNum = s.StuRefNum " +
        "JOIN " + actionTable + " da ON (da." + actionCodeColumn + " = d.ConsequenceCode1 OR da." + actionCodeColumn + " = d.ConsequenceCode2) " +
        "JOIN " + attTablename + " att ON att.StuRefNum = s.StuRefNum " +
          "AND att.DayNumber = " + day.ToString() + " " +
          "AND att.AmCode != 5 " +
          "AND att.PmCode != 5 " +
        legacyIdea + joinOtherProgramHist +
        "WHERE s.Gender = 'M' " +
        "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
        "AND s.Grade >= " + from + " " +
        "AND s.Grade <= " + to + " " +
        "AND s.IncludeInAttendance = 1 " +
        "AND da.ActionCode = " + ddl_action.SelectedValue.ToString() + " " +
        where504Plan + gradeRange + idea_ +
        "GROUP BY s.StuRefNum " +
        "ORDER BY FullName;"
      );

      row["Males"] = dt.Rows.Count;
      row["TooltipMale"] = CreateTooltip(dt);
      ds.Tables.Add(dt);

      dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
      "SELECT s.StuRefNum, CONCAT(s.LastName, ', ', s.FirstName) AS FullName, 'Disabilities' AS Ethnicity, 'Female' AS Gender " +
        "FROM " + stuTablename + " s " +
        "JOIN " + discTablename + " d ON d.StuRefNum = s.StuRefNum " +
        "JOIN " + actionTable + " da ON (da." + actionCodeColumn + " = d.ConsequenceCode1 OR da." + actionCodeColumn + " = d.ConsequenceCode2) " +
        "JOIN " + attTablename + " att ON att.StuRefNum = s.StuRefNum " +
          "AND att.DayNumber = " + day.ToString() + " " +
          "AND att.AmCode != 5 " +
          "AND att.PmCode != 5 " +
        legacyIdea + joinOtherProgramHist +
        "WHERE s.Gender = 'F' " +
        "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
        "AND s.Grade >= " + from + " " +
        "AND s.Grade <= " + to + " " +
        "AND s.IncludeInAttendance = 1 " +
        "AND da.ActionCode = " + ddl_action.SelectedValue.ToString() + " " +
        where504Plan + gradeRange + idea_ +
        "GROUP BY s.StuRefNum " +
        "ORDER BY FullName;"
      );

      row["Females"] = dt.Rows.Count;
      row["TooltipFemale"] = CreateTooltip(dt);
      ds.Tables.Add(dt);

      totals.Rows.Add(row);
    }

    // Added last so that Tables[Count - 1] is always the summary, and the loop in ShowStudentNames
    // stops before it.
    ds.Tables.Add(totals);

    lbl_day.Visible = true;
    lbl_day_value.Visible = true;
    // Shows the chosen day and grade range next to the results, using the display text, not the
    // packed values.
    lbl_day_value.Text = lbox_days_from.SelectedItem.Text;
    lbl_grade_range.Visible = true;
    lbl_grade_range_value.Visible = true;
    lbl_grade_range_value.Text = ddl_grade_from.SelectedItem.Text + " to " + ddl_grade_to.SelectedItem.Text;
    return ds;
  }

  /// <summary>
  /// Looks up courses in up to three steps: by name or course id containing the expression, then by
  /// SCED code, then one last query with a different filter; each step runs only if the one before
  /// returned no rows.
  /// </summary>
  protected DataTable LoadCourses(string limit, string expression) {
    string courseTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
    // The expression is escaped for a MySQL string literal and a null expression becomes an empty
    // string, so the LIKE matches every course; limit is appended unescaped after ORDER BY, so it
    // must be empty or a valid clause.
    string safeExpression = MySqlHelper.EscapeString(expression ?? "");
    string where;
    short yr = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
    string query = "SELECT CAST(CourseNum AS CHAR) AS CourseNum ";
    // From school year 2021 on, courses are shown and sorted by UserCourseID, cast to a signed
    // number so that "10" sorts after "9"; earlier years use CourseNum.
    if (yr >= 2021) {
      where = "WHERE (CourseName LIKE '%" + safeExpression + "%' OR UserCourseID LIKE '%" + safeExpression + "%') ";
      query += ", UserCourseID AS CourseNumDisplay " +
        ", CAST(UserCourseID AS SIGNED) AS CourseNumSort " +
        ", (CASE WHEN CourseName IS NULL THEN '*Available Course*' WHEN CourseName = '' THEN '*Available Course*' ELSE CourseName END) AS CourseName " +
        "FROM " + courseTablename + " " +
        where + "AND CourseName <> '' " +
        "ORDER BY CourseNumSort " + limit +
        ";";
    } else {
      where = "WHERE (CourseName LIKE '%" + safeExpression + "%' OR CourseNum LIKE '%" + safeExpression + "%') ";
      query += ", CAST(CourseNum AS CHAR) AS CourseNumDisplay " +
        ", CourseNum AS CourseNumSort " +
        ", (CASE WHEN CourseName IS NULL THEN '*Available Course*' WHEN CourseName = '' THEN '*Available Course*' ELSE CourseName END) AS CourseName " +
        "FROM " + courseTablename + " " +
        where + "AND CourseName <> '' " +
        "ORDER BY CourseNumSort " + limit +
        ";";
    }

    DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
      query
    );
    // The second step searches only the SCED code column and returns CourseName without the
    // placeholder text.
    if (dt.Rows.Count == 0) {
      where = "WHERE (SCEDCode LIKE '%" + safeExpression + "%') ";

      query = "SELECT CAST(CourseNum AS CHAR) AS CourseNum ";
      if (yr >= 2021) {
        query += ", UserCourseID AS CourseNumDisplay " +
          ", CAST(UserCourseID AS SIGNED) AS CourseNumSort ";
      } else {
        query += ", CAST(CourseNum AS CHAR) AS CourseNumDisplay " +
          ", CourseNum AS CourseNumSort ";
      }
      query += ", CourseName " +
        "FROM " + courseTablename + " " +
        where + "AND CourseName <> '' " +
        "ORDER BY CourseNumSort " + limit +
        ";";
      dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);
    }

    // Runs only when both searches found nothing, with the same year-dependent display and sort
    // columns.
    if (dt.Rows.Count == 0) {
      where = "WHERE (CourseName = '' OR CourseName IS NULL) ";
      query = "SELECT CAST(CourseNum AS CHAR) AS CourseNum ";
      if (yr >= 2021) {
        query += ", CAST(UserCourseID AS CHAR) AS CourseNumDisplay " +
          ", CAST(UserCourseID AS SIGNED) AS CourseNumSort ";
      } else {
        query += ", CAST(CourseNum AS CHAR) AS CourseNumDisplay " +
          ", CourseNum AS CourseNumSort ";
      }
      query += ", CourseName " +
        "FROM " + courseTablename + " " +
        where + "AND CourseName <> '' " +
        "ORDER BY CourseNumSort " + limit + " " +
        ";";

      dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);
    }
    // The result may still have no rows; callers get an empty table rather than null.
    return dt;
  }

  /// <summary>
  /// Joins FullName values with a comma and line break, up to 40 names; if more rows exist it adds
  /// "..." instead of the 41st name.
  /// </summary>
  private string CreateTooltip(DataTable dt)
  {
    string tooltip = "";
    for (int i = 0; i < dt.Rows.Count; i++)
    {
      // With 45 rows, names 0 to 39 are written, then at i = 40 the marker is added and the loop
      // stops.
      if (i >= 40)
      {
        tooltip += ", \r\n...";
        break;
      }

      if (i > 0)
      {
        tooltip += ", \r\n";
      }

      tooltip += dt.Rows[i]["FullName"].ToString();
    }

    return tooltip;
  }
  /// <summary>
  /// Builds the same 40-name tooltip for one table while also appending names to a running total
  /// tooltip shared across calls, through totalTooltip, totalCount and capped.
  /// </summary>
  private string CreateTooltip(DataTable dt, ref string totalTooltip, ref int totalCount, ref bool capped) {
    string tooltip = "";
    // Once the total is capped, only the table's own tooltip is built.
    if (capped) {
      tooltip = CreateTooltip(dt);
    } else {
      // Because this loop stops after 40 rows, the total can only receive names from the first 40
      // rows of each table.
      for (int i = 0; i < dt.Rows.Count; i++) {
        if (i >= 40) {
          tooltip += ", \r\n...";
          break;
        }

        if (i > 0) {
          tooltip += ", \r\n";
        }

        tooltip += dt.Rows[i]["FullName"].ToString();

        // Example: after 30 male names from earlier groups, a table of 15 adds 10 more to the
        // total, then the 11th name adds "..." and sets capped; the rest add nothing.
        if (totalCount < 40) {
          if (totalTooltip != "") {
            totalTooltip += ", \r\n";
          }
          totalTooltip += dt.Rows[i]["FullName"].ToString();
          totalCount++;
        } else if (!capped) {
          totalTooltip += ", \r\n...";
          capped = true;
        }
      }
    }
    return tooltip;
  }

  /// <summary>
  /// Binds each non-empty student table to the name repeater and placeholder that match the
  /// Ethnicity and Gender literals in its first row.
  /// </summary>
  private void ShowStudentNames(DataSet ds) {
    // Stops before the last table, which is the summary and has no Ethnicity column.
    for (int i = 0; i < ds.Tables.Count - 1; i++) {
      // Empty tables are skipped because group and gender come from the first row, so their
      // placeholders stay hidden from ClearStudentNames.
      if (ds.Tables[i].Rows.Count > 0) {
        // The case labels must match the Ethnicity literals in the CRDCQuery SELECT lists exactly,
        // or that group's names are never shown.
        switch (ds.Tables[i].Rows[0]["Ethnicity"].ToString()) {
          case "Hispanic":
            if (ds.Tables[i].Rows[0]["Gender"].ToString() == "Male") {
              ph_hispanicMales.Visible = true;
              rpt_hispanicMales.DataSource = ds.Tables[i];
              rpt_hispanicMales.DataBind();
            } else if (ds.Tables[i].Rows[0]["Gender"].ToString() == "Female") {
              ph_hispanicFemales.Visible = true;
              rpt_hispanicFemales.DataSource = ds.Tables[i];
              rpt_hispanicFemales.DataBind();
            }
            break;
          case "American Indian/Alaska Native":
            if (ds.Tables[i].Rows[0]["Gender"].ToString() == "Male") {
              ph_americanIndianAlaskaNativeMales.Visible = true;
              rpt_americanIndianAlaskaNativeMales.DataSource = ds.Tables[i];
              rpt_americanIndianAlaskaNativeMales.DataBind();
            } else if (ds.Tables[i].Rows[0]["Gender"].ToString() == "Female") {
              ph_americanIndianAlaskaNativeFemales.Visible = true;
              rpt_americanIndianAlaskaNativeFemales.DataSource = ds.Tables[i];
              rpt_americanIndianAlaskaNativeFemales.DataBind();
            }
            break;
          case "Asian":
            if (ds.Tables[i].Rows[0]["Gender"].ToString() == "Male") {
              ph_asianMales.Visible = true;
              rpt_asianMales.DataSource = ds.Tables[i];
              rpt_asianMales.DataBind();
            } else if (ds.Tables[i].Rows[0]["Gender"].ToString() == "Female") {
              ph_asianFemales.Visible = true;
              rpt_asianFemales.DataSource = ds.Tables[i];
              rpt_asianFemales.DataBind();
            }
            break;
          case "Hawaiian/Pacific Islander":
            if (ds.Tables[i].Rows[0]["Gender"].ToString() == "Male") {
              ph_nativeHawaiianOtherPacificIslanderMales.Visible = true;
              rpt_nativeHawaiianOtherPacificIslanderMales.DataSource = ds.Tables[i];
              rpt_nativeHawaiianOtherPacificIslanderMales.DataBind();
            } else if (ds.Tables[i].Rows[0]["Gender"].ToString() == "Female") {
              ph_nativeHawaiianOtherPacificIslanderFemales.Visible = true;
              rpt_nativeHawaiianOtherPacificIslanderFemales.DataSource = ds.Tables[i];
              rpt_nativeHawaiianOtherPacificIslanderFemales.DataBind();
            }
            break;
          case "Black or African American":
            if (ds.Tables[i].Rows[0]["Gender"].ToString() == "Male") {
              ph_blackAfricanAmericanMales.Visible = true;
              rpt_blackAfricanAmericanMales.DataSource = ds.Tables[i];
              rpt_blackAfricanAmericanMales.DataBind();
            } else if (ds.Tables[i].Rows[0]["Gender"].ToString() == "Female") {
              ph_blackAfricanAmericanFemales.Visible = true;
              rpt_blackAfricanAmericanFemales.DataSource = ds.Tables[i];
              rpt_blackAfricanAmericanFemales.DataBind();
            }
            break;
          case "White":
            if (ds.Tables[i].Rows[0]["Gender"].ToString() == "Male") {
              ph_whiteMales.Visible = true;
              rpt_whiteMales.DataSource = ds.Tables[i];
              rpt_whiteMales.DataBind();
            } else if (ds.Tables[i].Rows[0]["Gender"].ToString() == "Female") {
              ph_whiteFemales.Visible = true;
              rpt_whiteFemales.DataSource = ds.Tables[i];
              rpt_whiteFemales.DataBind();
            }
            break;
          case "Two or More Races":
            if (ds.Tables[i].Rows[0]["Gender"].ToString() == "Male") {
              ph_twoOrMoreRacesMales.Visible = true;
              rpt_twoOrMoreRacesMales.DataSource = ds.Tables[i];
              rpt_twoOrMoreRacesMales.DataBind();
            } else if (ds.Tables[i].Rows[0]["Gender"].ToString() == "Female") {
              ph_twoOrMoreRacesFemales.Visible = true;
              rpt_twoOrMoreRacesFemales.DataSource = ds.Tables[i];
              rpt_twoOrMoreRacesFemales.DataBind();
            }
            break;
          case "English Learner":
            if (ds.Tables[i].Rows[0]["Gender"].ToString() == "Male") {
              ph_englishLearnerMales.Visible = true;
              rpt_englishLearnerMales.DataSource = ds.Tables[i];
              rpt_englishLearnerMales.DataBind();
            } else if (ds.Tables[i].Rows[0]["Gender"].ToString() == "Female") {
              ph_englishLearnerFemales.Visible = true;
              rpt_englishLearnerFemales.DataSource = ds.Tables[i];
              rpt_englishLearnerFemales.DataBind();
            }
            break;
          case "Disabilities":
            if (ds.Tables[i].Rows[0]["Gender"].ToString() == "Male") {
              ph_disabilitiesMales.Visible = true;
              rpt_disabilitiesMales.DataSource = ds.Tables[i];
              rpt_disabilitiesMales.DataBind();
            } else if (ds.Tables[i].Rows[0]["Gender"].ToString() == "Female") {
              ph_disabilitiesFemales.Visible = true;
              rpt_disabilitiesFemales.DataSource = ds.Tables[i];
              rpt_disabilitiesFemales.DataBind();
            }
            break;
        }
      }
    }
  }

  /// <summary>
  /// Hides every name placeholder and rebinds the race/ethnicity repeaters to an empty table
  /// holding only FullName, so names from an earlier preview are not rendered again.
  /// </summary>
  private void ClearStudentNames() {
    DataTable dt = new DataTable();
    dt.Columns.Add("FullName", typeof(string));

    // All 18 placeholders, English learner and disability included, are hidden in one chained
    // assignment.
    ph_hispanicMales.Visible =
    ph_hispanicFemales.Visible =
    ph_americanIndianAlaskaNativeMales.Visible =
    ph_americanIndianAlaskaNativeFemales.Visible =
    ph_asianMales.Visible =
    ph_asianFemales.Visible =
    ph_nativeHawaiianOtherPacificIslanderMales.Visible =
    ph_nativeHawaiianOtherPacificIslanderFemales.Visible =
    ph_blackAfricanAmericanMales.Visible =
    ph_blackAfricanAmericanFemales.Visible =
    ph_whiteMales.Visible =
    ph_whiteFemales.Visible =
    ph_twoOrMoreRacesMales.Visible =
    ph_twoOrMoreRacesFemales.Visible =
    ph_englishLearnerMales.Visible =
    ph_englishLearnerFemales.Visible =
    ph_disabilitiesMales.Visible =
    ph_disabilitiesFemales.Visible = false;

    // Only the 14 race/ethnicity repeaters are rebound to the empty table; the English learner and
    // disability repeaters are only hidden.
    rpt_hispanicMales.DataSource = rpt_hispanicFemales.DataSource =
    rpt_americanIndianAlaskaNativeMales.DataSource = rpt_americanIndianAlaskaNativeFemales.DataSource =
    rpt_asianMales.DataSource = rpt_asianFemales.DataSource =
    rpt_nativeHawaiianOtherPacificIslanderMales.DataSource = rpt_nativeHawaiianOtherPacificIslanderFemales.DataSource =
    rpt_blackAfricanAmericanMales.DataSource = rpt_blackAfricanAmericanFemales.DataSource =
    rpt_whiteMales.DataSource = rpt_whiteFemales.DataSource =
    rpt_twoOrMoreRacesMales.DataSource = rpt_twoOrMoreRacesFemales.DataSource = dt;
    
    rpt_hispanicMales.DataBind();
    rpt_hispanicFemales.DataBind();
    rpt_americanIndianAlaskaNativeMales.DataBind();
    rpt_americanIndianAlaskaNativeFemales.DataBind();
    rpt_asianMales.DataBind();
    rpt_asianFemales.DataBind();
    rpt_nativeHawaiianOtherPacificIslanderMales.DataBind();
    rpt_nativeHawaiianOtherPacificIslanderFemales.DataBind();
    rpt_blackAfricanAmericanMales.DataBind();
    rpt_blackAfricanAmericanFemales.DataBind();
    rpt_whiteMales.DataBind();
    rpt_whiteFemales.DataBind();
    rpt_twoOrMoreRacesMales.DataBind();
    rpt_twoOrMoreRacesFemales.DataBind();

  }
  #endregion
}
