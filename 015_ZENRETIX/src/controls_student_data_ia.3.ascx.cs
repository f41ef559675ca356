/*
 * Converts the five race fields between a three-state integer stored in a data row and checkbox
 * booleans, and resets the student-data user control to an empty new-student form.
 * Convert_SQLTo_MN_Boolean reads a race column from a DataRow, and Convert_MN_Boolean_To_SQL maps
 * a checkbox state back to the stored number. The new-student click handler first rebinds the ELL
 * drop-down lists and marks the form as new with reference number "0". It then locks record
 * navigation and clears the contact area, picks default building values from license and session
 * data, and loads advisors and school data. Last, it resets the fields on the comments, special
 * ed, ELL, graduation, enrollment and race tabs and puts focus on the last-name box.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;
using Telerik.Web.UI;

using TelmeLio;
using SolviVex;


public partial class controls_student_data_ia : System.Web.UI.UserControl
{
   /// <summary>
   /// Returns whether the race column named by raceFieldName counts as selected in dr_students,
   /// reading the stored value as a short.
   /// </summary>
   protected Boolean Convert_SQLTo_MN_Boolean(DataRow dr_students, string raceFieldName)
   {
      // Only these five column names are accepted; for any other name the row is not read at all.
      if (raceFieldName == "EthnicityIndian" || raceFieldName == "EthnicityAsian" || raceFieldName == "EthnicityBlack" || raceFieldName == "EthnicityPacificIslander" || raceFieldName == "EthnicityWhite")
      {
         // Convert.ToInt16 throws when the column holds DBNull, so the row must carry a numeric
         // value here.
         short race_byte_value = Convert.ToInt16(
            dr_students[raceFieldName]);

         // Only the stored value 2 counts as selected: a row holding 1 returns false, 2 returns
         // true, and 0 or any other number returns false.
         if (race_byte_value == 0)
         {
            return false; // not selected
         }
         else if (race_byte_value == 1)
         {
            return false; // not selected
         }
         else if (race_byte_value == 2)
         {
            return true; // selected
         }
         else
         {
            return false; // not selected
         }
      }
      else
      {
         // For an unknown name, PromptProgrammer is called with a message and the method returns
         // false.
         SqlGenericFunctions.PromptProgrammer("Invalid type to pass in here.");
         return false;
      }
   }
   /// <summary>
   /// Inverse of Convert_SQLTo_MN_Boolean: an unchecked box becomes 1 and a checked box becomes 2,
   /// so saving and reloading a checkbox round-trips (1 reads back false, 2 reads back true).
   /// </summary>
   protected Int16 Convert_MN_Boolean_To_SQL(Boolean checkBoxValue, string raceFieldName)
   {
      if (raceFieldName == "EthnicityIndian" || raceFieldName == "EthnicityAsian" || raceFieldName == "EthnicityBlack" || raceFieldName == "EthnicityPacificIslander" || raceFieldName == "EthnicityWhite")
      {
         if (checkBoxValue == false)
         {
            return 1; // not selected
         }
         else if (checkBoxValue == true)
         {
            return 2; // selected
         }
         else
         {
            return 0; // not selected
         }
      }
      else
      {
         // An unknown field name yields 0, which Convert_SQLTo_MN_Boolean also reads back as not
         // selected.
         SqlGenericFunctions.PromptProgrammer("Invalid type to pass in here.");
         return 0;
      }
   }
   /// <summary>
   /// Click handler that turns the control into a blank form for entering a new student, without
   /// saving anything.
   /// </summary>
   protected void btn_new_student_Click(object sender, EventArgs e)
   {
      // The placement-instrument list is rebound before its value is chosen, so "99" must be one
      // of the loaded values or the SelectedValue setter throws.
      DataTable dt_placementInstruments = NorleTro.Student.LoadEllPlacementInstruments();
      ddl_placement_instrument.DataValueField = "Value";
      ddl_placement_instrument.DataTextField = "Text";
      ddl_placement_instrument.DataSource = dt_placementInstruments;
      ddl_placement_instrument.DataBind();
      ddl_placement_instrument.SelectedValue = "99";   // not applicable

      // Set Instructional Programs, faking 99 as the student's building's SchoolID
      Int16 dbYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
      DataTable dtInstProg = NorleTro.Student.LoadEllInstructionalPrograms("99", dbYear);
      ddl_instructional_program.DataValueField = "Value";
      ddl_instructional_program.DataTextField = "Text";
      ddl_instructional_program.DataSource = dtInstProg;
      // SelectedValue is set before DataBind here; the list holds the pending value and applies it
      // during the bind, where it throws if "99" is not among the loaded items.
      ddl_instructional_program.SelectedValue = "99";

      ddl_instructional_program.DataBind();

      // The hidden flag and the reference number "0" are stored in hidden fields so they travel
      // back with the next postback.
      hdn_NewStudent.Value = "1";
      update_panel_students.Update();
      pStuRefNum = "0";
      hdn_sturefnum.Value = pStuRefNum;
      // Student navigation, grade filter and reference-number lookup are disabled so the user
      // cannot switch records while the new one is being entered.
      wc_students.Enabled = false;
      btn_previous_student.Enabled = false;
      btn_next_student.Enabled = false;
      btn_sturefnum.Enabled = false;
      ddl_grades.Enabled = false;

      // The contact panel is reset to placeholder labels, and its editing controls are disabled
      // until a primary contact exists.
      SessionContactTable.Clear();
      lbl_contact_name.Text = "Contact Name";
      lbl_contact_name.ToolTip = "";
      lbl_contact_famrefnum.Text = "0";
      txt_contact_description.Text = "";
      lbl_contact_address1.Text = "Contact Address";
      lbl_contact_address2.Text = "Contact Address2";
      lbl_contact_CSZ.Text = "Contact City, State, Zip";
      rpt_contact_phones.DataSource = "";
      rpt_contact_phones.DataBind();
      lbl_contact_email.Text = "Contact Email";
      lbl_contact_userName.Text = "Contact UserName";
      lbl_contact_password.Text = "Contact Password";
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

      // The master page must contain these named controls; the as-casts give null for a missing
      // one, and the property sets below would then throw.
      ContentPlaceHolder contentPlaceHolder_right = this.Page.Master.FindControl("ContentPlaceHolder_right") as ContentPlaceHolder;
      HyperLink hpl_EditContact = contentPlaceHolder_right.FindControl("hpl_EditContacts") as HyperLink;
      UpdatePanel up_QuickLinks = contentPlaceHolder_right.FindControl("up_QuickLinks") as UpdatePanel;
      LinkButton emailAlert = contentPlaceHolder_right.FindControl("lb_emailContact") as LinkButton;
      hpl_EditContact.Enabled = false;
      btn_Save_Contact.Enabled = false;
      hpl_EditContact.Text = "Add New Contact";
      // The email link is pointed at family number 0 and disabled, with a tooltip asking for a
      // primary contact first.
      emailAlert.PostBackUrl = "~/MessageCenter.aspx?FamRefNum=0";
      emailAlert.ToolTip = "Please select a primary contact to utilize this link";
      emailAlert.Enabled = false;
      emailAlert.CssClass = "data";
      LoadNewContact();
      SetSiblingDisplay("", "");
      up_QuickLinks.Update();
      up_EditContact.Update();
      // ddl_contact is emptied before the load calls, and the load calls must leave at least one
      // item in it, because Items[0] is renamed "Primary" right after.
      ddl_contact.Items.Clear();
      ddl_contact.Enabled = false;
      txt_contact_description.Enabled = false;
      LoadContactTypes();
      LoadStudentContacts();
      LoadStudentBusInfo();
      LoadDigitalEquity();

      ddl_contact.Items[0].Text = "Primary";
      lbl_contact_family_number.Text = "1";
      update_panel_contact.Update();

      txt_last_name.Text = "";
      txt_first_name.Text = "";
      txt_middle_name.Text = "";
      txt_suffix_name.Text = "";
      // An empty SelectedValue requires each of these lists to contain an item whose value is the
      // empty string.
      ddl_gender_top.SelectedValue = "";
      ddl_gender_sensitive.SelectedValue = "";
      ddl_sex_top.SelectedValue = "";
      ddl_sex_sensitive.SelectedValue = "";

      ddl_advisor.SelectedValue = "0";
      ddl_advisor2.SelectedValue = "0";
      ddl_student_grade.SelectedValue = "0";
      ddl_preschool_program_standards.SelectedValue = "99";

      gv_photo.DataSource = null;
      gv_top_photo.DataSource = null;
      gv_top_photo.DataBind();
      up_top_photo.Update();

      // The default preschool attendance depends on the session's school-specs year: 2014 selects
      // "0", while 2015 or later selects "99".
      if (dbYear < 2015)
      {
         ddl_preschool_attendance.SelectedValue = "0";
      }
      else
      {
         ddl_preschool_attendance.SelectedValue = "99";
      }
      ddl_preschool_program_one_type.SelectedValue = "99";
      ddl_preschool_program_two_type.SelectedValue = "99";

      ddl_pk_funded_by_head_start.SelectedValue = "0";
      ddl_pk_funded_by_cdcc.SelectedValue = "0";
      ddl_pk_funded_by_empowerment.SelectedValue = "0";
      ddl_pk_funded_by_parent.SelectedValue = "0";
      ddl_pk_funded_by_title_I.SelectedValue = "0";
      ddl_pk_funded_by_swvpp.SelectedValue = "0";
      ddl_pk_funded_by_other.SelectedValue = "0";
      ddl_kindergarten_group.SelectedValue = "0";
      ddl_kg_literacy_assessment.SelectedValue = "99";
      txt_preschool_program_one_hours.Text = "0.0";
      txt_preschool_program_two_hours.Text = "0.0";
      txt_preschool_program_one_session.Text = "";
      txt_preschool_program_two_session.Text = "";
      txt_ell_monitor_year_one_date.Text = "";
      txt_ell_monitor_year_two_date.Text = "";
      txt_ell_returned_to_program_date.Text = "";
      txt_ell_monitor_year_one_teacher.Text = "";
      txt_ell_monitor_year_two_teacher.Text = "";

      ddl_ell_monitor_year_one_decision.SelectedValue = "99";
      ddl_ell_monitor_year_two_decision.SelectedValue = "99";

      lbl_kindergarten_group.Enabled = true;
      ddl_kindergarten_group.Enabled = true;

      cb_attended_preschool.Enabled = false;

      // set default school bldg and district
      int buildingIndex = 0;
      // When the current building's license number is "000", the session's building index is
      // shifted by one, so a session index of 2 looks up building 3.
      if (Lic_Specs.CurrentBuildingSpecs().lic_Number.Equals("000"))
      {
         buildingIndex = Convert.ToInt32(Session["buildingIndex"]) + 1;
      }
      else
      {
         buildingIndex = Convert.ToInt32(Session["buildingIndex"]);
      }

      // Round-tripping the license number through an int drops leading zeros, so "0042" becomes
      // "42", matching list values stored without padding.
      String bldgNumber = Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(buildingIndex).lic_Number).ToString();
      int clientNumber = Lic_Specs.GetClientNumAsLong();
      // Three client numbers replace the derived building number with a fixed one.
      if (clientNumber == 1205)
      {
         bldgNumber = "118";
      }
      else if (clientNumber == 1170)
      {
         bldgNumber = "409";
      }
      else if (clientNumber == 1759)
      {
         bldgNumber = "8104";
      }
      ddl_zenretix_building_number.SelectedValue = Convert.ToInt32(bldgNumber).ToString();
      ddl_zenretix_building_next_year.SelectedValue = Convert.ToInt32(bldgNumber).ToString();

      // set default state reporting building number and building name (or "(Non-Reportable)")
      var conn = new MySqlConnection(DataAccess.ConnectionString());
      string currentYear = HttpContext.Current.Session["currentSQLYear"].ToString();
      string tableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", currentYear);
      DataTable dt_allBuildings = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT sb.BuildingNumber , sb.DbBuildingNumber , CONCAT(sb.BuildingNumber,' ',sb.BuildingName) AS BuildingName , IFNULL(sb.SchoolId, 0) AS SchoolId FROM " + tableName
             + " sb ;", conn);
      // The SelectedValue setter throws if bldgNumber is not among the list's values, and the
      // catch handles that case.
      try
      {
         ddl_state_reporting_building_number.SelectedValue = bldgNumber;
      }
      catch (Exception)
      {
         // With exactly one building row, bldgNumber is replaced by that row's BuildingNumber; the
         // drop-down selection is not changed in this branch.
         if (dt_allBuildings.Rows.Count == 1)
         {
            bldgNumber = dt_allBuildings.Rows[0]["BuildingNumber"].ToString();
         }
         else
         {
            // Otherwise a list item labelled as invalid is added with the unknown value and
            // selected, so the form shows the unmatched number rather than failing.
            ListItem li = new ListItem();
            li.Text = "Value of '" + bldgNumber + "' is Invalid.";
            li.Value = bldgNumber;
            ddl_state_reporting_building_number.Items.Add(li);
            ddl_state_reporting_building_number.SelectedValue = bldgNumber;
         }
      }
      // The advisor list uses the building's own license number (for example "0042" gives 42), not
      // the client-specific override applied above.
      int schoolId = Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(buildingIndex).lic_Number);
      LoadAdvisors(schoolId);

      // These loaders run after the building defaults are chosen, so they see the new-student
      // state set above.
      LoadSchoolData();
      EnableGradeZeroData();

      StudentOrAdultRecord();

      // Clearing the header styles removes any inline highlighting left from the previous
      // student's tab content.
      div_comments_tab_header.Style.Clear();
      div_comments_tab_header.InnerHtml = "Comments";
      rad_txt_comments.Content = "";
      rad_txt_teacher_comments.Content = "";
      div_confidential_tab_header.Style.Clear();
      div_confidential_tab_header.InnerHtml = "Confidental";
      rad_txt_confidential_comments.Content = "";

      // A new student starts active and included in attendance, state reporting, ranking and honor
      // roll; the other flags start off.
      cb_active.Checked = true;
      cb_attendance.Checked = true;
      cb_state_report.Checked = true;
      cb_rank.Checked = true;
      cb_honor_roll.Checked = true;
      cb_gifted_talented.Checked = false;
      ddl_tag.SelectedValue = "";
      ddl_coordinated_early_intervening_services.SelectedValue = "0";
      cb_special_considerations.Checked = false;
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
      txt_license_plate_number.Text = "";
      ddl_MSG_Lang.SelectedValue = "en-US";
      // "---" fills the reference number and student ID until the record is saved and real numbers
      // are assigned.
      txt_sturefnum.Text = "---";
      txt_student_id.Text = "---";
      txt_ssn.Text = "";
      txt_marss_id.Text = "";
      txt_state_id.Text = "";
      txt_locker.Text = "";
      txt_combo.Text = "";
      txt_bus.Text = "";
      txt_resident_status.Text = "";
      txt_transported.Text = "";
      txt_county.Text = "";
      txt_isaspClaimCode.Text = "";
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
      txt_legal_last_name.Text = "";
      txt_legal_first_name.Text = "";
      txt_legal_middle_name.Text = "";
      txt_legal_suffix_name.Text = "";

      //Special Ed
      div_special_ed_tab_header.Style.Clear();
      // The special ed tab header is reset to its plain label, and its flags, level and dates are
      // cleared.
      div_special_ed_tab_header.InnerHtml = "Spec Ed";
      cb_special_ed.Checked = false;
      cb_504_plan.Checked = false;
      ddl_special_ed_level.SelectedValue = "0";
      ddl_iep_ia.SelectedValue = "0";
      txt_special_ed_date.Text = "";
      txt_iep_date.Text = "";
      txt_iep_staffed_out_date.Text = "";
      txt_iep_renewal_date.Text = "";
      txt_504_plan_date.Text = "";
      rad_txt_special_ed_comments.Content = "";

      //ELL
      txt_birth_place.Text = "";
      txt_home_language_survey_date.Text = "";
      ddl_home_language_identifier.SelectedValue = "99";
      ddl_birth_country.SelectedValue = "US";
      txt_entry_date_district.Text = "";
      txt_entry_date_school.Text = "";
      ddl_migrant.SelectedValue = "0";
      txt_migrant_date.Text = "";
      txt_migrant_duration.Text = "";
      txt_last_school_attended.Text = "";
      txt_first_enroll_date.Text = "";
      cb_immigrant.Checked = false;
      txt_immigrant_date.Text = "";
      txt_immigrant_from.Text = "";
      ddl_homeless.SelectedValue = "99";
      ddl_homeless_student_served.SelectedValue = "99";
      ddl_unaccompanied_youth.SelectedValue = "99";
      cb_title_one_reading.Checked = false;
      cb_title_one_math.Checked = false;
      ddl_title_one_school_choice.SelectedValue = "99";
      txt_title_one_school_choice_school.Text = "";
      ddl_title_one_supplemental_services.SelectedValue = "99";
      ddl_ell_status.SelectedValue = "99";
      ddl_reason_no_elda.SelectedValue = "99";
      txt_placement_date.Text = "";
      txt_date_parent_waived_liep_services.Text = "";
      txt_exit_date.Text = "";
      // These ELL fields were already reset near the top of the handler; here they are set again
      // alongside the rest of the ELL tab.
      ddl_placement_instrument.SelectedValue = "99";
      ddl_placement_proficiency.SelectedValue = "99";
      ddl_instructional_program.SelectedValue = "99";
      txt_ell_monitor_year_one_date.Text = "";
      txt_ell_monitor_year_two_date.Text = "";
      txt_ell_monitor_year_one_teacher.Text = "";
      txt_ell_monitor_year_two_teacher.Text = "";
      ddl_ell_monitor_year_one_decision.SelectedValue = "99";
      ddl_ell_monitor_year_two_decision.SelectedValue = "99";
      txt_ell_returned_to_program_date.Text = "";

      // The language defaults to "eng", and both biliteracy-seal lists start at "ns".
      wc_language.SelectedValue = "eng";
      wc_biliteracy_seal_2.SelectedValue = "ns";
      wc_biliteracy_seal_3.SelectedValue = "ns";

      ddl_diploma_type.SelectedValue = "99";
      ddl_diploma.SelectedValue = "99";
      ddl_post_graduation_location.SelectedValue = "99";
      ddl_post_graduation_plan.SelectedValue = "99";
      ddl_extracurricular_activities.SelectedValue = "99";
      ddl_paying_job.SelectedValue = "99";

      ddl_reason_no_assess_reading.SelectedValue = "99";
      ddl_reason_no_assess_math.SelectedValue = "99";
      ddl_reason_no_assess_science.SelectedValue = "99";
      ddl_full_academic_year.SelectedValue = "0";
      ddl_military_connected_status.SelectedValue = "0";
      cb_military_connected_status.Checked = false;
      cb_esa_funded.Checked = false;
      ddl_student_option_transfer.SelectedValue = "99";
      ddl_at_risk.SelectedValue = "0";
      ddl_cpr_course_completion.SelectedValue = "0";
      cb_charter_school.Checked = false;
      cb_21st_century.Checked = false;
      cb_sports_participation.Checked = false;
      txt_program_1.Text = "0";
      txt_program_2.Text = "0";
      txt_program_3.Text = "0";
      txt_therapeutic_program_referrals.Text = "0";

      // Binding an empty string gives the list no items, because a string enumerates as its
      // characters and "" has none, so the enrollment and removal grids render empty.
      rlv_Enrollment.DataSource = "";
      rlv_Enrollment.DataBind();
      gv_removals.DataSource = "";
      gv_removals.DataBind();

      ddl_hispanic.SelectedValue = "0";
      // All five race checkboxes start unchecked, so saving them through Convert_MN_Boolean_To_SQL
      // would store 1 for each.
      cb_american_indian.Checked = false;
      cb_asian.Checked = false;
      cb_black.Checked = false;
      cb_pacific.Checked = false;
      cb_white.Checked = false;
      txt_ethnicity.Text = "5";

      // The custom-field grid is emptied in the same way as the enrollment grid.
      gv_custom_fields.DataSource = "";
      gv_custom_fields.DataBind();

      // The new-student button stays disabled while the blank form is open, so a second click
      // cannot reset the form mid-entry.
      btn_new_student.Enabled = false;
      txt_last_name.Focus();
   }
}
