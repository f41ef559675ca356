/*
 * Saves the student record edited in this control when the save button posts back. btn_save_Click
 * first reads every form field and turns each one into a ready SQL literal, either quoted and
 * cleaned or the bare word NULL. It then takes one of two paths. For an existing student it checks
 * update stamps against the database, rewrites the student, contact, bus and comment rows in one
 * batch, and moves lunch and fee balances when the lunch or fee contact changed. For a new student
 * it builds a fresh StuRefNum, inserts the base rows and can copy them into next year's tables,
 * then reloads the control's lists and panels.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;
using Telerik.Web.UI;
using GalmeNia;
using PrireTia;
using TelmeLio;
using SelroTro;
using BririVio;
using NorleTro;

public partial class controls_student_data_ia : System.Web.UI.UserControl
{

    /// <summary>
    /// Handles the save button. Control leaves early in four cases: the promotion-day prompt, a
    /// StuRefNum change whose target has no row in student_contact_ref_other_table_name, a
    /// concurrency mismatch, and the New Student Wizard redirect. Only the concurrency case reloads
    /// the student data before leaving. Every other path falls through to the trailing region,
    /// which reloads custom fields, program history, lunch transactions, service hours and bus
    /// info, and then refreshes update_panel_students.
    /// </summary>
    protected void btn_save_Click(object sender, EventArgs e)
    {
        // Both hidden flags hold the text "1" or "0". The save stops to show the next-year dialog
        // only when both are "1". Any other combination falls through to a normal save, including
        // a new student whose building was not moved.
        if (hdn_BuildingHasBeenMovedUp.Value == "1" && hdn_NewStudent.Value == "1")
        {
            // When the flag is true it is first passed through the if statement and set to false
            // so that next time the user hits save they just get saved like normal. The flag
            // will be true again EVERY TIME a student is moved to a new building on promotion day.
            hdn_NewStudent.Value = "0";
            // Refreshing update_panel_students sends the cleared hdn_NewStudent value back to the
            // browser, so the next save click takes the else path instead of reopening the dialog.
            update_panel_students.Update();
            // mpe_add_new_student_next_year is shown and the method returns without writing
            // anything. The dialog's own choice comes back through hdn_AddNewStudentToNextYear,
            // which the insert path reads later.
            mpe_add_new_student_next_year.Show();
            return;
        }
        else
        {
            // prefInstance is used only for the gender and sex preference lookups further down.
            // Those lookups run through the MySqlConnection created just before them.
            BririVio.Preferences prefInstance = new BririVio.Preferences();
            // lUserName comes from the CurrentUserSettings object in session. It is written into
            // every UpdateUsername, POSLocation and UserName column and every log line this method
            // produces. If the session entry is missing, dereferencing the null cast throws here,
            // before any field is read.
            string lUserName    =  ((CurrentUserSettings)Session["currUserObject"]).UserName;

            #region declare_variables

            // Every table name in this region is resolved for the focus year through
            // GetAYearTablename. table holds the student rows and table2 the per-location bus
            // rows. Many of the others are used only when a StuRefNum is renumbered, which
            // rewrites StuRefNum in each of them. The lunch, removals, enrollment-history, credits
            // and last-location tables are also cleared and filled by the insert path.
            string table = SqlTableDefinitions.GetAYearTablename("Students");
            string table2 = SqlTableDefinitions.GetAYearTablename("studentbusinfo");

            string table_StudentFees = SqlTableDefinitions.GetAYearTablename("StudentFees");
            string table_StudentFeeTransactions = SqlTableDefinitions.GetAYearTablename("StudentFeeTransactions");
            string table_StudentLunch = SqlTableDefinitions.GetAYearTablename("StudentLunch");
            // table_StudentLunchTransactions is used twice: for renumbering, and as the target of
            // the price-group recharge statements when an adult's price group changes.
            string table_StudentLunchTransactions = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
            // The contact fee and lunch transaction tables and the contact alert tables are in the
            // renumbering list, so their rows keyed by the student follow a StuRefNum change.
            string table_ContactFeeTransactions = SqlTableDefinitions.GetAYearTablename("ContactFeeTransactions");
            string table_ContactLunchTransactions = SqlTableDefinitions.GetAYearTablename("ContactLunchTransactions");
            string table_ContactsAlertConfigurationAttendance = SqlTableDefinitions.GetAYearTablename("ContactsAlertConfigurationAttendance");
            string table_ContactsAlertConfigurationGrading = SqlTableDefinitions.GetAYearTablename("ContactsAlertConfigurationGrading");
            string table_ContactsAlertConfigurationMissingScores = SqlTableDefinitions.GetAYearTablename("ContactsAlertConfigurationMissingScores");
            string table_ScheduleGradesOther = SqlTableDefinitions.GetAYearTablename("ScheduleGradesOther");
            string table_PurchBreakfast = SqlTableDefinitions.GetAYearTablename("PurchBreakfast");
            string table_PurchLunch = SqlTableDefinitions.GetAYearTablename("PurchLunch");
            string table_AttLastLocation = SqlTableDefinitions.GetAYearTablename("AttLastLocation");
            string table_Removals = SqlTableDefinitions.GetAYearTablename("Removals");
            string table_VisitLog_Actions = SqlTableDefinitions.GetAYearTablename("VisitLog_Actions");
            string table_VisitLog_Main = SqlTableDefinitions.GetAYearTablename("VisitLog_Main");
            string table_VisitLog_Reasons = SqlTableDefinitions.GetAYearTablename("VisitLog_Reasons");
            string table_IncomingStudentSubmissions = SqlTableDefinitions.GetAYearTablename("IncomingStudentSubmissions");
            string table_IncomingStudentSubmissionsCustomFields = SqlTableDefinitions.GetAYearTablename("IncomingStudentSubmissionsCustomFields");
            // The attendance, enrollment-history and student alert tables are renumbered too.
            // EnrollmentHistoryV3 is additionally cleared before a new student is inserted, but
            // only for IA buildings.
            string table_Attendance = SqlTableDefinitions.GetAYearTablename("Attendance");
            string table_EnrollmentHistoryV3 = SqlTableDefinitions.GetAYearTablename("EnrollmentHistoryV3");
            string table_StudentsAlertConfigurationLunchBalance = SqlTableDefinitions.GetAYearTablename("StudentsAlertConfigurationLunchBalance");
            string table_StudentsAlertConfigurationAttendance = SqlTableDefinitions.GetAYearTablename("StudentsAlertConfigurationAttendance");
            string table_StudentsAlertConfigurationGrading = SqlTableDefinitions.GetAYearTablename("StudentsAlertConfigurationGrading");
            string table_StudentsAlertConfigurationMissingScores = SqlTableDefinitions.GetAYearTablename("StudentsAlertConfigurationMissingScores");

            // Focus school year from session, as a short. It chooses between the two diploma
            // dropdowns and is formatted into the final log line. Adding 1 gives fSchYear, the
            // year used for every preference lookup below.
            short lFocusSchoolYear = Convert.ToInt16(Session["schoolSpecsYear"]);

            #endregion

            // This next line is a Lameness workaround...
            // Regardless of whatever the current data entry tab is, we need to put the BusInfo stuff in the dataset for saving...
            int lIndex = ddl_location_type.SelectedIndex;
            // Copies the bus text boxes into the dt_BusInfoTable row for the selected location
            // type. This way the rows later written to table2 include edits made whatever tab is
            // showing. The dropdown's SelectedIndex doubles as the row index, so the table must
            // hold at least SelectedIndex + 1 rows or this indexer throws.
            dt_BusInfoTable.Rows[lIndex]["Description"] = txt_bus_location_description.Text;
            dt_BusInfoTable.Rows[lIndex]["RouteBusNumber"] = txt_route_bus_num.Text;
            dt_BusInfoTable.Rows[lIndex]["RouteBusDriver"] = txt_route_bus_driver.Text;
            dt_BusInfoTable.Rows[lIndex]["ShuttleBus"] = txt_shuttle_bus.Text;
            dt_BusInfoTable.Rows[lIndex]["ShuttleBusDriver"] = txt_shuttle_bus_driver.Text;

            // DateAuthorized is stored here as raw text. The bus insert loop reformats it for
            // MySQL only when the row is written.
            dt_BusInfoTable.Rows[lIndex]["AuthorizedBy"] = txt_authorized_by.Text;
            dt_BusInfoTable.Rows[lIndex]["DateAuthorized"] = txt_date_authorized.Text;
            dt_BusInfoTable.Rows[lIndex]["BusNote"] = txt_bus_note.Text;

            dt_BusInfoTable.Rows[lIndex]["RouteBusPickupTimeAM"] = txt_route_bus_pickup_time_am.Text;
            dt_BusInfoTable.Rows[lIndex]["RouteBusPickupLocationAM"] = txt_route_bus_pickup_location_am.Text;

            dt_BusInfoTable.Rows[lIndex]["RouteBusPickupTimePM"] = txt_route_bus_pickup_time_pm.Text;
            dt_BusInfoTable.Rows[lIndex]["RouteBusPickupLocationPM"] = txt_route_bus_pickup_location_pm.Text;

            dt_BusInfoTable.Rows[lIndex]["HardSurfacePickupTimeAM"] = txt_hard_surface_pickup_time_am.Text;
            dt_BusInfoTable.Rows[lIndex]["HardSurfacePickupLocationAM"] = txt_hard_surface_pickup_location_am.Text;

            dt_BusInfoTable.Rows[lIndex]["HardSurfacePickupTimePM"] = txt_hard_surface_pickup_time_pm.Text;
            dt_BusInfoTable.Rows[lIndex]["HardSurfacePickupLocationPM"] = txt_hard_surface_pickup_location_pm.Text;

            // Stores the edited table back through SessionBusInfoTable before any branch below can
            // return early.
            SessionBusInfoTable = dt_BusInfoTable;

            // Finds the edit-contacts link and the quick-links panel in the master page's right
            // content area. Both are used only at the end of the insert path, where the link is
            // enabled and the panel refreshed. If the placeholder itself is not found, the
            // FindControl calls on it throw.
            ContentPlaceHolder contentPlaceHolder = (ContentPlaceHolder)this.Page.Master.FindControl("ContentPlaceHolder_right");
            HyperLink hpl = (HyperLink)contentPlaceHolder.FindControl("hpl_EditContacts");
            UpdatePanel up = (UpdatePanel)contentPlaceHolder.FindControl("up_QuickLinks");

            ((WebControl)wc_students).Enabled = true;
            // Re-enables the student list, paging buttons, StuRefNum button, grade filter and
            // contact selectors before either branch runs. They are therefore active on every
            // later path, including the concurrency and StuRefNum early returns.
            btn_previous_student.Enabled = true;
            btn_next_student.Enabled = true;
            btn_sturefnum.Enabled = true;
            ddl_grades.Enabled = true;
            ddl_contact.Enabled = true;
            txt_contact_description.Enabled = true;

            // Check date stamps
            string currentStudentUpdateDate         = txt_student_update_date.Text;
            // These are the two update stamps the page loaded with. The update path compares them,
            // as text, with the stamps the database holds now to detect a save by someone else in
            // between.
            string currentStudentContactUpdateDate  = txt_stucontactrefother_update_date.Text;
            // Original name, grade and state ID as loaded into hidden fields. They drive the
            // name-change and grade-change log entries, the adult lunch switch, and the rule that
            // keeps an existing state ID when the box is blank.
            string originalName = hdn_name_original.Value;
            string originalGrade    = hdn_grade_original.Value;
            string originalStateID  = hdn_stateid_original.Value;

            // The grade filter as it stood before saving. After an update it decides which student
            // gets reselected in wc_students.
            string selectedGrade    = ddl_grades.SelectedValue;

            // Text fields follow one pattern from here on: trim, then either wrap the
            // StringCleaner result in single quotes or use the bare word NULL. Each variable can
            // then be spliced straight into the SQL text. For example "Smith" becomes 'Smith' and
            // an empty box becomes NULL.
            string lastName = txt_last_name.Text.Trim();
            string lLastName;
            if (lastName != "") {
                lLastName = "'" + Common_thread_safe.StringCleaner(lastName) + "'";
            }
            else {
                lLastName = "NULL";
            }

            string firstName = txt_first_name.Text.Trim();
            string lFirstName;
            if (firstName != "") {
                lFirstName = "'" + Common_thread_safe.StringCleaner(firstName) + "'";
            }
            else {
                lFirstName = "NULL";
            }

            // middleName and suffixName reuse one variable for the raw text and the SQL literal,
            // so after these blocks they hold only the quoted value or NULL.
            string middleName = txt_middle_name.Text.Trim();
            if (middleName != "") {
                middleName = "'" + Common_thread_safe.StringCleaner(middleName) + "'";
            }
            else {
                middleName = "NULL";
            }

            string suffixName = txt_suffix_name.Text.Trim();
            if (suffixName != "") {
                suffixName = "'" + Common_thread_safe.StringCleaner(suffixName) + "'";
            }
            else {
                suffixName = "NULL";
            }

            // Is Gender visible
            
            MySql.Data.MySqlClient.MySqlConnection mySqlCon = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            // fSchYear is one past the focus year. GenderEnabled must come back as text
            // Convert.ToBoolean accepts, such as True or False. A null result reads as false, and
            // any other text throws FormatException.
            int fSchYear  = lFocusSchoolYear+1;
            bool lGenderEnabled = Convert.ToBoolean(prefInstance.LoadKeyValueFromPreference(fSchYear, -1, Preferences.PreferencesKeys.GenderEnabled, lUserName, mySqlCon));
            string lGenderChoice = prefInstance.LoadKeyValueFromPreference(fSchYear, -1, Preferences.PreferencesKeys.GenderChoice, lUserName, mySqlCon);

            // lGender stays empty when gender is disabled or the choice is neither Top nor
            // SensitiveTab. It is always written inside quotes, so the column then receives ''
            // rather than NULL.
            string lGender = "";
            
            if (lGenderEnabled && lGenderChoice == "Top")
            {
                // With the Top choice the value comes from ddl_gender_top. With SensitiveTab it
                // comes from ddl_gender_sensitive, so only one of the two dropdowns is ever saved.
                lGender = ddl_gender_top.SelectedValue;
            }
            else if (lGenderEnabled && lGenderChoice == "SensitiveTab")
            {
                lGender = ddl_gender_sensitive.SelectedValue;
            }
            
            // Many dropdown values from here on are spliced into the SQL unquoted. These include
            // homerooms, price group, kindergarten group, preschool codes, ELL and assessment
            // codes, migrant and homeless selections, and diploma and post-graduation codes. Each
            // selected value must therefore already be a valid bare SQL literal, such as a number.
            string lHomeRoom = ddl_advisor.SelectedValue;
            string lHomeRoom2 = ddl_advisor2.SelectedValue;

            // ddl_student_grade holds either a number or the text Adult. Adult is rewritten to 98
            // further down.
            string lGrade = ddl_student_grade.SelectedValue;
            
            // Rebuilds the display name as "Last, First Middle Suffix" from the untrimmed boxes
            // and compares it with hdn_name_original. Any difference, even in spacing, sets
            // flagNameChange, which only adds a warning log line. For example, Smith and Ann with
            // blank middle and suffix give "Smith, Ann  ", with two trailing spaces.
            string fullNameA = txt_last_name.Text + ", " + txt_first_name.Text + " " + txt_middle_name.Text + " " + txt_suffix_name.Text;
            bool flagNameChange = fullNameA != originalName;
            string lKindergartenGroup = ddl_kindergarten_group.SelectedValue;
            string lPriceGroup = ddl_price_group.SelectedValue;
            // Original adult price group and Zenretix building number. A difference from the
            // current choices triggers the lunch recharge (adults only) and a building-change log
            // entry in the update path.
            string originalPriceGroup = hdn_adult_price_group_original.Value;
            string originalZenretixBuildingNumber = hdn_zenretix_building_number_original.Value;

            // Preschool
            bool lPreschoolAttend = cb_attended_preschool.Checked;
            string lPreschoolAttendance = ddl_preschool_attendance.SelectedValue;
            // A blank preschool attendance selection is stored as 0. Blank standards and
            // program-type selections below are stored as 99.
            if (lPreschoolAttendance == "") lPreschoolAttendance = "0";
            string lPreschoolStatewideVoluntary = ddl_statewide_voluntary_preschool.SelectedValue;
            // The PK funding-source selections are each spliced bare into their own PkFundedBy_
            // column.
            string lPkHeadStart = ddl_pk_funded_by_head_start.SelectedValue;
            string lPkCdcc = ddl_pk_funded_by_cdcc.SelectedValue;
            string lPkEmpowerment = ddl_pk_funded_by_empowerment.SelectedValue;
            string lPkParent = ddl_pk_funded_by_parent.SelectedValue;
            string lPkTitleI = ddl_pk_funded_by_title_I.SelectedValue;
            string lPkSwvpp = ddl_pk_funded_by_swvpp.SelectedValue;
            string lPkOther = ddl_pk_funded_by_other.SelectedValue;
            // The three SWVPP values are always quoted, without an empty check, so a blank box is
            // stored as '' rather than NULL.
            string lSwvppHours = "'" + Common_thread_safe.StringCleaner(txt_swvpp_hours.Text) + "'";
            string lSwvppParentPaidTuition = "'" + Common_thread_safe.StringCleaner(txt_swvpp_parent_paid_tuition.Text) + "'";
            string lSwvppEmpowermentTuitionAssistance = "'" + Common_thread_safe.StringCleaner(txt_swvpp_empowerment_tuition_assistance.Text) + "'";
            string lPreschoolStandards = ddl_preschool_program_standards.SelectedValue;
            if (lPreschoolStandards == "") lPreschoolStandards = "99";
            string lPreschoolProgramOneType = ddl_preschool_program_one_type.SelectedValue;
            if (lPreschoolProgramOneType == "") lPreschoolProgramOneType = "99";
            string lPreschoolProgramTwoType = ddl_preschool_program_two_type.SelectedValue;
            if (lPreschoolProgramTwoType == "") lPreschoolProgramTwoType = "99";

            double lPreschoolProgramOneHours = 0;
            if (txt_preschool_program_one_hours.Text != "") {
                lPreschoolProgramOneHours = Convert.ToDouble(txt_preschool_program_one_hours.Text);
            }
            double lPreschoolProgramTwoHours = 0;
            if (txt_preschool_program_two_hours.Text != "") {
                lPreschoolProgramTwoHours = Convert.ToDouble(txt_preschool_program_two_hours.Text);
            }

            
            // The session text is checked for emptiness without trimming. A box holding only
            // spaces is therefore cleaned and quoted rather than turned into NULL.
            string lPreschoolProgramOneSession = txt_preschool_program_one_session.Text;
            if (lPreschoolProgramOneSession != "") {
                lPreschoolProgramOneSession = "'" + Common_thread_safe.StringCleaner(lPreschoolProgramOneSession) + "'";
            }
            else {
                lPreschoolProgramOneSession = "NULL";
            }

            string lPreschoolProgramTwoSession = txt_preschool_program_two_session.Text;
            if (lPreschoolProgramTwoSession != "") {
                lPreschoolProgramTwoSession = "'" + Common_thread_safe.StringCleaner(lPreschoolProgramTwoSession) + "'";
            }
            else {
                lPreschoolProgramTwoSession = "NULL";
            }

            // The kindergarten literacy assessment is stored as 99 unless the student has an
            // override, or the user picked a value different from the one originally loaded. An
            // untouched selection on a student without an override is therefore saved as 99.
            string lKGLitAssessment = "99";
            if (IsKGLitStuOverride || ddl_kg_literacy_assessment.SelectedValue != InitialKGLitAssessment) {
                lKGLitAssessment = ddl_kg_literacy_assessment.SelectedValue;
            }

            // flagGradeChange compares the dropdown text before Adult is rewritten to 98. It
            // drives the adult lunch switch, the grade log line, the LoadGrades call and the
            // reselection logic after an update.
            bool flagGradeChange = lGrade != originalGrade;

            // Adult is stored as grade 98, and every later adult test compares lGrade with "98".
            // When the grade has just changed to Adult, the lunch status is switched to A at once
            // through StudentLunchStatusChange, with a fixed early effective date. This happens
            // before the concurrency check further down.
            if (lGrade == "Adult") {
                lGrade = "98";
                if (flagGradeChange == true) {
                    string savePriceGroupAsOfDate = "1900/01/01";
                    SelroTro.Lunch.StudentLunchStatusChange(Convert.ToInt64(pStuRefNum), "A", savePriceGroupAsOfDate, lUserName);
                }
            }
            // lGrade must parse as an integer here, or Convert.ToInt32 throws. Any grade above 0,
            // including the adult 98, clears the kindergarten group to 0.
            if (Convert.ToInt32(lGrade) > 0) {
                lKindergartenGroup = "0";
            }

            // The state-reporting building number is quoted, or NULL when nothing is selected. The
            // Zenretix building number just below is spliced bare and must be numeric, since a
            // StuRefNum change also passes it to Convert.ToInt32.
            string ldd_StateReporting_building_number = ddl_state_reporting_building_number.SelectedValue;
            if (ldd_StateReporting_building_number != "") {
                ldd_StateReporting_building_number = "'" + ldd_StateReporting_building_number + "'";
            }
            else {
                ldd_StateReporting_building_number = "NULL"; // database field CAN be null.
            }

            string lZENRETIXBuildingNum = ddl_zenretix_building_number.SelectedValue;

            // The rich-editor comments are sanitized first, then trimmed, then quoted with
            // StringCleaner, or set to NULL when empty. Teacher, confidential and
            // ineligible-activity comments follow the same order.
            string lComments = Common_thread_safe.SanitizeRadEditorHtml(rad_txt_comments.Content); // uses a html purifier to clean without wrecking all other html syntax
            lComments = lComments.Trim();
            if (lComments != "") {
                lComments = "'" + Common_thread_safe.StringCleaner(lComments) + "'";
            }
            else {
                lComments = "NULL";
            }

            // The literal built here is also what CheckForNewTeacherComment receives in the update
            // path, so that method sees the quoted, cleaned form.
            string lTeacherComments = Common_thread_safe.SanitizeRadEditorHtml(rad_txt_teacher_comments.Content); // uses a html purifier to clean without wrecking all other html syntax
            lTeacherComments = lTeacherComments.Trim();
            if (lTeacherComments != "") {
                lTeacherComments = "'" + Common_thread_safe.StringCleaner(lTeacherComments) + "'";
            }
            else {
                lTeacherComments = "NULL";
            }
            string lConfidential = Common_thread_safe.SanitizeRadEditorHtml(rad_txt_confidential_comments.Content); // uses a html purifier to clean without wrecking all other html syntax
            lConfidential = lConfidential.Trim();
            if (lConfidential != "") {
                lConfidential = "'" + Common_thread_safe.StringCleaner(lConfidential) + "'";
            }
            else {
                lConfidential = "NULL";
            }

            bool lShareSEComment = cb_share_special_ed_comment_with_teachers.Checked;

            // Unlike the other editors, special-ed content is trimmed before it is sanitized. A
            // result of exactly <br /> counts as empty, so a cleared editor stores NULL.
            string lSpecialEdComments = Common_thread_safe.SanitizeRadEditorHtml(rad_txt_special_ed_comments.Content.Trim()); // uses a html purifier to clean without wrecking all other html syntax
            // Clean up comment by sending just empty string instead of break if comment is blank
            if (lSpecialEdComments == "<br />")
            {
                lSpecialEdComments = "";
            }

            if (lSpecialEdComments != "")
            {
                lSpecialEdComments = "'" + Common_thread_safe.StringCleaner(lSpecialEdComments) + "'";
            }
            else
            {
                lSpecialEdComments = "NULL";
            }

            // lStuRefNum is the number typed in the StuRefNum box, and lOriginalStuRefNum the one
            // loaded. When they differ, the student is renumbered. lStudentID is later used to
            // reselect the student in the list.
            string lStuRefNum = txt_sturefnum.Text;
            string lOriginalStuRefNum = txt_original_sturefnum.Text;
            string lStudentID = txt_student_id.Text;

            // Checkbox flags reach the SQL through bool.ToString(), giving True or False, which
            // MySQL reads as 1 and 0.
            bool lActive = cb_active.Checked;
            bool lAttendance = cb_attendance.Checked;
            bool lAttendanceSummer = cb_attendance_summer.Checked;
            bool lStateReport = cb_state_report.Checked;
            bool lRank = cb_rank.Checked;
            bool lHonorRoll = cb_honor_roll.Checked;
            bool lGifted = cb_gifted_talented.Checked;
            bool lSpecialConsiderations = cb_special_considerations.Checked;
            
            // An active student included in state reporting is always saved as included in
            // attendance, whatever cb_attendance shows.
            if (lActive == true && lStateReport == true) {
                lAttendance = true;
            }

            // The early-intervening-services code is written bare into EarlyInterveningServices in
            // both the update and the insert.
            string lCoordinatedEarlyInterventionServices = ddl_coordinated_early_intervening_services.SelectedValue;

            string lDateOfBirth = txt_birth_date.Text;
            lDateOfBirth = lDateOfBirth.Trim();
            // Besides a blank box, the zero-date placeholders 0/0/0000 and 00/00/0000 also store
            // NULL. Any other text goes through ReformatDateForMySQL and is quoted.
            if (lDateOfBirth != "" && lDateOfBirth != "0/0/0000" && lDateOfBirth != "00/00/0000") {
                lDateOfBirth = Common_thread_safe.ReformatDateForMySQL(lDateOfBirth);
                lDateOfBirth = "'" + lDateOfBirth + "'";
            }
            else {
                lDateOfBirth = "NULL";
            }

            // The graduation date and the other dates below use the same rule without the
            // placeholder checks: blank becomes NULL, and anything else is reformatted for MySQL
            // and quoted.
            string lGradDate = txt_grad_date.Text;
            lGradDate = lGradDate.Trim();
            if (lGradDate != "") {
                lGradDate = Common_thread_safe.ReformatDateForMySQL(lGradDate);
                lGradDate = "'" + lGradDate + "'";
            }
            else {
                lGradDate = "NULL";
            }

            // The student login name is trimmed and becomes a quoted value or NULL. It is written
            // to Username in the contact-ref-other row.
            string lUsername = txt_stu_uname.Text;
            lUsername = lUsername.Trim();
            if (lUsername != "") {
                lUsername = "'" + Common_thread_safe.StringCleaner(lUsername) + "'";
            }
            else {
                lUsername = "NULL";
            }

            // The password is read through RadInputControl.Text. When passwords_Privs is 3 the
            // literal is forced to ''. The update path then leaves StudentPassword out of its SET
            // list, while the insert path still writes ''. Otherwise, non-empty text is encrypted
            // with the StudentDataIA key id before quoting.
            string lPassword = ((RadInputControl)(txt_password)).Text;

            lPassword = lPassword.Trim();
            if (passwords_Privs == 3) //can't see or save passwords
            {
                lPassword = "''";
            }
            else if (lPassword != "") {
                // The cipher text from EcryptPassword is cleaned and quoted like any other text.
                // An empty box gives '' rather than NULL, so the update then overwrites a stored
                // password with ''.
                string aesP = AESEncryption.EcryptPassword(lPassword, Convert.ToInt16(AESEncryption.AppAESIDs.StudentDataIA));
                lPassword = "'" + Common_thread_safe.StringCleaner(aesP) + "'";
            }
            else {
                lPassword = "''";
            }

            //varaibles for top gender and sensitive gender 
            string prefKey8 = prefInstance.LoadKeyValueFromPreference(fSchYear, -1, Preferences.PreferencesKeys.SensitiveGenderChoice, lUserName, mySqlCon);
            string lSex = ddl_sex_top.SelectedValue; 
            if (prefKey8 == "SensitiveTab")
            {
                lSex = ddl_sex_sensitive.SelectedValue;
            }
            if (lSex != "") {
                lSex = "'" + Common_thread_safe.StringCleaner(lSex) + "'";
            }
            else {
                lSex = "NULL";
            }

            // Both e-mail addresses are trimmed, cleaned and quoted, or NULL. They go to
            // EmailAddress and EmailAddress2.
            string lEMail = txt_email.Text;
            lEMail = lEMail.Trim();
            if (lEMail != "") {
                lEMail = "'" + Common_thread_safe.StringCleaner(lEMail) + "'";
            }
            else {
                lEMail = "NULL";
            }

            string lEMail2 = txt_email2.Text;
            lEMail2 = lEMail2.Trim();
            if (lEMail2 != "") {
                lEMail2 = "'" + Common_thread_safe.StringCleaner(lEMail2) + "'";
            }
            else {
                lEMail2 = "NULL";
            }
            
            // A non-empty cell number also yields an SMS gateway address from PhoneSMS. The
            // gateway is stored only if IsValidEmailAddress accepts it, and otherwise SMS_Gateway
            // is NULL. An empty number stores NULL for both the phone and the gateway.
            string lPhone = txt_cell_number.Text;
            lPhone = lPhone.Trim();
            string lEmail3 = "NULL";
            string lSmsProvider;
            if (lPhone != "") {
                lPhone = "'" + Common_thread_safe.StringCleaner(lPhone) + "'";
                lEmail3 = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(lPhone), out lSmsProvider);
                if (Common_thread_safe.IsValidEmailAddress(lEmail3)) {
                    lEmail3 = "'" + lEmail3 + "'";
                }
                else {
                    lEmail3 = "NULL";
                }
            }
            else {
                lPhone = "NULL";
            }

            //flags for text messages check boxes
            bool smsFlagIsSMS = cb_student_phone_IsSMS.Checked;
            bool smsFlagIsEmergency = cb_student_phone_IsEmergency.Checked;
            bool smsFlagIsStuRelated = cb_student_phone_IsStudentRelated.Checked;
            bool smsFlagIsGenInfo = cb_student_phone_IsGeneralInfo.Checked;
            string lMSG_Lang = ddl_MSG_Lang.SelectedValue.ToString().Trim();
            if (lMSG_Lang == "") {
                lMSG_Lang = "en-US";
            }

            //license plate
            string lLicensePlateNumber = txt_license_plate_number.Text.Trim();
            // The license plate is trimmed, cleaned and quoted, or NULL.
            if (lLicensePlateNumber != "") {
                lLicensePlateNumber = "'" + Common_thread_safe.StringCleaner(lLicensePlateNumber) + "'";
            }
            else {
                lLicensePlateNumber = "NULL";
            }

            // SSN, MARSS ID, state ID, locker and combination all use the trim, quote-or-NULL
            // pattern. The state ID literal may be replaced later by the value already in the
            // database.
            string lSSN = txt_ssn.Text;
            lSSN = lSSN.Trim();
            if (lSSN != "") {
                lSSN = "'" + Common_thread_safe.StringCleaner(lSSN) + "'";
            }
            else {
                lSSN = "NULL";
            }

            string lMARSSID = txt_marss_id.Text;
            lMARSSID = lMARSSID.Trim();
            if (lMARSSID != "") {
                lMARSSID = "'" + Common_thread_safe.StringCleaner(lMARSSID) + "'";
            }
            else {
                lMARSSID = "NULL";
            }

            string lStateID = txt_state_id.Text;
            lStateID = lStateID.Trim();
            if (lStateID != "") {
                lStateID = "'" + Common_thread_safe.StringCleaner(lStateID) + "'";
            }
            else {
                lStateID = "NULL";
            }

            string lLocker = txt_locker.Text;
            lLocker = lLocker.Trim();
            if (lLocker != "") {
                lLocker = "'" + Common_thread_safe.StringCleaner(lLocker) + "'";
            }
            else {
                lLocker = "NULL";
            }

            string lCombo = txt_combo.Text;
            lCombo = lCombo.Trim();
            if (lCombo != "") {
                lCombo = "'" + Common_thread_safe.StringCleaner(lCombo) + "'";
            }
            else {
                lCombo = "NULL";
            }

            // The bus number is cleaned but never turned into NULL. It is always written as
            // BusNumber='...', so a blank box stores ''.
            string lBus = txt_bus.Text;
            lBus = lBus.Trim();
            lBus = Common_thread_safe.StringCleaner(lBus);

            // Resident status and transported default to 0 when blank and are then always quoted,
            // so these two columns never receive NULL from this form.
            string lResidentStatus = txt_resident_status.Text;
            lResidentStatus = lResidentStatus.Trim();
            if (lResidentStatus == "") {
                lResidentStatus = "0";
            }
            lResidentStatus = "'" + Common_thread_safe.StringCleaner(lResidentStatus) + "'";
            string lTransported = txt_transported.Text;
            lTransported = lTransported.Trim();
            if (lTransported == "") {
                lTransported = "0";
            }
            lTransported = "'" + Common_thread_safe.StringCleaner(lTransported) + "'";

            // County is trimmed and becomes NULL when empty, otherwise a cleaned, quoted value.
            string lCounty = txt_county.Text;
            lCounty = lCounty.Trim();
            if (lCounty == "") {
                lCounty = "NULL";
            }
            else {
                lCounty = "'" + Common_thread_safe.StringCleaner(lCounty) + "'";
            }

            // The claim code is checked for emptiness before trimming, so only a truly empty box
            // gives NULL. The stored value itself is trimmed.
            string lISASPClaimCode;
            if (txt_isaspClaimCode.Text == "") {
                lISASPClaimCode = "NULL";
            }
            else {
                lISASPClaimCode = "'" + Common_thread_safe.StringCleaner(txt_isaspClaimCode.Text.Trim()) + "'";
            }

            // The tag number is spliced bare: NULL when blank, otherwise the dropdown value as it
            // stands.
            string lTag = ddl_tag.SelectedValue.Trim();
            if (lTag == "") {
                lTag = "NULL";
            }

            // The two ineligibility checkboxes and their sanitized comment are written only to the
            // contact-ref-other row.
            bool lIneligibleActivityEntry = cb_ineligible_activity_entry.Checked;
            bool lIneligibleActivityParticipation = cb_ineligible_activity_participation.Checked;

            string lIneligibleActivityComments = Common_thread_safe.SanitizeRadEditorHtml(rad_txt_ineligible_activity_comments.Content); // uses a html purifier to clean without wrecking all other html syntax
            lIneligibleActivityComments = lIneligibleActivityComments.Trim();
            if (lIneligibleActivityComments != "") {
                lIneligibleActivityComments = "'" + Common_thread_safe.StringCleaner(lIneligibleActivityComments) + "'";
            }
            else {
                lIneligibleActivityComments = "NULL";
            }

            // The legal names use a conditional instead of if/else. The quoted form is built first
            // and used only when the trimmed box is not empty.
            string lLegalLastName = txt_legal_last_name.Text.Trim();
            string tmplegalLastName = "'" + Common_thread_safe.StringCleaner(lLegalLastName) + "'";
            string lLegalLastNameSql = lLegalLastName == "" ? "NULL" : tmplegalLastName;

            string lLegalFirstName = txt_legal_first_name.Text.Trim();
            string tmplegalFirstName = "'" + Common_thread_safe.StringCleaner(lLegalFirstName) + "'";
            string lLegalFirstNameSql = lLegalFirstName == "" ? "NULL" : tmplegalFirstName;

            string lLegalMiddleName = txt_legal_middle_name.Text.Trim();
            string tmplegalMiddleName = "'" + Common_thread_safe.StringCleaner(lLegalMiddleName) + "'";
            string lLegalMiddleNameSql = lLegalMiddleName == "" ? "NULL" : tmplegalMiddleName;

            string lLegalSuffixName = txt_legal_suffix_name.Text.Trim();
            string tmplegalSuffixName = "'" + Common_thread_safe.StringCleaner(lLegalSuffixName) + "'";
            string lLegalSuffixNameSql = lLegalSuffixName == "" ? "NULL" : tmplegalSuffixName;

            // The special-ed and 504 flags are stored with their dates. The dates below all follow
            // the blank-to-NULL rule.
            bool lSpecialEd = cb_special_ed.Checked;
            bool l504Plan = cb_504_plan.Checked;

            // The special-ed level and IEP value must be integer dropdown values. Convert.ToInt32
            // throws FormatException on an empty selection.
            int lSpecialEdLevel = Convert.ToInt32(ddl_special_ed_level.SelectedValue);
            int lIepValue = Convert.ToInt32(ddl_iep_ia.SelectedValue);

            string lSpecialEdDate = txt_special_ed_date.Text;
            lSpecialEdDate = lSpecialEdDate.Trim();
            if (lSpecialEdDate != "") {
                lSpecialEdDate = Common_thread_safe.ReformatDateForMySQL(lSpecialEdDate);
                lSpecialEdDate = "'" + lSpecialEdDate + "'";
            }
            else {
                lSpecialEdDate = "NULL"; // Database field is ok with NULL
            }

            string lIepDate = txt_iep_date.Text;
            lIepDate = lIepDate.Trim();
            if (lIepDate != "") {
                lIepDate = Common_thread_safe.ReformatDateForMySQL(lIepDate);
                lIepDate = "'" + lIepDate + "'";
            }
            else {
                lIepDate = "NULL"; // Database field is ok with NULL
            }

            string lIepStaffedOutDate = txt_iep_staffed_out_date.Text;
            lIepStaffedOutDate = lIepStaffedOutDate.Trim();
            if (lIepStaffedOutDate != "") {
                lIepStaffedOutDate = Common_thread_safe.ReformatDateForMySQL(lIepStaffedOutDate);
                lIepStaffedOutDate = "'" + lIepStaffedOutDate + "'";
            }
            else {
                lIepStaffedOutDate = "NULL"; // Database field is ok with NULL
            }

            // txt_iep_renewal_date feeds IepEndDate. That column appears in the update statement
            // but not in the insert statements.
            string lIepEndDate = txt_iep_renewal_date.Text;
            lIepEndDate = lIepEndDate.Trim();
            if (lIepEndDate != "") {
                lIepEndDate = Common_thread_safe.ReformatDateForMySQL(lIepEndDate);
                lIepEndDate = "'" + lIepEndDate + "'";
            }
            else {
                lIepEndDate = "NULL"; // Database field is ok with NULL
            }
            
            string l504PlanDate = txt_504_plan_date.Text; 
            l504PlanDate = l504PlanDate.Trim();
            if (l504PlanDate != "") {
                l504PlanDate = Common_thread_safe.ReformatDateForMySQL(l504PlanDate);
                l504PlanDate = "'" + l504PlanDate + "'";
            }
            else {
                l504PlanDate = "NULL"; // Database field is ok with NULL
            }

            string lBirthPlace = txt_birth_place.Text;
            lBirthPlace = lBirthPlace.Trim();
            if (lBirthPlace != "") {
                lBirthPlace = "'" + Common_thread_safe.StringCleaner(lBirthPlace) + "'";
            }
            else {
                lBirthPlace = "NULL";
            }

            // The birth country is spliced inside quotes later, so an unselected value stores ''
            // rather than NULL.
            string lBirthCountry = ddl_birth_country.SelectedValue;

            // The district and school entry dates go to the contact-ref-other row, using the usual
            // blank-to-NULL date rule.
            string lEntryDateDistrict = txt_entry_date_district.Text;
            lEntryDateDistrict = lEntryDateDistrict.Trim();
            if (lEntryDateDistrict != "") {
                lEntryDateDistrict = Common_thread_safe.ReformatDateForMySQL(lEntryDateDistrict);
                lEntryDateDistrict = "'" + lEntryDateDistrict + "'";
            }
            else {
                lEntryDateDistrict = "NULL"; // Same pattern as other date db fields
            }

            string lEntryDateSchool = txt_entry_date_school.Text;
            lEntryDateSchool = lEntryDateSchool.Trim();
            if (lEntryDateSchool != "") {
                lEntryDateSchool = Common_thread_safe.ReformatDateForMySQL(lEntryDateSchool);
                lEntryDateSchool = "'" + lEntryDateSchool + "'";
            }
            else {
                lEntryDateSchool = "NULL"; // Database field can be set to NULL
            }

            // Migrant is stored as a bare code. Its date follows the usual date rule.
            string lMigrant = ddl_migrant.SelectedValue;
            string lMigrantDate = txt_migrant_date.Text;
            lMigrantDate = lMigrantDate.Trim();
            if (lMigrantDate != "") {
                lMigrantDate = Common_thread_safe.ReformatDateForMySQL(lMigrantDate);
                lMigrantDate = "'" + lMigrantDate + "'";
            }
            else {
                lMigrantDate = "NULL"; // Database field can be set to NULL
            }

            // The homeless, McKinney-Vento and unaccompanied-youth selections are each written
            // bare into the student row.
            string lHomeLess = ddl_homeless.SelectedValue;
            string lHomeLessStudentServed = ddl_homeless_student_served.SelectedValue;
            string lUnaccompaniedYouth = ddl_unaccompanied_youth.SelectedValue;

            // The last school attended is trimmed, cleaned and quoted, or NULL.
            string lLastSchoolAttended = txt_last_school_attended.Text;
            lLastSchoolAttended = lLastSchoolAttended.Trim();
            if (lLastSchoolAttended != "") {
                lLastSchoolAttended = "'" + Common_thread_safe.StringCleaner(lLastSchoolAttended) + "'";
            }
            else {
                lLastSchoolAttended = "NULL"; // Database field can be set to NULL
            }

            string lFirstEnrollDate = txt_first_enroll_date.Text;
            lFirstEnrollDate = lFirstEnrollDate.Trim();
            if (lFirstEnrollDate != "")
            {
                lFirstEnrollDate = Common_thread_safe.ReformatDateForMySQL(lFirstEnrollDate);
                lFirstEnrollDate = "'" + lFirstEnrollDate + "'";
            }
            else
            {
                lFirstEnrollDate = "NULL"; // Database field is ok with NULL 
            }

            // The immigrant flag, date, origin and first-enroll date are all written to the
            // contact-ref-other row, not the student row.
            bool lIsImmigrant = cb_immigrant.Checked;
            string lImmigrantDate = txt_immigrant_date.Text;
            lImmigrantDate = lImmigrantDate.Trim();
            if (lImmigrantDate != "") {
                lImmigrantDate = Common_thread_safe.ReformatDateForMySQL(lImmigrantDate);
                lImmigrantDate = "'" + lImmigrantDate + "'";
            }
            else {
                lImmigrantDate = "NULL"; // Database field is ok with NULL
            }

            string lImmigrantFrom = txt_immigrant_from.Text.Trim();
            if (lImmigrantFrom != "") {
                lImmigrantFrom = "'" + Common_thread_safe.StringCleaner(lImmigrantFrom) + "'";
            }
            else {
                lImmigrantFrom = "NULL";
            }

            string lHomeLanguageSurveyDate = txt_home_language_survey_date.Text;
            lHomeLanguageSurveyDate = lHomeLanguageSurveyDate.Trim();
            if (lHomeLanguageSurveyDate != "") {
                lHomeLanguageSurveyDate = Common_thread_safe.ReformatDateForMySQL(lHomeLanguageSurveyDate);
                lHomeLanguageSurveyDate = "'" + lHomeLanguageSurveyDate + "'";
            }
            else {
                lHomeLanguageSurveyDate = "NULL"; // Database field is ok with NULL
            }

            // The home-language identifier is spliced bare into HomeLanguageIdentifier.
            string lHomeLanguageIdentifier = ddl_home_language_identifier.SelectedValue;

            // lMN_ReadingAssessment is written to MN_TitleOneParticipation, and lMN_MathAssessment
            // to IsTitle1Math.
            bool lMN_ReadingAssessment = cb_title_one_reading.Checked;
            bool lMN_MathAssessment = cb_title_one_math.Checked;
            
            string lTitleOneSchoolChoiceStatus = ddl_title_one_school_choice.SelectedValue;

            string lTitleOneSchoolChoiceSchool;
            // Like the claim code, the school-choice school is checked before any trim, so only an
            // empty box gives NULL.
            if (txt_title_one_school_choice_school.Text == "") {
                lTitleOneSchoolChoiceSchool = "NULL";
            }
            else {
                lTitleOneSchoolChoiceSchool = "'" + Common_thread_safe.StringCleaner(txt_title_one_school_choice_school.Text) + "'";
            }

            string lTitleOneSupplementalServices = ddl_title_one_supplemental_services.SelectedValue;

            // The ELL status, reason for no assessment and the placement and program codes below
            // are bare codes in the student row.
            string lLepPart = ddl_ell_status.SelectedValue;
            
            string lLepNoAssessment = ddl_reason_no_elda.SelectedValue;

            // The ELL dates all follow the blank-to-NULL rule. The re-enter date is the one the
            // existing note marks as nullable.
            string lELLDateParentWaived = txt_date_parent_waived_liep_services.Text;
            lELLDateParentWaived = lELLDateParentWaived.Trim();
            if (lELLDateParentWaived != "") {
                lELLDateParentWaived = Common_thread_safe.ReformatDateForMySQL(lELLDateParentWaived);
                lELLDateParentWaived = "'" + lELLDateParentWaived + "'";
            }
            else {
                lELLDateParentWaived = "NULL"; // Database field is ok with NULL
            }

            string lELLPlacementDate = txt_placement_date.Text;
            lELLPlacementDate = lELLPlacementDate.Trim();
            if (lELLPlacementDate != "") {
                lELLPlacementDate = Common_thread_safe.ReformatDateForMySQL(lELLPlacementDate);
                lELLPlacementDate = "'" + lELLPlacementDate + "'";
            }
            else {
                lELLPlacementDate = "NULL"; // Database field is ok with NULL
            }

            string lELLExitDate = txt_exit_date.Text;
            lELLExitDate = lELLExitDate.Trim();
            if (lELLExitDate != "") {
                lELLExitDate = Common_thread_safe.ReformatDateForMySQL(lELLExitDate);
                lELLExitDate = "'" + lELLExitDate + "'";
            }
            else {
                lELLExitDate = "NULL"; // Database field is ok with NULL
            }

            string lELLMonitorYearOneEndDate = txt_ell_monitor_year_one_date.Text;
            lELLMonitorYearOneEndDate = lELLMonitorYearOneEndDate.Trim();
            if (lELLMonitorYearOneEndDate != "") {
                lELLMonitorYearOneEndDate = Common_thread_safe.ReformatDateForMySQL(lELLMonitorYearOneEndDate);
                lELLMonitorYearOneEndDate = "'" + lELLMonitorYearOneEndDate + "'";
            }
            else {
                lELLMonitorYearOneEndDate = "NULL";
            }

            string lELLMonitorYearTwoEndDate = txt_ell_monitor_year_two_date.Text;
            lELLMonitorYearTwoEndDate = lELLMonitorYearTwoEndDate.Trim();
            if (lELLMonitorYearTwoEndDate != "") {
                lELLMonitorYearTwoEndDate = Common_thread_safe.ReformatDateForMySQL(lELLMonitorYearTwoEndDate);
                lELLMonitorYearTwoEndDate = "'" + lELLMonitorYearTwoEndDate + "'";
            }
            else {
                lELLMonitorYearTwoEndDate = "NULL";
            }

            //Keep in mind lELLReenterDate is supposed to be nullable in the database.
            string lELLReenterDate = txt_ell_returned_to_program_date.Text;
            lELLReenterDate = lELLReenterDate.Trim();
            if (lELLReenterDate != "") {
                lELLReenterDate = Common_thread_safe.ReformatDateForMySQL(lELLReenterDate);
                lELLReenterDate = "'" + lELLReenterDate + "'";
            }
            else {
                lELLReenterDate = "NULL";
            }

            // The monitor teacher names are checked untrimmed: empty text gives NULL, and anything
            // else is cleaned and quoted.
            string lELLMonitorYearOneTeacher = txt_ell_monitor_year_one_teacher.Text;
            if (lELLMonitorYearOneTeacher == "") {
                lELLMonitorYearOneTeacher = "NULL";
            }
            else {
                lELLMonitorYearOneTeacher = "'" + Common_thread_safe.StringCleaner(lELLMonitorYearOneTeacher) + "'";
            }

            string lELLMonitorYearTwoTeacher = txt_ell_monitor_year_two_teacher.Text;
            if (lELLMonitorYearTwoTeacher == "") {
                lELLMonitorYearTwoTeacher = "NULL";
            }
            else {
                lELLMonitorYearTwoTeacher = "'" + Common_thread_safe.StringCleaner(lELLMonitorYearTwoTeacher) + "'";
            }

            // The monitor decisions are written bare, so each needs a selected value that is a
            // valid SQL literal.
            string lELLMonitorYearOneDecision = ddl_ell_monitor_year_one_decision.SelectedValue;
            string lELLMonitorYearTwoDecision = ddl_ell_monitor_year_two_decision.SelectedValue;

            string lLepAssessment = ddl_placement_instrument.SelectedValue;
            string lLepProfLevel = ddl_placement_proficiency.SelectedValue;
            string lLepProgram = ddl_instructional_program.SelectedValue;

            // A blank language selection is saved as eng, written inside quotes to LanguageISO.
            string lLanguage = wc_language.SelectedValue;
            if (lLanguage == "") {
                lLanguage = "eng";
            }

            string lBiliteracy_Seal2ndLanguage;
            if (wc_biliteracy_seal_2.SelectedValue == "") {
                lBiliteracy_Seal2ndLanguage = "ns"; // "Not set" text representation
            }
            else {
                lBiliteracy_Seal2ndLanguage = wc_biliteracy_seal_2.SelectedValue;
            }
            
            string lBiliteracy_Seal3rdLanguage;
            if (wc_biliteracy_seal_3.SelectedValue == "") {
                lBiliteracy_Seal3rdLanguage = "ns"; // "Not set" text representation
            }
            else {
                lBiliteracy_Seal3rdLanguage = wc_biliteracy_seal_3.SelectedValue;
            }

            string lDiplomaType;
            // The diploma value comes from ddl_diploma for focus years at or after the cutoff and
            // from ddl_diploma_type before it. Both are spliced bare into IA_DiplomaCategory.
            if (lFocusSchoolYear >= 2017) {
                lDiplomaType = ddl_diploma.SelectedValue;
            }
            else {
                lDiplomaType = ddl_diploma_type.SelectedValue;
            }

            // The post-graduation, activity, job, no-assessment and academic-year codes below are
            // all bare dropdown values.
            string lPostGradLocation = ddl_post_graduation_location.SelectedValue;
            string lPostGradPlan = ddl_post_graduation_plan.SelectedValue;
            string lExtracurricularActivities = ddl_extracurricular_activities.SelectedValue;
            string lPayingJob = ddl_paying_job.SelectedValue;
            string lReasonNoAssessReading = ddl_reason_no_assess_reading.SelectedValue;
            string lReasonNoAssessMath = ddl_reason_no_assess_math.SelectedValue;
            string lReasonNoAssessScience = ddl_reason_no_assess_science.SelectedValue;
            string lFullAcademicYear = ddl_full_academic_year.SelectedValue;
            string lDistrictMilitaryConnectedStatus = ddl_military_connected_status.SelectedValue;
            if (String.IsNullOrEmpty(lDistrictMilitaryConnectedStatus)) {
                lDistrictMilitaryConnectedStatus = "0";
            } //This shouldn't need to be done but it is a failsafe

            // The state military flag and ESA funding are booleans. The district military status
            // above is a code that defaults to 0.
            bool lStateMilitaryConnectedStatus = cb_military_connected_status.Checked;
            bool lESAFunded = cb_esa_funded.Checked;
            string lStudentOptionTransfer = ddl_student_option_transfer.SelectedValue;
            string lAtRisk = ddl_at_risk.SelectedValue;

            string lCprCourseCompletion = ddl_cpr_course_completion.SelectedValue;

            bool lCharterSchool = cb_charter_school.Checked;
            bool l21stCentury = cb_21st_century.Checked;
            bool lSportsParticipation = cb_sports_participation.Checked;
            // The program and referral boxes must hold whole numbers. Convert.ToInt32 throws
            // FormatException on blank or non-numeric text, which stops the save before the
            // student rows are written.
            int lProgram1 = Convert.ToInt32(txt_program_1.Text.Trim());
            int lProgram2 = Convert.ToInt32(txt_program_2.Text.Trim());
            int lProgram3 = Convert.ToInt32(txt_program_3.Text.Trim());
            int iTherapeuticProgramReferrals = Convert.ToInt32(txt_therapeutic_program_referrals.Text.Trim());

            // Check for ethnicity Hispanic/Latino
            short lHispanicEthnicity = Convert.ToInt16(ddl_hispanic.SelectedValue);

            short lAmericanIndianRace = Convert_MN_Boolean_To_SQL(cb_american_indian.Checked, "EthnicityIndian");
            short lAsianRace         = Convert_MN_Boolean_To_SQL(cb_asian.Checked, "EthnicityAsian");
            short lBlackRace         = Convert_MN_Boolean_To_SQL(cb_black.Checked, "EthnicityBlack");
            short lPacificIslandRace = Convert_MN_Boolean_To_SQL(cb_pacific.Checked, "EthnicityPacificIslander");
            short lWhiteRace         = Convert_MN_Boolean_To_SQL(cb_white.Checked, "EthnicityWhite");

            // The free-text race is checked untrimmed and written to Race in the student row,
            // quoted or NULL.
            string lRace = txt_ethnicity.Text;
            if (lRace == "") {
                lRace = "NULL";
            }
            else {
                lRace = "'" + Common_thread_safe.StringCleaner(lRace) + "'";
            }

            // These defaults are written only on insert. The resident district comes from
            // NorleTro.Student, the attending district from the current building's license
            // district number, the migrant indicator is 0, and the transportation code is the
            // student default.
            long ldefaultResDist = NorleTro.Student.GetStudentDefaultResDist();
            string ldefaultAttendingDist = Lic_Specs.CurrentBuildingSpecs().lic_DistNum + "";
            int ldefaultMigrantIndicator = 0;
            int ldefaultTransportationCode = Student.GetStudentDefaultTransportationCode();

            #region UPDATE at stuRefNum <> 0 
            // A pStuRefNum of "0" means no stored student yet and selects the insert branch. Any
            // other value updates that StuRefNum.
            if (pStuRefNum != "0") {

                #region 13-8-255 Protecting integrity of data from 2 people
                // ---------- IF everything is still on the studenttable from before the save, proceed 
                DataTable checkStudentTableUpdateDates = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                        "SELECT DATE_FORMAT(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate " +
                        ", GeneralStateID " +
                        "FROM " + table + " " +
                        "WHERE StuRefNum = " + pStuRefNum + ";"
                    );

                // Both stamp queries format UpdateDate with DATE_FORMAT, so the result can be
                // compared as text with the hidden text boxes. The student query also fetches
                // GeneralStateID for the state-ID rule below.
                DataTable checkStudentContactUpdateDates = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                        "SELECT DATE_FORMAT(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate " +
                        "FROM " + student_contact_ref_other_table_name + " " +
                        "WHERE StuRefNum = " + pStuRefNum + ";"
                    );

                // Each query must return a row for this StuRefNum. Rows[0] throws
                // IndexOutOfRangeException on an empty result.
                string startingSU_date    = checkStudentTableUpdateDates.Rows[0]["UpdateDate"].ToString();
                string startingSU_stateID = checkStudentTableUpdateDates.Rows[0]["GeneralStateID"].ToString();
                string startingSCO_date   = checkStudentContactUpdateDates.Rows[0]["UpdateDate"].ToString();

                // The save goes ahead only if both stamps still equal what the page loaded. Any
                // save elsewhere that sets UpdateDate=NOW() on either table sends control to the
                // warning branch. Because strings are compared, the stamp text placed in the
                // hidden boxes must match DATE_FORMAT's %c/%e/%Y %T %p output exactly.
                if (currentStudentUpdateDate == startingSU_date && currentStudentContactUpdateDate == startingSCO_date) {
                    #endregion

                    #region 64-22-492 update lunch status
                    // Check effective date, only update lunch status if effective date is populated
                    string effectiveDate = txt_effective_date.Text;
                    // An original lunch status of A is never changed from here. Otherwise a change
                    // goes through StudentLunchStatusChange only when an effective date is
                    // entered. A changed dropdown with an empty date is ignored.
                    string saveLunchStatusCode = hdn_lunch_status_code_original.Value;
                    string lStatusCode;
                    if (saveLunchStatusCode == "A") {
                        lStatusCode = "A"; // Adult, values don't change
                    }
                    else {
                        lStatusCode = ddl_lunch_status.SelectedValue;
                    }
                    if (effectiveDate.Length > 0 && lStatusCode != saveLunchStatusCode) {
                        // The effective date is reformatted for MySQL right before the call, and
                        // the status change runs before the main batch.
                        effectiveDate = Common_thread_safe.ReformatDateForMySQL(effectiveDate);
                        SelroTro.Lunch.StudentLunchStatusChange(Convert.ToInt64(pStuRefNum), lStatusCode, effectiveDate, lUserName);
                    }
                    #endregion

                    #region 239-46-723 --------------- UPDATE AND ALL THAT WORK
                    // --------------- UPDATE AND ALL THAT WORK

                    // check for state ids for  existing students. Now ids can be entered at a later time
                    if (originalStateID == "" && lStateID == "NULL") {
                        // if the student already has a state id in the database, keep it
                        if (startingSU_stateID != "") {
                            // When the page loaded with no state ID and the box is still blank, an
                            // ID that has since appeared in the database is kept rather than
                            // overwritten with NULL. For example, original empty, box blank and
                            // database 123 give GeneralStateID='123'.
                            lStateID = "'" + startingSU_stateID + "'";
                        }
                    }

                    // update1 rewrites the whole student row, naming every column, so the order of
                    // the pairs does not matter. Its UpdateDate=NOW() is the stamp the next save
                    // from any page will compare against.
                    string update1 =
                        "UPDATE " + table + " SET" +
                        " LastName=" + lLastName +
                        ", FirstName=" + lFirstName +
                        ", MiddleName=" + middleName +
                        ", SuffixName=" + suffixName +
                        ", LegalLastName=" + lLegalLastNameSql +
                        ", LegalFirstName=" + lLegalFirstNameSql +
                        ", LegalMiddleName=" + lLegalMiddleNameSql +
                        ", LegalSuffixName=" + lLegalSuffixNameSql +

                        ", GeneralStateID=" + lStateID + //General State ID
                        ", EllDateParentWaived=" + lELLDateParentWaived +
                        ", EllPlacementDate=" + lELLPlacementDate +

                        ", LepAssessment=" + lLepAssessment +
                        ", LepProfLevel=" + lLepProfLevel +
                        ", LepProgram=" + lLepProgram +
                        ", EllExitDate=" + lELLExitDate +
                        ", EllMonitorYearOneEndDate=" + lELLMonitorYearOneEndDate +
                        ", EllMonitorYearOneTeacher=" + lELLMonitorYearOneTeacher +
                        ", EllMonitorYearOneDecision=" + lELLMonitorYearOneDecision +
                        ", EllMonitorYearTwoEndDate=" + lELLMonitorYearTwoEndDate +
                        ", EllMonitorYearTwoTeacher=" + lELLMonitorYearTwoTeacher +
                        ", EllMonitorYearTwoDecision=" + lELLMonitorYearTwoDecision +
                        ", DateReenteredLiepProgram=" + lELLReenterDate +

                        ", HomeLanguageSurveyDate=" + lHomeLanguageSurveyDate +
                        ", HomeLanguageIdentifier=" + lHomeLanguageIdentifier +
                        ", LockerNumber=" + lLocker +
                        ", LockerCombination=" + lCombo +
                        ", SocialSecurityNumber=" + lSSN +
                        ", County=" + lCounty +
                        ", BusNumber='" + lBus + "'" +
                        ", Homeroom=" + lHomeRoom +
                        ", Homeroom2=" + lHomeRoom2 +
                        ", Grade=" + lGrade +
                        ", TagNumber=" + lTag +
                        ", AdultPriceGroupID=" + lPriceGroup +
                        ", Gender='" + lGender + "'" +
                        ", KindergartenGroup=" + lKindergartenGroup +
                        ", ResidentStatus=" + lResidentStatus +
                        ", Transported=" + lTransported +
                        ", ISASPClaimCode=" + lISASPClaimCode +

                        ", IsMember=" + lActive.ToString() +
                        ", IsIncludeInStateReporting=" + lStateReport.ToString() +
                        ", IsRanked=" + lRank.ToString() +
                        ", IsGifted=" + lGifted.ToString() +

                        ", PreschoolAttendanceCheck=" + lPreschoolAttend.ToString() +
                        ", StateWideVoluntaryPreschool=" + lPreschoolStatewideVoluntary +
                        ", PkFundedBy_HeadStart=" + lPkHeadStart +
                        ", PkFundedBy_CDCC=" + lPkCdcc +
                        ", PkFundedBy_Empowerment=" + lPkEmpowerment +
                        ", PkFundedBy_Parent=" + lPkParent +
                        ", PkFundedBy_Title1=" + lPkTitleI +
                        ", PkFundedBy_SWVPP=" + lPkSwvpp +
                        ", PkFundedBy_Other=" + lPkOther +
                        ", SwvppHours=" + lSwvppHours +
                        ", SwvppParentPaidTuition=" + lSwvppParentPaidTuition +
                        ", SwvppEmpowermentTuitionAssistance=" + lSwvppEmpowermentTuitionAssistance +
                        ", PreschoolAttendance=" + lPreschoolAttendance +
                        ", PreschoolStandards=" + lPreschoolStandards +
                        ", PreschoolProgramOneType=" + lPreschoolProgramOneType +
                        ", PreschoolProgramTwoType=" + lPreschoolProgramTwoType +
                        ", PreschoolProgramOneHours=" + lPreschoolProgramOneHours.ToString() +
                        ", PreschoolProgramTwoHours=" + lPreschoolProgramTwoHours.ToString() +
                        ", PreschoolProgramOneSession=" + lPreschoolProgramOneSession +
                        ", PreschoolProgramTwoSession=" + lPreschoolProgramTwoSession +

                        ", KindergartenLiteracyAssessment=" + lKGLitAssessment +
                        ", LepPart=" + lLepPart +
                        ", Race=" + lRace +

                        ", IncludeInAttendance=" + lAttendance.ToString() +
                        ", IncludeInAttendanceSummer=" + lAttendanceSummer.ToString() +
                        ", DateOfBirth=" + lDateOfBirth +
                        ", DbBuildingNumber=" + lZENRETIXBuildingNum +
                        ", BuildingNumber=" + ldd_StateReporting_building_number +

                        ", MN_TitleOneParticipation=" + lMN_ReadingAssessment.ToString() +
                        ", IA_DiplomaCategory=" + lDiplomaType +
                        ", IA_PostGradLocation=" + lPostGradLocation +
                        ", IA_PostGradPlan=" + lPostGradPlan +

                        ", ExtracurricularActivities=" + lExtracurricularActivities +
                        ", PayingJob=" + lPayingJob +
                        ", AtRisk = " + lAtRisk +
                        ", IA_d0305_SupplementalServices=" + lTitleOneSupplementalServices +
                        ", IA_d0335_21stCentury=" + l21stCentury.ToString() +
                        ", IsSportsParticipation=" + lSportsParticipation.ToString() +

                        ", ReasonNoAssessment_Reading=" + lReasonNoAssessReading +
                        ", ReasonNoAssessment_Math=" + lReasonNoAssessMath +
                        ", ReasonNoAssessment_Science=" + lReasonNoAssessScience +
                        ", ReasonNoAssessment_ELDA=" + lLepNoAssessment +

                        ", Program1=" + lProgram1.ToString() +
                        ", Program2=" + lProgram2.ToString() +
                        ", Program3=" + lProgram3.ToString() +
                        ", TherapeuticProgramReferrals=" + iTherapeuticProgramReferrals.ToString() +

                        ", IsSpecialEducation=" + lSpecialEd.ToString() +
                        ", SpecialEducationDate=" + lSpecialEdDate +
                        ", SpecialEdLevel=" + lSpecialEdLevel.ToString() +
                        ", IepValue=" + lIepValue.ToString() +

                        ", IepDate=" + lIepDate +
                        ", IepStaffedOutDate=" + lIepStaffedOutDate +
                        ", IepEndDate=" + lIepEndDate +

                        ", IsInHonorRoll=" + lHonorRoll.ToString() +
                        ", Homeless=" + lHomeLess +

                        ", IsHas504Plan=" + l504Plan.ToString() +
                        ", Has504PlanDate=" + l504PlanDate +

                        ", IsTitle1Math=" + lMN_MathAssessment.ToString() +
                        ", IsSpecialConsiderations=" + lSpecialConsiderations.ToString() +

                        ", FullAcademicYear=" + lFullAcademicYear +

                        ", MilitaryConnectedStatus=" + lDistrictMilitaryConnectedStatus +
                        ", IsMilitaryConnectedStatus=" + lStateMilitaryConnectedStatus.ToString() +
                        ", Is_ESA_Funded=" + lESAFunded.ToString() +

                        ", StudentOptionTransfer=" + lStudentOptionTransfer +

                        ", Title1SchoolChoiceStatus=" + lTitleOneSchoolChoiceStatus +

                        ", HomelessServedThroughMcKinneyVento=" + lHomeLessStudentServed +
                        ", UnaccompaniedYouth=" + lUnaccompaniedYouth +

                        ", EarlyInterveningServices=" + lCoordinatedEarlyInterventionServices +

                        ", IsCharterCheck=" + lCharterSchool.ToString() +
                        ", Title1SchoolChoiceSchool=" + lTitleOneSchoolChoiceSchool +

                        ", LanguageISO='" + lLanguage + "'" +

                        ", UpdateUsername='" + lUserName + "'" +
                        ", UpdateDate=NOW()" +
                        " WHERE StuRefNum=" + pStuRefNum + ";";

                    // StuRefNum change: move the student's rows in all related tables to the new StuRefNum
                    string updateStuRefNum = "";
                    // A StuRefNum typed into txt_sturefnum that differs from the loaded one
                    // renumbers the student. The text is normalized through Convert.ToInt64, so
                    // 00123 becomes 123, and it must parse as a long. The Zenretix building number
                    // picks the per-building tables.
                    if (lStuRefNum != lOriginalStuRefNum) {
                        lStuRefNum = Convert.ToInt64(lStuRefNum).ToString();
                        string table_ScheduleGrades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
                        int lBuildingNum = Convert.ToInt32(lZENRETIXBuildingNum);

                        // The target StuRefNum must already have a row in
                        // student_contact_ref_other_table_name. Otherwise the user gets an alert
                        // and the method returns before update1 or any other batched write runs.
                        if (TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + student_contact_ref_other_table_name + " WHERE StuRefNum = " + lStuRefNum + ";").Rows.Count > 0) {
                            // The statements are only collected into updateStuRefNum here. They
                            // run at the end of this branch, after the lunch and fee transfers,
                            // because those transfers still look rows up by the old pStuRefNum.
                            string[] yearTablesFirst = {
                                table, table2, table_StudentFees, table_StudentFeeTransactions, table_StudentLunch,
                                table_StudentLunchTransactions, table_ContactFeeTransactions, table_ContactLunchTransactions,
                                table_ContactsAlertConfigurationAttendance, table_ContactsAlertConfigurationGrading,
                                table_ContactsAlertConfigurationMissingScores, table_Attendance, table_AttLastLocation,
                                table_ScheduleGrades, table_ScheduleGradesOther, table_PurchBreakfast, table_PurchLunch,
                                table_VisitLog_Actions, table_VisitLog_Main, table_VisitLog_Reasons,
                                table_IncomingStudentSubmissions, table_IncomingStudentSubmissionsCustomFields
                            };
                            string[] buildingTablesFirst = {
                                "Discipline", "EmailDisciplineReports_Temp", "EmailReportCardsMidTerm_Temp", "EmailReportCards_Temp",
                                "EmailSchedules_Temp", "Gradebook_Grades", "Gradebook_Scores", "Gradebook_MissingScores_Publish",
                                "Gradebook_ProgressReport_Comments", "Gradebook_ProgressReport_AdditionalComments",
                                "Gradebook_ProgressReport_CourseStudents", "Gradebook_ProgressReports_Office",
                                "Gradebook_ProgressReports_Publish", "Gradebook_ProgressReports_Temp",
                                "Gradebook_SB_BenchmarkResults", "Gradebook_SB_StandardResults"
                            };
                            string[] buildingTablesSecond = {
                                "Gradebook_SeatingChartsV2", "Incoming_BenchmarkResultsAcceptance", "Incoming_StandardResultsAcceptance",
                                "IncomingGradesAcceptance", "PeriodAttendance", "SB_BenchmarkResults", "SB_BenchmarkResultsCalculated",
                                "SB_StandardResults", "SB_StandardResultsCalculated"
                            };
                            string[] yearTablesSecond = {
                                table_StudentsAlertConfigurationLunchBalance, table_StudentsAlertConfigurationAttendance,
                                table_StudentsAlertConfigurationGrading, table_StudentsAlertConfigurationMissingScores,
                                table_Removals, table_EnrollmentHistoryV3
                            };

                            // Each listed table gets UPDATE ... SET StuRefNum = new WHERE
                            // StuRefNum = old, appended in array order: year tables, building
                            // tables, seating columns, building tables, year tables.
                            foreach (string yearTable in yearTablesFirst) {
                                updateStuRefNum += "UPDATE " + yearTable + " SET StuRefNum = " + lStuRefNum + " WHERE StuRefNum = " + pStuRefNum + ";";
                            }
                            // Building tables are named for the focus year and the student's
                            // Zenretix building through GetYearAndBuildingNumTablename, so only
                            // that building's copies are renumbered.
                            foreach (string buildingTable in buildingTablesFirst) {
                                updateStuRefNum += "UPDATE " + SqlTableDefinitions.GetYearAndBuildingNumTablename(buildingTable, lBuildingNum) + " SET StuRefNum = " + lStuRefNum + " WHERE StuRefNum = " + pStuRefNum + ";";
                            }
                            // Seating charts hold students in the columns Seat_1 to Seat_12. Each
                            // seat column is renumbered separately, which adds twelve statements.
                            string table_SeatingCharts = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SeatingCharts", lBuildingNum);
                            for (int seat = 1; seat <= 12; seat++) {
                                updateStuRefNum += "UPDATE " + table_SeatingCharts + " SET Seat_" + seat + " = " + lStuRefNum + " WHERE Seat_" + seat + " = " + pStuRefNum + ";";
                            }
                            foreach (string buildingTable in buildingTablesSecond) {
                                updateStuRefNum += "UPDATE " + SqlTableDefinitions.GetYearAndBuildingNumTablename(buildingTable, lBuildingNum) + " SET StuRefNum = " + lStuRefNum + " WHERE StuRefNum = " + pStuRefNum + ";";
                            }
                            foreach (string yearTable in yearTablesSecond) {
                                updateStuRefNum += "UPDATE " + yearTable + " SET StuRefNum = " + lStuRefNum + " WHERE StuRefNum = " + pStuRefNum + ";";
                            }
                        }
                        else {
                            // The alert is registered against update_panel_students so it runs
                            // after the partial postback, and focus returns to the StuRefNum box.
                            System.Web.UI.ScriptManager.RegisterStartupScript(
                                (Control)update_panel_students, this.GetType(), "newStuRefNum", "<script language='javascript'>alert('You need to choose a StuRefNum that matches data from previous year.'); </script>", false
                            );
                            txt_sturefnum.Focus();
                            return;
                        }
                    }

                    // Contacts: remember the current lunch (7) and fee (8) contacts, then rewrite the contact rows
                    int lContactCount = dt_ContactTable.Rows.Count;
                    // Reads the current lunch (7) and fee (8) contact FamRefNums before the
                    // contact rows are deleted and rewritten. The same query runs again after the
                    // batch so the two snapshots can be compared. If several rows share a type,
                    // only the first one returned counts, and an empty string means none.
                    string lContactTypeQry = "SELECT FamRefNum , RecordType FROM " + student_contact_ref_table_name + " WHERE StuRefNum = " + pStuRefNum + " AND RecordType IN (7, 8);";
                    DataTable lContactTypeTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable(lContactTypeQry);
                    string lOldLunchFamRefNum = "";
                    string lOldFeeFamRefNum = "";
                    if (lContactTypeTable.Rows.Count > 0) {
                        DataRow[] lunchRows = lContactTypeTable.Select("RecordType = 7");
                        if (lunchRows.Length != 0) {
                            lOldLunchFamRefNum = lunchRows[0]["FamRefNum"].ToString();
                        }
                        DataRow[] feeRows = lContactTypeTable.Select("RecordType = 8");
                        if (feeRows.Length != 0) {
                            lOldFeeFamRefNum = feeRows[0]["FamRefNum"].ToString();
                        }
                    }

                    // Contacts are replaced, not merged: every row for the student is deleted, and
                    // every in-memory row with a FamRefNum is inserted again. If dt_ContactTable
                    // is empty, deleteContacts still runs and the student ends with no contact
                    // rows.
                    string deleteContacts = "DELETE FROM " + student_contact_ref_table_name + " WHERE StuRefNum = " + pStuRefNum + ";";
                    string insertContacts = "";
                    if (lContactCount > 0) {
                        for (int contactIdx = 0; contactIdx < lContactCount; contactIdx++) {
                            DataRow contactRow = dt_ContactTable.Rows[contactIdx];
                            string cFamRefNum = contactRow["FamRefNum"].ToString();
                            // Rows without a FamRefNum are skipped. The StuRefNum written comes
                            // from each row, not from pStuRefNum.
                            if (cFamRefNum != "") {
                                string cStuRefNum = contactRow["StuRefNum"].ToString();
                                string cFamilyNumber = contactRow["FamilyNumber"].ToString();
                                bool cIsUsed = Convert.ToBoolean(contactRow["IsUsed"]);
                                bool cInReports = Convert.ToBoolean(contactRow["IsIncludeInReports"]);
                                bool cInMailings = Convert.ToBoolean(contactRow["IsIncludeInMailings"]);
                                bool cLunchAccess = Convert.ToBoolean(contactRow["HasLunchAccess"]);
                                bool cFeesAccess = Convert.ToBoolean(contactRow["HasFeesAccess"]);
                                // HasIepAccess is copied as text and quoted, while the other
                                // access flags go through Convert.ToBoolean, which throws if a
                                // flag holds DBNull.
                                string cIepAccess = contactRow["HasIepAccess"].ToString();
                                string cRecordType = contactRow["RecordType"].ToString();
                                string cDescription = contactRow["Description"].ToString();
                                cDescription = cDescription.Trim();
                                if (cDescription != "") {
                                    cDescription = "'" + Common_thread_safe.StringCleaner(cDescription) + "'";
                                }
                                else {
                                    cDescription = "NULL";
                                }

                                // A primary contact loses lunch/fee access when a separate lunch/fee contact row exists for it
                                DataRow[] feeContactRows = dt_ContactTable.Select("FamRefNum = " + cFamRefNum + " AND StuRefNum = " + cStuRefNum + " AND RecordType = 8");
                                if (cRecordType == "1" && feeContactRows.Length != 0) {
                                    cFeesAccess = false;
                                }
                                DataRow[] lunchContactRows = dt_ContactTable.Select("FamRefNum = " + cFamRefNum + " AND StuRefNum = " + cStuRefNum + " AND RecordType = 7");
                                if (cRecordType == "1" && lunchContactRows.Length != 0) {
                                    cLunchAccess = false;
                                }

                                // Each contact insert sets UpdateDate to NOW(). Description is
                                // cleaned and quoted, or NULL.
                                insertContacts += "INSERT INTO " + student_contact_ref_table_name +
                                    " (StuRefNum , FamilyNumber , FamRefNum , IsUsed , IsIncludeInReports , IsIncludeInMailings , HasLunchAccess , HasFeesAccess , HasIepAccess , RecordType , Description , UpdateDate)" +
                                    " VALUES(" + cStuRefNum +
                                    ", " + cFamilyNumber +
                                    ", " + cFamRefNum +
                                    ", " + cIsUsed.ToString() +
                                    ", " + cInReports.ToString() +
                                    ", " + cInMailings.ToString() +
                                    ", " + cLunchAccess.ToString() +
                                    ", " + cFeesAccess.ToString() +
                                    ", '" + cIepAccess + "'" +
                                    ", " + cRecordType +
                                    ", " + cDescription +
                                    ", NOW());";
                            }
                        }
                        // The SIF contact event is added whenever the contact table has rows and
                        // the IsInterestingSifStudent check passes, whether or not anything in
                        // them changed.
                        if (PrireTia.Common.IsInterestingSifStudent("")) {
                            PrireTia.Common.Insert_SIF_contact_Event(pStuRefNum, "ADD", "StudentContactRelationship", "A", "Family Details Updated");
                        }
                    }

                    // Bus info: rewrite all rows that hold any data
                    int lBusCount = dt_BusInfoTable.Rows.Count;
                    // Bus rows are replaced the same way as contacts. A location row is inserted
                    // again only if at least one of its sixteen columns has text after trimming,
                    // so a fully cleared location disappears from table2.
                    string deleteBusInfo = "DELETE FROM " + table2 + " WHERE StuRefNum = " + pStuRefNum + ";";
                    string insertBusInfo = "";
                    // The column array drives both the INSERT column list, via string.Join, and
                    // the value loop, which keeps names and values in the same order. A column
                    // added here is added to both, and dt_BusInfoTable must then have that column.
                    string[] busColumns = {
                        "Description", "RouteBusNumber", "RouteBusDriver", "ShuttleBus", "ShuttleBusDriver", "AuthorizedBy",
                        "DateAuthorized", "RouteBusPickupTimeAM", "RouteBusPickupLocationAM", "RouteBusPickupTimePM",
                        "RouteBusPickupLocationPM", "HardSurfacePickupTimeAM", "HardSurfacePickupLocationAM",
                        "HardSurfacePickupTimePM", "HardSurfacePickupLocationPM", "BusNote"
                    };
                    if (lBusCount > 0) {
                        for (int busIdx = 0; busIdx < lBusCount; busIdx++) {
                            string busValues = "";
                            bool hasBusData = false;
                            foreach (string busColumn in busColumns) {
                                string busValue = dt_BusInfoTable.Rows[busIdx][busColumn].ToString();
                                busValue = busValue.Trim();
                                if (busValue != "") {
                                    // DateAuthorized is reformatted for MySQL instead of cleaned,
                                    // and every other column is cleaned and quoted. Blank columns
                                    // become NULL and do not count as data.
                                    if (busColumn == "DateAuthorized") {
                                        busValue = "'" + Common_thread_safe.ReformatDateForMySQL(busValue) + "'";
                                    }
                                    else {
                                        busValue = "'" + Common_thread_safe.StringCleaner(busValue) + "'";
                                    }
                                    hasBusData = true;
                                }
                                else {
                                    busValue = "NULL";
                                }
                                busValues += ", " + busValue;
                            }
                            if (hasBusData) {
                                // StuRefNum and LocationType come from the row itself and are
                                // spliced bare. The user name and NOW() fill the audit columns.
                                string busStuRefNum = dt_BusInfoTable.Rows[busIdx]["StuRefNum"].ToString();
                                string busLocationType = dt_BusInfoTable.Rows[busIdx]["LocationType"].ToString();
                                insertBusInfo += "INSERT INTO " + table2 +
                                    " (StuRefNum, LocationType, " + string.Join(", ", busColumns) + ", UpdateUsername, UpdateDate)" +
                                    " VALUES(" + busStuRefNum + ", " + busLocationType + busValues + ", '" + lUserName + "', NOW()); ";
                            }
                        }
                    }

                    // update2 rewrites the comments and personal fields of the contact-ref-other
                    // row. Its UpdateDate=NOW() changes the second stamp checked at the top of
                    // this branch.
                    string update2 = "UPDATE " + student_contact_ref_other_table_name + " SET" +
                        " Comments = " + lComments +
                        " ,TeacherComments = " + lTeacherComments +
                        " ,ConfidentialComments = " + lConfidential +
                        " ,SpecialEdComments = " + lSpecialEdComments +
                        " ,ShareSpecialEdCommentsWithTeachers = " + lShareSEComment.ToString() +
                        ", Birthplace = " + lBirthPlace +
                        ", LastSchoolAttended = " + lLastSchoolAttended +
                        ", GraduationDate = " + lGradDate +
                        ", EntryDateDistrict = " + lEntryDateDistrict +
                        ", EntryDateSchool = " + lEntryDateSchool +
                        ", MigrantDate = " + lMigrantDate +
                        ", ImmigrantDate = " + lImmigrantDate +
                        ", BirthCountry = '" + lBirthCountry + "'"+
                        ", IsImmigrant = " + lIsImmigrant.ToString() +
                        ", Migrant = " + lMigrant +
                        ", BirthSex = " + lSex +
                        ", Username = " + lUsername;

                        // StudentPassword is left out entirely when passwords_Privs is 3, so the
                        // stored value is kept.
                        if (passwords_Privs != 3) {
                            update2 += ", StudentPassword = " + lPassword;
                        }

                        update2 += 
                        ", EmailAddress = " + lEMail +
                        ", EmailAddress2 = " + lEMail2 +
                        ", LicensePlateNumber = " + lLicensePlateNumber +
                        ", CellPhoneNumber = " + lPhone +
                        ", SMS_Gateway = " + lEmail3 +
                        ", IsSMS = " + smsFlagIsSMS.ToString() +
                        ", IsEmergency = " + smsFlagIsEmergency.ToString() +
                        ", IsStudentRelated = " + smsFlagIsStuRelated.ToString() +
                        ", IsGeneralInfo = " + smsFlagIsGenInfo.ToString() +
                        ", MessageCenterLang = '" + lMSG_Lang + "'" +
     
                        ", ImmigrantFrom = " + lImmigrantFrom +
                        ", ImmigrantFirstEnrollDate = " + lFirstEnrollDate +
                        ", EthnicityHispanic = " + lHispanicEthnicity.ToString() +
                        ", EthnicityIndian = " + lAmericanIndianRace.ToString() +
                        ", EthnicityAsian = " + lAsianRace.ToString() +
                        ", EthnicityBlack = " + lBlackRace.ToString() +
                        ", EthnicityPacificIslander = " + lPacificIslandRace.ToString() +
                        ", EthnicityWhite = " + lWhiteRace.ToString() +
                        ", CprCourseCompletion = " + lCprCourseCompletion +
                        ", MarssAlternateID= " + lMARSSID +
                        ", IsIneligibleActivityEntry=" + lIneligibleActivityEntry.ToString() +
                        ", IsIneligibleActivityParticipation=" + lIneligibleActivityParticipation.ToString() +
                        ", IneligibleActivityComments=" + lIneligibleActivityComments +
                        ", BiliteracySeal2ndLanguage='" + lBiliteracy_Seal2ndLanguage + "'" +
                        ", BiliteracySeal3rdLanguage='" + lBiliteracy_Seal3rdLanguage + "'" +
                        ", UpdateDate = NOW() ";

                    // NotificationDate is set to NOW() only when teacher comments are present and
                    // CheckForNewTeacherComment reports them as new. Empty comments reset it to a
                    // fixed timestamp, and unchanged comments leave it as it was.
                    if (lTeacherComments != "NULL") {
                        if (CheckForNewTeacherComment(pStuRefNum, lTeacherComments)) {
                            update2 += ", NotificationDate =  NOW() ";
                        }
                    }
                    else {
                        update2 += ", NotificationDate =  '" + "2020-01-01" + " 12:00:00' ";
                    }
                          
                    update2 +=" WHERE StuRefNum = " + pStuRefNum + ";";

                    // update3 stays empty unless an adult's price group changed. In that case it
                    // holds the lunch recharge statements.
                    string update3 = "";

                    // Check for Grade of Adult and Change Price Group
                    if (lPriceGroup != originalPriceGroup && lGrade == "98") {// Adult

                        // Recharge all lunch charges from the effective date on that are not deleted with the new price group

                        string table_MealPrices_MealDefs = SqlTableDefinitions.GetAYearTablename("MealPrices_MealDefs");
                        // Recharging uses the new group's meal and à la carte prices from the
                        // focus year. They are applied to the student's undeleted lunch
                        // transactions dated on or after the price-group effective date.
                        string table_MealPrices_AlaCarteDefs = SqlTableDefinitions.GetAYearTablename("MealPrices_AlaCarteDefs");

                        // The effective date is reformatted without an empty check and used,
                        // quoted, in every WHERE clause below.
                        string lPriceGroupEff = Common_thread_safe.ReformatDateForMySQL(txt_price_group_effective_date.Text);

                        // Update Meal Lunches
                        string lQryStr = "SELECT PriceGroupID , MealTimeID , MealID , StuCost FROM " + table_MealPrices_MealDefs + " WHERE PriceGroupId = " + lPriceGroup + ";";
                        DataTable lPriceGroupTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable(lQryStr);

                        string lSqlPriceGrpQry_MealsBreakfast = "";
                        string lSqlPriceGrpQry_MealsLunch = "";

                        for (int i = 0; i < lPriceGroupTable.Rows.Count; i++) {
                            int check_lPGMealTimeId = Convert.ToInt32(lPriceGroupTable.Rows[i]["MealTimeID"]);
                            int check_lPGMealId = Convert.ToInt32(lPriceGroupTable.Rows[i]["MealID"]);
                            // StuCost is negated before writing, so a cost of 325 becomes Amount
                            // -325 on the matching transactions.
                            int check_lPGStudCost = Convert.ToInt32(lPriceGroupTable.Rows[i]["StuCost"]);
                            check_lPGStudCost = (check_lPGStudCost * -1);
                            // MealTimeID 0 selects the breakfast statements, and any other value
                            // the lunch ones. The TransactionType matched is MealID + 100 or
                            // MealID + 200, so MealID 3 matches type 103 at breakfast and 203
                            // otherwise.
                            if (check_lPGMealTimeId == 0) //Breakfast
                            {
                                int getBrkFastSelMealId = check_lPGMealId + 100; // 100 and 200 for the transaction type 
                                lSqlPriceGrpQry_MealsBreakfast += "UPDATE " + table_StudentLunchTransactions +
                                    " SET PriceGroup = " + lPriceGroup +
                                    " , Amount = " + check_lPGStudCost +
                                    " , POSLocation = '" + lUserName + "'" +
                                    " , UpdateDate = Now() " +
                                    " WHERE TransactionType = " + getBrkFastSelMealId +
                                    " AND TransactionDate >= '" + lPriceGroupEff + "'" +
                                    " AND IsBeenDeleted = 0 AND StuRefNum = " + pStuRefNum + ";";
                            }
                            else {
                                int getLunchSelMealId = check_lPGMealId + 200;
                                lSqlPriceGrpQry_MealsLunch += "UPDATE " + table_StudentLunchTransactions +
                                    " SET PriceGroup = " + lPriceGroup +
                                    " , Amount = " + check_lPGStudCost +
                                    " , POSLocation = '" + lUserName + "'" +
                                    " , UpdateDate = Now() " +
                                    " WHERE TransactionType = " + getLunchSelMealId +
                                    " AND TransactionDate >= '" + lPriceGroupEff + "'" +
                                    " AND IsBeenDeleted = 0 AND StuRefNum = " + pStuRefNum + ";";
                            }
                        }

                        // Update AlaCarte Lunches
                        lQryStr =
                            "SELECT PriceGroupID , MealTimeID , AlaCarteID , StuCost " +
                            "FROM " + table_MealPrices_AlaCarteDefs + " " +
                            "WHERE PriceGroupId = " + lPriceGroup + ";";

                        DataTable lAlaCartePGTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable(lQryStr);

                        string SQlPriceGrpQryAlaCarteBreakfast = "";
                        string SQlPriceGrpQryAlaCarteLunch = "";
                        for (int i = 0; i < lAlaCartePGTable.Rows.Count; i++) {
                            int ldd_regMealTimeId = Convert.ToInt32(lAlaCartePGTable.Rows[i]["MealTimeID"]);
                            int ldd_regMealId = Convert.ToInt32(lAlaCartePGTable.Rows[i]["AlaCarteID"]);
                            int ldd_StudCost = Convert.ToInt32(lAlaCartePGTable.Rows[i]["StuCost"]);
                            ldd_StudCost = (ldd_StudCost * -1);
                            // À la carte items use the offsets 121 and 221 instead, so AlaCarteID
                            // 2 matches type 123 when MealTimeID is 0 and 223 otherwise.
                            if (ldd_regMealTimeId == 0) {
                                int getBrkFastSelMealId = ldd_regMealId + 121;
                                SQlPriceGrpQryAlaCarteBreakfast +=
                                    "UPDATE " + table_StudentLunchTransactions +
                                    " SET PriceGroup = " + lPriceGroup +
                                    " , Amount = " + ldd_StudCost +
                                    " , POSLocation = '" + lUserName + "'" +
                                    " , UpdateDate = Now() " +
                                    " WHERE TransactionType = " + getBrkFastSelMealId +
                                    " AND TransactionDate >= '" + lPriceGroupEff + "'" +
                                    " AND IsBeenDeleted = 0 AND StuRefNum = " + pStuRefNum + ";";
                            }
                            else {
                                int getLunchSelMealId = ldd_regMealId + 221;
                                SQlPriceGrpQryAlaCarteLunch +=
                                    "UPDATE " + table_StudentLunchTransactions +
                                    " SET PriceGroup = " + lPriceGroup +
                                    " , Amount = " + ldd_StudCost +
                                    " , POSLocation = '" + lUserName + "'" +
                                    " , UpdateDate = Now() " +
                                    " WHERE TransactionType = " + getLunchSelMealId +
                                    " AND TransactionDate >= '" + lPriceGroupEff + "'" +
                                    " AND IsBeenDeleted = 0 AND StuRefNum = " + pStuRefNum + ";";
                            }
                        }
                        // The four groups are joined as breakfast meals, lunch meals, à la carte
                        // breakfast and à la carte lunch, and run later inside the main batch.
                        update3 = "" + lSqlPriceGrpQry_MealsBreakfast + lSqlPriceGrpQry_MealsLunch + SQlPriceGrpQryAlaCarteBreakfast + SQlPriceGrpQryAlaCarteLunch;
                        // The price-group log line is written only when the new group has meal
                        // price rows.
                        if (lPriceGroupTable.Rows.Count > 0)
                        {
                            SqlGenericFunctions.WriteToErrorLogFile(
                            SqlGenericFunctions.BuildWarningLogPath(),
                             "AdultPriceGroupID changing from " + originalPriceGroup +
                             " to " + lPriceGroup +
                             " for StuRefNum " + lStuRefNum + "."
                          );
                        }

                    }

                    // Check for ZENRETIX Building change
                    if (lZENRETIXBuildingNum != originalZenretixBuildingNumber) {
                        // PadLeft(3,'0') only formats the log text, so building 7 logs as 007. The
                        // saved DbBuildingNumber is the unpadded value from update1.
                        string ldd_RegularSchedBuildingNum = originalZenretixBuildingNumber.PadLeft(3, '0');
                        string ldd_RegularSchedBuildingNumNew = lZENRETIXBuildingNum.PadLeft(3, '0');
                        SqlGenericFunctions.WriteToErrorLogFile(
                            SqlGenericFunctions.BuildWarningLogPath(),
                            "DbBuildingNumber changing from " + ldd_RegularSchedBuildingNum +
                            " to " + ldd_RegularSchedBuildingNumNew +
                            " for StuRefNum " + lStuRefNum + "."
                        );
                    }

                    // Log Grade Change Changes
                    if (flagGradeChange == true) {
                        // Grade and name changes are logged to the warning log with the user name.
                        // The grade text logged is lGrade after the Adult-to-98 rewrite.
                        SqlGenericFunctions.WriteToErrorLogFile(
                            SqlGenericFunctions.BuildWarningLogPath(),
                            "Grade level changing from " + originalGrade +
                            " to " + lGrade +
                            " for StuRefNum " + lStuRefNum +
                            " by user:'" + lUserName + "'."
                        );

                    }

                    // Chech for Name Changes
                    if (flagNameChange == true) {
                        // After this log, the batch runs update1, the contact delete and inserts,
                        // the bus delete and inserts, update2 and update3 in one
                        // RunNonQueryTransaction call, in that order. Each delete must precede its
                        // inserts, or the new rows would be removed.
                        SqlGenericFunctions.WriteToErrorLogFile(
                            SqlGenericFunctions.BuildWarningLogPath(),
                            "Name changing from " + originalName +
                            " to " + fullNameA +
                            " for StuRefNum " + lStuRefNum +
                            " by user:'" + lUserName + "'."
                        );
                    }

                    // Run the Update and Insert statements
                    TelmeLio.DataAccess.RunNonQueryTransaction(update1 + deleteContacts + insertContacts + deleteBusInfo + insertBusInfo + update2 + update3);
                    #endregion

                    #region 367-23-643
                    // ------------------------ FAMREFNUM Check for updates that need to happen with the student balance
                    lContactTypeTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable(lContactTypeQry);

                    // Lunch contact changed: move a negative lunch balance from the old lunch contact to the student
                    string lNewLunchFamRefNum = "";
                    // lContactTypeQry is run again after the batch, so lNewLunchFamRefNum reflects
                    // the rewritten contacts. An empty string means there is no lunch contact now.
                    if (lContactTypeTable.Rows.Count > 0) {
                        DataRow[] lunchRows = lContactTypeTable.Select("RecordType = 7");
                        if (lunchRows.Length != 0) {
                            lNewLunchFamRefNum = lunchRows[0]["FamRefNum"].ToString();
                        }
                    }
                    // This runs only when a lunch contact existed before and is now different or
                    // gone. For each year in the loop's range whose data exists and whose two
                    // transaction tables exist, the student's undeleted amounts of type 0 and 100
                    // to 299 are summed.
                    if (lOldLunchFamRefNum != lNewLunchFamRefNum && lOldLunchFamRefNum != "") {
                        for (int lYear = 2009; lYear <= 2026; lYear++) {
                            if (SqlGenericFunctions.DoesSchoolYearDataExist(Convert.ToInt16(lYear))) {
                                // Builds the four-digit year suffix from two two-digit halves.
                                // When lYear % 100 is 15, the halves are 15 and 16, giving the
                                // suffix 1516.
                                string lYearSuffix = string.Format("{0:00}{1:00}", lYear % 100, (lYear + 1) % 100);
                                string tblStudentLunchTrans = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentLunchTransactions", lYearSuffix);
                                string tblContactLunchTrans = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactLunchTransactions", lYearSuffix);
                                if (SqlGenericFunctions.TableExists(tblStudentLunchTrans) && SqlGenericFunctions.TableExists(tblContactLunchTrans)) {
                                    DataTable tblBalance = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                                        "SELECT SUM(Amount) AS StudentBalance , PriceGroup FROM " + tblStudentLunchTrans +
                                        " WHERE StuRefNum = " + pStuRefNum +
                                        " AND (TransactionType BETWEEN 100 AND 299 OR TransactionType = 0) AND IsBeenDeleted = 0 GROUP BY StuRefNum;");
                                    if (tblBalance.Rows.Count > 0) {
                                        // Only a negative balance is moved, and zero or above is
                                        // left alone. For example, a sum of -750 inserts +750 for
                                        // the student, bringing it to zero, and -750 for the old
                                        // lunch contact. Both rows have type 0 and status T and
                                        // are written in one call, with the price group taken from
                                        // the grouped row.
                                        int lBalance = Convert.ToInt32(tblBalance.Rows[0]["StudentBalance"]);
                                        int lStudentAmount = lBalance * -1;
                                        int lContactAmount = lBalance;
                                        int lBalancePriceGroup = Convert.ToInt32(tblBalance.Rows[0]["PriceGroup"]);
                                        int lBalanceTransType = 0;
                                        string lBalanceLunchStatus = "T";
                                        if (lBalance < 0) {
                                            string insertStudentLunch = "INSERT INTO " + tblStudentLunchTrans +
                                                " (StuRefNum, TransactionDate, Amount, TransactionType, LunchStatus, IsBeenDeleted, POSLocation, IsPOSBeenProcessed, PriceGroup, RecordID, CheckNumber, UpdateDate)" +
                                                " VALUES(" + pStuRefNum + ", NOW(), " + lStudentAmount + ", " + lBalanceTransType + ", '" + lBalanceLunchStatus + "', 0, '" + lUserName + "', 0, " + lBalancePriceGroup + ", 0, NULL, NOW());";
                                            string insertContactLunch = "INSERT INTO " + tblContactLunchTrans +
                                                " (FamRefNum, TransactionDate, StuRefNum, Amount, IsUsed, TransactionType, LunchStatus, IsBeenDeleted, POSLocation, IsPOSBeenProcessed, CheckNumber, UpdateDate)" +
                                                " VALUES(" + lOldLunchFamRefNum + ", NOW(), 0, " + lContactAmount + ", 1, " + lBalanceTransType + ", '" + lBalanceLunchStatus + "', 0, '" + lUserName + "', 0, NULL, NOW());";
                                            TelmeLio.DataAccess.RunNonQueryTransaction(insertStudentLunch + insertContactLunch);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Fee contact changed: move fee charges and payments between the student and the fee contacts
                    string lNewFeeFamRefNum = "";
                    if (lContactTypeTable.Rows.Count > 0) {
                        DataRow[] feeRows = lContactTypeTable.Select("RecordType = 8");
                        if (feeRows.Length != 0) {
                            lNewFeeFamRefNum = feeRows[0]["FamRefNum"].ToString();
                        }
                    }
                    // Unlike the lunch case, this runs whenever the fee contact differs, including
                    // when one is added where none existed. Years without data, or missing any of
                    // the four fee tables, are skipped. The removed, replaced and added cases
                    // below are mutually exclusive for a given old and new pair.
                    if (lOldFeeFamRefNum != lNewFeeFamRefNum) {
                        for (int lYear = 2009; lYear <= 2026; lYear++) {
                            if (!SqlGenericFunctions.DoesSchoolYearDataExist(Convert.ToInt16(lYear))) {
                                continue;
                            }
                            string lYearSuffix = string.Format("{0:00}{1:00}", lYear % 100, (lYear + 1) % 100);
                            string tblStudentFeeTrans = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentFeeTransactions", lYearSuffix);
                            string tblStudentFeePay = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentFeePayments", lYearSuffix);
                            string tblContactFeeTrans = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactFeeTransactions", lYearSuffix);
                            string tblContactFeePay = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactFeePayments", lYearSuffix);
                            if (!(SqlGenericFunctions.TableExists(tblContactFeePay) && SqlGenericFunctions.TableExists(tblContactFeeTrans) && SqlGenericFunctions.TableExists(tblStudentFeeTrans) && SqlGenericFunctions.TableExists(tblStudentFeePay))) {
                                continue;
                            }

                            // Fee contact removed: move the contact's charges and payments back to the student
                            if (lOldFeeFamRefNum != "" && lNewFeeFamRefNum == "") {
                                // tblContactPayments lists payment-to-charge links with their
                                // amounts. Below it is only searched by ChargeID and PaymentID.
                                DataTable tblContactPayments = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                                    "SELECT DISTINCT cfp.PaymentID , cfp.ChargeID , cfp.PaymentAmount FROM " + tblContactFeePay + " cfp JOIN " + tblContactFeeTrans + " cft" +
                                    " WHERE cft.StuRefNum = " + pStuRefNum + " AND cfp.IsBeenDeleted = 0 AND cft.IsBeenDeleted = 0;");
                                // Charges are read with FeeStatus forced to T, while payments keep
                                // their stored status.
                                DataTable tblCharges = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                                    "SELECT AutoSequenceID, TransactionDate, StuRefNum, Amount, TransactionType, 'T' AS FeeStatus, Comment, CourseNum, FeeDueDate, IsBeenDeleted, CheckNumber, PaymentTransactionID, UserName, NOW() FROM " + tblContactFeeTrans +
                                    " WHERE StuRefNum = " + pStuRefNum + " AND TransactionType >= 499 AND IsBeenDeleted = 0;");
                                DataTable tblPayments = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                                    "SELECT AutoSequenceID, TransactionDate, StuRefNum, Amount, TransactionType, FeeStatus, Comment, CourseNum, FeeDueDate, IsBeenDeleted, CheckNumber, PaymentTransactionID, UserName, NOW() FROM " + tblContactFeeTrans +
                                    " WHERE StuRefNum = " + pStuRefNum + " AND TransactionType = 0 AND IsBeenDeleted = 0;");

                                // Each charge becomes a new student transaction, and its new
                                // identity is kept as lNewChargeID. Each linked payment that is
                                // also among the contact's type 0 rows is inserted as a student
                                // payment of the linked amount, reusing the charge's date and
                                // other fields, and is then tied to lNewChargeID.
                                for (int chargeIdx = 0; chargeIdx < tblCharges.Rows.Count; chargeIdx++) {
                                    DataRow feeRow = tblCharges.Rows[chargeIdx];
                                    int lFeeID = Convert.ToInt32(feeRow["AutoSequenceID"]);
                                    int lFeeTransType = Convert.ToInt32(feeRow["TransactionType"]);
                                    string lFeeTransDate = Common_thread_safe.ReformatDateForMySQL(feeRow["TransactionDate"].ToString());
                                    int lFeeAmount = Convert.ToInt32(feeRow["Amount"]);
                                    string lFeeStatus = feeRow["FeeStatus"].ToString();
                                    lFeeStatus = lFeeStatus == "" ? "NULL" : "'" + lFeeStatus + "'";
                                    string lFeeComment = feeRow["Comment"].ToString();
                                    lFeeComment = lFeeComment == "" ? "NULL" : "'" + Common_thread_safe.StringCleaner(lFeeComment) + "'";
                                    string lFeeCourseNum = feeRow["CourseNum"].ToString();
                                    lFeeCourseNum = lFeeCourseNum == "" ? "NULL" : "'" + lFeeCourseNum + "'";
                                    string lFeeDueDate = feeRow["FeeDueDate"].ToString();
                                    lFeeDueDate = lFeeDueDate == "" ? "NULL" : "'" + Common_thread_safe.ReformatDateForMySQL(lFeeDueDate) + "'";
                                    string lFeeCheckNumber = feeRow["CheckNumber"].ToString();
                                    lFeeCheckNumber = lFeeCheckNumber == "" ? "NULL" : "'" + Common_thread_safe.StringCleaner(lFeeCheckNumber) + "'";
                                    string lFeePaymentTransID = feeRow["PaymentTransactionID"].ToString();
                                    lFeePaymentTransID = lFeePaymentTransID == "" ? "NULL" : "'" + lFeePaymentTransID + "'";

                                    int lNewChargeID = TelmeLio.DataAccess.RunInsertTranReturnIdentity(
                                        "INSERT INTO " + tblStudentFeeTrans +
                                        " (StuRefNum, TransactionDate, Amount, TransactionType, FeeStatus, Comment, CourseNum, FeeDueDate, IsBeenDeleted, CheckNumber, PaymentTransactionID, UserName, UpdateDate)" +
                                        " VALUES (" + pStuRefNum + ", '" + lFeeTransDate + "', " + lFeeAmount + ", " + lFeeTransType + ", " + lFeeStatus + ", " + lFeeComment + ", " + lFeeCourseNum + ", " + lFeeDueDate + ", 0, " + lFeeCheckNumber + ", " + lFeePaymentTransID + ", '" + lUserName + "', NOW());");

                                    foreach (DataRow paymentRow in tblContactPayments.Select("ChargeID = " + lFeeID)) {
                                        int lPaymentID = Convert.ToInt32(paymentRow["PaymentID"]);
                                        int lPaymentAmount = Convert.ToInt32(paymentRow["PaymentAmount"]);
                                        if (tblPayments.Select("AutoSequenceID = " + lPaymentID).Length != 0) {
                                            int lNewPaymentID = TelmeLio.DataAccess.RunInsertTranReturnIdentity(
                                                "INSERT INTO " + tblStudentFeeTrans +
                                                " (StuRefNum, TransactionDate, Amount, TransactionType, FeeStatus, Comment, CourseNum, FeeDueDate, IsBeenDeleted, CheckNumber, PaymentTransactionID, UserName, UpdateDate)" +
                                                " VALUES (" + pStuRefNum + ", '" + lFeeTransDate + "', " + lPaymentAmount + ", 0, " + lFeeStatus + ", " + lFeeComment + ", " + lFeeCourseNum + ", " + lFeeDueDate + ", 0, " + lFeeCheckNumber + ", " + lFeePaymentTransID + ", '" + lUserName + "', NOW());");
                                            // The link row is inserted by position as (new payment
                                            // id, new charge id, amount, 0), so it depends on the
                                            // column order of the student payment table.
                                            TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + tblStudentFeePay + " VALUES (" + lNewPaymentID + ", " + lNewChargeID + " , " + lPaymentAmount + ", 0);");
                                        }
                                    }
                                }

                                // Payments not linked to any charge are copied as plain student
                                // transactions. Linked ones were already copied in the charge
                                // loop, and this check keeps them from being copied twice.
                                for (int paymentIdx = 0; paymentIdx < tblPayments.Rows.Count; paymentIdx++) {
                                    DataRow feeRow = tblPayments.Rows[paymentIdx];
                                    int lFeeID = Convert.ToInt32(feeRow["AutoSequenceID"]);
                                    int lFeeTransType = Convert.ToInt32(feeRow["TransactionType"]);
                                    string lFeeTransDate = Common_thread_safe.ReformatDateForMySQL(feeRow["TransactionDate"].ToString());
                                    int lFeeAmount = Convert.ToInt32(feeRow["Amount"]);
                                    string lFeeStatus = feeRow["FeeStatus"].ToString();
                                    lFeeStatus = lFeeStatus == "" ? "NULL" : "'" + lFeeStatus + "'";
                                    string lFeeComment = feeRow["Comment"].ToString();
                                    lFeeComment = lFeeComment == "" ? "NULL" : "'" + Common_thread_safe.StringCleaner(lFeeComment) + "'";
                                    string lFeeCourseNum = feeRow["CourseNum"].ToString();
                                    lFeeCourseNum = lFeeCourseNum == "" ? "NULL" : "'" + lFeeCourseNum + "'";
                                    string lFeeDueDate = feeRow["FeeDueDate"].ToString();
                                    lFeeDueDate = lFeeDueDate == "" ? "NULL" : "'" + Common_thread_safe.ReformatDateForMySQL(lFeeDueDate) + "'";
                                    string lFeeCheckNumber = feeRow["CheckNumber"].ToString();
                                    lFeeCheckNumber = lFeeCheckNumber == "" ? "NULL" : "'" + Common_thread_safe.StringCleaner(lFeeCheckNumber) + "'";
                                    string lFeePaymentTransID = feeRow["PaymentTransactionID"].ToString();
                                    lFeePaymentTransID = lFeePaymentTransID == "" ? "NULL" : "'" + lFeePaymentTransID + "'";

                                    if (tblContactPayments.Select("PaymentID = " + lFeeID).Length == 0) {
                                        TelmeLio.DataAccess.RunNonQueryTransaction(
                                            "INSERT INTO " + tblStudentFeeTrans +
                                            " (StuRefNum, TransactionDate, Amount, TransactionType, FeeStatus, Comment, CourseNum, FeeDueDate, IsBeenDeleted, CheckNumber, PaymentTransactionID, UserName, UpdateDate)" +
                                            " VALUES (" + pStuRefNum + ", '" + lFeeTransDate + "', " + lFeeAmount + ", " + lFeeTransType + ", " + lFeeStatus + ", " + lFeeComment + ", " + lFeeCourseNum + ", " + lFeeDueDate + ", 0, " + lFeeCheckNumber + ", " + lFeePaymentTransID + ", '" + lUserName + "', NOW());");
                                    }
                                }

                                // Link rows are deleted first, through a subquery over the charges
                                // still present, and only then the contact's charges and payments.
                                // Reversing the order would leave the subquery empty and the links
                                // in place.
                                string deleteContactPayments = "DELETE FROM " + tblContactFeePay + " WHERE ChargeID IN (SELECT AutoSequenceID FROM " + tblContactFeeTrans + " WHERE StuRefNum = " + pStuRefNum + " AND TransactionType >= 499 AND IsBeenDeleted = 0);";
                                string deleteContactTrans = "DELETE FROM " + tblContactFeeTrans + " WHERE StuRefNum = " + pStuRefNum + " AND (TransactionType >= 499 OR TransactionType = 0) AND IsBeenDeleted = 0;";
                                TelmeLio.DataAccess.RunNonQueryTransaction(deleteContactPayments + deleteContactTrans);
                            }

                            // Fee contact replaced: move open charges from the old fee contact to the new one
                            if (lOldFeeFamRefNum != "" && lNewFeeFamRefNum != "") {
                                DataTable tblOldCharges = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                                    "SELECT * FROM " + tblContactFeeTrans + " WHERE TransactionType >= 499 AND IsBeenDeleted = 0 AND FamRefNum = " + lOldFeeFamRefNum + " AND StuRefNum = " + pStuRefNum + ";");
                                DataTable tblOldPayments = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                                    "SELECT cfp.ChargeID , cfp.PaymentAmount FROM " + tblContactFeeTrans + " cft JOIN " + tblContactFeePay + " cfp ON cft.AutoSequenceID = cfp.ChargeID AND cfp.IsBeenDeleted = 0" +
                                    " WHERE cft.IsBeenDeleted = 0 AND cft.FamRefNum = " + lOldFeeFamRefNum + " AND cft.StuRefNum = " + pStuRefNum + ";");
                                string insertNewCharges = "";
                                string deleteOldCharges = "";
                                string updateOldCharges = "";
                                int lBalanceTransType = 499;
                                string lTransferFeeStatus = "'T'";
                                // A charge with payments is split only when the charge plus its
                                // payments is still below zero. For example, -500 with payments
                                // totalling 200 leaves -300, so the old row becomes -200 and a
                                // -300 row of type 499 goes to the new contact. A charge with no
                                // payments is deleted and reinserted for the new contact with the
                                // same amount and type.
                                for (int chargeIdx = 0; chargeIdx < tblOldCharges.Rows.Count; chargeIdx++) {
                                    int lChargeID = Convert.ToInt32(tblOldCharges.Rows[chargeIdx]["AutoSequenceID"]);
                                    int lChargeAmount = Convert.ToInt32(tblOldCharges.Rows[chargeIdx]["Amount"]);
                                    int lChargeTransType = Convert.ToInt32(tblOldCharges.Rows[chargeIdx]["TransactionType"]);
                                    DataRow[] chargePayments = tblOldPayments.Select("ChargeID = " + lChargeID);
                                    if (chargePayments.Length != 0) {
                                        int lPaidTotal = 0;
                                        foreach (DataRow paymentRow in chargePayments) {
                                            lPaidTotal += Convert.ToInt32(paymentRow["PaymentAmount"]);
                                        }
                                        // A charge whose payments bring the total to zero or above
                                        // produces no statement and stays with the old contact.
                                        int lRemaining = lChargeAmount + lPaidTotal;
                                        if (lRemaining < 0) {
                                            int lPaidPart = lChargeAmount + lRemaining * -1;
                                            string lTransferComment = "'Transferred charge balance from previous to current Fee Contact.'";
                                            updateOldCharges += "UPDATE " + tblContactFeeTrans + " SET Amount = " + lPaidPart + " , Comment = " + lTransferComment +
                                                " WHERE AutoSequenceID = " + lChargeID + " AND FamRefNum = " + lOldFeeFamRefNum + ";";
                                            insertNewCharges += "INSERT INTO " + tblContactFeeTrans +
                                                " (FamRefNum, TransactionDate, StuRefNum, Amount, TransactionType, FeeStatus, Comment, CourseNum, FeeDueDate, IsBeenDeleted, CheckNumber, PaymentTransactionID, UserName, UpdateDate)" +
                                                " VALUES (" + lNewFeeFamRefNum + ", NOW(), " + pStuRefNum + ", " + lRemaining + ", " + lBalanceTransType + ", " + lTransferFeeStatus + ", " + lTransferComment + ", NULL, NULL, 0, NULL, NULL, '" + lUserName + "', NOW());";
                                        }
                                    }
                                    else {
                                        deleteOldCharges += "DELETE FROM " + tblContactFeeTrans + " WHERE AutoSequenceID = " + lChargeID + " AND FamRefNum = " + lOldFeeFamRefNum + ";";
                                        string lTransferComment = "'Transferred charge from previous to current Fee Contact.'";
                                        insertNewCharges += "INSERT INTO " + tblContactFeeTrans +
                                            " (FamRefNum, TransactionDate, StuRefNum, Amount, TransactionType, FeeStatus, Comment, CourseNum, FeeDueDate, IsBeenDeleted, CheckNumber, PaymentTransactionID, UserName, UpdateDate)" +
                                            " VALUES (" + lNewFeeFamRefNum + ", NOW(), " + pStuRefNum + ", " + lChargeAmount + ", " + lChargeTransType + ", " + lTransferFeeStatus + ", " + lTransferComment + ", NULL, NULL, 0, NULL, NULL, '" + lUserName + "', NOW());";
                                    }
                                }
                                // The statements run only if something was collected, in the order
                                // inserts, deletes, then updates.
                                if (insertNewCharges != "" || deleteOldCharges != "" || updateOldCharges != "") {
                                    TelmeLio.DataAccess.RunNonQueryTransaction(insertNewCharges + deleteOldCharges + updateOldCharges);
                                }
                            }

                            // Fee contact added: move the student's charges and payments to the new fee contact
                            if (lOldFeeFamRefNum == "" && lNewFeeFamRefNum != "") {
                                DataTable tblStudentPayments = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                                    "SELECT DISTINCT sfp.PaymentID , sfp.ChargeID , sfp.PaymentAmount FROM " + tblStudentFeePay + " sfp JOIN " + tblStudentFeeTrans + " sft" +
                                    " WHERE sft.StuRefNum = " + pStuRefNum + " AND sfp.IsBeenDeleted = 0 AND sft.IsBeenDeleted = 0;");
                                DataTable tblCharges = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                                    "SELECT AutoSequenceID, TransactionDate, StuRefNum, Amount, TransactionType, 'T' AS FeeStatus, Comment, CourseNum, FeeDueDate, IsBeenDeleted, CheckNumber, PaymentTransactionID, UserName, NOW() FROM " + tblStudentFeeTrans +
                                    " WHERE StuRefNum = " + pStuRefNum + " AND TransactionType >= 499 AND IsBeenDeleted = 0;");
                                DataTable tblPayments = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                                    "SELECT AutoSequenceID, TransactionDate, StuRefNum, Amount, TransactionType, FeeStatus, Comment, CourseNum, FeeDueDate, IsBeenDeleted, CheckNumber, PaymentTransactionID, UserName, NOW() FROM " + tblStudentFeeTrans +
                                    " WHERE StuRefNum = " + pStuRefNum + " AND TransactionType = 0 AND IsBeenDeleted = 0;");

                                for (int chargeIdx = 0; chargeIdx < tblCharges.Rows.Count; chargeIdx++) {
                                    DataRow feeRow = tblCharges.Rows[chargeIdx];
                                    int lFeeID = Convert.ToInt32(feeRow["AutoSequenceID"]);
                                    int lFeeTransType = Convert.ToInt32(feeRow["TransactionType"]);
                                    string lFeeTransDate = Common_thread_safe.ReformatDateForMySQL(feeRow["TransactionDate"].ToString());
                                    int lFeeAmount = Convert.ToInt32(feeRow["Amount"]);
                                    string lFeeStatus = feeRow["FeeStatus"].ToString();
                                    lFeeStatus = lFeeStatus == "" ? "NULL" : "'" + lFeeStatus + "'";
                                    string lFeeComment = feeRow["Comment"].ToString();
                                    lFeeComment = lFeeComment == "" ? "NULL" : "'" + Common_thread_safe.StringCleaner(lFeeComment) + "'";
                                    string lFeeCourseNum = feeRow["CourseNum"].ToString();
                                    lFeeCourseNum = lFeeCourseNum == "" ? "NULL" : "'" + lFeeCourseNum + "'";
                                    string lFeeDueDate = feeRow["FeeDueDate"].ToString();
                                    lFeeDueDate = lFeeDueDate == "" ? "NULL" : "'" + Common_thread_safe.ReformatDateForMySQL(lFeeDueDate) + "'";
                                    string lFeeCheckNumber = feeRow["CheckNumber"].ToString();
                                    lFeeCheckNumber = lFeeCheckNumber == "" ? "NULL" : "'" + Common_thread_safe.StringCleaner(lFeeCheckNumber) + "'";
                                    string lFeePaymentTransID = feeRow["PaymentTransactionID"].ToString();
                                    lFeePaymentTransID = lFeePaymentTransID == "" ? "NULL" : "'" + lFeePaymentTransID + "'";

                                    int lNewChargeID = TelmeLio.DataAccess.RunInsertTranReturnIdentity(
                                        "INSERT INTO " + tblContactFeeTrans +
                                        " (FamRefNum, TransactionDate, StuRefNum, Amount, TransactionType, FeeStatus, Comment, CourseNum, FeeDueDate, IsBeenDeleted, CheckNumber, PaymentTransactionID, UserName, UpdateDate)" +
                                        " VALUES (" + lNewFeeFamRefNum + ", '" + lFeeTransDate + "', " + pStuRefNum + ", " + lFeeAmount + ", " + lFeeTransType + ", " + lFeeStatus + ", " + lFeeComment + ", " + lFeeCourseNum + ", " + lFeeDueDate + ", 0, " + lFeeCheckNumber + ", " + lFeePaymentTransID + ", '" + lUserName + "', NOW());");

                                    foreach (DataRow paymentRow in tblStudentPayments.Select("ChargeID = " + lFeeID)) {
                                        int lPaymentID = Convert.ToInt32(paymentRow["PaymentID"]);
                                        int lPaymentAmount = Convert.ToInt32(paymentRow["PaymentAmount"]);
                                        // For a linked payment, the status and check number come
                                        // from the payment's own row, while the date, comment and
                                        // other fields still come from the charge. On the contact
                                        // side the copied payment is written with StuRefNum 0 and
                                        // type 0.
                                        DataRow[] paymentTransRows = tblPayments.Select("AutoSequenceID = " + lPaymentID);
                                        if (paymentTransRows.Length != 0) {
                                            lFeeStatus = paymentTransRows[0]["FeeStatus"].ToString();
                                            lFeeStatus = lFeeStatus == "" ? "NULL" : "'" + lFeeStatus + "'";
                                            lFeeCheckNumber = paymentTransRows[0]["CheckNumber"].ToString();
                                            lFeeCheckNumber = lFeeCheckNumber == "" ? "NULL" : "'" + Common_thread_safe.StringCleaner(lFeeCheckNumber) + "'";
                                            int lNewPaymentID = TelmeLio.DataAccess.RunInsertTranReturnIdentity(
                                                "INSERT INTO " + tblContactFeeTrans +
                                                " (FamRefNum, TransactionDate, StuRefNum, Amount, TransactionType, FeeStatus, Comment, CourseNum, FeeDueDate, IsBeenDeleted, CheckNumber, PaymentTransactionID, UserName, UpdateDate)" +
                                                " VALUES (" + lNewFeeFamRefNum + ", '" + lFeeTransDate + "', 0, " + lPaymentAmount + ", 0, " + lFeeStatus + ", " + lFeeComment + ", " + lFeeCourseNum + ", " + lFeeDueDate + ", 0, " + lFeeCheckNumber + ", " + lFeePaymentTransID + ", '" + lUserName + "', NOW());");
                                            TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + tblContactFeePay + " VALUES (" + lNewPaymentID + ", " + lNewChargeID + " , " + lPaymentAmount + ", 0);");
                                        }
                                    }
                                }

                                // Unlinked student payments are copied to the new contact as plain
                                // transactions. The PaymentID check skips those already copied
                                // with their charge.
                                for (int paymentIdx = 0; paymentIdx < tblPayments.Rows.Count; paymentIdx++) {
                                    DataRow feeRow = tblPayments.Rows[paymentIdx];
                                    int lFeeID = Convert.ToInt32(feeRow["AutoSequenceID"]);
                                    int lFeeTransType = Convert.ToInt32(feeRow["TransactionType"]);
                                    string lFeeTransDate = Common_thread_safe.ReformatDateForMySQL(feeRow["TransactionDate"].ToString());
                                    int lFeeAmount = Convert.ToInt32(feeRow["Amount"]);
                                    string lFeeStatus = feeRow["FeeStatus"].ToString();
                                    lFeeStatus = lFeeStatus == "" ? "NULL" : "'" + lFeeStatus + "'";
                                    string lFeeComment = feeRow["Comment"].ToString();
                                    lFeeComment = lFeeComment == "" ? "NULL" : "'" + Common_thread_safe.StringCleaner(lFeeComment) + "'";
                                    string lFeeCourseNum = feeRow["CourseNum"].ToString();
                                    lFeeCourseNum = lFeeCourseNum == "" ? "NULL" : "'" + lFeeCourseNum + "'";
                                    string lFeeDueDate = feeRow["FeeDueDate"].ToString();
                                    lFeeDueDate = lFeeDueDate == "" ? "NULL" : "'" + Common_thread_safe.ReformatDateForMySQL(lFeeDueDate) + "'";
                                    string lFeeCheckNumber = feeRow["CheckNumber"].ToString();
                                    lFeeCheckNumber = lFeeCheckNumber == "" ? "NULL" : "'" + Common_thread_safe.StringCleaner(lFeeCheckNumber) + "'";
                                    string lFeePaymentTransID = feeRow["PaymentTransactionID"].ToString();
                                    lFeePaymentTransID = lFeePaymentTransID == "" ? "NULL" : "'" + lFeePaymentTransID + "'";

                                    if (tblStudentPayments.Select("PaymentID = " + lFeeID).Length == 0) {
                                        TelmeLio.DataAccess.RunNonQueryTransaction(
                                            "INSERT INTO " + tblContactFeeTrans +
                                            " (FamRefNum, TransactionDate, StuRefNum, Amount, TransactionType, FeeStatus, Comment, CourseNum, FeeDueDate, IsBeenDeleted, CheckNumber, PaymentTransactionID, UserName, UpdateDate)" +
                                            " VALUES (" + lNewFeeFamRefNum + ", '" + lFeeTransDate + "', " + pStuRefNum + ", " + lFeeAmount + ", " + lFeeTransType + ", " + lFeeStatus + ", " + lFeeComment + ", " + lFeeCourseNum + ", " + lFeeDueDate + ", 0, " + lFeeCheckNumber + ", " + lFeePaymentTransID + ", '" + lUserName + "', NOW());");
                                    }
                                }

                                // The cleanup order is: student payment links first, while their
                                // payment rows still exist for the subquery; then transactions
                                // without a PaymentTransactionID are deleted; and type 0 payments
                                // that carry one are flagged IsBeenDeleted = 1 instead of being
                                // removed.
                                string deleteStudentPayments = "DELETE FROM " + tblStudentFeePay + " WHERE PaymentID IN (SELECT AutoSequenceID FROM " + tblStudentFeeTrans + " WHERE StuRefNum = " + pStuRefNum + " AND TransactionType = 0 AND IsBeenDeleted = 0);";
                                string deleteStudentTrans = "DELETE FROM " + tblStudentFeeTrans + " WHERE StuRefNum = " + pStuRefNum + " AND (TransactionType >= 499 OR TransactionType = 0) AND PaymentTransactionID IS NULL AND IsBeenDeleted = 0;";
                                string flagStudentTrans = "UPDATE " + tblStudentFeeTrans + " SET IsBeenDeleted = 1 WHERE StuRefNum = " + pStuRefNum + " AND TransactionType = 0 AND PaymentTransactionID IS NOT NULL;";
                                TelmeLio.DataAccess.RunNonQueryTransaction(deleteStudentPayments + deleteStudentTrans + flagStudentTrans);
                            }
                        }
                    }

                    // Renumbering runs last, after every step above has used the old pStuRefNum.
                    // It is logged, the old number's extra SIF references are cleared, an event is
                    // raised for the new number, and pStuRefNum takes the new value for the
                    // reloads below.
                    if (updateStuRefNum != "") {
                        TelmeLio.DataAccess.RunNonQueryTransaction(updateStuRefNum);
                        SqlGenericFunctions.WriteToErrorLogFile(
                            SqlGenericFunctions.BuildWarningLogPath(),
                            "StuRefNum is changing from " + pStuRefNum + " to " + lStuRefNum + "."
                        );
                        if (PrireTia.Common.IsInterestingSifStudent(pStuRefNum)) {
                            DeleteExtraSIFRefIDs(pStuRefNum);
                        }
                        if (PrireTia.Common.IsInterestingSifStudent(lStuRefNum)) {
                            PrireTia.Common.Insert_SIF_Event(lStuRefNum, "ADD", "DisciplineIncident", "A", "Student StuRefNum changed.");
                        }
                        pStuRefNum = lStuRefNum;
                    }

                    // SIF events compare the saved flags with hdn_ActiveStatus, hdn_IsStateReport
                    // and hdn_AdultStatus, which hold the loaded values as True or False text. An
                    // active-flag change adds a section-enrollment event. A state-reporting or
                    // adult change adds four events whose wording depends on the direction. With
                    // neither of those two changes, three CHANGE events are added.
                    if (PrireTia.Common.IsInterestingSifStudent(pStuRefNum)) {
                        bool lIsAdult = lGrade == "98";
                        if (!hdn_ActiveStatus.Value.Equals(lActive.ToString(), StringComparison.OrdinalIgnoreCase)) {
                            if (lActive) {
                                PrireTia.Common.Insert_SIF_Student_Schedule_Event(pStuRefNum, "UPDATE", "StudentSectionEnrollment", "A", "Student Active Flag Checked");
                            }
                            else {
                                PrireTia.Common.Insert_SIF_Student_Schedule_Event(pStuRefNum, "UPDATE", "StudentSectionEnrollment", "A", "Student Active Flag Unchecked");
                            }
                        }
                        if (lStateReport.ToString() != hdn_IsStateReport.Value || lIsAdult.ToString() != hdn_AdultStatus.Value) {
                            // True when the student is no longer reported or is now an adult. For
                            // example, unchecking state reporting on a grade 5 student takes this
                            // branch, as does moving a reported student to Adult.
                            if (!lStateReport | lIsAdult) {
                                PrireTia.Common.Insert_SIF_Student_Schedule_Event(pStuRefNum, "UPDATE", "StudentSectionEnrollment", "A", "Student State Reporting Flag Unchecked or changed to Adult grade level");
                                PrireTia.Common.Insert_SIF_Event(pStuRefNum, "UPDATE", "StudentSchoolEnrollment", "A", "Student State Reporting Flag Unchecked or changed to Adult grade level");
                                PrireTia.Common.Insert_SIF_Event(pStuRefNum, "UPDATE", "StudentPersonal", "A", "Student State Reporting Flag Unchecked or changed to Adult grade level");
                                PrireTia.Common.Insert_SIF_Event(pStuRefNum, "UPDATE", "StudentDemographicRecord", "A", "Student State Reporting Flag Unchecked or changed to Adult grade level");
                            }
                            else {
                                PrireTia.Common.Insert_SIF_Event(pStuRefNum, "UPDATE", "StudentPersonal", "A", "Student State Reporting Flag Checked and/or grade level is no longer Adult");
                                PrireTia.Common.Insert_SIF_Event(pStuRefNum, "UPDATE", "StudentSchoolEnrollment", "A", "Student State Reporting Flag Checked and/or grade level is no longer Adult");
                                PrireTia.Common.Insert_SIF_Student_Schedule_Event(pStuRefNum, "UPDATE", "StudentSectionEnrollment", "A", "Student State Reporting Flag Checked and/or grade level is no longer Adult");
                                PrireTia.Common.Insert_SIF_Event(pStuRefNum, "UPDATE", "StudentDemographicRecord", "A", "Student State Reporting Flag Checked and/or grade level is no longer Adult");
                            }
                        }
                        else {
                            PrireTia.Common.Insert_SIF_Event(pStuRefNum, "CHANGE", "StudentPersonal", "A", "Update Student");
                            PrireTia.Common.Insert_SIF_Event(pStuRefNum, "CHANGE", "StudentSchoolEnrollment", "A", "Update Student");
                            PrireTia.Common.Insert_SIF_Event(pStuRefNum, "CHANGE", "StudentDemographicRecord", "A", "Update Student");
                        }
                    }

                    // A grade change reloads the grade filter list before its selection is
                    // adjusted below.
                    if (flagGradeChange) {
                        LoadGrades();
                    }
                    // Keeps the grade filter in step with the saved record: an adult is shown
                    // under Adults, and a non-adult saved while Adults is selected falls back to
                    // All.
                    if (lGrade == "98" && ddl_grades.SelectedValue != "Adults") {
                        ddl_grades.SelectedValue = "Adults";
                    }
                    else if (lGrade != "98" && ddl_grades.SelectedValue == "Adults") {
                        ddl_grades.SelectedValue = "All";
                    }

                    // The value returned by LoadStudents is selected only when the grade changed
                    // and the filter was not All. In every other case the list is reselected by
                    // the student ID from the form.
                    string lSelectedStudent = LoadStudents();
                    if (selectedGrade == "All") {
                        wc_students.SelectedValue = lStudentID;
                    }
                    else if (flagGradeChange) {
                        wc_students.SelectedValue = lSelectedStudent;
                    }
                    else {
                        wc_students.SelectedValue = lStudentID;
                    }

                    // Formats the focus year as two two-digit halves for the general log, so a
                    // year ending in 23 gives 23-24.
                    string lSchoolYearText = string.Format("{0:00}-{1:00}", lFocusSchoolYear % 100, (lFocusSchoolYear + 1) % 100);
                    SqlGenericFunctions.WriteToErrorLogFile(
                        SqlGenericFunctions.BuildGeneralLogPath(),
                        "Student updated for StuRefNum " + pStuRefNum + " in " + lSchoolYearText
                    );

                    // Reloads the student, school data, contacts, digital equity and service hours
                    // after a successful update. Bus info is reloaded later by the trailing
                    // LoadBusInfo call.
                    LoadStudentInfo();
                    LoadSchoolData();
                    EnableGradeZeroData();
                    StudentOrAdultRecord();
                    LoadStudentContacts();
                    CheckForExistingContactTypes();
                    LoadContact();
                    LoadDigitalEquity();
                    LoadServiceHoursForStudent();
                }
                else {
                    // Issue a warning to the user that the student record has been changed and they should reload the page
                    System.Web.UI.ScriptManager.RegisterClientScriptBlock(
                       (Control)this, typeof(Page), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false 
                    );
                    // Reload the student data even though the page was not saved
                    LoadStudentInfo();
                    LoadSchoolData();
                    EnableGradeZeroData();
                    StudentOrAdultRecord();
                    LoadStudentContacts();
                    CheckForExistingContactTypes();
                    LoadContact();
                    // Unlike the success path, this branch also calls LoadStudentBusInfo before
                    // LoadBusInfo.
                    LoadStudentBusInfo();
                    LoadBusInfo();
                    LoadDigitalEquity();
                    LoadServiceHoursForStudent();
                    // Returning here means the trailing refresh of custom fields, lunch
                    // transactions and update_panel_students does not run after a refused save.
                    return;
                }
                #endregion
            }
            #endregion // UPDATE

            #region 252-28-512 --------  INSERT For new student
            // ---------------- INSERT
            else {
                // New student: a StuRefNum is generated from the highest sequence found in the
                // year's student table, checked for uniqueness, and then used for every inserted
                // row.
                long lngOldStuRefNum = 0;

                long lngNewStuRefNum;
                int lngSchoolSequence = 1;

                // Get all of the previous StuRefNums in this table
                DataTable tblStuRefNums = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + table + ";");

                // There is existing students use their StuRefNums to get the next one
                if (tblStuRefNums.Rows.Count > 0) {
                    int iBigSchoolSequence = 0;

                    // Cycle through all of the students and figure out what the highest SchoolSeqence is
                    for (int tmpIdx = 0; tmpIdx < tblStuRefNums.Rows.Count; tmpIdx++) {
                        long lngTmpStuRefNum = Convert.ToInt64(tblStuRefNums.Rows[tmpIdx]["StuRefNum"]);

                        // Decodes each existing StuRefNum back to a sequence. The part above one
                        // million is the in-block number, and a nonzero thousands digit d gives
                        // block 9 - d, so sequence = block * 4290 + in-block number. For example,
                        // 710248123 gives 710 and digit 8, so block 1 and sequence 4290 + 710 =
                        // 5000.
                        int iTmpTwoDigitYear = Convert.ToInt32((lngTmpStuRefNum / 1000000));
                        int iTmpUniqueStateId = Convert.ToInt32((lngTmpStuRefNum / 1000) % 10);
                        if (iTmpUniqueStateId == 0) {
                            iTmpUniqueStateId = 9;
                        }
                        int iTmpYearNumber = (9 - iTmpUniqueStateId);

                        int iTmpSchoolSequence = iTmpYearNumber * 4290 + iTmpTwoDigitYear;

                        // Get the highest StuRefNum so far
                        if (iTmpSchoolSequence > iBigSchoolSequence) {
                            iBigSchoolSequence = iTmpSchoolSequence;
                        }
                    }
                    // The next sequence is one past the highest found. An empty table starts at 1.
                    lngSchoolSequence = iBigSchoolSequence + 1;
                }
                // This is a new table, the first StuRefNum is 1
                else {
                    lngSchoolSequence = 1;
                }

                // Figure out if the StuRefNum already exists
                bool blnStuRefNumExists;

                // Encodes the sequence. The block is sequence / 4290 and the thousands digit is 9
                // - block. The in-block number is sequence % 4290, with 0 becoming 1. The low six
                // digits combine the next school year's two digits, that thousands digit and a
                // three-digit building part. For example, 5000 with year part 24 and building part
                // 123 gives 710 * 1000000 + 240000 + 8000 + 123 = 710248123.
                do {
                    int iTwoDigitYear = lngSchoolSequence / 4290;
                    // A block above 9, that is a sequence of 42900 or more, stops the save with an
                    // exception before anything is inserted.
                    if (iTwoDigitYear > 9) {
                        throw new System.Exception("It appears you have more than 38610 students.  Please call zenretix for help in expanding your database.");
                    }
                    int iYearNumber = 9 - iTwoDigitYear;

                    int iTwoDigitSchoolSeq = lngSchoolSequence % 4290;
                    if (iTwoDigitSchoolSeq == 0) {
                        iTwoDigitSchoolSeq = 1;
                    }

                    // The building part is (license number + building index) of the building at
                    // index 1, modulo 1000. For example, 1120 + 3 gives 123.
                    int lDistPart = (Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(1).lic_Number) + Lic_Specs.GetABuildingSpecsByIndex(1).lic_BldgIndex) % 1000;
                    int lWarnCode = (Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(1).lic_yearAsOfFall) + 1) % 100 * 10000 + iYearNumber * 1000 + lDistPart;
                    lngNewStuRefNum = Convert.ToInt64(iTwoDigitSchoolSeq) * 1000000L + lWarnCode;

                    // A taken number bumps the sequence and the loop encodes again, so it ends
                    // with the first free StuRefNum at or after the starting sequence.
                    blnStuRefNumExists = NorleTro.Student.StuRefNumExistsInDB(lngNewStuRefNum);

                    if (blnStuRefNumExists) {
                        lngSchoolSequence++;
                    }
                }
                while (blnStuRefNumExists);


                // Plug this new StuRefNum
                lngOldStuRefNum = lngNewStuRefNum;

                // CreateNewStudentID receives 0 with the grade and kindergarten group. The
                // returned ID is written to StudentID, selected in the list, and stored in
                // Session["studentID"].
                int ldbStudentID = 0;
                ldbStudentID = CreateNewStudentID(ldbStudentID, lGrade, lKindergartenGroup);

                string tmpTableNmaeAttLastLocation = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");

                // Before inserting, each table that will receive a row for the new StuRefNum is
                // cleared of any row with that number. The enrollment-history table is cleared
                // only for IA buildings, and the tmpTableNmaeAttLastLocation and credit tables
                // only when the license is not attendance-only.
                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(table, lngOldStuRefNum.ToString());
                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(table_Removals, lngOldStuRefNum.ToString());
                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(table_StudentLunch, lngOldStuRefNum.ToString());

                if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA") {
                    SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(table_EnrollmentHistoryV3, lngOldStuRefNum.ToString());
                }

                if (!Lic_Specs.CurrentBuildingSpecs().lic_ATTENDANCE_ONLY) {
                    SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(tmpTableNmaeAttLastLocation, lngOldStuRefNum.ToString());
                    SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(table_ScheduleGradesOther, lngOldStuRefNum.ToString());
                }
                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(student_contact_ref_table_name, lngOldStuRefNum.ToString());
                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(student_contact_ref_other_table_name, lngOldStuRefNum.ToString());
                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(table_AttLastLocation, lngOldStuRefNum.ToString());

                {
                    // The INSERT uses SET syntax with the same field literals as the update, plus
                    // StudentID, StuRefNum, the default resident and attending districts, migrant
                    // indicator and transportation code. SD_StatusStartDate starts as NULL.
                    string update1 =
                    "INSERT INTO " + table + " SET" +
                     " StudentID=" + ldbStudentID +
                    ", StuRefNum=" + lngOldStuRefNum +
                    ", LastName=" + lLastName +
                    ", FirstName=" + lFirstName +
                    ", MiddleName=" + middleName +
                    ", SuffixName=" + suffixName +
                    ", LegalLastName=" + lLegalLastNameSql +
                    ", LegalFirstName=" + lLegalFirstNameSql +
                    ", LegalMiddleName=" + lLegalMiddleNameSql +
                    ", LegalSuffixName=" + lLegalSuffixNameSql +

                    ", GeneralStateID=" + lStateID +
                    ", EllDateParentWaived=" + lELLDateParentWaived +
                    ", EllPlacementDate=" + lELLPlacementDate +
                    ", LepAssessment=" + lLepAssessment +
                    ", LepProfLevel=" + lLepProfLevel +
                    ", LepProgram=" + lLepProgram +
                    ", EllExitDate=" + lELLExitDate +
                    ", EllMonitorYearOneEndDate=" + lELLMonitorYearOneEndDate +
                    ", EllMonitorYearOneTeacher=" + lELLMonitorYearOneTeacher +
                    ", EllMonitorYearOneDecision=" + lELLMonitorYearOneDecision +
                    ", EllMonitorYearTwoEndDate=" + lELLMonitorYearTwoEndDate +
                    ", EllMonitorYearTwoTeacher=" + lELLMonitorYearTwoTeacher +
                    ", EllMonitorYearTwoDecision=" + lELLMonitorYearTwoDecision +
                    ", DateReenteredLiepProgram=" + lELLReenterDate +

                    ", HomeLanguageSurveyDate=" + lHomeLanguageSurveyDate +
                    ", HomeLanguageIdentifier=" + lHomeLanguageIdentifier +
                    ", LockerNumber=" + lLocker +
                    ", LockerCombination=" + lCombo +
                    ", SocialSecurityNumber=" + lSSN +
                    ", County=" + lCounty +
                    ", BusNumber='" + lBus + "'" +
                    ", Homeroom=" + lHomeRoom +
                    ", Homeroom2=" + lHomeRoom2 +
                    ", Grade=" + lGrade +
                    ", TagNumber=" + lTag +
                    ", AdultPriceGroupID=" + lPriceGroup +
                    ", Gender='" + lGender + "'" +
                    ", KindergartenGroup=" + lKindergartenGroup +

                    ", ResidentStatus=" + lResidentStatus +
                    ", ResidentDistrict=" + ldefaultResDist +
                    ", AttendingDistrict=" + ldefaultAttendingDist +
                    ", Transported=" + lTransported +

                    ", IsMember=" + lActive.ToString() +
                    ", IsIncludeInStateReporting=" + lStateReport.ToString() +
                    ", IsRanked=" + lRank.ToString() +
                    ", IsGifted=" + lGifted.ToString() +

                    ", PreschoolAttendanceCheck=" + lPreschoolAttend.ToString() +
                    ", StateWideVoluntaryPreschool=" + lPreschoolStatewideVoluntary +
                    ", PkFundedBy_HeadStart=" + lPkHeadStart +
                    ", PkFundedBy_CDCC=" + lPkCdcc +
                    ", PkFundedBy_Empowerment=" + lPkEmpowerment +
                    ", PkFundedBy_Parent=" + lPkParent +
                    ", PkFundedBy_Title1=" + lPkTitleI +
                    ", PkFundedBy_SWVPP=" + lPkSwvpp +
                    ", PkFundedBy_Other=" + lPkOther +
                    ", SwvppHours=" + lSwvppHours +
                    ", SwvppParentPaidTuition=" + lSwvppParentPaidTuition +
                    ", SwvppEmpowermentTuitionAssistance=" + lSwvppEmpowermentTuitionAssistance +
                    ", PreschoolAttendance=" + lPreschoolAttendance +
                    ", PreschoolStandards=" + lPreschoolStandards +
                    ", PreschoolProgramOneType=" + lPreschoolProgramOneType +
                    ", PreschoolProgramTwoType=" + lPreschoolProgramTwoType +
                    ", PreschoolProgramOneHours=" + lPreschoolProgramOneHours.ToString() +
                    ", PreschoolProgramTwoHours=" + lPreschoolProgramTwoHours.ToString() +
                    ", PreschoolProgramOneSession=" + lPreschoolProgramOneSession +
                    ", PreschoolProgramTwoSession=" + lPreschoolProgramTwoSession +

                    ", KindergartenLiteracyAssessment=" + lKGLitAssessment +
                    ", LepPart=" + lLepPart +
                    ", Race=" + lRace +

                    ", IncludeInAttendance=" + lAttendance.ToString() +
                    ", IncludeInAttendanceSummer=" + lAttendanceSummer.ToString() +
                    ", DateOfBirth=" + lDateOfBirth +
                    ", DbBuildingNumber=" + lZENRETIXBuildingNum +
                    ", BuildingNumber=" + ldd_StateReporting_building_number +

                    ", MN_MigrantIndicator=" + ldefaultMigrantIndicator.ToString() +
                    ", MN_TitleOneParticipation=" + lMN_ReadingAssessment.ToString() +
                    ", MN_Transportation=" + ldefaultTransportationCode.ToString() +

                    ", IA_DiplomaCategory=" + lDiplomaType +
                    ", IA_PostGradLocation=" + lPostGradLocation +
                    ", IA_PostGradPlan=" + lPostGradPlan +

                    ", ExtracurricularActivities=" + lExtracurricularActivities +
                    ", PayingJob=" + lPayingJob +
                    ", AtRisk = " + lAtRisk +
                    ", IA_d0305_SupplementalServices=" + lTitleOneSupplementalServices +
                    ", IA_d0335_21stCentury=" + l21stCentury.ToString() +
                    ", IsSportsParticipation=" + lSportsParticipation.ToString() +
                    ", SD_StatusStartDate=NULL" +    // Since this is a new student, then we don't know what the exit date was.

                    ", ReasonNoAssessment_Reading=" + lReasonNoAssessReading +
                    ", ReasonNoAssessment_Math=" + lReasonNoAssessMath +
                    ", ReasonNoAssessment_Science=" + lReasonNoAssessScience +
                    ", ReasonNoAssessment_ELDA=" + lLepNoAssessment +

                    ", Program1=" + lProgram1.ToString() +
                    ", Program2=" + lProgram2.ToString() +
                    ", Program3=" + lProgram3.ToString() +
                    ", TherapeuticProgramReferrals=" + iTherapeuticProgramReferrals.ToString() +

                    ", IsSpecialEducation=" + lSpecialEd.ToString() +
                    ", SpecialEducationDate=" + lSpecialEdDate +
                    ", SpecialEdLevel=" + lSpecialEdLevel.ToString() +
                    ", IepValue=" + lIepValue.ToString() +
                    ", IepDate=" + lIepDate +
                    ", IepStaffedOutDate=" + lIepStaffedOutDate +

                    ", IsInHonorRoll=" + lHonorRoll.ToString() +
                    ", Homeless=" + lHomeLess +

                    ", IsHas504Plan=" + l504Plan.ToString() +
                    ", Has504PlanDate=" + l504PlanDate +

                    ", IsTitle1Math=" + lMN_MathAssessment.ToString() +
                    ", IsSpecialConsiderations=" + lSpecialConsiderations.ToString() +

                    ", FullAcademicYear=" + lFullAcademicYear +

                    ", MilitaryConnectedStatus=" + lDistrictMilitaryConnectedStatus +
                    ", IsMilitaryConnectedStatus=" + lStateMilitaryConnectedStatus.ToString() +
                    ", Is_ESA_Funded=" + lESAFunded.ToString() +

                    ", StudentOptionTransfer=" + lStudentOptionTransfer +

                    ", Title1SchoolChoiceStatus=" + lTitleOneSchoolChoiceStatus +

                    ", HomelessServedThroughMcKinneyVento=" + lHomeLessStudentServed +
                    ", UnaccompaniedYouth=" + lUnaccompaniedYouth +

                    ", EarlyInterveningServices=" + lCoordinatedEarlyInterventionServices +

                    ", IsCharterCheck=" + lCharterSchool.ToString() +
                    ", Title1SchoolChoiceSchool=" + lTitleOneSchoolChoiceSchool +

                    ", LanguageISO='" + lLanguage + "'" +

                    ", UpdateUsername='" + lUserName + "'" +
                    ", UpdateDate=NOW();";

                    // The contact-ref-other row uses a column list with values in matching
                    // positions, so a column added to one list must go at the same position in the
                    // other. The password literal here is '' when passwords_Privs is 3.
                    string update2 = "INSERT INTO " + student_contact_ref_other_table_name +
                        "( StuRefNum , Comments , ConfidentialComments , Birthplace , LastSchoolAttended , GraduationDate , EntryDateDistrict , EntryDateSchool , MigrantDate , ImmigrantDate , BirthCountry , IsImmigrant , Migrant , Username , StudentPassword , EmailAddress , EmailAddress2 , LicensePlateNumber , CellPhoneNumber , SMS_Gateway , IsSMS , IsEmergency , IsStudentRelated , IsGeneralInfo , MessageCenterLang , ImmigrantFrom , ImmigrantFirstEnrollDate , EthnicityHispanic , EthnicityIndian , EthnicityAsian , EthnicityBlack , EthnicityPacificIslander , EthnicityWhite , AtRisk , CprCourseCompletion , MarssAlternateID , IsIneligibleActivityEntry , IsIneligibleActivityParticipation , IneligibleActivityComments , BiliteracySeal2ndLanguage ,BiliteracySeal3rdLanguage, BirthSex , UpdateDate)" +
                        "VALUES(" + lngOldStuRefNum +
                        ", " + lComments +
                        ", " + lConfidential +
                        ", " + lBirthPlace +
                        ", " + lLastSchoolAttended +
                        ", " + lGradDate +
                        ", " + lEntryDateDistrict +
                        ", " + lEntryDateSchool +
                        ", " + lMigrantDate +
                        ", " + lImmigrantDate +
                        ", '" + lBirthCountry + "'" +
                        ", " + lIsImmigrant.ToString() +
                        ", " + lMigrant +
                        ", " + lUsername +
                        ", " + lPassword +
                        ", " + lEMail +
                        ", " + lEMail2 +
                        ", " + lLicensePlateNumber +
                        ", " + lPhone +
                        ", " + lEmail3 +
                        ", " + smsFlagIsSMS.ToString() +
                        ", " + smsFlagIsEmergency.ToString() +
                        ", " + smsFlagIsStuRelated.ToString() +
                        ", " + smsFlagIsGenInfo.ToString() +
                        ", '" + lMSG_Lang + "'" +
                        ", " + lImmigrantFrom +
                        ", " + lFirstEnrollDate +

                        ", " + lHispanicEthnicity.ToString() +
                        ", " + lAmericanIndianRace.ToString() +
                        ", " + lAsianRace.ToString() +
                        ", " + lBlackRace.ToString() +
                        ", " + lPacificIslandRace.ToString() +
                        ", " + lWhiteRace.ToString() +
                        ", " + lAtRisk +
                        ", " + lCprCourseCompletion +
                        ", " + lMARSSID +

                        ", " + lIneligibleActivityEntry.ToString() +
                        ", " + lIneligibleActivityParticipation.ToString() +
                        ", " + lIneligibleActivityComments +
                        ", '" + lBiliteracy_Seal2ndLanguage + "'" +
                        ", '" + lBiliteracy_Seal3rdLanguage + "'" +
                        ", " + lSex +
                        ", NOW());";

                    string update3 = "";
                    {
                        // Every new student also gets a lunch row with status P and charges
                        // allowed, a zeroed credits row in ScheduleGradesOther, and a
                        // last-location row of 0. These tables were cleared for the same StuRefNum
                        // above.
                        string update31 =
                            "INSERT INTO " + table_StudentLunch + "(StuRefNum, LunchStatus, IsAllowedCharges, UpdateUsername, UpdateDate) " +
                            "VALUES (" + lngOldStuRefNum + ", 'P', 1,'" + lUserName + "', NOW()); " +
                            "INSERT INTO " + table_ScheduleGradesOther + "(StuRefNum, Earned, Attempted, GradePoints, PrevNumRaisedGrades, UpdateUsername, UpdateDate) " +
                            "VALUES (" + lngOldStuRefNum + ", 0.000000, 0.000000, 0.000000, 0, '" + lUserName + "', NOW()); " +
                            "INSERT INTO " + table_AttLastLocation + " (StuRefNum, LastLocation, UpdateUsername, UpdateDate) VALUES (" + lngOldStuRefNum + ", 0, '" + lUserName + "', NOW());"
                            ;

                        update3 += update31;
                    }

                    // The student row, the contact-ref-other row and the support rows are sent in
                    // one RunNonQueryTransaction call, in that order.
                    TelmeLio.DataAccess.RunNonQueryTransaction(update1 + update2 + update3);

                    SqlGenericFunctions.WriteToErrorLogFile(
                        SqlGenericFunctions.BuildWarningLogPath(),
                        "New student created StuRefNum " + lngOldStuRefNum
                     );

                    // A SIF StudentPersonal ADD event is queued when the new StuRefNum passes
                    // IsInterestingSifStudent.
                    if (PrireTia.Common.IsInterestingSifStudent(lngOldStuRefNum.ToString()) == true) {
                        PrireTia.Common.Insert_SIF_Event(lngOldStuRefNum.ToString(), "ADD", "StudentPersonal", "A", "New Student");
                    }

                }
                // If a new Students put a placeholder in the enrollment history for them.
                NorleTro.Student.LoadEnrollmentRecord_IA(lngOldStuRefNum.ToString(), true, lUserName);

                #region Add New Student to Next year
                // When the next-year dialog set hdn_AddNewStudentToNextYear to "1", the same
                // student is also created in next year's tables. The building chosen in
                // ddl_zenretix_building_next_year replaces both building numbers.
                if (hdn_AddNewStudentToNextYear.Value == "1") {
                    // New Student BUilding Number
                    lZENRETIXBuildingNum = ddl_zenretix_building_next_year.SelectedValue;
                    ldd_StateReporting_building_number = ddl_zenretix_building_next_year.SelectedValue;

                    // Next year table names
                    string nextSchTblStudents = SqlTableDefinitions.GetANextYearTablename("Students");
                    string nextSchTblStudentLunch = SqlTableDefinitions.GetANextYearTablename("StudentLunch");
                    string nextSchTableAttLastLocation = SqlTableDefinitions.GetANextYearTablename("AttLastLocation");
                    string nextSchTblRemovals = SqlTableDefinitions.GetANextYearTablename("Removals");
                    string nextSchTblStudEnrollHis = SqlTableDefinitions.GetANextYearTablename("EnrollmentHistoryV3");
                    string nextSchTblScheduleGrades = SqlTableDefinitions.GetANextYearTablename("ScheduleGrades");
                    string nextSchTblScheduleGradesOther = SqlTableDefinitions.GetANextYearTablename("ScheduleGradesOther");

                    // Table clear before creating student
                    SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(nextSchTblStudents, lngOldStuRefNum.ToString());
                    SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(nextSchTblStudentLunch, lngOldStuRefNum.ToString());
                    SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(nextSchTblRemovals, lngOldStuRefNum.ToString());
                    
                    SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(nextSchTableAttLastLocation, lngOldStuRefNum.ToString());
                    // Clearing follows the same license rules as the current-year insert:
                    // enrollment history for IA only, and the schedule-grade tables only when the
                    // license is not attendance-only.
                    if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA") {
                        SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(nextSchTblStudEnrollHis, lngOldStuRefNum.ToString());    
                    }
                    if (!Lic_Specs.CurrentBuildingSpecs().lic_ATTENDANCE_ONLY) {
                        SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(nextSchTblScheduleGrades, lngOldStuRefNum.ToString());
                        SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(nextSchTblScheduleGradesOther, lngOldStuRefNum.ToString());
                    }
                    // Next year's grade is one higher when below 12, so 5 becomes 6, while 12 and
                    // the adult 98 stay the same. A next grade above 0 clears the kindergarten
                    // group.
                    int nextGrade = Convert.ToInt32(lGrade);
                    if (nextGrade < 12) {
                        nextGrade += 1;
                    }
                    if (nextGrade > 0) {
                        lKindergartenGroup = "0";
                    }
                    // A separate StudentID for next year is created from ldbStudentID, the current
                    // lGrade and the possibly reset kindergarten group.
                    int nextStudentId = CreateNewStudentID(ldbStudentID, lGrade, lKindergartenGroup);

                    // Insert into tables

                    string next1 = "INSERT INTO " + nextSchTblStudents + " SET" +
                                 " StudentID=" + nextStudentId +
                                 ", StuRefNum=" + lngOldStuRefNum +
                                ", LastName=" + lLastName +
                                ", FirstName=" + lFirstName +
                                ", MiddleName=" + middleName +
                                ", SuffixName=" + suffixName +
                                ", LegalLastName=" + lLegalLastNameSql +
                                ", LegalFirstName=" + lLegalFirstNameSql +
                                ", LegalMiddleName=" + lLegalMiddleNameSql +
                                ", LegalSuffixName=" + lLegalSuffixNameSql +

                                ", GeneralStateID=" + lStateID +
                                ", EllDateParentWaived=" + lELLDateParentWaived +
                                ", EllPlacementDate=" + lELLPlacementDate +
                                ", LepAssessment=" + lLepAssessment +
                                ", LepProfLevel=" + lLepProfLevel +
                                ", LepProgram=" + lLepProgram +
                                ", EllExitDate=" + lELLExitDate +
                                ", EllMonitorYearOneEndDate=" + lELLMonitorYearOneEndDate +
                                ", EllMonitorYearOneTeacher=" + lELLMonitorYearOneTeacher +
                                ", EllMonitorYearOneDecision=" + lELLMonitorYearOneDecision +
                                ", EllMonitorYearTwoEndDate=" + lELLMonitorYearTwoEndDate +
                                ", EllMonitorYearTwoTeacher=" + lELLMonitorYearTwoTeacher +
                                ", EllMonitorYearTwoDecision=" + lELLMonitorYearTwoDecision +
                                ", DateReenteredLiepProgram=" + lELLReenterDate +

                                ", HomeLanguageSurveyDate=" + lHomeLanguageSurveyDate +
                                ", HomeLanguageIdentifier=" + lHomeLanguageIdentifier +
                                ", LockerNumber=" + lLocker +
                                ", LockerCombination=" + lCombo +
                                ", SocialSecurityNumber=" + lSSN +
                                ", County=" + lCounty +
                                ", BusNumber='" + lBus + "'" +
                                ", Homeroom=" + lHomeRoom +
                                ", Homeroom2=" + lHomeRoom2 +
                                ", Grade=" + nextGrade +
                                ", TagNumber=" + lTag +
                                ", AdultPriceGroupID=" + lPriceGroup +
                                ", Gender='" + lGender + "'" +
                                ", KindergartenGroup=" + lKindergartenGroup +

                                ", ResidentStatus=" + lResidentStatus +
                                ", ResidentDistrict=" + ldefaultResDist +
                                ", AttendingDistrict=" + ldefaultAttendingDist +
                                ", Transported=" + lTransported +

                                ", IsMember=" + lActive.ToString() +
                                ", IsIncludeInStateReporting=" + lStateReport.ToString() +
                                ", IsRanked=" + lRank.ToString() +
                                ", IsGifted=" + lGifted.ToString() +

                                ", PreschoolAttendanceCheck=" + lPreschoolAttend.ToString() +
                                ", StateWideVoluntaryPreschool=" + lPreschoolStatewideVoluntary +
                                ", PkFundedBy_HeadStart=" + lPkHeadStart +
                                ", PkFundedBy_CDCC=" + lPkCdcc +
                                ", PkFundedBy_Empowerment=" + lPkEmpowerment +
                                ", PkFundedBy_Parent=" + lPkParent +
                                ", PkFundedBy_Title1=" + lPkTitleI +
                                ", PkFundedBy_SWVPP=" + lPkSwvpp +
                                ", PkFundedBy_Other=" + lPkOther +
                                ", SwvppHours=" + lSwvppHours +
                                ", SwvppParentPaidTuition=" + lSwvppParentPaidTuition +
                                ", SwvppEmpowermentTuitionAssistance=" + lSwvppEmpowermentTuitionAssistance +
                                ", PreschoolAttendance=" + lPreschoolAttendance +
                                ", PreschoolStandards=" + lPreschoolStandards +
                                ", PreschoolProgramOneType=" + lPreschoolProgramOneType +
                                ", PreschoolProgramTwoType=" + lPreschoolProgramTwoType +
                                ", PreschoolProgramOneHours=" + lPreschoolProgramOneHours.ToString() +
                                ", PreschoolProgramTwoHours=" + lPreschoolProgramTwoHours.ToString() +
                                ", PreschoolProgramOneSession=" + lPreschoolProgramOneSession +
                                ", PreschoolProgramTwoSession=" + lPreschoolProgramTwoSession +

                                ", KindergartenLiteracyAssessment=" + lKGLitAssessment +
                                ", LepPart=" + lLepPart +
                                ", Race=" + lRace +

                                ", IncludeInAttendance=" + lAttendance.ToString() +
                                ", IncludeInAttendanceSummer=" + lAttendanceSummer.ToString() +
                                ", DateOfBirth=" + lDateOfBirth +
                                ", DbBuildingNumber=" + lZENRETIXBuildingNum +
                                ", BuildingNumber=" + ldd_StateReporting_building_number +


                                ", MN_MigrantIndicator=" + ldefaultMigrantIndicator.ToString() +
                                ", MN_TitleOneParticipation=" + lMN_ReadingAssessment.ToString() +
                                ", MN_Transportation=" + ldefaultTransportationCode.ToString() +

                                ", IA_DiplomaCategory=" + lDiplomaType +
                                ", IA_PostGradLocation=" + lPostGradLocation +
                                ", IA_PostGradPlan=" + lPostGradPlan +

                                ", ExtracurricularActivities=" + lExtracurricularActivities +
                                ", PayingJob=" + lPayingJob +
                                ", AtRisk = " + lAtRisk +
                                ", IA_d0305_SupplementalServices=" + lTitleOneSupplementalServices +
                                ", IA_d0335_21stCentury=" + l21stCentury.ToString() +
                                ", IsSportsParticipation=" + lSportsParticipation.ToString() +
                                ", SD_StatusStartDate=NULL" +    // Since this is a new student, then we don't know what the exit date was.

                                ", ReasonNoAssessment_Reading=" + lReasonNoAssessReading +
                                ", ReasonNoAssessment_Math=" + lReasonNoAssessMath +
                                ", ReasonNoAssessment_Science=" + lReasonNoAssessScience +
                                ", ReasonNoAssessment_ELDA=" + lLepNoAssessment +

                                ", Program1=" + lProgram1.ToString() +
                                ", Program2=" + lProgram2.ToString() +
                                ", Program3=" + lProgram3.ToString() +
                                ", TherapeuticProgramReferrals=" + iTherapeuticProgramReferrals.ToString() +

                                ", IsSpecialEducation=" + lSpecialEd.ToString() +
                                ", SpecialEducationDate=" + lSpecialEdDate +
                                ", SpecialEdLevel=" + lSpecialEdLevel.ToString() +
                                ", IepValue=" + lIepValue.ToString() +
                                ", IepDate=" + lIepDate +
                                ", IepStaffedOutDate=" + lIepStaffedOutDate +

                                ", IsInHonorRoll=" + lHonorRoll.ToString() +
                                ", Homeless=" + lHomeLess +

                                ", IsHas504Plan=" + l504Plan.ToString() +
                                ", Has504PlanDate=" + l504PlanDate +

                                ", IsTitle1Math=" + lMN_MathAssessment.ToString() +
                                ", IsSpecialConsiderations=" + lSpecialConsiderations.ToString() +

                                ", FullAcademicYear=" + lFullAcademicYear +

                                ", MilitaryConnectedStatus=" + lDistrictMilitaryConnectedStatus +
                                ", IsMilitaryConnectedStatus=" + lStateMilitaryConnectedStatus.ToString() +
                                ", Is_ESA_Funded=" + lESAFunded.ToString() +

                                ", StudentOptionTransfer=" + lStudentOptionTransfer +

                                ", Title1SchoolChoiceStatus=" + lTitleOneSchoolChoiceStatus +

                                ", HomelessServedThroughMcKinneyVento=" + lHomeLessStudentServed +
                                ", UnaccompaniedYouth=" + lUnaccompaniedYouth +

                                ", EarlyInterveningServices=" + lCoordinatedEarlyInterventionServices +

                                ", IsCharterCheck=" + lCharterSchool.ToString() +
                                ", Title1SchoolChoiceSchool=" + lTitleOneSchoolChoiceSchool +

                                ", LanguageISO='" + lLanguage + "'" +

                                ", UpdateUsername='" + lUserName + "'" +
                                ", UpdateDate=NOW();";

                    // next2 gives the next-year student the same support rows: lunch status P,
                    // zeroed credits and last location 0.
                    string next2 = "INSERT INTO " + nextSchTblStudentLunch + "(StuRefNum, LunchStatus, IsAllowedCharges, UpdateUsername, UpdateDate) " +
                            "VALUES (" + lngOldStuRefNum + ", 'P', 1,'" + lUserName + "', NOW()); " +
                            "INSERT INTO " + nextSchTblScheduleGradesOther + "(StuRefNum, Earned, Attempted, GradePoints, PrevNumRaisedGrades, UpdateUsername, UpdateDate) " +
                            "VALUES (" + lngOldStuRefNum + ", 0.000000, 0.000000, 0.000000, 0, '" + lUserName + "', NOW()); " +
                            "INSERT INTO " + nextSchTableAttLastLocation + " (StuRefNum, LastLocation, UpdateUsername, UpdateDate) VALUES (" + lngOldStuRefNum + ", 0, '" + lUserName + "', NOW());"
                            ;

                    // The next-year rows go in one call, and the enrollment record is then loaded
                    // with the second argument false, where the current-year call used true.
                    TelmeLio.DataAccess.RunNonQueryTransaction(next1 + next2);

                    NorleTro.Student.LoadEnrollmentRecord_IA(lngOldStuRefNum.ToString(), false, lUserName);

                }
                #endregion

                // After an insert the list is reloaded and the new student selected by
                // ldbStudentID before its details and enrollment load.
                LoadStudents();
                wc_students.SelectedValue = System.Convert.ToString(ldbStudentID);
                LoadStudentInfo();
                LoadEnrollment();
                // Every in-memory contact row is stamped with pStuRefNum as it stands after the
                // reloads, and the table is stored back through SessionContactTable.
                for (int i = 0; i < dt_ContactTable.Rows.Count; i++) {
                    dt_ContactTable.Rows[i]["StuRefNum"] = this.pStuRefNum;
                }
                SessionContactTable = dt_ContactTable;
                // Once the student exists, the contact controls switch to their edit state: clear
                // is disabled, while change, copy, the access checkboxes and the contact type are
                // enabled, and only the primary-only panel is shown.
                btn_contact_clear.Enabled = false;
                btn_contact_change.Enabled = true;
                btn_contact_copy.Enabled = true;
                cb_in_mailings.Enabled = true;
                cb_in_reports.Enabled = true;
                cb_lunch_access.Enabled = true;
                cb_fees_access.Enabled = true;
                ph_primary_only.Visible = true;
                ph_primary_no_lunch.Visible = false;
                ph_primary_no_fee.Visible = false;
                ddl_contact_type.Enabled = true;
                btn_new_student.Enabled = true;
                hpl.Enabled = true;
                btn_Save_Contact.Enabled = true;

                // The new StudentID goes into Session["studentID"]. The contact and quick-links
                // panels are refreshed so the edit-contacts link enabled above reaches the
                // browser.
                Session["studentID"] = ldbStudentID;
                up_EditContact.Update();
                up.Update();

                // On the New Student Wizard page the request is redirected back to the wizard with
                // its query string plus FromSave=1. Response.Redirect ends the response by
                // default, so the trailing refresh below does not run there.
                if (this.Page.Title == "New Student Wizard") {
                    // The new student wizard page needs the qrystr so it has to go back and re-read the page with the querystring.
                    string lQryStr = Request.QueryString.ToString();
                    Response.Redirect("New_Student_Wizard.aspx?" + lQryStr + "&FromSave=1");
                }
            }

            #endregion
        }

        #region 620-10-912
        // Runs after a successful update or an insert that did not redirect. It hides the
        // status-change panel, reloads custom fields, program history, lunch transactions, service
        // hours and bus info, refreshes update_panel_students, and puts focus on the student list.
        ph_status_change.Visible = false;
        LoadStudentCustomFields();
        DisplayProgramHistory();
        LoadStudentLunchTransactions();
        LoadServiceHoursForStudent();
        LoadBusInfo();
        update_panel_students.Update();
        ((Control)wc_students).Focus();
        #endregion

    }
}
