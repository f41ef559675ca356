/*
 * Shows a page where a user picks students, a term and optional email settings, then either
 * exports their standards and benchmark results as a CSV file or passes the page to
 * print_Student_standards_benchmark_forms_output for the printed forms. Page_Load sets up the
 * term, selection-mode and email controls on the first request. The selection-mode radio list (S,
 * R, G or A) decides which panel LoadSelect shows. generate_default turns the chosen mode into one
 * SQL condition, runs four result queries with it and merges them into one sorted table. The email
 * checkbox switches the reply, copy and attachment controls on or off, and the message body is
 * loaded and saved per building and report.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using NorleTro;
using PrireTia;
using RalvoBex.MN.Sdk;
using Telerik.Web.UI;
using TelmeLio;
using System.Data;

public partial class print_Student_standards_benchmark_forms : System.Web.UI.Page
{
  /// <summary>
  /// Registers both buttons as full postback triggers. On the first request it fills the term
  /// types, restores saved choices and sets the default grade-range selection. On later postbacks
  /// it only checks which control posted. Every request ends by enabling the submit button.
  /// </summary>
  protected void Page_Load(object sender, EventArgs e)
  {
    // registered to avoid an error for trying to export from within and update partial
    ScriptManager scriptManager = ScriptManager.GetCurrent(this.Page);
    scriptManager.RegisterPostBackControl(btn_export);
    scriptManager.RegisterPostBackControl(btn_submit);

    if (!IsPostBack)
    {
      // Are you logged into a District?
      if (!Lic_Specs.LoggedIntoDistrict())
      {
        // You are not logged into a district
        pnl_notindistrict.Visible = true;
        pnl_indistrict.Visible = false;
      }
      else
      {
        // You are logged into a district
        pnl_notindistrict.Visible = false;
        pnl_indistrict.Visible = true;
        return;
      }

      // Get the Current User Setting
      ZENRETIXGlobal.CurrentUserSettings cus = ZENRETIXGlobal.CurrentUserSettings.GetCurrentUserPriv((int)ZENRETIXGlobal.EnuPrivArea.cp4060InnovationReport);

      // Term types are bound with TermTypeID as value and TermTypeDescription as text, and then
      // values 1 and 17 are dropped. FindByValue returns null when a value is missing, and
      // removing null leaves the list unchanged.
      ddl_term_types.DataSource = ElsaVo.Courses.LoadTermTypes();
      ddl_term_types.DataValueField = "TermTypeID";
      ddl_term_types.DataTextField = "TermTypeDescription";
      ddl_term_types.DataBind();

      ddl_term_types.Items.Remove(ddl_term_types.Items.FindByValue("1")); // year
      ddl_term_types.Items.Remove(ddl_term_types.Items.FindByValue("17")); //exam - summer ender

      // The rendered client IDs are passed, not the server IDs, because the keyup script runs in
      // the browser and refers to the elements as they appear in the rendered page.
      string clientid = txt_find.ClientID.ToString();
      string lb_list_id = lbox_student_names.ClientID.ToString();
      //Modifying the OnKeyUp to the OnKeyDown event does not work in FireFox.
      //It prevents the up-down arrow navigation in the list box from working.
      txt_find.Attributes.Add("onkeyup", "return ListBoxFind('" + clientid + "' , '" + lb_list_id + "');");


      // Each saved preference is looked up with the session year plus one as its first argument;
      // for example, year 2023 passes 2024. The last argument is the fallback when nothing is
      // saved. The term type falls back to the first remaining item, so ManageTerms, which must
      // run after this line, has a selection to switch on.
      ddl_term_types.SelectedValue = PrireTia.Common.LoadPreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentTermType", ddl_term_types.Items[0].Value);
      ManageTerms();

      // semesters
      rbl_Semesters.SelectedValue = PrireTia.Common.LoadPreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentSem", "2");

      // quarters
      rbl_Quarters.SelectedValue = PrireTia.Common.LoadPreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentQtr", "4");

      // trimesters
      rbl_Trimesters.SelectedValue = PrireTia.Common.LoadPreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentTri", "8");

      // weeks/hexamesters
      rbl_Weeks.SelectedValue = PrireTia.Common.LoadPreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentHex", "11");

      //Sequential Select
      rbl_select.SelectedValue = "G";

      //Saves you from typing it everytime.
      txt_reply_to.Text = PrireTia.Common.LoadPreference("StudentStandardsBenchmarkForm_ReplyTo", "");
      // The uploads and the message area start disabled and hidden to match the unchecked email
      // checkbox. cb_email_CheckedChanged is what turns them on.
      FileUpload1.Enabled = false;
      FileUpload2.Enabled = false;
      ph_email_message.Visible = false;


      // LoadSelect must run after the mode is set to G so that it binds the grade dropdowns.
      // ManageSubmitEmailControls then resets the email controls, and the search update panel is
      // refreshed so both render.
      LoadSelect();
      ManageSubmitEmailControls();
      update_panel_search.Update();
    }//if(!IsPostBack)
    else
    {
      // Are you logged into a District?
      if (Lic_Specs.LoggedIntoDistrict())
      {
        // On a postback while in a district, if the posting-control field is empty or names a
        // control under the main content placeholder prefix, the request is redirected to the same
        // URL. Response.Redirect with one argument ends the current response, so the page reloads
        // through a fresh request.
        if (string.IsNullOrEmpty(Request.Form[postEventSourceID]) || Request.Form[postEventSourceID].StartsWith("ctl00$ContentPlaceHolder_main$"))
          Response.Redirect(Request.RawUrl);
      }//logged into district
    }//else
    // Runs on every request, first or postback, and always leaves the submit button enabled.
    EnableOrDisableSubmitButton();
  }//page load

  /// <summary>
  /// Binds the student names returned for the building to the source list box, with FullName as
  /// text and StudentID as value, then refreshes its update panel. It is called only when mode R is
  /// chosen.
  /// </summary>
  protected void LoadStudents()
  {
    lbox_student_names.DataTextField = "FullName";
    lbox_student_names.DataValueField = "StudentID";

    DataTable student_names = Student.LoadStudentNamesBuilding(true, true, true);
    lbox_student_names.DataSource = student_names;

    lbox_student_names.DataBind();

    update_panel_students.Update();
  }//LoadStudents()

  /// <summary>
  /// Binds the same grade table for the building to both range dropdowns and selects the first item
  /// in one and the last in the other, so the default range covers every listed grade. With an
  /// empty table the upper index becomes -1, which means nothing is selected.
  /// </summary>
  protected void LoadGrades()
  {
    DataTable gradenums = Student.LoadGradesAllBuilding(false);

    ddl_grade_from.DataTextField = "Grade";
    ddl_grade_from.DataValueField = "GradeNumber";
    ddl_grade_from.DataSource = gradenums;
    ddl_grade_from.DataBind();
    ddl_grade_from.SelectedIndex = 0;

    ddl_grade_to.DataTextField = "Grade";
    ddl_grade_to.DataValueField = "GradeNumber";
    ddl_grade_to.DataSource = gradenums;
    ddl_grade_to.DataBind();
    ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 1;
  }

  protected void EnableOrDisableSubmitButton()
  {
    btn_submit.Enabled = true;
  }

  /// <summary>
  /// Puts the email controls into their unchecked state. The checkbox stays usable but is cleared,
  /// the copy fields are emptied and made read-only, and the uploads are disabled. The reply-to
  /// text is kept, so the saved address is still there when email is turned on again. Unlike
  /// cb_email_CheckedChanged, this method does not hide ph_email_message.
  /// </summary>
  protected void ManageSubmitEmailControls()
  {
    cb_email.Enabled = true;
    cb_email.Checked = false;
    txt_reply_to.Enabled = false;
    txt_reply_to.CssClass = "textbox_readonly";
    txt_cc.Enabled = false;
    txt_cc.Text = "";
    txt_cc.CssClass = "textbox_readonly";
    txt_bcc.Enabled = false;
    txt_bcc.Text = "";
    txt_bcc.CssClass = "textbox_readonly";
    cb_email_student.Enabled = false;
    cb_email_student.Checked = false;
    FileUpload1.Enabled = false;
    FileUpload2.Enabled = false;
  }//ManageSubmitEmailControls()

  /// <summary>
  /// Switching the selection mode reloads the matching panel and resets the email controls, then
  /// refreshes the search panel so the change renders.
  /// </summary>
  protected void rbl_select_OnSelectedIndexChanged(object sender, EventArgs e)
  {
    LoadSelect();
    ManageSubmitEmailControls();
    update_panel_search.Update();
  }//rbl_select_OnSectedIndexChanged

  /// <summary>
  /// Copies the clicked student into the chosen list as a new item. A student clicked twice is
  /// added twice. The IN list that generate_default builds from these values accepts the repeat.
  /// </summary>
  protected void lbox_student_names_SelectedIndexChanged(object sender, EventArgs e)
  {
    ListItem li = new ListItem();
    li.Value = lbox_student_names.SelectedItem.Value;
    li.Text = lbox_student_names.SelectedItem.Text;
    lbox_student_sub.Items.Add(li);

    lbox_student_sub.DataBind();

    update_panel_students.Update();
  }

  /// <summary>
  /// Removes the clicked student from the chosen list. A new ListItem works here because ListItem
  /// equality compares both Text and Value, so the collection finds the selected item by matching
  /// the two.
  /// </summary>
  protected void lbox_student_sub_SelectedIndexChanged(object sender, EventArgs e)
  {
    ListItem li = new ListItem();
    li.Value = lbox_student_sub.SelectedItem.Value;
    li.Text = lbox_student_sub.SelectedItem.Text;
    lbox_student_sub.Items.Remove(li);

    update_panel_students.Update();
  }//lbox_student_sub_SelectedIndexChanged

  /// <summary>
  /// Shows the panel for the selected mode and resets its inputs. S and A clear their from/to
  /// boxes, R empties the chosen list and reloads all students, and G rebinds the grades. Only R
  /// shows the copy panel. The copy fields are cleared first for every mode, so any other value
  /// changes nothing else.
  /// </summary>
  protected void LoadSelect()
  {
    string selectedValue = rbl_select.SelectedValue.ToString();
    txt_cc.Text = "";
    txt_bcc.Text = "";
    switch (selectedValue)
    {
      case "S":
        ph_sequential.Visible = true;
        txt_student_from.Text = "";
        txt_student_to.Text = "";
        ph_random.Visible = false;
        ph_grade.Visible = false;
        ph_advisor.Visible = false;
        ph_cc.Visible = false;
        break;
      case "R":
        ph_sequential.Visible = false;
        ph_random.Visible = true;
        lbox_student_sub.Items.Clear();
        LoadStudents();
        ph_grade.Visible = false;
        ph_advisor.Visible = false;
        ph_cc.Visible = true;
        break;
      case "G":
        ph_sequential.Visible = false;
        ph_random.Visible = false;
        ph_grade.Visible = true;
        ph_advisor.Visible = false;
        LoadGrades();
        ph_cc.Visible = false;
        break;
      case "A":
        ph_sequential.Visible = false;
        ph_random.Visible = false;
        ph_grade.Visible = false;
        ph_advisor.Visible = true;
        txt_advisor_from.Text = "";
        txt_advisor_to.Text = "";
        ph_cc.Visible = false;
        break;
    }//switch(selectedValue)
  }//LoadSelect()

  /// <summary>
  /// Builds the merged table, then stores the file name, a comma delimiter, a header row count of
  /// zero and the table in session entries before Common.ExportFile_To_Text is called. That call
  /// takes no arguments.
  /// </summary>
  protected void btn_export_Click(object sender, EventArgs e)
  {
    DataTable ExportDataTable = new DataTable();
    ExportDataTable = generate_default();

    Session["ExportFileName"] = "Standards_and_Benchmarks_Report_Card.csv";
    Session["ExportFileDelimiter"] = ",";
    Session["ExportFileHeaderRowCount"] = "0";
    Session["ExportFileDataTable"] = ExportDataTable;
    Common.ExportFile_To_Text();
  }//btn_export_Click()

  // Only whole numbers go into the query text; anything else becomes NULL
  private static string ToSqlNumber(string value)
  {
    // Returns the invariant-culture digits of any value that parses as a 64-bit integer, and
    // otherwise the word NULL. "42" gives 42, " 7 " gives 7 because surrounding whitespace is
    // allowed, and "-3" gives -3. "4a", an empty string or a value above long.MaxValue gives NULL.
    // A comparison such as BETWEEN NULL AND 5 matches no row, so a bad bound produces an empty
    // result.
    long number;
    return long.TryParse(value, out number) ? number.ToString(System.Globalization.CultureInfo.InvariantCulture) : "NULL";
  }//ToSqlNumber()

  /// <summary>
  /// Produces the export table. It reads the selection controls and turns the mode into a
  /// condition. It then runs four queries that share that condition and the building filter:
  /// benchmark results, calculated benchmark results, standard results and calculated standard
  /// results. Their rows are appended to one nineteen-column table, which is returned sorted.
  /// </summary>
  protected DataTable generate_default()
  {
    //TABLE NAMES
    string StudentTableName = SqlTableDefinitions.GetAYearTablename("Students");
    // Every table name except the student table comes from GetYearAndBuildingNumTablename; the
    // student table uses GetAYearTablename.
    string SB_StandardResultsTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardResults");
    string SB_BenchmarkResultsTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResults");
    string SB_StandardsTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Standards");
    string SB_BenchmarksTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Benchmarks");
    string CoursesTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");

    // Variables for quick retrieval
    short programYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
    string DB_BuildingNum = Lic_Specs.CurrentBuildingSpecs().lic_Number;
    // The inputs of every mode are read here, but only those of the chosen mode are used in the
    // switch below.
    string gradeFrom = ddl_grade_from.SelectedValue;
    string gradeTo = ddl_grade_to.SelectedValue;
    string StudentFrom = txt_student_from.Text;
    string StudentTo = txt_student_to.Text;
    string advisorFrom = txt_advisor_from.Text;
    string advisorTo = txt_advisor_to.Text;
    string item = "";
    string students = "";

    # region Build Query Conditions
    // Builds a comma-separated list of the chosen student IDs, each passed through ToSqlNumber,
    // and then cuts off the trailing comma. For example, items 12 and 40 give "12,40," and then
    // "12,40". The guard keeps Remove from running on an empty string, where Length - 1 would be
    // -1.
    if (lbox_student_sub.Items.Count > 0)
    {
      for (int i = 0; i < lbox_student_sub.Items.Count; i++)
      {
        item = lbox_student_sub.Items[i].Value;
        students = students + ToSqlNumber(item) + ",";
      }//for
      students = students.Remove(students.Length - 1, 1);
    }//if

    // Each condition starts with AND so it can follow the building filter. An unknown mode leaves
    // the condition empty, so only the building filter applies. S and A also require membership
    // and exclude grade 98, G requires membership only, and R adds neither.
    string rbl_selectItem = rbl_select.SelectedValue;
    string whereClause = "";
    switch (rbl_selectItem)
    {
      case "S":
        whereClause = "AND s.StudentID BETWEEN " + ToSqlNumber(StudentFrom) + " AND " + ToSqlNumber(StudentTo) + " AND s.IsMember = 1 AND s.Grade <> 98 ";
        break;

      case "R":
        whereClause = "AND s.StudentID IN (" + students + ") ";
        break;

      case "G":
        whereClause = "AND s.IsMember = 1 ";
        // A grade value containing K is read by its second character as a kindergarten group; for
        // example, "K3" gives 3. Rows matched this way are limited to Grade 0.
        if (gradeFrom.Contains("K") && gradeTo.Contains("K"))
        {
          string kgFrom = gradeFrom.Substring(1, 1);
          string kgTo = gradeTo.Substring(1, 1);

          // A range from a nonzero group to group 0 takes group 0 plus every group from the start
          // up to 6; for example, K2 to K0 gives groups 0 and 2 through 6. Any other pair is a
          // plain range; for example, K1 to K3 gives groups 1 through 3.
          if (kgFrom != "0" && kgTo == "0")
          {
            whereClause += "AND (s.KindergartenGroup = 0 OR s.KindergartenGroup BETWEEN "
                + ToSqlNumber(kgFrom) + " AND 6) AND s.Grade = 0 ";
          }//if
          else
          {
            whereClause += "AND s.KindergartenGroup BETWEEN " + ToSqlNumber(kgFrom) + " AND " + ToSqlNumber(kgTo) + " AND s.Grade = 0 ";
          }//else
        }//if
        else if (gradeFrom.Contains("K") && !gradeTo.Contains("K"))
        {
          string kindergartenGroup = gradeFrom.Substring(1, 1);
          if (kindergartenGroup != "0")
            whereClause += "AND (((s.KindergartenGroup BETWEEN " + ToSqlNumber(kindergartenGroup) + " AND 6 AND s.Grade = 0) OR (s.KindergartenGroup = 0 AND s.Grade = 0)) OR (s.Grade BETWEEN 1 AND " + ToSqlNumber(gradeTo) + ")) ";
          else
            whereClause += "AND ((s.KindergartenGroup = " + ToSqlNumber(kindergartenGroup) + " AND s.Grade = 0) OR (s.Grade BETWEEN 1 AND " + ToSqlNumber(gradeTo) + ")) ";
        }//else if
        else
        {
          // Both bounds are treated as numbers here. A numeric start with a K end, such as 3 to
          // K1, also lands in this branch. ToSqlNumber then turns K1 into NULL, so no row matches.
          whereClause += "AND s.Grade BETWEEN " + ToSqlNumber(gradeFrom) + " AND " + ToSqlNumber(gradeTo) + " ";
        }//else
        break;
      case "A":
        // Advisor bounds are compared with s.Homeroom and must be whole numbers; otherwise
        // ToSqlNumber gives NULL and nothing matches.
        whereClause = "AND s.Homeroom BETWEEN " + ToSqlNumber(advisorFrom) + " AND " + ToSqlNumber(advisorTo) + " AND s.IsMember = 1 AND s.Grade <> 98 ";
        break;
      default:
        break;
    }//switch(rbl_selectItem)
    #endregion

    // Get Table names
    string SB_BenchmarkResultsCalculatedTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResultsCalculated");
    string SB_StandardResultsCalculatedTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardResultsCalculated");
    string SB_SubjectAreasTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_SubjectAreas");
    string SB_BenchmarkGroupsTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkGroups");
    string SB_BenchmarkInstancesTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkInstances");
    string SB_StandardInstancesTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardInstances");

    // Create data table for the results
    DataTable dtResults = new DataTable();
    DataColumn dc;

    // Every column is a string except Date. The final sort therefore orders the ID columns as
    // text, so "10" comes before "9", while dates sort by time.
    dc = new DataColumn("StuRefNum", typeof(string));
    dtResults.Columns.Add(dc);

    dc = new DataColumn("StudentName", typeof(string));
    dtResults.Columns.Add(dc);

    dc = new DataColumn("SubjectAreaName", typeof(string));
    dtResults.Columns.Add(dc);

    dc = new DataColumn("StandardName", typeof(string));
    dtResults.Columns.Add(dc);

    dc = new DataColumn("BenchmarkName", typeof(string));
    dtResults.Columns.Add(dc);

    dc = new DataColumn("Instance", typeof(string));
    dtResults.Columns.Add(dc);

    dc = new DataColumn("Year", typeof(string));
    dtResults.Columns.Add(dc);

    dc = new DataColumn("Grade", typeof(string));
    dtResults.Columns.Add(dc);

    dc = new DataColumn("Term", typeof(string));
    dtResults.Columns.Add(dc);

    dc = new DataColumn("Date", typeof(DateTime));
    dtResults.Columns.Add(dc);

    dc = new DataColumn("ResultID", typeof(string));
    dtResults.Columns.Add(dc);

    dc = new DataColumn("ResultPct", typeof(string));
    dtResults.Columns.Add(dc);

    dc = new DataColumn("Comment", typeof(string));
    dtResults.Columns.Add(dc);

    dc = new DataColumn("Teacher", typeof(string));
    dtResults.Columns.Add(dc);

    dc = new DataColumn("SubjectAreaID", typeof(string));
    dtResults.Columns.Add(dc);

    dc = new DataColumn("StandardID", typeof(string));
    dtResults.Columns.Add(dc);

    dc = new DataColumn("BenchmarkGroupID", typeof(string));
    dtResults.Columns.Add(dc);

    dc = new DataColumn("BenchmarkID", typeof(string));
    dtResults.Columns.Add(dc);

    dc = new DataColumn("InstanceID", typeof(string));
    dtResults.Columns.Add(dc);

    string query;
    // Get the data and merge into one table
    query = "SELECT ssa.Name AS SubjectAreaName, ss.Name AS StandardName, sb.Name AS BenchmarkName, sbg.Name AS BenchmarkGroupName, c.CourseName AS InstanceName, s.FirstName, s.MiddleName, s.LastName, s.StuRefNum, s.Grade, sbr.*"
      + "FROM " + SB_BenchmarkResultsTableName + " sbr "
      + "JOIN " + StudentTableName + " s ON sbr.StuRefNum=s.StuRefNum "
      + "JOIN " + SB_BenchmarkGroupsTableName + " sbg ON sbr.BenchmarkGroupID=sbg.ID "
      + "JOIN " + SB_BenchmarkInstancesTableName + " sbi ON sbr.SubjectAreaID=sbi.SubjectAreaID AND sbr.StandardID=sbi.StandardID AND sbr.BenchmarkGroupID=sbi.BenchmarkGroupID AND sbr.BenchmarkID=sbi.BenchmarkID AND sbr.BenchmarkInstanceID=sbi.ID "
      + "JOIN " + SB_BenchmarksTableName + " sb ON sbr.SubjectAreaID=sb.SubjectAreaID AND sbr.StandardID=sb.StandardID AND sbr.BenchmarkGroupID=sb.BenchmarkGroupID AND sbr.BenchmarkID=sb.ID "
      + "JOIN " + SB_SubjectAreasTableName + " ssa ON sbr.SubjectAreaID=ssa.ID "
      + "JOIN " + SB_StandardsTableName + " ss ON sbr.SubjectAreaID=ss.SubjectAreaID AND sbr.StandardID=ss.ID "
      + "LEFT JOIN " + CoursesTableName + " c ";
    // figure out what the course # would be in the stu instances based on year
    if (programYear >= 2021)
    { query += "ON c.CourseNum = SUBSTRING(sbi.ID, 2, 4) "; }
    else
    { query += "ON c.CourseNum = SUBSTRING(sbi.ID, 2, 3) "; }

    // The building filter comes first so that the mode condition, which begins with AND, can
    // follow it directly.
    query += "WHERE s.DbBuildingNumber = " + DB_BuildingNum + " " + whereClause;

    DataTable dt = DataAccess.RunSqlQuerywithDataTable(query);

    // Each result row becomes one output row with the name in "Last, First Middle" form. The
    // labels put the ID before the name; for example, standard 3 named Reading gives "Standard 3
    // Reading". Grade comes from the result's GradeLevel, not the student's grade. ResultID is
    // filled and ResultPct is left empty.
    foreach (DataRow dr in dt.Rows)
    {
      DataRow drNew = dtResults.NewRow();
      drNew["StuRefNum"] = dr["StuRefNum"];
      drNew["StudentName"] = dr["LastName"].ToString() + ", " + dr["FirstName"].ToString() + " " + dr["MiddleName"].ToString();
      drNew["SubjectAreaID"] = dr["SubjectAreaID"];
      drNew["StandardID"] = dr["StandardID"];
      drNew["BenchmarkGroupID"] = dr["BenchmarkGroupID"];
      drNew["BenchmarkID"] = dr["BenchmarkID"];
      drNew["InstanceID"] = dr["BenchmarkInstanceID"];
      drNew["Grade"] = dr["GradeLevel"];
      drNew["Year"] = dr["Year"];
      drNew["Term"] = dr["Term"];
      drNew["Teacher"] = dr["Teacher"];
      drNew["Date"] = dr["Date"];
      drNew["ResultID"] = dr["ResultID"];
      drNew["Comment"] = dr["Comment"];
      drNew["SubjectAreaName"] = dr["SubjectAreaID"].ToString() + " " + dr["SubjectAreaName"].ToString();
      drNew["StandardName"] = "Standard " + dr["StandardID"].ToString() + " " + dr["StandardName"].ToString();
      drNew["BenchmarkName"] = "Benchmark " + dr["BenchmarkGroupID"].ToString() + " " + dr["BenchmarkID"].ToString() + " " + dr["BenchmarkName"].ToString();
      drNew["Instance"] = dr["InstanceName"];
      dtResults.Rows.Add(drNew);
    }//foreach

    // Uses the same joins and condition over the calculated benchmark results table. Its rows
    // carry ResultPercent, which is copied to ResultPct, and ResultID is left empty.
    query = "SELECT ssa.Name AS SubjectAreaName, ss.Name AS StandardName, sb.Name AS BenchmarkName, sbg.Name AS BenchmarkGroupName, c.CourseName AS InstanceName, s.FirstName, s.LastName, s.MiddleName, s.StuRefNum, s.Grade, sbr.*"
      + "FROM " + SB_BenchmarkResultsCalculatedTableName + " sbr "
      + "JOIN " + StudentTableName + " s ON sbr.StuRefNum=s.StuRefNum "
      + "JOIN " + SB_BenchmarkGroupsTableName + " sbg ON sbr.BenchmarkGroupID=sbg.ID "
      + "JOIN " + SB_BenchmarkInstancesTableName + " sbi ON sbr.SubjectAreaID=sbi.SubjectAreaID AND sbr.StandardID=sbi.StandardID AND sbr.BenchmarkGroupID=sbi.BenchmarkGroupID AND sbr.BenchmarkID=sbi.BenchmarkID AND sbr.BenchmarkInstanceID=sbi.ID "
      + "JOIN " + SB_BenchmarksTableName + " sb ON sbr.SubjectAreaID=sb.SubjectAreaID AND sbr.StandardID=sb.StandardID AND sbr.BenchmarkGroupID=sb.BenchmarkGroupID AND sbr.BenchmarkID=sb.ID "
      + "JOIN " + SB_SubjectAreasTableName + " ssa ON sbr.SubjectAreaID=ssa.ID "
      + "JOIN " + SB_StandardsTableName + " ss ON sbr.SubjectAreaID=ss.SubjectAreaID AND sbr.StandardID=ss.ID "
      + "LEFT JOIN " + CoursesTableName + " c ";
    // figure out what the course # would be in the stu instances based on year
    if (programYear >= 2021)
    { query += "ON c.CourseNum = SUBSTRING(sbi.ID, 2, 4) "; }
    else
    { query += "ON c.CourseNum = SUBSTRING(sbi.ID, 2, 3) "; }

    query += "WHERE s.DbBuildingNumber = " + DB_BuildingNum + " " + whereClause;

    dt = DataAccess.RunSqlQuerywithDataTable(query);

    foreach (DataRow dr in dt.Rows)
    {
      DataRow drNew = dtResults.NewRow();
      drNew["StuRefNum"] = dr["StuRefNum"];
      drNew["StudentName"] = dr["LastName"].ToString() + ", " + dr["FirstName"].ToString() + " " + dr["MiddleName"].ToString();
      drNew["SubjectAreaID"] = dr["SubjectAreaID"];
      drNew["StandardID"] = dr["StandardID"];
      drNew["BenchmarkGroupID"] = dr["BenchmarkGroupID"];
      drNew["BenchmarkID"] = dr["BenchmarkID"];
      drNew["InstanceID"] = dr["BenchmarkInstanceID"];
      drNew["Grade"] = dr["GradeLevel"];
      drNew["Year"] = dr["Year"];
      drNew["Term"] = dr["Term"];
      drNew["Teacher"] = dr["Teacher"];
      drNew["Date"] = dr["Date"];
      drNew["ResultPct"] = dr["ResultPercent"];
      drNew["Comment"] = dr["Comment"];
      drNew["SubjectAreaName"] = dr["SubjectAreaID"].ToString() + " " + dr["SubjectAreaName"].ToString();
      drNew["StandardName"] = "Standard " + dr["StandardID"].ToString() + " " + dr["StandardName"].ToString();
      drNew["BenchmarkName"] = "Benchmark " + dr["BenchmarkGroupID"].ToString() + " " + dr["BenchmarkID"].ToString() + " " + dr["BenchmarkName"].ToString();
      drNew["Instance"] = dr["InstanceName"];
      dtResults.Rows.Add(drNew);
    }//foreach

    // Standard results have no benchmark, so only the standard instance, subject area and standard
    // are joined. The instance join is a left join, so a result without a matching instance is
    // still returned.
    query = "SELECT ssa.Name AS SubjectAreaName, ss.Name AS StandardName, c.CourseName , s.FirstName, s.LastName, s.MiddleName, s.StuRefNum, s.Grade, sr.*"
      + "FROM " + SB_StandardResultsTableName + " sr "
      + "JOIN " + StudentTableName + " s ON sr.StuRefNum=s.StuRefNum "
      + "LEFT JOIN " + SB_StandardInstancesTableName + " si ON sr.SubjectAreaID=si.SubjectAreaID AND sr.StandardID=si.StandardID AND sr.StandardInstanceID=si.ID "
      + "JOIN " + SB_SubjectAreasTableName + " ssa ON sr.SubjectAreaID=ssa.ID "
      + "JOIN " + SB_StandardsTableName + " ss ON sr.SubjectAreaID=ss.SubjectAreaID AND sr.StandardID=ss.ID "
      + "LEFT JOIN " + CoursesTableName + " c ";
    // figure out what the course # would be in the stu instances based on year
    if (programYear >= 2021)
    { query += "ON c.CourseNum = SUBSTRING(si.ID, 2, 4) "; }
    else
    { query += "ON c.CourseNum = SUBSTRING(si.ID, 2, 3) "; }

    query += "WHERE s.DbBuildingNumber = " + DB_BuildingNum + " " + whereClause;

    dt = DataAccess.RunSqlQuerywithDataTable(query);

    foreach (DataRow dr in dt.Rows)
    {
      // The benchmark columns get a single space and Instance an empty string, so these rows have
      // no benchmark or course label in the export.
      DataRow drNew = dtResults.NewRow();
      drNew["StuRefNum"] = dr["StuRefNum"];
      drNew["StudentName"] = dr["LastName"].ToString() + ", " + dr["FirstName"].ToString() + " " + dr["MiddleName"].ToString();
      drNew["SubjectAreaID"] = dr["SubjectAreaID"];
      drNew["StandardID"] = dr["StandardID"];
      drNew["BenchmarkGroupID"] = " ";
      drNew["BenchmarkID"] = " ";
      drNew["InstanceID"] = dr["StandardInstanceID"];
      drNew["Grade"] = dr["GradeLevel"];
      drNew["Year"] = dr["Year"];
      drNew["Term"] = dr["Term"];
      drNew["Teacher"] = dr["Teacher"];
      drNew["Date"] = dr["Date"];
      drNew["ResultID"] = dr["ResultID"];
      drNew["Comment"] = dr["Comment"];
      drNew["SubjectAreaName"] = dr["SubjectAreaID"].ToString() + " " + dr["SubjectAreaName"].ToString();
      drNew["StandardName"] = "Standard " + dr["StandardID"].ToString() + " " + dr["StandardName"].ToString();
      drNew["BenchmarkName"] = " ";
      drNew["Instance"] = "";
      dtResults.Rows.Add(drNew);
    }//foreach

    // Handles calculated standard results like the standard results above, but copies
    // ResultPercent into ResultPct instead of filling ResultID.
    query = "SELECT ssa.Name AS SubjectAreaName, ss.Name AS StandardName, c.CourseName , s.FirstName, s.LastName, s.MiddleName, s.StuRefNum, s.Grade, sr.*"
      + "FROM " + SB_StandardResultsCalculatedTableName + " sr "
      + "JOIN " + StudentTableName + " s ON sr.StuRefNum=s.StuRefNum "
      + "LEFT JOIN " + SB_StandardInstancesTableName + " si ON sr.SubjectAreaID=si.SubjectAreaID AND sr.StandardID=si.StandardID AND sr.StandardInstanceID=si.ID "
      + "JOIN " + SB_SubjectAreasTableName + " ssa ON sr.SubjectAreaID=ssa.ID "
      + "JOIN " + SB_StandardsTableName + " ss ON sr.SubjectAreaID=ss.SubjectAreaID AND sr.StandardID=ss.ID "
      + "LEFT JOIN " + CoursesTableName + " c ";
    // figure out what the course # would be in the stu instances based on year
    if (programYear >= 2021)
    { query += "ON c.CourseNum = SUBSTRING(si.ID, 2, 4) "; }
    else
    { query += "ON c.CourseNum = SUBSTRING(si.ID, 2, 3) "; }

    query += "WHERE s.DbBuildingNumber = " + DB_BuildingNum + " " + whereClause;

    dt = DataAccess.RunSqlQuerywithDataTable(query);

    foreach (DataRow dr in dt.Rows)
    {
      DataRow drNew = dtResults.NewRow();
      drNew["StuRefNum"] = dr["StuRefNum"];
      drNew["StudentName"] = dr["LastName"].ToString() + ", " + dr["FirstName"].ToString() + " " + dr["MiddleName"].ToString();
      drNew["SubjectAreaID"] = dr["SubjectAreaID"];
      drNew["StandardID"] = dr["StandardID"];
      drNew["BenchmarkGroupID"] = " ";
      drNew["BenchmarkID"] = " ";
      drNew["InstanceID"] = dr["StandardInstanceID"];
      drNew["Grade"] = dr["GradeLevel"];
      drNew["Year"] = dr["Year"];
      drNew["Term"] = dr["Term"];
      drNew["Teacher"] = dr["Teacher"];
      drNew["Date"] = dr["Date"];
      drNew["ResultPct"] = dr["ResultPercent"];
      drNew["Comment"] = dr["Comment"];
      drNew["SubjectAreaName"] = dr["SubjectAreaID"].ToString() + " " + dr["SubjectAreaName"].ToString();
      drNew["StandardName"] = "Standard " + dr["StandardID"].ToString() + " " + dr["StandardName"].ToString();
      drNew["BenchmarkName"] = " ";
      drNew["Instance"] = "";
      dtResults.Rows.Add(drNew);
    }//foreach

    // Rows from all four queries are interleaved by student, subject, standard, group and
    // benchmark, with the newest dates first within those keys. ToTable returns a new table in
    // that sorted order.
    dtResults.DefaultView.Sort = "StudentName, SubjectAreaID, StandardID, BenchmarkGroupID, BenchmarkID, Date DESC, InstanceID";
    return dtResults.DefaultView.ToTable();
  }//generate_default()

  /// <summary>
  /// Saves the reply-to address as a preference on every submit. In every mode except R it also
  /// stores the editor message for the building and report, provided the message fits the size
  /// limit. The output class is then run with the main content placeholder found on the master
  /// page, whether or not the message was saved.
  /// </summary>
  protected void btn_submit_Click(object sender, EventArgs e)
  {
    //Save email reply to
    PrireTia.Common.SavePreference("StudentStandardsBenchmarkForm_ReplyTo", txt_reply_to.Text);
    string message = rad_editor_email_body.Content;

    //LOAD TO PROPER REPORT
    if (rbl_select.SelectedValue != "R")
    {
      // Bytes are counted, not characters. A 2,000,000-character message of three-byte UTF-8
      // characters counts as 6,000,000 bytes, so it is refused with only a browser alert.
      if (System.Text.Encoding.UTF8.GetByteCount(message) > 5000000) //5 mb in size
      {
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "Message Too Large", "<script language='javascript'>alert('The Message is to large to be saved in the database.');</script>", false);
      }//if
      else
      {
        Email_reports_preferences.UpdateReportMessage(Lic_Specs.CurrentBuildingSpecs().lic_Number, Convert.ToInt16(Email_reports_preferences.Email_Report_IDs.Print_Standards_Benchmark_Report_Cards), message);
      }//else
    }//if

    print_Student_standards_benchmark_forms_output export = new print_Student_standards_benchmark_forms_output();
    export.Do_print_standards_benchmark_forms_output((ContentPlaceHolder)this.Page.Master.FindControl("ContentPlaceHolder_main"));

  }//btn_submit_Click()

  /// <summary>
  /// Shows only the radio list for the selected term type, whose value is parsed as an integer. A
  /// type that matches none of the five cases leaves the lists' visibility unchanged. It must run
  /// after a term type is selected, as it does in Page_Load and when the dropdown changes.
  /// </summary>
  protected void ManageTerms()
  {
    // Get Table names
    string endingDaysTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("EndingDays");

    TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT LineNumber, Value FROM " + endingDaysTableName + ";");

    switch (Convert.ToInt32(ddl_term_types.SelectedItem.Value))
    {
      case (int)(ZENRETIXGlobal.EnuTermTypes.Quarter):
        rbl_Quarters.Visible = true;
        rbl_Semesters.Visible = false;
        rbl_Trimesters.Visible = false;
        rbl_Weeks.Visible = false;
        rbl_Summer.Visible = false;
        break;
      case (int)(ZENRETIXGlobal.EnuTermTypes.Semester):
        rbl_Quarters.Visible = false;
        rbl_Semesters.Visible = true;
        rbl_Trimesters.Visible = false;
        rbl_Weeks.Visible = false;
        rbl_Summer.Visible = false;
        break;
      case (int)(ZENRETIXGlobal.EnuTermTypes.Trimester):
        rbl_Quarters.Visible = false;
        rbl_Semesters.Visible = false;
        rbl_Trimesters.Visible = true;
        rbl_Weeks.Visible = false;
        rbl_Summer.Visible = false;
        break;
      case (int)(ZENRETIXGlobal.EnuTermTypes.Hexamester):
        rbl_Quarters.Visible = false;
        rbl_Semesters.Visible = false;
        rbl_Trimesters.Visible = false;
        rbl_Weeks.Visible = true;
        rbl_Summer.Visible = false;
        break;
      case (int)(ZENRETIXGlobal.EnuTermTypes.Summer):
        rbl_Quarters.Visible = false;
        rbl_Semesters.Visible = false;
        rbl_Trimesters.Visible = false;
        rbl_Weeks.Visible = false;
        rbl_Summer.Visible = true;
        break;
    }//switch
  }//ManageTerms()

  protected void ddl_term_types_SelectedIndexChanged(object sender, EventArgs e)
  {
    ManageTerms();
  }

  /// <summary>
  /// Checking the box turns on the reply, copy, student and upload controls, shows the message area
  /// and fills the editor with the message stored for this building and report. Unchecking turns
  /// those controls back off and empties the copy fields, but keeps the reply-to text.
  /// up_Email.Update refreshes the email area in both branches.
  /// </summary>
  protected void cb_email_CheckedChanged(object sender, EventArgs e)
  {
    if (cb_email.Checked)
    {
      txt_reply_to.CssClass = "textbox";
      txt_reply_to.Enabled = true;
      txt_cc.CssClass = "textbox";
      txt_cc.Enabled = true;
      txt_bcc.CssClass = "textbox";
      txt_bcc.Enabled = true;
      cb_email_student.Enabled = true;
      FileUpload1.Enabled = true;
      FileUpload2.Enabled = true;
      ph_email_message.Visible = true;
      rad_editor_email_body.Content = Email_reports_preferences.LoadReportMessage(Lic_Specs.CurrentBuildingSpecs().lic_Number, Convert.ToInt16(Email_reports_preferences.Email_Report_IDs.Print_Standards_Benchmark_Report_Cards));
      up_Email.Update();
    }
    else
    {
      txt_reply_to.CssClass = "textbox_readonly";
      txt_reply_to.Enabled = false;
      txt_cc.CssClass = "textbox_readonly";
      txt_cc.Enabled = false;
      txt_cc.Text = "";
      txt_bcc.CssClass = "textbox_readonly";
      txt_bcc.Enabled = false;
      txt_bcc.Text = "";
      cb_email_student.Enabled = false;
      cb_email_student.Checked = false;
      FileUpload1.Enabled = false;
      FileUpload2.Enabled = false;
      ph_email_message.Visible = false;
      up_Email.Update();
    }
  }
}//print_Student_standards_benchmark_forms
