/*
 * Sends a notification email about a discipline record, finds other records in any building that
 * share its behavior incident number, and manages the record's file attachments. Send_Email reads
 * the incident from fv_main and the recipient choices from pnl_email, fills To and CC from
 * database lookups and typed addresses, sends only if at least one To or CC address exists, logs
 * the result, and can add a communication row. Uploaded files are held in the lists uploadedFiles,
 * uploaded_file_name and uploaded_file_type, saved as pending files under the key in lbl_file_key,
 * and then cleared. The upload, remove and download handlers lead to update_formview_files, which
 * rebinds the saved and pending file repeaters and refreshes both update panels.
 */
using System;
using System.IO;
using System.Data;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Http;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Net.Mail;
using System.Globalization;
using MySql.Data;
using MySql.Data.MySqlClient;


public partial class Discipline_Edit_Student_Records_NE : System.Web.UI.Page
{
    /// <summary>
    /// Builds the incident summary from the form view, gathers recipients from the checked groups
    /// and the typed boxes, and sends one message. The send, the log entry and the optional
    /// communication row happen only when at least one To or CC address is valid.
    /// </summary>
    protected void Send_Email()
    {
        // Student and teacher tables are per school year, while the communication table is per
        // year and building.
        string this_student_tablename = SqlTableDefinitions.GetAYearTablename("Students");
        string this_teacher_tablename = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string this_communication_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Communication");

        // The four recipient checkboxes each add one group. cb_communication_record
        // (tempCheckBox25) only decides whether a communication row is written after sending.
        CheckBox tempCheckBox21 = (CheckBox)(pnl_email.FindControl("cb_email_primary_contact"));
        bool isEmail_Primary_Contact = tempCheckBox21.Checked;
        CheckBox tempCheckBox22 = (CheckBox)(pnl_email.FindControl("cb_email_advisor"));
        bool isEmail_Advisor = tempCheckBox22.Checked;
        CheckBox tempCheckBox23 = (CheckBox)(pnl_email.FindControl("cb_email_Teachers"));
        bool isEmail_Teachers = tempCheckBox23.Checked;
        CheckBox tempCheckBox24 = (CheckBox)(pnl_email.FindControl("cb_email_student"));
        bool isEmail_Student = tempCheckBox24.Checked;
        CheckBox tempCheckBox25 = (CheckBox)(pnl_email.FindControl("cb_communication_record"));
        Telerik.Web.UI.RadEditor RadEditor1 = (Telerik.Web.UI.RadEditor)(pnl_email.FindControl("rad_editor_email_body"));
        TextBox TextBox11 = (TextBox)(pnl_email.FindControl("txt_email_to"));
        TextBox TextBox12 = (TextBox)(pnl_email.FindControl("txt_reply_to"));

        string send_to_addresses = "";
        string reply_to_addresses = "";
        string emailedTo = "";

        // The editor's HTML becomes the first part of the final body, ahead of the generated
        // incident table and the signature.
        string RadEditor1_content = RadEditor1.Content;
        string session_user_full_name = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string configured_headdistrict_name = Lic_Specs.CurrentBuildingSpecs().lic_Name;
        string configured_headdistrict_number = Lic_Specs.CurrentBuildingSpecs().lic_Number;
        string this_AutoSequenceID = ((TextBox)fv_main.Row.FindControl("txt_recordnumber")).Text;
        // Parsing through Int64 turns the text into a plain number before it goes into SQL, so
        // "00123" becomes "123". Non-numeric text throws FormatException.
        string this_StuRefNum = Convert.ToInt64(((TextBox)fv_main.Row.FindControl("txt_sturefnum")).Text, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);

        TextBox txt_date_local = (TextBox)fv_main.FindControl("txt_date");
        TextBox txt_time_local = (TextBox)fv_main.FindControl("txt_time");
        Label lbl_referred_by_local = (Label)fv_main.FindControl("lbl_referred_by");
        TextBox txt_referred_by_local = (TextBox)fv_main.FindControl("txt_referred_by");
        Label lbl_location_by_loc = (Label)fv_main.FindControl("lbl_location_by");
        TextBox txt_location_by_local = (TextBox)fv_main.FindControl("txt_location_by");
        TextBox txt_comment1_local = (TextBox)fv_main.Row.FindControl("txt_comment1");
        DropDownList ddl_problem_behavior = (DropDownList)fv_main.FindControl("ddl_problem_behavior");
        DropDownList ddl_action1 = (DropDownList)fv_main.FindControl("ddl_action1");
        DropDownList ddl_action2 = (DropDownList)fv_main.FindControl("ddl_action2");
        TextBox txt_behavior_incident_number = (TextBox)fv_main.FindControl("txt_behavior_incident_number");
        DropDownList ddl_incident_location = (DropDownList)fv_main.FindControl("ddl_incident_location");
        Label lbl_instructional_format = (Label)fv_main.FindControl("lbl_instructional_format");
        Label lbl_severity = (Label)fv_main.FindControl("lbl_severity");
        DropDownList ddl_severity = (DropDownList)fv_main.FindControl("ddl_severity");
        Label lbl_action1 = (Label)fv_main.FindControl("lbl_action1");
        Label lbl_action2 = (Label)fv_main.FindControl("lbl_action2");

        TextBox txt_behaviorIncidentNumber = txt_behavior_incident_number;
        var behaviorIncidentNumber = txt_behaviorIncidentNumber.Text;

        TextBox txt_date = txt_date_local;
        string date_text = txt_date.Text;
        string temp_date_datetime = "";
        TextBox txt_time = txt_time_local;
        string t_time = txt_time.Text;
        t_time = t_time.Trim();
        string t_time2 = "";
        // temp_date_datetime ends up as a ready SQL literal: a quoted date and time, a quoted
        // date, or the bare word NULL when no date is entered.
        if (date_text != "")
        {
            temp_date_datetime = date_text;
            if (t_time != "")
            {
                // Convert.ToDateTime parses with the current culture and throws on unparsable
                // text. A time of "2:30 PM" gives t_time2 = "14:30:00", which the email body uses
                // later.
                DateTime t1 = Convert.ToDateTime(t_time);
                t_time2 = t1.ToString("HH:mm:ss");

                temp_date_datetime = temp_date_datetime + " " + t_time2;
                
                        // The combined date and time is converted from the district zone named by
                        // pDistrictTimeZoneText to the server's local zone, so the stored value is
                        // in server time. FindSystemTimeZoneById throws if that id is unknown.
                        temp_date_datetime = GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(TimeZoneInfo.ConvertTime(Convert.ToDateTime(temp_date_datetime), TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText), TimeZoneInfo.Local).ToString());
                        // It is reformatted once more and wrapped in single quotes, so the
                        // communication INSERT can splice it in without adding its own quotes.
                        temp_date_datetime = "'" + GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(temp_date_datetime) + "'";
                    
            }
            else
            {
                // With a date but no time, only the date part is formatted and quoted, and no
                // time-zone conversion is done.
                temp_date_datetime = "'" + GalmeNia.Common_thread_safe.ReformatDateForMySQL(temp_date_datetime) + "'";
            }
        }
        else
        {
            // An unquoted NULL makes the DateAndTime column receive SQL NULL in the communication
            // INSERT.
            temp_date_datetime = "NULL";
        }
        TextBox txt_ReportingPerson = txt_referred_by_local;
        string txt_ReportingPerson_text = txt_ReportingPerson.Text;
        // The cleaned reporter text is the value stored as ReportingPerson in the communication
        // row. The email body uses the raw textbox text instead.
        txt_ReportingPerson_text = GalmeNia.Common_thread_safe.StringCleaner(txt_ReportingPerson_text);

        //addresses
        SchoolSpecs.SchoolInfo currBuildingSpecs = Lic_Specs.CurrentBuildingSpecs();
        string temp_csz = currBuildingSpecs.lic_City + " " + Lic_Specs.CurrentBuildingSpecs().lic_State + "  " + Lic_Specs.CurrentBuildingSpecs().lic_Zip;

        // School year label taken from the session year, for example 2023 becomes "2023-2024". It
        // appears in the log description and is passed to the log writer.
        string this_schoolYear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]).ToString() + "-" + (Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString();


        // Today's date as M/D/YYYY with no zero padding, built from the server clock.
        string[] sccRef = new string[5] { DateTime.Now.Date.Month.ToString(), "/", DateTime.Now.Date.Day.ToString(), "/", DateTime.Now.Date.Year.ToString() };
        string date_label_text = String.Concat(sccRef);

        String this_date = ((TextBox)fv_main.FindControl("txt_date")).Text.Trim();
        // If the form's date box is empty for a saved record, the stored date is read back in
        // %c/%e/%Y form so the email still shows a date. Rows with a NULL DateAndTime are
        // excluded, which leaves this_date empty.
        if (this_date == "" && this_AutoSequenceID != "")
        {
            string temp_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
            // Convert.ToInt32 on the record number throws if the textbox does not hold an integer.
            DataTable d_date = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DATE_FORMAT(DateAndTime, '%c/%e/%Y') AS dDate FROM " + temp_tablename + " WHERE StuRefNum = " + this_StuRefNum + " AND AutoSequenceID = " + Convert.ToInt32(this_AutoSequenceID).ToString() + " AND DateAndTime IS NOT NULL;");
            if (d_date.Rows.Count > 0)
            {
                this_date = d_date.Rows[0]["dDate"].ToString();
            }

        }

        String emailSubject = "New Discipline Record";
        String emailBody = "";
        bool isBodyHtml = true;
        // The sender address comes from the first row of the admin settings. An empty settings
        // table throws here, before anything is sent.
        string emailFrom = PrireTia.Common.LoadAdminSettings().Rows[0]["SendFromEmailAddress"].ToString();

        // The body begins with a one-line notice naming the student. A 40-pixel spacer cell then
        // indents the detail table.
        emailBody = "<table><tr><td>This email is to inform you a discipline record has been created for " + lbl_student_name_data.Text.Trim() + ".  The details are listed below.</td></tr></table><br /><big>Incident Details:</big><table><tr><td width=\"40\">&nbsp;</td><td>";

        // A stored time "14:30:00" is shown as "2:30 PM". With no time, nothing is added after the
        // date. Newlines in Comment 1 become <br> so they survive HTML rendering. Each dropdown
        // must have a selected item, or SelectedItem.Text throws.
        emailBody = emailBody + "<table cellpadding=\"2\"><tr><td align=\"right\">Problem Behavior</td><td>" + ddl_problem_behavior.SelectedItem.Text + "</td></tr><tr><td align=\"right\">Date</td><td>" + this_date + " " + ((t_time2 != "") ? Convert.ToDateTime(t_time2).ToString("h:mm tt", CultureInfo.InvariantCulture) : "") + "</td></tr><tr><td align=\"right\">Reporter</td><td>" + txt_referred_by_local.Text + "</td></tr><tr><td align=\"right\">Location</td><td>" + ddl_incident_location.SelectedItem.Text + "</td></tr><tr><td align=\"right\">&nbsp;</td><td>" + txt_location_by_local.Text + "</td></tr><tr><td align=\"right\">Action 1</td><td>" + ddl_action1.SelectedItem.Text + "</td></tr><tr><td align=\"right\">Action 2</td><td>" + ddl_action2.SelectedItem.Text + "</td></tr><tr><td align=\"right\">Comment 1</td><td>" + txt_comment1_local.Text.Replace("\n", "<br>") + "</td></tr></table>";

        emailBody = emailBody + "</td></tr></table>";

        MailMessage message = new MailMessage();

        string to_email_of_advisor = "";

        // The advisor is the teacher whose TeacherNumber matches the student's HomeRoom and whose
        // Email is not empty. Only the first row is used, and the address goes to CC.
        if (isEmail_Advisor == true)  //Student's Advisor
        {
            DataTable dt_advisor_email = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT t.Email FROM " + this_student_tablename + " s JOIN " + this_teacher_tablename + " t ON s.HomeRoom = t.TeacherNumber WHERE s.StuRefNum = " + pStuRefNum + " AND t.Email != '';");
            if (dt_advisor_email.Rows.Count > 0)
            {
                to_email_of_advisor = dt_advisor_email.Rows[0]["Email"].ToString();
                if (GalmeNia.Common_thread_safe.IsValidEmailAddress(to_email_of_advisor))
                {
                    message.CC.Add(to_email_of_advisor);
                }
            }
        }

        // Primary contacts are the family records linked to the student with RecordType = 1. Up to
        // eight email columns are read for each contact.
        if (isEmail_Primary_Contact == true)
        {
            string temp_stucontactref = "StuContactRef";
            string temp_contacts = "Contacts";

            DataTable dt_get_contacts_email = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT c.FamRefNum , c.LastName , c.FirstName , Email AS ContactEmail1 , Email2 AS ContactEmail2 , Email3 AS ContactEmail3 , Email4 AS ContactEmail4 , Email5 AS ContactEmail5 , Email6 AS ContactEmail6 , Email7 AS ContactEmail7 , Email8 AS ContactEmail8 FROM " + temp_contacts + " c JOIN " + temp_stucontactref + " scr ON c.FamRefNum = scr.FamRefNum WHERE scr.RecordType = 1 AND scr.StuRefNum = " + this_StuRefNum + ";");
            for (int itemIndex = 0; itemIndex < dt_get_contacts_email.Rows.Count; itemIndex++)
            {
                string[] team = new string[8]{
                    dt_get_contacts_email.Rows[itemIndex]["ContactEmail1"].ToString(),
                    dt_get_contacts_email.Rows[itemIndex]["ContactEmail2"].ToString(),
                    dt_get_contacts_email.Rows[itemIndex]["ContactEmail3"].ToString(),
                    dt_get_contacts_email.Rows[itemIndex]["ContactEmail4"].ToString(),
                    dt_get_contacts_email.Rows[itemIndex]["ContactEmail5"].ToString(),
                    dt_get_contacts_email.Rows[itemIndex]["ContactEmail6"].ToString(),
                    dt_get_contacts_email.Rows[itemIndex]["ContactEmail7"].ToString(),
                    dt_get_contacts_email.Rows[itemIndex]["ContactEmail8"].ToString()
                };
                // Each valid, trimmed address goes into To and is also added to emailedTo with a
                // trailing comma. For example, a contact with two valid addresses adds "a,b," to
                // the string used for the log and the communication record. Blank or invalid
                // entries are skipped.
                for (int r = 0; r <= 7; r++)
                {
                    if (GalmeNia.Common_thread_safe.IsValidEmailAddress(team[r].Trim()))
                    {
                        message.To.Add(team[r].Trim());
                        emailedTo += team[r].Trim() + ",";
                    }
                }
            }
        }

        if (isEmail_Student == true)
        {
            string temp_stucontactrefother = "StuContactRefOther";
            // Only the first StuContactRefOther row is used. A valid address there is added to CC.
            DataTable d1 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT scro.EmailAddress FROM " + temp_stucontactrefother + " scro WHERE scro.StuRefNum = " + pStuRefNum);
            if (d1.Rows.Count > 0)
            {
                String StudentEmail = d1.Rows[0]["EmailAddress"].ToString();
                String studentName = lbl_student_name.Text;
                if (GalmeNia.Common_thread_safe.IsValidEmailAddress(StudentEmail))
                {
                    message.CC.Add(StudentEmail);
                }
            }
        }

        // Teachers are found through the student's schedule rows for the current terms. Each valid
        // teacher email is added to CC.
        if (isEmail_Teachers == true)
        {
            string this_grades_tablename = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
            string this_schedule_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
            string this_coursesections_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
            DataTable dt_curTerms = GetCurrentTermInfo();
            string tempStr = "";
            // Current term codes are joined into a comma list and the trailing comma is cut, so
            // codes 1 and 2 give "1,2" for the IN clause.
            for (int i = 0; i < dt_curTerms.Rows.Count; ++i)
            {
                tempStr += dt_curTerms.Rows[i]["CurrentTermCode"].ToString() + ",";
            }
            if (!string.IsNullOrEmpty(tempStr))
            {
                tempStr = tempStr.Substring(0, tempStr.Length - 1);
            }
            else
            {
                // If no current term is returned, a fixed list of term codes is used, so the IN
                // clause is never empty.
                tempStr = "1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,35";
            }
            // DISTINCT collapses repeated sections taught by the same teacher into one row. The
            // query is also limited to the current building's number.
            DataTable dt2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT s.StuRefNum , cs.Teacher AS TeacherNumber , t.Teacher , t.Email , CONCAT(s.FirstName, ' ', s.LastName) AS FullName FROM " + this_student_tablename + " s JOIN " + this_grades_tablename + " sg ON s.StuRefNum = sg.StuRefNum JOIN " + this_schedule_tablename + " c ON c.CourseNum = sg.Courses JOIN " + this_coursesections_tablename + " cs ON cs.CourseNum = c.CourseNum AND cs.SectionID = sg.Sections JOIN " + this_teacher_tablename + " t ON cs.Teacher = t.TeacherNumber WHERE s.StuRefNum = " + pStuRefNum + " AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND cs.TermCode IN (" + tempStr + ");");
            for (int itemIndex = 0; itemIndex < dt2.Rows.Count; itemIndex++)
            {
                string teacher = dt2.Rows[itemIndex]["Teacher"].ToString();
                string emailAdd4 = dt2.Rows[itemIndex]["Email"].ToString().Trim();
                if (GalmeNia.Common_thread_safe.IsValidEmailAddress(emailAdd4))
                {
                    message.CC.Add(emailAdd4);
                }
            }
        }

        // Typed addresses are comma-separated and trimmed. Invalid pieces are dropped without
        // notice, and the rest are added to To.
        send_to_addresses = TextBox11.Text;
        reply_to_addresses = TextBox12.Text;

        if (send_to_addresses != "")
        {
            string[] targets = send_to_addresses.Split(',');
            for (int itemIndex = 0; itemIndex < targets.Length; itemIndex++)
            {
                if (GalmeNia.Common_thread_safe.IsValidEmailAddress(targets[itemIndex].Trim()))
                {
                    message.To.Add(targets[itemIndex].Trim());
                }
            }
        }
        // Reply-to addresses only fill ReplyToList. They do not count as recipients for the send
        // check.
        if (reply_to_addresses != "")
        {
            string[] targets = reply_to_addresses.Split(',');
            for (int itemIndex = 0; itemIndex < targets.Length; itemIndex++)
            {
                if (GalmeNia.Common_thread_safe.IsValidEmailAddress(targets[itemIndex].Trim()))
                {
                    message.ReplyToList.Add(targets[itemIndex].Trim());
                }
            }
        }

        // From is set only when the configured sender address is valid. Otherwise the message is
        // passed on with From left unset.
        if (GalmeNia.Common_thread_safe.IsValidEmailAddress(emailFrom))
        {
            // The display name is looked up by head district number. Convert.ToInt16 throws if
            // that number is not numeric or is above 32767.
            message.From = new MailAddress(emailFrom, PrireTia.Common.GetSenderDisplayName(Convert.ToInt16(configured_headdistrict_number)));
        }

        // Only To and CC count here. With neither filled, nothing is sent, logged or recorded, and
        // no alert is shown.
        var targetCheck_message = (message.To.Count != 0 || message.CC.Count != 0);

        if (targetCheck_message)
        {
            int account_emailing_id = CurrentUserSettings.GetCurrentUserSettings().UserID;
            MySqlConnection conn_login = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            // The office signature is looked up for the current user's ID, using a new connection
            // built from the shared connection string.
            string off_signature = GalmeNia.Common_thread_safe.GetEmailSignatureOffice(account_emailing_id, conn_login);
            // Final body order: editor text, the generated incident table, then the signature,
            // each separated by two line breaks.
            String emailBody_MAIN = RadEditor1_content + "<br><br>" + emailBody + "<br><br>" + off_signature;

            message.Subject = emailSubject;
            message.Body = emailBody_MAIN;
            message.IsBodyHtml = isBodyHtml;
            message.Priority = MailPriority.Normal;
            string logSendEmailKeyId = "";
            string emailResultLog = "";

            // A false return means failure, and the ref string then carries the error text used in
            // the alert and the log. On success that string is not used here.
            if (PrireTia.Common.SendEmail(message, ref logSendEmailKeyId) == false)
            {
                // JavaScriptStringEncode keeps quotes or line breaks in the error text from
                // breaking the alert script.
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "EmailError", "<script language='javascript'>alert('Email not sent. Error: " + HttpUtility.JavaScriptStringEncode(logSendEmailKeyId) + "'); </script>", false);
                emailResultLog = "Email Error:  " + logSendEmailKeyId;
            }
            else
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "EmailSuccess", "<script language='javascript'>alert('Email sent!'); </script>", false);
                emailResultLog = "Email Success";
            }

            // An HTML log description is written whether the send succeeded or failed. It holds
            // the year, district, sending user, the four checkbox states, the addresses, the full
            // body and the status.
            String emailDetailsLogDesc = "<table><tr><td><b>" + this_schoolYear + " " + configured_headdistrict_name + "(" + configured_headdistrict_number + ") Discipline Email sent by user: </b>" + session_user_full_name + ". </td></tr>";
            emailDetailsLogDesc += "<tr><td><b>" + tempCheckBox21.Text + ":  </b>" + tempCheckBox21.Checked.ToString() + "</td></tr>";
            emailDetailsLogDesc += "<tr><td><b>" + tempCheckBox22.Text + ":  </b>" + tempCheckBox22.Checked.ToString() + "</td></tr>";
            emailDetailsLogDesc += "<tr><td><b>" + tempCheckBox23.Text + ":  </b>" + tempCheckBox23.Checked.ToString() + "</td></tr>";
            emailDetailsLogDesc += "<tr><td><b>" + tempCheckBox24.Text + ":  </b>" + tempCheckBox24.Checked.ToString() + "</td></tr>";
            emailDetailsLogDesc += "<tr><td><b>From:  </b>" + emailFrom + "</td></tr>";
            emailDetailsLogDesc += "<tr><td><b>Reply To Address:  </b>" + emailFrom + "</td></tr>";
            emailDetailsLogDesc += "<tr><td><b>Subject:  </b>" + emailSubject + "</td></tr>";
            emailDetailsLogDesc += "<tr><td><b>To:  </b>" + send_to_addresses + "','" + emailedTo + "</td></tr>";
            emailDetailsLogDesc += "<tr><td><b>Cc:  </b>" + to_email_of_advisor + "</td></tr>";
            emailDetailsLogDesc += "<tr><td><b>Body:  </b>" + emailBody_MAIN + "</td></tr>";
            emailDetailsLogDesc += "<tr><td><b>Status:  </b>" + emailResultLog + "</td></tr></table>";
            SqlGenericFunctions.WriteToExternalCommunicationDetailLogTable(1, configured_headdistrict_number, this_schoolYear, emailDetailsLogDesc, 6, session_user_full_name);

            // When checked, a communication row is inserted and linked to this discipline record
            // through DisciplineID. Its DateAndTime is the literal built earlier, which may be
            // NULL, and its Action and Detail text is escaped with MySqlHelper.EscapeString.
            if (tempCheckBox25.Checked == true)
            {
                TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + this_communication_tablename + " (StuRefNum, DateAndTime, ReportingPerson, Reason, `Action`, Detail, DisciplineID , UpdateDate) VALUES (" + pStuRefNum + " , " + temp_date_datetime + " , '" + txt_ReportingPerson_text + "' , '" + emailSubject + "' , '" + "Email Sent Status:  " + MySqlHelper.EscapeString(emailResultLog) + "' , '" + "To:  " + MySqlHelper.EscapeString(send_to_addresses + "," + emailedTo + "  Cc:  " + to_email_of_advisor) + "' , " + this_AutoSequenceID + " , NOW()); ");
            }
        }
    }

    /// <summary>
    /// Builds one UNION query over every building's discipline table for the session year and
    /// returns rows sharing the given incident number, leaving out the current record. An empty
    /// incident number, or no table found, returns an empty DataTable with no columns.
    /// </summary>
    protected DataTable LoadRelated_MultipleBuildings(string behaviorIncidentNumber, string this_AutoSequenceID, string this_building)
    {

        string temp_tableSearchCondition = "";

        if (!String.IsNullOrEmpty(behaviorIncidentNumber))
        {
            short temp_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            // This is an unboxing cast, so the session value must have been stored as a short, or
            // an InvalidCastException is thrown.
            short temp_num_building = (short)(HttpContext.Current.Session["numOfZENRETIX_Buildings"]);

            for (short curr_building_iter = 0; curr_building_iter < temp_num_building; ++curr_building_iter)
            {
                Int32 curr_bld = Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex((int)curr_building_iter).lic_Number);
                string curr_bld_name = Lic_Specs.GetABuildingSpecsByIndex((int)curr_building_iter).lic_Name.ToString();

                // Building number 0 is skipped, and so is any building that IsInterestingBuilding
                // rejects for the year.
                if (curr_bld != 0)
                {
                    if (IsInterestingBuilding(curr_bld, temp_year))
                    {
                        // Two-digit span of the school year, for example 2023 gives "2324", used
                        // for the table name and returned as the Year column.
                        string temp_span = string.Format("{0:00}{1:00}", temp_year % 100, (temp_year + 1) % 100);
                        string temp_tablename_withbuildingno = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", temp_span, curr_bld);
                        // A building with no discipline table for that year adds nothing, so
                        // missing tables never break the UNION.
                        if (SqlGenericFunctions.TableExists(temp_tablename_withbuildingno))
                        {
                            // " UNION " goes only between parts. UNION also removes identical rows
                            // across buildings.
                            if (temp_tableSearchCondition.Length > 0)
                            {
                                temp_tableSearchCondition = temp_tableSearchCondition + " UNION ";
                            }
                            string system_time_zone_default = ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();
                            // A row is excluded only when both its AutoSequenceID and its building
                            // match the current record, so the same ID in another building is
                            // still returned. The time is blank when the stored time is midnight;
                            // otherwise it is converted from the configured default zone to the
                            // district zone. The date column is formatted without that conversion.
                            temp_tableSearchCondition = temp_tableSearchCondition + "SELECT AutoSequenceID , DATE_FORMAT(DateAndTime, '%c/%e/%Y') AS PriorsDate , (CASE WHEN TIME(DateAndTime) = '00:00:00' THEN '' ELSE DATE_FORMAT(CONVERT_TZ(DateAndTime, '" + system_time_zone_default + "', '" + pDistrictTimeZoneValue + "'), '%H:%i') END) AS dTime , ReportingPerson , BehaviorIncidentNumber, PerpetratorOrVictim, UpdateDate , " + temp_span + " AS Year , " + curr_bld.ToString() + " AS Building , '" + curr_bld_name + "' AS BuildingName  FROM " + temp_tablename_withbuildingno +
                                "  WHERE BehaviorIncidentNumber = " + behaviorIncidentNumber + " AND  (AutoSequenceID <>" + this_AutoSequenceID + " OR " + curr_bld.ToString() + " <> " + this_building + ") ";
                        }
                    }
                }
            }
        }

        DataTable diss = new DataTable();
        if (temp_tableSearchCondition.Length > 0)
            diss = TelmeLio.DataAccess.RunSqlQuerywithDataTable(temp_tableSearchCondition + ";");
        return diss;
    }

    /// <summary>
    /// Adds the posted file to the three parallel lists, saves every listed file as a pending file
    /// under the page's file key and record number, and then clears the lists so the next postback
    /// does not save them again.
    /// </summary>
    protected void btn_upload_Click(object sender, EventArgs e)
    {
        if (fu_downloadable_file != null)
        {
            if (fu_downloadable_file.HasFile)
            {
                uploaded_file_name.Add(fu_downloadable_file.FileName);
                uploaded_file_type.Add(fu_downloadable_file.PostedFile.ContentType);
                // The whole input stream is read into memory. Its length is cast to int, which
                // limits a file to the int range.
                uploadedFiles.Add(new BinaryReader(fu_downloadable_file.PostedFile.InputStream).ReadBytes((int)fu_downloadable_file.PostedFile.InputStream.Length));

                UpdateRemoveFiles();
            }

            string this_username = ((CurrentUserSettings)Session["currUserObject"]).UserName;
            // The record number is parsed as Int16, so any value above 32767 throws before any
            // file is saved.
            Int16 this_AutoSequenceID = Convert.ToInt16(((TextBox)fv_main.Row.FindControl("txt_recordnumber")).Text);

            if (uploadedFiles != null && uploadedFiles.Count > 0)
            {
                for (int itemIndex = 0; itemIndex < uploadedFiles.Count; itemIndex++)
                {

                    // A return of -1 signals a failed save. Later files are still tried, and
                    // because the alert uses one key and type on the same request, at most one
                    // alert is registered.
                    if (LanroVan.FileAttachment.SaveUploadPendingFile(lbl_file_key.Text.ToString(), uploaded_file_name[itemIndex], uploaded_file_type[itemIndex], this_username, this_AutoSequenceID, (byte[])uploadedFiles[itemIndex]) == -1)
                    {
                        ScriptManager.RegisterClientScriptBlock(
                                     this, typeof(Page),
                                     "alertScript", "<script language='javascript'>alert('There was an issue saving the file.'); </script>", false);
                    }
                }
            }
        }

        update_formview_files();

        // The lists are cleared after saving, whether or not any save failed, and
        // ClearFileUploadVariables then replaces the ViewState entries with new empty lists.
        uploadedFiles.Clear();
        uploaded_file_name.Clear();
        uploaded_file_type.Clear();
        ClearFileUploadVariables();

        // The startup script runs Show_FileRw once after the partial postback loads, then unhooks
        // itself so later loads do not run it again.
        var myScript = "function f(){Show_FileRw(); Sys.Application.remove_load(f);}" +
                    "Sys.Application.add_load(f);";
        ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "key", myScript, true);
    }

    /// <summary>
    /// Puts new empty lists under the three ViewState keys used for pending uploads.
    /// </summary>
    protected void ClearFileUploadVariables()
    {
        this.ViewState["UploadedFiles"] = new List<byte[]>();
        this.ViewState["file_name"] = new List<String>();
        this.ViewState["file_type"] = new List<String>();
    }

    /// <summary>
    /// Toggles the isDeleted flag on the saved file named by the button's CommandArgument. A label
    /// of exactly "(Remove File)" sets the flag; any other label clears it. The rows are
    /// soft-deleted, not removed.
    /// </summary>
    protected void lb_remove_file_Click(object sender, EventArgs e)
    {
        LinkButton clickedItem = (LinkButton)sender;
        string file_upload_id = clickedItem.CommandArgument.ToString();
        string temp_tablename = "uploadedfiles";

        if (clickedItem.Text == "(Remove File)")
        {
            TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + temp_tablename + " SET isDeleted = 1 WHERE FileUploadID = " + file_upload_id + ";");
            clickedItem.Text = "Add File";
        }
        else
        {
            TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + temp_tablename + " SET isDeleted = 0 WHERE FileUploadID = " + file_upload_id + ";");
            clickedItem.Text = "Remove File";
        }

        // Rebinding then relabels the flagged rows as "(Add File)" from the stored flag, replacing
        // the label set just above.
        UpdateRemoveFiles();
        update_formview_files();
    }

    /// <summary>
    /// Pending files are deleted outright by FileUploadID. Unlike saved files, they cannot be
    /// restored.
    /// </summary>
    protected void lb_remove_pending_file_Click(object sender, EventArgs e)
    {
        int file_upload_id = int.Parse((sender as LinkButton).CommandArgument);
        string temp_tablename = "uploadedpendingfiles";

        TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + temp_tablename + " WHERE FileUploadID = " + file_upload_id + ";");

        UpdateRemoveFiles();
        update_formview_files();
    }

    /// <summary>
    /// The LEFT JOIN gives one row with null file columns when the record has no files.
    /// update_formview_files then rebinds the same repeater from a files-only query, so that
    /// binding is the one rendered.
    /// </summary>
    protected void UpdateRemoveFiles()
    {
        Int16 this_AutoSequenceID = Convert.ToInt16(((TextBox)fv_main.Row.FindControl("txt_recordnumber")).Text);
        string this_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string this_files_tablename = "uploadedfiles";

        DataTable d2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT u.FileUploadID , u.FileName , u.isDeleted FROM " + this_table_name + " v LEFT JOIN " + this_files_tablename + " u ON v.StuRefNum = u.StuRefNum AND u.RefTableKey = v.AutoSequenceID AND TableName = '" + this_table_name + "' WHERE v.StuRefNum = " + pStuRefNum + " AND v.AutoSequenceID = " + this_AutoSequenceID + ";");

        rpt_remove_files.DataSource = d2;
        rpt_remove_files.DataBind();

        update_formview_files();
    }

    /// <summary>
    /// Each download button is hooked to lb_file_attachment_Click and registered as a full postback
    /// control, because writing a file to Response cannot complete inside an async partial
    /// postback.
    /// </summary>
    protected void rpt_file_attachment_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        ScriptManager scriptManager = ScriptManager.GetCurrent(this);
        LinkButton downloadBtn = (e.Item.FindControl("lb_file_attachment") as LinkButton);
        if (downloadBtn != null)
        {
            downloadBtn.Click += lb_file_attachment_Click;
            scriptManager.RegisterPostBackControl(downloadBtn);
        }
    }

    /// <summary>
    /// The pending repeater's buttons get the same saved-file handler and full-postback
    /// registration.
    /// </summary>
    protected void rpt_pending_file_attachment_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        ScriptManager scriptManager = ScriptManager.GetCurrent(this);
        LinkButton downloadBtn = (e.Item.FindControl("lb_file_attachment") as LinkButton);
        if (downloadBtn != null)
        {
            downloadBtn.Click += lb_file_attachment_Click;
            scriptManager.RegisterPostBackControl(downloadBtn);
        }
    }

    /// <summary>
    /// Looks up a saved file by ID, limited to this student and this year's discipline table, and
    /// streams it as an attachment. An unmatched ID shows an alert instead.
    /// </summary>
    protected void lb_file_attachment_Click(object sender, EventArgs e)
    {
        int file_upload_id = int.Parse((sender as LinkButton).CommandArgument);
        string this_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string this_files_tablename = "uploadedfiles";
        string this_stu_ref_num = pStuRefNum;
        DataTable d3 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT FileName, FileContent, FileType FROM " + this_files_tablename + " WHERE StuRefNum = " + this_stu_ref_num + " AND TableName = '" + this_table_name + "' AND FileUploadID = " + file_upload_id + ";");

        if (d3.Rows.Count != 0)
        {
            string this_filename = d3.Rows[0]["FileName"].ToString();
            string this_filetype = d3.Rows[0]["FileType"].ToString();
            byte[] attachedFile = (byte[])d3.Rows[0]["FileContent"];
            // The response is cleared so no page markup mixes with the file bytes. Response.End
            // then stops the rest of the page's processing.
            Response.Clear();
            Response.Buffer = true;
            Response.AppendHeader("Content-Disposition", "attachment; filename=\"" + this_filename + "\"");
            Response.ContentType = this_filetype;
            Response.BinaryWrite(attachedFile);
            Response.Flush();
            Response.End();
        }
        else
        {
            ScriptManager.RegisterClientScriptBlock(
                         this, typeof(Page),
                         "alertScript", "<script language='javascript'>alert('No file found to download.'); </script>", false);
        }
    }

    /// <summary>
    /// Pending files are matched by ID and by the page's file key, so only files uploaded under
    /// this key can be downloaded here.
    /// </summary>
    protected void lb_pending_file_attachment_Click(object sender, EventArgs e)
    {
        int file_upload_id = int.Parse((sender as LinkButton).CommandArgument);
        string this_files_tablename = "uploadedpendingfiles";
        string this_file_key = lbl_file_key.Text.ToString();
        DataTable d4 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT FileName, FileContent, FileType FROM " + this_files_tablename + " WHERE FileUploadID = " + file_upload_id + " AND FileKey = '" + this_file_key + "';");

        if (d4.Rows.Count != 0)
        {
            string this_filename = d4.Rows[0]["FileName"].ToString();
            string this_filetype = d4.Rows[0]["FileType"].ToString();
            byte[] attachedFile = (byte[])d4.Rows[0]["FileContent"];
            Response.Clear();
            Response.Buffer = true;
            Response.AppendHeader("Content-Disposition", "attachment; filename=\"" + this_filename + "\"");
            Response.ContentType = this_filetype;
            Response.BinaryWrite(attachedFile);
            Response.Flush();
            Response.End();
        }
        else
        {
            ScriptManager.RegisterClientScriptBlock(
                         this, typeof(Page),
                         "alertScript", "<script language='javascript'>alert('No file found to download.'); </script>", false);
        }
    }

    /// <summary>
    /// Reloads saved files for the current student and record and pending files for the current
    /// file key. Each result is bound to two repeaters, and both update panels are refreshed.
    /// </summary>
    protected void update_formview_files()
    {
        string this_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string this_files_tablename = "uploadedfiles";
        string this_pending_files_tablename = "uploadedpendingfiles";

        string this_StuRefNum = Convert.ToInt64(((TextBox)fv_main.Row.FindControl("txt_sturefnum")).Text, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        // An Int16 record number limits this refresh to values up to 32767, the same limit as the
        // upload handler.
        Int16 this_AutoSeqID = Convert.ToInt16(((TextBox)fv_main.Row.FindControl("txt_recordnumber")).Text);

        DataTable d2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT u.FileUploadID , u.FileName , u.isDeleted FROM " + this_files_tablename + " u WHERE u.StuRefNum = " + this_StuRefNum + " AND u.RefTableKey = " + Convert.ToString(this_AutoSeqID) + " AND u.TableName = '" + this_table_name + "';");
        Repeater rpt_file_attachment = (Repeater)fv_main.FindControl("rpt_file_attachment");

        DataTable d4 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT up.FileUploadID , up.FileName FROM " + this_pending_files_tablename + " up WHERE up.FileKey = '" + lbl_file_key.Text.ToString() + "';");
        Repeater rpt_pending_file_attachment = (Repeater)fv_main.FindControl("rpt_pending_file_attachment");
        // The pending files label and repeater are shown only while at least one pending file
        // exists for the key.
        if (d4.Rows.Count > 0)
        {
            lbl_peding_files.Visible = true;
            rpt_pending_files.Visible = true;
        }
        else
        {
            lbl_peding_files.Visible = false;
            rpt_pending_files.Visible = false;
        }

        rpt_file_attachment.DataSource = d2;
        rpt_file_attachment.DataBind();
        rpt_pending_file_attachment.DataSource = d4;
        rpt_pending_file_attachment.DataBind();

        rpt_remove_files.DataSource = d2;
        rpt_remove_files.DataBind();
        rpt_pending_files.DataSource = d4;
        rpt_pending_files.DataBind();

        // Rows whose hidden isDeleted value parses as true are relabeled "(Add File)" in blue.
        // Convert.ToBoolean throws on text that is not a boolean string.
        foreach (RepeaterItem rImage in rpt_remove_files.Items)
        {
            LinkButton rImageBtn = (LinkButton)rImage.FindControl("lb_remove_file");
            if (Convert.ToBoolean(((HiddenField)rImage.FindControl("hdn_isDeleted")).Value.ToString()))
            {
                rImageBtn.Text = "(Add File)";
                rImageBtn.ForeColor = System.Drawing.Color.Blue;
            }
        }

        // Both panels are refreshed explicitly so a partial postback re-renders the file lists.
        up_upload_file.Update();
        update_panel_incident_detail.Update();
    }
}
