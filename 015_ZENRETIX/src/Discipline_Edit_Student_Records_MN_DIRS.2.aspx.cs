/*
 * Builds and sends the paperwork around one student's discipline record. get_BodyParagraph turns
 * the student row and the form-view selections into a notification paragraph in txt_body, and
 * btn_print_formal_doc wraps whatever txt_body then holds into a PDF letter, one page per mailing
 * contact, and streams it to the browser. btn_refresh_body clears and rebuilds that paragraph
 * through refreshFormalBody, so the body should be refreshed before printing or the PDF carries
 * stale or hand-edited text. EmailOfficeUsers alerts office staff about a submitted record, and
 * the remaining handlers fill the teacher combo, the severity list and the grade dropdown colours.
 * Page controls and the session values schoolSpecsYear, buildingIndex and currUserObject are the
 * shared state.
 */
using System;

public partial class Discipline_Edit_Student_Records_MN_DIRS : System.Web.UI.Page
{
        
        /// <summary>
        /// get_BodyParagraph method implementation.
        /// </summary>
        protected void get_BodyParagraph() {
            // The student table name comes from SqlTableDefinitions for "Students", so the lookup
            // below reads that table rather than a fixed one.
            string temp = SqlTableDefinitions.GetAYearTablename("Students");
            string id = lbl_student_id_data.Text;
            // An empty student label skips everything, so txt_body keeps whatever the caller left
            // in it (refreshFormalBody has just emptied it).
            if (!string.IsNullOrEmpty(id)) {
                // The id is escaped with MySqlHelper.EscapeString and wrapped in single quotes
                // because it is concatenated straight into the SQL text.
                System.Data.DataTable dtt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " 
                                + temp + " WHERE StudentID = \'" 
                                + MySql.Data.MySqlClient.MySqlHelper.EscapeString(id) + "\'");
                // Rows[0] assumes the id matched a student; an unknown id leaves the table empty
                // and this indexer throws before any text is produced.
                string stuRefNum = dtt.Rows[0]["StuRefNum"].ToString();
                string FirstName = dtt.Rows[0]["FirstName"].ToString();
                string LastName = dtt.Rows[0]["LastName"].ToString();
                // The name appears in the letter as "First Last", joined by a single space.
                string FullName = (FirstName + (" " + LastName));
                string genderCode = dtt.Rows[0]["Gender"].ToString();
                // FindControl returns null when the current form-view template has no such
                // control; each null check below then leaves its value as an empty string.
                System.Web.UI.WebControls.TextBox txt_date = ((System.Web.UI.WebControls.TextBox)(this.fv_main.FindControl("txt_date")));
                string date = "";
                if ((txt_date != null)) {
                    date = txt_date.Text;
                }
                System.Web.UI.WebControls.DropDownList ddl_incidentLocation = ((System.Web.UI.WebControls.DropDownList)(this.fv_main.FindControl("ddl_incident_location")));
                string incidentLocation = "";
                if ((ddl_incidentLocation != null)) {
                    // SelectedItem.ToString() yields the item's display text, not its value, so
                    // the letter shows what the user saw in the list.
                    incidentLocation = ddl_incidentLocation.SelectedItem.ToString();
                }
                System.Web.UI.WebControls.DropDownList ddl_problemBehavior = ((System.Web.UI.WebControls.DropDownList)(this.fv_main.FindControl("ddl_problem_behavior")));
                string problemBehavior = "";
                if ((ddl_problemBehavior != null)) {
                    problemBehavior = ddl_problemBehavior.SelectedItem.ToString();
                }
                System.Web.UI.WebControls.DropDownList ddl_action1 = ((System.Web.UI.WebControls.DropDownList)(this.fv_main.FindControl("ddl_action1")));
                string action1 = "";
                if ((ddl_action1 != null)) {
                    action1 = ddl_action1.SelectedItem.ToString();
                }
                System.Web.UI.WebControls.DropDownList ddl_action2 = ((System.Web.UI.WebControls.DropDownList)(this.fv_main.FindControl("ddl_action2")));
                string action2 = "";
                if ((ddl_action2 != null)) {
                    action2 = ddl_action2.SelectedItem.ToString();
                }
                System.Web.UI.WebControls.TextBox txt_removalLength = ((System.Web.UI.WebControls.TextBox)(this.fv_main.FindControl("txt_removal_length")));
                string removalLength = "";
                if ((txt_removalLength != null)) {
                    removalLength = txt_removalLength.Text;
                }
                System.Web.UI.WebControls.TextBox txt_removalDate = ((System.Web.UI.WebControls.TextBox)(this.fv_main.FindControl("txt_removal_date")));
                string removalDate = "";
                if ((txt_removalDate != null)) {
                    removalDate = txt_removalDate.Text;
                }
                System.Web.UI.WebControls.DropDownList ddl_instructionalFormat = ((System.Web.UI.WebControls.DropDownList)(this.fv_main.FindControl("ddl_instructional_format")));
                string instructionalFormat = "";
                if ((ddl_instructionalFormat != null)) {
                    instructionalFormat = ddl_instructionalFormat.SelectedItem.ToString();
                }
                System.Web.UI.WebControls.TextBox txt_comment1 = ((System.Web.UI.WebControls.TextBox)(this.fv_main.FindControl("txt_comment1")));
                string notes = "";
                // Whitespace-only comments count as no comment; otherwise the text gets a leading
                // "-" so it reads as a bullet under the office heading.
                if (((txt_comment1 != null) 
                            && !string.IsNullOrWhiteSpace(txt_comment1.Text))) {
                    notes = ("-" + txt_comment1.Text);
                }
                // Every gender code, whether "F", "M" or anything else, maps to the same word, so
                // the letter always says "your child".
                string gender = "";
                if ((genderCode == "F")) {
                    gender = "child";
                }
                else {
                    if ((genderCode == "M")) {
                        gender = "child";
                    }
                    else {
                        gender = "child";
                    }
                }
                // "Not Specified" acts as a sentinel that drops a phrase; a real second action
                // becomes " and X." and otherwise the text just ends with ".".
                string andAction2 = "";
                if ((action2 != "Not Specified")) {
                    andAction2 = 
                        (" and " 
                                    + (action2 + "."));
                }
                else {
                    andAction2 = ".";
                }
                string atLocation = "";
                // With location "Gym" this yields " which happened in the Gym"; the sentinel drops
                // the clause entirely.
                if ((incidentLocation != "Not Specified")) {
                    atLocation = 
                        (" which happened in the " 
                                    + incidentLocation);
                }
                else {
                    atLocation = "";
                }
                string action1String = "";
                // The second action is only ever used inside this sentence, so when action1 is
                // "Not Specified" action2 is ignored too; with action1 "Detention" and action2
                // "Not Specified" the result is " The consequence for this violation is
                // Detention."
                if ((action1 != "Not Specified")) {
                    action1String = 
                        (" The consequence for this violation is " 
                                    + (action1 + andAction2));
                }
                else {
                    action1String = "";
                }
                string forTheString = "";
                // This list uses "Not Applicable" as its sentinel, not "Not Specified"; either way
                // forTheString is what closes the first sentence with a period.
                if ((instructionalFormat != "Not Applicable")) {
                    string instructionalFormatLower = instructionalFormat.ToLower();
                    forTheString = (" during " 
                                + (instructionalFormatLower + "."));
                }
                else {
                    forTheString = ".";
                }
                string removalLengthStr = "";
                // Both "0" and an empty box mean no removal; a length of "3" gives " Because of
                // this, your child will be removed from school for 3 day(s) which will officially
                // take effect on " followed by the removal date text and a period.
                if (((removalLength != "0") 
                            && (removalLength != ""))) {
                    removalLengthStr = 
                        (" Because of this, your " 
                                    + gender 
                                    + " will be removed from school for " 
                                    + removalLength 
                                    + " day(s) which will officially take effect on " 
                                    + removalDate + ".");
                }
                // problemBehavior is overwritten with the finished verb phrase, so from here on it
                // no longer holds the raw list text.
                if ((problemBehavior != "Not Specified")) {
                    problemBehavior = (" was caught participating in " + problemBehavior);
                }
                else {
                    problemBehavior = " was caught causing issues";
                }
                // Trace: name "Ann Lee", behavior "Fighting", location "Gym", format "Not
                // Applicable" gives "This letter is to inform you that on <date>, your child Ann
                // Lee was caught participating in Fighting which happened in the Gym."
                string generalInfo = ("This letter is to inform you that on " 
                            + date 
                            + ", your " 
                            + gender 
                            + " " 
                            + FullName 
                            + problemBehavior 
                            + atLocation + forTheString);
                // This fixed closing sentence is always appended, after the consequence and
                // removal sentences.
                string tmp2 = " If you have any questions about the situation, please call me at the number below and I may be able to clarify.";
                string newLine = Environment.NewLine;
                string NotesForOffice = "";
                if ((notes != "")) {
                    string tmp3 = "Comments from the office: ";
                    // The office notes follow a blank line, a heading line and a line break, so
                    // they sit as a separate block below the closing sentence.
                    NotesForOffice = (NotesForOffice + (newLine + (newLine + tmp3)));
                    NotesForOffice = (NotesForOffice + newLine);
                    NotesForOffice = (NotesForOffice + notes);
                }
                // Order matters: the opening sentence, then consequence, then removal, then the
                // contact sentence, then the office notes; each piece supplies its own leading
                // space or line breaks.
                string fullText = (generalInfo 
                            + action1String + removalLengthStr 
                            + tmp2 + NotesForOffice);
                txt_body.Text = fullText;
                // The body text box sits in an update panel, so it is refreshed explicitly for
                // partial postbacks to show the new text.
                up_office_info.Update();
            }
        }
        
        /// <summary>
        /// btn_refresh_body method implementation.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event data.</param>
        protected void btn_refresh_body(object sender, System.EventArgs e) {
            // A sender that is not a Button makes this direct cast throw; the null check only
            // covers a null sender.
            System.Web.UI.WebControls.Button b = ((System.Web.UI.WebControls.Button)(sender));
            if ((b != null)) {
                // Only the button with ID btn_update marks the form as finished; every other
                // button that routes here sets the working flag back to "false" and leaves
                // hdn_is_finished as it was.
                if ((b.ID == "btn_update")) {
                    hdn_is_finished.Value = "1";
                    hdn_lbox_working_in.Value = "true";
                }
                else {
                    hdn_lbox_working_in.Value = "false";
                }
            }
            // The hidden fields are set before rebuilding so both travel back to the client with
            // the same response as the new body.
            refreshFormalBody();
        }
        
        /// <summary>
        /// refreshFormalBody method implementation.
        /// </summary>
        protected void refreshFormalBody() {
            // Clearing first means an empty student id ends with a blank body instead of the
            // previous student's text.
            txt_body.Text = "";
            get_BodyParagraph();
        }
        
        /// <summary>
        /// btn_print_formal_doc method implementation.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event data.</param>
        protected void btn_print_formal_doc(object sender, System.EventArgs e) {
            string tblContacts = "Contacts";
            // The student table is year-specific, while the contacts and link tables use fixed
            // names.
            string tblStudents = SqlTableDefinitions.GetAYearTablename("Students");
            string tblStuContactRef = "StuContactRef";
            int school_year = System.Convert.ToInt32(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
            string lic_Name = Lic_Specs.CurrentBuildingSpecs().lic_Name;
            string lic_Address = Lic_Specs.CurrentBuildingSpecs().lic_Address;
            // City and zip come from the current building but the state from the building at index
            // 0; the result looks like "City, ST  12345" with two spaces before the zip.
            string line3 = (Lic_Specs.CurrentBuildingSpecs().lic_City 
                        + (", " 
                        + (Lic_Specs.GetABuildingSpecsByIndex(0).lic_State + ("  " + Lic_Specs.CurrentBuildingSpecs().lic_Zip))));
            Lic_Specs.GetABuildingSpecsByIndex(0);
            // The print date is M/D/YYYY without zero padding, so March 7 prints as "3/7/"
            // followed by the year.
            string[] datePrint = new string[] {
                    (DateTime.Now.Date.Month.ToString()),
                    "/",
                    (DateTime.Now.Date.Day.ToString()),
                    "/",
                    (DateTime.Now.Date.Year.ToString())};
            string datePrintFormatted = string.Concat(datePrint);
            string title = "PARENT/GUARDIAN NOTIFICATION LETTER FOR DISCIPLINED STUDENT";
            string tmp = "Dear Parent/Guardian:";
            string principalName = txt_sign_name.Text;
            string officeEmail = txt_email.Text;
            string officePhone = txt_phone_number.Text;
            string titleSignature = txt_title.Text;
            string officePhoneFormatted = officePhone;
            // Only an exactly ten-character entry is reformatted: "5551234567" becomes
            // "555-123-4567"; any other length, including one already containing dashes, prints as
            // typed.
            if ((officePhone.Length == 10)) {
                string area = officePhone.Substring(0, 3);
                string first3 = officePhone.Substring(3, 3);
                string last4 = officePhone.Substring(6, 4);
                officePhoneFormatted = (area + "-" + first3 + "-" + last4);
            }
            // The cleaned values are what get saved as preferences, while the PDF below prints the
            // raw name, title and email and the formatted phone.
            string clean_principalName = GalmeNia.Common_thread_safe.StringCleaner(principalName);
            string clean_officeEmail = GalmeNia.Common_thread_safe.StringCleaner(officeEmail);
            string clean_officePhone = GalmeNia.Common_thread_safe.StringCleaner(officePhone);
            string clean_titleSignature = GalmeNia.Common_thread_safe.StringCleaner(titleSignature);
            PrireTia.Common.SavePreference("Principal_Name", clean_principalName);
            PrireTia.Common.SavePreference("Office_Email", clean_officeEmail);
            PrireTia.Common.SavePreference("Office_Phone", clean_officePhone);
            PrireTia.Common.SavePreference("Title", clean_titleSignature);
            string tmp3 = "Sincerely,";
            // The letter body is taken from the text box as it stands, including any manual edits
            // made after the last refresh.
            string bodyLetter = txt_body.Text;
            string exportFileName = "DisciplineLetter.pdf";
            string studentID = lbl_student_id_data.Text;
            // Same precondition as get_BodyParagraph: a student id with no row makes Rows[0] throw
            // before any PDF work starts.
            System.Data.DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " 
                            + tblStudents 
                            + " WHERE StudentID = \'" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(studentID) + "\'");
            string stuRefNumo = dt.Rows[0]["StuRefNum"].ToString();
            // Contacts are reached through StuContactRef by StuRefNum and then FamRefNum, and only
            // links flagged for mailings, with RecordType 1 and IsUsed 1, come back.
            string CCsString = ("SELECT scr2.StuRefNum, scr2.FamilyNumber, scr2.IsIncludeInMailings, scr2.RecordType, scr2.IsUsed, c.* FROM " 
                        + tblStudents 
                        + " s2 JOIN " 
                        + tblStuContactRef + " scr2 ON s2.StuRefNum = scr2.StuRefNum JOIN " 
                        + tblContacts + " c ON scr2.FamRefNum = c.FamRefNum WHERE scr2.IsIncludeInMailings = 1 AND scr2.RecordType = 1 AND scr2.IsUsed = 1 AND s2.StuRefNum = \'" 
                        + MySql.Data.MySqlClient.MySqlHelper.EscapeString(stuRefNumo) + "\';");
            System.Data.DataTable contactDT = TelmeLio.DataAccess.RunSqlQuerywithDataTable(CCsString);
            string contactAddress = "";
            string contactCity = "";
            string contactState = "";
            string contactZip = "";
            string contactEmail = "";
            // The document is opened before the contact count is known, so both branches below
            // must close it: the success branch after writing letters, the other after adding a
            // placeholder.
            iTextSharp.text.Document doc = new iTextSharp.text.Document(iTextSharp.text.PageSize.LETTER);
            string filename = System.IO.Path.GetTempFileName();
            System.IO.FileStream fs = new System.IO.FileStream(filename, System.IO.FileMode.Create);
            // The writer owns the file stream; doc.Close() later flushes the PDF and closes that
            // stream through the writer.
            iTextSharp.text.pdf.PdfWriter pdfwrite = iTextSharp.text.pdf.PdfWriter.GetInstance(doc, fs);
            doc.Open();
            // Each returned contact gets a complete copy of the letter, from the centred title
            // block down to the signature lines.
            if ((contactDT.Rows.Count != 0)) {
                for (int x = 0; (x < contactDT.Rows.Count); x = (x + 1)) {
                    bool IsIncludeInMailings = System.Convert.ToBoolean(contactDT.Rows[x]["IsIncludeInMailings"]);
                    if (IsIncludeInMailings) {
                        string FirstName = contactDT.Rows[x]["FirstName"].ToString();
                        string LastName = contactDT.Rows[x]["LastName"].ToString();
                        string FirstLast = FirstName + " " + LastName;
                        contactAddress = contactDT.Rows[x]["Address"].ToString();
                        contactCity = contactDT.Rows[x]["City"].ToString();
                        contactState = contactDT.Rows[x]["State"].ToString();
                        contactZip = contactDT.Rows[x]["Zip"].ToString();
                        contactEmail = contactDT.Rows[x]["Email"].ToString();
                        // FontFactory style 1 is bold and 0 is normal, so the title is 12-point
                        // bold Times and everything else 10-point regular Times.
                        iTextSharp.text.Font CurrSYRpt_titleFont = iTextSharp.text.FontFactory.GetFont("Times-Roman", 12, 1);
                        iTextSharp.text.Font Print_fy_prop_totlfont = iTextSharp.text.FontFactory.GetFont("Times-Roman", 10, 0);
                        float print_fy_single_blank_line_size = 10f;
                        // Blank-line paragraphs use a leading of 1.2 times the 10-point size, that
                        // is 12 points each.
                        float print_fy_single_blank_line_spacing = (1.2f 
                                    * print_fy_single_blank_line_size);
                        float Print_fy_prop_tot_leading = 1.2f;
                        iTextSharp.text.Paragraph paragraph = new iTextSharp.text.Paragraph(title, CurrSYRpt_titleFont);
                        paragraph.Alignment = iTextSharp.text.Element.ALIGN_CENTER;
                        paragraph.MultipliedLeading = Print_fy_prop_tot_leading;
                        doc.Add(paragraph);
                        doc.Add(new iTextSharp.text.Paragraph(print_fy_single_blank_line_spacing, "\n"));
                        iTextSharp.text.Paragraph prop_tot_cell0 = new iTextSharp.text.Paragraph(lic_Name, Print_fy_prop_totlfont);
                        prop_tot_cell0.Alignment = iTextSharp.text.Element.ALIGN_CENTER;
                        prop_tot_cell0.MultipliedLeading = Print_fy_prop_tot_leading;
                        doc.Add(prop_tot_cell0);
                        iTextSharp.text.Paragraph prop_tot_cell0_2 = new iTextSharp.text.Paragraph(lic_Address, Print_fy_prop_totlfont);
                        prop_tot_cell0_2.Alignment = iTextSharp.text.Element.ALIGN_CENTER;
                        prop_tot_cell0_2.MultipliedLeading = Print_fy_prop_tot_leading;
                        doc.Add(prop_tot_cell0_2);
                        iTextSharp.text.Paragraph prop_tot_cell0_3 = new iTextSharp.text.Paragraph(line3, Print_fy_prop_totlfont);
                        prop_tot_cell0_3.Alignment = iTextSharp.text.Element.ALIGN_CENTER;
                        prop_tot_cell0_3.MultipliedLeading = Print_fy_prop_tot_leading;
                        doc.Add(prop_tot_cell0_3);
                        doc.Add(new iTextSharp.text.Paragraph(print_fy_single_blank_line_spacing, "\n"));
                        iTextSharp.text.Paragraph paragraph2 = new iTextSharp.text.Paragraph(datePrintFormatted, Print_fy_prop_totlfont);
                        paragraph2.Alignment = iTextSharp.text.Element.ALIGN_RIGHT;
                        doc.Add(paragraph2);
                        doc.Add(new iTextSharp.text.Paragraph(print_fy_single_blank_line_spacing, "\n"));
                        iTextSharp.text.Paragraph parContactName = new iTextSharp.text.Paragraph(FirstLast, Print_fy_prop_totlfont);
                        parContactName.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
                        parContactName.MultipliedLeading = Print_fy_prop_tot_leading;
                        // GetVerticalPosition gives the current y position in points from the page
                        // bottom, so subtracting 605 pushes the address block down to start near y
                        // = 605 no matter how tall the header was; a header at y = 700 gives 95
                        // points of spacing.
                        parContactName.SpacingBefore = (pdfwrite.GetVerticalPosition(false) - 605);
                        parContactName.IndentationLeft = 30;
                        doc.Add(parContactName);
                        iTextSharp.text.Paragraph parContactAddress = new iTextSharp.text.Paragraph(contactAddress, Print_fy_prop_totlfont);
                        parContactAddress.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
                        parContactAddress.MultipliedLeading = Print_fy_prop_tot_leading;
                        parContactAddress.IndentationLeft = 30;
                        doc.Add(parContactAddress);
                        // City, state and zip are joined with single spaces on one line, unlike
                        // the building line, which uses a comma.
                        iTextSharp.text.Paragraph parContactCityStateZip = new iTextSharp.text.Paragraph((contactCity 
                                        + (" " 
                                        + (contactState + (" " + contactZip)))), Print_fy_prop_totlfont);
                        parContactCityStateZip.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
                        parContactCityStateZip.MultipliedLeading = Print_fy_prop_tot_leading;
                        parContactCityStateZip.IndentationLeft = 30;
                        doc.Add(parContactCityStateZip);
                        iTextSharp.text.Paragraph parContactEmail = new iTextSharp.text.Paragraph(contactEmail, Print_fy_prop_totlfont);
                        parContactEmail.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
                        parContactEmail.MultipliedLeading = Print_fy_prop_tot_leading;
                        parContactEmail.IndentationLeft = 30;
                        doc.Add(parContactEmail);
                        doc.Add(new iTextSharp.text.Paragraph(print_fy_single_blank_line_spacing, "\n"));
                        iTextSharp.text.Paragraph parDear = new iTextSharp.text.Paragraph(tmp, Print_fy_prop_totlfont);
                        parDear.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
                        parDear.MultipliedLeading = Print_fy_prop_tot_leading;
                        doc.Add(parDear);
                        doc.Add(new iTextSharp.text.Paragraph(print_fy_single_blank_line_spacing, "\n"));
                        iTextSharp.text.Paragraph parBodyLetter = new iTextSharp.text.Paragraph(bodyLetter, Print_fy_prop_totlfont);
                        parBodyLetter.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
                        parBodyLetter.MultipliedLeading = Print_fy_prop_tot_leading;
                        doc.Add(parBodyLetter);
                        doc.Add(new iTextSharp.text.Paragraph(print_fy_single_blank_line_spacing, "\n"));
                        iTextSharp.text.Paragraph parSincerely = new iTextSharp.text.Paragraph(tmp3, Print_fy_prop_totlfont);
                        parSincerely.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
                        parSincerely.MultipliedLeading = Print_fy_prop_tot_leading;
                        doc.Add(parSincerely);
                        // The signature block prints the typed name, title and email unchanged;
                        // only the phone uses the formatted value.
                        iTextSharp.text.Paragraph parPrinSignName = new iTextSharp.text.Paragraph(principalName, Print_fy_prop_totlfont);
                        parPrinSignName.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
                        parPrinSignName.MultipliedLeading = Print_fy_prop_tot_leading;
                        doc.Add(parPrinSignName);
                        iTextSharp.text.Paragraph parTitleSign = new iTextSharp.text.Paragraph(titleSignature, Print_fy_prop_totlfont);
                        parTitleSign.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
                        parTitleSign.MultipliedLeading = Print_fy_prop_tot_leading;
                        doc.Add(parTitleSign);
                        iTextSharp.text.Paragraph parSignOfficePhone = new iTextSharp.text.Paragraph(officePhoneFormatted, Print_fy_prop_totlfont);
                        parSignOfficePhone.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
                        parSignOfficePhone.MultipliedLeading = Print_fy_prop_tot_leading;
                        doc.Add(parSignOfficePhone);
                        iTextSharp.text.Paragraph parSignOfficeEmail = new iTextSharp.text.Paragraph(officeEmail, Print_fy_prop_totlfont);
                        parSignOfficeEmail.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
                        parSignOfficeEmail.MultipliedLeading = Print_fy_prop_tot_leading;
                        doc.Add(parSignOfficeEmail);
                        // With more than one contact every letter is followed by a page break, so
                        // each contact's copy starts on its own page.
                        if ((contactDT.Rows.Count > 1)) {
                            doc.NewPage();
                        }
                    }
                }
                // Closing writes the finished PDF to the temp file before it is handed to the
                // response.
                doc.Close();
                System.IO.FileInfo exportFile = new System.IO.FileInfo(filename);
                Response.Clear();
                // The download is always offered as "DisciplineLetter.pdf", whatever the temp file
                // is called.
                Response.AppendHeader("content-disposition", ("attachment;filename=" + exportFileName));
                Response.ContentType = "application/pdf";
                Response.WriteFile(exportFile.FullName);
                Response.Flush();
                // The temp file is deleted before Response.End, because End stops the request with
                // a ThreadAbortException and nothing after it would run.
                exportFile.Delete();
                Response.End();
            }
            else {
                // This value only sets the leading of the placeholder paragraph added below.
                float print_fy_single_blank_line_size = 1.2f;
                // With no contacts the user gets a browser alert instead of a download.
                System.Web.UI.ScriptManager.RegisterClientScriptBlock(this.Page, typeof(System.Web.UI.WebControls.ContentPlaceHolder), "NoMatchScript", "<script language=\'javascript\'>alert(\'No contacts currently attached to this child.\'); </script>", false);
                // iTextSharp throws when closing a document that has no pages, so a single "."
                // paragraph is added just so Close succeeds before the temp file is discarded.
                doc.Add(new iTextSharp.text.Paragraph(print_fy_single_blank_line_size, "."));
                doc.Close();
                System.IO.FileInfo file = new System.IO.FileInfo(filename);
                file.Delete();
            }
        }
        
        /// <summary>
        /// ChangeGradeDropdownColor method implementation.
        /// </summary>
        /// <param name="grade">Method parameter.</param>
        protected void ChangeGradeDropdownColor(string grade) {
            // Each list item is coloured by its text: "All Active" cyan, "All Inactive" tomato
            // red, all others white; the continue statements stop the white style from overwriting
            // the first two.
            foreach (System.Web.UI.WebControls.ListItem item in this.ddl_grades.Items) {
                string text = item.Text;
                if ((string.Compare(text, "All Active") == 0)) {
                    item.Attributes.Add("style", "background-color:#00FFFF");
                    continue;
                }
                if ((string.Compare(text, "All Inactive") == 0)) {
                    item.Attributes.Add("style", "background-color:#FF6347");
                    continue;
                }
                item.Attributes.Add("style", "background-color:#FFFFFF");
            }
            // The closed dropdown itself takes the colour matching the passed grade text, so the
            // selected state stays visible without opening the list.
            if ((string.Compare(grade, "All Active") == 0)) {
                this.ddl_grades.BackColor = System.Drawing.ColorTranslator.FromHtml("#00FFFF");
            }
            else {
                if ((string.Compare(grade, "All Inactive") == 0)) {
                    this.ddl_grades.BackColor = System.Drawing.ColorTranslator.FromHtml("#FF6347");
                }
                else {
                    this.ddl_grades.BackColor = System.Drawing.ColorTranslator.FromHtml("#FFFFFF");
                }
            }
        }
        
        /// <summary>
        /// GetCurrentTermInfo method implementation.
        /// </summary>
        protected System.Data.DataTable GetCurrentTermInfo() {
            // Term dates come from a table named for both year and building, joined to
            // Static_Terms so only codes known there are returned.
            string tableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_TermDates");
            string sTblForFilter = "Static_Terms";
            string[] current_date = new string[] {
                    (DateTime.Now.Date.Month.ToString()),
                    "/",
                    (DateTime.Now.Date.Day.ToString()),
                    "/",
                    (DateTime.Now.Date.Year.ToString())};
            // Today's date is built as M/D/YYYY and passed through ReformatDateForMySQL before it
            // is compared with the StartDate and EndDate columns.
            string currentDate = string.Concat(current_date);
            // Rows are terms containing today, excluding codes 1 and 17, with the highest code
            // first; the dates come back formatted as mm/dd/yyyy strings.
            System.Data.DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT td.TermCode AS CurrentTermCode , DATE_FORMAT(td.StartDate, \'%m/%d/%Y\') AS CurrentTermStartDate , DATE_FORMAT(td.EndDate, \'%m/%d/%Y\') AS CurrentTermEndDate FROM " 
                            + tableName 
                            + " td JOIN " 
                            + sTblForFilter + " s ON td.TermCode = s.TermCode WHERE td.StartDate <= \'" 
                            + GalmeNia.Common_thread_safe.ReformatDateForMySQL(currentDate) 
                            + "\' AND td.EndDate >= \'" 
                            + GalmeNia.Common_thread_safe.ReformatDateForMySQL(currentDate) + "\' AND td.TermCode NOT IN (1,17) ORDER BY td.TermCode DESC;");
            return dt;
        }
        
        /// <summary>
        /// GetCurrentTermList method implementation.
        /// </summary>
        /// <param name="current_term_code">Method parameter.</param>
        protected string GetCurrentTermList(int current_term_code) {
            string currentTermList = "";
            // Code 17 is treated exactly like code 1 and gets the full list.
            if ((current_term_code == 17)) {
                current_term_code = 1;
            }
            // Each case returns a comma-separated list suited to a SQL IN clause; every list for
            // codes 1 to 16 contains 1, 17 and the code itself, 35 maps to just "35", and any
            // other code returns an empty string.
            switch (current_term_code) {
                case 1:
                    currentTermList = "1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17";
                    break;
                case 2:
                    currentTermList = "1,2,4,5,8,9,11,12,13,17";
                    break;
                case 3:
                    currentTermList = "1,3,6,7,9,10,14,15,16,17";
                    break;
                case 4:
                    currentTermList = "1,2,4,8,11,12,17";
                    break;
                case 5:
                    currentTermList = "1,2,5,8,9,12,13,17";
                    break;
                case 6:
                    currentTermList = "1,3,6,9,10,14,15,17";
                    break;
                case 7:
                    currentTermList = "1,3,7,10,15,16,17";
                    break;
                case 8:
                    currentTermList = "1,2,4,5,8,11,12,17";
                    break;
                case 9:
                    currentTermList = "1,2,3,5,6,9,13,14,17";
                    break;
                case 10:
                    currentTermList = "1,3,6,7,10,15,16,17";
                    break;
                case 11:
                    currentTermList = "1,2,4,8,11,17";
                    break;
                case 12:
                    currentTermList = "1,2,4,5,8,12,17";
                    break;
                case 13:
                    currentTermList = "1,2,5,9,13,17";
                    break;
                case 14:
                    currentTermList = "1,3,6,9,14,17";
                    break;
                case 15:
                    currentTermList = "1,3,6,7,10,15,17";
                    break;
                case 16:
                    currentTermList = "1,3,7,10,16,17";
                    break;
                case 35:
                    currentTermList = "35";
                    break;
            }
            return currentTermList;
        }
        
        /// <summary>
        /// EmailOfficeUsers method implementation.
        /// </summary>
        /// <param name="StuRefNum">Method parameter.</param>
        /// <param name="Referred_By">Method parameter.</param>
        /// <param name="Date">Method parameter.</param>
        /// <param name="Time">Method parameter.</param>
        /// <param name="Problem_Behavior">Method parameter.</param>
        /// <param name="Incident_Location">Method parameter.</param>
        /// <param name="comment">Method parameter.</param>
        /// <param name="sequenceId">Method parameter.</param>
        protected void EmailOfficeUsers(string StuRefNum, string Referred_By, string Date, string Time, string Problem_Behavior, string Incident_Location, string comment, int sequenceId) {
            // The steps run as a chain of gates: a valid sender address, a non-empty staff list,
            // matching staff rows and a found student must all hold before anything is sent.
            string tblPrivs = "privs";
            string tblStudents = SqlTableDefinitions.GetAYearTablename("Students");
            // Every exception inside is swallowed, so a missing settings row, a bad session object
            // or a send failure ends the method silently without a log entry.
            try {
                System.Data.DataTable dt_settings = PrireTia.Common.LoadAdminSettings();
                if ((dt_settings.Rows[0]["SendFromEmailAddress"] != System.DBNull.Value)) {
                    string From_email_address = dt_settings.Rows[0]["SendFromEmailAddress"].ToString();
                    if (GalmeNia.Common_thread_safe.IsValidEmailAddress(From_email_address)) {
                        CurrentUserSettings currUserObj = ((CurrentUserSettings)(Session["currUserObject"]));
                        string UserName = currUserObj.UserName;
                        int UserID = currUserObj.UserID;
                        // The configured staff list is reduced to numeric record numbers before it
                        // is placed inside IN (...); an empty result skips the email.
                        string EmailStaff = ToRecordNumList(dt_settings.Rows[0]["AlertDisciplineEmails"].ToString());
                        if (!string.IsNullOrEmpty(EmailStaff)) {
                            // The session building index is zero-based and the privilege column is
                            // one-based with two digits, so index 0 selects
                            // "PrivBldg01_Discipline".
                            short school_index = System.Convert.ToInt16((System.Convert.ToInt16(Session["buildingIndex"]) + 1));
                            string privBuildingstring = (("PrivBldg" 
                                        + (string.Format("{0:00}", school_index) + "_Discipline")));
                            // Recipients are the listed users with a non-empty email whose
                            // privilege for this building is not '3', excluding the current user,
                            // ordered by username.
                            System.Data.DataTable dt_privs = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT RecordNum, Username, EmailAddress, " 
                                            + privBuildingstring 
                                            + " FROM " 
                                            + tblPrivs 
                                            + " WHERE RecordNum IN (" 
                                            + EmailStaff 
                                            + ") AND EmailAddress <> \'\' AND " 
                                            + privBuildingstring 
                                            + " <> \'" 
                                            + 3.ToString() 
                                            + "\' AND RecordNum <> " 
                                            + UserID.ToString() + " ORDER BY Username;");
                            if ((dt_privs.Rows.Count > 0)) {
                                System.Net.Mail.MailMessage message = new System.Net.Mail.MailMessage();
                                // Each address is trimmed and checked on its own, so one malformed
                                // entry is skipped rather than aborting the message.
                                foreach (System.Data.DataRow dr in dt_privs.Rows) {
                                    if (GalmeNia.Common_thread_safe.IsValidEmailAddress(dr["EmailAddress"].ToString().Trim())) {
                                        message.To.Add(dr["EmailAddress"].ToString().Trim());
                                    }
                                }
                                System.Data.DataTable dt_stu = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum , StudentID , LastName , FirstName , CONCAT(FirstName, \' \', LastName) AS FirstLast FROM " 
                                                + tblStudents 
                                                + " WHERE StuRefNum = \'" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(StuRefNum) + "\';");
                                // If the student reference matches no row, nothing is sent and
                                // nothing is logged.
                                if ((dt_stu.Rows.Count > 0)) {
                                    string studentName = dt_stu.Rows[0]["FirstLast"].ToString();
                                    string studentId = dt_stu.Rows[0]["StudentID"].ToString();
                                    string baseURL = PrireTia.ServerUtils.GetSiteRoot(this.Context);
                                    // The link points back to this page with the student id and
                                    // the record's sequence number, e.g.
                                    // StudentID=123&RecordID=45.
                                    string hyperlink = (baseURL 
                                                + "/ZENRETIX/Discipline_Edit_Student_Records_MN_DIRS.aspx?StudentID=" 
                                                + studentId + "&RecordID=" + sequenceId.ToString());
                                    message.Subject = ("A New Discipline Record Was Submitted For " 
                                                + studentName);
                                    // The body is HTML, and newlines in the comment become <br> so
                                    // line breaks survive in mail clients.
                                    string MessageBody = ("<Table><tr><td>" 
                                                + studentName 
                                                + "</td><td></td></tr><tr><td><b>Date/Time</b></td><td>" 
                                                + Date 
                                                + " " 
                                                + Time 
                                                + "</td></tr><tr><td><b>Referred By:</b></td><td>" 
                                                + Referred_By 
                                                + "</td></tr><tr><td><b>Problem Behavior:</b></td><td>" 
                                                + Problem_Behavior 
                                                + "</td></tr><tr><td><b>Incident Location:</b></td><td>" 
                                                + Incident_Location 
                                                + "</td></tr></table><b>Comment:</b><br>" + comment.Replace("\n", "<br>") 
                                                + "<br><br>" 
                                                + "<a href=\'" + hyperlink + "\'>Click to View</a>");
                                    message.Body = MessageBody;
                                    message.IsBodyHtml = true;
                                    // Replies go to the current user when their address is valid,
                                    // while From stays the configured sender address.
                                    string Reply_email_address = System.Convert.ToString(currUserObj.EmailAddress);
                                    if (GalmeNia.Common_thread_safe.IsValidEmailAddress(Reply_email_address)) {
                                        message.ReplyToList.Add(Reply_email_address);
                                    }
                                    message.From = new System.Net.Mail.MailAddress(From_email_address);
                                    message.Priority = System.Net.Mail.MailPriority.Normal;
                                    // The school-year label is the session year followed by the
                                    // next year, e.g. a stored 2030 gives "2030-2031".
                                    string scyear = (System.Convert.ToInt32(System.Web.HttpContext.Current.Session["schoolSpecsYear"]).ToString() 
                                                + "-" 
                                                + (System.Convert.ToInt32(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString());
                                    string Building_Number = Lic_Specs.CurrentBuildingSpecs().lic_Number;
                                    string Building_Name = Lic_Specs.CurrentBuildingSpecs().lic_Name;
                                    string Message = "";
                                    string SendStatus = "";
                                    // SendEmail returns false on failure and fills Message through
                                    // the ref argument; that text is recorded in the status line.
                                    if (PrireTia.Common.SendEmail(message, ref Message)) {
                                        SendStatus = "Email Success";
                                    }
                                    else {
                                        SendStatus = ("Email Error:  " + Message);
                                    }
                                    // The log entry repeats the subject and full HTML body, so the
                                    // record shows exactly what was attempted along with its
                                    // status.
                                    string CommLogText = ("<table><tr><td><b>" 
                                                + scyear 
                                                + " " 
                                                + Building_Name 
                                                + "(" 
                                                + Building_Number + ") Discipline Record Email sent by user: </b>" 
                                                + UserName 
                                                + ". </td></tr><tr><td><b>From:  </b>" 
                                                + From_email_address 
                                                + "</td></tr><tr><td><b>Reply To Address:  </b>" 
                                                + From_email_address 
                                                + "</td></tr><tr><td><b>Subject:  </b>" 
                                                + message.Subject 
                                                + "</td></tr><tr><td><b>Body:  </b>" 
                                                + MessageBody 
                                                + "</td></tr><tr><td><b>Status:  </b>" + SendStatus + "</td></tr></table>");
                                    // The building number is left-padded to three characters, so
                                    // "7" is logged as "007".
                                    SqlGenericFunctions.WriteToExternalCommunicationDetailLogTable(1, Building_Number.PadLeft(3, '0'), scyear, CommLogText, 6, UserName);
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// wc_teachers_itemsRequested method implementation.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event data.</param>
        protected void wc_teachers_itemsRequested(object sender, Telerik.Web.UI.RadComboBoxItemsRequestedEventArgs e) {
            // Up to 150 teachers are requested, but LoadTeachers replaces the limit with 500 when
            // the typed text is empty.
            string limit = "LIMIT ";
            System.Data.DataTable dt;
            short receiveRecordsCountForDropDown = 150;
            // The typed text is cleaned here, and LoadTeachers cleans and escapes it again before
            // using it.
            dt = LoadTeachers((limit + receiveRecordsCountForDropDown.ToString()), GalmeNia.Common_thread_safe.StringCleaner(e.Text));
            Telerik.Web.UI.RadComboBox combo = ((Telerik.Web.UI.RadComboBox)(sender));
            combo.DataTextField = "Teacher";
            // Text and value are both the Teacher column, so SelectedValue later is the display
            // name copied into the referred-by box.
            combo.DataValueField = "Teacher";
            combo.DataSource = dt;
            combo.DataBind();
            // The referred-by text box is found next to the combo; if it is absent FindControl
            // returns null and setting Enabled throws.
            System.Web.UI.WebControls.TextBox txt_referred_by = ((System.Web.UI.WebControls.TextBox)(combo.Parent.FindControl("txt_referred_by")));
            txt_referred_by.Enabled = false;
            update_panel_incident_detail.Update();
        }
        
        /// <summary>
        /// wc_teachers_SelectedIndexChanged method implementation.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event data.</param>
        protected void wc_teachers_SelectedIndexChanged(object sender, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e) {
            Telerik.Web.UI.RadComboBox combo = ((Telerik.Web.UI.RadComboBox)(sender));
            System.Web.UI.WebControls.TextBox referredBy = ((System.Web.UI.WebControls.TextBox)(combo.Parent.FindControl("txt_referred_by")));
            // A non-empty selection locks the text box with that name; clearing the selection
            // unlocks and empties it for free-text entry.
            string newValue = combo.SelectedValue;
            if ((!string.IsNullOrEmpty(newValue) == true)) {
                referredBy.Text = newValue;
                referredBy.BackColor = System.Drawing.Color.LightGray;
                referredBy.Enabled = false;
                update_panel_incident_detail.Update();
            }
            else {
                referredBy.Enabled = true;
                referredBy.BackColor = System.Drawing.Color.White;
                referredBy.Text = "";
                referredBy.ReadOnly = false;
            }
            // The panel is updated on both paths, so the selection branch triggers its Update
            // twice.
            update_panel_incident_detail.Update();
        }
        
        /// <summary>
        /// LoadSeverityList method implementation.
        /// </summary>
        /// <param name="ddl">Method parameter.</param>
        /// <param name="StuRefNum">Method parameter.</param>
        /// <param name="RecordNum">Method parameter.</param>
        protected void LoadSeverityList(System.Web.UI.WebControls.DropDownList ddl, string StuRefNum, int RecordNum) {
            // The record table is named for year and building, while the severity choices come
            // from a fixed lookup table.
            string tableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
            string sTblForFilter = "static_discipline_severity";
            System.Data.DataTable dtSeverity = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT SeverityCode AS dvalue , SeverityType AS dtext FROM " 
                            + sTblForFilter + ";");
            // Options show SeverityType and carry SeverityCode as their value, which the loop
            // below compares to the stored Severity.
            ddl.DataTextField = "dtext";
            ddl.DataValueField = "dvalue";
            ddl.DataSource = dtSeverity;
            ddl.DataBind();
            // With no student reference the list is only filled, leaving the first option selected
            // by default.
            if (!string.IsNullOrEmpty(StuRefNum)) {
                System.Data.DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT Severity FROM " 
                                + tableName 
                                + " WHERE StuRefNum = \'" 
                                + MySql.Data.MySqlClient.MySqlHelper.EscapeString(StuRefNum) 
                                + "\' AND AutoSequenceID = " + RecordNum.ToString() + ";");
                if ((dt.Rows.Count > 0)) {
                    for (int d = 0; (d < dt.Rows.Count); d = (d + 1)) {
                        // Field<short> requires the column to arrive as Int16 and non-null;
                        // another type or a NULL value throws here.
                        short severityValue = System.Data.DataRowExtensions.Field<short>(dt.Rows[d], "Severity");
                        for (int s = 0; (s < ddl.Items.Count); s = (s + 1)) {
                            // Each option value is converted to Int16 for the comparison, so
                            // non-numeric option values would throw.
                            if ((System.Convert.ToInt16(ddl.Items[s].Value) == severityValue)) {
                                ddl.Items[s].Selected = true;
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// LoadTeachers method implementation.
        /// </summary>
        /// <param name="limit">Method parameter.</param>
        /// <param name="filterString">Method parameter.</param>
        public static System.Data.DataTable LoadTeachers(string limit, string filterString) {
            // An empty filter with a limit given becomes LIMIT 500; an empty filter with no limit
            // becomes LIMIT 100000; a non-empty filter keeps the limit as passed, e.g. "LIMIT 150"
            // from the combo.
            if (((filterString.Length == 0) 
                        && (limit.Length > 0))) {
                limit = "LIMIT 500";
            }
            else {
                if (((filterString.Length == 0) 
                            && (limit.Length == 0))) {
                    limit = "LIMIT 100000";
                }
            }
            // The filter is cleaned and then escaped because it is spliced four times into each of
            // the LIKE clauses below.
            filterString = MySql.Data.MySqlClient.MySqlHelper.EscapeString(GalmeNia.Common_thread_safe.StringCleaner(filterString));
            string wild = ("AND (tchr.Teacher LIKE \'%" 
                        + filterString + "%\' OR tchr.FirstName LIKE \'%" 
                        + filterString + "%\' OR tchr.LastName LIKE \'%" 
                        + filterString + "%\' OR tchr.TeacherNumber LIKE \'%" 
                        + filterString + "%\') ");
            // The exact clause matches whole values, the wild clause any value containing the
            // text; with an empty filter the exact branch only matches empty strings and the wild
            // branch matches every teacher.
            string exact = ("AND (tchr.Teacher LIKE \'" 
                        + filterString + "\' OR tchr.FirstName LIKE \'" 
                        + filterString + "\' OR tchr.LastName LIKE \'" 
                        + filterString + "\' OR tchr.TeacherNumber LIKE \'" 
                        + filterString + "\') ");
            string tTeachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
            string tTeachersBuildings = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers_Buildings");
            // UNION drops duplicate rows, so a teacher matching both clauses appears once; ORDER
            // BY and LIMIT apply to the combined result, and TeacherNumber 0 is always excluded.
            System.Data.DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT tchr.TeacherNumber, tchr.Teacher, tchr.FirstName, tchr.LastName FROM " 
                            + tTeachers 
                            + " tchr LEFT JOIN " 
                            + tTeachersBuildings 
                            + " tb ON tchr.TeacherNumber = tb.TeacherNumber WHERE tchr.TeacherNumber <> 0 " 
                            + exact 
                            + "UNION SELECT tchr.TeacherNumber, tchr.Teacher, tchr.FirstName, tchr.LastName FROM " 
                            + tTeachers 
                            + " tchr LEFT JOIN " 
                            + tTeachersBuildings 
                            + " tb ON tchr.TeacherNumber = tb.TeacherNumber WHERE tchr.TeacherNumber <> 0 " 
                            + wild 
                            + "ORDER BY TeacherNumber " + limit + ";");
            return dt;
        }

        /// <summary>
        /// Splits on commas and keeps only parts that parse as long, rewritten in canonical form: "
        /// 12, x, 007" becomes "12,7", and an empty or all-invalid value gives "", which the caller
        /// treats as no recipients.
        /// </summary>
        private static string ToRecordNumList(string value) {
            System.Collections.Generic.List<string> nums = new System.Collections.Generic.List<string>();
            foreach (string part in value.Split(',')) {
                long n;
                if (long.TryParse(part.Trim(), out n)) {
                    nums.Add(n.ToString());
                }
            }
            return string.Join(",", nums);
        }

        /// <summary>
        /// The click handler ignores its arguments and only forwards to Send_Email.
        /// </summary>
        protected void btn_email_Click(object sender, EventArgs e)
        {
            Send_Email();
        }
    }
