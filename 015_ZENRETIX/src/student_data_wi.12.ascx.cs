/*
 * Saves the student data form. btn_save_Click turns each control into a ready-to-use SQL fragment,
 * then branches on pStuRefNum. For an existing record it checks the two UpdateDate stamps and
 * writes the student row, rebuilt contact and bus rows, and comments in one transaction. It then
 * moves lunch balances and fee rows when the lunch or fee contact changed, and renumbers related
 * tables when StuRefNum was edited. For a new record ("0") it picks a free StuRefNum, inserts the
 * student with default companion rows, and can repeat this in next year's tables. Both paths
 * reload the page through the Load* methods and refresh update panels; SqlNumericLiteral checks
 * every value spliced into SQL unquoted.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MySql.Data.MySqlClient;
using TelmeLio;
using NorleTro;
using Telerik.Web.UI;
using AjaxControlToolkit;
using System.Net.Mail;
using RestSharp;
using Ionic.Zip;
using GalmeNia;
using SelroTro;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization.Json;

public partial class controls_student_data_wi : System.Web.UI.UserControl
{
    /// <summary>
    /// One save handler serves both paths, and pStuRefNum chooses between them. All form values are
    /// prepared first. Text becomes either a quoted string or the bare word NULL. Booleans are
    /// concatenated as C# True or False, which MySQL reads as 1 or 0. Numeric picks pass through
    /// SqlNumericLiteral. An early return skips every statement that follows it, so the order of
    /// the checks below sets how much of a save can take place.
    /// </summary>
    protected void btn_save_Click(object sender, EventArgs e)
    {
        //** While the building is moving up this part doesn't allow a new student to be added until after the building move up has been completed. 
        if (hdn_BuildingHasBeenMovedUp.Value == "1" && hdn_NewStudent.Value == "1")
        {
            // hdn_NewStudent is reset before the popup opens. A second click of Save then passes
            // this check for as long as the field stays "0".
            hdn_NewStudent.Value = "0";
            // update_panel_students is refreshed so that, in a partial postback, the reset hidden
            // value goes back to the browser together with the popup.
            update_panel_students.Update();
            mpe_add_new_student_next_year.Show();
            return;
        }

        // Year-scoped table names are resolved up front. The students, bus info, lunch and
        // enrollment tables are used on every save or on the new-student path. Most of the
        // remaining names only feed the StuRefNum renumbering list, which is built only when the
        // StuRefNum box differs from its value at load.
        string students_table_name = SqlTableDefinitions.GetAYearTablename("Students");
        string student_bus_info_table_name = SqlTableDefinitions.GetAYearTablename("studentbusinfo");

        //Used to change StuRefNum numbers (if needed) when a student is moved up or down a year.
        string student_fees_table_name = SqlTableDefinitions.GetAYearTablename("StudentFees");
        // The fee, lunch and contact transaction tables named here appear in the renumbering list.
        // The fee and lunch moves that follow a contact change build their own per-year names
        // later.
        string student_fees_transactions_table_name = SqlTableDefinitions.GetAYearTablename("StudentFeeTransactions");

        string StudentLunch_table_name = SqlTableDefinitions.GetAYearTablename("StudentLunch");
        string StudentLunchTransactions_table_name = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
        string ContactFeeTransactions_table_name = SqlTableDefinitions.GetAYearTablename("ContactFeeTransactions");
        string ContactLunchTransactions_table_name = SqlTableDefinitions.GetAYearTablename("ContactLunchTransactions");

        string ContactsAlertConfigurationAttendance_table_name = SqlTableDefinitions.GetAYearTablename("ContactsAlertConfigurationAttendance");
        string ContactsAlertConfigurationGrading_table_name = SqlTableDefinitions.GetAYearTablename("ContactsAlertConfigurationGrading");
        string ContactsAlertConfigurationMissingScores_table_name = SqlTableDefinitions.GetAYearTablename("ContactsAlertConfigurationMissingScores");
        string ScheduleGradesOther_table_name = SqlTableDefinitions.GetAYearTablename("ScheduleGradesOther");
        string purch_breakfast_table_name = SqlTableDefinitions.GetAYearTablename("PurchBreakfast");
        string purch_lunch_table_name = SqlTableDefinitions.GetAYearTablename("PurchLunch");
        string attlastlocation_table_name = SqlTableDefinitions.GetAYearTablename("AttLastLocation");

        string StudentsCustomFields_table_name = SqlTableDefinitions.GetABuildingNumTablename("CustomFields_StudentData");

        // The visit log and incoming-submission tables are listed only so that the renumbering
        // cascade can move their rows to a new StuRefNum.
        string visitlog_actions_table_name = SqlTableDefinitions.GetAYearTablename("VisitLog_Actions");
        string visitlog_main_table_name = SqlTableDefinitions.GetAYearTablename("VisitLog_Main");
        string visitlog_reasons_table_name = SqlTableDefinitions.GetAYearTablename("VisitLog_Reasons");

        string incomingstudentsubmissions_table_name = SqlTableDefinitions.GetAYearTablename("IncomingStudentSubmissions");
        string incomingstudentsubmissionscustomfields_table_name = SqlTableDefinitions.GetAYearTablename("IncomingStudentSubmissionsCustomFields");

        // The attendance table is also used only in the renumbering cascade. This handler does not
        // read or write attendance rows otherwise.
        string attendance_table_name             = SqlTableDefinitions.GetAYearTablename("Attendance");               //Attendance table.

        string removals_table_name = SqlTableDefinitions.GetAYearTablename("Removals_WI"); //Used to change StuRefNum numbers when it is moved between years.
        string incidents_table_name = SqlTableDefinitions.GetAYearTablename("Incidents_WI");
        string EnrollmentHistory_WI_table_name = SqlTableDefinitions.GetAYearTablename("EnrollmentHistory_WI");


        // Despite its name, this variable holds the StudentsAlertConfigurationLunchBalance table.
        // It is used only in the second part of the renumbering list.
        string BackupMealSystemAlertsSent_table_name = SqlTableDefinitions.GetAYearTablename("StudentsAlertConfigurationLunchBalance");
        string StudentsAlertConfigurationAttendance_table_name = SqlTableDefinitions.GetAYearTablename("StudentsAlertConfigurationAttendance");
        string StudentsAlertConfigurationGrading_table_name = SqlTableDefinitions.GetAYearTablename("StudentsAlertConfigurationGrading");
        string StudentsAlertConfigurationMissingScores_table_name = SqlTableDefinitions.GetAYearTablename("StudentsAlertConfigurationMissingScores");

        // The school year from Session["schoolSpecsYear"] is compared with four-digit years. It
        // picks the pre-2016 or Choice control sets, the 2019-only LIEP field and the two-digit
        // year labels built later. A missing or non-numeric session value makes Convert.ToInt16
        // throw here.
        short current_school_year = Convert.ToInt16(Session["schoolSpecsYear"]);
        // The selected index of ddl_location_type addresses a row of dt_BusInfoTable by position.
        // The dropdown's item order must therefore match the row order of the table. Only that one
        // row takes the fifteen bus text boxes below. Rows for other location types keep whatever
        // they already hold, and every row is saved later.
        int index_of_selected_location_type = ddl_location_type.SelectedIndex;

        //////////////////////////////////////////
        //     modify the bus info table        //
        //////////////////////////////////////////
        dt_BusInfoTable.Rows[index_of_selected_location_type]["Description"] = txt_bus_location_description.Text;
        dt_BusInfoTable.Rows[index_of_selected_location_type]["RouteBusNumber"] = txt_route_bus_num.Text;
        dt_BusInfoTable.Rows[index_of_selected_location_type]["RouteBusDriver"] = txt_route_bus_driver.Text;
        dt_BusInfoTable.Rows[index_of_selected_location_type]["ShuttleBus"] = txt_shuttle_bus.Text;
        dt_BusInfoTable.Rows[index_of_selected_location_type]["ShuttleBusDriver"] = txt_shuttle_bus_driver.Text;
        dt_BusInfoTable.Rows[index_of_selected_location_type]["AuthorizedBy"] = txt_authorized_by.Text;
        dt_BusInfoTable.Rows[index_of_selected_location_type]["DateAuthorized"] = txt_date_authorized.Text;
        dt_BusInfoTable.Rows[index_of_selected_location_type]["BusNote"] = txt_bus_note.Text;
        dt_BusInfoTable.Rows[index_of_selected_location_type]["RouteBusPickupTimeAM"] = txt_route_bus_pickup_time_am.Text;
        dt_BusInfoTable.Rows[index_of_selected_location_type]["RouteBusPickupLocationAM"] = txt_route_bus_pickup_location_am.Text;
        dt_BusInfoTable.Rows[index_of_selected_location_type]["RouteBusPickupTimePM"] = txt_route_bus_pickup_time_pm.Text;
        dt_BusInfoTable.Rows[index_of_selected_location_type]["RouteBusPickupLocationPM"] = txt_route_bus_pickup_location_pm.Text;
        dt_BusInfoTable.Rows[index_of_selected_location_type]["HardSurfacePickupTimeAM"] = txt_hard_surface_pickup_time_am.Text;
        dt_BusInfoTable.Rows[index_of_selected_location_type]["HardSurfacePickupLocationAM"] = txt_hard_surface_pickup_location_am.Text;
        dt_BusInfoTable.Rows[index_of_selected_location_type]["HardSurfacePickupTimePM"] = txt_hard_surface_pickup_time_pm.Text;
        dt_BusInfoTable.Rows[index_of_selected_location_type]["HardSurfacePickupLocationPM"] = txt_hard_surface_pickup_location_pm.Text;


        // The edited table is written back through SessionBusInfoTable before any SQL is built.
        // The bus insert loop later reads every row of dt_BusInfoTable, including the one just
        // edited.
        SessionBusInfoTable = dt_BusInfoTable;

        // The master page must contain ContentPlaceHolder_right with hpl_EditContacts and
        // up_QuickLinks inside it. FindControl returns null when a control is absent, and the
        // new-student path would then throw when it enables the hyperlink or refreshes the quick
        // links.
        ContentPlaceHolder master_content_placeholder = (ContentPlaceHolder)this.Page.Master.FindControl("ContentPlaceHolder_right");
        HyperLink Fee_hyperlink = (HyperLink)master_content_placeholder.FindControl("hpl_EditContacts");
        UpdatePanel up_QuickLinks_update_panel = (UpdatePanel)master_content_placeholder.FindControl("up_QuickLinks");

        //enabling now to be able to work with the record in the former location.  Was Throwing Javascript error.

        wc_students.Enabled = true;
        // These navigation controls are enabled before any branch runs. The concurrency and
        // invalid-number returns therefore leave them enabled too.
        btn_previous_student.Enabled = true;
        btn_next_student.Enabled = true;
        btn_sturefnum.Enabled = true;
        ddl_grades.Enabled = true;
        ddl_contact.Enabled = true;
        txt_contact_description.Enabled = true;


        //** Concurrency is checked with both student tables.
        string str_update_date_original = txt_student_update_date.Text.Trim();
        // These text boxes hold the load-time UpdateDate stamps of the students row and of the
        // contact-other row. Both stamps are re-read later with DATE_FORMAT '%c/%e/%Y %T %p' and
        // compared as exact strings. The loaded text must use the same form, or every save is
        // refused as a conflict.
        string str_student_contact_update_date_original = txt_stucontactrefother_update_date.Text.Trim();

        //A dirty way to do this, but I need the student name and grade at the time the student data is loaded so I have a reference point to compare changes to.
        string str_name_original          = hdn_name_original.Value;
        // hdn_grade_original is compared with the ddl_student_grade value to detect a grade
        // change. A change leads to a warning log line, a LoadGrades call and, for a move into
        // Adult, a lunch status change to A.
        string str_grade_original         = hdn_grade_original.Value;


        // grade_level is the filter of the student list (ddl_grades), not the student's own grade.
        // Its only use is to decide which StudentID is reselected in wc_students after an update.
        string grade_level                = ddl_grades.SelectedValue;

        string lastname = txt_last_name.Text.Trim();
        if (lastname != "")
        {
            // This pattern recurs for most free-text fields. A non-empty trimmed value is passed
            // through StringCleaner and wrapped in single quotes; an empty one becomes the bare
            // word NULL. The SQL builders then concatenate the result as is and add no quotes of
            // their own.
            lastname = "'" + GalmeNia.Common_thread_safe.StringCleaner(lastname) + "'";
        }
        else
        {
            lastname = "NULL";
        }

        string firstname = txt_first_name.Text.Trim();
        if (firstname != "")
        {
            firstname = "'" + GalmeNia.Common_thread_safe.StringCleaner(firstname) + "'";
        }
        else
        {
            firstname = "NULL";
        }

        string middlename = txt_middle_name.Text.Trim();
        if (middlename != "")
        {
            middlename = "'" + GalmeNia.Common_thread_safe.StringCleaner(middlename) + "'";
        }
        else
        {
            middlename = "NULL";
        }

        string suffixname = txt_suffix_name.Text.Trim();
        if (suffixname != "")
        {
            suffixname = "'" + GalmeNia.Common_thread_safe.StringCleaner(suffixname) + "'";
        }
        else
        {
            suffixname = "NULL";
        }

        // Gender is only escaped here, and the builders wrap it in quotes later. An empty
        // selection is therefore stored as an empty string, not NULL. The same holds for the other
        // dropdown values escaped this way further down.
        string gender = MySqlHelper.EscapeString(ddl_gender.SelectedValue);
        // Advisor, second advisor, kindergarten group and price group are spliced into SQL without
        // quotes. SqlNumericLiteral throws for anything other than a number, a bool literal or
        // NULL, so an empty dropdown value stops the save here with an ArgumentException.
        string advisor = SqlNumericLiteral(ddl_advisor.SelectedValue);
        string advisor2 = SqlNumericLiteral(ddl_advisor2.SelectedValue);
        string grade = ddl_student_grade.SelectedValue;
        // The new name is built from the untrimmed boxes joined with ", " and single spaces. Last
        // name A, first name B with blank middle and suffix gives "A, B  " with two trailing
        // spaces. The result is compared as plain text with hdn_name_original, and any difference,
        // spacing included, is logged as a name change.
        string str_student_name_new = txt_last_name.Text + ", " + txt_first_name.Text + " " + txt_middle_name.Text + " " + txt_suffix_name.Text;
        bool changing_student_name = (str_student_name_new != str_name_original);
        string kindergarden = SqlNumericLiteral(ddl_kindergarten_group.SelectedValue);
        string price_group = SqlNumericLiteral(ddl_price_group.SelectedValue);

        string adult_price_group_ID_original = hdn_adult_price_group_original.Value;

        string zenretix_building_number_original = hdn_zenretix_building_number_original.Value;

        // The grade change is computed before "Adult" is rewritten to 98. It therefore compares
        // the dropdown's own value with hdn_grade_original.
        bool grade_changing = (grade != str_grade_original);

        // The user name comes from the CurrentUserSettings object in Session["currUserObject"]. If
        // that entry is missing, the cast yields null and reading UserName throws a
        // NullReferenceException. The name is written into UpdateUsername, POSLocation and
        // UserName columns and into the warning log lines.
        string username = ((CurrentUserSettings)Session["currUserObject"]).UserName;


        // Adult records are stored with grade 98. Later steps test grade == "98" for adult-only
        // work: price group repricing, the Adults list filter and the grade cap of the next-year
        // copy.
        if (grade == "Adult")
        {
            grade = "98";

            //If this is going from PreK-12 to Adult, change lunch status to Active.  Do not override when the Adult option is create manually.
            if (grade_changing)
            {
                string lunch_effective_date = "1900/01/01"; //When making the change to Adult, there is no new date render, so we set to the db earliest acceptable date used for expect A's.

                // The lunch status change to A runs immediately, through StudentLunchStatusChange
                // and outside the transaction that follows. It happens only on an actual move into
                // Adult, so saving an existing adult again does not repeat it.
                SelroTro.Lunch.StudentLunchStatusChange(Convert.ToInt64(pStuRefNum), "A", lunch_effective_date, username);
            }
        }


        // grade must be an integer string by this point, or Convert.ToInt32 throws. The adult
        // value 98 is also above zero. Adults and any positive grade therefore always save
        // KindergartenGroup 0, whatever the kindergarten dropdown shows.
        if (Convert.ToInt32(grade) > 0)
        {
            kindergarden = "0";  //Once you have grade 1-12, you wouldnt be able to be part of PreK12.
        }

        string state_reporting_building_number = ddl_state_reporting_building_number.SelectedValue;

        // The state reporting building number is stored as quoted text, or NULL when blank. The
        // database building number below, by contrast, must be numeric because it is spliced
        // without quotes.
        if (state_reporting_building_number != "")
        {
            state_reporting_building_number = "'" + MySqlHelper.EscapeString(state_reporting_building_number) + "'";
        }
        else
        {
            state_reporting_building_number = "NULL";
        }

        // db_building_number is used unquoted in the student SQL. When StuRefNum changes it also
        // goes through Convert.ToInt32 to pick per-building tables. It is compared as text with
        // hdn_zenretix_building_number_original to decide whether to log a building change.
        string db_building_number = SqlNumericLiteral(ddl_zenretix_building_number.SelectedValue);

        // Rich-text editor content is run through SanitizeRadEditorHtml first. After that, the
        // same quote-or-NULL rule as for plain text applies to the comments and to the
        // ineligible-activity comments below.
        String comment = GalmeNia.Common_thread_safe.SanitizeRadEditorHtml(rad_txt_comments.Content.Trim());

        if (comment != "")
        {
            comment = "'" + GalmeNia.Common_thread_safe.StringCleaner(comment) + "'";
        }
        else
        {
            comment = "NULL";
        }


        String teacher_comment = GalmeNia.Common_thread_safe.SanitizeRadEditorHtml(rad_txt_teacher_comments.Content.Trim());

        if (teacher_comment != "")
        {
            teacher_comment = "'" + GalmeNia.Common_thread_safe.StringCleaner(teacher_comment) + "'";
        }
        else
        {
            teacher_comment = "NULL";
        }

        String confidential_comment = GalmeNia.Common_thread_safe.SanitizeRadEditorHtml(rad_txt_confidential_comments.Content.Trim());

        if (confidential_comment != "")
        {
            confidential_comment = "'" + GalmeNia.Common_thread_safe.StringCleaner(confidential_comment) + "'";
        }
        else
        {
            confidential_comment = "NULL";
        }

        bool share_special_ed_comment_with_teachers = cb_share_special_ed_comment_with_teachers.Checked;
        String special_ed_comments = GalmeNia.Common_thread_safe.SanitizeRadEditorHtml(rad_txt_special_ed_comments.Content.Trim());
        // An editor holding only "<br />" is treated as empty, so SpecialEdComments is saved as
        // NULL rather than as that bit of markup.
        if (special_ed_comments == "<br />")
        {
            special_ed_comments = "";
        }

        if (special_ed_comments != "")
        {
            special_ed_comments = "'" + GalmeNia.Common_thread_safe.StringCleaner(special_ed_comments) + "'";
        }
        else
        {
            special_ed_comments = "NULL";
        }

        // stu_ref_num is the possibly edited StuRefNum text; original_stuid is the value shown at
        // load. Only when the two differ does the update path build the cascade that renumbers the
        // student in every related table.
        string stu_ref_num = txt_sturefnum.Text, original_stuid;

        original_stuid = txt_original_sturefnum.Text;

        string student_id = txt_student_id.Text;

        // Checkbox values stay bool and are concatenated directly, producing True or False in the
        // SQL text. MySQL evaluates these as the constants 1 and 0.
        bool active = cb_active.Checked;
        bool include_in_attendance = cb_attendance.Checked;
        bool include_in_attendance_summer = cb_attendance_summer.Checked;

        bool include_in_state_reporting = cb_state_report.Checked;
        bool rank = cb_rank.Checked;
        bool honor_roll = cb_honor_roll.Checked;
        bool direct_admissions = cb_direct_admissions.Checked;
        bool gifted_talented = cb_gifted_talented.Checked;
        bool multiple_birth = cb_multiple_birth.Checked;
        bool private_school_choice_participant = cb_private_school_choice_participant.Checked;
        bool special_considerations = cb_special_considerations.Checked;


        string birth_date = txt_birth_date.Text.Trim();
        // A blank birth date and the placeholders 0/0/0000 and 00/00/0000 all become NULL. Any
        // other text goes through ReformatDateForMySQL and is quoted. The other date fields check
        // only for blank, so any non-empty text there is handed to ReformatDateForMySQL.
        if (birth_date != "" && birth_date != "0/0/0000" && birth_date != "00/00/0000")
        {
            birth_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(birth_date);
            birth_date = "'" + birth_date + "'";
        }
        else
        {
            birth_date = "NULL";
        }

        string graduation_date = txt_grad_date.Text.Trim();
        if (graduation_date != "")
        {
            graduation_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(graduation_date);
            graduation_date = "'" + graduation_date + "'";
        }
        else
        {
            graduation_date = "NULL";
        }

        string stu_uname = txt_stu_uname.Text.Trim();
        if (stu_uname != "")
        {
            stu_uname = "'" + GalmeNia.Common_thread_safe.StringCleaner(stu_uname) + "'";
        }
        else
        {
            stu_uname = "NULL";
        }

        // The password control is read through a RadTextBox cast. How the value is stored depends
        // on passwords_Privs.
        string txt_temp_password = ((RadTextBox)txt_password).Text.Trim();
        // With passwords_Privs 3 the value is '', but the update path leaves StudentPassword out
        // of its UPDATE, so a stored password is kept; only a new student is written with ''. For
        // any other privilege, a typed password is encrypted with AESEncryption under SIS_Beta and
        // quoted. A blank box writes '' on both paths.
        if (passwords_Privs == 3)
        {
            txt_temp_password = "''";
        }
        else
        {
            if (txt_temp_password != "")
            {
                string encoded_password = AESEncryption.EcryptPassword(txt_temp_password, (short)AESEncryption.AppAESIDs.SIS_Beta);
                txt_temp_password = "'" + GalmeNia.Common_thread_safe.StringCleaner(encoded_password) + "'";
            }
            else
            {
                txt_temp_password = "''";
            }
        }

        string birth_sex = ddl_birth_sex.SelectedValue;

        if (birth_sex != "")
        {
            birth_sex = "'" + GalmeNia.Common_thread_safe.StringCleaner(birth_sex) + "'";
        }
        else
        {
            birth_sex = "NULL";
        }

        string email = txt_email.Text.Trim();
        if (email != "")
        {
            email = "'" + GalmeNia.Common_thread_safe.StringCleaner(email) + "'";
        }
        else
        {
            email = "NULL";
        }

        string email2 = txt_email2.Text.Trim();
        if (email2 != "")
        {
            email2 = "'" + GalmeNia.Common_thread_safe.StringCleaner(email2) + "'";
        }
        else
        {
            email2 = "NULL";
        }

        string cell = txt_cell_number.Text.Trim();
        string sms_vendor;
        string sms_email = "NULL";
        if (cell != "")
        {
            cell = "'" + GalmeNia.Common_thread_safe.StringCleaner(cell) + "'";
            // A non-empty cell number is also turned into an SMS gateway address through PhoneSMS.
            // The address is saved, quoted, only if IsValidEmailAddress accepts it. Otherwise
            // SMS_Gateway is written as NULL. With no cell number, both CellPhoneNumber and
            // SMS_Gateway are NULL.
            sms_email = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(cell), out sms_vendor);

            if (GalmeNia.Common_thread_safe.IsValidEmailAddress(sms_email))
            {
                sms_email = "'" + sms_email + "'";
            }
            else
            {
                sms_email = "NULL";
            }
        }
        else
        {
            cell = "NULL";
        }

        bool phone_sms = cb_student_phone_IsSMS.Checked;
        bool phone_emergency = cb_student_phone_IsEmergency.Checked;
        bool phone_general = cb_student_phone_IsGeneralInfo.Checked;
        bool phone_student = cb_student_phone_IsStudentRelated.Checked;
        string msg_language = ddl_MSG_Lang.SelectedValue.ToString().Trim();

        // An empty message language defaults to en-US before escaping, so MessageCenterLang is
        // never saved as an empty string.
        if (msg_language == "")
        {
            msg_language = "en-US"; //Set to the student default which is English.
        }
        msg_language = MySqlHelper.EscapeString(msg_language);

        string license_plate_number = txt_license_plate_number.Text.Trim();

        if (license_plate_number != "")
        {
            license_plate_number = "'" + GalmeNia.Common_thread_safe.StringCleaner(license_plate_number) + "'";
        }
        else
        {
            license_plate_number = "NULL";
        }

        string ssn = txt_ssn.Text.Trim();
        if (ssn != "")
        {
            ssn = "'" + MySqlHelper.EscapeString(ssn) + "'";
        }
        else
        {
            ssn = "NULL";
        }

        string marss_alternate_id = txt_marss_id.Text.Trim();
        if (marss_alternate_id != "")
        {
            marss_alternate_id = "'" + MySqlHelper.EscapeString(marss_alternate_id) + "'";
        }
        else
        {
            marss_alternate_id = "NULL";
        }

        string state_id = txt_state_id.Text.Trim();
        if (state_id != "")
        {
            state_id = "'" + MySqlHelper.EscapeString(state_id) + "'";
        }
        else
        {
            state_id = "NULL";
        }

        string locker = txt_locker.Text.Trim();
        if (locker != "")
        {
            locker = "'" + MySqlHelper.EscapeString(locker) + "'";
        }
        else
        {
            locker = "NULL";
        }

        string combo = txt_combo.Text.Trim();
        if (combo != "")
        {
            combo = "'" + MySqlHelper.EscapeString(combo) + "'";
        }
        else
        {
            combo = "NULL";
        }

        //Using bus instead due to not sure if student bus number is going to be used in the future for busing.
        string bus = txt_bus.Text.Trim();
        // The bus number is cleaned but not checked for empty. Every builder wraps it in quotes,
        // so a blank box saves '' rather than NULL.
        bus = GalmeNia.Common_thread_safe.StringCleaner(bus);

        string resident_status = txt_resident_status.Text.Trim();
        // The district and building codes that follow are stored as plain numbers. A value that is
        // blank or fails long.TryParse is saved as 0: "12a" becomes 0, while "7" is kept. Leading
        // spaces are already gone because of the Trim above.
        if (resident_status == "" || !long.TryParse(resident_status, out _))
        {
            resident_status = "0";
        }

        string resident_district = txt_resident_district.Text.Trim();
        if (resident_district == "" || !long.TryParse(resident_district, out _))
        {
            resident_district = "0";
        }

        string attending_district = txt_attending_district.Text.Trim();
        if (attending_district == "" || !long.TryParse(attending_district, out _))
        {
            attending_district = "0";
        }

        string accountable_building = txt_accountable_building.Text.Trim();
        if (accountable_building == "" || !long.TryParse(accountable_building, out _))
        {
            accountable_building = "0";
        }

        string wsls_school = txt_wsls_school.Text.Trim();
        if (wsls_school == "" || !long.TryParse(wsls_school, out _))
        {
            wsls_school = "0";
        }

        string transported = txt_transported.Text.Trim();
        if (transported == "" || !long.TryParse(transported, out _))
        {
            transported = "0";
        }

        string hiddenfield_graduation_date = hdn_graduation_date.Value;
        string graduation_date_textbox_value = txt_grad_date.Text.Trim();

        // The profile string is compared with "Choice". Together with the school year it decides
        // which special education, 504 and early intervening controls are read.
        string wi_ralvobex_profile = PrireTia.Common.GetWisconsinRalvoBexProfile();

        string tag = ddl_tag.SelectedValue.Trim();
        // An empty tag is turned into NULL before the numeric check, because SqlNumericLiteral
        // throws on an empty string.
        if (tag == "") { tag = "NULL"; }
        tag = SqlNumericLiteral(tag);

        bool ineligible_activity_entry = cb_ineligible_activity_entry.Checked;
        bool ineligible_activity_participation = cb_ineligible_activity_participation.Checked;
        string ineligible_activity_comments = GalmeNia.Common_thread_safe.SanitizeRadEditorHtml(rad_txt_ineligible_activity_comments.Content.Trim());
        if (ineligible_activity_comments != "")
        {
            ineligible_activity_comments = "'" + GalmeNia.Common_thread_safe.StringCleaner(ineligible_activity_comments) + "'";
        }
        else
        {
            ineligible_activity_comments = "NULL";
        }

        //Used for legal name chaging in 2018-2019 and beyond.
        string legal_name_last_name = txt_legal_last_name.Text.Trim();
        // The legal name parts keep the cleaned text and a separate *_sql form. Only the *_sql
        // forms, quoted or NULL, are used in the INSERT and UPDATE statements.
        string legal_name_last_name_sql;
        if (legal_name_last_name != "")
        {
            legal_name_last_name = GalmeNia.Common_thread_safe.StringCleaner(legal_name_last_name);
            legal_name_last_name_sql = $"'{legal_name_last_name}'";
        } else {
            legal_name_last_name_sql = "NULL";
        }

        string legal_name_first_name = txt_legal_first_name.Text.Trim();
        string legal_name_first_name_sql;
        if (legal_name_first_name != "")
        {
            legal_name_first_name = GalmeNia.Common_thread_safe.StringCleaner(legal_name_first_name);
            legal_name_first_name_sql = $"'{legal_name_first_name}'";
        } else {
            legal_name_first_name_sql = "NULL";
        }

        string legal_name_middle_name = txt_legal_middle_name.Text.Trim();
        string legal_name_middle_name_sql;
        if (legal_name_middle_name != "")
        {
            legal_name_middle_name = GalmeNia.Common_thread_safe.StringCleaner(legal_name_middle_name);
            legal_name_middle_name_sql = $"'{legal_name_middle_name}'";
        } else {
            legal_name_middle_name_sql = "NULL";
        }

        string legal_name_suffix_name = txt_legal_suffix_name.Text.Trim();
        string legal_name_suffix_name_sql;
        if (legal_name_suffix_name != "")
        {
            legal_name_suffix_name = GalmeNia.Common_thread_safe.StringCleaner(legal_name_suffix_name);
            legal_name_suffix_name_sql = $"'{legal_name_suffix_name}'";
        } else {
            legal_name_suffix_name_sql = "NULL";
        }

        bool economically_disadvantaged = cb_economically_disadvantaged.Checked;
        bool special_ed_check = cb_special_ed.Checked;
        bool iep_check = cb_iep.Checked;

        bool _504_plan_check;
        // For school years before 2016, or under the Choice profile, the 504 flag and date come
        // from the _orig controls. Otherwise they come from cb_504_plan and txt_504_plan_date.
        // Early intervening services are read only in that older or Choice case; in all other
        // cases they save as false and NULL.
        if((current_school_year < 2016) || (wi_ralvobex_profile == "Choice"))
        {
            _504_plan_check = cb_504_plan_orig.Checked;
        }
        else
        {
            _504_plan_check = cb_504_plan.Checked;
        }

        bool early_intervening_services_check = false;
        if ((current_school_year < 2016) || (wi_ralvobex_profile == "Choice"))
        {
            early_intervening_services_check = cb_early_intervening_services_orig.Checked;
        }

        bool is_parentally_placed_private_check = cb_parentally_placed_private.Checked;

        string fape_responsible_school = txt_fape_responsible_school.Text.Trim();
        if (fape_responsible_school != "")
        {
            fape_responsible_school = GalmeNia.Common_thread_safe.StringCleaner(fape_responsible_school);
            fape_responsible_school = $"'{fape_responsible_school}'";
        }
        else
        {
            fape_responsible_school = "NULL";
        }

        int iep_value = 0;

        // IepValue is saved as 1 when the IEP box is checked and 0 when it is not.
        iep_value = Convert.ToInt32(iep_check);

        string special_ed_date;
        // Special education start and end dates come from txt_original_special_ed_date and
        // txt_original_special_ed_end_date for 2016 and later outside the Choice profile. In every
        // other case they come from txt_special_ed_date and txt_special_ed_end_date.
        if ((current_school_year >= 2016) && (wi_ralvobex_profile != "Choice"))
        {
            special_ed_date = txt_original_special_ed_date.Text.Trim();
        }
        else
        {
            special_ed_date = txt_special_ed_date.Text.Trim();
        }

        if (special_ed_date != "")
        {
            special_ed_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(special_ed_date);
            special_ed_date = "'" + special_ed_date + "'";
        }
        else
        {
            special_ed_date = "NULL";
        }        

        string special_ed_end_date = "";
        if ((current_school_year >= 2016) && (wi_ralvobex_profile != "Choice"))
        {
            special_ed_end_date = txt_original_special_ed_end_date.Text.Trim();
        }
        else
        {
            special_ed_end_date = txt_special_ed_end_date.Text.Trim();
        }

        if (special_ed_end_date != "")
        {
            special_ed_end_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(special_ed_end_date);
            special_ed_end_date = "'" + special_ed_end_date + "'";
        }
        else
        {
            special_ed_end_date = "NULL";
        }

        string iep_date = txt_iep_date.Text.Trim();
        if (iep_date != "")
        {
            iep_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(iep_date);
            iep_date = "'" + iep_date + "'";
        }
        else
        {
            iep_date = "NULL";
        }

        string iep_end_date = txt_iep_end_date.Text.Trim();
        if (iep_end_date != "")
        {
            iep_end_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(iep_end_date);
            iep_end_date = "'" + iep_end_date + "'";
        }
        else
        {
            iep_end_date = "NULL";
        }

        string _504_plan_date;
        if((current_school_year < 2016) || (wi_ralvobex_profile == "Choice"))
        {
            _504_plan_date = txt_504_plan_date_orig.Text.Trim();
        }
        else
        {
            _504_plan_date = txt_504_plan_date.Text.Trim();
        }

        if (_504_plan_date != "")
        {
            _504_plan_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(_504_plan_date);
            _504_plan_date = "'" + _504_plan_date + "'";
        }
        else
        {
            _504_plan_date = "NULL";
        }

        string early_intervening_services_date = "";
        if ((current_school_year < 2016) || (wi_ralvobex_profile == "Choice"))
        {
            early_intervening_services_date = txt_early_intervening_services_date_orig.Text.Trim();
        }
        if (early_intervening_services_date != "")
        {
            early_intervening_services_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(early_intervening_services_date);
            early_intervening_services_date = "'" + early_intervening_services_date + "'";
        }
        else
        {
            early_intervening_services_date = "NULL";
        }

        // The disability codes are spliced without quotes. Each must be numeric, a bool literal or
        // NULL, so an empty dropdown value throws in SqlNumericLiteral.
        string primary_disability = SqlNumericLiteral(ddl_primary_disability.SelectedValue);
        string secondary_disability_1 = SqlNumericLiteral(ddl_secondary_disability_1.SelectedValue);
        string secondary_disability_2 = SqlNumericLiteral(ddl_secondary_disability_2.SelectedValue);
        string secondary_disability_3 = SqlNumericLiteral(ddl_secondary_disability_3.SelectedValue);
        string secondary_disability_4 = SqlNumericLiteral(ddl_secondary_disability_4.SelectedValue);
        string secondary_disability_5 = SqlNumericLiteral(ddl_secondary_disability_5.SelectedValue);

        string educational_environment = ddl_educational_environment.SelectedValue;
        // Educational environment, visa, credential, completed term and promotion are optional
        // codes. An empty selection becomes the bare word NULL; anything else is escaped and
        // quoted here, so the builders use these values without adding quotes.
        if (educational_environment == "")
        {
            educational_environment = "NULL";
        }
        else
        {
            educational_environment = "'" + MySqlHelper.EscapeString(educational_environment) + "'";
        }

        string birth_place = txt_birth_place.Text.Trim();
        if (birth_place != "")
        {
            birth_place = "'" + GalmeNia.Common_thread_safe.StringCleaner(birth_place) + "'";
        }
        else
        {
            birth_place = "NULL";
        }

        // Birth country, county and state and years in US schools are only escaped. The builders
        // wrap them in quotes, so an empty selection saves '' instead of NULL.
        string birth_country = MySqlHelper.EscapeString(ddl_birth_country.SelectedValue);

        string birth_county = MySqlHelper.EscapeString(rcb_birth_county.SelectedValue);

        string birth_state = MySqlHelper.EscapeString(ddl_birth_state.SelectedValue);

        string years_in_us_schools = MySqlHelper.EscapeString(ddl_years_in_us_schools.SelectedValue);

        string entry_date_district = txt_entry_date_district.Text.Trim();
        if (entry_date_district != "")
        {
            entry_date_district = GalmeNia.Common_thread_safe.ReformatDateForMySQL(entry_date_district);
            entry_date_district = "'" + entry_date_district + "'";
        }
        else
        {
            entry_date_district = "NULL";
        }

        string entry_date_school = txt_entry_date_school.Text.Trim();
        if (entry_date_school != "")
        {
            entry_date_school = GalmeNia.Common_thread_safe.ReformatDateForMySQL(entry_date_school);
            entry_date_school = "'" + entry_date_school + "'";
        }
        else
        {
            entry_date_school = "NULL";
        }

        string migrant = SqlNumericLiteral(ddl_migrant.SelectedValue);

        string migrant_date = txt_migrant_date.Text.Trim();
        if (migrant_date != "")
        {
            migrant_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(migrant_date);
            migrant_date = "'" + migrant_date + "'";
        }
        else
        {
            migrant_date = "NULL";
        }

        string visa = ddl_visa.SelectedValue;
        if (visa == "")
        {
            visa = "NULL";
        }
        else
        {
            visa = "'" + MySqlHelper.EscapeString(visa) + "'";
        }

        string homeless = SqlNumericLiteral(ddl_homeless.SelectedValue);

        string last_school_attended = txt_last_school_attended.Text.Trim();
        if (last_school_attended != "")
        {
            last_school_attended = "'" + GalmeNia.Common_thread_safe.StringCleaner(last_school_attended) + "'";
        }
        else
        {
            last_school_attended = "NULL";
        }

        bool immigrant = cb_immigrant.Checked;

        string immigrant_date = txt_immigrant_date.Text.Trim();
        if (immigrant_date != "")
        {
            immigrant_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(immigrant_date);
            immigrant_date = "'" + immigrant_date + "'";
        }
        else
        {
            immigrant_date = "NULL";
        }

        string immigrant_from = txt_immigrant_from.Text.Trim();
        if (immigrant_from != "")
        {
            immigrant_from = "'" + MySqlHelper.EscapeString(immigrant_from) + "'";
        }
        else
        {
            immigrant_from = "NULL";
        }


        bool title_one_reading_participant = cb_title_one_reading.Checked;
        bool title_three = cb_title_three.Checked;

        string ell_lep = SqlNumericLiteral(ddl_ell_lep.SelectedValue);

        string ell_served = MySqlHelper.EscapeString(ddl_ell_served.SelectedValue);

        string liep_monitor_year = MySqlHelper.EscapeString(ddl_liep_monitor_year.SelectedValue);

        //LIEP Language Instruction Program
        string liep_language_instruction_program = "NA";
        // The LIEP language instruction program is read from its dropdown only when the school
        // year is exactly 2019. In every other year the literal NA is saved.
        if (current_school_year == 2019)
        {
            liep_language_instruction_program = MySqlHelper.EscapeString(ddl_liep_language_instruction_program.SelectedValue);
        }

        string liep_assessment = MySqlHelper.EscapeString(ddl_liep_assessment.SelectedValue);

        string liep_assessment_year = MySqlHelper.EscapeString(ddl_liep_assessment_year.SelectedValue);

        bool liep_services_primary_indicator = cb_liep_services_primary_indicator.Checked;

        string placement_date = txt_placement_date.Text.Trim();
        if (placement_date != "")
        {
            placement_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(placement_date);
            placement_date = "'" + placement_date + "'";
        }
        else
        {
            placement_date = "NULL";
        }

        string exit_date = txt_exit_date.Text.Trim();
        if (exit_date != "")
        {
            exit_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(exit_date);
            exit_date = "'" + exit_date + "'";
        }
        else
        {
            exit_date = "NULL";
        }

        // An empty language selection defaults to eng before escaping, so LanguageISO is never
        // saved empty.
        string language = wc_language.SelectedValue;
        if (language == "")
        {
            language = "eng";
        }
        language = MySqlHelper.EscapeString(language);

        string test_status = MySqlHelper.EscapeString(ddl_test_status.SelectedValue);

        string credential = ddl_credential.SelectedValue;
        if (credential == "")
        {
            credential = "NULL";
        }
        else
        {
            credential = "'" + MySqlHelper.EscapeString(credential) + "'";
        }

        string reason_out_of_district = MySqlHelper.EscapeString(ddl_reason_out_of_district.SelectedValue);

        string third_party = MySqlHelper.EscapeString(ddl_third_party.SelectedValue);

        string payer = MySqlHelper.EscapeString(ddl_payer.SelectedValue);

        string third_party_date = txt_third_party_date.Text.Trim();
        if (third_party_date != "")
        {
            third_party_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(third_party_date);
            third_party_date = "'" + third_party_date + "'";
        }
        else
        {
            third_party_date = "NULL";
        }

        // Unlike the district codes above, which fall back to 0, an empty or non-numeric payer
        // district becomes NULL.
        string payer_district = txt_payer_district.Text.Trim();
        if (payer_district == "" || !long.TryParse(payer_district, out _))
        {
            payer_district = "NULL";
        }

        // Expected transfer organization and school default to 0 when empty. The PWCP resident
        // organization defaults to NULL. All three must then pass SqlNumericLiteral, so a
        // non-numeric combo value throws.
        string resident_education_organization = rcb_ed_org.SelectedValue;
        if (resident_education_organization == "")
        {
            resident_education_organization = "0";
        }
        resident_education_organization = SqlNumericLiteral(resident_education_organization);

        string expected_transfer_school = rcb_school.SelectedValue;
        if (expected_transfer_school == "")
        {
            expected_transfer_school = "0";
        }
        expected_transfer_school = SqlNumericLiteral(expected_transfer_school);

        string pwcp_resident_education_organization = rcb_resident_ed_org.SelectedValue;
        if (pwcp_resident_education_organization == "")
        {
            pwcp_resident_education_organization = "NULL";
        }
        pwcp_resident_education_organization = SqlNumericLiteral(pwcp_resident_education_organization);

        string completed_term = ddl_completed_term.SelectedValue;
        if (completed_term == "")
        {
            completed_term = "NULL";
        }
        else
        {
            completed_term = "'" + MySqlHelper.EscapeString(completed_term) + "'";
        }

        string promotion = ddl_promotion.SelectedValue;
        if (promotion == "")
        {
            promotion = "NULL";
        }
        else
        {
            promotion = "'" + MySqlHelper.EscapeString(promotion) + "'";
        }

        bool alternate_assessment_type = cb_state_assessment_type_alternate.Checked;

        bool send_to_opt_out = cb_opt_out_of_address_send.Checked;
        string str_status_opt_out_original = hdn_grad_status_opt_out.Value;
        bool updated_status_opt_out = cb_grad_status_opt_out.Checked;
        // GradStatusOptOut is written only when the hidden load-time value is non-empty or the box
        // is now checked. A record that never had the flag and stays unchecked leaves the column
        // as it is. The single | evaluates both operands but gives the same result as ||.
        bool change_status_opt_out = ((!string.IsNullOrEmpty(str_status_opt_out_original)) | updated_status_opt_out);

        bool repeat_grade = cb_repeat_grade.Checked;

        //Ethnicity
        short ethnicity_hispanic = Convert.ToInt16(ddl_hispanic.SelectedValue);
        // The Hispanic value is a numeric dropdown converted with Convert.ToInt16, which throws on
        // an empty or non-numeric selection. The five race flags are each passed with their column
        // name to Convert_MN_Boolean_To_SQL.
        short ethnicity_indian = Convert_MN_Boolean_To_SQL(cb_american_indian.Checked, "EthnicityIndian");
        short ethnicity_asian = Convert_MN_Boolean_To_SQL(cb_asian.Checked, "EthnicityAsian");
        short ethnicity_black = Convert_MN_Boolean_To_SQL(cb_black.Checked, "EthnicityBlack");
        short ethnicity_pacific = Convert_MN_Boolean_To_SQL(cb_pacific.Checked, "EthnicityPacificIslander");
        short ethnicity_white = Convert_MN_Boolean_To_SQL(cb_white.Checked, "EthnicityWhite");
        string race = txt_ethnicity.Text.Trim();
        if (race == "") { race = "NULL"; }
        race = SqlNumericLiteral(race);

        NorleTro.Student.GetStudentDefaultResDist();
        Lic_Specs.CurrentBuildingSpecs();

        // hidden_StuRefNum starts as the current number. On the new-student path it is replaced
        // with the generated number and passed to the RalvoBex event calls.
        string hidden_StuRefNum = pStuRefNum;

        // A pStuRefNum of "0" marks a record that does not exist yet. Any other value is the
        // StuRefNum to update.
        if ((pStuRefNum) != "0") //check to see if we're inserting or updating. 0 indicates an Insert
        {
            //*******************************************//
            //*******************************************//
            //           NOT A NEW STUDENT.                //
            //       JUST UPDATING AN EXISTING STUDENT.    //
            //*******************************************//
            //*******************************************//

            DataTable student_table = DataAccess.RunSqlQuerywithDataTable("SELECT DATE_FORMAT(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + students_table_name + " WHERE StuRefNum = " + pStuRefNum + ";");
            // Both stamps are re-read and indexed at row 0. Each table must already hold a row for
            // this StuRefNum, or Rows[0] throws before any write.
            DataTable student_contact_other_table = DataAccess.RunSqlQuerywithDataTable("SELECT DATE_FORMAT(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + student_contact_ref_other_table_name + " WHERE StuRefNum = " + pStuRefNum + ";");

            string str_update_date = student_table.Rows[0]["UpdateDate"].ToString();
            string str_student_contact_update_date = student_contact_other_table.Rows[0]["UpdateDate"].ToString();

            // Optimistic concurrency: the save goes ahead only if neither stamp changed since
            // load. Each UPDATE below sets UpdateDate=NOW(), so a form another user loaded earlier
            // fails this check on their next save. On a mismatch the else branch writes nothing
            // and reloads.
            if ((str_update_date_original == str_update_date) && (str_student_contact_update_date_original == str_student_contact_update_date))
            {
                string effective_date = txt_effective_date.Text.Trim();

                string lunch_status_orig = hdn_lunch_status_code_original.Value;
                string lunch_status;
                // A status of A cannot be changed from the form. For any other original status,
                // the dropdown value is used.
                if (lunch_status_orig == "A")
                {
                    lunch_status = "A"; //This status cannot be changed by the user.  
                }
                else
                {
                    lunch_status = ddl_lunch_status.SelectedValue;
                }


                // A lunch status change is recorded only when an effective date was entered and
                // the status differs from the load-time value. The date is reformatted for MySQL,
                // and the change runs immediately, outside the main transaction.
                if ((effective_date.Length > 0) && (lunch_status != lunch_status_orig))
                {
                    effective_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(effective_date);

                    SelroTro.Lunch.StudentLunchStatusChange(Convert.ToInt64(pStuRefNum), lunch_status, effective_date, username);
                }

                // This UPDATE for the students table is built by plain concatenation. Every
                // fragment already carries its own quotes or NULL, and numeric ones were checked
                // by SqlNumericLiteral. The statement ends with UpdateDate=NOW(), the first of the
                // two stamps the concurrency check compares.
                string
                update_student_table =
                "UPDATE " + students_table_name + " " +
                "SET " +
                "LastName=" + lastname + ", " +
                "FirstName=" + firstname + ", " +
                "MiddleName=" + middlename + ", " +
                "SuffixName=" + suffixname + ", ";

                //************** START Student Database Class - Legal Name Changed in the year botween 2018-2019 and beyond. ***************//
                update_student_table +=
                    $"LegalLastName={legal_name_last_name_sql}, LegalFirstName={legal_name_first_name_sql}, LegalMiddleName={legal_name_middle_name_sql}, LegalSuffixName={legal_name_suffix_name_sql}, ";
                //*************** END Student Database Class - Legal Name Changed in the year botween 2018-2019 and beyond. ****************//

                update_student_table +=
                "EllPlacementDate=" + placement_date + ", " +
                "EllExitDate=" + exit_date + ", " +

                "LockerNumber=" + locker + ", " +
                "LockerCombination=" + combo + ", " +
                "SocialSecurityNumber=" + ssn + ", " +
                "BusNumber='" + bus + "', " +

                "Homeroom=" + advisor + ", " +
                "Homeroom2=" + advisor2 + ", " +
                "Grade=" + grade + ", " +
                "TagNumber=" + tag + ", " +

                "AdultPriceGroupID=" + price_group + ", " +
                "Gender='" + gender + "', " +

                "KindergartenGroup=" + kindergarden + ", " +
                "ResidentStatus=" + resident_status + ", " +
                "ResidentDistrict=" + resident_district + ", " +
                "AttendingDistrict=" + attending_district + ", " +
                "AccountableBuilding=" + accountable_building + ", " +
                "WslsSchool=" + wsls_school + ", " +
                "Transported=" + transported + ", " +

                "IsIncludeInStateReporting=" + include_in_state_reporting + ", " +
                "IsStateAssessmentTypeAlternate=" + alternate_assessment_type + ", " +
                "IsOptedOutOfAddressSend=" + send_to_opt_out + ", ";

                if (change_status_opt_out)
                {
                    // GradStatusOptOut is added to the SET list only under the condition computed
                    // earlier. Otherwise the column keeps its stored value.
                    update_student_table = update_student_table + "GradStatusOptOut=" + updated_status_opt_out + ", ";
                }


                update_student_table = update_student_table +
                "IsMember=" + active + ", " +

                "IsRanked=" + rank + ", " +

                "IsGifted=" + gifted_talented + ", " +

                "IsEconomicallyDisadvanted=" + economically_disadvantaged + ", " +
                "IsRepeatGrade=" + repeat_grade + ", " +

                "LepPart=" + ell_lep + ", " +
                "EllServed='" + ell_served + "', " +
                "LiepMonitorYear='" + liep_monitor_year + "', " +
                "LiepLanguageInstructionProgram='" + liep_language_instruction_program + "', " +
                "LiepAssessment='" + liep_assessment + "', " +
                "LiepAssessmentYear='" + liep_assessment_year + "', " +
                "LiepServicesPrimaryIndicator = " + liep_services_primary_indicator + ", " +

                "Race=" + race + ", " +

                "IncludeInAttendance=" + include_in_attendance + ", " +
                "IncludeInAttendanceSummer=" + include_in_attendance_summer + ", " +

                "DateOfBirth=" + birth_date + ", " +
                "DBBuildingNumber=" + db_building_number + ", " +
                "BuildingNumber=" + state_reporting_building_number + ", " +

                "MN_TitleOneParticipation=" + title_one_reading_participant + ", " +
                "IsSpecialEducation=" + special_ed_check + ", " +
                "EarlyIntServCheck=" + early_intervening_services_check + ", " +

                "SpecialEducationDate=" + special_ed_date + ", " +
                "IepValue=" + iep_value + ", " +
                "IepDate=" + iep_date + ", " +
                "IepEndDate=" + iep_end_date + ", " +
                "SpecialEdExitDate=" + special_ed_end_date + ", " +
                "EarlyInterveningServicesDate=" + early_intervening_services_date + ", " +
                "SpecialEdFapeResponsibleSchool=" + fape_responsible_school + ", " +

                "PrimaryDisability=" + primary_disability + ", " +
                "SD_MultipleDisability1=" + secondary_disability_1 + ", " +
                "SD_MultipleDisability2=" + secondary_disability_2 + ", " +
                "SD_MultipleDisability3=" + secondary_disability_3 + ", " +
                "SD_MultipleDisability4=" + secondary_disability_4 + ", " +
                "SD_MultipleDisability5=" + secondary_disability_5 + ", " +

                "EducationEnvironment=" + educational_environment + ", " +

                "TestStatus='" + test_status + "', " +

                "Credential=" + credential + ", " +

                "ReasonOutOfDistrict='" + reason_out_of_district + "', " +
                "ThirdParty='" + third_party + "', " +
                "ThirdPartyDate=" + third_party_date + ", " +

                "PayerType='" + payer + "', " +
                "PayerDistrictNum=" + payer_district + ", " +

                "ExpectedTransferEducationOrganization=" + resident_education_organization + ", " +
                "ExpectedTransferSchool=" + expected_transfer_school + ", " +

                "Visa=" + visa + ", " +

                "ResidentEducationOrganization=" + pwcp_resident_education_organization + ", " +

                "CompletedTerm=" + completed_term + ", " +
                "Promotion=" + promotion + ", " +

                "IsParentPlacedPrivateCheck=" + is_parentally_placed_private_check + ", " +

                "IsInHonorRoll=" + honor_roll + ", " +
                "IsDirectAdmissions=" + direct_admissions + ", " +
                "Homeless=" + homeless + ", " +
                "IsTitle3=" + title_three + ", " +

                "IsHas504Plan=" + _504_plan_check + ", " +
                "Has504PlanDate=" + _504_plan_date + ", " +

                "IsSpecialConsiderations=" + special_considerations + ", " +
                "IsPrivateSchoolChoiceProgramParticipant=" + private_school_choice_participant + ", " +

                "YearsInUSSchools='" + years_in_us_schools + "' , " +
                "LanguageISO='" + language + "' , " +

                "UpdateUsername='" + username + "', UpdateDate=NOW() WHERE StuRefNum=" + pStuRefNum + ";"; //generate student table UPDATE sql statement

                // One connection object is created for the later RalvoBex event calls and for the
                // direct admissions check made after the save.
                MySqlConnection student_update_event_mysql_connection = new MySqlConnection(DataAccess.ConnectionString());
                // The school year label is two two-digit parts with no separator. A
                // current_school_year ending in 24 gives "2425". One ending in 99 gives "9900",
                // because (year + 1) % 100 wraps to 0.
                string student_update_event_school_year = string.Format("{0:00}{1:00}", (current_school_year % 100), ((current_school_year + 1) % 100));

                //The StuRefNum is being changed (ex. the student is moved between years) - update it in all related tables.
                string change_sturefnum_sql = "";
                // The renumbering statements are only collected here. They run after the main
                // transaction and after the lunch and fee moves. Those moves still use the old
                // pStuRefNum, and the switch to the new number happens only once the cascade has
                // run.
                if (stu_ref_num != original_stuid)
                {
                    // A new StuRefNum that does not parse as long is rejected with an alert and
                    // focus on the box. The main transaction has not run yet, so the student row
                    // is not updated.
                    if (!long.TryParse(stu_ref_num, out _))
                    {
                        ScriptManager.RegisterStartupScript(update_panel_students, this.GetType(), "newStuRefNum", "<script language='javascript'>alert('You need to choose a StuRefNum that matches data from previous year.'); </script>", false);
                        txt_sturefnum.Focus();
                        return;
                    }

                    string ScheduleGrades_table_name = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
                    // db_building_number must be a plain integer here. Convert.ToInt32 throws on
                    // NULL or on a decimal. The value picks the per-building tables whose rows are
                    // renumbered.
                    int db_building_index = Convert.ToInt32(db_building_number);
                    string discipline_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline", db_building_index);
                    string email_discipline_reports_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("EmailDisciplineReports_Temp", db_building_index);
                    string email_report_cards_midterm_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("EmailReportCardsMidTerm_Temp", db_building_index);
                    string email_report_cards_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("EmailReportCards_Temp", db_building_index);
                    string email_schedules_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("EmailSchedules_Temp", db_building_index);
                    string gradebook_grades_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades", db_building_index);
                    string gradebook_scores_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Scores", db_building_index);
                    string gradebook_missing_scores_publish_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_MissingScores_Publish", db_building_index);
                    string gradebook_progress_report_comments_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ProgressReport_Comments", db_building_index);
                    string gradebook_progress_report_additional_comments_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ProgressReport_AdditionalComments", db_building_index);
                    string gradebook_progress_report_course_students_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ProgressReport_CourseStudents", db_building_index);
                    string gradebook_progress_reports_office_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ProgressReports_Office", db_building_index);
                    string gradebook_progress_reports_publish_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ProgressReports_Publish", db_building_index);
                    string gradebook_progress_reports_temp_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ProgressReports_Temp", db_building_index);
                    string gradebook_sb_benchmark_results_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_BenchmarkResults", db_building_index);
                    string gradebook_sb_standard_results_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_StandardResults", db_building_index);
                    string gradebook_seating_charts_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SeatingCharts", db_building_index);
                    string gradebook_seating_charts_v2_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SeatingChartsV2", db_building_index);
                    string incoming_benchmark_results_acceptance_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_BenchmarkResultsAcceptance", db_building_index);
                    string incoming_standard_results_acceptance_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_StandardResultsAcceptance", db_building_index);
                    string incoming_grades_acceptance_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("IncomingGradesAcceptance", db_building_index);
                    string period_attendance_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("PeriodAttendance", db_building_index);
                    string sb_benchmark_results_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResults", db_building_index);
                    string sb_benchmark_results_calculated_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResultsCalculated", db_building_index);
                    string sb_standard_results_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardResults", db_building_index);
                    string sb_standard_results_calculated_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardResultsCalculated", db_building_index);

                    // The new number is accepted only if the student contact-other table already
                    // has a row with it. Otherwise the same alert is shown and the save stops
                    // before the main transaction.
                    if (DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + student_contact_ref_other_table_name + " WHERE StuRefNum = " + stu_ref_num + ";").Rows.Count > 0)
                    {
                        string[] sturefnum_tables_before_seating_chart =
                        {
                            students_table_name, student_bus_info_table_name, student_fees_table_name, student_fees_transactions_table_name,
                            StudentLunch_table_name, StudentLunchTransactions_table_name, ContactFeeTransactions_table_name, ContactLunchTransactions_table_name,
                            ContactsAlertConfigurationAttendance_table_name, ContactsAlertConfigurationGrading_table_name, ContactsAlertConfigurationMissingScores_table_name,
                            attendance_table_name, attlastlocation_table_name, ScheduleGrades_table_name, ScheduleGradesOther_table_name,
                            purch_breakfast_table_name, purch_lunch_table_name,
                            visitlog_actions_table_name, visitlog_main_table_name, visitlog_reasons_table_name,
                            incomingstudentsubmissions_table_name, incomingstudentsubmissionscustomfields_table_name,
                            discipline_table_name, email_discipline_reports_table_name, email_report_cards_midterm_table_name, email_report_cards_table_name, email_schedules_table_name,
                            gradebook_grades_table_name, gradebook_scores_table_name, gradebook_missing_scores_publish_table_name,
                            gradebook_progress_report_comments_table_name, gradebook_progress_report_additional_comments_table_name, gradebook_progress_report_course_students_table_name,
                            gradebook_progress_reports_office_table_name, gradebook_progress_reports_publish_table_name, gradebook_progress_reports_temp_table_name,
                            gradebook_sb_benchmark_results_table_name, gradebook_sb_standard_results_table_name
                        };

                        // Each listed table gets one UPDATE that moves its rows from the old
                        // StuRefNum to the new one. The two arrays plus the seat loop make up
                        // every table the cascade touches.
                        foreach (string sturefnum_table in sturefnum_tables_before_seating_chart)
                        {
                            change_sturefnum_sql += "UPDATE " + sturefnum_table + " SET StuRefNum = " + stu_ref_num + " WHERE StuRefNum = " + pStuRefNum + ";";
                        }

                        //Seating chart stores the student in one of 12 seat columns.
                        for (int seat = 1; seat <= 12; seat++)
                        {
                            // The seating chart stores students in twelve seat columns, not in a
                            // StuRefNum column. So twelve updates are generated: seat 3, for
                            // example, becomes UPDATE ... SET Seat_3 = new WHERE Seat_3 = old.
                            change_sturefnum_sql += "UPDATE " + gradebook_seating_charts_table_name + " SET Seat_" + seat + " = " + stu_ref_num + " WHERE Seat_" + seat + " = " + pStuRefNum + ";";
                        }

                        // The tables after the seating chart, including the per-building gradebook
                        // and results tables and the WI removals, incidents and enrollment
                        // history, get the same single-column UPDATE.
                        string[] sturefnum_tables_after_seating_chart =
                        {
                            gradebook_seating_charts_v2_table_name,
                            incoming_benchmark_results_acceptance_table_name, incoming_standard_results_acceptance_table_name, incoming_grades_acceptance_table_name,
                            period_attendance_table_name, sb_benchmark_results_table_name, sb_benchmark_results_calculated_table_name,
                            sb_standard_results_table_name, sb_standard_results_calculated_table_name,
                            BackupMealSystemAlertsSent_table_name, StudentsAlertConfigurationAttendance_table_name,
                            StudentsAlertConfigurationGrading_table_name, StudentsAlertConfigurationMissingScores_table_name,
                            removals_table_name, incidents_table_name, EnrollmentHistory_WI_table_name
                        };

                        foreach (string sturefnum_table in sturefnum_tables_after_seating_chart)
                        {
                            change_sturefnum_sql += "UPDATE " + sturefnum_table + " SET StuRefNum = " + stu_ref_num + " WHERE StuRefNum = " + pStuRefNum + ";";
                        }
                    }
                    else
                    {
                        ScriptManager.RegisterStartupScript(update_panel_students, this.GetType(), "newStuRefNum", "<script language='javascript'>alert('You need to choose a StuRefNum that matches data from previous year.'); </script>", false);
                        txt_sturefnum.Focus();
                        return;
                    }
                }

                // dt_ContactTable is the in-memory contact list of the page. Its rows replace the
                // stored contact references for this student below.
                int contact_table = dt_ContactTable.Rows.Count;

                //Needed because of method reformatting the select.
                string query_family_ref_num = "SELECT FamRefNum , RecordType FROM " + student_contact_ref_table_name + " WHERE StuRefNum = " + pStuRefNum + " AND RecordType IN (7, 8);";
                // The lunch contact (RecordType 7) and the fee contact (RecordType 8) are captured
                // before the save. After the rebuild, the same query is run again to see whether
                // either one changed.
                DataTable dt_results = DataAccess.RunSqlQuerywithDataTable(query_family_ref_num);
                string current_FamRefNum = "";
                string current_FamRefNum2 = "";
                if (dt_results.Rows.Count > 0)
                {
                    // When several rows share a record type, only the first row returned is used
                    // as the current contact.
                    DataRow[] dr_select_results = dt_results.Select("RecordType = 7");
                    if (dr_select_results.Length > 0)
                    {
                        current_FamRefNum = dr_select_results[0]["FamRefNum"].ToString();
                    }
                    DataRow[] dr_select_results_fee_contact = dt_results.Select("RecordType = 8");
                    if (dr_select_results_fee_contact.Length > 0)
                    {
                        current_FamRefNum2 = dr_select_results_fee_contact[0]["FamRefNum"].ToString();
                    }
                }

                // The contact references are rebuilt in full. This DELETE removes every row for
                // the student, and the INSERTs below add back each in-memory contact that has a
                // FamRefNum. Both run inside the main transaction, the DELETE first.
                string delete_query = "DELETE FROM " + student_contact_ref_table_name + " WHERE StuRefNum = " + pStuRefNum + ";";
                string insert_query = "";
                if (contact_table > 0) //Bus Driver Special Case No Contacts are Loaded. Make this skip for drivers.
                {
                    for (int i = 0; i < contact_table; i++)
                    {
                        string FamRefNum = dt_ContactTable.Rows[i]["FamRefNum"].ToString();

                        // Rows without a FamRefNum are skipped, so they are gone from the stored
                        // references after the save.
                        if (FamRefNum != "")
                        {
                            string StuRefNum2 = dt_ContactTable.Rows[i]["StuRefNum"].ToString();
                            string FamilyNum = dt_ContactTable.Rows[i]["FamilyNumber"].ToString();
                            bool IsUsed = Convert.ToBoolean(dt_ContactTable.Rows[i]["IsUsed"]);

                            bool IsIncludeInReports = Convert.ToBoolean(dt_ContactTable.Rows[i]["IsIncludeInReports"]);
                            bool IsIncludeInMailings = Convert.ToBoolean(dt_ContactTable.Rows[i]["IsIncludeInMailings"]);
                            bool IsLivesWith = Convert.ToBoolean(dt_ContactTable.Rows[i]["IsLivesWith"]);
                            bool IsLegalGuardian = Convert.ToBoolean(dt_ContactTable.Rows[i]["IsLegalGuardian"]);
                            bool HasLunchAccess = Convert.ToBoolean(dt_ContactTable.Rows[i]["HasLunchAccess"]);
                            bool HasFeesAccess = Convert.ToBoolean(dt_ContactTable.Rows[i]["HasFeesAccess"]);

                            string RecordType = dt_ContactTable.Rows[i]["RecordType"].ToString();

                            string Description = dt_ContactTable.Rows[i]["Description"].ToString();
                            Description = Description.Trim();
                            if (Description != "")
                            {
                                Description = "'" + GalmeNia.Common_thread_safe.StringCleaner(Description) + "'";
                            }
                            else
                            {
                                Description = "NULL";
                            }

                            // Clear out fee and lunch flags for self guardian on save, they should always be off
                            DataRow[] FeeAccessSelfResults = dt_ContactTable.Select("FamRefNum = " + FamRefNum + " AND StuRefNum = " + StuRefNum2 + " AND RecordType = 8");
                            // A RecordType 1 row whose FamRefNum and StuRefNum also appear as a
                            // RecordType 8 row loses HasFeesAccess. Likewise, a matching
                            // RecordType 7 row clears HasLunchAccess. Rows of other record types
                            // keep both flags as set in memory.
                            if ((RecordType == "1") && (FeeAccessSelfResults.Length > 0))
                            {
                                HasFeesAccess = false;
                            }
                            DataRow[] LunchAccessSelfResults = dt_ContactTable.Select("FamRefNum = " + FamRefNum + " AND StuRefNum = " + StuRefNum2 + " AND RecordType = 7");
                            if ((RecordType == "1") && (LunchAccessSelfResults.Length > 0))
                            {
                                HasLunchAccess = false;
                            }

                            // Each kept contact becomes one INSERT. StuRefNum is taken from the
                            // row itself rather than from pStuRefNum, and UpdateDate is set with
                            // NOW().
                            insert_query +=
                            "INSERT INTO " + student_contact_ref_table_name +
                            " (StuRefNum , FamilyNumber , FamRefNum , IsUsed , IsIncludeInReports , IsIncludeInMailings , IsLivesWith , IsLegalGuardian , HasLunchAccess , HasFeesAccess , RecordType , Description , UpdateDate) " +
                            "VALUES(" +
                            StuRefNum2 + ", " +
                            FamilyNum + ", " +
                            FamRefNum + ", " +
                            IsUsed + ", " +
                            IsIncludeInReports + ", " +
                            IsIncludeInMailings + ", " +
                            IsLivesWith + ", " +
                            IsLegalGuardian + ", " +
                            HasLunchAccess + ", " +
                            HasFeesAccess + ", " +
                            RecordType + ", " +
                            Description + ", " +
                            "NOW());";
                        }
                    }
                }

                // Bus info is rebuilt the same way as contacts: one DELETE for the student, then
                // INSERTs only for location types that carry at least one value. Both are appended
                // to the main transaction.
                string table_name_studentbusinfo = SqlTableDefinitions.GetAYearTablename("studentbusinfo");
                int no_of_rows_studentbusinfo = dt_BusInfoTable.Rows.Count;
                string query_StudentBusInfo = "DELETE FROM " + table_name_studentbusinfo + " WHERE StuRefNum = " + pStuRefNum + ";";
                string insert_query_StudentBusInfo = "";
                if (no_of_rows_studentbusinfo > 0)
                {
                    for (int k = 0; k < no_of_rows_studentbusinfo; k++)
                    {
                        string value_Description = dt_BusInfoTable.Rows[k]["Description"].ToString();
                        value_Description = value_Description.Trim();
                        if (value_Description != "")
                        {
                            value_Description = "'" + GalmeNia.Common_thread_safe.StringCleaner(value_Description) + "'";
                        }
                        else
                        {
                            value_Description = "NULL";
                        }

                        string value_RouteBusNumber = dt_BusInfoTable.Rows[k]["RouteBusNumber"].ToString();
                        value_RouteBusNumber = value_RouteBusNumber.Trim();
                        if (value_RouteBusNumber != "")
                        {
                            value_RouteBusNumber = "'" + GalmeNia.Common_thread_safe.StringCleaner(value_RouteBusNumber) + "'";
                        }
                        else
                        {
                            value_RouteBusNumber = "NULL";
                        }

                        string value_RouteBusDriver = dt_BusInfoTable.Rows[k]["RouteBusDriver"].ToString();
                        value_RouteBusDriver = value_RouteBusDriver.Trim();
                        if (value_RouteBusDriver != "")
                        {
                            value_RouteBusDriver = "'" + GalmeNia.Common_thread_safe.StringCleaner(value_RouteBusDriver) + "'";
                        }
                        else
                        {
                            value_RouteBusDriver = "NULL";
                        }

                        string value_ShuttleBus = dt_BusInfoTable.Rows[k]["ShuttleBus"].ToString();
                        value_ShuttleBus = value_ShuttleBus.Trim();
                        if (value_ShuttleBus != "")
                        {
                            value_ShuttleBus = "'" + GalmeNia.Common_thread_safe.StringCleaner(value_ShuttleBus) + "'";
                        }
                        else
                        {
                            value_ShuttleBus = "NULL";
                        }

                        string value_ShuttleBusDriver = dt_BusInfoTable.Rows[k]["ShuttleBusDriver"].ToString();
                        value_ShuttleBusDriver = value_ShuttleBusDriver.Trim();
                        if (value_ShuttleBusDriver != "")
                        {
                            value_ShuttleBusDriver = "'" + GalmeNia.Common_thread_safe.StringCleaner(value_ShuttleBusDriver) + "'";
                        }
                        else
                        {
                            value_ShuttleBusDriver = "NULL";
                        }

                        string value_AuthorizedBy = dt_BusInfoTable.Rows[k]["AuthorizedBy"].ToString();
                        value_AuthorizedBy = value_AuthorizedBy.Trim();
                        if (value_AuthorizedBy != "")
                        {
                            value_AuthorizedBy = "'" + GalmeNia.Common_thread_safe.StringCleaner(value_AuthorizedBy) + "'";
                        }
                        else
                        {
                            value_AuthorizedBy = "NULL";
                        }

                        string value_DateAuthorized = dt_BusInfoTable.Rows[k]["DateAuthorized"].ToString();
                        value_DateAuthorized = value_DateAuthorized.Trim();
                        if (value_DateAuthorized != "")
                        {
                            // DateAuthorized is the only bus field converted with
                            // ReformatDateForMySQL. The pickup times are stored as cleaned, quoted
                            // text.
                            value_DateAuthorized = GalmeNia.Common_thread_safe.ReformatDateForMySQL(value_DateAuthorized);
                            value_DateAuthorized = "'" + value_DateAuthorized + "'";
                        }
                        else
                        {
                            value_DateAuthorized = "NULL";
                        }

                        string value_BusNote = dt_BusInfoTable.Rows[k]["BusNote"].ToString();
                        value_BusNote = value_BusNote.Trim();
                        if (value_BusNote != "")
                        {
                            value_BusNote = "'" + GalmeNia.Common_thread_safe.StringCleaner(value_BusNote) + "'";
                        }
                        else
                        {
                            value_BusNote = "NULL";
                        }

                        string value_RouteBusPickupTimeAM = dt_BusInfoTable.Rows[k]["RouteBusPickupTimeAM"].ToString();
                        value_RouteBusPickupTimeAM = value_RouteBusPickupTimeAM.Trim();
                        if (value_RouteBusPickupTimeAM != "")
                        {
                            value_RouteBusPickupTimeAM = "'" + GalmeNia.Common_thread_safe.StringCleaner(value_RouteBusPickupTimeAM) + "'";
                        }
                        else
                        {
                            value_RouteBusPickupTimeAM = "NULL";
                        }

                        string value_RouteBusPickupLocationAM = dt_BusInfoTable.Rows[k]["RouteBusPickupLocationAM"].ToString();
                        value_RouteBusPickupLocationAM = value_RouteBusPickupLocationAM.Trim();
                        if (value_RouteBusPickupLocationAM != "")
                        {
                            value_RouteBusPickupLocationAM = "'" + GalmeNia.Common_thread_safe.StringCleaner(value_RouteBusPickupLocationAM) + "'";
                        }
                        else
                        {
                            value_RouteBusPickupLocationAM = "NULL";
                        }

                        string value_RouteBusPickupTimePM = dt_BusInfoTable.Rows[k]["RouteBusPickupTimePM"].ToString();
                        value_RouteBusPickupTimePM = value_RouteBusPickupTimePM.Trim();
                        if (value_RouteBusPickupTimePM != "")
                        {
                            value_RouteBusPickupTimePM = "'" + GalmeNia.Common_thread_safe.StringCleaner(value_RouteBusPickupTimePM) + "'";
                        }
                        else
                        {
                            value_RouteBusPickupTimePM = "NULL";
                        }

                        string value_RouteBusPickupLocationPM = dt_BusInfoTable.Rows[k]["RouteBusPickupLocationPM"].ToString();
                        value_RouteBusPickupLocationPM = value_RouteBusPickupLocationPM.Trim();
                        if (value_RouteBusPickupLocationPM != "")
                        {
                            value_RouteBusPickupLocationPM = "'" + GalmeNia.Common_thread_safe.StringCleaner(value_RouteBusPickupLocationPM) + "'";
                        }
                        else
                        {
                            value_RouteBusPickupLocationPM = "NULL";
                        }

                        string value_HardSurfacePickupTimeAM = dt_BusInfoTable.Rows[k]["HardSurfacePickupTimeAM"].ToString();
                        value_HardSurfacePickupTimeAM = value_HardSurfacePickupTimeAM.Trim();
                        if (value_HardSurfacePickupTimeAM != "")
                        {
                            value_HardSurfacePickupTimeAM = "'" + GalmeNia.Common_thread_safe.StringCleaner(value_HardSurfacePickupTimeAM) + "'";
                        }
                        else
                        {
                            value_HardSurfacePickupTimeAM = "NULL";
                        }

                        string value_HardSurfacePickupLocationAM = dt_BusInfoTable.Rows[k]["HardSurfacePickupLocationAM"].ToString();
                        value_HardSurfacePickupLocationAM = value_HardSurfacePickupLocationAM.Trim();
                        if (value_HardSurfacePickupLocationAM != "")
                        {
                            value_HardSurfacePickupLocationAM = "'" + GalmeNia.Common_thread_safe.StringCleaner(value_HardSurfacePickupLocationAM) + "'";
                        }
                        else
                        {
                            value_HardSurfacePickupLocationAM = "NULL";
                        }

                        string value_HardSurfacePickupTimePM = dt_BusInfoTable.Rows[k]["HardSurfacePickupTimePM"].ToString();
                        value_HardSurfacePickupTimePM = value_HardSurfacePickupTimePM.Trim();
                        if (value_HardSurfacePickupTimePM != "")
                        {
                            value_HardSurfacePickupTimePM = "'" + GalmeNia.Common_thread_safe.StringCleaner(value_HardSurfacePickupTimePM) + "'";
                        }
                        else
                        {
                            value_HardSurfacePickupTimePM = "NULL";
                        }

                        string value_HardSurfacePickupLocationPM = dt_BusInfoTable.Rows[k]["HardSurfacePickupLocationPM"].ToString();
                        value_HardSurfacePickupLocationPM = value_HardSurfacePickupLocationPM.Trim();
                        if (value_HardSurfacePickupLocationPM != "")
                        {
                            value_HardSurfacePickupLocationPM = "'" + GalmeNia.Common_thread_safe.StringCleaner(value_HardSurfacePickupLocationPM) + "'";
                        }
                        else
                        {
                            value_HardSurfacePickupLocationPM = "NULL";
                        }

                        //If it has found any user/bus info, then insert it.  Else don't bother.
                        if (
                            (value_Description != "NULL") ||
                            (value_RouteBusNumber != "NULL") ||
                            (value_RouteBusDriver != "NULL") ||
                            (value_ShuttleBus != "NULL") ||
                            (value_ShuttleBusDriver != "NULL") ||
                            (value_AuthorizedBy != "NULL") ||
                            (value_DateAuthorized != "NULL") ||
                            (value_BusNote != "NULL") ||
                            (value_RouteBusPickupTimeAM != "NULL") ||
                            (value_RouteBusPickupLocationAM != "NULL") ||
                            (value_RouteBusPickupTimePM != "NULL") ||
                            (value_RouteBusPickupLocationPM != "NULL") ||
                            (value_HardSurfacePickupTimeAM != "NULL") ||
                            (value_HardSurfacePickupLocationAM != "NULL") ||
                            (value_HardSurfacePickupTimePM != "NULL") ||
                            (value_HardSurfacePickupLocationPM != "NULL")
                           )
                        {
                            // A row is inserted when any of its sixteen value fields is not NULL.
                            // A location type with every field blank leaves no row after the
                            // DELETE. StuRefNum and LocationType are taken from the row unquoted.
                            string value_StuRefNum = dt_BusInfoTable.Rows[k]["StuRefNum"].ToString();
                            string value_LocationType = dt_BusInfoTable.Rows[k]["LocationType"].ToString();


                            insert_query_StudentBusInfo +=
                            "INSERT INTO " + table_name_studentbusinfo +
                            " (StuRefNum, " +
                            " LocationType, " +
                            " Description, " +
                            " RouteBusNumber, " +
                            " RouteBusDriver, " +
                            " ShuttleBus, " +
                            " ShuttleBusDriver, " +
                            " AuthorizedBy, " +
                            " DateAuthorized, " +
                            " RouteBusPickupTimeAM, " +
                            " RouteBusPickupLocationAM, " +
                            " RouteBusPickupTimePM, " +
                            " RouteBusPickupLocationPM, " +
                            " HardSurfacePickupTimeAM, " +
                            " HardSurfacePickupLocationAM, " +
                            " HardSurfacePickupTimePM, " +
                            " HardSurfacePickupLocationPM, " +
                            " BusNote, " +
                            " UpdateUsername, " +
                            " UpdateDate) " +
                             " VALUES(" +
                            value_StuRefNum + ", " +
                            value_LocationType + ", " +
                            value_Description + ", " +
                            value_RouteBusNumber + ", " +
                            value_RouteBusDriver + ", " +
                            value_ShuttleBus + ", " +
                            value_ShuttleBusDriver + ", " +
                            value_AuthorizedBy + ", " +
                            value_DateAuthorized + ", " +
                            value_RouteBusPickupTimeAM + ", " +
                            value_RouteBusPickupLocationAM + ", " +
                            value_RouteBusPickupTimePM + ", " +
                            value_RouteBusPickupLocationPM + ", " +
                            value_HardSurfacePickupTimeAM + ", " +
                            value_HardSurfacePickupLocationAM + ", " +
                            value_HardSurfacePickupTimePM + ", " +
                            value_HardSurfacePickupLocationPM + ", " +
                            value_BusNote + ", " +
                            "'" + username + "', " +
                            "NOW()); ";
                        }
                    }
                }


                // The second UPDATE covers the contact-other table: comments, birth details,
                // login, phone and messaging, ethnicity and state ID. Its UpdateDate=NOW() moves
                // the second stamp the concurrency check compares.
                string student_update_sql =
                "UPDATE " + student_contact_ref_other_table_name + " " +
                "SET " +
                "Comments = " + comment + ", " +
                "TeacherComments = " + teacher_comment + ", " +
                "ConfidentialComments = " + confidential_comment + ", " +
                "SpecialEdComments = " + special_ed_comments + ", " +
                "ShareSpecialEdCommentsWithTeachers = " + share_special_ed_comment_with_teachers + ", " +

                "IsMultipleBirth = " + multiple_birth + ", " +
                "Birthplace = " + birth_place + ", " +
                "BirthCounty = '" + birth_county + "', " +
                "LastSchoolAttended = " + last_school_attended + ", " +
                "GraduationDate = " + graduation_date + ", " +
                "EntryDateDistrict = " + entry_date_district + ", " +
                "EntryDateSchool = " + entry_date_school + ", " +
                "MigrantDate = " + migrant_date + ", " +
                "ImmigrantDate = " + immigrant_date + ", " +
                "BirthCountry = '" + birth_country + "', " +
                "BirthState = '" + birth_state + "', " +
                "IsImmigrant = " + immigrant + ", " +
                "Migrant = " + migrant + ", " +
                "BirthSex = " + birth_sex + ", " +
                "Username = " + stu_uname;

                if (passwords_Privs != 3)
                {
                    student_update_sql = student_update_sql +
                    ", StudentPassword = " + txt_temp_password;
                }

                // The statement continues after the optional StudentPassword part. It therefore
                // opens with a comma, so that both forms of the SET list stay valid.
                student_update_sql = student_update_sql +
                ", EmailAddress = " + email + ", " +
                "EmailAddress2 = " + email2 + ", " +
                "LicensePlateNumber = " + license_plate_number + ", " +
                "CellPhoneNumber = " + cell + ", " +
                "SMS_Gateway = " + sms_email + ", " +
                "IsSMS = " + phone_sms + ", " +
                "IsEmergency = " + phone_emergency + ", " +
                "IsStudentRelated = " + phone_student + ", " +
                "IsGeneralInfo = " + phone_general + ", " +
                "MessageCenterLang = '" + msg_language + "', " +
                "ImmigrantFrom = " + immigrant_from + ", " +

                "EthnicityHispanic = " + ethnicity_hispanic + ", " +
                "EthnicityIndian = " + ethnicity_indian + ", " +
                "EthnicityAsian = " + ethnicity_asian + ", " +
                "EthnicityBlack = " + ethnicity_black + ", " +
                "EthnicityPacificIslander = " + ethnicity_pacific + ", " +
                "EthnicityWhite = " + ethnicity_white + ", " +

                "MarssAlternateID = " + marss_alternate_id + ", " +

                "IsIneligibleActivityEntry=" + ineligible_activity_entry + ", " +
                "IsIneligibleActivityParticipation=" + ineligible_activity_participation + ", " +
                "IneligibleActivityComments=" + ineligible_activity_comments + ", " +

                "StateId = " + state_id + ", " +

                "UpdateDate = NOW() ";

                // NotificationDate is set to NOW() only when a non-empty teacher comment also
                // passes CheckForNewTeacherComment. An empty comment resets it to a fixed literal
                // timestamp. In any other case the column is left unchanged.
                if (teacher_comment != "NULL")
                {
                    if (CheckForNewTeacherComment(pStuRefNum, teacher_comment))
                    {
                        student_update_sql = student_update_sql + ", NotificationDate =  NOW() ";
                    }
                }
                else
                {
                    student_update_sql = student_update_sql + ", NotificationDate =  '2020-01-01 12:00:00' ";
                }

                student_update_sql = student_update_sql + " WHERE StuRefNum = " + pStuRefNum + ";";



                string adult_price_group_sql = "";

                // Repricing runs only for adult records (grade 98) whose price group differs from
                // the load-time value. Each undeleted meal and a la carte transaction dated on or
                // after the price group effective date is rewritten with the new group's cost.
                if ((price_group != adult_price_group_ID_original) && (grade == "98")) //Note for developers - Adult Student records have a grade level of 98
                {
                    string str_MealPrices_MealDefs = SqlTableDefinitions.GetAYearTablename("MealPrices_MealDefs");
                    string str_MealPrices_AlaCarteDefs = SqlTableDefinitions.GetAYearTablename("MealPrices_AlaCarteDefs");

                    // The effective date box must hold a date ReformatDateForMySQL can convert. It
                    // is compared with TransactionDate in every generated UPDATE.
                    string str_change_date_lunch_pricing_format = GalmeNia.Common_thread_safe.ReformatDateForMySQL(txt_price_group_effective_date.Text);

                    DataTable dt_lunch_prices = DataAccess.RunSqlQuerywithDataTable("SELECT PriceGroupID , MealTimeID , MealID , StuCost FROM " + str_MealPrices_MealDefs + " WHERE PriceGroupId = " + price_group + ";");

                    string sql_student_update_breakfast = "";
                    string sql_student_update_lunch = "";

                    for (int i = 0; i < dt_lunch_prices.Rows.Count; i++)
                    {
                        int current_meal_time_index = Convert.ToInt32(dt_lunch_prices.Rows[i]["MealTimeID"]);
                        int current_meal_index = Convert.ToInt32(dt_lunch_prices.Rows[i]["MealID"]);
                        int current_cost = Convert.ToInt32(dt_lunch_prices.Rows[i]["StuCost"]);
                        // Costs are kept as positive prices and charged as negative amounts. A
                        // StuCost of 250 therefore writes Amount -250 to the matching
                        // transactions.
                        current_cost = (current_cost * -1);

                        if (current_meal_time_index == 0) //Breakfast
                        {
                            // Meal transaction types combine meal time and meal ID. A breakfast
                            // row with MealID 3 updates TransactionType 103; a lunch row with
                            // MealID 3 updates 203.
                            int new_transaction_type = current_meal_index + 100;
                            sql_student_update_breakfast +=
                                "UPDATE " + StudentLunchTransactions_table_name + " SET PriceGroup = " + price_group + " , Amount = " + current_cost + " , POSLocation = '" + username + "' , UpdateDate = Now() " +
                                "WHERE TransactionType = " + new_transaction_type + " AND TransactionDate >= '" + str_change_date_lunch_pricing_format + "' " +
                                "AND IsBeenDeleted = 0 AND StuRefNum = " + pStuRefNum + ";";
                        }
                        else //Lunch
                        {
                            int new_transaction_type = current_meal_index + 200;
                            sql_student_update_lunch +=
                                "UPDATE " + StudentLunchTransactions_table_name + " SET PriceGroup = " + price_group + " , Amount = " + current_cost + " , POSLocation = '" + username + "' , UpdateDate = Now() " +
                                "WHERE TransactionType = " + new_transaction_type + " AND TransactionDate >= '" + str_change_date_lunch_pricing_format + "' " +
                                "AND IsBeenDeleted = 0 AND StuRefNum = " + pStuRefNum + ";";
                        }
                    }

                    //AlaCarte
                    DataTable dt_AlaCart_prices = DataAccess.RunSqlQuerywithDataTable("SELECT PriceGroupID , MealTimeID , AlaCarteID , StuCost FROM " + str_MealPrices_AlaCarteDefs + " WHERE PriceGroupId = " + price_group + ";");

                    string sql_student_update_Alacart_breakfast = "";
                    string sql_student_update_Alacart_lunch = "";

                    for (int i = 0; i < dt_AlaCart_prices.Rows.Count; i++)
                    {
                        int current_meal_time_index = Convert.ToInt32(dt_AlaCart_prices.Rows[i]["MealTimeID"]);
                        int current_ala_carte_index = Convert.ToInt32(dt_AlaCart_prices.Rows[i]["AlaCarteID"]);
                        int current_cost = Convert.ToInt32(dt_AlaCart_prices.Rows[i]["StuCost"]);
                        current_cost = (current_cost * -1);

                        if (current_meal_time_index == 0) //Breakfast
                        {
                            // A la carte items use the offsets 121 and 221 instead. Breakfast item
                            // 2 updates type 123 and lunch item 2 updates type 223.
                            int new_transaction_type = (current_ala_carte_index + 121);
                            sql_student_update_Alacart_breakfast +=
                                "UPDATE " + StudentLunchTransactions_table_name + " SET PriceGroup = " + price_group + " , Amount = " + current_cost + " , POSLocation = '" + username + "' , UpdateDate = Now() " +
                                "WHERE TransactionType = " + new_transaction_type + " AND TransactionDate >= '" + str_change_date_lunch_pricing_format + "' " +
                                "AND IsBeenDeleted = 0 AND StuRefNum = " + pStuRefNum + ";";
                        }
                        else //Lunch
                        {
                            int new_transaction_type = (current_ala_carte_index + 221);
                            sql_student_update_Alacart_lunch +=
                                "UPDATE " + StudentLunchTransactions_table_name + " SET PriceGroup = " + price_group + " , Amount = " + current_cost + " , POSLocation = '" + username + "' , UpdateDate = Now() " +
                                "WHERE TransactionType = " + new_transaction_type + " AND TransactionDate >= '" + str_change_date_lunch_pricing_format + "' " +
                                "AND IsBeenDeleted = 0 AND StuRefNum = " + pStuRefNum + ";";
                        }
                    }

                    // All four repricing groups are appended to the main transaction. They commit
                    // or fail together with the student update.
                    adult_price_group_sql = sql_student_update_breakfast + sql_student_update_lunch + sql_student_update_Alacart_breakfast + sql_student_update_Alacart_lunch;

                    // The warning log line is written only when the new group has meal prices. A
                    // group with only a la carte prices is repriced without a log entry.
                    if (dt_lunch_prices.Rows.Count > 0)
                    {
                        SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(), "AdultPriceGroupID changing from " + adult_price_group_ID_original + " to " + price_group + " for StuRefNum " + stu_ref_num + ".");
                    }
                }

                if (db_building_number != zenretix_building_number_original)
                {
                    // Both building numbers are padded to three digits for the log line, so "5"
                    // becomes "005".
                    string old_bld_padded = zenretix_building_number_original.PadLeft(3, '0');
                    string new_bld_padded = db_building_number.PadLeft(3, '0');
                    SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(), "DbBuildingNumber changing from " + old_bld_padded + " to " + new_bld_padded + " for StuRefNum " + stu_ref_num + ".");
                }

                if (grade_changing)
                {
                    SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(), "Grade level changing from " + str_grade_original + " to " + grade + " for StuRefNum " + stu_ref_num + " by user:'" + username + "'.");
                }

                if (changing_student_name)
                {
                    SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(), "Name changing from " + str_name_original + " to " + str_student_name_new + " for StuRefNum " + stu_ref_num + " by user:'" + username + "'.");
                }

                // This is the main write. The student UPDATE, contact DELETE and INSERTs, bus
                // DELETE and INSERTs, contact-other UPDATE and adult repricing run as one
                // transaction in that order. Every later database step runs separately.
                DataAccess.RunNonQueryTransaction(update_student_table + delete_query + insert_query + query_StudentBusInfo + insert_query_StudentBusInfo + student_update_sql + adult_price_group_sql);

                //Get FamRefNum that might have changed
                dt_results = DataAccess.RunSqlQuerywithDataTable(query_family_ref_num);
                // The contact references are re-read after the rebuild, and the new lunch contact
                // is compared with the one captured before the save.
                string updated_FamRefNum = "";
                if (dt_results.Rows.Count > 0)
                {
                    DataRow[] dr_select_results = dt_results.Select("RecordType = 7");
                    if (dr_select_results.Length > 0)
                    {
                        updated_FamRefNum = dr_select_results[0]["FamRefNum"].ToString();
                    }
                }

                // A lunch balance move is considered only if there was a lunch contact before and
                // it has since been replaced or removed. A student who gains a first lunch contact
                // moves nothing.
                if ((current_FamRefNum != updated_FamRefNum) && (current_FamRefNum != ""))
                {
                    //**** The student's lunch balance is transferred to the previous lunch contact when the family number changes.

                    for (int year_holder_jk = 2009; year_holder_jk <= 2026; year_holder_jk++)
                    {
                        if (SqlGenericFunctions.DoesSchoolYearDataExist((Convert.ToInt16(year_holder_jk))))
                        {
                            string StudentLunchTransactions_table_name_specified_school_year = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentLunchTransactions", student_update_event_school_year);
                            string ContactLunchTransactions_table_name_specified_school_year = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactLunchTransactions", student_update_event_school_year);

                            if (SqlGenericFunctions.TableExists(StudentLunchTransactions_table_name_specified_school_year) && SqlGenericFunctions.TableExists(ContactLunchTransactions_table_name_specified_school_year))
                            {
                                // The student balance is the sum of undeleted amounts of types 100
                                // to 299 and type 0. GROUP BY StuRefNum yields at most one row.
                                DataTable dt_student_lunch_balance = DataAccess.RunSqlQuerywithDataTable("SELECT SUM(Amount) AS StudentBalance , PriceGroup FROM " + StudentLunchTransactions_table_name_specified_school_year + " WHERE StuRefNum = " + pStuRefNum + " AND (TransactionType BETWEEN 100 AND 299 OR TransactionType = 0) AND IsBeenDeleted = 0 GROUP BY StuRefNum;");

                                if (dt_student_lunch_balance.Rows.Count > 0)
                                {
                                    int stu_balance = Convert.ToInt32(dt_student_lunch_balance.Rows[0]["StudentBalance"]);
                                    int stu_amt_for_student = stu_balance * -1;
                                    int stu_amt_for_contacts = stu_balance;
                                    int stu_price_group = Convert.ToInt32(dt_student_lunch_balance.Rows[0]["PriceGroup"]);


                                    int destination_stu_amt_for_contacts = 0;
                                    string destination_stu_amt_contact_lunch_status = "T";
                                    // Only a negative balance is moved. Take -500: the student
                                    // gets a type 0 row of +500 with lunch status T, which brings
                                    // the sum to zero. The previous lunch contact gets a row of
                                    // -500 with StuRefNum 0.
                                    if (stu_balance < 0)
                                    {
                                        string insert_student_fee_transactions_from_contacts_query_prev_year = "INSERT INTO " + StudentLunchTransactions_table_name_specified_school_year + " (StuRefNum, TransactionDate, Amount, TransactionType, LunchStatus, IsBeenDeleted, POSLocation, IsPOSBeenProcessed, PriceGroup, RecordID, CheckNumber, UpdateDate) VALUES(" +
                                        pStuRefNum + ", NOW(), " + stu_amt_for_student + ", " + destination_stu_amt_for_contacts + ", '" + destination_stu_amt_contact_lunch_status + "', 0, '" + username + "', 0, " + stu_price_group + ", 0, NULL, NOW());";

                                        string insert_contact_fee_transactions_prev_year = "INSERT INTO " + ContactLunchTransactions_table_name_specified_school_year + " (FamRefNum, TransactionDate, StuRefNum, Amount, IsUsed, TransactionType, LunchStatus, IsBeenDeleted, POSLocation, IsPOSBeenProcessed, CheckNumber, UpdateDate) VALUES(" +
                                                                                 current_FamRefNum + ", NOW(), 0, " + stu_amt_for_contacts + ", 1, " + destination_stu_amt_for_contacts + ", '" + destination_stu_amt_contact_lunch_status + "', 0, '" + username + "', 0, NULL, NOW());";

                                        // Both inserts run in one transaction, so the student side
                                        // and the contact side change together.
                                        DataAccess.RunNonQueryTransaction(insert_student_fee_transactions_from_contacts_query_prev_year + insert_contact_fee_transactions_prev_year);
                                    }
                                }
                            }
                        }

                    }
                }

                string updated_FamRefNum2 = "";
                if (dt_results.Rows.Count > 0)
                {
                    DataRow[] dr_select_results = dt_results.Select("RecordType = 8");
                    if (dr_select_results.Length > 0)
                    {
                        updated_FamRefNum2 = dr_select_results[0]["FamRefNum"].ToString();
                    }
                }
                // Any change of the fee contact starts the fee moves. Which of the three blocks
                // runs depends on whether the old and the new fee contact are empty.
                if (current_FamRefNum2 != updated_FamRefNum2)
                {
                    //**** Three different updates to fee transactions tables are used due to the change of the fee family number.
                    for (int year_holder_jk = 2009; year_holder_jk <= 2026; year_holder_jk++)
                    {
                        if (SqlGenericFunctions.DoesSchoolYearDataExist((Convert.ToInt16(year_holder_jk))))
                        {
                            string StudentFeeTransactions_table_name_specified_school_year = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentFeeTransactions", student_update_event_school_year);
                            string StudentFeePayments_table_name_specified_school_year = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentFeePayments", student_update_event_school_year);
                            string ContactFeeTransactions_table_name_specified_school_year = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactFeeTransactions", student_update_event_school_year);
                            string ContactFeePayments_table_name_specified_school_year = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactFeePayments", student_update_event_school_year);

                            // All four fee tables for the year must exist before anything is
                            // copied or deleted.
                            if
                            (
                                SqlGenericFunctions.TableExists(ContactFeePayments_table_name_specified_school_year) &&
                                SqlGenericFunctions.TableExists(ContactFeeTransactions_table_name_specified_school_year) &&
                                SqlGenericFunctions.TableExists(StudentFeeTransactions_table_name_specified_school_year) &&
                                SqlGenericFunctions.TableExists(StudentFeePayments_table_name_specified_school_year)
                            )
                            {
                                // Fee contact removed: the charges (type 499 and above) and
                                // payments (type 0) the student had under contacts are copied back
                                // into the student fee tables. After that, the contact-side links
                                // and rows are deleted.
                                if ((current_FamRefNum2 != "") && (updated_FamRefNum2 == ""))
                                {
                                    DataTable dt_fee_transactions_being_moved = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT cfp.PaymentID , cfp.ChargeID , cfp.PaymentAmount FROM " + ContactFeePayments_table_name_specified_school_year + " cfp JOIN " + ContactFeeTransactions_table_name_specified_school_year + " cft WHERE cft.StuRefNum = " + pStuRefNum + " AND cfp.IsBeenDeleted = 0 AND cft.IsBeenDeleted = 0;");
                                    // The query returns the literal 'T' as FeeStatus, so each
                                    // copied charge is written with status T whatever status it
                                    // had before.
                                    DataTable dt_charges_being_moved = DataAccess.RunSqlQuerywithDataTable("SELECT AutoSequenceID, TransactionDate, StuRefNum, Amount, TransactionType, 'T' AS FeeStatus, Comment, CourseNum, FeeDueDate, IsBeenDeleted, CheckNumber, PaymentTransactionID, UserName, NOW() FROM " + ContactFeeTransactions_table_name_specified_school_year + " WHERE StuRefNum = " + pStuRefNum + " AND TransactionType >= 499 AND IsBeenDeleted = 0;");
                                    DataTable dt_payments_being_moved = DataAccess.RunSqlQuerywithDataTable("SELECT AutoSequenceID, TransactionDate, StuRefNum, Amount, TransactionType, FeeStatus, Comment, CourseNum, FeeDueDate, IsBeenDeleted, CheckNumber, PaymentTransactionID, UserName, NOW() FROM " + ContactFeeTransactions_table_name_specified_school_year + " WHERE StuRefNum = " + pStuRefNum + " AND TransactionType = 0 AND IsBeenDeleted = 0;");

                                    for (int al = 0; al < dt_charges_being_moved.Rows.Count; al++)
                                    {
                                        int original_charge_AutoSequenceID = Convert.ToInt32(dt_charges_being_moved.Rows[al]["AutoSequenceID"]);
                                        int original_charge_transaction_type = Convert.ToInt32(dt_charges_being_moved.Rows[al]["TransactionType"]);
                                        string original_charge_transaction_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(dt_charges_being_moved.Rows[al]["TransactionDate"].ToString());
                                        int original_charge_amount = Convert.ToInt32(dt_charges_being_moved.Rows[al]["Amount"]);

                                        string original_charge_FeeStatus = dt_charges_being_moved.Rows[al]["FeeStatus"].ToString();
                                        if (original_charge_FeeStatus == "") { original_charge_FeeStatus = "NULL"; } else { original_charge_FeeStatus = "'" + original_charge_FeeStatus + "'"; }


                                        string original_charge_Comment = dt_charges_being_moved.Rows[al]["Comment"].ToString();
                                        if (original_charge_Comment == "") { original_charge_Comment = "NULL"; } else { original_charge_Comment = "'" + GalmeNia.Common_thread_safe.StringCleaner(original_charge_Comment) + "'"; }

                                        string original_charge_CourseNum = dt_charges_being_moved.Rows[al]["CourseNum"].ToString();
                                        if (original_charge_CourseNum == "") { original_charge_CourseNum = "NULL"; } else { original_charge_CourseNum = "'" + original_charge_CourseNum + "'"; }

                                        string original_charge_FeeDueDate = dt_charges_being_moved.Rows[al]["FeeDueDate"].ToString();
                                        if (original_charge_FeeDueDate == "") { original_charge_FeeDueDate = "NULL"; } else { original_charge_FeeDueDate = "'" + GalmeNia.Common_thread_safe.ReformatDateForMySQL(original_charge_FeeDueDate) + "'"; }

                                        string original_charge_CheckNumber = dt_charges_being_moved.Rows[al]["CheckNumber"].ToString();
                                        if (original_charge_CheckNumber == "") { original_charge_CheckNumber = "NULL"; } else { original_charge_CheckNumber = "'" + GalmeNia.Common_thread_safe.StringCleaner(original_charge_CheckNumber) + "'"; }

                                        string original_charge_PaymentTransactionID = dt_charges_being_moved.Rows[al]["PaymentTransactionID"].ToString();
                                        if (original_charge_PaymentTransactionID == "") { original_charge_PaymentTransactionID = "NULL"; } else { original_charge_PaymentTransactionID = "'" + original_charge_PaymentTransactionID + "'"; }




                                        // The new charge row's identity is returned so that the
                                        // payments recreated for it can be linked to the new id.
                                        long new_charege_AutoSequenceID = DataAccess.RunInsertTranReturnIdentity("INSERT INTO " + StudentFeeTransactions_table_name_specified_school_year + " (StuRefNum, TransactionDate, Amount, TransactionType, FeeStatus, Comment, CourseNum, FeeDueDate, IsBeenDeleted, CheckNumber, PaymentTransactionID, UserName, UpdateDate) " +
                                                                           "VALUES (" + pStuRefNum + ", '" + original_charge_transaction_date + "', " + original_charge_amount + ", " + original_charge_transaction_type + ", " + original_charge_FeeStatus + ", " + original_charge_Comment + ", " + original_charge_CourseNum + ", " + original_charge_FeeDueDate + ", 0, " + original_charge_CheckNumber + ", " + original_charge_PaymentTransactionID + ", '" + username + "', NOW());");




                                        // Payment links are looked up by the old charge id. A link
                                        // is used only if its PaymentID is one of this student's
                                        // type 0 rows. The payment is then recreated as a student
                                        // row with the linked amount.
                                        string query_find_payment = "ChargeID = " + original_charge_AutoSequenceID;
                                        DataRow[] student_fee_transactions_being_moved = dt_fee_transactions_being_moved.Select(query_find_payment);

                                        foreach (DataRow dr in student_fee_transactions_being_moved)
                                        {
                                            int original_charge_PaymentID_old = Convert.ToInt32(dr["PaymentID"]);
                                            int original_charge_PaymentAmount = Convert.ToInt32(dr["PaymentAmount"]);

                                            if (dt_payments_being_moved.Select("AutoSequenceID = " + original_charge_PaymentID_old).Length > 0)
                                            {
                                                long original_payment_PaymentID = DataAccess.RunInsertTranReturnIdentity("INSERT INTO " + StudentFeeTransactions_table_name_specified_school_year + " (StuRefNum, TransactionDate, Amount, TransactionType, FeeStatus, Comment, CourseNum, FeeDueDate, IsBeenDeleted, CheckNumber, PaymentTransactionID, UserName, UpdateDate) " +
                                                                                                "VALUES (" + pStuRefNum + ", '" + original_charge_transaction_date + "', " + original_charge_PaymentAmount + ", " + 0 + ", " + original_charge_FeeStatus + ", " + original_charge_Comment + ", " + original_charge_CourseNum + ", " + original_charge_FeeDueDate + ", 0, " + original_charge_CheckNumber + ", " + original_charge_PaymentTransactionID + ", '" + username + "', NOW());");
                                                // This insert names no columns, so the values follow
                                                // the table's column order: new payment id, new
                                                // charge id, amount, then 0.
                                                DataAccess.RunNonQueryTransaction("INSERT INTO " + StudentFeePayments_table_name_specified_school_year +
                                                                           " VALUES (" + original_payment_PaymentID + ", " + new_charege_AutoSequenceID + " , " + original_charge_PaymentAmount + ", 0);");

                                            }
                                        }
                                    }

                                    //This takes care of cases where there is no charge associated with the payment.
                                    for (int dd = 0; dd < dt_payments_being_moved.Rows.Count; dd++)
                                    {
                                        int original_payment_AutoSequenceID = Convert.ToInt32(dt_payments_being_moved.Rows[dd]["AutoSequenceID"]);
                                        int original_payment_transaction_type = Convert.ToInt32(dt_payments_being_moved.Rows[dd]["TransactionType"]);
                                        string original_payment_transaction_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(dt_payments_being_moved.Rows[dd]["TransactionDate"].ToString());
                                        int original_payment_amount = Convert.ToInt32(dt_payments_being_moved.Rows[dd]["Amount"]);

                                        string original_payment_FeeStatus = dt_payments_being_moved.Rows[dd]["FeeStatus"].ToString();
                                        if (original_payment_FeeStatus == "") { original_payment_FeeStatus = "NULL"; } else { original_payment_FeeStatus = "'" + original_payment_FeeStatus + "'"; }


                                        string original_payment_Comment = dt_payments_being_moved.Rows[dd]["Comment"].ToString();
                                        if (original_payment_Comment == "") { original_payment_Comment = "NULL"; } else { original_payment_Comment = "'" + GalmeNia.Common_thread_safe.StringCleaner(original_payment_Comment) + "'"; }

                                        string original_payment_CourseNum = dt_payments_being_moved.Rows[dd]["CourseNum"].ToString();
                                        if (original_payment_CourseNum == "") { original_payment_CourseNum = "NULL"; } else { original_payment_CourseNum = "'" + original_payment_CourseNum + "'"; }

                                        string original_payment_FeeDueDate = dt_payments_being_moved.Rows[dd]["FeeDueDate"].ToString();
                                        if (original_payment_FeeDueDate == "") { original_payment_FeeDueDate = "NULL"; } else { original_payment_FeeDueDate = "'" + GalmeNia.Common_thread_safe.ReformatDateForMySQL(original_payment_FeeDueDate) + "'"; }

                                        string original_payment_CheckNumber = dt_payments_being_moved.Rows[dd]["CheckNumber"].ToString();
                                        if (original_payment_CheckNumber == "") { original_payment_CheckNumber = "NULL"; } else { original_payment_CheckNumber = "'" + GalmeNia.Common_thread_safe.StringCleaner(original_payment_CheckNumber) + "'"; }

                                        string original_payment_PaymentTransactionID = dt_payments_being_moved.Rows[dd]["PaymentTransactionID"].ToString();
                                        if (original_payment_PaymentTransactionID == "") { original_payment_PaymentTransactionID = "NULL"; } else { original_payment_PaymentTransactionID = "'" + original_payment_PaymentTransactionID + "'"; }


                                        string query_find_payment = "PaymentID = " + original_payment_AutoSequenceID;
                                        DataRow[] student_fee_transactions_being_moved = dt_fee_transactions_being_moved.Select(query_find_payment);

                                        // Payments that no link points to are copied as plain
                                        // student rows. Linked ones were already recreated in the
                                        // charge loop, so this check keeps them from being copied
                                        // twice.
                                        if (student_fee_transactions_being_moved.Length == 0)
                                        {
                                            DataAccess.RunNonQueryTransaction("INSERT INTO " + StudentFeeTransactions_table_name_specified_school_year +
                                                                               " (StuRefNum, TransactionDate, Amount, TransactionType, FeeStatus, Comment, CourseNum, FeeDueDate, " +
                                                                               "IsBeenDeleted, CheckNumber, PaymentTransactionID, UserName, UpdateDate) " +
                                                                               "VALUES (" + pStuRefNum + ", '" + original_payment_transaction_date + "', " + original_payment_amount + ", " + original_payment_transaction_type +
                                                                                     ", " + original_payment_FeeStatus + ", " + original_payment_Comment + ", " + original_payment_CourseNum + ", " + original_payment_FeeDueDate +
                                                                                     ", 0, " + original_payment_CheckNumber + ", " + original_payment_PaymentTransactionID + ", '" + username + "', NOW());");
                                        }
                                    }


                                    //Original query incorrectly deleted payments that weren't used on these charges.
                                    string query_delete_from_fees = "DELETE FROM " + ContactFeePayments_table_name_specified_school_year + " WHERE ChargeID IN (SELECT AutoSequenceID FROM " + ContactFeeTransactions_table_name_specified_school_year + " WHERE StuRefNum = " + pStuRefNum + " AND TransactionType >= 499 AND IsBeenDeleted = 0);";
                                    // First the links for this student's charges are deleted, then
                                    // the contact fee rows themselves. Both statements share one
                                    // transaction.
                                    string query_delete_old_location_from_fee_transactions_table = "DELETE FROM " + ContactFeeTransactions_table_name_specified_school_year + " WHERE StuRefNum = " + pStuRefNum + " AND (TransactionType >= 499 OR TransactionType = 0) AND IsBeenDeleted = 0;";

                                    DataAccess.RunNonQueryTransaction(query_delete_from_fees + query_delete_old_location_from_fee_transactions_table);
                                }


                                // Fee contact replaced by another: each charge of the old contact
                                // for this student is moved whole, split, or left in place,
                                // depending on what has been paid on it.
                                if ((current_FamRefNum2 != "") && (updated_FamRefNum2 != ""))
                                {
                                    DataTable dt_student_fee_payment_transactions_being_moved = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + ContactFeeTransactions_table_name_specified_school_year + " WHERE TransactionType >= 499 AND IsBeenDeleted = 0 AND FamRefNum = " + current_FamRefNum2 + " AND StuRefNum = " + pStuRefNum + ";");
                                    DataTable dt_student_fee_transactions_being_moved = DataAccess.RunSqlQuerywithDataTable("SELECT cfp.ChargeID , cfp.PaymentAmount FROM " + ContactFeeTransactions_table_name_specified_school_year + " cft JOIN " + ContactFeePayments_table_name_specified_school_year + " cfp ON cft.AutoSequenceID = cfp.ChargeID AND cfp.IsBeenDeleted = 0 WHERE cft.IsBeenDeleted = 0 AND cft.FamRefNum = " + current_FamRefNum2 + " AND cft.StuRefNum = " + pStuRefNum + ";");


                                    string query_insert_current_fee_balance_for_existing_fefetransactions = "";
                                    string query_delete_existing_fetransactions = "";
                                    string query_insert_fees_already_setup = "";

                                    // A split remainder is inserted as type 499. The variable
                                    // IsBeenDeleted holds the text 'T' and fills the FeeStatus
                                    // position of those inserts.
                                    int transaction_type = 499;
                                    string IsBeenDeleted = "'T'";


                                    for (int b = 0; b < dt_student_fee_payment_transactions_being_moved.Rows.Count; b++)
                                    {
                                        int fee_charge_no = Convert.ToInt32(dt_student_fee_payment_transactions_being_moved.Rows[b]["AutoSequenceID"]);
                                        int fee_charge_amount = Convert.ToInt32(dt_student_fee_payment_transactions_being_moved.Rows[b]["Amount"]);
                                        int fee_trans_type = Convert.ToInt32(dt_student_fee_payment_transactions_being_moved.Rows[b]["TransactionType"]);

                                        string query_find_payment = "ChargeID = " + fee_charge_no;
                                        DataRow[] student_fee_transactions_being_moved = dt_student_fee_transactions_being_moved.Select(query_find_payment);

                                        if (student_fee_transactions_being_moved.Length > 0)
                                        {
                                            int existing_payments = 0;

                                            foreach (DataRow dr_inner in student_fee_transactions_being_moved)
                                            {
                                                int existing_fee_payment_amount = Convert.ToInt32(dr_inner["PaymentAmount"]);

                                                existing_payments = existing_payments + existing_fee_payment_amount;
                                            }

                                            // Payments are summed per charge and added to the
                                            // charge amount. For a charge of -1000 with payments
                                            // of 300 the remainder is -700. The old charge is set
                                            // to -300, and the new contact gets a type 499 row of
                                            // -700. A remainder of zero or more leaves the charge
                                            // with the old contact.
                                            int remaining_fee_charge = fee_charge_amount + existing_payments;
                                            if (remaining_fee_charge < 0)
                                            {
                                                int new_payment_amount = fee_charge_amount + ((remaining_fee_charge) * -1);
                                                string transfer_comment = "'Transferred charge balance from previous to current Fee Contact.'";

                                                query_insert_current_fee_balance_for_existing_fefetransactions = query_insert_current_fee_balance_for_existing_fefetransactions + "UPDATE " + ContactFeeTransactions_table_name_specified_school_year + " SET Amount = " + new_payment_amount + " , Comment = " + transfer_comment + " WHERE AutoSequenceID = " + fee_charge_no + " AND FamRefNum = " + current_FamRefNum2 + ";";
                                                query_insert_fees_already_setup = query_insert_fees_already_setup + "INSERT INTO " + ContactFeeTransactions_table_name_specified_school_year + " (FamRefNum, TransactionDate, StuRefNum, Amount, TransactionType, FeeStatus, Comment, CourseNum, FeeDueDate, IsBeenDeleted, CheckNumber, PaymentTransactionID, UserName, UpdateDate) " +
                                                    "VALUES (" + updated_FamRefNum2 + ", NOW(), " + pStuRefNum + ", " + remaining_fee_charge + ", " + transaction_type + ", " + IsBeenDeleted + ", " + transfer_comment + ", NULL, NULL, 0, NULL, NULL, '" + username + "', NOW());";
                                            }
                                        }
                                        else
                                        {
                                            // A charge with no payments is deleted from the old
                                            // contact. It is inserted for the new contact with its
                                            // full amount and its original transaction type.
                                            query_delete_existing_fetransactions = query_delete_existing_fetransactions + "DELETE FROM " + ContactFeeTransactions_table_name_specified_school_year + " WHERE AutoSequenceID = " + fee_charge_no + " AND FamRefNum = " + current_FamRefNum2 + ";";

                                            string transfer_comment = "'Transferred charge from previous to current Fee Contact.'";

                                            query_insert_fees_already_setup = query_insert_fees_already_setup + "INSERT INTO " + ContactFeeTransactions_table_name_specified_school_year + " (FamRefNum, TransactionDate, StuRefNum, Amount, TransactionType, FeeStatus, Comment, CourseNum, FeeDueDate, IsBeenDeleted, CheckNumber, PaymentTransactionID, UserName, UpdateDate) " +
                                                        "VALUES (" + updated_FamRefNum2 + ", NOW(), " + pStuRefNum + ", " + fee_charge_amount + ", " + fee_trans_type + ", " + IsBeenDeleted + ", " + transfer_comment + ", NULL, NULL, 0, NULL, NULL, '" + username + "', NOW());";
                                        }
                                    }

                                    if ((query_insert_current_fee_balance_for_existing_fefetransactions != "") || (query_delete_existing_fetransactions != "") || (query_insert_fees_already_setup != ""))
                                    {
                                        // The inserts run before the deletes and the amount
                                        // updates, all in one transaction. The call is skipped
                                        // when no statement was generated.
                                        DataAccess.RunNonQueryTransaction(query_insert_fees_already_setup + query_delete_existing_fetransactions + query_insert_current_fee_balance_for_existing_fefetransactions);
                                    }
                                }


                                // Fee contact added: this reverses the removal case. The student's
                                // own charges and payments are copied to the new fee contact, and
                                // the student-side rows are then removed or flagged.
                                if ((current_FamRefNum2 == "") && (updated_FamRefNum2 != ""))
                                {
                                    DataTable dt_student_fee_payment_transactions_being_moved = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT sfp.PaymentID , sfp.ChargeID , sfp.PaymentAmount FROM " + StudentFeePayments_table_name_specified_school_year + " sfp JOIN " + StudentFeeTransactions_table_name_specified_school_year + " sft WHERE sft.StuRefNum = " + pStuRefNum + " AND sfp.IsBeenDeleted = 0 AND sft.IsBeenDeleted = 0;");
                                    DataTable dt_student_fee_charges_being_moved = DataAccess.RunSqlQuerywithDataTable("SELECT AutoSequenceID, TransactionDate, StuRefNum, Amount, TransactionType, 'T' AS FeeStatus, Comment, CourseNum, FeeDueDate, IsBeenDeleted, CheckNumber, PaymentTransactionID, UserName, NOW() FROM " + StudentFeeTransactions_table_name_specified_school_year + " WHERE StuRefNum = " + pStuRefNum + " AND TransactionType >= 499 AND IsBeenDeleted = 0;");
                                    DataTable dt_student_fee_payments_being_moved = DataAccess.RunSqlQuerywithDataTable("SELECT AutoSequenceID, TransactionDate, StuRefNum, Amount, TransactionType, FeeStatus, Comment, CourseNum, FeeDueDate, IsBeenDeleted, CheckNumber, PaymentTransactionID, UserName, NOW() FROM " + StudentFeeTransactions_table_name_specified_school_year + " WHERE StuRefNum = " + pStuRefNum + " AND TransactionType = 0 AND IsBeenDeleted = 0;");

                                    for (int al = 0; al < dt_student_fee_charges_being_moved.Rows.Count; al++)
                                    {
                                        int original_charge_AutoSequenceID = Convert.ToInt32(dt_student_fee_charges_being_moved.Rows[al]["AutoSequenceID"]);
                                        int original_charge_transaction_type = Convert.ToInt32(dt_student_fee_charges_being_moved.Rows[al]["TransactionType"]);
                                        string original_charge_transaction_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(dt_student_fee_charges_being_moved.Rows[al]["TransactionDate"].ToString());
                                        int original_charge_amount = Convert.ToInt32(dt_student_fee_charges_being_moved.Rows[al]["Amount"]);

                                        string original_charge_FeeStatus = dt_student_fee_charges_being_moved.Rows[al]["FeeStatus"].ToString();
                                        if (original_charge_FeeStatus == "") { original_charge_FeeStatus = "NULL"; } else { original_charge_FeeStatus = "'" + original_charge_FeeStatus + "'"; }


                                        string original_charge_Comment = dt_student_fee_charges_being_moved.Rows[al]["Comment"].ToString();
                                        if (original_charge_Comment == "") { original_charge_Comment = "NULL"; } else { original_charge_Comment = "'" + GalmeNia.Common_thread_safe.StringCleaner(original_charge_Comment) + "'"; }

                                        string original_charge_CourseNum = dt_student_fee_charges_being_moved.Rows[al]["CourseNum"].ToString();
                                        if (original_charge_CourseNum == "") { original_charge_CourseNum = "NULL"; } else { original_charge_CourseNum = "'" + original_charge_CourseNum + "'"; }

                                        string original_charge_FeeDueDate = dt_student_fee_charges_being_moved.Rows[al]["FeeDueDate"].ToString();
                                        if (original_charge_FeeDueDate == "") { original_charge_FeeDueDate = "NULL"; } else { original_charge_FeeDueDate = "'" + GalmeNia.Common_thread_safe.ReformatDateForMySQL(original_charge_FeeDueDate) + "'"; }

                                        string original_charge_CheckNumber = dt_student_fee_charges_being_moved.Rows[al]["CheckNumber"].ToString();
                                        if (original_charge_CheckNumber == "") { original_charge_CheckNumber = "NULL"; } else { original_charge_CheckNumber = "'" + GalmeNia.Common_thread_safe.StringCleaner(original_charge_CheckNumber) + "'"; }

                                        string original_charge_PaymentTransactionID = dt_student_fee_charges_being_moved.Rows[al]["PaymentTransactionID"].ToString();
                                        if (original_charge_PaymentTransactionID == "") { original_charge_PaymentTransactionID = "NULL"; } else { original_charge_PaymentTransactionID = "'" + original_charge_PaymentTransactionID + "'"; }




                                        long new_charege_AutoSequenceID = DataAccess.RunInsertTranReturnIdentity("INSERT INTO " + ContactFeeTransactions_table_name_specified_school_year + " (FamRefNum, TransactionDate, StuRefNum, Amount, TransactionType, FeeStatus, Comment, CourseNum, FeeDueDate, IsBeenDeleted, CheckNumber, PaymentTransactionID, UserName, UpdateDate) " +
                                                                           "VALUES (" + updated_FamRefNum2 + ", '" + original_charge_transaction_date + "', " + pStuRefNum + ", " + original_charge_amount + ", " + original_charge_transaction_type + ", " + original_charge_FeeStatus + ", " + original_charge_Comment + ", " + original_charge_CourseNum + ", " + original_charge_FeeDueDate + ", 0, " + original_charge_CheckNumber + ", " + original_charge_PaymentTransactionID + ", '" + username + "', NOW());");




                                        string query_find_payment = "ChargeID = " + original_charge_AutoSequenceID;
                                        DataRow[] student_fee_transactions_being_moved = dt_student_fee_payment_transactions_being_moved.Select(query_find_payment);

                                        foreach (DataRow dr in student_fee_transactions_being_moved)
                                        {
                                            int original_charge_PaymentID_old = Convert.ToInt32(dr["PaymentID"]);
                                            int original_charge_PaymentAmount = Convert.ToInt32(dr["PaymentAmount"]);

                                            string query_find_payment2 = "AutoSequenceID = " + original_charge_PaymentID_old;
                                            DataRow[] that_payment = dt_student_fee_payments_being_moved.Select(query_find_payment2);

                                            if (that_payment.Length > 0)
                                            {
                                                // Each copied payment takes its FeeStatus and
                                                // CheckNumber from the payment row itself. It is
                                                // stored under the contact with StuRefNum 0 and type
                                                // 0 and then linked to the new charge.
                                                original_charge_FeeStatus = that_payment[0]["FeeStatus"].ToString();
                                                if (original_charge_FeeStatus == "") { original_charge_FeeStatus = "NULL"; } else { original_charge_FeeStatus = "'" + original_charge_FeeStatus + "'"; }

                                                original_charge_CheckNumber = that_payment[0]["CheckNumber"].ToString();
                                                if (original_charge_CheckNumber == "") { original_charge_CheckNumber = "NULL"; } else { original_charge_CheckNumber = "'" + GalmeNia.Common_thread_safe.StringCleaner(original_charge_CheckNumber) + "'"; }


                                                long original_payment_PaymentID = DataAccess.RunInsertTranReturnIdentity("INSERT INTO " + ContactFeeTransactions_table_name_specified_school_year + " (FamRefNum, TransactionDate, StuRefNum, Amount, TransactionType, FeeStatus, Comment, CourseNum, FeeDueDate, IsBeenDeleted, CheckNumber, PaymentTransactionID, UserName, UpdateDate) " +
                                                                                                "VALUES (" + updated_FamRefNum2 + ", '" + original_charge_transaction_date + "', " + 0 + ", " + original_charge_PaymentAmount + ", " + 0 + ", " + original_charge_FeeStatus + ", " + original_charge_Comment + ", " + original_charge_CourseNum + ", " + original_charge_FeeDueDate + ", 0, " + original_charge_CheckNumber + ", " + original_charge_PaymentTransactionID + ", '" + username + "', NOW());");
                                                DataAccess.RunNonQueryTransaction("INSERT INTO " + ContactFeePayments_table_name_specified_school_year +
                                                                           " VALUES (" + original_payment_PaymentID + ", " + new_charege_AutoSequenceID + " , " + original_charge_PaymentAmount + ", 0);");

                                            }
                                        }
                                    }

                                    //This takes care of cases where there is no charge associated with the payment.
                                    for (int dd = 0; dd < dt_student_fee_payments_being_moved.Rows.Count; dd++)
                                    {
                                        int original_payment_AutoSequenceID = Convert.ToInt32(dt_student_fee_payments_being_moved.Rows[dd]["AutoSequenceID"]);
                                        int original_payment_transaction_type = Convert.ToInt32(dt_student_fee_payments_being_moved.Rows[dd]["TransactionType"]);
                                        string original_payment_transaction_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(dt_student_fee_payments_being_moved.Rows[dd]["TransactionDate"].ToString());
                                        int original_payment_amount = Convert.ToInt32(dt_student_fee_payments_being_moved.Rows[dd]["Amount"]);

                                        string original_payment_FeeStatus = dt_student_fee_payments_being_moved.Rows[dd]["FeeStatus"].ToString();
                                        if (original_payment_FeeStatus == "") { original_payment_FeeStatus = "NULL"; } else { original_payment_FeeStatus = "'" + original_payment_FeeStatus + "'"; }


                                        string original_payment_Comment = dt_student_fee_payments_being_moved.Rows[dd]["Comment"].ToString();
                                        if (original_payment_Comment == "") { original_payment_Comment = "NULL"; } else { original_payment_Comment = "'" + GalmeNia.Common_thread_safe.StringCleaner(original_payment_Comment) + "'"; }

                                        string original_payment_CourseNum = dt_student_fee_payments_being_moved.Rows[dd]["CourseNum"].ToString();
                                        if (original_payment_CourseNum == "") { original_payment_CourseNum = "NULL"; } else { original_payment_CourseNum = "'" + original_payment_CourseNum + "'"; }

                                        string original_payment_FeeDueDate = dt_student_fee_payments_being_moved.Rows[dd]["FeeDueDate"].ToString();
                                        if (original_payment_FeeDueDate == "") { original_payment_FeeDueDate = "NULL"; } else { original_payment_FeeDueDate = "'" + GalmeNia.Common_thread_safe.ReformatDateForMySQL(original_payment_FeeDueDate) + "'"; }

                                        string original_payment_CheckNumber = dt_student_fee_payments_being_moved.Rows[dd]["CheckNumber"].ToString();
                                        if (original_payment_CheckNumber == "") { original_payment_CheckNumber = "NULL"; } else { original_payment_CheckNumber = "'" + GalmeNia.Common_thread_safe.StringCleaner(original_payment_CheckNumber) + "'"; }

                                        string original_payment_PaymentTransactionID = dt_student_fee_payments_being_moved.Rows[dd]["PaymentTransactionID"].ToString();
                                        if (original_payment_PaymentTransactionID == "") { original_payment_PaymentTransactionID = "NULL"; } else { original_payment_PaymentTransactionID = "'" + original_payment_PaymentTransactionID + "'"; }


                                        string query_find_payment = "PaymentID = " + original_payment_AutoSequenceID;
                                        DataRow[] student_fee_transactions_being_moved = dt_student_fee_payment_transactions_being_moved.Select(query_find_payment);

                                        // Student payments that no link points to are copied to
                                        // the new contact with their own type and this student's
                                        // StuRefNum.
                                        if (student_fee_transactions_being_moved.Length == 0)
                                        {
                                            DataAccess.RunNonQueryTransaction("INSERT INTO " + ContactFeeTransactions_table_name_specified_school_year + " (FamRefNum, TransactionDate, StuRefNum, Amount, TransactionType, FeeStatus, Comment, CourseNum, FeeDueDate, IsBeenDeleted, CheckNumber, PaymentTransactionID, UserName, UpdateDate) " +
                                                                               "VALUES (" + updated_FamRefNum2 + ", '" + original_payment_transaction_date + "', " + pStuRefNum + ", " + original_payment_amount + ", " + original_payment_transaction_type +
                                                                                     ", " + original_payment_FeeStatus + ", " + original_payment_Comment + ", " + original_payment_CourseNum + ", " + original_payment_FeeDueDate +
                                                                                     ", 0, " + original_payment_CheckNumber + ", " + original_payment_PaymentTransactionID + ", '" + username + "', NOW());");
                                        }
                                    }


                                    //Original query incorrectly deleted payments that weren't used on these charges.
                                    string query_delete_from_fees = "DELETE FROM " + StudentFeePayments_table_name_specified_school_year + " WHERE PaymentID IN (SELECT AutoSequenceID FROM " + StudentFeeTransactions_table_name_specified_school_year + " WHERE StuRefNum = " + pStuRefNum + " AND TransactionType = 0 AND IsBeenDeleted = 0);";
                                    // The cleanup removes the links of this student's type 0
                                    // payments and deletes rows without a PaymentTransactionID.
                                    // Payments that carry one are kept but flagged IsBeenDeleted =
                                    // 1. All three statements run in one transaction.
                                    string query_delete_old_location_from_fee_transactions_table = "DELETE FROM " + StudentFeeTransactions_table_name_specified_school_year + " WHERE StuRefNum = " + pStuRefNum + " AND (TransactionType >= 499 OR TransactionType = 0) AND PaymentTransactionID IS NULL AND IsBeenDeleted = 0;";
                                    string query_update_import_comment_payments_to_be_deleted = "UPDATE " + StudentFeeTransactions_table_name_specified_school_year + " SET IsBeenDeleted = 1 WHERE StuRefNum = " + pStuRefNum + " AND TransactionType = 0 AND PaymentTransactionID IS NOT NULL;";

                                    DataAccess.RunNonQueryTransaction(query_delete_from_fees + query_delete_old_location_from_fee_transactions_table + query_update_import_comment_payments_to_be_deleted);
                                }
                            }
                        }
                    }
                }

                // The renumbering runs last, in its own transaction. Afterwards pStuRefNum takes
                // the new value, so the log line and all the reloads below use the new number.
                if (change_sturefnum_sql != "")
                {
                    DataAccess.RunNonQueryTransaction(change_sturefnum_sql);
                    SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(), "StuRefNum is changing from " + pStuRefNum + " to " + stu_ref_num + ".");
                    pStuRefNum = stu_ref_num;
                }

                if (GalmeNia.Common_thread_safe.IsInterestingRalvoBexStudent(pStuRefNum, student_update_event_school_year))
                {
                    //RalvoBex event text is specifically formatted - don't change for now.
                    if (state_id != hdn_state_id_original.Value)
                    {
                        // RalvoBex events are sent only for students IsInterestingRalvoBexStudent
                        // accepts. The StudentExpanded event is sent only when state_id differs
                        // from hdn_state_id_original, while the Student event is sent every time.
                        PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent_realTime(student_update_event_mysql_connection, "UPDATE", "StudentExpanded", true, state_id, pStuRefNum, username, student_update_event_school_year, "Student Data (state ID edited): ");
                    }
                    PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent_realTime(student_update_event_mysql_connection, "UPDATE", "Student", true, state_id, pStuRefNum, username, student_update_event_school_year, "Student Data: ");
                }

                if (grade_changing)
                {
                    // A grade change can alter which grades the list filter offers, so LoadGrades
                    // runs before the filter is adjusted.
                    LoadGrades();
                }

                // A move into or out of grade 98 switches the list filter to Adults or to All, so
                // the saved record is still in the rebuilt list.
                if ((grade == "98") && (ddl_grades.SelectedValue != "Adults"))
                {
                    ddl_grades.SelectedValue = "Adults";
                }
                else if ((grade != "98") && (ddl_grades.SelectedValue == "Adults"))
                {
                    ddl_grades.SelectedValue = "All";
                }

                // LoadStudents rebuilds the list. Its return value is selected only when a grade
                // change happened under a specific grade filter. In the other cases the student's
                // own StudentID from the form is reselected.
                string newStuid = LoadStudents();

                if (grade_level == "All")
                {
                    wc_students.SelectedValue = student_id; //STOP full reloading list while saving.
                }
                else if (grade_changing) //STOP full reloading list while saving unless grade is changed.
                {
                    wc_students.SelectedValue = newStuid;
                }
                else
                {
                    wc_students.SelectedValue = student_id; //STOP full reloading list while saving.
                }

                // The log label uses a dash: a year ending in 24 gives "24-25".
                string current_school_year_as_string_for_new_student_file = string.Format("{0:00}-{1:00}", (current_school_year % 100), ((current_school_year + 1) % 100));

                SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildGeneralLogPath(), "Student updated for StuRefNum " + pStuRefNum + " in " + current_school_year_as_string_for_new_student_file);

                // The saved record is reloaded from the database before the contact, bus and
                // service hour sections are refreshed.
                LoadStudentInfo();

                //Update Direct Admissions option visibility.
                ph_direct_admissions.Visible = BririVio.Wisconsin.IsDAWReadyForTheYear(current_school_year) && (ddl_student_grade.SelectedValue == "11" || ddl_student_grade.SelectedValue == "12") && BririVio.Wisconsin.IsDawEnabled(student_update_event_mysql_connection, student_update_event_school_year, out bool is_daw_enabled);


                StudentOrAdultRecord();

                //Load student/adult contact data and populate the checks/buttons in the Contact tab
                LoadStudentContacts();
                CheckForExistingContactTypes();
                LoadContact();

                //Refresh the Bus Info in the contact/address tab.
                LoadServiceHoursForStudent();
            }
            else
            {
                //A concurrency issue has been found.  Please check the records before updating.
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);

                // On a concurrency conflict nothing is written. The form and each tab are reloaded
                // from the database, so the user sees the other change before saving again.
                LoadStudentInfo();

                // This branch takes the SQL year from Session["currentSQLYear"] for the direct
                // admissions check instead of building it from the school year.
                string current_sql_year   = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();

                MySqlConnection student_update_event_mysql_connection = new MySqlConnection(DataAccess.ConnectionString());

                // Direct admissions shows only for grades 11 and 12, and only when DAW is ready
                // for the year and enabled. The && chain stops before the IsDawEnabled database
                // call as soon as an earlier test fails.
                ph_direct_admissions.Visible = BririVio.Wisconsin.IsDAWReadyForTheYear(current_school_year) && (ddl_student_grade.SelectedValue == "11" || ddl_student_grade.SelectedValue == "12") && BririVio.Wisconsin.IsDawEnabled(student_update_event_mysql_connection, current_sql_year, out bool is_daw_enabled);

                StudentOrAdultRecord();

                //Load student/adult contact data and populate the checks/buttons in the Contact tab
                LoadStudentContacts();
                CheckForExistingContactTypes();
                LoadContact();


                // The bus, program history, lunch, special education, enrollment, digital equity
                // and service hour sections are reloaded too. The early return then skips the
                // common tail below.
                LoadStudentBusInfo();
                LoadBusInfo();
                DisplayProgramHistory();
                LoadStudentLunchTransactions();
                LoadSpecialEdHistory();
                LoadEnrollment();

                LoadDigitalEquity();
                LoadServiceHoursForStudent();
                return;
            }
        }
        else
        // only if we load id 0 in updatepanel to create a new student
        {
            //*******************************************//
            //*******************************************//
            //                NEW STUDENT.                 //  (For Adults and K-12 because grade is a parameter that is used to manage pricings groups.).
            //*******************************************//
            //*******************************************//

            long stuid = 0;
            int homeschooldate, studentid;
            int search3DigitRecord;

            // A new StuRefNum is found by decoding every existing number into a sequence value,
            // taking the highest one, and encoding the next free value.
            DataTable dt_existing_records = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + students_table_name + ";");

            if (dt_existing_records.Rows.Count > 0)
            {
                int most_significant_digit = 0;
                for (int i = 0; i < dt_existing_records.Rows.Count; i++)
                {
                    Int64 existing_record = Convert.ToInt64(dt_existing_records.Rows[i]["StuRefNum"]);

                    // For an existing 5249017: 5249017 / 1000000 = 5, and (5249017 / 1000) % 10 =
                    // 9. The significant digit is 9 - 9 = 0, so the sequence value is 0 * 4290 + 5
                    // = 5.
                    int existing_record_3_digit = Convert.ToInt32(existing_record / 1000000);
                    int existing_record_unsig_digit = (Convert.ToInt32(existing_record / 1000)) % 10;

                    // A thousands digit of 0 is read as 9, so such a number decodes with
                    // significant digit 0, like one whose thousands digit is 9.
                    if (existing_record_unsig_digit == 0)
                    {
                        existing_record_unsig_digit = 9;
                    }

                    int existing_record_sig_digit = 9 - existing_record_unsig_digit;
                    int existing_record_3_digit_number = (existing_record_sig_digit * 4290) + existing_record_3_digit;

                    if (existing_record_3_digit_number > most_significant_digit)
                    {
                        most_significant_digit = existing_record_3_digit_number;
                    }
                }

                // The search starts one past the highest sequence value found, or at 1 when the
                // students table is empty.
                search3DigitRecord = most_significant_digit + 1;
            }
            else
            {
                search3DigitRecord = 1;
            }

            int outer_limit_max = 9;

            bool bExists;

            do
            {
                // Sequence value n is encoded as outer = n / 4290, thousands digit 9 - outer and
                // leading part n % 4290, where a leading part of 0 becomes 1. An outer digit above
                // 9, that is any n of 42900 or more, throws.
                int outer_digit = (search3DigitRecord / 4290);
                if (outer_digit > outer_limit_max)
                {
                    throw new System.Exception("It appears you have more than 38610 students.  Please call zenretix for help in expanding your database.");
                }

                int unsig_digit = 9 - outer_digit;
                int inner_digit = (search3DigitRecord) % 4290;
                if (inner_digit == 0)
                {
                    inner_digit = 1;
                }

                // studentid here is a three-digit building suffix: (lic_Number + lic_BldgIndex) %
                // 1000, taken from the building spec at index 1.
                studentid = (Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(1).lic_Number) + Lic_Specs.GetABuildingSpecsByIndex(1).lic_BldgIndex) % 1000;


                // With n = 5, (lic_yearAsOfFall + 1) % 100 = 24 and suffix 17: 240000 + 9000 + 17
                // = 249017, and stuid = 5 * 1000000 + 249017 = 5249017. That decodes back to 5 as
                // shown above.
                homeschooldate = ((((Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(1).lic_yearAsOfFall) + 1) % 100) * 10000) + (unsig_digit * 1000) + studentid);
                stuid = (Convert.ToInt64(inner_digit) * 1000000) + homeschooldate;

                // A number already present in the database moves the search one step forward, and
                // the loop encodes and checks again.
                bExists = NorleTro.Student.StuRefNumExistsInDB(stuid);

                if (bExists)
                {
                    search3DigitRecord = search3DigitRecord + 1;
                }

            } while (bExists);

            int IDNum = 0;
            // The visible StudentID comes separately from CreateNewStudentID, using grade and
            // kindergarten group, and is independent of StuRefNum.
            IDNum = CreateNewStudentID(IDNum, grade, kindergarden);

            hidden_StuRefNum = stuid.ToString();

            string ScheduleGrades_table_name = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");

            // Each table the new number will be written to goes through
            // CheckAndClearTableBeforeCreatingNewStudent first. The WI enrollment history is
            // included only for WI buildings, and the schedule tables only when the building is
            // not attendance-only.
            SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(students_table_name, stuid.ToString());
            SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(incidents_table_name, stuid.ToString());
            SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(removals_table_name, stuid.ToString());
            SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(StudentLunch_table_name, stuid.ToString());

            if (Lic_Specs.CurrentBuildingSpecs().lic_State == "WI")
            {
                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(EnrollmentHistory_WI_table_name, stuid.ToString());
            }

            if (!Lic_Specs.CurrentBuildingSpecs().lic_ATTENDANCE_ONLY)
            {
                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(ScheduleGrades_table_name, stuid.ToString());
                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(ScheduleGradesOther_table_name, stuid.ToString());
            }

            SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(student_contact_ref_table_name, stuid.ToString());
            SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(student_contact_ref_other_table_name, stuid.ToString());
            SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(attlastlocation_table_name, stuid.ToString());

            // The students row is created with INSERT ... SET, using the same fragments as the
            // update path plus StudentID and StuRefNum. Everything stays in one string so it can
            // share a transaction.
            string insert_new_student_table =
                "INSERT INTO " + students_table_name + " " +
                "SET " +
                "StudentID=" + IDNum + ", " +
                "StuRefNum=" + stuid + ", " +

                "LastName=" + lastname + ", " +
                "FirstName=" + firstname + ", " +
                "MiddleName=" + middlename + ", " +
                "SuffixName=" + suffixname + ", ";

            //************** START Student Database Class - Legal Name Changed in the year botween 2018-2019 and beyond. ***************//
            insert_new_student_table +=
                $"LegalLastName={legal_name_last_name_sql}, LegalFirstName={legal_name_first_name_sql}, LegalMiddleName={legal_name_middle_name_sql}, LegalSuffixName={legal_name_suffix_name_sql}, ";
            //*************** END Student Database Class - Legal Name Changed in the year botween 2018-2019 and beyond. ****************//

            insert_new_student_table +=
                "EllPlacementDate=" + placement_date + ", " +
                "EllExitDate=" + exit_date + ", " +

                "LockerNumber=" + locker + ", " +
                "LockerCombination=" + combo + ", " +
                "SocialSecurityNumber=" + ssn + ", " +
                "BusNumber='" + bus + "', " +

                "Homeroom=" + advisor + ", " +
                "Homeroom2=" + advisor2 + ", " +
                "Grade=" + grade + ", " +
                "TagNumber=" + tag + ", " +

                "AdultPriceGroupID=" + price_group + ", " +
                "Gender='" + gender + "', " +
                "KindergartenGroup=" + kindergarden + ", " +

                "ResidentStatus=" + resident_status + ", " +
                "ResidentDistrict=" + resident_district + ", " +
                "AttendingDistrict=" + attending_district + ", " +
                "AccountableBuilding=" + accountable_building + ", " +
                "WslsSchool=" + wsls_school + ", " +
                "Transported=" + transported + ", " +

                "IsMember=" + active + ", " +
                "IsIncludeInStateReporting=" + include_in_state_reporting + ", " +
                "IsStateAssessmentTypeAlternate=" + alternate_assessment_type + ", " +
                "IsOptedOutOfAddressSend=" + send_to_opt_out + ", " +

                "IsRanked=" + rank + ", " +

                "IsGifted=" + gifted_talented + ", " +
                "IsRepeatGrade=" + repeat_grade + ", " +

                "LepPart=" + ell_lep + ", " +
                "EllServed='" + ell_served + "', " +
                "LiepMonitorYear='" + liep_monitor_year + "', " +
                "LiepLanguageInstructionProgram='" + liep_language_instruction_program + "', " +
                "LiepAssessment='" + liep_assessment + "', " +
                "LiepAssessmentYear='" + liep_assessment_year + "', " +
                "LiepServicesPrimaryIndicator = " + liep_services_primary_indicator + ", " +

                "Race=" + race + ", " +

                "IncludeInAttendance=" + include_in_attendance + ", " +
                "IncludeInAttendanceSummer=" + include_in_attendance_summer + ", " +

                "DateOfBirth=" + birth_date + ", " +
                "DBBuildingNumber=" + db_building_number + ", " +
                "BuildingNumber=" + state_reporting_building_number + ", " +

                "MN_TitleOneParticipation=" + title_one_reading_participant + ", " +
                "IsSpecialEducation=" + special_ed_check + ", " +
                "EarlyIntServCheck=" + early_intervening_services_check + " , " +

                "SpecialEducationDate=" + special_ed_date + ", " +
                "IepValue=" + iep_value + ", " +
                "IepDate=" + iep_date + ", " +
                "IepEndDate=" + iep_end_date + ", " +
                "SpecialEdExitDate=" + special_ed_end_date + ", " +
                "EarlyInterveningServicesDate=" + early_intervening_services_date + ", " +
                "SpecialEdFapeResponsibleSchool=" + fape_responsible_school + ", " +

                "PrimaryDisability=" + primary_disability + ", " +
                "SD_MultipleDisability1=" + secondary_disability_1 + ", " +
                "SD_MultipleDisability2=" + secondary_disability_2 + ", " +
                "SD_MultipleDisability3=" + secondary_disability_3 + ", " +
                "SD_MultipleDisability4=" + secondary_disability_4 + ", " +
                "SD_MultipleDisability5=" + secondary_disability_5 + ", " +

                "EducationEnvironment=" + educational_environment + ", " +

                "TestStatus='" + test_status + "', " +

                "Credential=" + credential + ", " +

                "ReasonOutOfDistrict='" + reason_out_of_district + "', " +
                "ThirdParty='" + third_party + "', " +
                "ThirdPartyDate=" + third_party_date + ", " +

                "PayerType='" + payer + "', " +
                "PayerDistrictNum=" + payer_district + ", " +

                "ExpectedTransferEducationOrganization=" + resident_education_organization + ", " +
                "ExpectedTransferSchool=" + expected_transfer_school + ", " +

                "Visa=" + visa + ", " +

                "ResidentEducationOrganization=" + pwcp_resident_education_organization + ", " +

                "CompletedTerm=" + completed_term + ", " +
                "Promotion=" + promotion + ", " +

                "IsParentPlacedPrivateCheck=" + is_parentally_placed_private_check + ", " +

                "IsInHonorRoll=" + honor_roll + ", " +
                "IsDirectAdmissions=" + direct_admissions + ", " +
                "Homeless=" + homeless + ", " +
                "IsTitle3=" + title_three + ", " +

                "IsHas504Plan=" + _504_plan_check + ", " +
                "Has504PlanDate=" + _504_plan_date + ", " +

                "IsSpecialConsiderations=" + special_considerations + ", " +
                "IsPrivateSchoolChoiceProgramParticipant=" + private_school_choice_participant + ", " +

                "YearsInUSSchools='" + years_in_us_schools + "' , " +
                "LanguageISO='" + language + "' , " +

                "UpdateUsername='" + username + "', UpdateDate=NOW();"; //generate student table INSERT sql statement





            // The contact-other row of a new student always includes StudentPassword. It is ''
            // when passwords_Privs is 3 or when the box is blank.
            string student_contact_update_sql_insert =
                "INSERT INTO " + student_contact_ref_other_table_name +
                " SET " +
                "StuRefNum=" + stuid + ", " +

                "Comments=" + comment + ", " +
                "ConfidentialComments=" + confidential_comment + ", " +


                "IsMultipleBirth=" + multiple_birth + ", " +
                "Birthplace=" + birth_place + ", " +
                "BirthCounty='" + birth_county + "', " +
                "LastSchoolAttended=" + last_school_attended + ", " +
                "GraduationDate=" + graduation_date + ", " +
                "EntryDateDistrict=" + entry_date_district + ", " +
                "EntryDateSchool=" + entry_date_school + ", " +
                "MigrantDate=" + migrant_date + ", " +
                "ImmigrantDate=" + immigrant_date + ", " +
                "BirthCountry='" + birth_country + "' , " +
                "BirthState='" + birth_state + "' , " +
                "IsImmigrant=" + immigrant + ", " +
                "Migrant=" + migrant + ", " +
                "Username=" + stu_uname + ", " +
                "StudentPassword=" + txt_temp_password + ", " +
                "EmailAddress=" + email + ", " +
                "EmailAddress2=" + email2 + ", " +
                "LicensePlateNumber=" + license_plate_number + ", " +
                "CellPhoneNumber = " + cell + ", " +
                "SMS_Gateway = " + sms_email + ", " +
                "IsSMS = " + phone_sms + ", " +
                "IsEmergency = " + phone_emergency + ", " +
                "IsStudentRelated = " + phone_student + ", " +
                "IsGeneralInfo = " + phone_general + ", " +
                "MessageCenterLang = '" + msg_language + "', " +
                "ImmigrantFrom=" + immigrant_from + ", " +

                "EthnicityHispanic=" + ethnicity_hispanic + ", " +
                "EthnicityIndian=" + ethnicity_indian + ", " +
                "EthnicityAsian=" + ethnicity_asian + ", " +
                "EthnicityBlack=" + ethnicity_black + ", " +
                "EthnicityPacificIslander=" + ethnicity_pacific + ", " +
                "EthnicityWhite=" + ethnicity_white + ", " +

                "MarssAlternateID=" + marss_alternate_id + ", " +

                "IsIneligibleActivityEntry=" + ineligible_activity_entry + ", " +
                "IsIneligibleActivityParticipation=" + ineligible_activity_participation + ", " +
                "IneligibleActivityComments=" + ineligible_activity_comments + ", " +

                "StateId=" + state_id + ", " +

                "BirthSex = " + birth_sex + ", " +

                "UpdateDate=NOW();"; //generate student table INSERT sql statement




            // Default companion rows for the new number: lunch status P with charges allowed,
            // zeroed earned, attempted and grade point totals, and last location 0.
            string log_file_input = "INSERT INTO " + StudentLunch_table_name + "(StuRefNum, LunchStatus, IsAllowedCharges, UpdateUsername, UpdateDate) VALUES (" + stuid.ToString() + ", 'P', 1,'" + username + "', NOW()); " +
                                                "INSERT INTO " + ScheduleGradesOther_table_name + "(StuRefNum, Earned, Attempted, GradePoints, PrevNumRaisedGrades, UpdateUsername, UpdateDate) VALUES (" + stuid.ToString() + ", 0.000000, 0.000000, 0.000000, 0, '" + username + "', NOW()); " +
                                                "INSERT INTO " + attlastlocation_table_name + " (StuRefNum, LastLocation, UpdateUsername, UpdateDate) VALUES (" + stuid.ToString() + ", 0, '" + username + "', NOW());";

            // The student row, the contact-other row and the default rows are created in one
            // transaction.
            DataAccess.RunNonQueryTransaction(
            insert_new_student_table + student_contact_update_sql_insert + log_file_input);


            MySqlConnection student_update_event_mysql_connection2 = new MySqlConnection(DataAccess.ConnectionString());
            string student_update_event_school_year2 = string.Format("{0:00}{1:00}", (current_school_year % 100), ((current_school_year + 1) % 100));

            string log_new_student_message = "New student created StuRefNum " + stuid.ToString();
            // Every new student is written to the warning log with its generated StuRefNum.
            SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(), log_new_student_message);

            if (GalmeNia.Common_thread_safe.IsInterestingRalvoBexStudent(pStuRefNum, student_update_event_school_year2))
            {
                //RalvoBex event text is specifically formatted - don't change for now.
                if (state_id != hdn_state_id_original.Value)
                {
                    PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent_realTime(student_update_event_mysql_connection2, "UPDATE", "StudentExpanded", true, state_id, hidden_StuRefNum, username, student_update_event_school_year2, "Student Data (state ID edited): ");
                }
                PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent_realTime(student_update_event_mysql_connection2, "UPDATE", "Student", true, state_id, hidden_StuRefNum, username, student_update_event_school_year2, "Student Data: ");
            }

            // The enrollment record for the new student is created outside the transaction, with
            // true as the third argument. The next-year copy calls it with false.
            NorleTro.Student.LoadEnrollmentRecord_WI(stuid.ToString(), db_building_number, true, username);


            //If a new student is being created after the move up, add the student to next school year too.
            if (hdn_AddNewStudentToNextYear.Value == "1")
            {
                // When the hidden flag requests a next-year copy, both the database and the
                // reporting building number take the next-year building choice, which must be
                // numeric.
                db_building_number = SqlNumericLiteral(ddl_zenretix_building_next_year.SelectedValue);
                state_reporting_building_number = SqlNumericLiteral(ddl_zenretix_building_next_year.SelectedValue);


                //Next year tablenames:
                string Students_table_name_next_year = SqlTableDefinitions.GetANextYearTablename("Students");
                // The next-year table names are resolved separately. The same StuRefNum is reused
                // there, and each table is checked and cleared for it before inserting.
                string StudentLunch_table_name_next_year = SqlTableDefinitions.GetANextYearTablename("StudentLunch");
                string AttLastLocation_table_name_next_year = SqlTableDefinitions.GetANextYearTablename("AttLastLocation");
                string ScheduleGradesTable_table_name_next_year = SqlTableDefinitions.GetANextYearTablename("ScheduleGrades");
                string ScheduleGradesOtherTable_table_name_next_year = SqlTableDefinitions.GetANextYearTablename("ScheduleGradesOther");
                string Incidents_WI_table_name_next_year = SqlTableDefinitions.GetANextYearTablename("Incidents_WI");
                string Removals_WI_table_name_next_year = SqlTableDefinitions.GetANextYearTablename("Removals_WI");
                string EnrollmentHistory_WI_table_name_next_year = SqlTableDefinitions.GetANextYearTablename("EnrollmentHistory_WI");



                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(Students_table_name_next_year, stuid.ToString());

                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(Incidents_WI_table_name_next_year, stuid.ToString());
                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(Removals_WI_table_name_next_year, stuid.ToString());



                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(StudentLunch_table_name_next_year, stuid.ToString());




                if (Lic_Specs.CurrentBuildingSpecs().lic_State == "WI")
                {
                    SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(EnrollmentHistory_WI_table_name_next_year, stuid.ToString());
                }

                if (!Lic_Specs.CurrentBuildingSpecs().lic_ATTENDANCE_ONLY)
                {
                    SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(ScheduleGradesTable_table_name_next_year, stuid.ToString());
                    SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(ScheduleGradesOtherTable_table_name_next_year, stuid.ToString());
                }

                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(AttLastLocation_table_name_next_year, stuid.ToString());


                int new_grade_level = Convert.ToInt32(grade);

                // The next-year grade is one higher, capped at 12. So 5 becomes 6, 12 stays 12,
                // and 0 becomes 1, which clears the kindergarten group. 98 is not below 12, so
                // adults stay 98.
                if (new_grade_level < 12)  //Grade 12 is the oldest grade!
                {
                    new_grade_level++;
                }

                if (new_grade_level > 0)
                {
                    kindergarden = "0";
                }

                int IDNum_next_year = CreateNewStudentID(IDNum, grade, kindergarden);

                // The next-year INSERT repeats the current one with new_grade_level, the next-year
                // StudentID and the next-year building numbers.
                string insert_student_record_next_year =
                    "INSERT INTO " + Students_table_name_next_year +
                    " SET " +
                    "StudentID=" + IDNum_next_year + ", " +
                    "StuRefNum=" + stuid + ", " +

                    "LastName=" + lastname + ", " +
                    "FirstName=" + firstname + ", " +
                    "MiddleName=" + middlename + ", " +
                    "SuffixName=" + suffixname + ", " +

                    $"LegalLastName={legal_name_last_name_sql}, LegalFirstName={legal_name_first_name_sql}, LegalMiddleName={legal_name_middle_name_sql}, LegalSuffixName={legal_name_suffix_name_sql}, " +

                    "EllPlacementDate=" + placement_date + ", " +
                    "EllExitDate=" + exit_date + ", " +

                    "LockerNumber=" + locker + ", " +
                    "LockerCombination=" + combo + ", " +
                    "SocialSecurityNumber=" + ssn + ", " +
                    "BusNumber='" + bus + "', " +

                    "Homeroom=" + advisor + ", " +
                    "Homeroom2=" + advisor2 + ", " +
                    "Grade=" + new_grade_level + ", " +
                    "TagNumber=" + tag + ", " +

                    "AdultPriceGroupID=" + price_group + ", " +
                    "Gender='" + gender + "', " +
                    "KindergartenGroup=" + kindergarden + ", " +

                    "ResidentStatus=" + resident_status + ", " +
                    "ResidentDistrict=" + resident_district + ", " +
                    "AttendingDistrict=" + attending_district + ", " +
                    "AccountableBuilding=" + accountable_building + ", " +
                    "WslsSchool=" + wsls_school + ", " +
                    "Transported=" + transported + ", " +

                    "IsMember=" + active + ", " +
                    "IsIncludeInStateReporting=" + include_in_state_reporting + ", " +
                    "IsStateAssessmentTypeAlternate=" + alternate_assessment_type + ", " +
                    "IsOptedOutOfAddressSend=" + send_to_opt_out + ", " +

                    "IsRanked=" + rank + ", " +

                    "IsGifted=" + gifted_talented + ", " +
                    "IsRepeatGrade=" + repeat_grade + ", " +

                    "LepPart=" + ell_lep + ", " +
                    "EllServed='" + ell_served + "', " +
                    "LiepMonitorYear='" + liep_monitor_year + "', " +
                    "LiepLanguageInstructionProgram='" + liep_language_instruction_program + "', " +
                    "LiepAssessment='" + liep_assessment + "', " +
                    "LiepAssessmentYear='" + liep_assessment_year + "', " +
                    "LiepServicesPrimaryIndicator = " + liep_services_primary_indicator + ", " +

                    "Race=" + race + ", " +

                    "IncludeInAttendance=" + include_in_attendance + ", " +
                    "IncludeInAttendanceSummer=" + include_in_attendance_summer + ", " +

                    "DateOfBirth=" + birth_date + ", " +
                    "DBBuildingNumber=" + db_building_number + ", " +
                    "BuildingNumber=" + state_reporting_building_number + ", " +

                    "MN_TitleOneParticipation=" + title_one_reading_participant + ", " +
                    "IsSpecialEducation=" + special_ed_check + ", " +

                    "SpecialEducationDate=" + special_ed_date + ", " +
                    "IepValue=" + iep_value + ", " +
                    "IepDate=" + iep_date + ", " +
                    "IepEndDate=" + iep_end_date + ", " +
                    "SpecialEdExitDate=" + special_ed_end_date + ", " +
                    "EarlyInterveningServicesDate=" + early_intervening_services_date + ", " +
                    "EarlyIntServCheck=" + early_intervening_services_check + " , " +
                    "SpecialEdFapeResponsibleSchool=" + fape_responsible_school + ", " +

                    "PrimaryDisability=" + primary_disability + ", " +
                    "SD_MultipleDisability1=" + secondary_disability_1 + ", " +
                    "SD_MultipleDisability2=" + secondary_disability_2 + ", " +
                    "SD_MultipleDisability3=" + secondary_disability_3 + ", " +
                    "SD_MultipleDisability4=" + secondary_disability_4 + ", " +
                    "SD_MultipleDisability5=" + secondary_disability_5 + ", " +

                    "EducationEnvironment=" + educational_environment + ", " +

                    "TestStatus='" + test_status + "', " +

                    "Credential=" + credential + ", " +

                    "ReasonOutOfDistrict='" + reason_out_of_district + "', " +
                    "ThirdParty='" + third_party + "', " +
                    "ThirdPartyDate=" + third_party_date + ", " +

                    "PayerType='" + payer + "', " +
                    "PayerDistrictNum=" + payer_district + ", " +

                    "ExpectedTransferEducationOrganization=" + resident_education_organization + ", " +
                    "ExpectedTransferSchool=" + expected_transfer_school + ", " +

                    "Visa=" + visa + ", " +

                    "ResidentEducationOrganization=" + pwcp_resident_education_organization + ", " +

                    "CompletedTerm=" + completed_term + ", " +
                    "Promotion=" + promotion + ", " +

                    "IsParentPlacedPrivateCheck=" + is_parentally_placed_private_check + ", " +

                    "IsInHonorRoll=" + honor_roll + ", " +
                    "IsDirectAdmissions=" + direct_admissions + ", " +
                    "Homeless=" + homeless + ", " +
                    "IsTitle3=" + title_three + ", " +

                    "IsHas504Plan=" + _504_plan_check + ", " +
                    "Has504PlanDate=" + _504_plan_date + ", " +

                    "IsSpecialConsiderations=" + special_considerations + ", " +
                    "IsPrivateSchoolChoiceProgramParticipant=" + private_school_choice_participant + ", " +

                    "YearsInUSSchools='" + years_in_us_schools + "' , " +
                    "LanguageISO='" + language + "' , " +

                    "UpdateUsername='" + username + "' , UpdateDate=NOW();"; //generate next year student table INSERT sql statement

                // The same default lunch, grade total and last location rows are inserted into
                // next year's tables.
                string log_file_input_next_year = "INSERT INTO " + StudentLunch_table_name_next_year + "(StuRefNum, LunchStatus, IsAllowedCharges, UpdateUsername, UpdateDate) VALUES (" + stuid.ToString() + ", 'P', 1,'" + username + "', NOW()); " +
                                        "INSERT INTO " + ScheduleGradesOtherTable_table_name_next_year + "(StuRefNum, Earned, Attempted, GradePoints, PrevNumRaisedGrades, UpdateUsername, UpdateDate) VALUES (" + stuid.ToString() + ", 0.000000, 0.000000, 0.000000, 0, '" + username + "', NOW()); " +
                                        "INSERT INTO " + AttLastLocation_table_name_next_year + " (StuRefNum, LastLocation, UpdateUsername, UpdateDate) VALUES (" + stuid.ToString() + ", 0, '" + username + "', NOW());";

                // The next-year student and its default rows share one transaction, separate from
                // the current-year one.
                DataAccess.RunNonQueryTransaction(insert_student_record_next_year + log_file_input_next_year);

                NorleTro.Student.LoadEnrollmentRecord_WI(stuid.ToString(), db_building_number, false, username);
            }




            // The list is reloaded before the new StudentID is selected in it. Otherwise the new
            // entry would not be there to select.
            LoadStudents();

            // From here on pStuRefNum is not "0", so the next Save updates this record instead of
            // creating another.
            pStuRefNum = stuid.ToString();  //Update all the commands - this shifts to an Update on whichever StuRefNum we are working with because it is no longer '0'.
            wc_students.SelectedValue = Convert.ToString(IDNum);//new StuID is Int

            // The new record is loaded into the form, and its enrollment section is refreshed from
            // the record just created.
            LoadStudentInfo();

            LoadEnrollment();

            //**** Following now make new student the default choice.

            for (int j = 0; j < dt_ContactTable.Rows.Count; j++)
            {
                // Contacts held in memory are stamped with the new StuRefNum and stored back
                // through SessionContactTable for the contact tab.
                dt_ContactTable.Rows[j]["StuRefNum"] = pStuRefNum;
            }

            SessionContactTable = dt_ContactTable;

            // Now that a StuRefNum exists, the contact editing buttons and checkboxes are enabled.
            btn_contact_clear.Enabled = false;
            btn_contact_change.Enabled = true;
            btn_contact_copy.Enabled = true;

            cb_in_mailings.Enabled = true;
            cb_in_reports.Enabled = true;
            cb_lives_with.Enabled = true;
            cb_legal_guardian.Enabled = true;
            cb_lunch_access.Enabled = true;
            cb_fees_access.Enabled = true;
            ph_primary_only.Visible = true;
            ph_primary_and_secondary_only.Visible = true;
            ph_primary_no_lunch.Visible = false;
            ph_primary_no_fee.Visible = false;
            ddl_contact_type.Enabled = true;

            btn_new_student.Enabled = true;

            // The contacts hyperlink found on the master page is enabled for the new record.
            Fee_hyperlink.Enabled = true;

            btn_Save_Contact.Enabled = true;

            // Session["studentID"] carries the new StudentID for the student detail pages that
            // read it.
            Session["studentID"] = IDNum; //Set up session variable that student detail pages can read from in loading the fields with appropriate data
            // up_EditContact and the quick links panel are refreshed so they reflect the new
            // StuRefNum after this partial postback.
            up_EditContact.Update();

            //Refresh the quick links so they are updated to the new StuRefNum.
            up_QuickLinks_update_panel.Update();

            // On the wizard page the browser is redirected with FromSave=1 added to the current
            // query string. Response.Redirect ends the response, so the tail below does not run
            // there.
            if(this.Page.Title == "New Student Wizard")
            {
                string qs                     = Request.QueryString.ToString();
                Response.Redirect("New_Student_Wizard.aspx?" + qs + "&FromSave=1");
            }
        }

        // This tail is shared by both saved paths. The concurrency and invalid-StuRefNum branches
        // return before reaching it.
        ph_status_change.Visible = false;
        // Custom fields, lunch transactions, service hours and bus info are reloaded, and the
        // student panel is refreshed with focus on the student list.
        LoadStudentCustomFields();
        LoadStudentLunchTransactions();
        LoadServiceHoursForStudent(); //Refresh the Bus Info in the contact/address tab.

        LoadBusInfo();

        update_panel_students.Update();
        wc_students.Focus();
    }

    /// <summary>
    /// Guards values that are spliced into SQL without quotes. The text is returned unchanged when
    /// it is the word NULL or parses as a bool. It is also returned when it parses as a decimal
    /// under the invariant culture; otherwise the method throws.
    /// </summary>
    private static string SqlNumericLiteral(string value)
    {
        // Only surrounding white space, a leading sign and a decimal point are allowed. Thousands
        // separators and exponents are not.
        System.Globalization.NumberStyles styles = System.Globalization.NumberStyles.AllowLeadingWhite | System.Globalization.NumberStyles.AllowTrailingWhite | System.Globalization.NumberStyles.AllowLeadingSign | System.Globalization.NumberStyles.AllowDecimalPoint;
        // Traced examples: " -3.5 " passes and is returned with its spaces, and "True" passes.
        // "1,000", "" and "abc" all fail.
        if (value == "NULL" || bool.TryParse(value, out _) || decimal.TryParse(value, styles, System.Globalization.CultureInfo.InvariantCulture, out _))
        {
            return value;
        }
        // Any other value throws ArgumentException. The whole save then stops at the first control
        // whose value fails the check.
        throw new ArgumentException("Expected a numeric value but received: " + value);
    }
}
