/*
 * Builds the student detail form of a Web Forms user control from a single student's database row.
 * LoadStudentInfo takes the ID picked in wc_students and gets one joined row from
 * LoadStudentInfoByID. It then fills text boxes, drop-downs, check boxes and rich editors,
 * highlights tab headers and sets visibility and edit rights by grade, licence, privilege level
 * and school year. It also writes the reference number into hidden fields and session keys, and
 * copies several loaded values into "original" hidden fields. Convert_SQLTo_MN_Boolean and
 * Convert_MN_Boolean_To_SQL convert between the stored three-state codes of the five race columns
 * and check box booleans.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using GalmeNia;
using TelmeLio;
using ZENRETIXEnum;
using ZENRETIXEnum.Sql;
using Telerik.Web.UI;
using Telerik.Web.UI.Validation;
using SupportZENRETIX.support_pages;
using MySql.Data.MySqlClient;
using RalraTo;

public partial class controls_student_data_ne : System.Web.UI.UserControl
{
    #region procedures N

    /// <summary>
    /// Returns the joined row for one student, or an empty table when nothing matches, and sets the
    /// visibility of the summer attendance placeholder as a side effect. LoadStudentInfo is its
    /// caller here and reads columns from the result by the aliases this query defines.
    /// </summary>
    protected DataTable LoadStudentInfoByID(string StudentID)
    {
        // Added "on the fly" age calculation based just off of their birthdate...
        string studTable = SqlTableDefinitions.GetAYearTablename("Students");

        // Fixed lookup table names, unlike the student and lunch tables, which are resolved per
        // year through SqlTableDefinitions.GetAYearTablename.
        string nceslanguagetable = "static_languages_nces";
        string ralvobex_schools = "static_RalvoBex_schools";

        // Only used to test the text, because the original StudentID string is what goes into the
        // query.
        long parsedStudentID;
        // A null ID also lands here, since long.TryParse returns false for null, so empty, null
        // and non-numeric input all become "0".
        if (StudentID == "" || !long.TryParse(StudentID, out parsedStudentID))
        {
            StudentID = "0"; //When they first click on the students tab - it tries to load 0 so this will make sure nothing pops.
        }

        // The inner join to StuContactRefOther means a student with no matching contact row yields
        // zero rows. The lunch, language and school joins are LEFT JOINs, so their columns come
        // back null when unmatched. CurrentAge is computed in SQL: 3800 days since birth divided
        // by 365.25 is 10.40, truncated to 10. KindergartenGroup is forced to 0 for any grade
        // other than 0. ExpectedHighSchoolOfGraduation and PrimaryDisability are read as '0' when
        // null, and LanguageNCES falls back to a fixed code when null.
        DataTable dt_students = DataAccess.RunSqlQuerywithDataTable(
            "SELECT s.StudentID " +
            ", s.StuRefNum " +
            ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName " +
            ", s.LastName " +
            ", s.FirstName " +
            ", s.MiddleName " +
            ", s.SuffixName " +
            ", s.LegalLastName " +
            ", s.LegalFirstName " +
            ", s.LegalMiddleName " +
            ", s.LegalSuffixName " +
            ", s.Gender " + // Gender (M or F)
            ", s.DbBuildingNumber " +
            ", s.BuildingNumber " +
            ", s.Grade " +
            ", s.TagNumber " +
            ", s.AdultPriceGroupID " +
            ", s.FTE " +
            ", s.ResidentStatus " +
            ", s.ResidentDistrictStr " +
            ", s.AttendingDistrictStr " +
            ", s.AccountableBuilding " +
            ", s.SchoolOfResidenceStr " +
            ", IFNULL(s.ExpectedHighSchoolOfGraduation,'0') AS ExpectedHighSchoolOfGraduation " +
            ", school.NameOfInstitution as ExpectedHighSchoolOfGraduationName" +
            ", s.Transported " +
            ", s.Homeroom, s.Homeroom2, s.GeneralStateID " +
            ", s.EnrollmentType, s.EllPlacementDate, s.LepAssessment, s.LepProfLevel, s.IsLepTestedProficientOnScreener, s.LepProgram, s.EllBeginDate, s.EllExitDate " +
            ", s.LockerNumber, s.LockerCombination " +
            ", sr.MarssAlternateID " +
            ", s.SocialSecurityNumber " +
            ", s.BusNumber " +
            ", CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup " +
            ", s.IsMember " +
            ", s.IsRanked " +
            ", s.IsGifted " +
            ", s.LepPart " +
            ", s.LepEligibility " +
            ", s.LepDuration " +
            ", s.LepRedesignatedAsFluent " +
            ", s.EnglishLearnerStatus " +
            ", s.LanguageInstructionProgramService" +

            ", s.IsIncludeInStateReporting " +
            ", s.Race " +
            ", s.IncludeInAttendance " +
            ", s.IncludeInAttendanceSummer " +
            ", s.DateOfBirth " +
            ", TRUNCATE(DATEDIFF(CURDATE(), s.DateOfBirth)/365.25,0) AS CurrentAge " +
            ", s.MN_TitleOneParticipation " +
            ", s.IsMilitaryConnectedStatus " +
            ", s.IsDirectoryInformationOptOut " +
            ", s.MetStateGraduationRequirements " +
            ", s.IsUnaccompaniedYouth " +
            ", s.IsSpecialEducation " +
            ", s.IepValue " +
            ", s.SpecialEducationDate " +
            ", s.SpecialEdSchoolAgedIndicator " +
            ", s.SpecialEdSurrogateAppointed " +
            ", s.SpecialEdAlternativeAssessment " +
            ", s.SpecialEdPercentage " +
            ", IFNULL(s.PrimaryDisability, '0') AS PrimaryDisability " +
            ", s.SpecialEdRelatedServices " +
            ", s.SpecialEdPlacementType " +
            ", s.SpecialEdSetting " +
            ", s.SpecialEdPlacementReason " +
            ", s.SpecialEdExitDate " +
            ", s.SpecialEdExitReason " +
            ", s.IepDate " +
            ", s.IsInHonorRoll " +
            ", s.Homeless " +
            ", s.IsTitle3 " +
            ", s.IsHas504Plan " +
            ", s.Has504PlanDate " +
            ", s.IsTitle1Math " +
            ", s.IsTitle1Science " +
            ", s.IsTitle1SocialStudy " +
            ", s.IsTitle1SocialWork " +
            ", s.IsTitle1GuidanceCounseling " +
            ", s.IsTitle1Dental " +
            ", s.IsTitle1EarlyChildEducation " +
            ", s.IsTitle1VocCar " +
            ", s.IsTitle1Other " +
            ", s.IsSpecialConsiderations " +
            ", s.IsHighAbilityLearnerCheck " +
            ", s.IsHonorsOrAdvancedPlacementCheck " +
            ", s.IsTeenParent " +
            ", s.IsNonpublicTargetedAssistance " +
            ", s.IsForeignExchangeStudent " +
            ", s.ImmigrantIndicator " +
            ", DATE_FORMAT(s.UpdateDate, '%c/%e/%Y %T %p') AS StudentUpdateDate " +
            ", l.LunchStatus " +
            ", sr.Comments " +
            ", sr.ConfidentialComments " +
            ", sr.TeacherComments " +
            ", sr.ShareSpecialEdCommentsWithTeachers " +
            ", sr.SpecialEdComments " +
            ", sr.Birthplace " +
            ", sr.LastSchoolAttended " +
            ", sr.GraduationDate " +
            ", sr.GradYear " +
            ", sr.PostGraduateActivity " +
            ", sr.PostGraduateActivityDetermination " +
            ", sr.EntryDateDistrict " +
            ", sr.EntryDateSchool " +
            ", sr.MigrantDate " +
            ", sr.ImmigrantDate " +
            ", sr.BirthCountry " +
            ", sr.IsImmigrant " +
            ", sr.Migrant " +
            ", sr.Username " +
            ", sr.StudentPassword " +
            ", sr.BirthSex " +
            ", sr.EmailAddress " +
            ", sr.EmailAddress2 " +
            ", sr.LicensePlateNumber " +
            ", sr.CellPhoneNumber " +
            ", sr.IsSMS " +
            ", sr.IsEmergency " +
            ", sr.IsStudentRelated " +
            ", sr.IsGeneralInfo " +
            ", sr.SMS_Gateway " +
            ", sr.MessageCenterLang " +
            ", sr.ImmigrantFrom " +
            ", sr.ImmigrantFirstEnrollDate " +
            ", sr.EthnicityHispanic " +
            ", sr.EthnicityIndian " +
            ", sr.EthnicityAsian " +
            ", sr.EthnicityBlack " +
            ", sr.EthnicityPacificIslander " +
            ", sr.EthnicityWhite " +

            // LanguageNces
            ", CAST((CASE WHEN s.LanguageNces IS NULL THEN '1290' ELSE s.LanguageNces END) AS CHAR) As LanguageNCES" +
            ", slang.LanguageNameNCES " +

            ", DATE_FORMAT(sr.UpdateDate, '%c/%e/%Y %T %p') AS StuContactRefOtherUpdateDate " +
            ", sr.IsIneligibleActivityEntry " +
            ", sr.IsIneligibleActivityParticipation " +
            ", sr.IneligibleActivityComments " +

            "FROM " + studTable + " s " +
            " JOIN " + "StuContactRefOther" + " sr ON s.StuRefNum = sr.StuRefNum " +
            " LEFT JOIN " + SqlTableDefinitions.GetAYearTablename("StudentLunch") + " l ON s.StuRefNum = l.StuRefNum " +
            " LEFT JOIN " + nceslanguagetable + " slang ON slang.LanguageCodeNCES=s.LanguageNces " +
            " LEFT JOIN " + ralvobex_schools + " school ON school.schoolID=s.ExpectedHighSchoolOfGraduation " +
            "WHERE s.StudentID = " + StudentID + ";");
        // StudentLunch does not have a zero fill - using a standard LEFT JOIN

        if (dt_students.Rows.Count > 0)
        {
            // Only reached when a row exists, so the summer placeholder keeps its previous
            // visibility when the lookup finds no student.
            string building_number = dt_students.Rows[0]["DbBuildingNumber"].ToString();
            // Session["currentSQLYear"] must be set at this point; ToString on a missing key would
            // throw.
            string current_sql_year = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();
            // A new MySqlConnection is built from the shared connection string and handed to the
            // summer school check together with the building number and year.
            if (Attendance_thread_safe.IsSummerSchoolAttendanceBuilding(new MySqlConnection(DataAccess.ConnectionString()), building_number, current_sql_year))
            {
                ph_attendance_summer.Visible = true;
            }
            else
            {
                ph_attendance_summer.Visible = false;
            }
        }
        // The table is returned whether or not it has rows, so callers must check Rows.Count
        // before reading Rows[0].
        return dt_students;
    }


    /// <summary>
    /// Fills every field of the student form from the selected student. When the ID matches no row
    /// it clears the session student and redirects to the same URL. Field values come from
    /// LoadStudentInfoByID; further queries load medical emergency plans and their uploaded files,
    /// and helper calls load advisors, special education comment files and the photo.
    /// </summary>
    protected void LoadStudentInfo()
    {
        // The selected value of the student picker is the StudentID passed on to the loader; an
        // empty selection becomes "0" there.
        string StudentID = this.wc_students.SelectedValue;
        DataTable dt_students = LoadStudentInfoByID(StudentID);

        // No row means the selection points to no student, so the session student is cleared
        // before the page reloads itself.
        if (dt_students.Rows.Count == 0)
        {
            Session["studentID"] = null;
            // Redirects to the current absolute URL so the page rebuilds without a selected
            // student; the return stops any further filling if execution continues past the
            // redirect.
            Response.Redirect(Request.Url.AbsoluteUri);
            return;
        }

        // pStuRefNum is set here and used by the medical plan and uploaded file queries below, so
        // it must be assigned before them.
        pStuRefNum = dt_students.Rows[0]["StuRefNum"].ToString();
        hdn_sturefnum.Value = pStuRefNum;
        // The same reference number goes to two session keys and a hidden field so other parts of
        // the page can reach the loaded student.
        Session["studentQuickViewRefNum"] = pStuRefNum;

        Session["addstudentRefNum"] = pStuRefNum;

        this.txt_student_update_date.Text = dt_students.Rows[0]["StudentUpdateDate"].ToString();
        this.txt_stucontactrefother_update_date.Text = dt_students.Rows[0]["StuContactRefOtherUpdateDate"].ToString();

        this.txt_last_name.Text = dt_students.Rows[0]["LastName"].ToString();
        this.txt_first_name.Text = dt_students.Rows[0]["FirstName"].ToString();
        this.txt_middle_name.Text = dt_students.Rows[0]["MiddleName"].ToString();
        this.txt_suffix_name.Text = dt_students.Rows[0]["SuffixName"].ToString();
        this.ddl_gender.SelectedValue = dt_students.Rows[0]["Gender"].ToString();
        
        string KindergartenGroup = dt_students.Rows[0]["KindergartenGroup"].ToString();
        string adultPriceGroupID = dt_students.Rows[0]["AdultPriceGroupID"].ToString();
        string dbbuildingnumber = dt_students.Rows[0]["DbBuildingNumber"].ToString();

        // A null AdultPriceGroupID reads as an empty string; mapping it to "0" gives the price
        // group drop-down a concrete value.
        if (adultPriceGroupID == "") adultPriceGroupID = "0";

        string grade = dt_students.Rows[0]["Grade"].ToString();
        string current_state_id = dt_students.Rows[0]["GeneralStateID"].ToString();

        // Keeps the display name as loaded, in the form "Last, First Middle Suffix". Empty middle
        // and suffix parts leave trailing spaces, for example "Doe, Jane  " for Jane Doe with
        // neither.
        hdn_name_original.Value =
            this.txt_last_name.Text + ", " +
            this.txt_first_name.Text + " " +
            this.txt_middle_name.Text + " " +
            this.txt_suffix_name.Text;
        // These hidden fields post back the grade, state ID, price group and building number
        // exactly as loaded, separate from the editable controls.
        hdn_grade_original.Value = grade;
        hdn_state_id_original.Value = current_state_id;
        hdn_adult_price_group_original.Value = adultPriceGroupID;
        hdn_zenretix_building_number_original.Value = dbbuildingnumber;

        // Grade "98" selects the price group drop-down; any other grade selects the kindergarten
        // group, which the query already forced to 0 unless the grade is 0.
        if (grade == "98")
        {
            ddl_student_grade.SelectedValue = "98";
            ddl_price_group.SelectedValue = adultPriceGroupID;
        }
        else
        {
            ddl_student_grade.SelectedValue = grade;
            ddl_kindergarten_group.SelectedValue = KindergartenGroup;
        }

        // The plans table name is resolved per year and used twice: as the table to read from and
        // as the TableName value that tags uploaded files.
        string db_table_student_medical_emergency_plans = SqlTableDefinitions.GetAYearTablename("student_medical_emergency_plans");
        // Only plans not flagged as deleted are read, newest DateEntered first, so Rows[0] is the
        // latest plan. Ordering uses the qualified column m.DateEntered, not the formatted alias
        // of the same name.
        DataTable dt_type_medical_emergency_plan = DataAccess.RunSqlQuerywithDataTable(
            "SELECT m.AutoSequenceID " +
            ", m.StuRefNum " +
            ", m.EnteredBy " +
            ", DATE_FORMAT(m.DateEntered, '%m/%d/%Y') AS DateEntered " +
            ", m.IsSharedWithTeachers " +
            ", m.Narrative " +
            ", m.OriginalEntryDate " +
            ", DATE_FORMAT(m.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate " +
            "FROM " + db_table_student_medical_emergency_plans + " m " +
            "WHERE m.StuRefNum = " + pStuRefNum + " AND m.IsBeenDeleted=0 ORDER BY m.DateEntered DESC;");
        // Load uploaded files into a datatable
        string db_table_uploadedfiles = "uploadedfiles";
     
        // Files count as plan attachments when their TableName equals the year-specific plans
        // table name and they are not deleted.
        DataTable dt_files = DataAccess.RunSqlQuerywithDataTable(
            "SELECT FileUploadID" +
            ", FileName" +
            " FROM " + db_table_uploadedfiles +
            " WHERE StuRefNum = " + pStuRefNum +
            " AND TableName = '" + db_table_student_medical_emergency_plans +
            "' AND isDeleted = 0;");

        // Both red cross images start hidden and are shown by either check below, so they appear
        // when the latest plan has text, when a plan file exists, or both.
        this.img_redcross2.Visible = false;
        this.img_redcross.Visible = false;

        // Only the newest plan is tested, and a narrative of only whitespace counts as empty.
        if ((dt_type_medical_emergency_plan.Rows.Count > 0) && (dt_type_medical_emergency_plan.Rows[0]["Narrative"].ToString().Trim().Length > 0))
        {
            this.img_redcross.Visible = true;
            this.img_redcross2.Visible = true;
        }

        if (dt_files.Rows.Count > 0)
        {
            this.img_redcross.Visible = true;
            this.img_redcross2.Visible = true;
        }

        // Converting to Int32 and back gives plain integer text, so a value stored as text such as
        // "007" becomes "7" before it is matched against the list items. A null or non-numeric
        // value throws here.
        string stateBuildingNumber = System.Convert.ToInt32(dt_students.Rows[0]["BuildingNumber"]).ToString();

        // Setting SelectedValue to a value not in the list throws in ASP.NET. The catch adds that
        // value as an item labelled invalid and selects it, so an unexpected stored building
        // number stays visible and selected.
        try
        {
            ddl_state_reporting_building_number.SelectedValue = stateBuildingNumber;
        }
        catch (Exception)
        {
            ListItem NewItem = new ListItem();
            NewItem.Text = "Value of \'" + stateBuildingNumber + "\' is Invalid.";
            NewItem.Value = stateBuildingNumber;
            ddl_state_reporting_building_number.Items.Add(NewItem);
            
            ddl_state_reporting_building_number.SelectedValue = stateBuildingNumber;
        }
        



        // The same database building number is selected for the current and the next-year building
        // lists.
        string zenretix_building_number = dt_students.Rows[0]["DBBuildingNumber"].ToString();
        
        ddl_zenretix_building_number.SelectedValue = zenretix_building_number;
        ddl_zenretix_building_next_year.SelectedValue = zenretix_building_number;
        // Advisors are loaded for this building before the advisor selections are set, because the
        // advisor lists need their items before SelectedValue can match. The value must parse as
        // Int32.
        LoadAdvisors(System.Convert.ToInt32(zenretix_building_number));

        ddl_advisor.SelectedValue = dt_students.Rows[0]["Homeroom"].ToString();
        ddl_advisor2.SelectedValue = dt_students.Rows[0]["Homeroom2"].ToString();
        
        // The combo box gets both value and display text from the row, because its items are not
        // loaded from the school list here.
        rcb_school.SelectedValue = dt_students.Rows[0]["ExpectedHighSchoolOfGraduation"].ToString();
        rcb_school.Text = dt_students.Rows[0]["ExpectedHighSchoolOfGraduationName"].ToString();
        this.hdn_rcb_school_orig_value.Value = rcb_school.SelectedValue;
        // The original-value hidden field is overwritten here: empty when the raw column is
        // DBNull, otherwise the row's value.
        if (Convert.IsDBNull(dt_students.Rows[0]["ExpectedHighSchoolOfGraduation"]))
        {
            hdn_rcb_school_orig_value.Value = "";
        }
        else 
        {
            this.hdn_rcb_school_orig_value.Value = dt_students.Rows[0]["ExpectedHighSchoolOfGraduation"].ToString();
        }

        // Stored rich text passes through SanitizeRadEditorHtml before reaching the editors, and
        // the tab checks below measure the sanitized content.
        rad_txt_comments.Content = Common_thread_safe.SanitizeRadEditorHtml(dt_students.Rows[0]["Comments"].ToString());
        rad_txt_teacher_comments.Content = Common_thread_safe.SanitizeRadEditorHtml(dt_students.Rows[0]["TeacherComments"].ToString());
        // The Comments tab header gets a coloured background when either the general or the
        // teacher comments have content.
        if (rad_txt_comments.Content.Length > 0 || rad_txt_teacher_comments.Content.Length > 0)
        {
            div_comments_tab_header.InnerHtml = "<span style='background:#f2d671'>Comments</span>";
        }
        else
        {
            // Clearing the style and resetting plain text removes the highlight left over from a
            // student loaded earlier.
            div_comments_tab_header.Style.Clear();
            div_comments_tab_header.InnerHtml = "Comments";
        }

        rad_txt_confidential_comments.Content = Common_thread_safe.SanitizeRadEditorHtml(dt_students.Rows[0]["ConfidentialComments"].ToString());
        if (rad_txt_confidential_comments.Content.Length > 0)
        {
            div_confidential_tab_header.InnerHtml = "<span style='background:#f2d671'>Confidential</span>";
        }
        else
        {
            div_confidential_tab_header.Style.Clear();
            div_confidential_tab_header.InnerHtml = "Confidential";
        }

        // Loads the special education comment files grid; it must run before the gv_sec_file row
        // count is read for the SpEdComment tab highlight.
        this.LoadSpecialEdCommentFiles();

        cb_share_special_ed_comment_with_teachers.Checked = Convert.ToBoolean(dt_students.Rows[0]["ShareSpecialEdCommentsWithTeachers"]);
        rad_txt_special_ed_comments.Content = Common_thread_safe.SanitizeRadEditorHtml(dt_students.Rows[0]["SpecialEdComments"].ToString());
        // A lone "<br />" after sanitizing is treated as empty, so an editor holding only a line
        // break does not highlight the tab.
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

        // Each of these flags goes through Convert.ToBoolean, so a null column would throw instead
        // of leaving the box unchecked.
        cb_active.Checked = Convert.ToBoolean(dt_students.Rows[0]["IsMember"]);
        cb_attendance.Checked = Convert.ToBoolean(dt_students.Rows[0]["IncludeInAttendance"]);
        cb_attendance_summer.Checked = Convert.ToBoolean(dt_students.Rows[0]["IncludeInAttendanceSummer"]);
        cb_state_report.Checked = Convert.ToBoolean(dt_students.Rows[0]["IsIncludeInStateReporting"]);
        cb_rank.Checked = Convert.ToBoolean(dt_students.Rows[0]["IsRanked"]);
        cb_honor_roll.Checked = Convert.ToBoolean(dt_students.Rows[0]["IsInHonorRoll"]);
        cb_high_ability_participant.Checked = Convert.ToBoolean(dt_students.Rows[0]["IsGifted"]);
        cb_special_considerations.Checked = Convert.ToBoolean(dt_students.Rows[0]["IsSpecialConsiderations"]);
        cb_high_ability_learner.Checked = Convert.ToBoolean(dt_students.Rows[0]["IsHighAbilityLearnerCheck"]);
        cb_honors_or_ap.Checked = Convert.ToBoolean(dt_students.Rows[0]["IsHonorsOrAdvancedPlacementCheck"]);
        cb_single_parent.Checked = Convert.ToBoolean(dt_students.Rows[0]["IsTeenParent"]);
        cb_nonpublic_targeted_assistance.Checked = Convert.ToBoolean(dt_students.Rows[0]["IsNonpublicTargetedAssistance"]);
        cb_military_connected_status.Checked = Convert.ToBoolean(dt_students.Rows[0]["IsMilitaryConnectedStatus"]);
        cb_unaccompanied_youth.Checked = Convert.ToBoolean(dt_students.Rows[0]["IsUnaccompaniedYouth"]);
        cb_directory_information_opt_out.Checked = Convert.ToBoolean(dt_students.Rows[0]["IsDirectoryInformationOptOut"]);
        cb_met_state_graduation_requirements.Checked = Convert.ToBoolean(dt_students.Rows[0]["MetStateGraduationRequirements"]);
        
        txt_birth_date.Text = dt_students.Rows[0]["DateOfBirth"].ToString();

        txt_grad_date.Text = dt_students.Rows[0]["GraduationDate"].ToString();
        txt_grad_year.Text = dt_students.Rows[0]["GradYear"].ToString();
        ddl_postgraduation_activity.SelectedValue = dt_students.Rows[0]["PostGraduateActivity"].ToString();
        ddl_postgraduation_activity_determination.SelectedValue = dt_students.Rows[0]["PostGraduateActivityDetermination"].ToString();

        // CurrentAge is empty when DateOfBirth is null. Otherwise it is shown in parentheses, for
        // example "(10)".
        string currentage = dt_students.Rows[0]["CurrentAge"].ToString();
        if (currentage == "")
        {
            lbl_age.Text = currentage;
        }
        else
        {
            lbl_age.Text = "(" + currentage + ")";
        }

        // studentcontactrefother table only
        txt_stu_uname.Text = dt_students.Rows[0]["Username"].ToString();
        // Keeps the username as loaded so it posts back alongside the editable box.
        hdn_username_original.Value = dt_students.Rows[0]["Username"].ToString();
        // A stored password is decrypted with the application's AES ID only when non-empty; an
        // empty value leaves the box blank.
        string en = dt_students.Rows[0]["StudentPassword"].ToString();
        string de = "";
        if (en != "")
        {
            de = AESEncryption.DecryptPassword(en, (System.Int16)AESEncryption.AppAESIDs.Application_SupportZENRETIX3_0);
        }

        txt_password.Text = de;

        this.ddl_birth_sex.SelectedValue = dt_students.Rows[0]["BirthSex"].ToString();

        // passwords_Privs 3 masks the password with "xxxx" and locks the box, 2 shows the
        // decrypted text but locks it, and any other value leaves it editable.
        if (passwords_Privs == 3)
        {
            txt_password.Text = "xxxx";
            txt_password.Enabled = false;
        }
        else if (passwords_Privs == 2)
        {
            txt_password.Enabled = false;
        }

        // Email addresses are trimmed on load, unlike most other text fields here.
        txt_email.Text = dt_students.Rows[0]["EmailAddress"].ToString().Trim();
        txt_email2.Text = dt_students.Rows[0]["EmailAddress2"].ToString().Trim();

        txt_cell_number.Text = dt_students.Rows[0]["CellPhoneNumber"].ToString();
        // The SMS gateway has no visible control here; it is kept in a hidden field.
        this.hdn_sms_gateway.Value = dt_students.Rows[0]["SMS_Gateway"].ToString();
        cb_student_phone_IsSMS.Checked = Convert.ToBoolean(dt_students.Rows[0]["IsSMS"]);
        cb_student_phone_IsEmergency.Checked = Convert.ToBoolean(dt_students.Rows[0]["IsEmergency"]);
        cb_student_phone_IsStudentRelated.Checked = Convert.ToBoolean(dt_students.Rows[0]["IsStudentRelated"]);
        cb_student_phone_IsGeneralInfo.Checked = Convert.ToBoolean(dt_students.Rows[0]["IsGeneralInfo"]);

        ddl_tag.SelectedValue = dt_students.Rows[0]["TagNumber"].ToString();

        // The message center language is always selected, but its panel is shown only for
        // multi-language clients.
        ddl_MSG_Lang.SelectedValue = dt_students.Rows[0]["MessageCenterLang"].ToString().Trim();
        if (GoogleTranslation.IsMultiLanguageClient())
        {
            pnl_MSG_lang.Visible = true;
        }
        else
        {
            pnl_MSG_lang.Visible = false;
        }


        this.txt_license_plate_number.Text = dt_students.Rows[0]["LicensePlateNumber"].ToString();
        this.txt_sturefnum.Text = dt_students.Rows[0]["StuRefNum"].ToString();
        // The reference number is written both to an editable box and to a separate original box,
        // so a change can be compared against the loaded value.
        txt_original_sturefnum.Text = dt_students.Rows[0]["StuRefNum"].ToString();
        this.txt_student_id.Text = dt_students.Rows[0]["StudentID"].ToString();

        this.txt_ssn.Text = dt_students.Rows[0]["SocialSecurityNumber"].ToString();
        this.txt_marss_id.Text = dt_students.Rows[0]["MarssAlternateID"].ToString();
        this.txt_state_id.Text = dt_students.Rows[0]["GeneralStateID"].ToString();
        this.txt_locker.Text = dt_students.Rows[0]["LockerNumber"].ToString();
        this.txt_combo.Text = dt_students.Rows[0]["LockerCombination"].ToString();
        this.txt_bus.Text = dt_students.Rows[0]["BusNumber"].ToString();

        ddl_resident_status.SelectedValue = dt_students.Rows[0]["ResidentStatus"].ToString();
        this.txt_resident_district.Text = dt_students.Rows[0]["ResidentDistrictStr"].ToString();
        this.txt_attending_district.Text = dt_students.Rows[0]["AttendingDistrictStr"].ToString();
        this.txt_accountable_building.Text = dt_students.Rows[0]["AccountableBuilding"].ToString();
        this.txt_school_of_residence.Text = dt_students.Rows[0]["SchoolOfResidenceStr"].ToString();
        this.txt_transported.Text = dt_students.Rows[0]["Transported"].ToString();
        this.txt_fte.Text = dt_students.Rows[0]["FTE"].ToString();

        // ineligible activity flags are shown in red when set
        cb_ineligible_activity_entry.Checked = Convert.ToBoolean(dt_students.Rows[0]["IsIneligibleActivityEntry"]);
        // A set ineligible flag turns its label red; the else branch resets it to black so colour
        // from a previous student does not stay.
        if (cb_ineligible_activity_entry.Checked)
        {
            cb_ineligible_activity_entry.ForeColor = System.Drawing.Color.Red;
        }
        else
        {
            cb_ineligible_activity_entry.ForeColor = System.Drawing.Color.Black;
        }

        cb_ineligible_activity_participation.Checked = Convert.ToBoolean(dt_students.Rows[0]["IsIneligibleActivityParticipation"]);
        if (cb_ineligible_activity_participation.Checked)
        {
            cb_ineligible_activity_participation.ForeColor = System.Drawing.Color.Red;
        }
        else
        {
            cb_ineligible_activity_participation.ForeColor = System.Drawing.Color.Black;
        }

        rad_txt_ineligible_activity_comments.Content = Common_thread_safe.SanitizeRadEditorHtml(dt_students.Rows[0]["IneligibleActivityComments"].ToString());
        // When neither ineligibility flag is set the comment editor is emptied, so stored comments
        // are not shown without a flag.
        if (!cb_ineligible_activity_entry.Checked && !cb_ineligible_activity_participation.Checked)
        {
            rad_txt_ineligible_activity_comments.Content = "";
        }

        this.txt_legal_last_name.Text = dt_students.Rows[0]["LegalLastName"].ToString();
        this.txt_legal_first_name.Text = dt_students.Rows[0]["LegalFirstName"].ToString();
        this.txt_legal_middle_name.Text = dt_students.Rows[0]["LegalMiddleName"].ToString();
        this.txt_legal_suffix_name.Text = dt_students.Rows[0]["LegalSuffixName"].ToString();

        // lunch status
        string lunchStatusCode = dt_students.Rows[0]["LunchStatus"].ToString();
        // The raw lunch code is kept as loaded, including empty and "A". An empty code selects
        // "P", and "A" leaves the drop-down's current selection unchanged.
        hdn_lunch_status_code_original.Value = lunchStatusCode;
        if (lunchStatusCode == "")
        {
            ddl_lunch_status.SelectedValue = "P";
        }
        else if (lunchStatusCode != "A")
        {
            ddl_lunch_status.SelectedValue = lunchStatusCode;
        }

        // Grade "98" hides the lunch section entirely. For other grades, a building licensed for
        // lunch locks the drop-down and shows the info label; otherwise only sensitive_Privs 1 may
        // edit it.
        if (grade == "98")
        {
            ph_lunch_status.Visible = false;
        }
        else
        {
            bool ischarged = Lic_Specs.CurrentBuildingSpecs().lic_Lunch;
            ph_lunch_status.Visible = true;
            if (ischarged)
            {
                ddl_lunch_status.Enabled = false;
                lbl_lunch_status_info.Visible = true;
            }
            else
            {
                ddl_lunch_status.Enabled = (sensitive_Privs == 1);
                lbl_lunch_status_info.Visible = false;
            }
        }


        // student specific details section
        this.cb_iep.Checked = Convert.ToBoolean(dt_students.Rows[0]["IepValue"]);
        this.cb_504_plan_orig.Checked = Convert.ToBoolean(dt_students.Rows[0]["IsHas504Plan"]);
        this.cb_special_ed.Checked = Convert.ToBoolean(dt_students.Rows[0]["IsSpecialEducation"]);
        this.cb_school_aged_indicator.Checked = Convert.ToBoolean(dt_students.Rows[0]["SpecialEdSchoolAgedIndicator"]);
        this.cb_surrogate_appointed.Checked = Convert.ToBoolean(dt_students.Rows[0]["SpecialEdSurrogateAppointed"]);
        this.cb_alternative_assessment.Checked = Convert.ToBoolean(dt_students.Rows[0]["SpecialEdAlternativeAssessment"]);
        // The special education date fills both the editable box and an original copy for later
        // comparison.
        txt_original_special_ed_date.Text = dt_students.Rows[0]["SpecialEducationDate"].ToString();
        this.txt_special_ed_date.Text = dt_students.Rows[0]["SpecialEducationDate"].ToString();
        this.txt_iep_date.Text = dt_students.Rows[0]["IepDate"].ToString();
        this.txt_504_plan_date_orig.Text = dt_students.Rows[0]["Has504PlanDate"].ToString();

        this.txt_special_ed_exit_date.Text = dt_students.Rows[0]["SpecialEdExitDate"].ToString();
        this.txt_special_ed_percentage.Text = dt_students.Rows[0]["SpecialEdPercentage"].ToString();

        // On list controls, setting Text selects the item whose value matches, so these lines
        // select stored codes rather than setting display text.
        this.ddl_primary_disability.Text = dt_students.Rows[0]["PrimaryDisability"].ToString();
        this.ddl_related_services.Text = dt_students.Rows[0]["SpecialEdRelatedServices"].ToString();
        this.ddl_placement_type.Text = dt_students.Rows[0]["SpecialEdPlacementType"].ToString();
        this.ddl_setting_original.Text = dt_students.Rows[0]["SpecialEdSetting"].ToString();
        this.ddl_placement_reason.Text = dt_students.Rows[0]["SpecialEdPlacementReason"].ToString();
        this.ddl_exit_reason.Text = dt_students.Rows[0]["SpecialEdExitReason"].ToString();
        this.txt_birth_place.Text = dt_students.Rows[0]["Birthplace"].ToString();
        this.ddl_birth_country.SelectedValue = dt_students.Rows[0]["BirthCountry"].ToString();

        this.txt_entry_date_district.Text = dt_students.Rows[0]["EntryDateDistrict"].ToString();
        this.txt_entry_date_school.Text = dt_students.Rows[0]["EntryDateSchool"].ToString();

        ddl_immigrant.SelectedValue = dt_students.Rows[0]["ImmigrantIndicator"].ToString();
        ddl_migrant.SelectedValue = dt_students.Rows[0]["Migrant"].ToString();
        txt_migrant_date.Text = dt_students.Rows[0]["MigrantDate"].ToString();
        // A migrant value of "0" disables the date box and clears the duration. The duration
        // calculation below still runs whenever date text is present.
        if (ddl_migrant.SelectedValue == "0")
        {
            txt_migrant_date.Enabled = false;
            txt_migrant_duration.Text = "";
        }

        string migrantDateToCalc = txt_migrant_date.Text;
        if (migrantDateToCalc != "")
        {
            // DateTime.Parse uses the current culture and throws on text it cannot read. Days
            // since the date are divided by 365 and rounded to two decimals away from zero: 548
            // days gives 1.5013, which rounds to 1.5 and is shown as "1.5 years".
            DateTime dateToCalc = DateTime.Parse(migrantDateToCalc);
            TimeSpan span = DateTime.Today - dateToCalc;
            double TwoDecimal_RoundUp_MN_Days_in_Year_Answer = System.Math.Round(span.TotalDays / 365, 2, System.MidpointRounding.AwayFromZero);
            this.txt_migrant_duration.Text = TwoDecimal_RoundUp_MN_Days_in_Year_Answer.ToString() + " years";
        }

        this.txt_last_school_attended.Text = dt_students.Rows[0]["LastSchoolAttended"].ToString();

        this.cb_immigrant.Checked = Convert.ToBoolean(dt_students.Rows[0]["IsImmigrant"]);
        this.cb_foreign_exchange_student.Checked = Convert.ToBoolean(dt_students.Rows[0]["IsForeignExchangeStudent"]);
        this.txt_immigrant_date.Text = dt_students.Rows[0]["ImmigrantDate"].ToString();
        this.txt_immigrant_from.Text = dt_students.Rows[0]["ImmigrantFrom"].ToString();

        this.ddl_homeless.SelectedValue = dt_students.Rows[0]["Homeless"].ToString();
        this.cb_title_three.Checked = Convert.ToBoolean(dt_students.Rows[0]["IsTitle3"]);
        this.cb_title_one_reading.Checked = Convert.ToBoolean(dt_students.Rows[0]["MN_TitleOneParticipation"]);
        this.cb_title_one_math.Checked = Convert.ToBoolean(dt_students.Rows[0]["IsTitle1Math"]);
        this.cb_title_one_science.Checked = Convert.ToBoolean(dt_students.Rows[0]["IsTitle1Science"]);
        this.cb_title_one_soc_studies.Checked = Convert.ToBoolean(dt_students.Rows[0]["IsTitle1SocialStudy"]);
        this.cb_title_one_social_work.Checked = Convert.ToBoolean(dt_students.Rows[0]["IsTitle1SocialWork"]);
        this.cb_title_one_guidance_counseling.Checked = Convert.ToBoolean(dt_students.Rows[0]["IsTitle1GuidanceCounseling"]);
        this.cb_title_one_health_dental.Checked = Convert.ToBoolean(dt_students.Rows[0]["IsTitle1Dental"]);
        this.cb_title_one_early_child_ed.Checked = Convert.ToBoolean(dt_students.Rows[0]["IsTitle1EarlyChildEducation"]);
        this.cb_title_one_voc_career.Checked = Convert.ToBoolean(dt_students.Rows[0]["IsTitle1VocCar"]);
        this.cb_title_one_other.Checked = Convert.ToBoolean(dt_students.Rows[0]["IsTitle1Other"]);
        
        this.cb_lep_participation.Checked = Convert.ToBoolean(dt_students.Rows[0]["LepPart"]);
        this.cb_lep_eligibility.Checked = Convert.ToBoolean(dt_students.Rows[0]["LepEligibility"]);
        this.cb_lep_tested_proficient_on_screener.Checked = Convert.ToBoolean(dt_students.Rows[0]["IsLepTestedProficientOnScreener"]);
        
        
        this.txt_el_placement_date.Text = dt_students.Rows[0]["EllPlacementDate"].ToString();
        this.txt_el_begin_date.Text = dt_students.Rows[0]["EllBeginDate"].ToString();
        txt_el_exit_date.Text = dt_students.Rows[0]["EllExitDate"].ToString();
        // Decide to highlight it or not.
        if (!String.IsNullOrEmpty(txt_el_begin_date.Text.Trim()))
        {
            div_ell_tab_header.InnerHtml = "<span style='background:#f2d671'>EL</span>";
        }
        else
        {
            div_ell_tab_header.Style.Clear();
            div_ell_tab_header.InnerHtml = "EL";
        }
        
        this.ddl_lep_duration.SelectedValue = dt_students.Rows[0]["LepDuration"].ToString();
        this.ddl_lep_redesignated.SelectedValue = dt_students.Rows[0]["LepRedesignatedAsFluent"].ToString();
        this.ddl_english_learner_status.SelectedValue = dt_students.Rows[0]["EnglishLearnerStatus"].ToString();
        string SQLLanguageInstructionProgramService = dt_students.Rows[0]["LanguageInstructionProgramService"].ToString();
        // Same pattern as the state building list: a stored program service code missing from the
        // list is added with an invalid label and then selected.
        try {
            ddl_language_instruction_program_service.SelectedValue = SQLLanguageInstructionProgramService;
        }
        catch (Exception) {
            ListItem NewItem = new ListItem();
            NewItem.Text = "Value of \'" + SQLLanguageInstructionProgramService + "\' is Invalid.";
            NewItem.Value = SQLLanguageInstructionProgramService;
            ddl_language_instruction_program_service.Items.Add(NewItem);
            ddl_language_instruction_program_service.SelectedValue = SQLLanguageInstructionProgramService;
        }

        // The language picker shows the code (already defaulted in SQL when null) and the joined
        // name.
        wc_language.SelectedValue = dt_students.Rows[0]["LanguageNCES"].ToString();
        wc_language.Text = dt_students.Rows[0]["LanguageNameNCES"].ToString();
        hdn_wc_language_orig_value.Value = wc_language.SelectedValue;
        // When no language row was joined the name is DBNull, and the original text falls back to
        // "English" while the original value stays the code.
        if (Convert.IsDBNull(dt_students.Rows[0]["LanguageNameNCES"]))
        {
            hdn_wc_language_orig_text.Value = "English";
        }
        else
        {
            hdn_wc_language_orig_text.Value = dt_students.Rows[0]["LanguageNameNCES"].ToString();
        }

        // The five race boxes use the three-state conversion, so only a stored MN_Check_Yes value
        // checks a box.
        cb_american_indian.Checked = Convert_SQLTo_MN_Boolean(dt_students.Rows[0], "EthnicityIndian");
        cb_asian.Checked = Convert_SQLTo_MN_Boolean(dt_students.Rows[0], "EthnicityAsian");
        cb_black.Checked = Convert_SQLTo_MN_Boolean(dt_students.Rows[0], "EthnicityBlack");
        cb_pacific.Checked = Convert_SQLTo_MN_Boolean(dt_students.Rows[0], "EthnicityPacificIslander");
        cb_white.Checked = Convert_SQLTo_MN_Boolean(dt_students.Rows[0], "EthnicityWhite");

        this.txt_ethnicity.Text = dt_students.Rows[0]["Race"].ToString();
        // Hispanic ethnicity is not converted; its raw stored value selects the drop-down item
        // directly.
        this.ddl_hispanic.SelectedValue = dt_students.Rows[0]["EthnicityHispanic"].ToString();

        LoadStuPhoto();

        ph_update_lunch_transactions.Visible = false;

        // Convert.ToInt16 of a missing session value gives 0, which hides the military and
        // unaccompanied youth placeholders and shows special considerations.
        System.Int16 yearSel = System.Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        // Year-gated fields. For 2019, military status is shown, unaccompanied youth is hidden
        // (shown only in 2017 and 2018) and special considerations are shown (shown up to 2023).
        ph_military_connected_status_checkbox.Visible = (yearSel >= 2017);

        ph_unaccompanied_youth.Visible = ((yearSel >= 2017) && (yearSel <= 2018));


        ph_special_considerations.Visible = (yearSel <= 2023);

        // The update panel is refreshed explicitly so the newly filled controls reach the browser
        // on a partial postback.
        update_panel_students.Update();

        // Only the picker's typed text is cleared; its SelectedValue is left as set.
        this.wc_students.Text = "";
    } // end of load students method
    /// <summary>
    /// Converts a stored race code to a check box state for the five ethnicity columns only.
    /// MN_Check_Yes gives true; Empty, MN_Check_No and any other value give false. Any other column
    /// name calls PromptProgrammer and returns false without reading the row.
    /// </summary>
    protected bool Convert_SQLTo_MN_Boolean(DataRow dr_students, string raceFieldName)
    {
        if (raceFieldName == "EthnicityIndian" || raceFieldName == "EthnicityAsian" || raceFieldName == "EthnicityBlack" || raceFieldName == "EthnicityPacificIslander" || raceFieldName == "EthnicityWhite")
        {
            // Convert.ToInt16 throws on a null or non-numeric column value, so this needs a
            // numeric stored code.
            Int16 val = Convert.ToInt16(dr_students[raceFieldName]);
            if (val == (Int16)Checkbox_Vals.Empty) return false;
            if (val == (Int16)Checkbox_Vals.MN_Check_No) return false;
            if (val == (Int16)Checkbox_Vals.MN_Check_Yes) return true;
            return false; // default
        }
        SqlGenericFunctions.PromptProgrammer("Invalid type to pass in here.");
        return false;
    }

    /// <summary>
    /// Converts a check box state back to the stored race code for the same five column names.
    /// Unchecked gives MN_Check_No and checked gives MN_Check_Yes. An unlisted name calls
    /// PromptProgrammer and returns Empty.
    /// </summary>
    protected Int16 Convert_MN_Boolean_To_SQL(Boolean checkBoxValue, string raceFieldName)
    {
        if (raceFieldName == "EthnicityIndian" || raceFieldName == "EthnicityAsian" || raceFieldName == "EthnicityBlack" || raceFieldName == "EthnicityPacificIslander" || raceFieldName == "EthnicityWhite")
        {
            if (checkBoxValue == false) return (Int16)Checkbox_Vals.MN_Check_No;
            if (checkBoxValue == true) return (Int16)Checkbox_Vals.MN_Check_Yes;
            return (Int16)Checkbox_Vals.Empty;
        }
        SqlGenericFunctions.PromptProgrammer("Invalid type to pass in here.");
        return (Int16)Checkbox_Vals.Empty;
    }

    #endregion procedures N
}
