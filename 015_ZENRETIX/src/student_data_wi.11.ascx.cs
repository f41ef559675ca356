/*
 * Puts the student data control into new-student mode so a record can be keyed in from scratch. It
 * flags the mode in a hidden field and sets the student reference number to "0". It locks record
 * navigation, clears and presets the contact area, and reruns the tab loaders. It then resets
 * every student field to blank or a fixed default. Building defaults come from the license
 * building specs, picked by the session building index, and from a lookup of that year's buildings
 * table. It reads the session keys buildingIndex, currentSQLYear and schoolSpecsYear and clears
 * the shared SessionContactTable.
 */
using System;
using System.Data;

using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using MySql.Data.MySqlClient;

using BririVio;
using NorleTro;
using SqlTableDefinitions_Thread_Safe;
using SolviVex;

public partial class controls_student_data_wi : System.Web.UI.UserControl
{

    #region Events
    
    /// <summary>
    /// Click handler for the new-student button; all the work of switching the form to a blank
    /// record happens in this one method.
    /// </summary>
    protected void btn_new_student_Click(object sender, EventArgs e)
    {
        
        // The "1" flag sits in a hidden field so it posts back with the form, and the students
        // update panel is refreshed so the client gets the new value in a partial postback.
        hdn_NewStudent.Value = "1";
        update_panel_students.Update();

        // The reference number is set to "0" and mirrored into the hidden field before any loader
        // below runs.
        pStuRefNum = "0";
        hdn_sturefnum.Value = pStuRefNum;

        // Student picker, previous/next buttons, reference lookup and grade filter are disabled so
        // another record cannot be opened while the blank form is in use.
        wc_students.Enabled = false;
        btn_previous_student.Enabled = false;
        btn_next_student.Enabled = false;
        btn_sturefnum.Enabled = false;
        ddl_grades.Enabled = false;

        //Clear Contacts
        SessionContactTable.Clear();
        // Contact labels go back to their caption text and the family reference number shows "0".
        lbl_contact_name.Text = "Contact Name";
        lbl_contact_name.ToolTip = "";
        lbl_contact_famrefnum.Text = "0";
        txt_contact_description.Text = "";
        lbl_contact_address1.Text = "Contact Address";
        lbl_contact_address2.Text = "Contact Address2";
        lbl_contact_CSZ.Text = "Contact City, State, Zip";        
        // Binding an empty string gives the repeater zero items, since a string enumerates its
        // characters, so no phone rows render.
        rpt_contact_phones.DataSource = "";
        rpt_contact_phones.DataBind();
        lbl_contact_email.Text = "Contact Email";
        lbl_contact_userName.Text = "Contact UserName";
        lbl_contact_password.Text = "Contact Password";

        // The contact type is fixed to value "1" and locked so it cannot be changed.
        ddl_contact_type.SelectedValue = "1";
        ddl_contact_type.Enabled = false;        

        // For the first contact, mailings and reports are checked but locked, lives-with and legal
        // guardian are checked and editable, and lunch and fee access are unchecked and locked.
        cb_in_mailings.Enabled = false;
        cb_in_reports.Enabled = false;
        cb_lives_with.Enabled = true;
        cb_legal_guardian.Enabled = true;        
        cb_lunch_access.Enabled = false;
        cb_fees_access.Enabled = false;

        cb_in_mailings.Checked = true;
        cb_in_reports.Checked = true;
        cb_lives_with.Checked = true;
        cb_legal_guardian.Checked = true;        
        cb_lunch_access.Checked = false;
        cb_fees_access.Checked = false;

        //Clear Contacts Only Used For Edit        
        ph_primary_only.Visible = true;
        ph_primary_and_secondary_only.Visible = true;
        ph_primary_no_lunch.Visible = false;
        ph_primary_no_fee.Visible = false;

        //Edit Contacts Tab
        btn_contact_change.Enabled = false;
        btn_contact_clear.Enabled = false;
        btn_contact_copy.Enabled = false;

        // These controls live in the master page's right-hand content area and are found by ID. If
        // a lookup finds nothing, the cast returns null and the first member access below throws.
        ContentPlaceHolder cph_RightSide = (ContentPlaceHolder)(this.Page.Master).FindControl("ContentPlaceHolder_right");
        HyperLink hpl_EditContacts = (HyperLink)cph_RightSide.FindControl("hpl_EditContacts");
        UpdatePanel up_QuickLinks = (UpdatePanel)cph_RightSide.FindControl("up_QuickLinks");

        LinkButton lb_emailContact = (LinkButton)cph_RightSide.FindControl("lb_emailContact");

        hpl_EditContacts.Enabled = false;
        btn_Save_Contact.Enabled = false;
        
        hpl_EditContacts.Text = "Add New Contact";
        // The email link points to the message center with FamRefNum=0 and is disabled, and its
        // tooltip asks for a primary contact first.
        lb_emailContact.PostBackUrl = "~/MessageCenter.aspx?FamRefNum=0";
        lb_emailContact.ToolTip = "Please select a primary contact to utilize this link";
        lb_emailContact.Enabled = false;
        lb_emailContact.CssClass = "data";
        //End Edit Contacts Tab
        LoadNewContact();

        // Empty strings are passed for both sibling display values.
        SetSiblingDisplay("","");

        // Both panels are refreshed explicitly so the contact changes above render in this partial
        // postback.
        up_QuickLinks.Update();
        up_EditContact.Update();


        // The contact list is emptied here, so the Items[0] access further down needs one of the
        // loaders in between to add at least one item back.
        ddl_contact.Items.Clear();
        ddl_contact.Enabled = false;
        txt_contact_description.Enabled = false;

        // The loaders run after the contact reset and the "0" reference number, one per tab:
        // contact types, contacts, bus, program history, lunch, special education, enrollment and
        // digital equity.
        LoadContactTypes();
        LoadStudentContacts();

        //Bus Transportation
        LoadStudentBusInfo();

        //Program History
        DisplayProgramHistory();

        //Lunch History
        LoadStudentLunchTransactions();

        //Special Education Program History
        LoadSpecialEdHistory();

        //Enrollment Information
        LoadEnrollment();

        //Digital Equity
        LoadDigitalEquity();

        //Contacts
        ddl_contact.Items[0].Text = "Primary";
        // The first contact entry is relabelled "Primary" and the family number shows "1".
        lbl_contact_family_number.Text = "1";

        update_panel_contact.Update();

        //Student Information
        //Student Name
        txt_last_name.Text = "";
        txt_first_name.Text = "";
        txt_middle_name.Text = "";
        txt_suffix_name.Text = "";
        // Each SelectedValue assignment in this method needs that value to be in the list already;
        // ASP.NET throws ArgumentOutOfRangeException otherwise.
        ddl_gender.SelectedValue = "";

        //Grades and Advisors        
        ddl_advisor.SelectedValue = "0";
        ddl_advisor2.SelectedValue = "0";
        ddl_student_grade.SelectedValue = "0";
        ddl_kindergarten_group.SelectedValue = "0";
        // The kindergarten group label and list are enabled for the new record.
        lbl_kindergarten_group.Enabled = true;
        ddl_kindergarten_group.Enabled = true;

        //Photos
        gv_top_photo.DataSource = null;
        // Both photo grids lose their source, but only the top photo grid is rebound and its panel
        // refreshed.
        gv_photo.DataSource = null;
        gv_top_photo.DataBind();
        up_top_photo.Update();

        //Student Building Numbers
        int specsindex = 0;

        //is this a deployment or development app
        if (Lic_Specs.CurrentBuildingSpecs().lic_Number.Equals("000"))
        {
            //first app for development or everyone
            specsindex = (Convert.ToInt32(Session["buildingIndex"])) + 1;
        }
        else
        {
            //not the first app for anyone or the first app for deployment
            specsindex = Convert.ToInt32(Session["buildingIndex"]);
        }

        // specsindex is the session buildingIndex, plus one when the current building's lic_Number
        // is "000". For example, index 2 gives 3 in that case and 2 otherwise. Converting
        // lic_Number to int and back drops leading zeros, so "007" becomes "7" to match the list
        // values.
        ddl_zenretix_building_number.SelectedValue = Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(specsindex).lic_Number).ToString();
        ddl_zenretix_building_next_year.SelectedValue = Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(specsindex).lic_Number).ToString();

        //Building LookUP
        MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        // The session SQL year picks the year-specific static_buildings table. The query returns
        // each building's number, its display name with the number in front, and SchoolId with
        // NULL turned into 0.
        string lSTxtYear = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();
        string lTblBuildingjmc = SqlTableDefinitions_Thread_Safe.SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", lSTxtYear);
        DataTable db_dt_building = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
            "SELECT sb.BuildingNumber " +
            ", sb.DbBuildingNumber " +
            ", CONCAT(sb.BuildingNumber,' ',sb.BuildingName) AS BuildingName " +
            ", IFNULL(sb.SchoolId, 0) AS SchoolId " +
            "FROM " + lTblBuildingjmc + " sb " +
            ";", conn
            );

        //Load Building State Reporting Number
        string lStr_BuildingNumber = Convert.ToInt32(BririVio.Lic_Specs.GetABuildingSpecsByIndex(specsindex).lic_Number).ToString();
        // Selecting a value that is not in the list throws, and the catch handles that case.
        try
        {
            ddl_state_reporting_building_number.SelectedValue = lStr_BuildingNumber;
        }
        catch (Exception)
        {
            // With exactly one building row, that row's BuildingNumber replaces the local string.
            if (db_dt_building.Rows.Count == 1)
            {
                //Assign the Default value
                lStr_BuildingNumber = db_dt_building.Rows[0]["BuildingNumber"].ToString();
            }
            else
            {
                // With zero or several rows, an item labelled "Value of 'X' is Invalid." is added
                // with value X and then selected, so the selection cannot throw again.
                ListItem lItem = new ListItem();
                lItem.Text = "Value of '" + lStr_BuildingNumber + "' is Invalid.";
                lItem.Value = lStr_BuildingNumber;
                ddl_state_reporting_building_number.Items.Add(lItem);
                ddl_state_reporting_building_number.SelectedValue = lStr_BuildingNumber;
            }
        }

        //Load Advisors
        int building_number = Convert.ToInt32(BririVio.Lic_Specs.GetABuildingSpecsByIndex(specsindex).lic_Number);
        // Advisors are loaded for the numeric building number of the same spec entry.
        this.LoadAdvisors(building_number);

        //Direct Admissions
        Int16 lSyear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        bool isDawEnabled;
        // Direct admissions shows only if DAW is ready for the session school year, the grade is
        // "11" or "12", and IsDawEnabled returns true. Because && stops early, IsDawEnabled is not
        // queried when the grade check fails, as it does for the grade "0" set above unless a call
        // in between changes it.
        ph_direct_admissions.Visible = BririVio.Wisconsin.IsDAWReadyForTheYear(lSyear) && (ddl_student_grade.SelectedValue == "11" || ddl_student_grade.SelectedValue == "12") && BririVio.Wisconsin.IsDawEnabled(conn, lSTxtYear, out isDawEnabled);

        //Ensure that the proper Student or Adult set is available
        this.StudentOrAdultRecord();

        //Student Data Information
        //Student Information
        long long_default_res_dist = NorleTro.Student.GetStudentDefaultResDist();
        // The attending district comes from the current building's specs, and the resident
        // district comes from the student default looked up just above.
        string lAttDist = Lic_Specs.CurrentBuildingSpecs().lic_DistNum;

        // Tab headers lose any inline style and get their plain captions back, and the rich-text
        // comment boxes are emptied.
        div_comments_tab_header.Style.Clear();
        div_comments_tab_header.InnerHtml = "Comments";
        rad_txt_comments.Content = "";
        rad_txt_teacher_comments.Content = "";
        div_confidential_tab_header.Style.Clear();
        div_confidential_tab_header.InnerHtml = "Confidental";
        rad_txt_confidential_comments.Content = "";

        // Active, attendance, state report, rank, honor roll and direct admissions start checked;
        // the other flags start unchecked.
        cb_active.Checked = true;
        cb_attendance.Checked = true;
        cb_state_report.Checked = true;
        cb_rank.Checked = true;
        cb_honor_roll.Checked = true;
        cb_direct_admissions.Checked = true;
        cb_gifted_talented.Checked = false;
        cb_multiple_birth.Checked = false;
        ddl_tag.SelectedValue = "";
        cb_private_school_choice_participant.Checked = false;
        cb_special_considerations.Checked = false;

        //Demographics
        txt_birth_date.Text = "";
        lbl_age.Text = "";
        txt_grad_date.Text = "";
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
        ddl_MSG_Lang.SelectedValue = "en-US";
        txt_license_plate_number.Text = "";
        // The reference number and student ID show "---" instead of being left blank.
        txt_sturefnum.Text = "---";
        txt_student_id.Text = "---";

        txt_ssn.Text = "";
        txt_marss_id.Text = "";

        txt_state_id.Text = "";
        txt_locker.Text = "";

        //transporation
        txt_combo.Text = "";
        txt_bus.Text = "";
        txt_resident_status.Text = "";
        // Both districts are prefilled rather than cleared, unlike the other transportation
        // fields.
        txt_resident_district.Text = long_default_res_dist.ToString();
        txt_attending_district.Text = lAttDist.ToString();
        txt_accountable_building.Text = "";
        txt_wsls_school.Text = "";
        txt_transported.Text = "";
        cb_ineligible_activity_entry.Checked = false;
        cb_ineligible_activity_participation.Checked = false;
        rad_txt_ineligible_activity_comments.Content = "";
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

        //educational/Program History
        rlv_program_history.DataSource = "";
        // Binding an empty string clears the program history list, and the same pattern is used
        // for the other lists further down.
        rlv_program_history.DataBind();

        //Legal Name
        txt_legal_last_name.Text = "";
        txt_legal_first_name.Text = "";
        txt_legal_middle_name.Text = "";
        txt_legal_suffix_name.Text = "";

        cb_economically_disadvantaged.Checked = false;

        //IEP
        rlv_special_ed_history.DataSource = "";
        rlv_special_ed_history.DataBind();

        div_special_ed_comment_tab_header.Style.Clear();
        div_special_ed_comment_tab_header.InnerHtml = "SpEdComment";
        cb_special_ed.Checked = false;
        cb_iep.Checked = false;
        cb_504_plan_orig.Checked = false;
        cb_504_plan.Checked = false;
        cb_parentally_placed_private.Checked = false;
        cb_early_intervening_services_orig.Checked = false;
        ddl_primary_disability.SelectedValue = "0";
        ddl_secondary_disability_1.SelectedValue = "0";
        ddl_secondary_disability_2.SelectedValue = "0";
        ddl_secondary_disability_3.SelectedValue = "0";
        ddl_secondary_disability_4.SelectedValue = "0";
        ddl_secondary_disability_5.SelectedValue = "0";
        ddl_educational_environment.SelectedValue = "";
        txt_original_special_ed_date.Text = "";
        txt_special_ed_date.Text = "";
        txt_original_special_ed_end_date.Text = "";
        txt_special_ed_end_date.Text = "";
        txt_iep_date.Text = "";
        txt_iep_end_date.Text = "";
        txt_504_plan_date.Text = "";
        txt_504_plan_date_orig.Text = "";
        txt_early_intervening_services_date_orig.Text = "";
        txt_fape_responsible_school.Text = "";
        rad_txt_special_ed_comments.Content = "";

        //Place of Birth
        txt_birth_place.Text = "";
        // Birthplace defaults are country "US" and state "WI".
        ddl_birth_country.SelectedValue = "US";
        ddl_birth_state.SelectedValue = "WI";
        rcb_birth_county.SelectedValue = "";
        ddl_years_in_us_schools.SelectedValue = "0";
        txt_entry_date_district.Text = "";
        txt_entry_date_school.Text = "";
        ddl_migrant.SelectedValue = "0";
        ddl_visa.SelectedValue = "";
        txt_migrant_date.Text = "";
        txt_migrant_duration.Text = "";
        txt_last_school_attended.Text = "";
        cb_immigrant.Checked = false;
        txt_immigrant_date.Text = "";
        txt_immigrant_from.Text = "";

        //Enrollment Information
        //Title 1        
        ddl_homeless.SelectedValue = "0";
        cb_title_one_reading.Checked = false;
        cb_title_three.Checked = false;

        //LEP/ELP
        ddl_ell_lep.SelectedValue = "7";
        txt_placement_date.Text = "";
        txt_exit_date.Text = "";

        //L.I.E.P.
        ddl_ell_served.Text = "N";
        // Setting a list's Text selects the item with that value, so the line above picks "N".
        ddl_liep_monitor_year.SelectedValue = "NA";
        ddl_liep_language_instruction_program.SelectedValue = "NA";
        ddl_liep_assessment.SelectedValue = "NS";
        ddl_liep_assessment_year.SelectedValue = "NS";        
        cb_liep_services_primary_indicator.Checked = false;

        //state reporting
        wc_language.SelectedValue = "eng";
        ddl_test_status.SelectedValue = "T";
        ddl_credential.SelectedValue = "";
        ddl_reason_out_of_district.SelectedValue = "";

        //placement
        ddl_third_party.SelectedValue = "7";
        ddl_payer.SelectedValue = "";
        txt_payer_district.Text = "";
        txt_third_party_date.Text = "";

        //tuition
        rcb_ed_org.SelectedValue = "0";
        rcb_school.SelectedValue = "0";
        rcb_resident_ed_org.SelectedValue = "0";

        //grades
        ddl_completed_term.SelectedValue = "";
        ddl_promotion.SelectedValue = "";

        //zenretix specific
        cb_state_assessment_type_alternate.Checked = false;

        //Grad Status OPT Out
        if (ddl_student_grade.SelectedValue == "12")
        {
            // The grad-status opt-out section is shown and unchecked only when the grade is "12",
            // which the reset to "0" above rules out unless a loader changed it.
            ph_grad_status_opt_out.Visible = true;
            cb_grad_status_opt_out.Checked = false;
        }

        //Opt Out of Sharing Address
        cb_opt_out_of_address_send.Checked = false;

        //Repeat Grade or Retained
        cb_repeat_grade.Checked = false;

        //Transfer Out
        rlv_Enrollment.DataSource = "";
        // Enrollment history, removals and custom fields are emptied by binding empty strings.
        rlv_Enrollment.DataBind();
        gv_removals.DataSource = "";
        gv_removals.DataBind();

        //Race and Ethnicity    
        ddl_hispanic.SelectedValue = "0";
        cb_american_indian.Checked = false;
        cb_asian.Checked = false;
        cb_black.Checked = false;
        cb_pacific.Checked = false;
        cb_white.Checked = false;
        txt_ethnicity.Text = "5";

        //Custom Fields
        gv_custom_fields.DataSource = "";
        gv_custom_fields.DataBind();


        // The new-student button stays disabled while this blank record is open, and focus moves
        // to the last name so entry can start there.
        btn_new_student.Enabled = false;

        txt_last_name.Focus();

    }
    #endregion

}
