/*
 * Backs a page that edits one student discipline record. It can email a summary of that record and
 * it handles the record's file attachments. Send_Email_Full reads the form view and the email
 * panel, builds an HTML body and gathers recipients from database lookups and typed addresses. It
 * then sends the mail, writes an audit log and can add a communication row. The upload handler
 * fills three parallel lists (bytes, names, types) that must stay index-aligned, saves each entry
 * as a pending file under lbl_file_key, and then empties the lists. The remove and download
 * handlers act on the uploadedfiles and uploadedpendingfiles tables and then rebind the file
 * repeaters.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;
using Telerik.Web.UI;
using System.Net.Mail;
using FileHelpers;
using System.Collections.Generic;
using Google.Apis.Classroom.v1;
using System.Globalization;
using static comboDNA.Common_Enums;
using System.Web;

public partial class Discipline_Edit_Student_Records_KS : System.Web.UI.Page
{
    /// <summary>
    /// Runs in a fixed order: read the controls, normalise the incident date and time, build the
    /// body, add each enabled recipient group to one MailMessage, then send. Sending, logging and
    /// the communication insert all happen only if the message ends up with at least one To or CC
    /// address.
    /// </summary>
    protected void Send_Email_Full()
    {
        //Populate fields
        string studentTable = GalmeNia.SqlTableDefinitions.GetAYearTablename("Students");
        // These table names are worked out once and reused by the advisor and teacher queries and
        // by the communication insert at the end.
        string teacherTable = GalmeNia.SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string communicationTable = GalmeNia.SqlTableDefinitions.GetYearAndBuildingNumTablename("Communication");

        // Each checkbox in pnl_email turns one recipient group on or off. If a control is missing,
        // the cast yields null and reading Checked throws NullReferenceException.
        CheckBox cb_email_primary_contact = (CheckBox)pnl_email.FindControl("cb_email_primary_contact");
        bool pEmailOption3rdparty = cb_email_primary_contact.Checked;

        CheckBox cb_email_advisor = (CheckBox)pnl_email.FindControl("cb_email_advisor");
        bool pEmailOption9 = cb_email_advisor.Checked;   //Advisor

        CheckBox cb_email_Teachers = (CheckBox)pnl_email.FindControl("cb_email_Teachers");
        bool pEmailOptionTeacher = cb_email_Teachers.Checked;    //Teacher

        CheckBox cb_email_student = (CheckBox)pnl_email.FindControl("cb_email_student");
        bool pEmailOption8 = cb_email_student.Checked;

        // Read only near the end, to decide whether a communication row is inserted after sending.
        CheckBox cb_communication_record = (CheckBox)pnl_email.FindControl("cb_communication_record");

        RadEditor rad_editor_email_body = (RadEditor)pnl_email.FindControl("rad_editor_email_body");
        TextBox txt_email_to = (TextBox)pnl_email.FindControl("txt_email_to");
        TextBox txt_reply_to = (TextBox)pnl_email.FindControl("txt_reply_to");

        string pEmailTo = "";
        string pReplyTo = "";
        string pContactEmailTo = "";
        // The editor's HTML content goes above the generated incident table in the final body.
        string pCustomMessage = rad_editor_email_body.Content;

        string pSender = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string pBuildingName = TelmeLio.Lic_Specs.CurrentBuildingSpecs().lic_Name;
        string pBuildingNum = TelmeLio.Lic_Specs.CurrentBuildingSpecs().lic_Number;
        // The record number and student reference come from text boxes in the form view row. An
        // empty record number skips the stored-date lookup further down.
        string pDisciplineIdentity = ((TextBox)fv_main.Row.FindControl("txt_recordnumber")).Text;
        string pRecordStuRefNum = ((TextBox)fv_main.Row.FindControl("txt_sturefnum")).Text;
        TextBox txt_date = (TextBox)fv_main.FindControl("txt_date");
        TextBox txt_time = (TextBox)fv_main.FindControl("txt_time");
        Label lbl_referred_by = (Label)fv_main.FindControl("lbl_referred_by");
        TextBox txt_referred_by = (TextBox)fv_main.FindControl("txt_referred_by");
        Label lbl_location_by = (Label)fv_main.FindControl("lbl_location_by");
        TextBox txt_location_by = (TextBox)fv_main.FindControl("txt_location_by");
        TextBox txt_comment = (TextBox)fv_main.Row.FindControl("txt_comment1");

        DropDownList ddl_problem_behavior = (DropDownList)fv_main.FindControl("ddl_problem_behavior");
        DropDownList ddl_action1 = (DropDownList)fv_main.FindControl("ddl_action1");
        DropDownList ddl_action2 = (DropDownList)fv_main.FindControl("ddl_action2");
        Label lbl_behavior_incident_number = (Label)fv_main.FindControl("lbl_behavior_incident_number");
        TextBox txt_behavior_incident_number = (TextBox)fv_main.FindControl("txt_behavior_incident_number");
        Label lbl_incident_location = (Label)fv_main.FindControl("lbl_incident_location");
        DropDownList ddl_incident_location = (DropDownList)fv_main.FindControl("ddl_incident_location");

        Label lbl_severity = (Label)fv_main.FindControl("lbl_severity");
        DropDownList ddl_severity = (DropDownList)fv_main.FindControl("ddl_severity");
        Label lbl_weapon = (Label)fv_main.FindControl("lbl_weapon");
        DropDownList ddl_weapon = (DropDownList)fv_main.FindControl("ddl_weapon");
        Label lbl_motivation = (Label)fv_main.FindControl("lbl_motivation");
        DropDownList ddl_motivation = (DropDownList)fv_main.FindControl("ddl_motivation");
        Label lbl_action1 = (Label)fv_main.FindControl("lbl_action1");
        Label lbl_action2 = (Label)fv_main.FindControl("lbl_action2");
        Label lbl_seclusion_restraint = (Label)fv_main.FindControl("lbl_seclusion_restraint");
        DropDownList ddl_seclusion_restraint = (DropDownList)fv_main.FindControl("ddl_seclusion_restraint");
        Label lbl_expulsion_zero_tolerance = (Label)fv_main.FindControl("lbl_expulsion_zero_tolerance");
        DropDownList ddl_expulsion_zero_tolerance = (DropDownList)fv_main.FindControl("ddl_expulsion_zero_tolerance");
        Label lbl_unsafe_choice = (Label)fv_main.FindControl("lbl_unsafe_choice");
        DropDownList ddl_unsafe_choice = (DropDownList)fv_main.FindControl("ddl_unsafe_choice");
        Label lbl_removal_length = (Label)fv_main.FindControl("lbl_removal_length");
        TextBox txt_removal_length = (TextBox)fv_main.FindControl("txt_removal_length");
        Label lbl_removal_date = (Label)fv_main.FindControl("lbl_removal_date");
        TextBox txt_removal_date = (TextBox)fv_main.FindControl("txt_removal_date");



        String pBehaviorIncidentNum = txt_behavior_incident_number.Text;
        string pDisciplineDate = txt_date.Text;
        string pDisciplineDateTime = "";
        string pDisciplineTime = txt_time.Text;
        pDisciplineTime = pDisciplineTime.Trim();
        String pDisciplineTimeOut = "";
        // pDisciplineDateTime ends up as a ready-to-insert SQL fragment: a quoted date or
        // date-time literal, or the bare word NULL when no date was typed.
        if (pDisciplineDate != "")
        {
            pDisciplineDateTime = pDisciplineDate;
            if (pDisciplineTime != "")
            {
                // Only the time text is parsed here, and it is re-emitted in 24-hour form. For
                // example, "2:05 PM" becomes "14:05:00" and is appended to the date text.
                DateTime tmp_in_datetime = Convert.ToDateTime(pDisciplineTime);
                pDisciplineTimeOut = tmp_in_datetime.ToString("HH:mm:ss");
                pDisciplineDateTime = pDisciplineDateTime + " " + pDisciplineTimeOut;
                // The combined value is read as district-local time (zone id from
                // pDistrictTimeZoneText) and converted to the server's local zone before MySQL
                // formatting. An unknown zone id or unparsable text throws here.
                pDisciplineDateTime = GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(System.TimeZoneInfo.ConvertTime(Convert.ToDateTime(pDisciplineDateTime), System.TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText), System.TimeZoneInfo.Local).ToString());
                // ReformatDateTimeForMySQL runs a second time on the converted value, and the
                // result is escaped and wrapped in single quotes so it can sit directly in the
                // INSERT values list.
                pDisciplineDateTime = "'" + MySqlHelper.EscapeString(GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(pDisciplineDateTime)) + "'";
            }
            else
            {
                // With a date but no time, only the date part is formatted, so no time-zone
                // conversion happens.
                pDisciplineDateTime = "'" + MySqlHelper.EscapeString(GalmeNia.Common_thread_safe.ReformatDateForMySQL(pDisciplineDateTime)) + "'";
            }
        }
        else
        {
            // Left unquoted so the insert stores SQL NULL rather than the text.
            pDisciplineDateTime = "NULL";
        }
        string pReportingPerson = txt_referred_by.Text;
        // The cleaned value goes into the communication insert as is, inside quotes.
        pReportingPerson = GalmeNia.Common_thread_safe.StringCleaner(pReportingPerson);

        string pLocationReportedCity =  TelmeLio.Lic_Specs.CurrentBuildingSpecs().lic_City + " " + TelmeLio.Lic_Specs.CurrentBuildingSpecs().lic_State + "  " + TelmeLio.Lic_Specs.CurrentBuildingSpecs().lic_Zip;
        // The session year Y becomes the text "Y-(Y+1)". It labels the audit log and is passed as
        // the school year to the log writer.
        string pSchoolYear = Convert.ToInt32(System.Web.HttpContext.Current.Session["schoolSpecsYear"]).ToString() + "-" + (Convert.ToInt32(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString();
        string pMonth = System.DateTime.Now.Date.Month.ToString();
        string pDay = System.DateTime.Now.Date.Day.ToString();
        string pYear = System.DateTime.Now.Date.Year.ToString();
        string pDate = pMonth + "/" + pDay + "/" + pYear;
        string IncidentDate = txt_date.Text.Trim();
        // A blank date box on an existing record falls back to the stored DateAndTime, formatted
        // %c/%e/%Y (month and day without leading zeros). This only affects the email body;
        // pDisciplineDateTime stays NULL. A non-numeric record number makes Convert.ToInt32 throw
        // FormatException.
        if ((IncidentDate == "") && (pDisciplineIdentity != ""))
        {
            String street_table_name = GalmeNia.SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
            DataTable tmp_table = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DATE_FORMAT(DateAndTime, '%c/%e/%Y') AS dDate FROM " + street_table_name + " WHERE StuRefNum = '" + MySqlHelper.EscapeString(pRecordStuRefNum) + "' AND AutoSequenceID = " + Convert.ToInt32(pDisciplineIdentity).ToString() + " AND DateAndTime IS NOT NULL;");
            if (tmp_table.Rows.Count > 0)
            {
                IncidentDate = tmp_table.Rows[0]["dDate"].ToString();
            }
        }
        string pEmailSubject = "New Discipline Record";
        bool pIsHtml = true;
        // The sender address is the first row of the admin settings. An empty settings table makes
        // Rows[0] throw.
        string pEmailFrom = PrireTia.Common.LoadAdminSettings().Rows[0]["SendFromEmailAddress"].ToString();




        // The body is a two-column table. Captions are copied from the page's labels, so the email
        // uses the same wording as the form. Values are concatenated as entered.
        String pEmailBody = "<table><tr><td>This email is to inform you a discipline record has been created for " + lbl_student_name_data.Text.Trim() + ".  The details are listed below.</td></tr></table><br /><big>Incident Details:</big><table><tr><td width=\"40\">&nbsp;</td><td>";
        // SelectedItem is null when a dropdown has no items, so any empty list used in the body
        // throws NullReferenceException.
        pEmailBody = pEmailBody + "<table cellpadding=\"2\"><tr><td align=\"right\">Problem Behavior</td><td>" + ddl_problem_behavior.SelectedItem.Text + "</td></tr>";
        // The stored 24-hour time is shown in 12-hour form with the invariant culture, so
        // "14:05:00" prints as "2:05 PM". Without a time, only the date appears.
        pEmailBody = pEmailBody + "<tr><td align=\"right\">Date</td><td>" + IncidentDate + " " + (pDisciplineTimeOut == "" ? "" : Convert.ToDateTime(pDisciplineTimeOut).ToString("h:mm tt", System.Globalization.CultureInfo.InvariantCulture)) + "</td></tr>";
        pEmailBody = pEmailBody + "<tr><td align=\"right\">" + lbl_behavior_incident_number.Text + "</td><td>" + pBehaviorIncidentNum + "</td></tr>";
        pEmailBody = pEmailBody + "<tr><td align=\"right\">" + lbl_referred_by.Text + "</td><td>" + txt_referred_by.Text + "</td></tr>";
        pEmailBody = pEmailBody + "<tr><td align=\"right\">Location</td><td>" + ddl_incident_location.SelectedItem.Text + "</td></tr>";
        pEmailBody = pEmailBody + "<tr><td align=\"right\">" + lbl_location_by.Text + "</td><td>" + txt_location_by.Text + "</td></tr>";
        pEmailBody = pEmailBody + "<tr><td align=\"right\">" + lbl_severity.Text + "</td><td>" + ddl_severity.SelectedItem.Text + "</td></tr><tr><td align=\"right\">" + lbl_weapon.Text + "</td><td>" + ddl_weapon.SelectedItem.Text + "</td></tr><tr><td align=\"right\">" + lbl_motivation.Text + "</td><td>" + ddl_motivation.SelectedItem.Text + "</td></tr>";
        pEmailBody = pEmailBody + "<tr><td align=\"right\">" + lbl_action1.Text + "</td><td>" + ddl_action1.SelectedItem.Text + "</td></tr><tr><td align=\"right\">" + lbl_action2.Text + "</td><td>" + ddl_action2.SelectedItem.Text + "</td></tr>";
        pEmailBody = pEmailBody + "<tr><td align=\"right\">" + lbl_seclusion_restraint.Text + "</td><td>" + ddl_seclusion_restraint.SelectedItem.Text + "</td></tr><tr><td align=\"right\">" + lbl_expulsion_zero_tolerance.Text + "</td><td>" + ddl_expulsion_zero_tolerance.SelectedItem.Text + "</td></tr><tr><td align=\"right\">" + lbl_unsafe_choice.Text + "</td><td>" + ddl_unsafe_choice.SelectedItem.Text + "</td></tr><tr><td align=\"right\">" + lbl_removal_length.Text + "</td><td>" + txt_removal_length.Text + "</td></tr><tr><td align=\"right\">" + lbl_removal_date.Text + "</td><td>" + txt_removal_date.Text + "</td></tr>";
        // Newlines in the comment become <br> so line breaks survive in the HTML body.
        pEmailBody = pEmailBody + "<tr><td align=\"right\">Comment 1</td><td>" + txt_comment.Text.Replace("\n", "<br>") + "</td></tr></table>";
        pEmailBody = pEmailBody + "</td></tr></table>";
        // One message collects every group. Primary contacts and typed addresses go to To;
        // advisor, student and teacher addresses go to CC.
        MailMessage msg = new MailMessage();

        //CC Home room teacher of student.
        string pEmailTo_ST = "";
        // The advisor is found through Students.HomeRoom matched to a teacher number. Only the
        // first returned email is used, and only if it passes validation. pEmailTo_ST is the only
        // CC value later written to the log and the communication row.
        if (pEmailOption9)
        {
            // This query and the student and teacher queries below use pStuRefNum. The contact
            // query and the date lookup use pRecordStuRefNum from the form.
            DataTable dt_HR = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT t.Email FROM " + studentTable + " s JOIN " + teacherTable + " t ON s.HomeRoom = t.TeacherNumber WHERE s.StuRefNum = '" + MySqlHelper.EscapeString(pStuRefNum) + "' AND t.Email != '';");
            if (dt_HR.Rows.Count > 0)
            {
                pEmailTo_ST = dt_HR.Rows[0]["Email"].ToString();
                if (GalmeNia.Common_thread_safe.IsValidEmailAddress(pEmailTo_ST))
                {
                    msg.CC.Add(pEmailTo_ST);
                }
            }
        }

        if (pEmailOption3rdparty == true)
        {
            String ContactsAssnTable = "StuContactRef";
            String ContactsTable = "Contacts";
            // Returns one row per contact linked to the student with RecordType = 1. Each row
            // carries up to eight address columns.
            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT c.FamRefNum , c.LastName , c.FirstName , Email AS ContactEmail1 , Email2 AS ContactEmail2 , Email3 AS ContactEmail3 , Email4 AS ContactEmail4 , Email5 AS ContactEmail5 , Email6 AS ContactEmail6 , Email7 AS ContactEmail7 , Email8 AS ContactEmail8 FROM " + ContactsTable + " c JOIN " + ContactsAssnTable + " scr ON c.FamRefNum = scr.FamRefNum WHERE scr.RecordType = 1 AND scr.StuRefNum = '" + MySqlHelper.EscapeString(pRecordStuRefNum) + "';");
            for (int l = 0; l < dt.Rows.Count; l++)
            {
                string[] pEmails = new string[] { dt.Rows[l]["ContactEmail1"].ToString(), dt.Rows[l]["ContactEmail2"].ToString(), dt.Rows[l]["ContactEmail3"].ToString(), dt.Rows[l]["ContactEmail4"].ToString(), dt.Rows[l]["ContactEmail5"].ToString(), dt.Rows[l]["ContactEmail6"].ToString(), dt.Rows[l]["ContactEmail7"].ToString(), dt.Rows[l]["ContactEmail8"].ToString() };

                // The fixed bound 7 matches the eight columns packed into pEmails. Each valid
                // trimmed address goes into To and is appended to pContactEmailTo with a trailing
                // comma. For example, two valid addresses give "first,second,".
                for (int i = 0; i <= 7; i++)
                {
                    if (GalmeNia.Common_thread_safe.IsValidEmailAddress(pEmails[i].Trim()))
                    {
                        msg.To.Add(pEmails[i].Trim());
                        pContactEmailTo = pContactEmailTo + pEmails[i].Trim() + ",";
                    }
                }
            }
        }
        // Only the first StuContactRefOther row for the student is used, and it is added as CC.
        if (pEmailOption8 == true)
        {

            String contacts_table = "StuContactRefOther";
            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT scro.EmailAddress FROM " + contacts_table + " scro WHERE scro.StuRefNum = '" + MySqlHelper.EscapeString(pStuRefNum) + "'");
            if (dt.Rows.Count > 0)
            {
                string pEmailT = dt.Rows[0]["EmailAddress"].ToString();
                if (GalmeNia.Common_thread_safe.IsValidEmailAddress(pEmailT))
                {
                    msg.CC.Add(pEmailT);
                }
            }
        }
        if (pEmailOptionTeacher == true)
        {

            string scheduleGradesTable = GalmeNia.SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
            string courseTable = GalmeNia.SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
            string courseSectionTable = GalmeNia.SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
            // Current term codes are joined into an IN list. For example, rows with codes 3 and 4
            // give "3,4" once the trailing comma is removed. If there are no rows, the fixed
            // fallback list is used, so the query below always gets a non-empty IN clause.
            DataTable courseTermCodeData = GetCurrentTermInfo();
            string termCodeCollection = "";

            for (int i = 0; i < courseTermCodeData.Rows.Count; i++)
            {
                termCodeCollection = termCodeCollection + courseTermCodeData.Rows[i]["CurrentTermCode"].ToString() + ",";
            }
            if (!string.IsNullOrEmpty(termCodeCollection))
            {
                termCodeCollection = termCodeCollection.Substring(0, termCodeCollection.Length - 1);
            }
            else
            {
                termCodeCollection = "1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,35";
            }
            // The join runs from the student's schedule rows through courses and sections to the
            // teacher of each section, limited to the current building and the chosen terms.
            // DISTINCT collapses several sections taught by the same teacher into one row.
            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT s.StuRefNum"
                + " , cs.Teacher AS TeacherNumber , t.Teacher , t.Email , CONCAT(s.FirstName, ' ', s.LastName) AS FullName FROM " + studentTable + " s"
                + " JOIN " + scheduleGradesTable + " sg ON s.StuRefNum = sg.StuRefNum"
                + " JOIN " + courseTable + " c ON c.CourseNum = sg.Courses"
                + " JOIN " + courseSectionTable + " cs ON cs.CourseNum = c.CourseNum AND cs.SectionID = sg.Sections"
                + " JOIN " + teacherTable + " t ON cs.Teacher = t.TeacherNumber"
                + " WHERE s.StuRefNum = '" + MySqlHelper.EscapeString(pStuRefNum) + "' AND s.DbBuildingNumber = " + TelmeLio.Lic_Specs.CurrentBuildingSpecs().lic_Number
                + " AND cs.TermCode IN (" + termCodeCollection + ");");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string teacherName = dt.Rows[i]["Teacher"].ToString();
                string teacherEmail = dt.Rows[i]["Email"].ToString().Trim();
                // Every teacher with a valid email is CC'd. Invalid or blank emails are skipped
                // without notice.
                if (GalmeNia.Common_thread_safe.IsValidEmailAddress(teacherEmail))
                {
                    msg.CC.Add(teacherEmail);
                }
            }
        }

        pEmailTo = txt_email_to.Text;
        pReplyTo = txt_reply_to.Text;


        // Typed addresses are comma-separated. Each entry is trimmed and checked, and failing
        // entries are dropped silently, so a mix of good and bad entries still sends to the good
        // ones.
        if (pEmailTo != "")
        {
            string[] emailRecipients = pEmailTo.Split(',');

            for (int i = 0; i < emailRecipients.Length; i++)
            {
                if (GalmeNia.Common_thread_safe.IsValidEmailAddress(emailRecipients[i].Trim()))
                {
                    msg.To.Add(emailRecipients[i].Trim());
                }
            }

        }
        // Reply-To entries are filtered the same way. They do not count toward the recipient check
        // that gates sending.
        if (pReplyTo != "")
        {
            string[] replyRecipients = pReplyTo.Split(',');

            for (int i = 0; i < replyRecipients.Length; i++)
            {
                if (GalmeNia.Common_thread_safe.IsValidEmailAddress(replyRecipients[i].Trim()))
                {
                    msg.ReplyToList.Add(replyRecipients[i].Trim());
                }
            
            }
        }

        // From is set only when the admin address validates; otherwise it stays unset. The display
        // name comes from the building number, which Convert.ToInt16 must be able to parse.
        if (GalmeNia.Common_thread_safe.IsValidEmailAddress(pEmailFrom))
        {
            msg.From = new System.Net.Mail.MailAddress(pEmailFrom, PrireTia.Common.GetSenderDisplayName(Convert.ToInt16(pBuildingNum)));
        }

        // If no To or CC address survived validation, nothing is sent, alerted, logged or
        // recorded.
        if (msg.To.Count > 0 || msg.CC.Count > 0)
        {
            int pUserId = CurrentUserSettings.GetCurrentUserSettings().UserID;
            MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            // The current user's signature is looked up with a fresh connection object and placed
            // last in the body.
            string adv_display = GalmeNia.Common_thread_safe.GetEmailSignatureOffice(pUserId, conn);

            // Body order: custom editor message, then generated incident table, then signature,
            // each separated by two line breaks.
            string all_content = pCustomMessage + "<br><br>" + pEmailBody + "<br><br>" + adv_display;
            msg.Subject = pEmailSubject;
            msg.Body = all_content;
            msg.IsBodyHtml = pIsHtml;
            msg.Priority = MailPriority.Normal;

            string errMsg = "";
            string err_emailmsg = "";
            // SendEmail returns false and fills errMsg on failure. In both cases a browser alert
            // is queued and err_emailmsg records the outcome for the log and the communication
            // row.
            if (PrireTia.Common.SendEmail(msg, ref errMsg) == false)
            {
                System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "EmailError", "<script language='javascript'>alert('Email not sent. Error: " + errMsg + "'); </script>", false);
                err_emailmsg = "Email Error:  " + errMsg;
            }
            else
            {
                System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "EmailSuccess", "<script language='javascript'>alert('Email sent!'); </script>", false);
                err_emailmsg = "Email Success";
            }

            //archive log of email
            string log_desc = "<table><tr><td><b>" + pSchoolYear + " " + pBuildingName + "(" + pBuildingNum + ") Discipline Email sent by user: </b>" + pSender + ". </td></tr>" +
                "<tr><td><b>" + cb_email_primary_contact.Text + ":  </b>" + cb_email_primary_contact.Checked.ToString() + "</td></tr>" +
                "<tr><td><b>" + cb_email_advisor.Text + ":  </b>" + cb_email_advisor.Checked.ToString() + "</td></tr>" +
                "<tr><td><b>" + cb_email_Teachers.Text + ":  </b>" + cb_email_Teachers.Checked.ToString() + "</td></tr>" +
                "<tr><td><b>" + cb_email_student.Text + ":  </b>" + cb_email_student.Checked.ToString() + "</td></tr>" +
                "<tr><td><b>" + "From:  </b>" + pEmailFrom + "</td></tr>" +
                "<tr><td><b>" + "Reply To Address:  </b>" + pEmailFrom + "</td></tr>" +
                "<tr><td><b>" + "Subject:  </b>" + pEmailSubject + "</td></tr>" +
                "<tr><td><b>" + "To:  </b>" + pEmailTo + "','" + pContactEmailTo + "</td></tr>" +
                "<tr><td><b>" + "Cc:  </b>" + pEmailTo_ST + "</td></tr>" +
                "<tr><td><b>" + "Body:  </b>" + all_content + "</td></tr>" +
                "<tr><td><b>" + "Status:  </b>" + err_emailmsg + "</td></tr></table>";
            // The audit entry is written whether sending succeeded or failed. It is tagged with
            // the Anonymous recipient type and the DisciplineEmail communication type, and its
            // description holds each checkbox caption and state plus the full body.
            SqlGenericFunctions.WriteToExternalCommunicationDetailLogTable((short)PrireTia.Common.ENUM_RecipientType.Anonymous, pBuildingNum
                , pSchoolYear, log_desc, (short)PrireTia.Common.ENUM_ExternalCommLogCommType.DisciplineEmail, pSender);

            //Create the communication entry for the email when requested
            if (cb_communication_record.Checked == true)
            {
                // The communication row uses the incident's pDisciplineDateTime (a quoted literal
                // or NULL), not the send time; NOW() fills only UpdateDate. The record number is
                // stored as an escaped string in DisciplineID.
                TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + communicationTable + " (StuRefNum, DateAndTime, ReportingPerson, Reason, `Action`, Detail, DisciplineID "
                    + ", UpdateDate) VALUES ("
                    + "'" + MySqlHelper.EscapeString(pStuRefNum) + "' , " + pDisciplineDateTime + " , '" + pReportingPerson + "' , '" + pEmailSubject + "' , '" + "Email Sent Status:  " + MySqlHelper.EscapeString(err_emailmsg) + "' , '"
                    + "To:  " + MySqlHelper.EscapeString(pEmailTo) + "," + MySqlHelper.EscapeString(pContactEmailTo) + "  " + "Cc:  " + MySqlHelper.EscapeString(pEmailTo_ST) + "' , '" + MySqlHelper.EscapeString(pDisciplineIdentity) + "' , NOW()); ");
            }
        }
    }

    /// <summary>
    /// Order matters: buffer the posted file, save every buffered entry as pending, refresh the
    /// file lists, then clear the buffers so the next click does not save the same bytes again.
    /// </summary>
    protected void btn_upload_Click(object sender, EventArgs e)
    {
        if (fu_downloadable_file != null)
        {

            if (fu_downloadable_file.HasFile)
            {
                // The name, type and bytes are appended together, so index i in all three lists
                // describes the same file.
                uploaded_file_name.Add(GalmeNia.Common_thread_safe.StringCleaner(fu_downloadable_file.FileName));
                uploaded_file_type.Add(fu_downloadable_file.PostedFile.ContentType);
                // The whole upload is read into memory. Its length is cast to int, which limits
                // the size a single read can return.
                uploadedFiles.Add(new System.IO.BinaryReader(fu_downloadable_file.PostedFile.InputStream).ReadBytes((int)fu_downloadable_file.PostedFile.InputStream.Length));

                UpdateRemoveFiles();
            }
            short schoolYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
			string shortYearsSQLTest = string.Format("{0:00}{1:00}", schoolYear % 100, (schoolYear + 1) % 100);
            string pSender = ((CurrentUserSettings)Session["currUserObject"]).UserName;
            string pStuRefNum = ((TextBox)fv_main.Row.FindControl("txt_sturefnum")).Text;
            // Convert.ToInt16 throws FormatException on a non-numeric record number and
            // OverflowException above 32767.
            int pDisciplineId = Convert.ToInt16(((TextBox)fv_main.Row.FindControl("txt_recordnumber")).Text);
            string disciplineTable = GalmeNia.SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
            // Each buffered entry is saved under the same file key and discipline id. A return of
            // -1 queues an alert, but the loop goes on with the remaining files.
            if ((uploadedFiles != null) && (uploadedFiles.Count > 0))
            {
                for (int i = 0; i < uploadedFiles.Count; i++)
                {
                    if (LanroVan.FileAttachment.SaveUploadPendingFile(lbl_file_key.Text.ToString(), GalmeNia.Common_thread_safe.StringCleaner(uploaded_file_name[i]), (string)uploaded_file_type[i], pSender, pDisciplineId, (byte[])uploadedFiles[i]) == -1)
                    {
                        System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "alertScript", "<script language='javascript'>alert('There was an issue saving the file.'); </script>", false);
                    }
                }
            }
        }

        // The lists are refreshed first; then the in-memory lists and the ViewState copies are
        // both reset to empty.
        update_formview_files();

        uploadedFiles.Clear();
        uploaded_file_name.Clear();
        uploaded_file_type.Clear();
        ClearFileUploadVariables();
        // The startup script calls Show_FileRw once after the next client load and then
        // unregisters itself, so later partial postbacks do not call it again.
        string script = "function f(){Show_FileRw(); Sys.Application.remove_load(f);}" + "Sys.Application.add_load(f);";
        ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "key", script, true);
    }
    /// <summary>
    /// Replaces the three ViewState entries with new empty lists. Callers also clear their
    /// in-memory lists.
    /// </summary>
    protected void ClearFileUploadVariables()
    {
        ViewState["UploadedFiles"] = new List<byte[]>();
        ViewState["file_name"] = new List<string>();
        ViewState["file_type"] = new List<string>();
    }

    /// <summary>
    /// Saved files are soft-deleted by toggling isDeleted, so a removed file can be restored with
    /// the same button.
    /// </summary>
    protected void lb_remove_file_Click(object sender, EventArgs e)
    {

        LinkButton lb_remove_file = (LinkButton)sender;
        // Parsing and re-formatting means only a number reaches the SQL text. A non-numeric
        // CommandArgument throws FormatException.
        string file_id = int.Parse(lb_remove_file.CommandArgument.ToString()).ToString();
        string tablename = "uploadedfiles";
        // Only the exact text "(Remove File)" marks the file deleted. Any other text takes the
        // restore branch and sets isDeleted back to 0.
        if (lb_remove_file.Text == "(Remove File)")
        {
            TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + tablename + " SET isDeleted = 1 WHERE FileUploadID = " + file_id + ";");
            lb_remove_file.Text = "Add File";

        }
        else
        {
            TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + tablename + " SET isDeleted = 0 WHERE FileUploadID = " + file_id + ";");
            lb_remove_file.Text = "Remove File";

        }
        UpdateRemoveFiles();
        update_formview_files();
    }

    /// <summary>
    /// Pending files are removed with DELETE, not flagged, so this cannot be undone from the page.
    /// </summary>
    protected void lb_remove_pending_file_Click(object sender, EventArgs e)
    {

        LinkButton lb_remove_file = (LinkButton)sender;
        int file_id = int.Parse((sender as LinkButton).CommandArgument);
        string tablename = "uploadedpendingfiles";
        TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + tablename + " WHERE FileUploadID = " + file_id.ToString() + ";");
        UpdateRemoveFiles();
        update_formview_files();
    }


    /// <summary>
    /// Rebinds rpt_remove_files with this record's saved files and then calls
    /// update_formview_files. Callers that call update_formview_files again afterwards run it
    /// twice.
    /// </summary>
    protected void UpdateRemoveFiles()
    {
        short schoolYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        int pDisciplineId = Convert.ToInt16(((TextBox)fv_main.Row.FindControl("txt_recordnumber")).Text);
        string shortYearsSQLTest = string.Format("{0:00}{1:00}", schoolYear % 100, (schoolYear + 1) % 100);
        string discipline_table = GalmeNia.SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string tablename = "uploadedfiles";
        // Because of the LEFT JOIN, a record with no files still returns one row with null file
        // columns. Files are matched by student, by RefTableKey equal to the record id, and by
        // TableName equal to the year and building Discipline table name.
        DataTable dtCheckUploaded = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT u.FileUploadID , u.FileName , u.isDeleted FROM "
            + discipline_table + " v LEFT JOIN " + tablename + " u ON v.StuRefNum = u.StuRefNum AND u.RefTableKey = v.AutoSequenceID "
            + "AND TableName = '" + discipline_table + "' WHERE v.StuRefNum = '" + MySqlHelper.EscapeString(pStuRefNum) + "' AND v.AutoSequenceID = " + pDisciplineId.ToString() + ";");
        rpt_remove_files.DataSource = dtCheckUploaded;
        rpt_remove_files.DataBind();
        update_formview_files();
    }

    /// <summary>
    /// Download links must cause a full postback. The handler writes raw file bytes to the
    /// response, which a partial postback inside an UpdatePanel cannot deliver. The Click handler
    /// is attached again on every bind.
    /// </summary>
    protected void rpt_file_attachment_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        ScriptManager scriptManager = ScriptManager.GetCurrent(this.Page);
        LinkButton lb_game_attachment = e.Item.FindControl("lb_file_attachment") as LinkButton;
        if (lb_game_attachment != null)
        {

            lb_game_attachment.Click += new System.EventHandler(lb_file_attachment_Click);
            scriptManager.RegisterPostBackControl(lb_game_attachment);
        }
    }

    /// <summary>
    /// Pending-file links are wired the same way, with the same Click handler and full-postback
    /// registration.
    /// </summary>
    protected void rpt_pending_file_attachment_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        ScriptManager scriptManager = ScriptManager.GetCurrent(this.Page);
        LinkButton lb_game_attachment = e.Item.FindControl("lb_file_attachment") as LinkButton;

        if (lb_game_attachment != null)
        {

            lb_game_attachment.Click += new System.EventHandler(lb_file_attachment_Click);
            scriptManager.RegisterPostBackControl(lb_game_attachment);
        }
    }


    /// <summary>
    /// The file is located by student, Discipline table name and upload id. The stored name and
    /// content type become the download's filename and MIME type.
    /// </summary>
    protected void lb_file_attachment_Click(object sender, EventArgs e)
    {
        short schoolYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        int file_id = int.Parse((sender as LinkButton).CommandArgument);

        string shortYearsSQLTest = string.Format("{0:00}{1:00}", schoolYear % 100, (schoolYear + 1) % 100);
        string disciplineTable = GalmeNia.SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");

        string tablename = "uploadedfiles";
        string pStuNo = pStuRefNum;
        DataTable dtAttachments = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT FileName, FileContent, FileType FROM " +
            tablename + " WHERE StuRefNum = '" + MySqlHelper.EscapeString(pStuNo) + "' AND TableName = '" + disciplineTable + "' AND FileUploadID = " + file_id.ToString() + ";");

        if (dtAttachments.Rows.Count != 0)
        {
            string sFileName = dtAttachments.Rows[0]["FileName"].ToString();
            string sFileType = dtAttachments.Rows[0]["FileType"].ToString();
            byte[] FileData = (byte[])dtAttachments.Rows[0]["FileContent"];
            // Clearing the buffer first discards page markup already rendered, so the response
            // carries only the file bytes.
            Response.Clear();
            Response.Buffer = true;
            Response.AppendHeader("Content-Disposition", "attachment; filename=\"" + sFileName + "\"");
            Response.ContentType = sFileType;
            Response.BinaryWrite(FileData);
            Response.Flush();
            // Response.End stops the rest of the page lifecycle by raising ThreadAbortException,
            // so nothing is appended after the file.
            Response.End();
        }
        else
        {
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "alertScript", "<script language='javascript'>alert('No file found to download.'); </script>", false);
        }
    }


    /// <summary>
    /// Pending files are matched on both the upload id and the page's current file key, so only
    /// files saved under this key can be fetched.
    /// </summary>
    protected void lb_pending_file_attachment_Click(object sender, EventArgs e)
    {
        short schoolYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        int file_id = int.Parse((sender as LinkButton).CommandArgument);

        string tablename = "uploadedpendingfiles";
        // lbl_file_key is the same key btn_upload_Click passes to SaveUploadPendingFile, which
        // links pending uploads to this page.
        string key = lbl_file_key.Text.ToString();

        DataTable dtAttachments = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT FileName, FileContent, FileType FROM " +
            tablename + " WHERE FileUploadID = " + file_id.ToString() + " AND FileKey = '" + MySqlHelper.EscapeString(key) + "';");

        if (dtAttachments.Rows.Count != 0)
        {
            string sFileName = dtAttachments.Rows[0]["FileName"].ToString();
            string sFileType = dtAttachments.Rows[0]["FileType"].ToString();
            byte[] FileData = (byte[])dtAttachments.Rows[0]["FileContent"];
            // Same response sequence as the saved-file download: clear, set the attachment header
            // and type, write the bytes, flush and end.
            Response.Clear();
            Response.Buffer = true;
            Response.AppendHeader("Content-Disposition", "attachment; filename=\"" + sFileName + "\"");
            Response.ContentType = sFileType;
            Response.BinaryWrite(FileData);
            Response.Flush();
            Response.End();
        }
        else
        {
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "alertScript", "<script language='javascript'>alert('No file found to download.'); </script>", false);
        }
    }
}
