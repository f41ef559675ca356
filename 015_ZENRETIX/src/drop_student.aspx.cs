/*
 * Runs an ASP.NET Web Forms page that withdraws one student from attendance as of a chosen school
 * day. It follows separate rules for IA, NE, WI and MN, taken from the state of the first
 * building's license specs. Page_Load gates the form behind certification checks, a district login
 * and a user privilege, then fills the student list, the day list and the state's code lists; the
 * selection handlers only enable fields or change notes. btn_drop_Click validates, builds its SQL
 * as strings and runs most of it in one transaction, with the MARSS and next-year updates run on
 * their own. The chosen student is carried across postbacks by the ViewState properties and the
 * session key studentID, and LoadStudentInfo must run before a drop so that pStuRefNum is set.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data;
using AjaxControlToolkit;
using MySql.Data.MySqlClient;
using TelmeLio;
using RalraTo;
using GalmeNia;
using PrireTia;
using CalroLin;
using DalmeVia;
using BririVio;
using NorleTro;


public partial class drop_student : Page
{
  /// <summary>
  /// Reference number of the selected student, kept in ViewState so it survives postbacks; it reads
  /// as an empty string until LoadStudentInfo sets it, and btn_drop_Click puts it unquoted into
  /// every statement it builds.
  /// </summary>
  public string pStuRefNum {
    get {
      String sVal = (String)ViewState["StuRefNum"];
      if (sVal != null)
        return sVal;
      else
        return String.Empty;

    }
    set { ViewState["StuRefNum"] = value; }
  }

  /// <summary>
  /// StudentID of the selected student, kept in ViewState under its own key; it mirrors the list
  /// box value and is copied into Session["studentID"] so the same student is selected again when
  /// the page next loads.
  /// </summary>
  public string pStuIDNum
  {
    get
    {
      String sVal = (String)ViewState["pStuIDNum"];
      if (sVal != null)
        return sVal;
      else
        return String.Empty;

    }
    set { ViewState["pStuIDNum"] = value; }
  }

  protected void Page_Load(object sender, EventArgs e)
  {
    // All state decisions in Page_Load use the first building's state, while some later checks
    // read CurrentBuildingSpecs instead; both sources are used as they stand.
    string sState = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;

    if (!Page.IsPostBack) {
      // The school year comes from the session as a short; every year rule below compares against
      // it, for example the checks that start at 2024 or 2025.
      short schoolSpecsYear = Convert.ToInt16(Context.Session["schoolSpecsYear"]);
      int iIowaCompletionYear = schoolSpecsYear + 1;
      // The cutoff is July 1 of the following calendar year; for schoolSpecsYear 2024 it parses
      // "2025/7/1", and the two controls below appear only once the server clock is past that
      // moment.
      DateTime IowaCompletionDate = DateTime.Parse(iIowaCompletionYear.ToString() + "/7/1");
      DateTime now = DateTime.Now;

      // Each pre-certification panel shows only for its own state while that state's certification
      // for the year is not complete, so at most one of them is visible.
      pnl_iowa_precertification.Visible = (sState == "IA") && !Certification.IsIowaCertified(schoolSpecsYear);
      pnl_nebraska_precertification.Visible = (sState == "NE") && !Certification.IsNebraskaAttendanceAndEnrollmentHistoryReady(schoolSpecsYear);
      pnl_wisconsin_precertification.Visible = (sState == "WI") && !Certification.IsWisconsinCertified(schoolSpecsYear);

      pnl_after_july_1.Visible = DateTime.Compare(now, IowaCompletionDate) > 0;

      lbl_after_july_1.Visible = DateTime.Compare(now, IowaCompletionDate) > 0;

      // This repeats the three panel conditions; while certification is pending, both district
      // panels stay hidden and none of the lists below are loaded.
      if ((sState == "IA" && !Certification.IsIowaCertified(schoolSpecsYear)) || (sState == "NE" && !Certification.IsNebraskaAttendanceAndEnrollmentHistoryReady(schoolSpecsYear)) || (sState == "WI" && !Certification.IsWisconsinCertified(schoolSpecsYear))) {
        pnl_notindistrict.Visible = false;
        pnl_indistrict.Visible = false;
      } else if (!Lic_Specs.LoggedIntoDistrict()) {
        pnl_notindistrict.Visible = true;
        pnl_indistrict.Visible = false;
      } else {
        pnl_notindistrict.Visible = false;
        pnl_indistrict.Visible = true;

        // Response.Redirect with one argument ends the response, so a user who fails the privilege
        // check with argument 1 never reaches the list loading below.
        if (!CurrentUserSettings.GetCurrentUserPriv(1)) {
          Context.Response.Redirect("~/NotAuth.aspx");
        }

        // The rendered client IDs are passed to the ListBoxFind script so that each keystroke in
        // the find box searches the student list on the browser side.
        string txt = txt_find.ClientID.ToString();
        string lbox = lbox_students.ClientID.ToString();

        txt_find.Attributes.Add("onkeyup", "return ListBoxFind('" + txt + "' , '" + lbox + "');");

        LoadStudents();

        // Student-dependent setup runs only when the list has at least one student; with an empty
        // list, LoadStudentInfo is never called and pStuRefNum stays empty.
        if (lbox_students.Items.Count > 0) {
          string studID = "0";

          // A missing, "0" or empty session id selects the first student; any other value tries to
          // reselect the student chosen on an earlier visit.
          if ((Session["studentID"] == null) || (Session["studentID"].ToString() == "0") || (Session["studentID"].ToString() == "")) {
            lbox_students.SelectedIndex = 0;
          } else {
            studID = Session["studentID"].ToString();
            pStuIDNum = studID;
            lbox_students.SelectedValue = pStuIDNum;
          }
          // If no value ends up selected, the first student is chosen and the session id is
          // cleared; otherwise the session is brought in line with the actual selection.
          if (lbox_students.SelectedValue == "") {
            lbox_students.SelectedIndex = 0;
            Session["studentID"] = null;
          } else {
            Session["studentID"] = lbox_students.SelectedValue;
          }

          // The WI grade list is bound before LoadStudentInfo, because that method sets
          // ddl_next_year_grade.SelectedValue, which needs the items to be present.
          if (sState == "WI") {
            DataTable GradeLevelsList = Student.LoadGradeLevels();
            ddl_next_year_grade.DataTextField = "GradeLevelDescription";
            ddl_next_year_grade.DataValueField = "GradeLevel";
            ddl_next_year_grade.DataSource = GradeLevelsList;
            ddl_next_year_grade.DataBind();
          }

          LoadStudentInfo();

        }

        // LoadDays may disable the drop button and show a warning when the building has no day
        // records.
        LoadDays();
        int prior_year = schoolSpecsYear - 1;
        // Builds the two-digit year pair used in year-specific table names; for schoolSpecsYear
        // 2024 this gives "24" + "25" = "2425".
        string tablenewyear = (schoolSpecsYear % 100).ToString("00") + ((schoolSpecsYear + 1) % 100).ToString("00");
        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
        string sBuildingNum = Lic_Specs.CurrentBuildingSpecs().lic_Number;
        string sStaticBuildingsTableName = SqlTableDefinitions.GetAYearTablename("static_buildings", tablenewyear);
        // Reads the building row from that year's static_buildings table to learn whether the
        // school is private.
        DataTable changedBuildingsRecords = DataAccess.RunSqlQuerywithDataTable("SELECT sb.BuildingNumber , sb.DbBuildingNumber , sb.BuildingName , sb.IsPrivateSchool " + " FROM " + sStaticBuildingsTableName + " sb " + " WHERE sb.BuildingNumber=" + sBuildingNum + ";");
        bool bSchoolIsPublic = true;

        // The school counts as public unless exactly one matching row exists and its
        // IsPrivateSchool value is true; zero or several rows leave it public.
        if (changedBuildingsRecords.Rows.Count == 1) {
          bSchoolIsPublic = !Convert.ToBoolean(changedBuildingsRecords.Rows[0]["IsPrivateSchool"]);
        }

        // For NE public schools from 2024 on, a non-empty import_enrollment_history_prior_year
        // preference for the year turns the warning label off; an empty one shows the import
        // message.
        if (sState == "NE" & bSchoolIsPublic && schoolSpecsYear >= 2024) {
          string message = "";
          // The message argument is passed by reference and receives any text the preference
          // loader reports; only the returned key value decides the branch.
          string sPriorYearEnrollmentImportCompletedKey = Common_thread_safe.LoadKeyValueFromPreference(schoolSpecsYear, -1, "import_enrollment_history_prior_year", "", conn, ref message);

          if (!string.IsNullOrEmpty(sPriorYearEnrollmentImportCompletedKey)) {
            btn_drop.Enabled = true;
            lbl_disabled.Visible = false;
          } else {
            btn_drop.Enabled = false;
            lbl_disabled.Visible = true;
            lbl_disabled.Text = "Please import enrollment history from prior year before using this option.";
          }

        }

        // For IA from 2024 on, the import check applies only when prior-year data exists and the
        // SIF agent endpoint preference is set; with no prior-year data the button is enabled, and
        // with a blank endpoint nothing is changed.
        if (sState == "IA" && schoolSpecsYear >= 2024) {
          if (SqlGenericFunctions.DoesSchoolYearDataExist((short)prior_year)) {
            string message = Common.LoadKeyValueFromPreference(0, -1, Enum.GetName(typeof(BririVio.Sif.Agent_API_monitoring_keys), BririVio.Sif.Agent_API_monitoring_keys.sif_agent_api_endpoint));
            if (message != "") {
              message = "";
              string sPriorYearEnrollmentImportCompletedKey = Common_thread_safe.LoadKeyValueFromPreference(schoolSpecsYear, -1, "import_enrollment_history_prior_year", "", conn, ref message);

              if (!string.IsNullOrEmpty(sPriorYearEnrollmentImportCompletedKey)) {
                btn_drop.Enabled = true;
                lbl_disabled.Visible = false;
              } else {
                btn_drop.Enabled = false;
                lbl_disabled.Visible = true;
                lbl_disabled.Text = "Please import enrollment history from prior year before using this option.";
              }
            }
          } else {
            btn_drop.Enabled = true;
            lbl_disabled.Visible = false;
          }
        }

        // For Ralsavio public schools from 2024 on, the preference key is built by prefixing the
        // building number, so the check is per building.
        if (sState == "MN" & bSchoolIsPublic && schoolSpecsYear >= 2024) {
          // The building number used here is the current building's, not the first building's used
          // for sState.
          string sBuildingNumber = Lic_Specs.CurrentBuildingSpecs().lic_Number;
          string message = "";
          // An empty value for the building-prefixed marss_update_from_last_eoy key means the EOY
          // MARSS update has not been recorded, so the message asks for it.
          string sEOYMARSSUpdated = Common_thread_safe.LoadKeyValueFromPreference(schoolSpecsYear, -1, sBuildingNumber + "marss_update_from_last_eoy", "", conn, ref message);

          if (!string.IsNullOrEmpty(sEOYMARSSUpdated)) {
            btn_drop.Enabled = true;
            lbl_disabled.Visible = false;
          } else {
            btn_drop.Enabled = false;
            lbl_disabled.Visible = true;
            lbl_disabled.Text = "Please Update MARSS from Last EOY before using this option.";
          }
        }

        // The RalvoBex profile is read for the year pair on every state, though only the WI check
        // below uses it.
        string sWisconsinRalvoBexProfile = Common_thread_safe.GetWisconsinRalvoBexProfile(conn, tablenewyear);

        // For Wisconsin, the import check applies only when the RalvoBex profile is "Choice".
        if (sState == "WI" && sWisconsinRalvoBexProfile == "Choice" && schoolSpecsYear >= 2024) {
          string message = "";
          string sPriorYearEnrollmentImportCompletedKey = Common_thread_safe.LoadKeyValueFromPreference(schoolSpecsYear, -1, "import_enrollment_history_prior_year", "", conn, ref message);

          if (!string.IsNullOrEmpty(sPriorYearEnrollmentImportCompletedKey)) {
            btn_drop.Enabled = true;
            lbl_disabled.Visible = false;
          } else {
            btn_drop.Enabled = false;
            lbl_disabled.Visible = true;
            lbl_disabled.Text = "Please import enrollment history from prior year before using this option.";
          }
        }

        // IA binds an empty drop-code list because IA takes its code from ddl_exit_code; every
        // other state loads its drop codes and preselects the state default.
        if (sState == "IA") {
          ddl_drop_code.DataSource = "";
          ddl_drop_code.DataBind();
        } else {
          LoadAttendanceDropCodes();
          ddl_drop_code.SelectedValue = Attendance.GetDefaultDropCode(sState);
        }

        string dropCodeComment = "";

        // Only MN shows a note for the preselected drop code; other states leave
        // lbl_drop_code_note untouched.
        if (Lic_Specs.CurrentBuildingSpecs().lic_State == "MN") {
          dropCodeComment = GetCommentFromDropCode(ddl_drop_code.SelectedValue);
          lbl_drop_code_note.Text = dropCodeComment;
        }

        // Exit codes apply only to IA; for every other state the exit list is bound empty.
        if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA") {
          LoadEnrollmentExitCodes();
          ddl_exit_code.SelectedValue = "1"; //Initialize this so that the destination code is also initialized properly.
        } else {
          ddl_exit_code.DataSource = "";
          ddl_exit_code.DataBind();
        }
        // This runs after the prerequisite checks above and disables the button on every first
        // load; lbox_days_OnSelectedIndexChanged enables it again once a day is picked and day
        // records exist.
        btn_drop.Enabled = false;
        btn_drop.ForeColor = System.Drawing.Color.Gray;

        if (sState == "IA") {
          // IA defaults: destination code "99", a blank first entry in the accountable-school
          // list, and disabled location and received-services fields until the code handlers
          // enable them.
          LoadDestinationCodes();
          ddl_destination_code.SelectedValue = "99";
          DataTable buildingList = LoadBuildingsForThisDistrict();

          ddl_tuitioned_out_accountable_school.DataTextField = "text";
          ddl_tuitioned_out_accountable_school.DataValueField = "value";
          ddl_tuitioned_out_accountable_school.DataSource = buildingList;
          ddl_tuitioned_out_accountable_school.DataBind();
          // The inserted blank item at index 0 lets the user leave the accountable school unset,
          // which btn_drop_Click writes as NULL.
          ddl_tuitioned_out_accountable_school.Items.Insert(0, new ListItem("", ""));
          ddl_tuitioned_out_accountable_school.SelectedIndex = 0;

          lbl_destination_location.Enabled = false;
          txt_destination_location.Enabled = false;
          txt_destination_location.Text = "";

          LoadReceivedEducationalServicesCodes();
          ddl_rec_ed_services.Enabled = false;
          ddl_rec_ed_services.SelectedValue = "99";

        } else if (sState == "WI") {

          // For WI, both transfer lists come from the year's LEA and school tables, sorted by
          // name, with Text and Value aliases to match the list bindings.
          string sLEAsTable = SqlTableDefinitions.GetAYearTablename("static_RalvoBex_LEAs");
          string sSchoolsTable = SqlTableDefinitions.GetAYearTablename("static_RalvoBex_schools");
          DataTable LEAslist = DataAccess.RunSqlQuerywithDataTable("SELECT NameOfInstitution AS Text , LEA_ID AS Value " + "FROM " + sLEAsTable + " ORDER BY NameOfInstitution;");

          // When a table is empty, a single row with value "0" tells the user how to load the
          // data, and it is that "0" value that is preselected below.
          if (LEAslist.Rows.Count == 0) {
            LEAslist.Rows.Add(new object[] { "No data - update your LEAs and Schools using the Tables tab of Wisconsin - WISEdata - Start Year" , "0" });
          }

          ddl_expected_transfer_education_organization.DataTextField = "Text";
          ddl_expected_transfer_education_organization.DataValueField = "Value";
          ddl_expected_transfer_education_organization.DataSource = LEAslist;
          ddl_expected_transfer_education_organization.DataBind();
          ddl_expected_transfer_education_organization.SelectedValue = "0";

          DataTable Schoolslist = DataAccess.RunSqlQuerywithDataTable("SELECT NameOfInstitution AS Text , SchoolID AS Value " + "FROM " + sSchoolsTable + " ORDER BY NameOfInstitution;");

          if (Schoolslist.Rows.Count == 0) {
            Schoolslist.Rows.Add(new object[] { "No data - update your LEAs and Schools using the Tables tab of Wisconsin - WISEdata - Start Year", "0" });
          }

          ddl_expected_transfer_school.DataTextField = "Text";
          ddl_expected_transfer_school.DataValueField = "Value";
          ddl_expected_transfer_school.DataSource = Schoolslist;
          ddl_expected_transfer_school.DataBind();
          ddl_expected_transfer_school.SelectedValue = "0";

        } else {
          // States other than IA and WI reset the received-services and destination fields, which
          // sit in IA-only areas of the form.
          ddl_rec_ed_services.SelectedValue = "0";
          txt_destination_location.Text = "";
        }
        if (sState == "MN") {
          lbl_drop_code.Text = "Drop / Status End Code: ";
        }
        // Placeholder visibility follows sState: IA-only and non-IA areas are exclusive, WI and MN
        // get their own areas, and the next-year grade editor shows only for WI from 2025. The
        // history-check and accountable-school areas start hidden and are opened later by the
        // handlers.
        ph_non_iowa.Visible = sState != "IA";
        ph_iowa_only.Visible = sState == "IA";
        ph_wisconsin_only.Visible = sState == "WI";
        ph_edit_next_year_grade.Visible = sState == "WI" && schoolSpecsYear >= 2025;
        ph_ralsavio_only.Visible = sState == "MN";
        ph_ralsavio_links_only.Visible = sState == "MN";
        ph_check_for_related_history_records.Visible = false;
        ph_tuitioned_out_accountable_school.Visible = false;
      }
    }
  }

  /// <summary>
  /// Returns every building in the year's static_buildings table, with the building number as the
  /// value and "number - name" as the text, for example "5 - " followed by the building name.
  /// </summary>
  protected DataTable LoadBuildingsForThisDistrict()
  {
    string sStaticBuildingsTableName = SqlTableDefinitions.GetAYearTablename("static_buildings");
    return DataAccess.RunSqlQuerywithDataTable("SELECT BuildingNumber AS Value, CONCAT(BuildingNumber,' - ',BuildingName) AS Text FROM " + sStaticBuildingsTableName + ";");
  }

  /// <summary>
  /// Loads the selected student's row and stores its StuRefNum and StudentID in ViewState and the
  /// session; both the drop and the history checks depend on this.
  /// </summary>
  protected void LoadStudentInfo()
  {
    string sStudentsTableName = SqlTableDefinitions.GetAYearTablename("Students");
    string sState = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;

    string studentID = lbox_students.SelectedValue;
    // The selected value is quoted through ToSqlLiteral; the query returns one row per matching
    // StudentID in the year's Students table.
    DataTable studentInfo = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum , DbBuildingNumber , Grade , KindergartenGroup FROM " + sStudentsTableName + " WHERE StudentID = " + ToSqlLiteral(studentID) + ";");
    // Reads row 0 directly, so this line needs the selected student to exist in the Students
    // table.
    pStuRefNum = studentInfo.Rows[0]["StuRefNum"].ToString();
    pStuIDNum = studentID;
    Session["studentID"] = pStuIDNum;

    // For WI, the next-year grade starts at "0" and is then set to the student's current grade, so
    // the list must already contain that grade value.
    if (sState == "WI") {
      ddl_next_year_grade.SelectedValue = "0";
      if (studentInfo.Rows.Count > 0) {
        ddl_next_year_grade.SelectedValue = Convert.ToString(studentInfo.Rows[0]["Grade"]);
      }
    }

  }

  /// <summary>
  /// Fills the student list with students who are still in attendance on the last school day:
  /// named, with Grade not 98, IncludeInAttendance 1, and neither AM nor PM code 5 on that day.
  /// </summary>
  protected void LoadStudents()
  {
    string tablename = SqlTableDefinitions.GetAYearTablename("Students");
    string attable = SqlTableDefinitions.GetAYearTablename("Attendance_View");
    string infotable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", 0);
    // Reads LastSchoolDayNumber from the first row of the admin info table, and the attendance
    // filter below is tested on that day only.
    DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT LastSchoolDayNumber FROM " + infotable + ";");
    int sDayNumber = Convert.ToInt32(dt.Rows[0]["LastSchoolDayNumber"]);
    DataTable studentList = new DataTable();
    string sqlText = "";
    // A district login lists students from all buildings; a building login adds a filter on the
    // current building's number. The two queries are otherwise the same.
    if (Lic_Specs.LoggedIntoDistrict()) {
      // DISTINCT removes the repeats produced by joining one attendance row per day; non-members
      // get a trailing '*' in their display name, and apostrophes are stripped from last names
      // when sorting.
      sqlText = "SELECT DISTINCT s.StudentID , s.StuRefNum , (CASE WHEN s.IsMember = 1 THEN CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), '*') END) AS FullName " + "FROM " + tablename + " s JOIN " + attable + " a ON s.StuRefNum = a.StuRefNum " + "WHERE s.LastName <> '' AND s.FirstName <> '' AND s.Grade <> 98 AND s.IncludeInAttendance = 1 " + "AND s.StuRefNum IN (SELECT StuRefNum FROM " + attable + " WHERE DayNumber = " + sDayNumber + " AND AmCode <> 5 AND PmCode <> 5) " + "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
    } else {
      sqlText = "SELECT DISTINCT s.StudentID , s.StuRefNum , (CASE WHEN s.IsMember = 1 THEN CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), '*') END) AS FullName " + "FROM " + tablename + " s JOIN " + attable + " a ON s.StuRefNum = a.StuRefNum " + "WHERE s.LastName <> '' AND s.FirstName <> '' AND s.Grade <> 98 AND s.IncludeInAttendance = 1 " + "AND s.StuRefNum IN (SELECT StuRefNum FROM " + attable + " WHERE DayNumber = " + sDayNumber + " AND AmCode <> 5 AND PmCode <> 5) " + "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
    }

    studentList = DataAccess.RunSqlQuerywithDataTable(sqlText);
    lbox_students.DataTextField = "FullName";
    lbox_students.DataValueField = "StudentID";
    lbox_students.DataSource = studentList;
    lbox_students.DataBind();
  }

  /// <summary>
  /// Binds the building's attendance days for the session's SQL year and records how many day rows
  /// exist in a hidden field that later handlers read.
  /// </summary>
  protected void LoadDays()
  {
    string sState = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
    int iBuildingNumber = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

    string schoolYear = Context.Session["currentSQLYear"].ToString();
    DataTable attendance_days = Common.LoadDaysByBuilding(iBuildingNumber, schoolYear);

    lbox_days.DataValueField = "DayNumber";
    lbox_days.DataTextField = "Day";
    lbox_days.DataSource = attendance_days;
    lbox_days.DataBind();

    // IA and NE get an extra entry at index 0 with value "0", which lets the drop take effect
    // before the school year starts; btn_drop_Click then reads the date from Items[1].
    if (sState == "IA" || sState == "NE") {
      lbox_days.Items.Insert(0, new ListItem("0 - Prior to School Year", "0"));
    }

    // The stored count excludes the inserted day-0 entry, so a building with no days disables the
    // drop even for IA and NE.
    hdn_number_of_day_records.Value = attendance_days.Rows.Count.ToString();
    if (Convert.ToInt16(hdn_number_of_day_records.Value) == 0) {
      btn_drop.Enabled = false;
      btn_drop.ForeColor = System.Drawing.Color.Gray;
      lbl_no_days_warning.Text = Attendance_thread_safe.NoDaysDefinedErrorMessage;
      lbl_no_days_warning.Enabled = true;
      lbl_no_days_warning.ForeColor = System.Drawing.Color.Red;
    }
  }

  /// <summary>
  /// NE uses its own drop-page list of codes, while every other state uses the generic by-state
  /// list; both are read from text and value columns.
  /// </summary>
  protected void LoadAttendanceDropCodes()
  {
    string sState = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
    DataTable dt = new DataTable();
    if (sState == "NE") {
      dt = RalraTo.Attendance.LoadAttendanceDropCodes_Nebraska_DropStudentPage(sState, false);
    } else {
      dt = RalraTo.Attendance.LoadAttendanceDropCodesByState(sState, false);
    }
    ddl_drop_code.DataTextField = "text";
    ddl_drop_code.DataValueField = "value";
    ddl_drop_code.DataSource = dt;
    ddl_drop_code.DataBind();
  }

  /// <summary>
  /// Binds the state's enrollment exit codes; Page_Load calls it only for IA.
  /// </summary>
  protected void LoadEnrollmentExitCodes()
  {
    string sState = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
    DataTable dt = NorleTro.Student.LoadEnrollmentExitCodesByState(sState);
    ddl_exit_code.DataTextField = "text";
    ddl_exit_code.DataValueField = "value";
    ddl_exit_code.DataSource = dt;
    ddl_exit_code.DataBind();
  }

  /// <summary>
  /// Binds destination codes chosen by school year rather than by state; the result of the building
  /// lookup on the first line is not used.
  /// </summary>
  protected void LoadDestinationCodes()
  {
    Lic_Specs.GetABuildingSpecsByIndex(0);
    short schoolYear = Convert.ToInt16(Context.Session["schoolSpecsYear"]);
    DataTable dt = NorleTro.Student.LoadEnrollmentDestinationCodes(schoolYear.ToString());
    ddl_destination_code.DataTextField = "text";
    ddl_destination_code.DataValueField = "value";
    ddl_destination_code.DataSource = dt;
    ddl_destination_code.DataBind();
  }

  /// <summary>
  /// Binds the state's received-educational-services codes, which Page_Load loads only for IA.
  /// </summary>
  protected void LoadReceivedEducationalServicesCodes()
  {
    string sState = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
    DataTable dt = NorleTro.Student.LoadReceivedEducationalServicesByState(sState);
    ddl_rec_ed_services.DataTextField = "text";
    ddl_rec_ed_services.DataValueField = "value";
    ddl_rec_ed_services.DataSource = dt;
    ddl_rec_ed_services.DataBind();
  }

  /// <summary>
  /// Reloads the student's keys whenever the list selection changes, so a drop always uses the
  /// student now selected.
  /// </summary>
  protected void lbox_students_OnSelectedIndexChanged(object sender, EventArgs e)
  {
    LoadStudentInfo();
  }

  /// <summary>
  /// Enables the drop button only when the building has day records; with zero records, picking an
  /// entry leaves it disabled. The update panel is refreshed so the button state renders.
  /// </summary>
  protected void lbox_days_OnSelectedIndexChanged(object sender, EventArgs e)
  {
    if (Convert.ToInt16(hdn_number_of_day_records.Value) != 0) {
      btn_drop.Enabled = true;
      btn_drop.ForeColor = System.Drawing.Color.Black;
    }
    update_panel_main.Update();
  }

  /// <summary>
  /// Returns the comment for a Ralsavio drop code whose rows cover the session school year as a
  /// start or end year. It returns an empty string for an empty code or when no row matches.
  /// </summary>
  protected string GetCommentFromDropCode(string drop_code)
  {
    // The MN drop-code table name is fixed and has no year suffix; the school year is filtered in
    // the WHERE clause instead.
    string comment = "";
    string sAttendanceDropCodesTableName = "Static_AttendanceDropCodes_MN";
    short schoolYear = Convert.ToInt16(Context.Session["schoolSpecsYear"]);
    // For schoolYear 2024, this matches rows whose start or end fall year is 2024, so a code valid
    // for 2023–2024 or 2024–2025 is found.
    string sNewSchoolYearAndExpression = " WHERE (StartYearAsOfFall = " + schoolYear.ToString() + " OR EndYearAsOfFall = " + schoolYear.ToString() + ") ";

    if (drop_code != "") {
      DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT Code, Comment FROM " + sAttendanceDropCodesTableName + sNewSchoolYearAndExpression + " AND Code = " + ToSqlLiteral(drop_code) + ";");
      if (dt.Rows.Count > 0) {
        // When several rows match, the first one returned supplies the comment.
        comment = dt.Rows[0]["Comment"].ToString();
      }
    }
    return comment;
  }

  /// <summary>
  /// Refreshes the note under the drop code on each change, but only for MN buildings; an unmatched
  /// code clears the note to an empty string.
  /// </summary>
  protected void ddl_drop_code_OnSelectedIndexChanged(object sender, EventArgs e)
  {
    string dropCodeComment = "";
    if (Lic_Specs.CurrentBuildingSpecs().lic_State == "MN") {
      dropCodeComment = GetCommentFromDropCode(ddl_drop_code.SelectedValue);
      lbl_drop_code_note.Text = dropCodeComment;
    }
  }

  /// <summary>
  /// IA handler that sets, from the chosen exit code, whether the received-services list is
  /// editable and whether the accountable-school field is shown.
  /// </summary>
  protected void ddl_exit_code_OnSelectedIndexChanged(object sender, EventArgs e)
  {
    MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
    string schoolYear = Context.Session["currentSQLYear"].ToString();
    string exitCode = ddl_exit_code.SelectedValue;
    string sBuildingNum = Lic_Specs.CurrentBuildingSpecs().lic_Number;
    // Checks whether the current building is a nonpublic IA school for the session's SQL year; the
    // result affects only the accountable-school visibility below.
    bool isIowaNonpublicSchool = Iowa_thread_safe.IsIowaNonpublicSchool(conn, schoolYear, sBuildingNum);
    short schoolSpecsYear = Convert.ToInt16(Context.Session["schoolSpecsYear"]);

    // Before 2016, codes 5, 9 and 29 enable the received-services list; from 2016 only 5 and 29
    // do. Each branch resets the selection to "99", so only Enabled differs.
    if ((exitCode == "5" || exitCode == "9" || exitCode == "29") && schoolSpecsYear < 2016) { //depends on next year and public vs. nonpublic for value
      ddl_rec_ed_services.Enabled = true;
      ddl_rec_ed_services.SelectedValue = "99";
    } else if ((exitCode == "5" || exitCode == "29") && schoolSpecsYear >= 2016) { //depends on next year and public vs. nonpublic for value
      ddl_rec_ed_services.Enabled = true;
      ddl_rec_ed_services.SelectedValue = "99";
    } else {
      ddl_rec_ed_services.Enabled = false;
      ddl_rec_ed_services.SelectedValue = "99";
    }

    // The accountable-school field shows only for exit code "3" in school years 2019 and 2020 at a
    // public school; for example, code "3" in 2021 keeps it hidden.
    ph_tuitioned_out_accountable_school.Visible = (exitCode == "3") && ((schoolSpecsYear >= 2019 && schoolSpecsYear < 2021) && !isIowaNonpublicSchool);
    // Leaving code "3" resets the list to its blank first item, so a hidden value is never saved.
    if (exitCode != "3") {
      ddl_tuitioned_out_accountable_school.SelectedIndex = 0;
    }
  }

  protected void ddl_destination_code_OnSelectedIndexChanged(object sender, EventArgs e)
  {
    string destinationCode = ddl_destination_code.SelectedValue;
    // The listed destination codes disable the location field; every other code enables it. The
    // typed text is kept either way, and btn_drop_Click writes it whenever it is not empty and not
    // "0".
    if (destinationCode == "0" || destinationCode == "4" || destinationCode == "9" || destinationCode == "10" || destinationCode == "11" || destinationCode == "12" || destinationCode == "13") {
      lbl_destination_location.Enabled = false;
      txt_destination_location.Enabled = false;
    } else {
      lbl_destination_location.Enabled = true;
      txt_destination_location.Enabled = true;
    }
  }

  protected void ddl_rec_ed_services_OnSelectedIndexChanged(object sender, EventArgs e)
  {
  }

  /// <summary>
  /// Validates the drop, then builds every attendance, student, enrollment-history, last-location
  /// and course statement. These all run in one transaction, followed by the SIF or RalvoBex event,
  /// the MARSS and next-year updates, and a form reset. Each early return leaves the data
  /// untouched.
  /// </summary>
  protected void btn_drop_Click(object sender, EventArgs e)
  {
    string sState = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
    short schoolYear = Convert.ToInt16(Context.Session["schoolSpecsYear"]);
    // For NE from 2021 on, drop code "201" is refused with a browser alert before any data is read
    // or written.
    if (sState == "NE" && schoolYear >= 2021 && ddl_drop_code.SelectedValue == "201") {
      ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "BadDropCode",
       "<script language='javascript'>alert('201 is no longer a valid drop code.'); </script>", false);
      return;
    }

    // For WI from 2025 on, an empty next-year grade stops the drop, because the enrollment-history
    // update below writes NextYearGrade for those years.
    if (sState == "WI" && schoolYear >= 2025 && ddl_next_year_grade.SelectedValue == "") {
      ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NextYearGradeLevelRequired",
       "<script language='javascript'>alert('Next Year Grade Level is required.'); </script>", false);
      return;
    }

    // The user name comes from the session user object and is written into UpdateUsername on every
    // statement built below.
    string username = ((CurrentUserSettings)Session["currUserObject"]).UserName;
    // The state validators get the page, and a false result stops the drop before any write; MN
    // and other states skip this step.
    if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA") {
      if (!Attendance.ValidateEnrollmentHistoryRecordForAStudent_IA(pStuRefNum, this)) {
        return;
      }
    } else if (Lic_Specs.CurrentBuildingSpecs().lic_State == "NE") {
      if (!Attendance.ValidateEnrollmentHistoryRecordForAStudent_NE(pStuRefNum, this)) {
        return;
      }
    } else if (Lic_Specs.CurrentBuildingSpecs().lic_State == "WI") {
      if (!Attendance.ValidateEnrollmentHistoryRecordForAStudent_WI(pStuRefNum, this)) {
        return;
      }
    }

    // All table names are resolved for the current year before any statement is built; the MARSS
    // name is used only on the MN path.
    string sAttendanceTableName = SqlTableDefinitions.GetAYearTablename("Attendance");
    string sAttLastLocationTableName = SqlTableDefinitions.GetAYearTablename("AttLastLocation");
    string sEnrollmentHistoryTableNameIA = SqlTableDefinitions.GetAYearTablename("EnrollmentHistoryV3");
    string sEnrollmentHistoryTableNameNE = SqlTableDefinitions.GetAYearTablename("EnrollmentHistory_NE");
    string sEnrollmentHistoryTableNameWI = SqlTableDefinitions.GetAYearTablename("EnrollmentHistory_WI");
    string sStudentTableName = SqlTableDefinitions.GetAYearTablename("Students");
    string sMarssTableName = SqlTableDefinitions.GetAYearTablename("Marss");

    string sysinfotable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", 0);
    DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT LastSchoolDayNumber FROM " + sysinfotable + ";");
    // The last school day bounds the loop that rewrites attendance after the drop day.
    int sDayNumber = Convert.ToInt32(dt.Rows[0]["LastSchoolDayNumber"]);

    string dropCode = "";
    string exitCode = "0";
    // IA takes both its exit code and its drop code from the exit-code list; other states use the
    // drop-code list and keep the unquoted placeholder "0" for exitCode, which only IA statements
    // use.
    if (sState == "IA") {
      exitCode = ToSqlLiteral(ddl_exit_code.SelectedValue);
      dropCode = ToSqlLiteral(ddl_exit_code.SelectedValue);
    } else {
      dropCode = ToSqlLiteral(ddl_drop_code.SelectedValue);
    }
    // The day value comes from the list; the button is enabled only after a day is chosen, so a
    // selection is expected here.
    int dayNumberToDropAt = Convert.ToInt16(lbox_days.SelectedValue);

    string dayInfo = "";
    string date = "";
    // Day 0 (the inserted prior-to-year entry) has no date of its own, so the date text is taken
    // from Items[1], the first real day.
    if (dayNumberToDropAt > 0) {
      dayInfo = lbox_days.SelectedItem.Text;
    } else {
      dayInfo = lbox_days.Items[1].Text;
    }
    //This date will need to be reformatted in mysql updates
    int iIndex = dayInfo.IndexOf("-");
    int iStartNumeric = 0;
    if (iIndex < 10) {
      iStartNumeric = iIndex + 2;
    }

    date = dayInfo.Substring(iStartNumeric, 10);
    // date keeps the server's short-date form, which is later matched against ExitDateString built
    // in SQL as month/day/year without padding; the match succeeds only when the two forms agree.
    // dayInfo receives the MySQL form.
    date = Convert.ToDateTime(date).ToShortDateString();
    dayInfo = Common_thread_safe.ReformatDateForMySQL(date);
    // Same two-digit year pair as in Page_Load, for example "2425" for 2024, used for the
    // integrations table and for RalvoBex lookups.
    string tablenewyear = (schoolYear % 100).ToString("00") + ((schoolYear + 1) % 100).ToString("00");

    if (sState == "WI") {

      string sIntegrationsTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", tablenewyear);
      // Reads the enabled integration row for the SIF vendor id; only its Profile and
      // IsSpecialEdEnabled values drive the checks below.
      DataTable IntegrationsRecord = DataAccess.RunSqlQuerywithDataTable(
          "SELECT VendorID, VendorName, IsEnabled, IsSpecialEdEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret, Profile " +
          "FROM " + sIntegrationsTableName + " WHERE IsEnabled=1 AND VendorID=" + BririVio.Sif.Vendor.vendor_ID.ToString() + ";"
      );

      string vendor_sis_vendor = "";
      bool vendor_is_special_ed_enabled = false;

      // With no enabled integration row, the profile stays empty and special ed stays disabled, so
      // none of the WI history checks run.
      if (IntegrationsRecord.Rows.Count > 0)
      {
        string vendor_api_url = IntegrationsRecord.Rows[0]["ApiUrl"].ToString();
        string vendor_oauth_url = IntegrationsRecord.Rows[0]["OauthUrl"].ToString();
        string vendor_client_key = IntegrationsRecord.Rows[0]["ClientKey"].ToString();
        string vendor_client_secret = IntegrationsRecord.Rows[0]["ClientSecret"].ToString();
        vendor_sis_vendor = IntegrationsRecord.Rows[0]["Profile"].ToString();
        bool vendor_is_enabled = Convert.ToBoolean(IntegrationsRecord.Rows[0]["IsEnabled"]);
        vendor_is_special_ed_enabled = Convert.ToBoolean(IntegrationsRecord.Rows[0]["IsSpecialEdEnabled"]);
      }

      // Counters and flags start in the passing state, so a check that is skipped never blocks the
      // drop.
      int iSPEDRecordsNU = 0;
      int iSPEDRecordsBI = 0;
      int iSubPopRecordsNU = 0;
      bool bOkToDropCCSSubPop = true;
      bool bOkToDropBasedOnExitDate2 = true;
      bool bOkToDropEndDateHomeless = true;
      //For public books, check for history records that indicate that this might need to be corrected first
      ph_completed_term_warning_wi.Visible = false;
      // Special education checks run only when the vendor enables them and the profile is
      // "Public".
      if (vendor_is_special_ed_enabled && vendor_sis_vendor == "Public") {
        iSPEDRecordsNU = GetSpecialEdHistoryRecordsWithNoEndDate();
        iSPEDRecordsBI = GetSpecialEdHistoryRecordsWithBadExitInfo();
      }

      if (vendor_sis_vendor == "Public") {
        iSubPopRecordsNU = GetProgramHistoryRecordsWithNoEndDate_ExcludingHomeless();
        lbl_exit_date_mismatch_program_history_message.Text = "";

        // Program-history checks (504, CEIS and homeless) run for the "Public" profile whether or
        // not special ed is enabled.
        bOkToDropEndDateHomeless = ValidateProgramHistoryExitDate(dayInfo);
        if (!bOkToDropEndDateHomeless) {
          lbl_exit_date_mismatch_program_history_message.Text = "This student's Drop Date is prior to their Program History (homeless) end date.   Either select a different Drop Date or edit this student's program history (Homeless) by using Edit - Student Data.";
        }
      }

      if (vendor_is_special_ed_enabled && vendor_sis_vendor == "Public") {
        lbl_exit_date_mismatch_sped_history_message.Text = "";
        bOkToDropBasedOnExitDate2 = ValidateSpecialEdHistoryExitDate(dayInfo);
        if (!bOkToDropBasedOnExitDate2) {
          lbl_exit_date_mismatch_sped_history_message.Text = "This student's Drop Date is prior to their Special Education end date.   Either select a different Drop Date or edit this student's special education history by using Edit - Student Data.";
        }
      }

      // The graduation exit check applies only when drop code "54" is chosen.
      if (vendor_is_special_ed_enabled && vendor_sis_vendor == "Public" && ddl_drop_code.SelectedValue == "54") {
        lbl_special_ed_grad_info_message.Text = "";
        bOkToDropCCSSubPop = SpecialEdHistoryHasAppropriateGradExitInfo();
        if (!bOkToDropCCSSubPop) {
          lbl_special_ed_grad_info_message.Text = "This student has special education history records that do not have appropriate exit information. Graduates must have Special Education History - Reason Exited = Exited district due to enrollment exit code. You should edit this student's special education history to have the appropriate Reason Exited by using Edit - Student Data.";
        }
      }

      lbl_program_history_message.Text = "";
      if (iSubPopRecordsNU > 0) {
        lbl_program_history_message.Text = "This student has program history records (CEIS, Section 504) that do not have end dates.  You should edit these records to have end dates by using Edit - Student Data.";
      }

      lbl_special_ed_history_message.Text = "";
      lbl_special_ed_bad_info_message.Text = "";
      if (iSPEDRecordsNU > 0) {
        lbl_special_ed_history_message.Text = "This student has special education history records that do not have end dates.  You should edit these records to have end dates by using Edit - Student Data.";
      }
      if (iSPEDRecordsBI > 0) {
        lbl_special_ed_bad_info_message.Text = "This student has special education history records that do not have appropriate exit information.  Special Ed Exit Date and Reason Exiting Special Education must be set accordingly (both set or neither set).  You should edit this student's special education history record by using Edit - Student Data.";
      }

      // Any failing check opens the history-check area with its messages and returns before any
      // write.
      if (iSubPopRecordsNU > 0 || iSPEDRecordsNU > 0 || iSPEDRecordsBI > 0 || !bOkToDropCCSSubPop || !bOkToDropBasedOnExitDate2 || !bOkToDropEndDateHomeless) {
        ph_check_for_related_history_records.Visible = true;
        lbl_check_completed_term.Text = "";
        return;
      }
    }
    // This runs on its own, before the single transaction at the end, so that the LastLocation
    // UPDATE built below has a row to change.
    Attendance.EnsureRecordExists_AttendanceLastLocation(pStuRefNum, username);
    string updateStuTableText = "";
    string updateLastLocationText = "";
    // A day-0 drop for IA, NE or WI also removes the student from attendance and sets
    // LastLocation, from the exit code for IA and from the drop code for NE and WI. Every other
    // case only clears IsMember and leaves LastLocation alone.
    if (dayNumberToDropAt == 0 && sState == "IA") {
      updateStuTableText = "UPDATE " + sStudentTableName + " SET IsMember = 0, IncludeInAttendance = 0, UpdateUsername = '" + username + "', UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum + ";";
      updateLastLocationText = "UPDATE " + sAttLastLocationTableName + " SET LastLocation = " + exitCode + ", UpdateUsername = '" + username + "', UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum + ";";
    } else {
      if (dayNumberToDropAt == 0 && (sState == "NE" || sState == "WI")) {
        updateStuTableText = "UPDATE " + sStudentTableName + " SET IsMember = 0, IncludeInAttendance = 0, UpdateUsername = '" + username + "', UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum + ";";
        updateLastLocationText = "UPDATE " + sAttLastLocationTableName + " SET LastLocation = " + dropCode + ", UpdateUsername = '" + username + "', UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum + ";";
      } else {
        updateStuTableText = "UPDATE " + sStudentTableName + " SET IsMember = 0, UpdateUsername = '" + username + "', UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum + ";";
      }
    }
    string updateTablesText = "";
    string updateExitCode = "";
    string insertDropCode = "";
    string updateEnrollmentHistoryText = "";
    // All of the student's attendance rows are read once, and DataTable.Select then tests which
    // days already have rows without more queries.
    DataTable studentAttendanceRecords = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + sAttendanceTableName + " WHERE StuRefNum = " + pStuRefNum + ";");
    // Get existing attendance records, inc drop code
    if (studentAttendanceRecords.Select("DayNumber = " + dayNumberToDropAt.ToString()).Length > 0) {
      // If there is an existing record for n'th day, update attendance record
      updateExitCode = "UPDATE " + sAttendanceTableName + " SET DropCode = " + dropCode + " , UpdateUsername = '" + username + "' , UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum + " AND DayNumber = " + dayNumberToDropAt.ToString() + ";";
    } else {
      // With no row on the drop day, a row with codes 0/0 and the drop code is inserted, but only
      // for day numbers above 0; a day-0 drop gets no attendance row.
      if (dayNumberToDropAt > 0) {
        updateExitCode = "INSERT INTO " + sAttendanceTableName + " (StuRefNum, DayNumber, AmCode, PmCode, AddCode, DropCode, UpdateUsername, UpdateDate) VALUES ( " + pStuRefNum + ", " + dayNumberToDropAt.ToString() + ", 0, 0, NULL, " + dropCode + ", '" + username + "',NOW());";
      }
    }

    // Example: a drop on day 10 with a last school day of 15 changes days 11 to 15 only; each
    // changed day is set to code 5 with add and drop codes cleared, either by UPDATE or by INSERT.
    // Statements are appended to one semicolon-separated string.
    for (short day = 1; day <= sDayNumber; day++) {
      //Search if there is a day number in the student's record matching the column value of the lbox column
      if (studentAttendanceRecords.Select("DayNumber = " + day.ToString()).Length > 0) {
        //If it does exist, leave it alone if it is before the dday in question otherwise update it.
        if (day > dayNumberToDropAt) {
          updateTablesText += "UPDATE " + sAttendanceTableName + " SET AmCode = 5 , PmCode = 5 , AddCode = NULL , DropCode = NULL , UpdateUsername = '" + username + "' , UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum + " AND DayNumber = " + day.ToString() + ";";
        }
      } else {
        //Leave it blank if it does not exist and the day is before the day in question.
        //An attendance record is created if the day is after the day number in question with
        //an am and pm of 5 (in session code)
        if (day > dayNumberToDropAt) {
          insertDropCode += "INSERT INTO " + sAttendanceTableName + " (StuRefNum, DayNumber, AmCode, PmCode, AddCode, DropCode, UpdateUsername, UpdateDate) VALUES ( " + pStuRefNum + ", " + day.ToString() + ", 5, 5, NULL, NULL, '" + username + "',NOW());";
        }
      }
    }

    string updateLastLocationInMARSSText = "";
    // rowsAffected is a flag and not a row count: 1 selects the updated-MARSS message and 3
    // selects the not-updated message.
    int rowsAffected = 1;
    int sequenceID = 0;
    if (sState == "MN") {
      string status_end_code_is_new = dropCode;
      // Rows are ordered by SequenceID descending, so Rows[0] is the student's latest MARSS
      // record; only its SequenceID is used.
      DataTable marssRecords = DataAccess.RunSqlQuerywithDataTable("SELECT m.StuRefNum , m.SequenceID , m.LastLocationOfAttendance , m.PercentEnrolled , m.MinutesPerDay , m.ResidentDistrictNumber , m.DistrictType , m.StateAidCategory , m.SpecialEdEvalStatus  , m.SpecialEdInstrSetting , m.PrimaryDisability , m.IsHomeBound , m.IsIndependentStudy , m.IsPSEOParticipation , m.IsSpecialPupilForCareAndTreatment , m.Homeless , m.TransportingDistNum , m.TransportingDistType , m.TransportationCode FROM " + sMarssTableName + " m WHERE m.StuRefNum = " + pStuRefNum + " ORDER BY m.SequenceID DESC;");
      // IsOkToUpdateMARSS returns true for every code, so this path always runs and needs at least
      // one MARSS row for the student.
      if (IsOkToUpdateMARSS(status_end_code_is_new)) {
        sequenceID = Convert.ToInt32(marssRecords.Rows[0]["SequenceID"]);
        // This UPDATE runs at once in its own transaction, before the main transaction.
        // StatusEndDate receives the day number, not a calendar date.
        DataAccess.RunNonQueryTransaction("UPDATE " + sMarssTableName + " SET StatusEndCode=" + status_end_code_is_new + " , StatusEndDate=" + dayNumberToDropAt.ToString() + " , UpdateUsername = '" + username + "' , UpdateDate=NOW() WHERE StuRefNum = " + pStuRefNum + " AND SequenceID = " + sequenceID.ToString() + ";");
        rowsAffected = 1;
      } else {
        rowsAffected = 3;
      }
    }

    if (sState == "IA") {

      // IA values are prepared as SQL literals: destination location becomes NULL when empty or
      // "0", otherwise an escaped quoted string; a blank accountable school becomes NULL.
      string receivedEducationalService = ToSqlLiteral(ddl_rec_ed_services.SelectedValue);
      string destinationCode = ToSqlLiteral(ddl_destination_code.SelectedValue);
      string destinationLocation = txt_destination_location.Text;
      if (destinationLocation != "" && destinationLocation != "0") {
        destinationLocation = "'" + MySqlHelper.EscapeString(destinationLocation) + "'";
      } else {
        destinationLocation = "NULL";
      }
      string tuitionedOutAccountableSchool = ddl_tuitioned_out_accountable_school.SelectedValue;
      if (tuitionedOutAccountableSchool != "") {
        tuitionedOutAccountableSchool = ToSqlLiteral(tuitionedOutAccountableSchool);
      } else {
        tuitionedOutAccountableSchool = "NULL";
      }
      DataTable enrollmentHistoryRecordsIA = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum , SequenceID , ResidentDistrict , ExitCode , ExitDate , CAST(CONCAT(Month(ExitDate), '/', Day(ExitDate), '/', Year(ExitDate)) AS CHAR) AS ExitDateString , DestinationLocation , DestinationCode , TuitionedOutAccountableSchool FROM " + sEnrollmentHistoryTableNameIA + " WHERE StuRefNum = " + pStuRefNum + " ORDER BY SequenceID DESC;");

      // A history row whose exit date equals the drop date keeps its date and gets the new exit
      // details.
      DataRow[] enrollmentHistoryRows = enrollmentHistoryRecordsIA.Select("ExitDateString = '" + date + "'");
      if (enrollmentHistoryRows.Length > 0) {
        sequenceID = Convert.ToInt32(enrollmentHistoryRows[0]["SequenceID"]);
        updateEnrollmentHistoryText = "UPDATE " + sEnrollmentHistoryTableNameIA + " SET ReceivedEducationalService = " + receivedEducationalService + " , DestinationCode = " + destinationCode + " , DestinationLocation = " + destinationLocation + " , TuitionedOutAccountableSchool = " + tuitionedOutAccountableSchool + ", ExitCode = " + exitCode + " , UpdateUsername = '" + username + "' , UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum + " AND SequenceID = " + sequenceID.ToString() + ";";
      } else {
        // Otherwise the first open row (ExitCode 0) in descending SequenceID order, which is the
        // newest open row, also gets ExitDate set. With neither kind of row, no history text is
        // built and the user is told to edit it by hand.
        DataRow[] enrollmentHistoryRows2 = enrollmentHistoryRecordsIA.Select("ExitCode=0");
        if (enrollmentHistoryRows2.Length > 0) {
          sequenceID = Convert.ToInt32(enrollmentHistoryRows2[0]["SequenceID"]);
          updateEnrollmentHistoryText = "UPDATE " + sEnrollmentHistoryTableNameIA + " SET ReceivedEducationalService = " + receivedEducationalService + " , DestinationCode = " + destinationCode + " , DestinationLocation = " + destinationLocation + " , TuitionedOutAccountableSchool = " + tuitionedOutAccountableSchool + ", ExitCode = " + exitCode + " , ExitDate = '" + dayInfo + "' , UpdateUsername = '" + username + "' , UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum + " AND SequenceID = " + sequenceID.ToString() + ";";
        }
      }
    } else if (sState == "NE") {
      // IFNULL turns a NULL exit code into '0' so that the ExitCode=0 filter below also finds rows
      // that have no code.
      DataTable enrollmentHistoryRecordsNE = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum , SequenceID , IFNULL(ExitCode, '0') AS ExitCode , ExitDate , CAST(CONCAT(Month(ExitDate), '/', Day(ExitDate), '/', Year(ExitDate)) AS CHAR) AS ExitDateString FROM " + sEnrollmentHistoryTableNameNE + " WHERE StuRefNum = " + pStuRefNum + " ORDER BY SequenceID DESC;");

      // Update Drop Code in Enrollment History - NE
      // Remove one day from date string because NE user actually 'drops' student when the student leaves the school but date of enrollment history update ('exit date')
      // is the date after the 'drop date' due to the EOY stats from X day being reflected on X + 1 day in attendance in NE
      // Iowa - drop date = exit date

      if (dayNumberToDropAt == 0) {
        // The one-day shift happens only on the day-0 path, for example a first day of 2024/8/20
        // becomes 2024/8/19, and that value is used for both EntryDate and ExitDate. Other days
        // write dayInfo unchanged.
        DateTime dt1 = Convert.ToDateTime(dayInfo);
        dt1 = dt1.AddDays(-1.0);
        dayInfo = dt1.Year.ToString() + "/" + dt1.Month.ToString() + "/" + dt1.Day.ToString();
        string entryDate = dayInfo;
        // The match still uses date, the unshifted short-date text, not the shifted dayInfo.
        DataRow[] enrollmentHistoryRows = enrollmentHistoryRecordsNE.Select("ExitDateString = '" + date + "'");
        if (enrollmentHistoryRows.Length > 0) {
          sequenceID = Convert.ToInt32(enrollmentHistoryRows[0]["SequenceID"]);
          updateEnrollmentHistoryText = "UPDATE " + sEnrollmentHistoryTableNameNE + "  SET ExitCode = " + dropCode + " , UpdateUsername = '" + username + "' , UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum + " AND SequenceID = " + sequenceID.ToString() + ";";
        } else {
          DataRow[] enrollmentHistoryRows2 = enrollmentHistoryRecordsNE.Select("ExitCode=0");
          if (enrollmentHistoryRows2.Length > 0) {
            sequenceID = Convert.ToInt32(enrollmentHistoryRows2[0]["SequenceID"]);
            updateEnrollmentHistoryText = "UPDATE " + sEnrollmentHistoryTableNameNE + "  SET ExitCode = " + dropCode + " , EntryDate = '" + entryDate + "' , ExitDate = '" + dayInfo + "' , UpdateUsername = '" + username + "' , UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum + " AND SequenceID = " + sequenceID.ToString() + ";";
          }
        }
      } else {
        DataRow[] enrollmentHistoryRows = enrollmentHistoryRecordsNE.Select("ExitDateString = '" + date + "'");
        if (enrollmentHistoryRows.Length > 0) {
          sequenceID = Convert.ToInt32(enrollmentHistoryRows[0]["SequenceID"]);
          updateEnrollmentHistoryText = "UPDATE " + sEnrollmentHistoryTableNameNE + "  SET ExitCode = " + dropCode + " , UpdateUsername = '" + username + "' , UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum + " AND SequenceID = " + sequenceID.ToString() + ";";
        } else {
          DataRow[] enrollmentHistoryRows2 = enrollmentHistoryRecordsNE.Select("ExitCode=0");
          if (enrollmentHistoryRows2.Length > 0) {
            sequenceID = Convert.ToInt32(enrollmentHistoryRows2[0]["SequenceID"]);
            updateEnrollmentHistoryText = "UPDATE " + sEnrollmentHistoryTableNameNE + "  SET ExitCode = " + dropCode + " , ExitDate = '" + dayInfo + "' , UpdateUsername = '" + username + "' , UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum + " AND SequenceID = " + sequenceID.ToString() + ";";
          }
        }
      }
    } else if (sState == "WI") {

      // Transfer organization and school are always written as quoted literals, including the "0"
      // placeholder value.
      string expectedTransferEducationOrganization = ToSqlLiteral(ddl_expected_transfer_education_organization.SelectedValue);
      string expectedTransferSchool = ToSqlLiteral(ddl_expected_transfer_school.SelectedValue);
      string completedSchoolTerm = ddl_completed_school_term.SelectedValue;
      string nextYearGrade = ddl_next_year_grade.SelectedValue;
      string sNextYearGrade = "";

      // NextYearGrade is appended to the SET list only from school year 2025 on; earlier years
      // leave that column unchanged.
      if (schoolYear >= 2025) {
        sNextYearGrade = ", NextYearGrade = " + ToSqlLiteral(nextYearGrade);
      }

      // "Yes" maps to 1 and any other specified value to 0; "Not Specified" stops the drop with an
      // alert.
      if (completedSchoolTerm != "Not Specified") {
        int completedSchoolTermCode = completedSchoolTerm == "Yes" ? 1 : 0;

        DataTable enrollmentHistoryRecordsWI = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum , SequenceID , IFNULL(ExitCode, '0') AS ExitCode , ExitDate , CAST(CONCAT(Month(ExitDate), '/', Day(ExitDate), '/', Year(ExitDate)) AS CHAR) AS ExitDateString FROM " + sEnrollmentHistoryTableNameWI + " WHERE StuRefNum = " + pStuRefNum + " ORDER BY SequenceID DESC;");
        DataRow[] enrollmentHistoryRows = enrollmentHistoryRecordsWI.Select("ExitDateString = '" + date + "'");
        if (enrollmentHistoryRows.Length > 0) {
          sequenceID = Convert.ToInt32(enrollmentHistoryRows[0]["SequenceID"]);
          updateEnrollmentHistoryText = "UPDATE " + sEnrollmentHistoryTableNameWI + "  SET ExitCode = " + dropCode + " , ExpectedTransferEducationOrganization=" + expectedTransferEducationOrganization + ", ExpectedTransferSchool=" + expectedTransferSchool + ", IsCompletedSchoolTerm =" + completedSchoolTermCode + sNextYearGrade + ", UpdateUsername = '" + username + "' , UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum + " AND SequenceID = " + sequenceID.ToString() + ";";
        } else {
          DataRow[] enrollmentHistoryRows2 = enrollmentHistoryRecordsWI.Select("ExitCode=0");
          if (enrollmentHistoryRows2.Length > 0) {
            sequenceID = Convert.ToInt32(enrollmentHistoryRows2[0]["SequenceID"]);
            updateEnrollmentHistoryText = "UPDATE " + sEnrollmentHistoryTableNameWI + "  SET ExitCode = " + dropCode + " , ExitDate = '" + dayInfo + "' , ExpectedTransferEducationOrganization=" + expectedTransferEducationOrganization + ", ExpectedTransferSchool=" + expectedTransferSchool + ", IsCompletedSchoolTerm =" + completedSchoolTermCode + sNextYearGrade + ", UpdateUsername = '" + username + "' , UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum + " AND SequenceID = " + sequenceID.ToString() + ";";
          }
        }
      } else {
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "CompletedSchoolTermScript",
         "<script language='javascript'>alert('You must specify a value for Completed School Term.  For more information on Completed School Term please refer to WI DPI Data Elements.'); </script>", false);
        // This return comes after EnsureRecordExists_AttendanceLastLocation has already run, but
        // before the transaction, so no attendance or history statement is executed.
        return;
      }
    }

    string updateStudentAndCourseSectionText = "";
    if (sState == "WI") {
      // WI course withdrawal returns two UPDATE statements that join the same transaction; dayInfo
      // is already in MySQL form and becomes the ToDate.
      updateStudentAndCourseSectionText = WithdrawStudentFromAllCourses(dayInfo, lbox_days.Items[1].Text, pStuRefNum);
    }

    // Statements run in this order as one transaction; an empty string adds nothing, so a step
    // with no work simply drops out.
    DataAccess.RunNonQueryTransaction(updateStuTableText + updateExitCode + updateTablesText + insertDropCode + updateEnrollmentHistoryText + updateLastLocationText + updateStudentAndCourseSectionText);

    // The integration event is logged only after the transaction: a SIF enrollment change for IA,
    // or a real-time RalvoBex student update for RalvoBex states, and in each case only for
    // students those checks flag.
    if (sState == "IA") {
      if (Common.IsInterestingSifStudent(pStuRefNum)) {
        Common.Insert_SIF_Event(pStuRefNum, "CHANGE", "StudentSchoolEnrollment", "A", "Drop Student");
      }
    } else if (Common.IsRalvoBexState()) {
      MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());

      if (Common_thread_safe.IsInterestingRalvoBexStudent(pStuRefNum.ToString(), tablenewyear)) {
        String sStudentStateID = Utilities.GetStateIdFromRefNum(conn, pStuRefNum.ToString(), tablenewyear, sState);
        PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent_realTime(conn, "UPDATE", "StudentExpanded", true, sStudentStateID, pStuRefNum.ToString(), username, tablenewyear, "Student Data - Drop Student: ");
      }
    }

    // The alert tells the user whether an enrollment history row was changed, judged only by
    // whether its UPDATE text was built.
    if (sState == "IA" || sState == "NE" || sState == "WI") {
      if (updateEnrollmentHistoryText != "") {
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "DropStudentScript",
         "<script language='javascript'>alert('Student has been dropped.  An enrollment history record was updated appropriately.  You may verify the enrollment history on the Edit Student Data screen by clicking the Enrollment Tab.'); </script>", false);
      } else {
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "DropStudentScript",
         "<script language='javascript'>alert('Student has been dropped.  Enrollment history does not correspond to the Drop you are performing.  Therefore a corresponding enrollment history record was NOT updated.  Please manually edit the enrollment history on the Edit Student Data screen by clicking the Enrollment Tab.'); </script>", false);
      }
    } else if (sState == "MN") {
      // The two MN messages are exclusive because rowsAffected is only ever 1 or 3.
      if (rowsAffected == 1) {
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "DropStudentScript",
         "<script language='javascript'>alert('Student has been dropped.  The Status End Code in the corresponding MARSS record was also updated.  You may verify the MARSS data on the Edit Student Data screen by clicking the MARSS Tab. Please do a Ralsavio-MARSS-Calculate Attendance to update the Status End Date in the MARSS record.'); </script>", false);
      }

      if (rowsAffected == 3) {
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "DropStudentScript",
        "<script language='javascript'>alert('Student has been dropped.  The MARSS data was NOT updated for this student because there was something unexpected in the data.  Please manually edit the MARSS data on the Student Data page by clicking the MARSS Tab.'); </script>", false);
      }
    } else {
      ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "DropStudentScript",
       "<script language='javascript'>alert('Student has been dropped.'); </script>", false);
    }

    if (Lic_Specs.CurrentBuildingSpecs().lic_State == "MN") {
      // Runs Marss_Setup for MN with argument 11 after the drop has been written.
      Student.Marss_Setup(11, pStuRefNum, true, username);
    }

    // When a next-year Students table exists and contains the student, the student is also made a
    // non-member and excluded from state reporting and attendance there, in a separate
    // transaction.
    if (SqlGenericFunctions.TableExists(SqlTableDefinitions.GetANextYearTablename("Students"))) {
      string sNYStudentTableName = SqlTableDefinitions.GetANextYearTablename("Students");
      string checkForStudentInNextYearTable = "SELECT StudentID FROM " + sNYStudentTableName + " WHERE StuRefNum = " + pStuRefNum + ";";
      DataTable dtOfStudents = DataAccess.RunSqlQuerywithDataTable(checkForStudentInNextYearTable);
      if (dtOfStudents.Rows.Count > 0) {
        // Remove kid from enrollment totals
        DataAccess.RunNonQueryTransaction("UPDATE " + sNYStudentTableName + " SET IsMember = 0 , IsIncludeInStateReporting = 0 , IncludeInAttendance = 0 , UpdateUsername = '" + username + "' , UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum + ";");
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "InactivateNextYear",
         "<script language='javascript'>alert('Student has been inactivated for next year as well.'); </script>", false);
      }
    }

    //After the successfull student/teacher drop remove the session
    Session["studentID"] = null;
    // The reloaded list no longer shows the dropped student, since that student now has code 5 on
    // the last school day.
    LoadStudents();

    if (lbox_students.Items.Count > 0) {
      lbox_students.SelectedIndex = 0;
    } else {
      // An empty list gets SelectedIndex -1, so nothing is selected and pStuRefNum keeps its
      // previous value until another student is chosen.
      lbox_students.SelectedIndex = -1;
    }
    lbox_days.SelectedIndex = -1;

    if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA") {
      ddl_exit_code.SelectedValue = "1";
    }
    // The form goes back to its first-load defaults with no day selected, so the button stays
    // disabled until a new day is chosen.
    btn_drop.Enabled = false;
    btn_drop.ForeColor = System.Drawing.Color.Gray;
    ph_iowa_only.Visible = sState == "IA";
    ph_non_iowa.Visible = sState != "IA";
    if (sState == "IA") {
      ddl_destination_code.SelectedValue = "99";
      lbl_destination_location.Enabled = false;
      txt_destination_location.Enabled = false;
      txt_destination_location.Text = "";
      ddl_rec_ed_services.Enabled = false;
      ddl_rec_ed_services.SelectedValue = "99";

      ddl_drop_code.SelectedValue = Attendance.GetDefaultDropCode(sState);

    } else if (sState == "WI") {
      txt_destination_location.Text = "0";

      ddl_drop_code.SelectedValue = Attendance.GetDefaultDropCode(sState);
      ddl_expected_transfer_education_organization.SelectedValue = "0";
      ddl_expected_transfer_school.SelectedValue = "0";

    } else {
      txt_destination_location.Text = "0";

      ddl_drop_code.SelectedValue = Attendance.GetDefaultDropCode(sState);
    }
    // The update panel is refreshed so the reset list and controls render after the partial
    // postback.
    update_panel_main.Update();

  }

  /// <summary>
  /// Returns false when the exit date is earlier than the end date of the first 504, CEIS or
  /// homeless program record (lowest AutoSequenceID) for the year; a blank end date or no record
  /// returns true.
  /// </summary>
  protected bool ValidateProgramHistoryExitDate(string enrollment_exit_date)
  {
    bool bOkToDrop = true;
    DateTime exitDate = Convert.ToDateTime(enrollment_exit_date);
    short schoolYear = Convert.ToInt16(Context.Session["schoolSpecsYear"]);
    string sProgramHistoryTableName = "ProgramHistory";

    // ProgramHistory has no year suffix; the year is filtered by YearAsOfFall, and Date_Format
    // with %c/%e/%Y gives unpadded month/day/year text for Convert.ToDateTime.
    DataTable dtEnd = DataAccess.RunSqlQuerywithDataTable("SELECT h.AutoSequenceID , h.ProgramCode , Date_Format(h.BeginDate, '%c/%e/%Y') AS BeginDate , Date_Format(h.EndDate, '%c/%e/%Y') AS EndDate FROM " + sProgramHistoryTableName + " h WHERE h.StuRefNum = " + pStuRefNum + " AND h.YearAsOfFall=" + schoolYear.ToString() + " AND h.ProgramCode IN ('504','CEIS','H') ORDER BY h.AutoSequenceID ASC;");
    if (dtEnd.Rows.Count > 0) {
      string sEndDate = dtEnd.Rows[0]["EndDate"].ToString();
      if (sEndDate != "") {
        DateTime endDate = Convert.ToDateTime(sEndDate);
        // Example: an exit of 2024/10/1 against an end date of 10/15/2024 compares below zero, so
        // the drop is blocked; equal dates pass.
        if (DateTime.Compare(exitDate, endDate) < 0) {
          bOkToDrop = false;
        }
      }
    }
    return bOkToDrop;
  }

  /// <summary>
  /// Counts 504 and CEIS records for the year that have no end date; homeless records ('H') are
  /// left out here and checked only by date in ValidateProgramHistoryExitDate.
  /// </summary>
  protected int GetProgramHistoryRecordsWithNoEndDate_ExcludingHomeless()
  {
    short schoolYear = Convert.ToInt16(Context.Session["schoolSpecsYear"]);
    string sProgramHistoryTableName = "ProgramHistory";
    string programCodeExpression = " AND h.ProgramCode IN ('504','CEIS') ";
    DataTable dtLast = DataAccess.RunSqlQuerywithDataTable("SELECT h.AutoSequenceID , h.ProgramCode , Date_Format(h.BeginDate, '%c/%e/%Y') AS BeginDate , Date_Format(h.EndDate, '%c/%e/%Y') AS EndDate FROM " + sProgramHistoryTableName + " h WHERE h.StuRefNum = " + pStuRefNum + " AND h.YearAsOfFall=" + schoolYear.ToString() + " AND h.EndDate IS NULL " + programCodeExpression + "ORDER BY h.AutoSequenceID ASC;");

    return dtLast.Rows.Count;
  }

  /// <summary>
  /// Like the program check, but it uses the most recent special ed record (AutoSequenceID
  /// descending) of any record type for the year.
  /// </summary>
  protected bool ValidateSpecialEdHistoryExitDate(string enrollment_exit_date)
  {
    bool bOkToDrop = true;
    DateTime exitDate = Convert.ToDateTime(enrollment_exit_date);
    short schoolYear = Convert.ToInt16(Context.Session["schoolSpecsYear"]);
    string sSpecialEdHistoryTableName = "SpecialEdHistory";
    DataTable dtEnd = DataAccess.RunSqlQuerywithDataTable("SELECT h.AutoSequenceID , h.ReasonExited , Date_Format(h.SpecialEdBeginDate, '%c/%e/%Y') AS BeginDate , Date_Format(h.SpecialEdEndDate, '%c/%e/%Y') AS EndDate FROM " + sSpecialEdHistoryTableName + " h WHERE h.StuRefNum = " + pStuRefNum + " AND h.YearAsOfFall=" + schoolYear.ToString() + " ORDER BY h.AutoSequenceID DESC;");
    if (dtEnd.Rows.Count > 0) {
      string sEndDate = dtEnd.Rows[0]["EndDate"].ToString();
      if (sEndDate != "") {
        DateTime endDate = Convert.ToDateTime(sEndDate);
        if (DateTime.Compare(exitDate, endDate) < 0) {
          bOkToDrop = false;
        }
      }
    }
    return bOkToDrop;
  }

  /// <summary>
  /// Counts SSEPA special ed records for the year that have a NULL end date; any count above zero
  /// blocks a WI drop.
  /// </summary>
  protected int GetSpecialEdHistoryRecordsWithNoEndDate()
  {
    short schoolYear = Convert.ToInt16(Context.Session["schoolSpecsYear"]);
    string sSpecialEdHistoryTableName = "SpecialEdHistory";
    DataTable dtLast = DataAccess.RunSqlQuerywithDataTable("SELECT h.AutoSequenceID , Date_Format(h.SpecialEdBeginDate, '%c/%e/%Y') AS BeginDate , Date_Format(h.SpecialEdEndDate, '%c/%e/%Y') AS EndDate FROM " + sSpecialEdHistoryTableName + " h WHERE h.StuRefNum = " + pStuRefNum + "  AND h.YearAsOfFall=" + schoolYear.ToString() + "  AND h.SpecialEdEndDate IS NULL  AND h.RecordType = 'SSEPA' ORDER BY h.AutoSequenceID ASC;");

    return dtLast.Rows.Count;
  }

  /// <summary>
  /// Counts SSEPA records where the reason exited and the end date disagree: a reason of "0" with
  /// an end date set, or any other reason with no end date.
  /// </summary>
  protected int GetSpecialEdHistoryRecordsWithBadExitInfo()
  {
    int iBadInfo = 0;
    short schoolYear = Convert.ToInt16(Context.Session["schoolSpecsYear"]);
    string sSpecialEdHistoryTableName = "SpecialEdHistory";
    //Find history records where only one of the two related elements is set (SpecialEdEndDate and ReasonExitingSpecialEd)
    DataTable studentHistoryRecords = DataAccess.RunSqlQuerywithDataTable("SELECT h.AutoSequenceID , h.ReasonExited , Date_Format(h.SpecialEdBeginDate, '%c/%e/%Y') AS BeginDate , Date_Format(h.SpecialEdEndDate, '%c/%e/%Y') AS EndDate FROM " + sSpecialEdHistoryTableName + " h WHERE h.StuRefNum = " + pStuRefNum + "  AND h.YearAsOfFall=" + schoolYear.ToString() + "  AND h.RecordType = 'SSEPA' ORDER BY h.AutoSequenceID ASC;");
    for (int i = 0; i < studentHistoryRecords.Rows.Count; i++) {
      // A NULL ReasonExited converts to an empty string, which is not "0", so such a row counts as
      // bad when its end date is also blank.
      string reasonExited = studentHistoryRecords.Rows[i]["ReasonExited"].ToString();
      string sEndDate = studentHistoryRecords.Rows[i]["EndDate"].ToString();

      if ((reasonExited == "0" && sEndDate != "") || (reasonExited != "0" && sEndDate == "")) {
        iBadInfo++;
      }
    }
    return iBadInfo;
  }

  /// <summary>
  /// Returns false only when the student's most recent special ed record for the year has a
  /// ReasonExited other than "Exited"; a student with no records passes.
  /// </summary>
  protected bool SpecialEdHistoryHasAppropriateGradExitInfo()
  {
    bool bOkConfig = true;
    short schoolYear = Convert.ToInt16(Context.Session["schoolSpecsYear"]);
    string sSpecialEdHistoryTableName = "SpecialEdHistory";
    DataTable studentHistoryRecords = DataAccess.RunSqlQuerywithDataTable("SELECT h.AutoSequenceID , h.ReasonExited , Date_Format(h.SpecialEdBeginDate, '%c/%e/%Y') AS BeginDate , Date_Format(h.SpecialEdEndDate, '%c/%e/%Y') AS EndDate FROM " + sSpecialEdHistoryTableName + " h WHERE h.StuRefNum = " + pStuRefNum + " AND h.YearAsOfFall=" + schoolYear.ToString() + " ORDER BY h.AutoSequenceID DESC;");
    //Grad sped history should have a most recent record with exit = Exited district due to enrollment exit code
    if (studentHistoryRecords.Rows.Count > 0) {
      if (studentHistoryRecords.Rows[0]["ReasonExited"].ToString() != "Exited") { bOkConfig = false; }
    }
    return bOkConfig;
  }

  /// <summary>
  /// Wraps a value in single quotes after MySqlHelper.EscapeString has escaped it; a null becomes
  /// '', so callers always get a quoted literal.
  /// </summary>
  private static string ToSqlLiteral(string value)
  {
    return "'" + MySqlHelper.EscapeString(value ?? "") + "'";
  }

  /// <summary>
  /// Always returns true, so btn_drop_Click always updates the latest MARSS record for MN.
  /// </summary>
  protected bool IsOkToUpdateMARSS(string status_end_code)
  {
    //MN RULE = DISABLE THE CHECK THAT PREVENTS US FROM UPDATING STATUS END CODE IF STATUS END CODE
    //IS ALREADY REPORTING SOMETHING THAT'S NOT 7

    return true;
  }

  /// <summary>
  /// Builds two UPDATE statements, without running them, that set the FromDate and ToDate of the
  /// student's schedule rows for the terms in effect on toDate; btn_drop_Click adds them to its
  /// transaction.
  /// </summary>
  protected string WithdrawStudentFromAllCourses(string toDate, string fromDate, string stuRefNum)
  {
    string sScheduleGrades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
    string sCourseSections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
    string sTermDates = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_TermDates");
    string updateScheduleGradesText = "";
    // Term codes active on toDate are joined with commas; for codes 1 and 2 the loop builds "1,2,"
    // and the trailing comma is removed.
    DataTable dtTermsInDate = ScheduleUtils.GetTermInfoOn(toDate);
    string allTermCodesList = "";

    for (int i = 0; i < dtTermsInDate.Rows.Count; i++) {
      allTermCodesList = allTermCodesList + dtTermsInDate.Rows[i]["CurrentTermCode"].ToString() + ",";
    }

    // When no term covers toDate, every term from GetAllTermsList_string is used, so sections in
    // all terms are updated.
    if (!string.IsNullOrEmpty(allTermCodesList)) {
      allTermCodesList = allTermCodesList.Substring(0, allTermCodesList.Length - 1);
    } else { allTermCodesList = ScheduleUtils_thread_safe.GetAllTermsList_string(); }

    // An empty date becomes SQL NULL; otherwise toDate, already in MySQL form, is quoted as is.
    string toDateString = "NULL";
    if (toDate.Length > 0) {
      toDateString = "'" + toDate + "'";
    }

    string fromDateString = "NULL";
    if (fromDate.Length > 0) {
      // fromDate is raw list text, parsed by the same dash rule as in btn_drop_Click before being
      // reformatted for MySQL.
      int iIndex = fromDate.IndexOf("-");
      int iStartNumeric = 0;
      if (iIndex < 10) {
        iStartNumeric = iIndex + 2;
      }

      fromDateString = "'" + Common_thread_safe.ReformatDateForMySQL(fromDate.Substring(iStartNumeric, 10)) + "'";

    }

    // FromDate takes the section term's StartDate from the term-dates table, and fromDateString
    // only when that term has no row; term codes in the IN list are not quoted.
    updateScheduleGradesText = "UPDATE " + sScheduleGrades + " sg JOIN " + sCourseSections + " cs ON (cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections) SET sg.FromDate = IFNULL((SELECT td.StartDate FROM " + sTermDates + " td WHERE td.TermCode = cs.TermCode)," + fromDateString + ") WHERE sg.StuRefNum = " + stuRefNum + " AND cs.TermCode IN (" + allTermCodesList + ");";
    // ToDate is set to the drop date for the same sections and terms, which closes the student's
    // enrollment in each of them.
    updateScheduleGradesText += "UPDATE " + sScheduleGrades + " sg JOIN " + sCourseSections + " cs ON (cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections) SET sg.ToDate = " + toDateString + " WHERE sg.StuRefNum = " + stuRefNum + " AND cs.TermCode IN (" + allTermCodesList + ");";
    return updateScheduleGradesText;
  }
}
