/*
 * Loads one student's record into the controls of a student data page and manages the list of that
 * student's special education history. LoadStudentInfo takes the id chosen in the student search
 * box and gets one joined row from LoadStudentInfoByID. It copies that row into text boxes, check
 * boxes and drop-down lists, and keeps original values in hidden fields. It also stores the
 * student's StuRefNum in pStuRefNum and in session keys. LoadSpecialEdHistory and the item command
 * handler later use pStuRefNum to query and edit history rows, so a student must be loaded first.
 * Permission fields (passwords_Privs, sensitive_Privs, stateRpt_Privs) decide which loaded values
 * stay editable or visible.
 */
using System;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using TelmeLio;
using GalmeNia;
using MySql.Data.MySqlClient;

using Telerik.Web.UI;

public partial class controls_student_data_mn : System.Web.UI.UserControl
{
    #region JMS functions
    /// <summary>
    /// Returns a table that holds the student's row, or no rows if nothing matches. As a side
    /// effect, it shows or hides the summer attendance section based on the student's building.
    /// </summary>
    protected DataTable LoadStudentInfoByID(string StudentID)
    {
        // The student and lunch tables are resolved through the year-specific name lookup, while
        // the contact/other and language tables use fixed names for every year.
        string tableStudents = SqlTableDefinitions.GetAYearTablename("Students");
        string tableStuContactRefOther = "StuContactRefOther";
        string tableStudentLunchStatus = SqlTableDefinitions.GetAYearTablename("StudentLunch");
        string tableScreenLanguagesMN = "static_languages_mn";

        // The session's school specs year limits the language join to languages whose start and
        // end fall years include that year. A missing session value converts to 0.
        Int16 currentSpecsYear = System.Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        long parsedStudentID;
        // Text that does not parse as a 64-bit integer is replaced by "0". The string itself, not
        // parsedStudentID, is what gets concatenated into the WHERE clause.
        if (!long.TryParse(StudentID, out parsedStudentID))
        {
            StudentID = "0";
        }


        // The inner JOIN to the contact/other table means a student with no row there returns no
        // rows at all. The lunch and language joins are LEFT, so their columns come back null (and
        // later "" via ToString) when unmatched. KindergartenGroup is forced to 0 unless the grade
        // is 0. CurrentAge truncates days/365.25: for example, 3650 days gives 9.99, which becomes
        // 9. A null LanguageMn is reported as the code '11', cast to text.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(@"
SELECT s.StudentID
    , s.StuRefNum
    , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName
    , s.LastName
    , s.FirstName
    , s.MiddleName
    , s.SuffixName
    , s.LegalLastName
    , s.LegalFirstName
    , s.LegalMiddleName
    , s.LegalSuffixName
    , s.Gender
    , s.DbBuildingNumber
    , s.Grade
    , s.TagNumber
    , s.AdultPriceGroupID
    , s.County
    , s.ResidentStatus
    , s.ResidentDistrict
    , s.AccountableBuilding
    , s.Transported
    , s.Homeroom
    , s.Homeroom2
    , s.EllPlacementDate
    , s.EllExitDate
    , s.LanguageInstructionProgramService
    , s.LockerNumber
    , s.LockerCombination
    , sr.MarssAlternateID
    , s.SocialSecurityNumber
    , s.BusNumber
    , CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup
    , s.IsMember
    , s.IsRanked
    , s.IsGifted
    , s.LepPart
    , s.IsIncludeInStateReporting
    , s.IsIncludeInMCCC
    , s.Race
    , s.IncludeInAttendance
    , s.IncludeInAttendanceSummer
    , s.DateOfBirth
    , TRUNCATE(DATEDIFF(CURDATE(), s.DateOfBirth)/365.25,0) AS CurrentAge
    , s.GradStandardYear
    , s.BuildingNumber
    , s.MN_TitleOneParticipation
    , s.MN_WardOfState
    , s.IsPseoConcurrent
    , IFNULL(s.OptOutRalsavioCare,0) AS OptOutRalsavioCare
    , IFNULL(s.OptOutGeneralAssistMedicalCare,0) AS OptOutGeneralAssistMedicalCare
    , s.MN_EconomicIndicator
    , s.IsSpecialEducation
    , s.IsCareerAndCollegeReadiness
    , s.IepValue
    , s.IepStatus
    , s.SpecialEducationDate
    , s.IepDate
    , s.IsInHonorRoll
    , s.IsDirectAdmissions
    , s.Homeless
    , s.IsTitle3
    , s.IsTeenParent
    , s.IsDisplacedHomemaker
    , s.IsHas504Plan
    , s.Has504PlanDate
    , s.IsSpecialConsiderations
    , DATE_FORMAT(s.UpdateDate, '%c/%e/%Y %T %p') AS StudentUpdateDate
    , s.MN_EconomicIndicator
    , l.LunchStatus
    , sr.Comments
    , sr.ConfidentialComments
    , sr.TeacherComments
    , sr.ShareSpecialEdCommentsWithTeachers
    , sr.SpecialEdComments
    , sr.Birthplace
    , sr.LastSchoolAttended
    , sr.GraduationDate
    , sr.EntryDateDistrict
    , sr.EntryDateSchool
    , sr.MigrantDate
    , sr.ImmigrantDate
    , sr.BirthCountry
    , sr.IsImmigrant
    , sr.Migrant
    , sr.Username
    , sr.StudentPassword
    , sr.BirthSex
    , sr.EmailAddress
    , sr.EmailAddress2
    , sr.LicensePlateNumber
    , sr.CellPhoneNumber
    , sr.IsSMS
    , sr.IsEmergency
    , sr.IsStudentRelated
    , sr.IsGeneralInfo
    , sr.SMS_Gateway
    , sr.MessageCenterLang
    , sr.ImmigrantFrom
    , sr.EthnicityHispanic
    , sr.EthnicityIndian
    , sr.EthnicityAsian
    , sr.EthnicityBlack
    , sr.EthnicityPacificIslander
    , sr.EthnicityWhite
    , sr.EthnicityNorthAmericanIndian
    , CAST((CASE WHEN s.LanguageMn IS NULL THEN '11' ELSE s.LanguageMn END) AS CHAR) As LanguageMN
    , slang.LanguageNameMN
    , DATE_FORMAT(sr.UpdateDate, '%c/%e/%Y %T %p') AS StuContactRefOtherUpdateDate
    , sr.IsIneligibleActivityEntry
    , sr.IsIneligibleActivityParticipation
    , sr.IneligibleActivityComments 
FROM " + tableStudents + @" s 
JOIN " + tableStuContactRefOther + @" sr ON s.StuRefNum = sr.StuRefNum 
LEFT JOIN " + tableStudentLunchStatus + @" l ON s.StuRefNum = l.StuRefNum 
LEFT JOIN " + tableScreenLanguagesMN + @" slang 
    ON slang.LanguageCodeMN=s.LanguageMn 
    AND (slang.StartYearAsOfFall IS NULL OR slang.StartYearAsOfFall <= " + currentSpecsYear + @") 
    AND (slang.EndYearAsOfFall IS NULL OR slang.EndYearAsOfFall >= " + currentSpecsYear + ") " + @" 
WHERE s.StudentID = " + StudentID + ";");

        // The building check runs only when a row came back, so with no row the summer placeholder
        // keeps its earlier visibility.
        if (dt.Rows.Count > 0)
        {
            string studentBuildingNumber = dt.Rows[0]["DbBuildingNumber"].ToString();
            string currentSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();

            // The building number and the current SQL year from session decide whether the summer
            // attendance controls apply to this student.
            if (RalraTo.Attendance_thread_safe.IsSummerSchoolAttendanceBuilding(new MySqlConnection(DataAccess.ConnectionString()), studentBuildingNumber, currentSQLYear))
            {
                ph_attendance_summer.Visible = true;
            }
            else
            {
                ph_attendance_summer.Visible = false;
            }
        }

        return dt;
    }//LoadStudentInfoByID

    /// <summary>
    /// Fills the whole form from the student selected in wc_students. Order matters: pStuRefNum is
    /// set before the medical and file queries that use it, LoadAdvisors runs before the advisor
    /// lists are selected, and LoadSpecialEdCommentFiles runs before gv_sec_file's row count is
    /// read.
    /// </summary>
    protected void LoadStudentInfo()
    {
        string studentID = wc_students.SelectedValue;
        DataTable dtStudents = LoadStudentInfoByID(studentID);

        //  Check to see if routing included an invalid StuRefNum.
        if (dtStudents.Rows.Count == 0)
        {
            // An id that matched no row (including text replaced by "0") clears the session
            // student and reloads the same URL, so nothing below runs against an empty table.
            Session["studentID"] = null;
            Response.Redirect(Request.Url.AbsoluteUri);
            return;
        }

        // pStuRefNum is the key that later queries in this control, including
        // LoadSpecialEdHistory, put into their WHERE clauses.
        pStuRefNum = dtStudents.Rows[0]["StuRefNum"].ToString();

        // Set the global form URL variable to current value in DataTable.
        hdn_sturefnum.Value = pStuRefNum;

        // For quick jump list on Student Search and Student Data screen.
        Session["studentQuickViewRefNum"] = pStuRefNum;

        // For add new student premium access link on Student Data screen.
        Session["addstudentRefNum"] = pStuRefNum;

        // These update stamps come from the query already formatted as month/day/year time.
        txt_student_update_date.Text = dtStudents.Rows[0]["StudentUpdateDate"].ToString();
        txt_stucontactrefother_update_date.Text = dtStudents.Rows[0]["StuContactRefOtherUpdateDate"].ToString();

        // Set the text for Last Name TextBox.
        txt_last_name.Text = dtStudents.Rows[0]["LastName"].ToString();

        // Set the text for First Name TextBox.
        txt_first_name.Text = dtStudents.Rows[0]["FirstName"].ToString();

        // Set the text for Middle Name TextBox.
        txt_middle_name.Text = dtStudents.Rows[0]["MiddleName"].ToString();

        // Set the text for Suffix Name TextBox.
        txt_suffix_name.Text = dtStudents.Rows[0]["SuffixName"].ToString();

        // Set the text for Gender TextBox.
        ddl_gender.SelectedValue = dtStudents.Rows[0]["Gender"].ToString();

        // Grade and related data.
        string kindergartenGroup = dtStudents.Rows[0]["KindergartenGroup"].ToString();
        // A null AdultPriceGroupID comes back as "" and is turned into "0" below, so both the
        // price group list and its hidden original always get a value.
        string adultPriceGroup = dtStudents.Rows[0]["AdultPriceGroupID"].ToString();
        string zenretixBuildingNumber = dtStudents.Rows[0]["DbBuildingNumber"].ToString();
        if (adultPriceGroup == "")
        {
            adultPriceGroup = "0";
        }
        string grade = dtStudents.Rows[0]["Grade"].ToString();
        string marssAlternateID = dtStudents.Rows[0]["MarssAlternateID"].ToString();

        // Hold the original values for comparison during save.
        hdn_name_original.Value = txt_last_name.Text + ", " + txt_first_name.Text + " " + txt_middle_name.Text + " " + txt_suffix_name.Text;
        hdn_grade_original.Value = grade;
        hdn_state_id_original.Value = marssAlternateID;
        hdn_adult_price_group_original.Value = adultPriceGroup;
        hdn_zenretix_building_number_original.Value = zenretixBuildingNumber;

        // Grade code 98 drives the price group list; every other grade drives the kindergarten
        // group list instead. Only one of the two is set for any student.
        if (grade == "98")
        {
            ddl_student_grade.SelectedValue = "98";
            ddl_price_group.SelectedValue = adultPriceGroup;
        }
        else
        {
            ddl_student_grade.SelectedValue = grade;
            ddl_kindergarten_group.SelectedValue = kindergartenGroup;
        }

        // Show the red cross when a medical emergency plan or file exists.
        string tableMedicalEmergencyPlans = SqlTableDefinitions.GetAYearTablename("student_medical_emergency_plans");
        // Plans are sorted newest DateEntered first, so row 0, checked below, is the latest
        // non-deleted plan.
        DataTable dtMedicalEmergencyPlans = DataAccess.RunSqlQuerywithDataTable(@"
SELECT m.AutoSequenceID
    , m.StuRefNum
    , m.EnteredBy
    , DATE_FORMAT(m.DateEntered, '%m/%d/%Y') AS DateEntered
    , m.IsSharedWithTeachers
    , m.Narrative
    , m.OriginalEntryDate
    , DATE_FORMAT(m.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate 
FROM " + tableMedicalEmergencyPlans + @" m 
WHERE m.StuRefNum = " + pStuRefNum + @" 
    AND m.IsBeenDeleted=0 
ORDER BY m.DateEntered DESC;");

        string tableUploadedFiles = "uploadedfiles";
        // Counts non-deleted uploaded files for this student whose TableName equals the
        // year-specific plans table name.
        DataTable dtMedicalEmergencyFiles = DataAccess.RunSqlQuerywithDataTable("SELECT FileUploadID , FileName FROM " + tableUploadedFiles + " WHERE StuRefNum = " + pStuRefNum + " AND TableName = '" + tableMedicalEmergencyPlans + "' AND isDeleted = 0;");

        // Both red cross images start hidden on every load, so a student with no plan or file
        // doesn't keep the previous student's icon.
        img_redcross2.Visible = false;
        img_redcross.Visible = false;

        // Only the newest plan's narrative is tested; a narrative of only whitespace does not
        // count.
        if (dtMedicalEmergencyPlans.Rows.Count > 0 && dtMedicalEmergencyPlans.Rows[0]["Narrative"].ToString().Trim().Length > 0)
        {
            img_redcross.Visible = true;
            img_redcross2.Visible = true;
        }

        // Any matching file shows the icons even when no plan narrative exists.
        if (dtMedicalEmergencyFiles.Rows.Count > 0)
        {
            img_redcross.Visible = true;
            img_redcross2.Visible = true;
        }

        // Set the value for State Reporting Building DropDownList.
        string stateReportingBuildingNumber = Convert.ToInt32(dtStudents.Rows[0]["BuildingNumber"]).ToString();
        // Setting a value missing from the list throws. The catch adds an item labelled as invalid
        // that carries the stored number, so that number stays selected and visible rather than
        // being lost.
        try
        {
            ddl_state_reporting_building_number.SelectedValue = stateReportingBuildingNumber;
        }
        catch (Exception)
        {
            ListItem invalidItem = new ListItem();
            invalidItem.Text = "Value of '" + stateReportingBuildingNumber + "' is Invalid.";
            invalidItem.Value = stateReportingBuildingNumber;
            ddl_state_reporting_building_number.Items.Add(invalidItem);
            ddl_state_reporting_building_number.SelectedValue = stateReportingBuildingNumber;
        }

        // Set the value for building DropDownLists.
        ddl_zenretix_building_number.SelectedValue = zenretixBuildingNumber;
        // The next-year building list starts at the same building as the current one.
        ddl_zenretix_building_next_year.SelectedValue = zenretixBuildingNumber;

        // Load the advisors for the building.
        LoadAdvisors(Convert.ToInt32(zenretixBuildingNumber));
        // These selections come after LoadAdvisors so the building's advisors are already in the
        // lists.
        ddl_advisor.SelectedValue = dtStudents.Rows[0]["Homeroom"].ToString();
        ddl_advisor2.SelectedValue = dtStudents.Rows[0]["Homeroom2"].ToString();

        // Comments section.
        rad_txt_comments.Content = Common_thread_safe.SanitizeRadEditorHtml(dtStudents.Rows[0]["Comments"].ToString());
        // Comments pass through the editor sanitizer before display; the tab header below tests
        // the sanitized content, not the raw column.
        rad_txt_teacher_comments.Content = Common_thread_safe.SanitizeRadEditorHtml(dtStudents.Rows[0]["TeacherComments"].ToString());

        if (rad_txt_comments.Content.Length > 0 || rad_txt_teacher_comments.Content.Length > 0)
        {
            // A tab header gets a yellow background span when its section has content. The else
            // branch clears the div's inline style and shows plain text.
            div_comments_tab_header.InnerHtml = "<span style='background:#f2d671'>Comments</span>";
        }
        else
        {
            div_comments_tab_header.Style.Clear();
            div_comments_tab_header.InnerHtml = "Comments";
        }

        // Confidential comments section.
        rad_txt_confidential_comments.Content = Common_thread_safe.SanitizeRadEditorHtml(dtStudents.Rows[0]["ConfidentialComments"].ToString());

        if (rad_txt_confidential_comments.Content.Length > 0)
        {
            div_confidential_tab_header.InnerHtml = "<span style='background:#f2d671'>Confidential</span>";
        }
        else
        {
            div_confidential_tab_header.Style.Clear();
            div_confidential_tab_header.InnerHtml = "Confidential";
        }

        // Special ed comments section.
        LoadSpecialEdCommentFiles();
        // The share flag and comments are set after LoadSpecialEdCommentFiles, whose results feed
        // the gv_sec_file row count used for the tab highlight.
        cb_share_special_ed_comment_with_teachers.Checked = Convert.ToBoolean(dtStudents.Rows[0]["ShareSpecialEdCommentsWithTeachers"]);
        rad_txt_special_ed_comments.Content = Common_thread_safe.SanitizeRadEditorHtml(dtStudents.Rows[0]["SpecialEdComments"].ToString());

        // Content that is only a single break tag is treated as empty, so such an editor does not
        // highlight the Spec Ed tab.
        if (rad_txt_special_ed_comments.Content == "<br />")
        {
            rad_txt_special_ed_comments.Content = "";
        }

        // The Spec Ed tab is highlighted when there are comments or at least one row in the
        // comment file grid.
        if (rad_txt_special_ed_comments.Content.Length > 0 || gv_sec_file.Rows.Count > 0)
        {
            div_special_ed_tab_header.InnerHtml = "<span style='background:#f2d671'>Spec Ed</span>";
        }
        else
        {
            div_special_ed_tab_header.Style.Clear();
            div_special_ed_tab_header.InnerHtml = "Spec Ed";
        }

        // Prep the student status checkboxes.
        cb_active.Checked = Convert.ToBoolean(dtStudents.Rows[0]["IsMember"]);
        // Each status column is converted with Convert.ToBoolean, so these columns must be
        // non-null numeric or boolean values.
        cb_attendance.Checked = Convert.ToBoolean(dtStudents.Rows[0]["IncludeInAttendance"]);
        cb_attendance_summer.Checked = Convert.ToBoolean(dtStudents.Rows[0]["IncludeInAttendanceSummer"]);
        cb_state_report.Checked = Convert.ToBoolean(dtStudents.Rows[0]["IsIncludeInStateReporting"]);
        cb_mccc.Checked = Convert.ToBoolean(dtStudents.Rows[0]["IsIncludeInMCCC"]);
        cb_rank.Checked = Convert.ToBoolean(dtStudents.Rows[0]["IsRanked"]);
        cb_honor_roll.Checked = Convert.ToBoolean(dtStudents.Rows[0]["IsInHonorRoll"]);
        cb_direct_admissions.Checked = Convert.ToBoolean(dtStudents.Rows[0]["IsDirectAdmissions"]);
        cb_gifted_talented.Checked = Convert.ToBoolean(dtStudents.Rows[0]["IsGifted"]);
        cb_ward_of_state.Checked = Convert.ToBoolean(dtStudents.Rows[0]["MN_WardOfState"]);
        cb_teen_parent.Checked = Convert.ToBoolean(dtStudents.Rows[0]["IsTeenParent"]);
        cb_displaced_homemaker.Checked = Convert.ToBoolean(dtStudents.Rows[0]["IsDisplacedHomemaker"]);
        cb_special_considerations.Checked = Convert.ToBoolean(dtStudents.Rows[0]["IsSpecialConsiderations"]);

        // Set the text for BirthDate TextBox.
        txt_birth_date.Text = dtStudents.Rows[0]["DateOfBirth"].ToString();

        // Set the text for GradDate TextBox.
        txt_grad_date.Text = dtStudents.Rows[0]["GraduationDate"].ToString();

        // Set the text for GradStandardYear TextBox.
        txt_grad_standard_year.Text = dtStudents.Rows[0]["GradStandardYear"].ToString();

        // Set the text for CurrentAge TextBox.
        string age = dtStudents.Rows[0]["CurrentAge"].ToString();
        // With no birth date the query's age is null, giving ""; the label then stays empty
        // instead of showing "()".
        if (age == "")
        {
            lbl_age.Text = age;
        }
        else
        {
            lbl_age.Text = "(" + age + ")";
        }

        // Set the text for Student Username for Student Gateway
        txt_stu_uname.Text = dtStudents.Rows[0]["Username"].ToString();

        // The original username is kept so a later save can compare it with the edited box.
        hdn_username_original.Value = dtStudents.Rows[0]["Username"].ToString();

        // Set the text for Student Password for Student Gateway
        string strEncryptedPassword = dtStudents.Rows[0]["StudentPassword"].ToString();

        // Decryption runs only for a non-empty stored value, so a student with no password shows
        // an empty box.
        string decyrptedPassword = "";
        if (strEncryptedPassword != "")
        {
            decyrptedPassword = AESEncryption.DecryptPassword(strEncryptedPassword, Convert.ToInt16(AESEncryption.AppAESIDs.ZENRETIX_General));
        }

        // Set the text for Student Password for Student Gateway
        txt_password.Text = decyrptedPassword;

        // Birth sex is selected directly from the stored value.
        ddl_birth_sex.SelectedValue = dtStudents.Rows[0]["BirthSex"].ToString();

        // Restrict ability to see and change passwords based on permission level.
        if (passwords_Privs == 3) // none
        {
            // Privilege level 3 overwrites the already decrypted text with a mask and locks the
            // box, so the real password never reaches the page. Level 2 leaves it visible but
            // read-only, and any other level leaves it editable.
            txt_password.Text = "xxxx";
            txt_password.Enabled = false;
        }
        else if (passwords_Privs == 2) // can see not change
        {
            txt_password.Enabled = false;
        }

        // Set the text for stu email address 1.
        txt_email.Text = dtStudents.Rows[0]["EmailAddress"].ToString().Trim();

        // Set the text for stu email address 2.
        txt_email2.Text = dtStudents.Rows[0]["EmailAddress2"].ToString().Trim();

        // Set the text for stu cell number phone number.
        txt_cell_number.Text = dtStudents.Rows[0]["CellPhoneNumber"].ToString();

        // Set the Stu phone SMS provider gateway value.
        hdn_sms_gateway.Value = dtStudents.Rows[0]["SMS_Gateway"].ToString();

        // Set the Stu SMS radio button checked value.
        cb_student_phone_IsSMS.Checked = Convert.ToBoolean(dtStudents.Rows[0]["IsSMS"]);

        // Set the Stu emergency radio button checked value.
        cb_student_phone_IsEmergency.Checked = Convert.ToBoolean(dtStudents.Rows[0]["IsEmergency"]);

        // Set the Stu Student Related radio button checked value.
        cb_student_phone_IsStudentRelated.Checked = Convert.ToBoolean(dtStudents.Rows[0]["IsStudentRelated"]);

        // Set the Stu General Info radio button checked value.
        cb_student_phone_IsGeneralInfo.Checked = Convert.ToBoolean(dtStudents.Rows[0]["IsGeneralInfo"]);

        // Set the Stu language value for static screen data display.
        ddl_MSG_Lang.SelectedValue = dtStudents.Rows[0]["MessageCenterLang"].ToString().Trim();

        // Show the message language only for multi-language clients.
        if (GoogleTranslation.IsMultiLanguageClient())
        {
            pnl_MSG_lang.Visible = true;
        }
        else
        {
            pnl_MSG_lang.Visible = false;
        }

        // Set the text for License Plate TextBox.
        txt_license_plate_number.Text = dtStudents.Rows[0]["LicensePlateNumber"].ToString();

        // Display StuRefNum for informational purposes.
        txt_sturefnum.Text = dtStudents.Rows[0]["StuRefNum"].ToString();

        // The StuRefNum is written to a second text box as well as the displayed one.
        txt_original_sturefnum.Text = dtStudents.Rows[0]["StuRefNum"].ToString();

        // Display StudentID for informational purposes.
        txt_student_id.Text = dtStudents.Rows[0]["StudentID"].ToString();

        // Set the text for SSN TextBox.
        txt_ssn.Text = dtStudents.Rows[0]["SocialSecurityNumber"].ToString();

        // Set the text for MARSS TextBox.
        txt_marss_id.Text = dtStudents.Rows[0]["MarssAlternateID"].ToString();

        // Set the text for Locker TextBox.
        txt_locker.Text = dtStudents.Rows[0]["LockerNumber"].ToString();

        // Set the text for Combination TextBox.
        txt_combo.Text = dtStudents.Rows[0]["LockerCombination"].ToString();

        // Set the text for BusNumber TextBox.
        txt_bus.Text = dtStudents.Rows[0]["BusNumber"].ToString();

        // Set the text for Resident Status TextBox.
        txt_resident_status.Text = dtStudents.Rows[0]["ResidentStatus"].ToString();

        // Set the text for Resident District TextBox.
        txt_resident_district.Text = dtStudents.Rows[0]["ResidentDistrict"].ToString();

        // Set the text for Accountable Building TextBox.
        txt_acct_bldg.Text = dtStudents.Rows[0]["AccountableBuilding"].ToString();

        // Set the text for Transported TextBox.
        txt_transported.Text = dtStudents.Rows[0]["Transported"].ToString();

        // Set the text for County TextBox.
        txt_county.Text = dtStudents.Rows[0]["County"].ToString();

        // Set the value for Tag DropDownList.
        ddl_tag.SelectedValue = dtStudents.Rows[0]["TagNumber"].ToString();

        // Set the values for the Ineligible Activity section.
        cb_ineligible_activity_entry.Checked = Convert.ToBoolean(dtStudents.Rows[0]["IsIneligibleActivityEntry"]);
        // Each ineligibility box is coloured red when set and black otherwise, so the colour
        // always follows the stored flag.
        if (Convert.ToBoolean(dtStudents.Rows[0]["IsIneligibleActivityEntry"]) == true)
        {
            cb_ineligible_activity_entry.ForeColor = Color.Red;
        }
        else
        {
            cb_ineligible_activity_entry.ForeColor = Color.Black;
        }

        cb_ineligible_activity_participation.Checked = Convert.ToBoolean(dtStudents.Rows[0]["IsIneligibleActivityParticipation"]);
        if (Convert.ToBoolean(dtStudents.Rows[0]["IsIneligibleActivityParticipation"]) == true)
        {
            cb_ineligible_activity_participation.ForeColor = Color.Red;
        }
        else
        {
            cb_ineligible_activity_participation.ForeColor = Color.Black;
        }

        // The comments are loaded and then blanked when neither ineligibility flag is set, so old
        // text doesn't show for an eligible student.
        rad_txt_ineligible_activity_comments.Content = Common_thread_safe.SanitizeRadEditorHtml(dtStudents.Rows[0]["IneligibleActivityComments"].ToString());
        if (!cb_ineligible_activity_entry.Checked && !cb_ineligible_activity_participation.Checked)
        {
            rad_txt_ineligible_activity_comments.Content = "";
        }

        // Legal Name section.
        txt_legal_last_name.Text = dtStudents.Rows[0]["LegalLastName"].ToString();
        txt_legal_first_name.Text = dtStudents.Rows[0]["LegalFirstName"].ToString();
        txt_legal_middle_name.Text = dtStudents.Rows[0]["LegalMiddleName"].ToString();
        txt_legal_suffix_name.Text = dtStudents.Rows[0]["LegalSuffixName"].ToString();

        // Lunch status info.
        string strLunchStatus = dtStudents.Rows[0]["LunchStatus"].ToString();
        // Kept before any defaulting, so the hidden original is "" when no lunch row exists.
        hdn_lunch_status_code_original.Value = strLunchStatus;

        // "" comes from the LEFT JOIN finding no lunch row, and the list then defaults to "P". A
        // stored "A" leaves the list at whatever it already had selected. Any other code is
        // selected as is.
        if (strLunchStatus == "") // New record in database.
        {
            ddl_lunch_status.SelectedValue = "P";
        }
        else if (strLunchStatus != "A")
        {
            ddl_lunch_status.SelectedValue = strLunchStatus;
        }

        // Grade code 98 hides the lunch section completely.
        if (dtStudents.Rows[0]["Grade"].ToString() == "98")
        {
            ph_lunch_status.Visible = false;
        }
        else
        {
            // When the current building's license has the lunch flag, the list is locked and an
            // info label is shown. Otherwise it can be edited only at sensitive privilege level 1.
            bool inheritedLunchIndicator = Lic_Specs.CurrentBuildingSpecs().lic_Lunch;
            ph_lunch_status.Visible = true;

            if (inheritedLunchIndicator)
            {
                ddl_lunch_status.Enabled = false;
                lbl_lunch_status_info.Visible = true;
            }
            else
            {
                ddl_lunch_status.Enabled = (sensitive_Privs == 1) ? true : false;
                lbl_lunch_status_info.Visible = false;
            }
        }

        // Prep the Special Education Data section.
        cb_special_ed.Checked = Convert.ToBoolean(dtStudents.Rows[0]["IsSpecialEducation"]);
        cb_iep.Checked = Convert.ToBoolean(dtStudents.Rows[0]["IepValue"]);
        cb_504_plan.Checked = Convert.ToBoolean(dtStudents.Rows[0]["IsHas504Plan"]);

        // Set the text for SpecEdDate TextBox.
        txt_special_ed_date.Text = dtStudents.Rows[0]["SpecialEducationDate"].ToString();

        // Set the text for IEPDate TextBox.
        txt_iep_date.Text = dtStudents.Rows[0]["IepDate"].ToString();

        // Set the text for 504PlanDate TextBox.
        txt_504_plan_date.Text = dtStudents.Rows[0]["Has504PlanDate"].ToString();

        // Set the text for IEP Status TextBox.
        ddl_iep_status.SelectedValue = dtStudents.Rows[0]["IepStatus"].ToString();


        // Prep the Early Education Data section.
        txt_birth_place.Text = dtStudents.Rows[0]["Birthplace"].ToString();
        ddl_birth_country.SelectedValue = dtStudents.Rows[0]["BirthCountry"].ToString();
        txt_entry_date_district.Text = dtStudents.Rows[0]["EntryDateDistrict"].ToString();
        txt_entry_date_school.Text = dtStudents.Rows[0]["EntryDateSchool"].ToString();
        ddl_migrant.SelectedValue = dtStudents.Rows[0]["Migrant"].ToString();
        txt_migrant_date.Text = dtStudents.Rows[0]["MigrantDate"].ToString();

        // Migrant value "0" disables the date box and clears the duration.
        if (ddl_migrant.SelectedValue == "0") // None.
        {
            txt_migrant_date.Enabled = false;
            txt_migrant_duration.Text = "";
        }

        string migrantDate = txt_migrant_date.Text;
        // Duration is computed from the date text alone whenever it is not blank or an all-zero
        // placeholder. DateTime.Parse uses the server culture and throws on text it can't read.
        // For example, 548 days / 365 = 1.5014, which rounds to 1.5 and shows "1.5 years"; 730
        // days shows "2 years".
        if (migrantDate != "" && migrantDate != "0/0/0000" && migrantDate != "00/00/0000")
        {
            DateTime dtMigrantDate = DateTime.Parse(migrantDate);
            TimeSpan ts = DateTime.Today - dtMigrantDate;
            double migrantYears = Math.Round(ts.TotalDays / 365, 2, MidpointRounding.AwayFromZero);
            txt_migrant_duration.Text = migrantYears + " years";
        }

        txt_last_school_attended.Text = dtStudents.Rows[0]["LastSchoolAttended"].ToString();
        cb_immigrant.Checked = Convert.ToBoolean(dtStudents.Rows[0]["IsImmigrant"]);
        txt_immigrant_date.Text = dtStudents.Rows[0]["ImmigrantDate"].ToString();
        txt_immigrant_from.Text = dtStudents.Rows[0]["ImmigrantFrom"].ToString();

        // The homeless list is set only for specs years before 2016; later years leave it
        // untouched here.
        if (Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) < 2016)
        {
            ddl_homeless.SelectedValue = dtStudents.Rows[0]["Homeless"].ToString();
        }

        // Set the Title One CheckBox based on the school's Title One indicator.
        bool titleOneChecked = false;
        // grade and kindergartenGroup must be integer text here. kindergartenGroup is "0" for any
        // grade other than 0 because of the query's CASE.
        string titleOneIndicator = NorleTro.Student.GetSchoolTitleOneIndicator(Convert.ToInt32(grade), Convert.ToInt32(kindergartenGroup), zenretixBuildingNumber);

        // "A" forces Title One off and "C" forces it on, both locking the box. Any other indicator
        // shows the stored participation flag and lets it be edited.
        switch (titleOneIndicator)
        {
            case "A":
                titleOneChecked = false;
                cb_title_one.Enabled = false;
                break;
            case "C":
                titleOneChecked = true;
                cb_title_one.Enabled = false;
                break;
            default:
                titleOneChecked = Convert.ToBoolean(dtStudents.Rows[0]["MN_TitleOneParticipation"]);
                cb_title_one.Enabled = true;
                break;
        }
        cb_title_one.Checked = titleOneChecked;
        // The hidden field keeps the stored flag even when the indicator overrides the visible
        // box.
        hdn_title_one.Value = dtStudents.Rows[0]["MN_TitleOneParticipation"].ToString();

        // Set the text for Title Three TextBox.
        cb_title_three.Checked = Convert.ToBoolean(dtStudents.Rows[0]["IsTitle3"]);

        // Set the checkbox to checked for ELL program service.
        cb_lep.Checked = Convert.ToBoolean(dtStudents.Rows[0]["LepPart"]);

        // Set the text for PlacementDate TextBox.
        txt_placement_date.Text = dtStudents.Rows[0]["EllPlacementDate"].ToString();

        // Set the text for ExitDate TextBox.
        txt_exit_date.Text = dtStudents.Rows[0]["EllExitDate"].ToString();

        // Determine whether to hilite tab header.
        if (cb_lep.Checked == true)
        {
            // The ELL tab is highlighted only when the LEP participation box is checked.
            div_ell_tab_header.InnerHtml = "<span style='background:#f2d671'>ELL/LIEP</span>";
        }
        else
        {
            div_ell_tab_header.Style.Clear();
            div_ell_tab_header.InnerHtml = "ELL/LIEP";
        }

        // Set the text for the MN Language box.
        wc_language.SelectedValue = dtStudents.Rows[0]["LanguageMN"].ToString();
        // The language box gets the code (defaulted to '11' by the query) and the name from the
        // year-filtered join.
        wc_language.Text = dtStudents.Rows[0]["LanguageNameMN"].ToString();

        // Hold the values in hidden boxes for comparison during save.
        hdn_wc_language_orig_value.Value = wc_language.SelectedValue;

        // The name is null when the code has no language row active in the current specs year,
        // including the defaulted code. In that case the original text is recorded as "English".
        if (System.Convert.IsDBNull(dtStudents.Rows[0]["LanguageNameMN"]) == true)
        {
            hdn_wc_language_orig_text.Value = "English";
        }
        else
        {
            hdn_wc_language_orig_text.Value = dtStudents.Rows[0]["LanguageNameMN"].ToString();
        }

        // Prep the Career & College Data section.
        cb_career_and_college_readiness.Checked = Convert.ToBoolean(dtStudents.Rows[0]["IsCareerAndCollegeReadiness"]);
        cb_pseo_concurrent.Checked = Convert.ToBoolean(dtStudents.Rows[0]["IsPseoConcurrent"]);

        // Prep the Economic Data section.
        cb_mn_care_opt_out.Checked = Convert.ToBoolean(dtStudents.Rows[0]["OptOutRalsavioCare"]);
        cb_gen_assist_med_care_opt_out.Checked = Convert.ToBoolean(dtStudents.Rows[0]["OptOutGeneralAssistMedicalCare"]);
        ddl_econ_ind.SelectedValue = dtStudents.Rows[0]["MN_EconomicIndicator"].ToString();

        // Prep the ethnicities section.
        hdn_hispanicFlag.Value = dtStudents.Rows[0]["EthnicityHispanic"].ToString();
        // The Hispanic raw value is also kept in a hidden field. Most ethnicity boxes go through
        // Convert_SQLTo_MN_Boolean, while North American Indian uses plain Convert.ToBoolean.
        cb_hispanic.Checked = Convert_SQLTo_MN_Boolean(dtStudents.Rows[0], "EthnicityHispanic");
        cb_american_indian.Checked = Convert_SQLTo_MN_Boolean(dtStudents.Rows[0], "EthnicityIndian");
        cb_asian.Checked = Convert_SQLTo_MN_Boolean(dtStudents.Rows[0], "EthnicityAsian");
        cb_black.Checked = Convert_SQLTo_MN_Boolean(dtStudents.Rows[0], "EthnicityBlack");
        cb_pacific.Checked = Convert_SQLTo_MN_Boolean(dtStudents.Rows[0], "EthnicityPacificIslander");
        cb_white.Checked = Convert_SQLTo_MN_Boolean(dtStudents.Rows[0], "EthnicityWhite");
        cb_north_american_indian.Checked = Convert.ToBoolean(dtStudents.Rows[0]["EthnicityNorthAmericanIndian"]);
        txt_ethnicity.Text = dtStudents.Rows[0]["Race"].ToString();

        // Called with false after all row values are loaded.
        LoadStudentEarlyEducationData(false);

        // Load the picture file.
        LoadStuPhoto();

        // The lunch transaction update section starts hidden after every student load.
        ph_update_lunch_transactions.Visible = false;

        // Refreshes the update panel so the partial postback shows the newly loaded values.
        update_panel_students.Update();

        // Clears the search box text once its selected value has been used.
        wc_students.Text = "";

        LoadNeglectedOrDelinquentServices();
    }//LoadStudentInfo


    /******************************
     * If a valid student is selected from the student wildcard search textbox, load his/her 
     * special ed history data.
     ******************************/
    protected void LoadSpecialEdHistory()
    {
        ////////////////////////////
        // Load the special ed records which contain individual rows for each special ed plan.
        ////////////////////////////
        string tableStudentSpecialEdHistory = "SpecialEdHistory";
        // Lookup tables with fixed names supply descriptions; only the buildings table name is
        // year-specific.
        string tableScreenPrimaryDisCodesMN = "static_primarydisCodes_MN";
        string tableSpecialEdInstructionalSettingsRalvoBexMN = "static_SpecialEdInstructionalSettings_RalvoBex_MN";
        string tableSpecialEdEvaluationStatusNRalvoBexMN = "static_SpecialEdEvaluationStatus_RalvoBex_MN";
        string tableStaticBuildings = SqlTableDefinitions.GetAYearTablename("static_buildings");
        string tableStaticRalvoBexLeas = "static_RalvoBex_LEAs";
        string tableStaticRalvoBexSchools = "static_RalvoBex_schools";
        // Fall year and spring year: a specs year of 2023 filters history on YearAsOfFall 2023 and
        // joins schools and LEAs on YearAsOfSpring 2024.
        string currentYear = (Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString();
        Int16 academicYear = System.Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // The joins are LEFT, so history rows keep their codes even without a matching
        // description. MySQL CONCAT returns NULL when the setting or status lookup has no match,
        // so those descriptions come back null rather than showing the code alone. Rows are sorted
        // newest begin date first.
        DataTable dtFull = DataAccess.RunSqlQuerywithDataTable(
@"SELECT h.AutoSequenceID
    , h.SchoolId
    , sch.NameOfInstitution AS ServingSchoolDescription
    , h.PlacingLocalEducationAgency
    , lea.NameOfInstitution AS PlacingLocalEducationAgencyDescription
    , DATE_FORMAT(h.SpecialEdBeginDate, '%c/%e/%Y') AS SpecialEdBeginDate
    , DATE_FORMAT(h.SpecialEdEndDate, '%c/%e/%Y') AS SpecialEdEndDate
    , ServiceHours
    , DATE_FORMAT(h.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate
    , h.PrimaryDisability
    , dis.DisabilityDesc AS PrimaryDisabilityDescription
    , h.InstructionalSetting 
    , CONCAT(h.InstructionalSetting, ' ', seis.SettingDescription) AS InstructionalSettingDescription
    , h.EvaluationStatus
    , CONCAT(h.EvaluationStatus, ' ', sees.StatusDescription) AS EvaluationStatusDescription 
 FROM " + tableStudentSpecialEdHistory + @" h 
 LEFT JOIN " + tableStaticRalvoBexSchools + @" sch 
 ON sch.SchoolId = h.SchoolId
 AND sch.YearAsOfSpring = " + currentYear + @" 
LEFT JOIN " + tableStaticRalvoBexLeas + @" lea 
 ON lea.LEA_ID = h.PlacingLocalEducationAgency
 AND lea.YearAsOfSpring = " + currentYear + @" 
 LEFT JOIN " + tableScreenPrimaryDisCodesMN + @" dis 
 ON h.PrimaryDisability = dis.CodeNumber 
 LEFT JOIN " + tableSpecialEdInstructionalSettingsRalvoBexMN + @" seis 
 ON h.InstructionalSetting = seis.SettingCode 
 LEFT JOIN " + tableSpecialEdEvaluationStatusNRalvoBexMN + @" sees 
 ON h.EvaluationStatus = sees.StatusCode 
 WHERE h.StuRefNum = " + pStuRefNum + @"  
 AND h.YearAsOfFall=" + academicYear.ToString() + @"  
 ORDER BY Date(h.SpecialEdBeginDate) DESC;
");

        // Binds the fresh table, then clears EditIndexes and rebinds so every item shows in read
        // mode after a reload.
        rlv_special_ed_history.DataSource = dtFull;

       
       rlv_special_ed_history.DataBind();

        rlv_special_ed_history.EditIndexes.Clear();
        rlv_special_ed_history.Rebind();

        // The history tab header is highlighted when the current fall year has at least one
        // record.
        if (dtFull.Rows.Count > 0)
        {
            div_special_ed_history_header.InnerHtml = "<span style='background:#f2d671'>SpEdHist</span>";
        }
        else
        {
            div_special_ed_history_header.Style.Clear();
            div_special_ed_history_header.InnerHtml = "SpEdHist";
        }

        // Look up the eStar integration settings.
        Int16 currentSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // Builds a four-digit two-year suffix: 2023 gives "2324", and 1999 gives "9900" because
        // each part is taken modulo 100.
        string syaf = String.Format("{0:00}{1:00}", currentSpecsYear % 100, ((currentSpecsYear + 1) % 100));
        string tableIntegrationsLink = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", syaf);

        int eStarVendorNum = 5; // 5 is eStar.

        // Reads the enabled integration row for vendor number 5 from that year's integrations
        // table; the values read go into local variables.
        DataTable dtTable = DataAccess.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret FROM " + tableIntegrationsLink + " WHERE IsEnabled=1 AND VendorID=" + eStarVendorNum + ";");
        if (dtTable.Rows.Count > 0)
        {
            var apiEndpoint = dtTable.Rows[0]["ApiUrl"].ToString();
            var oauthEndpoint = dtTable.Rows[0]["OauthUrl"].ToString();
            var key = dtTable.Rows[0]["ClientKey"].ToString();
            var secret = dtTable.Rows[0]["ClientSecret"].ToString();
            bool isEnabled = Convert.ToBoolean(dtTable.Rows[0]["IsEnabled"]);
        }

        // Restrict ability to see and change data based on permission level.
        if (stateRpt_Privs == 2) // can see not change
        {
            // At state report privilege level 2, each item's edit and delete buttons are hidden,
            // so the records can be seen but not changed.
            foreach (RadListViewDataItem item in rlv_special_ed_history.Items)
            {
                item.FindControl("btnEdit").Visible = false;
                item.FindControl("btnDelete").Visible = false;
            }
        }
        
        // Pushes the rebuilt list and header to the client on a partial postback.
        update_panel_special_ed_history.Update();

    }//LoadSpecialEdHistory

   

    /// <summary>
    /// Sends list commands by name. Commands other than these four are ignored.
    /// </summary>
    protected void rlv_special_ed_history_ItemCommand(object sender, RadListViewCommandEventArgs e)
    {
        if (e.CommandName.ToString().Equals("Edit"))
        {
            // The reload clears EditIndexes, so it must run before the clicked item is put into
            // edit mode; the rebind then shows that item's edit template.
            LoadSpecialEdHistory();
            ((RadListViewDataItem)e.ListViewItem).Edit = true;
            rlv_special_ed_history.Rebind();
            return;
        }
         

        if (e.CommandName.ToString().Equals("Delete"))
        {
            
            // The item is cast with as, so a non-data item reaches the delete handler as null.
            RadListViewDataItem item = e.ListViewItem as RadListViewDataItem;

            rlv_special_ed_history_RowDelete(item);
            return;

        }

        if (e.CommandName.ToString().Equals("Update"))
        {
            // Update uses the editable item so the handler can read the edited field values.
            RadListViewEditableItem item = e.ListViewItem as RadListViewEditableItem;
            rlv_special_ed_history_RowUpdating(item);
            return;
        }


        if (e.CommandName.ToString().Equals("Cancel"))
        {
            // Cancel just reloads, which clears EditIndexes and returns every item to read mode.
            LoadSpecialEdHistory();
            return;
        }
    }//rlv_special_ed_history_ItemCommand

#endregion

}
