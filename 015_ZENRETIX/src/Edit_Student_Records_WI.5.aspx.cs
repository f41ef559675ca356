/*
 * Code-behind for the discipline student-record page, which does four jobs. It builds a
 * parent/guardian notification letter as a PDF, with one page per mailing contact of the shown
 * student, and streams it to the browser. It emails the staff listed in admin settings when a
 * discipline record is submitted. It fills the teacher combo box as the user types and locks the
 * Referred By text box once a teacher is picked. It also provides helpers for the current term and
 * for grade dropdown colouring. The methods share session values (schoolSpecsYear, buildingIndex,
 * currUserObject) and the page's controls, and they read and write the database through
 * DataAccess.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net.Mail;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using PrireTia;
using GalmeNia;
using TelmeLio;
using Telerik.Web.UI;

using iTextSharp.text;
using iTextSharp.text.pdf;


public partial class Discipline_Edit_Student_Records_WI : System.Web.UI.Page
{
#region CONTROLS

    /// <summary>
    /// Click handler for the letter. It saves the signature fields as preferences, then finds the
    /// student from the ID label and loads the contacts marked for mailings. It writes one letter
    /// per contact into a temporary PDF file and sends that file as an attachment. If the student
    /// has no qualifying contacts, it shows an alert and sends nothing.
    /// </summary>
    protected void btn_print_formal_doc(object sender, System.EventArgs e)
    {
        string tablename_contacts = "Contacts";
        // Only the Students table name comes from a year-specific helper; the Contacts and
        // StuContactRef names are used as written.
        string tablename_students = SqlTableDefinitions.GetAYearTablename("Students");
        string tablename_stucontactref = "StuContactRef";
        var var_session_schoolspecsyear = System.Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);

        string var_school_name = Lic_Specs.CurrentBuildingSpecs().lic_Name;
        string var_school_address = Lic_Specs.CurrentBuildingSpecs().lic_Address;
        // City and zip come from the current building's specs, but the state comes from the
        // building at index 0.
        string var_school_address2 = Lic_Specs.CurrentBuildingSpecs().lic_City + ", " + Lic_Specs.GetABuildingSpecsByIndex(0).lic_State + "  " + Lic_Specs.CurrentBuildingSpecs().lic_Zip;
        var var_licspec = Lic_Specs.GetABuildingSpecsByIndex(0);
        // Month and day carry no leading zeros, so month 3, day 7 gives "3/7/" followed by the
        // four-digit year.
        string var_date_header = (DateTime.Now).Date.Month.ToString() + "/" + (DateTime.Now).Date.Day.ToString() + "/" + (DateTime.Now).Date.Year.ToString();


        // Discipline Letter Text
        string var_header = "PARENT/GUARDIAN NOTIFICATION LETTER FOR DISCIPLINED STUDENT";
        string var_info_1 = "Dear Parent/Guardian:";
        string var_signature_name = txt_sign_name.Text; 
        string var_signature_email = txt_email.Text; 
        string var_signature_phone = txt_phone_number.Text; 
        string var_signature_title = txt_title.Text;

        //Clean the data
        string clean_var_signature_name = Common_thread_safe.StringCleaner(var_signature_name);
        string clean_var_signature_email = Common_thread_safe.StringCleaner(var_signature_email);
        string clean_var_signature_phone = Common_thread_safe.StringCleaner(var_signature_phone);
        string clean_var_signature_title = Common_thread_safe.StringCleaner(var_signature_title);

        string var_office_phone_format = var_signature_phone;

        // A 10-character entry is split 3-3-4, so "1234567890" becomes "123-456-7890"; any other
        // length is printed unchanged.
        if (var_signature_phone.Length == 10)
        {
            string var01 = var_signature_phone.Substring(0, 3);
            string var02 = var_signature_phone.Substring(3, 3);
            string var03 = var_signature_phone.Substring(6, 4);
            var_office_phone_format = var01 + "-" + var02 + "-" + var03;
        }

        // The preferences are saved before the student lookup, so they are kept even if the steps
        // below find no contacts.
        Common.SavePreference("Principal_Name", clean_var_signature_name);
        Common.SavePreference("Office_Email", clean_var_signature_email);
        Common.SavePreference("Office_Phone", clean_var_signature_phone);
        Common.SavePreference("Title", clean_var_signature_title);

        string var_signature = "Sincerely,";
        string var_bottom_text = txt_body.Text;
        string filename = "DisciplineLetter.pdf";

        // Identify the selected student
        string var_stuid = lbl_student_id_data.Text;
        // The student ID is escaped and quoted before it goes into the SQL text.
        string query_stu_data = "SELECT * FROM " + tablename_students + " WHERE StudentID = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(var_stuid) + "'";
        System.Data.DataTable dt = DataAccess.RunSqlQuerywithDataTable(query_stu_data);
        // This assumes the lookup returned at least one row; with none, indexing row 0 throws and
        // no PDF is made.
        var var_stuRefNum = Convert.ToString(dt.Rows[0]["StuRefNum"]);

        // Query the student contact data
        string query_student = "SELECT scr2.StuRefNum, scr2.FamilyNumber, scr2.IsIncludeInMailings, scr2.RecordType, scr2.IsUsed, c.* ";
                query_student += "FROM " + tablename_students + " s2 JOIN " + tablename_stucontactref + " scr2 ON s2.StuRefNum = scr2.StuRefNum ";
        query_student += "JOIN " + tablename_contacts + " c ON scr2.FamRefNum = c.FamRefNum ";
        // The join runs from Students to StuContactRef by StuRefNum, then to Contacts by
        // FamRefNum. Only contact links with IsIncludeInMailings, RecordType and IsUsed all equal
        // to 1 are kept.
        query_student += "WHERE scr2.IsIncludeInMailings = 1 AND scr2.RecordType = 1 AND scr2.IsUsed = 1 AND s2.StuRefNum = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(var_stuRefNum) + "';";
        dt = DataAccess.RunSqlQuerywithDataTable(query_student);

        // add the content for the address block
        string var_address = "";
        string var_address2 = "";
        string var_state = "";
        string var_zip = "";
        string var_possible_contact_email = "";

        // Create the pdf
        // step 1: creation of a document-object
        Document document = new Document(PageSize.LETTER);

        // step 2:
        // we create a writer that listens to the document
        string tempPath = System.IO.Path.GetTempFileName();
        FileStream fs = new FileStream(tempPath, System.IO.FileMode.Create);
        PdfWriter writer = PdfWriter.GetInstance(document, fs);

        // step 3: Open the document
        document.Open(); 

        // The row count decides between sending the PDF and showing the "no contacts" alert.
        if (dt.Rows.Count != 0)
        {
            // step 4: we add content
            for (int i = 0; i < dt.Rows.Count; i++) // FOR every contact of the student, write letter.
            {
                // This re-checks the mailing flag on each row, so only rows with a true value get
                // a letter.
                if (Convert.ToBoolean(dt.Rows[i]["IsIncludeInMailings"]))
                {
                    // Gather Contact Data
                    string var_firstname = dt.Rows[i]["FirstName"].ToString();
                    string var_lastname = dt.Rows[i]["LastName"].ToString();
                    string var_fullname = var_firstname + " " + var_lastname;
                    var_address = dt.Rows[i]["Address"].ToString();
                    var_address2 = dt.Rows[i]["City"].ToString();
                    var_state = dt.Rows[i]["State"].ToString();
                    var_zip = dt.Rows[i]["Zip"].ToString();
                    var_possible_contact_email = dt.Rows[i]["Email"].ToString();

                    var var_header_font = FontFactory.GetFont("Times-Roman", 12f, iTextSharp.text.Font.BOLD);
                    var var_regular_font_size_existing_state = 10f;
                    // With a 10-point body font, this gives 12 points of leading for the blank
                    // spacer paragraphs.
                    var var_content_line_space = (float)(1.2f * (var_regular_font_size_existing_state)); // line spacing of 1.2
                    var body_multiplier = 1.2f;
                    var var_body_font = FontFactory.GetFont("Times-Roman", var_regular_font_size_existing_state, iTextSharp.text.Font.NORMAL);
                    //
                    Paragraph var_header_paragraph = new Paragraph(var_header, var_header_font);
                    var_header_paragraph.Alignment = (int)Element.ALIGN_CENTER;
                    var_header_paragraph.MultipliedLeading = body_multiplier;
                    document.Add(var_header_paragraph);

                    // The spacer is a newline paragraph with a fixed 12-point leading, so every
                    // gap between blocks has the same height.
                    document.Add(new Paragraph(var_content_line_space, "\n")); // line break 

                    Paragraph var_school_name_paragraph = new Paragraph(var_school_name, var_body_font);
                    var_school_name_paragraph.Alignment = (int)Element.ALIGN_CENTER;
                    var_school_name_paragraph.MultipliedLeading = body_multiplier;
                    document.Add(var_school_name_paragraph);

                    Paragraph var_school_address_paragraph = new Paragraph(var_school_address, var_body_font);
                    var_school_address_paragraph.Alignment = (int)Element.ALIGN_CENTER;
                    var_school_address_paragraph.MultipliedLeading = body_multiplier;
                    document.Add(var_school_address_paragraph);

                    Paragraph var_school_address2_paragraph = new Paragraph(var_school_address2, var_body_font);
                    var_school_address2_paragraph.Alignment = (int)Element.ALIGN_CENTER;
                    var_school_address2_paragraph.MultipliedLeading = body_multiplier;
                    document.Add(var_school_address2_paragraph);

                    // add date
                    document.Add(new Paragraph(var_content_line_space, "\n")); // line break 

                    Paragraph var_header_paragraph_cont = new Paragraph(var_date_header, var_body_font);
                    var_header_paragraph_cont.Alignment = (int)Element.ALIGN_RIGHT;
                    document.Add(var_header_paragraph_cont);

                    document.Add(new Paragraph(var_content_line_space, "\n")); // line break 

                    Paragraph var_fullname_paragraph = new Paragraph(var_fullname, var_body_font);
                    var_fullname_paragraph.Alignment = (int)Element.ALIGN_LEFT;
                    var_fullname_paragraph.MultipliedLeading = body_multiplier;
                    // The spacing is the writer's current vertical position minus 605 points. For
                    // example, a position of 650 gives 45 points of space, which pushes the
                    // recipient block down before it is placed. The value can be zero or negative
                    // when the position is already at or below 605.
                    var_fullname_paragraph.SpacingBefore = writer.GetVerticalPosition(false) - 605;
                    // The recipient name, address, city line and email all share a 30-point left
                    // indent, which sets them apart as an address block.
                    var_fullname_paragraph.IndentationLeft = 30;
                    document.Add(var_fullname_paragraph);

                    Paragraph var_address_paragraph = new Paragraph(var_address, var_body_font);
                    var_address_paragraph.Alignment = (int)Element.ALIGN_LEFT;
                    var_address_paragraph.MultipliedLeading = body_multiplier;
                    var_address_paragraph.IndentationLeft = 30;
                    document.Add(var_address_paragraph);

                    Paragraph var_city_paragraph = new Paragraph(var_address2 + " " + var_state + " " + var_zip, var_body_font);
                    var_city_paragraph.Alignment = (int)Element.ALIGN_LEFT;
                    var_city_paragraph.MultipliedLeading = body_multiplier;
                    var_city_paragraph.IndentationLeft = 30;
                    document.Add(var_city_paragraph);

                    Paragraph var_email_paragraph = new Paragraph(var_possible_contact_email, var_body_font);
                    var_email_paragraph.Alignment = (int)Element.ALIGN_LEFT;
                    var_email_paragraph.MultipliedLeading = body_multiplier;
                    var_email_paragraph.IndentationLeft = 30;
                    document.Add(var_email_paragraph);

                    document.Add(new Paragraph(var_content_line_space, "\n")); // line break 

                    Paragraph var_info1_paragraph = new Paragraph(var_info_1, var_body_font);
                    var_info1_paragraph.Alignment = (int)Element.ALIGN_LEFT;
                    var_info1_paragraph.MultipliedLeading = body_multiplier;
                    document.Add(var_info1_paragraph);

                    document.Add(new Paragraph(var_content_line_space, "\n")); // line break 

                    // The body is the txt_body content as entered, placed between the greeting and
                    // the signature.
                    Paragraph var_per_page_comment = new Paragraph(var_bottom_text, var_body_font);
                    var_per_page_comment.Alignment = (int)Element.ALIGN_LEFT;
                    var_per_page_comment.MultipliedLeading = body_multiplier;
                    document.Add(var_per_page_comment);

                    document.Add(new Paragraph(var_content_line_space, "\n")); // line break 

                    Paragraph var_signature_paragraph = new Paragraph(var_signature, var_body_font);
                    var_signature_paragraph.Alignment = (int)Element.ALIGN_LEFT;
                    var_signature_paragraph.MultipliedLeading = body_multiplier;
                    document.Add(var_signature_paragraph);

                    // The closing block prints the raw name, title and email from the text boxes,
                    // plus the formatted phone.
                    Paragraph var_signature_name_paragraph = new Paragraph(var_signature_name, var_body_font);
                    var_signature_name_paragraph.Alignment = (int)Element.ALIGN_LEFT;
                    var_signature_name_paragraph.MultipliedLeading = body_multiplier;
                    document.Add(var_signature_name_paragraph);

                    Paragraph var_signature_title_paragraph = new Paragraph(var_signature_title, var_body_font);
                    var_signature_title_paragraph.Alignment = (int)Element.ALIGN_LEFT;
                    var_signature_title_paragraph.MultipliedLeading = body_multiplier;
                    document.Add(var_signature_title_paragraph);

                    Paragraph var_signature_phone_paragraph = new Paragraph(var_office_phone_format, var_body_font);
                    var_signature_phone_paragraph.Alignment = (int)Element.ALIGN_LEFT;
                    var_signature_phone_paragraph.MultipliedLeading = body_multiplier;
                    document.Add(var_signature_phone_paragraph);

                    Paragraph var_signature_email_paragraph = new Paragraph(var_signature_email, var_body_font);
                    var_signature_email_paragraph.Alignment = (int)Element.ALIGN_LEFT;
                    var_signature_email_paragraph.MultipliedLeading = body_multiplier;
                    document.Add(var_signature_email_paragraph);

                    iTextSharp.text.Rectangle page = document.PageSize;
                    // A new page is started only when the query returned more than one contact
                    // row, so that each letter begins on its own page.
                    if (dt.Rows.Count > 1)
                    {
                        document.NewPage();
                    }
                }
            }
            // step 5 close the document    
            document.Close();

            System.IO.FileInfo file = new System.IO.FileInfo(tempPath);

            // Clearing the response first keeps page markup out of the download. The header makes
            // the browser save the file as DisciplineLetter.pdf.
            Response.Clear();
            Response.AppendHeader("content-disposition", "attachment;filename=" + filename);
            Response.ContentType = "application/pdf";
            Response.WriteFile(file.FullName);
            Response.Flush();
            // The temp file is deleted only after its bytes are written and flushed. Response.End
            // then stops the rest of the page lifecycle for this request.
            file.Delete();
            Response.End();
        }
        else
        {
            // This local leading is 1.2 points; it is used only for the placeholder paragraph in
            // this branch.
            float var_content_line_space = (float)(1.2f); // line spacing of 1.2
            // The alert is registered through ScriptManager, so it also reaches the browser on a
            // partial postback.
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(Page, typeof(ContentPlaceHolder), "NoMatchScript", "<script language='javascript'>" + "alert('No contacts currently attached to this child.'); " + "</script>", false);
            // A document that is closed with no content raises an error in iTextSharp, so one
            // small paragraph is added before closing. The temp file is then deleted without being
            // sent.
            document.Add(new Paragraph(var_content_line_space, ".")); // line break 
            document.Close();
            System.IO.FileInfo file = new System.IO.FileInfo(tempPath);
            file.Delete();
        }
    }
#endregion
#region HELPER METHODS

    /// <summary>
    /// Colours each option of ddl_grades by its own text, then colours the dropdown box by the
    /// grade argument. Both use the same rule: "All Active" gets #00FFFF, "All Inactive" gets
    /// #FF6347, and anything else gets white.
    /// </summary>
    protected void ChangeGradeDropdownColor(string grade)
    {
        // Change dropdown options first

        foreach (System.Web.UI.WebControls.ListItem item in ddl_grades.Items)
        {
            // The inline style is added per option on every call, so options keep their colour
            // after the list is rebuilt.
            switch (item.Text)
            {
                case "All Active":
                    item.Attributes.Add("style", "background-color:#00FFFF");
                    break;
                case "All Inactive":
                    item.Attributes.Add("style", "background-color:#FF6347");
                    break;
                default:
                    item.Attributes.Add("style", "background-color:#FFFFFF");
                    break;
            }
        }

        // Change color of dropdown itself

        switch (grade)
        {
            case "All Active":
                ddl_grades.BackColor = System.Drawing.ColorTranslator.FromHtml("#00FFFF");
                break;
            case "All Inactive":
                ddl_grades.BackColor = System.Drawing.ColorTranslator.FromHtml("#FF6347");
                break;
            default:
                ddl_grades.BackColor = System.Drawing.ColorTranslator.FromHtml("#FFFFFF");
                break;
        }
    }

    /// <summary>
    /// Finds the terms for the current year and building whose start and end dates enclose today.
    /// It returns them as a table with the code and MM/DD/YYYY start and end strings.
    /// </summary>
    protected System.Data.DataTable GetCurrentTermInfo()
    {
        string tablename_sysinfo_termdates = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_TermDates");
        string tablename_staticterms = "Static_Terms";
        // Today is built as M/D/YYYY and then passed through ReformatDateForMySQL before it goes
        // into the comparison.
        string date_today = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString(); ;
        // The query excludes term codes 1 and 17 and sorts by code in descending order, so row 0
        // holds the highest matching code. It returns an empty table when no term covers today.
        var query_currentTermInfoNumber = "SELECT " +
                            "td.TermCode AS CurrentTermCode , " +
                            "DATE_FORMAT(td.StartDate, '%m/%d/%Y') AS CurrentTermStartDate , " +
                            "DATE_FORMAT(td.EndDate, '%m/%d/%Y') AS CurrentTermEndDate " +
                            " FROM " + tablename_sysinfo_termdates + " td " +
                            " JOIN " + tablename_staticterms + " s ON td.TermCode = s.TermCode " +
            " WHERE td.StartDate <= '" + Common_thread_safe.ReformatDateForMySQL(date_today) +
                            "' AND td.EndDate >= '" + Common_thread_safe.ReformatDateForMySQL(date_today) +
                "' AND td.TermCode NOT IN (1,17) ORDER BY td.TermCode DESC;";

        return DataAccess.RunSqlQuerywithDataTable(query_currentTermInfoNumber);
    }

    /// <summary>
    /// Maps a term code to a comma-separated list of term codes in a form suitable for a SQL IN
    /// clause.
    /// </summary>
    protected string GetCurrentTermList(int current_term_code)
    {
        string var_termList = "";

        // A code with no case (for example 0 or 18) leaves the list as an empty string.
        switch (current_term_code)
        {
            // full term and term 10 summer school
            case 1:
            case 17:
                // Codes 1 and 17 both map to every code from 1 to 17. Each other list also
                // contains 1 and 17, except the one for 35.
                var_termList = "1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17";
                break;

            // fall semester terms
            case 2:
                var_termList = "1,2,4,5,8,9,11,12,13,17";
                break;
            case 3:
                var_termList = "1,3,6,7,9,10,14,15,16,17";
                break;
            case 4:
                var_termList = "1,2,4,8,11,12,17";
                break;
            case 5:
                var_termList = "1,2,5,8,9,12,13,17";
                break;
            case 6:
                var_termList = "1,3,6,9,10,14,15,17";
                break;
            case 7:
                var_termList = "1,3,7,10,15,16,17";
                break;

            // spring semester terms
            case 8:
                var_termList = "1,2,4,5,8,11,12,17";
                break;
            case 9:
                var_termList = "1,2,3,5,6,9,13,14,17";
                break;
            case 10:
                var_termList = "1,3,6,7,10,15,16,17";
                break;
            case 11:
                var_termList = "1,2,4,8,11,17";
                break;
            case 12:
                var_termList = "1,2,4,5,8,12,17";
                break;
            case 13:
                var_termList = "1,2,5,9,13,17";
                break;
            case 14:
                var_termList = "1,3,6,9,14,17";
                break;
            case 15:
                var_termList = "1,3,6,7,10,15,17";
                break;
            case 16:
                var_termList = "1,3,7,10,16,17";
                break;

            // strand school
            case 35:
                // Code 35 maps only to itself.
                var_termList = "35";
                break;

        }

        return var_termList;
    }

    /// <summary>
    /// Builds and sends an HTML email about a new discipline record to the recipients configured in
    /// admin settings. It then logs the attempt and its result to the external communication log.
    /// Every failure is caught and written to the error log, so the caller never sees an exception.
    /// </summary>
    protected void EmailOfficeUsers(string StuRefNum, string Referred_By, string Date, string Time, string Problem_Behavior, string Incident_Location, string comment, int sequenceId)
    {
        string tablename_privs = "privs";
        string tablename_students = SqlTableDefinitions.GetAYearTablename("Students");

        try
        {
            System.Data.DataTable dtAdmin = Common.LoadAdminSettings();

            // Nothing is sent unless row 0 of the admin settings has a non-null sender address
            // that passes the email check.
            if (dtAdmin.Rows[0]["SendFromEmailAddress"] != System.DBNull.Value)
            {
                string strEmailFrom = dtAdmin.Rows[0]["SendFromEmailAddress"].ToString();
                if (Common_thread_safe.IsValidEmailAddress(strEmailFrom))
                {
                    CurrentUserSettings currUserSettings = ((CurrentUserSettings)Session["currUserObject"]);
                    //get userID
                    string userName = currUserSettings.UserName;
                    int userId = currUserSettings.UserID;
                    // AlertDisciplineEmails is inserted directly into the SQL IN list, so it must
                    // be a comma-separated list of privs RecordNum values.
                    string strAlertRecipients = dtAdmin.Rows[0]["AlertDisciplineEmails"].ToString();

                    // only send the email if there are users to send it to
                    if (!string.IsNullOrEmpty(strAlertRecipients))
                    {
                        // The session building index is zero-based and the column names are
                        // one-based with two digits, so index 0 selects PrivBldg01_Discipline and
                        // index 11 selects PrivBldg12_Discipline.
                        short buildingIndex = Convert.ToInt16(Convert.ToInt16(this.Session["buildingIndex"]) + 1);
                        string privilegePRIVBldgColumn = "PrivBldg" + String.Format("{0:00}", buildingIndex) + "_Discipline";

                        //get only users with email address and not disabled
                        System.Data.DataTable dtRecips = DataAccess.RunSqlQuerywithDataTable("SELECT RecordNum, Username, EmailAddress, " + privilegePRIVBldgColumn + " " +
                                                                                                   " FROM " + tablename_privs +
                                                                                                  " WHERE RecordNum IN (" + strAlertRecipients + ")" +
                                                                                                    " AND EmailAddress <> ''" +
                                                                                                    " AND " + privilegePRIVBldgColumn + " <> " + "'" + (int)PrireTia.Common.Privilege.disable + "'" +
                                                                                                    " AND RecordNum <> " + userId +
                                                                                                  " ORDER BY Username;");

                        // The recipient query keeps users with a non-empty email address whose
                        // privilege for this building is not the disabled value. It also leaves
                        // out the current user, so the submitter is not emailed.
                        if (dtRecips.Rows.Count > 0)
                        {
                            //Build the email
                            System.Net.Mail.MailMessage objMessage = new System.Net.Mail.MailMessage();

                            //TO
                            foreach (System.Data.DataRow dr in dtRecips.Rows)
                            {
                                // Addresses are trimmed and checked again, and any invalid address
                                // is skipped instead of being added to the To list.
                                if (Common_thread_safe.IsValidEmailAddress(dr["EmailAddress"].ToString().Trim()))
                                {
                                    //add the user
                                    objMessage.To.Add(dr["EmailAddress"].ToString().Trim());
                                }
                            }

                            // The student is looked up by the escaped StuRefNum. If no row comes
                            // back, no email is sent and nothing is logged.
                            System.Data.DataTable dtStudent = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum , StudentID , LastName , FirstName , CONCAT(FirstName, ' ', LastName) AS FirstLast FROM " + tablename_students + " WHERE StuRefNum = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(StuRefNum) + "';");
                            // Student Info
                            if (dtStudent.Rows.Count > 0)
                            {
                                string var_studentFullName = dtStudent.Rows[0]["FirstLast"].ToString();
                                string var_studentID = dtStudent.Rows[0]["StudentID"].ToString();
                                string var_SiteRoot = ServerUtils.GetSiteRoot(Context);
                                // The link points back to this page with the student ID and the
                                // new record's sequence ID in the query string.
                                string var_studentLink = var_SiteRoot + "/ZENRETIX/Discipline_Edit_Student_Records_WI.aspx?StudentID=" + var_studentID + "&RecordID=" + sequenceId;
                                //Subject
                                objMessage.Subject = "A New Discipline Record Was Submitted For " + var_studentFullName;

                                // Every caller-supplied value is HTML-encoded. Newlines in the
                                // comment become <br> after encoding, so line breaks survive while
                                // markup does not.
                                string strBody = "<Table><tr><td>" + HttpUtility.HtmlEncode(var_studentFullName) + "</td><td></td></tr><tr><td><b>Date/Time</b></td><td>" + HttpUtility.HtmlEncode(Date) + " " + HttpUtility.HtmlEncode(Time) + "</td></tr><tr><td><b>Referred By:</b></td><td>" + HttpUtility.HtmlEncode(Referred_By) + "</td></tr><tr><td><b>Problem Behavior:</b></td><td>" + HttpUtility.HtmlEncode(Problem_Behavior) + "</td></tr><tr><td><b>Incident Location:</b></td><td>" + HttpUtility.HtmlEncode(Incident_Location) + "</td></tr></table><b>Comment:</b><br>" + HttpUtility.HtmlEncode(comment ?? "").Replace("\n", "<br>") + "<br><br><a href='" + HttpUtility.HtmlAttributeEncode(var_studentLink) + "'>Click to View</a>";

                                //Body
                                objMessage.Body = strBody;
                                objMessage.IsBodyHtml = true;

                                //Reply To
                                string strCurrUserEmail = System.Convert.ToString(currUserSettings.EmailAddress);
                                // Replies go to the submitting user only if their address passes
                                // the email check.
                                if (Common_thread_safe.IsValidEmailAddress(strCurrUserEmail))
                                {
                                    objMessage.ReplyToList.Add(strCurrUserEmail);
                                }

                                //From
                                objMessage.From = new MailAddress(strEmailFrom);

                                //Priority
                                objMessage.Priority = MailPriority.Normal;

                                // Log email sent
                                string strSchoolYear = System.Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]).ToString() + "-" + (System.Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString();
                                // The school year in the log reads "N-(N+1)", where N is the
                                // session schoolSpecsYear.
                                string strBuildNumber = Lic_Specs.CurrentBuildingSpecs().lic_Number;
                                string strBuildName = Lic_Specs.CurrentBuildingSpecs().lic_Name;

                                // try to send the email    
                                string strMsg = "";
                                string strResult = "";
                                // The send result is turned into a status string, and the error
                                // text from SendEmail is included on failure.
                                if (Common.SendEmail(objMessage, ref strMsg))
                                {
                                    strResult = "Email Success";
                                }
                                else
                                {
                                    strResult = "Email Error:  " + strMsg;
                                }

                                //Log email sent
                                string strDescription = "<table><tr><td><b>" + strSchoolYear + " " + strBuildName + "(" + strBuildNumber + ") Discipline Record Email sent by user: </b>" + userName + ". </td></tr><tr><td><b>From:  </b>" + strEmailFrom + "</td></tr><tr><td><b>Reply To Address:  </b>" + strEmailFrom + "</td></tr><tr><td><b>Subject:  </b>" + HttpUtility.HtmlEncode(objMessage.Subject) + "</td></tr><tr><td><b>Body:  </b>" + strBody + "</td></tr><tr><td><b>Status:  </b>" + strResult + "</td></tr></table>";

                                // The building number is left-padded to three digits for the log,
                                // so "7" becomes "007".
                                SqlGenericFunctions.WriteToExternalCommunicationDetailLogTable(1, strBuildNumber.PadLeft(3, '0'), strSchoolYear, strDescription, 6, userName);
                            }
                        }
                    }
                }
            }
        }
        catch (System.Exception ex)
        {
            // Only the exception message is logged; no partial send is retried.
            SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildGeneralLogPath(), ex.Message);
        }
    }

    /* ///////////////////////////////////////////////

     BUILD THE TEACHER'S NAME LIST WHEN THE USER TYPES

    ///////////////////////////////////////////////*/

    protected void wc_teachers_itemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        // handle the filter string
        string limit = "LIMIT ";
        // Typed searches return at most 150 rows.
        short limitAmount = 150;
        limit = limit + limitAmount.ToString();

        //strip it of SQL injection characters
        string filterString = Common_thread_safe.StringCleaner(e.Text);

        // LoadTeachers cleans the filter again, so cleaning is applied twice on this path.
        System.Data.DataTable dt = LoadTeachers(limit, filterString);

        //load the records
        RadComboBox comboBox = (RadComboBox)sender;
        // Text and value are both the Teacher column, so the selected value is the displayed name.
        comboBox.DataTextField = "Teacher";
        comboBox.DataValueField = "Teacher";
        comboBox.DataSource = dt;
        comboBox.DataBind();

        //so Referred By can't be changed
        TextBox txt_referred_by = (TextBox)comboBox.Parent.FindControl("txt_referred_by");
        // The Referred By box is found among the combo box's sibling controls, and it is disabled
        // whenever the list is requested.
        txt_referred_by.Enabled = false;
        update_panel_incident_detail.Update();
    }

    protected void wc_teachers_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        //get the Referred By object to set the value on
        RadComboBox comboBox = (RadComboBox)sender;
        TextBox txt_referred_by = (TextBox)comboBox.Parent.FindControl("txt_referred_by");

        // An empty selected value means the combo box was cleared.
        string teacher = comboBox.SelectedValue;

        // With a teacher picked, the name is copied into Referred By and the box is greyed and
        // locked. Without one, the box is cleared and made editable again.
        if (!string.IsNullOrEmpty(teacher))
        {
            txt_referred_by.Text = teacher;
            txt_referred_by.BackColor = Color.LightGray;
            txt_referred_by.Enabled = false; //so Referred By can't be changed
            update_panel_incident_detail.Update();
        }
        else
        {
            txt_referred_by.Enabled = true; //so Referred By can be changed
            txt_referred_by.BackColor = Color.White;  //color
            txt_referred_by.Text = "";
            txt_referred_by.ReadOnly = false;
        }
        update_panel_incident_detail.Update();
    }


    /// <summary>
    /// Returns teachers whose number is not 0 and whose name, first name, last name or number
    /// matches the filter.
    /// </summary>
    protected System.Data.DataTable LoadTeachers(string limit, string filterString)
    {
        // An empty filter overrides any given limit to 500 rows, or to 100000 if no limit was
        // passed. A non-empty filter keeps the limit as given.
        if (filterString.Length == 0 && limit.Length > 0)
        {
            limit = "LIMIT 500";
        }
        else if (filterString.Length == 0 && limit.Length == 0)
        {
            limit = "LIMIT 100000";
        }

        filterString = Common_thread_safe.StringCleaner(filterString);
        // The two filters differ in wildcards. strFilterBegins matches the text anywhere with
        // %...%, while strFilterMatches is a LIKE with no wildcards, which matches the whole
        // value. An empty filter makes the first match every non-null value and the second match
        // only empty ones.
        string strFilterBegins = "AND (tchr.Teacher LIKE '%" + filterString + "%' OR tchr.FirstName LIKE '%" + filterString + "%' OR tchr.LastName LIKE '%" + filterString + "%' OR tchr.TeacherNumber LIKE '%" + filterString + "%') ";
        string strFilterMatches = "AND (tchr.Teacher LIKE '" + filterString + "' OR tchr.FirstName LIKE '" + filterString + "' OR tchr.LastName LIKE '" + filterString + "' OR tchr.TeacherNumber LIKE '" + filterString + "') ";

        string tablename_teachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string tablename_teacherbldg = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers_Buildings");
        // Exact matches and contains matches are joined with UNION, which drops repeated rows,
        // including any that the building join repeats. The final ORDER BY TeacherNumber and the
        // limit apply to the combined result.
        System.Data.DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT tchr.TeacherNumber, tchr.Teacher, tchr.FirstName, tchr.LastName FROM " + tablename_teachers + " tchr LEFT JOIN " + tablename_teacherbldg + " tb ON tchr.TeacherNumber = tb.TeacherNumber WHERE tchr.TeacherNumber <> 0 " + strFilterMatches + "UNION SELECT tchr.TeacherNumber, tchr.Teacher, tchr.FirstName, tchr.LastName FROM " + tablename_teachers + " tchr LEFT JOIN " + tablename_teacherbldg + " tb ON tchr.TeacherNumber = tb.TeacherNumber WHERE tchr.TeacherNumber <> 0 " + strFilterBegins + "ORDER BY TeacherNumber " + limit + ";");

        return dt;
    }

    protected void btn_email_Click(object sender, System.EventArgs e)
    {
        // The click is passed to Send_Email; the sender and event arguments are not used.
        Send_Email();
    }
}
#endregion
