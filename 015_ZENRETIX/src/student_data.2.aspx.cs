/*
 * Code-behind for a student data page that hosts a state-specific student control and a modal for
 * emailing a student's teachers. Page_Load picks a user control by the license state of the
 * current building and adds it to the master page's main placeholder. A static web method checks
 * whether a contact username is already held by another student. Opening the email modal fills a
 * hidden field with the teachers' addresses; the send handler later reads that field across the
 * postback, sends a copy to the reply-to address and the message to the teachers, then writes a
 * log entry. At PreRender the whole control tree gets autocomplete attributes.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.IO;
using MySql.Data.MySqlClient;

using PrireTia;
using TelmeLio;
using TelmeLioset_Circulation;
using ZENRETIXInventory;
using ZENRETIXPermissions;
using TelmeLioset_StudentTableAdapters;
using NorleTro;
using TelmeLioset_Client_Management;
using System.Net.Mail;
using System.Text.RegularExpressions;
using GalmeNia;
using Ionic.Zip;
using BririVio;

public class student_data : System.Web.UI.Page
{
    #region Control Declarations
    protected progress ucProgress;
    protected UpdatePanel up_QuickLinks;
    protected LinkButton lb_student_scope;
    protected HyperLink hpl_EditContacts;
    protected LinkButton lb_emailContact;
    protected PlaceHolder ph_schedule_link;
    protected LinkButton lb_edit_schedules;
    protected LinkButton lb_email_teachers;
    protected PlaceHolder ph_siblings;
    protected Repeater rpt_siblings;
    protected HtmlGenericControl pnl_email_teachers;
    protected UpdatePanel up_email_teachers;
    /// <summary>
    /// Opened from code with Show() once the email form has been filled, so the popup always shows
    /// the values set in the same postback.
    /// </summary>
    protected AjaxControlToolkit.ModalPopupExtender mpe_email_teachers;
    protected Button btn_dummy2;
    /// <summary>
    /// Holds the comma-separated teacher address list built when the modal opens; the send handler
    /// uses it as the To list, so it must keep its format between the two postbacks.
    /// </summary>
    protected HiddenField hdn_email_to;
    protected Label lbl_teachers;
    protected Label lbl_teachers_data;
    protected Label lbl_reply_to_address;
    protected TextBox txt_reply_to_address;
    protected Label lbl_cc;
    protected TextBox txt_cc;
    protected Label lbl_bcc;
    protected TextBox txt_bcc;
    protected Label lbl_email_subject;
    protected TextBox txt_email_subject;
    protected Label lbl_email_attachments;
    protected FileUpload FileUpload1;
    protected FileUpload FileUpload2;
    protected Label lbl_email_message;
    protected TextBox txt_email_body;
    protected Button btn_send_email_teachers;
    protected Button btn_close_email_teachers;
    #endregion

    #region EventHandlers
    protected void Page_PreRender(object sender, EventArgs e)
    {
        // Runs at PreRender rather than Load so that controls added dynamically in Page_Load, such
        // as the state control, are already in the tree and get their attributes too.
        ApplyAutocompleteRules(this);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        Control ctrl;
        // Any state other than the five listed falls through to the generic control.
        if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("MN"))
        {
            ctrl = Page.LoadControl("controls/student_data_mn.ascx");
        }
        else if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("IA"))
        {
            ctrl = Page.LoadControl("controls/student_data_ia.ascx");
        }
        else if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("WI"))
        {
            ctrl = Page.LoadControl("controls/student_data_wi.ascx");
        }
        else if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("NE"))
        {
            ctrl = Page.LoadControl("controls/student_data_ne.ascx");
        }
        else if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("IL"))
        {
            ctrl = Page.LoadControl("controls/student_data_il.ascx");
        }
        else
        {
            ctrl = Page.LoadControl("controls/student_data_xx.ascx");
        }

        // The fixed ID "sd" gives the dynamic control a stable naming container, which is needed
        // for its view state and events to map back correctly when it is re-added on each
        // postback.
        ctrl.ID = "sd";
        ((ContentPlaceHolder)Page.Master.FindControl("ContentPlaceHolder_main")).Controls.Add(ctrl);

        // The schedule editing link is offered only when the user is not logged in at district
        // level.
        if (Lic_Specs.LoggedIntoDistrict())
        {
            ph_schedule_link.Visible = false;
        }
        else
        {
            ph_schedule_link.Visible = true;
        }
    }

    #endregion

    #region AJAX Functions
    [System.Web.Services.WebMethod(EnableSession = true)]
    public static bool UserNameExistsInDB(string username, string sturefnum)
    {
        string table = "StuContactRefOther";
        bool exists = false;
        string sql = "";

        if (username != "")
        {
            long stuRefNum = 0;
            // A student reference of "0" checks the name against every student, while any other
            // value excludes that student's own rows, so a student keeping their current username
            // is not reported as a duplicate.
            if (sturefnum == "0")
            {
                sql = "SELECT StuRefNum FROM " + table + " WHERE UserName = @UserName;";
            }
            else
            {
                // If the text does not parse, TryParse leaves stuRefNum at 0, so the query then
                // excludes reference number 0.
                long.TryParse(sturefnum, out stuRefNum);
                sql = "SELECT StuRefNum FROM " + table + " WHERE UserName = @UserName AND StuRefNum <> @StuRefNum;";
            }

            using (MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString()))
            using (MySqlCommand cmd = new MySqlCommand(sql, conn))
            {
                cmd.Parameters.AddWithValue("@UserName", username);
                if (sturefnum != "0")
                {
                    cmd.Parameters.AddWithValue("@StuRefNum", stuRefNum);
                }
                conn.Open();
                using (MySqlDataReader reader = cmd.ExecuteReader())
                {
                    // Only the presence of a row matters; the returned StuRefNum values are never
                    // read.
                    if (reader.HasRows)
                    {
                        exists = true;
                    }
                }
            }
        }

        return exists;
    }
    #endregion

    #region Edit Teachers Modal Schedules
    public void lb_email_teachers_Click(object sender, EventArgs e)
    {
        // The admin send-from address pre-fills the reply-to box; it is read from the first row of
        // the admin settings, so that table must have at least one row.
        String fromEmailAddress = Common.LoadAdminSettings().Rows[0]["SendFromEmailAddress"].ToString();
        txt_reply_to_address.Text = fromEmailAddress;
        txt_cc.Text = "";
        txt_bcc.Text = "";
        lbl_teachers_data.Text = "";
        hdn_email_to.Value = "";
        txt_email_subject.Text = "";

        Int32 userID = CurrentUserSettings.GetCurrentUserSettings().UserID;
        MySqlConnection myConn = new MySqlConnection(DataAccess.ConnectionString());
        // The office signature is reduced to plain text for the multiline box: the regex drops
        // every tag and non-breaking space entities are removed.
        string emailSignatureOffice = Regex.Replace(Common_thread_safe.GetEmailSignatureOffice(userID, myConn), "<.*?>", string.Empty).Replace("&nbsp;", "");
        txt_email_body.Text = "\n\n" + emailSignatureOffice;

        // Teachers are loaded for the student ID kept in session, so the session must hold the
        // current student before the modal is opened.
        DataTable dt = Student.LoadStudentTeachers(Convert.ToInt32(Session["studentID"]));

        string sToEmail = "";
        string sToEmailDisp = "";
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            string Teacher = dt.Rows[i]["Teacher"].ToString();
            string Email = dt.Rows[i]["Email"].ToString();

            if (Common_thread_safe.IsValidEmailAddress(Email) && Email.Trim() != "" && !sToEmail.Contains(Email.Trim()))
            {
                sToEmailDisp = sToEmailDisp + "\"" + Teacher + "\", ";
                sToEmail = sToEmail + Email + ",";
            }
        }

        string toEmail = sToEmail;

        // With no usable teacher address the form stays visible but every input and the send
        // button are disabled, so nothing can be sent.
        if (toEmail == "")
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
            if (sToEmailDisp.Length != 0)
            {
                // Removes the trailing comma and space from the display list, so the example above
                // shows "T1", "T2".
                sToEmailDisp = sToEmailDisp.Remove(sToEmailDisp.Length - 2, 2);
                lbl_teachers_data.Text = sToEmailDisp;
            }
            if (toEmail.Length != 0)
            {
                // Removes the single trailing comma so the hidden field holds a plain
                // comma-separated list for MailMessage.To.
                toEmail = toEmail.Remove(toEmail.Length - 1, 1);
                hdn_email_to.Value = toEmail;
            }

            txt_reply_to_address.Enabled = true;
            txt_email_subject.Enabled = true;
            txt_email_body.Enabled = true;
            btn_send_email_teachers.Enabled = true;
            txt_cc.Enabled = true;
            txt_bcc.Enabled = true;

            // The subject defaults to the FullName column of the first teacher row.
            txt_email_subject.Text = dt.Rows[0]["FullName"].ToString();
        }

        mpe_email_teachers.Show();
    }

    protected void btn_ok_send_email_teachers_Click(object sender, EventArgs e)
    {
        string updUser = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string District = Lic_Specs.CurrentBuildingSpecs().lic_Name;
        string DistrictCode = Lic_Specs.CurrentBuildingSpecs().lic_Number;
        // The school year label is built from the session year N as "N-(N+1)".
        string schoolYear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]).ToString() + "-" + (Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString();

        string toEmail = hdn_email_to.Value;
        string replyToAddress = txt_reply_to_address.Text;
        string emailSubject = txt_email_subject.Text;
        string emailBody = txt_email_body.Text;
        string ccEmail = txt_cc.Text;
        string bccEmail= txt_bcc.Text;

        // Newlines become <br> because both messages are sent as HTML.
        emailBody = emailBody.Replace("\n", "<br>");

        // Get send from email address
        string fromEmailAddress = Common.LoadAdminSettings().Rows[0]["SendFromEmailAddress"].ToString();

        if (!Common_thread_safe.IsValidEmailAddress(fromEmailAddress))
        {
            // When the admin send-from address is not valid, the user's reply-to address becomes
            // the From address as well.
            fromEmailAddress = replyToAddress;
        }

        // Size limit in bytes, checked against the combined size of both uploads.
        const int maxMessageSize = 20000000;

        string fileName1 = "";
        string fileName2 = "";
        bool isHTML = true;
        string error = "";
        string status;

        // Create an email message that will go out
        MailMessage msgToTeacher = new MailMessage();

        //Add all the CC emails to the email
        if (ccEmail != "")
        {
            // Each comma-separated entry is validated after trimming, but the untrimmed entry is
            // what gets added; invalid entries are dropped without notice.
            string[] addCcEmail = ccEmail.Split(',');
            foreach (string sAddCcEmail in addCcEmail)
            {
                string ccEmailData = sAddCcEmail.ToString();
                if (Common_thread_safe.IsValidEmailAddress(ccEmailData.Trim()))
                {
                    msgToTeacher.CC.Add(ccEmailData);
                }
            }
        }
        //Add all the BCC emails to the email
        if (bccEmail != "")
        {
            string[] addBccEmail = bccEmail.Split(',');
            foreach (string sAddBccEmail in addBccEmail)
            {
                string bccEmailData = sAddBccEmail.ToString();
                if (Common_thread_safe.IsValidEmailAddress(bccEmailData.Trim()))
                {
                    msgToTeacher.Bcc.Add(bccEmailData);
                }
            }
        }

       // The district code must parse as a 16-bit integer because it is converted to look up the
       // sender display name.
       msgToTeacher.From = new MailAddress(fromEmailAddress, Common.GetSenderDisplayName(Convert.ToInt16(DistrictCode)));
        msgToTeacher.ReplyToList.Add(replyToAddress);
        // The To list is the hidden field value, which can hold several comma-separated addresses.
        msgToTeacher.To.Add(toEmail);
        msgToTeacher.Subject = emailSubject;
        msgToTeacher.Body = emailBody;
        msgToTeacher.IsBodyHtml = isHTML;
        msgToTeacher.Priority = MailPriority.Normal;


        // Create an email message that will go out
        MailMessage msgToSender = new MailMessage();

        //Add all the CC emails to the email
        if (ccEmail != "")
        {
            string[] addCcEmail = ccEmail.Split(',');
            foreach (string sAddCcEmail in addCcEmail)
            {
                string ccEmailData = sAddCcEmail.ToString();
                if (Common_thread_safe.IsValidEmailAddress(ccEmailData.Trim()))
                {
                    msgToSender.CC.Add(ccEmailData);
                }
            }
        }

        //Add all the BCC emails to the email
        if (bccEmail != "")
        {
            string[] addBccEmail = bccEmail.Split(',');
            foreach (string sAddBccEmail in addBccEmail)
            {
                string bccEmailData = sAddBccEmail.ToString();
                if (Common_thread_safe.IsValidEmailAddress(bccEmailData.Trim()))
                {
                    msgToSender.Bcc.Add(bccEmailData);
                }
            }
        }

        msgToSender.From = new MailAddress(fromEmailAddress, Common.GetSenderDisplayName(Convert.ToInt16(DistrictCode)));
        msgToSender.ReplyToList.Add(replyToAddress);
        msgToSender.To.Add(replyToAddress);
        msgToSender.Subject = emailSubject;
        msgToSender.Body = emailBody;
        msgToSender.IsBodyHtml = isHTML;
        msgToSender.Priority = MailPriority.Normal;


        float fileSize = maxMessageSize;
        float theFileSize = 0;

        #region Send Email - No Attachment special compression error handling
        if (FileUpload1.HasFile)
        {
            // theFileSize is a running total, so the checks below for the second upload apply to
            // both files combined.
            theFileSize = theFileSize + FileUpload1.PostedFile.ContentLength;
            fileName1 = Path.GetFileName(FileUpload1.PostedFile.FileName);

            //Added to handle for the bug with compression algorithms
            if (theFileSize > 35000 && theFileSize <= 40000)
            {
                string message = "The attachment " + fileName1 + " has a file size of " + theFileSize + " which is too small to upload!";
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "Attach" + FileUpload1.ID + "TooSmall", "<script language='javascript'>alert('" + HttpUtility.JavaScriptStringEncode(message) + "');</script>", false);
                return;
            }

            // The same Attachment instance is added to both messages, so both read the same
            // uploaded stream.
            Attachment attachment1 = new Attachment(FileUpload1.FileContent, fileName1);
            msgToTeacher.Attachments.Add(attachment1);
            msgToSender.Attachments.Add(attachment1);
        }
        if (FileUpload2.HasFile)
        {
            theFileSize = theFileSize + FileUpload2.PostedFile.ContentLength;
            fileName2 = Path.GetFileName(FileUpload2.PostedFile.FileName);

            // Because the total is cumulative, files of 20000 and 18000 bytes give 38000 here and
            // the alert names the second file even though each file alone is outside the range.
            if (theFileSize > 35000 && theFileSize <= 40000)
            {
                string message = "The attachment " + fileName2 + " has a file size of " + theFileSize + " which is too small to upload!";
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "Attach" + FileUpload1.ID + "TooSmall", "<script language='javascript'>alert('" + HttpUtility.JavaScriptStringEncode(message) + "');</script>", false);
                return;
            }

            Attachment attachment2 = new Attachment(FileUpload2.FileContent, fileName2);
            msgToTeacher.Attachments.Add(attachment2);
            msgToSender.Attachments.Add(attachment2);
        }

        // The size limit is checked only after both uploads have been read and attached; a total
        // above 20000000 bytes stops the send with no mail going out.
        if (theFileSize > fileSize)
        {
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "Attachment(s) Too Large", "<script language='javascript'>alert('The attachment(s) total size limit is 20MB.');</script>", false);
            return;
        }

        // The sender copy goes first and its return value is ignored; the status shown and logged
        // comes only from the send to the teachers.
        Common.SendEmail(msgToSender, ref error);
        status = "";
        if (!Common.SendEmail(msgToTeacher, ref error))
        {
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "EmailError", "<script language='javascript'>alert('Email not sent. Error: " + HttpUtility.JavaScriptStringEncode(error) + "'); </script>", false);
            status = "Error:  " + error;
        }
        else
        {
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "EmailSuccess", "<script language='javascript'>alert('Email sent!'); </script>", false);
            status = "Successful";
        }
        #endregion

        // The log entry is an HTML table holding the year, district name and code, user,
        // addresses, subject, body and send status; the body here already has <br> in place of
        // newlines.
        string lclLogStr = "<table>" +
                            "<tr>" +
                                "<td><b>" + schoolYear + " " + District + "(" + DistrictCode.PadLeft(3, '0') + ") Email sent from Edit Schedule and Grades by user: </b>" + updUser + ". </td>" +
                            "</tr>" +
                            "<tr>" +
                                "<td><b>From:  </b>" + replyToAddress + "</td>" +
                            "</tr>" +
                            "<tr>" +
                                "<td><b>Cc: </b>" + txt_cc.Text + "</td>" +
                            "</tr>" +
                            "<tr>" +
                                "<td><b>Bcc: </b>" + txt_bcc.Text + "</td>" +
                            "</tr>" +
                            "<tr>" +
                                "<td><b>Subject:  </b>" + emailSubject + "</td>" +
                            "</tr>" +
                            "<tr>" +
                                "<td><b>To:  </b>" + toEmail + "</td>" +
                            "</tr>" +
                            "<tr>" +
                                "<td><b>Body:  </b>" + emailBody + "</td>" +
                            "</tr>" +
                            "<tr>" +
                                "<td><b>Status:  </b>" + status + "</td>" +
                             "</tr>" +
                            "</table>";

        // Written after both success and failure, so every attempt that reached the send step is
        // recorded with its status.
        SqlGenericFunctions.WriteToExternalCommunicationDetailLogTable(1, DistrictCode.PadLeft(3, '0'), schoolYear, lclLogStr, 14, updUser); //External Communication Types (14-Email sent from Edit Schedule and Grades)
    }

    /// <summary>
    /// Loops through the controls on the page and sets the correct autocomplete attributes
    /// Some controls have specific functionval requirements that override this when we add
    /// </summary>
    /// <param name="root"></param>
    private static void ApplyAutocompleteRules(System.Web.UI.Control root)
    {
        // Walks the tree depth-first, setting attributes only on controls that do not already have
        // one.
        foreach (System.Web.UI.Control ctrl in root.Controls)
        {
            // 1. Handle TextBox (ASP.NET Web Controls)
            if (ctrl is TextBox textBox)
            {
                // Only apply if the developer hasn't already set it manually
                if (textBox.Attributes["autocomplete"] == null)
                {
                    // "new-password" tells iOS to suggest a strong password instead of previous Username
                    if (textBox.TextMode == TextBoxMode.Password)
                    {
                        textBox.Attributes["autocomplete"] = "new-password";
                    }
                    // "one-time-code" is great for the "Verification Code" field to trigger SMS suggestions
                    else
                    {
                        // Every non-password TextBox, multiline ones included, gets
                        // "one-time-code".
                        textBox.Attributes["autocomplete"] = "one-time-code";
                    }
                }
            }
            // 2. Handle HTML Inputs (ASP.Net designated so they run on the server)
            else if (ctrl is HtmlInputText htmlInput)
            {
                if (string.IsNullOrEmpty(htmlInput.Attributes["autocomplete"]))
                {
                    htmlInput.Attributes["autocomplete"] = "one-time-code";
                }
            }
            else if (ctrl is HtmlInputPassword htmlPass)
            {
                if (string.IsNullOrEmpty(htmlPass.Attributes["autocomplete"]))
                {
                    htmlPass.Attributes["autocomplete"] = "new-password";
                }
            }
            else if (ctrl is HtmlTextArea htmlArea)
            {
                if (string.IsNullOrEmpty(htmlArea.Attributes["autocomplete"]))
                {
                    htmlArea.Attributes["autocomplete"] = "one-time-code";
                }
            }

            // Recursively check child controls (e.g., inside UpdatePanels or ContentPanels)
            if (ctrl.HasControls())
            {
                // Child controls are handled by the same rules, so controls nested at any depth
                // under the page are covered.
                ApplyAutocompleteRules(ctrl);
            }
        }
        #endregion
    }
}
