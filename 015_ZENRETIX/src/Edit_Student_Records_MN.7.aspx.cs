using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TelmeLio;
using ZENRETIXRelease;
using MySql.Data.MySqlClient;
using PrireTia;
using LanroVan;
using ZENRETIXSecurity;
using GalmeNia;
using System.Drawing;
using System.Data;
using Telerik.Web.UI;
using System.Net.Mail;
using System.IO;
using System.Globalization;

public partial class Discipline_Edit_Student_Records_MN : System.Web.UI.Page
{

    /// <summary>
    /// Builds and sends a discipline notification email from the classic form view. It reads the
    /// recipient checkboxes and typed addresses from pnl_email and the incident fields from
    /// fv_main_classic. It then gathers addresses from the student, contact, advisor and schedule
    /// tables. The mail goes out only when at least one To or Cc address passes validation, and
    /// afterwards the method logs the outcome and can insert a communication row.
    /// </summary>
    protected void Send_Email_Classic()
    {
        // The student and teacher table names come from the year-only helper, while Communication
        // uses the year-and-building helper, so the joins below mix both kinds of table.
        string tablenameStudent = SqlTableDefinitions.GetAYearTablename("Students");
        string tablenameTeacher = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string tablenameComm = SqlTableDefinitions.GetYearAndBuildingNumTablename("Communication");

        // Each FindControl result is cast and read without a null check, so the pnl_email markup
        // must contain every one of these control IDs.
        CheckBox cb_email_primary_contact = (CheckBox)pnl_email.FindControl("cb_email_primary_contact");
        bool email_primary_contact = cb_email_primary_contact.Checked;

        CheckBox cb_email_advisor = (CheckBox)pnl_email.FindControl("cb_email_advisor");
        bool email_advisor = cb_email_advisor.Checked;

        CheckBox cb_email_Teachers = (CheckBox)pnl_email.FindControl("cb_email_Teachers");
        bool email_Teachers = cb_email_Teachers.Checked;

        CheckBox cb_email_student = (CheckBox)pnl_email.FindControl("cb_email_student");
        bool email_student = cb_email_student.Checked;

        // This checkbox is kept as a control rather than read into a bool, because its Checked
        // state is only consulted after the email attempt, to decide whether a communication row
        // is inserted.
        CheckBox cb_communication_record = (CheckBox)pnl_email.FindControl("cb_communication_record");

        RadEditor rad_editor_email_body = (RadEditor)pnl_email.FindControl("rad_editor_email_body");

        TextBox txt_email_to = (TextBox)pnl_email.FindControl("txt_email_to");
        TextBox txt_reply_to = (TextBox)pnl_email.FindControl("txt_reply_to");

        string testing_emailaddress = "";
        string testing_replytoaddress = "";
        string testing_toaddress = "";
        string txt_emailbody = rad_editor_email_body.Content; ;
        // The session entry "currUserObject" must be present: casting a missing entry gives null,
        // and reading UserName then throws a NullReferenceException.
        string adminUsername = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string csLicName = Lic_Specs.CurrentBuildingSpecs().lic_Name;
        string csLicNum = Lic_Specs.CurrentBuildingSpecs().lic_Number;

        // The record and student numbers are read from fv_main_classic.Row, so this method assumes
        // the classic view is bound. An empty record number is allowed here, and the date lookup
        // below checks for it.
        string txt_record_number = ((TextBox)fv_main_classic.Row.FindControl("txt_recordnumber")).Text;
        string txt_stu_num = ((TextBox)fv_main_classic.Row.FindControl("txt_sturefnum")).Text;

        TextBox txt_date = (TextBox)fv_main_classic.FindControl("txt_date");
        TextBox txt_time = (TextBox)fv_main_classic.FindControl("txt_time");
        Label lbl_referred_by = (Label)fv_main_classic.FindControl("lbl_referred_by");
        TextBox txt_referred_by = (TextBox)fv_main_classic.FindControl("txt_referred_by");
        Label lbl_location_by = (Label)fv_main_classic.FindControl("lbl_location_by");
        TextBox txt_location_by = (TextBox)fv_main_classic.FindControl("txt_location_by");
        TextBox txt_comment1 = (TextBox)fv_main_classic.Row.FindControl("txt_comment1");

        DropDownList ddl_violationNick = (DropDownList)fv_main_classic.Row.FindControl("ddl_violations");
        DropDownList ddl_consequence1Nick = (DropDownList)fv_main_classic.Row.FindControl("ddl_consequence1");
        DropDownList ddl_consequence2Nick = (DropDownList)fv_main_classic.Row.FindControl("ddl_consequence2");

        // gv_hh_time becomes a ready-made SQL literal for the communication insert. It is a quoted
        // date-time when date and time are both given, a quoted date when only the date is given,
        // or the bare word NULL when no date was entered.
        string gv_dd_Date = txt_date.Text;
        string gv_hh_time = "";

        string gv_Time = txt_time.Text;
        gv_Time = gv_Time.Trim();
        string gv_Time_sub = "";

        if (gv_dd_Date != "")
        {
            gv_hh_time = gv_dd_Date;
            if (gv_Time != "")
            {
                // A time entered as "2:30 PM" parses, and its "HH:mm:ss" form is "14:30:00". That
                // is appended to the date text with a space before the time-zone conversion.
                DateTime dtTime = System.Convert.ToDateTime(gv_Time);
                gv_Time_sub = dtTime.ToString("HH:mm:ss");
                gv_hh_time = gv_hh_time + " " + gv_Time_sub;
                // The combined date-time is treated as district time (pDistrictTimeZoneText) and
                // converted to the server's local zone before formatting, so the stored value is
                // in server-local time. An unknown zone ID makes FindSystemTimeZoneById throw.
                gv_hh_time = Common_thread_safe.ReformatDateTimeForMySQL(TimeZoneInfo.ConvertTime(System.Convert.ToDateTime(gv_hh_time),
                    TimeZoneInfo.FindSystemTimeZoneById(this.pDistrictTimeZoneText), TimeZoneInfo.Local).ToString());
                // The converted value is reformatted for MySQL and wrapped in single quotes so it
                // can be concatenated straight into the INSERT statement.
                gv_hh_time = "'" + Common_thread_safe.ReformatDateTimeForMySQL(gv_hh_time) + "'";
            }
            else
            {
                // When there is a date but no time, only the date is reformatted, and no time-zone
                // conversion takes place.
                gv_hh_time = "'" + Common_thread_safe.ReformatDateForMySQL(gv_hh_time) + "'";
            }
        }
        else
            gv_hh_time = "NULL";

        string txt_referredby = txt_referred_by.Text;
        // The cleaned value is used only as ReportingPerson in the communication insert; the email
        // body uses the raw textbox text instead.
        txt_referredby = Common_thread_safe.StringCleaner(txt_referredby);

        // The session holds the starting school year, so a stored year N gives the label
        // "N-(N+1)". Convert.ToInt32 returns 0 for a missing (null) entry, which would give "0-1".
        Int32 schoolSpecsYear_int = System.Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);
        string fullschoolYear = schoolSpecsYear_int.ToString() + "-" + (schoolSpecsYear_int + 1).ToString();

        string gv_Date = "";
        gv_Date = txt_date.Text.Trim();

        // When the date box is blank but a record number exists, the display date is taken from
        // the saved discipline row and formatted with %c/%e/%Y, that is month/day/four-digit year
        // without leading zeros. gv_hh_time stays NULL in this case, and a non-numeric record
        // number makes Convert.ToInt32 throw.
        if (gv_Date == "" && txt_record_number != "")
        {
            string disciplinetable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
            DataTable dt_disc_date = DataAccess.RunSqlQuerywithDataTable("SELECT DATE_FORMAT(DateAndTime, '%c/%e/%Y') AS dDate FROM " + disciplinetable +
                " WHERE StuRefNum = '" + MySqlHelper.EscapeString(txt_stu_num) + "' AND AutoSequenceID = " + System.Convert.ToInt32(txt_record_number).ToString() + " AND DateAndTime IS NOT NULL;");
            // If the saved row has no DateAndTime, the query returns no rows and gv_Date stays
            // empty, so the email's Date cell is left blank.
            if (dt_disc_date.Rows.Count > 0)
            {
                gv_Date = dt_disc_date.Rows[0]["dDate"].ToString();
            }
        }

        string emailSubject = "New Discipline Record";
        bool testing_mailIsBodyHTML = true;

        // The sender address comes from the first admin-settings row; an empty settings table
        // makes Rows[0] throw.
        string testing_noreply_emailaddress = Common.LoadAdminSettings().Rows[0]["SendFromEmailAddress"].ToString();

        // The HTML body is assembled by concatenation: an intro table naming the student, then an
        // "Incident Details" heading and an indented cell that holds the detail rows.
        string emailBody = "<table><tr><td>This email is to inform you a discipline record has been created for "
            + lbl_student_name_data.Text.Trim() + ".  The details are listed below.</td></tr></table>"
            + "<br /><big>Incident Details:</big><table><tr><td width=\"40\">&nbsp;</td><td>";
        // SelectedItem is read on all three drop-downs, so each list must contain at least one
        // item; on an empty list SelectedItem is null.
        emailBody = emailBody + "<table cellpadding=\"2\">"
            + "<tr><td align=\"right\">Violation</td><td>" + ddl_violationNick.SelectedItem.Text + "</td></tr>"
            + "<tr><td align=\"right\">Consequence 1</td><td>" + ddl_consequence1Nick.SelectedItem.Text + "</td></tr>"
            + "<tr><td align=\"right\">Consequence 2</td><td>" + ddl_consequence2Nick.SelectedItem.Text + "</td></tr>";
        // The time is re-parsed from gv_Time_sub and shown in invariant 12-hour form, so
        // "14:30:00" becomes "2:30 PM". gv_Time_sub is only set when both a date and a time were
        // entered, so a time without a date is left out of the email.
        emailBody = emailBody + "<table cellpadding=\"2\"><tr><td align=\"right\">Date</td><td>" + gv_Date + " "
            + (gv_Time_sub == "" ? "" : Convert.ToDateTime(gv_Time_sub).ToString("h:mm tt", CultureInfo.InvariantCulture))
            + "</td></tr>";
        emailBody = emailBody + "<tr><td align=\"right\">" + lbl_referred_by.Text + "</td><td>" + txt_referred_by.Text + "</td></tr>";
        emailBody = emailBody + "<tr><td align=\"right\">" + lbl_location_by.Text + "</td><td>" + txt_location_by.Text + "</td></tr>";
        // Newlines in the comment become <br> tags so a multi-line comment keeps its breaks in the
        // HTML body.
        emailBody = emailBody + "<tr><td align=\"right\">Comment 1</td><td>" + txt_comment1.Text.Replace("\n", "<br>") + "</td></tr></table>";
        emailBody = emailBody + "</td></tr></table>";

        // One MailMessage collects every recipient: contacts and typed addresses go to To, while
        // the advisor, student and teachers go to Cc.
        MailMessage mail = new MailMessage();

        // emailto ends up holding the advisor address, if one is found, and it is the only Cc
        // value reported in the log and in the communication record. Student and teacher Cc
        // addresses are not recorded there.
        string emailto = "";
        //Send email to advisor
        if (email_advisor)
        {
            // The advisor is the teacher whose TeacherNumber matches the student's HomeRoom; blank
            // emails are excluded and only the first row is used. This lookup keys on pStuRefNum,
            // while the contact lookup keys on the textbox value txt_stu_num.
            DataTable dt_get_advisor = DataAccess.RunSqlQuerywithDataTable("SELECT t.Email FROM " + tablenameStudent + " s JOIN " + tablenameTeacher +
                " t ON s.HomeRoom = t.TeacherNumber WHERE s.StuRefNum = '" + MySqlHelper.EscapeString(pStuRefNum) + "' AND t.Email != '';");
            if (dt_get_advisor.Rows.Count > 0)
            {
                emailto = dt_get_advisor.Rows[0]["Email"].ToString();
                // An advisor address that fails validation is not added to Cc, but emailto still
                // keeps the raw value, so it still appears in the logged Cc text.
                if (Common_thread_safe.IsValidEmailAddress(emailto))
                    mail.CC.Add(emailto);
            }
        }

        //Email to primary contact
        if (email_primary_contact)
        {
            // These two table names carry no year or building suffix, unlike the tables above.
            string tablenameContact = "Contacts";
            string tablenameStuContactInfo = "StuContactRef";
            // RecordType = 1 limits the query to the contact links this checkbox targets. A
            // student can have several such families, and each family row supplies up to eight
            // email columns.
            DataTable dt_priContactEmails = DataAccess.RunSqlQuerywithDataTable("SELECT c.FamRefNum , c.LastName , c.FirstName , Email AS ContactEmail1 , Email2 AS ContactEmail2 , Email3 AS ContactEmail3 , Email4 AS ContactEmail4 , Email5 AS ContactEmail5 , Email6 AS ContactEmail6 , Email7 AS ContactEmail7 , Email8 AS ContactEmail8 " +
            "FROM " + tablenameContact + " c JOIN " + tablenameStuContactInfo + " scr ON c.FamRefNum = scr.FamRefNum WHERE scr.RecordType = 1 AND scr.StuRefNum = '" + MySqlHelper.EscapeString(txt_stu_num) + "';");
            for (int dt_i = 0; dt_i < dt_priContactEmails.Rows.Count; dt_i++)
            {
                string[] priContactEmails = new string[8];
                priContactEmails[0] = dt_priContactEmails.Rows[dt_i]["ContactEmail1"].ToString();
                priContactEmails[1] = dt_priContactEmails.Rows[dt_i]["ContactEmail2"].ToString();
                priContactEmails[2] = dt_priContactEmails.Rows[dt_i]["ContactEmail3"].ToString();
                priContactEmails[3] = dt_priContactEmails.Rows[dt_i]["ContactEmail4"].ToString();
                priContactEmails[4] = dt_priContactEmails.Rows[dt_i]["ContactEmail5"].ToString();
                priContactEmails[5] = dt_priContactEmails.Rows[dt_i]["ContactEmail6"].ToString();
                priContactEmails[6] = dt_priContactEmails.Rows[dt_i]["ContactEmail7"].ToString();
                priContactEmails[7] = dt_priContactEmails.Rows[dt_i]["ContactEmail8"].ToString();

                // All eight slots are trimmed and validated. Valid ones are added to To and also
                // appended with a trailing comma to testing_toaddress, which is used only in the
                // log and communication text. Addresses repeated across families are not merged
                // here.
                for (int j = 0; j <= 7; j++)
                {
                    if (Common_thread_safe.IsValidEmailAddress(priContactEmails[j].Trim()))
                    {
                        mail.To.Add(priContactEmails[j].Trim());
                        testing_toaddress = testing_toaddress + priContactEmails[j].Trim() + ",";
                    }
                }
            }
        }

        //Email to student
        if (email_student)
        {
            string tablenameStuContactInfoOther = "StuContactRefOther";
            // Only the first StuContactRefOther row is used, and its address is validated without
            // trimming, unlike the contact and teacher addresses.
            DataTable dt_stuContactEmails = DataAccess.RunSqlQuerywithDataTable("SELECT scro.EmailAddress FROM " + tablenameStuContactInfoOther + " scro WHERE scro.StuRefNum = '" + MySqlHelper.EscapeString(pStuRefNum) + "'");
            if (dt_stuContactEmails.Rows.Count > 0)
            {
                string studentEmail = dt_stuContactEmails.Rows[0]["EmailAddress"].ToString();
                if (Common_thread_safe.IsValidEmailAddress(studentEmail))
                    mail.CC.Add(studentEmail);
            }
        }

        //Email to teacher
        if (email_Teachers)
        {
            string tablenameScheduleGrade = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
            string tablenameCourses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
            string tablenameSections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
            // The current term codes are joined into a comma list for the SQL IN clause. For
            // example, codes 3 and 4 build "3,4,", and the trailing comma is then cut to give
            // "3,4".
            DataTable dt_current_terms = GetCurrentTermInfo();
            string dt_current_terms_string = "";
            for (int i = 0; i < dt_current_terms.Rows.Count; i++)
            {
                dt_current_terms_string = dt_current_terms_string + dt_current_terms.Rows[i]["CurrentTermCode"].ToString() + ",";
            }
                        
            if (!string.IsNullOrEmpty(dt_current_terms_string))
            {
                dt_current_terms_string = dt_current_terms_string.Substring(0, dt_current_terms_string.Length - 1);
            }
            else
            {
                // When there are no current terms, this fixed list of term codes is used instead,
                // so teachers from all of those terms are included.
                dt_current_terms_string = "1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,35";
            }

            // The teachers selected are those teaching any section the student is scheduled in for
            // the listed terms, matched on course number and section ID and limited to the current
            // building. DISTINCT collapses a teacher who has several of the student's sections
            // into one row.
            DataTable dt_teachers = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT s.StuRefNum , cs.Teacher AS TeacherNumber , t.Teacher , t.Email , CONCAT(s.FirstName, ' ', s.LastName) AS FullName FROM " +
                tablenameStudent + " s JOIN " + tablenameScheduleGrade + " sg ON s.StuRefNum = sg.StuRefNum JOIN " + tablenameCourses +
                " c ON c.CourseNum = sg.Courses JOIN " + tablenameSections + " cs ON cs.CourseNum = c.CourseNum AND cs.SectionID = sg.Sections JOIN " + tablenameTeacher +
                " t ON cs.Teacher = t.TeacherNumber WHERE s.StuRefNum = '" + MySqlHelper.EscapeString(pStuRefNum) + "' AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number
                + " AND cs.TermCode IN (" + dt_current_terms_string + ");");

            // Each teacher address is trimmed and validated before being added to Cc; invalid or
            // blank ones are skipped.
            for (int i = 0; i < dt_teachers.Rows.Count; i++)
            {
                string tEmail = dt_teachers.Rows[i]["Email"].ToString().Trim();
                if (Common_thread_safe.IsValidEmailAddress(tEmail))
                    mail.CC.Add(tEmail);
            }
        }

        //txt_email_to
        testing_emailaddress = txt_email_to.Text;

        //txt_reply_to
        testing_replytoaddress = txt_reply_to.Text;
        // The typed To list is split on commas, and each piece is trimmed and validated. A list
        // with one valid entry and one malformed entry adds only the valid one.
        if (testing_emailaddress != "")
        {
            string[] textEmailAddresses = testing_emailaddress.Split(',');
            for (int i = 0; i < textEmailAddresses.Length; i++)
            {
                if (Common_thread_safe.IsValidEmailAddress(textEmailAddresses[i].Trim()))
                    mail.To.Add(textEmailAddresses[i].Trim());
            }
        }

        // Reply-To entries follow the same split, trim and validate rule and go to ReplyToList.
        // The log entry, however, shows the sender address as the Reply-To.
        if (testing_replytoaddress != "")
        {
            string[] replyToAddresses = testing_replytoaddress.Split(',');
            for (int i = 0; i < replyToAddresses.Length; i++)
            {
                if (Common_thread_safe.IsValidEmailAddress(replyToAddresses[i].Trim()))
                    mail.ReplyToList.Add(replyToAddresses[i].Trim());
            }
        }

        // From is set only when the configured sender address is valid. Its display name is looked
        // up by the building license number, which must parse as an Int16.
        if (Common_thread_safe.IsValidEmailAddress(testing_noreply_emailaddress))
        {
            mail.From = new MailAddress(testing_noreply_emailaddress, Common.GetSenderDisplayName(System.Convert.ToInt16(csLicNum)));
        }
        // Nothing is sent, logged or recorded unless at least one To or Cc address was added;
        // Reply-To addresses alone do not count.
        if (mail.To.Count != 0 || mail.CC.Count != 0)
        {

            int advUserID = CurrentUserSettings.GetCurrentUserSettings().UserID;
            // A new connection built from the configured connection string is passed, together
            // with the current user's ID, to the signature lookup.
            MySqlConnection myConn = new MySqlConnection(DataAccess.ConnectionString());
            string signatureoftheemail = Common_thread_safe.GetEmailSignatureOffice(advUserID, myConn);
            // The final body is the editor text, then the generated incident tables, then the
            // signature, each separated by two line breaks.
            string testing_emailbody = txt_emailbody + "<br><br>" + emailBody + "<br><br>" + signatureoftheemail;



            mail.Subject = emailSubject;
            mail.Body = testing_emailbody;
            mail.IsBodyHtml = testing_mailIsBodyHTML;
            mail.Priority = MailPriority.Normal;

            string emailErrorMsg = "";
            string emailErrorMsg_sub = "";
            // SendEmail reports failure by returning false and filling emailErrorMsg. That message
            // is shown in a browser alert and kept as the status text, while a successful send
            // records "Email Success".
            if (!Common.SendEmail(mail, ref emailErrorMsg))
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "EmailError", "<script language='javascript'>alert('Email not sent. Error: " + emailErrorMsg + "'); </script>", false);
                emailErrorMsg_sub = "Email Error:  " + emailErrorMsg;
            }
            else
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "EmailSuccess", "<script language='javascript'>alert('Email sent!'); </script>", false);
                emailErrorMsg_sub = "Email Success";
            }

            // The log entry is an HTML table recording the school year, building, sending user,
            // the four checkbox captions with their states, sender, subject, both To lists, the
            // advisor Cc, the full body and the status. The optional communication insert that
            // follows reuses gv_hh_time, the cleaned referrer, the status and the same recipient
            // text.
            string testing_fulldetailstoinsert = "<table><tr><td><b>" + fullschoolYear + " " + csLicName + "(" + csLicNum + ") Discipline Email sent by user: </b>" + adminUsername + ". </td></tr><tr><td><b>" + cb_email_primary_contact.Text + ":  </b>" + cb_email_primary_contact.Checked + "</td></tr><tr><td><b>" + cb_email_advisor.Text + ":  </b>" + cb_email_advisor.Checked + "</td></tr><tr><td><b>" + cb_email_Teachers.Text + ":  </b>" + cb_email_Teachers.Checked + "</td></tr><tr><td><b>" + cb_email_student.Text + ":  </b>" + cb_email_student.Checked + "</td></tr><tr><td><b>From:  </b>" + testing_noreply_emailaddress + "</td></tr><tr><td><b>Reply To Address:  </b>" + testing_noreply_emailaddress + "</td></tr><tr><td><b>Subject:  </b>" + emailSubject + "</td></tr><tr><td><b>To:  </b>" + testing_emailaddress + "','" + testing_toaddress + "</td></tr><tr><td><b>Cc:  </b>" + emailto + "</td></tr><tr><td><b>Body:  </b>" + testing_emailbody + "</td></tr><tr><td><b>Status:  </b>" + emailErrorMsg_sub + "</td></tr></table>";

            //Write to ExternalCommunicationDetailLog
            SqlGenericFunctions.WriteToExternalCommunicationDetailLogTable(1, csLicNum, fullschoolYear, testing_fulldetailstoinsert, 6, adminUsername);

            //Insert a communication
            if (cb_communication_record.Checked)
                DataAccess.RunNonQueryTransaction("INSERT INTO " + tablenameComm + " (StuRefNum, DateAndTime, ReportingPerson, Reason, `Action`, Detail, DisciplineID , UpdateDate) VALUES (" +
                    "'" + MySqlHelper.EscapeString(pStuRefNum) + "' , " + gv_hh_time + " , '" + txt_referredby + "' , '" + emailSubject + "' , 'Email Sent Status:  " +
                    MySqlHelper.EscapeString(emailErrorMsg_sub) + "' , 'To:  " + MySqlHelper.EscapeString(testing_emailaddress + "," + testing_toaddress + "  Cc:  " + emailto) + "' , '" + MySqlHelper.EscapeString(txt_record_number) + "' , NOW()); ");
        }
    }
    
    /// <summary>
    /// Queues the posted file in the in-memory lists, saves every queued file as a pending file
    /// under lbl_file_key and the record number, then rebinds the file lists and empties the
    /// queues. The view drop-down decides which form view supplies the record number.
    /// </summary>
    protected void btn_upload_Click(object sender, EventArgs e)
    {
        string response = "";
        if (fu_downloadable_file != null)
        {
            #region Updating file upload
            if (fu_downloadable_file.HasFile)
            {
                // The three lists are parallel: the name, type and bytes at the same index
                // describe the same file.
                uploaded_file_name.Add(fu_downloadable_file.FileName);
                uploaded_file_type.Add(fu_downloadable_file.PostedFile.ContentType);
                // The whole upload is read into memory as one byte array; its length is cast to
                // Int32.
                uploadedFiles.Add(new BinaryReader(fu_downloadable_file.PostedFile.InputStream).ReadBytes((Int32)fu_downloadable_file.PostedFile.InputStream.Length));
                // The lists are rebound here before the save loop runs, and again afterwards by
                // update_formview_files.
                UpdateRemoveFiles();
            }
            #endregion

            string modifiedby = ((CurrentUserSettings)Session["currUserObject"]).UserName;

            TextBox txt_sturefnum;
            TextBox txt_recordnumber;

            #region Check for which record to determine
            if (ddl_view.SelectedValue == "Classic")
            {
                txt_sturefnum = (TextBox)fv_main_classic.Row.FindControl("txt_sturefnum");
                txt_recordnumber = (TextBox)fv_main_classic.Row.FindControl("txt_recordnumber");
            }
            else
            {
                txt_sturefnum = (TextBox)fv_main.Row.FindControl("txt_sturefnum");
                txt_recordnumber = (TextBox)fv_main.Row.FindControl("txt_recordnumber");
            }
            String stuRefStr = txt_sturefnum.Text;
            // Convert.ToInt16 throws on empty or non-numeric text and on values outside -32768 to
            // 32767, so a record number must be present before files can be uploaded.
            Int16 recordNum = System.Convert.ToInt16(txt_recordnumber.Text);
            #endregion

            if (uploadedFiles != null && uploadedFiles.Count > 0)
            {
                for (int i = 0; i < uploadedFiles.Count; i++)
                {
                    // A return of -1 marks a failed save. The alert is raised for each failing
                    // file, and response is reset so the next file is judged on its own. The
                    // student number read above is not passed; the pending file is tied by file
                    // key and record number.
                    if (FileAttachment.SaveUploadPendingFile(lbl_file_key.Text.ToString(), uploaded_file_name[i], uploaded_file_type[i], modifiedby, recordNum, uploadedFiles[i]) == -1)
                    { 
                        response = "response";
                    }
                    if (response == "response")
                    {
                        ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "alertScript", "<script language='javascript'>alert('There was an issue saving the file."
                    + "'); </script>", false);
                    response = "";
                    }
                }
            }
        }
        // This runs even when the upload control is null, refreshing both file lists.
        update_formview_files();
        #region Resetting uploading files
        // Emptying the queues after the save loop keeps the same file from being saved again on a
        // later upload click.
        uploadedFiles.Clear();
        uploaded_file_name.Clear();
        uploaded_file_type.Clear();
        ClearFileUploadVariables();
        #endregion
        
        // The script runs Show_FileRw once after the next client load and then unregisters itself,
        // so later partial loads do not run it again.
        var script = "function f(){Show_FileRw(); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
        ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "key", script, true);
        response = "";

    }
    #region File Upload
    /// <summary>
    /// Replaces the three ViewState entries with new empty lists.
    /// </summary>
    protected void ClearFileUploadVariables()
    {
        ViewState["UploadedFiles"] = new List<byte[]>();
        ViewState["file_name"] = new List<string>();
        ViewState["file_type"] = new List<string>();
    }
    /// <summary>
    /// Toggles the soft-delete flag of a saved file. CommandArgument is parsed as int and turned
    /// back into a string, so a non-numeric argument throws before any SQL runs.
    /// </summary>
    protected void lb_remove_file_Click(object sender, EventArgs e)
    {
        LinkButton link = ((LinkButton)sender);
        string fileUploadID = int.Parse(link.CommandArgument.ToString()).ToString();
        string value = "uploadedfiles";
        // The link's current caption decides the direction: "(Remove File)" sets isDeleted to 1,
        // and any other caption sets it back to 0. The caption assigned here is replaced when
        // update_formview_files rebinds rpt_remove_files.
        if (link.Text == "(Remove File)")
        {
            DataAccess.RunNonQueryTransaction("UPDATE " + value + " SET isDeleted = 1 WHERE FileUploadID = " + fileUploadID + ";");
            link.Text = "Add File";
        }
        else
        {
            DataAccess.RunNonQueryTransaction("UPDATE " + value + " SET isDeleted = 0 WHERE FileUploadID = " + fileUploadID + ";");
            link.Text = "Remove File";
        }
        UpdateRemoveFiles();
        this.update_formview_files();
    }
    /// <summary>
    /// Pending files are removed from uploadedpendingfiles by ID outright, rather than flagged as
    /// deleted.
    /// </summary>
    protected void lb_remove_pending_file_Click(object sender, EventArgs e)
    {
        int fileID = int.Parse((sender as LinkButton).CommandArgument);
        string value = "uploadedpendingfiles";
        DataAccess.RunNonQueryTransaction("DELETE FROM " + value + " WHERE FileUploadID = " + fileID.ToString() + ";");
        UpdateRemoveFiles();
        this.update_formview_files();
    }
    /// <summary>
    /// Binds rpt_remove_files from a LEFT JOIN of the discipline row to its uploaded files, so an
    /// existing record with no files still yields one row with null file columns.
    /// update_formview_files then rebinds the same repeater from the file table alone.
    /// </summary>
    protected void UpdateRemoveFiles()
    {
        TextBox txt_recordnumber;
        if (ddl_view.SelectedValue == "Classic")
        {
            txt_recordnumber = (TextBox)fv_main_classic.Row.FindControl("txt_recordnumber");
        }
        else
        {
            txt_recordnumber = (TextBox)fv_main.Row.FindControl("txt_recordnumber");
        }
        // The same Int16 conversion applies here, so an empty or out-of-range record number
        // throws.
        Int16 recordNum = System.Convert.ToInt16(txt_recordnumber.Text);

        string reptable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string value = "uploadedfiles";
        DataTable dt_rpt_urls = DataAccess.RunSqlQuerywithDataTable("SELECT u.FileUploadID , u.FileName , u.isDeleted FROM " + reptable + " v LEFT JOIN " + value + " u ON v.StuRefNum = u.StuRefNum " +
        "AND u.RefTableKey = v.AutoSequenceID AND TableName = '" + reptable + "' WHERE v.StuRefNum = '" + MySqlHelper.EscapeString(pStuRefNum) + "' AND v.AutoSequenceID = " + recordNum + ";");
        rpt_remove_files.DataSource = dt_rpt_urls;
        rpt_remove_files.DataBind();

        update_formview_files();
    }
    /// <summary>
    /// Wires each attachment link to the download handler and registers it as a full-postback
    /// control, because a file download cannot be written into an asynchronous UpdatePanel
    /// response.
    /// </summary>
    protected void rpt_file_attachment_ItemDataBound(object sender, System.Web.UI.WebControls.RepeaterItemEventArgs e)
    {
        ScriptManager scriptManager = ScriptManager.GetCurrent(this);
        LinkButton lb_file_attachment = e.Item.FindControl("lb_file_attachment") as LinkButton;
        if (lb_file_attachment != null)
        {
            lb_file_attachment.Click += new EventHandler(lb_file_attachment_Click);
            scriptManager.RegisterPostBackControl(lb_file_attachment);
        }
    }
    /// <summary>
    /// Pending-file links are wired to the same handler as saved files, lb_file_attachment_Click,
    /// and registered for full postback in the same way.
    /// </summary>
    protected void rpt_pending_file_attachment_ItemDataBound(object sender, System.Web.UI.WebControls.RepeaterItemEventArgs e)
    {
        ScriptManager scriptManager = ScriptManager.GetCurrent(this);
        LinkButton lb_file_attachment = e.Item.FindControl("lb_file_attachment") as LinkButton;
        if (lb_file_attachment != null)
        {
            lb_file_attachment.Click += new EventHandler(lb_file_attachment_Click);
            scriptManager.RegisterPostBackControl(lb_file_attachment);
        }
    }
    /// <summary>
    /// Streams a saved file back as a download. The lookup also requires the current student and
    /// the current discipline table name, so an ID belonging to another student or table finds no
    /// row and shows the alert instead.
    /// </summary>
    protected void lb_file_attachment_Click(object sender, EventArgs e)
    {
        int fileID = int.Parse((sender as LinkButton).CommandArgument);

        string tablenameDiscipline = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string value = "uploadedfiles";
        string stuRefNum = this.pStuRefNum;
        DataTable dt_fileContent = DataAccess.RunSqlQuerywithDataTable("SELECT FileName, FileContent, FileType FROM " + value + " WHERE StuRefNum = '" + MySqlHelper.EscapeString(stuRefNum) + "' AND TableName = '" + tablenameDiscipline + "' AND FileUploadID = " + fileID.ToString() + ";");
        

        if (dt_fileContent.Rows.Count != 0)
        {
            string filename = dt_fileContent.Rows[0]["FileName"].ToString();
            string filetype = dt_fileContent.Rows[0]["FileType"].ToString();
            byte[] data = (byte[])dt_fileContent.Rows[0]["FileContent"];
            // Clears any buffered page output, sends the bytes as an attachment with the stored
            // name and MIME type, then calls Response.End so no page markup follows the file.
            Response.Clear();
            Response.Buffer = true;
            Response.AppendHeader("Content-Disposition", "attachment; filename=\"" + filename + "\"");
            Response.ContentType = filetype;
            Response.BinaryWrite(data);
            Response.Flush();
            Response.End();
        }
        else
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "alertScript", "<script language='javascript'>alert('No file found to download."
            + "'); </script>", false);
        }
    }
    /// <summary>
    /// Pending downloads are matched by both ID and this page's file key, so only files queued
    /// under that key are returned.
    /// </summary>
    protected void lb_pending_file_attachment_Click(object sender, EventArgs e)
    {
        int fileID = int.Parse((sender as LinkButton).CommandArgument);

        string value = "uploadedpendingfiles";
        string fileKey = lbl_file_key.Text.ToString();
        DataTable dt_fileContent = DataAccess.RunSqlQuerywithDataTable("SELECT FileName, FileContent, FileType FROM " + value + " WHERE FileUploadID = " + fileID.ToString() + " AND FileKey = '" + MySqlHelper.EscapeString(fileKey) + "';");

        if (dt_fileContent.Rows.Count != 0)
        {
            string filename = dt_fileContent.Rows[0]["FileName"].ToString();
            string filetype = dt_fileContent.Rows[0]["FileType"].ToString();
            byte[] data = (byte[])dt_fileContent.Rows[0]["FileContent"];
            Response.Clear();
            Response.Buffer = true;
            Response.AppendHeader("Content-Disposition", "attachment; filename=\"" + filename + "\"");
            Response.ContentType = filetype;
            Response.BinaryWrite(data);
            Response.Flush();
            Response.End();
        }
        else
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "alertScript", "<script language='javascript'>alert('No file found to download."
            + "'); </script>", false);
        }
    }
    /// <summary>
    /// Rebinds all four file repeaters: the form view's saved and pending attachment lists and the
    /// standalone remove lists. It then refreshes both update panels, with the view drop-down
    /// choosing which form view's textboxes and repeaters are used.
    /// </summary>
    protected void update_formview_files()
    {
        string reptable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string value = "uploadedfiles";
        string pendingvalue = "uploadedpendingfiles";

        TextBox txt_sturefnum;
        string stuRefStr;

        TextBox txt_recordnumber;
        Int16 recordNum;

        #region Check for which record to determine
        if (ddl_view.SelectedValue == "Classic")
        {
            txt_sturefnum = (TextBox)fv_main_classic.Row.FindControl("txt_sturefnum");
            stuRefStr = txt_sturefnum.Text;

            txt_recordnumber = (TextBox)fv_main_classic.Row.FindControl("txt_recordnumber");
            recordNum = System.Convert.ToInt16(txt_recordnumber.Text);
        }
        else
        {
            txt_sturefnum = (TextBox)fv_main.Row.FindControl("txt_sturefnum");
            stuRefStr = txt_sturefnum.Text;

            txt_recordnumber = (TextBox)fv_main.Row.FindControl("txt_recordnumber");
            recordNum = System.Convert.ToInt16(txt_recordnumber.Text);
        }
        #endregion

        // Saved files are matched by student, record number and discipline table name; rows
        // flagged as deleted are included so they can be restored.
        DataTable dt_rpt_urls = DataAccess.RunSqlQuerywithDataTable("Select u.FileUploadID , u.FileName , u.isDeleted From " + value + " u " +
    "WHERE u.StuRefNum = '" + MySqlHelper.EscapeString(stuRefStr) + "' AND u.RefTableKey = " + System.Convert.ToString(recordNum) + " AND u.TableName = '" + reptable + "';");
        Repeater rpt_file;

        if (ddl_view.SelectedValue == "Classic")
            rpt_file = (Repeater)fv_main_classic.FindControl("rpt_file_attachment");
        else
            rpt_file = (Repeater)fv_main.FindControl("rpt_file_attachment");

        DataTable dt_rpt_urls_pending = DataAccess.RunSqlQuerywithDataTable("Select up.FileUploadID , up.FileName From " + pendingvalue + " up WHERE up.FileKey = '" + MySqlHelper.EscapeString(lbl_file_key.Text.ToString()) + "';");
        // This first lookup is always replaced by the view-dependent lookup just below.
        Repeater rpt_pending_file = (Repeater)fv_main.FindControl("rpt_pending_file_attachment");

        if (ddl_view.SelectedValue == "Classic")
            rpt_pending_file = (Repeater)fv_main_classic.FindControl("rpt_pending_file_attachment");
        else
            rpt_pending_file = (Repeater)fv_main.FindControl("rpt_pending_file_attachment");

        // The standalone pending-files label and repeater are shown only when the file key has at
        // least one pending row.
        if (dt_rpt_urls_pending.Rows.Count > 0)
        {
            lbl_peding_files.Visible = true;
            rpt_pending_files.Visible = true;
        }
        else
        {
            lbl_peding_files.Visible = false;
            rpt_pending_files.Visible = false;
        }
        rpt_file.DataSource = dt_rpt_urls;
        rpt_file.DataBind();
        rpt_pending_file.DataSource = dt_rpt_urls_pending;
        rpt_pending_file.DataBind();

        //Below sets the remove/add logic after udpating
        rpt_remove_files.DataSource = dt_rpt_urls;
        rpt_remove_files.DataBind();

        rpt_pending_files.DataSource = dt_rpt_urls_pending;
        rpt_pending_files.DataBind();

        // Rows flagged as deleted get their remove link recaptioned "(Add File)" and colored blue,
        // while other rows keep the markup's caption. The hidden field must hold text that
        // Convert.ToBoolean accepts, "True" or "False" in any case, or it throws.
        foreach (RepeaterItem item in rpt_remove_files.Items)
        {
            LinkButton lb_remove_file = (LinkButton)item.FindControl("lb_remove_file");
            string isDeleted = ((HiddenField)item.FindControl("hdn_isDeleted")).Value.ToString();
            var deleted = Convert.ToBoolean(isDeleted);
            if (deleted)
            {
                lb_remove_file.Text = "(Add File)";
                lb_remove_file.ForeColor = Color.Blue;
            }
        }
        // Both update panels are refreshed so the rebound lists reach the browser on a partial
        // postback.
        up_upload_file.Update();
        update_panel_incident_detail.Update();
    }
    #endregion
}
