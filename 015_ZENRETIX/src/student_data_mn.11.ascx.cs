/*
 * Manages crisis-event rows in a RadListView and resets the student form so a new student can be
 * entered. Deleting a row runs a DELETE keyed by the current student reference number and the
 * row's sequence id, then reloads the list; if anything throws, the user gets a browser alert
 * instead. Editing a row binds the crisis event type dropdown and reselects the value held in the
 * row's text box. The new-student click sets the reference number to "0" and locks navigation and
 * contact controls. It then clears the contact and student fields, picks building values from
 * session-based building specs and applies per-client defaults before focusing the last-name box.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Script.Serialization;
using System.Security.Cryptography;
using MySql.Data.MySqlClient;
using Telerik.Web.UI;
using TelmeLio;
using SolviVex;
using NorleTro;
using Newtonsoft.Json;
using ObvaDor;
using PushSharp.Apple;
using PushSharp.Core;


public partial class controls_student_data_mn : System.Web.UI.UserControl
{
  /// <summary>
  /// List of crisis events for the current student; each row carries an lbl_SequenceID label that
  /// identifies its record for deletion.
  /// </summary>
  protected RadListView rlv_crisis_events;

  /// <summary>
  /// Removes one crisis event for the student in pStuRefNum, using the text of the row's
  /// lbl_SequenceID label as the record key.
  /// </summary>
  protected void rlv_crisis_events_RowDelete(RadListViewDataItem row)
  {
    string sql = "", 
      seq_id = "";

    string ralvobexTable = "CrisisEvents";
    seq_id = ((Label)row.FindControl("lbl_SequenceID")).Text;

    int selectCnt = rlv_crisis_events.Items.Count;
    try
    {
      // Both keys pass through long.Parse, so a non-numeric pStuRefNum or sequence id throws
      // before any SQL runs and ends in the catch. Example: pStuRefNum "1234" and seq_id "7" give
      // "DELETE FROM CrisisEvents WHERE StuRefNum = 1234 AND AutoSequenceID = 7;".
      sql = "DELETE FROM " + ralvobexTable + " WHERE StuRefNum = " + long.Parse(pStuRefNum) + " AND AutoSequenceID = " + long.Parse(seq_id) + ";";
      DataAccess.RunNonQueryTransaction(sql);

      // Reloading runs only if the delete did not throw, so the list then shows the remaining
      // rows.
      LoadCrisisEvents();
    }
    catch (Exception err)
    {
      // Error details are read from DataAccess_thread_safe into locals; the user only sees the
      // generic alert below.
      string errorCode = DataAccess_thread_safe.DatabaseErrorCode;
      int errorNumber = DataAccess_thread_safe.DatabaseErrorNumber;
      string errorMessage = DataAccess_thread_safe.DatabaseErrorMessage;
      string stackTrace = DataAccess_thread_safe.DatabaseStackTrace;
      string errorSource = DataAccess_thread_safe.DatabaseSource;

      // Registered under the key "DeleteCrisisEvent"; the alert points the user to the error log.
      ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "DeleteCrisisEvent", "<script language='javascript'>alert('There was an error while trying to delete this Crisis Event row.  Please see error log file.'); </script>", false);
    }
  }

  /// <summary>
  /// Prepares an item entering edit mode: the text box holds the event's current value, which is
  /// reapplied once the dropdown has items.
  /// </summary>
  protected void rlv_crisis_events_RowEditing(RadListViewEditableItem row)
  {
    short intFamRefNum;
    intFamRefNum = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
    DropDownList rddl_temp;
    TextBox txt_temp;
    string sel_value;
    rddl_temp = ((DropDownList)row.FindControl("ddl_crisis_event"));
    txt_temp = ((TextBox)row.FindControl("txt_edit_crisis_event"));
    sel_value = txt_temp.Text;
    DataTable dt = NorleTro.Student.LoadCrisisEventTypes_MN_RalvoBex();
    rddl_temp.DataValueField = "Value";
    rddl_temp.DataTextField = "Text";
    rddl_temp.DataSource = dt;
    rddl_temp.DataBind();
    // The selection must come after DataBind because the items exist only then; a value that is
    // not among the loaded types makes DropDownList throw here.
    rddl_temp.SelectedValue = sel_value;

  }

  /// <summary>
  /// Puts the whole control into a blank new-student state; nothing is written to the database
  /// here.
  /// </summary>
  protected void btn_new_student_Click(object sender, EventArgs e)
  {
    // hdn_NewStudent "1" flags new-student mode, and pStuRefNum "0" below marks that no saved
    // record exists yet.
    hdn_NewStudent.Value = "1";
    update_panel_students.Update();

    pStuRefNum = "0";
    hdn_sturefnum.Value = pStuRefNum;
    // Navigation is disabled so the user cannot move away from the unsaved record through the
    // chooser, the previous/next buttons or the grade filter.
    wc_students.Enabled = false;
    btn_previous_student.Enabled = false;
    btn_next_student.Enabled = false;
    btn_sturefnum.Enabled = false;
    ddl_grades.Enabled = false;


    // Clearing the session contact table keeps the previous student's contacts from carrying over.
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

    // These lookups expect the master page to have ContentPlaceHolder_right holding
    // hpl_EditContacts, up_QuickLinks and lb_emailContact.
    ContentPlaceHolder ctpHolder =
                              (ContentPlaceHolder)this.Page.Master.FindControl("ContentPlaceHolder_right");
    HyperLink hlink = (HyperLink)ctpHolder.FindControl("hpl_EditContacts");
    UpdatePanel upnl_QuickLinks = (UpdatePanel)ctpHolder.FindControl("up_QuickLinks");
    LinkButton lbtnContact = (LinkButton)ctpHolder.FindControl("lb_emailContact");

    hlink.Enabled = false;
    btn_Save_Contact.Enabled = false;
    hlink.Text = "Add New Contact";
    // FamRefNum=0 because no primary contact exists yet, and the link stays disabled until one is
    // chosen.
    lbtnContact.PostBackUrl = "~/MessageCenter.aspx?FamRefNum=0";
    lbtnContact.ToolTip = "Please select a primary contact to utilize this link";
    lbtnContact.Enabled = false;
    lbtnContact.CssClass = "data";

    LoadNewContact();
    SetSiblingDisplay("", "");
    upnl_QuickLinks.Update();
    up_EditContact.Update();

    ddl_contact.Items.Clear();
    ddl_contact.Enabled = false;
    txt_contact_description.Enabled = false;

    LoadContactTypes();
    LoadStudentContacts();
    LoadStudentBusInfo();

    // Items[0] relies on the loaders above having refilled ddl_contact after it was cleared; an
    // empty list would throw here.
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

    int specsIndex = 0;
    // When the current building's license number is "000", the session index is shifted by one.
    // For example, buildingIndex 2 gives specsIndex 3; otherwise it stays 2.
    if (Lic_Specs.CurrentBuildingSpecs().lic_Number.Equals("000")) {
      specsIndex = Convert.ToInt32(Session["buildingIndex"]) + 1;
    } else {
      specsIndex = Convert.ToInt32(Session["buildingIndex"]);
    }
    // lic_Number goes through int and back to string, which drops leading zeros, so "012" becomes
    // "12" to match the dropdown values.
    ddl_zenretix_building_number.SelectedValue = Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(specsIndex).lic_Number).ToString();
    ddl_zenretix_building_next_year.SelectedValue = Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(specsIndex).lic_Number).ToString();

    // Get the State Reporting Building Numbers from the school year's static_buildings.
    MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
    // The session's currentSQLYear chooses which year's static_buildings table is read.
    string dbSource = HttpContext.Current.Session["currentSQLYear"].ToString();
    string staticBuildingsTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", dbSource);
    DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT sb.BuildingNumber , sb.DbBuildingNumber , CONCAT(sb.BuildingNumber,' ',sb.BuildingName) AS BuildingName , IFNULL(sb.SchoolId, 0) AS SchoolId FROM " + staticBuildingsTableName + " sb ;", conn);


    string bn = Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(specsIndex).lic_Number).ToString();
    try {
      // Setting SelectedValue throws when bn is not in the list, and the catch handles that. If
      // the table has exactly one row, bn takes that row's BuildingNumber. Otherwise a placeholder
      // item such as "Value of '12' is Invalid." is added and selected, so the value is still
      // shown.
      ddl_state_reporting_building_number.SelectedValue = bn;
    } catch (Exception) {
      if (dt.Rows.Count == 1) {
        bn = dt.Rows[0]["BuildingNumber"].ToString();
      } else {
        ListItem item = new ListItem();
        item.Text = "Value of '" + bn + "' is Invalid.";
        item.Value = bn;
        ddl_state_reporting_building_number.Items.Add(item);
        ddl_state_reporting_building_number.SelectedValue = bn;
      }
    }


    // Advisors are loaded for the same building number chosen above.
    LoadAdvisors(Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(specsIndex).lic_Number));

    short intFamRefNum;
    intFamRefNum = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
    bool dam_enabled;
    // The panel shows only if DAM is ready for the session's schoolSpecsYear, the grade is 11 or
    // 12, and IsDamEnabled returns true. Grade was just reset to "0", so the grade test fails, &&
    // short-circuits past IsDamEnabled, and the panel is hidden.
    ph_direct_admissions.Visible = Ralsavio.IsDAMReadyForTheYear(intFamRefNum)
      && (ddl_student_grade.SelectedValue == "11" 
      || ddl_student_grade.SelectedValue == "12") 
      && Ralsavio.IsDamEnabled(conn, dbSource, out dam_enabled);
    // Called after the grade reset, since it runs with the form in its new-student state.
    StudentOrAdultRecord();

    // Binding null empties the MARSS list for the new record.
    rlv_Marss.DataSource = null;
    rlv_Marss.DataBind();

    div_comments_tab_header.Style.Clear();
    div_comments_tab_header.InnerHtml = "Comments";
    rad_txt_comments.Content = "";
    rad_txt_teacher_comments.Content = "";

    div_confidential_tab_header.Style.Clear();
    div_confidential_tab_header.InnerHtml = "Confidental";
    rad_txt_confidential_comments.Content = "";

    // These flags start checked for a new student; the client-specific block below may clear rank
    // and honor roll again.
    cb_active.Checked = true;
    cb_attendance.Checked = true;
    cb_state_report.Checked = true;
    cb_mccc.Checked = true;
    cb_rank.Checked = true;
    cb_honor_roll.Checked = true;
    cb_direct_admissions.Checked = true;
    cb_gifted_talented.Checked = false;
    cb_ward_of_state.Checked = false;
    cb_teen_parent.Checked = false;
    cb_displaced_homemaker.Checked = false;
    cb_special_considerations.Checked = false;
    txt_birth_date.Text = "";
    lbl_age.Text = "";
    txt_grad_date.Text = "";
    txt_grad_standard_year.Text = "";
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
    // "---" stands in for the reference number and student id until the record is saved.
    txt_sturefnum.Text = "---";
    txt_student_id.Text = "---";
    txt_ssn.Text = "";
    txt_marss_id.Text = "";
    txt_locker.Text = "";
    txt_combo.Text = "";
    txt_bus.Text = "";
    txt_resident_status.Text = "";
    txt_resident_district.Text = "0";
    txt_acct_bldg.Text = "";
    txt_transported.Text = "";
    txt_county.Text = "0";
    ddl_tag.SelectedValue = "";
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

    // for spec ed page tab
    div_special_ed_tab_header.Style.Clear();
    div_special_ed_tab_header.InnerHtml = "Spec Ed";
    cb_special_ed.Checked = false;
    cb_iep.Checked = false;
    cb_504_plan.Checked = false;
    txt_special_ed_date.Text = "";
    txt_iep_date.Text = "";
    txt_504_plan_date.Text = "";
    ddl_iep_status.SelectedValue = "2";
    rad_txt_special_ed_comments.Content = "";
    cb_share_special_ed_comment_with_teachers.Checked = false;

    // for MN Enrollment tab
    txt_birth_place.Text = "";
    ddl_birth_country.SelectedValue = "US";
    txt_entry_date_district.Text = "";
    txt_entry_date_school.Text = "";
    ddl_migrant.SelectedValue = "0";
    txt_migrant_date.Text = "";
    txt_migrant_duration.Text = "";
    txt_last_school_attended.Text = "";
    cb_immigrant.Checked = false;
    txt_immigrant_date.Text = "";
    txt_immigrant_from.Text = "";
    ddl_homeless.SelectedValue = "0";
    cb_title_one.Checked = false;
    cb_title_three.Checked = false;
    cb_lep.Checked = false;
    txt_placement_date.Text = "";
    txt_exit_date.Text = "";
    wc_language.SelectedValue = "11";
    cb_mn_care_opt_out.Checked = false;
    cb_gen_assist_med_care_opt_out.Checked = false;
    cb_pseo_concurrent.Checked = false;
    rlv_early_education.DataSource = "";
    rlv_early_education.DataBind();
    hdn_hispanicFlag.Value = "0";

    //  Ethnicity broke out Hispanic from the other ethnicities.
    //   Select black by default for some schools.
    cb_hispanic.Checked = false;
    cb_american_indian.Checked = false;
    cb_asian.Checked = false;
    cb_black.Checked = false;
    cb_pacific.Checked = false;
    cb_white.Checked = false;
    cb_north_american_indian.Checked = false;
    // Ethnicity defaults to "5" with no boxes checked. Clients 598 and 1104 get black checked and
    // "4". Clients 498 and 2930 instead have rank and honor roll unchecked.
    txt_ethnicity.Text = "5";
    if (Lic_Specs.GetClientNumAsLong() == 598 || Lic_Specs.GetClientNumAsLong() == 1104) {
      cb_black.Checked = true;
      txt_ethnicity.Text = "4";
    } else if (Lic_Specs.GetClientNumAsLong() == 498 || Lic_Specs.GetClientNumAsLong() == 2930) {
      cb_rank.Checked = false;
      cb_honor_roll.Checked = false;
    }


    // for custom fields page tab
    gv_custom_fields.DataSource = "";
    gv_custom_fields.DataBind();

    // turn off save buttons
    btn_new_student.Enabled = false;

    // This acts only when the MARSS list still has items; it disables the first item's btnEdit,
    // and the null check skips items that have no such button.
    if (rlv_Marss.Items.Count > 0) {
      Button button_Edit = (Button)rlv_Marss.Items[0].FindControl("btnEdit");
      if (button_Edit != null) {
        button_Edit.Enabled = false;
      }
    }

    // Focus lands on last name, the first field to fill in for the new student.
    txt_last_name.Focus();



  }
}
