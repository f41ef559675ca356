/*
 * Sets up an Iowa student data editing control. On every request it sets the state-specific lookup
 * table names and reads the session year and the user. On the first request only, it shows, hides,
 * relabels and enables fields according to the school specs year and the user's privileges.
 * Dropdowns are filled from Student and Common lookups, and date, number and SSN boxes get
 * client-side onblur checks keyed by ClientID. It then picks the current grade and student from
 * preferences, the query string and the session, and runs the chain of Load calls when a student
 * is selected, otherwise starting the new-student path. Many blocks overwrite settings made by
 * earlier ones, so the order of steps matters.
 */
using PrireTia;
using PrireTia.Models;
using GalmeNia;
using TelmeLio;
using SolviVex;
using BririVio;
using DalmeVia;
using DalmeVia.Models;
using NorleTro;
using System;
using System.Data;
using System.IO;
using System.Net.Mail;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class controls_student_data_ia : System.Web.UI.UserControl
{
    /// <summary>
    /// Only the code before the IsPostBack test runs on postbacks: the two session tables, the
    /// table names, the connection and the session and user reads. All control setup runs on the
    /// first load only.
    /// </summary>
    protected void Page_Load(object sender, System.EventArgs e)
    {
        // load state specific names for qualified tables
        dt_ContactTable = SessionContactTable;
        // dt_ContactTable and dt_BusInfoTable are taken from the session properties at the start
        // of every request, before any later method on this request can use them.
        dt_BusInfoTable = SessionBusInfoTable;

        // The five static table names all end in _ia. They are assigned on every request, so code
        // running on a postback sees the same names as the first load.
        static_entry_types_table_name = "static_entrytypes_ia";
        static_enrollment_destination_codes_table_name = "static_EnrollmentDestinationCodes_ia";
        static_enrollment_foster_care_codes_table_name = "static_enrollmentfostercarecodes_ia";
        static_cpi_dual_enrollment_table_name = "static_CpiDualEnrollmentCodes_ia";
        static_service_or_facility_table_name = "static_ServiceOrFacilityTypes_ia";

        // create database connette
        MySql.Data.MySqlClient.MySqlConnection dbConn = new MySql.Data.MySqlClient.MySqlConnection(DataAccess.ConnectionString());

        // ToString() needs currentSQLYear to be present in session and throws on a missing key.
        string currentSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();
        // Convert.ToInt16 turns a missing schoolSpecsYear into 0. That sends every year test below
        // into its lowest range; for example, the enrollment tab ends up disabled.
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string userName = CurrentUserSettings.GetCurrentUserSettings().UserName.ToString();

        if (!IsPostBack)
        {
            this.txt_stu_uname.MaxLength = 51;
            // The student update panel is refreshed before any data is loaded into it.
            update_panel_students.Update();
            // set default student ID if ManageStudents selected a specific student
            if (Request.QueryString["StudentID"] != null)
            {
                // On the first load, a StudentID in the query string replaces any student id left
                // in session. That makes it the first candidate in the selection logic further
                // down.
                Session["studentID"] = Request.QueryString["StudentID"].ToString();
            }
            // Called before the sensitive_Privs and stateRpt_Privs checks further down, which read
            // those fields on this same request. Keep this call ahead of them.
            LoadUserPrivs();

            tab_panel_general.Focus();

            // The student picker, the previous and next buttons and the grade list are switched on
            // here. Later steps still decide which student and grade end up selected.
            wc_students.Enabled = true;
            btn_previous_student.Enabled = true;
            btn_next_student.Enabled = true;
            ddl_grades.Enabled = true;

            //restrict Grades and Schedules reports by privileges
            if (CurrentUserSettings.GetCurrentUserSettings().SchedulesPriv == 3 || CurrentUserSettings.GetCurrentUserSettings().GradesPriv == 3)
            {
                // The cast and index access need pnl_print_data to contain rbl_data as a
                // RadioButtonList with at least three items. Items 1 and 2 are disabled when
                // either privilege equals 3.
                RadioButtonList rbl_data_reports = (RadioButtonList)pnl_print_data.FindControl("rbl_data");
                rbl_data_reports.Items[1].Enabled = false;
                rbl_data_reports.Items[2].Enabled = false;
            }
            // Preferences are read for the year after schoolSpecsYear, so 2024 reads 2025
            // settings. The grade default and the building move-up check below use the same +1.
            int currentYear = schoolSpecsYear +1;
            Preferences preferences = new Preferences();
            // Convert.ToBoolean accepts only true or false text, in any letter case, and throws
            // FormatException on anything else. The other two preferences stay as strings and are
            // compared to "Top" and "SensitiveTab".
            bool show_gender_sex = Convert.ToBoolean(preferences.LoadKeyValueFromPreference(currentYear, -1, Preferences.PreferencesKeys.show_gender_sex_fields, userName, dbConn));
            string show_sex = preferences.LoadKeyValueFromPreference(currentYear, -1, Preferences.PreferencesKeys.show_sex_field, userName, dbConn);
            string gender_sex_section = preferences.LoadKeyValueFromPreference(currentYear, -1, Preferences.PreferencesKeys.gender_sex_section, userName, dbConn);

            // Gender placeholders need both the flag and a matching section, while sex
            // placeholders depend only on show_sex. For example, flag true with section
            // "SensitiveTab" shows only ph_gender_sensitive. A section matching neither string
            // hides both gender placeholders.
            ph_gender_top.Visible = (show_gender_sex && gender_sex_section == "Top");
            ph_gender_sensitive.Visible = (show_gender_sex && gender_sex_section == "SensitiveTab");
            ph_sex_top.Visible = (show_sex == "Top");
            ph_sex_sensitive.Visible = (show_sex == "SensitiveTab");

            // For 2025 and later, the gender labels lose the D0050 code and the sex labels gain
            // D0051. For 2024 the labels read "Gender (D0050):" and "Sex:".
            lbl_gender_top.Text = schoolSpecsYear >= 2025 ? "Gender:" : "Gender (D0050):";
            lbl_gender_sensitive.Text = schoolSpecsYear >= 2025 ? "Gender:" : "Gender (D0050):";
            lbl_sex_top.Text = schoolSpecsYear >= 2025 ? "Sex (D0051):" : "Sex:";
            lbl_sex_sensitive.Text = schoolSpecsYear >= 2025 ? "Sex (D0051):" : "Sex:";

            // Adding gender data element D0051 for building 2845.
            if (Convert.ToInt16(Lic_Specs_thread_safe.GetBuildings(currentSQLYear, dbConn).Rows[0]["BuildingClientNumber"]) == 2845)
            {
                // This overwrites the sex labels set just above, so it must stay after them. For
                // 2025 both read "Gender (D0051):". The check reads only the first row of
                // GetBuildings, so it needs at least one row with a numeric BuildingClientNumber.
                lbl_sex_top.Text = schoolSpecsYear >= 2025 ? "Gender (D0051):" : "Gender:";
                lbl_sex_sensitive.Text = schoolSpecsYear >= 2025 ? "Gender (D0051):" : "Gender:";
            }
            // This enabling can be undone near the end of the first load, where stateRpt_Privs ==
            // 3 disables this tab again.
            tab_panel_state_reporting_IA.Enabled = true;

            // Enrollment is enabled here, then switched off for years before 2010 and again for
            // stateRpt_Privs == 3. Program history is enabled only from 2024.
            tab_panel_enrollment.Enabled = true;
            tab_panel_program_history.Enabled = schoolSpecsYear >= 2024;
            if (schoolSpecsYear < 2010)
            {
                tab_panel_enrollment.Enabled = false;
            }
            if (schoolSpecsYear > 2016)
            {
                // The removals tab is disabled from 2017. For 2015 and 2016 it stays enabled,
                // although pnl_removals is already hidden for those years further down.
                tab_panel_removals.Enabled = false;
            }

            // Each placeholder here is shown on one side of a year cut-off. For 2012,
            // ph_preschool_pre2012 and ph_full_academic_year are hidden, while the preschool
            // program placeholders are shown.
            ph_kg_literacy_assessment.Visible = schoolSpecsYear < 2016;
            ph_preschool_pre2012.Visible = schoolSpecsYear < 2012;
            ph_full_academic_year.Visible = schoolSpecsYear < 2012;

            ph_preschool_program_one.Visible = schoolSpecsYear >= 2012;
            ph_preschool_program_two.Visible = schoolSpecsYear >= 2012;
            // Visible from 2012, but the 2015 block further down hides it again, so the charter
            // checkbox shows only for 2012 to 2014.
            cb_charter_school.Visible = schoolSpecsYear >= 2012;
            if (schoolSpecsYear >= 2012)
            {
                lbl_pk_funded_by_empowerment.Text = "PK Funded by Early Childhood Iowa (ECI)";
            }

            ph_21st_century.Visible = schoolSpecsYear < 2014;
            ph_special_ed_level.Visible = schoolSpecsYear < 2014;
            // ph_special_ed_level and ph_iep_level switch at 2014, so exactly one of them shows in
            // any year. ph_iep_status has its own cut-off at 2015.
            ph_iep_level.Visible = schoolSpecsYear >= 2014;
            ph_iep_status.Visible = schoolSpecsYear < 2015;
            ph_date_parent_waived_liep_services.Visible = schoolSpecsYear >= 2016;
            ph_post_grad_extracurricular_and_paying_job.Visible = schoolSpecsYear >= 2016;
            // Shown for 2014 alone. The years before and after keep the ELDA reason hidden.
            ph_reason_no_elda.Visible = schoolSpecsYear == 2014;

            ph_ell_monitor_years_one_and_two.Visible = schoolSpecsYear >= 2015;
            // From 2015, pnl_removals is hidden and ph_removals_moved_to_discipline is shown
            // instead. The two settings are exact opposites for every year.
            pnl_removals.Visible = schoolSpecsYear < 2015;
            ph_removals_moved_to_discipline.Visible = schoolSpecsYear >= 2015;

            // The drop-down shows for 2013 to 2016 and the checkbox from 2017, so before 2013
            // neither military control is visible. The ESA-funded field appears from 2023.
            ph_military_connected_status_drop_down_list.Visible = schoolSpecsYear > 2012 && schoolSpecsYear < 2017;
            ph_military_connected_status_checkbox.Visible = schoolSpecsYear >= 2017;
            ph_esa_funded.Visible = schoolSpecsYear >= 2023;

            // The therapeutic referral fields appear from 2021. Their text boxes get integer
            // checks further down.
            ph_therapeutic_program_referrals.Visible = schoolSpecsYear >= 2021;

            // The placement placeholders drop out at 2015 and 2017. ph_diploma_type and ph_diploma
            // switch at 2017, so exactly one diploma field shows.
            ph_liep_placement_instrument.Visible = schoolSpecsYear < 2015;
            ph_placement_proficiency.Visible = schoolSpecsYear < 2017;
            ph_title_i_extra.Visible = schoolSpecsYear < 2017;
            ph_diploma_type.Visible = schoolSpecsYear < 2017;
            ph_diploma.Visible = schoolSpecsYear >= 2017;
            ph_student_option_transfer.Visible = schoolSpecsYear < 2017;
            lbl_not_certified_yet.Visible = !Certification.IsIowaCertified(schoolSpecsYear);

            // Making X show up in Gender dropdown as well.
            // Showing X in Gender dropdown is client choice.
            bool isShowGenderX = Common_thread_safe.IsShowGenderXForClient(dbConn);
            // The X item is appended after the existing items of both gender lists, only from 2021
            // and only when the client setting returns true.
            if (schoolSpecsYear >= 2021 & isShowGenderX)
            {
                ddl_gender_top.Items.Add(new ListItem("X", "X"));
                ddl_gender_sensitive.Items.Add(new ListItem("X", "X"));
            }
            // This label text applies for 2015 through 2018 only. Other years keep the text from
            // the markup.
            if (schoolSpecsYear >= 2015 && schoolSpecsYear < 2019)
            {
                lbl_placement_date.Text = "Original Placement Date (D0460):";
            }

            // for year 2015, 2016 or higher show LIEP Placement Proficiency
            if (schoolSpecsYear >= 2015)
            {
                // These changes apply from 2015. Hiding cb_charter_school here overrides the
                // visibility set for 2012 and later above.
                lbl_placement_proficiency.Text = "Placement Proficiency (D0450):";
                lbl_migrant.Text = "Migrant:";
                cb_charter_school.Visible = false;
            }

            // True only for 2015 or 2016. Other years keep the birth country label from the
            // markup.
            if (schoolSpecsYear == 2015 | schoolSpecsYear == 2016)
            {
                lbl_birth_country.Text = "Birth Country (D0415):";
            }

            // The year blocks from here to 2020 are cumulative. A 2020 year passes the 2018, 2019
            // and 2020 tests, so all their labels change.
            if (schoolSpecsYear >= 2018)
            {
                lbl_homeless_student_served.Text = "Homeless Student Served Through McKinney-Vento Subgrant (D0800):";
                lbl_program_1.Text = "Program 1";
                lbl_program_2.Text = "Program 2";
                lbl_program_3.Text = "Program 3";
                lbl_ell_monitor_year_one_teacher.Text = "Teacher File Folder #:";
                lbl_ell_monitor_year_two_teacher.Text = "Teacher File Folder #:";
                
            }
            if (schoolSpecsYear >= 2019)
            {
                lbl_home_language_survey_date.Text = "Home Language Survey Date:";
                lbl_home_language_identifier.Text = "Home Language Identifier:";
                lbl_at_risk.Text = "At-Risk:";
            }
            if (schoolSpecsYear >= 2020)
            {
                this.lbl_entry_date_district.Text = "Entry Date into District";
                this.lbl_ell_monitor_year_one_date.Text = "End Date";
                this.lbl_ell_monitor_year_two_date.Text = "End Date";
                this.lbl_ell_monitor_year_one_decision.Text = "Decision";
                this.lbl_ell_monitor_year_two_decision.Text = "Decision";
                this.lbl_ell_returned_to_program_date.Text = "Returned to LIEP Program";
            }

            // The digital equity tab is usable only from 2020.
            tab_panel_digital_equity.Enabled = schoolSpecsYear >= 2020 ;

            // The cast unboxes the session value. It needs the value stored as a short and throws
            // InvalidCastException for any other type, or NullReferenceException when the key is
            // missing.
            short buildingCount = (short)HttpContext.Current.Session["numOfZENRETIX_Buildings"];
            for (int i = 0; i < buildingCount; i++)
            {
                // Buildings whose lic_Number is "000" are skipped. A count of 3 with one "000"
                // entry adds two items to each list.
                if (Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number.Equals("000"))
                {
                    continue;
                }
                // The text keeps lic_Number as stored, while the value passes through
                // Convert.ToInt32 and loses leading zeros: "012" gives text "012 - Name" and value
                // "12". Both lists get identical items, and a non-numeric lic_Number throws here.
                this.ddl_zenretix_building_number.Items.Add(new ListItem(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number + " - " + Lic_Specs.GetABuildingSpecsByIndex(i).lic_Name, Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number).ToString()));
                this.ddl_zenretix_building_next_year.Items.Add(new ListItem(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number + " - " + Lic_Specs.GetABuildingSpecsByIndex(i).lic_Name, Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number).ToString()));
            }

            // The table name comes from static_buildings and currentSQLYear and is placed directly
            // into the SQL text. IFNULL turns a missing SchoolId into 0, and CONCAT joins number
            // and name with a space.
            string buildingTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", currentSQLYear);
            DataTable building_numbers_table = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT sb.BuildingNumber , sb.DbBuildingNumber , CONCAT(sb.BuildingNumber,' ',sb.BuildingName) AS BuildingName , IFNULL(sb.SchoolId, 0) AS SchoolId FROM " + buildingTablename + " sb ;", dbConn);

            // The "Not Specified" row is appended after the query rows, so it binds as the last
            // item. The SelectedValue of "0" set below picks it as the default.
            DataRow _newDataRow = building_numbers_table.NewRow();

            _newDataRow["BuildingNumber"] = 0;
            _newDataRow["DbBuildingNumber"] = 0;
            _newDataRow["BuildingName"] = "Not Specified";
            _newDataRow["SchoolId"] = 0;

            building_numbers_table.Rows.Add(_newDataRow);

            this.ddl_state_reporting_building_number.DataSource = building_numbers_table;
            this.ddl_state_reporting_building_number.DataTextField = "BuildingName";
            this.ddl_state_reporting_building_number.DataValueField = "BuildingNumber";
            this.ddl_state_reporting_building_number.DataBind();
            this.ddl_state_reporting_building_number.SelectedValue = "0";

            // ClientID gives the id the element has in the rendered page, which can differ from
            // the server id inside naming containers. The client function therefore gets an id it
            // can find. IsDate and the other functions named in these attributes must be defined
            // in the page script.
            string txt_price_group_effective_date_id1 = txt_price_group_effective_date.ClientID.ToString();
            this.txt_price_group_effective_date.Attributes.Add("onblur", "return IsDate('" + txt_price_group_effective_date_id1 + "');");
            // load Preschool Attendance
            DataTable preschool_attendance_table = Student.LoadPreschoolAttendance();
            this.ddl_preschool_attendance.DataValueField = "Value";
            this.ddl_preschool_attendance.DataTextField = "Text";
            this.ddl_preschool_attendance.DataSource = preschool_attendance_table;
            this.ddl_preschool_attendance.DataBind();

            // load Preschool Program Standards
            DataTable preschool_program_standards_table = Student.LoadPreschoolProgramStandardsTypes();
            this.ddl_preschool_program_standards.DataValueField = "Value";
            this.ddl_preschool_program_standards.DataTextField = "Text";
            this.ddl_preschool_program_standards.DataSource = preschool_program_standards_table;
            this.ddl_preschool_program_standards.DataBind();

            // load preschool program one types
            DataTable preschool_program_one_table = Student.LoadPreschoolProgramOneTypes();
            this.ddl_preschool_program_one_type.DataValueField = "Value";
            this.ddl_preschool_program_one_type.DataTextField = "Text";
            this.ddl_preschool_program_one_type.DataSource = preschool_program_one_table;
            this.ddl_preschool_program_one_type.DataBind();

            // load preschool program two types
            DataTable preschool_program_two_table = Student.LoadPreschoolProgramTwoTypes();
            this.ddl_preschool_program_two_type.DataValueField = "Value";
            this.ddl_preschool_program_two_type.DataTextField = "Text";
            this.ddl_preschool_program_two_type.DataSource = preschool_program_two_table;
            this.ddl_preschool_program_two_type.DataBind();

            // load Kindergarten Literacy Assessment Types
            DataTable kindergarten_literacy_assessment_table = Student.LoadKindergartenLiteracyAssessmentTypes();
            this.ddl_kg_literacy_assessment.DataValueField = "Value";
            this.ddl_kg_literacy_assessment.DataTextField = "Text";
            this.ddl_kg_literacy_assessment.DataSource = kindergarten_literacy_assessment_table;
            this.ddl_kg_literacy_assessment.DataBind();

            string txt_birth_date_id1 = txt_birth_date.ClientID.ToString();
            this.txt_birth_date.Attributes.Add("onblur", "return IsDate('" + txt_birth_date_id1 + "');");

            string txt_grad_date_id2 = txt_grad_date.ClientID.ToString();
            this.txt_grad_date.Attributes.Add("onblur", "return IsDate('" + txt_grad_date_id2 + "');");

            string txt_ssn_id1 = txt_ssn.ClientID.ToString();
            this.txt_ssn.Attributes.Add("onblur", "return IsSSN('" + txt_ssn_id1 + "');");

            // Unlike the other handlers, this one passes no element id.
            this.txt_stu_uname.Attributes.Add("onblur", "CheckUserNameExistsInDB();");

            string txt_bus_id1 = txt_bus.ClientID.ToString();
            this.txt_bus.Attributes.Add("onblur", txt_bus_id1);

            string txt_resident_status_id = txt_resident_status.ClientID.ToString();
            this.txt_resident_status.Attributes.Add("onblur", "return IsIntegerTextBox('" + txt_resident_status_id + "');");

            string txt_transportedID = txt_transported.ClientID.ToString();
            this.txt_transported.Attributes.Add("onblur", "return IsIntegerTextBox('" + txt_transportedID + "');");
            loadTagDDL();

            // sensitive_Privs 3 disables the whole confidential tab. A value of 2 keeps it open
            // but makes the comments box read-only with the textbox_readonly style. Any other
            // value leaves it editable.
            if (sensitive_Privs == 3)
            {
                tab_panel_confidential.Enabled = false;
            }
            else if (sensitive_Privs == 2)
            {

                rad_txt_confidential_comments.Enabled = false;
                rad_txt_confidential_comments.CssClass = "textbox_readonly";
            }
            string txt_date_authorized_id1 = txt_date_authorized.ClientID.ToString();
            this.txt_date_authorized.Attributes.Add("onblur", "return IsDate('" + txt_date_authorized_id1 + "');");

            // The same two levels apply to the sensitive tab: 3 disables it, and 2 locks only the
            // four legal name boxes.
            if (sensitive_Privs == 3)
            {
                this.tab_panel_sensitive.Enabled = false;
                
            }
            else if (sensitive_Privs == 2)
            {
                this.txt_legal_last_name.Enabled = false;
                this.txt_legal_last_name.CssClass = "textbox_readonly";

                this.txt_legal_first_name.Enabled = false;
                this.txt_legal_first_name.CssClass = "textbox_readonly";

                this.txt_legal_middle_name.Enabled = false;
                this.txt_legal_middle_name.CssClass = "textbox_readonly";

                this.txt_legal_suffix_name.Enabled = false;
                this.txt_legal_suffix_name.CssClass = "textbox_readonly";
            }


            string txt_special_ed_date_id = txt_special_ed_date.ClientID.ToString();
            this.txt_special_ed_date.Attributes.Add("onblur", "return IsDate('" + txt_special_ed_date_id + "');");

            string txt_iep_date_id = txt_iep_date.ClientID.ToString();
            this.txt_iep_date.Attributes.Add("onblur", "return IsDate('" + txt_iep_date_id + "');");

            string txt_iep_staffed_out_date_id = txt_iep_staffed_out_date.ClientID.ToString();
            this.txt_iep_staffed_out_date.Attributes.Add("onblur", "return IsDate('" + txt_iep_staffed_out_date_id + "');");

            string txt_iep_renewal_date_id = txt_iep_renewal_date.ClientID.ToString();
            this.txt_iep_renewal_date.Attributes.Add("onblur", "return IsDate('" + txt_iep_renewal_date_id + "');");

            string txt_504_plan_date_id = txt_504_plan_date.ClientID.ToString();
            this.txt_504_plan_date.Attributes.Add("onblur", "return IsDate('" + txt_504_plan_date_id + "');");

            string cb_special_ed_id = cb_special_ed.ClientID.ToString();
            // Each checkbox passes its own id and its paired date box id to ClearDateWithCheckbox.
            // The date ids read just above are reused here.
            this.cb_special_ed.Attributes.Add("onClick", "return ClearDateWithCheckbox('" + cb_special_ed_id + "' , '" + txt_special_ed_date_id + "');");

            string cb_504_plan_id = cb_504_plan.ClientID.ToString();
            this.cb_504_plan.Attributes.Add("onClick", "return ClearDateWithCheckbox('" + cb_504_plan_id + "' , '" + txt_504_plan_date_id + "');");

            // load special ed levels
            DataTable special_ed_levels_table = Student.LoadSpecialEdLevels();
            this.ddl_special_ed_level.DataValueField = "Value";
            this.ddl_special_ed_level.DataTextField = "Text";
            this.ddl_special_ed_level.DataSource = special_ed_levels_table;
            this.ddl_special_ed_level.DataBind();

            // load iep types
            DataTable iep_types_table = Student.LoadIEPTypes();
            this.ddl_iep_ia.DataValueField = "Value";
            this.ddl_iep_ia.DataTextField = "Text";
            this.ddl_iep_ia.DataSource = iep_types_table;
            this.ddl_iep_ia.DataBind();

            string txt_home_language_survey_date_id = txt_home_language_survey_date.ClientID.ToString();
            this.txt_home_language_survey_date.Attributes.Add("onblur", "return IsDate('" + txt_home_language_survey_date_id + "');");

            // IA fields
            string txt_entry_date_district_id = txt_entry_date_district.ClientID.ToString();
            this.txt_entry_date_district.Attributes.Add("onblur", "return IsDate('" + txt_entry_date_district_id + "');");

            string txt_entry_date_school_id = txt_entry_date_school.ClientID.ToString();
            this.txt_entry_date_school.Attributes.Add("onblur", "return IsDate('" + txt_entry_date_school_id + "');");

            string txt_migrant_date_id = txt_migrant_date.ClientID.ToString();
            this.txt_migrant_date.Attributes.Add("onblur", "return IsDate('" + txt_migrant_date_id + "');");

            string txt_first_enroll_date_id = txt_first_enroll_date.ClientID.ToString();
            this.txt_first_enroll_date.Attributes.Add("onblur", "return IsDate('" + txt_first_enroll_date_id + "');");

            string txt_immigrant_date_id = txt_immigrant_date.ClientID.ToString();
            this.txt_immigrant_date.Attributes.Add("onblur", "return IsDate('" + txt_immigrant_date_id + "');");

            string txt_migrant_duration_id = txt_migrant_duration.ClientID.ToString();
            string ddl_migrant_id = ddl_migrant.ClientID.ToString();
            // The handler gets the migrant date and duration box ids. It is attached before
            // ddl_migrant is bound further down, which is harmless because DataBind replaces list
            // items, not attributes.
            this.ddl_migrant.Attributes.Add("onchange", "return MigrantStatusChange('" + ddl_migrant_id + "' , '" + txt_migrant_date_id + "' , '" + txt_migrant_duration_id
                + "');");

            // Load Countries
            DataTable birth_country_table = Common.LoadCountries();
            this.ddl_birth_country.DataValueField = "CountryShortName";
            this.ddl_birth_country.DataTextField = "CountryName";
            this.ddl_birth_country.DataSource = birth_country_table;
            // If binding throws, the selection is cleared and the load continues.
            try
            {
                this.ddl_birth_country.DataBind();
            }
            catch
            {
                this.ddl_birth_country.SelectedValue = "";
            }
            // The "-" item with an empty value is inserted at index 0 after the bind attempt, so
            // it is the first item whether or not binding succeeded.
            this.ddl_birth_country.Items.Insert(0, new ListItem("-", ""));

            // load homeless types
            DataTable homeless_table = Student.LoadHomelessTypes();
            this.ddl_homeless.DataValueField = "Value";
            this.ddl_homeless.DataTextField = "Text";
            this.ddl_homeless.DataSource = homeless_table;
            this.ddl_homeless.DataBind();

            // load migrant types
            DataTable migrant_table = Student.LoadMigrantTypes();
            this.ddl_migrant.DataValueField = "Value";
            this.ddl_migrant.DataTextField = "Text";
            this.ddl_migrant.DataSource = migrant_table;
            this.ddl_migrant.DataBind();

            // load military connected statuses
            DataTable military_connected_status_table = Student.LoadMilitaryConnectedStatus();
            this.ddl_military_connected_status.DataValueField = "Value";
            this.ddl_military_connected_status.DataTextField = "Text";
            this.ddl_military_connected_status.DataSource = military_connected_status_table;
            this.ddl_military_connected_status.DataBind();

            // load title one school choice types
            DataTable title_one_choice_table = Student.LoadTitleOneSchoolChoiceTypes();
            this.ddl_title_one_school_choice.DataValueField = "Value";
            this.ddl_title_one_school_choice.DataTextField = "Text";
            this.ddl_title_one_school_choice.DataSource = title_one_choice_table;
            this.ddl_title_one_school_choice.DataBind();

            // load title one supplemental service types
            DataTable title_one_supplemental_services_table = Student.LoadTitleOneSupplementalServiceTypes();
            this.ddl_title_one_supplemental_services.DataValueField = "Value";
            this.ddl_title_one_supplemental_services.DataTextField = "Text";
            this.ddl_title_one_supplemental_services.DataSource = title_one_supplemental_services_table;
            this.ddl_title_one_supplemental_services.DataBind();


            string txt_date_parent_waived_liep_services_id = txt_date_parent_waived_liep_services.ClientID.ToString();
            this.txt_date_parent_waived_liep_services.Attributes.Add("onblur", "return IsDate('" + txt_date_parent_waived_liep_services_id + "');");

            string txt_placement_date_id = txt_placement_date.ClientID.ToString();
            this.txt_placement_date.Attributes.Add("onblur", "return IsDate('" + txt_placement_date_id + "');");

            string txt_exit_date_id = txt_exit_date.ClientID.ToString();
            this.txt_exit_date.Attributes.Add("onblur", "return IsDate('" + txt_exit_date_id + "');");

            // ell monitoring years one and two
            string txt_ell_monitor_year_one_date_id = txt_ell_monitor_year_one_date.ClientID.ToString();
            this.txt_ell_monitor_year_one_date.Attributes.Add("onblur", "return IsDate('" + txt_ell_monitor_year_one_date_id + "');");

            string txt_ell_monitor_year_two_date_id = txt_ell_monitor_year_two_date.ClientID.ToString();
            this.txt_ell_monitor_year_two_date.Attributes.Add("onblur", "return IsDate('" + txt_ell_monitor_year_two_date_id + "');");

            string txt_ell_returned_to_program_date_id = txt_ell_returned_to_program_date.ClientID.ToString();
            this.txt_ell_returned_to_program_date.Attributes.Add("onblur", "return IsDate('" + txt_ell_returned_to_program_date_id + "');");

            // load ell status types
            DataTable ell_status_table = Student.LoadEllStatus();
            this.ddl_ell_status.DataValueField = "Value";
            this.ddl_ell_status.DataTextField = "Text";
            this.ddl_ell_status.DataSource = ell_status_table;
            this.ddl_ell_status.DataBind();



            // load Reason Student Could Not Participate in ELDA
            DataTable reason_no_elda_table = Student.LoadReasonNoStateAssessmentElda();
            this.ddl_reason_no_elda.DataValueField = "Value";
            this.ddl_reason_no_elda.DataTextField = "Text";
            this.ddl_reason_no_elda.DataSource = reason_no_elda_table;
            this.ddl_reason_no_elda.DataBind();

            // load Placement Proficiency
            DataTable ell_placement_proficiency_table = Student.LoadEllPlacementProficiency();
            this.ddl_placement_proficiency.DataValueField = "Value";
            this.ddl_placement_proficiency.DataTextField = "Text";
            this.ddl_placement_proficiency.DataSource = ell_placement_proficiency_table;
            this.ddl_placement_proficiency.DataBind();

            // load Diploma Type
            string ddl_diploma_type_id = ddl_diploma_type.ClientID.ToString();
            string ddl_post_graduation_location_id = ddl_post_graduation_location.ClientID.ToString();
            string ddl_post_graduation_plan_id = ddl_post_graduation_plan.ClientID.ToString();
            // DiplomaTypeChange receives the diploma type list id together with both
            // post-graduation list ids.
            this.ddl_diploma_type.Attributes.Add("onchange", "return DiplomaTypeChange('" + ddl_diploma_type_id + "', '" + ddl_post_graduation_location_id + "', '"
                + ddl_post_graduation_plan_id + "');");

            // state is passed here and to the post-graduation location and full academic year
            // loaders. The other lookups, such as ddl_diploma and the post-graduation plan, take
            // no state argument.
            DataTable diploma_types = Student.LoadDiplomaTypesByState(state);
            this.ddl_diploma_type.DataValueField = "Value";
            this.ddl_diploma_type.DataTextField = "Text";
            this.ddl_diploma_type.DataSource = diploma_types;
            this.ddl_diploma_type.DataBind();

            string ddl_diploma_id = ddl_diploma.ClientID.ToString();

            DataTable diplomas = Student.LoadDiploma();
            this.ddl_diploma.DataValueField = "Value";
            this.ddl_diploma.DataTextField = "Text";
            this.ddl_diploma.DataSource = diplomas;
            this.ddl_diploma.DataBind();

            // load Post Graduation Location
            DataTable post_graduation_location_table = Student.LoadPostGraduateLocationByState(state);
            this.ddl_post_graduation_location.DataValueField = "Value";
            this.ddl_post_graduation_location.DataTextField = "Text";
            this.ddl_post_graduation_location.DataSource = post_graduation_location_table;
            this.ddl_post_graduation_location.DataBind();

            // load Post Graduation Plan
            DataTable post_graduation_plan_table = Student.LoadPostGraduatePlan_IA();
            this.ddl_post_graduation_plan.DataValueField = "Value";
            this.ddl_post_graduation_plan.DataTextField = "Text";
            this.ddl_post_graduation_plan.DataSource = post_graduation_plan_table;
            this.ddl_post_graduation_plan.DataBind();

            // load Reason Student Could Not Participate 
            DataTable reason_no_assess_reading_table = Student.LoadReasonNoStateAssessmentReading();
            this.ddl_reason_no_assess_reading.DataValueField = "Value";
            this.ddl_reason_no_assess_reading.DataTextField = "Text";
            this.ddl_reason_no_assess_reading.DataSource = reason_no_assess_reading_table;
            this.ddl_reason_no_assess_reading.DataBind();
            // load Reason Student Could Not Participate 
            DataTable reason_no_assess_math_table = Student.LoadReasonNoStateAssessmentMath();
            this.ddl_reason_no_assess_math.DataValueField = "Value";
            this.ddl_reason_no_assess_math.DataTextField = "Text";
            this.ddl_reason_no_assess_math.DataSource = reason_no_assess_math_table;
            this.ddl_reason_no_assess_math.DataBind();
            // load Reason Student Could Not Participate 
            DataTable reason_no_assess_science_table = Student.LoadReasonNoStateAssessmentScience();
            this.ddl_reason_no_assess_science.DataValueField = "Value";
            this.ddl_reason_no_assess_science.DataTextField = "Text";
            this.ddl_reason_no_assess_science.DataSource = reason_no_assess_science_table;
            this.ddl_reason_no_assess_science.DataBind();
            // load Full Academic Year
            DataTable rec_receiving_finacial_assistance_table = Student.LoadFullAcademicYearByState(state);
            this.ddl_full_academic_year.DataValueField = "Value";
            this.ddl_full_academic_year.DataTextField = "Text";
            this.ddl_full_academic_year.DataSource = rec_receiving_finacial_assistance_table;
            this.ddl_full_academic_year.DataBind();

            // load Student Option Transfer
            DataTable student_option_transfer_table = Student.LoadStudentOptionTransfer();
            this.ddl_student_option_transfer.DataValueField = "Value";
            this.ddl_student_option_transfer.DataTextField = "Text";
            this.ddl_student_option_transfer.DataSource = student_option_transfer_table;
            this.ddl_student_option_transfer.DataBind();

            // load CPR Course Completion
            DataTable cpr_course_completion_table = Student.LoadCPRCourseCompletion();
            this.ddl_cpr_course_completion.DataValueField = "Value";
            this.ddl_cpr_course_completion.DataTextField = "Text";
            this.ddl_cpr_course_completion.DataSource = cpr_course_completion_table;
            this.ddl_cpr_course_completion.DataBind();

            // load At-Risk
            DataTable at_risk_table = Student.LoadAtRisk(schoolSpecsYear.ToString());
            this.ddl_at_risk.DataValueField = "Value";
            this.ddl_at_risk.DataTextField = "Text";
            this.ddl_at_risk.DataSource = at_risk_table;
            this.ddl_at_risk.DataBind();

            // Therapeutic Program Referrals
            string txt_program_1_id = txt_program_1.ClientID.ToString();
            // All three program boxes and the referrals box accept only integers on blur.
            this.txt_program_1.Attributes.Add("onblur", "return IsIntegerTextBox('" + txt_program_1_id + "');");
            string txt_program_2_id = txt_program_2.ClientID.ToString();
            this.txt_program_2.Attributes.Add("onblur", "return IsIntegerTextBox('" + txt_program_2_id + "');" );
            string txt_program_3_id = txt_program_3.ClientID.ToString();
            this.txt_program_3.Attributes.Add("onblur", "return IsIntegerTextBox('" + txt_program_3_id + "');" );
            string txt_therapeutic_program_referrals_id = txt_therapeutic_program_referrals.ClientID.ToString();
            this.txt_therapeutic_program_referrals.Attributes.Add("onblur", "return IsIntegerTextBox('" + txt_therapeutic_program_referrals_id + "');" );



            // The lunch status list is filled and then disabled, so it can't be edited from this
            // control. ph_status_change starts hidden.
            LoadLunchStatus();
            this.ddl_lunch_status.Enabled = false;
            ph_status_change.Visible = false;

            // Only allow reporting group to edit tab_panel_state_reporting_IA
            if (stateRpt_Privs == 3)
            {
                tab_panel_state_reporting_IA.Enabled = false;
                tab_panel_enrollment.Enabled = false;
            }
            else if (stateRpt_Privs == 2)
            {

                this.ddl_diploma_type.Enabled = false;
                this.ddl_diploma.Enabled = false;
                this.ddl_post_graduation_location.Enabled = false;
                this.ddl_post_graduation_plan.Enabled = false;
                this.ddl_reason_no_assess_reading.Enabled = false;
                this.ddl_reason_no_assess_math.Enabled = false;
                this.ddl_reason_no_assess_science.Enabled = false;
                this.ddl_student_option_transfer.Enabled = false;
                this.ddl_full_academic_year.Enabled = false;
                this.ddl_military_connected_status.Enabled = false;
                this.cb_military_connected_status.Enabled = false;
                this.cb_esa_funded.Enabled = false;
                this.ddl_at_risk.Enabled = false;
                this.ddl_cpr_course_completion.Enabled = false;
                this.txt_program_1.Enabled = false;
                this.txt_program_1.CssClass = "textbox_readonly";
                this.cb_charter_school.Enabled = false;

                this.txt_program_2.Enabled = false;
                this.txt_program_2.CssClass = "textbox_readonly";
                this.cb_21st_century.Enabled = false;

                this.txt_program_3.Enabled = false;
                this.txt_program_3.CssClass = "textbox_readonly";
                this.cb_sports_participation.Enabled = false;
                this.txt_therapeutic_program_referrals.Enabled = false;
                this.txt_therapeutic_program_referrals.CssClass = "textbox_readonly";
            }

            string txt_ethnicityid = txt_ethnicity.ClientID.ToString();
            // EthnicityCheck runs on blur with the rendered id of the ethnicity box.
            this.txt_ethnicity.Attributes.Add("onblur", "return EthnicityCheck('" + txt_ethnicityid + "');");

            LoadMessageCenterLangs();
            // load Grades
            LoadGrades();

            // default the current grade dropdown to first grade (or preference default, if set)
            this.ddl_grades.SelectedValue = Common.LoadPreference(Convert.ToInt16((Convert.ToInt16(Session["schoolSpecsYear"]) + 1)), "DefaultGrades_CurrentGrade", ddl_grades.Items[0].Value);
            // The grade list colour follows the selected text and is redone whenever the grade
            // changes below.
            ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
            LoadStudentGradeLevels();

            // load students
             string first_student_id = LoadStudents();
            string selected_student_id;
            // A missing session id is treated like "0", and both cases select the first student.
            if (Session["studentID"] == null)
            {
                selected_student_id = "0";
            }
            else
            {
                selected_student_id = Session["studentID"].ToString();
            }
            if (selected_student_id == "0")
            {
                // set default student to first student
                this.wc_students.SelectedValue = first_student_id;
            }
            else
            {
                this.wc_students.SelectedValue = selected_student_id;
                // An id not in the student list leaves SelectedValue reading "", so the first
                // student is used instead.
                if (this.wc_students.SelectedValue == "")
                {
                    wc_students.SelectedValue = first_student_id;
                }
                else
                {
                    //Check if we should change the drop down.
                    DataTable t = LoadStudentInfoByID(selected_student_id);

                    // No row for the id clears the session id and requests the same URL again. The
                    // return stops the rest of this load.
                    if (t.Rows.Count == 0)
                    {
                        Session["studentID"] = null;
                        Response.Redirect(Request.Url.AbsoluteUri);
                        return;
                    }
                    //If the student is not allowed to be a member of the current grade level then change
                    if (Convert.ToBoolean(t.Rows[0]["IsMember"]) == false)
                    {
                        // A student who is not a member of the current grade level moves the grade
                        // list to index 2, which needs at least three items. The colour is then
                        // updated to match.
                        ddl_grades.SelectedIndex = 2;
                        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
                    }
                }
            }

            // Whatever ended up selected is written back to session, so later requests start from
            // this student.
            Session["studentID"] = this.wc_students.SelectedValue;
            LoadKindergartenCodes();
            LoadPricingGroups();
            LoadContactTypes();

            // For 2024 the move-up check uses 2025. The building number is the first item of
            // ddl_zenretix_building_number, because nothing above changes its selection.
            Int16 buildingMoveYear = Convert.ToInt16(schoolSpecsYear + 1);

            // Convert.ToInt16 throws if ddl_zenretix_building_number has no items, that is if every
            // building was "000".
            if (SqlGenericFunctions.HasBuildingMoveUpOccurred(Convert.ToInt16(this.ddl_zenretix_building_number.SelectedValue), buildingMoveYear))
            {
                // The hidden field carries the move-up result to the page as "1" or "0".
                this.hdn_BuildingHasBeenMovedUp.Value = "1";
            }
            else
            {
                this.hdn_BuildingHasBeenMovedUp.Value = "0";
            }

            string ddl_contact_id = ddl_contact.ClientID.ToString();
            string ddl_contact_type_id = ddl_contact_type.ClientID.ToString();
            string txt_contact_description_id = txt_contact_description.ClientID.ToString();
            // On each keyup, ContactDescriptionChange receives the contact, contact type and
            // description ids.
            this.txt_contact_description.Attributes.Add("onkeyup", "return ContactDescriptionChange('" + ddl_contact_id + "', '" + ddl_contact_type_id
                + "', '" + txt_contact_description_id + "');");

            // An empty selection skips every per-student load and starts the new-student path
            // instead.
            if (this.wc_students.SelectedValue != "")
            {
                // load initial data
                LoadStudentInfo();
                // The per-student loads run in this fixed order. The two selections after
                // LoadContact take their values from lbl_contact_famrefnum and txt_student_id as
                // they stand once these calls have run.
                LoadSchoolData();
                EnableGradeZeroData();
                StudentOrAdultRecord();
                LoadStudentContacts();
                CheckForExistingContactTypes();

                LoadContact();
                wc_contact_names.SelectedValue = this.lbl_contact_famrefnum.Text;
                wc_students_contact.SelectedValue = this.txt_student_id.Text;

                LoadStudentBusInfo();
                // The location type is set to "0" and copied into hdn_bus_info_location_index
                // before LoadBusInfo runs.
                this.ddl_location_type.SelectedValue = "0";
                hdn_bus_info_location_index.Value = this.ddl_location_type.SelectedValue.ToString();

                LoadBusInfo();

                LoadDigitalEquity();

                LoadServiceHoursForStudent();

                // EditIndex -1 puts the grid in read mode before its rows load. gv_removals gets
                // the same reset below.
                this.gv_custom_fields.EditIndex = -1;
                LoadStudentCustomFields();

                DisplayProgramHistory();

                LoadStudentLunchTransactions();

                this.gv_removals.EditIndex = -1;
                LoadRemovals();

                LoadEnrollment();
                // The sports checkbox shows only before 2013. This is set only when a student is
                // selected.
                this.cb_sports_participation.Visible = schoolSpecsYear < 2013;

                // For 2024 the home language identifier is shown but disabled with an explanatory
                // tooltip. From 2025 it is hidden, and before 2024 it is editable with no tooltip.
                ph_home_language_identifier.Visible = schoolSpecsYear < 2025;
                ddl_home_language_identifier.Enabled = schoolSpecsYear < 2024;
                ddl_home_language_identifier.ToolTip = schoolSpecsYear == 2024 ? "Home Language Identifier is no longer collected for SRI" : "";

                // after everything is loaded, focus on student wizard if new student / new family pressed
                if (Page.Title == "New Student Wizard")
                {
                    // The handler is called with null sender and args, so it must not depend on
                    // them. The startup script opens the new or existing student dialog 500 ms
                    // after the page loads.
                    btn_new_student_Click(null, null);
                    Page.ClientScript.RegisterStartupScript(this.GetType(), "test", "<script language='javascript'>setTimeout(function() {Show_NewExistingStuDlg();}, 500);</script>");
                }
                else
                {
                    this.wc_students.Focus();
                }

                if (Request.QueryString["FromAddStudent"] == "1")
                {
                    // Arriving from the add-student flow sets the contact family number label to
                    // "1".
                    lbl_contact_family_number.Text = "1";
                }
                // The contact panel is refreshed after all the contact fields above are set.
                update_panel_contact.Update();
            }
            else
            {
                // With no selected student, the control goes straight into the new-student state.
                btn_new_student_Click(null, null);
            }


            // These last steps run on every first load, whether or not a student is selected.
            ph_update_lunch_transactions.Visible = false;
            LoadStudentAppSecuritySettings();
            LoadContactAppSecuritySettings();
            LoadOldAddresses();
        }
    }
}
