/*
 * Code-behind for a course-editing page. On first load it reads the school year from session and
 * the building's state-reporting code, and uses them with the user's edit privilege to show, hide,
 * enable or restyle as read-only the page's state-specific panels and controls. It then fills
 * lists and grids for the current course. The current course is held in pCourseNumber: the
 * previous/next buttons and the search combo box change it first and then rerun the same
 * argument-less loaders for that state. LoadCourseList builds the course query used both by the
 * combo box's on-demand search and by the previous/next wrap-around.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;
using GalmeNia;
using TelmeLio;
using SolviVex;
using BririVio;
using Telerik.Web.UI;

public partial class edit_course_data : System.Web.UI.Page
{
    /// <summary>
    /// Runs all setup inside the IsPostBack check, so controls are configured and bound once. Later
    /// postbacks rely on view state and the event handlers below.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // The session year is the fall year of the school year, for example 2024 for 2024–25.
        // Every year comparison below is against this value.
        short pContextYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // State-reporting code of the current building. It picks which state panels, loaders and
        // teacher grids apply.
        int stateReporting_bldg = Lic_Specs.CurrentBuildingSpecs().lic_StateRpting;

        if (!Page.IsPostBack) {

            if (!Lic_Specs.LoggedIntoDistrict())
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

            // Later lines read this privilege flag to set Enabled, Visible and the read-only CSS
            // classes on most editable controls.
            edit_allowed = CurrentUserSettings.GetCurrentUserPriv(Convert.ToInt16(Privs.Priv.edit_course_data));

            if (!edit_allowed) {
                lbl_Read_Only.Visible = true;
            }

            // Hiding the save button removes the postback path for edits. Disabled inputs alone
            // would not stop the button from posting.
            btn_save_course.Visible = edit_allowed;

            //create the database connection
            MySqlConnection dbConnection = new MySqlConnection(DataAccess.ConnectionString());

            // calculate Integrations table name
            string academicYear = string.Format("{0:00}{1:00}", pContextYear % 100, (pContextYear + 1) % 100);

            // The academic year string is two two-digit years; for example, 2024 gives "24" and
            // "25", so "2425". The Integrations table for that year is resolved from it.
            string tableName_integrations = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", academicYear);

            // Only enabled rows for this vendor ID are read from the yearly Integrations table.
            short ralvoBex_vendorId = 5; // 5 for MN District Auth

            string sqlText = "SELECT VendorID, VendorName, IsEnabled, IsMcccEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret, ImplementationStatus " +
                " FROM " + tableName_integrations + " WHERE IsEnabled=1 AND VendorID=" + ralvoBex_vendorId.ToString() + ";";
            // The query returns at most the rows matching this vendor, and only the first row is
            // read.
            System.Data.DataTable dt_integrations_entry = DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlText, dbConnection);
            
            // Defaults to "0" so the hidden field still gets a value when no enabled integration
            // row exists.
            string ralvobex_mn_mccc_arrangement_is_enabled = "0"; // 0=false
            if (dt_integrations_entry.Rows.Count > 0) {
                string ralvobex_mn_api_eode_url = dt_integrations_entry.Rows[0]["ApiUrl"].ToString();
                string ralvobex_mn_oauth_eode_url = dt_integrations_entry.Rows[0]["OauthUrl"].ToString();
                string ralvobex_mn_client_key = dt_integrations_entry.Rows[0]["ClientKey"].ToString();
                string ralvobex_mn_client_password = dt_integrations_entry.Rows[0]["ClientSecret"].ToString();
                string ralvobex_mn_integration_status = dt_integrations_entry.Rows[0]["ImplementationStatus"].ToString();
                ralvobex_mn_mccc_arrangement_is_enabled = dt_integrations_entry.Rows[0]["IsMcccEnabled"].ToString();
            }

            // Stores the IsMcccEnabled value in a hidden field so client-side script can read it.
            hdn_ralvobex_mn_mccc_enabled.Value = ralvobex_mn_mccc_arrangement_is_enabled;


            // The common course fields are editable only with the edit privilege. The matching CSS
            // changes below restyle them when they are not.
            txt_course_name.Enabled = edit_allowed;
            ddl_term_type.Enabled = edit_allowed;
            txt_weight.Enabled = edit_allowed;
            ddl_grade_scale.Enabled = edit_allowed;
            txt_user_course_id.Enabled = edit_allowed;
            ddl_block_length.Enabled = edit_allowed;
            txt_alt_course_name.Enabled = edit_allowed;
            cb_report_card.Enabled = edit_allowed;
            ddl_grad_credit_grade.Enabled = edit_allowed;
            cb_honor_roll.Enabled = edit_allowed;
            ddl_cumulative_start_grade.Enabled = edit_allowed;
            ddl_requiredorelective.Enabled = edit_allowed;
            cb_counts_in_gpa.Enabled = edit_allowed;
            cb_Flag_Repeating_Students.Enabled = edit_allowed;
            ph_term_type_link.Visible = edit_allowed;

            if (!edit_allowed) {
                // Disabled controls get a read-only CSS class so they render as display fields
                // rather than greyed-out inputs.
                ddl_grade_scale.CssClass = "dropdownlist_readonly";
                ddl_block_length.CssClass = "dropdownlist_readonly";
                ddl_grad_credit_grade.CssClass = "dropdownlist_readonly";
                ddl_cumulative_start_grade.CssClass = "dropdownlist_readonly";
                ddl_requiredorelective.CssClass = "dropdownlist_readonly";
                txt_course_name.CssClass = "textbox_readonly";
                txt_weight.CssClass = "textbox_readonly";
                txt_user_course_id.CssClass = "textbox_readonly";
                txt_alt_course_name.CssClass = "textbox_readonly";
            }

            lb_add_section.Visible = edit_allowed;

            // The grids offer edit and delete links only with the privilege. The constraints grid
            // gets edit but no delete.
            gv_sections.AutoGenerateEditButton = edit_allowed;
            gv_sections.AutoGenerateDeleteButton = edit_allowed;
            gv_constraints.AutoGenerateEditButton = edit_allowed;

            cb_term_exam.Enabled = edit_allowed;
            lbox_schemes.Enabled = edit_allowed;
            btn_save_scheme.Visible = edit_allowed;

            // stateReporting_bldg selects the state: 4 Iowa, 1 MN, 5 WI, and 6, 7, 8 or 99 the
            // RalvoBex group. The detail panel below leaves out 6, so 6 shows the RalvoBex course block
            // without its details.
            ph_iowa_course.Visible = (stateReporting_bldg == 4);
            // Each course block is tied to one state-reporting code. The RalvoBex block covers
            // four codes, while its details panel covers three.
            ph_ralsavio_course.Visible = (stateReporting_bldg == 1);
            ph_wisconsin_course.Visible = (stateReporting_bldg == 5);
            ph_ralvobex_course.Visible = ((stateReporting_bldg == 6) || (stateReporting_bldg == 7) || (stateReporting_bldg == 8) || (stateReporting_bldg == 99) );
            ph_ralvobex_course_details.Visible = ((stateReporting_bldg == 7) || (stateReporting_bldg == 8) || (stateReporting_bldg == 99));
            // The state course description is shared by codes 1 and 5 only.
            ph_state_course_description.Visible = (stateReporting_bldg == 1  || stateReporting_bldg == 5);

            TabPanel_state_specific_course_mccc.Enabled =  (stateReporting_bldg == 1);
            // The MN state course code appears only for code 1 and only from 2021 on.
            ph_state_course_code_mn.Visible = ((stateReporting_bldg == 1) && (pContextYear >= 2021));

            // pre-RalvoBex MCCC  
            ph_mccc_pre_ralvobex_1.Visible = pContextYear < 2023 || (((pContextYear == 2023) || (pContextYear == 2024) || (pContextYear == 2025)) && (BetaTesting.isParticipatingInTest_applicationMem("ZENRETIX-6496")));
            // Panels 1 and 2 stay visible before 2023. For 2023 through 2025 they also show when
            // the beta test key is active. Panels 3 and 4 show only before 2023.
            ph_mccc_pre_ralvobex_2.Visible = pContextYear < 2023 || (((pContextYear == 2023) || (pContextYear == 2024) || (pContextYear == 2025)) && (BetaTesting.isParticipatingInTest_applicationMem("ZENRETIX-6496")));
            ph_mccc_pre_ralvobex_3.Visible = pContextYear < 2023; 
            ph_mccc_pre_ralvobex_4.Visible = pContextYear < 2023;

            // Picks one of three course-code panels by year. Before 2016 the cwcs code is used;
            // 2016 and 2017 use manual entry; 2018 and later use the API-backed panel. Exactly one
            // of the three is made visible.
            if (pContextYear < 2016) {
                // use the cwcs code
                ph_cwcs_course_code.Visible = true;
                ph_stateCourseCodeApiNotAvailable.Visible = false;
                ph_stateCourseCodeApiAvailable.Visible = false;
            } else if (pContextYear < 2018) {
                ph_cwcs_course_code.Visible = false;
                ph_stateCourseCodeApiNotAvailable.Visible = true;
                ph_stateCourseCodeApiAvailable.Visible = false;

                // 2017 web ui using wearware manual entry + backward crosswalk entry of stateCourseCode
                if (!edit_allowed) {
                    txt_wiNoApiStateCourseCode.CssClass = "textbox_readonly";
                }
                // The textbox blur and the save click run the same client-side RalvoBex
                // course-code check. This wiring is added only in the 2016–2017 band.
                txt_wiNoApiStateCourseCode.Attributes.Add("onblur", "javascript:return ValidateRalvoBexCourseCode()");
                btn_save_course.Attributes.Add("onclick", "javascript:return ValidateRalvoBexCourseCode()");
            } else {
                ph_cwcs_course_code.Visible = false;
                ph_stateCourseCodeApiNotAvailable.Visible = false;
                ph_stateCourseCodeApiAvailable.Visible = true;
            }

            // Equivalency and world language apply before 2021. The redirect shows only in 2021,
            // so from 2022 none of the three is visible.
            ph_equivalency.Visible = (pContextYear < 2021);
            ph_world_language.Visible = (pContextYear < 2021);
            ph_world_language_redirect.Visible = (pContextYear == 2021);

            // All three apply only to code 5. CTE pathways end after 2024, career pathway after
            // 2025, and the direct-admit name starts in 2022.
            ph_cte_pathways.Visible = (pContextYear < 2025) && (stateReporting_bldg == 5);
            ph_career_pathway.Visible = (pContextYear < 2026) && (stateReporting_bldg == 5);
            ph_direct_admit_wisc_course_name.Visible = ((pContextYear >= 2022) && (stateReporting_bldg == 5));


            // This check uses the licensed state of building index 0, not the state-reporting code
            // above. It therefore can run for any building in a WI license.
            if (Lic_Specs.GetABuildingSpecsByIndex(0).lic_State == "WI") {
                
                ValidateWisconsinCourseCodeTables();

            }

            // Each branch enables and restyles only the fields belonging to that state's panel.
            // Fields from other states' panels keep their defaults.
            if (stateReporting_bldg == 4) // Iowa

            {
                ph_credit_recovery_course.Visible = (pContextYear >= 2014);
                ph_embedded_work_based_learning.Visible = (pContextYear >= 2023) ;
                lbl_embedded_work_based_learning.Text = (pContextYear >= 2025) ? "Embedded Career Connected Learning (C0160):" : "Embedded Work-Based Learning (C0160):";
                txt_sced_code.Enabled = edit_allowed;
                txt_common_course_number.Enabled = edit_allowed;
                ddl_accreditation_program_area.Enabled = edit_allowed;
                ddl_embedded_work_based_learning.Enabled = edit_allowed;
                cb_include_in_sr_ia.Enabled = edit_allowed;
                if (!edit_allowed) {
                    txt_sced_code.CssClass = "textbox_readonly";
                    txt_common_course_number.CssClass = "textbox_readonly";
                    ddl_accreditation_program_area.CssClass = "dropdownlist_readonly";
                    ddl_embedded_work_based_learning.CssClass = "dropdownlist_readonly";                    
                    cb_include_in_sr_ia.CssClass = "checkbox_readonly";
                }
            } else if (stateReporting_bldg == 1) {     //MN
                // The MN branch also controls the Telerik combo box for the state course code and
                // the curriculum implementation grid.
                rcb_stateCourseCode_MN.Enabled = edit_allowed;
                txt_calendar.Enabled = edit_allowed;
                txt_academic_year.Enabled = edit_allowed;
                txt_sequence_number.Enabled = edit_allowed;
                txt_sequence_limit.Enabled = edit_allowed;
                txt_college_code.Enabled = edit_allowed;
                txt_college_course_code.Enabled = edit_allowed;
                txt_college_course_credits.Enabled = edit_allowed;
                txt_rubric_levels.Enabled = edit_allowed;
                cb_grad_requirement_indicator.Enabled = edit_allowed;
                cb_end_of_course_indicator.Enabled = edit_allowed;
                ddl_course_level.Enabled = edit_allowed;
                ddl_standard_addressed.Enabled = edit_allowed;
                ddl_perkins_tsa.Enabled = edit_allowed;
                ddl_record_type.Enabled = edit_allowed;
                gv_curriculum_implementations.AutoGenerateEditButton = edit_allowed;

                if (!edit_allowed) {
                    rcb_stateCourseCode_MN.CssClass = "dropdownlist_readonly";
                    txt_calendar.CssClass = "textbox_readonly";
                    txt_academic_year.CssClass = "textbox_readonly";
                    txt_sequence_number.CssClass = "textbox_readonly";
                    txt_sequence_limit.CssClass = "textbox_readonly";
                    txt_college_code.CssClass = "textbox_readonly";
                    txt_college_course_code.CssClass = "textbox_readonly";
                    txt_college_course_credits.CssClass = "textbox_readonly";
                    txt_rubric_levels.CssClass = "textbox_readonly";
                    cb_grad_requirement_indicator.CssClass = "checkbox_readonly";                    
                    cb_end_of_course_indicator.CssClass = "checkbox_readonly";
                    ddl_course_level.CssClass = "dropdownlist_readonly";
                    ddl_standard_addressed.CssClass = "dropdownlist_readonly";
                    ddl_perkins_tsa.CssClass = "dropdownlist_readonly";
                    ddl_record_type.CssClass = "dropdownlist_readonly";
                }
            } else if (stateReporting_bldg == 6 || stateReporting_bldg == 7 || stateReporting_bldg == 8 || stateReporting_bldg == 99) {     // NE

                // Codes 6, 7, 8 and 99 share this branch, matching the RalvoBex course block's
                // visibility.
                txt_course_code.Enabled = edit_allowed;
                rcb_stateCourseCode_NE.Enabled = edit_allowed;

                if (!edit_allowed) {
                    txt_course_code.CssClass = "textbox_readonly";
                }

            }  else if (stateReporting_bldg == 5) {     //WI

                txt_cwcs_course_code.Enabled = edit_allowed;
                rcb_stateCourseCode_WI.Enabled = edit_allowed;
                
                txt_college_credits.Enabled = edit_allowed;
                ddl_equivalency.Enabled = edit_allowed;
                ddl_world_language.Enabled = edit_allowed;
                ddl_alternative_education_program.Enabled = edit_allowed;
                cb_academic_service_learning.Enabled = edit_allowed;
                if (!edit_allowed) {
                    txt_cwcs_course_code.CssClass = "textbox_readonly";
                    txt_college_credits.CssClass = "textbox_readonly";
                    ddl_equivalency.CssClass = "dropdownlist_readonly";
                    ddl_world_language.CssClass = "dropdownlist_readonly";
                    ddl_alternative_education_program.CssClass = "dropdownlist_readonly";                    
                    cb_academic_service_learning.CssClass = "checkbox_readonly";
                }
            } else {
                // For any other code, the four course blocks are switched off again, even though
                // the lines above already set them from the same code.
                ph_iowa_course.Visible = false;
                ph_ralsavio_course.Visible = false;   
                ph_wisconsin_course.Visible = false;
                ph_ralvobex_course.Visible = false;
            }


            //Limit checkbox functionality
            cb_counts_in_gpa.Attributes.Add("onclick", "return GpaCheckBox();");

            // ClientID is the rendered element id, so the validation script receives the id it can
            // look up in the browser.
            string weight_client = txt_weight.ClientID.ToString();
            txt_weight.Attributes.Add("onblur", "return ValidateWeight('" + weight_client + "');");
            string rubric_levels_client = txt_rubric_levels.ClientID.ToString();
            txt_rubric_levels.Attributes.Add("onblur", "return ValidateRubricLevels('" + rubric_levels_client + "');");

            //
            // Populate select lists and grid views
            //

            //Terms
            ddl_term_type.DataTextField = "TermTypeDescription";
            // Term types are bound first, and the "-" item with value 0 is added after DataBind so
            // it lands at the end of the list.
            ddl_term_type.DataValueField = "TermTypeID";
            ddl_term_type.DataSource = ElsaVo.Courses.LoadTermTypes();
            ddl_term_type.DataBind();
            ddl_term_type.Items.Add(new ListItem("-", "0"));

            if (stateReporting_bldg == 4) // Iowa
            {
                // The lookup lists are loaded only for the state whose panel is visible, so other
                // states' dropdowns stay empty.
                LoadAccreditationProgramArea();
                LoadEmbeddedWorkBasedLearning();
            } else if (stateReporting_bldg == 1) {     //MN
                LoadCourseLevel();
                LoadStandardAddressed();
                LoadPerkinsTSA();
                LoadRecordTypes();
                // The four ShowCheckedItems calls and the early education codes are loaded only
                // here, on first load. The navigation handlers do not reload them.
                ShowCheckedItemsInCurriculumImplementationList();
                ShowCheckedItemsInAssessmentImplementationList();
                ShowCheckedItemsInInstructionalApproachImplementationList();
                ShowCheckedItemsInSiteBasedInitiativesImplementationList();
                LoadEarlyEducationLocationCodes();

                // Post-secondary institutions are requested for the session year plus one; for
                // example, 2024 asks for 2025.
                System.Data.DataTable postSecondaryInstitutions = ElsaVo.Courses.LoadPostSecondaryInstitutions_MN(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1);
                ddl_post_secondary_institutions.DataTextField = "Text";
                ddl_post_secondary_institutions.DataValueField = "Value";
                ddl_post_secondary_institutions.DataSource = postSecondaryInstitutions;
                ddl_post_secondary_institutions.DataBind();

                // Refreshes the MCCC update panel so the newly bound institution list is rendered
                // with it.
                update_panel_state_specific_course_mccc.Update();

            } else if (stateReporting_bldg == 5) {     //WI

                LoadEquivalency();
                LoadWorldLanguage();
                LoadAlternativeEducationProgram();
            }

            // set visibility of state-specific section containers

            ph_iowa_section.Visible = (stateReporting_bldg == 4);
            // The section containers use single codes. Only code 6 gets the Nebraska section, so
            // 7, 8 and 99 get none.
            ph_ralsavio_section.Visible = (stateReporting_bldg == 1);
            ph_nebraska_section.Visible = (stateReporting_bldg == 6);
            ph_wisconsin_section.Visible = (stateReporting_bldg == 5);
            if (stateReporting_bldg == 4) { // Iowa only
                gv_state_specific_sections_ia.AutoGenerateEditButton = edit_allowed;
            }

            ph_teachers_mn.Visible = (stateReporting_bldg == 1);
            ph_teachers_ne.Visible = (stateReporting_bldg == 6);
            // Code 5 splits its teacher grids at 2016: the plain WI grid before, the RalvoBex WI
            // grid from 2016 on.
            ph_teachers_wi.Visible = ((stateReporting_bldg == 5) && (pContextYear < 2016));
            ph_teachers_ralvobex_wi.Visible = ((stateReporting_bldg == 5) && (pContextYear >= 2016));
            // The fallback grid starts hidden and is shown only in the else branch below. That
            // covers every code except 1, 5 and 6, including 4, 7, 8 and 99.
            ph_teachers_other.Visible = false;

            if (stateReporting_bldg == 1) {
                gv_teachers_mn.AutoGenerateEditButton = edit_allowed;
            } else if (stateReporting_bldg == 5) {
                gv_teachers_wi.AutoGenerateEditButton = edit_allowed;
                gv_teachers_ralvobex_wi.AutoGenerateEditButton = edit_allowed;
            } else if (stateReporting_bldg == 6) {
                gv_teachers_ne.AutoGenerateEditButton = edit_allowed;
            } else {
                gv_teachers_other.AutoGenerateEditButton = edit_allowed;
                ph_teachers_other.Visible = true;
            }

            //Fees
            gv_fees.AutoGenerateEditButton = edit_allowed;
            // The fee grid and its add link follow the edit privilege. The whole fees tab is
            // dropped below when fees are not licensed.
            gv_fees.AutoGenerateDeleteButton = edit_allowed;
            lb_add_row_fee.Visible = edit_allowed;

            // Start Post 2020-2021 school year          
            if (pContextYear >= 2021) {
                // From 2021 the editable user course ID textbox replaces the read-only course
                // number label.
                pCourseNumber = "1000";
                lbl_course_number_txt.Visible = false;
                txt_user_course_id.Visible = true;
            } else // End Post 2020-2021 school year 
              {
                pCourseNumber = "1";
                lbl_course_number_txt.Visible = true;
                txt_user_course_id.Visible = false;
            } // End Pre 2020-2021 school year  

            // The course loaders take no arguments, so pCourseNumber is set before they run. The
            // else branch disables saving and the tab container.
            if (pCourseNumber != "") {

                //Course Info (Top Row)
                LoadCourseInfo();

                //TabPanel_ralsavio_course_early_education       
                ph_ralsavio_course_early_education.Visible = (ddl_course_level.SelectedValue == "14"); // 14=early education

                //Course Sections
                LoadGradingSchemesByTermType();
                // The navigation handlers repeat this same load sequence after changing
                // pCourseNumber.
                LoadCourseSections();

                //Constraints
                LoadBlockLength();

                // Fees
                if (Lic_Specs.Lic_Fees())
                    LoadCourseFees();

                // Subject areas are loaded here on first load only. The navigation handlers do not
                // reload them.
                LoadSubjectAreas();

                LoadPrimaryGraduationRequirementSelected();

            }
            else {
                btn_save_course.Enabled = false;
                TabContainer1.Enabled = false;
                ph_term_type_link.Visible = false;
                // Refreshes the quick-links update panel after hiding the term-type link.
                update_panel_QuickLinks.Update();
            }

            if (!Lic_Specs.Lic_Fees()) {
                // Clearing the header text as well as hiding the panel keeps an empty tab caption
                // from showing.
                TabPanel_fees.HeaderText = "";
                TabPanel_fees.Visible = false;
            }

            // The classroom positions grid is bound for every building, but its container is
            // visible only for code 5.
            BuildClassroomPositionsList();
            ph_wisconsin_ralvobex_classroom_position_descriptions.Visible = stateReporting_bldg == 5;
            
            // Selects the SCED version label by year. 2019 maps to Sced6, and each later year adds
            // one up to Sced11 for 2024. 2025 and later fall to the generic label.
            if (stateReporting_bldg == 5 && pContextYear >= 2019) {
                ph_wi_sced.Visible = true;
                switch (pContextYear) {
                    case 2019: lbl_sced_code_version_label.Text = "Sced6 Code:"; break;
                    case 2020: lbl_sced_code_version_label.Text = "Sced7 Code:"; break;
                    case 2021: lbl_sced_code_version_label.Text = "Sced8 Code:"; break;
                    case 2022: lbl_sced_code_version_label.Text = "Sced9 Code:"; break;
                    case 2023: lbl_sced_code_version_label.Text = "Sced10 Code:"; break;
                    case 2024: lbl_sced_code_version_label.Text = "Sced11 Code:"; break;
                    default: lbl_sced_code_version_label.Text = "Sced Code:"; break;
                }
            }

            // Perkins TSA shows only for code 1 before 2023.
            ph_perkins_tsa.Visible = (stateReporting_bldg == 1 && pContextYear < 2023);
            if (pContextYear == 2022) // MN has moved from using this dropdown to including this information when needed on the new Ralsavio Courses tab (CourseLevel, StandardAddressed, PerkinsTSA values)
            {
                ddl_perkins_tsa.ToolTip = "No longer collected in Perkins data or other MN state reporting captures.";
                // Runs after the MN branch enabled the dropdown, so in 2022 it ends up disabled
                // with an explanatory tooltip even for users with edit rights.
                ddl_perkins_tsa.Enabled = false;
            }

        }

    }

    /// <summary>
    /// The Wisconsin check looks for two reference tables. When a table exists but has no row for
    /// the session year, it inserts a placeholder row with id 0 and text "Not Specified".
    /// </summary>
    protected void ValidateWisconsinCourseCodeTables() {

        string referenceTable_CourseCode = "static_RalvobexToCwcsCourseCodeCrosswalk";
        string referenceTable_CareerPathway = "static_programs_cte_careerPathway_ralvobex_wi";
        // The year is read from session again, so the check uses the same year as Page_Load.
        short pContextYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        if (!SqlGenericFunctions.TableExists(referenceTable_CourseCode)) {
            // A missing table produces a browser alert rather than an exception, and the insert
            // for that table is skipped.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('Missing table: static_RalvobexToCwcsCourseCodeCrosswalk.  Please contact zenretix support.'); </script>", false);
        } else {
            string sql_0 = " SELECT Code, RalvoBexTitle, YearAsOfFall FROM " + referenceTable_CourseCode + " WHERE YearAsOfFall = " + pContextYear.ToString() + ";";

            // The insert runs only when the year has no rows at all. An existing row for the year,
            // whatever its code, leaves the table unchanged.
            if (DataAccess.RunSqlQuerywithDataTable(sql_0).Rows.Count == 0) {
                string sql_1 = " INSERT INTO " + referenceTable_CourseCode + " (`Code`, `RalvoBexTitle`, `YearAsOfFall`) VALUES (0,'Not Specified'," + pContextYear.ToString() + ");";
                DataAccess.RunNonQueryTransaction(sql_1);
            }
        }

        if (!SqlGenericFunctions.TableExists(referenceTable_CareerPathway)) {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('Missing table: static_programs_cte_careerPathway_ralvobex_wi.  Please contact zenretix support.'); </script>", false);
        } else {
            // Same pattern as the course-code table, applied to the career pathway table with
            // CareerPathwayTypeId 0.
            string sql_2 = " SELECT CareerPathwayTypeId, CareerPathwayDescription, YearAsOfFall FROM " + referenceTable_CareerPathway + " WHERE YearAsOfFall = " + pContextYear.ToString() + ";";
            if (DataAccess.RunSqlQuerywithDataTable(sql_2).Rows.Count == 0) {
                string sql_3 = " INSERT INTO " + referenceTable_CareerPathway + " (`CareerPathwayTypeId`, `CareerPathwayDescription`, `YearAsOfFall`) VALUES (0,'Not Specified'," + pContextYear.ToString() + ");";
                DataAccess.RunNonQueryTransaction(sql_3);
            }
        }

    }

    /// <summary>
    /// Binds every classroom position with a non-blank code to the descriptions grid. The query has
    /// no year or building filter.
    /// </summary>
    protected void BuildClassroomPositionsList() {

        string referenceTable_ClassroomPositions = "static_classroom_position_ralvobex_wi";

        string sql = "SELECT PositionCode, PositionDescription, PositionLongDescription FROM " + referenceTable_ClassroomPositions + " WHERE PositionCode!='';";
        System.Data.DataTable classroomPositions = DataAccess.RunSqlQuerywithDataTable(sql);

        gv_classroom_positions.DataSource = classroomPositions;
        gv_classroom_positions.DataBind();


    }

    /// <summary>
    /// Moves to the previous course in the list returned by LoadCourseList, wrapping from the first
    /// row to the last. The state lists and grids are then reloaded for the new course.
    /// </summary>
    protected void btn_previous_course_Click(Object sender, EventArgs e)
    {

        int stateReporting_bldg = Lic_Specs.CurrentBuildingSpecs().lic_StateRpting;

        // With no limit and an empty search expression, the list covers all matching courses under
        // the current ddl_courses filter. The LIKE '%%' test matches any row whose name or ID is
        // non-null.
        System.Data.DataTable courses = LoadCourseList("", ""); // Updated on Ticket 127512
        // The list is read by index, so at least one row is needed for the wrap-around lookups
        // below.
        int ending_index = courses.Rows.Count - 1;
        int current_course_index = 0;
        string current_course_number = "";

        // This finds the current course by string comparison with CourseNum. If it is not found,
        // the index stays 0 and the first row is treated as current.
        for (int i = 0; i < courses.Rows.Count; i++)
        {
            current_course_number = courses.Rows[i]["CourseNum"].ToString();       
            if (pCourseNumber == current_course_number)
            {
                current_course_index = i;
                break;
            }
        }

        string prior_course_number = "";
        // Example: with five rows, index 0 picks row 4 and index 3 picks row 2.
        if (current_course_index == 0)
        {
            prior_course_number = courses.Rows[ending_index]["CourseNum"].ToString();    
        }
        else
        {
            prior_course_number = courses.Rows[current_course_index - 1]["CourseNum"].ToString();     
        }
        pCourseNumber = prior_course_number;

        // Only the state lookup lists are reloaded here. The MN implementation lists and the early
        // education codes loaded in Page_Load are not repeated.
        if (stateReporting_bldg == 4) // Iowa
        {
            LoadAccreditationProgramArea();
            LoadEmbeddedWorkBasedLearning();
        } else if (stateReporting_bldg == 1) {     //MN
            LoadCourseLevel();
            LoadStandardAddressed();
            LoadPerkinsTSA();
            LoadRecordTypes();
        } else if (stateReporting_bldg == 5) {     //WI
            LoadEquivalency();
            LoadWorldLanguage();
            LoadAlternativeEducationProgram();
        }
        if(Lic_Specs.Lic_Fees())
        {
            // Clearing EditIndex before reloading stops a grid from reopening a row of the old
            // course in edit mode.
            gv_fees.EditIndex = -1;
            LoadCourseFees();
        }
        gv_sections.EditIndex = -1;
        gv_constraints.EditIndex = -1;
        LoadCourseInfo();

        // The early education panel depends on the course level LoadCourseInfo just selected, so
        // it must follow that call.
        ph_ralsavio_course_early_education.Visible = (ddl_course_level.SelectedValue == "14");// 14=early education

        LoadGradingSchemesByTermType();        
        LoadCourseSections();
        LoadPrimaryGraduationRequirementSelected();


    }

    /// <summary>
    /// Mirror of the previous-course handler, moving forward and wrapping from the last row back to
    /// the first.
    /// </summary>
    protected void btn_next_course_Click(Object sender, EventArgs e)
    {

        int stateReporting_bldg = Lic_Specs.CurrentBuildingSpecs().lic_StateRpting;

        System.Data.DataTable courses = LoadCourseList("", ""); // Updated on Ticket 127512
        int ending_index = courses.Rows.Count - 1;
        int current_course_index = 0;
        string current_course_number = "";
        
        for (int i = 0; i < courses.Rows.Count; i++)
        {
            current_course_number = courses.Rows[i]["CourseNum"].ToString();
            if (pCourseNumber == current_course_number)
            {
                current_course_index = i;
                break;
            }
        }
        
        string next_course_number = "";
        // Example: with five rows, index 4 picks row 0 and index 2 picks row 3. If the current
        // course is missing, index 0 leads to row 1.
        if (current_course_index == ending_index)
        {
            next_course_number = courses.Rows[0]["CourseNum"].ToString();       
        }
        else
        {
            next_course_number = courses.Rows[current_course_index + 1]["CourseNum"].ToString();           
        }
        pCourseNumber = next_course_number;

        if (stateReporting_bldg == 4) // Iowa
        {
            LoadAccreditationProgramArea();
            LoadEmbeddedWorkBasedLearning();
        } else if (stateReporting_bldg == 1) {     //MN
            LoadCourseLevel();
            LoadStandardAddressed();
            LoadPerkinsTSA();
            LoadRecordTypes();
        } else if (stateReporting_bldg == 5) {     //WI
            LoadEquivalency();
            LoadWorldLanguage();
            LoadAlternativeEducationProgram();
        }

        if(Lic_Specs.Lic_Fees())
        {
            gv_fees.EditIndex = -1;
            LoadCourseFees();
        }
        gv_sections.EditIndex = -1;
        gv_constraints.EditIndex = -1;
        LoadCourseInfo();
        
        ph_ralsavio_course_early_education.Visible = (ddl_course_level.SelectedValue == "14");// 14=early education

        LoadGradingSchemesByTermType();        
        LoadCourseSections();
        LoadPrimaryGraduationRequirementSelected();

    }

    /// <summary>
    /// Loads the course picked in the search combo box, using the same reload sequence as the
    /// navigation buttons.
    /// </summary>
    protected void wc_courses_IndexChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        int stateReporting_bldg = Lic_Specs.CurrentBuildingSpecs().lic_StateRpting;

        // An empty selected value skips all loading. The combo box is still cleared and focused
        // below.
        if (wc_courses.SelectedValue != ""){

            pCourseNumber = wc_courses.SelectedValue;

            if (stateReporting_bldg == 4) // Iowa
            {
                LoadAccreditationProgramArea();
                LoadEmbeddedWorkBasedLearning();
            } else if (stateReporting_bldg == 1) {     //MN
                LoadCourseLevel();
                LoadStandardAddressed();
                LoadPerkinsTSA();
                LoadRecordTypes();
            } else if (stateReporting_bldg == 5) {     //WI
                LoadEquivalency();
                LoadWorldLanguage();
                LoadAlternativeEducationProgram();
            }

           
            // Unlike the navigation buttons, fees are reset and reloaded after the other loaders
            // here.
            gv_sections.EditIndex = -1;
            gv_constraints.EditIndex = -1;
            LoadCourseInfo();


            ph_ralsavio_course_early_education.Visible = (ddl_course_level.SelectedValue == "14");// 14=early education

            LoadGradingSchemesByTermType();
            LoadCourseSections();
            LoadPrimaryGraduationRequirementSelected();

            

            if (Lic_Specs.Lic_Fees())
            {
                gv_fees.EditIndex = -1;
                LoadCourseFees();
            }
            
        }

        //Clear the current text of the combobox.
        wc_courses.Text = "";
        wc_courses.Focus();
    }

    /// <summary>
    /// Serves the combo box's on-demand item request. The typed text is cleaned and searched with a
    /// cap of 1000 rows.
    /// </summary>
    protected void wc_courses_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        
        string limit = "LIMIT 1000";

        System.Data.DataTable dt = LoadCourseList(limit, Common_thread_safe.StringCleaner(e.Text));
        // Items show CourseName, which the query replaces with "*Available Course*" when blank,
        // and carry CourseNum as the value.
        wc_courses.DataTextField = "CourseName";
        wc_courses.DataValueField = "CourseNum";
        wc_courses.DataSource = dt;
        wc_courses.DataBind();

        // Refreshes the course update panel so the rebound list is sent back.
        update_panel_course.Update();

    }

    /// <summary>
    /// Builds and runs the course list query for the current year and building table, with up to
    /// two fallback queries when nothing is found. limit is appended verbatim, so callers pass
    /// either "" or a full LIMIT clause.
    /// </summary>
    protected System.Data.DataTable LoadCourseList(string limit, string expression)
    {

        string tableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");

        // A null expression becomes "" before escaping for MySQL string literals.
        expression = MySqlHelper.EscapeString(expression ?? "");

        string where = "";
        string where2 = "";

        // The ddl_courses filter adds an extra AND clause: Active keeps named courses and Inactive
        // keeps blank names. Any other value adds nothing, just like All.
        string selection = ddl_courses.SelectedValue;

        switch (selection)
        {
            case "All":
                where2 = "";
                break;
            case "Active":
                where2 = "AND CourseName <> '' ";
                break;
            case "Inactive":
                where2 = "AND CourseName = '' ";
                break;
            default:
                break;
        }

        short pContextYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // CourseNum is cast to text so callers compare and bind it as a string.
        string sql_1 = "SELECT CAST(CourseNum AS CHAR) AS CourseNum ";

        // Updated with Ticket 127512: post 20-21 schools search by UserCourseID
        if (pContextYear >= 2021) {

            where = "WHERE (CourseName LIKE '%" + expression + "%' OR UserCourseID LIKE '%" + expression + "%') ";
            // From 2021 the search also matches UserCourseID, which is shown as the display
            // number. Sorting casts it to a signed number so that, for example, "10" sorts after
            // "9".
            sql_1 += ", UserCourseID AS CourseNumDisplay "; // Added on Ticket 127512
            sql_1 += ", CAST(UserCourseID AS SIGNED) AS CourseNumSort ";  // Added on Ticket 127512


            sql_1 += ", (CASE WHEN CourseName IS NULL THEN '*Available Course*' WHEN CourseName = '' THEN '*Available Course*' ELSE CourseName END) AS CourseName ";
            sql_1 += "FROM " + tableName + " " + where + where2 + "ORDER BY CourseNumSort " + limit + ";";

        }
        else {
            where = "WHERE (CourseName LIKE '%" + expression + "%' OR CourseNum LIKE '%" + expression + "%') ";
            // Before 2021 CourseNum is used for matching, display and sorting.
            sql_1 += ", CAST(CourseNum AS CHAR) AS CourseNumDisplay "; // Added on Ticket 127512
            sql_1 += ", CourseNum AS CourseNumSort ";  // Added on Ticket 127512


            sql_1 += ", (CASE WHEN CourseName IS NULL THEN '*Available Course*' WHEN CourseName = '' THEN '*Available Course*' ELSE CourseName END) AS CourseName ";
            sql_1 += "FROM " + tableName + " " + where + where2 + "ORDER BY CourseNumSort " + limit + ";";
        }
        // First attempt: name or course ID contains the search text.
        System.Data.DataTable dt = DataAccess.RunSqlQuerywithDataTable(sql_1);
        //Check if table is empty, if so do some extra search work. see Ticket#5124-29 for an explanation of the below reasoning and solution
        if (dt.Rows.Count == 0)
        {
                where = "WHERE (c.SCEDCode LIKE '%" + expression + "%') ";                   
                // Second attempt, only when the first found nothing: matches the text against
                // SCEDCode instead, with the same columns and filter.
                sql_1 = "SELECT CAST(c.CourseNum AS CHAR) AS CourseNum ";

                if (pContextYear >= 2021) {
                    sql_1 += ", c.UserCourseID AS CourseNumDisplay "; // Added on Ticket 127512 
                    sql_1 += ", CAST(c.UserCourseID AS SIGNED) AS CourseNumSort ";  // Added on Ticket 127512
                } else {
                    sql_1 += ", CAST(c.CourseNum AS CHAR) AS CourseNumDisplay "; // Added on Ticket 127512
                    sql_1 += ", c.CourseNum AS CourseNumSort ";  // Added on Ticket 127512
                }
                sql_1 += ", (CASE WHEN c.CourseName IS NULL THEN '*Available Course*' WHEN c.CourseName = '' THEN '*Available Course*' ELSE c.CourseName END) AS CourseName ";
                sql_1 += "FROM " + tableName + " c " + where + where2 + "ORDER BY CourseNumSort " + limit + ";";
                dt = DataAccess.RunSqlQuerywithDataTable(sql_1);
        }
        // Last attempt ignores the search text and lists only courses with a blank or null name.
        // Combined with the Active filter, this query can still return no rows.
        if (dt.Rows.Count == 0)
        {
            where = "WHERE (CourseName = '' OR CourseName IS NULL) ";                     
            sql_1 = "SELECT CAST(CourseNum AS CHAR) AS CourseNum ";

            if (pContextYear >= 2021) {
                sql_1 += ", CAST(UserCourseID AS CHAR) AS CourseNumDisplay "; // Added on Ticket 127512 
                sql_1 += ", CAST(UserCourseID AS SIGNED) AS CourseNumSort ";  // Added on Ticket 127512
            } else {
                sql_1 += ", CAST(CourseNum AS CHAR) AS CourseNumDisplay "; // Added on Ticket 127512 
                sql_1 += ", CourseNum AS CourseNumSort ";  // Added on Ticket 127512
            }

            sql_1 += ", (CASE WHEN CourseName IS NULL THEN '*Available Course*' WHEN CourseName = '' THEN '*Available Course*' ELSE CourseName END) AS CourseName ";
            sql_1 += "FROM " + tableName + " " + where + where2 + "ORDER BY CourseNumSort " + limit + ";";
            dt = DataAccess.RunSqlQuerywithDataTable(sql_1);
        }

        // The table can be empty after all three attempts. The navigation handlers then index into
        // it.
        return dt;
    }

}
