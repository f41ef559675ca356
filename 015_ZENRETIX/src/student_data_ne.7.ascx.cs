/*
 * Saves the student edit form. btn_save_Click reads every control and turns each value into a SQL
 * literal: cleaned text in quotes, the keyword NULL for blanks, or an invariant-culture number
 * from ToSqlNumber. The value of pStuRefNum then picks one of two paths. For an existing student,
 * it compares two stored UpdateDate values with those the form loaded, then runs one combined
 * batch that rewrites the student row, contact links, bus rows, the other-data row and adult
 * meal-price transactions. After that batch it moves lunch balances and fee records when the lunch
 * or fee contact changed, and renumbers StuRefNum across many tables. For a new student, it
 * computes a fresh StuRefNum, clears old rows under it, inserts the student and its companion
 * rows, and can repeat that for next-year tables. Both paths share the control's pStuRefNum, the
 * session-backed dt_ContactTable and dt_BusInfoTable, and the Load* methods that refresh the page.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;



using MySql.Data.MySqlClient;

using TelmeLio;
using ZENRETIXLanguageSupport;
using GalmeNia;
using SelroTro;
using ZENRETIXMessages;
using ZENRETIXMessages.Email;
using NorleTro;
using ZENRETIXSecurity;
using ZENRETIXSecurityObj;
using IxteZa;
using PrinoTec;
using ZENRETIXCommunity;
using ZENRETIXSharedConstants;

#pragma warning disable 1591

public partial class controls_student_data_ne : System.Web.UI.UserControl
{
    /// <summary>
    /// A pStuRefNum of "0" sends the handler down the new-student path; any other value updates
    /// that student. All values are read before the main SQL batches are built, so a
    /// FormatException from ToSqlNumber or a Convert call in that phase stops the handler before
    /// those batches run. Five exits skip the shared reload tail at the bottom: the next-year
    /// popup, a rejected StuRefNum change, the concurrency alert, the wizard redirect, and any
    /// exception.
    /// </summary>
    protected void btn_save_Click(object sender, EventArgs e)
    {
        // When the building has already moved up and this is a new student, the first click saves
        // nothing. It sets hdn_NewStudent to "0", refreshes the panel and shows the next-year
        // popup, so a later postback carrying "0" gets past this check and saves.
        if (hdn_BuildingHasBeenMovedUp.Value == "1" && hdn_NewStudent.Value == "1")
        {
            hdn_NewStudent.Value = "0";
            update_panel_students.Update();
            mpe_add_new_student_next_year.Show();
            return;
        }

        //SQL table name source: DEF_STUDENTS
        String dtb_students = SqlTableDefinitions.GetAYearTablename("Students");

        //SQL table name source: DEF_STUDENTBUS
        String dtb_studentbusinfo = SqlTableDefinitions.GetAYearTablename("studentbusinfo");

        //SQL table name source: DEF_FEES
        String dtb_st_fees = SqlTableDefinitions.GetAYearTablename("StudentFees");

        //SQL table name source: DEF_FEES
        String dtb_st_fees_txns = SqlTableDefinitions.GetAYearTablename("StudentFeeTransactions");

        //SQL table name source: DEF_LUNCH
        String dtb_st_lunch = SqlTableDefinitions.GetAYearTablename("StudentLunch");

        //SQL table name source: DEF_LUNCH
        String dtb_st_lunch_txns = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");

        //SQL table name source: DEF_LUNCH
        String dtb_cf_txns = SqlTableDefinitions.GetAYearTablename("ContactFeeTransactions");

        //SQL table name source: DEF_LUNCH
        String dtb_cl_txns = SqlTableDefinitions.GetAYearTablename("ContactLunchTransactions");

        //SQL table name source: DEF_ALERTS
        String dtb_alert_config_att = SqlTableDefinitions.GetAYearTablename("ContactsAlertConfigurationAttendance");

        //SQL table name source: DEF_ALERTS
        String dtb_alert_config_grade = SqlTableDefinitions.GetAYearTablename("ContactsAlertConfigurationGrading");

        //SQL table name source: DEF_ALERTS
        String dtb_alert_config_msngsc = SqlTableDefinitions.GetAYearTablename("ContactsAlertConfigurationMissingScores");

        //SQL table name source: DEF_GRADING
        String dtb_sg_other = SqlTableDefinitions.GetAYearTablename("ScheduleGradesOther");

        //SQL table name source: DEF_LUNCH
        string dtb_purch_breakfast = SqlTableDefinitions.GetAYearTablename("PurchBreakfast");

        //SQL table name source: DEF_LUNCH
        string dtb_purch_lunch = SqlTableDefinitions.GetAYearTablename("PurchLunch");

        //SQL table name source: DEF_ATTENDANCE
        String dtb_att_last_location = SqlTableDefinitions.GetAYearTablename("AttLastLocation");

        //SQL table name source: DEF_STUDENTS
        SqlTableDefinitions.GetABuildingNumTablename("CustomFields_StudentData");

        // Each name here is resolved for the current year by GetAYearTablename. Most of these
        // names are used only by the StuRefNum renumbering batch further down, and a few also by
        // the new-student clearing calls. A table that stores StuRefNum but is missing from that
        // batch keeps the old number after a renumber.
        String dtb_removals = SqlTableDefinitions.GetAYearTablename("Removals");

        //SQL table name source: DEF_VISITLOG
        String dtb_visit_log_actions = SqlTableDefinitions.GetAYearTablename("VisitLog_Actions");

        //SQL table name source: DEF_VISITLOG
        String dtb_visit_log_main = SqlTableDefinitions.GetAYearTablename("VisitLog_Main");

        //SQL table name source: DEF_VISITLOG
        String dtb_visit_log_reasons = SqlTableDefinitions.GetAYearTablename("VisitLog_Reasons");

        //SQL table name source: DEF_ENROLLMENT
        String dtb_incoming_student_submission = SqlTableDefinitions.GetAYearTablename("IncomingStudentSubmissions");

        //SQL table name source: DEF_ENROLLMENT
        String dtb_incoming_student_submission_custom = SqlTableDefinitions.GetAYearTablename("IncomingStudentSubmissionsCustomFields");

        //SQL table name source: DEF_ATTENDANCE
        String dtb_attendance = SqlTableDefinitions.GetAYearTablename("Attendance");

        //SQL table name source: DEF_ALERTS
        String dtb_alert_config_lunchbal = SqlTableDefinitions.GetAYearTablename("StudentsAlertConfigurationLunchBalance");

        //SQL table name source: DEF_ALERTS
        String dtb_alert_config_att_student = SqlTableDefinitions.GetAYearTablename("StudentsAlertConfigurationAttendance");

        // This name and the other student alert-configuration names are used only when StuRefNum
        // is renumbered.
        String dtb_alert_config_grade_student = SqlTableDefinitions.GetAYearTablename("StudentsAlertConfigurationGrading");

        //SQL table name source: DEF_ALERTS
        String dtb_alert_config_msngsc_student = SqlTableDefinitions.GetAYearTablename("StudentsAlertConfigurationMissingScores");

        // Convert.ToInt16 returns 0 when the session value is null, and throws FormatException
        // when it is text that is not a number. The year feeds the schYear strings built below,
        // for example 2024 becomes "2425" and "24-25".
        Int16 currSchYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        // dt_BusInfoTable holds one row per location type, indexed in the same order as
        // ddl_location_type, and the text boxes show only the selected row. The visible values are
        // written back to that row first, so the bus insert loop later sees the user's last edits.
        // SelectedIndex must point at an existing row, and a value of -1 makes the indexer throw.
        int counter = ddl_location_type.SelectedIndex;
        dt_BusInfoTable.Rows[counter]["Description"] = txt_bus_location_description.Text;
        dt_BusInfoTable.Rows[counter]["RouteBusNumber"] = txt_route_bus_num.Text;
        dt_BusInfoTable.Rows[counter]["RouteBusDriver"] = txt_route_bus_driver.Text;
        dt_BusInfoTable.Rows[counter]["ShuttleBus"] = txt_shuttle_bus.Text;
        dt_BusInfoTable.Rows[counter]["ShuttleBusDriver"] = txt_shuttle_bus_driver.Text;
        dt_BusInfoTable.Rows[counter]["AuthorizedBy"] = txt_authorized_by.Text;
        dt_BusInfoTable.Rows[counter]["DateAuthorized"] = txt_date_authorized.Text;
        dt_BusInfoTable.Rows[counter]["BusNote"] = txt_bus_note.Text;
        dt_BusInfoTable.Rows[counter]["RouteBusPickupTimeAM"] = txt_route_bus_pickup_time_am.Text;
        dt_BusInfoTable.Rows[counter]["RouteBusPickupLocationAM"] = txt_route_bus_pickup_location_am.Text;
        dt_BusInfoTable.Rows[counter]["RouteBusPickupTimePM"] = txt_route_bus_pickup_time_pm.Text;
        dt_BusInfoTable.Rows[counter]["RouteBusPickupLocationPM"] = txt_route_bus_pickup_location_pm.Text;
        dt_BusInfoTable.Rows[counter]["HardSurfacePickupTimeAM"] = txt_hard_surface_pickup_time_am.Text;
        dt_BusInfoTable.Rows[counter]["HardSurfacePickupLocationAM"] = txt_hard_surface_pickup_location_am.Text;
        dt_BusInfoTable.Rows[counter]["HardSurfacePickupTimePM"] = txt_hard_surface_pickup_time_pm.Text;
        dt_BusInfoTable.Rows[counter]["HardSurfacePickupLocationPM"] = txt_hard_surface_pickup_location_pm.Text;
        // Storing the table in session keeps these edits across postbacks even if the save is
        // stopped by the concurrency check.
        SessionBusInfoTable = dt_BusInfoTable; //Put values in Session

        // These master-page controls are needed only at the end of the new-student path, where the
        // edit-contacts link is enabled and the quick-links panel is refreshed.
        ContentPlaceHolder cph_right = (ContentPlaceHolder)this.Page.Master.FindControl("ContentPlaceHolder_right");
        HyperLink hpl_edit_contacts = (HyperLink)cph_right.FindControl("hpl_EditContacts");
        UpdatePanel up_quick_links = (UpdatePanel)cph_right.FindControl("up_QuickLinks");

        // Navigation and filter controls are turned back on here before any save logic runs, so
        // they stay enabled on every later exit, including the concurrency-failure reload.
        wc_students.Enabled = true;
        btn_previous_student.Enabled = true;
        btn_next_student.Enabled = true;
        btn_sturefnum.Enabled = true;
        ddl_grades.Enabled = true;
        ddl_contact.Enabled = true;
        txt_contact_description.Enabled = true;

        //Check Student Grade and Name original values against controls to see if they've changed.
        String stu_update_date = txt_student_update_date.Text;
        // Both timestamps are kept as the exact text the form loaded. The concurrency check
        // compares them as strings with fresh values formatted by DATE_FORMAT, so any change in
        // format on either side makes every save look like a conflict.
        String contact_update_date = txt_stucontactrefother_update_date.Text;
        String orign_name = hdn_name_original.Value;
        string orign_grade = hdn_grade_original.Value;
        String ddl_grades_value = ddl_grades.SelectedValue;

        // Most text fields follow this pattern: trim, and if something is left, run it through
        // StringCleaner and wrap it in single quotes; otherwise use the bare keyword NULL. The
        // resulting strings are pasted straight into the SQL, so the quotes are part of the value
        // and must not be added again.
        String last_name = txt_last_name.Text.Trim();
        if (last_name != "")
        {
            last_name = "'" + Common_thread_safe.StringCleaner(last_name) + "'";
        }
        else
        {
            last_name = "NULL";
        }
        String first_name = txt_first_name.Text.Trim();
        if (first_name != "")
        {
            first_name = "'" + Common_thread_safe.StringCleaner(first_name) + "'";
        }
        else
        {
            first_name = "NULL";
        }
        String middle_name = txt_middle_name.Text.Trim();
        if (middle_name != "")
        {
            middle_name = "'" + Common_thread_safe.StringCleaner(middle_name) + "'";
        }
        else
        {
            middle_name = "NULL";
        }
        String suffix = txt_suffix_name.Text.Trim();
        if (suffix != "")
        {
            suffix = "'" + Common_thread_safe.StringCleaner(suffix) + "'";
        }
        else
        {
            suffix = "NULL";
        }
        // Dropdown values are used as selected. Gender is quoted when the SQL is built, but both
        // homerooms go in unquoted, so their list values have to be valid SQL numbers.
        String gender = ddl_gender.SelectedValue;
        String homeroom = ddl_advisor.SelectedValue;
        String homeroom2 = ddl_advisor2.SelectedValue;

        String grade = ddl_student_grade.SelectedValue;
        // new_name joins the raw, untrimmed boxes as "Last, First Middle Suffix". With "Smith" and
        // "Ann" and empty middle and suffix, it becomes "Smith, Ann" followed by two spaces. The
        // hidden original must be built the same way, or every save is logged as a name change.
        String new_name = txt_last_name.Text + ", " + txt_first_name.Text + " " + txt_middle_name.Text + " " + txt_suffix_name.Text;
        bool lastName_updated = false;
        if (new_name != orign_name)
        {
            lastName_updated = true;
        }

        // The kindergarten group can be replaced with "0" further down, depending on the grade.
        String kgroup = ddl_kindergarten_group.SelectedValue;
        String adultPriceGroup = ddl_price_group.SelectedValue;
        // The original price group is compared with the new selection in the adult price-group
        // step. Meal transactions are rewritten only when the two differ and the grade is adult.
        string adultPriceGroupOriginal = hdn_adult_price_group_original.Value;
        // The building number the record was loaded with. It is compared with the new selection
        // only to write a warning-log entry when the building changes.
        String dbBuildingNumber = hdn_zenretix_building_number_original.Value;
        //Log a message if the grade or name changed
        bool grade_updated = false;
        // The comparison uses the dropdown text before "Adult" is mapped to "98". For example,
        // original "5" and selected "6" set grade_updated, which later triggers LoadGrades, a
        // warning-log entry and a different way of reselecting the student.
        if (grade != orign_grade)
        {
            grade_updated = true;
        }

        //Get user name
        String currUser = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        //Check if grade is changing to Adult (98)
        if (grade == "Adult")
        {
            // After this mapping every later check and SQL statement uses the numeric code, which
            // is why the price-group step and the dropdown switch below test for "98".
            grade = "98";
            //Check if grade was changed to adult
            if (grade_updated)
            {
                string effectiveDate = "1900/01/01";
                // Only a grade that changed to Adult triggers this lunch-status change, with code
                // "A" and a fixed effective date. The call runs before the concurrency check and
                // before the update or insert path is chosen. Convert.ToInt64 needs pStuRefNum to
                // be numeric text.
                Lunch.StudentLunchStatusChange(System.Convert.ToInt64(pStuRefNum), "A", effectiveDate, currUser);
            }
        }

        //Kindergarten Group may only be specified for grade Pre-K or K.
        if (System.Convert.ToInt32(grade) > 0)
        {
            // Convert.ToInt32 throws if the grade value is not numeric, which is why "Adult" was
            // mapped first. Grade "3" forces kgroup to "0", while grades of 0 or below keep the
            // selected group.
            kgroup = "0";
        }

        //StateReportingBuildingNumber
        String stateReportingBuildingNumber = ddl_state_reporting_building_number.SelectedValue;
        if (stateReportingBuildingNumber != "")
        {
            // The dropdown value is quoted without StringCleaner; an empty selection stores NULL.
            stateReportingBuildingNumber = "'" + stateReportingBuildingNumber + "'";
        }
        else
        {
            stateReportingBuildingNumber = "NULL";
        }

        //Building number
        String zenretix_building_number = ddl_zenretix_building_number.SelectedValue;

        //General Info
        String comments = Common_thread_safe.SanitizeRadEditorHtml(rad_txt_comments.Content);
        // Rich-text content is first reduced by SanitizeRadEditorHtml, then trimmed, then cleaned
        // and quoted. Trimming after sanitizing means markup that sanitizes to whitespace still
        // becomes NULL.
        comments = comments.Trim();
        if (comments != "")
        {
            comments = "'" + Common_thread_safe.StringCleaner(comments) + "'";
        }
        else
        {
            comments = "NULL";
        }

        //Teacher Comments
        var teacherComments = Common_thread_safe.SanitizeRadEditorHtml(rad_txt_teacher_comments.Content);
        // The resulting literal is used again when the update picks the NotificationDate value, so
        // it must stay "NULL" exactly when the box is empty.
        teacherComments = teacherComments.Trim();
        if (teacherComments != "")
        {
            teacherComments = "'" + Common_thread_safe.StringCleaner(teacherComments) + "'";
        }
        else
        {
            teacherComments = "NULL";
        }

        //Confidential Comments
        var confidentialComments = Common_thread_safe.SanitizeRadEditorHtml(rad_txt_confidential_comments.Content);
        confidentialComments = confidentialComments.Trim();
        if (confidentialComments != "")
        {
            confidentialComments = "'" + Common_thread_safe.StringCleaner(confidentialComments) + "'";
        }
        else
        {
            confidentialComments = "NULL";
        }

        //Special Ed Comments
        var specialed_comments = cb_share_special_ed_comment_with_teachers.Checked;

        // Here the raw content is trimmed before sanitizing. A result of exactly "<br />" is
        // treated as empty, so the column is set to NULL instead of storing a lone line break.
        String special_ed_comments = Common_thread_safe.SanitizeRadEditorHtml(rad_txt_special_ed_comments.Content.Trim());
        if (special_ed_comments == "<br />")
        {
            special_ed_comments = "";
        }
        if (special_ed_comments != "")
        {
            special_ed_comments = "'" + Common_thread_safe.StringCleaner(special_ed_comments) + "'";
        }
        else
        {
            special_ed_comments = "NULL";
        }

        //'New' Student Ref Number
        String new_sturefnum = txt_sturefnum.Text;
        //'Old' Student Ref Number
        String old_sturefnum = txt_original_sturefnum.Text;

        // st_id is the student ID text. The update path uses it to reselect the student in
        // wc_students after LoadStudents rebuilds the list.
        String st_id = txt_student_id.Text;
        // Checkbox values are later pasted into the SQL through bool.ToString(), which gives
        // "True" or "False". MySQL reads these as its TRUE and FALSE keywords, so boolean columns
        // get 1 or 0.
        Boolean is_active = cb_active.Checked;
        Boolean attendance = cb_attendance.Checked;
        Boolean attendance_summer = cb_attendance_summer.Checked;
        Boolean state_report = cb_state_report.Checked;
        Boolean rank = cb_rank.Checked;
        Boolean honor_roll = cb_honor_roll.Checked;
        Boolean high_ability_participant = cb_high_ability_participant.Checked;
        Boolean special_considerations = cb_special_considerations.Checked;
        Boolean high_ability_learner = cb_high_ability_learner.Checked;
        Boolean honors_or_ap = cb_honors_or_ap.Checked;
        Boolean single_parent = cb_single_parent.Checked;
        Boolean nonpublic_targeted_assistance = cb_nonpublic_targeted_assistance.Checked;
        Boolean military_connected_status = cb_military_connected_status.Checked;
        Boolean unaccompanied_youth = cb_unaccompanied_youth.Checked;
        Boolean directory_information_opt_out = cb_directory_information_opt_out.Checked;
        bool metStateGraduationRequirements = cb_met_state_graduation_requirements.Checked;
        String postgraduation_activity = ddl_postgraduation_activity.SelectedValue;
        String postgraduation_activity_determination = ddl_postgraduation_activity_determination.SelectedValue;
        String expectedHighSchoolOfGraduation = rcb_school.SelectedValue;
        // An empty school selection is stored as the quoted string '0', not NULL, because the SQL
        // wraps this value in quotes.
        if (expectedHighSchoolOfGraduation == "")
        {
            expectedHighSchoolOfGraduation = "0";
        }
        String birth_date = txt_birth_date.Text;
        birth_date = birth_date.Trim();
        // Besides a blank box, the two all-zero date patterns also store NULL instead of being
        // reformatted.
        if ((birth_date != "") && (birth_date != "0/0/0000") && (birth_date != "00/00/0000"))
        {
            // ReformatDateForMySQL converts the form's date text for MySQL and the result is then
            // quoted. Most date fields below repeat this step: trim, reformat and quote, or use
            // NULL when blank.
            birth_date = Common_thread_safe.ReformatDateForMySQL(birth_date);
            birth_date = "'" + birth_date + "'";
        }
        else
        {
            birth_date = "NULL";
        }
        String grad_date = txt_grad_date.Text;
        grad_date = grad_date.Trim();
        if (grad_date != "")
        {
            grad_date = Common_thread_safe.ReformatDateForMySQL(grad_date);
            grad_date = "'" + grad_date + "'";
        }
        else
        {
            grad_date = "NULL";
        }

        String grad_year = txt_grad_year.Text;
        grad_year = grad_year.Trim();
        if (grad_year == "")
        {
            grad_year = "NULL";
        }
        else
        {
            // ToSqlNumber turns the text into an invariant-culture number, so " 2025 " becomes
            // 2025. Text that is not a number throws FormatException here, before the save batches
            // run.
            grad_year = ToSqlNumber(grad_year);
        }

        String st_uname = txt_stu_uname.Text;
        st_uname = st_uname.Trim();
        if (st_uname != "")
        {
            st_uname = "'" + Common_thread_safe.StringCleaner(st_uname) + "'";
        }
        else
        {
            st_uname = "NULL";
        }
        String st_password = txt_password.Text;
        st_password = st_password.Trim();
        // With passwords_Privs equal to 3, the update leaves StudentPassword out entirely, while a
        // new student still gets an empty string. Otherwise a non-empty box is encrypted and
        // quoted. An empty box writes an empty string rather than NULL, replacing the stored
        // value.
        if (passwords_Privs == 3) //'Passwords are read only, do not update..
        {
            st_password = "''";
        }
        else
        {
            if (st_password != "")
            {
                // EcryptPassword is given the student application ID from AppAESIDs. The encrypted
                // text is then cleaned and quoted like any other text value.
                String st_password_hash = AESEncryption.EcryptPassword(st_password, (Int16)AESEncryption.AppAESIDs.Student);
                st_password = "'" + Common_thread_safe.StringCleaner(st_password_hash) + "'";
            }
            else
            {
                st_password = "''";
            }
        }

        String birth_sex = ddl_birth_sex.SelectedValue;
        if (birth_sex != "")
        {
            birth_sex = "'" + Common_thread_safe.StringCleaner(birth_sex) + "'";
        }
        else
        {
            birth_sex = "NULL";
        }
        String email = txt_email.Text;
        email = email.Trim();
        if (email != "")
        {
            email = "'" + Common_thread_safe.StringCleaner(email) + "'";
        }
        else
        {
            email = "NULL";
        }

        String email2 = txt_email2.Text;
        email2 = email2.Trim();
        if (email2 != "")
        {
            email2 = "'" + Common_thread_safe.StringCleaner(email2) + "'";
        }
        else
        {
            email2 = "NULL";
        }

        var cell_number = txt_cell_number.Text.Trim();
        // Although we save more than just cell numbers in this field, they would also be contained in
        // the contacts table... so we can't save this one directly to the db. Instead, we need to turn
        // into a used SMS gateway in the event the user marked the field as an SMS contact.
        var cell_number_as_gateway = "NULL";

        if (cell_number != "")
        {
            cell_number = "'" + Common_thread_safe.StringCleaner(cell_number) + "'";
            // A phone number turns into an SMS gateway value only when PhoneSMS returns something
            // IsValidEmailAddress accepts; anything else leaves SMS_Gateway as NULL. The out
            // parameter of GetPhoneSMSGateway is discarded.
            cell_number_as_gateway = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(cell_number), out string _);
            cell_number_as_gateway = Common_thread_safe.IsValidEmailAddress(cell_number_as_gateway) ? "'" + cell_number_as_gateway + "'" : "NULL";
        }
        else
        {
            cell_number = "NULL";
        }

        // These four flags go straight into IsSMS, IsEmergency, IsGeneralInfo and IsStudentRelated
        // on the other-data row. They are saved even when the phone box is empty.
        Boolean cell_is_SMS = cb_student_phone_IsSMS.Checked;
        Boolean cell_is_Emergency = cb_student_phone_IsEmergency.Checked;
        Boolean cell_is_GeneralInfo = cb_student_phone_IsGeneralInfo.Checked;
        Boolean cell_is_StudentRelated = cb_student_phone_IsStudentRelated.Checked;
        String msg_lang = ddl_MSG_Lang.SelectedValue.ToString().Trim();
        if (msg_lang == "")
        {
            // A blank message-center language falls back to en-US, so MessageCenterLang is never
            // stored empty.
            msg_lang = "en-US";
        }

        String license_plate_number = txt_license_plate_number.Text.Trim();
        if (license_plate_number != "")
        {
            license_plate_number = "'" + Common_thread_safe.StringCleaner(license_plate_number) + "'";
        }
        else
        {
            license_plate_number = "NULL";
        }

        String ssn = txt_ssn.Text;
        ssn = ssn.Trim();
        if (ssn != "")
        {
            //'Don't want to strip dashes in appropriate places.
            ssn = "'" + MySqlHelper.EscapeString(ssn) + "'";
        }
        else
        {
            ssn = "NULL";
        }

        String marss_id = txt_marss_id.Text;
        marss_id = marss_id.Trim();
        if (marss_id != "")
        {
            marss_id = "'" + MySqlHelper.EscapeString(marss_id) + "'";
        }
        else
        {
            marss_id = "NULL";
        }

        String state_id = txt_state_id.Text;
        state_id = state_id.Trim();
        if (state_id != "")
        {
            state_id = "'" + MySqlHelper.EscapeString(state_id) + "'";
        }
        else
        {
            state_id = "NULL";
        }

        String locker = txt_locker.Text;
        locker = locker.Trim();
        if (locker != "")
        {
            locker = "'" + MySqlHelper.EscapeString(locker) + "'";
        }
        else
        {
            locker = "NULL";
        }

        String combo = txt_combo.Text;
        combo = combo.Trim();
        if (combo != "")
        {
            combo = "'" + MySqlHelper.EscapeString(combo) + "'";
        }
        else
        {
            combo = "NULL";
        }

        String bus = txt_bus.Text;
        bus = bus.Trim();
        // The bus number is cleaned but never turned into NULL. The SQL always wraps it in quotes,
        // so an empty box stores an empty string.
        bus = Common_thread_safe.StringCleaner(bus); //'Make sure' that the '"' mark is removed...

        String resident_status = ddl_resident_status.SelectedValue;
        resident_status = resident_status.Trim();
        if (resident_status == "")
        {
            // A blank resident status becomes 0 because the value is inserted unquoted.
            resident_status = "0";
        }

        String resident_district = txt_resident_district.Text;
        // The resident and attending district texts are written only by the update path. A new
        // student gets the defaults read further down instead.
        resident_district = MySqlHelper.EscapeString(resident_district.Trim());

        String attending_district = txt_attending_district.Text;
        attending_district = MySqlHelper.EscapeString(attending_district.Trim());
        //Student Accountable Building
        String accountable_building = txt_accountable_building.Text;
        accountable_building = accountable_building.Trim();
        if (accountable_building == "")
        {
            // Blank numeric boxes do not all map the same way. Accountable building, transported
            // and FTE become 0, while grad year, special-ed percentage and ethnicity become NULL.
            // Non-blank values all pass through ToSqlNumber.
            accountable_building = "0";
        }
        else
        {
            accountable_building = ToSqlNumber(accountable_building);
        }
        String school_of_residence = txt_school_of_residence.Text;
        school_of_residence = MySqlHelper.EscapeString(school_of_residence.Trim());
        //Transport
        String transported = txt_transported.Text;
        transported = transported.Trim();
        if (transported == "")
        {
            transported = "0";
        }
        else
        {
            transported = ToSqlNumber(transported);
        }

        String fte = txt_fte.Text;
        fte = fte.Trim();
        if (fte == "")
        {
            fte = "0";
        }
        else
        {
            fte = ToSqlNumber(fte);
        }

        //METag number
        String mn_tagnumber = ddl_tag.SelectedValue.Trim();
        if (mn_tagnumber == "")
        {
            // A blank tag selection becomes NULL; any other value is inserted unquoted.
            mn_tagnumber = "NULL";
        }

        Boolean ineligible_activity_entry = cb_ineligible_activity_entry.Checked;
        Boolean ineligible_activity_participation = cb_ineligible_activity_participation.Checked;

        String ineligible_activity_comments = Common_thread_safe.SanitizeRadEditorHtml(rad_txt_ineligible_activity_comments.Content.Trim());
        ineligible_activity_comments = ineligible_activity_comments.Trim();
        if (ineligible_activity_comments != "")
        {
            ineligible_activity_comments = "'" + Common_thread_safe.StringCleaner(ineligible_activity_comments) + "'";
        }
        else
        {
            ineligible_activity_comments = "NULL";
        }

        String legal_last_name = (txt_legal_last_name.Text.Trim());
        if (legal_last_name != "")
        {
            // The four legal-name fields use the same quote-or-NULL pattern as the display names,
            // and are stored in separate columns.
            legal_last_name = "'" + Common_thread_safe.StringCleaner(legal_last_name) + "'";
        }
        else
        {
            legal_last_name = "NULL";
        }

        String legal_first_name = txt_legal_first_name.Text.Trim();
        if (legal_first_name != "")
        {
            legal_first_name = "'" + Common_thread_safe.StringCleaner(legal_first_name) + "'";
        }
        else
        {
            legal_first_name = "NULL";
        }

        String legal_middle_name = txt_legal_middle_name.Text.Trim();
        if (legal_middle_name != "")
        {
            legal_middle_name = "'" + Common_thread_safe.StringCleaner(legal_middle_name) + "'";
        }
        else
        {
            legal_middle_name = "NULL";
        }

        String legal_suffix_name = txt_legal_suffix_name.Text.Trim();
        if (legal_suffix_name != "")
        {
            legal_suffix_name = "'" + Common_thread_safe.StringCleaner(legal_suffix_name) + "'";
        }
        else
        {
            legal_suffix_name = "NULL";
        }

        Boolean is_special_ed = cb_special_ed.Checked;
        bool iep = cb_iep.Checked;
        bool has_504 = false;
        // The 504 flag and date come from the controls suffixed _orig. These are the only source
        // for IsHas504Plan and Has504PlanDate in both the update and the inserts.
        has_504 = cb_504_plan_orig.Checked;
        Boolean special_ed_school_aged_indicator = cb_school_aged_indicator.Checked;
        Boolean special_ed_surrogate_appointed = cb_surrogate_appointed.Checked;
        Boolean special_ed_alt_assessment = cb_alternative_assessment.Checked;
        Int32 iep_value = 0;
        // Convert.ToInt32 on a bool gives 1 for true and 0 for false, so IepValue is stored as a
        // number, not as the TRUE or FALSE keyword.
        iep_value = Convert.ToInt32(iep);

        String special_ed_date = "";
        special_ed_date = txt_special_ed_date.Text;
        special_ed_date = special_ed_date.Trim();
        if (special_ed_date != "")
        {
            special_ed_date = Common_thread_safe.ReformatDateForMySQL(special_ed_date);
            special_ed_date = "'" + special_ed_date + "'";
        }
        else
        {
            special_ed_date = "NULL";
        }
        String iep_date = txt_iep_date.Text;
        iep_date = iep_date.Trim();
        if (iep_date != "")
        {
            iep_date = Common_thread_safe.ReformatDateForMySQL(iep_date);
            iep_date = "'" + iep_date + "'";
        }
        else
        {
            iep_date = "NULL";
        }
        String has_504_date = "";
        has_504_date = txt_504_plan_date_orig.Text;
        has_504_date = has_504_date.Trim();
        if (has_504_date != "")
        {
            has_504_date = Common_thread_safe.ReformatDateForMySQL(has_504_date);
            has_504_date = "'" + has_504_date + "'";
        }
        else
        {
            has_504_date = "NULL";
        }

        String special_ed_exit_date = txt_special_ed_exit_date.Text;
        special_ed_exit_date = special_ed_exit_date.Trim();
        if (special_ed_exit_date != "")
        {
            special_ed_exit_date = Common_thread_safe.ReformatDateForMySQL(special_ed_exit_date);
            special_ed_exit_date = "'" + special_ed_exit_date + "'";
        }
        else
        {
            special_ed_exit_date = "NULL";
        }

        String special_ed_percentage = txt_special_ed_percentage.Text;
        special_ed_percentage = special_ed_percentage.Trim();
        if (special_ed_percentage == "")
        {
            special_ed_percentage = "NULL";
        }
        else
        {
            special_ed_percentage = ToSqlNumber(special_ed_percentage);
        }

        String primary_disability = ddl_primary_disability.SelectedValue;
        if (primary_disability == "")
        {
            // Only primary disability gets a NULL for an empty selection. The other special-ed
            // dropdowns below are inserted unquoted exactly as selected.
            primary_disability = "NULL";
        }
        // Related services, placement type, setting, placement reason and exit reason go into the
        // SQL without quotes, so their list values must be numbers or other valid SQL.
        String special_ed_related_services = ddl_related_services.SelectedValue;
        String special_ed_placement_type = ddl_placement_type.SelectedValue;
        String special_ed_setting = ddl_setting_original.SelectedValue;
        String special_ed_placement_reason = ddl_placement_reason.SelectedValue;
        String special_ed_exit_reason = ddl_exit_reason.SelectedValue;

        String birthplace = txt_birth_place.Text;
        birthplace = birthplace.Trim();
        if (birthplace != "")
        {
            birthplace = "'" + Common_thread_safe.StringCleaner(birthplace) + "'";
        }
        else
        {
            birthplace = "NULL";
        }
        // Birth country is quoted when the SQL is built but not cleaned, so it relies on the
        // dropdown's own values.
        String birth_country = ddl_birth_country.SelectedValue;

        String entry_date_nclb = txt_entry_date_district.Text;
        entry_date_nclb = entry_date_nclb.Trim();
        if (entry_date_nclb != "")
        {
            entry_date_nclb = Common_thread_safe.ReformatDateForMySQL(entry_date_nclb);
            entry_date_nclb = "'" + entry_date_nclb + "'";
        }
        else
        {
            entry_date_nclb = "NULL";
        }

        String entry_date_school = txt_entry_date_school.Text;
        entry_date_school = entry_date_school.Trim();
        if (entry_date_school != "")
        {
            entry_date_school = Common_thread_safe.ReformatDateForMySQL(entry_date_school);
            entry_date_school = "'" + entry_date_school + "'";
        }
        else
        {
            entry_date_school = "NULL";
        }

        String immigrant_indicator = ddl_immigrant.SelectedValue;
        // Immigrant indicator, migrant and homeless are taken from dropdowns and inserted
        // unquoted.
        String migrant = ddl_migrant.SelectedValue;
        String migrant_date = txt_migrant_date.Text;
        migrant_date = migrant_date.Trim();
        if (migrant_date != "")
        {
            migrant_date = Common_thread_safe.ReformatDateForMySQL(migrant_date);
            migrant_date = "'" + migrant_date + "'";
        }
        else
        {
            migrant_date = "NULL";
        }

        Boolean migrant_duration_is_NULL = (txt_migrant_duration.Text == "") ? true : false;

        String homeless = ddl_homeless.SelectedValue;
        String last_school_attended = txt_last_school_attended.Text;
        last_school_attended = last_school_attended.Trim();
        if (last_school_attended != "")
        {
            last_school_attended = "'" + Common_thread_safe.StringCleaner(last_school_attended) + "'";
        }
        else
        {
            last_school_attended = "NULL";
        }

        // cb_immigrant feeds IsImmigrant on the other-data row, separately from the
        // ImmigrantIndicator dropdown stored on the student row.
        Boolean immigrant = cb_immigrant.Checked;
        Boolean is_foreign_exchange_student = cb_foreign_exchange_student.Checked;

        String immigrant_date = txt_immigrant_date.Text;
        immigrant_date = immigrant_date.Trim();

        if (immigrant_date != "")
        {
            immigrant_date = Common_thread_safe.ReformatDateForMySQL(immigrant_date);
            immigrant_date = "'" + immigrant_date + "'";
        }
        else
        {
            immigrant_date = "NULL";
        }

        String immigrant_from = txt_immigrant_from.Text;
        immigrant_from = immigrant_from.Trim();
        if (immigrant_from != "")
        {
            // The immigrant-from text is escaped with MySqlHelper.EscapeString and quoted, or
            // becomes NULL when blank.
            immigrant_from = "'" + MySqlHelper.EscapeString(immigrant_from) + "'";
        }
        else
        {
            immigrant_from = "NULL";
        }

        //Title
        //'Title 1 Participation
        //'Private School Proportionate Service
        //'Title 1 Assistance (Proportionate Share set in Lic_Specs)
        Boolean cb_title_three_val = cb_title_three.Checked;
        Boolean cb_title_one_reading_val = cb_title_one_reading.Checked;
        Boolean cb_title_one_math_val = cb_title_one_math.Checked;
        Boolean cb_title_one_science_val = cb_title_one_science.Checked;
        Boolean cb_title_one_soc_studies_val = cb_title_one_soc_studies.Checked;
        Boolean cb_title_one_social_work_val = cb_title_one_social_work.Checked;
        Boolean cb_title_one_guidance_counseling_val = cb_title_one_guidance_counseling.Checked;
        Boolean cb_title_one_health_dental_val = cb_title_one_health_dental.Checked;
        Boolean cb_title_one_early_child_ed_val = cb_title_one_early_child_ed.Checked;
        Boolean cb_title_one_voc_career_val = cb_title_one_voc_career.Checked;
        Boolean cb_title_one_other_val = cb_title_one_other.Checked;
        Boolean lep_participation = cb_lep_participation.Checked;
        Boolean lep_eligibility = cb_lep_eligibility.Checked;
        Boolean is_lep_tested_proficient_on_screener = cb_lep_tested_proficient_on_screener.Checked;
        String el_placement_date = txt_el_placement_date.Text;
        el_placement_date = el_placement_date.Trim();
        if (el_placement_date != "")
        {
            el_placement_date = Common_thread_safe.ReformatDateForMySQL(el_placement_date);
            el_placement_date = "'" + el_placement_date + "'";
        }
        else
        {
            el_placement_date = "NULL";
        }

        String el_begin_date = txt_el_begin_date.Text;
        el_begin_date = el_begin_date.Trim();
        if (el_begin_date != "")
        {
            el_begin_date = Common_thread_safe.ReformatDateForMySQL(el_begin_date);
            el_begin_date = "'" + el_begin_date + "'";
        }
        else
        {
            el_begin_date = "NULL";
        }

        String el_exit_date = txt_el_exit_date.Text;
        el_exit_date = el_exit_date.Trim();
        if (el_exit_date != "")
        {
            el_exit_date = Common_thread_safe.ReformatDateForMySQL(el_exit_date);
            el_exit_date = "'" + el_exit_date + "'";
        }
        else
        {
            el_exit_date = "NULL";
        }

        String lep_duration = ddl_lep_duration.SelectedValue;
        // Unlike most dropdowns, the redesignated value is always quoted, so an empty selection
        // stores an empty string rather than NULL.
        String lep_redesignated = "'" + ddl_lep_redesignated.SelectedValue + "'";
        String english_learner_status = ddl_english_learner_status.SelectedValue;
        String language_instruction_program_service = ddl_language_instruction_program_service.SelectedValue;
        // The language code is written unquoted by the update and quoted by the inserts. An empty
        // selection gets the default shown on the next line in both cases.
        String langnces = wc_language.SelectedValue;
        if (langnces == "") { langnces = "1290"; } // defaults to "Unknown" MN language code.
        // Hispanic comes straight from its dropdown through Convert.ToInt16, which throws on a
        // value that is not a number. Each other race value is produced by
        // Convert_MN_Boolean_To_SQL from a checkbox and the name of the matching column.
        Int16 race_hispanic = System.Convert.ToInt16(ddl_hispanic.SelectedValue);
        Int16 race_indian = Convert_MN_Boolean_To_SQL(cb_american_indian.Checked, "EthnicityIndian");
        Int16 race_asian = Convert_MN_Boolean_To_SQL(cb_asian.Checked, "EthnicityAsian");
        Int16 race_black = Convert_MN_Boolean_To_SQL(cb_black.Checked, "EthnicityBlack");
        Int16 race_pacific = Convert_MN_Boolean_To_SQL(cb_pacific.Checked, "EthnicityPacificIslander");
        Int16 race_white = Convert_MN_Boolean_To_SQL(cb_white.Checked, "EthnicityWhite");
        String ethnicity = txt_ethnicity.Text.Trim();

        if (ethnicity == "")
        {
            ethnicity = "NULL";
        }
        else
        {
            // Ethnicity is stored in the Race column as a number, or NULL when the box is blank.
            ethnicity = ToSqlNumber(ethnicity);
        }

        //For MN_UD.
        string studentResidentDistrictString = Student.GetStudentDefaultResDistAsString();
        string studentAttendingDistrictString = Student.GetStudentDefaultResDistAsString();
        // New records, in this year and next year, get MN_MigrantIndicator 0 and the default
        // transportation code. The update path does not touch either column.
        Int16 studentMigrantIndicator = 0;
        var studentTransportationCode = Student.GetStudentDefaultTransportationCode();

        // eventStuRefNum starts as the current number and is replaced with the generated one in
        // the new-student path before RalvoBexEvents logs it.
        String eventStuRefNum = pStuRefNum;

        //connection to close for ralvobex events
        MySqlConnection newConn = new MySqlConnection(DataAccess.ConnectionString());

        //Build the proper school year value from Session("schoolSpecsYear")
        String schYear = string.Format("{0:00}{1:00}", currSchYear % 100, (currSchYear + 1) % 100);

        //Check for Update
        if (pStuRefNum != "0")
        {
            //It's an existing student => Update record
            String update_date_query = "SELECT DATE_FORMAT(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate , GeneralStateID FROM " + dtb_students + " WHERE StuRefNum = " + pStuRefNum + ";";
            // DATE_FORMAT gives the month and day without leading zeros, a four-digit year, a
            // 24-hour time and an AM or PM marker. It must match the text the form loaded exactly.
            // Rows[0] throws if no student row exists for pStuRefNum.
            System.Data.DataTable dt_update_date = DataAccess.RunSqlQuerywithDataTable(update_date_query);   //validated

            // The other-data row has its own UpdateDate, so a change to either table by another
            // user is caught.
            String query_update_date = "SELECT DATE_FORMAT(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + student_contact_ref_other_table_name + " WHERE StuRefNum = " + pStuRefNum + ";";
            System.Data.DataTable dt_query_update_date = DataAccess.RunSqlQuerywithDataTable(query_update_date);   //validated

            // Both rows are read before anything is written. A missing row in either table throws
            // here, and nothing from this path has been saved yet.
            var udt = dt_update_date.Rows[0]["UpdateDate"].ToString();
            var quddt = dt_query_update_date.Rows[0]["UpdateDate"].ToString();

            // The stored state ID is kept so a changed ID can clear the RalvoBex resources under
            // the old one.
            var oldStateId = dt_update_date.Rows[0]["GeneralStateID"].ToString();

            // Concurrency Check - Check if Lunch Status Changes
            if ((stu_update_date == udt) && (contact_update_date == quddt))
            {
                //'Check for changed Lunch Status
                String ddl_effective_date = txt_effective_date.Text;
                // When the original status is "A", the dropdown is ignored and the status is
                // treated as unchanged. Otherwise the dropdown wins. A change is recorded only if
                // an effective date was typed: original "P" with selection "F" and a date calls
                // StudentLunchStatusChange, while the same change with no date records nothing.
                String ddl_lunch_status_orig_value = hdn_lunch_status_code_original.Value;
                String control_ddl_lunch_status_value;
                if (ddl_lunch_status_orig_value == "A")
                {
                    control_ddl_lunch_status_value = "A";
                }
                else
                {
                    control_ddl_lunch_status_value = ddl_lunch_status.SelectedValue;
                }
                //If they don't match and the effective date is provided, log the status change
                if ((ddl_effective_date.Length > 0) && (control_ddl_lunch_status_value != ddl_lunch_status_orig_value))
                {
                    //'Reformat date for MySQL
                    ddl_effective_date = Common_thread_safe.ReformatDateForMySQL(ddl_effective_date);
                    // This call is separate from the combined batch below. It has already run even
                    // if the later batch fails or the StuRefNum change is rejected.
                    Lunch.StudentLunchStatusChange(System.Convert.ToInt64(pStuRefNum), control_ddl_lunch_status_value, ddl_effective_date, currUser);
                }

                //It's a new state id -- remove the RalvoBex resources of the old one
                if (txt_state_id.Text != oldStateId && oldStateId.Trim() != "")
                {
                    // The check compares the raw text box with the stored ID and runs only when a
                    // non-blank ID was already stored. Giving a student a first ID does not
                    // trigger it.
                    DataTable ralvoBexErrTbl = Reporting.createRalvoBexErrorLogDT();
                    var studentName = last_name + ", " + first_name;
                    ralvobex_ne.DeleteAllStudentRalvoBexResources(newConn, oldStateId, studentName, currUser, currSchYear, schYear, ref ralvoBexErrTbl);
                }

                //Build the DB update
                String sql = "UPDATE " + dtb_students + " SET LastName=" + last_name +
                    ", FirstName=" + first_name +
                    ", MiddleName=" + middle_name +
                    ", SuffixName=" + suffix +
                    ", LegalLastName=" + legal_last_name +
                    ", LegalFirstName=" + legal_first_name +
                    ", LegalMiddleName=" + legal_middle_name +
                    ", LegalSuffixName=" + legal_suffix_name +
                    ", GeneralStateID=" + state_id +
                    ", EllPlacementDate=" + el_placement_date +
                    ", EllBeginDate=" + el_begin_date +
                    ", EllExitDate=" + el_exit_date +
                    ", LockerNumber=" + locker +
                    ", LockerCombination=" + combo +
                    ", SocialSecurityNumber=" + ssn +
                    ", FTE=" + fte +
                    ", BusNumber='" + bus + "'" +
                    ", Homeroom=" + homeroom +
                    ", Homeroom2=" + homeroom2 +
                    ", Grade=" + grade +
                    ", TagNumber=" + mn_tagnumber +
                    ", AdultPriceGroupID=" + adultPriceGroup +
                    ", Gender='" + gender + "'" +
                    ", KindergartenGroup=" + kgroup +
                    ", ResidentStatus=" + resident_status +
                    ", ResidentDistrictStr='" + resident_district + "'" +
                    ", AttendingDistrictStr='" + attending_district + "'" +
                    ", AccountableBuilding=" + accountable_building +
                    ", SchoolOfResidenceStr='" + school_of_residence + "'" +
                    ", ExpectedHighSchoolOfGraduation='" + expectedHighSchoolOfGraduation + "'" +
                    ", Transported=" + transported +
                    ", IsIncludeInStateReporting=" + state_report.ToString() +
                    ", IsMember=" + is_active.ToString() +
                    ", IsRanked=" + rank.ToString() +
                    ", IsGifted=" + high_ability_participant.ToString() +
                    ", IsMilitaryConnectedStatus=" + military_connected_status.ToString() +
                    ", IsUnaccompaniedYouth=" + unaccompanied_youth.ToString() +
                    ", IsDirectoryInformationOptOut=" + directory_information_opt_out.ToString() +
                    ", MetStateGraduationRequirements=" + metStateGraduationRequirements.ToString() +
                    ", LepPart=" + lep_participation.ToString() +
                    ", LepEligibility=" + lep_eligibility.ToString() +
                    ", IsLepTestedProficientOnScreener=" + is_lep_tested_proficient_on_screener.ToString() +
                    ", LepDuration=" + lep_duration +
                    ", LepRedesignatedAsFluent=" + lep_redesignated +
                    ", EnglishLearnerStatus=" + english_learner_status +
                    ", LanguageInstructionProgramService='" + language_instruction_program_service + "'" +
                    ", Race=" + ethnicity +
                    ", IncludeInAttendance=" + attendance.ToString() +
                    ", IncludeInAttendanceSummer=" + attendance_summer.ToString() +
                    ", DateOfBirth=" + birth_date +
                    ", DBBuildingNumber=" + zenretix_building_number +
                    ", BuildingNumber=" + stateReportingBuildingNumber +
                    ", MN_TitleOneParticipation=" + cb_title_one_reading_val.ToString() +
                    ", IsSpecialEducation=" + is_special_ed.ToString() +
                    ", SpecialEducationDate=" + special_ed_date +
                    ", SpecialEdSchoolAgedIndicator= " + special_ed_school_aged_indicator.ToString() +
                    ", SpecialEdSurrogateAppointed= " + special_ed_surrogate_appointed.ToString() +
                    ", SpecialEdAlternativeAssessment= " + special_ed_alt_assessment.ToString() +
                    ", SpecialEdPercentage= " + special_ed_percentage +
                    ", PrimaryDisability= " + primary_disability +
                    ", SpecialEdRelatedServices= " + special_ed_related_services +
                    ", SpecialEdPlacementType= " + special_ed_placement_type +
                    ", SpecialEdSetting= " + special_ed_setting +
                    ", SpecialEdPlacementReason= " + special_ed_placement_reason +
                    ", SpecialEdExitDate= " + special_ed_exit_date +
                    ", SpecialEdExitReason= " + special_ed_exit_reason +
                    ", IepValue=" + iep_value.ToString() +
                    ", IepDate=" + iep_date +
                    ", IsInHonorRoll=" + honor_roll.ToString() +
                    ", Homeless=" + homeless +
                    ", ImmigrantIndicator=" + immigrant_indicator +
                    ", IsTitle3=" + cb_title_three_val.ToString() +
                    ", IsHas504Plan=" + has_504.ToString() +
                    ", Has504PlanDate=" + has_504_date +
                    ", IsTitle1Math=" + cb_title_one_math_val.ToString() +
                    ", IsTitle1Science=" + cb_title_one_science_val.ToString() +
                    ", IsTitle1SocialStudy=" + cb_title_one_soc_studies_val.ToString() +
                    ", IsTitle1SocialWork=" + cb_title_one_social_work_val.ToString() +
                    ", IsTitle1GuidanceCounseling=" + cb_title_one_guidance_counseling_val.ToString() +
                    ", IsTitle1Dental=" + cb_title_one_health_dental_val.ToString() +
                    ", IsTitle1EarlyChildEducation=" + cb_title_one_early_child_ed_val.ToString() +
                    ", IsTitle1VocCar=" + cb_title_one_voc_career_val.ToString() +
                    ", IsTitle1Other=" + cb_title_one_other_val.ToString() +
                    ", IsSpecialConsiderations=" + special_considerations.ToString() +
                    ", IsHighAbilityLearnerCheck=" + high_ability_learner.ToString() +
                    ", IsHonorsOrAdvancedPlacementCheck=" + honors_or_ap.ToString() +
                    ", IsTeenParent=" + single_parent.ToString() +
                    ", IsNonpublicTargetedAssistance=" + nonpublic_targeted_assistance.ToString() +
                    ", IsForeignExchangeStudent=" + is_foreign_exchange_student.ToString() +
                    ", LanguageNCES = " + langnces +
                    ", UpdateUsername='" + currUser + "'" +
                    ", UpdateDate=NOW() WHERE StuRefNum=" + pStuRefNum + ";";

                //Check for changing sturefnum
                String stuRefNumChangeSql = "";

                // The UPDATE built just above still targets the old pStuRefNum, and so do the
                // contact, bus, other-data and price-group statements that follow. The renumbering
                // SQL collected in this block runs only near the end of this branch, after every
                // other write.
                if (new_sturefnum != old_sturefnum)
                {
                    // Parsing as Int64 normalizes the text, so " 0012345" becomes "12345". Text
                    // that is not a number throws FormatException before anything is written in
                    // this branch.
                    new_sturefnum = Convert.ToInt64(new_sturefnum.Trim(), CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
                    String dtb_schedule_grades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
                    // The building tables are named from the building selected on the form, not
                    // from the building the record was loaded with.
                    int buildingNumber = Convert.ToInt32(zenretix_building_number);
                    String dtb_discipline = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline", buildingNumber);
                    String dtb_email_discipline = SqlTableDefinitions.GetYearAndBuildingNumTablename("EmailDisciplineReports_Temp", buildingNumber);
                    String dtb_email_report_cards_mid = SqlTableDefinitions.GetYearAndBuildingNumTablename("EmailReportCardsMidTerm_Temp", buildingNumber);
                    String dtb_email_report_cards = SqlTableDefinitions.GetYearAndBuildingNumTablename("EmailReportCards_Temp", buildingNumber);
                    String dtb_email_schedules = SqlTableDefinitions.GetYearAndBuildingNumTablename("EmailSchedules_Temp", buildingNumber);
                    String dtb_gb_grades = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades", buildingNumber);
                    String dtb_gb_scores = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Scores", buildingNumber);
                    String dtb_gb_missing_scores = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_MissingScores_Publish", buildingNumber);
                    String dtb_gb_pr_comments = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ProgressReport_Comments", buildingNumber);
                    String dtb_gb_pr_additional_comments = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ProgressReport_AdditionalComments", buildingNumber);
                    String dtb_gb_pr_course_students = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ProgressReport_CourseStudents", buildingNumber);
                    String dtb_gb_pr_office = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ProgressReports_Office", buildingNumber);
                    String dtb_gb_pr_publish = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ProgressReports_Publish", buildingNumber);
                    String dtb_gb_pr_temp = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ProgressReports_Temp", buildingNumber);
                    String dtb_gb_sb_benchmark = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_BenchmarkResults", buildingNumber);
                    String dtb_gb_sb_standard = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_StandardResults", buildingNumber);
                    String dtb_gb_seating = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SeatingCharts", buildingNumber);
                    String dtb_gb_seating_v2 = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SeatingChartsV2", buildingNumber);
                    SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_BenchmarkResults", buildingNumber);
                    SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_BenchmarkResultsCalculated", buildingNumber);
                    SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_StandardResults", buildingNumber);
                    SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_StandardResultsCalculated", buildingNumber);
                    SqlTableDefinitions.GetYearAndBuildingNumTablename("IncomingGrades", buildingNumber);
                    String dtb_incoming_benchmark_acceptance = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_BenchmarkResultsAcceptance", buildingNumber);
                    String dtb_incoming_standard_acceptance = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_StandardResultsAcceptance", buildingNumber);
                    String dtb_incoming_grades_acceptance = SqlTableDefinitions.GetYearAndBuildingNumTablename("IncomingGradesAcceptance", buildingNumber);
                    String dtb_period_attendance = SqlTableDefinitions.GetYearAndBuildingNumTablename("PeriodAttendance", buildingNumber);
                    String dtb_sb_benchmark = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResults", buildingNumber);
                    String dtb_sb_benchmark_calculated = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResultsCalculated", buildingNumber);
                    String dtb_sb_standard = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardResults", buildingNumber);
                    String dtb_sb_standard_calculated = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardResultsCalculated", buildingNumber);

                    string sql_contact_ref_other_record_count = "SELECT StuRefNum FROM " + student_contact_ref_other_table_name +
                        " WHERE StuRefNum = " + new_sturefnum + ";";
                    // The new number is accepted only if the other-data table already has a row
                    // for it.
                    DataTable dt_contact_ref_other_record_count = DataAccess.RunSqlQuerywithDataTable(sql_contact_ref_other_record_count);

                    // Only make the change if there is a student_contact_ref_other record for the new StuRefNum
                    if (dt_contact_ref_other_record_count.Rows.Count > 0)
                    {
                        // One UPDATE per table moves the number. The V1 seating-chart table stores
                        // students in twelve Seat_N columns, so each column gets its own UPDATE.
                        // The whole string is kept for later and run in a single
                        // RunNonQueryTransaction call.
                        stuRefNumChangeSql = "UPDATE " + dtb_students + " SET StuRefNum = " + new_sturefnum + " WHERE StuRefNum = "
                            + pStuRefNum + ";UPDATE " + dtb_studentbusinfo + " SET StuRefNum = " + new_sturefnum + " WHERE StuRefNum = "
                            + pStuRefNum + ";UPDATE " + dtb_st_fees + " SET StuRefNum = " + new_sturefnum + " WHERE StuRefNum = "
                            + pStuRefNum + ";UPDATE " + dtb_st_fees_txns + " SET StuRefNum = " + new_sturefnum + " WHERE StuRefNum = "
                            + pStuRefNum + ";UPDATE " + dtb_st_lunch + " SET StuRefNum = " + new_sturefnum + " WHERE StuRefNum = "
                            + pStuRefNum + ";UPDATE " + dtb_st_lunch_txns + " SET StuRefNum = " + new_sturefnum + " WHERE StuRefNum = "
                            + pStuRefNum + ";UPDATE " + dtb_cf_txns + " SET StuRefNum = " + new_sturefnum + " WHERE StuRefNum = "
                            + pStuRefNum + ";UPDATE " + dtb_cl_txns + " SET StuRefNum = " + new_sturefnum + " WHERE StuRefNum = "
                            + pStuRefNum + ";UPDATE " + dtb_alert_config_att + " SET StuRefNum = " + new_sturefnum + " WHERE StuRefNum = "
                            + pStuRefNum + ";UPDATE " + dtb_alert_config_grade + " SET StuRefNum = " + new_sturefnum + " WHERE StuRefNum = "
                            + pStuRefNum + ";UPDATE " + dtb_alert_config_msngsc + " SET StuRefNum = " + new_sturefnum + " WHERE StuRefNum = "
                            + pStuRefNum + ";UPDATE " + dtb_attendance + " SET StuRefNum = " + new_sturefnum + " WHERE StuRefNum = "
                            + pStuRefNum + ";UPDATE " + dtb_att_last_location + " SET StuRefNum = " + new_sturefnum + " WHERE StuRefNum = "
                            + pStuRefNum + ";UPDATE " + dtb_schedule_grades + " SET StuRefNum = " + new_sturefnum + " WHERE StuRefNum = "
                            + pStuRefNum + ";UPDATE " + dtb_sg_other + " SET StuRefNum = " + new_sturefnum + " WHERE StuRefNum = "
                            + pStuRefNum + ";UPDATE " + dtb_purch_breakfast + " SET StuRefNum = " + new_sturefnum + " WHERE StuRefNum = "
                            + pStuRefNum + ";UPDATE " + dtb_purch_lunch + " SET StuRefNum = " + new_sturefnum + " WHERE StuRefNum = "
                            + pStuRefNum + ";UPDATE " + dtb_visit_log_actions + " SET StuRefNum = " + new_sturefnum + " WHERE StuRefNum = "
                            + pStuRefNum + ";UPDATE " + dtb_visit_log_main + " SET StuRefNum = " + new_sturefnum + " WHERE StuRefNum = "
                            + pStuRefNum + ";UPDATE " + dtb_visit_log_reasons + " SET StuRefNum = " + new_sturefnum + " WHERE StuRefNum = "
                            + pStuRefNum + ";UPDATE " + dtb_incoming_student_submission + " SET StuRefNum = " + new_sturefnum + " WHERE StuRefNum = "
                            + pStuRefNum + ";UPDATE " + dtb_incoming_student_submission_custom + " SET StuRefNum = " + new_sturefnum + " WHERE StuRefNum = "
                            + pStuRefNum + ";UPDATE " + dtb_discipline + " SET StuRefNum = " + new_sturefnum + " WHERE StuRefNum = "
                            + pStuRefNum + ";UPDATE " + dtb_email_discipline + " SET StuRefNum = " + new_sturefnum + " WHERE StuRefNum = "
                            + pStuRefNum + ";UPDATE " + dtb_email_report_cards_mid + " SET StuRefNum = " + new_sturefnum + " WHERE StuRefNum = "
                            + pStuRefNum + ";UPDATE " + dtb_email_report_cards + " SET StuRefNum = " + new_sturefnum + " WHERE StuRefNum = "
                            + pStuRefNum + ";UPDATE " + dtb_email_schedules + " SET StuRefNum = " + new_sturefnum + " WHERE StuRefNum = "
                            + pStuRefNum + ";UPDATE " + dtb_gb_grades + " SET StuRefNum = " + new_sturefnum + " WHERE StuRefNum = "
                            + pStuRefNum + ";UPDATE " + dtb_gb_scores + " SET StuRefNum = " + new_sturefnum + " WHERE StuRefNum = "
                            + pStuRefNum + ";UPDATE " + dtb_gb_missing_scores + " SET StuRefNum = " + new_sturefnum + " WHERE StuRefNum = "
                            + pStuRefNum + ";UPDATE " + dtb_gb_pr_comments + " SET StuRefNum = " + new_sturefnum + " WHERE StuRefNum = "
                            + pStuRefNum + ";UPDATE " + dtb_gb_pr_additional_comments + " SET StuRefNum = " + new_sturefnum + " WHERE StuRefNum = "
                            + pStuRefNum + ";UPDATE " + dtb_gb_pr_course_students + " SET StuRefNum = " + new_sturefnum + " WHERE StuRefNum = "
                            + pStuRefNum + ";UPDATE " + dtb_gb_pr_office + " SET StuRefNum = " + new_sturefnum + " WHERE StuRefNum = "
                            + pStuRefNum + ";UPDATE " + dtb_gb_pr_publish + " SET StuRefNum = " + new_sturefnum + " WHERE StuRefNum = "
                            + pStuRefNum + ";UPDATE " + dtb_gb_pr_temp + " SET StuRefNum = " + new_sturefnum + " WHERE StuRefNum = "
                            + pStuRefNum + ";UPDATE " + dtb_gb_sb_benchmark + " SET StuRefNum = " + new_sturefnum + " WHERE StuRefNum = "
                            + pStuRefNum + ";UPDATE " + dtb_gb_sb_standard + " SET StuRefNum = " + new_sturefnum + " WHERE StuRefNum = "
                            + pStuRefNum + ";UPDATE " + dtb_gb_seating + " SET Seat_1 = " + new_sturefnum + " WHERE Seat_1 = "
                            + pStuRefNum + ";UPDATE " + dtb_gb_seating + " SET Seat_2 = " + new_sturefnum + " WHERE Seat_2 = "
                            + pStuRefNum + ";UPDATE " + dtb_gb_seating + " SET Seat_3 = " + new_sturefnum + " WHERE Seat_3 = "
                            + pStuRefNum + ";UPDATE " + dtb_gb_seating + " SET Seat_4 = " + new_sturefnum + " WHERE Seat_4 = "
                            + pStuRefNum + ";UPDATE " + dtb_gb_seating + " SET Seat_5 = " + new_sturefnum + " WHERE Seat_5 = "
                            + pStuRefNum + ";UPDATE " + dtb_gb_seating + " SET Seat_6 = " + new_sturefnum + " WHERE Seat_6 = "
                            + pStuRefNum + ";UPDATE " + dtb_gb_seating + " SET Seat_7 = " + new_sturefnum + " WHERE Seat_7 = "
                            + pStuRefNum + ";UPDATE " + dtb_gb_seating + " SET Seat_8 = " + new_sturefnum + " WHERE Seat_8 = "
                            + pStuRefNum + ";UPDATE " + dtb_gb_seating + " SET Seat_9 = " + new_sturefnum + " WHERE Seat_9 = "
                            + pStuRefNum + ";UPDATE " + dtb_gb_seating + " SET Seat_10 = " + new_sturefnum + " WHERE Seat_10 = "
                            + pStuRefNum + ";UPDATE " + dtb_gb_seating + " SET Seat_11 = " + new_sturefnum + " WHERE Seat_11 = "
                            + pStuRefNum + ";UPDATE " + dtb_gb_seating + " SET Seat_12 = " + new_sturefnum + " WHERE Seat_12 = "
                            + pStuRefNum + ";UPDATE " + dtb_gb_seating_v2 + " SET StuRefNum = " + new_sturefnum + " WHERE StuRefNum = "
                            + pStuRefNum + ";";
                        // The acceptance tables are appended separately but run in the same call
                        // as the statements above.
                        stuRefNumChangeSql += "UPDATE " + dtb_incoming_benchmark_acceptance + " SET StuRefNum = " + new_sturefnum + " WHERE StuRefNum = "
                            + pStuRefNum + ";UPDATE " + dtb_incoming_standard_acceptance + " SET StuRefNum = " + new_sturefnum + " WHERE StuRefNum = "
                            + pStuRefNum + ";UPDATE " + dtb_incoming_grades_acceptance + " SET StuRefNum = " + new_sturefnum + " WHERE StuRefNum = "
                            + pStuRefNum + ";";
                        // These are the building period-attendance and results tables, the student
                        // alert-configuration tables and removals, again appended to the same
                        // string.
                        stuRefNumChangeSql += "UPDATE " + dtb_period_attendance + " SET StuRefNum = " + new_sturefnum + " WHERE StuRefNum = "
                            + pStuRefNum + ";UPDATE " + dtb_sb_benchmark + " SET StuRefNum = " + new_sturefnum + " WHERE StuRefNum = "
                            + pStuRefNum + ";UPDATE " + dtb_sb_benchmark_calculated + " SET StuRefNum = " + new_sturefnum + " WHERE StuRefNum = "
                            + pStuRefNum + ";UPDATE " + dtb_sb_standard + " SET StuRefNum = " + new_sturefnum + " WHERE StuRefNum = "
                            + pStuRefNum + ";UPDATE " + dtb_sb_standard_calculated + " SET StuRefNum = " + new_sturefnum + " WHERE StuRefNum = "
                            + pStuRefNum + ";UPDATE " + dtb_alert_config_lunchbal + " SET StuRefNum = " + new_sturefnum + " WHERE StuRefNum = "
                            + pStuRefNum + ";UPDATE " + dtb_alert_config_att_student + " SET StuRefNum = " + new_sturefnum + " WHERE StuRefNum = "
                            + pStuRefNum + ";UPDATE " + dtb_alert_config_grade_student + " SET StuRefNum = " + new_sturefnum + " WHERE StuRefNum = "
                            + pStuRefNum + ";UPDATE " + dtb_alert_config_msngsc_student + " SET StuRefNum = " + new_sturefnum + " WHERE StuRefNum = "
                            + pStuRefNum + ";UPDATE " + dtb_removals + " SET StuRefNum = " + new_sturefnum + " WHERE StuRefNum = "
                            + pStuRefNum + ";";
                    }
                    else
                    {
                        // Returning here discards the combined save batch, which has not run yet.
                        // The alert is registered on the update panel so it shows after the
                        // partial postback, and the StuRefNum box gets focus.
                        System.Web.UI.ScriptManager.RegisterStartupScript(this.update_panel_students, this.GetType(), "newStuRefNum", "<script language='javascript'>alert('You need to choose a StuRefNum that matches data from previous year.'); </script>", false);
                        txt_sturefnum.Focus();
                        return;
                    }
                }

                //'Get TransportationFamRefNum for compare to check for changes
                int contactTableCount = dt_ContactTable.Rows.Count;
                // The RecordType 7 and 8 links are read before they are rewritten. The later steps
                // treat the first as the lunch-balance contact and the second as the fee contact.
                // The same query runs again after the batch so the two states can be compared.
                string transportationFamRefNumQuery = "SELECT FamRefNum , RecordType FROM " + student_contact_ref_table_name +
                    " WHERE StuRefNum = " + pStuRefNum + " AND RecordType IN (7, 8);";
                DataTable dt_TransportationFamRefNums = DataAccess.RunSqlQuerywithDataTable(transportationFamRefNumQuery);
                string oldTransportationFamRefNum = "";
                string oldFeesFamRefNum = "";
                if (dt_TransportationFamRefNums.Rows.Count > 0)
                {
                    // Only the first matching row of each type is used. A student without such a
                    // link keeps an empty string, which the transfer steps treat as having no
                    // contact of that kind.
                    DataRow[] transportationFamRefNumRows = dt_TransportationFamRefNums.Select("RecordType = 7");
                    if (transportationFamRefNumRows.Length > 0)
                    {
                        oldTransportationFamRefNum = transportationFamRefNumRows[0]["FamRefNum"].ToString();
                    }
                    DataRow[] feesFamRefNumRows = dt_TransportationFamRefNums.Select("RecordType = 8");
                    if (feesFamRefNumRows.Length > 0)
                    {
                        oldFeesFamRefNum = feesFamRefNumRows[0]["FamRefNum"].ToString();
                    }
                }

                //'Manage Family Debtor Associations
                string deleteOldAssociations = "DELETE FROM " + student_contact_ref_table_name + " WHERE StuRefNum = " + pStuRefNum + ";";

                //Save values from contact table datatable
                string insertNewAssociations = "";
                // Every link for the student is deleted and then reinserted from the session copy
                // of dt_ContactTable. A contact removed on the page therefore disappears simply by
                // having no row here, and rows with an empty FamRefNum are skipped.
                if (contactTableCount > 0)
                {
                    for (int i = 0; i < contactTableCount; i++)
                    {
                        // query_update_date is reused here to hold the row's FamRefNum. It feeds
                        // both the Select filters and the VALUES list below.
                        query_update_date = dt_ContactTable.Rows[i]["FamRefNum"].ToString();
                        if (query_update_date != "")
                        {
                            var contactStuRefNum = dt_ContactTable.Rows[i]["StuRefNum"].ToString();
                            var contactFamilyNumber = dt_ContactTable.Rows[i]["FamilyNumber"].ToString();
                            // Convert.ToBoolean needs these columns to hold real booleans or
                            // "True"/"False" text; DBNull would throw and stop the save before the
                            // batch runs.
                            Boolean contactIsUsed = Convert.ToBoolean(dt_ContactTable.Rows[i]["IsUsed"]);
                            Boolean contactIsIncludeInReports = Convert.ToBoolean(dt_ContactTable.Rows[i]["IsIncludeInReports"]);
                            Boolean contactIsIncludeInMailings = Convert.ToBoolean(dt_ContactTable.Rows[i]["IsIncludeInMailings"]);
                            Boolean contactHasLunchAccess = Convert.ToBoolean(dt_ContactTable.Rows[i]["HasLunchAccess"]);
                            Boolean contactHasFeesAccess = Convert.ToBoolean(dt_ContactTable.Rows[i]["HasFeesAccess"]);
                            string contactRecordType = dt_ContactTable.Rows[i]["RecordType"].ToString();
                            String contactTxtDescription = dt_ContactTable.Rows[i]["Description"].ToString();

                            contactTxtDescription = contactTxtDescription.Trim();
                            if (contactTxtDescription != "")
                            {
                                // The contact description uses the same quote-or-NULL pattern as
                                // the student fields.
                                contactTxtDescription = "'" + Common_thread_safe.StringCleaner(contactTxtDescription) + "'";
                            }
                            else
                            {
                                contactTxtDescription = "NULL";
                            }

                            // check primary group feesAccess
                            DataRow[] rowsFeeAccess = dt_ContactTable.Select("FamRefNum = " + query_update_date + " AND StuRefNum = " + contactStuRefNum + " AND RecordType = 8");
                            // A RecordType 1 row loses its fee access when the same family and
                            // student also have a RecordType 8 row. For example, rows for family
                            // 55 and student 9 of type 1 with fees true and of type 8 give the
                            // type 1 insert HasFeesAccess False. The filter string needs FamRefNum
                            // and StuRefNum to be numeric.
                            if (contactRecordType == "1" && rowsFeeAccess.Length > 0)
                            {
                                contactHasFeesAccess = false;
                            }

                            // check primary group lunchAccess
                            DataRow[] rowsLunchAccess = dt_ContactTable.Select("FamRefNum = " + query_update_date + " AND StuRefNum = " + contactStuRefNum + " AND RecordType = 7");
                            // Lunch access follows the same rule using the RecordType 7 row.
                            if (contactRecordType == "1" && rowsLunchAccess.Length > 0)
                            {
                                contactHasLunchAccess = false;
                            }

                            // The StuRefNum in each insert comes from the table row, not from
                            // pStuRefNum. For a new student, those rows are updated to the new
                            // number after saving.
                            insertNewAssociations += @"INSERT INTO " + student_contact_ref_table_name + " " +
                                @"(StuRefNum , FamilyNumber , FamRefNum , IsUsed , IsIncludeInReports , IsIncludeInMailings , HasLunchAccess , " +
                                @"HasFeesAccess , RecordType , Description , UpdateDate) " +
                                @"VALUES(" + contactStuRefNum + @", " + contactFamilyNumber + ", " + query_update_date + ", " + contactIsUsed.ToString() + ", " + contactIsIncludeInReports.ToString() + ", " + contactIsIncludeInMailings.ToString() + ", " + contactHasLunchAccess.ToString() + ", " +
                                contactHasFeesAccess.ToString() + ", " + contactRecordType + ", " + contactTxtDescription + @", NOW());";
                        }
                    }
                }

                // studentbusinfo
                String dtb_studentbusinfo_new = SqlTableDefinitions.GetAYearTablename("studentbusinfo");

                // Bus info is also replaced wholesale: one DELETE for the student, then an INSERT
                // for each row that carries data.
                int busInfoTableCount = dt_BusInfoTable.Rows.Count;
                String deleteOldStudentBusInfo = "DELETE FROM " + dtb_studentbusinfo_new + " WHERE StuRefNum = " + pStuRefNum + ";";
                String insertNewStudentBusInfo = "";
                if (busInfoTableCount > 0)
                {
                    for (int i = 0; i < busInfoTableCount; i++)
                    {
                        // Begin - incoming variables
                        var incomingDescription = dt_BusInfoTable.Rows[i]["Description"].ToString();
                        // All sixteen bus fields go through the same trim and quote-or-NULL step.
                        // The NULL results are what the any-field test below checks.
                        incomingDescription = incomingDescription.Trim();
                        if (incomingDescription != "")
                        {
                            incomingDescription = "'" + Common_thread_safe.StringCleaner(incomingDescription) + "'";
                        }
                        else
                        {
                            incomingDescription = "NULL";
                        }

                        var incomingRouteBusNumber = dt_BusInfoTable.Rows[i]["RouteBusNumber"].ToString();
                        incomingRouteBusNumber = incomingRouteBusNumber.Trim();
                        if (incomingRouteBusNumber != "")
                        {
                            incomingRouteBusNumber = "'" + Common_thread_safe.StringCleaner(incomingRouteBusNumber) + "'";
                        }
                        else
                        {
                            incomingRouteBusNumber = "NULL";
                        }

                        var incomingRouteBusDriver = dt_BusInfoTable.Rows[i]["RouteBusDriver"].ToString();
                        incomingRouteBusDriver = incomingRouteBusDriver.Trim();
                        if (incomingRouteBusDriver != "")
                        {
                            incomingRouteBusDriver = "'" + Common_thread_safe.StringCleaner(incomingRouteBusDriver) + "'";
                        }
                        else
                        {
                            incomingRouteBusDriver = "NULL";
                        }

                        var incomingShuttleBus = dt_BusInfoTable.Rows[i]["ShuttleBus"].ToString();
                        incomingShuttleBus = incomingShuttleBus.Trim();
                        if (incomingShuttleBus != "")
                        {
                            incomingShuttleBus = "'" + Common_thread_safe.StringCleaner(incomingShuttleBus) + "'";
                        }
                        else
                        {
                            incomingShuttleBus = "NULL";
                        }

                        var incomingShuttleBusDriver = dt_BusInfoTable.Rows[i]["ShuttleBusDriver"].ToString();
                        incomingShuttleBusDriver = incomingShuttleBusDriver.Trim();
                        if (incomingShuttleBusDriver != "")
                        {
                            incomingShuttleBusDriver = "'" + Common_thread_safe.StringCleaner(incomingShuttleBusDriver) + "'";
                        }
                        else
                        {
                            incomingShuttleBusDriver = "NULL";
                        }

                        var incomingAuthorizedBy = dt_BusInfoTable.Rows[i]["AuthorizedBy"].ToString();
                        incomingAuthorizedBy = incomingAuthorizedBy.Trim();
                        if (incomingAuthorizedBy != "")
                        {
                            incomingAuthorizedBy = "'" + Common_thread_safe.StringCleaner(incomingAuthorizedBy) + "'";
                        }
                        else
                        {
                            incomingAuthorizedBy = "NULL";
                        }

                        var incomingDateAuthorized = dt_BusInfoTable.Rows[i]["DateAuthorized"].ToString();
                        incomingDateAuthorized = incomingDateAuthorized.Trim();
                        if (incomingDateAuthorized != "")
                        {
                            // DateAuthorized is the only bus field that is reformatted as a date;
                            // the pickup times stay as quoted text.
                            incomingDateAuthorized = Common_thread_safe.ReformatDateForMySQL(incomingDateAuthorized);
                            incomingDateAuthorized = "'" + incomingDateAuthorized + "'";
                        }
                        else
                        {
                            incomingDateAuthorized = "NULL";
                        }

                        var incomingBusNote = dt_BusInfoTable.Rows[i]["BusNote"].ToString();
                        incomingBusNote = incomingBusNote.Trim();
                        if (incomingBusNote != "")
                        {
                            incomingBusNote = "'" + Common_thread_safe.StringCleaner(incomingBusNote) + "'";
                        }
                        else
                        {
                            incomingBusNote = "NULL";
                        }

                        var incomingRouteBusPickupTimeAM = dt_BusInfoTable.Rows[i]["RouteBusPickupTimeAM"].ToString();
                        incomingRouteBusPickupTimeAM = incomingRouteBusPickupTimeAM.Trim();
                        if (incomingRouteBusPickupTimeAM != "")
                        {
                            incomingRouteBusPickupTimeAM = "'" + Common_thread_safe.StringCleaner(incomingRouteBusPickupTimeAM) + "'";
                        }
                        else
                        {
                            incomingRouteBusPickupTimeAM = "NULL";
                        }

                        var incomingRouteBusPickupLocationAM = dt_BusInfoTable.Rows[i]["RouteBusPickupLocationAM"].ToString();
                        incomingRouteBusPickupLocationAM = incomingRouteBusPickupLocationAM.Trim();
                        if (incomingRouteBusPickupLocationAM != "")
                        {
                            incomingRouteBusPickupLocationAM = "'" + Common_thread_safe.StringCleaner(incomingRouteBusPickupLocationAM) + "'";
                        }
                        else
                        {
                            incomingRouteBusPickupLocationAM = "NULL";
                        }

                        var incomingRouteBusPickupTimePM = dt_BusInfoTable.Rows[i]["RouteBusPickupTimePM"].ToString();
                        incomingRouteBusPickupTimePM = incomingRouteBusPickupTimePM.Trim();
                        if (incomingRouteBusPickupTimePM != "")
                        {
                            incomingRouteBusPickupTimePM = "'" + Common_thread_safe.StringCleaner(incomingRouteBusPickupTimePM) + "'";
                        }
                        else
                        {
                            incomingRouteBusPickupTimePM = "NULL";
                        }

                        var incomingRouteBusPickupLocationPM = dt_BusInfoTable.Rows[i]["RouteBusPickupLocationPM"].ToString();
                        incomingRouteBusPickupLocationPM = incomingRouteBusPickupLocationPM.Trim();
                        if (incomingRouteBusPickupLocationPM != "")
                        {
                            incomingRouteBusPickupLocationPM = "'" + Common_thread_safe.StringCleaner(incomingRouteBusPickupLocationPM) + "'";
                        }
                        else
                        {
                            incomingRouteBusPickupLocationPM = "NULL";
                        }

                        var incomingHardSurfacePickupTimeAM = dt_BusInfoTable.Rows[i]["HardSurfacePickupTimeAM"].ToString();
                        incomingHardSurfacePickupTimeAM = incomingHardSurfacePickupTimeAM.Trim();
                        if (incomingHardSurfacePickupTimeAM != "")
                        {
                            incomingHardSurfacePickupTimeAM = "'" + Common_thread_safe.StringCleaner(incomingHardSurfacePickupTimeAM) + "'";
                        }
                        else
                        {
                            incomingHardSurfacePickupTimeAM = "NULL";
                        }

                        var incomingHardSurfacePickupLocationAM = dt_BusInfoTable.Rows[i]["HardSurfacePickupLocationAM"].ToString();
                        incomingHardSurfacePickupLocationAM = incomingHardSurfacePickupLocationAM.Trim();
                        if (incomingHardSurfacePickupLocationAM != "")
                        {
                            incomingHardSurfacePickupLocationAM = "'" + Common_thread_safe.StringCleaner(incomingHardSurfacePickupLocationAM) + "'";
                        }
                        else
                        {
                            incomingHardSurfacePickupLocationAM = "NULL";
                        }

                        var incomingHardSurfacePickupTimePM = dt_BusInfoTable.Rows[i]["HardSurfacePickupTimePM"].ToString();
                        incomingHardSurfacePickupTimePM = incomingHardSurfacePickupTimePM.Trim();
                        if (incomingHardSurfacePickupTimePM != "")
                        {
                            incomingHardSurfacePickupTimePM = "'" + Common_thread_safe.StringCleaner(incomingHardSurfacePickupTimePM) + "'";
                        }
                        else
                        {
                            incomingHardSurfacePickupTimePM = "NULL";
                        }

                        var incomingHardSurfacePickupLocationPM = dt_BusInfoTable.Rows[i]["HardSurfacePickupLocationPM"].ToString();
                        incomingHardSurfacePickupLocationPM = incomingHardSurfacePickupLocationPM.Trim();
                        if (incomingHardSurfacePickupLocationPM != "")
                        {
                            incomingHardSurfacePickupLocationPM = "'" + Common_thread_safe.StringCleaner(incomingHardSurfacePickupLocationPM) + "'";
                        }
                        else
                        {
                            incomingHardSurfacePickupLocationPM = "NULL";
                        }

                        // End - incoming variables

                        // If any field used, add new entry
                        if ((incomingDescription != "NULL") ||
                            (incomingRouteBusNumber != "NULL") ||
                            (incomingRouteBusDriver != "NULL") ||
                            (incomingShuttleBus != "NULL") ||
                            (incomingShuttleBusDriver != "NULL") ||
                            (incomingAuthorizedBy != "NULL") ||
                            (incomingDateAuthorized != "NULL") ||
                            (incomingBusNote != "NULL") ||
                            (incomingRouteBusPickupTimeAM != "NULL") ||
                            (incomingRouteBusPickupLocationAM != "NULL") ||
                            (incomingRouteBusPickupTimePM != "NULL") ||
                            (incomingRouteBusPickupLocationPM != "NULL") ||
                            (incomingHardSurfacePickupTimeAM != "NULL") ||
                            (incomingHardSurfacePickupLocationAM != "NULL") ||
                            (incomingHardSurfacePickupTimePM != "NULL") ||
                            (incomingHardSurfacePickupLocationPM != "NULL")
                            )
                        {
                            // A row is inserted only when at least one of the sixteen fields is
                            // not NULL. An all-blank location therefore ends up with no row after
                            // the delete above.
                            var incomingStuRefNum = dt_BusInfoTable.Rows[i]["StuRefNum"].ToString();
                            var incomingLocationType = dt_BusInfoTable.Rows[i]["LocationType"].ToString();

                            insertNewStudentBusInfo += @"INSERT INTO " + dtb_studentbusinfo_new + @" (" +
                                @"StuRefNum, " +
                                @" LocationType, " +
                                @" Description, " +
                                @" RouteBusNumber, " +
                                @" RouteBusDriver, " +
                                @" ShuttleBus, " +
                                @" ShuttleBusDriver, " +
                                @" AuthorizedBy, " +
                                @" DateAuthorized, " +
                                @" RouteBusPickupTimeAM, " +
                                @" RouteBusPickupLocationAM, " +
                                @" RouteBusPickupTimePM, " +
                                @" RouteBusPickupLocationPM, " +
                                @" HardSurfacePickupTimeAM, " +
                                @" HardSurfacePickupLocationAM, " +
                                @" HardSurfacePickupTimePM, " +
                                @" HardSurfacePickupLocationPM, " +
                                @" BusNote, " +
                                @" UpdateUsername, " +
                                @" UpdateDate) " +
                                @" VALUES(" +
                                incomingStuRefNum + @", " +
                                incomingLocationType + @", " +
                                incomingDescription + ", " +
                                incomingRouteBusNumber + ", " +
                                incomingRouteBusDriver + ", " +
                                incomingShuttleBus + ", " +
                                incomingShuttleBusDriver + ", " +
                                incomingAuthorizedBy + ", " +
                                incomingDateAuthorized + ", " +
                                incomingRouteBusPickupTimeAM + ", " +
                                incomingRouteBusPickupLocationAM + ", " +
                                incomingRouteBusPickupTimePM + ", " +
                                incomingRouteBusPickupLocationPM + ", " +
                                incomingHardSurfacePickupTimeAM + ", " +
                                incomingHardSurfacePickupLocationAM + ", " +
                                incomingHardSurfacePickupTimePM + ", " +
                                incomingHardSurfacePickupLocationPM + ", " +
                                incomingBusNote + @", " +
                                @"'" + currUser + @"', " +
                                @"NOW()); ";
                        }
                    }
                }

                //Create sql to update record
                String student_contact_ref_other_sql = "UPDATE " + student_contact_ref_other_table_name + " SET" +
                    " Comments = " + comments +
                    ", TeacherComments = " + teacherComments +
                    ", ConfidentialComments = " + confidentialComments +
                    ", SpecialEdComments = " + special_ed_comments +
                    ", ShareSpecialEdCommentsWithTeachers = " + specialed_comments.ToString() +
                    ", Birthplace = " + birthplace +
                    ", LastSchoolAttended = " + last_school_attended +
                    ", GraduationDate = " + grad_date +
                    ", GradYear = " + grad_year +
                    ", PostGraduateActivity = " + postgraduation_activity +
                    ", PostGraduateActivityDetermination = " + postgraduation_activity_determination +
                    ", EntryDateDistrict = " + entry_date_nclb +
                    ", EntryDateSchool = " + entry_date_school +
                    ", MigrantDate = " + migrant_date +
                    ", ImmigrantDate = " + immigrant_date +
                    ", BirthCountry = '" + birth_country + "'" +
                    ", IsImmigrant = " + immigrant.ToString() +
                    ", Migrant = " + migrant +
                    ", BirthSex = " + birth_sex +
                    ", Username = " + st_uname;
                // With read-only password rights, StudentPassword is left out of the SET list, so
                // the stored value is untouched.
                if (passwords_Privs != 3) //'do not update..
                    student_contact_ref_other_sql += ", StudentPassword = " + st_password;
                // The contact-style fields, ethnicity flags, the alternate ID and
                // activity-eligibility values finish the SET list. UpdateDate always gets NOW().
                student_contact_ref_other_sql += ", EmailAddress = " + email +
                        ", EmailAddress2 = " + email2 +
                        ", LicensePlateNumber = " + license_plate_number +
                        ", CellPhoneNumber = " + cell_number +
                        ", SMS_Gateway = " + cell_number_as_gateway +
                        ", IsSMS = " + cell_is_SMS.ToString() +
                        ", IsEmergency = " + cell_is_Emergency.ToString() +
                        ", IsStudentRelated = " + cell_is_StudentRelated.ToString() +
                        ", IsGeneralInfo = " + cell_is_GeneralInfo.ToString() +
                        ", MessageCenterLang = '" + msg_lang + "'" +
                        ", ImmigrantFrom = " + immigrant_from +
                        ", EthnicityHispanic = " + race_hispanic.ToString() +
                        ", EthnicityIndian = " + race_indian.ToString() +
                        ", EthnicityAsian = " + race_asian.ToString() +
                        ", EthnicityBlack = " + race_black.ToString() +
                        ", EthnicityPacificIslander = " + race_pacific.ToString() +
                        ", EthnicityWhite = " + race_white.ToString() +
                        ", MarssAlternateID=" + marss_id +
                        ", IsIneligibleActivityEntry=" + ineligible_activity_entry.ToString() +
                        ", IsIneligibleActivityParticipation=" + ineligible_activity_participation.ToString() +
                        ", IneligibleActivityComments=" + ineligible_activity_comments +
                        ", UpdateDate = NOW() ";
                // NotificationDate has three outcomes. It becomes NOW() when there is a teacher
                // comment and CheckForNewTeacherComment returns true, which receives the quoted
                // literal. It stays unchanged when a comment exists but that check returns false.
                // It is reset to a fixed timestamp when the comment is empty.
                if (teacherComments != "NULL")
                {
                    if (CheckForNewTeacherComment(pStuRefNum, teacherComments))
                    {
                        student_contact_ref_other_sql += ", NotificationDate =  NOW() ";
                    }
                }
                else
                {
                    student_contact_ref_other_sql += ", NotificationDate =  '2020-01-01 12:00:00' ";
                }
                // The WHERE clause is added last because the NotificationDate clause above is
                // optional.
                student_contact_ref_other_sql += " WHERE StuRefNum = " + pStuRefNum + @";";

                //ADULT PRICE GROUP CODE
                string adultPriceGroupSql = "";

                // Meal transactions are repriced only when an adult record's price group changed.
                // The effective date box is reformatted without a blank check.
                if (adultPriceGroup != adultPriceGroupOriginal && grade == "98")
                {
                    string table_plan = SqlTableDefinitions.GetAYearTablename("MealPrices_MealDefs");
                    string table_ala_plan = SqlTableDefinitions.GetAYearTablename("MealPrices_AlaCarteDefs");

                    string effectiveDate = Common_thread_safe.ReformatDateForMySQL(txt_price_group_effective_date.Text);

                    //Get the plans to be changed
                    string queryPlanChanges = @"SELECT PriceGroupID , MealTimeID , MealID , StuCost FROM " + table_plan +
                        " WHERE PriceGroupId = " + adultPriceGroup + @";";
                    // Each meal definition of the new group becomes one UPDATE that reprices this
                    // student's matching transactions on or after the effective date.
                    DataTable dtPlanChanges = DataAccess.RunSqlQuerywithDataTable(queryPlanChanges);

                    var bfastTrans = "";
                    var lunchTrans = "";

                    for (int i = 0; i < dtPlanChanges.Rows.Count; i++)
                    {
                        int mealTimeId = Convert.ToInt32(dtPlanChanges.Rows[i]["MealTimeID"]);
                        int mealId = Convert.ToInt32(dtPlanChanges.Rows[i]["MealID"]);
                        // StuCost is negated before being stored as the transaction Amount.
                        int adjustedPrice = Convert.ToInt32(dtPlanChanges.Rows[i]["StuCost"]);
                        adjustedPrice *= -1;

                        if (mealTimeId == 0)
                        {
                            // A MealTimeID of 0 maps to type MealID + 100, and any other meal time
                            // to MealID + 200. For example, MealID 3 with StuCost 275 at meal time
                            // 0 updates type 103 rows to Amount -275 and the new price group.
                            int transType = mealId + 100;

                            bfastTrans += @"UPDATE " + dtb_st_lunch_txns + " " +
                                "SET PriceGroup = " + adultPriceGroup + " , Amount = " + adjustedPrice + " , " +
                                    @"POSLocation = '" + currUser + "' , UpdateDate = Now() " +
                                    "WHERE TransactionType = " + transType + " AND TransactionDate >= '" + effectiveDate + "' AND " +
                                    "IsBeenDeleted = 0 AND StuRefNum = " + pStuRefNum + ";";
                        }
                        else
                        {
                            int transType = mealId + 200;

                            lunchTrans += @"UPDATE " + dtb_st_lunch_txns + " " +
                                "SET PriceGroup = " + adultPriceGroup + " , Amount = " + adjustedPrice + " , " +
                                    @"POSLocation = '" + currUser + "' , UpdateDate = Now() " +
                                    "WHERE TransactionType = " + transType + " AND TransactionDate >= '" + effectiveDate + "' AND " +
                                    "IsBeenDeleted = 0 AND StuRefNum = " + pStuRefNum + ";";
                        }
                    }

                    //Get the ala carte plans to be changed
                    string queryAlaCarteChanges = @"SELECT PriceGroupID , MealTimeID , AlaCarteID , StuCost FROM " + table_ala_plan +
                        " WHERE PriceGroupId = " + adultPriceGroup + @";";
                    DataTable dtAlaCarteChanges = DataAccess.RunSqlQuerywithDataTable(queryAlaCarteChanges);

                    var newBfastTrans = "";
                    var newLunchTrans = "";

                    // A-la-carte items use the same scheme with offsets 121 and 221. For example,
                    // AlaCarteID 4 at a non-zero meal time targets type 225. Deleted rows are
                    // never touched.
                    for (int i = 0; i < dtAlaCarteChanges.Rows.Count; i++)
                    {
                        int mealTimeId = Convert.ToInt32(dtAlaCarteChanges.Rows[i]["MealTimeID"]);
                        int alaCarteId = Convert.ToInt32(dtAlaCarteChanges.Rows[i]["AlaCarteID"]);
                        int adjustedPrice = Convert.ToInt32(dtAlaCarteChanges.Rows[i]["StuCost"]);
                        adjustedPrice *= -1;

                        if (mealTimeId == 0)
                        {
                            int transType = alaCarteId + 121;

                            newBfastTrans += @"UPDATE " + dtb_st_lunch_txns + " " +
                                "SET PriceGroup = " + adultPriceGroup + " , Amount = " + adjustedPrice + " , " +
                                    @"POSLocation = '" + currUser + "' , UpdateDate = Now() " +
                                    "WHERE TransactionType = " + transType + " AND TransactionDate >= '" + effectiveDate + "' AND " +
                                    "IsBeenDeleted = 0 AND StuRefNum = " + pStuRefNum + ";";
                        }
                        else
                        {
                            int transType = alaCarteId + 221;

                            newLunchTrans += @"UPDATE " + dtb_st_lunch_txns + " " +
                                "SET PriceGroup = " + adultPriceGroup + " , Amount = " + adjustedPrice + " , " +
                                    @"POSLocation = '" + currUser + "' , UpdateDate = Now() " +
                                    "WHERE TransactionType = " + transType + " AND TransactionDate >= '" + effectiveDate + "' AND " +
                                    "IsBeenDeleted = 0 AND StuRefNum = " + pStuRefNum + ";";
                        }
                    }

                    // The four groups of UPDATEs are joined here and run at the end of the
                    // combined batch.
                    adultPriceGroupSql = bfastTrans + lunchTrans + newBfastTrans + newLunchTrans;

                    //logging...
                    if (dtPlanChanges.Rows.Count > 0)
                    {
                        // The log entry is written only when the new group has meal definitions,
                        // and it uses new_sturefnum, which still equals the typed number at this
                        // point.
                        SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(), "AdultPriceGroupID changing from " + adultPriceGroupOriginal + " to " + adultPriceGroup + " for StuRefNum " + new_sturefnum + ".");
                    }
                }
                //log building number change...
                if (zenretix_building_number != dbBuildingNumber)
                {
                    // PadLeft widens both numbers to three digits for the log: "7" becomes "007",
                    // and "1234" stays as it is.
                    var buildingNameOld = dbBuildingNumber.PadLeft(3, '0');
                    var buildingNameNew = zenretix_building_number.PadLeft(3, '0');
                    SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(), "DbBuildingNumber changing from " + buildingNameOld + " to " + buildingNameNew + " for StuRefNum " + new_sturefnum + ".");
                }

                //Log a warning (in case of issues) that the grade was changed.
                if (grade_updated)
                {
                    // The grade log shows orign_grade from the hidden field next to the mapped
                    // grade, so a change to adult is logged as "98".
                    SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(), "Grade level changing from " + orign_grade + " to " + grade + " for StuRefNum " + new_sturefnum + " by user:'" + currUser + "'.");
                }
                //If the name was changed, log to a text file for documentation.
                if (lastName_updated)
                {
                    // The name log records both composed names exactly as compared above.
                    SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(), "Name changing from " + orign_name + " to " + new_name + " for StuRefNum " + new_sturefnum + " by user:'" + currUser + "'.");
                }
                //Run the update
                DataAccess.RunNonQueryTransaction(sql + deleteOldAssociations + insertNewAssociations +
                    deleteOldStudentBusInfo + insertNewStudentBusInfo + student_contact_ref_other_sql +
                    adultPriceGroupSql);

                //Check to see if contact changed in group transport and if so refund and recreate the fees
                //The student has changed guardians basically.  They are still in the same family however.
                dt_TransportationFamRefNums = DataAccess.RunSqlQuerywithDataTable(transportationFamRefNumQuery);
                // The batch just run holds, in order: the student UPDATE, the contact-link delete
                // and reinserts, the bus delete and reinserts, the other-data UPDATE and the
                // price-group UPDATEs. Re-reading the links afterwards shows which RecordType 7
                // and 8 contacts are now in place.
                string newTransportationFamRefNum = "";

                if (dt_TransportationFamRefNums.Rows.Count > 0)
                {
                    DataRow[] transportationFamRefNumRows = dt_TransportationFamRefNums.Select("RecordType = 7");
                    if (transportationFamRefNumRows.Length > 0)
                    {
                        newTransportationFamRefNum = transportationFamRefNumRows[0]["FamRefNum"].ToString();
                    }
                }
                // A lunch balance is moved only when a RecordType 7 contact existed before and a
                // different one, or none, is linked now.
                if (oldTransportationFamRefNum != newTransportationFamRefNum && oldTransportationFamRefNum != "")
                {
                    // The loop runs over a fixed range of years, and for each one
                    // DoesSchoolYearDataExist must return true. Inside, the table names are
                    // resolved from schYear through the thread-safe helper.
                    for (int yearCounter = 2009; yearCounter <= 2026; yearCounter++)
                    {
                        if (SqlGenericFunctions.DoesSchoolYearDataExist(Convert.ToInt16(yearCounter)))
                        {
                            //SQL table name source: DEF_LUNCH
                            String dtb_st_lunch_txns_local = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentLunchTransactions", schYear);

                            //SQL table name source: DEF_LUNCH
                            String dtb_cl_txns_local = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactLunchTransactions", schYear);


                            // Both the student and contact lunch-transaction tables must exist, or
                            // that year is skipped.
                            if (SqlGenericFunctions.TableExists(dtb_st_lunch_txns_local) && SqlGenericFunctions.TableExists(dtb_cl_txns_local))
                            {
                                //Adjust Lunch Balances
                                //Get current balance since it is a subtotal of multiple rows.
                                //Check the total balance and credit the account 
                                string lunch_family_query = @"SELECT SUM(Amount) AS StudentBalance , PriceGroup FROM " + dtb_st_lunch_txns_local + " " +
                                    "WHERE StuRefNum = " + pStuRefNum + @" AND (TransactionType BETWEEN 100 AND 299 OR TransactionType = 0) AND IsBeenDeleted = 0 " +
                                    "GROUP BY StuRefNum;";
                                // The balance sums non-deleted rows of types 100 to 299 and type 0
                                // for the student. With no such rows the query returns nothing and
                                // no transfer happens.
                                DataTable dt_family_balance = DataAccess.RunSqlQuerywithDataTable(lunch_family_query);

                                if (dt_family_balance.Rows.Count > 0)
                                {
                                    // contactAmount is the negated balance and studentAmount the
                                    // balance itself.
                                    Int32 studentBalance = Convert.ToInt32(dt_family_balance.Rows[0]["StudentBalance"]);
                                    Int32 contactAmount = studentBalance * -1;
                                    Int32 studentAmount = studentBalance;
                                    Int32 colPriceGroup = Convert.ToInt32(dt_family_balance.Rows[0]["PriceGroup"]);
                                    Int32 colTransType = 0;
                                    String colPosLocation = "T";
                                    // Only a negative balance moves. For example, -450 inserts
                                    // +450 on the student, bringing that sum to 0, and -450 on the
                                    // old contact. A zero or positive balance is left as it is.
                                    if (studentBalance < 0)
                                    {
                                        // In this insert, status "T" goes into LunchStatus and
                                        // currUser into POSLocation, matching the column list.
                                        // RecordID is 0 and CheckNumber NULL.
                                        String student = "INSERT INTO " + dtb_st_lunch_txns_local + " (StuRefNum, TransactionDate, Amount, TransactionType, " +
                                                "LunchStatus, IsBeenDeleted, POSLocation, IsPOSBeenProcessed, PriceGroup, RecordID, CheckNumber, UpdateDate) " +
                                                "VALUES(" + pStuRefNum + ", NOW(), " + contactAmount + ", " + colTransType + ", '" +
                                                colPosLocation + "', 0, '" + currUser + "', 0, " + colPriceGroup + ", 0, NULL, NOW());";
                                        // The contact row is written under the old RecordType 7
                                        // family with StuRefNum 0 and IsUsed 1.
                                        String contact = "INSERT INTO " + dtb_cl_txns_local + " (FamRefNum, TransactionDate, StuRefNum, Amount, IsUsed, " +
                                                "TransactionType, LunchStatus, IsBeenDeleted, POSLocation, IsPOSBeenProcessed, CheckNumber, UpdateDate) " +
                                                "VALUES(" + oldTransportationFamRefNum + ", NOW(), 0, " + studentAmount + ", 1, " + colTransType + ", '" +
                                                colPosLocation + "', 0, '" + currUser + "', 0, NULL, NOW());";
                                        // The two inserts are passed together, so the student
                                        // credit and the contact debit are written in one call.
                                        DataAccess.RunNonQueryTransaction(student + contact);
                                    }
                                }
                            }
                        }
                    }
                }

                // The re-read links supply the new fee contact. An empty string means the student
                // now has no RecordType 8 link.
                string newFeesFamRefNum = "";

                if (dt_TransportationFamRefNums.Rows.Count > 0)
                {
                    DataRow[] feesFamRefNumRows = dt_TransportationFamRefNums.Select("RecordType = 8");
                    if (feesFamRefNumRows.Length > 0)
                    {
                        newFeesFamRefNum = feesFamRefNumRows[0]["FamRefNum"].ToString();
                    }
                }

                // Three cases follow, chosen by which side is empty: family to student, contact to
                // contact, and student to contact. Whenever the two fee contacts differ, exactly
                // one case applies.
                if (oldFeesFamRefNum != newFeesFamRefNum)
                {
                    for (int yearCounter = 2009; yearCounter <= 2026; yearCounter++)
                    {
                        if (SqlGenericFunctions.DoesSchoolYearDataExist(Convert.ToInt16(yearCounter)))
                        {
                            //SQL table name source: DEF_FEES
                            String dtb_st_fees_txns_local = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentFeeTransactions", schYear);

                            //SQL table name source: DEF_FEES
                            String dtb_st_fees_pmts_local = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentFeePayments", schYear);

                            //SQL table name source: DEF_FEES
                            String dtb_cf_txns_local = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactFeeTransactions", schYear);

                            //SQL table name source: DEF_FEES
                            String dtb_cf_pmts_local = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactFeePayments", schYear);


                            // All four fee tables must exist for the year, or nothing is moved.
                            if (SqlGenericFunctions.TableExists(dtb_cf_pmts_local) && SqlGenericFunctions.TableExists(dtb_cf_txns_local) && SqlGenericFunctions.TableExists(dtb_st_fees_txns_local) && SqlGenericFunctions.TableExists(dtb_st_fees_pmts_local))
                            {
                                //Transferring Fee Account From FAMILY to STUDENT
                                if ((oldFeesFamRefNum != "") && (newFeesFamRefNum == ""))
                                {
                                    //Merge Payments
                                    //Build list of Payment Txns for old account
                                    string paymentTxnQuery = @"SELECT DISTINCT cfp.PaymentID , cfp.ChargeID , cfp.PaymentAmount FROM " + dtb_cf_pmts_local + " cfp " +
                                        "JOIN " + dtb_cf_txns_local + " cft WHERE cft.StuRefNum = " + pStuRefNum + " AND cfp.IsBeenDeleted = 0 AND cft.IsBeenDeleted = 0;";
                                    // This reads payment links from the contact payment table.
                                    // Their ChargeID and PaymentID values decide which payments
                                    // follow which charges below.
                                    DataTable dtPaymentTxns = DataAccess.RunSqlQuerywithDataTable(paymentTxnQuery);

                                    //Build replacement list of ChargeTxns
                                    //NOTE: Update the SQL below if this txn type enum value changes
                                    string newChargeTxnsQuery = @"SELECT AutoSequenceID, TransactionDate, StuRefNum, Amount, TransactionType, 'T' AS FeeStatus, Comment, CourseNum, FeeDueDate, " +
                                        "IsBeenDeleted, CheckNumber, PaymentTransactionID, UserName, NOW() FROM " + dtb_cf_txns_local + " WHERE StuRefNum = " + pStuRefNum + @" AND TransactionType >= 499 AND IsBeenDeleted = 0;";
                                    // Charges are transaction types of 499 and above. The query
                                    // forces FeeStatus to "T" on the copies.
                                    DataTable dtNewChargeTxns = DataAccess.RunSqlQuerywithDataTable(newChargeTxnsQuery);

                                    //Build list of Payment Txns for new account
                                    //NOTE: Update the SQL below if this txn type enum value changes
                                    string newPaymentTxnsQuery = @"SELECT AutoSequenceID, TransactionDate, StuRefNum, Amount, TransactionType, FeeStatus, Comment, CourseNum, FeeDueDate, " +
                                        "IsBeenDeleted, CheckNumber, PaymentTransactionID, UserName, NOW() FROM " + dtb_cf_txns_local + " WHERE StuRefNum = " + pStuRefNum + @" AND TransactionType = 0 AND IsBeenDeleted = 0;";
                                    // Payments are transaction type 0 rows for the same student.
                                    DataTable dtNewPaymentTxns = DataAccess.RunSqlQuerywithDataTable(newPaymentTxnsQuery);

                                    //Loop through and create new payment txns in student accounts and link in payment table to the new charges.
                                    String feesInsertStatement = "";
                                    // Each contact charge is copied into the student fee table.
                                    // Its new identity ties the copied payments back to it.
                                    for (int i = 0; i < dtNewChargeTxns.Rows.Count; i++)
                                    {
                                        int autoSeqId = Convert.ToInt32(dtNewChargeTxns.Rows[i]["AutoSequenceID"]);
                                        int transType = Convert.ToInt32(dtNewChargeTxns.Rows[i]["TransactionType"]);
                                        string txnDate = dtNewChargeTxns.Rows[i]["TransactionDate"].ToString();
                                        txnDate = Common_thread_safe.ReformatDateForMySQL(txnDate);
                                        int amount = Convert.ToInt32(dtNewChargeTxns.Rows[i]["Amount"]);
                                        string feeStatus = dtNewChargeTxns.Rows[i]["FeeStatus"].ToString();
                                        // Each copied column follows the same rule: empty text
                                        // becomes NULL, and the comment and check number are
                                        // cleaned before quoting. Other values are quoted as read,
                                        // and the two dates are reformatted for MySQL.
                                        if (feeStatus == "")
                                        {
                                            feeStatus = "NULL";
                                        }
                                        else
                                        {
                                            feeStatus = "'" + feeStatus + "'";
                                        }
                                        string txnComment = dtNewChargeTxns.Rows[i]["Comment"].ToString();
                                        if (txnComment == "")
                                        {
                                            txnComment = "NULL";
                                        }
                                        else
                                        {
                                            txnComment = "'" + Common_thread_safe.StringCleaner(txnComment) + "'";
                                        }
                                        string course = dtNewChargeTxns.Rows[i]["CourseNum"].ToString();
                                        if (course == "")
                                        {
                                            course = "NULL";
                                        }
                                        else
                                        {
                                            course = "'" + course + "'";
                                        }
                                        string feeDueDate = dtNewChargeTxns.Rows[i]["FeeDueDate"].ToString();
                                        if (feeDueDate == "")
                                        {
                                            feeDueDate = "NULL";
                                        }
                                        else
                                        {
                                            feeDueDate = "'" + Common_thread_safe.ReformatDateForMySQL(feeDueDate) + "'";
                                        }
                                        string checkNumber = dtNewChargeTxns.Rows[i]["CheckNumber"].ToString();
                                        if (checkNumber == "")
                                        {
                                            checkNumber = "NULL";
                                        }
                                        else
                                        {
                                            checkNumber = "'" + Common_thread_safe.StringCleaner(checkNumber) + "'";
                                        }
                                        string paymentTxnId = dtNewChargeTxns.Rows[i]["PaymentTransactionID"].ToString();
                                        if (paymentTxnId == "")
                                        {
                                            paymentTxnId = "NULL";
                                        }
                                        else
                                        {
                                            paymentTxnId = "'" + paymentTxnId + "'";
                                        }

                                        // RunInsertTranReturnIdentity returns the generated key of
                                        // the new student charge. The payment-link rows below
                                        // point at it.
                                        int newTxnID = DataAccess.RunInsertTranReturnIdentity("INSERT INTO " + dtb_st_fees_txns_local + " (" +
                                            "StuRefNum, TransactionDate, Amount, " +
                                            "TransactionType, FeeStatus, Comment, " +
                                            "CourseNum, FeeDueDate, IsBeenDeleted, " +
                                            "CheckNumber, PaymentTransactionID, UserName, " +
                                            "UpdateDate) " +
                                            "VALUES (" + pStuRefNum + @", '" + txnDate + "', " + amount + ", " +
                                            transType + @", " + feeStatus + ", " + txnComment + ", " +
                                            course + @", " + feeDueDate + @", 0, " +
                                            checkNumber + @", " + paymentTxnId + @", '" + currUser + "', NOW());");

                                        // Payments linked to the old charge are found through its
                                        // AutoSequenceID. Only those that also appear among the
                                        // type 0 rows are copied.
                                        DataRow[] datarows = dtPaymentTxns.Select("ChargeID = " + autoSeqId);
                                        foreach (var datarow in datarows)
                                        {
                                            int autoIdPmtTxn = Convert.ToInt32(datarow["PaymentID"]);
                                            int amountPmtTxn = Convert.ToInt32(datarow["PaymentAmount"]);
                                            //NEW Payment TXNs check (if no payment txns than don't do anything)
                                            DataRow[] drs = dtNewPaymentTxns.Select("AutoSequenceID = " + autoIdPmtTxn);
                                            if (drs.Length != 0)
                                            {
                                                // The new payment is a type 0 row that takes its
                                                // date, status, comment, course, due date, check
                                                // number and PaymentTransactionID from the charge
                                                // being copied, with the link's PaymentAmount as the
                                                // amount. The link row that follows has no column
                                                // list, so its four values follow the payments
                                                // table's own column order.
                                                int newPmtTxnId = DataAccess.RunInsertTranReturnIdentity("INSERT INTO " + dtb_st_fees_txns_local + " (" +
                                                "StuRefNum, TransactionDate, Amount, " +
                                                "TransactionType, FeeStatus, Comment, " +
                                                "CourseNum, FeeDueDate, IsBeenDeleted, " +
                                                "CheckNumber, PaymentTransactionID, UserName, " +
                                                "UpdateDate) " +
                                                "VALUES (" + pStuRefNum + @", '" + txnDate + "', " + amountPmtTxn + ", " +
                                                @"0, " + feeStatus + ", " + txnComment + ", " +
                                                course + @", " + feeDueDate + @", 0, " +
                                                checkNumber + @", " + paymentTxnId + @", '" + currUser + "', NOW());");

                                                //Insert Payments
                                                //Insert a record into the payments table linking the charge to the payment.
                                                DataAccess.RunNonQueryTransaction("INSERT INTO " + dtb_st_fees_pmts_local + " " +
                                                    @"VALUES (" + newPmtTxnId + ", " + newTxnID + " , " + amountPmtTxn + ", 0);");

                                            }
                                        }
                                    }

                                    //Loop through and cleanup Payment Adjusment txns if any
                                    for (int i = 0; i < dtNewPaymentTxns.Rows.Count; i++)
                                    {
                                        // Payments not referenced by any link are copied as they
                                        // are. Those already carried over through a link are
                                        // skipped so they are not written twice.
                                        int autoSeqId = Convert.ToInt32(dtNewPaymentTxns.Rows[i]["AutoSequenceID"]);
                                        int transType = Convert.ToInt32(dtNewPaymentTxns.Rows[i]["TransactionType"]);
                                        string txnDate = dtNewPaymentTxns.Rows[i]["TransactionDate"].ToString();
                                        txnDate = Common_thread_safe.ReformatDateForMySQL(txnDate);
                                        int amount = Convert.ToInt32(dtNewPaymentTxns.Rows[i]["Amount"]);
                                        string feeStatus = dtNewPaymentTxns.Rows[i]["FeeStatus"].ToString();
                                        if (feeStatus == "")
                                        {
                                            feeStatus = "NULL";
                                        }
                                        else
                                        {
                                            feeStatus = "'" + feeStatus + "'";
                                        }
                                        string txnComment = dtNewPaymentTxns.Rows[i]["Comment"].ToString();
                                        if (txnComment == "")
                                        {
                                            txnComment = "NULL";
                                        }
                                        else
                                        {
                                            txnComment = "'" + Common_thread_safe.StringCleaner(txnComment) + "'";
                                        }
                                        string course = dtNewPaymentTxns.Rows[i]["CourseNum"].ToString();
                                        if (course == "")
                                        {
                                            course = "NULL";
                                        }
                                        else
                                        {
                                            course = "'" + course + "'";
                                        }
                                        string feeDueDate = dtNewPaymentTxns.Rows[i]["FeeDueDate"].ToString();
                                        if (feeDueDate == "")
                                        {
                                            feeDueDate = "NULL";
                                        }
                                        else
                                        {
                                            feeDueDate = "'" + Common_thread_safe.ReformatDateForMySQL(feeDueDate) + "'";
                                        }
                                        string checkNumber = dtNewPaymentTxns.Rows[i]["CheckNumber"].ToString();
                                        if (checkNumber == "")
                                        {
                                            checkNumber = "NULL";
                                        }
                                        else
                                        {
                                            checkNumber = "'" + Common_thread_safe.StringCleaner(checkNumber) + "'";
                                        }
                                        string paymentTxnId = dtNewPaymentTxns.Rows[i]["PaymentTransactionID"].ToString();
                                        if (paymentTxnId == "")
                                        {
                                            paymentTxnId = "NULL";
                                        }
                                        else
                                        {
                                            paymentTxnId = "'" + paymentTxnId + "'";
                                        }

                                        //Only payments in the fee payment table are carried over.
                                        if (dtPaymentTxns.Select("PaymentID = " + autoSeqId).Length == 0)
                                        {
                                            // Each insert in this case runs as its own call, so
                                            // the copies are not grouped with the deletes that
                                            // follow.
                                            DataAccess.RunNonQueryTransaction("INSERT INTO " + dtb_st_fees_txns_local + " (" +
                                            "StuRefNum, TransactionDate, Amount, " +
                                            "TransactionType, FeeStatus, Comment, " +
                                            "CourseNum, FeeDueDate, IsBeenDeleted, " +
                                            "CheckNumber, PaymentTransactionID, UserName, " +
                                            "UpdateDate) " +
                                            "VALUES (" + pStuRefNum + @", '" + txnDate + "', " + amount + ", " +
                                            transType + @", " + feeStatus + ", " + txnComment + ", " +
                                            course + @", " + feeDueDate + @", 0, " +
                                            checkNumber + @", " + paymentTxnId + @", '" + currUser + "', NOW());");
                                        }
                                    }

                                    // The contact payment links for the moved charges are deleted
                                    // first, while the charges they refer to still exist.
                                    feesInsertStatement = "DELETE FROM " + dtb_cf_pmts_local + @" WHERE ChargeID IN (SELECT AutoSequenceID FROM " +
                                        dtb_cf_txns_local + @" WHERE StuRefNum = " + pStuRefNum + " AND TransactionType >= 499 AND IsBeenDeleted = 0);";

                                    feesInsertStatement += @"DELETE FROM " + dtb_cf_txns_local + " WHERE StuRefNum = " + pStuRefNum +
                                        " AND (TransactionType >= 499 OR TransactionType = 0) AND IsBeenDeleted = 0;";

                                    // The contact-side charges and payments for this student are
                                    // then deleted in the same call, whichever family they were
                                    // recorded under.
                                    DataAccess.RunNonQueryTransaction(feesInsertStatement);
                                }
                                //Transferring Or Merging Fee Account From CONTACT to CONTACT
                                if ((oldFeesFamRefNum != "") && (newFeesFamRefNum != ""))
                                {
                                    //Get All Student Charges
                                    string studentChargesQuery = "SELECT * FROM " + dtb_cf_txns_local + " WHERE TransactionType >= 499 AND IsBeenDeleted = 0 AND FamRefNum = " +
                                        oldFeesFamRefNum + " AND StuRefNum = " + pStuRefNum + @";";
                                    // Contact to contact reads only the charges recorded under the
                                    // old fee family for this student.
                                    DataTable dtStudentCharges = DataAccess.RunSqlQuerywithDataTable(studentChargesQuery);

                                    //Get applied credits if any
                                    string appliedCreditsQuery = "SELECT cfp.ChargeID , cfp.PaymentAmount FROM " + dtb_cf_txns_local + " cft " +
                                        "JOIN " + dtb_cf_pmts_local + " cfp ON cft.AutoSequenceID = cfp.ChargeID AND cfp.IsBeenDeleted = 0 " +
                                        "WHERE cft.IsBeenDeleted = 0 AND cft.FamRefNum = " + oldFeesFamRefNum + " AND cft.StuRefNum = " + pStuRefNum + ";";
                                    // The applied credits are the live payment links on those
                                    // charges. They decide whether a charge moves whole or only
                                    // its excess credit moves.
                                    DataTable dtAppliedCredits = DataAccess.RunSqlQuerywithDataTable(appliedCreditsQuery);

                                    //Build cleanup SQL
                                    string feesInsert = "";
                                    string feesDelete = "";
                                    string feesUpdate = "";

                                    //NOTE: Update the SQL below if this txn type enum value changes
                                    int transType = 499;
                                    string feeStatus = "'T'";

                                    //Clone Charges from OLD account to NEW account
                                    for (int i = 0; i < dtStudentCharges.Rows.Count; i++)
                                    {
                                        int autoSeqId = Convert.ToInt32(dtStudentCharges.Rows[i]["AutoSequenceID"]);
                                        int amount = Convert.ToInt32(dtStudentCharges.Rows[i]["Amount"]);
                                        int txnType = Convert.ToInt32(dtStudentCharges.Rows[i]["TransactionType"]);

                                        //Get total credits for charge
                                        DataRow[] drAppliedCredits = dtAppliedCredits.Select("ChargeID = " + autoSeqId);

                                        // A charge with credits stays with the old contact. Only
                                        // when the credits outweigh it is the difference moved.
                                        if (drAppliedCredits.Length > 0)
                                        {
                                            int execAmount = 0;
                                            foreach (DataRow dr in drAppliedCredits)
                                            {
                                                int perAmount = Convert.ToInt32(dr["PaymentAmount"]);
                                                execAmount += perAmount;
                                            }

                                            // The credits are summed and added to the amount. For
                                            // example, amount 1000 with a single PaymentAmount of
                                            // -1500 gives resultAmount -500, while a total of -600
                                            // gives 400 and nothing moves.
                                            int resultAmount = amount + execAmount;
                                            //Check if total credits for charge exceed charge
                                            if (resultAmount < 0)
                                            {
                                                // The old charge is raised to amount minus
                                                // resultAmount, 1500 in the example above. The new
                                                // contact gets a charge of resultAmount, -500, so
                                                // the excess credit moves.
                                                int fix = amount + (resultAmount * -1);

                                                //Add Charge at a new value into the OLD ContactCharges to zero out the balance

                                                string transferComment = "'Transferred charge balance from previous to current Fee Contact.'";

                                                //Update refund
                                                feesUpdate += @"UPDATE " + dtb_cf_txns_local + " " +
                                                    "SET Amount = " + fix + " , " +
                                                    @"Comment = " + transferComment + " " +
                                                    "WHERE AutoSequenceID = " + autoSeqId + " AND FamRefNum = " + oldFeesFamRefNum + ";";

                                                //Re-add charge with overage amount
                                                feesInsert += @"INSERT INTO " + dtb_cf_txns_local + " (FamRefNum, TransactionDate, StuRefNum, Amount, " +
                                                "TransactionType, FeeStatus, Comment, CourseNum, FeeDueDate, IsBeenDeleted, " +
                                                "CheckNumber, PaymentTransactionID, UserName, " +
                                                "UpdateDate) " +
                                                "VALUES (" + newFeesFamRefNum + ", NOW(), " + pStuRefNum + ", " + resultAmount + ", " +
                                                transType + ", " + feeStatus + ", " + transferComment + ", NULL, NULL, 0, NULL, NULL, '" + currUser + "', NOW());";
                                            }
                                        }
                                        else
                                        {
                                            //Remove charge and its credits if it has any
                                            feesDelete += "DELETE FROM " + dtb_cf_txns_local + " WHERE AutoSequenceID = " + autoSeqId + " AND FamRefNum = " + oldFeesFamRefNum + ";";
                                            //Insert new charge
                                            string transferComment = "'Transferred charge from previous to current Fee Contact.'";

                                            // A charge without credits is deleted from the old
                                            // family and re-created under the new one with the
                                            // same amount and type.
                                            feesInsert += @"INSERT INTO " + dtb_cf_txns_local + " (FamRefNum, TransactionDate, StuRefNum, Amount, " +
                                            "TransactionType, FeeStatus, Comment, CourseNum, FeeDueDate, IsBeenDeleted, " +
                                            "CheckNumber, PaymentTransactionID, UserName, " +
                                            "UpdateDate) " +
                                            "VALUES (" + newFeesFamRefNum + ", NOW(), " + pStuRefNum + ", " + amount + ", " +
                                            txnType + ", " + feeStatus + ", " + transferComment + ", NULL, NULL, 0, NULL, NULL, '" + currUser + "', NOW());";
                                        }
                                    }

                                    // Inserts, deletes and updates run together in one call, and
                                    // only if at least one of them was produced.
                                    if (feesInsert != "" || feesDelete != "" || feesUpdate != "")
                                    {
                                        DataAccess.RunNonQueryTransaction(feesInsert + feesDelete + feesUpdate);
                                    }

                                }
                                //Transferring Fee Account From STUDENT to CONTACT
                                if ((oldFeesFamRefNum == "") && (newFeesFamRefNum != ""))
                                {
                                    //Merge Payments
                                    //Build list of Payment Txns for old account
                                    string paymentTxnQuery = @"SELECT DISTINCT sfp.PaymentID , sfp.ChargeID , sfp.PaymentAmount FROM " + dtb_st_fees_pmts_local + " sfp " +
                                        "JOIN " + dtb_st_fees_txns_local + " sft WHERE sft.StuRefNum = " + pStuRefNum + " AND sfp.IsBeenDeleted = 0 AND sft.IsBeenDeleted = 0;";
                                    // Student to contact mirrors the family-to-student case,
                                    // reading from the student fee tables and writing to the
                                    // contact tables under the new fee family.
                                    DataTable dtPaymentTxns = DataAccess.RunSqlQuerywithDataTable(paymentTxnQuery);

                                    //Build replacement list of ChargeTxns
                                    //NOTE: Update the SQL below if this txn type enum value changes
                                    string newChargeTxnsQuery = @"SELECT AutoSequenceID, TransactionDate, StuRefNum, Amount, TransactionType, 'T' AS FeeStatus, Comment, CourseNum, FeeDueDate, " +
                                        "IsBeenDeleted, CheckNumber, PaymentTransactionID, UserName, NOW() FROM " + dtb_st_fees_txns_local + " WHERE StuRefNum = " + pStuRefNum + @" AND TransactionType >= 499 AND IsBeenDeleted = 0;";
                                    // As before, charge copies have their status forced to "T".
                                    DataTable dtNewChargeTxns = DataAccess.RunSqlQuerywithDataTable(newChargeTxnsQuery);

                                    //Build list of Payment Txns for new account
                                    //NOTE: Update the SQL below if this txn type enum value changes
                                    string newPaymentTxnsQuery = @"SELECT AutoSequenceID, TransactionDate, StuRefNum, Amount, TransactionType, FeeStatus, Comment, CourseNum, FeeDueDate, " +
                                        "IsBeenDeleted, CheckNumber, PaymentTransactionID, UserName, NOW() FROM " + dtb_st_fees_txns_local + " WHERE StuRefNum = " + pStuRefNum + @" AND TransactionType = 0 AND IsBeenDeleted = 0;";
                                    DataTable dtNewPaymentTxns = DataAccess.RunSqlQuerywithDataTable(newPaymentTxnsQuery);

                                    //Loop through and create new payment txns in contact accounts and link in payment table to the new charges.
                                    String feesInsertStatement = "";
                                    for (int i = 0; i < dtNewChargeTxns.Rows.Count; i++)
                                    {
                                        int autoSeqId = Convert.ToInt32(dtNewChargeTxns.Rows[i]["AutoSequenceID"]);
                                        int transType = Convert.ToInt32(dtNewChargeTxns.Rows[i]["TransactionType"]);
                                        string txnDate = dtNewChargeTxns.Rows[i]["TransactionDate"].ToString();
                                        txnDate = Common_thread_safe.ReformatDateForMySQL(txnDate);
                                        int amount = Convert.ToInt32(dtNewChargeTxns.Rows[i]["Amount"]);
                                        string feeStatus = dtNewChargeTxns.Rows[i]["FeeStatus"].ToString();
                                        if (feeStatus == "")
                                        {
                                            feeStatus = "NULL";
                                        }
                                        else
                                        {
                                            feeStatus = "'" + feeStatus + "'";
                                        }
                                        string txnComment = dtNewChargeTxns.Rows[i]["Comment"].ToString();
                                        if (txnComment == "")
                                        {
                                            txnComment = "NULL";
                                        }
                                        else
                                        {
                                            txnComment = "'" + Common_thread_safe.StringCleaner(txnComment) + "'";
                                        }
                                        string course = dtNewChargeTxns.Rows[i]["CourseNum"].ToString();
                                        if (course == "")
                                        {
                                            course = "NULL";
                                        }
                                        else
                                        {
                                            course = "'" + course + "'";
                                        }
                                        string feeDueDate = dtNewChargeTxns.Rows[i]["FeeDueDate"].ToString();
                                        if (feeDueDate == "")
                                        {
                                            feeDueDate = "NULL";
                                        }
                                        else
                                        {
                                            feeDueDate = "'" + Common_thread_safe.ReformatDateForMySQL(feeDueDate) + "'";
                                        }
                                        string checkNumber = dtNewChargeTxns.Rows[i]["CheckNumber"].ToString();
                                        if (checkNumber == "")
                                        {
                                            checkNumber = "NULL";
                                        }
                                        else
                                        {
                                            checkNumber = "'" + Common_thread_safe.StringCleaner(checkNumber) + "'";
                                        }
                                        string paymentTxnId = dtNewChargeTxns.Rows[i]["PaymentTransactionID"].ToString();
                                        if (paymentTxnId == "")
                                        {
                                            paymentTxnId = "NULL";
                                        }
                                        else
                                        {
                                            paymentTxnId = "'" + paymentTxnId + "'";
                                        }

                                        // The charge copy keeps the student's StuRefNum under the
                                        // new family. Its generated key anchors the payment links.
                                        int newTxnID = DataAccess.RunInsertTranReturnIdentity("INSERT INTO " + dtb_cf_txns_local + " (" +
                                            "FamRefNum, TransactionDate, StuRefNum, Amount, " +
                                            "TransactionType, FeeStatus, Comment, " +
                                            "CourseNum, FeeDueDate, IsBeenDeleted, " +
                                            "CheckNumber, PaymentTransactionID, UserName, " +
                                            "UpdateDate) " +
                                            "VALUES (" + newFeesFamRefNum + @", '" + txnDate + "', " + pStuRefNum + ", " + amount + ", " +
                                            transType + @", " + feeStatus + ", " + txnComment + ", " +
                                            course + @", " + feeDueDate + @", 0, " +
                                            checkNumber + @", " + paymentTxnId + @", '" + currUser + "', NOW());");

                                        DataRow[] datarows = dtPaymentTxns.Select("ChargeID = " + autoSeqId);
                                        foreach (var datarow in datarows)
                                        {
                                            int autoIdPmtTxn = Convert.ToInt32(datarow["PaymentID"]);
                                            int amountPmtTxn = Convert.ToInt32(datarow["PaymentAmount"]);
                                            //NEW Payment TXNs check (if no payment txns than don't do anything)
                                            DataRow[] drs = dtNewPaymentTxns.Select("AutoSequenceID = " + autoIdPmtTxn);
                                            if (drs.Length > 0)
                                            {
                                                //Add attributes for new txn records
                                                feeStatus = drs[0]["FeeStatus"].ToString();
                                                if (feeStatus == "")
                                                {
                                                    feeStatus = "NULL";
                                                }
                                                else
                                                {
                                                    feeStatus = "'" + feeStatus + "'";
                                                }
                                                checkNumber = drs[0]["CheckNumber"].ToString();
                                                if (checkNumber == "")
                                                {
                                                    checkNumber = "NULL";
                                                }
                                                else
                                                {
                                                    checkNumber = "'" + Common_thread_safe.StringCleaner(checkNumber) + "'";
                                                }

                                                // The copied payment is stored with StuRefNum 0
                                                // under the new family, and a link row ties it to
                                                // the new charge.
                                                int newPmtTxnId = DataAccess.RunInsertTranReturnIdentity("INSERT INTO " + dtb_cf_txns_local + " (" +
                                                    "FamRefNum, TransactionDate, StuRefNum, Amount, " +
                                                    "TransactionType, FeeStatus, Comment, " +
                                                    "CourseNum, FeeDueDate, IsBeenDeleted, " +
                                                    "CheckNumber, PaymentTransactionID, UserName, " +
                                                    "UpdateDate) " +
                                                    "VALUES (" + newFeesFamRefNum + @", '" + txnDate + "', 0, " + amountPmtTxn + ", " +
                                                    @"0, " + feeStatus + ", " + txnComment + ", " +
                                                    course + @", " + feeDueDate + @", 0, " +
                                                    checkNumber + @", " + paymentTxnId + @", '" + currUser + "', NOW());");

                                                //Insert a record into the payments table linking the charge to the payment.
                                                DataAccess.RunNonQueryTransaction("INSERT INTO " + dtb_cf_pmts_local + " " +
                                                    @"VALUES (" + newPmtTxnId + ", " + newTxnID + " , " + amountPmtTxn + ", 0);");

                                            }
                                        }
                                    }

                                    //Loop through and cleanup Payment Adjusment txns if any
                                    for (int i = 0; i < dtNewPaymentTxns.Rows.Count; i++)
                                    {
                                        int autoSeqId = Convert.ToInt32(dtNewPaymentTxns.Rows[i]["AutoSequenceID"]);
                                        int transType = Convert.ToInt32(dtNewPaymentTxns.Rows[i]["TransactionType"]);
                                        string txnDate = dtNewPaymentTxns.Rows[i]["TransactionDate"].ToString();
                                        txnDate = Common_thread_safe.ReformatDateForMySQL(txnDate);
                                        int amount = Convert.ToInt32(dtNewPaymentTxns.Rows[i]["Amount"]);
                                        string feeStatus = dtNewPaymentTxns.Rows[i]["FeeStatus"].ToString();
                                        if (feeStatus == "")
                                        {
                                            feeStatus = "NULL";
                                        }
                                        else
                                        {
                                            feeStatus = "'" + feeStatus + "'";
                                        }
                                        string txnComment = dtNewPaymentTxns.Rows[i]["Comment"].ToString();
                                        if (txnComment == "")
                                        {
                                            txnComment = "NULL";
                                        }
                                        else
                                        {
                                            txnComment = "'" + Common_thread_safe.StringCleaner(txnComment) + "'";
                                        }
                                        string course = dtNewPaymentTxns.Rows[i]["CourseNum"].ToString();
                                        if (course == "")
                                        {
                                            course = "NULL";
                                        }
                                        else
                                        {
                                            course = "'" + course + "'";
                                        }
                                        string feeDueDate = dtNewPaymentTxns.Rows[i]["FeeDueDate"].ToString();
                                        if (feeDueDate == "")
                                        {
                                            feeDueDate = "NULL";
                                        }
                                        else
                                        {
                                            feeDueDate = "'" + Common_thread_safe.ReformatDateForMySQL(feeDueDate) + "'";
                                        }
                                        string checkNumber = dtNewPaymentTxns.Rows[i]["CheckNumber"].ToString();
                                        if (checkNumber == "")
                                        {
                                            checkNumber = "NULL";
                                        }
                                        else
                                        {
                                            checkNumber = "'" + Common_thread_safe.StringCleaner(checkNumber) + "'";
                                        }
                                        string paymentTxnId = dtNewPaymentTxns.Rows[i]["PaymentTransactionID"].ToString();
                                        if (paymentTxnId == "")
                                        {
                                            paymentTxnId = "NULL";
                                        }
                                        else
                                        {
                                            paymentTxnId = "'" + paymentTxnId + "'";
                                        }

                                        //Only payments in the fee payment table are carried over.
                                        if (dtPaymentTxns.Select("PaymentID = " + autoSeqId).Length == 0)
                                        {
                                            // Unlinked student payments are copied under the new
                                            // family with the student's StuRefNum.
                                            DataAccess.RunNonQueryTransaction("INSERT INTO " + dtb_cf_txns_local + " (" +
                                            "FamRefNum, TransactionDate, StuRefNum, Amount, " +
                                            "TransactionType, FeeStatus, Comment, " +
                                            "CourseNum, FeeDueDate, IsBeenDeleted, " +
                                            "CheckNumber, PaymentTransactionID, UserName, " +
                                            "UpdateDate) " +
                                            "VALUES (" + newFeesFamRefNum + @", '" + txnDate + "', " + pStuRefNum + ", " + amount + ", " +
                                            transType + @", " + feeStatus + ", " + txnComment + ", " +
                                            course + @", " + feeDueDate + @", 0, " +
                                            checkNumber + @", " + paymentTxnId + @", '" + currUser + "', NOW());");
                                        }
                                    }

                                    // The statements run in this order. Student payment links for
                                    // type 0 payments are removed first. Next, charges and
                                    // payments without a PaymentTransactionID are deleted. Last,
                                    // type 0 rows that do have a PaymentTransactionID are only
                                    // flagged as deleted.
                                    feesInsertStatement = "DELETE FROM " + dtb_st_fees_pmts_local + @" WHERE PaymentID IN (SELECT AutoSequenceID FROM " +
                                        dtb_st_fees_txns_local + @" WHERE StuRefNum = " + pStuRefNum + " AND TransactionType = 0 AND IsBeenDeleted = 0);";

                                    //This query deletes or updates (found out where payment adjustments are concered) the payment transaction, so this needs
                                    //to stay here since dependant queries rely on the payment id.
                                    feesInsertStatement += @"DELETE FROM " + dtb_st_fees_txns_local + " WHERE StuRefNum = " + pStuRefNum +
                                        " AND (TransactionType >= 499 OR TransactionType = 0) AND PaymentTransactionID IS NULL AND IsBeenDeleted = 0;";

                                    //Update Payment Adjustments if any (this must be last per issue above with deleting Adjustments)
                                    feesInsertStatement += @"UPDATE " + dtb_st_fees_txns_local + @" SET IsBeenDeleted = 1 WHERE StuRefNum = " + pStuRefNum +
                                        " AND TransactionType = 0 AND PaymentTransactionID IS NOT NULL;";

                                    // The three statements run in one call, after all the copies
                                    // above have been written.
                                    DataAccess.RunNonQueryTransaction(feesInsertStatement);
                                }
                            }
                        }
                    }
                }

                // Renumbering runs last, so the lunch and fee transfers above worked with the old
                // number. pStuRefNum is switched only after the batch has been handed to
                // RunNonQueryTransaction and the log entry written.
                if (stuRefNumChangeSql != "")
                {
                    //If student ref number was changed
                    DataAccess.RunNonQueryTransaction(stuRefNumChangeSql);
                    //Log a warning (in case of issues) that the student ref number was changed.
                    SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(), "StuRefNum is changing from " + pStuRefNum + " to " + new_sturefnum + ".");
                    pStuRefNum = new_sturefnum;
                }

                // Reloading the grade list lets a grade that was just introduced or emptied appear
                // correctly in the filter.
                if (grade_updated)
                {
                    //Update gradeslist...
                    LoadGrades();
                }

                // Contacts Switching Between Student and Adult Contact Pages
                if (grade == "98" && ddl_grades.SelectedValue != "Adults")
                {
                    // An adult record moves the grade filter to "Adults", and a record leaving
                    // adult moves it to "All", so the saved record stays in the list being
                    // reloaded.
                    ddl_grades.SelectedValue = "Adults";
                }
                else if (grade != "98" && ddl_grades.SelectedValue == "Adults")
                {
                    ddl_grades.SelectedValue = "All";
                }

                // LoadStudents returns a StuRefNum. It is used as the selection only when the
                // grade changed while filtering by grade.
                String stuRefNum_local = LoadStudents();

                //load either by refresh of modified record
                if (ddl_grades_value == "All") //If viewing grade = 'All', leave the id alone (no refresh needed)
                {
                    // ddl_grades_value was captured at the start, before the filter switch above,
                    // so this branch reflects the filter the user was viewing.
                    wc_students.SelectedValue = st_id;
                }
                else //If the grade has changed, the easiest thing to do is load the last modified record, otherwise the record might not even be in the list any longer.
                {
                    if (grade_updated) //Refresh method a)
                    {
                        wc_students.SelectedValue = stuRefNum_local;
                    }
                    else //Refresh method b)
                    {
                        wc_students.SelectedValue = st_id;
                    }
                }

                // The log shows the year as two two-digit parts with a dash, for example "24-25"
                // for 2024.
                String schYear_Local = string.Format("{0:00}-{1:00}", (currSchYear % 100), ((currSchYear + 1) % 100));
                //Write confirmation of successful update
                SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildGeneralLogPath(), "Student updated for StuRefNum " + pStuRefNum + " in " + schYear_Local);

                //Reload everything -- this will make sure all contact labels get updated etc.
                LoadStudentInfo();
                // These reloads refresh contact labels and related panels from the saved data, in
                // the same order as the concurrency-failure path.
                StudentOrAdultRecord();
                LoadStudentContacts();
                CheckForExistingContactTypes();
                LoadContact();
                LoadServiceHoursForStudent();
            }
            else
            {
                //Show error and reload everything, we don't want to lose anything...
                System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);
                // On a conflict nothing in the main batch has been written. Every panel is
                // reloaded from the database, replacing the user's edits, and the handler returns
                // before the shared tail below.
                LoadStudentInfo();
                StudentOrAdultRecord();
                LoadStudentContacts();
                CheckForExistingContactTypes();
                LoadContact();
                LoadStudentBusInfo(); LoadBusInfo(); DisplayProgramHistory(); LoadCrisisEvents(); LoadStudentLunchTransactions();
                LoadDigitalEquity();
                LoadEnrollment();
                LoadSpecialEdHistory();
                LoadServiceHoursForStudent();
                return;
            }
        }
        else
        {
            // The new-student path: generate a number, clear leftovers, insert this year's rows,
            // and optionally next year's.
            Int64 newStuRefNum = 0;

            // Before we generate a new StuRefNum, find the highest one already in use
            int max_yr_stu_ref_num = 1; // assume none exist
            // Every existing StuRefNum in this year's student table is read to find the highest
            // sequence already used.
            DataTable dtchk_sturefnum_students = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + dtb_students + ";");
            if (dtchk_sturefnum_students.Rows.Count > 0)
            {
                int rowIndex, sequencePart, levelPart, digitPart, maxSequence;
                maxSequence = 0;
                //Find max from all years.
                for (rowIndex = 0; rowIndex < dtchk_sturefnum_students.Rows.Count; rowIndex++)
                {
                    // Each number is split arithmetically. The millions give sequencePart, and the
                    // thousands digit gives digitPart, with 0 read as 9.
                    long hold_top = Convert.ToInt64(dtchk_sturefnum_students.Rows[rowIndex]["StuRefNum"]);
                    sequencePart = Convert.ToInt32(hold_top / 1000000);
                    digitPart = Convert.ToInt32((hold_top / 1000) % 10);
                    if (digitPart == 0) { digitPart = 9; }

                    levelPart = 9 - digitPart;
                    // levelPart is 9 minus digitPart, and holdIdInt is levelPart times 4290 plus
                    // sequencePart. For example, 123259004 gives sequence 123 and digit 9, so
                    // level 0 and 123. And 5258012 gives sequence 5 and digit 8, so level 1 and
                    // 4295.
                    int holdIdInt = (levelPart * 4290) + sequencePart;

                    if (holdIdInt > maxSequence) { maxSequence = holdIdInt; }
                }
                // The next candidate is one above the largest decoded value; an empty table starts
                // at 1.
                max_yr_stu_ref_num = maxSequence + 1;
            }
            else
            {
                max_yr_stu_ref_num = 1;
            }

            long tst_stu_ref = 0;
            int tb_Year, tbuilding, msd_id, tg_level;
            bool stuRefNumExists;

            do
            {
                // Encoding reverses the split: the candidate divided by 4290 gives tg_level, and
                // msd_id is 9 minus that level.
                tg_level = max_yr_stu_ref_num / 4290;
                // A level above 9, meaning a candidate of 42900 or more, stops the save with an
                // exception before anything is inserted.
                if (tg_level > 9) { throw new Exception("It appears you have more than 38610 students.  Please call zenretix for help in expanding your database."); }

                msd_id = 9 - tg_level;
                tb_Year = max_yr_stu_ref_num % 4290;
                // A remainder of 0 becomes 1, so a candidate of 4290 encodes like 4291. The
                // existence loop then steps past any collision.
                if (tb_Year == 0) { tb_Year = 1; }

                // The last three digits are the first building's lic_Number plus lic_BldgIndex,
                // modulo 1000.
                tbuilding = ((System.Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(1).lic_Number) + Lic_Specs.GetABuildingSpecsByIndex(1).lic_BldgIndex) % 1000);
                // The next two digits are lic_yearAsOfFall plus one, modulo 100.
                int tb_LicenseProvider = (Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(1).lic_yearAsOfFall) + 1) % 100;
                int lastpart = (tb_LicenseProvider * 10000) + (msd_id * 1000) + tbuilding;

                // For example, candidate 124 with lic_Number 250, index 1 and year 2024 gives 124
                // times 1000000 plus 25 times 10000 plus 9 times 1000 plus 251, which is
                // 124259251. That decodes back to 124.
                tst_stu_ref = (Convert.ToInt64(tb_Year) * 1000000) + lastpart;
                //Check if it exists
                stuRefNumExists = Student.StuRefNumExistsInDB(tst_stu_ref);

                // Each collision reported by StuRefNumExistsInDB bumps the candidate by one and
                // encodes again.
                if (stuRefNumExists) max_yr_stu_ref_num = max_yr_stu_ref_num + 1;
            }
            while (stuRefNumExists);

            Int32 CheckDupID = 0;
            // CreateNewStudentID is given 0, the grade and the kindergarten group. Its result
            // becomes StudentID and the value used to select the student afterwards.
            CheckDupID = CreateNewStudentID(CheckDupID, grade, kgroup);
            newStuRefNum = tst_stu_ref;
            eventStuRefNum = newStuRefNum.ToString();

            String dtb_scheduleGrades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");

            //It's a new student, create new records

            //Clear all entries for the new student before creating it
            SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(dtb_students, newStuRefNum.ToString());

            // Rows left under the new number in these tables are cleared before the inserts, so
            // the new student does not inherit them.
            SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(dtb_removals, newStuRefNum.ToString());

            SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(dtb_st_lunch, newStuRefNum.ToString());

            if (!Lic_Specs.CurrentBuildingSpecs().lic_ATTENDANCE_ONLY)
            {
                // The two grading tables are cleared only when the license is not attendance-only.
                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(dtb_scheduleGrades, newStuRefNum.ToString());

                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(dtb_sg_other, newStuRefNum.ToString());
            }

            SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(student_contact_ref_table_name, newStuRefNum.ToString());

            SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(student_contact_ref_other_table_name, newStuRefNum.ToString());

            SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(dtb_att_last_location, newStuRefNum.ToString());

            //Build SQL statements
            String sql = "INSERT INTO " + dtb_students + " SET " +
                "StudentID=" + CheckDupID.ToString() +
                ", StuRefNum=" + newStuRefNum.ToString() +
                ", LastName=" + last_name +
                ", FirstName=" + first_name +
                ", MiddleName=" + middle_name +
                ", SuffixName=" + suffix +
                ", LegalLastName=" + legal_last_name +
                ", LegalFirstName=" + legal_first_name +
                ", LegalMiddleName=" + legal_middle_name +
                ", LegalSuffixName=" + legal_suffix_name +
                ", GeneralStateID=" + state_id +
                ", EllPlacementDate=" + el_placement_date +
                ", EllBeginDate=" + el_begin_date +
                ", EllExitDate=" + el_exit_date +
                ", LockerNumber=" + locker +
                ", LockerCombination=" + combo +
                ", SocialSecurityNumber=" + ssn +
                ", FTE=" + fte +
                ", BusNumber='" + bus + "'" +
                ", Homeroom=" + homeroom +
                ", Homeroom2=" + homeroom2 +
                ", Grade=" + grade +
                ", TagNumber=" + mn_tagnumber +
                ", AdultPriceGroupID=" + adultPriceGroup +
                ", Gender='" + gender + "'" +
                ", KindergartenGroup=" + kgroup +
                ", ResidentStatus=" + resident_status +
                ", ResidentDistrictStr='" + studentResidentDistrictString + "'" +
                ", AttendingDistrictStr='" + studentAttendingDistrictString + "'" +
                ", AccountableBuilding=" + accountable_building +
                ", SchoolOfResidenceStr='" + school_of_residence + "'" +
                ", ExpectedHighSchoolOfGraduation='" + expectedHighSchoolOfGraduation + "'" +
                ", Transported=" + transported +
                ", IsMember=" + is_active.ToString() +
                ", IsIncludeInStateReporting=" + state_report.ToString() +
                ", IsRanked=" + rank.ToString() +
                ", IsGifted=" + high_ability_participant.ToString() +
                ", IsMilitaryConnectedStatus=" + military_connected_status.ToString() +
                ", IsDirectoryInformationOptOut=" + directory_information_opt_out.ToString() +
                ", MetStateGraduationRequirements=" + metStateGraduationRequirements.ToString() +
                ", IsUnaccompaniedYouth=" + unaccompanied_youth.ToString() +
                ", LepPart=" + lep_participation.ToString() +
                ", LepEligibility=" + lep_eligibility.ToString() +
                ", IsLepTestedProficientOnScreener=" + is_lep_tested_proficient_on_screener.ToString() +
                ", LepDuration=" + lep_duration +
                ", LepRedesignatedAsFluent=" + lep_redesignated +
                ", EnglishLearnerStatus=" + english_learner_status +
                ", LanguageInstructionProgramService='" + language_instruction_program_service + "'" +
                ", Race=" + ethnicity +
                ", IncludeInAttendance=" + attendance.ToString() +
                ", IncludeInAttendanceSummer=" + attendance_summer.ToString() +
                ", DateOfBirth=" + birth_date +
                ", DBBuildingNumber=" + zenretix_building_number +
                ", BuildingNumber=" + stateReportingBuildingNumber +
                // For MN_UD
                ", MN_MigrantIndicator=" + studentMigrantIndicator.ToString() +
                ", MN_TitleOneParticipation=" + cb_title_one_reading_val.ToString() +
                ", MN_Transportation=" + studentTransportationCode.ToString() +
                ", SD_StatusStartDate=NULL" +
                ", IsSpecialEducation=" + is_special_ed.ToString() +
                ", SpecialEducationDate=" + special_ed_date +
                ", SpecialEdSchoolAgedIndicator= " + special_ed_school_aged_indicator.ToString() +
                ", SpecialEdSurrogateAppointed= " + special_ed_surrogate_appointed.ToString() +
                ", SpecialEdAlternativeAssessment= " + special_ed_alt_assessment.ToString() +
                ", SpecialEdPercentage= " + special_ed_percentage +
                ", PrimaryDisability= " + primary_disability +
                ", SpecialEdRelatedServices= " + special_ed_related_services +
                ", SpecialEdPlacementType= " + special_ed_placement_type +
                ", SpecialEdSetting= " + special_ed_setting +
                ", SpecialEdPlacementReason= " + special_ed_placement_reason +
                ", SpecialEdExitDate= " + special_ed_exit_date +
                ", SpecialEdExitReason= " + special_ed_exit_reason +
                ", IepValue=" + iep_value.ToString() +
                ", IepDate=" + iep_date +
                ", IsInHonorRoll=" + honor_roll.ToString() +
                ", Homeless=" + homeless +
                ", ImmigrantIndicator=" + immigrant_indicator +
                ", IsTitle3=" + cb_title_three_val.ToString() +
                ", IsHas504Plan=" + has_504.ToString() +
                ", Has504PlanDate=" + has_504_date +
                ", IsTitle1Math=" + cb_title_one_math_val.ToString() +
                ", IsTitle1Science=" + cb_title_one_science_val.ToString() +
                ", IsTitle1SocialStudy=" + cb_title_one_soc_studies_val.ToString() +
                ", IsTitle1SocialWork=" + cb_title_one_social_work_val.ToString() +
                ", IsTitle1GuidanceCounseling=" + cb_title_one_guidance_counseling_val.ToString() +
                ", IsTitle1Dental=" + cb_title_one_health_dental_val.ToString() +
                ", IsTitle1EarlyChildEducation=" + cb_title_one_early_child_ed_val.ToString() +
                ", IsTitle1VocCar=" + cb_title_one_voc_career_val.ToString() +
                ", IsTitle1Other=" + cb_title_one_other_val.ToString() +
                ", IsSpecialConsiderations=" + special_considerations.ToString() +
                ", IsHighAbilityLearnerCheck=" + high_ability_learner.ToString() +
                ", IsHonorsOrAdvancedPlacementCheck =" + honors_or_ap.ToString() +
                ", IsTeenParent=" + single_parent.ToString() +
                ", IsNonpublicTargetedAssistance=" + nonpublic_targeted_assistance.ToString() +
                ", IsForeignExchangeStudent=" + is_foreign_exchange_student.ToString() +
                ", LanguageNCES='" + langnces + "'" +
                ", UpdateUsername='" + currUser + "'" +
                ", UpdateDate=NOW();";

            // The other-data row is inserted with the same prepared literals as the update, using
            // the INSERT SET form.
            String str_contact_ref_other = "INSERT INTO " + student_contact_ref_other_table_name + @" SET   " +
                    @"StuRefNum=" + newStuRefNum.ToString() +
                    @", Comments=" + comments +
                    @", ConfidentialComments=" + confidentialComments +
                    ", Birthplace=" + birthplace +
                    ", LastSchoolAttended=" + last_school_attended +
                    ", GraduationDate=" + grad_date +
                    ", GradYear=" + grad_year +
                    ", PostGraduateActivity=" + postgraduation_activity +
                    ", PostGraduateActivityDetermination=" + postgraduation_activity_determination +
                    ", EntryDateDistrict=" + entry_date_nclb +
                    ", EntryDateSchool=" + entry_date_school +
                    ", MigrantDate=" + migrant_date +
                    ", ImmigrantDate=" + immigrant_date +
                    ", BirthCountry = '" + birth_country + "'" +
                    ", IsImmigrant=" + immigrant.ToString() +
                    ", Migrant=" + migrant +
                    ", Username=" + st_uname +
                    ", StudentPassword=" + st_password +
                    ", EmailAddress=" + email +
                    ", EmailAddress2= " + email2 +
                    ", LicensePlateNumber= " + license_plate_number +
                    ", CellPhoneNumber= " + cell_number +
                    ", SMS_Gateway= " + cell_number_as_gateway +
                    ", IsSMS = " + cell_is_SMS.ToString() +
                    ", IsEmergency = " + cell_is_Emergency.ToString() +
                    ", IsStudentRelated = " + cell_is_StudentRelated.ToString() +
                    ", IsGeneralInfo = " + cell_is_GeneralInfo.ToString() +
                    ", MessageCenterLang = '" + msg_lang + "'" +
                    ", ImmigrantFrom=" + immigrant_from +
                    ", EthnicityHispanic=" + race_hispanic.ToString() +
                    ", EthnicityIndian=" + race_indian.ToString() +
                    ", EthnicityAsian=" + race_asian.ToString() +
                    ", EthnicityBlack=" + race_black.ToString() +
                    ", EthnicityPacificIslander=" + race_pacific.ToString() +
                    ", EthnicityWhite=" + race_white.ToString() +
                    ", MarssAlternateID=" + marss_id +
                    ", IsIneligibleActivityEntry=" + ineligible_activity_entry.ToString() +
                    ", IsIneligibleActivityParticipation=" + ineligible_activity_participation.ToString() +
                    ", IneligibleActivityComments=" + ineligible_activity_comments +
                    ", BirthSex=" + birth_sex +
                    ", UpdateDate=NOW();";

            // The new student's lunch row starts with status "P" and IsAllowedCharges 1.
            String update_fakefees = "INSERT INTO " + dtb_st_lunch + "(StuRefNum, LunchStatus, " +
                "IsAllowedCharges, UpdateUsername, UpdateDate) " +
                "VALUES (" + newStuRefNum.ToString() + ", 'P', 1,'" + currUser + "', NOW()); ";

            // The grades-other row starts with zero earned, attempted and grade points.
            String update_fakegradesother = "INSERT INTO " + dtb_sg_other + "(StuRefNum, Earned, Attempted, GradePoints, PrevNumRaisedGrades, UpdateUsername, " +
                "UpdateDate) " +
                "VALUES (" + newStuRefNum.ToString() + ", 0.000000, 0.000000, 0.000000, 0, '" + currUser + "', NOW()); ";

            String update_fakelocation = "INSERT INTO " + dtb_att_last_location + @" (StuRefNum, LastLocation, UpdateUsername, UpdateDate) " +
                        "VALUES (" + newStuRefNum.ToString() + ", 0, '" + currUser + @"', NOW());";
            // All five inserts are passed together in one RunNonQueryTransaction call: student,
            // other data, lunch, grades-other and last location.
            DataAccess.RunNonQueryTransaction(sql + str_contact_ref_other + update_fakefees +
                 update_fakegradesother + update_fakelocation);


            // The event is logged only when IsInterestingRalvoBexStudent returns true. It is sent
            // with eventStuRefNum, which now holds the new number.
            if (Common_thread_safe.IsInterestingRalvoBexStudent(pStuRefNum, schYear))
            {
                DataTable ralvoBexErrTbl = new DataTable();
                RalvoBexEvents.LogRalvoBexStudentEvent_realTime(newConn, "UPDATE", "Student", true, state_id, eventStuRefNum, currUser, schYear, "Student Data - New Student: ");
            }

            // The new number is written to the warning log for traceability.
            SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(), "New student created StuRefNum " + newStuRefNum.ToString());

            //This is for the first available day in the school year
            Student.LoadEnrollmentRecord_NE(newStuRefNum.ToString(), zenretix_building_number, true, currUser);

            //Check if adding the student needs to fill in data for the next school year.
            if (hdn_AddNewStudentToNextYear.Value == "1")
            {
                //Overwrite the school zenretix_building_number with the manually submitted version so it is added into the moved-up building.
                zenretix_building_number = ddl_zenretix_building_next_year.SelectedValue;
                //Overwrite state reporting zenretix_building_number if submitted manually.
                stateReportingBuildingNumber = ddl_zenretix_building_next_year.SelectedValue;

                //SQL table name source: DEF_STUDENTS_NEXT
                String dtb_students_next = SqlTableDefinitions.GetANextYearTablename("Students");
                //SQL table name source: DEF_LUNCH_NEXT
                String dtb_st_lunch_next = SqlTableDefinitions.GetANextYearTablename("StudentLunch");
                //SQL table name source: DEF_ATTENDANCE_NEXT
                String dtb_att_last_location_next = SqlTableDefinitions.GetANextYearTablename("AttLastLocation");
                //SQL table name source: DEF_GRADING_NEXT
                String dtb_sched_grades_next = SqlTableDefinitions.GetANextYearTablename("ScheduleGrades");
                //SQL table name source: DEF_GRADING_NEXT
                String dtb_sg_other_next = SqlTableDefinitions.GetANextYearTablename("ScheduleGradesOther");
                //SQL table name source: DEF_ENROLLMENT_NEXT
                String dtb_removals_next = SqlTableDefinitions.GetANextYearTablename("Removals");

                // The same tables in next year are cleared under the new number, with the grading
                // tables again skipped for attendance-only licenses.
                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(dtb_students_next, newStuRefNum.ToString());
                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(dtb_removals_next, newStuRefNum.ToString());
                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(dtb_st_lunch_next, newStuRefNum.ToString());
                if (!Lic_Specs.CurrentBuildingSpecs().lic_ATTENDANCE_ONLY)
                {
                    SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(dtb_sched_grades_next, newStuRefNum.ToString());
                    SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(dtb_sg_other_next, newStuRefNum.ToString());
                }
                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(dtb_att_last_location_next, newStuRefNum.ToString());

                //Increase the grade by one
                int grade_next = Convert.ToInt32(grade);
                // Grades below 12 move up one: 0 becomes 1, and 11 becomes 12. Grade 12 and adult
                // "98" stay the same.
                if (grade_next < 12)
                {
                    grade_next += 1;
                }

                //Kindergarten group does not roll over.
                if (grade_next > 0)
                {
                    // A student who reaches grade 1 or higher next year has the kindergarten group
                    // reset to 0.
                    kgroup = "0";
                }
                //create the new student ID if needed.            
                Int32 CheckDupIDNextSchool = 0;
                // The next-year student ID is requested with this year's ID and grade.
                CheckDupIDNextSchool = CreateNewStudentID(CheckDupID, grade, kgroup);

                //Add the data to the rolled over tables.
                String sql_next = "INSERT INTO " + dtb_students_next + " SET " +
                    @"StudentID=" + CheckDupIDNextSchool +
                    @", StuRefNum=" + newStuRefNum +
                    @", LastName=" + last_name +
                    @", FirstName=" + first_name +
                    @", MiddleName=" + middle_name +
                    @", SuffixName=" + suffix +
                    @", LegalLastName=" + legal_last_name +
                    @", LegalFirstName=" + legal_first_name +
                    @", LegalMiddleName=" + legal_middle_name +
                    @", LegalSuffixName=" + legal_suffix_name +
                    @", GeneralStateID=" + state_id +
                    @", EllPlacementDate=" + el_placement_date +
                    @", EllBeginDate=" + el_begin_date +
                    @", EllExitDate=" + el_exit_date +
                    @", LockerNumber=" + locker +
                    @", LockerCombination=" + combo +
                    @", SocialSecurityNumber=" + ssn +
                    @", FTE=" + fte +
                    @", BusNumber='" + bus + "'" +
                    @", Homeroom=" + homeroom +
                    @", Homeroom2=" + homeroom2 +
                    @", Grade=" + grade_next +
                    @", TagNumber=" + mn_tagnumber +
                    @", AdultPriceGroupID=" + adultPriceGroup +
                    @", Gender='" + gender + "'" +
                    @", KindergartenGroup=" + kgroup +
                    @", ResidentStatus=" + resident_status +
                    @", ResidentDistrictStr='" + studentResidentDistrictString + "'" +
                    @", AttendingDistrictStr='" + studentAttendingDistrictString + "'" +
                    @", AccountableBuilding=" + accountable_building +
                    @", SchoolOfResidenceStr='" + school_of_residence + "'" +
                    @", ExpectedHighSchoolOfGraduation='" + expectedHighSchoolOfGraduation + "'" +
                    @", Transported=" + transported +
                    @", IsMember=" + is_active.ToString() +
                    @", IsIncludeInStateReporting=" + state_report.ToString() +
                    @", IsRanked=" + rank.ToString() +
                    @", IsGifted=" + cb_high_ability_participant.Checked.ToString() +
                    @", IsMilitaryConnectedStatus=" + military_connected_status.ToString() +
                    @", IsDirectoryInformationOptOut=" + directory_information_opt_out.ToString() +
                    @", MetStateGraduationRequirements=" + metStateGraduationRequirements.ToString() +
                    @", IsUnaccompaniedYouth=" + unaccompanied_youth.ToString() +
                    @", LepPart=" + lep_participation.ToString() +
                    @", LepEligibility=" + lep_eligibility.ToString() +
                    @", IsLepTestedProficientOnScreener=" + is_lep_tested_proficient_on_screener.ToString() +
                    @", LepDuration=" + lep_duration +
                    @", LepRedesignatedAsFluent=" + lep_redesignated +
                    @", EnglishLearnerStatus=" + english_learner_status +
                    @", LanguageInstructionProgramService='" + language_instruction_program_service + "'" +
                    @", Race=" + ethnicity +
                    @", IncludeInAttendance=" + attendance.ToString() +
                    @", IncludeInAttendanceSummer=" + attendance_summer.ToString() +
                    @", DateOfBirth=" + birth_date +
                    @", DBBuildingNumber=" + zenretix_building_number +
                    @", BuildingNumber=" + stateReportingBuildingNumber +
                    // For MN_UD 
                    @", MN_MigrantIndicator=" + studentMigrantIndicator +
                    @", MN_TitleOneParticipation=" + cb_title_one_reading_val.ToString() +
                    @", MN_Transportation=" + studentTransportationCode +
                    @", SD_StatusStartDate=NULL" +
                    @", IsSpecialEducation=" + is_special_ed.ToString() +
                    @", SpecialEducationDate=" + special_ed_date +
                    @", SpecialEdSchoolAgedIndicator= " + special_ed_school_aged_indicator.ToString() +
                    @", SpecialEdSurrogateAppointed= " + special_ed_surrogate_appointed.ToString() +
                    @", SpecialEdAlternativeAssessment= " + special_ed_alt_assessment.ToString() +
                    @", SpecialEdPercentage= " + special_ed_percentage +
                    @", PrimaryDisability= " + primary_disability +
                    @", SpecialEdRelatedServices= " + special_ed_related_services +
                    @", SpecialEdPlacementType= " + special_ed_placement_type +
                    @", SpecialEdSetting= " + special_ed_setting +
                    @", SpecialEdPlacementReason= " + special_ed_placement_reason +
                    @", SpecialEdExitDate= " + special_ed_exit_date +
                    @", SpecialEdExitReason= " + special_ed_exit_reason +
                    @", IepValue=" + iep_value.ToString() +
                    @", IepDate=" + iep_date +
                    @", IsInHonorRoll=" + honor_roll.ToString() +
                    @", Homeless=" + homeless +
                    @", ImmigrantIndicator=" + immigrant_indicator +
                    @", IsTitle3=" + cb_title_three_val.ToString() + 
                    @", IsHas504Plan=" + has_504.ToString() +
                    @", Has504PlanDate=" + has_504_date +
                    @", IsTitle1Math=" + cb_title_one_math_val.ToString() +
                    @", IsTitle1Science=" + cb_title_one_science_val.ToString() +
                    @", IsTitle1SocialStudy=" + cb_title_one_soc_studies_val.ToString() +
                    @", IsTitle1SocialWork=" + cb_title_one_social_work_val.ToString() +
                    @", IsTitle1GuidanceCounseling=" + cb_title_one_guidance_counseling_val.ToString() +
                    @", IsTitle1Dental=" + cb_title_one_health_dental_val.ToString() +
                    @", IsTitle1EarlyChildEducation=" + cb_title_one_early_child_ed_val.ToString() +
                    @", IsTitle1VocCar=" + cb_title_one_voc_career_val.ToString() +
                    @", IsTitle1Other=" + cb_title_one_other_val.ToString() +
                    @", IsSpecialConsiderations=" + special_considerations.ToString() +
                    @", IsHighAbilityLearnerCheck=" + high_ability_learner.ToString() +
                    @", IsHonorsOrAdvancedPlacementCheck =" + honors_or_ap.ToString() +
                    @", IsTeenParent=" + single_parent.ToString() +
                    @", IsNonpublicTargetedAssistance=" + nonpublic_targeted_assistance.ToString() +
                    @", IsForeignExchangeStudent=" + is_foreign_exchange_student.ToString() +
                    @", LanguageNCES='" + langnces + "'" +
                    @", UpdateUsername='" + currUser + "'" +
                    @" , UpdateDate=NOW();";

                // The next-year lunch, grades-other and last-location rows use the same starting
                // values as this year's.
                String update_fakefees_next = "INSERT INTO " + dtb_st_lunch_next + "(StuRefNum, " +
                    "LunchStatus, IsAllowedCharges, UpdateUsername, UpdateDate) VALUES (" + newStuRefNum.ToString() + ", 'P', 1,'" +
                    currUser + "', NOW()); ";

                String update_fakegrades_next = "INSERT INTO " + dtb_sg_other_next + "(StuRefNum, Earned, Attempted, GradePoints, " +
                    "PrevNumRaisedGrades, UpdateUsername, UpdateDate) VALUES (" + newStuRefNum + ", 0.000000, 0.000000, 0.000000, 0, '" +
                    currUser + "', NOW()); ";

                String update_fakelocation_next = "INSERT INTO " + dtb_att_last_location_next + " (StuRefNum, LastLocation, " +
                    "UpdateUsername, UpdateDate) " +
                    "VALUES (" + newStuRefNum.ToString() + ", 0, '" + currUser + "', NOW());";

                // The next-year student row and its three companion rows are passed together in
                // one call.
                DataAccess.RunNonQueryTransaction(sql_next + update_fakefees_next + update_fakegrades_next +
                    update_fakelocation_next);

                //If the building is rolled over, then we must ensure that it is also enrolled in the next year.
                Student.LoadEnrollmentRecord_NE(newStuRefNum.ToString(), zenretix_building_number, false, currUser);
            }
            //Reload everything
            LoadStudents();
            // pStuRefNum changes only after LoadStudents, so that call still sees "0". The student
            // list is then selected by student ID, not by StuRefNum.
            pStuRefNum = newStuRefNum.ToString();
            wc_students.SelectedValue = System.Convert.ToString(CheckDupID);

            LoadStudentInfo();
            // Contacts entered before the student existed carry pStuRefNum "0". Only the session
            // copy is rewritten here; this path writes no contact links to the database.
            for (int i = 0; i < dt_ContactTable.Rows.Count; i++)
            {
                dt_ContactTable.Rows[i]["StuRefNum"] = pStuRefNum;
            }
            SessionContactTable = dt_ContactTable; //Put values in Session

            // With a StuRefNum in place, the contact editing controls are enabled for the new
            // record.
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
            hpl_edit_contacts.Enabled = true;
            btn_Save_Contact.Enabled = true;
            // The new student ID is also kept in session.
            Session["studentID"] = CheckDupID; //Put id in session, could also be useful in future scripts.

            up_EditContact.Update();
            up_quick_links.Update();

            if (this.Page.Title == "New Student Wizard")
            {
                // Response.Redirect with one argument ends the response with a
                // ThreadAbortException, so the wizard returns with its query string plus
                // FromSave=1, and the reload tail below does not run.
                string querystring = Request.QueryString.ToString();
                Response.Redirect("New_Student_Wizard.aspx?" + querystring + "&FromSave=1");
            }
        }

        // Both the successful update and the new-student path end here, hiding the status-change
        // panel and refreshing the remaining sections.
        ph_status_change.Visible = false;

        LoadStudentCustomFields();
        LoadStudentLunchTransactions();
        LoadEnrollment();
        LoadServiceHoursForStudent();
        LoadBusInfo();
        update_panel_students.Update();
        wc_students.Focus();
    }

    /// <summary>
    /// Turns user-typed numbers into invariant-culture SQL literals. NumberStyles.Number allows
    /// surrounding spaces, a leading sign, thousands separators and a decimal point, so "1,250.5"
    /// becomes "1250.5" and "-3" becomes "-3". Decimal keeps trailing zeros, so "0.50" stays
    /// "0.50".
    /// </summary>
    private static string ToSqlNumber(string value)
    {
        // Empty or non-numeric text throws FormatException and out-of-range values throw
        // OverflowException, which is why callers send blank boxes to NULL or 0 before calling.
        return Decimal.Parse(value, NumberStyles.Number, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
    }
}
#pragma warning restore 1591
