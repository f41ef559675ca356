/*
 * Code-behind for a multi-step page that moves a school district up to the next school year. On
 * the first load it checks who may open and run the move, then fills a session DataTable with one
 * row per building and grade: this year's enrollment and the default building and grade for next
 * year. The same load resets the session entries that later steps fill with answers. The table
 * schema, its filling and the per-student preschool reclassification must run in that order.
 * Lookups against the privilege table, per-year Marss data and per-building school data are plain
 * SQL reads built from year- and building-specific table names.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using HtmlAgilityPack;

using KellermanSoftware.NetEmailValidation;
using BririVio;
using TelmeLio;
using System.Net.Mail;
using ASP;
using System.Data.Common;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using scheduling4k.BusinessObjects;
using scheduling4k.Helpers;
using scheduling4k.Processors;
using VellaRio;
using ZENRETIX;

public partial class moveup_selfserve : System.Web.UI.Page {
  // Moving up to next year

  private StagePlan runPlan;
  private int catchUpAdded;

  protected const int MaxSignPasswordTries = 5;

  /// <summary>
  /// Step identifiers 0 to 7. Each name pairs with one of the View controls v_ready through
  /// v_not_yet declared further down.
  /// </summary>
  protected const int View_Ready = 0;
  protected const int View_Where = 1;
  protected const int View_Numbers = 2;
  protected const int View_Confirm = 3;
  protected const int View_Done = 4;
  protected const int View_Failed = 5;
  protected const int View_Already = 6;
  protected const int View_NotYet = 7;

  /// <summary>
  /// Fixed answer codes for the grade, group, sharing and scope questions. Scope_District is also
  /// the Kind that GetAccess gives to district users.
  /// </summary>
  protected const string Grade_Leave = "leave";
  protected const string Grade_Stay = "stay";
  protected const string Group_None = "none";
  protected const string Sharing_No = "no";
  protected const string Sharing_Yes = "yes";
  protected const string Scope_All = "all";
  protected const string Scope_Some = "some";
  protected const string Scope_District = "district";
  protected const string Scope_Building = "building";
  protected const string Scope_Both = "both";

  protected HashSet<string> modulesInUse;
  protected Dictionary<string, Lic_Specs_thread_safe.SchoolSpecsData> nextYearLicense;
  private List<int> movedBuildings;
  private List<int> notSetUpThisYear;

  protected const string RegularKindergartenName = "Regular Kindergarten";

  private FinishedRun finishedRun;

  protected const int SaveRunRecordAttempts = 5;

  protected Panel pnl_denied;
  protected Image img_denied;
  protected Label lbl_denied_why;
  protected Panel pnl_controls;
  protected UpdatePanel update_panel_controls;
  protected Label lbl_title;
  protected Label lbl_subtitle;
  protected Repeater rpt_steps;
  protected MultiView mv_steps;
  protected View v_ready;
  protected Repeater rpt_checks;
  protected Panel pnl_sharing;
  protected RadioButtonList rbl_sharing;
  protected Label lbl_sharing_missing;
  protected Panel pnl_sharing_stop;
  protected Image img_sharing_stop;
  protected PlaceHolder ph_sharing_district;
  protected PlaceHolder ph_sharing_zenretix;
  protected Panel pnl_scope;
  protected PlaceHolder ph_scope_moved;
  protected Label lbl_scope_moved;
  protected Label lbl_scope_still;
  protected PlaceHolder ph_scope_question;
  protected RadioButtonList rbl_scope;
  protected Panel pnl_scope_some;
  protected CheckBoxList cbl_scope;
  protected Label lbl_scope_missing;
  protected Panel pnl_ready_stop;
  protected Image img_ready_stop;
  protected Label lbl_ready_stop_what;
  protected Button btn_ready_again;
  protected Button btn_ready_next;
  protected View v_where;
  protected Panel pnl_questions;
  protected Image img_questions;
  protected Label lbl_question_count;
  protected Repeater rpt_questions;
  protected Repeater rpt_where_buildings;
  protected Label lbl_where_error;
  protected Button btn_where_back;
  protected Label lbl_where_answered;
  protected Button btn_where_next;
  protected View v_numbers;
  protected Label lbl_this_year_title;
  protected Repeater rpt_this_year;
  protected Label lbl_leaving_note;
  protected Label lbl_not_moving_note;
  protected Label lbl_adults_now;
  protected Label lbl_next_year_title;
  protected Repeater rpt_next_year;
  protected Label lbl_numbers_catch_up;
  protected Label lbl_numbers_waiting;
  protected Label lbl_grades_added;
  protected Label lbl_groups_next;
  protected Label lbl_adults_next;
  protected Label lbl_modules_title;
  protected PlaceHolder ph_modules_offer;
  protected PlaceHolder ph_modules_none;
  protected Repeater rpt_modules;
  protected ZENRETIX.Material_UI_Controls.Material_Checkbox cb_req_buildings;
  protected Panel pnl_req_buildings;
  protected Repeater rpt_new_buildings;
  protected Button btn_add_building;
  protected ZENRETIX.Material_UI_Controls.Material_Checkbox cb_req_sandbox;
  protected PlaceHolder ph_req_payments;
  protected ZENRETIX.Material_UI_Controls.Material_Checkbox cb_req_payments;
  protected Panel pnl_field_req_note;
  protected ZENRETIX.Material_UI_Controls.Material_TextBox txt_req_note;
  protected Panel pnl_warnings;
  protected CheckBoxList cbl_warnings;
  protected Panel pnl_numbers_ok;
  protected ZENRETIX.Material_UI_Controls.Material_Checkbox cb_numbers_ok;
  protected Label lbl_numbers_error;
  protected Button btn_numbers_back;
  protected Button btn_numbers_next;
  protected View v_confirm;
  protected Label lbl_confirm_lead;
  protected Repeater rpt_confirm;
  protected Panel pnl_sign_district;
  protected Label lbl_sign_statement;
  protected Panel pnl_field_sign_name;
  protected ZENRETIX.Material_UI_Controls.Material_TextBox txt_sign_name;
  protected Panel pnl_field_sign_title;
  protected ZENRETIX.Material_UI_Controls.Material_TextBox txt_sign_title;
  protected Panel pnl_field_sign_email;
  protected ZENRETIX.Material_UI_Controls.Material_TextBox txt_sign_email;
  protected Panel pnl_field_sign_phone;
  protected ZENRETIX.Material_UI_Controls.Material_TextBox txt_sign_phone;
  protected Panel pnl_field_sign_password;
  protected ZENRETIX.Material_UI_Controls.Material_TextBox txt_sign_password;
  protected Panel pnl_sign_locked;
  protected Image img_sign_locked;
  protected Panel pnl_sign_zenretix;
  protected Label lbl_zenretix_statement;
  protected Label lbl_zenretix_who;
  protected Panel pnl_field_req_name;
  protected ZENRETIX.Material_UI_Controls.Material_TextBox txt_req_name;
  protected Panel pnl_field_req_title;
  protected ZENRETIX.Material_UI_Controls.Material_TextBox txt_req_title;
  protected Panel pnl_field_req_how;
  protected RadioButtonList rbl_req_how;
  protected Panel pnl_field_req_ticket;
  protected ZENRETIX.Material_UI_Controls.Material_TextBox txt_req_ticket;
  protected Panel pnl_field_req_email;
  protected ZENRETIX.Material_UI_Controls.Material_TextBox txt_req_email;
  protected Panel pnl_sign_view;
  protected Label lbl_sign_view_why;
  protected Label lbl_confirm_error;
  protected PlaceHolder ph_run_note;
  protected Button btn_confirm_back;
  protected Button btn_run;
  protected View v_done;
  protected Image img_done;
  protected Label lbl_done_title;
  protected Label lbl_done_count;
  protected Label lbl_done_catch_up;
  protected Label lbl_done_partial;
  protected Label lbl_done_grades;
  protected Label lbl_done_signed;
  protected Label lbl_done_copy;
  protected Repeater rpt_done_next;
  protected Panel pnl_duplicates;
  protected Label lbl_duplicates_title;
  protected Repeater rpt_duplicates;
  protected Button btn_done_print;
  protected View v_failed;
  protected Image img_failed;
  protected Label lbl_failed_title;
  protected Panel pnl_failed_stopped;
  protected Label lbl_failed_partly;
  protected Label lbl_failed_say;
  protected Label lbl_failed_started;
  protected Label lbl_failed_keep_working;
  protected Panel pnl_failed_nothing_changed;
  protected Label lbl_failed_nothing_detail;
  protected Label lbl_failed_nothing_say;
  protected View v_already;
  protected Image img_already;
  protected Label lbl_already_title;
  protected Label lbl_already_when;
  protected Label lbl_already_grades;
  protected Label lbl_already_signed;
  protected Label lbl_already_copy;
  protected Label lbl_already_next;
  protected Label lbl_already_this_year;
  protected Label lbl_already_repeat;
  protected View v_not_yet;
  protected Image img_not_yet;
  protected Label lbl_not_yet_title;
  protected Label lbl_not_yet_moved;
  protected Label lbl_not_yet_when;
  protected Label lbl_not_yet_what;
  protected Panel pnl_feedback;
  protected RadioButtonList rbl_feedback;
  protected Panel pnl_field_feedback_text;
  protected ZENRETIX.Material_UI_Controls.Material_TextBox txt_feedback_text;
  protected Label lbl_feedback_error;
  protected Button btn_feedback_send;
  protected Panel pnl_feedback_thanks;
  protected Image img_help;
  protected Label lbl_working_title;

  /// <summary>
  /// Kept in ViewState so it survives postbacks of this page. It reads as an empty string until it
  /// is set.
  /// </summary>
  public string pOutputSchema {
    get {
      if (this.ViewState["pOutputSchema"] != null) {
        return (string)this.ViewState["pOutputSchema"];
      } else {
        return string.Empty;
      }
    }
    set {
      this.ViewState["pOutputSchema"] = value;
    }
  }
  /// <summary>
  /// Also kept in ViewState, separately from pOutputSchema. Setting one does not update the other.
  /// </summary>
  public string pOutputSchemaPlusDot {
    get {
      if (this.ViewState["pOutputSchemaPlusDot"] != null) {
        return (string)this.ViewState["pOutputSchemaPlusDot"];
      } else {
        return string.Empty;
      }
    }
    set {
      this.ViewState["pOutputSchemaPlusDot"] = value;
    }
  }

  /// <summary>
  /// The handler is attached to the inner CheckBox during Init, before postback data and events are
  /// processed, so CheckedChanged can be raised on the postback. With AutoPostBack on, each tick of
  /// cb_req_buildings posts back at once.
  /// </summary>
  protected void Page_Init(object sender, EventArgs e) {
    CheckBox cb_autoPost = InnerCheckBox(cb_req_buildings);
    cb_autoPost.AutoPostBack = true;
    cb_autoPost.CheckedChanged += new EventHandler(this.cb_req_buildings_CheckedChanged);
  }

  protected void Page_Load(object sender, EventArgs e) {
    // The two free-text boxes are capped at 1000 characters and have autocomplete turned off.
    SetBoxAttributes(txt_req_note, "maxlength", 1000.ToString(), "autocomplete", "off");
    SetBoxAttributes(txt_feedback_text, "maxlength", 1000.ToString(), "autocomplete", "off");

    // Sign name, title, email and password get data-mw-required. Phone does not, so it is the one
    // optional signing field here.
    SetBoxAttributes(txt_sign_name, "autocomplete", "name", "spellcheck", "false", "data-mw-required", "1");
    SetBoxAttributes(txt_sign_title, "autocomplete", "organization-title", "data-mw-required", "1");
    SetBoxAttributes(txt_sign_email, "autocomplete", "email", "inputmode", "email", "spellcheck", "false",
      "data-mw-required", "1", "data-mw-email", "1");
    SetBoxAttributes(txt_sign_phone, "autocomplete", "tel");
    // aria-describedby points at the helper element id that BoxHelperID returns for the box, so
    // the box's hint is tied to it.
    SetBoxAttributes(txt_sign_password, "autocomplete", "current-password", "data-mw-required", "1",
      "aria-describedby", BoxHelperID(txt_sign_password));

    SetBoxAttributes(txt_req_name, "autocomplete", "off", "spellcheck", "false", "data-mw-required", "1");
    SetBoxAttributes(txt_req_title, "autocomplete", "off", "data-mw-required", "1");
    SetBoxAttributes(txt_req_ticket, "autocomplete", "off", "spellcheck", "false");
    SetBoxAttributes(txt_req_email, "autocomplete", "off", "inputmode", "email", "spellcheck", "false",
      "data-mw-email", "1", "aria-describedby", BoxHelperID(txt_req_email));

    // The timeout is in seconds. Partial postbacks on this page may run up to 900 seconds before
    // the ScriptManager gives up.
    ScriptManager.GetCurrent(this.Page).AsyncPostBackTimeout = 900;

    // Setup runs only on the first GET. When the user can't open the page, only the denied panel
    // shows with the reason, and nothing else is built.
    if (!Page.IsPostBack) {
      MoveUpAccess access = GetAccess();
      pnl_controls.Visible = access.CanOpen;
      pnl_denied.Visible = !access.CanOpen;
      if (!access.CanOpen) { lbl_denied_why.Text = H(access.WhyNot); return; }

      // The order is required: BuildDataTable puts the empty table in Session["MoveUp_UI"], and
      // PopulateMyDataTable reads it from there.
      BuildDataTable();
      PopulateMyDataTable();
      // Each fresh load replaces every MoveUp_ answer entry in the session, so answers from an
      // earlier visit don't carry into this one. Scope starts at Scope_All with no picks.
      Session["MoveUp_Answers"] = new Dictionary<string, int>();
      Session["MoveUp_GradeAnswers"] = new Dictionary<string, string>();
      Session["MoveUp_GroupAnswers"] = new Dictionary<string, string>();
      Session["MoveUp_ModulePicks"] = new Dictionary<string, List<string>>();
      Session["MoveUp_DistrictRequests"] = new MoveUpDistrictRequests();
      Session["MoveUp_Sharing"] = "";
      Session["MoveUp_Scope"] = Scope_All;
      Session["MoveUp_ScopePicks"] = new List<int>();
      Session["MoveUp_Prefilled"] = null;
      Session["MoveUp_ReviewedSignature"] = null;

      lbl_title.Text = "Move up to " + YearLongText(NextYearAsOfFall());
      lbl_subtitle.Text = "Set up the " + YearLongText(NextYearAsOfFall()) + " school year for " + H(DistrictName()) + ".";
      lbl_working_title.Text = "Moving up to " + YearLongText(NextYearAsOfFall()) + "&hellip;";

      // When ShowJustFinished returns true, the ready step is not shown.
      if (ShowJustFinished()) { return; }
      ShowReadyStep();
    } else { LogMadeUpGroupClick(); }
  }

  /// <summary>
  /// Defines nine columns: the move flag, source building number and name, source grade,
  /// enrollment, target building number and name, target grade, and the default move flag. The
  /// table is stored in the session with no rows yet.
  /// </summary>
  protected void BuildDataTable() {
    DataTable dt = new DataTable();

    DataColumn column = new DataColumn();
    column.DataType = System.Type.GetType("System.Boolean");
    column.ColumnName = "MoveUp";
    dt.Columns.Add(column);

    column = new DataColumn();
    column.DataType = System.Type.GetType("System.Int32");
    column.ColumnName = "FromBuildingNum";
    dt.Columns.Add(column);

    column = new DataColumn();
    column.DataType = System.Type.GetType("System.String");
    column.ColumnName = "FromBuildingName";
    dt.Columns.Add(column);

    column = new DataColumn();
    column.DataType = System.Type.GetType("System.String");
    column.ColumnName = "FromGrade";
    dt.Columns.Add(column);

    column = new DataColumn();
    column.DataType = System.Type.GetType("System.Int32");
    column.ColumnName = "Enroll";
    dt.Columns.Add(column);

    column = new DataColumn();
    column.DataType = System.Type.GetType("System.Int32");
    column.ColumnName = "ToBuildingNum";
    dt.Columns.Add(column);

    column = new DataColumn();
    column.DataType = System.Type.GetType("System.String");
    column.ColumnName = "ToBuildingName";
    dt.Columns.Add(column);

    column = new DataColumn();
    column.DataType = System.Type.GetType("System.String");
    column.ColumnName = "ToGrade";
    dt.Columns.Add(column);

    column = new DataColumn();
    column.DataType = System.Type.GetType("System.Boolean");
    column.ColumnName = "DefaultMoveUp";
    dt.Columns.Add(column);

    Session["MoveUp_UI"] = dt;
  }

  protected void PopulateMyDataTable() {
    // Put the data in the data table
    DataTable dt = (DataTable)Session["MoveUp_UI"];
    // This year's Students table name, resolved for the current year.
    string studentsTableName = SqlTableDefinitions.GetAYearTablename("Students");
    string kgGroupTable = "static_kindergartengroups";

    // Returns one row per student. For grade 0, Grade holds the kindergarten group's description
    // text from the join. For other grades it holds the grade number as text. The LEFT JOIN keeps
    // grade-0 students whose group has no match, with a null description.
    DataTable dtYearlyPromoGradesAll = TelmeLio.DataAccess.RunSqlQuerywithDataTable(@"
            SELECT 
              s.StuRefNum,
              s.DbBuildingNumber,
              s.Grade AS OrigGrade,
              CASE WHEN s.Grade = 0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup,
              CAST(
                 CASE 
                  WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription 
                  ELSE s.Grade END
              AS CHAR) AS Grade
            FROM 
              " + studentsTableName + @" s LEFT JOIN " + kgGroupTable + @" kg ON kg.KindergartenGroupType = s.KindergartenGroup
            ORDER BY s.Grade,s.KindergartenGroup,s.DbBuildingNumber;
          ");

    // determine PS's in grade0
    if (Lic_Specs.GetABuildingSpecsByIndex(1).lic_StateRpting == (ushort)1) {
      // Grade-0 students are reclassified as PS only when the first building's lic_StateRpting is
      // 1.
      DeterminePSStudents(ref dtYearlyPromoGradesAll);
    }

    // total will be used looping through YearlyPromoGrades
    DataView dv = new DataView(dtYearlyPromoGradesAll);
    // Distinct building and grade pairs; each pair becomes one row in the UI table.
    DataTable dtDistinctGradeskgGroupsDbBuildingNumber = dv.ToTable(true, new string[] { "DbBuildingNumber", "Grade" });
    // loop through each dbBuildingNum/Grade combo to figure out the Enroll number
    dtDistinctGradeskgGroupsDbBuildingNumber.Columns.Add("Enroll", typeof(Int32));
    foreach (DataRow dr in dtDistinctGradeskgGroupsDbBuildingNumber.Rows) {
      // Counts the student rows for each pair. For example, 20 students in building 3 with Grade
      // "KG" give that pair Enroll 20.
      dr["Enroll"] = dtYearlyPromoGradesAll.Compute(@"Count(OrigGrade)", @"DbBuildingNumber='" + dr["DbBuildingNumber"].ToString() + @"' 
                                                                             AND Grade='" + dr["Grade"].ToString() + @"'");
    }

    // Every row starts with the student staying in the same building. Only the grade changes here.
    for (int intLoopSchool = 0; intLoopSchool < dtDistinctGradeskgGroupsDbBuildingNumber.Rows.Count; intLoopSchool++) {
      bool bMoveUp = true;
      int FromBuildingNum = Convert.ToInt32(dtDistinctGradeskgGroupsDbBuildingNumber.Rows[intLoopSchool]["DbBuildingNumber"]);
      string FromGrade = dtDistinctGradeskgGroupsDbBuildingNumber.Rows[intLoopSchool]["Grade"].ToString();
      int FromEnroll = Convert.ToInt32(dtDistinctGradeskgGroupsDbBuildingNumber.Rows[intLoopSchool]["Enroll"]);
      // The display name is built as "number - name" from the building specs.
      string FromBuildingName = Lic_Specs.GetABuildingSpecsByBldgNum(FromBuildingNum).lic_Number + " - " + Lic_Specs.GetABuildingSpecsByBldgNum(FromBuildingNum).lic_Name;

      // Grade "98" is relabeled Adult before the switch, so it maps to Adult.
      if (FromGrade == "98") { FromGrade = "Adult"; }

      int ToBuildingNum = FromBuildingNum;
      string ToBuildingName = Lic_Specs.GetABuildingSpecsByBldgNum(ToBuildingNum).lic_Number + " - " + Lic_Specs.GetABuildingSpecsByBldgNum(ToBuildingNum).lic_Name;
      string ToGrade = "";
      // Kindergarten groups KA, KB, KC, KD, HK and KG go to 1. EC and PS go to KG. Numbered grades
      // go up by one, so "3" becomes "4". Grade 12 stays 12 and is marked not moving. A grade that
      // matches no case keeps an empty ToGrade and still moves.
      switch (FromGrade) {
        case "EC": ToGrade = "KG"; break;
        case "KC": ToGrade = "1"; break;
        case "KA": ToGrade = "1"; break;
        case "KB": ToGrade = "1"; break;
        case "KD": ToGrade = "1"; break;
        case "HK": ToGrade = "1"; break;
        case "KG": ToGrade = "1"; break;
        case "1": ToGrade = "2"; break;
        case "2": ToGrade = "3"; break;
        case "3": ToGrade = "4"; break;
        case "4": ToGrade = "5"; break;
        case "5": ToGrade = "6"; break;
        case "6": ToGrade = "7"; break;
        case "7": ToGrade = "8"; break;
        case "8": ToGrade = "9"; break;
        case "9": ToGrade = "10"; break;
        case "10": ToGrade = "11"; break;
        case "11": ToGrade = "12"; break;
        case "12": ToGrade = "12"; bMoveUp = false; break;
        case "PS": ToGrade = "KG"; break;
        case "Adult": ToGrade = "Adult"; break;
      }
      // bMoveUp fills both MoveUp and DefaultMoveUp, so the two start equal.
      dt.Rows.Add(new object[] { bMoveUp, FromBuildingNum, FromBuildingName, FromGrade, FromEnroll, ToBuildingNum, ToBuildingName, ToGrade, bMoveUp });
    }
    Session["MoveUp_UI"] = dt;
  }
  // called in PopulateMyDataTable
  protected void DeterminePSStudents(ref DataTable dt_in_out) {
    // Only rows whose original grade is 0 are checked. Each of them costs one query against this
    // year's Marss table. The rows are changed in place.
    for (int x = 0; x < dt_in_out.Rows.Count; x++) {
      if (Convert.ToInt16(dt_in_out.Rows[x]["OrigGrade"]) == 0) {
        string stuNum = dt_in_out.Rows[x]["StuRefNum"].ToString();
        if (StuWasPSAndNotGrade0(stuNum)) {
          dt_in_out.Rows[x]["Grade"] = "PS";
        }
      }

    }
  }
  // called in DeterminePSStudents
  protected bool StuWasPSAndNotGrade0(string sturefnum) {
    // A student id that isn't a whole number returns false without querying.
    long stuRefNum;
    if (!long.TryParse(sturefnum, out stuRefNum)) { return false; }
    string marssTableName = SqlTableDefinitions.GetAYearTablename("Marss");
    // True when the student has at least one Marss row with StateAidCategory from '41' to '45',
    // and no grade 0 to 6 row whose category is outside that range. The categories are compared as
    // text.
    return TelmeLio.DataAccess.RunSqlQuerywithDataTable(
      "SELECT DISTINCT StuRefNum FROM " + marssTableName + " WHERE StuRefNum IN " +
      "( SELECT StuRefNum FROM " + marssTableName + " WHERE StateAidCategory>='41' AND StateAidCategory<='45' ) " +
      "AND StuRefNum NOT IN (SELECT StuRefNum FROM " + marssTableName + @" " +
      "where Grade IN('0','1','2','3','4','5','6') AND (StateAidCategory<'41' OR StateAidCategory>'45'))" +
      "AND StuRefNum=" + stuRefNum + ";").Rows.Count > 0;
  }

  protected string GetIowaPKorKG(int grade, int kgGroup, int bldgNum) {
    // Only grade 0 has a PK or KG answer. Every other grade gives an empty string.
    if (grade != 0) { return ""; }
    string gradeLevel = IowaGradeZeroLevel(kgGroup, bldgNum);
    // When the building's own level is missing, "0" or empty, the building-0 lookup is tried. It
    // replaces the value when the building gave null, or when the building-0 value is a real
    // level. For example, building "0" with building-0 "1" gives "1", which is PK. Building ""
    // with building-0 "0" keeps "", which is KG. Null from both gives "".
    if (gradeLevel == null || gradeLevel == "0" || gradeLevel == "") {
      string comboGradeLevel = IowaGradeZeroLevel(kgGroup, 0);
      if (comboGradeLevel != null && (gradeLevel == null || (comboGradeLevel != "0" && comboGradeLevel != ""))) {
        gradeLevel = comboGradeLevel;
      }
    }
    if (gradeLevel == null) { return ""; }
    return gradeLevel == "1" ? "PK" : "KG";
  }

  // called in GetIowaPKorKG
  protected string IowaGradeZeroLevel(int kgGroup, int bldgNum) {
    // Reads the row whose LineNumber is the kindergarten group. A GradeLevel other than "0"
    // returns "0"; otherwise SchoolGradeData01 is returned. No row, or any exception such as a
    // missing table, returns null.
    try {
      string schoolTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData", bldgNum);
      DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
        @"SELECT s.GradeLevel, s.SchoolGradeData01 FROM " + schoolTable + " s " +
        @"WHERE s.LineNumber = " + kgGroup + ";");
      return dt.Rows.Count == 0 ? null : (dt.Rows[0]["GradeLevel"].ToString() != "0" ? "0" : dt.Rows[0]["SchoolGradeData01"].ToString());
    } catch { return null; }
  }

  // The student ids that appear more than once in this year's students.
  protected List<string> DuplicateStudentIDsThisYear() {
    string tbl = SqlTableDefinitions.GetAYearTablename("Students");
    // Null and empty ids are left out. The ids come back sorted, each listed once.
    DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
      "SELECT StudentID FROM " + tbl + @" WHERE StudentID IS NOT NULL AND StudentID <> '' GROUP BY StudentID
       HAVING COUNT(StudentID)>1 ORDER BY StudentID;");
    List<string> ids = new List<string>();
    foreach (DataRow dr in dt.Rows) { ids.Add(dr[0].ToString()); }
    return ids;
  }

  // True when some row that moves up goes into in_bldgNum.
  protected bool AnyStudentsDestinedForBuilding(int in_bldgNum) {
    // Reads the session table, so the check reflects the user's current move choices. Rows
    // unticked for moving are ignored.
    DataTable dt = (DataTable)Session["MoveUp_UI"];
    DataRow[] rowsForBuilding = dt.Select("MoveUp=true AND ToBuildingNum=" + in_bldgNum);
    return rowsForBuilding.Length > 0;
  }

  protected bool MovesUpThisRun(int bldgNum) {
    // With no run plan, every building counts as moving in this run.
    return runPlan == null || runPlan.Buildings.Contains(bldgNum);
  }

  protected bool RowInThisRun(int toBldgNum) {
    // With no plan every row is in the run. Otherwise the target building must either move in the
    // plan or catch up in it.
    return runPlan == null || MovesInRun(runPlan, toBldgNum) || CatchesUp(runPlan, toBldgNum);
  }

  /// <summary>
  /// Joins the ids with commas and no spaces: [4, 17] gives "4,17", and an empty list gives "".
  /// </summary>
  protected static string IdList(List<long> ids) {
    List<string> texts = new List<string>();
    foreach (long id in ids) { texts.Add(id.ToString()); }
    return string.Join(",", texts.ToArray());
  }

  // The buildings with at least one row in next year's admin info.
  protected List<int> BuildingsWithAdminInfoRows(List<int> buildings) {
    List<int> withForms = new List<int>();
    foreach (int bldgNum in buildings) {
      // TableExists is checked first, so the count query never runs against a missing table. The
      // buildings come back in the order they were passed in.
      string table = SqlTableDefinitions.GetNextYearAndBuildingNumTablename("SysInfo_AdminInfo", bldgNum);
      if (SqlGenericFunctions.TableExists(table) && Convert.ToInt32(TelmeLio.DataAccess.RunSqlQuerywithDataTable(
        "SELECT COUNT(*) AS N FROM " + table + ";").Rows[0]["N"]) > 0) {
        withForms.Add(bldgNum);
      }
    }
    return withForms;
  }

  // ---------------------------------------------------------------
  // AUTHORITY
  // ---------------------------------------------------------------

  protected MoveUpAccess GetAccess() {
    // The checks run in order and the first match wins: remote technician, then user -1, then a
    // positive user id, then any other sign-in.
    MoveUpAccess access = new MoveUpAccess();
    // lookOnly is true only when the session flag is the text "1". It lets a user open the page
    // without being able to run the move.
    bool lookOnly = Session["USER_IS_ZENRETIX"] != null && Session["USER_IS_ZENRETIX"].ToString() == "1";
    CurrentUserSettings settings = CurrentUserSettings.GetCurrentUserSettings();

    if (settings.IsRemoteZENRETIXTech) {
      access.Kind = "zenretix";
      access.CanOpen = true;
      // A remote technician can always open. Running needs AdministratorPriv 1 and a non-empty
      // technician name, so a blank name blocks the run even with full privileges.
      access.CanRun = settings.AdministratorPriv == 1 && ZENRETIXTechName().Length > 0;
      if (!access.CanRun) {
        access.WhyNot = "You came in through zenretix Auth with Read Only access. To move up, come in through zenretix Auth again with Make Changes.";
      }
      return access;
    }
    // User -1 gets open and run without any privilege lookup.
    if (settings.UserID == -1) {
      access.Kind = Scope_District;
      access.CanOpen = true;
      access.CanRun = true;
      return access;
    }
    if (settings.UserID > 0) {
      // An empty reason means every needed privilege is present. Kind is set only when the user
      // can run.
      access.WhyNot = MissingAdministratorAccess(settings.UserID);
      access.CanRun = access.WhyNot.Length == 0;
      access.CanOpen = access.CanRun || lookOnly;   // a zenretix user may look without running
      if (access.CanRun) { access.Kind = Scope_District; }
      return access;
    }
    // Zero and ids below -1 can open only when lookOnly is true. CanRun is never set on this path.
    access.CanOpen = lookOnly;
    access.WhyNot = "This sign-in doesn't belong to one person, so it can't sign for the district. Please sign in with your own name.";
    return access;
  }

  protected string MissingAdministratorAccess(int userID) {
    // No privs row means no access at all, and the function returns the general message.
    DataTable privs = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM privs WHERE RecordNum = " + userID + ";");
    if (privs.Rows.Count == 0) {
      return "Moving up needs zenretix Administrator Full Access. Please ask a zenretix Administrator to give you Full Access in User Privileges.";
    }
    // Privilege index 0 is the district. The loop covers indexes 1 to numOfBuildings - 1 as the
    // buildings.
    bool missingDistrict = !HasFullAdministrator(privs.Rows[0], 0);
    List<string> missingBuildingNames = new List<string>();
    int numOfBuildings = Convert.ToInt32(HttpContext.Current.Session["numOfZENRETIX_Buildings"]);
    for (int i = 1; i < numOfBuildings; i++) {
      string lbl = BuildingName(Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number));
      // Building names are listed once each, even when two indexes give the same label.
      if (!HasFullAdministrator(privs.Rows[0], i) && !missingBuildingNames.Contains(lbl)) { missingBuildingNames.Add(lbl); }
    }
    // Missing access for both the district and buildings gives the combined message. For example,
    // lacking the district and one building named X gives "...for the district or for X...". An
    // empty return means full access everywhere.
    if (missingDistrict && missingBuildingNames.Count > 0) {
      return "Moving up needs zenretix Administrator Full Access for the district and for every building. You don't have it for the district or for " + JoinWithAnd(missingBuildingNames)
        + ". Please ask a zenretix Administrator to give you Full Access in User Privileges.";
    }
    if (missingDistrict) {
      return "Moving up needs zenretix Administrator Full Access for the district, and you don't have it there. Please ask a zenretix Administrator to give you Full Access in User Privileges.";
    }
    if (missingBuildingNames.Count > 0) {
      return "Moving up changes every building, so it needs zenretix Administrator Full Access in each one. You don't have it for " + JoinWithAnd(missingBuildingNames)
        + ". Please ask a zenretix Administrator to give you Full Access in User Privileges.";
    }
    return "";
  }

  // Column PrivBldgNN_Administrator is 1 for Full Access. It is looked up by
  // name, so a missing column reads as no access.
  protected static bool HasFullAdministrator(DataRow privs, int buildingIndex) {
    // Index 0 reads PrivBldg01_Administrator, and index 4 reads PrivBldg05_Administrator. A null
    // value counts as no access, and so does any value other than 1.
    string column = "PrivBldg" + String.Format("{0:00}", buildingIndex + 1) + "_Administrator";
    return privs.Table.Columns.Contains(column) && privs[column] != DBNull.Value && Convert.ToInt32(privs[column]) == 1;
  }

  // The zenretix Technician's own name.
  protected string ZENRETIXTechName() {
    // Returns an empty string when no name is in the session. GetAccess then blocks the technician
    // from running.
    return Session["ZENRETIX_TECH_NAME"] == null ? "" : Session["ZENRETIX_TECH_NAME"].ToString().Trim();
  }
}
