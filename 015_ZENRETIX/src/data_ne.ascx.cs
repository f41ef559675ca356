/*
 * Loads a student-record editing control. On the first request it shows, hides or locks fields and
 * tabs based on the session's application year and binds many code lists from lookup loaders and
 * SQL tables. It also attaches client-side blur and change scripts, which locate their elements
 * through each control's rendered ClientID, and then picks a student and loads that student's
 * data. The session supplies the year, the building count and the selected student id, and a
 * StudentID query value replaces the stored id. LoadUserPrivs runs early because it locks inputs
 * for users without edit rights and also sets the privilege fields that later steps of Page_Load
 * test. The two password-settings loaders copy login rules into hidden fields and labels for the
 * browser.
 */
using AjaxControlToolkit;
using PrireTia;
using TelmeLio;
using SolviVex;
using SelroTro;
using NorleTro;
using System;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Services;
using System.Web.UI.WebControls;

public partial class controls_student_data_ne : System.Web.UI.UserControl
{
    /// <summary>
    /// Only the two table assignments and the year conversion run on postbacks; everything else
    /// runs on the first request only, so controls configured there keep their settings through
    /// view state afterwards.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // These run on every request, including postbacks, so the contact and bus tables are
        // refreshed from their session-backed properties before any event handler uses them.
        dt_ContactTable = SessionContactTable;
        dt_BusInfoTable = SessionBusInfoTable;

        // Convert.ToInt16 on a null object returns 0, so a missing session year makes every "less
        // than year" test below true and every "at least year" test false.
        short intCurrentAppYear = Convert.ToInt16(Session["schoolSpecsYear"]);

        if (!Page.IsPostBack)
        {
            //Ensure username will not be too long
            txt_stu_uname.MaxLength = 51;

            // Calls ToString directly on the session value, so currentSQLYear must be set before
            // the first load or this line throws.
            string currentYear = Session["currentSQLYear"].ToString();

            // This connection is used only by the building query below. The other lookups go
            // through DataAccess without an explicit connection.
            MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(DataAccess.ConnectionString());

            //Turn Off Certain Fields Using Placeholders Based on Year
            ph_sped_surrogate_appointed.Visible = intCurrentAppYear < 2014;
            // The year thresholds form windows, not a single cut-off. For example, with year 2017
            // the homeless placeholder (below 2015) is hidden, school of residence (2016 to 2019)
            // is shown, and unaccompanied youth (2017 or 2018 only) is shown.
            ph_sped_placement_reason.Visible = intCurrentAppYear < 2014;
            ph_homeless.Visible = intCurrentAppYear < 2015;
            ph_attending_district.Visible = intCurrentAppYear < 2019;
            ph_accountable_building.Visible = intCurrentAppYear < 2016;
            // The upper bound is exclusive: 2019 shows this placeholder and 2020 hides it.
            ph_school_of_residence.Visible = intCurrentAppYear >= 2016 && intCurrentAppYear < 2020;
            ph_immigrant_ddl.Visible = intCurrentAppYear >= 2016;
            ph_immigrant_checkbox.Visible = intCurrentAppYear < 2016;
            ph_military_connected_status_checkbox.Visible = intCurrentAppYear >= 2017;
            // Equality checks make this the only placeholder shown for exactly two years; both
            // 2016 and 2019 hide it.
            ph_unaccompanied_youth.Visible = intCurrentAppYear == 2017 || intCurrentAppYear == 2018;
            ph_el_participant_checkbox.Visible = intCurrentAppYear < 2021;
            ph_el_prior_to_1819.Visible = intCurrentAppYear < 2019;
            // The EL placeholders overlap: year 2018 shows both the "prior" and "beginning 1819"
            // sections, and 2019 shows "beginning 1819" and "beginning 1920" but not "prior".
            ph_el_beginning_1819.Visible = intCurrentAppYear >= 2018;
            ph_el_beginning_1920.Visible = intCurrentAppYear >= 2019;
            ph_lep_tested_proficient_on_screener.Visible = intCurrentAppYear >= 2026;
            ph_directory_information_opt_out.Visible = intCurrentAppYear >= 2018;
            ph_met_state_graduation_requirements.Visible = intCurrentAppYear >= 2024;
            // Shown from 2018 through 2025 inclusive; at 2026 it is hidden.
            ph_expected_high_school_of_graduation_general_tab.Visible = intCurrentAppYear >= 2018 &&
                                                                        intCurrentAppYear < 2026;
            ph_resident_district.Visible = intCurrentAppYear < 2020;
            ph_resident_status.Visible = intCurrentAppYear < 2020;
            ph_fte.Visible = intCurrentAppYear < 2020;
            //End Placeholders

            cb_lep_eligibility.Enabled = intCurrentAppYear < 2018;
            // Unlike the placeholders above, these controls stay visible but are disabled from
            // their threshold year onward, so old values can still be seen.
            ddl_lep_duration.Enabled = intCurrentAppYear < 2018;
            ddl_lep_redesignated.Enabled = intCurrentAppYear < 2018;
            cb_unaccompanied_youth.Enabled = intCurrentAppYear < 2018;
            cb_lep_participation.Enabled = intCurrentAppYear < 2020;

            // These resident and FTE inputs are disabled from 2019, while their placeholders stay
            // visible until 2020, so in 2019 they show read-only.
            txt_resident_district.Enabled = intCurrentAppYear < 2019;
            txt_school_of_residence.Enabled = intCurrentAppYear < 2019;
            ddl_resident_status.Enabled = intCurrentAppYear < 2019;
            txt_fte.Enabled = intCurrentAppYear < 2019;
            rcb_school.Enabled = intCurrentAppYear < 2019;

            //Add Retirement Messages for Older Years
            switch (intCurrentAppYear)
            {
                // Each case matches one exact year only. For example, year 2019 disables the EL
                // eligibility fields but does not receive the 2018 tooltips explaining why.
                case 2018:
                    lbl_el_tab_year_specific_note.Text = "Data elements EL Eligibility, EL, Duration, and Redesignated as English Fluent are no longer collected and are being replaced by English Learner Status.";
                    cb_lep_eligibility.ToolTip = "Please use English Learner Status instead.  This data element is no longer in use.";
                    ddl_lep_duration.ToolTip = "Please use English Learner Status instead.  This data element is no longer in use.";
                    ddl_lep_redesignated.ToolTip = "Please use English Learner Status instead.  This data element is no longer in use.";
                    cb_unaccompanied_youth.ToolTip = "This data element is no longer in use.  For homeless students please use the Program History tab on this page.";
                    break;
                case 2019:
                    txt_resident_district.ToolTip = "This data element has been moved to the Enrollment tab on this page.";
                    txt_school_of_residence.ToolTip = "This data element has been moved to the Enrollment tab on this page.";
                    ddl_resident_status.ToolTip = "This data element has been moved to the Enrollment tab on this page.";
                    txt_fte.ToolTip = "This data element has been moved to the Enrollment tab on this page.";
                    rcb_school.ToolTip = "This data element has been moved to the Enrollment tab on this page.";
                    break;
                case 2020:
                    cb_lep_participation.ToolTip = "This data element is no longer used for ADVISER state reporting. EL participation is now inferred from English Learner Status.";
                    break;
                default:
                    break;
            }

            // Asks the students update panel to re-render with the changes made above.
            update_panel_students.Update();

            //Check if Student ID was Passed In Request
            if (Request.QueryString["StudentID"] != null)
            {
                // A StudentID in the query string replaces whatever student was in the session.
                // That session value is the one read later when choosing which student to select.
                Session["studentID"] = Request.QueryString["StudentID"].ToString();
            }

            // Must run before the sensitive and state-reporting privilege checks further down,
            // because it assigns sensitive_Privs and stateRpt_Privs.
            LoadUserPrivs();

            tab_panel_general.Focus();

            // LoadUserPrivs can disable most inputs in the students panel for read-only users.
            // Re-enabling the student picker, navigation buttons and grade list afterwards keeps
            // browsing possible, so these lines must stay after that call.
            wc_students.Enabled = true;
            btn_previous_student.Enabled = true;
            btn_next_student.Enabled = true;
            ddl_grades.Enabled = true;

            // A value of 3 for either privilege disables the second and third print choices. This
            // relies on rbl_data existing in pnl_print_data with at least three items.
            if (CurrentUserSettings.GetCurrentUserSettings().SchedulesPriv == 3 ||
                CurrentUserSettings.GetCurrentUserSettings().GradesPriv == 3)
            {
                // FindControl returns null if the list is not a direct naming-scope child of the
                // panel, and the next line would then throw.
                RadioButtonList rbl_data = (RadioButtonList)pnl_print_data.FindControl("rbl_data");

                rbl_data.Items[1].Enabled = false;
                rbl_data.Items[2].Enabled = false;
            }

            //Tab Related Stuff
            tab_panel_title.Enabled = intCurrentAppYear < 2018;
            // These tab states can be changed again later in the load: the stateRpt_Privs check
            // can disable the programs tab, and the title tab is set again at the end.
            tab_panel_programs_fact.Enabled = intCurrentAppYear < 2018;
            tab_panel_program_history.Enabled = intCurrentAppYear >= 2016;

            // The original special-ed tab is usable before 2019 and the history tab from 2016, so
            // years 2016 to 2018 have both.
            tab_special_ed_original.Enabled = intCurrentAppYear < 2019;
            tab_panel_special_ed_history.Enabled = intCurrentAppYear >= 2016;
            tab_panel_crisis_events.Enabled = intCurrentAppYear >= 2019;

            // Hidden here and not set visible again anywhere in this load.
            ph_special_ed_transitional_fields_in_history.Visible = false;

            // From 2013 on, the social work checkbox is relabeled and the guidance counseling box
            // appears. Earlier years keep the existing label and hide the box.
            if (intCurrentAppYear >= 2013)
            {
                cb_title_one_social_work.Text = "Title I Social Work";
                cb_title_one_guidance_counseling.Visible = true;
            }
            else
            {
                cb_title_one_guidance_counseling.Visible = false;
            }

            tab_panel_digital_equity.Enabled = intCurrentAppYear >= 2020;
            // Uses "greater than 2018", so the enrollment tab first opens in 2019.
            tab_panel_enrollment.Enabled = intCurrentAppYear > 2018;

            lbl_not_certified_yet.Visible = false;

            //Determine What Building Numbers to Display From MySQL
            short intNumOfBuildings = (short) (Session["numOfZENRETIX_Buildings"]);
            // Walks the licensed building specs by index and skips any whose number is "000". For
            // a building numbered "005", the text reads "005 - Name" and the value is "5", because
            // the number is parsed as an integer and formatted back. A non-numeric lic_Number
            // would make Convert.ToInt32 throw.
            for (int i = 0; i < intNumOfBuildings; i++)
            {
                // The same filtered list fills both the current-year and next-year building
                // dropdowns, so the two always offer the same choices.
                if (!Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number.Equals("000"))
                {
                    ddl_zenretix_building_number.Items.Add(
                        new ListItem(
                            Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number + " - " +
                            Lic_Specs.GetABuildingSpecsByIndex(i).lic_Name,
                            Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number).ToString()));

                    ddl_zenretix_building_next_year.Items.Add(
                        new ListItem(
                            Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number + " - " +
                            Lic_Specs.GetABuildingSpecsByIndex(i).lic_Name,
                            Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number).ToString()));
                }
            }

            // Resolves the building table for the current SQL year, so the state-reporting list
            // reflects that year's buildings.
            string stateReportingBuildingTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings",
                currentYear);

            // IFNULL turns a missing SchoolId into 0, so consumers of the table never see DBNull
            // in that column.
            DataTable dt_BuildingNumbers =
                DataAccess_thread_safe.RunSqlQuerywithDataTable(
                    "SELECT sb.BuildingNumber , sb.DbBuildingNumber , CONCAT(sb.BuildingNumber,' ',sb.BuildingName) AS BuildingName , IFNULL(sb.SchoolId, 0) AS SchoolId  FROM " +
                    stateReportingBuildingTable + " sb ;", conn);

            //Add State Reporting Entries To StudentBuilding
            DataRow dr_NotSpecified = dt_BuildingNumbers.NewRow();
            // The "Not Specified" row is appended after the query rows, so it appears last in the
            // dropdown. Its value of 0 is what the default selection below picks.
            dr_NotSpecified["BuildingNumber"] = 0;
            dr_NotSpecified["DbBuildingNumber"] = 0;
            dr_NotSpecified["BuildingName"] = "Not Specified";
            dr_NotSpecified["SchoolId"] = 0;
            dt_BuildingNumbers.Rows.Add(dr_NotSpecified);

            ddl_state_reporting_building_number.DataSource = dt_BuildingNumbers;
            ddl_state_reporting_building_number.DataTextField = "BuildingName";
            ddl_state_reporting_building_number.DataValueField = "BuildingNumber";
            ddl_state_reporting_building_number.DataBind();
            // Selects "Not Specified" by its value "0" as the starting state before any student
            // data is loaded.
            ddl_state_reporting_building_number.SelectedValue = "0";

            //Set Fields to Be Date Fields
            string strPriceGroupDate = txt_price_group_effective_date.ClientID.ToString();
            // ClientID is the id the element gets in the rendered page. Passing it lets the
            // client-side IsDate function find the textbox that lost focus; the server-side ID
            // would not match inside naming containers.
            txt_price_group_effective_date.Attributes.Add("onblur",
                "return IsDate('" + strPriceGroupDate + "');");

            string strBirthDate = txt_birth_date.ClientID.ToString();
            txt_birth_date.Attributes.Add("onblur", "return IsDate('" + strBirthDate + "');");

            string strGradDate = txt_grad_date.ClientID.ToString();
            txt_grad_date.Attributes.Add("onblur", "return IsDate('" + strGradDate + "');");

            //Set Graduate Year To Accept Only Numeric
            string strGradYear = txt_grad_year.ClientID.ToString();
            // The graduation year gets an integer check instead of a date check, because it holds
            // a year number, not a date.
            txt_grad_year.Attributes.Add("onblur",
                "return IsIntegerTextBox('" + strGradYear + "');");

            string strSSN = txt_ssn.ClientID.ToString();
            txt_ssn.Attributes.Add("onblur",
                "return IsSSN('" + strSSN + "');");

            // Unlike the other handlers, this script call receives no element id.
            txt_stu_uname.Attributes.Add("onblur",
                "CheckUserNameExistsInDB();");

            string strstu_email = txt_email.ClientID.ToString();
            string strstu_email_hold = hdn_email1.ClientID.ToString();
            string strstu_email_label = lbl_email.ClientID.ToString();
            // Each email box passes three ids (its label, the textbox and a hidden holder field)
            // so the client check can compare against and update them together.
            txt_email.Attributes.Add("onblur",
                " return IsEmailStudentData('" +
                strstu_email_label + "', '" + strstu_email + "', '" + strstu_email_hold + "');");

            string strstu_email2 = txt_email2.ClientID.ToString();
            string strstu_email2_hold = hdn_email2.ClientID.ToString();
            string strstu_email2_label = lbl_email2.ClientID.ToString();
            // The second email box repeats the same three-id pattern with its own label and hidden
            // field.
            txt_email2.Attributes.Add("onblur",
                " return IsEmailStudentData('" +
                strstu_email2_label + "', '" + strstu_email2 + "', '" + strstu_email2_hold + "');");

            string strTransBus = txt_bus.ClientID.ToString();
            txt_bus.Attributes.Add("onblur", strTransBus);

            //Student Resident (Available Beginning 2012)
            DataTable dt_StudentResidencyCodes = NorleTro.Student.LoadResidencyStatusCodes();
            // The residency codes table must expose "Value" and "Text" columns for this binding to
            // work.
            ddl_resident_status.DataValueField = "Value";
            ddl_resident_status.DataTextField = "Text";
            ddl_resident_status.DataSource = dt_StudentResidencyCodes;
            ddl_resident_status.DataBind();

            string strStateResidency = ddl_resident_status.ClientID.ToString();

            string strResDistrict = txt_resident_district.ClientID.ToString();
            // The resident district, attending district and school-of-residence boxes each get
            // their own client validator. Accountable building, FTE and transported use the
            // generic integer check.
            txt_resident_district.Attributes.Add("onblur",
                "return IsValidNebraskaResidentDistrict('" + strResDistrict + "');");

            string strAttDistrict = txt_attending_district.ClientID.ToString();
            txt_attending_district.Attributes.Add("onblur",
                "return IsValidNebraskaAttendingDistrict('" + strAttDistrict + "');");

            string strSchoolOfRes = txt_school_of_residence.ClientID.ToString();
            txt_school_of_residence.Attributes.Add("onblur",
                "return IsValidNebraskaSchoolOfResidence('" + strSchoolOfRes + "');");

            string strAccountBuilding = txt_accountable_building.ClientID.ToString();
            txt_accountable_building.Attributes.Add("onblur",
                "return IsIntegerTextBox('" + strAccountBuilding + "');");

            string strFTE = txt_fte.ClientID.ToString();
            txt_fte.Attributes.Add("onblur",
                "return IsIntegerTextBox('" + strFTE + "');");

            string strTransported = txt_transported.ClientID.ToString();
            txt_transported.Attributes.Add("onblur",
                "return IsIntegerTextBox('" + strTransported + "');");

            // Fills the tag dropdown. It runs before the privilege-based tab changes below, which
            // do not depend on it.
            loadTagDDL();

            //Confidential Tab Settings 
            if (sensitive_Privs == 3)
            {
                tab_confidential.Enabled = false;
            }
            else if (sensitive_Privs == 2)
            {
                rad_txt_confidential_comments.Enabled = false;
                rad_txt_confidential_comments.CssClass = "textbox_readonly";
            }

            //Date In Person Record Checks
            string strDateRecord = txt_date_authorized.ClientID.ToString();
            txt_date_authorized.Attributes.Add("onblur",
                "return IsDate('" + strDateRecord + "');");

            // The same two privilege levels apply to the sensitive tab: 3 disables the tab, and 2
            // locks only the four legal-name fields.
            if (sensitive_Privs == 3)
            {
                tab_panel_sensitive.Enabled = false;
            }
            else if (sensitive_Privs == 2)
            {
                txt_legal_last_name.Enabled = false;
                txt_legal_last_name.CssClass = "textbox_readonly";
                txt_legal_first_name.Enabled = false;
                txt_legal_first_name.CssClass = "textbox_readonly";
                txt_legal_middle_name.Enabled = false;
                txt_legal_middle_name.CssClass = "textbox_readonly";
                txt_legal_suffix_name.Enabled = false;
                txt_legal_suffix_name.CssClass = "textbox_readonly";
            }

            //Special Ed Tab Settings (Doing This Here To Prevent Issues When Loading Student Info)
            string strSpedTransactionDate = txt_special_ed_date.ClientID.ToString();
            // Per the existing note, these handlers are attached here, before student data loads.
            // The special-ed date fields all use IsDate, and the percentage uses the integer
            // check.
            txt_special_ed_date.Attributes.Add("onblur",
                "return IsDate('" + strSpedTransactionDate + "');");

            string strSpedExitDate = txt_special_ed_exit_date.ClientID.ToString();
            txt_special_ed_exit_date.Attributes.Add("onblur",
                "return IsDate('" + strSpedExitDate + "');");

            string strSpedIEPDate = txt_iep_date.ClientID.ToString();
            txt_iep_date.Attributes.Add("onblur",
                "return IsDate('" + strSpedIEPDate + "');");

            string str504 = txt_504_plan_date_orig.ClientID.ToString();
            txt_504_plan_date_orig.Attributes.Add("onblur",
                "return IsDate('" + str504 + "');");

            string strSpedPercentage = txt_special_ed_percentage.ClientID.ToString();
            txt_special_ed_percentage.Attributes.Add("onblur",
                "return IsIntegerTextBox('" + strSpedPercentage + "');");

            string strDateEnteredDistrict = txt_entry_date_district.ClientID.ToString();
            txt_entry_date_district.Attributes.Add("onblur",
                "return IsDate('" + strDateEnteredDistrict + "');");

            string strDateEnteredSchool = txt_entry_date_school.ClientID.ToString();
            txt_entry_date_school.Attributes.Add("onblur",
                "return IsDate('" + strDateEnteredSchool + "');");

            //State Reporting Tab Settings (Doing This Here To Prevent Issues When Loading Student Info)
            string strMigrantDate = txt_migrant_date.ClientID.ToString();
            // strMigrantDate is reused below in the migrant status onchange script, so this line
            // must stay ahead of that one.
            txt_migrant_date.Attributes.Add("onblur",
                "return IsDate('" + strMigrantDate + "');");

            string strImmigrantDate = txt_immigrant_date.ClientID.ToString();
            txt_immigrant_date.Attributes.Add("onblur",
                "return IsDate('" + strImmigrantDate + "');");

            string strELPlacementDate = txt_el_placement_date.ClientID.ToString();
            txt_el_placement_date.Attributes.Add("onblur",
                "return IsDate('" + strELPlacementDate + "');");

            string strELBeginDate = txt_el_begin_date.ClientID.ToString();
            txt_el_begin_date.Attributes.Add("onblur",
                "return IsDate('" + strELBeginDate + "');");

            string strELExitDate = txt_el_exit_date.ClientID.ToString();
            txt_el_exit_date.Attributes.Add("onblur",
                "return IsDate('" + strELExitDate + "');");

            string strMigrantDurationLabel = txt_migrant_duration.ClientID.ToString();
            string strMigrantLabel = ddl_migrant.ClientID.ToString();
            // The migrant status dropdown passes its own id, the migrant date id and the duration
            // id, so the client script can update the related date and duration fields when the
            // status changes.
            ddl_migrant.Attributes.Add("onchange",
                "return MigrantStatusChange('" + strMigrantLabel + "' , '" + strMigrantDate + "' , '" +
                strMigrantDurationLabel + "');");

            //State Reporting Related (Countries)
            DataTable dt_Countries = Common.LoadCountries();
            // Countries bind with the short name as the value and the full name as the display
            // text.
            ddl_birth_country.DataValueField = "CountryShortName";
            ddl_birth_country.DataTextField = "CountryName";
            ddl_birth_country.DataSource = dt_Countries;

            // If binding throws, the selection is cleared instead of the error propagating, and
            // the page continues with whatever items were loaded.
            try
            {
                ddl_birth_country.DataBind();
            }
            catch
            {
                ddl_birth_country.SelectedValue = "";
            }

            // DataBind replaces the item list, so the "-" choice with an empty value is inserted
            // at position 0 afterwards to survive the bind.
            ddl_birth_country.Items.Insert(0, new ListItem("-", ""));

            //Student Homelessness
            DataTable dt_HomelessTypes = NorleTro.Student.LoadHomelessTypes();
            ddl_homeless.DataValueField = "Value";
            ddl_homeless.DataTextField = "Text";
            ddl_homeless.DataSource = dt_HomelessTypes;
            ddl_homeless.DataBind();

            //Migrant Status
            DataTable dt_MigrantTypes = NorleTro.Student.LoadMigrantTypes();
            ddl_migrant.DataValueField = "Value";
            ddl_migrant.DataTextField = "Text";
            ddl_migrant.DataSource = dt_MigrantTypes;
            ddl_migrant.DataBind();

            //Immigrant Status
            DataTable dt_ImmigrantTypes = NorleTro.Student.LoadImmigrantIndicatorTypes();
            ddl_immigrant.DataValueField = "Value";
            ddl_immigrant.DataTextField = "Text";
            ddl_immigrant.DataSource = dt_ImmigrantTypes;
            ddl_immigrant.DataBind();

            //Primary Disability
            DataTable dt_PrimaryDisability = NorleTro.Student.LoadPrimaryDisabilityCodes(Lic_Specs.CurrentBuildingSpecs().lic_State);
            // Disability codes are filtered by the state of the current building spec, so the list
            // changes with the building's state.
            ddl_primary_disability.DataValueField = "CodeNumber";
            ddl_primary_disability.DataTextField = "DisabilityDesc";
            ddl_primary_disability.DataSource = dt_PrimaryDisability;
            ddl_primary_disability.DataBind();

            //Related Service
            DataTable dt_SpedRelatedService =
                DataAccess.RunSqlQuerywithDataTable("Select code, description From " +
                                                    static_special_ed_related_services_table + ";");
            // Bound with the description as text and the code as value, so saved selections match
            // on code.
            ddl_related_services.DataTextField = "description";
            ddl_related_services.DataValueField = "code";
            ddl_related_services.DataSource = dt_SpedRelatedService;
            ddl_related_services.DataBind();

            //Placement Type
            DataTable dt_SpedPlacementType =
                DataAccess.RunSqlQuerywithDataTable("Select PlacementType, PlacementDescription  From " +
                                                    static_special_ed_placement_type_table +
                                                    " WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " +
                                                    intCurrentAppYear.ToString() + ")  AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " +
                                                    intCurrentAppYear.ToString() + ");");
            ddl_placement_type.DataTextField = "PlacementDescription";
            ddl_placement_type.DataValueField = "PlacementType";
            ddl_placement_type.DataSource = dt_SpedPlacementType;
            ddl_placement_type.DataBind();

            //Setting
            DataTable dt_SpedSettings =
                DataAccess.RunSqlQuerywithDataTable("Select code, CONCAT(code, ' ', description) as description  From " +
                                                    static_special_ed_settings_table + ";");
            ddl_setting_original.DataTextField = "description";
            ddl_setting_original.DataValueField = "code";
            ddl_setting_original.DataSource = dt_SpedSettings;
            ddl_setting_original.DataBind();

            //Exit Reason
            DataTable dt_SpedExitReason =
                DataAccess.RunSqlQuerywithDataTable("Select code, description From " +
                                                    static_special_ed_exit_reasons_table +
                                                    " WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " +
                                                    intCurrentAppYear.ToString() + ")  AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " +
                                                    intCurrentAppYear.ToString() + ");");
            ddl_exit_reason.DataTextField = "description";
            ddl_exit_reason.DataValueField = "code";
            ddl_exit_reason.DataSource = dt_SpedExitReason;
            ddl_exit_reason.DataBind();

            //LEP Duration
            DataTable dt_LepDuration = DataAccess.RunSqlQuerywithDataTable("Select code, description From " +
                                                                           static_lep_duration_table + ";");
            ddl_lep_duration.DataTextField = "description";
            ddl_lep_duration.DataValueField = "code";
            ddl_lep_duration.DataSource = dt_LepDuration;
            ddl_lep_duration.DataBind();

            //LEP Redesignated
            DataTable dt_LepRedesignated = NorleTro.Student.LoadLepRedesignated();
            // These lookups use lowercase "text" and "value" columns, unlike the capitalized
            // columns used by the residency and homeless lists.
            ddl_lep_redesignated.DataTextField = "text";
            ddl_lep_redesignated.DataValueField = "value";
            ddl_lep_redesignated.DataSource = dt_LepRedesignated;
            ddl_lep_redesignated.DataBind();

            //English Learner Status
            DataTable dt_EnglishLearnerStatus = NorleTro.Student.LoadEnglishLearnerStatus();
            ddl_english_learner_status.DataTextField = "text";
            ddl_english_learner_status.DataValueField = "value";
            ddl_english_learner_status.DataSource = dt_EnglishLearnerStatus;
            ddl_english_learner_status.DataBind();

            //Language Instruction Program Service
            DataTable dt_LanguageInstructionProgramServices_NE = NorleTro.Student.LoadLanguageInstructionProgramServices_NE();
            ddl_language_instruction_program_service.DataTextField = "text";
            ddl_language_instruction_program_service.DataValueField = "value";
            ddl_language_instruction_program_service.DataSource = dt_LanguageInstructionProgramServices_NE;
            ddl_language_instruction_program_service.DataBind();

            //Lunch Status
            LoadLunchStatus();
            // The lunch status dropdown is loaded but left disabled, and the status-change section
            // starts hidden.
            ddl_lunch_status.Enabled = false;
            ph_status_change.Visible = false;

            //Disable Programs Tab
            if (stateRpt_Privs == 3)
            {
                // This only ever disables the tab. For years before 2018, where the tab was
                // enabled above, a state-reporting privilege of 3 turns it off again.
                tab_panel_programs_fact.Enabled = false;
            }

            //Ethnic Group
            string strEthnicGroup = txt_ethnicity.ClientID.ToString();
            // The ethnicity box gets its own client check on blur.
            txt_ethnicity.Attributes.Add("onblur",
                "return EthnicityCheck('" + strEthnicGroup + "');");

            LoadMessageCenterLangs();

            LoadGrades();
            // The stored preference is looked up under the year after the session year. The
            // fallback is the first grade item's value, so LoadGrades must add at least one item
            // or Items[0] throws.
            ddl_grades.SelectedValue = Common.LoadPreference(
                Convert.ToInt16(Session["schoolSpecsYear"]) + 1, "DefaultGrades_CurrentGrade",
                ddl_grades.Items[0].Value);
            // Recolors the grade dropdown from the selected text. It is called again whenever the
            // selection changes below.
            ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
            LoadStudentGradeLevels();

            // LoadStudents fills the student picker and returns the first student's id, which
            // serves as the fallback selection below.
            string intFirstStudentID = LoadStudents();

            //Refresh Student Data or Select First Item Based On Setting

            string studentID = "";
            if (Session["studentID"] == null)
            {
                // A missing session id is treated as "0", which selects the first student in the
                // list.
                studentID = "0";
            }
            else
            {
                studentID = Session["studentID"].ToString();
            }

            if (studentID != "0")
            {
                // The following check relies on wc_students reporting an empty SelectedValue when
                // the requested id is not in its list.
                wc_students.SelectedValue = studentID;

                //Fix for situation where student ID doesn't exist in students table yet
                if (wc_students.SelectedValue == "")
                {
                    wc_students.SelectedValue = intFirstStudentID;
                }
                else
                {
                    //Start - Handle situation where user stays on students screen and changes buildings and student is no longer in this buildings list
                    DataTable di = LoadStudentInfoByID(studentID);

                    // No rows means the student cannot be loaded for the current building.
                    // Clearing the session id before redirecting to the same URL makes the
                    // reloaded page fall into the first-student branch.
                    if (di.Rows.Count == 0)
                    {
                        Session["studentID"] = null;

                        Response.Redirect(Request.Url.AbsoluteUri);

                        return;
                    }

                    // A student who is not a member of the current grade filter would be missing
                    // from the list. Index 2 depends on the item order LoadGrades produces.
                    if (!Convert.ToBoolean(di.Rows[0]["IsMember"]))
                    {
                        ddl_grades.SelectedIndex = 2; //Set to All to Ensure Student is Available
                        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
                    }

                    //End - Handle situation where user stays on students screen and changes buildings and student is no longer in this buildings list
                }
            }
            else
            {
                wc_students.SelectedValue = intFirstStudentID; //Select First Student
            }

            // Stores the final choice, whether requested, fallback or first, so later requests
            // start from it.
            Session["studentID"] = wc_students.SelectedValue;

            //Load Kindergarten Codes
            LoadKindergartenCodes();

            //Load Pricing Groups
            LoadPricingGroups();

            //Load Contacts (Need To Put This Here Due To Ajax Issue Where It Was Being Run Twice)
            LoadContactTypes();

            //load post grad activity combo boxes
            LoadPostGraduateActivity();
            // Both post-graduate activity lists are loaded here, before LoadStudentInfo runs, so
            // student values can be selected in them.
            LoadPostGraduateActivityDetermination();

            // short + int yields int in C#, so the sum is cast back. For example, app year 2024
            // checks the move-up for 2025.
            short tempAppYear = Convert.ToInt16(intCurrentAppYear + 1);

            // This parses ddl_zenretix_building_number.SelectedValue, so that list needs at least
            // one building other than "000" from the loop above. Otherwise SelectedValue is empty
            // and Convert.ToInt16 throws.
            if (SqlGenericFunctions.HasBuildingMoveUpOccurred(
                Convert.ToInt16(ddl_zenretix_building_number.SelectedValue), tempAppYear))
            {
                // The move-up result goes into a hidden field as "1" or "0" for client-side script
                // to read.
                hdn_BuildingHasBeenMovedUp.Value = "1";
            }
            else
            {
                hdn_BuildingHasBeenMovedUp.Value = "0";
            }

            //Validate RelationShip Description
            string strRelationshipTypeList = ddl_contact.ClientID.ToString();
            string strRelationshipType = ddl_contact_type.ClientID.ToString();
            string strRelationShipDescription = txt_contact_description.ClientID.ToString();
            // Runs on every keystroke and passes the contact list, the contact type and the
            // description box ids so the script can compare them as the user types.
            txt_contact_description.Attributes.Add("onkeyup",
                "return ContactDescriptionChange('" +
                strRelationshipTypeList + "', '" + strRelationshipType + "', '" + strRelationShipDescription +
                "');");

            //Load Program Information If StudentID is Passed In URL    
            if (wc_students.SelectedValue != "")
            {
                //Call Function To Load Student Info
                LoadStudentInfo();

                //Check if Student is Adult or Minor to adjust columns used for contacts
                StudentOrAdultRecord();

                //Load Contacts Associated With Student     
                LoadStudentContacts();

                //Check If Record Already Exists For Contact Associated With New Contact Type
                CheckForExistingContactTypes();

                //Load Contact Info (Needed To Reverify Emails Since Page Was Reloaded)
                LoadContact();

                // Selects the contact and student pickers from the label and textbox text present
                // at this point, so these lines must follow the load calls above them.
                wc_contact_names.SelectedValue = lbl_contact_famrefnum.Text;
                wc_students_contact.SelectedValue = txt_student_id.Text;

                //Load Bus Info
                LoadStudentBusInfo();

                // Resets the location type to "0" and mirrors it into the hidden index field
                // before LoadBusInfo, so the bus details start from that location.
                ddl_location_type.SelectedValue = "0";
                hdn_bus_info_location_index.Value = ddl_location_type.SelectedValue.ToString();

                //Call Function To Load Bus Info (Also Initializes Problematic Comment That Doesn't Show Tooltip Right)
                LoadBusInfo();

                //Fix Custom Fields
                gv_custom_fields.EditIndex = -1;
                // Leaving edit mode on the custom field grid first keeps the reload from reopening
                // a row for editing; the programs grid below is reset the same way.
                LoadStudentCustomFields();

                //Load Student Programs
                DisplayProgramHistory();

                //Load Crisis Events
                LoadCrisisEvents();

                //Load Lunch Transactions
                LoadStudentLunchTransactions();

                //Load Enrollment Information
                LoadEnrollment();

                //Load Digital Equity
                LoadDigitalEquity();

                //Load Special Education History
                LoadSpecialEdHistory();

                LoadServiceHoursForStudent();

                gv_programs_fact.EditIndex = -1;
                LoadProgramsFact();

                // For the wizard page, the new-student click handler is invoked directly with null
                // sender and arguments, so that handler must not use them. The startup script
                // opens the new-or-existing dialog after a 500 ms delay.
                if (Page.Title == "New Student Wizard")
                {
                    btn_new_student_Click(null, null);
                    Page.ClientScript.RegisterStartupScript(GetType(), "test",
                        "<script language='javascript'>setTimeout(function() {Show_NewExistingStuDlg();}, 500);</script>");
                }
                else
                {
                    wc_students.Focus(); //Focus on Students after page load
                }

                //Help to show new student directions on save and new
                if (Request.QueryString["FromAddStudent"] == "1")
                {
                    // Sets this label to "1" when the page was reached from add-student.
                    lbl_contact_family_number.Text = "1";
                }

                // Refreshes the contact panel after all the contact-related loads above.
                update_panel_contact.Update();
            }
            else
            {
                //Open New Student Page
                btn_new_student_Click(null, null);
            }

            //Test for certain fields Visible on tab(s)
            ph_update_lunch_transactions.Visible = false;
            // These final visibility and tab settings run after the student-loading branch and
            // apply whether a student was found or a new one was started.
            ph_special_ed_with_history.Visible = true;
            ph_special_ed_original.Visible = true;
            tab_panel_title.Enabled = intCurrentAppYear < 2018;
            // The sensitive tab is enabled only from 2018 on.
            tab_panel_sensitive.Enabled = intCurrentAppYear >= 2018;
            // Both password rule sets are loaded last, on the first request only. The hidden
            // fields they fill keep their values through view state on later postbacks.
            LoadStudentAppSecuritySettings();
            LoadContactAppSecuritySettings();
            LoadOldAddresses();
        }
    }

    /// <summary>
    /// Copies the contact-account password rules into hidden fields for client checks and into
    /// visible labels. Upper- and lowercase lines appear only when both minimums are above zero.
    /// For example, lower 1 with upper 0 hides both lines and does not count as a requirement. The
    /// extra message shows only when at least one requirement line is shown.
    /// </summary>
    protected void LoadContactAppSecuritySettings()
    {
        LoginSecurity.AppSecuritySettings appSecuritySettings =
            LoginSecurity.Security.LoadAppSecuritySettings((int) LoginSecurity.Security.UserTypes.Contact);

        hdn_cMinPasswordLength.Value = appSecuritySettings.MinPasswordLength.ToString();
        hdn_cMinSymbolCharacters.Value = appSecuritySettings.MinSymbolCharacters.ToString();
        hdn_cMinimumNumericCharacters.Value = appSecuritySettings.MinNumericCharacters.ToString();
        hdn_cMinimumLowerCaseCharacters.Value = appSecuritySettings.MinLowerCaseCharacters.ToString();
        hdn_cMinimumUpperCaseCharacters.Value = appSecuritySettings.MinUpperCaseCharacters.ToString();

        lbl_cpasswordLengthMessage.Text = "&#9679 Minimum " +
                                          appSecuritySettings.MinPasswordLength.ToString() + " characters in length";

        bool atLeastOneRequirement = false;

        // Both counts must be positive. If either is zero, both case lines are hidden together,
        // even though the other minimum is still written to its hidden field.
        if (appSecuritySettings.MinLowerCaseCharacters > 0 && appSecuritySettings.MinUpperCaseCharacters > 0)
        {
            lbl_cpasswordUpperMessage.Text =
                "- " + appSecuritySettings.MinUpperCaseCharacters.ToString() + " Uppercase Characters";

            lbl_cpasswordLowerMessage.Text =
                "- " + appSecuritySettings.MinLowerCaseCharacters.ToString() + " Lowercase Characters";

            atLeastOneRequirement = true;
        }
        else
        {
            lbl_cpasswordUpperMessage.Visible = false;
            lbl_cpasswordLowerMessage.Visible = false;
        }

        if (appSecuritySettings.MinNumericCharacters > 0)
        {
            lbl_cpasswordNumbersMessage.Text =
                "- " + appSecuritySettings.MinNumericCharacters.ToString() + " Numeric Characters";

            atLeastOneRequirement = true;
        }
        else
        {
            lbl_cpasswordNumbersMessage.Visible = false;
        }

        if (appSecuritySettings.MinSymbolCharacters > 0)
        {
            lbl_cpasswordSymbolMessage.Text =
                "- " + appSecuritySettings.MinSymbolCharacters.ToString() + " Symbol Characters";

            atLeastOneRequirement = true;
        }
        else
        {
            lbl_cpasswordSymbolMessage.Visible = false;
        }

        // The extra message is tied only to the optional requirement lines. The length line is
        // always set, whatever the other settings are.
        if (atLeastOneRequirement)
        {
            lbl_cpasswordExtraMessage.Visible = true;
        }
        else
        {
            lbl_cpasswordExtraMessage.Visible = false;
        }
    }

    /// <summary>
    /// Works exactly like the contact version, but loads the student user type's rules and writes
    /// to the student password controls, whose names have no "c" prefix.
    /// </summary>
    protected void LoadStudentAppSecuritySettings()
    {
        LoginSecurity.AppSecuritySettings appSecuritySettings =
            LoginSecurity.Security.LoadAppSecuritySettings((int) LoginSecurity.Security.UserTypes.Student);

        hdn_MinPasswordLength.Value = appSecuritySettings.MinPasswordLength.ToString();
        hdn_MinSymbolCharacters.Value = appSecuritySettings.MinSymbolCharacters.ToString();
        hdn_MinimumNumericCharacters.Value = appSecuritySettings.MinNumericCharacters.ToString();
        hdn_MinimumLowerCaseCharacters.Value = appSecuritySettings.MinLowerCaseCharacters.ToString();
        hdn_MinimumUpperCaseCharacters.Value = appSecuritySettings.MinUpperCaseCharacters.ToString();

        lbl_passwordLengthMessage.Text = "&#9679 Minimum " +
                                         appSecuritySettings.MinPasswordLength.ToString() + " characters in length";

        bool atLeastOneRequirement = false;

        // Uses the same both-positive rule as the contact settings, so a single nonzero case
        // minimum does not produce a visible line.
        if (appSecuritySettings.MinLowerCaseCharacters > 0 && appSecuritySettings.MinUpperCaseCharacters > 0)
        {
            lbl_passwordUpperMessage.Text =
                "- " + appSecuritySettings.MinUpperCaseCharacters.ToString() + " Uppercase Characters";

            lbl_passwordLowerMessage.Text =
                "- " + appSecuritySettings.MinLowerCaseCharacters.ToString() + " Lowercase Characters";

            atLeastOneRequirement = true;
        }
        else
        {
            lbl_passwordUpperMessage.Visible = false;
            lbl_passwordLowerMessage.Visible = false;
        }

        if (appSecuritySettings.MinNumericCharacters > 0)
        {
            lbl_passwordNumbersMessage.Text =
                "- " + appSecuritySettings.MinNumericCharacters.ToString() + " Numeric Characters";

            atLeastOneRequirement = true;
        }
        else
        {
            lbl_passwordNumbersMessage.Visible = false;
        }

        if (appSecuritySettings.MinSymbolCharacters > 0)
        {
            lbl_passwordSymbolMessage.Text =
                "- " + appSecuritySettings.MinSymbolCharacters.ToString() + " Symbol Characters";

            atLeastOneRequirement = true;
        }
        else
        {
            lbl_passwordSymbolMessage.Visible = false;
        }

        if (atLeastOneRequirement)
        {
            lbl_passwordExtraMessage.Visible = true;
        }
        else
        {
            lbl_passwordExtraMessage.Visible = false;
        }
    }

    /// <summary>
    /// When the user lacks the edit-students privilege, only the direct children of the students
    /// update panel that are WebControls are visited, and each is matched by ID. This assumes each
    /// such control has an ID, since ID.ToString() is called on it. The privilege fields at the end
    /// are assigned for every user.
    /// </summary>
    protected void LoadUserPrivs()
    {
        if (!CurrentUserSettings.GetCurrentUserPriv((int) Security_Columns.Priv_Name.EDIT_STUDENTS))
        {
            lbl_Read_Only.Visible = true;

            //Disable Buttons and Input Fields 
            foreach (System.Web.UI.Control master in update_panel_students.ContentTemplateContainer.Controls)
            {
                if (master is WebControl)
                {
                    // The contact buttons hidden here are found in update_panel_contact's
                    // template, not inside panel_contact itself, so this matches by ID within that
                    // other panel.
                    if (master.ID.ToString() == "panel_contact")
                    {
                        foreach (System.Web.UI.Control master_inner in update_panel_contact.ContentTemplateContainer
                            .Controls)
                        {
                            if (master_inner is WebControl)
                            {
                                if (master_inner.ID.ToString() == "btn_contact_copy" ||
                                    master_inner.ID.ToString() == "btn_contact_change" ||
                                    master_inner.ID.ToString() == "btn_contact_clear" ||
                                    master_inner.ID.ToString() == "btn_contact_edit")
                                {
                                    (master_inner as WebControl).Visible = false;
                                }
                            }
                        }
                    }

                    // Save, new-student and reference buttons are hidden outright. Print, the
                    // contact panel and the two images stay enabled, and every other control is
                    // disabled.
                    if (master.ID.ToString() == "btn_new_student" || master.ID.ToString() == "btn_save" ||
                        master.ID.ToString() == "btn_save_top" || master.ID.ToString() == "btn_sturefnum")
                    {
                        (master as WebControl).Visible = false;
                    }
                    else
                    {
                        if (master.ID.ToString() == "btn_print" || master.ID.ToString() == "panel_contact" ||
                            master.ID.ToString() == "img_redcross" || master.ID.ToString() == "img_redcross2")
                        {
                            (master as WebControl).Enabled = true;
                        }
                        else
                        {
                            (master as WebControl).Enabled = false;
                        }
                    }

                    // The tab container was disabled by the else branch above and is re-enabled
                    // here, so this check must stay after that branch.
                    if (master.ID.ToString() == "tab_container1")
                    {
                        TabContainer tab_container1 = (TabContainer) master;
                        tab_container1.Enabled = true;

                        foreach (System.Web.UI.Control master_inner in tab_container1.Controls)
                        {
                            if (master_inner is TabPanel)
                            {
                                // Only controls two levels below each tab panel are disabled;
                                // controls nested any deeper keep their enabled state.
                                foreach (System.Web.UI.Control tab in ((TabPanel) master_inner).Controls)
                                {
                                    if (tab is System.Web.UI.Control)
                                    {
                                        foreach (System.Web.UI.Control c in tab.Controls)
                                        {
                                            if (c is WebControl)
                                            {
                                                (c as WebControl).Enabled = false;

                                                // The location type dropdown is re-enabled after the
                                                // blanket disable so read-only users can still
                                                // switch which bus location they view.
                                                if (c is DropDownList && ((DropDownList) c).ID == "ddl_location_type")
                                                {
                                                    ((DropDownList) c).Enabled = true;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // This dropdown is disabled explicitly, separately from the control walk above.
            ddl_kindergarten_group.Enabled = false;
        }

        //Assign Security Privileges
        StuGenData_Privs = CurrentUserSettings.GetCurrentUserSettings().StuGenDataPriv;
        // These fields hold the numeric privilege levels that Page_Load checks, such as sensitive
        // levels 2 and 3 and state-reporting level 3. They must be set before those checks run.
        passwords_Privs = CurrentUserSettings.GetCurrentUserSettings().PasswordsPriv;
        stateRpt_Privs = CurrentUserSettings.GetCurrentUserSettings().StateRptPriv;
        discipline_Privs = CurrentUserSettings.GetCurrentUserSettings().DisciplinePriv;
        sensitive_Privs = CurrentUserSettings.GetCurrentUserSettings().SensitivePriv;
    }

    /// <summary>
    /// Binds the lunch pricing groups, with the group id as value and the description as text.
    /// Page_Load calls it after the student is selected.
    /// </summary>
    protected void LoadPricingGroups()
    {
        DataTable dt_PriceGroups = Lunch.LoadPricingGroups();
        ddl_price_group.DataValueField = "PricingGroupID";
        ddl_price_group.DataTextField = "GroupDescription";
        ddl_price_group.DataSource = dt_PriceGroups;
        ddl_price_group.DataBind();
    }
#pragma warning restore 1591
}
