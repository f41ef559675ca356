/*
 * Builds and sends a notification email for a student discipline record, and handles file
 * attachments for that record. Send_Email reads the incident fields from fv_main and the recipient
 * options from pnl_email, then assembles an HTML body. It adds addresses to a single MailMessage
 * from each enabled source, sends it, writes a detail log entry and can also insert a
 * communication row. The upload handler keeps files in three index-aligned lists and saves them as
 * pending files under lbl_file_key. The remove and download handlers act on uploadedfiles (soft
 * delete) or uploadedpendingfiles (hard delete), then rebind rpt_remove_files and the form view
 * file lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using MySql.Data;
using MySql.Data.MySqlClient;
using System.Net.Mail;
using System.Globalization;
using Telerik.Web.UI;
using System.Data.SqlClient;
using System.IO;

public partial class Discipline_Edit_Student_Records_XX : Page
{
    /// <summary>
    /// Every control is fetched with FindControl and cast without a null check, so fv_main must
    /// have a bound Row and pnl_email must contain all the named controls before this runs. The
    /// order matters: the body is built first, then recipients are gathered, then the mail is sent,
    /// and logging happens last so it can record the send status.
    /// </summary>
    protected void Send_Email()
    {
        string new_student_academic_year_tablename = SqlTableDefinitions.GetAYearTablename("Students");
        string new_sys_info_teachers_academic_year_tablename = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string new_communication_year_and_building_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Communication");

        // The four recipient checkboxes each gate one address lookup below.
        // cb_communication_record decides only whether a communication row is inserted after
        // sending.
        CheckBox cb_email_pc = (CheckBox)pnl_email.FindControl("cb_email_primary_contact");
        bool pc = cb_email_pc.Checked;
        CheckBox cb_email_ad = (CheckBox)pnl_email.FindControl("cb_email_advisor");
        bool ad = cb_email_ad.Checked;
        CheckBox cb_email_te = (CheckBox)pnl_email.FindControl("cb_email_Teachers");
        bool te = cb_email_te.Checked;
        CheckBox cb_email_st = (CheckBox)pnl_email.FindControl("cb_email_student");
        bool st = cb_email_st.Checked;
        CheckBox cb_communication_record = (CheckBox)pnl_email.FindControl("cb_communication_record");
        bool record_to_file = cb_communication_record.Checked;
        RadEditor rad_itb = (RadEditor)pnl_email.FindControl("rad_editor_email_body");
        TextBox txt_email_to = (TextBox)pnl_email.FindControl("txt_email_to");
        TextBox txt_reply_to = (TextBox)pnl_email.FindControl("txt_reply_to");

        string stud_email = string.Empty;
        string admin_email = string.Empty;
        string cc_juub = string.Empty;
        string intro = rad_itb.Content;
        // Session "currUserObject" must hold a CurrentUserSettings instance. The user name appears
        // in the log summary as the sender.
        string senders_name = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string email_school_name = Lic_Specs.CurrentBuildingSpecs().lic_Name;
        string email_school_lic_num = Lic_Specs.CurrentBuildingSpecs().lic_Number;

        // txt_recordnumber holds the value matched against AutoSequenceID and txt_sturefnum the
        // value matched against StuRefNum. Both are later converted to numbers, so non-numeric
        // text throws a FormatException.
        string stuRefNum = ((TextBox)fv_main.Row.FindControl("txt_recordnumber")).Text;
        string stuRefNum_chars = ((TextBox)fv_main.Row.FindControl("txt_sturefnum")).Text;
        TextBox txt_date = (TextBox)fv_main.FindControl("txt_date");
        TextBox txt_time = (TextBox)fv_main.FindControl("txt_time");
        Label lbl_referredby = (Label)fv_main.FindControl("lbl_referred_by");
        TextBox txt_referredby = (TextBox)fv_main.FindControl("txt_referred_by");
        Label lbl_locationby = (Label)fv_main.FindControl("lbl_location_by");
        TextBox txt_locationby = (TextBox)fv_main.FindControl("txt_location_by");
        TextBox comment1 = (TextBox)fv_main.Row.FindControl("txt_comment1");

        // getting fields for email body
        PlaceHolder ph_pbis_incident_number_1 = (PlaceHolder)fv_main.FindControl("ph_pbis_1");
        PlaceHolder ph_pbis_incident_location_2 = (PlaceHolder)fv_main.FindControl("ph_pbis_2");
        PlaceHolder ph_pbis_incident_location_3 = (PlaceHolder)fv_main.FindControl("ph_pbis_3");
        // incident location row
        PlaceHolder ph_pbis_incident_location_1 = (PlaceHolder)fv_main.FindControl("ph_incident_location");

        DropDownList ddl_pbis_incident_problem_behavior = (DropDownList)fv_main.FindControl("ddl_problem_behavior");

        DropDownList ddl_pbis_incident_action_1 = (DropDownList)fv_main.FindControl("ddl_action1");
        DropDownList ddl_pbis_incident_action_2 = (DropDownList)fv_main.FindControl("ddl_action2");

        Label lbl_pbis_incident_number = (Label)fv_main.FindControl("lbl_behavior_incident_number");
        // This textbox is searched inside the ph_pbis_1 placeholder, not directly in fv_main.
        TextBox txt_pbis_incident_number = (TextBox)ph_pbis_incident_number_1.FindControl("txt_behavior_incident_number");

        DropDownList ddl_pbis_incident_location = (DropDownList)fv_main.FindControl("ddl_incident_location");

        Label lbl_pbis_instructional_format = (Label)fv_main.FindControl("lbl_instructional_format");
        DropDownList ddl_pbis_instructional_format = (DropDownList)fv_main.FindControl("ddl_instructional_format");
        Label lbl_pbis_severity = (Label)fv_main.FindControl("lbl_severity");
        DropDownList ddl_pbis_severity = (DropDownList)fv_main.FindControl("ddl_severity");
        Label lbl_pbis_weapon = (Label)fv_main.FindControl("lbl_weapon");
        DropDownList ddl_pbis_weapon = (DropDownList)fv_main.FindControl("ddl_weapon");
        Label lbl_pbis_motivation = (Label)fv_main.FindControl("lbl_motivation");
        DropDownList ddl_pbis_motivation = (DropDownList)fv_main.FindControl("ddl_motivation");
        Label lbl_pbis_action_1 = (Label)fv_main.FindControl("lbl_action1");
        Label lbl_pbis_action_2 = (Label)fv_main.FindControl("lbl_action2");
        Label lbl_pbis_seclusion_restraint_2 = (Label)fv_main.FindControl("lbl_seclusion_restraint");
        DropDownList ddl_pbis_seclusion_restraint_2 = (DropDownList)fv_main.FindControl("ddl_seclusion_restraint");
        Label lbl_pbis_zero_tolerance = (Label)fv_main.FindControl("lbl_expulsion_zero_tolerance");
        DropDownList ddl_pbis_zero_tolerance = (DropDownList)fv_main.FindControl("ddl_expulsion_zero_tolerance");
        Label lbl_pbis_unsafe_choice_living = (Label)fv_main.FindControl("lbl_unsafe_choice");
        DropDownList ddl_pbis_unsafe_choice_living = (DropDownList)fv_main.FindControl("ddl_unsafe_choice");
        Label lbl_pbis_removal_length = (Label)fv_main.FindControl("lbl_removal_length");
        TextBox txt_pbis_removal_length = (TextBox)fv_main.FindControl("txt_removal_length");
        Label lbl_pbis_removal_date = (Label)fv_main.FindControl("lbl_removal_date");
        TextBox txt_pbis_removal_date = (TextBox)fv_main.FindControl("txt_removal_date");

        // get incident number & set variable
        string pbis_incident_number = txt_pbis_incident_number.Text;

        // get incident date & set variable
        string this_date_p = txt_date.Text;

        // get incident time & set variables
        string txtTime_p = string.Empty;
        // Trimming means a time box holding only spaces counts as no time.
        string this_time_p = txt_time.Text;
        this_time_p = this_time_p.Trim();
        string this_time_formatted = string.Empty;

        // txtTime_p ends up as a ready-made SQL literal for the communication insert. For example,
        // a date plus "2:30 PM" first becomes the date followed by " 14:30:00", is then converted,
        // reformatted and wrapped in single quotes. A date with no time gives just the quoted
        // date, and no date gives the bare word NULL.
        if (this_date_p != "")
        {
            txtTime_p = this_date_p;

            if (this_time_p != "")
            {
                // Convert.ToDateTime parses with the current culture and throws on text it cannot
                // read. this_time_formatted keeps the 24-hour form for the email's display line.
                DateTime this_time = Convert.ToDateTime(this_time_p);
                this_time_formatted = this_time.ToString("HH:mm:ss");
                txtTime_p = txtTime_p + " " + this_time_formatted;

                // convert district local time to server local time
                txtTime_p = GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(TimeZoneInfo.ConvertTime(Convert.ToDateTime(txtTime_p), TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText), TimeZoneInfo.Local).ToString());
                // The converted text is passed through ReformatDateTimeForMySQL once more and then
                // single-quoted, so it can be spliced straight into the VALUES list.
                txtTime_p = "'" + GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(txtTime_p) + "'";
            }
            else
            {
                txtTime_p = "'" + GalmeNia.Common_thread_safe.ReformatDateForMySQL(txtTime_p) + "'";
            }
        }
        else
        {
            // Unquoted on purpose, so the DateAndTime column receives SQL NULL rather than a
            // string.
            txtTime_p = "NULL";
        }

        // get referring person & clean it
        string referring_person_p = txt_referredby.Text;
        // Only this cleaned copy goes into the quoted ReportingPerson value of the insert. The
        // email body uses the raw txt_referredby text.
        referring_person_p = GalmeNia.Common_thread_safe.StringCleaner(referring_person_p);

        // Builds a "N-(N+1)" label from the session's schoolSpecsYear. It appears in the log
        // summary and in the detail log call.
        string fiscalYear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]).ToString() + "-" + (Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString();

        // store email text values from screen
        string fake_sub_values = this_date_p.Trim();
        // The email's Date row falls back to the stored incident date when the date box is empty
        // and a record number exists. If neither holds, the row shows an empty date.
        if (fake_sub_values == "" && stuRefNum != "")
        {
            // date of incident not entered, get date from database
            string new_discipline_year_and_building_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
            // DATE_FORMAT with %c/%e/%Y gives month/day/year without leading zeros, for example
            // month 3 and day 7 give "3/7/" followed by the year. Only the first returned row is
            // used, and rows with a NULL DateAndTime are excluded.
            string discipline_query = "SELECT DATE_FORMAT(DateAndTime, '%c/%e/%Y') AS dDate FROM " + new_discipline_year_and_building_tablename + " WHERE StuRefNum = " + Convert.ToInt64(stuRefNum_chars).ToString(CultureInfo.InvariantCulture) + " AND AutoSequenceID = " + (Convert.ToInt32(stuRefNum)).ToString() + " AND DateAndTime IS NOT NULL;";
            DataTable discipline_dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(discipline_query);
            if (discipline_dt.Rows.Count > 0)
            {
                fake_sub_values = discipline_dt.Rows[0]["dDate"].ToString();
            }
        }

        string email_subject = "New Discipline Record";
        bool isBodyHTML = true;
        // The sender address comes from the first row of the admin settings. An empty settings
        // table would make the Rows[0] access throw.
        string sFromEmail = PrireTia.Common.LoadAdminSettings().Rows[0]["SendFromEmailAddress"].ToString();

        // write body
        string body = "<table><tr><td>";
        body = body + "This email is to inform you a discipline record has been created for " + lbl_student_name_data.Text.Trim() + ".  The details are listed below.";
        body = body + "</td></tr></table><br />";


        // build body
        body = body + "<big>Incident Details:</big>";
        body = body + "<table><tr><td width=\"40\">&nbsp;</td><td>";
        // The time is shown in 12-hour form using the invariant culture, e.g. "14:30:00" becomes
        // "2:30 PM". Each dropdown read with SelectedItem must have at least one item, or
        // SelectedItem is null and the access throws.
        body = body + "<table cellpadding=\"2\"><tr><td align=\"right\">Problem Behavior</td><td>" + ddl_pbis_incident_problem_behavior.SelectedItem.Text + "</td></tr><tr><td align=\"right\">Date</td><td>" + fake_sub_values + " " + ((this_time_formatted != "") ? Convert.ToDateTime(this_time_formatted).ToString("h:mm tt", System.Globalization.CultureInfo.InvariantCulture) : "") + "</td></tr>";
        // Optional rows follow the Visible state of their placeholders. ph_pbis_1 adds the
        // incident number, ph_incident_location adds location and instructional format, ph_pbis_2
        // adds severity, weapon and motivation, and ph_pbis_3 adds the restraint and removal rows.
        if (ph_pbis_incident_number_1.Visible)
        {
            body = body + "<tr><td align=\"right\">" + lbl_pbis_incident_number.Text + "</td><td>" + pbis_incident_number + "</td></tr>";
        }
        body = body + "<tr><td align=\"right\">" + lbl_referredby.Text + "</td><td>" + txt_referredby.Text + "</td></tr>";
        if (ph_pbis_incident_location_1.Visible)
        {
            body = body + "<tr><td align=\"right\">Location</td><td>" + ddl_pbis_incident_location.SelectedItem.Text + "</td></tr><tr><td align=\"right\">" + lbl_pbis_instructional_format.Text + "</td><td>" + ddl_pbis_instructional_format.SelectedItem.Text + "</td></tr>";
        }
        body = body + "<tr><td align=\"right\">" + lbl_locationby.Text + "</td><td>" + txt_locationby.Text + "</td></tr>";
        if (ph_pbis_incident_location_2.Visible)
        {
            body = body + "<tr><td align=\"right\">" + lbl_pbis_severity.Text + "</td><td>" + ddl_pbis_severity.SelectedItem.Text + "</td></tr><tr><td align=\"right\">" + lbl_pbis_weapon.Text + "</td><td>" + ddl_pbis_weapon.SelectedItem.Text + "</td></tr><tr><td align=\"right\">" + lbl_pbis_motivation.Text + "</td><td>" + ddl_pbis_motivation.SelectedItem.Text + "</td></tr>";
        }
        body = body + "<tr><td align=\"right\">" + lbl_pbis_action_1.Text + "</td><td>" + ddl_pbis_incident_action_1.SelectedItem.Text + "</td></tr><tr><td align=\"right\">" + lbl_pbis_action_2.Text + "</td><td>" + ddl_pbis_incident_action_2.SelectedItem.Text + "</td></tr>";
        if (ph_pbis_incident_location_3.Visible)
        {
            body = body + "<tr><td align=\"right\">" + lbl_pbis_seclusion_restraint_2.Text + "</td><td>" + ddl_pbis_seclusion_restraint_2.SelectedItem.Text + "</td></tr>";
            body = body + "<tr><td align=\"right\">" + lbl_pbis_zero_tolerance.Text + "</td><td>" + ddl_pbis_zero_tolerance.SelectedItem.Text + "</td></tr>";
            body = body + "<tr><td align=\"right\">" + lbl_pbis_unsafe_choice_living.Text + "</td><td>" + ddl_pbis_unsafe_choice_living.SelectedItem.Text + "</td></tr>";
            body = body + "<tr><td align=\"right\">" + lbl_pbis_removal_length.Text + "</td><td>" + txt_pbis_removal_length.Text + "</td></tr>";
            body = body + "<tr><td align=\"right\">" + lbl_pbis_removal_date.Text + "</td><td>" + txt_pbis_removal_date.Text + "</td></tr>";
        }

        // Newlines in the comment are turned into <br> so its line breaks survive in the HTML
        // body.
        body = body + "<tr><td align=\"right\">Comment 1</td><td>" + comment1.Text.Replace("\n", "<br>") + "</td></tr></table>";
        body = body + "</td></tr></table>";

        // This one message collects every recipient. Parent and txt_email_to addresses go to To,
        // while advisor, student and teacher addresses go to CC.
        MailMessage message = new MailMessage();

        // get student's homeroom teacher's email
        string ad_email_advisor = string.Empty;
        // The homeroom teacher is found by joining HomeRoom to TeacherNumber, and only the first
        // row is used. ad_email_advisor is kept for the log and the insert even when the validity
        // check rejects it.
        if (ad)
        {
            string advisor_query = "SELECT t.Email FROM " + new_student_academic_year_tablename + " s JOIN " + new_sys_info_teachers_academic_year_tablename + " t ON s.HomeRoom = t.TeacherNumber ";
            advisor_query = advisor_query + "WHERE s.StuRefNum = " + pStuRefNum + " AND t.Email != '';";
            DataTable adv_dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(advisor_query);
            if (adv_dt.Rows.Count > 0)
            {
                ad_email_advisor = adv_dt.Rows[0]["Email"].ToString();
                if (GalmeNia.Common_thread_safe.IsValidEmailAddress(ad_email_advisor))
                {
                    message.CC.Add(ad_email_advisor);
                }
            }
        }
        // get parent email addresses
        if (pc)
        {
            // Only contacts linked with RecordType = 1 are read. Each returned row carries up to
            // eight email columns, aliased ContactEmail1 to ContactEmail8.
            string recordtype_table = "StuContactRef";
            string contact_table = "Contacts";
            string contact_email_query = "SELECT c.FamRefNum , c.LastName , c.FirstName , Email AS ContactEmail1 , Email2 AS ContactEmail2 , Email3 AS ContactEmail3 , Email4 AS ContactEmail4 , Email5 AS ContactEmail5 , Email6 AS ContactEmail6 , Email7 AS ContactEmail7 , Email8 AS ContactEmail8 FROM " + contact_table + " c ";
            contact_email_query = contact_email_query + "JOIN " + recordtype_table + " scr ON c.FamRefNum = scr.FamRefNum WHERE scr.RecordType = 1 AND scr.StuRefNum = " + Convert.ToInt64(stuRefNum_chars).ToString(CultureInfo.InvariantCulture) + ";";
            DataTable con_dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(contact_email_query);

            for (int i = 0; i < con_dt.Rows.Count; i++)
            {
                string[] parent_emails = new string[8];
                parent_emails[0] = con_dt.Rows[i]["ContactEmail1"].ToString();
                parent_emails[1] = con_dt.Rows[i]["ContactEmail2"].ToString();
                parent_emails[2] = con_dt.Rows[i]["ContactEmail3"].ToString();
                parent_emails[3] = con_dt.Rows[i]["ContactEmail4"].ToString();
                parent_emails[4] = con_dt.Rows[i]["ContactEmail5"].ToString();
                parent_emails[5] = con_dt.Rows[i]["ContactEmail6"].ToString();
                parent_emails[6] = con_dt.Rows[i]["ContactEmail7"].ToString();
                parent_emails[7] = con_dt.Rows[i]["ContactEmail8"].ToString();

                // Each valid, trimmed address is added to To and appended to stud_email with a
                // trailing comma, so two valid addresses produce "first,second,". That string
                // later feeds the log and the Detail column.
                for (int g = 0; g <= 7; g += 1)
                {
                    if (GalmeNia.Common_thread_safe.IsValidEmailAddress(parent_emails[g].Trim()))
                    {
                        message.To.Add(parent_emails[g].Trim());
                        stud_email = stud_email + parent_emails[g].Trim() + ",";
                    }
                }
            }
        }
        // get student email address
        if (st)
        {
            string recordtypeOther_table = "StuContactRefOther";
            // Only the first EmailAddress row found for the student is used. It is added as CC if
            // valid.
            string contact_email_query = "SELECT scro.EmailAddress FROM " + recordtypeOther_table + " scro WHERE scro.StuRefNum = " + pStuRefNum;
            DataTable con_dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(contact_email_query);
            if (con_dt.Rows.Count > 0)
            {
                string email = con_dt.Rows[0]["EmailAddress"].ToString();
                if (GalmeNia.Common_thread_safe.IsValidEmailAddress(email))
                {
                    message.CC.Add(email);
                }
            }
        }
        // get teachers for the student
        if (te)
        {
            string sgTable = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
            string courseTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
            string cssTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
            // The current term codes become the IN list for the teacher query.
            DataTable currentTerminfo = GetCurrentTermInfo();
            string termCodes = "";
            // For example, rows with codes 2 and 5 build "2,5,", and the trailing comma is then
            // cut to leave "2,5".
            for (int i = 0; i < currentTerminfo.Rows.Count; i++)
            {
                termCodes = termCodes + currentTerminfo.Rows[i]["CurrentTermCode"].ToString() + ",";
            }
            // check for empty/null termcodes
            if (!string.IsNullOrEmpty(termCodes))
            {
                // remove last character
                termCodes = termCodes.Substring(0, termCodes.Length - 1);
            }
            else
            {
                // if empty/null termCodes is found, use num 1-17 and 35
                termCodes = "1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,35";
            }
            // Teachers are found through the student's scheduled course sections in the current
            // terms, limited to the current building number. DISTINCT removes repeated rows from
            // multiple matching sections.
            string teacher_info_query = "SELECT DISTINCT s.StuRefNum , cs.Teacher AS TeacherNumber , t.Teacher , t.Email , CONCAT(s.FirstName, ' ', s.LastName) AS FullName "
                + " FROM " + new_student_academic_year_tablename + " s "
                + " JOIN " + sgTable + " sg ON s.StuRefNum = sg.StuRefNum "
                + " JOIN " + courseTable + " c ON c.CourseNum = sg.Courses "
                + " JOIN " + cssTable + " cs ON cs.CourseNum = c.CourseNum AND cs.SectionID = sg.Sections "
                + " JOIN " + new_sys_info_teachers_academic_year_tablename + " t ON cs.Teacher = t.TeacherNumber "
                + " WHERE s.StuRefNum = " + pStuRefNum + " AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " "
                + " AND cs.TermCode IN (" + termCodes + ");";

            DataTable teach_dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(teacher_info_query);
            // Every valid teacher address is added to CC. No check is made against addresses
            // already added from other sources.
            for (int h = 0; h < teach_dt.Rows.Count; h++)
            {
                string teacher_email = teach_dt.Rows[h]["Email"].ToString().Trim();
                if (GalmeNia.Common_thread_safe.IsValidEmailAddress(teacher_email))
                {
                    message.CC.Add(teacher_email);
                }
            }
        }

        // add additional emails from hidden field to
        admin_email = txt_email_to.Text;
        // Addresses typed in txt_reply_to become Reply-To entries, not recipients.
        cc_juub = txt_reply_to.Text;

        // Splitting with StringSplitOptions.None keeps empty pieces. For example, "a, b," yields
        // three pieces, and each is trimmed and passed to the validator before it is added to To.
        if (admin_email != "")
        {
            string[] stringSeparators = new string[] { "," };
            string[] admin_email_to = admin_email.Split(stringSeparators, StringSplitOptions.None);
            for (int i = 0; i < admin_email_to.Length; i++)
            {
                if (GalmeNia.Common_thread_safe.IsValidEmailAddress(admin_email_to[i].Trim()))
                {
                    message.To.Add(admin_email_to[i].Trim());
                }
            }
        }
        if (cc_juub != "")
        {
            string[] stringSeparators = new string[] { "," };
            string[] reply_to_emails = cc_juub.Split(stringSeparators, StringSplitOptions.None);
            for (int i = 0; i < reply_to_emails.Length; i++)
            {
                if (GalmeNia.Common_thread_safe.IsValidEmailAddress(reply_to_emails[i].Trim()))
                {
                    message.ReplyToList.Add(reply_to_emails[i].Trim());
                }
            }
        }

        // send email from the configured sender address
        if (GalmeNia.Common_thread_safe.IsValidEmailAddress(sFromEmail))
        {
            // The display name is looked up from the building licence number converted to Int16.
            // If the configured address fails validation, From is left unset on the message.
            message.From = new MailAddress(sFromEmail, PrireTia.Common.GetSenderDisplayName(Convert.ToInt16(email_school_lic_num)));
        }

        // email check before sending email
        if (message.To.Count != 0 || message.CC.Count != 0)
        {
            // Sending, logging and recording happen only when To or CC has at least one address.
            // Reply-To entries alone do not count, so with no recipients the method ends silently.
            int currentUser = CurrentUserSettings.GetCurrentUserSettings().UserID;


            MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            // The signature is looked up by the current user's ID, using a connection built from
            // the DataAccess connection string.
            string signature = GalmeNia.Common_thread_safe.GetEmailSignatureOffice(currentUser, conn);

            // The final body is the editor's intro text, then the generated incident table, then
            // the signature, separated by blank lines.
            string bodyAndSignature = intro + "<br><br>" + body + "<br><br>" + signature;

            message.Subject = email_subject;
            message.Body = bodyAndSignature;
            message.IsBodyHtml = isBodyHTML;
            message.Priority = MailPriority.Normal;


            string strInnerExToReturn = "";
            string status_loc = "";

            // SendEmail reports failure by returning false and filling strInnerExToReturn. Either
            // way the user gets an alert, and status_loc records the outcome for the log and the
            // insert.
            if (!PrireTia.Common.SendEmail(message, ref strInnerExToReturn))
            {
                System.Web.UI.ScriptManager.RegisterClientScriptBlock(this.Page, typeof(Page), "EmailError", "<script language='javascript'>alert('Email not sent. Error: " + strInnerExToReturn + "'); </script>", false);
                status_loc = "Email Error:  " + strInnerExToReturn;
            }
            else
            {
                System.Web.UI.ScriptManager.RegisterClientScriptBlock(this.Page, typeof(Page), "EmailSuccess", "<script language='javascript'>alert('Email sent!'); </script>", false);
                status_loc = "Email Success";
            }

            // The log summary records the checkbox choices, sender, subject, the address strings,
            // the full body and the send status.
            string compiled_body = "<table><tr><td>" +
                "<b>" + fiscalYear + " " + email_school_name + "(" + email_school_lic_num + ") Discipline Email sent by user: </b>" + senders_name + ". " +
                "</td></tr><tr><td>" +
                "<b>" + cb_email_pc.Text + ":  </b>" + cb_email_pc.Checked.ToString() +
                "</td></tr><tr><td>" +
                "<b>" + cb_email_ad.Text + ":  </b>" + cb_email_ad.Checked.ToString() +
                "</td></tr><tr><td>" +
                "<b>" + cb_email_te.Text + ":  </b>" + cb_email_te.Checked.ToString() +
                "</td></tr><tr><td>" +
                "<b>" + cb_email_st.Text + ":  </b>" + cb_email_st.Checked.ToString() +
                "</td></tr><tr><td>" +
                "<b>From:  </b>" + sFromEmail +
                "</td></tr><tr><td>" +
                "<b>Reply To Address:  </b>" + sFromEmail +
                "</td></tr><tr><td>" +
                "<b>Subject:  </b>" + email_subject +
                "</td></tr><tr><td>" +
                "<b>To:  </b>" + admin_email + "','" + stud_email +
                "</td></tr><tr><td>" +
                "<b>Cc:  </b>" + ad_email_advisor +
                "</td></tr><tr><td>" +
                "<b>Body:  </b>" + bodyAndSignature +
                "</td></tr><tr><td>" +
                "<b>Status:  </b>" + status_loc +
                "</td></tr></table>";
            // This log entry is written after every send attempt, whether it succeeded or failed.
            SqlGenericFunctions.WriteToExternalCommunicationDetailLogTable(1, email_school_lic_num, fiscalYear, compiled_body, 6, senders_name);

            if (record_to_file)
            {
                // DisciplineID takes the record number, which links the communication row to this
                // discipline record. Status and address text pass through
                // MySqlHelper.EscapeString, and txtTime_p is already a quoted literal or NULL.
                string sqlInsert = "INSERT INTO " + new_communication_year_and_building_tablename + " (StuRefNum, DateAndTime, ReportingPerson, Reason, `Action`, Detail, DisciplineID , UpdateDate) VALUES (" + pStuRefNum + " , " + txtTime_p + " , '" + referring_person_p + "' , '" + email_subject + "' , 'Email Sent Status:  " + MySqlHelper.EscapeString(status_loc) + "' , 'To:  " + MySqlHelper.EscapeString(admin_email) + "," + MySqlHelper.EscapeString(stud_email) + "  Cc:  " + MySqlHelper.EscapeString(ad_email_advisor) + "' , " + Convert.ToInt32(stuRefNum).ToString() + " , NOW()); ";
                TelmeLio.DataAccess.RunNonQueryTransaction(sqlInsert);
            }
        }
    }

    /// <summary>
    /// Adds the posted file to the pending lists, saves every listed file as a pending upload under
    /// lbl_file_key, then empties the lists and refreshes the file display.
    /// </summary>
    protected void btn_upload_Click(object sender, System.EventArgs e)
    {
        if (fu_downloadable_file != null)
        {
            if (fu_downloadable_file.HasFile == true)
            {
                // The name, content type and bytes go into three lists at the same index. The save
                // loop below relies on this alignment to pair them.
                uploaded_file_name.Add(fu_downloadable_file.FileName);
                uploaded_file_type.Add(fu_downloadable_file.PostedFile.ContentType);
                // The whole posted stream is read into one byte array, using the stream's reported
                // length.
                uploadedFiles.Add(new BinaryReader(fu_downloadable_file.PostedFile.InputStream).ReadBytes((Int32)fu_downloadable_file.PostedFile.InputStream.Length));

                UpdateRemoveFiles();
            }

            string senders_name = ((CurrentUserSettings)Session["currUserObject"]).UserName;
            // The record number ties each pending file to this discipline record. Non-numeric text
            // throws a FormatException here.
            int cNoteNumber = Convert.ToInt16(((TextBox)fv_main.Row.FindControl("txt_recordnumber")).Text);

            if (uploadedFiles != null && uploadedFiles.Count > 0)
            {
                for (int i = 0; i < uploadedFiles.Count; i++)
                {

                    // A return of -1 shows an alert, but the loop continues with the remaining
                    // files.
                    if (LanroVan.FileAttachment.SaveUploadPendingFile(lbl_file_key.Text.ToString(), uploaded_file_name[i], uploaded_file_type[i], senders_name, cNoteNumber, uploadedFiles[i]) == -1)
                    {
                        // status is -1 which means there was an error in saving the file
                        System.Web.UI.ScriptManager.RegisterClientScriptBlock(this.Page, typeof(Page), "alertScript", "<script language='javascript'>alert('There was an issue saving the file.'); </script>", false);
                    }
                }
            }
        }
        // The lists are emptied after saving so a later postback does not save the same files
        // again. ClearFileUploadVariables also puts fresh empty lists into ViewState.
        update_formview_files();
        uploadedFiles.Clear();
        uploaded_file_name.Clear();
        uploaded_file_type.Clear();
        ClearFileUploadVariables();

        // Registers a one-time load handler that calls Show_FileRw and then unhooks itself, so
        // later partial-page loads do not call it again.
        string loadJavaScript = "function f(){Show_FileRw(); Sys.Application.remove_load(f);}" + "Sys.Application.add_load(f);";
        System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "key", loadJavaScript, true);
    }

    /// <summary>
    /// Replaces the ViewState entries for file bytes, names and types with new empty lists.
    /// </summary>
    protected void ClearFileUploadVariables()
    {
        this.ViewState["UploadedFiles"] = new List<byte[]>();
        this.ViewState["file_name"] = new List<string>();
        this.ViewState["file_type"] = new List<string>();
    }


    /// <summary>
    /// Flips the isDeleted flag on an uploaded file based on the link's current caption and changes
    /// the caption to match. It then rebinds the remove list and the form view files.
    /// </summary>
    protected void lb_remove_file_Click(object sender, EventArgs e)
    {
        LinkButton lb_remove_file = (LinkButton)sender;
        // Parsing and reformatting means only an integer from CommandArgument reaches the UPDATE.
        // Any other text throws a FormatException.
        string file_upload_id = int.Parse(lb_remove_file.CommandArgument.ToString()).ToString();
        string table_name = "uploadedfiles";
        if (lb_remove_file.Text == "(Remove File)")
        {
            TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + table_name + " SET isDeleted = 1 WHERE FileUploadID = " + file_upload_id + ";");
            lb_remove_file.Text = "Add File";
        }
        else
        {
            TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + table_name + " SET isDeleted = 0 WHERE FileUploadID = " + file_upload_id + ";");
            lb_remove_file.Text = "Remove File";
        }
        UpdateRemoveFiles();
        update_formview_files();
    }
    /// <summary>
    /// Pending files are deleted outright, unlike saved uploads, which are only flagged with
    /// isDeleted.
    /// </summary>
    protected void lb_remove_pending_file_Click(object sender, EventArgs e)
    {
        int file_upload_id = int.Parse((sender as LinkButton).CommandArgument);
        string table_name = "uploadedpendingfiles";
        TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + table_name + " WHERE FileUploadID = " + file_upload_id.ToString() + ";");
        UpdateRemoveFiles();
        update_formview_files();
    }

    /// <summary>
    /// Rebinds rpt_remove_files with the uploads linked to the current discipline record, then
    /// refreshes the form view file lists.
    /// </summary>
    protected void UpdateRemoveFiles()
    {
        // update files we can mark as deleted using the repeater
        int StuDisciplineId = Convert.ToInt16(((TextBox)fv_main.Row.FindControl("txt_recordnumber")).Text);
        string dynamicTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string table_name = "uploadedfiles";
        // Uploads are matched on student number, record key and the discipline table name. The
        // LEFT JOIN returns one row with null file columns when the record has no files, so the
        // repeater must handle such a row.
        string query = "SELECT u.FileUploadID , u.FileName , u.isDeleted FROM " + dynamicTable + " v LEFT JOIN " + table_name + " u ON v.StuRefNum = u.StuRefNum AND u.RefTableKey = v.AutoSequenceID AND TableName = '" + dynamicTable + "' WHERE v.StuRefNum = " + pStuRefNum + " AND v.AutoSequenceID = " + StuDisciplineId.ToString() + ";";
        DataTable _dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);

        rpt_remove_files.DataSource = _dt;
        rpt_remove_files.DataBind();
        update_formview_files();
    }

    /// <summary>
    /// Wires each attachment link to the download handler and registers it for a full postback. A
    /// partial postback cannot carry the binary file response, so the download needs a full one.
    /// The page must have a ScriptManager, or GetCurrent returns null.
    /// </summary>
    protected void rpt_file_attachment_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        ScriptManager scriptManager = ScriptManager.GetCurrent(this.Page);
        var lb = e.Item.FindControl("lb_file_attachment") as LinkButton;
        if (lb != null)
        {
            lb.Click += new EventHandler(this.lb_file_attachment_Click);
            scriptManager.RegisterPostBackControl(lb);
        }
    }

    /// <summary>
    /// The pending-files repeater gets the same wiring, so its links also trigger a full postback.
    /// </summary>
    protected void rpt_pending_file_attachment_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        ScriptManager scriptManager = ScriptManager.GetCurrent(this.Page);
        var lb = e.Item.FindControl("lb_file_attachment") as LinkButton;
        if (lb != null)
        {
            lb.Click += new EventHandler(this.lb_file_attachment_Click);
            scriptManager.RegisterPostBackControl(lb);
        }
    }

    /// <summary>
    /// Streams one saved upload to the browser as a download, or shows an alert when no row
    /// matches.
    /// </summary>
    protected void lb_file_attachment_Click(object sender, EventArgs e)
    {
        int file_upload_id = int.Parse((sender as LinkButton).CommandArgument);
        string dynamicTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string table_name = "uploadedfiles";
        string stuRefNum = pStuRefNum;

        // Filtering on student number and the discipline table name as well as FileUploadID means
        // an ID from another student or table returns no row.
        DataTable fileInfo = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT FileName, FileContent, FileType FROM " + table_name + " WHERE StuRefNum = " + stuRefNum + @" AND TableName = '" + dynamicTable + @"' AND FileUploadID = " + file_upload_id.ToString() + ";");
        if (fileInfo.Rows.Count != 0)
        {
            string filename = fileInfo.Rows[0]["FileName"].ToString();
            string contentType = fileInfo.Rows[0]["FileType"].ToString();
            byte[] fileContent = (byte[])fileInfo.Rows[0]["FileContent"];
            Response.Clear();
            Response.Buffer = true;
            Response.AppendHeader("Content-Disposition", "attachment; filename=\"" + filename + "\"");
            Response.ContentType = contentType;
            Response.BinaryWrite(fileContent);
            Response.Flush();
            // Response.End stops the page lifecycle, so no page markup is appended after the file
            // bytes.
            Response.End();
        }
        else
        {
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this.Page, typeof(Page), "alertScript", "<script language='javascript'>alert('No file found to download.'); </script>", false);
        }
    }

    /// <summary>
    /// Streams a pending upload in the same way, but looks it up in the pending table.
    /// </summary>
    protected void lb_pending_file_attachment_Click(object sender, EventArgs e)
    {
        int file_upload_id = int.Parse((sender as LinkButton).CommandArgument);
        string table_name = "uploadedpendingfiles";
        string file_key = lbl_file_key.Text.ToString();

        // Matching on FileKey limits downloads to pending files saved under the key currently held
        // in lbl_file_key.
        DataTable fileInfo = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT FileName, FileContent, FileType FROM " + table_name + " WHERE FileUploadID = " + file_upload_id.ToString() + @" AND FileKey = '" + file_key + "';");
        if (fileInfo.Rows.Count != 0)
        {
            string filename = fileInfo.Rows[0]["FileName"].ToString();
            string contentType = fileInfo.Rows[0]["FileType"].ToString();
            byte[] fileContent = (byte[])fileInfo.Rows[0]["FileContent"];
            Response.Clear();
            Response.Buffer = true;
            Response.AppendHeader("Content-Disposition", "attachment; filename=\"" + filename + "\"");
            Response.ContentType = contentType;
            Response.BinaryWrite(fileContent);
            Response.Flush();
            Response.End();
        }
        else
        {
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this.Page, typeof(Page), "alertScript", "<script language='javascript'>alert('No file found to download.'); </script>", false);
        }
    }


}
