/*
 * Handles a student discipline page's server-side actions. It builds a parent notification letter
 * as a PDF and streams it to the browser, looks up the current school terms, emails selected
 * office users about a new discipline record and logs the attempt, and fills a teacher search
 * combo box. The letter handler saves the staff signature fields as preferences, then queries the
 * student's mailing contacts and writes one letter per contact into a temporary file before
 * sending it as an attachment. The teacher combo box's items-requested handler gets its rows from
 * LoadTeachers, and its selection handler copies the chosen teacher into the referred-by text box
 * and locks it.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;
using Telerik.Web.UI;
using System.Linq;
using Common = PrireTia.Common;
using CommonThreadSafe = GalmeNia.Common_thread_safe;
using DataAccess = TelmeLio.DataAccess;
using ServerUtils = PrireTia.ServerUtils;
using SqlGeneric = SqlGenericFunctions;
using iTextSharp.text;
using iTextSharp.text.pdf;
using MySql.Data.MySqlClient;
using System.Data;
using System.Net.Mail;
using System.Drawing;
using Font = iTextSharp.text.Font;
using ListItem = System.Web.UI.WebControls.ListItem;


public partial class Discipline_Edit_Student_Records_MO : System.Web.UI.Page
{

    /// <summary>
    /// Builds the letter PDF in a temporary file, with one letter for each contact row returned,
    /// then sends it as a download; when the student has no qualifying contacts it shows an alert
    /// and sends no file.
    /// </summary>
    protected void btn_print_formal_doc(object sender, EventArgs e)
    {

        string tableFamilyContacts = "Contacts";
        // Only the students table name depends on the year, through SqlTableDefinitions; the
        // contact tables use fixed names.
        string tableStudents = SqlTableDefinitions.GetAYearTablename("Students");
        string tableStudentContacts = "StuContactRef";

        int schoolSpecsYear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);
        string schoolName = Lic_Specs.CurrentBuildingSpecs().lic_Name;
        string schoolAddress = Lic_Specs.CurrentBuildingSpecs().lic_Address;
        // City and zip come from the current building, but the state comes from the building at
        // index 0.
        string schoolAddress2 = Lic_Specs.CurrentBuildingSpecs().lic_City + ", " + Lic_Specs.GetABuildingSpecsByIndex(0).lic_State + "  " + Lic_Specs.CurrentBuildingSpecs().lic_Zip;
        string schoolPhone = Lic_Specs.GetABuildingSpecsByIndex(0).lic_Phone;

        // Month and day are not zero padded, so single-digit values print as one digit, for
        // example 3/7 followed by the four-digit year.
        string date = (DateTime.Now.Date.Month.ToString() + "/"
        + DateTime.Now.Date.Day.ToString() + "/"
        + DateTime.Now.Date.Year.ToString());

        string letterHead = "PARENT/GUARDIAN NOTIFICATION LETTER FOR DISCIPLINED STUDENT";



        string letterBodySalutation = "Dear Parent/Guardian:";

        // Despite its name, this holds the staff signature name; the letter body itself comes from
        // txt_body.
        string letterBodyParagraph1 = txt_sign_name.Text;
        string emailFromStaff = txt_email.Text;
        string faxFromStaff = txt_phone_number.Text;
        string titleFromStaff = txt_title.Text;
        string formattedFaxNumberFromStaff = faxFromStaff;
        // Only input of exactly ten characters is split 3-3-4 with dashes, so 5551234567 becomes
        // 555-123-4567; any other length is printed as typed.
        if (faxFromStaff.Length == 10)
        {
            string areaCode = faxFromStaff.Substring(0, 3);
            string cityCode = faxFromStaff.Substring(3, 3);
            string numberCode = faxFromStaff.Substring(6, 4);
            formattedFaxNumberFromStaff = areaCode + "-" + cityCode + "-" + numberCode;
        }
        // The cleaned copies are used only for the saved preferences; the letter prints the raw
        // text box values.
        string nameFromStaff_cleaned = CommonThreadSafe.StringCleaner(letterBodyParagraph1);
        string emailFromStaff_cleaned = CommonThreadSafe.StringCleaner(emailFromStaff);
        string faxFromStaff_cleaned = CommonThreadSafe.StringCleaner(faxFromStaff);
        string titleFromStaff_cleaned = CommonThreadSafe.StringCleaner(titleFromStaff);
        // Preferences are saved before any lookup, so they persist even when the student has no
        // contacts and no PDF is produced.
        Common.SavePreference("Principal_Name", nameFromStaff_cleaned);
        Common.SavePreference("Office_Email", emailFromStaff_cleaned);
        // The stored phone is the cleaned raw input, not the dashed form shown on the letter.
        Common.SavePreference("Office_Phone", faxFromStaff_cleaned);
        Common.SavePreference("Title", titleFromStaff_cleaned);

        string letterBodyParagraphClosing = "Sincerely,";

        string letterBodyBodyParagraph = txt_body.Text;

        // This is where the data is prepared for creating the PDF file
        string oFile = "DisciplineLetter.pdf";
        string currentStudentNumber = lbl_student_id_data.Text;
        // Maps the displayed StudentID to StuRefNum; Rows[0] requires that a matching student row
        // exists, otherwise the indexer throws.
        string StuRefNum = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + tableStudents + " WHERE StudentID = '" + MySqlHelper.EscapeString(currentStudentNumber) + "'").Rows[0]["StuRefNum"].ToString();

        // Joins students to their contact references and then to Contacts on FamRefNum, keeping
        // only references flagged for mailings, with RecordType 1 and IsUsed 1; each returned row
        // yields one letter, and c.* supplies the name and address columns read below.
        string sql_command = "SELECT scr2.StuRefNum, scr2.FamilyNumber," +
                  " scr2.IsIncludeInMailings, scr2.RecordType, scr2.IsUsed, c.* FROM " + tableStudents + " s2" +
                  " JOIN " + tableStudentContacts + " scr2" +
                  " ON s2.StuRefNum = scr2.StuRefNum" +
                  " JOIN " + tableFamilyContacts + " c" +
                  " ON scr2.FamRefNum = c.FamRefNum" +
                  " WHERE scr2.IsIncludeInMailings = 1 " +
                  " AND scr2.RecordType = 1 " +
                  " AND scr2.IsUsed = 1 " +
                  " AND s2.StuRefNum = '" + MySqlHelper.EscapeString(StuRefNum) + "';";

        DataTable oDt = DataAccess.RunSqlQuerywithDataTable(sql_command);
        string studentAddress = "";
        string studentCity = "";
        string studentState = "";
        string studentZip = "";
        string studentEmail = "";

        // The document is letter sized and written through a FileStream to a temporary file; the
        // writer is kept because it is later asked for the current vertical position.
        Document oFDocument = new Document(PageSize.LETTER);
        string tempFileName = Path.GetTempFileName();
        FileStream oFsFileStream = new FileStream(tempFileName, System.IO.FileMode.Create);

        PdfWriter oFPWriter = iTextSharp.text.pdf.PdfWriter.GetInstance(oFDocument, oFsFileStream);

        //Open the PDF document
        oFDocument.Open();
        // No rows means no recipients, so the else branch discards the temporary file instead of
        // sending it.
        if (oDt.Rows.Count != 0)
        {
            for (int j = 0; j < oDt.Rows.Count; ++j)
            {
                if (Convert.ToBoolean(oDt.Rows[j]["IsIncludeInMailings"]) == true)
                {
                    string col1 = oDt.Rows[j]["FirstName"].ToString();
                    string col2 = oDt.Rows[j]["LastName"].ToString();
                    string parentName = col1 + " " + col2;
                    studentAddress = oDt.Rows[j]["Address"].ToString(); ;
                    studentCity = oDt.Rows[j]["City"].ToString();
                    studentState = oDt.Rows[j]["State"].ToString();
                    studentZip = oDt.Rows[j]["Zip"].ToString();
                    studentEmail = oDt.Rows[j]["Email"].ToString();

                    // operations on each page

                    // first fonts
                    Font fontTitle = FontFactory.GetFont("Times-Roman", 12, Font.BOLD);
                    // L2 is 1.2 × 10 = 12 points, the leading given to the blank spacer
                    // paragraphs; separatorText is the multiplied leading used on text paragraphs.
                    float fontSizeTwo = 10;
                    float L2 = 1.2f * fontSizeTwo;
                    float separatorText = 1.2f;
                    Font fontNormal = FontFactory.GetFont("Times-Roman", fontSizeTwo, Font.NORMAL);

                    // 1st top section
                    //Add report title to the document
                    Paragraph myFormalLetterHeading = new Paragraph(letterHead, fontTitle);
                    myFormalLetterHeading.Alignment = Element.ALIGN_CENTER; ;
                    myFormalLetterHeading.MultipliedLeading = separatorText;
                    oFDocument.Add(myFormalLetterHeading);
                    // A paragraph holding only a newline with 12-point leading inserts one blank
                    // line between sections.
                    oFDocument.Add(new Paragraph(L2, "\n"));
                    Paragraph test_par = new Paragraph(schoolName, fontNormal);
                    test_par.Alignment = Element.ALIGN_CENTER; ;
                    test_par.MultipliedLeading = separatorText;
                    oFDocument.Add(test_par);
                    Paragraph formalLetterHeadingSchool = new Paragraph(schoolAddress, fontNormal);
                    formalLetterHeadingSchool.Alignment = Element.ALIGN_CENTER; ;
                    formalLetterHeadingSchool.MultipliedLeading = separatorText;
                    oFDocument.Add(formalLetterHeadingSchool);
                    Paragraph formalLetterHeadingCity = new Paragraph(schoolAddress2, fontNormal);
                    formalLetterHeadingCity.Alignment = Element.ALIGN_CENTER; ;
                    formalLetterHeadingCity.MultipliedLeading = separatorText;
                    oFDocument.Add(formalLetterHeadingCity);
                    oFDocument.Add(new Paragraph(L2, "\n"));
                    Paragraph formalLetterHeadingDate = new Paragraph(date, fontNormal);
                    formalLetterHeadingDate.Alignment = Element.ALIGN_RIGHT; ;
                    oFDocument.Add(formalLetterHeadingDate);
                    oFDocument.Add(new Paragraph(L2, "\n"));
                    // student address

                    Paragraph formalLetterHeadingParentName = new Paragraph(parentName, fontNormal);
                    formalLetterHeadingParentName.Alignment = Element.ALIGN_LEFT; ;
                    formalLetterHeadingParentName.MultipliedLeading = separatorText;
                    // PDF y coordinates grow upward, so subtracting 605 from the current position
                    // sizes the gap to start the parent block near 605 points from the bottom
                    // however tall the heading was; a position of 680 gives 75 points of spacing.
                    formalLetterHeadingParentName.SpacingBefore = oFPWriter.GetVerticalPosition(false) - 605;
                    // The parent name, address, city line and email share a 30-point left indent
                    // so they line up as one block.
                    formalLetterHeadingParentName.IndentationLeft = 30.0f;

                    oFDocument.Add(formalLetterHeadingParentName);
                    Paragraph formalLetterHeadingParentAdress = new Paragraph(studentAddress, fontNormal);
                    formalLetterHeadingParentAdress.Alignment = Element.ALIGN_LEFT; ;
                    formalLetterHeadingParentAdress.MultipliedLeading = separatorText;
                    formalLetterHeadingParentAdress.IndentationLeft = 30.0f;
                    oFDocument.Add(formalLetterHeadingParentAdress);
                    Paragraph formalLetterHeadingParentCity = new Paragraph(studentCity + " " + studentState + " " + studentZip, fontNormal);
                    formalLetterHeadingParentCity.Alignment = Element.ALIGN_LEFT; ;
                    formalLetterHeadingParentCity.MultipliedLeading = separatorText;
                    formalLetterHeadingParentCity.IndentationLeft = 30.0f;
                    oFDocument.Add(formalLetterHeadingParentCity);
                    Paragraph formalLetterHeadingParentEmail = new Paragraph(studentEmail, fontNormal);
                    formalLetterHeadingParentEmail.Alignment = Element.ALIGN_LEFT; ;
                    formalLetterHeadingParentEmail.MultipliedLeading = separatorText;
                    formalLetterHeadingParentEmail.IndentationLeft = 30.0f;
                    oFDocument.Add(formalLetterHeadingParentEmail);

                    oFDocument.Add(new Paragraph(L2, "\n"));

                    Paragraph formalLetterBodySalutation = new Paragraph(letterBodySalutation, fontNormal);
                    formalLetterBodySalutation.Alignment = Element.ALIGN_LEFT; ;
                    formalLetterBodySalutation.MultipliedLeading = separatorText;
                    oFDocument.Add(formalLetterBodySalutation);

                    oFDocument.Add(new Paragraph(L2, "\n"));

                    Paragraph formalLetterBodyParagraph1 = new Paragraph(letterBodyBodyParagraph, fontNormal);
                    formalLetterBodyParagraph1.Alignment = Element.ALIGN_LEFT; ;
                    formalLetterBodyParagraph1.MultipliedLeading = separatorText;
                    oFDocument.Add(formalLetterBodyParagraph1);

                    oFDocument.Add(new Paragraph(L2, "\n"));

                    Paragraph formalLetterParagraphClosing = new Paragraph(letterBodyParagraphClosing, fontNormal);
                    formalLetterParagraphClosing.Alignment = Element.ALIGN_LEFT; ;
                    formalLetterParagraphClosing.MultipliedLeading = separatorText;
                    oFDocument.Add(formalLetterParagraphClosing);

                    // The signature lines print the raw text box values, while only the phone uses
                    // the formatted form.
                    Paragraph formalLetterNameFromStaff = new Paragraph(letterBodyParagraph1, fontNormal);
                    formalLetterNameFromStaff.Alignment = Element.ALIGN_LEFT; ;
                    formalLetterNameFromStaff.MultipliedLeading = separatorText;
                    oFDocument.Add(formalLetterNameFromStaff);

                    Paragraph formalLetterTitleFromStaff = new Paragraph(titleFromStaff, fontNormal);
                    formalLetterTitleFromStaff.Alignment = Element.ALIGN_LEFT; ;
                    formalLetterTitleFromStaff.MultipliedLeading = separatorText;
                    oFDocument.Add(formalLetterTitleFromStaff);

                    Paragraph formalLetterFaxFromStaff = new Paragraph(formattedFaxNumberFromStaff, fontNormal);
                    formalLetterFaxFromStaff.Alignment = Element.ALIGN_LEFT; ;
                    formalLetterFaxFromStaff.MultipliedLeading = separatorText;
                    oFDocument.Add(formalLetterFaxFromStaff);

                    Paragraph formalLetterEmailFromStaff = new Paragraph(emailFromStaff, fontNormal);
                    formalLetterEmailFromStaff.Alignment = Element.ALIGN_LEFT; ;
                    formalLetterEmailFromStaff.MultipliedLeading = separatorText;
                    oFDocument.Add(formalLetterEmailFromStaff);


                    // this one here will trigger a new page.
                    if (oDt.Rows.Count > 1)
                    {
                        oFDocument.NewPage();
                    }
                }
            }

            // Now close the document and write it to the stream
            oFDocument.Close();
            //Export the PDF file here
            FileInfo oToDownload = new FileInfo(tempFileName);

            Response.Clear();
            // The download always uses the fixed name held in oFile, whichever student it is for.
            Response.AppendHeader("content-disposition", "attachment;filename=" + oFile);
            Response.ContentType = "application/pdf";
            Response.WriteFile(oToDownload.FullName);
            Response.Flush();
            // The temporary file is deleted after Flush has sent its bytes and before
            // Response.End, which stops any further page processing.
            oToDownload.Delete();
            Response.End();
        }
        else
        {
            // Now close the document and write it to the stream

            float fontSizeTwo = 1.2f;
            // The alert is registered as a client script so it appears after the postback returns.
            ScriptManager.RegisterClientScriptBlock(this.Page, typeof(ContentPlaceHolder), "NoMatchScript", "<script language='javascript'>alert('No contacts currently attached to this child.'); </script>", false); // as a popup
            // A placeholder paragraph is added because iTextSharp refuses to close a document that
            // has no pages; the file is then deleted unsent.
            oFDocument.Add(new Paragraph(fontSizeTwo, "."));
            oFDocument.Close();
            FileInfo oToDownload = new FileInfo(tempFileName);

            oToDownload.Delete();
        }
    }


    /// <summary>
    /// Colors each dropdown item by its text, giving the two "All" entries their own colors and
    /// every other item white, then gives the closed control the same color as the selected grade.
    /// </summary>
    protected void ChangeGradeDropdownColor(string grade)
    {
        foreach (ListItem li in ddl_grades.Items)
        {
            switch (li.Text)
            {
                case "All Active":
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
        switch (grade)
        {
            case "All Active":
                ddl_grades.BackColor = ColorTranslator.FromHtml("#00FFFF");
                break;
            case "All Inactive":
                ddl_grades.BackColor = ColorTranslator.FromHtml("#FF6347");
                break;
            // Any grade other than the two "All" entries, including null, leaves the dropdown
            // white.
            default:
                ddl_grades.BackColor = ColorTranslator.FromHtml("#FFFFFF");
                break;
        }
    }

    /// <summary>
    /// Returns the terms whose start and end dates include today, leaving out codes 1 and 17, with
    /// the highest code first and the dates formatted mm/dd/yyyy; the table is empty when no such
    /// term covers today.
    /// </summary>
    protected DataTable GetCurrentTermInfo()
    {
        string tableDays = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_TermDates");
        string tableBellscheds = "Static_Terms";

        // Today is built as an unpadded M/D/YYYY string, then converted by ReformatDateForMySQL
        // before being compared in the SQL.
        string currentDate = (System.DateTime.Now.Date.Month.ToString() + "/"
            + System.DateTime.Now.Date.Day.ToString() + "/"
            + System.DateTime.Now.Date.Year.ToString());

        return DataAccess.RunSqlQuerywithDataTable
        (
        "SELECT td.TermCode AS CurrentTermCode"
        + " , DATE_FORMAT(td.StartDate, '%m/%d/%Y') AS CurrentTermStartDate"
        + " , DATE_FORMAT(td.EndDate, '%m/%d/%Y') AS CurrentTermEndDate FROM " + tableDays + " td "
        + " JOIN " + tableBellscheds + " s ON td.TermCode = s.TermCode"
        + " WHERE td.StartDate <= '" + CommonThreadSafe.ReformatDateForMySQL(currentDate) + "'"
        + " AND td.EndDate >= '" + CommonThreadSafe.ReformatDateForMySQL(currentDate) + "'"
        + " AND td.TermCode NOT IN (1,17)"
        + " ORDER BY td.TermCode DESC;"
        );
    }
    /// <summary>
    /// Maps a term code to a fixed comma-separated list of term codes.
    /// </summary>
    protected string GetCurrentTermList(int current_term_code)
    {
        string term_list = "";

        switch (current_term_code)
        {
            // Codes 1 and 17 map to every code from 1 to 17. Each list for codes 2 through 16
            // contains 1, the code itself and 17. Code 35 maps only to itself.
            case 1:
            case 17:
                term_list = "1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17";
                break;
            case 2:
                term_list = "1,2,4,5,8,9,11,12,13,17";
                break;
            case 3:
                term_list = "1,3,6,7,9,10,14,15,16,17";
                break;
            case 4:
                term_list = "1,2,4,8,11,12,17";
                break;
            case 5:
                term_list = "1,2,5,8,9,12,13,17";
                break;
            case 6:
                term_list = "1,3,6,9,10,14,15,17";
                break;
            case 7:
                term_list = "1,3,7,10,15,16,17";
                break;
            case 8:
                term_list = "1,2,4,5,8,11,12,17";
                break;
            case 9:
                term_list = "1,2,3,5,6,9,13,14,17";
                break;
            case 10:
                term_list = "1,3,6,7,10,15,16,17";
                break;
            case 11:
                term_list = "1,2,4,8,11,17";
                break;
            case 12:
                term_list = "1,2,4,5,8,12,17";
                break;
            case 13:
                term_list = "1,2,5,9,13,17";
                break;
            case 14:
                term_list = "1,3,6,9,14,17";
                break;
            case 15:
                term_list = "1,3,6,7,10,15,17";
                break;
            case 16:
                term_list = "1,3,7,10,16,17";
                break;

            
            case 35:
                term_list = "35";
                break;
        }

        // Any code without a case returns an empty string.
        return term_list;
    }


    /// <summary>
    /// Emails office users about a new discipline record and logs the attempt. Each guard in turn
    /// must pass: a send-from address is set and valid, the alert list is not empty, matching
    /// recipients exist, and the student is found. If any check fails, the method returns without
    /// sending.
    /// </summary>
    protected void EmailOfficeUsers(string StuRefNum, string Referred_By, string Date, string Time, string Problem_Behavior, string Incident_Location, string comment, int sequenceId)
    {
        string tablePrivSoftAdmin = "privs";
        string tableStudents = SqlTableDefinitions.GetAYearTablename("Students");

        try
        {
            DataTable dtAdminSettings = Common.LoadAdminSettings();

            if (dtAdminSettings.Rows[0]["SendFromEmailAddress"] != System.DBNull.Value)
            {
                string sendFromEmail = dtAdminSettings.Rows[0]["SendFromEmailAddress"].ToString();

                if (CommonThreadSafe.IsValidEmailAddress(sendFromEmail))
                {
                    CurrentUserSettings objUser = (CurrentUserSettings)Session["currUserObject"];
                    string currentUserName = objUser.UserName;
                    int currentUserID = objUser.UserID;

                    // This value is placed directly inside the IN (...) list below, so it must be
                    // comma-separated record numbers.
                    string adminEmailsArray = (dtAdminSettings.Rows[0]["AlertDisciplineEmails"].ToString());


                    if (!String.IsNullOrEmpty(adminEmailsArray))
                    {
                        // building index for priv table
                        short buildingIndex1Based = Convert.ToInt16(Convert.ToInt16(Session["buildingIndex"]) + 1);
                        // The session building index is 0-based; adding 1 and padding to two
                        // digits gives the column name, so index 0 becomes PrivBldg01_Discipline.
                        string disciplinePrivTable = "PrivBldg" + (string.Format("{0:00}", (buildingIndex1Based)) + "_Discipline");


                        // Keeps users from the alert list who have a non-empty email address and a
                        // privilege value other than FULL_AND_APPROVE in this building's
                        // discipline column, and leaves out the user who is sending.
                        DataTable dtPrivUsers = DataAccess.RunSqlQuerywithDataTable
                        (
                        "SELECT RecordNum, Username, EmailAddress" +
                        ", " + disciplinePrivTable +
                        " FROM " + tablePrivSoftAdmin +
                        " WHERE RecordNum IN (" + adminEmailsArray + ")" +
                        " AND EmailAddress <> ''" +
                        " AND " + disciplinePrivTable + " <> '" + SqlGeneric.FULL_AND_APPROVE.ToString() + "'" +
                        " AND RecordNum <> " + currentUserID.ToString() +
                        " ORDER BY Username;"
                        );

                        if (dtPrivUsers.Rows.Count > 0)
                        {
                            //Setup the MailMessage object to send
                            MailMessage mailMessage = new MailMessage();

                            //Add each manual email as a separate addressee
                            foreach (DataRow dr1 in dtPrivUsers.Rows)
                            {
                                // Addresses that fail validation are skipped, not sent to.
                                if (CommonThreadSafe.IsValidEmailAddress(dr1["EmailAddress"].ToString().Trim()))
                                {
                                    mailMessage.To.Add(dr1["EmailAddress"].ToString().Trim());
                                }
                            }


                            DataTable dt = DataAccess.RunSqlQuerywithDataTable
                                (
                                "SELECT StuRefNum" +
                                " , StudentID" +
                                " , LastName" +
                                " , FirstName" +
                                " , CONCAT(FirstName, ' ', LastName) AS FirstLast" +
                                " FROM " + tableStudents +
                                " WHERE StuRefNum = '" + MySqlHelper.EscapeString(StuRefNum) + "';"
                                );

                            if (dt.Rows.Count > 0)
                            {
                                string student_name = dt.Rows[0]["FirstLast"].ToString();
                                string student_id = dt.Rows[0]["StudentID"].ToString();
                                string siteRoot = ServerUtils.GetSiteRoot(this.Context);
                                // The link reopens this page for the student, with the URL-encoded
                                // StudentID, and passes sequenceId as RecordID.
                                string link = siteRoot + "/ZENRETIX/Discipline_Edit_Student_Records_MO.aspx?StudentID=" + HttpUtility.UrlEncode(student_id) + "&RecordID=" + sequenceId.ToString();
                                mailMessage.Subject = "A New Discipline Record Was Submitted For " + student_name;

                                // Message Body
                                string emailBody = "<Table><tr><td>" + HttpUtility.HtmlEncode(student_name) + "</td><td>" + "" +
                                    "</td></tr><tr><td><b>Date/Time</b></td><td>" + HttpUtility.HtmlEncode(Date) + " " + HttpUtility.HtmlEncode(Time) +
                                    "</td></tr><tr><td><b>Referred By:</b></td><td>" + HttpUtility.HtmlEncode(Referred_By) +
                                    "</td></tr><tr><td><b>Problem Behavior:</b></td><td>" + HttpUtility.HtmlEncode(Problem_Behavior) +
                                    "</td></tr><tr><td><b>Incident Location:</b></td><td>" + HttpUtility.HtmlEncode(Incident_Location) +
                                    "</td></tr></table><b>Comment:</b><br>" + HttpUtility.HtmlEncode(comment ?? "").Replace("\n", "<br>") +
                                    "<br><br><a href='" + HttpUtility.HtmlAttributeEncode(link) + "'>Click to View</a>";

                                mailMessage.Body = emailBody;
                                mailMessage.IsBodyHtml = true;
                                // Replies go to the sending user when that user has a valid
                                // address, while From is always the configured send-from address.
                                string emailReplyTo = Convert.ToString(objUser.EmailAddress);
                                if (CommonThreadSafe.IsValidEmailAddress(emailReplyTo))
                                {
                                    mailMessage.ReplyToList.Add(emailReplyTo);
                                }
                                mailMessage.From = new MailAddress(sendFromEmail);
                                mailMessage.Priority = MailPriority.Normal;

                                // The year text is the session year, a dash and the next year, so
                                // a session year of N gives "N-(N+1)".
                                string schoolYearText = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]).ToString() + "-" + (Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString();
                                string schoolCode = Lic_Specs.CurrentBuildingSpecs().lic_Number;
                                string schoolName = Lic_Specs.CurrentBuildingSpecs().lic_Name;
                                string msgEmailStatus = "";
                                string errorMessage = "";
                                // SendEmail reports success as a bool and fills errorMessage by
                                // reference; the status text is built either way and goes into the
                                // log.
                                if (Common.SendEmail(mailMessage, ref errorMessage))
                                {
                                    msgEmailStatus = "Email Success";
                                }
                                else
                                {
                                    msgEmailStatus = "Email Error:  " + errorMessage;
                                }



                                // emailBody is inserted without encoding because it is already
                                // HTML whose user values were encoded above.
                                string DetailMessageLog = "<table><tr><td><b>" + schoolYearText + " " + schoolName +
                                    "(" + schoolCode + ") Discipline Record Email sent by user: </b>" + HttpUtility.HtmlEncode(currentUserName) +
                                    ". </td></tr><tr><td><b>From:  </b>" + HttpUtility.HtmlEncode(sendFromEmail) + "</td></tr><tr><td><b>Reply To Address:  </b>" + HttpUtility.HtmlEncode(sendFromEmail) +
                                        "</td></tr><tr><td><b>Subject:  </b>" + HttpUtility.HtmlEncode(mailMessage.Subject) +
                                        "</td></tr><tr><td><b>Body:  </b>" + emailBody + "</td></tr>" +
                                        "<tr><td><b>Status:  </b>" + HttpUtility.HtmlEncode(msgEmailStatus) + "</td></tr></table>";
                                // ---------------------------------------------------
                                // Detail what happened:

                                // Make a log in table:
                                SqlGeneric.WriteToExternalCommunicationDetailLogTable(
                                    (short)SqlGeneric.EMAIL_EMAIL,
                                    (schoolCode.PadLeft(3, '0')),
                                    schoolYearText,
                                    DetailMessageLog,
                                    (short)SqlGeneric.EMAIL_ACTION_COMPLETE,
                                    currentUserName);
                            }
                        }
                    }
                }
            }
        }
        catch (Exception ex)
        {
            // Only the exception message is written to the general log file.
            SqlGeneric.WriteToErrorLogFile(
                SqlGeneric.BuildGeneralLogPath(),
                ex.Message);
            // catches and logs any error coming from this function, but does not interrupt the user 
        }
    }


    /// <summary>
    /// Refills the teacher combo box with teachers matching the typed text. It passes "LIMIT 150",
    /// which LoadTeachers raises to 500 when nothing has been typed.
    /// </summary>
    protected void wc_teachers_itemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        string filterLimit = "LIMIT ";

        short LIMIT_NUM = 150;
        filterLimit = filterLimit + LIMIT_NUM;

        // this is where you call your function to fill the combobox..
        DataTable oDtTeachers = LoadTeachers(filterLimit, CommonThreadSafe.StringCleaner(e.Text));

        RadComboBox oRcbTeacher = (RadComboBox)sender;
        // The Teacher column is both the display text and the value, so the selection handler
        // copies that same text into the referred-by box.
        oRcbTeacher.DataTextField = "Teacher";
        oRcbTeacher.DataValueField = "Teacher";
        oRcbTeacher.DataSource = oDtTeachers;
        oRcbTeacher.DataBind();

        // The text box is found through the combo box's parent, so it must be in the same naming
        // container; if it is not, the cast yields null and the next line throws.
        TextBox staxRefBy = (TextBox)oRcbTeacher.Parent.FindControl("txt_referred_by");

        staxRefBy.Enabled = false;


        // Refreshing the update panel makes the disabled state show during the asynchronous
        // postback.
        update_panel_incident_detail.Update();
    }

    /// <summary>
    /// A non-empty selection copies the teacher into the referred-by box, greys it and disables it.
    /// An empty selection re-enables the box, whitens it and clears it for manual typing.
    /// </summary>
    protected void wc_teachers_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        RadComboBox oRcbTeacher = (RadComboBox)sender;
        TextBox staxRefBy = (TextBox)oRcbTeacher.Parent.FindControl("txt_referred_by");

        string oRcbCombined = oRcbTeacher.SelectedValue;

        if (!String.IsNullOrEmpty(oRcbCombined))  // if a person is selected...
        {
            staxRefBy.Text = oRcbCombined;
            staxRefBy.BackColor = Color.LightGray;
            staxRefBy.Enabled = false;
            update_panel_incident_detail.Update();
        }
        else // blank value
        {
            staxRefBy.Enabled = true;
            staxRefBy.BackColor = Color.White;
            staxRefBy.Text = "";
            staxRefBy.ReadOnly = false;
        }
        update_panel_incident_detail.Update();

    }
    /// <summary>
    /// Loads the teachers for the data combo box.
    /// </summary>
    /// <param name="limit">
    /// The amount of teachers to limit the datatable by.
    /// </param>
    /// <param name="filterString">
    /// The letters to filter the search with.
    /// </param>
    /// <returns></returns>
    protected DataTable LoadTeachers(string limit, string filterString)
    {
        // An empty filter with a limit becomes LIMIT 500, and an empty filter with no limit
        // becomes LIMIT 100000. A non-empty filter keeps whatever limit was passed, so typing
        // "smi" in the combo box keeps LIMIT 150.
        if (filterString.Length == 0 && limit.Length > 0)
        {
            limit = "LIMIT 500";
        }
        else if (filterString.Length == 0 && limit.Length == 0)
        {
            limit = "LIMIT 100000";
        }
        filterString = CommonThreadSafe.StringCleaner(filterString); ;
        // The wildcard form matches the text anywhere in the teacher, first name, last name or
        // teacher number.
        string concatenateFilterString_Wildcard = "AND (tchr.Teacher LIKE '%" + filterString + "%' OR tchr.FirstName LIKE '%" + filterString + "%' OR tchr.LastName LIKE '%" + filterString + "%' OR tchr.TeacherNumber LIKE '%" + filterString + "%') ";
        // The no-wildcard form only matches fields equal to the text. With an empty filter it
        // matches only empty fields, while the wildcard form then matches every non-null value.
        string concatenateFilterString_NoWildcard = "AND (tchr.Teacher LIKE '" + filterString + "' OR tchr.FirstName LIKE '" + filterString + "' OR tchr.LastName LIKE '" + filterString + "' OR tchr.TeacherNumber LIKE '" + filterString + "') ";

        //Get the tables to use in the query
        string tableStaffInfo = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string tableStaffBuildings = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers_Buildings");

        // The exact-match and substring-match selects are combined with UNION, which also removes
        // repeats caused by the building join. ORDER BY and LIMIT apply to the combined rows, so
        // results come back by teacher number rather than exact matches first, and teacher number
        // 0 is always excluded.
        DataTable oDtTeachers = DataAccess.RunSqlQuerywithDataTable(
            "SELECT tchr.TeacherNumber, tchr.Teacher, tchr.FirstName, tchr.LastName" +
                " FROM " + tableStaffInfo + " tchr" +
                " LEFT JOIN " + tableStaffBuildings + " tb" +
                " ON tchr.TeacherNumber = tb.TeacherNumber" +
                " WHERE tchr.TeacherNumber <> 0 " +
                concatenateFilterString_NoWildcard +
                "UNION " +
                "SELECT tchr.TeacherNumber, tchr.Teacher, tchr.FirstName, tchr.LastName" +
                " FROM " + tableStaffInfo + " tchr" +
                " LEFT JOIN " + tableStaffBuildings + " tb" +
                " ON tchr.TeacherNumber = tb.TeacherNumber" +
                " WHERE tchr.TeacherNumber <> 0 " +
                concatenateFilterString_Wildcard +
                "ORDER BY TeacherNumber " +
                limit + ";"
                );

        return oDtTeachers;
    }

    /// <summary>
    /// The click handler does no checks of its own; all sending is done by Send_Email_Full.
    /// </summary>
    protected void btn_email_Click(object sender, EventArgs e)
    {

        Send_Email_Full();
    }

}
