/*
 * Turns an existing student record into an enrolled, attending member from a chosen school day,
 * with extra fields for the IA, NE, WI and MN license states. Page_Load does its setup only on the
 * first request. It takes the license state and school year from Lic_Specs and the session, may
 * replace the form with a precertification panel, binds the dropdowns and sets their defaults.
 * Selecting a student runs LoadStudentInfo, which stores the ref number in ViewState and fills the
 * resident and MARSS fields; selecting a day enables Add. btn_add_Click then rewrites attendance
 * rows, marks the student a member and updates MARSS or enrollment history by state. It runs the
 * statements, shows an alert, logs an event and redirects to student_data.aspx.
 */
#region

using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using AjaxControlToolkit;
using RalraTo;
using PrireTia;
using GalmeNia;
using TelmeLio;
using SolviVex;
using CalroLin;
using BririVio.Sif;
using NorleTro;
using MySql.Data.MySqlClient;

#endregion

/// <summary>
/// User control whose server controls are declared as protected fields for the markup to wire up.
/// State between postbacks lives in ViewState and in the session keys "schoolSpecsYear",
/// "currUserObject", "addstudentRefNum" and "currentSQLYear", which several methods read directly.
/// </summary>
public class controls_Add_Student : UserControl {

	/// <summary>
	/// One precertification panel per state code. Page_Load shows at most one of them, because each
	/// visibility flag requires a different license state.
	/// </summary>
	protected Panel pnl_iowa_precertification;
	protected Label Label2;
	protected Panel pnl_nebraska_precertification;
	protected Label Label3;
	protected Panel pnl_wisconsin_precertification;
	protected Label Label4;
	/// <summary>
	/// Holds the whole add form; Page_Load hides it whenever a precertification panel is shown.
	/// </summary>
	protected Panel pnl_normal;
	/// <summary>
	/// The lbox_days and ddl_foster_care handlers call Update() on this panel so their changes
	/// repaint during the partial postback.
	/// </summary>
	protected UpdatePanel update_panel_main;
	protected Label lbl_find;
	/// <summary>
	/// Page_Load gives this box a client onkeyup handler that passes its rendered id and the
	/// student list's id to ListBoxFind.
	/// </summary>
	protected TextBox txt_find;
	protected TextBoxWatermarkExtender txt_find_wme;
	protected Label lbl_days;
	/// <summary>
	/// Bound with FullName as text and StudentID as value. The selected value is what
	/// LoadStudentInfo looks up.
	/// </summary>
	protected ListBox lbox_students;
	/// <summary>
	/// Bound with DayName as text and DayNumber as value. btn_add_Click takes the start date from
	/// the selected item's text and the start day number from its value.
	/// </summary>
	protected ListBox lbox_days;
	protected PlaceHolder ph_non_iowa;
	protected Label lbl_add_code;
	protected DropDownList ddl_add_code;
	/// <summary>
	/// Shown for MN in Page_Load. LoadStudentInfo shows it again only when the student has exactly
	/// one MARSS row, and hides it otherwise.
	/// </summary>
	protected PlaceHolder ph_ralsavio_only;
	protected Label lbl_Head_add_code_note;
	protected Label lbl_add_code_note;
	protected Label lbl_Head_dbBldgNum;
	protected Label lbl_dbBldgNum;
	protected Label lbl_Head_status_end_code;
	protected Label lbl_status_end_code;
	protected Label lbl_res_dist_mn;
	protected TextBox txt_res_dist_mn;
	protected Label lbl_res_dist_type_mn;
	protected TextBox txt_res_dist_type_mn;
	protected Label lbl_percent_enrolled_mn;
	protected TextBox txt_percent_enrolled_mn;
	protected Label lbl_state_aid_category_mn;
	protected TextBox txt_state_aid_category_mn;
	protected Label lbl_special_education_evaluation_status;
	protected TextBox txt_special_education_evaluation_status;
	protected Label lbl_special_education_instructional_setting;
	protected TextBox txt_special_education_instructional_setting;
	protected Label lbl_primary_disability_mn;
	protected DropDownList ddl_primary_disability_mn;
	protected Label txt_pseo_participation;
	protected CheckBox cb_pseo_participation;
	protected Label txt_special_pupil_for_care_and_treatment;
	protected CheckBox cb_special_pupil_for_care_and_treatment;
	protected Label txt_homebound_services;
	protected CheckBox cb_homebound_services;
	protected Label txt_independent_study;
	protected CheckBox cb_independent_study;
	protected Label lbl_homeless_mn;
	protected DropDownList ddl_homeless_mn;
	protected Label lbl_transporting_district_number;
	protected TextBox txt_transporting_district_number;
	protected Label lbl_transporting_district_type;
	protected TextBox txt_transporting_district_type;
	protected Label lbl_transportation_category;
	protected TextBox txt_transportation_category;
	/// <summary>
	/// Shown only for IA. btn_add_Click sets it again from the license code after each add.
	/// </summary>
	protected PlaceHolder ph_iowa_only;
	protected Label lbl_no_days_warning;
	protected Label lbl_entry_code;
	protected DropDownList ddl_entry_code;
	protected Label lbl_entry_type;
	protected DropDownList ddl_entry_type;
	protected Label lbl_resident_district;
	protected TextBox txt_resident_district;
	protected Label lbl_resident_county;
	protected TextBox txt_resident_county;
	protected Label lbl_fte;
	protected TextBox txt_fte;
	protected Label lbl_foster_care;
	protected DropDownList ddl_foster_care;
	protected PlaceHolder ph_school_of_origin;
	protected Label lbl_school_of_origin;
	protected DropDownList ddl_school_of_origin;
	protected Label lbl_resident_facility;
	protected TextBox txt_resident_facility;
	protected Label lbl_service_facility_type;
	protected DropDownList ddl_service_facility_type;
	protected PlaceHolder ph_public_schools_iowa;
	protected Label lbl_dual_enrollment;
	protected DropDownList ddl_dual_enrollment;
	protected Label lbl_nonpublic_school_number;
	protected TextBox txt_nonpublic_school_number;
	protected Label lbl_accountable_district;
	protected TextBox txt_accountable_district;
	protected PlaceHolder ph_iowa_2014_update;
	protected Label lbl_iep_level;
	protected DropDownList ddl_iep_level;
	protected PlaceHolder ph_junior_senior_rule;
	protected Label lbl_junior_senior_rule;
	protected CheckBox cb_junior_senior_rule;
	protected PlaceHolder ph_therapeutic_program_classroom;
	protected Label lbl_therapeutic_program_classroom;
	protected CheckBox cb_therapeutic_program_classroom;
	/// <summary>
	/// Page_Load shows it only for NE from school year 2019 on.
	/// </summary>
	protected PlaceHolder ph_nebraska_only;
	protected Label lbl_ne_residency_status;
	protected DropDownList ddl_ne_residency_status;
	protected Label lbl_Head_district_of_residence;
	protected DropDownList ddl_district_of_residence;
	protected Label lbl_Head_school_of_residence;
	protected DropDownList ddl_school_of_residence;
	protected PlaceHolder ph_expected_high_school_of_graduation;
	protected Label lbl_Head_expected_high_school_of_graduation;
	protected DropDownList ddl_expected_high_school_of_graduation;
	protected Label lbl_ne_fte;
	protected TextBox txt_ne_fte;
	protected PlaceHolder ph_ne_attendance_override;
	protected Label lbl_is_calculated_attendance;
	protected CheckBox cb_is_calculated_attendance_ne;
	protected Label lbl_days_enrolled;
	protected TextBox txt_days_enrolled;
	/// <summary>
	/// Page_Load shows it only for WI from school year 2019 on.
	/// </summary>
	protected PlaceHolder ph_wisconsin_only;
	protected Label lbl_Head_Edit_enrollment_type;
	protected DropDownList ddl_enrollment_type;
	protected PlaceHolder ph_private_choice_student;
	protected Label lbl_private_choice_student;
	protected CheckBox cb_private_choice_student;
	protected PlaceHolder ph_wi_attendance_override;
	protected Label lbl_Head_Edit_calculated_attendance;
	protected CheckBox cb_is_calculated_attendance_wi;
	protected Label lbl_Head_Edit_head_actual_days_attendance;
	protected TextBox txt_actual_days_attendance;
	protected Label lbl_Head_Edit_head_possible_days_attendance;
	protected TextBox txt_possible_days_attendance;
	/// <summary>
	/// Disabled at the end of every first load and after each add. lbox_days_OnSelectedIndexChanged
	/// is the handler here that enables it.
	/// </summary>
	protected Button btn_add;
	/// <summary>
	/// Shows the import or MARSS-update prompt when the required prior-year timestamp preference is
	/// empty.
	/// </summary>
	protected Label lbl_disabled;
	protected Label Label1;
	protected Button btn_no_add;

	/// <summary>
	/// Ref number of the student selected in lbox_students, kept in ViewState so it survives
	/// postbacks. Returns an empty string when it was never set. LoadStudentInfo sets it, and
	/// btn_add_Click builds every statement from it.
	/// </summary>
	public string pStuRefNum {
		get {
			string refNum = (string)ViewState["StuRefNum"];
			if (refNum != null) {
				return refNum;
			}
			return string.Empty;
		}
		set {
			ViewState["StuRefNum"] = value;
		}
	}

	/// <summary>
	/// Reads and writes the same "StuRefNum" ViewState key as pStuRefNum, so the two properties
	/// always hold one value. Page_Load seeds it from the session before LoadStudents reads it, and
	/// LoadStudentInfo overwrites it with the selected student's ref number right after.
	/// </summary>
	public string pAddStuRefNum {
		get {
			string refNum = (string)ViewState["StuRefNum"];
			if (refNum != null) {
				return refNum;
			}
			return string.Empty;
		}
		set {
			ViewState["StuRefNum"] = value;
		}
	}

  /// <summary>
  /// All the work happens inside the first-request check; postbacks only run event handlers over
  /// values kept in ViewState. The order matters: the certification gate returns before anything is
  /// bound, and the students are bound before LoadStudentInfo reads the selection. The Add button
  /// is disabled last, so an enabled state left by the import checks does not survive this load.
  /// </summary>
  protected void Page_Load(object sender, EventArgs e) {
		if (Page.IsPostBack == false) {
			bool blnIsIowaCertified, blnIsNebraskaCertified, blnIsWisconsinCertified;
			// The state comes from the building at index 0, while several later checks read
			// CurrentBuildingSpecs; both are compared with the same state codes.
			string strLicCode = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
			short school_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
			MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
			// Two-digit year pair used as the table-name suffix. For example, session year 2023
			// gives 23 and 24, so "2324"; year 1999 gives "9900".
			string sqlTableNameSuffix = string.Format("{0:00}{1:00}", school_year % 100, (school_year + 1) % 100);
	    string buildingNum = Lic_Specs.CurrentBuildingSpecs().lic_Number;
	    // Computed once here and reused for the IA defaults below; the entry-code default calls
	    // the same check again.
	    bool is_nonpublic_IA = Iowa.IsIowaNonpublicSchool(buildingNum);

			// Without this session value, pAddStuRefNum keeps whatever ViewState held, which is
			// empty on a first request, and LoadStudents uses that.
			if (Session["addstudentRefNum"] != null) {
				pAddStuRefNum = Session["addstudentRefNum"].ToString();
			}

			// determine what state we're in, make appropriate panels visible
			blnIsIowaCertified = (strLicCode == "IA") && (DalmeVia.Certification.IsIowaCertified(school_year) == false);
			// Each flag is true only when the license state matches and the state's certification
			// call returns false. Despite the names, a true flag means the precertification panel
			// must show.
			blnIsNebraskaCertified = (strLicCode == "NE") && (DalmeVia.Certification.IsNebraskaAttendanceAndEnrollmentHistoryReady(school_year) == false);
			blnIsWisconsinCertified = (strLicCode == "WI") && (DalmeVia.Certification.IsWisconsinCertified(school_year) == false);

			pnl_iowa_precertification.Visible = blnIsIowaCertified;
			pnl_nebraska_precertification.Visible = blnIsNebraskaCertified;
			pnl_wisconsin_precertification.Visible = blnIsWisconsinCertified;

			// Returning here leaves every list unbound and the Add button in its markup state for
			// this request.
			if (blnIsIowaCertified || blnIsNebraskaCertified || blnIsWisconsinCertified) {
				pnl_normal.Visible = false;
				return;
			}
			else {
				pnl_normal.Visible = true;
			}

			// Make sure that the user has has the proper privilege to add a student
			if (CurrentUserSettings.GetCurrentUserPriv(1) == false) {
				// Send the user to the Not Authorized page
				HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
			}

			// Filter the student list as the user types
			string find_txt_id = txt_find.ClientID.ToString();
			string list_box_id = lbox_students.ClientID.ToString();
			// ClientID is used because ASP.NET renames controls inside naming containers, so the
			// script needs the rendered ids, not the server ids.
			txt_find.Attributes.Add("onkeyup", "return ListBoxFind('" + find_txt_id + "' , '" + list_box_id + "');");

			// Load list of students 
			LoadStudents();
			// Needs at least one bound student, because a selection must exist before
			// LoadStudentInfo reads the selected StudentID.
			lbox_students.SelectedIndex = 0;
			LoadStudentInfo();

			// Populate the list of days
			LoadDays();

			// Non-IA states bind the add codes and select the state's default. IA instead binds
			// ddl_entry_code, which btn_add_Click uses as the attendance code for IA.
			if (Lic_Specs.CurrentBuildingSpecs().lic_State != "IA") {
				LoadAttendanceAddCodes();
				ddl_add_code.SelectedValue = Attendance.GetDefaultAddCode(strLicCode);
			}
			else {
				// Binding an empty string, which enumerates no characters, clears the list of
				// data-bound items.
				ddl_add_code.DataSource = "";
				ddl_add_code.DataBind();
			}

			// MN pop note based on add code
			string strAddCodeComment = "";
			// Only MN fills the note label; the same lookup runs again when the add code changes.
			if (Lic_Specs.CurrentBuildingSpecs().lic_State == "MN") {
				strAddCodeComment = GetCommentFromAddCode(ddl_add_code.SelectedValue);
				lbl_add_code_note.Text = strAddCodeComment;
			}

			// Populate entry code, 
			if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA") {
				LoadEnrollmentEntryCodes();
				// Nonpublic IA buildings default to entry code 81 and the rest to 1. btn_add_Click
				// reapplies the same pair after each add.
				if (Iowa.IsIowaNonpublicSchool(buildingNum)) {
					ddl_entry_code.SelectedValue = "81";
				}
				else {
					ddl_entry_code.SelectedValue = "1";
				}
			}
			else {
				ddl_entry_code.DataSource = "";
				ddl_entry_code.DataBind();
			}

			if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA") {
				LoadEntryTypes();
				ddl_entry_type.SelectedValue = "";
			}
			else {
				ddl_entry_type.DataSource = "";
				ddl_entry_type.DataBind();
			}

      // Later, for WI, the attendance override placeholder stays hidden, while the override
      // checkbox starts checked and its two text boxes disabled.
      ph_wisconsin_only.Visible = strLicCode == "WI" && school_year >= 2019;
			ph_wi_attendance_override.Visible = false; // not initially shown

			// The private choice checkbox appears only for WI from 2019 and only when the WI
			// profile read through Common is "Choice".
			ph_private_choice_student.Visible = (strLicCode == "WI" && school_year >= 2019 && Common.GetWisconsinRalvoBexProfile() == "Choice");

      ph_nebraska_only.Visible = strLicCode == "NE" && school_year >= 2019;
			ph_ne_attendance_override.Visible = false; // not initially shown

			ph_ralsavio_only.Visible = (strLicCode == "MN");
			ph_iowa_only.Visible = (strLicCode == "IA");
			ph_non_iowa.Visible = (strLicCode != "IA");

			// These three start hidden and only the IA block below can show them.
			ph_iowa_2014_update.Visible = false; // initialize to be not shown
			ph_school_of_origin.Visible = false; // initialize to be not shown
      ph_public_schools_iowa.Visible = false; // initializing to be not shown

	    // The import preferences are keyed by the following year. For example, session year 2024
	    // reads the preferences stored for 2025.
	    int school_year_as_of_fall = school_year + 1;
	    string BuildingsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", sqlTableNameSuffix);
	    // The building number is taken from the current building specs and the table name uses the
	    // year suffix computed above.
	    DataTable dtBuilding = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT sb.BuildingNumber , sb.DbBuildingNumber , sb.BuildingName , sb.IsPrivateSchool  FROM "+BuildingsTable+" sb  WHERE sb.BuildingNumber="+buildingNum+";", conn);
	    bool showExceptionDatesColumns = true;
	    // Only a single exact match is read. With zero or several rows, showExceptionDatesColumns
	    // stays true, so the building is treated as not private.
	    if (dtBuilding.Rows.Count == 1) {
		    showExceptionDatesColumns = Convert.ToBoolean(dtBuilding.Rows[0]["IsPrivateSchool"]) != true;
	    }

	    // For NE from 2024 in non-private buildings, Add is enabled only if the prior-year
	    // enrollment-history import timestamp is non-empty. The final disable at the end of this
	    // load overrides that Enabled value, but the label stays as set here.
	    if (strLicCode == "NE" && showExceptionDatesColumns && school_year >= 2024) {
		    string import_error_message = "";
		    string lastImportTimestamp = Common_thread_safe.LoadKeyValueFromPreference(school_year_as_of_fall, -1, "import_enrollment_history_prior_year", "", conn ,ref import_error_message);
		    btn_add.Enabled = !string.IsNullOrEmpty(lastImportTimestamp);
		    lbl_disabled.Visible = string.IsNullOrEmpty(lastImportTimestamp);
		    lbl_disabled.Text = "Please import enrollment history from prior year before using this option.";
	    }

	    // For IA the private-school flag is not consulted. Instead the check runs only once the
	    // agent startup timestamp preference has a value.
	    if (strLicCode == "IA" && school_year >= 2024 && Common.LoadKeyValueFromPreference(0, -1, Enum.GetName(typeof(Agent_API_monitoring_keys), Agent_API_monitoring_keys.Last_Startup_Timestamp), "") != "") {
		    string import_error_message = "";
		    string lastImportTimestamp = Common_thread_safe.LoadKeyValueFromPreference(school_year_as_of_fall, -1, "import_enrollment_history_prior_year", "", conn, ref import_error_message);
		    btn_add.Enabled = !string.IsNullOrEmpty(lastImportTimestamp);
		    lbl_disabled.Visible = string.IsNullOrEmpty(lastImportTimestamp);
		    lbl_disabled.Text = "Please import enrollment history from prior year before using this option.";
	    }

	    // The MN preference key is the building's license number followed directly by
	    // "marss_update_from_last_eoy".
	    if (strLicCode == "MN" && showExceptionDatesColumns && school_year >= 2024) {
		    string licNum = Lic_Specs.CurrentBuildingSpecs().lic_Number;
		    string import_error_message = "";
		    string lastImportTimestamp = Common_thread_safe.LoadKeyValueFromPreference(school_year_as_of_fall, -1, licNum+"marss_update_from_last_eoy", "", conn, ref import_error_message);
		    btn_add.Enabled = !string.IsNullOrEmpty(lastImportTimestamp);
		    lbl_disabled.Visible = string.IsNullOrEmpty(lastImportTimestamp);
		    lbl_disabled.Text = "Please Update MARSS from Last EOY before using this option.";
	    }

	    // Read once here with the shared connection. The WI block below also uses this value to
	    // choose the enrollment types.
	    String wisconsinRalvoBexProfileNow = Common_thread_safe.GetWisconsinRalvoBexProfile(conn, sqlTableNameSuffix);
	    if (strLicCode == "WI" && wisconsinRalvoBexProfileNow == "Choice" && school_year >= 2024) {
		    string import_error_message = "";
		    string lastImportTimestamp = Common_thread_safe.LoadKeyValueFromPreference(school_year_as_of_fall, -1, "import_enrollment_history_prior_year", "", conn, ref import_error_message);
		    btn_add.Enabled = !string.IsNullOrEmpty(lastImportTimestamp);
		    lbl_disabled.Visible = string.IsNullOrEmpty(lastImportTimestamp);
		    lbl_disabled.Text = "Please import enrollment history from prior year before using this option.";
	    }

			// Defaults picked here must exist in the bound lists, because assigning a
			// SelectedValue that is not in a bound list throws.
			if (strLicCode == "IA") {
				// set dropdowns
				LoadFosterCareCodes();
				ddl_foster_care.SelectedValue = "0"; // Never in Foster Care
				LoadServiceOrFacilityTypeCodes();
				ddl_service_facility_type.SelectedValue = "99"; // N/A
				LoadIepLevels();
				ddl_iep_level.SelectedValue = "99"; // N/A
				
				// set textboxes
				txt_resident_county.Text = "0";
				// btn_add_Click truncates the FTE text to two decimals and multiplies it by 100,
				// so this default is stored as 100.00.
				txt_fte.Text = "1.00";

				// 2014 Iowa chanages
				if (school_year >= 2014) {
					ph_iowa_2014_update.Visible = true;
				}

				// 2017 school of origin
				if (school_year >= 2017 && !is_nonpublic_IA) {
					ph_school_of_origin.Visible = true;
				}

				ddl_school_of_origin.SelectedValue = "99"; // N/A
				ddl_school_of_origin.Enabled = false; // Turned on when foster student selected

				// The public-school fields appear for any public IA building, whatever the year.
				if (!is_nonpublic_IA) {
					ph_public_schools_iowa.Visible = true;
				}

				// Receives the session school year itself, not the following year used for the
				// import preferences.
				LoadCpiDualEnrollmentCodes(school_year.ToString());
				ddl_dual_enrollment.SelectedValue = "99"; // N/A

				// new for dynamic attendance
				ph_junior_senior_rule.Visible = !is_nonpublic_IA;

				cb_junior_senior_rule.Checked = false;

				// The therapeutic classroom checkbox is shown only for school years 2021 through
				// 2023 inclusive.
				ph_therapeutic_program_classroom.Visible = (school_year >= 2021 && school_year <= 2023);

				cb_therapeutic_program_classroom.Checked = false;
			}
			else if (strLicCode == "NE") {
				// txt_fte is not used by the NE save path; NE stores txt_ne_fte instead.
				txt_fte.Text = "0";

				LoadResidencyStatus();
				LoadDistrictOfResidence();
				LoadSchoolOfResidence();
				LoadExpectedHighSchoolOfGraduation();

				ddl_ne_residency_status.SelectedValue = "0";
				// The catch handles both a throwing GetLeaId and an LEA id that is not among the
				// bound values, since the SelectedValue assignment also throws. Either way it
				// falls back to "0".
				try {
          ddl_district_of_residence.SelectedValue = Common.GetLeaId(sqlTableNameSuffix).ToString();
				}
				catch {
					ddl_district_of_residence.SelectedValue = "0";
				}
				ddl_school_of_residence.SelectedValue = "0";
				ddl_expected_high_school_of_graduation.SelectedValue = "0";
	      
				txt_ne_fte.Text = "100";
				// Calculated attendance starts on, so the days-enrolled box is empty and locked.
				// This matches what cb_is_calculated_attendance_ne_onCheckboxChanged does when the
				// box is checked.
				cb_is_calculated_attendance_ne.Checked = true;
				txt_days_enrolled.Text = "";
				txt_days_enrolled.Enabled = false;
			}
			else if (strLicCode == "WI") {
				txt_fte.Text = "0";

				// "P" must be one of the values that LoadEnrollmentTypes returns for the current
				// profile, or the SelectedValue assignment throws.
				String enrollmentTypeSetting = "P";

				DataTable wiEnrollmentTypes = Attendance.LoadEnrollmentTypes(wisconsinRalvoBexProfileNow);
				ddl_enrollment_type.DataTextField = "Text";
				ddl_enrollment_type.DataValueField = "Value";
				ddl_enrollment_type.DataSource = wiEnrollmentTypes;
				ddl_enrollment_type.DataBind();
				ddl_enrollment_type.SelectedValue = enrollmentTypeSetting;

				cb_private_choice_student.Checked = false;

				// With calculated attendance on, both day-count boxes start empty and disabled.
				// btn_add_Click turns empty text into 0.0.
				cb_is_calculated_attendance_wi.Checked = true;
				txt_actual_days_attendance.Text = "";
				txt_actual_days_attendance.Enabled = false;
				txt_possible_days_attendance.Text = "";
				txt_possible_days_attendance.Enabled = false;
			}
			else if (strLicCode == "MN") {
				txt_fte.Text = "0";

				// MN binds only these two lists here. LoadStudentInfo has already filled the MARSS
				// fields, because it ran before these lists were bound.
				LoadPrimaryDisability();
				LoadHomeless();
			}
			else {
				txt_fte.Text = "0";
			}

			// disable the Add button until items are picked
			btn_add.Enabled = false;
			btn_add.ForeColor = System.Drawing.Color.Gray;
		}
	}

	/// <summary>
	/// Will load the specialized MN based "comments" that will now be shown for the attendance code and 
	/// will take the place of the "Initials" box loaded in the attendance codes drop down.
	/// </summary>
	/// <param name="add_code"></param>
	/// <returns></returns>
	protected string GetCommentFromAddCode(string add_code) {
		string returnString = "";
		string sqlTablename = "Static_AttendanceAddCodes_MN";
		short school_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
		// Matches only rows whose start or end fall year equals the session year exactly. For
		// example, session year 2024 does not match a row that runs from 2020 to 2030. The first
		// matching row's Comment is returned; an empty code or no match returns "".
		string school_year_where_clause = " WHERE (StartYearAsOfFall = " + school_year + " OR EndYearAsOfFall = " + school_year + ") ";

		if (add_code != "") {
			DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT Code, Comment FROM " + sqlTablename + school_year_where_clause + " AND Code = " + SqlQuote(add_code) + ";");
			if (dt.Rows.Count > 0) {
				returnString = dt.Rows[0]["Comment"].ToString();
			}
		}

		return returnString;
	}

	/// <summary>
	/// Only MN refreshes the note; in other states the label keeps its text.
	/// </summary>
	protected void ddl_add_code_OnSelectedIndexChanged(object sender, EventArgs e) {
		string strAddCodeComment = "";
		if (Lic_Specs.CurrentBuildingSpecs().lic_State == "MN") {
			strAddCodeComment = GetCommentFromAddCode(ddl_add_code.SelectedValue);
			lbl_add_code_note.Text = strAddCodeComment;
		}
	}

  /// <summary>
  /// Checked means the attendance is calculated, so manual days enrolled can be typed only when the
  /// box is cleared.
  /// </summary>
  protected void cb_is_calculated_attendance_ne_onCheckboxChanged(object sender, EventArgs e)
  {
    txt_days_enrolled.Enabled = !cb_is_calculated_attendance_ne.Checked;
  }

  /// <summary>
  /// Both WI day counts unlock together when calculated attendance is turned off.
  /// </summary>
  protected void cb_is_calculated_attendance_wi_onCheckboxChanged(object sender, EventArgs e)
  {
    txt_actual_days_attendance.Enabled = !cb_is_calculated_attendance_wi.Checked;
    txt_possible_days_attendance.Enabled = !cb_is_calculated_attendance_wi.Checked;
  }

  /// <summary>
  /// Each new selection reloads the resident fields and resets pStuRefNum to that student.
  /// </summary>
  protected void lbox_students_OnSelectedIndexChanged(object sender, EventArgs e) {
		LoadStudentInfo();
	}

	/// <summary>
	/// Expects the selected StudentID to have a row in this year's Students table, because Rows[0]
	/// is read without a count check. The ref number stored here is what btn_add_Click later
	/// updates.
	/// </summary>
	protected void LoadStudentInfo() {
		string thisYearsStudentsTablename = SqlTableDefinitions.GetAYearTablename("Students");
		string stuid = lbox_students.SelectedValue;
    // Needs the session user object; the cleaned name is passed to Marss_Setup below.
    string user_name = GalmeNia.Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);
    string sql = "SELECT StuRefNum , County , ResidentDistrict , Grade FROM "+thisYearsStudentsTablename+" WHERE StudentID = "+SqlQuote(stuid)+";";
		DataTable dtStudent = DataAccess.RunSqlQuerywithDataTable(sql);
		// Every later statement in btn_add_Click depends on this ViewState value.
		pStuRefNum = dtStudent.Rows[0]["StuRefNum"].ToString();

		// This branch locks every input and then calls btn_no_add_Click, whose Response.Redirect
		// leaves the page. The MN block below therefore does not run for this student in that
		// case.
		if (Convert.ToInt32(dtStudent.Rows[0]["Grade"]) == 98) {//Post Grad
			lbox_days.Enabled = false;
			lbox_students.Enabled = false;
			txt_accountable_district.Enabled = false;
			txt_find.Enabled = false;
			txt_fte.Enabled = false;
			txt_nonpublic_school_number.Enabled = false;
			txt_resident_county.Enabled = false;
			txt_resident_district.Enabled = false;
			txt_resident_facility.Enabled = false;
			ddl_add_code.Enabled = false;
			ddl_dual_enrollment.Enabled = false;
			ddl_entry_code.Enabled = false;
			ddl_foster_care.Enabled = false;
			ddl_school_of_origin.Enabled = false;
			ddl_service_facility_type.Enabled = false;
			ddl_iep_level.Enabled = false;
			cb_junior_senior_rule.Enabled = false;
			btn_add.Enabled = false;
			btn_no_add_Click(null, null);
		}
		else {
			// For other grades the resident district and county come from the Students row, and
			// the facility, nonpublic school and accountable district fields are cleared for fresh
			// entry.
			txt_resident_district.Text = dtStudent.Rows[0]["ResidentDistrict"].ToString();
			txt_resident_county.Text = dtStudent.Rows[0]["County"].ToString();
			txt_resident_facility.Text = "";
			txt_nonpublic_school_number.Text = "";
			txt_accountable_district.Text = "";
		}

    // Ralsavio
    if (Lic_Specs.CurrentBuildingSpecs().lic_State == "MN") {
	    string thisYearsStudentsTablename2 = SqlTableDefinitions.GetAYearTablename("Students");
	    string thisYearsMarssTablename = SqlTableDefinitions.GetAYearTablename("Marss");
	    string marss_grade_table = "static_marssgradelevels";
	    // Marss_Setup runs before the MARSS query, so the query sees whatever rows that call
	    // leaves for this ref number.
	    Student.Marss_Setup(11, pStuRefNum, true, user_name);
      // Joins the MARSS row to the student and to the grade description table. A student without a
      // matching grade description therefore yields no row.
      string sql_mn = "SELECT m.StuRefNum , m.SequenceID , m.DbBuildingNumber , m.ResidentDistrictNumber , m.DistrictType , m.PercentEnrolled , m.StateAidCategory , m.SpecialEdEvalStatus  , m.SpecialEdInstrSetting , m.PrimaryDisability , m.IsPSEOParticipation , m.IsSpecialPupilForCareAndTreatment , m.IsHomeBound , m.IsIndependentStudy , m.Homeless , m.TransportingDistNum , m.TransportingDistType , m.TransportationCode , m.StatusEndCode , s.StudentID , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF , mgr.marssgradedescription AS Marss_Grade FROM "+thisYearsMarssTablename+" m JOIN "+ thisYearsStudentsTablename2 + " s ON s.StuRefNum = m.StuRefNum JOIN "+ marss_grade_table + " mgr ON m.Grade = mgr.MarssGradeType WHERE m.StuRefNum = "+pStuRefNum+";";
			DataTable dt = DataAccess.RunSqlQuerywithDataTable(sql_mn);

			// Fields are filled only when exactly one MARSS row exists; with none or several, the
			// MN section is hidden.
			if (dt.Rows.Count == 1) {

				string dbBldg = dt.Rows[0]["DbBuildingNumber"].ToString();
				string resDistNum = dt.Rows[0]["ResidentDistrictNumber"].ToString();
				string distType = dt.Rows[0]["DistrictType"].ToString();
				string percEnrolled = dt.Rows[0]["PercentEnrolled"].ToString();
				string stateAidCategory = dt.Rows[0]["StateAidCategory"].ToString();
				string specialEdEvalStatus = dt.Rows[0]["SpecialEdEvalStatus"].ToString();
				string specialEdInstrSetting = dt.Rows[0]["SpecialEdInstrSetting"].ToString();
				string primaryDisability = dt.Rows[0]["PrimaryDisability"].ToString();
				bool isPSEOParticipation = Convert.ToBoolean(dt.Rows[0]["IsPSEOParticipation"]);
				bool isSpecialPupilForCareAndTreatment = Convert.ToBoolean(dt.Rows[0]["IsSpecialPupilForCareAndTreatment"]);
				bool isHomeBound = Convert.ToBoolean(dt.Rows[0]["IsHomeBound"]);
				bool isIndependentStudy = Convert.ToBoolean(dt.Rows[0]["IsIndependentStudy"]);
				string homeless = dt.Rows[0]["Homeless"].ToString();
				string transportingDistNum = dt.Rows[0]["TransportingDistNum"].ToString();
				string transportingDistType = dt.Rows[0]["TransportingDistType"].ToString();
				string transportationCode = dt.Rows[0]["TransportationCode"].ToString();
				string statusEndCode = dt.Rows[0]["StatusEndCode"].ToString();

				lbl_dbBldgNum.Text = dbBldg;
				lbl_status_end_code.Text = statusEndCode;
				txt_percent_enrolled_mn.Text = percEnrolled;
				txt_res_dist_mn.Text = resDistNum;
				txt_res_dist_type_mn.Text = distType;
				// ddl_primary_disability_mn and ddl_homeless_mn must already contain the stored
				// codes. Otherwise these SelectedValue assignments throw. On the first load they
				// run before Page_Load binds those lists.
				ddl_primary_disability_mn.SelectedValue = primaryDisability;
				txt_state_aid_category_mn.Text = stateAidCategory;
				txt_special_education_evaluation_status.Text = specialEdEvalStatus;
				txt_special_education_instructional_setting.Text = specialEdInstrSetting;
				cb_pseo_participation.Checked = isPSEOParticipation;
				cb_special_pupil_for_care_and_treatment.Checked = isSpecialPupilForCareAndTreatment;
				cb_homebound_services.Checked = isHomeBound;
				cb_independent_study.Checked = isIndependentStudy;
				ddl_homeless_mn.SelectedValue = homeless;
				txt_transporting_district_number.Text = transportingDistNum;
				txt_transporting_district_type.Text = transportingDistType;
				txt_transportation_category.Text = transportationCode;
				ph_ralsavio_only.Visible = true;
			}
			else if (dt.Rows.Count > 1) {
				ph_ralsavio_only.Visible = false;
			}
			else {
				ph_ralsavio_only.Visible = false;
			}
		}
	}

	/// <summary>
	/// The list is built from the ref number seeded from the session, so its contents depend on
	/// what set "addstudentRefNum".
	/// </summary>
	protected void LoadStudents() {
		DataTable dt = new DataTable();

		dt = Student.LoadStudentInfoByRefNum(pAddStuRefNum);

		lbox_students.DataTextField = "FullName";
		lbox_students.DataValueField = "StudentID";
		lbox_students.DataSource = dt;
		lbox_students.DataBind();
	}

	/// <summary>
	/// An empty day list disables Add and shows the shared warning in red. No start day can be
	/// picked, so btn_add_Click cannot be reached through lbox_days.
	/// </summary>
	protected void LoadDays() {
		DataTable dtDays = Common.LoadDays();
		lbox_days.DataValueField = "DayNumber";
		lbox_days.DataTextField = "DayName";
		lbox_days.DataSource = dtDays;
		lbox_days.DataBind();

		if (dtDays.Rows.Count == 0) {
			btn_add.Enabled = false;
			btn_add.ForeColor = System.Drawing.Color.Gray;
			lbl_no_days_warning.Text = Attendance_thread_safe.NoDaysDefinedErrorMessage;
			lbl_no_days_warning.Enabled = true;
			lbl_no_days_warning.ForeColor = System.Drawing.Color.Red;
		}
	}

	/// <summary>
	/// Codes are chosen by the index-0 building's state; the value column becomes the SelectedValue
	/// that Page_Load sets to 1 or 81.
	/// </summary>
	protected void LoadEnrollmentEntryCodes() {
		DataTable dt = Student.LoadEnrollmentEntryCodesByState(Lic_Specs.GetABuildingSpecsByIndex(0).lic_State);
		ddl_entry_code.DataTextField = "text";
		ddl_entry_code.DataValueField = "value";
		ddl_entry_code.DataSource = dt;
		ddl_entry_code.DataBind();
	}

	protected void LoadEntryTypes() {
		DataTable dt = Student.LoadEntryTypesByState(Lic_Specs.GetABuildingSpecsByIndex(0).lic_State);
		ddl_entry_type.DataTextField = "text";
		ddl_entry_type.DataValueField = "value";
		ddl_entry_type.DataSource = dt;
		ddl_entry_type.DataBind();
	}

	/// <summary>
	/// MN from school year 2019 on passes true as the third argument; every other case passes false
	/// for both flags.
	/// </summary>
	protected void LoadAttendanceAddCodes() {
		string strState = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
		short school_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
		DataTable dt = new DataTable();

		// Ralsavio years after 2018 load the add codes with the third option turned on.
		if (strState == "MN" && school_year > 2018) {
			dt = Attendance.LoadAttendanceAddCodesByState(strState, false, true);
		}
		else {
			dt = Attendance.LoadAttendanceAddCodesByState(strState, false, false);
		}

		ddl_add_code.DataTextField = "text";
		ddl_add_code.DataValueField = "value";
		ddl_add_code.DataSource = dt;
		ddl_add_code.DataBind();
	}

	/// <summary>
	/// Page_Load selects "0" right after, so this list must contain that value.
	/// </summary>
	protected void LoadResidencyStatus() {
		DataTable dt = Student.LoadResidencyStatusCodes();
		ddl_ne_residency_status.DataValueField = "Value";
		ddl_ne_residency_status.DataTextField = "Text";
		ddl_ne_residency_status.DataSource = dt;
		ddl_ne_residency_status.DataBind();
	}

	/// <summary>
	/// Uses the following year's LEA list, e.g. session year 2024 loads the 2025 list.
	/// </summary>
	protected void LoadDistrictOfResidence() {
		short nextschoolyear = Convert.ToInt16(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1);
		DataTable dt = PrireTia.Common.LoadLeas_RalvoBex_NE(nextschoolyear.ToString());
		// An empty result gets one placeholder row carrying the instruction text and "0". This
		// keeps the list from binding empty and gives Page_Load's fallback selection of "0" a row
		// to land on.
		if (dt.Rows.Count == 0) {
			dt.Rows.Add(new object[] {
				@"No data - update your LEAs and Schools using the Tables tab of Nebraska - ADVISER - Start Year",
				"0"
			});
		}

		ddl_district_of_residence.DataValueField = "Value";
		ddl_district_of_residence.DataTextField = "Text";
		ddl_district_of_residence.DataSource = dt;
		ddl_district_of_residence.DataBind();
	}

	/// <summary>
	/// Same following-year rule and placeholder as the district list, using the schools source.
	/// </summary>
	protected void LoadSchoolOfResidence() {
		short nextschoolyear = Convert.ToInt16(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1);
		DataTable dt = PrireTia.Common.LoadSchools_RalvoBex_NE(nextschoolyear.ToString());
		if (dt.Rows.Count == 0) {
			dt.Rows.Add(new object[] {
				@"No data - update your LEAs and Schools using the Tables tab of Nebraska - ADVISER - Start Year",
				"0"
			});
		}

		ddl_school_of_residence.DataValueField = "Value";
		ddl_school_of_residence.DataTextField = "Text";
		ddl_school_of_residence.DataSource = dt;
		ddl_school_of_residence.DataBind();
	}

	/// <summary>
	/// Fills from the same schools source as LoadSchoolOfResidence, so both lists show the same
	/// choices.
	/// </summary>
	protected void LoadExpectedHighSchoolOfGraduation() {
		short schoolyear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
		short nextschoolyear = Convert.ToInt16(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1);
		DataTable dt = PrireTia.Common.LoadSchools_RalvoBex_NE(nextschoolyear.ToString());
		if (dt.Rows.Count == 0) {
			dt.Rows.Add(new object[] {
				@"No data - update your LEAs and Schools using the Tables tab of Nebraska - ADVISER - Start Year",
				"0"
			});
		}

		ddl_expected_high_school_of_graduation.DataValueField = "Value";
		ddl_expected_high_school_of_graduation.DataTextField = "Text";
		ddl_expected_high_school_of_graduation.DataSource = dt;
		ddl_expected_high_school_of_graduation.DataBind();

		// The expected-high-school field is shown only for school years before 2026. It is still
		// bound and saved either way.
		ph_expected_high_school_of_graduation.Visible = (schoolyear < 2026);
	}

	/// <summary>
	/// Codes come from the index-0 building's state; values are CodeNumber, which LoadStudentInfo
	/// selects from the MARSS row.
	/// </summary>
	protected void LoadPrimaryDisability() {
		DataTable dt = Student.LoadPrimaryDisabilityCodes(Lic_Specs.GetABuildingSpecsByIndex(0).lic_State);
		ddl_primary_disability_mn.DataValueField = "CodeNumber";
		ddl_primary_disability_mn.DataTextField = "DisabilityDesc";
		ddl_primary_disability_mn.DataSource = dt;
		ddl_primary_disability_mn.DataBind();
	}

	/// <summary>
	/// btn_add_Click resets this list to "0" after each add, so that value must be among the bound
	/// types.
	/// </summary>
	protected void LoadHomeless() {
		DataTable dt = Student.LoadHomelessTypes();
		ddl_homeless_mn.DataValueField = "Value";
		ddl_homeless_mn.DataTextField = "Text";
		ddl_homeless_mn.DataSource = dt;
		ddl_homeless_mn.DataBind();
	}

	/// <summary>
	/// Page_Load and btn_add_Click both select "0" in this list after it is bound.
	/// </summary>
	protected void LoadFosterCareCodes() {
		DataTable dt = Student.LoadEnrollmentFosterCareCodesByState(Lic_Specs.GetABuildingSpecsByIndex(0).lic_State);
		ddl_foster_care.DataTextField = "text";
		ddl_foster_care.DataValueField = "value";
		ddl_foster_care.DataSource = dt;
		ddl_foster_care.DataBind();
	}

	/// <summary>
	/// The argument is passed straight to the loader and picks the year's dual-enrollment codes.
	/// </summary>
	protected void LoadCpiDualEnrollmentCodes(string school_year_as_of_fall) {
		string strState = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;

		DataTable dt = Student.LoadCpiDualEnrollmentCodesByState(school_year_as_of_fall);
		ddl_dual_enrollment.DataTextField = "text";
		ddl_dual_enrollment.DataValueField = "value";
		ddl_dual_enrollment.DataSource = dt;
		ddl_dual_enrollment.DataBind();
	}

	/// <summary>
	/// Page_Load and the post-add reset both select "99" in this list.
	/// </summary>
	protected void LoadServiceOrFacilityTypeCodes() {
		DataTable dt = Student.LoadServiceOrFacilityTypeCodesByState(Lic_Specs.GetABuildingSpecsByIndex(0).lic_State);
		ddl_service_facility_type.DataTextField = "text";
		ddl_service_facility_type.DataValueField = "value";
		ddl_service_facility_type.DataSource = dt;
		ddl_service_facility_type.DataBind();
	}

	/// <summary>
	/// The levels do not depend on the state; Page_Load selects "99" after binding.
	/// </summary>
	protected void LoadIepLevels() {
		string state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;

		DataTable dt = Student.LoadIepLevels();
		ddl_iep_level.DataTextField = "text";
		ddl_iep_level.DataValueField = "value";
		ddl_iep_level.DataSource = dt;
		ddl_iep_level.DataBind();
	}

	/// <summary>
	/// A start day is the only precondition enforced in the UI, so any day selection enables Add
	/// and turns it black.
	/// </summary>
	protected void lbox_days_OnSelectedIndexChanged(object sender, EventArgs e) {
		btn_add.Enabled = true;
		btn_add.ForeColor = System.Drawing.Color.Black;
		update_panel_main.Update();

	}

	/// <summary>
	/// School of origin is editable only for foster-care values "1" and "2"; any other value
	/// disables it.
	/// </summary>
	protected void ddl_foster_care_selectedIndexChanged(object sender, EventArgs e) {
		string foster_care_selected_value = ddl_foster_care.SelectedValue;

		//If foster care hasn't been selected, then disable the school of origin.
		ddl_school_of_origin.Enabled = (false || foster_care_selected_value == "1" || foster_care_selected_value == "2");

		//If Never in Foster Care, then N/A is auto-selected.
		if (foster_care_selected_value == "0") {
			ddl_school_of_origin.SelectedValue = "99";
		}

		// Needed so the enabled state and the forced "99" reach the browser during the partial
		// postback.
		update_panel_main.Update();
	}

	/// <summary>
	/// Returns to student_data.aspx and keeps the treeView query value when present.
	/// GetValues(...)[0] takes only the first value if the key repeats.
	/// </summary>
	protected void btn_no_add_Click(object sender, EventArgs e) {
		if (Request.QueryString["treeView"] != "" && Request.QueryString["treeView"] != null) {
			Response.Redirect(@"student_data.aspx?treeView=" + Request.QueryString.GetValues("treeView").GetValue(0).ToString() + "&FromAddStudent=1");
		}
		else {
			Response.Redirect(@"student_data.aspx?FromAddStudent=1");
		}
	}

	/// <summary>
	/// Escapes the text with MySqlHelper and wraps it in single quotes, so the result can be placed
	/// directly as a SQL string literal. For example, a'b becomes 'a\'b' and an empty string
	/// becomes ''.
	/// </summary>
	private static string SqlQuote(string value) {
		return "'" + MySqlHelper.EscapeString(value) + "'";
	}

	/// <summary>
	/// Validates the history for IA, NE and WI first. It then builds attendance, membership and
	/// state-specific statements, which run as one batch, except the MARSS update and the WI course
	/// reset, which run earlier on their own. After that it alerts, logs an event, resets the
	/// controls and redirects, so the reset values matter only if the redirect does not happen.
	/// </summary>
	protected void btn_add_Click(object sender, EventArgs e) {
		// Student Setup - Add Student!
		string licCode = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
	  // Cleaned user name written into every UpdateUsername column below.
	  string lastUpdateUserName = GalmeNia.Common_thread_safe.StringCleaner(((CurrentUserSettings) Session["currUserObject"]).UserName);
	  MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
		short school_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
		// Same suffix rule as Page_Load, e.g. 2023 gives "2324"; used for the event logging at the
		// end.
		string sqlTableNameSuffix = string.Format("{0:00}{1:00}", school_year % 100, (school_year + 1) % 100);

    // Enrollment history validation
    if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA") {
			// Each validator receives the page. A false result stops the add before any statement
			// is built or run.
			if (Attendance.ValidateEnrollmentHistoryRecordForAStudent_IA(pStuRefNum, this.Page) == false) {
				return;
			}
		}
		else if (Lic_Specs.CurrentBuildingSpecs().lic_State == "NE") {
			if (Attendance.ValidateEnrollmentHistoryRecordForAStudent_NE(pStuRefNum, this.Page) == false) {
				return;
			}
		}
		else if (Lic_Specs.CurrentBuildingSpecs().lic_State == "WI") {
			if (Attendance.ValidateEnrollmentHistoryRecordForAStudent_WI(pStuRefNum, this.Page) == false) {
				return;
			}
		}

		string thisYearsAttendanceTablename = SqlTableDefinitions.GetAYearTablename("Attendance");
		string thisYearsAttendance_View_Tablename = SqlTableDefinitions.GetAYearTablename("Attendance_View");
		string thisYearsEnrollmentHistoryIowaTablename = SqlTableDefinitions.GetAYearTablename("EnrollmentHistoryV3");
		string thisYearsEnrollmentHistoryNebraskaTablename = SqlTableDefinitions.GetAYearTablename("EnrollmentHistory_NE");
		string thisYearsEnrollmentHistoryWisconsinTablename = SqlTableDefinitions.GetAYearTablename("EnrollmentHistory_WI");
		string thisYearsStudentsTablename = SqlTableDefinitions.GetAYearTablename("Students");
		string thisYearsAttendanceLastLocationTablename = SqlTableDefinitions.GetAYearTablename("AttLastLocation");
		string thisYearsMarssTablename = SqlTableDefinitions.GetAYearTablename("Marss");
		string thisYearsSysInfoAdminInfoTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", 0);

		string sqlAdmin = "SELECT LastSchoolDayNumber FROM " + thisYearsSysInfoAdminInfoTablename + ";";
		DataTable dtAdmin = DataAccess.RunSqlQuerywithDataTable(sqlAdmin);
		// Requires a row in the admin table; LastSchoolDayNumber bounds the attendance loop below.
		int lastSchoolDayNumber = Convert.ToInt32(dtAdmin.Rows[0]["LastSchoolDayNumber"]);
		string attendance_code = "0";
		string entryCode = "0";
		string strEntryType = "";

		// Load the configuration variables from the userinterface
		if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA") {
			// Entry type is escaped but not quoted here, because the statements below add their
			// own quotes around it.
			strEntryType = MySqlHelper.EscapeString(ddl_entry_type.SelectedValue);
			entryCode = SqlQuote(ddl_entry_code.SelectedValue);
			attendance_code = entryCode;
		}
		else {
			attendance_code = SqlQuote(ddl_add_code.SelectedValue);
		}

		string first_day = lbox_days.SelectedItem.Text;
		int dash_pos = first_day.IndexOf("-");
		// The date starts two characters after a dash found within the first ten characters. For
		// example, "Mon - 09/05/2023" has its dash at 4, so the text from 6 gives "09/05/2023".
		// With no dash, IndexOf returns -1 and the start becomes 1. A dash at 10 or later starts
		// at 0.
		int pos_to_get_date = 0;
		if (dash_pos < 10) {
			pos_to_get_date = dash_pos + 2;
		}
		// The day number is parsed as a 16-bit value, then widened to int.
		int add_day = Convert.ToInt16(lbox_days.SelectedValue);
		// this gets the selected of value of start date, or case statement 0-2
		first_day = Common_thread_safe.ReformatDateForMySQL(first_day.Substring(pos_to_get_date, 10));

		string sql1 = "";
		string sql2 = "";
		string sql3 = "";
		string sql4 = "";

		// A start day number of 0 or less skips all attendance changes; only membership and
		// history are written.
		if (add_day >= 1) {
			// All of the student's existing attendance rows are loaded once, and the DataTable
			// Select calls below test day existence in memory.
			DataTable attendance = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + thisYearsAttendanceTablename + " WHERE StuRefNum = " + pStuRefNum + ";");

			// The start day is reset to present on both halves with the add code, and any drop
			// code is cleared; it is inserted if it does not exist.
			if (attendance.Select("DayNumber = " + add_day.ToString()).Length > 0) {
				sql1 = "UPDATE " + thisYearsAttendanceTablename + " SET AmCode = 0 , PmCode = 0 , AddCode = " + attendance_code + " , DropCode = NULL , UpdateUsername = '" + lastUpdateUserName + "' , UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum + " AND DayNumber = " + add_day.ToString() + ";";
			}
			else {
				sql2 = "INSERT INTO " + thisYearsAttendanceTablename + " (StuRefNum, DayNumber, AmCode, PmCode, AddCode, DropCode, UpdateUsername, UpdateDate) VALUES ( " + pStuRefNum + ", " + add_day.ToString() + ", 0, 0, " + attendance_code + ", NULL, '" + lastUpdateUserName + "',NOW());";
			}

			// Loop through other days that don't currently exist
			for (short i = 1; i <= lastSchoolDayNumber; i++) {
				if (attendance.Select("DayNumber = " + i.ToString()).Length > 0) {
					// Don't care about the existing days
					if (i < add_day) {
						// if day number is less than day inserted, then assume full-day absence
						sql3 = sql3 + "UPDATE " + thisYearsAttendanceTablename + " SET AmCode = 5 , PmCode = 5 , AddCode = NULL , DropCode = NULL , UpdateUsername = '" + lastUpdateUserName + "' , UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum + " AND DayNumber = " + i.ToString() + ";";
					}

					// Existing days after the start keep their rows but lose codes, add code and
					// drop code.
					if (i > add_day) {
						// remove all existing attendance data (user specifically selected this "clean" after all)
						sql3 = sql3 + "UPDATE " + thisYearsAttendanceTablename + " SET AmCode = 0 , PmCode = 0 , AddCode = NULL , DropCode = NULL , UpdateUsername = '" + lastUpdateUserName + "' , UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum + " AND DayNumber = " + i.ToString() + ";";
					}
				}
				else {
					// don't create ones prior to the start day
					if (i < add_day) {
						// create all missing attendance (there are no existing records)
						sql4 = sql4 + "INSERT INTO " + thisYearsAttendanceTablename + " (StuRefNum, DayNumber, AmCode, PmCode, AddCode, DropCode, UpdateUsername, UpdateDate) VALUES ( " + pStuRefNum + ", " + i.ToString() + ", 5, 5, NULL, NULL, '" + lastUpdateUserName + "',NOW());";
					}
				}
			}
		}

		// Quoted for every state but written only by the MN membership statement and the MN MARSS
		// update.
		string transportationCode = SqlQuote(txt_transportation_category.Text);

		string sql5 = "";
		if (licCode == "MN") {
			// Membership and attendance inclusion are switched on for the student in every state;
			// MN also stores the transportation code.
			sql5 = "UPDATE " + thisYearsStudentsTablename + " SET IsMember = 1, IncludeInAttendance = 1, MN_Transportation = " + transportationCode + ", UpdateUsername = '" + lastUpdateUserName + "', UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum + ";";
		}
		else {
			sql5 = "UPDATE " + thisYearsStudentsTablename + " SET IsMember = 1, IncludeInAttendance = 1, UpdateUsername = '" + lastUpdateUserName + "', UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum + ";";
		}

		string sql6 = "";
		string sql7 = "";
		// Result code for the alert: 1 means history or MARSS was updated, or nothing was found to
		// change; 2 means a further history record was added, or for MN that there was not exactly
		// one MARSS row; 3 means nothing was written because of the record count or status end
		// code.
		int extraMessageVal = 1;
    string marss_status_end_code = "";
    // MN
    if (licCode == "MN") {
			// Get data from screen
			marss_status_end_code = lbl_status_end_code.Text;
			// All MN screen values are quoted here. The checkboxes are written as C# True or
			// False, which MySQL reads as boolean literals.
			string percentEnrolled = SqlQuote(txt_percent_enrolled_mn.Text);
			string residentDistrictNumber = SqlQuote(txt_res_dist_mn.Text);
			string residentDistrictType = SqlQuote(txt_res_dist_type_mn.Text);
			string stateAidCategory = SqlQuote(txt_state_aid_category_mn.Text);
			string primaryDisability = SqlQuote(ddl_primary_disability_mn.SelectedValue);
			string specialEdEvalStatus = SqlQuote(txt_special_education_evaluation_status.Text);
			string specialEdInstrSetting = SqlQuote(txt_special_education_instructional_setting.Text);
			bool blnIsPseoParticipation = cb_pseo_participation.Checked;
			bool blnisSpecialPupilForCareAndTreatment = cb_special_pupil_for_care_and_treatment.Checked;
			bool blnisHomeBoundServices = cb_homebound_services.Checked;
			bool blnisIndependentStudy = cb_independent_study.Checked;
			string homeless = SqlQuote(ddl_homeless_mn.SelectedValue);
			string transportingDistNum = SqlQuote(txt_transporting_district_number.Text);
			string transportingDistType = SqlQuote(txt_transporting_district_type.Text);

			string sqlMarssCheck = "SELECT StuRefNum , SequenceID , DbBuildingNumber , LastLocationOfAttendance , PercentEnrolled , ResidentDistrictNumber , DistrictType , StateAidCategory , SpecialEdEvalStatus  , SpecialEdInstrSetting , PrimaryDisability , IsHomeBound , IsIndependentStudy , IsPSEOParticipation , IsSpecialPupilForCareAndTreatment , Homeless , TransportingDistNum , TransportingDistType , TransportationCode FROM " + thisYearsMarssTablename + " WHERE StuRefNum = " + pStuRefNum + ";";
			DataTable marssCheck = DataAccess.RunSqlQuerywithDataTable(sqlMarssCheck);

			// The update runs only when the student has exactly one MARSS row and
			// IsOkToUpdateMARSS accepts the end code shown on screen.
			if (marssCheck.Rows.Count == 1) {
				// MARSS Matches eoy "special" criteria
				if (IsOkToUpdateMARSS(marss_status_end_code)) {
					// set the expected values
					string sqlUpdateMarss = "UPDATE " + thisYearsMarssTablename + " SET ResidentDistrictNumber=" + residentDistrictNumber + " , DbBuildingNumber=" + Lic_Specs.CurrentBuildingSpecs().lic_Number + " , StatusStartDate=" + add_day.ToString() + " , PercentEnrolled=" + percentEnrolled + " , DistrictType=" + residentDistrictType +
					                       " , StateAidCategory=" + stateAidCategory + " , PrimaryDisability=" + primaryDisability + " , SpecialEdEvalStatus=" + specialEdEvalStatus + " , SpecialEdInstrSetting=" + specialEdInstrSetting + " , IsPSEOParticipation=" + blnIsPseoParticipation.ToString() +
					                       " , IsSpecialPupilForCareAndTreatment=" + blnisSpecialPupilForCareAndTreatment.ToString() + " , IsHomeBound=" + blnisHomeBoundServices.ToString() + " , IsIndependentStudy=" + blnisIndependentStudy.ToString() + " , Homeless=" + homeless +
					                       " , TransportingDistNum=" + transportingDistNum + " , TransportingDistType=" + transportingDistType + " , TransportationCode=" + transportationCode + " , UpdateUsername = '" + lastUpdateUserName + "' , UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum + ";";
					// Runs at once in its own transaction, before the main batch, so it is
					// committed even if the later batch fails.
					DataAccess.RunNonQueryTransaction(sqlUpdateMarss);
					extraMessageVal = 1;
				}
				else {
					// status end code is not 40 or 0
					extraMessageVal = 3;
				}
			}
			else {
				// not exactly one MARSS record, marss data is probably weird; don't update it
				extraMessageVal = 2;
			}
		}


		//IA
		if (licCode == "IA") {
			// County and district are quoted, while the facility is either quoted or the bare NULL
			// keyword, so it is written as SQL NULL when empty.
			string residentDistrict = SqlQuote(txt_resident_district.Text);
			string residentFacility = txt_resident_facility.Text;

			// format assests for assured update
			if (residentFacility != "") {
				residentFacility = SqlQuote(residentFacility);
			}
			else {
				residentFacility = "NULL";
			}

			string residentCounty = txt_resident_county.Text;
			// An empty county becomes '0' rather than an empty string.
			if (residentCounty == "") {
				residentCounty = "0";
			}
			residentCounty = SqlQuote(residentCounty);

			string nonpublicSchool = MySqlHelper.EscapeString(txt_nonpublic_school_number.Text);
			string accountableDistrict = MySqlHelper.EscapeString(txt_accountable_district.Text);

			// Truncates to two decimals, then scales by 100. For example, "0.756" gives 75.6,
			// truncated to 75, divided to 0.75, then stored as 75.00. Text that is not a number
			// throws here.
			decimal fte = Convert.ToDecimal(txt_fte.Text);
			fte = decimal.Truncate(fte * new decimal(100)) / new decimal(100);
			fte = (fte * new decimal(100));

			string foster_care_code = SqlQuote(ddl_foster_care.SelectedValue);
			string dual_enrollment_code = SqlQuote(ddl_dual_enrollment.SelectedValue);
			string service_facility_type = SqlQuote(ddl_service_facility_type.SelectedValue);
			string iep_level = SqlQuote(ddl_iep_level.SelectedValue);
			string school_of_origin = SqlQuote(ddl_school_of_origin.SelectedValue);
			bool therapeutic_program_classroom = cb_therapeutic_program_classroom.Checked;
			bool junior_senior_rule = cb_junior_senior_rule.Checked;

			// Sorted newest sequence first, but the fields are read only when exactly one history
			// row exists.
			string sqlEnrollmentCheck = "SELECT e.StuRefNum , e.SequenceID , e.ResidentDistrict , e.EntryCode , e.EntryDate , CAST(CONCAT(Month(e.EntryDate), '/', Day(e.EntryDate), '/', Year(e.EntryDate)) AS CHAR) AS EntryDateString , e.DestinationLocation , e.DestinationCode , e.IepLevel , e.IsJuniorSeniorRule , e.IsTherapeuticProgramClassroom , s.IsMember as orig_enrollmentStatus , IFNULL(ll.LastLocation, 0) as orig_lastLocation FROM " + thisYearsEnrollmentHistoryIowaTablename + " e LEFT JOIN " + thisYearsStudentsTablename + " s ON e.StuRefNum = s.StuRefNum LEFT JOIN " + thisYearsAttendanceLastLocationTablename + " ll ON e.StuRefNum = ll.StuRefNum WHERE e.StuRefNum = " + pStuRefNum + " ORDER BY SequenceID DESC;";
			DataTable enrollmentCheck = DataAccess.RunSqlQuerywithDataTable(sqlEnrollmentCheck);

			if (enrollmentCheck.Rows.Count == 1) {
				bool origEnrollmentStatus = Convert.ToBoolean(enrollmentCheck.Rows[0]["orig_enrollmentStatus"]);
				int origLastLocation = Convert.ToInt32(enrollmentCheck.Rows[0]["orig_lastLocation"]);
				int nextEnrollmentSequenceID = Convert.ToInt32(enrollmentCheck.Rows[0]["SequenceID"]);
				string origEntryCode = enrollmentCheck.Rows[0]["EntryCode"].ToString();

				// The newest day carrying a drop code decides origDropCode; with no such day it
				// stays 0.
				DataTable dtDropCodesFromAttendance = DataAccess.RunSqlQuerywithDataTable("SELECT DayNumber , DropCode FROM " + thisYearsAttendanceTablename + " WHERE StuRefNum = " + pStuRefNum + " AND DropCode IS NOT NULL ORDER BY DayNumber DESC;");

				int origDropCode = 0;
				if (dtDropCodesFromAttendance.Rows.Count > 0) {
					origDropCode = Convert.ToInt32(dtDropCodesFromAttendance.Rows[0]["DropCode"]);
				}

				// FYI - if EntryCode = 99 then "everything" should be False! - so meaning don't create a previously existing withdrawwal entry - sequence probably something like 99
				if (!origEnrollmentStatus && (origDropCode == 0) && (origLastLocation > 0)) {
					// A non-member with no drop code on any day and a last location above 0 gets a
					// new record with the next sequence id. This path leaves extraMessageVal at
					// its initial 1.
					nextEnrollmentSequenceID++;
					sql7 = "INSERT INTO " + thisYearsEnrollmentHistoryIowaTablename + "(StuRefNum,SequenceID,ReceivedEducationalService,ResidentDistrict,ResidentCounty,FTE,EntryCode,EntryType,ExitCode,EntryDate,ExitDate,DestinationLocation,DestinationCode,FosterCare,SchoolOfOrigin,CpiDualEnrollment,ServiceOrFacilityType,IepLevel,IsJuniorSeniorRule,IsTherapeuticProgramClassroom ,ServiceProviderOrFacility,AccountableDistrict,NonPublicSchoolNumber,UpdateUsername,UpdateDate) VALUES ( " + pStuRefNum + ", " + nextEnrollmentSequenceID.ToString() + ", 99, " + residentDistrict + ", " + residentCounty + ", " + fte.ToString() + ", " + entryCode + ", '" + strEntryType + "', 0, '" + first_day + "', NULL, NULL, 99, " + foster_care_code + ", " + school_of_origin + ", " + dual_enrollment_code + ", " + service_facility_type + ", " + iep_level + ", " + junior_senior_rule.ToString() + ", " + therapeutic_program_classroom.ToString() + ", " + residentFacility + ", '" + accountableDistrict + "', '" + nonpublicSchool + "', '" + lastUpdateUserName + "', NOW());";
				}
				else if ((origEntryCode == "1") || (origEntryCode == "81") || (origEntryCode == "60")) // replace first existing record with this info...
				{
					// 60 is for LHD-LEA codes which I don't think we need to support neccessarily
					sql6 = "UPDATE " + thisYearsEnrollmentHistoryIowaTablename + " SET ReceivedEducationalService='99',ResidentDistrict=" + residentDistrict + ",ResidentCounty=" + residentCounty + ",FTE=" + fte.ToString() + ",EntryCode=" + entryCode + ",EntryType='" + strEntryType + "',ExitCode='0',EntryDate='" + first_day + "',ExitDate=NULL,DestinationLocation=NULL,DestinationCode='99',FosterCare=" + foster_care_code + ",SchoolOfOrigin=" + school_of_origin + ",CpiDualEnrollment=" + dual_enrollment_code + ",ServiceOrFacilityType=" + service_facility_type + ",IepLevel=" + iep_level + ",IsJuniorSeniorRule=" + junior_senior_rule.ToString() + ",IsTherapeuticProgramClassroom=" + therapeutic_program_classroom.ToString() + ",ServiceProviderOrFacility=" + residentFacility + ",AccountableDistrict='" + accountableDistrict + "',NonPublicSchoolNumber='" + nonpublicSchool + "',UpdateUsername = '" + lastUpdateUserName + "',UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum + " AND SequenceID = " + nextEnrollmentSequenceID.ToString() + ";";
					// Entry codes 1, 81 and 60 cause the single existing record to be overwritten
					// in place, because its SequenceID is used unchanged.
					extraMessageVal = 1;
				}
				else // insert record after existing one
				{
					// Any other entry code keeps the existing record and appends one with the next
					// sequence id.
					nextEnrollmentSequenceID++;
					sql7 = "INSERT INTO " + thisYearsEnrollmentHistoryIowaTablename + "(StuRefNum,SequenceID,ReceivedEducationalService,ResidentDistrict,ResidentCounty,FTE,EntryCode,EntryType,ExitCode,EntryDate,ExitDate,DestinationLocation,DestinationCode,FosterCare,SchoolOfOrigin,CpiDualEnrollment,ServiceOrFacilityType,IepLevel,IsJuniorSeniorRule,IsTherapeuticProgramClassroom ,ServiceProviderOrFacility,AccountableDistrict,NonPublicSchoolNumber,UpdateUsername,UpdateDate) VALUES ( " + pStuRefNum + ", " + nextEnrollmentSequenceID.ToString() + ", 99, " + residentDistrict + ", " + residentCounty + ", " + fte.ToString() + ", " + entryCode + ", '" + strEntryType + "', 0, '" + first_day + "', NULL, NULL, 99, " + foster_care_code + ", " + school_of_origin + ", " + dual_enrollment_code + ", " + service_facility_type + ", " + iep_level + ", " + junior_senior_rule.ToString() + ", " + therapeutic_program_classroom.ToString() + ", " + residentFacility + ", '" + accountableDistrict + "', '" + nonpublicSchool + "', '" + lastUpdateUserName + "', NOW());";
					extraMessageVal = 2;
				}
			}
			// With zero rows neither history statement is built and extraMessageVal stays 1. With
			// several rows nothing is built and the code becomes 3.
			if (enrollmentCheck.Rows.Count > 1) {
				// there were already more than one record -- don't attempt to create a new one
				extraMessageVal = 3;
			}


		}

    // NE
    if (licCode == "NE") {
			bool isCalculatedAttendance = cb_is_calculated_attendance_ne.Checked;
			double daysEnrolled = 0.0;
			try {
				// Empty or invalid text becomes 0.0, which is what the disabled box sends while
				// attendance is calculated.
				daysEnrolled = Convert.ToDouble(txt_days_enrolled.Text);
			}
			catch {
				daysEnrolled = 0.0;
			}

			string residencyStatus = SqlQuote(ddl_ne_residency_status.SelectedValue);
			string districtOfResidence = SqlQuote(ddl_district_of_residence.SelectedValue);
			string schoolOfResidence = SqlQuote(ddl_school_of_residence.SelectedValue);
			string expectedHighSchoolOfGraduation = SqlQuote(ddl_expected_high_school_of_graduation.SelectedValue);

			// Invalid or empty FTE text falls back to 100, the same value Page_Load puts in the
			// box.
			short ne_fte = 100;
			try {
				ne_fte = Convert.ToInt16(txt_ne_fte.Text);
			}
			catch {
				ne_fte = 100;
			}

			string sqlENCheck = "SELECT e.StuRefNum , e.SequenceID , e.DbBuildingNumber , e.EntryCode , e.EntryDate , CAST(CONCAT(Month(e.EntryDate), '/', Day(e.EntryDate), '/', Year(e.EntryDate)) AS CHAR) AS EntryDateString , e.IsCalculatedAttendance , e.StudentDaysEnrolled , e.ResidencyStatus , e.DistrictOfResidence , e.SchoolOfResidence , e.ExpectedHighSchoolOfGraduation , e.FTE , s.IsMember as orig_enrollmentStatus , IFNULL(ll.LastLocation, 0) as orig_lastLocation FROM " + thisYearsEnrollmentHistoryNebraskaTablename + " e LEFT JOIN " + thisYearsStudentsTablename + " s ON e.StuRefNum = s.StuRefNum LEFT JOIN " + thisYearsAttendanceLastLocationTablename + " ll ON e.StuRefNum = ll.StuRefNum WHERE e.StuRefNum = " + pStuRefNum + " ORDER BY SequenceID DESC;";
			DataTable ENCheck = DataAccess.RunSqlQuerywithDataTable(sqlENCheck);

			// Same branch structure as IA, except that the in-place update is chosen only when the
			// entry code is "100".
			if (ENCheck.Rows.Count == 1) {
				bool origEnrollmentStatus = Convert.ToBoolean(ENCheck.Rows[0]["orig_enrollmentStatus"]);
				int origLastLocation = Convert.ToInt32(ENCheck.Rows[0]["orig_lastLocation"]);
				int nextSeqNum = Convert.ToInt32(ENCheck.Rows[0]["SequenceID"]);
				string origEntryCode = ENCheck.Rows[0]["EntryCode"].ToString();
				string dbBuildingNumber = ENCheck.Rows[0]["DbBuildingNumber"].ToString(); // not changeable via this screen but used for safety

				DataTable dtDropCodesFromAttendance = DataAccess.RunSqlQuerywithDataTable("SELECT DayNumber , DropCode FROM " + thisYearsAttendanceTablename + " WHERE StuRefNum = " + pStuRefNum + " AND DropCode IS NOT NULL ORDER BY DayNumber DESC;");

				int origDropCode = 0;
				if (dtDropCodesFromAttendance.Rows.Count > 0) {
					origDropCode = Convert.ToInt32(dtDropCodesFromAttendance.Rows[0]["DropCode"]);
				}

				// FYI - if EntryCode = 99 then "everything" should be False! - so meaning don't create a previously existing withdrawwal entry - sequence probably something like 99
				if (!origEnrollmentStatus && (origDropCode == 0) && (origLastLocation > 0)) {
					// The new NE record copies DbBuildingNumber from the existing row and uses the
					// add code as its EntryCode.
					nextSeqNum++;
					sql7 = "INSERT INTO " + thisYearsEnrollmentHistoryNebraskaTablename + "(StuRefNum,SequenceID,DbBuildingNumber ,EntryCode,ExitCode,EntryDate,ExitDate,IsCalculatedAttendance ,StudentDaysEnrolled ,ResidencyStatus ,DistrictOfResidence ,SchoolOfResidence ,ExpectedHighSchoolOfGraduation ,FTE ,UpdateUsername,UpdateDate) VALUES ( " + pStuRefNum + ", " + nextSeqNum.ToString() + ", " + dbBuildingNumber + ", " + attendance_code + ", 0, '" + first_day + "', NULL, " + isCalculatedAttendance.ToString() + ", " + daysEnrolled.ToString() + ", " + residencyStatus + ", " + districtOfResidence + ", " + schoolOfResidence + ", " + expectedHighSchoolOfGraduation + ", " + ne_fte.ToString() + ", '" + lastUpdateUserName + "', NOW());";
				}
				else if (origEntryCode == "100") // replace first existing record with this info...
				{
					// Overwrites the single existing record, keeping its SequenceID.
					sql6 = "UPDATE " + thisYearsEnrollmentHistoryNebraskaTablename + " SET DbBuildingNumber=" + dbBuildingNumber + ",EntryCode=" + attendance_code + ",ExitCode='0',EntryDate='" + first_day + "',ExitDate=NULL,IsCalculatedAttendance=" + isCalculatedAttendance.ToString() + ",StudentDaysEnrolled=" + daysEnrolled.ToString() + ",ResidencyStatus=" + residencyStatus + ",DistrictOfResidence=" + districtOfResidence + ",SchoolOfResidence=" + schoolOfResidence + ",ExpectedHighSchoolOfGraduation=" + expectedHighSchoolOfGraduation + ",FTE=" + ne_fte.ToString() + ",UpdateUsername = '" + lastUpdateUserName + "',UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum + " AND SequenceID = " + nextSeqNum.ToString() + ";";
					extraMessageVal = 1;
				}
				else // insert record after existing one
				{
					nextSeqNum++;
					sql7 = "INSERT INTO " + thisYearsEnrollmentHistoryNebraskaTablename + "(StuRefNum,SequenceID,DbBuildingNumber ,EntryCode,ExitCode,EntryDate,ExitDate,IsCalculatedAttendance ,StudentDaysEnrolled ,ResidencyStatus ,DistrictOfResidence ,SchoolOfResidence ,ExpectedHighSchoolOfGraduation ,FTE ,UpdateUsername,UpdateDate) VALUES ( " + pStuRefNum + ", " + nextSeqNum.ToString() + ", " + dbBuildingNumber + ", " + attendance_code + ", 0, '" + first_day + "', NULL, " + isCalculatedAttendance.ToString() + ", " + daysEnrolled.ToString() + ", " + residencyStatus + ", " + districtOfResidence + ", " + schoolOfResidence + ", " + expectedHighSchoolOfGraduation + ", " + ne_fte.ToString() + ", '" + lastUpdateUserName + "', NOW());";
					extraMessageVal = 2;
				}
			}
			if (ENCheck.Rows.Count > 1) { // existing history not ever expected for nebraska
				extraMessageVal = 3;
			}
		}

    // WI
    if (licCode == "WI") {
			// Enrollment type is escaped here and quoted inside the statements.
			string enrollmentType = MySqlHelper.EscapeString(ddl_enrollment_type.SelectedValue);
			bool private_choice_student = cb_private_choice_student.Checked;
			bool isCalculatedAttendance = cb_is_calculated_attendance_wi.Checked;
			double actual_days_attendance = 0.0;
			try {
				// Both day counts fall back to 0.0 when their boxes are empty or invalid.
				actual_days_attendance = Convert.ToDouble(txt_actual_days_attendance.Text);
			}
			catch {
				actual_days_attendance = 0.0;
			}
			double possible_days_attendance = 0.0;
			try {
				possible_days_attendance = Convert.ToDouble(txt_possible_days_attendance.Text);
			}
			catch {
				possible_days_attendance = 0.0;
			}


			string sqlWIEnrollmentHistoryCheck = "SELECT e.StuRefNum , e.SequenceID , e.DbBuildingNumber , e.EntryCode , e.EntryDate , CAST(CONCAT(Month(e.EntryDate), '/', Day(e.EntryDate), '/', Year(e.EntryDate)) AS CHAR) AS EntryDateString , e.EnrollmentType , e.IsPrivateSchoolChoiceParticipant , e.IsCalculatedAttendance , e.ActualDaysAttendance , e.PossibleDaysAttendance , s.IsMember as orig_enrollmentStatus , IFNULL(ll.LastLocation, 0) as orig_lastLocation FROM " + thisYearsEnrollmentHistoryWisconsinTablename + " e LEFT JOIN " + thisYearsStudentsTablename + " s ON e.StuRefNum = s.StuRefNum LEFT JOIN " + thisYearsAttendanceLastLocationTablename + " ll ON e.StuRefNum = ll.StuRefNum WHERE e.StuRefNum = " + pStuRefNum + " ORDER BY SequenceID DESC;";
			DataTable WIEnrollmentHistory = DataAccess.RunSqlQuerywithDataTable(sqlWIEnrollmentHistoryCheck);

			if (WIEnrollmentHistory.Rows.Count == 1) {
				bool origEnrollmentStatus = Convert.ToBoolean(WIEnrollmentHistory.Rows[0]["orig_enrollmentStatus"]);
				int origLastLocation = Convert.ToInt32(WIEnrollmentHistory.Rows[0]["orig_lastLocation"]);
				int nextSeqNum = Convert.ToInt32(WIEnrollmentHistory.Rows[0]["SequenceID"]);
				string origEntryCode = WIEnrollmentHistory.Rows[0]["EntryCode"].ToString();
				string dbBuildingNumber = WIEnrollmentHistory.Rows[0]["DbBuildingNumber"].ToString(); // not changeable via this screen but used for safety

				DataTable dtDropCodesFromAttendance = DataAccess.RunSqlQuerywithDataTable("SELECT DayNumber , DropCode FROM " + thisYearsAttendanceTablename + " WHERE StuRefNum = " + pStuRefNum + " AND DropCode IS NOT NULL ORDER BY DayNumber DESC;");

				int origDropCode = 0;
				if (dtDropCodesFromAttendance.Rows.Count > 0) {
					origDropCode = Convert.ToInt32(dtDropCodesFromAttendance.Rows[0]["DropCode"]);
				}

				// WI has only two outcomes for a single history row: entry code "0" updates it in
				// place, and any other code adds a record with the next sequence id.
				if (origEntryCode == "0") // replace first existing record with this info...
				{
					sql6 = "UPDATE " + thisYearsEnrollmentHistoryWisconsinTablename + " SET DbBuildingNumber=" + dbBuildingNumber + ",EntryCode=" + attendance_code + ",ExitCode='0',EntryDate='" + first_day + "',ExitDate=NULL,EnrollmentType='" + enrollmentType + "',IsPrivateSchoolChoiceParticipant=" + private_choice_student.ToString() + ",IsCalculatedAttendance=" + isCalculatedAttendance.ToString() + ",ActualDaysAttendance=" + actual_days_attendance.ToString() + ",PossibleDaysAttendance=" + possible_days_attendance.ToString() + ",UpdateUsername = '" + lastUpdateUserName + "',UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum + " AND SequenceID = " + nextSeqNum.ToString() + ";";
					extraMessageVal = 1;
				}
				else {
					nextSeqNum++;
					sql7 = "INSERT INTO " + thisYearsEnrollmentHistoryWisconsinTablename + "(StuRefNum,SequenceID,DbBuildingNumber ,EntryCode,ExitCode,EntryDate,ExitDate,EnrollmentType ,IsPrivateSchoolChoiceParticipant ,IsCalculatedAttendance ,ActualDaysAttendance ,PossibleDaysAttendance ,UpdateUsername,UpdateDate) VALUES ( " + pStuRefNum + ", " + nextSeqNum.ToString() + ", " + dbBuildingNumber + ", " + attendance_code + ", 0, '" + first_day + "', NULL, '" + enrollmentType + "', " + private_choice_student.ToString() + ", " + isCalculatedAttendance.ToString() + ", " + actual_days_attendance.ToString() + ", " + possible_days_attendance.ToString() + ", '" + lastUpdateUserName + "', NOW());";
					extraMessageVal = 2;
				}
			}
			if (WIEnrollmentHistory.Rows.Count > 1) { // existing history not ever expected for wisconsin
				extraMessageVal = 3;
			}
		}

    // Attendance statements come first, then membership, then history; the batch runs in one
    // RunNonQueryTransaction call.
    string all_sql = sql1 + sql2 + sql3 + sql4 + sql5 + sql6 + sql7;
		// need to unwithdraw the new student from courses? don't need to withdraw WI because we don't know this in advance
		if (licCode == "WI") {
			// For WI the course dates are reset before the main batch.
			// UnWithdrawStudentFromCourses reads attendance as it stands before this add.
			string sql_unwithdraw = UnWithdrawStudentFromCourses(first_day, pStuRefNum);
			if (sql_unwithdraw != "") {
				DataAccess.RunNonQueryTransaction(sql_unwithdraw);
			}
		}

		// Empty parts add nothing to the batch text, so at least the membership statement always
		// runs.
		DataAccess.RunNonQueryTransaction(all_sql);

		// Message the user
		if (licCode == "IA" || licCode == "NE" || licCode == "WI") {
			// IA, NE and WI share these three alerts; the registration key is the same in every
			// branch, so only one alert is emitted per add.
			if (extraMessageVal == 1) { // existing history record collapsed to match Add entry
				ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "AddStudentScript", "<script language='javascript'>alert('Student has been added.  A corresponding enrollment history record was also created.  You may verify the enrollment history on the Edit Student Data screen by clicking the Enrollment Tab.'); </script>", false);
			}
			else if (extraMessageVal == 2) // new enrollment history is created
			{
				ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "AddStudentScript", "<script language='javascript'>alert('Student has been added.  An enrollment history record already existed for this student with an entry code other than 1 - Enrolled.  Another record was created with the specified entry code.  You may wish to edit the enrollment history on the Edit Student Data screen by clicking the Enrollment Tab.'); </script>", false);
			}
			else if (extraMessageVal == 3) // history more complicated than simply missing
			{
				ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "AddStudentScript", "<script language='javascript'>alert('Student has been added.  Enrollment history does not correspond to the Add you are performing.  Therefore a corresponding enrollment history record was NOT created. Please manually edit the enrollment history for this student.'); </script>", false);
			}
		}
		else if (licCode == "MN") {
			// MN maps the same codes to MARSS-specific alerts.
			if (extraMessageVal == 1) {
				ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "AddStudentScript", "<script language='javascript'>alert('Student has been added.  The corresponding MARSS record was also updated.  You may verify the MARSS data on the Edit Student Data screen by clicking the MARSS Tab.'); </script>", false);
			}
			else if (extraMessageVal == 2) {
				ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "AddStudentScript", "<script language='javascript'>alert('Student has been added.  The MARSS data was NOT updated for this student because the student had more than one MARSS record already.  Please manually edit the MARSS data on the Student Data page by clicking the MARSS Tab.'); </script>", false);
			}
			else if (extraMessageVal == 3) {
				ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "AddStudentScript", "<script language='javascript'>alert('Student has been added.  The MARSS data was NOT updated for this student because the Status End Code was NOT 40 or 0.  Please manually edit the MARSS data on the Student Data page by clicking the MARSS Tab.'); </script>", false);
			}
		}
		else {
			ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "AddStudentScript", "<script language='javascript'>alert('Student has been added.'); </script>", false);
		}


		// Iowa logs a SIF enrollment event. Other RalvoBex states log a real-time student event keyed
		// by the state id. Both happen only after the main batch has run.
		if (licCode == "IA") {
	    // IA queues a SIF change event only for students IsInterestingSifStudent accepts, after
	    // the batch has run.
	    if (Common.IsInterestingSifStudent(pStuRefNum)) {
		    Common.Insert_SIF_Event(pStuRefNum, "CHANGE", "StudentSchoolEnrollment", "A", "Add Student");
	    }
    }
    else {
	    // The state id is resolved from the ref number with the shared connection and suffix
	    // before the real-time event is logged.
	    if (Common.IsRalvoBexState() && Common_thread_safe.IsInterestingRalvoBexStudent(pStuRefNum, sqlTableNameSuffix)) {
		    string stateASsignedStuId = DalmeVia.Utilities.GetStateIdFromRefNum(conn, pStuRefNum, sqlTableNameSuffix, licCode);
		    PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent_realTime(conn, "UPDATE", "StudentExpanded", true, stateASsignedStuId, pStuRefNum, lastUpdateUserName, sqlTableNameSuffix, "Student Data - New Student: ");
	    }
    }

		// Reset the default selection of this student
		lbox_students.SelectedIndex = 0;

		// Reset the page and don't load unnecessary information
		LoadStudentInfo();
		// Clearing the day selection matches the disabled Add button set just below.
		lbox_days.SelectedIndex = -1;

		// Same entry-code defaults as Page_Load for nonpublic and public IA buildings.
		if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA") {
			if (Iowa.IsIowaNonpublicSchool(Lic_Specs.CurrentBuildingSpecs().lic_Number)) {
				ddl_entry_code.SelectedValue = "81";
			}
			else {
				ddl_entry_code.SelectedValue = "1"; // Enrolled Student
			}
		}

		if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA") {
			ddl_entry_type.SelectedValue = "";
		}

		// disable the Add button until items are picked
		btn_add.Enabled = false;
		// Grey matches the disabled look Page_Load and LoadDays use.
		btn_add.ForeColor = System.Drawing.Color.Gray;


		// Enable/Disable certain panels by state 
		ph_iowa_only.Visible = (licCode == "IA");
		// These visibility flags depend on the license code only, while Page_Load also requires
		// school year 2019 or later for NE and WI.
		ph_nebraska_only.Visible = (licCode == "NE");
		ph_wisconsin_only.Visible = (licCode == "WI");
		ph_non_iowa.Visible = (licCode != "IA");
		
		// Get defaults from form so the next student can press Add without pressing the same (likely) pulldown entries to "start"
		if (licCode == "IA") {
			// Resets the IA choices to the same defaults Page_Load sets, so the next student
			// starts from them.
			ddl_foster_care.SelectedValue = "0";
			ddl_school_of_origin.SelectedValue = "99"; // N/A
			ddl_dual_enrollment.SelectedValue = "99"; // N/A
			ddl_service_facility_type.SelectedValue = "99"; // N/A
			ddl_iep_level.SelectedValue = "99"; // N/A
			cb_junior_senior_rule.Checked = false;
			cb_therapeutic_program_classroom.Checked = false;
			txt_fte.Text = "1.00";
		}
		else if (licCode == "NE") {
			ddl_ne_residency_status.SelectedValue = "0";
			try {
        // Same fallback as Page_Load: any failure selects "0".
        ddl_district_of_residence.SelectedValue = PrireTia.Common.GetLeaId(sqlTableNameSuffix).ToString();
			}
			catch {
				ddl_district_of_residence.SelectedValue = "0";
			}
			ddl_school_of_residence.SelectedValue = "0";
			ddl_expected_high_school_of_graduation.SelectedValue = "0";

			txt_ne_fte.Text = "100";
			cb_is_calculated_attendance_ne.Checked = true;
			txt_days_enrolled.Text = "";
			txt_days_enrolled.Enabled = false;
		}
		else if (licCode == "WI") {
			ddl_enrollment_type.SelectedValue = "P";

			cb_private_choice_student.Checked = false;

			cb_is_calculated_attendance_wi.Checked = true;
			txt_actual_days_attendance.Text = "";
			txt_actual_days_attendance.Enabled = false;
			txt_possible_days_attendance.Text = "";
			txt_possible_days_attendance.Enabled = false;
		}
		else if (licCode == "MN") {
			ddl_primary_disability_mn.SelectedValue = "0";
			ddl_homeless_mn.SelectedValue = "0";
			txt_fte.Text = "0";
		}
		else {
			ph_non_iowa.Visible = true;
			// Other states get the state's default add code back and the non-IA section shown.
			ddl_add_code.SelectedValue = Attendance.GetDefaultAddCode(licCode);
			ph_iowa_only.Visible = false;
			txt_fte.Text = "0";
		}

		// Send the user to the Edit Data page
		if (Request.QueryString["treeView"] != "" && Request.QueryString["treeView"] != null) {
			// The redirect ends this request, so the resets above are not rendered here; the user
			// lands on student_data.aspx with FromAddStudent=1.
			Response.Redirect(@"student_data.aspx?treeView=" + Request.QueryString.GetValues("treeView").GetValue(0).ToString() + "&FromAddStudent=1");
		}
		else {
			Response.Redirect(@"student_data.aspx?FromAddStudent=1");
		}
	}

  /// <summary>
  /// Exact string match: "40" and "0" pass, while "00" or " 40" do not.
  /// </summary>
  protected bool IsOkToUpdateMARSS(string status_end_code) {
		return (status_end_code == "40" || status_end_code == "0");
	}

	/// <summary>
	/// Returns the student's attendance rows between the admin first and last school day, with
	/// state-specific text for the add and drop codes. Days that are not in the building's day list
	/// are removed.
	/// </summary>
	protected DataTable LoadAttendanceData(string StuRefNum) {
		string thisYearsDayNamesTablename = SqlTableDefinitions.GetAYearTablename("DayNames");
		string thisYearsAttendanceViewTablename = SqlTableDefinitions.GetAYearTablename("Attendance_View");
		string thisYearsSysInfoAdminInfoTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", 0);
		string sqlTablename_NE = "static_AttendanceEventCategoryDescriptor_NE";
		string sqlTablename_attendance_am_pm = "static_attendanceampmcodes";

		// Requires a row in the admin table; its first and last day numbers bound the query.
		string sqlAdmin = "SELECT FirstSchoolDayNumber, LastSchoolDayNumber FROM " + thisYearsSysInfoAdminInfoTablename + ";";
		DataTable dtAdmin = DataAccess.RunSqlQuerywithDataTable(sqlAdmin);
		int admin_first_day = Convert.ToInt32(dtAdmin.Rows[0]["FirstSchoolDayNumber"]);
		int admin_last_day = Convert.ToInt32(dtAdmin.Rows[0]["LastSchoolDayNumber"]);

		string state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
		string sqlTablename_AttendanceAddCodes = Attendance_thread_safe.GetAttendanceAddCodesTableNameByState(state);
		string sqlTablename_AttendanceDropCodes = Attendance_thread_safe.GetAttendanceDropCodesTableNameByState(state);

		string school_year_where_clause = "";
		short school_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

		string sql = "SELECT a.StuRefNum , a.DayNumber , CAST(d.DayDate AS Char(10)) AS DayDate, a.AMcode , a.PMcode , a.Descriptor , a.AddCode , a.DropCode  ";
		// Only NE joins the descriptor category table, so other states return an empty Description
		// column to keep the same shape.
		if (state == "NE") {
			sql += ", aecd.Description ";
		}
		else {
			sql += ", '' AS Description ";
		}
		//AEC SPECIFIC
		if (state == "IA") {
			sql += ",(CASE WHEN x1.EnrollmentEntryCodeDescription='' THEN CAST(a.AddCode AS CHAR) ELSE CAST(x1.EnrollmentEntryCodeDescription AS CHAR) END) AS AddCodeDesc" + ",(CASE WHEN x2.EnrollmentExitCodeDescription='' THEN CAST(a.DropCode AS CHAR) ELSE CAST(x2.EnrollmentExitCodeDescription AS CHAR) END) AS DropCodeDesc ";
		}
		else if (state == "MN") {
			sql += ",(CASE WHEN x1.Title='' THEN CAST(x1.Code AS CHAR) ELSE CONCAT(x1.Code, '-',x1.Title) END) AS AddCodeDesc" + ",(CASE WHEN x2.Title='' THEN CAST(x2.Code AS CHAR) ELSE CONCAT(x2.Code, '-',x2.Title) END) AS DropCodeDesc ";
		}
		else {
			sql += ",(CASE WHEN x1.AddCodeDesc='' THEN CAST(a.AddCode AS CHAR) ELSE CAST(x1.AddCodeDesc AS CHAR) END) AS AddCodeDesc" + ",(CASE WHEN x2.DropCodeDesc='' THEN CAST(a.DropCode AS CHAR) ELSE CAST(x2.DropCodeDesc AS CHAR) END) AS DropCodeDesc ";
		}
		// AM or PM code '0' is shown as "." rather than a description.
		sql = sql + ", (CASE WHEN a.AMcode='0' THEN CAST('.' AS CHAR) ELSE CAST(x3.AMPMDescription AS CHAR) END) AS AM_code_desc" + ", (CASE WHEN a.PMcode='0' THEN CAST('.' AS CHAR) ELSE CAST(x4.AMPMDescription AS CHAR) END) AS PM_code_desc" + " FROM " + thisYearsAttendanceViewTablename + " a LEFT JOIN " + thisYearsDayNamesTablename + " d " + "   ON a.DayNumber = d.DayNumber ";

		if (state == "IA") {
			sql = sql + "LEFT JOIN " + sqlTablename_AttendanceAddCodes + " x1 " + "   ON x1.EnrollmentEntryCode = a.AddCode " + "LEFT JOIN " + sqlTablename_AttendanceDropCodes + " x2 " + "   ON x2.EnrollmentExitCode = a.DropCode ";
			// The year filters allow rows with no matching code because of the IS NULL tests, so
			// attendance rows without a code are kept.
			school_year_where_clause = " AND (x1.StartYearAsOfFall IS NULL OR x1.StartYearAsOfFall <= " + school_year + ") " + " AND (x1.EndYearAsOfFall IS NULL OR x1.EndYearAsOfFall >= " + school_year + ") " + " AND (x2.StartYearAsOfFall IS NULL OR x2.StartYearAsOfFall <= " + school_year + ") " + " AND (x2.EndYearAsOfFall IS NULL OR x2.EndYearAsOfFall >= " + school_year + ") ";
		}
		else if (state == "MN") {
			sql = sql + "LEFT JOIN " + sqlTablename_AttendanceAddCodes + " x1 " + "   ON x1.Code = a.AddCode " + "LEFT JOIN " + sqlTablename_AttendanceDropCodes + " x2 " + "   ON x2.Code = a.DropCode ";
			school_year_where_clause = " AND (x1.StartYearAsOfFall IS NULL OR x1.StartYearAsOfFall <= " + school_year + ") " + " AND (x1.EndYearAsOfFall IS NULL OR x1.EndYearAsOfFall >= " + school_year + ") ";
		}
		else if (state == "NE") {
			sql = sql + "LEFT JOIN " + sqlTablename_AttendanceAddCodes + " x1 " + "   ON x1.AddCode = a.AddCode " + "LEFT JOIN " + sqlTablename_AttendanceDropCodes + " x2 " + "   ON x2.DropCode = a.DropCode " + "LEFT JOIN " + sqlTablename_NE + " aecd " + "   ON aecd.Code = a.Descriptor" + " AND (aecd.StartYearAsOfFall IS NULL OR aecd.StartYearAsOfFall <= " + school_year + ") " + " AND (aecd.EndYearAsOfFall IS NULL OR aecd.EndYearAsOfFall >= " + school_year + ") ";
			// NE filters by year only on the drop-code join; its descriptor year filter sits in
			// the join condition instead.
			school_year_where_clause = " AND (x2.StartYearAsOfFall IS NULL OR x2.StartYearAsOfFall <= " + school_year + ") " + " AND (x2.EndYearAsOfFall IS NULL OR x2.EndYearAsOfFall >= " + school_year + ") ";
		}
		else {
			sql = sql + "LEFT JOIN " + sqlTablename_AttendanceAddCodes + " x1 " + "   ON x1.AddCode = a.AddCode " + "LEFT JOIN " + sqlTablename_AttendanceDropCodes + " x2 " + "   ON x2.DropCode = a.DropCode ";
		}
		// The year clause is placed after the student match and before the day range, and each
		// piece begins with AND.
		sql = sql + "LEFT JOIN " + sqlTablename_attendance_am_pm + " x3 " + "   ON x3.AmPmCode = a.AMcode " + "LEFT JOIN " + sqlTablename_attendance_am_pm + " x4 " + "   ON x4.AmPmCode = a.PMcode " + "WHERE a.StuRefNum = " + StuRefNum + " " + school_year_where_clause + "AND a.DayNumber >= " + admin_first_day.ToString() + " " + "AND a.DayNumber <= " + admin_last_day.ToString() + " " + "ORDER BY a.DayNumber ASC;";
		DataTable dt = DataAccess.RunSqlQuerywithDataTable(sql);

		int licNum = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
		string chosenSchoolYear = Session["currentSQLYear"].ToString();
		// The building's day list for the session's SQL year decides which attendance rows
		// survive.
		DataTable dtAttendance = Common.LoadDaysByBuilding(licNum, chosenSchoolYear);

		for (int i = 0; i < dt.Rows.Count; i++) {
			int dayNumber = Convert.ToInt32(dt.Rows[i]["DayNumber"]);
			// Rows in the Unchanged state are only marked Deleted, so the indexes stay valid until
			// AcceptChanges removes them.
			if (dtAttendance.Select("DayNumber = " + dayNumber.ToString()).Length == 0) {
				dt.Rows[i].Delete();
			}
		}
		dt.AcceptChanges();

		return dt;
	}

	/// <summary>
	/// Builds, but does not run, an update that resets the student's course-section dates for every
	/// term containing fromDate. It returns "" when no term contains the date.
	/// </summary>
	protected string UnWithdrawStudentFromCourses(string fromDate, string StuRefNum) {
		string thisYearsScheduleGradesTablename = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
		string thisYearsCourseSectionsTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");

		string sql = "";
		// The date is parsed with the server culture, so fromDate must be in a form
		// Convert.ToDateTime accepts.
		DateTime newDate = Convert.ToDateTime(fromDate);

		//Determine if course is within current term
		DataTable TermInfo = GetCurrentTermInfo(fromDate);
		// GetCurrentTermInfo only returns terms that started on or before the date, so the check
		// below can succeed only when a term starts exactly on it.
		if (TermInfo.Rows.Count != 0) {
			bool beforeTermStart = true; // only set to false in next 'foreach' loop until more time is spent determining application cases
			foreach (DataRow TermDr in TermInfo.Rows) {
				DateTime CurrentTermStart;

				try {
					CurrentTermStart = Convert.ToDateTime(TermDr["CurrentTermStartDate"]);
				}
				catch {
					// An unreadable start date becomes 1900-01-01, which is earlier than any later
					// date and so leaves the flag unchanged.
					CurrentTermStart = Convert.ToDateTime("1/1/1900");
				}

				//Within Current Term
				if (CurrentTermStart.CompareTo(newDate) != -1) {
					// A term starting on fromDate itself sets the flag to false, which leads to
					// the final branch that clears both dates.
					beforeTermStart = false;
				}
			} // end foreach

			// Collect current term IDs
			string currentTermIDs = "(";

			foreach (DataRow TermDr in TermInfo.Rows) {
				currentTermIDs = currentTermIDs + TermDr["CurrentTermCode"].ToString() + ",";
			}

			// Drops the trailing comma, e.g. terms 5 and 3 give "(5,3)".
			currentTermIDs = currentTermIDs.Substring(0, currentTermIDs.Length - 1) + ")";

			//Student Re-Enrolls on the first day of the term
			if (beforeTermStart == true) {
				// if this day to reenroll on is not an official date , then do not reenroll - wait until a day when the student can come to school
				DataTable attendance = LoadAttendanceData(StuRefNum);
				// Matches the DayDate text produced by LoadAttendanceData's CAST to ten
				// characters.
				string strThisDate = newDate.ToString("yyyy-MM-dd");
				DataRow[] rowToCheck = attendance.Select("DayDate = '" + strThisDate + "'");
				if (rowToCheck.Length > 0) {
					DataRow dr = rowToCheck[0] as DataRow;
					//setup the day right before in case this is the FIRST day of term
					int position_day_before_now = attendance.Rows.IndexOf(dr) - 1;
					// The previous row in the filtered attendance list decides the outcome: the
					// flag stays true only if that day was coded 5 in the morning or afternoon.
					DataRow dr_to_check = attendance.Rows[position_day_before_now];

					int am_code = Convert.ToInt16(dr_to_check["AmCode"]);
					int pm_code = Convert.ToInt16(dr_to_check["PmCode"]);
					beforeTermStart = am_code == 5 || pm_code == 5;
				}


				if (beforeTermStart == true) {
					if (fromDate.Length > 0) {
						// The courses restart on fromDate with no end date.
						sql = "UPDATE " + thisYearsScheduleGradesTablename + " sg JOIN " + thisYearsCourseSectionsTablename + " cs ON (cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections) SET FromDate = '" + fromDate + "', ToDate = NULL WHERE StuRefNum = " + StuRefNum + " AND cs.TermCode IN " + currentTermIDs + ";";
					}
				}
				else {
					// When the previous day was not coded 5, both course dates are cleared
					// instead.
					sql = "UPDATE " + thisYearsScheduleGradesTablename + " sg JOIN " + thisYearsCourseSectionsTablename + " cs ON (cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections) SET FromDate = NULL, ToDate = NULL WHERE StuRefNum = " + StuRefNum + " AND cs.TermCode IN " + currentTermIDs + ";";
				}
			} else {

				// Same clearing update as the branch above, used when a term starts on fromDate.
				sql = "UPDATE " + thisYearsScheduleGradesTablename + " sg JOIN " + thisYearsCourseSectionsTablename + " cs ON (cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections) SET FromDate = NULL, ToDate = NULL WHERE StuRefNum = " + StuRefNum + " AND cs.TermCode IN " + currentTermIDs + ";";
			}
		}

		return sql;
	}

	/// <summary>
	/// Returns the terms whose start and end dates enclose the date, excluding term codes 1 and 17,
	/// newest term code first. Start and end dates are formatted as month/day/year strings.
	/// </summary>
	protected DataTable GetCurrentTermInfo(string add_date) {
		string thisYearsSysInfoTermDatesTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_TermDates");
		string sqlTerms = "Static_Terms";

		return DataAccess.RunSqlQuerywithDataTable("SELECT td.TermCode AS CurrentTermCode , DATE_FORMAT(td.StartDate, '%m/%d/%Y') AS CurrentTermStartDate , DATE_FORMAT(td.EndDate, '%m/%d/%Y') AS CurrentTermEndDate FROM " + thisYearsSysInfoTermDatesTablename + " td JOIN " + sqlTerms + " s ON td.TermCode = s.TermCode WHERE td.StartDate <= '" + Common_thread_safe.ReformatDateForMySQL(add_date) + "' AND td.EndDate >= '" + Common_thread_safe.ReformatDateForMySQL(add_date) + "' AND td.TermCode NOT IN (1,17) ORDER BY td.TermCode DESC;");
	}

}
