/*
 * Builds a parent/guardian notification letter as a PDF for the student shown on the page, with
 * one letter per mailing contact, and streams it to the browser as a download. It also emails a
 * summary of a new discipline record to chosen office users and logs the attempt, colors the grade
 * dropdown, reads the current term rows, maps a term code to a list of term codes, and feeds a
 * teacher search combo box. Data comes from session values (school year, building index, current
 * user object), page controls, and SQL run through TelmeLio.DataAccess, with table names built by
 * SqlTableDefinitions. The letter handler saves the signer fields as preferences before it queries
 * anything, so that save happens even when no contacts are found. The combo's items-requested
 * handler calls LoadTeachers and disables the referred-by box, and its selected-index handler
 * fills and locks that box or clears and reopens it.
 */
using Telerik.Web.UI;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TelmeLio;
using System.Data;
using System.IO;
using System.Net.Mail;
using PrireTia;
using iTextSharp.text;
using iTextSharp.text.pdf;
using GalmeNia;
using HtmlAgilityPack;
using System.Drawing;
using MySql.Data.MySqlClient;

public partial class Discipline_Edit_Student_Records_YY : System.Web.UI.Page
{
    /// <summary>
    /// Click handler for the letter: it resolves the student's reference number from the ID label,
    /// loads every mailing contact, and writes one full letter per contact into a single temp PDF,
    /// which is then sent as an attachment. If there are no contacts, a browser alert is shown
    /// instead and the temp file is removed.
    /// </summary>
    protected void btn_print_formal_doc(object sender, EventArgs e)
    {

        string Contacts = "Contacts";
        // Year-specific Students table name; the same name is reused in the contact join below.
        string s1 = SqlTableDefinitions.GetAYearTablename("Students");
        string scr = "StuContactRef";

        int schoolSpecsYear = Convert.ToInt32(Session["schoolSpecsYear"]);

        var org = Lic_Specs.CurrentBuildingSpecs().lic_Name;
        var r_Add1 = Lic_Specs.CurrentBuildingSpecs().lic_Address;
        // The second return-address line has the form "City, State  Zip", with two spaces before
        // the zip; city and zip come from the current building, while the state comes from the
        // building at index 0.
        var r_Add2 = Lic_Specs.CurrentBuildingSpecs().lic_City + ", " + Lic_Specs.GetABuildingSpecsByIndex(0).lic_State + "  " + Lic_Specs.CurrentBuildingSpecs().lic_Zip;

        var dtStaff = Lic_Specs.GetABuildingSpecsByIndex(0);

        // Month, day and year are joined without zero padding, so a single-digit month or day
        // prints as one digit.
        string Date = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year;
        string Salutation = "PARENT/GUARDIAN NOTIFICATION LETTER FOR DISCIPLINED STUDENT";
        string Greeting = "Dear Parent/Guardian:";
        string SingleSpace = "\n";
        
        string sign_name = txt_sign_name.Text;
        string email = txt_email.Text;
        string phone_number = txt_phone_number.Text;
        string title = txt_title.Text;

        // The printed phone number defaults to the raw input, and only an input of exactly 10
        // characters is regrouped with dashes; for example, "0123456789" becomes "012-345-6789",
        // while "012-345-6789" or a 7-digit entry is printed unchanged.
        string phone_number2 = phone_number;


        // print on land line:  (here is what the standard str will look like that we want)
        // 000-000-0000  
        if (phone_number.Length == 10)
        {
            // take apart string sent in
            string strPhonePartOne = phone_number.Substring(0, 3);
            // Substring(3, 3) takes characters 3 to 5 and Substring(6, 4) takes characters 6 to 9,
            // which the length check above guarantees exist.
            string strPhonePartTwo = phone_number.Substring(3, 3);
            string strPhonePartThree = phone_number.Substring(6, 4); 

            // now put the full string together with dashes in the right place
            phone_number2 = strPhonePartOne + "-" + strPhonePartTwo + "-" + strPhonePartThree;
        }

       
        // Cleaned copies are made only for the saved preferences; email2 holds the cleaned signer
        // name. The PDF itself prints the uncleaned sign_name, title, phone_number2 and email.
        string email2 = GalmeNia.Common_thread_safe.StringCleaner(sign_name);
        string email3 = GalmeNia.Common_thread_safe.StringCleaner(email);
        string phone_number3 = GalmeNia.Common_thread_safe.StringCleaner(phone_number);
        string title2 = GalmeNia.Common_thread_safe.StringCleaner(title);
        // The preferences are written before the student lookup, so a later exception or an empty
        // contact list still leaves them saved.
        PrireTia.Common.SavePreference ("Principal_Name", email2);
        PrireTia.Common.SavePreference ("Office_Email", email3);
        PrireTia.Common.SavePreference ("Office_Phone", phone_number3);
        PrireTia.Common.SavePreference ("Title", title2);

        string Closing = "Sincerely,";
        string Body1 = txt_body.Text;

        string EnclosureRefLine = "DisciplineLetter.pdf";

        string stuRefNum = lbl_student_id_data.Text;
        // If no student row matches the label's ID, Rows[0] throws here, before the temp PDF file
        // is created.
        string stuRef = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + s1 + " WHERE StudentID = '" + MySqlHelper.EscapeString(stuRefNum) + "'").Rows[0]["StuRefNum"].ToString();


        // Joins the student, the StuContactRef link rows and Contacts on FamRefNum, keeping only
        // links with IsIncludeInMailings, RecordType and IsUsed all equal to 1. Each returned row
        // becomes one letter.
        DataTable ContactInfoList = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT scr2.StuRefNum, scr2.FamilyNumber, scr2.IsIncludeInMailings, scr2.RecordType, scr2.IsUsed, c.* FROM " + s1 + " s2 JOIN " + scr + " scr2 ON s2.StuRefNum = scr2.StuRefNum JOIN " + Contacts + " c ON scr2.FamRefNum = c.FamRefNum WHERE scr2.IsIncludeInMailings = 1 AND scr2.RecordType = 1 AND scr2.IsUsed = 1 AND s2.StuRefNum = '" + MySqlHelper.EscapeString(stuRef) + "';");
        string ContactAddress1 = "";
        string ContactCity = "";
        string ContactState = "";
        string ContactZip = "";
        string ContactEmail = "";

        Document doc = new Document(PageSize.LETTER);

        // GetTempFileName creates an empty file with a unique name, and FileMode.Create then
        // truncates and reuses it.
        string pdfPath = Path.GetTempFileName();
        var fs = new FileStream(pdfPath, FileMode.Create);


        // The writer must be bound to the document and stream before doc.Open, and content can
        // only be added after Open.
        var writer = PdfWriter.GetInstance(doc, fs);
        doc.Open();

        if (ContactInfoList.Rows.Count != 0)
        {
            for (int i = 0; i < ContactInfoList.Rows.Count; i++)
            {
                // The query already requires IsIncludeInMailings = 1, so this test passes for
                // every returned row.
                if (Convert.ToBoolean(ContactInfoList.Rows[i]["IsIncludeInMailings"]) == true)
                {
                    var FirstName = ContactInfoList.Rows[i]["FirstName"].ToString();
                    var LastName = ContactInfoList.Rows[i]["LastName"].ToString();
                    var fullName = FirstName + " " + LastName; 
                    ContactAddress1 = ContactInfoList.Rows[i]["Address"].ToString();
                    ContactCity = ContactInfoList.Rows[i]["City"].ToString();
                    ContactState = ContactInfoList.Rows[i]["State"].ToString();
                    ContactZip = ContactInfoList.Rows[i]["Zip"].ToString();
                    ContactEmail = ContactInfoList.Rows[i]["Email"].ToString();

                    iTextSharp.text.Font SaluteFont = FontFactory.GetFont("Times-Roman", 12, iTextSharp.text.Font.BOLD);
                    float fBodyTextSize = 10;
                    // Blank spacer paragraphs use a fixed leading of 10 × 1.2 = 12 points, while
                    // text paragraphs use MultipliedLeading 1.2, which scales with their font
                    // size.
                    float fBodyLineSpacing = fBodyTextSize*1.2f;
                    float fBodyLineLeading = 1.2f;
                    iTextSharp.text.Font BodyTextFont = FontFactory.GetFont("Times-Roman", fBodyTextSize, iTextSharp.text.Font.NORMAL);

                    iTextSharp.text.Paragraph Salute = new iTextSharp.text.Paragraph(Salutation, SaluteFont);
                    Salute.Alignment = iTextSharp.text.Element.ALIGN_CENTER;
                    Salute.MultipliedLeading = fBodyLineLeading;
                    doc.Add(Salute);

                    // A newline paragraph with 12-point leading inserts one blank line; the same
                    // spacer is repeated between the letter's blocks.
                    doc.Add(new iTextSharp.text.Paragraph(fBodyLineSpacing, SingleSpace));

                    iTextSharp.text.Paragraph Org = new iTextSharp.text.Paragraph(org, BodyTextFont);
                    Org.Alignment = iTextSharp.text.Element.ALIGN_CENTER;
                    Org.MultipliedLeading = fBodyLineLeading;
                    doc.Add(Org);

                    iTextSharp.text.Paragraph Address1 = new iTextSharp.text.Paragraph(r_Add1, BodyTextFont);
                    Address1.Alignment = iTextSharp.text.Element.ALIGN_CENTER;
                    Address1.MultipliedLeading = fBodyLineLeading;
                    doc.Add(Address1);

                    iTextSharp.text.Paragraph Address3 = new iTextSharp.text.Paragraph(r_Add2, BodyTextFont);
                    Address3.Alignment = iTextSharp.text.Element.ALIGN_CENTER;
                    Address3.MultipliedLeading = fBodyLineLeading;
                    doc.Add(Address3);

                    doc.Add(new iTextSharp.text.Paragraph(fBodyLineSpacing, SingleSpace));


                    // The date paragraph sets no MultipliedLeading, so it keeps the library's
                    // default leading.
                    iTextSharp.text.Paragraph RefDate = new iTextSharp.text.Paragraph(Date, BodyTextFont);
                    RefDate.Alignment = iTextSharp.text.Element.ALIGN_RIGHT;
                    doc.Add(RefDate);

                    doc.Add(new iTextSharp.text.Paragraph(fBodyLineSpacing, SingleSpace));

                    //Name RefLine
                    iTextSharp.text.Paragraph MultiNames = new iTextSharp.text.Paragraph(fullName, BodyTextFont);
                    MultiNames.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
                    MultiNames.MultipliedLeading = fBodyLineLeading;
                    // GetVerticalPosition(false) is the current y measured from the page bottom,
                    // and subtracting 605 makes the space before the name equal to the distance
                    // from the cursor down to y = 605. For example, a cursor at 700 gives 95
                    // points, so the recipient block starts at the same height whatever the header
                    // took. If the cursor is already below 605, the value is negative.
                    MultiNames.SpacingBefore = writer.GetVerticalPosition(false) - 605;
                    MultiNames.IndentationLeft = 30;
                    doc.Add(MultiNames);

                    //ContactAddress1 RefLine
                    iTextSharp.text.Paragraph MultiAddresses1 = new iTextSharp.text.Paragraph(ContactAddress1, BodyTextFont);
                    MultiAddresses1.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
                    MultiAddresses1.MultipliedLeading = fBodyLineLeading;
                    MultiAddresses1.IndentationLeft = 30;
                    doc.Add(MultiAddresses1);

                    // City, state and zip are joined with single spaces and no comma, unlike the
                    // sender line built above.
                    iTextSharp.text.Paragraph MultiCitiesStatesZips = new iTextSharp.text.Paragraph(ContactCity + " " + ContactState + " " + ContactZip, BodyTextFont);
                    MultiCitiesStatesZips.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
                    MultiCitiesStatesZips.MultipliedLeading = fBodyLineLeading;
                    MultiCitiesStatesZips.IndentationLeft = 30;
                    doc.Add(MultiCitiesStatesZips);

                    iTextSharp.text.Paragraph MultiCitiesStatesZips2 = new iTextSharp.text.Paragraph(ContactEmail, BodyTextFont);
                    MultiCitiesStatesZips2.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
                    MultiCitiesStatesZips2.MultipliedLeading = fBodyLineLeading;
                    MultiCitiesStatesZips2.IndentationLeft = 30;
                    doc.Add(MultiCitiesStatesZips2);

                    doc.Add(new iTextSharp.text.Paragraph(fBodyLineSpacing, SingleSpace));

                    iTextSharp.text.Paragraph Gree = new iTextSharp.text.Paragraph(Greeting, BodyTextFont);
                    Gree.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
                    Gree.MultipliedLeading = fBodyLineLeading;
                    doc.Add(Gree);

                    doc.Add(new iTextSharp.text.Paragraph(fBodyLineSpacing, SingleSpace));

                    iTextSharp.text.Paragraph Bod1 = new iTextSharp.text.Paragraph(Body1, BodyTextFont);
                    Bod1.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
                    Bod1.MultipliedLeading = fBodyLineLeading;
                    doc.Add(Bod1);

                    doc.Add(new iTextSharp.text.Paragraph(fBodyLineSpacing, SingleSpace));


                    iTextSharp.text.Paragraph cls = new iTextSharp.text.Paragraph(Closing, BodyTextFont);
                    cls.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
                    cls.MultipliedLeading = fBodyLineLeading;
                    doc.Add(cls);

                    // The signature block prints the raw inputs from the text boxes, and the phone
                    // number printed is the dashed form when the input had 10 characters.
                    iTextSharp.text.Paragraph cls5 = new iTextSharp.text.Paragraph(sign_name, BodyTextFont);
                    cls5.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
                    cls5.MultipliedLeading = fBodyLineLeading;
                    doc.Add(cls5);

                    iTextSharp.text.Paragraph cls2 = new iTextSharp.text.Paragraph(title, BodyTextFont);
                    cls2.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
                    cls2.MultipliedLeading = fBodyLineLeading;
                    doc.Add(cls2);

                    iTextSharp.text.Paragraph cls3 = new iTextSharp.text.Paragraph(phone_number2, BodyTextFont);
                    cls3.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
                    cls3.MultipliedLeading = fBodyLineLeading;
                    doc.Add(cls3);

                    iTextSharp.text.Paragraph cls4 = new iTextSharp.text.Paragraph(email, BodyTextFont);
                    cls4.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
                    cls4.MultipliedLeading = fBodyLineLeading;
                    doc.Add(cls4);

                    var pageSize = doc.PageSize;

                    // The test uses the total row count, not the loop position. With one contact
                    // no page break is requested, and with several a break follows every letter,
                    // including the last.
                    if (ContactInfoList.Rows.Count > 1)
                    {
                        doc.NewPage();
                    }
                }
            }

            
            // Closing the document finishes the PDF and, through the writer, closes the file
            // stream. This must happen before the file is read back for the response.
            doc.Close();

            FileInfo fileToDownload = new FileInfo(pdfPath);

            Response.Clear();

            // The download name is always the fixed EnclosureRefLine value, whatever the student.
            Response.AppendHeader("content-disposition", "attachment;filename=" + EnclosureRefLine);

            Response.ContentType = "application/pdf";

            // Flush runs before Delete so the file's bytes go out while the file still exists.
            // Response.End then stops the rest of the page's processing.
            Response.WriteFile(fileToDownload.FullName);
            Response.Flush();
            fileToDownload.Delete();
            Response.End();
        }
        else
        {
            float fLineSpacing = 1.2f;
            // Only the alert reaches the user on this path; no file is downloaded.
            ScriptManager.RegisterClientScriptBlock(Page, typeof(ContentPlaceHolder),
                "NoMatchScript", "<script language='javascript'>alert('No contacts currently attached to this child.'); </script>", false);

            // iText refuses to close a document that has no content, so a single "." paragraph is
            // added to let Close succeed before the temp file is deleted.
            doc.Add(new iTextSharp.text.Paragraph(fLineSpacing, "."));
            doc.Close();
            FileInfo deleteTempFile = new FileInfo(pdfPath);
            deleteTempFile.Delete();
        }

    }
    /// <summary>
    /// Colors each dropdown item by its text and then sets the dropdown's own background from the
    /// grade argument, using the same three colors. This way the closed control matches the color
    /// of the chosen option.
    /// </summary>
    protected void ChangeGradeDropdownColor(string grade)
    {
        foreach (System.Web.UI.WebControls.ListItem li in ddl_grades.Items)
        {
            switch(li.Text)
            {
                case "All Active":
                    // Item attributes are written out as a style attribute on each rendered option
                    // element.
                    li.Attributes.Add("style", "background-color:#00FFFF");
                    break;
                case "All Inactive":
                    li.Attributes.Add("style", "background-color:#FF6347");
                    break;
                default:
                    li.Attributes.Add("style", "background-color:#FFFFFF");
                    break;
            }
            
        }

        // Any grade text other than the two special entries, including null, falls to the white
        // default.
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
    /// Returns the term rows whose start and end dates enclose today for the current year and
    /// building. Codes 1 and 17 are excluded, and rows are sorted by code descending, so row 0
    /// holds the highest matching code. If no term encloses today, the table is empty.
    /// </summary>
    protected DataTable GetCurrentTermInfo()
    {
        // Table name depends on both the school year and the building.
        string termDatesBuilding = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_TermDates");
        string staticTerms = "Static_Terms";

        //get current terms and place into datatable
        //query for current date
        string queryCurrentDate = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year;
        // Today's date is built as month/day/year and passed through ReformatDateForMySQL before
        // being compared with the stored StartDate and EndDate.
        DataTable queryCurrentTerm = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT td.TermCode AS CurrentTermCode " +
                                                                 ", DATE_FORMAT(td.StartDate, '%m/%d/%Y') AS CurrentTermStartDate " +
                                                                 ", DATE_FORMAT(td.EndDate, '%m/%d/%Y') AS CurrentTermEndDate " +
                                                                 "FROM " + termDatesBuilding + " td JOIN " + staticTerms + " s ON td.TermCode = s.TermCode " +
                                                                 "WHERE td.StartDate <= '" + Common_thread_safe.ReformatDateForMySQL(queryCurrentDate) + "' AND td.EndDate >= '" + Common_thread_safe.ReformatDateForMySQL(queryCurrentDate) + "' " +
                                                                 "AND td.TermCode NOT IN (1,17) " +
                                                                 "ORDER BY td.TermCode DESC;");
        return queryCurrentTerm;
    }
    /// <summary>
    /// Maps a term code to a comma-separated list of term codes, shaped to drop straight into a SQL
    /// IN (...) list. For codes 2 to 16, the list always holds 1, 17 and the code itself. Codes 1
    /// and 17 map to all codes 1 through 17, code 35 maps only to itself, and any other code
    /// returns an empty string.
    /// </summary>
    protected string GetCurrentTermList(int current_term_code)
    {
        string returnValue = "";

        switch (current_term_code)
        {
            case 1:
            case 17:
                returnValue = "1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17";
                break;
            case 2:
                returnValue = "1,2,4,5,8,9,11,12,13,17";
                break;
            case 3:
                returnValue = "1,3,6,7,9,10,14,15,16,17";
                break;
            case 4:
                returnValue = "1,2,4,8,11,12,17";
                break;
            case 5:
                returnValue = "1,2,5,8,9,12,13,17";
                break;
            case 6:
                returnValue = "1,3,6,9,10,14,15,17";
                break;
            case 7:
                returnValue = "1,3,7,10,15,16,17";
                break;
            case 8:
                returnValue = "1,2,4,5,8,11,12,17";
                break;
            case 9:
                returnValue = "1,2,3,5,6,9,13,14,17";
                break;
            case 10:
                returnValue = "1,3,6,7,10,15,16,17";
                break;
            case 11:
                returnValue = "1,2,4,8,11,17";
                break;
            case 12:
                returnValue = "1,2,4,5,8,12,17";
                break;
            case 13:
                returnValue = "1,2,5,9,13,17";
                break;
            case 14:
                returnValue = "1,3,6,9,14,17";
                break;
            case 15:
                returnValue = "1,3,6,7,10,15,17";
                break;
            case 16:
                returnValue = "1,3,7,10,16,17";
                break;
            case 35:
                returnValue = "35";
                break;
        }

        return returnValue;
    }
    /// <summary>
    /// Emails a summary of a discipline record to the users listed in the admin setting
    /// AlertDisciplineEmails who have a usable address and the needed building privilege. It then
    /// writes the email and its send status to the external communication log. Nothing is sent or
    /// logged when there is no valid sender address, no listed users, no qualifying recipients, or
    /// no matching student. Every exception is caught and written to the error log file and is
    /// never rethrown.
    /// </summary>
    protected void EmailOfficeUsers(string StuRefNum, string Referred_By, string Date, string Time, string Problem_Behavior, string Incident_Location, string comment, int sequenceId)
    {
        string Privs = "privs"; //table name
        string Students = SqlTableDefinitions.GetAYearTablename("Students");

        try
        {
            // If the settings table is empty, Rows[0] throws and the catch below logs it.
            DataTable dtInfo = Common.LoadAdminSettings();
            if (dtInfo.Rows[0]["SendFromEmailAddress"] != System.DBNull.Value)
            {
                string Main_Email_Address = dtInfo.Rows[0]["SendFromEmailAddress"].ToString();
                if (Common_thread_safe.IsValidEmailAddress(Main_Email_Address))
                {
                    // A missing session user object makes the property reads below throw, which is
                    // also caught and logged.
                    CurrentUserSettings currUser = (CurrentUserSettings)Session["currUserObject"];
                    string Username = currUser.UserName;
                    int user_id = currUser.UserID;


                    // The setting holds RecordNum values that are placed directly inside the IN
                    // (...) list of the query below.
                    var alerted_emails = dtInfo.Rows[0]["AlertDisciplineEmails"].ToString();

                    if (string.IsNullOrEmpty(alerted_emails) == false)
                    {
                        // The session holds a zero-based building index, so index 0 gives building
                        // 1 and the column name "PrivBldg01_Discipline".
                        short BuildingNumber = Convert.ToInt16(Convert.ToInt16(Session["buildingIndex"]) + 1);
                        //Discipline privs slot:
                        string privAccess = "PrivBldg" + String.Format("{0:00}", BuildingNumber) + "_" +
                                            "Discipline";
                        // Recipients must be in the alert list, have a non-empty address, have a
                        // building privilege value other than '3', and not be the current user, so
                        // the sender never gets the alert.
                        string qryGetAllowedUsers = "SELECT RecordNum, Username, EmailAddress, " + privAccess + " FROM " + Privs + " " +
                                "WHERE RecordNum IN (" + alerted_emails + ") AND EmailAddress <> '' " +
                                "AND " + privAccess + " <> '" + 3 + "' AND RecordNum <> " + user_id + " ORDER BY Username;";




                        DataTable dtAllowedUsers = TelmeLio.DataAccess.RunSqlQuerywithDataTable(qryGetAllowedUsers);
                if (dtAllowedUsers.Rows.Count > 0)
                        {
                            MailMessage msg = new MailMessage();
                            //Add ALL email addresses
                            foreach (DataRow userRow in dtAllowedUsers.Rows)
                            {
                                // Addresses that fail validation are skipped individually rather
                                // than stopping the whole message.
                                if (Common_thread_safe.IsValidEmailAddress(userRow["EmailAddress"].ToString().Trim()))
                                {
                                    msg.To.Add(userRow["EmailAddress"].ToString().Trim());
                                }
                            }
                            //Add Student Information
                            DataTable dtStudent = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT " +
                                "StuRefNum " +
                                ", StudentID " +
                                ", LastName " +
                                ", FirstName " +
                                ", CONCAT(FirstName, ' ', LastName) AS FirstLast " +
                                "FROM " + Students + " " +
                                "WHERE StuRefNum = '" + MySqlHelper.EscapeString(StuRefNum) + "';");
                            // If the student lookup returns no row, no message is sent and no log
                            // entry is written.
                            if (dtStudent.Rows.Count > 0)
                            {
                                var Student = dtStudent.Rows[0]["FirstLast"].ToString(); 
                                var studentId = dtStudent.Rows[0]["StudentID"].ToString();

                                string SiteRoot = PrireTia.ServerUtils.GetSiteRoot(this.Context);
                                // The link reopens this page on the same student and record, using
                                // the sequence ID passed in by the caller.
                                string directLink = SiteRoot + "/ZENRETIX/Discipline_Edit_Student_Records_YY.aspx?StudentID=" + studentId + "&RecordID=" + sequenceId.ToString();
                                // The subject uses the student's first and last name as joined by
                                // the CONCAT in the query.
                                msg.Subject = "A New Discipline Record Was Submitted For " + Student;

                                //build email body
                                string EmailBody = "<Table><tr><td>" + Student + "</td><td></td></tr>" +
                                                        "<tr><td><b>Date/Time</b></td><td>" + Date + " " + Time + "</td></tr>" +
                                                   "<tr><td><b>Referred By:</b></td><td>" + Referred_By + "</td></tr>" +
                                                   "<tr><td><b>Problem Behavior:</b></td><td>" + Problem_Behavior + "</td></tr>" +
                                                   "<tr><td><b>Incident Location:</b></td><td>" + Incident_Location + "</td></tr>" +
                                                   "</table><b>Comment:</b><br>" + comment.Replace("\n", "<br>") + "<br><br>" +
                                                   "<a href='" + directLink + "'>Click to View</a>";

                                // The field values are inserted into the HTML as they are, and
                                // only the comment's newlines are turned into <br> so its line
                                // breaks survive in the HTML body.
                                msg.Body = EmailBody;
                                msg.IsBodyHtml = true;

                                string userEmail = Convert.ToString(currUser.EmailAddress);
                                if (Common_thread_safe.IsValidEmailAddress(userEmail))
                                {
                                    // The reply-to address is the current user's address when it
                                    // is valid, while the From address is the configured sending
                                    // address.
                                    msg.ReplyToList.Add(userEmail);
                                }
                                msg.From = new MailAddress(Main_Email_Address);
                                msg.Priority = MailPriority.Normal;

                                // A session year N is shown as "N-(N+1)", and this string goes
                                // into both the log text and the log call.
                                string schoolYear = Convert.ToInt32(Session["schoolSpecsYear"]).ToString() + "-" + (Convert.ToInt32(Session["schoolSpecsYear"]) + 1).ToString();
                                string buildingNumber = PrireTia.Lic_Specs.CurrentBuildingSpecs().lic_Number;
                                string buildingName = PrireTia.Lic_Specs.CurrentBuildingSpecs().lic_Name;

                                string EmailResult = "";

                                // SendEmail reports success through its return value. On failure,
                                // the error text it placed in EmailResult is kept after an "Email
                                // Error:" prefix.
                                if (Common.SendEmail(msg, ref EmailResult))
                                {
                                    EmailResult = "Email Success";
                                }
                                else
                                {
                                    EmailResult = "Email Error:  " + EmailResult;
                                }

                                string EmailExtCommLog = "<table><tr><td><b>" + schoolYear + " " + buildingName + "(" + buildingNumber + ") Discipline Record Email sent by user: </b>" + Username + ". </td></tr>" +
                                   "<tr><td><b>From:  </b>" + Main_Email_Address + "</td></tr>" +
                                   "<tr><td><b>Reply To Address:  </b>" + Main_Email_Address + "</td></tr>" +
                                   "<tr><td><b>Subject:  </b>" + msg.Subject + "</td></tr>" +
                                   "<tr><td><b>Body:  </b>" + EmailBody + "</td></tr>" +
                                   "<tr><td><b>Status:  </b>" + EmailResult + "</td></tr></table>";

                                // The building number is left-padded to three digits, so "7"
                                // becomes "007".
                                SqlGenericFunctions.WriteToExternalCommunicationDetailLogTable(1, buildingNumber.PadLeft(3, '0'), schoolYear, EmailExtCommLog, 6, Username);
                            }
                        }
                    }
                }
            }
        }
        catch (Exception errMail)
        {
            // Only the exception message is logged, so the caller continues normally even if
            // nothing was sent.
            SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildGeneralLogPath(), errMail.Message);
        }
    }
    /// <summary>
    /// Fills the teacher combo on each search request. A typed filter is capped at 150 rows, while
    /// empty text is raised to 500 rows inside LoadTeachers, because the limit passed in is not
    /// empty.
    /// </summary>
    protected void wc_teachers_itemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        const string noLimit = "LIMIT ";
        const short MIN_LIMIT = 150;
        string limit = noLimit + MIN_LIMIT;

        DataTable dt = LoadTeachers(limit, GalmeNia.Common_thread_safe.StringCleaner(e.Text));

        RadComboBox wc_teacher = (RadComboBox)sender;



        // Text and value are both the Teacher column, so the selected value is the displayed
        // teacher text, which the selection handler copies into the referred-by box.
        wc_teacher.DataTextField = "Teacher";
        wc_teacher.DataValueField = "Teacher";
        wc_teacher.DataSource = dt;
        wc_teacher.DataBind();

        // The referred-by box is found through the combo's parent naming container, so it must sit
        // beside the combo in the same container.
        TextBox txt_referred_by = (TextBox)wc_teacher.Parent.FindControl("txt_referred_by");
        txt_referred_by.Enabled = false;

        update_panel_incident_detail.Update();
    }
    /// <summary>
    /// A non-empty selection copies the value into the referred-by box and locks it with a gray
    /// background. Clearing the selection empties the box and makes it editable and white again.
    /// The incident update panel is refreshed either way.
    /// </summary>
    protected void wc_teachers_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        RadComboBox wc_teacher = (RadComboBox)sender;
        TextBox txt_referred_by = (TextBox)wc_teacher.Parent.FindControl("txt_referred_by");
        string selectedValue = wc_teacher.SelectedValue;

        if (string.IsNullOrEmpty(selectedValue) == false)
        {
            txt_referred_by.Text = selectedValue;
            txt_referred_by.BackColor = System.Drawing.Color.LightGray;
            txt_referred_by.Enabled = false;

            update_panel_incident_detail.Update();

        }
        else
        {
            txt_referred_by.Enabled = true;
            txt_referred_by.BackColor = System.Drawing.Color.White;
            txt_referred_by.Text = "";
            txt_referred_by.ReadOnly = false;

        }

        update_panel_incident_detail.Update();
    }
    /// <summary>
    /// Runs two teacher searches joined by UNION: one matches the filter exactly through LIKE
    /// without wildcards, and the other matches it anywhere. UNION drops duplicate rows, including
    /// the repeats the LEFT JOIN makes for teachers linked to several buildings, since no building
    /// column is selected. The trailing ORDER BY and LIMIT apply to the combined result, so rows
    /// are ordered by TeacherNumber rather than exact matches first.
    /// </summary>
    protected DataTable LoadTeachers(string limit, string filterString)
    {
        //cleanup
        if(filterString.Length == 0 && limit.Length > 0)
        {
            // An empty filter with any limit becomes 500 rows, and an empty filter with no limit
            // becomes 100000. A non-empty filter keeps the caller's limit, which may be empty and
            // then means no limit.
            limit = "LIMIT 500";
        }
        else if (filterString.Length == 0 && limit.Length == 0)
        {
            limit = "LIMIT 100000";
        }

        // The filter is cleaned first and then escaped for MySQL, so the escaping also covers
        // whatever the cleaner leaves.
        filterString = MySqlHelper.EscapeString(GalmeNia.Common_thread_safe.StringCleaner(filterString));

        // With an empty filter, '%%' matches every non-null value, so this branch returns all
        // teachers up to the limit.
        string filterStringLike = "AND (tchr.Teacher LIKE '%" + filterString + "%' " +
                              "OR tchr.FirstName LIKE '%" + filterString + "%' " +
                              "OR tchr.LastName LIKE '%" + filterString + "%' " +
                              "OR tchr.TeacherNumber LIKE '%" + filterString + "%') ";
        // LIKE without wildcards acts as an equality test, except that any % or _ left in the
        // filter still act as wildcards.
        string filterStringEqual = "AND (tchr.Teacher LIKE '" + filterString + "' " +
                              "OR tchr.FirstName LIKE '" + filterString + "' " +
                              "OR tchr.LastName LIKE '" + filterString + "' " +
                              "OR tchr.TeacherNumber LIKE '" + filterString + "') ";

        

        string SysInfoTeachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string SysInfoTeachersBuildings = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers_Buildings");

        // Teacher number 0 is excluded from both halves of the union.
        string queryTeachers = "SELECT " +
                                "tchr.TeacherNumber " +
                                ", tchr.Teacher " +
                                ", tchr.FirstName " +
                                ", tchr.LastName " +
                                "FROM " + SysInfoTeachers + " tchr " +
                                "LEFT JOIN " + SysInfoTeachersBuildings + " tb ON tchr.TeacherNumber = tb.TeacherNumber " +
                                "WHERE tchr.TeacherNumber <> 0 " +
                                filterStringEqual +
                                "UNION " +
                                "SELECT " +
                                "tchr.TeacherNumber " +
                                ", tchr.Teacher " +
                                ", tchr.FirstName " +
                                ", tchr.LastName " +
                                "FROM " + SysInfoTeachers + " tchr " +
                                "LEFT JOIN " + SysInfoTeachersBuildings + " tb ON tchr.TeacherNumber = tb.TeacherNumber " +
                                "WHERE tchr.TeacherNumber <> 0 " +
                                filterStringLike +
                                "ORDER BY TeacherNumber " + limit + ";";

        return TelmeLio.DataAccess.RunSqlQuerywithDataTable(queryTeachers);
    }
    /// <summary>
    /// The email button does nothing except delegate to Send_Email_Full.
    /// </summary>
    protected void btn_email_Click(object sender, EventArgs e)
    {
        Send_Email_Full();
    }
}
