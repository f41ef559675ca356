/*
 * Fills the student edit control with one student's record, chosen in wc_students. If the lookup
 * returns no row, the session student ID is cleared and the page reloads its own URL. Otherwise
 * each column of the first row is copied into the matching text box, drop-down list, check box or
 * rich editor. The school-specs year held in session decides which preschool, military-status, ESA
 * and diploma sections show. Extra queries supply school default kindergarten literacy
 * assessments, medical plans, medical attachments and the ELL drop-down contents. Loaded values
 * are copied into hidden fields before any control is changed, and the update panel is refreshed
 * at the end.
 */
using System;
using System.Configuration;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using System.Drawing;

using TelmeLio;
using NorleTro;

using MySql.Data.MySqlClient;
using GalmeNia; // email, sms sender
using Telerik.Web.UI;
using System.Linq;
using ZENRETIXSystemOptions;
using BririVio;

public partial class controls_student_data_ia : System.Web.UI.UserControl
{
    /// <summary>
    /// Loads the selected student into the form. It reads the privilege levels passwords_Privs and
    /// sensitive_Privs, which must already be set. It writes pStuRefNum, IsKGLitStuOverride and
    /// InitialKGLitAssessment as side effects. Every column is read from row 0 only, so any further
    /// rows in the result are ignored. The Convert.ToBoolean and Convert.ToDecimal calls throw on
    /// DBNull, so those columns are expected to hold values.
    /// </summary>
    protected void LoadStudentInfo()
    {
        // The combo's value is passed to the lookup as is, even when it is empty.
        string selectedStuRefNum = wc_students.SelectedValue;

        DataTable _dt = LoadStudentInfoByID(selectedStuRefNum);

        // No row means the reference number matched nothing. Clearing Session["studentID"] and
        // redirecting to the current absolute URL restarts the page. A one-argument
        // Response.Redirect ends the response, so nothing below runs in that case.
        if (_dt.Rows.Count == 0)
        {
            Session["studentID"] = null;
            Response.Redirect(Request.Url.AbsoluteUri);
        }
        else
        {
            // The reference number is stored in the field, a hidden field and two session keys, so
            // the rest of the page and later requests in the session point at the same student.
            pStuRefNum = _dt.Rows[0]["StuRefNum"].ToString();
            hdn_sturefnum.Value = pStuRefNum;
            Session["studentQuickViewRefNum"] = pStuRefNum;
            Session["addstudentRefNum"] = pStuRefNum;
            txt_student_update_date.Text = _dt.Rows[0]["StudentUpdateDate"].ToString();
            txt_stucontactrefother_update_date.Text = _dt.Rows[0]["StuContactRefOtherUpdateDate"].ToString();
            txt_last_name.Text = _dt.Rows[0]["LastName"].ToString();
            txt_first_name.Text = _dt.Rows[0]["FirstName"].ToString();
            txt_middle_name.Text = _dt.Rows[0]["MiddleName"].ToString();
            txt_suffix_name.Text = _dt.Rows[0]["SuffixName"].ToString();
            string studentGender = _dt.Rows[0]["Gender"].ToString();

            /* 
             * SEPS-54
             * Only show Gender value "X" if client feature is on 
             * If the feature is off, a stored "X" is shown as no selection
            */
            bool ifShowGenderX = Common_thread_safe.IsShowGenderXForClient(new MySqlConnection(TelmeLio.DataAccess.ConnectionString()));

            // With the feature off, a stored "X" selects the empty item in both gender lists. Any
            // other stored value, such as "F", is selected unchanged whether or not the feature is
            // on.
            if (!ifShowGenderX && studentGender == "X")
            {
                ddl_gender_top.SelectedValue = "";
                ddl_gender_sensitive.SelectedValue = "";
            }
            else
            {
                ddl_gender_top.SelectedValue = studentGender;
                ddl_gender_sensitive.SelectedValue = studentGender;
            }

            string _kg_group = _dt.Rows[0]["KindergartenGroup"].ToString();
            string adultPriceGroup = _dt.Rows[0]["AdultPriceGroupID"].ToString();
            string zenretixBuildingNumber = _dt.Rows[0]["DbBuildingNumber"].ToString();
            // DbBuildingNumber must be a numeric string within Int16 range, or Convert throws. The
            // number picks the per-building school data table used further down.
            int buildingNumber = Convert.ToInt16(zenretixBuildingNumber);

            cb_attended_preschool.Checked = Convert.ToBoolean(_dt.Rows[0]["PreschoolAttendanceCheck"]);
            ddl_preschool_attendance.SelectedValue = _dt.Rows[0]["PreschoolAttendance"].ToString();
            ddl_statewide_voluntary_preschool.SelectedValue = _dt.Rows[0]["StateWideVoluntaryPreschool"].ToString();
            ddl_pk_funded_by_head_start.SelectedValue = _dt.Rows[0]["PkFundedBy_HeadStart"].ToString();
            ddl_pk_funded_by_cdcc.SelectedValue = _dt.Rows[0]["PkFundedBy_CDCC"].ToString();
            ddl_pk_funded_by_empowerment.SelectedValue = _dt.Rows[0]["PkFundedBy_Empowerment"].ToString();
            ddl_pk_funded_by_parent.SelectedValue = _dt.Rows[0]["PkFundedBy_Parent"].ToString();
            ddl_pk_funded_by_title_I.SelectedValue = _dt.Rows[0]["PkFundedBy_Title1"].ToString();
            ddl_pk_funded_by_swvpp.SelectedValue = _dt.Rows[0]["PkFundedBy_SWVPP"].ToString();
            ddl_pk_funded_by_other.SelectedValue = _dt.Rows[0]["PkFundedBy_Other"].ToString();

            ddl_preschool_program_standards.SelectedValue = _dt.Rows[0]["PreschoolStandards"].ToString();
            ddl_preschool_program_one_type.SelectedValue = _dt.Rows[0]["PreschoolProgramOneType"].ToString();
            ddl_preschool_program_two_type.SelectedValue = _dt.Rows[0]["PreschoolProgramTwoType"].ToString();

            // "N1" formats with one decimal place and culture group separators: 2.5 gives "2.5", 3
            // gives "3.0" and 1234.56 gives "1,234.6" under an en-US culture.
            decimal _Pk1Hours = Convert.ToDecimal(_dt.Rows[0]["PreschoolProgramOneHours"]);
            txt_preschool_program_one_hours.Text = _Pk1Hours.ToString("N1");

            decimal _Pk2Hours = Convert.ToDecimal(_dt.Rows[0]["PreschoolProgramTwoHours"]);
            txt_preschool_program_two_hours.Text = _Pk2Hours.ToString("N1");

            txt_preschool_program_one_session.Text = _dt.Rows[0]["PreschoolProgramOneSession"].ToString();
            txt_preschool_program_two_session.Text = _dt.Rows[0]["PreschoolProgramTwoSession"].ToString();

            // A missing session value converts to 0. The page then behaves as for a year before
            // 2012 in every year check below.
            short _schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

            // Before 2012, the single preschool section and the full-academic-year list show. From
            // 2012 on, the two separate preschool program sections show instead.
            if (_schoolSpecsYear < 2012)
            {
                ph_preschool_pre2012.Visible = true;
                ph_full_academic_year.Visible = true;
                ph_preschool_program_one.Visible = false;
                ph_preschool_program_two.Visible = false;
            }
            else
            {
                ph_preschool_pre2012.Visible = false;
                ph_full_academic_year.Visible = false;
                ph_preschool_program_one.Visible = true;
                ph_preschool_program_two.Visible = true;
            }

            // The drop-down and check box never show together. For 2015 and 2025 the drop-down
            // shows, for 2020 the check box shows, and for 2012 neither shows.
            ph_military_connected_status_drop_down_list.Visible = (_schoolSpecsYear > 2012 && _schoolSpecsYear < 2017) || (_schoolSpecsYear >= 2025);
            ph_military_connected_status_checkbox.Visible = _schoolSpecsYear >= 2017 && _schoolSpecsYear < 2025;

            // The building is derived from the reference number through the Student helper, not
            // from the row's DbBuildingNumber column.
            bool is_nonpublic = CalroLin.Iowa.IsIowaNonpublicSchool(Student.GetBuildingNumberFromStuRefNum(pStuRefNum));

            // ESA funding shows only from 2023 on, and only for a building that CalroLin.Iowa
            // reports as nonpublic.
            ph_esa_funded.Visible = _schoolSpecsYear >= 2023 && is_nonpublic;

            // Years before 2011 keep whatever label text the markup supplies.
            if (_schoolSpecsYear >= 2011)
            {
                lbl_pk_funded_by_cdcc.Text = "PK Funded by Shared Visions:";
            }

            if (_schoolSpecsYear >= 2012)
            {
                lbl_pk_funded_by_empowerment.Text = "PK Funded by Early Childhood Iowa (ECI):";
            }

            // Cleared first so that the flag reflects only this student: it ends true only when
            // the student row carries its own assessment.
            IsKGLitStuOverride = false;

            InitialKGLitAssessment = _dt.Rows[0]["KindergartenLiteracyAssessment"].ToString(); // "0" is treated as "99"
            if (InitialKGLitAssessment == "0")
            {
                InitialKGLitAssessment = "99";
            }

            ddl_kg_literacy_assessment.SelectedValue = InitialKGLitAssessment;

            // A value other than "99" comes from the student row and wins. Only a kindergarten
            // student (grade "0") with no own value falls back to the school default. Any other
            // grade keeps "99".
            if (ddl_kg_literacy_assessment.SelectedValue != "99") // 99 is CA "No assessment selected"
            {
                IsKGLitStuOverride = true;
            }
            else if (_dt.Rows[0]["Grade"].ToString() == "0") // pull from school defaults
            {
                // The school data table name depends on the building number converted above.
                string schoolsdtablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData", buildingNumber);

                string gradeLevelPlacementTablename = "Static_GradeLevelPlacementCodes_IA";
                string KGLitTablename = "static_KindergartenLiteracyAssessments_ia";

                string sdKindergartenGroup = _dt.Rows[0]["KindergartenGroup"].ToString();

                // Finds the school data line whose LineNumber equals the student's kindergarten
                // group. The assessment join keeps only rows valid for the specs year, and a NULL
                // start or end counts as open. For year 2020, a row starting 2018 with a NULL end
                // matches. Because both joins are LEFT JOINs, the school line is returned even
                // when no assessment matches. The code then reads SchoolGradeData02 from that
                // line, not the joined state code.
                DataTable dtKGLitAssessment = DataAccess.RunSqlQuerywithDataTable(
                    "Select s.LineNumber," +
                    "  s.GradeLevel," +
                    "  s.SchoolGradeData01," +
                    "  s.SchoolGradeData02," +
                    "  s.YearCapture," +
                    "  ka.AssessmentStateCode" +
                    "  FROM " + schoolsdtablename + " s" +
                    "  LEFT JOIN " + gradeLevelPlacementTablename + " sg" +
                    "  ON sg.GradeCode = s.SchoolGradeData01" +
                    "  LEFT JOIN " + KGLitTablename + " ka" +
                    "  ON ka.AssessmentStateID = s.SchoolGradeData02" +
                    "  AND (ka.StartYearAsOfFall IS NULL OR ka.StartYearAsOfFall <= " + _schoolSpecsYear + ")" +
                    "  AND (ka.EndYearAsOfFall IS NULL OR ka.EndYearAsOfFall >= " + _schoolSpecsYear + ")" +
                    "  WHERE s.LineNumber = " + sdKindergartenGroup + ";");


                // With no matching school line, the selection stays at "99" and the override flag
                // stays false.
                if (dtKGLitAssessment.Rows.Count > 0)
                {
                    string sdKGLitAssessment = dtKGLitAssessment.Rows[0]["SchoolGradeData02"].ToString();

                    if (sdKGLitAssessment == "0")
                    {
                        sdKGLitAssessment = "99";
                    }

                    // InitialKGLitAssessment takes the default as well, so the starting value
                    // recorded for this load matches what the list shows.
                    ddl_kg_literacy_assessment.SelectedValue = sdKGLitAssessment;
                    InitialKGLitAssessment = sdKGLitAssessment;
                }
            }

            txt_swvpp_hours.Text = _dt.Rows[0]["SwvppHours"].ToString();
            txt_swvpp_parent_paid_tuition.Text = _dt.Rows[0]["SwvppParentPaidTuition"].ToString();
            txt_swvpp_empowerment_tuition_assistance.Text = _dt.Rows[0]["SwvppEmpowermentTuitionAssistance"].ToString();

            // An empty adult price group becomes "0" before it is stored in the hidden field and
            // selected.
            if (adultPriceGroup == "") { adultPriceGroup = "0"; }

            string student_grade = _dt.Rows[0]["Grade"].ToString();

            // set hidden fields for original values to allow them to be stored for class schedule BEFORE performing any changes
            // 
            // price group/kg group changes are kept in hidden fields only and are no longer propagated
            // automatically to the class schedules of an enrolled student.
            hdn_name_original.Value = txt_last_name.Text + ", " + txt_first_name.Text + " " + txt_middle_name.Text + " " + txt_suffix_name.Text;
            // Grade, price group and building are captured here, before the grade and group lists
            // below are changed.
            hdn_grade_original.Value = student_grade;
            hdn_adult_price_group_original.Value = adultPriceGroup;
            hdn_zenretix_building_number_original.Value = zenretixBuildingNumber;

            // Adults (grade "98") get a price group and leave the kindergarten group list
            // untouched. Every other grade gets a kindergarten group and leaves the price group
            // list untouched.
            if (student_grade == "98") // 98 is Adult
            {
                ddl_student_grade.SelectedValue = "98";
                ddl_price_group.SelectedValue = adultPriceGroup;
            }
            else
            {
                ddl_student_grade.SelectedValue = student_grade;
                ddl_kindergarten_group.SelectedValue = _kg_group;
            }

            // Medical plans live in a per-year table, and the same name is used below to match
            // attachments.
            string tbl_medyear = SqlTableDefinitions.GetAYearTablename("student_medical_emergency_plans");

            // Only plans not flagged as deleted are returned, newest DateEntered first.
            // DateEntered is formatted as zero-padded month, day and four-digit year.
            string mysql_query_medical = "SELECT m.AutoSequenceID , m.StuRefNum , m.EnteredBy , DATE_FORMAT(m.DateEntered, '%m/%d/%Y') AS DateEntered , m.IsSharedWithTeachers , m.Narrative , m.OriginalEntryDate , DATE_FORMAT(m.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + tbl_medyear + " m WHERE m.StuRefNum = " + pStuRefNum + " AND m.IsBeenDeleted=0 ORDER BY m.DateEntered DESC;";

            DataTable _dt_med = DataAccess.RunSqlQuerywithDataTable(mysql_query_medical);

            string uploadedfilestablename = "uploadedfiles";
            // Attachments count only when their TableName equals this year's medical table and
            // they are not deleted.
            DataTable dtMedicalAttachment = DataAccess.RunSqlQuerywithDataTable("SELECT FileUploadID , FileName FROM " + uploadedfilestablename + " WHERE StuRefNum = " + pStuRefNum + " AND TableName = '" + tbl_medyear + "' AND isDeleted = 0;");

            // Both red-cross icons start hidden and turn on together. The trigger is a non-blank
            // narrative on the newest plan, or at least one attachment. Narratives on older plans
            // are not checked.
            img_redcross2.Visible = false;
            img_redcross.Visible = false;

            if (_dt_med.Rows.Count > 0 && _dt_med.Rows[0]["Narrative"].ToString().Trim().Length > 0)
            {
                img_redcross.Visible = true;
                img_redcross2.Visible = true;
            }

            if (dtMedicalAttachment.Rows.Count > 0)
            {
                img_redcross.Visible = true;
                img_redcross2.Visible = true;
            }

            // Converting through Int32 turns the column into a plain integer string, so it can
            // match the list item values.
            string stateBuilding = Convert.ToInt32(_dt.Rows[0]["BuildingNumber"]).ToString();

            // Setting a DropDownList value that is not among its items throws. The catch adds an
            // item labelled invalid that carries the stored value, so the value stays selected and
            // visible instead of being lost.
            try
            {
                ddl_state_reporting_building_number.SelectedValue = stateBuilding;
            }
            catch (Exception)
            {
                ListItem _li_stateBuilding = new ListItem();
                _li_stateBuilding.Text = "Value of '" + stateBuilding + "' is Invalid.";
                _li_stateBuilding.Value = stateBuilding;

                ddl_state_reporting_building_number.Items.Add(_li_stateBuilding);
                ddl_state_reporting_building_number.SelectedValue = stateBuilding;
            }

            string zenretixBuilding = _dt.Rows[0]["DbBuildingNumber"].ToString();
            // The next-year building list starts on the same building as the current one.
            ddl_zenretix_building_number.SelectedValue = zenretixBuilding;
            ddl_zenretix_building_next_year.SelectedValue = zenretixBuilding;

            // Advisors are loaded for this building first, because the homeroom values below can
            // only be selected once the items exist.
            LoadAdvisors(Convert.ToInt32(zenretixBuilding));

            ddl_advisor.SelectedValue = _dt.Rows[0]["Homeroom"].ToString();
            ddl_advisor2.SelectedValue = _dt.Rows[0]["Homeroom2"].ToString();

            // Both editors get sanitized HTML. The Comments tab header gets a red marker when
            // either editor has content.
            rad_txt_comments.Content = Common_thread_safe.SanitizeRadEditorHtml(_dt.Rows[0]["Comments"].ToString());
            rad_txt_teacher_comments.Content = Common_thread_safe.SanitizeRadEditorHtml(_dt.Rows[0]["TeacherComments"].ToString());

            if (rad_txt_comments.Content.Length > 0 || rad_txt_teacher_comments.Content.Length > 0)
            {
                div_comments_tab_header.InnerHtml = "<span style='background:#ff5959'>***</span> Comments";
            }
            else
            {
                // Clearing the inline style on the empty branch resets the tab header's inline
                // styling.
                div_comments_tab_header.Style.Clear();
                div_comments_tab_header.InnerHtml = "Comments";
            }

            rad_txt_confidential_comments.Content = Common_thread_safe.SanitizeRadEditorHtml(_dt.Rows[0]["ConfidentialComments"].ToString());

            if (rad_txt_confidential_comments.Content.Length > 0)
            {
                div_confidential_tab_header.InnerHtml = "<span style='background:#ff5959'>***</span> Confidential";
            }
            else
            {
                div_confidential_tab_header.Style.Clear();
                div_confidential_tab_header.InnerHtml = "Confidential";
            }

            // Must run before the Spec Ed header check below, which counts the rows this fills
            // into gv_sec_file.
            LoadSpecialEdCommentFiles();
            cb_share_special_ed_comment_with_teachers.Checked = Convert.ToBoolean(_dt.Rows[0]["ShareSpecialEdCommentsWithTeachers"]);

            rad_txt_special_ed_comments.Content = Common_thread_safe.SanitizeRadEditorHtml(_dt.Rows[0]["SpecialEdComments"].ToString());

            //for some reason comments field was saving blank lines as <br />, this only retroactively fixes the display
            if (rad_txt_special_ed_comments.Content == "<br />")
            {
                rad_txt_special_ed_comments.Content = "";
            }

            // The header is marked when there is special-ed text or at least one special-ed file.
            if (rad_txt_special_ed_comments.Content.Length > 0 || gv_sec_file.Rows.Count > 0)
            {
                div_special_ed_tab_header.InnerHtml = "<span style='background:#ff5959'>***</span> Spec Ed";
            }
            else
            {
                div_special_ed_tab_header.Style.Clear();
                div_special_ed_tab_header.InnerHtml = "Spec Ed";
            }

            cb_active.Checked = Convert.ToBoolean(_dt.Rows[0]["IsMember"]);
            // The raw column text is kept in a hidden field alongside the check box state.
            hdn_ActiveStatus.Value = _dt.Rows[0]["IsMember"].ToString();

            cb_attendance.Checked = Convert.ToBoolean(_dt.Rows[0]["IncludeInAttendance"]);
            cb_attendance_summer.Checked = Convert.ToBoolean(_dt.Rows[0]["IncludeInAttendanceSummer"]);
            cb_state_report.Checked = Convert.ToBoolean(_dt.Rows[0]["IsIncludeInStateReporting"]);
            hdn_IsStateReport.Value = _dt.Rows[0]["IsIncludeInStateReporting"].ToString();

            // Defaults to "False" on every load, so a student who was an adult earlier in the
            // page's life is not left flagged.
            hdn_AdultStatus.Value = "False";

            if (_dt.Rows[0]["Grade"].ToString().Equals("98"))
            {
                hdn_AdultStatus.Value = "True"; //set hidden field to tell whether student is an Adult-98
            }

            cb_rank.Checked = Convert.ToBoolean(_dt.Rows[0]["IsRanked"]);
            cb_honor_roll.Checked = Convert.ToBoolean(_dt.Rows[0]["IsInHonorRoll"]);
            cb_gifted_talented.Checked = Convert.ToBoolean(_dt.Rows[0]["IsGifted"]);
            cb_special_considerations.Checked = Convert.ToBoolean(_dt.Rows[0]["IsSpecialConsiderations"]);

            txt_birth_date.Text = _dt.Rows[0]["DateOfBirth"].ToString();
            txt_grad_date.Text = _dt.Rows[0]["GraduationDate"].ToString();

            // A non-empty age is wrapped in parentheses, so "15" shows as "(15)". An empty age
            // shows nothing.
            string _tmpAge = _dt.Rows[0]["CurrentAge"].ToString();
            if (_tmpAge == "")
            {
                lbl_age.Text = _tmpAge;
            }
            else
            {
                lbl_age.Text = "(" + _tmpAge + ")";
            }

            txt_stu_uname.Text = _dt.Rows[0]["Username"].ToString();
            hdn_username_original.Value = _dt.Rows[0]["Username"].ToString();

            // Decryption runs only for a non-empty stored value. The key is chosen by the
            // NextSteps application ID converted to a short.
            string tmpEncryptedPassword = _dt.Rows[0]["StudentPassword"].ToString();
            string tmpDecryptedPassword = "";
            if (tmpEncryptedPassword != "")
            {
                tmpDecryptedPassword = AESEncryption.DecryptPassword(tmpEncryptedPassword, Convert.ToInt16(AESEncryption.AppAESIDs.NextSteps));
            }

            txt_password.Text = tmpDecryptedPassword;

            ddl_sex_top.SelectedValue = _dt.Rows[0]["BirthSex"].ToString();
            ddl_sex_sensitive.SelectedValue = _dt.Rows[0]["BirthSex"].ToString();

            // if passwords priv=3 totally hide pw, priv=2 gray out, so we need the ability to enable/disable the password text box & show/hide the password for certain situations
            if (passwords_Privs == 3)
            {
                // The decrypted password is placed in the box first. At level 3 it is replaced by
                // the placeholder and the box is disabled. At level 2 the real text stays but
                // cannot be edited. Any other level leaves the box editable.
                txt_password.Text = "xxxx";
                txt_password.Enabled = false;
            }
            else if (passwords_Privs == 2)
            {
                txt_password.Enabled = false;
            }

            // Both e-mail addresses are trimmed; the cell number is shown as stored.
            txt_email.Text = _dt.Rows[0]["EmailAddress"].ToString().Trim();
            txt_email2.Text = _dt.Rows[0]["EmailAddress2"].ToString().Trim();
            txt_cell_number.Text = _dt.Rows[0]["CellPhoneNumber"].ToString();

            hdn_sms_gateway.Value = _dt.Rows[0]["SMS_Gateway"].ToString();
            cb_student_phone_IsSMS.Checked = Convert.ToBoolean(_dt.Rows[0]["IsSMS"]);
            cb_student_phone_IsEmergency.Checked = Convert.ToBoolean(_dt.Rows[0]["IsEmergency"]);
            cb_student_phone_IsStudentRelated.Checked = Convert.ToBoolean(_dt.Rows[0]["IsStudentRelated"]);
            cb_student_phone_IsGeneralInfo.Checked = Convert.ToBoolean(_dt.Rows[0]["IsGeneralInfo"]);

            ddl_tag.SelectedValue = _dt.Rows[0]["TagNumber"].ToString();
            // Trimmed so that stored padding still matches a list item value.
            ddl_MSG_Lang.SelectedValue = _dt.Rows[0]["MessageCenterLang"].ToString().Trim();

            if (GoogleTranslation.IsMultiLanguageClient())
            {
                pnl_MSG_lang.Visible = true;
            }
            else
            {
                pnl_MSG_lang.Visible = false;
            }

            txt_license_plate_number.Text = _dt.Rows[0]["LicensePlateNumber"].ToString();
            txt_sturefnum.Text = _dt.Rows[0]["StuRefNum"].ToString();
            // The original reference number box keeps the loaded value, while txt_sturefnum can be
            // edited.
            txt_original_sturefnum.Text = _dt.Rows[0]["StuRefNum"].ToString();
            txt_student_id.Text = _dt.Rows[0]["StudentID"].ToString();
            txt_ssn.Text = _dt.Rows[0]["SocialSecurityNumber"].ToString();
            txt_marss_id.Text = _dt.Rows[0]["MarssAlternateID"].ToString();
            txt_state_id.Text = _dt.Rows[0]["GeneralStateID"].ToString();
            // The loaded state ID is kept in a hidden field alongside the editable box.
            hdn_stateid_original.Value = txt_state_id.Text;

            txt_locker.Text = _dt.Rows[0]["LockerNumber"].ToString();
            txt_combo.Text = _dt.Rows[0]["LockerCombination"].ToString();
            txt_bus.Text = _dt.Rows[0]["BusNumber"].ToString();

            txt_resident_status.Text = _dt.Rows[0]["ResidentStatus"].ToString();
            txt_transported.Text = _dt.Rows[0]["Transported"].ToString();
            ddl_coordinated_early_intervening_services.SelectedValue = _dt.Rows[0]["EarlyInterveningServices"].ToString();
            txt_isaspClaimCode.Text = _dt.Rows[0]["ISASPClaimCode"].ToString();

            cb_ineligible_activity_entry.Checked = Convert.ToBoolean(_dt.Rows[0]["IsIneligibleActivityEntry"]);
            // Each ineligibility check box turns red when set and black when clear.
            if (Convert.ToBoolean(_dt.Rows[0]["IsIneligibleActivityEntry"]) == true)
            {
                cb_ineligible_activity_entry.ForeColor = Color.Red;
            }
            else
            {
                cb_ineligible_activity_entry.ForeColor = Color.Black;
            }
            cb_ineligible_activity_participation.Checked = Convert.ToBoolean(_dt.Rows[0]["IsIneligibleActivityParticipation"]);
            if (Convert.ToBoolean(_dt.Rows[0]["IsIneligibleActivityParticipation"]) == true)
            {
                cb_ineligible_activity_participation.ForeColor = Color.Red;
            }
            else
            {
                cb_ineligible_activity_participation.ForeColor = Color.Black;
            }
            rad_txt_ineligible_activity_comments.Content = Common_thread_safe.SanitizeRadEditorHtml(_dt.Rows[0]["IneligibleActivityComments"].ToString());

            // When neither ineligibility flag is set, the stored comment is not shown in the
            // editor at all.
            if (cb_ineligible_activity_entry.Checked == false && cb_ineligible_activity_participation.Checked == false)
            {
                rad_txt_ineligible_activity_comments.Content = "";
            }

            txt_legal_last_name.Text = _dt.Rows[0]["LegalLastName"].ToString();
            txt_legal_first_name.Text = _dt.Rows[0]["LegalFirstName"].ToString();
            txt_legal_middle_name.Text = _dt.Rows[0]["LegalMiddleName"].ToString();
            txt_legal_suffix_name.Text = _dt.Rows[0]["LegalSuffixName"].ToString();

            string _lunchStatusCode = _dt.Rows[0]["LunchStatus"].ToString();

            // The raw stored code is kept before the blank value is mapped to "P" below.
            hdn_lunch_status_code_original.Value = _lunchStatusCode; //Hidden value to store original value on page load

            // An empty code selects "P". A code of "A" leaves the list's own current selection in
            // place. Any other code is selected directly.
            if (_lunchStatusCode == "")
            {
                ddl_lunch_status.SelectedValue = "P";
            }
            else if (_lunchStatusCode != "A")
            {
                ddl_lunch_status.SelectedValue = _lunchStatusCode;
            }

            // VALIDATION for email
            string email_1_clientid;
            string hdn_name_1;
            string lbl_email_1;

            email_1_clientid = txt_email.ClientID.ToString();
            hdn_name_1 = hdn_email1.ClientID.ToString();
            lbl_email_1 = lbl_email.ClientID.ToString();

            // On blur, the client script receives the label, text box and hidden field client IDs,
            // in that order.
            txt_email.Attributes.Add("onblur", " return IsEmailStudentData('" + lbl_email_1 + "', '" + email_1_clientid + "', '" + hdn_name_1 + "');");

            string email_2_clientid;
            string hdn_name_2;
            string lbl_email_2;

            email_2_clientid = txt_email2.ClientID.ToString();
            hdn_name_2 = hdn_email2.ClientID.ToString();
            lbl_email_2 = lbl_email2.ClientID.ToString();

            txt_email2.Attributes.Add("onblur", " return IsEmailStudentData('" + lbl_email_2 + "', '" + email_2_clientid + "', '" + hdn_name_2 + "');");


            // Adults never see the lunch section.
            if (student_grade == "98")
            {
                ph_lunch_status.Visible = false;
            }
            else
            {
                // this license setting is deprecated as the new system does iowa claiming/not claiming, so lunch status is either F or S always
                // only keeping it around for purposes of displaying helpful info on the lunch status drop down list and making it disabled for
                // those who do have it turned on
                bool lic_lunch = Lic_Specs.CurrentBuildingSpecs().lic_Lunch;

                ph_lunch_status.Visible = true;


                if (lic_lunch)
                {
                    // When the building license flag is on, the list is locked and the info label
                    // shows. Otherwise only sensitive-data privilege level 1 may edit it.
                    ddl_lunch_status.Enabled = false;
                    lbl_lunch_status_info.Visible = true;
                }
                else
                {
                    ddl_lunch_status.Enabled = sensitive_Privs == 1;
                    lbl_lunch_status_info.Visible = false; // normally this stays visible from setting in .aspx page but must turn off here for those who have it turned off            
                }
            }

            cb_special_ed.Checked = Convert.ToBoolean(_dt.Rows[0]["IsSpecialEducation"]);
            ddl_special_ed_level.SelectedValue = _dt.Rows[0]["SpecialEdLevel"].ToString();
            ddl_iep_ia.SelectedValue = _dt.Rows[0]["IepValue"].ToString();
            cb_504_plan.Checked = Convert.ToBoolean(_dt.Rows[0]["IsHas504Plan"]);

            txt_special_ed_date.Text = _dt.Rows[0]["SpecialEducationDate"].ToString();
            txt_iep_date.Text = _dt.Rows[0]["IepDate"].ToString();
            txt_iep_staffed_out_date.Text = _dt.Rows[0]["IepStaffedOutDate"].ToString();
            txt_iep_renewal_date.Text = _dt.Rows[0]["IepEndDate"].ToString();
            txt_504_plan_date.Text = _dt.Rows[0]["Has504PlanDate"].ToString();


            txt_birth_place.Text = _dt.Rows[0]["Birthplace"].ToString();
            ddl_birth_country.SelectedValue = _dt.Rows[0]["BirthCountry"].ToString();

            txt_entry_date_district.Text = _dt.Rows[0]["EntryDateDistrict"].ToString();
            txt_entry_date_school.Text = _dt.Rows[0]["EntryDateSchool"].ToString();
            ddl_migrant.SelectedValue = _dt.Rows[0]["Migrant"].ToString();
            txt_migrant_date.Text = _dt.Rows[0]["MigrantDate"].ToString();
            txt_home_language_survey_date.Text = _dt.Rows[0]["HomeLanguageSurveyDate"].ToString();
            ddl_home_language_identifier.SelectedValue = _dt.Rows[0]["HomeLanguageIdentifier"].ToString();
            // Setting migrant date field to display given there are values in the space provided, as well as dynamically calculating the migrant duration field based on the migrant date
            if (ddl_migrant.SelectedValue == "0")
            {
                // A migrant value of "0" disables the date box and blanks the duration.
                txt_migrant_date.Enabled = false;
                txt_migrant_duration.Text = "";
            }

            // The duration is still computed whenever a date is present, even after the "0" branch
            // above blanked it. DateTime.Parse uses the current culture. Example: 547 days ago
            // gives 547 / 365 = 1.4986, rounded to 1.5, shown as "1.5 years". A span of exactly
            // 730 days shows "2 years".
            string tmpMigDate = txt_migrant_date.Text;
            if (tmpMigDate != "")
            {
                DateTime migrantDate = DateTime.Parse(tmpMigDate);
                TimeSpan span = DateTime.Today - migrantDate;
                double due = span.TotalDays / 365.0;
                double tmpVal2 = Math.Round(due, 2, MidpointRounding.AwayFromZero);
                txt_migrant_duration.Text = tmpVal2 + " years";
            }

            txt_last_school_attended.Text = _dt.Rows[0]["LastSchoolAttended"].ToString();
            txt_first_enroll_date.Text = _dt.Rows[0]["ImmigrantFirstEnrollDate"].ToString();
            cb_immigrant.Checked = Convert.ToBoolean(_dt.Rows[0]["IsImmigrant"]);
            txt_immigrant_date.Text = _dt.Rows[0]["ImmigrantDate"].ToString();
            txt_immigrant_from.Text = _dt.Rows[0]["ImmigrantFrom"].ToString();

            ddl_homeless.SelectedValue = _dt.Rows[0]["Homeless"].ToString();
            ddl_homeless_student_served.SelectedValue = _dt.Rows[0]["HomelessServedThroughMcKinneyVento"].ToString();

            ddl_unaccompanied_youth.SelectedValue = _dt.Rows[0]["UnaccompaniedYouth"].ToString();

            cb_title_one_reading.Checked = Convert.ToBoolean(_dt.Rows[0]["MN_TitleOneParticipation"]);
            cb_title_one_math.Checked = Convert.ToBoolean(_dt.Rows[0]["IsTitle1Math"]);
            ddl_title_one_school_choice.SelectedValue = _dt.Rows[0]["Title1SchoolChoiceStatus"].ToString();
            txt_title_one_school_choice_school.Text = _dt.Rows[0]["Title1SchoolChoiceSchool"].ToString();
            ddl_title_one_supplemental_services.SelectedValue = _dt.Rows[0]["IA_d0305_SupplementalServices"].ToString();

            // An ELL status not present in the list throws, and the catch falls back to "99".
            try
            {
                ddl_ell_status.SelectedValue = _dt.Rows[0]["LepPart"].ToString();
            }
            catch
            {
                ddl_ell_status.SelectedValue = "99";
            }

            ddl_reason_no_elda.SelectedValue = _dt.Rows[0]["ReasonNoAssessment_ELDA"].ToString();

            txt_date_parent_waived_liep_services.Text = _dt.Rows[0]["EllDateParentWaived"].ToString();
            txt_placement_date.Text = _dt.Rows[0]["EllPlacementDate"].ToString();
            txt_exit_date.Text = _dt.Rows[0]["EllExitDate"].ToString();
            txt_ell_monitor_year_one_date.Text = _dt.Rows[0]["EllMonitorYearOneEndDate"].ToString();
            txt_ell_monitor_year_two_date.Text = _dt.Rows[0]["EllMonitorYearTwoEndDate"].ToString();
            txt_ell_returned_to_program_date.Text = _dt.Rows[0]["DateReenteredLiepProgram"].ToString();
            txt_ell_monitor_year_one_teacher.Text = _dt.Rows[0]["EllMonitorYearOneTeacher"].ToString();
            txt_ell_monitor_year_two_teacher.Text = _dt.Rows[0]["EllMonitorYearTwoTeacher"].ToString();
            lbl_ell_monitor_year_one_teacher_name.Text = _dt.Rows[0]["EllMonitorYearOneTeacherName"].ToString();
            lbl_ell_monitor_year_two_teacher_name.Text = _dt.Rows[0]["EllMonitorYearTwoTeacherName"].ToString();
            ddl_ell_monitor_year_one_decision.SelectedValue = _dt.Rows[0]["EllMonitorYearOneDecision"].ToString();
            ddl_ell_monitor_year_two_decision.SelectedValue = _dt.Rows[0]["EllMonitorYearTwoDecision"].ToString();

            // Any ELL status other than "99" marks the LIEP tab header.
            if (ddl_ell_status.SelectedValue != "99")
            {
                div_liep_tab_header.InnerHtml = "<span style='background:#ff5959'>***</span> LIEP";
            }
            else
            {
                div_liep_tab_header.Style.Clear();
                div_liep_tab_header.InnerHtml = "LIEP";
            }

            // The placement instrument list is bound before its value is selected, because the
            // selection needs the items to exist.
            DataTable dt_ell_placement = Student.LoadEllPlacementInstruments();

            //bind data
            ddl_placement_instrument.DataValueField = "Value";
            ddl_placement_instrument.DataTextField = "Text";

            ddl_placement_instrument.DataSource = dt_ell_placement;
            ddl_placement_instrument.DataBind();

            ddl_placement_instrument.SelectedValue = _dt.Rows[0]["LepAssessment"].ToString();

            ddl_placement_proficiency.SelectedValue = _dt.Rows[0]["LepProfLevel"].ToString();

            // The program list is built from the student's stored program and the specs year. It
            // is bound before that program is selected.
            DataTable dt_ell_programs = Student.LoadEllInstructionalPrograms(_dt.Rows[0]["LepProgram"].ToString(), _schoolSpecsYear);

            //bind data
            ddl_instructional_program.DataValueField = "Value";
            ddl_instructional_program.DataTextField = "Text";

            ddl_instructional_program.DataSource = dt_ell_programs;
            ddl_instructional_program.DataBind();

            ddl_instructional_program.SelectedValue = _dt.Rows[0]["LepProgram"].ToString();
            // The web combo gets both its value and its display text. Both are kept in hidden
            // fields as the loaded values.
            wc_language.SelectedValue = _dt.Rows[0]["LanguageISO"].ToString();
            wc_language.Text = _dt.Rows[0]["languageDesc"].ToString();
            hdn_wc_language_orig_value.Value = wc_language.SelectedValue;

            // Only a database NULL maps to "English"; an empty description is copied as empty.
            if (Convert.IsDBNull(_dt.Rows[0]["languageDesc"]))
            {
                hdn_wc_language_orig_text.Value = "English";
            }
            else
            {
                hdn_wc_language_orig_text.Value = _dt.Rows[0]["languageDesc"].ToString();
            }

            wc_biliteracy_seal_2.SelectedValue = _dt.Rows[0]["BiliteracySeal2ndLanguage"].ToString();
            wc_biliteracy_seal_2.Text = _dt.Rows[0]["BiliteracySeal2ndLanguageDesc"].ToString();
            hdn_wc_biliteracy_seal_2_orig_value.Value = wc_biliteracy_seal_2.SelectedValue;

            // A NULL description is recorded as "Not specified" for the second seal language, and
            // likewise for the third below.
            if (Convert.IsDBNull(_dt.Rows[0]["BiliteracySeal2ndLanguageDesc"]))
            {
                hdn_wc_biliteracy_seal_2_orig_text.Value = "Not specified";
            }
            else
            {
                hdn_wc_biliteracy_seal_2_orig_text.Value = _dt.Rows[0]["BiliteracySeal2ndLanguageDesc"].ToString();
            }

            wc_biliteracy_seal_3.SelectedValue = _dt.Rows[0]["BiliteracySeal3rdLanguage"].ToString();
            wc_biliteracy_seal_3.Text = _dt.Rows[0]["BiliteracySeal3rdLanguageDesc"].ToString();
            hdn_wc_biliteracy_seal_3_orig_value.Value = wc_biliteracy_seal_3.SelectedValue;

            if (Convert.IsDBNull(_dt.Rows[0]["BiliteracySeal3rdLanguageDesc"]))
            {
                hdn_wc_biliteracy_seal_3_orig_text.Value = "Not specified";
            }
            else
            {
                hdn_wc_biliteracy_seal_3_orig_text.Value = _dt.Rows[0]["BiliteracySeal3rdLanguageDesc"].ToString();
            }

            // One stored diploma category feeds the older list before 2017 and the newer list from
            // 2017 on.
            if (_schoolSpecsYear < 2017)
            {
                ddl_diploma_type.SelectedValue = _dt.Rows[0]["IA_DiplomaCategory"].ToString();
            }
            else
            {
                ddl_diploma.SelectedValue = _dt.Rows[0]["IA_DiplomaCategory"].ToString();
            }

            ddl_post_graduation_location.SelectedValue = _dt.Rows[0]["IA_PostGradLocation"].ToString();
            ddl_post_graduation_plan.SelectedValue = _dt.Rows[0]["IA_PostGradPlan"].ToString();
            ddl_extracurricular_activities.SelectedValue = _dt.Rows[0]["ExtracurricularActivities"].ToString();
            ddl_paying_job.SelectedValue = _dt.Rows[0]["PayingJob"].ToString();
            ddl_reason_no_assess_reading.SelectedValue = _dt.Rows[0]["ReasonNoAssessment_Reading"].ToString();
            ddl_reason_no_assess_math.SelectedValue = _dt.Rows[0]["ReasonNoAssessment_Math"].ToString();
            ddl_reason_no_assess_science.SelectedValue = _dt.Rows[0]["ReasonNoAssessment_Science"].ToString();

            ddl_full_academic_year.SelectedValue = _dt.Rows[0]["FullAcademicYear"].ToString();
            ddl_military_connected_status.SelectedValue = _dt.Rows[0]["MilitaryConnectedStatus"].ToString();
            cb_military_connected_status.Checked = Convert.ToBoolean(_dt.Rows[0]["IsMilitaryConnectedStatus"]);
            cb_esa_funded.Checked = Convert.ToBoolean(_dt.Rows[0]["Is_ESA_Funded"]);
            ddl_student_option_transfer.SelectedValue = _dt.Rows[0]["StudentOptionTransfer"].ToString();
            ddl_at_risk.SelectedValue = _dt.Rows[0]["AtRisk"].ToString();
            ddl_cpr_course_completion.SelectedValue = _dt.Rows[0]["CprCourseCompletion"].ToString();
            cb_charter_school.Checked = Convert.ToBoolean(_dt.Rows[0]["IsCharterCheck"]);
            cb_21st_century.Checked = Convert.ToBoolean(_dt.Rows[0]["IA_d0335_21stCentury"]);
            cb_sports_participation.Checked = Convert.ToBoolean(_dt.Rows[0]["IsSportsParticipation"]);
            txt_program_1.Text = _dt.Rows[0]["Program1"].ToString();
            txt_program_2.Text = _dt.Rows[0]["Program2"].ToString();
            txt_program_3.Text = _dt.Rows[0]["Program3"].ToString();
            txt_therapeutic_program_referrals.Text = _dt.Rows[0]["TherapeuticProgramReferrals"].ToString();

            // Both post-graduation lists are re-enabled first, so a student loaded earlier cannot
            // leave them disabled.
            ddl_post_graduation_location.Enabled = true;
            ddl_post_graduation_plan.Enabled = true;

            // Category "0" in whichever diploma list applies to the year disables both
            // post-graduation lists.
            if (ddl_diploma_type.SelectedValue == "0" && _schoolSpecsYear < 2017)   // no FREs this year
            {
                ddl_post_graduation_location.Enabled = false;
                ddl_post_graduation_plan.Enabled = false;
            }
            else if (ddl_diploma.SelectedValue == "0" && _schoolSpecsYear >= 2017)   // no FREs this year
            {
                ddl_post_graduation_location.Enabled = false;
                ddl_post_graduation_plan.Enabled = false;
            }


            // Race checkboxes ethnicity
            cb_american_indian.Checked = Convert_SQLTo_MN_Boolean(_dt.Rows[0], "EthnicityIndian");
            // Each race check box is converted from its row column through
            // Convert_SQLTo_MN_Boolean, by column name.
            cb_asian.Checked = Convert_SQLTo_MN_Boolean(_dt.Rows[0], "EthnicityAsian");
            cb_black.Checked = Convert_SQLTo_MN_Boolean(_dt.Rows[0], "EthnicityBlack");
            cb_pacific.Checked = Convert_SQLTo_MN_Boolean(_dt.Rows[0], "EthnicityPacificIslander");
            cb_white.Checked = Convert_SQLTo_MN_Boolean(_dt.Rows[0], "EthnicityWhite");

            txt_ethnicity.Text = _dt.Rows[0]["Race"].ToString();
            ddl_hispanic.SelectedValue = _dt.Rows[0]["EthnicityHispanic"].ToString();

            LoadStuPhoto();

            // The lunch transactions section is hidden on every student load.
            ph_update_lunch_transactions.Visible = false;

            //update all the fields that update on postback
            update_panel_students.Update();

            // The search text is cleared last; the selection used at the top was already read.
            wc_students.Text = "";
        }
    }
}
