/*
 * Produces a PDF of student class schedules from the search form on a page, and can first email
 * each student's schedule HTML to contacts and students. DoSchedulesExportPDF binds the form
 * controls into fields. create_result_sets then reads those fields and runs MySQL queries that
 * return a Students table and a Schedules table; the Schedules table is padded with block-class
 * periods and generated study-hall rows. The email pass writes sent flags and failure reasons back
 * into the Students rows, and the drawing pass then skips rows already mailed to contacts and
 * places text at absolute coordinates. Last, the send history is logged, this user's temp-table
 * rows are deleted and the file is streamed.
 */
using System;
using System.IO;
using System.Data;
using System.Net.Mail;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using MySql.Data.MySqlClient;

using iTextSharp.text;
using iTextSharp.text.pdf;

/// <summary>
/// Both main methods work through the instance fields below. DoSchedulesExportPDF fills the control
/// fields; create_result_sets reads them and fills the label fields that the drawing code then
/// prints. Each call to DoSchedulesExportPDF overwrites the state left by the previous one.
/// </summary>
public class printschedulesoutput
{
    /// <summary>
    /// Form controls bound by DoSchedulesExportPDF through FindControl on the content placeholder.
    /// They hold null until that binding runs, and create_result_sets reads grade, student,
    /// advisor, term and checkbox values straight from them, so it depends on the binding having
    /// happened first.
    /// </summary>
    private DropDownList ddl_term_type;
    private DropDownList ddl_grade_from;
    private DropDownList ddl_grade_to;
    private TextBox txt_student_from;
    private TextBox txt_student_to;
    private TextBox txt_advisor_from;
    private TextBox txt_advisor_to;
    private ListBox lbox_student_sub;
    private RadioButtonList rbl_select;
    private RadioButtonList rbl_sem_selected;
    private RadioButtonList rbl_tri_selected;
    private RadioButtonList rbl_qtr_selected;
    private RadioButtonList rbl_hex_selected;
    private RadioButtonList rbl_printfmt;
    private CheckBox cb_include_study_halls;
    private CheckBox cb_include_days;
    private CheckBox cb_show_all_teachers;
    private CheckBox cb_print_schedules_by_day;
    private CheckBox cb_email;
    private TextBox txt_reply_to;
    private TextBox txt_cc;
    private TextBox txt_bcc;
    private HiddenField hdn_login_user_id;

    /// <summary>
    /// Label for the chosen term, set by create_result_sets (for example 'Sem 2' or 'Hex 4') and
    /// printed at the start of each student's second line. It keeps its earlier value when the
    /// selected radio value matches none of the term cases.
    /// </summary>
    private string strReportPeriod = "";
    /// <summary>
    /// Bus and advisor captions, loaded by create_result_sets from the BusHeader and AdvHeader
    /// preferences, with 'Bus' and 'Adv' as defaults. The drawing loop puts them before the bus
    /// number and homeroom teacher, as in 'Bus - 12'.
    /// </summary>
    private string sBusLabel = "";
    private string sAdvLabel = "";
    /// <summary>
    /// Text from the UnscheduledPeriodText admin setting. create_result_sets uses it as the
    /// CourseName of the study-hall rows it generates, in both the by-day and the normal branch.
    /// </summary>
    private string sStudyHallDesc = "";

    /// <summary>
    /// Runs the whole export for one postback, and the order of steps matters. Controls are bound
    /// first because create_result_sets reads them. Emailing comes before drawing because the
    /// drawing loop reads the ContactEmailSent flags that the email pass sets. The temp file is
    /// written, the run is logged, and then the file is sent and deleted. With an empty Students
    /// table the method only shows an alert and deletes the temp file. When the attachments exceed
    /// the size limit it returns early after an alert.
    /// </summary>
    public void DoSchedulesExportPDF(ContentPlaceHolder cph)
    {
        const short iAdminBuildingOnly = 2;

        //This method creates a PDF formatted report containing Print Schedules information.

        //get user info
        CurrentUserSettings.GetCurrentUserPriv(iAdminBuildingOnly);

        // Kept for the history record at the end, which names the user who sent the emails.
        string strCurrentUserName = CurrentUserSettings.GetCurrentUserSettings().UserName;
        // Building name used in the summary-page headings and in the history record.
        string strLicName = Lic_Specs.CurrentBuildingSpecs().lic_Name;

       //assign content placeholders
        ddl_term_type = (DropDownList)cph.FindControl("ddl_term_type");

        // Every id looked up here must exist in the placeholder with the cast control type. The
        // later property reads rely on it, and create_result_sets reads these same fields.
        ddl_grade_from = (DropDownList)cph.FindControl("ddl_grade_from");
        ddl_grade_to = (DropDownList)cph.FindControl("ddl_grade_to");

        txt_student_from = (TextBox)cph.FindControl("txt_student_from");
        txt_student_to = (TextBox)cph.FindControl("txt_student_to");
        txt_advisor_from = (TextBox)cph.FindControl("txt_advisor_from");
        txt_advisor_to = (TextBox)cph.FindControl("txt_advisor_to");

        lbox_student_sub = (ListBox)cph.FindControl("lbox_student_sub");

        rbl_select = (RadioButtonList)cph.FindControl("rbl_select");
        rbl_sem_selected = (RadioButtonList)cph.FindControl("rbl_sem_selected");
        rbl_tri_selected = (RadioButtonList)cph.FindControl("rbl_tri_selected");
        rbl_qtr_selected = (RadioButtonList)cph.FindControl("rbl_qtr_selected");
        rbl_hex_selected = (RadioButtonList)cph.FindControl("rbl_hex_selected");

        rbl_printfmt = (RadioButtonList)cph.FindControl("rbl_printfmt");

        cb_include_study_halls = (CheckBox)cph.FindControl("cb_include_study_halls");
        cb_include_days = (CheckBox)cph.FindControl("cb_include_days");
        cb_show_all_teachers = (CheckBox)cph.FindControl("cb_show_all_teachers");
        cb_print_schedules_by_day = (CheckBox)cph.FindControl("cb_print_schedules_by_day");

        hdn_login_user_id = (HiddenField)cph.FindControl("hdn_login_user_id");

        // Read once here for the drawing code. create_result_sets reads the same checkbox again to
        // shape its queries, so both parts agree on by-day mode within one request.
        bool bPrintSchedulesByDay = cb_print_schedules_by_day.Checked;


        //load and set preferences for print checkbox values
        bool bIncludeAdvisor2 = PrireTia.Common.LoadPreference("PrintSchedules_IncludeAdvisor2", false);
        // Display preferences, with these defaults when unset. IncludeContacts also changes the
        // data: create_result_sets loads it again and, when it is false, groups the student query
        // to one row per student.
        bool bIncludeContacts = PrireTia.Common.LoadPreference("PrintSchedules_IncludeContacts", true);
        bool bIncludeTags = PrireTia.Common.LoadPreference("PrintSchedules_IncludeTag", true);

        //assign the content placeholders for the email fields
        txt_reply_to = (TextBox)cph.FindControl("txt_reply_to");
        txt_cc = (TextBox)cph.FindControl("txt_cc");
        txt_bcc = (TextBox)cph.FindControl("txt_bcc");

        cb_email = (CheckBox)cph.FindControl("cb_email");
        // Gates both email passes, the summary pages and the history record. With it off nothing
        // is sent, and every student row is drawn because no ContactEmailSent flag is ever set.
        bool bSendPDFEmail = cb_email.Checked;

        CheckBox cb_email_student = (CheckBox)cph.FindControl("cb_email_student");
        // Adds a second pass that mails each student's own addresses. It runs only inside the
        // email branch, after the contact pass.
        bool bEmailStudent = cb_email_student.Checked;


        //assign email parameters
        FileUpload fu_file1 = (FileUpload)cph.FindControl("FileUpload1");
        // Up to two uploads are attached to every message of both passes. Their summed length is
        // checked against the limit before anything is sent.
        FileUpload fu_file2 = (FileUpload)cph.FindControl("FileUpload2");


        //must use a rad editor because the tinymce editor does not provide the encoded string and the email.body will lose most of its content
        Telerik.Web.UI.RadEditor email_editor = (Telerik.Web.UI.RadEditor)cph.FindControl("rad_editor_email_body");


        //get building specs
        Lic_Specs.CurrentBuildingSpecs();
        Int32 schoolYear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);
        string strLicNumber = Lic_Specs.CurrentBuildingSpecs().lic_Number;

        //call sql routine to create result set(s)
        DataSet resultSet = create_result_sets();

        // City, state and zip joined with one space and then two, for instance 'Town ST  12345'.
        // Used only in the summary headings.
        string strLicCSZ = Lic_Specs.CurrentBuildingSpecs().lic_City + " " + Lic_Specs.CurrentBuildingSpecs().lic_State +
                           "  " + Lic_Specs.CurrentBuildingSpecs().lic_Zip;
        //get date
        string strLicSchlYear = (Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"])).ToString() + "-" +
                        (Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString();
        // Month/day/year without leading zeros, built from three separate reads of the clock. Used
        // in the summary headings.
        string strFormDate = DateTime.Now.Month + "/" + DateTime.Now.Day + "/" + DateTime.Now.Year;

        //create filename for returned PDF file
        string strFileName = "Print_Schedules_Form.pdf";

        //create a document, set its size
        var doc1 = new iTextSharp.text.Document(iTextSharp.text.PageSize.LETTER);
        //create a writer and attach it to document
        string filepath = System.IO.Path.GetTempFileName();
        // The writer streams into a fresh temp file. After closing, that file is written to the
        // response and deleted, or it is deleted at once when no students matched.
        var output = new FileStream(filepath, FileMode.Create);
        iTextSharp.text.pdf.PdfWriter writer = iTextSharp.text.pdf.PdfWriter.GetInstance(doc1, output);

        //open the document for writing
        doc1.Open();
        //write The PDF content

        //set page dimensions
        iTextSharp.text.Rectangle page = doc1.PageSize;
        //make a content layer
        iTextSharp.text.pdf.PdfContentByte cb1 = writer.DirectContent;


        // The leading passed to every ColumnText is vPad times 9, so 1.2 gives 10.8 points of line
        // height inside each 11-point band the code advances by.
        float vPad = 1.2f;  //vertical pad  #this constant can be played with to accommodate various printer settings a lower value yields cases
            //where there are too many lines per page.  A higher value can yeild cases where lines get dropped off of the bottom.

        //RegisterDirectory folder containing Ariel.ttf font, to registry for use
        iTextSharp.text.FontFactory.RegisterDirectory(HttpContext.Current.Server.MapPath("fonts\\"));

        string strStudentID = "";
        string strData = "";
        string strProgress;

        // Vertical positions are kept as distances down from the top edge and turned into PDF
        // coordinates with page.GetTop, which subtracts from the top. For LETTER (612 by 792
        // points), topOfPage is 792 and halfPageTopY is 396.
        float topOfPage = page.GetTop(0);
        float halfPageTopY = topOfPage / 2;
        // Each student block starts 42 points below the top of its page or half page. yPos then
        // grows by 11 points per printed line.
        float topMarginY = 42;
        float yPos = topMarginY;
        // Lowest allowed yPos before a break or cut: 781 for a whole page, or 385 when format 2
        // limits a block to the top half.
        float ytop = topOfPage - 11;
        float xPos = 0;
        // Last SemTri drawn for the current student. -1 means no class row has been drawn yet, so
        // no separator line appears before the first row.
        int sc = -1; //Semster or Trimester tracker

        //current (or "default") font
        iTextSharp.text.Font myCurrentFont = GetCurrentFont("Arial", 8, false, false, false);
        //current (or) "headings" font
        iTextSharp.text.Font myHeadingFont = GetCurrentFont("Arial", 8, true, false, false);

        //correct baseline adjustment of pdf font base size
        float descent = myCurrentFont.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", 8);

        var lineSeparator = new iTextSharp.text.pdf.draw.LineSeparator();

        //font for the page continuation message
        iTextSharp.text.Font noMatchFont = iTextSharp.text.FontFactory.GetFont("Helvetica", 10, 0);

        // Format '2' prints two students per page, one per half. The limit starts at the top half
        // and is switched after each student at the end of the drawing loop.
        if (rbl_printfmt.SelectedValue == "2")
        {
            ytop = halfPageTopY - 11;
        }

        // Everything from emailing to streaming the file depends on there being at least one
        // Students row. The else branch only alerts and discards the temp file.
        if (resultSet.Tables[0].Rows.Count > 0)
        {

            int nbrNotified = 0;  //parents
            int nbrNotifiedStudents = 0;  //students
            string strMsg = "";
            string strReplyToAddress = "";
            string strEmailSubject = "";
            string strSendFromEmail = "";
            string strCCAddress = "";
            string strBCCAddress = "";
            string strEmailSignature;
            string strAttachment1Name = "";
            string strAttachment2Name = "";
            // Limit in bytes for the two uploads together. A combined size of 20,000,001 bytes
            // stops the whole request before any mail is sent.
            float nMaxFileSize = 20000000;
            float nFileSize = 0;
            // One SMTP client is created on first use and reused for later messages. It is
            // disposed and set to null after a failed send, or once the per-connection count is
            // passed, so the next send opens a new one.
            SmtpClient sclient = null;
            short iMsgSentCount = 0;

            if (bSendPDFEmail)
            {
                //get the send to email addresses
                strReplyToAddress = txt_reply_to.Text;
                strCCAddress = txt_cc.Text;
                strBCCAddress = txt_bcc.Text;
                strEmailSubject = "Student Schedule";
                bool bIsHTMLEmail = true;

                DataTable SettingsTbl = PrireTia.Common.LoadAdminSettings();

                // The sender comes from the first admin settings row. When that address fails the
                // check, the reply-to address typed on the form is used as the sender instead.
                strSendFromEmail = SettingsTbl.Rows[0]["SendFromEmailAddress"].ToString();

                //if the record is invalid use the reply to address
                if (!GalmeNia.Common_thread_safe.IsValidEmailAddress(strSendFromEmail))
                {
                    strSendFromEmail = strReplyToAddress;
                }

                //determine the size of the files that will be emailed.
                if (fu_file1.HasFile)
                {
                    nFileSize += fu_file1.PostedFile.ContentLength;
                }

                if (fu_file2.HasFile)
                {
                    nFileSize += fu_file2.PostedFile.ContentLength;
                }

                //check the size of the attachments that will be emailed. If they exceed 20MB, alert the user that they are too large and must be reduced and then resent.
                if (nFileSize > nMaxFileSize) //20 MB
                {
                    // Shows the size alert in the browser and returns. No mail is sent and no PDF
                    // is streamed for this request.
                    ScriptManager.RegisterClientScriptBlock(cph, typeof(ContentPlaceHolder), "Attachment(s) Too Large", "<script language='javascript'>alert('The attachment(s) total size limit is 20MB.');</script>", false);
                    return;
                }

                // Contact pass. The Students table has one row per student and mailing contact, or
                // one per student when contacts are grouped. Each row becomes one message to that
                // contact's addresses, built from the schedule HTML stored for that student and
                // family.
                foreach (DataRowView dataRowView in resultSet.Tables[0].DefaultView)
                {
                    var iStudentNum = Convert.ToInt64(dataRowView["StuRefNum"]);
                    string strFullName = dataRowView["FullName"].ToString();

                    string strStudentEmail1 = dataRowView["StudentEmail1"].ToString();
                    string strStudentEmail2 = dataRowView["StudentEmail2"].ToString();

                    string strContactName = dataRowView["ContactName"].ToString();

                    string strContactEmail1 = dataRowView["ContactEmail1"].ToString();
                    string strContactEmail2 = dataRowView["ContactEmail2"].ToString();
                    string strContactEmail3 = dataRowView["ContactEmail3"].ToString();
                    string strContactEmail4 = dataRowView["ContactEmail4"].ToString();
                    string strContactEmail5 = dataRowView["ContactEmail5"].ToString();
                    string strContactEmail6 = dataRowView["ContactEmail6"].ToString();
                    string strContactEmail7 = dataRowView["ContactEmail7"].ToString();
                    string strContactEmail8 = dataRowView["ContactEmail8"].ToString();

                    byte[] strSchedulesHTMLBody = (byte[])dataRowView["SchedulesHTML"];
                    // The stored bytes are treated as Latin-1, converted to UTF-8 bytes, and
                    // decoded as UTF-8 below, so accented characters keep their meaning in the
                    // HTML body.
                    strSchedulesHTMLBody = System.Text.Encoding.Convert(Encoding.GetEncoding("iSO-8859-1"), Encoding.UTF8, strSchedulesHTMLBody);

                    Int32 nUserID = CurrentUserSettings.GetCurrentUserSettings().UserID;
                    // A new connection is made for every row and handed to the signature lookup,
                    // so the signature is fetched once per message rather than once per run.
                    MySqlConnection conn_email_signature = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
                    strEmailSignature = GalmeNia.Common_thread_safe.GetEmailSignatureOffice(nUserID, conn_email_signature);

                    // Body order: the editor's HTML, two breaks, the student's schedule HTML, two
                    // breaks, then the office signature. The editor content goes in as HTML,
                    // unchanged.
                    string combinedBody = email_editor.Content + "<br/><br/>" + System.Text.Encoding.UTF8.GetString(strSchedulesHTMLBody) + "<br/><br/>" + strEmailSignature;

                    MailMessage email = new MailMessage();

                    // The display name is looked up by the building licence number, which must
                    // parse as a 16-bit integer.
                    email.From = new MailAddress(strSendFromEmail, PrireTia.Common.GetSenderDisplayName(Convert.ToInt16(strLicNumber)));

                    email.ReplyToList.Add(strReplyToAddress);
                    email.Subject = strEmailSubject + " - " + strFullName;

                    email.Body = combinedBody;
                    email.IsBodyHtml = bIsHTMLEmail;
                    email.Priority = MailPriority.Normal;

                    //Add attachment if there is one
                    if (fu_file1.HasFile)
                    {
                        strAttachment1Name = System.IO.Path.GetFileName(fu_file1.PostedFile.FileName);

                        // The same upload stream backs the attachment of every message. Setting
                        // Position back to 0 after adding rewinds it before this message is sent,
                        // because the previous send left it at the end.
                        System.Net.Mail.Attachment attachment = new System.Net.Mail.Attachment(fu_file1.FileContent, strAttachment1Name);
                        email.Attachments.Add(attachment);
                        fu_file1.FileContent.Position = 0;
                    }
                    if (fu_file2.HasFile)
                    {
                        strAttachment2Name = System.IO.Path.GetFileName(fu_file2.PostedFile.FileName);

                        System.Net.Mail.Attachment attachment = new System.Net.Mail.Attachment(fu_file2.FileContent, strAttachment2Name);
                        email.Attachments.Add(attachment);
                        fu_file2.FileContent.Position = 0;
                    }

                    //Determine if there are valid email addresses
                    if (GalmeNia.Common_thread_safe.IsValidEmailAddress(strContactEmail1) ||
                        GalmeNia.Common_thread_safe.IsValidEmailAddress(strContactEmail2) ||
                        GalmeNia.Common_thread_safe.IsValidEmailAddress(strContactEmail3) ||
                        GalmeNia.Common_thread_safe.IsValidEmailAddress(strContactEmail4) ||
                        GalmeNia.Common_thread_safe.IsValidEmailAddress(strContactEmail5) ||
                        GalmeNia.Common_thread_safe.IsValidEmailAddress(strContactEmail6) ||
                        GalmeNia.Common_thread_safe.IsValidEmailAddress(strContactEmail7) ||
                        GalmeNia.Common_thread_safe.IsValidEmailAddress(strContactEmail8))
                    {

                        // add CC email addresses
                        if (strCCAddress != "")
                        {
                            string[] arrCCs = strCCAddress.Split(',');
                            foreach (string item in arrCCs)
                            {
                                string strCC = item.ToString();
                                if (GalmeNia.Common_thread_safe.IsValidEmailAddress(strCC.Trim()))
                                    email.CC.Add(strCC);
                            }
                        }

                        // add BCC email addresses
                        if (strBCCAddress != "")
                        {
                            // Same comma splitting and per-item check as the CC list.
                            string[] arrBCCs = strBCCAddress.Split(',');
                            foreach (string item in arrBCCs)
                            {
                                string strBCC = item.ToString();
                                if (GalmeNia.Common_thread_safe.IsValidEmailAddress(strBCC.Trim()))
                                    email.Bcc.Add(strBCC);
                            }
                        }

                        //add contacts email addresses
                        if (GalmeNia.Common_thread_safe.IsValidEmailAddress(strContactEmail1))
                            email.To.Add(strContactEmail1);
                        if (GalmeNia.Common_thread_safe.IsValidEmailAddress(strContactEmail2))
                            email.To.Add(strContactEmail2);
                        if (GalmeNia.Common_thread_safe.IsValidEmailAddress(strContactEmail3))
                            email.To.Add(strContactEmail3);
                        if (GalmeNia.Common_thread_safe.IsValidEmailAddress(strContactEmail4))
                            email.To.Add(strContactEmail4);
                        if (GalmeNia.Common_thread_safe.IsValidEmailAddress(strContactEmail5))
                            email.To.Add(strContactEmail5);
                        if (GalmeNia.Common_thread_safe.IsValidEmailAddress(strContactEmail6))
                            email.To.Add(strContactEmail6);
                        if (GalmeNia.Common_thread_safe.IsValidEmailAddress(strContactEmail7))
                            email.To.Add(strContactEmail7);
                        if (GalmeNia.Common_thread_safe.IsValidEmailAddress(strContactEmail8))
                            email.To.Add(strContactEmail8);

                        // Opens a client for this message if none is held, either because this is
                        // the first send or because the last one was dropped.
                        if (sclient == null)
                            sclient = PrireTia.Common.New_SmtpClient();

                        // SendEmail reports success as a bool and fills strMsg with the error text
                        // when it fails.
                        if (GalmeNia.Common_thread_safe.SendEmail(email, sclient, ref strMsg))
                        {
                            // This sent flag removes the row from the printed schedules later. It
                            // also puts the row on the contact summary page and in the 'emailed'
                            // part of the history.
                            dataRowView["ContactEmailSent"] = 1;
                            nbrNotified = nbrNotified + 1;
                            ++iMsgSentCount;
                            // Counts messages on the current client. Once the count goes above
                            // MAX_MESSAGES_PER_CONNECTION the client is dropped: if the limit were
                            // 50, the 51st send would close it and the 52nd would open a new one.
                            if(iMsgSentCount > GalmeNia.Common_thread_safe.MAX_MESSAGES_PER_CONNECTION)
                            {
                                sclient.Dispose();
                                sclient = null;
                                iMsgSentCount = 0;
                            }
                        }
                        else
                        {
                            // The error text is kept on the row for the history record, and the
                            // client is discarded so the next message starts on a fresh
                            // connection.
                            dataRowView["ContactReason"] = strMsg;
                            sclient.Dispose();
                            sclient = null;
                            iMsgSentCount = 0;
                        }
                    }
                    else
                    {
                        // No valid contact address: the row keeps ContactEmailSent at 0, so this
                        // student's schedule is printed for that contact instead.
                        dataRowView["ContactReason"] = "(Invalid Contact email address)";
                    }

                }

                //process the students if the email request included the student
                if (bEmailStudent)
                {
                    // Student pass. A student may appear once per contact, so only the first of
                    // consecutive rows with the same StuRefNum is mailed. With rows for 42, 42,
                    // 57, student 42 gets one message. Only consecutive repeats are collapsed.
                    Int64 currentStuRefNum = 0;

                    foreach (DataRow dr in resultSet.Tables[0].Rows)
                    {
                        Int64 rowStuRefNum = Convert.ToInt64(dr["StuRefNum"]);
                        if (rowStuRefNum != currentStuRefNum)
                        {
                            string strFullName = dr["FullName"].ToString();

                            string strStudentEmail1 = dr["StudentEmail1"].ToString();
                            string strStudentEmail2 = dr["StudentEmail2"].ToString();

                            // The schedule HTML comes from the student's first row, which is the
                            // one tied to the first contact family in the query's order.
                            byte[] strSchedulesHTMLBody = (byte[])dr["SchedulesHTML"];
                            strSchedulesHTMLBody = System.Text.Encoding.Convert(Encoding.GetEncoding("iSO-8859-1"), Encoding.UTF8, strSchedulesHTMLBody);

                            Int32 nUserID = CurrentUserSettings.GetCurrentUserSettings().UserID;
                            MySqlConnection conn_email_signature = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
                            strEmailSignature = GalmeNia.Common_thread_safe.GetEmailSignatureOffice(nUserID, conn_email_signature);

                            string combinedBody = email_editor.Content + "<br/><br/>" + System.Text.Encoding.UTF8.GetString(strSchedulesHTMLBody) + "<br/><br/>" + strEmailSignature;

                            MailMessage email = new MailMessage();

                            email.From = new MailAddress(strSendFromEmail, PrireTia.Common.GetSenderDisplayName(Convert.ToInt16(strLicNumber)));

                            email.ReplyToList.Add(strReplyToAddress);
                            email.Subject = strEmailSubject + " - " + strFullName;

                            email.Body = combinedBody;
                            email.IsBodyHtml = bIsHTMLEmail;
                            email.Priority = MailPriority.Normal;

                            //Add attachment if there is one
                            if (fu_file1.HasFile)
                            {
                                strAttachment1Name = System.IO.Path.GetFileName(fu_file1.PostedFile.FileName);

                                System.Net.Mail.Attachment attachment = new System.Net.Mail.Attachment(fu_file1.FileContent, strAttachment1Name);
                                email.Attachments.Add(attachment);
                                fu_file1.FileContent.Position = 0;
                            }
                            if (fu_file2.HasFile)
                            {
                                strAttachment2Name = System.IO.Path.GetFileName(fu_file2.PostedFile.FileName);

                                System.Net.Mail.Attachment attachment = new System.Net.Mail.Attachment(fu_file2.FileContent, strAttachment2Name);
                                email.Attachments.Add(attachment);
                                fu_file2.FileContent.Position = 0;
                            }

                            //Determine if there are valid email addresses
                            if (GalmeNia.Common_thread_safe.IsValidEmailAddress(strStudentEmail1) || GalmeNia.Common_thread_safe.IsValidEmailAddress(strStudentEmail2))
                            {
                                //add student email addresses
                                if (GalmeNia.Common_thread_safe.IsValidEmailAddress(strStudentEmail1))
                                    email.To.Add(strStudentEmail1);

                                if (GalmeNia.Common_thread_safe.IsValidEmailAddress(strStudentEmail2))
                                    email.To.Add(strStudentEmail2);

                                if (sclient == null)
                                    sclient = PrireTia.Common.New_SmtpClient();

                                if (GalmeNia.Common_thread_safe.SendEmail(email, sclient, ref strMsg))
                                {
                                    // Only the first row of each student gets StudentEmailSent or
                                    // StudentReason. The repeated rows keep 0 and the blank
                                    // reason, which keeps the summary and the history from listing
                                    // a student twice.
                                    dr["StudentEmailSent"] = 1;
                                    nbrNotifiedStudents = nbrNotifiedStudents + 1;
                                    ++iMsgSentCount;
                                    if(iMsgSentCount > GalmeNia.Common_thread_safe.MAX_MESSAGES_PER_CONNECTION)
                                    {
                                        sclient.Dispose();
                                        sclient = null;
                                        iMsgSentCount = 0;
                                    }
                                }
                                else
                                {
                                    dr["StudentReason"] = strMsg;
                                    sclient.Dispose();
                                    sclient = null;
                                    iMsgSentCount = 0;
                                }
                            }
                            else
                            {
                                dr["StudentReason"] = "(Invalid Student email address)";
                            }
                        }
                        currentStuRefNum = rowStuRefNum;
                    }
                }


                // Releases the client still held after the last message of both passes.
                if(sclient != null)
                {
                    sclient.Dispose();
                    sclient = null;
                }
            }


            // mark starting page
            if (bSendPDFEmail)
            {
                doc1.Open();

                #region Printed Document
                if (bEmailStudent)
                {
                    // Student summary page, printed only when students were mailed. It starts with
                    // a heading line (building, city line, school year, date and title separated
                    // by wide gaps), followed by the count of student messages sent.
                    var Paragraph1 = new Paragraph(strLicName + "          " + strLicCSZ + "          " + strLicSchlYear + "          " + strFormDate + "          " + "Schedules (Emailed to students)", myCurrentFont);
                    Paragraph1.Alignment = 0;
                    doc1.Add(new Paragraph(Paragraph1));

                    var Paragraph2 = new Paragraph("Emailed " + nbrNotifiedStudents + " schedules to students.", myCurrentFont);
                    Paragraph2.Alignment = 0;
                    Paragraph2.Add(lineSeparator);
                    doc1.Add(new Paragraph(Paragraph2));

                    doc1.Add(new Paragraph("\n"));

                    // Twenty grid columns with two cells spanning ten each give two equal columns:
                    // the name and the addresses that were used.
                    PdfPTable schedulesSendSummaryTable = new PdfPTable(20);
                    schedulesSendSummaryTable.HorizontalAlignment = 0;

                    PdfPCell schedulesSendSummaryTableHdrCell1 = new PdfPCell(new Phrase("Student Name", myCurrentFont));
                    schedulesSendSummaryTableHdrCell1.Colspan = 10;
                    schedulesSendSummaryTableHdrCell1.Border = 0;
                    schedulesSendSummaryTable.AddCell(schedulesSendSummaryTableHdrCell1);

                    PdfPCell schedulesSendSummaryTableHdrCell2 = new PdfPCell(new Phrase("Email Address", myCurrentFont));
                    schedulesSendSummaryTableHdrCell2.Colspan = 10;
                    schedulesSendSummaryTableHdrCell2.Border = 0;
                    schedulesSendSummaryTable.AddCell(schedulesSendSummaryTableHdrCell2);

                    // Only rows with StudentEmailSent set are listed, and only the first row of
                    // each student carries it, so each mailed student appears once.
                    foreach (DataRow dataRowView in resultSet.Tables[0].Rows)
                    {
                        if (Convert.ToBoolean(dataRowView["StudentEmailSent"]))
                        {
                            string strNameAndEmailAddress = "";
                            if (GalmeNia.Common_thread_safe.IsValidEmailAddress(dataRowView["StudentEmail1"].ToString()))
                                strNameAndEmailAddress = strNameAndEmailAddress + dataRowView["StudentEmail1"].ToString() + ";";

                            if (GalmeNia.Common_thread_safe.IsValidEmailAddress(dataRowView["StudentEmail2"].ToString()))
                                strNameAndEmailAddress = strNameAndEmailAddress + dataRowView["StudentEmail2"].ToString() + ";";

                            strNameAndEmailAddress = strNameAndEmailAddress.Remove(strNameAndEmailAddress.Length - 1, 1);

                            PdfPCell schedulesSendSummaryTableCell1 = new PdfPCell(new Phrase(dataRowView["FullName"].ToString(), myCurrentFont));
                            schedulesSendSummaryTableCell1.Colspan = 10;
                            schedulesSendSummaryTableCell1.Border = 0;
                            schedulesSendSummaryTable.AddCell(schedulesSendSummaryTableCell1);

                            PdfPCell schedulesSendSummaryTableCell2 = new PdfPCell(new Phrase(strNameAndEmailAddress, myCurrentFont));
                            schedulesSendSummaryTableCell2.Colspan = 10;
                            schedulesSendSummaryTableCell2.Border = 0;
                            schedulesSendSummaryTable.AddCell(schedulesSendSummaryTableCell2);
                        }
                    }
                    doc1.Add(schedulesSendSummaryTable);
                    // The contact summary then starts on a page of its own.
                    doc1.NewPage();
                }
                #endregion



                #region Printed Document
                var Paragraph11 = new Paragraph(strLicName + "          " + strLicCSZ + "          " + strLicSchlYear + "          " + strFormDate + "          " + "Schedules (Emailed to contacts)", myCurrentFont);
                Paragraph11.Alignment = 0;
                doc1.Add(new Paragraph(Paragraph11));

                var Paragraph22 = new Paragraph("Emailed " + nbrNotified + " schedules to contacts.", myCurrentFont);
                Paragraph22.Alignment = 0;
                Paragraph22.Add(lineSeparator);
                doc1.Add(new Paragraph(Paragraph22));

                doc1.Add(new Paragraph("\n"));

                // Three equal columns from thirty grid columns: student, contact, and the
                // addresses mailed. This page is produced whenever emailing was requested, even if
                // no contact was mailed.
                PdfPTable schedulesSendSummaryTable2 = new PdfPTable(30);
                schedulesSendSummaryTable2.HorizontalAlignment = 0;

                PdfPCell schedulesSendSummaryTable2HdrCell1 = new PdfPCell(new Phrase("Student Name", myCurrentFont));
                schedulesSendSummaryTable2HdrCell1.Colspan = 10;
                schedulesSendSummaryTable2HdrCell1.Border = 0;
                schedulesSendSummaryTable2.AddCell(schedulesSendSummaryTable2HdrCell1);

                PdfPCell schedulesSendSummaryTable2HdrCell2 = new PdfPCell(new Phrase("Contact Name", myCurrentFont));
                schedulesSendSummaryTable2HdrCell2.Colspan = 10;
                schedulesSendSummaryTable2HdrCell2.Border = 0;
                schedulesSendSummaryTable2.AddCell(schedulesSendSummaryTable2HdrCell2);

                PdfPCell schedulesSendSummaryTable2HdrCell3 = new PdfPCell(new Phrase("Email Address", myCurrentFont));
                schedulesSendSummaryTable2HdrCell3.Colspan = 10;
                schedulesSendSummaryTable2HdrCell3.Border = 0;
                schedulesSendSummaryTable2.AddCell(schedulesSendSummaryTable2HdrCell3);

                foreach (DataRowView dataRowView in resultSet.Tables[0].DefaultView)
                {
                    // A student with several mailed contacts appears once per contact here, each
                    // line showing that contact's addresses.
                    if (Convert.ToBoolean(dataRowView["ContactEmailSent"]))
                    {
                        string strNameAndEmailAddress = "";
                        if (GalmeNia.Common_thread_safe.IsValidEmailAddress(dataRowView["ContactEmail1"].ToString()))
                            strNameAndEmailAddress = strNameAndEmailAddress + dataRowView["ContactEmail1"].ToString() + ";";

                        if (GalmeNia.Common_thread_safe.IsValidEmailAddress(dataRowView["ContactEmail2"].ToString()))
                            strNameAndEmailAddress = strNameAndEmailAddress + dataRowView["ContactEmail2"].ToString() + ";";

                        if (GalmeNia.Common_thread_safe.IsValidEmailAddress(dataRowView["ContactEmail3"].ToString()))
                            strNameAndEmailAddress = strNameAndEmailAddress + dataRowView["ContactEmail3"].ToString() + ";";

                        if (GalmeNia.Common_thread_safe.IsValidEmailAddress(dataRowView["ContactEmail4"].ToString()))
                            strNameAndEmailAddress = strNameAndEmailAddress + dataRowView["ContactEmail4"].ToString() + ";";

                        if (GalmeNia.Common_thread_safe.IsValidEmailAddress(dataRowView["ContactEmail5"].ToString()))
                            strNameAndEmailAddress = strNameAndEmailAddress + dataRowView["ContactEmail5"].ToString() + ";";

                        if (GalmeNia.Common_thread_safe.IsValidEmailAddress(dataRowView["ContactEmail6"].ToString()))
                            strNameAndEmailAddress = strNameAndEmailAddress + dataRowView["ContactEmail6"].ToString() + ";";

                        if (GalmeNia.Common_thread_safe.IsValidEmailAddress(dataRowView["ContactEmail7"].ToString()))
                            strNameAndEmailAddress = strNameAndEmailAddress + dataRowView["ContactEmail7"].ToString() + ";";

                        if (GalmeNia.Common_thread_safe.IsValidEmailAddress(dataRowView["ContactEmail8"].ToString()))
                            strNameAndEmailAddress = strNameAndEmailAddress + dataRowView["ContactEmail8"].ToString() + ";";

                        // Trailing separator removed, as in the student table. A sent row had at
                        // least one valid address, so there is a separator to remove.
                        strNameAndEmailAddress = strNameAndEmailAddress.Remove(strNameAndEmailAddress.Length - 1, 1);

                        string strFulName = dataRowView["FullName"].ToString();
                        string strContactName = dataRowView["ContactName"].ToString();

                        PdfPCell schedulesSendSummaryTable2Cell1 = new PdfPCell(new Phrase(strFulName, myCurrentFont));
                        schedulesSendSummaryTable2Cell1.Colspan = 10;
                        schedulesSendSummaryTable2Cell1.Border = 0;
                        schedulesSendSummaryTable2.AddCell(schedulesSendSummaryTable2Cell1);

                        PdfPCell schedulesSendSummaryTable2Cell2 = new PdfPCell(new Phrase(strContactName, myCurrentFont));
                        schedulesSendSummaryTable2Cell2.Colspan = 10;
                        schedulesSendSummaryTable2Cell2.Border = 0;
                        schedulesSendSummaryTable2.AddCell(schedulesSendSummaryTable2Cell2);

                        PdfPCell schedulesSendSummaryTable2Cell3 = new PdfPCell(new Phrase(strNameAndEmailAddress, myCurrentFont));
                        schedulesSendSummaryTable2Cell3.Colspan = 10;
                        schedulesSendSummaryTable2Cell3.Border = 0;
                        schedulesSendSummaryTable2.AddCell(schedulesSendSummaryTable2Cell3);
                    }
                }
                doc1.Add(schedulesSendSummaryTable2);
                #endregion

                // Printed schedules start on a new page after the summaries.
                doc1.NewPage();
            }//end if

            #region Schedules page document
            // Drawing loop. A Students row is drawn only if its schedule was not emailed to that
            // contact. With emailing off every row prints, and a student listed with two unmailed
            // contacts prints twice, each copy showing that contact's name and address.
            foreach (DataRowView dataRowView in resultSet.Tables[0].DefaultView)
            {
                if (!Convert.ToBoolean(dataRowView["ContactEmailSent"]))
                {
                    //top line
                    strStudentID = dataRowView["StuRefNum"].ToString();
                    strData = dataRowView["SchoolName"].ToString();
                    iTextSharp.text.pdf.ColumnText ctTopLineScLeft = new iTextSharp.text.pdf.ColumnText(cb1);
                    // Each text item goes into a one-line box from GetTop(yPos+11) up to
                    // GetTop(yPos), both shifted by the font descent computed above so the 8-point
                    // text sits inside the band. At yPos 42 on LETTER, the band runs from 739 to
                    // 750 before the shift.
                    ctTopLineScLeft.SetSimpleColumn(new Phrase(strData, myCurrentFont), 20, page.GetTop(yPos + 11) - descent, 100, page.GetTop(yPos) - descent, vPad * Convert.ToSingle(9), GetElementAlignment("Default"));
                    ctTopLineScLeft.Go();

                    //school address
                    strData = dataRowView["SchoolAddress"].ToString();
                    iTextSharp.text.pdf.ColumnText ctTopLineScAddress = new iTextSharp.text.pdf.ColumnText(cb1);
                    ctTopLineScAddress.SetSimpleColumn(new Phrase(strData, myCurrentFont), 100, page.GetTop(yPos + 11) - descent, 180, page.GetTop(yPos) - descent, vPad * Convert.ToSingle(9), GetElementAlignment("Default"));
                    ctTopLineScAddress.Go();

                    //school year
                    strData = dataRowView["SchoolYear"].ToString();
                    iTextSharp.text.pdf.ColumnText ctTopLineScRight = new iTextSharp.text.pdf.ColumnText(cb1);
                    ctTopLineScRight.SetSimpleColumn(new Phrase(strData, myCurrentFont), 187, page.GetTop(yPos + 11) - descent, 235, page.GetTop(yPos) - descent, vPad * Convert.ToSingle(9), GetElementAlignment("Default"));
                    ctTopLineScRight.Go();

                    //student id
                    strData = "#" + dataRowView["StudentID"].ToString();
                    iTextSharp.text.pdf.ColumnText ctTopLineRight = new iTextSharp.text.pdf.ColumnText(cb1);
                    ctTopLineRight.SetSimpleColumn(new Phrase(strData, myCurrentFont), 235, page.GetTop(yPos + 11) - descent, 300, page.GetTop(yPos) - descent, vPad * Convert.ToSingle(9), GetElementAlignment("Default"));
                    ctTopLineRight.Go();

                    //tag
                    if (bIncludeTags)
                    {
                        strData = "Tag - " + dataRowView["Tag"].ToString();
                        iTextSharp.text.pdf.ColumnText ctTopLineRight2 = new iTextSharp.text.pdf.ColumnText(cb1);
                        ctTopLineRight2.SetSimpleColumn(new Phrase(strData, myCurrentFont), 290, page.GetTop(yPos + 11) - descent, 360, page.GetTop(yPos) - descent, vPad * Convert.ToSingle(9), GetElementAlignment("Default"));
                        ctTopLineRight2.Go();
                    }

                    //grade
                    strData = "Gr " + dataRowView["Grade"].ToString();
                    iTextSharp.text.pdf.ColumnText ctTopLiner = new iTextSharp.text.pdf.ColumnText(cb1);
                    ctTopLiner.SetSimpleColumn(new Phrase(strData, myCurrentFont), 400, page.GetTop(yPos + 11) - descent, 435, page.GetTop(yPos) - descent, vPad * Convert.ToSingle(9), GetElementAlignment("Right"));
                    ctTopLiner.Go();

                    //student name
                    strData = dataRowView["FullName"].ToString();
                    iTextSharp.text.pdf.ColumnText ctTopLiner2 = new iTextSharp.text.pdf.ColumnText(cb1);
                    ctTopLiner2.SetSimpleColumn(new Phrase(strData, myCurrentFont), 445, page.GetTop(yPos + 11) - descent,
                                                600, page.GetTop(yPos) - descent, vPad * Convert.ToSingle(9), GetElementAlignment("Default"));
                    ctTopLiner2.Go();
                    // The next line starts 11 points lower. All top-line items above share the
                    // band computed before this step.
                    yPos = yPos + 11;

                    //second line
                    strData = strReportPeriod;
                    iTextSharp.text.pdf.ColumnText ctStuLine2Left = new iTextSharp.text.pdf.ColumnText(cb1);
                    ctStuLine2Left.SetSimpleColumn(new Phrase(strData, myCurrentFont), 25, page.GetTop(yPos + 11) - descent, 60,
                        page.GetTop(yPos) - descent, vPad * Convert.ToSingle(9), GetElementAlignment("Default"));
                    ctStuLine2Left.Go();

                    string strTmpTeacher2 = "";
                    // A second homeroom teacher is added after a comma when that preference is on
                    // and the name is not empty, giving 'Adv - A, B'.
                    if (bIncludeAdvisor2)
                    {
                        strTmpTeacher2 = dataRowView["Teacher2"].ToString();
                        if (strTmpTeacher2 != "")
                        {
                            strTmpTeacher2 = ", " + strTmpTeacher2;
                        }
                    }
                    // The advisor caption comes from the preference loaded in create_result_sets.
                    // The text is placed from x 80 to 250, so the bus caption at 200 can share
                    // that span.
                    strData = sAdvLabel + " - " + dataRowView["Teacher"].ToString() + strTmpTeacher2;
                    iTextSharp.text.pdf.ColumnText ctStuLine2Left2 = new iTextSharp.text.pdf.ColumnText(cb1);
                    ctStuLine2Left2.SetSimpleColumn(new Phrase(strData, myCurrentFont), 80, page.GetTop(yPos + 11) - descent, 250,
                        page.GetTop(yPos) - descent, vPad * Convert.ToSingle(9), GetElementAlignment("Default"));
                    ctStuLine2Left2.Go();

                    // The bus caption is printed only for a non-blank value other than '0'. The
                    // locker number below follows the same rule.
                    if ((dataRowView["BusNumber"].ToString().Trim().Length > 0) && (dataRowView["BusNumber"].ToString() != "0"))
                    {
                        strData = sBusLabel + " - " + dataRowView["BusNumber"].ToString();
                        iTextSharp.text.pdf.ColumnText ctStuLineBus = new iTextSharp.text.pdf.ColumnText(cb1);
                        ctStuLineBus.SetSimpleColumn(new Phrase(strData, myCurrentFont), 200, page.GetTop(yPos + 11) - descent, 290,
                            page.GetTop(yPos) - descent, vPad * Convert.ToSingle(9), GetElementAlignment("Left"));
                        ctStuLineBus.Go();
                    }

                    if ((dataRowView["LockerNumber"].ToString().Trim().Length > 0) && (dataRowView["LockerNumber"].ToString() != "0"))
                    {
                        strData = "Locker - " + dataRowView["LockerNumber"].ToString();
                        iTextSharp.text.pdf.ColumnText ctStuLinel = new iTextSharp.text.pdf.ColumnText(cb1);
                        ctStuLinel.SetSimpleColumn(new Phrase(strData, myCurrentFont), 290, page.GetTop(yPos + 11) - descent,
                            360, page.GetTop(yPos) - descent, vPad * Convert.ToSingle(9), GetElementAlignment("Left"));
                        ctStuLinel.Go();
                    }

                    strData = dataRowView["Gender"].ToString();
                    iTextSharp.text.pdf.ColumnText ctStuLine2Right = new iTextSharp.text.pdf.ColumnText(cb1);
                    ctStuLine2Right.SetSimpleColumn(new Phrase(strData, myCurrentFont), 360, page.GetTop(yPos + 11) - descent, 380,
                        page.GetTop(yPos) - descent, vPad * Convert.ToSingle(9), GetElementAlignment("Right"));
                    ctStuLine2Right.Go();

                    strData = dataRowView["DateOfBirth"].ToString();
                    iTextSharp.text.pdf.ColumnText ctStuLine2Right2 = new iTextSharp.text.pdf.ColumnText(cb1);
                    ctStuLine2Right2.SetSimpleColumn(new Phrase(strData, myCurrentFont), 390, page.GetTop(yPos + 11) - descent, 435,
                        page.GetTop(yPos) - descent, vPad * Convert.ToSingle(9), GetElementAlignment("Right"));
                    ctStuLine2Right2.Go();

                    if (bIncludeContacts)
                    {
                        strData = dataRowView["ContactName"].ToString();
                        iTextSharp.text.pdf.ColumnText ctStuLine2Right3 = new iTextSharp.text.pdf.ColumnText(cb1);
                        ctStuLine2Right3.SetSimpleColumn(new Phrase(strData, myCurrentFont), 445, page.GetTop(yPos + 11) - descent, 600,
                            page.GetTop(yPos) - descent, vPad * Convert.ToSingle(9), GetElementAlignment("Default"));
                        ctStuLine2Right3.Go();
                    }

                    yPos = yPos + 11;

                    //printed date, then locker combo or MARSS ID or Counselor
                    strData = DateTime.Now.ToString("MMM d, yyyy");
                    iTextSharp.text.pdf.ColumnText ctBlankLineLeft = new iTextSharp.text.pdf.ColumnText(cb1);
                    ctBlankLineLeft.SetSimpleColumn(new Phrase(strData, myCurrentFont), 30, page.GetTop(yPos + 11) - descent, 85, page.GetTop(yPos) - descent, vPad * Convert.ToSingle(9), GetElementAlignment("Default"));
                    ctBlankLineLeft.Go();

                    // When the building's state-reporting value is 1, the MARSS alternate ID fills
                    // this slot. Otherwise the counselor name is shown there, but only when the
                    // query returned one.
                    if (Lic_Specs.CurrentBuildingSpecs().lic_StateRpting == 1)
                    {
                        //MARSS alt ID
                        strData = "MARSS - " + dataRowView["MarssAlternateID"].ToString();
                        iTextSharp.text.pdf.ColumnText ctStuLinek = new iTextSharp.text.pdf.ColumnText(cb1);
                        ctStuLinek.SetSimpleColumn(new Phrase(strData, myCurrentFont), 90, page.GetTop(yPos + 11) - descent,
                            195, page.GetTop(yPos) - descent, vPad * Convert.ToSingle(9), GetElementAlignment("Default"));
                        ctStuLinek.Go();
                    }
                    else
                    {
                        //Counselor
                        strData = dataRowView["Counselor"].ToString();
                        if (strData.Length > 0)
                        {
                            iTextSharp.text.pdf.ColumnText ctStuLinek = new iTextSharp.text.pdf.ColumnText(cb1);
                            ctStuLinek.SetSimpleColumn(new Phrase("Counselor - " + strData, myCurrentFont), 90, page.GetTop(yPos + 11) - descent,
                                195, page.GetTop(yPos) - descent, vPad * Convert.ToSingle(9), GetElementAlignment("Right"));
                            ctStuLinek.Go();
                        }
                    }

                    if (dataRowView["LockerCombination"].ToString().Trim().Length > 0)
                    {
                        // A six-character combination is shown in pairs: '123456' becomes 'Comb -
                        // 12-34-56'. Any other non-blank length prints as stored.
                        if (dataRowView["LockerCombination"].ToString().Trim().Length == 6)
                        {
                            var strLC = dataRowView["LockerCombination"].ToString();
                            strData = "Comb - " + strLC.Substring(0, 2) + "-" + strLC.Substring(2, 2) + "-" + strLC.Substring(4, 2);

                            iTextSharp.text.pdf.ColumnText ctStuLine3Left = new iTextSharp.text.pdf.ColumnText(cb1);
                            ctStuLine3Left.SetSimpleColumn(new Phrase(strData, myCurrentFont), 290, page.GetTop(yPos + 11) - descent, 355,
                                page.GetTop(yPos) - descent, vPad * Convert.ToSingle(9), GetElementAlignment("Left"));
                            ctStuLine3Left.Go();
                        }
                        else
                        {
                            strData = "Comb - " + dataRowView["LockerCombination"].ToString();
                            iTextSharp.text.pdf.ColumnText ctStuLine3Left = new iTextSharp.text.pdf.ColumnText(cb1);
                            ctStuLine3Left.SetSimpleColumn(new Phrase(strData, myCurrentFont), 290, page.GetTop(yPos + 11) - descent, 355, page.GetTop(yPos) - descent, vPad * Convert.ToSingle(9), GetElementAlignment("Left"));
                            ctStuLine3Left.Go();
                        }
                    }

                    // Contact block on the right. The phone shares the current line. Each
                    // non-empty address line is printed and moves yPos down 11, and the city line
                    // lands on the resulting line. With both address lines filled, the block uses
                    // three lines.
                    if (bIncludeContacts)
                    {
                        strData = dataRowView["ContactPhone"].ToString();

                        iTextSharp.text.pdf.ColumnText ctStuLine3Right = new iTextSharp.text.pdf.ColumnText(cb1);
                        ctStuLine3Right.SetSimpleColumn(new Phrase(strData, myCurrentFont), 355, page.GetTop(yPos + 11) - descent, 435, page.GetTop(yPos) - descent, vPad * Convert.ToSingle(9), GetElementAlignment("Right"));
                        ctStuLine3Right.Go();

                        strData = dataRowView["ContactAddress"].ToString();
                        if (strData.Length > 0)
                        {
                            iTextSharp.text.pdf.ColumnText ctStuLine3RRight = new iTextSharp.text.pdf.ColumnText(cb1);
                            ctStuLine3RRight.SetSimpleColumn(new Phrase(strData, myCurrentFont),
                                445, page.GetTop(yPos + 11) - descent, 600, page.GetTop(yPos) - descent,
                                vPad * Convert.ToSingle(9), GetElementAlignment("Default"));
                            ctStuLine3RRight.Go();
                            yPos = yPos + 11;
                        }

                        strData = dataRowView["ContactAddress2"].ToString();
                        if (strData.Length > 0)
                        {
                            iTextSharp.text.pdf.ColumnText ctStuLine3RRight = new iTextSharp.text.pdf.ColumnText(cb1);
                            ctStuLine3RRight.SetSimpleColumn(new Phrase(strData, myCurrentFont), 445, page.GetTop(yPos + 11) - descent,
                                600, page.GetTop(yPos) - descent, vPad * Convert.ToSingle(9), GetElementAlignment("Default"));
                            ctStuLine3RRight.Go();
                            yPos = yPos + 11;
                        }

                        strData = dataRowView["ContactCSZ"].ToString();
                        iTextSharp.text.pdf.ColumnText ctStuLine3RRRight = new iTextSharp.text.pdf.ColumnText(cb1);
                        ctStuLine3RRRight.SetSimpleColumn(new Phrase(strData, myCurrentFont), 445,
                            page.GetTop(yPos + 11) - descent, 600, page.GetTop(yPos) - descent, vPad * Convert.ToSingle(9), GetElementAlignment("Default"));
                        ctStuLine3RRRight.Go();
                    }

                    // Moves past the last header line. With contacts shown and both address lines
                    // filled, yPos has now grown by 55 points since the block began (five steps of
                    // 11).
                    yPos = yPos + 11;

                    // Picks this student's schedule rows by StuRefNum and sorts them as
                    // create_result_sets did. Normally that is by SemTri, period and term; when
                    // printing by day it is by SemTri and first meeting day. The id goes into the
                    // filter expression as a bare number.
                    resultSet.Tables[1].DefaultView.RowFilter = "StuRefNum=" + strStudentID;
                    if (bPrintSchedulesByDay)
                    {
                        resultSet.Tables[1].DefaultView.Sort = "StuRefNum, SemTri, DaysGridOrder ASC, Period, TermCode, CourseName";
                    }
                    else
                    {
                        resultSet.Tables[1].DefaultView.Sort = "SemTri, Period, TermCode, DaysGrid DESC, CourseName";
                    }

                    // ToTable copies the filtered, sorted view, so the loop below sees only this
                    // student's rows, in display order.
                    DataTable dtStudentSchedules = resultSet.Tables[1].DefaultView.ToTable();

                    // Reset per student so a new student's first row never gets a separator line.
                    sc = -1;
                    strData = "Period";
                    iTextSharp.text.pdf.ColumnText ctLine10 = new iTextSharp.text.pdf.ColumnText(cb1);
                    ctLine10.SetSimpleColumn(new Phrase(strData, myHeadingFont), 20, page.GetTop((yPos + 11)) - descent, 48,
                        page.GetTop(yPos) - descent, vPad * Convert.ToSingle(9), GetElementAlignment("Left"));
                    ctLine10.Go();

                    strData = "Course";
                    iTextSharp.text.pdf.ColumnText ctLine11 = new iTextSharp.text.pdf.ColumnText(cb1);
                    ctLine11.SetSimpleColumn(new Phrase(strData, myHeadingFont), 51, page.GetTop((yPos + 11)) - descent, 205,
                        page.GetTop(yPos) - descent, vPad * Convert.ToSingle(9), GetElementAlignment("Default"));
                    ctLine11.Go();

                    strData = "Course #";
                    iTextSharp.text.pdf.ColumnText ctLine12 = new iTextSharp.text.pdf.ColumnText(cb1);
                    ctLine12.SetSimpleColumn(new Phrase(strData, myHeadingFont), 205, page.GetTop((yPos + 11)) - descent, 242,
                        page.GetTop(yPos) - descent, vPad * Convert.ToSingle(9), GetElementAlignment("Left"));
                    ctLine12.Go();

                    strData = "Term";
                    iTextSharp.text.pdf.ColumnText ctLine13 = new iTextSharp.text.pdf.ColumnText(cb1);
                    ctLine13.SetSimpleColumn(new Phrase(strData, myHeadingFont), 243, page.GetTop((yPos + 11)) - descent, 268,
                        page.GetTop(yPos) - descent, vPad * Convert.ToSingle(9), GetElementAlignment("Default"));
                    ctLine13.Go();

                    // Column heading positions. Days sits at 268, and Teacher is 30 points further
                    // right unless printing by day, so it starts at 318 normally and at 288 by
                    // day; Room is 90 points after it. The class rows match this: a five-letter
                    // days grid from 270 in 8-point steps, plus 10, puts Teacher at 320, while a
                    // single by-day label puts it at 288.
                    xPos = 268;
                    if (cb_include_days.Checked)
                    {
                        strData = "Days";
                    }
                    else
                    {
                        strData = " ";
                    }


                    iTextSharp.text.pdf.ColumnText ctLine14 = new iTextSharp.text.pdf.ColumnText(cb1);
                    ctLine14.SetSimpleColumn(new Phrase(strData, myHeadingFont), xPos, page.GetTop((yPos + 11)) - descent, xPos + 20,
                        page.GetTop(yPos) - descent, vPad * Convert.ToSingle(9), GetElementAlignment("Center"));
                    ctLine14.Go();

                    if (!bPrintSchedulesByDay)
                    {
                        xPos += 30;
                    }
                    xPos += 20;

                    strData = "Teacher";
                    iTextSharp.text.pdf.ColumnText ctLine15 = new iTextSharp.text.pdf.ColumnText(cb1);
                    ctLine15.SetSimpleColumn(new Phrase(strData, myHeadingFont), xPos, page.GetTop((yPos + 11)) - descent,
                        xPos + 80, page.GetTop(yPos) - descent, vPad * Convert.ToSingle(9), GetElementAlignment("Default"));
                    ctLine15.Go();

                    xPos += 90;
                    strData = "Room";
                    iTextSharp.text.pdf.ColumnText ctLine16 = new iTextSharp.text.pdf.ColumnText(cb1);
                    ctLine16.SetSimpleColumn(new Phrase(strData, myHeadingFont), xPos, page.GetTop((yPos + 11)) - descent, 600, page.GetTop(yPos) - descent, vPad * Convert.ToSingle(9), GetElementAlignment("Default"));
                    ctLine16.Go();

                    yPos = yPos + 11;

                    foreach (DataRow dataRow in dtStudentSchedules.Rows)
                    {
                        // In the half-page format, rows that would fall below the half's limit are
                        // skipped, so a long schedule stops at the bottom of its half.
                        if ((rbl_printfmt.SelectedValue == "2") && (yPos > ytop))
                        {
                            continue;
                        }

                        // NewDayLine marks a row whose days grid differs from the previous row's.
                        // Such a row gets a blank line, or a page break in two cases: the
                        // full-page format is past 55 points above the limit (yPos over 726 on
                        // LETTER), or format 3 is past 537.
                        if (Convert.ToInt32(dataRow["NewDayLine"]) == 1)
                        {
                            if (((rbl_printfmt.SelectedValue == "1") && (yPos > ytop - 55)) || ((rbl_printfmt.SelectedValue == "3") && (yPos > 537)))
                            {
                                if (rbl_printfmt.SelectedValue == "3")
                                {
                                    // Before breaking, format 3 draws a filled mark near the right
                                    // edge at 537 points down. It is the same mark drawn after
                                    // each student's schedule.
                                    cb1.Rectangle((page.Width - 30), page.GetTop(537), (page.Width - 20), 1);
                                    cb1.FillStroke();
                                }
                                // The break restarts at the top margin and writes a centred
                                // 'Continued from previous page' notice through a column box inset
                                // from the page edges, then moves down one line.
                                doc1.NewPage();
                                yPos = topMarginY;
                                strData = "Continued from previous page";
                                var ParagraphPageTitle = new Paragraph(strData, noMatchFont);
                                ParagraphPageTitle.Alignment = 1;
                                iTextSharp.text.pdf.ColumnText ctLine17 = new iTextSharp.text.pdf.ColumnText(cb1);
                                ctLine17.SetSimpleColumn(30, page.GetBottom(65), page.GetRight(30), page.GetTop(30));

                                ctLine17.AddElement(new Paragraph(ParagraphPageTitle));
                                ctLine17.AddElement(new Paragraph("\n"));

                                ctLine17.Go();
                                yPos = yPos + 11;
                            }
                            else
                            {
                                yPos = yPos + 11;
                            }
                        }

                        // The font and its descent are rebuilt for every row with the same
                        // settings as before, so they stay the same across rows.
                        myCurrentFont = GetCurrentFont("Arial", 8, false, false, false);
                        descent = myCurrentFont.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", 8);

                        // When SemTri changes between rows of one student, a bar 400 points wide
                        // and 1 point high is drawn at x 30, 5 points below the current line top.
                        // The next row is pushed 9 points lower.
                        int j2 = Convert.ToInt32(dataRow["SemTri"].ToString());
                        if ((j2 != sc) && (sc >= 0))
                        {
                            cb1.Rectangle(30, page.GetTop(yPos + 5), 400, 1);
                            cb1.FillStroke();
                            yPos = yPos + 9;
                        }

                        sc = j2;

                        strData = dataRow["Period"].ToString();

                        iTextSharp.text.pdf.ColumnText ctLine20 = new iTextSharp.text.pdf.ColumnText(cb1);
                        ctLine20.SetSimpleColumn(new Phrase(strData, myCurrentFont), 40, page.GetTop((yPos + 11)) - descent, 48,
                            page.GetTop(yPos) - descent, vPad * Convert.ToSingle(9), GetElementAlignment("Right"));
                        ctLine20.Go();

                        strData = dataRow["CourseName"].ToString();

                        iTextSharp.text.pdf.ColumnText ctLine21 = new iTextSharp.text.pdf.ColumnText(cb1);
                        ctLine21.SetSimpleColumn(new Phrase(strData, myCurrentFont), 51, page.GetTop((yPos + 11)) - descent, 210,
                            page.GetTop(yPos) - descent, vPad * Convert.ToSingle(9), GetElementAlignment("Default"));
                        ctLine21.Go();

                        strData = dataRow["CourseNumDisplay"].ToString();
                        iTextSharp.text.pdf.ColumnText ctLine22 = new iTextSharp.text.pdf.ColumnText(cb1);
                        ctLine22.SetSimpleColumn(new Phrase(strData, myCurrentFont), 213, page.GetTop((yPos + 11)) - descent,
                            240, page.GetTop(yPos) - descent, vPad * Convert.ToSingle(9), GetElementAlignment("Right"));
                        ctLine22.Go();

                        strData = dataRow["TermName"].ToString();
                        iTextSharp.text.pdf.ColumnText ctLine23 = new iTextSharp.text.pdf.ColumnText(cb1);
                        ctLine23.SetSimpleColumn(new Phrase(strData, myCurrentFont), 243, page.GetTop((yPos + 11)) - descent,
                            265, page.GetTop(yPos) - descent, vPad * Convert.ToSingle(9), GetElementAlignment("Default"));
                        ctLine23.Go();

                        // Outside by-day mode, generated study-hall rows print their
                        // StudyHallDescr text (days plus room) across the days, teacher and room
                        // columns, x 270 to 423, instead of separate fields.
                        if ((dataRow["StudyHallFlag"].ToString() != "0") && (!bPrintSchedulesByDay))
                        {
                            strData = dataRow["StudyHallDescr"].ToString();
                            iTextSharp.text.pdf.ColumnText ctLine24 = new iTextSharp.text.pdf.ColumnText(cb1);
                            ctLine24.SetSimpleColumn(new Phrase(strData, myCurrentFont), 270, page.GetTop((yPos + 11)) - descent,
                                423, page.GetTop(yPos) - descent, vPad * Convert.ToSingle(9), GetElementAlignment("Default"));
                            ctLine24.Go();
                        }
                        else
                        {
                            // By day, the grid is trimmed to that day's one label. Otherwise the
                            // full grid, spaces included, keeps every day in its fixed column.
                            if (bPrintSchedulesByDay)
                            {
                                strData = dataRow["DaysGrid"].ToString().Trim();
                            }
                            else
                            {
                                strData = dataRow["DaysGrid"].ToString();
                            }

                            xPos = 270;
                            // Each character gets a centred 7-point cell, stepping 8 points, so in
                            // normal mode day N's label sits at x 270+8(N-1); the third day is at
                            // 286.
                            for (int j1 = 1; j1 <= strData.Length; j1++)
                            {
                                strProgress = strData.Substring(j1 - 1, 1);
                                iTextSharp.text.pdf.ColumnText ctLine25 = new iTextSharp.text.pdf.ColumnText(cb1);
                                ctLine25.SetSimpleColumn(new Phrase(strProgress, myCurrentFont), xPos, page.GetTop((yPos + 11)) - descent, xPos + 7,
                                                         page.GetTop(yPos) - descent, vPad * Convert.ToSingle(9), GetElementAlignment("Center"));
                                ctLine25.Go();
                                xPos = xPos + 8;
                            }


                            // Teacher begins 10 points after the last day cell, and Room begins 90
                            // points after Teacher.
                            xPos = xPos + 10;
                            strData = dataRow["Teacher"].ToString();
                            iTextSharp.text.pdf.ColumnText ctLine26 = new iTextSharp.text.pdf.ColumnText(cb1);
                            ctLine26.SetSimpleColumn(new Phrase(strData, myCurrentFont), xPos, page.GetTop((yPos + 11)) - descent, xPos + 80, page.GetTop(yPos) - descent, vPad * Convert.ToSingle(9), GetElementAlignment("Default"));
                            ctLine26.Go();

                            // With 'show all teachers', each non-empty additional teacher is
                            // printed on its own line below the main teacher, advancing yPos. The
                            // room is then printed on the line of the last teacher shown.
                            if (cb_show_all_teachers.Checked)
                            {
                                if (dataRow["Teacher1"].ToString().Length > 0)
                                {
                                    yPos = yPos + 11;

                                    strData = dataRow["Teacher1"].ToString();
                                    iTextSharp.text.pdf.ColumnText ctLine26b = new iTextSharp.text.pdf.ColumnText(cb1);
                                    ctLine26b.SetSimpleColumn(new Phrase(strData, myCurrentFont), xPos, page.GetTop((yPos + 11)) - descent, xPos + 80, page.GetTop(yPos) - descent, vPad * Convert.ToSingle(9), GetElementAlignment("Default"));
                                    ctLine26b.Go();
                                }

                                if (dataRow["Teacher2"].ToString().Length > 0)
                                {
                                    yPos = yPos + 11;

                                    strData = dataRow["Teacher2"].ToString();
                                    iTextSharp.text.pdf.ColumnText ctLine26b = new iTextSharp.text.pdf.ColumnText(cb1);
                                    ctLine26b.SetSimpleColumn(new Phrase(strData, myCurrentFont), xPos, page.GetTop((yPos + 11)) - descent, xPos + 80, page.GetTop(yPos) - descent, vPad * Convert.ToSingle(9), GetElementAlignment("Default"));
                                    ctLine26b.Go();
                                }

                                if (dataRow["Teacher3"].ToString().Length > 0)
                                {
                                    yPos = yPos + 11;

                                    strData = dataRow["Teacher3"].ToString();
                                    iTextSharp.text.pdf.ColumnText ctLine26b = new iTextSharp.text.pdf.ColumnText(cb1);
                                    ctLine26b.SetSimpleColumn(new Phrase(strData, myCurrentFont), xPos, page.GetTop((yPos + 11)) - descent, xPos + 80, page.GetTop(yPos) - descent, vPad * Convert.ToSingle(9), GetElementAlignment("Default"));
                                    ctLine26b.Go();
                                }
                            }

                            xPos = xPos + 90;
                            strData = dataRow["Room"].ToString();
                            iTextSharp.text.pdf.ColumnText ctLine27 = new iTextSharp.text.pdf.ColumnText(cb1);
                            ctLine27.SetSimpleColumn(new Phrase(strData, myCurrentFont), xPos, page.GetTop((yPos + 11)) - descent, 600, page.GetTop(yPos) - descent, vPad * Convert.ToSingle(9), GetElementAlignment("Default"));
                            ctLine27.Go();
                        }

                        yPos = yPos + 11;
                    }


                    // Format 3 ends the schedule with the right-edge mark and prints the contact's
                    // mailing block at fixed depths near the bottom, from 730 to 774 points down,
                    // whatever the length of the schedule.
                    if (rbl_printfmt.SelectedValue == "3")
                    {
                        cb1.Rectangle((page.Width - 30), page.GetTop(537), (page.Width - 20), 1);
                        cb1.FillStroke();

                        strData = dataRowView["ContactName"].ToString();
                        iTextSharp.text.pdf.ColumnText ctCN1 = new iTextSharp.text.pdf.ColumnText(cb1);
                        // Lines stack from 730 in 11-point steps, and empty address lines close
                        // up. With no first address but a second one, the second address takes the
                        // 741 slot and the city line the 752 slot.
                        ctCN1.SetSimpleColumn(new Phrase(strData, myCurrentFont), 85, page.GetTop(741) - descent, 220, page.GetTop(730) - descent, vPad * Convert.ToSingle(9), GetElementAlignment("Default"));
                        ctCN1.Go();
                        strData = dataRowView["ContactAddress"].ToString();
                        if (strData.Length > 0)
                        {
                            iTextSharp.text.pdf.ColumnText ctCA1 = new iTextSharp.text.pdf.ColumnText(cb1);
                            ctCA1.SetSimpleColumn(new Phrase(strData, myCurrentFont), 85, page.GetTop(752) - descent, 220, page.GetTop(741) - descent, vPad * Convert.ToSingle(9), GetElementAlignment("Default"));
                            ctCA1.Go();

                            strData = dataRowView["ContactAddress2"].ToString();
                            if (strData.Length > 0)
                            {
                                iTextSharp.text.pdf.ColumnText ctCA2 = new iTextSharp.text.pdf.ColumnText(cb1);
                                ctCA2.SetSimpleColumn(new Phrase(strData, myCurrentFont), 85, page.GetTop(763) - descent, 220, page.GetTop(752) - descent, vPad * Convert.ToSingle(9), GetElementAlignment("Default"));
                                ctCA2.Go();

                                strData = dataRowView["ContactCSZ"].ToString();
                                iTextSharp.text.pdf.ColumnText ctCSZ = new iTextSharp.text.pdf.ColumnText(cb1);
                                ctCSZ.SetSimpleColumn(new Phrase(strData, myCurrentFont), 85, page.GetTop(774) - descent, 220, page.GetTop(763) - descent, vPad * Convert.ToSingle(9), GetElementAlignment("Default"));
                                ctCSZ.Go();
                            }
                            else
                            {
                                strData = dataRowView["ContactCSZ"].ToString();
                                iTextSharp.text.pdf.ColumnText ctCSZ = new iTextSharp.text.pdf.ColumnText(cb1);
                                ctCSZ.SetSimpleColumn(new Phrase(strData, myCurrentFont), 85, page.GetTop(763) - descent, 220, page.GetTop(752) - descent, vPad * Convert.ToSingle(9), GetElementAlignment("Default"));
                                ctCSZ.Go();
                            }
                        }
                        else
                        {
                            strData = dataRowView["ContactAddress2"].ToString();
                            if (strData.Length > 0)
                            {
                                iTextSharp.text.pdf.ColumnText ctCA2 = new iTextSharp.text.pdf.ColumnText(cb1);
                                ctCA2.SetSimpleColumn(new Phrase(strData, myCurrentFont), 85, page.GetTop(752) - descent, 220, page.GetTop(741) - descent, vPad * Convert.ToSingle(9), GetElementAlignment("Default"));
                                ctCA2.Go();

                                strData = dataRowView["ContactCSZ"].ToString();
                                iTextSharp.text.pdf.ColumnText ctCSZ = new iTextSharp.text.pdf.ColumnText(cb1);
                                ctCSZ.SetSimpleColumn(new Phrase(strData, myCurrentFont), 85, page.GetTop(763) - descent, 220, page.GetTop(752) - descent, vPad * Convert.ToSingle(9), GetElementAlignment("Default"));
                                ctCSZ.Go();
                            }
                            else
                            {
                                strData = dataRowView["ContactCSZ"].ToString();
                                iTextSharp.text.pdf.ColumnText ctCSZ = new iTextSharp.text.pdf.ColumnText(cb1);
                                ctCSZ.SetSimpleColumn(new Phrase(strData, myCurrentFont), 85, page.GetTop(763) - descent, 220, page.GetTop(752) - descent, vPad * Convert.ToSingle(9), GetElementAlignment("Default"));
                                ctCSZ.Go();
                            }
                        }
                    }



                    // The half-page format alternates halves. From the top half (limit 385), the
                    // next student moves to the bottom half, with yPos 438 and limit 781. After a
                    // bottom-half student the limit is above 396, so a new page starts with the
                    // top half again.
                    if (rbl_printfmt.SelectedValue == "2")
                    {
                        if (ytop > halfPageTopY)
                        {
                            doc1.NewPage();
                            ytop = halfPageTopY - 11;
                            yPos = topMarginY;
                        }
                        else
                        {
                            ytop = topOfPage - 11;
                            yPos = halfPageTopY + topMarginY;
                        }
                    }
                    else
                    {
                        // Other formats give each student a page of their own.
                        doc1.NewPage();
                        yPos = topMarginY;
                    }
                }
            }
            #endregion Schedules page document

            //close the document
            doc1.Close();

            // Refers to the closed temp file that is streamed to the browser at the end.
            FileInfo fi = new FileInfo(filepath);

            // History record for the email run, built only when emailing was requested.
            if (bSendPDFEmail)
            {
                //email history work!
                int nLicRole = Convert.ToInt32(ddl_term_type.SelectedItem.Value);

                string strLicRole = "";
                // Records the selected term's label from the radio list for the chosen term type.
                // It stays empty when the label matches none of the listed texts.
                switch (nLicRole)
                {
                    case 1:
                        switch (rbl_sem_selected.SelectedItem.Text)
                        {
                            case "Sem 1":
                                strLicRole = rbl_sem_selected.SelectedItem.Text;
                                break;
                            case "Sem 2":
                                strLicRole = rbl_sem_selected.SelectedItem.Text;
                                break;
                        }
                        break;
                    case 2:
                        switch (rbl_tri_selected.SelectedItem.Text)
                        {
                            case "Tri 1":
                                strLicRole = rbl_tri_selected.SelectedItem.Text;
                                break;
                            case "Tri 2":
                                strLicRole = rbl_tri_selected.SelectedItem.Text;
                                break;
                            case "Tri 3":
                                strLicRole = rbl_tri_selected.SelectedItem.Text;
                                break;
                        }
                        break;
                    case 3:
                        switch (rbl_qtr_selected.SelectedItem.Text)
                        {
                            case "Qtr 1":
                                strLicRole = rbl_qtr_selected.SelectedItem.Text;
                                break;
                            case "Qtr 2":
                                strLicRole = rbl_qtr_selected.SelectedItem.Text;
                                break;
                            case "Qtr 3":
                                strLicRole = rbl_qtr_selected.SelectedItem.Text;
                                break;
                            case "Qtr 4":
                                strLicRole = rbl_qtr_selected.SelectedItem.Text;
                                break;
                        }
                        break;
                    case 4:
                        switch (rbl_hex_selected.SelectedItem.Text)
                        {
                            case "Hex 1":
                                strLicRole = rbl_hex_selected.SelectedItem.Text;
                                break;
                            case "Hex 2":
                                strLicRole = rbl_hex_selected.SelectedItem.Text;
                                break;
                            case "Hex 3":
                                strLicRole = rbl_hex_selected.SelectedItem.Text;
                                break;
                            case "Hex 4":
                                strLicRole = rbl_hex_selected.SelectedItem.Text;
                                break;
                            case "Hex 5":
                                strLicRole = rbl_hex_selected.SelectedItem.Text;
                                break;
                            case "Hex 6":
                                strLicRole = rbl_hex_selected.SelectedItem.Text;
                                break;
                        }
                        break;
                }

                // Search description for the history: the selection label followed by, e.g., ' -
                // From:  100 to:  250' for a student-number range, or by the list of chosen
                // student ids.
                string strSearchType = rbl_select.SelectedItem.Text;

                switch (rbl_select.SelectedValue)
                {
                    case "S":
                        strSearchType = strSearchType + " - From:  " + txt_student_from.Text + " to:  " + txt_student_to.Text;
                        break;
                    case "G":
                        strSearchType = strSearchType + " - From:  " + ddl_grade_from.SelectedItem.Text + " to:  " + ddl_grade_to.SelectedItem.Text;
                        break;
                    case "A":
                        strSearchType = strSearchType + " - From:  " + txt_advisor_from.Text + " to: " + txt_advisor_to.Text;
                        break;
                    case "R":
                        string itemval = "";
                        string sStuIDs = "";
                        // Values from the list box are joined with commas and the last comma
                        // removed, e.g. '15,22,31'. An empty list leaves the ids blank.
                        if (lbox_student_sub.Items.Count > 0)
                        {
                            for (int i = 0; i < lbox_student_sub.Items.Count; i++)
                            {
                                itemval = lbox_student_sub.Items[i].Value;
                                sStuIDs += itemval + ",";
                            }
                            sStuIDs = sStuIDs.Remove(sStuIDs.Length - 1, 1);
                        }
                        strSearchType = strSearchType + " - StudentIDs:  " + sStuIDs;
                        break;
                }

                string strContacts = "";
                string strContactsFailed = "";
                // Walks every Students row. A contact line goes to the emailed list when its flag
                // is set with no reason, or to the failed list when the flag is clear and a reason
                // exists; rows with no valid address fall in neither list. The same test applies
                // to the student addresses, which only the first row of each student can pass.
                for (int i = 0; i < resultSet.Tables[0].Rows.Count; i++)
                {
                    string strEmailList = "";
                    string strContact_name = resultSet.Tables[0].Rows[i]["ContactName"].ToString();
                    if (GalmeNia.Common_thread_safe.IsValidEmailAddress(resultSet.Tables[0].Rows[i]["ContactEmail1"].ToString()))
                        strEmailList = strEmailList + resultSet.Tables[0].Rows[i]["ContactEmail1"].ToString() + ";";

                    if (GalmeNia.Common_thread_safe.IsValidEmailAddress(resultSet.Tables[0].Rows[i]["ContactEmail2"].ToString()))
                        strEmailList = strEmailList + resultSet.Tables[0].Rows[i]["ContactEmail2"].ToString() + ";";

                    if (GalmeNia.Common_thread_safe.IsValidEmailAddress(resultSet.Tables[0].Rows[i]["ContactEmail3"].ToString()))
                        strEmailList = strEmailList + resultSet.Tables[0].Rows[i]["ContactEmail3"].ToString() + ";";

                    if (GalmeNia.Common_thread_safe.IsValidEmailAddress(resultSet.Tables[0].Rows[i]["ContactEmail4"].ToString()))
                        strEmailList = strEmailList + resultSet.Tables[0].Rows[i]["ContactEmail4"].ToString() + ";";

                    if (GalmeNia.Common_thread_safe.IsValidEmailAddress(resultSet.Tables[0].Rows[i]["ContactEmail5"].ToString()))
                        strEmailList = strEmailList + resultSet.Tables[0].Rows[i]["ContactEmail5"].ToString() + ";";

                    if (GalmeNia.Common_thread_safe.IsValidEmailAddress(resultSet.Tables[0].Rows[i]["ContactEmail6"].ToString()))
                        strEmailList = strEmailList + resultSet.Tables[0].Rows[i]["ContactEmail6"].ToString() + ";";

                    if (GalmeNia.Common_thread_safe.IsValidEmailAddress(resultSet.Tables[0].Rows[i]["ContactEmail7"].ToString()))
                        strEmailList = strEmailList + resultSet.Tables[0].Rows[i]["ContactEmail7"].ToString() + ";";

                    if (GalmeNia.Common_thread_safe.IsValidEmailAddress(resultSet.Tables[0].Rows[i]["ContactEmail8"].ToString()))
                        strEmailList = strEmailList + resultSet.Tables[0].Rows[i]["ContactEmail8"].ToString() + ";";

                    bool bEmailSent = Convert.ToBoolean(resultSet.Tables[0].Rows[i]["ContactEmailSent"]);
                    // Trimmed because the column starts as forty spaces, so an untouched row reads
                    // as an empty reason.
                    string sReason = resultSet.Tables[0].Rows[i]["ContactReason"].ToString().Trim();
                    if (strEmailList != "")
                    {
                        if (bEmailSent && sReason == "")
                        {
                            strContacts = strContacts + "<tr><td>" + strContact_name + ": " + strEmailList + "</td></tr>";
                        }
                        if (!bEmailSent && sReason != "")
                        {
                            strContactsFailed = strContactsFailed + "<tr><td>" + strContact_name + ": " + strEmailList + " - Reason: " + sReason + "</td></tr>";
                        }
                    }

                    string strStudents = "";
                    string strStudent_name = resultSet.Tables[0].Rows[i]["FullName"].ToString();
                    if (GalmeNia.Common_thread_safe.IsValidEmailAddress(resultSet.Tables[0].Rows[i]["StudentEmail1"].ToString()))
                        strStudents = strStudents + resultSet.Tables[0].Rows[i]["StudentEmail1"].ToString() + ";";

                    if (GalmeNia.Common_thread_safe.IsValidEmailAddress(resultSet.Tables[0].Rows[i]["StudentEmail2"].ToString()))
                        strStudents = strStudents + resultSet.Tables[0].Rows[i]["StudentEmail2"].ToString() + ";";

                    // The student flag and reason exist only on the first row of each mailed
                    // student; repeated rows show 0 and blank.
                    bool bEmailSentStu = Convert.ToBoolean(resultSet.Tables[0].Rows[i]["StudentEmailSent"]);
                    string sReasonStu = resultSet.Tables[0].Rows[i]["StudentReason"].ToString().Trim();
                    if (strStudents != "")
                    {
                        if (bEmailSentStu && sReasonStu == "")
                        {
                            strContacts = strContacts + "<tr><td>" + strStudent_name + ": " + strStudents + "</td></tr>";
                        }
                        if (!bEmailSentStu && sReasonStu != "")
                        {
                            strContactsFailed = strContactsFailed + "<tr><td>" + strStudent_name + ": " + strStudents + " - Reason: " + sReasonStu + "</td></tr>";
                        }
                    }
                }

                // Attachment file names joined by commas, or 'None.' when there were none.
                string strAttachmentNames = "";
                if (strAttachment1Name != "")
                {
                    strAttachmentNames = strAttachmentNames + strAttachment1Name + ",";
                }
                if (strAttachment2Name != "")
                {
                    strAttachmentNames = strAttachmentNames + strAttachment2Name + ",";
                }
                if (strAttachmentNames != "")
                {
                    strAttachmentNames = strAttachmentNames.Remove(strAttachmentNames.Length - 1, 1);
                }
                else
                {
                    strAttachmentNames = "None.";
                }

                // HTML table of the run settings, the recipients that failed (with reasons) and
                // the recipients that were mailed. The size line divides bytes by 1,000,000, so
                // 2,500,000 bytes reads '2.5 MB (20 MB max)'. The licence number is left-padded to
                // three digits, so '7' becomes '007'.
                string strHistoryDetails = "<table><tr><td><b>" + strLicSchlYear + " " + strLicName + "(" + strLicNumber.PadLeft(3, '0') + ") Print Schedules Emails sent by user: </b>" +
                                           strCurrentUserName + ". </td></tr><tr><td><b>Selected:  </b>" + strSearchType + "</td></tr><tr><td><b>Form Height:  </b>" + 
                                           rbl_printfmt.SelectedItem.Text + "</td></tr><tr><td><b>Term:  </b>" + strLicRole + "</td></tr><tr><td><b>" + cb_include_study_halls.Text + 
                                           ":  </b>" + cb_include_study_halls.Checked + "</td></tr><tr><td><b>" + cb_print_schedules_by_day.Text + ":  </b>" + 
                                           cb_print_schedules_by_day.Checked + "</td></tr><tr><td><b>" + cb_email_student .Text + ":  </b>" + cb_email_student.Checked + 
                                           "</td></tr><tr><td><b>From:  </b>" + strSendFromEmail + "</td></tr><tr><td><b>Reply To Address:  </b>" + strReplyToAddress + 
                                           "</td></tr><tr><td><b>Cc: </b>" + txt_cc.Text + "</td></tr><tr><td><b>Bcc: </b>" + txt_bcc.Text + "</td></tr><tr><td><b>Subject:  </b>" +
                                           strEmailSubject + "</td></tr><tr><td><b>Attachment(s):  </b>" + strAttachmentNames + "</td></tr><tr><td>" + "<b>File Size:  </b>" + 
                                           (nFileSize / 1000000f).ToString() + " MB (20 MB max)" + "</td></tr>" +
                                           "<tr><td><b>Listed names were NOT emailed due to an error:  </b></td></tr>" + strContactsFailed + "<tr><td><b>Listed names were emailed:  </b></td></tr>" + strContacts +
                                           "</table>";

                // Stores the record with the padded licence number, the school year and the user
                // name. The constant arguments are passed as they stand.
                SqlGenericFunctions.WriteToExternalCommunicationDetailLogTable(1, strLicNumber.PadLeft(3, '0'),
                                                                               strLicSchlYear, strHistoryDetails,
                                                                               14, strCurrentUserName);
            }

            //drop the file from the SQL table **do not wait for the MySQL recurring function to run
            string temp_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("EmailSchedules_Temp");
            // The hidden user id is reduced to an integer string, or '0' if it does not parse,
            // before it goes into the DELETE.
            string currentUserId = ToSqlNumber(hdn_login_user_id.Value);

            // Removes this user's rows from the temp schedule table; the Students query has
            // already read their SchedulesHTML.
            TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + temp_table_name + " WHERE UserRecordNumber = " + currentUserId + ";");


            //Lastly - write pdf to user
            //render the PDF file to the user's site
            HttpContext.Current.Response.Clear();
            // Sent as an attachment named Print_Schedules_Form.pdf, after clearing anything
            // already buffered in the response.
            HttpContext.Current.Response.AppendHeader("content-disposition", "attachment;filename=" + strFileName);
            HttpContext.Current.Response.ContentType = "application/pdf";
            // WriteFile and Flush send the bytes before the temp file is deleted. Response.End
            // then ends the request, so no later code in the request runs.
            HttpContext.Current.Response.WriteFile(fi.FullName);
            HttpContext.Current.Response.Flush();
            // Deleted only after Flush, because the file must still exist while it is being
            // written out.
            fi.Delete();
            HttpContext.Current.Response.End();
        }
        else
        {
            // No matching students: the browser gets an alert instead of a download.
            string strScript = "<script language='javascript'>alert('No students matched the selection criteria.'); </script>";
            ScriptManager.RegisterClientScriptBlock(cph, typeof(ContentPlaceHolder), "NoMatchScript", strScript, false);

            //write a non closing document
            doc1.Add(new Paragraph("."));
            // One paragraph is added so Close has content, because iTextSharp throws when closing
            // a document with no pages.
            doc1.Close();

            FileInfo fi = new FileInfo(filepath);
            fi.Delete(); //delete the temp file because it is going unused, deleting it tells the system to delete it instantly as opposed to waiting
        }
    }


    /// <summary>
    /// Fetches a font by name from FontFactory; Arial can be found because the fonts folder is
    /// registered before the first call. The method then sets the style bits and the size. For bold
    /// only, the style is BOLD|0|0, which is BOLD.
    /// </summary>
    protected iTextSharp.text.Font GetCurrentFont(string currentFontName, int currentFontSize, bool bold, bool italic, bool underline)
    {
        //current font
        iTextSharp.text.Font currentFont = iTextSharp.text.FontFactory.GetFont(currentFontName);
        currentFont.SetStyle((bold == true ? iTextSharp.text.Font.BOLD : 0) |
                             (italic == true ? iTextSharp.text.Font.ITALIC : 0) |
                             (underline == true ? iTextSharp.text.Font.UNDERLINE : 0));

        currentFont.Size = currentFontSize;

        return currentFont;
    }

    /// <summary>
    /// Draws one text in a box taken from a contact node, shifted by xPos and yPos and narrowed by
    /// hPad on each side. With Left 100, Width 50, xPos 10 and hPad 2, the box spans x 112 to 158.
    /// The node's Top and Height set the vertical band, measured down from the page top.
    /// </summary>
    protected void DrawStuContactData(string theText, iTextSharp.text.pdf.ColumnText ct, iTextSharp.text.Font font, float descent, float leading, iTextSharp.text.Rectangle pageSize, VelleLor.ContactNodes conNode, int hPad,
                                             double xPos, double yPos)
    {
        ct.SetSimpleColumn(new Phrase(theText, font), (float)(conNode.Left + xPos) + hPad, pageSize.GetTop((float)(conNode.Top + conNode.Height + yPos)) - descent,
                           (float)(conNode.Left + conNode.Width + xPos) - hPad, pageSize.GetTop((float)(conNode.Top + yPos)) - descent, leading, GetElementAlignment(conNode.FontAlignment));
        ct.Go();
    }

    /// <summary>
    /// Same placement as DrawStuContactData, using a class node's position, size and alignment.
    /// </summary>
    protected void DrawClassGradeData(string theText, iTextSharp.text.pdf.ColumnText ct, iTextSharp.text.Font font, float descent, float leading, iTextSharp.text.Rectangle pageSize, VelleLor.ClassNodes clsNode, int hPad,
                                             double xPos, double yPos)
    {
        ct.SetSimpleColumn(new Phrase(theText, font), (float)(clsNode.Left + xPos) + hPad, pageSize.GetTop((float)(clsNode.Top + clsNode.Height + yPos)) - descent,
                           (float)(clsNode.Left + clsNode.Width + xPos) - hPad, pageSize.GetTop((float)(clsNode.Top + yPos)) - descent, leading, GetElementAlignment(clsNode.FontAlignment));
        ct.Go();
    }

    /// <summary>
    /// Maps alignment names to iText constants. 'Right' and 'Center' map directly; any other text,
    /// including 'Left' and 'Default', gives left alignment.
    /// </summary>
    protected int GetElementAlignment(string fontAlignment)
    {
        int theElementAlignment = 0;
        switch (fontAlignment)
        {
            case "Right":
                theElementAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                break;
            case "Center":
                theElementAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                break;
            default:
                theElementAlignment = iTextSharp.text.Element.ALIGN_LEFT;
                break;
        }

        return theElementAlignment;
    }

    //int sortingPref retrieval subroutine
    protected int GetSemTriSortPreference()
    {
        // Reads SortScheduleByPreference from the first row of the building's admin info table; no
        // rows gives 0. create_result_sets uses the value for SemTri numbering and to choose
        // between the two term layouts in the study-hall code.
        int theSortPreference = 0;
        string strSchoolInfo = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");
        DataTable tbl1 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT SortScheduleByPreference FROM " + strSchoolInfo);
        if (tbl1.Rows.Count > 0)
        {
            theSortPreference = Convert.ToInt32(tbl1.Rows[0]["SortScheduleByPreference"].ToString());
        }

        return theSortPreference;
    }

    //returns the value as a whole number so it can be placed in SQL safely
    private static string ToSqlNumber(string value)
    {
        // long.TryParse with default styles accepts a sign and surrounding spaces. So ' 12 ' gives
        // '12' and '-5' gives '-5', while '', '12a' or '3.5' give '0'.
        long nValue;
        return long.TryParse(value, out nValue) ? nValue.ToString() : "0";
    }

    //create_result_sets subroutine definition
    protected DataSet create_result_sets()
    {
        //build table names using the year num and building num
        string sStudents = SqlTableDefinitions.GetAYearTablename("Students");
        // Builds the two tables DoSchedulesExportPDF uses: Students, with one row per student and
        // mailing contact, and Schedules, with class rows plus block-period copies and study
        // halls. Table names depend on the year, or on year and building; the contact tables and
        // Static_Terms use fixed names.
        string sTeachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string sContacts = "Contacts";
        string sStuContactRef = "StuContactRef";
        string sStuContactRefOther = "StuContactRefOther";
        string sContactsPhones = "ContactsPhones";
        string sRooms = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Rooms");
        string sTerms = "Static_Terms";
        string sScheduleGrades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string sCourses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string sCourseSections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string sCourseSectionsDays = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSectionsDays");
        string sStudyData = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_StudyData");
        string sDaysCycle = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_DaysCycle");
        string sEmailSchedulesTemp = SqlTableDefinitions.GetYearAndBuildingNumTablename("EmailSchedules_Temp");
        string sTags = SqlTableDefinitions.GetAYearTablename("SysInfo_Tags");



        //get building specs
        Lic_Specs sLic = Lic_Specs.GetABuildingSpecsByIndex(0);
        // The session year sets the 'year-nextyear' label and decides which course number is
        // displayed.
        short iCurrentServerYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // Limits the join to the temp schedule table to rows written for this user.
        string sUserRecordNumber = ToSqlNumber(hdn_login_user_id.Value);
        int sClientNumber = Lic_Specs.GetClientNumAsLong();
        string sSchoolName = Lic_Specs.CurrentBuildingSpecs().lic_Name;
        // The building name and city line go through StringCleaner because they are placed inside
        // single-quoted literals in the student query.
        sSchoolName = GalmeNia.Common_thread_safe.StringCleaner(sSchoolName);
        string sSchoolAddress = Lic_Specs.CurrentBuildingSpecs().lic_City + " " + Lic_Specs.CurrentBuildingSpecs().lic_State + "  " + Lic_Specs.CurrentBuildingSpecs().lic_Zip;
        sSchoolAddress = GalmeNia.Common_thread_safe.StringCleaner(sSchoolAddress);
        // Label of the form Y-(Y+1), stored in every Students row as SchoolYear.
        string sSchoolYear = iCurrentServerYear.ToString() + "-" + (iCurrentServerYear + 1).ToString();

        int nDaysInWeek = ScheduleUtils.GetDaysInWeek();
        int nPeriodsPerDay = ScheduleUtils.GetPeriodsPerDay();

        //create day labels array
        string[] sDaysCycleLabels = new string[nDaysInWeek + 1];
        for (int i = 0; i <= nDaysInWeek; i++)
        {
            sDaysCycleLabels[i] = " ";
        }

        DataTable tbl1 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT LineNumber, DayLabels FROM " + sDaysCycle + " ORDER BY LineNumber ASC;");
        int i12;
        foreach (DataRow dataRow in tbl1.Rows)
        {
            i12 = Convert.ToInt16(dataRow["LineNumber"].ToString());
            sDaysCycleLabels[i12] = dataRow["DayLabels"].ToString();
            if (sDaysCycleLabels[i12].Trim().Length <= 0) { sDaysCycleLabels[i12] = i12.ToString(); }
        }


        //get request variables
        string sSearchGradeFrom = ddl_grade_from.SelectedValue;
        string sSearchGradeTo = ddl_grade_to.SelectedValue;
        string sSearchStudentFrom = ToSqlNumber(txt_student_from.Text);
        string sSearchStudentTo = ToSqlNumber(txt_student_to.Text);
        string sSearchAdvisorFrom = ToSqlNumber(txt_advisor_from.Text);
        string sSearchAdvisorTo = ToSqlNumber(txt_advisor_to.Text);

        //########## control study hall checkmark
        bool bIncludeStudyHalls = cb_include_study_halls.Checked;
        // These are the same two checkboxes the drawing code reads. Here they decide whether study
        // halls are generated and whether the schedule query is split by day.
        bool bPrintSchedulesByDay = cb_print_schedules_by_day.Checked;
        //########## end study hall block

        string strColSpan = "";
        string strStudentList = "";
        string strStudentListSQL = "";

        int iSemTri = 0;
        int colonPos = 0;
        string rep_sem_sql = "";

        //study hall working storage
        int nMaxTeam = 200;
        // Study-hall scratch storage indexed by room number, so room numbers must stay below 200.
        // bRoom marks rooms in use per term group and aTeam marks their days. The four-slot arrays
        // hold, per term group, the text (aLine, aPos, aTmp), an emit/merge flag (aStmp) and a
        // term code (aTtm). laClRm holds room names by number.
        bool bStudyHallExists = false;
        bool[,] bRoom = new bool[nMaxTeam, 4];
        bool[,,] aTeam = new bool[nMaxTeam, nDaysInWeek + 1, 4];
        bool bFirst = false;
        string[] aLine = new string[4];
        string[] aPos = new string[4];
        string[] aTmp = new string[4];
        int[] aStmp = new int[4];
        int[] aTtm = new int[4];
        string[] laClRm = new string[nMaxTeam];
        int nSemTriSortPref = GetSemTriSortPreference();

        // Sets the caption fields that the drawing loop reads later.
        sBusLabel = PrireTia.Common.LoadPreference("BusHeader", "Bus");
        sAdvLabel = PrireTia.Common.LoadPreference("AdvHeader", "Adv");

        //study hall description
        DataTable SettingsTbl = PrireTia.Common.LoadAdminSettings();
        sStudyHallDesc = SettingsTbl.Rows[0]["UnscheduledPeriodText"].ToString();

        // Sort preference 0 or 2 selects the four-group layout, where each group covers three of
        // the twelve term parts (1-3, 4-6, 7-9, 10-12). Any other value uses three groups of four
        // parts (1-4, 5-8, 9-12).
        bool bFourPeriodHexDay = true;
        switch (nSemTriSortPref)
        {
            case 0:
            case 2:
                break;
            default:
                bFourPeriodHexDay = false;
                break;
        }

        //set up counselor field
        string strCounselorFld = "";
        string strCounselorJoin = "";
        string sCounselorField = PrireTia.Common.LoadPreference("CounselorField", "");
        // For this one client number, the counselor lookup joins on the alternate ID column of the
        // o table. For other clients, the preference names a students-table column, which gets the
        // 's.' prefix. An empty preference yields an empty Counselor column and no join.
        if (sClientNumber == 1213)
        {
            sCounselorField = "o.MarssAlternateID";
        }
        if(sCounselorField.Length > 0)
        {
            strCounselorFld = ", t2.Teacher AS Counselor";
            if(sClientNumber != 1213)
            {
                sCounselorField = "s." + sCounselorField;
            }
            strCounselorJoin = "   LEFT JOIN " + sTeachers + " t2 ON " + sCounselorField + "=t2.TeacherNumber";
        }
        else
        {
            strCounselorFld = ", '' AS Counselor";
        }

        //get selected student request variables
        if (lbox_student_sub.Items.Count > 0)
        {
            // Every selected list value goes through ToSqlNumber before joining. So values '15',
            // 'x', '22' give '15,0,22' for the IN list and the FIND_IN_SET order.
            for (int i = 0; i < lbox_student_sub.Items.Count; i++)
            {
                strColSpan = ToSqlNumber(lbox_student_sub.Items[i].Value);
                strStudentList = strStudentList + strColSpan + ",";
            }
            strStudentList = strStudentList.Remove(strStudentList.Length - 1, 1);
        }

        //set select statement to get student list of students to print, dependent upon search type
        string strSelType = rbl_select.SelectedValue;
        // Holds the selected term's radio value; the study-hall merge step switches on it.
        int nSelectedTerm = 0;

        //evaluates which term is selected and modifies report var accordingly
        if (ddl_term_type.SelectedValue == "1")
        {
            // The year is split into twelve parts. iSemTri and colonPos are the first and last
            // part of the chosen term, and rep_sem_sql keeps only classes whose term includes one
            // of those parts. Semester radio values: '2' is parts 1-6, '3' is parts 7-12, and '1'
            // is the whole year with no filter.
            switch (rbl_sem_selected.SelectedValue)
            {
                case "2":
                    iSemTri = 1;
                    colonPos = 6;
                    rep_sem_sql = "AND (st.IsPart1 OR st.IsPart2 OR st.IsPart3 OR st.IsPart4 OR st.IsPart5 OR st.IsPart6)";
                    strReportPeriod = "Sem 1";
                    break;
                case "3":
                    iSemTri = 7;
                    colonPos = 12;
                    rep_sem_sql = "AND (st.IsPart7 OR st.IsPart8 OR st.IsPart9 OR st.IsPart10 OR st.IsPart11 OR st.IsPart12)";
                    strReportPeriod = "Sem 2";
                    break;
                case "1":
                    iSemTri = 1;
                    colonPos = 12;
                    rep_sem_sql = "";
                    strReportPeriod = "Year";
                    break;
            }
            // Convert.ToInt16 needs a numeric radio value; this is the value, not the label.
            nSelectedTerm = Convert.ToInt16(rbl_sem_selected.SelectedValue);
        }
        else if (ddl_term_type.SelectedValue == "2")
        {
            // Trimesters: values 8, 9 and 10 cover parts 1-4, 5-8 and 9-12.
            switch (rbl_tri_selected.SelectedValue)
            {
                case "8":
                    iSemTri = 1;
                    colonPos = 4;
                    rep_sem_sql = "AND (st.IsPart1 OR st.IsPart2 OR st.IsPart3 OR st.IsPart4)";
                    strReportPeriod = "Tri 1";
                    break;
                case "9":
                    iSemTri = 5;
                    colonPos = 8;
                    rep_sem_sql = "AND (st.IsPart5 OR st.IsPart6 OR st.IsPart7 OR st.IsPart8)";
                    strReportPeriod = "Tri 2";
                    break;
                case "10":
                    iSemTri = 9;
                    colonPos = 12;
                    rep_sem_sql = "AND (st.IsPart9 OR st.IsPart10 OR st.IsPart11 OR st.IsPart12)";
                    strReportPeriod = "Tri 3";
                    break;
            }
            nSelectedTerm = Convert.ToInt16(rbl_tri_selected.SelectedValue);
        }
        else if (ddl_term_type.SelectedValue == "3")
        {
            // Quarters: values 4 to 7 cover three parts each, from 1-3 through 10-12.
            switch (rbl_qtr_selected.SelectedValue)
            {
                case "4":
                    iSemTri = 1;
                    colonPos = 3;
                    rep_sem_sql = "AND (st.IsPart1 OR st.IsPart2 OR IsPart3) ";
                    strReportPeriod = "Qtr 1";
                    break;
                case "5":
                    iSemTri = 4;
                    colonPos = 6;
                    rep_sem_sql = "AND (st.IsPart4 OR st.IsPart5 OR IsPart6) ";
                    strReportPeriod = "Qtr 2";
                    break;
                case "6":
                    iSemTri = 7;
                    colonPos = 9;
                    rep_sem_sql = "AND (st.IsPart7 OR st.IsPart8 OR IsPart9) ";
                    strReportPeriod = "Qtr 3";
                    break;
                case "7":
                    iSemTri = 10;
                    colonPos = 12;
                    rep_sem_sql = "AND (st.IsPart10 OR st.IsPart11 OR IsPart12) ";
                    strReportPeriod = "Qtr 4";
                    break;
            }
            nSelectedTerm = Convert.ToInt16(rbl_qtr_selected.SelectedValue);
        }
        else if (ddl_term_type.SelectedValue == "4")
        {
            // The six Hex terms: values 11 to 16 cover two parts each, from 1-2 through 11-12.
            switch (rbl_hex_selected.SelectedValue)
            {
                case "11":
                    iSemTri = 1;
                    colonPos = 2;
                    rep_sem_sql = "AND (st.IsPart1 OR st.IsPart2) ";
                    strReportPeriod = "Hex 1";
                    break;
                case "12":
                    iSemTri = 3;
                    colonPos = 4;
                    rep_sem_sql = "AND (st.IsPart3 OR st.IsPart4) ";
                    strReportPeriod = "Hex 2";
                    break;
                case "13":
                    iSemTri = 5;
                    colonPos = 6;
                    rep_sem_sql = "AND (st.IsPart5 OR st.IsPart6) ";
                    strReportPeriod = "Hex 3";
                    break;
                case "14":
                    iSemTri = 7;
                    colonPos = 8;
                    rep_sem_sql = "AND (st.IsPart7 OR st.IsPart8) ";
                    strReportPeriod = "Hex 4";
                    break;
                case "15":
                    iSemTri = 9;
                    colonPos = 10;
                    rep_sem_sql = "AND (st.IsPart9 OR st.IsPart10) ";
                    strReportPeriod = "Hex 5";
                    break;
                case "16":
                    iSemTri = 11;
                    colonPos = 12;
                    rep_sem_sql = "AND (st.IsPart11 OR st.IsPart12) ";
                    strReportPeriod = "Hex 6";
                    break;
            }
            nSelectedTerm = Convert.ToInt16(rbl_hex_selected.SelectedValue);
        }

        //this is added to the select to ensure only members > G98 are used
        string stuIDs = "";

        // The selection type sets the student filter and order. 'S' is a StudentID range, 'R' the
        // listed ids in the chosen order, 'G' a grade range, and 'A' a homeroom range. 'S' and 'A'
        // also require IsMember = 1 and a grade other than 98; 'G' requires IsMember = 1; 'R' uses
        // only the id list.
        switch (strSelType)
        {
            case "S":
                stuIDs = "AND s.IsMember = 1 AND s.Grade != 98 AND s.StudentID BETWEEN " + sSearchStudentFrom + " AND " + sSearchStudentTo + " ";
                // Quote marks are removed from last names before sorting ('''' is one quote in
                // SQL), so a name with an apostrophe sorts as if it had none.
                strStudentListSQL = "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
            case "R":
                stuIDs = "AND s.StudentID IN (" + strStudentList + ") ";
                // FIND_IN_SET orders rows by each StudentID's position in the comma list, which
                // keeps the list box order.
                strStudentListSQL = "ORDER BY FIND_IN_SET(s.StudentID, '" + strStudentList + "');";
                break;
            case "G":
                stuIDs = "AND s.IsMember = 1 ";
                // Grade values containing 'K' carry a digit in their second character, which
                // becomes a KindergartenGroup bound for grade 0 students. From 'K2' to 'K0'
                // selects group 0 or groups 2 to 6; from 'K1' to 'K3' selects groups 1 to 3.
                if (sSearchGradeFrom.Contains("K") && sSearchGradeTo.Contains("K"))
                {
                    string sGradeFrom = ToSqlNumber(sSearchGradeFrom.ToString().Substring(1, 1));
                    string sGradeTo = ToSqlNumber(sSearchGradeTo.ToString().Substring(1, 1));

                    if (sGradeFrom != "0" && sGradeTo == "0")
                    {
                        stuIDs = stuIDs + "AND (s.KindergartenGroup = 0 OR s.KindergartenGroup BETWEEN " + sGradeFrom + " AND 6) AND s.Grade = 0 ";
                    }
                    else
                    {
                        stuIDs = stuIDs + "AND s.KindergartenGroup BETWEEN " + sGradeFrom + " AND " + sGradeTo + " AND s.Grade = 0 ";
                    }
                }
                else if (sSearchGradeFrom.Contains("K") && !sSearchGradeTo.Contains("K"))
                {
                    // From a K value to a numeric grade: grade 0 students in group 0 or in groups
                    // from the start digit to 6, plus grades 1 through the end grade. A start of
                    // 'K0' takes only group 0, plus grades 1 onward.
                    string sGradeFrom = ToSqlNumber(sSearchGradeFrom.ToString().Substring(1, 1));
                    if (sGradeFrom != "0")
                    {
                        stuIDs = stuIDs + "AND (((s.KindergartenGroup BETWEEN " + sGradeFrom + " AND 6 AND s.Grade = 0) OR (s.KindergartenGroup = 0 AND s.Grade = 0)) OR (s.Grade BETWEEN 1 AND " + ToSqlNumber(sSearchGradeTo) + ")) ";
                    }
                    else
                    {
                        stuIDs = stuIDs + "AND ((s.KindergartenGroup = " + sGradeFrom + " AND s.Grade = 0) OR (s.Grade BETWEEN 1 AND " + ToSqlNumber(sSearchGradeTo) + ")) ";
                    }
                }
                else
                {
                    // Plain numeric grades become an inclusive BETWEEN range.
                    stuIDs = stuIDs + "AND s.Grade BETWEEN " + ToSqlNumber(sSearchGradeFrom) + " AND " + ToSqlNumber(sSearchGradeTo) + " ";
                }
                strStudentListSQL = "ORDER BY s.Grade, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
            case "A":
                stuIDs = "AND s.IsMember = 1 AND s.Grade != 98 AND s.Homeroom BETWEEN " + sSearchAdvisorFrom + " AND " + sSearchAdvisorTo + " ";
                strStudentListSQL = "ORDER BY s.Homeroom, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
        }


        //now to see if contacts need to be included or not
        //This relates to an email issue whereby these lines get drawn once per student AND once per contact this grouping at least prevents
        //this from happening.

        bool bIncludeContacts = PrireTia.Common.LoadPreference("PrintSchedules_IncludeContacts", true);

        string strSQLContactSingleLineGroupingStr = "";
        if(!bIncludeContacts)
        {
            // Without contacts, rows are grouped per student, which leaves one row, and one drawn
            // schedule, per student instead of one per contact.
            strSQLContactSingleLineGroupingStr = " GROUP BY s.StuRefNum ";
        } 
        
        
        // get all families for the students
        string subQry1 = "SELECT scr2.StuRefNum , scr2.FamilyNumber , scr2.IsIncludeInMailings , scr2.RecordType , scr2.IsUsed , c.* FROM " + sStudents +
                         " s2 JOIN " + sStuContactRef + " scr2 ON s2.StuRefNum = scr2.StuRefNum JOIN " + sContacts + " c ON scr2.FamRefNum = c.FamRefNum WHERE " +
                         "scr2.IsIncludeInMailings = 1 AND scr2.RecordType = 1 AND scr2.IsUsed = 1 ";


        // Students query. Each student is joined to every contact family marked for mailings, so
        // two such families give two rows, and a student with none still gets one row with empty
        // contact fields. The sent flags and 40-space reasons are placeholders the email pass
        // overwrites. ContactPhone is the family's first phone by Rank then id. SchedulesHTML
        // comes from this user's temp rows for that student and family, or five spaces when none
        // exist.
        DataTable resultSet1 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum , '" + sSchoolName + "' AS SchoolName , '" + sSchoolAddress + "' AS SchoolAddress , '" +
                                                             sSchoolYear + "' AS SchoolYear , s.StudentID" +
                                                             " , t.Teacher , tea.Teacher AS Teacher2 , s.Gender , s.Grade , s.LockerNumber , s.LockerCombination , s.BusNumber , s.Homeroom" +
                                                             " , tt.Tag , o.MarssAlternateID , 0 AS LineCount , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName" +
                                                             " , DATE_FORMAT(s.DateOfBirth, '%m/%d/%Y') AS DateOfBirth , o.EmailAddress AS StudentEmail1 , o.EmailAddress2 AS StudentEmail2" +
                                                             " , fc.FamRefNum , CONCAT(IFNULL(fc.FirstName,''), ' ', IFNULL(fc.LastName,'')) as ContactName , fc.Address AS ContactAddress , fc.Address2 AS ContactAddress2 , CONCAT(fc.City, ', ', fc.State, ' ', fc.Zip) AS ContactCSZ" +
                                                             " , fc.Email AS ContactEmail1 , fc.Email2 AS ContactEmail2 , fc.Email3 AS ContactEmail3 , fc.Email4 AS ContactEmail4" +
                                                             " , fc.Email5 AS ContactEmail5 , fc.Email6 AS ContactEmail6 , fc.Email7 AS ContactEmail7 , fc.Email8 AS ContactEmail8" +
                                                             " , 0 AS StudentEmailSent , 0 AS ContactEmailSent , SPACE(40) AS StudentReason , SPACE(40) AS ContactReason" +
                                                             " , cp.Number AS ContactPhone" +
                                                             " , IFNULL(st.SchedulesHTML, '     ') AS SchedulesHTML " + strCounselorFld +
                                                             " FROM " + sStudents +
                                                             " s JOIN " + sStuContactRefOther + " o ON s.StuRefNum = o.StuRefNum LEFT JOIN " + sTeachers + " t ON s.HomeRoom = t.TeacherNumber LEFT JOIN " + sTeachers +
                                                             " tea ON s.HomeRoom2 = tea.TeacherNumber LEFT JOIN (" + subQry1 + ") fc ON s.StuRefNum = fc.StuRefNum " + strCounselorJoin +
                                                             " LEFT JOIN " + sContactsPhones + " cp ON cp.FamRefNum = fc.FamRefNum AND cp.id=(SELECT id FROM " + sContactsPhones + " WHERE famrefnum=fc.famrefnum ORDER BY `Rank`,id LIMIT 1)" +
                                                             " LEFT JOIN " + sEmailSchedulesTemp + " st ON s.StuRefNum = st.StuRefNum AND fc.FamRefNum = st.FamRefNum AND st.UserRecordNumber = " + sUserRecordNumber +
                                                             " LEFT JOIN " + sTags + " tt ON (tt.TagNumber = s.TagNumber)" +
                                                             " WHERE s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.LastName <> '' AND s.FirstName <> ''" +
                                                             " " + stuIDs + strSQLContactSingleLineGroupingStr + strStudentListSQL);

        //Create the class info result set
        string sSchedulesSQL = "";
        // Collects 'DayN DESC, ' sort keys for by-day mode, one per day; they are reused in the
        // final sort.
        string strUsedTermCodes = "";
        // By-day mode builds one SELECT per cycle day and joins them with UNION. A class meeting
        // on days 1 and 3 therefore appears twice, each copy with only that day's DayN set to 1.
        if (bPrintSchedulesByDay)
        {
            //one query per day of the cycle, joined together
            string sDayColumns = "";
            for (int snDays = 1; snDays <= nDaysInWeek; snDays++)
            {
                sDayColumns = sDayColumns + ", IF(csd.DayNumber=" + snDays.ToString() + ", csd.IsDayMet, 0) AS Day" + snDays.ToString();
            }
            for (int snDays = 1; snDays <= nDaysInWeek; snDays++)
            {
                strUsedTermCodes = strUsedTermCodes + " Day" + snDays.ToString() + " DESC, ";
                sSchedulesSQL += "SELECT sg.StuRefNum , sg.Courses AS CourseNum , c.UserCourseID ";
                // From a certain school year onward, the displayed course number is the user
                // course ID; before that it is the internal course number.
                if (iCurrentServerYear >= 2021)
                {
                    sSchedulesSQL += ", c.UserCourseID AS CourseNumDisplay ";
                }
                else
                {
                    sSchedulesSQL += ", sg.Courses AS CourseNumDisplay ";
                }
                sSchedulesSQL = sSchedulesSQL + ", sg.Sections , cs.Period , c.CourseName , c.BlockLength , cs.TermCode , SPACE(12) AS TermName " + sDayColumns +
                                ", SPACE(12) AS DaysGrid , 0 AS DaysGridOrder , t.Teacher , alt1.Teacher AS Teacher1, alt2.Teacher AS Teacher2, alt3.Teacher AS Teacher3, r.Room" +
                                " , 0 AS SemTri , 0 AS StudyHallFlag , SPACE(80) AS StudyHallDescr , st.IsPart1, st.IsPart2, st.IsPart3 , st.IsPart4, st.IsPart5, st.IsPart6" +
                                " , st.IsPart7, st.IsPart8, st.IsPart9 , st.IsPart10, st.IsPart11, st.IsPart12 , 0 AS NewDayLine FROM " + sScheduleGrades +
                                " sg JOIN " + sStudents + " s ON sg.StuRefNum = s.StuRefNum LEFT JOIN " + sCourseSections + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID LEFT JOIN " +
                                sCourses + " c ON cs.CourseNum = c.CourseNum LEFT JOIN " + sCourseSectionsDays + " csd ON cs.CourseNum = csd.CourseNum AND cs.SectionID = csd.SectionID LEFT JOIN " +
                                sTeachers + " t ON cs.Teacher = t.TeacherNumber LEFT JOIN " + sTeachers + " alt1 ON cs.AdditionalTeacher1 =  alt1.TeacherNumber LEFT JOIN " +
                                sTeachers + " alt2 ON cs.AdditionalTeacher2 =  alt2.TeacherNumber LEFT JOIN " + sTeachers + " alt3 ON cs.AdditionalTeacher3 =  alt3.TeacherNumber LEFT JOIN " +
                                sRooms + " r ON cs.Room = r.RoomNumber LEFT JOIN " + sTerms + " st ON cs.TermCode = st.TermCode WHERE s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number +
                                " AND cs.TermCode <> 0 AND cs.TermCode IS NOT NULL AND cs.Period <> 255 AND cs.Period IS NOT NULL AND s.LastName <> '' AND s.FirstName <> '' " +
                                stuIDs + rep_sem_sql + " AND csd.DayNumber = " + snDays.ToString() + " AND csd.IsDayMet = 1 UNION ";
            }
            // Each block ends with ' UNION '. Removing the last six characters drops 'UNION ' and
            // leaves the space before ORDER BY.
            sSchedulesSQL = sSchedulesSQL.Remove(sSchedulesSQL.Length - 6, 6);
            sSchedulesSQL = sSchedulesSQL + "ORDER BY StuRefNum, " + strUsedTermCodes + "Period, TermCode, CourseName;";
        }
        else
        {
            // Normal mode gives one row per student, course and section. SUM over the section's
            // day rows turns each DayN into a count of meetings on that day, which is nonzero when
            // the class meets.
            sSchedulesSQL = "SELECT sg.StuRefNum , sg.Courses AS CourseNum , c.UserCourseID ";
            if (iCurrentServerYear >= 2021)
            {
                sSchedulesSQL += ", c.UserCourseID AS CourseNumDisplay ";
            }
            else
            {
                sSchedulesSQL += ", sg.Courses AS CourseNumDisplay ";
            }
            sSchedulesSQL += ", sg.Sections , cs.Period , c.CourseName , c.BlockLength , cs.TermCode , SPACE(12) AS TermName ";
            for (int snDays = 1; snDays <= nDaysInWeek; snDays++)
            {
                sSchedulesSQL = sSchedulesSQL + ", SUM(IF(csd.DayNumber=" + snDays.ToString() + ", csd.IsDayMet, 0)) AS Day" + snDays.ToString();
            }
            sSchedulesSQL = sSchedulesSQL + ", SPACE(12) AS DaysGrid , 0 AS DaysGridOrder , t.Teacher , alt1.Teacher AS Teacher1, alt2.Teacher AS Teacher2, alt3.Teacher AS Teacher3, r.Room" +
                            " , 0 AS SemTri , 0 AS StudyHallFlag , SPACE(80) AS StudyHallDescr , st.IsPart1, st.IsPart2, st.IsPart3 , st.IsPart4, st.IsPart5, st.IsPart6" +
                            " , st.IsPart7, st.IsPart8, st.IsPart9 , st.IsPart10, st.IsPart11, st.IsPart12 , 0 AS NewDayLine FROM " + sScheduleGrades +
                            " sg JOIN " + sStudents + " s ON sg.StuRefNum = s.StuRefNum LEFT JOIN " + sCourseSections + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID LEFT JOIN " +
                            sCourses + " c ON cs.CourseNum = c.CourseNum LEFT JOIN " + sCourseSectionsDays + " csd ON cs.CourseNum = csd.CourseNum AND cs.SectionID = csd.SectionID LEFT JOIN " +
                            sTeachers + " t ON cs.Teacher = t.TeacherNumber LEFT JOIN " + sTeachers + " alt1 ON cs.AdditionalTeacher1 =  alt1.TeacherNumber LEFT JOIN " +
                            sTeachers + " alt2 ON cs.AdditionalTeacher2 =  alt2.TeacherNumber LEFT JOIN " + sTeachers + " alt3 ON cs.AdditionalTeacher3 =  alt3.TeacherNumber LEFT JOIN " +
                            sRooms + " r ON cs.Room = r.RoomNumber LEFT JOIN " + sTerms + " st ON cs.TermCode = st.TermCode WHERE s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number +
                            " AND cs.TermCode <> 0 AND cs.TermCode IS NOT NULL AND cs.Period <> 255 AND cs.Period IS NOT NULL AND s.LastName <> '' AND s.FirstName <> '' " +
                            stuIDs + rep_sem_sql + " GROUP BY sg.StuRefNum, sg.Courses, sg.Sections ORDER BY sg.StuRefNum, cs.Period;";
        }

        // dtBlockRows shares the schedule columns and collects the extra periods of block classes.
        DataTable dtSchedules = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sSchedulesSQL);
        DataTable dtBlockRows = dtSchedules.Clone();
        // Study-hall room plan by grade, term group, cycle day and period. It is read once and
        // filtered for each lookup.
        DataTable dtStudyData = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT Grade , Term , DayOfCycle , PeriodOfDay , Room FROM " + sStudyData + ";");
        DataTable dtRooms = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT RoomNumber , Room , Site FROM " + sRooms);

        //load the room names by room number
        Array.Clear(laClRm, 0, laClRm.Length);
        // Room names by room number; a room number of 200 or more would not fit the array.
        foreach (DataRow dataRow in dtRooms.Rows)
        {
            int nRoomNumber = Convert.ToInt16(dataRow["RoomNumber"].ToString());
            laClRm[nRoomNumber] = dataRow["Room"].ToString();
        }

        //fill in the days grid, term name and semester/trimester of each class, and add the extra periods of block classes
        foreach (DataRow dataRow in dtSchedules.Rows)
        {
            // Days grid: the day's label where the class meets and a space where it does not. For
            // example, '1 3  ' for days 1 and 3 of five with default labels, and DaysGridOrder
            // takes the first meeting day (1 here). With days hidden, the grid is five spaces and
            // DaysGridOrder stays 0.
            string sDaysGrid = "";
            if (cb_include_days.Checked)
            {
                for (int snDays = 1; snDays <= nDaysInWeek; snDays++)
                {
                    if (Convert.ToBoolean(Convert.ToInt16(dataRow["Day" + snDays.ToString()].ToString())))
                    {
                        sDaysGrid += sDaysCycleLabels[snDays];
                        if (Convert.ToInt32(dataRow["DaysGridOrder"]) == 0)
                        {
                            dataRow["DaysGridOrder"] = snDays;
                        }
                    }
                    else
                    {
                        sDaysGrid += " ";
                    }
                }
            }
            else
            {
                sDaysGrid = "     ";
            }
            dataRow["DaysGrid"] = sDaysGrid;

            // The term display name and the SemTri group are derived from the term code by the
            // shared schedule helpers; SemTri also depends on the sort preference.
            int nTermCode = Convert.ToInt16(dataRow["TermCode"].ToString());
            dataRow["TermName"] = ScheduleUtils_thread_safe.GenerateTermDisplayName(nTermCode, nTermCode);
            dataRow["SemTri"] = ScheduleUtils_thread_safe.DetermineSemTriFromTermCode(nSemTriSortPref, nTermCode);

            // A class with BlockLength n also occupies the next n periods. Period 3 with
            // BlockLength 2 adds copies at periods 4 and 5, skipping any past the last period of
            // the day. The copies have BlockLength 0 and keep the same days and term parts.
            int nBlockLength = Convert.ToInt16(dataRow["BlockLength"].ToString());
            if (nBlockLength > 0)
            {
                for (int nBlock = 1; nBlock <= nBlockLength; nBlock++)
                {
                    int nBlockPeriod = Convert.ToInt16(dataRow["Period"].ToString()) + nBlock;
                    if (nBlockPeriod <= nPeriodsPerDay)
                    {
                        DataRow drBlock = dtBlockRows.NewRow();
                        drBlock["StuRefNum"] = dataRow["StuRefNum"].ToString();
                        drBlock["CourseNum"] = dataRow["CourseNum"].ToString();
                        drBlock["Sections"] = dataRow["Sections"].ToString();
                        drBlock["Period"] = nBlockPeriod;
                        drBlock["CourseName"] = dataRow["CourseName"].ToString();
                        drBlock["BlockLength"] = 0;
                        drBlock["TermCode"] = dataRow["TermCode"].ToString();
                        drBlock["SemTri"] = dataRow["SemTri"].ToString();
                        drBlock["TermName"] = dataRow["TermName"].ToString();
                        drBlock["DaysGrid"] = dataRow["DaysGrid"].ToString();
                        drBlock["DaysGridOrder"] = dataRow["DaysGridOrder"];
                        drBlock["Teacher"] = dataRow["Teacher"].ToString();
                        drBlock["Teacher1"] = dataRow["Teacher1"].ToString();
                        drBlock["Teacher2"] = dataRow["Teacher2"].ToString();
                        drBlock["Teacher3"] = dataRow["Teacher3"].ToString();
                        drBlock["Room"] = dataRow["Room"].ToString();
                        for (int snDays = 1; snDays <= nDaysInWeek; snDays++)
                        {
                            drBlock["Day" + snDays.ToString()] = dataRow["Day" + snDays.ToString()].ToString();
                        }
                        for (int nPart = 1; nPart <= 12; nPart++)
                        {
                            drBlock["IsPart" + nPart.ToString()] = dataRow["IsPart" + nPart.ToString()].ToString();
                        }
                        drBlock["StudyHallFlag"] = dataRow["StudyHallFlag"].ToString();
                        drBlock["NewDayLine"] = 0;
                        dtBlockRows.Rows.Add(drBlock);
                    }
                }
            }
        }

        // Copies are added after the loop so the loop never visits them.
        foreach (DataRow drBlock in dtBlockRows.Rows)
        {
            dtSchedules.ImportRow(drBlock);
        }

        //list the students and their grades
        string[] laClStu = new string[resultSet1.Rows.Count];
        // laClStu lists each StuRefNum once, in first-seen order, and laClGrade holds the matching
        // grade; nTeam counts them. aMatrix marks taken slots by student index, term part 0-12,
        // day index and period.
        int[] laClGrade = new int[resultSet1.Rows.Count];
        bool[,,,] aMatrix = new bool[resultSet1.Rows.Count + 1, 13, nDaysInWeek, nPeriodsPerDay + 1];
        int nTeam = 0;
        foreach (DataRow dataRow in resultSet1.Rows)
        {
            string sStuRefNum = dataRow["StuRefNum"].ToString();
            if (Array.IndexOf(laClStu, sStuRefNum) < 0)
            {
                laClStu[nTeam] = sStuRefNum;
                laClGrade[nTeam] = Convert.ToInt16(dataRow["Grade"].ToString());
                nTeam++;
            }
        }

        //the parts outside of the selected term count as taken
        for (int snTeams = 0; snTeams <= resultSet1.Rows.Count; snTeams++)
        {
            // Parts outside the chosen term count as taken, so they never produce a study hall.
            // For Sem 1 (parts 1-6), parts 0 and 7-12 are pre-marked.
            for (int nPart = 0; nPart <= 12; nPart++)
            {
                for (int snDays = 0; snDays < nDaysInWeek; snDays++)
                {
                    for (int snPeriods = 0; snPeriods <= nPeriodsPerDay; snPeriods++)
                    {
                        if (nPart < iSemTri || nPart > colonPos)
                        {
                            aMatrix[snTeams, nPart, snDays, snPeriods] = true;
                        }
                    }
                }
            }
        }

        //mark the periods taken by the scheduled classes
        foreach (DataRow dataRow in dtSchedules.Rows)
        {
            // A class marks every part of the chosen term that it covers, at its period, on every
            // day it meets. A row whose student is not among the listed students is ignored.
            int nStudent = Array.IndexOf(laClStu, dataRow["StuRefNum"].ToString());
            if (nStudent >= 0)
            {
                for (int nPart = iSemTri; nPart <= colonPos; nPart++)
                {
                    if (Convert.ToBoolean(dataRow["IsPart" + nPart.ToString()]))
                    {
                        int nPeriod = Convert.ToInt16(dataRow["Period"].ToString());
                        if (nPeriod >= 0 && nPeriod <= nPeriodsPerDay)
                        {
                            for (int snDays = 1; snDays <= nDaysInWeek; snDays++)
                            {
                                if (Convert.ToBoolean(Convert.ToInt16(dataRow["Day" + snDays.ToString()].ToString())))
                                {
                                    aMatrix[nStudent, nPart, snDays - 1, nPeriod] = true;
                                }
                            }
                        }
                    }
                }
            }
        }

        // Study halls are found as free slots in the term groups and turned into extra schedule
        // rows.
        if (bIncludeStudyHalls)
        {
            // aTeams[student, period, day, group] is true when the whole term group is taken. A
            // group with any free part is a study-hall candidate.
            bool[,,,] aTeams = new bool[resultSet1.Rows.Count + 1, nPeriodsPerDay + 1, nDaysInWeek, 4];
            int nStudyHallRoom;

            //determine which terms of each period are taken
            for (int snTeams = 0; snTeams < nTeam; snTeams++)
            {
                for (int snPeriods = 0; snPeriods <= nPeriodsPerDay; snPeriods++)
                {
                    for (int snDays = 0; snDays < nDaysInWeek; snDays++)
                    {
                        // In the three-group layout the fourth group is set as taken, so only
                        // three groups can yield study halls.
                        if (bFourPeriodHexDay)
                        {
                            if (aMatrix[snTeams, 1, snDays, snPeriods] && aMatrix[snTeams, 2, snDays, snPeriods] && aMatrix[snTeams, 3, snDays, snPeriods])
                            {
                                aTeams[snTeams, snPeriods, snDays, 0] = true;
                            }
                            if (aMatrix[snTeams, 4, snDays, snPeriods] && aMatrix[snTeams, 5, snDays, snPeriods] && aMatrix[snTeams, 6, snDays, snPeriods])
                            {
                                aTeams[snTeams, snPeriods, snDays, 1] = true;
                            }
                            if (aMatrix[snTeams, 7, snDays, snPeriods] && aMatrix[snTeams, 8, snDays, snPeriods] && aMatrix[snTeams, 9, snDays, snPeriods])
                            {
                                aTeams[snTeams, snPeriods, snDays, 2] = true;
                            }
                            if (aMatrix[snTeams, 10, snDays, snPeriods] && aMatrix[snTeams, 11, snDays, snPeriods] && aMatrix[snTeams, 12, snDays, snPeriods])
                            {
                                aTeams[snTeams, snPeriods, snDays, 3] = true;
                            }
                        }
                        else
                        {
                            if (aMatrix[snTeams, 1, snDays, snPeriods] && aMatrix[snTeams, 2, snDays, snPeriods] && aMatrix[snTeams, 3, snDays, snPeriods] && aMatrix[snTeams, 4, snDays, snPeriods])
                            {
                                aTeams[snTeams, snPeriods, snDays, 0] = true;
                            }
                            if (aMatrix[snTeams, 5, snDays, snPeriods] && aMatrix[snTeams, 6, snDays, snPeriods] && aMatrix[snTeams, 7, snDays, snPeriods] && aMatrix[snTeams, 8, snDays, snPeriods])
                            {
                                aTeams[snTeams, snPeriods, snDays, 1] = true;
                            }
                            if (aMatrix[snTeams, 9, snDays, snPeriods] && aMatrix[snTeams, 10, snDays, snPeriods] && aMatrix[snTeams, 11, snDays, snPeriods] && aMatrix[snTeams, 12, snDays, snPeriods])
                            {
                                aTeams[snTeams, snPeriods, snDays, 2] = true;
                            }
                            aTeams[snTeams, snPeriods, snDays, 3] = true;
                        }
                    }
                }
            }

            // For each student and each period from 1, every free day/group slot looks up its room
            // in the study plan by grade, group, day index and period-1; no match gives room 0.
            // For example, a grade 9 student free in group 1 on day index 0 at period 2 filters
            // Grade=9 AND Term=1 AND DayOfCycle=0 AND PeriodOfDay=1.
            for (int snTeams = 0; snTeams < nTeam; snTeams++)
            {
                for (int snPeriods = 1; snPeriods <= nPeriodsPerDay; snPeriods++)
                {
                    bStudyHallExists = false;
                    for (int snTerms = 0; snTerms < 4; snTerms++)
                    {
                        for (int snDays = 0; snDays < nDaysInWeek; snDays++)
                        {
                            if (!aTeams[snTeams, snPeriods, snDays, snTerms])
                            {
                                DataView dvStudyData = dtStudyData.DefaultView;
                                dvStudyData.RowFilter = "Grade=" + laClGrade[snTeams].ToString() + " AND Term=" + snTerms.ToString() + " AND DayOfCycle=" + snDays.ToString() + " AND PeriodOfDay=" + (snPeriods - 1).ToString();
                                nStudyHallRoom = 0;
                                if (dvStudyData.Count > 0)
                                {
                                    nStudyHallRoom = Convert.ToInt16(dvStudyData[0]["Room"].ToString());
                                }
                                aTeam[nStudyHallRoom, snDays, snTerms] = true;
                                bRoom[nStudyHallRoom, snTerms] = true;
                                bStudyHallExists = true;
                            }
                        }
                    }

                    // Builds one text for each group that has study rooms. Per room, it adds the
                    // labels of that room's study days, three spaces, the room name and five
                    // spaces. aTmp and aPos keep the days and name of the last room listed. aTtm
                    // gets the group's term code: 4-7 in the four-group layout, or 8, 9, 10, 10 in
                    // the other. aStmp 1 marks a line to emit.
                    if (bStudyHallExists)
                    {
                        /* Modify the output for study halls */
                        for (int snTerms = 0; snTerms < 4; snTerms++)
                        {
                            aStmp[snTerms] = 0;
                            bFirst = true;
                            for (int snRooms = 0; snRooms < nMaxTeam; snRooms++)
                            {
                                if (bRoom[snRooms, snTerms])
                                {
                                    if (bFirst)
                                    {
                                        if (bFourPeriodHexDay)
                                        {
                                            switch (snTerms)
                                            {
                                                case 0:
                                                    aTtm[snTerms] = 4;
                                                    break;
                                                case 1:
                                                    aTtm[snTerms] = 5;
                                                    break;
                                                case 2:
                                                    aTtm[snTerms] = 6;
                                                    break;
                                                case 3:
                                                    aTtm[snTerms] = 7;
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            switch (snTerms)
                                            {
                                                case 0:
                                                    aTtm[snTerms] = 8;
                                                    break;
                                                case 1:
                                                    aTtm[snTerms] = 9;
                                                    break;
                                                case 2:
                                                    aTtm[snTerms] = 10;
                                                    break;
                                                case 3:
                                                    aTtm[snTerms] = 10;
                                                    break;
                                            }
                                        }
                                        aLine[snTerms] = "";
                                        aPos[snTerms] = "";
                                        aTmp[snTerms] = "";
                                        aStmp[snTerms] = 1;
                                        bFirst = false;
                                    }
                                    strColSpan = "";
                                    for (int snDays = 0; snDays < nDaysInWeek; snDays++)
                                    {
                                        if (aTeam[snRooms, snDays, snTerms])
                                        {
                                            strColSpan = strColSpan + sDaysCycleLabels[snDays + 1];
                                        }
                                        else
                                        {
                                            strColSpan = strColSpan + " ";
                                        }
                                    }

                                    aTmp[snTerms] = strColSpan;
                                    aPos[snTerms] = laClRm[snRooms];
                                    strColSpan = strColSpan + "   " + laClRm[snRooms] + "     ";
                                    aLine[snTerms] = aLine[snTerms] + strColSpan;
                                }
                            }
                        }

                        //combine matching study halls of neighboring terms
                        if (bFourPeriodHexDay)
                        {
                            // Adjacent groups with identical text are merged for the chosen term:
                            // the first group gets flag 2 and the second is dropped. In the
                            // four-group layout, Sem 1 or Tri 1 merge groups 0 and 1, Sem 2 or Tri
                            // 3 merge groups 2 and 3, and Tri 2 merges groups 1 and 2.
                            switch (nSelectedTerm)
                            {
                                case 2:
                                case 8:
                                    if (aStmp[0] > 0 && aStmp[1] > 0 && aLine[0].Equals(aLine[1]))
                                    {
                                        aStmp[0] = 2;
                                        aStmp[1] = 0;
                                    }
                                    break;

                                case 3:
                                case 10:
                                    if (aStmp[2] > 0 && aStmp[3] > 0 && aLine[2].Equals(aLine[3]))
                                    {
                                        aStmp[2] = 2;
                                        aStmp[3] = 0;
                                    }
                                    break;

                                // Whole year: matching pairs are merged with flag 1, and the first
                                // group's term code is set to 2 or 3, so the row gets a term name
                                // for the combined span.
                                case 1:
                                    if (nSemTriSortPref == 0 || nSemTriSortPref == 2)
                                    {
                                        if (aStmp[0] > 0 && aStmp[1] > 0 && aLine[0].Equals(aLine[1]))
                                        {
                                            aStmp[0] = 1;
                                            aStmp[1] = 0;
                                            aTtm[0] = 2; // this sets the values to represent both semesters
                                        }
                                        if (aStmp[2] > 0 && aStmp[3] > 0 && aLine[2].Equals(aLine[3]))
                                        {
                                            aStmp[2] = 1;
                                            aStmp[3] = 0;
                                            aTtm[2] = 3; // this sets the values to represent both trimesters 2 & 3
                                        }
                                    }
                                    break;

                                case 9:
                                    if (aStmp[1] > 0 && aStmp[2] > 0 && aLine[1].Equals(aLine[2]))
                                    {
                                        aStmp[1] = 2;
                                        aStmp[2] = 0;
                                    }
                                    break;
                            }
                        }
                        else
                        {
                            // Three-group layout: Sem 1 or Qtr 2 merge groups 0 and 1; Sem 2 or
                            // Qtr 3 merge groups 1 and 2.
                            switch (nSelectedTerm)
                            {
                                case 2:
                                case 5:
                                    if (aStmp[0] > 0 && aStmp[1] > 0 && aLine[0].Equals(aLine[1]))
                                    {
                                        aStmp[0] = 2;
                                        aStmp[1] = 0;
                                    }
                                    break;

                                case 3:
                                case 6:
                                    if (aStmp[1] > 0 && aStmp[2] > 0 && aLine[1].Equals(aLine[2]))
                                    {
                                        aStmp[1] = 2;
                                        aStmp[2] = 0;
                                    }
                                    break;
                            }
                        }

                        // Each group still flagged gets rows. By day, it gets one row per day
                        // whose position in the group text holds a label (not a space or '^'),
                        // with only that DayN set. Otherwise it gets one row carrying the days,
                        // the room and the whole text. Flag 2 rows get no TermName.
                        for (int snTerms = 0; snTerms < 4; snTerms++)
                        {
                            if (aStmp[snTerms] > 0)
                            {
                                if (bPrintSchedulesByDay)
                                {
                                    for (int j = 1; j <= nDaysInWeek; j++)
                                    {
                                        DataRow dr1 = dtSchedules.NewRow();

                                        dr1["StuRefNum"] = laClStu[snTeams];
                                        dr1["Period"] = snPeriods;
                                        dr1["CourseName"] = sStudyHallDesc;
                                        dr1["TermCode"] = aTtm[snTerms];
                                        if (aStmp[snTerms] == 1)
                                        {
                                            dr1["TermName"] = ScheduleUtils_thread_safe.GenerateTermDisplayName(aTtm[snTerms], aTtm[snTerms]);
                                        }
                                        dr1["StudyHallFlag"] = aStmp[snTerms];
                                        if (cb_include_days.Checked)
                                        {
                                            dr1["StudyHallDescr"] = aLine[snTerms];
                                        }
                                        else
                                        {
                                            dr1["StudyHallDescr"] = "     ";
                                        }
                                        dr1["SemTri"] = ScheduleUtils_thread_safe.DetermineSemTriFromTermCode(nSemTriSortPref, aTtm[snTerms]);
                                        for (int snDays = 1; snDays <= nDaysInWeek; snDays++)
                                        {
                                            string sFieldDay = "Day" + snDays.ToString();
                                            dr1[sFieldDay] = 0;
                                        }

                                        // Position j-1 of the group text is day j of the first
                                        // room listed, because the text begins with that room's
                                        // day labels.
                                        string sInMarks = aLine[snTerms].Substring(j - 1, 1);
                                        string sFieldMyDay = "Day" + j.ToString();
                                        bool bHasDays = false;
                                        if (sInMarks == " " || sInMarks == "^")
                                        {
                                            dr1[sFieldMyDay] = 0;
                                            bHasDays = false;
                                        }
                                        else
                                        {
                                            dr1[sFieldMyDay] = 1;
                                            if (cb_include_days.Checked)
                                            {
                                                dr1["DaysGrid"] = sInMarks;
                                            }
                                            else
                                            {
                                                dr1["DaysGrid"] = " ";
                                            }
                                            bHasDays = true;
                                        }
                                        dr1["NewDayLine"] = 0;
                                        if (bHasDays)
                                        {
                                            dtSchedules.Rows.Add(dr1);
                                        }
                                    }
                                }
                                else
                                {
                                    DataRow dr1 = dtSchedules.NewRow();

                                    dr1["StuRefNum"] = laClStu[snTeams];
                                    dr1["Period"] = snPeriods;
                                    dr1["CourseName"] = sStudyHallDesc;
                                    dr1["TermCode"] = aTtm[snTerms];
                                    if (aStmp[snTerms] == 1)
                                    {
                                        dr1["TermName"] = ScheduleUtils_thread_safe.GenerateTermDisplayName(aTtm[snTerms], aTtm[snTerms]);
                                    }
                                    dr1["StudyHallFlag"] = aStmp[snTerms];
                                    if (cb_include_days.Checked)
                                    {
                                        dr1["StudyHallDescr"] = aLine[snTerms];
                                    }
                                    else
                                    {
                                        dr1["StudyHallDescr"] = "";
                                    }
                                    dr1["DaysGrid"] = aTmp[snTerms];
                                    dr1["Room"] = aPos[snTerms];
                                    dr1["SemTri"] = ScheduleUtils_thread_safe.DetermineSemTriFromTermCode(nSemTriSortPref, aTtm[snTerms]);
                                    dr1["NewDayLine"] = 0;
                                    dtSchedules.Rows.Add(dr1);
                                }
                            }
                        }
                        /* End Modify the output for study halls */
                        Array.Clear(aTeam, 0, aTeam.Length);
                        // Clears the room and day marks so the next period starts empty. The marks
                        // are only set when a study hall exists, which is also when this clearing
                        // runs.
                        Array.Clear(bRoom, 0, bRoom.Length);
                    }
                }
            }
        }
        
        // Final order. By day: student, SemTri, then the DayN columns descending so day-1 classes
        // come first, then period. Otherwise: SemTri, period, term code and days grid descending.
        if (bPrintSchedulesByDay)
        {
            dtSchedules.DefaultView.Sort = "StuRefNum, SemTri, " + strUsedTermCodes + "Period, TermCode, CourseName";
        }
        else
        {
            dtSchedules.DefaultView.Sort = "SemTri, Period, TermCode, DaysGrid DESC, CourseName";
        }
        DataTable dtResultSet1 = dtSchedules.DefaultView.ToTable();

        //set the line count of each student
        string curStuRefNum = "";
        // LineCount is the number of schedule rows for each student, counted through a filter on
        // the sorted copy.
        foreach (DataRow dr in resultSet1.Rows)
        {
            curStuRefNum = dr["StuRefNum"].ToString();
            dtResultSet1.DefaultView.RowFilter = "StuRefNum=" + curStuRefNum;
            dr["LineCount"] = dtResultSet1.DefaultView.Count;
        }

        //we do a line shift that both avoids pagination and allows the number to print instead of the skip gag
        //this will not work with set formats at all one will need to be written that changes the vertical offset
        //too who knows what else.
        //
        if (bPrintSchedulesByDay && dtResultSet1.Rows.Count != 0)
        {
            // By day, a row whose trimmed days grid differs from the row before it gets NewDayLine
            // 1; grids '1','1','2' flag only the third row. The comparison runs over the whole
            // table, across student boundaries.
            string sStrDayGrid = dtResultSet1.Rows[0]["DaysGrid"].ToString().Trim();
            for (int j11 = 0; j11 < dtResultSet1.Rows.Count; j11++)
            {
                string sStrDayGridX = dtResultSet1.Rows[j11]["DaysGrid"].ToString().Trim();
                if (sStrDayGrid != sStrDayGridX)
                {
                    dtResultSet1.Rows[j11]["NewDayLine"] = 1;
                }
                sStrDayGrid = sStrDayGridX;
            }
        }

        // Clears the counting filter left on the view by the LineCount loop.
        dtResultSet1.DefaultView.RowFilter = "";

        // The relation links Students to Schedules on StuRefNum without constraints, so schedule
        // rows need no matching student row.
        DataSet result_sets = new DataSet();
        result_sets.Tables.Add(resultSet1);
        result_sets.Tables[0].TableName = "Students";
        result_sets.Tables.Add(dtResultSet1);
        result_sets.Tables[1].TableName = "Schedules";
        DataRelation tbl1Rel = new DataRelation("StuRefNum", result_sets.Tables["Students"].Columns["StuRefNum"],
                                                result_sets.Tables["Schedules"].Columns["StuRefNum"], false);
        result_sets.Relations.Add(tbl1Rel);


        return result_sets;
    }
}
