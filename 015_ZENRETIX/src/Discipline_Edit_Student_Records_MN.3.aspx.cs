/*
 * Builds and delivers a parent notification letter about a student's discipline incident. It also
 * emails office users about a new discipline record and runs a teacher lookup for the referred-by
 * field. The button handlers call refreshFormalBody, which clears txt_body and lets
 * get_BodyParagraph write it again from the student's row and the incident form. The print handler
 * then reads txt_body back, so any edits made in that box are what end up in the PDF. The PDF
 * holds one letter for each mailing contact. Smaller helpers colour the grade dropdown, look up
 * current terms, map term codes to lists and pick one of two email paths.
 */
using PrireTia;
using GalmeNia;
using TelmeLio;
using TelveRen;
using MySql.Data.MySqlClient;
using SDKUtils;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net.Mail;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using Document = iTextSharp.text.Document;
using Element = iTextSharp.text.Element;
using Font = iTextSharp.text.Font;
using Paragraph = iTextSharp.text.Paragraph;
using PdfWriter = iTextSharp.text.pdf.PdfWriter;

public partial class Discipline_Edit_Student_Records_MN : System.Web.UI.Page
{
    /// <summary>
    /// Writes the parent letter text into txt_body from the student's row and the incident fields
    /// in fv_main, then updates up_office_info so the partial-postback panel shows it. It does
    /// nothing when no student id is shown. It reads Rows[0] without a count check, so it assumes
    /// the student query returns at least one row.
    /// </summary>
    protected void get_BodyParagraph()
    {
        string StuTableName = SqlTableDefinitions.GetAYearTablename("Students");
        string studentid = lbl_student_id_data.Text;
        if (studentid != "")
        {
            //Retrieve the current student record
            string CurrEnrollQuery = "SELECT * FROM " + StuTableName + " WHERE StudentID = '" + MySqlHelper.EscapeString(studentid) + "'";
            // The id is escaped with MySqlHelper.EscapeString and placed inside quotes, so
            // StudentID is matched as a string value.
            DataTable CurrEnrollTable = DataAccess.RunSqlQuerywithDataTable(CurrEnrollQuery);
            string stu_ref_num = CurrEnrollTable.Rows[0]["StuRefNum"].ToString();
            string FirstName = CurrEnrollTable.Rows[0]["FirstName"].ToString();
            string LastName = CurrEnrollTable.Rows[0]["LastName"].ToString();
            string StudentName = FirstName + " " + LastName;
            string gender = CurrEnrollTable.Rows[0]["Gender"].ToString();


            // Each field is looked up in the FormView's current template. If a control is not in
            // that template, FindControl returns null and the field stays an empty string. An
            // empty string is not the "Not Specified" sentinel, so the sentence logic below treats
            // it as a real choice. For drop-downs, SelectedItem.ToString() gives the item's
            // visible text, not its value.
            TextBox txt_date = (TextBox)fv_main.FindControl("txt_date");
            string incident_date = "";
            if (txt_date != null)
            {
                incident_date = txt_date.Text;
            }
            DropDownList ddl_incident_location = (DropDownList)fv_main.FindControl("ddl_incident_location");
            string incident_location = "";
            if (ddl_incident_location != null)
            {
                incident_location = ddl_incident_location.SelectedItem.ToString();
            }
            DropDownList ddl_problem_behavior = (DropDownList)fv_main.FindControl("ddl_problem_behavior");
            string problem_behavior = "";
            if (ddl_problem_behavior != null)
            {
                problem_behavior = ddl_problem_behavior.SelectedItem.ToString();
            }
            DropDownList ddl_action1 = (DropDownList)fv_main.FindControl("ddl_action1");
            string action1 = "";
            if (ddl_action1 != null)
            {
                action1 = ddl_action1.SelectedItem.ToString();
            }
            DropDownList ddl_action2 = (DropDownList)fv_main.FindControl("ddl_action2");
            string action2 = "";
            if (ddl_action2 != null)
            {
                action2 = ddl_action2.SelectedItem.ToString();
            }
            TextBox txt_removal_length = (TextBox)fv_main.FindControl("txt_removal_length");
            string removal_length = "";
            if (txt_removal_length != null)
            {
                removal_length = txt_removal_length.Text;
            }
            TextBox txt_removal_date = (TextBox)fv_main.FindControl("txt_removal_date");
            string removal_date = "";
            if (txt_removal_date != null)
            {
                removal_date = txt_removal_date.Text;
            }
            DropDownList ddl_instructional_format = (DropDownList)fv_main.FindControl("ddl_instructional_format");
            string instruction = "";
            if (ddl_instructional_format != null)
            {
                instruction = ddl_instructional_format.SelectedItem.ToString();
            }
            TextBox txt_comment1 = (TextBox)fv_main.FindControl("txt_comment1");
            string comment = "";
            // A comment that is only whitespace counts as absent. A real comment gets a leading
            // hyphen, e.g. "Late again" becomes "-Late again".
            if (txt_comment1 != null && !string.IsNullOrWhiteSpace(txt_comment1.Text))
            {
                comment = "-" + txt_comment1.Text;
            }
            // All three gender branches assign the same word, so the letter reads "your child" for
            // F, M and any other value.
            string child = "";
            if (gender == "F")
            {
                child = "child";
            }
            else if (gender == "M")
            {
                child = "child";
            }
            else
            {
                child = "child";
            }
            string end_sentence = "";
            // The second action only appears as an " and ..." tail on the consequence sentence.
            // When it is "Not Specified", the sentence simply ends with a period. Example: action1
            // "Detention" with action2 "Not Specified" gives " The consequence for this violation
            // is Detention."
            if (action2 != "Not Specified")
            {
                end_sentence = " and " + action2 + ".";
            }
            else
            {
                end_sentence = ".";
            }
            string inc_location = "";
            // A "Not Specified" location drops the location clause, so the behaviour phrase runs
            // straight into the instruction part.
            if (incident_location != "Not Specified")
            {
                inc_location = " which happened in the " + incident_location;
            }
            else
            {
                inc_location = "";
            }
            string consequence = "";
            // When the first action is "Not Specified", the whole consequence sentence is left
            // out, including any second action.
            if (action1 != "Not Specified")
            {
                consequence = " The consequence for this violation is " + action1 + end_sentence;
            }
            else
            {
                consequence = "";
            }
            string inc_instruction = "";
            // The instruction format is lower-cased to fit mid-sentence, e.g. "Small Group"
            // becomes " during small group.". "Not Applicable" leaves only the period. Either way,
            // this piece ends the opening sentence.
            if (instruction != "Not Applicable")
            {
                string lower_instruction = instruction.ToLower();
                inc_instruction = " during " + lower_instruction + ".";
            }
            else
            {
                inc_instruction = ".";
            }
            string inc_removal = "";
            // The removal sentence appears only for a non-empty length other than "0". A length of
            // "3" with removal date D gives " Because of this, your child will be removed from
            // school for 3 day(s) which will officially take effect on D." The length is used
            // exactly as typed, so "00" still produces the sentence.
            if ((removal_length != "0") && (removal_length != ""))
            {
                inc_removal = " Because of this, your " + child + " will be removed from school for " + removal_length + " day(s) which will officially take effect on " + removal_date + ".";
            }
            // problem_behavior is overwritten with the finished phrase, so the raw dropdown text
            // is no longer available after this point.
            if (problem_behavior != "Not Specified")
            {
                problem_behavior = " was caught participating in " + problem_behavior;
            }
            else
            {
                problem_behavior = " was caught causing issues";
            }
            // Example: behaviour "Fighting", location "Gym" and instruction "Not Applicable" give
            // "This letter is to inform you that on <date>, your child <name> was caught
            // participating in Fighting which happened in the Gym."
            string problem = "This letter is to inform you that on " + incident_date + ", your " + child + " " + StudentName + problem_behavior + inc_location + inc_instruction;
            string question = " If you have any questions about the situation, please call me at the number below and I may be able to clarify.";
            string StringVariable = Environment.NewLine;
            // The office comment block is set off from the letter by a blank line: two newlines,
            // the heading, one newline, then the hyphen-prefixed comment.
            string comment_from_office = "";
            if (comment != "")
            {
                string lineone = "Comments from the office: ";
                comment_from_office = comment_from_office + StringVariable + StringVariable;
                comment_from_office += lineone;
                comment_from_office += StringVariable;
                comment_from_office += comment;
            }



            string body;
            // The order of the pieces fixes the letter's reading order: incident, consequence,
            // removal, the call-me line, then office comments. Whatever the user later types into
            // txt_body stays until the next refresh overwrites it.
            body = problem + consequence + inc_removal + question + comment_from_office;
            txt_body.Text = body;
            up_office_info.Update();
        }


    }
    /// <summary>
    /// One click handler is shared by the buttons that rebuild the letter. Only the button with ID
    /// btn_update sets hdn_is_finished to "1" and the working flag to "true". Any other button sets
    /// the working flag to "false" and leaves hdn_is_finished unchanged. The hard cast throws when
    /// sender is not a Button, so the null check only covers a null sender.
    /// </summary>
    protected void btn_refresh_body(object sender, System.EventArgs e)
    {
        Button btn = (Button)sender;
        if (btn != null)
        {
            if (btn.ID == "btn_update")
            {
                hdn_is_finished.Value = "1";
                hdn_lbox_working_in.Value = "true";
            }
            else
            {
                hdn_lbox_working_in.Value = "false";
            }

        }

        refreshFormalBody();
    }
    /// <summary>
    /// Clearing first matters when get_BodyParagraph finds no student id and returns without
    /// writing: the box ends up empty instead of keeping the previous letter.
    /// </summary>
    protected void refreshFormalBody()
    {

        txt_body.Text = "";
        get_BodyParagraph();
        return;
    }
    /// <summary>
    /// Produces the letter as a downloadable PDF, one page per mailing contact of the current
    /// student. It uses the signature fields and the body text currently in txt_body. The signature
    /// fields are saved as preferences before the PDF is built, so they are stored even when no
    /// contact is found.
    /// </summary>
    protected void btn_print_formal_doc(object sender, System.EventArgs e)
    {


        string SchoolTableName = "Contacts";
        string StuTableName = SqlTableDefinitions.GetAYearTablename("Students");
        string StuContTableName = "StuContactRef";
        int schoolsp_year = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);

        // Name, street, city and zip come from the current building, but the state comes from
        // building index 0.
        string SchoolName = Lic_Specs.CurrentBuildingSpecs().lic_Name;
        string SchoolStreet = Lic_Specs.CurrentBuildingSpecs().lic_Address;
        string SchoolCity = Lic_Specs.CurrentBuildingSpecs().lic_City + ", " + Lic_Specs.GetABuildingSpecsByIndex(0).lic_State + "  " + Lic_Specs.CurrentBuildingSpecs().lic_Zip;


        string SchoolPhone = Lic_Specs.GetABuildingSpecsByIndex(0).lic_Mailing_PhoneNumber;

        // Month and day have no zero padding; they print as one or two digits in month/day/year
        // order.
        string date = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();
        string letter_header = "PARENT/GUARDIAN NOTIFICATION LETTER FOR DISCIPLINED STUDENT";
        string salutation = "Dear Parent/Guardian:";

        string principle_name = txt_sign_name.Text;
        string office_email = txt_email.Text;
        string office_phone = txt_phone_number.Text;
        string title = txt_title.Text;

        string phoneFormatted = office_phone;
        // Only a phone of exactly 10 characters is regrouped 3-3-4, e.g. "0123456789" becomes
        // "012-345-6789". Any other length, including text that already has dashes, prints as
        // typed.
        if (office_phone.Length == 10)
        {
            string firstPart = office_phone.Substring(0, 3);
            string secondPart = office_phone.Substring(3, 3);
            string thirdPart = office_phone.Substring(6, 4);
            phoneFormatted = firstPart + "-" + secondPart + "-" + thirdPart;
        }
        // The cleaned copies go only to the saved preferences. The PDF prints the raw name, title
        // and email, plus the formatted phone.
        string principleCleaned = Common_thread_safe.StringCleaner(principle_name);
        string office_email_cleaned = Common_thread_safe.StringCleaner(office_email);
        string office_phone_cleaned = Common_thread_safe.StringCleaner(office_phone);
        string title_cleaned = Common_thread_safe.StringCleaner(title);

        Common.SavePreference("Principal_Name", principleCleaned);
        Common.SavePreference("Office_Email", office_email_cleaned);
        Common.SavePreference("Office_Phone", office_phone_cleaned);
        Common.SavePreference("Title", title_cleaned);

        string thanks = "Sincerely,";
        string body = txt_body.Text;
        string DownloadFileName = "DisciplineLetter.pdf";
        string currid = lbl_student_id_data.Text;

        //Retrieve the student reference number of building dynamically
        string CurrRefQuery = "SELECT * FROM " + StuTableName + " WHERE StudentID = '" + MySqlHelper.EscapeString(currid) + "'";
        DataTable CurrRefTable = DataAccess.RunSqlQuerywithDataTable(CurrRefQuery);
        // Rows[0] assumes the student id resolves to a row; otherwise this throws before any PDF
        // work starts.
        string curr_stu_ref = CurrRefTable.Rows[0]["StuRefNum"].ToString();

        // Selects StuContactRef rows for this student that are flagged for mailings, marked used
        // and have RecordType 1, joined to Contacts for name and address. Each returned row
        // becomes one letter.
        DataTable primaryStudentContactsDataTable = DataAccess.RunSqlQuerywithDataTable("SELECT scr2.StuRefNum, scr2.FamilyNumber, scr2.IsIncludeInMailings, scr2.RecordType, scr2.IsUsed, c.* FROM " + StuTableName + " s2 JOIN " + StuContTableName + " scr2 ON s2.StuRefNum = scr2.StuRefNum JOIN " + SchoolTableName + " c ON scr2.FamRefNum = c.FamRefNum WHERE scr2.IsIncludeInMailings = 1 AND scr2.RecordType = 1 AND scr2.IsUsed = 1 AND s2.StuRefNum = '" + MySqlHelper.EscapeString(curr_stu_ref) + "';");
        string address = "";
        string city = "";
        string state = "";
        string zip = "";
        string email = "";

        // GetTempFileName creates an empty file, and the FileStream reopens it with
        // FileMode.Create. PdfWriter writes into that stream while the document is open.
        Document document = new Document(iTextSharp.text.PageSize.LETTER);

        string path = System.IO.Path.GetTempFileName();

        FileStream fs = new FileStream(path, FileMode.Create);


        PdfWriter writer = PdfWriter.GetInstance(document, fs);
        document.Open();
        // With no contacts the document is still open but receives no letter; the else branch
        // handles that case.
        if (primaryStudentContactsDataTable.Rows.Count != 0)
        {

            for (int i = 0; i < primaryStudentContactsDataTable.Rows.Count; i++)
            {
                if ((Convert.ToBoolean(primaryStudentContactsDataTable.Rows[i]["IsIncludeInMailings"])))
                {
                    // The recipient fields are overwritten on each pass, so each letter carries
                    // only its own contact's name, address and email.
                    string firstname = primaryStudentContactsDataTable.Rows[i]["FirstName"].ToString();
                    string lastname = primaryStudentContactsDataTable.Rows[i]["LastName"].ToString();
                    string name = firstname + " " + lastname;
                    address = primaryStudentContactsDataTable.Rows[i]["Address"].ToString();
                    city = primaryStudentContactsDataTable.Rows[i]["City"].ToString();
                    state = primaryStudentContactsDataTable.Rows[i]["State"].ToString();
                    zip = primaryStudentContactsDataTable.Rows[i]["Zip"].ToString();
                    email = primaryStudentContactsDataTable.Rows[i]["Email"].ToString();
                    // Fonts and spacing are recreated for each contact: the title is 12pt bold and
                    // all other text 10pt normal. spacing = 10 × 1.2 = 12 points and is used as
                    // the leading of the blank "\n" paragraphs that separate blocks.
                    // MultipliedLeading 1.2 sets each text line to 1.2 times its font size.
                    iTextSharp.text.Font keyFont = iTextSharp.text.FontFactory.GetFont("Times-Roman", 12, Font.BOLD);
                    float font_size = 10;

                    float spacing = font_size * 1.2f; //Changes the spacing between lines
                    float leading_size = 1.2f; //Also increases spacing between lines

                    iTextSharp.text.Font keyTextFont = iTextSharp.text.FontFactory.GetFont("Times-Roman", font_size, Font.NORMAL);
                    Paragraph letter_title = new Paragraph(letter_header, keyFont);
                    letter_title.Alignment = Element.ALIGN_CENTER;
                    letter_title.MultipliedLeading = leading_size;
                    document.Add(letter_title);
                    document.Add(new Paragraph(spacing, "\n"));
                    Paragraph SN = new Paragraph(SchoolName, keyTextFont);
                    SN.Alignment = Element.ALIGN_CENTER;
                    SN.MultipliedLeading = leading_size;
                    document.Add(SN);
                    Paragraph SS = new Paragraph(SchoolStreet, keyTextFont);
                    SS.Alignment = Element.ALIGN_CENTER;
                    SS.MultipliedLeading = leading_size;
                    document.Add(SS);
                    Paragraph SC = new Paragraph(SchoolCity, keyTextFont);
                    SC.Alignment = Element.ALIGN_CENTER;
                    SC.MultipliedLeading = leading_size;
                    document.Add(SC);
                    document.Add(new Paragraph(spacing, "\n"));
                    Paragraph dateParagraph = new Paragraph(date, keyTextFont);
                    dateParagraph.Alignment = Element.ALIGN_RIGHT;
                    document.Add(dateParagraph);
                    document.Add(new Paragraph(spacing, "\n"));
                    Paragraph firstname_lastname = new Paragraph(name, keyTextFont);
                    firstname_lastname.Alignment = Element.ALIGN_LEFT;
                    firstname_lastname.MultipliedLeading = leading_size;
                    // SpacingBefore is the writer's current vertical position minus 605 points.
                    // For example, a position of 680 after the header gives 75 points of space.
                    // Because the header's height is subtracted out, the recipient block starts
                    // near the same height whatever the header took, as long as the header ends
                    // above that mark.
                    float pixels = (writer.GetVerticalPosition(false) - 605f);
                    firstname_lastname.SpacingBefore = pixels;
                    // The recipient lines are indented 30 points from the left margin; the
                    // salutation, body and signature below are not indented.
                    firstname_lastname.IndentationLeft = 30;
                    document.Add(firstname_lastname);
                    Paragraph stu_address = new Paragraph(address, keyTextFont);
                    stu_address.Alignment = Element.ALIGN_LEFT;
                    stu_address.MultipliedLeading = leading_size;
                    stu_address.IndentationLeft = 30;
                    document.Add(stu_address);
                    Paragraph stu_city_state_zip = new Paragraph(city + " " + state + " " + zip, keyTextFont);
                    stu_city_state_zip.Alignment = Element.ALIGN_LEFT;
                    stu_city_state_zip.MultipliedLeading = leading_size;
                    stu_city_state_zip.IndentationLeft = 30;
                    document.Add(stu_city_state_zip);
                    Paragraph stu_city_email = new Paragraph(email, keyTextFont);
                    stu_city_email.Alignment = Element.ALIGN_LEFT;
                    stu_city_email.MultipliedLeading = leading_size;
                    stu_city_email.IndentationLeft = 30;
                    document.Add(stu_city_email);
                    document.Add(new Paragraph(spacing, "\n"));
                    Paragraph salutationParagraph = new Paragraph(salutation, keyTextFont);
                    salutationParagraph.Alignment = Element.ALIGN_LEFT;
                    salutationParagraph.MultipliedLeading = leading_size;
                    document.Add(salutationParagraph);
                    document.Add(new Paragraph(spacing, "\n"));
                    // body is the txt_body text as is. Newline characters in it, such as those
                    // before the office comments, become line breaks in this paragraph.
                    Paragraph bodyParagraph = new Paragraph(body, keyTextFont);
                    bodyParagraph.Alignment = Element.ALIGN_LEFT;
                    bodyParagraph.MultipliedLeading = leading_size;
                    document.Add(bodyParagraph);
                    document.Add(new Paragraph(spacing, "\n"));
                    Paragraph closingParagraph = new Paragraph(thanks, keyTextFont);
                    closingParagraph.Alignment = Element.ALIGN_LEFT;
                    closingParagraph.MultipliedLeading = leading_size;
                    document.Add(closingParagraph);
                    Paragraph sigParagraph = new Paragraph(principle_name, keyTextFont);
                    sigParagraph.Alignment = Element.ALIGN_LEFT;
                    sigParagraph.MultipliedLeading = leading_size;
                    document.Add(sigParagraph);
                    Paragraph officeNameParagraph = new Paragraph(title, keyTextFont);
                    officeNameParagraph.Alignment = Element.ALIGN_LEFT;
                    officeNameParagraph.MultipliedLeading = leading_size;
                    document.Add(officeNameParagraph);
                    Paragraph officeNumberParagraph = new Paragraph(phoneFormatted, keyTextFont);
                    officeNumberParagraph.Alignment = Element.ALIGN_LEFT;
                    officeNumberParagraph.MultipliedLeading = leading_size;
                    document.Add(officeNumberParagraph);
                    Paragraph officeEmailParagraph = new Paragraph(office_email, keyTextFont);
                    officeEmailParagraph.Alignment = Element.ALIGN_LEFT;
                    officeEmailParagraph.MultipliedLeading = leading_size;
                    document.Add(officeEmailParagraph);


                    // With more than one contact, a new page is started after each letter, so each
                    // contact's letter begins on its own page.
                    if (primaryStudentContactsDataTable.Rows.Count > 1)
                    {
                        document.NewPage();
                    }
                }
            }
            // Closing the document finishes the PDF. The temp file is then sent as an attachment
            // named DisciplineLetter.pdf and flushed, then deleted from disk. Response.End stops
            // page processing so no page markup is added after the PDF bytes.
            document.Close();
            FileInfo file = new FileInfo(path);
            Response.Clear();
            Response.AppendHeader("content-disposition", "attachment;filename=" + DownloadFileName);
            Response.ContentType = "application/pdf";
            Response.WriteFile(file.FullName);
            Response.Flush();
            file.Delete();
            Response.End();
        }
        else
        {
            // With no contacts, the user gets a browser alert instead of a download. One small
            // paragraph is added because iText will not close a document that has no pages. The
            // unused temp file is then deleted.
            float font_size = 1.2f;
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(
                this.Page, typeof(System.Web.UI.WebControls.ContentPlaceHolder), "NoMatchScript", "<script language='javascript'>alert('No contacts currently attached to this child.'); </script>",
                false);
            document.Add(new Paragraph(font_size, "."));
            document.Close();
            FileInfo file = new FileInfo(path);
            file.Delete();

        }
    }

    /// <summary>
    /// Items with text "All Active" get a cyan background, "All Inactive" tomato, and every other
    /// item white. The control's own background then matches the grade argument the same way.
    /// ListItem attributes are not kept in view state, so the item styles must be applied again on
    /// each request that renders the list.
    /// </summary>
    protected void ChangeGradeDropdownColor(string grade)
    {
        foreach (ListItem currItem in ddl_grades.Items)
        {
            switch (currItem.Text)
            {
                case "All Active":
                    currItem.Attributes.Add("style", "background-color:#00FFFF");
                    break;
                case "All Inactive":
                    currItem.Attributes.Add("style", "background-color:#FF6347");
                    break;
                default:
                    currItem.Attributes.Add("style", "background-color:#FFFFFF");
                    break;
            }
        }
        switch (grade)
        {
            case "All Active":
                ddl_grades.BackColor = System.Drawing.ColorTranslator.FromHtml("#00FFFF"); // cyan
                break;
            case "All Inactive":
                ddl_grades.BackColor = System.Drawing.ColorTranslator.FromHtml("#FF6347"); // tomato
                break;
            default:
                ddl_grades.BackColor = System.Drawing.ColorTranslator.FromHtml("#FFFFFF"); // white
                break;
        }
    }
    /// <summary>
    /// Returns the terms whose start and end dates include today, with both dates formatted
    /// mm/dd/yyyy and the highest term code first. Codes 1 and 17 are excluded. The result can be
    /// empty or hold several rows.
    /// </summary>
    protected DataTable GetCurrentTermInfo()
    {
        // Get the current term starting date as a MySQL date
        string sast_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_TermDates");
        string tableName = "Static_Terms";
        // Today's date is built as month/day/year and passed through ReformatDateForMySQL before
        // the comparisons. Both bounds are inclusive, so a term starting or ending today is
        // returned.
        string currDate = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();
        return DataAccess.RunSqlQuerywithDataTable("SELECT td.TermCode AS CurrentTermCode " +
                                                  ", DATE_FORMAT(td.StartDate, '%m/%d/%Y') AS CurrentTermStartDate " +
                                                  ", DATE_FORMAT(td.EndDate, '%m/%d/%Y') AS CurrentTermEndDate " +
                                                  "FROM " + sast_tablename + " td " +
                                               "JOIN " + tableName + " s " +
                                                " ON td.TermCode = s.TermCode " +
                                                " WHERE td.StartDate <= '" + Common_thread_safe.ReformatDateForMySQL(currDate) + "'" +
                                                " AND td.EndDate >= '" + Common_thread_safe.ReformatDateForMySQL(currDate) + "'" +
                                               " AND td.TermCode NOT IN (1,17) " +
                                           "ORDER BY td.TermCode DESC;");
    }
    /// <summary>
    /// Maps a term code to the comma-separated list written in its case. Codes 1 and 17 share the
    /// list of every code from 1 to 17. Any code without a case, such as 0 or 18, returns an empty
    /// string, and a caller must allow for that.
    /// </summary>
    protected string GetCurrentTermList(int current_term_code)
    {
        string current_term_list = "";
        switch (current_term_code)
        {
            case 1: // Full Year
            case 17:// Full Year
                current_term_list = "1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17";
                break;
            case 2:
                current_term_list = "1,2,4,5,8,9,11,12,13,17";
                break;
            case 3:
                current_term_list = "1,3,6,7,9,10,14,15,16,17";
                break;
            case 4:
                current_term_list = "1,2,4,8,11,12,17";
                break;
            case 5:
                current_term_list = "1,2,5,8,9,12,13,17";
                break;
            case 6:
                current_term_list = "1,3,6,9,10,14,15,17";
                break;
            case 7:
                current_term_list = "1,3,7,10,15,16,17";
                break;
            case 8:
                current_term_list = "1,2,4,5,8,11,12,17";
                break;
            case 9:
                current_term_list = "1,2,3,5,6,9,13,14,17";
                break;
            case 10:
                current_term_list = "1,3,6,7,10,15,16,17";
                break;
            case 11:
                current_term_list = "1,2,4,8,11,17";
                break;
            case 12:
                current_term_list = "1,2,4,5,8,12,17";
                break;
            case 13:
                current_term_list = "1,2,5,9,13,17";
                break;
            case 14:
                current_term_list = "1,3,6,9,14,17";
                break;
            case 15:
                current_term_list = "1,3,6,7,10,15,17";
                break;
            case 16:
                current_term_list = "1,3,7,10,16,17";
                break;
            case 35:
                current_term_list = "35";
                break;
        }
        return current_term_list;
    }
    //End Student Management Code/////////////////////////////////////////////////////////////
    protected void EmailOfficeUsers(string StuRefNum, string Referred_By, string Date, string Time, string Problem_Behavior, string Incident_Location, string comment, int sequenceId)
    {
        // Sends an HTML alert about a student's discipline record to the office users named in the
        // admin settings, then logs the attempt. Nothing is sent when the settings have no sender
        // address, the sender address is invalid, or the alert list is empty. Every exception is
        // caught, and only its message is written to the general error log.
        string privTablename = "privs";
        string StuTableName = SqlTableDefinitions.GetAYearTablename("Students");
        try
        {
            // Rows[0] assumes the admin settings return a row; an empty table throws and is caught
            // by the outer catch.
            DataTable dt = Common.LoadAdminSettings();
            if (dt.Rows[0]["SendFromEmailAddress"] != DBNull.Value)
            {
                string sendFromEmail = dt.Rows[0]["SendFromEmailAddress"].ToString();
                if (Common_thread_safe.IsValidEmailAddress(sendFromEmail))
                {
                    CurrentUserSettings currLogin = (CurrentUserSettings)Session["currUserObject"];
                    string UserName = currLogin.UserName;
                    int UserID = currLogin.UserID;
                    // This setting is placed directly inside the IN clause without quotes, so it
                    // must hold RecordNum values separated by commas.
                    string emailCommaList = dt.Rows[0]["AlertDisciplineEmails"].ToString();
                    if (!string.IsNullOrEmpty(emailCommaList))
                    {
                        // The privilege column depends on the session building. buildingIndex 0
                        // becomes 1, giving "PrivBldg01_Discipline"; index 9 gives
                        // "PrivBldg10_Discipline".
                        var buildingIndexInt = Convert.ToInt16(Convert.ToInt16(Session["buildingIndex"]) + 1);
                        string buildingIndexString = "PrivBldg" + string.Format("{0:00}", buildingIndexInt) + "_Discipline";
                        // A recipient must be in the alert list, have a non-empty email address,
                        // have discipline access other than NoAccess in this building, and not be
                        // the current user.
                        string privQuery = "SELECT RecordNum, Username, EmailAddress, " + buildingIndexString + " FROM " + privTablename + " WHERE RecordNum IN (" + emailCommaList + ") AND EmailAddress <> '' AND " + buildingIndexString + " <> '" + Convert.ToString((int)PrivLevel.NoAccess) + "'" + " AND RecordNum <> " + UserID + " ORDER BY Username;";
                        DataTable dtTo = DataAccess.RunSqlQuerywithDataTable(privQuery);
                        if (dtTo.Rows.Count > 0)
                        {
                            MailMessage msg = new MailMessage();
                            try
                            {
                                foreach (DataRow toRow in dtTo.Rows)
                                {
                                    // Each address is trimmed and validated, and invalid ones are
                                    // skipped. The message can therefore end up with no To
                                    // recipients even when rows were found.
                                    if (Common_thread_safe.IsValidEmailAddress(toRow["EmailAddress"].ToString().Trim()))
                                    {
                                        msg.To.Add(toRow["EmailAddress"].ToString().Trim());
                                    }
                                }
                                string EmailQuery = "SELECT StuRefNum " +
                                                           ", StudentID " +
                                                           ", LastName " +
                                                           ", FirstName " +
                                                           ", CONCAT(FirstName, ' ', LastName) AS FirstLast" +
                                                           " FROM " + StuTableName +
                                                           " WHERE StuRefNum = '" + MySqlHelper.EscapeString(StuRefNum ?? "") + "';";
                                DataTable currStuTable = DataAccess.RunSqlQuerywithDataTable(EmailQuery);
                                // If the student reference matches no row, no email is sent and
                                // nothing is logged.
                                if (currStuTable.Rows.Count > 0)
                                {
                                    string StudentName = currStuTable.Rows[0]["FirstLast"].ToString();
                                    String Student_Number = currStuTable.Rows[0]["StudentID"].ToString();
                                    string RootServer = ServerUtils.GetSiteRoot(this.Context);
                                    // The link reopens this page for the student and the new
                                    // record. The student number is URL-encoded, and the whole
                                    // link is HTML-encoded for the href attribute.
                                    string bodyLink = RootServer + "/ZENRETIX/Discipline_Edit_Student_Records_MN.aspx?StudentID=" + HttpUtility.UrlEncode(Student_Number) + "&RecordID=" + sequenceId;
                                    msg.Subject = "A New Discipline Record Was Submitted For " + StudentName;
                                    // Every caller-supplied value is HTML-encoded before it goes
                                    // into the table. Newlines in the comment become <br> tags so
                                    // its line breaks survive in the HTML body.
                                    string studentLine = "<Table>" +
                                                            "<tr><td>" + HttpUtility.HtmlEncode(StudentName) + "</td><td></td></tr>" +
                                                            "<tr><td><b>Date/Time</b></td><td>" + HttpUtility.HtmlEncode(Date) + " " + HttpUtility.HtmlEncode(Time) + "</td></tr>" +
                                                            "<tr><td><b>Referred By:</b></td><td>" + HttpUtility.HtmlEncode(Referred_By) + "</td></tr>" +
                                                            "<tr><td><b>Problem Behavior:</b></td><td>" + HttpUtility.HtmlEncode(Problem_Behavior) + "</td></tr>" +
                                                            "<tr><td><b>Incident Location:</b></td><td>" + HttpUtility.HtmlEncode(Incident_Location) + "</td></tr>" +
                                                        "</table>" +
                                                        "<b>Comment:</b>" +
                                                        "<br>" + HttpUtility.HtmlEncode(comment).Replace("\n", "<br>") +
                                                        "<br><br>" +
                                                        "<a href='" + HttpUtility.HtmlEncode(bodyLink) + "'>Click to View</a>";
                                    msg.Body = studentLine;
                                    msg.IsBodyHtml = true;
                                    // Replies go to the logged-in user when that address is valid,
                                    // while the message itself is sent from the settings address.
                                    String fromEmail = Convert.ToString(currLogin.EmailAddress);
                                    if (Common_thread_safe.IsValidEmailAddress(fromEmail))
                                    {
                                        msg.ReplyToList.Add(fromEmail);
                                    }
                                    msg.From = new MailAddress(sendFromEmail);
                                    msg.Priority = MailPriority.Normal;

                                    ////Log Email
                                    string year = (Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]).ToString() + "-" +
                                                    ((Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString()));
                                    string buildNumber = Lic_Specs.CurrentBuildingSpecs().lic_Number;
                                    string buildingName = Lic_Specs.CurrentBuildingSpecs().lic_Name;
                                    string errStr = "";
                                    string statusStr = "";
                                    // A false return puts the text left in errStr into the status
                                    // line; a true return records "Email Success".
                                    if (Common.SendEmail(msg, ref errStr))
                                    {
                                        statusStr = "Email Success";
                                    }
                                    else
                                    {
                                        statusStr = "Email Error:  " + errStr;
                                    }
                                    // The log entry holds the subject, the full HTML body and the
                                    // status. It is written whether sending succeeded or failed.
                                    string detailStr = "<table>" +
                                                            "<tr><td><b>" + year + " " + buildingName + "(" + buildNumber + ") Discipline Record Email sent by user: </b>" + HttpUtility.HtmlEncode(UserName) + ". </td></tr>" +
                                                            "<tr><td><b>From:  </b>" + sendFromEmail + "</td></tr>" +
                                                            "<tr><td><b>Reply To Address:  </b>" + sendFromEmail + "</td></tr>" +
                                                            "<tr><td><b>Subject:  </b>" + HttpUtility.HtmlEncode(msg.Subject) + "</td></tr>" +
                                                            "<tr><td><b>Body:  </b>" + studentLine + "</td></tr>" +
                                                            "<tr><td><b>Status:  </b>" + statusStr + "</td></tr>" +
                                                        "</table>";
                                    // The building number is left-padded to three characters
                                    // before logging, e.g. "7" becomes "007".
                                    SqlGenericFunctions.WriteToExternalCommunicationDetailLogTable(Convert.ToInt16(ExternalCommunicationCategoryCode.Email), buildNumber.PadLeft(3, '0'), year, detailStr, Convert.ToInt16(ExternalCommunicationCommTypeCode.Discipline), UserName);
                                    ////End Log Email
                                }
                            }
                            catch (Exception ex)
                            {
                                // This inner catch covers building and sending the message; the
                                // outer catch covers the settings and recipient lookup. Both only
                                // log the exception message.
                                SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildGeneralLogPath(), ex.Message);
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
    /// Fills the teacher combo on demand. The search text is cleaned and up to 150 matching
    /// teachers are loaded, or 500 when the text is empty (see LoadTeachers). Each item's text and
    /// value are both the Teacher column. The referred-by textbox is then disabled; it is found by
    /// ID in the combo's naming container, and the code throws if it is absent.
    /// </summary>
    protected void wc_teachers_itemsRequested(object sender, Telerik.Web.UI.RadComboBoxItemsRequestedEventArgs e)
    {
        var limit = "LIMIT " + 150;
        string searchText = Common_thread_safe.StringCleaner(e.Text);
        DataTable data = LoadTeachers(limit, searchText);

        RadComboBox senderCombo = (RadComboBox)sender;

        senderCombo.DataTextField = "Teacher";
        senderCombo.DataValueField = "Teacher";

        senderCombo.DataSource = data;

        senderCombo.DataBind();

        TextBox txt_referred_by = (TextBox)senderCombo.Parent.FindControl("txt_referred_by");
        txt_referred_by.Enabled = false;
        update_panel_incident_detail.Update();
    }
    /// <summary>
    /// A selected teacher is copied into txt_referred_by, which is greyed and locked. Clearing the
    /// selection unlocks, whitens and empties the box so a name can be typed freely. The panel is
    /// updated on both paths.
    /// </summary>
    protected void wc_teachers_SelectedIndexChanged(object sender, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
    {
        RadComboBox currentCombo = (RadComboBox)sender;
        TextBox txt_referred_by = (TextBox)currentCombo.Parent.FindControl("txt_referred_by");
        string selectedValue = currentCombo.SelectedValue;
        if (!String.IsNullOrEmpty(selectedValue))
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
    /// Loads teachers whose Teacher name, first name, last name or number match the filter. The
    /// limit argument is replaced only when the filter is empty: a non-empty limit becomes LIMIT
    /// 500 and an empty one LIMIT 100000. With a filter, the given limit stays, and an empty limit
    /// then means no row cap.
    /// </summary>
    protected DataTable LoadTeachers(string limit, string filterString)
    {

        if (filterString.Length == 0 && limit.Length > 0)
        {
            limit = "LIMIT 500";
        }
        else
        if (filterString.Length == 0 && limit.Length == 0)
        {
            limit = "LIMIT 100000";
        }
        filterString = Common_thread_safe.StringCleaner(filterString);
        // Builds two filters: an exact LIKE without wildcards and a contains match with % on both
        // sides. An empty filter makes the contains pattern '%%', which matches every non-null
        // value.
        string likeFilterString = "AND (tchr.Teacher LIKE '%" + filterString + "%' OR tchr.FirstName LIKE '%" + filterString + "%' OR tchr.LastName LIKE '%" + filterString + "%' OR tchr.TeacherNumber LIKE '%" + filterString + "%') ";
        string matchFilterString = "AND (tchr.Teacher LIKE '" + filterString + "' OR tchr.FirstName LIKE '" + filterString + "' OR tchr.LastName LIKE '" + filterString + "' OR tchr.TeacherNumber LIKE '" + filterString + "') ";

        string teachers_tablename = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string teachers_buildings_tablename = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers_Buildings");

        // UNION merges both halves and drops duplicate rows, so a teacher joined to several
        // building rows still appears once. The trailing ORDER BY TeacherNumber and the LIMIT
        // apply to the combined result, so exact matches are not placed first. Teacher number 0 is
        // excluded in both halves, and the LEFT JOIN keeps teachers with no building row.
        string teacherSql = "SELECT tchr.TeacherNumber, tchr.Teacher, tchr.FirstName, tchr.LastName FROM " + teachers_tablename + " tchr " +
                             "LEFT JOIN " + teachers_buildings_tablename + " tb ON tchr.TeacherNumber = tb.TeacherNumber WHERE tchr.TeacherNumber <> 0 " +
                             matchFilterString +
                             "UNION " +
                             "SELECT tchr.TeacherNumber, tchr.Teacher, tchr.FirstName, tchr.LastName FROM " + teachers_tablename + " tchr " +
                             "LEFT JOIN " + teachers_buildings_tablename + " tb ON tchr.TeacherNumber = tb.TeacherNumber WHERE tchr.TeacherNumber <> 0 " + likeFilterString +
                             "ORDER BY TeacherNumber " + limit + ";";
        return DataAccess.RunSqlQuerywithDataTable(teacherSql);
    }
    /// <summary>
    /// Picks the sending path from the view dropdown: the value "Full" calls Send_Email_Full, and
    /// any other value calls Send_Email_Classic.
    /// </summary>
    protected void btn_email_Click(object sender, EventArgs e)
    {
        if (ddl_view.SelectedValue == "Full")
        {
            Send_Email_Full();
        }
        else
        {
            Send_Email_Classic();
        }
    }
}
