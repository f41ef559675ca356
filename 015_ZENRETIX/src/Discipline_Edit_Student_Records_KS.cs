/*
 * Builds and serves a parent/guardian discipline letter as a PDF, colors the grade dropdown, works
 * out the current term and its related term codes, emails chosen office users about a new
 * discipline record, and fills a teacher combo box that drives the "referred by" textbox. Tables
 * are year-scoped names resolved by SqlTableDefinitions, and every query runs through
 * DataAccess.RunSqlQuerywithDataTable, which returns a DataTable. Session values schoolSpecsYear,
 * currUserObject and buildingIndex must be set before these handlers run. The two teacher combo
 * handlers share the txt_referred_by textbox, which they find through the combo's parent, and both
 * refresh update_panel_incident_detail so their changes reach the page.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Data;
using System.IO;
using System.Net.Mail;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Telerik.Web.UI;
using GalmeNia;
using TelmeLio;

public partial class Discipline_Edit_Student_Records_KS : System.Web.UI.Page
{
    /// <summary>
    /// Reads the signer fields and saves them as preferences. It then maps the page's StudentID to
    /// a StuRefNum, loads that student's mailing contacts, and writes one letter page per contact
    /// into a temp file. That file is streamed to the browser as DisciplineLetter.pdf. With no
    /// contacts it shows a browser alert and discards the empty file instead.
    /// </summary>
    protected void btn_print_formal_doc(object sender, EventArgs e)
    {
        string contactsTablename = "Contacts";
        string tableToQuery = SqlTableDefinitions.GetAYearTablename("Students");
        string studentContactRef = "StuContactRef";
        int current_school_year = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);

        string left_name = Lic_Specs.CurrentBuildingSpecs().lic_Name;
        string left_addr = Lic_Specs.CurrentBuildingSpecs().lic_Address;
        // Gives "City, ST  Zip", with two spaces before the zip. City and zip come from the
        // current building; the state comes from the building at index 0.
        string left_addr1_2 = Lic_Specs.CurrentBuildingSpecs().lic_City + ", " + Lic_Specs.GetABuildingSpecsByIndex(0).lic_State + "  " + Lic_Specs.CurrentBuildingSpecs().lic_Zip;
        string this_schools_phone = Lic_Specs.GetABuildingSpecsByIndex(0).lic_Office_Phone;
        // Month/day/year without zero padding, so a single-digit month or day prints as one digit.
        string right_date = (DateTime.Now.Date.Month + "/" + DateTime.Now.Date.Day + "/" + DateTime.Now.Date.Year);
        string from_title = "PARENT/GUARDIAN NOTIFICATION LETTER FOR DISCIPLINED STUDENT";
        string first_line_body = "Dear Parent/Guardian:";

        string sign_name = txt_sign_name.Text;
        string email = txt_email.Text;
        string phone_number = txt_phone_number.Text;
        string title = txt_title.Text;

        string phone_num_temp = phone_number;
        // Only a 10-character entry is hyphenated, for example "1234567890" becomes
        // "123-456-7890". Any other length is printed exactly as typed.
        if (phone_number.Length == 10)
        {
            string part_1 = phone_number.Substring(0, 3);
            string part_2 = phone_number.Substring(3, 3);
            string part_3 = phone_number.Substring(6, 4);

            phone_num_temp = part_1 + "-" + part_2 + "-" + part_3;
        }

        // The cleaned values are only used for the saved preferences. The letter itself prints the
        // raw sign_name, title and email, and the hyphenated phone, while the preference keeps the
        // unhyphenated phone.
        string signNameCleaned = Common_thread_safe.StringCleaner(sign_name);
        string emailCleaned = Common_thread_safe.StringCleaner(email);
        string phone_numCleaned = Common_thread_safe.StringCleaner(phone_number);
        string titleCleaned = Common_thread_safe.StringCleaner(title);

        // These saves happen before any lookup, so they are stored even when the student has no
        // contacts and no PDF is produced.
        PrireTia.Common.SavePreference("Principal_Name", signNameCleaned);
        PrireTia.Common.SavePreference("Office_Email", emailCleaned);
        PrireTia.Common.SavePreference("Office_Phone", phone_numCleaned);
        PrireTia.Common.SavePreference("Title", titleCleaned);

        string last_line_body = "Sincerely,";
        string body_area = txt_body.Text;

        string pdf_name = "DisciplineLetter.pdf";

        string student_record_id = lbl_student_id_data.Text;
        // The label must hold a StudentID that exists in this year's Students table, because
        // StuRefNum is read straight from the first row. With no match, Rows[0] throws.
        string student_id = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + tableToQuery + " WHERE StudentID = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(student_record_id) + "'").Rows[0]["StuRefNum"].ToString();

        // Returns one row per linked contact that is flagged for mailings, has RecordType 1 and is
        // in use. The link runs from the student through StuContactRef to Contacts on FamRefNum.
        // c.* supplies the FirstName, LastName, Address, City, State, Zip and Email read below.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT " +
                    "scr2.StuRefNum, scr2.FamilyNumber, scr2.IsIncludeInMailings, scr2.RecordType, scr2.IsUsed, c.*" +
                    " FROM " + tableToQuery + " s2 JOIN " + studentContactRef + " scr2 ON s2.StuRefNum = scr2.StuRefNum" +
                    " JOIN " + contactsTablename + " c ON scr2.FamRefNum = c.FamRefNum" +
                    " WHERE scr2.IsIncludeInMailings = 1 AND scr2.RecordType = 1 AND scr2.IsUsed = 1 AND s2.StuRefNum = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(student_id) + "';");

        string dt_address = "";
        string dt_city = "";
        string dt_state = "";
        string dt_zip = "";
        string dt_email = "";

        // The document and its temp file are opened before the contact count is known. Both
        // branches below close the document and delete the file.
        Document pdfDoc = new Document(PageSize.LETTER);
        string tempFile = Path.GetTempFileName();
        FileStream fs = new FileStream(tempFile, FileMode.Create);
        PdfWriter pdfWriter = PdfWriter.GetInstance(pdfDoc, fs);
        pdfDoc.Open();

        if (dt.Rows.Count != 0)
        {
            for (int j = 0; j < dt.Rows.Count; j++)
            {
                // The query already keeps only rows with IsIncludeInMailings = 1, so every
                // returned row passes this check.
                if (Convert.ToBoolean(dt.Rows[j]["IsIncludeInMailings"]) == true)
                {
                    string firstLastName = dt.Rows[j]["FirstName"].ToString() + " " + dt.Rows[j]["LastName"].ToString();
                    dt_address = dt.Rows[j]["Address"].ToString();
                    dt_city = dt.Rows[j]["City"].ToString();
                    dt_state = dt.Rows[j]["State"].ToString();
                    dt_zip = dt.Rows[j]["Zip"].ToString();
                    dt_email = dt.Rows[j]["Email"].ToString();

                    // Body text is 10 pt with 12 pt spacer lines (1.2 × 10). The heading is 12 pt
                    // bold. Each "\n" paragraph adds one blank line of that height.
                    Font headerFont = FontFactory.GetFont("Times-Roman", 12, Font.BOLD);
                    float font_size = 10;
                    float linespace = 1.20f * font_size;
                    float multiplyHeight = 1.2f;
                    Font normalFont = FontFactory.GetFont("Times-Roman", font_size, Font.NORMAL);
                    Paragraph aHeader = new Paragraph(from_title, headerFont);
                    aHeader.Alignment = Element.ALIGN_CENTER;
                    aHeader.MultipliedLeading = multiplyHeight;
                    pdfDoc.Add(aHeader);
                    pdfDoc.Add(new Paragraph(linespace, "\n"));

                    //LEFT ADDRESS (BUILDING ADDRESS)
                    Paragraph aLeftAddress = new Paragraph(left_name, normalFont);
                    aLeftAddress.Alignment = Element.ALIGN_CENTER;
                    aLeftAddress.MultipliedLeading = multiplyHeight;
                    pdfDoc.Add(aLeftAddress);
                    Paragraph aLeftAddress2 = new Paragraph(left_addr, normalFont);
                    aLeftAddress2.Alignment = Element.ALIGN_CENTER;
                    aLeftAddress2.MultipliedLeading = multiplyHeight;
                    pdfDoc.Add(aLeftAddress2);
                    Paragraph aLeftAddress3 = new Paragraph(left_addr1_2, normalFont);
                    aLeftAddress3.Alignment = Element.ALIGN_CENTER;
                    aLeftAddress3.MultipliedLeading = multiplyHeight;
                    pdfDoc.Add(aLeftAddress3);
                    pdfDoc.Add(new Paragraph(linespace, "\n"));

                    //RIGHT DATE
                    Paragraph aRightDate = new Paragraph(right_date, normalFont);
                    aRightDate.Alignment = Element.ALIGN_RIGHT;
                    pdfDoc.Add(aRightDate);

                    pdfDoc.Add(new Paragraph(linespace, "\n"));

                    //DT USER NAME
                    Paragraph aUserName = new Paragraph(firstLastName, normalFont);
                    aUserName.Alignment = Element.ALIGN_LEFT;
                    aUserName.MultipliedLeading = multiplyHeight;
                    // Sets the space above the recipient block from the current cursor height, so
                    // the name lands near y = 605 points however tall the heading block was. For
                    // example, a cursor at 700 gives 95 points of spacing. A cursor already below
                    // 605 gives a negative value.
                    aUserName.SpacingBefore = pdfWriter.GetVerticalPosition(false) - 605;
                    aUserName.IndentationLeft = 30;
                    pdfDoc.Add(aUserName);

                    //DT ADDRESS
                    Paragraph aADDress = new Paragraph(dt_address, normalFont);
                    aADDress.Alignment = Element.ALIGN_LEFT;
                    aADDress.MultipliedLeading = multiplyHeight;
                    aADDress.IndentationLeft = 30;
                    pdfDoc.Add(aADDress);

                    //DT CITY STATE ZIP
                    Paragraph aCityStateZip = new Paragraph(dt_city + " " + dt_state + " " + dt_zip, normalFont);
                    aCityStateZip.Alignment = Element.ALIGN_LEFT;
                    aCityStateZip.MultipliedLeading = multiplyHeight;
                    aCityStateZip.IndentationLeft = 30;
                    pdfDoc.Add(aCityStateZip);

                    // DT EMAIL
                    Paragraph aEmail = new Paragraph(dt_email, normalFont);
                    aEmail.Alignment = Element.ALIGN_LEFT;
                    aEmail.MultipliedLeading = multiplyHeight;
                    aEmail.IndentationLeft = 30;
                    pdfDoc.Add(aEmail);

                    pdfDoc.Add(new Paragraph(linespace, "\n"));

                    Paragraph first_line = new Paragraph(first_line_body, normalFont);
                    first_line.Alignment = Element.ALIGN_LEFT;
                    first_line.MultipliedLeading = multiplyHeight;
                    pdfDoc.Add(first_line);

                    pdfDoc.Add(new Paragraph(linespace, "\n"));

                    Paragraph aBodyArea = new Paragraph(body_area, normalFont);
                    aBodyArea.Alignment = Element.ALIGN_LEFT;
                    aBodyArea.MultipliedLeading = multiplyHeight;
                    pdfDoc.Add(aBodyArea);

                    pdfDoc.Add(new Paragraph(linespace, "\n"));

                    Paragraph aLastLine = new Paragraph(last_line_body, normalFont);
                    aLastLine.Alignment = Element.ALIGN_LEFT;
                    aLastLine.MultipliedLeading = multiplyHeight;
                    pdfDoc.Add(aLastLine);

                    // The closing block prints the signer's name, title, hyphenated phone and
                    // email, each on its own line.
                    Paragraph aName = new Paragraph(sign_name, normalFont);
                    aName.Alignment = Element.ALIGN_LEFT;
                    aName.MultipliedLeading = multiplyHeight;
                    pdfDoc.Add(aName);

                    Paragraph aTitle = new Paragraph(title, normalFont);
                    aTitle.Alignment = Element.ALIGN_LEFT;
                    aTitle.MultipliedLeading = multiplyHeight;
                    pdfDoc.Add(aTitle);

                    Paragraph aPhone = new Paragraph(phone_num_temp, normalFont);
                    aPhone.Alignment = Element.ALIGN_LEFT;
                    aPhone.MultipliedLeading = multiplyHeight;
                    pdfDoc.Add(aPhone);

                    Paragraph aEmails = new Paragraph(email, normalFont);
                    aEmails.Alignment = Element.ALIGN_LEFT;
                    aEmails.MultipliedLeading = multiplyHeight;
                    pdfDoc.Add(aEmails);

                    // When the query returned two or more contacts, a page break follows each
                    // letter so every recipient starts on a fresh page. A single contact gets no
                    // break.
                    if (dt.Rows.Count > 1)
                    {
                        pdfDoc.NewPage();
                    }
                }
            }
            // Closing finishes writing the PDF through the PdfWriter into the temp file stream.
            // The file must be complete before it is sent below.
            pdfDoc.Close();

            FileInfo file = new FileInfo(tempFile);

            // Clears any buffered page output so the response holds only the PDF. It then sends
            // the file as an attachment, deletes the temp file after the flush, and ends the
            // response so no page markup follows.
            Response.Clear();
            Response.AppendHeader("content-disposition", "attachment;filename=" + pdf_name);
            Response.ContentType = "application/pdf";
            Response.WriteFile(file.FullName);
            Response.Flush();
            file.Delete();
            Response.End();
        }
        else
        {
            // Registers a JavaScript alert that runs when the page returns, telling the user that
            // no contacts are attached.
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(Page, typeof(System.Web.UI.WebControls.ContentPlaceHolder), "NoMatchScript", "<script language='javascript'>alert('No contacts currently attached to this child.'); </script>", false);

            float multiplyHeight = 1.2f;
            // iText will not close a document that has no pages. A single "." paragraph is added
            // so Close succeeds before the unused temp file is deleted.
            pdfDoc.Add(new Paragraph(multiplyHeight, "."));
            pdfDoc.Close();
            FileInfo file = new FileInfo(tempFile);
            file.Delete();
        }
    }

    /// <summary>
    /// Gives each dropdown item a background color based on its own text, then colors the closed
    /// dropdown to match the grade passed in. "All Active" and "All Inactive" each get a distinct
    /// color, and every other value gets white.
    /// </summary>
    protected void ChangeGradeDropdownColor(string grade)
    {
        // Change Colors of Dropdown according to teachers grade levels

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
    /// Returns the terms whose start and end dates span today, formatting both dates as mm/dd/yyyy.
    /// It skips term codes 1 and 17 and sorts by code, highest first. The join with Static_Terms
    /// keeps only codes present in that table. Today's date is built as m/d/yyyy and converted by
    /// ReformatDateForMySQL before it is compared.
    /// </summary>
    protected DataTable GetCurrentTermInfo()
    {
        string tableToQuery = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_TermDates");
        string tableToQuery1 = "Static_Terms";
        string todayStr = (DateTime.Now.Date.Month + "/" + DateTime.Now.Date.Day + "/" + DateTime.Now.Date.Year);

        return DataAccess.RunSqlQuerywithDataTable("SELECT td.TermCode AS CurrentTermCode " +
        ", DATE_FORMAT(td.StartDate, '%m/%d/%Y') AS CurrentTermStartDate , DATE_FORMAT(td.EndDate, '%m/%d/%Y') AS CurrentTermEndDate" +
        " FROM " + tableToQuery + " td" +
        " JOIN " + tableToQuery1 + " s" +
        " ON td.TermCode = s.TermCode" +
        " WHERE td.StartDate <= '" + Common_thread_safe.ReformatDateForMySQL(todayStr) + "' AND td.EndDate >= '" +
        Common_thread_safe.ReformatDateForMySQL(todayStr) + "' AND td.TermCode NOT IN (1,17) ORDER BY td.TermCode DESC;");
    }

    /// <summary>
    /// Maps a term code to a fixed comma-separated string of term codes. Codes 2 to 16 each return
    /// a list that holds the code itself plus 1 and 17. Code 35 returns only "35". Any code not
    /// listed, such as 18 or 0, falls through and returns an empty string.
    /// </summary>
    protected string GetCurrentTermList(int current_term_code)
    {
        string return_val = "";
        switch (current_term_code)
        {
            case 1:
            case 17:
                return_val = "1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17"; // full year
                break;
            case 2:
                // For code 2 the result is "1,2,4,5,8,9,11,12,13,17".
                return_val = "1,2,4,5,8,9,11,12,13,17";
                break;
            case 3:
                return_val = "1,3,6,7,9,10,14,15,16,17";
                break;
            case 4:
                return_val = "1,2,4,8,11,12,17";
                break;
            case 5:
                return_val = "1,2,5,8,9,12,13,17";
                break;
            case 6:
                return_val = "1,3,6,9,10,14,15,17";
                break;
            case 7:
                return_val = "1,3,7,10,15,16,17";
                break;
            case 8:
                return_val = "1,2,4,5,8,11,12,17";
                break;
            case 9:
                return_val = "1,2,3,5,6,9,13,14,17";
                break;
            case 10:
                return_val = "1,3,6,7,10,15,16,17";
                break;
            case 11:
                return_val = "1,2,4,8,11,17";
                break;
            case 12:
                return_val = "1,2,4,5,8,12,17";
                break;
            case 13:
                return_val = "1,2,5,9,13,17";
                break;
            case 14:
                return_val = "1,3,6,9,14,17";
                break;
            case 15:
                return_val = "1,3,6,7,10,15,17";
                break;
            case 16:
                return_val = "1,3,7,10,16,17";
                break;
            // Code 35 is the only case whose list excludes 1 and 17.
            case 35:
                return_val = "35";
                break;
        }

        return return_val;
    }

    /// <summary>
    /// Emails the users listed in the admin setting AlertDisciplineEmails about a discipline record
    /// for the given StuRefNum, then writes a communication log entry recording the send status.
    /// Nothing is sent when the admin sender address is missing or invalid, when the setting is
    /// empty, or when no matching user or student row is found. Any exception is written to the
    /// general error log and swallowed, so the caller never sees a failure.
    /// </summary>
    protected void EmailOfficeUsers(string StuRefNum,
                                        string Referred_By,
                                        string Date,
                                        string Time,
                                        string Problem_Behavior,
                                        string Incident_Location,
                                        string comment,
                                        int sequenceId)
    {
        string privsTable = "privs";
        string tableToQuery = SqlTableDefinitions.GetAYearTablename("Students");

        try
        {
            DataTable dt = PrireTia.Common.LoadAdminSettings();
            // Reads only the first row of the admin settings.
            if (dt.Rows[0]["SendFromEmailAddress"] != DBNull.Value)
            {
                string fromEmail = dt.Rows[0]["SendFromEmailAddress"].ToString();

                if (Common_thread_safe.IsValidEmailAddress(fromEmail))
                {
                    // Requires a CurrentUserSettings object in the session. Its UserID is left out
                    // of the recipients, and its email address becomes the reply-to.
                    CurrentUserSettings cus = (CurrentUserSettings)Session["currUserObject"];
                    string theUserName = cus.UserName;
                    int currUserID = cus.UserID;

                    // This value is placed unquoted inside IN (...) below, so it has to be a
                    // comma-separated list of RecordNum values.
                    string alertDisciplineEmails = dt.Rows[0]["AlertDisciplineEmails"].ToString();

                    if (!string.IsNullOrEmpty(alertDisciplineEmails))
                    {
                        // only get priv emails from users in this particular building
                        Int16 buildingIndexForUserTable = Convert.ToInt16(Convert.ToInt16(Session["buildingIndex"]) + 1);
                        // Builds the building's privilege column name. For example, buildingIndex
                        // 0 becomes 1 and gives "PrivBldg01_Discipline".
                        string priv_detail_string = "PrivBldg" + String.Format("{0:00}", buildingIndexForUserTable) + "_Discipline";

                        // Keeps the listed users who have a non-blank email, whose privilege
                        // column for this building is not '3', and who are not the current user,
                        // sorted by Username.
                        DataTable dt1 = DataAccess.RunSqlQuerywithDataTable("SELECT RecordNum, Username, EmailAddress, " + priv_detail_string + " FROM " + privsTable + " " +
                            "WHERE RecordNum IN (" + alertDisciplineEmails + ") AND EmailAddress <> '' AND " +
                            priv_detail_string + " <> '" + 3 + "'" +
                            " AND RecordNum <> " + currUserID + " ORDER BY Username;");

                        if (dt1.Rows.Count > 0)
                        {
                            MailMessage mail = new MailMessage();
                            foreach (DataRow drow in dt1.Rows)
                            {
                                // Addresses that fail IsValidEmailAddress are silently skipped
                                // rather than stopping the send.
                                if (Common_thread_safe.IsValidEmailAddress(drow["EmailAddress"].ToString().Trim()))
                                {
                                    mail.To.Add(drow["EmailAddress"].ToString().Trim());
                                }
                            }

                            DataTable dt2 = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum , StudentID , LastName , FirstName , CONCAT(FirstName, ' ', LastName) AS FirstLast FROM " + tableToQuery + " " +
                                "WHERE StuRefNum = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(StuRefNum) + "';");

                            if (dt2.Rows.Count > 0)
                            {
                                string worker_name = dt2.Rows[0]["FirstLast"].ToString();
                                string student_id = dt2.Rows[0]["StudentID"].ToString();

                                string siteRootForApp = PrireTia.ServerUtils.GetSiteRoot(Context);
                                // Links back to this page with the student's StudentID and the
                                // record's sequenceId as RecordID, so the recipient can open that
                                // record.
                                string appUrl = siteRootForApp + "/ZENRETIX/Discipline_Edit_Student_Records_KS.aspx?StudentID=" + student_id + "&RecordID=" + sequenceId;

                                mail.Subject = "A New Discipline Record Was Submitted For " + worker_name;

                                // The body is an HTML table of the incident fields. Newlines in
                                // the comment become <br> tags so its line breaks survive in the
                                // HTML body.
                                string html_content = "<Table><tr><td>" + worker_name + "</td><td></td></tr><tr><td><b>Date/Time</b></td><td>" + Date + " " + Time + "</td></tr><tr><td><b>Referred By:</b></td><td>" + Referred_By + "</td></tr><tr><td><b>Problem Behavior:</b></td><td>" + Problem_Behavior + "</td></tr><tr><td><b>Incident Location:</b></td><td>" + Incident_Location + "</td></tr></table><b>Comment:</b><br>" + comment.Replace("\n", "<br>") + "<br><br><a href='" + appUrl + "'>Click to View</a>";

                                mail.Body = html_content;
                                mail.IsBodyHtml = true;

                                string fromEmailAddress = System.Convert.ToString(cus.EmailAddress);

                                // A reply-to is added only when the current user's own address is
                                // valid. Otherwise replies go to the From address.
                                if (Common_thread_safe.IsValidEmailAddress(fromEmailAddress))
                                {
                                    mail.ReplyToList.Add(fromEmailAddress);
                                }

                                mail.From = new MailAddress(fromEmail);
                                mail.Priority = MailPriority.Normal;

                                // A session year Y becomes the string "Y-Y+1", used to label the
                                // log entry.
                                string schoolYearStr = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]).ToString() + "-" + (Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString();

                                string buildingNum = Lic_Specs.CurrentBuildingSpecs().lic_Number;
                                string buildingName = Lic_Specs.CurrentBuildingSpecs().lic_Name;

                                string send_result = "";
                                string return_status = "";
                                // SendEmail reports success through its return value. On failure,
                                // its error text comes back through send_result and is recorded in
                                // the status.
                                if (PrireTia.Common.SendEmail(mail, ref send_result))
                                {
                                    return_status = "Email Success";
                                }
                                else
                                {
                                    return_status = "Email Error:  " + send_result;
                                }

                                // The log entry is an HTML table with the school year, building
                                // name and number, sending user, sender address, subject, full
                                // body and send status.
                                string write_text_stat = "<table><tr><td><b>" + schoolYearStr + " " + buildingName + "(" + buildingNum + ") Discipline Record Email sent by user: </b>" + theUserName + ". </td></tr><tr><td><b>From:  </b>" + fromEmail + "</td></tr><tr><td><b>Reply To Address:  </b>" + fromEmail + "</td></tr><tr><td><b>Subject:  </b>" + mail.Subject + "</td></tr><tr><td><b>Body:  </b>" + html_content + "</td></tr><tr><td><b>Status:  </b>" + return_status + "</td></tr></table>";
                                // Building numbers are left-padded to three digits, so "7" is
                                // logged as "007".
                                SqlGenericFunctions.WriteToExternalCommunicationDetailLogTable(Convert.ToInt16(1), buildingNum.PadLeft(3, '0'), schoolYearStr, write_text_stat, Convert.ToInt16(6), theUserName);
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
    /// Reloads the combo's items for the typed text each time the combo requests items. It asks for
    /// 150 rows, but LoadTeachers raises this to 500 when the text is empty. The referred-by
    /// textbox is disabled while the list is in use.
    /// </summary>
    protected void wc_teachers_itemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        short howMany = 150;
        string limit = "LIMIT " + howMany.ToString();

        DataTable dt;
        dt = LoadTeachers(limit, Common_thread_safe.StringCleaner(e.Text));
        RadComboBox wc_teachers = (RadComboBox)sender;
        // The display text and the value are both the Teacher column, so the selected value is the
        // text copied into the textbox.
        wc_teachers.DataTextField = "Teacher";
        wc_teachers.DataValueField = "Teacher";
        wc_teachers.DataSource = dt;
        wc_teachers.DataBind();
        TextBox theTextBox = (TextBox)wc_teachers.Parent.FindControl("txt_referred_by");
        theTextBox.Enabled = false;
        update_panel_incident_detail.Update();
    }

    /// <summary>
    /// A non-empty selection is copied into txt_referred_by, which is then greyed and locked.
    /// Clearing the selection unlocks the textbox, turns it white and empties it so a name can be
    /// typed by hand.
    /// </summary>
    protected void wc_teachers_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        RadComboBox wc_teachers = (RadComboBox)sender;
        TextBox theTextBox = (TextBox)wc_teachers.Parent.FindControl("txt_referred_by");
        string sc_val = wc_teachers.SelectedValue;
        if (!String.IsNullOrEmpty(sc_val))
        {
            theTextBox.Text = sc_val;
            theTextBox.BackColor = System.Drawing.Color.LightGray;
            theTextBox.Enabled = false;
            update_panel_incident_detail.Update();
        }
        else
        {
            theTextBox.Enabled = true;
            theTextBox.BackColor = System.Drawing.Color.White;
            theTextBox.Text = "";
            theTextBox.ReadOnly = false;
        }

        // Runs on both paths, so a non-empty selection triggers the panel update twice.
        update_panel_incident_detail.Update();
    }

    /// <summary>
    /// Searches the year's teacher table, leaving out TeacherNumber 0. An exact match on Teacher,
    /// FirstName, LastName or TeacherNumber is UNIONed with a contains match on the same fields.
    /// UNION removes rows found by both halves. The final ORDER BY TeacherNumber sorts the combined
    /// result, so exact matches are not placed first.
    /// </summary>
    protected DataTable LoadTeachers(string limit, string filterString)
    {
        // Sets the row cap. An empty filter with a caller limit becomes "LIMIT 500", for example
        // "LIMIT 150" becomes 500. An empty filter with no limit becomes "LIMIT 100000". A
        // non-empty filter keeps whatever limit was passed, including none.
        if (filterString.Length == 0 && limit.Length > 0)
        {
            limit = "LIMIT 500";
        }
        else if (filterString.Length == 0 && limit.Length == 0)
        {
            limit = "LIMIT 100000";
        }
        filterString = Common_thread_safe.StringCleaner(filterString);

        // With an empty filter both patterns become '%%' and '', so the contains half returns
        // every non-zero teacher up to the limit.
        string filterString0 = "AND (tchr.Teacher LIKE '%" + filterString + "%' OR tchr.FirstName LIKE '%" + filterString + "%' OR tchr.LastName LIKE '%" + filterString + "%' OR tchr.TeacherNumber LIKE '%" + filterString + "%') ";
        string filterString1 = "AND (tchr.Teacher LIKE '" + filterString + "' OR tchr.FirstName LIKE '" + filterString + "' OR tchr.LastName LIKE '" + filterString + "' OR tchr.TeacherNumber LIKE '" + filterString + "') ";
        string tablename = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string tableToQuery1 = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers_Buildings");

        return DataAccess.RunSqlQuerywithDataTable("SELECT tchr.TeacherNumber, tchr.Teacher, tchr.FirstName, tchr.LastName FROM " + tablename + " tchr LEFT JOIN " + tableToQuery1 + " tb ON tchr.TeacherNumber = tb.TeacherNumber " +
             "WHERE tchr.TeacherNumber <> 0 " + filterString1 + "UNION " +
             "SELECT tchr.TeacherNumber, tchr.Teacher, tchr.FirstName, tchr.LastName FROM " + tablename + " tchr LEFT JOIN " + tableToQuery1 + " tb ON tchr.TeacherNumber = tb.TeacherNumber " +
             "WHERE tchr.TeacherNumber <> 0 " + filterString0 +
             "ORDER BY TeacherNumber " + limit + ";");
    }

    /// <summary>
    /// Passes the click straight to Send_Email_Full, ignoring the sender and event arguments.
    /// </summary>
    protected void btn_email_Click(object sender, EventArgs e)
    {
        Send_Email_Full();
    }
}
