/*
 * Loads one student's record into this ASP.NET Web Forms user control, and also resets the control
 * so a new student can be entered. LoadStudentInfo looks up the student picked in wc_students and
 * copies the row's columns into textboxes, drop-downs, checkboxes and rich editors. It also stores
 * the loaded values in hidden fields and session keys, and puts a red "***" marker on tab headers
 * whose sections hold content. Two helpers convert the five race columns between a stored
 * three-state integer and a checkbox. btn_new_student_Click works the other way: it sets
 * pStuRefNum to "0", locks navigation and contact editing, reloads the dependent lists, and writes
 * default values into the demographic fields. Both paths call Update on their update panels so a
 * partial postback redraws the changed regions.
 */
using System;
using System.Linq;

using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Drawing; //required for ineligible activity forecolor red
using System.Data;

using MySql.Data.MySqlClient;
using Telerik.Web.UI;
using TelmeLio;
using System.Security;
using System.Net.Mail;
using GalmeNia;

public partial class controls_student_data_xx : System.Web.UI.UserControl
{
    /// <summary>
    /// Method <c>LoadStudentInfo</c>
    /// </summary>
    protected void LoadStudentInfo()
    {
        // The picker's selected value is the key for the lookup below. The reference number
        // actually used later comes from the returned row, not from this value.
        string stu_refnum = wc_students.SelectedValue;

        DataTable student_dt = LoadStudentInfoByID(stu_refnum);

        // With no matching row, the session student ID is cleared and the same URL is requested
        // again. The return keeps execution away from the Rows[0] reads below, which would throw
        // on an empty table.
        if (student_dt.Rows.Count == 0)
        {
            Session["studentID"] = null;
            Response.Redirect(Request.Url.AbsoluteUri);
            return;
        }

        // This row value becomes the shared key: pStuRefNum, the hidden field, two session entries
        // and both medical queries all use it.
        pStuRefNum = student_dt.Rows[0]["StuRefNum"].ToString();
        this.hdn_sturefnum.Value = pStuRefNum;
        Session["studentQuickViewRefNum"] = pStuRefNum;
        Session["addstudentRefNum"] = pStuRefNum;

        this.txt_student_update_date.Text = student_dt.Rows[0]["StudentUpdateDate"].ToString();
        this.txt_stucontactrefother_update_date.Text = student_dt.Rows[0]["StuContactRefOtherUpdateDate"].ToString();
        this.txt_last_name.Text = student_dt.Rows[0]["LastName"].ToString();
        this.txt_first_name.Text = student_dt.Rows[0]["FirstName"].ToString();
        this.txt_middle_name.Text = student_dt.Rows[0]["MiddleName"].ToString();
        this.txt_suffix_name.Text = student_dt.Rows[0]["SuffixName"].ToString();
        this.ddl_gender.SelectedValue = student_dt.Rows[0]["Gender"].ToString();

        string kindergarten_group = student_dt.Rows[0]["KindergartenGroup"].ToString();

        string price_group_id = student_dt.Rows[0]["AdultPriceGroupID"].ToString();
        string building_number = student_dt.Rows[0]["DbBuildingNumber"].ToString(); //the building that student is being pulled from. NOT where they are being placed.

        // An empty price group is replaced with "0". The hidden original field and ddl_price_group
        // then both receive "0" rather than an empty string.
        if (price_group_id == "")
        {
            price_group_id = "0";
        }

        string grade = student_dt.Rows[0]["Grade"].ToString();

        // Builds the name as "Last, First Middle Suffix" and keeps the blanks. For example, last
        // "Smith", first "Ann", with empty middle and suffix, gives "Smith, Ann  " with two
        // trailing spaces.
        hdn_name_original.Value = txt_last_name.Text + ", " + txt_first_name.Text + " " + txt_middle_name.Text + " " + txt_suffix_name.Text;
        // These hidden fields hold the values as loaded, so they travel with the postback next to
        // the controls the user may edit.
        hdn_grade_original.Value = grade;
        hdn_adult_price_group_original.Value = price_group_id;
        hdn_zenretix_building_number_original.Value = building_number;

        // Grade "98" selects a price group and leaves the kindergarten group drop-down untouched.
        // Any other grade selects the kindergarten group and leaves the price group untouched.
        if (grade == "98")
        {
            this.ddl_student_grade.SelectedValue = "98";
            this.ddl_price_group.SelectedValue = price_group_id;
        }
        else
        {
            this.ddl_student_grade.SelectedValue = grade;
            this.ddl_kindergarten_group.SelectedValue = kindergarten_group;
        }


        // The table name is resolved at run time by SqlTableDefinitions. The same string is reused
        // below as the TableName filter on uploaded files, so both queries point at one table.
        string tableNameMedical = SqlTableDefinitions.GetAYearTablename("student_medical_emergency_plans");

        // TryParse leaves stuRefNumValue at 0 when the text is not a number. Both queries then
        // look for StuRefNum = 0, and only the parsed long, never the raw string, is joined into
        // the SQL text.
        long stuRefNumValue;
        long.TryParse(pStuRefNum, out stuRefNumValue);

        // Rows that are not soft-deleted come back newest first by DateEntered. Only the first
        // row's Narrative is checked below.
        DataTable dt_medicalInfo = DataAccess.RunSqlQuerywithDataTable(
          "SELECT " +
              "m.AutoSequenceID " +
              ", m.StuRefNum " +
              ", m.EnteredBy " +
              ", DATE_FORMAT(m.DateEntered, '%m/%d/%Y') AS DateEntered " +
              ", m.IsSharedWithTeachers " +
              ", m.Narrative " +
              ", m.OriginalEntryDate " +
              ", DATE_FORMAT(m.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate " +
          " FROM " +
              tableNameMedical + " m " +
          " WHERE m.StuRefNum = " + stuRefNumValue +
              " AND m.IsBeenDeleted=0 " +
          " ORDER BY m.DateEntered DESC;"
        );

        const string tableNameUpload = "uploadedfiles";

        // Counts uploaded files for this student whose TableName equals the medical table name.
        // Any such row is enough to show the medical icons.
        DataTable dt_medicalFiles = DataAccess.RunSqlQuerywithDataTable(
          "SELECT " +
              "FileUploadID , FileName " +
          " FROM " +
              tableNameUpload +
          " WHERE " +
              "StuRefNum = " + stuRefNumValue +
              " AND TableName = '" + tableNameMedical + "';"
        );

        // Both red-cross images are hidden first, so a flag from an earlier load does not stay
        // visible when this student has no medical data.
        img_redcross2.Visible = false;
        img_redcross.Visible = false;

        if (dt_medicalInfo.Rows.Count > 0)
        {
            // A narrative made only of whitespace trims to length 0 and does not show the icons.
            if (dt_medicalInfo.Rows[0]["Narrative"].ToString().Trim().Length > 0)
            {
                img_redcross.Visible = true;
                img_redcross2.Visible = true;
            }
        }

        // A single uploaded medical file shows both icons even when the latest narrative is empty.
        if (dt_medicalFiles.Rows.Count > 0)
        {
            img_redcross.Visible = true;
            img_redcross2.Visible = true;
        }

        string zenretix_building_number = student_dt.Rows[0]["DBBuildingNumber"].ToString(); //the building that student is being pulled from. NOT where they are being placed.

        // The building the student is drawn from preselects both the current and the next-year
        // building drop-downs.
        this.ddl_zenretix_building_number.SelectedValue = zenretix_building_number;
        this.ddl_zenretix_building_next_year.SelectedValue = zenretix_building_number;

        // Convert.ToInt32 throws if the building value is empty or not numeric. Advisors for that
        // building are loaded before the two homeroom selections so those values can be matched in
        // the list.
        LoadAdvisors(Convert.ToInt32(zenretix_building_number));
        this.ddl_advisor.SelectedValue = student_dt.Rows[0]["Homeroom"].ToString();
        this.ddl_advisor2.SelectedValue = student_dt.Rows[0]["Homeroom2"].ToString();

        // Stored HTML passes through SanitizeRadEditorHtml before it reaches the editor. The
        // length checks below therefore measure the sanitized content.
        this.rad_txt_comments.Content = Common_thread_safe.SanitizeRadEditorHtml(student_dt.Rows[0]["Comments"].ToString());

        this.rad_txt_teacher_comments.Content = Common_thread_safe.SanitizeRadEditorHtml(student_dt.Rows[0]["TeacherComments"].ToString());

        // The tab gets the red "***" marker when either comment editor has content. Otherwise its
        // style is cleared and the plain label is restored, so a marker from a previous student is
        // removed.
        if ((rad_txt_comments.Content.Length > 0) || (rad_txt_teacher_comments.Content.Length > 0))
        {
            div_comments_tab_header.InnerHtml = "<span style='background:#ff5959'>***</span> Comments";
        }
        else
        {
            div_comments_tab_header.Style.Clear();
            div_comments_tab_header.InnerHtml = "Comments";
        }

        this.rad_txt_confidential_comments.Content = Common_thread_safe.SanitizeRadEditorHtml(student_dt.Rows[0]["ConfidentialComments"].ToString());
        if (rad_txt_confidential_comments.Content.Length > 0)
        {
            div_confidential_tab_header.InnerHtml = "<span style='background:#ff5959'>***</span> Confidential";
        }
        else
        {
            div_confidential_tab_header.Style.Clear();
            div_confidential_tab_header.InnerHtml = "Confidential";
        }

        // The special-ed files must be loaded here, because the tab check a few lines down reads
        // gv_sec_file.Rows.Count.
        LoadSpecialEdCommentFiles();

        this.cb_share_special_ed_comment_with_teachers.Checked = Convert.ToBoolean(student_dt.Rows[0]["ShareSpecialEdCommentsWithTeachers"]);

        this.rad_txt_special_ed_comments.Content = Common_thread_safe.SanitizeRadEditorHtml(student_dt.Rows[0]["SpecialEdComments"].ToString());
        // A lone "<br />" left in the editor is treated as empty, so it does not mark the Spec Ed
        // tab on its own.
        if (rad_txt_special_ed_comments.Content == "<br />")
        {
            rad_txt_special_ed_comments.Content = "";
        }
        // Either comment text or at least one special-ed file row marks the tab.
        if ((rad_txt_special_ed_comments.Content.Length > 0) || (gv_sec_file.Rows.Count > 0))
        {
            div_special_ed_tab_header.InnerHtml = "<span style='background:#ff5959'>***</span> Spec Ed";
        }
        else
        {
            div_special_ed_tab_header.Style.Clear();
            div_special_ed_tab_header.InnerHtml = "Spec Ed";
        }

        this.cb_active.Checked = Convert.ToBoolean(student_dt.Rows[0]["IsMember"]);
        this.cb_attendance.Checked = Convert.ToBoolean(student_dt.Rows[0]["IncludeInAttendance"]);
        this.cb_attendance_summer.Checked = Convert.ToBoolean(student_dt.Rows[0]["IncludeInAttendanceSummer"]);
        this.cb_state_report.Checked = Convert.ToBoolean(student_dt.Rows[0]["IsIncludeInStateReporting"]);
        this.cb_rank.Checked = Convert.ToBoolean(student_dt.Rows[0]["IsRanked"]);
        this.cb_honor_roll.Checked = Convert.ToBoolean(student_dt.Rows[0]["IsInHonorRoll"]);
        this.cb_gifted_talented.Checked = Convert.ToBoolean(student_dt.Rows[0]["IsGifted"]);
        this.cb_special_considerations.Checked = Convert.ToBoolean(student_dt.Rows[0]["IsSpecialConsiderations"]);

        this.txt_birth_date.Text = student_dt.Rows[0]["DateOfBirth"].ToString();

        string grad_date = student_dt.Rows[0]["GraduationDate"].ToString();
        this.txt_grad_date.Text = grad_date;

        string currentAge = student_dt.Rows[0]["CurrentAge"].ToString();
        // An empty age leaves the label blank; a value such as "12" is shown as "(12)".
        if (currentAge == "")
        {
            this.lbl_age.Text = currentAge;
        }
        else
        {
            this.lbl_age.Text = "(" + currentAge + ")";
        }

        this.txt_stu_uname.Text = student_dt.Rows[0]["Username"].ToString();
        hdn_username_original.Value = student_dt.Rows[0]["Username"].ToString();

        //pull out the encryped password and decrypt it
        string foundEncryptedPassword = student_dt.Rows[0]["StudentPassword"].ToString();

        // An empty stored password skips decryption and leaves the box blank. Otherwise the value
        // is decrypted with the Rijndael entry of AESEncryption.AppAESIDs.
        string decryptedPassword = "";
        if (foundEncryptedPassword != "")
        {
            decryptedPassword = AESEncryption.DecryptPassword(foundEncryptedPassword, Convert.ToInt16(AESEncryption.AppAESIDs.Rijndael));
        }

        this.txt_password.Text = decryptedPassword;

        this.ddl_birth_sex.SelectedValue = student_dt.Rows[0]["BirthSex"].ToString();

        // passwords_Privs 3 replaces the text with "xxxx" and locks the box. A value of 2 shows
        // the decrypted text but locks it, and any other value leaves it editable.
        if (passwords_Privs == 3)
        {
            this.txt_password.Text = "xxxx";
            this.txt_password.Enabled = false;
        }
        else if (passwords_Privs == 2)
        {
            this.txt_password.Enabled = false;
        }

        this.txt_email.Text = student_dt.Rows[0]["EmailAddress"].ToString().Trim();
        this.txt_email2.Text = student_dt.Rows[0]["EmailAddress2"].ToString().Trim();

        this.txt_cell_number.Text = student_dt.Rows[0]["CellPhoneNumber"].ToString();
        // The SMS gateway has no visible control. It is carried in a hidden field alongside the
        // cell number.
        hdn_sms_gateway.Value = student_dt.Rows[0]["SMS_Gateway"].ToString();

        this.cb_student_phone_IsSMS.Checked = Convert.ToBoolean(student_dt.Rows[0]["IsSMS"]);
        this.cb_student_phone_IsEmergency.Checked = Convert.ToBoolean(student_dt.Rows[0]["IsEmergency"]);
        this.cb_student_phone_IsStudentRelated.Checked = Convert.ToBoolean(student_dt.Rows[0]["IsStudentRelated"]);
        this.cb_student_phone_IsGeneralInfo.Checked = Convert.ToBoolean(student_dt.Rows[0]["IsGeneralInfo"]);

        ddl_tag.SelectedValue = student_dt.Rows[0]["TagNumber"].ToString();

        this.ddl_MSG_Lang.SelectedValue = student_dt.Rows[0]["MessageCenterLang"].ToString().Trim();

        // The message-language drop-down is filled either way; only its panel's visibility depends
        // on the multi-language client check.
        if (GoogleTranslation.IsMultiLanguageClient())
        {
            pnl_MSG_lang.Visible = true;
        }
        else
        {
            pnl_MSG_lang.Visible = false;
        }

        this.txt_license_plate_number.Text = student_dt.Rows[0]["LicensePlateNumber"].ToString();

        // The reference number goes into two boxes: txt_sturefnum can be edited, while
        // txt_original_sturefnum keeps the loaded value.
        this.txt_sturefnum.Text = student_dt.Rows[0]["StuRefNum"].ToString();
        this.txt_original_sturefnum.Text = student_dt.Rows[0]["StuRefNum"].ToString();
        this.txt_student_id.Text = student_dt.Rows[0]["StudentID"].ToString();

        this.txt_ssn.Text = student_dt.Rows[0]["SocialSecurityNumber"].ToString();
        this.txt_marss_id.Text = student_dt.Rows[0]["MarssAlternateID"].ToString();
        this.txt_state_id.Text = student_dt.Rows[0]["GeneralStateID"].ToString();
        this.txt_locker.Text = student_dt.Rows[0]["LockerNumber"].ToString();
        this.txt_combo.Text = student_dt.Rows[0]["LockerCombination"].ToString();
        this.txt_bus.Text = student_dt.Rows[0]["BusNumber"].ToString();
        this.txt_resident_status.Text = student_dt.Rows[0]["ResidentStatus"].ToString();
        this.txt_transported.Text = student_dt.Rows[0]["Transported"].ToString();
        this.txt_county.Text = student_dt.Rows[0]["County"].ToString();

        this.ddl_diploma_type.SelectedValue = student_dt.Rows[0]["IA_DiplomaCategory"].ToString();

        //only show this drop down on grade 12 and in 2020 or greater
        int schoolSpecsYear = Convert.ToInt16(Session["schoolSpecsYear"]);

        // All four conditions must hold: grade "12", a non-empty graduation date, client number
        // 1212 and a school-specs year of at least 2020.
        if ((grade == "12") && (!string.IsNullOrEmpty(grad_date)) && (Lic_Specs.GetClientNumAsLong() == 1212) && (schoolSpecsYear >= 2020))
        {
            ph_diploma_type.Visible = true;
        }
        else
        {
            ph_diploma_type.Visible = false;
        }

        //MN
        this.cb_ineligible_activity_entry.Checked = Convert.ToBoolean(student_dt.Rows[0]["IsIneligibleActivityEntry"]);
        // The color is set in both branches, so red from an ineligible student does not stay on
        // the checkbox after a later load.
        if (Convert.ToBoolean(student_dt.Rows[0]["IsIneligibleActivityEntry"]) == true)
        {
            this.cb_ineligible_activity_entry.ForeColor = Color.Red;
        }
        else
        {
            this.cb_ineligible_activity_entry.ForeColor = Color.Black;
        }

        this.cb_ineligible_activity_participation.Checked = Convert.ToBoolean(student_dt.Rows[0]["IsIneligibleActivityParticipation"]);
        if (Convert.ToBoolean(student_dt.Rows[0]["IsIneligibleActivityParticipation"]) == true)
        {
            this.cb_ineligible_activity_participation.ForeColor = Color.Red;
        }
        else
        {
            this.cb_ineligible_activity_participation.ForeColor = Color.Black;
        }

        this.rad_txt_ineligible_activity_comments.Content = Common_thread_safe.SanitizeRadEditorHtml(student_dt.Rows[0]["IneligibleActivityComments"].ToString());

        // When neither ineligibility flag is set, the comments editor is emptied even if the row
        // holds comment text.
        if ((cb_ineligible_activity_entry.Checked == false) && (cb_ineligible_activity_participation.Checked == false))
        {
            this.rad_txt_ineligible_activity_comments.Content = "";
        }

        this.txt_legal_last_name.Text = student_dt.Rows[0]["LegalLastName"].ToString();
        this.txt_legal_first_name.Text = student_dt.Rows[0]["LegalFirstName"].ToString();
        this.txt_legal_middle_name.Text = student_dt.Rows[0]["LegalMiddleName"].ToString();
        this.txt_legal_suffix_name.Text = student_dt.Rows[0]["LegalSuffixName"].ToString();

        string lunch_status = student_dt.Rows[0]["LunchStatus"].ToString();
        // The hidden original keeps the raw status, including "" and "A", before the drop-down
        // mapping below.
        hdn_lunch_status_code_original.Value = lunch_status;

        // An empty status selects "P". Status "A" leaves the drop-down's current selection as it
        // is, and any other value is selected directly.
        if (lunch_status == "")
        {
            this.ddl_lunch_status.SelectedValue = "P";
        }
        else if (lunch_status != "A")
        {
            this.ddl_lunch_status.SelectedValue = lunch_status;
        }

        // Grade "98" hides the lunch section. For other grades, a building whose lic_Lunch is on
        // locks the drop-down and shows the info label; otherwise the drop-down can be edited only
        // when sensitive_Privs is 1.
        if (grade == "98")
        {
            ph_lunch_status.Visible = false;
        }
        else
        {
            bool lic_AutoLunch = Lic_Specs.CurrentBuildingSpecs().lic_Lunch;

            ph_lunch_status.Visible = true;

            if (lic_AutoLunch == true)
            {
                this.ddl_lunch_status.Enabled = false;
                this.lbl_lunch_status_info.Visible = true;
            }
            else
            {
                this.ddl_lunch_status.Enabled = sensitive_Privs == 1;
                this.lbl_lunch_status_info.Visible = false;
            }
        }

        this.cb_special_ed.Checked = Convert.ToBoolean(student_dt.Rows[0]["IsSpecialEducation"]);
        this.cb_iep.Checked = Convert.ToBoolean(student_dt.Rows[0]["IepValue"]);
        this.cb_504_plan.Checked = Convert.ToBoolean(student_dt.Rows[0]["IsHas504Plan"]);

        this.txt_special_ed_date.Text = student_dt.Rows[0]["SpecialEducationDate"].ToString();
        this.txt_iep_date.Text = student_dt.Rows[0]["IepDate"].ToString();
        this.txt_504_plan_date.Text = student_dt.Rows[0]["Has504PlanDate"].ToString();

        this.txt_birth_place.Text = student_dt.Rows[0]["Birthplace"].ToString();
        this.ddl_birth_country.SelectedValue = student_dt.Rows[0]["BirthCountry"].ToString();

        this.txt_entry_date_district.Text = student_dt.Rows[0]["EntryDateDistrict"].ToString();
        this.txt_entry_date_school.Text = student_dt.Rows[0]["EntryDateSchool"].ToString();

        this.ddl_migrant.SelectedValue = student_dt.Rows[0]["Migrant"].ToString();
        this.txt_migrant_date.Text = student_dt.Rows[0]["MigrantDate"].ToString();

        // Migrant "0" locks the date box and clears the duration. The date text was already filled
        // above, so a stored date still produces a duration below.
        if (this.ddl_migrant.SelectedValue == "0")
        {
            txt_migrant_date.Enabled = false;
            txt_migrant_duration.Text = "";
        }

        string migrant_date = this.txt_migrant_date.Text;
        // Duration is the days since the migrant date divided by 365, rounded to two places. For
        // example, 400 days gives 1.0958…, which rounds to 1.10 and shows as "1.1 years".
        // DateTime.Parse throws on text that is not a date.
        if (migrant_date != "")
        {
            DateTime migrant_calendar_date = DateTime.Parse(migrant_date);

            TimeSpan migrant_days = DateTime.Today - migrant_calendar_date;
            double migrant_years = Math.Round((migrant_days.TotalDays / 365), 2, MidpointRounding.AwayFromZero); //to find years divide by 365

            this.txt_migrant_duration.Text = migrant_years.ToString() + " years";
        }

        this.txt_last_school_attended.Text = student_dt.Rows[0]["LastSchoolAttended"].ToString();
        this.txt_first_enroll_date.Text = student_dt.Rows[0]["ImmigrantFirstEnrollDate"].ToString();

        this.cb_immigrant.Checked = Convert.ToBoolean(student_dt.Rows[0]["IsImmigrant"]);
        this.txt_immigrant_date.Text = student_dt.Rows[0]["ImmigrantDate"].ToString();
        this.txt_immigrant_from.Text = student_dt.Rows[0]["ImmigrantFrom"].ToString();
        this.ddl_homeless.SelectedValue = student_dt.Rows[0]["Homeless"].ToString();

        this.cb_title_one_reading.Checked = Convert.ToBoolean(student_dt.Rows[0]["MN_TitleOneParticipation"]);
        this.cb_title_one_math.Checked = Convert.ToBoolean(student_dt.Rows[0]["IsTitle1Math"]);
        this.cb_title_three.Checked = Convert.ToBoolean(student_dt.Rows[0]["IsTitle3"]);
        this.cb_lep.Checked = Convert.ToBoolean(student_dt.Rows[0]["LepPart"]);

        this.txt_placement_date.Text = student_dt.Rows[0]["EllPlacementDate"].ToString();
        this.txt_exit_date.Text = student_dt.Rows[0]["EllExitDate"].ToString();

        // The ELL/LEP tab is marked from the LEP checkbox alone, not from the placement or exit
        // dates.
        if (cb_lep.Checked == true)
        {
            div_liep_tab_header.InnerHtml = "<span style='background:#ff5959'>***</span> ELL/LEP";
        }
        else
        {
            div_liep_tab_header.Style.Clear();
            div_liep_tab_header.InnerHtml = "ELL/LEP";
        }

        // The combo's value and display text are set separately from the ISO code and name
        // columns. Originals of both are then kept in hidden fields.
        this.wc_language.SelectedValue = student_dt.Rows[0]["LanguageISO"].ToString();

        this.wc_language.Text = student_dt.Rows[0]["LanguageNameISO"].ToString();

        this.hdn_wc_language_orig_value.Value = this.wc_language.SelectedValue;

        // A DBNull language name is shown as an empty combo text, but "English" is recorded as the
        // original text.
        if (Convert.IsDBNull(student_dt.Rows[0]["LanguageNameISO"]) == true)
        {
            this.hdn_wc_language_orig_text.Value = "English";
        }
        else
        {
            this.hdn_wc_language_orig_text.Value = student_dt.Rows[0]["LanguageNameISO"].ToString();
        }


        // Only a stored value of 2 checks a race box; 0, 1 and anything else leave it unchecked.
        this.cb_american_indian.Checked = Convert_SQLTo_MN_Boolean(student_dt.Rows[0], "EthnicityIndian");
        this.cb_asian.Checked = Convert_SQLTo_MN_Boolean(student_dt.Rows[0], "EthnicityAsian");
        this.cb_black.Checked = Convert_SQLTo_MN_Boolean(student_dt.Rows[0], "EthnicityBlack");
        this.cb_pacific.Checked = Convert_SQLTo_MN_Boolean(student_dt.Rows[0], "EthnicityPacificIslander");
        this.cb_white.Checked = Convert_SQLTo_MN_Boolean(student_dt.Rows[0], "EthnicityWhite");
        this.txt_ethnicity.Text = student_dt.Rows[0]["Race"].ToString();
        this.ddl_hispanic.SelectedValue = student_dt.Rows[0]["EthnicityHispanic"].ToString();

        // After the photo is loaded, the lunch-transactions section is hidden, the student panel
        // is redrawn and the picker's typed text is cleared.
        LoadStuPhoto();

        ph_update_lunch_transactions.Visible = false;
        update_panel_students.Update();

        wc_students.Text = "";
    } //end sub LoadStudentInfo

    /// <summary>
    /// Method <c>Convert_SQLTo_MN_Boolean</c>
    ///   Converts from student table in SQL to MN CheckBox.
    ///   Only the MN race true value (2 in SQL) is checked;
    ///   unknown (1 in SQL) and non-specified (0 in SQL) are not.
    /// </summary>
    /// <param name="dr_students"></param>
    /// <param name="raceFieldName"></param>
    /// <returns></returns>
    protected bool Convert_SQLTo_MN_Boolean(DataRow dr_students, string raceFieldName)
    {
        // Only these five race column names are accepted. Any other name calls PromptProgrammer
        // and returns false without reading the row.
        if ((raceFieldName == "EthnicityIndian")
            || (raceFieldName == "EthnicityAsian")
            || (raceFieldName == "EthnicityBlack")
            || (raceFieldName == "EthnicityPacificIslander")
            || (raceFieldName == "EthnicityWhite")
        )
        {
            // The column is read as a 16-bit integer and mapped: 2 gives true, while 0, 1 and any
            // other number give false.
            Int16 sqlRaceValue = Convert.ToInt16(dr_students[raceFieldName]);

            if (sqlRaceValue == 0) //MN Non-specified
            { return false; }
            else if (sqlRaceValue == 1) //unknown in MN meaning it didn't come from MN MARSS
            { return false; }
            else if (sqlRaceValue == 2) //MN race true value
            { return true; }
            else { return false; }
        }
        else 
        {
            SqlGenericFunctions.PromptProgrammer("Invalid type to pass in here.");
            return false; //satisfy compiler
        }
    }

    /// <summary>
    /// Method <c>Convert_MN_Boolean_To_SQL</c> Converts from bool in MN to Int16 in SQL
    /// </summary>
    /// <param name="checkBoxValue"></param>
    /// <param name="raceFieldName"></param>
    /// <returns>0 or 1 or 2 as Int16</returns>
    protected Int16 Convert_MN_Boolean_To_SQL(bool checkBoxValue, string raceFieldName)
    {
        // The same five column names are accepted here. Any other name calls PromptProgrammer and
        // returns 0.
        if ((raceFieldName == "EthnicityIndian")
            || (raceFieldName == "EthnicityAsian")
            || (raceFieldName == "EthnicityBlack")
            || (raceFieldName == "EthnicityPacificIslander")
            || (raceFieldName == "EthnicityWhite")
        )
        {
            // Unchecked maps to 1 and checked maps to 2. A stored 0 that loads as unchecked is
            // therefore written back as 1.
            if (!checkBoxValue) //not checked, in SQL unknown
            { return 1; }
            else if (checkBoxValue) //checked in MN, so race checked
            { return 2; }
            else { return 0; } // MN was neither
        }
        else {
            SqlGenericFunctions.PromptProgrammer("Invalid type to pass in here.");
            return 0; //satisfy compiler
        }

    }


    /// <summary>
    /// Method <c>btn_new_student_Click</c>
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btn_new_student_Click(object sender, EventArgs e)
    {
        // The hidden flag marks new-record mode, and the reference number "0" is placed in both
        // pStuRefNum and the hidden field.
        this.hdn_NewStudent.Value = "1";
        update_panel_students.Update();

        pStuRefNum = "0";
        this.hdn_sturefnum.Value = pStuRefNum;
        // Student navigation and grade filtering are locked, so the user cannot move to another
        // student while the new one is being entered.
        this.wc_students.Enabled = false;

        this.btn_previous_student.Enabled = false;
        this.btn_next_student.Enabled = false;
        this.btn_sturefnum.Enabled = false;
        this.ddl_grades.Enabled = false;

        // The session contact table is cleared, and the contact labels go back to placeholder text
        // with no phones bound.
        SessionContactTable.Clear();

        this.lbl_contact_name.Text = "Contact Name";

        this.lbl_contact_name.ToolTip = "";
        this.lbl_contact_famrefnum.Text = "0";
        this.txt_contact_description.Text = "";
        this.lbl_contact_address1.Text = "Contact Address";
        this.lbl_contact_address2.Text = "Contact Address2";
        this.lbl_contact_CSZ.Text = "Contact City, State, Zip";
        this.rpt_contact_phones.DataSource = "";
        this.rpt_contact_phones.DataBind();
        this.lbl_contact_email.Text = "Contact Email";
        this.lbl_contact_userName.Text = "Contact UserName";
        this.lbl_contact_password.Text = "Contact Password";

        // A new student's contact is forced to type "1", and the type drop-down is locked.
        this.ddl_contact_type.SelectedValue = "1"; //will be primary for new student
        ddl_contact_type.Enabled = false; //cannot change type

        this.cb_in_mailings.Enabled = false;
        this.cb_in_reports.Enabled = false;
        this.cb_lunch_access.Enabled = false;
        this.cb_fees_access.Enabled = false;

        // Mailings and reports start on, lunch and fee access start off, and all four checkboxes
        // are locked.
        this.cb_in_mailings.Checked = true;
        this.cb_in_reports.Checked = true;
        this.cb_lunch_access.Checked = false;
        this.cb_fees_access.Checked = false;

        ph_primary_only.Visible = true; //doesn't allow user to change in mailings, and in reports
        ph_primary_no_lunch.Visible = false;
        ph_primary_no_fee.Visible = false;

        this.btn_contact_change.Enabled = false;
        this.btn_contact_clear.Enabled = false;
        this.btn_contact_copy.Enabled = false;

        //Update ContentPlaceHolder_right
        ContentPlaceHolder Rightholder = (ContentPlaceHolder)this.Page.Master.FindControl("ContentPlaceHolder_right");
        HyperLink hpl_Test = (HyperLink)Rightholder.FindControl("hpl_EditContacts");
        UpdatePanel up = (UpdatePanel)Rightholder.FindControl("up_QuickLinks");
        LinkButton lb_emailContact = (LinkButton)Rightholder.FindControl("lb_emailContact");

        hpl_Test.Enabled = false;
        btn_Save_Contact.Enabled = false;
        hpl_Test.Text = "Add New Contact";
        // The contact-email link is pointed at FamRefNum=0 and disabled until a primary contact
        // exists.
        lb_emailContact.PostBackUrl = "~/MessageCenter.aspx?FamRefNum=0";

        lb_emailContact.ToolTip = "Please select a primary contact to utilize this link";
        lb_emailContact.Enabled = false;
        lb_emailContact.CssClass = "data";

        LoadNewContact();

        SetSiblingDisplay("", "");

        up.Update();
        up_EditContact.Update();

        //update the student contact(s) ddl list
        ddl_contact.Items.Clear();
        ddl_contact.Enabled = false;

        txt_contact_description.Enabled = false;

        LoadContactTypes();
        LoadStudentContacts(); //update the ddl_contact ddl
        LoadStudentBusInfo();
        LoadStudentLunchTransactions();
        LoadDigitalEquity();
        LoadServiceHoursForStudent();

        // The first contact entry is labeled "Primary", and the family number defaults to 1.
        ddl_contact.Items[0].Text = "Primary";
        lbl_contact_family_number.Text = "1"; //default to family number 1

        update_panel_contact.Update();

        //reset all student demographic info, everything is locad, notwithstanding being
        //brand new-but default values for labels and boxes need to be set.

        txt_last_name.Text = ""; txt_first_name.Text = ""; txt_middle_name.Text = ""; txt_suffix_name.Text = ""; ddl_gender.SelectedValue = "";
        // "0" is the selected value for the empty advisor, grade and kindergarten-group choices.
        ddl_advisor.SelectedValue = "0"; ddl_advisor2.SelectedValue = "0"; ddl_student_grade.SelectedValue = "0"; ddl_kindergarten_group.SelectedValue = "0";
        lbl_kindergarten_group.Enabled = true; ddl_kindergarten_group.Enabled = true;

        //New photo reset
        gv_top_photo.DataSource = null;
        gv_top_photo.DataBind();

        gv_photo.DataSource = null;
        up_top_photo.Update();

        //building number
        int bln_pos = 0;

        // When the current building's number is "000", the index is shifted by one. For example, a
        // session buildingIndex of 2 gives bln_pos 3; otherwise bln_pos stays 2.
        if (Lic_Specs.CurrentBuildingSpecs().lic_Number.Equals("000"))
        {
            bln_pos = Convert.ToInt32(Session["buildingIndex"]) + 1; //+1 on purpose to skip over 000
        }
        else
        {
            bln_pos = Convert.ToInt32(Session["buildingIndex"]);
        }
        // The building number goes through int and back to string, so leading zeros are dropped:
        // "005" becomes "5" before it is matched against the drop-down values.
        this.ddl_zenretix_building_number.SelectedValue = Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(bln_pos).lic_Number).ToString();

        this.ddl_zenretix_building_next_year.SelectedValue = Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(bln_pos).lic_Number).ToString();

        Lic_Specs.clsLicSpecs retLic = Lic_Specs.GetABuildingSpecsByIndex(bln_pos); //to get building number
        // The same building spec is fetched again, and its number picks which advisors
        // LoadAdvisors lists.
        int building_number = Convert.ToInt32(retLic.lic_Number);

        LoadAdvisors(building_number);

        // StudentOrAdultRecord runs after the grade is reset to "0" and the advisors are loaded.
        StudentOrAdultRecord();

        //comments defaults
        div_comments_tab_header.Style.Clear();
        div_comments_tab_header.InnerHtml = "Comments";
        rad_txt_comments.Content = "";
        rad_txt_teacher_comments.Content = "";
        div_confidential_tab_header.Style.Clear();
        div_confidential_tab_header.InnerHtml = "Confidental";
        rad_txt_confidential_comments.Content = "";

        //flags demographics defaults
        cb_active.Checked = true;
        // Active, attendance, state reporting, rank and honor roll default to checked; gifted and
        // special considerations default to unchecked.
        cb_attendance.Checked = true;
        cb_state_report.Checked = true;

        cb_rank.Checked = true;

        cb_honor_roll.Checked = true;
        cb_gifted_talented.Checked = false;

        ddl_tag.SelectedValue = "";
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

        ddl_MSG_Lang.SelectedValue = "en-US";

        txt_license_plate_number.Text = "";

        // "---" fills the reference number and student ID boxes, which have no value until the
        // record exists.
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

        cb_ineligible_activity_entry.Checked = false;
        cb_ineligible_activity_participation.Checked = false;
        rad_txt_ineligible_activity_comments.Content = "";

        // The bus and route fields, including morning and afternoon pickup times and locations,
        // are cleared.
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

        //legal info panel
        txt_legal_last_name.Text = "";
        txt_legal_first_name.Text = "";
        txt_legal_middle_name.Text = "";
        txt_legal_suffix_name.Text = "";

        //special ed/liep panel

        //special ed defaults
        div_special_ed_tab_header.Style.Clear();
        div_special_ed_tab_header.InnerHtml = "Spec Ed";
        cb_special_ed.Checked = false;
        cb_iep.Checked = false;
        cb_504_plan.Checked = false;
        txt_special_ed_date.Text = "";
        txt_iep_date.Text = "";
        txt_504_plan_date.Text = "";
        rad_txt_special_ed_comments.Content = "";

        txt_birth_place.Text = "";
        // Defaults for a new record are birth country "US", language "eng" and message language
        // "en-US".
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
        ddl_homeless.SelectedValue = "0";

        //title one
        cb_title_one_reading.Checked = false;
        cb_title_one_math.Checked = false;
        cb_title_three.Checked = false;

        //liep
        cb_lep.Checked = false;
        txt_placement_date.Text = "";
        txt_exit_date.Text = "";

        wc_language.SelectedValue = "eng";

        //removals
        gv_removals.DataSource = "";
        // Binding to an empty string gives zero rows, because a string enumerates its characters.
        // The removals and custom-field grids therefore render empty.
        gv_removals.DataBind();

        //ethnicities/hispanic defaults
        ddl_hispanic.SelectedValue = "0";
        cb_american_indian.Checked = false;
        cb_asian.Checked = false;
        cb_black.Checked = false;
        cb_pacific.Checked = false;
        cb_white.Checked = false;
        txt_ethnicity.Text = "5";  //mn didn't want black in the stu_ethnicity table defaulted

        //custom fields
        gv_custom_fields.DataSource = "";
        gv_custom_fields.DataBind();

        //stop hitting "New Student
        this.btn_new_student.Enabled = false;

        //set focus to the first textbox
        this.txt_last_name.Focus();

    }  //end method btn_new_student_Click


}
