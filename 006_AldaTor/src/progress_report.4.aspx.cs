/*
 * Emails, saves and edits gradebook progress reports. The email handler reads this teacher's
 * rendered report HTML from a temp table and joins each student to their mailing contacts. It
 * sends one message per student and contact family, plus an optional copy to the student, then
 * shows sent and not-sent lists, writes an HTML archive log and deletes the teacher's temp rows.
 * The save handler finds a report header by name and teacher, updating it or inserting a new one.
 * It then rewrites the report's student, comment and additional-comment rows from DataTables kept
 * in session, which the additional-comments text box handler keeps up to date. Picking a saved
 * report fills the save name box, so the next save overwrites that report.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;

/* for sendmail*/
using System.IO;
using System.Net.Mail;
using System.Net.Sockets;
/* for log */
using System.Reflection;
/* for send email report */
using System.Data.SqlClient;
using System.Web.Services;
using MySql.Data.MySqlClient;

public partial class progress_report : System.Web.UI.Page
{
    // **********************************************************************************************
    // Email Report
    //
    protected void btn_email_report_Click(object sender, EventArgs e)
    {
        // Students, the two contact reference tables and Contacts decide who receives mail. The
        // temp progress-report table holds the compressed report HTML that becomes the message
        // body.
        string dtStudents = BririVio.SqlTableDefinitions.GetAYearTablename("Students");
        string dtContacts = "Contacts";
        string dtStudentContactRef = "StuContactRef";
        string dtStudentContactRefOther = "StuContactRefOther";
        string dtProgressReport = BririVio.SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ProgressReports");
        string dtProgressReportTemp = BririVio.SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ProgressReports_Temp");
        
        // The teacher's name goes into the subject and the archive log. The teacher's email
        // becomes the Reply-To address and the fallback sender.
        string teacher_name = Convert.ToString(Session["TeacherName"]);
        int teacher_number = AldaTor.Gradebook.GetCurrentTeacherNum();
        string teacher_email_address = Convert.ToString(AldaTor.Gradebook.GetSessionObj("TeacherEmail"));
        // When checked, each student also gets a separate copy addressed to the student's own
        // email fields.
        bool email_report_students = cb_email_student.Checked;

        Convert.ToInt32(hdn_progress_report_id.Value);
        
        string email_report_date = txt_report_date.Text;
        // Called before the query below, which reads this teacher's rows from the temp
        // progress-report table.
        CreateHtmlForTempTable();
        DataTable dtProgressReportStudents = new DataTable();

        // Subquery of contact links flagged for mailings with RecordType 1 and IsUsed 1, keyed by
        // StuRefNum. The second half of the UNION below LEFT JOINs it so that students without
        // such a contact still produce a row.
        string reportsToContacts = "SELECT scr2.StuRefNum , scr2.FamilyNumber , scr2.IsIncludeInMailings , scr2.RecordType , scr2.IsUsed , c.* " +
            "FROM " +  dtStudents + " s2 " +
            "JOIN " +  dtStudentContactRef + " scr2 ON s2.StuRefNum = scr2.StuRefNum " +
            "JOIN " +  dtContacts + " c ON scr2.FamRefNum = c.FamRefNum " +
            "WHERE scr2.IsIncludeInMailings = 1 AND scr2.RecordType = 1 AND scr2.IsUsed = 1 ";

        // The first SELECT inner-joins every contact linked to the student with RecordType 1 and
        // mailings enabled. The second SELECT keeps every student in the temp table, giving
        // FamRefNum 0 and null contact emails when the subquery finds nothing. UNION drops rows
        // that are identical across both halves. Sent starts at 0, and the literal reason column
        // is only a placeholder. ORDER BY StuRefNum places each student's rows next to one
        // another.
        dtProgressReportStudents = TelmeLio.DataAccess.RunSqlQuerywithDataTable(  
            "SELECT h.TeacherNumber " +
                        ", h.CourseNumber " +
                        ", h.CourseSectionID " +
                        ", h.GradeTermCode " +
                        ", h.ReportDate " +
                        ", UNCOMPRESS(h.reportHTML) AS reportHTML " +
                        ", s.StuRefNum " +
                        ", s.StudentID " +
                        ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentName " +
                        ", o.EmailAddress AS StudentEmail1 " +
                        ", o.EmailAddress2 AS StudentEmail2 " +
                        ", c.FamRefNum " +
                        ", CONCAT(IFNULL(c.FirstName, ''), ' ', IFNULL(c.LastName, '')) AS ContactName " +
                        ", c.Email AS ContactEmail1 " +
                        ", c.Email2 AS ContactEmail2 " +
                        ", c.Email3 AS ContactEmail3 " +
                        ", c.Email4 AS ContactEmail4 " +
                        ", c.Email5 AS ContactEmail5 " +
                        ", c.Email6 AS ContactEmail6 " +
                        ", c.Email7 AS ContactEmail7 " +
                        ", c.Email8 AS ContactEmail8 " +
                        ", c.Email8 AS EmailList " +
                        ", 0 AS Sent " +
                        ", '                                        ' AS reason " +
                "FROM " + dtProgressReportTemp + " h " +
                "JOIN " + dtStudents + " s " +
                "  ON h.StuRefNum = s.StuRefNum " +
                "JOIN " + dtStudentContactRefOther + " o " +
                    "    ON s.StuRefNum = o.StuRefNum " +
                "JOIN " + dtStudentContactRef + " scr " +
                "    ON s.StuRefNum = scr.StuRefNum " +
                "JOIN " + dtContacts + " c " +
                    "    ON c.FamRefNum = scr.FamRefNum " +
                "WHERE h.TeacherNumber = " + teacher_number +
                "  AND scr.RecordType = 1 " +
                "  AND scr.IsIncludeInMailings = 1 " +
                "UNION " +
                "SELECT h.TeacherNumber " +
                        ", h.CourseNumber " +
                        ", h.CourseSectionID " +
                        ", h.GradeTermCode " +
                        ", h.ReportDate " +
                        ", UNCOMPRESS(h.reportHTML) AS reportHTML " +
                        ", s.StuRefNum " +
                        ", s.StudentID " +
                        ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentName " +
                        ", o.EmailAddress AS StudentEmail1 " +
                        ", o.EmailAddress2 AS StudentEmail2 " +
                        ", IFNULL(c.FamRefNum, 0) AS FamRefNum " +
                        ", CONCAT(IFNULL(c.FirstName, ''), ' ', IFNULL(c.LastName, '')) AS ContactName " +
                        ", c.Email AS ContactEmail1 " +
                        ", c.Email2 AS ContactEmail2 " +
                        ", c.Email3 AS ContactEmail3 " +
                        ", c.Email4 AS ContactEmail4 " +
                        ", c.Email5 AS ContactEmail5 " +
                        ", c.Email6 AS ContactEmail6 " +
                        ", c.Email7 AS ContactEmail7 " +
                        ", c.Email8 AS ContactEmail8 " +
                        ", c.Email8 AS EmailList " +
                        ", 0 AS Sent " +
                        ", '                                        ' AS reason " +
                "FROM " + dtProgressReportTemp + " h " +
                "JOIN " + dtStudents + " s " +
                "  ON h.StuRefNum = s.StuRefNum " +
                "JOIN " + dtStudentContactRefOther + " o " +
                "  ON s.StuRefNum = o.StuRefNum " +
                "LEFT JOIN ( " + reportsToContacts + " ) c " +
                "  ON s.StuRefNum = c.StuRefNum " +
                "WHERE h.TeacherNumber = " + teacher_number +
                "  ORDER BY StuRefNum;");

        // Clone copies the column schema only; the new table starts with no rows.
        DataTable dtProgressReportStudentsSent = dtProgressReportStudents.Clone();

      //Define the From, To, Subject, Body of the email and create the MailMessage
      string From = teacher_email_address;
      // For example, teacher "Smith" and report date text "D" give the subject "Smith - Progress
      // Report D", shared by every message in this send.
      string Subject = teacher_name + " - Progress Report " + email_report_date;
      Boolean IsBodyHtml = true; 
             
      string Attachment_Name_1 = "";
      string Attachment_Name_2 = "";

      // Limit on the combined size, in bytes, of both uploaded attachments, since every message
      // carries the same files.
      Single MAX_LIMIT = 20000000;
      Single filesize = 0;

      //**************************************************************
      //Get AdminSettings settings for SendFromEmailAddress
      //**************************************************************
      string SendFromEmail = PrireTia.Common.LoadAdminSettings().Rows[0]["SendFromEmailAddress"].ToString();
      // The sender address comes from admin settings. If that value does not pass validation, the
      // teacher's email is used instead.
      if (!GalmeNia.Common_thread_safe.IsValidEmailAddress(SendFromEmail))
      {
          SendFromEmail = From;
      }
      //**************************************************************
      if (SendFromEmail == "")
      {
          // Returns before any mail is sent, any log is written or the temp rows are deleted.
          ScriptManager.RegisterClientScriptBlock(this, typeof(Page),
                            "MissingEmailAddresses", "<script language='javascript'>alert('Missing Teacher Email Address and Send From Email Address.'); </script>", false);
          return;
      }
      // StuRefNum of the last student who got a student copy. It keeps a student with several
      // contact rows from receiving more than one copy, provided those rows come one after
      // another.
      long old_stu_ref_num = 0;

    // Reduces the query result to one row per student and contact family, leaving out the
    // per-course report columns. A student with three course reports and one contact therefore
    // yields one recipient row.
    DataTable dtUniqueProgressReportStudents = GalmeNia.Common_thread_safe.SelectDistinct(dtProgressReportStudents , 
        new string[] { "StuRefNum", "StudentID", "StudentName", "StudentEmail1", "StudentEmail2", "FamRefNum", "ContactName", "ContactEmail1", "ContactEmail2", "ContactEmail3"
            , "ContactEmail4", "ContactEmail5", "ContactEmail6", "ContactEmail7", "ContactEmail8", "EmailList", "Sent", "Reason" });
    // The sent and not-sent tables share this schema so both can bind to the result repeaters and
    // feed the archive log.
    DataTable dtEmailSent = dtUniqueProgressReportStudents.Clone();
    DataTable dtEmailNotSent = dtUniqueProgressReportStudents.Clone();
    //**************************************************************
    //Check FileUpload control for HasFile file
    //**************************************************************
    //FileLoad 1
    if (FileUpload1.HasFile)
    {
        // ContentLength is in bytes.
        filesize = filesize + FileUpload1.PostedFile.ContentLength;
    }
    //FileLoad 2
    if (FileUpload2.HasFile)
    {
        filesize = filesize + FileUpload2.PostedFile.ContentLength;
    }
    // For example, a 15,000,000-byte file plus a 6,000,000-byte file totals 21,000,000, which
    // exceeds 20,000,000. The alert shows and nothing is sent.
    if (filesize > MAX_LIMIT)
    {
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page),
            "Attachment(s) Too Large", "<script language='javascript'>alert('The attachment(s) total size limit is 20MB.');</script>", false);
        return;
    }
    //**************************************************************
    for (int i = 0; i < dtUniqueProgressReportStudents.Rows.Count; i++)
    {

        // Each recipient row produces one contact message (or a not-sent record) and possibly one
        // student copy.
        long stu_ref_num = Convert.ToInt64(dtUniqueProgressReportStudents.Rows[i]["StuRefNum"]);
        long student_num = Convert.ToInt64(dtUniqueProgressReportStudents.Rows[i]["StudentID"]);
        string student_name = dtUniqueProgressReportStudents.Rows[i]["StudentName"].ToString();
        string student_email1 = dtUniqueProgressReportStudents.Rows[i]["StudentEmail1"].ToString();
        string student_email2 = dtUniqueProgressReportStudents.Rows[i]["StudentEmail2"].ToString();

        // FamRefNum is 0 for a student who had no qualifying contact, because the second UNION
        // half returns IFNULL(c.FamRefNum, 0).
        long fam_ref_num = Convert.ToInt64(dtUniqueProgressReportStudents.Rows[i]["FamRefNum"]);
        string contact_name = dtUniqueProgressReportStudents.Rows[i]["ContactName"].ToString();
        string contact_email1 = dtUniqueProgressReportStudents.Rows[i]["ContactEmail1"].ToString();
        string contact_email2 = dtUniqueProgressReportStudents.Rows[i]["ContactEmail2"].ToString();
        string contact_email3 = dtUniqueProgressReportStudents.Rows[i]["ContactEmail3"].ToString();
        string contact_email4 = dtUniqueProgressReportStudents.Rows[i]["ContactEmail4"].ToString();
        string contact_email5 = dtUniqueProgressReportStudents.Rows[i]["ContactEmail5"].ToString();
        string contact_email6 = dtUniqueProgressReportStudents.Rows[i]["ContactEmail6"].ToString();
        string contact_email7 = dtUniqueProgressReportStudents.Rows[i]["ContactEmail7"].ToString();
        string contact_email8 = dtUniqueProgressReportStudents.Rows[i]["ContactEmail8"].ToString();

        // Collects every report row for this student and family. A student with reports in two
        // courses returns two rows, and both reports go into one body.
        DataRow[] dr_progress_report_student_contacts = dtProgressReportStudents.Select("StuRefNum = " + stu_ref_num + " AND FamRefNum = " + fam_ref_num);

        string ReportHtmlString = "";
        foreach (DataRow dr in dr_progress_report_student_contacts)
        {
            // UNCOMPRESS returns raw bytes. They are treated as ISO-8859-1 text and re-encoded to
            // UTF-8 before decoding into a string.
            byte[] bytes = (byte[])dr["reportHTML"];
            bytes = Encoding.Convert(Encoding.GetEncoding("iso-8859-1"), Encoding.UTF8, bytes);
            // Each report is followed by a line break. With two reports the body becomes
            // "report1<br>report2<br>" before the signature is appended.
            ReportHtmlString += Encoding.UTF8.GetString(bytes) + "<br>";
        }

        // A new message is built for every recipient row, so recipients in different rows never
        // see each other's addresses.
        MailMessage mm = new MailMessage();
        MySqlConnection dbconn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        // The teacher's signature is fetched again for each row and appended after all of the
        // student's reports.
        string EmailSignature = PrireTia.Common.GetEmailSignatureTeacher(teacher_number, dbconn);
        string HtmlEmailBody = ReportHtmlString + EmailSignature;

        // Mail goes out from the admin or fallback address, and replies go to the teacher's own
        // address.
        mm.From = new MailAddress(SendFromEmail);
        mm.ReplyToList.Add(From);
        mm.Subject = Subject;
        mm.Body = HtmlEmailBody;
        mm.IsBodyHtml = IsBodyHtml;
        mm.Priority = MailPriority.Normal;

        if (FileUpload1.HasFile)
        {
            // The attachment names are kept in outer variables so the archive log can list them
            // after the loop.
            Attachment_Name_1 = System.IO.Path.GetFileName(FileUpload1.PostedFile.FileName);
            System.Net.Mail.Attachment Attachment1 = new System.Net.Mail.Attachment(FileUpload1.FileContent, Attachment_Name_1);
            mm.Attachments.Add(Attachment1);
            // Every message in the loop attaches the same upload stream, so its position is set
            // back to the start after each attach.
            FileUpload1.FileContent.Position = 0;
        }

        if (FileUpload2.HasFile)
        {
            Attachment_Name_2 = System.IO.Path.GetFileName(FileUpload2.PostedFile.FileName);
            System.Net.Mail.Attachment Attachment2 = new System.Net.Mail.Attachment(FileUpload2.FileContent, Attachment_Name_2);
            mm.Attachments.Add(Attachment2);
            FileUpload2.FileContent.Position = 0;
        }

        // SendEmail fills this through its ref parameter. The same variable is reused for the
        // student copy below.
        string error = "";
        //*********************************************************************

        string EmailListSent = "";
        string EmailListNotSent = "";
    
        DataRow dr_email_sent = dtEmailSent.NewRow();
        DataRow dr_email_not_sent = dtEmailNotSent.NewRow();

        // True when at least one of the eight contact addresses passes validation. Otherwise no
        // contact message is sent.
        Boolean bIsEmail = false;

        if (GalmeNia.Common_thread_safe.IsValidEmailAddress(contact_email1) ||
            GalmeNia.Common_thread_safe.IsValidEmailAddress(contact_email2) ||
            GalmeNia.Common_thread_safe.IsValidEmailAddress(contact_email3) ||
            GalmeNia.Common_thread_safe.IsValidEmailAddress(contact_email4) ||
            GalmeNia.Common_thread_safe.IsValidEmailAddress(contact_email5) ||
            GalmeNia.Common_thread_safe.IsValidEmailAddress(contact_email6) ||
            GalmeNia.Common_thread_safe.IsValidEmailAddress(contact_email7) ||
            GalmeNia.Common_thread_safe.IsValidEmailAddress(contact_email8))
        {
            bIsEmail = true;
        }

        if (bIsEmail == true)
        {
            //*************************************
            if (GalmeNia.Common_thread_safe.IsValidEmailAddress(contact_email1))
            {
                // Each of the eight slots follows the same rule. A valid address is added to To
                // and to the sent list, a non-empty invalid one goes to the not-sent list, and a
                // blank one is skipped.
                mm.To.Add(contact_email1);
                EmailListSent += contact_email1 + ";";
            }
            else
            {
                if (contact_email1 != "")
                {
                    EmailListNotSent += contact_email1 + ";";
                }
            }

            //*************************************
            if (GalmeNia.Common_thread_safe.IsValidEmailAddress(contact_email2))
            {
                mm.To.Add(contact_email2);
                EmailListSent += contact_email2 + ";";
            }
            else
            {
                if (contact_email2 != "")
                {
                    EmailListNotSent += contact_email2 + ";";
                }
            }
            //*************************************
            if (GalmeNia.Common_thread_safe.IsValidEmailAddress(contact_email3))
            {
                mm.To.Add(contact_email3);
                EmailListSent += contact_email3 + ";";
            }
            else
            {
                if (contact_email3 != "")
                {
                    EmailListNotSent += contact_email3 + ";";
                }
            }
            //*************************************
            if (GalmeNia.Common_thread_safe.IsValidEmailAddress(contact_email4))
            {
                mm.To.Add(contact_email4);
                EmailListSent += contact_email4 + ";";
            }
            else
            {
                if (contact_email4 != "")
                {
                    EmailListNotSent += contact_email4 + ";";
                }
            }
            //*************************************
            if (GalmeNia.Common_thread_safe.IsValidEmailAddress(contact_email5))
            {
                mm.To.Add(contact_email5);
                EmailListSent += contact_email5 + ";";
            }
            else
            {
                if (contact_email5 != "")
                {
                    EmailListNotSent += contact_email5 + ";";
                }
            }
            //*************************************
            if (GalmeNia.Common_thread_safe.IsValidEmailAddress(contact_email6))
            {
                mm.To.Add(contact_email6);
                EmailListSent += contact_email6 + ";";
            }
            else
            {
                if (contact_email6 != "")
                {
                    EmailListNotSent += contact_email6 + ";";
                }
            }
            //*************************************
            if (GalmeNia.Common_thread_safe.IsValidEmailAddress(contact_email7))
            {
                mm.To.Add(contact_email7);
                EmailListSent += contact_email7 + ";";
            }
            else
            {
                if (contact_email7 != "")
                {
                    EmailListNotSent += contact_email7 + ";";
                }
            }
            //*************************************
            if (GalmeNia.Common_thread_safe.IsValidEmailAddress(contact_email8))
            {
                mm.To.Add(contact_email8);
                EmailListSent += contact_email8 + ";";
            }
            else
            {
                if (contact_email8 != "")
                {
                    EmailListNotSent += contact_email8 + ";";
                }
            }
            //*************************************
            //Remove any extra ";" if any
            if (EmailListSent.Length > 0)
            {
                EmailListSent = EmailListSent.Remove(EmailListSent.Length - 1, 1);
            }
            //*************************************
            //Remove any extra ";" if any
            if (EmailListNotSent.Length > 0)
            {
                EmailListNotSent = EmailListNotSent.Remove(EmailListNotSent.Length - 1, 1);
            }
            //*************************************
            if (PrireTia.Common.SendEmail(mm, ref error))
            {
                // SendEmail returned true. The row records the addresses the message went to, with
                // Sent = 1 and whatever text is in error.
                dr_email_sent["StuRefNum"] = stu_ref_num;
                dr_email_sent["StudentID"] = student_num;
                dr_email_sent["StudentName"] = student_name;
                dr_email_sent["ContactName"] = contact_name;
                dr_email_sent["FamRefNum"] = fam_ref_num;
                dr_email_sent["EmailList"] = EmailListSent;
                dr_email_sent["Sent"] = 1;
                dr_email_sent["Reason"] = error;
                dtEmailSent.Rows.Add(dr_email_sent);
            }
            else
            {
                // SendEmail returned false. The row records the not-sent address list, Sent = 0
                // and the error text from SendEmail as the reason.
                dr_email_not_sent["StuRefNum"] = stu_ref_num;
                dr_email_not_sent["StudentID"] = student_num;
                dr_email_not_sent["StudentName"] = student_name;
                dr_email_not_sent["ContactName"] = contact_name;
                dr_email_not_sent["FamRefNum"] = fam_ref_num;
                dr_email_not_sent["EmailList"] = EmailListNotSent;
                dr_email_not_sent["Sent"] = 0;
                dr_email_not_sent["Reason"] = error;
                dtEmailNotSent.Rows.Add(dr_email_not_sent);
            }
        }
        else
        {
            // No contact address passed validation, so nothing is sent for this family. A not-sent
            // row is recorded with a reason chosen from the not-sent address list.
            dr_email_not_sent["StuRefNum"] = stu_ref_num;
            dr_email_not_sent["StudentID"] = student_num;
            dr_email_not_sent["StudentName"] = student_name;
            dr_email_not_sent["ContactName"] = contact_name;
            dr_email_not_sent["FamRefNum"] = fam_ref_num;
            dr_email_not_sent["EmailList"] = EmailListNotSent;
            dr_email_not_sent["Sent"] = 0;
            if (EmailListNotSent == "")
            {
                dr_email_not_sent["Reason"] = "(No Contact email address)";
            }
            else
            {
                dr_email_not_sent["Reason"] = "(Invalid Contact email address)";
            }
            dtEmailNotSent.Rows.Add(dr_email_not_sent);
        }
        // Email the student once per student when the email student checkbox is checked.
        if (email_report_students && stu_ref_num != old_stu_ref_num)
        {
            // The student copy reuses this row's body, meaning the reports found for this student
            // and the current FamRefNum, plus the signature.
            MailMessage mm2 = new MailMessage();
            mm2.From = new MailAddress(SendFromEmail);
            mm2.ReplyToList.Add(From);
            mm2.Subject = Subject;
            mm2.Body = HtmlEmailBody;
            mm2.IsBodyHtml = IsBodyHtml;
            mm2.Priority = MailPriority.Normal;

            // The same uploaded files are attached to the student copy as to the contact message.
            if (FileUpload1.HasFile)
            {
                Attachment_Name_1 = System.IO.Path.GetFileName(FileUpload1.PostedFile.FileName);
                System.Net.Mail.Attachment Attachment1 = new System.Net.Mail.Attachment(FileUpload1.FileContent, Attachment_Name_1);
                mm2.Attachments.Add(Attachment1);
            }

            if (FileUpload2.HasFile)
            {
                Attachment_Name_2 = System.IO.Path.GetFileName(FileUpload2.PostedFile.FileName);
                System.Net.Mail.Attachment Attachment2 = new System.Net.Mail.Attachment(FileUpload2.FileContent, Attachment_Name_2);
                mm2.Attachments.Add(Attachment2);
            }

            //*********************************************************************

            string EmailListSentStudent = "";
            string EmailListNotSentStudent = "";

            // Student results go into the same sent and not-sent tables with an empty ContactName.
            // The archive log then prints only the student line for them.
            DataRow dr_email_sent_student = dtEmailSent.NewRow();
            DataRow dr_email_not_sent_student = dtEmailNotSent.NewRow();

            bIsEmail = false;

            // Only the two student address fields are considered. Neither valid means no student
            // copy is sent.
            if (GalmeNia.Common_thread_safe.IsValidEmailAddress(student_email1) || GalmeNia.Common_thread_safe.IsValidEmailAddress(student_email2))
            {
                bIsEmail = true;
            }

            if (bIsEmail == true)
            {
                //*************************************
                if (GalmeNia.Common_thread_safe.IsValidEmailAddress(student_email1))
                {
                    mm2.To.Add(student_email1);
                    EmailListSentStudent += student_email1 + ";";
                }
                else
                {
                    if (student_email1 != "")
                    {
                        EmailListNotSentStudent += student_email1 + ";";
                    }
                }
                //*************************************
                if (GalmeNia.Common_thread_safe.IsValidEmailAddress(student_email2))
                {
                    mm2.To.Add(student_email2);
                    EmailListSentStudent += student_email2 + ";";
                }
                else
                {
                    if (student_email2 != "")
                    {
                        EmailListNotSentStudent += student_email2 + ";";
                    }
                }

                //*************************************
                //Remove any extra ";" if any
                if (EmailListSentStudent.Length > 0)
                {
                    EmailListSentStudent = EmailListSentStudent.Remove(EmailListSentStudent.Length - 1, 1);
                }
                //*************************************
                //Remove any extra ";" if any
                if (EmailListNotSentStudent.Length > 0)
                {
                    EmailListNotSentStudent = EmailListNotSentStudent.Remove(EmailListNotSentStudent.Length - 1, 1);
                }
                // Reuses the error variable from the contact send. It holds whatever SendEmail
                // leaves there for this call.
                if (PrireTia.Common.SendEmail(mm2, ref error))
                {
                    dr_email_sent_student["StuRefNum"] = stu_ref_num;
                    dr_email_sent_student["StudentID"] = student_num;
                    dr_email_sent_student["StudentName"] = student_name;
                    dr_email_sent_student["ContactName"] = "";
                    dr_email_sent_student["FamRefNum"] = fam_ref_num;
                    dr_email_sent_student["EmailList"] = EmailListSentStudent;
                    dr_email_sent_student["Sent"] = 1;
                    dr_email_sent_student["Reason"] = error;
                    dtEmailSent.Rows.Add(dr_email_sent_student);
                }
                else
                {
                    dr_email_not_sent_student["StuRefNum"] = stu_ref_num;
                    dr_email_not_sent_student["StudentID"] = student_num;
                    dr_email_not_sent_student["StudentName"] = student_name;
                    dr_email_not_sent_student["ContactName"] = "";
                    dr_email_not_sent_student["FamRefNum"] = fam_ref_num;
                    dr_email_not_sent_student["EmailList"] = EmailListNotSentStudent;
                    dr_email_not_sent_student["Sent"] = 0;
                    dr_email_not_sent_student["Reason"] = error;
                    dtEmailNotSent.Rows.Add(dr_email_not_sent_student);
                }
            }
            else
            {
                dr_email_not_sent_student["StuRefNum"] = stu_ref_num;
                dr_email_not_sent_student["StudentID"] = student_num;
                dr_email_not_sent_student["StudentName"] = student_name;
                dr_email_not_sent_student["ContactName"] = "";
                dr_email_not_sent_student["FamRefNum"] = fam_ref_num;
                dr_email_not_sent_student["EmailList"] = EmailListNotSentStudent;
                dr_email_not_sent_student["Sent"] = 0;
                if (EmailListNotSentStudent == "")
                {
                    // With no usable student address, the not-sent row's reason is chosen from the
                    // student not-sent list, as for contacts.
                    dr_email_not_sent_student["Reason"] = "(No Student email address)";
                }
                else
                {
                    dr_email_not_sent_student["Reason"] = "(Invalid Student email address)";
                }
                dtEmailNotSent.Rows.Add(dr_email_not_sent_student);
            }
            // Updated only when a student copy was attempted. A later row for the same StuRefNum
            // then skips the student branch.
            old_stu_ref_num = stu_ref_num;
        }
    }
    //*********************************************************************
    // email report for parent and students
    DataView dvEmailSent = new DataView(dtEmailSent);
    // Both result lists are sorted by student name, then contact name, before binding to the
    // repeaters in the popup.
    dvEmailSent.Sort = "StudentName, ContactName ASC";

    DataView dvEmailNotSent = new DataView(dtEmailNotSent);
    dvEmailNotSent.Sort = "StudentName, ContactName ASC";

    rpt_not_sent.DataSource = dvEmailNotSent;
    rpt_not_sent.DataBind();

    rpt_sent.DataSource = dvEmailSent;
    rpt_sent.DataBind();

    // The popup opens only after every row has been processed and both repeaters are bound.
    mpe_send_email.Show(); //pops-up report after sending

    // The license name and number head the archive log. The school year is built from the session
    // year and the following year joined by a hyphen.
    string LicenseName = Lic_Specs.CurrentBuildingSpecs().lic_Name;
    string LicenseNumber = Lic_Specs.CurrentBuildingSpecs().lic_Number;
    //**************************************************************
    string schoolSpecsYear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]) + "-" + (Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]) + 1);
    string strSendEmailSentList = "";
    for (int i = 0; i < dtEmailSent.Rows.Count; i++)
    {
        string StuName = dtEmailSent.Rows[i]["StudentName"].ToString();
        string ConName = dtEmailSent.Rows[i]["ContactName"].ToString();
        string EmailList = dtEmailSent.Rows[i]["EmailList"].ToString();

        // A contact row has both names set, so it adds two log lines with the same address list. A
        // student-copy row has an empty ContactName and adds one line.
        if (StuName != "")
        {
            strSendEmailSentList += "<tr><td>" + StuName + ": " + EmailList + "</td></tr>";
        }
        if (ConName != "")
        {
            strSendEmailSentList += "<tr><td>" + ConName + ": " + EmailList + "</td></tr>";
        }
    }

    string strSendEmailNotSentList = "";
    for (int i = 0; i < dtEmailNotSent.Rows.Count; i++)
    {
        string StuName = dtEmailNotSent.Rows[i]["StudentName"].ToString();
        string ConName = dtEmailNotSent.Rows[i]["ContactName"].ToString();
        string EmailList = dtEmailNotSent.Rows[i]["EmailList"].ToString();
        string Reason = dtEmailNotSent.Rows[i]["Reason"].ToString();

        // Not-sent rows follow the same two-line pattern and add the stored reason text.
        if (StuName != "")
        {
            strSendEmailNotSentList += "<tr><td>" + StuName + ": " + EmailList + " - Reason: " + Reason + "</td></tr>";
        }
        if (ConName != "")
        {
            strSendEmailNotSentList += "<tr><td>" + ConName + ": " + EmailList + " - Reason: " + Reason + "</td></tr>";
        }
    }

    //attachment names---------------------------
    string strAttachmentNames = "";

    // The names come from the last loop pass that saw the uploads. If no recipient rows existed
    // they stay empty, and the log shows "None." even when files were uploaded.
    if (Attachment_Name_1 != "")
    {
        strAttachmentNames += Attachment_Name_1 + ",";
    }
    if (Attachment_Name_2 != "")
    {
        strAttachmentNames += Attachment_Name_2 + ",";
    }

    if (strAttachmentNames != "")
    {
        // Removes the trailing comma, so "a.pdf,b.pdf," becomes "a.pdf,b.pdf".
        strAttachmentNames = strAttachmentNames.Remove(strAttachmentNames.Length - 1, 1);
    }
    else
    {
        strAttachmentNames = "None.";
    }

    // The HTML archive entry records the sender settings, the attachments and both result lists.
    // The size is filesize divided by 1,000,000, so 2,500,000 bytes shows as 2.5 MB. The license
    // number is padded to three digits, so "7" becomes "007". After the log is written, this
    // teacher's temp report rows are deleted, so the next send starts empty.
    string strArchiveLog = "<table><tr>" +
        "<td><b>" + schoolSpecsYear + " " + LicenseName + "(" + LicenseNumber.PadLeft(3, '0') + ") Progress Reports sent by teacher: </b>" + teacher_name + ". " + "</td></tr><tr>" +
        "<td><b>" + cb_email_student.Text + ":  </b>" + cb_email_student.Checked.ToString() + "</td></tr><tr>" +
        "<td><b>From:  </b>" + SendFromEmail + "</td></tr><tr>" +
        "<td><b>Reply To Address:  </b>" + From + "</td></tr><tr>" +
        "<td><b>Subject:  </b>" + Subject + "</td></tr><tr>" +
        "<td><b>Attachment(s):  </b>" + strAttachmentNames + "</td></tr><tr>" +
        "<td><b>File Size:  </b>" + (filesize/1000000).ToString() + " MB (20 MB max)</td></tr><tr>" +
        "<td><b>Listed names were NOT emailed due to an error:  </b></td></tr>" + strSendEmailNotSentList +
        "<tr><td><b>Listed names were emailed:  </b></td></tr>" + strSendEmailSentList +
        "</table>";
    //**************************************************************

    SqlGenericFunctions.WriteToExternalCommunicationDetailLogTable(1, LicenseNumber.PadLeft(3, '0'), schoolSpecsYear, strArchiveLog, 18, teacher_name);

    //Don't save report just email and delete temp table-------
    TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + dtProgressReportTemp + " WHERE TeacherNumber = " + teacher_number + ";");
  }

  /// <summary>
  /// Saves the current report settings under the name typed in the save box. An existing report
  /// with that name for this teacher is overwritten; otherwise a new one is inserted. The report's
  /// student, comment and additional-comment rows are then rewritten from the session tables.
  /// </summary>
  protected void btn_ok_report_save_Click(object sender, EventArgs e)
  {
      // table names
      string dtProgressReport = BririVio.SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ProgressReports");
      // Child tables of the report header. Each is keyed by ProgressReportID, and all three are
      // cleared and refilled on every save.
      string dtProgressReportStudents = BririVio.SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ProgressReport_CourseStudents"); 
      string dtProgressReportComments = BririVio.SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ProgressReport_Comments");
      string dtProgressReportAdditionalComments = BririVio.SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ProgressReport_AdditionalComments");

      // current values
      int term_code = Convert.ToInt32(AldaTor.Gradebook.GetSessionObj("DefaultTermCode"));
      // The lookup below matches on both name and teacher, so two teachers can use the same report
      // name.
      int teacher_number = AldaTor.Gradebook.GetCurrentTeacherNum();
    
      // save These Form Values
      string current_name = txt_report_name_save.Text;
      // The label shows the typed text as entered. The database lookup and insert use the cleaned
      // and trimmed version.
      lbl_report_name_data.Text = txt_report_name_save.Text;
      current_name = GalmeNia.Common_thread_safe.StringCleaner(current_name);      
      DataTable dt_report = new DataTable();
      // Finds an existing report for this teacher by the cleaned and trimmed name.
      using (MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString()))
      using (MySqlCommand cmd = new MySqlCommand("SELECT ProgressReportID FROM " + dtProgressReport + " WHERE ProgressReportName = @report_name AND TeacherNumber = @teacher_number;", conn))
      {
          cmd.Parameters.AddWithValue("@report_name", current_name.Trim());
          cmd.Parameters.AddWithValue("@teacher_number", teacher_number);
          using (MySqlDataAdapter da = new MySqlDataAdapter(cmd))
          {
              da.Fill(dt_report);
          }
      }
      // The report date text box is converted to the form passed to MySQL in both the UPDATE and
      // INSERT paths.
      string current_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(txt_report_date.Text);
      bool current_present_grade = cb_present_grade.Checked;
      bool current_score_summary = cb_score_summary.Checked;
      bool current_consolidated = cb_consolidate.Checked;
      
      int ProgressReportID=0;
      
      // A matching name means overwrite. Old child rows are deleted and the header's date and
      // flags are updated, while its name and DefaultTermCode stay as they were.
      if (dt_report.Rows.Count > 0)
      {

         int current_id = Convert.ToInt32(dt_report.Rows[0]["ProgressReportID"]);
         // The three child-table deletes and the header update are joined into one batch run by
         // one RunNonQueryTransaction call.
         string deleteString = "DELETE FROM " + dtProgressReportAdditionalComments + " WHERE ProgressReportID = " + current_id + ";";
         deleteString += "DELETE FROM " + dtProgressReportComments + " WHERE ProgressReportID = " + current_id + ";";
         deleteString += "DELETE FROM " + dtProgressReportStudents + " WHERE ProgressReportID = " + current_id + ";";    
         
         string updateString = "UPDATE " + dtProgressReport + " SET ";
         updateString += "ReportDate = '" + current_date + "' ";
         // A C# bool turns into "True" or "False" here, which MySQL reads as its TRUE and FALSE
         // literals.
         updateString += ", IncludePresentGrade = " + current_present_grade;
         updateString += ", IncludeScoreSummary = " + current_score_summary;
         updateString += ", IsConsolidated = " + current_consolidated;
         updateString += ", UpdateDate = NOW() ";
         updateString += "WHERE ProgressReportId = " + current_id + ";";               
         
         TelmeLio.DataAccess.RunNonQueryTransaction(deleteString + updateString);
         
         // The existing id is reused, so the child rows inserted below attach to the same report.
         ProgressReportID = current_id;
      }
      else
      {

          // A new report header is inserted with all values parameterized, including the current
          // default term code from session.
          string progressReportInsert = "INSERT INTO " + dtProgressReport + " " +
                "(TeacherNumber, ProgressReportName, ReportDate, IncludePresentGrade, IncludeScoreSummary," +
                " IsConsolidated, DefaultTermCode, UpdateDate) " +
              "VALUES (@teacher_number" +
                      ", @report_name" +
                      ", @report_date" +
                      ", @present_grade" +
                      ", @score_summary" +
                      ", @consolidated" +
                      ", @term_code" +
                      ", NOW());";

         using (MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString()))
         {
             conn.Open();
             using (MySqlTransaction tran = conn.BeginTransaction())
             using (MySqlCommand cmd = new MySqlCommand(progressReportInsert, conn, tran))
             {
                 cmd.Parameters.AddWithValue("@teacher_number", teacher_number);
                 cmd.Parameters.AddWithValue("@report_name", current_name.Trim());
                 cmd.Parameters.AddWithValue("@report_date", current_date);
                 cmd.Parameters.AddWithValue("@present_grade", current_present_grade);
                 cmd.Parameters.AddWithValue("@score_summary", current_score_summary);
                 cmd.Parameters.AddWithValue("@consolidated", current_consolidated);
                 cmd.Parameters.AddWithValue("@term_code", term_code);
                 cmd.ExecuteNonQuery();
                 tran.Commit();
                 ProgressReportID = Convert.ToInt32(cmd.LastInsertedId);
             }
         }
      }
      // The hidden field stores the id of the saved report.
      hdn_progress_report_id.Value = ProgressReportID.ToString();


      // Expects the session to hold dt_course_students. Each row becomes one INSERT linking the
      // report to a course, section, term and student.
      DataTable dtCourseStudents = (DataTable)AldaTor.Gradebook.GetSessionObj("dt_course_students");
      string progressReportCourseStudentsInsert = "";
      for (int j = 0; j < dtCourseStudents.Rows.Count; j++)
      {
          int cn = Convert.ToInt32(dtCourseStudents.Rows[j]["CourseNumber"]);
          int cs = Convert.ToInt32(dtCourseStudents.Rows[j]["CourseSectionID"]);
          int gt = Convert.ToInt32(dtCourseStudents.Rows[j]["GradeTermCode"]);
          long stu_ref_num = Convert.ToInt64(dtCourseStudents.Rows[j]["StuRefNum"]);

          progressReportCourseStudentsInsert += "INSERT INTO " + dtProgressReportStudents + 
              " (ProgressReportID, CourseNumber, CourseSectionID, GradeTermCode, StuRefNum) " + 
              "VALUES (" + ProgressReportID + ", " + cn + ", " + cs + ", " + gt + ", " + stu_ref_num + ");";
      }

      // Expects dt_student_comments in session. Each row links one numbered comment to a student
      // in a course section and term.
      DataTable dtStudentComments = (DataTable)AldaTor.Gradebook.GetSessionObj("dt_student_comments");
      string progressReportCommentsInsert = "";
      for (int k = 0; k < dtStudentComments.Rows.Count; k++)
      {
          int cn = Convert.ToInt32(dtStudentComments.Rows[k]["CourseNumber"]);
          int cs = Convert.ToInt32(dtStudentComments.Rows[k]["CourseSectionID"]);
          int gt = Convert.ToInt32(dtStudentComments.Rows[k]["GradeTermCode"]);
          long stu_ref_num = Convert.ToInt64(dtStudentComments.Rows[k]["StuRefNum"]);
          int c_number = Convert.ToInt32(dtStudentComments.Rows[k]["CommentNumber"]);
         
          progressReportCommentsInsert += "INSERT INTO " + dtProgressReportComments + 
              " (ProgressReportID, CourseNumber, CourseSectionID, GradeTermCode, StuRefNum, CommentNumber) " + 
              "VALUES (" + ProgressReportID + ", " + cn + ", " + cs + ", " + gt + ", " + stu_ref_num + ", " + c_number + ");";   
      }

     
      // Expects dt_student_additional_comments in session, as maintained by
      // txt_additional_comments_TextChanged. Each row's free-text comment is cleaned and then sent
      // as a parameter.
      DataTable dtStudentAdditionalComments = (DataTable)AldaTor.Gradebook.GetSessionObj("dt_student_additional_comments");
      string progressReportAdditionalCommentsInsert = "";
      List<MySqlParameter> additionalCommentsParameters = new List<MySqlParameter>();
      for (int k = 0; k < dtStudentAdditionalComments.Rows.Count; k++)
      {
          int cn = Convert.ToInt32(dtStudentAdditionalComments.Rows[k]["CourseNumber"]);
          int cs = Convert.ToInt32(dtStudentAdditionalComments.Rows[k]["CourseSectionID"]);
          int gt = Convert.ToInt32(dtStudentAdditionalComments.Rows[k]["GradeTermCode"]);
          long stu_ref_num = Convert.ToInt64(dtStudentAdditionalComments.Rows[k]["StuRefNum"]);
          string additional_comments = Convert.ToString(dtStudentAdditionalComments.Rows[k]["AdditionalComments"]);
          additional_comments = GalmeNia.Common_thread_safe.StringCleaner(additional_comments);
          
          progressReportAdditionalCommentsInsert += "INSERT INTO " + dtProgressReportAdditionalComments + 
              " (ProgressReportID, CourseNumber, CourseSectionID, GradeTermCode, StuRefNum, AdditionalComments) " + 
              "VALUES (" + ProgressReportID + ", " + cn + ", " + cs + ", " + gt + ", " + stu_ref_num + ", @additional_comments" + k + ");";
          // The parameter name carries the row index, so row 2 binds @additional_comments2 and
          // every name in the batch stays unique.
          additionalCommentsParameters.Add(new MySqlParameter("@additional_comments" + k, additional_comments));
         
      }

      // When all three session tables are empty, nothing is inserted and the report lists are not
      // rebound. The search panel is still refreshed at the end.
      if ((progressReportCourseStudentsInsert + progressReportCommentsInsert + progressReportAdditionalCommentsInsert) != "")
      {
          using (MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString()))
          {
              conn.Open();
              using (MySqlTransaction tran = conn.BeginTransaction())
              using (MySqlCommand cmd = new MySqlCommand(progressReportCourseStudentsInsert + progressReportCommentsInsert + progressReportAdditionalCommentsInsert, conn, tran))
              {
                  // The indexed parameters for the additional comments are attached to the whole
                  // batch before it runs inside one transaction.
                  cmd.Parameters.AddRange(additionalCommentsParameters.ToArray());
                  cmd.ExecuteNonQuery();
                  tran.Commit();
              }
          }

          // Bind New Record for Search Panel
          DataTable dtCurrentProgressReports = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ProgressReportId, ProgressReportName FROM " + dtProgressReport + 
              " WHERE TeacherNumber = " + teacher_number + 
              " AND ProgressReportName <> 'xTEMPxREPORTx999x';");
          
          // The lists are refilled with this teacher's reports, leaving out the reserved name
          // 'xTEMPxREPORTx999x'. The search list preselects its first entry, and the saved-reports
          // list starts with nothing selected.
          if (dtCurrentProgressReports.Rows.Count > 0)
          {
              lbox_progress_reports.DataTextField = "ProgressReportName";
              lbox_progress_reports.DataValueField = "ProgressReportId";
              lbox_progress_reports.DataSource = dtCurrentProgressReports;
              lbox_progress_reports.DataBind();
              lbox_progress_reports.SelectedIndex = 0;

              lbox_progress_reports_saved.DataTextField = "ProgressReportName";
              lbox_progress_reports_saved.DataValueField = "ProgressReportId";
              lbox_progress_reports_saved.DataSource = dtCurrentProgressReports;
              lbox_progress_reports_saved.DataBind();
              lbox_progress_reports_saved.SelectedIndex = -1;

              update_panel_reports.Update();
              // Search is turned on only when at least one saved report exists for this teacher.
              btn_search.Enabled = true;
          }
      }

      update_panel_search.Update();

  }

  /// <summary>
  /// Copies the chosen saved report's name into the save box and reopens the save popup. Saving
  /// then matches that name and overwrites the existing report. Requires an item to be selected.
  /// </summary>
  protected void lbox_progress_reports_saved_SelectedIndexChanged(object sender, EventArgs e)
  {
      txt_report_name_save.Text = lbox_progress_reports_saved.SelectedItem.Text;
      update_panel_report_save.Update();
      mpe_report_save.Show();
  }

  /// <summary>
  /// Keeps at most one additional-comment row per course, section, term and student in the session
  /// table. The current course keys come from hidden fields and the student from a label. The
  /// matching row is removed and, if the trimmed text is non-empty, replaced; clearing the box
  /// deletes the comment.
  /// </summary>
  protected void txt_additional_comments_TextChanged(object sender, EventArgs e)
  {
      TextBox current_control = (TextBox)sender;
      int course_number = Convert.ToInt32(hdn_course_number.Value);
      int course_section_id = Convert.ToInt32(hdn_course_section_id.Value);
      int grade_term_code = Convert.ToInt32(hdn_grade_term_code.Value);
      long stu_ref_num = Convert.ToInt64(lbl_sturefnum_data.Text);
      string comment_number_value = current_control.Text;
    
      DataTable dt_student_additional_comments = (DataTable)AldaTor.Gradebook.GetSessionObj("dt_student_additional_comments");

      if (dt_student_additional_comments.Select("CourseNumber = " + course_number + " AND CourseSectionID = " + course_section_id + " AND GradeTermCode = " + grade_term_code + " AND StuRefNum = " + stu_ref_num).Length > 0)
      {
          int count = dt_student_additional_comments.Rows.Count;
          // AcceptChanges first marks every row Unchanged, so Delete only flags a row instead of
          // removing it at once. The row indices and the precomputed count then stay valid while
          // the loop runs.
          dt_student_additional_comments.AcceptChanges();
          for (int i = 0; i < count; i++)
          {
              int cn = Convert.ToInt32(dt_student_additional_comments.Rows[i]["CourseNumber"]);
              int cs = Convert.ToInt32(dt_student_additional_comments.Rows[i]["CourseSectionID"]);
              int gt = Convert.ToInt32(dt_student_additional_comments.Rows[i]["GradeTermCode"]);
              if ((Convert.ToInt64(dt_student_additional_comments.Rows[i]["StuRefNum"]) == stu_ref_num) && (cn == course_number) && (cs == course_section_id) && (gt == grade_term_code))
              {
                  dt_student_additional_comments.Rows[i].Delete();
              }
          }
          // Commits the deletions, which removes the flagged rows from the table.
          dt_student_additional_comments.AcceptChanges();
      }

      comment_number_value = current_control.Text;
      comment_number_value = comment_number_value.Trim();
      // For example, "  Great effort " is stored as "Great effort", while an all-blank entry
      // leaves no row for this student and course.
      if (comment_number_value != "")
      {
          DataRow row = dt_student_additional_comments.NewRow();
          row["CourseNumber"] = course_number;
          row["CourseSectionID"] = course_section_id;
          row["GradeTermCode"] = grade_term_code;
          row["StuRefNum"] = stu_ref_num;
          row["AdditionalComments"] = comment_number_value;
          dt_student_additional_comments.Rows.Add(row);
      }
      // Stores the updated table back under the session key that the save handler reads.
      Session["dt_student_additional_comments"] = dt_student_additional_comments;
  }

}
