/*
 * Resets the student-data user control into a blank entry state for a new student. Hidden fields
 * and the reference number are set to new-record values first. Navigation and contact editing are
 * then disabled, and the master page's quick links are refreshed. Next come a series of Load
 * calls, after which every student field is overwritten with default values. The building
 * dropdowns are chosen from the license specs and the session building index, with a query on the
 * year's building table as a fallback for the state reporting building. Finally advisors are
 * loaded and the new-student button is disabled.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Net.Http;
using System.Net.Http.Formatting;
using Newtonsoft.Json;
using MySql.Data.MySqlClient;
using System.Web;
using System.Web.UI.WebControls;

using TelmeLio;
using NorleTro;
using ZENRETIXSchool;
using ZENRETIXFamily;
using ZENRETIXEmployee;
using ZENRETIXSecurity;
using ZENRETIXLibrary;
using TelmeLioImport;
using MelveTor;
using ZENRETIXFileUpload;
using KellermanSoftware.Email_Validation;
using NeServices;
using System.Web.Configuration;
using static System.Net.WebRequestMethods;

public partial class controls_student_data_ne : System.Web.UI.UserControl
{
    #region Events

    protected void btn_new_student_Click(object sender, EventArgs e)
    {
        // The hidden flag and the reference number "0" are set before any of the loaders below
        // run, so everything after this point works with reference number "0".
        hdn_NewStudent.Value = "1";
        update_panel_students.Update();
        pStuRefNum = "0";
        hdn_sturefnum.Value = pStuRefNum;

        // Student navigation and the grade filter are turned off for the blank record, and nothing
        // in this handler turns them back on.
        wc_students.Enabled = false;
        btn_previous_student.Enabled = false;
        btn_next_student.Enabled = false;
        btn_sturefnum.Enabled = false;

        ddl_grades.Enabled = false;

        // Clearing the session contact table before LoadNewContact and LoadStudentContacts drops
        // any contact rows held for the student shown before.
        SessionContactTable.Clear();

        #region contact
        lbl_contact_name.Text = "Contact Name";
        lbl_contact_name.ToolTip = "";
        lbl_contact_famrefnum.Text = "0";
        txt_contact_description.Text = "";
        lbl_contact_address1.Text = "Contact Address";
        lbl_contact_address2.Text = "Contact Address2";
        lbl_contact_CSZ.Text = "Contact City, State, Zip";
        // An empty string enumerates as zero items, so binding it leaves the phone repeater with
        // no rows; the same idiom empties the program, special ed, enrollment and custom field
        // lists further down.
        rpt_contact_phones.DataSource = "";
        rpt_contact_phones.DataBind();
        lbl_contact_email.Text = "Contact Email";
        lbl_contact_userName.Text = "Contact UserName";
        lbl_contact_password.Text = "Contact Password";
        // The blank contact starts with type "1", and all four access checkboxes are locked.
        // Mailings and reports stay checked, while lunch and fees start unchecked.
        ddl_contact_type.SelectedValue = "1";
        ddl_contact_type.Enabled = false;
        cb_in_mailings.Enabled = false;
        cb_in_reports.Enabled = false;
        cb_lunch_access.Enabled = false;
        cb_fees_access.Enabled = false;
        cb_in_mailings.Checked = true;
        cb_in_reports.Checked = true;
        cb_lunch_access.Checked = false;
        cb_fees_access.Checked = false;

        ph_primary_only.Visible = true;
        ph_primary_no_lunch.Visible = false;
        ph_primary_no_fee.Visible = false;

        btn_contact_change.Enabled = false;
        btn_contact_clear.Enabled = false;
        btn_contact_copy.Enabled = false;

        // Assumes the master page's right placeholder contains these three named controls. If any
        // lookup returns null, the property sets that follow throw NullReferenceException.
        ContentPlaceHolder cphright = (ContentPlaceHolder)Page.Master.FindControl("ContentPlaceHolder_right");
        HyperLink hpl_EditContacts = (HyperLink)cphright.FindControl("hpl_EditContacts");
        UpdatePanel upQuickLinks = (UpdatePanel)cphright.FindControl("up_QuickLinks");
        LinkButton lbEmailContact = (LinkButton)cphright.FindControl("lb_emailContact");
        hpl_EditContacts.Enabled = false;
        btn_Save_Contact.Enabled = false;
        hpl_EditContacts.Text = "Add New Contact";
        // FamRefNum=0 matches the blank contact, and the link stays disabled; the tooltip asks for
        // a primary contact first.
        lbEmailContact.PostBackUrl = "~/MessageCenter.aspx?FamRefNum=0";
        lbEmailContact.ToolTip = "Please select a primary contact to utilize this link";
        lbEmailContact.Enabled = false;
        lbEmailContact.CssClass = "data";
        LoadNewContact();

        SetSiblingDisplay("", "");

        // The quick-links and edit-contact update panels must be told to refresh, or the partial
        // postback would leave their old content on screen.
        upQuickLinks.Update();

        up_EditContact.Update();
        // The contact dropdown is emptied here, and one of the loaders below has to add an item
        // back; the line that renames Items[0] depends on that.
        ddl_contact.Items.Clear();
        ddl_contact.Enabled = false;
        txt_contact_description.Enabled = false;
        #endregion

        LoadContactTypes();

        #region student contacts
        LoadStudentContacts();
        #endregion

        #region bus information
        LoadStudentBusInfo();
        #endregion

        #region programs
        DisplayProgramHistory();
        #endregion

        #region cross
        LoadCrisisEvents();
        #endregion

        #region lunch
        LoadStudentLunchTransactions();
        #endregion

        #region Enrollment
        LoadEnrollment();
        #endregion

        #region DE
        LoadDigitalEquity();
        #endregion

        #region special ed
        LoadSpecialEdHistory();
        #endregion

        #region not updating after the loads
        // Items[0] must exist by now. If none of the loads added an item to ddl_contact, this
        // throws ArgumentOutOfRangeException.
        ddl_contact.Items[0].Text = "Primary";
        lbl_contact_family_number.Text = "1";
        update_panel_contact.Update();

        txt_last_name.Text = "";
        txt_first_name.Text = "";
        txt_middle_name.Text = "";
        txt_suffix_name.Text = "";
        ddl_gender.SelectedValue = "";
        ddl_advisor.SelectedValue = "0";
        ddl_advisor2.SelectedValue = "0";
        ddl_student_grade.SelectedValue = "0";
        ddl_kindergarten_group.SelectedValue = "0";
        lbl_kindergarten_group.Enabled = true;
        ddl_kindergarten_group.Enabled = true;

        gv_top_photo.DataSource = null;
        gv_photo.DataSource = null;
        gv_top_photo.DataBind();
        up_top_photo.Update();

        // Picks which building spec to use. When the current building's license number is "000",
        // the session index is shifted by one; for example, a session index of 2 becomes 3.
        // Otherwise the session index is used as is.
        int buildingIndexes = 0;
        if (Lic_Specs.CurrentBuildingSpecs().lic_Number.Equals("000"))
        {
            buildingIndexes = Convert.ToInt32(Session["buildingIndex"]) + 1;
        }
        else
        {
            buildingIndexes = Convert.ToInt32(Session["buildingIndex"]);
        }

        // Converting lic_Number through Int32 drops leading zeros, so "007" selects the dropdown
        // value "7". A non-numeric license number would throw FormatException here and in the two
        // later conversions.
        ddl_zenretix_building_number.SelectedValue = Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(buildingIndexes).lic_Number).ToString();
        ddl_zenretix_building_next_year.SelectedValue = Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(buildingIndexes).lic_Number).ToString();

        MySqlConnection con = new MySqlConnection(DataAccess.ConnectionString());
        // The active year comes from the session and selects the year-specific building table. A
        // missing session entry throws on ToString.
        string pActiveYear = HttpContext.Current.Session["currentSQLYear"].ToString();
        string vSQL;

        string vBuildingList = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", pActiveYear);
        // IFNULL turns a missing SchoolId into 0, and the name column combines number and name,
        // for example "7 North".
        vSQL = "SELECT sb.BuildingNumber , sb.DbBuildingNumber , CONCAT(sb.BuildingNumber,' ',sb.BuildingName) AS BuildingName , IFNULL(sb.SchoolId, 0) AS SchoolId FROM " + vBuildingList + " sb ;";
        DataTable dtBuildings = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(vSQL, con);


        string vStateReportingBuildingNumber = Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(buildingIndexes).lic_Number).ToString();
        // Setting SelectedValue to a value that is not in the list throws, which sends control to
        // the fallback below.
        try
        {
            ddl_state_reporting_building_number.SelectedValue = vStateReportingBuildingNumber;
        }
        catch (Exception)
        {
            // With exactly one building row, that row's BuildingNumber replaces the value held in
            // vStateReportingBuildingNumber.
            if (dtBuildings.Rows.Count == 1)
            {
                vStateReportingBuildingNumber = dtBuildings.Rows[0]["BuildingNumber"].ToString();
            }
            else
            {
                // With zero or several rows, a placeholder item is added and selected, so a
                // license number of 7 shows as "Value of '7' is Invalid." and keeps 7 as its
                // value.
                ListItem li = new ListItem();
                li.Text = "Value of '" + vStateReportingBuildingNumber + "' is Invalid.";
                li.Value = vStateReportingBuildingNumber;
                ddl_state_reporting_building_number.Items.Add(li);
                ddl_state_reporting_building_number.SelectedValue = vStateReportingBuildingNumber;
            }
        }

        //load advisors
        int vBuildingNumber = Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(buildingIndexes).lic_Number);
        // Advisors are loaded for the same numeric building chosen above, before the advisor
        // dropdowns are used again.
        LoadAdvisors(vBuildingNumber);

        StudentOrAdultRecord();

        #region general
        // Both the resident and attending district text boxes are filled from the same
        // default-district call.
        string vStudentRezDist = NorleTro.Student.GetStudentDefaultResDistAsString();
        string vStudentAttDist = NorleTro.Student.GetStudentDefaultResDistAsString();

        ddl_postgraduation_activity.SelectedValue = "0";
        ddl_postgraduation_activity_determination.SelectedValue = "0";
        rcb_school.SelectedValue = "0";

        div_comments_tab_header.Style.Clear();
        div_comments_tab_header.InnerHtml = "Comments";

        rad_txt_comments.Content = "";
        rad_txt_teacher_comments.Content = "";

        div_confidential_tab_header.Style.Clear();
        div_confidential_tab_header.InnerHtml = "Confidental";

        rad_txt_confidential_comments.Content = "";

        cb_active.Checked = true;
        cb_attendance.Checked = true;
        cb_state_report.Checked = true;
        cb_rank.Checked = true;
        cb_honor_roll.Checked = true;

        ddl_tag.SelectedValue = "";
        cb_special_considerations.Checked = false;
        cb_high_ability_participant.Checked = false;
        cb_high_ability_learner.Checked = false;
        cb_honors_or_ap.Checked = false;
        cb_single_parent.Checked = false;
        cb_nonpublic_targeted_assistance.Checked = false;
        cb_military_connected_status.Checked = false;
        cb_unaccompanied_youth.Checked = false;
        cb_directory_information_opt_out.Checked = false;
        cb_met_state_graduation_requirements.Checked = false;

        txt_birth_date.Text = "";
        lbl_age.Text = "";
        txt_grad_date.Text = "";
        txt_grad_year.Text = "";
        txt_stu_uname.Text = "";
        txt_password.Text = "";
        txt_email.Text = "";
        txt_email2.Text = "";
        txt_cell_number.Text = "";
        hdn_sms_gateway.Value = "";
        cb_student_phone_IsSMS.Checked = false;
        cb_student_phone_IsEmergency.Checked = false;
        cb_student_phone_IsStudentRelated.Checked = false;
        cb_student_phone_IsGeneralInfo.Checked = false;

        txt_license_plate_number.Text = "";

        ddl_MSG_Lang.SelectedValue = "en-US";

        // "---" stands in the reference number and student ID boxes because no number has been
        // assigned to the new record yet.
        txt_sturefnum.Text = "---";
        txt_student_id.Text = "---";
        txt_ssn.Text = "";
        txt_marss_id.Text = "";
        txt_state_id.Text = "";
        txt_locker.Text = "";
        txt_combo.Text = "";
        txt_bus.Text = "";
        ddl_resident_status.SelectedValue = "0";
        txt_resident_district.Text = vStudentRezDist.ToString();
        txt_attending_district.Text = vStudentAttDist.ToString();
        txt_accountable_building.Text = "";
        txt_school_of_residence.Text = "";
        txt_transported.Text = "";
        // FTE starts at "0" as text.
        txt_fte.Text = "0";

        cb_ineligible_activity_entry.Checked = false;
        cb_ineligible_activity_participation.Checked = false;
        rad_txt_ineligible_activity_comments.Content = "";
        #endregion
        #region bus information
        txt_bus_location_description.Text = "";
        txt_route_bus_num.Text = "";
        txt_route_bus_driver.Text = "";
        txt_shuttle_bus.Text = "";
        txt_shuttle_bus_driver.Text = "";
        txt_authorized_by.Text = "";
        txt_date_authorized.Text = "";
        txt_bus_note.Text = "";
        txt_route_bus_pickup_time_am.Text = "";
        txt_hard_surface_pickup_time_am.Text = "";
        txt_route_bus_pickup_location_am.Text = "";
        txt_hard_surface_pickup_location_am.Text = "";
        txt_route_bus_pickup_time_pm.Text = "";
        txt_hard_surface_pickup_time_pm.Text = "";
        txt_route_bus_pickup_location_pm.Text = "";
        txt_hard_surface_pickup_location_pm.Text = "";
        #endregion
        #region programs
        rlv_program_history.DataSource = "";
        rlv_program_history.DataBind();
        #endregion
        #region cross
        txt_legal_last_name.Text = "";
        txt_legal_first_name.Text = "";
        txt_legal_middle_name.Text = "";
        txt_legal_suffix_name.Text = "";
        #endregion
        #region special ed
        rlv_special_ed_history.DataSource = "";
        rlv_special_ed_history.DataBind();

        div_special_ed_comment_tab_header.Style.Clear();
        div_special_ed_comment_tab_header.InnerHtml = "SpEdComment";

        cb_special_ed.Checked = false;
        cb_iep.Checked = false;
        cb_504_plan_orig.Checked = false;
        cb_school_aged_indicator.Checked = false;
        cb_surrogate_appointed.Checked = false;
        cb_alternative_assessment.Checked = false;

        txt_original_special_ed_date.Text = "";
        txt_special_ed_date.Text = "";
        txt_iep_date.Text = "";
        txt_504_plan_date_orig.Text = "";
        txt_special_ed_exit_date.Text = "";
        txt_special_ed_percentage.Text = "";

        ddl_primary_disability.SelectedValue = "0";
        ddl_related_services.SelectedValue = "0";
        ddl_placement_type.SelectedValue = "0";
        ddl_setting_original.SelectedValue = "0";
        ddl_placement_reason.SelectedValue = "0";
        ddl_exit_reason.SelectedValue = "0";

        rad_txt_special_ed_comments.Content = "";
        #endregion

        #region native language
        txt_birth_place.Text = "";
        // Each SelectedValue set in this and the following regions must match an existing list
        // item, or the assignment throws. That includes the "US" birth country and the fixed
        // language codes below.
        ddl_birth_country.SelectedValue = "US";
        txt_entry_date_district.Text = "";
        txt_entry_date_school.Text = "";
        ddl_immigrant.SelectedValue = "0";
        ddl_migrant.SelectedValue = "0";
        txt_migrant_date.Text = "";
        txt_migrant_duration.Text = "";
        txt_last_school_attended.Text = "";
        #endregion

        #region immigrant and foreign exchange student
        cb_immigrant.Checked = false;
        cb_foreign_exchange_student.Checked = false;
        txt_immigrant_date.Text = "";
        txt_immigrant_from.Text = "";
        #endregion

        #region homeless
        ddl_homeless.SelectedValue = "0";
        #endregion

        #region title 1
        cb_title_three.Checked = false;
        cb_title_one_reading.Checked = false;
        cb_title_one_math.Checked = false;
        cb_title_one_science.Checked = false;
        cb_title_one_soc_studies.Checked = false;
        cb_title_one_social_work.Checked = false;
        cb_title_one_guidance_counseling.Checked = false;
        cb_title_one_health_dental.Checked = false;
        cb_title_one_early_child_ed.Checked = false;
        cb_title_one_voc_career.Checked = false;
        cb_title_one_other.Checked = false;
        #endregion

        #region LEP
        cb_lep_participation.Checked = false;
        cb_lep_eligibility.Checked = false;
        cb_lep_tested_proficient_on_screener.Checked = false;
        txt_el_placement_date.Text = "";
        txt_el_begin_date.Text = "";
        txt_el_exit_date.Text = "";
        ddl_lep_duration.SelectedValue = "0";
        ddl_lep_redesignated.SelectedValue = "00";
        // The English learner status and language selections take these fixed preset values for
        // every new student.
        ddl_english_learner_status.SelectedValue = "14";
        ddl_language_instruction_program_service.SelectedValue = "";
        wc_language.SelectedValue = "1290";
        #endregion

        #region Enrollment
        rlv_Enrollment.DataSource = "";
        rlv_Enrollment.DataBind();
        #endregion

        #region ethnicity
        ddl_hispanic.SelectedValue = "0";
        cb_american_indian.Checked = false;
        cb_asian.Checked = false;
        cb_black.Checked = false;
        cb_pacific.Checked = false;
        cb_white.Checked = false;
        // The ethnicity text box is set to "5" while every race checkbox is cleared.
        txt_ethnicity.Text = "5";
        #endregion

        #region Custom Fields
        gv_custom_fields.DataSource = "";
        gv_custom_fields.DataBind();
        #endregion

        // The new-student button is disabled so this reset cannot run again while the blank record
        // is open; the handler does not re-enable it.
        btn_new_student.Enabled = false;
        #endregion
        // Focus moves to the last name box, the first field of the blank form.
        txt_last_name.Focus();
    }
    #endregion
}
