/*
 * Re-enters a student whose attendance row on the last school day has AM and PM code 5, on a
 * chosen day, and writes the state-specific follow-up records for IA, NE, WI or MN. Page_Load
 * shows the certification or district panels, binds the student list, day list and state
 * dropdowns, and sets their defaults. LoadStudentInfo fills the form from the selected student and
 * keeps that student's StuRefNum in ViewState through pStuRefNum. btn_add_Click validates, builds
 * the SQL for attendance, student flags, enrollment history and WI course dates, and runs it in
 * one batch. It then logs events, shows an alert chosen by addType and resets the form to its
 * Page_Load defaults.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Drawing;
using MySql.Data.MySqlClient;
using TelmeLio;
using PrireTia;
using CalroLin;
using RalraTo;
using NorleTro;
using GalmeNia;
using PrinoTec;
using DalmeVia;



/// <summary>
/// Page class behind the re-enter screen; its protected control fields are bound to the markup by
/// name, and pStuRefNum is the only property it declares.
/// </summary>
public class reenter_student : System.Web.UI.Page
{
    protected progress ucProgress;
    /// <summary>
    /// Page_Load sets this panel and pnl_notindistrict from Lic_Specs.LoggedIntoDistrict, and hides
    /// both while a precertification panel is shown.
    /// </summary>
    protected Panel pnl_indistrict;
    protected Label lbl_indistrict;
    /// <summary>
    /// On first load each precertification panel is shown only when the building's state matches
    /// and that state is not certified for the start year.
    /// </summary>
    protected Panel pnl_iowa_precertification;
    protected Label Label1;
    protected Panel pnl_nebraska_precertification;
    protected Label Label3;
    protected Panel pnl_wisconsin_precertification;
    protected Label Label4;
    protected Panel pnl_notindistrict;
    /// <summary>
    /// The day-list, foster-care and add-button handlers each call Update() on this panel so their
    /// control changes are sent back to the browser.
    /// </summary>
    protected UpdatePanel update_panel_main;
    /// <summary>
    /// Receives the building's state code on first load.
    /// </summary>
    protected HiddenField hdn_state_value;
    protected Label lbl_find;
    protected TextBox txt_find;
    protected AjaxControlToolkit.TextBoxWatermarkExtender txt_find_wme;
    protected Label lbl_days;
    /// <summary>
    /// Bound by LoadStudents with FullName as text and StudentID as value; changing the selection
    /// reloads the form through LoadStudentInfo.
    /// </summary>
    protected ListBox lbox_students;
    /// <summary>
    /// Bound by LoadDays with DayNumber as value; btn_add_Click uses the value as the re-entry day
    /// and cuts the enrollment date out of the item text.
    /// </summary>
    protected ListBox lbox_days;
    protected PlaceHolder ph_nebraska_only;
    protected Label lbl_add_code;
    /// <summary>
    /// Bound only for NE; its value becomes the attendance AddCode and the NE history EntryCode.
    /// </summary>
    protected DropDownList ddl_add_code;
    protected PlaceHolder ph_nebraska_enrollment_history_only;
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
    /// <summary>
    /// While checked, txt_days_enrolled is disabled; btn_add_Click still reads the box and stores 0
    /// when it is blank or not a number.
    /// </summary>
    protected CheckBox cb_is_calculated_attendance_ne;
    protected Label lbl_days_enrolled;
    protected TextBox txt_days_enrolled;


    
    protected PlaceHolder ph_wisconsin_only;
    protected Label lbl_Head_Edit_enrollment_type;
    /// <summary>
    /// Bound for WI from the WI profile's enrollment types, with "P" selected by default.
    /// </summary>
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
    /// Shown only for MN; LoadStudentInfo fills these fields from the student's newest record in
    /// the Marss table.
    /// </summary>
    protected PlaceHolder ph_ralsavio_only;
    protected Label lbl_Head_dbBldgNum;
    protected Label lbl_dbBldgNum;
    protected Label lbl_Head_status_end_code;
    /// <summary>
    /// Holds StatusEndCode of the newest Marss record; btn_add_Click passes its text to
    /// IsOkToUpdateMARSS to decide whether a new record is inserted.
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
    /// <summary>
    /// LoadDays fills this label in red with Attendance_thread_safe.NoDaysDefinedErrorMessage when
    /// the building has no days.
    /// </summary>
    protected Label lbl_no_days_warning;
    protected Label lbl_entry_code;
    /// <summary>
    /// Bound only for IA; its value becomes both the attendance AddCode and the IA history
    /// EntryCode.
    /// </summary>
    protected DropDownList ddl_entry_code;
    protected Label lbl_entry_type;
    protected DropDownList ddl_entry_type;
    protected Label lbl_resident_district;
    protected TextBox txt_resident_district;
    protected Label lbl_resident_county;
    protected TextBox txt_resident_county;
    protected Label lbl_fte;
    /// <summary>
    /// Shared by several states: IA starts it at 1.00 and btn_add_Click turns it into a whole
    /// percentage, while NE, MN and other states only set it to 0.
    /// </summary>
    protected TextBox txt_fte;
    protected Label lbl_foster_care;
    protected DropDownList ddl_foster_care;
    protected PlaceHolder ph_school_of_origin;
    protected Label lbl_school_of_origin;
    /// <summary>
    /// Starts at 99 and disabled; ddl_foster_care_selectedIndexChanged enables it only for foster
    /// care values 1 or 2.
    /// </summary>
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
    /// Disabled and greyed after first load and after each save; lbox_days_OnSelectedIndexChanged
    /// enables it when a day is picked while a student is selected.
    /// </summary>
    protected Button btn_add;

    /// <summary>
    /// Keeps the selected student's StuRefNum in ViewState so it survives the postback between
    /// LoadStudentInfo and btn_add_Click; returns an empty string until it is set.
    /// </summary>
    public string pStuRefNum
    {
        get
        {
            if (ViewState["StuRefNum"] != null)
                return (string)(ViewState["StuRefNum"]);
            else
                return string.Empty;
        }
        set
        {
            ViewState["StuRefNum"] = value;
        }
    }

    /// <summary>
    /// The values computed above the IsPostBack check are recomputed on every request, postbacks
    /// included, while all control setup below runs only on the first request.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        string tableName = SqlTableDefinitions.GetAYearTablename("Students");
        string state = Lic_Specs.GetABuildingSpecsByIndex( 0 ).lic_State;
        // Start year of the school year, read from Session; every year-based visibility rule below
        // compares against it.
        short startYr = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        // Determine IsIowaNonpublicSchool for later usage.
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
        //  (201516 --> '1516')    //  (201617 --> '1617')    //  (201718 --> '1718')
        string schoolYearAsOfFall = string.Format("{0:00}{1:00}", (startYr % 100), ((startYr + 1) % 100));
        string currBldgNumber = Lic_Specs.CurrentBuildingSpecs().lic_Number;
        // schoolYearAsOfFall joins the last two digits of the start year and the next year, so a
        // start year of 2019 gives "1920"; together with the current building number it decides
        // whether the building counts as an Iowa nonpublic school for that year.
        bool isIowaNonpublicSchool = Iowa_thread_safe.IsIowaNonpublicSchool(myConnection, schoolYearAsOfFall, currBldgNumber);

        // Postbacks skip this block and rely on the controls' ViewState and the event handlers.
        if (!Page.IsPostBack)
        {
            // Each panel is visible only for its own state, and only when that state is not
            // certified for the start year.
            pnl_iowa_precertification.Visible = (state == "IA" && DalmeVia.Certification.IsIowaCertified(startYr) == false);
            pnl_nebraska_precertification.Visible = (state == "NE" && DalmeVia.Certification.IsNebraskaCertified(startYr) == false);
            pnl_wisconsin_precertification.Visible = (state == "WI" && DalmeVia.Certification.IsWisconsinCertified(startYr) == false);

            // An uncertified IA, NE or WI building sees only its precertification panel: both
            // district panels are hidden and setup stops here.
            if (state == "IA" && DalmeVia.Certification.IsIowaCertified(startYr) == false ||
                state == "NE" && DalmeVia.Certification.IsNebraskaCertified(startYr) == false ||
                state == "WI" && DalmeVia.Certification.IsWisconsinCertified(startYr) == false)
            {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = false;
                return;
            }

            // For a district login the in-district panel is shown and the method returns, so the
            // lists and defaults below are prepared only for a building login.
            if (Lic_Specs.LoggedIntoDistrict() == false)
            {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
            }
            else
            {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
                return;
            }


            // State-only placeholders are shown by state; the NE enrollment history and WI
            // sections also need a start year of 2019 or later.
            ph_ralsavio_only.Visible = (state == "MN");

            ph_nebraska_only.Visible = (state == "NE");
            ph_nebraska_enrollment_history_only.Visible = (state == "NE" && (startYr >= 2019));

            ph_wisconsin_only.Visible =(state == "WI"&& (startYr >= 2019));
            // The private-choice checkbox appears only for WI from 2019 when
            // Common.GetWisconsinRalvoBexProfile returns "Choice".
            ph_private_choice_student.Visible = (state == "WI" && startYr >= 2019 && Common.GetWisconsinRalvoBexProfile() == "Choice");

            // did they enter this page without permission 
            if (CurrentUserSettings.GetCurrentUserPriv(1) == false)
            {
                // Response.Redirect with a single argument ends the response, so nothing below
                // runs for a user who lacks this privilege.
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }

            // ClientID is used because ASP.NET can render server IDs with container prefixes, and
            // the client script must find the rendered elements.
            string db = txt_find.ClientID.ToString();           // type into textbox for find  
            string lb = lbox_students.ClientID.ToString();      // list box for find

            // Each keystroke in txt_find calls the page's ListBoxFind script with the text box and
            // student list IDs and returns its result from the handler.
            txt_find.Attributes.Add("onkeyup",
                                    "return ListBoxFind('" + db + "' , '" + lb + "');");

            // Selecting and loading the first student sets pStuRefNum and the form fields before
            // the user changes the selection.
            LoadStudents();
            if (lbox_students.Items.Count > 0)
            {
                lbox_students.SelectedIndex = 0;
                LoadStudentInfo();
            }

            // LoadDays may enable btn_add, but the button is disabled again further down until a
            // day is picked.
            LoadDays();

            // Only NE binds add codes and preselects the state default from
            // Attendance.GetDefaultAddCode; other states bind an empty string, which yields a list
            // with no items.
            if (Lic_Specs.CurrentBuildingSpecs().lic_State == "NE")
            {
                LoadAttendanceAddCodes();
                ddl_add_code.SelectedValue = Attendance.GetDefaultAddCode(Lic_Specs.CurrentBuildingSpecs().lic_State);
            }
            else
            {
                ddl_add_code.DataSource = "";
                ddl_add_code.DataBind();
            }

            if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA")
            {
                // The entry code list is bound first; its default then depends on whether the
                // building is an Iowa nonpublic school for the year.
                LoadEnrollmentEntryCodes();

                if (Iowa_thread_safe.IsIowaNonpublicSchool(myConnection, schoolYearAsOfFall, currBldgNumber))
                {
                    // Nonpublic Iowa schools use 81 = Enroll nonpublic student
                    ddl_entry_code.SelectedValue = "81";
                }
                else
                {
                    // Public Iowa schools use 1 = Registration
                    ddl_entry_code.SelectedValue = "1";
                }
            }
            else
            {
                ddl_entry_code.DataSource = "";
                ddl_entry_code.DataBind();
            }

            if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA")
            {
                // The empty value is selected, so the bound entry types must include an item with
                // an empty value, or the SelectedValue setter throws.
                LoadEntryTypes();
                ddl_entry_type.SelectedValue = "";
            }
            else
            {
                ddl_entry_type.DataSource = "";
                ddl_entry_type.DataBind();
            }


            hdn_state_value.Value = Lic_Specs.CurrentBuildingSpecs().lic_State;

            // The button starts disabled whatever LoadStudents and LoadDays set; only a day
            // selection enables it.
            btn_add.Enabled = false;
            btn_add.ForeColor = Color.Gray;

            ph_wisconsin_only.Visible = (state == "WI" && (startYr >= 2019));
            ph_wi_attendance_override.Visible = false;

            ph_nebraska_enrollment_history_only.Visible = (state == "NE" && (startYr >= 2019));
            ph_ne_attendance_override.Visible = false;

            ph_ralsavio_only.Visible = (state == "MN");

            ph_iowa_only.Visible = (state == "IA");
            // The IA sub-panels start hidden and are opened below only for IA, and only for the
            // years or school types they apply to.
            ph_iowa_2014_update.Visible = false;
            ph_school_of_origin.Visible = false;
            ph_public_schools_iowa.Visible = false;


            // IA defaults are foster care 0, service or facility type and IEP level 99, county 0
            // and FTE 1.00.
            if (state == "IA")
            {
                LoadFosterCareCodes();
                ddl_foster_care.SelectedValue = "0";


                LoadServiceOrFacilityTypeCodes();
                ddl_service_facility_type.SelectedValue = "99";


                LoadIepLevels();
                ddl_iep_level.SelectedValue = "99";

                txt_resident_county.Text = "0";
                txt_fte.Text = "1.00";

                // Shown for start years 2014 and later; school of origin also needs 2017 and a
                // public building, so a public building in 2016 sees this panel but not school of
                // origin.
                ph_iowa_2014_update.Visible = (startYr >= 2014);

                // School of origin starts at 99 and stays disabled until foster care is set to 1
                // or 2.
                ph_school_of_origin.Visible = 
                    (startYr >= 2017 && 
                     !isIowaNonpublicSchool);
                ddl_school_of_origin.SelectedValue = "99";
                ddl_school_of_origin.Enabled = false;

                ph_public_schools_iowa.Visible = !isIowaNonpublicSchool;
                // The year parameter receives the four-digit start year as a string, for example
                // "2019".
                LoadCpiDualEnrollmentCodes(startYr.ToString());
                ddl_dual_enrollment.SelectedValue = "99";

                ph_junior_senior_rule.Visible = !isIowaNonpublicSchool;
                cb_junior_senior_rule.Checked = false;

                // The therapeutic classroom checkbox is shown only for start years 2021 through
                // 2023 inclusive.
                ph_therapeutic_program_classroom.Visible = (startYr >= 2021 && startYr <= 2023);
                cb_therapeutic_program_classroom.Checked = false;
                
            }
            else if (state == "NE")
            {
                // NE defaults are residency status, school and expected high school 0, FTE 100,
                // and calculated attendance with days enrolled cleared and locked.
                txt_fte.Text = "0";
                LoadResidencyStatus();
                LoadDistrictOfResidence();
                LoadSchoolOfResidence();
                LoadExpectedHighSchoolOfGraduation();
                ddl_ne_residency_status.SelectedValue = "0";

                try
                {
                    // Selects the building's own LEA as district of residence; if the lookup
                    // throws or its value is not in the list, the catch falls back to "0".
                    ddl_district_of_residence.SelectedValue = Common.GetLeaId(schoolYearAsOfFall).ToString();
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
            }
            else if (state == "WI")
            {
                // WI enrollment types come from the WI profile, and "P" is preselected, so it must
                // be one of the bound values.
                string enrollmentType = "P";
                DataTable ewforeignCnt = RalraTo.Attendance.LoadEnrollmentTypes(Common.GetWisconsinRalvoBexProfile());
                ddl_enrollment_type.DataTextField = "Text";
                ddl_enrollment_type.DataValueField = "Value";
                ddl_enrollment_type.DataSource = ewforeignCnt;
                ddl_enrollment_type.DataBind();

                ddl_enrollment_type.SelectedValue = enrollmentType;

                cb_private_choice_student.Checked = false;

                // Calculated attendance starts checked, so both manual day fields are cleared and
                // disabled until the checkbox is cleared.
                cb_is_calculated_attendance_wi.Checked = true;
                txt_actual_days_attendance.Text = "";
                txt_actual_days_attendance.Enabled = false;
                txt_possible_days_attendance.Text = "";
                txt_possible_days_attendance.Enabled = false;
            }
            else if (state == "MN")
            {
                // MN binds its primary disability and homeless lists here and sets FTE to 0.
                txt_fte.Text = "0";
                LoadPrimaryDisability();
                LoadHomeless();
            }
            else
            {

                // Any other state only sets FTE to 0, and none of the state-specific placeholders
                // is shown.
                txt_fte.Text = "0";
            }
        }
    }

    // increment through students if they are clicking on the listbox they will not have students when they get here.
    // if they use the add drop screen to click on a student we can start with them.  
    protected void LoadStudentInfo()
    {
        // Loads the Students row for the StudentID selected in the list and reads the first row,
        // so a matching row is required.
        string tableName = SqlTableDefinitions.GetAYearTablename("Students");
        string stuID = lbox_students.SelectedValue;
        // The user name from the Session user object is passed to Marss_Setup for MN.
        string username = ((PrireTia.CurrentUserSettings)Session["currUserObject"]).UserName;

        DataTable myDataTable = DataAccess.RunSqlQuerywithDataTable(
            "SELECT StuRefNum , DbBuildingNumber , Grade , County , ResidentDistrict " +
            "FROM " + tableName + " WHERE StudentID = " + stuID + ";");


        // Stored through pStuRefNum so btn_add_Click can use it on a later postback.
        pStuRefNum = myDataTable.Rows[0]["StuRefNum"].ToString();

        txt_resident_district.Text = myDataTable.Rows[0]["ResidentDistrict"].ToString();
        // A blank County falls back to "0".
        if (myDataTable.Rows[0]["County"].ToString().Length > 0)
        {
            txt_resident_county.Text = myDataTable.Rows[0]["County"].ToString();
        }
        else
        {
            txt_resident_county.Text = "0";
        }

        // Might not change these values, based on which state is logged in.
        txt_resident_facility.Text = "";
        // Facility, nonpublic school number and accountable district are cleared on every student
        // change and are not read from the student row.
        txt_nonpublic_school_number.Text = "";
        txt_accountable_district.Text = "";

        // MN only: Student.Marss_Setup runs first, then the newest record by SequenceID fills the
        // MN fields.
        if (Lic_Specs.CurrentBuildingSpecs().lic_State == "MN")
        {
            string MarssTableName = SqlTableDefinitions.GetAYearTablename("Marss");
            string MarssGradeLevelsTableName = "static_marssgradelevels";

            // Runs before the query below; btn_add_Click makes the same call after saving.
            Student.Marss_Setup(11, pStuRefNum, true, username);

            // Joins the Marss rows to the student and grade tables and sorts by SequenceID
            // descending, so Rows[0] is the record with the highest SequenceID.
            DataTable marssTable = DataAccess.RunSqlQuerywithDataTable(
                "SELECT m.StuRefNum , m.SequenceID , m.DbBuildingNumber , m.ResidentDistrictNumber , " +
                "m.DistrictType , m.PercentEnrolled , m.StateAidCategory , m.SpecialEdEvalStatus  , " +
                "m.SpecialEdInstrSetting , m.PrimaryDisability , m.IsPSEOParticipation , " +
                "m.IsSpecialPupilForCareAndTreatment , m.IsHomeBound , m.IsIndependentStudy , m.Homeless , " +
                "m.TransportingDistNum , m.TransportingDistType , m.TransportationCode , m.StatusEndCode , " +
                "s.StudentID , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF , " +
                "mgr.marssgradedescription AS Marss_Grade " +

                "FROM " + MarssTableName + " m " +
                "JOIN " + tableName + " s ON s.StuRefNum = m.StuRefNum " +
                "JOIN " + MarssGradeLevelsTableName + " mgr ON m.Grade = mgr.MarssGradeType " +

                "WHERE m.StuRefNum = " + pStuRefNum + " " +

                "ORDER BY m.SequenceID DESC;");

            string dbBldgNum = marssTable.Rows[0]["DbBuildingNumber"].ToString();
            string resDistNumMn = marssTable.Rows[0]["ResidentDistrictNumber"].ToString();
            string resDistTypeMn = marssTable.Rows[0]["DistrictType"].ToString();
            string percent = marssTable.Rows[0]["PercentEnrolled"].ToString();
            string stateAidCategoryMn = marssTable.Rows[0]["StateAidCategory"].ToString();
            string specialEducationEvaluationStatus = marssTable.Rows[0]["SpecialEdEvalStatus"].ToString();
            string specialEducationInstructionalSetting = marssTable.Rows[0]["SpecialEdInstrSetting"].ToString();
            string primaryDisability = marssTable.Rows[0]["PrimaryDisability"].ToString();
            bool isPSEOParticipation = Convert.ToBoolean(marssTable.Rows[0]["IsPSEOParticipation"]);
            bool isSpecialPupilForCareAntTreatment = Convert.ToBoolean(marssTable.Rows[0]["IsSpecialPupilForCareAndTreatment"]);
            bool isHomeBound = Convert.ToBoolean(marssTable.Rows[0]["IsHomeBound"]);
            bool isIndependentStudy = Convert.ToBoolean(marssTable.Rows[0]["IsIndependentStudy"]);
            string homeless = marssTable.Rows[0]["Homeless"].ToString();
            string transportingDistNum = marssTable.Rows[0]["TransportingDistNum"].ToString();
            string transportingDistType = marssTable.Rows[0]["TransportingDistType"].ToString();
            string transportationCode = marssTable.Rows[0]["TransportationCode"].ToString();
            string status_end_code = marssTable.Rows[0]["StatusEndCode"].ToString();

            // populate the labels and the text boxes
            lbl_dbBldgNum.Text = dbBldgNum;

            // Kept in a label so the value comes back to btn_add_Click, where it decides whether a
            // new record is written.
            lbl_status_end_code.Text = status_end_code;

            txt_percent_enrolled_mn.Text = percent;
            txt_res_dist_mn.Text = resDistNumMn;
            txt_res_dist_type_mn.Text = resDistTypeMn;
            ddl_primary_disability_mn.SelectedValue = primaryDisability;
            txt_state_aid_category_mn.Text = stateAidCategoryMn;
            txt_special_education_evaluation_status.Text = specialEducationEvaluationStatus;
            txt_special_education_instructional_setting.Text = specialEducationInstructionalSetting;
            cb_pseo_participation.Checked = isPSEOParticipation;
            cb_special_pupil_for_care_and_treatment.Checked = isSpecialPupilForCareAntTreatment;
            cb_homebound_services.Checked = isHomeBound;
            cb_independent_study.Checked = isIndependentStudy;
            ddl_homeless_mn.SelectedValue = homeless;
            txt_transporting_district_number.Text = transportingDistNum;
            txt_transporting_district_type.Text = transportingDistType;
            txt_transportation_category.Text = transportationCode;

            ph_ralsavio_only.Visible = true;
        }

    }

    /// <summary>
    /// Fills the student list with this year's students whose attendance row on the building's last
    /// school day has AM and PM code 5. Blank names, grade 98 and students not included in
    /// attendance are left out. Both btn_add and the list are enabled only when a row comes back.
    /// </summary>
    protected void LoadStudents()
    {
        string tableName = SqlTableDefinitions.GetAYearTablename("Students");
        string attViewTableName = SqlTableDefinitions.GetAYearTablename("Attendance_View");
        string attTableName = SqlTableDefinitions.GetAYearTablename("Attendance");
        string sysInfo_AdminInfoTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", 0);

        // LastSchoolDayNumber is read from the first row of the SysInfo_AdminInfo table named for
        // index 0.
        string lastSchoolDayNumber_query =
            "SELECT LastSchoolDayNumber " +
            "FROM " + sysInfo_AdminInfoTableName + ";";
        DataTable lastSchoolDayNumber_table = DataAccess.RunSqlQuerywithDataTable(lastSchoolDayNumber_query);
        int lastSchoolDayNumber_value = Convert.ToInt32(lastSchoolDayNumber_table.Rows[0]["LastSchoolDayNumber"]);

        DataTable myTable = new DataTable();
        string Query = "";

        if (Lic_Specs.LoggedIntoDistrict())
        {
            // District logins list students from every building; the building query below differs
            // only by its DbBuildingNumber filter.
            Query = "SELECT DISTINCT s.StudentID " +
                ", s.StuRefNum " +
                ", (CASE " +
                        "WHEN s.IsMember = 1 THEN CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) " +
                        "ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), '*') " +
                    "END) AS FullName " +

                        "FROM " + tableName + " s " +
                        "JOIN " + attViewTableName + " a ON s.StuRefNum = a.StuRefNum " +

                        "WHERE s.LastName <> '' " +
                        "AND s.FirstName <> '' " +
                        "AND s.Grade <> 98 " +
                        "AND s.IncludeInAttendance = 1 " +
                        "AND s.StuRefNum IN (SELECT StuRefNum FROM " + attTableName + " " +
                            "WHERE DayNumber = " + lastSchoolDayNumber_value.ToString() + " " +
                            "AND AmCode = 5 " +
                            "AND PmCode = 5) " +

                        "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName, a.DayNumber ASC;";
        }
        else
        {
            // Non-members get a trailing '*', so a blank middle name gives "Smith, Ann *"; IFNULL
            // turns a NULL MiddleName into an empty string so CONCAT does not return NULL; REPLACE
            // with '''' strips apostrophes from last names for sorting, so O'Neil sorts as ONeil.
            Query = "SELECT DISTINCT s.StudentID " +
                ", s.StuRefNum " +
                ", (CASE " +
                        "WHEN s.IsMember = 1 THEN CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) " +
                        "ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), '*') " +
                    "END) AS FullName " +

                        "FROM " + tableName + " s " +
                        "JOIN " + attViewTableName + " a ON s.StuRefNum = a.StuRefNum " +

                        "WHERE s.LastName <> '' " +
                        "AND s.FirstName <> '' " +
                        "AND s.Grade <> 98 " +
                        "AND s.IncludeInAttendance = 1 " +
                        "AND s.StuRefNum IN (SELECT StuRefNum FROM " + attTableName + " " +
                            "WHERE DayNumber = " + lastSchoolDayNumber_value.ToString() + " " +
                            "AND AmCode = 5 " +
                            "AND PmCode = 5) " +
                        "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +

                        "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName, a.DayNumber ASC;";
        }
        // Runs the query chosen by the login type.
        myTable = DataAccess.RunSqlQuerywithDataTable(Query);


        lbox_students.DataTextField = "FullName";
        lbox_students.DataValueField = "StudentID"; // person id
        lbox_students.DataSource = myTable;
        lbox_students.DataBind();

        // An empty result disables both the list and btn_add.
        if (myTable.Rows.Count > 0)
        {
            btn_add.Enabled = true;
            lbox_students.Enabled = true;
        }
        else
        {
            btn_add.Enabled = false;
            lbox_students.Enabled = false;

        }
    }

    /// <summary>
    /// Binds the building's days for the current SQL year from Session, then sets btn_add, the day
    /// list and the warning label by whether any day exists.
    /// </summary>
    protected void LoadDays()
    {
        int bldgNumber = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        string currYear = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();

        DataTable dayID = Common.LoadDaysByBuilding(bldgNumber, currYear);
        lbox_days.DataValueField = "DayNumber";
        lbox_days.DataTextField = "Day";
        lbox_days.DataSource = dayID;
        lbox_days.DataBind();
        // With no days the button is greyed, the list is locked and the red warning is shown.
        if (dayID.Rows.Count == 0)
        {
            btn_add.Enabled = false;
            btn_add.ForeColor = Color.Gray;
            lbl_no_days_warning.Text = Attendance_thread_safe.NoDaysDefinedErrorMessage;
            lbl_no_days_warning.Enabled = true;
            lbl_no_days_warning.ForeColor = Color.Red;
            lbox_days.Enabled = false;
        }
        else
        {
            // With days present, the first bound item is removed before the list is enabled.
            lbox_days.Items.RemoveAt(0);
            btn_add.Enabled = true;
            lbox_days.Enabled = true;
        }


    }

    /// <summary>
    /// Binds entry codes for the state of building index 0, using lower-case text and value
    /// columns.
    /// </summary>
    protected void LoadEnrollmentEntryCodes()
    {
        DataTable myTable = Student.LoadEnrollmentEntryCodesByState(Lic_Specs.GetABuildingSpecsByIndex(0).lic_State);

        ddl_entry_code.DataTextField = "text";
        ddl_entry_code.DataValueField = "value";
        ddl_entry_code.DataSource = myTable;
        ddl_entry_code.DataBind();

        return;
    }

    /// <summary>
    /// Binds entry types in the same way; Page_Load then selects the empty value.
    /// </summary>
    protected void LoadEntryTypes()
    {
        DataTable myTable = Student.LoadEntryTypesByState(Lic_Specs.GetABuildingSpecsByIndex(0).lic_State);

        ddl_entry_type.DataTextField = "text";
        ddl_entry_type.DataValueField = "value";
        ddl_entry_type.DataSource = myTable;
        ddl_entry_type.DataBind();

        return;
    }


    /// <summary>
    /// Binds NE residency status codes, whose columns are named Value and Text.
    /// </summary>
    protected void LoadResidencyStatus()
    {
        DataTable myTable = Student.LoadResidencyStatusCodes();

        ddl_ne_residency_status.DataValueField = "Value";
        ddl_ne_residency_status.DataTextField = "Text";
        ddl_ne_residency_status.DataSource = myTable;
        ddl_ne_residency_status.DataBind();

        return;
    }

    /// <summary>
    /// Binds the NE district list for the year after the start year, so a start year of 2023 loads
    /// "2024". An empty result gets one placeholder row holding a message and "0", so the list
    /// always has an item.
    /// </summary>
    protected void LoadDistrictOfResidence()
    {
        short academicStart = Convert.ToInt16(Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]));
        short academicEnd = Convert.ToInt16(academicStart + 1);
        DataTable myTable= Common.LoadLeas_RalvoBex_NE(academicEnd.ToString());
        if (myTable.Rows.Count == 0)
            myTable.Rows.Add(
                "No data - update your LEAs and Schools using the Tables tab of Nebraska - ADVISER - Start Year",
                "0");

        ddl_district_of_residence.DataValueField = "Value";
        ddl_district_of_residence.DataTextField = "Text";
        ddl_district_of_residence.DataSource = myTable;
        ddl_district_of_residence.DataBind();
    }

    /// <summary>
    /// Uses the same year rule and placeholder as LoadDistrictOfResidence, for the school of
    /// residence list.
    /// </summary>
    protected void LoadSchoolOfResidence()
    {
        short academicStart = Convert.ToInt16(Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]));
        short academicEnd = Convert.ToInt16(academicStart + 1);
        DataTable myTable = Common.LoadSchools_RalvoBex_NE(academicEnd.ToString());
        if (myTable.Rows.Count == 0)
            myTable.Rows.Add(
                "No data - update your LEAs and Schools using the Tables tab of Nebraska - ADVISER - Start Year",
                "0");

        ddl_school_of_residence.DataValueField = "Value";
        ddl_school_of_residence.DataTextField = "Text";
        ddl_school_of_residence.DataSource = myTable;        
        ddl_school_of_residence.DataBind();
    }


    /// <summary>
    /// Binds the same school list for expected high school, and shows its placeholder only for
    /// start years up to 2025.
    /// </summary>
    protected void LoadExpectedHighSchoolOfGraduation()
    {
        short academicStart = Convert.ToInt16(Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]));
        short academicEnd = Convert.ToInt16(academicStart + 1);
        DataTable myTable = Common.LoadSchools_RalvoBex_NE(academicEnd.ToString());
        if (myTable.Rows.Count == 0)
            myTable.Rows.Add(
                "No data - update your LEAs and Schools using the Tables tab of Nebraska - ADVISER - Start Year",
                "0");

        ddl_expected_high_school_of_graduation.DataValueField = "Value";
        ddl_expected_high_school_of_graduation.DataTextField = "Text";
        ddl_expected_high_school_of_graduation.DataSource = myTable;
        ddl_expected_high_school_of_graduation.DataBind();
        ph_expected_high_school_of_graduation.Visible = (academicStart <= 2025);
    }



    /// <summary>
    /// Binds MN primary disability codes with CodeNumber as value and DisabilityDesc as text.
    /// </summary>
    protected void LoadPrimaryDisability()
    {
        DataTable myTable = Student.LoadPrimaryDisabilityCodes(Lic_Specs.GetABuildingSpecsByIndex(0).lic_State);

        ddl_primary_disability_mn.DataValueField = "CodeNumber";
        ddl_primary_disability_mn.DataTextField = "DisabilityDesc";
        ddl_primary_disability_mn.DataSource = myTable;
        ddl_primary_disability_mn.DataBind();
    }


    /// <summary>
    /// Binds the homeless types used by the MN form.
    /// </summary>
    protected void LoadHomeless()
    {
        DataTable myTable = Student.LoadHomelessTypes();

        ddl_homeless_mn.DataValueField = "Value";
        ddl_homeless_mn.DataTextField = "Text";
        ddl_homeless_mn.DataSource = myTable;
        ddl_homeless_mn.DataBind();
    }

    /// <summary>
    /// Binds IA foster care codes; the "0" default set in Page_Load and after saving must be among
    /// them.
    /// </summary>
    protected void LoadFosterCareCodes()
    {
        DataTable myTable = Student.LoadEnrollmentFosterCareCodesByState(Lic_Specs.GetABuildingSpecsByIndex(0).lic_State);

        ddl_foster_care.DataTextField = "text";
        ddl_foster_care.DataValueField = "value";
        ddl_foster_care.DataSource = myTable;
        ddl_foster_care.DataBind();

        return;
    }

    /// <summary>
    /// Binds dual enrollment codes for the year string passed in, which Page_Load supplies as the
    /// four-digit start year.
    /// </summary>
    protected void LoadCpiDualEnrollmentCodes(string school_year_as_of_fall)
    {
        Lic_Specs.GetABuildingSpecsByIndex(0);

        DataTable myTable = Student.LoadCpiDualEnrollmentCodesByState(school_year_as_of_fall);

        ddl_dual_enrollment.DataTextField = "text";
        ddl_dual_enrollment.DataValueField = "value";
        ddl_dual_enrollment.DataSource = myTable;
        ddl_dual_enrollment.DataBind();

        return;
    }

    /// <summary>
    /// Binds service or facility type codes for the state of building index 0; the "99" default
    /// must be among them.
    /// </summary>
    protected void LoadServiceOrFacilityTypeCodes()
    {
        DataTable myTable = Student.LoadServiceOrFacilityTypeCodesByState(Lic_Specs.GetABuildingSpecsByIndex(0).lic_State);

        ddl_service_facility_type.DataTextField = "text";
        ddl_service_facility_type.DataValueField = "value";
        ddl_service_facility_type.DataSource = myTable;
        ddl_service_facility_type.DataBind();

        return;
    }

    /// <summary>
    /// Binds IEP levels; unlike the other loaders, it passes no state.
    /// </summary>
    protected void LoadIepLevels()
    {
        Lic_Specs.GetABuildingSpecsByIndex(0);

        DataTable myTable = Student.LoadIepLevels();

        ddl_iep_level.DataTextField = "text";
        ddl_iep_level.DataValueField = "value";
        ddl_iep_level.DataSource = myTable;
        ddl_iep_level.DataBind();

        return;
    }

    /// <summary>
    /// Locks days enrolled while attendance is calculated and unlocks it when the box is cleared;
    /// the text is kept either way.
    /// </summary>
    protected void cb_is_calculated_attendance_ne_onCheckboxChanged(object sender, EventArgs e)
    {
        txt_days_enrolled.Enabled = !(cb_is_calculated_attendance_ne.Checked);
    }

    /// <summary>
    /// Applies the same rule to the WI actual and possible days fields.
    /// </summary>
    protected void cb_is_calculated_attendance_wi_onCheckboxChanged(object sender, EventArgs e)
    {
        txt_actual_days_attendance.Enabled = !(cb_is_calculated_attendance_wi.Checked);
        txt_possible_days_attendance.Enabled = !(cb_is_calculated_attendance_wi.Checked);
    }





    /// <summary>
    /// Binds NE add codes for the building's state, using the two options set below.
    /// </summary>
    protected void LoadAttendanceAddCodes()
    {
        // Do not show district specific codes (custom codes) in the dropdownlist.
        bool show_district_specific_codes = false;

        // Show a blank value with empty <value> and <text> first.
        bool add_blank_first = true;

        DataTable myTable = Attendance.LoadAttendanceAddCodesByState(Lic_Specs.GetABuildingSpecsByIndex(0).lic_State, show_district_specific_codes, add_blank_first);

        ddl_add_code.DataTextField = "text";
        ddl_add_code.DataValueField = "value";
        ddl_add_code.DataSource = myTable;
        ddl_add_code.DataBind();

        return;
    }

    /// <summary>
    /// Reloads the form for the newly selected student, which also replaces pStuRefNum.
    /// </summary>
    protected void lbox_students_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        LoadStudentInfo();
    }

    /// <summary>
    /// This handler only enables the button, and only when some student is selected as the day
    /// changes.
    /// </summary>
    protected void lbox_days_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        // if someone is selected error
        if (lbox_students.SelectedIndex >= 0)
        {
            btn_add.Enabled = true;
            btn_add.ForeColor = Color.Black;
        }

        // Re-renders the panel so the new button state reaches the browser.
        update_panel_main.Update();
    }

    /// <summary>
    /// School of origin can be edited only for foster care values 1 or 2; value 0 also resets it to
    /// 99, while any other value leaves the current choice locked.
    /// </summary>
    protected void ddl_foster_care_selectedIndexChanged(object sender, EventArgs e)
    {
        string foster_care_value = ddl_foster_care.SelectedValue;
        ddl_school_of_origin.Enabled = (foster_care_value == "1" || foster_care_value == "2");
        if (foster_care_value == "0")
        {
            ddl_school_of_origin.SelectedValue = "99";
        }
        update_panel_main.Update();
    }

    /// <summary>
    /// Performs the re-entry: validates enrollment history for IA, NE or WI, rewrites attendance
    /// from the chosen day, marks the student as a member, writes the state record, reopens WI
    /// courses, copies flags to next year after a move-up, logs events, shows an alert and resets
    /// the form.
    /// </summary>
    protected void btn_add_Click(object sender, EventArgs e)
    {
        short startYr = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
        //  (201516 --> '1516')    //  (201617 --> '1617')    //  (201718 --> '1718')
        String schoolYearAsOfFall = string.Format("{0:00}{1:00}", (startYr % 100), ((startYr + 1) % 100));
        // The state of building index 0 drives the record branches below, while the validations
        // and the add code use the current building's state.
        string currState = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;

        // NEW VALIDATIONS: These validations (if any) must occur before we read anything from the GUI.
        if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA")
        {
            // A false result ends the click before anything is written; the validator receives the
            // page itself.
            if ( !RalraTo.Attendance.ValidateEnrollmentHistoryRecordForAStudent_IA(pStuRefNum, this) )
            {
                return;
            }
        }
        else if (Lic_Specs.CurrentBuildingSpecs().lic_State == "NE")
        {
            if ( !RalraTo.Attendance.ValidateEnrollmentHistoryRecordForAStudent_NE(pStuRefNum, this) )
            {
                return;
            }
        }
        else if (Lic_Specs.CurrentBuildingSpecs().lic_State == "WI")
        {
            if (!RalraTo.Attendance.ValidateEnrollmentHistoryRecordForAStudent_WI(pStuRefNum, this))
            {
                return;
            }
        }
        // END NEW VALIDATIONS.



        string tableName = SqlTableDefinitions.GetAYearTablename("Students");
        string attTableName = SqlTableDefinitions.GetAYearTablename("Attendance");
        string enrollTableName_IA = SqlTableDefinitions.GetAYearTablename("EnrollmentHistoryV3");
        string enrollTableName_NE = SqlTableDefinitions.GetAYearTablename("EnrollmentHistory_NE");
        string enrollTableName_WI = SqlTableDefinitions.GetAYearTablename("EnrollmentHistory_WI");
        string tableNameMN = SqlTableDefinitions.GetAYearTablename("Marss");
        string dateTable = SqlTableDefinitions.GetAYearTablename("DayNames");
        string sysInfo_AdminInfoTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", 0);
        string lastSchoolDayNumber_query =
            "SELECT LastSchoolDayNumber " +
            "FROM " + sysInfo_AdminInfoTableName + ";";
        DataTable lastSchoolDayNumber_table = DataAccess.RunSqlQuerywithDataTable(lastSchoolDayNumber_query);
        int lastSchoolDayNumber_value = Convert.ToInt32(lastSchoolDayNumber_table.Rows[0]["LastSchoolDayNumber"]);
        string username = ((PrireTia.CurrentUserSettings)Session["currUserObject"]).UserName;
        string usernameSql = MySqlHelper.EscapeString(username);

        // This value stays for WI, MN and any other state, while NE takes the add code list and IA
        // the entry code list.
        string addcode = "24"; // Carry-over Code
        
        if (Lic_Specs.CurrentBuildingSpecs().lic_State == "NE")
        {
            addcode = ddl_add_code.SelectedValue;
        }
        else if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA")
        {
            addcode = ddl_entry_code.SelectedValue;
        }

        // The day list value is the DayNumber; it keys the attendance rows and, as dayDate_value,
        // becomes the MN StatusStartDate.
        int dayNum_value = Convert.ToInt32(lbox_days.SelectedValue);
        string date_text_value = lbox_days.SelectedItem.Text;

        string dayDate_value = lbox_days.SelectedValue;

        // Calculate Date for Enrollment History.
        // (01-03-2013)...Monday => Tu...(to extract the date only). (10-04-2012/01-03-2013) 
        // (01-03-2013)...Monday => Tu...(to extract the date only). (Sep 20, 2012/Jan 3, 2013) 
        int pos = date_text_value.IndexOf("-");
        // The first hyphen locates the date. When it sits before index 10, the date starts two
        // characters after it, so a text like "Mon - 10/03/2011" (hyphen at 4) starts at 6. With
        // no hyphen IndexOf gives -1, so the start is 1. Otherwise the text is taken from index 0.
        int where = 0;
        if (pos < 10)
        {
            where = pos + 2;
        }
        // Exactly ten characters are taken from that start and converted by ReformatDateForMySQL;
        // the result is the quoted EntryDate and the date handed to UnWithdrawStudentFromCourses.
        date_text_value = GalmeNia.Common_thread_safe.ReformatDateForMySQL(date_text_value.Substring(where, 10)); // only the date 10/3/2011

        // Each string holds one SQL piece; a piece left empty adds nothing when they are joined
        // for execution.
        string sql = "";
        string sql0 = "";
        string sql1 = "";
        string sql2 = "";
        string sql3 = "";
        string sql4 = "";

        // Set these two codes to zero (Do not count) for days before re-entry 
        DataTable tempCnt = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + attTableName + " WHERE StuRefNum = " + pStuRefNum + ";");
        // tempCnt holds every attendance row of the student. The re-entry day is updated when a
        // row exists and inserted otherwise, in both cases with AM and PM 0, the add code and no
        // drop code.
        if (tempCnt.Select("DayNumber = " + dayNum_value).Length > 0)
        {
            sql4 = "UPDATE " + attTableName + " " +
               "SET AmCode = 0 , PmCode = 0 , AddCode = " + addcode + " , DropCode = NULL , " +
               "UpdateUsername = '" + usernameSql + "' , UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum + " AND DayNumber = " + dayNum_value.ToString() + ";";
        }
        else
        {
            sql1 = 
                "INSERT INTO " + attTableName + 
                " (StuRefNum, DayNumber, AmCode, PmCode, AddCode, DropCode, UpdateUsername, UpdateDate) VALUES ( " +
                pStuRefNum + ", " +
                dayNum_value.ToString() + ", " +
                0.ToString() + ", " +
                0.ToString() + ", " +
                addcode + ", " +
                "NULL, '" + usernameSql + "',NOW());";

        }


        // Every later day up to LastSchoolDayNumber that already has a row is reset to codes 0
        // with no add or drop code, and earlier days are left alone. For example, re-entry on day
        // 40 with rows for days 1 to 60 updates day 40 through sql4 and days 41 to 60 here.
        for (short x = 1; x <= lastSchoolDayNumber_value; x++)
        {
            if (tempCnt.Select("DayNumber = " + x.ToString()).Length > 0)
            {
                if (x > dayNum_value)
                {
                    sql0 = sql0 + "UPDATE " + attTableName + " " +
                       "SET AmCode = 0 , PmCode = 0 , AddCode = NULL , DropCode = NULL , " +
                       "UpdateUsername = '" + usernameSql + "' , UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum + " AND DayNumber = " + x.ToString() + ";";
                }
            }
        }

        // tell the building in question about it
        sql2 = "UPDATE " + tableName + " SET IsMember = 1 , IncludeInAttendance = 1 , UpdateUsername = '" + usernameSql + "' , UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum + ";";
        sql3 = "";
        // addType serves both as the next SequenceID and as the alert selector: 1 means no history
        // or an inserted MN record, 2 an earlier record with ExitCode 0, and 3 a history row
        // written or the MN record skipped.
        int addType = 1;       // normal enrollment

        // Determine whether or not a row will be written for Enrollment History (IA, NE, WI)
        //    1. there is no enrollment history yet || the enrollment history looks odd
        //    2. enrollment history exists, but there is unexitted piece of history in the mix
        //    3. everything is normal...do the insert.
        bool wasReenterOk = true;

        // For MN, the new record takes its values from the form, and SqlNumber turns each numeric
        // text into a literal, so a blank or non-numeric entry becomes NULL.
        if (currState == "MN")
        {
                string status_end_code = lbl_status_end_code.Text;

                string percent_enrolled = SqlNumber(txt_percent_enrolled_mn.Text);
                string resDistNumMn = SqlNumber(txt_res_dist_mn.Text);
                string resDistTypeMn = SqlNumber(txt_res_dist_type_mn.Text);
                string stateAidCategoryMn = SqlNumber(txt_state_aid_category_mn.Text);
                string primaryDisability = ddl_primary_disability_mn.SelectedValue;
                string specialEducationEvaluationStatus = SqlNumber(txt_special_education_evaluation_status.Text);
                string specialEducationInstructionalSetting = SqlNumber(txt_special_education_instructional_setting.Text);
                bool isPSEOParticipation = cb_pseo_participation.Checked;
                bool isSpecialPupilForCareAntTreatment = cb_special_pupil_for_care_and_treatment.Checked;
                bool isHomeBound = cb_homebound_services.Checked;
                bool isIndependentStudy = cb_independent_study.Checked;
                string homeless = ddl_homeless_mn.SelectedValue;
                string transportingDistNum = SqlNumber(txt_transporting_district_number.Text);
                string transportingDistType = SqlNumber(txt_transporting_district_type.Text);
                string transportationCode = SqlNumber(txt_transportation_category.Text);

                // Sorted by SequenceID descending, so Rows[0] is the newest record, whose
                // SequenceID and Grade the new record builds on.
                string query = "SELECT m.StuRefNum " +
                    ", m.SequenceID " +
                    ", m.DbBuildingNumber " +
                    ", StatusEndDate " +
                    ", DATE_FORMAT(d1.DayDate, '%m/%d/%y') AS EndDayDate " +
                    ", m.Grade " +
                    ", m.LastLocationOfAttendance " +
                    ", m.PercentEnrolled " +
                    ", m.ResidentDistrictNumber " +
                    ", m.DistrictType " +
                    ", m.StateAidCategory " +
                    ", m.SpecialEdEvalStatus" +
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

                    "FROM " + tableNameMN + " m " +
                    "LEFT JOIN " + dateTable + " d1 ON m.StatusStartDate = d1.DayNumber " +

                    "WHERE m.StuRefNum = " + pStuRefNum + " " +
                    "ORDER BY m.SequenceID DESC;";
                DataTable lastRecord = DataAccess.RunSqlQuerywithDataTable(query);

                // When the status end code allows it, the new SequenceID is one above the newest,
                // so 3 becomes 4.
                if (IsOkToUpdateMARSS(status_end_code))
                {
                    addType = Convert.ToInt16(lastRecord.Rows[0]["SequenceID"]);
                    addType++;

                // status end code has already been validated for this screen
                string grade = lastRecord.Rows[0]["Grade"].ToString();
                int status_end_date = Convert.ToInt32(lastRecord.Rows[0]["StatusEndDate"].ToString());
                // This insert runs immediately in its own call, before the attendance and student
                // updates. StatusStartDate gets the selected day number; the counters,
                // StatusEndDate and StatusEndCode start at 0; MinutesPerDay is NULL. The bools
                // print as True or False, which MySQL reads as boolean literals.
                DataAccess.RunNonQueryTransaction(
                    "INSERT INTO " + tableNameMN + " " +
                    "(  StuRefNum , SequenceID , DbBuildingNumber , Grade , StatusStartDate , DaysAttended , MembershipDays , " +
                    "PSEOHours , SpecialEdServHours , StatusEndDate , StatusEndCode , LastLocationOfAttendance , " +
                    "ResidentDistrictNumber , DistrictType , PercentEnrolled , MinutesPerDay , " +
                    "StateAidCategory , PrimaryDisability , SpecialEdEvalStatus , SpecialEdInstrSetting , " +
                    "IsPSEOParticipation , IsSpecialPupilForCareAndTreatment , IsHomeBound , IsIndependentStudy , Homeless , " +
                    "TransportingDistNum , TransportingDistType , TransportationCode , " +
                    "UpdateUsername , UpdateDate ) " +

                    " VALUES (" +
                    pStuRefNum + ", " +
                    addType.ToString() + ", " +
                    Lic_Specs.CurrentBuildingSpecs().lic_Number + ", " +
                    grade + ", " +
                    dayDate_value + ", " +
                    "0.0, 0, 0, 0, 0, " +
                    "0, " +
                    "24, " +
                    resDistNumMn + ", " +

                    resDistTypeMn + ", " +
                    percent_enrolled + ", " +
                    "NULL, " +
                    stateAidCategoryMn + ", " +
                    primaryDisability + ", " +
                    specialEducationEvaluationStatus + ", " +
                    specialEducationInstructionalSetting + ", " +
                    isPSEOParticipation.ToString() + ", " +

                    isSpecialPupilForCareAntTreatment.ToString() + ", " +
                    isHomeBound.ToString() + ", " +
                    isIndependentStudy.ToString() + ", " +
                    homeless + ", " +
                    transportingDistNum + ", " +
                    transportingDistType + ", " +
                    transportationCode + ", " +
                    "'" + usernameSql + "' ,NOW()" +
                    ");");

                // Set back to 1 so the MN alert reports that a record was inserted.
                addType = 1;
                }
                else
                {
                    // don't update marss last record for any reason
                    // the last record is complete because status end code is 40 or 8
                    addType = 3;
                }
        }

        // IA reads its history fields from the form before checking the existing history.
        if (currState == "IA")
        {

            string entry_type = ddl_entry_type.SelectedValue;
            string entry_code = ddl_entry_code.SelectedValue;
            string residentDistrict = SqlNumber(txt_resident_district.Text);

            // An empty facility is stored as NULL, and anything else as an escaped, quoted string
            // in ServiceProviderOrFacility.
            string residentFacility = txt_resident_facility.Text;
            if (residentFacility != "")
            {
                residentFacility = "'" + MySqlHelper.EscapeString(residentFacility) + "'";
            }
            else
            {
                residentFacility = "NULL";
            }

            // A blank county becomes 0 and then passes through SqlNumber, like the district.
            string residentCounty = txt_resident_county.Text;
            if (residentCounty == "")
            {
                residentCounty = "0";
            }

            string nonpublicSchoolNumber = txt_nonpublic_school_number.Text;

            string accountableDistrict = txt_accountable_district.Text;
            // FTE is cut to two decimals, not rounded, then scaled to a percentage: 0.756 becomes
            // 0.75 and then 75.00.
            decimal fte = Convert.ToDecimal(txt_fte.Text);
            fte = decimal.Truncate(fte * 100) / 100;
            fte = fte * 100;
            string foster_care = ddl_foster_care.SelectedValue;
            string dual_enrollment = ddl_dual_enrollment.SelectedValue;
            string service_or_facility_type = ddl_service_facility_type.SelectedValue;
            string iep_level = ddl_iep_level.SelectedValue;
            string schoolOfOrgin = ddl_school_of_origin.SelectedValue;

            bool therapeuticProgramClassroom = cb_therapeutic_program_classroom.Checked;
            bool juniorSeniorRule = cb_junior_senior_rule.Checked;

            // History rows are read newest first by SequenceID.
            string query =
                "SELECT StuRefNum , SequenceID , ResidentDistrict , ExitCode , ExitDate , EntryCode , EntryDate , " +
                "CAST(CONCAT(Month(EntryDate), '/', Day(EntryDate), '/', Year(EntryDate)) AS CHAR) AS EntryDateString , " +
                "DestinationLocation , DestinationCode , IepLevel , IsJuniorSeniorRule , IsTherapeuticProgramClassroom " +
                "FROM " + enrollTableName_IA + " " +
                "WHERE StuRefNum = " + pStuRefNum + " " +
                "ORDER BY SequenceID DESC;";
            DataTable lastRecord = DataAccess.RunSqlQuerywithDataTable(query);

            // With no history at all nothing is inserted, and the alert asks the user to edit the
            // history by hand.
            if (lastRecord.Rows.Count < 1)
            {
                sql = "";
                addType = 1;
                wasReenterOk = false;
            }
            else
            {
                // The newest SequenceID is the base for the new record.
                addType = Convert.ToInt32(lastRecord.Rows[0]["SequenceID"]);

                string lastExitCode = lastRecord.Rows[0]["ExitCode"].ToString() ;
                string lastExitDate = lastRecord.Rows[0]["ExitDate"].ToString();

                // Checks every row except the oldest. Any with ExitCode 0, the value this method
                // writes for a record with no exit yet, stops the insert. With rows 3, 2 and 1
                // only 3 and 2 are checked, and a single row is never checked.
                for (
                       short i = 0;
                       (i < (lastRecord.Rows.Count - 1));
                       i++
                   )
                {
                    if (Convert.ToInt16(lastRecord.Rows[i]["ExitCode"]) == 0) // dual enrolled
                    {
                        addType = 2;
                        wasReenterOk = false;
                        break;
                    }
                }

                if (wasReenterOk)
                {
                    // The new record takes the next SequenceID, such as 4 after 3, with ExitCode 0
                    // and no exit date.
                    addType++;
                        // ReceivedEducationalService and DestinationCode are written as 99 and
                        // DestinationLocation as NULL; EntryType goes in as quoted text.
                        sql =
                            "INSERT INTO " + enrollTableName_IA + "" +
                            "(StuRefNum,SequenceID,ReceivedEducationalService,ResidentDistrict,ResidentCounty," +
                            "FTE,EntryCode,EntryType,ExitCode,EntryDate,ExitDate,DestinationLocation,DestinationCode" +
                            ",FosterCare,SchoolOfOrigin,CpiDualEnrollment,ServiceOrFacilityType,IepLevel,IsJuniorSeniorRule,IsTherapeuticProgramClassroom ,ServiceProviderOrFacility" +
                            ",AccountableDistrict,NonPublicSchoolNumber" +
                                ",UpdateUsername ,UpdateDate) " +

                            "VALUES ( " +
                            pStuRefNum + ", " +
                            addType.ToString() + ", " +
                            "99, " +
                            residentDistrict + ", " +
                            SqlNumber(residentCounty) + ", " +
                            fte.ToString() + ", " +
                            entry_code + ", " +
                            "'" + entry_type + "', " +
                            0 + ", " +
                            "'" + date_text_value + "', " +
                            "NULL, NULL, " +
                            "99, " +
                                foster_care + ", " +
                                schoolOfOrgin + ", " +
                                dual_enrollment + ", " +
                                service_or_facility_type + ", " +
                                iep_level + ", " +
                                juniorSeniorRule.ToString() + ", " +
                                therapeuticProgramClassroom.ToString() + ", " +
                                residentFacility + ", " +                                    
                                "'" + MySqlHelper.EscapeString(accountableDistrict) + "', " +
                                "'" + MySqlHelper.EscapeString(nonpublicSchoolNumber) + "', " +
                                "'" + usernameSql + "' , NOW());";
                    // Marks that a history row was written, for the alert.
                    addType = 3;
                }
            }

        }
        else if (currState == "NE")
        {
            bool isCalculatedAttendance = cb_is_calculated_attendance_ne.Checked;

            // A blank or non-numeric days enrolled value is stored as 0.
            double daysEnrolled = 0.0;
            try
            {
                daysEnrolled = Convert.ToDouble(txt_days_enrolled.Text);
            }
            catch
            {
                daysEnrolled = 0.0;
            }

            string residencyStatus = ddl_ne_residency_status.SelectedValue;
            string districtOfResidence = ddl_district_of_residence.SelectedValue;
            string schoolOfResidence = ddl_school_of_residence.SelectedValue;
            string expectedHighSchoolOfGraduation = ddl_expected_high_school_of_graduation.SelectedValue;

            // FTE must convert to a 16-bit integer; decimals, text or values outside that range
            // fall back to 100, and "75" stays 75.
            short fte = 100;
            try
            {
                fte = Convert.ToInt16(txt_ne_fte.Text);
            }
            catch
            {
                fte = 100;
            }

            string query =
                "SELECT StuRefNum , SequenceID , DbBuildingNumber , EntryCode , EntryDate , CAST(CONCAT(Month(EntryDate), '/', Day(EntryDate), '/', Year(EntryDate)) AS CHAR) AS EntryDateString " +
                ", ExitCode, ExitDate, IsCalculatedAttendance , StudentDaysEnrolled , ResidencyStatus , DistrictOfResidence , SchoolOfResidence , " +
                "ExpectedHighSchoolOfGraduation , FTE  " +
                "FROM " + enrollTableName_NE + " " +
                "WHERE StuRefNum = " + pStuRefNum + " " +
                "ORDER BY SequenceID DESC;";
            DataTable lastRecord = DataAccess.RunSqlQuerywithDataTable(query);

            // Follows the same history rules as IA: no rows gives 1, ExitCode 0 in any row except
            // the oldest gives 2, and otherwise a row with the next SequenceID is inserted and
            // addType becomes 3.
            if (lastRecord.Rows.Count < 1)
            {
                sql = "";
                addType = 1;
                wasReenterOk = false;
            }
            else
            {
                addType = Convert.ToInt32(lastRecord.Rows[0]["SequenceID"]);

                string lastExitCode = lastRecord.Rows[0]["ExitCode"].ToString();
                string lastExitDate = lastRecord.Rows[0]["ExitDate"].ToString();

                for (
                       short i = 0;
                       (i < (lastRecord.Rows.Count - 1));
                       i++
                   )
                {
                    if (Convert.ToInt16(lastRecord.Rows[i]["ExitCode"]) == 0) // dual enrolled
                    {
                        addType = 2;
                        wasReenterOk = false;
                        break;
                    }
                }

                if (wasReenterOk)
                {
                    addType++;
                    // The NE row stores the building number and uses the add code as EntryCode,
                    // with ExitCode 0 and no exit date.
                    sql =
                        "INSERT INTO " + enrollTableName_NE + "" +
                        "(StuRefNum,SequenceID,DbBuildingNumber,EntryCode,EntryDate,ExitCode,ExitDate,IsCalculatedAttendance ,StudentDaysEnrolled ,ResidencyStatus ,DistrictOfResidence ,SchoolOfResidence ,ExpectedHighSchoolOfGraduation ,FTE ,UpdateUsername,UpdateDate) VALUES ( " +
                        pStuRefNum + ", " +
                        addType.ToString() + ", " +
                        Lic_Specs.CurrentBuildingSpecs().lic_Number + ", " +
                        addcode + ", " +
                        "'" + date_text_value + "', " +
                        "0, NULL, " +
                        isCalculatedAttendance.ToString() + ", " +
                        daysEnrolled.ToString() + ", " +
                        residencyStatus + ", " +
                        districtOfResidence + ", " +
                        schoolOfResidence + ", " +
                        expectedHighSchoolOfGraduation + ", " +
                        fte.ToString() + ", " +
                        "'" + usernameSql + "', " +
                        "NOW());";
                    addType = 3;
                }
            }
        }

        else if (currState == "WI")
        {
            string enrollmentType = ddl_enrollment_type.SelectedValue;
            bool isPrivateSchoolChoiceParticipant = cb_private_choice_student.Checked;

            bool isCalculatedAttendance = cb_is_calculated_attendance_wi.Checked;

            // Blank or non-numeric day counts are stored as 0.
            double actualDaysAttendance = 0.0;
            try
            {
                actualDaysAttendance = Convert.ToDouble(txt_actual_days_attendance.Text);
            }
            catch
            {
                actualDaysAttendance = 0.0;
            }

            double possibleDaysAttendance = 0.0;
            try
            {
                possibleDaysAttendance = Convert.ToDouble(txt_possible_days_attendance.Text);
            }
            catch
            {
                possibleDaysAttendance = 0.0;
            }

            string query =
                "SELECT StuRefNum , SequenceID , DbBuildingNumber , EntryCode , EntryDate , CAST(CONCAT(Month(EntryDate), '/', Day(EntryDate), '/', Year(EntryDate)) AS CHAR) AS EntryDateString " +
                ", ExitCode , ExitDate , EnrollmentType , IsPrivateSchoolChoiceParticipant , IsCalculatedAttendance , ActualDaysAttendance , PossibleDaysAttendance  " +
                "FROM " + enrollTableName_WI + " " +
                "WHERE StuRefNum = " + pStuRefNum + " " +
                "ORDER BY SequenceID DESC;";
            
            DataTable lastRecord = DataAccess.RunSqlQuerywithDataTable(query);

            // Follows the same history rules as IA and NE.
            if (lastRecord.Rows.Count < 1)
            {
                sql = "";
                addType = 1;
                wasReenterOk = false;
            }
            else
            {
                addType = Convert.ToInt32(lastRecord.Rows[0]["SequenceID"]);

                string lastExitCode = lastRecord.Rows[0]["ExitCode"].ToString();
                string lastExitDate = lastRecord.Rows[0]["ExitDate"].ToString();

                for (
                       short i = 0;
                       (i < (lastRecord.Rows.Count - 1));
                       i++
                   )
                {
                    if (Convert.ToInt16(lastRecord.Rows[i]["ExitCode"]) == 0) // dual enrolled
                    {
                        addType = 2;
                        wasReenterOk = false;
                        break;
                    }
                }

                if (wasReenterOk)
                {
                    addType++;
                    // EntryCode gets the default add code set earlier, since WI has no add code
                    // list; the enrollment type goes in as quoted text.
                    sql =
                        "INSERT INTO " + enrollTableName_WI + "" +
                        "(StuRefNum,SequenceID,DbBuildingNumber ,EntryCode,ExitCode,EntryDate,ExitDate,EnrollmentType ,IsPrivateSchoolChoiceParticipant ,IsCalculatedAttendance ,ActualDaysAttendance ,PossibleDaysAttendance ,UpdateUsername,UpdateDate) VALUES ( " +
                        pStuRefNum + ", " +
                        addType.ToString() + ", " +
                        Lic_Specs.CurrentBuildingSpecs().lic_Number + ", " +
                        addcode + ", " +
                        "0, " +
                        "'" + date_text_value + "', " +
                        "NULL, " +
                        "'" + enrollmentType + "', " +
                        isPrivateSchoolChoiceParticipant.ToString() + ", " +
                        isCalculatedAttendance.ToString() + ", " +
                        actualDaysAttendance.ToString() + ", " +
                        possibleDaysAttendance.ToString() + ", " +
                        "'" + usernameSql + "', " +
                        "NOW());";
                    addType = 3;
                }
            }
        }
        // Add edits for undoing withdraw from WI courses
        string course_drop_update = "";
        // Only WI reopens course schedules; the returned SQL is empty when no term covers the
        // date.
        if( currState == "WI" )
        {
            course_drop_update = UnWithdrawStudentFromCourses(date_text_value, pStuRefNum);
        }


        // All pieces run in one call, in this order: the re-entry day, the later days, the student
        // flags, the history insert, then the course dates.
        DataAccess.RunNonQueryTransaction(sql4 + sql1 + sql0 + sql3 + sql2 + sql + course_drop_update);

        // Next Year Students Member and Attendance edits (03-11-2017)
        // Copy Member Flag and include in Attendance flag to next years table
        short nextYr = Convert.ToInt16(Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) + 1);
        // Runs only when the building has already moved up into next year; the next year's row
        // also gets this year's IsIncludeInStateReporting value.
        bool za = SqlGenericFunctions.HasBuildingMoveUpOccurred(Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number), nextYr);
        if (za == true)
        {
            string nextStuTable = SqlTableDefinitions.GetANextYearTablename("Students");
            // Reads the flag from the first row of this year's student row.
            string resultValue = DataAccess.RunSqlQuerywithDataTable("SELECT IsIncludeInStateReporting FROM " + tableName + " WHERE StuRefNum = " + pStuRefNum + ";").Rows[0]["IsIncludeInStateReporting"].ToString();

            DataAccess.RunNonQueryTransaction(
                "UPDATE " + nextStuTable + " SET IsMember = 1 , IncludeInAttendance = 1 , UpdateUsername = '" + usernameSql + "' , IsIncludeInStateReporting = " + resultValue + ", UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum + ";");

        }


        if (currState == "IA")
        {
            // IA logs a change event when the student is of interest; other states log a real-time
            // event only if both the state and the student qualify, using the student's state id.
            if (PrireTia.Common.IsInterestingSifStudent(pStuRefNum) == true)
            {
                PrireTia.Common.Insert_SIF_Event(pStuRefNum, "CHANGE", "StudentSchoolEnrollment", "A", "Reenter Student");
            }
        }
        else
        {
            if (Common.IsRalvoBexState() && Common_thread_safe.IsInterestingRalvoBexStudent(pStuRefNum, schoolYearAsOfFall))
            {
                string studentIdValue = DalmeVia.Utilities.GetStateIdFromRefNum(myConnection, pStuRefNum, schoolYearAsOfFall, currState);
                RalvoBexEvents.LogRalvoBexStudentEvent_realTime(myConnection, "UPDATE", "StudentExpanded", true, studentIdValue, pStuRefNum, username, schoolYearAsOfFall, "Student Data - Reenter Student: ");
            }
        }

        // Every alert uses the same key, and only the branch matching the final addType registers
        // one.
        if ((currState == "IA") || (currState == "NE") || (currState == "WI"))
        {
            if (addType == 1)
            {
                ScriptManager.RegisterClientScriptBlock(
                    this,
                    typeof(Page),
                    "ReenterStudentScript",
                    "<script language='javascript'>" +
                        "alert('Student has been re-entered.  " +
                        "Enrollment history does not correspond to the Re-entry you are performing.  " +
                        "Please manually edit the enrollment history for this student on the Student Data page by clicking the Enrollment Tab.');" +
                    " </script>",
                    false
                    );
            }
            if (addType == 2)
            {
                ScriptManager.RegisterClientScriptBlock(
                    this,
                    typeof(Page),
                    "ReenterStudentScript",
                    "<script language='javascript'>" +
                        "alert('Student has been re-entered. " +
                        "Enrollment history contains records that are incomplete or out of sequence.  " +
                        "Therefore a corresponding enrollment history record was NOT created.  " +
                        "Please manually edit the enrollment history on the Student Data page by clicking the Enrollment Tab.');" +
                    " </script>",
                    false
                    );
            }
            if (addType == 3)
            {
                ScriptManager.RegisterClientScriptBlock(
                    this,
                    typeof(Page),
                    "ReenterStudentScript",
                    "<script language='javascript'>" +
                        "alert('Student has been re-entered.  " +
                        "A corresponding enrollment history record was also created.  " +
                        "You may verify the student enrollment history on the Student Data page by clicking the Enrollment Tab.');" +
                    " </script>",
                    false
                    );
            }
            
        }
        else if (currState == "MN")
        { 
            if (addType == 1)
            {
                ScriptManager.RegisterClientScriptBlock(
                    this,
                    typeof(Page),
                    "ReenterStudentScript",
                    "<script language='javascript'>" +
                        "alert('Student has been re-entered.  " +
                        "The corresponding MARSS record was also inserted.  " +
                        "You may verify the MARSS data on the Student Data page by clicking the MARSS Tab.');" +
                    " </script>",
                    false
                );
            }
            if (addType == 2)
            {
                ScriptManager.RegisterClientScriptBlock(
                    this,
                    typeof(Page),
                    "ReenterStudentScript",
                    "<script language='javascript'>" +
                        "alert('Student has been re-entered.  " +
                        "The MARSS data was NOT updated for this student because the student had more than one MARSS record already.  " +
                        "Please manually edit the MARSS data on the Student Data page by clicking the MARSS Tab.');" +
                    " </script>",
                    false
                    );
            }
            if (addType == 3)
            {
                ScriptManager.RegisterClientScriptBlock(
                    this,
                    typeof(Page),
                    "ReenterStudentScript",
                    "<script language='javascript'>" +
                        "alert('Student has been added.  " +
                        "The MARSS data was NOT updated for this student " +
                        "because the Status End Code was 40 or 8.  " +
                        "Please manually edit the MARSS data on the Student Data page by clicking the MARSS Tab.');" +
                    " </script>",
                    false
                );
            }
        }
        else
        {
            // Other states get a plain confirmation whatever addType holds.
            ScriptManager.RegisterClientScriptBlock(
                this,
                typeof(Page),
                "ReenterStudentScript",
                "<script language='javascript'>" +
                    "alert('Student has been re-entered.');" +
                " </script>",
                false
                );
        }

        // MN repeats the Marss_Setup call that LoadStudentInfo makes, now after the write.
        if (Lic_Specs.CurrentBuildingSpecs().lic_State == "MN")
        {
            Student.Marss_Setup(11, pStuRefNum, true, username);
        }

        // Reset Everything and reload students...

        LoadStudents();
        // The re-entered student had a last-day row with code 5, which the updates above set to 0,
        // so when the re-entry day is on or before the last school day the rebuilt list leaves
        // them out.
        if (lbox_students.Items.Count > 0)
        {
            lbox_students.SelectedIndex = 0;
        }
        else
        {
            lbox_students.SelectedIndex = -1;
        }

        // Clearing the day forces a new day pick, which btn_add needs before it is enabled again.
        lbox_days.SelectedIndex = -1;

        if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA")
        {
            string bldgNumber = Lic_Specs.CurrentBuildingSpecs().lic_Number;

            // The IA entry code goes back to the same default Page_Load chooses.
            if (Iowa_thread_safe.IsIowaNonpublicSchool(myConnection, schoolYearAsOfFall, bldgNumber))
            {
                // Nonpublic Iowa schools use 81 = Enroll nonpublic student
                ddl_entry_code.SelectedValue = "81";
            }
            else
            {
                // Public Iowa schools use 1 = Registration
                ddl_entry_code.SelectedValue = "1";
            }
        }

        btn_add.Enabled = false;
        btn_add.ForeColor = Color.Gray;


        // reset the state specific informaiton to defaults.  

        if (currState == "IA")
        {
            // The state fields return to the values Page_Load sets on first load.
            ddl_foster_care.SelectedValue = "0";
            ddl_school_of_origin.SelectedValue = "99";
            ddl_dual_enrollment.SelectedValue = "99";
            ddl_service_facility_type.SelectedValue = "99";
            txt_fte.Text = "1.00";
            ph_iowa_only.Visible = true;

        }
        else if (currState == "NE")
        {
            ddl_ne_residency_status.SelectedValue = "0";

            try
            {
                ddl_district_of_residence.SelectedValue = Common.GetLeaId(schoolYearAsOfFall).ToString();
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

        }
        else if (currState == "WI")
        {
            ddl_enrollment_type.SelectedValue = "P";
            cb_private_choice_student.Checked = false;

            cb_is_calculated_attendance_wi.Checked = true;
            txt_actual_days_attendance.Text = "";
            txt_actual_days_attendance.Enabled = false;
            txt_possible_days_attendance.Text = "";
            txt_possible_days_attendance.Enabled = false;

        }
        else if (currState == "MN")
        {
            ddl_primary_disability_mn.SelectedValue = "0";
            ddl_homeless_mn.SelectedValue = "0";
            txt_fte.Text = "0";
        }
        else
        {
            ph_iowa_only.Visible = false;
            txt_fte.Text = "0";
        }
        // Re-renders the panel with the reset values.
        update_panel_main.Update();
    }

    // Returns the value when it is a plain number, otherwise NULL, so it can be placed unquoted in SQL.
    private static string SqlNumber(string value)
    {
        decimal parsed;
        if (value != null && decimal.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out parsed))
        {
            // NumberStyles.Float with the invariant culture accepts a sign, a dot and an exponent,
            // so " 12.5 " returns "12.5" and "1e3" stays "1e3", while "1,5" or "" return NULL.
            return value.Trim();
        }
        return "NULL";
    }


    /// <summary>
    /// Returns false only for the exact strings "40" and "8"; any other text, blank included,
    /// allows a new record.
    /// </summary>
    protected bool IsOkToUpdateMARSS( string status_end_code )
    {
        bool retVal = true;

        if ( ( status_end_code == "40" ) || ( status_end_code == "8" ) )
        {
            // We have already validated this before the next step.
            retVal = false;
        }

        return retVal;
    }

    /// <summary>
    /// Builds, but does not run, an UPDATE for the year's ScheduleGrades rows whose course sections
    /// lie in terms covering the re-entry date; btn_add_Click appends the result to its batch.
    /// </summary>
    protected string UnWithdrawStudentFromCourses(string fromDate, string StuRefNum) 
    {
        string schedGradesTableName = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string courseSectionsTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string sql = "";
        // fromDate arrives already reformatted for MySQL and must parse with Convert.ToDateTime.
        DateTime fromdate = Convert.ToDateTime(fromDate);

        // This is a DataTable of terms that will be affected
        DataTable CurrentTermInfo = GetCurrentTermInfo(fromDate);

        // With no covering term an empty string is returned, which adds nothing to the batch.
        if (CurrentTermInfo.Rows.Count > 0)
        {
            // ResetDates stays true only if every covering term started strictly before the
            // re-entry date; an unparsable start counts as 1/1/1900 and keeps it true.
            bool ResetDates = true;

            // Go through date table and see if any start date is less than reenter date.. if so then true
            // This will handle changing the ToDate to NULL for the current term
            DateTime TermStart;
            foreach (DataRow TermInfo in CurrentTermInfo.Rows)
            {
                try
                {
                    TermStart = Convert.ToDateTime(TermInfo["CurrentTermStartDate"]);
                }
                catch
                {
                    TermStart = Convert.ToDateTime("1/1/1900");
                }

                // Any result other than -1, meaning a start on or after the re-entry date, clears
                // ResetDates.
                if (TermStart.CompareTo(fromdate) != -1)
                {
                    ResetDates = false;
                }
            }

            // Create Term array
            string Terms = "(";
            // Builds the IN list from the term codes, so codes 5 and 3 give "(5,3)" once the
            // trailing comma is cut.
            foreach (DataRow TermInfo2 in CurrentTermInfo.Rows)
            {
                Terms += TermInfo2["CurrentTermCode"].ToString() + ",";
            }

            Terms = Terms.Substring(0, Terms.Length - 1) + ")";

            if (ResetDates)
            {
                // Now check for Period Code 5
                // We are running this single query and will pull out the day we need from the datatable
                // Saves calling database for 180 days individaully.
                DataTable AttendanceData = LoadAttendanceData(StuRefNum);
                // Days are matched by their yyyy-MM-dd text, the form LoadAttendanceData produces
                // by casting DayDate to ten characters.
                string DateSearchFor = fromdate.ToString("yyyy-MM-dd");
                DataRow[] rows = AttendanceData.Select("DayDate = '" + DateSearchFor + "'");

                if (rows.Length > 0)
                {
                    // Looks at the valid school day just before the re-entry day: dates stay set
                    // only if that day has AM or PM code 5, the code LoadStudents filters on. When
                    // the date has no row, ResetDates stays true.
                    DataRow myRow = rows[0];
                    int RowIndex = AttendanceData.Rows.IndexOf(myRow);
                    DataRow PreviousDayRow = AttendanceData.Rows[RowIndex - 1];
                    int AM = Convert.ToInt16(PreviousDayRow["AmCode"]);
                    int PM = Convert.ToInt16(PreviousDayRow["PmCode"]);
                    ResetDates = (AM == 5) || (PM == 5);
                }

                if (ResetDates)
                {
                    // With dates kept, each matching course gets FromDate set to the re-entry date
                    // and ToDate cleared.
                    if (fromDate.Length > 0)
                    {
                        sql = "UPDATE " + schedGradesTableName + " sg " +
                            "JOIN " + courseSectionsTableName + " cs " +
                            "   ON (cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections) " +
                            "SET FromDate = '" + fromDate + "', ToDate = NULL " +
                            "WHERE StuRefNum = " + StuRefNum + " AND cs.TermCode IN " + Terms + ";";
                    }
                }
                else
                {
                    // Otherwise both dates are cleared for the covering terms.
                    sql = "UPDATE " + schedGradesTableName + " sg " +
                        "JOIN " + courseSectionsTableName + " cs " +
                        "   ON (cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections) " +
                        "SET FromDate = NULL, ToDate = NULL " +
                        "WHERE StuRefNum = " + StuRefNum + " AND cs.TermCode IN " + Terms + ";";
                }
            }
            else
            {
                // All other terms should be blanked out from prior changes
                sql = "UPDATE " + schedGradesTableName + " sg " +
                    "JOIN " + courseSectionsTableName + " cs " +
                    "   ON (cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections) " +
                    "SET FromDate = NULL, ToDate = NULL " +
                    "WHERE StuRefNum = " + StuRefNum + " AND cs.TermCode IN " + Terms + ";";
            }

        }

        return sql;
    }

    // This is used only by UnWithdrawStudentFromCourses()
    protected DataTable GetCurrentTermInfo(string add_date)
    {
        // Returns the building's terms whose start and end dates include the given date, both ends
        // inclusive, skipping term codes 1 and 17, highest code first, with dates as mm/dd/yyyy
        // text.
        string sysinfo_TermDatesTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_TermDates");
        string staticTermsTableName = "Static_Terms";
        // The join keeps only term codes that are also listed in Static_Terms.
        string query =
                   "SELECT td.TermCode AS CurrentTermCode , DATE_FORMAT(td.StartDate, '%m/%d/%Y') AS CurrentTermStartDate , DATE_FORMAT(td.EndDate, '%m/%d/%Y') AS CurrentTermEndDate " +
                   "FROM " + sysinfo_TermDatesTableName + " td " +
                   "JOIN " + staticTermsTableName + " s ON td.TermCode = s.TermCode " +
                   "WHERE td.StartDate <= '" + GalmeNia.Common_thread_safe.ReformatDateForMySQL(add_date) + "' " +
                   "AND td.EndDate >= '" + GalmeNia.Common_thread_safe.ReformatDateForMySQL(add_date) + "' " +
                   "AND td.TermCode NOT IN (1,17) " +
                   "ORDER BY td.TermCode DESC;";
        return DataAccess.RunSqlQuerywithDataTable(query);
    }

    protected DataTable LoadAttendanceData(string StuRefNum)
    {

        // Returns the student's attendance rows between the first and last school day with add,
        // drop and AM/PM code descriptions, then removes rows that are not valid school days for
        // the building.
        string DayNumTable = SqlTableDefinitions.GetAYearTablename("DayNames");
        string AttViewTable = SqlTableDefinitions.GetAYearTablename("Attendance_View");
        string SiAdminTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", 0);

        string EventCategoryCodesTable = "static_AttendanceEventCategoryDescriptor_NE";

        string AmPmCodesTable = "static_attendanceampmcodes";

        // The first and last school day numbers bound the query below.
        DataTable SchoolDayNumInfo = DataAccess.RunSqlQuerywithDataTable("SELECT FirstSchoolDayNumber, LastSchoolDayNumber FROM " + SiAdminTable + ";");
        int FirstSchoolDayNum = Convert.ToInt32(SchoolDayNumInfo.Rows[0]["FirstSchoolDayNumber"]);
        int LastSchoolDayNum = Convert.ToInt32(SchoolDayNumInfo.Rows[0]["LastSchoolDayNumber"]);


        // Because these tables are found in the valid AddCodes and DropCodes
        //  for each state and are used to create the dropdown lists for each state,
        //  I think that we can in good conscience use them below for finding the
        //  definition (text) that corresponds the given code 100% of the time for
        //  any of the states.
        string curr_state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;

        // The add and drop code tables are chosen per state, and their column names differ by
        // state in the branches below.
        string addcodes_tablename = Attendance_thread_safe.GetAttendanceAddCodesTableNameByState(curr_state);
        string dropcodes_tablename = Attendance_thread_safe.GetAttendanceDropCodesTableNameByState(curr_state);
        string lookup_year_filter = "";

        short SchoolSpecsYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        string query = "SELECT a.StuRefNum , a.DayNumber , CAST(d.DayDate AS Char(10)) AS DayDate, a.AMcode , a.PMcode , a.Descriptor , a.AddCode , a.DropCode ";

        // Only NE has an event-category description; other states return an empty Description so
        // the result has the same columns.
        if (curr_state == "NE")
        {
            query = query + ", aecd.Description ";
        }
        else
        {
            query = query + ", '' AS Description ";
        }
        

        // Iowa codes are different.
        if (curr_state == "IA")
        {
            // A blank description falls back to the raw code as text.
            query = query + ",(CASE WHEN x1.EnrollmentEntryCodeDescription='' THEN CAST(a.AddCode AS CHAR) ELSE CAST(x1.EnrollmentEntryCodeDescription AS CHAR) END) AS AddCodeDesc " +
            ",(CASE WHEN x2.EnrollmentExitCodeDescription='' THEN CAST(a.DropCode AS CHAR) ELSE CAST(x2.EnrollmentExitCodeDescription AS CHAR) END) AS DropCodeDesc ";
        }
        // MN codes are different.
        else if (curr_state == "MN")
        {
            // MN shows the code and title joined by a dash, such as "1-Title", or the code alone
            // when the title is blank.
            query = query + ",(CASE WHEN x1.Title='' THEN CAST(x1.Code AS CHAR) ELSE CONCAT(x1.Code, '-',x1.Title) END) AS AddCodeDesc " +
                             ",(CASE WHEN x2.Title='' THEN CAST(x2.Code AS CHAR) ELSE CONCAT(x2.Code, '-',x2.Title) END) AS DropCodeDesc ";
        }
        // All other states have AddCodeDesc and DropCodeDesc in their tables.
        else
        {
            query = query + ",(CASE WHEN x1.AddCodeDesc='' THEN CAST(a.AddCode AS CHAR) ELSE CAST(x1.AddCodeDesc AS CHAR) END) AS AddCodeDesc " +
                            ",(CASE WHEN x2.DropCodeDesc='' THEN CAST(a.DropCode AS CHAR) ELSE CAST(x2.DropCodeDesc AS CHAR) END) AS DropCodeDesc ";
        }


        // An AM or PM code of 0 is shown as ".".
        query = query + ", (CASE WHEN a.AMcode='0' THEN CAST('.' AS CHAR) ELSE CAST(x3.AMPMDescription AS CHAR) END) AS AM_code_desc " +
                       ", (CASE WHEN a.PMcode='0' THEN CAST('.' AS CHAR) ELSE CAST(x4.AMPMDescription AS CHAR) END) AS PM_code_desc ";


        query = query + "FROM " + AttViewTable + " a " +
            "LEFT JOIN " + DayNumTable + " d" +
            "   ON a.DayNumber = d.DayNumber ";
        
        // Codes are in different tables for each state.
        if (curr_state == "IA")
        {
            query = query + "LEFT JOIN " + addcodes_tablename + " x1" +
            "   ON x1.EnrollmentEntryCode = a.AddCode " +

            "LEFT JOIN " + dropcodes_tablename + " x2" +
            "   ON x2.EnrollmentExitCode = a.DropCode ";

            // The year filter sits in the WHERE clause and lets NULL lookup rows through, so a day
            // whose code has no lookup row is kept, while a matched code outside its start and end
            // years removes the day.
            lookup_year_filter = " AND (x1.StartYearAsOfFall IS NULL OR x1.StartYearAsOfFall <= " + SchoolSpecsYear.ToString() + ") " +
                                            " AND (x1.EndYearAsOfFall IS NULL OR x1.EndYearAsOfFall >= " + SchoolSpecsYear.ToString() + ") " +
                                            " AND (x2.StartYearAsOfFall IS NULL OR x2.StartYearAsOfFall <= " + SchoolSpecsYear.ToString() + ") " +
                                            " AND (x2.EndYearAsOfFall IS NULL OR x2.EndYearAsOfFall >= " + SchoolSpecsYear.ToString()+") ";

        }
        // MN codes...
        else if (curr_state == "MN")
        {
            query = query + "LEFT JOIN " + addcodes_tablename + " x1" +
            "   ON x1.Code = a.AddCode " +

            "LEFT JOIN " + dropcodes_tablename + " x2" +
            "   ON x2.Code = a.DropCode ";

            lookup_year_filter = " AND (x1.StartYearAsOfFall IS NULL OR x1.StartYearAsOfFall <= " + SchoolSpecsYear.ToString() + ") " +
                                            " AND (x1.EndYearAsOfFall IS NULL OR x1.EndYearAsOfFall >= " + SchoolSpecsYear.ToString() + ") ";
        }
        // NE codes...
        else if (curr_state == "NE")
        {
            // NE applies its year range to the event category inside the join, so a mismatch only
            // blanks Description; its WHERE filter covers drop codes only.
            query = query + "LEFT JOIN " + addcodes_tablename + " x1" +
            "   ON x1.AddCode = a.AddCode " +

            "LEFT JOIN " + dropcodes_tablename + " x2" +
            "   ON x2.DropCode = a.DropCode " +
            "LEFT JOIN " + EventCategoryCodesTable + " aecd" +
            "   ON aecd.Code = a.Descriptor " +
            " AND (aecd.StartYearAsOfFall IS NULL OR aecd.StartYearAsOfFall <= " + SchoolSpecsYear.ToString() + ") " +
            " AND (aecd.EndYearAsOfFall IS NULL OR aecd.EndYearAsOfFall >= " + SchoolSpecsYear.ToString() + ") ";

            

            lookup_year_filter = " AND (x2.StartYearAsOfFall IS NULL OR x2.StartYearAsOfFall <= " + SchoolSpecsYear.ToString() + ") " +
                                            " AND (x2.EndYearAsOfFall IS NULL OR x2.EndYearAsOfFall >= " + SchoolSpecsYear.ToString() + ") ";



        }
        // For all other states, the codes are in the same table.
        else
        {
            // Other states join their code tables without a year filter.
            query = query + "LEFT JOIN " + addcodes_tablename + " x1" +
            "   ON x1.AddCode = a.AddCode " +

            "LEFT JOIN " + dropcodes_tablename + " x2" +
            "   ON x2.DropCode = a.DropCode ";
        }



        // Rows are limited to the student and the school-day range and sorted by day number, the
        // order UnWithdrawStudentFromCourses relies on to find the previous day.
        query = query + "LEFT JOIN " + AmPmCodesTable + " x3" +
                        "   ON x3.AmPmCode = a.AMcode " +

                        "LEFT JOIN " + AmPmCodesTable + " x4" +
                        "   ON x4.AmPmCode = a.PMcode " +

                        "WHERE a.StuRefNum = " + StuRefNum + " " + lookup_year_filter +
                        "AND a.DayNumber >= " + FirstSchoolDayNum + " " +
                        "AND a.DayNumber <= " + LastSchoolDayNum + " " +
                        "ORDER BY a.DayNumber ASC;";

        DataTable table_with_days_including_weekends_and_before_first_school_day = DataAccess.RunSqlQuerywithDataTable(query);
        
        int bldgNumber = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        string currYear = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();

        // Valid days come from PrireTia.Common.LoadDaysByBuilding for the building and the session
        // year.
        DataTable valid_school_days = PrireTia.Common.LoadDaysByBuilding(bldgNumber, currYear);

        // Now we remove those rows that have a day number that is not in the list of valid school days for
        // this building....that will leave us with just the valid school days.
        for (int i = 0; i < table_with_days_including_weekends_and_before_first_school_day.Rows.Count; i++)
        {
            // Delete only marks each unchanged row, so indexes stay stable during the loop, and
            // AcceptChanges afterwards removes the marked rows.
            int row_day_number = Convert.ToInt32(table_with_days_including_weekends_and_before_first_school_day.Rows[i]["DayNumber"]);
            // A day number missing from the building's day list is dropped.
            if (valid_school_days.Select("DayNumber = " + row_day_number).Length <= 0)
            {
                table_with_days_including_weekends_and_before_first_school_day.Rows[i].Delete();
            }
        }
        table_with_days_including_weekends_and_before_first_school_day.AcceptChanges();

        // The same table object is returned under a new name, not a copy.
        DataTable table_with_only_valid_school_days = table_with_days_including_weekends_and_before_first_school_day;

        return table_with_only_valid_school_days;
    }
}
