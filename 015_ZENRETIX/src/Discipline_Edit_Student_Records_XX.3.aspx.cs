/*
 * Produces the outputs of a discipline-record editing page: a parent notification letter as a
 * downloadable PDF, an HTML email to office users about a new discipline record, and a teacher
 * lookup that fills a combo box and locks a "referred by" text box. Data is read from
 * year-specific tables, whose names come from SqlTableDefinitions, through
 * DataAccess.RunSqlQuerywithDataTable. Page controls supply the letter body and signer details.
 * The letter handler saves the signer fields as preferences, builds the PDF in a temp file and
 * streams it to the response. Term helpers find today's term rows and map a term code to a
 * comma-separated list of codes.
 */
using TelmeLio;
using PrireTia;
using GalmeNia;
using System;
using System.Drawing;
using System.Net.Mail;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;
using System.Data;
using Telerik.Web.UI;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Font = iTextSharp.text.Font;
using Rectangle = iTextSharp.text.Rectangle;
using ListItem = System.Web.UI.WebControls.ListItem;

public partial class Discipline_Edit_Student_Records_XX : System.Web.UI.Page
{
    /// <summary>
    /// Reads the signer fields and letter text from the page, saves them as preferences, and looks
    /// up the student's family contacts. It writes one letter per returned contact into a temp PDF
    /// and sends that file as an attachment. When no contact matches, it registers an alert script
    /// and deletes the temp file, so the user gets no file.
    /// </summary>
    protected void btn_print_formal_doc(object sender, EventArgs e)
    {

        string strDistCntcts = "Contacts";

        string sTableStudents = SqlTableDefinitions.GetAYearTablename("Students");
        string sTable_StudentContacts = "StuContactRef";
        int iBaseSchoolYear   = Convert.ToInt32(Session["schoolSpecsYear"]);

        var licSpecs = Lic_Specs.CurrentBuildingSpecs();
        string companyData1Value = licSpecs.lic_Name;
        string companyData2Value = licSpecs.lic_Address;
        // The city and zip come from the current building's specs, but the state comes from the
        // building at index 0. The result has the form "City, ST  Zip", with a comma and two
        // spaces.
        string companyData3Value = licSpecs.lic_City + ", " + Lic_Specs.GetABuildingSpecsByIndex(0).lic_State + "  " + licSpecs.lic_Zip;
        string phoneNumberValue  = Lic_Specs.GetABuildingSpecsByIndex(0).lic_Phone;

        // The date is built as month/day/year with no zero padding: month 3 and day 7 give "3/7/"
        // followed by the four-digit year.
        string currentDate = String.Concat(new[] {DateTime.Now.Date.Month.ToString(),
            "/",
            DateTime.Now.Date.Day.ToString(),
            "/",
            DateTime.Now.Date.Year.ToString()
        });

        string LettherTitle = "PARENT/GUARDIAN NOTIFICATION LETTER FOR DISCIPLINED STUDENT";
        string sSalutation = "Dear Parent/Guardian:";

        string sprincipal = txt_sign_name.Text;
        string soffice_email = txt_email.Text;
        string soffice_phone = txt_phone_number.Text;
        string stitle = txt_title.Text;
        // The raw input is the default. Only input of exactly 10 characters is split 3-3-4 with
        // dashes, for example "5551234567" becomes "555-123-4567". The length is checked but the
        // characters are not.
        string Formatted_Phone_10_digit = soffice_phone;

        // Check if the input is a 10-digit number
        if (soffice_phone.Length == 10)
        {
            // Format the phone number
            string firstPart = soffice_phone.Substring(0, 3);
            string secondPart = soffice_phone.Substring(3, 3);
            string thirdPart = soffice_phone.Substring(6, 4);

            // Combine the parts
            Formatted_Phone_10_digit = firstPart + "-" + secondPart + "-" + thirdPart;
        }
        // The cleaned copies go only to the saved preferences. The letter itself prints the raw
        // text box values and the formatted phone.
        string iprincipal = Common_thread_safe.StringCleaner(sprincipal);
        string ioffice_email = Common_thread_safe.StringCleaner(soffice_email);
        string ioffice_phone = Common_thread_safe.StringCleaner(soffice_phone);
        string ititle = Common_thread_safe.StringCleaner(stitle);
        // The preferences are saved before the student ID is checked, so they persist even when
        // the handler returns early below.
        Common.SavePreference("Principal_Name", iprincipal);
        Common.SavePreference("Office_Email", ioffice_email);
        Common.SavePreference("Office_Phone", ioffice_phone);
        Common.SavePreference("Title", ititle);
        string closingValue1 = "Sincerely,";

        string body  = txt_body.Text;

        string filename = "DisciplineLetter.pdf";

        // The ID comes from a label and is placed unquoted into the next query. Empty or non-digit
        // text ends the handler here, with no PDF and no message.
        string sStudentID = lbl_student_id_data.Text.Trim();
        if (!IsDigitsOnly(sStudentID))
        {
            return;
        }
        // Only the first matching student row is used, and its StuRefNum keys the contact lookup.
        string sharedStudentFamilyRefNum = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + sTableStudents + " WHERE StudentID = " + sStudentID).Rows[0]["StuRefNum"].ToString();


        // Joins the student to the contact reference rows and then to the contacts. Only links
        // flagged for mailings, with RecordType 1 and IsUsed 1, are kept. Each resulting row is
        // one contact and becomes one letter.
        DataTable dtStudentContacts = DataAccess.RunSqlQuerywithDataTable("SELECT scr2.StuRefNum, scr2.FamilyNumber, scr2.IsIncludeInMailings, scr2.RecordType, scr2.IsUsed, c.* FROM " + sTableStudents + " s2 JOIN " + sTable_StudentContacts + " scr2 ON s2.StuRefNum = scr2.StuRefNum JOIN " + strDistCntcts + " c ON scr2.FamRefNum = c.FamRefNum WHERE scr2.IsIncludeInMailings = 1 AND scr2.RecordType = 1 AND scr2.IsUsed = 1 AND s2.StuRefNum = '" + sharedStudentFamilyRefNum + "';");

        string streetAddress = "";
        string city = "";
        string state = "";
        string zip = "";
        string email = "";
        // The PDF is opened on a fresh temp file before it is known whether any contacts exist.
        // Both branches below close the document, and each one deletes the file.
        Document doc = new Document(PageSize.LETTER);


        string strFileName = Path.GetTempFileName();
        FileStream file = new FileStream(strFileName, FileMode.Create);
        PdfWriter PfWriter = PdfWriter.GetInstance(doc, file);
        doc.Open();

        if (dtStudentContacts.Rows.Count != 0)
        {
            for (int i = 0; i < dtStudentContacts.Rows.Count; i++)
            {
                // The query already limits rows to IsIncludeInMailings = 1, so this test holds for
                // every returned row.
                if (Convert.ToBoolean(dtStudentContacts.Rows[i]["IsIncludeInMailings"]))
                {
                    string first = dtStudentContacts.Rows[i]["FirstName"].ToString();
                    string last = dtStudentContacts.Rows[i]["LastName"].ToString();
                    string nameValue = first + " " + last;
                    streetAddress = dtStudentContacts.Rows[i]["Address"].ToString();
                    city = dtStudentContacts.Rows[i]["City"].ToString();
                    state = dtStudentContacts.Rows[i]["State"].ToString();
                    zip = dtStudentContacts.Rows[i]["Zip"].ToString();
                    email = dtStudentContacts.Rows[i]["Email"].ToString();

                    // lineSpacing is 1.2 × 10 = 12 points. It is the leading of the blank "\n"
                    // spacer paragraphs between sections.
                    var tilte_format = FontFactory.GetFont("Times-Roman", 12, Font.BOLD);
                    var paraFont_format = FontFactory.GetFont("Times-Roman", 10, Font.NORMAL);
                    float fontSize = 10;
                    float lineSpacing = 1.2F * fontSize;
                    float MultipliedLeading = 1.2f;
                    Paragraph title1 = new Paragraph(LettherTitle, tilte_format);
                    title1.Alignment = Element.ALIGN_CENTER;
                    title1.MultipliedLeading = MultipliedLeading;
                    doc.Add(title1);

                    doc.Add(new Paragraph(lineSpacing, "\n"));
                    Paragraph company1 = new Paragraph(companyData1Value, paraFont_format);
                    company1.Alignment = Element.ALIGN_CENTER;
                    company1.MultipliedLeading = MultipliedLeading;
                    doc.Add(company1);
                    Paragraph company2 = new Paragraph(companyData2Value, paraFont_format);
                    company2.Alignment = Element.ALIGN_CENTER;
                    company2.MultipliedLeading = MultipliedLeading;
                    doc.Add(company2);
                    Paragraph company3 = new Paragraph(companyData3Value, paraFont_format);
                    company3.Alignment = Element.ALIGN_CENTER;
                    company3.MultipliedLeading = MultipliedLeading;
                    doc.Add(company3);

                    doc.Add(new Paragraph(lineSpacing, "\n"));
                    Paragraph dat1 = new Paragraph(currentDate, paraFont_format);
                    dat1.Alignment = Element.ALIGN_RIGHT;
                    doc.Add(dat1);
                    doc.Add(new Paragraph(lineSpacing, "\n"));



                    Paragraph th_Parent1 = new Paragraph(nameValue, paraFont_format);
                    th_Parent1.Alignment = Element.ALIGN_LEFT;
                    th_Parent1.MultipliedLeading = MultipliedLeading;
                    // iText measures vertical position from the page bottom. Subtracting 605 from
                    // the current position makes the gap land the address block at about 605
                    // points up a 792-point letter page. For example, if the header ends at 680,
                    // the spacing is 75. This keeps the address at a fixed height whatever the
                    // header length.
                    th_Parent1.SpacingBefore = PfWriter.GetVerticalPosition(false) - 605;
                    th_Parent1.IndentationLeft = 30;
                    doc.Add(th_Parent1);

                    Paragraph th_Parent2 = new Paragraph(streetAddress, paraFont_format);
                    th_Parent2.Alignment = Element.ALIGN_LEFT;
                    th_Parent2.MultipliedLeading = MultipliedLeading;
                    th_Parent2.IndentationLeft = 30;
                    doc.Add(th_Parent2);

                    // City, state and zip are joined with single spaces and no comma, unlike the
                    // school's address line.
                    Paragraph th_Parent3 = new Paragraph(city + " " + state + " " + zip, paraFont_format);
                    th_Parent3.Alignment = Element.ALIGN_LEFT;
                    th_Parent3.MultipliedLeading = MultipliedLeading;
                    th_Parent3.IndentationLeft = 30;
                    doc.Add(th_Parent3);

                    Paragraph th_Parent4 = new Paragraph(email, paraFont_format);
                    th_Parent4.Alignment = Element.ALIGN_LEFT;
                    th_Parent4.MultipliedLeading = MultipliedLeading;
                    th_Parent4.IndentationLeft = 30;
                    doc.Add(th_Parent4);



                    doc.Add(new Paragraph(lineSpacing, "\n"));


                    Paragraph salutation1 = new Paragraph(sSalutation, paraFont_format);
                    salutation1.Alignment = Element.ALIGN_LEFT;
                    salutation1.MultipliedLeading = MultipliedLeading;
                    doc.Add(salutation1);
                    doc.Add(new Paragraph(lineSpacing, "\n"));

                    Paragraph paraValue = new Paragraph(body, paraFont_format);
                    paraValue.Alignment = Element.ALIGN_LEFT;
                    paraValue.MultipliedLeading = MultipliedLeading;
                    doc.Add(paraValue);

                    doc.Add(new Paragraph(lineSpacing, "\n"));

                    Paragraph closingValue = new Paragraph(closingValue1, paraFont_format);
                    closingValue.Alignment = Element.ALIGN_LEFT;
                    closingValue.MultipliedLeading = MultipliedLeading;
                    doc.Add(closingValue);

                    // The signer block comes after the closing line, in this order: name, title,
                    // formatted phone, email. All are taken straight from the text boxes.
                    Paragraph sPrincipal = new Paragraph(sprincipal, paraFont_format);
                    sPrincipal.Alignment = Element.ALIGN_LEFT;
                    sPrincipal.MultipliedLeading = MultipliedLeading;
                    doc.Add(sPrincipal);

                    Paragraph sTitle = new Paragraph(stitle, paraFont_format);
                    sTitle.Alignment = Element.ALIGN_LEFT;
                    sTitle.MultipliedLeading = MultipliedLeading;
                    doc.Add(sTitle);

                    Paragraph sPhoneNumber = new Paragraph(Formatted_Phone_10_digit, paraFont_format);
                    sPhoneNumber.Alignment = Element.ALIGN_LEFT;
                    sPhoneNumber.MultipliedLeading = MultipliedLeading;
                    doc.Add(sPhoneNumber);

                    Paragraph sEmail = new Paragraph(soffice_email, paraFont_format);
                    sEmail.Alignment = Element.ALIGN_LEFT;
                    sEmail.MultipliedLeading = MultipliedLeading;
                    doc.Add(sEmail);

                    
                    Rectangle one_page_size = doc.PageSize;
                    // A page break is added after each letter only when more than one contact row
                    // was returned, so a single contact's letter ends without one.
                    if (dtStudentContacts.Rows.Count > 1)
                        doc.NewPage();

                }

            }

            // The document must be closed to finish the PDF before the file is read back into the
            // response.
            doc.Close();

            FileInfo objImportFile = new FileInfo(strFileName);
            Response.Clear();
            // The download name is always "DisciplineLetter.pdf", whichever student is printed.
            Response.AppendHeader("content-disposition", "attachment;filename=" + filename);
            Response.ContentType = "application/pdf";
            // The file is written and flushed before it is deleted. Response.End then ends the
            // request, so no page markup follows the PDF bytes.
            Response.WriteFile(objImportFile.FullName);
            Response.Flush();
            objImportFile.Delete();
            Response.End();
        }

        else
        {
            float MultipliedLeading = 1.2f;
            // The alert is registered through ScriptManager, so it reaches the browser on partial
            // postbacks as well.
            ScriptManager.RegisterClientScriptBlock(this.Page, typeof(ContentPlaceHolder), "NoMatchScript", "<script language='javascript'>alert('No contacts currently attached to this child.'); </script>", false);
            // iText refuses to close a document with no content. Adding a single "." paragraph
            // lets Close succeed before the temp file is deleted.
            doc.Add(new Paragraph(MultipliedLeading, "."));
            doc.Close();
            FileInfo objImportFile = new FileInfo(strFileName);
            objImportFile.Delete();

        }
    }

    /// <summary>
    /// Gives each grade list item an inline background style based on its text. The items "All
    /// Active" and "All Inactive" each get their own color, and every other item gets the default
    /// color.
    /// </summary>
    protected void ChangeGradeDropdownColor(string grade)
    {
        foreach (ListItem individual_list_item in ddl_grades.Items)
        {
            switch (individual_list_item.Text)
            {
            case "All Active":
                individual_list_item.Attributes.Add("style", "background-color:#00FFFF");
                break;
            case "All Inactive":
                individual_list_item.Attributes.Add("style", "background-color:#FF6347");
                break;
            default:
                individual_list_item.Attributes.Add("style", "background-color:#FFFFFF");
                break;
            }
        }    

        // The list's own BackColor follows the passed grade text and uses the same three colors,
        // so the closed box matches the chosen item.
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
    /// Returns the term rows whose start and end dates contain today. The rows come from the
    /// year-and-building term table joined to Static_Terms, exclude codes 1 and 17, and are sorted
    /// by highest code first. Dates come back as mm/dd/yyyy strings. If no term contains today, the
    /// table is empty.
    /// </summary>
    protected DataTable GetCurrentTermInfo()
    {
        string sharedSysinfoTermDatesYY          = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_TermDates");
        string sharedSysinfoStaticTermsTableName = "Static_Terms";

        // Today is built as M/D/YYYY and passed through ReformatDateForMySQL before it is used in
        // both comparisons.
        var mToday = String.Concat(DateTime.Now.Date.Month.ToString(), "/", 
        DateTime.Now.Date.Day.ToString(),  "/",
        DateTime.Now.Date.Year.ToString());

         string sql_current_term = "SELECT td.TermCode AS CurrentTermCode , " +
                "DATE_FORMAT(td.StartDate, '%m/%d/%Y') AS CurrentTermStartDate , " +
                "DATE_FORMAT(td.EndDate, '%m/%d/%Y') AS CurrentTermEndDate " +
                "FROM " + 
                    sharedSysinfoTermDatesYY + " td JOIN " +
                    sharedSysinfoStaticTermsTableName + " s ON td.TermCode = s.TermCode " +
                "WHERE " +
                    "td.StartDate <= '" + Common_thread_safe.ReformatDateForMySQL(mToday) + "' " +
                    "AND td.EndDate >= '" + Common_thread_safe.ReformatDateForMySQL(mToday) + "' AND td.TermCode NOT IN (1,17) " +
                "ORDER BY " +
                    "td.TermCode DESC;";

            DataTable dt_current_term = DataAccess.RunSqlQuerywithDataTable(sql_current_term);
                
        return dt_current_term;

    }

    /// <summary>
    /// A fixed lookup from a term code to a comma-separated string of term codes. Codes 1 and 17
    /// give every code from 1 to 17. Codes 2 to 16 each give a subset that contains 1, the code
    /// itself and 17; for example, 11 gives "1,2,4,8,11,17". Code 35 gives only "35". Any other
    /// code returns an empty string.
    /// </summary>
    protected string GetCurrentTermList(int current_term_code)
    {

        string retTerms = "";
        switch (current_term_code)
        {
            case 1:
            case 17:
                retTerms = "1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17";
                break;
            case 2:
                retTerms = "1,2,4,5,8,9,11,12,13,17";
                break;
            case 3:
                retTerms = "1,3,6,7,9,10,14,15,16,17";
                break;
            case 4:
                retTerms = "1,2,4,8,11,12,17";
                break;
            case 5:
                retTerms = "1,2,5,8,9,12,13,17";
                break;
            case 6:
                retTerms =   "1,3,6,9,10,14,15,17";
                break;
            case 7:
                retTerms =   "1,3,7,10,15,16,17";
                break;
            case 8:
                retTerms =   "1,2,4,5,8,11,12,17";
                break;
            case 9:
                retTerms =   "1,2,3,5,6,9,13,14,17";
                break;
            case 10:
                retTerms =   "1,3,6,7,10,15,16,17";
                break;
            case 11:
                retTerms =   "1,2,4,8,11,17";
                break;
            case 12:
                retTerms =  "1,2,4,5,8,12,17";
                break;
            case 13:
                retTerms =   "1,2,5,9,13,17";
                break;
            case 14:
                retTerms =   "1,3,6,9,14,17";
                break;
            case 15:
                retTerms =   "1,3,6,7,10,15,17";
                break;
            case 16:
                retTerms =   "1,3,7,10,16,17";
                break;
            case 35:
                retTerms =   "35";
                break;
        }
        return retTerms;
    }

    /// <summary>
    /// Emails office users listed in the admin settings about a new discipline record, then logs
    /// the message and the send result. It runs only when a valid sending address is set and the
    /// alert list is not empty. Any exception, including a missing settings row or a null comment,
    /// is caught and written to the error log, so the caller never sees a failure.
    /// </summary>
    protected void EmailOfficeUsers(string StuRefNum, string Referred_By, string Date, string Time,
        string Problem_Behavior, string Incident_Location, string comment, int sequenceId)
    {
        string sTable_Privs = "privs";

        string sharedStudentsTableName = SqlTableDefinitions.GetAYearTablename("Students");

        try
        {
            DataTable dtAdminSetting = Common.LoadAdminSettings();

            if (dtAdminSetting.Rows[0]["SendFromEmailAddress"] != DBNull.Value)
            {
                string sFrom = dtAdminSetting.Rows[0]["SendFromEmailAddress"].ToString();


                if (Common_thread_safe.IsValidEmailAddress(sFrom))
                {
                    CurrentUserSettings currUserClass = (CurrentUserSettings)Session["currUserObject"];
                    string sUser = currUserClass.UserName;
                    int iUserID = currUserClass.UserID;

                    string sAlertEmails = dtAdminSetting.Rows[0]["AlertDisciplineEmails"].ToString();
                    if (!String.IsNullOrEmpty(sAlertEmails))
                    {
                        // The session building index starts at 0. Adding 1 and padding to two
                        // digits builds the privilege column name, so index 0 gives
                        // "PrivBldg01_Discipline".
                        short sBuildingIndex = Convert.ToInt16(Convert.ToInt16(Session["buildingIndex"]) + 1);
                        string sPrivLevel = "PrivBldg" + string.Format("{0:00}", sBuildingIndex) + "_Discipline";

                        //select a resultset of all accepted email addresses in privs
                        DataTable dtPrivs = DataAccess.RunSqlQuerywithDataTable("SELECT RecordNum, Username, EmailAddress, " + sPrivLevel + " FROM " + sTable_Privs + " WHERE RecordNum IN (" + sAlertEmails + ") AND EmailAddress <> '' AND " + sPrivLevel + " <> '" + CommonEnumerator.AdminPriv.noAccess.ToString() + "' AND RecordNum <> " + iUserID + " ORDER BY Username;");

                        // Recipients are the users whose RecordNum appears in the stored
                        // comma-separated alert list and who have a nonblank email. They must also
                        // have any discipline privilege other than noAccess in this building. The
                        // current user is excluded.
                        if (dtPrivs.Rows.Count > 0)
                        {
                            MailMessage email = new MailMessage();
                            foreach (DataRow dr in dtPrivs.Rows)
                            {
                                // Each address is trimmed and validated again. Invalid ones are
                                // skipped without notice.
                                if (Common_thread_safe.IsValidEmailAddress(dr["EmailAddress"].ToString().Trim()))
                                {
                                    email.To.Add(dr["EmailAddress"].ToString().Trim());
                                }
                            }

                            // A null StuRefNum becomes empty and fails the digit check, so nothing
                            // is sent or logged.
                            string sStuRefNum = (StuRefNum ?? "").Trim();
                            if (!IsDigitsOnly(sStuRefNum))
                            {
                                return;
                            }

                            // Get the Student Name and StudentID
                            DataTable dtDisciplineYY = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum , StudentID , LastName , FirstName , CONCAT(FirstName, ' ', LastName) AS FirstLast FROM " + sharedStudentsTableName + " WHERE StuRefNum = " + sStuRefNum + ";");

                            // If no student row matches, no email is sent and no log entry is
                            // written.
                            if (dtDisciplineYY.Rows.Count > 0)
                            {
                                string FirstLast = dtDisciplineYY.Rows[0]["FirstLast"].ToString();

                                email.Subject = "A New Discipline Record Was Submitted For " + FirstLast;

                                string StudentID = dtDisciplineYY.Rows[0]["StudentID"].ToString();

                                string siteRoot = ServerUtils.GetSiteRoot(this.Context);

                                // The link points back to this page, with the StudentID and the
                                // sequenceId (as RecordID) in the query string.
                                string sURL = siteRoot + "/ZENRETIX/Discipline_Edit_Student_Records_XX.aspx?StudentID=" + StudentID + "&RecordID=" + sequenceId;

                                // The values are inserted into the HTML as given. Newlines in the
                                // comment become <br> so the line breaks show in the HTML body.
                                email.Body = "<Table><tr><td>" + FirstLast + "</td><td></td></tr><tr><td><b>Date/Time</b></td><td>" + Date + " " + Time + "</td></tr><tr><td><b>Referred By:</b></td><td>" + Referred_By + "</td></tr><tr><td><b>Problem Behavior:</b></td><td>" + Problem_Behavior + "</td></tr><tr><td><b>Incident Location:</b></td><td>" + Incident_Location + "</td></tr></table><b>Comment:</b><br>" + comment.Replace("\n", "<br>") + "<br><br><a href='" + sURL + "'>Click to View</a>";
                                email.IsBodyHtml = true;

                                // Add the users email address as the reply to email address.
                                var fromemails = Convert.ToString(currUserClass.EmailAddress);
                                // Reply-To is set to the current user's address only when it is
                                // valid. From is always the configured sending address.
                                if (Common_thread_safe.IsValidEmailAddress(fromemails))
                                {
                                    email.ReplyToList.Add(fromemails);
                                }
                                
                                email.From = new MailAddress(sFrom);
                                email.Priority = MailPriority.Normal;

                                // The school year label is "Y-(Y+1)", built from the session year
                                // Y.
                                string school_year_concat = Convert.ToString(Convert.ToInt32(System.Web.HttpContext.Current.Session["schoolSpecsYear"])) + "-" + Convert.ToString(Convert.ToInt32(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) + 1);
                                string company_number = Lic_Specs.CurrentBuildingSpecs().lic_Number;
                                string company_name = Lic_Specs.CurrentBuildingSpecs().lic_Name;                               

                                string sErrMsg = "";
                                string sEmailResult = "";
                                // A failed send does not throw here. The status text records the
                                // error message, and the log entry is written in both cases.
                                if (Common.SendEmail(email, ref sErrMsg))
                                {
                                    sEmailResult = "Email Success";
                                }
                                else
                                {
                                    sEmailResult = "Email Error:  " + sErrMsg;
                                }
                                
                                // The log lists the configured sender as both From and Reply To,
                                // even when Reply-To was set to the user's address.
                                string sSentFrom = "<table><tr><td><b>" + school_year_concat + " " + company_name + "(" + company_number + ") Discipline Record Email sent by user: </b>" + sUser + ". </td></tr><tr><td><b>From:  </b>" + sFrom + "</td></tr><tr><td><b>Reply To Address:  </b>" + sFrom + "</td></tr><tr><td><b>Subject:  </b>" + email.Subject + "</td></tr><tr><td><b>Body:  </b>" + email.Body + "</td></tr><tr><td><b>Status:  </b>" + sEmailResult + "</td></tr></table>";

                                // The company number is left-padded with zeros to three
                                // characters, so "7" becomes "007".
                                SqlGenericFunctions.WriteToExternalCommunicationDetailLogTable(1, company_number.PadLeft(3, '0'),
                                    school_year_concat, sSentFrom, 6, sUser);
                            }
                        }
                    }
                }
            }
        }
        catch (Exception ex)
        {
            SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildGeneralLogPath(), ex.Message);
        }
    }

    /// <summary>
    /// Fills the teacher combo box as the user types. The typed text is cleaned and passed with
    /// "LIMIT 150" to LoadTeachers. The Teacher column serves as both the item text and the item
    /// value. The "referred by" box in the same container is then disabled and the update panel
    /// refreshed.
    /// </summary>
    protected void wc_teachers_itemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
            String cur_teacher_string;
            String limit_clause = "LIMIT ";
            short limit_count = 150;

            limit_clause += limit_count.ToString();

            cur_teacher_string = e.Text;

            cur_teacher_string = Common_thread_safe.StringCleaner(cur_teacher_string);


            DataTable dt = LoadTeachers(limit_clause, cur_teacher_string);

            RadComboBox citiesCombo = (RadComboBox)sender;

            citiesCombo.DataTextField = "Teacher";
            citiesCombo.DataValueField = "Teacher";

            citiesCombo.DataSource = dt;
            citiesCombo.DataBind();
            // FindControl searches only the combo box's parent, so the TextBox with this ID must
            // sit in that same container.
            TextBox txt_referred_by = (TextBox)citiesCombo.Parent.FindControl("txt_referred_by");
            txt_referred_by.Enabled = false;
            update_panel_incident_detail.Update();


        }



    /// <summary>
    /// Copies the chosen teacher into the "referred by" box, turns it gray and disables it. An
    /// empty selection instead clears the box, turns it white, and makes it enabled and editable.
    /// On the selection path the panel is updated twice.
    /// </summary>
    protected void wc_teachers_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        RadComboBox combobox = (RadComboBox)sender;

        TextBox txt_referred_by = (TextBox)combobox.Parent.FindControl("txt_referred_by");

            string selected_value = combobox.SelectedValue;

            if (!string.IsNullOrEmpty(selected_value))
            {
                txt_referred_by.Text = selected_value;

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
    /// Returns teachers that match the filter exactly or by substring on name, first name, last
    /// name or number. An empty filter with a limit given becomes LIMIT 500, and an empty filter
    /// with an empty limit becomes LIMIT 100000. A non-empty filter keeps the limit as passed, even
    /// when it is empty.
    /// </summary>
    protected DataTable LoadTeachers(String limit, String filterString)
    {
        if (filterString.Length == 0 && limit.Length > 0)
        {
            limit = "LIMIT 500";

        }
        else if (filterString.Length == 0 && limit.Length == 0)
        {
            limit = "LIMIT 100000";
        }

        // The filter is cleaned here whether or not the caller already cleaned it.
        filterString = GalmeNia.Common_thread_safe.StringCleaner(filterString);


        String sql_filter_not_exact;
        sql_filter_not_exact = "AND (tchr.Teacher LIKE '%"
                + filterString + "%' OR tchr.FirstName LIKE '%" + filterString 
                + "%' OR tchr.LastName LIKE '%" + filterString 
                + "%' OR tchr.TeacherNumber LIKE '%" + filterString + "%') ";

        String sql_filter_exact;
        sql_filter_exact = "AND (tchr.Teacher LIKE '"
                + filterString + "' OR tchr.FirstName LIKE '" + filterString 
                + "' OR tchr.LastName LIKE '" + filterString 
                + "' OR tchr.TeacherNumber LIKE '" + filterString + "') ";

        string sharedSysinfoTeachersTableName = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string sharedSysinfoTeachersBuildingsTableName = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers_Buildings");       

        // UNION removes duplicate rows, so a teacher who matches both the exact and the substring
        // branch appears once. The same applies to a teacher with several building rows from the
        // LEFT JOIN, since the building columns are not selected. ORDER BY and LIMIT follow the
        // last SELECT, so they apply to the combined result. That result is sorted by
        // TeacherNumber, which does not put exact matches first.
        String sql =
        "SELECT tchr.TeacherNumber, tchr.Teacher, tchr.FirstName, tchr.LastName FROM " + sharedSysinfoTeachersTableName +
        " tchr LEFT JOIN " + sharedSysinfoTeachersBuildingsTableName +  " tb ON tchr.TeacherNumber = tb.TeacherNumber " +
        " WHERE tchr.TeacherNumber <> 0 " + sql_filter_exact  +
        "UNION" + " SELECT tchr.TeacherNumber, tchr.Teacher, tchr.FirstName, tchr.LastName FROM " + sharedSysinfoTeachersTableName + 
        " tchr LEFT JOIN " + sharedSysinfoTeachersBuildingsTableName +
         " tb ON tchr.TeacherNumber = tb.TeacherNumber " +
        " WHERE tchr.TeacherNumber <> 0 " + sql_filter_not_exact + "ORDER BY TeacherNumber " + limit + ";";

        DataTable dt = DataAccess.RunSqlQuerywithDataTable(sql);
    
        return dt;
    }


        /// <summary>
        /// The button only delegates to Send_Email.
        /// </summary>
        protected void btn_email_Click(object sender, EventArgs e)
        {
            Send_Email();
        }

    /// <summary>
    /// Returns true only for a non-empty string made entirely of ASCII 0 to 9. "123" passes, while
    /// " 12", "-5" and "1.0" fail, and non-ASCII digits that char.IsDigit would accept also fail.
    /// Callers use it before placing an ID unquoted into SQL.
    /// </summary>
    private static bool IsDigitsOnly(string value)
    {
        if (string.IsNullOrEmpty(value))
            return false;
        foreach (char c in value)
        {
            if (c < '0' || c > '9')
                return false;
        }
        return true;
    }
}
