/*
 * Builds and sends a discipline-incident notification email for one student record, and manages
 * the files attached to that record. Send_Email reads the form view's incident fields and the
 * email panel's checkboxes, then renders an HTML summary. It gathers recipients from database
 * lookups and typed addresses into a single MailMessage, sends it, logs the outcome and can add a
 * communication row. The upload, remove and download handlers work on saved files in uploadedfiles
 * and on pending files in uploadedpendingfiles, which are keyed by the text of lbl_file_key. After
 * each change, update_formview_files re-queries both sets and rebinds every file repeater, so it
 * must run after any write for the page to show the new state.
 */
using System;
using System.Collections.Generic;
using ZENRETIX;
using ZENRETIX2;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;
using Telerik.Web.UI;
using System.Data;
using MySql.Data.MySqlClient;
using System.Globalization;
using System.Net.Mail;
using PrireTia;
using LanroVan;
using TelmeLio;
using ZENRETIXLicense;
using GalmeNia;
using RalraTo;

public partial class Discipline_Edit_Student_Records_MN_DIRS : System.Web.UI.Page {

    // Methods

    protected void Send_Email() {
        // Table names are resolved per school year, and for Communication per year and building,
        // so every query below reads and writes the current year's tables.
        var students_tablename = SqlTableDefinitions.GetAYearTablename("Students");
        var teachers_tablename = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        var communication_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Communication");

        // Each checkbox is found by ID inside pnl_email and cast directly; if a control is
        // missing, the cast yields null and reading Checked throws a NullReferenceException.
        CheckBox cb_email_primary_contact = (CheckBox)pnl_email.FindControl("cb_email_primary_contact");
        bool email_primary_contact = cb_email_primary_contact.Checked;

        CheckBox cb_email_advisor = (CheckBox)pnl_email.FindControl("cb_email_advisor");
        bool email_advisor = cb_email_advisor.Checked;

        CheckBox cb_email_Teachers = (CheckBox)pnl_email.FindControl("cb_email_Teachers");
        bool email_Teachers = cb_email_Teachers.Checked;

        CheckBox cb_email_student = (CheckBox)pnl_email.FindControl("cb_email_student");
        bool email_student = cb_email_student.Checked;

        CheckBox cb_communication_record = (CheckBox)pnl_email.FindControl("cb_communication_record");

        RadEditor rad_editor_email_body = (RadEditor)pnl_email.FindControl("rad_editor_email_body");
        TextBox txt_email_to = (TextBox)pnl_email.FindControl("txt_email_to");
        TextBox txt_reply_to = (TextBox)pnl_email.FindControl("txt_reply_to");
        string email_to = "";
        string email_replyto = "";
        string email_to_list = "";
        // The editor's HTML goes above the generated incident summary in the final body.
        string body = rad_editor_email_body.Content;

        var user_sent_email_username = CurrentUserSettings.GetCurrentUserSettings().UserName;
        var bdg_name = Lic_Specs.CurrentBuildingSpecs().lic_Name;
        var bdg_number = Lic_Specs.CurrentBuildingSpecs().lic_Number;


        // Record number and student reference number are read as text from the form view's current
        // row; later Convert calls throw if either is not numeric.
        string record_number = ((TextBox)this.fv_main.Row.FindControl("txt_recordnumber")).Text;
        string stu_ref_num = ((TextBox)this.fv_main.Row.FindControl("txt_sturefnum")).Text;

        PlaceHolder ph_perp_1 = (PlaceHolder)fv_main.FindControl("ph_perp_1");
        PlaceHolder ph_victim = (PlaceHolder)fv_main.FindControl("ph_victim");
        PlaceHolder ph_actions = (PlaceHolder)fv_main.FindControl("ph_actions");

        TextBox txt_date = (TextBox)fv_main.FindControl("txt_date");
        TextBox txt_time = (TextBox)fv_main.FindControl("txt_time");

        Label lbl_referred_by = (Label)(fv_main.FindControl("lbl_referred_by"));
        TextBox txt_referred_by = (TextBox)fv_main.FindControl("txt_referred_by");
        Label lbl_location_details = (Label)(fv_main.FindControl("lbl_location_details"));
        TextBox txt_location_details = (TextBox)fv_main.FindControl("txt_location_details");
        string reported_by = txt_referred_by.Text;
        TextBox txt_comment1 = (TextBox)this.fv_main.Row.FindControl("txt_comment1");
        DropDownList ddl_problem_behavior = (DropDownList)fv_main.FindControl("ddl_problem_behavior");
        DropDownList ddl_action1 = (DropDownList)fv_main.FindControl("ddl_action1");
        DropDownList ddl_action2 = (DropDownList)fv_main.FindControl("ddl_action2");
        Label lbl_behavior_incident_number = (Label)(fv_main.FindControl("lbl_behavior_incident_number"));
        TextBox txt_behavior_incident_number = (TextBox)(fv_main.FindControl("txt_behavior_incident_number"));
        Label lbl_incident_location = (Label)(fv_main.FindControl("lbl_incident_location"));
        DropDownList ddl_incident_location = (DropDownList)(fv_main.FindControl("ddl_incident_location"));
        RadListView rlv_weapons = (RadListView)(fv_main.FindControl("rlv_weapons"));
        Label lbl_weapon_type = (Label)(rlv_weapons.FindControl("lbl_weapon_type"));
        DropDownList ddl_weapon_type = (DropDownList)(rlv_weapons.FindControl("ddl_weapon_type"));
        Label lbl_severity = (Label)(fv_main.FindControl("lbl_severity"));
        DropDownList ddl_severity = (DropDownList)(fv_main.FindControl("ddl_severity"));
        Label lbl_action1 = (Label)(fv_main.FindControl("lbl_action1"));
        Label lbl_action2 = (Label)(fv_main.FindControl("lbl_action2"));
        Label lbl_removal_length = (Label)(fv_main.FindControl("lbl_removal_length"));
        TextBox txt_removal_length = (TextBox)(fv_main.FindControl("txt_removal_length"));
        Label lbl_removal_date = (Label)(fv_main.FindControl("lbl_removal_date"));
        TextBox txt_removal_date = (TextBox)(fv_main.FindControl("txt_removal_date"));

        string BehaviorIncidentNumber = txt_behavior_incident_number.Text;
        var mySearchDate = txt_date.Text;
        var strdate = "";
        var strtime = txt_time.Text;

        // The time is trimmed so a box holding only spaces counts as empty and no time is
        // appended.
        strtime = strtime.Trim();
        string time_2_date = "";

        // strdate becomes a ready-made SQL literal for the communication INSERT: a quoted
        // date-time when both boxes are filled, a quoted date when only the date is, and an
        // unquoted NULL when the date is empty.
        if (mySearchDate != "") {
            strdate = mySearchDate;

            if (strtime != "") {
                // Normalises the typed time to 24-hour form; for example "1:30 PM" becomes
                // "13:30:00" and is appended after the date with a space.
                var displayPerformTime = Convert.ToDateTime(strtime);
                time_2_date = displayPerformTime.ToString("HH:mm:ss");
                strdate = strdate + " " + time_2_date;
                // The combined value is taken as district local time (pDistrictTimeZoneText) and
                // converted to the server's local zone before MySQL formatting, so stored times
                // are in server time.
                strdate = Common_thread_safe.ReformatDateTimeForMySQL(TimeZoneInfo.ConvertTime(Convert.ToDateTime(strdate), TimeZoneInfo.FindSystemTimeZoneById(this.pDistrictTimeZoneText), TimeZoneInfo.Local).ToString());
                // The converted value is reformatted again and wrapped in single quotes so it
                // drops straight into the VALUES list.
                strdate = "'" + Common_thread_safe.ReformatDateTimeForMySQL(strdate) + "'";
            } else {
                strdate = "'" + Common_thread_safe.ReformatDateForMySQL(strdate) + "'";
            }
        } else {
            strdate = "NULL";
        }

        reported_by = txt_referred_by.Text;
        // The cleaned name is placed between single quotes in the communication INSERT.
        reported_by = Common_thread_safe.StringCleaner(reported_by);

        var bdg_city_state_zip = Lic_Specs.CurrentBuildingSpecs().lic_City + " " + Lic_Specs.CurrentBuildingSpecs().lic_State + "  " + Lic_Specs.CurrentBuildingSpecs().lic_Zip;
        // DistrictSchoolYear
        var recordYear = Convert.ToInt32(System.Web.HttpContext.Current.Session["schoolSpecsYear"]).ToString() + "-" + (Convert.ToInt32(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString();

        // email information
        var myDateString = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString() + "";
        // When the date box is empty but the record already exists, the stored date is read back
        // as month/day/year without leading zeros (%c/%e). If DateAndTime is null, no row returns
        // and myDate stays empty.
        var myDate = txt_date.Text.Trim();

        if (myDate == "" && record_number != "") {
            var discipline_tablename_id = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
            var discipline_DR = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DATE_FORMAT(DateAndTime, '%c/%e/%Y') AS dDate FROM " + discipline_tablename_id + " WHERE StuRefNum = " + Convert.ToInt64(stu_ref_num).ToString() + " AND AutoSequenceID = " + Convert.ToInt32(record_number).ToString() + " AND DateAndTime IS NOT NULL;");
            if (discipline_DR.Rows.Count > 0) {
                myDate = discipline_DR.Rows[0]["dDate"].ToString();
            }
        }

        var ass_name = "New Discipline Record";
        var isBodyHtml = true;

        // Takes the sender address from the first row of the admin settings; an empty settings
        // table makes Rows[0] throw.
        var sendfromemail = PrireTia.Common.LoadAdminSettings().Rows[0]["SendFromEmailAddress"].ToString();
        // The summary is an outer table whose 40-pixel blank cell indents an inner label/value
        // table of incident fields.
        var html_output = "<table><tr><td>This email is to inform you a discipline record has been created for " + lbl_student_name_data.Text.Trim() + ".  The details are listed below.</td></tr></table><br /><big>Incident Details:</big><table><tr><td width=\"40\">&nbsp;</td><td>";
        // The Problem Behavior row is written only while ph_perp_1 is visible.
        if (ph_perp_1.Visible) {
            html_output = html_output + "<table cellpadding=\"2\"><tr><td align=\"right\">Problem Behavior</td><td>" + ddl_problem_behavior.SelectedItem.Text + "</td></tr>";
        }
        html_output = html_output + "<tr><td align=\"right\">" + lbl_behavior_incident_number.Text + "</td><td>" + BehaviorIncidentNumber + "</td></tr>";
        html_output = html_output + "<tr><td align=\"right\">" + lbl_referred_by.Text + "</td><td>" + txt_referred_by.Text + "</td></tr>";
        // The time cell uses 12-hour invariant formatting, so "13:30:00" shows as "1:30 PM". With
        // no time entered, only myDate appears.
        html_output = html_output + "<tr><td align=\"right\">Location</td><td>" + ddl_incident_location.SelectedItem.Text + "</td></tr><tr><td align=\"right\">Date</td><td>" + myDate + " " + ((time_2_date != "") ? Convert.ToDateTime(time_2_date).ToString("h:mm tt", System.Globalization.CultureInfo.InvariantCulture) : "") + "</td></tr>";
        html_output = html_output + "<tr><td align=\"right\">" + lbl_location_details.Text + "</td><td>" + txt_location_details.Text + "</td></tr>";

        // The severity row appears only when show_optional_field is true.
        if (show_optional_field) {
            html_output = html_output + "<tr><td align=\"right\">" + lbl_severity.Text + "</td><td>" + ddl_severity.SelectedItem.Text + "</td></tr>";
        }

        html_output = html_output + "<tr><td align=\"right\">" + lbl_action1.Text + "</td><td>" + ddl_action1.SelectedItem.Text + "</td></tr><tr><td align=\"right\">" + lbl_action2.Text + "</td><td>" + ddl_action2.SelectedItem.Text + "</td></tr>";
        html_output = html_output + "<tr><td align=\"right\">" + lbl_removal_length.Text + "</td><td>" + txt_removal_length.Text + "</td></tr><tr><td align=\"right\">" + lbl_removal_date.Text + "</td><td>" + txt_removal_date.Text + "</td></tr>";
        // Newlines in the comment become <br> so its line breaks survive in the HTML body.
        html_output = html_output + "<tr><td align=\"right\">Comment 1</td><td>" + txt_comment1.Text.Replace("\n", "<br>") + "</td></tr></table>";
        html_output = html_output + "</td></tr></table>";
        MailMessage message = new MailMessage();

        // cc_string ends up holding only the advisor's address; it feeds the log and the
        // communication Detail, not the other CC recipients.
        var cc_string = "";

        // The advisor is the teacher whose TeacherNumber matches the student's HomeRoom and whose
        // Email is non-empty. Only the first row is used, and it is added as CC.
        if (email_advisor) {
            var SQL = "SELECT t.Email FROM " + students_tablename + " s JOIN " + teachers_tablename + " t ON s.HomeRoom = t.TeacherNumber WHERE s.StuRefNum = " + pStuRefNum + " AND t.Email != '';";
            var ds_email_info = DataAccess.RunSqlQuerywithDataTable(SQL);

            if (ds_email_info.Rows.Count > 0) {
                cc_string = ds_email_info.Rows[0]["Email"].ToString();
                if (Common_thread_safe.IsValidEmailAddress(cc_string))
                    message.CC.Add(cc_string);
            }
        }
        // Primary contacts are linked through StuContactRef rows with RecordType = 1. Each contact
        // can supply up to eight addresses.
        if (email_primary_contact) {
            var linkTable = "StuContactRef";
            var contactTable = "Contacts";
            var SQL = "SELECT c.FamRefNum , c.LastName , c.FirstName , Email AS ContactEmail1 , Email2 AS ContactEmail2 , Email3 AS ContactEmail3 , Email4 AS ContactEmail4 , Email5 AS ContactEmail5 , Email6 AS ContactEmail6 , Email7 AS ContactEmail7 , Email8 AS ContactEmail8 FROM " + contactTable + " c JOIN " + linkTable + " scr ON c.FamRefNum = scr.FamRefNum WHERE scr.RecordType = 1 AND scr.StuRefNum = " + Convert.ToInt64(stu_ref_num).ToString() + ";";
            var ds_contact_info = DataAccess.RunSqlQuerywithDataTable(SQL);
            var i_ds = ds_contact_info.Rows.Count;

            for (int i = 0; i < i_ds; i++) {
                string[] to_email_list = new string[8];

                to_email_list[0] = ds_contact_info.Rows[i]["ContactEmail1"].ToString();
                to_email_list[1] = ds_contact_info.Rows[i]["ContactEmail2"].ToString();
                to_email_list[2] = ds_contact_info.Rows[i]["ContactEmail3"].ToString();
                to_email_list[3] = ds_contact_info.Rows[i]["ContactEmail4"].ToString();
                to_email_list[4] = ds_contact_info.Rows[i]["ContactEmail5"].ToString();
                to_email_list[5] = ds_contact_info.Rows[i]["ContactEmail6"].ToString();
                to_email_list[6] = ds_contact_info.Rows[i]["ContactEmail7"].ToString();
                to_email_list[7] = ds_contact_info.Rows[i]["ContactEmail8"].ToString();

                // Every valid, trimmed address goes into To and is appended to email_to_list with
                // a trailing comma. For example, two valid addresses give a list of two entries
                // ending in ",".
                for (int k = 0; k <= 7; k++) {
                    if (Common_thread_safe.IsValidEmailAddress(to_email_list[k].Trim())) {
                        message.To.Add(to_email_list[k].Trim());
                        email_to_list = email_to_list + to_email_list[k].Trim() + ",";
                    }
                }
            }
        }
        // The student's own address comes from the first StuContactRefOther row only and is added
        // as CC.
        if (email_student) {
            var otherContactTable = "StuContactRefOther";
            var SQL = "SELECT scro.EmailAddress FROM " + otherContactTable + " scro WHERE scro.StuRefNum = " + pStuRefNum;
            var ds_contact_info = DataAccess.RunSqlQuerywithDataTable(SQL);

            if (ds_contact_info.Rows.Count > 0) {
                string stu_email_address = ds_contact_info.Rows[0]["EmailAddress"].ToString();
                if (Common_thread_safe.IsValidEmailAddress(stu_email_address)) {
                    message.CC.Add(stu_email_address);
                }
            }
        }
        // Teachers are found through the student's schedule: ScheduleGrades to Courses to
        // CourseSections to the teacher table, limited to this building and the current term
        // codes.
        if (email_Teachers) {
            var scheduleGrades_tablename = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
            var courses_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
            var courseSections_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");

            // Find teachers of courses student is in.  Only find students in their closest current term.
            var current_term_info_DT = GetCurrentTermInfo();
            var current_term_info_string = string.Empty;

            // Joins the term codes into a comma list for the SQL IN clause; rows 1 and 2 give
            // "1,2," and the trailing comma is cut below to leave "1,2".
            for (int i = 0; i < current_term_info_DT.Rows.Count; i++) {
                current_term_info_string = current_term_info_string + current_term_info_DT.Rows[i]["CurrentTermCode"].ToString() + ",";
            }

            if (!string.IsNullOrEmpty(current_term_info_string)) {
                current_term_info_string = current_term_info_string.Substring(0, current_term_info_string.Length - 1);
            } else {
                // This else statement should never occur, but is here to prevent accidents
                current_term_info_string = "1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,35";
            }

            // DISTINCT collapses repeated rows when a teacher has several sections with this
            // student, because every selected column is then identical.
            var sendToTeachersAndPeriods_SQL = "SELECT DISTINCT s.StuRefNum , cs.Teacher AS TeacherNumber , t.Teacher , t.Email , CONCAT(s.FirstName, ' ', s.LastName) AS FullName " +
                                               "FROM " + students_tablename + " s " +
                                               "JOIN " + scheduleGrades_tablename + " sg ON s.StuRefNum = sg.StuRefNum " +
                                               "JOIN " + courses_tablename + " c ON c.CourseNum = sg.Courses " +
                                               "JOIN " + courseSections_tablename + " cs ON cs.CourseNum = c.CourseNum AND cs.SectionID = sg.Sections " +
                                               "JOIN " + teachers_tablename + " t ON cs.Teacher = t.TeacherNumber " +
                                               "WHERE s.StuRefNum = " + pStuRefNum + " AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND cs.TermCode IN (" + current_term_info_string + ");";
            DataTable dt_rows = DataAccess.RunSqlQuerywithDataTable(sendToTeachersAndPeriods_SQL);

            for (int r = 0; r < dt_rows.Rows.Count; r++) {
                var teacherName = dt_rows.Rows[r]["Teacher"].ToString();
                var teacherEmail = dt_rows.Rows[r]["Email"].ToString().Trim();

                // Each valid teacher address is added to CC; invalid or blank ones are skipped
                // silently.
                if (Common_thread_safe.IsValidEmailAddress(teacherEmail))
                    message.CC.Add(teacherEmail);
            }
        }

        email_to = txt_email_to.Text;
        email_replyto = txt_reply_to.Text;
        // Typed To addresses are split on semicolons if any semicolon is present, otherwise on
        // commas. So "a;b" and "a, b" each yield two addresses, and each part is trimmed and
        // validated before it is added.
        if (email_to != "") {
            string[] tempCopyTo;
            if (email_to.Contains(";")) {
                tempCopyTo = email_to.Split(';');
            }

            else {
                tempCopyTo = email_to.Split(',');
            }

            for (int i = 0; i < tempCopyTo.Length; ++i) {
                if (Common_thread_safe.IsValidEmailAddress(tempCopyTo[i].Trim())) {
                    message.To.Add(tempCopyTo[i].Trim());
                }
            }
        }

        // Reply-to addresses follow the same separator rule and go into ReplyToList.
        if (email_replyto != "") {
            string[] tempCopyTo;
            if (email_replyto.Contains(";")) {
                tempCopyTo = email_replyto.Split(';');
            }

            else {
                tempCopyTo = email_replyto.Split(',');
            }

            for (int i = 0; i < tempCopyTo.Length; ++i) {
                if (Common_thread_safe.IsValidEmailAddress(tempCopyTo[i].Trim())) {
                    message.ReplyToList.Add(tempCopyTo[i].Trim());
                }
            }
        }
        // From is set only when the configured sender address validates; the display name is
        // looked up from the building number.
        if (Common_thread_safe.IsValidEmailAddress(sendfromemail)) {
            message.From = new MailAddress(sendfromemail, Common.GetSenderDisplayName(Convert.ToInt16(bdg_number)));
        }
        // Nothing is sent, logged or recorded unless at least one To or CC recipient was added;
        // reply-to addresses alone do not count.
        if (message.To.Count != 0 || message.CC.Count != 0) {
            var currentUserSettings = PrireTia.CurrentUserSettings.GetCurrentUserSettings();
            var userID = currentUserSettings.UserID;
            var conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            // The signature is looked up for the current user ID and appended last, after the
            // editor text and the incident summary.
            var emailSignature = GalmeNia.Common_thread_safe.GetEmailSignatureOffice(userID, conn);
            var combinedPageContent = body + "<br><br>" + html_output + "<br><br>" + emailSignature;
            message.Subject = ass_name;
            message.Body = combinedPageContent;
            message.IsBodyHtml = isBodyHtml;
            message.Priority = MailPriority.Normal;
            string err = "";
            string emailResults = "";
            // SendEmail reports failure by returning false and filling err through the ref
            // parameter. Either outcome registers a browser alert and sets the status text used in
            // the log.
            if (Common.SendEmail(message, ref err) == false) {
                System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "EmailError", "<script language='javascript'>alert('Email not sent. Error: " + err + "'); </script>", false);
                emailResults = "Email Error:  " + err + "";


            } else {
                System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "EmailSuccess", "<script language='javascript'>alert('Email sent!'); </script>", false);
                emailResults = "Email Success";
            }

            // The log entry records the school year, building, sender username, each checkbox's
            // label and state, the sender, subject, recipients, full body and status.
            var email_log = "<table><tr><td>" +
                "<b>" + recordYear + " " + bdg_name + "(" + bdg_number + ") Discipline Email sent by user: </b>" + user_sent_email_username + ". " +
                "</td></tr><tr><td>" +
                       "<b>" + cb_email_primary_contact.Text + ":  </b>" + cb_email_primary_contact.Checked + "" +
                "</td></tr><tr><td>" +
                       "<b>" + cb_email_advisor.Text + ":  </b>" + cb_email_advisor.Checked + "" +
                "</td></tr><tr><td>" +
                       "<b>" + cb_email_Teachers.Text + ":  </b>" + cb_email_Teachers.Checked + "" +
                "</td></tr><tr><td>" +
                       "<b>" + cb_email_student.Text + ":  </b>" + cb_email_student.Checked + "" +
                "</td></tr><tr><td>" +
                     "<b>From:  </b>" + sendfromemail + "" +
                "</td></tr><tr><td>" +
                     "<b>Reply To Address:  </b>" + sendfromemail + "" +
                "</td></tr><tr><td>" +
                     "<b>Subject:  </b>" + ass_name + "" +
                "</td></tr><tr><td>" +
                     "<b>To:  </b>" + email_to + "','" + email_to_list + "" +
                "</td></tr><tr><td>" +
                     "<b>Cc:  </b>" + cc_string + "" +
                "</td></tr><tr><td>" +
                     "<b>Body:  </b>" + combinedPageContent + "" +
                "</td></tr><tr><td>" +
                     "<b>Status:  </b>" + emailResults + "" +
               "</td></tr></table>";

            // The log is written whether sending succeeded or failed.
            SqlGenericFunctions.WriteToExternalCommunicationDetailLogTable((short)ZENRETIX.LogRecordType.DisciplineFilter, bdg_number, recordYear, email_log, (short)ZENRETIX.UserTypes.Admin, user_sent_email_username);
            // A communication row is added only when its checkbox is ticked. It stores the subject
            // as Reason, the send status as Action, and the typed To, contact list and advisor CC
            // as Detail.
            if (cb_communication_record.Checked) {
                string Query = "INSERT INTO " + communication_tablename + " (StuRefNum, DateAndTime, ReportingPerson, Reason, Action, Detail, DisciplineID , UpdateDate) VALUES (" + pStuRefNum + " , " + strdate + " , '" + reported_by + "' , '" + ass_name + "' , 'Email Sent Status:  " + MySqlHelper.EscapeString(emailResults) + "' , 'To:  " + MySqlHelper.EscapeString(email_to) + "," + MySqlHelper.EscapeString(email_to_list) + "  Cc:  " + MySqlHelper.EscapeString(cc_string) + "' , " + Convert.ToInt32(record_number).ToString() + " , NOW()); ";
                TelmeLio.DataAccess.RunNonQueryTransaction(Query);
            }
        }
    }

    /// <summary>
    /// Reads the whole posted file into memory and appends its name, content type and bytes to
    /// three parallel lists; index i in each list describes the same file. Every entry is then
    /// saved as a pending upload under the current file key and record number.
    /// </summary>
    protected void btn_upload_Click(object sender, EventArgs e) {
        if (fu_downloadable_file != null) {
            if (fu_downloadable_file.HasFile) {
                uploaded_file_name.Add(fu_downloadable_file.FileName);
                uploaded_file_type.Add(fu_downloadable_file.PostedFile.ContentType);
                uploadedFiles.Add(new System.IO.BinaryReader(fu_downloadable_file.PostedFile.InputStream).ReadBytes((Int32)fu_downloadable_file.PostedFile.InputStream.Length));

                UpdateRemoveFiles();
            }

            var user_sent_email_username = ((CurrentUserSettings)Session["currUserObject"]).UserName;
            string record_number = ((TextBox)this.fv_main.Row.FindControl("txt_recordnumber")).Text;
            string stu_ref_num = ((TextBox)this.fv_main.Row.FindControl("txt_sturefnum")).Text;
            // Convert.ToInt16 caps the record number at 32767; a larger value throws an
            // OverflowException.
            int discipline_id = Convert.ToInt16(record_number);

            if (uploadedFiles != null) {
                if (uploadedFiles.Count > 0) {
                    for (int i = 0; i < uploadedFiles.Count; i++) {
                        int result = FileAttachment.SaveUploadPendingFile(lbl_file_key.Text.ToString(), uploaded_file_name[i], uploaded_file_type[i], user_sent_email_username, discipline_id, uploadedFiles[i]);
                        // A result of -1 means the save failed; the loop goes on with the
                        // remaining files after registering the alert.
                        if (result == -1) {
                            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "alertScript", "<script language='javascript'>alert('There was an issue saving the file.'); </script>", false);
                        }
                    }
                }
            }
        }
        update_formview_files();

        // The lists and their ViewState copies are reset after saving, so files already stored as
        // pending are not saved again on the next upload.
        uploadedFiles.Clear();
        uploaded_file_name.Clear();
        uploaded_file_type.Clear();
        ClearFileUploadVariables();
        // The startup function removes itself from Sys.Application's load event after its first
        // run, so Show_FileRw fires once after this postback and not on later partial loads.
        string strScript = "function f(){Show_FileRw(); " +
            "Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
        System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "key", strScript, true);
    }

    protected void ClearFileUploadVariables() {
        ViewState["UploadedFiles"] = new List<byte[]>();
        ViewState["file_name"] = new List<string>();
        ViewState["file_type"] = new List<string>();
    }

    /// <summary>
    /// CommandArgument carries the FileUploadID; int.Parse throws if it is not an integer.
    /// </summary>
    protected void lb_remove_file_Click(object sender, EventArgs e) {
        LinkButton lb_current = (LinkButton)sender;
        int piFUID = int.Parse(lb_current.CommandArgument.ToString());

        string store_table_name = "uploadedfiles";

        // The link's current text picks the direction: "(Remove File)" soft-deletes the file by
        // setting isDeleted = 1, and any other text clears the flag. The row itself is never
        // removed.
        if (lb_current.Text == "(Remove File)") {
            TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + store_table_name + " SET isDeleted = 1 WHERE FileUploadID = " + piFUID.ToString() + ";");
            lb_current.Text = "Add File";
        } else {
            TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + store_table_name + " SET isDeleted = 0 WHERE FileUploadID = " + piFUID.ToString() + ";");
            lb_current.Text = "Remove File";
        }

        // Rebinding afterwards recomputes each link's text from the stored isDeleted flag.
        UpdateRemoveFiles();
        update_formview_files();
    }

    /// <summary>
    /// Pending uploads, unlike saved files, are deleted outright rather than flagged.
    /// </summary>
    protected void lb_remove_pending_file_Click(object sender, EventArgs e) {
        int piFUID = int.Parse((sender as LinkButton).CommandArgument);

        string store_table_name = "uploadedpendingfiles";

        TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + store_table_name + " WHERE FileUploadID = " + piFUID.ToString() + ";");

        UpdateRemoveFiles();
        update_formview_files();
    }

    /// <summary>
    /// The LEFT JOIN from the discipline row returns that record even without files; in that case
    /// the file columns come back null.
    /// </summary>
    protected void UpdateRemoveFiles() {
        var districtYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        string record_number = ((TextBox)this.fv_main.Row.FindControl("txt_recordnumber")).Text;
        int discipline_id = Convert.ToInt16(record_number);

        string discipline_tablename_id = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string uploaded_files_table = "uploadedfiles";

        DataTable ds_files = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT u.FileUploadID , u.FileName , u.isDeleted " +
            "FROM " + discipline_tablename_id + " v " +
            "LEFT JOIN " + uploaded_files_table + " u ON v.StuRefNum = u.StuRefNum AND u.RefTableKey = v.AutoSequenceID AND TableName = '" + discipline_tablename_id + "' " +
            "WHERE v.StuRefNum = " + pStuRefNum + " AND v.AutoSequenceID = " + discipline_id + ";");

        rpt_remove_files.DataSource = ds_files;
        rpt_remove_files.DataBind();
        // update_formview_files rebinds rpt_remove_files again from uploadedfiles alone, so its
        // result is what stays on the page.
        update_formview_files();
    }

    /// <summary>
    /// Each attachment link gets the download handler and is registered as a full-postback control,
    /// because a file download cannot be streamed back through an asynchronous partial postback.
    /// </summary>
    protected void rpt_file_attachment_ItemDataBound(object sender, RepeaterItemEventArgs e) {
        ScriptManager s_manager = ScriptManager.GetCurrent(this);
        LinkButton lb_fa = e.Item.FindControl("lb_file_attachment") as LinkButton;
        if (lb_fa != null) {
            lb_fa.Click += this.lb_file_attachment_Click;
            s_manager.RegisterPostBackControl(lb_fa);
        }
    }

    protected void rpt_pending_file_attachment_ItemDataBound(object sender, RepeaterItemEventArgs e) {
        ScriptManager s_manager = ScriptManager.GetCurrent(this);

        // Pending-file links are wired to the same lb_file_attachment_Click handler as saved
        // files.
        LinkButton lb_fa = e.Item.FindControl("lb_file_attachment") as LinkButton;
        if (lb_fa != null) {
            lb_fa.Click += this.lb_file_attachment_Click;
            s_manager.RegisterPostBackControl(lb_fa);
        }
    }

    protected void lb_file_attachment_Click(object sender, EventArgs e) {
        int piFUID = int.Parse((sender as LinkButton).CommandArgument);

        string discipline_tablename_id = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string store_table_name = "uploadedfiles";
        string stuRefNum = pStuRefNum;

        // The lookup is scoped to this student and to the current year's discipline table, as well
        // as to the file ID.
        var SQL = "SELECT FileName, FileContent, FileType FROM " + store_table_name + " WHERE StuRefNum = " + stuRefNum + " AND TableName = '" + discipline_tablename_id + "' AND FileUploadID = " + piFUID + ";";

        var ds = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);

        if (ds.Rows.Count != 0) {
            String fname = ds.Rows[0]["FileName"].ToString();
            String ftype = ds.Rows[0]["FileType"].ToString();
            byte[] content = (byte[])(ds.Rows[0]["FileContent"]);

            // The buffered response is replaced by the file bytes, sent as an attachment under the
            // stored name and content type. Response.End then stops further page processing.
            Response.Clear();
            Response.Buffer = true;
            Response.AppendHeader("Content-Disposition", "attachment; filename=\"" + fname + "\"");
            Response.ContentType = ftype;
            Response.BinaryWrite(content);
            Response.Flush();
            Response.End();
            return;
        } else {
            // An alert is shown when no matching row exists, for example when the ID belongs to
            // another student or table.
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "alertScript", "<script language='javascript'>alert('No file found to download.'); </script>", false);
        }
    }

    protected void lb_pending_file_attachment_Click(object sender, EventArgs e) {
        int piFUID = int.Parse((sender as LinkButton).CommandArgument);

        string store_table_name = "uploadedpendingfiles";

        // Pending files are matched by ID and by the current file key, so only files uploaded
        // under this page's key can be downloaded.
        var SQL = "SELECT FileName, FileContent, FileType FROM " + store_table_name + " WHERE FileUploadID = " + piFUID + " AND FileKey = '" + MySqlHelper.EscapeString(this.lbl_file_key.Text.ToString()) + "';";
        var ds = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);

        if (ds.Rows.Count != 0) {
            String fname = ds.Rows[0]["FileName"].ToString();
            String ftype = ds.Rows[0]["FileType"].ToString();
            byte[] content = (byte[])(ds.Rows[0]["FileContent"]);

            Response.Clear();
            Response.Buffer = true;
            Response.AppendHeader("Content-Disposition", "attachment; filename=\"" + fname + "\"");
            Response.ContentType = ftype;
            Response.BinaryWrite(content);
            Response.Flush();
            Response.End();
            return;
        } else {
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "alertScript", "<script language='javascript'>alert('No file found to download.'); </script>", false);
        }
    }

    protected void update_formview_files() {
        string discipline_tablename_id = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string uploaded_files_table = "uploadedfiles";
        string uploaded_pending_files_table = "uploadedpendingfiles";

        // Both identifiers are read from the form view row; the record number gets the same 32767
        // Int16 limit as in the upload handler.
        string stu_ref_num = ((TextBox)this.fv_main.Row.FindControl("txt_sturefnum")).Text;
        string record_number = ((TextBox)this.fv_main.Row.FindControl("txt_recordnumber")).Text;
        int discipline_id = Convert.ToInt16(record_number);

        // Saved files are listed whatever their isDeleted flag, so soft-deleted files stay visible
        // and can be restored.
        DataTable ds_files = TelmeLio.DataAccess.RunSqlQuerywithDataTable("Select u.FileUploadID , u.FileName , u.isDeleted From " + uploaded_files_table + " u WHERE u.StuRefNum = " + Convert.ToInt64(stu_ref_num).ToString() + " AND u.RefTableKey = " + Convert.ToString(discipline_id) + " AND u.TableName = '" + discipline_tablename_id + "';");

        Repeater rpt_file_attachment = (Repeater)(fv_main.FindControl("rpt_file_attachment"));
        DataTable ds_pending_files = TelmeLio.DataAccess.RunSqlQuerywithDataTable("Select up.FileUploadID , up.FileName From " + uploaded_pending_files_table + " up WHERE up.FileKey = '" + MySqlHelper.EscapeString(this.lbl_file_key.Text.ToString()) + "';");
        Repeater rpt_pending_file_attachment = (Repeater)(fv_main.FindControl("rpt_pending_file_attachment"));
        Repeater rptPendingFileAttachment = (Repeater)(fv_main.FindControl("rpt_pending_file_attachment"));

        // The pending-files label and repeater are shown only when at least one pending upload
        // exists for the current key.
        if (ds_pending_files.Rows.Count > 0) {
            lbl_peding_files.Visible = true;
            rpt_pending_files.Visible = true;
        } else {
            lbl_peding_files.Visible = false;
            rpt_pending_files.Visible = false;
        }

        // One saved-files table feeds both the attachment repeater and the remove repeater, and
        // one pending table feeds both pending repeaters, so each pair always shows the same rows.
        rpt_file_attachment.DataSource = ds_files;
        rpt_file_attachment.DataBind();

        rptPendingFileAttachment.DataSource = ds_pending_files;
        rptPendingFileAttachment.DataBind();

        rpt_remove_files.DataSource = ds_files;
        rpt_remove_files.DataBind();

        rpt_pending_files.DataSource = ds_pending_files;
        rpt_pending_files.DataBind();

        // The hidden isDeleted value is parsed with Convert.ToBoolean, which accepts only "True"
        // or "False" text. Soft-deleted files get a blue "(Add File)" link.
        foreach (RepeaterItem item in rpt_remove_files.Items) {
            LinkButton lb_remove_file = (LinkButton)item.FindControl("lb_remove_file");
            if (Convert.ToBoolean(((HiddenField)item.FindControl("hdn_isDeleted")).Value.ToString())) {
                lb_remove_file.Text = "(Add File)";
                lb_remove_file.ForeColor = Color.Blue;
            }
        }

        // Both update panels are refreshed explicitly so a partial postback re-renders the rebound
        // repeaters.
        up_upload_file.Update();
        update_panel_incident_detail.Update();
    }
}
