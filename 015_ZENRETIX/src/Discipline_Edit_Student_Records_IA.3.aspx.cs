/*
 * Code-behind for a discipline page that turns a student's mailing contacts into a PDF
 * notification letter, emails office users about a new discipline record, and feeds a teacher
 * picker. The letter handler reads the signer fields from text boxes, saves them as preferences,
 * loads the student and its contacts, writes one letter per contact into a temporary PDF and
 * streams it to the browser as a download. The email routine reads admin settings, picks
 * recipients by a building-specific privilege column, sends an HTML summary with a link back to
 * the record, and logs the message with its send status. The teacher combo box asks LoadTeachers
 * for matches to the typed text, and choosing an entry copies it into the referred-by text box and
 * locks it. Smaller helpers color the grade dropdown, find the term containing today's date and
 * map a term code to a list of related codes.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using System;
using System.Data;
using System.IO;
using System.Net.Mail;
using System.Drawing;
using Ionic.Zip;
using eWAM;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using System.Data.SqlClient;
using GalmeNia;

public partial class Discipline_Edit_Student_Records_IA : System.Web.UI.Page
{
    /// <summary>
    /// Builds the letter in document order: building header, date, recipient block, salutation,
    /// body and signature, repeated for each contact row. The signer, body and student all come
    /// from page controls, so the page must be filled in before this runs.
    /// </summary>
    protected void btn_print_formal_doc(object sender, EventArgs e)
    {
        string TableName_Contacts = "Contacts";
        string TableName_Students = SqlTableDefinitions.GetAYearTablename("Students");
        string TableName_Student_Contact_Ref = "StuContactRef";

        int Session_Year = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);


        // Name, street, city and zip come from the current building's specs, while state and phone
        // come from the building at index 0; the city line is "City, ST" followed by two spaces
        // and the zip.
        string building = Lic_Specs.CurrentBuildingSpecs().lic_Name;
        string building_address1 = Lic_Specs.CurrentBuildingSpecs().lic_Address;
        string building_address2 = Lic_Specs.CurrentBuildingSpecs().lic_City + ", " + Lic_Specs.GetABuildingSpecsByIndex(0).lic_State + "  " + Lic_Specs.CurrentBuildingSpecs().lic_Zip;
        string building_address3 = Lic_Specs.GetABuildingSpecsByIndex(0).lic_Phone;
        

        string[] date_arr = new string[5];
        // Today's date as month/day/year without zero padding, so single-digit months and days
        // print as one digit.
        string date = date_arr[0] = System.DateTime.Now.Date.Month.ToString() + "/" + System.DateTime.Now.Date.Day.ToString() + "/" + System.DateTime.Now.Date.Year.ToString();
        string header = "PARENT/GUARDIAN NOTIFICATION LETTER FOR DISCIPLINED STUDENT";
        string salutation = "Dear Parent/Guardian:";
        string sign_name = txt_sign_name.Text;
        string email = txt_email.Text;
        string phone_number = txt_phone_number.Text;
        string title = txt_title.Text;

        string phone_number_formatted = phone_number;
        // Only a value of exactly ten characters is split 3-3-4, so 1234567890 prints as
        // 123-456-7890; any other length, including one that already has dashes, is printed as
        // typed.
        if (phone_number.Length == 10)
        {
            string the_first_three = phone_number.Substring(0, 3);
            string the_second_three = phone_number.Substring(3, 3);
            string the_last_four = phone_number.Substring(6, 4);
            phone_number_formatted = the_first_three + "-" + the_second_three + "-" + the_last_four;
        }

        // The cleaned values are stored as preferences, and the phone is stored unformatted; the
        // letter itself prints the text box values without cleaning.
        string principal_name = Common_thread_safe.StringCleaner(sign_name);
        string admin_office_email = Common_thread_safe.StringCleaner(email);
        string admin_office_number = Common_thread_safe.StringCleaner(phone_number);
        string admin_title = Common_thread_safe.StringCleaner(title);

        PrireTia.Common.SavePreference("Principal_Name", principal_name);
        PrireTia.Common.SavePreference("Office_Email", admin_office_email);
        PrireTia.Common.SavePreference("Office_Phone", admin_office_number);
        PrireTia.Common.SavePreference("Title", admin_title);

        string sincerely = "Sincerely,";
        string body = txt_body.Text;
        string pdf_name = "DisciplineLetter.pdf";

        // The student is looked up by the StudentID shown on the page; Convert.ToInt64 throws if
        // the label is not numeric, and Rows[0] throws if no student row is found, so both cases
        // end the handler before any PDF is created.
        string student_id = lbl_student_id_data.Text;

        DataTable _dtStudentInfo = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + TableName_Students + " WHERE StudentID = " + Convert.ToInt64(student_id));

        string student_ID = _dtStudentInfo.Rows[0]["StuRefNum"].ToString();

        // Only contacts linked to the student's StuRefNum with the mailing, record type and in-use
        // flags all equal to 1 are returned, and each returned row becomes one letter.
        DataTable _dtAllContacts = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT scr2.StuRefNum, scr2.FamilyNumber, scr2.IsIncludeInMailings, " +
            "scr2.RecordType, scr2.IsUsed, c.* " +
            "FROM " + TableName_Students + " s2 " +
            "JOIN " + TableName_Student_Contact_Ref + " scr2 ON s2.StuRefNum = scr2.StuRefNum " +
            "JOIN " + TableName_Contacts + " c ON scr2.FamRefNum = c.FamRefNum " +
            "WHERE scr2.IsIncludeInMailings = 1 AND scr2.RecordType = 1 AND scr2.IsUsed = 1 AND s2.StuRefNum = '" + student_ID + "';");

        string address = "";
        string city = "";
        string state = "";
        string zip = "";
        string email_addr = "";

        // The document and its temp file are created before the contact count is known, which is
        // why the no-contact branch still has to close the document and delete the file.
        Document pdfDoc = new Document(PageSize.LETTER);
        string filePath = Path.GetTempFileName();
        FileStream fs = new FileStream(filePath, FileMode.Create);
        PdfWriter writer = PdfWriter.GetInstance(pdfDoc, fs);

        pdfDoc.Open();


        if (_dtAllContacts.Rows.Count != 0)
        {
            for (var i = 0; i < _dtAllContacts.Rows.Count; i++)
            {
                // The query already requires this flag to be 1, so the check passes for the
                // returned rows.
                if (Convert.ToBoolean(_dtAllContacts.Rows[i]["IsIncludeInMailings"]) == true)
                {
                    string firstAndLast = _dtAllContacts.Rows[i]["FirstName"].ToString();
                    string lastName = _dtAllContacts.Rows[i]["LastName"].ToString();
                    string fullName = firstAndLast + " " + lastName;


                    // These fields are overwritten for each contact; a missing address prints as
                    // an empty line rather than being skipped.
                    address = _dtAllContacts.Rows[i]["Address"].ToString();
                    city = _dtAllContacts.Rows[i]["City"].ToString();
                    state = _dtAllContacts.Rows[i]["State"].ToString();
                    zip = _dtAllContacts.Rows[i]["Zip"].ToString();
                    email_addr = _dtAllContacts.Rows[i]["Email"].ToString();


                    // The header is 12 pt bold Times Roman and everything else is 10 pt; yin is a
                    // 12 pt leading used by the blank "\n" paragraphs that separate sections, and
                    // most text paragraphs use 1.2 times leading.
                    iTextSharp.text.Font font = FontFactory.GetFont(FontFactory.TIMES_ROMAN, 12, iTextSharp.text.Font.BOLD);
                    float fo_size = 10;
                    float yin = 1.2f * fo_size;
                    float multipliedLeading = 1.2f;
                    iTextSharp.text.Font fontNormal = FontFactory.GetFont(FontFactory.TIMES_ROMAN, fo_size, iTextSharp.text.Font.NORMAL);

                    Paragraph p = new Paragraph(header, font);
                    p.Alignment = Element.ALIGN_CENTER;
                    p.MultipliedLeading = multipliedLeading;
                    pdfDoc.Add(p);
                    pdfDoc.Add(new Paragraph(yin, "\n"));


                    Paragraph p2 = new Paragraph(building, fontNormal);
                    p2.Alignment = Element.ALIGN_CENTER;
                    p2.MultipliedLeading = multipliedLeading;
                    pdfDoc.Add(p2);

                    Paragraph p3 = new Paragraph(building_address1, fontNormal);
                    p3.Alignment = Element.ALIGN_CENTER;
                    p3.MultipliedLeading = multipliedLeading;
                    pdfDoc.Add(p3);

                    Paragraph p4 = new Paragraph(building_address2, fontNormal);
                    p4.Alignment = Element.ALIGN_CENTER;
                    p4.MultipliedLeading = multipliedLeading;
                    pdfDoc.Add(p4);

                    pdfDoc.Add(new Paragraph(yin, "\n"));

                    Paragraph p5 = new Paragraph(date, fontNormal);
                    p5.Alignment = Element.ALIGN_RIGHT;
                    pdfDoc.Add(p5);
                    pdfDoc.Add(new Paragraph(yin, "\n"));


                    Paragraph p6 = new Paragraph(fullName, fontNormal);
                    p6.Alignment = Element.ALIGN_LEFT;
                    p6.MultipliedLeading = multipliedLeading;
                    // Spacing before is the current y position minus 605, so the recipient block
                    // starts about 605 points above the page bottom (a LETTER page is 792 points
                    // tall) however long the header was; at y 700 the spacing is 95. If the header
                    // already runs below 605, the value becomes negative.
                    p6.SpacingBefore = writer.GetVerticalPosition(false) - 605;
                    // The recipient lines share a 30 point left indent so they line up as an
                    // address block.
                    p6.IndentationLeft = 30;
                    pdfDoc.Add(p6);

                    Paragraph p7 = new Paragraph(address, fontNormal);
                    p7.Alignment = Element.ALIGN_LEFT;
                    p7.MultipliedLeading = multipliedLeading;
                    p7.IndentationLeft = 30;
                    pdfDoc.Add(p7);

                    // City, state and zip are joined with single spaces, so empty parts leave
                    // extra spaces instead of being dropped.
                    Paragraph p8_checkForEmptyAddress = new Paragraph(city + " " + state + " " + zip, fontNormal);
                    p8_checkForEmptyAddress.Alignment = Element.ALIGN_LEFT;
                    p8_checkForEmptyAddress.MultipliedLeading = multipliedLeading;
                    p8_checkForEmptyAddress.IndentationLeft = 30;
                    pdfDoc.Add(p8_checkForEmptyAddress);

                    Paragraph p9 = new Paragraph(email_addr, fontNormal);
                    p9.Alignment = Element.ALIGN_LEFT;
                    p9.MultipliedLeading = multipliedLeading;
                    p9.IndentationLeft = 30;
                    pdfDoc.Add(p9);

                    pdfDoc.Add(new Paragraph(yin, "\n"));

                    Paragraph p10 = new Paragraph(salutation, fontNormal);
                    p10.Alignment = Element.ALIGN_LEFT;
                    p10.MultipliedLeading = multipliedLeading;
                    pdfDoc.Add(p10);
                    pdfDoc.Add(new Paragraph(yin, "\n"));

                    Paragraph p11 = new Paragraph(body, fontNormal);
                    p11.Alignment = Element.ALIGN_LEFT;
                    p11.MultipliedLeading = multipliedLeading;
                    pdfDoc.Add(p11);

                    pdfDoc.Add(new Paragraph(yin, "\n"));

                    Paragraph p12 = new Paragraph(sincerely, fontNormal);
                    p12.Alignment = Element.ALIGN_LEFT;
                    p12.MultipliedLeading = multipliedLeading;
                    pdfDoc.Add(p12);

                    // The signature lines use the raw text box values, with the formatted phone in
                    // place of the typed one.
                    Paragraph p13 = new Paragraph(sign_name, fontNormal);
                    p13.Alignment = Element.ALIGN_LEFT;
                    p13.MultipliedLeading = multipliedLeading;
                    pdfDoc.Add(p13);

                    Paragraph p14 = new Paragraph(title, fontNormal);
                    p14.Alignment = Element.ALIGN_LEFT;
                    p14.MultipliedLeading = multipliedLeading;
                    pdfDoc.Add(p14);

                    Paragraph p15 = new Paragraph(phone_number_formatted, fontNormal);
                    p15.Alignment = Element.ALIGN_LEFT;
                    p15.MultipliedLeading = multipliedLeading;
                    pdfDoc.Add(p15);

                    Paragraph p16 = new Paragraph(email, fontNormal);
                    p16.Alignment = Element.ALIGN_LEFT;
                    p16.MultipliedLeading = multipliedLeading;
                    pdfDoc.Add(p16);

                    int pageCount = pdfDoc.PageSize != null ? 1 : 2;
                    // When the query returned more than one row, a page break follows each letter
                    // so each contact's letter starts on its own page; a single contact gets no
                    // break. The test counts all returned rows, not only those that passed the
                    // mailing check above.
                    if (_dtAllContacts.Rows.Count > 1)
                    {
                        pdfDoc.NewPage();
                    }
                }
            }

            // Closing the document finishes the PDF in the temporary file before it is read back
            // for the response.
            pdfDoc.Close();

            FileInfo file = new FileInfo(filePath);
            // The buffered output is cleared so only the PDF is sent, as an attachment named
            // DisciplineLetter.pdf. Flush pushes it to the client before the temp file is deleted,
            // and Response.End stops further page processing by throwing a ThreadAbortException.
            Response.Clear();
            Response.AppendHeader("content-disposition", "attachment;filename=" + pdf_name);
            Response.ContentType = "application/pdf";
            Response.WriteFile(file.FullName);
            Response.Flush();
            file.Delete();
            Response.End();
        } else
        {
            // With no contacts the user gets a browser alert and no download. A single "."
            // paragraph is added because iTextSharp will not close a document that has no pages,
            // and the temporary file is then removed.
            ScriptManager.RegisterClientScriptBlock(this.Page, typeof(ContentPlaceHolder), "NoMatchScript", "<script language='javascript'>alert('No contacts currently attached to this child.'); </script>", false);
            float fo_size = 1.2f;
            pdfDoc.Add(new Paragraph(fo_size, "."));
            pdfDoc.Close();
            FileInfo file = new FileInfo(filePath);
            file.Delete();
        }
    }


    /// <summary>
    /// Items whose text is "All Active" get a cyan background, "All Inactive" a tomato red one and
    /// all others white. The control's own background is then set the same way from the grade
    /// passed in, so the closed dropdown shows the color of the current choice.
    /// </summary>
    protected void ChangeGradeDropdownColor(string grade)
    {
        foreach (System.Web.UI.WebControls.ListItem item in ddl_grades.Items)
        {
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
        switch (grade)
        {
            case "All Active":
                ddl_grades.BackColor = ColorTranslator.FromHtml("#00FFFF");
                break;
            case "All Inactive":
                ddl_grades.BackColor = ColorTranslator.FromHtml("#FF6347");
                break;
            default:
                ddl_grades.BackColor = ColorTranslator.FromHtml("#FFFFFF");
                break;
        }
    }

    /// <summary>
    /// Returns the terms whose start and end dates include today, excluding codes 1 and 17, highest
    /// code first, with dates formatted by MySQL as mm/dd/YYYY strings; the table can hold zero,
    /// one or several rows.
    /// </summary>
    protected DataTable GetCurrentTermInfo()
    {
        // Table Names
        string TableName_SysInfo_TermDates2 = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_TermDates");
        string TableName_Static_Terms = "Static_Terms";

        string[] date_arr = new string[5];
        // Today's date is built as M/D/YYYY and passed through ReformatDateForMySQL before being
        // compared with StartDate and EndDate.
        string currentDate = date_arr[0] = System.DateTime.Now.Date.Month.ToString() + "/" + System.DateTime.Now.Date.Day.ToString() + "/" + System.DateTime.Now.Date.Year.ToString();

        return TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                "SELECT " +
                "td.TermCode AS CurrentTermCode " +
                ", DATE_FORMAT(td.StartDate, '%m/%d/%Y') AS CurrentTermStartDate " +
                ", DATE_FORMAT(td.EndDate, '%m/%d/%Y') AS CurrentTermEndDate " +
                "FROM " + TableName_SysInfo_TermDates2 + " td " +
                "JOIN " + TableName_Static_Terms + " s ON td.TermCode = s.TermCode " +
                "WHERE td.StartDate <= '" + Common_thread_safe.ReformatDateForMySQL(currentDate) + "' " +
                "AND td.EndDate >= '" + Common_thread_safe.ReformatDateForMySQL(currentDate) + "' " +
                "AND td.TermCode NOT IN (1,17) " +
                "ORDER BY td.TermCode DESC;");
    }

    /// <summary>
    /// Maps a term code to a comma-separated list of codes suitable for an SQL IN clause. Codes 1
    /// and 17 expand to every code from 1 to 17, and 35 maps only to itself. Each code from 2 to 16
    /// gets a list containing 1, 17 and the code itself plus a fixed set of others; for example, 11
    /// yields "1,2,4,8,11,17".
    /// </summary>
    protected string GetCurrentTermList(int current_term_code)
    {
        string terms = "";

        switch (current_term_code)
        {
            case 1:
            case 17:
                terms = "1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17";
                break;
            case 2:
                terms = "1,2,4,5,8,9,11,12,13,17";
                break;
            case 3:
                terms = "1,3,6,7,9,10,14,15,16,17";
                break;

            case 4:
                terms = "1,2,4,8,11,12,17";
                break;
            case 5:
                terms = "1,2,5,8,9,12,13,17";
                break;
            case 6:
                terms = "1,3,6,9,10,14,15,17";
                break;
            case 7:
                terms = "1,3,7,10,15,16,17";
                break;

            case 8:
                terms = "1,2,4,5,8,11,12,17";
                break;
            case 9:
                terms = "1,2,3,5,6,9,13,14,17";
                break;
            case 10:
                terms = "1,3,6,7,10,15,16,17";
                break;

            case 11:
                terms = "1,2,4,8,11,17";
                break;
            case 12:
                terms = "1,2,4,5,8,12,17";
                break;
            case 13:
                terms = "1,2,5,9,13,17";
                break;
            case 14:
                terms = "1,3,6,9,14,17";
                break;
            case 15:
                terms = "1,3,6,7,10,15,17";
                break;
            case 16:
                terms = "1,3,7,10,16,17";
                break;
            case 35:
                terms = "35";
                break;

            // Any other code, including 0, returns the empty string.
            default:
                break;
        }

        return terms;
    }

    /// <summary>
    /// Sends one HTML alert about a discipline record to the office users listed in the admin
    /// settings, then writes a copy with the send status to the external communication log. Nothing
    /// is sent unless a valid sender address is configured, the alert list is non-empty, at least
    /// one matching user exists and the student is found. Any exception is written to the error log
    /// and swallowed, so the caller never sees a failure.
    /// </summary>
    protected void EmailOfficeUsers(string StuRefNum, string Referred_By, string Date, string Time, string Problem_Behavior, string Incident_Location, string comment, int sequenceId)
    {
        string TableName_Privs = "privs";
        string TableName_Students = SqlTableDefinitions.GetAYearTablename(GenericClass.TableName_Students);

        try
        {
            // Only the first settings row is read; an empty settings table makes Rows[0] throw,
            // which lands in the catch below.
            DataTable _dtLoadAdminSettingsInfo = PrireTia.Common.LoadAdminSettings();

            if (_dtLoadAdminSettingsInfo.Rows[0]["SendFromEmailAddress"] != DBNull.Value)
            {
                string strFrom_Validate = _dtLoadAdminSettingsInfo.Rows[0]["SendFromEmailAddress"].ToString();

                if (Common_thread_safe.IsValidEmailAddress(strFrom_Validate))
                {
                    CurrentUserSettings CurrUserSettings = (CurrentUserSettings)Session["currUserObject"];
                    string _CurrUserName = CurrUserSettings.UserName;
                    int _CurrUserId = CurrUserSettings.UserID;

                    // This value is placed as-is inside the IN clause of the recipient query
                    // below.
                    string _sAlertEmailsRecordNumList = _dtLoadAdminSettingsInfo.Rows[0]["AlertDisciplineEmails"].ToString();

                    if (!string.IsNullOrEmpty(_sAlertEmailsRecordNumList))
                    {
                        // The privilege column is chosen per building: session index 0 becomes
                        // building 1 and is zero-padded to two digits, giving
                        // PrivBldg01_Discipline, while index 9 gives PrivBldg10_Discipline.
                        Int16 _nBuildingIndex = Convert.ToInt16(Convert.ToInt16(Session["buildingIndex"]) + 1);
                        // privs table building column names
                        string _sPrivsBuildingColumnLetter = "PrivBldg" + string.Format("{0:00}", _nBuildingIndex) + "_Discipline";

                        // Recipients must be in the alert list, have a non-empty email, hold a
                        // discipline privilege other than none in this building and not be the
                        // user who submitted the record.
                        DataTable _dtAllUsers = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                            "SELECT RecordNum, Username, EmailAddress, " + _sPrivsBuildingColumnLetter + " " +
                             "FROM " + TableName_Privs + " " +
                             "WHERE RecordNum in (" + _sAlertEmailsRecordNumList + ") " +
                             "AND EmailAddress <> '' " +
                             "AND " + _sPrivsBuildingColumnLetter + " <> '" + (int)PrireTia.Common.security_types.none + "' " +
                             "AND RecordNum <> " + _CurrUserId + " " +
                             "ORDER BY Username;");
                        if (_dtAllUsers.Rows.Count > 0)
                        {
                            MailMessage ogmail = new MailMessage();

                            // Addresses that fail validation are skipped one by one rather than
                            // stopping the whole mail.
                            foreach (DataRow row in _dtAllUsers.Rows)
                            {
                                string row_email = row["EmailAddress"].ToString().Trim();
                                if (Common_thread_safe.IsValidEmailAddress(row_email))
                                {
                                    ogmail.To.Add(row_email);
                                }
                            }

                            DataTable _dtStudentInfo = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                                "SELECT StuRefNum , StudentID , LastName , FirstName , CONCAT(FirstName, ' ', LastName) AS FirstLast FROM " + TableName_Students + " WHERE StuRefNum = " + Convert.ToInt64(StuRefNum) + ";");

                            if (_dtStudentInfo.Rows.Count > 0)
                            {
                                string _sStudentName = _dtStudentInfo.Rows[0]["FirstLast"].ToString();
                                string _sStudentID = _dtStudentInfo.Rows[0]["StudentID"].ToString();

                                string _sDisciplineLink = PrireTia.ServerUtils.GetSiteRoot(this.Context);

                                // The link points back to this page with the student's StudentID
                                // and the record's sequence id, so a recipient can open the record
                                // directly.
                                _sDisciplineLink = _sDisciplineLink + "/ZENRETIX/Discipline_Edit_Student_Records_IA.aspx?StudentID=" + _sStudentID + "&RecordID=" + sequenceId;

                                ogmail.Subject = "A New Discipline Record Was Submitted For " + _sStudentName;
                                // Newlines in the comment become <br> so its line breaks survive
                                // in the HTML body.
                                string body = "<Table><tr><td>" + _sStudentName + "</td><td></td></tr><tr><td><b>Date/Time</b></td><td>" + Date + " " + Time + "</td></tr><tr><td><b>Referred By:</b></td><td>" + Referred_By + "</td></tr><tr><td><b>Problem Behavior:</b></td><td>" + Problem_Behavior + "</td></tr><tr><td><b>Incident Location:</b></td><td>" + Incident_Location + "</td></tr></table><b>Comment:</b><br>" + comment.Replace("\n", "<br>") + "<br><br><a href='" + _sDisciplineLink + "'>Click to View</a>";
                                ogmail.Body = body;
                                ogmail.IsBodyHtml = true;

                                // Replies go to the submitting user when that user's address is
                                // valid; otherwise no reply-to is set.
                                string strTeacherEmail = System.Convert.ToString(CurrUserSettings.EmailAddress);
                                if (Common_thread_safe.IsValidEmailAddress(strTeacherEmail))
                                    ogmail.ReplyToList.Add(strTeacherEmail);

                                ogmail.From = new MailAddress(strFrom_Validate);

                                ogmail.Priority = MailPriority.Normal;
                                // current school year
                                string _sCurrentSchoolYear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]) + "-" + (Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]) + 1);
                                // building num and name
                                string _sLicNumber = Lic_Specs.CurrentBuildingSpecs().lic_Number;
                                // The building number and name label the log entry, together with
                                // a school year built from the session year, so session year Y
                                // gives "Y-(Y+1)".
                                string _sLicName = Lic_Specs.CurrentBuildingSpecs().lic_Name;

                                string emailResult = "";

                                // SendEmail reports failure details through emailResult; the
                                // outcome becomes a status line that is logged either way.
                                if (PrireTia.Common.SendEmail(ogmail, ref emailResult))
                                {
                                    emailResult = "Email Success";
                                }
                                else
                                {
                                    emailResult = "Email Error:  " + emailResult;
                                }

                                string strMessage =
                                    "<table><tr><td><b>" + _sCurrentSchoolYear + " " + _sLicName + "(" + _sLicNumber +
                                    ") Discipline Record Email sent by user: </b>" + _CurrUserName +
                                    ". </td></tr><tr><td><b>From:  </b>" + strFrom_Validate +
                                    "</td></tr><tr><td><b>Reply To Address:  </b>" + strFrom_Validate +
                                    "</td></tr><tr><td><b>Subject:  </b>" + ogmail.Subject +
                                    "</td></tr><tr><td><b>Body:  </b>" + body +
                                    "</td></tr><tr><td><b>Status:  </b>" + emailResult +
                                    "</td></tr></table>";

                                // The building number is left-padded with zeros to
                                // GenericClass.EleventhRalvoBex_code_len, and the entry is written
                                // whether the send succeeded or failed.
                                SqlGenericFunctions.WriteToExternalCommunicationDetailLogTable(
                                    (short)GenericClass.email_type.Outgoing, _sLicNumber.PadLeft(GenericClass.EleventhRalvoBex_code_len, '0'), _sCurrentSchoolYear, strMessage, (short)6, _CurrUserName);
                            }
                        }
                    }
                }
            }
        }
        catch (Exception ex)
        {
            // Only the exception message is written to the log file.
            SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildGeneralLogPath(), ex.Message);
        }
    }



  /// <summary>
  /// Runs when the combo box requests items: the typed text is cleaned and passed with a 150-row
  /// limit, which LoadTeachers raises to 500 when the text is empty. Both the display text and the
  /// value are the Teacher column, which is what SelectedIndexChanged later copies into the text
  /// box.
  /// </summary>
  protected void wc_teachers_itemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
  {
    RadComboBox wc_teachers = (RadComboBox)sender;
    string _sFilterString = Common_thread_safe.StringCleaner(e.Text);

    string _limit = "LIMIT " + 150;
    DataTable _dtTeachers = LoadTeachers(_limit, _sFilterString);
    wc_teachers.DataTextField = "Teacher";
    wc_teachers.DataValueField = "Teacher";
    wc_teachers.DataSource = _dtTeachers;
    wc_teachers.DataBind();

    // The referred-by text box is looked up in the combo box's own parent container, so the two
    // controls must share that container; the box is disabled as soon as the list is requested.
    TextBox txt_referred_by = (TextBox)wc_teachers.Parent.FindControl("txt_referred_by");
    txt_referred_by.Enabled = false;

    update_panel_incident_detail.Update();
  }
  /// <summary>
  /// A non-empty selection fills the referred-by text box, grays it out and disables it; clearing
  /// the selection re-enables it, turns it white and empties it so free text can be typed.
  /// </summary>
  protected void wc_teachers_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
  {
    RadComboBox _changedRdCombBox = (RadComboBox)sender;
    TextBox _containerTeacherTextBox = (TextBox)_changedRdCombBox.Parent.FindControl("txt_referred_by");
    string _value = _changedRdCombBox.SelectedValue;

    if (!string.IsNullOrEmpty(_value))
    {
      _containerTeacherTextBox.Text = _value;
      _containerTeacherTextBox.BackColor = Color.LightGray;
      _containerTeacherTextBox.Enabled = false;

      update_panel_incident_detail.Update();
    }
    else
    {
      _containerTeacherTextBox.Enabled = true;
      _containerTeacherTextBox.BackColor = Color.White;
      _containerTeacherTextBox.Text = "";
      _containerTeacherTextBox.ReadOnly = false;
    }
    update_panel_incident_detail.Update();
  }


  /// <summary>
  /// Returns teachers matching the filter, combining exact and substring matches. An empty filter
  /// with a limit becomes LIMIT 500, an empty filter with no limit becomes LIMIT 100000, and a
  /// non-empty filter keeps the caller's limit. For example, "smi" with LIMIT 150 returns at most
  /// 150 teachers whose name, first name, last name or number contains smi.
  /// </summary>
  protected DataTable LoadTeachers(string limit, string filterString)
  {
    if (filterString.Length == 0 && limit.Length > 0)
    {
      limit = "LIMIT 500";
    }
    else if (filterString.Length == 0 && limit.Length == 0)
    {
      limit = "LIMIT 100000";
    }

    // SQL escaping and cleaning is done here since we are not using paramaterized queries. To do this we must escape symbols used by SQL and mySQL.
    // Cleaning is required because the regex is stripping these characters.
    filterString = Common_thread_safe.StringCleaner(filterString);

    // these are used for results that match the teacher name exactly as well as results that contain the filter anywhere in it.
    string filterClauseA = "AND (tchr.Teacher LIKE '%" + filterString + "%' OR tchr.FirstName LIKE '%" + filterString + "%' " +
                         "OR tchr.LastName LIKE '%" + filterString + "%' OR tchr.TeacherNumber LIKE '%" + filterString + "%') ";

    // Without wildcards, LIKE acts as an equality test unless the filter itself contains % or _,
    // so this half of the union picks exact matches.
    string filterClauseB = "AND (tchr.Teacher LIKE '" + filterString + "' OR tchr.FirstName LIKE '" + filterString + "' " +
                          "OR tchr.LastName LIKE '" + filterString + "' OR tchr.TeacherNumber LIKE '" + filterString + "') ";


    // Table Names
    string TableName_SysInfo_Teachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
    string TableName_SysInfo_Teachers_Buildings = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers_Buildings");

    // UNION without ALL removes duplicate rows, so a teacher matched by both clauses, or repeated
    // by the building join, appears once. The ORDER BY and LIMIT apply to the combined result, and
    // teacher number 0 is excluded from both halves.
    return TelmeLio.DataAccess.RunSqlQuerywithDataTable(
              "SELECT tchr.TeacherNumber, tchr.Teacher, tchr.FirstName, tchr.LastName " +
              "FROM " + TableName_SysInfo_Teachers + " tchr " +
              "LEFT JOIN " + TableName_SysInfo_Teachers_Buildings + " tb ON tchr.TeacherNumber = tb.TeacherNumber " +
              "WHERE tchr.TeacherNumber <> 0 " + filterClauseB +
              "UNION " +
              "SELECT tchr.TeacherNumber, tchr.Teacher, tchr.FirstName, tchr.LastName " +
              "FROM " + TableName_SysInfo_Teachers + " tchr " +
              "LEFT JOIN " + TableName_SysInfo_Teachers_Buildings + " tb ON tchr.TeacherNumber = tb.TeacherNumber " +
              "WHERE tchr.TeacherNumber <> 0 " + filterClauseA +
              "ORDER BY TeacherNumber " +
              limit + ";");

  }


  /// <summary>
  /// The button does nothing beyond calling Send_Email_Full.
  /// </summary>
  protected void btn_email_Click(object sender, EventArgs e)
  {
    Send_Email_Full();
  }
}
