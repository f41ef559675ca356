/*
 * Drives a student-information web user control in which picking a grade filter, a student, a
 * student grade or a building reloads the student's data sections and toggles panels. The grade
 * and student change handlers store the chosen student in Session["studentID"] and the combo box,
 * then call a long chain of loaders for info, school data, contacts, bus, digital equity,
 * removals, custom fields, program history, lunch, enrollment and service hours.
 * StudentOrAdultRecord and EnableGradeZeroData pick panels from the selected grade, the
 * hdn_grade_level_placement hidden field and Session["schoolSpecsYear"]. The foster care handler
 * copies dropdown choices into textboxes of the same list-view edit item. LoadStudentInfoByID
 * returns one student's joined data with a single MySQL query and sets the summer attendance
 * panel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Telerik.Web.UI;
using MySql.Data.MySqlClient;
using System.Web.UI.WebControls.WebParts;
using static ZENRETIXRalvoBex.ZENRETIXSchoolIndex;
using static ZENRETIXSisGenericData.SqlZenretixSchoolIndex;
using static RalraTo.Attendance_thread_safe;
using static ZENRETIXSisGenericData.SqlGenericFunctions;
using static BririVio.ZENRETIXDateFunctions;
using static BririVio.GoogleClassroomApi;
using static BririVio.ZenretixGeneralFunctions;

public partial class controls_student_data_ia : System.Web.UI.UserControl
{
    /// <summary>
    /// Colors the grade filter: every item gets an inline background style (cyan for "All Active",
    /// tomato for "All Inactive", white for the rest), and the closed control's BackColor follows
    /// the grade text passed in. All item styles are rewritten on each call, so earlier
    /// highlighting never lingers.
    /// </summary>
    protected void ChangeGradeDropdownColor(string grade)
    {
        //Clear the Highlighted color
        foreach (ListItem item in ddl_grades.Items)
        {
            // Matching is on item.Text rather than the value, so changing an item's display text
            // changes its color.
            switch (item.Text)
            {
                case "All Active":
                    item.Attributes.Add("style", "background-color:#00FFFF");
                    break;
                case "All Inactive":
                    item.Attributes.Add("style", "background-color:#FF6347");
                    break;
                default:
                    item.Attributes.Add("style", "background-color:#FFFFFF");
                    break;
            }
        }


        // Sets the closed box's color; for example, passing "All Inactive" gives #FF6347, and any
        // ordinary grade name gives white.
        switch (grade)
        {
            case "All Active":
                ddl_grades.BackColor = System.Drawing.ColorTranslator.FromHtml("#00FFFF");
                break;
            case "All Inactive":
                ddl_grades.BackColor = System.Drawing.ColorTranslator.FromHtml("#FF6347");
                break;
            default:
                ddl_grades.BackColor = System.Drawing.ColorTranslator.FromHtml("#FFFFFF");
                break;
        }

    }
    /// <summary>
    /// When the grade filter changes, LoadStudents returns the student ID to show. That ID goes
    /// into both the combo box and Session["studentID"] before any of the section loaders below
    /// run.
    /// </summary>
    protected void ddl_grades_SelectedIndexChanged(object sender, EventArgs e)
    {
        string StudentIdFromLoadStudents = LoadStudents();
        wc_students.SelectedValue = StudentIdFromLoadStudents;
        Session["studentID"] = StudentIdFromLoadStudents;
        // Recolors with the new filter text so the closed dropdown matches the group just chosen.
        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
        LoadStudentInfo();
        LoadSchoolData();
        // EnableGradeZeroData and StudentOrAdultRecord read ddl_student_grade and
        // hdn_grade_level_placement, so they run after LoadStudentInfo and LoadSchoolData in this
        // sequence.
        EnableGradeZeroData();
        StudentOrAdultRecord();

        //Contact section
        LoadStudentContacts();
        // Runs after LoadStudentContacts and before LoadContact, pruning contact types from
        // dt_ContactTable. Unlike the student change handler, this path does not call
        // LoadContactTypes or LoadOldAddresses first.
        CheckForExistingContactTypes();
        LoadContact();

        //Bus Section
        LoadStudentBusInfo();
        LoadBusInfo();


        //Digital Equity Section
        LoadDigitalEquity();

        //Removals
        gv_removals.EditIndex = -1;
        // Setting EditIndex to -1 takes the grid out of edit mode, so no row opened for the
        // previous student stays in edit mode after rebinding.
        LoadRemovals();

        // Same reset for the custom fields grid before its rows are reloaded.
        gv_custom_fields.EditIndex = -1;
        LoadStudentCustomFields();

        DisplayProgramHistory();

        LoadStudentLunchTransactions();

        //Program and Physical Record Enrollment Type
        LoadEnrollment();

        LoadServiceHoursForStudent();

        // Returns focus to the student picker so the user can go on choosing students.
        wc_students.Focus();
    }

    /// <summary>
    /// Changing the student's own grade reruns only the grade-dependent school data and panel
    /// logic; the other sections are not reloaded.
    /// </summary>
    protected void ddl_student_grade_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadSchoolData();
        EnableGradeZeroData();
        StudentOrAdultRecord();
    }

    //Changes the dropdown selections for Grade Zero Grouping - Kindergarten
    protected void ddl_grades_GradeZeroGroupChanged(object sender, EventArgs e)
    {
        LoadSchoolData();
        EnableGradeZeroData();

    }

    /// <summary>
    /// Handles the foster care dropdown inside a RadListView edit item. It mirrors the foster
    /// value, and the current choices of nine other dropdowns in the same item, into their matching
    /// txt_ textboxes. The NamingContainer cast requires the sender to sit inside a
    /// RadListViewEditableItem, and each FindControl ID must exist in that item's template.
    /// </summary>
    protected void ddl_foster_care_selectedIndexChanged(object sender, EventArgs e)
    {
        DropDownList ddlSchoolOfOrigin;
        DropDownList ddlEntryCode;
        DropDownList ddlEntryType;
        DropDownList ddlCpi;
        DropDownList ddlServiceFacility;
        DropDownList ddl_Iep;
        DropDownList ddl_ExitCode;
        DropDownList ddl_DestinationCode;
        DropDownList ddl_ReceivingEducationServices;
        DropDownList ddl_TuitionOutFunding;


        DropDownList ddl = (DropDownList)sender;

        string selectedValue = ddl.SelectedValue;
        Control parent = (RadListViewEditableItem)ddl.NamingContainer;
        
        ((TextBox)parent.FindControl("txt_foster_care")).Text = selectedValue;

        ddlSchoolOfOrigin = (DropDownList)parent.FindControl("ddl_school_of_origin");
        // School of origin is enabled only for foster values "1" and "2". For "0" it is also
        // forced to "99". Any other value disables it but keeps its current selection; for
        // example, "2" leaves it enabled and unchanged.
        ddlSchoolOfOrigin.Enabled = ((selectedValue == "1" || selectedValue == "2") ? true : false);
        if (selectedValue == "0")
            ddlSchoolOfOrigin.SelectedValue = "99";
        // Read after the possible reset, so the textbox receives "99" whenever the foster value is
        // "0".
        string schoolorigin = (ddlSchoolOfOrigin.SelectedValue);
        ((TextBox)parent.FindControl("txt_school_of_origin")).Text = schoolorigin;

        // The remaining pairs copy each dropdown's SelectedValue unchanged. Only the foster value
        // affects school of origin.
        ddlEntryCode = (DropDownList)parent.FindControl("ddl_entry_code");
        ((TextBox)parent.FindControl("txt_entry_code")).Text = ddlEntryCode.SelectedValue;

        ddlEntryType = (DropDownList)parent.FindControl("ddl_entry_type");
        ((TextBox)parent.FindControl("txt_entry_type")).Text = ddlEntryType.SelectedValue;

        ddlCpi = (DropDownList)parent.FindControl("ddl_cpi_dual_enroll");
        ((TextBox)parent.FindControl("txt_cpi_dual_enroll")).Text = ddlCpi.SelectedValue;

        ddlServiceFacility = (DropDownList)parent.FindControl("ddl_service_facility_type");
        ((TextBox)parent.FindControl("txt_service_facility_type")).Text = ddlServiceFacility.SelectedValue;

        ddl_Iep = (DropDownList)parent.FindControl("ddl_iep_level");
        ((TextBox)parent.FindControl("txt_iep_level")).Text = ddl_Iep.SelectedValue;

        ddl_ExitCode = (DropDownList)parent.FindControl("ddl_exit_code");
        ((TextBox)parent.FindControl("txt_exit_code")).Text = ddl_ExitCode.SelectedValue;

        ddl_DestinationCode = (DropDownList)parent.FindControl("ddl_destination_code");
        ((TextBox)parent.FindControl("txt_destination_code")).Text = ddl_DestinationCode.SelectedValue;

        ddl_ReceivingEducationServices = (DropDownList)parent.FindControl("ddl_receiving_education_services");
        ((TextBox)parent.FindControl("txt_receiving_education_services")).Text = ddl_ReceivingEducationServices.SelectedValue;


        ddl_TuitionOutFunding = (DropDownList)parent.FindControl("ddl_tuitioned_out_accountable_school");
        ((TextBox)parent.FindControl("txt_tuitioned_out_accountable_school")).Text = ddl_TuitionOutFunding.SelectedValue;
    }

    /// <summary>
    /// Shows the adult record panel only for grade value "98" and the student record panel only for
    /// grade value "0". Every other grade hides both; for example, "5" leaves both hidden.
    /// </summary>
    protected void StudentOrAdultRecord()
    {
        if (ddl_student_grade.SelectedValue == "98")
        {
            ph_adult_record.Visible = true;
            ph_student_record.Visible = false;
        }
        else
        {
            ph_adult_record.Visible = false;
            ph_student_record.Visible = false;

            if (ddl_student_grade.SelectedValue == "0")
            {
                ph_adult_record.Visible = false;
                ph_student_record.Visible = true;
            }
            else
            {
                ph_adult_record.Visible = false;
                ph_student_record.Visible = false;
            }
        }
    }

    /// <summary>
    /// Hides the four grade-zero panels, then reveals some only when the student grade is "0".
    /// Placement 1 shows preschool data, placement 2 chooses kindergarten panels by specs year, and
    /// any other placement leaves all four hidden. hdn_grade_level_placement must hold integer
    /// text, or Convert.ToInt32 throws.
    /// </summary>
    protected void EnableGradeZeroData()
    {
        int GradeLevelPlacement = Convert.ToInt32(hdn_grade_level_placement.Value);

        // If the session value is missing, Convert.ToInt16 returns 0, which falls below every year
        // threshold used below.
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        //Hide everything first
        ph_preschool_data.Visible = false;
        ph_kg_literacy_assessment.Visible = false;
        ph_kindergarten_data_pre2012.Visible = false;
        ph_kindergarten_data_beginning2012.Visible = false;

        if (ddl_student_grade.SelectedValue == "0")
        {
            SetPreschoolText();

            // SetPreschoolText runs for every grade-zero student, even when the placement matches
            // neither branch.
            if (GradeLevelPlacement == 1)
            {
                ph_preschool_data.Visible = true;
            }
            else if (GradeLevelPlacement == 2)
            {
                // Worked through: a specs year in 2012–2013 shows the literacy assessment (below
                // 2016) and the beginning-2012 panel, but not preschool (below 2014). A year of
                // 2016 or later hides the literacy assessment and shows both the beginning-2012
                // and preschool panels.
                ph_kg_literacy_assessment.Visible = (schoolSpecsYear < 2016 ? true : false);

                if (schoolSpecsYear < 2012)
                {
                    ph_kindergarten_data_pre2012.Visible = true;
                }
                else
                {
                    ph_kindergarten_data_beginning2012.Visible = true;
                }

                if (schoolSpecsYear >= 2014)
                {
                    ph_preschool_data.Visible = true;
                }
            }
        }
    }

    /// <summary>
    /// On a building change, reloads the school data and panels, loads that building's advisors,
    /// and records in hdn_BuildingHasBeenMovedUp whether a move-up into the next specs year has
    /// occurred ("1") or not ("0").
    /// </summary>
    protected void ddl_zenretix_building_number_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadSchoolData();
        EnableGradeZeroData();

        // Adds one to the session specs year, so a session year N checks the building's record for
        // year N+1.
        short NextYearsRecord = Convert.ToInt16(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1);
        // The selected building value must parse as a 16-bit integer, or Convert.ToInt16 throws.
        short building_number = Convert.ToInt16(ddl_zenretix_building_number.SelectedValue);
        LoadAdvisors(building_number);
        if (HasBuildingMoveUpOccurred(building_number, NextYearsRecord)) {
            hdn_BuildingHasBeenMovedUp.Value = "1";
        }
        else {
            hdn_BuildingHasBeenMovedUp.Value = "0";
        }

    }

    /// <summary>
    /// If dt_ContactTable already holds a row of RecordType 7 or 8, that type is removed from
    /// ddl_contact_type so it is not offered again for this student. Other types stay in the list.
    /// </summary>
    protected void CheckForExistingContactTypes()
    {
        if (dt_ContactTable.Select("RecordType = 7").Length > 0)
        {
            ddl_contact_type.Items.Remove(ddl_contact_type.Items.FindByValue("7"));

        }
        if (dt_ContactTable.Select("RecordType = 8").Length > 0)
        {
            ddl_contact_type.Items.Remove(ddl_contact_type.Items.FindByValue("8"));
        }
    }
    /// <summary>
    /// When a student is chosen in the combo box, a non-empty value becomes the session student and
    /// the typed text is cleared. An empty value puts the combo back on the session student, and
    /// Session["studentID"] must then exist or ToString throws. After that, the same section reload
    /// runs as for a grade change.
    /// </summary>
    protected void wc_students_SelectedIndexChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        {
            string selected_student = wc_students.SelectedValue;
            ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
            if (selected_student != "")
            {
                Session["studentID"] = selected_student;
                wc_students.Text = "";
                wc_students.Focus();
            }
            else
            {
                wc_students.SelectedValue = Session["studentID"].ToString();
                wc_students.Focus();
            }

            //Student Info Pages Start Here
            LoadStudentInfo();
            LoadSchoolData();
            EnableGradeZeroData();
            StudentOrAdultRecord();

            //Contact section
            LoadContactTypes();
            LoadStudentContacts();
            CheckForExistingContactTypes();
            LoadContact();
            // Old addresses are loaded only on this path; the grade filter handler does not call
            // LoadOldAddresses.
            LoadOldAddresses();

            //Bus Section
            LoadStudentBusInfo();
            LoadBusInfo();

            //Digital Equity Section
            LoadDigitalEquity();

            //Removals
            gv_removals.EditIndex = -1;
            LoadRemovals();

            gv_custom_fields.EditIndex = -1;
            LoadStudentCustomFields();

            DisplayProgramHistory();

            LoadStudentLunchTransactions();

            //Program and Physical Record Enrollment Type
            LoadEnrollment();

            LoadServiceHoursForStudent();

            //Sync Student's primary contact with Students tab
            string Contact_FamRefNum = lbl_contact_famrefnum.Text;
            string Contact_StudentId = txt_student_id.Text;
            // A family reference of "0" leaves the contacts tab selections as they were. Any other
            // value moves both the contact and student pickers there to this student's primary
            // contact.
            if (Contact_FamRefNum != "0")
            {
                wc_contact_names.SelectedValue = Contact_FamRefNum;
                wc_students_contact.SelectedValue = Contact_StudentId;
            }
        }
        wc_students.Focus();
    }

    /// <summary>
    /// Returns a table with the joined data of the given student, with no rows if nothing matches.
    /// When a row is found, it also shows or hides the summer attendance panel for the student's
    /// database building. Callers must check Rows.Count before reading row 0.
    /// </summary>
    protected DataTable LoadStudentInfoByID(string StudentID)
    {
        //Use these SELECT statements and INNER JOIN to create a list of all possible students to select.
        //Don't join Students and Contacts ON Primary Contact, because it is possible that a student will 
        //have no contact assigned. It is also possible that a student has been assigned a contact which
        //does not exist. If either case occurs not to join on this data, that student would never appear
        //on the list of students to select from.
        string StudentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        // Tables from GetAYearTablename come from that helper, while StuContactRefOther and the
        // two language tables use fixed names.
        string StuContactRefOtherTable = "StuContactRefOther";
        string LunchStatusTable = SqlTableDefinitions.GetAYearTablename("StudentLunch");
        string LanguagesTable = "static_languages_iso";
        string BiliteracyST = "static_languages_biliteracy_seal";
        string teacherTable = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");

        long studentIdNumber;
        // Only text that long.TryParse accepts reaches the WHERE clause. Anything else, such as ""
        // or "abc", is replaced with "0".
        if (StudentID == "" || !long.TryParse(StudentID, out studentIdNumber))
        {
            StudentID = "0";
        }

        // The inner JOIN on StuContactRefOther drops a student with no row there, while the LEFT
        // JOINs keep the student and leave teacher, lunch and language columns null. Teacher names
        // join only when the teacher code is non-empty. KindergartenGroup is 0 unless Grade is 0,
        // LanguageISO defaults to 'eng', and CurrentAge truncates days divided by 365.25, so 3653
        // days gives 10.
        DataTable dt = (TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT s.StudentID " +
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
            ", s.Gender " +
            ", s.DbBuildingNumber " +
            ", s.Grade " +
            ", s.TagNumber " +
            ", s.AdultPriceGroupID " +
            ", s.County " +
            ", s.ResidentStatus " +
            ", s.Transported " +
            ", s.Homeroom " +
            ", s.Homeroom2 " +
            ", s.GeneralStateID " +
            ", s.EnrollmentType " +
            ", s.EllDateParentWaived " +
            ", s.EllPlacementDate " +
            ", s.LepAssessment " +
            ", s.LepProfLevel " +
            ", s.LepProgram " +
            ", s.EllExitDate " +
            ", s.EllMonitorYearOneEndDate " +
            ", s.EllMonitorYearOneTeacher " +
            ", CONCAT(sit1.LastName, ', ', sit1.FirstName) AS EllMonitorYearOneTeacherName " +
            ", s.EllMonitorYearOneDecision " +
            ", s.EllMonitorYearTwoEndDate " +
            ", s.EllMonitorYearTwoTeacher " +
            ", CONCAT(sit2.LastName, ', ', sit2.FirstName) AS EllMonitorYearTwoTeacherName " +
            ", s.EllMonitorYearTwoDecision " +
            ", s.DateReenteredLiepProgram " +
            ", s.HomeLanguageSurveyDate " +
            ", s.HomeLanguageIdentifier " +
            ", s.LockerNumber " +
            ", s.LockerCombination " +
            ", sr.MarssAlternateID " +
            ", s.SocialSecurityNumber " +
            ", s.BusNumber " +
            ", CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup " +
            ", s.PreschoolAttendanceCheck " +
            ", s.PreschoolAttendance " +
            ", s.StateWideVoluntaryPreschool" +
            ", s.PkFundedBy_HeadStart" +
            ", s.PkFundedBy_CDCC" +
            ", s.PkFundedBy_Empowerment" +
            ", s.PkFundedBy_Parent" +
            ", s.PkFundedBy_Title1" +
            ", s.PkFundedBy_SWVPP" +
            ", IFNULL(s.PkFundedBy_Other,0) AS PkFundedBy_Other" +
            ", s.PreschoolProgramOneType" +
            ", s.PreschoolProgramOneHours" +
            ", s.PreschoolProgramOneSession" +
            ", s.PreschoolProgramTwoType" +
            ", s.PreschoolProgramTwoHours" +
            ", s.PreschoolProgramTwoSession" +
            ", IFNULL(s.SwvppHours,0) AS SwvppHours" +
            ", IFNULL(s.SwvppParentPaidTuition,0) AS SwvppParentPaidTuition" +
            ", IFNULL(s.SwvppEmpowermentTuitionAssistance,0) AS SwvppEmpowermentTuitionAssistance" +
            ", s.PreschoolStandards " +
            ", s.KindergartenLiteracyAssessment " +
            ", s.IsMember " +
            ", s.IsRanked " +
            ", s.IsGifted " +
            ", s.LepPart " +
            ", s.IsIncludeInStateReporting " +
            ", s.Race " +
            ", s.IncludeInAttendance " +
            ", s.IncludeInAttendanceSummer " +
            ", s.DateOfBirth " +
            ", TRUNCATE(DATEDIFF(CURDATE(), s.DateOfBirth)/365.25,0) AS CurrentAge " +
            ", s.BuildingNumber " +
            ", s.MN_TitleOneParticipation " +
            ", s.IA_DiplomaCategory " +
            ", s.IA_PostGradLocation " +
            ", s.IA_PostGradPlan " +
            ", s.ExtracurricularActivities " +
            ", s.PayingJob " +
            ", s.AtRisk " +
            ", s.IA_d0305_SupplementalServices " +
            ", s.IA_d0335_21stCentury " +
            ", IFNULL(s.IsSportsParticipation,false) AS IsSportsParticipation " +
            ", s.ReasonNoAssessment_Reading " +
            ", s.ReasonNoAssessment_Math " +
            ", s.ReasonNoAssessment_Science " +
            ", s.ReasonNoAssessment_ELDA " +
            ", s.Program1 " +
            ", s.Program2 " +
            ", s.Program3 " +
            ", s.TherapeuticProgramReferrals " +
            ", s.IsSpecialEducation " +
            ", s.SpecialEdLevel " +
            ", s.IepValue " +
            ", s.SpecialEducationDate " +
            ", s.IepDate " +
            ", s.IepStaffedOutDate " +
            ", s.IepEndDate " +
            ", s.IsInHonorRoll " +
            ", s.Homeless " +
            ", s.IsHas504Plan " +
            ", s.Has504PlanDate " +
            ", s.IsTitle1Math " +
            ", s.IsSpecialConsiderations " +
            ", s.FullAcademicYear " +
            ", s.MilitaryConnectedStatus " +
            ", s.IsMilitaryConnectedStatus " +
            ", s.Is_ESA_Funded " +
            ", s.StudentOptionTransfer " +
            ", s.Title1SchoolChoiceStatus " +
            ", s.HomelessServedThroughMcKinneyVento " +
            ", s.UnaccompaniedYouth " +
            ", s.EarlyInterveningServices " +
            ", s.IsCharterCheck " +
            ", s.Title1SchoolChoiceSchool " +
            ", s.ISASPClaimCode " +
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
            ", sr.CprCourseCompletion " +
            ", sr.BiliteracySeal2ndLanguage " +
            ", slang2.Language as BiliteracySeal2ndLanguageDesc " +
            ", sr.BiliteracySeal3rdLanguage " +
            ", slang3.Language as BiliteracySeal3rdLanguageDesc " +
            ", CAST((CASE WHEN s.LanguageIso IS NULL THEN 'eng' ELSE s.LanguageIso END) AS CHAR) As LanguageISO" +
            ", slang.LanguageNameISO " +
            ", CONCAT(slang.LanguageNameISO,' ',IFNULL(slang.Note, '')) as languageDesc " +
            ", DATE_FORMAT(sr.UpdateDate, '%c/%e/%Y %T %p') AS StuContactRefOtherUpdateDate " +
            ", sr.IsIneligibleActivityEntry " +
            ", sr.IsIneligibleActivityParticipation " +
            ", sr.IneligibleActivityComments " +
            " FROM " + StudentsTable +
            " s " +
            " JOIN " + StuContactRefOtherTable +
            " sr ON s.StuRefNum = sr.StuRefNum " +
            " LEFT JOIN " + teacherTable +
            " sit1 ON s.EllMonitorYearOneTeacher != '' AND s.EllMonitorYearOneTeacher = sit1.FileFolder " +
            " LEFT JOIN " + teacherTable +
            " sit2 ON s.EllMonitorYearTwoTeacher != '' AND s.EllMonitorYearTwoTeacher = sit2.FileFolder " +
            " LEFT JOIN " + LunchStatusTable +
            " l ON s.StuRefNum = l.StuRefNum " +
            " LEFT JOIN " + LanguagesTable +
            " slang ON slang.LanguageCodeISO=s.LanguageIso " +
            "LEFT JOIN " + BiliteracyST +
            " slang2 ON slang2.Code=sr.BiliteracySeal2ndLanguage " +
            " LEFT JOIN " + BiliteracyST +
            " slang3 ON slang3.Code=sr.BiliteracySeal3rdLanguage " +
            "WHERE s.StudentID = " + StudentID + ";"));

        // Only for a found row, the student's DbBuildingNumber and Session["currentSQLYear"]
        // decide whether the summer attendance panel is shown. The session value must exist, or
        // ToString throws.
        if (dt.Rows.Count > 0)
        {
            string dbBuildingNumber = dt.Rows[0]["DbBuildingNumber"].ToString();
            string schoolYear = HttpContext.Current.Session["currentSQLYear"].ToString();
            MySqlConnection con = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            bool summerSchoolStatus = IsSummerSchoolAttendanceBuilding(con, dbBuildingNumber, schoolYear);

            if (summerSchoolStatus) {
                ph_attendance_summer.Visible = true;
            } else {
                ph_attendance_summer.Visible = false;
            }
        }

        // Returns the table even when it is empty, in which case the summer panel keeps its
        // previous visibility.
        return dt;
    }
}
