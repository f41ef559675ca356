/*
 * Fills a student edit form from one student's database row and also offers an empty error-log
 * table builder. LoadStudentInfo takes the student picked in wc_students, reads that student's row
 * through LoadStudentInfoByID and copies each column into text boxes, dropdowns, check boxes and
 * rich editors. Loaded values are also written to hidden fields and to the Session keys
 * studentQuickViewRefNum and addstudentRefNum. Two extra queries on the year's medical emergency
 * plan table and the uploaded files table decide whether the red cross images show. Privilege
 * fields (passwords_Privs, sensitive_Privs), the building licence and the session school year
 * decide what is shown or editable. Helper loads (advisors, special ed files, photo) must run
 * before the values that depend on them are set.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Security.Principal;
using System.Security.Cryptography;
using GalmeNia;
using TelmeLio;
using Telerik.Web.UI;
using System.IO.Compression;
using Ionic.Zip;

public partial class controls_student_data_wi : System.Web.UI.UserControl
{


    #region"LoadStudentInfo"
    /// <summary>
    /// Only dt.Rows[0] is read. The order of steps matters: LoadAdvisors runs before the advisor
    /// dropdowns are selected, and LoadSpecialEdCommentFiles runs before gv_sec_file.Rows.Count is
    /// checked for the SpEdComment tab header.
    /// </summary>
    protected void LoadStudentInfo()
    {
        string tmpStringVariable = wc_students.SelectedValue;
        DataTable dt = LoadStudentInfoByID(tmpStringVariable);

        // With no row, the Session studentID is cleared and the same URL is requested again, so
        // the page reloads without a selected student; the return keeps the rest of the method
        // from reading Rows[0] of an empty table.
        if (dt.Rows.Count == 0)
        {
            Session["studentID"] = null;
            Response.Redirect(Request.Url.AbsoluteUri);
            return;
        }

            

        // pStuRefNum is a class member, so later code in the class sees the student loaded here;
        // it is also copied to a hidden field and two session keys.
        pStuRefNum = dt.Rows[0]["StuRefNum"].ToString();
        hdn_sturefnum.Value = pStuRefNum;
        Session["studentQuickViewRefNum"] = pStuRefNum;
        Session["addstudentRefNum"] = pStuRefNum;
        txt_student_update_date.Text = dt.Rows[0]["StudentUpdateDate"].ToString();
        txt_stucontactrefother_update_date.Text = dt.Rows[0]["StuContactRefOtherUpdateDate"].ToString();
        txt_last_name.Text = dt.Rows[0]["LastName"].ToString();
        txt_first_name.Text = dt.Rows[0]["FirstName"].ToString();
        txt_middle_name.Text = dt.Rows[0]["MiddleName"].ToString();
        txt_suffix_name.Text = dt.Rows[0]["SuffixName"].ToString();

        string strGenderValue = dt.Rows[0]["Gender"].ToString();
        // A stored gender of "X" is shown only when the client setting allows it; for example, a
        // stored "X" with the setting false selects the empty item instead. A new MySqlConnection
        // is built for this check on every load.
        bool isGenderX_forClient = Common_thread_safe.IsShowGenderXForClient(new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString()));
        if (isGenderX_forClient == false && strGenderValue == "X")
        {
            ddl_gender.SelectedValue = "";
        }
        else
        {
            ddl_gender.SelectedValue = strGenderValue;
        }

        string KindergartenGroup = dt.Rows[0]["KindergartenGroup"].ToString();
        string tmpAdultID = dt.Rows[0]["AdultPriceGroupID"].ToString();
        string tmpZENRETIXBuildingNumber = dt.Rows[0]["DbBuildingNumber"].ToString();
        // An empty adult price group becomes "0", so both the hidden original value and the price
        // group dropdown get a value.
        if (tmpAdultID == "")
        {
            tmpAdultID = "0";
        }

        string tmpGrade = dt.Rows[0]["Grade"].ToString();
        string tmpStateID = dt.Rows[0]["StateId"].ToString();

        // Record current values so we can determine if the values have been changed.
        hdn_name_original.Value = txt_last_name.Text + ", " + txt_first_name.Text + " " + txt_middle_name.Text + " " + txt_suffix_name.Text;
        hdn_grade_original.Value = tmpGrade;
        hdn_state_id_original.Value = tmpStateID;
        hdn_adult_price_group_original.Value = tmpAdultID;
        hdn_zenretix_building_number_original.Value = tmpZENRETIXBuildingNumber;
        hdn_graduation_date.Value = dt.Rows[0]["GraduationDate"].ToString();
        hdn_credential.Value = dt.Rows[0]["Credential"].ToString();

        // Grade "98" is treated as adult here: the price group dropdown is set and the
        // kindergarten group is left alone. The same test later sets hdn_AdultStatus and hides the
        // lunch status section.
        if (tmpGrade == "98")
        {
            ddl_student_grade.SelectedValue = "98";
            ddl_price_group.SelectedValue = tmpAdultID;
        }
        else
        {
            ddl_student_grade.SelectedValue = tmpGrade;
            ddl_kindergarten_group.SelectedValue = KindergartenGroup.ToString();
        }

        // The plan table name depends on the year through GetAYearTablename. If pStuRefNum does
        // not parse, TryParse leaves stuRefNumValue at 0 and both queries then look for StuRefNum
        // 0.
        string medEmergTableName = SqlTableDefinitions.GetAYearTablename("student_medical_emergency_plans");
        long stuRefNumValue;
        long.TryParse(pStuRefNum, out stuRefNumValue);
        // Non-deleted plans are sorted newest first, so Rows[0] in the red cross test below is the
        // most recent plan.
        DataTable med_schrec_flt_write_up_dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(@"
SELECT
  m.AutoSequenceID
, m.StuRefNum
, m.EnteredBy
, DATE_FORMAT(m.DateEntered, '%m/%d/%Y') AS DateEntered
, m.IsSharedWithTeachers
, m.Narrative
, m.OriginalEntryDate
, DATE_FORMAT(m.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate
FROM " + medEmergTableName + @" m
WHERE m.StuRefNum = " + stuRefNumValue + @"
AND m.IsBeenDeleted=0
ORDER BY m.DateEntered DESC;
");
        string fileUploadsTableName = "uploadedfiles";
        // Files are tied to the medical plan by TableName matching the year table name, so only
        // files filed against that same year table count.
        DataTable med_schrec_flt_file_uploads_dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(@"
SELECT
FileUploadID
,FileName
FROM " + fileUploadsTableName + @"
WHERE StuRefNum = " + stuRefNumValue + @"
AND TableName = '" + medEmergTableName + @"'
AND isDeleted = 0;
");
        // Both images start hidden. Either a non-blank latest narrative (after Trim) or at least
        // one uploaded file is enough to show both.
        img_redcross2.Visible = false;
        img_redcross.Visible = false;
        if (med_schrec_flt_write_up_dt.Rows.Count > 0 && med_schrec_flt_write_up_dt.Rows[0]["Narrative"].ToString().Trim().Length > 0)
        {
            img_redcross.Visible = true;
            img_redcross2.Visible = true;
        }
        if (med_schrec_flt_file_uploads_dt.Rows.Count > 0)
        {
            img_redcross.Visible = true;
            img_redcross2.Visible = true;
        }

        // building
        string tmpDBStringStateBuildingNumber = Convert.ToInt32(dt.Rows[0]["BuildingNumber"]).ToString();
        // Setting SelectedValue to a value that is not in the list throws. The catch adds an item
        // for that value, labelled as invalid, and selects it, so the stored number stays visible
        // instead of being lost.
        try
        {
            ddl_state_reporting_building_number.SelectedValue = tmpDBStringStateBuildingNumber;
        }
        catch (Exception ex)
        {
            ListItem li = new ListItem();
            li.Text = "Value of '" + tmpDBStringStateBuildingNumber + "' is Invalid.";
            li.Value = tmpDBStringStateBuildingNumber;
            ddl_state_reporting_building_number.Items.Add(li);
            ddl_state_reporting_building_number.SelectedValue = tmpDBStringStateBuildingNumber;
        }

        // The same DBBuildingNumber selects both the current building and the next year building.
        // These two dropdowns have no fallback item like the state building number above.
        string tmpDbStringZENRETIXBuildingNumber = dt.Rows[0]["DBBuildingNumber"].ToString();
        ddl_zenretix_building_number.SelectedValue = tmpDbStringZENRETIXBuildingNumber;
        ddl_zenretix_building_next_year.SelectedValue = tmpDbStringZENRETIXBuildingNumber;


        // advisor / homeroom
        LoadAdvisors(Convert.ToInt32(tmpDbStringZENRETIXBuildingNumber));

        ddl_advisor.SelectedValue = dt.Rows[0]["Homeroom"].ToString();
        ddl_advisor2.SelectedValue = dt.Rows[0]["Homeroom2"].ToString();

        // teacher comment
        rad_txt_comments.Content = Common_thread_safe.SanitizeRadEditorHtml(dt.Rows[0]["Comments"].ToString());
        rad_txt_teacher_comments.Content = Common_thread_safe.SanitizeRadEditorHtml(dt.Rows[0]["TeacherComments"].ToString());
        if (rad_txt_comments.Content.Length > 0 || rad_txt_teacher_comments.Content.Length > 0)
        {
            div_comments_tab_header.InnerHtml = "<span style='background:#f2d671'>Comments</span>";
        }
        else
        {
            // Style.Clear removes any inline style left on the header div before the plain label
            // text is set.
            div_comments_tab_header.Style.Clear();
            div_comments_tab_header.InnerHtml = "Comments";
        }

        // confidential comment
        rad_txt_confidential_comments.Content = Common_thread_safe.SanitizeRadEditorHtml(dt.Rows[0]["ConfidentialComments"].ToString());
        if (rad_txt_confidential_comments.Content.Length > 0)
        {
            div_confidential_tab_header.InnerHtml = "<span style='background:#f2d671'>Confidential</span>";
        }
        else
        {
            div_confidential_tab_header.Style.Clear();
            div_confidential_tab_header.InnerHtml = "Confidential";
        }
        // This fills gv_sec_file, whose row count is used a few lines below, so the header is
        // highlighted when files exist even if the comment text is empty.
        LoadSpecialEdCommentFiles();
        cb_share_special_ed_comment_with_teachers.Checked = Convert.ToBoolean(dt.Rows[0]["ShareSpecialEdCommentsWithTeachers"]);
        rad_txt_special_ed_comments.Content = Common_thread_safe.SanitizeRadEditorHtml(dt.Rows[0]["SpecialEdComments"].ToString());
        // Editor content of only "<br />" is treated as empty, so it does not highlight the
        // SpEdComment tab.
        if (rad_txt_special_ed_comments.Content == "<br />")
        {
            rad_txt_special_ed_comments.Content = "";
        }
        if (rad_txt_special_ed_comments.Content.Length > 0 || gv_sec_file.Rows.Count > 0)
        {
            div_special_ed_comment_tab_header.InnerHtml = "<span style='background:#f2d671'>SpEdComment</span>";
        }
        else
        {
            div_special_ed_comment_tab_header.Style.Clear();
            div_special_ed_comment_tab_header.InnerHtml = "SpEdComment";
        }

        // checkmarks
        cb_active.Checked = Convert.ToBoolean(dt.Rows[0]["IsMember"]);
        // The raw IsMember text is kept in a hidden field next to the check box; the
        // state-reporting flag gets the same treatment below.
        hdn_ActiveStatus.Value = dt.Rows[0]["IsMember"].ToString();
        cb_attendance.Checked = Convert.ToBoolean(dt.Rows[0]["IncludeInAttendance"] ?? true);
        cb_attendance_summer.Checked = Convert.ToBoolean(dt.Rows[0]["IncludeInAttendanceSummer"]);
        cb_state_report.Checked = Convert.ToBoolean(dt.Rows[0]["IsIncludeInStateReporting"]);
        hdn_IsStateReport.Value = dt.Rows[0]["IsIncludeInStateReporting"].ToString();

        // Defaults to "False" and becomes "True" only for grade "98", the same adult test used
        // above.
        hdn_AdultStatus.Value = "False";
        if (dt.Rows[0]["Grade"].ToString().Equals("98"))
        {
            hdn_AdultStatus.Value = "True";
        }

        cb_rank.Checked = Convert.ToBoolean(dt.Rows[0]["IsRanked"]);
        cb_honor_roll.Checked = Convert.ToBoolean(dt.Rows[0]["IsInHonorRoll"]);
        cb_direct_admissions.Checked = Convert.ToBoolean(dt.Rows[0]["IsDirectAdmissions"]);
        cb_gifted_talented.Checked = Convert.ToBoolean(dt.Rows[0]["IsGifted"]);
        cb_multiple_birth.Checked = Convert.ToBoolean(dt.Rows[0]["IsMultipleBirth"]);
        cb_private_school_choice_participant.Checked = Convert.ToBoolean(dt.Rows[0]["IsPrivateSchoolChoiceProgramParticipant"]);
        cb_special_considerations.Checked = Convert.ToBoolean(dt.Rows[0]["IsSpecialConsiderations"]);

        txt_birth_date.Text = dt.Rows[0]["DateOfBirth"].ToString();
        txt_grad_date.Text = dt.Rows[0]["GraduationDate"].ToString();
        string tmpAge = dt.Rows[0]["CurrentAge"].ToString();
        // Age is wrapped in parentheses only when present; for example "12" shows as "(12)" and an
        // empty value stays empty.
        if (tmpAge == "") { lbl_age.Text = tmpAge; }
        else { lbl_age.Text = "(" + tmpAge + ")"; }
        txt_stu_uname.Text = dt.Rows[0]["Username"].ToString();
        hdn_username_original.Value = dt.Rows[0]["Username"].ToString();
        string tmpDBPassword = dt.Rows[0]["StudentPassword"].ToString();
        string tmpPassword = "";

        // A stored password is decrypted only when it is non-empty, using the default client AES
        // id; an empty column leaves the box empty.
        if (tmpDBPassword != "")
        {
            tmpPassword = AESEncryption.DecryptPassword(tmpDBPassword, Convert.ToInt16(AESEncryption.AppAESIDs.DefaultClient));
        }
        txt_password.Text = tmpPassword;

        ddl_birth_sex.SelectedValue = dt.Rows[0]["BirthSex"].ToString();

        // passwords_Privs 3 replaces the text with "xxxx" and disables the box. 2 disables it but
        // leaves the decrypted value in it. Any other value leaves it editable.
        if (passwords_Privs == 3)
        {
            txt_password.Text = "xxxx";
            txt_password.Enabled = false;
        }
        else if (passwords_Privs == 2)
        {
            txt_password.Enabled = false;
        }

        txt_email.Text = dt.Rows[0]["EmailAddress"].ToString().Trim();
        txt_email2.Text = dt.Rows[0]["EmailAddress2"].ToString().Trim();
        txt_cell_number.Text = dt.Rows[0]["CellPhoneNumber"].ToString();
        hdn_sms_gateway.Value = dt.Rows[0]["SMS_Gateway"].ToString();
        cb_student_phone_IsSMS.Checked = Convert.ToBoolean(dt.Rows[0]["IsSMS"]);
        cb_student_phone_IsEmergency.Checked = Convert.ToBoolean(dt.Rows[0]["IsEmergency"]);
        cb_student_phone_IsStudentRelated.Checked = Convert.ToBoolean(dt.Rows[0]["IsStudentRelated"]);
        cb_student_phone_IsGeneralInfo.Checked = Convert.ToBoolean(dt.Rows[0]["IsGeneralInfo"]);

        // text other
        ddl_tag.SelectedValue = dt.Rows[0]["TagNumber"].ToString();
        ddl_MSG_Lang.SelectedValue = dt.Rows[0]["MessageCenterLang"].ToString().Trim();
        // The message language panel is shown only when GoogleTranslation.IsMultiLanguageClient
        // returns true.
        if (GoogleTranslation.IsMultiLanguageClient()) { pnl_MSG_lang.Visible = true; }
        else { pnl_MSG_lang.Visible = false; }
        txt_license_plate_number.Text = dt.Rows[0]["LicensePlateNumber"].ToString();

        // 1a
        txt_sturefnum.Text = dt.Rows[0]["StuRefNum"].ToString();
        // StuRefNum is written to both an editable box and an original box, so the loaded value
        // stays available if the editable one is changed.
        txt_original_sturefnum.Text = dt.Rows[0]["StuRefNum"].ToString();
        txt_student_id.Text = dt.Rows[0]["StudentID"].ToString();

        // 1a2
        txt_ssn.Text = dt.Rows[0]["SocialSecurityNumber"].ToString();
        txt_marss_id.Text = dt.Rows[0]["MarssAlternateID"].ToString();

        // 1b (WSIS)
        txt_state_id.Text = dt.Rows[0]["StateId"].ToString();
        txt_locker.Text = dt.Rows[0]["LockerNumber"].ToString();
        txt_combo.Text = dt.Rows[0]["LockerCombination"].ToString();
        txt_bus.Text = dt.Rows[0]["BusNumber"].ToString();


        txt_resident_status.Text = dt.Rows[0]["ResidentStatus"].ToString();
        txt_resident_district.Text = dt.Rows[0]["ResidentDistrict"].ToString();
        txt_attending_district.Text = dt.Rows[0]["AttendingDistrict"].ToString();
        txt_accountable_building.Text = dt.Rows[0]["AccountableBuilding"].ToString();
        txt_wsls_school.Text = dt.Rows[0]["WslsSchool"].ToString();
        txt_transported.Text = dt.Rows[0]["Transported"].ToString();
        cb_ineligible_activity_entry.Checked = Convert.ToBoolean(dt.Rows[0]["IsIneligibleActivityEntry"]);
        // Each ineligibility flag also colors its check box red when set and black otherwise.
        if (Convert.ToBoolean(dt.Rows[0]["IsIneligibleActivityEntry"]))
        {
            cb_ineligible_activity_entry.ForeColor = System.Drawing.Color.Red;
        }
        else
        {
            cb_ineligible_activity_entry.ForeColor = System.Drawing.Color.Black;
        }
        cb_ineligible_activity_participation.Checked = Convert.ToBoolean(dt.Rows[0]["IsIneligibleActivityParticipation"]);
        if (Convert.ToBoolean(dt.Rows[0]["IsIneligibleActivityParticipation"]))
        {
            cb_ineligible_activity_participation.ForeColor = System.Drawing.Color.Red;
        }
        else
        {
            cb_ineligible_activity_participation.ForeColor = System.Drawing.Color.Black;
        }
        rad_txt_ineligible_activity_comments.Content = Common_thread_safe.SanitizeRadEditorHtml(dt.Rows[0]["IneligibleActivityComments"].ToString());
        // The ineligibility comments are cleared from the editor when neither flag is set, so text
        // is shown only alongside a set flag.
        if (!cb_ineligible_activity_entry.Checked && !cb_ineligible_activity_participation.Checked)
        {
            rad_txt_ineligible_activity_comments.Content = "";
        }

        // 1c
        txt_legal_last_name.Text = dt.Rows[0]["LegalLastName"].ToString();
        txt_legal_first_name.Text = dt.Rows[0]["LegalFirstName"].ToString();
        txt_legal_middle_name.Text = dt.Rows[0]["LegalMiddleName"].ToString();
        txt_legal_suffix_name.Text = dt.Rows[0]["LegalSuffixName"].ToString();

        // 1d
        cb_economically_disadvantaged.Checked = Convert.ToBoolean(dt.Rows[0]["IsEconomicallyDisadvanted"]);
        // The raw lunch code goes to the hidden original field. For the dropdown, an empty code
        // selects "P", "A" leaves the current selection unchanged, and any other code is selected
        // directly.
        string tmpLunchStatus = dt.Rows[0]["LunchStatus"].ToString();
        hdn_lunch_status_code_original.Value = tmpLunchStatus;
        if (tmpLunchStatus == "")
        {
            ddl_lunch_status.SelectedValue = "P";
        }
        else if (tmpLunchStatus != "A")
        {
            ddl_lunch_status.SelectedValue = tmpLunchStatus;

        }

        // 1e
        cb_special_ed.Checked = Convert.ToBoolean(dt.Rows[0]["IsSpecialEducation"]);
        cb_iep.Checked = Convert.ToBoolean(dt.Rows[0]["IepValue"]);
        // The 504 plan, early intervening and special ed dates are loaded into pairs of controls,
        // one holding the loaded value (orig/original) next to the editable one.
        cb_504_plan_orig.Checked = Convert.ToBoolean(dt.Rows[0]["IsHas504Plan"]);
        cb_504_plan.Checked = Convert.ToBoolean(dt.Rows[0]["IsHas504Plan"]);
        cb_early_intervening_services_orig.Checked = Convert.ToBoolean(dt.Rows[0]["EarlyIntServCheck"]);

        txt_original_special_ed_date.Text = dt.Rows[0]["SpecialEducationDate"].ToString();
        txt_special_ed_date.Text = dt.Rows[0]["SpecialEducationDate"].ToString();

        txt_original_special_ed_end_date.Text = dt.Rows[0]["SpecialEdExitDate"].ToString();
        txt_special_ed_end_date.Text = dt.Rows[0]["SpecialEdExitDate"].ToString();




        txt_iep_date.Text = dt.Rows[0]["IepDate"].ToString();
        txt_iep_end_date.Text = dt.Rows[0]["IepEndDate"].ToString();
        txt_504_plan_date.Text = dt.Rows[0]["Has504PlanDate"].ToString();
        txt_504_plan_date_orig.Text = dt.Rows[0]["Has504PlanDate"].ToString();
        txt_early_intervening_services_date_orig.Text = dt.Rows[0]["EarlyInterveningServicesDate"].ToString();

        ddl_primary_disability.SelectedValue = dt.Rows[0]["PrimaryDisability"].ToString();
        ddl_secondary_disability_1.SelectedValue = dt.Rows[0]["SD_MultipleDisability1"].ToString();
        ddl_secondary_disability_2.SelectedValue = dt.Rows[0]["SD_MultipleDisability2"].ToString();
        ddl_secondary_disability_3.SelectedValue = dt.Rows[0]["SD_MultipleDisability3"].ToString();
        ddl_secondary_disability_4.SelectedValue = dt.Rows[0]["SD_MultipleDisability4"].ToString();
        ddl_secondary_disability_5.SelectedValue = dt.Rows[0]["SD_MultipleDisability5"].ToString();
        ddl_educational_environment.SelectedValue = dt.Rows[0]["EducationEnvironment"].ToString();
        cb_parentally_placed_private.Checked = Convert.ToBoolean(dt.Rows[0]["IsParentPlacedPrivateCheck"]);
        txt_fape_responsible_school.Text = dt.Rows[0]["SpecialEdFapeResponsibleSchool"].ToString();

        // 1f
        txt_birth_place.Text = dt.Rows[0]["Birthplace"].ToString();
        ddl_birth_country.SelectedValue = dt.Rows[0]["BirthCountry"].ToString();
        rcb_birth_county.SelectedValue = dt.Rows[0]["BirthCounty"].ToString();
        // The combo text is the state abbreviation, a space and the county name. The hidden
        // original value is set from SelectedValue and then overwritten: "" when BirthCounty is
        // DBNull, otherwise the column text.
        rcb_birth_county.Text = dt.Rows[0]["StateAbbreviation"].ToString() + " " + dt.Rows[0]["CountyName"].ToString();
        hdn_rcb_birth_county_orig_value.Value = rcb_birth_county.SelectedValue;
        if (Convert.IsDBNull(dt.Rows[0]["BirthCounty"]))
        {
            hdn_rcb_birth_county_orig_value.Value = "";
        }
        else
        {
            hdn_rcb_birth_county_orig_value.Value = dt.Rows[0]["BirthCounty"].ToString();
        }
        ddl_birth_state.SelectedValue = dt.Rows[0]["BirthState"].ToString();
        ddl_years_in_us_schools.SelectedValue = dt.Rows[0]["YearsInUSSchools"].ToString();
        txt_entry_date_district.Text = dt.Rows[0]["EntryDateDistrict"].ToString();
        txt_entry_date_school.Text = dt.Rows[0]["EntryDateSchool"].ToString();
        ddl_migrant.SelectedValue = dt.Rows[0]["Migrant"].ToString();
        ddl_visa.SelectedValue = dt.Rows[0]["Visa"].ToString();
        txt_migrant_date.Text = dt.Rows[0]["MigrantDate"].ToString();
        // Migrant "0" disables the date box and clears the duration; the duration below is still
        // computed whenever the date text is a real date.
        if (ddl_migrant.SelectedValue == "0") { txt_migrant_date.Enabled = false; txt_migrant_duration.Text = ""; }

        string tmpMigrantDateJQ = txt_migrant_date.Text;
        // Empty and zero placeholder dates are skipped. Otherwise years are days since the date
        // divided by 365, rounded to two places away from zero; for example 400 days gives
        // 1.0958…, which becomes 1.1 and is shown as "1.1 years".
        if (tmpMigrantDateJQ != "" && tmpMigrantDateJQ != "0/0/0000" && tmpMigrantDateJQ != "00/00/0000")
        {
            // DateTime.Parse uses the current culture and throws on text it cannot read.
            DateTime migrantDate = DateTime.Parse(tmpMigrantDateJQ);
            TimeSpan migrantDuration = DateTime.Today - migrantDate;

            double jqtYears = Math.Round(migrantDuration.TotalDays / 365.0, 2, MidpointRounding.AwayFromZero);
            txt_migrant_duration.Text = jqtYears.ToString() + " years";
        }
        txt_last_school_attended.Text = dt.Rows[0]["LastSchoolAttended"].ToString();
        cb_immigrant.Checked = Convert.ToBoolean(dt.Rows[0]["IsImmigrant"]);
        txt_immigrant_date.Text = dt.Rows[0]["ImmigrantDate"].ToString();
        txt_immigrant_from.Text = dt.Rows[0]["ImmigrantFrom"].ToString();
        ddl_homeless.SelectedValue = dt.Rows[0]["Homeless"].ToString();
        cb_title_one_reading.Checked = Convert.ToBoolean(dt.Rows[0]["MN_TitleOneParticipation"]);
        cb_title_three.Checked = Convert.ToBoolean(dt.Rows[0]["IsTitle3"]);

        ddl_ell_lep.SelectedValue = dt.Rows[0]["LepPart"].ToString();
        ddl_ell_served.SelectedValue = dt.Rows[0]["EllServed"].ToString();
        ddl_liep_monitor_year.SelectedValue = dt.Rows[0]["LiepMonitorYear"].ToString();
        // The school year comes from Session. The LIEP language instruction program dropdown is
        // filled only when that year is 2019.
        short tmpSchoolSpecsYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        if (tmpSchoolSpecsYear == 2019)
        {
            ddl_liep_language_instruction_program.SelectedValue = dt.Rows[0]["LiepLanguageInstructionProgram"].ToString();
        }
        ddl_liep_assessment.SelectedValue = dt.Rows[0]["LiepAssessment"].ToString();
        ddl_liep_assessment_year.SelectedValue = dt.Rows[0]["LiepAssessmentYear"].ToString();
        cb_liep_services_primary_indicator.Checked = Convert.ToBoolean(dt.Rows[0]["LiepServicesPrimaryIndicator"]);
        txt_placement_date.Text = dt.Rows[0]["EllPlacementDate"].ToString();
        txt_exit_date.Text = dt.Rows[0]["EllExitDate"].ToString();
        if (ddl_ell_lep.SelectedValue == "1" || ddl_ell_lep.SelectedValue == "2" || ddl_ell_lep.SelectedValue == "3" || ddl_ell_lep.SelectedValue == "4" || ddl_ell_lep.SelectedValue == "5" || ddl_ell_lep.SelectedValue == "6" && ddl_liep_monitor_year.SelectedValue != "Not Applicable")
        {
            div_ell_tab_header.InnerHtml = "<span style='background:#f2d671'>ELL/LIEP</span>";
        }
        else
        {
            div_ell_tab_header.Style.Clear();
            div_ell_tab_header.InnerHtml = "ELL/LIEP";
        }

        wc_language.SelectedValue = dt.Rows[0]["LanguageISO"].ToString();
        wc_language.Text = dt.Rows[0]["LanguageNameISO"].ToString();
        hdn_wc_language_orig_value.Value = wc_language.SelectedValue;
        // The original language text falls back to "English" when LanguageNameISO is DBNull; the
        // original value field keeps whatever the combo selected.
        if (Convert.IsDBNull(dt.Rows[0]["LanguageNameISO"]))
        {
            hdn_wc_language_orig_text.Value = "English";
        }
        else
        {
            hdn_wc_language_orig_text.Value = dt.Rows[0]["LanguageNameISO"].ToString();
        }

        // adult
        if (tmpGrade == "98")
        {
            ph_lunch_status.Visible = false;
        }
        // student
        else
        {
            bool lic_Lunch = Lic_Specs.CurrentBuildingSpecs().lic_Lunch;
            ph_lunch_status.Visible = true;
            if (lic_Lunch == true)
            {
                ddl_lunch_status.Enabled = false;
                lbl_lunch_status_info.Visible = true;
            }
            else
            {
                ddl_lunch_status.Enabled = sensitive_Privs == 1;
                lbl_lunch_status_info.Visible = false;
            }
        }

        ddl_test_status.SelectedValue = dt.Rows[0]["TestStatus"].ToString();
        ddl_credential.SelectedValue = dt.Rows[0]["Credential"].ToString();
        ddl_reason_out_of_district.SelectedValue = dt.Rows[0]["ReasonOutOfDistrict"].ToString();
        ddl_third_party.SelectedValue = dt.Rows[0]["ThirdParty"].ToString();
        ddl_payer.SelectedValue = dt.Rows[0]["PayerType"].ToString();
        txt_third_party_date.Text = dt.Rows[0]["ThirdPartyDate"].ToString();
        txt_payer_district.Text = dt.Rows[0]["PayerDistrictNum"].ToString();



        // Each combo gets its value from the ID column and its display text from the matching Name
        // column, since the two are set separately.
        rcb_ed_org.SelectedValue = dt.Rows[0]["ExpectedTransferEducationOrganization"].ToString();
        rcb_ed_org.Text = dt.Rows[0]["ExpectedTransferEducationOrganizationName"].ToString();
        rcb_school.SelectedValue = dt.Rows[0]["ExpectedTransferSchool"].ToString();
        rcb_school.Text = dt.Rows[0]["ExpectedTransferSchoolName"].ToString();
        rcb_resident_ed_org.SelectedValue = dt.Rows[0]["ResidentEducationOrganization"].ToString();
        rcb_resident_ed_org.Text = dt.Rows[0]["ResidentEducationOrganizationName"].ToString();
        // rcb_ed_org
        hdn_rcb_ed_org_orig_value.Value = rcb_ed_org.SelectedValue;
        if (Convert.IsDBNull(dt.Rows[0]["ExpectedTransferEducationOrganization"]))
        {
            hdn_rcb_ed_org_orig_value.Value = "";
        }
        else
        {
            hdn_rcb_ed_org_orig_value.Value = dt.Rows[0]["ExpectedTransferEducationOrganization"].ToString();
        }

        // rcb_school
        hdn_rcb_school_orig_value.Value = rcb_school.SelectedValue;
        if (Convert.IsDBNull(dt.Rows[0]["ExpectedTransferSchool"]))
        {
            hdn_rcb_school_orig_value.Value = "";
        }
        else
        {
            hdn_rcb_school_orig_value.Value = dt.Rows[0]["ExpectedTransferSchool"].ToString();
        }

        // rcb_resident_ed_org
        hdn_rcb_resident_ed_org_orig_value.Value = rcb_resident_ed_org.SelectedValue;
        if (Convert.IsDBNull(dt.Rows[0]["ResidentEducationOrganization"]))
        {
            hdn_rcb_resident_ed_org_orig_value.Value = "";
        }
        else
        {
            hdn_rcb_resident_ed_org_orig_value.Value = dt.Rows[0]["ResidentEducationOrganization"].ToString();
        }



        ddl_completed_term.SelectedValue = dt.Rows[0]["CompletedTerm"].ToString();
        ddl_promotion.SelectedValue = dt.Rows[0]["Promotion"].ToString();
        cb_state_assessment_type_alternate.Checked = Convert.ToBoolean(dt.Rows[0]["IsStateAssessmentTypeAlternate"]);
        cb_opt_out_of_address_send.Checked = Convert.ToBoolean(dt.Rows[0]["IsOptedOutOfAddressSend"]);
        // GradStatusOptOut may be DBNull: the box is unchecked and the hidden value is "" in that
        // case; otherwise the value is converted.
        cb_grad_status_opt_out.Checked = !Convert.IsDBNull(dt.Rows[0]["GradStatusOptOut"]) && Convert.ToBoolean(dt.Rows[0]["GradStatusOptOut"]);
        hdn_grad_status_opt_out.Value = Convert.IsDBNull(dt.Rows[0]["GradStatusOptOut"]) ? "" : dt.Rows[0]["GradStatusOptOut"].ToString();
        cb_repeat_grade.Checked = Convert.ToBoolean(dt.Rows[0]["IsRepeatGrade"]);
        // Rebind makes the residence history grid fetch its data again for the student just
        // loaded.
        rg_residence_history.Rebind();

        // enrollment
        cb_american_indian.Checked = Convert_SQLTo_MN_Boolean(dt.Rows[0], "EthnicityIndian");
        cb_asian.Checked = Convert_SQLTo_MN_Boolean(dt.Rows[0], "EthnicityAsian");
        cb_black.Checked = Convert_SQLTo_MN_Boolean(dt.Rows[0], "EthnicityBlack");
        cb_pacific.Checked = Convert_SQLTo_MN_Boolean(dt.Rows[0], "EthnicityPacificIslander");
        cb_white.Checked = Convert_SQLTo_MN_Boolean(dt.Rows[0], "EthnicityWhite");
        txt_ethnicity.Text = dt.Rows[0]["Race"].ToString();
        // An empty Hispanic value is mapped to "0" so the dropdown always gets a value.
        string tmpEthnicityHispanic = dt.Rows[0]["EthnicityHispanic"].ToString() == "" ? "0" : dt.Rows[0]["EthnicityHispanic"].ToString();
        ddl_hispanic.SelectedValue = tmpEthnicityHispanic;
        LoadStuPhoto();

        // only shows when applicable
        ph_update_lunch_transactions.Visible = false;

        // year specific
        ph_grad_status_opt_out.Visible = tmpSchoolSpecsYear >= 2026 && ddl_student_grade.SelectedValue == "12";

        // The button reads "Get ID" when the state ID box is blank after trimming, and "Verify ID"
        // otherwise.
        btn_get_state_id.Text = txt_state_id.Text.Trim().Length == 0 ? "Get ID" : "Verify ID";
        // The students update panel is refreshed so a partial postback shows the new values, and
        // the search box text is then cleared.
        update_panel_students.Update();
        wc_students.Text = "";
    }

    /// <summary>
    /// Each call returns a new empty table with four string columns, ERROR_STU, ERROR, ERROR_CODE
    /// and IS_ERROR, in that order. No rows are added, and since the method is static it uses no
    /// page state.
    /// </summary>
    protected static DataTable createRalvoBexErrorLogDT()
    {
        DataColumn objCol;
        DataTable dt = new DataTable();

        // ERROR_STU
        objCol = new DataColumn();
        objCol.DataType = System.Type.GetType("System.String");
        objCol.ColumnName = "ERROR_STU";
        dt.Columns.Add(objCol);

        // ERROR
        objCol = new DataColumn();
        objCol.DataType = System.Type.GetType("System.String");
        objCol.ColumnName = "ERROR";
        dt.Columns.Add(objCol);

        // ERROR_CODE
        objCol = new DataColumn();
        objCol.DataType = System.Type.GetType("System.String");
        objCol.ColumnName = "ERROR_CODE";
        dt.Columns.Add(objCol);

        // IS_ERROR
        objCol = new DataColumn();
        objCol.DataType = System.Type.GetType("System.String");
        objCol.ColumnName = "IS_ERROR";
        dt.Columns.Add(objCol);

        return dt;
    }
    #endregion








}
