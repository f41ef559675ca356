/*
 * Emails a summary of a discipline incident and manages the file attachments tied to a discipline
 * record. Send_Email reads the form view and the email panel, builds an HTML incident table, and
 * gathers recipients from database lookups chosen by checkboxes plus typed addresses. It sends
 * through Common.SendEmail, then writes an external communication log and can also insert a
 * communication row. The upload handler fills the parallel lists uploadedFiles, uploaded_file_name
 * and uploaded_file_type, saves them as pending files under lbl_file_key, and then empties them.
 * The remove and download handlers act on the uploadedfiles or uploadedpendingfiles table by the
 * FileUploadID held in a LinkButton's CommandArgument.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;
using PrireTia;
using TelmeLio;
using Telerik.Web.UI;
using System.Net.Mail;
using System.Security.Policy;
using MySql.Data.MySqlClient;
using System.Data;
using System.Globalization;
using ZENRETIXSiteConfig;
using GalmeNia;
using LanroVan;

public partial class Discipline_Edit_Student_Records_WI : System.Web.UI.Page {

    /// <summary>
    /// Advisor, teacher and student addresses go to CC, while primary-contact and typed addresses
    /// go to To. Nothing is sent, logged or recorded unless at least one To or CC address passes
    /// validation.
    /// </summary>
    protected void Send_Email()
    {
        // Students and SysInfo_Teachers are resolved per school year, and Communication per year
        // and building. The teacher, advisor and log queries all depend on these names.
        string gStudents = SqlTableDefinitions.GetAYearTablename("Students");
        string gSysinfo_Teachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");

        string gCommunicationTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Communication");


        // Only the Checked state of the recipient boxes is kept here. chk_communication_record is
        // read later, after the send attempt.
        CheckBox chk_primary_contact = (CheckBox)pnl_email.FindControl("cb_email_primary_contact");
        bool pchk_email_primary_contact = chk_primary_contact.Checked;
        CheckBox chk_advisor = (CheckBox)pnl_email.FindControl("cb_email_advisor");
        bool pchk_email_advisor = chk_advisor.Checked;
        CheckBox chk_teachers = (CheckBox)pnl_email.FindControl("cb_email_Teachers");
        bool pchk_email_teachers = chk_teachers.Checked;
        CheckBox chk_students = (CheckBox)pnl_email.FindControl("cb_email_student");
        bool pchk_email_students = chk_students.Checked;
        CheckBox chk_communication_record = (CheckBox)pnl_email.FindControl("cb_communication_record");
        RadEditor rad_editor_email_body = (RadEditor)pnl_email.FindControl("rad_editor_email_body");

        
        TextBox txt_email_to = (TextBox)pnl_email.FindControl("txt_email_to");
        TextBox txt_reply_to = (TextBox)pnl_email.FindControl("txt_reply_to");


        string send_to = "";
        string reply_to = "";
        string bcc_list = "";
        string strBody1 = rad_editor_email_body.Content;
        // Requires a CurrentUserSettings object in session under currUserObject. A missing entry
        // casts to null, and then .UserName throws.
        string strSessionUserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string currentSchoolName = Lic_Specs.CurrentBuildingSpecs().lic_Name;
        string currentSchoolNumber = Lic_Specs.CurrentBuildingSpecs().lic_Number;

        // The record number stays raw text here. It is parsed separately wherever it is put into
        // SQL.
        string record_number = ((TextBox)fv_main.Row.FindControl("txt_recordnumber")).Text;
        string txt_stu_ref_num = ((TextBox)fv_main.Row.FindControl("txt_sturefnum")).Text;
        long parsed_stu_ref_num;
        // The student reference is normalised to plain digits or the literal NULL so it can be
        // spliced into SQL. For example, "0042" becomes "42", and "abc" becomes NULL, which makes
        // the lookups that compare against it return no rows.
        if (!long.TryParse(txt_stu_ref_num, out parsed_stu_ref_num))
        {
            txt_stu_ref_num = "NULL";
        }
        else
        {
            txt_stu_ref_num = parsed_stu_ref_num.ToString();
        }

        TextBox txt_date = (TextBox)fv_main.FindControl("txt_date");
        TextBox txt_time = (TextBox)fv_main.FindControl("txt_time");
        Label lbl_referred_by = (Label)fv_main.FindControl("lbl_referred_by");
        TextBox txt_referred_by = (TextBox)fv_main.FindControl("txt_referred_by");
        Label lbl_location_by = (Label)fv_main.FindControl("lbl_location_by");
        TextBox txt_location_by = (TextBox)fv_main.FindControl("txt_location_by");
        TextBox txt_comment1 = (TextBox)fv_main.Row.FindControl("txt_comment1");
        DropDownList ddl_problem_behavior = (DropDownList)fv_main.FindControl("ddl_problem_behavior");
        DropDownList ddl_action1 = (DropDownList)fv_main.FindControl("ddl_action1");
        DropDownList ddl_action2 = (DropDownList)fv_main.FindControl("ddl_action2");
        Label lbl_behavior_incident_number = (Label)fv_main.FindControl("lbl_behavior_incident_number");
        TextBox txt_behavior_incident_number = (TextBox)fv_main.FindControl("txt_behavior_incident_number");
        Label lbl_incident_location = (Label)fv_main.FindControl("lbl_incident_location");
        DropDownList ddl_incident_location = (DropDownList)fv_main.FindControl("ddl_incident_location");
        Label lbl_instructional_format = (Label)fv_main.FindControl("lbl_instructional_format");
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
        Label lbl_removal_length_1 = (Label)fv_main.FindControl("lbl_removal_length_1");
        TextBox txt_removal_length_1 = (TextBox)fv_main.FindControl("txt_removal_length_1");
        Label lbl_removal_length_2 = (Label)fv_main.FindControl("lbl_removal_length_2");
        TextBox txt_removal_length_2 = (TextBox)fv_main.FindControl("txt_removal_length_2");
        Label lbl_removal_date_1 = (Label)fv_main.FindControl("lbl_removal_date_1");
        TextBox txt_removal_date_1 = (TextBox)fv_main.FindControl("txt_removal_date_1");
        Label lbl_removal_date_2 = (Label)fv_main.FindControl("lbl_removal_date_2");
        TextBox txt_removal_date_2 = (TextBox)fv_main.FindControl("txt_removal_date_2");

        string txt_behavior_incident_number_val = txt_behavior_incident_number.Text;

        //Date & Time
        string theChangedDate = txt_date.Text;
        // date_time2mysql ends as a quoted SQL literal or the bare word NULL. It is used only by
        // the communication-record insert.
        string date_time2mysql = "";

        string theChangedTime = txt_time.Text;
        theChangedTime = theChangedTime.Trim();
        string validated_time_output = "";

        // An empty date yields NULL whatever the time box holds. A date without a time is
        // reformatted as a date only.
        if (theChangedDate != "")
        {
            date_time2mysql = theChangedDate;

            if (theChangedTime != "")
            {
                // Convert.ToDateTime throws FormatException on an unparsable time. A valid entry
                // is normalised to 24-hour form, so "2:05 PM" becomes "14:05:00".
                DateTime dt = Convert.ToDateTime(theChangedTime);
                validated_time_output = dt.ToString("HH:mm:ss");
                date_time2mysql = date_time2mysql + " " + validated_time_output;

                // The combined date and time is read as district time (pDistrictTimeZoneText) and
                // converted to the server's local zone. The result's culture-formatted string is
                // then reformatted for MySQL, and reformatted once more before quoting.
                date_time2mysql = Common_thread_safe.ReformatDateTimeForMySQL(TimeZoneInfo.ConvertTime(Convert.ToDateTime(date_time2mysql), TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText), TimeZoneInfo.Local).ToString());
                date_time2mysql = "'" + Common_thread_safe.ReformatDateTimeForMySQL(date_time2mysql) + "'";

            } else {
                date_time2mysql = "'" + Common_thread_safe.ReformatDateForMySQL(date_time2mysql) + "'";
            }

        }
        else
        {
            date_time2mysql = "NULL";
        }
        //END: Date & Time

        string reporting_person = txt_referred_by.Text;
        // The cleaned value is stored as ReportingPerson in the communication row. The email table
        // shows the raw txt_referred_by text.
        reporting_person = Common_thread_safe.StringCleaner(reporting_person);
        string campus = Lic_Specs.CurrentBuildingSpecs().lic_City + " " + Lic_Specs.CurrentBuildingSpecs().lic_State  + "  " + Lic_Specs.CurrentBuildingSpecs().lic_Zip;

        // The session year N becomes the label "N-(N+1)", used in the log header and the log row.
        // Convert.ToInt32 turns a missing session value into 0, giving "0-1".
        int val = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);
        string key = val.ToString() + "-" + (val + 1).ToString();
        string current_schoolYear = key;



        string[] s = new string[5];
        s[0] = DateTime.Now.Date.Month.ToString();
        s[1] = "/";
        s[2] = DateTime.Now.Date.Day.ToString();
        s[3] = "/";
        s[4] = DateTime.Now.Date.Year.ToString();
        string concatSystemDate = String.Concat(s);


        // txt_date_value is only what the email displays. It does not affect date_time2mysql.
        string txt_date_value = txt_date.Text.Trim();

        // When no date was entered on an existing record, the stored DateAndTime is read back so
        // the email still shows a date. %c/%e/%Y gives the month and day without leading zeros.
        // Convert.ToInt32 throws if the record number is not numeric.
        if (txt_date_value == "" && record_number != "")
        {
            string gDiscipline = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
            string qryGetDbTime = "SELECT DATE_FORMAT(DateAndTime, '%c/%e/%Y') AS dDate " +
                "FROM " + gDiscipline + " " +
                "WHERE StuRefNum = " + txt_stu_ref_num + " AND AutoSequenceID = " + Convert.ToInt32(record_number) + " AND DateAndTime IS NOT NULL;";
            DataTable dtPullDate = TelmeLio.DataAccess.RunSqlQuerywithDataTable(qryGetDbTime);
            if (dtPullDate.Rows.Count > 0)
            {
                // Only the first matching row is used.
                txt_date_value = dtPullDate.Rows[0]["dDate"].ToString();
            }
        }

        string subject = "New Discipline Record";
        bool bodyIsHtmlFormatted = true;

        // The sender comes from the first row of the admin settings. An empty settings table makes
        // Rows[0] throw.
        string fromAddy = PrireTia.Common.LoadAdminSettings().Rows[0]["SendFromEmailAddress"].ToString();

        // SelectedItem is read on every listed dropdown, so each must have a selected item or this
        // throws. The time is shown in 12-hour invariant form, turning "14:05:00" into "2:05 PM",
        // and is omitted when no time was entered.
        string table = "<table><tr><td>This email is to inform you a discipline record has been created for " + lbl_student_name_data.Text.Trim() + ".  The details are listed below.</td></tr></table><br />" +
            "<big>Incident Details:</big>" + "<table><tr><td width=\"40\">&nbsp;</td><td>" + "<table cellpadding=\"2\"><tr><td align=\"right\">Problem Behavior</td><td>" + ddl_problem_behavior.SelectedItem.Text + "</td></tr><tr><td align=\"right\">Date</td><td>" + txt_date_value + " " + ((validated_time_output != "") ? Convert.ToDateTime(validated_time_output).ToString("h:mm tt", CultureInfo.InvariantCulture) : "") + "</td></tr><tr><td align=\"right\">Reporter</td><td>" + txt_referred_by.Text + "</td></tr><tr><td align=\"right\">Location</td><td>" + ddl_incident_location.SelectedItem.Text + "</td></tr><tr><td align=\"right\">&nbsp;</td><td>" + txt_location_by.Text + "</td></tr><tr><td align=\"right\">Action 1</td><td>" + ddl_action1.SelectedItem.Text + "</td></tr>";
        // Removal length and date rows for an action are added only when that action is something
        // other than "Not Specified".
        if (!ddl_action1.SelectedItem.Text.Equals("Not Specified"))
        {
            table = table + "<tr><td align=\"right\">Action 1 Removal Length</td><td>" + txt_removal_length_1.Text + "</td></tr><tr><td align=\"right\">Action 1 Removal Date</td><td>" + txt_removal_date_1.Text + "</td></tr>";
        }
        table = table + "<tr><td align=\"right\">Action 2</td><td>" + ddl_action2.SelectedItem.Text + "</td></tr>";
        if (!ddl_action2.SelectedItem.Text.Equals("Not Specified"))
        {
            table = table + "<tr><td align=\"right\">Action 2 Removal Length</td><td>" + txt_removal_length_2.Text + "</td></tr><tr><td align=\"right\">Action 2 Removal Date</td><td>" + txt_removal_date_2.Text + "</td></tr>";
        }
        // Newlines in the comment become <br> so line breaks survive in the HTML body. The next
        // line closes the outer layout table opened in the first block.
        table = table + "<tr><td align=\"right\">Comment 1</td><td>" + txt_comment1.Text.Replace("\n", "<br>") + "</td></tr></table>";
        table += "</td></tr></table>";


        // One message accumulates every To, CC and Reply-To address added below.
        MailMessage @email = new MailMessage();

        // emailaddress holds only the advisor's address. It is reused as the "Cc" text in the log
        // and the communication row, so teacher and student CCs do not appear there.
        string emailaddress = "";

        if (pchk_email_advisor)
        {

            // The advisor is the teacher whose TeacherNumber matches the student's HomeRoom, and
            // rows with an empty email are excluded. This uses pStuRefNum, not the normalised
            // text-box value, and only the first row is taken.
            DataTable dtemailaddress = DataAccess.RunSqlQuerywithDataTable("SELECT t.Email FROM " + gStudents + " s JOIN " + gSysinfo_Teachers + " t ON s.HomeRoom = t.TeacherNumber WHERE s.StuRefNum = " + pStuRefNum + " AND t.Email != '';");
            if (dtemailaddress.Rows.Count > 0)
            {
                emailaddress = dtemailaddress.Rows[0]["Email"].ToString();
                if (Common_thread_safe.IsValidEmailAddress(emailaddress))
                {
                    email.CC.Add(emailaddress);
                }
            }
        }

        if (pchk_email_primary_contact)
        {
            string gStuContactRef = "StuContactRef";
            string gContact = "Contacts";
            // Contacts linked with RecordType = 1 are selected by the normalised student
            // reference. Each returned contact contributes up to eight email columns.
            DataTable dtemailaddress = DataAccess.RunSqlQuerywithDataTable("SELECT c.FamRefNum , c.LastName , c.FirstName , Email AS ContactEmail1 , Email2 AS ContactEmail2 , Email3 AS ContactEmail3 , Email4 AS ContactEmail4 , Email5 AS ContactEmail5 , Email6 AS ContactEmail6 , Email7 AS ContactEmail7 , Email8 AS ContactEmail8 FROM " + gContact + " c JOIN " + gStuContactRef + " scr ON c.FamRefNum = scr.FamRefNum WHERE scr.RecordType = 1 AND scr.StuRefNum = " + txt_stu_ref_num + ";");
            for (int i = 0; i < dtemailaddress.Rows.Count; i++)
            {
                string[] email_addy = new string[8];
                email_addy[0] = dtemailaddress.Rows[i]["ContactEmail1"].ToString();
                email_addy[1] = dtemailaddress.Rows[i]["ContactEmail2"].ToString();
                email_addy[2] = dtemailaddress.Rows[i]["ContactEmail3"].ToString();
                email_addy[3] = dtemailaddress.Rows[i]["ContactEmail4"].ToString();
                email_addy[4] = dtemailaddress.Rows[i]["ContactEmail5"].ToString();
                email_addy[5] = dtemailaddress.Rows[i]["ContactEmail6"].ToString();
                email_addy[6] = dtemailaddress.Rows[i]["ContactEmail7"].ToString();
                email_addy[7] = dtemailaddress.Rows[i]["ContactEmail8"].ToString();

                // Indices 0 to 7 cover all eight columns. Each trimmed valid address is added to
                // To and appended with a trailing comma to bcc_list. bcc_list is used only in the
                // log and the record text, not as a mail header.
                for (int iter = 0; iter <= 7; iter++)
                {
                    if (Common_thread_safe.IsValidEmailAddress(email_addy[iter].Trim()))
                    {
                        email.To.Add(email_addy[iter].Trim());
                        bcc_list = bcc_list + email_addy[iter].Trim() + ",";
                    }
                }


            }
        }


        if (pchk_email_teachers)
        {
            string gStudents0809CourseData = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
            string gCourses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
            string gCourseSections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");

            // Current term codes are joined with commas and the trailing comma is trimmed, so rows
            // 1 and 2 give "1,2,", which becomes "1,2".
            DataTable dtt1 = GetCurrentTermInfo();
            string listt1 = "";

            for (int i = 0; i < dtt1.Rows.Count; i++)
            {
                listt1 += dtt1.Rows[i]["CurrentTermCode"].ToString() + ",";
            }
            // If no current term is returned, a fixed list of term codes is used instead so the IN
            // clause is never empty.
            listt1 = (!String.IsNullOrEmpty(listt1)) ? listt1.Substring(0, listt1.Length - 1) : "1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,35";

            // Teachers are found through the student's scheduled course sections in the chosen
            // terms, limited to the current building. DISTINCT collapses repeated
            // student-teacher-email rows.
            DataTable dtemailaddress = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT s.StuRefNum , cs.Teacher AS TeacherNumber , t.Teacher , t.Email , CONCAT(s.FirstName, ' ', s.LastName) AS FullName FROM " + gStudents + " s JOIN " + gStudents0809CourseData + " sg ON s.StuRefNum = sg.StuRefNum JOIN " + gCourses + " c ON c.CourseNum = sg.Courses JOIN " + gCourseSections + " cs ON cs.CourseNum = c.CourseNum AND cs.SectionID = sg.Sections JOIN " + gSysinfo_Teachers + " t ON cs.Teacher = t.TeacherNumber WHERE s.StuRefNum = " + pStuRefNum + " AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND cs.TermCode IN (" + listt1 + ");");
            for (int i = 0; i < dtemailaddress.Rows.Count; i++)
            {
                string teacherName = dtemailaddress.Rows[i]["Teacher"].ToString();
                string teacherEmail = dtemailaddress.Rows[i]["Email"].ToString().Trim();

                // Teachers with blank or invalid emails are skipped without notice.
                if (Common_thread_safe.IsValidEmailAddress(teacherEmail))
                {
                    email.CC.Add(teacherEmail);
                }
            }
        }


        if (pchk_email_students){
            string gStuOtherContactRef = "StuContactRefOther";
            // Only the first StuContactRefOther address for the student is used, and only if it
            // validates.
            DataTable dtEmail2 = DataAccess.RunSqlQuerywithDataTable("SELECT scro.EmailAddress FROM " + gStuOtherContactRef + " scro WHERE scro.StuRefNum = " + pStuRefNum + "");
            if (dtEmail2.Rows.Count > 0)
            {
                string emailaddress2 = dtEmail2.Rows[0]["EmailAddress"].ToString();
                string name = lbl_student_name.Text;

                if (Common_thread_safe.IsValidEmailAddress(emailaddress2))
                {
                    email.CC.Add(emailaddress2);
                }
            }
        }
        
        // The typed To and Reply-To boxes accept comma-separated lists. Each entry is trimmed and
        // validated, and invalid entries are dropped silently.
        send_to = txt_email_to.Text;
        reply_to = txt_reply_to.Text;

        if (send_to != "")
        {
            string[] s_email = send_to.Split(',');

            for (int i = 0; i < s_email.Length; i++)
            {
                if (Common_thread_safe.IsValidEmailAddress(s_email[i].Trim()))
                {
                    email.To.Add(s_email[i].Trim());
                }
            }
        }

        if (reply_to != "")
        {
            string[] reply_email = reply_to.Split(',');

            for (int i = 0; i < reply_email.Length; i++)
            {
                if (Common_thread_safe.IsValidEmailAddress(reply_email[i].Trim()))
                {
                    email.ReplyToList.Add(reply_email[i].Trim());
                }
            }
        }

        // From is set only when the configured sender is a valid address. The display name comes
        // from the building number, and Convert.ToInt16 throws if that number is not a valid
        // 16-bit integer.
        if (Common_thread_safe.IsValidEmailAddress(fromAddy)) {
            email.From = new MailAddress(fromAddy, Common.GetSenderDisplayName(Convert.ToInt16(currentSchoolNumber)));
        }

        // Reply-To entries alone do not count as recipients.
        if (email.To.Count != 0 || email.CC.Count != 0)
        {

            int userID = CurrentUserSettings.GetCurrentUserSettings().UserID;
            MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
            // The office signature is looked up for the logged-in user's ID using a new connection
            // built from the shared connection string.
            string signature_block = Common_thread_safe.GetEmailSignatureOffice(userID, conn);

            // Body order is the editor's text, then the incident table, then the signature,
            // separated by blank lines.
            string newBody = strBody1 + "<br><br>" + table + "<br><br>" + signature_block;
            email.Subject = subject;
            email.Body = newBody;
            email.IsBodyHtml = bodyIsHtmlFormatted;
            email.Priority = MailPriority.Normal;
            string ret = "";
            string email_status = "";

            // SendEmail reports failure through its return value and puts the error text in ret.
            // That text is shown in an alert and carried into email_status for both the log and
            // the record.
            if (!Common.SendEmail(email, ref ret))
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "EmailError", "<script language='javascript'>alert('Email not sent. Error: " + ret + "'); </script>", false);
                email_status = "Email Error:  " + ret;
            }
            else
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "EmailSuccess", "<script language='javascript'>alert('Email sent!'); </script>", false);
                email_status = "Email Success";
            }



            // The log entry records the sending user, each checkbox's caption and state, the
            // sender, the subject, the recipients, the full body and the outcome. The To line
            // joins send_to and bcc_list with "','" between them.
            string body_external_all_details = "<table><tr><td><b>" + current_schoolYear + " " + currentSchoolName + "(" + currentSchoolNumber + ") Discipline Email sent by user: </b>" + strSessionUserName + ". </td></tr>" + "<tr><td><b>" + chk_primary_contact.Text + ":  </b>" + chk_primary_contact.Checked + "</td></tr>" + "<tr><td><b>" + chk_advisor.Text + ":  </b>" + chk_advisor.Checked + "</td></tr>" + "<tr><td><b>" + chk_teachers.Text + ":  </b>" + chk_teachers.Checked + "</td></tr>" + "<tr><td><b>" + chk_students.Text + ":  </b>" + chk_students.Checked + "</td></tr>" + "<tr><td><b>From:  </b>" + fromAddy + "</td></tr>" + "<tr><td><b>Reply To Address:  </b>" + fromAddy + "</td></tr>" + "<tr><td><b>Subject:  </b>" + subject + "</td></tr>" + "<tr><td><b>To:  </b>" + send_to + "','" + bcc_list + "</td></tr>" + "<tr><td><b>Cc:  </b>" + emailaddress + "</td></tr>" + "<tr><td><b>Body:  </b>" + newBody + "</td></tr>" + "<tr><td><b>Status:  </b>" + email_status + "</td></tr>" + "</table>";

            SqlGenericFunctions.WriteToExternalCommunicationDetailLogTable(1, currentSchoolNumber, current_schoolYear, body_external_all_details, 6, strSessionUserName);

            // The communication row is written after a send attempt, whether it succeeded or
            // failed, because the status is saved in the Action column. A non-numeric record
            // number stores NULL as DisciplineID, and free text is escaped with
            // MySqlHelper.EscapeString.
            if (chk_communication_record.Checked)
            {
                long record_number_value;
                string record_number_sql = long.TryParse(record_number, out record_number_value) ? record_number_value.ToString() : "NULL";
                DataAccess.RunNonQueryTransaction("INSERT INTO " + gCommunicationTable + " (StuRefNum, DateAndTime, ReportingPerson, Reason, `Action`, Detail, DisciplineID , UpdateDate) " + "VALUES (" + pStuRefNum + " , " + date_time2mysql + " , '" + MySqlHelper.EscapeString(reporting_person) + "' , '" + subject + "' , 'Email Sent Status:  " + MySqlHelper.EscapeString(email_status) + "' , 'To:  " + MySqlHelper.EscapeString(send_to + "," + bcc_list + "  Cc:  " + emailaddress) + "' , " + record_number_sql + " , NOW()); ");
            }

        }

    }

    /// <summary>
    /// The posted file is appended to three parallel lists at the same index. Then every file in
    /// the lists is saved as pending under lbl_file_key and the record number, and the lists are
    /// emptied.
    /// </summary>
    protected void btn_upload_Click(object sender, EventArgs e)
    {

        //start: file attachment
        if (this.fu_downloadable_file != null)
        {
            if (fu_downloadable_file.HasFile)
            {
                uploaded_file_name.Add(this.fu_downloadable_file.FileName);
                uploaded_file_type.Add(this.fu_downloadable_file.PostedFile.ContentType);

                // The whole input stream is read into memory, and its length is cast to int for
                // ReadBytes.
                this.uploadedFiles.Add(new BinaryReader(this.fu_downloadable_file.PostedFile.InputStream)
                   .ReadBytes((int)this.fu_downloadable_file.PostedFile.InputStream.Length));

                //refresh repeater
                UpdateRemoveFiles();
            }

            string strSessionUserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
            // The record number must parse as a 16-bit integer, up to 32767, or Convert.ToInt16
            // throws before anything is saved.
            int up_AutoSequenceID = Convert.ToInt16(((TextBox)fv_main.Row.FindControl("txt_recordnumber")).Text);

            if (uploadedFiles != null && uploadedFiles.Count > 0)
            {
                for (int iter = 0; iter < uploadedFiles.Count; iter++)
                {
                    //uploads files to uploadspendingfiles table
                    if (FileAttachment.SaveUploadPendingFile(lbl_file_key.Text.ToString(), uploaded_file_name[iter], uploaded_file_type[iter], strSessionUserName, up_AutoSequenceID, uploadedFiles[iter]) == -1)
                    {
                        // A return of -1 from SaveUploadPendingFile means the save failed. Because
                        // the script key repeats, several failures still register only one alert.
                        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "alertScript", "<script language='javascript'>alert('There was an issue saving the file.'); </script>", false);
                    }
                }
            }
        }
        //end: file attachment

        //refresh updatepanel for grid formview
        update_formview_files();

        //cleans for next file upload upload
        uploadedFiles.Clear();
        // The lists are cleared and ViewState is reset so the next upload does not save the same
        // files again.
        uploaded_file_name.Clear();
        uploaded_file_type.Clear();
        ClearFileUploadVariables();

        // The handler removes itself after its first run, so Show_FileRw fires once after this
        // postback and not on later partial postbacks.
        string append_js = "function f(){Show_FileRw(); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
        ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "key", append_js, true);

    }

    /// <summary>
    /// Fresh empty lists replace the three ViewState entries that back the pending upload lists.
    /// </summary>
    protected void ClearFileUploadVariables()
    {
        this.ViewState["UploadedFiles"] = new List<Byte[]>();
        this.ViewState["file_name"] = new List<string>();
        this.ViewState["file_type"] = new List<string>();
    }

    protected void lb_remove_file_Click(object sender, EventArgs e)
    {
        LinkButton lb_link = (LinkButton)sender;
        // int.Parse makes sure the id spliced into the UPDATE is numeric, and a non-numeric
        // argument throws instead.
        string id = int.Parse(lb_link.CommandArgument).ToString();
        string tab = "uploadedfiles";

        // Only the exact text "(Remove File)" flags the row as deleted (isDeleted = 1), and any
        // other text restores it (isDeleted = 0). The row itself is kept.
        if (lb_link.Text == "(Remove File)")
        {
            DataAccess.RunNonQueryTransaction("UPDATE " + tab + " SET isDeleted = 1 WHERE FileUploadID = " + id + ";");
            lb_link.Text = "Add File";
        }
        else
        {
            DataAccess.RunNonQueryTransaction("UPDATE " + tab + " SET isDeleted = 0 WHERE FileUploadID = " + id + ";");
            lb_link.Text = "Remove File";
        }

        // Rebinding the repeater shows the new flag state. The file count in the form view is then
        // refreshed.
        UpdateRemoveFiles();

        //updates the latest number of files
        update_formview_files();
    }

    protected void lb_remove_pending_file_Click(object sender, EventArgs e)
    {
        // Pending files are removed outright with DELETE rather than flagged.
        int id = int.Parse((sender as LinkButton).CommandArgument);
        string tab = "uploadedpendingfiles";

        DataAccess.RunNonQueryTransaction("DELETE FROM " + tab + " WHERE FileUploadID = " + id.ToString() + ";");
        
        UpdateRemoveFiles();

        //updates the latest number of files
        update_formview_files();

    }

    /// <summary>
    /// Rebinds the remove-files repeater with the uploads for this student and record.
    /// Convert.ToInt16 on the record number throws on empty, non-numeric or over-32767 text.
    /// </summary>
    protected void UpdateRemoveFiles()
    {
        int up_AutoSequenceID = Convert.ToInt16(((TextBox)fv_main.Row.FindControl("txt_recordnumber")).Text);
        string assessmentStudentTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");

        string tab = "uploadedfiles";
        // The LEFT JOIN returns one row even when the record has no files, with null file columns.
        // Matching TableName to the Discipline table name keeps uploads belonging to other tables
        // out.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT u.FileUploadID , u.FileName , u.isDeleted FROM " + assessmentStudentTableName + " v LEFT JOIN " + tab + " u ON v.StuRefNum = u.StuRefNum AND u.RefTableKey = v.AutoSequenceID AND TableName = '" + assessmentStudentTableName + "' WHERE v.StuRefNum = " + pStuRefNum + " AND v.AutoSequenceID = " + up_AutoSequenceID + ";");

        rpt_remove_files.DataSource = dt;
        rpt_remove_files.DataBind();

        //updates the latest number of files
        update_formview_files();
    }

    /// <summary>
    /// Each link is registered as a full postback control because a file download written to
    /// Response cannot be delivered through a partial update.
    /// </summary>
    protected void rpt_file_attachment_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        ScriptManager scriptManager = ScriptManager.GetCurrent(this);

        LinkButton lb_file_attachment = e.Item.FindControl("lb_file_attachment") as LinkButton;
        if (lb_file_attachment != null)
        {
            //this event fires postback event for the control being set
            lb_file_attachment.Click += lb_file_attachment_Click;
            //this extra step is to make sure the control is postback trigger
            scriptManager.RegisterPostBackControl(lb_file_attachment);
        }
    }

    /// <summary>
    /// Applies the same click wiring and full-postback registration to the links in the
    /// pending-files repeater.
    /// </summary>
    protected void rpt_pending_file_attachment_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        ScriptManager scriptManager = ScriptManager.GetCurrent(this);

        LinkButton lb_file_attachment = e.Item.FindControl("lb_file_attachment") as LinkButton;
        if (lb_file_attachment != null)
        {
            //this event fires postback event for the control being set
            lb_file_attachment.Click += lb_file_attachment_Click;
            //this extra step is to make sure the control is postback trigger
            scriptManager.RegisterPostBackControl(lb_file_attachment);
        }
    }

    /// <summary>
    /// The lookup requires the student, the Discipline table name and the id to match together. An
    /// id from another student or table finds no row and gets the alert instead.
    /// </summary>
    protected void lb_file_attachment_Click(object sender, EventArgs e) {
        int id = int.Parse((sender as LinkButton).CommandArgument);
        string tab = "uploadedfiles";

        string stuRefNum = pStuRefNum;
        string assessmentStudentTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");

        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT FileName, FileContent, FileType FROM " + tab + " WHERE StuRefNum = " + stuRefNum + " AND TableName = '" + assessmentStudentTableName + "' AND FileUploadID = " + id.ToString() + ";");

        if (dt.Rows.Count != 0)
        {
            string fileName = dt.Rows[0]["FileName"].ToString();
            string contentType = dt.Rows[0]["FileType"].ToString();
            Byte[] bytes = (Byte[])dt.Rows[0]["FileContent"];

            // Clear drops any buffered page output so only the file bytes are sent. Response.End
            // then stops page processing after the flush.
            Response.Clear();
            Response.Buffer = true;

            Response.AppendHeader("Content-Disposition", "attachment; filename=\"" + fileName + "\"");
            Response.ContentType = contentType;

            Response.BinaryWrite(bytes);
            Response.Flush();
            Response.End();
        } else {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "alertScript", "<script language='javascript'>alert('No file found to download.'); </script>", false);
        }

    }

    /// <summary>
    /// Pending files are found by id plus the page's FileKey, so only files saved under this page's
    /// key can be downloaded here.
    /// </summary>
    protected void lb_pending_file_attachment_Click(object sender, EventArgs e) {
        int id = int.Parse((sender as LinkButton).CommandArgument);
        string tab = "uploadedpendingfiles";
        string file_key = lbl_file_key.Text.ToString();

        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT FileName, FileContent, FileType FROM " + tab + " WHERE FileUploadID = " + id.ToString() + " AND FileKey = '" + file_key + "';");

        if (dt.Rows.Count != 0)
        {
            string fileName = dt.Rows[0]["FileName"].ToString();
            string contentType = dt.Rows[0]["FileType"].ToString();
            Byte[] bytes = (Byte[])dt.Rows[0]["FileContent"];

            Response.Clear();
            Response.Buffer = true;

            Response.AppendHeader("Content-Disposition", "attachment; filename=\"" + fileName + "\"");
            Response.ContentType = contentType;

            Response.BinaryWrite(bytes);
            Response.Flush();
            Response.End();
        }
        else
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "alertScript", "<script language='javascript'>alert('No file found to download.'); </script>", false);
        }
    }
}
