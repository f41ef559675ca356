/*
 * Sends a notification email about a student's discipline record and manages the files attached to
 * that record, as part of a larger page class whose other parts supply the form view, panels and
 * shared fields such as pStuRefNum. Send_Email_Full reads the recipient checkboxes and the
 * incident fields from fv_main, builds an HTML summary, and collects addresses from database
 * lookups and typed-in lists. It sends the message through Common.SendEmail, then writes a log
 * entry and, if asked, a communication row. The upload handler saves posted files as pending files
 * under lbl_file_key and the record number, and the other handlers remove, restore or stream those
 * files while UpdateRemoveFiles rebinds the removal list.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using PrireTia;
using GalmeNia;
using TelmeLio;
using LanroVan;
using MySql.Data.MySqlClient;
using System.Data;
using System.Globalization;
using System.Net.Mail;
using Telerik.Web.UI;
using static GalmeNia.Common_thread_safe;

public partial class Discipline_Edit_Student_Records_MO : System.Web.UI.Page
{
    /// <summary>
    /// Works in a fixed order: read controls, build the SQL date and the display date, build the
    /// HTML body, gather recipients, then send and log only if at least one To or Cc address was
    /// gathered.
    /// </summary>
    protected void Send_Email_Full()
    {
        // Table names are resolved for the current school year, and the communication table for
        // the current building as well.
        string StudentsTableName = SqlTableDefinitions.GetAYearTablename("Students");
        string TeachersTableName = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string CommunicationTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Communication");

        // The four recipient checkboxes each switch on one lookup below; cb_communication_record
        // is read only after sending, to decide whether a communication row is inserted.
        CheckBox chk_email_primary_contact = (CheckBox)(pnl_email.FindControl("cb_email_primary_contact"));
        Boolean sPrimaryContacts = chk_email_primary_contact.Checked;
        CheckBox chk_email_advisor = (CheckBox)(pnl_email.FindControl("cb_email_advisor"));
        Boolean sAdvisor = chk_email_advisor.Checked;
        CheckBox chk_email_Teachers = (CheckBox)(pnl_email.FindControl("cb_email_Teachers"));
        Boolean sTeachers = chk_email_Teachers.Checked;
        CheckBox chk_email_student = (CheckBox)(pnl_email.FindControl("cb_email_student"));
        Boolean sStudent = chk_email_student.Checked;
        CheckBox cb_record = (CheckBox)(pnl_email.FindControl("cb_communication_record"));

        RadEditor rad_editor_email_body = (RadEditor)(pnl_email.FindControl("rad_editor_email_body"));
        TextBox txt_email_to = (TextBox)(pnl_email.FindControl("txt_email_to"));
        TextBox txt_reply_to = (TextBox)(pnl_email.FindControl("txt_reply_to"));
        string sTo = "";
        string sReplyTo = "";

        string ToAddress_Log = "";
        // The user's own text from the editor, which is placed before the generated incident table
        // in the final body.
        string msgBody = rad_editor_email_body.Content;
        // Requires the session to hold a CurrentUserSettings object under currUserObject; the user
        // name goes into both log records.
        string UserSentName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string lSchoolName = Lic_Specs.CurrentBuildingSpecs().lic_Name;
        string lSchoolNumber = Lic_Specs.CurrentBuildingSpecs().lic_Number;

        // DISCIPLINE FIELDS
        string rec_num = ((TextBox)fv_main.Row.FindControl("txt_recordnumber")).Text;
        // Both values stay as text here; rec_num is converted to an Int32 for the date lookup and
        // for the DisciplineID column, and stu_ref_num to an Int64 for queries.
        string stu_ref_num = ((TextBox)fv_main.Row.FindControl("txt_sturefnum")).Text;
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
        DropDownList ddl_incident_location = (DropDownList)fv_main.FindControl("ddl_incident_location");
        Label lbl_severity = (Label)fv_main.FindControl("lbl_severity");
        DropDownList ddl_incident_behavior_edit_severity = (DropDownList)fv_main.FindControl("ddl_severity");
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

        // s_date becomes the SQL literal for the DateAndTime column of the communication insert,
        // while dts and s_time below are used only for the email display.
        string prs_behaviorincident_Number = txt_behavior_incident_number.Text;
        string date = txt_date.Text;
        string s_date = "";
        string time = txt_time.Text;
        time = time.Trim();
        string s_time = "";
        // Three cases: date and time give a quoted date-time, a date alone gives a quoted date,
        // and an empty date gives the bare SQL word NULL.
        if (date != "")
        {
            s_date = date;
            if (time != "")
            {
                // Convert.ToDateTime throws a FormatException if the time box holds text it cannot
                // parse; the result is kept in 24-hour form, so "2:30 PM" becomes "14:30:00".
                DateTime t1 = Convert.ToDateTime(time);
                s_time = t1.ToString("HH:mm:ss");
                s_date = s_date + " " + s_time;
                // The entered date and time are taken as district time (pDistrictTimeZoneText) and
                // converted to the server's local zone before they are formatted for MySQL;
                // FindSystemTimeZoneById throws if that id is unknown.
                s_date = Common_thread_safe.ReformatDateTimeForMySQL(TimeZoneInfo.ConvertTime(Convert.ToDateTime(s_date), TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText), TimeZoneInfo.Local).ToString());
                s_date = "'" + Common_thread_safe.ReformatDateTimeForMySQL(s_date) + "'";
            }
            else
            {
                // With no time entered, no time zone conversion is done and only the date part is
                // formatted.
                s_date = "'" + Common_thread_safe.ReformatDateForMySQL(s_date) + "'";
            }
        }
        else
        {
            s_date = "NULL";
        }
        string ReportingPerson = txt_referred_by.Text;
        // Passed through StringCleaner because it is placed inside quotes in the communication
        // insert.
        ReportingPerson = Common_thread_safe.StringCleaner(ReportingPerson);

        // Builds the school-year label from the session year: a stored year N becomes "N-(N+1)",
        // and a missing session value converts to 0, giving "0-1".
        string cf_schoolyear = Convert.ToInt32(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) + "-" + (Convert.ToInt32(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) + 1);

        string dts = txt_date.Text.Trim();

        // When the date box is empty but the record already exists, the stored date of that record
        // is shown instead. The format gives month/day/year with no leading zeros. Only the
        // display is affected; s_date stays NULL.
        if (dts == "" && rec_num != "")
        {
            string cDisciplinetablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
            DataTable refHour = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DATE_FORMAT(DateAndTime, '%c/%e/%Y') AS dDate FROM " + cDisciplinetablename + " WHERE StuRefNum = " + Convert.ToInt64(stu_ref_num) + " AND AutoSequenceID = " + Convert.ToInt32(rec_num) + " AND DateAndTime IS NOT NULL;");
            if (refHour.Rows.Count > 0)
            {
                dts = refHour.Rows[0]["dDate"].ToString();
            }
        }

        string m_Subject = "New Discipline Record";
        Boolean m_IsBodyHtml = true;
        // The sender address comes from the first row of the admin settings and is used as From
        // only if it passes IsValidEmailAddress.
        string s3 = Common.LoadAdminSettings().Rows[0]["SendFromEmailAddress"].ToString();

        // The body is an HTML table of label and value pairs. Row captions reuse the label
        // controls' text so the email matches the captions on the form.
        string s_Body =
        "<table><tr>" +
        "<td>This email is to inform you a discipline record has been created for " + lbl_student_name_data.Text.Trim() + ".  The details are listed below.</td></tr>" +
        "</table><br />" +
        "<big>Incident Details:</big>" +
        "<table><tr><td width=\"40\">&nbsp;</td><td>";
        s_Body += "<table cellpadding=\"2\">" + "<tr><td align=\"right\">Problem Behavior</td><td>" + ddl_problem_behavior.SelectedItem.Text + "</td></tr>" +
        "<tr><td align=\"right\">Date</td><td>" + dts + " " + (s_time != "" ? Convert.ToDateTime(s_time).ToString("h:mm tt", CultureInfo.InvariantCulture) : "") + "</td></tr>";
        s_Body +=
        "<tr><td align=\"right\">" + lbl_behavior_incident_number.Text + "</td><td>" + prs_behaviorincident_Number + "</td></tr>" +
        "<tr><td align=\"right\">" + lbl_referred_by.Text + "</td><td>" + txt_referred_by.Text + "</td></tr>";
        s_Body +=
        "<tr><td align=\"right\">Location</td><td>" + ddl_incident_location.SelectedItem.Text + "</td></tr>" +
        "<tr><td align=\"right\">" + lbl_location_by.Text + "</td><td>" + txt_location_by.Text + "</td></tr>";
        s_Body +=
        "<tr><td align=\"right\">" + lbl_severity.Text + "</td><td>" + ddl_incident_behavior_edit_severity.SelectedItem.Text + "</td></tr>" +
        "<tr><td align=\"right\">" + lbl_weapon.Text + "</td><td>" + ddl_weapon.SelectedItem.Text + "</td></tr>" +
        "<tr><td align=\"right\">" + lbl_motivation.Text + "</td><td>" + ddl_motivation.SelectedItem.Text + "</td></tr>";
        s_Body +=
        "<tr><td align=\"right\">" + lbl_action1.Text + "</td><td>" + ddl_action1.SelectedItem.Text + "</td></tr>" +
        "<tr><td align=\"right\">" + lbl_action2.Text + "</td><td>" + ddl_action2.SelectedItem.Text + "</td></tr>";
        s_Body +=
        "<tr><td align=\"right\">" + lbl_seclusion_restraint.Text + "</td><td>" + ddl_seclusion_restraint.SelectedItem.Text + "</td></tr>"
       + "<tr><td align=\"right\">" + lbl_expulsion_zero_tolerance.Text + "</td><td>" + ddl_expulsion_zero_tolerance.SelectedItem.Text + "</td></tr>"
       + "<tr><td align=\"right\">" + lbl_unsafe_choice.Text + "</td><td>" + ddl_unsafe_choice.SelectedItem.Text + "</td></tr>"
       + "<tr><td align=\"right\">" + lbl_removal_length.Text + "</td><td>" + txt_removal_length.Text + "</td></tr>"
       + "<tr><td align=\"right\">" + lbl_removal_date.Text + "</td><td>" + txt_removal_date.Text + "</td></tr>";
        
        // Newlines in the comment are turned into <br> because the message is sent as HTML.
        s_Body += "<tr><td align=\"right\">Comment 1</td><td>" + (txt_comment1.Text).Replace("\n", "<br>") + "</td></tr>";
        
        s_Body += "</table>";

        s_Body += "</td></tr></table>";

        // Every recipient group adds to this one message. email_addr keeps the advisor address so
        // it can be written to the logs after sending.
        MailMessage Message = new MailMessage();
        string email_addr = "";
        if (sAdvisor)
        {
            // The advisor is the teacher whose TeacherNumber equals the student's HomeRoom; only a
            // non-empty email is returned, and the first row's address goes into Cc.
            DataTable ref_advidr = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT t.Email FROM " + StudentsTableName + " s JOIN " + TeachersTableName + " t ON s.HomeRoom = t.TeacherNumber WHERE s.StuRefNum = " + pStuRefNum + " AND t.Email != '';");
            if (ref_advidr.Rows.Count > 0)
            {
                email_addr = ref_advidr.Rows[0]["Email"].ToString();
                if (IsValidEmailAddress(email_addr))
                {
                    Message.CC.Add(email_addr);
                }
            }
        }
        if (sPrimaryContacts)
        {
            string sCsmo1 = "StuContactRef";
            string sCsmo2 = "Contacts";
            // Primary contacts are the families linked to the student with RecordType = 1. Each
            // contact row has eight email columns, and each is checked on its own.
            DataTable ref_contacts = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT c.FamRefNum , c.LastName , c.FirstName , Email AS ContactEmail1 , Email2 AS ContactEmail2 , Email3 AS ContactEmail3 , Email4 AS ContactEmail4 , Email5 AS ContactEmail5 , Email6 AS ContactEmail6 , Email7 AS ContactEmail7 , Email8 AS ContactEmail8 FROM " + sCsmo2 + " c JOIN " + sCsmo1 + " scr ON c.FamRefNum = scr.FamRefNum WHERE scr.RecordType = 1 AND scr.StuRefNum = " + Convert.ToInt64(stu_ref_num) + ";");
            for (int t_loop = 0; t_loop < ref_contacts.Rows.Count; t_loop++)
            {
                string[] contactemails = new string[] { ref_contacts.Rows[t_loop]["ContactEmail1"].ToString(), ref_contacts.Rows[t_loop]["ContactEmail2"].ToString(),
                    ref_contacts.Rows[t_loop]["ContactEmail3"].ToString(),  ref_contacts.Rows[t_loop]["ContactEmail4"].ToString(), ref_contacts.Rows[t_loop]["ContactEmail5"].ToString(),
                    ref_contacts.Rows[t_loop]["ContactEmail6"].ToString(), ref_contacts.Rows[t_loop]["ContactEmail7"].ToString(), ref_contacts.Rows[t_loop]["ContactEmail8"].ToString() };
                // Valid addresses go into To and are also appended to ToAddress_Log with a
                // trailing comma. For example, two contacts with one valid address each give
                // "a,b,".
                for (int eml_loop = 0; eml_loop <= 7; eml_loop++)
                {
                    if (IsValidEmailAddress(contactemails[eml_loop].Trim()))
                    {
                        Message.To.Add(contactemails[eml_loop].Trim());
                        ToAddress_Log = ToAddress_Log + contactemails[eml_loop].Trim() + ",";
                    }
                }
            }
        }
        if (sStudent)
        {
            string sCsmo1 = "StuContactRefOther";
            // Only the first row for the student is used, and its address is added to Cc if valid.
            DataTable ref_sturecords = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT scro.EmailAddress FROM " + sCsmo1 + " scro WHERE scro.StuRefNum = " + pStuRefNum + "");
            if (ref_sturecords.Rows.Count > 0)
            {
                string student_email_addr = ref_sturecords.Rows[0]["EmailAddress"].ToString();
                if (IsValidEmailAddress(student_email_addr))
                {
                    Message.CC.Add(student_email_addr);
                }
            }
        }
        if (sTeachers)
        {
            string ScheduleGradesTableName = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
            string CourseListTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
            string CourseSectionListTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");

            DataTable TermCodeData = GetCurrentTermInfo();
            string currTermCodesCsv = "";

            // Joins the current term codes into a comma list; rows holding 3 and 4 build "3,4,"
            // and the trailing comma is then cut to "3,4".
            for (int i = 0; i < TermCodeData.Rows.Count; i++)
            {
                currTermCodesCsv = currTermCodesCsv + TermCodeData.Rows[i]["CurrentTermCode"].ToString() + ",";
            }

            if (!string.IsNullOrEmpty(currTermCodesCsv))
            {
                currTermCodesCsv = currTermCodesCsv.Substring(0, currTermCodesCsv.Length - 1);
            }
            else
            {
                // When no current term is returned, this fixed list of term codes is used for the
                // IN clause instead.
                currTermCodesCsv = "1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,35";
            }

            // Finds the teachers of the student's course sections in the listed terms, limited to
            // the current building. DISTINCT collapses repeated rows for the same teacher and
            // email, and every valid address is added to Cc.
            DataTable ref_stu_teahcher = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT s.StuRefNum , cs.Teacher AS TeacherNumber , t.Teacher , t.Email , CONCAT(s.FirstName, ' ', s.LastName) AS FullName FROM " + StudentsTableName + " s " + "JOIN " + ScheduleGradesTableName + " sg ON s.StuRefNum = sg.StuRefNum " + "JOIN " + CourseListTableName + " c ON c.CourseNum = sg.Courses " + "JOIN " + CourseSectionListTableName + " cs ON cs.CourseNum = c.CourseNum AND cs.SectionID = sg.Sections " + "JOIN " + TeachersTableName + " t ON cs.Teacher = t.TeacherNumber " + "WHERE s.StuRefNum = " + pStuRefNum + " AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND cs.TermCode IN (" + currTermCodesCsv + ");");
            for (int t_loop = 0; t_loop < ref_stu_teahcher.Rows.Count; t_loop++)
            {
                string TeahcerEmailAddress = ref_stu_teahcher.Rows[t_loop]["Email"].ToString().Trim();
                if (IsValidEmailAddress(TeahcerEmailAddress))
                {
                    Message.CC.Add(TeahcerEmailAddress);
                }
            }
        }

        // The To and Reply-To boxes take comma-separated addresses. Each piece is trimmed and
        // validated, and invalid pieces are skipped without a message.
        sTo = txt_email_to.Text;
        sReplyTo = txt_reply_to.Text;

        if (sTo != "")
        {
            string[] sPhones = sTo.Split(',');
            for (int n = 0; n < sPhones.Length; n++)
            {
                if (IsValidEmailAddress(sPhones[n].Trim()))
                {
                    Message.To.Add(sPhones[n].Trim());
                }
            }
        }

        if (sReplyTo != "")
        {
            string[] cPhones = sReplyTo.Split(',');
            for (int n = 0; n < cPhones.Length; n++)
            {
                if (IsValidEmailAddress(cPhones[n].Trim()))
                {
                    Message.ReplyToList.Add(cPhones[n].Trim());
                }
            }
        }

        // From is set only when the configured address is valid; the display name is looked up
        // from the school number.
        if (IsValidEmailAddress(s3))
        {
            Message.From = new MailAddress(s3, Common.GetSenderDisplayName(Convert.ToInt16(lSchoolNumber)));
        }

        // Reply-To addresses alone do not count, so with no To or Cc address nothing is sent or
        // logged.
        if (Message.To.Count != 0 || Message.CC.Count != 0)
        {
            int fEmployeeUserId = CurrentUserSettings.GetCurrentUserSettings().UserID;
            MySqlConnection cx4 = new MySqlConnection(DataAccess.ConnectionString());
            // Loads the current user's email signature, which is appended after the incident
            // table.
            string EmailSignature = GetEmailSignatureOffice(fEmployeeUserId, cx4);
            Message.Subject = m_Subject;
            // The final body is ordered as the typed message, then the incident table, then the
            // signature, each separated by two line breaks.
            string endMessageBody = msgBody + "<br><br>" + s_Body + "<br><br>" + EmailSignature;
            Message.Body = endMessageBody;
            Message.IsBodyHtml = m_IsBodyHtml;
            Message.Priority = MailPriority.Normal;

            string errMsg = "";
            string statusUpdate = "";
            // Common.SendEmail reports success as a bool and fills errMsg on failure. The error is
            // JavaScript-encoded before being placed inside the alert string.
            if (!Common.SendEmail(Message, ref errMsg))
            {
                ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "EmailError", "<script language='javascript'>alert('Email not sent. Error: " + HttpUtility.JavaScriptStringEncode(errMsg) + "'); </script>", false);
                statusUpdate = "Email Error:  " + errMsg;
            }
            else
            {
                ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "EmailSuccess", "<script language='javascript'>alert('Email sent!'); </script>", false);
                statusUpdate = "Email Success";
            }

            // The log entry is written whether sending succeeded or failed, and the status line
            // records which. It keeps the checkbox states, the addresses and the full body.
            string CommunicationRecord = "<table><tr><td><b>" + cf_schoolyear + " " + lSchoolName + "(" + lSchoolNumber + ") Discipline Email sent by user: </b>" + UserSentName + ". </td></tr>"
                + "<tr><td><b>" + chk_email_primary_contact.Text + ":  </b>" + chk_email_primary_contact.Checked + "</td></tr>"
                + "<tr><td><b>" + chk_email_advisor.Text + ":  </b>" + chk_email_advisor.Checked + "</td></tr>"
                + "<tr><td><b>" + chk_email_Teachers.Text + ":  </b>" + chk_email_Teachers.Checked + "</td></tr>"
                + "<tr><td><b>" + chk_email_student.Text + ":  </b>" + chk_email_student.Checked + "</td></tr>"
                + "<tr><td><b>From:  </b>" + s3 + "</td></tr>"
                + "<tr><td><b>Reply To Address:  </b>" + s3 + "</td></tr>"
                + "<tr><td><b>Subject:  </b>" + m_Subject + "</td></tr>"
                + "<tr><td><b>To:  </b>" + sTo + "','" + ToAddress_Log + "</td></tr>"
                + "<tr><td><b>Cc:  </b>" + email_addr + "</td></tr>"
                + "<tr><td><b>Body:  </b>" + endMessageBody + "</td></tr>"
                + "<tr><td><b>Status:  </b>" + statusUpdate + "</td></tr></table>";

            // Writes the entry to the external communication log under the Discipline display
            // type, tagged with the school number, the year label and the sending user.
            SqlGenericFunctions.WriteToExternalCommunicationDetailLogTable((short)GalmeNia.Common_thread_safe.TableName.Presets, lSchoolNumber, cf_schoolyear, CommunicationRecord, (short)Common_thread_safe.LoggingCommunicationDisplayType.Discipline, UserSentName);

            // The communication row ties the email to the discipline record through DisciplineID
            // and stores the send status and the To and Cc lists. The status and address text are
            // escaped for MySQL.
            if (cb_record.Checked)
            {
                DataAccess.RunNonQueryTransaction("INSERT INTO " + CommunicationTablename + " (StuRefNum, DateAndTime, ReportingPerson, Reason, `Action`, Detail, DisciplineID , UpdateDate) VALUES (" + pStuRefNum + " , " + s_date + " , '" + ReportingPerson + "' , '" + m_Subject + "' , 'Email Sent Status:  " + MySqlHelper.EscapeString(statusUpdate) + "' , 'To:  " + MySqlHelper.EscapeString(sTo + "," + ToAddress_Log + "  Cc:  " + email_addr) + "' , " + Convert.ToInt32(rec_num) + " , NOW()); ");
            }
        }
    }

    #region 20140121 IsUploadAndRemovalFiles

    #region File Upload

    /// <summary>
    /// Adds the newly posted file to the in-memory lists, saves every listed file as a pending
    /// file, refreshes the views and clears the lists so a later postback does not save them again.
    /// </summary>
    protected void btn_upload_Click(object sender, EventArgs e)
    {
        if (fu_downloadable_file != null)
        {
            if (fu_downloadable_file.HasFile)
            {
                // The name, the type and the bytes are kept in three parallel lists, so index i in
                // one always matches index i in the others.
                uploaded_file_name.Add(Common_thread_safe.StringCleaner(fu_downloadable_file.FileName));
                uploaded_file_type.Add(fu_downloadable_file.PostedFile.ContentType);
                // Reads the whole posted stream into memory in one array; the stream length is
                // cast to int.
                uploadedFiles.Add(new System.IO.BinaryReader(fu_downloadable_file.PostedFile.InputStream).ReadBytes((int)fu_downloadable_file.PostedFile.InputStream.Length));
                UpdateRemoveFiles();
            }

            string fEmployeeName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

            string rec_num = ((TextBox)fv_main.Row.FindControl("txt_recordnumber")).Text;
            // Convert.ToInt16 throws an OverflowException for record numbers above 32767 and a
            // FormatException for an empty box.
            Int16 refTableKey = Convert.ToInt16(rec_num);

            if (uploadedFiles != null && uploadedFiles.Count > 0)
            {
                for (int i = 0; i < uploadedFiles.Count; i++)
                {
                    // A return of -1 means that file failed to save. An alert is registered and
                    // the loop goes on with the remaining files.
                    if (FileAttachment.SaveUploadPendingFile(lbl_file_key.Text.ToString(), Common_thread_safe.StringCleaner(uploaded_file_name[i]), uploaded_file_type[i], fEmployeeName, refTableKey, uploadedFiles[i]) == -1)
                    {
                        ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "alertScript", "<script language='javascript'>alert('" + "There was an issue saving the file." + "'); </script>", false);
                    }
                }
            }
        }

        update_formview_files();

        // The lists are emptied after saving, and the ViewState copies are reset as well.
        uploadedFiles.Clear();
        uploaded_file_name.Clear();
        uploaded_file_type.Clear();
        ClearFileUploadVariables();

        // Registers a client function that calls Show_FileRw once after the next load and then
        // unhooks itself, so later partial postbacks do not call it again.
        string script = "function f(){Show_FileRw(); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
        ScriptManager.RegisterStartupScript(Page, Page.GetType(), "key", script, true);
    }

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
    /// Toggles the isDeleted flag on a saved file instead of deleting the row, so a removed file
    /// can be added back. The link's CommandArgument holds the FileUploadID.
    /// </summary>
    protected void lb_remove_file_Click(object sender, EventArgs e)
    {
        LinkButton lb = (LinkButton)sender;

        string cUploadedfilestablename = "uploadedfiles";

        int fileUploadID = Convert.ToInt32(lb.CommandArgument.ToString());

        // Which update runs depends only on an exact match of the link's current text; any other
        // text clears the flag.
        if (lb.Text == "(Remove File)")
        {
            int rr = TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + cUploadedfilestablename + " SET isDeleted = 1 " +
                "WHERE FileUploadID = " + fileUploadID + ";");
            lb.Text = "Add File";
        }
        else
        {
            int rr = TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + cUploadedfilestablename + " SET isDeleted = 0 " +
                "WHERE FileUploadID = " + fileUploadID + ";");
            lb.Text = "Remove File";
        }

        // Rebinds the removal list so the links show the new flag state.
        UpdateRemoveFiles();
        update_formview_files();
    }

    /// <summary>
    /// Pending files are removed by deleting the row, so unlike saved files they cannot be
    /// restored.
    /// </summary>
    protected void lb_remove_pending_file_Click(object sender, EventArgs e)
    {
        LinkButton lnkDownload = sender as LinkButton;
        int FileUploadID = int.Parse(lnkDownload.CommandArgument);

        int iRes = 0;
        string cUploadedfilestablename = "uploadedpendingfiles";
        iRes = TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + cUploadedfilestablename + " WHERE FileUploadID = " + FileUploadID.ToString() + ";");

        UpdateRemoveFiles();
        update_formview_files();
    }

    /// <summary>
    /// Rebinds the removal repeater with the files attached to the current discipline record, then
    /// refreshes the form view's file list.
    /// </summary>
    protected void UpdateRemoveFiles()
    {
        string rec_num = ((TextBox)fv_main.Row.FindControl("txt_recordnumber")).Text;
        Int16 refTableKey = Convert.ToInt16(rec_num);

        string cDisciplinetablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string cUploadedFilestablename = "uploadedfiles";
        // The LEFT JOIN starts from the discipline row, so a record with no files still yields one
        // row whose file columns are null. Files must match the student, the record id and this
        // discipline table's name.
        DataTable ref_uploadedfiles = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT u.FileUploadID , u.FileName , u.isDeleted " +
            "FROM " + cDisciplinetablename + " v LEFT JOIN " + cUploadedFilestablename + " u ON v.StuRefNum = u.StuRefNum AND u.RefTableKey = v.AutoSequenceID AND TableName = '" + cDisciplinetablename + "' WHERE v.StuRefNum = " + pStuRefNum + " AND v.AutoSequenceID = " + refTableKey + ";");

        rpt_remove_files.DataSource = ref_uploadedfiles;
        rpt_remove_files.DataBind();
        update_formview_files();
    }

    /// <summary>
    /// Wires each item's download link to lb_file_attachment_Click and registers it as a full
    /// postback control, so the file bytes written to the response are not handled as a
    /// partial-page update.
    /// </summary>
    protected void rpt_file_attachment_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        ScriptManager scriptMan = ScriptManager.GetCurrent(this);
        LinkButton downloadBtn = (e.Item.FindControl("lb_file_attachment") as LinkButton);
        if (downloadBtn != null)
        {
            downloadBtn.Click += new EventHandler(lb_file_attachment_Click);
            scriptMan.RegisterPostBackControl(downloadBtn);
        }

    }

    /// <summary>
    /// Wires the download links in the pending-file repeater the same way, attaching the same click
    /// handler.
    /// </summary>
    protected void rpt_pending_file_attachment_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        ScriptManager scriptMan = ScriptManager.GetCurrent(this);
        LinkButton downloadBtn = (e.Item.FindControl("lb_file_attachment") as LinkButton);
        if (downloadBtn != null)
        {
            downloadBtn.Click += new EventHandler(lb_file_attachment_Click);
            scriptMan.RegisterPostBackControl(downloadBtn);
        }

    }

    /// <summary>
    /// Streams a saved file back to the browser as an attachment. The row must match the student,
    /// this year's discipline table name and the FileUploadID.
    /// </summary>
    protected void lb_file_attachment_Click(object sender, EventArgs e)
    {
        LinkButton lnkDownload = sender as LinkButton;
        int FileUploadID = int.Parse(lnkDownload.CommandArgument);

        string cDisciplinetablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");

        string cUploadedfilestablename = "uploadedfiles";
        long stu_ref_num = Convert.ToInt64(pStuRefNum);
        DataTable dt;
        dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT FileName, FileContent, FileType " + "FROM " + cUploadedfilestablename + " " + "WHERE StuRefNum = " + stu_ref_num + " AND TableName = '" + cDisciplinetablename + "' AND FileUploadID = " + FileUploadID + ";");
        if (dt.Rows.Count != 0)
        {
            string fileName = dt.Rows[0]["FileName"].ToString();
            string fileType = dt.Rows[0]["FileType"].ToString();
            byte[] bytes = (byte[])dt.Rows[0]["FileContent"];

            // The response is cleared first so only the file bytes are sent. The
            // Content-Disposition header carries the stored file name, and Response.End stops the
            // page so no markup follows the bytes.
            Response.Clear();
            Response.Buffer = true;
            Response.AppendHeader("Content-Disposition", "attachment; filename=\"" + fileName + "\"");
            Response.ContentType = fileType;
            Response.BinaryWrite(bytes);
            Response.Flush();
            Response.End();
        }
        else
        {
            // No matching row leaves the page in place and shows an alert instead.
            ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "alertScript", "<script language='javascript'>alert('" + "No file found to download." + "'); </script>", false);
        }
    }

    /// <summary>
    /// Downloads a pending file, matched by its id and by the page's file key, so only files saved
    /// under the current key are returned.
    /// </summary>
    protected void lb_pending_file_attachment_Click(object sender, EventArgs e)
    {
        LinkButton lnkDownload = sender as LinkButton;
        int FileUploadID = int.Parse(lnkDownload.CommandArgument);

        string cUploadedfilestablename = "uploadedpendingfiles";
        string sKey = lbl_file_key.Text.ToString();
        DataTable dt;
        dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT FileName, FileContent, FileType " + "FROM " + cUploadedfilestablename + " " + "WHERE FileUploadID = " + FileUploadID.ToString() + " AND FileKey = '" + MySqlHelper.EscapeString(sKey) + "';");
        if (dt.Rows.Count != 0)
        {
            string sfileName = dt.Rows[0]["FileName"].ToString();
            string sfileType = dt.Rows[0]["FileType"].ToString();
            byte[] sbytes = (byte[])dt.Rows[0]["FileContent"];

            Response.Clear();
            Response.Buffer = true;
            Response.AppendHeader("Content-Disposition", "attachment; filename=\"" + sfileName + "\"");
            Response.ContentType = sfileType;
            Response.BinaryWrite(sbytes);
            Response.Flush();
            Response.End();
        }
        else
        {
            ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "alertScript", "<script language='javascript'>alert('" + "No file found to download." + "'); </script>", false);
        }
    }
    #endregion
    #endregion
}
