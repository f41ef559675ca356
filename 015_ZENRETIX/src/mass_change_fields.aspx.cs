/*
 * Lets a privileged user set one student field to a single value for many students at once, within
 * the current building or across the district. Page_Load builds the field list from
 * mass_change_fields.xml and trims it by the building's state and the session school year. Picking
 * a field in ddl_change_field_SelectedIndexChanged shows the matching input panels and a default
 * value. btn_FindStudents_Click runs a SELECT built from the grade, active-status and building
 * filters, shows how many rows match and stores them in Session["dt_StudentList"].
 * btn_ApplyChange_Click rebuilds those filters as an UPDATE or INSERT, or passes the stored rows
 * to ProgramHistory, and then finishLoggingandfireNRTEvents logs the change and queues RalvoBex or
 * SIF events. Tag and summer-school attendance changes do not use this count-then-apply path: two
 * list boxes show students without and with the value, and the move buttons update the selected
 * students immediately.
 */
using System;
using System.Data;
using System.Linq;

using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MySql.Data.MySqlClient;
using MySql.Data.Types;
using System.Collections.Generic;
using GalmeNia;
using System.Drawing;
using TelmeLio;
using NorleTro;
using RalraTo;
using PelvoDex;
using System.Collections.Concurrent;
using PrireTia;

public partial class mass_change_fields : System.Web.UI.Page
{
    /// <summary>
    /// Table joined to the year Students table by the date, GradYear and EllPlacementDate
    /// statements. Unlike the other table names here, it is not passed through
    /// SqlTableDefinitions.GetAYearTablename, so the same name is used for every school year.
    /// </summary>
    private string stucontactrefother_table = "StuContactRefOther";
   
    /// <summary>
    /// Setup runs only on the first request. Later postbacks skip this block, so the trimmed field
    /// list and the default selection are built once per visit and are not rebuilt on each event.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // A user without privilege 8 is sent to NotAuth.aspx. Response.Redirect with one
            // argument ends the response, so none of the setup below runs for that user.
            if (!CurrentUserSettings.GetCurrentUserPriv(8))
            {
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }

            // The label reads the state of the licensed building at index 0. The trimming further
            // down reads CurrentBuildingSpecs instead.
            if (Lic_Specs.GetABuildingSpecsByIndex(0).lic_State == "IA")
            {
                lbl_Gender.Text = "Sex:";
            }
            else
            {
                lbl_Gender.Text = "Gender:";
            }

            // Loads the catalogue of changeable fields from the XML file next to the page. The
            // first table must have a name column, which is shown, and a value column, which is
            // later used as a column name in the SQL.
            DataSet ds = new DataSet();
            ds.ReadXml(Server.MapPath("mass_change_fields.xml"));
            DataTable dt = ds.Tables[0];
            DataView dv = dt.DefaultView;
            // Sorting through the DefaultView and copying it with ToTable gives the drop-down an
            // alphabetical order by display name. Without the copy, the binding would follow the
            // file order.
            dv.Sort = "name ASC";
            dt = dv.ToTable();

            // Each item's Value is what every later switch, SQL statement and helper compares
            // against, for example BuildingNumber or GradYear.
            ddl_change_field.DataSource = dt;
            ddl_change_field.DataValueField = "value";
            ddl_change_field.DataTextField = "name";
            ddl_change_field.DataBind();

            // Session school year used by the year rules below. Convert.ToInt16 of a null session
            // value gives 0. That value passes every "< year" test and fails every ">= year" test,
            // for example it keeps MARSS transportation for MN.
            short schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

            // Each Remove builds a fresh ListItem. ListItemCollection.Remove matches an item whose
            // Text and Value are both equal, so the text must match the name in the XML exactly. A
            // missing item is silently ignored. This block hides the district numbers and County
            // for IA, NE and WI.
            if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA" || Lic_Specs.CurrentBuildingSpecs().lic_State == "NE" || Lic_Specs.CurrentBuildingSpecs().lic_State == "WI")
            {
                ddl_change_field.Items.Remove(new ListItem("Resident District Number", "ResidentDistrict"));
                ddl_change_field.Items.Remove(new ListItem("Attending District Number", "AttendingDistrict"));
                ddl_change_field.Items.Remove(new ListItem("County", "County"));
            }
            if (Lic_Specs.CurrentBuildingSpecs().lic_State == "WI")
            {
                ddl_change_field.Items.Remove(new ListItem("County", "County"));
            }
            // Keeps the MARSS transportation code only for MN with a school year before 2009. For
            // example, MN with 2008 keeps it, while MN with 2009, or any other state in any year,
            // loses it.
            if (Lic_Specs.CurrentBuildingSpecs().lic_State != "MN" || schoolYear >= 2009)
            {
                ddl_change_field.Items.Remove(new ListItem("Transportation Code - MARSS", "MN_Transportation"));
            }
            // English learner begin date and grad standards year are offered only to MN buildings.
            if (Lic_Specs.CurrentBuildingSpecs().lic_State != "MN")
            {
                ddl_change_field.Items.Remove(new ListItem("English Learner Begin Date", "EllPlacementDate"));
                ddl_change_field.Items.Remove(new ListItem("Grad Standards Year", "GradStandardYear"));
            }
            // The HS completion credential is offered only to WI buildings.
            if (Lic_Specs.CurrentBuildingSpecs().lic_State != "WI")
            {
                ddl_change_field.Items.Remove(new ListItem("HS Completion Credential", "Credential"));
            }
            // Next Year Grade stays only for WI from school year 2025 on. WI with 2024, or any
            // non-WI state, loses it.
            if (Lic_Specs.CurrentBuildingSpecs().lic_State != "WI" || schoolYear < 2025)
            {
                ddl_change_field.Items.Remove(new ListItem("Next Year Grade Level", "NextYearGrade"));
            }
            // Completed Term and Promotion survive this test only for WI with a school year before
            // 2018. The year check further down removes them again from 2019 on.
            if (Lic_Specs.CurrentBuildingSpecs().lic_State != "WI" || schoolYear >= 2018)
            {
                ddl_change_field.Items.Remove(new ListItem("Completed Term", "CompletedTerm"));
                ddl_change_field.Items.Remove(new ListItem("Promotion", "Promotion"));
            }
            // Graduation year and crisis events are NE-only fields. CrisisEvent later takes its
            // own insert path in btn_ApplyChange_Click.
            if (Lic_Specs.CurrentBuildingSpecs().lic_State != "NE")
            {
                ddl_change_field.Items.Remove(new ListItem("Graduation Year", "GradYear"));
                ddl_change_field.Items.Remove(new ListItem("Crisis Event", "CrisisEvent"));
            }
            // The home language survey date, the resident county and district kept in enrollment
            // history, and the ESA funding flag are IA-only.
            if (Lic_Specs.CurrentBuildingSpecs().lic_State != "IA")
            {
                ddl_change_field.Items.Remove(new ListItem("Home Language Survey Date", "HomeLanguageSurveyDate"));
                ddl_change_field.Items.Remove(new ListItem("Student Resident County", "StudentCounty"));
                ddl_change_field.Items.Remove(new ListItem("Student Resident District", "StudentDistrict"));
                ddl_change_field.Items.Remove(new ListItem("ESA Funded", "Is_ESA_Funded"));
            }
            // The three MARSS columns live in the year Marss table and are offered only to MN.
            if (Lic_Specs.CurrentBuildingSpecs().lic_State != "MN")
            {
                ddl_change_field.Items.Remove(new ListItem("MARSS - Percent Enrolled", "PercentEnrolled"));
                ddl_change_field.Items.Remove(new ListItem("MARSS - Minutes Per Day", "MinutesPerDay"));
                ddl_change_field.Items.Remove(new ListItem("MARSS - State Aid Category", "StateAidCategory"));
            }
			// Removes the pair again based on the year alone. For 2019 and later this applies to
			// every state. When the items are already gone, the calls change nothing.
			if (schoolYear >= 2019) //Completed Term and Promotion
			{
				ddl_change_field.Items.Remove(new ListItem("Completed Term", "CompletedTerm"));
				ddl_change_field.Items.Remove(new ListItem("Promotion", "Promotion"));
			}
			// Program history is offered to NE and WI, the two states that loadProgramTypesDDL
			// maps to a program table.
			if (Lic_Specs.CurrentBuildingSpecs().lic_State != "NE" && Lic_Specs.CurrentBuildingSpecs().lic_State != "WI")
			{
				ddl_change_field.Items.Remove(new ListItem("Program History", "ProgramHistory"));
			}
			// Building number and SQL year as strings for the summer-school lookup. The session
			// value currentSQLYear must be present, because ToString is called on it directly.
			string lic_number = Lic_Specs.CurrentBuildingSpecs().lic_Number.ToString();
			string sql_year = HttpContext.Current.Session["currentSQLYear"].ToString();
			// Keeps the summer-school attendance option only when the lookup reports a
			// summer-school attendance building for this building and year. The lookup receives a
			// new MySqlConnection built from the shared connection string.
			if (!Attendance_thread_safe.IsSummerSchoolAttendanceBuilding(new MySqlConnection(TelmeLio.DataAccess.ConnectionString()), lic_number, sql_year))
			{
				ddl_change_field.Items.Remove(new ListItem("Student Attendance - Summer School", "IncludeInAttendanceSummer"));
			}
			// The grade filter is filled before the defaults below, so its first item, All
			// Students, is the starting selection used by CreateSQLGradeFilter.
			LoadGradesLevels();
			// The page opens on BuildingNumber with the current building number as the proposed
			// value, so a first Find works without touching the field list.
			ddl_change_field.SelectedValue = "BuildingNumber";
			txt_new_value.Text = Lic_Specs.CurrentBuildingSpecs().lic_Number;
            // Apply stays hidden until btn_FindStudents_Click has counted at least one matching
            // student.
            btn_ApplyChange.Visible = false;
            feedbackLabel.Text = "";
            txt_new_value.Text = Lic_Specs.CurrentBuildingSpecs().lic_Number;
            // MaxLength here is 7, while choosing BuildingNumber later in
            // ddl_change_field_SelectedIndexChanged sets it to 5.
            txt_new_value.MaxLength = 7;
            txt_new_value.Columns = 10;
            // Hides every optional panel. Only the plain value panel stays, which is what the
            // default BuildingNumber field needs.
            ph_date.Visible = false;
			ph_program_history.Visible = false;
			ph_learning_modality.Visible = false;
			ph_2nd_learning_modality.Visible = false;
			ph_tag_selection_filter.Visible = false;
			ph_tag.Visible = false;
            ph_crisis_event.Visible = false;
            ph_student_attendance_summer_school.Visible = false;
			ph_english_learner_begin_date.Visible = false;
			// Tells the update panel to re-render, so the visibility and value changes above reach
			// the browser.
			update_panel_main.Update();
        }
    }
    /// <summary>
    /// Fills ddl_grade_lvl, whose value drives CreateSQLGradeFilter. The values are numeric grade
    /// strings and K-prefixed kindergarten group codes from LoadGradesAllBuilding, plus "All
    /// Students" first and "Adults" (value 98) last.
    /// </summary>
    protected void LoadGradesLevels()
    {
        DataTable dt = LoadGradesAllBuilding();
        this.ddl_grade_lvl.DataTextField = "Grade";
        this.ddl_grade_lvl.DataValueField = "GradeNumber";
        this.ddl_grade_lvl.DataSource = dt;
        this.ddl_grade_lvl.DataBind();
        // "All Students" goes to position 0 and becomes the default selection set two lines down.
        this.ddl_grade_lvl.Items.Insert(0, new ListItem("All Students", "All Students"));
        // Inserting at Items.Count appends, so Adults is always last. LoadGradesAllBuilding leaves
        // grade 98 out of its rows, so the value 98 appears only once.
        this.ddl_grade_lvl.Items.Insert(Convert.ToInt32(this.ddl_grade_lvl.Items.Count), new ListItem("Adults", "98"));
        this.ddl_grade_lvl.SelectedIndex = 0;
    }
    /// <summary>
    /// Returns the distinct grades present among students, plus one row for each kindergarten group
    /// used by grade-0 students, in display order. Each row carries Grade as the display text,
    /// GradeNumber as the list value (the grade itself, or K plus the group type, for example K2),
    /// and SortOrder.
    /// </summary>
    public static DataTable LoadGradesAllBuilding()
    {
        string tblStu = SqlTableDefinitions.GetAYearTablename("Students");
        string tblKdg = "static_kindergartengroups";
        string query_extra_filter = "";
        // With a building login, both halves of the UNION are limited to that building. With a
        // district login, the grades of every building are merged.
        if (!Lic_Specs.LoggedIntoDistrict())
        {
            query_extra_filter = "AND DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " ";
        }
        // Both SELECTs give SortOrder the constant 0 so the UNION has matching columns. The loop
        // below assigns the real order. UNION also drops duplicate rows. Grade 0 can appear both
        // as the plain "0" row and as its kindergarten groups.
        string query = "SELECT DISTINCT CAST(Grade AS CHAR) AS Grade , CAST(Grade AS CHAR) AS GradeNumber , 0 AS SortOrder " +
                        "FROM " + tblStu + " WHERE Grade <> 98 " + query_extra_filter +
                        "UNION " +
                        "SELECT DISTINCT KindergartenGroupTypeDescription AS Grade , CONCAT('K', CAST(KindergartenGroupType AS CHAR)) AS GradeNumber , 0 AS SortOrder " +
                        "FROM " + tblStu + " s JOIN " + tblKdg + " x ON s.KindergartenGroup = x.KindergartenGroupType " +
                        "WHERE s.Grade = 0 " + query_extra_filter + ";";

        // The query result is edited in place by the loop. Its SortOrder column comes from the
        // constant in the SQL.
        DataTable dt_1 = DataAccess.RunSqlQuerywithDataTable(query);

        for (int i = 0; i < dt_1.Rows.Count; i++)
        {
            string grade = dt_1.Rows[i]["Grade"].ToString();
            string grade_number = dt_1.Rows[i]["GradeNumber"].ToString();
            // Named kindergarten descriptions get fixed positions 0 to 6 (KA, KB, KC, KD, EC, HK,
            // KG), so they sort ahead of every numbered grade.
            switch (grade)
            {
                case "KA":
                    dt_1.Rows[i]["SortOrder"] = 0;
                    break;
                case "KB":
                    dt_1.Rows[i]["SortOrder"] = 1;
                    break;
                case "KC":
                    dt_1.Rows[i]["SortOrder"] = 2;
                    break;
                case "KD":
                    dt_1.Rows[i]["SortOrder"] = 3;
                    break;
                case "EC":
                    dt_1.Rows[i]["SortOrder"] = 4;
                    break;
                case "HK":
                    dt_1.Rows[i]["SortOrder"] = 5;
                    break;
                case "KG":
                    dt_1.Rows[i]["SortOrder"] = 6;
                    break;
                default:
                    // GradeNumber is a string, so adding 7 appends the digit before conversion.
                    // For example, "3" becomes "37" and then 37, and "10" becomes "107". Grades 0
                    // to 12 map to 7, 17, and so on up to 127, so they stay in numeric order after
                    // the kindergarten slots.
                    dt_1.Rows[i]["SortOrder"] = (Convert.ToInt32(grade_number + 7));
                    break;
            }
        }
        // A new DataView sorted ascending on SortOrder is copied with ToTable, and that copy is
        // the table returned to the caller.
        dt_1 = new DataView(dt_1) { Sort = "SortOrder" }.ToTable();
        return dt_1;
    }
    /// <summary>
    /// Runs when a different field is picked. It hides the optional panels, then shows the panels,
    /// default value and input size for that field. Almost every case hides Apply, so switching
    /// fields always requires a new Find before anything can be written.
    /// </summary>
    protected void ddl_change_field_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Today's date as month, day and four-digit year joined by slashes, without zero padding.
        // It is the default for every date field. The validator later reads it back with
        // DateTime.Parse.
        string month = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();

        string year = DateTime.Now.Date.Year.ToString();

        // State read once, used to choose the program table and the NE district formatting.
        string licState = Lic_Specs.CurrentBuildingSpecs().lic_State;

        // Resets the optional panels so those of the previous field do not stay visible.
        // ph_existingValueAction and ph_forStuInGradeLevel are not reset here. They keep their
        // last state unless the chosen case sets them, as the CrisisEvent case does not.
        ph_date.Visible = false;
        ph_text_field.Visible = false;
        ph_crisis_event.Visible = false;
        // Apply is re-enabled here because the Tag and summer-attendance cases disable it. Find's
        // Enabled flag is not reset, so it stays as the NextYearGrade case or
        // ddl_grade_lvl_SelectedIndexChanged last left it.
        btn_ApplyChange.Enabled = true;
		ph_program_history.Visible = false;
		ph_tag_selection_filter.Visible = false;
        ph_learning_modality.Visible = false;
        ph_learning_modality_string_2.Visible = false;
		ph_learning_modality_string_1.Visible = false;
		ph_tag.Visible = false;
		ph_multiSelectStudent.Visible = false;
		btn_FindStudents.Visible = true;
		ph_2nd_learning_modality.Visible = false;
        ph_student_attendance_summer_school.Visible = false;
        ph_english_learner_begin_date.Visible = false;
        // Each case sets the default value, MaxLength and Columns of txt_new_value. The lengths
        // line up with most of the length checks in CustomValidator1_ServerValidate.
        switch (ddl_change_field.SelectedValue)
        {
            case "BuildingNumber":
                // Proposes the current building number. The limit of five characters matches the
                // BuildingNumber length check in the validator.
                txt_new_value.Text = Lic_Specs.CurrentBuildingSpecs().lic_Number;
                txt_new_value.MaxLength = 5;
                txt_new_value.Columns = 5;
                ph_text_field.Visible = true;
                ph_existingValueAction.Visible = true;
                ph_forStuInGradeLevel.Visible = true;
                btn_ApplyChange.Visible = false;
                break;
            case "GraduationDate":
                txt_new_value.Text = month;
                txt_new_value.MaxLength = 10;
                txt_new_value.Columns = 10;
                ph_date.Visible = true;
                ph_text_field.Visible = true;
                ph_existingValueAction.Visible = true;
                ph_forStuInGradeLevel.Visible = true;
                btn_ApplyChange.Visible = false;
                break;
            case "ResidentStatus":
                // Resident status defaults to 0 with one character, matching the validator's
                // length test.
                txt_new_value.Text = "0";
                txt_new_value.MaxLength = 1;
                txt_new_value.Columns = 5;
                ph_text_field.Visible = true;
                ph_existingValueAction.Visible = true;
                ph_forStuInGradeLevel.Visible = true;
                btn_ApplyChange.Visible = false;
                break;
            // The value box holds the effective date. Program types are loaded for the state. The
            // learning-modality list is shown and loaded only when the selected type is LM, the
            // one code loadProgramTypesDDL queries.
            case "ProgramHistory":
                txt_new_value.Text = month;
                txt_new_value.MaxLength = 10;
                txt_new_value.Columns = 10;
                ph_date.Visible = true;
                ph_text_field.Visible = true;
				// Must run before the SelectedValue test below, because that test reads the
				// freshly bound program type list.
				loadProgramTypesDDL(licState);
				if (ddl_program_types.SelectedValue == "LM")
				{
					ddl_modality_program_definitions.Visible = true;
					loadModalityOfLearningDDL();
				}
				else
				{
					ddl_modality_program_definitions.Visible = false;
                }
                // Rebuilds the tag filter list, keeping the earlier choice when it is still
                // present.
                FilterTagGroupDDLChoices(ddl_tag_as_filter);
                // The keep-or-overwrite choice is hidden. The Find path adds no unset-value
                // condition for ProgramHistory.
                ph_existingValueAction.Visible = false;
                ph_learning_modality.Visible = true;
                ph_program_history.Visible = true;
                ph_tag_selection_filter.Visible = true;
                ph_learning_modality_string_2.Visible = false;
                break;
            // For NE, a six-character district number without a dash is shown as two characters, a
            // dash and four more. For example, 123456 becomes 12-3456, which fits the
            // eight-character limit. Other lengths, or values that already contain a dash, are
            // shown unchanged.
            case "ResidentDistrict":
                if (licState == "NE")
                {
                    string tmpDistrictNum = Lic_Specs.CurrentBuildingSpecs().lic_DistNum;
                    // Substring(2, 4) takes exactly the last four of six characters. The length
                    // test guarantees both Substring calls stay in range.
                    if (!tmpDistrictNum.Contains("-") && tmpDistrictNum.Length == 6) {
                        tmpDistrictNum = tmpDistrictNum.Substring(0, 2) + "-" + tmpDistrictNum.Substring(2, 4);
                    }
                    txt_new_value.Text = tmpDistrictNum;
                }
                else
                {
                    txt_new_value.Text = Lic_Specs.CurrentBuildingSpecs().lic_DistNum;
                }
                txt_new_value.MaxLength = 8;
                txt_new_value.Columns = 12;
                ph_text_field.Visible = true;
                ph_existingValueAction.Visible = true;
                ph_forStuInGradeLevel.Visible = true;
                btn_ApplyChange.Visible = false;
                break;
            // English learner begin date. Find and Apply add LepPart = 1, so only students flagged
            // that way are touched.
            case "EllPlacementDate":
                txt_new_value.Text = month;
                txt_new_value.MaxLength = 10;
                txt_new_value.Columns = 10;
                ph_date.Visible = true;
                ph_text_field.Visible = true;
                ph_existingValueAction.Visible = true;
                ph_english_learner_begin_date.Visible = true;
                // The grade filter panel is hidden, but CreateSQLGradeFilter still reads whatever
                // ddl_grade_lvl currently holds.
                ph_forStuInGradeLevel.Visible = false;
                btn_ApplyChange.Visible = false;
                break;
            case "GradStandardYear":
                // Grad standards year defaults to the current calendar year. The validator accepts
                // 2000 to 2100.
                txt_new_value.Text = year;
                txt_new_value.MaxLength = 4;
                txt_new_value.Columns = 5;
                ph_text_field.Visible = true;
                ph_existingValueAction.Visible = true;
                ph_forStuInGradeLevel.Visible = true;
                btn_ApplyChange.Visible = false;
                break;
            // State aid category defaults to 0, allows up to three characters, and is checked
            // against 0 to 99.
            case "StateAidCategory":
                txt_new_value.Text = "0";
                txt_new_value.MaxLength = 3;
                txt_new_value.Columns = 5;
                ph_text_field.Visible = true;
                ph_existingValueAction.Visible = true;
                ph_forStuInGradeLevel.Visible = true;
                btn_ApplyChange.Visible = false;
                break;
            case "AttendingDistrict":
                if (licState == "NE")
                {
                    string tmpDistrictNum = Lic_Specs.CurrentBuildingSpecs().lic_DistNum;
                    if (!tmpDistrictNum.Contains("-") && tmpDistrictNum.Length == 6)
                    {
                        tmpDistrictNum = tmpDistrictNum.Substring(0, 2) + "-" + tmpDistrictNum.Substring(2, 4);
                    }
                    txt_new_value.Text = tmpDistrictNum;
                }
                else
                {
                    txt_new_value.Text = Lic_Specs.CurrentBuildingSpecs().lic_DistNum;
                }
                txt_new_value.MaxLength = 8;
                txt_new_value.Columns = 12;
                ph_text_field.Visible = true;
                ph_existingValueAction.Visible = true;
                ph_forStuInGradeLevel.Visible = true;
                btn_ApplyChange.Visible = false;
                break;
            case "MN_Transportation":
                txt_new_value.Text = "0";
                txt_new_value.MaxLength = 1;
                txt_new_value.Columns = 5;
                ph_text_field.Visible = true;
                ph_existingValueAction.Visible = true;
                ph_forStuInGradeLevel.Visible = true;
                btn_ApplyChange.Visible = false;
                break;
            case "EntryDateDistrict":
                txt_new_value.Text = month;
                txt_new_value.MaxLength = 10;
                txt_new_value.Columns = 10;
                ph_date.Visible = true;
                ph_text_field.Visible = true;
                ph_existingValueAction.Visible = true;
                ph_forStuInGradeLevel.Visible = true;
                btn_ApplyChange.Visible = false;
                break;
            // Locker combination allows eight characters. Only its length is validated.
            case "LockerCombination":
                txt_new_value.Text = "0";
                txt_new_value.MaxLength = 8;
                txt_new_value.Columns = 5;
                ph_text_field.Visible = true;
                ph_existingValueAction.Visible = true;
                ph_forStuInGradeLevel.Visible = true;
                btn_ApplyChange.Visible = false;
                break;
            case "EntryDateSchool":
                txt_new_value.Text = month;
                txt_new_value.MaxLength = 10;
                txt_new_value.Columns = 10;
                ph_date.Visible = true;
                ph_text_field.Visible = true;
                ph_existingValueAction.Visible = true;
                ph_forStuInGradeLevel.Visible = true;
                btn_ApplyChange.Visible = false;
                break;
            // Percent enrolled defaults to 100, with three characters, and the validator accepts 0
            // to 999.
            case "PercentEnrolled":
                txt_new_value.Text = "100";
                txt_new_value.MaxLength = 3;
                txt_new_value.Columns = 5;
                ph_text_field.Visible = true;
                ph_existingValueAction.Visible = true;
                ph_forStuInGradeLevel.Visible = true;
                btn_ApplyChange.Visible = false;
                break;
            case "StudentDistrict":
                txt_new_value.Text = "0";
                txt_new_value.MaxLength = 5;
                txt_new_value.Columns = 5;
                ph_text_field.Visible = true;
                ph_existingValueAction.Visible = true;
                ph_forStuInGradeLevel.Visible = true;
                btn_ApplyChange.Visible = false;
                break;
            case "CompletedTerm":
                txt_new_value.Text = "Y";
                txt_new_value.MaxLength = 1;
                txt_new_value.Columns = 5;
                ph_text_field.Visible = true;
                ph_existingValueAction.Visible = true;
                ph_forStuInGradeLevel.Visible = true;
                btn_ApplyChange.Visible = false;
                break;
            // Starts empty and disables Find until ddl_grade_lvl_SelectedIndexChanged proposes a
            // value from the chosen grade and enables Find again.
            case "NextYearGrade":
                txt_new_value.Text = "";
                txt_new_value.MaxLength = 5;
                txt_new_value.Columns = 5;
                ph_text_field.Visible = true;
                ph_existingValueAction.Visible = true;
                ph_forStuInGradeLevel.Visible = true;
                btn_ApplyChange.Visible = false;
                // Find stays disabled until a grade is picked in ddl_grade_lvl, because the
                // next-year value is derived from it.
                btn_FindStudents.Enabled = false;
                break;
            case "MinutesPerDay":
                // Minutes per day defaults to 380, allows three characters, and is validated
                // against 0 to 999.
                txt_new_value.Text = "380";
                txt_new_value.MaxLength = 3;
                txt_new_value.Columns = 5;
                ph_text_field.Visible = true;
                ph_existingValueAction.Visible = true;
                ph_forStuInGradeLevel.Visible = true;
                btn_ApplyChange.Visible = false;
                break;
            case "StudentCounty":
                txt_new_value.Text = "0";
                txt_new_value.MaxLength = 6;
                txt_new_value.Columns = 6;
                ph_text_field.Visible = true;
                ph_existingValueAction.Visible = true;
                ph_forStuInGradeLevel.Visible = true;
                btn_ApplyChange.Visible = false;
                break;
            // The keep-or-overwrite panel is hidden for the ESA flag. Find never adds an
            // unset-value test for it, and Apply skips that test for IA.
            case "Is_ESA_Funded":
                txt_new_value.Text = "Y";
                txt_new_value.MaxLength = 1;
                txt_new_value.Columns = 5;
                ph_text_field.Visible = true;
                ph_existingValueAction.Visible = false;
                ph_forStuInGradeLevel.Visible = true;
                btn_ApplyChange.Visible = false;
                break;
            case "Homeroom":
                txt_new_value.Text = "0";
                txt_new_value.MaxLength = 3;
                txt_new_value.Columns = 5;
                ph_text_field.Visible = true;
                ph_existingValueAction.Visible = true;
                ph_forStuInGradeLevel.Visible = true;
                btn_ApplyChange.Visible = false;
                break;
            case "GradYear":
                txt_new_value.Text = year;
                txt_new_value.MaxLength = 4;
                txt_new_value.Columns = 5;
                ph_text_field.Visible = true;
                ph_existingValueAction.Visible = true;
                ph_forStuInGradeLevel.Visible = true;
                btn_ApplyChange.Visible = false;
                break;
            // FTE defaults to 0.0. Three characters allow values such as 0.5 or 1.0, and the
            // validator accepts 0 to 1.
            case "FTE":
                txt_new_value.Text = "0.0";
                txt_new_value.MaxLength = 3;
                txt_new_value.Columns = 5;
                ph_date.Visible = false;
                ph_text_field.Visible = true;
                ph_existingValueAction.Visible = true;
                ph_forStuInGradeLevel.Visible = true;
                btn_ApplyChange.Visible = false;
                break;
            // The credential defaults to R. The validator accepts empty, a space, R, E or C,
            // case-sensitively.
            case "Credential":
                txt_new_value.Text = "R";
                txt_new_value.MaxLength = 1;
                txt_new_value.Columns = 5;
                ph_text_field.Visible = true;
                ph_existingValueAction.Visible = true;
                ph_forStuInGradeLevel.Visible = true;
                btn_ApplyChange.Visible = false;
                break;
            case "Promotion":
                txt_new_value.Text = "Y";
                txt_new_value.MaxLength = 1;
                txt_new_value.Columns = 5;
                ph_text_field.Visible = true;
                ph_existingValueAction.Visible = true;
                ph_forStuInGradeLevel.Visible = true;
                btn_ApplyChange.Visible = false;
                break;
            case "County":
                txt_new_value.Text = "0";
                txt_new_value.MaxLength = 2;
                txt_new_value.Columns = 5;
                ph_text_field.Visible = true;
                ph_existingValueAction.Visible = true;
                ph_forStuInGradeLevel.Visible = true;
                btn_ApplyChange.Visible = false;
                break;
            case "LockerNumber":
                txt_new_value.Text = "0";
                txt_new_value.MaxLength = 5;
                txt_new_value.Columns = 5;
                ph_text_field.Visible = true;
                ph_existingValueAction.Visible = true;
                ph_forStuInGradeLevel.Visible = true;
                btn_ApplyChange.Visible = false;
                break;
            case "HomeLanguageSurveyDate":
                txt_new_value.Text = month;
                txt_new_value.MaxLength = 10;
                txt_new_value.Columns = 10;
                ph_date.Visible = true;
                ph_text_field.Visible = true;
                ph_existingValueAction.Visible = true;
                ph_forStuInGradeLevel.Visible = true;
                btn_ApplyChange.Visible = false;
                break;
            // Crisis events show only the event type list, bound from
            // Student.LoadCrisisEventTypes_NE_RalvoBex with Value and Text columns. No text value
            // is used.
            case "CrisisEvent":
                DataTable dt = new DataTable();
                dt = Student.LoadCrisisEventTypes_NE_RalvoBex();
                ddl_crisis_event_type.DataValueField = "Value";
                ddl_crisis_event_type.DataTextField = "Text";
                ddl_crisis_event_type.DataSource = dt;
                ddl_crisis_event_type.DataBind();
                // NS is preselected. Find and Apply read the chosen code into crisisEventType for
                // their crisis queries.
                ddl_crisis_event_type.SelectedValue = "NS";
                ph_crisis_event.Visible = true;
                btn_ApplyChange.Visible = false;
                break;
            // Tag changes are made directly from the two list boxes. The grade filter, Find,
            // keep-or-overwrite and Apply are hidden, and Apply is also disabled, so only the move
            // buttons write.
            case "Tag":
                ph_text_field.Visible = false;
                ph_tag.Visible = true;
                loadTagDDL(ddl_tag);
                // The student panel appears only when a real tag is selected. loadTagDDL leaves a
                // single empty-valued item when the year has no tags.
                ph_multiSelectStudent.Visible = ddl_tag.SelectedValue != "";
                ph_forStuInGradeLevel.Visible = false;
                btn_FindStudents.Visible = false;
                ph_existingValueAction.Visible = false;
                btn_ApplyChange.Visible = false;
                btn_ApplyChange.Enabled = false;
                // The rendered client ids of the search box and the left list box are passed to
                // the browser function MultiSelectListBoxFind on every key release in txt_find.
                string idTxt = txt_find.ClientID.ToString();
                string idLbox_lhs = lbox_students_lhs.ClientID.ToString();
                txt_find.Attributes.Add("onkeyup", "return MultiSelectListBoxFind('" + idTxt + "' , '" + idLbox_lhs + "');");
                // Grades must be bound first, because LoadStudents reads ddl_grades.SelectedValue.
                // Both lists are then filled for the Tag mode.
                LoadGrades();
                LoadStudents();
                break;
            // Same list-box flow as Tag, but no tag choice is involved. The right list holds
            // students flagged for summer attendance, and the left list holds the rest.
            case "IncludeInAttendanceSummer":
                ph_student_attendance_summer_school.Visible = true;
                ph_text_field.Visible = false;
                ph_forStuInGradeLevel.Visible = false;
                btn_FindStudents.Visible = false;
                ph_existingValueAction.Visible = false;
                btn_ApplyChange.Visible = false;
                btn_ApplyChange.Enabled = false;
                // Unlike Tag, the student panel is shown unconditionally, because this flag needs
                // no choice before moving students.
                ph_multiSelectStudent.Visible = true;
                string idTxtAtt = txt_find.ClientID.ToString();
                string idLbox_lhsAtt = lbox_students_lhs.ClientID.ToString();
                txt_find.Attributes.Add("onkeyup", "return MultiSelectListBoxFind('" + idTxtAtt + "' , '" + idLbox_lhsAtt + "');");
                LoadGrades();
                LoadStudents();
                break;
		}
        // Clears any message left by an earlier Find or validation.
        feedbackLabel.Text = "";

        // Re-renders the panel so the visibility changes made above reach the browser.
        update_panel_main.Update();
    }
    /// <summary>
    /// Server check of txt_new_value for the selected field. Fields without a case, such as Tag,
    /// keep the IsValid value the args arrived with.
    /// </summary>
    protected void CustomValidator1_ServerValidate(object source, ServerValidateEventArgs args)
    {
        // The message is written in red before validity is known. The step at the end clears it
        // when the check passes, so only a failing check leaves text.
        feedbackLabel.ForeColor = Color.Red;
        DateTime dt;
        switch (ddl_change_field.SelectedValue)
        {
            // For building and district numbers only the length is checked: up to five characters
            // for a building, eight for a district.
            case "BuildingNumber":
                args.IsValid = (txt_new_value.Text.Length <= 5);
                feedbackLabel.Text = "*Please enter a value between 0 and 99999.";
                break;
            case "ResidentDistrict":
                args.IsValid = (txt_new_value.Text.Length <= 8);
                feedbackLabel.Text = "*Please enter a valid district number.";
                break;
            case "AttendingDistrict":
                args.IsValid = (txt_new_value.Text.Length <= 8);
                feedbackLabel.Text = "*Please enter a valid district number.";
                break;
            case "MN_Transportation":
                // The raw text is converted to Int16 and checked against 0 to 5 inclusive. For
                // example, 3 passes and 7 fails.
                short mnTran = Convert.ToInt16(txt_new_value.Text);
                args.IsValid = (mnTran >= 0 && mnTran <= 5);
                feedbackLabel.Text = "*Please enter a value between 0 and 5 inclusive.";
                break;
            // Date fields start invalid and become valid only when DateTime.Parse accepts the
            // text. On failure the method returns before the final step, so the specific date
            // message stays.
            case "GraduationDate":
                args.IsValid = false;
                try
                {
                    dt = DateTime.Parse(txt_new_value.Text);
                    args.IsValid = true;
                }
                catch
                {
                    feedbackLabel.Text = "*The new Graduation Date is invalid. Please enter a valid date in the format MM/DD/YYYY.";
                    return;
                }
                break;
            case "EntryDateDistrict":
                args.IsValid = false;
                try
                {
                    dt = DateTime.Parse(txt_new_value.Text);
                    args.IsValid = true;
                }
                catch
                {
                    feedbackLabel.Text = "*The new Entry Date Into District is invalid. Please enter a valid date in the format MM/DD/YYYY.";
                    return;
                }
                break;
            case "EntryDateSchool":
                args.IsValid = false;
                try
                {
                    dt = DateTime.Parse(txt_new_value.Text);
                    args.IsValid = true;
                }
                catch
                {
                    feedbackLabel.Text = "*The new Entry Date Into School is invalid. Please enter a valid date in the format MM/DD/YYYY.";
                    return;
                }
                break;
            case "EllPlacementDate":
                args.IsValid = false;
                try
                {
                    dt = DateTime.Parse(txt_new_value.Text);
                    args.IsValid = true;
                }
                catch
                {
                    feedbackLabel.Text = "*The new English Learner Begin Date is invalid. Please enter a valid date in the format MM/DD/YYYY.";
                    return;
                }
                break;
            case "Credential":
                // Case-sensitive list of accepted credentials: empty, a single space, R, E or C. A
                // lowercase r fails.
                args.IsValid = (txt_new_value.Text == "" || txt_new_value.Text == " " || txt_new_value.Text == "R" || txt_new_value.Text == "E" || txt_new_value.Text == "C");
                feedbackLabel.Text = "*Please enter a valid HS Completion Credential of ' ', 'R', 'E', or 'C'.";
                break;
            case "CompletedTerm":
                // Completed Term and Promotion accept empty, a space, Y or N, case-sensitively.
                args.IsValid = (txt_new_value.Text == "" || txt_new_value.Text == " " || txt_new_value.Text == "Y" || txt_new_value.Text == "N");
                feedbackLabel.Text = "*Please enter a valid Completed Term of ' ', 'Y', or 'N'.";
                break;
            case "Promotion":
                args.IsValid = (txt_new_value.Text == "" || txt_new_value.Text == " " || txt_new_value.Text == "Y" || txt_new_value.Text == "N");
                feedbackLabel.Text = "*Please enter a valid Promotion of ' ', 'Y', or 'N'.";
                break;
            case "ResidentStatus":
                // Resident status checks only the length, so any single character or empty text
                // passes. The message is set only on failure.
                args.IsValid = (txt_new_value.Text.Length <= 1);
                if (!args.IsValid)
                {
                    feedbackLabel.Text = "*Please enter a value between 0 and 9.";
                }
                break;
            case "County":
                // County allows up to two characters. As with ResidentStatus, the message is
                // written only when the check fails.
                args.IsValid = (txt_new_value.Text.Length <= 2);
                if (!args.IsValid)
                {
                    feedbackLabel.Text = "*Please enter a value between 0 and 99.";
                }
                break;
            case "LockerNumber":
                args.IsValid = (txt_new_value.Text.Length <= 5);
                if (!args.IsValid)
                {
                    feedbackLabel.Text = "*Please enter a value 5 characters or less.";
                }
                break;
            case "LockerCombination":
                args.IsValid = (txt_new_value.Text.Length <= 8);
                feedbackLabel.Text = "*Please enter a value 8 characters or less.";
                break;
            case "Homeroom":
                args.IsValid = (txt_new_value.Text.Length <= 3);
                feedbackLabel.Text = "*Please enter a value between 0 and 999.";
                break;
            case "FTE":
                double theFTE = Convert.ToDouble(txt_new_value.Text);
                args.IsValid = theFTE >= 0 && theFTE <= 1;
                feedbackLabel.Text = "*Please enter a value between 0.0 and 1.0 inclusive.";
                break;
            case "GradYear":
                // Text that Convert.ToInt16 cannot read, such as letters, empty text or a number
                // above 32767, becomes 0 and so fails the 2000 to 2100 range.
                short theYear;
                try
                {
                    theYear = Convert.ToInt16(txt_new_value.Text);
                }
                catch
                {
                    theYear = 0;
                }
                // Both ends are inclusive, so 2000 and 2100 are accepted.
                args.IsValid = theYear >= 2000 && theYear <= 2100;
                feedbackLabel.Text = "*Please enter a valid 4-digit Graduation Year.";
                break;
            case "GradStandardYear":
                short theGSY;
                try
                {
                    theGSY = Convert.ToInt16(txt_new_value.Text);
                }
                catch
                {
                    theGSY = 0;
                }
                args.IsValid = theGSY >= 2000 && theGSY <= 2100;
                feedbackLabel.Text = "*Please enter a valid 4-digit Grad Standards Year (GSY).";
                break;
            case "HomeLanguageSurveyDate":
                args.IsValid = false;
                try
                {
                    dt = DateTime.Parse(txt_new_value.Text);
                    args.IsValid = true;
                }
                catch
                {
                    feedbackLabel.Text = "*The new Home Language Survey Date is invalid. Please enter a valid date in the format MM/DD/YYYY.";
                    return;
                }
                break;
            case "PercentEnrolled":
                // Parsed as Int16 and then widened to int. For example, 100 passes and 1000 fails
                // the 0 to 999 range.
                int pe = Convert.ToInt16(txt_new_value.Text);
                args.IsValid = pe >= 0 && pe <= 999;
                feedbackLabel.Text = "*Please enter a value between 0 and 999 inclusive.";
                break;
            case "MinutesPerDay":
                int mpd = Convert.ToInt16(txt_new_value.Text);
                args.IsValid = mpd >= 0 && mpd <= 999;
                feedbackLabel.Text = "*Please enter a value between 0 and 999 inclusive.";
                break;
            case "StateAidCategory":
                int sac = Convert.ToInt16(txt_new_value.Text);
                args.IsValid = sac >= 0 && sac <= 99;
                feedbackLabel.Text = "*Please enter a value between 0 and 99 inclusive.";
                break;
            case "StudentCounty":
                // Starts at -1 so unreadable text stays out of range. For example, 45 passes and
                // 120 fails the 0 to 99 test.
                int county = -1;
                try
                {
                    county = Convert.ToInt32(txt_new_value.Text);
                }
                catch { }
                args.IsValid = county >= 0 && county <= 99;
                feedbackLabel.Text = "*Please enter a value between 0 and 99 inclusive.";
                break;
            case "StudentDistrict":
                // Same -1 start as the county check, with an upper bound of 99999999.
                int district = -1;
                try
                {
                    district = Convert.ToInt32(txt_new_value.Text);
                }
                catch { }
                args.IsValid = district >= 0 && district <= 99999999;
                feedbackLabel.Text = "*Please enter a value between 0 and 99999999 inclusive.";
                break;
            case "Is_ESA_Funded":
                // The ESA flag accepts empty, a space, Y or N. Apply later turns only Y into 1.
                args.IsValid = (txt_new_value.Text == "" || txt_new_value.Text == " " || txt_new_value.Text == "Y" || txt_new_value.Text == "N");
                feedbackLabel.Text = "*Please enter a valid ESA Funded value of 'Y', or 'N'.";
                break;
            // The final IsValid comes from the program type check on the next lines: an empty type
            // fails, and for type LM the second modality list must also have a value.
            case "ProgramHistory":
                args.IsValid = false;
                try
                {
                    dt = DateTime.Parse(txt_new_value.Text);
                    args.IsValid = true;
                }
                catch
                {
                    feedbackLabel.Text = "*The effective Date is invalid. Please enter a valid date in the format MM/DD/YYYY.";
                }
				// A failed date parse does not return early here, unlike the other date fields.
				// The program type result below decides IsValid and the message.
				args.IsValid = (ddl_program_types.SelectedValue != "");
				feedbackLabel.Text = (args.IsValid) ? "" : "*You must select a Program type before continuing. ";
				if (args.IsValid && ddl_program_types.SelectedValue == "LM")
				{
					args.IsValid = (ddl_2nd_modality_program_definitions.SelectedValue != "");
					feedbackLabel.Text = (args.IsValid) ? "" : "*You must select a Learning Modality Program option before continuing. ";
				}
				break;
            // Crisis events have no text input, so IsValid keeps its incoming value.
            case "CrisisEvent":
            break;
        }
        // A passing check clears the red message written at the top.
        if (args.IsValid)
        {
            feedbackLabel.Text = "";
        }
    }

    /// <summary>
    /// Counts the students the pending change would touch and keeps the matching rows in
    /// Session["dt_StudentList"]. It builds the same grade, active-status and building filters that
    /// btn_ApplyChange_Click rebuilds. The SELECT shape depends on the field: a join to
    /// StuContactRefOther, to the year Marss table, to year enrollment history tables, or a crisis
    /// or program history query.
    /// </summary>
    protected void btn_FindStudents_Click(object sender, EventArgs e)
    {
        HttpSessionState Session = HttpContext.Current.Session;

        string tblStu = SqlTableDefinitions.GetAYearTablename("Students");
        string tblMarss = SqlTableDefinitions.GetAYearTablename("Marss");
        string tblCrisisEvents = "CrisisEvents";
        string tblEnrollHistNE = SqlTableDefinitions.GetAYearTablename("EnrollmentHistoryV3");
        string tblEnrollHist = SqlTableDefinitions.GetAYearTablename("EnrollmentHistory_WI");
        // Stops without a message of its own when validation failed.
        // CustomValidator1_ServerValidate has already set the red text.
        if (!IsValid)
        {
            return;
        }

        string grade_lvl = ddl_grade_lvl.SelectedValue;

        string query_main = "";

        string sqlGradeFilter = CreateSQLGradeFilter();

        string sqlActiveFilter = " ";
        // Active-status choice: 1 leaves membership unfiltered, 2 keeps members (IsMember = 1),
        // and 3 keeps former students (IsMember = 0). Any other value keeps the single-space
        // filter.
        switch (Convert.ToInt32(ddl_active_status.SelectedItem.Value))
        {
            case 1://current
                sqlActiveFilter = " ";
                break;
            case 2://active
                sqlActiveFilter = "AND s.IsMember = 1 ";
                break;
            case 3://ex
                sqlActiveFilter = "AND s.IsMember = 0 ";
                break;
        }

        string query_extra_filter = "";
        // With a building login, rows are limited to the current building. With a district login,
        // no building condition is added.
        if (!Lic_Specs.LoggedIntoDistrict())
        {
            query_extra_filter = " AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " ";
        }

        // The crisis type is read only when that field is selected, and it is placed quoted inside
        // the crisis query.
        string crisisEventType = "";
        if(ddl_change_field.SelectedValue == "CrisisEvent")
        {
            crisisEventType = ddl_crisis_event_type.SelectedValue;
        }

        // For these fields the field value is used directly as the selected column, and only
        // students with a StuContactRefOther row are counted.
        if (ddl_change_field.SelectedValue == "GraduationDate" || ddl_change_field.SelectedValue == "EntryDateDistrict" || ddl_change_field.SelectedValue == "EntryDateSchool" || ddl_change_field.SelectedValue == "GradYear")
        {
            query_main = "SELECT lastname,firstname," + ddl_change_field.SelectedValue + " FROM " + tblStu + " s," + stucontactrefother_table + " sc " +
                            "WHERE s.sturefnum=sc.sturefnum AND " + sqlGradeFilter + query_extra_filter + sqlActiveFilter;
        }
        else if (ddl_change_field.SelectedValue == "EllPlacementDate")
        {
            // The English learner begin date counts only students with LepPart = 1, matching the
            // UPDATE in btn_ApplyChange_Click.
            query_main = "SELECT lastname,firstname," + ddl_change_field.SelectedValue + " FROM " + tblStu + " s," + stucontactrefother_table + 
                            " sc WHERE s.sturefnum=sc.sturefnum AND s.LepPart = 1 AND " + sqlGradeFilter + query_extra_filter + sqlActiveFilter;
        }
        else if (ddl_change_field.SelectedValue == "PercentEnrolled" || ddl_change_field.SelectedValue == "MinutesPerDay" || ddl_change_field.SelectedValue == "StateAidCategory")
        {
            // MARSS fields join the year Marss table, so students without a Marss row are not
            // counted.
            query_main = "SELECT lastname,firstname," + ddl_change_field.SelectedValue + " FROM " + tblStu + " s," + tblMarss + " m " +
                            "WHERE s.sturefnum=m.sturefnum AND " + sqlGradeFilter + query_extra_filter + sqlActiveFilter;
        }
        else if (ddl_change_field.SelectedValue == "CrisisEvent")
        {
            // Returns one row per student (GROUP BY StuRefNum) who has a crisis event with a code
            // other than the chosen one, or no event at all. StuRefNum is selected as well as the
            // names.
            query_main = "SELECT s.StuRefNum, s.lastname,s.firstname,ce.EventCode FROM " + tblStu + " s " +
                        " LEFT JOIN " + tblCrisisEvents + " ce " +
                        " ON s.StuRefNum = ce.StuRefNum " +
                        " WHERE 1=1 AND " + sqlGradeFilter + query_extra_filter + sqlActiveFilter + 
                        " AND (ce.EventCode != '" + crisisEventType + "' OR ce.EventCode IS NULL) " +
                        " GROUP BY s.StuRefNum ORDER BY s.LastName, s.FirstName;";

        }
        else if (ddl_change_field.SelectedValue == "StudentCounty") {
            // Resident county is read from the year EnrollmentHistoryV3 table. The inner JOIN
            // leaves out students without an enrollment history row.
            query_main = "SELECT s.lastname, s.firstname, eh.residentcounty FROM " + tblStu + " s JOIN " + tblEnrollHistNE + " eh ON eh.StuRefNum = s.StuRefNum " +
                            "WHERE 1=1 AND " + sqlGradeFilter + query_extra_filter + sqlActiveFilter;
        }
        else if (ddl_change_field.SelectedValue == "NextYearGrade")
        {
            // Next-year grade is read from the year EnrollmentHistory_WI table, again through an
            // inner JOIN.
            query_main = "SELECT s.lastname, s.firstname, eh.NextYearGrade FROM " + tblStu + " s JOIN " + tblEnrollHist + " eh ON eh.StuRefNum = s.StuRefNum " +
                            "WHERE 1=1 AND " + sqlGradeFilter + query_extra_filter + sqlActiveFilter;
        }
        else if (ddl_change_field.SelectedValue == "StudentDistrict") {
            query_main = "SELECT s.lastname, s.firstname, eh.residentdistrict FROM " + tblStu + " s JOIN " + tblEnrollHistNE + " eh ON eh.StuRefNum = s.StuRefNum " +
                            "WHERE 1=1 AND " + sqlGradeFilter + query_extra_filter + sqlActiveFilter;
        } 
        else if (ddl_change_field.SelectedValue == "ProgramHistory")
        {
            // Builds the student set for a program history action from the tag filter and an
            // EXISTS test against ProgramHistory. The test uses the effective date in
            // txt_new_value and the session school year as YearAsOfFall.
            string tblTags = SqlTableDefinitions.GetAYearTablename("SysInfo_Tags");
            string tbl_clientspace = "ProgramHistory";
            short prev_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            string tagValueToMatch = ddl_tag_as_filter.SelectedValue.ToString();

            // Any specific tag is matched on tt.TagNumber after StringCleaner.
            string query_extra_where_filter = " WHERE tt.TagNumber = '" + Common_thread_safe.StringCleaner(tagValueToMatch) + "' ";

            // The three fixed choices replace that test: "All" adds no tag condition, "Any Tag"
            // keeps students with a TagNumber, and "No Tag" keeps students without one.
            if (tagValueToMatch.Equals("All"))
            {
                query_extra_where_filter = " WHERE 1=1  ";
            }
            else if (tagValueToMatch.Equals("Any Tag"))
            {
                query_extra_where_filter = "WHERE s.TagNumber IS NOT NULL ";
            }
            else if (tagValueToMatch.Equals("No Tag"))
            {
                query_extra_where_filter = "WHERE s.TagNumber IS NULL ";
            }

            // A program record matches when it began on or before the effective date and has no
            // EndDate or ends on or after it. The parenthesis opened by EXISTS is closed after the
            // optional modality test is appended below.
            string query_exists = "  EXISTS(SELECT 1 FROM " + tbl_clientspace + " ph " +
                                            " WHERE ph.StuRefNum = s.StuRefNum " +
                                            " AND BeginDate <= '" + Common_thread_safe.ReformatDateForMySQL(DateTime.Parse(txt_new_value.Text)) + "' " +
                                            " AND (EndDate IS NULL OR EndDate >= '" + Common_thread_safe.ReformatDateForMySQL(DateTime.Parse(txt_new_value.Text)) + "') " +
                                            " AND ProgramCode = '" + ddl_program_types.SelectedValue.ToString() + "'";

            // Actions 3 and 5 also require the record's LearningModalityProgramNumber to equal the
            // first modality list's value. Other actions match a record of any modality.
            string query_extra_program_types = (ddl_program_action.SelectedValue.ToString( ) == "3"
                                                 || ddl_program_action.SelectedValue.ToString() == "5") ? " AND LearningModalityProgramNumber= " + ddl_modality_program_definitions.SelectedValue.ToString() : " ";

            // The session school year limits the test to records of that fall year.
            query_exists = query_exists + query_extra_program_types + " AND YearAsOfFall = " + prev_year.ToString() + ")";



            string query_extra_punctuation = "";
            // Action 1 keeps students with no matching record. Actions 3, 4 and 5 keep those that
            // have one. Any other action, such as 2, adds no program condition.
            if (ddl_program_action.SelectedValue.ToString( ) == "1")
            {
                query_extra_punctuation = " AND NOT" + query_exists;
            }
            else if (ddl_program_action.SelectedValue.ToString() == "3" 
                        || ddl_program_action.SelectedValue.ToString() == "4"
                        || ddl_program_action.SelectedValue.ToString() == "5")
            {
                query_extra_punctuation = " AND " + query_exists;
            }

            // The tag WHERE clause comes first, so the grade filter follows with AND. StuRefNum is
            // selected because btn_ApplyChange_Click later reads that column from the stored rows
            // as a long.
            query_main = "SELECT s.StuRefNum, s.lastname,s.firstname  FROM " + tblStu + " s " +
                         " LEFT JOIN " + tblTags + " tt ON (tt.TagNumber = s.TagNumber) " +
                         query_extra_where_filter + " AND " + sqlGradeFilter + query_extra_filter + sqlActiveFilter + query_extra_punctuation;
        }
        else
        {
            // Any other field is read straight from the year Students table, using the field value
            // as the column name.
            query_main = "SELECT lastname,firstname," + ddl_change_field.SelectedValue + " FROM " + tblStu + " s WHERE " + sqlGradeFilter + query_extra_filter + sqlActiveFilter;
        }

        // Unless OVERWRITE is chosen, only students whose current value counts as unset are kept.
        // Character flags test for empty or NULL, the NE district fields test their Str columns,
        // and enrollment-history fields test the eh alias. Crisis events, program history, the ESA
        // flag and summer attendance add nothing.
        if (ddl_change_or_not.SelectedValue != "OVERWRITE")
        {
            string stuCheck = "";
            if (ddl_change_field.SelectedValue == "CompletedTerm")
            {
                stuCheck = " (s.CompletedTerm = '' OR s.CompletedTerm IS NULL)";
                query_main += " AND " + stuCheck;
            }
            else if (ddl_change_field.SelectedValue == "Promotion")
            {
                stuCheck = " (s.Promotion = '' OR s.Promotion IS NULL)";
                query_main += " AND " + stuCheck;
            }
            else if (ddl_change_field.SelectedValue == "Credential")
            {
                stuCheck = " (s.Credential = '' OR s.Credential = '0' OR s.Credential IS NULL)";
                query_main += " AND " + stuCheck;
            }
            else if ((ddl_change_field.SelectedValue == "ResidentDistrict") && (Lic_Specs.CurrentBuildingSpecs().lic_State == "NE"))
            {
                stuCheck = "(ResidentDistrictStr = '' OR ResidentDistrictStr IS NULL)";
                query_main += " AND " + stuCheck;
            }
            else if ((ddl_change_field.SelectedValue == "AttendingDistrict") && (Lic_Specs.CurrentBuildingSpecs().lic_State == "NE"))
            {
                stuCheck = "(AttendingDistrictStr = '' OR AttendingDistrictStr IS NULL)";
                query_main += " AND " + stuCheck;
            }
            else if ((ddl_change_field.SelectedValue == "CrisisEvent") && (Lic_Specs.CurrentBuildingSpecs().lic_State == "NE"))
            {
                // Do not check for existing crisis events.
            }
            else if (ddl_change_field.SelectedValue == "ProgramHistory")
            {
                //Do not check for exist ing program history
            }
            else if (ddl_change_field.SelectedValue == "StudentCounty")
            {
                stuCheck = "(eh.residentcounty = '' OR eh.residentcounty = 0 OR eh.residentcounty IS NULL)";
                query_main += " AND " + stuCheck;
            } else if (ddl_change_field.SelectedValue == "StudentDistrict")
            {
                stuCheck = "(eh.residentDistrict = '' OR eh.residentDistrict = 0 OR eh.residentDistrict IS NULL)";
                query_main += " AND " + stuCheck;
            } else if (ddl_change_field.SelectedValue == "NextYearGrade")
            {
                stuCheck = "(eh.NextYearGrade = '' OR eh.NextYearGrade IS NULL)";
                query_main += " AND " + stuCheck;
            } else if (ddl_change_field.SelectedValue == "Is_ESA_Funded")
            {
                //Do not check for null values because field is bit so cannot be null.
            }
            else if (ddl_change_field.SelectedValue == "IncludeInAttendanceSummer") {
                //Do not check for null values because field is bit so cannot be null.
            }
            else
            {
                // Remaining fields get the suffix from GetUnsetValueCheckString after the column
                // name. For example, GraduationDate gives "AND GraduationDate IS NULL" and
                // Homeroom gives "AND Homeroom=0".
                stuCheck = GetUnsetValueCheckString(ddl_change_field.SelectedValue);
                query_main += " AND " + ddl_change_field.SelectedValue + stuCheck;
            }
        }

        // Only the row count and, for program history, the StuRefNum column are used afterwards.
        DataTable mst = DataAccess.RunSqlQuerywithDataTable(query_main);

        feedbackLabel.ForeColor = Color.Black;

        // Ending of the count message: the whole district, or the current building number with a
        // building login.
        string district_building_message = " for the district.";

        if (!Lic_Specs.LoggedIntoDistrict())
        {
            district_building_message = " for building " + Lic_Specs.CurrentBuildingSpecs().lic_Number + ".";
        }

        // For example, 42 rows with grade 5 selected and a building login give "About to change 42
        // students for building N." Only the ddl_grade_lvl value 98 switches the noun to adults.
        if (mst.Rows.Count > 0)
        {
            feedbackLabel.Text = "About to change " + mst.Rows.Count + " " + ((ddl_grade_lvl.SelectedValue != "98") ? "students " : "adults ");
            btn_ApplyChange.Visible = true;
            feedbackLabel.Text += district_building_message;
            // The rows are stored for the program history path of btn_ApplyChange_Click. A search
            // with no matches leaves any earlier stored table in place, but hides Apply.
            Session["dt_StudentList"] = mst;
        }
        else
        {
            // With no matches, Apply is hidden, so nothing can be written until a later Find
            // succeeds.
            btn_ApplyChange.Visible = false;
            feedbackLabel.Text = "No students matched the selected criteria.";
        }
    }
    /// <summary>
    /// Writes the new value to every student matching the same filters Find used, then logs the
    /// change and queues events. Dates are reformatted, GradYear is written as a number, and the
    /// ESA flag as 1 or 0. NE crisis events are inserted as rows. Program history actions go
    /// through ProgramHistory with the rows stored by Find. Tag produces no statement here.
    /// </summary>
    protected void btn_ApplyChange_Click(object sender, EventArgs e)
    {
        string tblStu = SqlTableDefinitions.GetAYearTablename("Students");
        string tblMarss = SqlTableDefinitions.GetAYearTablename("Marss");
        string tblCrisisEvents = "CrisisEvents";
        string tblEnrollHistv3 = SqlTableDefinitions.GetAYearTablename("EnrollmentHistoryV3");
        string tblEnrollHist = SqlTableDefinitions.GetAYearTablename("EnrollmentHistory_WI");
        // Session school year as the fall year. It goes into the crisis rows, the program history
        // year string and the event logging.
        short prev_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // User name from the CurrentUserSettings object held in session. It is stamped on crisis
        // event rows and program history rows.
        string username = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string query_main = "";
        string new_value = txt_new_value.Text;

        string new_value_logged = "";
        string student_list = "";

        // The same building condition as in Find, also passed to the logging step so the event
        // query covers the same building.
        string query_extra_filter = "";

        if (!Lic_Specs.LoggedIntoDistrict())
        {
            query_extra_filter = " AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " ";
        }

        // A non-empty value is escaped with MySqlHelper.EscapeString and wrapped in single quotes,
        // so 380 becomes '380'. An empty box becomes SQL NULL. This happens before the validity
        // check, which only stops the write.
        if (new_value != "")
        {
            new_value = "'" + MySqlHelper.EscapeString(new_value) + "'";
            new_value_logged = new_value;
        }
        else
        {
            new_value = "NULL";
            new_value_logged = new_value;
        }

        // A failed validation stops before any statement runs. The validator has already set the
        // message.
        if (!IsValid)
        {
            return;
        }

        // The grade, active and crisis values are rebuilt from the controls exactly as in
        // btn_FindStudents_Click. A control changed between Find and Apply therefore changes which
        // students are written.
        string sqlGradeFilter = CreateSQLGradeFilter();

        string sqlActiveFilter = " ";
        switch (Convert.ToInt32(ddl_active_status.SelectedItem.Value))
        {
            case 1://current
                sqlActiveFilter = " ";
                break;
            case 2://active
                sqlActiveFilter = "AND s.IsMember = 1 ";
                break;
            case 3://ex
                sqlActiveFilter = "AND s.IsMember = 0 ";
                break;
        }

        string crisisEventType = "";
        if (ddl_change_field.SelectedValue == "CrisisEvent")
        {
            crisisEventType = ddl_crisis_event_type.SelectedValue;
        }

        // Date fields are rewritten by ReformatDateForMySQL and quoted here, instead of using the
        // escaped new_value. The log shows the text as typed.
        if (ddl_change_field.SelectedValue == "GraduationDate" || ddl_change_field.SelectedValue == "EntryDateDistrict" || ddl_change_field.SelectedValue == "EntryDateSchool" || ddl_change_field.SelectedValue == "HomeLanguageSurveyDate")
        {
            query_main = "UPDATE " + tblStu + " s," + stucontactrefother_table + " sc SET " + ddl_change_field.SelectedValue + "='" + Common_thread_safe.ReformatDateForMySQL(txt_new_value.Text) +
                            "' WHERE s.sturefnum=sc.sturefnum AND " + sqlGradeFilter + query_extra_filter + sqlActiveFilter;
            new_value_logged = txt_new_value.Text;
        }
        else if (ddl_change_field.SelectedValue == "EllPlacementDate")
        {
            query_main = "UPDATE " + tblStu + " s," + stucontactrefother_table + " sc SET " + ddl_change_field.SelectedValue + "='" + Common_thread_safe.ReformatDateForMySQL(txt_new_value.Text) +
                            "' WHERE s.sturefnum=sc.sturefnum AND s.LepPart=1 AND " + sqlGradeFilter + query_extra_filter + sqlActiveFilter;
            new_value_logged = txt_new_value.Text;
        }
        else if (ddl_change_field.SelectedValue == "GradYear")
        {
            // GradYear is converted to Int16 and written unquoted, so the text 2027 becomes the
            // number 2027 in the SET clause.
            short grad_year = Convert.ToInt16(txt_new_value.Text);
            query_main = "UPDATE " + tblStu + " s," + stucontactrefother_table + " sc SET " + ddl_change_field.SelectedValue + "=" + grad_year.ToString() +
                            " WHERE s.sturefnum=sc.sturefnum AND " + sqlGradeFilter + query_extra_filter + sqlActiveFilter;
            new_value_logged = Common_thread_safe.StringCleaner(txt_new_value.Text);
        }
        else if ((ddl_change_field.SelectedValue == "ResidentDistrict") && (Lic_Specs.CurrentBuildingSpecs().lic_State == "NE"))
        {
            // In NE the district goes into the string column ResidentDistrictStr, so a dashed
            // value such as 12-3456 is stored as typed. Other states fall through to the default
            // update of ResidentDistrict.
            query_main = "UPDATE " + tblStu + " s SET ResidentDistrictStr=" + new_value +
                             " WHERE " + sqlGradeFilter + query_extra_filter + sqlActiveFilter;
            new_value_logged = Common_thread_safe.StringCleaner(txt_new_value.Text);
        }
        else if ((ddl_change_field.SelectedValue == "AttendingDistrict") && (Lic_Specs.CurrentBuildingSpecs().lic_State == "NE"))
        {
            query_main = "UPDATE " + tblStu + " s SET AttendingDistrictStr=" + new_value +
                             " WHERE " + sqlGradeFilter + query_extra_filter + sqlActiveFilter;
            new_value_logged = Common_thread_safe.StringCleaner(txt_new_value.Text);
        }
        else if (ddl_change_field.SelectedValue == "PercentEnrolled" || ddl_change_field.SelectedValue == "MinutesPerDay" || ddl_change_field.SelectedValue == "StateAidCategory")
        {
            // MARSS columns are set on the Marss alias m, and only students with a row in the year
            // Marss table are updated.
            query_main = "UPDATE " + tblStu + " s," + tblMarss + " m SET m." + ddl_change_field.SelectedValue + "=" + new_value +
                            " WHERE s.sturefnum=m.sturefnum AND " + sqlGradeFilter + query_extra_filter + sqlActiveFilter;
            new_value_logged = Common_thread_safe.StringCleaner(txt_new_value.Text);
        }
        else if (ddl_change_field.SelectedValue == "Is_ESA_Funded" && Lic_Specs.CurrentBuildingSpecs().lic_State == "IA")
        {
            // IA only. new_value already carries its quotes, so it is compared with the quoted
            // 'Y'. Y gives 1, while N, a space or empty (which became NULL) gives 0.
            query_main = "UPDATE " + tblStu + " s SET s.Is_ESA_Funded="
                             + ((new_value == "'Y'") ? "1" : "0")
                             +
                             " WHERE " + sqlGradeFilter + query_extra_filter + sqlActiveFilter;
            new_value_logged = Common_thread_safe.StringCleaner(txt_new_value.Text);
        }
        else if ((ddl_change_field.SelectedValue == "CrisisEvent" || ddl_change_field.SelectedValue == "ProgramHistory") &&
                    (Lic_Specs.CurrentBuildingSpecs().lic_State == "NE"))
        {

        }
        else if (ddl_change_field.SelectedValue == "StudentCounty")
        {
            // Resident county and district are written to the year EnrollmentHistoryV3 row joined
            // on StuRefNum. Students without such a row are untouched.
            query_main = "UPDATE " + tblEnrollHistv3 + " eh," + tblStu + " s SET eh.residentcounty = " + new_value +
                            " WHERE eh.StuRefNum = s.StuRefNum AND " + sqlGradeFilter + query_extra_filter + sqlActiveFilter;
            new_value_logged = Common_thread_safe.StringCleaner(txt_new_value.Text);
        }
        else if (ddl_change_field.SelectedValue == "StudentDistrict")
        {
            query_main = "UPDATE " + tblEnrollHistv3 + " eh," + tblStu + " s SET eh.residentDistrict = " + new_value +
                            " WHERE eh.StuRefNum = s.StuRefNum AND " + sqlGradeFilter + query_extra_filter + sqlActiveFilter;
            new_value_logged = Common_thread_safe.StringCleaner(txt_new_value.Text);
        }
        else if (ddl_change_field.SelectedValue == "NextYearGrade")
        {
            // Next-year grade is written to the year EnrollmentHistory_WI table through the same
            // kind of join.
            query_main = "UPDATE " + tblEnrollHist + " eh," + tblStu + " s SET eh.NextYearGrade = " + new_value +
                            " WHERE eh.StuRefNum = s.StuRefNum AND " + sqlGradeFilter + query_extra_filter + sqlActiveFilter;
            new_value_logged = Common_thread_safe.StringCleaner(txt_new_value.Text);
        }
        else
        {
            // The default path sets the column named by the field value on the year Students
            // table.
            query_main = "UPDATE " + tblStu + " s SET " + ddl_change_field.SelectedValue + "=" + new_value +
                            " WHERE " + sqlGradeFilter + query_extra_filter + sqlActiveFilter;
            new_value_logged = Common_thread_safe.StringCleaner(txt_new_value.Text);
        }


        // Repeats the unset-value conditions of btn_FindStudents_Click. Here the ProgramHistory
        // skip applies only for NE and the ESA skip only for IA, so in other states those fields
        // fall to GetUnsetValueCheckString.
        if (ddl_change_or_not.SelectedValue != "OVERWRITE")
        {
            string stuCheck = "";
            if (ddl_change_field.SelectedValue == "CompletedTerm")
            {
                stuCheck = " (s.CompletedTerm = '' OR s.CompletedTerm IS NULL)";
                query_main += " AND " + stuCheck;
            }
            else if (ddl_change_field.SelectedValue == "Promotion")
            {
                stuCheck = " (s.Promotion = '' OR s.Promotion IS NULL)";
                query_main += " AND " + stuCheck;
            }
            else if (ddl_change_field.SelectedValue == "Credential")
            {
                stuCheck = " (s.Credential = '' OR s.Credential = '0' OR s.Credential IS NULL)";
                query_main += " AND " + stuCheck;
            }
            else if ((ddl_change_field.SelectedValue == "ResidentDistrict") && (Lic_Specs.CurrentBuildingSpecs().lic_State == "NE"))
            {
                stuCheck = "(ResidentDistrictStr = '' OR ResidentDistrictStr IS NULL)";
                query_main += " AND " + stuCheck;
            }
            else if ((ddl_change_field.SelectedValue == "AttendingDistrict") && (Lic_Specs.CurrentBuildingSpecs().lic_State == "NE"))
            {
                stuCheck = "(AttendingDistrictStr = '' OR AttendingDistrictStr IS NULL)";
                query_main += " AND " + stuCheck;
            }
            else if ((ddl_change_field.SelectedValue == "CrisisEvent") && (Lic_Specs.CurrentBuildingSpecs().lic_State == "NE"))
            {
                //Do not check if a crisis event exists
            }
            else if ((ddl_change_field.SelectedValue == "ProgramHistory") && (Lic_Specs.CurrentBuildingSpecs().lic_State == "NE"))
            {
                //Do not check if a value exists
            }
            else if (ddl_change_field.SelectedValue == "StudentCounty")
            {
                stuCheck = "(eh.residentcounty = '' OR eh.residentcounty = 0 OR eh.residentcounty IS NULL)";
                query_main += " AND " + stuCheck;
            }
            else if (ddl_change_field.SelectedValue == "StudentDistrict")
            {
                stuCheck = "(eh.residentDistrict = '' OR eh.residentDistrict = 0 OR eh.residentDistrict IS NULL)";
                query_main += " AND " + stuCheck;
            }
            else if (ddl_change_field.SelectedValue == "NextYearGrade")
            {
                stuCheck = "(eh.NextYearGrade = '' OR eh.NextYearGrade IS NULL)";
                query_main += " AND " + stuCheck;
            }
            else if (ddl_change_field.SelectedValue == "Is_ESA_Funded" && Lic_Specs.CurrentBuildingSpecs().lic_State == "IA")
            {
                //Do not check for null values because field is bit so cannot be null.
            }
            else if (ddl_change_field.SelectedValue == "IncludeInAttendanceSummer") {
                //Do not check for null values because field is bit so cannot be null.
            }
            else
            {
                // The suffix is appended after the bare field name, for example "AND Homeroom=0".
                stuCheck = GetUnsetValueCheckString(ddl_change_field.SelectedValue);
                query_main += " AND " + ddl_change_field.SelectedValue + stuCheck;
            }
        }

        // The NE crisis branch above left query_main empty. It is replaced by an INSERT ... SELECT
        // that adds one CrisisEvents row per matching student, holding null, StuRefNum, the school
        // year, the chosen code, false, the user name and NOW(). GROUP BY keeps one row per
        // student even with several existing events.
        if ((ddl_change_field.SelectedValue == "CrisisEvent") && (Lic_Specs.CurrentBuildingSpecs().lic_State == "NE"))
        {
            query_main = "INSERT INTO " + tblCrisisEvents +
                            " SELECT null,s.sturefnum, " + prev_year + ", '" + crisisEventType + "', false, '" + username + "', now()" +
                            " FROM " + tblStu +" s " +
                            " LEFT JOIN " + tblCrisisEvents + " ce " +
                            " ON s.StuRefNum = ce.StuRefNum " +
                            " WHERE " + sqlGradeFilter + query_extra_filter + sqlActiveFilter + " AND (ce.EventCode IS NULL OR ce.EventCode != '" + crisisEventType + "') " +
                            "GROUP BY s.StuRefNum;";
            // The log records the crisis code rather than the text box.
            new_value_logged = crisisEventType;
        }
        else if (ddl_change_field.SelectedValue == "Tag")
        {
            // No bulk statement for Tag. Its updates were already written when students were moved
            // between the list boxes.
            query_main = "";
        }
        else if (ddl_change_field.SelectedValue == "ProgramHistory")
        {
            // School year in the form passed to ProgramHistory: two digits of the fall year
            // followed by two of the next. For example, 2024 gives 2425.
            string year_as_of_fall = String.Format("{0:00}{1:00}", prev_year % 100, (prev_year + 1) % 100);
            string changes       = "";
            string Changes       = "";
            // Reads and removes the table stored by btn_FindStudents_Click, so a second program
            // history apply needs a new Find. The table must come from the ProgramHistory query,
            // whose StuRefNum column is read as long.
            DataTable tst_data   = (DataTable)HttpContext.Current.Session["dt_StudentList"];
            HttpContext.Current.Session.Remove("dt_StudentList");
            // The StuRefNums are also joined with commas, for example 101,205, for the log line.
            List<string> srnums  = tst_data.AsEnumerable().Select(r => r.Field<long>("StuRefNum").ToString()).ToList();
            student_list = string.Join(",", srnums);

            // A one-row template carrying the values ProgramHistory receives for the action. Its
            // columns differ by case.
            DataTable show_prog_hist_date  = new DataTable();

            show_prog_hist_date.Columns.Add("LearningModalityProgramNumber", typeof(short));
            show_prog_hist_date.Columns.Add("UpdateUsername", typeof(string));

            switch (ddl_program_action.SelectedValue)
            {
                // Action 1, and any action without its own case (including 2 and 4), goes to
                // ProgramHistory.Builder. It passes the effective date, the program type, and the
                // first modality list's number with the user name.
                case "1":
                default:
                    DataRow dataRow_1st_case = show_prog_hist_date.NewRow();
                    dataRow_1st_case["LearningModalityProgramNumber"] = short.Parse(ddl_modality_program_definitions.SelectedValue);
                    dataRow_1st_case["UpdateUsername"] = username;

                    ProgramHistory.Builder(tst_data  , 
                                           DateTime.Parse(txt_new_value.Text), 
                                           year_as_of_fall,
                                           ddl_program_types.SelectedValue.ToString(),
                                           dataRow_1st_case,
                                           ref changes);
                    break;
                // Action 3 adds an EndDate column set to the effective date and calls Bulk_update.
                case "3":
                    show_prog_hist_date.Columns.Add("EndDate", typeof(MySqlDateTime));
                        DataRow dataRow_3rd_case = show_prog_hist_date.NewRow();
                    dataRow_3rd_case["LearningModalityProgramNumber"] = short.Parse(ddl_modality_program_definitions.SelectedValue);
                    dataRow_3rd_case["UpdateUsername"] = username;
                    // MySqlDateTime wraps the parsed effective date, so the EndDate column holds
                    // the same date passed as the second argument.
                    dataRow_3rd_case["EndDate"] = new MySqlDateTime(DateTime.Parse(txt_new_value.Text));

                    ProgramHistory.Bulk_update(tst_data,
                                               DateTime.Parse(txt_new_value.Text),
                                               year_as_of_fall,
                                               dataRow_3rd_case,
                                               ddl_program_types.SelectedValue.ToString(),
                                               ref changes);
                    break;
                // Action 5 calls Bulk_delete with the day after the effective date. Its template
                // row has no UpdateUsername value.
                case "5":
                    DataRow dataRow_5th_case = show_prog_hist_date.NewRow();
                    dataRow_5th_case["LearningModalityProgramNumber"] = short.Parse(ddl_modality_program_definitions.SelectedValue);

                    // AddDays(1) shifts the parsed date by exactly one day, for example from the
                    // last day of a month to the first of the next.
                    ProgramHistory.Bulk_delete(tst_data,
                                               DateTime.Parse(txt_new_value.Text).AddDays(1),
                                               year_as_of_fall,
                                               dataRow_5th_case,
                                               ddl_program_types.SelectedValue.ToString(),
                                               ref changes);
                    break;
            }
            // The log value is the text ProgramHistory wrote into changes. query_main is cleared
            // so the generic execution step below runs nothing.
            new_value_logged = changes + " " + Changes;
            query_main = "";
        }
        // Only a non-empty statement is executed, so Tag and program history go straight to
        // logging.
        if (query_main != "")
        {
            DataTable mst = DataAccess.RunSqlQuerywithDataTable(query_main);
        }

        // Logging and events run whenever validation passed, whether or not a statement was
        // executed here. The student list is non-empty only for program history.
        finishLoggingandfireNRTEvents(new_value_logged, query_extra_filter, prev_year, sqlActiveFilter, sqlGradeFilter, ddl_grade_lvl.SelectedValue, student_list);
        // The browser alert echoes new_value_logged: the typed date, the cleaned value, the crisis
        // code or the program history summary.
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "MassChangeStudentDataUpdate", "<script language='javascript'>alert('The database has been updated. New value:" + new_value_logged + "'); </script>", false);
    }
    /// <summary>
    /// helper method to do logging and firing NRT events when commiting mass changes
    /// </summary>
    /// <param name="new_value_logged"></param>
    /// <param name="building_filter"></param>
    /// <param name="school_year_as_of_fall"></param>
    /// <param name="active_status_filter"></param>
    /// <param name="sqlGradeFilter"></param>
    /// <param name="grade_lvl"></param>
    /// <param name="studentList"></param>
    private void finishLoggingandfireNRTEvents(string new_value_logged, string building_filter, short school_year_as_of_fall, string active_status_filter, string sql_grade_filter, string grade_lvl, string studentList = null)
    {
        // Builds a readable description of who was changed for the general log. Then, for
        // RalvoBex-enabled clients (otherwise SIF-enabled ones), it queues change events per
        // student when the field is one those feeds follow.
        string tbl_stu = SqlTableDefinitions.GetAYearTablename("Students");
        string district_building_message = " for the district.";

        if (!Lic_Specs.LoggedIntoDistrict())
        {
            district_building_message = " for building " + Lic_Specs.CurrentBuildingSpecs().lic_Number + ".";
        }

        string grade_focus = "";
        // Grade wording: "All Students" and 98 have fixed text, and K0 to K6 map to KG, KA, KB,
        // KC, KD, EC and HK. A K value outside that set leaves the wording empty. Any other value
        // becomes "students in grade N".
        if (grade_lvl == "All Students")
        {
            grade_focus = "all students";
        }
        else if (grade_lvl == "98")
        {
            grade_focus = "adults";
        }
        else if (grade_lvl.Contains("K"))
        {
            // Each K code is tested separately, so exactly one of the seven can match.
            if (grade_lvl == "K0") { grade_focus = "KG"; };
            if (grade_lvl == "K1") { grade_focus = "KA"; };
            if (grade_lvl == "K2") { grade_focus = "KB"; };
            if (grade_lvl == "K3") { grade_focus = "KC"; };
            if (grade_lvl == "K4") { grade_focus = "KD"; };
            if (grade_lvl == "K5") { grade_focus = "EC"; };
            if (grade_lvl == "K6") { grade_focus = "HK"; };
        }
        else
        {
            // The move buttons pass ddl_grades values here, whose "Adults" item also ends up in
            // this branch.
            grade_focus = "students in grade " + grade_lvl;
        }

        // A student list from the program history or list-box paths is appended directly after the
        // grade wording.
        if (!String.IsNullOrEmpty(studentList)) {
            grade_focus = grade_focus + "Students: " + studentList;
        }
        grade_focus += district_building_message;
        // The log line records the field value, the logged new value, the group wording with the
        // building or district ending, and the keep-or-overwrite choice.
        SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildGeneralLogPath(), "Mass changed field " + ddl_change_field.SelectedValue + " to '" + new_value_logged + "' for " + grade_focus + ". Change existing: " + ddl_change_or_not.SelectedValue);
        // Same two-plus-two digit year form as in btn_ApplyChange_Click, for example 2024 gives
        // 2425, used to ask whether a student matters to RalvoBex.
        string year_as_of_fall = String.Format("{0:00}{1:00}", school_year_as_of_fall % 100, (school_year_as_of_fall + 1) % 100);
        // RalvoBex comes first: a client enabled for both never gets SIF events from this method.
        if ( Lic_Specs.IsRalvoBexEnabledClient() )
        {
            if ( IsInterestingRalvoBexField(ddl_change_field.SelectedValue) )
            {
                // Re-selects students using only the grade, building and active filters, without
                // the field-specific join or unset-value condition. It then asks
                // Common_thread_safe, student by student, whether each one matters to RalvoBex for
                // the year.
                DataTable dt1 = DataAccess.RunSqlQuerywithDataTable("SELECT s.LastName, s.FirstName, s.StuRefNum, s.grade, s.DbBuildingNumber, s.IsPrivateSchoolChoiceProgramParticipant " +
                                                                    " FROM " + tbl_stu + " s " + 
                                                                    " WHERE " + sql_grade_filter + building_filter + active_status_filter);
                for (int i = 0; i < dt1.Rows.Count; i++)
                {
                    string StuRefNum       = dt1.Rows[i]["StuRefNum"].ToString();
                    string DbBuildingNumber = dt1.Rows[i]["DbBuildingNumber"].ToString();
                    // Each student passing the interest check may get up to four events, one per
                    // entity test below.
                    if (Common_thread_safe.IsInterestingRalvoBexStudent(StuRefNum, year_as_of_fall))
                    {
                        // Of the four entity tests, only Is_RalvoBex_SAR_Field returns true for
                        // any field, namely GraduationDate and Credential.
                        if (Is_RalvoBex_Student_Field(ddl_change_field.SelectedValue))
                        {
                            Common.Insert_RalvoBex_Event(StuRefNum, "CHANGE", "Student", "A", "Mass Change: " + ddl_change_field.SelectedValue);
                        }
                        if (Is_RalvoBex_SSA_Field(ddl_change_field.SelectedValue))
                        {
                            Common.Insert_RalvoBex_Event(StuRefNum, "CHANGE", "StudentSchoolAssociation", "A", "Mass Change: " + ddl_change_field.SelectedValue);
                        }
                        if (Is_RalvoBex_SSAWE_Field(ddl_change_field.SelectedValue))
                        {
                            // The school association extension event is the one call that also
                            // passes the student's DbBuildingNumber.
                            Common.Insert_RalvoBex_Event(StuRefNum, "CHANGE", "StudentSchoolAssociationWiscExt", "A", DbBuildingNumber, "Mass Change: " + ddl_change_field.SelectedValue);
                        }
                        if (Is_RalvoBex_SAR_Field(ddl_change_field.SelectedValue))
                        {
                            Common.Insert_RalvoBex_Event(StuRefNum, "CHANGE", "StudentAcademicRecord", "A", "Mass Change: " + ddl_change_field.SelectedValue);
                        }
                    }
                }
            }
        }
        else if ( Lic_Specs.IsSIFEnabledClient() ) {
            // SIF clients react to Homeroom, GraduationDate and HomeLanguageSurveyDate.
            if ( IsInterestingSifField(ddl_change_field.SelectedValue) ) {
                // The same filter-only student query as the RalvoBex branch, without the private
                // school choice column.
                DataTable dt1 = DataAccess.RunSqlQuerywithDataTable("SELECT s.LastName, s.FirstName, s.StuRefNum, s.grade, s.DbBuildingNumber " +
                                                                    " FROM " + tbl_stu + " s " + 
                                                                    " WHERE " + sql_grade_filter + building_filter + active_status_filter);
                for (int i = 0; i < dt1.Rows.Count; i++) {
                    string StuRefNum       = dt1.Rows[i]["StuRefNum"].ToString();
                    string DbBuildingNumber = dt1.Rows[i]["DbBuildingNumber"].ToString();
                    // Each student is checked with Common.IsInterestingSifStudent. Then
                    // HomeLanguageSurveyDate raises StudentPersonal, and Homeroom or
                    // GraduationDate raise StudentSchoolEnrollment.
                    if (Common.IsInterestingSifStudent(StuRefNum)) {
                        if (Is_SIF_StudentPersonal_Field(ddl_change_field.SelectedValue)) {
                            Common.Insert_SIF_Event(StuRefNum, "CHANGE", "StudentPersonal"       , "A", "Mass Change: " + ddl_change_field.SelectedValue);
                        }
                        if (Is_SIF_StudentSchoolEnrollment_Field(ddl_change_field.SelectedValue)) {
                            Common.Insert_SIF_Event(StuRefNum, "CHANGE", "StudentSchoolEnrollment", "A", "Mass Change: " + ddl_change_field.SelectedValue);
                        }
                    }
                }
            }
        }
    }
    protected bool Is_RalvoBex_Student_Field(string field_name)
    {
        bool isFieldInterest = false;
        return isFieldInterest;
    }
    protected bool Is_RalvoBex_SSA_Field(string field_name)
    {
        bool isFieldInterest = false;
        return isFieldInterest;
    }
    protected bool Is_RalvoBex_SSAWE_Field(string field_name)
    {
        bool isFieldInterest = false;
        return isFieldInterest;
    }
    /// <summary>
    /// Field names that raise a StudentAcademicRecord change event: GraduationDate and Credential.
    /// </summary>
    protected bool Is_RalvoBex_SAR_Field(string field_name)
    {
        bool isFieldInterest = false;
        switch (field_name)
        {
            case "GraduationDate":
            case "Credential":
                isFieldInterest = true;
                break;
        }
        return isFieldInterest;
    }
    /// <summary>
    /// Gate for the RalvoBex event loop. Only these five field names lead to the student query and
    /// the per-student checks.
    /// </summary>
    protected bool IsInterestingRalvoBexField(string field_name)
    {
        bool isFieldInterest = false;
        switch (field_name)
        {
            case "GraduationDate":
            case "CompletedTerm":
            case "Credential":
            case "Promotion":
            case "EventCode":
                isFieldInterest = true;
                break;
        }
        return isFieldInterest;
    }
    /// <summary>
    /// Gate for the SIF event loop, covering the three fields handled by the two SIF entity tests
    /// below.
    /// </summary>
    protected bool IsInterestingSifField(string field_name)
    {
        bool isFieldInterest = false;
        switch (field_name) {
            case "Homeroom":
            case "GraduationDate":
            case "HomeLanguageSurveyDate":
                isFieldInterest = true;
                break;
        }
        return isFieldInterest;
    }
    /// <summary>
    /// HomeLanguageSurveyDate is the only field mapped to StudentPersonal.
    /// </summary>
    protected bool Is_SIF_StudentPersonal_Field(string field_name)
    {
        bool isFieldInterest = false;
        switch (field_name)
        {
            case "HomeLanguageSurveyDate":
                isFieldInterest = true;
                break;
        }
        return isFieldInterest;
    }
    /// <summary>
    /// Homeroom and GraduationDate map to StudentSchoolEnrollment.
    /// </summary>
    protected bool Is_SIF_StudentSchoolEnrollment_Field(string field_name)
    {
        bool isFieldInterest = false;
        switch (field_name)
        {
            case "Homeroom":
            case "GraduationDate":
                isFieldInterest = true;
                break;
        }
        return isFieldInterest;
    }
    /// <summary>
    /// Returns the SQL suffix marking a column as not yet set. The Find and Apply paths append it
    /// after the column name when OVERWRITE is not chosen. Numeric codes get "=0", dates, locker
    /// fields, GradStandardYear and NextYearGrade get " IS NULL", and CompletedTerm and Promotion
    /// get "=''".
    /// </summary>
    private string GetUnsetValueCheckString(string fieldBeingSet)
    {
        string stuCheck = "";
        if (fieldBeingSet.CompareTo("BuildingNumber") == 0)
        {
            stuCheck = "=0";
        }
        else if (fieldBeingSet.CompareTo("ResidentDistrict") == 0)
        {
            stuCheck = "=0";
        }
        else if (fieldBeingSet.CompareTo("AttendingDistrict") == 0)
        {
            stuCheck = "=0";
        }
        else if (fieldBeingSet.CompareTo("MN_Transportation") == 0)
        {
            stuCheck = "=0";
        }
        else if (fieldBeingSet.CompareTo("GraduationDate") == 0)
        {
            // Date fields count as unset only when NULL, so a stored zero date would still be
            // treated as set.
            stuCheck = " IS NULL";
        }
        else if (fieldBeingSet.CompareTo("EntryDateDistrict") == 0)
        {
            stuCheck = " IS NULL";
        }
        else if (fieldBeingSet.CompareTo("EntryDateSchool") == 0)
        {
            stuCheck = " IS NULL";
        }
        else if (fieldBeingSet.CompareTo("EllPlacementDate") == 0) //english learner begin date
        {
            stuCheck = " IS NULL";
        }
        else if (fieldBeingSet.CompareTo("Credential") == 0)
        {
            stuCheck = "=0";
        }
        else if (fieldBeingSet.CompareTo("CompletedTerm") == 0)
        {
            // These character flags test for the empty string here, while the direct checks in
            // Find and Apply also accept NULL.
            stuCheck = "=''";
        }
        else if (fieldBeingSet.CompareTo("Promotion") == 0)
        {
            stuCheck = "=''";
        }
        else if (fieldBeingSet.CompareTo("ResidentStatus") == 0)
        {
            stuCheck = "=0";
        }
        else if (fieldBeingSet.CompareTo("County") == 0)
        {
            stuCheck = "=0";
        }
        else if (fieldBeingSet.CompareTo("LockerNumber") == 0)
        {
            stuCheck = " IS NULL";
        }
        else if (fieldBeingSet.CompareTo("LockerCombination") == 0)
        {
            stuCheck = " IS NULL";
        }
        else if (fieldBeingSet.CompareTo("Homeroom") == 0)
        {
            stuCheck = "=0";
        }
        else if (fieldBeingSet.CompareTo("FTE") == 0)
        {
            stuCheck = "=0";
        }
        else if (fieldBeingSet.CompareTo("GradYear") == 0)
        {
            stuCheck = "=0";
        }
        else if (fieldBeingSet.CompareTo("GradStandardYear") == 0)
        {
            stuCheck = " IS NULL";
        }
        else if (fieldBeingSet.CompareTo("HomeLanguageSurveyDate") == 0)
        {
            stuCheck = " IS NULL";
        }
        else if (fieldBeingSet.CompareTo("PercentEnrolled") == 0)
        {
            stuCheck = "=0";
        }
        else if (fieldBeingSet.CompareTo("MinutesPerDay") == 0)
        {
            stuCheck = "=0";
        }
        else if (fieldBeingSet.CompareTo("StateAidCategory") == 0)
        {
            stuCheck = "=0";
        }
        else if (fieldBeingSet.CompareTo("ResidentDistrictNumber") == 0)
        {
            stuCheck = "=0";
        }
        else if (fieldBeingSet.CompareTo("DistrictType") == 0)
        {
            stuCheck = "=0";
        }
        else if (fieldBeingSet.CompareTo("TransportingDistNum") == 0)
        {
            stuCheck = "=0";
        }
        else if (fieldBeingSet.CompareTo("TransportingDistType") == 0)
        {
            stuCheck = "=0";
        }
        else if (fieldBeingSet.CompareTo("MN_EconomicIndicator") == 0)
        {
            stuCheck = "=0";
        }
        else if (fieldBeingSet.CompareTo("CrisisEvent") == 0)
        {
            stuCheck = "=0";
        }
        else if (fieldBeingSet.CompareTo("Tag") == 0)
        {
            stuCheck = "=0";
        }
        else if (fieldBeingSet.CompareTo("ProgramHistory") == 0)
        {
            stuCheck = "=0";
        }
        else if (fieldBeingSet.CompareTo("Is_ESA_Funded") == 0)
        {
            stuCheck = "=0";
        }
        else if (fieldBeingSet.CompareTo("NextYearGrade") == 0)
        {
            stuCheck = " IS NULL";
        }
        else
        {
            // An unknown field name prompts the programmer and falls back to "=0", so a field
            // newly added to mass_change_fields.xml still yields a condition.
            SqlGenericFunctions.PromptProgrammer("A entry is missing for " + fieldBeingSet + ". It may have been added recently to mass_change_fields.xml.");
            stuCheck = "=0";
        }

        return stuCheck;
    }
    /// <summary>
    /// get studetn names
    /// </summary>
    /// <param name="grade">a selected grade</param>
    /// <param name="gender">M, F, U, or "" for all students.</param>
    /// <param name="activeFilter">Current Students, Active Students, Ex-students</param>
    /// <returns></returns>
    public static DataTable LoadStudentNamesByGrade(string grade, string gender, int activeFilter, string change_field_value)
    {
        // Left list query for the list-box modes. The state of building index 0 decides the gender
        // column.
        string state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
        string tblStu = SqlTableDefinitions.GetAYearTablename("Students");
        string tblKg = "static_kindergartengroups";

        string query_where = "";
        // An empty gender adds no filter. For IA the choice is matched on BirthSex in
        // StuContactRefOther, otherwise on Students.Gender.
        if (gender != "")
        {
            if (state == "IA")
            {
                query_where = "AND scro.BirthSex = '" + gender + "' ";
            }
            else
            {
                query_where = "AND s.Gender = '" + gender + "' ";
            }
        }

        // With a building login, both the outer query and the subqueries below are limited to the
        // current building.
        string building_filter = "";
        if (!Lic_Specs.LoggedIntoDistrict())
        {
            building_filter = "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " ";
        }

        string filter1 = "";
        // An empty grade means everyone except adults, and the ddl_grades text "Adults" is turned
        // into grade 98.
        if (String.IsNullOrEmpty(grade))
        {
            grade = "All Students";
        }
        if (grade == "Adults")
        {
            grade = "98";
        }

        if (grade != "All Students")
        {
            // A kindergarten code such as K3 gives "AND s.Grade = 0 AND s.KindergartenGroup = 3".
            // Only the one character after K is used.
            if (grade.Contains("K"))
            {
                string suffix = grade.Substring(1, 1);
                filter1 = "AND s.Grade = 0 AND s.KindergartenGroup = " + suffix + " ";
            }
            else
            {
                filter1 = "AND s.Grade = " + grade + " ";
            }
        }
        else
        {
            filter1 = "AND s.Grade <> 98 ";
        }

        string filter2 = "";
        // Same active-status codes as the Find and Apply paths: 1 is unfiltered, 2 is members and
        // 3 is former students.
        switch (activeFilter)
        {
            case 1://current
                filter2 = " ";
                break;
            case 2://active
                filter2 = "AND s.IsMember = 1 ";
                break;
            case 3://ex
                filter2 = "AND s.IsMember = 0 ";
                break;
        }

        string query_lhs_extra_mass_change_crisis_filter = "";

        // For Tag, the left list holds students without a tag.
        if (change_field_value == "Tag")
        {
            query_lhs_extra_mass_change_crisis_filter = "SELECT a.StuRefNum FROM " + tblStu + " a " +
                                                        " WHERE a.TagNumber IS NULL " + building_filter;


        }

        // For summer attendance, the left list holds students with IncludeInAttendanceSummer = 0.
        if (change_field_value == "IncludeInAttendanceSummer") {
            query_lhs_extra_mass_change_crisis_filter = "SELECT a.StuRefNum FROM " + tblStu + " a " +
                                                        " WHERE a.IncludeInAttendanceSummer = 0 " + building_filter;
        }

        string query_extra_filter = "";
        if (!String.IsNullOrEmpty(query_lhs_extra_mass_change_crisis_filter))
        {
            // The subquery is applied as "AND s.StuRefNum IN (...)". For any other field no such
            // restriction is added.
            query_extra_filter = " AND s.StuRefNum  IN (" + query_lhs_extra_mass_change_crisis_filter + ") ";
        }

        // FullName marks non-members with a trailing asterisk, and DisplayGrade shows Adult for 98
        // and the kindergarten description for grade 0. Both joins are inner, so students without
        // a matching kindergarten group or StuContactRefOther row are not listed. Sorting ignores
        // apostrophes in last names.
        string query = "SELECT CAST(s.StudentID AS CHAR) AS StudentID , s.StuRefNum , s.LastName , s.FirstName , s.MiddleName , (CASE WHEN s.IsMember = 1 THEN CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), '*') END) AS FullName , s.IsMember , s.Grade , CONCAT(s.StuRefNum, '|', s.Grade) StuRefGrade , CAST((CASE WHEN s.Grade=98 THEN 'Adult' WHEN s.Grade=0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS DisplayGrade FROM " + tblStu + " s JOIN " + tblKg + " x ON s.KindergartenGroup = x.KindergartenGroupType JOIN StuContactRefOther scro ON s.StuRefNum = scro.StuRefNum WHERE s.LastName <> ''  AND s.FirstName <> '' " + query_extra_filter + filter2 + filter1 + building_filter + query_where +
        "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";


        return DataAccess.RunSqlQuerywithDataTable(query);
    }
    /// <summary>
    /// Right list query, for students who already have the value. It uses the same grade, active
    /// and building filters as LoadStudentNamesByGrade. The gender filter always uses
    /// Students.Gender, and there are no joins, so DisplayGrade shows the raw grade for
    /// kindergarten.
    /// </summary>
    public static DataTable LoadRHSStudentNamesByGrade(string grade, string gender, string tagNumber, int activeFilter, string change_field_value)
    {
        string tblStu = SqlTableDefinitions.GetAYearTablename("Students");

        string query_where = "";
        // Unlike the left list, IA makes no difference here.
        if (gender != "")
        {
            query_where = "AND s.Gender ='" + gender + "' ";
        }

        string building_filter = "";
        if (!Lic_Specs.LoggedIntoDistrict())
        {
            building_filter = "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " ";
        }

        string filter1 = "";
        if (String.IsNullOrEmpty(grade))
        {
            grade = "All Students";
        }
        if (grade == "Adults")
        {
            grade = "98";
        }

        if (grade != "All Students")
        {
            if (grade.Contains("K"))
            {
                string suffix = grade.Substring(1, 1);
                filter1 = "AND s.Grade = 0 AND s.KindergartenGroup = " + suffix + " ";
            }
            else
            {
                filter1 = "AND s.Grade = " + grade + " ";
            }
        }
        else
        {
            filter1 = "AND s.Grade <> 98 ";
        }

        string filter2 = "";
        switch (activeFilter)
        {
            case 1://current
                filter2 = " ";
                break;
            case 2://active
                filter2 = "AND s.IsMember = 1 ";
                break;
            case 3://ex
                filter2 = "AND s.IsMember = 0 ";
                break;
        }

        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        string tagNumberFilter1 = "";
        // A blank tag matches students without a tag. Otherwise the tag number is placed unquoted,
        // for example " = 4".
        if (String.IsNullOrEmpty(tagNumber.Trim()))
        {
            tagNumberFilter1 = " IS NULL";
        }
        else
        {
            tagNumberFilter1 = " = " + tagNumber;
        }

        string query_rhs_extra_mass_change_crisis_filter = "";
        // For Tag, the right list holds students carrying the selected tag number.
        if (change_field_value == "Tag")
        {
            query_rhs_extra_mass_change_crisis_filter = "SELECT a.StuRefNum FROM " + tblStu + " a " +
                                                        " WHERE a.TagNumber " + tagNumberFilter1 + " " + building_filter;

        }
        if (change_field_value == "IncludeInAttendanceSummer") {
            query_rhs_extra_mass_change_crisis_filter = "SELECT a.StuRefNum FROM " + tblStu + " a " +
                                                        " WHERE a.IncludeInAttendanceSummer = 1 " + building_filter;
        }

        string query_extra_filter = "";
        if (!String.IsNullOrEmpty(query_rhs_extra_mass_change_crisis_filter))
        {
            query_extra_filter = " AND s.StuRefNum  IN (" + query_rhs_extra_mass_change_crisis_filter + ") ";
        }

        // Returns the same columns as the left list query, so both list boxes can bind FullName
        // and StuRefNum.
        string query = "SELECT CAST(s.StudentID AS CHAR) AS StudentID , s.StuRefNum , s.LastName " +
                       ", s.FirstName , s.MiddleName , (CASE WHEN s.IsMember = 1 THEN CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), '*') END) AS FullName , s.IsMember , s.Grade " +
                       ", CONCAT(s.StuRefNum, '|', s.Grade) StuRefGrade , CAST((CASE WHEN s.Grade=98 THEN 'Adult'  ELSE s.Grade END) AS CHAR) AS DisplayGrade " +
                       " FROM " + tblStu + " s " +
                       " WHERE s.LastName<> ''  AND s.FirstName <> '' " + query_extra_filter + filter2 + filter1 + building_filter + query_where +
                       " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";

        return DataAccess.RunSqlQuerywithDataTable(query);
    }
    /// <summary>
    /// Binds every tag of the year SysInfo_Tags table, with TagNumber as the value and Tag as the
    /// text.
    /// </summary>
    protected void loadTagDDL(DropDownList pDdl_tag)
    {
        string tblTags = SqlTableDefinitions.GetAYearTablename("SysInfo_Tags");
        DataTable dt = new DataTable();
        dt = DataAccess.RunSqlQuerywithDataTable("SELECT TagNumber "
                                                +" , tag FROM " + tblTags + ";");
        // With at least one tag, the first tag becomes the selection after binding.
        if (dt.Rows.Count > 0)
        {
            pDdl_tag.Items.Clear();
            pDdl_tag.DataValueField = "TagNumber";
            pDdl_tag.DataTextField = "Tag";
            pDdl_tag.DataSource = dt;
            pDdl_tag.DataBind();
        }
        else
        {
            // With no tags, a single empty-valued item is shown. The Tag case then hides the
            // student panel, and the move-right button would write NULL.
            ListItem li = new ListItem();
            li.Value = "";
            li.Text = "No Tags exist in Admin Options";
            pDdl_tag.Items.Clear();
            pDdl_tag.Items.Add(li);
            pDdl_tag.SelectedIndex = 0;
        }
    }
    /// <summary>
    /// Rebuilds the program history tag filter. "All" and "Any Tag" come first, then one item per
    /// tag used by current members counted in attendance.
    /// </summary>
    public void FilterTagGroupDDLChoices(DropDownList pDdl_tag)
    {
        string tblStu = SqlTableDefinitions.GetAYearTablename("Students");
        string tblTags = SqlTableDefinitions.GetAYearTablename("SysInfo_Tags");
        // The earlier selection is read before Clear so it can be restored below.
        string tagNumberValueIfExists = pDdl_tag.SelectedValue;

        pDdl_tag.Items.Clear();
        pDdl_tag.Items.Add(new ListItem("All", "All"));
        pDdl_tag.Items.Add(new ListItem("Any Tag", "Any Tag"));

        // The building filter applies only when the current building number is positive. The
        // number string is converted with Convert.ToInt32.
        int building_number = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

        string building_filter = "";
        if (building_number > 0)
        {
            building_filter = "AND s.DbBuildingNumber = " + building_number.ToString() + " ";
        }

        // GROUP BY folds all untagged students, who have a null TagNumber from the LEFT JOIN, into
        // one row, so "No Tag" appears at most once.
        DataTable dt_1 = DataAccess.RunSqlQuerywithDataTable("SELECT tt.TagNumber " +
                                                                ",  tt.Tag " +
                                                                " FROM " + tblStu + " s " +
                                                                " LEFT JOIN " + tblTags + " tt ON (tt.TagNumber = s.TagNumber) " +
                                                                " WHERE 1=1 " + building_filter +
                                                                " AND s.IsMember = 1" +
                                                                " AND s.IncludeInAttendance = 1 " +
                                                                " GROUP BY tt.Tag, tt.TagNumber" +
                                                                " ORDER BY tt.Tag;");

        for (int i = 0; i < dt_1.Rows.Count; ++i)
        {
            // The null tag row becomes "No Tag", which btn_FindStudents_Click turns into
            // "s.TagNumber IS NULL".
            if (String.IsNullOrEmpty(dt_1.Rows[i]["TagNumber"].ToString()))
            {
                pDdl_tag.Items.Add(new ListItem("No Tag", "No Tag"));
            }
            else
            {
                pDdl_tag.Items.Add(new ListItem(dt_1.Rows[i]["Tag"].ToString(), dt_1.Rows[i]["TagNumber"].ToString()));
            }
        }
        // Defaults to All, then restores the previous value if it is still listed. A tag that is
        // no longer used falls back to All.
        pDdl_tag.SelectedValue = "All";
        if (tagNumberValueIfExists != "")
        {
            foreach (ListItem item in pDdl_tag.Items)
            {
                if (item.Value == tagNumberValueIfExists)
                {
                    pDdl_tag.SelectedValue = item.Value;
                    break;
                }
            }
        }
    }
    /// <summary>
    /// Reloads both list boxes from the current grade, gender, tag and active-status choices. The
    /// field value decides which subquery each side uses.
    /// </summary>
    protected void LoadStudents()
    {
        string tmpGrade = ddl_grades.SelectedValue;
        string tmpGender = ddl_gender.SelectedValue;
        string tmpTag = ddl_tag.SelectedValue;
        int tmpActiveFilter = Convert.ToInt32(ddl_active_status.SelectedItem.Value);
        DataTable lhs_dt = new DataTable();
        DataTable rhs_dt = new DataTable();
        // The left list binds FullName as text and StuRefNum as value. The move buttons convert
        // that value with Convert.ToInt64.
        lhs_dt = LoadStudentNamesByGrade(tmpGrade, tmpGender, tmpActiveFilter , ddl_change_field.SelectedValue);
        lbox_students_lhs.DataTextField = "FullName";
        lbox_students_lhs.DataValueField = "StuRefNum";
        lbox_students_lhs.DataSource = lhs_dt;
        lbox_students_lhs.DataBind();
        // The right list is bound the same way, using the tag choice for Tag mode.
        rhs_dt = LoadRHSStudentNamesByGrade(tmpGrade, tmpGender, tmpTag, tmpActiveFilter , ddl_change_field.SelectedValue);
        lbox_selected_students.DataTextField = "FullName";
        lbox_selected_students.DataValueField = "StuRefNum";
        lbox_selected_students.DataSource = rhs_dt;
        lbox_selected_students.DataBind();
    }
    /// <summary>
    /// Fills the first modality list, then copies its items into the second, so both offer
    /// identical choices, including the empty placeholder.
    /// </summary>
    protected void loadModalityOfLearningDDL()
    {
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        DataTable dt_1 = new DataTable();
        dt_1 = Student.LoadLearningModalities();
        if (dt_1.Rows.Count > 0)
        {
            this.ddl_modality_program_definitions.Items.Clear();
            this.ddl_modality_program_definitions.DataTextField = "Text";
            this.ddl_modality_program_definitions.DataValueField = "Value";
            this.ddl_modality_program_definitions.DataSource = dt_1;
            this.ddl_modality_program_definitions.DataBind();
        }
        else
        {
            ListItem li = new ListItem();
            li.Value = "";
            li.Text = "No Modality Program Options Exists";
            this.ddl_modality_program_definitions.Items.Clear();
            this.ddl_modality_program_definitions.Items.Add(li);
            this.ddl_modality_program_definitions.SelectedIndex = 0;
        }

        // Binding to the ListItemCollection reads each item's Text and Value properties, as set in
        // the next two lines.
        this.ddl_2nd_modality_program_definitions.DataSource = ddl_modality_program_definitions.Items;
        this.ddl_2nd_modality_program_definitions.DataTextField   = "Text";
        this.ddl_2nd_modality_program_definitions.DataValueField  = "Value";
        this.ddl_2nd_modality_program_definitions.DataBind();
    }
    /// <summary>
    /// Loads the program types valid for the session school year from the state's static table: NE
    /// or WI. Only code LM is queried.
    /// </summary>
    protected void loadProgramTypesDDL(string state)
    {
		short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
		string tblStat = "";
		// Only NE and WI have a table. Page_Load offers ProgramHistory only to those two states.
		switch (state)
        {
            case "NE":
                tblStat = "static_programs_ralvobex_ne";
                break;
            case "WI":
                tblStat = "static_programs_ralvobex";
                break;
            default:
            break;
        }

        DataTable dt = new DataTable();
        // A type is listed when its start year is empty or not after the school year, and its end
        // year is empty or not before it.
        dt = DataAccess.RunSqlQuerywithDataTable("SELECT " +
                                                    " ProgramCode " +
                                                    " ,ProgramDescription " +
                                                    " FROM " + tblStat +
                                                    " WHERE 1=1" +
													" AND (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + schoolSpecsYear.ToString() + ") " +
													" AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + schoolSpecsYear.ToString() + ") " +
													" AND ProgramCode = 'LM'" +
												 ";");
       
        // On success the first bound type becomes the selection that
        // ddl_change_field_SelectedIndexChanged tests for LM.
        if (dt.Rows.Count > 0)
        {
            this.ddl_program_types.Items.Clear();
            this.ddl_program_types.DataValueField = "ProgramCode";
            this.ddl_program_types.DataTextField = "ProgramDescription";
            this.ddl_program_types.DataSource = dt;
            this.ddl_program_types.DataBind();
        }
        else
        {
            // With no types, a single empty-valued item is shown. The validator's "must select a
            // Program type" check then fails.
            ListItem li_2 = new ListItem();
            li_2.Value = "";
            li_2.Text = "No Program Types are defined";
            this.ddl_program_types.Items.Clear();
            this.ddl_program_types.Items.Add(li_2);
            this.ddl_program_types.SelectedIndex = 0;
        }
    }
    /// <summary>
    /// Changing the list-box grade filter reloads both student lists.
    /// </summary>
    protected void ddl_grades_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadStudents();
    }
    /// <summary>
    /// For NextYearGrade, proposes a value from the chosen grade and re-enables Find. For every
    /// field, both lists are reloaded.
    /// </summary>
    protected void ddl_grade_lvl_SelectedIndexChanged(object sender, EventArgs e)
    {
        string selectedValue = ddl_grade_lvl.SelectedValue;
        if (ddl_change_field.SelectedValue == "NextYearGrade")
        {
            switch (selectedValue)
            {
                case "0":
                case "1":
                case "2":
                case "3":
                case "4":
                case "5":
                case "6":
                case "7":
                case "8":
                case "9":
                case "10":
                case "11":
                    // Grades 0 to 11 add one, so 5 proposes 6.
                    txt_new_value.Text = Convert.ToInt16(selectedValue) + 1 + "";
                    btn_FindStudents.Enabled = true;
                    break;
                // Grade 12 proposes 12 again.
                case "12":
                    txt_new_value.Text = selectedValue;
                    btn_FindStudents.Enabled = true;
                    break;
                case "All":
                    btn_FindStudents.Enabled = false;
                    break;
                // Any other value, such as a K group code or 98, proposes 0.
                default:
                    txt_new_value.Text = "0";
                    btn_FindStudents.Enabled = true;
                    break;
            }
        }
        LoadStudents();
    }
    protected void ddl_gender_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadStudents();
    }
    protected void ddl_tag_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadStudents();
    }
    /// <summary>
    /// Only the list-box modes need their lists refreshed when the active status changes.
    /// </summary>
    protected void ddl_active_status_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        if ((ddl_change_field.SelectedValue == "Tag") || (ddl_change_field.SelectedValue == "IncludeInAttendanceSummer"))
        {
            LoadStudents();
        }
    }
    /// <summary>
    /// Fills ddl_grades for the list boxes from the district or building grade loaders.
    /// </summary>
    protected void LoadGrades()
    {
        DataTable dtGrades;
        DataTable dtAdultGrade;

        if (Lic_Specs.LoggedIntoDistrict())
        {
            dtGrades = Student.LoadGradesDistrict();
            dtAdultGrade = Student.LoadAdultGradeDistrict();
        }
        else
        {
            dtGrades = Student.LoadGradesBuilding();
            dtAdultGrade = Student.LoadAdultGradeBuilding();
        }

        ddl_grades.DataTextField = "Grade";
        ddl_grades.DataValueField = "Grade";
        ddl_grades.DataSource = dtGrades;
        ddl_grades.DataBind();
        // The string overload gives the item equal text and value. LoadStudentNamesByGrade
        // therefore receives "All Students", and later "Adults", which it maps to 98.
        ddl_grades.Items.Insert(0, "All Students");

        int lastPosition = ddl_grades.Items.Count;
        // Adults is appended only when the adult loader returns rows. lastPosition is counted
        // after All Students was inserted, so Adults lands at the end.
        if (dtAdultGrade.Rows.Count > 0)
        {
            ddl_grades.Items.Insert(lastPosition, "Adults");
        }
    }
    /// <summary>
    /// Applies the change at once to the students selected in the left list. Tag sets TagNumber to
    /// the chosen tag, and summer attendance sets IncludeInAttendanceSummer to 1. UpdateDate and
    /// UpdateUsername are stamped, the lists are reloaded, and the change is logged with the
    /// selected ids.
    /// </summary>
    protected void btn_add_selected_students_to_right_lbox_Click(object sender, EventArgs e)
    {
        string username = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string tblStu = SqlTableDefinitions.GetAYearTablename("Students");
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string sqlActiveFilter = " ";
        string change_field_value = "";
        string sqlGradeFilter = CreateSQLGradeFilter();

        string building_filter = "";
        if (!Lic_Specs.LoggedIntoDistrict())
        {
            building_filter = " AND DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " ";
        }

        switch (Convert.ToInt32(ddl_active_status.SelectedItem.Value))
        {
            case 1://current
                sqlActiveFilter = " ";
                break;
            case 2://active
                sqlActiveFilter = "AND s.IsMember = 1 ";
                break;
            case 3://ex
                sqlActiveFilter = "AND s.IsMember = 0 ";
                break;
        }

        // An empty tag value, the placeholder for a year without tags, is written as SQL NULL. Any
        // other tag number is written unquoted.
        string tagAction = ddl_tag.SelectedValue;
        if (String.IsNullOrEmpty(tagAction))
        {
            tagAction = "NULL";
        }

        string query_rhs_extra_mass_change_crisis_filter = "";

        List<long> students_to_update = new List<long>();
        // Selected values 101 and 205, for example, give "AND StuRefNum IN (101,205)". With
        // nothing selected, nothing is run or logged.
        int[] arr_indicies_selected = lbox_students_lhs.GetSelectedIndices();
        if (arr_indicies_selected.Length != 0)
        {
            for (int i = 0; i < arr_indicies_selected.Length; ++i)
            {
                students_to_update.Add(Convert.ToInt64(lbox_students_lhs.Items[arr_indicies_selected[i]].Value));
            }

            string query_rhs_main_mass_change_crisis_filter = "UPDATE " + tblStu + " ";

            // The SET clause comes from one of these two tests, chosen by the current field.
            if (ddl_change_field.SelectedValue == "Tag")
            {
                query_rhs_main_mass_change_crisis_filter += "SET TagNumber = " + tagAction + " ";
            }
            if (ddl_change_field.SelectedValue == "IncludeInAttendanceSummer") {
                query_rhs_main_mass_change_crisis_filter += "SET IncludeInAttendanceSummer = 1 ";
                change_field_value = String.Format("True");
            }

            // The UpdateDate part starts with a comma, continuing the SET clause chosen above. The
            // building condition uses the bare column name, since no alias is given.
            query_rhs_main_mass_change_crisis_filter += ", UpdateDate = NOW() " +
                                                        ", UpdateUsername = '" + username + "' "+
                                                        "WHERE " + "1=1 " + building_filter + " AND StuRefNum IN ";

            // The comma list is reused both in the IN clause and as the student list written to
            // the log.
            query_rhs_extra_mass_change_crisis_filter = String.Join(",", students_to_update);
            query_rhs_main_mass_change_crisis_filter += "(" + query_rhs_extra_mass_change_crisis_filter + ");";
            DataAccess.RunNonQueryTransaction(query_rhs_main_mass_change_crisis_filter);

            // Reloading moves the updated students to the right list, because their value now
            // matches the right-side subquery.
            LoadStudents();
            // After rebinding, the left list's selection handler is called directly so the
            // move-right button reflects the cleared selection.
            lbox_students_lhs_OnSelectedIndexChanged(sender, e);
            // The ddl_grades value, not ddl_grade_lvl, is passed for the log wording. The grade
            // filter still comes from CreateSQLGradeFilter.
            finishLoggingandfireNRTEvents(change_field_value, building_filter, schoolSpecsYear, sqlActiveFilter, sqlGradeFilter, ddl_grades.SelectedValue, query_rhs_extra_mass_change_crisis_filter);
        }
    }
    /// <summary>
    /// Reverse of the move-right button: for students selected in the right list, TagNumber is
    /// cleared to NULL, or IncludeInAttendanceSummer is set to 0.
    /// </summary>
    protected void btn_add_selected_students_to_left_lbox_Click(object sender, EventArgs e)
    {
        string username = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string tblStu = SqlTableDefinitions.GetAYearTablename("Students");
        
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        string change_field_value = "";
        string sqlActiveFilter = " ";
        string sqlGradeFilter = CreateSQLGradeFilter();

        string building_filter = "";
        if (!Lic_Specs.LoggedIntoDistrict())
        {
            building_filter = " AND DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " ";
        }

        switch (Convert.ToInt32(ddl_active_status.SelectedItem.Value))
        {
            case 1://current
                sqlActiveFilter = " ";
                break;
            case 2://active
                sqlActiveFilter = "AND s.IsMember = 1 ";
                break;
            case 3://ex
                sqlActiveFilter = "AND s.IsMember = 0 ";
                break;
        }

        string query_rhs_extra_mass_change_crisis_filter = "";

        List<long> students_to_update = new List<long>();
        int[] arr_indicies_selected = lbox_selected_students.GetSelectedIndices();
        if (arr_indicies_selected.Length != 0)
        {
            for (int i = 0; i < arr_indicies_selected.Length; ++i)
            {
                students_to_update.Add(Convert.ToInt64(lbox_selected_students.Items[arr_indicies_selected[i]].Value));
            }
            string query_rhs_main_mass_change_crisis_filter = "UPDATE " + tblStu + " ";
            
            // Removing a tag always writes NULL, whichever tag is selected in ddl_tag.
            if (ddl_change_field.SelectedValue == "Tag")
            {
                query_rhs_main_mass_change_crisis_filter += "SET TagNumber = NULL ";
                // The logged value is the literal text NULL, or False for summer attendance.
                change_field_value = "NULL";
            } 
            if (ddl_change_field.SelectedValue == "IncludeInAttendanceSummer") {
                query_rhs_main_mass_change_crisis_filter += "SET IncludeInAttendanceSummer = 0 ";
                change_field_value = "False";
            }

            query_rhs_main_mass_change_crisis_filter += ", UpdateDate = NOW() " +
                                                        ", UpdateUsername = '" + username + "' " +
                                                        "WHERE " + "1=1 " + building_filter + " AND StuRefNum IN ";

            // Same comma-joined id list as the move-right button, used for the IN clause and the
            // log.
            query_rhs_extra_mass_change_crisis_filter = String.Join(",", students_to_update);
            query_rhs_main_mass_change_crisis_filter += "(" + query_rhs_extra_mass_change_crisis_filter + ");";
            DataAccess.RunNonQueryTransaction(query_rhs_main_mass_change_crisis_filter);

            LoadStudents();
            lbox_students_lhs_OnSelectedIndexChanged(sender, e);
            finishLoggingandfireNRTEvents(change_field_value, building_filter, schoolSpecsYear, sqlActiveFilter, sqlGradeFilter, ddl_grades.SelectedValue, query_rhs_extra_mass_change_crisis_filter);
        }
    }
    /// <summary>
    /// Enables the move-left button only while the right list has a selection. SelectedIndex is -1
    /// when nothing is selected.
    /// </summary>
    protected void lbox_selected_students_IndexChanged(object sender, EventArgs e)
    {
        if (lbox_selected_students.SelectedIndex >= 0)
        {
            btn_add_selected_students_to_left_lbox.Enabled = true;
        }
        else
        {
            btn_add_selected_students_to_left_lbox.Enabled = false;
        }
    }
    /// <summary>
    /// The same rule for the left list and the move-right button. It is also called directly after
    /// each move.
    /// </summary>
    protected void lbox_students_lhs_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        if (lbox_students_lhs.SelectedIndex >= 0)
        {
            btn_add_selected_students_to_right_lbox.Enabled = true;
        }
        else
        {
            btn_add_selected_students_to_right_lbox.Enabled = false;
        }
    }
    /// <summary>
    /// Builds the grade condition shared by Find, Apply, the move buttons and the event query, from
    /// ddl_grade_lvl. It has no leading AND, so callers place it right after WHERE or AND.
    /// </summary>
    protected string CreateSQLGradeFilter()
    {
        string sqlGradeFilter = " ";

        string lowGrade = "0";
        string highGrade = "12";

        // Any value other than "All Students" restricts to a single grade or kindergarten group.
        if (ddl_grade_lvl.SelectedValue != "All Students")
        {
            if (ddl_grade_lvl.SelectedValue.Contains("K"))
            {
                // Everything after the K is used as the group number, so K2 gives
                // "s.KindergartenGroup = 2 AND s.Grade = 0".
                string suffix = ddl_grade_lvl.SelectedValue.Substring(1);
                sqlGradeFilter = " s.KindergartenGroup = " + suffix + " AND s.Grade = 0 ";
            }
            else
            {
                sqlGradeFilter = " s.Grade = " + ddl_grade_lvl.SelectedValue + " ";
            }
        }
        else
        {
            // "All Students" covers grades 0 to 12, so adults with grade 98 are left out unless
            // Adults is chosen.
            sqlGradeFilter = " s.Grade BETWEEN " + lowGrade + " AND " + highGrade + " ";
        }
        return sqlGradeFilter;
    }
    /// <summary>
    /// Shows the extra modality inputs for the chosen program action. All three panels are hidden
    /// first, then the case turns on the ones that action uses.
    /// </summary>
    protected void ddl_program_action_SelectedIndexChanged(object sender, EventArgs e)
    {
        ph_2nd_learning_modality.Visible = false;
		ph_learning_modality_string_1.Visible = false;
		ph_learning_modality_string_2.Visible = false;
		// Action 2 shows the second modality list and the first text. Action 4 shows the list and
		// both texts. Action 5 shows both texts without the list. Action 1, or any other, leaves
		// all three hidden.
		switch (ddl_program_action.SelectedItem.Value)
        {
            case "2":
                ph_2nd_learning_modality.Visible = true;
				ph_learning_modality_string_1.Visible = true;
				break;
            case "4":
                ph_2nd_learning_modality.Visible = true;
				ph_learning_modality_string_1.Visible = true;
				ph_learning_modality_string_2.Visible = true;
				break;
            case "5"://delete
                ph_2nd_learning_modality.Visible = false;
				ph_learning_modality_string_1.Visible = true;
				ph_learning_modality_string_2.Visible = true;
				break;
            case "1":
            break;
        }
        update_panel_main.Update();
    }
}
