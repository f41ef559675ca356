/*
 * Builds the report card output for one request: it can email each student's stored HTML report
 * card to the contacts, and optionally to the students, and then writes a PDF that it streams back
 * to the browser. PrintPDF first reads every option from the page controls. It then runs the email
 * pass, which writes ContactEmailSent, Reason and the student send flags into the DataTables.
 * After that it draws the PDF from those same rows, so the email pass has to finish first: only
 * students whose contacts were not emailed get a printed card. Layout works with one running
 * offset, wheight, measured in points down from the top of the page; every printed row adds
 * blankLines and turns that offset into a text box with page.GetTop. When emailing, the method
 * finally writes an HTML send log, clears this user's rows from the temporary email table, streams
 * the temp PDF and deletes it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;
using Telerik.Web.UI;
using System.Net.Mail;
using GalmeNia;

using PrireTia;
using BririVio;

using System.IO;

using iTextSharp.text;
using iTextSharp.text.pdf;

using TelmeLio;
using ZENRETIXConstants;

/// <summary>
/// 
/// IF you make updates to this file include it in all updates to 10th-12th Grade. Feb 2011
/// </summary>
public partial class report_cards : System.Web.UI.Page
{
    /// <summary>
    /// Expects ds_results.Tables[0] to hold one row per student and contact pair, with the contact,
    /// student, GPA, grade and HTML columns named below. Attendance and the three course line
    /// blocks come from the tables indexed through the DataTables enum. On the success path the
    /// method finishes with Response.End, so callers should not expect to do more work after it
    /// returns.
    /// </summary>
    protected void PrintPDF(DataSet ds_results)
    {
        // The session must hold a CurrentUserSettings under "currUserObject". If it does not, the
        // cast yields null and reading UserName throws before any output is made.
        CurrentUserSettings uso = (CurrentUserSettings)Session["currUserObject"];
        string user_name = uso.UserName;
        // Building name and number are used only in the email log header and the sender display
        // name; the number is later padded to three digits with leading zeros and also parsed as
        // an Int16.
        string selected_building_name = Lic_Specs.CurrentBuildingSpecs().lic_Name;
        string selected_building = Lic_Specs.CurrentBuildingSpecs().lic_Number;

        // The flags are read by position, so the checkbox list order matters: item 0 turns on the
        // cumulative GPA column (320-360), item 1 the term GPA column (240-280) and item 2 the
        // year GPA column (360-400). Reordering the list items silently swaps which columns print.
        bool cum_gpa = cbl_gpa.Items[0].Selected;
        bool term_gpa = cbl_gpa.Items[1].Selected;
        bool year_gpa = cbl_gpa.Items[2].Selected;

        // Also positional: item 0 prints "Rank" on the third card row, item 1 allows the honor
        // roll sentence, and item 2 prints the graduation credits column at 280-320.
        bool rank = cbl_include.Items[0].Selected;
        bool honor_roll = cbl_include.Items[1].Selected;
        bool grad_credits = cbl_include.Items[2].Selected;

        // Item 0 turns the attendance grid on at all. Items 1 and 2 choose which attendance rows
        // fill the grid. With item 1 set the absences split into the "Abs Un" and "Abs Ex" rows.
        // With item 2 set the tardies split into "Tdy Un" and "Tdy Ex". See the attendance
        // sections below for the full combinations.
        bool attendance = cbl_attendance.Items[0].Selected;
        bool unexcused_tardy = cbl_attendance.Items[1].Selected;
        bool unexcused_absences = cbl_attendance.Items[2].Selected;

        // Decides whether the email pass, the email summary pages and the external communication
        // log run at all.
        bool email = cb_email.Checked;
        // Used only as the base for the leading of the school year and date header texts, which
        // gives 1.2 * 9 = 10.8 points, whatever font size is chosen.
        int title = 9;

        // Each value is parsed with Convert.ToInt32, so a selection that is not numeric throws
        // FormatException before the PDF is created.
        int form_height = Convert.ToInt32(rbl_form_height.SelectedValue);
        int fontsize = Convert.ToInt32(ddl_font_size.SelectedValue);
        int linespacingsize = Convert.ToInt32(ddl_line_spacing.SelectedValue);

        // Indexed directly by the student's grade level (0 through 12) in the footer. A
        // StudentGrade outside that range throws IndexOutOfRangeException when the per-grade
        // comment is looked up.
        bool[] honor_roll_print = new bool[13];
        honor_roll_print[0] = cb_grade_0.Checked;
        honor_roll_print[1] = cb_grade_1.Checked;
        honor_roll_print[2] = cb_grade_2.Checked;
        honor_roll_print[3] = cb_grade_3.Checked;
        honor_roll_print[4] = cb_grade_4.Checked;
        honor_roll_print[5] = cb_grade_5.Checked;
        honor_roll_print[6] = cb_grade_6.Checked;
        honor_roll_print[7] = cb_grade_7.Checked;
        honor_roll_print[8] = cb_grade_8.Checked;
        honor_roll_print[9] = cb_grade_9.Checked;
        honor_roll_print[10] = cb_grade_10.Checked;
        honor_roll_print[11] = cb_grade_11.Checked;
        honor_roll_print[12] = cb_grade_12.Checked;
        // When checked, comment_all is printed in the footer of every student's card, on top of
        // any per-grade comment.
        bool honor_roll_print_k = cb_grade_all.Checked;

        // Per-grade footer messages, with the same 0-12 indexing as honor_roll_print. A message
        // prints only when both the grade's checkbox is set and its trimmed text is not empty.
        string[] comment = new string[13];
        comment[0] = txt_message_grade_0.Text;
        comment[1] = txt_message_grade_1.Text;
        comment[2] = txt_message_grade_2.Text;
        comment[3] = txt_message_grade_3.Text;
        comment[4] = txt_message_grade_4.Text;
        comment[5] = txt_message_grade_5.Text;
        comment[6] = txt_message_grade_6.Text;
        comment[7] = txt_message_grade_7.Text;
        comment[8] = txt_message_grade_8.Text;
        comment[9] = txt_message_grade_9.Text;
        comment[10] = txt_message_grade_10.Text;
        comment[11] = txt_message_grade_11.Text;
        comment[12] = txt_message_grade_12.Text;
        // The message printed for all grades, used only when cb_grade_all is checked and the
        // trimmed text is not empty.
        string comment_all = txt_message_grade_all.Text;

        #region set up pdf doc

        // setup the pdf heading and file name
        string school = Lic_Specs.CurrentBuildingSpecs().lic_Name;
        // The format is city, one space, state, two spaces, zip. It appears only in the headings
        // of the email summary pages.
        string city = Lic_Specs.CurrentBuildingSpecs().lic_City + " " + Lic_Specs.CurrentBuildingSpecs().lic_State + "  " + Lic_Specs.CurrentBuildingSpecs().lic_Zip;
        // Builds the school year label from the session year: a stored year N becomes "N-(N+1)".
        // The same label goes into the summary headings and the email log.
        string year = Convert.ToInt32(Session["schoolSpecsYear"]).ToString() + "-" + (Convert.ToInt32(Session["schoolSpecsYear"]) + 1).ToString();
        // Month and day are not zero-padded, so single-digit values print as one character in the
        // M/D/YYYY summary heading.
        string today = System.DateTime.Now.Date.Month.ToString() + "/" + System.DateTime.Now.Date.Day.ToString() + "/" + System.DateTime.Now.Date.Year.ToString();
        // Only the download name sent in the content-disposition header; the bytes are written to
        // the temp file below.
        string file_name = "Report_Cards.pdf";

        // setup the pdf document on the page and the file path for the generated pdf
        Document document = new Document(PageSize.LETTER /*portrait*/ ); // letter
        // GetTempFileName creates a unique empty file on disk. Both the success path and the
        // no-results path delete it after use.
        string pdf_file_name = Path.GetTempFileName();

        // setup a pdf writer to make the document and name the file
        FileStream output_file_stream = new FileStream(pdf_file_name, FileMode.Create);
        // GetInstance ties the writer to both the document and the file stream. Nothing can be
        // added until document.Open is called, and document.Close later flushes the PDF into the
        // temp file.
        PdfWriter writer = PdfWriter.GetInstance(document, output_file_stream);

        // open the pdf document
        document.Open();

        // set the size of the page
        Rectangle page = document.PageSize;

        // setup content byte, leading and position factors
        PdfContentByte cb = writer.DirectContent;
        // Multiplied by a font size to get the leading passed to AddToCanvas. For example, a
        // 15-point header font gives 1.2 * 15 = 18 points between wrapped lines.
        float fixed_leading = 1.2f;
        // y_position_begin is the lower edge and y_position_end the upper edge of the text box for
        // the current row. Both are recomputed from wheight before each row is drawn.
        float y_position_begin = 0;

        // setup the end position of the current line
        float y_position_end = 0;

        // setup the font directory
        FontFactory.RegisterDirectory(Server.MapPath("fonts/"));

        // initilize the current student number (uses student number here but need to swap to student reference number later)
        string current_student = "";
        // Despite its name, this is reused as a scratch string for nearly every piece of text
        // drawn on a card: labels, names, grades and comments.
        string schoolname = "";

        // setup the page heights
        float start = page.GetTop(0);
        // On a letter page GetTop(0) is 792 points, so mid is 396. Half-page mode uses this
        // midpoint to fit two cards on one sheet.
        float mid = start / 2;
        // Cards start 42 points below the top unless space for a form is reserved below.
        float printheightstart = 42;

        // ******** space for form here
        if (rbl_form_height.SelectedValue != "2")
        {
            // The client number decides whether the extra block is reserved at the top. The two
            // listed numbers keep the plain 42-point start; every other client adds 136.8 points.
            int iXKey = Lic_Specs.GetClientNumAsLong();
            switch (iXKey)
            {
                case 1522:
                case 2224:
                    break;
                default:
                    float fSize = 136.8f;  // 1.9f * 72, or 1.9 inches times 72 points per inch.
                    // With the reserve, printing starts 42 + 136.8 = 178.8 points below the top of
                    // the page.
                    printheightstart = printheightstart + fSize;
                    break;
            }
        }

        // wheight is the running distance from the top of the page, in points. Each printed row
        // adds blankLines to it, and the page break, half-page and footer logic all compare it
        // against footerend.
        float wheight = printheightstart;
        // In full-page mode the card may run to 792 - 11 = 781 points from the top. Course lines
        // force a new page once wheight passes footerend - 50 = 731.
        float footerend = start - 11;
        // Set once the header font size is known. It is the vertical step between card rows.
        float blankLines = 0;

        if (rbl_form_height.SelectedValue == "2")
        {
            // Half-page mode ends the first card at 396 - 11 = 385 points so it stays in the top
            // half. The counter logic at the end of each card moves footerend between this value
            // and the full-page value.
            footerend = mid - 11;
        }
        #endregion

        #region setup table names

        // setup tables based on selected email type
        string table_front = "";
        // table_end is also the prefix of the attendance column names, such as "Qtr" + 1 giving
        // "Qtr1". table_front is the short label printed over each attendance column and in the
        // term GPA label.
        string table_end = "";
        // Number of term columns in the attendance grid, taken from the selected term of the
        // chosen period type.
        int extra_attendance_fields = 0;
        // X coordinate of the first attendance column. Each column is 25 points wide, and each
        // row's label sits in the 30 points just to its left.
        float move_start_print = 0;

        // setup the table names based on the selected grading period
        switch (ddl_term_types.SelectedValue)
        {
            // Quarters: the term count is the selected value minus 3. A selected value of 5, for
            // example, gives two columns, Q1 at 460-485 and Q2 at 485-510, with Tot at 510-535.
            case "4": // quarters
                table_front = "Q";
                table_end = "Qtr";
                extra_attendance_fields = Convert.ToInt16(rbl_Quarters.SelectedValue) - 3;
                move_start_print = 460;
                break;
            // Semesters subtract 1 from the selected value and start at 485, 25 points further
            // right than quarters because there are fewer columns.
            case "2": // semesters
                table_front = "S";
                table_end = "Sem";
                extra_attendance_fields = Convert.ToInt16(rbl_Semesters.SelectedValue) - 1;
                move_start_print = 485;
                break;
            // Trimesters subtract 7 from the selected value and start at 460.
            case "8": // trimesters
                table_front = "T";
                table_end = "Tri";
                extra_attendance_fields = Convert.ToInt16(rbl_Trimesters.SelectedValue) - 7;
                move_start_print = 460;
                break;
            // This period type subtracts 10 from the selected value and starts at 435, the
            // leftmost start, leaving room for more columns.
            case "11": // weeks
                table_front = "H";
                table_end = "Hex";
                extra_attendance_fields = Convert.ToInt16(rbl_Weeks.SelectedValue) - 10;
                move_start_print = 435;
                break;
            // Summer subtracts 34 from the selected value. Because table_end becomes "Summer", the
            // attendance grid reads the single "Summer" column for every term position instead of
            // a numbered column.
            case "35":
                table_front = "Sm";
                table_end = "Summer";
                extra_attendance_fields = Convert.ToInt16(rbl_summer.SelectedValue) - 34;
                move_start_print = 460;
                break;
        }
        // figure out the grade level font and size
        int head_font_size = Convert.ToInt16(ddl_font_size.SelectedValue) + 7;
        // The row step grows with the header size and the line spacing index. For example, size 15
        // with index 0 gives 15 * 1.3 * 2 / 2 = 19.5 points, and index 1 gives 15 * 1.3 * 3 / 2 =
        // 29.25 points.
        blankLines = (head_font_size * 1.3f * (ddl_line_spacing.SelectedIndex + 2)) / 2;

        #endregion

        #region initialize tables

        // The email pass writes ContactEmailSent and Reason into these rows, and the PDF pass
        // reads ContactEmailSent back with Convert.ToBoolean. That column therefore needs a
        // non-null value even when no email is sent, because DBNull makes the conversion throw.
        DataTable _dtStudents = ds_results.Tables[0];
        // Stays empty unless student emailing is on. It is then replaced by a distinct copy that
        // holds the student send results.
        DataTable _dtStudentsEmail = new DataTable();

        #endregion

        // With no rows the else branch at the end only alerts the user, closes the document and
        // deletes the temp file.
        if (_dtStudents.Rows.Count > 0)
        {
            #region setup variables and data tables

            // Counts of messages sent successfully. They appear in the summary page headings.
            int parentEmails = 0;
            int studentEmails = 0;

            // declare some strings for emailing
            string strError = "", strSubject = "", strReplyTo = "", strFrom = "", strCC = "", strBCC = "";
            // Filled only when a message with an attachment is actually built. The email log lists
            // them, or "None." when both stay empty.
            string attachmentOneName = "", attachmentTwoName = "";

            // setup some variables for the intial size of the emails to make sure they are all not too large, large emails seem to cause an error when the execution time limit is too small
            float allowedSize = 20000000, fileSize = 0;
            #endregion
            
            #region Build/Send Emails

            /* ****************************************************** */
            /* ************************ Email *********************** */
            /* ****************************************************** */

            if (email)
            {
                #region Send to Parents

                // initialize a connection to the smtp server to save some time (if not already initialized)
                // in some cases it appears that make connection is what consumes the most time when sending emails
                SmtpClient smtpClient = null;

                // declare a counter for the number of emails sent before making a new connection
                Int16 intSmtpClientCount = 0;

                // get email relevant options

                // reply to email, make sure the reply to email is of a proper form right now there is some validation that the field is not empty
                strReplyTo = txt_reply_to.Text;

                // The reply-to address is saved as a preference before any message is sent, so it
                // is kept even if sending later fails.
                Common.SavePreference("ReportCards_ReplyTo", strReplyTo);

                // Both fields may hold several comma-separated addresses. They are applied to
                // every contact message but never to student messages.
                strCC = txt_cc.Text;
                strBCC = txt_bcc.Text;
                
                // import the subject
                strSubject = "Report Card";

                // call it html
                bool isBodyHtml = true;

                // figure out the message to be attached to the email
                string body = rad_editor_email_body.Content;

                // The body is stored as the saved report message for this building for every
                // selection mode except "R". A body over 5,000,000 UTF-8 bytes is not saved and
                // triggers an alert, but sending still goes ahead with that body.
                if (rbl_select.SelectedValue != "R")
                {
                    //enforce database size constraints
                    if (System.Text.Encoding.UTF8.GetByteCount(body) > 5000000)
                    {
                        // Registered with the ScriptManager, so the alert appears when the page
                        // renders. Because the method ends the response with a file download on
                        // success, the user may not see this alert.
                        ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "Message Too Large",
                                                "<script language='javascript'>" +
                                                "alert('The Message is too large to be saved in the database.');" +
                                                "</script>", false);
                    }
                    else
                    {
                        // The message ID comes from the Print_Report_Cards member of the
                        // preferences enum, converted to Int16.
                        Email_reports_preferences.UpdateReportMessage(Lic_Specs.CurrentBuildingSpecs().lic_Number, Convert.ToInt16(Email_reports_preferences.Email_Report_IDs.Print_Report_Cards), body);
                    }
                }
                                
                // import the global email from email option from the
                strFrom = PrireTia.Common.LoadAdminSettings().Rows[0]["SendFromEmailAddress"].ToString();

                // If the admin setting is not a valid address, the user's reply-to address is used
                // as the sender instead.
                if (!Common_thread_safe.IsValidEmailAddress(strFrom))
                {
                    strFrom = strReplyTo;
                }

                // ContentLength is the posted size in bytes. Both uploads are added together
                // before the limit check.
                if (FileUpload1.HasFile)
                    fileSize += FileUpload1.PostedFile.ContentLength;

                if (FileUpload2.HasFile)
                    fileSize += FileUpload2.PostedFile.ContentLength;

                // Returning here skips everything after it: no mail is sent, and no PDF, log or
                // download is produced.
                if (fileSize > allowedSize)
                {
                    ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "Attachment(s) Too Large",
                                            "<script language='javascript'>" +
                                            "alert('The attachment(s) total size limit is 20MB.');" +
                                            "</script>", false);
                    return;
                }

                // Rows can repeat a student with a different contact, so one student may produce
                // several contact messages, one per row.
                for (int i = 0; i < _dtStudents.Rows.Count; i++)
                {
                    // Not used to pick the HTML; each row already carries its own ReportCardHTML
                    // column.
                    long studentID = Convert.ToInt64(_dtStudents.Rows[i]["StuRefNum"]);
                    string studentName = _dtStudents.Rows[i]["StudentName"].ToString();
                    string contactName = _dtStudents.Rows[i]["ContactName"].ToString();

                    // get contact email addresses
                    string emailAddress1 = _dtStudents.Rows[i]["ContactEmail1"].ToString();
                    string emailAddress2 = _dtStudents.Rows[i]["ContactEmail2"].ToString();
                    string emailAddress3 = _dtStudents.Rows[i]["ContactEmail3"].ToString();
                    string emailAddress4 = _dtStudents.Rows[i]["ContactEmail4"].ToString();
                    string emailAddress5 = _dtStudents.Rows[i]["ContactEmail5"].ToString();
                    string emailAddress6 = _dtStudents.Rows[i]["ContactEmail6"].ToString();
                    string emailAddress7 = _dtStudents.Rows[i]["ContactEmail7"].ToString();
                    string emailAddress8 = _dtStudents.Rows[i]["ContactEmail8"].ToString();

                    //If there are 1 - 8 emails in the email fields then continue
                    if (Common_thread_safe.IsValidEmailAddress(emailAddress1) ||
                        Common_thread_safe.IsValidEmailAddress(emailAddress2) ||
                        Common_thread_safe.IsValidEmailAddress(emailAddress3) ||
                        Common_thread_safe.IsValidEmailAddress(emailAddress4) ||
                        Common_thread_safe.IsValidEmailAddress(emailAddress5) ||
                        Common_thread_safe.IsValidEmailAddress(emailAddress6) ||
                        Common_thread_safe.IsValidEmailAddress(emailAddress7) ||
                        Common_thread_safe.IsValidEmailAddress(emailAddress8)
                    )
                    {

                        // The stored bytes are treated as ISO-8859-1, re-encoded to UTF-8, then
                        // decoded. Accented characters therefore keep their Latin-1 meaning. A
                        // null value in the column makes the byte[] cast throw.
                        byte[] emailBytes = (byte[])_dtStudents.Rows[i]["ReportCardHTML"];
                        emailBytes = Encoding.Convert(Encoding.GetEncoding("ISO-8859-1"), Encoding.UTF8, emailBytes);
                        string message = Encoding.UTF8.GetString(emailBytes);
                        // The signature is looked up once per message with a newly built
                        // connection for the current user.
                        int userId = CurrentUserSettings.GetCurrentUserSettings().UserID;
                        MySqlConnection cn = new MySqlConnection(DataAccess.ConnectionString());
                        string email_signature_office = Common_thread_safe.GetEmailSignatureOffice(userId, cn);

                        // The parts are joined as body, two newlines, the report card HTML, two
                        // HTML line breaks, then the office signature. Because the message is sent
                        // as HTML, the two newlines render only as white space.
                        string bodyMessage = body + "\n\n" + message + "<br><br>" + email_signature_office;

                        // Instantiate a new instance of MailMessage and add sender, recipient and content
                        MailMessage mail = new MailMessage();
                        // The display name depends on the building number, which must parse as an
                        // Int16.
                        mail.From = new MailAddress(strFrom, Common.GetSenderDisplayName(Convert.ToInt16(selected_building)));
                        // Replies go to the address the user typed, even when strFrom fell back to
                        // it above.
                        mail.ReplyToList.Add(strReplyTo);
                        mail.Subject = strSubject;
                        mail.Body = bodyMessage;
                        mail.IsBodyHtml = isBodyHtml;
                        mail.Priority = MailPriority.Normal;

                        // A check is done to make sure a file was entered.
                        if (FileUpload1.HasFile)
                        {
                            // Declare a stream for handling file input
                            attachmentOneName = Path.GetFileName(FileUpload1.PostedFile.FileName);
                            // Every message's attachment wraps the same upload stream. Resetting
                            // Position to 0 lets the next send read the file again from its start.
                            Attachment att = new Attachment(FileUpload1.FileContent, attachmentOneName);
                            mail.Attachments.Add(att);
                            FileUpload1.FileContent.Position = 0;
                        }

                        if (FileUpload2.HasFile)
                        {
                            // Declare a stream for handling file input
                            attachmentTwoName = Path.GetFileName(FileUpload2.PostedFile.FileName);
                            // Same pattern as the first upload: the shared stream is rewound after
                            // the attachment is attached.
                            Attachment att = new Attachment(FileUpload2.FileContent, attachmentTwoName);
                            mail.Attachments.Add(att);
                            FileUpload2.FileContent.Position = 0;
                        }

                        // Check for cc email addresses
                        if (strCC != "")
                        {
                            //add the multiple email addresses to an array ','
                            string[] arrEmailAddresses = strCC.Split(',');

                            //foreach email address in the array
                            foreach (var emailAddress in arrEmailAddresses)
                            {
                                string strEmail = emailAddress.ToString();  // collect the entry.

                                //validate email
                                if (Common_thread_safe.IsValidEmailAddress(strEmail.Trim()))
                                {
                                    mail.CC.Add(strEmail);
                                }
                            }
                        }

                        // Check for bcc email addresses
                        if (strBCC != "")
                        {
                            //add the multiple email addresses to an array ','
                            string[] arrEmailAddresses = strBCC.Split(',');

                            //foreach email address in the array
                            foreach (var emailAddress in arrEmailAddresses)
                            {
                                string strEmail = emailAddress.ToString();  // collect the entry.

                                //validate email
                                if (Common_thread_safe.IsValidEmailAddress(strEmail.Trim()))
                                {
                                    mail.Bcc.Add(strEmail);
                                }
                            }
                        }

                        // Every valid address among the eight becomes a To recipient, so all of
                        // one row's contacts share a single message.
                        if (Common_thread_safe.IsValidEmailAddress(emailAddress1)) mail.To.Add(emailAddress1);
                        if (Common_thread_safe.IsValidEmailAddress(emailAddress2)) mail.To.Add(emailAddress2);
                        if (Common_thread_safe.IsValidEmailAddress(emailAddress3)) mail.To.Add(emailAddress3);
                        if (Common_thread_safe.IsValidEmailAddress(emailAddress4)) mail.To.Add(emailAddress4);
                        if (Common_thread_safe.IsValidEmailAddress(emailAddress5)) mail.To.Add(emailAddress5);
                        if (Common_thread_safe.IsValidEmailAddress(emailAddress6)) mail.To.Add(emailAddress6);
                        if (Common_thread_safe.IsValidEmailAddress(emailAddress7)) mail.To.Add(emailAddress7);
                        if (Common_thread_safe.IsValidEmailAddress(emailAddress8)) mail.To.Add(emailAddress8);

                        // Create an instance of SmtpClient class to 
                        // specify the SMTP server for sending the email.
                        if (smtpClient == null) smtpClient = Common.New_SmtpClient();

                        // On success the row is marked sent, which keeps the student's card out of
                        // the PDF. The connection is recycled once the counter passes
                        // MAX_MESSAGES_PER_CONNECTION; with a limit of 50, for example, the 51st
                        // successful send disposes the client.
                        if (Common_thread_safe.SendEmail(mail, smtpClient, ref strError))
                        {
                            _dtStudents.Rows[i]["ContactEmailSent"] = 1;
                            parentEmails++;
                            intSmtpClientCount++;
                            if (intSmtpClientCount > Common_thread_safe.MAX_MESSAGES_PER_CONNECTION)
                            {
                                smtpClient.Dispose();
                                smtpClient = null;
                                intSmtpClientCount = 0;
                            }
                        }
                        else
                        {
                            // On failure the error text is stored for the log and the client is
                            // thrown away, so the next message opens a fresh connection.
                            // ContactEmailSent stays as loaded, so this student's card still
                            // prints.
                            _dtStudents.Rows[i]["Reason"] = strError;
                            smtpClient.Dispose();
                            smtpClient = null;
                            intSmtpClientCount = 0;
                        }
                    }
                    else
                    {
                        // Rows with no valid contact address are recorded with this reason and are
                        // not sent, so they fall through to the printed cards.
                        _dtStudents.Rows[i]["Reason"] = "(Invalid Contact email address)";
                    }
                }
                #endregion
                // Student emails are sent only in addition to contact emails; they are not a
                // separate mode.
                if (cb_email_student.Checked == true) // send to students
                {
                    #region Send to Students

                    // Produces one row per distinct combination of these columns, so a student
                    // repeated across contact rows is emailed once. The send flags and reasons are
                    // written into this copy, not into _dtStudents.
                    _dtStudentsEmail = Common_thread_safe.SelectDistinct(_dtStudents, "StuRefNum", "StudentName", "StudentEmail1", "StudentEmail2", "StudentEmailSent", "StudentReason");

                    for (int i = 0; i < _dtStudentsEmail.Rows.Count; i++)
                    {
                        long studentID = Convert.ToInt64(_dtStudentsEmail.Rows[i]["StuRefNum"]);
                        string studentName = _dtStudentsEmail.Rows[i]["StudentName"].ToString();

                        // get student email addresses
                        string emailAddressStudent1 = _dtStudentsEmail.Rows[i]["StudentEmail1"].ToString();
                        string emailAddressStudent2 = _dtStudentsEmail.Rows[i]["StudentEmail2"].ToString();

                        //If there are 1 - 2 emails in the email fields then continue
                        if (Common_thread_safe.IsValidEmailAddress(emailAddressStudent1) ||
                            Common_thread_safe.IsValidEmailAddress(emailAddressStudent2)
                        )
                        {
                            // The report card HTML is taken from the first matching student row in
                            // the full table, because the distinct copy carries no HTML column.
                            DataRow[] Result = _dtStudents.Select("StuRefNum=" + studentID.ToString());

                            if (Result.Length > 0)
                            {
                                // Decoded the same way as for contacts, from ISO-8859-1 bytes to a
                                // UTF-8 string.
                                byte[] emailBytes = (byte[])Result[0]["ReportCardHTML"];
                                emailBytes = Encoding.Convert(Encoding.GetEncoding("ISO-8859-1"), Encoding.UTF8, emailBytes);
                                string message = Encoding.UTF8.GetString(emailBytes);

                                int userId = CurrentUserSettings.GetCurrentUserSettings().UserID;
                                MySqlConnection cn = new MySqlConnection(DataAccess.ConnectionString());
                                string email_signature_office = Common_thread_safe.GetEmailSignatureOffice(userId, cn);

                                string bodyMessage = body + "\n\n" + message + "<br><br>" + email_signature_office;

                                // Instantiate a new instance of MailMessage and add sender, recipient and content
                                MailMessage mail = new MailMessage();
                                mail.From = new MailAddress(strFrom, Common.GetSenderDisplayName(Convert.ToInt16(selected_building)));
                                mail.ReplyToList.Add(strReplyTo);
                                mail.Subject = strSubject;
                                mail.Body = bodyMessage;
                                mail.IsBodyHtml = isBodyHtml;
                                mail.Priority = MailPriority.Normal;

                                // A check is done to make sure a file was entered.
                                if (FileUpload1.HasFile)
                                {
                                    // Declare a stream for handling file input
                                    attachmentOneName = Path.GetFileName(FileUpload1.PostedFile.FileName);
                                    Attachment att = new Attachment(FileUpload1.FileContent, attachmentOneName);
                                    mail.Attachments.Add(att);
                                    FileUpload1.FileContent.Position = 0;
                                }

                                if (FileUpload2.HasFile)
                                {
                                    // Declare a stream for handling file input
                                    attachmentTwoName = Path.GetFileName(FileUpload2.PostedFile.FileName);
                                    Attachment att = new Attachment(FileUpload2.FileContent, attachmentTwoName);
                                    mail.Attachments.Add(att);
                                    FileUpload2.FileContent.Position = 0;
                                }

                                // Only the student's own valid addresses are recipients; CC and
                                // BCC are not added to student messages.
                                if (Common_thread_safe.IsValidEmailAddress(emailAddressStudent1)) mail.To.Add(emailAddressStudent1);
                                if (Common_thread_safe.IsValidEmailAddress(emailAddressStudent2)) mail.To.Add(emailAddressStudent2);

                                // Create an instance of SmtpClient class to 
                                // specify the SMTP server for sending the email.
                                if (smtpClient == null) smtpClient = Common.New_SmtpClient();

                                // Shares the connection and counter with the contact pass, so the
                                // recycling limit counts messages across both passes.
                                if (Common_thread_safe.SendEmail(mail, smtpClient, ref strError))
                                {
                                    _dtStudentsEmail.Rows[i]["StudentEmailSent"] = 1;
                                    studentEmails++;
                                    intSmtpClientCount++;
                                    if (intSmtpClientCount > Common_thread_safe.MAX_MESSAGES_PER_CONNECTION)
                                    {
                                        smtpClient.Dispose();
                                        smtpClient = null;
                                        intSmtpClientCount = 0;
                                    }
                                }
                                else
                                {
                                    // The failure reason is stored on the distinct copy, and the
                                    // client is discarded so the next student starts a new
                                    // connection.
                                    _dtStudentsEmail.Rows[i]["StudentReason"] = strError;
                                    smtpClient.Dispose();
                                    smtpClient = null;
                                    intSmtpClientCount = 0;
                                }
                            }
                        }
                    }
                    #endregion
                }
                // Releases whatever connection is still open after both passes.
                if (smtpClient != null)
                {
                    smtpClient.Dispose();
                    smtpClient = null;
                }
            }

            /* ****************************************************** */
            /* ********************* END Email ********************** */
            /* ****************************************************** */
            #endregion

            #region PDF

            // Declare some variables specific to the individual sections on the document
            Font font = GetCurrentFont("Arial", 8, false, false, false);
            // Stays at 8 points. Course names and footer messages fall back to it when they are
            // too wide for the header-size font.
            Font comment_font = GetCurrentFont("Arial", 8, false, false, false);
            // The size used to work out leading for text drawn in comment_font: 1.2 * 8 = 9.6
            // points.
            int iMessSize = 8;
            // Every row's y coordinates are shifted by this descent value, which is measured over
            // the lowercase alphabet at the current size. The card loop recomputes it for the
            // header font.
            float descent = font.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", 8);

            iTextSharp.text.pdf.draw.VerticalPositionMark seperator = new iTextSharp.text.pdf.draw.LineSeparator();
            // A negative offset draws the rule 6 points below the text baseline, underlining the
            // count line of each summary.
            seperator.Offset = -6;

            #region Email
            // When emailing, summary pages listing who was emailed come first, followed by the
            // printed cards for everyone else.
            if (email)
            {
                document.Open();
                // The student summary page is added only when student emails were requested, and
                // it comes before the contact summary.
                if (cb_email_student.Checked == true)
                {
                    Paragraph x = new Paragraph();
                    // The heading puts school, city line, school year, today's date and a title on
                    // one line, separated by runs of spaces.
                    x = new Paragraph(school + "          " + city + "          " + year + "          " + today + "          Report Cards (Emailed to students)",
                        GetCurrentFont("Arial", 8, false, false, false));
                    x.Alignment = Element.ALIGN_LEFT;
                    document.Add(new Paragraph(x));

                    Paragraph y = new Paragraph();
                    y = new Paragraph("Emailed " + studentEmails.ToString() + " report cards to students.",
                        GetCurrentFont("Arial", 8, false, false, false));
                    y.Alignment = Element.ALIGN_LEFT;
                    // Adding the separator to the paragraph draws the rule right after the sent
                    // count.
                    y.Add(seperator);
                    document.Add(new Paragraph(y));

                    document.Add(new Paragraph("\n"));
                    // Twenty columns, with two cells spanning 10 each, give one row per student:
                    // the name on the left and the addresses on the right.
                    PdfPTable table = new PdfPTable(20);
                    table.HorizontalAlignment = Element.ALIGN_LEFT;
                    PdfPCell cell_student = new PdfPCell(new Phrase("Student Name", GetCurrentFont("Arial", 8, false, false, false)));
                    cell_student.Colspan = 10;
                    cell_student.Border = 0;
                    // Keeps the header cell on one line instead of wrapping within its half of the
                    // table.
                    cell_student.NoWrap = true;
                    table.AddCell(cell_student);

                    PdfPCell cell_student_address = new PdfPCell(new Phrase("Student Email Address", GetCurrentFont("Arial", 8, false, false, false)));
                    cell_student_address.Colspan = 10;
                    cell_student_address.Border = 0;
                    table.AddCell(cell_student_address);

                    // Only rows of the distinct copy that were sent successfully are listed.
                    for (int i = 0; i < _dtStudentsEmail.Rows.Count; i++)
                    {
                        // check if the email was sent or not
                        if (Convert.ToBoolean(_dtStudentsEmail.Rows[i]["StudentEmailSent"]))
                        {
                            // Builds a semicolon-joined list of the valid addresses and then
                            // removes the trailing separator, so "A;B;" becomes "A;B". An empty
                            // list is left as it is.
                            string email_address = "";

                            if (Common_thread_safe.IsValidEmailAddress(_dtStudentsEmail.Rows[i]["StudentEmail1"].ToString()))
                            {
                                email_address += _dtStudentsEmail.Rows[i]["StudentEmail1"].ToString() + ";";
                            }
                            if (Common_thread_safe.IsValidEmailAddress(_dtStudentsEmail.Rows[i]["StudentEmail2"].ToString()))
                            {
                                email_address += _dtStudentsEmail.Rows[i]["StudentEmail2"].ToString() + ";";
                            }
                            //remove the final ';'
                            if (email_address != "")
                            {
                                email_address = email_address.Remove(email_address.Length - 1, 1);
                            }

                            PdfPCell cell_data_row_student = new PdfPCell(new Phrase(_dtStudentsEmail.Rows[i]["StudentName"].ToString(), GetCurrentFont("Arial", 8, false, false, false)));
                            cell_data_row_student.Colspan = 10;
                            cell_data_row_student.Border = 0;
                            table.AddCell(cell_data_row_student);

                            PdfPCell cell_data_row_student_address = new PdfPCell(new Phrase(email_address, GetCurrentFont("Arial", 8, false, false, false)));
                            cell_data_row_student_address.Colspan = 10;
                            cell_data_row_student_address.Border = 0;
                            table.AddCell(cell_data_row_student_address);
                        }
                    }
                    // Once the table is added, a new page makes sure the contact summary does not
                    // share a page with the student list.
                    document.Add(table);
                    document.NewPage();
                }

                Paragraph a = new Paragraph();
                // Same heading layout as the student summary, but titled for contacts.
                a = new Paragraph(school + "          " + city + "          " + year + "          " + today + "          Report Cards (Emailed to contacts)",
                    GetCurrentFont("Arial", 8, false, false, false));
                a.Alignment = Element.ALIGN_LEFT;
                document.Add(new Paragraph(a));

                Paragraph b = new Paragraph();
                b = new Paragraph("Emailed " + parentEmails.ToString() + " report cards to contacts.",
                        GetCurrentFont("Arial", 8, false, false, false));
                b.Alignment = Element.ALIGN_LEFT;
                b.Add(seperator);
                document.Add(new Paragraph(b));

                document.Add(new Paragraph("\n"));
                // Thirty columns split into three 10-column cells: student name, contact name and
                // addresses.
                PdfPTable table1 = new PdfPTable(30);
                table1.HorizontalAlignment = Element.ALIGN_LEFT;
                PdfPCell cell1 = new PdfPCell(new Phrase("Student Name", GetCurrentFont("Arial", 8, false, false, false)));
                cell1.Colspan = 10;
                cell1.Border = 0;
                cell1.NoWrap = true;
                table1.AddCell(cell1);

                PdfPCell cell2 = new PdfPCell(new Phrase("Contact Name", GetCurrentFont("Arial", 8, false, false, false)));
                cell2.Colspan = 10;
                cell2.Border = 0;
                cell2.NoWrap = true;
                table1.AddCell(cell2);

                PdfPCell cell3 = new PdfPCell(new Phrase("Contact Email Address", GetCurrentFont("Arial", 8, false, false, false)));
                cell3.Colspan = 10;
                cell3.Border = 0;
                table1.AddCell(cell3);

                // Goes through every row of the full table, so a student with several emailed
                // contacts appears once per contact.
                for (int i = 0; i < _dtStudents.Rows.Count; i++)
                {
                    // check if the email was sent or not
                    if (Convert.ToBoolean(_dtStudents.Rows[i]["ContactEmailSent"]))
                    {
                        string email_address = "";

                        if (Common_thread_safe.IsValidEmailAddress(_dtStudents.Rows[i]["ContactEmail1"].ToString()))
                        {
                            email_address += _dtStudents.Rows[i]["ContactEmail1"].ToString() + ";";
                        }
                        if (Common_thread_safe.IsValidEmailAddress(_dtStudents.Rows[i]["ContactEmail2"].ToString()))
                        {
                            email_address += _dtStudents.Rows[i]["ContactEmail2"].ToString() + ";";
                        }
                        if (Common_thread_safe.IsValidEmailAddress(_dtStudents.Rows[i]["ContactEmail3"].ToString()))
                        {
                            email_address += _dtStudents.Rows[i]["ContactEmail3"].ToString() + ";";
                        }
                        if (Common_thread_safe.IsValidEmailAddress(_dtStudents.Rows[i]["ContactEmail4"].ToString()))
                        {
                            email_address += _dtStudents.Rows[i]["ContactEmail4"].ToString() + ";";
                        }
                        if (Common_thread_safe.IsValidEmailAddress(_dtStudents.Rows[i]["ContactEmail5"].ToString()))
                        {
                            email_address += _dtStudents.Rows[i]["ContactEmail5"].ToString() + ";";
                        }
                        if (Common_thread_safe.IsValidEmailAddress(_dtStudents.Rows[i]["ContactEmail6"].ToString()))
                        {
                            email_address += _dtStudents.Rows[i]["ContactEmail6"].ToString() + ";";
                        }
                        if (Common_thread_safe.IsValidEmailAddress(_dtStudents.Rows[i]["ContactEmail7"].ToString()))
                        {
                            email_address += _dtStudents.Rows[i]["ContactEmail7"].ToString() + ";";
                        }
                        if (Common_thread_safe.IsValidEmailAddress(_dtStudents.Rows[i]["ContactEmail8"].ToString()))
                        {
                            email_address += _dtStudents.Rows[i]["ContactEmail8"].ToString() + ";";
                        }
                        //remove the final ';'
                        if (email_address != "")
                        {
                            // Drops the trailing semicolon from the joined contact addresses.
                            email_address = email_address.Remove(email_address.Length - 1, 1);
                        }

                        string student_name = _dtStudents.Rows[i]["StudentName"].ToString();
                        string contact_name = _dtStudents.Rows[i]["ContactName"].ToString();

                        PdfPCell cell4 = new PdfPCell(new Phrase(student_name, GetCurrentFont("Arial", 8, false, false, false)));
                        cell4.Colspan = 10;
                        cell4.Border = 0;
                        table1.AddCell(cell4);

                        PdfPCell cell5 = new PdfPCell(new Phrase(contact_name, GetCurrentFont("Arial", 8, false, false, false)));
                        cell5.Colspan = 10;
                        cell5.Border = 0;
                        table1.AddCell(cell5);

                        PdfPCell cell6 = new PdfPCell(new Phrase(email_address, GetCurrentFont("Arial", 8, false, false, false)));
                        cell6.Colspan = 10;
                        cell6.Border = 0;
                        table1.AddCell(cell6);
                    }
                }

                // The cards start on a new page after the contact table.
                document.Add(table1);
                document.NewPage();
            }

            #endregion

            #region Report Cards
            /* ****************************************************** */

            for (int i = 0; i < _dtStudents.Rows.Count; i++)
            {
                // only add a report card for a student whose contacts were not emailed
                if (!Convert.ToBoolean(_dtStudents.Rows[i]["ContactEmailSent"]))
                {
                    #region Get Student Specific Data
                    /* ****************************************************** */

                    DataRow drCurrentStudent = _dtStudents.Rows[i];

                    // Get the students' ID
                    current_student = drCurrentStudent["StuRefNum"].ToString();

                    /* ****************************************************** */
                    #endregion

                    #region School Header

                    int font_size = head_font_size;

                    // School Name, Address etc
                    font = GetCurrentFont("Arial", font_size, false, false, false);
                    // Inside the card loop, which skips rows whose contacts were emailed, the
                    // header font size is now in use. The descent is recomputed at that size so
                    // every row box is offset for the larger glyphs.
                    descent = font.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", (float)font_size);
                    // The row box runs from wheight + size + 3 down to wheight, measured from the
                    // top. With the 178.8-point start and a 15-point font, the lower edge is 792 -
                    // 196.8 = 595.2 and the upper edge is 613.2, each then shifted by the descent.
                    y_position_begin = page.GetTop(wheight + (font_size + 3)) - descent;
                    y_position_end = page.GetTop((float)wheight) - descent;

                    // The school name passes through OverrideSchoolNameOption before printing, so
                    // the name on the card can differ from the building name in the license data.
                    schoolname = OverrideSchoolNameOption(Lic_Specs.CurrentBuildingSpecs().lic_Name);

                    // The school name occupies x 20-210 of the first row, with leading set from
                    // the header font size.
                    AddToCanvas(cb, schoolname, font, 20, y_position_begin, 210, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Default");

                    // The same year label as the summary heading, rebuilt here with Int16
                    // conversions.
                    string schoolyear = Convert.ToInt16(Session["schoolSpecsYear"]).ToString() + "-" + (Convert.ToInt16(Session["schoolSpecsYear"]) + 1).ToString();
                    AddToCanvas(cb, schoolyear, font, 215, y_position_begin, 255, y_position_end, fixed_leading * (float)Convert.ToDouble(title), "Default");
                    // Prints as the full month name, a two-digit day, a comma and the year, in the
                    // 260-335 slot.
                    string date = System.DateTime.Today.ToString("MMMM") + " " + System.DateTime.Today.ToString("dd") + ", " + System.DateTime.Today.Year.ToString();
                    AddToCanvas(cb, date, font, 260, y_position_begin, 335, y_position_end, fixed_leading * (float)Convert.ToDouble(title), "Default");

                    /* ****************************************************** */
                    #endregion

                    #region Attendance Headers
                    /* ****************************************************** */

                    //Attend Header
                    if (attendance)
                    {
                        //Table Header lines
                        for (int j = 1; j <= extra_attendance_fields; j++)
                        {
                            // Column labels join the period prefix and the term number: for
                            // quarters with two terms they read Q1 and Q2, each centered in its
                            // 25-point slot.
                            schoolname = table_front + j.ToString();
                            AddToCanvas(cb, schoolname, font, move_start_print + ((j - 1) * 25), y_position_begin, move_start_print + ((j - 1) * 25) + 25, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Center");
                        }

                        // The total column always sits just right of the last term column, at
                        // move_start_print + count * 25.
                        schoolname = "Tot";
                        AddToCanvas(cb, schoolname, font, move_start_print + (extra_attendance_fields * 25), y_position_begin, move_start_print + (extra_attendance_fields * 25) + 25, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Center");
                    }

                    /* ****************************************************** */
                    #endregion

                    #region Report Card Header

                    // Student specific printing info
                    wheight += blankLines;

                    // Each new card row first advances wheight by blankLines and then recomputes
                    // the box. With a 19.5-point step, the second row starts at 178.8 + 19.5 =
                    // 198.3 points from the top.
                    y_position_begin = page.GetTop(wheight + (font_size + 3)) - descent;
                    y_position_end = page.GetTop((float)wheight) - descent;

                    // The student name goes at the left of the second row, with the ID
                    // right-aligned at 205-240.
                    schoolname = drCurrentStudent["StudentName"].ToString();
                    AddToCanvas(cb, schoolname, font, 20, y_position_begin, 200, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Default");

                    schoolname = drCurrentStudent["StudentID"].ToString();
                    AddToCanvas(cb, schoolname, font, 205, y_position_begin, 240, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Right");

                    //Print selected GPA(s)
                    if (term_gpa)
                    {
                        // The label joins the period prefix with the term count, for example "Q"
                        // and 2 giving "Q2 GPA".
                        schoolname = table_front + extra_attendance_fields + " GPA";
                        // GPA and credit labels on this row line up with the values printed on the
                        // next row at the same x ranges.
                        AddToCanvas(cb, schoolname, font, 240, y_position_begin, 280, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Right");
                    }
                    if (grad_credits)
                    {
                        schoolname = "Grad Cr";
                        AddToCanvas(cb, schoolname, font, 280, y_position_begin, 320, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Right");
                    }
                    if (cum_gpa)
                    {
                        schoolname = "Cum GPA";
                        AddToCanvas(cb, schoolname, font, 320, y_position_begin, 360, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Right");
                    }
                    if (year_gpa)
                    {
                        schoolname = "Yr GPA";
                        AddToCanvas(cb, schoolname, font, 360, y_position_begin, 400, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Right");
                    }

                    //Attendance Grid part before rank
                    if (attendance)
                    {
                        // First attendance row. Its label goes in the 30 points left of the grid,
                        // and its numbers come from the row of the attendance table whose RowName
                        // matches.
                        DataRow[] Result = null;

                        // Item 1 of the attendance options makes this row "Abs Un"; otherwise it
                        // shows the combined "Absent" row.
                        if (unexcused_tardy)
                        {
                            schoolname = "Abs Un";
                            AddToCanvas(cb, schoolname, font, move_start_print - 30, y_position_begin, move_start_print, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                            // The filter joins the student reference text into the expression, so
                            // the student value must be numeric for the comparison to parse. The
                            // matched row must have the period columns and a "Total" column.
                            Result = ds_results.Tables[(int)DataTables.ATTENDANCE].Select(string.Concat("StuRefNum = ", current_student, " AND RowName='Abs Un'"));
                        }
                        else
                        {
                            schoolname = "Absent";
                            AddToCanvas(cb, schoolname, font, move_start_print - 30, y_position_begin, move_start_print, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                            Result = ds_results.Tables[(int)DataTables.ATTENDANCE].Select(string.Concat("StuRefNum = ", current_student, " AND RowName='Absent'"));
                        }

                        // If the student has no matching attendance row, the label is printed with
                        // an empty grid.
                        if (Result.Length > 0)
                        {
                            for (int j = 1; j <= extra_attendance_fields; j++)
                            {
                                // Summer has one column, so every term position repeats the value
                                // of the "Summer" column.
                                if (table_end != "Summer")
                                {
                                    // With quarters and j = 2, this reads the "Qtr2" column of the
                                    // matched attendance row.
                                    schoolname = Result[0][table_end + j.ToString()].ToString();
                                    AddToCanvas(cb, schoolname, font, move_start_print + ((j - 1) * 25), y_position_begin, move_start_print + ((j - 1) * 25) + 25, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Center");
                                }
                                else
                                {
                                    schoolname = Result[0][table_end].ToString();
                                    AddToCanvas(cb, schoolname, font, move_start_print + ((j - 1) * 25), y_position_begin, move_start_print + ((j - 1) * 25) + 25, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Center");
                                }
                            }

                            // The total goes in the slot right of the term columns, under the
                            // "Tot" header.
                            schoolname = Result[0]["Total"].ToString();
                            AddToCanvas(cb, schoolname, font, move_start_print + (extra_attendance_fields * 25), y_position_begin, move_start_print + (extra_attendance_fields * 25) + 25, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Center");
                        }
                    }

                    #endregion

                    #region Grade Level and attendance

                    // Third row of the card: the "Report Card" label, the grade level and the GPA
                    // and credit values.
                    wheight += blankLines;
                    y_position_begin = page.GetTop(wheight + (font_size + 3)) - descent;
                    y_position_end = page.GetTop((float)wheight) - descent;

                    schoolname = "Report Card";

                    AddToCanvas(cb, schoolname, font, 20, y_position_begin, 110, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Default");

                    // Printed as "Grade " followed by the value exactly as stored.
                    schoolname = "Grade " + drCurrentStudent["StudentGrade"].ToString();

                    AddToCanvas(cb, schoolname, font, 120, y_position_begin, 170, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");

                    //Print selected GPA(s)
                    if (term_gpa)
                    {
                        // Values sit under the labels from the row above: term GPA at 240-280,
                        // credits at 280-320, cumulative at 320-360 and year at 360-400.
                        schoolname = drCurrentStudent["TermGPA"].ToString();
                        AddToCanvas(cb, schoolname, font, 240, y_position_begin, 280, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Right");
                    }
                    if (grad_credits)
                    {
                        schoolname = drCurrentStudent["GradCredits"].ToString();
                        AddToCanvas(cb, schoolname, font, 280, y_position_begin, 320, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Right");
                    }
                    if (cum_gpa)
                    {
                        schoolname = drCurrentStudent["CumGPA"].ToString();
                        AddToCanvas(cb, schoolname, font, 320, y_position_begin, 360, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Right");
                    }
                    if (year_gpa)
                    {
                        schoolname = drCurrentStudent["YearGPA"].ToString();
                        AddToCanvas(cb, schoolname, font, 360, y_position_begin, 400, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Right");
                    }

                    //Attendance Grid part after rank
                    if (attendance)
                    {
                        // Second attendance row. With item 1 it shows "Abs Ex"; otherwise, with
                        // item 2, it shows the unexcused tardy row labelled "Tdy Un"; with
                        // neither, it shows the combined "Tardy" row.
                        DataRow[] Result = null;

                        if (unexcused_tardy)
                        {
                            schoolname = "Abs Ex";

                            AddToCanvas(cb, schoolname, font, move_start_print - 30, y_position_begin, move_start_print, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");

                            Result = ds_results.Tables[(int)DataTables.ATTENDANCE].Select(string.Concat("StuRefNum = ", current_student, " AND RowName='Abs Ex'"));
                        }
                        else if (unexcused_absences)
                        {
                            schoolname = "Tdy Un";

                            AddToCanvas(cb, schoolname, font, move_start_print - 30, y_position_begin, move_start_print, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");

                            // The printed label is "Tdy Un", but the lookup uses the stored
                            // RowName "Tardy Un".
                            Result = ds_results.Tables[(int)DataTables.ATTENDANCE].Select(string.Concat("StuRefNum = ", current_student, " AND RowName='Tardy Un'"));
                        }
                        else
                        {
                            schoolname = "Tardy";

                            AddToCanvas(cb, schoolname, font, move_start_print - 30, y_position_begin, move_start_print, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");

                            Result = ds_results.Tables[(int)DataTables.ATTENDANCE].Select(string.Concat("StuRefNum = ", current_student, " AND RowName='Tardy'"));
                        }

                        if (Result.Length > 0)
                        {
                            for (int j = 1; j <= extra_attendance_fields; j++)
                            {
                                if (table_end != "Summer")
                                {
                                    schoolname = Result[0][table_end + j.ToString()].ToString();
                                    AddToCanvas(cb, schoolname, font, move_start_print + ((j - 1) * 25), y_position_begin, move_start_print + ((j - 1) * 25) + 25, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Center");
                                }
                                else
                                {
                                    schoolname = Result[0][table_end].ToString();
                                    AddToCanvas(cb, schoolname, font, move_start_print + ((j - 1) * 25), y_position_begin, move_start_print + ((j - 1) * 25) + 25, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Center");
                                }
                            }
                            schoolname = Result[0]["Total"].ToString();
                            AddToCanvas(cb, schoolname, font, move_start_print + (extra_attendance_fields * 25), y_position_begin, move_start_print + (extra_attendance_fields * 25) + 25, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Center");
                        }
                    }
                    #endregion

                    #region Class Rank and tardies

                    // Fourth row: class rank at x 120-250 when requested, plus the third
                    // attendance row.
                    wheight += blankLines;
                    y_position_begin = page.GetTop(wheight + (font_size + 3)) - descent;
                    y_position_end = page.GetTop((float)wheight) - descent;

                    if (rank)
                    {
                        schoolname = "Rank " + drCurrentStudent["ClassRank"].ToString();
                        AddToCanvas(cb, schoolname, font, 120, y_position_begin, 250, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                    }

                    // Third attendance row: item 1 and item 2 together give "Tdy Un", item 1 alone
                    // gives "Tardy", and item 2 alone gives "Tdy Ex". With neither option set, no
                    // row is looked up and Result stays null.
                    if (attendance)
                    {
                        DataRow[] Result = null;

                        if (unexcused_tardy)
                        {
                            if (unexcused_absences)
                            {
                                schoolname = "Tdy Un";
                                AddToCanvas(cb, schoolname, font, move_start_print - 30, y_position_begin, move_start_print, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                Result = ds_results.Tables[(int)DataTables.ATTENDANCE].Select(string.Concat("StuRefNum = ", current_student, " AND RowName='Tardy Un'"));
                            }
                            else
                            {
                                schoolname = "Tardy";
                                AddToCanvas(cb, schoolname, font, move_start_print - 30, y_position_begin, move_start_print, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                Result = ds_results.Tables[(int)DataTables.ATTENDANCE].Select(string.Concat("StuRefNum = ", current_student, " AND RowName='Tardy'"));
                            }
                        }
                        else if (unexcused_absences)
                        {
                            schoolname = "Tdy Ex";
                            AddToCanvas(cb, schoolname, font, move_start_print - 30, y_position_begin, move_start_print, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                            Result = ds_results.Tables[(int)DataTables.ATTENDANCE].Select(string.Concat("StuRefNum = ", current_student, " AND RowName='Tardy Ex'"));
                        }

                        // The null check covers the case with neither option set, where no query
                        // was run.
                        if (Result != null && Result.Length > 0)
                        {
                            for (int j = 1; j <= extra_attendance_fields; j++)
                            {
                                if (table_end != "Summer")
                                {
                                    schoolname = Result[0][table_end + j.ToString()].ToString();
                                    AddToCanvas(cb, schoolname, font, move_start_print + ((j - 1) * 25), y_position_begin, move_start_print + ((j - 1) * 25) + 25, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Center");
                                }
                                else
                                {
                                    schoolname = Result[0][table_end].ToString();
                                    AddToCanvas(cb, schoolname, font, move_start_print + ((j - 1) * 25), y_position_begin, move_start_print + ((j - 1) * 25) + 25, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Center");
                                }
                            }
                            schoolname = Result[0]["Total"].ToString();
                            AddToCanvas(cb, schoolname, font, move_start_print + (extra_attendance_fields * 25), y_position_begin, move_start_print + (extra_attendance_fields * 25) + 25, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Center");
                        }
                    }

                    // Only when both options are set does the card get a fifth row, for "Tdy Ex".
                    // The full grid is then Abs Un, Abs Ex, Tdy Un, Tdy Ex; without both options
                    // it has two or three rows.
                    if (unexcused_tardy && unexcused_absences)
                    {
                        wheight += blankLines;
                        y_position_begin = page.GetTop(wheight + (font_size + 3)) - descent;
                        y_position_end = page.GetTop((float)wheight) - descent;

                        // wheight was already advanced above whether or not attendance is on, so
                        // selecting both options without attendance still leaves a blank row.
                        if (attendance)
                        {
                            DataRow[] Result = null;

                            schoolname = "Tdy Ex";
                            AddToCanvas(cb, schoolname, font, move_start_print - 30, y_position_begin, move_start_print, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");

                            Result = ds_results.Tables[(int)DataTables.ATTENDANCE].Select(string.Concat("StuRefNum = ", current_student, " AND RowName='Tardy Ex'"));

                            if (Result.Length > 0)
                            {
                                for (int j = 1; j <= extra_attendance_fields; j++)
                                {
                                    if (table_end != "Summer")
                                    {
                                        schoolname = Result[0][table_end + j.ToString()].ToString();
                                        AddToCanvas(cb, schoolname, font, move_start_print + ((j - 1) * 25), y_position_begin, move_start_print + ((j - 1) * 25) + 25, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Center");
                                    }
                                    else
                                    {
                                        schoolname = Result[0][table_end].ToString();
                                        AddToCanvas(cb, schoolname, font, move_start_print + ((j - 1) * 25), y_position_begin, move_start_print + ((j - 1) * 25) + 25, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Center");
                                    }
                                }
                                schoolname = Result[0]["Total"].ToString();
                                AddToCanvas(cb, schoolname, font, move_start_print + (extra_attendance_fields * 25), y_position_begin, move_start_print + (extra_attendance_fields * 25) + 25, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Center");
                            }
                        }
                    }
                    #endregion


                    #region Adviser Name

                    // The adviser line goes at the right side of its own row, x 440-600, prefixed
                    // with "Adv - ".
                    wheight += blankLines;
                    y_position_begin = page.GetTop(wheight + (font_size + 3)) - descent;
                    y_position_end = page.GetTop((float)wheight) - descent;

                    // Adviser Name
                    schoolname = "Adv - " + drCurrentStudent["AdvisorName"].ToString();
                    AddToCanvas(cb, schoolname, font, 440, y_position_begin, 600, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                    #endregion

                    #region Blank Course Lines and Header
                    // Starts the first course block. Its rows are the COURSE_LINE_GRADE_1 rows for
                    // this student, and the column header prints only if there is at least one.
                    wheight += blankLines;
                    y_position_begin = page.GetTop(wheight + (font_size + 3)) - descent;
                    y_position_end = page.GetTop((float)wheight) - descent;

                    // Header Line
                    DataRow[] drCLGOne = ds_results.Tables[(int)DataTables.COURSE_LINE_GRADE_1].Select("StuRefNum=" + current_student);

                    // When the student has no rows in this block, the header is skipped but
                    // wheight has still advanced one row.
                    if (drCLGOne.Length > 0)
                    {
                        // The column headings come from user-entered text boxes, each placed in a
                        // 20-point slot that lines up with the grade columns drawn for each course
                        // below.
                        schoolname = txt_line1_header1.Text;
                        AddToCanvas(cb, schoolname, font, 200, y_position_begin, 220, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                        schoolname = txt_line1_header2.Text;
                        AddToCanvas(cb, schoolname, font, 220, y_position_begin, 240, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                        schoolname = txt_line1_header3.Text;
                        AddToCanvas(cb, schoolname, font, 240, y_position_begin, 260, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                        schoolname = txt_line1_header4.Text;
                        AddToCanvas(cb, schoolname, font, 260, y_position_begin, 280, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                        schoolname = txt_line1_header5.Text;
                        AddToCanvas(cb, schoolname, font, 300, y_position_begin, 320, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                        schoolname = txt_line1_header6.Text;
                        AddToCanvas(cb, schoolname, font, 320, y_position_begin, 340, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                        schoolname = txt_line1_header7.Text;
                        AddToCanvas(cb, schoolname, font, 340, y_position_begin, 360, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                        schoolname = txt_line1_header8.Text;
                        AddToCanvas(cb, schoolname, font, 360, y_position_begin, 380, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                        schoolname = txt_line1_header9.Text;
                        AddToCanvas(cb, schoolname, font, 400, y_position_begin, 420, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                        schoolname = txt_line1_header10.Text;
                        AddToCanvas(cb, schoolname, font, 420, y_position_begin, 440, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                        schoolname = txt_line1_header11.Text;
                        AddToCanvas(cb, schoolname, font, 420, y_position_begin, 440, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                        schoolname = @"Comment";
                        // The comment heading spans from x 440 to the full page width.
                        AddToCanvas(cb, schoolname, font, 440, y_position_begin, (int)page.Width, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                        // A rectangle with zero height, stroked, draws a rule 1 point under the
                        // header, from x 10 to 10 points short of the right edge.
                        cb.Rectangle(10, (y_position_begin - 1), page.Width - 20, 0);
                        cb.FillStroke();
                    }
                    #endregion

                    #region Course Line Grade 1
                    // Each course line advances wheight by one row before its box is computed. A
                    // name that needs a second line adds one more row.
                    foreach (DataRow drcursLineOne in drCLGOne)
                    {
                        wheight += blankLines;

                        y_position_begin = page.GetTop(wheight + (font_size + 3)) - descent;
                        y_position_end = page.GetTop((float)wheight) - descent;

                        // In half-page mode, rows past footerend are skipped and not drawn, but
                        // wheight keeps growing, so the remaining rows of the card are dropped
                        // too.
                        if ((rbl_form_height.SelectedValue == "2") && (wheight > footerend))
                        {
                            // Do nothing!
                        }
                        else
                        {
                            // Allowed to print
                            schoolname = drcursLineOne["CourseName"].ToString();
                            int iStart = 20;

                            // A row with both SectionID and TermCode empty has its name indented 5
                            // points, starting at x 25 instead of 20.
                            if (drcursLineOne["SectionID"].ToString() == "" && drcursLineOne["TermCode"].ToString() == "")
                            {
                                iStart = 25;
                            }
                            // Padding added to the measured width before comparing it with the
                            // 85-point limit.
                            float courseNameWidth = 3;

                            // The course name slot ends at x 105. The name is drawn at the header
                            // font size if its width plus 3 is at most 85 points; otherwise the
                            // fallback uses the 8-point font.
                            if (font.GetCalculatedBaseFont(false).GetWidthPoint(schoolname, font.Size) + courseNameWidth <= 85)
                            {
                                AddToCanvas(cb, schoolname, font, iStart, y_position_begin, 105, y_position_end,
                                    fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                            }
                            else if (comment_font.GetCalculatedBaseFont(false).GetWidthPoint(schoolname, comment_font.Size) + courseNameWidth <= 85)
                            {
                                AddToCanvas(cb, schoolname, comment_font, iStart, y_position_begin, 105, y_position_end,
                                    fixed_leading * (float)Convert.ToDouble(iMessSize), "Left");
                            }
                            else
                            {
                                // Too wide even at 8 points: the box's lower edge is dropped 12
                                // points so the name can wrap onto a second line. An extra row
                                // step is added so the next course clears it.
                                float y_store = y_position_begin - 12;
                                AddToCanvas(cb, schoolname, comment_font, iStart, y_store, 105, y_position_end,
                                    fixed_leading * (float)Convert.ToDouble(iMessSize), "Left");
                                wheight += blankLines;
                            }

                            // Teacher Name
                            schoolname = drcursLineOne["Teacher"].ToString();
                            // Teacher names occupy x 110-195, between the course name and the
                            // first grade column.
                            AddToCanvas(cb, schoolname, font, 110, y_position_begin, 195, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");

                            // Semester One Grades
                            // Quarter One Grade
                            schoolname = drcursLineOne["Qtr1GradeName"].ToString();
                            // Grade columns are 20 points wide: the first group fills 200-280 and
                            // the second group 300-380.
                            AddToCanvas(cb, schoolname, font, 200, y_position_begin, 220, y_position_end,
                                fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                            // Quarter Two Grade
                            schoolname = drcursLineOne["Qtr2GradeName"].ToString();
                            AddToCanvas(cb, schoolname, font, 220, y_position_begin, 240, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                            // Semester 1 Exam Grade
                            schoolname = drcursLineOne["Sem1ExamGradeName"].ToString();
                            AddToCanvas(cb, schoolname, font, 240, y_position_begin, 260, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                            // Semester 1 Weighted Grade
                            schoolname = drcursLineOne["Sem1GradeName"].ToString();
                            AddToCanvas(cb, schoolname, font, 260, y_position_begin, 280, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");

                            // Semester Two Grades
                            // Quarter 3
                            schoolname = drcursLineOne["Qtr3GradeName"].ToString();
                            AddToCanvas(cb, schoolname, font, 300, y_position_begin, 320, y_position_end,
                                fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                            // Quarter 4
                            schoolname = drcursLineOne["Qtr4GradeName"].ToString();
                            AddToCanvas(cb, schoolname, font, 320, y_position_begin, 340, y_position_end,
                                fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                            // Semester 2 Exam Grade
                            schoolname = drcursLineOne["Sem2ExamGradeName"].ToString();
                            AddToCanvas(cb, schoolname, font, 340, y_position_begin, 360, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                            // Semester 2 Weighted Grade
                            schoolname = drcursLineOne["Sem2GradeName"].ToString();
                            AddToCanvas(cb, schoolname, font, 360, y_position_begin, 380, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");

                            // Year Grades
                            // Year exam grade
                            schoolname = drcursLineOne["YearExamGradeName"].ToString();
                            // The year exam grade goes at 400-420, the year grade at 420-440, and
                            // the summer grade is drawn at 420-440 after it.
                            AddToCanvas(cb, schoolname, font, 400, y_position_begin, 420, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                            // Year Final Grade
                            schoolname = drcursLineOne["YearGradeName"].ToString();
                            AddToCanvas(cb, schoolname, font, 420, y_position_begin, 440, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                            // Summer Grade
                            schoolname = drcursLineOne["SummerGradeName"].ToString();
                            AddToCanvas(cb, schoolname, font, 420, y_position_begin, 440, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");

                            // Course Comments
                            schoolname = drcursLineOne["TheComment"].ToString();
                            // The course comment runs from x 440 to the page width in the
                            // header-size font.
                            AddToCanvas(cb, schoolname, font, 440, y_position_begin, (int)page.Width, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");

                            // Once a course row goes below footerend - 50 (731 points on a full
                            // page), the card continues on a new page, starting with a note at the
                            // top and a repeated header.
                            if (wheight > (footerend - 50))
                            {
                                // do a page shift
                                document.NewPage();

                                // note at the top of the new page
                                wheight = 0;
                                // With wheight reset to 0, the note box sits at the very top of
                                // the new page.
                                y_position_begin = page.GetTop(wheight + (font_size + 3)) - descent;
                                y_position_end = page.GetTop((float)wheight) - descent;
                                schoolname = "continued from previous page";
                                AddToCanvas(cb, schoolname, font, 220, y_position_begin, 420, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Center");

                                // Header Line
                                wheight += 33;

                                // The repeated header is placed 33 points below the top, and the
                                // next course row adds blankLines from there.
                                y_position_begin = page.GetTop(wheight + (font_size + 3)) - descent;
                                y_position_end = page.GetTop((float)wheight) - descent;
                                schoolname = txt_line1_header1.Text;
                                AddToCanvas(cb, schoolname, font, 200, y_position_begin, 220, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                schoolname = txt_line1_header2.Text;
                                AddToCanvas(cb, schoolname, font, 220, y_position_begin, 240, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                schoolname = txt_line1_header3.Text;
                                AddToCanvas(cb, schoolname, font, 240, y_position_begin, 260, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                schoolname = txt_line1_header4.Text;
                                AddToCanvas(cb, schoolname, font, 260, y_position_begin, 280, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                schoolname = txt_line1_header5.Text;
                                AddToCanvas(cb, schoolname, font, 300, y_position_begin, 320, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                schoolname = txt_line1_header6.Text;
                                AddToCanvas(cb, schoolname, font, 320, y_position_begin, 360, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                schoolname = txt_line1_header7.Text;
                                AddToCanvas(cb, schoolname, font, 340, y_position_begin, 360, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                schoolname = txt_line1_header8.Text;
                                AddToCanvas(cb, schoolname, font, 360, y_position_begin, 380, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                schoolname = txt_line1_header9.Text;
                                AddToCanvas(cb, schoolname, font, 400, y_position_begin, 420, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                schoolname = txt_line1_header10.Text;
                                AddToCanvas(cb, schoolname, font, 420, y_position_begin, 440, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                schoolname = txt_line1_header11.Text;
                                AddToCanvas(cb, schoolname, font, 420, y_position_begin, 460, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                schoolname = @"Comment";
                                AddToCanvas(cb, schoolname, font, 440, y_position_begin, (int)page.Width, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                cb.Rectangle(10, (y_position_begin - 1), page.Width - 20, 0);
                                cb.FillStroke();
                            }
                        }
                    }
                    #endregion

                    #region Semester Two
                    // Second course block. If this row is already past footerend in half-page
                    // mode, the whole else branch is skipped: the second and third blocks and the
                    // footer.
                    wheight += blankLines;
                    y_position_begin = page.GetTop(wheight + (font_size + 3)) - descent;
                    y_position_end = page.GetTop((float)wheight) - descent;

                    if ((rbl_form_height.SelectedValue == "2") && (wheight > footerend))
                    {
                        // Do nothing!
                    }
                    else
                    {
                        // Rows for this block come from COURSE_LINE_GRADE_2. Its header has up to
                        // fourteen user-entered labels, and its comment column starts at x 460.
                        DataRow[] drCLGTwo = ds_results.Tables[(int)DataTables.COURSE_LINE_GRADE_2].Select("StuRefNum=" + current_student);
                        // Header Line
                        if (drCLGTwo.Length > 0)
                        {
                            schoolname = txt_line2_header1.Text;
                            AddToCanvas(cb, schoolname, font, 200, y_position_begin, 220, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                            schoolname = txt_line2_header2.Text;
                            AddToCanvas(cb, schoolname, font, 220, y_position_begin, 240, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                            schoolname = txt_line2_header3.Text;
                            AddToCanvas(cb, schoolname, font, 240, y_position_begin, 260, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                            schoolname = txt_line2_header4.Text;
                            AddToCanvas(cb, schoolname, font, 260, y_position_begin, 280, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                            schoolname = txt_line2_header5.Text;
                            AddToCanvas(cb, schoolname, font, 280, y_position_begin, 300, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                            schoolname = txt_line2_header6.Text;
                            AddToCanvas(cb, schoolname, font, 300, y_position_begin, 320, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                            schoolname = txt_line2_header7.Text;
                            AddToCanvas(cb, schoolname, font, 320, y_position_begin, 340, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                            schoolname = txt_line2_header8.Text;
                            AddToCanvas(cb, schoolname, font, 340, y_position_begin, 360, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                            schoolname = txt_line2_header9.Text;
                            AddToCanvas(cb, schoolname, font, 360, y_position_begin, 380, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                            schoolname = txt_line2_header10.Text;
                            AddToCanvas(cb, schoolname, font, 380, y_position_begin, 400, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                            schoolname = txt_line2_header11.Text;
                            AddToCanvas(cb, schoolname, font, 400, y_position_begin, 420, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                            schoolname = txt_line2_header12.Text;
                            AddToCanvas(cb, schoolname, font, 420, y_position_begin, 440, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                            schoolname = txt_line2_header13.Text;
                            AddToCanvas(cb, schoolname, font, 440, y_position_begin, 460, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                            schoolname = txt_line2_header14.Text;
                            AddToCanvas(cb, schoolname, font, 440, y_position_begin, 480, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                            schoolname = @"Comment";
                            AddToCanvas(cb, schoolname, font, 460, y_position_begin, (int)page.Width, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                            cb.Rectangle(10, (y_position_begin - 1), page.Width - 20, 0);
                            cb.FillStroke();

                            #region Course Line Grades 2
                            // Same per-row layout, wrapping and page break rules as the first
                            // block, but with the column set of this block.
                            foreach (DataRow drcursLineTwo in drCLGTwo)
                            {
                                wheight += blankLines;

                                y_position_begin = page.GetTop(wheight + (font_size + 3)) - descent;
                                y_position_end = page.GetTop((float)wheight) - descent;

                                if ((rbl_form_height.SelectedValue == "2") && (wheight > footerend))
                                {
                                    // Do nothing!
                                }
                                else
                                {
                                    // Allowed to print
                                    schoolname = drcursLineTwo["CourseName"].ToString();
                                    int iStart = 20;

                                    if (drcursLineTwo["SectionID"].ToString() == "" && drcursLineTwo["TermCode"].ToString() == "")
                                    {
                                        iStart = 25;
                                    }
                                    float courseNameWidth = 3;

                                    if (font.GetCalculatedBaseFont(false).GetWidthPoint(schoolname, font.Size) + courseNameWidth <= 85)
                                    {
                                        AddToCanvas(cb, schoolname, font, iStart, y_position_begin, 105, y_position_end,
                                            fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                    }
                                    else if (comment_font.GetCalculatedBaseFont(false).GetWidthPoint(schoolname, comment_font.Size) + courseNameWidth <= 85)
                                    {
                                        AddToCanvas(cb, schoolname, comment_font, iStart, y_position_begin, 105, y_position_end,
                                            fixed_leading * (float)Convert.ToDouble(iMessSize), "Left");
                                    }
                                    else
                                    {
                                        float y_store = y_position_begin - 12;
                                        AddToCanvas(cb, schoolname, comment_font, iStart, y_store, 105, y_position_end,
                                            fixed_leading * (float)Convert.ToDouble(iMessSize), "Left");
                                        wheight += blankLines;
                                    }

                                    // Teacher Name
                                    schoolname = drcursLineTwo["Teacher"].ToString();
                                    AddToCanvas(cb, schoolname, font, 110, y_position_begin, 195, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");

                                    // Columns run in 20-point steps from x 200: Hex1, Hex2, Tri1
                                    // exam, Tri1, Hex3, Hex4, Tri2 exam, Tri2, Hex5, Hex6, Tri3
                                    // exam and Tri3, ending at 440.
                                    schoolname = drcursLineTwo["Hex1GradeName"].ToString();
                                    AddToCanvas(cb, schoolname, font, 200, y_position_begin, 220, y_position_end,
                                        fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                    schoolname = drcursLineTwo["Hex2GradeName"].ToString();
                                    AddToCanvas(cb, schoolname, font, 220, y_position_begin, 240, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                    schoolname = drcursLineTwo["Tri1ExamGradeName"].ToString();
                                    AddToCanvas(cb, schoolname, font, 240, y_position_begin, 260, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                    schoolname = drcursLineTwo["Tri1GradeName"].ToString();
                                    AddToCanvas(cb, schoolname, font, 260, y_position_begin, 280, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");

                                    schoolname = drcursLineTwo["Hex3GradeName"].ToString();
                                    AddToCanvas(cb, schoolname, font, 280, y_position_begin, 300, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                    schoolname = drcursLineTwo["Hex4GradeName"].ToString();
                                    AddToCanvas(cb, schoolname, font, 300, y_position_begin, 320, y_position_end,
                                        fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                    schoolname = drcursLineTwo["Tri2ExamGradeName"].ToString();
                                    AddToCanvas(cb, schoolname, font, 320, y_position_begin, 340, y_position_end,
                                        fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                    schoolname = drcursLineTwo["Tri2GradeName"].ToString();
                                    AddToCanvas(cb, schoolname, font, 340, y_position_begin, 360, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                    schoolname = drcursLineTwo["Hex5GradeName"].ToString();
                                    AddToCanvas(cb, schoolname, font, 360, y_position_begin, 380, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");

                                    schoolname = drcursLineTwo["Hex6GradeName"].ToString();
                                    AddToCanvas(cb, schoolname, font, 380, y_position_begin, 400, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");

                                    schoolname = drcursLineTwo["Tri3ExamGradeName"].ToString();
                                    AddToCanvas(cb, schoolname, font, 400, y_position_begin, 420, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                    schoolname = drcursLineTwo["Tri3GradeName"].ToString();
                                    AddToCanvas(cb, schoolname, font, 420, y_position_begin, 440, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");

                                    // Year Final Grade
                                    schoolname = drcursLineTwo["YearGradeName"].ToString();
                                    // The year grade goes at 440-460, and the summer grade starts
                                    // at 440 as well.
                                    AddToCanvas(cb, schoolname, font, 440, y_position_begin, 460, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");

                                    // Summer Grade
                                    schoolname = drcursLineTwo["SummerGradeName"].ToString();
                                    AddToCanvas(cb, schoolname, font, 440, y_position_begin, 480, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");

                                    // Course Comments
                                    schoolname = drcursLineTwo["TheComment"].ToString();
                                    // The comment column for this block starts at x 460 because
                                    // its grade columns reach further right.
                                    AddToCanvas(cb, schoolname, font, 460, y_position_begin, (int)page.Width, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");

                                    // The page break works as in the first block: the note at the
                                    // top, then this block's header labels repeated 33 points
                                    // down.
                                    if (wheight > (footerend - 50))
                                    {
                                        // do a page shift
                                        document.NewPage();

                                        // note at the top of the new page
                                        wheight = 0;
                                        y_position_begin = page.GetTop(wheight + (font_size + 3)) - descent;
                                        y_position_end = page.GetTop((float)wheight) - descent;
                                        schoolname = "continued from previous page";
                                        AddToCanvas(cb, schoolname, font, 220, y_position_begin, 420, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Center");

                                        // Header Line
                                        wheight += 33;
                                        y_position_begin = page.GetTop(wheight + (font_size + 3)) - descent;
                                        y_position_end = page.GetTop((float)wheight) - descent;

                                        schoolname = txt_line2_header1.Text;
                                        AddToCanvas(cb, schoolname, font, 200, y_position_begin, 220, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                        schoolname = txt_line2_header2.Text;
                                        AddToCanvas(cb, schoolname, font, 220, y_position_begin, 240, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                        schoolname = txt_line2_header3.Text;
                                        AddToCanvas(cb, schoolname, font, 240, y_position_begin, 260, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                        schoolname = txt_line2_header4.Text;
                                        AddToCanvas(cb, schoolname, font, 260, y_position_begin, 280, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                        schoolname = txt_line2_header5.Text;
                                        AddToCanvas(cb, schoolname, font, 300, y_position_begin, 320, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                        schoolname = txt_line2_header6.Text;
                                        AddToCanvas(cb, schoolname, font, 320, y_position_begin, 360, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                        schoolname = txt_line2_header7.Text;
                                        AddToCanvas(cb, schoolname, font, 340, y_position_begin, 360, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                        schoolname = txt_line2_header8.Text;
                                        AddToCanvas(cb, schoolname, font, 360, y_position_begin, 380, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                        schoolname = txt_line2_header9.Text;
                                        AddToCanvas(cb, schoolname, font, 400, y_position_begin, 420, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                        schoolname = txt_line2_header10.Text;
                                        AddToCanvas(cb, schoolname, font, 420, y_position_begin, 440, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                        schoolname = txt_line2_header14.Text;
                                        AddToCanvas(cb, schoolname, font, 440, y_position_begin, 440, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                        schoolname = @"Comment";
                                        AddToCanvas(cb, schoolname, font, 460, y_position_begin, (int)page.Width, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                        cb.Rectangle(10, (y_position_begin - 1), page.Width - 20, 0);
                                        cb.FillStroke();
                                    }
                                }
                            }
                            #endregion
                        }

                        #region Semester Three

                        // Third course block, which sits inside the second block's else branch.
                        // Its start row is again checked against footerend in half-page mode.
                        wheight += blankLines;
                        y_position_begin = page.GetTop(wheight + (font_size + 3)) - descent;
                        y_position_end = page.GetTop((float)wheight) - descent;

                        if ((rbl_form_height.SelectedValue == "2") && (wheight > footerend))
                        {
                            // Do nothing!
                        }
                        else
                        {
                            // Rows come from COURSE_LINE_GRADE_3. The header prints only if the
                            // student has any, with thirteen user labels and the comment column at
                            // 460.
                            DataRow[] drCLGThree = ds_results.Tables[(int)DataTables.COURSE_LINE_GRADE_3].Select("StuRefNum=" + current_student);

                            // Header Line
                            if (drCLGThree.Length > 0)
                            {
                                schoolname = txt_line3_header1.Text;
                                AddToCanvas(cb, schoolname, font, 200, y_position_begin, 220, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                schoolname = txt_line3_header2.Text;
                                AddToCanvas(cb, schoolname, font, 220, y_position_begin, 240, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                schoolname = txt_line3_header3.Text;
                                AddToCanvas(cb, schoolname, font, 240, y_position_begin, 260, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                schoolname = txt_line3_header4.Text;
                                AddToCanvas(cb, schoolname, font, 260, y_position_begin, 280, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                schoolname = txt_line3_header5.Text;
                                AddToCanvas(cb, schoolname, font, 280, y_position_begin, 300, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                schoolname = txt_line3_header6.Text;
                                AddToCanvas(cb, schoolname, font, 300, y_position_begin, 320, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                schoolname = txt_line3_header7.Text;
                                AddToCanvas(cb, schoolname, font, 320, y_position_begin, 340, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                schoolname = txt_line3_header8.Text;
                                AddToCanvas(cb, schoolname, font, 340, y_position_begin, 360, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                schoolname = txt_line3_header9.Text;
                                AddToCanvas(cb, schoolname, font, 360, y_position_begin, 380, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                schoolname = txt_line3_header10.Text;
                                AddToCanvas(cb, schoolname, font, 380, y_position_begin, 400, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                schoolname = txt_line3_header11.Text;
                                AddToCanvas(cb, schoolname, font, 400, y_position_begin, 420, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                schoolname = txt_line3_header12.Text;
                                AddToCanvas(cb, schoolname, font, 420, y_position_begin, 440, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                schoolname = txt_line3_header13.Text;
                                AddToCanvas(cb, schoolname, font, 440, y_position_begin, 460, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                schoolname = @"Comment";
                                AddToCanvas(cb, schoolname, font, 460, y_position_begin, (int)page.Width, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                cb.Rectangle(10, (y_position_begin - 1), page.Width - 20, 0);
                                cb.FillStroke();

                                #region Course Line Grades 3

                                // Each row follows the same rules for name fitting, wrapping and
                                // page breaks as the earlier blocks.
                                foreach (DataRow drcursLineThree in drCLGThree)
                                {
                                    wheight += blankLines;

                                    y_position_begin = page.GetTop(wheight + (font_size + 3)) - descent;
                                    y_position_end = page.GetTop((float)wheight) - descent;

                                    if ((rbl_form_height.SelectedValue == "2") && (wheight > footerend))
                                    {
                                        // Do nothing!
                                    }
                                    else
                                    {
                                        // Allowed to print
                                        schoolname = drcursLineThree["CourseName"].ToString();
                                        int iStart = 20;

                                        if (drcursLineThree["SectionID"].ToString() == "" && drcursLineThree["TermCode"].ToString() == "")
                                        {
                                            iStart = 25;
                                        }
                                        float courseNameWidth = 3;

                                        if (font.GetCalculatedBaseFont(false).GetWidthPoint(schoolname, font.Size) + courseNameWidth <= 85)
                                        {
                                            AddToCanvas(cb, schoolname, font, iStart, y_position_begin, 105, y_position_end,
                                                fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                        }
                                        else if (comment_font.GetCalculatedBaseFont(false).GetWidthPoint(schoolname, comment_font.Size) + courseNameWidth <= 85)
                                        {
                                            AddToCanvas(cb, schoolname, comment_font, iStart, y_position_begin, 105, y_position_end,
                                                fixed_leading * (float)Convert.ToDouble(iMessSize), "Left");
                                        }
                                        else
                                        {
                                            float y_store = y_position_begin - 12;
                                            AddToCanvas(cb, schoolname, comment_font, iStart, y_store, 105, y_position_end,
                                                fixed_leading * (float)Convert.ToDouble(iMessSize), "Left");
                                            wheight += blankLines;
                                        }

                                        // Teacher Name
                                        schoolname = drcursLineThree["Teacher"].ToString();
                                        AddToCanvas(cb, schoolname, font, 110, y_position_begin, 195, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");

                                        // Columns from x 200: Hex1, Hex2, Hex3, Sem1 exam, Sem1,
                                        // Hex4, Hex5, Hex6, Sem2 exam, Sem2, year exam, year and
                                        // summer, ending at 460.
                                        schoolname = drcursLineThree["Hex1GradeName"].ToString();
                                        AddToCanvas(cb, schoolname, font, 200, y_position_begin, 220, y_position_end,
                                            fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                        schoolname = drcursLineThree["Hex2GradeName"].ToString();
                                        AddToCanvas(cb, schoolname, font, 220, y_position_begin, 240, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                        schoolname = drcursLineThree["Hex3GradeName"].ToString();
                                        AddToCanvas(cb, schoolname, font, 240, y_position_begin, 260, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");

                                        // Semester 1 Exam Grade
                                        schoolname = drcursLineThree["Sem1ExamGradeName"].ToString();
                                        AddToCanvas(cb, schoolname, font, 260, y_position_begin, 280, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");

                                        // Semester 1 Weighted Grade
                                        schoolname = drcursLineThree["Sem1GradeName"].ToString();
                                        AddToCanvas(cb, schoolname, font, 280, y_position_begin, 300, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                        schoolname = drcursLineThree["Hex4GradeName"].ToString();
                                        AddToCanvas(cb, schoolname, font, 300, y_position_begin, 320, y_position_end,
                                            fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                        schoolname = drcursLineThree["Hex5GradeName"].ToString();
                                        AddToCanvas(cb, schoolname, font, 320, y_position_begin, 340, y_position_end,
                                            fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                        schoolname = drcursLineThree["Hex6GradeName"].ToString();
                                        AddToCanvas(cb, schoolname, font, 340, y_position_begin, 360, y_position_end,
                                            fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                        // Semester 2 Exam Grade
                                        schoolname = drcursLineThree["Sem2ExamGradeName"].ToString();
                                        AddToCanvas(cb, schoolname, font, 360, y_position_begin, 380, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                        // Semester 2 Weighted Grade
                                        schoolname = drcursLineThree["Sem2GradeName"].ToString();
                                        AddToCanvas(cb, schoolname, font, 380, y_position_begin, 400, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");

                                        // Year Grades
                                        // Year exam grade
                                        schoolname = drcursLineThree["YearExamGradeName"].ToString();
                                        AddToCanvas(cb, schoolname, font, 400, y_position_begin, 420, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                        // Year Final Grade
                                        schoolname = drcursLineThree["YearGradeName"].ToString();
                                        AddToCanvas(cb, schoolname, font, 420, y_position_begin, 440, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                        schoolname = drcursLineThree["SummerGradeName"].ToString();
                                        AddToCanvas(cb, schoolname, font, 440, y_position_begin, 460, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");

                                        // Course Comments
                                        schoolname = drcursLineThree["TheComment"].ToString();
                                        AddToCanvas(cb, schoolname, font, 460, y_position_begin, (int)page.Width, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");

                                        // A page break in this block repeats the third block's
                                        // header labels.
                                        if (wheight > (footerend - 50))
                                        {
                                            // do a page shift
                                            document.NewPage();

                                            // note at the top of the new page
                                            wheight = 0;
                                            y_position_begin = page.GetTop(wheight + (font_size + 3)) - descent;
                                            y_position_end = page.GetTop((float)wheight) - descent;
                                            schoolname = "continued from previous page";
                                            AddToCanvas(cb, schoolname, font, 220, y_position_begin, 420, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Center");

                                            // Header Line
                                            wheight += 33;
                                            y_position_begin = page.GetTop(wheight + (font_size + 3)) - descent;
                                            y_position_end = page.GetTop((float)wheight) - descent;

                                            schoolname = txt_line3_header1.Text;
                                            AddToCanvas(cb, schoolname, font, 200, y_position_begin, 220, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                            schoolname = txt_line3_header2.Text;
                                            AddToCanvas(cb, schoolname, font, 220, y_position_begin, 240, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                            schoolname = txt_line3_header3.Text;
                                            AddToCanvas(cb, schoolname, font, 240, y_position_begin, 260, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                            schoolname = txt_line3_header4.Text;
                                            AddToCanvas(cb, schoolname, font, 260, y_position_begin, 280, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                            schoolname = txt_line3_header5.Text;
                                            AddToCanvas(cb, schoolname, font, 300, y_position_begin, 320, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                            schoolname = txt_line3_header6.Text;
                                            AddToCanvas(cb, schoolname, font, 320, y_position_begin, 360, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                            schoolname = txt_line3_header7.Text;
                                            AddToCanvas(cb, schoolname, font, 340, y_position_begin, 360, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                            schoolname = txt_line3_header8.Text;
                                            AddToCanvas(cb, schoolname, font, 360, y_position_begin, 380, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                            schoolname = txt_line3_header9.Text;
                                            AddToCanvas(cb, schoolname, font, 400, y_position_begin, 420, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                            schoolname = txt_line3_header10.Text;
                                            AddToCanvas(cb, schoolname, font, 420, y_position_begin, 440, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                            schoolname = txt_line3_header13.Text;
                                            AddToCanvas(cb, schoolname, font, 440, y_position_begin, 460, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                            schoolname = @"Comment";
                                            AddToCanvas(cb, schoolname, font, 460, y_position_begin, (int)page.Width, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                            cb.Rectangle(10, (y_position_begin - 1), page.Width - 20, 0);
                                            cb.FillStroke();
                                        }
                                    }
                                }
                                #endregion
                            }

                            #region Honor Roll and Footer
                            // Footer section: the honor roll line, the all-grade and per-grade
                            // messages, and in mode "3" the contact's address block.
                            wheight += blankLines;
                            y_position_begin = page.GetTop(wheight + (font_size + 3)) - descent;
                            y_position_end = page.GetTop((float)wheight) - descent;

                            if ((rbl_form_height.SelectedValue == "2") && (wheight > footerend))
                            {
                                // Do nothing!
                            }
                            else
                            {
                                // StudentGrade is parsed as Int16 and later used as an index into
                                // the 13-entry per-grade arrays, so it must lie between 0 and 12.
                                int current_student_grade = Convert.ToInt16(drCurrentStudent["StudentGrade"].ToString());
                                string strHonorRoll = drCurrentStudent["HonorRollName"].ToString();

                                // The line prints only if the include option is on, the student
                                // has a non-blank honor roll name, and the license allows the
                                // message for this grade level.
                                if (honor_roll && strHonorRoll.Trim().Length > 0 && Lic_Specs.IsPrintHonorRollMessageForThisGradeLevelClient(current_student_grade))
                                {
                                    schoolname = "Congratulations! You have been named to the " + strHonorRoll + ".";
                                    AddToCanvas(cb, schoolname, font, 50, y_position_begin, 450, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                }

                                // The message area is set back four rows from the bottom. In mode
                                // "3" it is measured from 680: with a 19.5-point step that is 680
                                // - 78 = 602. In other modes it is footerend - 78, which is 703 on
                                // a full page.
                                if (rbl_form_height.SelectedValue == "3")
                                {
                                    //Move Down
                                    wheight = 680 - (blankLines * 4);
                                }
                                else
                                {
                                    wheight = footerend - (blankLines * 4);
                                }

                                y_position_begin = page.GetTop(wheight + (font_size + 3)) - descent;
                                y_position_end = page.GetTop((float)wheight) - descent;

                                // In half-page mode, a footer that lands past footerend is not
                                // drawn.
                                if ((rbl_form_height.SelectedValue == "2") && (wheight > footerend))
                                {
                                    // Do nothing!
                                }
                                else
                                {
                                    // The all-grade message prints only when its checkbox is set
                                    // and the trimmed text is not empty.
                                    if (honor_roll_print_k && comment_all.Trim().Length > 0)
                                    {
                                        schoolname = comment_all;
                                        // Unlike the row boxes, this rectangle uses wheight
                                        // directly as y coordinates, 11 points tall, from x 50 to
                                        // 20 points short of the right edge.
                                        Rectangle zonetwoname = new Rectangle(50, wheight, (int)page.Width - 20, wheight + 11);
                                        int adj = 2;
                                        float courseNameWidth = 4;

                                        // Text at least 500 points wide, including 4 points of
                                        // padding, goes through DrawData in a box that grows to
                                        // fit. Shorter text is drawn as one line at x 50-500.
                                        if (font.GetCalculatedBaseFont(false).GetWidthPoint(schoolname, font.Size) + courseNameWidth >= 500)
                                        {
                                            if (font.GetCalculatedBaseFont(false).GetWidthPoint(schoolname, font.Size) + courseNameWidth >= 500)
                                            {
                                                // do this for box
                                                int MAX_LINES = 22;
                                                // The box starts 22 points tall and grows by 11
                                                // while the trial DrawData call returns true and the
                                                // height is still at most SEM1_GRADE. The last call,
                                                // without the trailing true, draws into the final
                                                // box.
                                                int nameheight = MAX_LINES;
                                                zonetwoname = new Rectangle(50, wheight, (int)page.Width - 20, wheight + nameheight);
                                                while (DrawData(schoolname, cb, comment_font, fixed_leading, page, adj, zonetwoname, "Left", true) && nameheight <= SEM1_GRADE)
                                                {
                                                    nameheight += 11;
                                                    zonetwoname = new Rectangle(50, wheight, (int)page.Width - 20, wheight + nameheight);
                                                }
                                                DrawData(schoolname, cb, comment_font, fixed_leading, page, adj, zonetwoname, "Left");
                                                // wheight moves down by the final box height, so the
                                                // per-grade message below starts beneath the
                                                // all-grade message.
                                                wheight += nameheight;
                                            }
                                            else
                                            {
                                                // do this for box
                                                zonetwoname = new Rectangle(50, wheight, (int)page.Width - 20, wheight + 11);
                                                DrawData(schoolname, cb, comment_font, fixed_leading, page, adj, zonetwoname, "Left");
                                            }
                                        }
                                        else
                                        {
                                            AddToCanvas(cb, schoolname, font, 50, y_position_begin, 500, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                        }
                                    }

                                    // One more row step before the per-grade message.
                                    wheight += blankLines;

                                    y_position_begin = page.GetTop(wheight + (font_size + 3)) - descent;
                                    y_position_end = page.GetTop((float)wheight) - descent;
                                    if ((rbl_form_height.SelectedValue == "2") && (wheight > footerend))
                                    {
                                        // Do nothing!
                                    }
                                    else
                                    {
                                        //If the grade is chosen for a comment
                                        if (honor_roll_print[current_student_grade] && comment[current_student_grade].Trim().Length > 0)
                                        {
                                            // The message for the student's own grade, set in the
                                            // per-grade text boxes.
                                            schoolname = comment[current_student_grade];
                                            Rectangle zonetwoname = new Rectangle(50, wheight, (int)page.Width - 20, wheight + 11);
                                            int adj = 2;
                                            float courseNameWidth = 4;

                                            if (font.GetCalculatedBaseFont(false).GetWidthPoint(schoolname, font.Size) + courseNameWidth >= 500)
                                            {
                                                if (font.GetCalculatedBaseFont(false).GetWidthPoint(schoolname, font.Size) + courseNameWidth >= 500)
                                                {
                                                    // do this for box
                                                    int MAX_LINES = 22;
                                                    int nameheight = MAX_LINES;
                                                    zonetwoname = new Rectangle(50, wheight, (int)page.Width - 20, wheight + nameheight);
                                                    // Same growing-box routine as the all-grade message,
                                                    // using this message's text.
                                                    while (DrawData(schoolname, cb, comment_font, fixed_leading, page, adj, zonetwoname, "Left", true) && nameheight <= SEM1_GRADE)
                                                    {
                                                        nameheight += 11;
                                                        zonetwoname = new Rectangle(50, wheight, (int)page.Width - 20, wheight + nameheight);
                                                    }
                                                    DrawData(schoolname, cb, comment_font, fixed_leading, page, adj, zonetwoname, "Left");
                                                }
                                                else
                                                {
                                                    // do this for box
                                                    zonetwoname = new Rectangle(50, y_position_begin, (int)page.Width - 20, y_position_begin + 11);
                                                    DrawData(schoolname, cb, comment_font, fixed_leading, page, adj, zonetwoname, "Left");
                                                }
                                            }
                                            else
                                            {
                                                // A short message is drawn on one line from x 50 to
                                                // 500, in the header-size font.
                                                AddToCanvas(cb, schoolname, font, 50, y_position_begin, 500, y_position_end, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                            }
                                        }

                                        //End of page adjustments

                                        if (rbl_form_height.SelectedValue == "3")
                                        {
                                            // Mode "3" draws a 1-point-tall mark starting 30
                                            // points from the right edge, 537 points below the
                                            // top.
                                            cb.Rectangle((int)page.Width - 30, page.GetTop(537), (int)page.Width - 20, 1);
                                            cb.FillStroke();
                                            // The address lines are placed at fixed distances from
                                            // the top, whatever the card's content. Each line is
                                            // one font size plus 3 lower; with a 15-point font,
                                            // the name, first address line and city line sit at
                                            // 741, 759 and 777 points.
                                            int height = font_size + 3;
                                            int clear_height = 741;

                                            // write the parent name line
                                            schoolname = drCurrentStudent["ContactName"].ToString();
                                            AddToCanvas(cb, schoolname, font, 85, page.GetTop(clear_height) - descent, 360, page.GetTop(clear_height - height) - descent, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                            clear_height += height;

                                            // write the parent address lines
                                            schoolname = drCurrentStudent["ContactAddress1"].ToString();
                                            AddToCanvas(cb, schoolname, font, 85, page.GetTop(clear_height) - descent, 360, page.GetTop(clear_height - height) - descent, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                            clear_height += height;

                                            string add2 = drCurrentStudent["ContactAddress2"].ToString();

                                            // When the second address line is empty, the
                                            // city/state/zip line moves up to take its place.
                                            if (add2.Length > 0)
                                            {
                                                schoolname = drCurrentStudent["ContactAddress2"].ToString();
                                                AddToCanvas(cb, schoolname, font, 85, page.GetTop(clear_height) - descent, 360, page.GetTop(clear_height - height) - descent, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                                clear_height += height;

                                                schoolname = drCurrentStudent["ContactCSZ"].ToString();
                                                AddToCanvas(cb, schoolname, font, 85, page.GetTop(clear_height) - descent, 360, page.GetTop(clear_height - height) - descent, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                            }
                                            else
                                            {
                                                schoolname = drCurrentStudent["ContactCSZ"].ToString();
                                                AddToCanvas(cb, schoolname, font, 85, page.GetTop(clear_height) - descent, 360, page.GetTop(clear_height - height) - descent, fixed_leading * (float)Convert.ToDouble(font_size), "Left");
                                            }
                                        }
                                    }
                                }
                            }

                            #endregion
                        }
                        #endregion
                    }
                    #endregion

                    #region Continue Counters

                    // In half-page mode, cards alternate between halves of the sheet. The first
                    // card ends with footerend at 385, so the else branch starts the second card
                    // 42 points below the middle (438) and restores footerend to 781. After the
                    // second card footerend is above mid, so a new page begins at the top again.
                    if (rbl_form_height.SelectedValue == "2")
                    {
                        if (footerend > (mid))
                        {
                            //Move to the next page but not the bottom of the page
                            document.NewPage();

                            // pull footerend for the first page on short format back up to the normal spot.
                            footerend = mid - 11;

                            // reload printheightstart on from mid to full page
                            wheight = printheightstart;
                        }
                        else
                        {
                            // reload printheightstart on from mid to full page
                            footerend = start - 11;
                            // The lower-half card starts at mid + 42 and does not include the form
                            // space added to printheightstart.
                            wheight = mid + 42;
                        }
                    }
                    else
                    {
                        // need to reload print start
                        document.NewPage();

                        // reload printheightstart on from mid to full page
                        wheight = printheightstart;
                    }
                    #endregion

                }
            }

            /* ****************************************************** */

            document.Close();
            #endregion

            #endregion

            #region Email Log and Close Document
            /* ****************************************************** */
            /* ********************** Email LOG ********************* */
            /* ****************************************************** */

            FileInfo output_file_info = new FileInfo(pdf_file_name);

            // The log is written only for email runs, after the PDF has been closed.
            if (email)
            {
                #region Generate External Communication Email Err Log

                // Only the quarter, semester, trimester and code 11 types have a case here; the
                // summer type leaves the term label empty.
                int selected_grading_period = Convert.ToInt32(ddl_term_types.SelectedItem.Value);
                string grading_period = "";
                switch (selected_grading_period)
                {
                    case 4:
                        grading_period = rbl_Quarters.SelectedItem.Text;
                        break;
                    case 2:
                        grading_period = rbl_Semesters.SelectedItem.Text;
                        break;
                    case 8:
                        grading_period = rbl_Trimesters.SelectedItem.Text;
                        break;
                    case 11:
                        grading_period = rbl_Weeks.SelectedItem.Text;
                        break;
                }

                //Get the string of display text based on radio button selected
                string rbl_select_txt = rbl_select.SelectedItem.Text;

                // Adds the selection criteria to the log: a student range for "S", the listed IDs
                // for "R", a grade range for "G" and an adviser range for "A".
                string selection = rbl_select.SelectedValue;
                switch (selection)
                {
                    case "S":
                        rbl_select_txt+=" - From:  " + txt_student_from.Text + " to:  " + txt_student_to.Text;
                        break;
                    case "R":
                        // just takes the student ids without the from xxx to xxx
                        string current_letter = "";
                        string all_letters = "";
                        // Joins the list box values with commas and removes the final comma, so
                        // three IDs become "1,2,3" in the log.
                        if (lbox_student_sub.Items.Count > 0)
                        {
                            for (int i = 0; i < lbox_student_sub.Items.Count; i++)
                            {
                                current_letter = lbox_student_sub.Items[i].Value;
                                all_letters = all_letters + current_letter + ",";
                            }
                            all_letters = all_letters.Remove(all_letters.Length - 1, 1);
                        }
                        rbl_select_txt += " - StudentIDs:  " + all_letters;
                        break;
                    case "G":
                        rbl_select_txt += " - From:  " + ddl_grade_from.SelectedItem.Text + " to:  " + ddl_grade_to.SelectedItem.Text;
                        break;
                    case "A":
                        //for students adviser
                        rbl_select_txt += " - From:  " + txt_advisor_from.Text + " to: " + txt_advisor_to.Text;
                        break;
                }

                string strParentEmailswithoutError = "";
                string strParentEmailswitherror = "";

                // Every row is examined again. Rows with a positive FamilyNumber and at least one
                // valid contact address go into the contact lists; rows with FamilyNumber 0 and a
                // student address go into the student lists.
                for (int i = 0; i < _dtStudents.Rows.Count; i++)
                {
                    string student_email_address = "";
                    string email_address = "";
                    // Convert.ToInt32 throws if FamilyNumber is null, so every row needs a value.
                    int familyNumber = Convert.ToInt32(_dtStudents.Rows[i]["FamilyNumber"]);
                    string contactName = _dtStudents.Rows[i]["ContactName"].ToString();

                    if (Common_thread_safe.IsValidEmailAddress(_dtStudents.Rows[i]["ContactEmail1"].ToString()))
                    {
                        email_address += _dtStudents.Rows[i]["ContactEmail1"].ToString() + ";";
                    }
                    if (Common_thread_safe.IsValidEmailAddress(_dtStudents.Rows[i]["ContactEmail2"].ToString()))
                    {
                        email_address += _dtStudents.Rows[i]["ContactEmail2"].ToString() + ";";
                    }
                    if (Common_thread_safe.IsValidEmailAddress(_dtStudents.Rows[i]["ContactEmail3"].ToString()))
                    {
                        email_address += _dtStudents.Rows[i]["ContactEmail3"].ToString() + ";";
                    }
                    if (Common_thread_safe.IsValidEmailAddress(_dtStudents.Rows[i]["ContactEmail4"].ToString()))
                    {
                        email_address += _dtStudents.Rows[i]["ContactEmail4"].ToString() + ";";
                    }
                    if (Common_thread_safe.IsValidEmailAddress(_dtStudents.Rows[i]["ContactEmail5"].ToString()))
                    {
                        email_address += _dtStudents.Rows[i]["ContactEmail5"].ToString() + ";";
                    }
                    if (Common_thread_safe.IsValidEmailAddress(_dtStudents.Rows[i]["ContactEmail6"].ToString()))
                    {
                        email_address += _dtStudents.Rows[i]["ContactEmail6"].ToString() + ";";
                    }
                    if (Common_thread_safe.IsValidEmailAddress(_dtStudents.Rows[i]["ContactEmail7"].ToString()))
                    {
                        email_address += _dtStudents.Rows[i]["ContactEmail7"].ToString() + ";";
                    }
                    if (Common_thread_safe.IsValidEmailAddress(_dtStudents.Rows[i]["ContactEmail8"].ToString()))
                    {
                        email_address += _dtStudents.Rows[i]["ContactEmail8"].ToString() + ";";
                    }
                    // The sent flag and failure reason written during the email pass decide which
                    // list the row goes into.
                    bool parentEmailSent = Convert.ToBoolean(_dtStudents.Rows[i]["ContactEmailSent"]);
                    string parentEmailReason = _dtStudents.Rows[i]["Reason"].ToString().Trim();

                    // get the student email addres

                    string studentName = _dtStudents.Rows[i]["StudentName"].ToString();

                    if (Common_thread_safe.IsValidEmailAddress(_dtStudents.Rows[i]["StudentEmail1"].ToString()))
                    {
                        student_email_address += _dtStudents.Rows[i]["StudentEmail1"].ToString() + ";";
                    }
                    if (Common_thread_safe.IsValidEmailAddress(_dtStudents.Rows[i]["StudentEmail2"].ToString()))
                    {
                        student_email_address += _dtStudents.Rows[i]["StudentEmail2"].ToString() + ";";
                    }

                    // These student flags are read from the row in _dtStudents, which the student
                    // send loop did not update.
                    bool studentEmailSent = Convert.ToBoolean(_dtStudents.Rows[i]["StudentEmailSent"]);
                    string studentEmailReason = _dtStudents.Rows[i]["StudentReason"].ToString().Trim();

                    //check for contact emails
                    if (familyNumber > 0 && email_address != "")
                    {
                        // A row counts as emailed only if it is flagged sent and has no stored
                        // reason. Every other case, including rows with an empty reason, goes into
                        // the error list.
                        if (parentEmailSent && parentEmailReason == "")
                        {
                            strParentEmailswithoutError = strParentEmailswithoutError + "<tr><td>" + contactName + ": " + email_address + "</td></tr>";
                        }
                        else
                        {
                            strParentEmailswitherror = strParentEmailswitherror + "<tr><td>" + contactName + ": " + email_address + " - Reason: " + parentEmailReason + "</td></tr>";
                        }
                    }
                    //if there is a student email address
                    if (familyNumber == 0 && student_email_address != "")
                    {
                        //check if email was sent and if no error
                        if (studentEmailSent && studentEmailReason == "")
                        {
                            strParentEmailswithoutError = strParentEmailswithoutError + "<tr><td>" + studentName + ": " + student_email_address + "</td></tr>";
                        }
                        else
                        {
                            strParentEmailswitherror = strParentEmailswitherror + "<tr><td>" + studentName + ": " + student_email_address + " - Reason: " + studentEmailReason + "</td></tr>";
                        }
                    }
                }

                // Joins the attachment names that were used with a comma, or writes "None." when
                // no message carried an attachment.
                string strAttachmentNames = "";
                if (attachmentOneName != "") strAttachmentNames += attachmentOneName + ",";
                if (attachmentTwoName != "") strAttachmentNames += attachmentTwoName + ",";
                if (strAttachmentNames != "")
                {
                    strAttachmentNames = strAttachmentNames.Remove(strAttachmentNames.Length - 1, 1);
                }
                else
                {
                    strAttachmentNames = "None.";
                }

                // The log is an HTML table: a header with the school year, building name, padded
                // building number and user, then each option's text with True or False, the email
                // settings, the size in megabytes, and the error and success lists.
                string strEmailSendDetail = "<table>" +
                    "<tr><td><b>" + year + " " + selected_building_name + "(" + selected_building.PadLeft(3, '0') + ") Report Card Emails sent by user: </b>" + user_name + ". </td></tr>" +
                    "<tr><td><b>Selected:  </b>" + rbl_select_txt + "</td></tr>" +
                    "<tr><td><b>Term:  </b>" + grading_period + "</td></tr>" +
                    "<tr><td><b>" + cbl_gpa.Items[0].Text + " GPA:  </b>" + cbl_gpa.Items[0].Selected + "</td></tr>" +
                    "<tr><td><b>" + cbl_gpa.Items[1].Text + " GPA:  </b>" + cbl_gpa.Items[1].Selected + "</td></tr>" +
                    "<tr><td><b>" + cbl_gpa.Items[2].Text + " GPA:  </b>" + cbl_gpa.Items[2].Selected + "</td></tr>" +
                    "<tr><td><b>" + cbl_include.Items[0].Text + ":  </b>" + cbl_include.Items[0].Selected + "</td></tr>" +
                    "<tr><td><b>" + cbl_include.Items[1].Text + ":  </b>" + cbl_include.Items[1].Selected + "</td></tr>" +
                    "<tr><td><b>" + cbl_include.Items[2].Text + ":  </b>" + cbl_include.Items[2].Selected + "</td></tr>" +
                    "<tr><td><b>" + cbl_attendance.Items[1].Text + ":  </b>" + cbl_attendance.Items[1].Selected + "</td></tr>" +
                    "<tr><td><b>" + cbl_attendance.Items[2].Text + ":  </b>" + cbl_attendance.Items[2].Selected + "</td></tr>" +
                    "<tr><td><b>" + cbl_options.Items[0].Text + ":  </b>" + cbl_options.Items[0].Selected + "</td></tr>" +
                    "<tr><td><b>" + cbl_options.Items[1].Text + ":  </b>" + cbl_options.Items[1].Selected + "</td></tr>" +
                    "<tr><td><b>" + cbl_options.Items[2].Text + ":  </b>" + cbl_options.Items[2].Selected + "</td></tr>" +
                    "<tr><td><b>" + cb_email_student.Text + ":  </b>" + cb_email_student.Checked + "</td></tr>" +
                    "<tr><td><b>From:  </b>" + strFrom + "</td></tr>" +
                    "<tr><td><b>Reply To Address:  </b>" + strReplyTo + "</td></tr>" +
                    "<tr><td><b>Cc: </b>" + txt_cc.Text + "</td></tr>" +
                    "<tr><td><b>Bcc: </b>" + txt_bcc.Text + "</td></tr>" +
                    "<tr><td><b>Subject:  </b>" + strSubject + "</td></tr>" +
                    "<tr><td><b>Attachment(s):  </b>" + strAttachmentNames + "</td></tr>" +
                    "<tr><td><b>File Size:  </b>" + (fileSize / 1000000f).ToString() + " MB (20 MB max)</td></tr>" +
                    "<tr><td><b>Listed names were NOT emailed due to an error:  </b></td></tr>" +
                    strParentEmailswitherror +
                    "<tr><td><b>Listed names were emailed:  </b></td></tr>" +
                    strParentEmailswithoutError +
                    "</table>";
                // The detail log is written under the report card message and page types, with the
                // padded building number and school year as keys.
                SqlGenericFunctions.WriteToExternalCommunicationDetailLogTable((short)Common.ExternalCommEmailTypes.ReportCards, selected_building.PadLeft(3, '0'), year, strEmailSendDetail, (short)Common.ExternalCommEmailPageTypes.ReportCards, user_name);

                #endregion
            }

            #region Remove old records from temp table
            // The temp table name depends on the year and building. Only this user's rows are
            // deleted, using the numeric user ID in the WHERE clause.
            string emailTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("EmailReportCards_Temp");
            int userRecNum = uso.UserID;
            DataAccess.RunNonQueryTransaction("DELETE FROM " + emailTable +
                " WHERE UserRecordNumber = " + userRecNum + ";");
            #endregion


            // write file on the screen

            Response.Clear();
            // The attachment disposition makes the browser download the PDF as Report_Cards.pdf
            // rather than show the page.
            Response.AppendHeader("content-disposition", "attachment;filename=" + file_name);
            Response.ContentType = "application/pdf";
            // Writes the closed temp PDF into the response.
            Response.WriteFile(output_file_info.FullName);

            // Flushing first sends the bytes before the temp file is deleted. Response.End then
            // stops page processing, so nothing after this point in the request runs.
            Response.Flush();
            output_file_info.Delete();
            Response.End();


            /* ****************************************************** */
            /* ****************** END Email LOG ********************* */
            /* ****************************************************** */
            #endregion

            /* ****************************************************** */

        }
        else
        {
            #region Nothing to print, But need to shut down the document close the file and remove the pdf.

            // Shown when the selection matched no students; no email, log or download follows.
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NoMatchScript",
                    "<script language='javascript'>alert('No students matched the selection criteria.'); </script>", false);
            // A placeholder paragraph is added because iTextSharp refuses to close a document with
            // no pages.
            document.Add(new Paragraph("."));

            /* ****************************************************** */
            document.Close();
            /* ****************************************************** */

            FileInfo output_file_info = new FileInfo(pdf_file_name);
            // The temp file holding the placeholder PDF is deleted; nothing is sent to the
            // browser.
            output_file_info.Delete();

            /* ****************************************************** */
            #endregion
        }
    }
}
