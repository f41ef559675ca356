/*
 * Sets up the Wisconsin student data control when the page loads. On every request it first copies
 * the contact and bus tables held in session into their fields. The rest runs only on the first
 * request. It reads the working year from Session["schoolSpecsYear"] into zenretix, fills the
 * lookup dropdowns and the building lists, and attaches client-side blur and change handlers by
 * control ClientID. It then applies the user's privilege levels and year-dependent visibility,
 * picks the student to show, and loads that student's data. If no student is selected, it opens
 * the new-student popup instead.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using BririVio;
using System.Data.SqlClient;
using ZENRETIXTranslation;
using PrireTia;
using CalneRex;
using NorleTro;
using MelveTor;
using Telerik.Web.UI;
using MySql.Data;
using MySql.Data.MySqlClient;
using Messaging_Testing;
using AjaxControlToolkit;
using System.Transactions;
using DalmeVia.RalvoBex.Data.Dtos;
using NorleTroServices;

using DalmeVia.DormeRel;

public partial class controls_student_data_wi : System.Web.UI.UserControl
{

    protected void Page_Load(object sender, EventArgs e)
    {

        // These two copies run before the IsPostBack check, so postbacks also get the session-held
        // contact and bus tables back in their fields.
        dt_ContactTable = SessionContactTable;
        dt_BusInfoTable = SessionBusInfoTable;

        // Convert.ToInt16 turns a missing session value into 0, and 0 fails every "zenretix >=
        // year" test below. That would leave all year-gated controls in their pre-2015 state.
        var zenretix = Convert.ToInt16(Session["schoolSpecsYear"]);

        // Everything below is first-load setup. Control state on postbacks comes from view state
        // and the event handlers, not from this block.
        if (!Page.IsPostBack)
        {
            // This caps how many characters the browser lets the user type into the user name box.
            // Nothing on the server is checked here.
            txt_stu_uname.MaxLength = 51;

            // This forces the students update panel to re-render on the first load.
            update_panel_students.Update();
            if (Request.QueryString["StudentID"] != null)
            {

                // A StudentID in the query string wins over any student already in session. It is
                // read back further down, when the student dropdown selection is chosen.
                Session["studentID"] = Request.QueryString["StudentID"].ToString();
            }
            // User privileges are loaded here, before sensitive_Privs and stateRpt_Privs are
            // tested further down.
            LoadUserPrivs();

            //
            // Client Validation
            //
            tab_panel_general.Focus();
            // The student picker and the previous/next buttons are always enabled on the first
            // load. Privilege settings applied later may still change them.
            wc_students.Enabled = true;
            btn_previous_student.Enabled = true;
            btn_next_student.Enabled = true;

            //
            // also on change of ddl_grades above
            ddl_grades.Enabled = true;

            //
            // Dec 22, 2016, if only view for schedules and grades privileges then disable these options for print out data on the data tab
            if ((CurrentUserSettings.GetCurrentUserSettings().SchedulesPriv == 3) ||
                (CurrentUserSettings.GetCurrentUserSettings().GradesPriv == 3)
                )
            {
                // The radio list is looked up inside the print panel rather than used directly.
                // Items 1 and 2 are greyed out when either the schedules or the grades privilege
                // equals 3, so the list must hold at least three items.
                RadioButtonList rbl_data = (RadioButtonList)pnl_print_data.FindControl("rbl_data");

                rbl_data.Items[1].Enabled = false;
                rbl_data.Items[2].Enabled = false;
            }

            //
            // 2015, Nov 10 restrict some of the options here initially "Expected Transfers" of ED Org and School
            rcb_ed_org.Visible = zenretix >= 2015;
            // The four expected-transfer controls (education organization and school, each with
            // its label) share the same test, zenretix >= 2015, so they appear or hide together.
            lbl_expected_transfer_education_organization.Visible = zenretix >= 2015;
            rcb_school.Visible = zenretix >= 2015;
            lbl_expected_transfer_school.Visible = zenretix >= 2015;


            //
            // 2014, Sept 8, LOAD GENDERS
            int zenretix_client_number = Lic_Specs.GetABuildingSpecsByIndex(0).lic_ClientNum;
            // This needs Session["currentSQLYear"] to be set; calling ToString on a missing value
            // throws. The string picks the year-specific table names built below.
            String currSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();

            //
            //Dec 6 2017, create database connection
            MySqlConnection dbConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

            // Gender choices depend on the year, the state field and the client number from the
            // first building spec. The same connection object is passed on to the building query
            // and the direct admissions check.
            ddl_gender.DataSource = Person.GetZENRETIXGendersShortDescription(zenretix, state, zenretix_client_number, dbConnection);
            ddl_gender.DataValueField = "Value";
            ddl_gender.DataTextField = "Text";
            ddl_gender.DataBind();
            //

            // Dec 13 2017, enable/disable nav tabs based on state reporting board year

            //
            // shows based on state reporting board selection

            tab_panel_digital_equity.Enabled = zenretix >= 2020;

            // only enable Enrollment tab if the board year is certified as Wisconsin
            tab_panel_enrollment.Enabled = (zenretix > 2018) && (DalmeVia.Certification.IsWisconsinCertified(zenretix));

            // The warning label is the exact inverse of the certification test that gates the
            // enrollment tab just above. A year that is not certified shows the label and leaves
            // that tab disabled.
            lbl_not_certified_yet.Visible = !DalmeVia.Certification.IsWisconsinCertified(zenretix);
            this.btn_get_state_id.Visible = zenretix >= 2020;

            //
            // Sept 8, 2014 load all buildings both mydsSetup and db for state reporting
            short zenretix_buildings = (short)Session["numOfZENRETIX_Buildings"];

            // Session["numOfZENRETIX_Buildings"] is unboxed straight to short, so the session must
            // hold a boxed short and not another numeric type. The count decides how many building
            // specs are read by index.
            for (int i = 0; i < zenretix_buildings; i++)
            {
                // Building "000" is skipped, so it never appears in either building dropdown.
                if (!(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number.Equals("000")))
                {
                    // Both dropdowns get the same item. The text keeps the raw number, while the
                    // value goes through Convert.ToInt32, which drops leading zeros: lic_Number
                    // "007" with name "North" gives text "007 - North" and value "7".
                    ddl_zenretix_building_number.Items.Add(new ListItem(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number + " - " + Lic_Specs.GetABuildingSpecsByIndex(i).lic_Name, Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number).ToString()));
                    ddl_zenretix_building_next_year.Items.Add(new ListItem(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number + " - " + Lic_Specs.GetABuildingSpecsByIndex(i).lic_Name, Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number).ToString()));
                }
            }

            //
            // database defined buildings year BEFORE certification, use month/day certification defined  (11/9/2015), IN MEMORY, "Building Table", BuildingHasBeenMovedUp() in s_spe_buildings, 
            string p_db_building_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", currSQLYear);

            // Buildings come from the year-specific static_buildings table. Names are shown as
            // "number name", and a NULL SchoolId comes back as 0, so later code always sees a
            // number.
            DataTable BuildingTable = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT " +
                                                                             "sb.BuildingNumber , " +
                                                                             "sb.DbBuildingNumber , " +
                                                                             "CONCAT(sb.BuildingNumber,' ',sb.BuildingName) AS BuildingName , " +
                                                                             "IFNULL(sb.SchoolId, 0) AS SchoolId  " +
                                                                             "FROM " + p_db_building_table + " sb ;", dbConnection);

            // A "Not Specified" row with every number set to 0 is appended after the query rows.
            // This gives the state reporting dropdown a neutral choice that exists whatever the
            // table holds.
            DataRow BuildingTableRow = BuildingTable.NewRow();
            BuildingTableRow["BuildingNumber"] = 0;
            BuildingTableRow["DbBuildingNumber"] = 0;
            BuildingTableRow["BuildingName"] = "Not Specified";
            BuildingTableRow["SchoolId"] = 0;
            BuildingTable.Rows.Add(BuildingTableRow);

            ddl_state_reporting_building_number.DataSource = BuildingTable;
            ddl_state_reporting_building_number.DataTextField = "BuildingName";
            ddl_state_reporting_building_number.DataValueField = "BuildingNumber";

            ddl_state_reporting_building_number.DataBind();
            // Selecting "0" always succeeds because the row added above carries BuildingNumber 0.
            ddl_state_reporting_building_number.SelectedValue = "0";

            //

            // popup price group dates
            string p_price_group_effective_date = txt_price_group_effective_date.ClientID.ToString();
            // Each date box from here on gets an onblur call to the client IsDate function with
            // its own rendered ClientID. The ClientID is used because the server ID differs from
            // the element id once rendered inside this control.
            txt_price_group_effective_date.Attributes.Add("onblur", "return IsDate('" + p_price_group_effective_date + "');");

            //
            // birth date validation
            string p_birth_date = txt_birth_date.ClientID.ToString();

            txt_birth_date.Attributes.Add("onblur", "return IsDate('" + p_birth_date + "');");

            //
            // graduation date validation
            string p_grad_date = txt_grad_date.ClientID.ToString();

            txt_grad_date.Attributes.Add("onblur", "return IsDate('" + p_grad_date + "');");


            //
            // SSN validation
            string p_text_ssn = txt_ssn.ClientID.ToString();

            // The SSN box is checked on the client by IsSSN when the field loses focus. As with
            // the dates, only the field's ClientID is passed.
            txt_ssn.Attributes.Add("onblur", "return IsSSN('" + p_text_ssn + "');");


            //
            // this check is to ensure that the User name in SH is unique before saving
            txt_stu_uname.Attributes.Add("onblur", "CheckUserNameExistsInDB();");

            //
            // email validation and set the dyanmic script to validate
            string p_student_email1 = txt_email.ClientID.ToString();
            string p_student_email1_to = hdn_email1.ClientID.ToString();
            string p_lbl_email = lbl_email.ClientID.ToString();

            // IsEmailStudentData receives three IDs in a fixed order: the message label, the email
            // box, then the hidden field. The second email box below uses the same order with its
            // own controls.
            txt_email.Attributes.Add("onblur", " return IsEmailStudentData('" + p_lbl_email + "', '" + p_student_email1 + "', '" + p_student_email1_to + "');");

            //
            // email 2 validation and dynamic client-side script

            string p_student_email2 = txt_email2.ClientID.ToString();
            string p_student_email2_to = hdn_email2.ClientID.ToString();
            string p_lbl_email2 = lbl_email2.ClientID.ToString();

            txt_email2.Attributes.Add("onblur", " return IsEmailStudentData('" + p_lbl_email2 + "', '" + p_student_email2 + "', '" + p_student_email2_to + "');");


            //
            // Jan 25, 2012 bus number

            string p_bus_number = txt_bus.ClientID.ToString();
            txt_bus.Attributes.Add("onblur", p_bus_number);

            //
            // Residence
            string p_resdient_status = txt_resident_status.ClientID.ToString();
            // The residency, district, building, school and days-transported boxes all use
            // IsIntegerTextBox on blur. Each one passes only its own ClientID.
            txt_resident_status.Attributes.Add("onblur", "return IsIntegerTextBox('" + p_resdient_status + "');");

            //
            // Resident District
            string p_resident_district = txt_resident_district.ClientID.ToString();
            txt_resident_district.Attributes.Add("onblur", "return IsIntegerTextBox('" + p_resident_district + "');");

            //
            // Attending District
            string p_attending_district = txt_attending_district.ClientID.ToString();
            txt_attending_district.Attributes.Add("onblur", "return IsIntegerTextBox('" + p_attending_district + "');");

            //
            // Accountable Building
            string p_accountable_building = txt_accountable_building.ClientID.ToString();
            txt_accountable_building.Attributes.Add("onblur", "return IsIntegerTextBox('" + p_accountable_building + "');");

            //
            // WSLS School
            // switched resident school to text box instead of drop down box since the schools vary from year to year depending
            // on whether the resident district is open for that year or not.
            string p_wsls_school = txt_wsls_school.ClientID.ToString();
            txt_wsls_school.Attributes.Add("onblur", "return IsIntegerTextBox('" + p_wsls_school + "');");

            // days transported
            string p_transported = txt_transported.ClientID.ToString();
            txt_transported.Attributes.Add("onblur", "return IsIntegerTextBox('" + p_transported + "');");

            //
            string ralvoBex_Profile = Common.GetWisconsinRalvoBexProfile();

            // The private school choice placeholder is shown only when the profile string is
            // exactly "Choice" and zenretix is below 2020. The checkbox inside it is editable only
            // below 2019, so a 2019 Choice user sees it read-only.
            ph_private_school_choice_participant.Visible = (ralvoBex_Profile == "Choice") && (zenretix < 2020);

            //
            //
            //
            cb_private_school_choice_participant.Enabled = zenretix < 2019;

            //
            //
            //
            txt_resident_district.Enabled = (zenretix < 2024);
            // Enabling and visibility use different cutoffs for these four boxes and their labels.
            // For 2023 they are shown and editable, for 2024 shown but disabled, and from 2025
            // they are hidden.
            txt_attending_district.Enabled = (zenretix < 2024);
            txt_accountable_building.Enabled = (zenretix < 2024);
            txt_wsls_school.Enabled = (zenretix < 2024);

            //
            // Jan 30, 2020 since this was not enabled before I guess this won't break anything - added back into database update for state reporting schools
            txt_resident_district.Visible = (zenretix < 2025);
            lbl_resident_district.Visible = (zenretix < 2025);
            txt_attending_district.Visible = (zenretix < 2025);
            lbl_attending_district.Visible = (zenretix < 2025);
            txt_accountable_building.Visible = (zenretix < 2025);
            lbl_accountable_building.Visible = (zenretix < 2025);
            txt_wsls_school.Visible = (zenretix < 2025);
            lbl_wsls_school.Visible = (zenretix < 2025);
            //
            //
            //
            //
            // load tags ddl
            loadTagDDL();

            //
            //   now do next for sensitive information
            if (sensitive_Privs == 3)
            {
                // Sensitive privilege 3 disables the whole confidential tab. Privilege 2 keeps the
                // tab but makes the confidential comments read-only and gives them the read-only
                // style.
                tab_confidential.Enabled = false;
            }
            else if (sensitive_Privs == 2)
            {
                rad_txt_confidential_comments.Enabled = false;
                rad_txt_confidential_comments.CssClass = "textbox_readonly";
            }

            //
            // date authorized validation
            string p_date_auth = txt_date_authorized.ClientID.ToString();
            // The date-authorized box uses the same IsDate blur check as the other date fields.
            txt_date_authorized.Attributes.Add("onblur", "return IsDate('" + p_date_auth + "');");

            //
            // now do next for sensitive information, sensitive privs, sensitive_Privs
            if (sensitive_Privs == 3)
            {
                //
                // remove the tabs
                //
                tab_panel_sensitive.Enabled = false;
            }
            else if (sensitive_Privs == 2)
            {
                //
                // control the textboxes and checkboxes
                //
                txt_legal_last_name.Enabled = false;
                // With sensitive privilege 2, each legal name box is disabled and switched to the
                // read-only style. The economically disadvantaged checkbox is disabled too;
                // privilege 3 instead disables the whole sensitive tab.
                txt_legal_last_name.CssClass = "textbox_readonly";

                txt_legal_first_name.Enabled = false;
                txt_legal_first_name.CssClass = "textbox_readonly";

                txt_legal_middle_name.Enabled = false;
                txt_legal_middle_name.CssClass = "textbox_readonly";

                txt_legal_suffix_name.Enabled = false;
                txt_legal_suffix_name.CssClass = "textbox_readonly";

                cb_economically_disadvantaged.Enabled = false;
            }

            //
            //
            // 2018 changes, direct admissions integration settings
            //
            string p_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", currSQLYear);

            // The integrations query reads the year-specific Integrations table and keeps only
            // enabled rows with VendorID 5. The row, if any, is read just below.
            DataTable dataAdmissions = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT " +
                                                                    "VendorID, " +
                                                                    "VendorName, " +
                                                                    "IsEnabled, " +
                                                                    "IsSpecialEdEnabled, " +
                                                                    "OauthUrl, " +
                                                                    "ApiUrl, " +
                                                                    "ClientKey, " +
                                                                    "ClientSecret, " +
                                                                    "Profile " +
                                                                    "FROM " + p_table + " " + 
                                                                    "WHERE IsEnabled=1 " +
                                                                    "AND VendorID=5;");

            if (dataAdmissions.Rows.Count > 0){
                bool isSpecialEdEnabled = Convert.ToBoolean(dataAdmissions.Rows[0]["IsSpecialEdEnabled"]);
            }


            //
            btn_add_special_ed_history.Visible = true;


            // The special education, IEP, 504 and early intervening date boxes all get the same
            // IsDate blur check.
            string p_special_ed_date = txt_special_ed_date.ClientID.ToString();
            txt_special_ed_date.Attributes.Add("onblur", "return IsDate('" + p_special_ed_date + "');");

            string p_original_special_ed_date = txt_original_special_ed_date.ClientID.ToString();
            txt_original_special_ed_date.Attributes.Add("onblur", "return IsDate('" + p_original_special_ed_date + "');");

            string p_special_ed_end_date = txt_special_ed_end_date.ClientID.ToString();
            txt_special_ed_end_date.Attributes.Add("onblur", "return IsDate('" + p_special_ed_end_date + "');");

            string p_original_special_ed_end_date = txt_original_special_ed_end_date.ClientID.ToString();
            txt_original_special_ed_end_date.Attributes.Add("onblur", "return IsDate('" + p_original_special_ed_end_date + "');");

            string p_iep_date = txt_iep_date.ClientID.ToString();
            txt_iep_date.Attributes.Add("onblur", "return IsDate('" + p_iep_date + "');");

            string p_iep_end_date = txt_iep_end_date.ClientID.ToString();
            txt_iep_end_date.Attributes.Add("onblur", "return IsDate('" + p_iep_end_date + "');");

            string p_504_plan_date = txt_504_plan_date.ClientID.ToString();
            txt_504_plan_date.Attributes.Add("onblur", "return IsDate('" + p_504_plan_date + "');");

            string p_504_plan_date_orig = txt_504_plan_date_orig.ClientID.ToString();
            txt_504_plan_date_orig.Attributes.Add("onblur", "return IsDate('" + p_504_plan_date_orig + "');");

            string p_early_intervening_services_date_orig = txt_early_intervening_services_date_orig.ClientID.ToString();
            txt_early_intervening_services_date_orig.Attributes.Add("onblur", "return IsDate('" + p_early_intervening_services_date_orig + "');");

            // The disability code loader is called once for each of the six disability dropdowns,
            // each time with the current building's state. All six bind CodeNumber as the value
            // and DisabilityDesc as the text.
            DataTable dt_primary_disability = Student.LoadPrimaryDisabilityCodes(Lic_Specs.CurrentBuildingSpecs().lic_State);

            ddl_primary_disability.DataValueField = "CodeNumber";
            ddl_primary_disability.DataTextField = "DisabilityDesc";
            ddl_primary_disability.DataSource = dt_primary_disability;
            ddl_primary_disability.DataBind();

            DataTable dt_secondary_disability_1 = Student.LoadPrimaryDisabilityCodes(Lic_Specs.CurrentBuildingSpecs().lic_State);

            ddl_secondary_disability_1.DataValueField = "CodeNumber";
            ddl_secondary_disability_1.DataTextField = "DisabilityDesc";
            ddl_secondary_disability_1.DataSource = dt_secondary_disability_1;
            ddl_secondary_disability_1.DataBind();

            DataTable dt_secondary_disability_2 = Student.LoadPrimaryDisabilityCodes(Lic_Specs.CurrentBuildingSpecs().lic_State);

            ddl_secondary_disability_2.DataValueField = "CodeNumber";
            ddl_secondary_disability_2.DataTextField = "DisabilityDesc";
            ddl_secondary_disability_2.DataSource = dt_secondary_disability_2;
            ddl_secondary_disability_2.DataBind();

            DataTable dt_secondary_disability_3 = Student.LoadPrimaryDisabilityCodes(Lic_Specs.CurrentBuildingSpecs().lic_State);

            ddl_secondary_disability_3.DataValueField = "CodeNumber";
            ddl_secondary_disability_3.DataTextField = "DisabilityDesc";
            ddl_secondary_disability_3.DataSource = dt_secondary_disability_3;
            ddl_secondary_disability_3.DataBind();

            DataTable dt_secondary_disability_4 = Student.LoadPrimaryDisabilityCodes(Lic_Specs.CurrentBuildingSpecs().lic_State);

            ddl_secondary_disability_4.DataValueField = "CodeNumber";
            ddl_secondary_disability_4.DataTextField = "DisabilityDesc";
            ddl_secondary_disability_4.DataSource = dt_secondary_disability_4;
            ddl_secondary_disability_4.DataBind();

            DataTable dt_secondary_disability_5 = Student.LoadPrimaryDisabilityCodes(Lic_Specs.CurrentBuildingSpecs().lic_State);

            ddl_secondary_disability_5.DataValueField = "CodeNumber";
            ddl_secondary_disability_5.DataTextField = "DisabilityDesc";
            ddl_secondary_disability_5.DataSource = dt_secondary_disability_5;
            ddl_secondary_disability_5.DataBind();

            // The educational environment table is bound through lowercase "value" and "text"
            // columns, unlike the other lookups here.
            DataTable dt_educational_enviroment  = Student.LoadEducationalEnvironment();

            ddl_educational_environment.DataValueField  = "value";
            ddl_educational_environment.DataTextField  = "text";
            ddl_educational_environment.DataSource = dt_educational_enviroment;
            ddl_educational_environment.DataBind();

            //
            string p_entry_date_district = txt_entry_date_district.ClientID.ToString();
            txt_entry_date_district.Attributes.Add("onblur", "return IsDate('" + p_entry_date_district + "');");

            //
            string p_entry_date_school = txt_entry_date_school.ClientID.ToString();
            txt_entry_date_school.Attributes.Add("onblur", "return IsDate('" + p_entry_date_school + "');");

            //
            string p_migrant_date = txt_migrant_date.ClientID.ToString();
            txt_migrant_date.Attributes.Add("onblur", "return IsDate('" + p_migrant_date + "');");

            //
            string p_immigrant_date = txt_immigrant_date.ClientID.ToString();
            txt_immigrant_date.Attributes.Add("onblur", "return IsDate('" + p_immigrant_date + "');");

            //
            string p_placement_date = txt_placement_date.ClientID.ToString();
            txt_placement_date.Attributes.Add("onblur", "return IsDate('" + p_placement_date + "');");

            //
            string p_exit_date = txt_exit_date.ClientID.ToString();
            txt_exit_date.Attributes.Add("onblur", "return IsDate('" + p_exit_date + "');");

            //
            // ------------- TRIGGER MIGRANT DURATION  ------------------------
            string p_migrant_duration = txt_migrant_duration.ClientID.ToString();
            string p_migrant_ddl = ddl_migrant.ClientID.ToString();

            // The migrant change handler reuses p_migrant_date, the ClientID captured earlier for
            // the migrant date box. It passes three IDs in order: dropdown, date box, duration
            // box.
            ddl_migrant.Attributes.Add("onchange", "return MigrantStatusChange('" + p_migrant_ddl + "' , '" + p_migrant_date + "' , '" + p_migrant_duration + "');");
            // -------------------------------------------------------------------

            //
            DataTable dt_birth_countries = Common.LoadCountries();

            ddl_birth_country.DataValueField = "CountryShortName";
            ddl_birth_country.DataTextField = "CountryName";
            ddl_birth_country.DataSource = dt_birth_countries;

            try
            {
                // If binding the country list throws, the exception is swallowed and the selection
                // is cleared. Loading then carries on with whatever items the list holds.
                ddl_birth_country.DataBind();
            }
            catch
            {
                ddl_birth_country.SelectedValue = "";
            }

            // The "-" item with an empty value is inserted after binding, so it sits at index 0
            // and is not wiped out by DataBind.
            ddl_birth_country.Items.Insert(0, new ListItem("-", ""));

            //
            //
            DataTable dt_birth_states = Common.LoadStates();

            ddl_birth_state.DataValueField = "StateCode";
            ddl_birth_state.DataTextField = "StateName";
            ddl_birth_state.DataSource = dt_birth_states;
            ddl_birth_state.DataBind();

            //
            //
            DataTable dt_years_in_US_Schools = Common.LoadYearsInUSSchools();

            ddl_years_in_us_schools.DataValueField = "RowOrder";
            ddl_years_in_us_schools.DataTextField = "YearsDesc";
            ddl_years_in_us_schools.DataSource = dt_years_in_US_Schools;
            ddl_years_in_us_schools.DataBind();

            //
            //
            DataTable dt_homeless = Student.LoadHomelessTypes();

            ddl_homeless.DataValueField = "Value";
            ddl_homeless.DataTextField = "Text";
            ddl_homeless.DataSource = dt_homeless;
            ddl_homeless.DataBind();

            //
            //
            DataTable dt_migrant = Student.LoadMigrantTypes();

            ddl_migrant.DataValueField = "Value";
            ddl_migrant.DataTextField = "Text";
            ddl_migrant.DataSource = dt_migrant;
            ddl_migrant.DataBind();

            //
            //
            DataTable dt_visa = Student.LoadVisaCodes(state);

            ddl_visa.DataValueField = "Value";
            ddl_visa.DataTextField = "Text";
            ddl_visa.DataSource = dt_visa;
            ddl_visa.DataBind();

            //
            //
            DataTable dt_ell_lep = Student.LoadEllLepByState(state);

            // For the "Choice" profile only, a "Not Specified" row with value "0" is added to the
            // end of the ELL/LEP table. The loader's table must therefore have Value and Text
            // columns.
            if (ralvoBex_Profile == "Choice") {
                DataRow row = dt_ell_lep.NewRow();
                row["Value"] = "0";
                row["Text"] = "Not Specified";
                dt_ell_lep.Rows.Add(row);
            }

            ddl_ell_lep.DataValueField = "Value";
            ddl_ell_lep.DataTextField = "Text";
            ddl_ell_lep.DataSource = dt_ell_lep;
            ddl_ell_lep.DataBind();

            //
            //
            DataTable dt_ell_served = Student.LoadEllServedByState(state);

            ddl_ell_served.DataValueField = "Value";
            ddl_ell_served.DataTextField = "Text";
            ddl_ell_served.DataSource = dt_ell_served;
            ddl_ell_served.DataBind();

            //
            //
            DataTable dt_liep_monitor_year = Student.LoadLiepMonitorYear();

            ddl_liep_monitor_year.DataValueField = "Value";
            ddl_liep_monitor_year.DataTextField = "Text";
            ddl_liep_monitor_year.DataSource = dt_liep_monitor_year;
            ddl_liep_monitor_year.DataBind();

            //
            //
            if (zenretix == 2019) {
                // This dropdown is bound only for 2019, the only year whose placeholder for it is
                // made visible further down.
                DataTable dt_liep_language_instruction_program = Student.LoadLiepLanguageInstructionProgram();

                ddl_liep_language_instruction_program.DataValueField = "Value";
                ddl_liep_language_instruction_program.DataTextField = "Text";
                ddl_liep_language_instruction_program.DataSource = dt_liep_language_instruction_program;
                ddl_liep_language_instruction_program.DataBind();
            }

            //
            //
            DataTable dt_liep_assessment = Student.LoadLiepAssessments();

            ddl_liep_assessment.DataValueField = "Value";
            ddl_liep_assessment.DataTextField = "Text";
            ddl_liep_assessment.DataSource = dt_liep_assessment;
            ddl_liep_assessment.DataBind();

            //
            //
            DataTable dt_liep_assessment_years = Student.LoadLiepAssessmentYears();

            ddl_liep_assessment_year.DataValueField = "Value";
            ddl_liep_assessment_year.DataTextField = "Text";
            ddl_liep_assessment_year.DataSource = dt_liep_assessment_years;
            ddl_liep_assessment_year.DataBind();

            //
            //
            LoadLunchStatus();
            // Lunch status is loaded so it shows the value, but the dropdown is always disabled on
            // the first load.
            ddl_lunch_status.Enabled = false;

            // Dec 5 2017, turn off the Lunch TRANSACTIONS control because it is no longer is needed
            ph_status_change.Visible = false;
            //

            //
            //
            DataTable dt_test_status = Student.LoadTestStatusCodes();

            ddl_test_status.DataValueField = "Value";
            ddl_test_status.DataTextField = "Text";
            ddl_test_status.DataSource = dt_test_status;
            ddl_test_status.DataBind();

            //
            //
            DataTable dt_credential = Student.LoadCredentialCodes();

            ddl_credential.DataValueField = "Value";
            ddl_credential.DataTextField = "Text";
            ddl_credential.DataSource = dt_credential;
            ddl_credential.DataBind();

            //
            //
            DataTable dt_reason_out_of_district = Student.LoadReasonOutOfDistrictCodes();

            ddl_reason_out_of_district.DataValueField = "Value";
            ddl_reason_out_of_district.DataTextField = "Text";
            ddl_reason_out_of_district.DataSource = dt_reason_out_of_district;
            ddl_reason_out_of_district.DataBind();

            //
            //
            DataTable dt_third_party = Student.LoadThirdPartyCodes(state);

            ddl_third_party.DataValueField = "Value";
            ddl_third_party.DataTextField = "Text";
            ddl_third_party.DataSource = dt_third_party;
            ddl_third_party.DataBind();

            DataTable dt_payer = Student.LoadPayerTypesByState(state);

            ddl_payer.DataValueField = "Value";
            ddl_payer.DataTextField = "Text";
            ddl_payer.DataSource = dt_payer;
            ddl_payer.DataBind();

            //
            //
            DataTable dt_completed_term = Student.LoadCompletedTermCodes();

            ddl_completed_term.DataValueField = "Value";
            ddl_completed_term.DataTextField = "Text";
            ddl_completed_term.DataSource = dt_completed_term;
            ddl_completed_term.DataBind();


            DataTable dt_promotion = Student.LoadPromotionCodes();

            ddl_promotion.DataValueField = "Value";
            ddl_promotion.DataTextField = "Text";
            ddl_promotion.DataSource = dt_promotion;
            ddl_promotion.DataBind();



            // shows based on state reporting board selection
            // --------------------------------------------------------
            // --------------------------------------------------------
            // handle further privileges here ... state reporting tab
            if (stateRpt_Privs == 3)
            {
                // State reporting privilege 3 disables the Wisconsin state reporting tab and the
                // enrollment tab. Privilege 2 instead leaves the tabs open and disables the
                // individual fields listed below.
                tab_panel_state_reporting_WI.Enabled = false;
                tab_panel_enrollment.Enabled = false;

            }
            else if (stateRpt_Privs == 2)
            {
                // With privilege 2, each state reporting input, button and grid listed here is
                // disabled one by one. The payer district box also gets the read-only style.
                ddl_test_status.Enabled = false;
                ddl_credential.Enabled = false;
                ddl_reason_out_of_district.Enabled = false;
                ddl_third_party.Enabled = false;
                ddl_payer.Enabled = false;

                txt_payer_district.Enabled = false;
                txt_payer_district.CssClass = "textbox_readonly";

                rcb_ed_org.Enabled = false;
                rcb_school.Enabled = false;
                rcb_resident_ed_org.Enabled = false;

                ddl_completed_term.Enabled = false;
                ddl_promotion.Enabled = false;

                cb_repeat_grade.Enabled = false;

                cb_state_assessment_type_alternate.Enabled = false;
                cb_opt_out_of_address_send.Enabled = false;

                cb_grad_status_opt_out.Enabled = false;

                btn_edit_enrollment_history.Enabled = false;

                cb_title_three.Enabled = false;
                cb_title_one_reading.Enabled = false;

                rg_residence_history.Enabled = false;
            }
            //
            // --------------------------------------------------------
            //

            //
            // Jan 9, 2018, displayed based on student's board year, not state board
            lbl_opt_out_of_address_send.Visible = zenretix >= 2020;
            // These two follow zenretix, the student's working year, and show the address-send
            // opt-out only from 2020.
            cb_opt_out_of_address_send.Visible = zenretix >= 2020;

            // Jan 1 2018, prevent mistakes in racial/ethnicity entry
            string p_ethnicity = txt_ethnicity.ClientID.ToString();
            // EthnicityCheck runs on blur with the ethnicity box's ClientID.
            txt_ethnicity.Attributes.Add("onblur", "return EthnicityCheck('" + p_ethnicity + "');");

            //
            //
            // Load Languages
            LoadMessageCenterLangs();

            //
            //
            // do grades
            LoadGrades();

            // The saved preference is looked up for the year after the session year; a session
            // year of 2023 reads the 2024 preference. The first grade item is the fallback, so
            // LoadGrades must have added at least one item.
            ddl_grades.SelectedValue = Common.LoadPreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "DefaultGrades_CurrentGrade", ddl_grades.Items[0].Value);

            // The grade dropdown's color follows its selected text. It is recolored again below
            // whenever the selection is changed in code.
            this.ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

            //
            // LOAD STUDENT GRADE LEVELS
            // we need to differentiate out of the 3 Year Plan, because RalvoBex does not have the duplicate edits which prevent multiple edits
            // for the same school year and student.
            LoadStudentGradeLevels();

            // LoadStudents fills the student picker and returns the ID to fall back on when no
            // usable student is requested.
            string defaultStudentID = LoadStudents();
            
            string studentID;
            // A missing session entry becomes "0", which the next test treats the same as "no
            // student requested".
            if (Session["studentID"] == null)
            {
                studentID = "0";
            }
            else
            {
                studentID = Session["studentID"].ToString();
            }

            // Example: with no session value, the default ID is selected. With "123", the picker
            // is set to 123, and the student's row decides the rest.
            if (studentID == "0")
            {
                wc_students.SelectedValue = defaultStudentID;
            }
            else
            {
                wc_students.SelectedValue = studentID;
                // If the requested ID is not in the picker, the selection ends up empty and the
                // default student is used instead.
                if (wc_students.SelectedValue == "")
                {
                    wc_students.SelectedValue = defaultStudentID;
                }
                else
                {
                    DataTable tmpDt = LoadStudentInfoByID(studentID);
                    // No row means the student is not in the selected year. The session entry is
                    // cleared and the same URL is requested again, so the next load falls back to
                    // the default student. The return stops the rest of this setup from running
                    // for the abandoned request.
                    if (tmpDt.Rows.Count == 0) // student isn't in the currently selected year
                    {
                        Session["studentID"] = null;
                        Response.Redirect(Request.Url.AbsoluteUri); // reload the page since we set the selected student to none
                        return;
                    }
                    if (!Convert.ToBoolean(tmpDt.Rows[0]["IsMember"])) // student hasn't been brought up yet
                    {
                        // A student whose IsMember flag is false is only found after the grade
                        // filter moves to its third item. The color is refreshed to match the new
                        // selection.
                        ddl_grades.SelectedIndex = 2; // set to all grades so we can find the student
                        this.ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
                    }
                }
            }
            // The final selection is written back to the session, so later requests and the
            // previous/next buttons start from the student actually shown.
            Session["studentID"] = wc_students.SelectedValue;

            //
            //
            //
            LoadKindergartenCodes();


            LoadPricingGroups();


            LoadContactTypes();

            // The move-up check uses the year after zenretix and the building selected in the
            // first dropdown. That dropdown is the one whose first item is the first building not
            // numbered "000". If the list were empty, the empty selected value would make
            // Convert.ToInt16 throw.
            short iNextZENRETIXYear = Convert.ToInt16(zenretix + 1);

            if (SqlGenericFunctions.HasBuildingMoveUpOccurred(Convert.ToInt16(ddl_zenretix_building_number.SelectedValue), iNextZENRETIXYear))
            {
                //
                // this is occurring for the building
                hdn_BuildingHasBeenMovedUp.Value = "1";

            }
            else
            {
                // The hidden field carries "1" or "0" to the page so client code can tell whether
                // the building has already moved up to next year.
                hdn_BuildingHasBeenMovedUp.Value = "0";
            }


            //
            //
            //
            //
            string p_contact_no_dropdown_id = ddl_contact.ClientID.ToString();
            string p_contact_type_id = ddl_contact_type.ClientID.ToString();
            string p_contact_desc_id = txt_contact_description.ClientID.ToString();

            // ContactDescriptionChange runs on every key release in the description box. It gets
            // the contact dropdown, the contact type and the description ClientIDs in that order.
            txt_contact_description.Attributes.Add("onkeyup", "return ContactDescriptionChange('" + p_contact_no_dropdown_id + "', '" + p_contact_type_id + "', '" + p_contact_desc_id + "');");

            //


            //

            //
            //
            if (wc_students.SelectedValue != "")
            {
                //
                LoadStudentInfo();

                bool AgeIsValid;
                // This test runs after LoadStudentInfo and reads ddl_student_grade. Direct
                // admissions shows only for grade values "11" or "12" when the year is ready.
                // Because of short-circuit evaluation, the enablement lookup is only called when
                // the earlier conditions hold.
                ph_direct_admissions.Visible = BririVio.Wisconsin.IsDAWReadyForTheYear(zenretix) && (ddl_student_grade.SelectedValue == "11" || ddl_student_grade.SelectedValue == "12") && (BririVio.Wisconsin.IsDawEnabled(dbConnection, currSQLYear, out AgeIsValid));
                //

                StudentOrAdultRecord();

                // The contact steps run in order: the student's contacts, the existing contact
                // types, then the contact record itself. The two contact pickers are then set from
                // the family reference label and the student ID box.
                LoadStudentContacts();
                //
                CheckForExistingContactTypes();
                //
                // for the contacts (pcntinf table) data
                LoadContact();

                wc_contact_names.SelectedValue = lbl_contact_famrefnum.Text;
                wc_students_contact.SelectedValue = txt_student_id.Text;


                LoadStudentBusInfo();
                // The bus location type is reset to "0", and its index is copied into the hidden
                // field before the bus info is loaded.
                ddl_location_type.SelectedValue = "0";
                hdn_bus_info_location_index.Value = ddl_location_type.SelectedValue.ToString();
                //
                LoadBusInfo();


                // Each grid is set back to EditIndex -1 before its data loads, so it renders with
                // no row in edit mode.
                gv_custom_fields.EditIndex = -1;
                LoadStudentCustomFields();

                //
                DisplayProgramHistory();


                //
                LoadStudentLunchTransactions();

                //
                LoadSpecialEdHistory();

                LoadEnrollment();

                LoadDigitalEquity();

                // Incidents and removals are loaded here even though their tabs are disabled from
                // 2017 further down.
                gv_incidents.EditIndex = -1;
                LoadIncidents();

                gv_removals.EditIndex = -1;
                LoadRemovals();

                //
                gv_ancestryEthnicOrigin.EditIndex = -1;
                LoadStudentAncestryEthnicOrigin();

                gv_tribal_affiliation.EditIndex = -1;
                LoadStudentTribalAffiliation();

                //
                LoadServiceHoursForStudent();

                //
                //
                // ----- AUTOMATIC Display of POPUP when add students - if this was done in NEW Student wizard
                //
                if (this.Page.Title == "New Student Wizard")
                {
                    //
                    // display the popup up window for a new save
                    btn_new_student_Click(null, null);
                    // On the New Student Wizard page, the new-student handler runs first. A
                    // startup script then opens the new/existing dialog after 500 ms, once the
                    // page has rendered.
                    Page.ClientScript.RegisterStartupScript(this.GetType(), "test", "<script language='javascript'>setTimeout(function() {Show_NewExistingStuDlg();}, 500);</script>");

                }
                else
                {
                    //
                    // allow focus on student search drop down, reset cursor to top of page
                    wc_students.Focus();
                }

                // Coming from the add-student wizard sets the contact family number label to "1".
                if (Request.QueryString["FromAddStudent"] == "1")
                {
                    //
                    // set contact record to 1 for 'Set Student Household' when from 'Add Students wizard' 
                    lbl_contact_family_number.Text = "1";
                }


                // The contact update panel is refreshed after all contact fields are set. When no
                // student is selected, the else branch opens the new-student popup instead.
                update_panel_contact.Update();
            }
            else
            {
                //
                // if there are no students, then display the Add Students Pop-Up
                btn_new_student_Click(null, null);
            }


            // Feb 15, 2017 - update the ph_update_lunch_transactions code, should be HIDDEN lunch transactions information, because applies only to 3 year plan and lunch transaction status found on indiv enrollment tab
            ph_update_lunch_transactions.Visible = false;

            // 05162019 iterations    
            ph_special_ed_with_history.Visible = (zenretix >= 2016) && (ralvoBex_Profile == "Public");

            // original       
            ph_special_ed_original.Visible = (zenretix < 2016) || (ralvoBex_Profile != "Public");

            // The two special ed placeholders above never show together. 2017 with the "Public"
            // profile shows the history version, while 2015, or any year with another profile,
            // shows the original one.
            ph_third_party.Visible = (zenretix < 2016);

            // 07232019, extra stuff for indicator of 504 which is visible only for schools in 2018-2019
            ph_sped_history_504_stuff.Visible = zenretix < 2019;

            // Incidents and removals tabs are usable only before 2017, and the title tab only
            // before 2018.
            tab_panel_incidents.Enabled = (zenretix < 2017);
            tab_panel_removals.Enabled = (zenretix < 2017);
            tab_panel_title.Enabled = (zenretix < 2018);
            // This assignment comes after the earlier ones based on certification and
            // stateRpt_Privs, so for the first load this is the value the enrollment tab ends
            // with.
            tab_panel_enrollment.Enabled = (zenretix >= 2019);

            //
            // To remove the TAKE THE PLACEMENT OF THE NEW TEXT box lbl_economically_disadvantaged which is close
            // to cb_economically_disadvantaged....this ends when 19-20 is over, there are data definition problems for 
            // handling MetocStatus1 and MetocStatus2 with the latter just as MetocStatus1 for 19-20
            ph_economically_disadvantaged.Visible = Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("WI");

            //
            //
            //
            //
            //
            ph_homeless.Visible = (zenretix < 2019);
            // Example for 2019: the ELL served placeholder is hidden and its retired copy is
            // shown. The language instruction program, monitor year, LIEP dates and primary
            // indicator are shown, and the labels use the LIEP wording. For 2020 the dates and
            // primary indicator are hidden as well.
            ph_old_edit_enrollment_history.Visible = (zenretix < 2019);
            ph_ell_served.Visible = zenretix < 2019;
            ph_ell_served_retired.Visible = zenretix == 2019;
            ph_liep_language_instruction_program.Visible = zenretix == 2019;
            ph_liep_monitor_year.Visible = zenretix >= 2019;
            ph_liep_dates.Visible = zenretix <= 2019;
            ph_liep_services_primary_indicator.Visible = zenretix <= 2019;
            lbl_ell_lep.Text = zenretix >= 2019 ? "LIEP Proficiency:" : "ELL/LEP:";
            lbl_placement_date.Text = zenretix >= 2019 ? "LIEP Begin Date:" : "Placement Date:";
            lbl_exit_date.Text = zenretix >= 2019 ? "LIEP End Date:" : "Exit Date:";
            ph_new_ssa.Visible = zenretix == 2019;
            ph_old_ssa.Visible = zenretix < 2019;
            ph_state_assessment_type_alternate.Visible = zenretix < 2022;
            ph_reason_OOD.Visible = (zenretix <= 2023);
            ph_old_residency.Visible = (zenretix <= 2023);
            // Residence history shows only from 2023 and only for the "Public" profile. The old
            // residency and reason-out-of-district placeholders stop after 2023.
            ph_residence_history.Visible = (zenretix >= 2023) && (ralvoBex_Profile == "Public");
            //

            if (zenretix == 2023) {
                // Only for 2023, reason out of district, payer, resident education organization
                // and payer district become read-only, each with an explanatory tooltip.
                ddl_reason_out_of_district.Enabled = false;
                ddl_reason_out_of_district.CssClass = "dropdownlist_readonly";
                ddl_reason_out_of_district.ToolTip = "Reason Out of District is calculated from Residency Status starting in 23-24";

                ddl_payer.Enabled = false;
                ddl_payer.CssClass = "dropdownlist_readonly";
                ddl_payer.ToolTip = "Payer is calculated from Residency Status starting in 23-24";

                rcb_resident_ed_org.Enabled = false;
                rcb_resident_ed_org.CssClass = "dropdownlist_readonly";
                rcb_resident_ed_org.ToolTip = "Resident Education organization is set in via Residency Status record starting in 23-24";

                txt_payer_district.Enabled = false;
                txt_payer_district.CssClass = "textbox_readonly";
                txt_payer_district.ToolTip = "Payer is calculated from Residency Status starting in 23-24";
            }


            // The program history tab needs both zenretix >= 2016 and lic_StateRpting equal to 5
            // on the current building.
            int lic_sr_special_tweak_stuff = Lic_Specs.CurrentBuildingSpecs().lic_StateRpting;

            tab_panel_program_history.Enabled = (zenretix >= 2016) && (lic_sr_special_tweak_stuff == 5);

            switch(zenretix) {
                // In 2018, the 504 checkbox, its date box and its calendar extender are disabled
                // with tooltips, and homeless gets a tooltip.
                case 2018:
                    cb_504_plan.ToolTip = "Data elements 504 and 504 Date are now collected in Program History.  This data element is no longer in use.";
                    cb_504_plan.Enabled = false;
                    lbl_504_plan_date.ToolTip = "Data elements 504 and 504 Date are now collected in Program History.  This data element is no longer in use.";
                    ce_504_plan_date.Enabled = false;
                    txt_504_plan_date.ToolTip = "Data elements 504 and 504 Date are now collected in Program History.  This data element is no longer in use.";
                    txt_504_plan_date.Enabled = false;
                    ddl_homeless.ToolTip = "Data element Homeless now collected in Program History.  This data element is no longer in use.";
                    break;
                // In 2019, the LIEP start and end date boxes, their image buttons, the primary
                // indicator and the instruction program dropdown are disabled with tooltips. The
                // private school choice checkbox only gets a tooltip, since it is already disabled
                // from 2019 above.
                case 2019:
                    cb_private_school_choice_participant.ToolTip = "Data element Private School Choice Participant now collected in Enrollment History.  This data element is no longer in use.";

                    img_btn_ell_start_date.Enabled = false;
                    txt_placement_date.Enabled = false;
                    txt_placement_date.ToolTip = "LIEP Begin Date is now collected in Program History.  This data element is no longer in use.";

                    img_btn_ell_end_date.Enabled = false;
                    txt_exit_date.Enabled = false;
                    txt_exit_date.ToolTip = "LIEP End Date is now collected in Program History.  This data element is no longer in use.";

                    cb_liep_services_primary_indicator.Enabled = false;
                    cb_liep_services_primary_indicator.ToolTip = "LIEP Services Primary Indicator is now collected in Program History in record type SLIPA as Language Program Primary Service.  This data element is no longer in use.";

                    ddl_liep_language_instruction_program.Enabled = false;
                    ddl_liep_language_instruction_program.ToolTip = "Language Instruction Program (LIEP Services) is now collected in Program History in record type SLIPA as Language Program Service.  This data element is no longer in use.";
                    break;
            }

            // Homeless is editable only before 2018. The security setting loaders called below run
            // after every year and privilege rule above, so any Enabled or Visible value they set
            // on the same controls is the one that renders.
            ddl_homeless.Enabled = zenretix < 2018;



            //
            // enable settings for the student page
            //
            LoadStudentAppSecuritySettings();

            //
            // enable settings for the contact page
            //
            LoadContactAppSecuritySettings();

            // CHANGE ADDRESSES SECTION TO KEE P HISTORY OF OLD ADDRESSES - ADDED EDIT STUDENT 3.0 AND POST APRIL 15, 2015
            LoadOldAddresses();
        }
    }
}
