/*
 * Saves the student edit form in one click handler. When pStuRefNum is not "0" it updates an
 * existing student; otherwise it creates a new student with a generated StuRefNum. Each form value
 * is first turned into a ready-to-paste SQL literal: text is trimmed, passed through StringCleaner
 * and single-quoted, and empty input becomes NULL or a numeric default. An update is guarded by
 * UpdateDate comparisons on two tables and written as one batched transaction, followed by balance
 * moves when TG contacts change and key renumbering when the StuRefNum was edited. A new student
 * gets rows for the current year and optionally next year, and both paths end by reloading the
 * page's panels.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;
using Telerik.Web.UI;

public partial class controls_student_data_mn : System.Web.UI.UserControl
{
    protected void btn_save_Click(object sender, EventArgs e)
    {
        // When the building has already been moved up to next year and this save is for a new
        // student, the handler only opens the next-year prompt and returns without writing
        // anything.
        if (hdn_BuildingHasBeenMovedUp.Value == "1" && hdn_NewStudent.Value == "1")
        {
            // Clearing hdn_NewStudent means the next click fails the test above and goes on to the
            // real save. The panel is refreshed by hand so that both the modal and the cleared
            // flag reach the browser.
            hdn_NewStudent.Value = "0";
            update_panel_students.Update();
            mpe_add_new_student_next_year.Show();
            return;
        }

        // The current-year table names are resolved once, up front. Many of them are used only
        // when the StuRefNum is renumbered, where every table holding the old key gets its own
        // UPDATE. The building-specific tables that renumbering also needs are resolved later,
        // from the selected database building number.
        string tn_schedule = SqlTableDefinitions.GetAYearTablename("Students");
        string tn_lunch = SqlTableDefinitions.GetAYearTablename("studentbusinfo");
        string tn_fees = SqlTableDefinitions.GetAYearTablename("StudentFees");
        string tn_fees_transactions = SqlTableDefinitions.GetAYearTablename("StudentFeeTransactions");
        string tn_lunch2 = SqlTableDefinitions.GetAYearTablename("StudentLunch");
        string tn_lunch_transactions = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
        string tn_ContactFeeTransactions = SqlTableDefinitions.GetAYearTablename("ContactFeeTransactions");
        string tn_ContactLunchTransactions = SqlTableDefinitions.GetAYearTablename("ContactLunchTransactions");
        string tn_ContactsAlertConfigurationAttendance = SqlTableDefinitions.GetAYearTablename("ContactsAlertConfigurationAttendance");
        string tn_ContactsAlertConfigurationGrading = SqlTableDefinitions.GetAYearTablename("ContactsAlertConfigurationGrading");
        string tn_ContactsAlertConfigurationMissingScores = SqlTableDefinitions.GetAYearTablename("ContactsAlertConfigurationMissingScores");
        string tn_classes_schedule_other = SqlTableDefinitions.GetAYearTablename("ScheduleGradesOther");
        string tn_meal_breakfast = SqlTableDefinitions.GetAYearTablename("PurchBreakfast");
        string tn_meal_lunch = SqlTableDefinitions.GetAYearTablename("PurchLunch");
        string tn_AttLastLocation = SqlTableDefinitions.GetAYearTablename("AttLastLocation");
        string tn_cf_studentdata = SqlTableDefinitions.GetABuildingNumTablename("CustomFields_StudentData");
        string tn_visitlog_actions = SqlTableDefinitions.GetAYearTablename("VisitLog_Actions");
        string tn_visitlog_main = SqlTableDefinitions.GetAYearTablename("VisitLog_Main");
        string tn_visitlog_reasons = SqlTableDefinitions.GetAYearTablename("VisitLog_Reasons");
        string tn_incoming_submissions = SqlTableDefinitions.GetAYearTablename("IncomingStudentSubmissions");
        string tn_incoming_submissions_customfields = SqlTableDefinitions.GetAYearTablename("IncomingStudentSubmissionsCustomFields");
        string tn_attendance = SqlTableDefinitions.GetAYearTablename("Attendance");
        string tn_marss = SqlTableDefinitions.GetAYearTablename("Marss");
        string tn_StudentsAlertConfigurationLunchBalance = SqlTableDefinitions.GetAYearTablename("StudentsAlertConfigurationLunchBalance");
        string tn_StudentsAlertConfigurationAttendance = SqlTableDefinitions.GetAYearTablename("StudentsAlertConfigurationAttendance");
        string tn_StudentsAlertConfigurationGrading = SqlTableDefinitions.GetAYearTablename("StudentsAlertConfigurationGrading");
        string tn_StudentsAlertConfigurationMissingScores = SqlTableDefinitions.GetAYearTablename("StudentsAlertConfigurationMissingScores");
        // The school year is read from session as a short. Convert.ToInt16 of a missing value
        // gives 0. The year drives the homeless cutoff, the year suffix passed to the RalvoBex
        // event and log line, and the direct-admissions visibility check.
        short i_SchoolYear = Convert.ToInt16(Session["schoolSpecsYear"]);

        // Save SCHOOLBUS Information
        int index = ddl_location_type.SelectedIndex;
        // The bus form shows one location type at a time. Its fields are written into the
        // dt_BusInfoTable row at the dropdown's selected index, so the dropdown items and the
        // table rows must be in the same order. The other location rows are left as they are.
        dt_BusInfoTable.Rows[index]["Description"] = txt_bus_location_description.Text;
        dt_BusInfoTable.Rows[index]["RouteBusNumber"] = txt_route_bus_num.Text;
        dt_BusInfoTable.Rows[index]["RouteBusDriver"] = txt_route_bus_driver.Text;
        dt_BusInfoTable.Rows[index]["ShuttleBus"] = txt_shuttle_bus.Text;
        dt_BusInfoTable.Rows[index]["ShuttleBusDriver"] = txt_shuttle_bus_driver.Text;
        dt_BusInfoTable.Rows[index]["AuthorizedBy"] = txt_authorized_by.Text;
        dt_BusInfoTable.Rows[index]["DateAuthorized"] = txt_date_authorized.Text;
        dt_BusInfoTable.Rows[index]["BusNote"] = txt_bus_note.Text;
        dt_BusInfoTable.Rows[index]["RouteBusPickupTimeAM"] = txt_route_bus_pickup_time_am.Text;
        dt_BusInfoTable.Rows[index]["RouteBusPickupLocationAM"] = txt_route_bus_pickup_location_am.Text;
        dt_BusInfoTable.Rows[index]["RouteBusPickupTimePM"] = txt_route_bus_pickup_time_pm.Text;
        dt_BusInfoTable.Rows[index]["RouteBusPickupLocationPM"] = txt_route_bus_pickup_location_pm.Text;
        dt_BusInfoTable.Rows[index]["HardSurfacePickupTimeAM"] = txt_hard_surface_pickup_time_am.Text;
        dt_BusInfoTable.Rows[index]["HardSurfacePickupLocationAM"] = txt_hard_surface_pickup_location_am.Text;
        dt_BusInfoTable.Rows[index]["HardSurfacePickupTimePM"] = txt_hard_surface_pickup_time_pm.Text;
        dt_BusInfoTable.Rows[index]["HardSurfacePickupLocationPM"] = txt_hard_surface_pickup_location_pm.Text;
        // The table is written back through SessionBusInfoTable before any validation return. The
        // edited bus values therefore stay in session even when the save stops further down. They
        // reach the database only in the update branch, where all bus rows are deleted and
        // re-inserted.
        SessionBusInfoTable = dt_BusInfoTable;

        //update quick link contact edit linkbutton profile data
        ContentPlaceHolder cph_right = (ContentPlaceHolder)Page.Master.FindControl("ContentPlaceHolder_right");
        // These quick-link controls live in the master page's right-hand content area. They are
        // only used at the end of the new-student branch, where the edit-contacts link is enabled
        // and its panel refreshed.
        HyperLink hpl_EditContacts = (HyperLink)cph_right.FindControl("hpl_EditContacts");
        UpdatePanel up_QuickLinks = (UpdatePanel)cph_right.FindControl("up_QuickLinks");

        //these other 3 controls are disabled if the panel is disabled
        wc_students.Enabled = true;
        // The navigation and selection controls are re-enabled before any check. They therefore
        // stay enabled even when the save returns early with an alert or a concurrency conflict.
        btn_previous_student.Enabled = true;
        btn_next_student.Enabled = true;
        btn_sturefnum.Enabled = true;
        ddl_grades.Enabled = true;
        ddl_contact.Enabled = true;
        txt_contact_description.Enabled = true;

        // These are the concurrency tokens: UpdateDate strings held in two text boxes. They are
        // compared character for character with a fresh SQL read formatted by DATE_FORMAT, so the
        // two must agree exactly in format as well as in value.
        string str_concurrency_student = txt_student_update_date.Text;
        string str_concurrency_contact = txt_stucontactrefother_update_date.Text;

        // The original name and grade come from hidden fields and decide what gets logged and
        // whether the grade list is reloaded. str_group_original is the grade-filter value before
        // any reload, used at the end to choose how the student is reselected.
        string str_name_original = hdn_name_original.Value;
        string str_grade_original = hdn_grade_original.Value;
        string str_group_original = ddl_grades.SelectedValue;
        string str_last_name;
        // The pattern used for most text fields below: trimmed, non-empty input is cleaned by
        // StringCleaner and wrapped in single quotes, and empty input becomes the bare word NULL.
        // Each variable can then be pasted straight into the SQL text without further quoting.
        if (txt_last_name.Text.Trim() != "")
        {
            str_last_name = "'" + GalmeNia.Common_thread_safe.StringCleaner(txt_last_name.Text.Trim()) + "'";
        }
        else
        {
            // The unquoted NULL keeps the column empty rather than storing an empty string. This
            // is why the later checks compare against the literal text "NULL".
            str_last_name = "NULL";
        }

        string str_first_name;
        if (txt_first_name.Text.Trim() != "")
        {
            str_first_name = "'" + GalmeNia.Common_thread_safe.StringCleaner(txt_first_name.Text.Trim()) + "'";
        }
        else
        {
            str_first_name = "NULL";
        }

        string str_middle_name = txt_middle_name.Text.Trim();
        if (str_middle_name != "")
        {
            str_middle_name = "'" + GalmeNia.Common_thread_safe.StringCleaner(str_middle_name) + "'";
        }
        else
        {
            str_middle_name = "NULL";
        }

        string str_name_suffix = txt_suffix_name.Text.Trim();
        if (str_name_suffix != "")
        {
            str_name_suffix = "'" + GalmeNia.Common_thread_safe.StringCleaner(str_name_suffix) + "'";
        }
        else
        {
            str_name_suffix = "NULL";
        }

        string str_gender = ddl_gender.SelectedValue;
        string str_homeroom = ddl_advisor.SelectedValue;
        string str_homeroom2 = ddl_advisor2.SelectedValue;
        string str_grade = ddl_student_grade.SelectedValue;
        // The new name is built from the raw, untrimmed boxes as "Last, First Middle Suffix". For
        // example, Doe and Jane with empty middle and suffix give "Doe, Jane  " with two trailing
        // spaces. Only an exact match with hdn_name_original counts as unchanged, so spacing
        // differences are logged as a name change.
        string str_name_new = txt_last_name.Text + ", " + txt_first_name.Text + " " + txt_middle_name.Text + " " + txt_suffix_name.Text;
        bool b_name_changed = str_name_new != str_name_original;
        // The kindergarten group is taken from the dropdown but may be forced to "0" below once
        // the final grade is known.
        string str_kg_group = ddl_kindergarten_group.SelectedValue;
        string str_price_group = ddl_price_group.SelectedValue;
        string str_price_group_original = hdn_adult_price_group_original.Value;
        string str_bldg_num_original = hdn_zenretix_building_number_original.Value;
        string str_econ_ind = ddl_econ_ind.SelectedValue;
        // The grade change is decided on the dropdown value before "Adult" is rewritten to "98".
        // The comparison therefore uses whatever form hdn_grade_original holds.
        bool b_grade_changed = str_grade != str_grade_original;
        string str_username = ((CurrentUserSettings) Session["currUserObject"]).UserName;

        // Adults are stored with grade 98. Only a change into the adult grade triggers the
        // lunch-status change to "A", and it runs right away through its own call. It is not part
        // of the main transaction and happens even if the save stops at a later check.
        if (str_grade == "Adult")
        {
            str_grade = "98";
            if (b_grade_changed)
            {
                // This fixed placeholder string is passed as the effective date of the adult
                // lunch-status change, instead of the effective-date box used for ordinary status
                // changes.
                string str_dt_placeholder_date = "1900/01/01";

                // change lunch status to 'A' if changing to adult
                SelroTro.Lunch.StudentLunchStatusChange(Convert.ToInt64(pStuRefNum), "A", str_dt_placeholder_date, str_username);
            }
        }
        // After the adult rewrite, the grade must parse as an integer. Any grade above 0 clears
        // the kindergarten group: grade "3" stores KindergartenGroup 0, so only grade 0 or below
        // keeps the selected group.
        if (Convert.ToInt32(str_grade) > 0)
        {
            str_kg_group = "0";
        }

        // The state-reporting building number is quoted, or NULL when nothing is selected. Unlike
        // the text fields, it is not passed through StringCleaner.
        string str_state_report_bldg_num = ddl_state_reporting_building_number.SelectedValue;
        if (str_state_report_bldg_num != "")
        {
            str_state_report_bldg_num = "'" + str_state_report_bldg_num + "'";
        }
        else
        {
            str_state_report_bldg_num = "NULL";
        }

        // The database building number goes unquoted into DbBuildingNumber. When renumbering, it
        // is parsed to int to resolve the building-specific tables, and in the next-year path it
        // is replaced by the next-year building selection.
        string str_zenretix_building_number = ddl_zenretix_building_number.SelectedValue;

        // The three comment editors are sanitized by SanitizeRadEditorHtml here, then trimmed
        // again, cleaned by StringCleaner and quoted below. An editor left empty ends up as NULL.
        string rad_editor_contents_student = GalmeNia.Common_thread_safe.SanitizeRadEditorHtml(rad_txt_comments.Content.Trim());
        string rad_editor_contents_teacher = GalmeNia.Common_thread_safe.SanitizeRadEditorHtml(rad_txt_teacher_comments.Content.Trim());
        string rad_editor_contents_confidential = GalmeNia.Common_thread_safe.SanitizeRadEditorHtml(rad_txt_confidential_comments.Content.Trim());

        // need comments fields to be not quite as clean because data extracts contains html tags (such as a skype uri) which is okay when contained in html pages
        string str_comments;
        rad_editor_contents_student = rad_editor_contents_student.Trim();
        if (rad_editor_contents_student != "")
        {
            str_comments = "'" + GalmeNia.Common_thread_safe.StringCleaner(rad_editor_contents_student) + "'";
        }
        else
        {
            str_comments = "NULL";
        }

        string str_teacher_comments;
        rad_editor_contents_teacher = rad_editor_contents_teacher.Trim();
        if (rad_editor_contents_teacher != "")
        {
            str_teacher_comments = "'" + GalmeNia.Common_thread_safe.StringCleaner(rad_editor_contents_teacher) + "'";
        }
        else
        {
            str_teacher_comments = "NULL";
        }

        string str_confidential_comments;
        rad_editor_contents_confidential = rad_editor_contents_confidential.Trim();
        if (rad_editor_contents_confidential != "")
        {
            str_confidential_comments = "'" + GalmeNia.Common_thread_safe.StringCleaner(rad_editor_contents_confidential) + "'";
        }
        else
        {
            str_confidential_comments = "NULL";
        }

        Boolean b_show_as_comments;
        // The share flag is written as ShareSpecialEdCommentsWithTeachers in the update branch
        // only. The special-ed comments themselves follow the same sanitize, clean and quote path
        // as the other editors.
        b_show_as_comments = cb_share_special_ed_comment_with_teachers.Checked;

        string str_special_ed_comments = GalmeNia.Common_thread_safe.SanitizeRadEditorHtml(rad_txt_special_ed_comments.Content.Trim());
        // An editor the user has cleared can still hold a lone line break. Treating "<br />" as
        // empty makes it save as NULL instead of a stray tag.
        if (str_special_ed_comments == "<br />")
        {
            str_special_ed_comments = "";
        }

        if (str_special_ed_comments != "")
        {
            str_special_ed_comments = "'" + GalmeNia.Common_thread_safe.StringCleaner(str_special_ed_comments) + "'";
        }
        else
        {
            str_special_ed_comments = "NULL";
        }

        // Both StuRefNum boxes are read as text. On an existing student, when they differ, the
        // renumbering path below runs.
        string str_sturefnum = Convert.ToString(txt_sturefnum.Text);
        string str_original_sturefnum = txt_original_sturefnum.Text;

        string str_student_id = Convert.ToString(txt_student_id.Text);
        bool b_active = cb_active.Checked;
        bool b_attendance = cb_attendance.Checked;
        bool b_attendance_summer = cb_attendance_summer.Checked;
        bool b_state_report = cb_state_report.Checked;
        bool b_mccc = cb_mccc.Checked;
        bool b_rank = cb_rank.Checked;
        bool b_honor_roll = cb_honor_roll.Checked;
        bool b_direct_admissions = cb_direct_admissions.Checked;
        bool b_gifted_talented = cb_gifted_talented.Checked;
        bool b_special_considerations = cb_special_considerations.Checked;
        bool b_ward_of_state = cb_ward_of_state.Checked;
        bool b_teen_parent = cb_teen_parent.Checked;
        bool b_displaced_homemaker = cb_displaced_homemaker.Checked;
        string str_birth_date = txt_birth_date.Text;
        str_birth_date = str_birth_date.Trim();
        // Besides an empty box, the two all-zero placeholders also store NULL. Any other text goes
        // through ReformatDateForMySQL and is quoted. The other date fields below treat only an
        // empty box as missing.
        if (str_birth_date != "" && str_birth_date != "0/0/0000" && str_birth_date != "00/00/0000")
        {
            str_birth_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(str_birth_date);
            str_birth_date = "'" + str_birth_date + "'";
        }
        else
        {
            str_birth_date = "NULL";
        }

        string str_grad_date = txt_grad_date.Text;
        str_grad_date = str_grad_date.Trim();
        if (str_grad_date != "")
        {
            str_grad_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(str_grad_date);
            str_grad_date = "'" + str_grad_date + "'";
        }
        else
        {
            str_grad_date = "NULL";
        }
        // The year is kept as text from session. It selects the building list for the username
        // rule, names the tables in the balance-migration loops, feeds IsDamEnabled, and is passed
        // to the RalvoBex calls in the new-student branch.
        string str_building_year = Session["currentSQLYear"].ToString();

        string str_uname = txt_stu_uname.Text;
        str_uname = str_uname.Trim();
        // A typed username is cleaned and quoted. Otherwise a default is generated only when the
        // first building row's BuildingClientNumber is 7035; every other client stores NULL.
        if (str_uname != "")
        {
            str_uname = "'" + GalmeNia.Common_thread_safe.StringCleaner(str_uname) + "'";
        }
        else if (Convert.ToInt16(Lic_Specs.GetBuildings(str_building_year).Rows[0]["BuildingClientNumber"]) == 7035) // Non-select schools don't get automatically-created default usernames.
        {
            // The inputs are the already-quoted SQL literals, so the regex also strips the
            // surrounding quotes and keeps only letters, digits, underscore and dot. For example
            // 'Ann' and 'Lee' yield the username 'Ann.Lee'. The fallback words apply only when
            // nothing survives the strip.
            string str_first = System.Text.RegularExpressions.Regex.Replace(str_first_name, @"[^a-zA-Z0-9_.]+", "", System.Text.RegularExpressions.RegexOptions.Compiled);
            string str_last = System.Text.RegularExpressions.Regex.Replace(str_last_name, @"[^a-zA-Z0-9_.]+", "", System.Text.RegularExpressions.RegexOptions.Compiled);

            if (string.IsNullOrEmpty(str_first))
                str_first = "firstname";

            if (string.IsNullOrEmpty(str_last))
                str_last = "lastname";

            // Trim cannot change the result here, because the regex already removed whitespace.
            // The dot joins first and last name inside one pair of quotes.
            str_uname = "'" + str_first.Trim() + "." + str_last.Trim() + "'";
        }
        else
        {
            str_uname = "NULL";
        }

        // The password box is a Telerik input control, so it is cast to RadInputControl to read
        // its Text.
        string str_password = ((Telerik.Web.UI.RadInputControl) txt_password).Text;
        str_password = str_password.Trim();
        // When passwords_Privs is 3, the value becomes an empty-string literal. On update, the
        // StudentPassword column is then left out of the SQL altogether, while a new student gets
        // ''. Otherwise a typed password is encrypted and quoted, and an empty box stores ''.
        if (passwords_Privs == 3)
        {
            str_password = "''"; // Make sure NO password is stored if the district's database is using the centralized parental engagement system.
        }
        else if (str_password != "")
        {
            // Encryption uses the Parental_Engagement application id. The ciphertext is still run
            // through StringCleaner before it is quoted.
            string encryptedPassword = AESEncryption.EcryptPassword(str_password, (short)AESEncryption.AppAESIDs.Parental_Engagement);

            str_password = "'" + GalmeNia.Common_thread_safe.StringCleaner(encryptedPassword) + "'";
        }
        else
        {
            str_password = "''";
        }
        string str_birth_sex = ddl_birth_sex.SelectedValue;

        if (str_birth_sex != "")
        {
            str_birth_sex = "'" + GalmeNia.Common_thread_safe.StringCleaner(str_birth_sex) + "'";
        }
        else
        {
            str_birth_sex = "NULL";
        }

        string str_email = txt_email.Text;
        str_email = str_email.Trim();
        if (str_email != "")
        {
            str_email = "'" + GalmeNia.Common_thread_safe.StringCleaner(str_email) + "'";
        }
        else
        {
            str_email = "NULL";
        }

        string str_email2 = txt_email2.Text;
        str_email2 = str_email2.Trim();
        if (str_email2 != "")
        {
            str_email2 = "'" + GalmeNia.Common_thread_safe.StringCleaner(str_email2) + "'";
        }
        else
        {
            str_email2 = "NULL";
        }

        string str_cell_number_phone = txt_cell_number.Text;
        str_cell_number_phone = str_cell_number_phone.Trim();
        // The SMS gateway defaults to NULL. It is set only when a cell number is given and the
        // lookup returns something that IsValidEmailAddress accepts.
        string str_SMS_gateway = "NULL";
        if (str_cell_number_phone != "")
        {
            str_cell_number_phone = "'" + GalmeNia.Common_thread_safe.StringCleaner(str_cell_number_phone) + "'";
            string str_cell_number_phone_number = str_cell_number_phone;
            // The lookup receives the number in its quoted, cleaned form, via FormatPhoneNumber.
            // The out description is not used.
            str_SMS_gateway = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(str_cell_number_phone_number), out var str_description);
            if (GalmeNia.Common_thread_safe.IsValidEmailAddress(str_SMS_gateway))
            {
                str_SMS_gateway = "'" + str_SMS_gateway + "'";
            }
            else
            {
                str_SMS_gateway = "NULL";
            }
        }
        else
        {
            str_cell_number_phone = "NULL";
        }

        bool b_student_phone_IsSMS;
        bool b_student_phone_IsEmergency;
        bool b_student_phone_IsGeneralInfo;
        bool b_student_phone_IsStudentRelated;
        b_student_phone_IsSMS = cb_student_phone_IsSMS.Checked;
        b_student_phone_IsEmergency = cb_student_phone_IsEmergency.Checked;
        b_student_phone_IsGeneralInfo = cb_student_phone_IsGeneralInfo.Checked;
        b_student_phone_IsStudentRelated = cb_student_phone_IsStudentRelated.Checked;
        // An empty message-center language falls back to "en-US". The value is later quoted
        // directly, without StringCleaner.
        string str_Msg_center_language = ddl_MSG_Lang.SelectedValue.ToString().Trim();
        if (str_Msg_center_language == "")
        {
            str_Msg_center_language = "en-US";
        }

        string str_license_plate_number = txt_license_plate_number.Text.Trim();
        if (str_license_plate_number != "")
        {
            str_license_plate_number = "'" + GalmeNia.Common_thread_safe.StringCleaner(str_license_plate_number) + "'";
        }
        else
        {
            str_license_plate_number = "NULL";
        }

        string str_ssn = txt_ssn.Text;
        str_ssn = str_ssn.Trim();
        if (str_ssn != "")
        {
            str_ssn = "'" + GalmeNia.Common_thread_safe.StringCleaner(str_ssn) + "'";
        }
        else
        {
            str_ssn = "NULL";
        }


        // The MARSS id is trimmed, then quoted or NULL, and stored as MarssAlternateID.
        string str_marss_id = txt_marss_id.Text;
        str_marss_id = str_marss_id.Trim();
        // The state id keeps the raw trimmed text before quoting. After the save it is compared
        // with hdn_state_id_original to choose the label of the RalvoBex event.
        string str_state_id = str_marss_id;  // State ID is same as MARSS.
        if (str_marss_id != "")
        {
            str_marss_id = "'" + GalmeNia.Common_thread_safe.StringCleaner(str_marss_id) + "'";
        }
        else
        {
            str_marss_id = "NULL";
        }

        string str_locker = txt_locker.Text;
        str_locker = str_locker.Trim();
        if (str_locker != "")
        {
            str_locker = "'" + GalmeNia.Common_thread_safe.StringCleaner(str_locker) + "'";
        }
        else
        {
            str_locker = "NULL";
        }

        string str_combo = txt_combo.Text;
        str_combo = str_combo.Trim();
        if (str_combo != "")
        {
            str_combo = "'" + GalmeNia.Common_thread_safe.StringCleaner(str_combo) + "'";
        }
        else
        {
            str_combo = "NULL";
        }

        string str_bus = txt_bus.Text;
        str_bus = str_bus.Trim();
        // The bus number is cleaned but never turned into NULL. It is always wrapped in quotes
        // where it is used, so an empty box stores ''.
        str_bus = GalmeNia.Common_thread_safe.StringCleaner(str_bus);

        string str_grad_standard_year = txt_grad_standard_year.Text;
        str_grad_standard_year = str_grad_standard_year.Trim();
        // These numeric text fields go into the SQL unquoted and as typed after trimming. Empty
        // input becomes NULL here, and 0 for ResidentStatus and Transported below.
        if (str_grad_standard_year == "")
        {
            str_grad_standard_year = "NULL";
        }

        string str_resident_status = txt_resident_status.Text;
        str_resident_status = str_resident_status.Trim();
        if (str_resident_status == "")
        {
            // ResidentStatus and Transported default to 0 rather than NULL when left empty.
            str_resident_status = "0";
        }

        string str_resident_district = txt_resident_district.Text;
        str_resident_district = str_resident_district.Trim();
        if (str_resident_district == "")
        {
            str_resident_district = "NULL";
        }

        string str_acct_bldg = txt_acct_bldg.Text;
        str_acct_bldg = str_acct_bldg.Trim();
        if (str_acct_bldg == "")
        {
            str_acct_bldg = "NULL";
        }

        string str_transported = txt_transported.Text;
        str_transported = str_transported.Trim();
        if (str_transported == "")
        {
            str_transported = "0";
        }

        string str_county = txt_county.Text;
        str_county = str_county.Trim();
        if (str_county == "")
        {
            str_county = "NULL";
        }

        // The tag dropdown value is used unquoted, so it must be numeric; an empty selection
        // stores NULL.
        string str_tag = ddl_tag.SelectedValue.Trim();
        if (str_tag == "")
        {
            str_tag = "NULL";
        }

        bool b_ineligible_activity_entry = cb_ineligible_activity_entry.Checked;
        bool b_ineligible_activity_participation = cb_ineligible_activity_participation.Checked;

        // The ineligible-activity comments take the same sanitize, trim, clean and quote path as
        // the other editors.
        string rad_editor_contents_ineligible_activity = GalmeNia.Common_thread_safe.SanitizeRadEditorHtml(rad_txt_ineligible_activity_comments.Content.Trim());

        string str_ineligible_activity_comments;
        rad_editor_contents_ineligible_activity = rad_editor_contents_ineligible_activity.Trim();
        if (rad_editor_contents_ineligible_activity != "")
        {
            str_ineligible_activity_comments = "'" + GalmeNia.Common_thread_safe.StringCleaner(rad_editor_contents_ineligible_activity) + "'";
        }
        else
        {
            str_ineligible_activity_comments = "NULL";
        }

        // Each legal name keeps its trimmed raw text and a separate _value form. Only the _value
        // form, either quoted or NULL, is placed into the SQL.
        string str_legal_last_name = txt_legal_last_name.Text.Trim();
        string str_legal_last_name_value;
        if (str_legal_last_name != "")
        {
            str_legal_last_name_value = "'" + GalmeNia.Common_thread_safe.StringCleaner(str_legal_last_name) + "'";
        }
        else
        {
            str_legal_last_name_value = "NULL";
        }

        string str_legal_first_name = txt_legal_first_name.Text.Trim();
        string str_legal_first_name_value;
        if (str_legal_first_name != "")
        {
            str_legal_first_name_value = "'" + GalmeNia.Common_thread_safe.StringCleaner(str_legal_first_name) + "'";
        }
        else
        {
            str_legal_first_name_value = "NULL";
        }

        string str_legal_middle_name = txt_legal_middle_name.Text.Trim();
        string str_legal_middle_name_value;
        if (str_legal_middle_name != "")
        {
            str_legal_middle_name_value = "'" + GalmeNia.Common_thread_safe.StringCleaner(str_legal_middle_name) + "'";
        }
        else
        {
            str_legal_middle_name_value = "NULL";
        }

        string str_legal_suffix_name = txt_legal_suffix_name.Text.Trim();
        string str_legal_suffix_name_value;
        if (str_legal_suffix_name != "")
        {
            str_legal_suffix_name_value = "'" + GalmeNia.Common_thread_safe.StringCleaner(str_legal_suffix_name) + "'";
        }
        else
        {
            str_legal_suffix_name_value = "NULL";
        }

        //begin special education
        bool str_special_ed = cb_special_ed.Checked;
        // The special-ed, IEP and 504 checkboxes stay booleans. Only the IEP flag is turned into
        // an integer, with Convert.ToInt32 giving 1 for true and 0 for false, and stored as
        // IepValue.
        bool str_iep = cb_iep.Checked;
        bool str_504_plan = cb_504_plan.Checked;
        int str_iep_value = 0;
        str_iep_value = Convert.ToInt32(str_iep);
        string str_iep_status = ddl_iep_status.SelectedValue;
        int str_iep_status_value = 2;
        // The IEP status dropdown must hold an integer value. The initial 2 is always overwritten,
        // and a non-numeric selection makes Convert.ToInt32 throw.
        str_iep_status_value = Convert.ToInt32(str_iep_status);
        string str_special_ed_date = txt_special_ed_date.Text;
        str_special_ed_date = str_special_ed_date.Trim();
        if (str_special_ed_date != "")
        {
            str_special_ed_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(str_special_ed_date);
            str_special_ed_date = "'" + str_special_ed_date + "'";
        }
        else
        {
            str_special_ed_date = "NULL";
        }

        string str_iep_date = txt_iep_date.Text;
        str_iep_date = str_iep_date.Trim();
        if (str_iep_date != "")
        {
            str_iep_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(str_iep_date);
            str_iep_date = "'" + str_iep_date + "'";
        }
        else
        {
            str_iep_date = "NULL";
        }

        string str_504_plan_date = txt_504_plan_date.Text;
        str_504_plan_date = str_504_plan_date.Trim();
        if (str_504_plan_date != "")
        {
            str_504_plan_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(str_504_plan_date);
            str_504_plan_date = "'" + str_504_plan_date + "'";
        }
        else
        {
            str_504_plan_date = "NULL";
        }
        //end special education

        string str_birth_place = txt_birth_place.Text;
        str_birth_place = str_birth_place.Trim();
        if (str_birth_place != "")
        {
            str_birth_place = "'" + GalmeNia.Common_thread_safe.StringCleaner(str_birth_place) + "'";
        }
        else
        {
            str_birth_place = "NULL";
        }

        // The birth country is later quoted directly, without StringCleaner, so an empty selection
        // stores ''.
        string str_birth_country = ddl_birth_country.SelectedValue;

        string str_entry_date_district = txt_entry_date_district.Text;
        str_entry_date_district = str_entry_date_district.Trim();
        if (str_entry_date_district != "")
        {
            str_entry_date_district = GalmeNia.Common_thread_safe.ReformatDateForMySQL(str_entry_date_district);
            str_entry_date_district = "'" + str_entry_date_district + "'";
        }
        else
        {
            str_entry_date_district = "NULL";
        }

        string str_entry_date_school = txt_entry_date_school.Text;
        str_entry_date_school = str_entry_date_school.Trim();
        if (str_entry_date_school != "")
        {
            str_entry_date_school = GalmeNia.Common_thread_safe.ReformatDateForMySQL(str_entry_date_school);
            str_entry_date_school = "'" + str_entry_date_school + "'";
        }
        else
        {
            str_entry_date_school = "NULL";
        }

        // begin migrant status
        string str_migrant = ddl_migrant.SelectedValue;
        // The migrant dropdown value is stored unquoted in Migrant and, for new students, in
        // MN_MigrantIndicator. Its date follows the reformat, quote or NULL rule.
        string str_migrant_date = txt_migrant_date.Text;
        str_migrant_date = str_migrant_date.Trim();
        if (str_migrant_date != "")
        {
            str_migrant_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(str_migrant_date);
            str_migrant_date = "'" + str_migrant_date + "'";
        }
        else
        {
            str_migrant_date = "NULL";
        }
        // end migrant status

        string str_homeless;
        str_homeless = "0";
        // Homeless starts at 0, so later school years always store 0 from this form, whatever the
        // list shows.
        if (i_SchoolYear < 2016)
        {
            // Homeless is only taken from the drop-down list for school years before 2016.
            str_homeless = ddl_homeless.SelectedValue;
        }

        string str_last_school_attended = txt_last_school_attended.Text;
        str_last_school_attended = str_last_school_attended.Trim();
        if (str_last_school_attended != "")
        {
            str_last_school_attended = "'" + GalmeNia.Common_thread_safe.StringCleaner(str_last_school_attended) + "'";
        }
        else
        {
            str_last_school_attended = "NULL";
        }

        // immigrant section
        bool b_immigrant = cb_immigrant.Checked;
        string str_immigrant_date = txt_immigrant_date.Text;
        str_immigrant_date = str_immigrant_date.Trim();
        if (str_immigrant_date != "")
        {
            str_immigrant_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(str_immigrant_date);
            str_immigrant_date = "'" + str_immigrant_date + "'";
        }
        else
        {
            str_immigrant_date = "NULL";
        }

        string str_immigrant_from = txt_immigrant_from.Text;
        str_immigrant_from = str_immigrant_from.Trim();
        if (str_immigrant_from != "")
        {
            str_immigrant_from = "'" + GalmeNia.Common_thread_safe.StringCleaner(str_immigrant_from) + "'";
        }
        else
        {
            str_immigrant_from = "NULL";
        }

        bool b_title_one;
        if (cb_title_one.Enabled)
        {
            b_title_one = cb_title_one.Checked;
        }
        else
        {
            // The hidden value must parse as an integer; any non-zero value means true.
            b_title_one = Convert.ToBoolean(Convert.ToInt32(hdn_title_one.Value));
        }

        bool b_title_three = cb_title_three.Checked;

        bool b_LEP = cb_lep.Checked;

        // begin lep section
        string str_placement_date = txt_placement_date.Text;
        str_placement_date = str_placement_date.Trim();
        if (str_placement_date != "")
        {
            str_placement_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(str_placement_date);
            str_placement_date = "'" + str_placement_date + "'";
        }
        else
        {
            str_placement_date = "NULL";
        }

        string str_exit_date = txt_exit_date.Text;
        str_exit_date = str_exit_date.Trim();
        if (str_exit_date != "")
        {
            str_exit_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(str_exit_date);
            str_exit_date = "'" + str_exit_date + "'";
        }
        else
        {
            str_exit_date = "NULL";
        }

        // An empty language selection stores 11 in LanguageMN, unquoted.
        string str_language = wc_language.SelectedValue;
        if (str_language == "")
        {
            str_language = "11";
        }

        bool str_career_and_college_readiness = cb_career_and_college_readiness.Checked;

        bool str_pseo_concurrent = cb_pseo_concurrent.Checked;

        bool str_mn_care_opt_out = cb_mn_care_opt_out.Checked;
        bool str_gen_assist_med_care_opt_out = cb_gen_assist_med_care_opt_out.Checked;

        // The default transportation code is used only when a student row is inserted, as
        // MN_Transportation. Updates leave that column as it is.
        short str_default_transportation = NorleTro.Student.GetStudentDefaultTransportationCode();

        // The district number is written as AttendingDistrict only on insert, both for the current
        // year and for next year.
        string district4DigitNum = Lic_Specs.CurrentBuildingSpecs().lic_DistNum;

        // Ethnicity flags:
        int str_hispanic_flag = 0;
        // Hispanic ethnicity is computed only when hdn_hispanicFlag parses to non-zero; otherwise
        // it is stored as 0. The other five flags always go through Convert_MN_Boolean_To_SQL.
        if (Convert.ToInt16(hdn_hispanicFlag.Value) != 0)
        {
            str_hispanic_flag = Convert_MN_Boolean_To_SQL(cb_hispanic.Checked, "EthnicityHispanic");
        }
        // These integer results go unquoted into the Ethnicity columns. North American Indian
        // stays a plain bool and renders as True or False.
        int str_american_ind = Convert_MN_Boolean_To_SQL(cb_american_indian.Checked, "EthnicityIndian");
        int str_asian = Convert_MN_Boolean_To_SQL(cb_asian.Checked, "EthnicityAsian");
        int str_black = Convert_MN_Boolean_To_SQL(cb_black.Checked, "EthnicityBlack");
        int str_pacific = Convert_MN_Boolean_To_SQL(cb_pacific.Checked, "EthnicityPacificIslander");
        int str_white = Convert_MN_Boolean_To_SQL(cb_white.Checked, "EthnicityWhite");
        bool str_north_american_indian = cb_north_american_indian.Checked;

        // Race text is neither quoted nor cleaned. An empty box becomes NULL, and anything else is
        // placed into the SQL as typed.
        string str_ethnicity = txt_ethnicity.Text;
        if (str_ethnicity == "")
        {
            str_ethnicity = "NULL";
        }

        // This check runs before any SQL is built. Returning here writes nothing, apart from the
        // adult lunch-status change above when it ran. The American Indian side is tested on the
        // converted integer being 1, not on the checkbox itself.
        if (str_north_american_indian && str_american_ind == 1)
        {
            ScriptManager.RegisterStartupScript(
                update_panel_students, this.GetType(),
                "badEthnicityCombo", "<script language='javascript'>alert" + 
                "('This combination of American Indian-Alaskan Native and North American Indian is not permitted by MDE. If North American Indian is checked then American Indian-Alaskan Native must also be checked.'); </script>", false
            );
            txt_sturefnum.Focus();
            return;  // Cannot have both values be TRUE at once.
        }

        // PrimaryDisability is written as 0, and only when a student row is inserted.
        string str_primaryDisable = "0";
        // studconTC starts as the current key but is reused. On update it becomes the contact
        // DELETE/INSERT batch, and on insert it becomes the new StuRefNum string passed to the
        // RalvoBex event.
        string studconTC = pStuRefNum;
        // A pStuRefNum of "0" marks a student not yet saved and sends control to the creation
        // branch further down.
        if (pStuRefNum != "0")
        {
            // Both reads take Rows[0], so the student must already have a row in the student table
            // and in the student-contact-other table. Each UpdateDate is formatted in SQL so it
            // can be compared as text with the boxes.
            DataTable dt_concurrency_check_student = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DATE_FORMAT(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + tn_schedule + " WHERE StuRefNum = " + pStuRefNum + ";");
            DataTable dt_concurrency_check_contact = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DATE_FORMAT(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + student_contact_ref_other_table_name + " WHERE StuRefNum = " + pStuRefNum + ";");

            // If either table's UpdateDate differs from the page's copy, the whole update is
            // skipped and the conflict branch reloads the form.
            string str_concurrency_student_chk = dt_concurrency_check_student.Rows[0]["UpdateDate"].ToString();
            string str_concurrency_contact_chk = dt_concurrency_check_contact.Rows[0]["UpdateDate"].ToString();

            // check for concurrency error
            if (str_concurrency_student == str_concurrency_student_chk && str_concurrency_contact == str_concurrency_contact_chk)
            {
                // The save proceeds from here only when both tokens matched. An original lunch
                // status of "A" is kept whatever the dropdown says, so this form never moves a
                // record out of "A".
                string sch_lunch_meal_effective_date = txt_effective_date.Text;
                string str_lunch_status_original = hdn_lunch_status_code_original.Value;
                string str_lunch_status;
                if (str_lunch_status_original == "A")
                {
                    str_lunch_status = "A";
                }
                else
                {
                    str_lunch_status = ddl_lunch_status.SelectedValue;
                }

                // A lunch-status change is applied only when an effective date is entered and the
                // status actually differs. A changed status with an empty date box is not saved.
                // The change runs through its own call, before the main transaction.
                if (sch_lunch_meal_effective_date.Length > 0 && str_lunch_status != str_lunch_status_original)
                {
                    sch_lunch_meal_effective_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(sch_lunch_meal_effective_date);
                    SelroTro.Lunch.StudentLunchStatusChange(Convert.ToInt64(pStuRefNum), str_lunch_status, sch_lunch_meal_effective_date, str_username);
                }

                // update student expanded table in the db
                string str_update = "UPDATE " + tn_schedule + " SET LastName=" + str_last_name;
                // Builds the UPDATE of the student row. C# booleans concatenated into the text
                // render as True or False, which MySQL reads as its TRUE and FALSE literals.
                // Dropdown values such as Homeroom and Grade go in unquoted.
                str_update += ", FirstName=" + str_first_name;
                str_update += ", MiddleName=" + str_middle_name;
                str_update += ", SuffixName=" + str_name_suffix;
                str_update += ", LegalLastName=" + str_legal_last_name_value;
                str_update += ", LegalFirstName=" + str_legal_first_name_value;
                str_update += ", LegalMiddleName=" + str_legal_middle_name_value;
                str_update += ", LegalSuffixName=" + str_legal_suffix_name_value;
                str_update += ", EllPlacementDate=" + str_placement_date;
                str_update += ", EllExitDate=" + str_exit_date;
                str_update += ", LockerNumber=" + str_locker;
                str_update += ", LockerCombination=" + str_combo;
                str_update += ", SocialSecurityNumber=" + str_ssn;
                str_update += ", County=" + str_county;
                str_update += ", BusNumber='" + str_bus + "'";
                str_update += ", Homeroom=" + str_homeroom;
                str_update += ", Homeroom2=" + str_homeroom2;
                str_update += ", Grade=" + str_grade;
                str_update += ", TagNumber=" + str_tag;
                str_update += ", AdultPriceGroupID=" + str_price_group;
                // Gender is quoted straight from the dropdown, without StringCleaner.
                str_update += ", Gender='" + str_gender + "'";
                str_update += ", KindergartenGroup=" + str_kg_group;
                str_update += ", ResidentStatus=" + str_resident_status;
                str_update += ", ResidentDistrict=" + str_resident_district;
                str_update += ", AccountableBuilding=" + str_acct_bldg;
                str_update += ", Transported=" + str_transported;
                // The flags from here on are the raw booleans from the checkboxes, rendered as
                // True or False.
                str_update += ", IsMember=" + b_active;
                str_update += ", IsIncludeInStateReporting=" + b_state_report;
                str_update += ", IsIncludeInMCCC=" + b_mccc;
                str_update += ", IsRanked=" + b_rank;
                str_update += ", IsGifted=" + b_gifted_talented;
                str_update += ", LepPart=" + b_LEP;
                str_update += ", Race=" + str_ethnicity;
                str_update += ", IncludeInAttendance=" + b_attendance;
                str_update += ", IncludeInAttendanceSummer=" + b_attendance_summer;
                str_update += ", DateOfBirth=" + str_birth_date;
                str_update += ", GradStandardYear=" + str_grad_standard_year;
                // DbBuildingNumber takes the unquoted database building number. BuildingNumber
                // takes the quoted state-reporting number, or NULL.
                str_update += ", DbBuildingNumber=" + str_zenretix_building_number;
                str_update += ", BuildingNumber=" + str_state_report_bldg_num;
                str_update += ", MN_TitleOneParticipation=" + b_title_one;
                str_update += ", MN_WardOfState=" + b_ward_of_state;
                str_update += ", MN_EconomicIndicator=" + str_econ_ind;
                str_update += ", IsPseoConcurrent=" + str_pseo_concurrent;
                str_update += ", OptOutRalsavioCare=" + str_mn_care_opt_out;
                str_update += ", OptOutGeneralAssistMedicalCare=" + str_gen_assist_med_care_opt_out;
                str_update += ", IsSpecialEducation=" + str_special_ed;
                str_update += ", IsCareerAndCollegeReadiness=" + str_career_and_college_readiness;
                str_update += ", SpecialEducationDate=" + str_special_ed_date;
                str_update += ", IepValue=" + str_iep_value;
                str_update += ", IepStatus=" + str_iep_status_value;
                str_update += ", IepDate=" + str_iep_date;
                str_update += ", IsInHonorRoll=" + b_honor_roll;
                str_update += ", IsDirectAdmissions=" + b_direct_admissions;
                str_update += ", Homeless=" + str_homeless;
                str_update += ", IsTitle3=" + b_title_three;
                str_update += ", IsTeenParent=" + b_teen_parent;
                str_update += ", IsDisplacedHomemaker=" + b_displaced_homemaker;
                str_update += ", IsHas504Plan=" + str_504_plan;
                str_update += ", Has504PlanDate=" + str_504_plan_date;
                str_update += ", IsSpecialConsiderations=" + b_special_considerations;
                str_update += ", LanguageMN=" + str_language;
                // The update records the logged-in user's name from the session user object,
                // quoted.
                str_update += ", UpdateUsername='" + str_username + "'";
                // Setting UpdateDate to NOW() changes the concurrency token. Another page still
                // holding the old value will hit the conflict branch on its next save.
                str_update += ", UpdateDate=NOW()";
                str_update += " WHERE StuRefNum=" + pStuRefNum + ";";

                // This string collects the renumbering UPDATEs and stays empty unless the
                // StuRefNum changed. It runs near the end, after the main transaction, the balance
                // migrations and Marss_Setup.
                string str_log_addition = "";

                // A changed StuRefNum box triggers renumbering. The building-specific tables are
                // resolved with the selected database building number, so that building's
                // gradebook, discipline and standards tables are the ones renumbered.
                if (str_sturefnum != str_original_sturefnum)
                {
                    string str_cof_table_name = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
                    // Convert.ToInt32 requires a numeric building selection here. The per-building
                    // table names come from that number combined with the year.
                    int zenretix_building_number = Convert.ToInt32(str_zenretix_building_number);
                    string tn_Discipline = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline", zenretix_building_number);
                    string tn_EmailDisciplineReports_Temp = SqlTableDefinitions.GetYearAndBuildingNumTablename("EmailDisciplineReports_Temp", zenretix_building_number);
                    string tn_EmailReportCardsMidTerm_Temp = SqlTableDefinitions.GetYearAndBuildingNumTablename("EmailReportCardsMidTerm_Temp", zenretix_building_number);
                    string tn_EmailReportCards_Temp = SqlTableDefinitions.GetYearAndBuildingNumTablename("EmailReportCards_Temp", zenretix_building_number);
                    string tn_EmailSchedules_Temp = SqlTableDefinitions.GetYearAndBuildingNumTablename("EmailSchedules_Temp", zenretix_building_number);
                    string tn_Gradebook_Grades = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades", zenretix_building_number);
                    string tn_Gradebook_Scores = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Scores", zenretix_building_number);
                    string tn_Gradebook_MissingScores = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_MissingScores_Publish", zenretix_building_number);
              
                    string tn_Gradebook_ProgressReport_Comments = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ProgressReport_Comments", zenretix_building_number);
                    string tn_Gradebook_ProgressReport_AdditionalComments = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ProgressReport_AdditionalComments", zenretix_building_number);
                    string tn_Gradebook_ProgressReport_CourseStudents = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ProgressReport_CourseStudents", zenretix_building_number);
                    string tn_Gradebook_ProgressReports_Office = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ProgressReports_Office", zenretix_building_number);
                    string tn_Gradebook_ProgressReports_Publish = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ProgressReports_Publish", zenretix_building_number);
                    string tn_Gradebook_ProgressReports_Temp = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ProgressReports_Temp", zenretix_building_number);
                    string tn_Gradebook_SB_BenchmarkResults = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_BenchmarkResults", zenretix_building_number);
                    string tn_Gradebook_SB_StandardResults = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_StandardResults", zenretix_building_number);
                    string tn_Gradebook_SeatingCharts = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SeatingCharts", zenretix_building_number);
                    string tn_Gradebook_SeatingChartsV2 = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SeatingChartsV2", zenretix_building_number);
                    string tn_Incoming_BenchmarkResults = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_BenchmarkResults", zenretix_building_number);
                    string tn_Incoming_BenchmarkResultsCalculated = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_BenchmarkResultsCalculated", zenretix_building_number);
                    string tn_Incoming_StandardResults = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_StandardResults", zenretix_building_number);
                    string tn_Incoming_StandardResultsCalculated = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_StandardResultsCalculated", zenretix_building_number);
                    string tn_IncomingGrades = SqlTableDefinitions.GetYearAndBuildingNumTablename("IncomingGrades", zenretix_building_number);
                    string tn_IncomingBenchmarkResultsAcceptance = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_BenchmarkResultsAcceptance", zenretix_building_number);
                    string tn_IncomingStandardResultsAcceptance = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_StandardResultsAcceptance", zenretix_building_number);
                    string tn_IncomingGradesAcceptance = SqlTableDefinitions.GetYearAndBuildingNumTablename("IncomingGradesAcceptance", zenretix_building_number);
                    string tn_PeriodAttendance = SqlTableDefinitions.GetYearAndBuildingNumTablename("PeriodAttendance", zenretix_building_number);
                    string tn_SB_BenchmarkResults = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResults", zenretix_building_number);
                    string tn_SB_BenchmarkresultsCalculated = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResultsCalculated", zenretix_building_number);
                    string tn_SB_StandardResults = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardResults", zenretix_building_number);
                    string tn_SB_StandardResultsCalculated = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardResultsCalculated", zenretix_building_number);
                    
                    long l_new_sturefnum;
                    // The new key must parse as an invariant-culture integer after trimming;
                    // otherwise the user is alerted and nothing is written.
                    if (!long.TryParse(str_sturefnum.Trim(), System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out l_new_sturefnum))
                    {
                        ScriptManager.RegisterStartupScript(update_panel_students, this.GetType(), "newStuRefNum", "<script language='javascript'>alert" +
                            "('You need to choose a StuRefNum that matches data from previous year.'); </script>", false);
                        txt_sturefnum.Focus();
                        return;
                    }
                    // The round trip through long normalizes the key. For example, "00123" becomes
                    // "123", so the SQL receives a plain integer.
                    str_sturefnum = l_new_sturefnum.ToString(System.Globalization.CultureInfo.InvariantCulture);

                    // The new key must already exist in the student-contact-other table; otherwise
                    // the same alert appears and nothing is written. The check does not consult
                    // the student table itself.
                    DataTable dt_StuRefNumTest = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + student_contact_ref_other_table_name + " WHERE StuRefNum = " + str_sturefnum + ";");
                    if (dt_StuRefNumTest.Rows.Count > 0)
                    {
                        // update expanded_student in the info specific db
                        str_log_addition = "UPDATE " + tn_schedule + " SET StuRefNum = " + str_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
                        // Every table keyed by StuRefNum gets an UPDATE from the old key to the
                        // new one. This covers fees, lunch, attendance, visit log, incoming
                        // submissions, discipline, email temp, gradebook, standards, alert
                        // configuration and MARSS tables, all concatenated to run as one
                        // transaction.
                        str_log_addition += "UPDATE " + tn_lunch + " SET StuRefNum = " + str_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
                        str_log_addition += "UPDATE " + tn_fees + " SET StuRefNum = " + str_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
                        str_log_addition += "UPDATE " + tn_fees_transactions + " SET StuRefNum = " + str_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
                        str_log_addition += "UPDATE " + tn_lunch2 + " SET StuRefNum = " + str_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
                        str_log_addition += "UPDATE " + tn_lunch_transactions + " SET StuRefNum = " + str_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
                        str_log_addition += "UPDATE " + tn_ContactFeeTransactions + " SET StuRefNum = " + str_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
                        str_log_addition += "UPDATE " + tn_ContactLunchTransactions + " SET StuRefNum = " + str_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";

                        str_log_addition += "UPDATE " + tn_ContactsAlertConfigurationAttendance + " SET StuRefNum = " + str_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
                        str_log_addition += "UPDATE " + tn_ContactsAlertConfigurationGrading + " SET StuRefNum = " + str_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
                        str_log_addition += "UPDATE " + tn_ContactsAlertConfigurationMissingScores + " SET StuRefNum = " + str_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
                        str_log_addition += "UPDATE " + tn_attendance + " SET StuRefNum = " + str_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
                        str_log_addition += "UPDATE " + tn_AttLastLocation + " SET StuRefNum = " + str_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
                        str_log_addition += "UPDATE " + tn_cof_table_name + " SET StuRefNum = " + str_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
                        str_log_addition += "UPDATE " + tn_classes_schedule_other + " SET StuRefNum = " + str_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
                        str_log_addition += "UPDATE " + tn_meal_breakfast + " SET StuRefNum = " + str_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
                        str_log_addition += "UPDATE " + tn_meal_lunch + " SET StuRefNum = " + str_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";

                        str_log_addition += "UPDATE " + tn_visitlog_actions + " SET StuRefNum = " + str_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
                        str_log_addition += "UPDATE " + tn_visitlog_main + " SET StuRefNum = " + str_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
                        str_log_addition += "UPDATE " + tn_visitlog_reasons + " SET StuRefNum = " + str_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";

                        str_log_addition += "UPDATE " + tn_incoming_submissions + " SET StuRefNum = " + str_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
                        str_log_addition += "UPDATE " + tn_incoming_submissions_customfields + " SET StuRefNum = " + str_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";

                        str_log_addition += "UPDATE " + tn_Discipline + " SET StuRefNum = " + str_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
                        str_log_addition += "UPDATE " + tn_EmailDisciplineReports_Temp + " SET StuRefNum = " + str_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
                        str_log_addition += "UPDATE " + tn_EmailReportCardsMidTerm_Temp + " SET StuRefNum = " + str_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
                        str_log_addition += "UPDATE " + tn_EmailReportCards_Temp + " SET StuRefNum = " + str_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
                        str_log_addition += "UPDATE " + tn_EmailSchedules_Temp + " SET StuRefNum = " + str_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
                        str_log_addition += "UPDATE " + tn_Gradebook_Grades + " SET StuRefNum = " + str_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
                        str_log_addition += "UPDATE " + tn_Gradebook_Scores + " SET StuRefNum = " + str_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
                        str_log_addition += "UPDATE " + tn_Gradebook_MissingScores + " SET StuRefNum = " + str_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
                        str_log_addition += "UPDATE " + tn_Gradebook_ProgressReport_Comments + " SET StuRefNum = " + str_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
                        str_log_addition += "UPDATE " + tn_Gradebook_ProgressReport_AdditionalComments + " SET StuRefNum = " + str_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
                        str_log_addition += "UPDATE " + tn_Gradebook_ProgressReport_CourseStudents + " SET StuRefNum = " + str_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
                        str_log_addition += "UPDATE " + tn_Gradebook_ProgressReports_Office + " SET StuRefNum = " + str_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
                        str_log_addition += "UPDATE " + tn_Gradebook_ProgressReports_Publish + " SET StuRefNum = " + str_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
                        str_log_addition += "UPDATE " + tn_Gradebook_ProgressReports_Temp + " SET StuRefNum = " + str_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
                        str_log_addition += "UPDATE " + tn_Gradebook_SB_BenchmarkResults + " SET StuRefNum = " + str_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
                        str_log_addition += "UPDATE " + tn_Gradebook_SB_StandardResults + " SET StuRefNum = " + str_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
                        // Seating charts store students in twelve columns, Seat_1 to Seat_12, so
                        // each column gets its own UPDATE to move the old key wherever it sits.
                        str_log_addition += "UPDATE " + tn_Gradebook_SeatingCharts + " SET Seat_1 = " + str_sturefnum + " WHERE Seat_1 = " + pStuRefNum + ";";
                        str_log_addition += "UPDATE " + tn_Gradebook_SeatingCharts + " SET Seat_2 = " + str_sturefnum + " WHERE Seat_2 = " + pStuRefNum + ";";
                        str_log_addition += "UPDATE " + tn_Gradebook_SeatingCharts + " SET Seat_3 = " + str_sturefnum + " WHERE Seat_3 = " + pStuRefNum + ";";
                        str_log_addition += "UPDATE " + tn_Gradebook_SeatingCharts + " SET Seat_4 = " + str_sturefnum + " WHERE Seat_4 = " + pStuRefNum + ";";
                        str_log_addition += "UPDATE " + tn_Gradebook_SeatingCharts + " SET Seat_5 = " + str_sturefnum + " WHERE Seat_5 = " + pStuRefNum + ";";
                        str_log_addition += "UPDATE " + tn_Gradebook_SeatingCharts + " SET Seat_6 = " + str_sturefnum + " WHERE Seat_6 = " + pStuRefNum + ";";
                        str_log_addition += "UPDATE " + tn_Gradebook_SeatingCharts + " SET Seat_7 = " + str_sturefnum + " WHERE Seat_7 = " + pStuRefNum + ";";
                        str_log_addition += "UPDATE " + tn_Gradebook_SeatingCharts + " SET Seat_8 = " + str_sturefnum + " WHERE Seat_8 = " + pStuRefNum + ";";
                        str_log_addition += "UPDATE " + tn_Gradebook_SeatingCharts + " SET Seat_9 = " + str_sturefnum + " WHERE Seat_9 = " + pStuRefNum + ";";
                        str_log_addition += "UPDATE " + tn_Gradebook_SeatingCharts + " SET Seat_10 = " + str_sturefnum + " WHERE Seat_10 = " + pStuRefNum + ";";
                        str_log_addition += "UPDATE " + tn_Gradebook_SeatingCharts + " SET Seat_11 = " + str_sturefnum + " WHERE Seat_11 = " + pStuRefNum + ";";
                        str_log_addition += "UPDATE " + tn_Gradebook_SeatingCharts + " SET Seat_12 = " + str_sturefnum + " WHERE Seat_12 = " + pStuRefNum + ";";
                        // The V2 seating table keys students by a StuRefNum column, like the other
                        // tables.
                        str_log_addition += "UPDATE " + tn_Gradebook_SeatingChartsV2 + " SET StuRefNum = " + str_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";

                        str_log_addition += "UPDATE " + tn_IncomingBenchmarkResultsAcceptance + " SET StuRefNum = " + str_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
                        str_log_addition += "UPDATE " + tn_IncomingStandardResultsAcceptance + " SET StuRefNum = " + str_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
                        str_log_addition += "UPDATE " + tn_IncomingGradesAcceptance + " SET StuRefNum = " + str_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";

                        str_log_addition += "UPDATE " + tn_PeriodAttendance + " SET StuRefNum = " + str_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
                        str_log_addition += "UPDATE " + tn_SB_BenchmarkResults + " SET StuRefNum = " + str_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
                        str_log_addition += "UPDATE " + tn_SB_BenchmarkresultsCalculated + " SET StuRefNum = " + str_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
                        str_log_addition += "UPDATE " + tn_SB_StandardResults + " SET StuRefNum = " + str_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
                        str_log_addition += "UPDATE " + tn_SB_StandardResultsCalculated + " SET StuRefNum = " + str_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";

                        str_log_addition += "UPDATE " + tn_StudentsAlertConfigurationLunchBalance + " SET StuRefNum = " + str_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
                        str_log_addition += "UPDATE " + tn_StudentsAlertConfigurationAttendance + " SET StuRefNum = " + str_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
                        str_log_addition += "UPDATE " + tn_StudentsAlertConfigurationGrading + " SET StuRefNum = " + str_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
                        str_log_addition += "UPDATE " + tn_StudentsAlertConfigurationMissingScores + " SET StuRefNum = " + str_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
                        str_log_addition += "UPDATE " + tn_marss + " SET StuRefNum = " + str_sturefnum + " WHERE StuRefNum = " + pStuRefNum + ";";
                    }
                    else
                    {
                        // A key that parses but is not found in the student-contact-other table
                        // ends the save with the alert. The focus returns to the StuRefNum box.
                        ScriptManager.RegisterStartupScript(update_panel_students, this.GetType(), "newStuRefNum", "<script language='javascript'>alert" +
                            "('You need to choose a StuRefNum that matches data from previous year.'); </script>", false);
                        txt_sturefnum.Focus();
                        return;
                    }
                }

                // Contact Table Section

                //Get original year of TG contacts.
                int sc_tablecount = dt_ContactTable.Rows.Count;

                // Before the contacts are rebuilt, the stored District_Pays and District_Other
                // rows are read. This lets the TG contacts before the save be compared with those
                // after it, and the same query text is reused after the transaction.
                string sc_check_tg_contacts = "SELECT FamRefNum , RecordType FROM " + student_contact_ref_table_name + " WHERE StuRefNum = " + pStuRefNum + " AND RecordType IN (" + ((int)RecordType.District_Pays).ToString() + ", " + ((int)RecordType.District_Other).ToString() + ");";
                DataTable dt_check_tg_contacts = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sc_check_tg_contacts);
                string sc_originalDPTGContact = "";
                string sc_originalSTGContact = "";

                // Verify there's at least one TG contact.
                if (dt_check_tg_contacts.Rows.Count > 0)
                {
                    // Look for DP TG Contact.
                    DataRow[] dr_DP = dt_check_tg_contacts.Select("RecordType = " + ((int)RecordType.District_Pays).ToString());
                    // Only the first row of each record type is kept. An empty string means the
                    // student had no TG contact of that type.
                    if (dr_DP.Length > 0)
                    {
                        sc_originalDPTGContact = dr_DP[0]["FamRefNum"].ToString();
                    }

                    // Look for Other TG Contact.
                    DataRow[] dr_Other = dt_check_tg_contacts.Select("RecordType = " + ((int)RecordType.District_Other).ToString());
                    if (dr_Other.Length > 0)
                    {
                        sc_originalSTGContact = dr_Other[0]["FamRefNum"].ToString();
                    }
                }

                // Rebuild contact table data as drop and insert.
                studconTC = "DELETE FROM " + student_contact_ref_table_name + " WHERE StuRefNum = " + pStuRefNum + ";";

                // Contacts are saved by deleting every stored row for the student and inserting
                // one row per entry of dt_ContactTable. Rows removed in the UI disappear, and the
                // stored set ends up mirroring the session table.
                if (sc_tablecount > 0)
                {
                    for (int sc_loop = 0; sc_loop < sc_tablecount; sc_loop++)
                    {
                        // An empty FamRefNum represents a blank row, so skip blank rows.
                        string familyRefNumberToCopy = dt_ContactTable.Rows[sc_loop]["FamRefNum"].ToString();
                        // A blank FamRefNum marks an empty row and is skipped. This also keeps an
                        // empty value out of the Select filters below, which would otherwise fail.
                        if (familyRefNumberToCopy == "")
                        {
                            continue;
                        }

                        // StuRefNum and FamilyNumber come from the DataTable row itself, not from
                        // pStuRefNum, and both go into the SQL unquoted.
                        string dt_ContactTable_StuRefNum = dt_ContactTable.Rows[sc_loop]["StuRefNum"].ToString();
                        string dt_ContactTable_FamilyNumber = dt_ContactTable.Rows[sc_loop]["FamilyNumber"].ToString();
                        bool dt_ContactTable_IsUsed;
                        // Convert.ToBoolean on a DBNull flag throws, so every session row needs
                        // real values in these four columns.
                        dt_ContactTable_IsUsed = Convert.ToBoolean(dt_ContactTable.Rows[sc_loop]["IsUsed"]);
                        bool dt_ContactTable_IsIncludeInReports;
                        dt_ContactTable_IsIncludeInReports = Convert.ToBoolean(dt_ContactTable.Rows[sc_loop]["IsIncludeInReports"]);
                        bool dt_ContactTable_IsIncludeInMailings;
                        dt_ContactTable_IsIncludeInMailings = Convert.ToBoolean(dt_ContactTable.Rows[sc_loop]["IsIncludeInMailings"]);
                        bool dt_ContactTable_HasLunchAccess;
                        dt_ContactTable_HasLunchAccess = Convert.ToBoolean(dt_ContactTable.Rows[sc_loop]["HasLunchAccess"]);
                        bool dt_ContactTable_HasFeesAccess;
                        dt_ContactTable_HasFeesAccess = Convert.ToBoolean(dt_ContactTable.Rows[sc_loop]["HasFeesAccess"]);
                        string dt_ContactTable_RecordType = dt_ContactTable.Rows[sc_loop]["RecordType"].ToString();
                        // The description follows the quote-or-NULL rule after trimming.
                        string dt_ContactTable_Description = dt_ContactTable.Rows[sc_loop]["Description"].ToString();

                        string str_dt_ContactTable_Description;
                        dt_ContactTable_Description = dt_ContactTable_Description.Trim();
                        if (dt_ContactTable_Description != "")
                        {
                            str_dt_ContactTable_Description = "'" + GalmeNia.Common_thread_safe.StringCleaner(dt_ContactTable_Description) + "'";
                        }
                        else
                        {
                            str_dt_ContactTable_Description = "NULL";
                        }

                        // For record type "1": when the same contact also has a District_Other row
                        // for this student, fees access is saved as false. The DataTable itself is
                        // not changed, only the inserted value.
                        DataRow[] dr_foundRow_14 = dt_ContactTable.Select("FamRefNum = " + familyRefNumberToCopy + " AND StuRefNum = " + dt_ContactTable_StuRefNum + " AND RecordType = " + ((int)RecordType.District_Other).ToString());
                        if (dt_ContactTable_RecordType == "1" && dr_foundRow_14.Length > 0) // can't have both District_Other and Contact_Fees access
                        {
                            dt_ContactTable_HasFeesAccess = false;
                        }

                        // In the same way, a District_Pays row for the same contact forces lunch
                        // access to false on the type "1" row. Both filters concatenate the values
                        // unquoted, so they must be numeric.
                        DataRow[] dr_foundRow_18 = dt_ContactTable.Select("FamRefNum = " + familyRefNumberToCopy + " AND StuRefNum = " + dt_ContactTable_StuRefNum + " AND RecordType = " + ((int)RecordType.District_Pays).ToString());
                        if (dt_ContactTable_RecordType == "1" && dr_foundRow_18.Length > 0) // can't have both District_Pays and Contact_Lunch access
                        {
                            dt_ContactTable_HasLunchAccess = false;
                        }

                        // Each contact row is inserted with the current time as UpdateDate, and
                        // its boolean flags render as True or False.
                        studconTC += "INSERT INTO " + student_contact_ref_table_name + " (StuRefNum , FamilyNumber , FamRefNum , IsUsed , IsIncludeInReports , IsIncludeInMailings , HasLunchAccess , HasFeesAccess , RecordType , Description , UpdateDate) ";
                        studconTC += "VALUES(" + dt_ContactTable_StuRefNum + ", " + dt_ContactTable_FamilyNumber + ", " + familyRefNumberToCopy + ", " + dt_ContactTable_IsUsed + ", " + dt_ContactTable_IsIncludeInReports + ", " + dt_ContactTable_IsIncludeInMailings + ", " + dt_ContactTable_HasLunchAccess + ", " + dt_ContactTable_HasFeesAccess + ", " + dt_ContactTable_RecordType + ", " + str_dt_ContactTable_Description + ", NOW());";
                    }
                }
                // This is the same studentbusinfo year table as tn_lunch. Bus rows are rebuilt
                // like contacts: every stored row for the student is deleted, then rows are
                // inserted.
                string studconTC2 = SqlTableDefinitions.GetAYearTablename("studentbusinfo");
                int dt_tablecount_2 = dt_BusInfoTable.Rows.Count;
                // Write Bus Location Info
                string sqlquery_bus = "DELETE FROM " + studconTC2 + " WHERE StuRefNum = " + pStuRefNum + ";";
                // Every field of every location row follows the quote-or-NULL rule. DateAuthorized
                // is also reformatted for MySQL.
                for (int x = 0; x < dt_tablecount_2; x++)
                {
                    string dt_BusInfoTable_Description = dt_BusInfoTable.Rows[x]["Description"].ToString();
                    dt_BusInfoTable_Description = dt_BusInfoTable_Description.Trim();
                    if (dt_BusInfoTable_Description != "")
                    {
                        dt_BusInfoTable_Description = "'" + GalmeNia.Common_thread_safe.StringCleaner(dt_BusInfoTable_Description) + "'";
                    }
                    else
                    {
                        dt_BusInfoTable_Description = "NULL";
                    }

                    string dt_BusInfoTable_RouteBusNumber = dt_BusInfoTable.Rows[x]["RouteBusNumber"].ToString();
                    dt_BusInfoTable_RouteBusNumber = dt_BusInfoTable_RouteBusNumber.Trim();
                    if (dt_BusInfoTable_RouteBusNumber != "")
                    {
                        dt_BusInfoTable_RouteBusNumber = "'" + GalmeNia.Common_thread_safe.StringCleaner(dt_BusInfoTable_RouteBusNumber) + "'";
                    }
                    else
                    {
                        dt_BusInfoTable_RouteBusNumber = "NULL";
                    }

                    string dt_BusInfoTable_RouteBusDriver = dt_BusInfoTable.Rows[x]["RouteBusDriver"].ToString();
                    dt_BusInfoTable_RouteBusDriver = dt_BusInfoTable_RouteBusDriver.Trim();
                    if (dt_BusInfoTable_RouteBusDriver != "")
                    {
                        dt_BusInfoTable_RouteBusDriver = "'" + GalmeNia.Common_thread_safe.StringCleaner(dt_BusInfoTable_RouteBusDriver) + "'";
                    }
                    else
                    {
                        dt_BusInfoTable_RouteBusDriver = "NULL";
                    }

                    string dt_BusInfoTable_ShuttleBus = dt_BusInfoTable.Rows[x]["ShuttleBus"].ToString();
                    dt_BusInfoTable_ShuttleBus = dt_BusInfoTable_ShuttleBus.Trim();
                    if (dt_BusInfoTable_ShuttleBus != "")
                    {
                        dt_BusInfoTable_ShuttleBus = "'" + GalmeNia.Common_thread_safe.StringCleaner(dt_BusInfoTable_ShuttleBus) + "'";
                    }
                    else
                    {
                        dt_BusInfoTable_ShuttleBus = "NULL";
                    }

                    string dt_BusInfoTable_ShuttleBusDriver = dt_BusInfoTable.Rows[x]["ShuttleBusDriver"].ToString();
                    dt_BusInfoTable_ShuttleBusDriver = dt_BusInfoTable_ShuttleBusDriver.Trim();
                    if (dt_BusInfoTable_ShuttleBusDriver != "")
                    {
                        dt_BusInfoTable_ShuttleBusDriver = "'" + GalmeNia.Common_thread_safe.StringCleaner(dt_BusInfoTable_ShuttleBusDriver) + "'";
                    }
                    else
                    {
                        dt_BusInfoTable_ShuttleBusDriver = "NULL";
                    }

                    string dt_BusInfoTable_AuthorizedBy = dt_BusInfoTable.Rows[x]["AuthorizedBy"].ToString();
                    dt_BusInfoTable_AuthorizedBy = dt_BusInfoTable_AuthorizedBy.Trim();
                    if (dt_BusInfoTable_AuthorizedBy != "")
                    {
                        dt_BusInfoTable_AuthorizedBy = "'" + GalmeNia.Common_thread_safe.StringCleaner(dt_BusInfoTable_AuthorizedBy) + "'";
                    }
                    else
                    {
                        dt_BusInfoTable_AuthorizedBy = "NULL";
                    }

                    string dt_BusInfoTable_DateAuthorized = dt_BusInfoTable.Rows[x]["DateAuthorized"].ToString();
                    dt_BusInfoTable_DateAuthorized = dt_BusInfoTable_DateAuthorized.Trim();
                    if (dt_BusInfoTable_DateAuthorized != "")
                    {
                        // The authorization date goes through ReformatDateForMySQL before quoting,
                        // like the form dates above.
                        dt_BusInfoTable_DateAuthorized = GalmeNia.Common_thread_safe.ReformatDateForMySQL(dt_BusInfoTable_DateAuthorized);
                        dt_BusInfoTable_DateAuthorized = "'" + dt_BusInfoTable_DateAuthorized + "'";
                    }
                    else
                    {
                        dt_BusInfoTable_DateAuthorized = "NULL";
                    }

                    // Note
                    string dt_BusInfoTable_BusNote = dt_BusInfoTable.Rows[x]["BusNote"].ToString();
                    dt_BusInfoTable_BusNote = dt_BusInfoTable_BusNote.Trim();
                    if (dt_BusInfoTable_BusNote != "")
                    {
                        dt_BusInfoTable_BusNote = "'" + GalmeNia.Common_thread_safe.StringCleaner(dt_BusInfoTable_BusNote) + "'";
                    }
                    else
                    {
                        dt_BusInfoTable_BusNote = "NULL";
                    }

                    // times
                    string dt_BusInfoTable_RouteBusPickupTimeAM = dt_BusInfoTable.Rows[x]["RouteBusPickupTimeAM"].ToString();
                    dt_BusInfoTable_RouteBusPickupTimeAM = dt_BusInfoTable_RouteBusPickupTimeAM.Trim();
                    if (dt_BusInfoTable_RouteBusPickupTimeAM != "")
                    {
                        dt_BusInfoTable_RouteBusPickupTimeAM = "'" + GalmeNia.Common_thread_safe.StringCleaner(dt_BusInfoTable_RouteBusPickupTimeAM) + "'";
                    }
                    else
                    {
                        dt_BusInfoTable_RouteBusPickupTimeAM = "NULL";
                    }

                    string dt_BusInfoTable_RouteBusPickupLocationAM = dt_BusInfoTable.Rows[x]["RouteBusPickupLocationAM"].ToString();
                    dt_BusInfoTable_RouteBusPickupLocationAM = dt_BusInfoTable_RouteBusPickupLocationAM.Trim();
                    if (dt_BusInfoTable_RouteBusPickupLocationAM != "")
                    {
                        dt_BusInfoTable_RouteBusPickupLocationAM = "'" + GalmeNia.Common_thread_safe.StringCleaner(dt_BusInfoTable_RouteBusPickupLocationAM) + "'";
                    }
                    else
                    {
                        dt_BusInfoTable_RouteBusPickupLocationAM = "NULL";
                    }

                    string dt_BusInfoTable_RouteBusPickupTimePM = dt_BusInfoTable.Rows[x]["RouteBusPickupTimePM"].ToString();
                    dt_BusInfoTable_RouteBusPickupTimePM = dt_BusInfoTable_RouteBusPickupTimePM.Trim();
                    if (dt_BusInfoTable_RouteBusPickupTimePM != "")
                    {
                        dt_BusInfoTable_RouteBusPickupTimePM = "'" + GalmeNia.Common_thread_safe.StringCleaner(dt_BusInfoTable_RouteBusPickupTimePM) + "'";
                    }
                    else
                    {
                        dt_BusInfoTable_RouteBusPickupTimePM = "NULL";
                    }

                    string dt_BusInfoTable_RouteBusPickupLocationPM = dt_BusInfoTable.Rows[x]["RouteBusPickupLocationPM"].ToString();
                    dt_BusInfoTable_RouteBusPickupLocationPM = dt_BusInfoTable_RouteBusPickupLocationPM.Trim();
                    if (dt_BusInfoTable_RouteBusPickupLocationPM != "")
                    {
                        dt_BusInfoTable_RouteBusPickupLocationPM = "'" + GalmeNia.Common_thread_safe.StringCleaner(dt_BusInfoTable_RouteBusPickupLocationPM) + "'";
                    }
                    else
                    {
                        dt_BusInfoTable_RouteBusPickupLocationPM = "NULL";
                    }

                    string dt_BusInfoTable_HardSurfacePickupTimeAM = dt_BusInfoTable.Rows[x]["HardSurfacePickupTimeAM"].ToString();
                    dt_BusInfoTable_HardSurfacePickupTimeAM = dt_BusInfoTable_HardSurfacePickupTimeAM.Trim();
                    if (dt_BusInfoTable_HardSurfacePickupTimeAM != "")
                    {
                        dt_BusInfoTable_HardSurfacePickupTimeAM = "'" + GalmeNia.Common_thread_safe.StringCleaner(dt_BusInfoTable_HardSurfacePickupTimeAM) + "'";
                    }
                    else
                    {
                        dt_BusInfoTable_HardSurfacePickupTimeAM = "NULL";
                    }

                    string dt_BusInfoTable_HardSurfacePickupLocationAM = dt_BusInfoTable.Rows[x]["HardSurfacePickupLocationAM"].ToString();
                    dt_BusInfoTable_HardSurfacePickupLocationAM = dt_BusInfoTable_HardSurfacePickupLocationAM.Trim();
                    if (dt_BusInfoTable_HardSurfacePickupLocationAM != "")
                    {
                        dt_BusInfoTable_HardSurfacePickupLocationAM = "'" + GalmeNia.Common_thread_safe.StringCleaner(dt_BusInfoTable_HardSurfacePickupLocationAM) + "'";
                    }
                    else
                    {
                        dt_BusInfoTable_HardSurfacePickupLocationAM = "NULL";
                    }

                    string dt_BusInfoTable_HardSurfacePickupTimePM = dt_BusInfoTable.Rows[x]["HardSurfacePickupTimePM"].ToString();
                    dt_BusInfoTable_HardSurfacePickupTimePM = dt_BusInfoTable_HardSurfacePickupTimePM.Trim();
                    if (dt_BusInfoTable_HardSurfacePickupTimePM != "")
                    {
                        dt_BusInfoTable_HardSurfacePickupTimePM = "'" + GalmeNia.Common_thread_safe.StringCleaner(dt_BusInfoTable_HardSurfacePickupTimePM) + "'";
                    }
                    else
                    {
                        dt_BusInfoTable_HardSurfacePickupTimePM = "NULL";
                    }

                    string dt_BusInfoTable_HardSurfacePickupLocationPM = dt_BusInfoTable.Rows[x]["HardSurfacePickupLocationPM"].ToString();
                    dt_BusInfoTable_HardSurfacePickupLocationPM = dt_BusInfoTable_HardSurfacePickupLocationPM.Trim();
                    if (dt_BusInfoTable_HardSurfacePickupLocationPM != "")
                    {
                        dt_BusInfoTable_HardSurfacePickupLocationPM = "'" + GalmeNia.Common_thread_safe.StringCleaner(dt_BusInfoTable_HardSurfacePickupLocationPM) + "'";
                    }
                    else
                    {
                        dt_BusInfoTable_HardSurfacePickupLocationPM = "NULL";
                    }

                    // A location row is inserted only if at least one of its sixteen fields is
                    // non-empty. A location type left blank leaves no row behind.
                    if (dt_BusInfoTable_Description != "NULL" ||
                        dt_BusInfoTable_RouteBusNumber != "NULL" ||
                        dt_BusInfoTable_RouteBusDriver != "NULL" ||
                        dt_BusInfoTable_ShuttleBus != "NULL" ||
                        dt_BusInfoTable_ShuttleBusDriver != "NULL" ||
                        dt_BusInfoTable_AuthorizedBy != "NULL" ||
                        dt_BusInfoTable_DateAuthorized != "NULL" ||
                        dt_BusInfoTable_BusNote != "NULL" ||
                        dt_BusInfoTable_RouteBusPickupTimeAM != "NULL" ||
                        dt_BusInfoTable_RouteBusPickupLocationAM != "NULL" ||
                        dt_BusInfoTable_RouteBusPickupTimePM != "NULL" ||
                        dt_BusInfoTable_RouteBusPickupLocationPM != "NULL" ||
                        dt_BusInfoTable_HardSurfacePickupTimeAM != "NULL" ||
                        dt_BusInfoTable_HardSurfacePickupLocationAM != "NULL" ||
                        dt_BusInfoTable_HardSurfacePickupTimePM != "NULL" ||
                        dt_BusInfoTable_HardSurfacePickupLocationPM != "NULL")
                    {
                        // StuRefNum and LocationType come from the row and go in unquoted. The row
                        // is stamped with the user and the current time.
                        string dt_BusInfoTable_StuRefNum = dt_BusInfoTable.Rows[x]["StuRefNum"].ToString();
                        string dt_BusInfoTable_LocationType = dt_BusInfoTable.Rows[x]["LocationType"].ToString();

                        sqlquery_bus += "INSERT INTO " + studconTC2 +
                            " (StuRefNum,  LocationType,  Description,  RouteBusNumber,  RouteBusDriver,  ShuttleBus,  ShuttleBusDriver,  AuthorizedBy,  DateAuthorized,  RouteBusPickupTimeAM," + 
                            "  RouteBusPickupLocationAM,  RouteBusPickupTimePM,  RouteBusPickupLocationPM,  HardSurfacePickupTimeAM,  HardSurfacePickupLocationAM,  HardSurfacePickupTimePM," + 
                            "  HardSurfacePickupLocationPM,  BusNote,  UpdateUsername,  UpdateDate)" +
                            "  VALUES(" + dt_BusInfoTable_StuRefNum + ", " + dt_BusInfoTable_LocationType + ", " + dt_BusInfoTable_Description + ", " + dt_BusInfoTable_RouteBusNumber + ", " + dt_BusInfoTable_RouteBusDriver + ", " + dt_BusInfoTable_ShuttleBus + "," + 
                            "  " + dt_BusInfoTable_ShuttleBusDriver + ", " + dt_BusInfoTable_AuthorizedBy + ", " + dt_BusInfoTable_DateAuthorized + ", " + dt_BusInfoTable_RouteBusPickupTimeAM + ", " + dt_BusInfoTable_RouteBusPickupLocationAM + ", " + dt_BusInfoTable_RouteBusPickupTimePM + "," + 
                            "  " + dt_BusInfoTable_RouteBusPickupLocationPM + ", " + dt_BusInfoTable_HardSurfacePickupTimeAM + ", " + dt_BusInfoTable_HardSurfacePickupLocationAM + ", " + dt_BusInfoTable_HardSurfacePickupTimePM + ", " + dt_BusInfoTable_HardSurfacePickupLocationPM + ", " + dt_BusInfoTable_BusNote + "," + 
                            "  '" + str_username + "', NOW()); ";
                    }
                }

                // write attendace, location, & misc info
                string str_concurrency_contact_update = "UPDATE " + student_contact_ref_other_table_name + " SET Comments = " + str_comments;
                // The update of the student-contact-other row covers comments, demographics,
                // dates, login, email and phone settings, ethnicity flags, the MARSS alternate id
                // and activity eligibility.
                str_concurrency_contact_update += ", TeacherComments = " + str_teacher_comments;
                str_concurrency_contact_update += ", ConfidentialComments = " + str_confidential_comments;
                str_concurrency_contact_update += ", SpecialEdComments = " + str_special_ed_comments;
                str_concurrency_contact_update += ", ShareSpecialEdCommentsWithTeachers = " + b_show_as_comments;
                str_concurrency_contact_update += ", Birthplace = " + str_birth_place;
                str_concurrency_contact_update += ", LastSchoolAttended = " + str_last_school_attended;
                str_concurrency_contact_update += ", GraduationDate = " + str_grad_date;
                str_concurrency_contact_update += ", EntryDateDistrict = " + str_entry_date_district;
                str_concurrency_contact_update += ", EntryDateSchool = " + str_entry_date_school;
                str_concurrency_contact_update += ", MigrantDate = " + str_migrant_date;
                str_concurrency_contact_update += ", ImmigrantDate = " + str_immigrant_date;
                str_concurrency_contact_update += ", BirthCountry = '" + str_birth_country + "'";
                str_concurrency_contact_update += ", IsImmigrant = " + b_immigrant;
                str_concurrency_contact_update += ", Migrant = " + str_migrant;
                str_concurrency_contact_update += ", BirthSex = " + str_birth_sex;
                str_concurrency_contact_update += ", Username = " + str_uname;
                // Leaving the column out when passwords_Privs is 3 means any stored
                // StudentPassword is left as it is on update.
                if (passwords_Privs != 3)
                        str_concurrency_contact_update += ", StudentPassword = " + str_password;
                str_concurrency_contact_update += ", EmailAddress = " + str_email;
                str_concurrency_contact_update += ", EmailAddress2 = " + str_email2;
                str_concurrency_contact_update += ", LicensePlateNumber = " + str_license_plate_number;
                str_concurrency_contact_update += ", CellPhoneNumber = " + str_cell_number_phone;
                str_concurrency_contact_update += ", SMS_Gateway = " + str_SMS_gateway;
                str_concurrency_contact_update += ", IsSMS = " + b_student_phone_IsSMS;
                str_concurrency_contact_update += ", IsEmergency = " + b_student_phone_IsEmergency;
                str_concurrency_contact_update += ", IsStudentRelated = " + b_student_phone_IsStudentRelated;
                str_concurrency_contact_update += ", IsGeneralInfo = " + b_student_phone_IsGeneralInfo;
                str_concurrency_contact_update += ", MessageCenterLang = '" + str_Msg_center_language + "'";
                str_concurrency_contact_update += ", ImmigrantFrom = " + str_immigrant_from;
                str_concurrency_contact_update += ", EthnicityHispanic = " + str_hispanic_flag;
                str_concurrency_contact_update += ", EthnicityIndian = " + str_american_ind;
                str_concurrency_contact_update += ", EthnicityAsian = " + str_asian;
                str_concurrency_contact_update += ", EthnicityBlack = " + str_black;
                str_concurrency_contact_update += ", EthnicityPacificIslander = " + str_pacific;
                str_concurrency_contact_update += ", EthnicityWhite = " + str_white;
                str_concurrency_contact_update += ", EthnicityNorthAmericanIndian = " + str_north_american_indian;
                str_concurrency_contact_update += ", MarssAlternateID=" + str_marss_id;
                str_concurrency_contact_update += ", IsIneligibleActivityEntry=" + b_ineligible_activity_entry;
                str_concurrency_contact_update += ", IsIneligibleActivityParticipation=" + b_ineligible_activity_participation;
                str_concurrency_contact_update += ", IneligibleActivityComments=" + str_ineligible_activity_comments;
                str_concurrency_contact_update += ", UpdateDate = NOW() ";
                //whenever the teacher comments are updated, always update the notification date
                if (str_teacher_comments != "NULL")
                {
                    // The check runs before the transaction, so it sees the stored row from before
                    // this save. An empty comment instead writes a fixed past timestamp.
                    if (CheckForNewTeacherComment(pStuRefNum, str_teacher_comments))
                    {
                        str_concurrency_contact_update += ", NotificationDate =  NOW() ";
                    }
                }
                else
                {
                    //teacher comments are empty, don't display the message center alert
                    str_concurrency_contact_update += ", NotificationDate =  '2020-01-01 12:00:00' ";
                }

                // The WHERE clause closes this statement, so the optional NotificationDate clause
                // above must be appended before it.
                str_concurrency_contact_update += " WHERE StuRefNum = " + pStuRefNum + ";";

                // change lunch prices if price group changed
                string sch_lunch_prices_update = "";

                // Lunch transaction prices are rewritten only for adult records (grade 98) whose
                // price group changed. Only non-deleted rows of this student dated on or after the
                // price-group effective date are touched.
                if (str_price_group != str_price_group_original && str_grade == "98")
                {
                    string sch_building_specific_lunch_meal = SqlTableDefinitions.GetAYearTablename("MealPrices_MealDefs");
                    string sch_building_specific_lunch_ala_carte = SqlTableDefinitions.GetAYearTablename("MealPrices_AlaCarteDefs");
                    // The effective date is reformatted but not checked for empty input; the
                    // resulting text is compared against TransactionDate.
                    string str_price_group_effective_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(txt_price_group_effective_date.Text);
                    DataTable dt_sql_query = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT PriceGroupID , MealTimeID , MealID , StuCost FROM " + sch_building_specific_lunch_meal + " WHERE PriceGroupId = " + str_price_group + ";");
                    string sch_lunch_prices = "";
                    string sch_breakfast_prices = "";
                    for (int i = 0; i < dt_sql_query.Rows.Count; i++)
                    {
                        int i_meal_time_id = Convert.ToInt32(dt_sql_query.Rows[i]["MealTimeID"]);
                        int i_meal_id = Convert.ToInt32(dt_sql_query.Rows[i]["MealID"]);
                        int i_stu_cost = Convert.ToInt32(dt_sql_query.Rows[i]["StuCost"]);
                        // Charges are written as negative amounts, so a StuCost of 275 becomes an
                        // Amount of -275.
                        i_stu_cost = i_stu_cost * -1;
                        if (i_meal_time_id == 0)   // Breakfast
                        {
                            // The transaction type encodes the meal. MealTimeID 0 uses MealID +
                            // 100, and any other meal time uses MealID + 200, so MealID 3 maps to
                            // type 103 or 203.
                            int i_meal_def_id = i_meal_id + 100;  // Meal ID for breakfast.

                            sch_lunch_prices += "UPDATE " + tn_lunch_transactions + " SET PriceGroup = " + str_price_group + " , Amount = " + i_stu_cost + " , POSLocation = '" + str_username + "' , UpdateDate = Now() ";
                            sch_lunch_prices += "WHERE TransactionType = " + i_meal_def_id + " AND TransactionDate >= '" + str_price_group_effective_date + "'";
                            sch_lunch_prices += " AND IsBeenDeleted = 0 AND StuRefNum = " + pStuRefNum + ";";
                        }
                        else
                        {
                            int i_meal_def_id = i_meal_id + 200;  // Meal ID for lunch.

                            sch_breakfast_prices += "UPDATE " + tn_lunch_transactions + " SET PriceGroup = " + str_price_group + " , Amount = " + i_stu_cost + " , POSLocation = '" + str_username + "' , UpdateDate = Now() ";
                            sch_breakfast_prices += "WHERE TransactionType = " + i_meal_def_id + " AND TransactionDate >= '" + str_price_group_effective_date + "'";
                            sch_breakfast_prices += " AND IsBeenDeleted = 0 AND StuRefNum = " + pStuRefNum + ";";
                        }
                    }
                    // À la carte items use offsets 121 and 221 instead. AlaCarteID 2 maps to type
                    // 123 at meal time 0 and to 223 otherwise.
                    DataTable dt_sql_query2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT PriceGroupID , MealTimeID , AlaCarteID , StuCost FROM " + sch_building_specific_lunch_ala_carte + " WHERE PriceGroupId = " + str_price_group + ";");
                    string sch_lunch_prices_ala_carte = "";
                    string sch_breakfast_prices_ala_carte = "";
                    for (int i = 0; i < dt_sql_query2.Rows.Count; i++)
                    {
                        int i_meal_time_id = Convert.ToInt32(dt_sql_query2.Rows[i]["MealTimeID"]);
                        int i_ala_carte_id = Convert.ToInt32(dt_sql_query2.Rows[i]["AlaCarteID"]);
                        int i_stu_cost = Convert.ToInt32(dt_sql_query2.Rows[i]["StuCost"]);
                        i_stu_cost = i_stu_cost * -1;
                        if (i_meal_time_id == 0)   // Breakfast
                        {
                            int i_meal_def_id = i_ala_carte_id + 121;  // Meal ID for breakfast ala carte.

                            sch_lunch_prices_ala_carte += "UPDATE " + tn_lunch_transactions + " SET PriceGroup = " + str_price_group + " , Amount = " + i_stu_cost + " , POSLocation = '" + str_username + "' , UpdateDate = Now() ";
                            sch_lunch_prices_ala_carte += "WHERE TransactionType = " + i_meal_def_id + " AND TransactionDate >= '" + str_price_group_effective_date + "'";
                            sch_lunch_prices_ala_carte += " AND IsBeenDeleted = 0 AND StuRefNum = " + pStuRefNum + ";";
                        }
                        else
                        {
                            int i_meal_def_id = i_ala_carte_id + 221;  // Meal ID for lunch ala carte.

                            sch_breakfast_prices_ala_carte += "UPDATE " + tn_lunch_transactions + " SET PriceGroup = " + str_price_group + " , Amount = " + i_stu_cost + " , POSLocation = '" + str_username + "' , UpdateDate = Now() ";
                            sch_breakfast_prices_ala_carte += "WHERE TransactionType = " + i_meal_def_id + " AND TransactionDate >= '" + str_price_group_effective_date + "'";
                            sch_breakfast_prices_ala_carte += " AND IsBeenDeleted = 0 AND StuRefNum = " + pStuRefNum + ";";
                        }
                    }

                    // All four batches are concatenated. Which variable holds which meal time does
                    // not affect the result, since every statement runs in the same transaction as
                    // the student update.
                    sch_lunch_prices_update = sch_lunch_prices + sch_breakfast_prices + sch_lunch_prices_ala_carte + sch_breakfast_prices_ala_carte;

                    // The change is logged only when the new price group has meal price rows.
                    if (dt_sql_query.Rows.Count > 0)
                    {
                        SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(), "AdultPriceGroupID changing from " + str_price_group_original + " to " + str_price_group + " for StuRefNum " + str_sturefnum + ".");
                    }
                }

                if (str_zenretix_building_number != str_bldg_num_original)
                {
                    // Building numbers are left-padded to three digits for the log, so "7" becomes
                    // "007".
                    string str_bldg_num_original_trimmed = str_bldg_num_original.PadLeft(3, '0');
                    string str_zenretix_building_number_padded = str_zenretix_building_number.PadLeft(3, '0');
                    SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(), "DbBuildingNumber changing from " + str_bldg_num_original_trimmed + " to " + str_zenretix_building_number_padded + " for StuRefNum " + str_sturefnum + ".");
                }

                // Adults show as 98 in this log line, because str_grade was already rewritten.
                if (b_grade_changed)
                {
                    SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(), "Grade level changing from " + str_grade_original + " to " + str_grade + " for StuRefNum " + str_sturefnum + " by user:'" + str_username + "'.");
                }

                // The name log compares the untrimmed display strings built above, so spacing-only
                // edits are logged too.
                if (b_name_changed)
                {
                    SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(), "Name changing from " + str_name_original + " to " + str_name_new + " for StuRefNum " + str_sturefnum + " by user:'" + str_username + "'.");
                }

                // Run all updates + deletes + inserts.
                TelmeLio.DataAccess.RunNonQueryTransaction(str_update + studconTC + sqlquery_bus + str_concurrency_contact_update + sch_lunch_prices_update);

                // Transferring any TG contacts that may have followed student to new year.
                dt_check_tg_contacts = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sc_check_tg_contacts);

                // Verify there's at least one TG contact.
                string sc_newDPTGContact = "";

                // By this point the student update, contact rebuild, bus rebuild, contact-other
                // update and any price rewrites have run as one transaction. The TG query is run
                // again so the contacts after the save can be compared with those read before it.
                if (dt_check_tg_contacts.Rows.Count > 0)
                {
                    // Look for DP TG Contact.
                    DataRow[] dr_DP_NEW = dt_check_tg_contacts.Select("RecordType = " + ((int)RecordType.District_Pays).ToString());

                    if (dr_DP_NEW.Length > 0)
                    {
                        // Put value in placeholder
                        sc_newDPTGContact = dr_DP_NEW[0]["FamRefNum"].ToString();
                    }
                }

                // Migrate any TG balances to the original DP contact when the DP contact changed.
                if (sc_originalDPTGContact != sc_newDPTGContact && sc_originalDPTGContact != "")
                {
                    // When the original District_Pays contact was replaced or removed, the
                    // student's unpaid lunch balance moves to that original contact. The loop
                    // visits each year in its fixed range for which DoesSchoolYearDataExist
                    // returns true.
                    for (int i_current = 2009; i_current <= 2026; i_current++)
                    {
                        if (SqlGenericFunctions.DoesSchoolYearDataExist(Convert.ToInt16(i_current)))
                        {
                            // Inside the loop, table names are resolved through the thread-safe
                            // helper with str_building_year.
                            string tn_current_lunch_transactions = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentLunchTransactions", str_building_year);
                            string tn_current_lunch_payments = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactLunchTransactions", str_building_year);

                            // The transfer is attempted only when both the student and the contact
                            // lunch transaction tables exist.
                            if (SqlGenericFunctions.TableExists(tn_current_lunch_transactions) && SqlGenericFunctions.TableExists(tn_current_lunch_payments))
                            {
                                DataTable dt_StuLunchBalance = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT SUM(Amount) AS StudentBalance , PriceGroup FROM " + tn_current_lunch_transactions + " WHERE StuRefNum = " + pStuRefNum + " AND (TransactionType BETWEEN 100 AND 299 OR TransactionType = 0) AND IsBeenDeleted = 0 GROUP BY StuRefNum;");

                                // The balance is SUM(Amount) over non-deleted rows of type 0 or
                                // 100–299, grouped per student, so at most one row comes back.
                                // PriceGroup is read from that same result row.
                                if (dt_StuLunchBalance.Rows.Count > 0)
                                {
                                    int i_StuBalance = Convert.ToInt32(dt_StuLunchBalance.Rows[0]["StudentBalance"]);

                                    int i_StuPriceDC = i_StuBalance * -1;
                                    int i_StuPriceCC = i_StuBalance;
                                    int i_StuPriceGroup = Convert.ToInt32(dt_StuLunchBalance.Rows[0]["PriceGroup"]);
                                    int i_TransactionType = 0;
                                    string sc_LunchStatus = "T";

                                    // Only a negative balance moves. With -450, the student gets a
                                    // +450 type-0 row with status "T", and the original contact
                                    // gets a -450 contact lunch row with StuRefNum 0. Both rows
                                    // are written in one transaction.
                                    if (i_StuBalance < 0)
                                    {
                                        // Write the Lunch D/C transaction.
                                        string sc_DCTransactionQuery = "INSERT INTO " + tn_current_lunch_transactions + " (StuRefNum, TransactionDate, Amount, TransactionType, LunchStatus, IsBeenDeleted, POSLocation, IsPOSBeenProcessed,"
                                           + " PriceGroup, RecordID, CheckNumber, UpdateDate) "
                                        + "VALUES(" + pStuRefNum + ", NOW(), " + i_StuPriceDC + ", " + i_TransactionType + ", '" + sc_LunchStatus + "', 0, '" + str_username + "', 0,"
                                        + " " + i_StuPriceGroup + ", 0, NULL, NOW());";

                                        // Write the Contact Lunch C/C transaction.
                                        string sc_CCTransactionQuery = "INSERT INTO " + tn_current_lunch_payments + " (FamRefNum, TransactionDate, StuRefNum, Amount, IsUsed, TransactionType, LunchStatus, IsBeenDeleted, POSLocation, "
                                        + " IsPOSBeenProcessed, CheckNumber, UpdateDate) "
                                        + "VALUES(" + sc_originalDPTGContact + ", NOW(), 0, " + i_StuPriceCC + ", 1, " + i_TransactionType + ", '" + sc_LunchStatus + "', 0, '" + str_username + "', 0, NULL, NOW());";

                                        // Run the above corresponding transaction queries.
                                        TelmeLio.DataAccess.RunNonQueryTransaction(sc_DCTransactionQuery + sc_CCTransactionQuery);
                                    }
                                }
                            }
                        }
                    }
                }

                // Verify there's at least one TG contact.
                string sc_newSTGContact = "";

                if (dt_check_tg_contacts.Rows.Count > 0)
                {
                    // Look for Other TG Contact.
                    DataRow[] dr_Other_NEW = dt_check_tg_contacts.Select("RecordType = " + ((int)RecordType.District_Other).ToString());

                    if (dr_Other_NEW.Length > 0)
                    {
                        // Put value in placeholder
                        sc_newSTGContact = dr_Other_NEW[0]["FamRefNum"].ToString();
                    }
                }

                // Migrate any school related TG balances when the Other TG contact changed.
                if (sc_originalSTGContact != sc_newSTGContact)
                {
                    // Fee balances follow the District_Other contact. This runs whenever the old
                    // and new contacts differ, including when either is empty, and treats removal,
                    // replacement and addition separately. It uses the same year loop and
                    // table-name rule as the lunch migration.
                    for (int i_current = 2009; i_current <= 2026; i_current++)
                    {
                        if (SqlGenericFunctions.DoesSchoolYearDataExist(Convert.ToInt16(i_current)))
                        {
                            string tn_current_fees_transactions = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentFeeTransactions", str_building_year);
                            string tn_current_fees_payments = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentFeePayments", str_building_year);

                            string tn_current_contact_fees_transactions = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactFeeTransactions", str_building_year);
                            string tn_current_contact_fees_payments = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactFeePayments", str_building_year);

                            // All four fee tables must exist, both the student and contact
                            // transaction tables and their payment-link tables.
                            if (
                                SqlGenericFunctions.TableExists(tn_current_contact_fees_payments) && SqlGenericFunctions.TableExists(tn_current_contact_fees_transactions) &&
                                SqlGenericFunctions.TableExists(tn_current_fees_transactions) && SqlGenericFunctions.TableExists(tn_current_fees_payments))
                            {

                                // The Other TG contact was removed.
                                if (sc_originalSTGContact != "" && sc_newSTGContact == "")
                                {
                                    // Pull in details from the contact fee tables for student.
                                    // These get moved back to the student's fee account.
                                    DataTable dt_StuFeePayments = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                                        "SELECT DISTINCT cfp.PaymentID , cfp.ChargeID , cfp.PaymentAmount FROM " + tn_current_contact_fees_payments + " cfp JOIN "
                                        + "" + tn_current_contact_fees_transactions + " cft WHERE cft.StuRefNum = " + pStuRefNum + " AND cfp.IsBeenDeleted = 0 AND cft.IsBeenDeleted = 0;"
                                    );

                                    // In the removal case, charges are contact fee rows of type
                                    // 499 or higher, read with FeeStatus forced to 'T'. The
                                    // payment rows read next are type 0, and dt_StuFeePayments
                                    // holds the PaymentID, ChargeID and amount links.
                                    DataTable dt_StuFeeCharges = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                                        "SELECT AutoSequenceID, TransactionDate, StuRefNum, Amount, TransactionType, 'T' AS FeeStatus, Comment, CourseNum, FeeDueDate,"
                                        + " IsBeenDeleted, CheckNumber, PaymentTransactionID, UserName, NOW() FROM " + tn_current_contact_fees_transactions + " WHERE StuRefNum = " + pStuRefNum + " AND TransactionType >= 499"
                                        + " AND IsBeenDeleted = 0;"
                                    );

                                    // Type-0 rows are the payments; each may be referenced as
                                    // PaymentID by a link to one of the charges.
                                    DataTable dt_StuFees = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                                        "SELECT AutoSequenceID, TransactionDate, StuRefNum, Amount, TransactionType, FeeStatus, Comment, CourseNum, FeeDueDate,"
                                        + " IsBeenDeleted, CheckNumber, PaymentTransactionID, UserName, NOW() FROM " + tn_current_contact_fees_transactions + " WHERE StuRefNum = " + pStuRefNum + " AND TransactionType = 0"
                                        + " AND IsBeenDeleted = 0;"
                                    );

                                    // Loop through charges and write those to new table.
                                    for (int i = 0; i < dt_StuFeeCharges.Rows.Count; i++)
                                    {
                                        // Each charge is re-inserted into the student fee table
                                        // and its new identity captured, so that linked payments
                                        // can be re-created against the new charge id.
                                        int i_AutoSequenceID = Convert.ToInt32(dt_StuFeeCharges.Rows[i]["AutoSequenceID"]);
                                        int i_TransactionType = Convert.ToInt32(dt_StuFeeCharges.Rows[i]["TransactionType"]);
                                        string str_TransactionDate = GalmeNia.Common_thread_safe.ReformatDateForMySQL(dt_StuFeeCharges.Rows[i]["TransactionDate"].ToString());
                                        int i_Amount = Convert.ToInt32(dt_StuFeeCharges.Rows[i]["Amount"]);
                                        string str_FeeStatus = dt_StuFeeCharges.Rows[i]["FeeStatus"].ToString();
                                        // Empty FeeStatus, CourseNum and PaymentTransactionID
                                        // become NULL and are otherwise quoted. Comment and
                                        // CheckNumber also pass through StringCleaner, and
                                        // FeeDueDate through ReformatDateForMySQL.
                                        if (str_FeeStatus == "")
                                        {
                                            str_FeeStatus = "NULL";
                                        }
                                        else
                                        {
                                            str_FeeStatus = "'" + str_FeeStatus + "'";
                                        }

                                        string str_Comment = dt_StuFeeCharges.Rows[i]["Comment"].ToString();
                                        if (str_Comment == "")
                                            str_Comment = "NULL";
                                        else
                                            str_Comment = "'" + GalmeNia.Common_thread_safe.StringCleaner(str_Comment) + "'";

                                        string str_CourseNumber = dt_StuFeeCharges.Rows[i]["CourseNum"].ToString();
                                        if (str_CourseNumber == "")
                                            str_CourseNumber = "NULL";
                                        else
                                            str_CourseNumber = "'" + str_CourseNumber + "'";

                                        string str_FeeDueDate = dt_StuFeeCharges.Rows[i]["FeeDueDate"].ToString();
                                        if (str_FeeDueDate == "")
                                            str_FeeDueDate = "NULL";
                                        else
                                            str_FeeDueDate = "'" + GalmeNia.Common_thread_safe.ReformatDateForMySQL(str_FeeDueDate) + "'";

                                        string str_CheckNumber = dt_StuFeeCharges.Rows[i]["CheckNumber"].ToString();
                                        if (str_CheckNumber == "")
                                            str_CheckNumber = "NULL";
                                        else
                                            str_CheckNumber = "'" + GalmeNia.Common_thread_safe.StringCleaner(str_CheckNumber) + "'";

                                        string str_PaymentTransaction = dt_StuFeeCharges.Rows[i]["PaymentTransactionID"].ToString();
                                        if (str_PaymentTransaction == "")
                                            str_PaymentTransaction = "NULL";
                                        else
                                            str_PaymentTransaction = "'" + str_PaymentTransaction + "'";

                                        // Insert and get last ID for replication in payments.
                                        int i_newLastevedID = TelmeLio.DataAccess.RunInsertTranReturnIdentity(
                                            "INSERT INTO " + tn_current_fees_transactions + " (StuRefNum, TransactionDate, Amount, TransactionType, FeeStatus, Comment, CourseNum, FeeDueDate,"
                                            + " IsBeenDeleted, CheckNumber, PaymentTransactionID, UserName, UpdateDate) VALUES (" + pStuRefNum + ", '" + str_TransactionDate + "', " + i_Amount + ", " + i_TransactionType + ", "
                                            + str_FeeStatus + ", " + str_Comment + ", " + str_CourseNumber + ", " + str_FeeDueDate + ", 0, " + str_CheckNumber + ", " + str_PaymentTransaction + ", '" + str_username + "', NOW());"
                                        );

                                        // Select each payment for every single row; write to payments table using new ID from above.
                                        DataRow[] dr_Payments = dt_StuFeePayments.Select("ChargeID = " + i_AutoSequenceID);
                                        // For each link to the old charge, the payment row is
                                        // looked up among the type-0 rows. Links whose payment is
                                        // not found there are not carried over.
                                        foreach (DataRow dr_row in dr_Payments)
                                        {
                                            int i_thisPaymentID = Convert.ToInt32(dr_row["PaymentID"]);
                                            int i_newPaymentAmount = Convert.ToInt32(dr_row["PaymentAmount"]);

                                            DataRow[] dr_Payments2 = dt_StuFees.Select("AutoSequenceID = " + i_thisPaymentID);
                                            // A found payment becomes a new type-0 student fee row
                                            // carrying the link amount and the charge's date and
                                            // text fields. A link row is then added with the new
                                            // payment id, new charge id, amount and 0.
                                            if (dr_Payments2.Length > 0)
                                            {
                                                // Insert the payment into the student fee table.
                                                int i_newStuFeePaymentID = TelmeLio.DataAccess.RunInsertTranReturnIdentity(
                                                    "INSERT INTO " + tn_current_fees_transactions + " (StuRefNum, TransactionDate, Amount, TransactionType, FeeStatus, Comment, CourseNum, FeeDueDate,"
                                                    + " IsBeenDeleted, CheckNumber, PaymentTransactionID, UserName, UpdateDate) VALUES (" + pStuRefNum + ", '" + str_TransactionDate + "', " + i_newPaymentAmount + ","
                                                    + " 0, " + str_FeeStatus + ", " + str_Comment + ", " + str_CourseNumber + ", " + str_FeeDueDate + ", 0, " + str_CheckNumber + ", " + str_PaymentTransaction + ", '" + str_username + "', NOW());"
                                                );

                                                // Insert the link between payment and charge
                                                TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + tn_current_fees_payments + " VALUES (" + i_newStuFeePaymentID + ", " + i_newLastevedID + " , " + i_newPaymentAmount + ", 0);");
                                            }
                                        }
                                    }

                                    // Loop through fee payments and write those to new table.
                                    for (int i = 0; i < dt_StuFees.Rows.Count; i++)
                                    {
                                        // The second pass walks all type-0 payment rows again, so
                                        // that payments not tied to any moved charge still reach
                                        // the student account.
                                        int i_AutoSequenceID = Convert.ToInt32(dt_StuFees.Rows[i]["AutoSequenceID"]);
                                        int i_TransactionType = Convert.ToInt32(dt_StuFees.Rows[i]["TransactionType"]);
                                        string str_TransactionDate = GalmeNia.Common_thread_safe.ReformatDateForMySQL(dt_StuFees.Rows[i]["TransactionDate"].ToString());
                                        int i_Amount = Convert.ToInt32(dt_StuFees.Rows[i]["Amount"]);
                                        string str_FeeStatus = dt_StuFees.Rows[i]["FeeStatus"].ToString();
                                        if (str_FeeStatus == "")
                                        {
                                            str_FeeStatus = "NULL";
                                        }
                                        else
                                        {
                                            str_FeeStatus = "'" + str_FeeStatus + "'";
                                        }

                                        string str_Comment = dt_StuFees.Rows[i]["Comment"].ToString();
                                        if (str_Comment == "")
                                            str_Comment = "NULL";
                                        else
                                            str_Comment = "'" + GalmeNia.Common_thread_safe.StringCleaner(str_Comment) + "'";

                                        string str_CourseNumber = dt_StuFees.Rows[i]["CourseNum"].ToString();
                                        if (str_CourseNumber == "")
                                            str_CourseNumber = "NULL";
                                        else
                                            str_CourseNumber = "'" + str_CourseNumber + "'";

                                        string str_FeeDueDate = dt_StuFees.Rows[i]["FeeDueDate"].ToString();
                                        if (str_FeeDueDate == "")
                                            str_FeeDueDate = "NULL";
                                        else
                                            str_FeeDueDate = "'" + GalmeNia.Common_thread_safe.ReformatDateForMySQL(str_FeeDueDate) + "'";

                                        string str_CheckNumber = dt_StuFees.Rows[i]["CheckNumber"].ToString();
                                        if (str_CheckNumber == "")
                                            str_CheckNumber = "NULL";
                                        else
                                            str_CheckNumber = "'" + GalmeNia.Common_thread_safe.StringCleaner(str_CheckNumber) + "'";

                                        string str_PaymentTransaction = dt_StuFees.Rows[i]["PaymentTransactionID"].ToString();
                                        if (str_PaymentTransaction == "")
                                            str_PaymentTransaction = "NULL";
                                        else
                                            str_PaymentTransaction = "'" + str_PaymentTransaction + "'";

                                        // Only write the transactions that are not linked as a payment to a charge moved above,
                                        // so the same credit is not applied twice.
                                        if (dt_StuFeePayments.Select("PaymentID = " + i_AutoSequenceID).Length == 0)
                                        {
                                            // After both passes, the contact-side links for the
                                            // moved charges are deleted first, then the contact
                                            // charge and payment rows, in one transaction. The
                                            // inserts above were each run through their own call.
                                            TelmeLio.DataAccess.RunNonQueryTransaction(
                                                "INSERT INTO " + tn_current_fees_transactions + " (StuRefNum, TransactionDate, Amount, TransactionType, FeeStatus, Comment, CourseNum, FeeDueDate,"
                                                + " IsBeenDeleted, CheckNumber, PaymentTransactionID, UserName, UpdateDate) VALUES (" + pStuRefNum + ", '" + str_TransactionDate + "', " + i_Amount + ", " + i_TransactionType + ", "
                                                + str_FeeStatus + ", " + str_Comment + ", " + str_CourseNumber + ", " + str_FeeDueDate + ", 0, " + str_CheckNumber + ", " + str_PaymentTransaction + ", '" + str_username + "', NOW());"
                                            );
                                        }
                                    }

                                    // Delete the related payments for those charges first.
                                    string sc_deleteFeePayments = "DELETE FROM " + tn_current_contact_fees_payments + " WHERE ChargeID IN (SELECT AutoSequenceID FROM " + tn_current_contact_fees_transactions + " WHERE StuRefNum = " + pStuRefNum + " AND TransactionType >= 499 AND IsBeenDeleted = 0);";

                                    // Delete both charges and payments in contact fee transaction table.
                                    string sc_deleteFees = "DELETE FROM " + tn_current_contact_fees_transactions + " WHERE StuRefNum = " + pStuRefNum + " AND (TransactionType >= 499 OR TransactionType = 0) AND IsBeenDeleted = 0;";

                                    // Run the deletes for all of the transferred data.
                                    TelmeLio.DataAccess.RunNonQueryTransaction(sc_deleteFeePayments + sc_deleteFees);
                                }
                            
                                // Check existing for the new year.
                                if (sc_originalSTGContact != "" && sc_newSTGContact != "")
                                {
                                    // Get the charges that were present for the original contact; either need to have balance updated
                                    // or a new transaction for the new contact.
                                    DataTable dt_soFarMatchingTransactions = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                                        "SELECT * FROM " + tn_current_contact_fees_transactions + " WHERE TransactionType >= 499 AND IsBeenDeleted = 0 AND FamRefNum = " + sc_originalSTGContact + " AND StuRefNum = " + pStuRefNum + ";"
                                    );

                                    // Pull the payments linked to the original contact's charges.
                                    DataTable dt_currentMatchingTransactions = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                                        "SELECT cfp.ChargeID , cfp.PaymentAmount FROM " + tn_current_contact_fees_transactions + " cft JOIN " + tn_current_contact_fees_payments + " cfp ON cft.AutoSequenceID = cfp.ChargeID "
                                        + "AND cfp.IsBeenDeleted = 0 WHERE cft.IsBeenDeleted = 0 AND cft.FamRefNum = " + sc_originalSTGContact + " AND cft.StuRefNum = " + pStuRefNum + ";"
                                    );

                                    // In the replacement case, each non-deleted charge of the old
                                    // District_Other contact is either split or moved. The
                                    // statements collect in three strings and run together at the
                                    // end.
                                    string sc_writeTransactions = "";
                                    string sc_deleteCCTransactions = "";
                                    string sc_updateTransactions = "";

                                    // Relevant placeholders for transactions to insert within.
                                    int i_TransactionType = 499;
                                    // A split-off remaining balance is written as type 499 with
                                    // status 'T'. A moved charge keeps its own type.
                                    string sc_FeeStatus = "'T'";

                                    // Loop through the original fee charges.
                                    for (int i = 0; i < dt_soFarMatchingTransactions.Rows.Count; i++)
                                    {
                                        // i_StuBalance is the charge's Amount, which is negative
                                        // for an amount owed.
                                        int i_AutoSequenceID = Convert.ToInt32(dt_soFarMatchingTransactions.Rows[i]["AutoSequenceID"]);
                                        int i_StuBalance = Convert.ToInt32(dt_soFarMatchingTransactions.Rows[i]["Amount"]);
                                        int i_TransactionTypeThis = Convert.ToInt32(dt_soFarMatchingTransactions.Rows[i]["TransactionType"]);

                                        // The payments linked to this charge are looked up by
                                        // ChargeID in the link rows read above.
                                        DataRow[] dr_Payments = dt_currentMatchingTransactions.Select("ChargeID = " + i_AutoSequenceID);

                                        // If the original transaction had linked payments we need to verify the amounts.
                                        if (dr_Payments.Length > 0)
                                        {
                                            // What's the total of the payments applied to the transaction?
                                            int i_Amount = 0;
                                            // The linked payments are summed. A charge of -100
                                            // with payments of 20 and 10 gives i_Amount 30.
                                            foreach (DataRow dr_row in dr_Payments)
                                            {
                                                int i_payAmount = Convert.ToInt32(dr_row["PaymentAmount"]);
                                                i_Amount = i_Amount + i_payAmount;
                                            }

                                            // This is how much the transaction balance will be post-payments.
                                            int i_newStuBalance = i_StuBalance + i_Amount;

                                            // Continuing the example, -100 + 30 = -70 is still
                                            // owed. The old charge is reduced to -100 + 70 = -30,
                                            // exactly what was paid, and a -70 charge is inserted
                                            // for the new contact. A charge that is fully paid or
                                            // overpaid stays with the old contact untouched.
                                            if (i_newStuBalance < 0)
                                            {
                                                // If there's still a balance we need to update the fee.
                                                int i_updatedBalance = i_StuBalance + (i_newStuBalance * -1);
                                                // Both the reduced old charge and the new charge
                                                // carry this comment.
                                                string sc_updateComment = "'Transferred charge balance from previous to current Fee Contact.'";

                                                sc_updateTransactions = sc_updateTransactions + "UPDATE " + tn_current_contact_fees_transactions + " SET Amount = " + i_updatedBalance + " , Comment = " + sc_updateComment + " WHERE"
                                                    + " AutoSequenceID = " + i_AutoSequenceID + " AND FamRefNum = " + sc_originalSTGContact + ";";

                                                // Insert the remaining balance for the new contact.
                                                sc_writeTransactions = sc_writeTransactions + "INSERT INTO " + tn_current_contact_fees_transactions + " (FamRefNum, TransactionDate, StuRefNum, Amount, TransactionType,"
                                                + " FeeStatus, Comment, CourseNum, FeeDueDate, IsBeenDeleted, CheckNumber, PaymentTransactionID, UserName, UpdateDate) VALUES (" + sc_newSTGContact + ", NOW(), " + pStuRefNum
                                                + ", " + i_newStuBalance + ", " + i_TransactionType + ", " + sc_FeeStatus + ", " + sc_updateComment + ", NULL, NULL, 0, NULL, NULL, '" + str_username + "', NOW());";

                                            }
                                        }
                                        else // otherwise only write a new charge and do not deal with the payments
                                        {
                                            // Deleting old fee.
                                            sc_deleteCCTransactions = sc_deleteCCTransactions + "DELETE FROM " + tn_current_contact_fees_transactions + " WHERE AutoSequenceID = " + i_AutoSequenceID + " AND FamRefNum = " + sc_originalSTGContact + ";";

                                            // A charge without payments is deleted from the old
                                            // contact and re-created for the new one with the same
                                            // amount and type. It is dated now, with CourseNum,
                                            // FeeDueDate, CheckNumber and PaymentTransactionID set
                                            // to NULL.
                                            string sc_updateComment = "'Transferred charge from previous to current Fee Contact.'";

                                            // Insert duplicate of original fee for the new contact.
                                            sc_writeTransactions = sc_writeTransactions + "INSERT INTO " + tn_current_contact_fees_transactions + " (FamRefNum, TransactionDate, StuRefNum, Amount, TransactionType,"
                                            + " FeeStatus, Comment, CourseNum, FeeDueDate, IsBeenDeleted, CheckNumber, PaymentTransactionID, UserName, UpdateDate) VALUES (" + sc_newSTGContact + ", NOW(), " + pStuRefNum + ","
                                            + " " + i_StuBalance + ", " + i_TransactionTypeThis + ", " + sc_FeeStatus + ", " + sc_updateComment + ", NULL, NULL, 0, NULL, NULL, '" + str_username + "', NOW());";
                                        }

                                    }

                                    // Run the updating/deleting/inserting if anything not empty.
                                    if (sc_writeTransactions != "" || sc_deleteCCTransactions != "" || sc_updateTransactions != "")
                                    {
                                        // The batch runs inserts first, then deletes, then
                                        // updates. The deletes and updates match on AutoSequenceID
                                        // plus the old FamRefNum, so the rows just inserted for
                                        // the new contact are not hit.
                                        TelmeLio.DataAccess.RunNonQueryTransaction(sc_writeTransactions + sc_deleteCCTransactions + sc_updateTransactions);
                                    }
                                }

                                // A new Other TG contact was added.
                                if (sc_originalSTGContact == "" && sc_newSTGContact != "")
                                {
                                    // Pull in details from the student fee tables for student.
                                    // These get moved to the new contact's fee account.
                                    DataTable dt_StuFeePayments = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                                        "SELECT DISTINCT sfp.PaymentID , sfp.ChargeID , sfp.PaymentAmount FROM " + tn_current_fees_payments + " sfp JOIN "
                                        + "" + tn_current_fees_transactions + " sft WHERE sft.StuRefNum = " + pStuRefNum + " AND sfp.IsBeenDeleted = 0 AND sft.IsBeenDeleted = 0;"
                                    );

                                    // The addition case mirrors removal in the opposite direction.
                                    // Charges of type 499 or higher, with FeeStatus forced to 'T',
                                    // and type-0 payments are read from the student fee tables and
                                    // re-created under the new District_Other contact.
                                    DataTable dt_StuFeeCharges = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                                       "SELECT AutoSequenceID, TransactionDate, StuRefNum, Amount, TransactionType, 'T' AS FeeStatus, Comment, CourseNum, FeeDueDate, "
                                       + "IsBeenDeleted, CheckNumber, PaymentTransactionID, UserName, NOW() FROM " + tn_current_fees_transactions + " WHERE StuRefNum = " + pStuRefNum + " AND TransactionType >= 499"
                                       + " AND IsBeenDeleted = 0;"
                                    );

                                    // Student-side type-0 rows are the payments. They are matched
                                    // to links by AutoSequenceID equal to PaymentID.
                                    DataTable dt_StuFees = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                                        "SELECT AutoSequenceID, TransactionDate, StuRefNum, Amount, TransactionType, FeeStatus, Comment, CourseNum, FeeDueDate, "
                                        + "IsBeenDeleted, CheckNumber, PaymentTransactionID, UserName, NOW() FROM " + tn_current_fees_transactions + " WHERE StuRefNum = " + pStuRefNum + " AND TransactionType = 0"
                                        + " AND IsBeenDeleted = 0;"
                                    );

                                    // Loop through charges and write those to new table.
                                    for (int i = 0; i < dt_StuFeeCharges.Rows.Count; i++)
                                    {
                                        // Charges go into the contact fee table under the new
                                        // contact's FamRefNum and the student's StuRefNum. The
                                        // returned identity becomes the ChargeID of the re-created
                                        // links.
                                        int i_AutoSequenceID = Convert.ToInt32(dt_StuFeeCharges.Rows[i]["AutoSequenceID"]);
                                        int i_TransactionType = Convert.ToInt32(dt_StuFeeCharges.Rows[i]["TransactionType"]);
                                        string str_TransactionDate = GalmeNia.Common_thread_safe.ReformatDateForMySQL(dt_StuFeeCharges.Rows[i]["TransactionDate"].ToString());
                                        int i_Amount = Convert.ToInt32(dt_StuFeeCharges.Rows[i]["Amount"]);
                                        string str_FeeStatus = dt_StuFeeCharges.Rows[i]["FeeStatus"].ToString();
                                        if (str_FeeStatus == "")
                                        {
                                            str_FeeStatus = "NULL";
                                        }
                                        else
                                        {
                                            str_FeeStatus = "'" + str_FeeStatus + "'";
                                        }

                                        string str_Comment = dt_StuFeeCharges.Rows[i]["Comment"].ToString();
                                        if (str_Comment == "")
                                            str_Comment = "NULL";
                                        else
                                            str_Comment = "'" + GalmeNia.Common_thread_safe.StringCleaner(str_Comment) + "'";

                                        string str_CourseNumber = dt_StuFeeCharges.Rows[i]["CourseNum"].ToString();
                                        if (str_CourseNumber == "")
                                            str_CourseNumber = "NULL";
                                        else
                                            str_CourseNumber = "'" + str_CourseNumber + "'";

                                        string str_FeeDueDate = dt_StuFeeCharges.Rows[i]["FeeDueDate"].ToString();
                                        if (str_FeeDueDate == "")
                                            str_FeeDueDate = "NULL";
                                        else
                                            str_FeeDueDate = "'" + GalmeNia.Common_thread_safe.ReformatDateForMySQL(str_FeeDueDate) + "'";

                                        string str_CheckNumber = dt_StuFeeCharges.Rows[i]["CheckNumber"].ToString();
                                        if (str_CheckNumber == "")
                                            str_CheckNumber = "NULL";
                                        else
                                            str_CheckNumber = "'" + GalmeNia.Common_thread_safe.StringCleaner(str_CheckNumber) + "'";

                                        string str_PaymentTransaction = dt_StuFeeCharges.Rows[i]["PaymentTransactionID"].ToString();
                                        if (str_PaymentTransaction == "")
                                            str_PaymentTransaction = "NULL";
                                        else
                                            str_PaymentTransaction = "'" + str_PaymentTransaction + "'";

                                        // Insert and get last ID for replication in payments.
                                        int i_newLastevedID = TelmeLio.DataAccess.RunInsertTranReturnIdentity(
                                            "INSERT INTO " + tn_current_contact_fees_transactions + " (FamRefNum, TransactionDate, StuRefNum, Amount, TransactionType, FeeStatus, Comment, CourseNum, FeeDueDate, "
                                            + "IsBeenDeleted, CheckNumber, PaymentTransactionID, UserName, UpdateDate) VALUES (" + sc_newSTGContact + ", '" + str_TransactionDate + "', " + pStuRefNum + ", " + i_Amount + ", "
                                            + "" + i_TransactionType + ", " + str_FeeStatus + ", " + str_Comment + ", " + str_CourseNumber + ", " + str_FeeDueDate + ", 0, " + str_CheckNumber + ", " + str_PaymentTransaction + ", '" + str_username + "', NOW());"
                                        );

                                        // Select each payment for every single row; write to payments table using new ID from above.
                                        DataRow[] dr_Payments = dt_StuFeePayments.Select("ChargeID = " + i_AutoSequenceID);
                                        // Each link to the moved charge is recreated only if its
                                        // payment row is among the student's type-0 rows.
                                        foreach (DataRow dr_row in dr_Payments)
                                        {
                                            int i_thisPaymentID = Convert.ToInt32(dr_row["PaymentID"]);
                                            int i_newPaymentAmount = Convert.ToInt32(dr_row["PaymentAmount"]);

                                            DataRow[] dr_Payments2 = dt_StuFees.Select("AutoSequenceID = " + i_thisPaymentID);
                                            if (dr_Payments2.Length > 0)
                                            {
                                                // Now that we're dealing with the payment, re-assess row/column values.
                                                str_FeeStatus = dr_Payments2[0]["FeeStatus"].ToString();
                                                // For a linked payment, FeeStatus and CheckNumber
                                                // are re-read from the payment row, while date,
                                                // comment, course, due date and payment transaction
                                                // still come from the charge. The payment copy is
                                                // stored with StuRefNum 0.
                                                if (str_FeeStatus == "")
                                                {
                                                    str_FeeStatus = "NULL";
                                                }
                                                else
                                                {
                                                    str_FeeStatus = "'" + str_FeeStatus + "'";
                                                }

                                                str_CheckNumber = dr_Payments2[0]["CheckNumber"].ToString();
                                                if (str_CheckNumber == "")
                                                    str_CheckNumber = "NULL";
                                                else
                                                    str_CheckNumber = "'" + GalmeNia.Common_thread_safe.StringCleaner(str_CheckNumber) + "'";

                                                // Insert the payment into respective table; include fam ref number for the contact.
                                                int i_newStuFeePaymentID = TelmeLio.DataAccess.RunInsertTranReturnIdentity(
                                                    "INSERT INTO " + tn_current_contact_fees_transactions + " (FamRefNum, TransactionDate, StuRefNum, Amount, TransactionType, FeeStatus, Comment, CourseNum, FeeDueDate,"
                                                    + " IsBeenDeleted, CheckNumber, PaymentTransactionID, UserName, UpdateDate) VALUES (" + sc_newSTGContact + ", '" + str_TransactionDate + "', 0, " + i_newPaymentAmount + ","
                                                    + " 0, " + str_FeeStatus + ", " + str_Comment + ", " + str_CourseNumber + ", " + str_FeeDueDate + ", 0, " + str_CheckNumber + ", " + str_PaymentTransaction + ", '" + str_username + "', NOW());"
                                                );

                                                // Insert the link between payment and charge
                                                TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + tn_current_contact_fees_payments + " VALUES (" + i_newStuFeePaymentID + ", " + i_newLastevedID + " , " + i_newPaymentAmount + ", 0);");

                                            }
                                        }
                                    }

                                    // Loop through fee payments and write those to new table.
                                    for (int i = 0; i < dt_StuFees.Rows.Count; i++)
                                    {
                                        // Unlinked type-0 payments are copied to the new contact
                                        // with the student's StuRefNum, unlike the linked copies,
                                        // which use 0.
                                        int i_AutoSequenceID = Convert.ToInt32(dt_StuFees.Rows[i]["AutoSequenceID"]);
                                        int i_TransactionType = Convert.ToInt32(dt_StuFees.Rows[i]["TransactionType"]);
                                        string str_TransactionDate = GalmeNia.Common_thread_safe.ReformatDateForMySQL(dt_StuFees.Rows[i]["TransactionDate"].ToString());
                                        int i_Amount = Convert.ToInt32(dt_StuFees.Rows[i]["Amount"]);
                                        string str_FeeStatus = dt_StuFees.Rows[i]["FeeStatus"].ToString();
                                        if (str_FeeStatus == "")
                                        {
                                            str_FeeStatus = "NULL";
                                        }
                                        else
                                        {
                                            str_FeeStatus = "'" + str_FeeStatus + "'";
                                        }

                                        string str_Comment = dt_StuFees.Rows[i]["Comment"].ToString();
                                        if (str_Comment == "")
                                            str_Comment = "NULL";
                                        else
                                            str_Comment = "'" + GalmeNia.Common_thread_safe.StringCleaner(str_Comment) + "'";

                                        string str_CourseNumber = dt_StuFees.Rows[i]["CourseNum"].ToString();
                                        if (str_CourseNumber == "")
                                            str_CourseNumber = "NULL";
                                        else
                                            str_CourseNumber = "'" + str_CourseNumber + "'";

                                        string str_FeeDueDate = dt_StuFees.Rows[i]["FeeDueDate"].ToString();
                                        if (str_FeeDueDate == "")
                                            str_FeeDueDate = "NULL";
                                        else
                                            str_FeeDueDate = "'" + GalmeNia.Common_thread_safe.ReformatDateForMySQL(str_FeeDueDate) + "'";

                                        string str_CheckNumber = dt_StuFees.Rows[i]["CheckNumber"].ToString();
                                        if (str_CheckNumber == "")
                                            str_CheckNumber = "NULL";
                                        else
                                            str_CheckNumber = "'" + GalmeNia.Common_thread_safe.StringCleaner(str_CheckNumber) + "'";

                                        string str_PaymentTransaction = dt_StuFees.Rows[i]["PaymentTransactionID"].ToString();
                                        if (str_PaymentTransaction == "")
                                            str_PaymentTransaction = "NULL";
                                        else
                                            str_PaymentTransaction = "'" + str_PaymentTransaction + "'";

                                        // Only write the transactions that are not linked as a payment to a charge moved above,
                                        // so the same credit is not applied twice in the receiving contact account.
                                        if (dt_StuFeePayments.Select("PaymentID = " + i_AutoSequenceID).Length == 0)
                                        {
                                            // Each standalone payment is written in its own call,
                                            // with the same field conversions as above.
                                            TelmeLio.DataAccess.RunNonQueryTransaction(
                                                "INSERT INTO " + tn_current_contact_fees_transactions + " (FamRefNum, TransactionDate, StuRefNum, Amount, TransactionType, FeeStatus, Comment, CourseNum, FeeDueDate,"
                                                + " IsBeenDeleted, CheckNumber, PaymentTransactionID, UserName, UpdateDate) VALUES (" + sc_newSTGContact + ", '" + str_TransactionDate + "', "+ pStuRefNum + ", " + i_Amount + ", "
                                                + "" + i_TransactionType + ", " + str_FeeStatus + ", " + str_Comment + ", " + str_CourseNumber + ", " + str_FeeDueDate + ", 0, " + str_CheckNumber + ", " + str_PaymentTransaction + ", '" + str_username + "', NOW());"
                                            );
                                        }
               
                                    }

                                    // Delete the related payments for those charges first.
                                    string sc_deleteFeePayments = "DELETE FROM " + tn_current_fees_payments + " WHERE PaymentID IN (SELECT AutoSequenceID FROM " + tn_current_fees_transactions + " WHERE StuRefNum = " + pStuRefNum + " AND TransactionType = 0 AND IsBeenDeleted = 0);";

                                    // Delete both charges and payments in fee transaction table EXCEPT THOSE WITH A PAYMENT ID
                                    // We cannot actually delete transactions with a PaymentID, since doing so orphans the 
                                    // payment, and then the unpaired payment is no longer attached to the link (via PaymentID)
                                    // to the other transaction. As a result, the balance to apply to new contact isn't
                                    // calculated correctly going forward, possibly. We still will want the original fees of 
                                    // course, so simply set IsBeenDeleted = 1 if they have a PaymentID for transactions 
                                    // we don't want to remain in the student fee table.
                                    string sc_deleteFees = "DELETE FROM " + tn_current_fees_transactions + " WHERE StuRefNum = " + pStuRefNum + " "
                                        + "AND (TransactionType >= 499 OR TransactionType = 0) AND PaymentTransactionID IS NULL "
                                        + "AND IsBeenDeleted = 0;";
                                    // After copying, the student-side links whose payment is a
                                    // non-deleted type-0 row are deleted, and charges and payments
                                    // without a PaymentTransactionID are deleted. Type-0 rows that
                                    // have one are kept but flagged IsBeenDeleted = 1, all in one
                                    // transaction.
                                    string sc_markFeesAsDeleted = "UPDATE " + tn_current_fees_transactions + " SET IsBeenDeleted = 1 WHERE StuRefNum = " + pStuRefNum + " AND TransactionType = 0 AND PaymentTransactionID IS NOT NULL;";

                                    // Run the deletes/updates for all of the transferred data.
                                    TelmeLio.DataAccess.RunNonQueryTransaction(sc_deleteFeePayments + sc_deleteFees + sc_markFeesAsDeleted);
                                }
                            }
                        }
                    }
                }

                // Marss_Setup runs under the current pStuRefNum, so on a renumbering save it runs
                // before the key changes.
                NorleTro.Student.Marss_Setup(11, pStuRefNum, true, str_username);

                // if str_log_addition has string then stuRefNum has changed and must also be updated in the student info specific db
                if (str_log_addition != "")
                {
                    // The renumbering batch runs as its own transaction, and the change is logged.
                    TelmeLio.DataAccess.RunNonQueryTransaction(str_log_addition);
                    SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(), "StuRefNum is changing from " + pStuRefNum + " to " + str_sturefnum + ".");
                    // From here on, pStuRefNum holds the new key, so the reloads below read the
                    // renumbered rows.
                    pStuRefNum = str_sturefnum;
                }
                // Protea Post Updates 
                string str_newschyear = string.Format("{0:00}{1:00}", (i_SchoolYear % 100), (i_SchoolYear + 1) % 100);

                // The year suffix is built from the last two digits of the school year and of the
                // next year, so a year ending in 24 gives "2425". The same connection object is
                // passed to the RalvoBex and direct-admissions calls below.
                MySqlConnection Protea_DB_Update_String = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
                // Only students the helper reports as relevant for that year get a real-time
                // RalvoBex UPDATE event, logged with the quoted MARSS literal.
                if (GalmeNia.Common_thread_safe.IsInterestingRalvoBexStudent(pStuRefNum, str_newschyear))
                {
                    string ralvoBexState_ID = hdn_state_id_original.Value;
                    // Any non-zero CompareTo result between the raw MARSS text and the hidden
                    // original counts as an edited state id and selects the other label.
                    if (str_state_id.CompareTo(ralvoBexState_ID) != 0)
                    {
                        PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent_realTime(Protea_DB_Update_String, "UPDATE", "StudentExpanded", true, str_marss_id, pStuRefNum, str_username, str_newschyear, "Student Data (state ID edited): ");
                    }
                    else
                    {
                        PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent_realTime(Protea_DB_Update_String, "UPDATE", "StudentExpanded", true, str_marss_id, pStuRefNum, str_username, str_newschyear, "Student Data: ");
                    }
                }

                // The grade list is reloaded only when the grade changed, since the student may
                // now fall under a different filter.
                if (b_grade_changed)
                {
                    LoadGrades();
                }

                // Make sure "Adults" option is selected if current grade level is Adults.
                if (str_grade == "98" && ddl_grades.SelectedValue != "Adults")
                {
                    // An adult record forces the "Adults" grade filter, which keeps the filter
                    // consistent with the saved grade.
                    ddl_grades.SelectedValue = "Adults";
                }
                else if (str_grade != "98" && ddl_grades.SelectedValue == "Adults")
                {
                    // A non-adult record still shown under "Adults" switches the filter to "All".
                    ddl_grades.SelectedValue = "All";
                }

                // LoadStudents rebuilds the list for the current filter and returns a value used
                // as the selection only when the grade changed under a specific filter.
                string str_name_new_name = LoadStudents();
                // Under "All", or when the grade is unchanged, the student is reselected by the
                // student id text from the form.
                if (str_group_original == "All")
                {
                    wc_students.SelectedValue = str_student_id;
                }
                else if (b_grade_changed)
                {
                    wc_students.SelectedValue = str_name_new_name;
                }
                else
                {
                    wc_students.SelectedValue = str_student_id;
                }

                // The log label uses the same two-digit years with a dash, e.g. "24-25".
                string fullYear = string.Format("{0:00}-{1:00}", (i_SchoolYear % 100), (i_SchoolYear + 1) % 100);
                SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildGeneralLogPath(), "Student updated for StuRefNum " + pStuRefNum + " in " + fullYear);
                LoadStudentInfo();
                bool dInfo;
                // The direct-admissions section shows only when the year is ready, the reloaded
                // grade is 11 or 12, and IsDamEnabled agrees; its out value is ignored.
                ph_direct_admissions.Visible = ObvaDor.Ralsavio.IsDAMReadyForTheYear(i_SchoolYear) && (ddl_student_grade.SelectedValue == "11" || ddl_student_grade.SelectedValue == "12") && ObvaDor.Ralsavio.IsDamEnabled(Protea_DB_Update_String, str_building_year, out dInfo);
                // Reload order matters: the record is loaded first, then the adult or student
                // layout, contacts, contact types and the current contact.
                StudentOrAdultRecord(); // Add or hide contacts panel for students or adults.
                LoadStudentContacts();
                CheckForExistingContactTypes(); //this will dynamically hide the contact edit information for the new guardian system
                LoadContact();
                LoadServiceHoursForStudent();
            }
            else // run this code if the data has been updated by another user
            {
                // On a concurrency conflict nothing from the main save is written. The alert is
                // registered as a client script block and the form is reloaded from the database,
                // which replaces the user's edits.
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page),
                    "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);
                // LoadStudentInfo refreshes the tokens too, so a second save after the reload can
                // pass the check.
                LoadStudentInfo(); // call new values from database to fully populate page

                MySqlConnection Protea_DB_Update_String3 = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
                bool dInfo;
                ph_direct_admissions.Visible = ObvaDor.Ralsavio.IsDAMReadyForTheYear(i_SchoolYear) && (ddl_student_grade.SelectedValue == "11" || ddl_student_grade.SelectedValue == "12") && ObvaDor.Ralsavio.IsDamEnabled(Protea_DB_Update_String3, str_building_year, out dInfo);

                StudentOrAdultRecord(); // Add or hide contacts panel for students or adults.
                LoadStudentContacts();
                CheckForExistingContactTypes(); //this will dynamically hide the contact edit information for the new guardian system
                LoadContact();
                LoadStudentBusInfo();
                LoadBusInfo();
                LoadDigitalEquity();
                LoadStudentLunchTransactions();
                LoadServiceHoursForStudent();
                LoadCrisisEvents();
                LoadStudentMarssData(true, false);
                // Returning here skips the shared reloads at the end of the method, since this
                // branch already reloaded its own set.
                return; // avoid conflicts
            }
        }
        else
        {
            // restore information about a new student that will later go into building-specific student table and the student contact tables
            long str_sturefnum_integer = 0;
            // The new-student branch derives a key from the largest counter encoded in the
            // existing keys, then retries until the key is unused.
            string str_number_to_add;

            // Create a district master key for the new student.
            bool b_string_already_exists;
            int i_building_index;
            int left_stu;
            int right_stu;
            int middle_stu;
            int index1 = 1;
            // Every StuRefNum of the current student table is read and decoded; with no rows, the
            // counter starts at 1.
            DataTable dt_sqlstudent_table = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + tn_schedule + ";");
            if (dt_sqlstudent_table.Rows.Count > 0)
            {
                int i_maxStuRefNums = 0;
                for (int k = 0; k < dt_sqlstudent_table.Rows.Count; k++)
                {
                    long almost_str_sturefnum_integer = Convert.ToInt64(dt_sqlstudent_table.Rows[k]["StuRefNum"]);
                    // Each key n splits into left = n / 1000000 and a digit right = (n / 1000) %
                    // 10, where a right digit of 0 is read as 9. For 710248057 this gives left 710
                    // and right 8.
                    left_stu = Convert.ToInt32(almost_str_sturefnum_integer / 1000000);
                    right_stu = Convert.ToInt32((almost_str_sturefnum_integer / 1000) % 10);
                    if (right_stu == 0)
                    {
                        right_stu = 9;
                    }
                    // middle = 9 - right, so right 8 gives middle 1 and right 9 gives middle 0.
                    middle_stu = 9 - right_stu;

                    // The counter is middle * 4290 + left, so the example decodes to 4290 + 710 =
                    // 5000. The next counter is the maximum plus 1.
                    int currStuSum = (middle_stu * 4290) + left_stu;

                    if (currStuSum > i_maxStuRefNums)
                    {
                        i_maxStuRefNums = currStuSum;
                    }
                }
                // With a maximum of 5000, the next counter tried is 5001.
                index1 = i_maxStuRefNums + 1;
            }
            else
            {
                index1 = 1;
            }
            // Encoding reverses the decode: middle = index1 / 4290, right = 9 - middle, and left =
            // index1 % 4290 with 0 bumped to 1. For index1 5000 this gives middle 1, right 8, left
            // 710.
            do
            {
                middle_stu = index1 / 4290;
                if (middle_stu > 9)
                {
                    // The exception is thrown once the middle digit would exceed 9, since it must
                    // fit in a single digit.
                    throw new Exception("It appears you have more than 38610 students.  Please call zenretix for help in expanding your database.");
                }
                right_stu = 9 - middle_stu;
                // A remainder of 0 is bumped to 1, so a multiple of 4290 shares its left part with
                // the next counter. The existence check below then moves on.
                left_stu = index1 % 4290;
                if (left_stu == 0)
                {
                    left_stu = 1;
                }
                // The building index is the first building's license number plus its building
                // index, modulo 1000, giving three digits.
                i_building_index = (Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(1).lic_Number) + Lic_Specs.GetABuildingSpecsByIndex(1).lic_BldgIndex) % 1000;
                b_string_already_exists = false;
                // The low part joins the two-digit next year, the right digit and the three-digit
                // building index. A year ending in 23 with building index 57 gives "24" + "8" +
                // "057" = 248057, and the key is 710 * 1000000 + 248057 = 710248057.
                str_number_to_add = Convert.ToString((Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(1).lic_yearAsOfFall) + 1) % 100) + right_stu + string.Format("{0:000}", i_building_index);
                str_sturefnum_integer = (long)left_stu * 1000000 + Convert.ToInt64(str_number_to_add);
                // If the key already exists, the counter is bumped and the loop tries again.
                if (NorleTro.Student.StuRefNumExistsInDB(str_sturefnum_integer))
                {
                    b_string_already_exists = true;
                    index1 += 1;
                }
            } while (b_string_already_exists);

            var intstu = 0;
            // CreateNewStudentID supplies the StudentID used in the insert, for the list selection
            // and in Session["studentID"].
            intstu = CreateNewStudentID(intstu, str_grade, str_kg_group);

            // studconTC now carries the new key as text for the RalvoBex event.
            studconTC = str_sturefnum_integer.ToString();
            string tn_ScheduleGrades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
            // Leftover rows with the new key are cleared from each table before the inserts.
            SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(tn_schedule, str_sturefnum_integer.ToString());
            SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(tn_lunch2, str_sturefnum_integer.ToString());
            // The schedule tables are cleared only when the license is not attendance-only.
            if (Lic_Specs.CurrentBuildingSpecs().lic_ATTENDANCE_ONLY == false)
            {
                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(tn_ScheduleGrades, str_sturefnum_integer.ToString());
                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(tn_classes_schedule_other, str_sturefnum_integer.ToString());
            }
            SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(student_contact_ref_table_name, str_sturefnum_integer.ToString());
            SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(student_contact_ref_other_table_name, str_sturefnum_integer.ToString());
            SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(tn_AttLastLocation, str_sturefnum_integer.ToString());
           
            // Write student to the district table with district master key
            string sqlquery = "INSERT INTO " + tn_schedule + " SET StudentID=" + intstu + ", StuRefNum=" + str_sturefnum_integer + ", LastName=" + str_last_name;
            // The new student row is inserted with the same values as the update, plus fields set
            // only on creation. These include AttendingDistrict, PrimaryDisability 0, the default
            // MN_Transportation, the migrant indicator and zeroed transportation-district fields.
            sqlquery += ", FirstName=" + str_first_name;
            sqlquery += ", MiddleName=" + str_middle_name;
            sqlquery += ", SuffixName=" + str_name_suffix;
            sqlquery += ", LegalLastName=" + str_legal_last_name_value;
            sqlquery += ", LegalFirstName=" + str_legal_first_name_value;
            sqlquery += ", LegalMiddleName=" + str_legal_middle_name_value;
            sqlquery += ", LegalSuffixName=" + str_legal_suffix_name_value;
            sqlquery += ", EllPlacementDate=" + str_placement_date;
            sqlquery += ", EllExitDate=" + str_exit_date;
            sqlquery += ", LockerNumber=" + str_locker;
            sqlquery += ", LockerCombination=" + str_combo;
            sqlquery += ", SocialSecurityNumber=" + str_ssn;
            sqlquery += ", County=" + str_county;
            sqlquery += ", BusNumber='" + str_bus + "'";
            sqlquery += ", Homeroom=" + str_homeroom;
            sqlquery += ", Homeroom2=" + str_homeroom2;
            sqlquery += ", Grade=" + str_grade;
            sqlquery += ", TagNumber=" + str_tag;
            sqlquery += ", AdultPriceGroupID=" + str_price_group;
            sqlquery += ", Gender='" + str_gender + "'";
            sqlquery += ", KindergartenGroup=" + str_kg_group;
            sqlquery += ", ResidentStatus=" + str_resident_status;
            sqlquery += ", ResidentDistrict=" + str_resident_district;
            sqlquery += ", AccountableBuilding=" + str_acct_bldg;
            // AttendingDistrict takes the current building's district number, unquoted.
            sqlquery += ", AttendingDistrict=" + district4DigitNum;
            sqlquery += ", Transported=" + str_transported;
            sqlquery += ", IsMember=" + b_active;
            sqlquery += ", IsIncludeInStateReporting=" + b_state_report;
            sqlquery += ", IsIncludeInMCCC=" + b_mccc;
            sqlquery += ", IsRanked=" + b_rank;
            sqlquery += ", IsGifted=" + b_gifted_talented;
            sqlquery += ", LepPart=" + b_LEP;
            sqlquery += ", Race=" + str_ethnicity;
            // str_primaryDisable is always "0" at this point.
            sqlquery += ", PrimaryDisability=" + str_primaryDisable;
            sqlquery += ", IncludeInAttendance=" + b_attendance;
            sqlquery += ", IncludeInAttendanceSummer=" + b_attendance_summer;
            sqlquery += ", DateOfBirth=" + str_birth_date;
            sqlquery += ", GradStandardYear=" + str_grad_standard_year;
            sqlquery += ", DbBuildingNumber=" + str_zenretix_building_number;
            sqlquery += ", BuildingNumber=" + str_state_report_bldg_num;
            sqlquery += ", MN_MigrantIndicator=" + str_migrant;
            sqlquery += ", MN_TitleOneParticipation=" + b_title_one;
            sqlquery += ", MN_WardOfState=" + b_ward_of_state;
            sqlquery += ", MN_Transportation=" + str_default_transportation;  // BEGIN ENTIRE MN-SPECIFIC FIELDS
            sqlquery += ", IsPseoConcurrent=" + str_pseo_concurrent;
            sqlquery += ", OptOutRalsavioCare=" + str_mn_care_opt_out;
            sqlquery += ", OptOutGeneralAssistMedicalCare=" + str_gen_assist_med_care_opt_out;
            sqlquery += ", SD_StatusStartDate=NULL";
            sqlquery += ", IsSpecialEducation=" + str_special_ed;
            sqlquery += ", IsCareerAndCollegeReadiness=" + str_career_and_college_readiness;
            sqlquery += ", SpecialEducationDate=" + str_special_ed_date;
            sqlquery += ", IepValue=" + str_iep_value;
            sqlquery += ", IepStatus=" + str_iep_status_value;
            sqlquery += ", IepDate=" + str_iep_date;
            sqlquery += ", IsInHonorRoll=" + b_honor_roll;
            sqlquery += ", IsDirectAdmissions=" + b_direct_admissions;
            sqlquery += ", Homeless=" + str_homeless;
            sqlquery += ", TransportationDistrictNumber=" + 0;
            sqlquery += ", TransportationDistrictType=" + 0;
            sqlquery += ", IsTitle3=" + b_title_three;
            sqlquery += ", IsTeenParent=" + b_teen_parent;
            sqlquery += ", IsDisplacedHomemaker=" + b_displaced_homemaker;
            sqlquery += ", IsHas504Plan=" + str_504_plan;
            sqlquery += ", Has504PlanDate=" + str_504_plan_date;
            sqlquery += ", IsSpecialConsiderations=" + b_special_considerations;
            sqlquery += ", LanguageMN=" + str_language;
            // MN_EconomicIndicator is written as 0 on creation, whatever the economic-indicator
            // dropdown shows; updates store the dropdown value.
            sqlquery += ", MN_EconomicIndicator=0";
            sqlquery += ", UpdateUsername='" + str_username + "'";
            sqlquery += ", UpdateDate=NOW();";
            
            // The contact-other insert covers comments, confidential comments, demographics,
            // dates, login, email and phone settings, ethnicity flags and activity eligibility for
            // the new key.
            string sqlquerycontat = "INSERT INTO " + student_contact_ref_other_table_name;
            sqlquerycontat += "( StuRefNum , Comments , ConfidentialComments , Birthplace , LastSchoolAttended , GraduationDate , EntryDateDistrict , EntryDateSchool , MigrantDate , ImmigrantDate , BirthCountry";
            sqlquerycontat += " , IsImmigrant , Migrant , Username , StudentPassword , BirthSex , EmailAddress , EmailAddress2 , LicensePlateNumber , CellPhoneNumber , SMS_Gateway , IsSMS , IsEmergency , IsStudentRelated";
            sqlquerycontat += " , IsGeneralInfo , MessageCenterLang , ImmigrantFrom , EthnicityHispanic , EthnicityIndian , EthnicityAsian , EthnicityBlack , EthnicityPacificIslander , EthnicityWhite";
            sqlquerycontat += " , EthnicityNorthAmericanIndian , MarssAlternateID , IsIneligibleActivityEntry , IsIneligibleActivityParticipation , IneligibleActivityComments , UpdateDate )";
            sqlquerycontat += "VALUES(" + str_sturefnum_integer + ", " + str_comments + ", " + str_confidential_comments + ", " + str_birth_place;
            sqlquerycontat += ", " + str_last_school_attended + ", " + str_grad_date + ", " + str_entry_date_district;
            sqlquerycontat += ", " + str_entry_date_school + ", " + str_migrant_date + ", " + str_immigrant_date + ", '" + str_birth_country;
            sqlquerycontat += "', " + b_immigrant + ", " + str_migrant + ", " + str_uname + ", " + str_password + ", " + str_birth_sex;
            sqlquerycontat += ", " + str_email + ", " + str_email2 + ", " + str_license_plate_number + ", " + str_cell_number_phone;
            sqlquerycontat += ", " + str_SMS_gateway + ", " + b_student_phone_IsSMS + ", " + b_student_phone_IsEmergency + ", " + b_student_phone_IsStudentRelated;
            sqlquerycontat += ", " + b_student_phone_IsGeneralInfo + ", '" + str_Msg_center_language + "', " + str_immigrant_from + ", " + str_hispanic_flag;
            sqlquerycontat += ", " + str_american_ind + ", " + str_asian + ", " + str_black + ", " + str_pacific + ", " + str_white;
            sqlquerycontat += ", " + str_north_american_indian + ", " + str_marss_id + ", " + b_ineligible_activity_entry + ", " + b_ineligible_activity_participation + ", " + str_ineligible_activity_comments + ", NOW());";


            // Create lunch, schedule and location records for the new student using the district master key
            string sc_status_sqlquery = "INSERT INTO " + tn_lunch2 + "(StuRefNum, LunchStatus, IsAllowedCharges, UpdateUsername, UpdateDate) VALUES (" + str_sturefnum_integer + ", 'P', 1,'" + str_username + "', NOW()); INSERT INTO " + tn_classes_schedule_other + "(StuRefNum, Earned, Attempted, GradePoints, PrevNumRaisedGrades, UpdateUsername, UpdateDate) VALUES (" + str_sturefnum_integer + ", 0.000000, 0.000000, 0.000000, 0, '" + str_username + "', NOW()); INSERT INTO " + tn_AttLastLocation + " (StuRefNum, LastLocation, UpdateUsername, UpdateDate) VALUES (" + str_sturefnum_integer + ", 0, '" + str_username + "', NOW());";

            // Run the queries/updates for a new student.
            TelmeLio.DataAccess.RunNonQueryTransaction(sqlquery + sqlquerycontat + sc_status_sqlquery);
            // The student row, the contact-other row and the starting rows have been written in
            // one transaction. The starting rows are lunch status 'P' with charges allowed, zeroed
            // credit totals and last location 0.
            SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(), "New student created StuRefNum " + str_sturefnum_integer.ToString());

            // The relevance check receives pStuRefNum and the current SQL year. The event itself
            // is logged under the new key held in studconTC.
            if (GalmeNia.Common_thread_safe.IsInterestingRalvoBexStudent(pStuRefNum, str_building_year))
            {
                MySqlConnection Protea_DB_Update_String = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
                PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent_realTime(Protea_DB_Update_String, "UPDATE", "StudentExpanded", true, str_marss_id, studconTC, str_username, str_building_year, "Student Data - New Student: ");
            }
           
            // Marss_Setup is called with true for the current year; the next-year path calls it
            // again with false.
            NorleTro.Student.Marss_Setup(11, str_sturefnum_integer.ToString(), true, str_username);

            // The student is also copied into next year's tables when the add-to-next-year flag is
            // "1".
            if (hdn_AddNewStudentToNextYear.Value == "1")
            {
                // Both building numbers take the next-year building selection, so the next-year
                // row may differ from the current one here.
                str_zenretix_building_number = ddl_zenretix_building_next_year.SelectedValue;
                str_state_report_bldg_num = ddl_zenretix_building_next_year.SelectedValue;

                // Build the next year's new student submission into the next year's respective tables.
                string tn_Students_NY = SqlTableDefinitions.GetANextYearTablename("Students");
                // The next-year table names come from GetANextYearTablename and are cleared for
                // the new key before the inserts.
                string tn_StudentLunch_NY = SqlTableDefinitions.GetANextYearTablename("StudentLunch");
                string tn_AttLastLocation_NY = SqlTableDefinitions.GetANextYearTablename("AttLastLocation");
                string tn_ScheduleGrades_NY = SqlTableDefinitions.GetANextYearTablename("ScheduleGrades");
                string tn_ScheduleGradesOther_NY = SqlTableDefinitions.GetANextYearTablename("ScheduleGradesOther");

                // Next year table removal before adding...because unlikely a new student will be created if it's already there - no reason to keep it.
                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(tn_Students_NY, str_sturefnum_integer.ToString());
                // As for the current year, the schedule tables are cleared only when the license
                // is not attendance-only.
                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(tn_StudentLunch_NY, str_sturefnum_integer.ToString());
                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(tn_AttLastLocation_NY, str_sturefnum_integer.ToString());
                if (Lic_Specs.CurrentBuildingSpecs().lic_ATTENDANCE_ONLY == false)
                {
                    SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(tn_ScheduleGrades_NY, str_sturefnum_integer.ToString());
                    SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(tn_ScheduleGradesOther_NY, str_sturefnum_integer.ToString());
                }

                // Increment the grade for next year's creation.
                int i_addNewStudentNextYearGrade = Convert.ToInt32(str_grade);
                // Grades below 12 go up by one, unless the client is 1191 with grade 0 and
                // kindergarten group "5". So 5 becomes 6, 12 stays 12, and the adult grade 98
                // stays 98.
                if (Lic_Specs.GetClientNumAsLong() != 1191 || i_addNewStudentNextYearGrade != 0 || str_kg_group != "5")
                {
                    // Add 1 to the grade if above rules pass.
                    if (i_addNewStudentNextYearGrade < 12)
                    {
                        i_addNewStudentNextYearGrade++;
                    }
                }

                // A grade that ends above 0 clears the kindergarten group, so a kindergartner
                // advanced to 1 gets group 0.
                if (i_addNewStudentNextYearGrade > 0)
                {
                    str_kg_group = "0";
                }

                var intstu_NY = 0;
                // The next-year StudentID comes from CreateNewStudentID, called with the current
                // StudentID and the current-year grade and group.
                intstu_NY = CreateNewStudentID(intstu, str_grade, str_kg_group);

                // The writes to the student table for the next year.
                string tn_StuToNextYear = "INSERT INTO " + tn_Students_NY + " SET StudentID=" + intstu_NY + ", StuRefNum=" + str_sturefnum_integer + ", LastName=" + str_last_name;
                // The next-year row repeats the current-year field list, with the advanced grade
                // and the next-year building numbers.
                tn_StuToNextYear += ", FirstName=" + str_first_name;
                tn_StuToNextYear += ", MiddleName=" + str_middle_name;
                tn_StuToNextYear += ", SuffixName=" + str_name_suffix;
                tn_StuToNextYear += ", LegalLastName=" + str_legal_last_name_value;
                tn_StuToNextYear += ", LegalFirstName=" + str_legal_first_name_value;
                tn_StuToNextYear += ", LegalMiddleName=" + str_legal_middle_name_value;
                tn_StuToNextYear += ", LegalSuffixName=" + str_legal_suffix_name_value;
                tn_StuToNextYear += ", EllPlacementDate=" + str_placement_date;
                tn_StuToNextYear += ", EllExitDate=" + str_exit_date;
                tn_StuToNextYear += ", LockerNumber=" + str_locker;
                tn_StuToNextYear += ", LockerCombination=" + str_combo;
                tn_StuToNextYear += ", SocialSecurityNumber=" + str_ssn;
                tn_StuToNextYear += ", County=" + str_county;
                tn_StuToNextYear += ", BusNumber='" + str_bus + "'";
                tn_StuToNextYear += ", Homeroom=" + str_homeroom;
                tn_StuToNextYear += ", Homeroom2=" + str_homeroom2;
                // Only Grade takes the advanced value; every other field matches the current-year
                // insert.
                tn_StuToNextYear += ", Grade=" + i_addNewStudentNextYearGrade; // Next year's grade.
                tn_StuToNextYear += ", TagNumber=" + str_tag;
                tn_StuToNextYear += ", AdultPriceGroupID=" + str_price_group;
                tn_StuToNextYear += ", Gender='" + str_gender + "'";
                tn_StuToNextYear += ", KindergartenGroup=" + str_kg_group;
                tn_StuToNextYear += ", ResidentStatus=" + str_resident_status;
                tn_StuToNextYear += ", ResidentDistrict=" + str_resident_district;
                tn_StuToNextYear += ", AccountableBuilding=" + str_acct_bldg;
                tn_StuToNextYear += ", AttendingDistrict=" + district4DigitNum;
                tn_StuToNextYear += ", Transported=" + str_transported;
                tn_StuToNextYear += ", IsMember=" + b_active;
                tn_StuToNextYear += ", IsIncludeInStateReporting=" + b_state_report;
                tn_StuToNextYear += ", IsIncludeInMCCC=" + b_mccc;
                tn_StuToNextYear += ", IsRanked=" + b_rank;
                tn_StuToNextYear += ", IsGifted=" + b_gifted_talented;
                tn_StuToNextYear += ", LepPart=" + b_LEP;
                tn_StuToNextYear += ", Race=" + str_ethnicity;
                tn_StuToNextYear += ", PrimaryDisability=" + str_primaryDisable;
                tn_StuToNextYear += ", IncludeInAttendance=" + b_attendance;
                tn_StuToNextYear += ", IncludeInAttendanceSummer=" + b_attendance_summer;
                tn_StuToNextYear += ", DateOfBirth=" + str_birth_date;
                tn_StuToNextYear += ", GradStandardYear=" + str_grad_standard_year;
                tn_StuToNextYear += ", DbBuildingNumber=" + str_zenretix_building_number;
                tn_StuToNextYear += ", BuildingNumber=" + str_state_report_bldg_num;
                tn_StuToNextYear += ", MN_MigrantIndicator=" + str_migrant;
                tn_StuToNextYear += ", MN_TitleOneParticipation=" + b_title_one;
                tn_StuToNextYear += ", MN_WardOfState=" + b_ward_of_state;
                tn_StuToNextYear += ", MN_Transportation=" + str_default_transportation;  // BEGIN ENTIRE MN-SPECIFIC FIELDS
                tn_StuToNextYear += ", IsPseoConcurrent=" + str_pseo_concurrent;
                tn_StuToNextYear += ", OptOutRalsavioCare=" + str_mn_care_opt_out;
                tn_StuToNextYear += ", OptOutGeneralAssistMedicalCare=" + str_gen_assist_med_care_opt_out;
                tn_StuToNextYear += ", SD_StatusStartDate=NULL";
                tn_StuToNextYear += ", IsSpecialEducation=" + str_special_ed;
                tn_StuToNextYear += ", IsCareerAndCollegeReadiness=" + str_career_and_college_readiness;
                tn_StuToNextYear += ", SpecialEducationDate=" + str_special_ed_date;
                tn_StuToNextYear += ", IepValue=" + str_iep_value;
                tn_StuToNextYear += ", IepStatus=" + str_iep_status_value;
                tn_StuToNextYear += ", IepDate=" + str_iep_date;
                tn_StuToNextYear += ", IsInHonorRoll=" + b_honor_roll;
                tn_StuToNextYear += ", IsDirectAdmissions=" + b_direct_admissions;
                tn_StuToNextYear += ", Homeless=" + str_homeless;
                tn_StuToNextYear += ", TransportationDistrictNumber=" + 0;
                tn_StuToNextYear += ", TransportationDistrictType=" + 0;
                tn_StuToNextYear += ", IsTitle3=" + b_title_three;
                tn_StuToNextYear += ", IsTeenParent=" + b_teen_parent;
                tn_StuToNextYear += ", IsDisplacedHomemaker=" + b_displaced_homemaker;
                tn_StuToNextYear += ", IsHas504Plan=" + str_504_plan;
                tn_StuToNextYear += ", Has504PlanDate=" + str_504_plan_date;
                tn_StuToNextYear += ", IsSpecialConsiderations=" + b_special_considerations;
                tn_StuToNextYear += ", LanguageMN=" + str_language;
                tn_StuToNextYear += ", MN_EconomicIndicator=0";
                tn_StuToNextYear += ", UpdateUsername='" + str_username + "'";
                tn_StuToNextYear += ", UpdateDate=NOW();";

                // Create new lunch/schedule/location records for student into next year's tables.
                string sc_status_sqlquery_NY = "INSERT INTO " + tn_StudentLunch_NY + "(StuRefNum, LunchStatus, IsAllowedCharges, UpdateUsername, UpdateDate) VALUES (" + str_sturefnum_integer + ", 'P', 1,'" + str_username + "', NOW());"
                + " INSERT INTO " + tn_ScheduleGradesOther_NY + "(StuRefNum, Earned, Attempted, GradePoints, PrevNumRaisedGrades, UpdateUsername, UpdateDate) VALUES (" + str_sturefnum_integer + ", 0.000000, 0.000000, 0.000000, 0, '" + str_username + "', NOW());"
                + " INSERT INTO " + tn_AttLastLocation_NY + " (StuRefNum, LastLocation, UpdateUsername, UpdateDate) VALUES (" + str_sturefnum_integer + ", 0, '" + str_username + "', NOW());";

                // Run all of the new student creations for the next year.
                TelmeLio.DataAccess.RunNonQueryTransaction(tn_StuToNextYear + sc_status_sqlquery_NY);
                
                // The next-year rows go in as their own transaction after the current-year
                // inserts, followed by Marss_Setup with false.
                NorleTro.Student.Marss_Setup(11, str_sturefnum_integer.ToString(), false, str_username);
                
            }

            // The list is reloaded, pStuRefNum takes the new key, and the student is selected by
            // its new StudentID before the record is loaded.
            LoadStudents();

            // after all grades and student contact tables are populated select the student
            pStuRefNum = str_sturefnum_integer.ToString();
            // The selection uses the StudentID from CreateNewStudentID, which must be present in
            // the list LoadStudents just built.
            wc_students.SelectedValue = Convert.ToString(intstu);
            LoadStudentInfo();

            // The list for contacts needs to save the master key on the rows of the contacts
            for (int i = 0; i < dt_ContactTable.Rows.Count; i++)
            {
                // Contact rows entered before the first save are stamped with the new key, so the
                // next contact save inserts them under it.
                dt_ContactTable.Rows[i]["StuRefNum"] = pStuRefNum;
            }
            // The stamped table is written back to session for those later saves.
            SessionContactTable = dt_ContactTable;

            //Buttons for the students need to be enabled
            btn_contact_clear.Enabled = false;
            // Now that the student has a key, the contact controls are enabled and the
            // primary-only placeholder is shown.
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
            hpl_EditContacts.Enabled = true;
            btn_Save_Contact.Enabled = true;
            // Session["studentID"] holds the new StudentID for other pages.
            Session["studentID"] = intstu;

            //Updating the panel has to be done manually if there is no trigger
            up_EditContact.Update();
            // Both panels have no trigger tied to this button, so they are updated by hand.
            up_QuickLinks.Update();



            // On the wizard page, the user is sent back to the wizard with the original query
            // string plus FromSave=1.
            if (Page.Title == "New Student Wizard")
            {

                string queryString = Request.QueryString.ToString();
                // Response.Redirect with a URL alone ends the response, so on the wizard page the
                // remaining steps do not run.
                Response.Redirect("New_Student_Wizard.aspx?" + queryString + "&FromSave=1");

            }


            // Re-enable first status grid button after a new student is added.
            if (rlv_Marss.Items.Count > 0)
            {
                // After a new student is added, the edit button of the first MARSS list item is
                // enabled again, when the list has items and the button is found.
                Button btnEdit = (Button)this.rlv_Marss.Items[0].FindControl("btnEdit");
                if (btnEdit != null)
                {
                    btnEdit.Enabled = true;
                }
            }
        }

        // This shared tail runs after a successful update or a new-student save. The validation
        // returns and the conflict branch never reach it.
        ph_status_change.Visible = false;

        // These loaders refresh the remaining panels from the saved state, including the bus info
        // rebuilt above.
        LoadStudentCustomFields();
        LoadSpecialEdHistory();
        LoadProgramHistory();
        LoadNeglectedOrDelinquentServices();
        LoadResponsibilityRecords();
        LoadDigitalEquity();
        LoadStudentLunchTransactions();
        LoadServiceHoursForStudent();
        LoadCrisisEvents();
        LoadBusInfo();
        // The students panel is updated by hand so that all reloaded controls reach the browser,
        // and focus returns to the student list.
        update_panel_students.Update();
        wc_students.Focus();
    }
}
