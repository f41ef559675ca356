/*
 * Marks an existing student as added to attendance at the current building on a chosen school day,
 * and records the matching state enrollment history or MARSS data. On first load, Page_Load checks
 * certification and login scope, fills the student and day lists, and loads state-specific code
 * lists and defaults for IA, NE, WI or MN. Picking a student runs LoadStudentInfo, which copies
 * the student row (and for MN the MARSS row) into the form. btn_add_Click validates history,
 * builds attendance, student and history SQL strings, runs them together, then handles course
 * dates, next-year reactivation, alerts and event logging before resetting the form. The student's
 * keys survive postbacks through ViewState-backed properties and Session["studentID"].
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MySql.Data.MySqlClient;
using TelmeLio;
using SolviVex;
using PrireTia;
using RalraTo;
using GalmeNia;
using NorleTro;
using CalroLin;
using BririVio.Sif;
using System.Web.UI.WebControls.Expressions;
using System.Drawing;
using System.Collections.Generic;
using System.Net.Mail;
using System.Data.SqlClient;
using DalmeVia;
using JMCEF;
using PrinoTec;
using System.Globalization;
using System.Runtime.Remoting.Services;

public class add_student : System.Web.UI.Page
{
    protected progress ucProgress;
    protected Panel pnl_indistrict;
    protected Label lbl_indistrict;
    protected Panel pnl_iowa_precertification;
    protected Label Label1;
    protected Panel pnl_nebraska_precertification;
    protected Label Label3;
    protected Panel pnl_wisconsin_precertification;
    protected Label Label4;
    protected Panel pnl_notindistrict;
    protected UpdatePanel update_panel_main;
    protected Label lbl_find;
    protected TextBox txt_find;
    protected AjaxControlToolkit.TextBoxWatermarkExtender txt_find_wme;
    protected Label lbl_days;
    protected ListBox lbox_students;
    protected ListBox lbox_days;
    protected PlaceHolder ph_non_iowa;
    protected Label lbl_add_code;
    protected DropDownList ddl_add_code;
    /// <summary>
    /// Shown for MN buildings on first load. LoadStudentInfo hides it again whenever the selected
    /// student has zero or several MARSS rows, so the MN fields appear only when exactly one MARSS
    /// record backs them.
    /// </summary>
    protected PlaceHolder ph_ralsavio_only;
    protected Label lbl_Head_add_code_note;
    protected Label lbl_add_code_note;
    protected Label lbl_Head_status_end_code;
    /// <summary>
    /// Holds the MARSS StatusEndCode that LoadStudentInfo reads. btn_add_Click takes the value back
    /// from this label, not from the database, and passes it to IsOkToUpdateMARSS, so it decides
    /// whether the MARSS update runs.
    /// </summary>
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
    /// Page_Load ends first load with this button disabled. After that,
    /// lbox_days_OnSelectedIndexChanged enables it, and btn_add_Click disables it again after each
    /// add, so a new day must be picked for every add.
    /// </summary>
    protected Button btn_add;
    protected Label lbl_disabled;
    /// <summary>
    /// Shared by the IA, NE and WI history checks. Each check hides it first and shows it with a
    /// message when it refuses the add. btn_add_Click later reads its visibility to decide
    /// ph_course_override.
    /// </summary>
    protected PlaceHolder ph_iowa_only_deny;
    protected Label lbl_iowa_only_deny;
    protected PlaceHolder ph_course_override;
    protected Label lbl_course_override;
    protected PlaceHolder ph_ralsavio_links_only;
    protected LinkButton lb_student_data_marss;

    /// <summary>
    /// Keeps the selected student's StuRefNum in ViewState so it survives the postback raised by
    /// the add button. LoadStudentInfo sets it, and the attendance, student, history and MARSS
    /// statements in btn_add_Click all key on it. Returns an empty string before any student has
    /// been loaded.
    /// </summary>
    public string pStuRefNum
    {
        // property to store StuRefNum in View State
        get
        {
            string sStuRefNum;

            // The cast gives null when the key was never stored; the check below turns that into
            // an empty string instead of passing null on.
            sStuRefNum = ((string)ViewState["StuRefNum"]);
            if (sStuRefNum != null)
            {
                return sStuRefNum;
            }
            return string.Empty;
        }
        set
        {
            ViewState["StuRefNum"] = value;
        }
    }

    /// <summary>
    /// Keeps the listbox StudentID in ViewState under its own key. Page_Load fills it from Session,
    /// and LoadStudentInfo fills it from the listbox value on every selection.
    /// </summary>
    public string pStuIDNum
    {
        // property to store StudentID in View State
        get
        {
            string sStuIDNum;

            sStuIDNum = ((string)ViewState["pStuIDNum"]);
            if (sStuIDNum != null)
            {
                return sStuIDNum;
            }
            return string.Empty;
        }
        set
        {
            ViewState["pStuIDNum"] = value;
        }
    }

    /// <summary>
    /// Does all setup on the first request only; postbacks skip the whole block, so control values,
    /// lists and visibility come back through ViewState. Setup continues past the panel decision
    /// only for a building-level login with certification complete.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Primary Business Logic
        #region Page Setup

        // Get important, frequently used variables
        string s_state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
        // Session holds the fall year of the school year. A missing value converts to 0, which
        // fails every year threshold used below, so all year-gated sections stay hidden.
        short schoolSpecsYear = Convert.ToInt16(Session["schoolSpecsYear"]);

        // mysql connection and subordinates
        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
        // Two-digit tag of the school-year pair used for table lookups. For example, 2024 gives 24
        // and 25, so "2425"; the % 100 keeps each half to two digits, so 2099 gives "9900".
        string yearTag = string.Format("{0:00}{1:00}", schoolSpecsYear % 100, (schoolSpecsYear + 1) % 100);
        string buildingNumber = Lic_Specs.CurrentBuildingSpecs().lic_Number;
        // Used on first load to hide the school-of-origin, public-school and junior/senior
        // sections for nonpublic IA buildings.
        bool isNonPublicSchool = Iowa_thread_safe.IsIowaNonpublicSchool(conn, yearTag, buildingNumber);

        // Everything below runs only on first load. The event handlers and btn_add_Click rely on
        // the lists, defaults and visibility set here being carried forward by ViewState.
        if (!Page.IsPostBack)
        {
            // Surfacing the Precertification messages
            // ..Iowa
            pnl_iowa_precertification.Visible = s_state == "IA" && !Certification.IsIowaCertified(schoolSpecsYear) ? true : false;

            // ..Nebraska
            pnl_nebraska_precertification.Visible = s_state == "NE" && !Certification.IsNebraskaAttendanceAndEnrollmentHistoryReady(schoolSpecsYear) ? true : false;

            // ..Wisconsin
            pnl_wisconsin_precertification.Visible = s_state == "WI" && !Certification.IsWisconsinCertified(schoolSpecsYear) ? true : false;

            // Setting the main panel(s) ----------------------
            if ((s_state == "IA" && !Certification.IsIowaCertified(schoolSpecsYear))
                || (s_state == "NE" && !Certification.IsNebraskaAttendanceAndEnrollmentHistoryReady(schoolSpecsYear)) 
                || (s_state == "WI" && !Certification.IsWisconsinCertified(schoolSpecsYear)))
            {
                // Both main panels are hidden so only the precertification message shows.
                // Returning here skips all list loading, so nothing can be added until the state's
                // certification or history step is complete.
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = false;
                // Stop Processing, Certification has not been completed
                return;
            }
            else if (!Lic_Specs.LoggedIntoDistrict())
            {
                // Not logged into the district: pnl_notindistrict is shown and setup continues
                // below. This is the only path on which the lists and defaults get filled.
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
            }
            else
            {
                // A district-level login shows only pnl_indistrict and stops, so no students, days
                // or codes are loaded for it.
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
                // Stop Processing, logged into the district
                return;
            }

            // Users without privilege 1 are redirected to NotAuth.aspx. Response.Redirect with one
            // argument ends the response, so nothing below runs for them.
            if (!CurrentUserSettings.GetCurrentUserPriv(1))
            {
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }

            string txt_find_string;
            string lbox_students_string;

            // ClientID is the id rendered into the page. The browser-side ListBoxFind script needs
            // it to find both elements, because filtering runs without a postback.
            txt_find_string = txt_find.ClientID.ToString();
            lbox_students_string = lbox_students.ClientID.ToString();

            // Type any text in textbox and it filters the entries for display in listbox all based on javascript filtering (no calls to server)
            txt_find.Attributes.Add("onkeyup", "return ListBoxFind('" + txt_find_string + "' , '" + lbox_students_string + "');");

            // Students must be bound before any SelectedIndex or SelectedValue is set below,
            // because selection works against the bound items.
            LoadStudents();

            if (lbox_students.Items.Count > 0) // If there are students in the database
            {
                string sessionStuID = "0";

                // With nothing remembered in Session (null or "0"), the first student is selected.
                // Otherwise the remembered StudentID is restored, so returning users land on the
                // same student.
                if (Session["studentID"] == null || Session["studentID"].ToString() == "0")
                {
                    lbox_students.SelectedIndex = 0; // visually select the first student in the listbox
                }
                else // if current user has already selected a student
                {
                    sessionStuID = Session["studentID"].ToString();
                    pStuIDNum = sessionStuID;
                    lbox_students.SelectedValue = pStuIDNum;
                }

                // When the restored StudentID did not match an item, SelectedValue is empty. In
                // that case the first student is selected and the remembered id is cleared, so
                // later loads do not keep failing on it.
                if (lbox_students.SelectedValue == "") // if no item is selected, an error was occuring from multiple user selections
                {
                    lbox_students.SelectedIndex = 0;  // auto select first item
                    Session["studentID"] = null;   // stop error condition from occuring
                }
                else
                {
                    // Session now mirrors the listbox, so a later first load restores this same
                    // student.
                    Session["studentID"] = lbox_students.SelectedValue;
                }

                // Fills pStuRefNum and the detail fields. Without this call btn_add_Click would
                // have no StuRefNum to key its SQL on.
                LoadStudentInfo(); // Loads the specific students data boxes
            }

            // LoadDays can also disable the add button and show a warning when the building has no
            // school days defined.
            LoadDays();

            if (s_state == "IA")
            {
                // IA uses entry codes instead of add codes, so the add-code list is bound empty.
                // btn_add_Click takes the IA add code from ddl_entry_code instead.
                ddl_add_code.DataSource = "";
                ddl_add_code.DataBind();
            }
            else
            {
                LoadAttendanceAddCodes();
                // Preselects the state's default from Attendance.GetDefaultAddCode. btn_add_Click
                // reapplies the same default after each add, but only for states outside IA, NE,
                // WI and MN.
                ddl_add_code.SelectedValue = Attendance.GetDefaultAddCode(s_state);
            }

            // Load Add Code Comment for Ralsavio
            string add_code_comment = "";
            // MN shows the comment stored for the preselected add code.
            // ddl_add_code_OnSelectedIndexChanged keeps it in step when the selection changes.
            if (Lic_Specs.CurrentBuildingSpecs().lic_State == "MN")
            {
                // Lookup Add Code Comment
                add_code_comment = GetCommentFromAddCode(ddl_add_code.SelectedValue);
                lbl_add_code_note.Text = add_code_comment;
            }

            // Load Enrollment Entry Codes
            if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA")
            {
                LoadEnrollmentEntryCodes();
                // Nonpublic IA buildings default the entry code to "81" and others to "1".
                // btn_add_Click repeats this same choice when it resets the form after an add.
                if (Iowa_thread_safe.IsIowaNonpublicSchool(conn, yearTag, buildingNumber))
                {
                    ddl_entry_code.SelectedValue = "81";
                }
                else
                    ddl_entry_code.SelectedValue = "1";
            }
            else
            {
                ddl_entry_code.DataSource = "";
                ddl_entry_code.DataBind();
            }

            // Load Entry Types
            if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA")
            {
                LoadEntryTypes();
                // Entry type starts at the empty value. btn_add_Click writes whatever is selected,
                // quoted, into EntryType.
                ddl_entry_type.SelectedValue = "";
            }
            else
            {
                ddl_entry_type.DataSource = "";
                ddl_entry_type.DataBind();
            }

            #region Showing or Hiding Panels by State

            // The WI section appears only from school year 2019. Its attendance-override section
            // stays hidden, and the Choice checkbox depends on the WI profile.
            ph_wisconsin_only.Visible = s_state == "WI" && schoolSpecsYear >= 2019 ? true : false;
            ph_wi_attendance_override.Visible = false;
            // Wisconsin Choice Special Conditions
            ph_private_choice_student.Visible = s_state == "WI" && schoolSpecsYear >= 2019 && Common.GetWisconsinRalvoBexProfile() == "Choice" ? true : false;

            // The NE section also starts at 2019, with its attendance override hidden.
            ph_nebraska_only.Visible = s_state == "NE" && schoolSpecsYear >= 2019 ? true : false;
            ph_ne_attendance_override.Visible = false;


            // Both ralsavio placeholders appear only for MN buildings. LoadStudentInfo, which
            // already ran above, may have hidden ph_ralsavio_only; this line shows it again.
            ph_ralsavio_only.Visible = s_state == "MN" ? true : false;
            ph_ralsavio_links_only.Visible = s_state == "MN" ? true : false;

            // IA and non-IA sections are mutually exclusive. The 2014, school-of-origin and
            // public-school sections start hidden, and the IA block below turns them on by year
            // and school type.
            ph_iowa_only.Visible = s_state == "IA" ? true : false;
            ph_non_iowa.Visible = s_state == "IA" ? false : true;
            ph_iowa_2014_update.Visible = false;
            ph_school_of_origin.Visible = false;
            ph_public_schools_iowa.Visible = false;
            #endregion

            #region New Attendance Feature UI Surfacing - Nebraska

            // Preference keys below are read under the spring year; for example, a 2024 fall year
            // reads preferences for 2025.
            short sYear = (short)(schoolSpecsYear + 1);
            // Looks up the current building in the year's static_buildings table to learn whether
            // it is flagged as private.
            string buildings_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearTag);
            DataTable bld = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT sb.BuildingNumber " +
                                                                           ", sb.DbBuildingNumber " +
                                                                           ", sb.BuildingName " +
                                                                           ", sb.IsPrivateSchool " +
                                                                           " FROM " + buildings_tablename + " sb " +
                                                                           " WHERE sb.BuildingNumber=" + buildingNumber + ";", conn);
            // Defaults to public when the building row is missing or duplicated, so the
            // public-only import gates below still apply in that case.
            bool isPublicSchool = true;
            if (bld.Rows.Count == 1)
                isPublicSchool = !Convert.ToBoolean(bld.Rows[0]["IsPrivateSchool"]);

            // For public NE buildings from 2024, the prior-year enrollment history import
            // preference must hold a value. An empty value disables the button and shows the
            // reason in lbl_disabled.
            if ((s_state == "NE") && isPublicSchool && schoolSpecsYear >= 2024)
            {
                string errors = "";
                string import_flag = Common_thread_safe.LoadKeyValueFromPreference((short)sYear, -1, "import_enrollment_history_prior_year", "", conn, ref errors);
                btn_add.Enabled = string.IsNullOrEmpty(import_flag) ? false : true;
                lbl_disabled.Visible = string.IsNullOrEmpty(import_flag) ? true : false;
                lbl_disabled.Text = "Please import enrollment history from prior year before using this option.";
            }

            // For IA from 2024, the same import gate applies only when the year-0 sif_uuid_present
            // preference holds a non-empty value.
            if (s_state == "IA" && schoolSpecsYear >= 2024)
            {
                // Only applies if SIF
                if (Common.LoadKeyValueFromPreference(0, -1, Enum.GetName(typeof(Agent_API_monitoring_keys), Agent_API_monitoring_keys.sif_uuid_present), "") != "")
                {
                    string errors = "";
                    string import_flag = Common_thread_safe.LoadKeyValueFromPreference((short)sYear, -1, "import_enrollment_history_prior_year", "", conn, ref errors);
                    btn_add.Enabled = string.IsNullOrEmpty(import_flag) ? false : true;
                    lbl_disabled.Visible = string.IsNullOrEmpty(import_flag) ? true : false;
                    lbl_disabled.Text = "Please import enrollment history from prior year before using this option.";
                }
            }

            // MN public buildings from 2024 check a per-building preference whose key is the
            // building number followed by marss_update_from_last_eoy. For example, building 12
            // reads "12marss_update_from_last_eoy".
            if (s_state == "MN" && isPublicSchool && schoolSpecsYear >= 2024)
            {
                string errors = "";
                string preferenceName = Lic_Specs.CurrentBuildingSpecs().lic_Number + "marss_update_from_last_eoy";
                string import_flag = Common_thread_safe.LoadKeyValueFromPreference((short)sYear, -1, preferenceName, "", conn, ref errors);
                btn_add.Enabled = string.IsNullOrEmpty(import_flag) ? false : true;
                lbl_disabled.Visible = string.IsNullOrEmpty(import_flag) ? true : false;
                lbl_disabled.Text = "Please Update MARSS from Last EOY before using this option.";
            }

            // The profile is read for every state, but only WI uses it: for the Choice gate here
            // and for the enrollment-type list below.
            string ralvobexProfile = Common_thread_safe.GetWisconsinRalvoBexProfile(conn, yearTag);
            // The WI gate applies only to the Choice profile from 2024, using the same prior-year
            // import preference as NE.
            if (s_state == "WI" && ralvobexProfile == "Choice" && schoolSpecsYear >= 2024)
            {
                string errors = "";
                string import_flag = Common_thread_safe.LoadKeyValueFromPreference((short)sYear, -1, "import_enrollment_history_prior_year", "", conn, ref errors);
                btn_add.Enabled = string.IsNullOrEmpty(import_flag) ? false : true;
                lbl_disabled.Visible = string.IsNullOrEmpty(import_flag) ? true : false;
                lbl_disabled.Text = "Please import enrollment history from prior year before using this option.";
            }

            #endregion


            // Load the state-specific lists
            if (s_state == "IA")
            {
                // Default Foster Care to "Not foster care"
                LoadFosterCareCodes();
                // IA first-load defaults are foster care "0", service or facility type, IEP level,
                // school of origin and dual enrollment "99", county 0 and FTE 1.00. btn_add_Click
                // restores most of these after each add.
                ddl_foster_care.SelectedValue = "0";

                // Load Service or Facility Type
                LoadServiceOrFacilityTypeCodes();
                ddl_service_facility_type.SelectedValue = "99";

                // Load IEP Levels
                LoadIepLevels();
                ddl_iep_level.SelectedValue = "99";

                // Default Resident County to zero (0)
                txt_resident_county.Text = "0";

                // FTE is entered as a decimal. btn_add_Click truncates it to two places and stores
                // it multiplied by 100, so 1.00 is saved as 100.
                txt_fte.Text = "1.00";

                ph_iowa_2014_update.Visible = false;
                // The 2014 section appears from school year 2014 onward.
                if (schoolSpecsYear >= 2014)
                {
                    ph_iowa_2014_update.Visible = true;
                }

                ph_school_of_origin.Visible = false;
                // School of origin is offered only at public IA buildings from 2017 on. It starts
                // disabled at "99", and ddl_foster_care_selectedIndexChanged unlocks it for foster
                // care codes 1 and 2.
                if (schoolSpecsYear >= 2017 && isNonPublicSchool == false)
                {
                    ph_school_of_origin.Visible = true;
                }
                ddl_school_of_origin.SelectedValue = "99";
                ddl_school_of_origin.Enabled = false;

                ph_public_schools_iowa.Visible = false;
                if (isNonPublicSchool == false)
                {
                    ph_public_schools_iowa.Visible = true;
                }

                // Load CPI Dual Enrollment Codes
                LoadCpiDualEnrollmentCodes(schoolSpecsYear.ToString()); // pass in school year
                ddl_dual_enrollment.SelectedValue = "99";

                // Junior Senior Rule
                ph_junior_senior_rule.Visible = isNonPublicSchool == false;
                cb_junior_senior_rule.Checked = false;

                // Therapeutic Program Classroom Exception
                ph_therapeutic_program_classroom.Visible = schoolSpecsYear >= 2021 && schoolSpecsYear <= 2023 ? true : false;
                // The therapeutic program checkbox is offered only for school years 2021 through
                // 2023, and starts unchecked.
                cb_therapeutic_program_classroom.Checked = false;
            }
            else if (s_state == "NE")
            {
                // NE leaves txt_fte at 0 and uses txt_ne_fte, defaulting to 100, for the FTE it
                // stores.
                txt_fte.Text = "0";

                // Load Residency Codes
                LoadResidencyStatus();

                // Load Districts
                LoadDistrictOfResidence();

                // Load Schools
                LoadSchoolOfResidence();

                // Load Expected High School of Graduation
                LoadExpectedHighSchoolOfGraduation();

                // Default
                ddl_ne_residency_status.SelectedValue = "0";

                // Try to default District of Residence based on LEA ID
                try
                {
                    // Defaults district of residence to the building's LEA id. If GetLeaId fails
                    // or returns a value not in the bound list, the setter throws and the catch
                    // selects "0", the value of the placeholder row added when no LEAs exist.
                    ddl_district_of_residence.SelectedValue = Common.GetLeaId(yearTag).ToString();
                }
                catch
                {
                    ddl_district_of_residence.SelectedValue = "0";
                }

                ddl_school_of_residence.SelectedValue = "0";
                ddl_expected_high_school_of_graduation.SelectedValue = "0";
                txt_ne_fte.Text = "100";
                // Calculated attendance is on by default, so the manual days field stays disabled
                // until the checkbox handler clears it.
                cb_is_calculated_attendance_ne.Checked = true;
                txt_days_enrolled.Text = "";
                txt_days_enrolled.Enabled = false;

            }
            else if (s_state == "WI")
            {
                txt_fte.Text = "0";
                // WI defaults to enrollment type "P" from the profile-specific list. The same
                // value is restored after each add.
                string new_enrollment_type = "P";
                DataTable enrollment_type_codes = Attendance.LoadEnrollmentTypes(ralvobexProfile);
                ddl_enrollment_type.DataTextField = "Text";
                ddl_enrollment_type.DataValueField = "Value";
                ddl_enrollment_type.DataSource = enrollment_type_codes;
                ddl_enrollment_type.DataBind();
                ddl_enrollment_type.SelectedValue = new_enrollment_type;

                cb_private_choice_student.Checked = false;
                // Manual actual and possible days stay disabled and empty while calculated
                // attendance is checked; the WI checkbox handler unlocks them.
                cb_is_calculated_attendance_wi.Checked = true;
                txt_actual_days_attendance.Text = "";
                txt_actual_days_attendance.Enabled = false;
                txt_possible_days_attendance.Text = "";
                txt_possible_days_attendance.Enabled = false;
            }
            else if (s_state == "MN")
            {
                // MN loads its disability and homeless lists here. The detail fields were already
                // filled by LoadStudentInfo earlier in this load.
                txt_fte.Text = "0";
                // Load Primary Disability Dropdown List
                LoadPrimaryDisability();
                // Load Homeless Dropdown List
                LoadHomeless();
            }
            else
            {
                txt_fte.Text = "0";
            }

            // Whatever the import gates above set, first load ends with the button disabled and
            // grey. Choosing a day in lbox_days enables it; lbl_disabled keeps any gate message.
            btn_add.Enabled = false;
            btn_add.ForeColor = Color.Gray;
        } // !IsPostBack End
    
        #endregion
    }

    /// <summary>
    /// Returns the Comment for an MN add code in the current school year, or an empty string when
    /// the code is empty or has no match. A row matches when its start or end fall year equals the
    /// year; for example, 2024 matches rows that start or end in 2024. The code goes into the SQL
    /// unquoted, so it must be numeric.
    /// </summary>
    protected string GetCommentFromAddCode(string add_code)
    {
        string addCodeComment = "";
        string tableName = "Static_AttendanceAddCodes_MN";
        short schoolSpecsYear = Convert.ToInt16(Session["schoolSpecsYear"]);
        string where_filter = " WHERE (StartYearAsOfFall = " + schoolSpecsYear.ToString() + " OR EndYearAsOfFall = " + schoolSpecsYear.ToString() + ") ";

        if (add_code != "")
        {
            // When several rows match, only the first row's comment is used.
            DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT Code, Comment FROM " + tableName + where_filter + " AND Code = " + add_code + ";");
            if (dt.Rows.Count > 0)
            {
                addCodeComment = dt.Rows[0]["Comment"].ToString();
            }
        }
        return addCodeComment;
    }

    /// <summary>
    /// Keeps lbl_add_code_note in step with the chosen add code on MN buildings. Other states
    /// ignore the change.
    /// </summary>
    protected void ddl_add_code_OnSelectedIndexChanged(Object sender, EventArgs e)
    {
        // Lookup and Set Add Code Comment for Ralsavio
        string add_code_comment = "";
        if (Lic_Specs.CurrentBuildingSpecs().lic_State == "MN")
        {
            add_code_comment = GetCommentFromAddCode(ddl_add_code.SelectedValue);
            lbl_add_code_note.Text = add_code_comment;
        }
    }

    /// <summary>
    /// Manual days-enrolled entry is allowed only while calculated attendance is unchecked.
    /// btn_add_Click reads the box either way and falls back to 0 when it is blank.
    /// </summary>
    protected void cb_is_calculated_attendance_ne_onCheckboxChanged(Object sender, EventArgs e)
    {
        txt_days_enrolled.Enabled = !cb_is_calculated_attendance_ne.Checked;
    }

    /// <summary>
    /// Both WI day counts unlock together when calculated attendance is cleared, and lock again
    /// when it is set.
    /// </summary>
    protected void cb_is_calculated_attendance_wi_onCheckboxChanged(Object sender, EventArgs e)
    {
        txt_actual_days_attendance.Enabled = !cb_is_calculated_attendance_wi.Checked;
        txt_possible_days_attendance.Enabled = !cb_is_calculated_attendance_wi.Checked;
    }
    /// <summary>
    /// Refreshes pStuRefNum and the detail fields whenever another student is picked, so the next
    /// add targets that student.
    /// </summary>
    protected void lbox_students_OnSelectedIndexChanged(Object sender, EventArgs e)
    {
        LoadStudentInfo();
    }

    /// <summary>
    /// Copies the selected student's StuRefNum, county and resident district from the year's
    /// Students table into the form and ViewState, then for MN ensures and loads the MARSS row.
    /// Assumes a student is selected and found, because row 0 is read directly.
    /// </summary>
    protected void LoadStudentInfo()
    {
        string tableName = SqlTableDefinitions.GetAYearTablename("Students");
        string stuID = lbox_students.SelectedValue;
        pStuIDNum = stuID;
        // The user name is needed only for the MN Marss_Setup call below.
        string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        // get info about this student
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum , DbBuildingNumber , Grade , County , ResidentDistrict FROM " + tableName + " WHERE StudentID = " + stuID + ";");

        // set this student's StuRefNum with the method
        pStuRefNum = dt.Rows[0]["StuRefNum"].ToString();
        txt_resident_district.Text = dt.Rows[0]["ResidentDistrict"].ToString();
        // State aid category is cleared for every student, so a non-MN student or one without a
        // MARSS row shows no leftover value.
        txt_state_aid_category_mn.Text = "";

        // An empty county displays as 0, matching the IA first-load default.
        if (dt.Rows[0]["County"].ToString().Length > 0)
        {
            txt_resident_county.Text = dt.Rows[0]["County"].ToString();
        }
        else
        {
            txt_resident_county.Text = "0";
        }

        // IA free-text fields are cleared for each student, so values typed for the previous
        // selection are not carried into the next add.
        txt_resident_facility.Text = "";
        txt_nonpublic_school_number.Text = "";
        txt_accountable_district.Text = "";

        // get info about this student's associated MARSS data
        if (Lic_Specs.CurrentBuildingSpecs().lic_State == "MN")
        {
            string tableName_Marss = SqlTableDefinitions.GetAYearTablename("Marss");
            string tableName_MarssGradeLevels = "static_marssgradelevels";


            // setup this StuRefNum's MARSS record if one doesn't exist
            Student.Marss_Setup(11, pStuRefNum, true, userName);

            // Inner joins to Students and the grade description table mean a MARSS row without a
            // matching student or grade type is not returned, and counts as no record below.
            DataTable dt_Marss = DataAccess.RunSqlQuerywithDataTable("SELECT m.StuRefNum " +
                                                                     ", m.SequenceID " +
                                                                     ", m.ResidentDistrictNumber " +
                                                                     ", m.DistrictType " +
                                                                     ", m.PercentEnrolled " +
                                                                     ", m.StateAidCategory " +
                                                                     ", m.SpecialEdEvalStatus " +
                                                                     " , m.SpecialEdInstrSetting " +
                                                                     ", m.PrimaryDisability " +
                                                                     ", m.IsPSEOParticipation " +
                                                                     ", m.IsSpecialPupilForCareAndTreatment " +
                                                                     ", m.IsHomeBound " +
                                                                     ", m.IsIndependentStudy " +
                                                                     ", m.Homeless " +
                                                                     ", m.TransportingDistNum " +
                                                                     ", m.TransportingDistType " +
                                                                     ", m.TransportationCode " +
                                                                     ", m.StatusEndCode " +
                                                                     ", s.StudentID " +
                                                                     ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF " +
                                                                     ", mgr.marssgradedescription AS Marss_Grade " +
                                                                     " FROM " + tableName_Marss + " m " +
                                                                     " JOIN " + tableName + " s " +
                                                                     " ON s.StuRefNum = m.StuRefNum " +
                                                                     " JOIN " + tableName_MarssGradeLevels + " mgr " +
                                                                     " ON m.Grade = mgr.MarssGradeType " +
                                                                     " WHERE m.StuRefNum = " + pStuRefNum + ";");

            // perform actions and populate any fields if one result is found for this StuRefNum in the Marss table
            if (dt_Marss.Rows.Count == 1)
            {
                // Exactly one row: every MARSS field is copied into its control and the MN section
                // is shown. The status end code goes to a label so btn_add_Click can test it
                // later.
                string marss_residentdistrictnumber = dt_Marss.Rows[0]["ResidentDistrictNumber"].ToString();
                string marss_districttype = dt_Marss.Rows[0]["DistrictType"].ToString();
                string marss_percentenrolled = dt_Marss.Rows[0]["PercentEnrolled"].ToString();
                string marss_stateaidcategory = dt_Marss.Rows[0]["StateAidCategory"].ToString();
                string marss_specialedevalstatus = dt_Marss.Rows[0]["SpecialEdEvalStatus"].ToString();
                string marss_specialedinstrsetting = dt_Marss.Rows[0]["SpecialEdInstrSetting"].ToString();
                string marss_primarydisability = dt_Marss.Rows[0]["PrimaryDisability"].ToString();
                // The four flag columns are converted directly, so they must hold non-null values
                // for this row.
                bool marss_ispseoparticipation = Convert.ToBoolean(dt_Marss.Rows[0]["IsPSEOParticipation"]);
                bool marss_isspecialpupilforcareandtreatment = Convert.ToBoolean(dt_Marss.Rows[0]["IsSpecialPupilForCareAndTreatment"]);
                bool marss_ishomebound = Convert.ToBoolean(dt_Marss.Rows[0]["IsHomeBound"]);
                bool marss_isindependentstudy = Convert.ToBoolean(dt_Marss.Rows[0]["IsIndependentStudy"]);
                string marss_homeless = dt_Marss.Rows[0]["Homeless"].ToString();
                string marss_transportingdistnum = dt_Marss.Rows[0]["TransportingDistNum"].ToString();
                string marss_transportingdisttype = dt_Marss.Rows[0]["TransportingDistType"].ToString();
                string marss_transportationcode = dt_Marss.Rows[0]["TransportationCode"].ToString();
                string marss_statusendcode = dt_Marss.Rows[0]["StatusEndCode"].ToString();

                lbl_status_end_code.Text = marss_statusendcode;
                txt_percent_enrolled_mn.Text = marss_percentenrolled;
                txt_res_dist_mn.Text = marss_residentdistrictnumber;
                txt_res_dist_type_mn.Text = marss_districttype;
                ddl_primary_disability_mn.SelectedValue = marss_primarydisability;
                txt_state_aid_category_mn.Text = marss_stateaidcategory;
                txt_special_education_evaluation_status.Text = marss_specialedevalstatus;
                txt_special_education_instructional_setting.Text = marss_specialedinstrsetting;
                cb_pseo_participation.Checked = marss_ispseoparticipation;
                cb_special_pupil_for_care_and_treatment.Checked = marss_isspecialpupilforcareandtreatment;
                cb_homebound_services.Checked = marss_ishomebound;
                cb_independent_study.Checked = marss_isindependentstudy;
                ddl_homeless_mn.SelectedValue = marss_homeless;
                txt_transporting_district_number.Text = marss_transportingdistnum;
                txt_transporting_district_type.Text = marss_transportingdisttype;
                txt_transportation_category.Text = marss_transportationcode;
                ph_ralsavio_only.Visible = true;
            }
            else if (dt_Marss.Rows.Count > 1)
            {
                // hide the record otherwise rule out any NULL record pointers
                ph_ralsavio_only.Visible = false;
            }
            else
            {
                // No rows also hides the section. MN fields are shown only when a single MARSS row
                // backs them, which is the same one-row rule btn_add_Click applies before it
                // updates MARSS.
                ph_ralsavio_only.Visible = false;
            }
        }
    }

    /// <summary>
    /// Binds lbox_students to students that have a last and first name, a grade other than 98, and
    /// no attendance row where exactly one of AddCode and DropCode is set. Non-members get a
    /// trailing '*'. Sorting strips apostrophes from last names, so O'Brien sorts as OBrien.
    /// </summary>
    protected void LoadStudents()
    {
        string studentTableName = SqlTableDefinitions.GetAYearTablename("Students");
        string attendanceTableName = SqlTableDefinitions.GetAYearTablename("Attendance");

        DataTable attDataTable = new DataTable();
        string queryString = "";

        if (Lic_Specs.LoggedIntoDistrict())  //Page filtering list based on current user login
        {
            // Student is not currently marked as dropped from the current master schedule
            queryString = "SELECT DISTINCT " +
                                " s.StudentID " +
                                " , s.StuRefNum " +
                                " , (CASE WHEN s.IsMember = 1 THEN CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), '*') END) AS FullName  " +
                                " FROM " + studentTableName + " s " +
                                " LEFT JOIN " + attendanceTableName + " a " +
                                " ON s.StuRefNum = " + " a.StuRefNum " +
                                " WHERE s.LastName <> '' " +
                                " AND s.FirstName <> '' " +
                                " AND s.Grade <> 98 " +
                                " AND s.StuRefNum NOT IN (SELECT StuRefNum FROM " + attendanceTableName + " WHERE (DropCode IS NOT NULL AND AddCode IS NULL) OR (DropCode IS NULL AND AddCode IS NOT NULL)) " + // Withdrawn from School
                                " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName, a.DayNumber ASC;";
        }
        else
        {
            // Same query plus a DbBuildingNumber filter for the current building. This is the
            // branch a first load reaches, since district logins return early in Page_Load.
            queryString = "SELECT DISTINCT " +
                              " s.StudentID " +
                            " , s.StuRefNum " +
                            " , (CASE WHEN s.IsMember = 1 THEN CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), '*') END) AS FullName  " +
                               " FROM " + studentTableName + " s " +
                                " LEFT JOIN " + attendanceTableName + " a " +
                                " ON s.StuRefNum = " + " a.StuRefNum " +
                              " WHERE s.LastName <> '' " +
                              "   AND s.FirstName <> '' " +
                              "   AND s.Grade <> 98 " +
                              "   AND s.StuRefNum NOT IN (SELECT StuRefNum FROM " + attendanceTableName + " WHERE (DropCode IS NOT NULL AND AddCode IS NULL) OR (DropCode IS NULL AND AddCode IS NOT NULL)) " + // Withdrawn from School
                              "   AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number +
                            " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName, a.DayNumber ASC;";
        }

        // The text shows FullName and the value is StudentID. Page_Load and LoadStudentInfo rely
        // on the item value being the StudentID.
        attDataTable = DataAccess.RunSqlQuerywithDataTable(queryString);
        lbox_students.DataTextField = "FullName";
        lbox_students.DataValueField = "StudentID";
        lbox_students.DataSource = attDataTable;
        lbox_students.DataBind();
    }

    /// <summary>
    /// Binds the building's days for the current SQL year in Session. The value is DayNumber, and
    /// the text is the day label that btn_add_Click parses for the date.
    /// </summary>
    protected void LoadDays()
    {
        int bldNum = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        string yyyyField = HttpContext.Current.Session["currentSQLYear"].ToString();
        DataTable dt = Common.LoadDaysByBuilding(bldNum, yyyyField);
        lbox_days.DataValueField = "DayNumber";
        lbox_days.DataTextField = "Day";
        lbox_days.DataSource = dt;
        lbox_days.DataBind();

        // No school days defined, so nothing can be added
        if (dt.Rows.Count == 0)
        {
            // With no days, nothing can be added: the button is disabled and the shared no-days
            // message is shown in red.
            btn_add.Enabled = false;
            btn_add.ForeColor = Color.Gray;
            lbl_no_days_warning.Text = Attendance_thread_safe.NoDaysDefinedErrorMessage;
            lbl_no_days_warning.Enabled = true;
            lbl_no_days_warning.ForeColor = Color.Red;
        }
    }

    protected void LoadEnrollmentEntryCodes()
    {
        // Entry codes come from the state of building index 0, bound as text/value pairs.
        // Page_Load then selects "81" or "1" from them.
        DataTable dt = Student.LoadEnrollmentEntryCodesByState(Lic_Specs.GetABuildingSpecsByIndex(0).lic_State);

        ddl_entry_code.DataTextField = "text";
        ddl_entry_code.DataValueField = "value";
        ddl_entry_code.DataSource = dt;
        ddl_entry_code.DataBind();
    }

    protected void LoadEntryTypes()
    {
        // Entry types use the same state lookup and binding pattern as entry codes.
        DataTable dt = Student.LoadEntryTypesByState(Lic_Specs.GetABuildingSpecsByIndex(0).lic_State);

        ddl_entry_type.DataTextField = "text";
        ddl_entry_type.DataValueField = "value";
        ddl_entry_type.DataSource = dt;
        ddl_entry_type.DataBind();
    }


    /// <summary>
    /// MN from 2019 on uses the newer MN descriptions. Every state gets its list without an empty
    /// entry, so a code is selected by default.
    /// </summary>
    protected void LoadAttendanceAddCodes()
    {
        string state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
        short schoolSpecsYear = Convert.ToInt16(Session["schoolSpecsYear"]);

        DataTable dt = new DataTable();

        if (state == "MN" && schoolSpecsYear > 2018)
        {
            dt = Attendance.LoadAttendanceAddCodesByState(state, includeEmptyValue: false, useNewMnDescription: true);
        }
        else
        {
            dt = Attendance.LoadAttendanceAddCodesByState(state, includeEmptyValue: false, useNewMnDescription: false);
        }

        // THIS PAGE EDITS TWO SEPARATE TABLES, enrollmenthistory and attendance, so we are not using our standard data list control
        // Therefore, we need to load the data list controls manually

        // Load Enrollment History Add Code list box appropriately based on state
        ddl_add_code.DataTextField = "text";
        ddl_add_code.DataValueField = "value";
        ddl_add_code.DataSource = dt;
        ddl_add_code.DataBind();
    }

    /// <summary>
    /// Residency codes for NE, bound as Value/Text. Page_Load and the post-add reset select "0".
    /// </summary>
    protected void LoadResidencyStatus()
    {
        DataTable dt = Student.LoadResidencyStatusCodes();

        ddl_ne_residency_status.DataValueField = "Value";
        ddl_ne_residency_status.DataTextField = "Text";
        ddl_ne_residency_status.DataSource = dt;
        ddl_ne_residency_status.DataBind();
    }

    protected void LoadDistrictOfResidence()
    {
        // The NE lists are read for the spring year; for example, a 2024 fall year reads 2025.
        short targetYear = Convert.ToInt16(Convert.ToInt16(Session["schoolSpecsYear"]) + 1);
        DataTable dt = Common.LoadLeas_RalvoBex_NE(targetYear.ToString());

        if (dt.Rows.Count == 0)
        {
            // When no LEAs exist, one placeholder row with value "0" is added, so the "0" fallback
            // still finds an item. Rows.Add fills columns in order, so the message lands in the
            // first column and "0" in the second.
            dt.Rows.Add("No data - update your LEAs and Schools using the Tables tab of Nebraska - ADVISER - Start Year", "0");
        }

        ddl_district_of_residence.DataValueField = "Value";
        ddl_district_of_residence.DataTextField = "Text";
        ddl_district_of_residence.DataSource = dt;
        ddl_district_of_residence.DataBind();
    }

    protected void LoadSchoolOfResidence()
    {
        short targetYear = Convert.ToInt16(Convert.ToInt16(Session["schoolSpecsYear"]) + 1);
        // Schools follow the same placeholder rule as districts, so "0" is selectable when the
        // table is empty.
        DataTable dt = Common.LoadSchools_RalvoBex_NE(targetYear.ToString());

        if (dt.Rows.Count == 0)
        {
            dt.Rows.Add("No data - update your LEAs and Schools using the Tables tab of Nebraska - ADVISER - Start Year", "0");
        }

        ddl_school_of_residence.DataValueField = "Value";
        ddl_school_of_residence.DataTextField = "Text";
        ddl_school_of_residence.DataSource = dt;
        ddl_school_of_residence.DataBind();
    }

    /// <summary>
    /// Uses the same school list as school of residence. The section is shown only for school years
    /// before 2026.
    /// </summary>
    protected void LoadExpectedHighSchoolOfGraduation()
    {
        short schoolSpecsYear = Convert.ToInt16(Session["schoolSpecsYear"]);
        short targetYear = Convert.ToInt16(Convert.ToInt16(Session["schoolSpecsYear"]) + 1);
        DataTable dt = Common.LoadSchools_RalvoBex_NE(targetYear.ToString());

        if (dt.Rows.Count == 0)
        {
            dt.Rows.Add("No data - update your LEAs and Schools using the Tables tab of Nebraska - ADVISER - Start Year", "0");
        }

        ddl_expected_high_school_of_graduation.DataValueField = "Value";
        ddl_expected_high_school_of_graduation.DataTextField = "Text";
        ddl_expected_high_school_of_graduation.DataSource = dt;
        ddl_expected_high_school_of_graduation.DataBind();
        ph_expected_high_school_of_graduation.Visible = schoolSpecsYear < 2026;
    }

    /// <summary>
    /// The disability list is keyed by CodeNumber. LoadStudentInfo and the post-add reset select
    /// into it by that code, the reset using "0".
    /// </summary>
    protected void LoadPrimaryDisability()
    {
        DataTable dt = Student.LoadPrimaryDisabilityCodes(Lic_Specs.GetABuildingSpecsByIndex(0).lic_State);
        ddl_primary_disability_mn.DataValueField = "CodeNumber";
        ddl_primary_disability_mn.DataTextField = "DisabilityDesc";
        ddl_primary_disability_mn.DataSource = dt;
        ddl_primary_disability_mn.DataBind();
    }

    protected void LoadHomeless()
    {
        // Homeless types for MN. The list is reset to "0" after each add.
        DataTable dt = Student.LoadHomelessTypes();
        ddl_homeless_mn.DataValueField = "Value";
        ddl_homeless_mn.DataTextField = "Text";
        ddl_homeless_mn.DataSource = dt;
        ddl_homeless_mn.DataBind();
    }

    protected void LoadFosterCareCodes()
    {
        // Foster care codes for IA. Page_Load selects "0", and the selection drives
        // ddl_foster_care_selectedIndexChanged.
        DataTable dt = Student.LoadEnrollmentFosterCareCodesByState(Lic_Specs.GetABuildingSpecsByIndex(0).lic_State);

        ddl_foster_care.DataTextField = "text";
        ddl_foster_care.DataValueField = "value";
        ddl_foster_care.DataSource = dt;
        ddl_foster_care.DataBind();
    }

    protected void LoadCpiDualEnrollmentCodes(string school_year_as_of_fall)
    {
        Lic_Specs.GetABuildingSpecsByIndex(0);
        // Dual enrollment codes are chosen by the fall school year string passed from Page_Load,
        // for example "2024".
        DataTable dt = Student.LoadCpiDualEnrollmentCodesByState(school_year_as_of_fall);
        ddl_dual_enrollment.DataTextField = "text";
        ddl_dual_enrollment.DataValueField = "value";
        ddl_dual_enrollment.DataSource = dt;
        ddl_dual_enrollment.DataBind();
    }

    protected void LoadServiceOrFacilityTypeCodes()
    {
        // Service or facility types are bound by state, and both Page_Load and the post-add reset
        // select "99".
        DataTable dt = Student.LoadServiceOrFacilityTypeCodesByState(Lic_Specs.GetABuildingSpecsByIndex(0).lic_State);
        ddl_service_facility_type.DataTextField = "text";
        ddl_service_facility_type.DataValueField = "value";
        ddl_service_facility_type.DataSource = dt;
        ddl_service_facility_type.DataBind();
    }

    protected void LoadIepLevels()
    {
        Lic_Specs.GetABuildingSpecsByIndex(0);
        // IEP levels are bound once on first load. Page_Load selects "99", and the value is not
        // reset after an add.
        DataTable dt = Student.LoadIepLevels();
        ddl_iep_level.DataTextField = "text";
        ddl_iep_level.DataValueField = "value";
        ddl_iep_level.DataSource = dt;
        ddl_iep_level.DataBind();
    }

    /// <summary>
    /// Choosing a day is what enables the add button. The update panel is refreshed so the partial
    /// postback shows the change.
    /// </summary>
    protected void lbox_days_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        btn_add.Enabled = true;
        btn_add.ForeColor = Color.Black;
        update_panel_main.Update();
    }

    /// <summary>
    /// Only foster care codes "1" and "2" unlock school of origin. Code "0" also resets it to "99",
    /// while any other code locks the list but keeps its current value.
    /// </summary>
    protected void ddl_foster_care_selectedIndexChanged(object sender, EventArgs e)
    {
        string fosterCareCode = ddl_foster_care.SelectedValue;
        ddl_school_of_origin.Enabled = fosterCareCode == "1" || fosterCareCode == "2" ? true : false;

        if (fosterCareCode == "0")
            ddl_school_of_origin.SelectedValue = "99";

        update_panel_main.Update();
    }

    /// <summary>
    /// Turns text-box input into a SQL literal. A trimmed value that parses as a plain
    /// invariant-culture decimal is returned as typed; anything else becomes NULL. For example, "
    /// 12.5 " gives "12.5" and "-3" gives "-3", while "1,000", "1e3", empty and null give "NULL".
    /// </summary>
    private static string SqlNumeric(string value)
    {
        // Only a plain number is placed unquoted into SQL
        decimal parsed;
        string trimmed = (value ?? "").Trim();
        if (decimal.TryParse(trimmed, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out parsed))
            return trimmed;
        return "NULL";
    }

    /// <summary>
    /// Adds the selected student on the selected day. It runs the state history checks, reads the
    /// form, builds attendance, activation and history or MARSS SQL, and runs the batch. Then come
    /// WI course dates, next-year reactivation, the alert, the MARSS refresh, event logging and the
    /// form reset. historySatisfactory picks the alert text for each state.
    /// </summary>
    protected void btn_add_Click(object sender, EventArgs e)
    {
        string state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
        // The user name is passed through StringCleaner because it is embedded inside quoted SQL
        // literals in every statement below.
        string userName = Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);
        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
        short schoolSpecsYear = Convert.ToInt16(Session["schoolSpecsYear"]);
        // Same tag form as Page_Load, used here for the IA nonpublic lookup and for event logging.
        string yearTag = string.Format("{0:00}{1:00}", schoolSpecsYear % 100, (schoolSpecsYear + 1) % 100);

        // Validate enrollment history before proceeding
        if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA")
        {
            // Check whether potentially incorrect enrollment history exists before inserts
            if (!CheckForQuestionableEnrollmentHistory_IA(pStuRefNum, this))
                return;

            // Each state runs its local history check, which posts its message to
            // ph_iowa_only_deny, then the shared Attendance validator. If either fails, the click
            // ends before any SQL here is built.
            if (!Attendance.ValidateEnrollmentHistoryRecordForAStudent_IA(pStuRefNum, this))
                return;
        }
        else if (Lic_Specs.CurrentBuildingSpecs().lic_State == "NE")
        {
            // Check whether potentially incorrect enrollment history exists before inserts
            if (!CheckForQuestionableEnrollmentHistory_NE(pStuRefNum, this))
                return;

            if (!Attendance.ValidateEnrollmentHistoryRecordForAStudent_NE(pStuRefNum, this))
                return;
        }
        else if (Lic_Specs.CurrentBuildingSpecs().lic_State == "WI")
        {
            // Check whether potentially incorrect enrollment history exists before inserts
            if (!CheckForQuestionableEnrollmentHistory_WI(pStuRefNum, this))
                return;

            if (!Attendance.ValidateEnrollmentHistoryRecordForAStudent_WI(pStuRefNum, this))
                return;
        }

        /// SET UP THE SQL TABLES USED IN THIS ADD OPERATION
        string attTableName = SqlTableDefinitions.GetAYearTablename("Attendance");
        string enrollmentHistTable = SqlTableDefinitions.GetAYearTablename("EnrollmentHistoryV3");
        string enrollmentHistTable_NE = SqlTableDefinitions.GetAYearTablename("EnrollmentHistory_NE");
        string enrollmentHistTable_WI = SqlTableDefinitions.GetAYearTablename("EnrollmentHistory_WI");
        string stuTable = SqlTableDefinitions.GetAYearTablename("Students");
        string attLastLocationTable = SqlTableDefinitions.GetAYearTablename("AttLastLocation");
        string marssTable = SqlTableDefinitions.GetAYearTablename("Marss");
        string infoTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", 0);
        // Last school day number for the year. The attendance loop below walks days 1 through this
        // value, so the admin info table must have a row.
        int numSchoolDays = Convert.ToInt32(DataAccess.RunSqlQuerywithDataTable("SELECT LastSchoolDayNumber FROM " + infoTablename + ";").Rows[0]["LastSchoolDayNumber"]);

        /// INITIALIZE VARIABLES USED TO ADD A STUDENT
        string addCode = "0";
        // IA takes its add code from the entry code list, so attendance AddCode and history
        // EntryCode carry the same value. Other states use ddl_add_code.
        string entryCode = "0";
        string entryTypeSelected = "";

        if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA")
        {
            entryTypeSelected = ddl_entry_type.SelectedValue;
            entryCode = ddl_entry_code.SelectedValue;
            addCode = entryCode;
        }
        else
        {
            addCode = ddl_add_code.SelectedValue;
        }

        // Extract Day Date
        string addDateSelected = lbox_days.SelectedItem.Text;  // results in "1 - 9/20/2011", etc
        // The day text holds a day number, a dash and the date. The date is read as ten characters
        // starting two past the dash: "1 - 09/20/2011" has the dash at 2, so the date starts at 4
        // and reads "09/20/2011". A dash at index 10 or later makes the substring start at 0.
        int x = addDateSelected.IndexOf("-");  // retrieve the first occurrence of a dash
        int startPlaceDate = 0;
        if (x < 10) // if it is single-digit
        {
            startPlaceDate = x + 2;
        }
        // The day number comes from the item value rather than from parsing the text.
        int addDayNumber = Convert.ToInt16(lbox_days.SelectedValue);  // if someone selects an empty value, this is not necessary (since already disabled at page load)
        addDateSelected = Common_thread_safe.ReformatDateForMySQL(addDateSelected.Substring(startPlaceDate, 10));

        /// DECLARE VARIABLES USED FOR SQL STATEMENTS
        string updateSQLStatement = "";  
        string insertSQLStatement = "";  
        string dayUpdateSQLStatement = "";  
        string dayInsertSQLStatement = "";  
        string activateSQLStatement = "";

        /// INITIALIZE VARIABLES USED IN ERROR/SUCCESS HANDLING
        int historySatisfactory = 1;
        // Becomes the SequenceID of the history row to update, or that value plus one for a new
        // row. It stays 0 for MN and other states.
        int orig_seqID = 0; // in the case of insert, this = 0

        /// UPDATE ATTENDANCE TABLE based on date added to school
        if (addDayNumber >= 1) // in the event that someone tried to add an empty value for day, but that shouldn't happen
        {
            // scenario 1: day has (any) entry on the add day. example priors: add, drop, blank
            // check for existence of that day in the daynumber of student's attendance table
            DataTable attDT = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + attTableName + " WHERE StuRefNum = " + pStuRefNum + ";");
            // scenario 1 if numrows is greater than zero on the proposed day number's search
            // an Attendance record exists, we don't need to remove anything, just update it
            if (attDT.Select("DayNumber = " + addDayNumber).Length != 0)
            {
                // The add day gets codes 0/0, the chosen add code and a cleared drop code. It is
                // updated in place when a row exists and inserted otherwise.
                dayUpdateSQLStatement = "UPDATE " + attTableName + " SET AmCode = 0 , PmCode = 0 , AddCode = " + addCode + " , DropCode = NULL , UpdateUsername = '" + userName + "' , UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum + " AND DayNumber = " + addDayNumber.ToString() + ";";
            }
            else
            {
                dayInsertSQLStatement = " INSERT INTO " + attTableName + " (StuRefNum, DayNumber, AmCode, PmCode, AddCode, DropCode, UpdateUsername, UpdateDate) VALUES ( " + pStuRefNum + ", " + addDayNumber.ToString() + ", 0, 0, " + addCode + ", NULL, '" + userName + "',NOW());";
            }

            // Walks every school day. Existing days before the add day become 5/5 with no codes,
            // existing days after it become 0/0, and missing earlier days are inserted as 5/5.
            // Example: adding on day 3 of 5 with rows for days 1 and 4 sets day 1 to 5/5, inserts
            // day 2, writes day 3, resets day 4 and leaves day 5 absent.
            for (short i = 1; i <= numSchoolDays; i++)
            {
                // Filters the in-memory copy read once above, so the statements being built are
                // not reflected in these lookups.
                DataRow[] attworkingrow = attDT.Select("DayNumber = " + i);

                // if this day exists in this students' attendance table rows
                if (attworkingrow != null && attworkingrow.Length != 0) // does have an entry for this day in Attendance
                {
                    // scenario 2 ...... day before the add day
                    if (i < addDayNumber)
                    {
                        // this student should not have any entries previously to this day (an add)
                        dayUpdateSQLStatement += "UPDATE " + attTableName + " SET AmCode = 5 , PmCode = 5 , AddCode = NULL , DropCode = NULL , UpdateUsername = '" + userName + "' , UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum + " AND DayNumber = " + i.ToString() + ";";
                    }

                    // scenario 3 ...... day after the add day
                    if (i > addDayNumber)
                    {
                        // The add day itself matches neither i < addDayNumber nor i >
                        // addDayNumber, so only the statement built before the loop touches it.
                        dayUpdateSQLStatement += "UPDATE " + attTableName + " SET AmCode = 0 , PmCode = 0 , AddCode = NULL , DropCode = NULL , UpdateUsername = '" + userName + "' , UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum + " AND DayNumber = " + i.ToString() + ";";
                    }

                } // students' attendance table has this numbered day row in the table
                else // attendance table does NOT have this numbered day row in the table
                {
                    // scenario 4 ...... day doesn't have any entry (so legitimately the day number isn't in the attendance table yet)
                    if (i < addDayNumber) // This needs to get added if the add day is bigger than this current day number 
                    {
                        // this student should not have any entries previously to this day (an add)
                        dayInsertSQLStatement += "INSERT INTO " + attTableName + " (StuRefNum, DayNumber, AmCode, PmCode, AddCode, DropCode, UpdateUsername, UpdateDate) VALUES ( " + pStuRefNum + ", " + i.ToString() + ", 5, 5, NULL, NULL, '" + userName + "',NOW());";
                    }
                }
            }
        }

        // UPDATE THE STUDENT TABLE -ENSURE THAT THE STUDENT IS "IN" AGAIN
        if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA" || Lic_Specs.CurrentBuildingSpecs().lic_State == "NE" || Lic_Specs.CurrentBuildingSpecs().lic_State == "WI")
        {
            // IA, NE and WI also set IsIncludeInStateReporting. Other states only restore
            // membership and attendance inclusion.
            activateSQLStatement = "UPDATE " + stuTable + " SET IsMember = 1 , IncludeInAttendance = 1, IsIncludeInStateReporting = 1, UpdateUsername = '" + userName + "', UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum + ";";
        }
        else
        {
            activateSQLStatement = "UPDATE " + stuTable + " SET IsMember = 1, IncludeInAttendance = 1, UpdateUsername = '" + userName + "', UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum + ";";
        }


        /// UDPATE THE MARSS TABLE  
        if (state == "MN")
        {
            // The status end code comes from the label LoadStudentInfo filled when the student was
            // selected.
            string statusEndCode = lbl_status_end_code.Text;
            // Numeric MARSS fields pass through SqlNumeric, so non-numeric text is written as
            // NULL. Disability and homeless come from lists and are inserted as selected.
            string percentEnrolled = SqlNumeric(txt_percent_enrolled_mn.Text);
            string resDist = SqlNumeric(txt_res_dist_mn.Text);
            string resDistType = SqlNumeric(txt_res_dist_type_mn.Text);
            string stateAidCat = SqlNumeric(txt_state_aid_category_mn.Text);
            string disability = ddl_primary_disability_mn.SelectedValue;
            string specialEdEvalStatus = SqlNumeric(txt_special_education_evaluation_status.Text);
            string specialEdInstrSetting = SqlNumeric(txt_special_education_instructional_setting.Text);
            bool psee = cb_pseo_participation.Checked;
            bool care = cb_special_pupil_for_care_and_treatment.Checked;
            bool homebound = cb_homebound_services.Checked;
            bool indyStudy = cb_independent_study.Checked;
            string homeless = ddl_homeless_mn.SelectedValue;
            string transportDist = SqlNumeric(txt_transporting_district_number.Text);
            string transportType = SqlNumeric(txt_transporting_district_type.Text);
            string transportCode = SqlNumeric(txt_transportation_category.Text);

            // Counts the student's MARSS rows; the update below runs only when there is exactly
            // one.
            DataTable dt_Marss = DataAccess.RunSqlQuerywithDataTable("SELECT m.StuRefNum " +
                                                                     ", m.SequenceID " +
                                                                     ", m.LastLocationOfAttendance " +
                                                                     ", m.PercentEnrolled " +
                                                                     ", m.ResidentDistrictNumber " +
                                                                     ", m.DistrictType " +
                                                                     ", m.StateAidCategory " +
                                                                     ", m.SpecialEdEvalStatus " +
                                                                     ", m.SpecialEdInstrSetting " +
                                                                     ", m.PrimaryDisability " +
                                                                     ", m.IsHomeBound " +
                                                                     ", m.IsIndependentStudy " +
                                                                     ", m.IsPSEOParticipation " +
                                                                     ", m.IsSpecialPupilForCareAndTreatment " +
                                                                     ", m.Homeless " +
                                                                     ", m.TransportingDistNum " +
                                                                     ", m.TransportingDistType " +
                                                                     ", m.TransportationCode " +
                                                                     " FROM " + marssTable + " m " +
                                                                     " WHERE m.StuRefNum = " + pStuRefNum + ";");

            // perform actions and populate any fields if one result is found for this StuRefNum in the Marss table
            if (dt_Marss.Rows.Count == 1)
            {
                // With one row, the update needs status end code "40" or "0". Unlike the other
                // statements, this update runs immediately, before the main batch.
                if (IsOkToUpdateMARSS(statusEndCode))
                {
                    // UPDATE THE MARSS TABLE

                    DataAccess.RunNonQueryTransaction("UPDATE " + marssTable + " " +
                                                        "SET ResidentDistrictNumber=" + resDist + " " +
                                                            ", StatusStartDate=" + addDayNumber.ToString() + " " +
                                                            ", PercentEnrolled=" + percentEnrolled + " " +
                                                            ", DistrictType=" + resDistType + " " +
                                                            ", StateAidCategory=" + stateAidCat + " " +
                                                            ", PrimaryDisability=" + disability + " " +
                                                            ", SpecialEdEvalStatus=" + specialEdEvalStatus + " " +
                                                            ", SpecialEdInstrSetting=" + specialEdInstrSetting + " " +
                                                            ", IsPSEOParticipation=" + psee.ToString() + " " +
                                                            ", IsSpecialPupilForCareAndTreatment=" + care.ToString() + " " +
                                                            ", IsHomeBound=" + homebound.ToString() + " " +
                                                            ", IsIndependentStudy=" + indyStudy.ToString() + " " +
                                                            ", Homeless=" + homeless + " " +
                                                            ", TransportingDistNum=" + transportDist + " " +
                                                            ", TransportingDistType=" + transportType + " " +
                                                            ", TransportationCode=" + transportCode + " " +
                                                            ", UpdateUsername = '" + userName + "' " +
                                                            ", UpdateDate=NOW() WHERE StuRefNum = " + pStuRefNum + ";");

                    historySatisfactory = 1;
                }
                else
                {
                    historySatisfactory = 3; // Status End Code does not allow the update
                }
            }
            else
            {
                // Zero or several MARSS rows give 2 and leave MARSS unchanged.
                historySatisfactory = 2; // MARSS record count does not allow the update
            }
        }


        /// UPDATE IOWA ENROLLMENT HISTORY TABLE
        if (state == "IA")
        {
            #region Gather Submitted Fields
            // Resident district is checked as a number. Facility is escaped and quoted, or NULL
            // when blank. County defaults to 0 when blank and is then checked as a number.
            string resident_district = SqlNumeric(txt_resident_district.Text);
            string resident_facility = txt_resident_facility.Text;
            if (resident_facility != "")
            {
                resident_facility = "'" + MySqlHelper.EscapeString(resident_facility) + "'";
            }
            else
            {
                resident_facility = "NULL";
            }
            string resident_county = txt_resident_county.Text;
            if (resident_county == "")
            {
                resident_county = "0";
            }
            resident_county = SqlNumeric(resident_county);
            // Nonpublic school number and accountable district are escaped and always quoted, so
            // blank input is stored as an empty string rather than NULL.
            string nonpublic_school_number = MySqlHelper.EscapeString(txt_nonpublic_school_number.Text);
            string accountable_district = MySqlHelper.EscapeString(txt_accountable_district.Text);

            decimal fte;
            // Example: "0.875" times 100 is 87.5, truncated to 87, back to 0.87, then times 100
            // gives 87.00, written as "87.00". Non-numeric text makes Convert.ToDecimal throw
            // before the batch runs.
            fte = Convert.ToDecimal(txt_fte.Text);
            fte = decimal.Truncate(fte * 100) / 100; // discard digits beyond two-decimals without rounding
            fte *= 100; // convert to integer equivalent

            // These list values go into the SQL unquoted, so each IA list must carry numeric
            // values.
            string foster_care_code_selected = ddl_foster_care.SelectedValue;
            string dual_enrollment_code_selected = ddl_dual_enrollment.SelectedValue;
            string service_type_selected = ddl_service_facility_type.SelectedValue;
            string iep_level_selected = ddl_iep_level.SelectedValue;
            string school_of_origin = ddl_school_of_origin.SelectedValue;
            bool therapeutic_program_classroom_selected = cb_therapeutic_program_classroom.Checked;
            bool junior_senior_rule_selected = cb_junior_senior_rule.Checked;
            #endregion

            // detect existence of a prior enrollment history record
            DataTable enrollmentHistory = DataAccess.RunSqlQuerywithDataTable("SELECT e.StuRefNum " +
                                                                              ", e.SequenceID " +
                                                                              ", e.ResidentDistrict " +
                                                                              ", e.EntryCode " +
                                                                              ", e.EntryType " +
                                                                              ", e.EntryDate " +
                                                                              ", CAST(CONCAT(Month(e.EntryDate), '/', Day(e.EntryDate), '/', Year(e.EntryDate)) AS CHAR) AS EntryDateString " +
                                                                              ", e.DestinationLocation " +
                                                                              ", e.DestinationCode " +
                                                                              ", e.IepLevel " +
                                                                              ", e.IsJuniorSeniorRule " +
                                                                              ", e.IsTherapeuticProgramClassroom " +
                                                                              ", s.IsMember as orig_enrollmentStatus" +
                                                                              ", IFNULL(ll.LastLocation,0) as orig_lastLocation " +
                                                                              " FROM " + enrollmentHistTable + " e " +
                                                                              " LEFT JOIN " + stuTable + " s " +
                                                                              " ON e.StuRefNum = s.StuRefNum " +
                                                                              " LEFT JOIN " + attLastLocationTable + " ll " +
                                                                              " ON e.StuRefNum = ll.StuRefNum " +
                                                                              " WHERE e.StuRefNum = " + pStuRefNum + " " +
                                                                              " ORDER BY SequenceID DESC;");

            // Exactly one prior IA record decides between a new record and an update. With none,
            // no history SQL is built and historySatisfactory keeps its initial 1.
            if (enrollmentHistory.Rows.Count == 1)
            {
                // The member flag and last location come from LEFT JOINs. IsMember is converted
                // directly, so a matching Students row is needed; a missing last location reads as
                // 0 through IFNULL.
                bool origMemberFlag = Convert.ToBoolean(enrollmentHistory.Rows[0]["orig_enrollmentStatus"]);
                int origLastLocation = Convert.ToInt32(enrollmentHistory.Rows[0]["orig_lastLocation"]);

                orig_seqID = Convert.ToInt32(enrollmentHistory.Rows[0]["SequenceID"]);
                string origEntryCode = enrollmentHistory.Rows[0]["EntryCode"].ToString();

                // The latest drop, the one with the highest day number and a drop code, supplies
                // origDropCode; with no drop it stays 0.
                DataTable droppedStu = DataAccess.RunSqlQuerywithDataTable("SELECT att.DayNumber , att.DropCode FROM " + attTableName + " att WHERE att.StuRefNum = " + pStuRefNum + " AND att.DropCode IS NOT NULL ORDER BY att.DayNumber DESC;");

                int origDropCode = 0;
                if (droppedStu.Rows.Count > 0)
                {
                    origDropCode = Convert.ToInt32(droppedStu.Rows[0]["DropCode"]);
                }

                // Guard Iowa by assigning a new sequence id if an ADD was processed only because the student's move to the building
                if ((!origMemberFlag) && (origDropCode == 0) && (origLastLocation > 0))
                {
                    // Create a new enrollment history record for Iowa
                    orig_seqID++;
                    // A non-member with no drop and a positive last location gets a new record one
                    // SequenceID above the latest, with exit code 0 and a NULL exit date, and
                    // historySatisfactory stays 1.
                    insertSQLStatement = "INSERT INTO " + enrollmentHistTable + "(StuRefNum,SequenceID,ReceivedEducationalService,ResidentDistrict,ResidentCounty,FTE,EntryCode,EntryType,ExitCode,EntryDate,ExitDate,DestinationLocation,DestinationCode,FosterCare,SchoolOfOrigin,CpiDualEnrollment,ServiceOrFacilityType,IepLevel,IsJuniorSeniorRule,IsTherapeuticProgramClassroom " +
                                                    ",ServiceProviderOrFacility,AccountableDistrict,NonPublicSchoolNumber,UpdateUsername,UpdateDate) " +
                                                    "VALUES ( " + pStuRefNum + ", " + orig_seqID.ToString() + ", 99, " + resident_district + ", " + resident_county + ", " + fte.ToString() + ", " + entryCode + ", '" + entryTypeSelected + "', 0, '" + addDateSelected + "', NULL, NULL, 99, " + foster_care_code_selected + ", " + school_of_origin + ", " + dual_enrollment_code_selected + ", " + service_type_selected + ", " + iep_level_selected + ", " + junior_senior_rule_selected.ToString() + ", " + therapeutic_program_classroom_selected.ToString() +
                                                    ", " + resident_facility + ", '" + accountable_district + "', '" + nonpublic_school_number + "', '" + userName + "', NOW());";
                    // historysatisfactory = 1 default
                }
                else if (origEntryCode == "1" || origEntryCode == "81" || origEntryCode == "60")
                {
                    // Update enrollment history record for Iowa
                    updateSQLStatement = "UPDATE " + enrollmentHistTable + " " +
                                            " SET ReceivedEducationalService='99' " +
                                            ",ResidentDistrict=" + resident_district + " " +
                                            ",ResidentCounty=" + resident_county + " " +
                                            ",FTE=" + fte.ToString() + " " +
                                            ",EntryCode=" + entryCode + " " +
                                            ",EntryType='" + entryTypeSelected + "' " +
                                            ",ExitCode=0 " +
                                            ",EntryDate='" + addDateSelected + "' " +
                                            ",ExitDate=NULL " +
                                            ",DestinationLocation=NULL " +
                                            ",DestinationCode=99 " +
                                            ",FosterCare=" + foster_care_code_selected + " " +
                                            ",SchoolOfOrigin=" + school_of_origin + " " +
                                            ",CpiDualEnrollment=" + dual_enrollment_code_selected + " " +
                                            ",ServiceOrFacilityType=" + service_type_selected + " " +
                                            ",IepLevel=" + iep_level_selected + " " +
                                            ",IsJuniorSeniorRule=" + junior_senior_rule_selected.ToString() + " " +
                                            ",IsTherapeuticProgramClassroom=" + therapeutic_program_classroom_selected.ToString() + " " +
                                            ",ServiceProviderOrFacility=" + resident_facility + " " +
                                            ",AccountableDistrict='" + accountable_district + "' " +
                                            ",NonPublicSchoolNumber='" + nonpublic_school_number + "' " +
                                            ",UpdateUsername='" + userName + "' " +
                                            ",UpdateDate=NOW() " +
                                            " WHERE StuRefNum = " + pStuRefNum + " AND SequenceID = " + orig_seqID + ";";
                    // A prior record with entry code 1, 81 or 60 is overwritten in place: new
                    // entry data, exit code 0, and a NULL exit date and destination.
                    historySatisfactory = 1;
                }
                else
                {
                    // Iowa only, Create a new enrollment history record for Iowa
                    orig_seqID++;
                    // Any other entry code keeps the old record and inserts the next sequence,
                    // flagged 2 so the alert asks the user to review the history.
                    insertSQLStatement = "INSERT INTO " + enrollmentHistTable + "(StuRefNum,SequenceID,ReceivedEducationalService,ResidentDistrict,ResidentCounty,FTE,EntryCode,EntryType,ExitCode,EntryDate,ExitDate,DestinationLocation,DestinationCode,FosterCare,SchoolOfOrigin,CpiDualEnrollment,ServiceOrFacilityType,IepLevel,IsJuniorSeniorRule,IsTherapeuticProgramClassroom " +
                                                    ",ServiceProviderOrFacility,AccountableDistrict,NonPublicSchoolNumber,UpdateUsername,UpdateDate) " +
                                                    "VALUES ( " + pStuRefNum + ", " + orig_seqID.ToString() + ", 99, " + resident_district + ", " + resident_county + ", " + fte.ToString() + ", " + entryCode + ", '" + entryTypeSelected + "', 0, '" + addDateSelected + "', NULL, NULL, 99, " + foster_care_code_selected + ", " + school_of_origin + ", " + dual_enrollment_code_selected + ", " + service_type_selected + ", " + iep_level_selected + ", " + junior_senior_rule_selected.ToString() + ", " + therapeutic_program_classroom_selected.ToString() +
                                                    ", " + resident_facility + ", '" + accountable_district + "', '" + nonpublic_school_number + "', '" + userName + "', NOW());";
                    historySatisfactory = 2;
                }
            }
            if (enrollmentHistory.Rows.Count > 1)
            {
                // Several prior records build no history SQL and set 3.
                // CheckForQuestionableEnrollmentHistory_IA already refuses this case, so it is
                // reached only if the count changed between the two queries.
                historySatisfactory = 3;
            }
                
        }

        /// UPDATE THE NEBRASKA ENROLLMENT HISTORY TABLE
        if (state == "NE")
        {
            #region Gather Submitted Fields

            bool isCalculatedAttendance = cb_is_calculated_attendance_ne.Checked;

            double daysEnrolled = 0;

            try
            {
                // Blank or non-numeric days enrolled become 0, so the NE SQL never gets an empty
                // value here.
                daysEnrolled = Convert.ToDouble(txt_days_enrolled.Text);
            }
            catch
            {
                daysEnrolled = 0;
            }

            // Residency, district, school and expected high school values go in unquoted, so their
            // lists must carry numeric values. The empty-table placeholders use "0".
            string residencyStatus = ddl_ne_residency_status.SelectedValue;
            
            string districtOfResidence = ddl_district_of_residence.SelectedValue;
            
            string schoolOfResidence = ddl_school_of_residence.SelectedValue;

            string expectedHighSchool = ddl_expected_high_school_of_graduation.SelectedValue;

            short fte = 100;

            try
            {
                // FTE must fit a short. Blank, invalid or overflowing input, such as 40000, falls
                // back to 100.
                fte = Convert.ToInt16(txt_ne_fte.Text);
            }
            catch
            {
                fte = 100;
            }

            #endregion

            // detect existence of a prior enrollment history record
            DataTable enrollmentHistory = DataAccess.RunSqlQuerywithDataTable("SELECT e.StuRefNum " +
                                                                              ", e.SequenceID " +
                                                                              ", e.DbBuildingNumber " +
                                                                              ", e.EntryCode " +
                                                                              ", e.EntryDate " +
                                                                              ", CAST(CONCAT(Month(e.EntryDate), '/', Day(e.EntryDate), '/', Year(e.EntryDate)) AS CHAR) AS EntryDateString " +
                                                                              ", e.IsCalculatedAttendance " +
                                                                              ", e.StudentDaysEnrolled " +
                                                                              ", e.ResidencyStatus " +
                                                                              ", e.DistrictOfResidence " +
                                                                              ", e.SchoolOfResidence " +
                                                                              ", e.ExpectedHighSchoolOfGraduation " +
                                                                              ", e.FTE " +
                                                                              ", s.IsMember as orig_enrollmentStatus" +
                                                                              ", IFNULL(ll.LastLocation,0) as orig_lastLocation " +
                                                                              " FROM " + enrollmentHistTable_NE + " e " +
                                                                              " LEFT JOIN " + stuTable + " s " +
                                                                              " ON e.StuRefNum = s.StuRefNum " +
                                                                              " LEFT JOIN " + attLastLocationTable + " ll " +
                                                                              " ON e.StuRefNum = ll.StuRefNum " +
                                                                              " WHERE e.StuRefNum = " + pStuRefNum + " " +
                                                                              " ORDER BY SequenceID DESC;");

            // NE follows the IA pattern: exactly one prior record decides, and none builds nothing
            // and keeps 1.
            if (enrollmentHistory.Rows.Count == 1)
            {
                bool origMemberFlag = Convert.ToBoolean(enrollmentHistory.Rows[0]["orig_enrollmentStatus"]);
                int origLastLocation = Convert.ToInt32(enrollmentHistory.Rows[0]["orig_lastLocation"]);

                orig_seqID = Convert.ToInt32(enrollmentHistory.Rows[0]["SequenceID"]);

                string origEntryCode = enrollmentHistory.Rows[0]["EntryCode"].ToString();
                // New and updated NE rows keep the building number of the prior record rather than
                // the current building's number.
                string origDbBuildingNumber = enrollmentHistory.Rows[0]["DbBuildingNumber"].ToString();

                DataTable droppedStu = DataAccess.RunSqlQuerywithDataTable("SELECT DayNumber , DropCode FROM " + attTableName + " WHERE StuRefNum = " + pStuRefNum + " AND DropCode IS NOT NULL ORDER BY DayNumber DESC;");

                int origDropCode = 0;
                if (droppedStu.Rows.Count > 0)
                {
                    origDropCode = Convert.ToInt32(droppedStu.Rows[0]["DropCode"]);
                }

                // Guard Nebraska by assigning a new sequence id if an ADD was processed only because the student's move to the building
                if ((!origMemberFlag) && (origDropCode == 0) && (origLastLocation > 0))
                {
                    // Create a new enrollment history record for Nebraska
                    orig_seqID++;
                    // Same move-in rule as IA: a non-member with no drop and a positive last
                    // location gets a new NE record at the next SequenceID.
                    insertSQLStatement = "INSERT INTO " + enrollmentHistTable_NE + "(StuRefNum,SequenceID,DbBuildingNumber,EntryCode,ExitCode,EntryDate,ExitDate" +
                                                   ",IsCalculatedAttendance " +
                                                   ",StudentDaysEnrolled " +
                                                   ",ResidencyStatus " +
                                                   ",DistrictOfResidence " +
                                                   ",SchoolOfResidence " +
                                                   ",ExpectedHighSchoolOfGraduation " +
                                                   ",FTE " +
                                                   ",UpdateUsername,UpdateDate) " +
                                                   "VALUES ( " + pStuRefNum + ", " + orig_seqID.ToString() + ", " + origDbBuildingNumber + ", " + addCode + ", 0, '" + addDateSelected + "', NULL" +
                                                   ", " + isCalculatedAttendance.ToString() +
                                                   ", " + daysEnrolled.ToString() +
                                                   ", " + residencyStatus +
                                                   ", " + districtOfResidence +
                                                   ", " + schoolOfResidence +
                                                   ", " + expectedHighSchool +
                                                   ", " + fte.ToString() +
                                                   ", '" + userName + "', NOW());";
                    // historysatisfactory = 1 default
                }
                else if (origEntryCode == "100")
                {
                    // Update enrollment history record for Nebraska
                    updateSQLStatement = "UPDATE " + enrollmentHistTable_NE + " " +
                                           " SET DbBuildingNumber=" + origDbBuildingNumber + "" +
                                           ",EntryCode=" + addCode + "" +
                                           ",ExitCode='0'" +
                                           ",EntryDate='" + addDateSelected + "'" +
                                           ",ExitDate=NULL" +
                                           ",IsCalculatedAttendance=" + isCalculatedAttendance.ToString() +
                                           ",StudentDaysEnrolled=" + daysEnrolled.ToString() +
                                           ",ResidencyStatus=" + residencyStatus +
                                           ",DistrictOfResidence=" + districtOfResidence +
                                           ",SchoolOfResidence=" + schoolOfResidence +
                                           ",ExpectedHighSchoolOfGraduation=" + expectedHighSchool +
                                           ",FTE=" + fte.ToString() +
                                           ",UpdateUsername = '" + userName + "'" +
                                           ",UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum + " AND SequenceID = " + orig_seqID.ToString() + ";";
                    // A prior record with entry code "100" is updated in place, with exit code '0'
                    // and the exit date cleared.
                    historySatisfactory = 1;
                }
                else
                {
                    // Create a new enrollment history record for Nebraska
                    orig_seqID++;
                    insertSQLStatement = "INSERT INTO " + enrollmentHistTable_NE + "(StuRefNum,SequenceID,DbBuildingNumber,EntryCode,ExitCode,EntryDate,ExitDate" +
                                                   ",IsCalculatedAttendance " +
                                                   ",StudentDaysEnrolled " +
                                                   ",ResidencyStatus " +
                                                   ",DistrictOfResidence " +
                                                   ",SchoolOfResidence " +
                                                   ",ExpectedHighSchoolOfGraduation " +
                                                   ",FTE " +
                                                   ",UpdateUsername,UpdateDate) " +
                                                   "VALUES ( " + pStuRefNum + ", " + orig_seqID.ToString() + ", " + origDbBuildingNumber + ", " + addCode + ", 0, '" + addDateSelected + "', NULL" +
                                                   ", " + isCalculatedAttendance.ToString() +
                                                   ", " + daysEnrolled.ToString() +
                                                   ", " + residencyStatus +
                                                   ", " + districtOfResidence +
                                                   ", " + schoolOfResidence +
                                                   ", " + expectedHighSchool +
                                                   ", " + fte.ToString() +
                                                   ", '" + userName + "', NOW());";
                    // Any other entry code adds a new NE record and flags 2.
                    historySatisfactory = 2;
                }
            }
            if (enrollmentHistory.Rows.Count > 1)
            {
                // Several NE records build no history SQL and set 3.
                historySatisfactory = 3;
            }
        }

        /// UPDATE THE WISCONSIN ENROLLMENT HISTORY TABLE
        else if (state == "WI")
        {
            #region Gather Submitted Fields
            // Enrollment type is quoted in the SQL. The boolean flags go in through
            // bool.ToString(), giving True or False, which MySQL reads as 1 or 0.
            string enrollmentType = ddl_enrollment_type.SelectedValue;
            
            bool isPrivateSchoolChoiceParticipant = cb_private_choice_student.Checked;

            bool isCalculatedAttendance = cb_is_calculated_attendance_wi.Checked;

            double actualDaysAttendance = 0;

            try
            {
                // Blank or invalid day counts become 0 rather than failing the add.
                actualDaysAttendance = Convert.ToDouble(txt_actual_days_attendance.Text);
            }
            catch
            {
                actualDaysAttendance = 0;
            }
            
            double possibleDaysAttendance = 0;
            
            try
            {
                possibleDaysAttendance = Convert.ToDouble(txt_possible_days_attendance.Text);
            }
            catch
            {
                possibleDaysAttendance = 0;
            }
            #endregion

            // detect existence of a prior enrollment history record
            DataTable enrollmentHistory = DataAccess.RunSqlQuerywithDataTable("SELECT e.StuRefNum " +
                                                                              ", e.SequenceID " +
                                                                              ", e.DbBuildingNumber " +
                                                                              ", e.EntryCode " +
                                                                              ", e.EntryDate " +
                                                                              ", CAST(CONCAT(Month(e.EntryDate), '/', Day(e.EntryDate), '/', Year(e.EntryDate)) AS CHAR) AS EntryDateString " +
                                                                              ", e.EnrollmentType " +
                                                                              ", e.IsPrivateSchoolChoiceParticipant " +
                                                                              ", e.IsCalculatedAttendance " +
                                                                              ", e.ActualDaysAttendance " +
                                                                              ", e.PossibleDaysAttendance " +
                                                                              ", s.IsMember as orig_enrollmentStatus" +
                                                                              ", IFNULL(ll.LastLocation, 0) as orig_lastLocation " +
                                                                              " FROM " + enrollmentHistTable_WI + " e " +
                                                                              " LEFT JOIN " + stuTable + " s " +
                                                                              " ON e.StuRefNum = s.StuRefNum " +
                                                                              " LEFT JOIN " + attLastLocationTable + " ll " +
                                                                              " ON e.StuRefNum = ll.StuRefNum " +
                                                                              " WHERE e.StuRefNum = " + pStuRefNum + " " +
                                                                              " ORDER BY SequenceID DESC;");

            // WI has no move-in rule. The single prior record is updated when its entry code is
            // "0"; otherwise a new record is added and flagged 2.
            if (enrollmentHistory.Rows.Count == 1)
            {
                bool origMemberFlag = Convert.ToBoolean(enrollmentHistory.Rows[0]["orig_enrollmentStatus"]);
                int origLastLocation = Convert.ToInt32(enrollmentHistory.Rows[0]["orig_lastLocation"]);

                orig_seqID = Convert.ToInt32(enrollmentHistory.Rows[0]["SequenceID"]);
                string origEntryCode = enrollmentHistory.Rows[0]["EntryCode"].ToString();
                string origDbBuildingNumber = enrollmentHistory.Rows[0]["DbBuildingNumber"].ToString();

                DataTable droppedStu = DataAccess.RunSqlQuerywithDataTable("SELECT DayNumber , DropCode FROM " + attTableName + " WHERE StuRefNum = " + pStuRefNum + " AND DropCode IS NOT NULL ORDER BY DayNumber DESC;");

                int origDropCode = 0;
                if (droppedStu.Rows.Count > 0)
                {
                    origDropCode = Convert.ToInt32(droppedStu.Rows[0]["DropCode"]);
                }
               
               if (origEntryCode == "0")
                {
                    // Update enrollment history record for Wisconsin
                    updateSQLStatement = "UPDATE " + enrollmentHistTable_WI + " " +
                                           " SET DbBuildingNumber=" + origDbBuildingNumber + "" +
                                           ",EntryCode=" + addCode + "" +
                                           ",ExitCode='0'" +
                                           ",EntryDate='" + addDateSelected + "'" +
                                           ",ExitDate=NULL" +
                                           ",EnrollmentType='" + enrollmentType + "'" +
                                           ",IsPrivateSchoolChoiceParticipant=" + isPrivateSchoolChoiceParticipant.ToString() +
                                           ",IsCalculatedAttendance=" + isCalculatedAttendance.ToString() +
                                           ",ActualDaysAttendance=" + actualDaysAttendance.ToString() +
                                           ",PossibleDaysAttendance=" + possibleDaysAttendance.ToString() +
                                           ",UpdateUsername = '" + userName + "'" +
                                           ",UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum + " AND SequenceID = " + orig_seqID.ToString() + ";";
                    historySatisfactory = 1;
                }
                else
                {
                    // Create a new enrollment history record for Wisconsin
                    orig_seqID++;
                    // New WI record at the next SequenceID, carrying the prior record's building
                    // number.
                    insertSQLStatement = "INSERT INTO " + enrollmentHistTable_WI + "(StuRefNum,SequenceID,DbBuildingNumber" +
                                                                                  " ,EntryCode,ExitCode,EntryDate,ExitDate" +
                                                                                  ",EnrollmentType" +
                                                                                  " ,IsPrivateSchoolChoiceParticipant" +
                                                                                  " ,IsCalculatedAttendance" +
                                                                                  " ,ActualDaysAttendance" +
                                                                                  " ,PossibleDaysAttendance" +
                                                                                  ",UpdateUsername,UpdateDate) " +
                                                   "VALUES ( " + pStuRefNum + 
                                                        ", " + orig_seqID.ToString() + 
                                                        ", " + origDbBuildingNumber + 
                                                        ", " + addCode + ", 0, '" + addDateSelected + "', NULL" +
                                                        ", '" + enrollmentType + "'" +
                                                        ", " + isPrivateSchoolChoiceParticipant.ToString() +
                                                        ", " + isCalculatedAttendance.ToString() +
                                                        ", " + actualDaysAttendance.ToString() +
                                                        ", " + possibleDaysAttendance.ToString() +
                                                        ", '" + userName + "', NOW());";
                    historySatisfactory = 2;
                }
            }
            if (enrollmentHistory.Rows.Count > 1)
            {
                // Several WI records build no history SQL and set 3.
                historySatisfactory = 3;
            }
        }

        /// EXECUTE ALL THE SQL CHANGES IN A BATCH TRANSACTION
        DataAccess.RunNonQueryTransaction(dayUpdateSQLStatement + dayInsertSQLStatement + activateSQLStatement + updateSQLStatement + insertSQLStatement);

        // This runs after the batch, so LoadAttendanceData, called through
        // UnWithdrawStudentFromCourses, sees the attendance rows just written, including the 5/5
        // days before the add day.
        if (state == "WI")
        {
            // If there are previous drops for this student, then determine when the student is to be scheduled
            string courses_update_sql = UnWithdrawStudentFromCourses(addDateSelected, pStuRefNum);
            // An empty string means no term covers the add date, so there is nothing to run.
            if (courses_update_sql != "")
            {
                DataAccess.RunNonQueryTransaction(courses_update_sql);
            }
        }

        /// REACTIVATE THE STUDENT IN NEXT YEAR'S TABLE IF THE BUILDING HAS MOVED UP
        short nextYear = Convert.ToInt16(Convert.ToInt16(Session["schoolSpecsYear"]) + 1); // i.e. for 2008-2009 school year, it would = 2009

        // When the building has already moved up to next year, the student is also reactivated in
        // next year's Students table. IsIncludeInStateReporting is copied from this year's row,
        // which the batch just set for IA, NE and WI.
        if (SqlGenericFunctions.HasBuildingMoveUpOccurred(Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number), nextYear))
        {
            string sql_students_table_name = SqlTableDefinitions.GetANextYearTablename("Students");
            // this student is reactivated

            string include_in_state_reporting_flag = DataAccess.RunSqlQuerywithDataTable(
                "SELECT IsIncludeInStateReporting FROM " + stuTable + " WHERE StuRefNum = " + pStuRefNum + ";").Rows[0][
                "IsIncludeInStateReporting"].ToString();
            DataAccess.RunNonQueryTransaction("UPDATE " + sql_students_table_name +
                                              " SET IsMember = 1 , " +
                                              " IncludeInAttendance = 1 , " +
                                              " UpdateUsername = '" + userName + "' , " +
                                              " IsIncludeInStateReporting=" + include_in_state_reporting_flag + ", " +
                                              " UpdateDate = NOW()  " +
                                              " WHERE StuRefNum = " + pStuRefNum + ";");
        }

        /// NOTE newly added student to the building
        if (state == "IA" || state == "NE" || state == "WI")
        {
            // IA, NE and WI alerts follow historySatisfactory 1, 2 or 3. All use the key
            // AddStudentScript, so at most one block is registered for the response.
            if (historySatisfactory == 1)
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "AddStudentScript", "<script language='javascript'>alert('Student has been added.  A corresponding enrollment history record was also created.  You may verify the enrollment history on the Student Data page by clicking the Enrollment Tab.'); </script>", false);
            if (historySatisfactory == 2)
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "AddStudentScript", "<script language='javascript'>alert('Student has been added.  An enrollment history record already existed for this student with an entry code other than 1 - Enrolled.  Another record was created with the specified entry code.  You may wish to edit the enrollment history on the Student Data page by clicking the Enrollment Tab.'); </script>", false);
            if (historySatisfactory == 3)
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "AddStudentScript", "<script language='javascript'>alert('Student has been added.  Enrollment history does not correspond to the Add you are performing.  Therefore a corresponding enrollment history record was NOT created. Please manually edit the enrollment history for this student.'); </script>", false);
        }
        else if (state == "MN")
        {
            // MN: 1 means MARSS was updated, 2 means the student did not have exactly one MARSS
            // row, and 3 means the status end code was not 40 or 0.
            if (historySatisfactory == 1)
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "AddStudentScript", "<script language='javascript'>alert('Student has been added.  The corresponding MARSS record was also updated.  You may verify the MARSS data on the Edit Student Data screen by clicking the MARSS Tab.'); </script>", false);
            if (historySatisfactory == 2)
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "AddStudentScript", "<script language='javascript'>alert('Student has been added.  The MARSS data was NOT updated for this student because the student had more than one MARSS record already.  Please manually edit the MARSS data on the Student Data page by clicking the MARSS Tab.'); </script>", false);
            if (historySatisfactory == 3)
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "AddStudentScript", "<script language='javascript'>alert('Student has been added.  The MARSS data was NOT updated for this student because the Status End Code was NOT 40 or 0.  Please manually edit the MARSS data on the Student Data page by clicking the MARSS Tab.'); </script>", false);
        }
        else
        {
            // States without history or MARSS handling get a plain confirmation.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "AddStudentScript", "<script language='javascript'>alert('Student has been added.'); </script>", false);
        }
            

        // update this student's MARSS information if ralsavio
        if (Lic_Specs.CurrentBuildingSpecs().lic_State == "MN")
        {
            // update this StuRefNum's MARSS record if one already exists
            Student.Marss_Setup(11, pStuRefNum, true, userName);
        }

        #region SIF and RalvoBex events

        // IA raises a SIF enrollment change event only for students IsInterestingSifStudent
        // accepts. Other states log a real-time RalvoBex ADD event when the client has it enabled,
        // using the state id looked up from the StuRefNum.
        if (state == "IA")
        {
            if (PrireTia.Common.IsInterestingSifStudent(pStuRefNum))
                PrireTia.Common.Insert_SIF_Event(pStuRefNum, "CHANGE", "StudentSchoolEnrollment", "A", "Add Student");
        }
        else if (Lic_Specs.IsRalvoBexRealTimeEnabledClient())
        {
            string state_id = DalmeVia.Utilities.GetStateIdFromRefNum(conn, pStuRefNum.ToString(), yearTag, state);
            RalvoBexEvents.LogRalvoBexStudentEvent_realTime(conn, "ADD", "StudentExpanded", true, state_id, pStuRefNum, userName, yearTag, "Add Student: ");
        }
        #endregion

        /// CLEAR FIELDS TO MAKE WAY FOR NEXT STUDENT TO BE ADDED
        // the student just added is filtered out when the list loads
        Session["studentID"] = null;
        // Reloading after clearing Session drops the added student from the list, because the add
        // day now carries an AddCode with no DropCode.
        LoadStudents();
        if (lbox_students.Items.Count > 0)
        {
            lbox_students.SelectedIndex = 0;
        }
        else
        {
            // An empty list leaves nothing selected.
            lbox_students.SelectedIndex = -1;
        }

        // Clearing the day forces a new day choice, which is the step that re-enables the button.
        lbox_days.SelectedIndex = -1;

        // Load Enrollment Entry Codes
        if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA")
        {
            string buildingNumber = Lic_Specs.CurrentBuildingSpecs().lic_Number;
            if (Iowa_thread_safe.IsIowaNonpublicSchool(conn, yearTag, buildingNumber))
            {
                ddl_entry_code.SelectedValue = "81";
            }
            else
                ddl_entry_code.SelectedValue = "1";
        }

        // Load Entry Types
        if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA")
        {
            ddl_entry_type.SelectedValue = "";
        }

        btn_add.Enabled = false;
        btn_add.ForeColor = Color.Gray;
        
        if (state == "IA")
        {
            // IA defaults are restored here, while IEP level, county, resident fields and the
            // checkboxes keep their last values.
            ddl_foster_care.SelectedValue = "0";
            ddl_school_of_origin.SelectedValue = "99";
            ddl_dual_enrollment.SelectedValue = "99";
            ddl_service_facility_type.SelectedValue = "99";
            txt_fte.Text = "1.00";
            ph_iowa_only.Visible = true;
            ph_non_iowa.Visible = false;
        }
        else if (state == "NE")
        {
            // NE defaults match Page_Load, including the LEA fallback to "0" when the LEA id is
            // missing from the list.
            ddl_ne_residency_status.SelectedValue = "0";
            try
            {
                ddl_district_of_residence.SelectedValue = Common.GetLeaId(yearTag).ToString();
            }
            catch
            {
                ddl_district_of_residence.SelectedValue = "0";
            }
            ddl_school_of_residence.SelectedValue = "0";
            ddl_expected_high_school_of_graduation.SelectedValue = "0";
            txt_ne_fte.Text = "100";
            cb_is_calculated_attendance_ne.Checked = true;
            txt_days_enrolled.Text = "";
            txt_days_enrolled.Enabled = false;
            txt_fte.Text = "0";
        }
        else if (state == "WI")
        {
            ddl_enrollment_type.SelectedValue = "P";
            cb_private_choice_student.Checked = false;
            cb_is_calculated_attendance_wi.Checked = true;
            txt_actual_days_attendance.Text = "";
            txt_actual_days_attendance.Enabled = false;
            txt_possible_days_attendance.Text = "";
            txt_possible_days_attendance.Enabled = false;
            txt_fte.Text = "0";
        }
        else if (state == "MN")
        {
            ddl_primary_disability_mn.SelectedValue = "0";
            ddl_homeless_mn.SelectedValue = "0";
            txt_fte.Text = "0";
        }
        else
        {
            // Other states have the default add code reselected and the non-IA section shown.
            ph_non_iowa.Visible = true;
            ddl_add_code.SelectedValue = Attendance.GetDefaultAddCode(state);
            ph_iowa_only.Visible = false;
            txt_fte.Text = "0";
        }

        // ph_course_override is shown exactly when the deny panel is hidden. For IA, NE and WI,
        // the history check hid that panel before this add passed.
        if (ph_iowa_only_deny.Visible == false)
        {
            ph_course_override.Visible = true;
        }
        else
        {
            ph_course_override.Visible = false;
        }

        // Enable Panel and refresh panel update
        update_panel_main.Update();
    }

    /// <summary>
    /// MARSS is updated only for status end codes "40" and "0". An empty label value fails the
    /// test.
    /// </summary>
    protected bool IsOkToUpdateMARSS(string status_end_code)
    {
        if (status_end_code == "40" || status_end_code == "0")
            return true;

        return false;
    }

    /// <summary>
    /// Returns false, and shows a message in the deny panel, when the IA history cannot take a
    /// plain add. That happens with one record whose exit code is not "0" (unless the student is a
    /// non-member with no drop and a positive last location), or with more than one record. A
    /// student with no record passes.
    /// </summary>
    protected bool CheckForQuestionableEnrollmentHistory_IA(string stuRefNum, System.Web.UI.Page currentPage)
    {
        string attTableName = SqlTableDefinitions.GetAYearTablename("Attendance");
        string enrollmentHistTable = SqlTableDefinitions.GetAYearTablename("EnrollmentHistoryV3");
        string stuTable = SqlTableDefinitions.GetAYearTablename("Students");
        string attLastLocationTable = SqlTableDefinitions.GetAYearTablename("AttLastLocation");

        bool allowInsertStatement = true;
        // Hidden first, so a message from an earlier refused click does not linger when this click
        // passes.
        ph_iowa_only_deny.Visible = false;

        // detect existence of a prior enrollment history record
        DataTable enrollmentHistory = DataAccess.RunSqlQuerywithDataTable("SELECT e.StuRefNum " +
                                                                          ", e.SequenceID " +
                                                                          ", e.ResidentDistrict " +
                                                                          ", e.EntryCode " +
                                                                          ", e.EntryType " +
                                                                          ", e.EntryDate " +
                                                                          ", CAST(CONCAT(Month(e.EntryDate), '/', Day(e.EntryDate), '/', Year(e.EntryDate)) AS CHAR) AS EntryDateString " +
                                                                          ", e.ExitCode " +
                                                                          ", e.DestinationLocation " +
                                                                          ", e.DestinationCode " +
                                                                          ", s.IsMember as orig_enrollmentStatus" +
                                                                          ", IFNULL(ll.LastLocation,0) as orig_lastLocation " +
                                                                          " FROM " + enrollmentHistTable + " e " +
                                                                          " LEFT JOIN " + stuTable + " s " +
                                                                          " ON e.StuRefNum = s.StuRefNum " +
                                                                          " LEFT JOIN " + attLastLocationTable + " ll " +
                                                                          " ON e.StuRefNum = ll.StuRefNum " +
                                                                          " WHERE e.StuRefNum = " + stuRefNum + " " +
                                                                          " ORDER BY SequenceID DESC;");

        if (enrollmentHistory.Rows.Count == 1)
        {
            bool origMemberFlag = Convert.ToBoolean(enrollmentHistory.Rows[0]["orig_enrollmentStatus"]);
            int origLastLocation = Convert.ToInt32(enrollmentHistory.Rows[0]["orig_lastLocation"]);
            string origExitCode = enrollmentHistory.Rows[0]["ExitCode"].ToString();

            // The drop lookup uses pStuRefNum, the same value btn_add_Click passes in as
            // stuRefNum.
            DataTable droppedStu = DataAccess.RunSqlQuerywithDataTable("SELECT att.DayNumber , att.DropCode FROM " + attTableName + " att WHERE att.StuRefNum = " + pStuRefNum + " AND att.DropCode IS NOT NULL ORDER BY att.DayNumber DESC;");

            int origDropCode = 0;
            if (droppedStu.Rows.Count > 0)
            {
                origDropCode = Convert.ToInt32(droppedStu.Rows[0]["DropCode"]);
            }

            // Check for errant ADD because of previous drop code or move
            if (((origMemberFlag) || (origDropCode != 0) || (origLastLocation <= 0)) && (origExitCode != "0"))
            {
                // Example: a member whose only record has exit code "3" is refused, while a
                // non-member with no drop and last location 2 passes whatever the exit code.
                lbl_iowa_only_deny.Text = "An enrollment history record already existed for this student with an exit code other than 0 - Not Applicable.  Please use Reenter Student instead or correct the student's enrollment history before proceeding with Add Student.";
                ph_iowa_only_deny.Visible = true;
                allowInsertStatement = false;
            }
        }
        else if (enrollmentHistory.Rows.Count > 1)
        {
            lbl_iowa_only_deny.Text = "More than one enrollment history record already existed for this student.  Please use Reenter Student instead or correct the student's enrollment history before proceeding with Add Student.";
            ph_iowa_only_deny.Visible = true;
            allowInsertStatement = false;
        }

        // Refreshes the panel so the partial postback shows the deny message or its removal.
        update_panel_main.Update();
        return allowInsertStatement;
    }

    /// <summary>
    /// Same test as the IA check, but against the NE history table, and an exit code counts as set
    /// whenever its text is not empty. A NULL exit code reads as "" and passes, while "0" counts as
    /// assigned.
    /// </summary>
    protected bool CheckForQuestionableEnrollmentHistory_NE(string stuRefNum, System.Web.UI.Page currentPage)
    {
        string attTableName = SqlTableDefinitions.GetAYearTablename("Attendance");
        string enrollmentHistTable = SqlTableDefinitions.GetAYearTablename("EnrollmentHistory_NE");
        string stuTable = SqlTableDefinitions.GetAYearTablename("Students");
        string attLastLocationTable = SqlTableDefinitions.GetAYearTablename("AttLastLocation");

        bool allowInsertStatement = true;
        ph_iowa_only_deny.Visible = false;

        // detect existence of a prior enrollment history record
        DataTable enrollmentHistory = DataAccess.RunSqlQuerywithDataTable("SELECT e.StuRefNum " +
                                                                          ", e.SequenceID " +
                                                                          ", e.EntryCode " +
                                                                          ", e.EntryDate " +
                                                                          ", CAST(CONCAT(Month(e.EntryDate), '/', Day(e.EntryDate), '/', Year(e.EntryDate)) AS CHAR) AS EntryDateString " +
                                                                          ", e.ExitCode " +
                                                                          ", s.IsMember as orig_enrollmentStatus" +
                                                                          ", IFNULL(ll.LastLocation,0) as orig_lastLocation " +
                                                                          " FROM " + enrollmentHistTable + " e " +
                                                                          " LEFT JOIN " + stuTable + " s " +
                                                                          " ON e.StuRefNum = s.StuRefNum " +
                                                                          " LEFT JOIN " + attLastLocationTable + " ll " +
                                                                          " ON e.StuRefNum = ll.StuRefNum " +
                                                                          " WHERE e.StuRefNum = " + stuRefNum + " " +
                                                                          " ORDER BY SequenceID DESC;");

        if (enrollmentHistory.Rows.Count == 1)
        {
            bool origMemberFlag = Convert.ToBoolean(enrollmentHistory.Rows[0]["orig_enrollmentStatus"]);
            int origLastLocation = Convert.ToInt32(enrollmentHistory.Rows[0]["orig_lastLocation"]);
            string origExitCode = enrollmentHistory.Rows[0]["ExitCode"].ToString();

            DataTable droppedStu = DataAccess.RunSqlQuerywithDataTable("SELECT DayNumber , DropCode FROM " + attTableName + " WHERE StuRefNum = " + pStuRefNum + " AND DropCode IS NOT NULL ORDER BY DayNumber DESC;");

            int origDropCode = 0;
            if (droppedStu.Rows.Count > 0)
            {
                origDropCode = Convert.ToInt32(droppedStu.Rows[0]["DropCode"]);
            }

            // Check for errant ADD because of previous drop code or move
            if (((origMemberFlag) || (origDropCode != 0) || (origLastLocation <= 0)) && (origExitCode != ""))
            {
                lbl_iowa_only_deny.Text = "An enrollment history record already existed for this student with an exit code assigned.  Please use Reenter Student instead or correct the student's enrollment history before proceeding with Add Student.";
                ph_iowa_only_deny.Visible = true;
                allowInsertStatement = false;
            }
        }
        else if (enrollmentHistory.Rows.Count > 1)
        {
            lbl_iowa_only_deny.Text = "More than one enrollment history record already existed for this student.  Please use Reenter Student instead or correct the student's enrollment history before proceeding with Add Student.";
            ph_iowa_only_deny.Visible = true;
            allowInsertStatement = false;
        }

        update_panel_main.Update();
        return allowInsertStatement;
    }

    /// <summary>
    /// Same test as the IA check against the WI history table: exit code "0", or the move-in case,
    /// passes; any other single record, or several records, fails.
    /// </summary>
    protected bool CheckForQuestionableEnrollmentHistory_WI(string stuRefNum, System.Web.UI.Page currentPage)
    {
        string attTableName = SqlTableDefinitions.GetAYearTablename("Attendance");
        string enrollmentHistTable = SqlTableDefinitions.GetAYearTablename("EnrollmentHistory_WI");
        string stuTable = SqlTableDefinitions.GetAYearTablename("Students");
        string attLastLocationTable = SqlTableDefinitions.GetAYearTablename("AttLastLocation");

        bool allowInsertStatement = true;
        ph_iowa_only_deny.Visible = false;

        // detect existence of a prior enrollment history record
        DataTable enrollmentHistory = DataAccess.RunSqlQuerywithDataTable("SELECT e.StuRefNum " +
                                                                          ", e.SequenceID " +
                                                                          ", e.EntryCode " +
                                                                          ", e.EntryDate " +
                                                                          ", CAST(CONCAT(Month(e.EntryDate), '/', Day(e.EntryDate), '/', Year(e.EntryDate)) AS CHAR) AS EntryDateString " +
                                                                          ", e.ExitCode " +
                                                                          ", s.IsMember as orig_enrollmentStatus" +
                                                                          ", IFNULL(ll.LastLocation,0) as orig_lastLocation " +
                                                                          " FROM " + enrollmentHistTable + " e " +
                                                                          " LEFT JOIN " + stuTable + " s " +
                                                                          " ON e.StuRefNum = s.StuRefNum " +
                                                                          " LEFT JOIN " + attLastLocationTable + " ll " +
                                                                          " ON e.StuRefNum = ll.StuRefNum " +
                                                                          " WHERE e.StuRefNum = " + stuRefNum + " " +
                                                                          " ORDER BY SequenceID DESC;");
        if (enrollmentHistory.Rows.Count == 1)
        {
            bool origMemberFlag = Convert.ToBoolean(enrollmentHistory.Rows[0]["orig_enrollmentStatus"]);
            int origLastLocation = Convert.ToInt32(enrollmentHistory.Rows[0]["orig_lastLocation"]);
            string origExitCode = enrollmentHistory.Rows[0]["ExitCode"].ToString();

            DataTable droppedStu = DataAccess.RunSqlQuerywithDataTable("SELECT DayNumber , DropCode FROM " + attTableName + " WHERE StuRefNum = " + pStuRefNum + " AND DropCode IS NOT NULL ORDER BY DayNumber DESC;");

            int origDropCode = 0;
            if (droppedStu.Rows.Count > 0)
            {
                origDropCode = Convert.ToInt32(droppedStu.Rows[0]["DropCode"]);
            }

            // Check for errant ADD because of previous drop code or move
            if (((origMemberFlag) || (origDropCode != 0) || (origLastLocation <= 0)) && (origExitCode != "0"))
            {
                lbl_iowa_only_deny.Text = "An enrollment history record already existed for this student with an exit code other than 0 - Not Applicable.  Please use Reenter Student instead or correct the student's enrollment history before proceeding with Add Student.";
                ph_iowa_only_deny.Visible = true;
                allowInsertStatement = false;
            }
        }
        else if (enrollmentHistory.Rows.Count > 1)
        {
            lbl_iowa_only_deny.Text = "More than one enrollment history record already existed for this student.  Please use Reenter Student instead or correct the student's enrollment history before proceeding with Add Student.";
            ph_iowa_only_deny.Visible = true;
            allowInsertStatement = false;
        }

        update_panel_main.Update();
        return allowInsertStatement;
    }

    /// <summary>
    /// Returns the student's attendance rows between the first and last school day, with day date,
    /// AM/PM descriptions and state-specific add and drop descriptions. Days the building does not
    /// define are then removed. UnWithdrawStudentFromCourses relies on the row order to find the
    /// day before the add date.
    /// </summary>
    protected DataTable LoadAttendanceData(string StuRefNum)
    {
        /// SET UP THE TABLE NAMES
        string sqlsumtablename = SqlTableDefinitions.GetAYearTablename("DayNames");
        string attendanceTableName = SqlTableDefinitions.GetAYearTablename("Attendance_View");
        string infotable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", 0);
        string attendanceEventCategoryDescriptorTable = "static_AttendanceEventCategoryDescriptor_NE";
        string amPmCodesTableName = "static_attendanceampmcodes";
        DataTable ipDT = DataAccess.RunSqlQuerywithDataTable("SELECT FirstSchoolDayNumber, LastSchoolDayNumber FROM " + infotable + ";");

        // The first and last school day numbers bound the DayNumber range of the query below.
        int ipdays = Convert.ToInt32(ipDT.Rows[0]["FirstSchoolDayNumber"]);

        int opdays = Convert.ToInt32(ipDT.Rows[0]["LastSchoolDayNumber"]);


        /// SET UP THE STATE
        string state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
        string attendanceCodesAddTableName = Attendance_thread_safe.GetAttendanceAddCodesTableNameByState(state);
        string attendanceCodesDropTableName = Attendance_thread_safe.GetAttendanceDropCodesTableNameByState(state);

        string attendanceCodeFilter = "";
        short schoolSpecsYear = Convert.ToInt16(Session["schoolSpecsYear"]);

        /// CREATE THE QUERY STRING
        string queryString = "SELECT a.StuRefNum , a.DayNumber , CAST(d.DayDate AS Char(10)) AS DayDate, a.AMcode , a.PMcode , a.Descriptor , a.AddCode , a.DropCode ";
        // Only NE joins the event category descriptor. Other states return an empty Description,
        // so every state gets the same columns.
        if (state == "NE")
        {
            queryString = queryString + ", aecd.Description ";
        }
        else
        {
            queryString = queryString + ", '' AS Description ";
        }
        // Descriptions fall back to the numeric code when the lookup text is empty. MN shows code
        // and title joined by a dash, for example code 3 with a title gives "3-" followed by the
        // title.
        if (state == "IA")
        {
            queryString = queryString + ",(CASE WHEN x1.EnrollmentEntryCodeDescription='' THEN CAST(a.AddCode AS CHAR) ELSE CAST(x1.EnrollmentEntryCodeDescription AS CHAR) END) AS AddCodeDesc " +
                                       ",(CASE WHEN x2.EnrollmentExitCodeDescription='' THEN CAST(a.DropCode AS CHAR) ELSE CAST(x2.EnrollmentExitCodeDescription AS CHAR) END) AS DropCodeDesc ";
        }
        else if (state == "MN")
        {
            queryString = queryString + ",(CASE WHEN x1.Title='' THEN CAST(x1.Code AS CHAR) ELSE CONCAT(x1.Code, '-',x1.Title) END) AS AddCodeDesc " +
                                       ",(CASE WHEN x2.Title='' THEN CAST(x2.Code AS CHAR) ELSE CONCAT(x2.Code, '-',x2.Title) END) AS DropCodeDesc ";
        }
        else
        {
            queryString = queryString + ",(CASE WHEN x1.AddCodeDesc='' THEN CAST(a.AddCode AS CHAR) ELSE CAST(x1.AddCodeDesc AS CHAR) END) AS AddCodeDesc " +
                                       ",(CASE WHEN x2.DropCodeDesc='' THEN CAST(a.DropCode AS CHAR) ELSE CAST(x2.DropCodeDesc AS CHAR) END) AS DropCodeDesc ";
        }
        // AM/PM code 0 displays as "."; other codes take their text from the shared AM/PM
        // description table.
        queryString = queryString + ", (CASE WHEN a.AMcode='0' THEN CAST('.' AS CHAR) ELSE CAST(x3.AMPMDescription AS CHAR) END) AS AM_code_desc " +
                                        ", (CASE WHEN a.PMcode='0' THEN CAST('.' AS CHAR) ELSE CAST(x4.AMPMDescription AS CHAR) END) AS PM_code_desc " +
                                        "FROM " + attendanceTableName + " a \r\n" +
                                        "LEFT JOIN " + sqlsumtablename + " d \r\n" +
                                        "  ON a.DayNumber = d.DayNumber ";
        if (state == "IA")
        {
            queryString = queryString +
                                        "LEFT JOIN " + attendanceCodesAddTableName + " x1 " +
                                        "  ON x1.EnrollmentEntryCode = a.AddCode " +
                                        "LEFT JOIN " + attendanceCodesDropTableName + " x2 " +
                                        "  ON x2.EnrollmentExitCode = a.DropCode ";
            // Year filters keep only code rows active in the school year. The IS NULL tests let
            // days without a code through; for example, year 2024 keeps a code valid from 2020
            // with no end year.
            attendanceCodeFilter = " AND (x1.StartYearAsOfFall IS NULL OR x1.StartYearAsOfFall <= " + schoolSpecsYear.ToString() + ") " +
                                    " AND (x1.EndYearAsOfFall IS NULL OR x1.EndYearAsOfFall >= " + schoolSpecsYear.ToString() + ") " +
                                    " AND (x2.StartYearAsOfFall IS NULL OR x2.StartYearAsOfFall <= " + schoolSpecsYear.ToString() + ") " +
                                    " AND (x2.EndYearAsOfFall IS NULL OR x2.EndYearAsOfFall >= " + schoolSpecsYear.ToString() + ") ";
        }
        else if (state == "MN")
        {
            queryString = queryString +
                                        "LEFT JOIN " + attendanceCodesAddTableName + " x1 " +
                                        "  ON x1.Code = a.AddCode " +
                                        "LEFT JOIN " + attendanceCodesDropTableName + " x2 " +
                                        "  ON x2.Code = a.DropCode ";
            attendanceCodeFilter = " AND (x1.StartYearAsOfFall IS NULL OR x1.StartYearAsOfFall <= " + schoolSpecsYear.ToString() + ") " +
                                    " AND (x1.EndYearAsOfFall IS NULL OR x1.EndYearAsOfFall >= " + schoolSpecsYear.ToString() + ") ";
        }
        else if (state == "NE")
        {
            // NE puts the descriptor's year filter in the join, so a missing descriptor leaves
            // Description null instead of dropping the day. Only drop codes are year-filtered in
            // the WHERE clause.
            queryString = queryString +
                                        "LEFT JOIN " + attendanceCodesAddTableName + " x1 " +
                                        "  ON x1.AddCode = a.AddCode " +
                                        "LEFT JOIN " + attendanceCodesDropTableName + " x2 " +
                                        "  ON x2.DropCode = a.DropCode " +
                                        "LEFT JOIN " + attendanceEventCategoryDescriptorTable + " aecd " +
                                        "  ON aecd.Code = a.Descriptor " +
                                        " AND (aecd.StartYearAsOfFall IS NULL OR aecd.StartYearAsOfFall <= " + schoolSpecsYear.ToString() + ") " +
                                        " AND (aecd.EndYearAsOfFall IS NULL OR aecd.EndYearAsOfFall >= " + schoolSpecsYear.ToString() + ") ";
            attendanceCodeFilter = " AND (x2.StartYearAsOfFall IS NULL OR x2.StartYearAsOfFall <= " + schoolSpecsYear.ToString() + ") " +
                                    " AND (x2.EndYearAsOfFall IS NULL OR x2.EndYearAsOfFall >= " + schoolSpecsYear.ToString() + ") ";
        }
        else
        {
            queryString = queryString +
                                        "LEFT JOIN " + attendanceCodesAddTableName + " x1 \r\n" +
                                        "  ON x1.AddCode = a.AddCode " +
                                        "LEFT JOIN " + attendanceCodesDropTableName + " x2 \r\n" +
                                        "  ON x2.DropCode = a.DropCode ";
        }

        queryString = queryString +
                                    "LEFT JOIN " + amPmCodesTableName + " x3 \r\n" +
                                    "  ON x3.AmPmCode = a.AMcode " +
                                    "LEFT JOIN " + amPmCodesTableName + " x4 \r\n" +
                                    "  ON x4.AmPmCode = a.PMcode " +
                                    "WHERE a.StuRefNum = " + StuRefNum + " " +
                                    attendanceCodeFilter +
                                    "AND a.DayNumber >= " + ipdays.ToString() + " " +
                                    "AND a.DayNumber <= " + opdays.ToString() + " " +
                                    "ORDER BY a.DayNumber ASC;";
        DataTable dataTable_attendanceData = DataAccess.RunSqlQuerywithDataTable(queryString);

        // Drop days not defined for the building from the datatable silently
        int currentbuilding = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        string currentyear = HttpContext.Current.Session["currentSQLYear"].ToString();
        // Uses the same day list as LoadDays, so the result agrees with the days shown on the
        // page.
        DataTable lookuptable_days = Common.LoadDaysByBuilding(currentbuilding, currentyear);
        int task_number;

        // Deleting inside the loop keeps indexes stable for rows loaded unchanged, because Delete
        // only marks them and AcceptChanges removes them afterwards.
        for (int i = 0; i < dataTable_attendanceData.Rows.Count; i++)
        {
            task_number = Convert.ToInt32(dataTable_attendanceData.Rows[i]["DayNumber"]);
            if (lookuptable_days.Select("DayNumber = " + task_number).Length == 0)
            {
                dataTable_attendanceData.Rows[i].Delete();
            }
        }
        dataTable_attendanceData.AcceptChanges();
        return dataTable_attendanceData;
    }

    /// <summary>
    /// Builds, without running, one UPDATE that resets FromDate and ToDate on the student's
    /// schedule rows for the terms covering the add date. When every such term started before the
    /// add date, FromDate becomes the add date, unless the previous defined school day lacks code
    /// 5. All other cases set both dates to NULL. Returns an empty string when no term covers the
    /// date.
    /// </summary>
    protected string UnWithdrawStudentFromCourses(string fromDate, string StuRefNum)
    {
        string students_sched_tablename = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string course_sections_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string sqlupdates_InMaster = "";

        // Determine if there are any terms defined that overlap with the Add, then determined if there is a drop record for those days
        DateTime fromDateReal = Convert.ToDateTime(fromDate);
        // Only terms whose start and end enclose the add date come back, so every start date here
        // is on or before the add date.
        DataTable dt_terms = GetCurrentTermInfo(fromDate);

        if (dt_terms.Rows.Count != 0)
        {
            DateTime startDate;
            bool earliestStartDate = true;
            foreach (DataRow row in dt_terms.Rows)
            {
                try
                {
                    startDate = Convert.ToDateTime(row["CurrentTermStartDate"]);
                }
                catch
                {
                    // An unreadable start date counts as 1/1/1900, that is, before the add date,
                    // and so never clears the flag.
                    startDate = Convert.ToDateTime("1/1/1900");
                }

                // A term starting on or after the add date clears the flag, which leads to the
                // NULL-dates update below.
                if (startDate.CompareTo(fromDateReal) != -1)
                {
                    earliestStartDate = false;
                }
            }

            // Create terms SQL list
            string termList = "(";
            foreach (DataRow row in dt_terms.Rows)
            {
                // Example: term codes 5 and 3 give "(5,3)" once the trailing comma is trimmed.
                // dt_terms is non-empty here, so the list is never "()".
                termList = termList + row["CurrentTermCode"].ToString() + ",";
            }
            termList = termList.Substring(0, termList.Length - 1) + ")";

            // If it is the earliest term, determine if a dropcode has been assigned for the start day of the nearest start date
            if (earliestStartDate)
            {
                // If the earliest term found starts before the current add date, then we should determine whether a drop day has been assigned for the day just prior
                DataTable enr_dt = LoadAttendanceData(StuRefNum);
                string search_date = fromDateReal.ToString("yyyy-MM-dd");
                // MySQL casts a DATE to YYYY-MM-DD text, the same form as search_date, so the row
                // for the add day is found by string match.
                DataRow[] filteredrows = enr_dt.Select("DayDate = '" + search_date + "'");
                if (filteredrows.Length != 0)
                {
                    DataRow workingrow = filteredrows[0];
                    int indexofworkingrow = enr_dt.Rows.IndexOf(workingrow);
                    // The row before is the previous defined school day, because rows are ordered
                    // by DayNumber and undefined days were removed.
                    int indexofpreviousday = indexofworkingrow - 1;
                    if (indexofpreviousday >= 0)
                    {
                        DataRow workingrow_previousday = enr_dt.Rows[indexofpreviousday];
                        int amcode = Convert.ToInt16(workingrow_previousday["AmCode"]);
                        int pmcode = Convert.ToInt16(workingrow_previousday["PmCode"]);
                        // btn_add_Click runs its batch first, and that batch writes days before
                        // the add day as 5/5. So when the previous row is one of those days, this
                        // stays true.
                        earliestStartDate = (amcode == 5 || pmcode == 5); // previous day was a dropday, do not overwrite the dates, just remove them
                    }
                }

                // Good to apply the new dates
                if (earliestStartDate)
                {
                    // An empty add date builds no statement, and the method returns an empty
                    // string.
                    if (fromDate.Length != 0)
                    {
                        sqlupdates_InMaster = "UPDATE " + students_sched_tablename + " sg " +
                                                    "JOIN " + course_sections_tablename + " cs " +
                                                        "ON (cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections) " +
                                                    "SET FromDate = '" + fromDate + "', ToDate = NULL " +
                                                    "WHERE StuRefNum = " + StuRefNum + " " +
                                                    "AND cs.TermCode IN " + termList + ";";
                    }
                }
                // Ignore the dates because it would overwrite valid dates if they exist
                else
                {
                    sqlupdates_InMaster = "UPDATE " + students_sched_tablename + " sg " +
                                                    "JOIN " + course_sections_tablename + " cs " +
                                                        "ON (cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections) " +
                                                    "SET FromDate = NULL, ToDate = NULL " +
                                                    "WHERE StuRefNum = " + StuRefNum + " " +
                                                    "AND cs.TermCode IN " + termList + ";";
                }
            }
            else
            {
                // At least one covering term starts on or after the add date, so the schedule
                // dates are cleared rather than set.
                sqlupdates_InMaster = "UPDATE " + students_sched_tablename + " sg " +
                                                "JOIN " + course_sections_tablename + " cs " +
                                                    "ON (cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections) " +
                                                "SET FromDate = NULL, ToDate = NULL " +
                                                "WHERE StuRefNum = " + StuRefNum + " " +
                                                "AND cs.TermCode IN " + termList + ";";
            }
        }
        return sqlupdates_InMaster;
    }

    /// <summary>
    /// Lists the building's terms whose dates enclose the add date, excluding term codes 1 and 17.
    /// The join to Static_Terms keeps only listed codes. Dates come back as mm/dd/yyyy, with the
    /// highest term code first.
    /// </summary>
    protected DataTable GetCurrentTermInfo(string add_date)
    {
        string sysinfo_termdates_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_TermDates");
        string static_terms_tablename = "Static_Terms";
        return DataAccess.RunSqlQuerywithDataTable("SELECT td.TermCode AS CurrentTermCode , DATE_FORMAT(td.StartDate, '%m/%d/%Y') AS CurrentTermStartDate , DATE_FORMAT(td.EndDate, '%m/%d/%Y') AS CurrentTermEndDate FROM " + sysinfo_termdates_tablename + " as td JOIN " + static_terms_tablename + " as s ON td.TermCode = s.TermCode WHERE td.StartDate <= '" + Common_thread_safe.ReformatDateForMySQL(add_date) + "' AND td.EndDate >= '" + Common_thread_safe.ReformatDateForMySQL(add_date) + "' AND td.TermCode NOT IN (1,17) ORDER BY td.TermCode DESC;");
    }
}
