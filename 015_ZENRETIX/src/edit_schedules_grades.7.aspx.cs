/*
 * Handles a page's actions on one student's schedule and grade rows: deleting every schedule row,
 * emailing the student's current teachers, stepping to the previous or next student, and building
 * the term dropdown and the SQL term filter that narrows the section queries. The email flow runs
 * in two postbacks. lb_email_teachers_Click calls LoadStudentTeachers, which fills the dialog
 * fields and the hidden recipient list and opens the dialog. btn_ok_send_email_teachers_Click
 * later reads those same controls to build and send the messages. Page state such as pStuIDNum,
 * TermFilter and SortSchedulesBy, along with the session values schoolSpecsYear and
 * currUserObject, ties the handlers together. Most handlers finish by calling LoadStudentGrades or
 * ChangingStudents and updating the update panels so the partial postback redraws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using System.Data;
using MySql.Data.MySqlClient;
using Telerik.Web.UI;

using System.IO;
using System.Net.Mail;
using System.Text.RegularExpressions;

using TelmeLio;
using AjaxControlToolkit;
using PrireTia;
using GalmeNia;
using DalmeVia;
using PrinoTec;

using KellermanSoftware.EmailValidationExtension;

public partial class edit_schedules_grades : System.Web.UI.Page
{
    #region lb_delete_All_Classes_Click
    /// <summary>
    /// Deletes every ScheduleGrades row for the student shown in the active grid, writes a log line
    /// and raises one licence-dependent external event. It then reloads the grades. If the active
    /// grid has no rows, nothing is deleted, but the reload and panel updates still run.
    /// </summary>
    protected void lb_delete_All_Classes_Click(object sender, EventArgs e)
    {
        string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string stuFullName = lbl_student_name_data.Text;

        string stuGrades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");

        GridView active_grid;

        // The midterm checkbox decides which grid is read, because only the visible grid's rows
        // are used to find the student.
        if (cb_midterms.Checked == false)
        {
            active_grid = gv_main;
        }
        else
        {
            active_grid = gv_main_midterm;
        }

        if (active_grid.Rows.Count > 0)
        {
            // Only the first row is read. Its hidden StuRefNum label becomes the key for the whole
            // delete, so the grid must be bound to the current student before this runs.
            Int64 selectedStuRefNum = Convert.ToInt64(((Label)active_grid.Rows[0].FindControl("lbl_sturefnum")).Text);

            // Always Full-Year class, so Always Delete Both Semester 1 and 2
            DataAccess.RunNonQueryTransaction("DELETE FROM " + stuGrades + " WHERE StuRefNum = " + selectedStuRefNum + ";");

            // The log line is written right after the delete call, and the call's outcome is not
            // checked first.
            SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildGeneralLogPath(), "All schedule grades records have been deleted for student: " + stuFullName + "(StuRefNum=" + selectedStuRefNum + "), by user: " + userName + ", using Delete All Classes.");

            // The SIF check comes first, so a client enabled for both gets only the SIF schedule
            // event and never the real-time delete event in the else branch.
            if (Lic_Specs.IsSIFEnabledClient())
            {
                // Insert records into SIF Events table
                Common.Insert_SIF_Student_Schedule_Event(selectedStuRefNum.ToString(), "UPDATE", "StudentSectionEnrollment", "A", "Update Student Schedule Record");
            }
            else if (Lic_Specs.IsRalvoBexRealTimeEnabledClient())
            {
                MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
                Int16 selYear = Convert.ToInt16(Session["schoolSpecsYear"]);
                // Builds a four-digit year code from the last two digits of this year and the
                // next. For example, 2009 gives "0910" and 2099 gives "9900", because the modulo
                // wraps the century.
                string selectedYear = String.Format("{0:00}{1:00}", selYear % 100, (selYear + 1) % 100);   // 1516 example!

                // The state student id is looked up from the reference number, the year code and
                // the building's state, and is then passed to the event logger.
                string stateID = DalmeVia.Utilities.GetStateIdFromRefNum(conn, selectedStuRefNum.ToString(), selectedYear, Lic_Specs.CurrentBuildingSpecs().lic_State);

                RalvoBexEvents.LogRalvoBexStudentEvent_realTime(conn, "DELETE", "StudentSectionAssociationAll", true, stateID, selectedStuRefNum.ToString(), userName, selectedYear, "Edit Student Schedules and Grades (Delete All Sections) : ");
            }
        }

        // Runs whether or not anything was deleted, so the grid always shows what the table now
        // holds.
        LoadStudentGrades();

        // Both panels are refreshed so the grid and the GPA area redraw in the same partial
        // postback.
        update_panel_data.Update();
        update_panel_gpa_calc.Update();
    }
    #endregion

    #region lb_email_teachers_Click
    /// <summary>
    /// Opens the email dialog only. Sending happens in btn_ok_send_email_teachers_Click once the
    /// user confirms.
    /// </summary>
    protected void lb_email_teachers_Click(object sender, EventArgs e)
    {
        LoadStudentTeachers();
    }
    #endregion

    #region btn_ok_send_email_teachers_Click
    /// <summary>
    /// Builds two messages with the same CC, BCC, subject, body and attachments. The first goes to
    /// the teacher list; the archive copy goes to the reply-to address. The archive copy is sent
    /// first and its error is ignored. The teacher send decides the alert shown and the status
    /// written to the external communication log.
    /// </summary>
    protected void btn_ok_send_email_teachers_Click(object sender, EventArgs e) {
        string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string building_name = Lic_Specs.CurrentBuildingSpecs().lic_Name;
        string building_number = Lic_Specs.CurrentBuildingSpecs().lic_Number;
        // For a school year of 2024, this gives "2024-2025".
        string schoolYearDisplay = Convert.ToInt32(Session["schoolSpecsYear"]).ToString() + "-" + (Convert.ToInt32(Session["schoolSpecsYear"]) + 1).ToString();

        // This is the comma-separated list that LoadStudentTeachers wrote into the hidden field,
        // with its trailing comma already removed.
        string email_to = hdn_email_to.Value;
        string email_reply_to = txt_reply_to_address.Text;
        string email_subject = txt_email_subject.Text;
        string email_body = txt_email_body.Text;

        string cc = txt_cc.Text;
        string bcc = txt_bcc.Text;

        // Encoding happens before the newline replacement, so the inserted <br> tags stay as
        // markup while the typed text is escaped for the HTML body.
        email_body = HttpUtility.HtmlEncode(email_body).Replace("\n", "<br>");

        string attachmentFileName1 = "";
        string attachmentFileName2 = "";
        // true or false
        bool is_html = true;

        //使用system.net.mail 发送邮件
        string sendFromEmailAddress = PrireTia.Common.LoadAdminSettings().Rows[0]["SendFromEmailAddress"].ToString();

        // If the configured sender address fails validation, the user's reply-to address is used
        // as the From address.
        if (!Common_thread_safe.IsValidEmailAddress(sendFromEmailAddress))
        {
            sendFromEmailAddress = email_reply_to;
        }

        string strError = "";

        string errorMsgAdvise = "";

        MailMessage message = new MailMessage();

        // Each comma-separated entry is validated after trimming. Entries that fail are dropped
        // silently, and the send goes on with the rest.
        if (cc != "")
        {
            foreach (var id in cc.Split(','))
            {
                string item = id.ToString();
                if (Common_thread_safe.IsValidEmailAddress(item.Trim()))
                {
                    message.CC.Add(item);
                }
            }
        }

        if (bcc != "")
        {
            foreach (var id in bcc.Split(','))
            {
                string item = id.ToString();
                if (Common_thread_safe.IsValidEmailAddress(item.Trim()))
                {
                    message.Bcc.Add(item);
                }
            }
        }

        // The display name is looked up by building number, which must parse as a 16-bit integer
        // or Convert.ToInt16 throws.
        message.From = new MailAddress(sendFromEmailAddress, PrireTia.Common.GetSenderDisplayName(Convert.ToInt16(building_number)));

        message.ReplyToList.Add(email_reply_to);

        // MailAddressCollection.Add accepts a comma-separated string, so every teacher address
        // goes into this one call.
        message.To.Add(email_to);

        message.Subject = email_subject;
        message.Body = email_body;
        message.IsBodyHtml = is_html;
        message.Priority = MailPriority.Normal;


        // The archive copy repeats the CC and BCC filtering, so a sent copy carries the same
        // recipients as the real message.
        MailMessage message_archive = new MailMessage();

        if (cc != "")
        {
            foreach (var id in cc.Split(','))
            {
                string item = id.ToString();
                if (Common_thread_safe.IsValidEmailAddress(item.Trim()))
                {
                    message_archive.CC.Add(item);
                }
            }
        }

        if (bcc != "")
        {
            foreach (var id in bcc.Split(','))
            {
                string item = id.ToString();
                if (Common_thread_safe.IsValidEmailAddress(item.Trim()))
                {
                    message_archive.Bcc.Add(item);
                }
            }
        }

        message_archive.From = new MailAddress(sendFromEmailAddress, PrireTia.Common.GetSenderDisplayName(Convert.ToInt16(building_number)));
        message_archive.ReplyToList.Add(email_reply_to);

        // The archive copy's only To address is the reply-to address, so the person sending
        // receives the copy.
        message_archive.To.Add(email_reply_to);

        message_archive.Subject = email_subject;
        message_archive.Body = email_body;
        message_archive.IsBodyHtml = is_html;
        message_archive.Priority = MailPriority.Normal;

        ////////////////////附件////////////////////
        float LimitSize_A = 2000 * 10000; //20MB
        float AttachmentSize = 0;

        // The same Attachment object, reading the same upload stream, is added to both messages.
        if (FileUpload1.HasFile == true)
        {
            AttachmentSize = AttachmentSize + FileUpload1.PostedFile.ContentLength;
            attachmentFileName1 = Path.GetFileName(FileUpload1.PostedFile.FileName);
            System.Net.Mail.Attachment attachment = new System.Net.Mail.Attachment(FileUpload1.FileContent, attachmentFileName1);

            message.Attachments.Add(attachment);

            message_archive.Attachments.Add(attachment);
        }
        if (FileUpload2.HasFile == true)
        {
            AttachmentSize = AttachmentSize + FileUpload2.PostedFile.ContentLength;
            attachmentFileName2 = Path.GetFileName(FileUpload2.PostedFile.FileName);
            System.Net.Mail.Attachment attachment = new System.Net.Mail.Attachment(FileUpload2.FileContent, attachmentFileName2);

            message.Attachments.Add(attachment);

            message_archive.Attachments.Add(attachment);
        }
        // The size check runs after the attachments are built but before either send. Too large an
        // upload therefore sends nothing and writes no log entry.
        if (AttachmentSize > LimitSize_A)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "Attachment(s) Too Large", "<script language='javascript'>alert('The attachment(s) total size limit is 20MB.');</script>", false);
            return;
        }

        // Save a copy to archives
        Common.SendEmail(message_archive, ref errorMsgAdvise);

        // This holds either "Successful" or the error text, and is recorded in the log entry
        // below.
        string emailStatus = "";

        // Send out
        if (Common.SendEmail(message, ref strError) == false)
        {
            // The error text is JavaScript-encoded because it is placed inside the alert's quoted
            // string.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "EmailError", "<script language='javascript'>alert('Email not sent. Error: " + HttpUtility.JavaScriptStringEncode(strError) + "'); </script>", false);
            emailStatus = "Error:  " + strError;
        }
        else
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "EmailSuccess", "<script language='javascript'>alert('Email sent!'); </script>", false);
            emailStatus = "Successful";
        }

        // Log to the external communication log
        string logEntry = "<table><tr><td><b>" + schoolYearDisplay + " " + HttpUtility.HtmlEncode(building_name) + "(" + HttpUtility.HtmlEncode(building_number.PadLeft(3, '0')) + ") Email sent from Edit Schedule and Grades by user: </b>" + HttpUtility.HtmlEncode(userName) + ". </td></tr><tr><td><b>From:  </b>" + HttpUtility.HtmlEncode(email_reply_to) + "</td></tr><tr><td><b>Cc: </b>" + HttpUtility.HtmlEncode(txt_cc.Text) + "</td></tr><tr><td><b>Bcc: </b>" + HttpUtility.HtmlEncode(txt_bcc.Text) + "</td></tr><tr><td><b>Subject:  </b>" + HttpUtility.HtmlEncode(email_subject) + "</td></tr><tr><td><b>To:  </b>" + HttpUtility.HtmlEncode(email_to) + "</td></tr><tr><td><b>Body:  </b>" + email_body + "</td></tr><tr><td><b>Status:  </b>" + HttpUtility.HtmlEncode(emailStatus) + "</td></tr></table>";
        // The body is written unchanged because it was HTML-encoded earlier, while the other
        // fields are encoded here. The building number is padded to three digits, so "7" becomes
        // "007" both in the entry and in the log key.
        SqlGenericFunctions.WriteToExternalCommunicationDetailLogTable((Int16)webFolder.Web_Logs, building_number.PadLeft(3, '0'), schoolYearDisplay, logEntry, (Int16)ttLog.Email_Sent, userName);
    }
    #endregion

    #region LoadStudentTeachers
    /// <summary>
    /// Prepares the teacher email dialog for the selected student. It clears the fields and
    /// prefills the body with the user's signature with its tags removed. It then finds the current
    /// terms and queries the teachers of the student's sections in those terms. From the rows it
    /// builds a list of names without repeats and a matching list of addresses, enables or disables
    /// the inputs, and always shows the dialog.
    /// </summary>
    protected void LoadStudentTeachers()
	{
		string stuTable = SqlTableDefinitions.GetAYearTablename("Students");
		string stuGrades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
		string tableCourses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
		string tableCourseSections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
		string sysinfoTeachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");

        // Clear during each click
        txt_reply_to_address.Text = "";
        txt_cc.Text = "";
        txt_bcc.Text = "";
        lbl_teachers_data.Text = "";
        hdn_email_to.Value = "";
        txt_email_subject.Text = "";

        int userID = CurrentUserSettings.GetCurrentUserSettings().UserID;
        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
        // The non-greedy "<.*?>" removes each tag on its own rather than everything between the
        // first "<" and the last ">", and "&nbsp;" entities are then dropped.
        string signature = Regex.Replace(Common_thread_safe.GetEmailSignatureOffice(userID, conn), "<.*?>", string.Empty).Replace("&nbsp;", "");
        // The two leading newlines leave room above the signature for the user's message.
        txt_email_body.Text = "\n\n" + signature;

        int selectedStuID = Convert.ToInt32(pStuIDNum);

        // Get current term number(s)
        DataTable currentTerms = GetCurrentTermInfo();

        string currentTermCodes = "";

        // Joins the current term codes into an IN list. For example, rows with codes 2 and 4 give
        // "2,4,", which is trimmed below to "2,4".
        for (int i = 0; i < currentTerms.Rows.Count; i++) 

        {
            currentTermCodes = currentTermCodes + currentTerms.Rows[i]["CurrentTermCode"].ToString() + ",";

        }

        if (!String.IsNullOrEmpty(currentTermCodes))
        {
            currentTermCodes = currentTermCodes.Substring(0, currentTermCodes.Length - 1);

        } else // if Summer and NULL, then set as Full Year to capture all
        {
            // This fixed list matches the one GetCurrentTermList returns for Full_Year and Other.
            currentTermCodes = "1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,35";
        }


        // Every join is an inner join, so sections with no matching course, section or teacher row
        // are left out. DISTINCT removes repeated rows.
        DataTable currentTeachers = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT s.StuRefNum, c.CourseNum, c.CourseName, " +
                                                                             "c.CourseTermType, " +
                                                                             "cs.TermCode, " +
                                                                             "cs.Teacher AS TeacherNumber, t.Teacher, t.Email, " +
                                                                             "CONCAT(s.FirstName, ' ', s.LastName) AS FullName " +
                                                                             "FROM " + stuTable + " s " +
                                                                             "JOIN " + stuGrades + " sg ON s.StuRefNum = sg.StuRefNum " +
                                                                             "JOIN " + tableCourses + " c ON c.CourseNum = sg.Courses " +
                                                                             "JOIN " + tableCourseSections + " cs ON cs.CourseNum = c.CourseNum AND cs.SectionID = sg.Sections " +
                                                                             "JOIN " + sysinfoTeachers + " t ON cs.Teacher = t.TeacherNumber " +
                                                                             "WHERE s.StudentID = " + selectedStuID + " AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
                                                                             "AND cs.TermCode IN (" + currentTermCodes + ");");


        string teacherEmail = "";
        string teacherString = "";

        for (int i = 0; i < currentTeachers.Rows.Count; i++) 
        {
            string teacher = currentTeachers.Rows[i]["Teacher"].ToString();
            string teacherEma = currentTeachers.Rows[i]["Email"].ToString();

            // Rows with a blank email are skipped. An address is added only if the accumulated
            // string does not already contain it, so a teacher with several sections is listed
            // once.
            if (teacherEma.Trim() != "" && (!teacherEmail.Contains(teacherEma.Trim())))
            {
                // Each name is quoted and followed by ", ", and the address by ",". The trailing
                // separators are removed once the loop ends.
                teacherString = teacherString + "\"" + teacher + "\", ";
                teacherEmail = teacherEmail + teacherEma + ",";
            }
        }

        // With no usable address, every input and the send button are disabled. The dialog still
        // opens, with an empty teacher label.
        if (teacherEmail == "")
        {
            txt_reply_to_address.Enabled = false;
            txt_email_subject.Enabled = false;
            txt_email_body.Enabled = false;
            btn_send_email_teachers.Enabled = false;

            txt_cc.Enabled = false;
            txt_bcc.Enabled = false;
        }
        else
        {
            // Removes the two-character ", " after the last name, and below the single "," after
            // the last address.
            teacherString = teacherString.Remove(teacherString.Length - 2, 2);
            lbl_teachers_data.Text = teacherString;

            teacherEmail = teacherEmail.Remove(teacherEmail.Length - 1, 1);
            hdn_email_to.Value = teacherEmail;


            txt_reply_to_address.Enabled = true;
            txt_email_subject.Enabled = true;
            txt_email_body.Enabled = true;
            btn_send_email_teachers.Enabled = true;

            txt_cc.Enabled = true;
            txt_bcc.Enabled = true;

            // The subject defaults to the student's full name, taken from the first result row.
            txt_email_subject.Text = currentTeachers.Rows[0]["FullName"].ToString();
        }

        mpe_email_teachers.Show();
	}
	#endregion

	#region GetCurrentTermInfo
	/// <summary>
	/// Returns the terms whose start and end dates include today, from the term-date table for this
	/// year and building, in ascending term code order. Full_Year and Other are excluded, so a day
	/// covered only by those terms, or by none, gives an empty table.
	/// </summary>
	protected DataTable GetCurrentTermInfo()
	{
		string sysTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_TermDates");
		string staticTermTable = "Static_Terms";
		// Today is built as month/day/year without zero padding, so 5 March 2024 becomes
		// "3/5/2024" before ReformatDateForMySQL converts it.
		string todayDate = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();

		DataTable table = DataAccess.RunSqlQuerywithDataTable("SELECT td.TermCode AS CurrentTermCode, " +
                                                                    "DATE_FORMAT(td.StartDate, '%m/%d/%Y') AS CurrentTermStartDate, " +
                                                                    "DATE_FORMAT(td.EndDate, '%m/%d/%Y') AS CurrentTermEndDate " +
                                                                    "FROM " + sysTable + " td JOIN " + staticTermTable + " s ON td.TermCode = s.TermCode " +
                                                                    "WHERE td.StartDate <= '" + Common_thread_safe.ReformatDateForMySQL(todayDate) + "' AND td.EndDate >= '" + Common_thread_safe.ReformatDateForMySQL(todayDate) + "' " +
                                                                    "AND td.TermCode NOT IN (" + (((Int16)terms.Full_Year).ToString()) + "," + (((Int16)terms.Other).ToString()) + ") " +
                                                                    "ORDER BY td.TermCode ASC;");

		return table;
	}
	#endregion

	#region GetCurrentTermList
	/// <summary>
	/// Maps a term code to a fixed comma-separated list of term codes, ready for an SQL IN clause.
	/// Summer maps to its own code alone. Any code not listed returns an empty string.
	/// </summary>
	protected string GetCurrentTermList(int current_term_code)
	{
		string currentTermList = "";

		switch (current_term_code)
		{
			case (int)terms.Full_Year:
			case (int)terms.Other:
				currentTermList = "1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,35";
				break;
			case (int)terms.Sem1:
				currentTermList = "1,2,4,5,8,9,11,12,13,17";
				break;
			case (int)terms.Sem2:
				currentTermList = "1,3,6,7,9,10,14,15,16,17";
				break;
			case (int)terms.Qtr1:
				currentTermList = "1,2,4,8,11,12,17";
				break;
			case (int)terms.Qtr2:
				currentTermList = "1,2,5,8,9,12,13,17";
				break;
			case (int)terms.Qtr3:
				currentTermList = "1,3,6,9,10,14,15,17";
				break;
			case (int)terms.Qtr4:
				currentTermList = "1,3,7,10,15,16,17";
				break;
			case (int)terms.Tri1:
				currentTermList = "1,2,4,5,8,11,12,17";
				break;
			case (int)terms.Tri2:
				currentTermList = "1,2,3,5,6,9,13,14,17";
				break;
			case (int)terms.Tri3:
				currentTermList = "1,3,6,7,10,15,16,17";
				break;
			case (int)terms.Hex1:
				currentTermList = "1,2,4,8,11,17";
				break;
			case (int)terms.Hex2:
				currentTermList = "1,2,4,5,8,12,17";
				break;
			case (int)terms.Hex3:
				currentTermList = "1,2,5,9,13,17";
				break;
			case (int)terms.Hex4:
				currentTermList = "1,3,6,9,14,17";
				break;
			case (int)terms.Hex5:
				currentTermList = "1,3,6,7,10,15,17";
				break;
			case (int)terms.Hex6:
				currentTermList = "1,3,7,10,16,17";
				break;
            case (int)terms.Summer:
                currentTermList = Convert.ToString((int)terms.Summer);   // just the Summer if selected in ddl_DisplayTerm.
                break;
            default:
                currentTermList = "";
                break;
        }

		return currentTermList;
	}
	#endregion

	/// <summary>
	/// Maps a term code to a semester position of 1 or 2. Full_Year and Other fall in position 2
	/// with the second-half terms, and Grades gives 3. For example, Qtr2 gives 1 and Qtr3 gives 2.
	/// Unknown codes fall back to 1.
	/// </summary>
	protected int FigureSemFromTerm(int term)
	{
		int sem = 1;

		switch (term)
		{
			case (int)terms.Sem1:
			case (int)terms.Qtr1:
			case (int)terms.Qtr2:
			case (int)terms.Tri1:
			case (int)terms.Tri2:
			case (int)terms.Hex1:
			case (int)terms.Hex2:
			case (int)terms.Hex3:
				sem = 1;
				break;
			case (int)terms.Full_Year:
			case (int)terms.Sem2:
			case (int)terms.Qtr3:
			case (int)terms.Qtr4:
			case (int)terms.Tri3:
			case (int)terms.Hex4:
			case (int)terms.Hex5:
			case (int)terms.Hex6:
			case (int)terms.Other:
				sem = 2;
				break;
			case (int)terms.Grades:
				sem = 3;
				break;
            default:
				sem = 1;
				break;
		}

		return sem;
	}

	/// <summary>
	/// Maps a term code to a trimester position from 1 to 3, with Grades giving 4. For example,
	/// Hex3 gives 2 and Hex5 gives 3. Full_Year and Other give 3, and unknown codes give 1.
	/// </summary>
	protected int FigureTriFromTerm(int term)
	{
		int tri = 1;

		switch(term)
		{
			case (int)terms.Sem1:
			case (int)terms.Qtr1:
			case (int)terms.Qtr2:
			case (int)terms.Tri1:
			case (int)terms.Hex1:
			case (int)terms.Hex2:
				tri = 1;
				break;
			case (int)terms.Sem2:
			case (int)terms.Qtr3:
			case (int)terms.Tri2:
			case (int)terms.Hex3:
			case (int)terms.Hex4:
				tri = 2;
				break;
			case (int)terms.Full_Year:
			case (int)terms.Qtr4:
            case (int)terms.Tri3:
			case (int)terms.Hex5:
			case (int)terms.Hex6:
			case (int)terms.Other:
                tri = 3;
				break;
			case (int)terms.Grades:
				tri = 4;
				break;
            default:
				tri = 1;
				break;
		}

		return tri;
	}

	/// <summary>
	/// Maps a term code to a quarter position from 1 to 4, with Grades giving 5. For example, Tri2
	/// gives 2 and Sem2 gives 3, the same as Qtr3. Full_Year and Other give 4, and unknown codes
	/// give 1.
	/// </summary>
	protected int FigureQtrFromTerm(int term)
	{
		int qtr = 1;

		switch(term)
		{
			case (int)terms.Sem1:
			case (int)terms.Qtr1:
			case (int)terms.Tri1:
			case (int)terms.Hex1:
			case (int)terms.Hex2:
				qtr = 1;
				break;
			case (int)terms.Qtr2:
			case (int)terms.Tri2:
			case (int)terms.Hex3:
				qtr = 2;
				break;
			case (int)terms.Sem2:
			case (int)terms.Qtr3:
			case (int)terms.Tri3:
			case (int)terms.Hex4:
			case (int)terms.Hex5:
				qtr = 3;
				break;
			case (int)terms.Full_Year:
			case (int)terms.Qtr4:
			case (int)terms.Hex6:
			case (int)terms.Other:
				qtr = 4;
				break;
			case (int)terms.Grades:
				qtr = 5;
				break;
            default:
				qtr = 1;
				break;
		}

		return qtr;
	}

	/// <summary>
	/// Maps a term code to a hextamester position from 1 to 6, with Grades giving 7. For example,
	/// Qtr3 gives 4 and Tri3 gives 5. Full_Year and Other give 6, and unknown codes give 1.
	/// </summary>
	protected int FigureHexFromTerm(int term)
	{
		int hex = 1;

		switch(term)
		{
			case (int)terms.Sem1:
			case (int)terms.Qtr1:
			case (int)terms.Tri1:
			case (int)terms.Hex1:
				hex = 1;
				break;
			case (int)terms.Qtr2:
			case (int)terms.Hex2:
				hex = 2;
				break;
			case (int)terms.Tri2:
			case (int)terms.Hex3:
				hex = 3;
				break;
			case (int)terms.Sem2:
			case (int)terms.Qtr3:
			case (int)terms.Hex4:
				hex = 4;
				break;
			case (int)terms.Qtr4:
			case (int)terms.Tri3:
			case (int)terms.Hex5:
				hex = 5;
				break;
			case (int)terms.Full_Year:
			case (int)terms.Hex6:
            case (int)terms.Other:
				hex = 6;
				break;
			case (int)terms.Grades:
				hex = 7;
				break;
            default:
				hex = 1;
				break;
		}

		return hex;
	}





	/// <summary>
	/// Moves to the previous student in the unfiltered student list, wrapping from the first
	/// student to the last. If the current student is not in the list, the index stays 0, so the
	/// last student is chosen.
	/// </summary>
	protected void btn_previous_student_Click(object sender, EventArgs e)
	{
		DataTable students_table = LoadStudents("", "");

		ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

		int lastStudent = students_table.Rows.Count - 1;
		int selectedStudent = 0;
		string currentStuID = "";
		for (int i = 0; i < students_table.Rows.Count; i++)
		{
			currentStuID = students_table.Rows[i]["StudentID"].ToString();

			if (pStuIDNum == currentStuID)
			{
				selectedStudent = i;
				break;
			}
		}

		string prevStudentID = "";
		if (selectedStudent == 0)
		{
			prevStudentID = students_table.Rows[lastStudent]["StudentID"].ToString();
		}
		else
		{
			prevStudentID = students_table.Rows[selectedStudent - 1]["StudentID"].ToString();
		}

		// The empty-row counter is reset so the next student's grid starts with no added blank
		// rows counted.
		hdn_empty_row_counter.Value = "0";

		wc_students.SelectedValue = prevStudentID;
		// The dropdown and the session are both set to the new student before ChangingStudents
		// loads that student's data.
		Session["studentID"] = prevStudentID;
		ChangingStudents(prevStudentID);
		wc_students.Focus();
	}

	/// <summary>
	/// Moves to the next student, wrapping from the last student to the first. If the current
	/// student is not found, the index stays 0, so the second student, or the only one, is chosen.
	/// </summary>
	protected void btn_next_student_Click(object sender, EventArgs e)
	{
		DataTable students_table = LoadStudents("", "");

		ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

		int lastStudent = students_table.Rows.Count - 1;
		int selectedStudent = 0;
		string currentStuID = "";
		for (int i = 0; i < students_table.Rows.Count; i++)
		{
			currentStuID = students_table.Rows[i]["StudentID"].ToString();

			if (pStuIDNum == currentStuID)
			{
				selectedStudent = i;
				break;
			}
		}

		string nextStudentID = "";
		if (selectedStudent == lastStudent)
		{
			nextStudentID = students_table.Rows[0]["StudentID"].ToString();
		}
		else
		{
			nextStudentID = students_table.Rows[selectedStudent + 1]["StudentID"].ToString();

		}

		hdn_empty_row_counter.Value = "0";

		wc_students.SelectedValue = nextStudentID;
		Session["studentID"] = nextStudentID;
		ChangingStudents(nextStudentID);
		wc_students.Focus();
	}

	#region BuildDisplayTerm
	/// <summary>
	/// Rebuilds the display-term dropdown for the current SortSchedulesBy mode: 0 for semesters, 1
	/// for trimesters, 2 for quarters, and any other value for hextamesters. Each mode's list
	/// starts with "Year", carrying the Grades code, and ends with "Summer".
	/// </summary>
	protected void BuildDisplayTerm()
	{
		if (ddl_DisplayTerm.Items.Count > 0)
		{
			ddl_DisplayTerm.Items.Clear();
		}

		DataTable DisplayTerm = new DataTable();

		DisplayTerm.Columns.Add("Value");
		DisplayTerm.Columns.Add("TermName");

		int sortSchedulesBy = Convert.ToInt16(SortSchedulesBy);

		if (sortSchedulesBy == 0) // Sort by Semesters
		{
			DisplayTerm.Rows.Add(((int)terms.Grades).ToString(), "Year");
			DisplayTerm.Rows.Add(((int)terms.Sem1).ToString(), "Sem1");
			DisplayTerm.Rows.Add(((int)terms.Sem2).ToString(), "Sem2");
            DisplayTerm.Rows.Add(((int)terms.Summer).ToString(), "Summer");
		}
		else if (sortSchedulesBy == 1) // Sort by Trimesters
		{
			DisplayTerm.Rows.Add(((int)terms.Grades).ToString(), "Year");
			DisplayTerm.Rows.Add(((int)terms.Tri1).ToString(), "Tri1");
			DisplayTerm.Rows.Add(((int)terms.Tri2).ToString(), "Tri2");
			DisplayTerm.Rows.Add(((int)terms.Tri3).ToString(), "Tri3");
            DisplayTerm.Rows.Add(((int)terms.Summer).ToString(), "Summer");
        }
		else if (sortSchedulesBy == 2) // Sort by Quarter
		{
			DisplayTerm.Rows.Add(((int)terms.Grades).ToString(), "Year");
			DisplayTerm.Rows.Add(((int)terms.Qtr1).ToString(), "Qtr1");
			DisplayTerm.Rows.Add(((int)terms.Qtr2).ToString(), "Qtr2");
			DisplayTerm.Rows.Add(((int)terms.Qtr3).ToString(), "Qtr3");
			DisplayTerm.Rows.Add(((int)terms.Qtr4).ToString(), "Qtr4");
			DisplayTerm.Rows.Add(((int)terms.Summer).ToString(), "Summer");
		}
		else // Sort by Hextamester
		{
			DisplayTerm.Rows.Add(((int)terms.Grades).ToString(), "Year");
			DisplayTerm.Rows.Add(((int)terms.Hex1).ToString(), "Hex1");
			DisplayTerm.Rows.Add(((int)terms.Hex2).ToString(), "Hex2");
			DisplayTerm.Rows.Add(((int)terms.Hex3).ToString(), "Hex3");
			DisplayTerm.Rows.Add(((int)terms.Hex4).ToString(), "Hex4");
			DisplayTerm.Rows.Add(((int)terms.Hex5).ToString(), "Hex5");
			DisplayTerm.Rows.Add(((int)terms.Hex6).ToString(), "Hex6");
            DisplayTerm.Rows.Add(((int)terms.Summer).ToString(), "Summer");
        }

		ddl_DisplayTerm.DataTextField = "TermName";
		ddl_DisplayTerm.DataValueField = "Value";
		ddl_DisplayTerm.DataSource = DisplayTerm;
		ddl_DisplayTerm.DataBind();

		if (ddl_DisplayTerm.Items.Contains(new ListItem(TermFilter.ToString())))
		{
			ddl_DisplayTerm.SelectedValue = TermFilter.ToString();
			
		}
		else
		{
			// When the saved filter is not matched, "Year" is selected and TermFilter is reset to
			// the Grades code, which removes any term filtering from the queries.
			ddl_DisplayTerm.SelectedIndex = 0;
			TermFilter = Convert.ToInt16(ddl_DisplayTerm.SelectedValue);
		}
	}
	#endregion

	#region BuildTermFilterExpression
	/// <summary>
	/// Returns an SQL fragment beginning with "AND" to append to a WHERE clause. Each case lists
	/// the term codes whose sections appear under the chosen term in the current sort mode, and
	/// also admits a NULL TermCode. For example, Qtr2 in quarter mode admits Qtr2, Tri2 and Hex3.
	/// Full_Year is in none of the lists, so full-year sections appear only when the fragment is
	/// empty.
	/// </summary>
	protected string BuildTermFilterExpression()
	{
		string TermFilterExpression = string.Empty;
		int sortSchedulesBy = Convert.ToInt16(SortSchedulesBy);

		if (sortSchedulesBy == 0) // Sort by Semesters
		{
			switch (TermFilter)
			{
				case (int)terms.Sem1:
					TermFilterExpression = "AND (cs.TermCode IS NULL OR cs.TermCode IN ('" + ((int)terms.Sem1).ToString() + "','" + ((int)terms.Qtr1).ToString() + "','" + ((int)terms.Qtr2).ToString() + "','" + ((int)terms.Tri1).ToString() + "','" + ((int)terms.Tri2).ToString() + "','" + ((int)terms.Hex1).ToString() + "','" + ((int)terms.Hex2).ToString() + "','" + ((int)terms.Hex3).ToString() + "'))";
					break;
				case (int)terms.Sem2:
					TermFilterExpression = "AND (cs.TermCode IS NULL OR cs.TermCode IN ('" + ((int)terms.Sem2).ToString() + "','" + ((int)terms.Qtr3).ToString() + "','" + ((int)terms.Qtr4).ToString() + "','" + ((int)terms.Tri3).ToString() + "','" + ((int)terms.Hex4).ToString() + "','" + ((int)terms.Hex5).ToString() + "','" + ((int)terms.Hex6).ToString() + "'))";
					break;
                case (int)terms.Summer:
                    TermFilterExpression = "AND (cs.TermCode IS NULL OR cs.TermCode IN ('" + ((int)terms.Summer).ToString() + "'))";
                    break;
                // Year, or a term that belongs to a different sort mode, gives an empty fragment,
                // so no term filter is applied.
                default:
					TermFilterExpression = "";
					break;
			}
		}
		else if (sortSchedulesBy == 1) // Sort by Trimesters
		{
			switch (TermFilter)
			{
				case (int)terms.Tri1:
					TermFilterExpression = "AND (cs.TermCode IS NULL OR cs.TermCode IN ('" + ((int)terms.Sem1).ToString() + "','" + ((int)terms.Qtr1).ToString() + "','" + ((int)terms.Qtr2).ToString() + "','" + ((int)terms.Tri1).ToString() + "','" + ((int)terms.Hex1).ToString() + "','" + ((int)terms.Hex2).ToString() + "'))";
					break;
				case (int)terms.Tri2:
					TermFilterExpression = "AND (cs.TermCode IS NULL OR cs.TermCode IN ('" + ((int)terms.Sem2).ToString() + "','" + ((int)terms.Qtr3).ToString() + "','" + ((int)terms.Tri2).ToString() + "','" + ((int)terms.Hex3).ToString() + "','" + ((int)terms.Hex4).ToString() + "'))";
					break;
				case (int)terms.Tri3:
					TermFilterExpression = "AND (cs.TermCode IS NULL OR cs.TermCode IN ('" + ((int)terms.Qtr4).ToString() + "','" + ((int)terms.Tri3).ToString() + "','" + ((int)terms.Hex5).ToString() + "','" + ((int)terms.Hex6).ToString() + "'))";
					break;
                case (int)terms.Summer:
                    TermFilterExpression = "AND (cs.TermCode IS NULL OR cs.TermCode IN ('" + ((int)terms.Summer).ToString() + "'))";
                    break;
                default:
					TermFilterExpression = "";
					break;
			}
		}
		else if (sortSchedulesBy == 2) // Sort by Quarter
		{
			switch (TermFilter)
			{
				case (int)terms.Qtr1:
					TermFilterExpression = "AND (cs.TermCode IS NULL OR cs.TermCode IN ('" + ((int)terms.Sem1).ToString() + "','" + ((int)terms.Qtr1).ToString() + "','" + ((int)terms.Tri1).ToString() + "','" + ((int)terms.Hex1).ToString() + "','" + ((int)terms.Hex2).ToString() + "'))";
					break;
				case (int)terms.Qtr2:
					TermFilterExpression = "AND (cs.TermCode IS NULL OR cs.TermCode IN ('" + ((int)terms.Qtr2).ToString() + "','" + ((int)terms.Tri2).ToString() + "','" + ((int)terms.Hex3).ToString() + "'))";
					break;
				case (int)terms.Qtr3:
					TermFilterExpression = "AND (cs.TermCode IS NULL OR cs.TermCode IN ('" + ((int)terms.Sem2).ToString() + "','" + ((int)terms.Qtr3).ToString() + "','" + ((int)terms.Tri3).ToString() + "','" + ((int)terms.Hex4).ToString() + "','" + ((int)terms.Hex5).ToString() + "'))";
					break;
				case (int)terms.Qtr4:
					TermFilterExpression = "AND (cs.TermCode IS NULL OR cs.TermCode IN ('" + ((int)terms.Qtr4).ToString() + "','" + ((int)terms.Hex6).ToString() + "'))";
					break;
				case (int)terms.Summer:
					TermFilterExpression = "AND (cs.TermCode IS NULL OR cs.TermCode IN ('" + ((int)terms.Summer).ToString() + "'))";
					break;
				default:
					TermFilterExpression = "";
					break;
			}
		}
		else // Sort by Hextamester
		{
			switch (TermFilter)
			{
				case (int)terms.Hex1:
					TermFilterExpression = "AND (cs.TermCode IS NULL OR cs.TermCode IN ('" + ((int)terms.Sem1).ToString() + "','" + ((int)terms.Hex1).ToString() + "','" + ((int)terms.Qtr1).ToString() + "','" + ((int)terms.Tri1).ToString() + "'))";
					break;
				case (int)terms.Hex2:
					TermFilterExpression = "AND (cs.TermCode IS NULL OR cs.TermCode IN ('" + ((int)terms.Hex2).ToString() + "','" + ((int)terms.Qtr2).ToString() + "'))";
					break;
				case (int)terms.Hex3:
					TermFilterExpression = "AND (cs.TermCode IS NULL OR cs.TermCode IN ('" + ((int)terms.Hex3).ToString() + "','" + ((int)terms.Tri2).ToString() + "'))";
					break;
				case (int)terms.Hex4:
					TermFilterExpression = "AND (cs.TermCode IS NULL OR cs.TermCode IN ('" + ((int)terms.Sem2).ToString() + "','" + ((int)terms.Hex4).ToString() + "','" + ((int)terms.Qtr3).ToString() + "'))";
					break;
				case (int)terms.Hex5:
					TermFilterExpression = "AND (cs.TermCode IS NULL OR cs.TermCode IN ('" + ((int)terms.Hex5).ToString() + "','" + ((int)terms.Qtr4).ToString() + "','" + ((int)terms.Tri3).ToString() + "'))";
					break;
				case (int)terms.Hex6:
                    TermFilterExpression = "AND (cs.TermCode IS NULL OR cs.TermCode IN ('" + ((int)terms.Hex6).ToString() + "'))";
					break;
                case (int)terms.Summer:
                    TermFilterExpression = "AND (cs.TermCode IS NULL OR cs.TermCode IN ('" + ((int)terms.Summer).ToString() + "'))";
                    break;
                default:
					TermFilterExpression = "";
					break;
			}
		}

		return TermFilterExpression;
	}
	#endregion

	#region ddl_DisplayTerm_SelectedIndexChanged
	protected void ddl_DisplayTerm_SelectedIndexChanged(object sender, EventArgs e)
	{
		// The dropdown value becomes the page-wide TermFilter that BuildTermFilterExpression and
		// LoadStudentSectionDetailsAndOverrides read.
		TermFilter = Convert.ToInt16(ddl_DisplayTerm.SelectedValue);

		// Save userpreferences
		Common.SavePreference(Convert.ToInt16(Session["schoolSpecsYear"]) + 1, "Schedules_DisplayTerms", TermFilter.ToString());

		// Runs after the preference is saved, so the grid reload uses the new TermFilter. The
		// preference is stored under schoolSpecsYear + 1, for example 2025 for a 2024 session
		// year.
		LoadStudentGrades();

		update_panel_data.Update();
		update_panel_gpa_calc.Update();
	}
	#endregion

	#region btn_override_Click
	protected void btn_override_Click(object sender, EventArgs e)
	{
		// The grid is bound on the server before the client script opens the override dialog, so
		// the dialog shows current rows.
		LoadStudentSectionDetailsAndOverrides();
		ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "OpenOverride", "<script language='javascript'>ShowOverride();</script>", false);
	}
	#endregion

	#region LoadStudentSectionDetailsAndOverrides
	/// <summary>
	/// Loads every schedule row of the selected student, with its section, course, term, teacher
	/// and override fields, filtered by TermFilter. It marks rows with custom dates, fills each
	/// row's program column, binds the override grid and refreshes its panel. It also returns the
	/// table.
	/// </summary>
	protected DataTable LoadStudentSectionDetailsAndOverrides()
	{
		string stuTable = SqlTableDefinitions.GetAYearTablename("Students");
		string stuGrades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
		string tableCourses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
		string tableCourseSections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
		string staticTermTable = "Static_Terms";
		string tableTeachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");

		int selectedStuID = Convert.ToInt32(pStuIDNum);
        Int16 schoolYear = Convert.ToInt16(Session["schoolSpecsYear"]);

        string TermFilterExpression = string.Empty;

	    // The Grades code means "Year", so no filter is added. Any other term adds the fragment
	    // plus a space, so it does not run into "ORDER BY".
	    if (TermFilter == (int)terms.Grades)
	    {
		    TermFilterExpression = "";
	    }
	    else
	    {
		    TermFilterExpression = BuildTermFilterExpression() + " ";
    	}

        string courseSortExpression = "SELECT sg.AutoSequenceID, sg.StuRefNum, ";
        // From 2021 the label starts with UserCourseID; for earlier years it starts with
        // CourseNum. The label reads "<id> <course name> <short term> P<period>", and a null
        // period shows as "P0".
        if (schoolYear >= 2021)
        {
            courseSortExpression = courseSortExpression + "CONCAT(c.UserCourseID, " +
            "' ', c.CourseName, ' ', cs2.TermCodeDescShort, ' P', CAST(IFNULL(cs.Period, 0) AS CHAR)) AS CourseSectionName "; 
        } else
        {
            courseSortExpression = courseSortExpression + "CONCAT(c.CourseNum, " +
            "' ', c.CourseName, ' ', cs2.TermCodeDescShort, ' P', CAST(IFNULL(cs.Period, 0) AS CHAR)) AS CourseSectionName ";
        }

        // StudentPrograms is selected as an empty placeholder column so the loop below can write a
        // value into each row.
        string sqlCommand = courseSortExpression + ", c.CourseName, c.Weight AS CourseCredits, cs.CourseNum, " +
                            "IFNULL(cs.SectionID, 0) AS SectionID, IFNULL(cs.TermCode, 0) AS TermCode, " +
                            "cs.Period, sg.CreditsAttemptedOverride, sg.CreditsEarnedOverride, " +
                            "sg.CollegeGradeEarned, sg.CollegeCreditEarned, sg.FromDate, sg.ToDate, " +
                            "sg.FromDate2, sg.ToDate2, '' AS StudentPrograms, t.Teacher " +
		    "FROM " + stuTable + " s JOIN " + stuGrades + " sg ON s.StuRefNum = sg.StuRefNum " +
			    "LEFT JOIN " + tableCourseSections + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections " +
			    "LEFT JOIN " + tableCourses + " c ON c.CourseNum = cs.CourseNum JOIN " + staticTermTable + " cs2 ON cs2.TermCode = cs.TermCode " +
			    "LEFT JOIN " + tableTeachers + " t ON cs.Teacher = t.TeacherNumber " +
		    "WHERE s.StudentID = " + selectedStuID + " AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " + TermFilterExpression +
		    "ORDER BY cs.TermCode ASC, cs.Period ASC, t.Teacher ASC;";

		DataTable table = DataAccess.RunSqlQuerywithDataTable(sqlCommand);

		for (int i = 0; i < table.Rows.Count; i++)
		{
			string fromDate = table.Rows[i]["FromDate"].ToString();
			string toDate = table.Rows[i]["ToDate"].ToString();

			// If FromDate and ToDate are both not null, then indicate the term boundary changes
			if ((fromDate != "") && (toDate != ""))
			{
				// "**" marks sections whose row has both FromDate and ToDate set.
				table.Rows[i]["CourseSectionName"] = table.Rows[i]["CourseSectionName"] + "**";
			}

			string stuRefNum = table.Rows[i]["StuRefNum"].ToString();
			string courseNum = table.Rows[i]["CourseNum"].ToString();
			string sectionID = table.Rows[i]["SectionID"].ToString();

			// Runs one extra query per row through GetStudentProgramsForSection, so the cost grows
			// with the number of sections.
			table.Rows[i]["StudentPrograms"] = GetStudentProgramsForSection(stuRefNum, courseNum, sectionID);

		}

		gv_student_section_details_and_overrides.DataSource = table;
		gv_student_section_details_and_overrides.DataBind();

		// Calls ChangingStudents with the same student, so the rest of the page is reloaded for
		// that student after this grid is bound.
		ChangingStudents(selectedStuID.ToString());

		update_panel_student_section_details_and_overrides.Update();

		return table;
	}
	#endregion

	#region GetStudentProgramsForSection
	/// <summary>
	/// Returns "None", the single program code, or "Multiple", based on how many
	/// studentSectionPrograms rows match the student's section in this school year. It can restrict
	/// those rows to the section's own program codes and, from 2026, to the current building.
	/// </summary>
	protected string GetStudentProgramsForSection(string stu_ref_num, string course_num, string section_id)
	{
		string rStudentPrograms = "";
		string studentPrograms = "studentSectionPrograms";
		Int16 schoolYear = Convert.ToInt16(Session["schoolSpecsYear"]);
		// For example, a 2019 school year gives "1920".
		string selectedYear = String.Format("{0:00}{1:00}", schoolYear % 100, (schoolYear + 1) % 100);   // 1516 example!
		Int16 building_number = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());

        string extraWhere = "";
		string lstPnames = "";

		string lstPcodes = "";

		// Fills lstPcodes and lstPnames through out parameters. Only lstPcodes is used here, as
		// ready-made IN-list text.
		ralvobex_wi.LoadProgramsForOneCourseSection(course_num, section_id, selectedYear, building_number, conn, out lstPcodes, out lstPnames);

		// With no program codes for the section, no ProgramCode restriction is added, and every
		// program row for the section counts.
		if (lstPcodes.Length > 0)
		{
			extraWhere = " AND ProgramCode IN (" + lstPcodes + ")";
		}

        string extraWhere2 = "";

        if (schoolYear >= 2026)
        {
            extraWhere2 = " AND DbBuildingNumber = " + building_number;
        }

        DataTable table = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + studentPrograms +
															" WHERE YearAsOfFall = " + schoolYear + " AND StuRefNum = " + stu_ref_num + " AND CourseNum = " + course_num + " AND SectionID = " + section_id + extraWhere2 + extraWhere + ";");

		if (table.Rows.Count == 0)
		{
			rStudentPrograms = "None";
		}
		else if (table.Rows.Count == 1)
		{
			rStudentPrograms = table.Rows[0]["ProgramCode"].ToString();
		}
		else
		{
			rStudentPrograms = "Multiple";
		}

		return rStudentPrograms;
	}
	#endregion

	#region rcb_programs_OnDataBound
	/// <summary>
	/// Left empty, so data binding of the programs combo box triggers no extra work.
	/// </summary>
	protected void rcb_programs_OnDataBound(object sender, EventArgs e)
	{
	}
	#endregion

	#region rcb_programs_ItemChecked
	/// <summary>
	/// Left empty, so checking an item in the programs combo box has no server-side effect.
	/// </summary>
	protected void rcb_programs_ItemChecked(object sender, EventArgs e)
	{

	}
	#endregion



}
